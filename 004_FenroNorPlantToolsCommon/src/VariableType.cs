namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// The file name variable types.
    /// </summary>
    internal enum VariableType
    {
        /// <summary>A path variable.</summary>
        PathVariable,

        /// <summary>A string variable.</summary>
        String,

        /// <summary>An internal variable.</summary>
        Internal
    }
}
