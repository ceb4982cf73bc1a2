namespace FenroNor.ElriTor
{
    /// <summary>
    /// The role of the given object in the relationships looked up by IDatabase_.GetRelationships.
    /// </summary>
    public enum RelationshipRole
    {
        Owner,
        Owned
    }
}
