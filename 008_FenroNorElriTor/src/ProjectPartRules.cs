namespace FenroNor.ElriTor
{
    /// <summary>
    /// The rules of a project part, held by IDatabase_.ProjectRules.
    /// </summary>
    public class ProjectPartRules
    {
    }
}
