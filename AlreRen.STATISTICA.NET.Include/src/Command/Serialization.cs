using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.NET.Include.Command
{
    /// <summary>
    /// XML (de)serialization of view models (node settings, copies, defaults), as UTF-8 text
    /// without a byte order mark; the same scheme as the reporting table's own Serialization
    /// (sta_net_rpt_vm, AlreRen.CALTELIX.Solution.ReportingTable.ViewModel).
    /// </summary>
    public static class Serialization
    {
        private static string UTF8ByteArrayToString(byte[] characters)
        {
            string constructedString = new UTF8Encoding().GetString(characters);
            string preamble = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (constructedString.StartsWith(preamble))
                constructedString = constructedString.Remove(0, preamble.Length);
            return constructedString;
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
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            using (XmlTextWriter w = new XmlTextWriter(stream, Encoding.UTF8))
            {
                new XmlSerializer(typeof(T)).Serialize(w, val);
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(new UTF8Encoding().GetBytes(xml)))
            {
                return (T)x.Deserialize(ms);
            }
        }
    }
}
