namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Enumeration of the various error types.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>No Error. Use when you want to exit the application because user has choosen to.</summary>
        None,

        /// <summary>Any error of this type will trigger a message box.</summary>
        AcadException,

        /// <summary>Invalid XML file (corrupted file for example).</summary>
        InvalidXmlFile,

        /// <summary>Invalid XPath expression.</summary>
        InvalidXPathExpression,

        /// <summary>Xml node not found using an XPath expression.</summary>
        XmlNodeNotFound,

        /// <summary>No valid xml node found using an XPath expression.</summary>
        NoValidXmlNodeFound,

        /// <summary>Class definition not defined in the project.</summary>
        ClassDefinitionNotFound,

        /// <summary>Column used in XPath expression not found in class definition.</summary>
        ClassDefinitionColumnNotFound,

        /// <summary>Base table not found in the database, maybe it was deleted.</summary>
        BaseTableNotFound,

        /// <summary>The database could not be opened in a specific mode.</summary>
        FailedToOpenDatabase,

        /// <summary>The database does not exist and should.</summary>
        DatabaseDoesNotExist,

        /// <summary>The database is already opened in exclusve mode.</summary>
        DatabaseAlreadyOpenedInExclusiveMode,

        /// <summary>The data could not be written in the database.</summary>
        FailedToWriteDataInDatabase,

        /// <summary>Unable to generate the view data.</summary>
        FailedToGenerateViewData,

        /// <summary>File not found.</summary>
        FileNotFound,

        /// <summary>Current models are not supported inside current PlantToolsCommon version, this project needs PlantToolsCommon upgrade.</summary>
        InvalidProjectVersion,

        /// <summary>Selection of drawings is not yet supported for this operation.</summary>
        DrawingsSelectionNotSupported,

        /// <summary>No relationship type defined between some defined classes (for example between BatchControlledEquipment and ControlModule).</summary>
        NoRelationshipTypeBetweenClasses,

        /// <summary>Specified ACP relationship type is already defined in the model.</summary>
        ACPRelationshipTypeAlreadyDefined,

        /// <summary>Specified ACP relationship type is already deleted from model.</summary>
        ACPRelationshipTypeDeleted,

        /// <summary>Relationship already exists.</summary>
        RelationshipAlreadyExists,

        /// <summary>Control valve already has an actuator.</summary>
        ControlValveAlreadyOwnsAGraphicalActuator,

        /// <summary>Drawing with the specified name already defined in the project.</summary>
        ExternalReferenceWithSpecifiedNameAlreadyDefined,

        /// <summary>Tag already in use.</summary>
        TagAlreadyInUse,

        /// <summary>Tag value not acceptable for PipeLineGroup.</summary>
        TagValueNotAcceptableForPipeLineGroup,

        /// <summary>Invalid Expression Found.</summary>
        InvalidExpression,
    }
}
