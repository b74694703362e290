namespace AlreRen.BatchGenealogy.Client
{
    using System.Text;
    using System.Windows;
    using System.Runtime.Serialization.Json;
    using System.IO;

	/// <summary>
	/// Helper object for serialization (as XmlHelper) but with JSON document.
	/// </summary>
    public class JSONHelper
    {
		/// <summary>
		/// Serialize an object an a JSON document.
		/// </summary>
		/// <typeparam name="T">generic type of object to serialize</typeparam>
		/// <param name="obj">object to serialize</param>
		/// <returns>JSON document as result</returns>
        public static string Serialize<T>(T obj)
        {
            // Uses the runtime type, so a derived object is written with its own contract.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream memoryStream = new MemoryStream();
            serializer.WriteObject(memoryStream, obj);
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] stream = memoryStream.ToArray();
            // Decodes as UTF-8, which is the serializer's output encoding.
            string jsonString = encoding.GetString(stream, 0, stream.GetLength(0));
            // Not disposed if WriteObject throws.
            memoryStream.Dispose();
            return jsonString;
        }
    }
}
