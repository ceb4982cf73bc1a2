// Stand-in for the PlantTools UpdateInstaller program (UpdateInstaller.exe); not the real program.
// ModuleVersionToUpdateDlg starts it as "UpdateInstaller.exe <pid> <launch key>" after downloads
// and hands over the downloaded setups in %TEMP%\PlantToolsUpdateInstallerModules.xml.
// It installs nothing: it appends its arguments and the handed-over modules to
// UpdateInstaller.args.txt next to itself and exits.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UpdateInstallerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var lines = new System.Collections.Generic.List<string> { "args: " + string.Join(" ", args) };
            string list = Path.Combine(Path.GetTempPath(), "PlantToolsUpdateInstallerModules.xml");
            if (File.Exists(list))
            {
                foreach (var m in XDocument.Load(list).Descendants("Module"))
                {
                    lines.Add("module: " + (string)m.Element("Name") + " = " + (string)m.Element("FilePath"));
                }
            }
            File.AppendAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInstaller.args.txt"), lines);
            return 0;
        }
    }
}
