using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System;
using FenroNor.ElriTor.ACP;
using FenroNor.ElriTor.StyleDefinition;
using FenroNor.ElriTor.Tag;
using FenroNor.PlantToolsCommon;
namespace FenroNor.ElriTor
{
    /// <summary>
    /// Project database access for classes, objects, tags, relationships and drawings.
    /// </summary>
    public interface IDatabase_ : IDisposable, IObjectDataAccessor
    {
        IProjectLocalizationManager ProjectLocalizationManager { get; }

        #region Public members
        TagEditingStatus TagEditingStatus { get; }

        IACPDatabase ACPDatabase { get; }

        /// <summary>
        /// Settable, so the NPO utilities can be replaced after the database is created.
        /// </summary>
        INPOUtils NPOxUtils { get; set; }

        bool IsPiping { get; }

        ProjectPartRules ProjectRules { get; }

        IExternalLinksManager ExternalLinksManager { get; }

        /// <summary>
        /// When true, relationship lookups may return cached data. Call RefreshCachedData after
        /// outside changes.
        /// </summary>
        bool UseCacheForRelationships { get; set; }

        bool IsGraphicalClass(List<PlantObjectId> plantObjectIdCollection);

        bool IsGraphicalClass(PlantObjectId plantObjectId);

        /// <summary>
        /// Determine if the current class (class definition) is graphical based on attribute "GraphicalStyleName".
        /// This method workaround for class definitions that was created and no saved yet.
        /// If old method that based on class definition contains this inforamation it will be removed.
        /// Wish to use method "IsGraphicalClass(string className, string graphicalStyleName)" if no definition exists.
        /// </summary>
        bool IsGraphicalClass(IClassDefinition clsDef);

        bool IsGraphicalClass(string className, string graphicalStyleName);

        /// <summary>
        /// Style definitons of PIDs
        /// </summary>
        PIDStyleDefinitions PIDStyleDefinitions { get; }

        string GetObjectClassName(Int64 rowId);
        string GetObjectClassName(Int32 rowId);
        /// <summary>
        /// Three overloads take a raw row id or an object id to look up the same class name.
        /// </summary>
        string GetObjectClassName(PlantObjectId objId);

        IClassDefinition GetObjectClass(PlantObjectId objId);

        bool HasClassDefinition(string className);

        IClassDefinition GetClassDefinition(string className);

        /// <summary>
        /// Gets root class definition. Does not make it reload classes unlike GetRootClassDefinition(bool reloadClasses) overload, so class might not be updated and reflect latest edits
        /// Use this method for tight loops and performance scenarios
        /// </summary>
        /// <returns>Root Class IClassDefinition</returns>
        IClassDefinition GetRootClassDefinition();

        /// <summary>
        /// Gets root class definition.
        /// </summary>
        /// <param name="reloadClasses">Reload the class, if you want to ensure latest disk file is being referenced</param>
        /// <returns>Root Class IClassDefiniton</returns>
        IClassDefinition GetRootClassDefiniton(bool reloadClasses);

        IClassDefinition GetDrawingsClassDefinition();

        /// <summary>
        /// Determine if the class property is part of a Acquisition rule.
        /// </summary>
        bool IsAcquisitionProperty(string className, string propertyName);

        bool IsAcquisitionProperty(string className, string propertyName, out IAcquisitionRule rule);

        /// <summary>
        /// The role decides whether relationships are found with the object as owner or as owned.
        /// </summary>
        ReadOnlyCollection<Relationship> GetRelationships(PlantObjectId objId, RelationshipRole objIdRole, bool sort);

        bool AreClassesRelated(string baseClass, string derivedClass);

        StringCollection GetObjectDrawingGuids(PlantObjectId objId);

        bool IsClassPropertyDefined(string className, string propertyName);

        string GetTagTableName(string className);

        bool IsClassTagColumnEnlisted(string className);

        bool IsNozzle(PlantObjectId objectId);

        /// <summary>
        /// Get the owner of the nozzle object ID
        /// </summary>
        PlantObjectId GetNozzleOwner(PlantObjectId nozzleId);

        Dictionary<string, PlantObjectId> GetPlacedObjectsRegistryTags();

        bool IsObjectOfClassType(PlantObjectId objId, string className);      
        
        TagFormat GetObjectTagFormat(PlantObjectId plantObjectId);

        TagFormat GetClassTagFormat(IClassDefinition clsDef);

        List<PlantObjectId> GetObjectsOfClassType(string className);

        /// <summary>
        /// Retrieve all drawing number of the drawings wher the object exists.
        /// </summary>
        List<string> GetObjectDrawingNumbers(PlantObjectId objId);

        List<Int32> GetObjectDrawingIds(PlantObjectId objId);

        string GetLocalizedClassDisplayName(string className);

        string GetLocalizedClassPropertyDisplayName(string className, string propertyName);

        PlantObjectId GetRelatedObjectOfType(PlantObjectId objId, string className);

        bool IsObjectValid(PlantObjectId objectId);

        void CreateACPDatabase(string projectPath, string relationshipTypesTemplate);

        bool CanRelateObjects(PlantObjectId ownerId, PlantObjectId ownedId);

        /// <summary>
        /// Use the last write time to detect that the database changed on disk since it was last
        /// read.
        /// </summary>
        DateTime GetLastWriteTime();

        Collection<object> GetProperties(int rowId, StringCollection pnames);

        void RefreshCachedData();

        void RefreshClassHierarchy();

        PicklistItemCollection GetPickListValues(string className, string propertyName);

        bool IsPicklistProperty(string className, string propertyName);

        string GetClassGraphicalSymbol(string className);

        bool IsClassDefined(string className);

        bool RemoveClassDefinition(string tableName);

        bool RemoveClassDefinition(IClassDefinition clsDef);

        bool IsHandValvesClass(string className);

        StringCollection GetControlValveBodyTypes();

        bool IsSymbolLineInUse(string symbolName);

        bool IsAnnotationInUse(string annotationName);

        bool IsValidFilter(string className, string filter);

        /// <summary>
        /// Adds another project part's database under the given part name.
        /// </summary>
        void AttachDatabase(string partName, IDatabase_ db);

        bool IsTagInUse(string tagName);

        bool IsExtensionColumn(string className, string propertyName);

        Type GetClassPropertyDataType(string className, string propertyName);

        Type GetObjectPropertyDataType(PlantObjectId plantObjectId, string propertyName);

        /// <summary>
        /// The out row id identifies the object that already holds the tag when the tag is not
        /// unique.
        /// </summary>
        bool IsTagUnique(PlantObjectId objId, string tagValue, out int rowId);

        List<TagFormat> GetAllTagFormatsInUse();

        void AttachPartsRepository();

        bool IsPropertyReadOnly(string className, string propertyName);

        bool IsObjectPropertyReadOnly(PlantObjectId plantObjectId, string propertyName);

        Int64 GetObjectId(string rowGuid);

        /// <summary>
        /// Looks an object up by its legacy guid, not its row guid.
        /// </summary>
        Int64 GetObjectIdByLegacyGuid(string petGuid);

        /// <summary>
        /// Get the object GUID except Drawing - for drawing, the GUID is not stored in the database. 
        /// </summary>
        string GetObjectGuid(PlantObjectId plantObjId);

        string GetObjectGuid(Int32 rowId);

        /// <summary>
        /// Gets legacy guid of the specified plant object. Might be valid only for 2014 databases
        /// </summary>
        string GetPetGuid(Int32 rowId);

        /// <summary>
        /// Resolves an object from a guid or a numeric id. The drawing guid comes back through the
        /// out parameter.
        /// </summary>
        PlantObjectId GetPlantObjectId(string objGuid, out string dwgGuid, string objTypeString);

        PlantObjectId GetPlantObjectId(Int32 pnpId, out string dwgGuid, string objTypeString);

        PlantObjectId GetPlantObjectId(Int64 pnpId, out string dwgGuid, string objTypeString);

        bool RowExists(int rowId);

        void ExecuteNonQuery(string cmdText);

        bool IsSQLite();
        #endregion
    }

    /// <summary>
    /// Manages named external extension links that supply extension column values.
    /// </summary>
    public interface IExternalLinksManager
    {
        void AddExternalExtensionLink(ExtensionLinkInfo linkInfo);
        void RemoveExternalExtensionLink(string name);
        bool IsExternalExtensionLinkDefined(string name);
        /// <summary>
        /// Null means the read-only state is not defined for this column by any external link.
        /// </summary>
        bool? IsExtensionColumnReadOnly(string className, string columnName);
        void RefreshExternalExtensionLink(string name);
        void SetNewValue(PlantObjectId objId, string propertyName, object value);
    }
}
