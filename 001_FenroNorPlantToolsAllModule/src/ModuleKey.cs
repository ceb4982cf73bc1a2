/*
 * Names the modules the tools can run as, with separate EXE and API members; None is 0, All is 1,
 * and the members after All count up from 2.
 */
namespace FenroNor.PlantToolsAllModule
{
	public enum ModuleKey
	{
		None,
		All = 1,
		MigrationToolEXE,
		PlantCenterEXE,
		PlantClashDedectionAPI,
		PlantDataManagerAPI,
		PlantDataManagerEXE,
		PlantExpressToolsAPI,
		PlantExpressToolsAPI_CADQ,
		PlantLinkAPI,
		PlantLinkAPI_CADQ,
		PlantProjectCreateEXE,
        PlantReporterEXE,
        PlantSyncAPI,
        PlantSpecDrivenAPI
    }
}
