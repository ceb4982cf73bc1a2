/*
 * Starts the license server as a Windows service and lets it load referenced assemblies from a
 * shared library folder under the common application data directory. Main fills ModuleDirectories
 * and hooks the assembly resolve and load events before ServiceBase.Run blocks, so the resolver is
 * in place when service code first needs those assemblies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using Microsoft.Win32;
using FenroNor.PlantToolLogger;
using System.Runtime.ExceptionServices;

namespace welriria.LicenseServer
{
    static class Program
    {
        /// <summary>
        /// Main entry point.
        /// </summary>
        static void Main()
        {
            string commonLibsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BelvoVia Consult", "PlantTools", "General", "Libraries");
            ModuleDirectories = new List<string>(new[] { commonLibsDir });
            var currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            currentDomain.AssemblyLoad += AssemblyLoadEventHandler;
            AppDomain.CurrentDomain.ProcessExit += OnApplicationExit;

            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new Service() };
            ServiceBase.Run(ServicesToRun);
        }

        private static void OnApplicationExit(object sender, EventArgs e)
        {
        }

        public static List<string> ModuleDirectories
        {
            get { return _moduleDirectories; }
            set { _moduleDirectories = value; }
        }

        /// <summary>
        /// Probes each listed folder for a file named after the assembly's simple name, the part of
        /// args.Name before the first comma plus .dll, matched ignoring case, and loads the first
        /// hit. Folders that do not exist are collected and removed after the loop, since the list
        /// cannot change while it is enumerated; returning null lets the runtime report the load
        /// failure.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            List<string> dirsToRemove = null;
            foreach (string moduleDir in ModuleDirectories)
            {
                if (Directory.Exists(moduleDir))
                {
                    var di = new DirectoryInfo(moduleDir);
                    string dllName = args.Name.Split(',')[0] + ".dll";
                    var fi = di.GetFiles().FirstOrDefault(i => i.Name.Equals(dllName, StringComparison.CurrentCultureIgnoreCase));
                    if (fi == null) continue;
                    return Assembly.LoadFrom(fi.FullName);
                }
                if (dirsToRemove == null) dirsToRemove = new List<string>();
                dirsToRemove.Add(moduleDir);
            }
            if (dirsToRemove != null)
            {
                foreach (string dirToRemove in dirsToRemove)
                {
                    ModuleDirectories.Remove(dirToRemove);
                }
            }
            return null;
        }

        private static readonly Dictionary<string, string> _loadedDll = new Dictionary<string, string>();

        private static void AssemblyLoadEventHandler(object sender, AssemblyLoadEventArgs args)
        {
            // CodeBase is not supported on dynamic assemblies, so they are skipped; a later load
            // with the same full name overwrites the entry.
            if (args.LoadedAssembly.IsDynamic) return;
            _loadedDll[args.LoadedAssembly.FullName] = args.LoadedAssembly.CodeBase;
        }

        private static List<string> _moduleDirectories = null;
    }
}
