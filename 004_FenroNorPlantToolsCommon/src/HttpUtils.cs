/*
 * Checks only that the string parses as an absolute URI; the scheme is not checked.
 */
using System;

namespace FenroNor.PlantToolsCommon
{
  public static class HttpUtils
  {
    public static bool ValidHttpURL(string? uriString, out Uri? resultUri)
    {
      return Uri.TryCreate(uriString, UriKind.Absolute, out resultUri);
    }
  }
}
