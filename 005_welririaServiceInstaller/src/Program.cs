namespace welriria.ServiceInstaller {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;

    internal class Program {
        private static int Main(string[] args) {
            try {
                if (args.Length < 1) {
                    // No file path given.
                    return -1;
                }
                string filePath = args[0];
                string arguments = string.Empty;

                if (args.Length > 1) {
                    for (int i = 1; i < args.Length; i++) {
                        arguments += args[i] + " ";
                    }
                }

                Process service = new Process {
                    StartInfo = new ProcessStartInfo(Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "installutil.exe")) {
                        // Extra options come before the file name, each followed by a space; only
                        // the bare file name is quoted, resolved against the working directory
                        // below.
                        Arguments = arguments + "\"" + Path.GetFileName(filePath) + "\"",
                        WorkingDirectory = Path.GetDirectoryName(filePath),
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };

                service.Start();
                // Waits at most 100000 ms (100 s); a timeout maps to -2, otherwise the tool's exit
                // code is returned.
                if (!service.WaitForExit(1000 * 100)) {
                    return -2;
                }
                return service.ExitCode;
            }
            catch (Exception) {
                // Any exception, such as a bad path or a failed start, maps to -2.
                return -2;
            }
        }
    }
}
