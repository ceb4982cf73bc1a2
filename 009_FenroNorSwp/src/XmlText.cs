using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace FenroNor.Swp
{
    /// <summary>
    /// XML text of the licence data, as stored in the master licence file and sent in bodies.
    /// </summary>
    internal static class XmlText
    {
        internal static string Serialize<T>(T data)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var text = new StringWriter())
            {
                // no declaration: the text is stored and sent as UTF-8, not as the UTF-16 of a string
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                {
                    serializer.Serialize(writer, data);
                }
                return text.ToString();
            }
        }

        internal static T Deserialize<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
