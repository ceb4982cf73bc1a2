/*
 * Holds the fixed description of one property: its name, display name, category, column name and
 * data type, plus a read-only flag and a description that can change later. QualifiedName and
 * QualifiedDisplayName join the category and a name with an underscore, or return the bare name
 * when the category is null or empty.
 */
namespace FenroNor.ElriTor
{
    using System;

    public class CategorizedProperty
    {
        private readonly string m_name;

        private readonly string m_displayName;

        private readonly string m_category;

        private readonly string m_columnName;

        private bool m_readOnly;

        private string m_description;

        /// <summary>
        /// The constructor always overwrites this with dataType, or with string when dataType is
        /// null, so a property built without a type reports string.
        /// </summary>
        private readonly Type _dataType = typeof(string);

        public CategorizedProperty(string name, string displayName, string category, string columnName, bool
            readOnly, Type dataType = null)
        {
            this.m_name = name;
            this.m_displayName = displayName;
            this.m_category = category;
            this.m_columnName = columnName;
            this.m_readOnly = readOnly;
            this._dataType = dataType != null ? dataType : typeof(string);
        }

        public string Name => this.m_name;

        public string DisplayName => this.m_displayName;

        public string Category => this.m_category;

        public string ColumnName => this.m_columnName;

        public bool ReadOnly { get => this.m_readOnly; set => this.m_readOnly = value; }

        public string Description { get => this.m_description; set => this.m_description = value; }

        public string QualifiedName
        {
            get
            {
                if (string.IsNullOrEmpty(this.Category))
                {
                    return this.Name;
                }

                // Example: category "Pipe" and name "Size" give "Pipe_Size". Unlike FieldName in
                // CategorizedPropertyValue, a category of "General" is not dropped here.
                return this.Category + "_" + this.Name;
            }
        }

        public string QualifiedDisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(this.Category))
                {
                    return this.DisplayName;
                }

                return this.Category + "_" + this.DisplayName;
            }
        }

        public Type DataType => this._dataType;
    }
}
