namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// One tag conflict, listed by ITagUniquenessService.GetTagConflicts.
    /// </summary>
    public class TagConflictInfo
    {
    }
}
