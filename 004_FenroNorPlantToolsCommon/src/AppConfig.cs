/*
 * Holds a server URL setting and reads or writes it as an XML file with XmlSerializer. Both
 * directions swallow every exception: ToXml reports failure as false, and FromXml returns null for
 * a missing, unreadable or malformed file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon
{
    public class AppConfig
    {
        /// <summary>
        /// XmlSerializer builds the object through the parameterless constructor, so this
        /// initializer runs first and a file lacking the element keeps the default.
        /// </summary>
        public string ServerURL { get; set; } = "http://activation.example:80/Activation/";

        public AppConfig()
        {
        }

        public bool ToXml(string fileName)
        {
            bool result = true;
            try
            {
                FileMode mode;
                // Truncate requires an existing file and Create makes a new one, so the mode
                // follows existence.
                if (File.Exists(fileName))
                    mode = FileMode.Truncate;
                else
                    mode = FileMode.Create;

                using (var fs = new FileStream(fileName, mode, FileAccess.Write))
                {
                    var serializer = new XmlSerializer(typeof(AppConfig));
                    serializer.Serialize(fs, this);
                }
            }
            catch (Exception )
            {
                result = false;
            }
            return result;
        }
        public static AppConfig FromXml(string fileName)
        {
            return FromXmlFile(fileName, typeof(AppConfig)) as AppConfig;
        }
        protected static object FromXmlFile(string fileName, Type type)
        {
            try
            {
                using (FileStream st = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer ser = new XmlSerializer(type);
                    return ser.Deserialize(st);
                }
            }
            catch (Exception )
            {
                return null;
            }
        }
    }
}
