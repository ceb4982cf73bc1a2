namespace FenroNor.ElriTor
{
    /// <summary>
    /// The member names are the project part names (see PlantUtils.GetPartName).
    /// </summary>
    public enum ProjectPartType
    {
        Unknown,
        PnId,
        Piping,
        Iso,
        Ortho,
        Misc
    }
}
