/*
 * Loads and saves the class-to-image mapping as XML through XmlSerializer. Each entry pairs a
 * class name with a project part type text and an image name, which ClassImagesProvider sorts into
 * its lookup tables.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon.ClassImages
{
    public class ClassImagesMapping
    {
        private static log4net.ILog Log
        {
            get { return global::FenroNor.PlantToolLogger.LogHelper.Log(); }
        }

        /// <summary>
        /// Exceptions from a missing file or malformed XML propagate; ClassImagesProvider catches
        /// them.
        /// </summary>
        public static ClassImagesMapping FromXmlFile(string fullFileName)
        {
            using (FileStream fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ClassImagesMapping));
                return (ClassImagesMapping)serializer.Deserialize(fileStream);
            }
        }

        public void ToXmlFile(string fullFileName)
        {
            // Truncate needs an existing file and CreateNew a missing one, so the mode follows
            // File.Exists to either overwrite or create the file.
            FileMode fileMode = File.Exists(fullFileName) ? FileMode.Truncate : FileMode.CreateNew;
            using (FileStream fileStream = new FileStream(fullFileName, fileMode, FileAccess.Write))
            {
                XmlSerializer serializer = new XmlSerializer(GetType());

                serializer.Serialize(fileStream, this);
            }
        }

        public List<ClassImageData> MappingList { get; set; }

        public class ClassImageData
        {
            public string ClassName { get; set; }
            public string ProjectPartType { get; set; }
            public string ImageName { get; set; }
        }
    }
}
