/*
 * Extension methods on ModuleKey: IsExe picks out the five EXE members, and AsStringKey maps a key
 * to its short module code.
 */
namespace FenroNor.PlantToolsAllModule
{
	public static class ModuleKeyExtension
	{
		public static bool IsExe(this ModuleKey moduleKey)
		{
			// These are the same five modules whose load flags make AllModuleSettings.IsInsideExe
			// true.
			switch (moduleKey)
			{
				case ModuleKey.MigrationToolEXE:
				case ModuleKey.PlantCenterEXE:
				case ModuleKey.PlantDataManagerEXE:
				case ModuleKey.PlantProjectCreateEXE:
				case ModuleKey.PlantReporterEXE:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Variants of one module share a code, so PlantDataManagerEXE and PlantDataManagerAPI both
		/// give "PDM". None, All, MigrationToolEXE and PlantProjectCreateEXE reach default and give
		/// null, so callers must handle null.
		/// </summary>
		public static string AsStringKey(this ModuleKey moduleKey)
		{
            switch (moduleKey)
            {
                case ModuleKey.PlantCenterEXE: return "PC";
                case ModuleKey.PlantClashDedectionAPI: return "PCD";
                case ModuleKey.PlantDataManagerEXE:
                case ModuleKey.PlantDataManagerAPI: return "PDM";
                case ModuleKey.PlantExpressToolsAPI:
                case ModuleKey.PlantExpressToolsAPI_CADQ: return "PET";
                case ModuleKey.PlantLinkAPI_CADQ:
                case ModuleKey.PlantLinkAPI: return "PL";
                case ModuleKey.PlantReporterEXE: return "PR";
                case ModuleKey.PlantSyncAPI: return "PS";
                case ModuleKey.PlantSpecDrivenAPI: return "PSD";
                default: return null;
            }
        }
	}
}
