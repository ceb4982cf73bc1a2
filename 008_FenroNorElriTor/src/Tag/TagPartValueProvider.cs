using System;

namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Class takes a plant object and a tag part and determines the raw value for
    /// that tag part.
    /// </summary>
    public class TagPartValueProvider : ITagPartValueProvider
    {
        private readonly IProjectPart_ m_prjPart;
        private readonly IObjectDataAccessor m_objectDataAccessor;

        /// <summary>
        /// Creates an instance of the TagPartValueProvider class.
        /// </summary>
        /// <param name="prjPart">IProjectPart_ desired.</param>
        /// <param name="objectDataAccessor">Object Data Access object.</param>
        public TagPartValueProvider(IProjectPart_ prjPart, IObjectDataAccessor objectDataAccessor)
        {
            m_prjPart = prjPart;
            m_objectDataAccessor = objectDataAccessor;
        }

        /// <summary>
        /// Tries to determine the value of a tag part on a given plant object.
        /// </summary>
        /// <param name="objId">Object id from where to find the tag part value.</param>
        /// <param name="part">Tag part of interest.</param>
        /// <param name="currentTagPartValue">Current tag part value.</param>
        /// <returns>Raw value of tag part from the object.</returns>
        public TagPartValue GetValue(PlantObjectId objId, TagPart part, string currentTagPartValue)
        {
            // Members not set by a case stay at their defaults; SourceObject then keeps its
            // default id and the part is left out of the source list built by TagValueBuilder.
            var tagPart = new TagPartValue();

            switch (part.TagPartType)
            {
                // Parts with no object source keep the text split from the current tag, so a value
                // typed by the user survives a rebuild.
                case TagPartType.Empty:
                case TagPartType.FormatOnly:
                    {
                        tagPart.Value = currentTagPartValue;
                        break;
                    }

                case TagPartType.TargetObject:
                    {
                        tagPart.Value = m_objectDataAccessor.GetObjectProperty(objId, part.Property);
                        tagPart.SourceObject = objId;
                        tagPart.PropertyName = part.Property;
                        break;
                    }

                case TagPartType.OtherObject:
                    {
                        // The object itself is used when it already is of the requested class or
                        // category; otherwise the first related object of that type is looked up.
                        if (m_prjPart.Database.IsObjectOfClassType(objId, part.ClassOrCategory))
                        {
                            tagPart.Value = m_objectDataAccessor.GetObjectProperty(objId, part.Property);
                            tagPart.PropertyName = part.Property;
                            tagPart.SourceObject = objId;
                        }
                        else
                        {
                            var nextObjId = m_prjPart.Database.GetRelatedObjectOfType(objId, part.ClassOrCategory);
                            // With no valid related object, Value stays null and the part formats
                            // as an empty value.
                            if (nextObjId.IsValid)
                            {
                                tagPart.SourceObject = nextObjId;
                                tagPart.Value = m_objectDataAccessor.GetObjectProperty(nextObjId, part.Property);
                                tagPart.PropertyName = part.Property;
                            }
                        }

                        break;
                    }
                case TagPartType.Project:
                    {
                        tagPart.Value = m_prjPart.GetProjectProperty(part.ClassOrCategory, part.Property);
                        tagPart.PropertyName = part.Property;
                        break;
                    }

                case TagPartType.Drawing:
                    {
                        tagPart.Value = GetDrawingProperty(objId, part.ClassOrCategory, part.Property);
                        tagPart.PropertyName = part.Property;
                        break;
                    }
                default:
                    // Any new TagPartType value must get a case here or building a tag will throw.
                    throw new ArgumentOutOfRangeException();
            }

            return (tagPart);
        }

        private string GetDrawingProperty(PlantObjectId objId, string category, string property)
        {
            // Only the first drawing the object belongs to is consulted; an object in no drawing
            // yields null.
            var drawingGuides = m_prjPart.Database.GetObjectDrawingGuids(objId);
            if (drawingGuides == null || drawingGuides.Count <= 0)
            {
                return null;
            }
            return (m_prjPart.GetDrawingProperty(drawingGuides[0], category, property));
        }
    }
}
