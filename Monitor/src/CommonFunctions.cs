/*
 * Drops references to COM-backed objects. Each overload nulls the caller's variable through ref,
 * then forces a full garbage collection and waits for finalizers so unreachable runtime callable
 * wrappers can release their COM objects. The overloads differ only in parameter type, and any
 * other live reference keeps the object alive.
 */
using System;
using TalreRix;
using System.Threading;
using SPCLib;

namespace Monitor
{
    class CommonFunctions
    {
        internal static void ReleaseComObject(ref MonitorCreateInfoClass o)
        {
            o = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        internal static void ReleaseComObject(ref TalreRix.Monitor o)
        {
            o = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        internal static void ReleaseComObject(ref CssSPC o)
        {
            o = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        internal static void ReleaseComObject(ref ObjectManagerClass o)
        {
            o = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        internal static void ReleaseComObject(ref STATISTICA.Application o)
        {
            o = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

    }


    
}
