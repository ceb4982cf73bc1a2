namespace FenroNor.PlantToolResources.Resources {
    public partial class PlantToolsResources {
        
        public static string Msg_ExcelTagNotAutomaticallyCalculated_Content1_Line0 {
            get {
                return ResourceManager.GetString("Msg_ExcelTagNotAutomaticallyCalculated_Content1_Line0", resourceCulture);
            }
        }
        
        public static string Msg_ExcelTagNotAutomaticallyCalculated_Content1_Line1 {
            get {
                return ResourceManager.GetString("Msg_ExcelTagNotAutomaticallyCalculated_Content1_Line1", resourceCulture);
            }
        }
        
        public static string Msg_ExcelTagNotAutomaticallyCalculated_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ExcelTagNotAutomaticallyCalculated_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ExistingConfigName_Content0 {
            get {
                return ResourceManager.GetString("Msg_ExistingConfigName_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ExistingConfigName_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ExistingConfigName_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ExistingFlangeGetDeleted {
            get {
                return ResourceManager.GetString("Msg_ExistingFlangeGetDeleted", resourceCulture);
            }
        }
        
        public static string Msg_ExistingProjectInTargetList_Content0 {
            get {
                return ResourceManager.GetString("Msg_ExistingProjectInTargetList_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ExistingProjectInTargetList_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ExistingProjectInTargetList_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ExistingReportConfigName {
            get {
                return ResourceManager.GetString("Msg_ExistingReportConfigName", resourceCulture);
            }
        }
        
        public static string Msg_ExpirationDateUserNotification {
            get {
                return ResourceManager.GetString("Msg_ExpirationDateUserNotification", resourceCulture);
            }
        }
        
        public static string Msg_ExpirationDateUserNotification_Expired {
            get {
                return ResourceManager.GetString("Msg_ExpirationDateUserNotification_Expired", resourceCulture);
            }
        }
        
        public static string Msg_ExpirationDateUserNotification_OneDay {
            get {
                return ResourceManager.GetString("Msg_ExpirationDateUserNotification_OneDay", resourceCulture);
            }
        }
        
        public static string Msg_ExpirationDateUserNotification_Today {
            get {
                return ResourceManager.GetString("Msg_ExpirationDateUserNotification_Today", resourceCulture);
            }
        }
        
        public static string Msg_ExpirationWarning {
            get {
                return ResourceManager.GetString("Msg_ExpirationWarning", resourceCulture);
            }
        }
        
        public static string Msg_Export_InvalidPath {
            get {
                return ResourceManager.GetString("Msg_Export_InvalidPath", resourceCulture);
            }
        }
        
        public static string Msg_Export_NoDWGFromTreeSelected {
            get {
                return ResourceManager.GetString("Msg_Export_NoDWGFromTreeSelected", resourceCulture);
            }
        }
        
        public static string Msg_Export_PathSame {
            get {
                return ResourceManager.GetString("Msg_Export_PathSame", resourceCulture);
            }
        }
        
        public static string Msg_Export_SelectPath {
            get {
                return ResourceManager.GetString("Msg_Export_SelectPath", resourceCulture);
            }
        }
        
        public static string MSG_ExportComplete {
            get {
                return ResourceManager.GetString("MSG_ExportComplete", resourceCulture);
            }
        }
        
        public static string Msg_ExportError {
            get {
                return ResourceManager.GetString("Msg_ExportError", resourceCulture);
            }
        }
        
        public static string MSG_Exporting {
            get {
                return ResourceManager.GetString("MSG_Exporting", resourceCulture);
            }
        }
        
        public static string Msg_ExportSuccedded_ClassesProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSuccedded_ClassesProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSuccedded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ExportSuccedded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ExportSuccedded_SelectionLists_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSuccedded_SelectionLists_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSuccedded_SymbolProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSuccedded_SymbolProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSucceeded_ClassesProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSucceeded_ClassesProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSucceeded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ExportSucceeded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ExportSucceeded_SelectionLists_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSucceeded_SelectionLists_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSucceeded_SymbolProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ExportSucceeded_SymbolProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ExportSuccessfull {
            get {
                return ResourceManager.GetString("Msg_ExportSuccessfull", resourceCulture);
            }
        }
        
        public static string Msg_ExportWithBorrowedLicensesNotAllowed {
            get {
                return ResourceManager.GetString("Msg_ExportWithBorrowedLicensesNotAllowed", resourceCulture);
            }
        }
        
        public static string Msg_FailedToActivateLicense_OutOfRentalPeriod {
            get {
                return ResourceManager.GetString("Msg_FailedToActivateLicense_OutOfRentalPeriod", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddClass {
            get {
                return ResourceManager.GetString("Msg_FailedToAddClass", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddClass_AlreadyDefined {
            get {
                return ResourceManager.GetString("Msg_FailedToAddClass_AlreadyDefined", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddClassProperty {
            get {
                return ResourceManager.GetString("Msg_FailedToAddClassProperty", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddDwgCategory {
            get {
                return ResourceManager.GetString("Msg_FailedToAddDwgCategory", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddDwgProperty {
            get {
                return ResourceManager.GetString("Msg_FailedToAddDwgProperty", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddProperty {
            get {
                return ResourceManager.GetString("Msg_FailedToAddProperty", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAddProperty_ColumnExistsInDerivedClass {
            get {
                return ResourceManager.GetString("Msg_FailedToAddProperty_ColumnExistsInDerivedClass", resourceCulture);
            }
        }
        
        public static string Msg_FailedToAssignCatalogData {
            get {
                return ResourceManager.GetString("Msg_FailedToAssignCatalogData", resourceCulture);
            }
        }
        
        public static string Msg_FailedToBorrowLicense {
            get {
                return ResourceManager.GetString("Msg_FailedToBorrowLicense", resourceCulture);
            }
        }
        
        public static string Msg_FailedToBorrowLicenseWithDetails {
            get {
                return ResourceManager.GetString("Msg_FailedToBorrowLicenseWithDetails", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCopyAnnotation {
            get {
                return ResourceManager.GetString("Msg_FailedToCopyAnnotation", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCopyAnnotation_InvalidName {
            get {
                return ResourceManager.GetString("Msg_FailedToCopyAnnotation_InvalidName", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCopySymbol {
            get {
                return ResourceManager.GetString("Msg_FailedToCopySymbol", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCopySymbol_InvalidBlockName {
            get {
                return ResourceManager.GetString("Msg_FailedToCopySymbol_InvalidBlockName", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCopySymbol_InvalidName {
            get {
                return ResourceManager.GetString("Msg_FailedToCopySymbol_InvalidName", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateClass {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateClass", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateClass_ProjectReadOnly {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateClass_ProjectReadOnly", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateDWGDirectory {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateDWGDirectory", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateEquipmentTempDir {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateEquipmentTempDir", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateImpExpPath {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateImpExpPath", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateNewFolder {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateNewFolder", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateRelatedFilesPath {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateRelatedFilesPath", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateReportsPath {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateReportsPath", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateSpecSheetsDirectory {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateSpecSheetsDirectory", resourceCulture);
            }
        }
        
        public static string Msg_FailedToCreateToolForPlacingObject {
            get {
                return ResourceManager.GetString("Msg_FailedToCreateToolForPlacingObject", resourceCulture);
            }
        }
        
        public static string Msg_FailedToDeleteObj {
            get {
                return ResourceManager.GetString("Msg_FailedToDeleteObj", resourceCulture);
            }
        }
        
        public static string Msg_FailedToDetectClashes {
            get {
                return ResourceManager.GetString("Msg_FailedToDetectClashes", resourceCulture);
            }
        }
        
        public static string Msg_FailedToDetermineCatalogData {
            get {
                return ResourceManager.GetString("Msg_FailedToDetermineCatalogData", resourceCulture);
            }
        }
        
        public static string Msg_FailedToDetermineFlangeInsertPosition {
            get {
                return ResourceManager.GetString("Msg_FailedToDetermineFlangeInsertPosition", resourceCulture);
            }
        }
        
        public static string Msg_FailedToDetermineSideForFlange {
            get {
                return ResourceManager.GetString("Msg_FailedToDetermineSideForFlange", resourceCulture);
            }
        }
        
        public static string MSG_FailedToExport {
            get {
                return ResourceManager.GetString("MSG_FailedToExport", resourceCulture);
            }
        }
        
        public static string Msg_FailedToExportLicense {
            get {
                return ResourceManager.GetString("Msg_FailedToExportLicense", resourceCulture);
            }
        }
        
        public static string Msg_FailedToExportLicense_Content0 {
            get {
                return ResourceManager.GetString("Msg_FailedToExportLicense_Content0", resourceCulture);
            }
        }
        
        public static string Msg_FailedToGenerateActivationRequestFile {
            get {
                return ResourceManager.GetString("Msg_FailedToGenerateActivationRequestFile", resourceCulture);
            }
        }
        
        public static string Msg_FailedToGenerateViewData {
            get {
                return ResourceManager.GetString("Msg_FailedToGenerateViewData", resourceCulture);
            }
        }
        
        public static string MSG_FailedToImport {
            get {
                return ResourceManager.GetString("MSG_FailedToImport", resourceCulture);
            }
        }
        
        public static string Msg_FailedToImportActivationFile {
            get {
                return ResourceManager.GetString("Msg_FailedToImportActivationFile", resourceCulture);
            }
        }
        
        public static string Msg_FailedToImportLicense {
            get {
                return ResourceManager.GetString("Msg_FailedToImportLicense", resourceCulture);
            }
        }
        
        public static string Msg_FailedToImportLicense_Content0_Add {
            get {
                return ResourceManager.GetString("Msg_FailedToImportLicense_Content0_Add", resourceCulture);
            }
        }
        
        public static string Msg_FailedToImportLicense_Instruction {
            get {
                return ResourceManager.GetString("Msg_FailedToImportLicense_Instruction", resourceCulture);
            }
        }
        
        public static string Msg_FailedToImportLicenseSN {
            get {
                return ResourceManager.GetString("Msg_FailedToImportLicenseSN", resourceCulture);
            }
        }
        
        public static string Msg_FailedToJumpToNewlyCreatedObject_Content0 {
            get {
                return ResourceManager.GetString("Msg_FailedToJumpToNewlyCreatedObject_Content0", resourceCulture);
            }
        }
        
        public static string Msg_FailedToJumpToNewlyCreatedObject_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_FailedToJumpToNewlyCreatedObject_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_FailedToLoadImage {
            get {
                return ResourceManager.GetString("Msg_FailedToLoadImage", resourceCulture);
            }
        }
        
        public static string Msg_FailedToLoadProject {
            get {
                return ResourceManager.GetString("Msg_FailedToLoadProject", resourceCulture);
            }
        }
        
        public static string Msg_FailedToLoadProjectData {
            get {
                return ResourceManager.GetString("Msg_FailedToLoadProjectData", resourceCulture);
            }
        }
        
        public static string Msg_FailedToLoadSymbols {
            get {
                return ResourceManager.GetString("Msg_FailedToLoadSymbols", resourceCulture);
            }
        }
        
        public static string Msg_FailedToLoadSymbolsPalette {
            get {
                return ResourceManager.GetString("Msg_FailedToLoadSymbolsPalette", resourceCulture);
            }
        }
        
        public static string Msg_FailedToOpenFile {
            get {
                return ResourceManager.GetString("Msg_FailedToOpenFile", resourceCulture);
            }
        }
        
        public static string Msg_FailedToReadProjectVersion {
            get {
                return ResourceManager.GetString("Msg_FailedToReadProjectVersion", resourceCulture);
            }
        }
        
        public static string Msg_FailedToRejectChangesToACPDb {
            get {
                return ResourceManager.GetString("Msg_FailedToRejectChangesToACPDb", resourceCulture);
            }
        }
        
        public static string Msg_FailedToRemoveCatalogData {
            get {
                return ResourceManager.GetString("Msg_FailedToRemoveCatalogData", resourceCulture);
            }
        }
        
        public static string Msg_FailedToRetrievePortEndType {
            get {
                return ResourceManager.GetString("Msg_FailedToRetrievePortEndType", resourceCulture);
            }
        }
        
        public static string Msg_FailedToReturnBorrowedLicenseWithDetails {
            get {
                return ResourceManager.GetString("Msg_FailedToReturnBorrowedLicenseWithDetails", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSaveCategories {
            get {
                return ResourceManager.GetString("Msg_FailedToSaveCategories", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSaveChangesToACPDb {
            get {
                return ResourceManager.GetString("Msg_FailedToSaveChangesToACPDb", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSaveImage {
            get {
                return ResourceManager.GetString("Msg_FailedToSaveImage", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSavePaletteState {
            get {
                return ResourceManager.GetString("Msg_FailedToSavePaletteState", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSaveUsedClassesProperties {
            get {
                return ResourceManager.GetString("Msg_FailedToSaveUsedClassesProperties", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSetDrawingPropertyValue {
            get {
                return ResourceManager.GetString("Msg_FailedToSetDrawingPropertyValue", resourceCulture);
            }
        }
        
        public static string Msg_FailedToSyncSymbol_InvalidBlockName {
            get {
                return ResourceManager.GetString("Msg_FailedToSyncSymbol_InvalidBlockName", resourceCulture);
            }
        }
        
        public static string Msg_FailedToTransferPropertiesToPlacedObj {
            get {
                return ResourceManager.GetString("Msg_FailedToTransferPropertiesToPlacedObj", resourceCulture);
            }
        }
        
        public static string Msg_FailedToUpdateCalculatedProperty {
            get {
                return ResourceManager.GetString("Msg_FailedToUpdateCalculatedProperty", resourceCulture);
            }
        }
        
        public static string Msg_FailedToWriteCoordinates {
            get {
                return ResourceManager.GetString("Msg_FailedToWriteCoordinates", resourceCulture);
            }
        }
        
        public static string Msg_FileAlreadyExists_Overwrite_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_FileAlreadyExists_Overwrite_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_FileAlreadyExists_Overwrite_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_FileAlreadyExists_Overwrite_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_FileAlreadyExists_Overwrite_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_FileAlreadyExists_Overwrite_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_FileCannotBeDeleted {
            get {
                return ResourceManager.GetString("Msg_FileCannotBeDeleted", resourceCulture);
            }
        }
        
        public static string Msg_FileInUse {
            get {
                return ResourceManager.GetString("Msg_FileInUse", resourceCulture);
            }
        }
        
        public static string Msg_FileNotFound {
            get {
                return ResourceManager.GetString("Msg_FileNotFound", resourceCulture);
            }
        }
        
        public static string Msg_FileNotFound_Content0 {
            get {
                return ResourceManager.GetString("Msg_FileNotFound_Content0", resourceCulture);
            }
        }
        
        public static string Msg_FileNotFound_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_FileNotFound_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_FindFail_Content0 {
            get {
                return ResourceManager.GetString("Msg_FindFail_Content0", resourceCulture);
            }
        }
        
        public static string Msg_FindFail_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_FindFail_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_FolderAlreadyExist {
            get {
                return ResourceManager.GetString("Msg_FolderAlreadyExist", resourceCulture);
            }
        }
        
        public static string Msg_FolderCannotBeDeleted {
            get {
                return ResourceManager.GetString("Msg_FolderCannotBeDeleted", resourceCulture);
            }
        }
        
        public static string MSG_ImportComplete {
            get {
                return ResourceManager.GetString("MSG_ImportComplete", resourceCulture);
            }
        }
        
        public static string MSG_Importing {
            get {
                return ResourceManager.GetString("MSG_Importing", resourceCulture);
            }
        }
        
        public static string Msg_ImportSuccedded_ClassesProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSuccedded_ClassesProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ImportSuccedded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ImportSuccedded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ImportSuccedded_SelectionLists_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSuccedded_SelectionLists_Content", resourceCulture);
            }
        }
        
        public static string Msg_ImportSuccedded_SymbolProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSuccedded_SymbolProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ImportSucceeded_ClassesProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSucceeded_ClassesProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_ImportSucceeded_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_ImportSucceeded_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_ImportSucceeded_SelectionLists_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSucceeded_SelectionLists_Content", resourceCulture);
            }
        }
        
        public static string Msg_ImportSucceeded_SymbolProperties_Content {
            get {
                return ResourceManager.GetString("Msg_ImportSucceeded_SymbolProperties_Content", resourceCulture);
            }
        }
        
        public static string Msg_IncompatibleColumns_Content0 {
            get {
                return ResourceManager.GetString("Msg_IncompatibleColumns_Content0", resourceCulture);
            }
        }
        
        public static string Msg_IncompatibleColumns_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_IncompatibleColumns_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentQueryItems_Content0 {
            get {
                return ResourceManager.GetString("Msg_InconsistentQueryItems_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentQueryItems_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_InconsistentQueryItems_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentQueryItems_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_InconsistentQueryItems_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentQueryItems_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InconsistentQueryItems_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_IniFileHasNoSection {
            get {
                return ResourceManager.GetString("Msg_IniFileHasNoSection", resourceCulture);
            }
        }
        
        public static string Msg_IniParameterNotFound {
            get {
                return ResourceManager.GetString("Msg_IniParameterNotFound", resourceCulture);
            }
        }
        
        public static string Msg_IniSectionNotFound {
            get {
                return ResourceManager.GetString("Msg_IniSectionNotFound", resourceCulture);
            }
        }
        
        public static string Msg_InlineAssetToPipeRunComponent_Content0 {
            get {
                return ResourceManager.GetString("Msg_InlineAssetToPipeRunComponent_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InlineAssetToPipeRunComponent_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InlineAssetToPipeRunComponent_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_Insertedannotations {
            get {
                return ResourceManager.GetString("Msg_Insertedannotations", resourceCulture);
            }
        }
        
        public static string Msg_InvalidActivationFile {
            get {
                return ResourceManager.GetString("Msg_InvalidActivationFile", resourceCulture);
            }
        }
        
        public static string Msg_InvalidArgument {
            get {
                return ResourceManager.GetString("Msg_InvalidArgument", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCategoryName {
            get {
                return ResourceManager.GetString("Msg_InvalidCategoryName", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCategoryName_Duplicate {
            get {
                return ResourceManager.GetString("Msg_InvalidCategoryName_Duplicate", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCharacter {
            get {
                return ResourceManager.GetString("Msg_InvalidCharacter", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCharacters {
            get {
                return ResourceManager.GetString("Msg_InvalidCharacters", resourceCulture);
            }
        }
        
        public static string Msg_InvalidClassInNode {
            get {
                return ResourceManager.GetString("Msg_InvalidClassInNode", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCommandLineArgument {
            get {
                return ResourceManager.GetString("Msg_InvalidCommandLineArgument", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCommandLineArgument_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_InvalidCommandLineArgument_Content0_Line0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCommandLineArgument_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_InvalidCommandLineArgument_Content0_Line1", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCommandLineArgument_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidCommandLineArgument_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidConfigFile {
            get {
                return ResourceManager.GetString("Msg_InvalidConfigFile", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCustomPath_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidCustomPath_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidCustomPath_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidCustomPath_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDataCacheFile {
            get {
                return ResourceManager.GetString("Msg_InvalidDataCacheFile", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDirectory {
            get {
                return ResourceManager.GetString("Msg_InvalidDirectory", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDrawingPropertiesValues {
            get {
                return ResourceManager.GetString("Msg_InvalidDrawingPropertiesValues", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDrawingPropertyValue {
            get {
                return ResourceManager.GetString("Msg_InvalidDrawingPropertyValue", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDwg {
            get {
                return ResourceManager.GetString("Msg_InvalidDwg", resourceCulture);
            }
        }
        
        public static string Msg_InvalidDWGDirectory {
            get {
                return ResourceManager.GetString("Msg_InvalidDWGDirectory", resourceCulture);
            }
        }
        
        public static string Msg_InvalidEquipmentTempDir {
            get {
                return ResourceManager.GetString("Msg_InvalidEquipmentTempDir", resourceCulture);
            }
        }
        
        public static string Msg_InvalidExpressionAutopipeRule {
            get {
                return ResourceManager.GetString("Msg_InvalidExpressionAutopipeRule", resourceCulture);
            }
        }
        
        public static string Msg_InvalidExpressionAutopipeRule_PropertyNotFound {
            get {
                return ResourceManager.GetString("Msg_InvalidExpressionAutopipeRule_PropertyNotFound", resourceCulture);
            }
        }
        
        public static string Msg_InvalidExpressionBranchSymbolRule_PropertyNotFound {
            get {
                return ResourceManager.GetString("Msg_InvalidExpressionBranchSymbolRule_PropertyNotFound", resourceCulture);
            }
        }
        
        public static string Msg_InvalidFilter_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidFilter_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidFilter_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidFilter_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidGroupName_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidGroupName_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidGroupName_Content1 {
            get {
                return ResourceManager.GetString("Msg_InvalidGroupName_Content1", resourceCulture);
            }
        }
        
        public static string Msg_InvalidGroupName_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidGroupName_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidImpExpPath {
            get {
                return ResourceManager.GetString("Msg_InvalidImpExpPath", resourceCulture);
            }
        }
        
        public static string Msg_InvalidName_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidName_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidName_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidName_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidPipeLineGroups {
            get {
                return ResourceManager.GetString("Msg_InvalidPipeLineGroups", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProject {
            get {
                return ResourceManager.GetString("Msg_InvalidProject", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProjectRelativePath_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidProjectRelativePath_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProjectRelativePath_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidProjectRelativePath_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProjectVersion_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidProjectVersion_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProjectVersion_Content1 {
            get {
                return ResourceManager.GetString("Msg_InvalidProjectVersion_Content1", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProjectVersion_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidProjectVersion_MainInstruction", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProxyServerName {
            get {
                return ResourceManager.GetString("Msg_InvalidProxyServerName", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProxyServerPort {
            get {
                return ResourceManager.GetString("Msg_InvalidProxyServerPort", resourceCulture);
            }
        }
        
        public static string Msg_InvalidProxyUserName {
            get {
                return ResourceManager.GetString("Msg_InvalidProxyUserName", resourceCulture);
            }
        }
        
        public static string Msg_InvalidQuery {
            get {
                return ResourceManager.GetString("Msg_InvalidQuery", resourceCulture);
            }
        }
        
        public static string Msg_InvalidRelatedFilesPath {
            get {
                return ResourceManager.GetString("Msg_InvalidRelatedFilesPath", resourceCulture);
            }
        }
        
        public static string Msg_InvalidReportConfigFile {
            get {
                return ResourceManager.GetString("Msg_InvalidReportConfigFile", resourceCulture);
            }
        }
        
        public static string Msg_InvalidReportsPath {
            get {
                return ResourceManager.GetString("Msg_InvalidReportsPath", resourceCulture);
            }
        }
        
        public static string Msg_InvalidSerialNumber {
            get {
                return ResourceManager.GetString("Msg_InvalidSerialNumber", resourceCulture);
            }
        }
        
        public static string Msg_InvalidSerialNumber_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidSerialNumber_Content0", resourceCulture);
            }
        }
        
        public static string Msg_InvalidSetupFile {
            get {
                return ResourceManager.GetString("Msg_InvalidSetupFile", resourceCulture);
            }
        }
    }
}
