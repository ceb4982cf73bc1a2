namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Enum that describes the filter type.
    /// </summary>
    public enum FilterType
    {
        /// <summary>Filter .NET class.</summary>
        Net,

        /// <summary>Filter X,Y,Z path.</summary>
        AcPnP
    }
}
