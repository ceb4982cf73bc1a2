/*
 * Shows the main form only if the named mutex can be taken at once, so a second start finds it
 * held elsewhere and exits without a window. Before that, it hooks assembly resolution so that
 * dependencies the runtime cannot find are looked up by file name in a list of module directories,
 * which starts with a shared libraries folder under the common application data folder. It also
 * records where each non-dynamic assembly was loaded from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace welriria.LicenseManager
{
    static class Program
    {
        /// <summary>
        /// Keyed by assembly full name; a later load with the same full name overwrites the stored
        /// code base.
        /// </summary>
        private static readonly Dictionary<string, string> _loadedDll = new Dictionary<string, string>();
        private static List<string> _moduleDirectories = null;
        /// <summary>
        /// Created as initially owned, so the first process already holds it and the zero-timeout
        /// wait in Main succeeds; in a second process the wait fails.
        /// </summary>
        private static Mutex _appMutex = new Mutex(true, "fenlaTo_F1616EFE-F6A5-40f6-AA9A-63DFEBE98E60");
        public static string GeneralDllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BelvoVia Consult", "PlantTools", "General", "Libraries");

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must be set before the resolve handler is attached, because the handler enumerates
            // this list and would throw on null.
            ModuleDirectories = new List<string>() { GeneralDllPath };

            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            currentDomain.AssemblyLoad += new AssemblyLoadEventHandler(AssemblyLoadEventHandler);
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnApplicationExit);

            if (_appMutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }

        private static void OnApplicationExit(object sender, EventArgs e)
        {
        }

        public static List<string> ModuleDirectories
        {
            get { return _moduleDirectories; }
            set { _moduleDirectories = value; }
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            List<string> notExistingDirs = null;
            foreach (string moduleDir in ModuleDirectories)
            {
                if (!System.IO.Directory.Exists(moduleDir))
                {
                    if (notExistingDirs == null)
                        notExistingDirs = new List<string>();
                    notExistingDirs.Add(moduleDir);
                    continue;
                }
                DirectoryInfo di = new DirectoryInfo(moduleDir);
                string dllName = args.Name.Split(',')[0] + ".dll";
                FileInfo fi = di.GetFiles().FirstOrDefault(i => i.Name.Equals(dllName, StringComparison.CurrentCultureIgnoreCase));

                if (fi == null)
                    continue;

                return Assembly.LoadFrom(fi.FullName);
            }

            // Directories that did not exist are dropped only after the loop, since removing them
            // during the foreach would break its enumerator; this cleanup runs only when no file
            // was found.
            if (notExistingDirs != null)
            {
                foreach (var dir in notExistingDirs)
                {
                    ModuleDirectories.Remove(dir);
                }
            }
            return null;
        }

        private static void AssemblyLoadEventHandler(object sender, AssemblyLoadEventArgs args)
        {
            // Dynamic assemblies have no code base, and reading CodeBase on them throws.
            if (args.LoadedAssembly.IsDynamic) return;
            _loadedDll[args.LoadedAssembly.FullName] = args.LoadedAssembly.CodeBase;
        }
    }
}
