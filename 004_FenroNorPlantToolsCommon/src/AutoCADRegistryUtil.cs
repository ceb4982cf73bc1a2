/*
 * Finds AutoCAD and Plant registry keys and reads or writes values under them. GetProductCode maps
 * a version and plant type to a release number and a product code. GetVersionRootKey joins those
 * into a key path, either directly or by matching the CurVer value or the subkeys under the
 * current user's release key. The profile getters build on that root: the fixed and active profile
 * keys lead to General values holding the profile storage file, template, support and ACAD paths.
 * SetLastOpenedProject and ClearLastOpenedProject take another route: they match an executable's
 * folder against the AcadLocation of entries from InstalledAutocadPlantVersions and write the
 * current-user CurrentProject key for each match.
 */
using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.Linq;
using FenroNor.PlantToolsCommon.AutoCADVersions;
using log4net;
using System.IO;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Keeps no cached state: each lookup builds its key paths again and reads the registry at the
    /// moment of the call.
    /// </summary>
    public static class AutoCADRegistryUtil
    {
        #region Log Helper Methods

        /// <summary>
        /// Fetched from PlantToolLogger on every access rather than held in a field.
        /// </summary>
        private static ILog Log
        {
            get { return PlantToolLogger.LogHelper.Log(); }
        }

        #endregion

        #region Registry Key Constants
        /// <summary>
        /// Joins registry path segments; both Registry.GetValue and OpenSubKey take
        /// backslash-separated paths.
        /// </summary>
        public const string RegPathDivider = "\\";

        public const string LocalSoftwareKey = "SOFTWARE";
        public const string CurrentUserSoftwareKey = "Software";

        public const string AutoDeskKey = @"Autodesk\AutoCAD";

        /// <summary>
        /// Value name read under a release key, and under the AutoCAD key itself in
        /// GetCurrrentUsedAutoCADVersion; its string is used as the name of a product subkey.
        /// </summary>
        public const string CurrentVersionKey = "CurVer";

        /// <summary>
        /// Value name under a profile's General key; MruProjectUtil loads its string as an XML
        /// profile file.
        /// </summary>
        public const string ProfileStorageKey = "ProfileStorage";

        /// <summary>
        /// Subkey under the machine-wide product key's Variables key; its default value is read as
        /// the Plant content folder.
        /// </summary>
        public const string PlantContentFolderKey = "PLANTCONTENTFOLDER";

        public const string GeneralKey = "General";
        #endregion

        /// <summary>
        /// Builds the product key path for a version and plant type. localMachine picks HKLM's
        /// SOFTWARE or HKCU's Software. addMachine decides whether the result starts with the hive
        /// name, which Registry.GetValue needs, or is relative, which OpenSubKey on a hive needs.
        /// Returns null when the current-user lookup finds no matching CurVer value or subkey.
        /// </summary>
        public static string GetVersionRootKey(AutoCADVersion version, PlantType type,
            bool localMachine = false, bool addMachine = true)
        {
            // Local Machine is under SOFTWARE
            // Local User is under Software
            string rootKey = (localMachine ? LocalSoftwareKey : CurrentUserSoftwareKey) + RegPathDivider + AutoDeskKey;
            // Same path prefixed with the hive name and ending in a divider; it is kept beside
            // rootKey so that either form can be returned.
            string softwareFolder = ((localMachine)?"HKEY_LOCAL_MACHINE":"HKEY_CURRENT_USER")
                + RegPathDivider + rootKey + RegPathDivider;

            string workProductCode;
            string releaseNumber;

            // Throws ArgumentOutOfRangeException for any version without a case in GetProductCode;
            // nothing here catches it, so callers see it.
            GetProductCode(version, type, out workProductCode, out releaseNumber);

            softwareFolder += releaseNumber;
            rootKey += RegPathDivider + releaseNumber;

            // Machine-wide paths, and relative current-user paths, use the product code as it is,
            // with no registry read. Example: v2024, Plant3D, localMachine true gives
            // HKEY_LOCAL_MACHINE\SOFTWARE\Autodesk\AutoCAD\R24.3\ACAD-7117.
            if (localMachine || !addMachine)
            {
                if (addMachine)
                {
                    return softwareFolder + RegPathDivider + workProductCode;
                }
                return rootKey + RegPathDivider + workProductCode;
            }

            // Only the default case, current user with the hive name, reaches here. The product
            // key name is taken from the release key's CurVer value and matched by prefix, because
            // the name may run past the bare product code.
            object val
                = Registry.GetValue(softwareFolder, CurrentVersionKey, null);

            if (val != null)
            {
                string valStr = val as string;
                if (!string.IsNullOrEmpty(valStr))
                {
                    if (valStr.StartsWith(workProductCode))
                    {
                        if (addMachine)
                        {
                            return softwareFolder + RegPathDivider + valStr;
                        }
                        return rootKey + RegPathDivider + valStr;
                    }
                    // CurVer names another product under the same release. The fallback is the
                    // first subkey, in GetSubKeyNames order, that starts with the product code and
                    // contains ':'.
                    RegistryKey softUserKey = Registry.CurrentUser.OpenSubKey(rootKey, false);
                    if (softUserKey != null)
                    {
                        string[] subKeys = softUserKey.GetSubKeyNames();

                        foreach (string key in subKeys)
                        {
                            if (key.StartsWith(workProductCode) && (key.Contains(":")))
                            {
                                if (addMachine)
                                {
                                    return softwareFolder + RegPathDivider + key;
                                }
                                return rootKey + RegPathDivider + key;
                            }

                        }
                    }
                }
            }

            // Reached when CurVer is missing, empty or not a string, or when neither CurVer nor
            // any subkey matches. The subkey scan runs only when CurVer holds a non-matching
            // string.
            return null;
        }

        /// <summary>
        /// Records projectPath as the current project for each installation whose folder holds
        /// exePath. Blank arguments return at once; later failures are logged, never thrown.
        /// </summary>
        public static void SetLastOpenedProject(string projectPath, string exePath, string languageCode = null)
        {
            if (string.IsNullOrWhiteSpace(exePath)) return;
            if (string.IsNullOrWhiteSpace(projectPath)) return;

            try
            {
                string installDir = Path.GetDirectoryName(exePath);
                if (string.IsNullOrWhiteSpace(installDir)) return;
                // Trailing separators are trimmed on both sides, so a folder written with or
                // without one compares equal; case is ignored.
                installDir = installDir.TrimEnd(Path.DirectorySeparatorChar);

                // The ?. together with == true skips definitions whose AcadLocation is null
                // instead of throwing.
                var definitions = new InstalledAutocadPlantVersions()
                    .Where(d => d.AcadLocation?.TrimEnd(Path.DirectorySeparatorChar)
                        .Equals(installDir, StringComparison.OrdinalIgnoreCase) == true)
                    .ToList();

                if (!definitions.Any())
                {
                    Log.Warn("Could not find installed Plant 3D version matching path: " + exePath);
                    return;
                }

                // Determine which language definitions to use
                if (!string.IsNullOrWhiteSpace(languageCode))
                {
                    var filtered = definitions
                        .Where(d => d.PlantCountryKey.Equals(languageCode, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                    // A language code with no match keeps every definition for the folder rather
                    // than writing nothing.
                    if (filtered.Any())
                    {
                        definitions = filtered;
                    }
                    else
                    {
                        Log.Warn($"Requested language code '{languageCode}' not found for {exePath}. Falling back to all languages.");
                    }
                }
                else
                {
                    // Prefer en-US as primary if no language code was explicitly provided
                    var primaryDef = definitions.FirstOrDefault(d => d.PlantCountryKey.Equals("en-US", StringComparison.OrdinalIgnoreCase));
                    // When there is no en-US definition, every definition for the folder is
                    // written.
                    if (primaryDef != null) definitions = new List<AutocadDefinition> { primaryDef };
                }

                bool updated = false;

                // Each definition is tried on its own, so one failing key does not stop the rest;
                // updated records whether any write succeeded.
                foreach (var def in definitions)
                {
                    // Write to HKCU so the next launch reads the correct project.
                    string targetKey = $"Software\\Autodesk\\AutoCAD\\{def.AcadVersion}\\{def.PlantLanguageKey}";

                    try
                    {
                        using (var key = Registry.CurrentUser.OpenSubKey(targetKey, true))
                        {
                            if (key == null)
                            {
                                Log.Warn($"Registry key not found: {targetKey}");
                                continue;
                            }
                            // CreateSubKey opens ProcessPower\CurrentProject or creates it; the
                            // project path goes into its default (unnamed) value.
                            using (var projectKey = key.CreateSubKey("ProcessPower\\CurrentProject"))
                            {
                                projectKey.SetValue("", projectPath);
                                Log.Info($"Set Last Opened Project to '{projectPath}' for {def.AcadVersion} ({def.PlantLanguageKey})");
                                updated = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Failed to update registry for {def.AcadVersion} ({def.PlantLanguageKey})", ex);
                    }
                }

                if (!updated)
                {
                    Log.Warn("No registry keys were updated for " + exePath);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to set Last Opened Project for " + exePath, ex);
            }
        }

        /// <summary>
        /// Empties the CurrentProject default value that SetLastOpenedProject writes. Unlike that
        /// method, it has no en-US preference: with no language code, every definition for the
        /// folder is cleared. A language code with no match also falls back to all definitions,
        /// without a warning.
        /// </summary>
        public static void ClearLastOpenedProject(string exePath, string languageCode = null)
        {
            if (string.IsNullOrWhiteSpace(exePath)) return;

            try
            {
                string installDir = Path.GetDirectoryName(exePath);
                if (string.IsNullOrWhiteSpace(installDir)) return;
                installDir = installDir.TrimEnd(Path.DirectorySeparatorChar);

                var definitions = new InstalledAutocadPlantVersions()
                    .Where(d => d.AcadLocation?.TrimEnd(Path.DirectorySeparatorChar)
                        .Equals(installDir, StringComparison.OrdinalIgnoreCase) == true)
                    .ToList();

                // No matching installation means there is nothing to clear, and nothing is logged.
                if (!definitions.Any()) return;

                if (!string.IsNullOrWhiteSpace(languageCode))
                {
                    var filtered = definitions
                        .Where(d => d.PlantCountryKey.Equals(languageCode, StringComparison.OrdinalIgnoreCase))
                        .ToList();
                    if (filtered.Any()) definitions = filtered;
                }

                foreach (var def in definitions)
                {
                    // Write to HKCU
                    string targetKey = $"Software\\Autodesk\\AutoCAD\\{def.AcadVersion}\\{def.PlantLanguageKey}";

                    try
                    {
                        using (var key = Registry.CurrentUser.OpenSubKey(targetKey, true))
                        {
                            if (key == null) continue;

                            // Opened rather than created, so installations that never had a
                            // current project stay untouched; the value is set to an empty string,
                            // not deleted.
                            using (var projectKey = key.OpenSubKey("ProcessPower\\CurrentProject", true))
                            {
                                if (projectKey != null)
                                {
                                    projectKey.SetValue("", "");
                                    Log.Info($"Cleared Last Opened Project for {def.AcadVersion} ({def.PlantLanguageKey})");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Failed to clear registry for {def.AcadVersion} ({def.PlantLanguageKey})", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("Failed to clear Last Opened Project for " + exePath, ex);
            }
        }
        

        #region Helpers
        /// <summary>
        /// Maps a version to its release number and product code. From v2018 on, the code does not
        /// depend on type. For v2009 to v2017, it differs between PID and Plant3D, and any other
        /// type leaves productCode empty. A version without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void GetProductCode(AutoCADVersion version, PlantType type, 
            out string productCode, out string releaseNumber)
        {
            productCode = string.Empty;
            releaseNumber = string.Empty;
            
            switch (version)
            {
                case AutoCADVersion.v2027:
                    releaseNumber = "R26.0";
                    productCode = "ACAD-A117";
                    break;

                case AutoCADVersion.v2026:
                    releaseNumber = "R25.1";
                    productCode = "ACAD-9117";
                    break;

                case AutoCADVersion.v2025:
                    releaseNumber = "R25.0";
                    productCode = "ACAD-8117";
                    break;

                case AutoCADVersion.v2024:
                    releaseNumber = "R24.3";
                    productCode = "ACAD-7117";
                    break;

                case AutoCADVersion.v2023:
                    releaseNumber = "R24.2";
                    productCode = "ACAD-6117";
                    break;

                case AutoCADVersion.v2022:
                    releaseNumber = "R24.1";
                    productCode = "ACAD-5117";
                    break;
                case AutoCADVersion.v2020:
                    releaseNumber = "R23.1";
                    productCode = "ACAD-3017";
                    break;
                
                case AutoCADVersion.v2019:
                    releaseNumber = "R23.0";
                    productCode = "ACAD-2017";
                    break;
                case AutoCADVersion.v2018:
                    releaseNumber = "R22.0";
                    productCode = "ACAD-1017";
                    break;
                
                case AutoCADVersion.v2017:
                    releaseNumber = "R21.0";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-0016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-0017";
                    }
                    break;
                case AutoCADVersion.v2016:
                    releaseNumber = "R20.1";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-F016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-F017";
                    }
                    break;
                case AutoCADVersion.v2015:
                    releaseNumber = "R20.0";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-E016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-E017";
                    }
                    break;
                case AutoCADVersion.v2014:
                    releaseNumber = "R19.1";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-D016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-D017";
                    }
                    break;
                case AutoCADVersion.v2013:
                    releaseNumber = "R19.0";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-B016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-B017";
                    }
                    break;
                case AutoCADVersion.v2012:
                    releaseNumber = "R18.2";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-A016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-A017";
                    }
                    break;
                case AutoCADVersion.v2011:
                    releaseNumber = "R18.1";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-9016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-9017";
                    }
                    break;
                case AutoCADVersion.v2010:
                    releaseNumber = "R18.0";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-8016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-8017";
                    }
                    break;
                case AutoCADVersion.v2009:
                    releaseNumber = "R17.2";
                    if (type == PlantType.PID)
                    {
                        productCode = "ACAD-7016";
                    }
                    else if (type == PlantType.Plant3D)
                    {
                        productCode = "ACAD-7017";
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        /// <summary>
        /// Reads CurVer directly under HKCU\Software\Autodesk\AutoCAD, one level above the release
        /// keys that GetVersionRootKey uses. Returns null when the value is absent or not a string.
        /// </summary>
        public static string GetCurrrentUsedAutoCADVersion()
        {
            string rootKey = "HKEY_CURRENT_USER" + RegPathDivider + CurrentUserSoftwareKey + RegPathDivider + AutoDeskKey + RegPathDivider;
            
            object val
                = Registry.GetValue(rootKey, CurrentVersionKey, null);

            if(val != null)
            {
                return val as string;
            }

            return null;
        }

        /// <summary>
        /// Builds on the default hive-qualified current-user path from GetVersionRootKey, so the
        /// result can go straight to Registry.GetValue; returns null when no root is found.
        /// </summary>
        public static string GetFixedProfileKey(AutoCADVersion version, PlantType type)
        {
            string profileKey = GetVersionRootKey(version,type);
            if (string.IsNullOrEmpty(profileKey)) 
                return null;

            return profileKey + "\\FixedProfile";
        }

        public static string GetFixedProfileStorage(AutoCADVersion version, PlantType type)
        {
            string fixedProfileKey = GetFixedProfileKey(version, type);
            if (string.IsNullOrEmpty(fixedProfileKey))
                return null;

            // ProfileStorage sits in the fixed profile's General subkey; a missing or non-string
            // value yields null.
            object val = Registry.GetValue(fixedProfileKey + @"\" + GeneralKey,
                ProfileStorageKey, null);

            return val as string;
        }

        /// <summary>
        /// Resolves the active profile: the default value of the Profiles key names a subkey under
        /// it, and that subkey's full path is returned. Returns null when there is no root or no
        /// default value.
        /// </summary>
        public static string GetUnnamedProfileKey(AutoCADVersion version, PlantType type)
        {
            string profileKey = GetVersionRootKey(version, type);
            if (string.IsNullOrEmpty(profileKey))
            {
                Log.Info("GetUnnamedProfileStorage is null");
                return null; 
            }

            string unnamedProfileKey = profileKey + "\\Profiles";

            Log.Info("GetUnnamedProfileStorage unnamedProfileKey = " + unnamedProfileKey);

            object unnamedProfile
                = Registry.GetValue(unnamedProfileKey, string.Empty, null);

            if (unnamedProfile != null)
            {
                string upn = unnamedProfile as string;
                unnamedProfileKey = unnamedProfileKey + "\\" + upn;
                Log.Info("GetUnnamedProfileStorage unnamedProfileKey is " + unnamedProfileKey);
                return unnamedProfileKey;
            }

            return null;
        }

        /// <summary>
        /// Same lookup as GetFixedProfileStorage, but through the active profile.
        /// MostRecentlyUsedProjects falls back to it when the fixed profile yields no entries.
        /// </summary>
        public static string GetUnnamedProfileStorage(AutoCADVersion version, PlantType type)
        {
            string unnamedProfileKey = GetUnnamedProfileKey(version, type);

            if (string.IsNullOrEmpty(unnamedProfileKey))
            {
                Log.Info("GetUnnamedProfileStorage is null");
                return null;
            }

            unnamedProfileKey = unnamedProfileKey + "\\" + GeneralKey;

            Log.Info("GetUnnamedProfileStorage unnamedProfileKey is " + unnamedProfileKey);

            object val = Registry.GetValue(unnamedProfileKey,
                ProfileStorageKey, null);

            if (val == null)
            {
                return null;
            }

            Log.Info("GetUnnamedProfileStorage return " + (val != null ? val.ToString() : null));

            return val as string;
        }

        public static string GetPlantContentFolder(AutoCADVersion version, PlantType type)
        {
            // localMachine true gives the HKLM product-code path, so this setting is read
            // machine-wide with no CurVer lookup.
            string acadRoot = GetVersionRootKey(version, type, true);

            if (string.IsNullOrEmpty(acadRoot))
                return null;

            string contentFolder = acadRoot + "\\Variables\\" + PlantContentFolderKey;

            // Reads the default value of Variables\PLANTCONTENTFOLDER; any non-null value is
            // turned into a string with ToString.
            return Registry.GetValue(contentFolder, string.Empty, null)?.ToString() ?? null;
        }

        /// <summary>
        /// Reads TemplatePath under the active profile's General key and returns it if it is a
        /// string, else null.
        /// </summary>
        public static string GetTemplatePath(AutoCADVersion version, PlantType type)
        {
            string profilePath = GetUnnamedProfileKey(version, type);
            if (string.IsNullOrEmpty(profilePath))
                return null;

            object val = Registry.GetValue(profilePath + @"\" + GeneralKey, 
                "TemplatePath", null);
            if (val != null)
            {
                return val as string;
            }

            return null;
        }

        public static string GetPlantSupportPath(AutoCADVersion version, PlantType type)
        {
            string profilePath = GetUnnamedProfileKey(version, type);
            if (string.IsNullOrEmpty(profilePath))
                return null;

            // Same pattern as GetTemplatePath; the support path is read from the DGNMAPPINGPATH
            // value.
            object val = Registry.GetValue(profilePath + @"\" + GeneralKey,
                "DGNMAPPINGPATH", null);
            if (val != null)
            {
                return val as string;
            }

            return null;
        }

        public static string GetPlantAcadPath(AutoCADVersion version, PlantType type)
        {
            string profilePath = GetUnnamedProfileKey(version, type);
            if (string.IsNullOrEmpty(profilePath))
                return null;

            // Same pattern as GetTemplatePath, reading the ACAD value of the active profile's
            // General key.
            object val = Registry.GetValue(profilePath + @"\" + GeneralKey,
                "ACAD", null);
            if (val != null)
            {
                return val as string;
            }

            return null;
        }

        /// <summary>
        /// Unlike the other getters, this one goes through RegUtils. Version, type and the current
        /// AutoCAD language from LanguageManager are assigned first, because
        /// GetMachineProductRegRoot takes no arguments. The root it returns is prefixed with
        /// RegUtils.HKEY_LOCAL_MACHINE before Registry.GetValue reads AcadLocation.
        /// </summary>
        public static string GetAcadLocation(AutoCADVersion version, PlantType type)
        {
            RegUtils.AutoCADVersion = version;
            RegUtils.PlantType = type;
            RegUtils.Language = LanguageManager.Instance.AutoCADCurrentLanguage;
            string rootKey = RegUtils.GetMachineProductRegRoot();

            if (string.IsNullOrEmpty(rootKey))
                return null;

            object val = Registry.GetValue(RegUtils.HKEY_LOCAL_MACHINE + RegPathDivider + rootKey,
                "AcadLocation", null);

            if (val != null)
            {
                return val as string;
            }

            return null;
        }
        #endregion
    }
}
