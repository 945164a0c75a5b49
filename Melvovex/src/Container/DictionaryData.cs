/*
 * Makes a generic dictionary usable with XmlSerializer. Each entry is written as a KeyValuePair
 * element holding Key and Value elements, each serialized with an XmlSerializer for its own type,
 * and ReadXml reads the same layout back.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Melvovex.Container
{
    public class DictionaryData<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The empty flag is read before moving on, because an empty wrapper such as <Items/>
            // has no end element and must not reach the final ReadEndElement.
            var isEmptyElement = reader.IsEmptyElement;

            reader.Read();
            if (isEmptyElement) return;

            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("KeyValuePair");
                reader.ReadStartElement("Key");

                var key = (TKey)keySerializer.Deserialize(reader);

                reader.ReadEndElement();
                reader.ReadStartElement("Value");

                var value = (TValue)valueSerializer.Deserialize(reader);

                reader.ReadEndElement();
                reader.ReadEndElement();

                // Add throws on a duplicate key, so a document that repeats a key fails to load.
                this.Add(key, value);
                // Skips whitespace so the loop test sees either the next pair or the wrapper's end
                // element.
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            // The caller writes the enclosing element; only the pairs go inside it.
            foreach (var key in this.Keys)
            {
                writer.WriteStartElement("KeyValuePair");
                writer.WriteStartElement("Key");

                keySerializer.Serialize(writer, key);

                writer.WriteEndElement();
                writer.WriteStartElement("Value");

                valueSerializer.Serialize(writer, this[key]);

                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
