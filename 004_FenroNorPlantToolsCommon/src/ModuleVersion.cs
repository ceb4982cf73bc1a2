using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;

using log4net;

using Microsoft.Win32;

using DevExpress.Utils;

namespace FenroNor.PlantToolsCommon
{
    public static class ModuleVersion
    {
        private const int c_ServerUnreachableDialogID = 1396;

        private static ILog Log => LogHelper.Log();

        private static Dictionary<string, Version> _moduleMinVersions = null;
        private static Dictionary<string, System.Drawing.Icon> _moduleImages = null;
        public static Dictionary<string, Version> ModuleMinVersions
        {
            get
            {
                if (_moduleMinVersions is null)
                {
                    InitModuleVersion();
                }
                return _moduleMinVersions;
            }
        }


        public static Dictionary<string, System.Drawing.Icon> ModuleImages
        {
            get
            {
                if (_moduleImages is null)
                {
                    InitModuleVersion();
                }
                return _moduleImages;
            }
        }

        private static Dictionary<string, string> _moduleSetupNames = null;
        public static Dictionary<string, string> ModuleSetupNames
        {
            get
            {
                if (_moduleSetupNames is null)
                {
                    InitModuleVersion();
                }
                return _moduleSetupNames;
            }
        }

        private static Dictionary<string, string> _moduleUpdateNames = null;
        public static Dictionary<string, string> ModuleUpdateNames
        {
            get
            {
                if (_moduleUpdateNames is null)
                {
                    InitModuleVersion();
                }
                return _moduleUpdateNames;
            }
        }

        private static Dictionary<string, string> _moduleReleaseVersionNames = null;
        public static Dictionary<string, string> ModuleReleaseVersionNames
        {
            get
            {
                if (_moduleReleaseVersionNames is null)
                {
                    InitModuleVersion();
                }
                return _moduleReleaseVersionNames;
            }
        }

        private static Dictionary<string, Version> _moduleReleaseVersions = null;
        public static Dictionary<string, Version> ModuleReleaseVersions
        {
            get
            {
                if (_moduleReleaseVersions is null)
                {
                    InitModuleVersion();
                }
                return _moduleReleaseVersions;
            }
        }

        private static void InitModuleVersion()
        {
            if (_moduleReleaseVersionNames is null)
            {
                _moduleSetupNames = new Dictionary<string, string>();
                _moduleUpdateNames = new Dictionary<string, string>();
                _moduleReleaseVersionNames = new Dictionary<string, string>();
                _moduleMinVersions = new Dictionary<string, Version>();
                _moduleImages = new Dictionary<string, System.Drawing.Icon>();
                _moduleReleaseVersions = new Dictionary<string, Version>();
                foreach (KeyValuePair<string, string> keyValuepair in ModuleAbbreviation)
                {
                    _moduleSetupNames[keyValuepair.Key] = keyValuepair.Key + "_Setup.exe";
                    _moduleUpdateNames[keyValuepair.Key] = keyValuepair.Key + "_Update.exe";
                    _moduleReleaseVersionNames[keyValuepair.Key] = keyValuepair.Key + ".version";
                    _moduleMinVersions[keyValuepair.Key] = GetModuleMinVersion(keyValuepair.Value);
                    _moduleImages[keyValuepair.Key] = GetModuleImage(keyValuepair.Value);
                    _moduleReleaseVersions[keyValuepair.Key] = new Version();
                }
            }
        }

        internal static System.Drawing.Icon GetModuleImage(string moduleKey)
        {
            return (System.Drawing.Icon)PlantToolsResources.ResourceManager.GetObject("ApplicationIcon" + moduleKey, PlantToolsResources.Culture);
        }

        internal static Version GetModuleMinVersion(string moduleKey)
        {
            return new Version(PlantToolsResources.ResourceManager.GetString("Application" + moduleKey + "_MinVersion", PlantToolsResources.Culture));
        }


        private static Dictionary<string, ModuleVersionInfo> _moduleVersionInfoDict = null;

        private static Dictionary<string, ModuleVersionInfo> ModuleVersionInfoDict
        {
            get
            {
                if (_moduleVersionInfoDict is null)
                {
                    // Start listening for changes of module installations or updates,
                    // so their progress keeps being tracked.
                    //
                    UpdateInstallerModules.ModuleVersionInfosChanged -= OnModuleVersionInfo_StatusChanged;
                    UpdateInstallerModules.ModuleVersionInfosChanged += OnModuleVersionInfo_StatusChanged;
                    _moduleVersionInfoDict = new Dictionary<string, ModuleVersionInfo>();
                    foreach (var keyValuePair in ModuleAbbreviation)
                    {
                        ModuleVersionInfo moduleVersionInfo = CheckInstalled(keyValuePair.Key);
                        if (moduleVersionInfo != null)
                        {
                            _moduleVersionInfoDict[keyValuePair.Value] = moduleVersionInfo;
                        }
                    }
                }
                return _moduleVersionInfoDict;
            }
            set
            {
                _moduleVersionInfoDict = value;
                RaiseModuleVersionInfoDictChanged();
            }
        }

        public static void RaiseModuleVersionInfoDictChanged()
        {
            UpdateInstallerModules.RaiseModuleVersionInfosChanged();
        }

        /// <summary>
        /// Occurs when a change is detected in an element of the ModuleVersionInfoDict dictionnary.
        /// </summary>
        public static event EventHandler ModuleVersionInfoDictChanged;

        private static void OnModuleVersionInfo_StatusChanged(object sender, EventArgs e)
        {
            ModuleVersionInfoDictChanged?.Invoke(null,
                                                 EventArgs.Empty);
        }

        // Skip all version checks when running a Debug build locally.
        // Evaluated once per process.
        private static readonly bool s_isDebugBuild = IsDebugBuild();

        private static bool IsDebugBuild()
        {
#if DEBUG
            bool result = true;
#else
            bool result = false;
#endif
            return result;
        }

        // isManualUpdateCheck is set true when launched manually to force version verification.
        //
        public static void CheckInstalledModules(bool isManualUpdateCheck = false, string modulKey = null)
        {
            if (s_isDebugBuild)
            {
                Log.Info($"[ModuleVersion.CheckInstalledModules] - skipped in a Debug build (isManualUpdateCheck: {isManualUpdateCheck}, modulKey: {modulKey})");
                return;
            }

            if(!isManualUpdateCheck)
            {
                if (PlantToolsAllModule.AllModuleSettings.IsModuleVersionChecked)
                {
                    return;
                }
            }

            if (isManualUpdateCheck)
            {
                // Add a chance to force a reevaluation
                ModuleVersionInfoDict = null;
            }

            // Set this flag now to prevent reentrancy.
            PlantToolsAllModule.AllModuleSettings.IsModuleVersionChecked = true;
            bool showDialog = false;

            // Track servers that couldn't be reached, so that we can report them
            // to the user through a single, consolidated warning. This is what allows
            // us to distinguish between "your version is outdated" and "the update
            // server is unreachable".
            //
            var failedFetches = new Dictionary<string, VersionFetchResult>();
            foreach (KeyValuePair<string, ModuleVersionInfo> keyValuePair in ModuleVersionInfoDict)
            {
                ModuleVersionInfo moduleVersionInfo = keyValuePair.Value;
                if (moduleVersionInfo is not null)
                {
                    // This is what actually waits for the servers to respond
                    // on the first execution.
                    //
                    Version releasedVersion = moduleVersionInfo.ReleasedVersion;
                    if (moduleVersionInfo.LastFetchResult != null && moduleVersionInfo.LastFetchResult.IsFailure)
                    {
                        failedFetches[keyValuePair.Key] = moduleVersionInfo.LastFetchResult;
                    }
                    showDialog |= moduleVersionInfo.RequiredUpdate;
                }
            }

            // Report unreachable servers (if any), and remember not to do so again on subsequent checks.
            ShowServerUnreachableWarningIfNeeded(isManualUpdateCheck, failedFetches);

            if (isManualUpdateCheck || showDialog)
            {
                using var dialog = new ModuleVersionToUpdateDlg(ModuleVersionInfoDict, modulKey);
                dialog.ShowDialog();
            }
        }

        private static void ShowServerUnreachableWarningIfNeeded(bool isManualUpdateCheck,
                                                                 Dictionary<string, VersionFetchResult> failedFetches)
        {
            if (failedFetches == null || failedFetches.Count == 0)
            {
                return;
            }

            // The user has already chosen to permanently stop being notified about this.
            if (DoNotShowAgainFlagDialogResultStorage.GetDefinition(c_ServerUnreachableDialogID).DoNotShowAgainFlag)
            {
                return;
            }

            // Unlike the real update dialog, this one does not recur on a schedule.
            // It is a one-time notice, shown at most once per launch, independently
            // of IsModuleVersionChecked.
            //
            if (!isManualUpdateCheck && PlantToolsAllModule.AllModuleSettings.IsServerUnreachableDialogShown)
            {
                return;
            }

            PlantToolsAllModule.AllModuleSettings.IsServerUnreachableDialogShown = true;

            // Prefer a "no connection" failure as the reported cause, since it is
            // the one that points directly at an environment / network problem.
            //
            VersionFetchResult representative = failedFetches.Values.FirstOrDefault(r => r.Status == VersionFetchStatus.NoConnection)
                                                ?? failedFetches.Values.FirstOrDefault(r => r.Status == VersionFetchStatus.HttpError)
                                                ?? failedFetches.Values.First();

            string causeDescription;
            switch (representative.Status)
            {
                case VersionFetchStatus.HttpError:
                    causeDescription = string.Format(PlantToolsResources.ModuleVersion_ServerUnreachable_Cause_HttpError,
                                                     representative.HttpStatusCode);
                    break;
                case VersionFetchStatus.InvalidContent:
                    causeDescription = PlantToolsResources.ModuleVersion_ServerUnreachable_Cause_InvalidContent;
                    break;
                default:
                    causeDescription = PlantToolsResources.ModuleVersion_ServerUnreachable_Cause_NoConnection;
                    break;
            }

            // Report the server, not the individual release files it serves.
            string serverUrl = representative.Url ?? string.Empty;
            int lastSlash = serverUrl.LastIndexOf('/');
            if (lastSlash > 0)
            {
                serverUrl = serverUrl.Substring(0, lastSlash + 1);
            }

            string affectedModules = string.Join(", ", failedFetches.Keys);
            string mainContent = string.Format(PlantToolsResources.ModuleVersion_ServerUnreachable_Content,
                                               serverUrl,
                                               causeDescription,
                                               affectedModules);

            // Per-module detail, appended after the main content behind a '|' separator;
            // any '|' within the details is replaced so the separator stays unique.
            var detail = new System.Text.StringBuilder();
            foreach (var failure in failedFetches)
            {
                string cleanDetail = (failure.Value.Detail ?? string.Empty).Replace('|', '/');
                detail.AppendLine($"{failure.Key}: {failure.Value.Status} ({failure.Value.Url}) {cleanDetail}".Trim());
            }

            GenericDialog.ShowWarning(c_ServerUnreachableDialogID,
                                      -1,
                                      null,
                                      PlantToolsResources.ModuleVersion_ServerUnreachable_Title,
                                      mainContent + "|" + detail.ToString(),
                                      PlantToolsResources.ModuleVersion_ServerUnreachable_MainInstruction,
                                      PlantToolsResources.ModuleVersion_ServerUnreachable_Footer,
                                      GenericDialogIcons.Information,
                                      true,
                                      SkipReminderFlagDefinition.SkipReminderFlag.None,
                                      false,
                                      null);
        }

        public static ModuleVersionInfo CheckInstalled(string findByName)
        {
            ModuleVersionInfo result = null;
            string uninstallKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            RegistryKey parentKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            var registryKey = parentKey.OpenSubKey(uninstallKey);
            if (registryKey != null)
            {
                var subKeys = registryKey
                             .GetSubKeyNames()
                             .Select(keyName => registryKey.OpenSubKey(keyName));
                foreach (var subKey in subKeys)
                {
                    string programName = subKey.GetValue("DisplayName") as string;
                    if (programName != null
                        && programName.Contains(findByName))
                    {
                        string displayIcon = subKey.GetValue("DisplayIcon") as string;
                        string displayVersion = subKey.GetValue("DisplayVersion") as string;
                        string installationDate = subKey.GetValue("InstallDate") as string;
                        string downloadSetupName = ModuleSetupNames[findByName];
                        string downloadUpdateName = ModuleUpdateNames[findByName];
                        string releaseFileName = ModuleReleaseVersionNames[findByName];
                        Version requiredVersion = ModuleMinVersions[findByName];
                        result = new ModuleVersionInfo(findByName,
                                                       programName,
                                                       displayIcon,
                                                       displayVersion,
                                                       installationDate,
                                                       downloadSetupName,
                                                       downloadUpdateName,
                                                       releaseFileName,
                                                       requiredVersion);
                    }
                }
                registryKey.Close();
            }
            return result;
        }

        public static ModuleVersionInfo GetModuleVersionInfo(string key)
        {
            if (ModuleVersionInfoDict.ContainsKey(key))
            {
                return ModuleVersionInfoDict[key];
            }
            return null;
        }

        public static Dictionary<string,string> ModuleAbbreviation { get; } = new Dictionary<string, string>()
        {
            {"welririaLicenseManager", "ALM" },
            {"PlantBatch", "PB"},
            {"PlantDataManager", "PDM"},
            {"PlantExpressTools", "PET"},
            {"PlantLink", "PL"},
            {"PlantReporter", "PR"},
            {"PlantSpecDriven", "PSD"},
            {"PlantSync", "PS"}
        };
    }

}
