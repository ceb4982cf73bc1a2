using System;

namespace FenroNor.ElriTor
{
    /// <summary>
    /// Definition of one property of a class, with its attributes and whether each attribute is
    /// inherited.
    /// </summary>
    public interface IClassPropertyDefinition
    {
        #region Public members
        
        /// <summary>
        /// The name of the property. Should be unique in the class.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Localized display name of the property.
        /// </summary>
        string LocalizedDisplayName
        {
            get;
        }

        /// <summary>
        /// The "Hidden" attribute of a property.
        /// </summary>
        bool Hidden
        {
            get;
            set;
        }

        /// <summary>
        /// The "ReadOnly" attribute of a property.
        /// </summary>
        bool ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if the proeprty is the "ExtensionColumn". The parent class should have this property defiation and the child class as well.
        /// </summary>
        bool IsExtensionColumn
        {
            get;
        }

        /// <summary>
        /// The display name of the property.
        /// </summary>
        string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// The parent of the current property. Cannot be null.
        /// </summary>
        IClassDefinition ClassDefinition
        {
            get;
        }

        /// <summary>
        /// Determine if the property is user visible based on the "Hidden" property and an internal options of the property.
        /// </summary>
        bool IsUserVisible
        {
            get;
        }

        /// <summary>
        /// Determine if the property is inherited from the base class.
        /// </summary>
        bool IsInherited
        {
            get;
        }

        /// <summary>
        /// Get the data type of the property.
        /// </summary>
        Type DataType
        {
            get;
        }

        /// <summary>
        /// Get the property display name.
        /// </summary>
        string UserDisplayName
        {
            get;
        }

        /// <summary>
        /// The "Description" attribute of the property.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Get the property type.
        /// </summary>
        string PropertyType
        {
            get;
        }

        /// <summary>
        /// Determine if the "Description" attribute is inherited from base class.
        /// </summary>
        bool IsDescriptionInherited
        {
            get;
        }

        /// <summary>
        /// Determine if the "DefaultValue" attribute is inherited from base class.
        /// </summary>
        bool IsDefaultValueInherited
        {
            get;
        }

        /// <summary>
        /// Determine if the "Hidden" attribute is inherited from base class.
        /// </summary>
        bool IsHiddenAttributeInherited
        {
            get;
        }

        /// <summary>
        /// Determine if the "DisplayName" attribute is inherited from base class.
        /// </summary>
        bool IsDisplayNameAttributeInherited
        {
            get;
        }

        /// <summary>
        /// Determine if the "ReadOnly" attribute is inherited from base class.
        /// </summary>
        bool IsReadOnlyInherited
        {
            get;
        }

        /// <summary>
        /// Determine if the "SelectionListType" attribute is inherited from base class.
        /// </summary>
        bool IsSelectionListTypeInherited
        {
            get;
        }

        /// <summary>
        /// The default value of this property. If the default value is not defined (regular value or inherited) an empty string will be return.
        /// </summary>
        string DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if the property is a regular PickList column.
        /// </summary>
        bool IsRegularPickListColumn
        {
            get;
        }

        /// <summary>
        /// Determine if the property is a symbol PickList column.
        /// </summary>
        bool IsSymbolPickListColumn
        {
            get;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Retrieve the pick list name.
        /// </summary>
        /// <returns>The name of the pick list or string empty.</returns>
        string GetPicklistName();

        /// <summary>
        /// Rename the pick list to a new one.
        /// </summary>
        /// <param name="newPickListName">The new pick list name.</param>
        void SetPicklistName(string newPickListName);

        /// <summary>
        /// The Remove methods drop the property's own attribute, so the inherited value applies
        /// again.
        /// </summary>
        void RemoveDescriptionAttribute();

        void RemoveHiddenAttribute();

        void RemoveReadOnlyAttribute();

        void RemoveDefaultValueAttribute();

        void RemovePicklistAttribute();

        #endregion
    }
}
