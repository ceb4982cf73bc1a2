/*
 * Converts between the PlantObjectType enum and two text forms: a short key code and a readable
 * description. Parsing accepts either form for each of the three types, ignoring case, and falls
 * back to PlantObjectType.None; formatting returns the key or the description, or null for any
 * other value, so a key or description round-trips to the same type.
 */
using System;

using FenroNor.PlantToolLogger;

namespace FenroNor.ElriTor
{
  public static class PlantObjectTypeExtension
  {
    private static log4net.ILog Log
    {
      get { return LogHelper.Log(); }
    }

    #region PlantObjectType to string and vice se versa

    /// <summary>
    /// Short key codes written by ToStringFromType; parsing compares them whole, so padded text
    /// such as "PO " yields None.
    /// </summary>
    private static readonly string GraphicalNotPlaced_TypeKeyString = "G";
    private static readonly string NonGraphicalNotPlaced_TypeKeyString = "NG";
    private static readonly string Placed_TypeKeyString = "PO";

    /// <summary>
    /// Readable forms written by ToDescStringFromType and also accepted when parsing, e.g. "placed
    /// object" gives Placed.
    /// </summary>
    private static readonly string GraphicalNotPlaced_TypeDescString = "Graphical Not-Placed Object";
    private static readonly string NonGraphicalNotPlaced_TypeDescString = "Non-Graphical Not-Placed Object";
    private static readonly string Placed_TypeDescString = "Placed Object";

    /// <summary>
    /// Converts the specified string value to a PlantObjectType enumerated type.
    /// </summary>
    public static PlantObjectType ToTypeFromObject(this object type)
    {
      var objType = PlantObjectType.None;
      if (type != null)
      {
        // Only the object's ToString text is examined, so it must be a key or a description; null
        // gives None.
        objType = ToTypeFromString(type.ToString());
      }
      return objType;
    }

    public static PlantObjectType ToTypeFromString(this string type)
    {
      var objType = PlantObjectType.None;
      if (!String.IsNullOrEmpty(type))
      {
        // Each type is matched by key or description with invariant culture, ignoring case; the
        // first match wins, and the checks cannot overlap since all six strings differ.
        if (type.Equals(GraphicalNotPlaced_TypeKeyString, StringComparison.InvariantCultureIgnoreCase) ||
            type.Equals(GraphicalNotPlaced_TypeDescString, StringComparison.InvariantCultureIgnoreCase))
        {
          objType = PlantObjectType.GraphicalNotPlaced;
        }
        else if (type.Equals(NonGraphicalNotPlaced_TypeKeyString, StringComparison.InvariantCultureIgnoreCase) ||
                 type.Equals(NonGraphicalNotPlaced_TypeDescString, StringComparison.InvariantCultureIgnoreCase))
        {
          objType = PlantObjectType.NonGraphicalNotPlaced;
        }
        else if (type.Equals(Placed_TypeKeyString, StringComparison.InvariantCultureIgnoreCase) ||
                 type.Equals(Placed_TypeDescString, StringComparison.InvariantCultureIgnoreCase))
        {
          objType = PlantObjectType.Placed;
        }
      }
      return objType;
    }

    /// <summary>
    /// Converts the specified PlantObjectType enumerated type to its string equivalent
    /// </summary>
    public static string ToStringFromType(this PlantObjectType objType)
    {
      string type = null;

      // None and any undefined value hit no case and return null.
      switch (objType)
      {
        case PlantObjectType.GraphicalNotPlaced:
          type = GraphicalNotPlaced_TypeKeyString;
          break;
        case PlantObjectType.NonGraphicalNotPlaced:
          type = NonGraphicalNotPlaced_TypeKeyString;
          break;
        case PlantObjectType.Placed:
          type = Placed_TypeKeyString;
          break;
      }

      return type;
    }

    public static string ToDescStringFromType(this PlantObjectType objType)
    {
      // Null for None or any undefined value, as in ToStringFromType.
      string type = null;

      switch (objType)
      {
        case PlantObjectType.GraphicalNotPlaced:
          type = GraphicalNotPlaced_TypeDescString;
          break;
        case PlantObjectType.NonGraphicalNotPlaced:
          type = NonGraphicalNotPlaced_TypeDescString;
          break;
        case PlantObjectType.Placed:
          type = Placed_TypeDescString;
          break;
      }

      return type;
    }

    #endregion PlantObjectType to string and vice se versa
  }
}
