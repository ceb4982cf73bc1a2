// Stand-in for the PelberaPlantCloudCLI plug-in running inside AutoCAD's core console; not the
// real plug-in. It answers the command file in the temp folder the way CloudCliCommandFile
// expects its peer to: it reads "CommandAdded;name;p1;p2..." lines, runs the command against its
// local store (CloudStore, no cloud behind it) and ends every command with "CommandEnded;r1;r2..."
// or, for a command without results, with an empty file. Long commands write the progress file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace AcCoreConsoleStandIn
{
    internal sealed class CloudPlugIn
    {
        private const string Delimiter = ";";

        /// <summary>
        /// Time one item of a progress-reporting command takes here, so the app's 400 ms progress
        /// poll sees each step.
        /// </summary>
        private const int ProgressStepMilliseconds = 500;

        private readonly string _appKey;
        private readonly int _appId;
        private readonly string _startCommand;
        private readonly CloudStore _store;

        public CloudPlugIn(string scriptPath, string startCommand)
        {
            // The app key, e.g. "[CId4711]", reaches the console only through the script name.
            Match match = Regex.Match(Path.GetFileName(scriptPath) ?? "", @"\[CId(\d+)\]");
            _appKey = match.Success ? match.Value : null;
            _appId = match.Success ? int.Parse(match.Groups[1].Value) : -1;
            _startCommand = startCommand;
            _store = new CloudStore(Path.Combine(AppContext.BaseDirectory, "CloudServer"));
        }

        private string CommandFilePath => Path.Combine(Path.GetTempPath(), "CloudCliCommandFile_" + _appKey);

        private string ProgressFilePath => Path.Combine(Path.GetTempPath(), "CloudCliProgress_" + _appKey);

        /// <summary>
        /// Returns when the app sends NotifyConsoleClosed or when the app process is gone.
        /// </summary>
        public void Run()
        {
            if (_appKey == null)
            {
                Console.WriteLine($"{_startCommand}: no app key in the script name.");
                return;
            }

            Console.WriteLine($"{_startCommand}: serving {CommandFilePath}");
            string lastText = Write("CommandAdded" + Delimiter + "NotifyConsoleReady");
            DateTime lastWrite = File.GetLastWriteTimeUtc(CommandFilePath);
            DateTime lastAppCheck = DateTime.UtcNow;

            while (true)
            {
                Thread.Sleep(100);

                if ((DateTime.UtcNow - lastAppCheck).TotalSeconds >= 2)
                {
                    lastAppCheck = DateTime.UtcNow;
                    if (!IsAppRunning())
                    {
                        Console.WriteLine($"{_startCommand}: app {_appId} is gone.");
                        return;
                    }
                }

                DateTime writeTime = File.GetLastWriteTimeUtc(CommandFilePath);
                if (writeTime == lastWrite)
                {
                    continue;
                }

                lastWrite = writeTime;
                string text = Read();
                if (text == null || text == lastText)
                {
                    continue;
                }

                lastText = text;
                foreach (string line in text.Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!line.StartsWith("CommandAdded"))
                    {
                        // "CommandEnded" is this side's own answer; "SplashFormLocationPoint;x|y"
                        // places a wait form, which a console without windows doesn't have.
                        continue;
                    }

                    string[] parts = line.Split(new[] { Delimiter }, StringSplitOptions.None);
                    if (parts.Length < 2 || parts[1] == "NotifyConsoleReady")
                    {
                        continue;
                    }

                    if (parts[1] == "NotifyConsoleClosed")
                    {
                        Console.WriteLine($"{_startCommand}: console closed by the app.");
                        return;
                    }

                    string[] results = Execute(parts[1], parts.Skip(2).ToArray());
                    lastText = Write(results == null ? "" : "CommandEnded" + Delimiter + string.Join(Delimiter, results));
                    lastWrite = File.GetLastWriteTimeUtc(CommandFilePath);
                }
            }
        }

        private bool IsAppRunning()
        {
            try
            {
                return !Process.GetProcessById(_appId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null means the command has no results and ends with an empty file.
        /// </summary>
        private string[] Execute(string command, string[] p)
        {
            Console.WriteLine($"{_startCommand}: {command} ({p.Length} parameters)");
            string Arg(int i) => i < p.Length ? p[i] : "";
            bool Flag(int i) => bool.TryParse(Arg(i), out bool value) && value;
            string[] Answer(bool value) => new[] { value.ToString() };

            switch (command)
            {
                case "EnsureProjectLoggedIn":
                    // There is nothing to log in to: a project the console can reach counts as
                    // logged in.
                    return Answer(_store.ProjectFolderExists(Arg(0)));
                case "LoadProject":
                    return new[] { _store.ProjectFolderExists(Arg(0)) ? "OK" : "ProjectNotFound" };
                case "RefreshProject":
                    return null;

                case "GetA360Hubs":
                    // The store is one hub: the machine it lives on.
                    return new[] { Environment.MachineName };
                case "GetA360Projects":
                case "GetDocProjects":
                    return _store.ProjectNames();
                case "GetVaultProjects":
                    return new[] { "SERVER||" + Environment.MachineName, "DATABASE||" + _store.Name }
                        .Concat(_store.ProjectNames().Select(o => $"{o}||||{_store.LastModified(o)}||$/{o}")).ToArray();
                case "DownloadProject":
                    return new[] { _store.DownloadProject(Arg(2), Path.Combine(Arg(3), Arg(2))) };
                case "DownloadVaultProject":
                    return new[] { _store.DownloadProject(Arg(0), Arg(1)) };

                case "FileExistsOnServer":
                    return Answer(_store.Get(Arg(0), Arg(1)) != null);
                case "ExistsInMisc":
                    return Answer(_store.Get(Arg(0), Arg(1))?.Misc == true);
                case "IsFileOrphanedOnServer":
                    return Answer(_store.IsOrphaned(Arg(0), Arg(1), Arg(2)));
                case "IsFileCheckedOutByMe":
                    return Answer(_store.Get(Arg(0), Arg(1))?.CheckedOutBy == CloudStore.Me);
                case "AvailableForCheckOut":
                    CloudStore.Entry entry = _store.Get(Arg(0), Arg(1));
                    return Answer(entry != null && (entry.CheckedOutBy == "" || entry.CheckedOutBy == CloudStore.Me));
                case "GetCheckedOutByUser":
                    return new[] { _store.Get(Arg(0), Arg(1))?.CheckedOutBy ?? "" };
                case "GetCheckedOutTime":
                    return new[] { _store.Get(Arg(0), Arg(1))?.CheckedOutTime ?? "" };
                case "GetDocFileInfo":
                    CloudStore.Entry info = _store.Get(Arg(0), Arg(1)) ?? new CloudStore.Entry();
                    return new[]
                    {
                        (info.CheckedOutBy != "").ToString(), info.CheckedOutTime, info.CheckOutMachine,
                        info.CheckedInTime, info.CheckedInBy, info.CheckedOutBy,
                    };
                case "GetFileNamesFromCollaborationFolder":
                    return _store.FileNames(Arg(0), Arg(1), Arg(2));
                case "HasPTFilesOnServer":
                    return Answer(_store.PlantToolsKeys(Arg(0), includeZip: true).Length > 0);

                case "AddFileToServer":
                    _store.Upload(Arg(0), Arg(1), keepCheckedOut: false, misc: false);
                    return null;
                case "CreateProjectFile":
                    _store.Upload(Arg(0), Arg(1), keepCheckedOut: false, misc: true);
                    return null;
                case "RemoveFileFromServer":
                case "RemoveProjectFile":
                    _store.Remove(Arg(0), Arg(1));
                    return null;
                case "CheckOutFile":
                case "CheckOutMultipleFiles":
                    foreach (string file in p.Skip(1))
                    {
                        _store.CheckOut(Arg(0), file);
                    }

                    return null;
                case "CheckInFile":
                case "AddOrCheckInFiles":
                    // Several files come joined with "|" in one parameter.
                    foreach (string file in Arg(1).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (command == "CheckInFile" && _store.Get(Arg(0), file) == null)
                        {
                            continue;
                        }

                        _store.Upload(Arg(0), file, Flag(2), misc: false);
                        if (Flag(3))
                        {
                            File.Delete(_store.LocalPath(Arg(0), file));
                        }
                    }

                    return null;
                case "UndoCheckOutFile":
                    _store.UndoCheckOut(Arg(0), Arg(1), Flag(2));
                    return null;
                case "DownloadFile":
                case "DownloadFiles":
                    foreach (string file in p.Skip(1))
                    {
                        _store.Download(Arg(0), file);
                    }

                    return null;

                case "MigrateToZip":
                    _store.MigrateToZip(Arg(0), (i, n, name) => Progress(command, i, n, name));
                    return null;
                case "DownloadAllPTFiles":
                    string[] keys = Arg(1) switch
                    {
                        "PlantToolsZIP" => _store.PlantToolsKeys(Arg(0), includeZip: true).Where(CloudStore.IsZip).ToArray(),
                        "AllPlantTools" => _store.PlantToolsKeys(Arg(0), includeZip: true),
                        "All" => _store.Keys(Arg(0)),
                        _ => new string[0],
                    };
                    for (int i = 0; i < keys.Length; i++)
                    {
                        Progress(command, i + 1, keys.Length, keys[i]);
                        _store.Download(Arg(0), keys[i]);
                    }

                    return null;

                default:
                    // The user, NPO and relationship data caches are not kept by this stand-in:
                    // those commands end without results, like any command it doesn't know.
                    Console.WriteLine($"{_startCommand}: {command} is not modelled by this stand-in.");
                    return null;
            }
        }

        private void Progress(string phase, int current, int total, string name)
        {
            File.WriteAllText(ProgressFilePath, string.Join("|", phase, current, total, name));
            Thread.Sleep(ProgressStepMilliseconds);
        }

        private string Write(string text)
        {
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    File.WriteAllText(CommandFilePath, text);
                    break;
                }
                catch (IOException)
                {
                    Thread.Sleep(200);
                }
            }

            return text;
        }

        private string Read()
        {
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    using FileStream stream = new FileStream(CommandFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    using StreamReader reader = new StreamReader(stream);
                    return reader.ReadToEnd();
                }
                catch (IOException)
                {
                    Thread.Sleep(200);
                }
            }

            return null;
        }
    }
}
