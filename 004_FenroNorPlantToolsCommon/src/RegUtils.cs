/*
 * Builds AutoCAD product registry paths from a process-wide AutoCAD version, plant type and
 * language, and reads string values under them. The global product root comes from
 * AutoCADRegistryUtil and is cached; the machine root adds ':' and the language culture id, and is
 * cached as well. Setting any of the three static properties clears both caches, so the next read
 * rebuilds the paths from the new values. The value readers join a hive name, the machine root and
 * an optional key into a full path for Registry.GetValue.
 */
using System;
using System.Text;
using Microsoft.Win32;
using FenroNor.PlantToolResources;
using System.IO;

namespace FenroNor.PlantToolsCommon
{
    public class RegUtils
    {
        private delegate uint RegistryRootKeyGetter(StringBuilder regkey, uint size);
        private static string _globalRegistryRootKey;
        private static string _machineProductRegistryRootKey;

        #region StaticVariables
        /// <summary>
        /// The getters throw on None and on Language.UNKNOWN, so version and language must be
        /// assigned before any path is built; plant type starts as Plant3D, so its getter works
        /// without being set.
        /// </summary>
        private static AutoCADVersion _autoCADVersion = AutoCADVersion.None;
        private static PlantType _plantType = PlantType.Plant3D;
        private static Language _language = 0;

        public static AutoCADVersion AutoCADVersion
        {
            get
            {
                if (_autoCADVersion == AutoCADVersion.None)
                    throw new Exception("AutoCADVersion not set");

                return _autoCADVersion;
            }

            set
            {
                // Clears the cached roots even when the same value is assigned again.
                ClearStaticVariables();
                _autoCADVersion = value;
            }
        }

        public static PlantType PlantType
        {
            get
            {
                if (_plantType == PlantType.None)
                    throw new Exception("PlantType not set");

                return _plantType;
            }

            set
            {
                ClearStaticVariables();
                _plantType = value;
            }
        }

        public static Language Language
        {
            get
            {
                if (_language == Language.UNKNOWN)
                    throw new Exception("Language not set");

                return _language;
            }

            set
            {
                ClearStaticVariables();
                _language = value;
            }
        }
        #endregion

        #region Registry key entries

        public static string HKEY_CURRENT_USER { get { return "HKEY_CURRENT_USER"; } }

        public static string HKEY_LOCAL_MACHINE { get { return "HKEY_LOCAL_MACHINE"; } }

        private static string PlantCommon { get { return "PlantCommon"; } }

        private static string VerticalEnvPath { get { return "VerticalEnvPath"; } }

        private static string UserAppDataFolderFormat { get { return "UserAppDataFolderFormat"; } }

        private static string RoamableRootFolder { get { return "RoamableRootFolder"; } }

        private static string LangAbbrev { get { return "LangAbbrev"; } }

        private static string HelpBaseURL { get { return "HelpBaseURL"; } }

        private static string HelpUrlFormat { get { return "HelpUrlFormat"; } }

        #endregion

        private static void ClearStaticVariables()
        {
            _globalRegistryRootKey = null;
            _machineProductRegistryRootKey = null;
        }

        public static string GetGlobalProductRegRoot()
        {
            // Cached in a static string; an empty result is not kept, so the next call fetches it
            // again.
            if (string.IsNullOrEmpty(_globalRegistryRootKey))
                _globalRegistryRootKey = AutoCADRegistryUtil.GetVersionRootKey(AutoCADVersion, PlantType, false, false);

            return _globalRegistryRootKey;
        }

        public static string GetMachineProductRegRoot()
        {
            if (string.IsNullOrEmpty(_machineProductRegistryRootKey))
                _machineProductRegistryRootKey = GetGlobalProductRegRoot() + ":" + LanguageHelper.GetLanguageCultureId(Language);

            return _machineProductRegistryRootKey;
        }

        #region GetProductRegRoot helper methods

        /// <summary>
        /// Asks the getter to fill a 2048-character buffer and treats the return value as a
        /// character count. A count of 0 or an empty buffer means no root; exactly 2047 is taken to
        /// mean a full buffer whose text may be cut off.
        /// </summary>
        private static string GetProductRegRootWorker(RegistryRootKeyGetter getter)
        {
            StringBuilder buffer = new StringBuilder(2048);
            uint nChars = getter(buffer, 2048);

            if (nChars == 0 || buffer.Length == 0)
                throw new RegUtilsProductRegRootEmptyOrNullException();

            string regRoot = buffer.ToString();

            if (nChars > 0 && (nChars == 2047))
                throw new RegUtilsProductRegRootTruncatedException();

            return regRoot;
        }

        public class RegUtilsException : Exception
        {
            public RegUtilsException()
                : base()
            {
            }
        }

        public class RegUtilsProductRegRootEmptyOrNullException : RegUtilsException
        {
            public RegUtilsProductRegRootEmptyOrNullException()
                : base()
            {
            }
        }

        public class RegUtilsProductRegRootTruncatedException : RegUtilsException
        {
            public RegUtilsProductRegRootTruncatedException()
                : base()
            {
            }
        }
        #endregion

        #region GetValue functions
        /// <summary>
        /// Example: hive HKEY_LOCAL_MACHINE and key PlantCommon give HKEY_LOCAL_MACHINE\, then the
        /// machine root, then \PlantCommon. A null valueName reads the key's default value; the
        /// result is null when the key is missing or the value is not a string.
        /// </summary>
        public static string GetAcadRegKeyValueString(string hiveName, string keyName, string valueName)
        {
            StringBuilder sb = new StringBuilder(hiveName);
            sb.Append("\\");
            sb.Append(GetMachineProductRegRoot());
            if (keyName != null && keyName.Length > 0)
            {
                sb.Append("\\");
                sb.Append(keyName);
            }

            return Registry.GetValue(sb.ToString(), valueName, null) as String;
        }

        /// <summary>
        /// Turns a missing or empty value into a plain Exception whose message is the key name,
        /// which is null for values read from the root itself.
        /// </summary>
        public static string GetHKLMAcadRegKeyValueString(string keyName, string valueName)
        {
            string val = GetAcadRegKeyValueString(HKEY_LOCAL_MACHINE, keyName, valueName);
            if (val == null || val.Length == 0)
            {
                //  Value not found
                throw new System.Exception(keyName);
            }
            return val;
        }

        /// <summary>
        /// VerticalEnvPath is used as the key name here, so this reads that key's default value.
        /// </summary>
        public static string GetLocalMachineVerticalEnvPath()
        {
            return GetAcadRegKeyValueString(HKEY_LOCAL_MACHINE, VerticalEnvPath, null);
        }

        /// <summary>
        /// An empty file name gives an empty string without reading the registry; a missing
        /// registry value makes Path.Combine throw on the null path.
        /// </summary>
        public static string GetAcadVerticalPath(string filename, string verticalEnvPath = null)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                if (string.IsNullOrEmpty(verticalEnvPath))
                {
                    verticalEnvPath = GetLocalMachineVerticalEnvPath();
                }
                return Path.Combine(verticalEnvPath, filename);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a format string from PlantCommon\HelpUrlFormat and fills {0} with HelpBaseURL, {1}
        /// with the upper-cased language abbreviation and {2} with the context id. Any failure,
        /// such as a missing value or a bad format string, yields an empty string.
        /// </summary>
        public static string GetWBHUrl(string ContextId)
        {
            try
            {
                return string.Format(GetRegValueString(PlantCommon, HelpUrlFormat),
                    GetHKLMAcadRegKeyValueString(null, HelpBaseURL),
                    AppLangAbbrev.ToUpperInvariant(),
                    ContextId);
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Read from the registry on every access, not cached; throws when the value is missing.
        /// </summary>
        public static string AppLangAbbrev
        {
            get
            {
                return GetHKLMAcadRegKeyValueString(null, LangAbbrev);
            }
        }

        private static string GetRegValueString(string appName, string valueName)
        {
            return GetHKLMAcadRegKeyValueString(appName, valueName);
        }

        /// <summary>
        /// Uses the current user's RoamableRootFolder under the machine root, plus appName, when
        /// that value is set. Otherwise it fills the PlantCommon UserAppDataFolderFormat with {0}
        /// the roaming application-data folder, {1} the language abbreviation and {2} appName.
        /// </summary>
        public static string UserAppDataFolder(string appName)
        {
            string result = string.Empty;

            string roamingPath = GetAcadRegKeyValueString(HKEY_CURRENT_USER, null, RoamableRootFolder);

            if (string.IsNullOrEmpty(roamingPath))
            {
                string userAppDataFolderFormat = GetHKLMAcadRegKeyValueString(PlantCommon, UserAppDataFolderFormat);
                result = string.Format(userAppDataFolderFormat, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppLangAbbrev, appName);
            }
            else
            {
                result = Path.Combine(roamingPath, appName);
            }

            return result;
        }

        #endregion
    }
}
