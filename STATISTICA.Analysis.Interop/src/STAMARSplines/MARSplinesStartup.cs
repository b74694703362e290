/*
 * Declares the COM dual interface through which .NET code drives the MARSplines startup dialog
 * object. It first repeats every member of StaAnalysisDialog, then adds the dialog's own settings:
 * memory limits, variable and code lists, missing-data handling and model options. The interface
 * holds no state or logic of its own. Each property or method call goes to the unmanaged object by
 * its DispId or vtable slot, and that object keeps all values.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMARSplines
{
    /// <summary>
    /// FDual lets callers reach members through the vtable as well as IDispatch. The declaration
    /// order must therefore match the type library's slot order.
    /// </summary>
    [ComImport]
    [Guid("C9E2C2B4-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface MARSplinesStartup : StaAnalysisDialog
    {
        /// <summary>
        /// These thirteen members repeat StaAnalysisDialog with the same DispIds and order, marked
        /// new. COM interop builds a derived interface's vtable only from the members it declares,
        /// so dropping them would shift every later slot.
        /// </summary>
        [DispId(0)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
        [DispId(1)]
        new object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] get; }
        [DispId(2)]
        new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(2)] get; }
        [DispId(3)]
        new int OK();
        [DispId(4)]
        new void Cancel();
        /// <summary>
        /// MarshalAs Struct passes each value as a VARIANT, so the setter takes whatever the
        /// marshaler can wrap in one.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(5)] set; }
        [DispId(6)]
        new object ResultsSelectionOption { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(6)] set; }
        [DispId(7)]
        new object ResultsVariables { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(7)] set; }
        [DispId(8)]
        new int ResultsOption { [param: In] [DispId(8)] set; }
        [DispId(9)]
        new object ResultsCodes { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(9)] set; }
        [DispId(10)]
        new string ResultsSaveFileName { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(10)] set; }
        [DispId(11)]
        new object ResultsValues { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(11)] set; }
        [DispId(12)]
        new object ResultsOutputFields { [param: In] [param: MarshalAs(UnmanagedType.Struct)] [DispId(12)] set; }
        /// <summary>
        /// Members for this dialog only start at 0x60030000 and step by two through 0x60030016. A
        /// getter and its setter share one id. FHidden keeps these two properties out of
        /// type-library browsers, but they can still be called.
        /// </summary>
        [DispId(0x60030000)]
        int ApplyMemoryLimit
        {
            [DispId(0x60030000)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [DispId(0x60030000)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        [DispId(0x60030002)]
        int MemoryLimit
        {
            [DispId(0x60030002)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [DispId(0x60030002)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        /// <summary>
        /// Variables is split into get_ and set_ methods, not one property, because the getter
        /// returns a BSTR string and the setter takes a VARIANT object. ResponseCodes and
        /// PredictorCodes follow the same pattern.
        /// </summary>
        [DispId(0x60030004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// Each accessor method has its own vtable slot, so these pairs must stay adjacent and in
        /// this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030006)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();
        [DispId(0x60030006)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ResponseCodes([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PredictorCodes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030008)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_PredictorCodes([In][MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// From here the properties have no FHidden flag, so type-library browsers list them.
        /// </summary>
        [DispId(0x6003000A)]
        int CasewiseDeletionOfMD
        {
            [DispId(0x6003000A)]
            get;
            [DispId(0x6003000A)]
            [param: In]
            set;
        }
        [DispId(0x6003000C)]
        int MeanSubstitutionOfMD
        {
            [DispId(0x6003000C)]
            get;
            [DispId(0x6003000C)]
            [param: In]
            set;
        }
        [DispId(0x6003000E)]
        int MaximumNumberOfBasisFunctions
        {
            [DispId(0x6003000E)]
            get;
            [DispId(0x6003000E)]
            [param: In]
            set;
        }
        [DispId(0x60030010)]
        int DegreeOfInteractions
        {
            [DispId(0x60030010)]
            get;
            [DispId(0x60030010)]
            [param: In]
            set;
        }
        /// <summary>
        /// Penalty and Threshold are doubles and marshal directly, without a VARIANT wrapper.
        /// </summary>
        [DispId(0x60030012)]
        double Penalty
        {
            [DispId(0x60030012)]
            get;
            [DispId(0x60030012)]
            [param: In]
            set;
        }
        [DispId(0x60030014)]
        double Threshold
        {
            [DispId(0x60030014)]
            get;
            [DispId(0x60030014)]
            [param: In]
            set;
        }
        /// <summary>
        /// ApplyPruning holds the last slot. New members go after it so existing slots keep their
        /// positions.
        /// </summary>
        [DispId(0x60030016)]
        int ApplyPruning
        {
            [DispId(0x60030016)]
            get;
            [DispId(0x60030016)]
            [param: In]
            set;
        }
    }
}
