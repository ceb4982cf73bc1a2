/*
 * Defines change-log entry states and the history fields recorded for each entry.
 */
namespace FenroNor.PlantToolsCommon
{
    public enum ChangeLoggingStatus
    {
        Created = 0,
        Deleted = 1,
        Modified = 2
    }

    public enum ChangeLoggingHistoryProperty
    {
        CreatedAt = 0,
        CreatedBy = 1,
        ModifiedAt = 2,
        ModifiedBy = 3,
    }
}
