namespace FenroNor.PlantToolResources.Resources {
    
    
    /// <summary>
    ///   The getters of the resource names that code reads and that no other slice defines.
    /// </summary>
    public partial class PlantToolsResources {
        
        public static string AutomaticUpdateCheck {
            get {
                return ResourceManager.GetString("AutomaticUpdateCheck", resourceCulture);
            }
        }
        
        public static string CheckUpdateCanceled {
            get {
                return ResourceManager.GetString("CheckUpdateCanceled", resourceCulture);
            }
        }
        
        public static string CheckUpdateError {
            get {
                return ResourceManager.GetString("CheckUpdateError", resourceCulture);
            }
        }
        
        public static string CheckUpdateErrorWithDetails {
            get {
                return ResourceManager.GetString("CheckUpdateErrorWithDetails", resourceCulture);
            }
        }
        
        public static string CloseBtn {
            get {
                return ResourceManager.GetString("CloseBtn", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string ConnectionSetting_Invalid_Password {
            get {
                return ResourceManager.GetString("ConnectionSetting_Invalid_Password", resourceCulture);
            }
        }
        
        public static string ConnectionSetting_Invalid_ServerName {
            get {
                return ResourceManager.GetString("ConnectionSetting_Invalid_ServerName", resourceCulture);
            }
        }
        
        public static string ConnectionSetting_Invalid_UserName {
            get {
                return ResourceManager.GetString("ConnectionSetting_Invalid_UserName", resourceCulture);
            }
        }
        
        public static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        public static string DataSourcePage_Title {
            get {
                return ResourceManager.GetString("DataSourcePage_Title", resourceCulture);
            }
        }
        
        public static string Definition_ByLayer {
            get {
                return ResourceManager.GetString("Definition_ByLayer", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DeleteImage {
            get {
                object obj = ResourceManager.GetObject("DeleteImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DeleteLevel {
            get {
                return ResourceManager.GetString("DeleteLevel", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DownImage {
            get {
                object obj = ResourceManager.GetObject("DownImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        public static string DownloadCanceled {
            get {
                return ResourceManager.GetString("DownloadCanceled", resourceCulture);
            }
        }
        
        public static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }
        
        public static string DownloadErrorCode {
            get {
                return ResourceManager.GetString("DownloadErrorCode", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DownloadUpdate_32 {
            get {
                object obj = ResourceManager.GetObject("DownloadUpdate_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DownloadUpdate_Required_16 {
            get {
                object obj = ResourceManager.GetObject("DownloadUpdate_Required_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DownloadUpdate_Required_32 {
            get {
                object obj = ResourceManager.GetObject("DownloadUpdate_Required_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DownloadUpdates_16 {
            get {
                object obj = ResourceManager.GetObject("DownloadUpdates_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ErrorText {
            get {
                return ResourceManager.GetString("ErrorText", resourceCulture);
            }
        }
        
        public static string ExForm_CallStack {
            get {
                return ResourceManager.GetString("ExForm_CallStack", resourceCulture);
            }
        }
        
        public static string ExForm_ExMessage {
            get {
                return ResourceManager.GetString("ExForm_ExMessage", resourceCulture);
            }
        }
        
        public static string ExForm_ExType {
            get {
                return ResourceManager.GetString("ExForm_ExType", resourceCulture);
            }
        }
        
        public static string ExForm_Title {
            get {
                return ResourceManager.GetString("ExForm_Title", resourceCulture);
            }
        }
        
        public static string ExportLicenseMenuText {
            get {
                return ResourceManager.GetString("ExportLicenseMenuText", resourceCulture);
            }
        }
        
        public static string ExtendedSorting {
            get {
                return ResourceManager.GetString("ExtendedSorting", resourceCulture);
            }
        }
        
        public static string FileDialogLicenseFilter {
            get {
                return ResourceManager.GetString("FileDialogLicenseFilter", resourceCulture);
            }
        }
        
        public static string Filter_Examples1 {
            get {
                return ResourceManager.GetString("Filter_Examples1", resourceCulture);
            }
        }
        
        public static string Filter_Examples2_Net {
            get {
                return ResourceManager.GetString("Filter_Examples2_Net", resourceCulture);
            }
        }
        
        public static string Filter_Examples2_PnP {
            get {
                return ResourceManager.GetString("Filter_Examples2_PnP", resourceCulture);
            }
        }
        
        public static string Filter_Help {
            get {
                return ResourceManager.GetString("Filter_Help", resourceCulture);
            }
        }
        
        public static string Filter_HideFilterExamplesBtn {
            get {
                return ResourceManager.GetString("Filter_HideFilterExamplesBtn", resourceCulture);
            }
        }
        
        public static string Filter_Operators1 {
            get {
                return ResourceManager.GetString("Filter_Operators1", resourceCulture);
            }
        }
        
        public static string Filter_Operators1Description {
            get {
                return ResourceManager.GetString("Filter_Operators1Description", resourceCulture);
            }
        }
        
        public static string Filter_Operators2_Net {
            get {
                return ResourceManager.GetString("Filter_Operators2_Net", resourceCulture);
            }
        }
        
        public static string Filter_Operators2_PnP {
            get {
                return ResourceManager.GetString("Filter_Operators2_PnP", resourceCulture);
            }
        }
        
        public static string Filter_Operators2Description_Net {
            get {
                return ResourceManager.GetString("Filter_Operators2Description_Net", resourceCulture);
            }
        }
        
        public static string Filter_Operators2Description_PnP {
            get {
                return ResourceManager.GetString("Filter_Operators2Description_PnP", resourceCulture);
            }
        }
        
        public static string Filter_ShowFilterExamplesBtn {
            get {
                return ResourceManager.GetString("Filter_ShowFilterExamplesBtn", resourceCulture);
            }
        }
        
        public static string FindAndReplaceText {
            get {
                return ResourceManager.GetString("FindAndReplaceText", resourceCulture);
            }
        }
        
        public static string FindNextText {
            get {
                return ResourceManager.GetString("FindNextText", resourceCulture);
            }
        }
        
        public static string FindOptionsText {
            get {
                return ResourceManager.GetString("FindOptionsText", resourceCulture);
            }
        }
        
        public static string FindReplace_WildcardsTooltip {
            get {
                return ResourceManager.GetString("FindReplace_WildcardsTooltip", resourceCulture);
            }
        }
        
        public static string FindText {
            get {
                return ResourceManager.GetString("FindText", resourceCulture);
            }
        }
        
        public static string FindWhatText {
            get {
                return ResourceManager.GetString("FindWhatText", resourceCulture);
            }
        }
        
        public static string FutureSubscriptionExpirationDate {
            get {
                return ResourceManager.GetString("FutureSubscriptionExpirationDate", resourceCulture);
            }
        }
        
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Down_BW {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Down_BW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Down_Color {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Down_Color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Down_Color_Pressed {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Down_Color_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Up_BW {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Up_BW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Up_Color {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Up_Color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Arrow_Up_Color_Pressed {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Arrow_Up_Color_Pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Green_Arrow {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Green_Arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Green_Arrow1 {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Green_Arrow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GenericDialog_Green_Arrow2 {
            get {
                object obj = ResourceManager.GetObject("GenericDialog_Green_Arrow2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Help_Btn_Back_Caption {
            get {
                return ResourceManager.GetString("Help_Btn_Back_Caption", resourceCulture);
            }
        }
        
        public static string Help_Btn_Back_Description {
            get {
                return ResourceManager.GetString("Help_Btn_Back_Description", resourceCulture);
            }
        }
        
        public static string Help_Btn_Forward_Caption {
            get {
                return ResourceManager.GetString("Help_Btn_Forward_Caption", resourceCulture);
            }
        }
        
        public static string Help_Btn_Forward_Description {
            get {
                return ResourceManager.GetString("Help_Btn_Forward_Description", resourceCulture);
            }
        }
        
        public static string Help_Btn_Home_Caption {
            get {
                return ResourceManager.GetString("Help_Btn_Home_Caption", resourceCulture);
            }
        }
        
        public static string Help_Btn_Home_Description {
            get {
                return ResourceManager.GetString("Help_Btn_Home_Description", resourceCulture);
            }
        }
        
        public static string Help_Title {
            get {
                return ResourceManager.GetString("Help_Title", resourceCulture);
            }
        }
        
        public static string HelpToolTips_LearnMore {
            get {
                return ResourceManager.GetString("HelpToolTips_LearnMore", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap HideArrowsImage {
            get {
                object obj = ResourceManager.GetObject("HideArrowsImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string HideDetails {
            get {
                return ResourceManager.GetString("HideDetails", resourceCulture);
            }
        }
        
        public static string ID_GLOBAL_HelpSource {
            get {
                return ResourceManager.GetString("ID_GLOBAL_HelpSource", resourceCulture);
            }
        }
        
        public static string ImportLicenseMenuText {
            get {
                return ResourceManager.GetString("ImportLicenseMenuText", resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        public static string Install {
            get {
                return ResourceManager.GetString("Install", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string Language_Brazilian_Portuguese {
            get {
                return ResourceManager.GetString("Language_Brazilian_Portuguese", resourceCulture);
            }
        }
        
        public static string Language_Czech {
            get {
                return ResourceManager.GetString("Language_Czech", resourceCulture);
            }
        }
        
        public static string Language_English {
            get {
                return ResourceManager.GetString("Language_English", resourceCulture);
            }
        }
        
        public static string Language_French {
            get {
                return ResourceManager.GetString("Language_French", resourceCulture);
            }
        }
        
        public static string Language_German {
            get {
                return ResourceManager.GetString("Language_German", resourceCulture);
            }
        }
        
        public static string Language_Hungarian {
            get {
                return ResourceManager.GetString("Language_Hungarian", resourceCulture);
            }
        }
        
        public static string Language_Italian {
            get {
                return ResourceManager.GetString("Language_Italian", resourceCulture);
            }
        }
        
        public static string Language_Japanese {
            get {
                return ResourceManager.GetString("Language_Japanese", resourceCulture);
            }
        }
        
        public static string Language_Korean {
            get {
                return ResourceManager.GetString("Language_Korean", resourceCulture);
            }
        }
        
        public static string Language_Polish {
            get {
                return ResourceManager.GetString("Language_Polish", resourceCulture);
            }
        }
        
        public static string Language_Rusian {
            get {
                return ResourceManager.GetString("Language_Rusian", resourceCulture);
            }
        }
        
        public static string Language_Simplified_Chinese {
            get {
                return ResourceManager.GetString("Language_Simplified_Chinese", resourceCulture);
            }
        }
        
        public static string Language_Spanish {
            get {
                return ResourceManager.GetString("Language_Spanish", resourceCulture);
            }
        }
        
        public static string Language_Traditional_Chinese {
            get {
                return ResourceManager.GetString("Language_Traditional_Chinese", resourceCulture);
            }
        }
        
        public static string LicensesServiceUnreachable {
            get {
                return ResourceManager.GetString("LicensesServiceUnreachable", resourceCulture);
            }
        }
        
        public static string LicenseUpdateInformation_Content {
            get {
                return ResourceManager.GetString("LicenseUpdateInformation_Content", resourceCulture);
            }
        }
        
        public static string LicenseUpdateInformation_MainInstruction {
            get {
                return ResourceManager.GetString("LicenseUpdateInformation_MainInstruction", resourceCulture);
            }
        }
        
        public static string Licensing {
            get {
                return ResourceManager.GetString("Licensing", resourceCulture);
            }
        }
        
        public static string MatchCaseText {
            get {
                return ResourceManager.GetString("MatchCaseText", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Cause_HttpError {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Cause_HttpError", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Cause_InvalidContent {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Cause_InvalidContent", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Cause_NoConnection {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Cause_NoConnection", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Content {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Content", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Footer {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Footer", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_MainInstruction {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_MainInstruction", resourceCulture);
            }
        }
        
        public static string ModuleVersion_ServerUnreachable_Title {
            get {
                return ResourceManager.GetString("ModuleVersion_ServerUnreachable_Title", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_Available {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_Available", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_Developer {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_Developer", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_Downloading {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_Downloading", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_Preliminary {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_Preliminary", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_Required {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_Required", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_UpToDate {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_UpToDate", resourceCulture);
            }
        }
        
        public static string ModuleVersion_Status_WaitingForInstall {
            get {
                return ResourceManager.GetString("ModuleVersion_Status_WaitingForInstall", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_DateColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_DateColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoDescription_NewerOnly_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoDescription_NewerOnly_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoDescription_NotRequiredAndNewer_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoDescription_NotRequiredAndNewer_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoDescription_RequiredAndNewer_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoDescription_RequiredAndNewer_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoDescription_RequiredOnly_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoDescription_RequiredOnly_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoHeader_NewerOnly_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoHeader_NewerOnly_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoHeader_NotRequiredAndNewer_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoHeader_NotRequiredAndNewer_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoHeader_RequiredAndNewer_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoHeader_RequiredAndNewer_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoHeader_RequiredOnly_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoHeader_RequiredOnly_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoHeader_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoHeader_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_InfoMessage_Text {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_InfoMessage_Text", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_NameColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_NameColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_ReleasedColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_ReleasedColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_RequiredColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_RequiredColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_Download_Tooltip {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_Download_Tooltip", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_DownloadAll_Tooltip {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_DownloadAll_Tooltip", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_DownloadAllNeeded_Tooltip {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_DownloadAllNeeded_Tooltip", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_DownloadComplete {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_DownloadComplete", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_DownloadComplete_Tooltip {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_DownloadComplete_Tooltip", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_IsNewer {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_IsNewer", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_UpToDate {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_UpToDate", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_Status_WaitingForDownload {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_Status_WaitingForDownload", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_StatusColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_StatusColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModuleVersionToUpdate_VersionColumn_Caption {
            get {
                return ResourceManager.GetString("ModuleVersionToUpdate_VersionColumn_Caption", resourceCulture);
            }
        }
        
        public static string Msg_AcquireFailed {
            get {
                return ResourceManager.GetString("Msg_AcquireFailed", resourceCulture);
            }
        }
        
        public static string Msg_ActivateSwappedWithEqualSerialNumber {
            get {
                return ResourceManager.GetString("Msg_ActivateSwappedWithEqualSerialNumber", resourceCulture);
            }
        }
        
        public static string Msg_ActivationProblem {
            get {
                return ResourceManager.GetString("Msg_ActivationProblem", resourceCulture);
            }
        }
        
        public static string Msg_ActivationProblem_Content0 {
            get {
                return ResourceManager.GetString("Msg_ActivationProblem_Content0", resourceCulture);
            }
        }
        
        public static string Msg_ActivationProblemWithStatusCode {
            get {
                return ResourceManager.GetString("Msg_ActivationProblemWithStatusCode", resourceCulture);
            }
        }
        
        public static string Msg_AppCannotStart {
            get {
                return ResourceManager.GetString("Msg_AppCannotStart", resourceCulture);
            }
        }
        
        public static string Msg_UnknownCommandLineArgument {
            get {
                return ResourceManager.GetString("Msg_UnknownCommandLineArgument", resourceCulture);
            }
        }
        
        public static string Msg_UnsupportedVersion {
            get {
                return ResourceManager.GetString("Msg_UnsupportedVersion", resourceCulture);
            }
        }
        
        public static string NecessaryModuleUpdates_Content {
            get {
                return ResourceManager.GetString("NecessaryModuleUpdates_Content", resourceCulture);
            }
        }
        
        public static string NecessaryModuleUpdates_Header {
            get {
                return ResourceManager.GetString("NecessaryModuleUpdates_Header", resourceCulture);
            }
        }
        
        public static string NetworkLicense {
            get {
                return ResourceManager.GetString("NetworkLicense", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap NewImage {
            get {
                object obj = ResourceManager.GetObject("NewImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NoBtn {
            get {
                return ResourceManager.GetString("NoBtn", resourceCulture);
            }
        }
        
        public static string NullOrEmptyParameter {
            get {
                return ResourceManager.GetString("NullOrEmptyParameter", resourceCulture);
            }
        }
        
        public static string NwLicensesServerAddress {
            get {
                return ResourceManager.GetString("NwLicensesServerAddress", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OKBtn {
            get {
                return ResourceManager.GetString("OKBtn", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap OpenTagWindow_16x16 {
            get {
                object obj = ResourceManager.GetObject("OpenTagWindow_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        public static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PastSubscriptionExpirationDate {
            get {
                return ResourceManager.GetString("PastSubscriptionExpirationDate", resourceCulture);
            }
        }
        
        public static string PlantCloud_AutoCADNotInstalled_Content0 {
            get {
                return ResourceManager.GetString("PlantCloud_AutoCADNotInstalled_Content0", resourceCulture);
            }
        }
        
        public static string PlantCloud_AutoCADNotInstalled_Content10 {
            get {
                return ResourceManager.GetString("PlantCloud_AutoCADNotInstalled_Content10", resourceCulture);
            }
        }
        
        public static string PlantCloud_AutoCADNotInstalled_Content11 {
            get {
                return ResourceManager.GetString("PlantCloud_AutoCADNotInstalled_Content11", resourceCulture);
            }
        }
        
        public static string PlantCloud_AutoCADNotInstalled_Main {
            get {
                return ResourceManager.GetString("PlantCloud_AutoCADNotInstalled_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Content0 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Content0", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Content1 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Content1", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_ExpandInfo {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_ExpandInfo", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Main {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task00 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task00", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task01 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task01", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task10 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task10", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task11 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task11", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task20 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task20", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotCheckOut_Task21 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotCheckOut_Task21", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotOpenSameProjectTwice_Content0 {
            get {
                return ResourceManager.GetString("PlantCloud_CannotOpenSameProjectTwice_Content0", resourceCulture);
            }
        }
        
        public static string PlantCloud_CannotOpenSameProjectTwice_Main {
            get {
                return ResourceManager.GetString("PlantCloud_CannotOpenSameProjectTwice_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOut_Content {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOut_Content", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOut_Line0 {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOut_Line0", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOut_Main {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOut_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPO_Line0 {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPO_Line0", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPO_Line1 {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPO_Line1", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPO_Main {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPO_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line0 {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line0", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line1 {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line1", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPOXml_Content {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPOXml_Content", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPOXml_Details {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPOXml_Details", resourceCulture);
            }
        }
        
        public static string PlantCloud_Dialog_CannotCheckOutNPOXml_Main {
            get {
                return ResourceManager.GetString("PlantCloud_Dialog_CannotCheckOutNPOXml_Main", resourceCulture);
            }
        }
        
        public static string PlantCloud_LoadingProjects {
            get {
                return ResourceManager.GetString("PlantCloud_LoadingProjects", resourceCulture);
            }
        }
        
        public static string PlantCloud_VaultColumn_LastModified {
            get {
                return ResourceManager.GetString("PlantCloud_VaultColumn_LastModified", resourceCulture);
            }
        }
        
        public static string PlantCloud_VaultColumn_ProjectDescription {
            get {
                return ResourceManager.GetString("PlantCloud_VaultColumn_ProjectDescription", resourceCulture);
            }
        }
        
        public static string PlantCloud_VaultColumn_ProjectName {
            get {
                return ResourceManager.GetString("PlantCloud_VaultColumn_ProjectName", resourceCulture);
            }
        }
        
        public static string PlantCloud_VaultColumn_VaultFolderPath {
            get {
                return ResourceManager.GetString("PlantCloud_VaultColumn_VaultFolderPath", resourceCulture);
            }
        }
        
        public static string PPMTreeListFindPanel_ToggleSwitch_Off {
            get {
                return ResourceManager.GetString("PPMTreeListFindPanel_ToggleSwitch_Off", resourceCulture);
            }
        }
        
        public static string PPMTreeListFindPanel_ToggleSwitch_On {
            get {
                return ResourceManager.GetString("PPMTreeListFindPanel_ToggleSwitch_On", resourceCulture);
            }
        }
        
        public static string PPMTreeListFindPanel_ToggleSwitch_ToolTipFooter {
            get {
                return ResourceManager.GetString("PPMTreeListFindPanel_ToggleSwitch_ToolTipFooter", resourceCulture);
            }
        }
        
        public static string PPMTreeListFindPanel_ToggleSwitch_ToolTipItem {
            get {
                return ResourceManager.GetString("PPMTreeListFindPanel_ToggleSwitch_ToolTipItem", resourceCulture);
            }
        }
        
        public static string PPMTreeListFindPanel_ToggleSwitch_ToolTipTitleItem {
            get {
                return ResourceManager.GetString("PPMTreeListFindPanel_ToggleSwitch_ToolTipTitleItem", resourceCulture);
            }
        }
        
        public static string ProgressForm_Title {
            get {
                return ResourceManager.GetString("ProgressForm_Title", resourceCulture);
            }
        }
        
        public static string ProxyServerName {
            get {
                return ResourceManager.GetString("ProxyServerName", resourceCulture);
            }
        }
        
        public static string ProxyServerPort {
            get {
                return ResourceManager.GetString("ProxyServerPort", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon PTSetup {
            get {
                object obj = ResourceManager.GetObject("PTSetup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string RentalPeriod {
            get {
                return ResourceManager.GetString("RentalPeriod", resourceCulture);
            }
        }
        
        public static string ReplaceAllText {
            get {
                return ResourceManager.GetString("ReplaceAllText", resourceCulture);
            }
        }
        
        public static string ReplaceText {
            get {
                return ResourceManager.GetString("ReplaceText", resourceCulture);
            }
        }
        
        public static string ReplaceWithText {
            get {
                return ResourceManager.GetString("ReplaceWithText", resourceCulture);
            }
        }
        
        public static string ReturnBorrowedLicense {
            get {
                return ResourceManager.GetString("ReturnBorrowedLicense", resourceCulture);
            }
        }
        
        public static string ReturnBorrowedLicenseMenuText {
            get {
                return ResourceManager.GetString("ReturnBorrowedLicenseMenuText", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap RowMarkerBlue16 {
            get {
                object obj = ResourceManager.GetObject("RowMarkerBlue16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RowMarkerGreen16 {
            get {
                object obj = ResourceManager.GetObject("RowMarkerGreen16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RowMarkerRed16 {
            get {
                object obj = ResourceManager.GetObject("RowMarkerRed16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RunInBackground {
            get {
                return ResourceManager.GetString("RunInBackground", resourceCulture);
            }
        }
        
        public static string SearchAllFieldsText {
            get {
                return ResourceManager.GetString("SearchAllFieldsText", resourceCulture);
            }
        }
        
        public static string SerialNumberInfo {
            get {
                return ResourceManager.GetString("SerialNumberInfo", resourceCulture);
            }
        }
        
        public static string SerialNumberWasDisabled {
            get {
                return ResourceManager.GetString("SerialNumberWasDisabled", resourceCulture);
            }
        }
        
        public static string SerialNumberWasExported {
            get {
                return ResourceManager.GetString("SerialNumberWasExported", resourceCulture);
            }
        }
        
        public static string ServerConnectionError {
            get {
                return ResourceManager.GetString("ServerConnectionError", resourceCulture);
            }
        }
        
        public static string ServerConnectionErrorWithDetails {
            get {
                return ResourceManager.GetString("ServerConnectionErrorWithDetails", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ToggleSwitch_AllOff_Image {
            get {
                object obj = ResourceManager.GetObject("ToggleSwitch_AllOff_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap TransparencyValue {
            get {
                object obj = ResourceManager.GetObject("TransparencyValue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tree_CatalogDataAssignedImage {
            get {
                object obj = ResourceManager.GetObject("Tree_CatalogDataAssignedImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TrialDaysLeft {
            get {
                return ResourceManager.GetString("TrialDaysLeft", resourceCulture);
            }
        }
        
        public static string TrialOneDayLeft {
            get {
                return ResourceManager.GetString("TrialOneDayLeft", resourceCulture);
            }
        }
        
        public static string TrialPeriodExpired {
            get {
                return ResourceManager.GetString("TrialPeriodExpired", resourceCulture);
            }
        }
        
        public static string TryAgain {
            get {
                return ResourceManager.GetString("TryAgain", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateForm_DisableAutomaticUpdate {
            get {
                return ResourceManager.GetString("UpdateForm_DisableAutomaticUpdate", resourceCulture);
            }
        }
        
        public static string UpdateForm_Title {
            get {
                return ResourceManager.GetString("UpdateForm_Title", resourceCulture);
            }
        }
        
        public static string UpdateLicenseMenuText {
            get {
                return ResourceManager.GetString("UpdateLicenseMenuText", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap UpImage {
            get {
                object obj = ResourceManager.GetObject("UpImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UseFollowingCredentials {
            get {
                return ResourceManager.GetString("UseFollowingCredentials", resourceCulture);
            }
        }
        
        public static string UseFollowingProxy {
            get {
                return ResourceManager.GetString("UseFollowingProxy", resourceCulture);
            }
        }
        
        public static string UseProxyServer {
            get {
                return ResourceManager.GetString("UseProxyServer", resourceCulture);
            }
        }
        
        public static string UseProxySettingsFromIE {
            get {
                return ResourceManager.GetString("UseProxySettingsFromIE", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string UseWindowsCredentials {
            get {
                return ResourceManager.GetString("UseWindowsCredentials", resourceCulture);
            }
        }
        
        public static string UsingWildcardsText {
            get {
                return ResourceManager.GetString("UsingWildcardsText", resourceCulture);
            }
        }
        
        public static string V2009 {
            get {
                return ResourceManager.GetString("V2009", resourceCulture);
            }
        }
        
        public static string V2010 {
            get {
                return ResourceManager.GetString("V2010", resourceCulture);
            }
        }
        
        public static string V2011 {
            get {
                return ResourceManager.GetString("V2011", resourceCulture);
            }
        }
        
        public static string V2012 {
            get {
                return ResourceManager.GetString("V2012", resourceCulture);
            }
        }
        
        public static string V2013 {
            get {
                return ResourceManager.GetString("V2013", resourceCulture);
            }
        }
        
        public static string V2014 {
            get {
                return ResourceManager.GetString("V2014", resourceCulture);
            }
        }
        
        public static string V2015 {
            get {
                return ResourceManager.GetString("V2015", resourceCulture);
            }
        }
        
        public static string V2016 {
            get {
                return ResourceManager.GetString("V2016", resourceCulture);
            }
        }
        
        public static string V2017 {
            get {
                return ResourceManager.GetString("V2017", resourceCulture);
            }
        }
        
        public static string V2018 {
            get {
                return ResourceManager.GetString("V2018", resourceCulture);
            }
        }
        
        public static string V2019 {
            get {
                return ResourceManager.GetString("V2019", resourceCulture);
            }
        }
        
        public static string V2020 {
            get {
                return ResourceManager.GetString("V2020", resourceCulture);
            }
        }
        
        public static string V2021 {
            get {
                return ResourceManager.GetString("V2021", resourceCulture);
            }
        }
        
        public static string V2022 {
            get {
                return ResourceManager.GetString("V2022", resourceCulture);
            }
        }
        
        public static string V2023 {
            get {
                return ResourceManager.GetString("V2023", resourceCulture);
            }
        }
        
        public static string V2024 {
            get {
                return ResourceManager.GetString("V2024", resourceCulture);
            }
        }
        
        public static string V2025 {
            get {
                return ResourceManager.GetString("V2025", resourceCulture);
            }
        }
        
        public static string V2026 {
            get {
                return ResourceManager.GetString("V2026", resourceCulture);
            }
        }
        
        public static string V2027 {
            get {
                return ResourceManager.GetString("V2027", resourceCulture);
            }
        }
        
        public static string ValidationForm_Description {
            get {
                return ResourceManager.GetString("ValidationForm_Description", resourceCulture);
            }
        }
        
        public static string ValidationForm_Title {
            get {
                return ResourceManager.GetString("ValidationForm_Title", resourceCulture);
            }
        }
        
        public static string VerificationText {
            get {
                return ResourceManager.GetString("VerificationText", resourceCulture);
            }
        }
        
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap welriria_Logo {
            get {
                object obj = ResourceManager.GetObject("welriria_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string welririaServerConnection {
            get {
                return ResourceManager.GetString("welririaServerConnection", resourceCulture);
            }
        }
        
        public static string Wizard_Finish {
            get {
                return ResourceManager.GetString("Wizard_Finish", resourceCulture);
            }
        }
        
        public static string Wizard_Next {
            get {
                return ResourceManager.GetString("Wizard_Next", resourceCulture);
            }
        }
        
        public static string Wizard_Previous {
            get {
                return ResourceManager.GetString("Wizard_Previous", resourceCulture);
            }
        }
        
        public static string YesBtn {
            get {
                return ResourceManager.GetString("YesBtn", resourceCulture);
            }
        }
    }
}
