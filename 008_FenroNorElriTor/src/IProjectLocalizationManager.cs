namespace FenroNor.ElriTor
{
    /// <summary>
    /// Localized project texts, held by IDatabase_.ProjectLocalizationManager.
    /// </summary>
    public interface IProjectLocalizationManager
    {
    }
}
