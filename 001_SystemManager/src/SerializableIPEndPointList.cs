/*
 * Lets a List<IPEndPoint> go through XmlSerializer: WriteXml emits one EndPoint element per entry
 * holding the address, a colon and the port, and ReadXml parses them back, silently dropping
 * entries that do not parse or whose port is out of range.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace System_Manager
{
    /// <summary>
    /// A list of IPv4 endpoints that can be kept in the settings. IPEndPoint itself cannot be XML
    /// serialized, so each endpoint is written as an element holding "address:port".
    /// </summary>
    [Serializable]
    public class SerializableIPEndPointList : List<IPEndPoint>, IXmlSerializable
    {
        private const string EndPointElement = "EndPoint";

        public SerializableIPEndPointList()
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Clears first so that reading into a list that already has entries replaces them
            // instead of appending to them.
            Clear();
            // Checked before ReadStartElement, because an empty element has no end tag for
            // ReadEndElement to consume.
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
                return;

            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                if (reader.Name == EndPointElement)
                {
                    string text = reader.ReadElementContentAsString();
                    int colon = text.LastIndexOf(':');
                    IPAddress address;
                    int port;
                    if (colon > 0
                    && IPAddress.TryParse(text.Substring(0, colon), out address)
                    && int.TryParse(text.Substring(colon + 1), out port)
                    && port >= IPEndPoint.MinPort && port <= IPEndPoint.MaxPort)
                    {
                        Add(new IPEndPoint(address, port));
                    }
                }
                else
                {
                    // Unknown elements are skipped whole, so the loop still reaches the enclosing
                    // end element.
                    reader.Skip();
                }
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Only the child elements are written; the enclosing element is written by the
            // serializer.
            foreach (IPEndPoint endPoint in this)
            {
                writer.WriteElementString(EndPointElement, endPoint.Address.ToString() + ":" + endPoint.Port.ToString());
            }
        }
    }
}
