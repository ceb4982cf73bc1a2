namespace FenroNor.ElriTor
{
    /// <summary>
    /// Symbol standard, read from prefixes such as "ePIP_" by PlantUtils.GetStandardTypeFromString.
    /// </summary>
    public enum StandardType
    {
        Unknown,
        PIP,
        DIN,
        ISO,
        ISA,
        JIS
    }
}
