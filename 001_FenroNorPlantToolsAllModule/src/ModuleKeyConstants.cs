/*
 * Short module codes; the first eight match the literals ModuleKeyExtension.AsStringKey returns,
 * and the last has no ModuleKey member, so changing a code means editing both files.
 */
namespace FenroNor.PlantToolsAllModule
{
	public static class ModuleKeyConstants
	{
		public const string ModuleKey_PlantCenter = "PC";
		public const string ModuleKey_PlantClashDetection = "PCD";
		public const string ModuleKey_PlantDataManager = "PDM";
		public const string ModuleKey_PlantExpressTools = "PET";
		public const string ModuleKey_PlantLink = "PL";
		public const string ModuleKey_PlantReporter = "PR";
		public const string ModuleKey_PlantSync = "PS";
        public const string ModuleKey_PlantSpecDriven = "PSD";
        public const string ModuleKey_welririaLicenseManager = "ALM";
	}
}
