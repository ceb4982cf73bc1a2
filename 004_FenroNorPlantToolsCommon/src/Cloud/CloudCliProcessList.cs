using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// One console started for one app: the app's PID and the accoreconsole PID.
    /// </summary>
    public sealed class CloudCliProcess
    {
        public int App { get; set; }
        public int Cli { get; set; }
    }

    /// <summary>
    /// The consoles started by the apps of this user, kept as XML in the temp folder so every app
    /// process sees the same list.
    /// </summary>
    public sealed class CloudCliProcessList
    {
        private static readonly string Name = "__CloudCliProcessList__";

        public List<CloudCliProcess> Items { get; set; } = new List<CloudCliProcess>();

        /// <summary>
        /// Null when the file does not exist yet.
        /// </summary>
        public static CloudCliProcessList Load()
        {
            if (!File.Exists(FileName()))
                return null;

            using (FileStream st = new FileStream(FileName(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlSerializer ser = new XmlSerializer(typeof(CloudCliProcessList));
                return (CloudCliProcessList)ser.Deserialize(st);
            }
        }

        public void Save()
        {
            using (FileStream fs = new FileStream(FileName(), FileMode.Create, FileAccess.Write))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CloudCliProcessList));
                serializer.Serialize(fs, this);
            }
        }

        private static string FileName()
        {
            return Path.Combine(Path.GetTempPath(), Name);
        }
    }
}
