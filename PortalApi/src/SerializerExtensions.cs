/*
 * Converts a whole protocol to XML text and back through one XmlSerializer, built once for the
 * protocol type and reused by every call.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Portal.Api
{
    /// <summary>
    /// Turns a protocol into the XML that goes over the wire, and back.
    /// </summary>
    internal static class SerializerExtensions
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(protocol));

        public static String SerializeObject(this protocol toSerialize)
        {
            using (StringWriter writer = new Utf8StringWriter())
            {
                serializer.Serialize(writer, toSerialize);
                return writer.ToString();
            }
        }

        public static protocol DeserializeObject(String xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                // Malformed XML, or a root element other than protocol, throws
                // InvalidOperationException.
                return (protocol)serializer.Deserialize(reader);
            }
        }
    }
}
