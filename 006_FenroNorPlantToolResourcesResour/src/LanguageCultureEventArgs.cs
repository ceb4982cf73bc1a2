using System;

namespace FenroNor.PlantToolResources
{
    /// <summary>
    /// Payload of PlantToolResources.PlantToolsLanguageChanging and PlantToolsLanguageChanged.
    /// IsChanging tells which of the two events is raised, so one handler can serve both.
    /// </summary>
    public class LanguageCultureEventArgs : EventArgs
    {
        public LanguageCultureEventArgs(Language language, bool isChanging, bool isSettingsChange)
        {
            Language = language;
            IsChanging = isChanging;
            IsSettingsChange = isSettingsChange;
        }

        public Language Language { get; }

        public bool IsChanging { get; }

        /// <summary>True when the user changed the language in the settings.</summary>
        public bool IsSettingsChange { get; }
    }
}
