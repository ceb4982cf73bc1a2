/*
 * Pairs a display name with an A360Project. Instances sort by name, ignoring case, with any
 * non-null instance ranked after null. ToString returns the name.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

internal sealed class DocProject : IComparable<DocProject>
{
    private readonly A360Project _a360Project;

    internal DocProject(string name, A360Project a360Project)
    {
        Name = name;
        _a360Project = a360Project;
    }

    public string Name { get; }

    internal A360Project GetA360Project()
    {
        return _a360Project;
    }

    public override string ToString()
    {
        return Name;
    }

    public int CompareTo(DocProject? other)
    {
        if (other == null)
        {
            return 1;
        }

        return string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
    }
}
