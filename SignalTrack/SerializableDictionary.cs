/*
 * Makes a generic dictionary readable and writable by XmlSerializer by writing each entry as an
 * item element wrapping a key and a value element. Each key and value goes through an
 * XmlSerializer for its own type, so TKey and TValue must be types XmlSerializer can handle.
 * ReadXml expects exactly the layout WriteXml produces.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SignalTrack
{
    /// <summary>
    /// A Dictionary that XmlSerializer can write and read: each entry is an &lt;item&gt; holding a
    /// &lt;key&gt; and a &lt;value&gt;, each serialised with the XmlSerializer of its type.
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            // Returning null is the usual value for IXmlSerializable.GetSchema.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // A self-closing dictionary element has no end tag, so after reading past it the
            // method returns without adding entries.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty) return;

            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // Uses indexer assignment instead of Add, so a repeated key keeps its last value
                // rather than throwing.
                this[key] = value;
                reader.MoveToContent();
            }
            // Consumes the dictionary's end tag so the caller's reader continues after it.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (KeyValuePair<TKey, TValue> kvp in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, kvp.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, kvp.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
