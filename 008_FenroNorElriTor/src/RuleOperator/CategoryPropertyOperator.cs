using System;

namespace FenroNor.ElriTor.RuleOperator
{
    /// <summary>
    /// Class represents a generic operator that containes a category and a property.
    /// </summary>
    public abstract class CategoryPropertyOperator : Operator
    {
        private readonly string m_categoryName;
        private readonly string m_propertyName;

        /// <summary>
        /// Creates an instance of the CategoryPropertyOperator class.
        /// </summary>
        /// <param name="category">Category of interest.</param>
        /// <param name="property">Property of interest.</param>
        protected CategoryPropertyOperator(string category, string property)
        {
            // Empty names are rejected along with null, so every derived operator always holds a
            // non-empty category and property.
            if (string.IsNullOrEmpty(category))
            {
                throw new ArgumentNullException("category");
            }

            if (string.IsNullOrEmpty(property))
            {
                throw new ArgumentNullException("property");
            }

            m_categoryName = category;
            m_propertyName = property;
        }

        /// <summary>
        /// Gets the category name.
        /// </summary>
        public string CategoryName
        {
            get { return m_categoryName; }
        }

        /// <summary>
        /// Gets the property name.
        /// </summary>
        public string PropertyName
        {
            get { return m_propertyName; }
        }
    }
}
