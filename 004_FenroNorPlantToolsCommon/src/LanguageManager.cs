/*
 * Decides which Language the tools use and stores the user's choice. PreferredLanguage and
 * UseAcadLanguage are read from values under the key returned by GetBaseKey,
 * AutoCADCurrentLanguage from the current user's registry, and InstallLanguage from the first
 * installed module. Each result is cached, mostly in AllModuleSettings, so the registry is read
 * only while the cache is empty or marked unloaded. CurrentLanguage combines these, and
 * UpdateLanguage passes that result to PlantToolResources. The setters write the registry and the
 * cache together, and they compare only against the cached value.
 */
namespace FenroNor.PlantToolsCommon
{
    using FenroNor.PlantToolResources;
    using Microsoft.Win32;
    using FenroNor.PlantToolsAllModule;
    using FenroNor.PlantToolLogger;
    using log4net;

    public class LanguageManager : BaseStyleManager
    {
        private static LanguageManager _instance;

        /// <summary>
        /// Codes matched against the first letters of registry strings. CHS and CHT are compared
        /// only as three-letter prefixes after a CH match, and the PreferredLanguage setter writes
        /// CHS for Language.CH.
        /// </summary>
        public const string LanguageKeyEN = "EN";
        public const string LanguageKeyDE = "DE";
        public const string LanguageKeyFR = "FR";
        public const string LanguageKeyIT = "IT";
        public const string LanguageKeyES = "ES";
        public const string LanguageKeyPL = "PL";
        public const string LanguageKeyHU = "HU";
        public const string LanguageKeyCS = "CS";
        public const string LanguageKeyRU = "RU";
        public const string LanguageKeyPT = "PT";
        public const string LanguageKeyCH = "CH";
        public const string LanguageKeyCHS = "CHS";
        public const string LanguageKeyCHT = "CHT";
        public const string LanguageKeyKO = "KO";
        public const string LanguageKeyJP = "JP";


        /// <summary>
        /// Value names read and written under the key returned by GetBaseKey.
        /// </summary>
        public const string RegKeyPreferredLanguage = "PreferredLanguage";
        public const string RegKeyUseAcadLanguage = "UseAcadLanguage";

        private static ILog Log => LogHelper.Log();

        public static LanguageManager Instance
        {
            get
            {
                return _instance ?? (_instance = new LanguageManager());
            }
        }

        /// <summary>
        /// The public constructor also assigns the singleton slot, so the most recently constructed
        /// LanguageManager becomes Instance.
        /// </summary>
        public LanguageManager()
        {
            _instance = this;
        }

        public Language CurrentLanguage
        {
            // Returns AutoCADCurrentLanguage only when AllModuleSettings.IsInsideExe is false and
            // UseAcadLanguage is on; otherwise it returns the preferred language. Reading it can
            // trigger registry reads through those properties.
            get
            {
                Language currentLang = this.PreferredLanguage;
                if (!AllModuleSettings.IsInsideExe)
                {
                    if (this.UseAcadLanguage)
                    {
                        currentLang = this.AutoCADCurrentLanguage;
                    }
                }

                return currentLang;
            }
        }

        /// <summary>
        /// CurrentLanguage is recomputed on each call, so a changed preference or switch takes
        /// effect at the next UpdateLanguage.
        /// </summary>
        public void UpdateLanguage(bool isSettingsChange)
        {
            PlantToolResources.SetResourcesLanguage(this.CurrentLanguage, isSettingsChange);
        }

        public bool UseAcadLanguage
        {
            get
            {
                // UseAcadLanguageIsFromReg marks the cache as loaded. It is set even when the key
                // or value is missing, so the registry is read at most once until the flag is
                // cleared, and the earlier AllModuleSettings.UseAcadLanguage then stays in effect.
                if (!AllModuleSettings.UseAcadLanguageIsFromReg)
                {
                    using RegistryKey regKeyPath = GetBaseKey(false);
                    // A missing key is tolerated on read; only the write path uses the key without
                    // a null check.
                    if (regKeyPath != null)
                    {
                        object dimVal = regKeyPath.GetValue(RegKeyUseAcadLanguage);
                        if (dimVal != null)
                        {
                            AllModuleSettings.UseAcadLanguage = StringUtils.StringToBool(dimVal.ToString(), false);
                        }
                    }

                    AllModuleSettings.UseAcadLanguageIsFromReg = true;
                }
                return AllModuleSettings.UseAcadLanguage;
            }
            set
            {
                // Compares with the cached setting without loading it first. The cache and the
                // loaded flag change only after SetValue returns, so a failed write leaves them as
                // they were.
                if (value != AllModuleSettings.UseAcadLanguage)
                {
                    using RegistryKey regKeyPath = GetBaseKey(true);
                    regKeyPath.SetValue(RegKeyUseAcadLanguage, value);
                    AllModuleSettings.UseAcadLanguage = value;
                    AllModuleSettings.UseAcadLanguageIsFromReg = true;
                }
            }
        }

        public Language AutoCADCurrentLanguage
        {
            get
            {
                // Until UseAcadLanguage has been loaded or set, the cached language is discarded
                // and every call reads the registry again; once the flag is true, a known cached
                // value is reused.
                if (!AllModuleSettings.UseAcadLanguageIsFromReg)
                {
                    AllModuleSettings.AcadLanguage = Language.Unknown;
                }

                if (AllModuleSettings.AcadLanguage == Language.Unknown)
                {
                    using RegistryKey currentUserKeyPath = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD");
                    // CurVer under the opened key names a version subkey whose
                    // LastLaunchedLanguage string is parsed. If any step finds nothing, the result
                    // stays Unknown and the next call tries again.
                    if (currentUserKeyPath != null)
                    {
                        object currVersVal = currentUserKeyPath.GetValue("CurVer");
                        if (currVersVal != null)
                        {
                            string acadVersion = currVersVal.ToString();
                            using RegistryKey acadVersionPath = currentUserKeyPath.OpenSubKey(acadVersion);
                            if (acadVersionPath != null)
                            {
                                object langLaunchedVal = acadVersionPath.GetValue("LastLaunchedLanguage");
                                if (langLaunchedVal != null)
                                {
                                    // The raw string is kept in AcadLanguageKey for
                                    // AutoCADCurrentCultureName, even when it is empty.
                                    AllModuleSettings.AcadLanguageKey = langLaunchedVal.ToString();
                                    if (!string.IsNullOrEmpty(AllModuleSettings.AcadLanguageKey))
                                    {
                                        // Only the first two letters, upper-cased, choose the
                                        // language: a value starting "de" maps to DE, and any
                                        // unrecognised prefix maps to EN.
                                        string langCode = AllModuleSettings.AcadLanguageKey.Substring(0, 2).ToUpper();
                                        switch (langCode)
                                        {
                                            case LanguageKeyDE:
                                                AllModuleSettings.AcadLanguage = Language.DE;
                                                break;
                                            case LanguageKeyFR:
                                                AllModuleSettings.AcadLanguage = Language.FR;
                                                break;
                                            case LanguageKeyIT:
                                                AllModuleSettings.AcadLanguage = Language.IT;
                                                break;
                                            case LanguageKeyES:
                                                AllModuleSettings.AcadLanguage = Language.ES;
                                                break;
                                            case LanguageKeyPL:
                                                AllModuleSettings.AcadLanguage = Language.PL;
                                                break;
                                            case LanguageKeyHU:
                                                AllModuleSettings.AcadLanguage = Language.HU;
                                                break;
                                            case LanguageKeyCS:
                                                AllModuleSettings.AcadLanguage = Language.CS;
                                                break;
                                            case LanguageKeyRU:
                                                AllModuleSettings.AcadLanguage = Language.RU;
                                                break;
                                            case LanguageKeyPT:
                                                AllModuleSettings.AcadLanguage = Language.PT;
                                                break;
                                            case LanguageKeyCH:
                                                AllModuleSettings.AcadLanguage = Language.CH;

                                                // CH is refined by the first three letters: a value
                                                // starting "CHT" gives CHT, while "CHS" or any other
                                                // third letter keeps CH.
                                                string langTypeCode = AllModuleSettings.AcadLanguageKey.Substring(0, 3).ToUpper();
                                                switch (langTypeCode)
                                                {
                                                    case LanguageKeyCHS:
                                                        AllModuleSettings.AcadLanguage = Language.CH;
                                                        break;
                                                    case LanguageKeyCHT:
                                                        AllModuleSettings.AcadLanguage = Language.CHT;
                                                        break;
                                                }

                                                break;
                                            case LanguageKeyKO:
                                                AllModuleSettings.AcadLanguage = Language.KO;
                                                break;
                                            case LanguageKeyJP:
                                                AllModuleSettings.AcadLanguage = Language.JP;
                                                break;
                                            default:
                                                AllModuleSettings.AcadLanguage = Language.EN;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return AllModuleSettings.AcadLanguage;
            }
        }

        public string AutoCADCurrentCultureName
        {
            get
            {
                // Reads AutoCADCurrentLanguage only for its side effect of filling
                // AcadLanguageKey. The result can still be null or empty if no registry read
                // happens or the registry holds no value.
                if (string.IsNullOrEmpty(AllModuleSettings.AcadLanguageKey))
                {
                    _ = this.AutoCADCurrentLanguage;
                }

                return AllModuleSettings.AcadLanguageKey;
            }
        }

        public Language PreferredLanguage
        {
            get
            {
                // Unknown means not yet loaded. A stored preference is parsed like the AutoCAD
                // language string, and any unrecognised non-empty string maps to EN.
                if (AllModuleSettings.PreferredLanguage == Language.Unknown)
                {
                    using (RegistryKey regKeyPath = GetBaseKey(false))
                    {
                        if (regKeyPath != null)
                        {
                            object langVal = regKeyPath.GetValue(RegKeyPreferredLanguage);
                            if (langVal != null)
                            {
                                string language = langVal.ToString().ToUpper();
                                if (!string.IsNullOrEmpty(language))
                                {
                                    string langCode = language.Substring(0, 2).ToUpper();
                                    switch (langCode)
                                    {
                                        case LanguageKeyDE:
                                            AllModuleSettings.PreferredLanguage = Language.DE;
                                            break;
                                        case LanguageKeyFR:
                                            AllModuleSettings.PreferredLanguage = Language.FR;
                                            break;
                                        case LanguageKeyIT:
                                            AllModuleSettings.PreferredLanguage = Language.IT;
                                            break;
                                        case LanguageKeyES:
                                            AllModuleSettings.PreferredLanguage = Language.ES;
                                            break;
                                        case LanguageKeyPL:
                                            AllModuleSettings.PreferredLanguage = Language.PL;
                                            break;
                                        case LanguageKeyHU:
                                            AllModuleSettings.PreferredLanguage = Language.HU;
                                            break;
                                        case LanguageKeyCS:
                                            AllModuleSettings.PreferredLanguage = Language.CS;
                                            break;
                                        case LanguageKeyRU:
                                            AllModuleSettings.PreferredLanguage = Language.RU;
                                            break;
                                        case LanguageKeyPT:
                                            AllModuleSettings.PreferredLanguage = Language.PT;
                                            break;
                                        case LanguageKeyCH:
                                            AllModuleSettings.PreferredLanguage = Language.CH;

                                            string langTypeCode = language.Substring(0, 3).ToUpper();
                                            switch (langTypeCode)
                                            {
                                                case LanguageKeyCHS:
                                                    AllModuleSettings.PreferredLanguage = Language.CH;
                                                    break;
                                                case LanguageKeyCHT:
                                                    AllModuleSettings.PreferredLanguage = Language.CHT;
                                                    break;
                                            }

                                            break;
                                        case LanguageKeyKO:
                                            AllModuleSettings.PreferredLanguage = Language.KO;
                                            break;
                                        case LanguageKeyJP:
                                            AllModuleSettings.PreferredLanguage = Language.JP;
                                            break;
                                        default:
                                            AllModuleSettings.PreferredLanguage = Language.EN;
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Falls back to InstallLanguage when no preference is stored or the stored
                    // string is empty. If that is also Unknown, the next read repeats the registry
                    // lookup.
                    if (AllModuleSettings.PreferredLanguage == Language.Unknown)
                    {
                        AllModuleSettings.PreferredLanguage = this.InstallLanguage;
                    }
                }

                return AllModuleSettings.PreferredLanguage;
            }

            set
            {
                // Setting a value equal to the cached one writes nothing, even if the registry
                // holds something else.
                if (value != AllModuleSettings.PreferredLanguage)
                {
                    using (RegistryKey regKeyPath = GetBaseKey(true))
                    {
                        // Writes a code the getter parses back to the same value: Language.CH is
                        // stored as "CHS", whose first two letters select CH and whose three
                        // letters keep it. CHT round-trips as "CHT". Unknown, EN and any unlisted
                        // value are stored as "EN".
                        string langValue = LanguageKeyEN;
                        switch (value)
                        {
                            case Language.DE:
                                langValue = LanguageKeyDE;
                                break;
                            case Language.FR:
                                langValue = LanguageKeyFR;
                                break;
                            case Language.IT:
                                langValue = LanguageKeyIT;
                                break;
                            case Language.ES:
                                langValue = LanguageKeyES;
                                break;
                            case Language.PL:
                                langValue = LanguageKeyPL;
                                break;
                            case Language.HU:
                                langValue = LanguageKeyHU;
                                break;
                            case Language.CS:
                                langValue = LanguageKeyCS;
                                break;
                            case Language.RU:
                                langValue = LanguageKeyRU;
                                break;
                            case Language.PT:
                                langValue = LanguageKeyPT;
                                break;
                            case Language.CH:
                                langValue = LanguageKeyCHS;
                                break;
                            case Language.CHT:
                                langValue = LanguageKeyCHT;
                                break;
                            case Language.KO:
                                langValue = LanguageKeyKO;
                                break;
                            case Language.JP:
                                langValue = LanguageKeyJP;
                                break;
                            default:
                                langValue = LanguageKeyEN;
                                break;
                        }

                        regKeyPath.SetValue(RegKeyPreferredLanguage, langValue);
                    }

                    // The cache is updated after the write, so the getter does not read the
                    // registry again.
                    AllModuleSettings.PreferredLanguage = value;
                }
            }
        }

        /// <summary>
        /// Cached per instance, unlike the other settings, which live in AllModuleSettings.
        /// </summary>
        private Language _installLanguage;
        public Language InstallLanguage
        {
            get
            {
                // While the field equals Language.Unknown, each read scans
                // ModuleVersion.ModuleMinVersions in enumeration order and takes InstallLanguage
                // from the first key that CheckInstalled reports as installed. If none is
                // installed, it stays Unknown and the scan repeats on the next read.
                if (this._installLanguage == Language.Unknown)
                {
                    foreach (var modVer in ModuleVersion.ModuleMinVersions)
                    {
                        ModuleVersionInfo modInfo = ModuleVersion.CheckInstalled(modVer.Key);
                        if (modInfo != null)
                        {
                            this._installLanguage = modInfo.InstallLanguage;
                            break;
                        }
                    }
                }

                return _installLanguage;
            }
        }
    }
}
