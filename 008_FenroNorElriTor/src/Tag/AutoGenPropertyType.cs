namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Whether a tag part is numbered automatically, with a project or a drawing counter.
    /// </summary>
    public enum AutoGenPropertyType
    {
        None,
        Project,
        Drawing
    }
}
