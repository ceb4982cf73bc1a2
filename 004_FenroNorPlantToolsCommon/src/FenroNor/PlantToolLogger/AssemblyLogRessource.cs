using System;

namespace FenroNor.PlantToolLogger;

/// <summary>
/// Value to add as AssemplyAttribute to an assembly in order to log as sometimes messages into the common file like
/// [123456789abcdef] for message that do not belong to the assembly.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyLogRessource: Attribute
{
    
    private readonly string _ressource;

    public string Ressource
    {
        get => _ressource;
    }
    
    /// <summary>
    /// The tag given when applying the attribute is stored once and read back through Ressource.
    /// </summary>
    public AssemblyLogRessource(string ressource) => _ressource = ressource;
}
