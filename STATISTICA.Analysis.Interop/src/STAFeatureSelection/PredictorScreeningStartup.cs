/*
 * Declares the COM dual interface for the startup dialog of the same predictor screening analysis,
 * reached through the runtime's COM bridge rather than through managed code. After restating the
 * base dialog members, it exposes inputs (variables, factor and response codes, good and bad
 * codes) and a set of integer sort flags. Several of these inputs are read back as a string but
 * written as a VARIANT, which is why they appear as explicit accessor methods instead of
 * properties.
 */
namespace STAFeatureSelection
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This Guid is not the one on the results interface. Each dialog interface is requested from
    /// COM by its own id, so the two must not be swapped.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C30D-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    public interface PredictorScreeningStartup : StaAnalysisDialog
    {
        /// <summary>
        /// As in the results interface, dispatch ids 0 to 12 repeat the base members in vtable
        /// order, because a ComImport interface does not take slots from its .NET base.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Each get_/set_ pair marked SpecialName shares one dispatch id and so forms a single COM
        /// property. The getter returns string but the setter takes object, and a C# property
        /// cannot have different types for get and set, so managed callers call these methods by
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// pVal is marshalled as a VARIANT, so the value passed in need not be a string even though
        /// get_Variables returns one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020002)]
        void set_FactorCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// ResponseCodes has the same pattern: it reads back as a BSTR and is set through a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        void set_ResponseCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// GoodCode and BadCode follow the same string-getter and VARIANT-setter shape, with
        /// dispatch ids that rise by two per pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_GoodCode();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020006)]
        void set_GoodCode([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_BadCode();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020008)]
        void set_BadCode([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The Sort* flags are read/write int properties, not bool, so the marshaller passes each
        /// value through unchanged as a 4-byte integer under its shared dispatch id.
        /// </summary>
        [DispId(0x6002000a)]
        int SortByChiSqrPValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In] set; }
        [DispId(0x6002000c)]
        int SortByChiSqrValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In] set; }
        [DispId(0x6002000e)]
        int SortByGiniCoefficient { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [param: In] set; }
        [DispId(0x60020010)]
        int SortByInfoValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] [param: In] set; }
        [DispId(0x60020012)]
        int SortByRSqrdPValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [param: In] set; }
        /// <summary>
        /// SortByFStatistic holds the last vtable slot, so new members belong after it to keep
        /// earlier slots at their positions.
        /// </summary>
        [DispId(0x60020014)]
        int SortByFStatistic { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] [param: In] set; }
    }
}
