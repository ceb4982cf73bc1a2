/*
 * Reads and changes per-user AutoCAD profile settings under HKEY_CURRENT_USER for one
 * AutocadDefinition, finding them from its PlantLanguageRegistryKey with the hive name dropped.
 * The Profiles key's default value names the active profile, which GetActiveProfile reads and
 * SetActiveProfile writes, and a profile's Variables key supplies the Plant working-folder
 * settings. A text file in the temp folder, one per definition, links the other methods:
 * BackupOriginalProfile writes the prior profile name, ClearBackupOriginalProfile removes it, and
 * CleanOrphanedTempProfiles reads it to switch away from CloudCli_ profiles before deleting them.
 * Every public method catches and logs its own exceptions.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolsCommon.AutoCADVersions;
using FenroNor.PlantToolResources;

namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// Keeps no state of its own between calls; everything lives in the registry and the backup
    /// file, so each language version can be handled by separate calls.
    /// </summary>
    public static class AutoCADProfileHelper
    {
        /// <summary>
        /// Asks LogHelper for the logger on every access instead of holding it in a field.
        /// </summary>
        private static ILog Log => LogHelper.Log();

        /// <summary>
        /// Gets the backup file path. Since this runs for each language version independently,
        /// we will construct the file path using the plant language registry key and temp path.
        /// </summary>
        private static string GetBackupFilePath(AutocadDefinition autocadDefinition)
        {
            // A null definition or empty key makes every such caller share the one backup file
            // named with Unknown, so they overwrite each other's backup.
            string prefix = "Unknown";
            if (autocadDefinition != null && !string.IsNullOrEmpty(autocadDefinition.PlantLanguageRegistryKey))
            {
                // Only backslashes and colons are replaced, e.g. A\B:C becomes A_B_C, giving each
                // Plant language version its own file name.
                prefix = autocadDefinition.PlantLanguageRegistryKey.Replace('\\', '_').Replace(':', '_');
            }
            
            // The file sits in the temp folder and outlives the process, so a later
            // CleanOrphanedTempProfiles call for the same definition can still read it.
            return Path.Combine(Path.GetTempPath(), $"CloudCli_OriginalProfileBackup_{prefix}.txt");
        }

        /// <summary>
        /// Gets the currently active AutoCAD Profile from the Windows Registry.
        /// For details, see: https://help.autodesk.com/view/ACD/2015/ENU/?guid=GUID-286F777C-7771-472B-A9EB-0335D17BBD65
        /// </summary>
        public static string? GetActiveProfile(AutocadDefinition autocadDefinition)
        {
            // A null definition throws inside this try and is logged, so the method returns null
            // instead of failing.
            try
            {
                string regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (!string.IsNullOrEmpty(regKey))
                {
                    // Extract the subkey part of the registry key path (e.g., "AutoCAD\...")
                    // Start index after first slash
                    string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                    // IndexOf gives -1 when there is no backslash, so the whole key is kept;
                    // otherwise the hive name is dropped, e.g. HKEY_LOCAL_MACHINE\SOFTWARE\X
                    // becomes SOFTWARE\X, which is opened under HKEY_CURRENT_USER.
                    using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath))
                    using (var profilesKey = baseKey?.OpenSubKey("Profiles"))
                    {
                        // A missing base or Profiles key, or a default value that is not a string,
                        // gives null here.
                        return profilesKey?.GetValue("") as string;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Could not retrieve active profile.", ex);
            }
            // Reached only when the key is empty or an exception was logged.
            return null;
        }

        /// <summary>
        /// Sets the active AutoCAD Profile by modifying the Windows Registry.
        /// </summary>
        public static void SetActiveProfile(string profileName, AutocadDefinition autocadDefinition)
        {
            try
            {
                string regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (string.IsNullOrEmpty(regKey))
                {
                    return;
                }

                string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                // Both keys are opened writable; without write access OpenSubKey throws a
                // SecurityException, which the catch below logs as a warning.
                using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath, true))
                using (var profilesKey = baseKey?.OpenSubKey("Profiles", true))
                {
                    // A missing key ends the call without a log entry; the name is written without
                    // checking that a profile subkey of that name exists.
                    if (profilesKey == null)
                    {
                        return;
                    }

                    profilesKey.SetValue("", profileName);
                    // Logged only after the write has succeeded.
                    Log.Info(StringUtils.DebuStartEndMsg($"Restored active profile to: {profileName}"));
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"Could not restore active profile to {profileName}.", ex);
            }
        }

        /// <summary>
        /// Deletes a profile from the Windows Registry.
        /// </summary>
        public static void DeleteProfileFromRegistry(string profileName, AutocadDefinition autocadDefinition)
        {
            try
            {
                string regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (string.IsNullOrEmpty(regKey))
                {
                    return;
                }

                // Extract the subkey part
                string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                // Opened writable because DeleteSubKeyTree needs a writable parent key.
                using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath, true))
                {
                    if (baseKey == null)
                    {
                        return;
                    }

                    using (var profilesKey = baseKey.OpenSubKey("Profiles", true))
                    {
                        if (profilesKey == null)
                        {
                            return;
                        }

                        var subKeyNames = profilesKey.GetSubKeyNames();
                        // This Contains uses the default case-sensitive comparison, so a name that
                        // differs only in case returns without deleting anything.
                        if (!subKeyNames.Contains(profileName))
                        {
                            return; // Profile doesn't exist
                        }

                        // Removes the profile key together with all its subkeys, including its
                        // Variables.
                        profilesKey.DeleteSubKeyTree(profileName);
                        Log.Info(StringUtils.DebuStartEndMsg($"Deleted temporary profile: {profileName}"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged at error level, while the read and set methods log
                // warnings.
                Log.Error($"Failed to delete temporary profile {profileName}.", ex);
            }
        }

        /// <summary>
        /// Cleans up any orphaned temporary CloudCli profiles.
        /// Checks if the active profile is pointing to a temporary profile,
        /// and redirects it back to the original profile.
        /// Cleans up any "CloudCli_*" keys from the registry.
        /// </summary>
        public static void CleanOrphanedTempProfiles(AutocadDefinition autocadDefinition)
        {
            try
            {
                string regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (string.IsNullOrEmpty(regKey))
                {
                    return;
                }

                string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath, true))
                {
                    if (baseKey == null)
                    {
                        return;
                    }

                    using (var profilesKey = baseKey.OpenSubKey("Profiles", true))
                    {
                        if (profilesKey == null)
                        {
                            return;
                        }

                        // Read before anything is deleted so it can be compared with the temporary
                        // names found below.
                        string? activeProfile = profilesKey.GetValue("") as string;
                        
                        var subKeys = profilesKey.GetSubKeyNames();
                        // Matches the CloudCli_ prefix ignoring case, so cloudcli_X counts as
                        // temporary too.
                        var tempProfiles = subKeys.Where(name => name.StartsWith("CloudCli_", StringComparison.OrdinalIgnoreCase)).ToArray();
                        
                        // This early return also leaves any existing backup file in place.
                        if (tempProfiles.Length == 0)
                        {
                            return; // Nothing to clean up
                        }

                        // Fix active profile if it points to a temp profile
                        if (!string.IsNullOrEmpty(activeProfile) && activeProfile.StartsWith("CloudCli_", StringComparison.OrdinalIgnoreCase))
                        {
                            // Read the backup to know what the original profile was
                            string? originalProfile = null;
                            // This is the same file that BackupOriginalProfile writes for the same
                            // definition, so both must see the same PlantLanguageRegistryKey.
                            string backupFilePath = GetBackupFilePath(autocadDefinition);
                            try
                            {
                                if (File.Exists(backupFilePath))
                                {
                                    // Trim strips surrounding spaces and line breaks so the name
                                    // can match a subkey name.
                                    originalProfile = File.ReadAllText(backupFilePath).Trim();
                                }
                            }
                            catch
                            {
                                // Ignore IO errors 
                            }

                            string? targetProfile = null;

                            // The backed-up name is used only while that profile still exists,
                            // matched ignoring case.
                            if (!string.IsNullOrEmpty(originalProfile) && subKeys.Contains(originalProfile, StringComparer.OrdinalIgnoreCase))
                            {
                                targetProfile = originalProfile;
                            }
                            else
                            {
                                // Fallback: Find any profile that isn't a temp profile
                                targetProfile = subKeys.FirstOrDefault(name => !name.StartsWith("CloudCli_", StringComparison.OrdinalIgnoreCase));
                            }

                            // When every profile is temporary there is no target, and the active
                            // value is left as it was.
                            if (targetProfile != null)
                            {
                                // The active profile is redirected before the temporary keys are
                                // deleted, so a found target is already set when the profile it
                                // replaces is removed.
                                profilesKey.SetValue("", targetProfile);
                                Log.Info(StringUtils.DebuStartEndMsg($"Restored active profile from orphaned '{activeProfile}' to '{targetProfile}'"));
                            }
                        }

                        // Delete backup
                        try
                        {
                            // Once any temporary profile was found, the backup is removed whether
                            // or not the active profile needed redirecting.
                            string backupFilePath = GetBackupFilePath(autocadDefinition);
                            if (File.Exists(backupFilePath))
                            {
                                File.Delete(backupFilePath);
                            }
                        }
                        catch
                        {
                            // Ignore backup deletion errors
                        }

                        // Delete temporary profiles
                        foreach (var tempProfile in tempProfiles)
                        {
                            // Each deletion has its own try, so one failure does not stop the
                            // remaining temporary profiles from being removed.
                            try
                            {
                                profilesKey.DeleteSubKeyTree(tempProfile);
                                Log.Info(StringUtils.DebuStartEndMsg($"Deleted orphaned temporary profile: {tempProfile}"));
                            }
                            catch (Exception ex)
                            {
                                Log.Warn($"Could not delete orphaned temporary profile {tempProfile}.", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to clean orphaned temporary profiles.", ex);
            }
        }

        /// <summary>
        /// Checks the profile variables to see if the Plant Enforce Working Folder is set to true.
        /// </summary>
        public static bool GetPlantEnforceWorkingFolder(string profileName, AutocadDefinition autocadDefinition)
        {
            try
            {
                var regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (string.IsNullOrEmpty(regKey))
                {
                    return false;
                }

                string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath))
                {
                    // Path relative to the base key, e.g. profile P gives Profiles\P\Variables.
                    string variablesKeyPath = $@"Profiles\{profileName}\Variables";
                    using (var variablesKey = baseKey?.OpenSubKey(variablesKeyPath))
                    {
                        if (variablesKey == null)
                        {
                            return false;
                        }
                        object value = variablesKey.GetValue("PLANTP360ENFORCEWORKINGFOLDER");
                        // Only a value whose text is exactly 1 counts, e.g. a DWORD 1 gives true,
                        // while the string true or a 0 gives false.
                        return value != null && value.ToString() == "1";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"Could not retrieve Plant Enforce Working Folder setting for profile {profileName}.", ex);
                // Errors also give false, so the caller cannot tell a failed read from a disabled
                // setting.
                return false;
            }
        }

        /// <summary>
        /// Gets the Plant Working Folder for the specified profile.
        /// </summary>
        public static string GetPlantWorkingFolder(string profileName, AutocadDefinition autocadDefinition)
        {
            try
            {
                var regKey = autocadDefinition.PlantLanguageRegistryKey;
                if (string.IsNullOrEmpty(regKey))
                {
                    return null;
                }

                string acadSubKeyPath = regKey.Substring(regKey.IndexOf('\\') + 1);
                using (var baseKey = Registry.CurrentUser.OpenSubKey(acadSubKeyPath))
                {
                    string variablesKeyPath = $@"Profiles\{profileName}\Variables";
                    using (var variablesKey = baseKey?.OpenSubKey(variablesKeyPath))
                    {
                        // Null when the base key, Variables key or value is missing, or when the
                        // value is not stored as a string.
                        return variablesKey?.GetValue("PLANTP360WORKINGFOLDER") as string;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"Could not retrieve Plant Working Folder path for profile {profileName}.", ex);
                return null;
            }
        }

        /// <summary>
        /// Saves the original profile name to a backup file before switching.
        /// </summary>
        public static void BackupOriginalProfile(string? profileName, AutocadDefinition autocadDefinition)
        {
            try
            {
                // A null or empty name writes nothing, so a backup from an earlier call stays in
                // place.
                if (string.IsNullOrEmpty(profileName))
                {
                    return;
                }
                // WriteAllText replaces the whole file, so only the latest backed-up name is kept.
                File.WriteAllText(GetBackupFilePath(autocadDefinition), profileName);
            }
            catch (Exception ex)
            {
                // Non-fatal, just log
                Log.Warn($"Could not backup original profile {profileName}.", ex);
            }
        }

        /// <summary>
        /// Explicitly clears the backup file so that a failed run doesn't prematurely restore the profile on next launch.
        /// </summary>
        public static void ClearBackupOriginalProfile(AutocadDefinition autocadDefinition)
        {
            try
            {
                string backupFilePath = GetBackupFilePath(autocadDefinition);
                // With the file gone, CleanOrphanedTempProfiles can only fall back to the first
                // non-temporary profile.
                if (File.Exists(backupFilePath))
                {
                    File.Delete(backupFilePath);
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Could not clear original profile backup.", ex);
            }
        }
    }
}
