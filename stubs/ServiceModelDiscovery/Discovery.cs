// Stand-in for the WS-Discovery client of System.ServiceModel.Discovery (.NET Framework 4.x) under Mono.
// Mono 6.8's own DiscoveryClient sends the Probe but never reads a ProbeMatches (its UDP socket is
// connected to the multicast group and the duplex client starts no receive loop), so Find always times
// out. This one does what the .NET Framework client does for FindTICService: a WS-Discovery 1.1 Probe
// (SOAP 1.2, WS-Addressing 1.0) multicast to 239.255.255.250:3702, then every ProbeMatches that
// answers it is collected until FindCriteria.Duration ends or MaxResults are found.
// Only the members that FindTICService calls, and those they need.
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Xml;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.ServiceModel.Discovery
{
    public class DiscoveryEndpoint
    {
        public Uri MulticastAddress { get; set; }
    }

    public class UdpDiscoveryEndpoint : DiscoveryEndpoint
    {
        public static readonly Uri DefaultIPv4MulticastAddress = new Uri("soap.udp://239.255.255.250:3702/");

        public UdpDiscoveryEndpoint()
        {
            MulticastAddress = DefaultIPv4MulticastAddress;
        }
    }

    public class FindCriteria
    {
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(20);
        public int MaxResults { get; set; } = int.MaxValue;
    }

    public class EndpointDiscoveryMetadata
    {
        public EndpointAddress Address { get; set; }
    }

    public class FindResponse
    {
        public Collection<EndpointDiscoveryMetadata> Endpoints { get; } = new Collection<EndpointDiscoveryMetadata>();
    }

    public class DiscoveryClient : IDisposable
    {
        const string Soap = "http://www.w3.org/2003/05/soap-envelope";
        const string Addressing = "http://www.w3.org/2005/08/addressing";
        const string Discovery = "http://docs.oasis-open.org/ws-dd/ns/discovery/2009/01";

        private readonly DiscoveryEndpoint endpoint;
        private UdpClient udp;

        public DiscoveryClient(DiscoveryEndpoint discoveryEndpoint)
        {
            endpoint = discoveryEndpoint ?? throw new ArgumentNullException(nameof(discoveryEndpoint));
        }

        public FindResponse Find(FindCriteria criteria)
        {
            if (criteria == null) throw new ArgumentNullException(nameof(criteria));
            udp = udp ?? new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            string messageId = "urn:uuid:" + Guid.NewGuid();
            string probe =
                "<s:Envelope xmlns:s=\"" + Soap + "\" xmlns:a=\"" + Addressing + "\"><s:Header>" +
                "<a:Action s:mustUnderstand=\"1\">" + Discovery + "/Probe</a:Action>" +
                "<a:MessageID>" + messageId + "</a:MessageID>" +
                "<a:ReplyTo><a:Address>" + Addressing + "/anonymous</a:Address></a:ReplyTo>" +
                "<a:To s:mustUnderstand=\"1\">urn:docs-oasis-open-org:ws-dd:ns:discovery:2009:01</a:To>" +
                "</s:Header><s:Body><Probe xmlns=\"" + Discovery + "\" /></s:Body></s:Envelope>";
            byte[] bytes = Encoding.UTF8.GetBytes(probe);
            var group = new IPEndPoint(IPAddress.Parse(endpoint.MulticastAddress.Host), endpoint.MulticastAddress.Port);
            // UDP may drop the probe: it is sent three times, as the .NET Framework does by default.
            for (int i = 0; i < 3; i++)
            {
                udp.Send(bytes, bytes.Length, group);
            }

            var response = new FindResponse();
            var seen = new Collections.Generic.HashSet<string>();
            DateTime end = DateTime.UtcNow + criteria.Duration;
            while (response.Endpoints.Count < criteria.MaxResults)
            {
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) break;
                udp.Client.ReceiveTimeout = Math.Max(1, (int)Math.Min(left.TotalMilliseconds, int.MaxValue));
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = udp.Receive(ref from); }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut) { break; }
                ReadProbeMatches(data, messageId, seen, response, criteria.MaxResults);
            }
            return response;
        }

        private static void ReadProbeMatches(byte[] data, string messageId, Collections.Generic.HashSet<string> seen, FindResponse response, int maxResults)
        {
            var doc = new XmlDocument();
            try { doc.Load(new MemoryStream(data)); }
            catch (XmlException) { return; }
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("a", Addressing);
            ns.AddNamespace("d", Discovery);
            if (doc.SelectSingleNode("//a:RelatesTo", ns)?.InnerText.Trim() != messageId) return;
            // A responder may repeat its answer; each message counts once.
            string id = doc.SelectSingleNode("//a:MessageID", ns)?.InnerText.Trim();
            if (id != null && !seen.Add(id)) return;
            foreach (XmlNode address in doc.SelectNodes("//d:ProbeMatches/d:ProbeMatch/a:EndpointReference/a:Address", ns))
            {
                if (response.Endpoints.Count >= maxResults) return;
                response.Endpoints.Add(new EndpointDiscoveryMetadata { Address = new EndpointAddress(address.InnerText.Trim()) });
            }
        }

        public void Close()
        {
            udp?.Close();
            udp = null;
        }

        void IDisposable.Dispose()
        {
            Close();
        }
    }
}
