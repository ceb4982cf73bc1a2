/*
 * Holds a file's check-out and check-in status; times are kept as strings, not as parsed dates.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

public sealed class DocFileInfo
{
    public bool CheckedOut { get; set; }
    public string? CheckedOutTime { get; set; }
    public string? CheckOutMachine { get; set; }
    public string? CheckedInTime { get; set; }
    public string? CheckedInBy { get; set; }
    public string? CheckedOutBy { get; set; }
}
