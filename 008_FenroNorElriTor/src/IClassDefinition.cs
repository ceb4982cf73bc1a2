using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace FenroNor.ElriTor
{
    /// <summary>
    /// Definition of a class in the class hierarchy, including its properties, style attributes and
    /// inheritance.
    /// </summary>
    public interface IClassDefinition
    {        
        #region Public members

        /// <summary>
        /// Hierarchy structure according the parent-child relationship
        /// Foy example
        /// If the class "Gate Valve" is a child of the class "Valve" and the class "Valve" is a child of the class "PID Component" this property will be { "PID_Component", "Valve", "Gate_Valve" }
        /// </summary>
        StringCollection GetClassPath();
        
        /// <summary>
        /// Indicate if the current class contains a property with the specified name.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>True if the class contains the property otherwise false.</returns>
        bool HasProperty(string propertyName);

        /// <summary>
        /// The Delete methods remove the class's own attribute, so the value is inherited from the
        /// base class again.
        /// </summary>
        void DeleteAnnotationStyleClassAttribute();

        void DeleteGraphicalStyleNameClassAttribute();

        void DeleteTagFormatNameClassAttribute();

        void DeleteSubstitutionClassAttribute();

        void DeleteSupportedStandardsClassAttribute();

        void DeleteHasFlowDirectionClassAttribute();

        /// <summary>
        /// Indicate if the current class contains a property with the specified name.
        /// </summary>
        /// <param name="propName">The name of the property</param>
        /// <returns>True if the class contains the property otherwise false.</returns>
        bool IsPropertyNameInUse(string propName);

        /// <summary>
        /// Get all related classes of the current class.
        /// </summary>
        /// <returns>Related classes. The current class is always the last for all .NET versions. To retrieve all drived classes use method "Append"</returns>
        ReadOnlyCollection<IClassDefinition> GetDerivedClasses();

        /// <summary>
        /// Get a derived class definition by its name.
        /// </summary>
        IClassDefinition GetDerivedClassDefinition(string className);

        /// <summary>
        /// Get a particular property of the class by its name.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        /// <returns>The PropertyDefinition object or null, if not exists.</returns>
        IClassPropertyDefinition GetProperty(string name);

        /// <summary>
        /// Clone current class with all properties and assign attibutes from another class.
        /// </summary>
        /// <param name="sourceClass">Another class</param>
        void AddNewClass(IClassDefinition sourceClass);

        /// <summary>
        /// Clone another property and add it to the current class.
        /// </summary>
        /// <param name="sourceClassProperty">The original property for cloning.</param>
        /// <returns>The created instance of the IClassPropertyDefinition interface.</returns>
        IClassPropertyDefinition AddNewProperty(IClassPropertyDefinition sourceClassProperty);

        /// <summary>
        /// Removes the property from the class data.
        /// If property was deleted succesfully returns true otherwise false.
        /// </summary>
        /// <param name="propDef">Class property definition.</param>
        /// <returns>True if property was deleted successfully otherwise false.</returns>
        bool RemoveProperty(IClassPropertyDefinition propDef);        

        /// <summary>
        /// Determine if the specified class property is a regular pick list column.
        /// </summary>
        /// <param name="propDef">Class property definition.</param>
        /// <returns>Returns true if the specified class property is a regular pick list column otherwise false.</returns>
        bool IsRegularPickListColumn(IClassPropertyDefinition propDef);

        /// <summary>
        /// Determine if the specified class property is a symbol pick list column.
        /// </summary>
        /// <param name="propDef">Class property definition.</param>
        /// <returns>Returns true if the specified class property is a symbol pick list column otherwise false.</returns>
        bool IsSymbolPickListColumn(IClassPropertyDefinition propDef);

        /// <summary>
        /// Retrieve the pick list name.
        /// </summary>
        /// <param name="propDef">Class property definition.</param>
        /// <returns>The name of the pick list or string empty.</returns>
        string GetPicklistName(IClassPropertyDefinition propDef);

        /// <summary>
        /// Rename the pick list to a new one.
        /// </summary>
        /// <param name="propDef">Class property definition.</param>
        /// <param name="newPickListName">The new pick list name.</param>
        void SetPicklistName(IClassPropertyDefinition propDef, string newPickListName);

        /// <summary>
        /// True when objects of this class exist. Check it before removing the class or its
        /// properties.
        /// </summary>
        bool HasInstances { get; }

        #endregion

        #region Public members

        /// <summary>
        /// Collection of all properties except those which were inherited by base classes.
        /// </summary>
        ReadOnlyCollection<IClassPropertyDefinition> Properties { get; }

        /// <summary>
        /// Collection of extension properties. Actual properties as well as properties inherited from base classes.
        /// </summary>
        ReadOnlyCollection<IClassPropertyDefinition> ExtensionProperties { get; }

        /// <summary>
        /// Collection of all properties, actual properties and properties inherited by base classes.
        /// </summary>
        ReadOnlyCollection<IClassPropertyDefinition> AllProperties { get; }

        /// <summary>
        /// Base class definition of the current class.
        /// </summary>
        IClassDefinition BaseClass { get; }

        /// <summary>
        /// The name (should be identifier).
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The display name of the class. Not necessary unique.
        /// </summary>
        string DisplayName
        {
            get;
            set;
        }

        string LocalizedDisplayName
        {
            get;
        }

        /// <summary>
        /// The class annotation name.
        /// </summary>
        string AnnotationStyleName
        {
            get;
            set;
        }

        /// <summary>
        /// The name of graphical style.
        /// </summary>
        string GraphicalStyleName
        {
            get;
            set;
        }

        /// <summary>
        /// The name of tag format.
        /// </summary>
        string TagFormatName
        {
            get;
            set;
        }

        /// <summary>
        /// The flag if the class can direction with NetPro.
        /// </summary>
        bool HasFlowDirection
        {
            get;
            set;
        }

        /// <summary>
        /// The flag of Substitution class.
        /// </summary>
        bool Substitution
        {
            get;
            set;
        }

        /// <summary>
        /// The flag of supported standards.
        /// </summary>
        uint SupportedStandards
        {
            get;
            set;
        }

        /// <summary>
        /// The flag "isInherited" for annotation style property.
        /// </summary>
        bool IsAnnotationStyleInherited
        {
            get;
        }

        /// <summary>
        /// The flag "isInherited" for tag format property.
        /// </summary>
        bool IsTagFormatNameInherited
        {
            get;
        }

        /// <summary>
        /// The flag "isInherited" for graphical style property.
        /// </summary>
        bool IsGraphicalStyleInherited
        {
            get;
        }

        /// <summary>
        /// The flag "isInherited" for substitution class.
        /// </summary>
        bool IsSubstitutionInherited
        {
            get;
        }

        /// <summary>
        /// True when the supported standards value comes from the base class.
        /// </summary>
        bool IsSupportedStandardsInherited
        {
            get;
        }

        bool IsFlowDirectionInherited
        {
            get;
        }

        bool IsAbstract
        {
            get;
        }

        /// <summary>
        /// Collection of property names, except inherited ones.
        /// </summary>
        StringCollection PropertiesNames
        {
            get;
        }

        /// <summary>
        /// Collection of property names, including inherited ones.
        /// </summary>
        StringCollection AllPropertiesNames
        {
            get;
        }

        /// <summary>
        /// Collection of qualified names for the properties, except inherited ones.
        /// </summary>
        StringCollection PropertiesQualifiedNames
        {
            get;
        }

        /// <summary>
        /// Collection of qualified names for the properties, including inherited ones.
        /// </summary>
        StringCollection AllPropertiesQualifiedNames
        {
            get;
        }

        /// <summary>
        /// The unique identifier (Guid).
        /// </summary>
        Guid Identifier
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the parent definition of the current definition.
        /// </summary>
        [XmlIgnore]
        IClassDefinition ParentDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if the base class should be hided (not displayed) in the Class Manager tree.
        /// </summary>
        [XmlIgnore]
        bool IsBaseHidden
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if all base classes of the current class is hided (not displayed) in the Class Manager tree.
        /// </summary>
        [XmlIgnore]
        bool IsChildHidden
        {
            get;
        }

        /// <summary>
        /// Determine if the class must be visible in the Class Manager tree.
        /// </summary>
        [XmlIgnore]
        bool IsClassVisibleInTree
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if the current class contains base classes.
        /// </summary>
        bool HasDerivedClasses { get; }

        bool IsControlValveClass();
        #endregion

        #region Methods for custom objects

        /// <summary>
        /// Tells apart P3D, P&amp;ID and custom classes and custom folders.
        /// </summary>
        ClassDefinitionType ClassDefinitionType { get; }

        CustomObjectType CustomObjectType { get; }

        bool IsCustomClass { get; }

        bool IsCustomFolder { get; }

        string ClassIdentifier { get; }

        /// <summary>
        /// True when the named class appears among this class's bases.
        /// </summary>
        bool HasBaseClass(string className);

        /// <summary>
        /// Get or set all custom objects which are derived by parent - child relationship from the current definition.
        /// For example if we have class "Gate Valve" which is child of the class "Valve" then the current definition is the definition of the class and this property contains the custom object the class "Gate Valve".
        /// </summary>
        [XmlIgnore]
        System.Collections.Generic.List<ICustomObject> CustomObjectCollection
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if the current custom class has custom objects.
        /// </summary>
        [XmlIgnore]
        bool HasCustomObjects
        {
            get;
        }

        #endregion
        
        /// <summary>
        /// True when this class is the named class or derives from it.
        /// </summary>
        bool IsKindOf(string className);

        /// <summary>
        /// Checks whether this class supports the given standard, as set in the SupportedStandards
        /// flags.
        /// </summary>
        bool IsStandardSupported(StandardType stdType);
    }
}
