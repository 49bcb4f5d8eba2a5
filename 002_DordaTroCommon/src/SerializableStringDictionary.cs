/*
 * Makes a string-to-string dictionary serializable by XmlSerializer, with the root element named
 * Dictionary. WriteXml emits each pair as an Item element whose Key attribute holds the key and
 * whose text holds the value. ReadXml reads back that same layout.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DordaTro.Common
{
    [XmlRoot("Dictionary")]
    public class SerializableStringDictionary : Dictionary<string, string>, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Must be read before Read, which moves past the start tag.
            bool empty = reader.IsEmptyElement;

            reader.Read();

            if (empty)
                return;

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                string t = null;
                // An Item without a Key attribute is consumed but not added.
                if (reader.HasAttributes && reader.MoveToAttribute("Key"))
                {
                    t = reader.GetAttribute("Key");
                    reader.MoveToElement();
                }

                reader.ReadStartElement("Item");

                if (t != null)
                {
                    string s = reader.ReadString();

                    if (s != null)
                        this.Add(t, s);
                }

                // Skips any leftover content up to the Item end tag.
                while (reader.NodeType != XmlNodeType.EndElement)
                    if (!reader.Read())
                        break;

                reader.ReadEndElement();
                // Skips whitespace so the loop test sees the next Item or the container end tag.
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (string o in this.Keys)
            {
                if (o == null)
                    continue;
                string s = this[o];
                // Entries with null values are not written, so they are absent after a round trip.
                if (s == null)
                    continue;
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("Key", o);
                writer.WriteString(s);
                writer.WriteEndElement();
            }
        }
    }
}
