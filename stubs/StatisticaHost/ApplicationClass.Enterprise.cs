// Stand-in for the STATISTICA host application: what the enterprise copy tool (009) asks of the
// application it starts (by ProgId STATISTICA.Application) for rules and DataMiner items: the rules
// service it hosts, and its process. The stand-in runs inside the calling process, so it has no
// process of its own to give (0).
using System;
using System.Runtime.InteropServices;

namespace StatisticaHost
{
    [ProgId("STATISTICA.Application")]
    public partial class ApplicationClass
    {
        private static readonly Guid RulesService = new Guid("c9e2802f-3d45-11d4-9ff4-00c04fa0d540");

        public int ProcessID => 0;

        public object get_ExternalService(object ServiceID)
        {
            if (ServiceID is Guid g && g == RulesService)
                return new RulesServiceClass();
            throw new COMException("The stand-in hosts no service " + ServiceID, unchecked((int)0x80040154));
        }
    }
}
