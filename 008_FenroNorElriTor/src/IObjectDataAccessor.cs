using System.Collections.Specialized;
using System.Collections.Generic;

namespace FenroNor.ElriTor
{
    using FenroNor.PlantToolsCommon;

    /// <summary>
    /// Reads and writes object property values and acquisition modes.
    /// </summary>
    public interface IObjectDataAccessor
    {
        #region ACP      

        #region Get

        /// <summary>
        /// Get the value of the specified property of the object in the current database.
        /// </summary>
        /// <param name="objId">The object unique identifier.</param>
        /// <param name="propName">The property name.</param>
        object GetObjectProperty(PlantObjectId objId, string propName);

        /// <summary>
        /// Values come back in the same order as the requested names.
        /// </summary>
        object[] GetObjectProperties(PlantObjectId objId, StringCollection propertyNames);

        string GetObjectPropertyAsString(PlantObjectId objId, string propName);

        AcquisitionMode GetAcquisitionMode(PlantObjectId plantObjId, string propertyName);

        #endregion
        #region Set

        void SetObjectProperty(PlantObjectId plantObjectId, string propertyName, object value);

        /// <summary>
        /// The name and value lists are matched by index, so they must be the same length.
        /// </summary>
        void SetObjectProperties(PlantObjectId plantObjectId, List<string> propNames, List<object> values);

        void SetObjectProperties(PlantObjectId plantObjectId, Dictionary<string, object> propertiesToChange);

        /// <summary>
        /// Set the property in registry table.
        /// </summary>
        void SetObjectProperty_Xml(PlantObjectId plantObjectId, string propertyName, object value);

        void SetObjectProperties_Xml(PlantObjectId plantObjectId, List<string> propNames, List<object> values);

        void SetObjectProperties_Xml(PlantObjectId plantObjectId, Dictionary<string, object> propertiesToChange);

        /// <summary>
        /// Sets how a property's value is acquired for one object.
        /// </summary>
        void SetAcquisitionMode(PlantObjectId plantObjId, string propertyName, AcquisitionMode acquisitionMode);
        #endregion

        #endregion
    }
}
