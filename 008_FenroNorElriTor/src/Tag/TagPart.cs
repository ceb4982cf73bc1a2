namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// One part (field) of a tag format: where its value comes from, how it is formatted and the
    /// separator that follows it.
    /// </summary>
    public class TagPart
    {
        private readonly TagPartFormatting m_formatting;

        /// <summary>
        /// Creates an instance of the TagPart class.
        /// </summary>
        /// <param name="tagPartType">Where the value of the part comes from.</param>
        /// <param name="classOrCategory">Class of the other object, or category of the project or
        /// drawing property.</param>
        /// <param name="property">Property holding the value.</param>
        /// <param name="formatString">Formatting mask (N, A, a and *), see TagPartFormatting.</param>
        /// <param name="separator">Separator placed after the part.</param>
        /// <param name="autoGenPropertyType">Whether the value is numbered per project or per
        /// drawing.</param>
        /// <param name="autoGenProperty">Name of the counter for auto-generated values.</param>
        public TagPart(TagPartType tagPartType, string classOrCategory, string property, string formatString,
            string separator, AutoGenPropertyType autoGenPropertyType = AutoGenPropertyType.None,
            string autoGenProperty = null)
        {
            TagPartType = tagPartType;
            ClassOrCategory = classOrCategory;
            Property = property;
            Separator = separator ?? string.Empty;
            AutoGenPropertyType = autoGenPropertyType;
            AutoGenProperty = autoGenProperty;
            m_formatting = new TagPartFormatting(formatString ?? string.Empty);
        }

        public TagPartType TagPartType { get; }

        public string ClassOrCategory { get; }

        public string Property { get; }

        public string Separator { get; }

        public AutoGenPropertyType AutoGenPropertyType { get; }

        public string AutoGenProperty { get; }

        /// <summary>
        /// Formats a raw value with the part's formatting mask.
        /// </summary>
        /// <param name="value">Raw value to format.</param>
        /// <returns>Formatted value.</returns>
        public string GenerateFormattedValue(object value)
        {
            return m_formatting.ApplyValueFormatting(value);
        }
    }
}
