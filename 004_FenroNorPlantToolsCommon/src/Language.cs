namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Lists the languages supported by Autodesk Plant 3D/P&amp;ID.
    /// </summary>
    public enum Language
    {
        /// <summary>None of supported languages.</summary>
        None = 0,

        /// <summary>English language.</summary>
        English = 1,

        /// <summary>German language.</summary>
        German = 2
    }
}
