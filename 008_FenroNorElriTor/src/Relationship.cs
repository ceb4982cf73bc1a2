namespace FenroNor.ElriTor
{
    /// <summary>
    /// One relationship row, returned by IDatabase_.GetRelationships.
    /// </summary>
    public class Relationship
    {
    }
}
