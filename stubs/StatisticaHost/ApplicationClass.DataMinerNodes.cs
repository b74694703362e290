// Stand-in for the STATISTICA host application: what the DataMiner node view models (sta_net_DMViewModel) ask of the
// application: the host's parameters by number (Parm2; 2037 is the enterprise connection string and 2038
// the enterprise session, set by whoever plays the logged-on host), the application that stl_util's
// GetApplicationForDotNet hands out (stubs/native), and the HDFS client class (StaNShptLib.HdfsClientWinHttp)
// that their HDFS support creates.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        [DllImport("stl_util")]
        private static extern void StubSetApplicationForDotNet(IntPtr application);

        private readonly Dictionary<int, string> parameters = new Dictionary<int, string>();

        /// <summary>The host parameter x1, or x2 when it is not set.</summary>
        [IndexerName("Parm2")]
        public string this[int x1, string x2]
        {
            get
            {
                string value;
                lock (parameters)
                    return parameters.TryGetValue(x1, out value) ? value : x2;
            }
        }

        public void SetParameter(int index, string value)
        {
            lock (parameters)
                parameters[index] = value;
        }

        /// <summary>
        /// Makes this the application that GetApplicationForDotNet hands to the DataMiner nodes, and
        /// lets them create the HDFS client.
        /// </summary>
        public void HostDataMinerNodes()
        {
            ComClasses.Register(new Guid("4A45908C-EF4C-4D12-951B-9595D9CC208B"), () => new HdfsClientWinHttpClass());
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try
            {
                StubSetApplicationForDotNet(unknown);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
