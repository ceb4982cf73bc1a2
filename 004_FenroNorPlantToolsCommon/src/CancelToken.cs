/*
 * Holds one settable Cancel flag that code sharing the instance can check.
 */
namespace FenroNor.PlantToolsCommon
{
    public sealed class CancelToken
    {
        public bool Cancel { get; set; }
    }
}
