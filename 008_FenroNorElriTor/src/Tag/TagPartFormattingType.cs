namespace FenroNor.ElriTor.Tag
{
    public enum TagPartFormattingType
    {
        /// <summary>
        /// Default value, 0.
        /// </summary>
        NumericOnly,
        TextOnly,
        Mixed
    }
}
