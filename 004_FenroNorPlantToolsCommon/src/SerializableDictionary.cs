/*
 * Adds XML serialization to a dictionary by writing each entry as an Item element holding a Key
 * and a Value element, each filled by a per-type XmlSerializer. ReadXml walks the same shape back,
 * so the two methods must change together. The outer Dictionary element is written by the caller's
 * serializer, not by WriteXml.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon
{
    [XmlRoot("Dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }


        /// <summary>
        /// Xml Serialization: read
        /// </summary>
        /// <param name="reader">Xml reader</param>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty Dictionary element has no end tag, so after consuming it the method returns
            // before the final ReadEndElement.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("Item");

                reader.ReadStartElement("Key");
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("Value");
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a duplicate key, so XML that repeats a key fails the whole read.
                this.Add(key, value);
                reader.ReadEndElement();
                // MoveToContent skips whitespace so the loop test sees the next Item or the
                // closing tag.
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }


        /// <summary>
        /// Xml Serialization: write
        /// </summary>
        /// <param name="writer">Xml writer</param>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("Item");

                writer.WriteStartElement("Key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("Value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}
