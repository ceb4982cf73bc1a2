namespace FenroNor.PlantToolResources.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class PlantToolsResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Error while trying to create project database file. {0} was not generated..
        /// </summary>
        public static string Msg_InvalidSpecSheetsDirectory {
            get {
                return ResourceManager.GetString("Msg_InvalidSpecSheetsDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax..
        /// </summary>
        public static string Msg_InvalidSyntax {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolute path is required..
        /// </summary>
        public static string Msg_InvalidSyntax_AbsPathNeeded {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_AbsPathNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing file name in document name syntax(\( NNNN )).
        /// </summary>
        public static string Msg_InvalidSyntax_MissingFileName {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_MissingFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple path variables are not allowed..
        /// </summary>
        public static string Msg_InvalidSyntax_MultiplePathVars {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_MultiplePathVars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square brackets &apos;[ ]&apos; are not allowed..
        /// </summary>
        public static string Msg_InvalidSyntax_SquareBrackets {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_SquareBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown variable..
        /// </summary>
        public static string Msg_InvalidSyntax_UnknownVar {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_UnknownVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable not available in this context..
        /// </summary>
        public static string Msg_InvalidSyntax_VarNotAvailable {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_VarNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong date format..
        /// </summary>
        public static string Msg_InvalidSyntax_WrongDateFormat {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_WrongDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong time format..
        /// </summary>
        public static string Msg_InvalidSyntax_WrongTimeFormat {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax_WrongTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Syntax, ‘\(’.
        /// </summary>
        public static string Msg_InvalidSyntax1 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid format. Example: letters and number without spaces..
        /// </summary>
        public static string Msg_InvalidSyntax10 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax, empty string not accepted.
        /// </summary>
        public static string Msg_InvalidSyntax2 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format not valid, OD missing.
        /// </summary>
        public static string Msg_InvalidSyntax3 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format not valid, no character &apos;x&apos;.
        /// </summary>
        public static string Msg_InvalidSyntax4 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax, format must not contain spaces..
        /// </summary>
        public static string Msg_InvalidSyntax5 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid value &quot;0&quot;, values accepted must be &gt; &quot;0&quot;.
        /// </summary>
        public static string Msg_InvalidSyntax6 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax, only ASCI characters accepted.
        /// </summary>
        public static string Msg_InvalidSyntax7 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax. Number of characters not accepted..
        /// </summary>
        public static string Msg_InvalidSyntax8 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid syntax. At least 1 character required..
        /// </summary>
        public static string Msg_InvalidSyntax9 {
            get {
                return ResourceManager.GetString("Msg_InvalidSyntax9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid value.
        /// </summary>
        public static string Msg_InvalidValue {
            get {
                return ResourceManager.GetString("Msg_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version and current revision is not a 2 digit number..
        /// </summary>
        public static string Msg_InvalidVersion {
            get {
                return ResourceManager.GetString("Msg_InvalidVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Versions and Revisions list has an invalid length of &quot;{0}&quot;..
        /// </summary>
        public static string Msg_InvalidVersionsRevisionsLength_Content0 {
            get {
                return ResourceManager.GetString("Msg_InvalidVersionsRevisionsLength_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version and revision list is not valid..
        /// </summary>
        public static string Msg_InvalidVersionsRevisionsLength_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_InvalidVersionsRevisionsLength_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Joint configuration not defined in catalog..
        /// </summary>
        public static string Msg_JointDefNotFound {
            get {
                return ResourceManager.GetString("Msg_JointDefNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License Activation Failed.
        /// </summary>
        public static string Msg_LicenseActivatedFailed {
            get {
                return ResourceManager.GetString("Msg_LicenseActivatedFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Activation Failed.
        /// 
        ///License not valid.
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseActivatedFailed_Content0 {
            get {
                return ResourceManager.GetString("Msg_LicenseActivatedFailed_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Activation Failed.
        /// </summary>
        public static string Msg_LicenseActivatedForAnotherHwd {
            get {
                return ResourceManager.GetString("Msg_LicenseActivatedForAnotherHwd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Activation Failed.
        /// 
        ///License is already active on another pc. Only one PC is allowed.
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseActivatedForAnotherHwd_Content0 {
            get {
                return ResourceManager.GetString("Msg_LicenseActivatedForAnotherHwd_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check failed. Hardware Id not recognized..
        /// </summary>
        public static string Msg_LicenseCheckInvalidHwdId {
            get {
                return ResourceManager.GetString("Msg_LicenseCheckInvalidHwdId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License disabled.
        /// </summary>
        public static string Msg_LicenseDisabled {
            get {
                return ResourceManager.GetString("Msg_LicenseDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License disabled.
        ///
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseDisabled_Content {
            get {
                return ResourceManager.GetString("Msg_LicenseDisabled_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License disabled.
        ///.
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseDisabled_Content1 {
            get {
                return ResourceManager.GetString("Msg_LicenseDisabled_Content1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license available.
        /// </summary>
        public static string Msg_LicenseDisabled_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_LicenseDisabled_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1}
        ///.
        ///
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseExported_Content {
            get {
                return ResourceManager.GetString("Msg_LicenseExported_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License exported successfully.
        ///
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseExported_Content_Success {
            get {
                return ResourceManager.GetString("Msg_LicenseExported_Content_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export license.
        /// </summary>
        public static string Msg_LicenseExported_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_LicenseExported_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1}
        ///
        ///Please contact software support..
        /// </summary>
        public static string Msg_LicenseImport_Content {
            get {
                return ResourceManager.GetString("Msg_LicenseImport_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import license.
        /// </summary>
        public static string Msg_LicenseImport_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_LicenseImport_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No license available.
        /// </summary>
        public static string Msg_LicenseNoSingle_Content0 {
            get {
                return ResourceManager.GetString("Msg_LicenseNoSingle_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To use {0} please either exit {1} or click on &quot;Borrow a product license window&quot;..
        /// </summary>
        public static string Msg_LicenseNoSingle_Content1_Line0 {
            get {
                return ResourceManager.GetString("Msg_LicenseNoSingle_Content1_Line0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to borrow a license for {0}, for {1} hours?.
        /// </summary>
        public static string Msg_LicenseNoSingle_Content1_Line2 {
            get {
                return ResourceManager.GetString("Msg_LicenseNoSingle_Content1_Line2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License problem..
        /// </summary>
        public static string Msg_LicenseNoSingle_Instruction {
            get {
                return ResourceManager.GetString("Msg_LicenseNoSingle_Instruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Activation failed.
        /// </summary>
        public static string Msg_LicenseRentalExpired {
            get {
                return ResourceManager.GetString("Msg_LicenseRentalExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Activation failed.
        /// 
        ///License not valid.
        ///Cannot perform on-line update, network license are disabled when borrowed..
        /// </summary>
        public static string Msg_LicenseRentalExpired_Content0 {
            get {
                return ResourceManager.GetString("Msg_LicenseRentalExpired_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License update failed.
        /// </summary>
        public static string Msg_LicenseUpdateProblem {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License updated successfully.
        /// </summary>
        public static string Msg_LicenseUpdateSuccedded {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSuccedded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for {0} version {1} not found in license. Valid for {2} version {3} to {4}.
        /// </summary>
        public static string Msg_LicenseUpdateSuccedded_VersionNotSupported {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSuccedded_VersionNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for {0} version {1} found in license..
        /// </summary>
        public static string Msg_LicenseUpdateSuccedded_VersionSupported {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSuccedded_VersionSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License updated successfully.
        /// </summary>
        public static string Msg_LicenseUpdateSucceeded {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for {0} version {1} not found in license. Valid for {2} version {3} to {4}.
        /// </summary>
        public static string Msg_LicenseUpdateSucceeded_VersionNotSupported {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSucceeded_VersionNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for {0} version {1} found in license..
        /// </summary>
        public static string Msg_LicenseUpdateSucceeded_VersionSupported {
            get {
                return ResourceManager.GetString("Msg_LicenseUpdateSucceeded_VersionSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not a valid Group of lines. Either selected, or link Nominal Diameter setting is empty..
        /// </summary>
        public static string Msg_LineNDEmpty {
            get {
                return ResourceManager.GetString("Msg_LineNDEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not a valid Group of lines. Either selected, or link Line Class setting is empty..
        /// </summary>
        public static string Msg_LineSpecEmpty {
            get {
                return ResourceManager.GetString("Msg_LineSpecEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link already active.
        /// </summary>
        public static string Msg_LinkAlreadyActive {
            get {
                return ResourceManager.GetString("Msg_LinkAlreadyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link removed..
        /// </summary>
        public static string Msg_LinkRemoved {
            get {
                return ResourceManager.GetString("Msg_LinkRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link to Single line has been correctly added..
        /// </summary>
        public static string Msg_LinktoSLINEAdded {
            get {
                return ResourceManager.GetString("Msg_LinktoSLINEAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading â€¦ Load of the report layout file failed, generic message.
        /// </summary>
        public static string Msg_LoadReportLayoutFailed {
            get {
                return ResourceManager.GetString("Msg_LoadReportLayoutFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object has locked a specific grip for the connection, see in tooltip..
        /// </summary>
        public static string Msg_LockingInfo {
            get {
                return ResourceManager.GetString("Msg_LockingInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue occurred log file available at {0}..
        /// </summary>
        public static string Msg_LogError {
            get {
                return ResourceManager.GetString("Msg_LogError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There are missing drawing properties. Perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingDrawingProperties {
            get {
                return ResourceManager.GetString("Msg_MissingDrawingProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing drawing property, perhaps it was not imported from database..
        /// </summary>
        public static string Msg_MissingDrawingProperty {
            get {
                return ResourceManager.GetString("Msg_MissingDrawingProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are missing group line properties, perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingGoupLinePropertiesEPost {
            get {
                return ResourceManager.GetString("Msg_MissingGoupLinePropertiesEPost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are missing pipe line groups properties. Perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingPipeLineGroupsProperties {
            get {
                return ResourceManager.GetString("Msg_MissingPipeLineGroupsProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing pipe line groups property, perhaps it was not imported from database..
        /// </summary>
        public static string Msg_MissingPipeLineGroupsProperty {
            get {
                return ResourceManager.GetString("Msg_MissingPipeLineGroupsProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are missing pipe line properties, perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingPipeLinesProperties {
            get {
                return ResourceManager.GetString("Msg_MissingPipeLinesProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing pipe line property, perhaps it was not imported from database..
        /// </summary>
        public static string Msg_MissingPipeLinesProperty {
            get {
                return ResourceManager.GetString("Msg_MissingPipeLinesProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing properties, perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingProperties_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_MissingProperties_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are missing signal line groups properties. Perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingSignalLineGroupsProperties {
            get {
                return ResourceManager.GetString("Msg_MissingSignalLineGroupsProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing signal line groups property, perhaps it was not imported from database..
        /// </summary>
        public static string Msg_MissingSignalLineGroupsProperty {
            get {
                return ResourceManager.GetString("Msg_MissingSignalLineGroupsProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are missing signal line properties, perhaps they were not imported from database..
        /// </summary>
        public static string Msg_MissingSignalLinesProperties {
            get {
                return ResourceManager.GetString("Msg_MissingSignalLinesProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing signal line property, perhaps it was not imported from database..
        /// </summary>
        public static string Msg_MissingSignalLinesProperty {
            get {
                return ResourceManager.GetString("Msg_MissingSignalLinesProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name is too long (&gt;31 characters)..
        /// </summary>
        public static string Msg_NameTooLong {
            get {
                return ResourceManager.GetString("Msg_NameTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license activated.
        /// </summary>
        public static string Msg_NetworkLicenseActivated {
            get {
                return ResourceManager.GetString("Msg_NetworkLicenseActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export file has been correctly created..
        /// </summary>
        public static string Msg_NetworkLicenseExported {
            get {
                return ResourceManager.GetString("Msg_NetworkLicenseExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license imported and activated.
        /// </summary>
        public static string Msg_NetworkLicenseImportedAndActivated {
            get {
                return ResourceManager.GetString("Msg_NetworkLicenseImportedAndActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next version revision not set.
        ///.
        ///Version and revision control not set..
        /// </summary>
        public static string Msg_NextRevisionEmpty_Content0 {
            get {
                return ResourceManager.GetString("Msg_NextRevisionEmpty_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error detected while reading data..
        /// </summary>
        public static string Msg_NextRevisionEmpty_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NextRevisionEmpty_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next version value is not set.
        ///.
        ///Version and revision control not set..
        /// </summary>
        public static string Msg_NextVersionEmpty_Content0 {
            get {
                return ResourceManager.GetString("Msg_NextVersionEmpty_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error detected while reading data..
        /// </summary>
        public static string Msg_NextVersionEmpty_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NextVersionEmpty_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No calculations active in the project..
        /// </summary>
        public static string Msg_NoActiveCalculationsInProject {
            get {
                return ResourceManager.GetString("Msg_NoActiveCalculationsInProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no active Excel document to import. Please open a file or select another Type..
        /// </summary>
        public static string Msg_NoActiveDocument {
            get {
                return ResourceManager.GetString("Msg_NoActiveDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Database.
        /// </summary>
        public static string Msg_NoActiveDrawing {
            get {
                return ResourceManager.GetString("Msg_NoActiveDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no active links with advanced link expression mentioning an instance file in the current project.
        ///Links are:..
        /// </summary>
        public static string Msg_NoActiveLinksInTheProject_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoActiveLinksInTheProject_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No active links.
        /// </summary>
        public static string Msg_NoActiveLinksInTheProject_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoActiveLinksInTheProject_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No active lists in project, or no active entry in lists..
        /// </summary>
        public static string Msg_NoActiveLitsInTheProject {
            get {
                return ResourceManager.GetString("Msg_NoActiveLitsInTheProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No active project..
        /// </summary>
        public static string Msg_NoActiveProject {
            get {
                return ResourceManager.GetString("Msg_NoActiveProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No active Spec Sheet configurations are defined for the current project..
        /// </summary>
        public static string Msg_NoActiveSpecConfigurationInProject {
            get {
                return ResourceManager.GetString("Msg_NoActiveSpecConfigurationInProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link does not contain any expression.
        /// </summary>
        public static string Msg_NoAdvancedLinkExpressionDefined {
            get {
                return ResourceManager.GetString("Msg_NoAdvancedLinkExpressionDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A piping symbol must be defined inthe project settings for this line spec and this line ND, even when AutoConnect option is disabled..
        /// </summary>
        public static string Msg_NoAutoPipeSymbolDefined {
            get {
                return ResourceManager.GetString("Msg_NoAutoPipeSymbolDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No product license.
        /// </summary>
        public static string Msg_NoBorrowedProductLicense {
            get {
                return ResourceManager.GetString("Msg_NoBorrowedProductLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no product license borrowed..
        /// </summary>
        public static string Msg_NoBorrowedProductLicense_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoBorrowedProductLicense_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No calculations in project..
        /// </summary>
        public static string Msg_NoCalculationsInProject {
            get {
                return ResourceManager.GetString("Msg_NoCalculationsInProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Catalog data found, check configuration or connect to database..
        /// </summary>
        public static string Msg_NoCatalogData {
            get {
                return ResourceManager.GetString("Msg_NoCatalogData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No catalog data found. Mapped properties will be cleared, check configuration or connect to database..
        /// </summary>
        public static string Msg_NoCatalogData_MappedFieldsCleared {
            get {
                return ResourceManager.GetString("Msg_NoCatalogData_MappedFieldsCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Catalog data found. Mapped properties will be cleared, check configuration or connect to databaseAny modification to fittings catalog data will clear mapped properties (and replace from catalog at next recalculation)..
        /// </summary>
        public static string Msg_NoCatalogData_MappedFieldsCleared_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoCatalogData_MappedFieldsCleared_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No compatible fitting found in catalog and no valid default catalog defined..
        /// </summary>
        public static string Msg_NoCatalogDataFoundAndNoDefaultFlange {
            get {
                return ResourceManager.GetString("Msg_NoCatalogDataFoundAndNoDefaultFlange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Catalog data found. Mapped properties will be cleared, check configuration or connect to database..
        /// </summary>
        public static string Msg_NoCatalogDataWithQuery_MappedFieldsCleared {
            get {
                return ResourceManager.GetString("Msg_NoCatalogDataWithQuery_MappedFieldsCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Catalog data found. Mapped properties will be cleared, check configuration or connect to databaseAny modification to fittings catalog data will clear mapped properties (and replace from catalog at next recalculation)..
        /// </summary>
        public static string Msg_NoCatalogDataWithQuery_MappedFieldsCleared_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoCatalogDataWithQuery_MappedFieldsCleared_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No clash detected between Area and Branch selection..
        /// </summary>
        public static string Msg_NoClashDetected_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoClashDetected_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Clash detected.
        /// </summary>
        public static string Msg_NoClashDetected_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoClashDetected_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No classes available. Please Load from DB or import classes with Product license..
        /// </summary>
        public static string MSG_NoClassDataAvailable {
            get {
                return ResourceManager.GetString("MSG_NoClassDataAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No class linked in this category..
        /// </summary>
        public static string Msg_NoClassesAddedToCategory {
            get {
                return ResourceManager.GetString("Msg_NoClassesAddedToCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one column to freeze..
        /// </summary>
        public static string Msg_NoColumnsToFreeze_Conten0 {
            get {
                return ResourceManager.GetString("Msg_NoColumnsToFreeze_Conten0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No columns to freeze.
        /// </summary>
        public static string Msg_NoColumnsToFreeze_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoColumnsToFreeze_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No comparison mode checked, comparison is not possible..
        /// </summary>
        public static string Msg_NoCompareModeChecked_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoCompareModeChecked_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparison action not possible.
        /// </summary>
        public static string Msg_NoCompareModeChecked_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoCompareModeChecked_MainInstruction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No materials available. Please Load from DB or import materials with Product license .
        /// </summary>
        public static string Msg_NoData {
            get {
                return ResourceManager.GetString("Msg_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;No inconsistencies detected&gt;.
        /// </summary>
        public static string Msg_NoInconsistencies {
            get {
                return ResourceManager.GetString("Msg_NoInconsistencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project license not active. Functionality not accessible.
        ///.
        ///
        ///Please contact software support..
        /// </summary>
        public static string Msg_NoLicenseAvailable {
            get {
                return ResourceManager.GetString("Msg_NoLicenseAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please use an application with a valid license or configure another license by mean of {0}..
        /// </summary>
        public static string Msg_NoLicenseAvailable_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoLicenseAvailable_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading of {0} is disabled..
        /// </summary>
        public static string Msg_NoLicenseAvailable_Content1 {
            get {
                return ResourceManager.GetString("Msg_NoLicenseAvailable_Content1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not available for borrowing.
        /// </summary>
        public static string Msg_NoLicenseAvailableToBorrow {
            get {
                return ResourceManager.GetString("Msg_NoLicenseAvailableToBorrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Link Active.
        /// </summary>
        public static string Msg_NoLinksInTheProject {
            get {
                return ResourceManager.GetString("Msg_NoLinksInTheProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no links active which mentioning an instance file in the current project.
        ///Links are:..
        /// </summary>
        public static string Msg_NoLinksInTheProject_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoLinksInTheProject_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No active links.
        /// </summary>
        public static string Msg_NoLinksInTheProject_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoLinksInTheProject_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No list available for the current project..
        /// </summary>
        public static string Msg_NoListInProject {
            get {
                return ResourceManager.GetString("Msg_NoListInProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your license does not have any network settings! To activate a network license, please deactivate this Master license by contacting the Support..
        /// </summary>
        public static string Msg_NoMasterNwLicense {
            get {
                return ResourceManager.GetString("Msg_NoMasterNwLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Orphan NPO found in the projects..
        /// </summary>
        public static string Msg_NoOrphanNPOFound_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoOrphanNPOFound_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Orphan NPO found.
        /// </summary>
        public static string Msg_NoOrphanNPOFound_MainInstuction {
            get {
                return ResourceManager.GetString("Msg_NoOrphanNPOFound_MainInstuction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No sort level defined for this drawing..
        /// </summary>
        public static string Msg_NoSortLevel {
            get {
                return ResourceManager.GetString("Msg_NoSortLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No tag format is available for the current drawing..
        /// </summary>
        public static string Msg_NoTagFormatAvailable {
            get {
                return ResourceManager.GetString("Msg_NoTagFormatAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No tag format available.
        /// </summary>
        public static string Msg_NoTagFormatAvailable_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoTagFormatAvailable_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First creation failed.
        /// </summary>
        public static string Msg_NoTagFormatAvailable_MainInstuction {
            get {
                return ResourceManager.GetString("Msg_NoTagFormatAvailable_MainInstuction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is not a SLINE!.
        /// </summary>
        public static string Msg_NotASLINE {
            get {
                return ResourceManager.GetString("Msg_NotASLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spec ({0}) or size ({1}) is not available in the active catalog..
        /// </summary>
        public static string Msg_NotFoundInDatabase_Content0 {
            get {
                return ResourceManager.GetString("Msg_NotFoundInDatabase_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specs not found.
        /// </summary>
        public static string Msg_NotFoundInDatabase_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NotFoundInDatabase_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is not a pipe line annotation!.
        /// </summary>
        public static string Msg_NotLineAnno {
            get {
                return ResourceManager.GetString("Msg_NotLineAnno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected components are not linked!.
        /// </summary>
        public static string Msg_NotLinked {
            get {
                return ResourceManager.GetString("Msg_NotLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no 3D object placed! The min Elevation and max Elevation option is not supported..
        /// </summary>
        public static string Msg_NotPlaced3DobjNotSupported {
            get {
                return ResourceManager.GetString("Msg_NotPlaced3DobjNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This version of AutoCAD is not supported ({0}). Minimal required version{1}..
        /// </summary>
        public static string Msg_NotSupportedAutocadVersion_Content {
            get {
                return ResourceManager.GetString("Msg_NotSupportedAutocadVersion_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version not supported.
        /// </summary>
        public static string Msg_NotSupportedAutocadVersion_Main {
            get {
                return ResourceManager.GetString("Msg_NotSupportedAutocadVersion_Main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object version does not match existing object in area {0} in database..
        /// </summary>
        public static string Msg_NotSupportedVersion {
            get {
                return ResourceManager.GetString("Msg_NotSupportedVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation not possible, not supported version..
        /// </summary>
        public static string Msg_NotSupportedVersionForActivation {
            get {
                return ResourceManager.GetString("Msg_NotSupportedVersionForActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} version {1} is not supported by server license {2}..
        /// </summary>
        public static string Msg_NotSupportedVersionForActivation_Content0 {
            get {
                return ResourceManager.GetString("Msg_NotSupportedVersionForActivation_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///{0}{1}..
        /// </summary>
        public static string Msg_NoValidLicenseAppDisabled_Content0 {
            get {
                return ResourceManager.GetString("Msg_NoValidLicenseAppDisabled_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid license available to use {0} version {1}..
        /// </summary>
        public static string Msg_NoValidLicenseAppDisabled_Content1 {
            get {
                return ResourceManager.GetString("Msg_NoValidLicenseAppDisabled_Content1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid license not found.
        /// </summary>
        public static string Msg_NoValidLicenseAppDisabled_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NoValidLicenseAppDisabled_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No viewer Selected.
        /// </summary>
        public static string Msg_NoViewerSelected {
            get {
                return ResourceManager.GetString("Msg_NoViewerSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nozzle configurations may not be used with joint definition, please remove them..
        /// </summary>
        public static string Msg_NozzleConfigAlreadyDefined {
            get {
                return ResourceManager.GetString("Msg_NozzleConfigAlreadyDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment Problem.
        /// </summary>
        public static string Msg_NPO_AddingAtProjectLevel {
            get {
                return ResourceManager.GetString("Msg_NPO_AddingAtProjectLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NPO cannot be directly assigned to Project, assignment is discarded (usage of parameter is enough)..
        /// </summary>
        public static string Msg_NPO_AddingAtProjectLevel_Content0 {
            get {
                return ResourceManager.GetString("Msg_NPO_AddingAtProjectLevel_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem detected while adding an object.
        /// </summary>
        public static string Msg_NPO_AddingAtProjectLevel_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NPO_AddingAtProjectLevel_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a parent component, changing the owner will also affect its child components..
        /// </summary>
        public static string Msg_NPO_ChangeOwnerConfirmation_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_NPO_ChangeOwnerConfirmation_Content0_Line0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue?.
        /// </summary>
        public static string Msg_NPO_ChangeOwnerConfirmation_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_NPO_ChangeOwnerConfirmation_Content0_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change NPO owner?.
        /// </summary>
        public static string Msg_NPO_ChangeOwnerConfirmation_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NPO_ChangeOwnerConfirmation_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object(s) cannot be created.
        ///No relationship defined between ({0}) and ({1}).
        ///Please check NPO properties for {2} and {3}..
        /// </summary>
        public static string Msg_NPO_FailedToCreateObjects_NoRelationshipTypeBetweenClasses {
            get {
                return ResourceManager.GetString("Msg_NPO_FailedToCreateObjects_NoRelationshipTypeBetweenClasses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assignment lost between ({0}) with ({1}).
        ///No relationship defined between ({0}) and ({1}).
        ///Please check NPO properties for {2} and {3}..
        /// </summary>
        public static string Msg_NPO_FailToRelateObjects_NoRelationshipTypeBetweenClasses {
            get {
                return ResourceManager.GetString("Msg_NPO_FailToRelateObjects_NoRelationshipTypeBetweenClasses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a parent component,deleting it will also delete {0} of its attached own object(s)..
        /// </summary>
        public static string Msg_NPO_Object_SubObjectsDeleteConfirmation {
            get {
                return ResourceManager.GetString("Msg_NPO_Object_SubObjectsDeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete NPO?.
        /// </summary>
        public static string Msg_NPO_ObjectDeleteConfirmation {
            get {
                return ResourceManager.GetString("Msg_NPO_ObjectDeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some selected components are parent components,deleting them will also delete {0} of their attached own object(s)..
        /// </summary>
        public static string Msg_NPO_Objects_SubObjectsDeleteConfirmation {
            get {
                return ResourceManager.GetString("Msg_NPO_Objects_SubObjectsDeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all NPOs selected?.
        /// </summary>
        public static string Msg_NPO_ObjectsDeleteConfirmation {
            get {
                return ResourceManager.GetString("Msg_NPO_ObjectsDeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete confirmation.
        /// </summary>
        public static string Msg_NPO_ObjectsDeleteConfirmation_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NPO_ObjectsDeleteConfirmation_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select one drawing from the list appearing on the top right of this wiszard..
        /// </summary>
        public static string Msg_NPO_SelectDrawing {
            get {
                return ResourceManager.GetString("Msg_NPO_SelectDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is a parent component, changing the owner will also affect its child components..
        /// </summary>
        public static string Msg_NPOIsAssignedToAnotherDwg_Content0_Line0 {
            get {
                return ResourceManager.GetString("Msg_NPOIsAssignedToAnotherDwg_Content0_Line0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue?.
        /// </summary>
        public static string Msg_NPOIsAssignedToAnotherDwg_Content0_Line1 {
            get {
                return ResourceManager.GetString("Msg_NPOIsAssignedToAnotherDwg_Content0_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change NPO owner?.
        /// </summary>
        public static string Msg_NPOIsAssignedToAnotherDwg_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NPOIsAssignedToAnotherDwg_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object(s) cannot be inserted..
        /// </summary>
        public static string Msg_NPOObjectsCannotBeInserted {
            get {
                return ResourceManager.GetString("Msg_NPOObjectsCannotBeInserted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner Port Name has not been specified in wizard..
        /// </summary>
        public static string Msg_NPOOwnerPort_NoSpecifiedInWizard {
            get {
                return ResourceManager.GetString("Msg_NPOOwnerPort_NoSpecifiedInWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty &apos;&apos; or &apos; specified for {0}, wizard process canceled..
        /// </summary>
        public static string Msg_NullorEmptyLineArguments_NotAccepted {
            get {
                return ResourceManager.GetString("Msg_NullorEmptyLineArguments_NotAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Null or empty parameter.
        /// </summary>
        public static string Msg_NullOrEmptyParameter {
            get {
                return ResourceManager.GetString("Msg_NullOrEmptyParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license activated.
        /// </summary>
        public static string Msg_NwActivationOK {
            get {
                return ResourceManager.GetString("Msg_NwActivationOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network lost.
        /// </summary>
        public static string Msg_NwLicenseLost {
            get {
                return ResourceManager.GetString("Msg_NwLicenseLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network licenses server not reachable..
        /// </summary>
        public static string Msg_NwLicenseLost_Content0 {
            get {
                return ResourceManager.GetString("Msg_NwLicenseLost_Content0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License services delayed. {0}..
        /// </summary>
        public static string Msg_NwLicenseLost_Content1 {
            get {
                return ResourceManager.GetString("Msg_NwLicenseLost_Content1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation failed.
        /// </summary>
        public static string Msg_NwLicenseLost_MainInstruction {
            get {
                return ResourceManager.GetString("Msg_NwLicenseLost_MainInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activation of network license needed! Update license or contact the Support if necessary..
        /// </summary>
        public static string Msg_NwLicenseNotActivated {
            get {
                return ResourceManager.GetString("Msg_NwLicenseNotActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License server internal error, can&apos;t retrieve license..
        /// </summary>
        public static string Msg_NwLicenseServerInternalError {
            get {
                return ResourceManager.GetString("Msg_NwLicenseServerInternalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license server not reachable. Please check network or contact the Support..
        /// </summary>
        public static string Msg_NwLicensesServerUnreachable {
            get {
                return ResourceManager.GetString("Msg_NwLicensesServerUnreachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license updated.
        /// </summary>
        public static string Msg_NwLicenseUpdateSuccedded {
            get {
                return ResourceManager.GetString("Msg_NwLicenseUpdateSuccedded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network license updated successfully.
        /// </summary>
        public static string Msg_NwLicenseUpdateSucceeded {
            get {
                return ResourceManager.GetString("Msg_NwLicenseUpdateSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data not found in catalog..
        /// </summary>
        public static string Msg_Obj_NoCatalogDataAssigned {
            get {
                return ResourceManager.GetString("Msg_Obj_NoCatalogDataAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please check this object, there might be a corrupted element inside (polyline with more than 100 vertices or last segment with null radius)..
        /// </summary>
        public static string Msg_Object_Invalid {
            get {
                return ResourceManager.GetString("Msg_Object_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Related dwg not opened!.
        /// </summary>
        public static string Msg_ObjectDwgNotOpened {
            get {
                return ResourceManager.GetString("Msg_ObjectDwgNotOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This object is located in a closed drawing!.
        /// </summary>
        public static string Msg_ObjectLocatedInClosedDwg {
            get {
                return ResourceManager.GetString("Msg_ObjectLocatedInClosedDwg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This object is located in a readonly drawing!.
        /// </summary>
        public static string Msg_ObjectLocatedInReadOnlyDwg {
            get {
                return ResourceManager.GetString("Msg_ObjectLocatedInReadOnlyDwg", resourceCulture);
            }
        }
    }
}
