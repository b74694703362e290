using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Diagnostics;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class is for utility purposes only and a wrapper for staic serialization functions.
    /// </summary>
    public class Serialization
    {
        /// <summary>
        /// This utility function converts the values in the array that represents a string encoded UTF-8.
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
		public static string UTF8ByteArrayToString(byte[] characters)
		{

			UTF8Encoding encoding = new UTF8Encoding();
			string constructedString = encoding.GetString(characters);

            // The UTF-8 byte order mark (preamble) should not be part of the string.
            // Removing it.
            string preamble = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetPreamble());
            // The UTF-8 writer emits a byte order mark, which would otherwise show up as a leading
            // character and break LoadXml on the returned text.
            if (constructedString.StartsWith(preamble))
            {
                constructedString = constructedString.Remove(0, preamble.Length);
            }

            return constructedString;
		}

        #region Serialization

        /// <summary>
        /// Converts a string into its UTF-8 encoded bytes.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
		public static byte[] StringToUTF8ByteArray(string val)
		{
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(val);
		}
		/// <summary>
		/// This Serialization function takes an object and serializes it as a string and returns the XML string version.
		/// </summary>
		/// <param name="val">The object to serialize</param>
		/// <returns>string that represents the serialization of the object, or the empty string if serialization failed</returns>
		public static string SerializeObject<T>(T val)
		{
            try 
            {
                XmlSerializer s = new XmlSerializer(typeof(T));
                MemoryStream ms = new MemoryStream();
                XmlTextWriter w = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                s.Serialize(w, val);

				return UTF8ByteArrayToString(ms.ToArray());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return string.Empty;
            }
		}

		/// <summary>
		/// Unlike SerializeObject, this does not catch errors; malformed XML throws to the caller.
		/// </summary>
		static public T DeserializeObject<T>(string xml)
		{
			XmlSerializer s = new XmlSerializer(typeof(T));
			MemoryStream ms = new MemoryStream(Serialization.StringToUTF8ByteArray(xml));

			return (T)s.Deserialize(ms);
		}

		static public object DeserializeObject(string xml, Type typeofobject)
		{
			XmlSerializer s = new XmlSerializer(typeofobject);
			MemoryStream ms = new MemoryStream(StringToUTF8ByteArray(xml));

			return s.Deserialize(ms);
		}
		#endregion
	}
}
