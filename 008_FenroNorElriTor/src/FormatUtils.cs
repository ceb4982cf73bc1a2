using System;

using FenroNor.PlantToolLogger;

namespace FenroNor.ElriTor
{
  public static class FormatUtils
  {
    public const string InchMarker = "\"";
    public const string InchFractionMarker = "/";

    private static log4net.ILog Log
    {
      get { return PlantToolLogger.LogHelper.Log(); }
    }

    /// <summary>
    /// Returns true only when the text has an inch marker or a slash and parses; any parse failure
    /// is swallowed and reported as false with numericValue 0.
    /// </summary>
    public static bool IsInchValue(string value, out double numericValue)
    {
      numericValue = 0;

      if (string.IsNullOrEmpty(value))
      {
        return false;
      }

      try
      {
        if (value.Contains(InchMarker) || value.Contains(InchFractionMarker))
        {
          string newValue = value;
          if (value.Contains(InchMarker))
          {
            //Support getting a value like: 2" 
            newValue = newValue.Replace(InchMarker, string.Empty);
          }
          // The marker is stripped first so that 1 1/2" reaches FractionToDouble as 1 1/2, which
          // gives 1.5.
          if (newValue.Contains(InchFractionMarker))
          {
            //Support:
            //  A value like: '1/2" 
            //  A value like: '1 1/2" == > value=1, then value+=1/2
            //  A value like: '0 1/2" == > value=0, then value+=1/2
            numericValue = FractionToDouble(newValue);
          }
          else
          {
            //Support getting a value like: 2" 
            numericValue = Double.Parse(newValue);
          }
          return true;
        }
      }
      catch (Exception)
      {
      }

      return false;
    }

    /// <summary>
    /// If value contains " , / remove them.
    /// </summary>
    /// <param name="mmOrInchValue"></param>
    /// <returns>If IsInch then returns double else return string value as double</returns>
    /// <exceptions>Can throw: ArgumentNullException, ArgumentOutOfRangeException, FormatException or OverflowException</exceptions>
    public static double GetMmOrInchValue(string mmOrInchValue)
    {
      if (string.IsNullOrEmpty(mmOrInchValue))
      {
        throw new ArgumentNullException("mmOrInchValue");
      }

      double d;
      if (mmOrInchValue.Contains(InchMarker) || mmOrInchValue.Contains(InchFractionMarker))
      {
        string newValue = mmOrInchValue;
        if (mmOrInchValue.Contains(InchMarker))
        {
          //Support getting a value like: 2" 
          newValue = newValue.Replace(InchMarker, string.Empty);
        }
        if (newValue.Contains(InchFractionMarker))
        {
          //Support:
          //  A value like: '1/2" 
          //  A value like: '1 1/2" == > value=1, then value+=1/2
          //  A value like: '0 1/2" == > value=0, then value+=1/2
          try
          {
            return FractionToDouble(newValue);
          }
          catch (FormatException)
          {
            return Double.MinValue;
          }
        }

        // If the marker-stripped text fails to parse, the original text is tried next, and
        // Double.MinValue is returned when that fails too.
        if (Double.TryParse(newValue, out d))
        {
          return d;
        }
      }
      if (Double.TryParse(mmOrInchValue, out d))
      {
        return d;
      }

      //Error
      return Double.MinValue;
    }

    /// <summary>
    /// If value contains " , / remove them.
    /// </summary>
    /// <param name="mmOrInchValue"></param>
    /// <returns>If IsInch then returns double else return string value as double (Or If value is null or if there is an exception return null)</returns>
    public static double? TryGetMmOrInchValue(string mmOrInchValue)
    {
      if (string.IsNullOrEmpty(mmOrInchValue))
      {
        return null;
      }

      try
      {
        // Any exception from the parse is logged with the input and turned into null.
        return GetMmOrInchValue(mmOrInchValue);
      }
      catch (Exception ex)
      {
        Log.Error("[TryGetMmOrInchValue] " + mmOrInchValue, ex);
        return null;
      }
    }

    /// <summary>
    /// Converts a string representing a fraction to a double.
    /// Support:
    ///   A value like: '1/2" 
    ///   A value like: '1 1/2" == > value=1, then value+=1/2
    ///   A value like: '0 1/2" == > value=0, then value+=1/2
    /// </summary>
    private static double FractionToDouble(string fraction)
    {
      double result;
      if (Double.TryParse(fraction, out result))
      {
        return result;
      }

      var split = fraction.Split(' ', '/');
      if (split.Length == 2 || split.Length == 3)
      {
        int num, den;
        if (Int32.TryParse(split[0], out num) && Int32.TryParse(split[1], out den))
        {
          if (split.Length == 2)
          {
            // Integer division by a zero denominator does not throw here; the double division
            // gives infinity or NaN.
            return (double)num / den;
          }
          int num2;
          if (Int32.TryParse(split[2], out num2))
          {
            return num + (double)den / num2;
          }
        }
      }

      throw new FormatException("Invalid fraction: " + fraction);
    }
  }
}
