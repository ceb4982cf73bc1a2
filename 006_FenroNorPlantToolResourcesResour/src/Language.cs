namespace FenroNor.PlantToolResources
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
        German = 2,

        // Aliases: UNKNOWN/Unknown/Default (not read or not set yet) = None; EN = English, DE = German.
        UNKNOWN = None, Unknown = None, Default = None, EN = English, DE = German,
        FR, IT, ES, PL, HU, CS, RU, PT, CH, CHT, KO, JP
    }
}
