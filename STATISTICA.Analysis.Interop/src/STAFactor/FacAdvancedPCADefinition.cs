/*
 * Declares the COM dual interface for a definition dialog that extends the analysis dialog
 * interface with its own int get/put settings and two settings read back as strings. The base
 * members are declared again, in the same order and with the same DispIds, ahead of the new ones.
 * This is needed because COM interop builds the vtable from this interface's own declarations and
 * does not take them from the managed base interface. Callers use the object exactly as a
 * StaAnalysisDialog and can also get or set the extra properties.
 */
using STAETL;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAFactor
{
    /// <summary>
    /// A separate Guid identifies this interface. Deriving from StaAnalysisDialog lets managed code
    /// pass it wherever the base type is expected, but the early-bound slot layout still comes only
    /// from the members listed in this declaration.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C0BE-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface FacAdvancedPCADefinition : StaAnalysisDialog
    {
        /// <summary>
        /// These members repeat the base interface one for one. Reordering, removing or renumbering
        /// them would shift the slots of every later member and break early-bound calls.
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
        /// The added members start here, after the inherited slots. Each property's getter and
        /// setter share one DispId, as a COM property get/put pair does.
        /// </summary>
        [DispId(0x60030000)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In] set; }
        [DispId(0x60030002)]
        int MeanSubstitutionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }
        /// <summary>
        /// Variables is split into explicit get_/set_ methods marked SpecialName because its getter
        /// returns a BSTR string while its setter takes a VARIANT. A single C# property cannot mix
        /// these types, so callers invoke the two methods directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// CodeForActiveCases follows the same pattern: it is read back as a string, but it is
        /// assigned through an object so that the caller's VARIANT type reaches the COM side
        /// intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForActiveCases();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030006)]
        void set_CodeForActiveCases([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// These int settings are plain get/put pairs. Values pass through unchanged, and no
        /// relationship between paired settings is enforced on the managed side.
        /// </summary>
        [DispId(0x60030008)]
        int AnalysisBasedOnCorrelations { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set; }
        [DispId(0x6003000a)]
        int AnalysisBasedOnCovariances { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] [param: In] set; }
        /// <summary>
        /// Like the settings above, both SD properties are independent int get/put pairs. Setting
        /// one does not change the other from managed code.
        /// </summary>
        [DispId(0x6003000c)]
        int SDEqualsSSOverNMinusOne { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set; }
        [DispId(0x6003000e)]
        int SDEqualsSSOverN { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] [param: In] set; }
    }
}
