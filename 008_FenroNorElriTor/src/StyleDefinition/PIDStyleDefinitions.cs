namespace FenroNor.ElriTor.StyleDefinition
{
    /// <summary>
    /// The P&amp;ID style definitions, held by IDatabase_.PIDStyleDefinitions.
    /// </summary>
    public class PIDStyleDefinitions
    {
    }
}
