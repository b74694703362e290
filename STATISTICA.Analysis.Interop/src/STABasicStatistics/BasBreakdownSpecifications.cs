/*
 * Declares a dual COM interface that lets .NET code drive a dialog object in an external
 * statistics application through dispatch IDs. The runtime supplies every member (InternalCall),
 * so no managed code runs behind it. Callers read the identity properties, set the options and
 * write-only result settings, and then call OK or Cancel.
 */
namespace STABasicStatistics
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM type. DefaultMember("Name")
    /// matches DispId 0, the dispatch default value.
    /// </summary>
    [ComImport, Guid("C9E2C00A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name")]
    public interface BasBreakdownSpecifications : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }


        /// <summary>
        /// OK and Cancel share one dispatch numbering with the properties. Each DispId must stay
        /// unique, except that a get/set pair reuses a single id.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int OK();


        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();


        /// <summary>
        /// These Results properties can only be set. Object values are marshalled as VARIANT
        /// (UnmanagedType.Struct), so any VARIANT-compatible value reaches the COM side unchanged
        /// in type.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [param: MarshalAs(UnmanagedType.Struct), In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        object ResultsVariables { [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [DispId(8)]
        int ResultsOption { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [DispId(9)] [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [DispId(10)] [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        object ResultsValues { [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] set; }
        [DispId(12)]
        object ResultsOutputFields { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }


        /// <summary>
        /// DispIds from 0x60020300 step by two, and each accessor pair shares one id. Renumbering
        /// any of them would misroute late-bound calls.
        /// </summary>
        [DispId(0x60020300)]
        BasPrepareBreak Analysis { [DispId(0x60020300), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020300)] set; }

        /// <summary>
        /// Variables is declared as separate get_/set_ methods marked SpecialName because its
        /// getter returns a BSTR string while its setter takes a VARIANT object, and a single C#
        /// property type cannot express that.
        /// </summary>
        [SpecialName, DispId(0x60020302), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();


        [DispId(0x60020302), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);


        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020304)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Codes();


        /// <summary>
        /// Codes follows the same split as Variables: a string getter and an object setter, both on
        /// DispId 0x60020304.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020304)]
        void set_Codes([MarshalAs(UnmanagedType.Struct), In] object pVal);


        [DispId(0x60020306)]
        int WeightedMoments { [DispId(0x60020306), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020306), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60020308)]
        int DfEqualsWMinus1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020308)] get; [DispId(0x60020308), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// This property declares set before get; accessor order has no effect because dispatch
        /// selects the accessor by id and call kind.
        /// </summary>
        [DispId(0x6002030a)]
        int DfEqualsNMinus1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002030a)] [param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002030a)] get; }
        [DispId(0x6002030c)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002030c)] get; [DispId(0x6002030c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6002030e)]
        int PairwiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002030e)] [param: In] set; [DispId(0x6002030e), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
