/*
 * Round-trips objects through XML strings with XmlSerializer. SerializeObject writes into memory
 * through a default XmlWriter, which emits UTF-8 bytes led by a byte order mark. The helper
 * decodes those bytes and strips the mark, so the string starts at the XML declaration.
 * DeserializeObject reverses this by encoding the string as UTF-8 bytes and reading them back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace ProcessDataExplorer.Helpers
{
    public class Serialization
    {
        #region Helper_Methods

        private static string UTF8ByteArrayToString(Byte[] characters)
        {
            string constructedString = new UTF8Encoding().GetString(characters, 0, characters.Length);
            // The mark is built by decoding the UTF-8 preamble, so it is compared as one decoded
            // character, not as raw bytes.
            string byteOrderMark = Encoding.UTF8.GetString(
                                         Encoding.UTF8.GetPreamble(), 0, Encoding.UTF8.GetPreamble().Length);

            if (constructedString.StartsWith(byteOrderMark))
            {
                constructedString = constructedString.Remove(0, byteOrderMark.Length);
            }

            return (constructedString);
        }

        public static Byte[] StringToUTF8ByteArray(String val)
        {
            return new UTF8Encoding().GetBytes(val);
        }

        #endregion

        #region Public Serialization/Deserialization

        public static string SerializeObject<T>(T val)
        {
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriter writer = XmlWriter.Create(stream);
            serializer.Serialize(writer, val);
            // Closing the writer flushes buffered output into the stream; reading the stream
            // before this could miss the end of the document.
            writer.Close();

            return UTF8ByteArrayToString(stream.ToArray());
        }

        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));
            MemoryStream memStream = new MemoryStream(StringToUTF8ByteArray(xml));
            return (T)ser.Deserialize(memStream);
        }

        #endregion
    }
}
