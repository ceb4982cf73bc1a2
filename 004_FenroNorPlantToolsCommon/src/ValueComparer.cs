using System;
using FenroNor.PlantToolLogger;

namespace FenroNor.PlantToolsCommon
{
  public static class ValueComparer
  {
    /// <summary>
    /// Compares two values. Is used to determine if setting database to new a value is required.
    /// </summary>
    /// <param name="val1">The first value to compare</param>
    /// <param name="val2">The second value to compare</param>
    /// <returns>True, if both values do match. False if they do not match or in any other case.</returns>
    public static bool AreValuesEqual(object val1, object val2)
    {
      // Reference equality covers the case where both values are null.
      if (val1 == val2)
        return true;
      else if (val1 != null && val1.Equals(val2))
        return true;
      else if (val2 != null && val2.Equals(val1))
        return true;
      else if ((val1 is System.DBNull || val1 == null) && val2 is string && System.String.IsNullOrEmpty((string)val2))
        return true;
      else if ((val2 is System.DBNull || val2 == null) && val1 is string && System.String.IsNullOrEmpty((string)val1))
        return true;
      else if (val1 != null && val2 != null && val1.ToString() == val2.ToString())
        return true;
      return false;
    }
  }
}
