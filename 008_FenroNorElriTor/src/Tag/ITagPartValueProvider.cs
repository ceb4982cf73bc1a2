namespace FenroNor.ElriTor.Tag
{
    public interface ITagPartValueProvider
    {
        /// <summary>
        /// Returns the raw value of a tag part on the given object; currentTagPartValue is the
        /// part's text split from the current tag.
        /// </summary>
        TagPartValue GetValue(PlantObjectId objId, TagPart part, string currentTagPartValue);
    }
}
