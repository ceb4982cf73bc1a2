/*
 * Builds display names for plant objects from a tag, a localized class name and the row id. The
 * shorter overloads either default includeClassName to false or read the tag from the object's
 * "Tag" property, and all end in the four-argument overload; a null id yields null at every level.
 */
using System;

using FenroNor.PlantToolLogger;

namespace FenroNor.ElriTor
{
  public static class PlantObjectNameGenerator
  {
    private static log4net.ILog Log
    {
      get { return PlantToolLogger.LogHelper.Log(); }
    }

    public static string GenerateName(PlantObjectId objId, IDatabase_ db, IObjectDataAccessor valueProvider)
    {
      string objectName = null;
      if (objId.IsNull)
        return objectName;

      objectName = GenerateName(objId, db, valueProvider, false);

      return objectName;
    }

    public static string GenerateName(PlantObjectId objId, IDatabase_ db, string objectTag)
    {
      string objectName = null;
      if (objId.IsNull)
        return objectName;

      objectName = GenerateName(objId, db, objectTag, false);

      return objectName;
    }

    public static string GenerateName(PlantObjectId objId, IDatabase_ db, IObjectDataAccessor valueProvider,
      bool includeClassName)
    {
      string objectName = null;
      if (objId.IsNull)
        return objectName;

      string objectTag = null;
      // A missing Tag property value leaves the tag null, which later forces the class lookup.
      var result = valueProvider.GetObjectProperty(objId, "Tag");
      if (result != null)
      {
        objectTag = result.ToString();
      }

      objectName = GenerateName(objId, db, objectTag, includeClassName);

      return objectName;
    }

    public static string GenerateName(PlantObjectId objId, IDatabase_ db, string objectTag, bool includeClassName)
    {
      string objectName = null;
      if (objId.IsNull)
        return objectName;

      string classDescription = null;
      // The class lookup runs only when the tag is missing or the class name was asked for.
      if (string.IsNullOrEmpty(objectTag) | includeClassName)
      {
        string className = db.GetObjectClassName(objId);
        classDescription = db.GetLocalizedClassDisplayName(className);
      }

      if (!string.IsNullOrEmpty(classDescription))
      {
        if (!string.IsNullOrEmpty(objectTag))
        {
          if (includeClassName)
          {
            // Example: class description Pump, tag P-101, row id 42 gives "Pump P-101 [42]";
            // without includeClassName the result is "P-101 [42]".
            objectName = string.Format("{0} {1} [{2}]", classDescription, objectTag, objId.RowId);
          }
          else
          {
            objectName = string.Format("{0} [{1}]", objectTag, objId.RowId);
          }
        }
        else
        {
          objectName = string.Format("{0} [{1}]", classDescription, objId.RowId);
        }
      }
      else if (!string.IsNullOrEmpty(objectTag))
      {
        // Also reached when includeClassName is true but the class has no localized name, so the
        // tag stands alone.
        objectName = string.Format("{0} [{1}]", objectTag, objId.RowId);
      }
      else
      {
        // Neither a class description nor a tag is available, so only the row id remains, e.g.
        // "[42]".
        objectName = String.Format("[{0}]", objId.RowId);
      }

      return objectName;
    }
  }
}
