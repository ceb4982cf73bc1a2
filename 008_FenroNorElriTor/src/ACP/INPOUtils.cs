namespace FenroNor.ElriTor.ACP
{
    /// <summary>
    /// Utilities for not-placed objects (NPO), held by IDatabase_.NPOxUtils.
    /// </summary>
    public interface INPOUtils
    {
    }
}
