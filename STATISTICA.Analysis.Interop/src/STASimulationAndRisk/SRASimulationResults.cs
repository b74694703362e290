/*
 * Declares the managed view of a dual COM interface for a simulation results dialog, reached from
 * .NET through its vtable or through IDispatch by each member's DispId. It holds only the dialog
 * basics and the write-only Results setters, with the same order and DispIds as the profiler
 * interface's first thirteen members. Slot order must stay aligned with the native type.
 */
using System;
using System.Runtime.InteropServices;

namespace STASimulationAndRisk
{
    /// <summary>
    /// DefaultMember marks Name, at DispId 0, as the member that late-bound callers get when they
    /// ask for the default.
    /// </summary>
    [ComImport]
    [System.Reflection.DefaultMember("Name")]
    [Guid("C9E2C3AA-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SRASimulationResults : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(3)]
        int OK();

        [DispId(4)]
        void Cancel();

        [DispId(5)]
        object ResultsSelection { [DispId(5)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [DispId(6)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [DispId(7)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        int ResultsOption { [DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [DispId(10)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [DispId(11)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [DispId(12)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }
}
