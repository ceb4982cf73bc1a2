/*
 * Maps text to plant enums: a standard name prefix to StandardType, and project part names to and
 * from ProjectPartType. Unrecognized text gives Unknown in both parsing methods, while formatting
 * an unlisted part type throws, so GetPartTypeFromName(GetPartName(t)) returns t for the five
 * named parts.
 */
using System;

namespace FenroNor.ElriTor
{
  public static class PlantUtils
  {
    public static StandardType GetStandardTypeFromString(string std)
    {
      if (string.IsNullOrEmpty(std))
      {
        return StandardType.Unknown;
      }

      // Only the leading prefix counts, ignoring case, e.g. "eDIN_Gate" and "EDIN_gate" give DIN
      // but "DIN_Gate" gives Unknown.
      if (std.StartsWith("ePIP_", StringComparison.InvariantCultureIgnoreCase))
      {
        return StandardType.PIP;
      }

      if (std.StartsWith("eDIN_", StringComparison.InvariantCultureIgnoreCase))
      {
        return StandardType.DIN;
      }

      if (std.StartsWith("eISO_", StringComparison.InvariantCultureIgnoreCase))
      {
        return StandardType.ISO;
      }

      if (std.StartsWith("eISA_", StringComparison.InvariantCultureIgnoreCase))
      {
        return StandardType.ISA;
      }

      if (std.StartsWith("eJIS_", StringComparison.InvariantCultureIgnoreCase))
      {
        return StandardType.JIS;
      }

      return StandardType.Unknown;
    }

    public static string GetPartName(ProjectPartType partType)
    {
      // Each case returns the enum's own name; ProjectPartType.Unknown and undefined values fall
      // through to the ArgumentOutOfRangeException.
      switch (partType)
      {
        case ProjectPartType.PnId:
          return ProjectPartType.PnId.ToString();
        case ProjectPartType.Piping:
          return ProjectPartType.Piping.ToString();
        case ProjectPartType.Iso:
          return ProjectPartType.Iso.ToString();
        case ProjectPartType.Ortho:
          return ProjectPartType.Ortho.ToString();
        case ProjectPartType.Misc:
          return ProjectPartType.Misc.ToString();
      }

      //Should never get here
      throw new ArgumentOutOfRangeException("partType");
    }

    public static ProjectPartType GetPartTypeFromName(string name)
    {
      // Compares the whole name with each part's enum name, ignoring case, so "piping" gives
      // Piping while null or "Pip" gives Unknown.
      if (string.Equals(ProjectPartType.PnId.ToString(), name, StringComparison.InvariantCultureIgnoreCase))
      {
        return ProjectPartType.PnId;
      }
      if (string.Equals(ProjectPartType.Piping.ToString(), name, StringComparison.InvariantCultureIgnoreCase))
      {
        return ProjectPartType.Piping;
      }
      if (string.Equals(ProjectPartType.Iso.ToString(), name, StringComparison.InvariantCultureIgnoreCase))
      {
        return ProjectPartType.Iso;
      }
      if (string.Equals(ProjectPartType.Ortho.ToString(), name, StringComparison.InvariantCultureIgnoreCase))
      {
        return ProjectPartType.Ortho;
      }
      if (string.Equals(ProjectPartType.Misc.ToString(), name, StringComparison.InvariantCultureIgnoreCase))
      {
        return ProjectPartType.Misc;
      }

      // Reached for null, empty or any other name.
      return ProjectPartType.Unknown;
    }
  }
}
