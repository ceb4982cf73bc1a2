/*
 * The three choices offered when the data cache cannot be used.
 */
namespace FenroNor.PlantToolsCommon.Cloud
{
    public enum CannotUseDataCacheDialogResult
    {
        ClosePDM = 0,
        CloseProject = 1,
        OpenProject = 2
    }
}
