/*
 * Holds a project's name and its owning hub. ToString shows the name, and LastOpened is a fixed
 * public marker string.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

public sealed class A360Project
{
    public const string LastOpened = "__LastOpenedCollaborationProject__";

    internal A360Project(string name, A360Hub a360Hub)
    {
        Name    = name;
        A360Hub = a360Hub;
    }

    internal string  Name    { get; }
    internal A360Hub A360Hub { get; }

    public override string ToString() => Name;
}
