/*
 * Turns objects into XML strings and back with XmlSerializer over UTF-8 memory streams, and can
 * also write them to a file. DeserializeObject reverses SerializeObject, and the two are used
 * together for deep copies and XML output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    public class Serialization
    {
        /// <summary>
        /// XmlTextWriter with Encoding.UTF8 writes a byte-order mark at the start of the stream,
        /// and decoding keeps it as a leading character; it is removed so the string starts at the
        /// XML declaration.
        /// </summary>
        static string UTF8ByteArrayToString(byte[] characters)
        {
            string constructedString = new UTF8Encoding().GetString(characters);

            // this handles different operating systems or default encodings
            var preambleStr = UTF8Encoding.UTF8.GetString(UTF8Encoding.UTF8.GetPreamble());
            if (constructedString.StartsWith(preambleStr))
                constructedString = constructedString.Remove(0, preambleStr.Length);

            return (constructedString);
        }

        /// <summary>
        /// GetBytes writes no preamble, which matches the strings UTF8ByteArrayToString produces
        /// once the mark is removed.
        /// </summary>
        public static byte[] StringToUTF8ByteArray(string val)
        {
            // pretty much any other encoding/decoding will result in the encoding changing in the xml tag.

            return (new UTF8Encoding()).GetBytes(val);
        }

        public static string SerializeObject<T>(T val)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            using (XmlTextWriter w = new XmlTextWriter(ms, Encoding.UTF8))
            {
                x.Serialize(w, val);
                return UTF8ByteArrayToString(ms.ToArray());
            }
        }

        public static void SerializeObjectToFile<T>(T val, string filename)
        {
            try
            {
                using (FileStream m_loFileStream = new FileStream(filename, FileMode.Create))
                {
                    XmlSerializer x = new XmlSerializer(typeof(T));
                    using (XmlTextWriter w = new XmlTextWriter(m_loFileStream, Encoding.UTF8))
                    {
                        x.Serialize(w, val);
                    }
                }
            }
            catch (Exception e)
            {

                // Logs the message and rethrows, so callers still see the failure; a partly
                // written file may remain, since FileMode.Create has already truncated or created
                // it.
                Trace.WriteLine(e.Message);
                throw e;
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Serialization.StringToUTF8ByteArray(xml)))
            {
                // Malformed XML, or XML whose root does not match T, makes Deserialize throw
                // InvalidOperationException.
                return (T)x.Deserialize(ms);
            }
        }
    }
}
