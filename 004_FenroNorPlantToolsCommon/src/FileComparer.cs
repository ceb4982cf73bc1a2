using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using FenroNor.PlantToolLogger;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Helper class to compare the contents of two text files using an external tool.
    /// </summary>
    public static class FileComparer
    {
        private static log4net.ILog Log => LogHelper.Log();

        /// <summary>
        /// Launches the configured file compare tool to compare two files AS PROVIDED.
        /// This method does NOT trigger any file processing or filtering.
        /// </summary>
        /// <param name="sourceFile">The source file that will be loaded into the left panel of the compare tool.
        /// If this file does not exist, the compare tool will be left empty.</param>
        /// <param name="targetFile">The target file that will be loaded into the right panel of the compare tool
        /// for side-by-side comparison. If this file does not exist, the compare tool will be left empty.</param>
        /// <param name="commandTemplate">The command template with %S and %T placeholders for source and target files.
        /// Supports quoted and unquoted paths.</param>
        public static void Launch(string sourceFile, string targetFile, string commandTemplate)
        {
            // A missing template is logged and ignored; no exception reaches the caller.
            if (string.IsNullOrWhiteSpace(commandTemplate))
            {
                Log.Error("The compare tool command line is not configured in the settings.");
                return;
            }

            // Any failure while building or starting the process is logged here instead of being
            // thrown to the caller.
            try
            {
                // For missing files, use 'nul' as the input path
                string quotedSourceFile = File.Exists(sourceFile) ? $"\"{sourceFile}\"" : "nul";
                // A missing file becomes "nul", so the tool opens that side empty instead of
                // failing on a missing path. Existing paths are quoted to keep spaces intact.
                string quotedTargetFile = File.Exists(targetFile) ? $"\"{targetFile}\"" : "nul";

                // Every occurrence of %S and %T is replaced; a template without them runs with no
                // file paths. Example: "tool.exe %S %T" with only the source present gives
                // tool.exe "a.txt" nul.
                string processedCommandLine = commandTemplate.Replace("%S", quotedSourceFile).Replace("%T", quotedTargetFile);

                // Use robust parsing to extract the executable and arguments.
                if (TryParseCommandLine(processedCommandLine, out string executablePath, out string arguments))
                {
                    Log.Info($"Launching compare tool. Executable: '{executablePath}', Arguments: '{arguments}'");
                    var startInfo = new ProcessStartInfo
                    {
                        FileName = executablePath,
                        Arguments = arguments,
                        UseShellExecute = true
                    };
                    Process.Start(startInfo);
                }
                else
                {
                    // Goes straight to the catch below, so a parse failure is logged like a launch
                    // failure.
                    throw new InvalidOperationException("Could not parse the executable from the command line.");
                }
            }
            catch (Exception exception)
            {
                string errorMessage = $"Failed to launch the compare tool.\n\nCommand: {commandTemplate}\nError: {exception.Message}";
                Log.Error(errorMessage, exception);
            }
        }

        /// <summary>
        /// Checks if the compare tool from command line actually exists.
        /// </summary> 
        /// <param name="commandLine">The command line text to be parsed for the executable.</param>
        /// <returns>True if the executable file actually exists, FALSE otherwise.</returns>
        public static bool DoesCompareToolExist(string commandLine)
        {
            if (string.IsNullOrWhiteSpace(commandLine))
            {
                return false;
            }

            // Use the robust parsing method to reliably find the executable path.
            if (TryParseCommandLine(commandLine, out string executablePath, out _))
            {
                // A quoted path is returned without any existence check, so the check is made
                // here.
                return File.Exists(executablePath);
            }

            // Could not parse the executable from the command line.
            return false;
        }

        /// <summary>
        /// Tries to parse a command line to extract the executable path and its arguments.
        /// Handles both quoted and unquoted paths, including paths with spaces.
        /// </summary>
        /// <param name="commandLine">The full command line string.</param>
        /// <param name="exePath">The extracted executable path.</param>
        /// <param name="arguments">The extracted arguments.</param>
        /// <returns>True if parsing was successful, false otherwise.</returns>
        private static bool TryParseCommandLine(string commandLine, out string exePath, out string arguments)
        {
            exePath = null;
            arguments = null;

            if (string.IsNullOrWhiteSpace(commandLine))
            {
                return false;
            }

            // Leading blanks would otherwise hide a leading quote and break the quoted case.
            commandLine = commandLine.Trim();

            // Check if the path starts with a quote.
            if (commandLine.StartsWith("\""))
            {
                // Find the closing quote.
                int closingQuoteIndex = commandLine.IndexOf('"', 1);
                if (closingQuoteIndex < 0)
                {
                    return false; // Mismatched quote.
                }
                // Text between the quotes is the path; anything after the closing quote becomes
                // the arguments, trimmed. Example: "\"C:\\A B\\t.exe\" x y" gives path C:\A
                // B\t.exe and arguments "x y".
                exePath = commandLine.Substring(1, closingQuoteIndex - 1);
                arguments = commandLine.Substring(closingQuoteIndex + 1).Trim();
            }
            else
            {
                // Path is not quoted. We must rebuild it piece by piece until we find a valid executable file.
                string[] parts = commandLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var pathBuilder = new StringBuilder();
                int lastPathPartIndex = -1;

                for (int i = 0; i < parts.Length; i++)
                {
                    if (pathBuilder.Length > 0)
                    {
                        pathBuilder.Append(" ");
                    }
                    pathBuilder.Append(parts[i]);
                    string currentPath = pathBuilder.ToString();

                    // As soon as we have a valid executable file, we've found our path.
                    if (File.Exists(currentPath) && currentPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        exePath = currentPath;
                        lastPathPartIndex = i;
                        break;
                    }
                }

                if (exePath == null)
                {
                    // We iterated the whole line but never found a valid exe.
                    return false;
                }

                // The rest of the parts are the arguments.
                arguments = string.Join(" ", parts, lastPathPartIndex + 1, parts.Length - (lastPathPartIndex + 1));
            }

            return true;
        }
    }
}
