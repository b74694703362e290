// Stand-in for a service that answers WS-Discovery 1.1 probes (the TIC service providers that
// FindTICService looks for): it joins the WS-Discovery multicast group on UDP port 3702 and answers
// each Probe, unicast to its sender, with one ProbeMatches that lists every endpoint address given on
// the command line (once per probe). Run it only inside a network namespace made for the run.
// Usage: WsDiscoveryResponder.exe ADDRESS...   (prints "ready" once it listens)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Xml;

namespace WsDiscoveryResponder
{
    static class Program
    {
        const string Soap = "http://www.w3.org/2003/05/soap-envelope";
        const string Addressing = "http://www.w3.org/2005/08/addressing";
        const string Discovery = "http://docs.oasis-open.org/ws-dd/ns/discovery/2009/01";

        static int Main(string[] args)
        {
            var udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 3702));
            udp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"));
            Console.WriteLine("ready");
            int messageNumber = 0;
            var answered = new HashSet<string>();
            while (true)
            {
                var sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = udp.Receive(ref sender);
                var probe = new XmlDocument();
                try { probe.LoadXml(Encoding.UTF8.GetString(data).TrimStart('\uFEFF')); }
                catch (XmlException) { continue; }
                var ns = new XmlNamespaceManager(probe.NameTable);
                ns.AddNamespace("a", Addressing);
                ns.AddNamespace("d", Discovery);
                if (probe.SelectSingleNode("//d:Probe", ns) == null) continue;
                string messageId = probe.SelectSingleNode("//a:MessageID", ns)?.InnerText ?? "";
                // A client repeats its probe over UDP; each probe is answered once.
                if (!answered.Add(messageId)) continue;

                var matches = new StringBuilder();
                foreach (string address in args)
                {
                    matches.Append("<d:ProbeMatch><a:EndpointReference><a:Address>").Append(SecurityElement.Escape(address))
                        .Append("</a:Address></a:EndpointReference><d:MetadataVersion>1</d:MetadataVersion></d:ProbeMatch>");
                }
                string reply =
                    "<s:Envelope xmlns:s=\"" + Soap + "\" xmlns:a=\"" + Addressing + "\" xmlns:d=\"" + Discovery + "\"><s:Header>" +
                    "<a:Action s:mustUnderstand=\"1\">" + Discovery + "/ProbeMatches</a:Action>" +
                    "<a:MessageID>urn:uuid:" + Guid.NewGuid() + "</a:MessageID>" +
                    "<a:RelatesTo>" + SecurityElement.Escape(messageId) + "</a:RelatesTo>" +
                    "<a:To s:mustUnderstand=\"1\">" + Addressing + "/anonymous</a:To>" +
                    "<d:AppSequence InstanceId=\"1\" MessageNumber=\"" + (++messageNumber) + "\"/>" +
                    "</s:Header><s:Body><d:ProbeMatches>" + matches + "</d:ProbeMatches></s:Body></s:Envelope>";
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                udp.Send(bytes, bytes.Length, sender);
                Console.WriteLine("answered " + sender);
            }
        }
    }
}
