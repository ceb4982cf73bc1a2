namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Class represents a tag part value on a plant object. It includes information
    /// about the original source of the tag part value.
    /// </summary>
    public class TagPartValue
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Gets or sets the original property name.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets the original plant object id the value was derived from.
        /// </summary>
        public PlantObjectId SourceObject { get; set; }
    }
}
