/*
 * Exposes a read-write acquisition mode for a cell.
 */
namespace FenroNor.ElriTor
{
    using FenroNor.PlantToolsCommon;

    public interface IAcquisitionCell
    {
        AcquisitionMode AcquisitionMode { get; set; }
    }
}
