// Stand-in for the STATISTICA host application: what the monitor deployment wizard (Monitor) asks of it,
// the host's objects by number (Parm2Ex): 2039 is the enterprise session (SPCLib's CssSPC) the host is
// logged on with, set by whoever plays the logged-on host (SetParameterObject); a number that holds no
// object gives the string parameter of that number (Parm2).
using System.Collections.Generic;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private readonly Dictionary<int, object> objectParameters = new Dictionary<int, object>();

        public void SetParameterObject(int index, object value)
        {
            lock (objectParameters)
                objectParameters[index] = value;
        }

        public object get_Parm2Ex(int x1)
        {
            object value;
            lock (objectParameters)
                if (objectParameters.TryGetValue(x1, out value))
                    return value;
            return this[x1, ""];
        }
    }
}
