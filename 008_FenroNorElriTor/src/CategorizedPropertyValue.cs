/*
 * Carries one categorized property value as strings, together with the names it is stored and
 * looked up under. ColumnName comes from PropertyUtils.SolvePropertyNameInconsistency. FieldName,
 * CategoryFieldName and CategoryPropertydName put the category and an underscore in front of a
 * name. The pick-list name and type are filled in lazily when ContentType marks the value as a
 * pick list.
 */
using System;

namespace FenroNor.ElriTor
{
    public class CategorizedPropertyValue
    {
        private string _pickListType;
        private string _pickListName;
        /// <summary>
        /// The constructor assigns contentType over this default, so passing null leaves
        /// ContentType null.
        /// </summary>
        private string _contentType = "PnPStringType";
        private string _projectType;
        private string _tableType;

        public CategorizedPropertyValue(
            string categoryName,
            string categoryDisplayName,
            string propertyName,
            string propertyDisplayName,
            string description,
            string value,
            string contentType = "PnPStringType",
            string projectType = null,
            string pickListName = null,
            string pickListType = null)
        {
            this.CategoryName = categoryName;
            this.CategoryDisplayName = categoryDisplayName;
            this.PropertyName = propertyName;
            this.PropertyDisplayName = propertyDisplayName;
            this.Description = description;
            this.Value = value;
            this.ContentType = contentType;
            this.ProjectType = projectType;
            this.PickListName = pickListName;
            this.PickListType = pickListType;
        }

        public string CategoryName { get; set; }

        public string CategoryDisplayName { get; set; }

        public string PropertyName { get; set; }

        public string PropertyDisplayName { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }

        public string ColumnName => PropertyUtils.SolvePropertyNameInconsistency(PropertyName);

        public string FieldName
        {
            get
            {
                // A category of "General", in any letter case, counts as no category. Example:
                // category "general" and column "Tag" give "Tag", while CategoryFieldName gives
                // "general_Tag".
                if (string.IsNullOrEmpty(this.CategoryName) ||
                    this.CategoryName.Equals("General", StringComparison.OrdinalIgnoreCase))
                {
                    return this.ColumnName;
                }

                return GetCategoryFieldName(this.CategoryName, this.ColumnName);
            }
        }

        public static string GetCategoryFieldName(string categoryName, string fieldName)
        {
            return $"{categoryName}_{fieldName}";
        }

        public string CategoryFieldName
        {
            get
            {
                if (string.IsNullOrEmpty(this.CategoryName))
                {
                    return this.ColumnName;
                }

                return GetCategoryFieldName(this.CategoryName, this.ColumnName);
            }
        }

        public string CategoryPropertydName
        {
            get
            {
                if (string.IsNullOrEmpty(this.CategoryName))
                {
                    return this.PropertyName;
                }

                return GetCategoryFieldName(this.CategoryName, this.PropertyName);
            }
        }

        public string PickListName
        {
            get
            {
                // Defaults to FieldName and stores it, so the name is fixed at first read and does
                // not follow later changes to the category or property name.
                if (this.IsLookUpDefinition && string.IsNullOrEmpty(this._pickListName))
                {
                    this._pickListName = this.FieldName;
                }

                return this._pickListName;
            }

            set => this._pickListName = value;
        }

        public string PickListType
        {
            get
            {
                if (this.IsLookUpDefinition && string.IsNullOrEmpty(this._pickListType))
                {
                    // Stored on first read, so once this is set, clearing ContentType's pick-list
                    // status later does not reset it.
                    this._pickListType = "Regular";
                }

                return this._pickListType;
            }

            set => this._pickListType = value;
        }

        public string ContentType { get => this._contentType;
            set => this._contentType = value;
        }

        /// <summary>
        /// Resolves ContentType with Type.GetType, which returns null for a name it cannot find and
        /// throws ArgumentNullException when ContentType is null.
        /// </summary>
        public Type Type => Type.GetType(this.ContentType);

        public string ProjectType { get => this._projectType; set => this._projectType = value; }

        /// <summary>
        /// Case-insensitive. A null ContentType compares as not equal, so it gives false.
        /// </summary>
        public bool IsLookUpDefinition => string.Compare(ContentType, "PnPPickListType", true) == 0;

        public string TableType { get => this._tableType; set => this._tableType = value; }

        public string ValueTooltip { get; set; }
    }
}
