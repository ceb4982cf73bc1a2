using System;
using System.Globalization;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolResources
{
    /// <summary>
    /// Switches the culture of PlantToolsResources for all modules and tells them about it.
    /// </summary>
    public static class PlantToolResources
    {
        /// <summary>Raised before PlantToolsResources.Culture is changed.</summary>
        public static event EventHandler<LanguageCultureEventArgs> PlantToolsLanguageChanging;

        /// <summary>Raised after PlantToolsResources.Culture has been changed; forms relocalise here.</summary>
        public static event EventHandler<LanguageCultureEventArgs> PlantToolsLanguageChanged;

        /// <summary>
        /// The neutral resources are English. A language without its own culture (None/Unknown)
        /// leaves the culture to the thread's UI culture.
        /// </summary>
        public static void SetResourcesLanguage(Language language, bool isSettingsChange)
        {
            PlantToolsLanguageChanging?.Invoke(null, new LanguageCultureEventArgs(language, true, isSettingsChange));
            PlantToolsResources.Culture = GetCulture(language);
            PlantToolsLanguageChanged?.Invoke(null, new LanguageCultureEventArgs(language, false, isSettingsChange));
        }

        private static CultureInfo GetCulture(Language language)
        {
            switch (language)
            {
                case Language.EN: return CultureInfo.GetCultureInfo("en");
                case Language.DE: return CultureInfo.GetCultureInfo("de");
                case Language.FR: return CultureInfo.GetCultureInfo("fr");
                case Language.IT: return CultureInfo.GetCultureInfo("it");
                case Language.ES: return CultureInfo.GetCultureInfo("es");
                case Language.PL: return CultureInfo.GetCultureInfo("pl");
                case Language.HU: return CultureInfo.GetCultureInfo("hu");
                case Language.CS: return CultureInfo.GetCultureInfo("cs");
                case Language.RU: return CultureInfo.GetCultureInfo("ru");
                case Language.PT: return CultureInfo.GetCultureInfo("pt-BR");
                case Language.CH: return CultureInfo.GetCultureInfo("zh-CN");
                case Language.CHT: return CultureInfo.GetCultureInfo("zh-TW");
                case Language.KO: return CultureInfo.GetCultureInfo("ko");
                case Language.JP: return CultureInfo.GetCultureInfo("ja");
                default: return null;
            }
        }
    }
}
