namespace AlreRen.BatchGenealogy.Client
{
    using System;
    using System.Text;
    using System.Windows;
    using System.Runtime;
    using System.Runtime.Serialization;
    using System.IO;

	/// <summary>
	/// Helper object for serialization and deserialization.
	/// </summary>
    public class XmlHelper
    {
		/// <summary>
		/// Serialize an object and return it as a string (xml document).
		/// </summary>
		/// <typeparam name="T">type of the object</typeparam>
		/// <param name="obj">object to serialize</param>
		/// <returns>string document which contains serialized object.</returns>
        public static string Serialize<T>(T obj)
        {
            // ReSharper disable once JoinDeclarationAndInitializer
            string xmlString;
            // Runtime type decides the contract, so the XML root matches the actual object.
            DataContractSerializer serializer = new DataContractSerializer(obj.GetType());
            MemoryStream memoryStream = new MemoryStream();
            serializer.WriteObject(memoryStream, obj);
            byte[] stream = memoryStream.ToArray();
            xmlString = Encoding.UTF8.GetString(stream, 0, stream.GetLength(0));
            memoryStream.Dispose();

            return xmlString;
        }

		/// <summary>
		/// Deserialize an object from a string (xml document).
		/// </summary>
		/// <typeparam name="T">type of the object</typeparam>
		/// <param name="xml">document to deserialize</param>
		/// <returns>deserialized object, or the default value if it can't be read.</returns>
		public static T Deserialize<T>(string xml)
        {
            // ReSharper disable once RedundantAssignment
            // ReSharper disable once JoinDeclarationAndInitializer
            T obj;
            obj = default(T);
            // Throws on a null string before the try block.
            MemoryStream fs = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            try
            {
                // Any read failure is swallowed and the default value (null for classes) is
                // returned.
                obj = (T)ser.ReadObject(fs);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception)
            {
            }
            return obj;
        }
    }
}
