using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace FindTICService.Tests
{
    /// <summary>
    /// Two network namespaces made for the test, joined by a veth pair: the client side runs the
    /// FindTICService example, the other side the WS-Discovery responder. Multicast never leaves them.
    /// Needs root and iproute2; otherwise the test is skipped.
    /// </summary>
    sealed class DiscoveryNetwork : IDisposable
    {
        public readonly string Client, Responder;

        public DiscoveryNetwork()
        {
            string id = Process.GetCurrentProcess().Id.ToString();
            Client = "ticdisc-c" + id;
            Responder = "ticdisc-r" + id;
            try
            {
                Ip("netns add " + Client);
                Ip("netns add " + Responder);
                Ip($"link add tdc{id} netns {Client} type veth peer name tdr{id} netns {Responder}");
                Ip($"-n {Client} addr add 169.254.77.1/24 dev tdc{id}");
                Ip($"-n {Responder} addr add 169.254.77.2/24 dev tdr{id}");
                foreach (var (ns, dev) in new[] { (Client, "tdc" + id), (Responder, "tdr" + id) })
                {
                    Ip($"-n {ns} link set lo up");
                    Ip($"-n {ns} link set {dev} up");
                    Ip($"-n {ns} route add 224.0.0.0/4 dev {dev}");
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public static string Ip(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("ip", args) { UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("ip " + args + ": " + error.Trim());
                return error;
            }
        }

        public static Process Start(string ns, string exe, params string[] args)
        {
            var psi = new ProcessStartInfo("ip", $"netns exec {ns} mono \"{exe}\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            return Process.Start(psi);
        }

        public void Dispose()
        {
            foreach (string ns in new[] { Client, Responder })
            {
                try { Ip("netns del " + ns); } catch (InvalidOperationException) { }
            }
        }
    }

    public sealed class NetnsFactAttribute : FactAttribute
    {
        public NetnsFactAttribute()
        {
            try
            {
                string ns = "ticdisc-p" + Process.GetCurrentProcess().Id;
                DiscoveryNetwork.Ip("netns add " + ns);
                DiscoveryNetwork.Ip("netns del " + ns);
            }
            catch (Exception e)
            {
                Skip = "needs root and iproute2 to make a network namespace for the WS-Discovery test: " + e.Message;
            }
        }
    }

    public class FindTICServiceTests
    {
        static string Bin(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        [NetnsFact]
        public void Find_returns_the_url_of_each_tic_provider_that_answers_the_probe()
        {
            string json = "{\"lab\":{\"schema\":\"http\",\"host\":\"tic-lab\",\"port\":\"8080\",\"local_path\":\"/tic/api\"},"
                        + "\"plant\":{\"schema\":\"https\",\"host\":\"tic-plant\",\"port\":\"8443\",\"local_path\":\"/tic\"}}";
            using (var net = new DiscoveryNetwork())
            using (var responder = DiscoveryNetwork.Start(net.Responder, Bin("WsDiscoveryResponder.exe"),
                "http://tic-host/discovery/tic/" + Uri.EscapeDataString(json), "http://tic-host/other/service"))
            {
                try
                {
                    Assert.Equal("ready", responder.StandardOutput.ReadLine());
                    using (var client = DiscoveryNetwork.Start(net.Client, Bin("FindTICService.Example.exe")))
                    {
                        string output = client.StandardOutput.ReadToEnd();
                        string error = client.StandardError.ReadToEnd();
                        Assert.True(client.WaitForExit(60000), "FindTICService.Example did not end");
                        Assert.True(client.ExitCode == 0, error);
                        Assert.Equal(new[] { "http://tic-lab:8080/tic/api", "https://tic-plant:8443/tic" },
                            output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
                    }
                }
                finally
                {
                    if (!responder.HasExited) responder.Kill();
                }
            }
        }
    }
}
