using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// A tag format: the ordered parts a tag value is built from.
    /// </summary>
    public class TagFormat
    {
        private readonly ReadOnlyCollection<TagPart> m_parts;

        /// <summary>
        /// Creates an instance of the TagFormat class.
        /// </summary>
        /// <param name="parts">The tag parts in tag order.</param>
        public TagFormat(IEnumerable<TagPart> parts)
        {
            m_parts = new List<TagPart>(parts).AsReadOnly();
        }

        /// <summary>
        /// Gets the tag parts in tag order.
        /// </summary>
        public ReadOnlyCollection<TagPart> Parts
        {
            get { return m_parts; }
        }
    }
}
