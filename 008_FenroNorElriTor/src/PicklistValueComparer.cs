using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FenroNor.ElriTor
{
  /// <summary>
  /// Compare two picklist values numerically if possible.
  /// The picklist values are of the form of "3", "3\"", "3/4"","3' 3\"", etc.
  /// </summary>
  public class PicklistValueComparer : IComparer<string>
  {
    /// <summary>
    /// Null or empty values, and values without digits, fall back to ordinal string comparison.
    /// </summary>
    public int Compare(string x, string y)
    {
      if (string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y))
      {
        return String.Compare(x, y);
      }

      // A digit is required on both sides before a numeric parse is tried; a parse exception falls
      // back to string order.
      var rg = new Regex(@"[\d]");
      if (rg.IsMatch(x) && rg.IsMatch(y))
      {
        //Both x and y have digits.
        try
        {
          var xVal = FormatUtils.GetMmOrInchValue(x);
          var yVal = FormatUtils.GetMmOrInchValue(y);
          int ret = xVal.CompareTo(yVal);
          // When the numbers are equal, as with 2 and 2", string order breaks the tie so the sort
          // is stable and deterministic.
          if (ret == 0)
          {
            return String.Compare(x, y);
          }
          return ret;
        }
        catch (Exception)
        {
        }
      }
      return String.Compare(x, y);
    }
  }

}
