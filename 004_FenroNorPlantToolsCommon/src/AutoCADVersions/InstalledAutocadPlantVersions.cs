using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FenroNor.PlantToolResources;

using log4net;

using Microsoft.Win32;

namespace FenroNor.PlantToolsCommon.AutoCADVersions
{
    /// <summary>
    /// Object containing all installed PLANT AutoCAD versions
    /// </summary>
    public class InstalledAutocadPlantVersions : List<AutocadDefinition>
    {
        #region create
        /// <summary>
        /// Constructor
        /// </summary>
        public InstalledAutocadPlantVersions()
        {
            // The list is filled once, at construction, from HKLM; later registry changes are not
            // seen until a new instance is created.
            GetInstalledPlantVersions();
        }
        #endregion

        #region internal properties
        /// <summary>
        /// Collection of all PLANT versions that match the specified AutoCAD version
        /// </summary>
        /// <param name="acadVersion">Accad version to get PLANT versions for</param>
        /// <returns>All PLANT versions defined that match the specified AutoCAD version</returns>
        public List<AutocadDefinition> this[AutoCADVersion acadVersion]
        {
            get
            {
                // Returns a new list on every access, empty when nothing matches; changes to it do
                // not affect this collection.
                return this.Where(o => o.AutoCADVersion == acadVersion).ToList();
            }
        }

        /// <summary>
        /// Collection of all PLANT versions that matches the specified AutoCAD version and language
        /// or null is acad version is found.
        /// If find no version for the specified language, return the first version for that acad version
        /// regard less of the language
        /// null if the matching acad version is not found
        /// </summary>
        /// <param name="acadVersion">ACAD version</param>
        /// <param name="language">Language</param>
        /// <returns>The plant version match the ACAD version and language or null of not found</returns>
        public AutocadDefinition this[AutoCADVersion acadVersion, Language language]
        {
            get
            {
                // Exact version and language match wins; only when none exists does the first
                // entry for the version, in registry enumeration order, get returned.
                AutocadDefinition finalDef = this.FirstOrDefault(o => o.AutoCADVersion == acadVersion && o.PlantLanguage == language);

                // if cannot find version for the specified language, then return the first available regarldess of language
                if (finalDef == null)
                {
                    finalDef = this.FirstOrDefault(o => o.AutoCADVersion == acadVersion);
                }

                return finalDef;
            }
        }
        #endregion

        #region helper methods
        /// <summary>
        /// To determine if data contains the specified AutoCAD version
        /// </summary>
        /// <param name="acadVersion">ACAD version</param>
        /// <returns>True if data contains the specified PLANT version and False is it doesn't</returns>
        public bool Contains(AutoCADVersion acadVersion)
        {
            return this.Any(o => o.AutoCADVersion == acadVersion);
        }

        /// <summary>
        /// To determine if data contains the specified AutoCAD version and the associated language version
        /// </summary>
        /// <param name="acadVersion">ACAD version</param>
        /// <param name="language">Language as defined in Language enum type</param>
        /// <returns>True if data contains the specified PLANT version and False is it doesn't</returns>
        public bool Contains(AutoCADVersion acadVersion, Language language)
        {
            return this.Any(o => o.AutoCADVersion == acadVersion && o.PlantLanguage == language);
        }

        /// <summary>
        /// To check whether the registry key matching the subKeyName exist as a subkeys under the specified baseKey.
        /// If method returns True, the subRegKey can be used to further constructed comple registry key
        /// </summary>
        /// <param name="baseKey">RegistryKey object where the subkey name is check against</param>
        /// <param name="subKeyName">Name of the subkeyname to be check</param>
        /// <param name="subReg">
        /// RegistryKey associated with the base and subkeyname.  This can be used as bas for futher registry spelunking
        /// </param>
        /// <returns>True if subkey name exists or False of it doesn't</returns>
        private bool RegSubKeyExists(RegistryKey baseKey, string subKeyName, out RegistryKey subReg)
        {
            // Set before the null check so the out value is always null when the method returns
            // false.
            subReg = null;

            if (baseKey != null)
            {
                // Opened read-only; the caller owns the returned key.
                subReg = baseKey.OpenSubKey(subKeyName);
            }

            return subReg != null;
        }

        /// <summary>
        /// To retrieve the 'SOFTWARE' registry key object and full key name relative to the Local Machine registry key object
        /// </summary>
        /// <param name="subRegName">registry key that given out the regsitry key name relative to local machine key</param>
        /// <returns>'SOFTWARE' Registry key object or null if not found</returns>
        private RegistryKey GetSoftwareBaseReg(out string subRegName)
        {
            // Every lookup walks HKLM\SOFTWARE\Autodesk\AutoCAD afresh, opening each level again.
            string regKeyName = @"SOFTWARE";
            RegistryKey softwareReg = null;
            subRegName = null;

            if (RegSubKeyExists(Registry.LocalMachine, regKeyName, out softwareReg))
            {
                subRegName = softwareReg.Name;
            }

            return softwareReg;
        }

        /// <summary>
        /// To retrieve the 'AUTODESK' registry key object and full key name relative to the SOFTWARE registry key object
        /// </summary>
        /// <param name="subRegName">registry key that given out the regsitry key name relative to software registry key</param>
        /// <returns>'AUTODESK' registry key object or null if not found</returns>
        private RegistryKey GetAutodeskBaseReg(out string subRegName)
        {
            string regKeyName = @"Autodesk";
            RegistryKey autodeskReg = null;
            subRegName = null;

            // The chain yields null as soon as any level is missing, and RegSubKeyExists turns a
            // null base into false.
            if (RegSubKeyExists(GetSoftwareBaseReg(out string _), regKeyName, out autodeskReg))
            {
                subRegName = autodeskReg.Name;
            }

            return autodeskReg;
        }

        /// <summary>
        /// To retrieve the 'AUTOCAD' registry key object and full key name relative to the AUTODESK registry key object
        /// </summary>
        /// <returns>'AUTOCAD' registry key object or null if not found</returns>
        private RegistryKey GetAutoCADBaseReg(out string subRegName)
        {
            string regKeyName = @"AutoCAD";
            RegistryKey autocadReg = null;
            subRegName = null;

            if (RegSubKeyExists(GetAutodeskBaseReg(out string _), regKeyName, out autocadReg))
            {
                subRegName = autocadReg.Name;
            }

            return autocadReg;
        }
        #endregion

        #region internal methods
        /// <summary>
        /// To retrive all installed PLANT information stored in the local machine registry
        /// </summary>
        private void GetInstalledPlantVersions()
        {
            RegistryKey dnsMsmReg;
            string baseRegName = null;

            // baseRegName is the full key name, e.g.
            // "HKEY_LOCAL_MACHINE\SOFTWARE\Autodesk\AutoCAD"; the registry paths built below are
            // rooted on it.
            if ((dnsMsmReg = GetAutoCADBaseReg(out baseRegName)) != null)
            {
                // Each subkey is treated as one AutoCAD release key.
                foreach (string acadVerKey in dnsMsmReg.GetSubKeyNames())
                {
                    //get subkeys / modules registered under this AutoCAD version
                    Dictionary<string, List<string>> moduleSubkeys = GetAcadSubKeys(dnsMsmReg, acadVerKey);

                    //may not have any since it is being set by client apps
                    string acadLocation = null;

                    // These values are reset per release, so results of one release never carry
                    // into the next.
                    Dictionary<string, string> ukInstallPathConfigs = null;

                    string upiLocation = null;
                    string plantContentFolder = null;
                    Dictionary<string, string> upiInstallPathConfigs = null;

                    string acadLanguageKey = null;

                    // Dictionary order decides when all four values below are set; entries are
                    // built inside this loop, so a release yields definitions only once both its
                    // "17" and "01" groups have been read.
                    foreach (KeyValuePair<string, List<string>> moduleKeys in moduleSubkeys)
                    {
                        //Plant module's key end with 17 while AutoCAD key ends with 01
                        if (moduleKeys.Key.EndsWith("17"))
                        {
                            acadLocation = GetAcadLocation(moduleKeys.Key, moduleKeys.Value);
                            upiLocation = GetPlantLocation(moduleKeys.Key, moduleKeys.Value);
                            upiInstallPathConfigs = GetLanguageLocation(moduleKeys.Key, moduleKeys.Value);
                            plantContentFolder = GetPlantContentFolder(moduleKeys.Key, moduleKeys.Value);
                        }
                        else if (moduleKeys.Key.EndsWith("01"))
                        {
                            acadLanguageKey = moduleKeys.Key;
                            ukInstallPathConfigs = GetLanguageLocation(moduleKeys.Key, moduleKeys.Value);
                        }

                        // Reached after every group; once all four values are set, each later
                        // group adds the definitions again, so a release with further groups after
                        // the pair can produce duplicate entries.
                        if (!string.IsNullOrEmpty(acadLocation) && ukInstallPathConfigs != null && !string.IsNullOrEmpty(upiLocation) && upiInstallPathConfigs != null)
                        {
                            foreach (KeyValuePair<string, string> upiConfig in upiInstallPathConfigs)
                            {
                                //match product line ID
                                string searchKey = upiConfig.Key;
                                // Only the part after the last ':' is compared, e.g.
                                // "ACAD-1017:409" and "ACAD-1001:409" both reduce to "409".
                                int idx = searchKey.LastIndexOf(':');

                                if (idx >= 0)
                                {
                                    searchKey = searchKey.Substring(idx + 1);
                                }

                                //find the same language matching product line ID
                                string acadLanguageRegistryKey = null;
                                string acadLanguageLocation = null;

                                if (ukInstallPathConfigs != null)
                                {
                                    foreach (KeyValuePair<string, string> ukconfig in ukInstallPathConfigs)
                                    {
                                        string compareKey = ukconfig.Key;
                                        // idx is reused from the outer search; it is recalculated
                                        // before each use.
                                        idx = compareKey.LastIndexOf(':');

                                        if (idx >= 0)
                                        {
                                            compareKey = compareKey.Substring(idx + 1);
                                        }

                                        if (compareKey == searchKey)
                                        {
                                            acadLanguageRegistryKey = ukconfig.Key;
                                            acadLanguageLocation = ukconfig.Value;
                                            break;
                                        }
                                    }
                                }


                                // When no AutoCAD language key matched, AcadLanguageRegistryKey
                                // falls back to the bare language ID and AcadLanguageLocation
                                // stays null.
                                AutocadDefinition acadDefinition = new AutocadDefinition
                                {
                                    AcadVersion = acadVerKey,
                                    AcadLocation = acadLocation,
                                    AcadKey = acadLanguageKey,
                                    AcadRegistryKey = Path.Combine(baseRegName, acadVerKey, acadLanguageKey ?? ""),
                                    AcadLanguageRegistryKey = acadLanguageRegistryKey != null ? Path.Combine(baseRegName, acadVerKey, acadLanguageRegistryKey) : Path.Combine(baseRegName, acadVerKey, searchKey),
                                    AcadLanguageLocation = acadLanguageLocation,
                                    AcadLanguageKey = acadLanguageKey + ":" + searchKey,
                                    PlantLocation = upiLocation,
                                    PlantKey = moduleKeys.Key ?? "",
                                    PlantRegistryKey = Path.Combine(baseRegName, acadVerKey, moduleKeys.Key ?? ""),
                                    PlantContentFolder = plantContentFolder,
                                    PlantLanguageLocation = upiConfig.Value,
                                    PlantLanguageKey = upiConfig.Key,
                                    PlantLanguageRegistryKey = Path.Combine(baseRegName, acadVerKey, upiConfig.Key)
                                };

                                // Definitions whose derived AutoCAD version is None are dropped.
                                if (acadDefinition.AutoCADVersion != AutoCADVersion.None)
                                {
                                    this.Add(acadDefinition);
                                }
                            }
                        }

                    } //for each key in module keys
                } //for each key in product keys
            }


        }

        /// <summary>
        /// Capture all subkeys of the specified Acad versions
        /// </summary>
        /// <returns>Collection of all PLANT versions installed</returns>
        private static Dictionary<string, List<string>> GetAcadSubKeys(RegistryKey acadBaseReg, string acadVerKey)
        {
            // Throws if the subkey vanished between enumeration and opening, since acadVerReg is
            // dereferenced unchecked.
            RegistryKey acadVerReg = acadBaseReg.OpenSubKey(acadVerKey);
            string acadVerKeyName = acadVerReg.Name;
            Dictionary<string, List<string>> retData = new Dictionary<string, List<string>>();

            string[] acadSubkeys = acadVerReg.GetSubKeyNames();

            if (acadSubkeys != null)
            {
                foreach (string acadSubKey in acadSubkeys)
                {
                    // Only keys starting with "ACAD" (any case) are grouped; others are ignored.
                    if (acadSubKey.StartsWith("ACAD", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] keyParts = acadSubKey.Split(new char[] { '-', ':' });

                        if (retData == null)
                        {
                            retData = new Dictionary<string, List<string>>();
                        }

                        // Groups by the text between the first and second '-' or ':', e.g.
                        // "ACAD-1017:409" gives "1017"; a name with no separator throws here.
                        string prodId = keyParts[1];

                        if (!retData.ContainsKey(prodId))
                        {
                            retData[prodId] = new List<string>();
                        }

                        List<string> baseKeyNames = retData[prodId];

                        // Stored as a full key name so Registry.GetValue can read it directly.
                        string baseKeyName = Path.Combine(acadVerKeyName, acadSubKey);

                        if (!baseKeyNames.Contains(baseKeyName))
                        {
                            baseKeyNames.Add(baseKeyName);
                        }

                        //get any variable subkeys for the specified version/release and language
                        RegistryKey acadLangReg = acadVerReg.OpenSubKey(acadSubKey);
                        string acadLangKeyName = acadLangReg.Name;
                        foreach (string relSubkey in acadLangReg.GetSubKeyNames())
                        {
                            // Each language key's "Variables" subkey is added after it, so lookups
                            // try the language key first.
                            if (relSubkey.Equals("Variables", StringComparison.InvariantCultureIgnoreCase))
                            {
                                baseKeyName = Path.Combine(acadLangKeyName, relSubkey);

                                if (!baseKeyNames.Contains(baseKeyName))
                                {
                                    baseKeyNames.Add(baseKeyName);
                                }
                            } //for we are only interested in Variables subkeys
                        }

                    } //for all subkey that is of product keys

                } //for each subkeys
            } //if not null

            return retData;
        }

        /// <summary>
        /// To find the ACAD installation path maintained in the local registry, and return
        /// the location as string.
        /// </summary>
        /// <param name="moduleKey">Key of the module being evaluated</param>
        /// <param name="baseRegKeys">A collection of registry keys that may have 'AcadLocation' attribute</param>
        /// <returns>ACAD installation path or null of not found</returns>
        private string GetAcadLocation(string moduleKey, List<string> baseRegKeys)
        {
            string retLocation = null;

            foreach (string baseRegKey in baseRegKeys)
            {
                // First key in list order carrying the value wins.
                object locationValue = Registry.GetValue(baseRegKey, "AcadLocation", null);

                if (locationValue != null)
                {
                    // A non-string value still ends the search but yields null.
                    retLocation = locationValue as string;
                    break;
                }
            }

            return retLocation;
        }

        /// <summary>
        /// To find the Plant installation path maintained in the local registry locations
        /// in order of precedence.
        /// </summary>
        /// <param name="moduleKey">Key of the module being evaluated</param>
        /// <param name="baseRegKeys">A collection of registry keys that may have 'GlobUPILocation' attribute</param>
        /// <returns>PLANT installation path or null of not found</returns>
        private string GetPlantLocation(string moduleKey, List<string> baseRegKeys)
        {
            string retLocation = null;

            foreach (string baseRegKey in baseRegKeys)
            {
                object locationValue = Registry.GetValue(baseRegKey, "GlobUPILocation", null);

                if (locationValue != null)
                {
                    retLocation = locationValue as string;
                    break;
                }

                // Second attempt to find a Plant installation path
                locationValue = Registry.GetValue(Path.Combine(baseRegKey, "VerticalEnvPath"), null, null);

                if (locationValue != null)
                {
                    retLocation = locationValue as string;
                    break;
                }
            }

            return retLocation;
        }

        /// <summary>
        /// To find the Plant content folder maintained in the local registry
        /// </summary>
        /// <param name="moduleKey">Key of the module being evaluated</param>
        /// <param name="baseRegKeys">A collection of registry keys that may have a 'PLANTCONTENTFOLDER' subkey</param>
        /// <returns>PLANT content folder or null of not found</returns>
        private string GetPlantContentFolder(string moduleKey, List<string> baseRegKeys)
        {
            string retLocation = null;

            foreach (string baseRegKey in baseRegKeys)
            {
                // An empty value name reads the default value of the PLANTCONTENTFOLDER subkey.
                object locationValue = Registry.GetValue(baseRegKey + "\\" + "PLANTCONTENTFOLDER", string.Empty, null);

                if (locationValue != null)
                {
                    retLocation = locationValue as string;
                    break;
                }
            }

            return retLocation;
        }

        /// <summary>
        /// To find the Language key maintained in the local registry
        /// </summary>
        /// <param name="moduleKey">Key of the module being evaluated</param>
        /// <param name="baseRegKeys">A collection of registry keys that may have 'UPILocation' attribute</param>
        /// <returns>A collection of key => value for the specified module.
        /// where key is the localized language subkey and value is the installation path for that language.
        /// </returns>
        private Dictionary<string, string> GetLanguageLocation(string moduleKey, List<string> baseRegKeys)
        {
            Dictionary<string, string> retData = null;

            foreach (string baseRegKey in baseRegKeys)
            {
                string langKey = null;
                object locationValue = Registry.GetValue(baseRegKey, "UPILocation", null);

                if (locationValue != null)
                {
                    // Keyed by the leaf name, e.g. "ACAD-1017:409" from its full path; a later key
                    // with the same leaf overwrites the earlier one.
                    langKey = GetRegistryKeyLeafName(baseRegKey);

                    if (retData == null)
                    {
                        retData = new Dictionary<string, string>();
                    }

                    retData[langKey] = locationValue as string;
                }
                else
                {
                    // Without a UPILocation value, fall back to the directory of LPUPILocation
                    locationValue = Registry.GetValue(baseRegKey, "LPUPILocation", null);

                    if (locationValue != null)
                    {
                        langKey = GetRegistryKeyLeafName(baseRegKey);

                        if (retData == null)
                        {
                            retData = new Dictionary<string, string>();
                        }

                        // LPUPILocation names a file path, so only its directory is kept.
                        retData[langKey] = Path.GetDirectoryName(locationValue as string);
                    }
                }
            }

            // Null, not empty, when no key carries either value; callers test for null.
            return retData;
        }

        private static string GetRegistryKeyLeafName(string registryKeyPath)
        {
            // A path with no backslash is returned whole.
            int idx = registryKeyPath.LastIndexOf('\\');

            if (idx < 0)
            { 
                return registryKeyPath;
            }

            return registryKeyPath.Substring(idx+1);
        }
        #endregion
    }
}
