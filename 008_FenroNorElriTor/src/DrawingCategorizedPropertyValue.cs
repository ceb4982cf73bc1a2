/*
 * Adds a DrawingGuid string to a categorized property value. The constructor passes null for
 * ProjectType, and DrawingGuid can be set only by that constructor.
 */
namespace FenroNor.ElriTor
{
    public class DrawingCategorizedPropertyValue : CategorizedPropertyValue
    {
        public DrawingCategorizedPropertyValue(
            string drawingGuid,
            string categoryName,
            string categoryDisplayName,
            string propertyName,
            string propertyDisplayName,
            string description,
            string value,
            string contentType = "PnPStringType",
            string pickListName = null,
            string pickListType = null) : base(
            categoryName,
            categoryDisplayName,
            propertyName,
            propertyDisplayName,
            description,
            value,
            contentType,
            null,
            pickListName,
            pickListType)
        {
            this.DrawingGuid = drawingGuid;
        }

        public string DrawingGuid { get; private set; }
    }
}
