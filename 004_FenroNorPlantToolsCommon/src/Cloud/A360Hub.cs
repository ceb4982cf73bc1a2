/*
 * Holds a hub's name and its initially empty project list; ToString shows the name.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

public sealed class A360Hub
{
    internal A360Hub(string name) => Name = name;

    internal string Name { get; }

    internal List<A360Project> A360Projects { get; } = [];

    public override string ToString() => Name;
}
