using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Releases the wrappers of the host's objects. ReleaseComObject throws for an object that is
    /// not a COM object; such an object has no wrapper to release.
    /// </summary>
    internal static class ComHelper
    {
        public static void Release(object o)
        {
            if (Marshal.IsComObject(o))
                Marshal.ReleaseComObject(o);
        }
    }
}
