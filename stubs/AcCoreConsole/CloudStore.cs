// Stand-in for the cloud/Vault back end behind the PelberaPlantCloudCLI plug-in; not a real
// server. It is a folder: one subfolder per project with the uploaded copies under "files/" and
// a "state.txt" of one line per file (key|misc|checked-out by|machine|out time|in time|in by).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace AcCoreConsoleStandIn
{
    internal sealed class CloudStore
    {
        public const string PlantToolsFolder = "ACPlantTools";
        private const string ZipFileName = "PlantTools.zip";

        public static readonly string Me = Environment.UserName;

        private readonly string _root;

        public CloudStore(string root)
        {
            _root = root;
            Directory.CreateDirectory(_root);
        }

        public string Name => Path.GetFileName(_root);

        public sealed class Entry
        {
            public string Key = "";
            public bool Misc;
            public string CheckedOutBy = "";
            public string CheckOutMachine = "";
            public string CheckedOutTime = "";
            public string CheckedInTime = "";
            public string CheckedInBy = "";

            public override string ToString() => string.Join("|", Key, Misc, CheckedOutBy, CheckOutMachine,
                CheckedOutTime, CheckedInTime, CheckedInBy);

            public static Entry Parse(string line)
            {
                string[] f = line.Split('|');
                return new Entry
                {
                    Key = f[0], Misc = bool.Parse(f[1]), CheckedOutBy = f[2], CheckOutMachine = f[3],
                    CheckedOutTime = f[4], CheckedInTime = f[5], CheckedInBy = f[6],
                };
            }
        }

        public static bool IsZip(string key) => Path.GetFileName(key) == ZipFileName;

        /// <summary>
        /// The project is the folder of the project path (project.xml or the folder itself).
        /// </summary>
        private static string ProjectFolder(string projectPath) =>
            Directory.Exists(projectPath) ? projectPath : Path.GetDirectoryName(projectPath) ?? "";

        public bool ProjectFolderExists(string projectPath) =>
            !string.IsNullOrEmpty(projectPath) && Directory.Exists(ProjectFolder(projectPath));

        private string ServerFolder(string projectPath) =>
            Path.Combine(_root, Path.GetFileName(ProjectFolder(projectPath).TrimEnd('/', '\\')));

        /// <summary>
        /// A file under the project folder is known by its relative path with "/"; anything else
        /// (a GUID) as given.
        /// </summary>
        private static string Key(string projectPath, string filePathOrGuid)
        {
            string folder = ProjectFolder(projectPath);
            if (Path.IsPathRooted(filePathOrGuid) && filePathOrGuid.StartsWith(folder))
            {
                return Path.GetRelativePath(folder, filePathOrGuid).Replace('\\', '/');
            }

            return filePathOrGuid.Replace('\\', '/');
        }

        public string LocalPath(string projectPath, string filePathOrKey) =>
            Path.Combine(ProjectFolder(projectPath), Key(projectPath, filePathOrKey));

        private string ServerCopy(string projectPath, string key) => Path.Combine(ServerFolder(projectPath), "files", key);

        private List<Entry> Load(string projectPath)
        {
            string state = Path.Combine(ServerFolder(projectPath), "state.txt");
            return File.Exists(state)
                ? File.ReadAllLines(state).Where(o => o.Length > 0).Select(Entry.Parse).ToList()
                : new List<Entry>();
        }

        private void Save(string projectPath, List<Entry> entries)
        {
            Directory.CreateDirectory(ServerFolder(projectPath));
            File.WriteAllLines(Path.Combine(ServerFolder(projectPath), "state.txt"), entries.Select(o => o.ToString()));
        }

        public Entry Get(string projectPath, string filePathOrGuid)
        {
            string key = Key(projectPath, filePathOrGuid);
            return Load(projectPath).FirstOrDefault(o => o.Key == key);
        }

        public string[] Keys(string projectPath) => Load(projectPath).Select(o => o.Key).ToArray();

        public string[] PlantToolsKeys(string projectPath, bool includeZip) => Keys(projectPath)
            .Where(o => o.StartsWith(PlantToolsFolder + "/") && (includeZip || !IsZip(o))).ToArray();

        public string[] ProjectNames() => Directory.GetDirectories(_root).Select(Path.GetFileName).OrderBy(o => o).ToArray();

        public string LastModified(string projectName)
        {
            string state = Path.Combine(_root, projectName, "state.txt");
            return File.Exists(state) ? File.GetLastWriteTime(state).ToString("s") : "";
        }

        /// <summary>
        /// Adds the file or checks in a new version. A file checked out by someone else is left
        /// as it is.
        /// </summary>
        public void Upload(string projectPath, string filePathOrGuid, bool keepCheckedOut, bool misc)
        {
            List<Entry> entries = Load(projectPath);
            string key = Key(projectPath, filePathOrGuid);
            Entry entry = entries.FirstOrDefault(o => o.Key == key);
            if (entry != null && entry.CheckedOutBy != "" && entry.CheckedOutBy != Me)
            {
                return;
            }

            if (entry == null)
            {
                entry = new Entry { Key = key, Misc = misc };
                entries.Add(entry);
            }

            string local = LocalPath(projectPath, key);
            if (File.Exists(local))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ServerCopy(projectPath, key)));
                File.Copy(local, ServerCopy(projectPath, key), true);
            }

            entry.CheckedInTime = Now();
            entry.CheckedInBy = Me;
            if (keepCheckedOut)
            {
                SetCheckOut(entry);
            }
            else
            {
                entry.CheckedOutBy = entry.CheckOutMachine = entry.CheckedOutTime = "";
            }

            Save(projectPath, entries);
        }

        public void CheckOut(string projectPath, string filePathOrGuid)
        {
            List<Entry> entries = Load(projectPath);
            string key = Key(projectPath, filePathOrGuid);
            Entry entry = entries.FirstOrDefault(o => o.Key == key);
            if (entry == null || (entry.CheckedOutBy != "" && entry.CheckedOutBy != Me))
            {
                return;
            }

            SetCheckOut(entry);
            Save(projectPath, entries);
            Download(projectPath, key);
        }

        /// <summary>
        /// Drops my check-out and puts the server version back in place of the local file.
        /// </summary>
        public void UndoCheckOut(string projectPath, string filePathOrGuid, bool cleanUpCachedFile)
        {
            List<Entry> entries = Load(projectPath);
            string key = Key(projectPath, filePathOrGuid);
            Entry entry = entries.FirstOrDefault(o => o.Key == key);
            if (entry == null || entry.CheckedOutBy != Me)
            {
                return;
            }

            entry.CheckedOutBy = entry.CheckOutMachine = entry.CheckedOutTime = "";
            Save(projectPath, entries);
            if (cleanUpCachedFile)
            {
                File.Delete(LocalPath(projectPath, key));
            }
            else
            {
                Download(projectPath, key);
            }
        }

        public void Remove(string projectPath, string filePathOrGuid)
        {
            List<Entry> entries = Load(projectPath);
            string key = Key(projectPath, filePathOrGuid);
            if (entries.RemoveAll(o => o.Key == key) > 0)
            {
                File.Delete(ServerCopy(projectPath, key));
                Save(projectPath, entries);
            }
        }

        public void Download(string projectPath, string filePathOrGuid)
        {
            string key = Key(projectPath, filePathOrGuid);
            string copy = ServerCopy(projectPath, key);
            if (File.Exists(copy))
            {
                string local = LocalPath(projectPath, key);
                Directory.CreateDirectory(Path.GetDirectoryName(local));
                File.Copy(copy, local, true);
            }
        }

        /// <summary>
        /// Copies every file of the project on the store into the workspace; returns the local
        /// project.xml or "" when the project has none.
        /// </summary>
        public string DownloadProject(string projectName, string workspace)
        {
            string projectPath = Path.Combine(workspace, "project.xml");
            string source = Path.Combine(_root, projectName);
            if (!File.Exists(Path.Combine(source, "state.txt")))
            {
                return "";
            }

            foreach (string key in File.ReadAllLines(Path.Combine(source, "state.txt")).Select(o => Entry.Parse(o).Key))
            {
                string copy = Path.Combine(source, "files", key);
                if (File.Exists(copy))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(workspace, key)));
                    File.Copy(copy, Path.Combine(workspace, key), true);
                }
            }

            return File.Exists(projectPath) ? projectPath : "";
        }

        /// <summary>
        /// Names of the files on the store in the given project folder, filtered with * and ?.
        /// </summary>
        public string[] FileNames(string projectPath, string folder, string filter)
        {
            string prefix = Key(projectPath, folder).TrimEnd('/') + "/";
            Regex pattern = new Regex("^" + Regex.Escape(string.IsNullOrEmpty(filter) ? "*" : filter)
                .Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            return Keys(projectPath).Where(o => o.StartsWith(prefix) && !o.Substring(prefix.Length).Contains('/'))
                .Select(o => o.Substring(prefix.Length)).Where(o => pattern.IsMatch(o)).ToArray();
        }

        /// <summary>
        /// On the store, but gone from the local folder.
        /// </summary>
        public bool IsOrphaned(string projectPath, string cloudFolderPath, string fileName)
        {
            string key = Key(projectPath, Path.Combine(cloudFolderPath, fileName));
            return Load(projectPath).Any(o => o.Key == key) && !File.Exists(LocalPath(projectPath, key));
        }

        /// <summary>
        /// Packs the project's single PlantTools files on the store into ACPlantTools/PlantTools.zip
        /// and removes them there, reporting each file.
        /// </summary>
        public void MigrateToZip(string projectPath, Action<int, int, string> progress)
        {
            string[] keys = PlantToolsKeys(projectPath, includeZip: false);
            if (keys.Length == 0)
            {
                return;
            }

            string zipKey = PlantToolsFolder + "/" + ZipFileName;
            string zipPath = ServerCopy(projectPath, zipKey);
            Directory.CreateDirectory(Path.GetDirectoryName(zipPath));
            using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Update))
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    progress(i + 1, keys.Length, keys[i]);
                    string entryName = keys[i].Substring(PlantToolsFolder.Length + 1);
                    zip.GetEntry(entryName)?.Delete();
                    zip.CreateEntryFromFile(ServerCopy(projectPath, keys[i]), entryName);
                }
            }

            List<Entry> entries = Load(projectPath);
            entries.RemoveAll(o => keys.Contains(o.Key));
            foreach (string key in keys)
            {
                File.Delete(ServerCopy(projectPath, key));
            }

            if (!entries.Any(o => o.Key == zipKey))
            {
                entries.Add(new Entry { Key = zipKey, CheckedInTime = Now(), CheckedInBy = Me });
            }

            Save(projectPath, entries);
        }

        private static void SetCheckOut(Entry entry)
        {
            entry.CheckedOutBy = Me;
            entry.CheckOutMachine = Environment.MachineName;
            entry.CheckedOutTime = Now();
        }

        private static string Now() => DateTime.Now.ToString("s");
    }
}
