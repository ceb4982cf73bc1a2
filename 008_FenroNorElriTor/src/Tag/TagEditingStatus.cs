namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// The tag editing state of a database, held by IDatabase_.TagEditingStatus.
    /// </summary>
    public class TagEditingStatus
    {
    }
}
