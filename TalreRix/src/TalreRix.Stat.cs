namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The members that stat.exe calls: monitors by path, and the monitor type
    // that tells an SVB monitor. DispIds are not confirmed.
    public partial interface Monitors
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        object get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>Like get_Item, by path.</summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        object get_Item2([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    public enum MonitorType
    {
        mtAnalysis = 0,
        mtSVB = 1,
        // names the copy tool uses for the same kinds, and the web (R script) monitor
        mtProfile = 0,
        eMonSPCData = 0,
        mtAnalysisConfiguration = 0,
        mtSVBMonitor = 1,
        eMonSoftware = 1,
        SPC_MON_SVB = 1,
        eMonWebDataHTML = 2,
        // names the Live Score deployment tool and the monitor wizard use for the SVB monitor
        SVBMonitor = 1,
        cmtURA = 1,
    }
}
