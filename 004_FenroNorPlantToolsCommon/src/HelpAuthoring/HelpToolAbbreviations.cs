using System;
using System.Collections.Generic;

namespace FenroNor.PlantToolsCommon.HelpAuthoring
{
    /// <summary>
    /// The tool abbreviations put in front of the type name of a help resource key;
    /// tools not in the table are written without prefix. The same table
    /// is read by the ?-button jump (<see cref="HelpContextJump"/>).
    /// </summary>
    internal static class HelpToolAbbreviations
    {
        /// <summary>
        /// Keys are matched ignoring case. A resource key is the abbreviation followed directly by
        /// the type name, so changing an entry here orphans every resource key already written with
        /// the old prefix.
        /// </summary>
        private static readonly Dictionary<string, string> _map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PlantDataManager", "PDM" },
            { "PlantExpressTools", "PET" },
            { "PlantReporter", "PR" },
            { "PlantSync", "PS" },
            { "PlantSpecDriven", "PSD" },
            { "PlantLink", "PL" },
            { "PlantBatch", "PB" },
            { "PlantDataManagerPlugin", "PDMP" },
            { "PlantDataManagerCommon", "PDMC" },
            { "PluginUtils", "PU" },
            { "PlantProjectConfig", "PPC" },
            { "PlantProjectSetup", "PPS" },
            { "PlantProjectCollaboration", "PPCol" },
            { "PlantToolsCommon", "PTC" },
            { "PlantCommonUI", "PCUI" },
            { "PlantSyncCommon", "PSC" },
            { "PlantSpecDrivenCommon", "PSDC" },
            { "AcPlantCommon", "APC" },
            { "PlantLinkCommon", "PLC" },
            { "PlantProjectCreate", "PPCr" },
            { "MigrationTool", "MT" },
        };

        /// <summary>The abbreviation of a tool, <c>null</c> when the tool carries none.</summary>
        public static string Find(string toolName)
        {
            // A null tool name gives null instead of the exception Dictionary.TryGetValue would
            // throw on a null key.
            return toolName != null && _map.TryGetValue(toolName, out string abbreviation)
                ? abbreviation
                : null;
        }

        /// <summary>Same, as a try-pattern.</summary>
        public static bool TryGet(string toolName, out string abbreviation)
        {
            abbreviation = Find(toolName);
            return abbreviation != null;
        }
    }
}
