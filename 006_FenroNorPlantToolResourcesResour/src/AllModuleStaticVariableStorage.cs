using System;
using System.Collections.Generic;
using System.IO;

namespace FenroNor.PlantToolResources
{
    /// <summary>
    /// Process-wide values shared by all modules. 001 AllModuleSettings forwards to these, and
    /// every module loads this one assembly, so all of them see the same values.
    /// </summary>
    public static class AllModuleStaticVariableStorage
    {
        public static bool IsRibbonHelpPluginInitialised { get; set; }
        public static object HelpViewerObject { get; set; }

        public static bool IsMigrationToolEXELoaded { get; set; }
        public static bool IsPlantCenterEXELoaded { get; set; }
        public static bool IsPlantClashDedectionAPILoaded { get; set; }
        public static bool IsPlantDataManagerAPILoaded { get; set; }
        public static bool IsPlantDataManagerEXELoaded { get; set; }
        public static bool IsPlantExpressToolsAPILoaded { get; set; }
        public static bool IsPlantLinkAPILoaded { get; set; }
        public static bool IsPlantProjectCreateEXELoaded { get; set; }
        public static bool IsPlantReporterEXELoaded { get; set; }
        public static bool IsPlantSyncAPILoaded { get; set; }
        public static bool IsPlantSpecDrivenAPILoaded { get; set; }

        public static bool AreAllModuleEventsSet { get; set; }
        public static bool IsModuleVersionChecked { get; set; }
        public static bool HasLanguageRegistryWatcher { get; set; }

        /// <summary>Both start as Language.Unknown, which means "not read yet".</summary>
        public static Language PreferredLanguage { get; set; }
        public static Language AcadLanguage { get; set; }
        public static bool UseAcadLanguage { get; set; }
        public static bool UseAcadLanguageIsFromReg { get; set; }
        public static string AcadLanguageKey { get; set; }

        public static string PreferredSkinStyle { get; set; }
        public static bool IsCustomerDevelopVersion { get; set; }

        public static Dictionary<string, DateTime> LastTimeConnectionSettingsChanged { get; } = new Dictionary<string, DateTime>();
        public static List<Guid> NonModalLocks { get; } = new List<Guid>();

        /// <summary>
        /// The shared library folder of all modules (it holds UpdateInstaller.exe); the same folder
        /// that the License Manager builds in its Program.GeneralDllPath.
        /// </summary>
        public static string GeneralDllPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BelvoVia Consult", "PlantTools", "General", "Libraries");
    }
}
