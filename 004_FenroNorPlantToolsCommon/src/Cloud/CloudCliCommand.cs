/*
 * Holds a command name with its arguments, given as a params array that may be empty.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

public sealed class CloudCliCommand
{
    public CloudCliCommand(string name, params object[] parameters)
    {
        Name = name;
        Parameters = parameters;
    }

    public string Name { get; }
    public object[] Parameters { get; }
}
