/*
 * Logs resource-language switches by attaching one handler to both the changing and the changed
 * events of PlantToolResources. Removing before adding makes repeated AddEventHandler calls leave
 * a single subscription per event, and the handler tells the two events apart through IsChanging.
 */
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.PlantToolsCommon
{
    using FenroNor.PlantToolResources;

    public static class LanguageChangeLog
    {
        private static ILog Log => LogHelper.Log();

        public static void AddEventHandler()
        {
            PlantToolResources.PlantToolsLanguageChanged -= SetResourcesLanguage;
            PlantToolResources.PlantToolsLanguageChanged += SetResourcesLanguage;
            PlantToolResources.PlantToolsLanguageChanging -= SetResourcesLanguage;
            PlantToolResources.PlantToolsLanguageChanging += SetResourcesLanguage;
        }

        private static void SetResourcesLanguage(object sender, LanguageCultureEventArgs e)
        {
            if (e.IsChanging)
            {
                Log.Info($"Set language <{e.Language.ToString()}> ({e.IsSettingsChange})");
            }
            else
            {
                Log.Info("language changed");
            }
        }
    }
}
