/*
 * Declares the base COM dual interface for an analysis dialog: read-only Name, Application and
 * Parent, the OK and Cancel actions, and write-only Results properties. Calls reach the unmanaged
 * object through DispIds 0 to 12 or the matching vtable slots. MARSplinesStartup repeats these
 * members in this same order.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace STAMARSplines
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
        /// <summary>
        /// Application and Parent marshal as IDispatch, so callers get late-bound objects typed as
        /// object.
        /// </summary>
        [DispId(1)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] get; }
        [DispId(2)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(2)] get; }
        [DispId(3)]
        int OK();
        [DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results properties have only setters, so values written here cannot be read back
        /// through this interface.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(5)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(6)] set; }
        [DispId(7)]
        object ResultsVariables { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(7)] set; }
        [DispId(8)]
        int ResultsOption { [param: In] [DispId(8)] set; }
        [DispId(9)]
        object ResultsCodes { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(9)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(10)] set; }
        [DispId(11)]
        object ResultsValues { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(11)] set; }
        [DispId(12)]
        object ResultsOutputFields { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(12)] set; }
    }
}
