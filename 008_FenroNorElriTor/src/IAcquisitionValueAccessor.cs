/*
 * Reads and sets a value's acquisition mode, and reads its value, acquisition source and read-only
 * state.
 */
namespace FenroNor.ElriTor
{
    using FenroNor.PlantToolsCommon;

    public interface IAcquisitionValueAccessor
    {
        AcquisitionMode GetAcquisitionMode();
        void SetAcquisitionMode(AcquisitionMode mode);
        object GetValue();
        string GetAcquisitionSource();
        bool IsPropertyReadOnly { get; }
    }
}
