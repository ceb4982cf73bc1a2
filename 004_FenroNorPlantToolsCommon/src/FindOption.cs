namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Options used by CachedData.Find
    /// </summary>
    public enum FindOption
    {
        /// <summary>x1 - Specify case sensitivity.</summary>
        MatchCase = 1,

        /// <summary>x2 - Allow wildcards (*,? or % for instance).</summary>
        UsingWildcards = 2,

        /// <summary>x4 - Search all fields, not only the given column.</summary>
        SearchAllFields = 4
    }
}
