// Stand-in for the STATISTICA host application: the members the enterprise copy tool (009) reads when
// it starts the application for DataMiner workspaces and rules: its process, and the services it hosts.
using System;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        // The stand-in runs inside the calling process.
        public int ProcessID => System.Diagnostics.Process.GetCurrentProcess().Id;

        public object get_ExternalService(object ServiceID)
        {
            throw new NotImplementedException("The stand-in hosts no service " + ServiceID);
        }
    }
}
