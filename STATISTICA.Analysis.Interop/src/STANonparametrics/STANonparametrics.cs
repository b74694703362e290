/*
 * Declares two COM dual interfaces for nonparametric analysis dialogs. Each derives from
 * StaAnalysisDialog and adds its own settings. COM interop does not place inherited members into
 * an imported interface's vtable, so each interface restates the thirteen base members with new,
 * in the same order and with the same DispIds, ahead of its own members. DisStartup exposes
 * read-write flags and distribution choices. NonCochran exposes variable and code settings through
 * explicit accessor methods, plus a read-only Summary object. The runtime supplies every member
 * body and forwards each call to the underlying COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;


namespace STANonparametrics
{

    /// <summary>
    /// The GUID is the interface ID that is asked for when the COM object is cast to this
    /// interface. Changing it, or reordering members, breaks binding.
    /// </summary>
    [ComImport, Guid("C9E2C10B-3D45-11D4-9FF4-00C04FA0D540"),
    TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
    DefaultMember("Name")]
    public interface DisStartup : StaAnalysisDialog
    {
        /// <summary>
        /// The redeclared base members must come first and keep this exact order, because they fill
        /// the slots right after IDispatch's own. Dropping or moving one shifts every later call,
        /// including the DisStartup members, onto the wrong slot.
        /// </summary>
        [DispId(0)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void Cancel();
        [DispId(5)]
        new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Each property here uses one DispId for both its getter and its setter, and the IDs step
        /// by 2 from one property to the next (0x60030000, 0x60030002, 0x60030004, 0x60030006).
        /// </summary>
        [DispId(0x60030000)]
        int FitContinuousDistributions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In] set; }
        [DispId(0x60030002)]
        int FitDiscreteDistributions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }
        /// <summary>
        /// ComAliasName records the type library alias name on the property and on both accessors.
        /// Metadata readers therefore see the alias as well as the NonDistribution type.
        /// </summary>
        [DispId(0x60030004), ComAliasName("STANonparametrics.NonDistribution")]
        NonDistribution ContinuousDistribution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [return: ComAliasName("STANonparametrics.NonDistribution")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [param: In, ComAliasName("STANonparametrics.NonDistribution")] set; }
        [DispId(0x60030006), ComAliasName("STANonparametrics.NonDistribution")]
        NonDistribution DiscreteDistribution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: ComAliasName("STANonparametrics.NonDistribution")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In, ComAliasName("STANonparametrics.NonDistribution")] set; }
    }

    /// <summary>
    /// This interface uses the same base layout as DisStartup, and its own members start again at
    /// 0x60030000.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C102-3D45-11D4-9FF4-00C04FA0D540"),
    TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NonCochran : StaAnalysisDialog
    {
        [DispId(0)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void Cancel();
        [DispId(5)]
        new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Variables is split into get_ and set_ methods rather than a C# property. The getter
        /// returns a BSTR string while the setter takes a VARIANT object, and a C# property cannot
        /// have two types. SpecialName marks the methods as accessors, and the getter comes before
        /// the setter to match vtable order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// CochranCode1 follows the same split pattern: it is read back as a string and written as
        /// a VARIANT, so its setter accepts any value that converts to a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CochranCode1();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030002)]
        void set_CochranCode1([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// CochranCode2 is laid out the same way, at the next DispId pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CochranCode2();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        void set_CochranCode2([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Summary is read-only and returns a late-bound IDispatch object. Its members can only be
        /// reached through dynamic calls or reflection.
        /// </summary>
        [DispId(0x60030006)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

}
