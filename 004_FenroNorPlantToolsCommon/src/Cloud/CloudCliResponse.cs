namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// The values of one "CommandEnded" line, in the order the console wrote them; empty when the
    /// command ended without results.
    /// </summary>
    public sealed class CloudCliResponse
    {
        public CloudCliResponse(string[] results)
        {
            Results = results;
        }

        public string[] Results { get; }
    }
}
