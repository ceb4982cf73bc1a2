namespace FenroNor.PlantToolResources.Resources {
    public partial class PlantToolsResources {
        
        public static string Msg_ObjectNotVisibleInTree_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_ObjectNotVisibleInTree_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_ObjectNotVisibleInTree_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_ObjectNotVisibleInTree_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_ObjectNotVisibleInTree_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ObjectNotVisibleInTree_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ObjectsCannotBeRelated_Content0 {
            get {
                return ResourceManager.GetString("Msg_ObjectsCannotBeRelated_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ObjectsCannotBeRelated_Content1 {
            get {
                return ResourceManager.GetString("Msg_ObjectsCannotBeRelated_Content1", resourceCulture);
            }
        }
        
        public static string Msg_ObjectsCannotBeRelated_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ObjectsCannotBeRelated_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ObjectWithNoLink {
            get {
                return ResourceManager.GetString("Msg_ObjectWithNoLink", resourceCulture);
            }
        }
        
        public static string Msg_OneOrphanNPOFound_Content0 {
            get {
                return ResourceManager.GetString("Msg_OneOrphanNPOFound_Content0", resourceCulture);
            }
        }
        
        public static string Msg_OneOrphanNPOFound_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_OneOrphanNPOFound_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_OnlyEquipmentAndNozzleConfigSupported {
            get {
                return ResourceManager.GetString("Msg_OnlyEquipmentAndNozzleConfigSupported", resourceCulture);
            }
        }
        
        public static string Msg_OnlyEquipmentAndNozzleConfigSupported_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_OnlyEquipmentAndNozzleConfigSupported_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_OnlyEquipmentAndNozzleConfigSupported_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_OnlyEquipmentAndNozzleConfigSupported_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_OnlyOneEquipmentConfigAllowed {
            get {
                return ResourceManager.GetString("Msg_OnlyOneEquipmentConfigAllowed", resourceCulture);
            }
        }
        
        public static string Msg_OnlyOneNozzleConfigAllowed {
            get {
                return ResourceManager.GetString("Msg_OnlyOneNozzleConfigAllowed", resourceCulture);
            }
        }
        
        public static string Msg_OnlyOneSpecDrivenConfigAllowed {
            get {
                return ResourceManager.GetString("Msg_OnlyOneSpecDrivenConfigAllowed", resourceCulture);
            }
        }
        
        public static string Msg_OpenPermissionRequired {
            get {
                return ResourceManager.GetString("Msg_OpenPermissionRequired", resourceCulture);
            }
        }
        
        public static string Msg_OrphanNPOsFound_Content0 {
            get {
                return ResourceManager.GetString("Msg_OrphanNPOsFound_Content0", resourceCulture);
            }
        }
        
        public static string Msg_OrphanNPOsFound_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_OrphanNPOsFound_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_P3D_ACPDatabaseCreation {
            get {
                return ResourceManager.GetString("Msg_P3D_ACPDatabaseCreation", resourceCulture);
            }
        }
        
        public static string Msg_P3D_ACPDatabaseCreation_RelTypes {
            get {
                return ResourceManager.GetString("Msg_P3D_ACPDatabaseCreation_RelTypes", resourceCulture);
            }
        }
        
        public static string Msg_P3D_FailedToCreateACPDatabase {
            get {
                return ResourceManager.GetString("Msg_P3D_FailedToCreateACPDatabase", resourceCulture);
            }
        }
        
        public static string Msg_P3DObjectHasNoCorrespondingPIDObject_Content0 {
            get {
                return ResourceManager.GetString("Msg_P3DObjectHasNoCorrespondingPIDObject_Content0", resourceCulture);
            }
        }
        
        public static string Msg_P3DObjectHasNoCorrespondingPIDObject_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_P3DObjectHasNoCorrespondingPIDObject_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PartFamilyClassPropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PartFamilyClassPropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_PartFamilyIDField_ValueUnavailable {
            get {
                return ResourceManager.GetString("Msg_PartFamilyIDField_ValueUnavailable", resourceCulture);
            }
        }
        
        public static string Msg_PartFamilySpecPropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PartFamilySpecPropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_PathNotFound {
            get {
                return ResourceManager.GetString("Msg_PathNotFound", resourceCulture);
            }
        }
        
        public static string Msg_PathTooLong {
            get {
                return ResourceManager.GetString("Msg_PathTooLong", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateDWGDirectory {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateDWGDirectory", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateEquipmentTempDir {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateEquipmentTempDir", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateImpExpPath {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateImpExpPath", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateRelatedFilesPath {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateRelatedFilesPath", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateReportsPath {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateReportsPath", resourceCulture);
            }
        }
        
        public static string Msg_PermisionReqToCreateSpecSheetsDirectory {
            get {
                return ResourceManager.GetString("Msg_PermisionReqToCreateSpecSheetsDirectory", resourceCulture);
            }
        }
        
        public static string Msg_PickStartPoint {
            get {
                return ResourceManager.GetString("Msg_PickStartPoint", resourceCulture);
            }
        }
        
        public static string Msg_PID_ACPDatabaseCreation {
            get {
                return ResourceManager.GetString("Msg_PID_ACPDatabaseCreation", resourceCulture);
            }
        }
        
        public static string Msg_PID_ACPDatabaseCreation_RelTypes {
            get {
                return ResourceManager.GetString("Msg_PID_ACPDatabaseCreation_RelTypes", resourceCulture);
            }
        }
        
        public static string Msg_PID_ACPDatabaseCreation_RelTypes_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_PID_ACPDatabaseCreation_RelTypes_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_PID_ACPDatabaseCreation_RelTypes_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PID_ACPDatabaseCreation_RelTypes_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PID_FailedToCreateACPDatabase {
            get {
                return ResourceManager.GetString("Msg_PID_FailedToCreateACPDatabase", resourceCulture);
            }
        }
        
        public static string Msg_PID_P3D_ACPDatabaseCreation_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PID_P3D_ACPDatabaseCreation_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PID_P3D_ACPDatabaseCreation_RelTypes_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PID_P3D_ACPDatabaseCreation_RelTypes_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PIDObjectHasNoCorrespondingP3DObject_Content0 {
            get {
                return ResourceManager.GetString("Msg_PIDObjectHasNoCorrespondingP3DObject_Content0", resourceCulture);
            }
        }
        
        public static string Msg_PIDObjectHasNoCorrespondingP3DObject_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PIDObjectHasNoCorrespondingP3DObject_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PIDP3DDwgsSelected {
            get {
                return ResourceManager.GetString("Msg_PIDP3DDwgsSelected", resourceCulture);
            }
        }
        
        public static string Msg_PIDSymbolPropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PIDSymbolPropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_PipeLineGroupCannotBePlaced {
            get {
                return ResourceManager.GetString("Msg_PipeLineGroupCannotBePlaced", resourceCulture);
            }
        }
        
        public static string Msg_PipeLineGroupId_invalid {
            get {
                return ResourceManager.GetString("Msg_PipeLineGroupId_invalid", resourceCulture);
            }
        }
        
        public static string Msg_PipeLineSegmentToPipe_Content0 {
            get {
                return ResourceManager.GetString("Msg_PipeLineSegmentToPipe_Content0", resourceCulture);
            }
        }
        
        public static string Msg_PipeLineSegmentToPipe_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PipeLineSegmentToPipe_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PipingNotAvailable {
            get {
                return ResourceManager.GetString("Msg_PipingNotAvailable", resourceCulture);
            }
        }
        
        public static string Msg_PortEndTypePropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PortEndTypePropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_PortPropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PortPropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_PortSizePropertyNotSpecified {
            get {
                return ResourceManager.GetString("Msg_PortSizePropertyNotSpecified", resourceCulture);
            }
        }
        
        public static string MSG_PreparingToExport {
            get {
                return ResourceManager.GetString("MSG_PreparingToExport", resourceCulture);
            }
        }
        
        public static string Msg_PresyncFailed {
            get {
                return ResourceManager.GetString("Msg_PresyncFailed", resourceCulture);
            }
        }
        
        public static string Msg_PrimaryKeyColumnNotFound_Content0 {
            get {
                return ResourceManager.GetString("Msg_PrimaryKeyColumnNotFound_Content0", resourceCulture);
            }
        }
        
        public static string Msg_PrimaryKeyColumnNotFound_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PrimaryKeyColumnNotFound_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_PrintError {
            get {
                return ResourceManager.GetString("Msg_PrintError", resourceCulture);
            }
        }
        
        public static string Msg_ProductHasNoLicensesToBorrow {
            get {
                return ResourceManager.GetString("Msg_ProductHasNoLicensesToBorrow", resourceCulture);
            }
        }
        
        public static string Msg_ProductHasNoLicensesToBorrow_Content0 {
            get {
                return ResourceManager.GetString("Msg_ProductHasNoLicensesToBorrow_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ProductLicenseNotInitialized {
            get {
                return ResourceManager.GetString("Msg_ProductLicenseNotInitialized", resourceCulture);
            }
        }
        
        public static string Msg_ProductLicenseNotInitialized_Content0 {
            get {
                return ResourceManager.GetString("Msg_ProductLicenseNotInitialized_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ProductNotLicensed {
            get {
                return ResourceManager.GetString("Msg_ProductNotLicensed", resourceCulture);
            }
        }
        
        public static string Msg_ProductNotLicensed_Content0 {
            get {
                return ResourceManager.GetString("Msg_ProductNotLicensed_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ProductVersionNotLicensed {
            get {
                return ResourceManager.GetString("Msg_ProductVersionNotLicensed", resourceCulture);
            }
        }
        
        public static string Msg_ProductVersionNotLicensed0 {
            get {
                return ResourceManager.GetString("Msg_ProductVersionNotLicensed0", resourceCulture);
            }
        }
        
        public static string Msg_ProjectFailedToLoad {
            get {
                return ResourceManager.GetString("Msg_ProjectFailedToLoad", resourceCulture);
            }
        }
        
        public static string Msg_ProjectPartInvalid {
            get {
                return ResourceManager.GetString("Msg_ProjectPartInvalid", resourceCulture);
            }
        }
        
        public static string Msg_ProjectVersionInvalid {
            get {
                return ResourceManager.GetString("Msg_ProjectVersionInvalid", resourceCulture);
            }
        }
        
        public static string Msg_ProxyAuthenticationRequired {
            get {
                return ResourceManager.GetString("Msg_ProxyAuthenticationRequired", resourceCulture);
            }
        }
        
        public static string Msg_ProxyAuthenticationRequired_Content0 {
            get {
                return ResourceManager.GetString("Msg_ProxyAuthenticationRequired_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ProxyAuthenticationRequired_Instruction {
            get {
                return ResourceManager.GetString("Msg_ProxyAuthenticationRequired_Instruction", resourceCulture);
            }
        }
        
        public static string Msg_PSDBusy_Content0 {
            get {
                return ResourceManager.GetString("Msg_PSDBusy_Content0", resourceCulture);
            }
        }
        
        public static string Msg_PSDBusy_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_PSDBusy_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_QueryTableNoData {
            get {
                return ResourceManager.GetString("Msg_QueryTableNoData", resourceCulture);
            }
        }
        
        public static string Msg_QueryTableNoData_Content0 {
            get {
                return ResourceManager.GetString("Msg_QueryTableNoData_Content0", resourceCulture);
            }
        }
        
        public static string Msg_QueryTableNoData_Content1 {
            get {
                return ResourceManager.GetString("Msg_QueryTableNoData_Content1", resourceCulture);
            }
        }
        
        public static string Msg_QueryTableNoData_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_QueryTableNoData_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReadOnly_FileOpen_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_ReadOnly_FileOpen_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_ReadOnly_FileOpen_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_ReadOnly_FileOpen_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_ReadOnly_FileOpen_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReadOnly_FileOpen_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_RelationshipAlreadyExists {
            get {
                return ResourceManager.GetString("Msg_RelationshipAlreadyExists", resourceCulture);
            }
        }
        
        public static string Msg_RelationshipDeleteConfirmation_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_RelationshipDeleteConfirmation_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_RelationshipDeleteConfirmation_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_RelationshipDeleteConfirmation_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_RelationshipDeleteConfirmation_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_RelationshipDeleteConfirmation_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_RelationshipTypeAlreadyDefined {
            get {
                return ResourceManager.GetString("Msg_RelationshipTypeAlreadyDefined", resourceCulture);
            }
        }
        
        public static string Msg_RemoveFail_DrawingReadOnly {
            get {
                return ResourceManager.GetString("Msg_RemoveFail_DrawingReadOnly", resourceCulture);
            }
        }
        
        public static string Msg_RemoveFail_FileReadOnly {
            get {
                return ResourceManager.GetString("Msg_RemoveFail_FileReadOnly", resourceCulture);
            }
        }
        
        public static string Msg_RepConfigDeleteConfirmation_Content0 {
            get {
                return ResourceManager.GetString("Msg_RepConfigDeleteConfirmation_Content0", resourceCulture);
            }
        }
        
        public static string Msg_RepConfigDeleteConfirmation_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_RepConfigDeleteConfirmation_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReplaceComplete_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReplaceComplete_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReplaceComplete_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReplaceComplete_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReplaceFailed_Position {
            get {
                return ResourceManager.GetString("Msg_ReplaceFailed_Position", resourceCulture);
            }
        }
        
        public static string Msg_ReplaceFailed_SymbolNotExist {
            get {
                return ResourceManager.GetString("Msg_ReplaceFailed_SymbolNotExist", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_IsRelatedProperty_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_IsRelatedProperty_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_IsRelatedProperty_Content1 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_IsRelatedProperty_Content1", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_IsRelatedProperty_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_IsRelatedProperty_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyCannotBeEdited_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyCannotBeEdited_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyCannotBeEdited_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyCannotBeEdited_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyIsntAPropertyOfClass_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyIsntAPropertyOfClass_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyIsntAPropertyOfClass_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyIsntAPropertyOfClass_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyIsReadOnly_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyIsReadOnly_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyIsReadOnly_Content1 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyIsReadOnly_Content1", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyIsReadOnly_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyIsReadOnly_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyNotValid_Content0 {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyNotValid_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ReportDataEdit_PropertyNotValid_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ReportDataEdit_PropertyNotValid_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_RestartNeeded_Content {
            get {
                return ResourceManager.GetString("Msg_RestartNeeded_Content", resourceCulture);
            }
        }
        
        public static string Msg_RestartNeeded_Main {
            get {
                return ResourceManager.GetString("Msg_RestartNeeded_Main", resourceCulture);
            }
        }
        
        public static string Msg_ReturnBorrowedLicenseSuccedded {
            get {
                return ResourceManager.GetString("Msg_ReturnBorrowedLicenseSuccedded", resourceCulture);
            }
        }
        
        public static string Msg_ReturnBorrowedLicenseSucceeded {
            get {
                return ResourceManager.GetString("Msg_ReturnBorrowedLicenseSucceeded", resourceCulture);
            }
        }
        
        public static string Msg_RevisionAlreadyExists_Content0 {
            get {
                return ResourceManager.GetString("Msg_RevisionAlreadyExists_Content0", resourceCulture);
            }
        }
        
        public static string Msg_RevisionAlreadyExists_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_RevisionAlreadyExists_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SameVersionRevision_Content0 {
            get {
                return ResourceManager.GetString("Msg_SameVersionRevision_Content0", resourceCulture);
            }
        }
        
        public static string Msg_SameVersionRevision_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SameVersionRevision_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SaveModifiedRepConfig_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_SaveModifiedRepConfig_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_SaveModifiedRepConfig_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_SaveModifiedRepConfig_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_SaveModifiedRepConfig_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SaveModifiedRepConfig_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SavePermissionRequired {
            get {
                return ResourceManager.GetString("Msg_SavePermissionRequired", resourceCulture);
            }
        }
        
        public static string Msg_SaveReportLayout_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_SaveReportLayout_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_SaveReportLayout_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_SaveReportLayout_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_SaveReportLayout_Content1 {
            get {
                return ResourceManager.GetString("Msg_SaveReportLayout_Content1", resourceCulture);
            }
        }
        
        public static string Msg_SaveReportLayout_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SaveReportLayout_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SaveReportLayoutFailed {
            get {
                return ResourceManager.GetString("Msg_SaveReportLayoutFailed", resourceCulture);
            }
        }
        
        public static string Msg_SelectDrawings {
            get {
                return ResourceManager.GetString("Msg_SelectDrawings", resourceCulture);
            }
        }
        
        public static string Msg_SelectedAnnoNotAvilable {
            get {
                return ResourceManager.GetString("Msg_SelectedAnnoNotAvilable", resourceCulture);
            }
        }
        
        public static string Msg_SelectSLINE {
            get {
                return ResourceManager.GetString("Msg_SelectSLINE", resourceCulture);
            }
        }
        
        public static string Msg_SelectVersionsRevisions_Content0 {
            get {
                return ResourceManager.GetString("Msg_SelectVersionsRevisions_Content0", resourceCulture);
            }
        }
        
        public static string Msg_SelectVersionsRevisions_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SelectVersionsRevisions_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SerialNumberAlreadyExported_Content0 {
            get {
                return ResourceManager.GetString("Msg_SerialNumberAlreadyExported_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ServerConnectionError_Content0 {
            get {
                return ResourceManager.GetString("Msg_ServerConnectionError_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ServerNotAvailable {
            get {
                return ResourceManager.GetString("Msg_ServerNotAvailable", resourceCulture);
            }
        }
        
        public static string Msg_ServerNotAvailable_Content0 {
            get {
                return ResourceManager.GetString("Msg_ServerNotAvailable_Content0", resourceCulture);
            }
        }
        
        public static string Msg_SetupFileNotFound {
            get {
                return ResourceManager.GetString("Msg_SetupFileNotFound", resourceCulture);
            }
        }
        
        public static string Msg_SignalLineGroupCannotBePlaced {
            get {
                return ResourceManager.GetString("Msg_SignalLineGroupCannotBePlaced", resourceCulture);
            }
        }
        
        public static string Msg_SizeEmpty {
            get {
                return ResourceManager.GetString("Msg_SizeEmpty", resourceCulture);
            }
        }
        
        public static string Msg_SizeProp_PipeLineGroup_notDefined {
            get {
                return ResourceManager.GetString("Msg_SizeProp_PipeLineGroup_notDefined", resourceCulture);
            }
        }
        
        public static string Msg_SizeRecordId_ValueUnavailable {
            get {
                return ResourceManager.GetString("Msg_SizeRecordId_ValueUnavailable", resourceCulture);
            }
        }
        
        public static string Msg_SL_CopySuccedded_Content {
            get {
                return ResourceManager.GetString("Msg_SL_CopySuccedded_Content", resourceCulture);
            }
        }
        
        public static string Msg_SL_CopySuccedded_MainInsruction {
            get {
                return ResourceManager.GetString("Msg_SL_CopySuccedded_MainInsruction", resourceCulture);
            }
        }
        
        public static string Msg_SL_CopySucceeded_Content {
            get {
                return ResourceManager.GetString("Msg_SL_CopySucceeded_Content", resourceCulture);
            }
        }
        
        public static string Msg_SL_CopySucceeded_MainInsruction {
            get {
                return ResourceManager.GetString("Msg_SL_CopySucceeded_MainInsruction", resourceCulture);
            }
        }
        
        public static string Msg_SL_EmptyName {
            get {
                return ResourceManager.GetString("Msg_SL_EmptyName", resourceCulture);
            }
        }
        
        public static string Msg_SL_ExcelInvalidColumnCount {
            get {
                return ResourceManager.GetString("Msg_SL_ExcelInvalidColumnCount", resourceCulture);
            }
        }
        
        public static string Msg_SL_FailedToExportValues {
            get {
                return ResourceManager.GetString("Msg_SL_FailedToExportValues", resourceCulture);
            }
        }
        
        public static string Msg_SL_FailedToImportValues {
            get {
                return ResourceManager.GetString("Msg_SL_FailedToImportValues", resourceCulture);
            }
        }
        
        public static string Msg_SL_InvalidCharactersInName {
            get {
                return ResourceManager.GetString("Msg_SL_InvalidCharactersInName", resourceCulture);
            }
        }
        
        public static string Msg_SL_InvalidExcelFile {
            get {
                return ResourceManager.GetString("Msg_SL_InvalidExcelFile", resourceCulture);
            }
        }
        
        public static string Msg_SL_NameAlreadyUsed {
            get {
                return ResourceManager.GetString("Msg_SL_NameAlreadyUsed", resourceCulture);
            }
        }
        
        public static string Msg_SL_NoValuesToImport {
            get {
                return ResourceManager.GetString("Msg_SL_NoValuesToImport", resourceCulture);
            }
        }
        
        public static string Msg_SL_PipeSpecCopySuccedded_Content {
            get {
                return ResourceManager.GetString("Msg_SL_PipeSpecCopySuccedded_Content", resourceCulture);
            }
        }
        
        public static string Msg_SL_PipeSpecCopySuccedded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SL_PipeSpecCopySuccedded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SL_PipeSpecCopySucceeded_Content {
            get {
                return ResourceManager.GetString("Msg_SL_PipeSpecCopySucceeded_Content", resourceCulture);
            }
        }
        
        public static string Msg_SL_PipeSpecCopySucceeded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SL_PipeSpecCopySucceeded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SLCsvSeparatorNotSpecified {
            get {
                return ResourceManager.GetString("Msg_SLCsvSeparatorNotSpecified", resourceCulture);
            }
        }
        
        public static string Msg_SmallDeviationWarning {
            get {
                return ResourceManager.GetString("Msg_SmallDeviationWarning", resourceCulture);
            }
        }
        
        public static string Msg_SmallDeviationWarning_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_SmallDeviationWarning_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_SNAlreadyExported {
            get {
                return ResourceManager.GetString("Msg_SNAlreadyExported", resourceCulture);
            }
        }
        
        public static string Msg_SortLevelsIncomplete {
            get {
                return ResourceManager.GetString("Msg_SortLevelsIncomplete", resourceCulture);
            }
        }
        
        public static string Msg_SpecEmpty {
            get {
                return ResourceManager.GetString("Msg_SpecEmpty", resourceCulture);
            }
        }
        
        public static string Msg_SpecFile_NotFound {
            get {
                return ResourceManager.GetString("Msg_SpecFile_NotFound", resourceCulture);
            }
        }
        
        public static string Msg_SpecFileNotFound {
            get {
                return ResourceManager.GetString("Msg_SpecFileNotFound", resourceCulture);
            }
        }
        
        public static string Msg_SpecForPipeLineGroup_UndefinedinConfig {
            get {
                return ResourceManager.GetString("Msg_SpecForPipeLineGroup_UndefinedinConfig", resourceCulture);
            }
        }
        
        public static string Msg_SpecifyFirstCorner {
            get {
                return ResourceManager.GetString("Msg_SpecifyFirstCorner", resourceCulture);
            }
        }
        
        public static string Msg_SpecPropertyEmpty {
            get {
                return ResourceManager.GetString("Msg_SpecPropertyEmpty", resourceCulture);
            }
        }
        
        public static string Msg_SpecPropertyEmpty_Content0 {
            get {
                return ResourceManager.GetString("Msg_SpecPropertyEmpty_Content0", resourceCulture);
            }
        }
    }
}
