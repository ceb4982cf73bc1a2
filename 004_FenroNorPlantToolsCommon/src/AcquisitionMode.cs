/*
 * Lists three acquisition choices: none, acquire, or override.
 */
namespace FenroNor.PlantToolsCommon
{
    public enum AcquisitionMode
    {
        None,
        Acquire,
        Override
    }
}
