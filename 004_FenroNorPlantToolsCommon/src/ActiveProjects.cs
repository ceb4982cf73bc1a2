/*
 * Keeps a machine-wide list of which project paths are open in which application processes, stored
 * as XML in the temp folder, so a second open of the same project can be refused with a warning.
 * Add, Remove and IsActive each take a named system mutex and call Load, which reads the file and
 * drops entries whose process id no longer belongs to a running process whose name starts with the
 * Plant prefix. Add and Remove then write the pruned list back through Save. Entries compare by
 * value on all three fields, which List.Remove relies on, and any read or write exception leaves
 * the call after the mutex is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

using FenroNor.PlantToolResources.Resources;


namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// One open project: the application name, its process id and the project path, written by
    /// XmlSerializer as elements from these public properties.
    /// </summary>
    public sealed class ActiveProject : IEquatable<ActiveProject>
    {
        public string AppName        { get; set; }
        public int    AppId          { get; set; }
        public string ProjectPath    { get; set; }

        /// <summary>
        /// Value equality over name (ordinal, case-sensitive string.Equals), process id and path;
        /// Remove depends on it to find the stored entry from a freshly built one.
        /// </summary>
        public bool Equals(ActiveProject other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(AppName, other.AppName) && AppId == other.AppId && string.Equals(ProjectPath, other.ProjectPath);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is ActiveProject && Equals((ActiveProject) obj);
        }

        public override int GetHashCode()
        {
            // Combines the three fields with the multiply-by-397-then-xor pattern, treating a null
            // string as 0, so entries equal under Equals always hash alike.
            return ((AppName != null ? AppName.GetHashCode() : 0) * 397 ^ AppId) * 397 ^ (ProjectPath != null ? ProjectPath.GetHashCode() : 0);
        }
    }

    public sealed class ActiveProjects
    {
        /// <summary>
        /// Process-name prefix Load uses to decide which recorded process ids still belong to a
        /// live application.
        /// </summary>
        private const string Plant = "Plant";
        /// <summary>
        /// Serves both as the system-wide mutex name and as the file name under the temp folder.
        /// </summary>
        private static readonly string Name = "__ActiveProjects__";

        public List<ActiveProject> Items { get; set; } = new List<ActiveProject>();

        public static void ShowWarning(System.Windows.Forms.IWin32Window owner, string appName)
        {
            var message = PlantToolsResources.PlantCloud_CannotOpenSameProjectTwice_Main;
            var detail = string.Format(PlantToolsResources.PlantCloud_CannotOpenSameProjectTwice_Content0, appName);
            // The dialog takes its detail items as one '|'-separated string; with a single detail
            // the result is just that detail.
            var detailItems = string.Join("|", new List<string> {detail});
            GenericDialog.ShowWarning(1183, owner, message, detailItems);
        }

        public static void Add(string appName, int appPid, string projectPath)
        {
            Locked(() =>
            {
                // Load has already dropped entries of exited processes, so the save below also
                // writes that pruning back.
                var l = new ActiveProjects {Items = Load().Items};
                // An identical entry already present means nothing to add, and the file is not
                // rewritten.
                if (l.Items.Any(o => o.AppName == appName && o.AppId == appPid && o.ProjectPath == projectPath))
                    return;
                l.Items.Add(new ActiveProject {AppName = appName, AppId = appPid, ProjectPath = projectPath});
                l.Save();
            });
        }

        public static void Remove(string appName, int appPid, string projectPath)
        {
            Locked(() =>
            {
                var l = new ActiveProjects {Items = Load().Items};
                // Removing an entry that is not present changes nothing in the list, but the
                // pruned list is still saved.
                l.Items.Remove(new ActiveProject {AppName = appName, AppId = appPid, ProjectPath = projectPath});
                l.Save();
            });
        }

        public static bool IsActive(string appName, string projectPath)
        {
            var active = false;
            Locked(() =>
            {
                var l = new ActiveProjects {Items = Load().Items};
                // The process id is not compared, so a project open in any live process of the
                // same application counts as active; nothing is saved here.
                active = l.Items.Any(item => item.AppName == appName && item.ProjectPath == projectPath);
            });
            return active;
        }

        private static void Locked(Action action)
        {
            // A named mutex is shared by every process opening the same name, serialising the
            // load-modify-save sequences across application instances.
            using (var mutex = new System.Threading.Mutex(false, Name))
            {
                try
                {
                    mutex.WaitOne();
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // The mutex is still acquired when a previous owner exited without releasing it.
                }
                try
                {
                    action();
                }
                finally
                {
                    // Released in finally so a throwing action cannot leave other processes
                    // blocked on the file.
                    mutex.ReleaseMutex();
                }
            }
        }

        private void Save()
        {
            SaveToXML(this, FileName());
        }

        private static void SaveToXML<T>(T data, string fileName)
        {
            // FileMode.Truncate fails on a missing file, so the mode is chosen by existence;
            // either way writing starts from an empty file.
            var mode = File.Exists(fileName) ? FileMode.Truncate : FileMode.Create;
            Serialize(data, fileName, mode);
        }

        private static void Serialize<T>(T data, string fileName, System.IO.FileMode mode)
        {
            using (var fs = new System.IO.FileStream(fileName, mode, System.IO.FileAccess.Write))
            {
                // Uses the runtime type of the data, which from Save is ActiveProjects.
                var serializer = new XmlSerializer(data.GetType());
                serializer.Serialize(fs, data);
            }
        }

        private static ActiveProjects Load()
        {
            // A missing file yields an empty list; malformed XML throws from Deserialize and
            // propagates out of the locked action.
            var model = File.Exists(FileName()) ? DeserializeFromValidFileName<ActiveProjects>(FileName()) : new ActiveProjects();
            // For example, a stored entry with AppId 4120 survives only if a running process with
            // that id has a name starting with the prefix.
            var processSet = new HashSet<int>(Process.GetProcesses().Where(o => o.ProcessName.StartsWith(Plant)).Select(o => o.Id));
            model.Items = model.Items.Where(o => processSet.Contains(o.AppId)).ToList();
            return model;
        }

        private static T DeserializeFromValidFileName<T>(string fileName)
        {
            using (FileStream st = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                return (T)ser.Deserialize(st);
            }
        }

        private static string FileName()
        {
            return Path.Combine(Path.GetTempPath(), Name);
        }
    }
}
