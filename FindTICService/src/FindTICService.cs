using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel.Discovery;
using System.Web.Script.Serialization;
using System.Web;

namespace Caltelix
{
    /// <summary>
    /// Сервис определения адреса хоста TIC
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e28034-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FindTICService : IFindTICService
    {
        private readonly string PREFIX = "/discovery/tic/";

        /// <summary>
        /// Конструктор
        /// </summary>
        public FindTICService()
        {
        }

        /// <summary>
        /// Поиск провайдеров сервиса TIC в локалной сети 
        /// </summary>
        /// <returns> Массив строк адресов, если провайдеры найдены. В противном случае возвращается пустой массив строк </returns>
        public string[] Find()
        {
            List<string> addr = new List<string>();
            DiscoveryClient discoveryClient = new DiscoveryClient(new UdpDiscoveryEndpoint());

            // Empty criteria match any contract type, so the prefix test below does the filtering.
            FindResponse findResponse = discoveryClient.Find(
                new FindCriteria() { }
            );
            discoveryClient.Close();

            foreach (EndpointDiscoveryMetadata endpoint in findResponse.Endpoints)
            {
                // Only endpoints whose path contains the prefix are read; every other discovered
                // service is skipped.
                if (endpoint.Address.Uri.LocalPath.IndexOf(PREFIX) != -1)
                {
                    // The part of the path after the prefix is URL-decoded JSON: an object mapping
                    // each provider name to an object of string fields. Malformed JSON makes
                    // Deserialize throw, and the whole Find call fails.
                    string json = HttpUtility.UrlDecode(endpoint.Address.Uri.LocalPath.Replace(PREFIX, ""));
                    JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                    Dictionary<string, Dictionary<string, string>> data = jsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(json);

                    foreach(KeyValuePair<string, Dictionary<string, string>> provider in data)
                    {
                        string providerAddr = string.Format("{0}://{1}:{2}{3}", provider.Value["schema"], provider.Value["host"], provider.Value["port"], provider.Value["local_path"]);
                        addr.Add(providerAddr);
                    }
                }
            }
            
            // With no matching replies this is an empty array, never null.
            return addr.ToArray();
        }
    }

    /// <summary>
    /// Интерфейс сервиса определения адреса хоста TIC
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0a1-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFindTICService
    {
        /// <summary>
        /// Поиск провайдеров сервиса TIC в локалной сети 
        /// </summary>
        /// <returns> Массив строк адресов, если провайдеры найдены. В противном случае возвращается пустой массив строк </returns>
        string[] Find();
    }
}
