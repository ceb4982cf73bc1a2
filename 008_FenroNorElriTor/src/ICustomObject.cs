/*
 * Identity and display data shared by custom objects: names, a settable GUID, the kind and the
 * class identifier.
 */
namespace FenroNor.ElriTor
{
    using System;

    public interface ICustomObject
    {
        string Name { get; }
        string DisplayName { get; set; }
        string LocalizedDisplayName { get; }
        Guid Identifier { get; set; }
        CustomObjectType CustomObjectType { get; }
        string ClassIdentifier { get; }       
    }
}
