using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace FenroNor.PlantToolResources
{
    /// <summary>
    /// The downloaded module setups that the separate UpdateInstaller program installs once the
    /// host has closed. The list is handed over in the file FilePath (XML), which UpdateInstaller reads.
    /// </summary>
    public class UpdateInstallerModules
    {
        public class Module
        {
            public string Name { get; set; }

            /// <summary>The downloaded setup file.</summary>
            public string FilePath { get; set; }
        }

        /// <summary>The hand-over file: %TEMP%\PlantToolsUpdateInstallerModules.xml.</summary>
        public static string FilePath => Path.Combine(Path.GetTempPath(), "PlantToolsUpdateInstallerModules.xml");

        /// <summary>True once UpdateInstaller has been started in this process, so it is started once.</summary>
        public static bool HasProcessStarted { get; set; }

        /// <summary>Raised when a module's version info changed (status, download, install).</summary>
        public static event EventHandler ModuleVersionInfosChanged;

        public static void RaiseModuleVersionInfosChanged()
        {
            ModuleVersionInfosChanged?.Invoke(null, EventArgs.Empty);
        }

        public List<Module> Modules { get; set; } = new List<Module>();

        [XmlIgnore]
        public bool HasModules => Modules.Count > 0;

        /// <summary>Adds a module, or replaces the file of a module already in the list.</summary>
        public void Add(string name, string filePath)
        {
            var module = Modules.FirstOrDefault(o => o.Name == name);
            if (module == null)
            {
                module = new Module { Name = name };
                Modules.Add(module);
            }
            module.FilePath = filePath;
        }

        /// <summary>Reads the hand-over file; an empty list when there is none.</summary>
        public static UpdateInstallerModules Load()
        {
            if (!File.Exists(FilePath))
            {
                return new UpdateInstallerModules();
            }
            using (var stream = File.OpenRead(FilePath))
            {
                return (UpdateInstallerModules)new XmlSerializer(typeof(UpdateInstallerModules)).Deserialize(stream);
            }
        }

        public void Save()
        {
            using (var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(UpdateInstallerModules)).Serialize(stream, this);
            }
        }
    }
}
