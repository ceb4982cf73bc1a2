// Stand-in for AutoCAD's core console (accoreconsole.exe); not the real program.
// It takes the arguments CloudCliConsole passes (/product, /language, /p, /s), runs the script
// file line by line and knows the few commands that script uses: _secureload, _netload of the
// PelberaPlantCloudCLI<ver>.dll plug-in, the plug-in's start commands and _quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AcCoreConsoleStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string product = null, language = null, profile = null, script = null;
            // Only /s is used here; /product and /p are just echoed, while the real console starts
            // with that product and profile.
            for (int i = 0; i + 1 < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "/product": product = args[++i]; break;
                    case "/language": language = args[++i]; break;
                    case "/p": profile = args[++i]; break;
                    case "/s": script = args[++i]; break;
                }
            }

            Console.WriteLine($"AcCoreConsole stand-in: product <{product}>, language <{language}>, profile <{profile}>");
            if (string.IsNullOrEmpty(script) || !File.Exists(script))
            {
                Console.WriteLine($"Script file <{script}> not found.");
                return 1;
            }

            return new CoreConsole(script, language).RunScript(File.ReadAllText(script));
        }
    }

    /// <summary>
    /// The command line of the console: a script is a stream of tokens where a blank or a line
    /// break acts as Enter, and a quoted token may hold blanks.
    /// </summary>
    internal sealed class CoreConsole
    {
        private const string PlugInFilePrefix = "PelberaPlantCloudCLI";

        private readonly string _scriptPath;
        private readonly string _language;
        private readonly HashSet<string> _plugInCommands = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private int _secureLoad = 1;

        public CoreConsole(string scriptPath, string language)
        {
            _scriptPath = scriptPath;
            _language = language;
        }

        public int RunScript(string scriptText)
        {
            Queue<string> tokens = Tokenize(scriptText);
            while (tokens.Count > 0)
            {
                string command = tokens.Dequeue();
                Console.WriteLine("Command: " + command);
                string name = command.TrimStart('_', '.');

                if (name.Equals("quit", StringComparison.OrdinalIgnoreCase))
                {
                    return 0;
                }

                if (name.Equals("secureload", StringComparison.OrdinalIgnoreCase))
                {
                    _secureLoad = int.TryParse(Next(tokens), out int value) ? value : _secureLoad;
                }
                else if (name.Equals("netload", StringComparison.OrdinalIgnoreCase))
                {
                    NetLoad(Next(tokens));
                }
                else if (_plugInCommands.Contains(name))
                {
                    new CloudPlugIn(_scriptPath, name).Run();
                }
                else
                {
                    Console.WriteLine($"Unknown command \"{command}\".  Press F1 for help.");
                }
            }

            return 0;
        }

        private void NetLoad(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Console.WriteLine($"Unable to load {path} assembly. File not found.");
                return;
            }

            string fileName = Path.GetFileName(path);
            if (!fileName.StartsWith(PlugInFilePrefix, StringComparison.OrdinalIgnoreCase)
                || !fileName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine($"Unable to load {path} assembly. It defines no commands.");
                return;
            }

            // Any nonzero value refuses every assembly here; AutoCAD with SECURELOAD 1 still loads
            // from trusted locations without a prompt.
            if (_secureLoad != 0)
            {
                // SECURELOAD 1 would ask whether to trust a file outside the trusted paths; a
                // console has no one to ask.
                Console.WriteLine($"Unable to load {path} assembly. It is not in a trusted location.");
                return;
            }

            // Fixed names stand in for the commands AutoCAD registers from the assembly's command
            // methods; no assembly is actually loaded.
            _plugInCommands.Add("PlantCLIStartPlantCloud");
            _plugInCommands.Add("PlantCLIStartPlantCloudEn");
            _plugInCommands.Add("PlantCLIStartPlantCloudDe");
            Console.WriteLine($"Loaded {fileName} (language <{_language}>).");
        }

        private static string Next(Queue<string> tokens)
        {
            return tokens.Count > 0 ? tokens.Dequeue() : null;
        }

        private static Queue<string> Tokenize(string text)
        {
            Queue<string> tokens = new Queue<string>();
            StringBuilder current = null;
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    current ??= new StringBuilder();
                    quoted = !quoted;
                    continue;
                }

                if (!quoted && char.IsWhiteSpace(c))
                {
                    if (current != null)
                    {
                        tokens.Enqueue(current.ToString());
                        current = null;
                    }

                    continue;
                }

                (current ??= new StringBuilder()).Append(c);
            }

            if (current != null)
            {
                tokens.Enqueue(current.ToString());
            }

            return tokens;
        }
    }
}
