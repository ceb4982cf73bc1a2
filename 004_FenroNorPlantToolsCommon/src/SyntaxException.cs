/*
 * A serializable Exception subclass that adds no members; its constructors pass any message and
 * inner exception to the base.
 */
using System;

namespace FenroNor.PlantToolsCommon
{
  [Serializable]
  public class SyntaxException : Exception
  {
    public SyntaxException()
    {
    }

    public SyntaxException(string message)
      : base(message)
    {
    }

    public SyntaxException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }
}
