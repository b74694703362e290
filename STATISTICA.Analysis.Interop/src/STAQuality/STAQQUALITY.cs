/*
 * Declares managed bindings for two COM dual interfaces: one for a Pareto chart definition dialog
 * and one for an X-bar-and-V chart definition dialog. Calls go through the runtime-callable
 * wrapper to the native object, with no managed bodies. Each interface first repeats the members
 * of the dialog interface it extends, then adds its own input settings. Values cross the boundary
 * as BSTRs, VARIANTs, IDispatch pointers, ints or doubles, according to each member's marshaling
 * attributes.
 */
namespace STAQuality
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means the runtime obtains the interface by QueryInterface on the
    /// native object. FDual permits both vtable and IDispatch calls. DefaultMember points at Name,
    /// whose DispId 0 is the COM default member.
    /// </summary>
    [ComImport, Guid("C9E2C24D-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface QuaDefineParetoChart : StaAnalysisDialog
    {
        /// <summary>
        /// Name through ResultsOutputFields repeat the base dialog members because a ComImport
        /// interface's vtable holds only the members it declares, in declaration order. Removing or
        /// reordering any of them shifts every later slot, so calls would land on a different
        /// native method.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent are returned as IDispatch pointers, so callers receive a plain
        /// object and must cast it or use late binding.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK returns the native int result unchanged. Cancel returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results members have setters only. MarshalAs Struct wraps the boxed value in a
        /// VARIANT, so a managed null arrives as an empty VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// The managed string is converted to a BSTR for the call.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// Variables is split into get_/set_ methods because its getter yields a BSTR string while
        /// its setter accepts a VARIANT, and a C# property cannot have two types. SpecialName and
        /// the shared DispId keep the pair a single COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Each int property shares one DispId between getter and setter. Ids in this block step by
        /// two per property, which matches one slot per accessor, so they must match the type
        /// library exactly.
        /// </summary>
        [DispId(0x60030002)]
        int InputDataAreCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }
        [DispId(0x60030004)]
        int InputDataAreCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [param: In] set; }
        [DispId(0x60030006)]
        int InputDataAreCodesAndCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set; }
        [DispId(0x60030008)]
        int GetSampleLabelsFromInputVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set; }
        /// <summary>
        /// VariableWithSampleLabels has the same asymmetry as Variables. It reads back as a string
        /// but is set from any boxed value wrapped in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithSampleLabels();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003000a)]
        void set_VariableWithSampleLabels([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// This has a different IID from the Pareto interface, so a cast to it triggers a separate
    /// QueryInterface. Attribute order on the accessors varies, but attribute order has no effect
    /// on marshaling or slot layout.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C243-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface QuaDefineXBarAndVChart : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(6)]
        object ResultsSelectionOption { [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        object ResultsVariables { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [DispId(8)]
        int ResultsOption { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(12)]
        object ResultsOutputFields { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }
        /// <summary>
        /// InputIsRawData and InputIsAggregatedData are independent int properties here. Nothing in
        /// these declarations links their values.
        /// </summary>
        [DispId(0x60030000)]
        int InputIsRawData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] set; }
        [DispId(0x60030002)]
        int InputIsAggregatedData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] set; }
        /// <summary>
        /// Variables has DispId 0x60030004 here but 0x60030000 on the Pareto interface. Dispatch
        /// ids are scoped to each interface, so late-bound code must use the id of the interface it
        /// actually holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Each Is/ValueOf pair is two separate properties with their own ids, so setting one does
        /// not set the other through this binding.
        /// </summary>
        [DispId(0x60030006)]
        int IsConstantSampleSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] set; }
        [DispId(0x60030008)]
        int ValueOfConstantSampleSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] set; }
        [DispId(0x6003000a)]
        int IsConstantPartSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] set; }
        [DispId(0x6003000c)]
        int ValueOfConstantPartSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] set; }
        [DispId(0x6003000e)]
        int MinNumberOfObservationsPerSample { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] set; }
        [DispId(0x60030010)]
        int GetSampleLabelsFromInputVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithSampleLabels();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030012)]
        void set_VariableWithSampleLabels([MarshalAs(UnmanagedType.Struct)] [In] object pVal);
        [DispId(0x60030014)]
        int GetPartLabelsFromInputVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] set; }
        /// <summary>
        /// FHidden hides GetPartLablesFromInputVariable from type-library browsers, but it remains
        /// callable. Its DispId 0x60030016 differs from GetPartLabelsFromInputVariable's
        /// 0x60030014, so the two reach distinct native members.
        /// </summary>
        [DispId(0x60030016)]
        int GetPartLablesFromInputVariable { [DispId(0x60030016), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
        /// <summary>
        /// VariableWithPartLabels follows the same string-out, VARIANT-in split as the other label
        /// variables.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithPartLabels();
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableWithPartLabels([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(0x6003001a)]
        int MovingAverageSpanForMAChart { [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)] set; }
        /// <summary>
        /// LambdaForEWMAChart is the only floating-point property in these interfaces and is passed
        /// as an 8-byte double in both directions.
        /// </summary>
        [DispId(0x6003001c)]
        double LambdaForEWMAChart { [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The options object crosses as an IDispatch pointer, so the argument must be a COM object
        /// or a COM-visible managed object. The setter and getter use separate DispIds, 0x6003001e
        /// and 0x6003001f, because they are plain methods rather than accessors.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCausesAndActionsSetupOptions([In, MarshalAs(UnmanagedType.IDispatch)] object opt);
        /// <summary>
        /// The returned options object is untyped here. Callers need late binding or a cast to a
        /// suitable interface to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCausesAndActionsSetupOptions();
        [DispId(0x60030020)]
        int IdentifySamplesFromInputVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] set; }
        /// <summary>
        /// VariableWithSampleIDS is a plain int property, unlike VariableWithSampleLabels, which is
        /// a string-out, VARIANT-in pair.
        /// </summary>
        [DispId(0x60030022)]
        int VariableWithSampleIDS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] set; }
        [DispId(0x60030024)]
        int OnUpdateAllSamplesAreNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)] get; [param: In] [DispId(0x60030024), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// SetSetAndSpecOptions and GetSetAndSpecOptions take consecutive ids, 0x60030026 and
        /// 0x60030027, like the causes-and-actions pair, with the options again passed as
        /// IDispatch.
        /// </summary>
        [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSetAndSpecOptions([In, MarshalAs(UnmanagedType.IDispatch)] object opt);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030027)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSetAndSpecOptions();
        /// <summary>
        /// VariableWithSetLabels reads back as a BSTR and is written from a VARIANT, so the value
        /// read may not be the same managed type that was set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030028)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableWithSetLabels();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030028)]
        void set_VariableWithSetLabels([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// CalculateSigmaFromFirstKSamplesInSet and KForFirstKSamplesInSet are separate int
        /// properties. These declarations do not enforce any range on K.
        /// </summary>
        [DispId(0x6003002a)]
        int CalculateSigmaFromFirstKSamplesInSet { [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)] set; }
        [DispId(0x6003002c)]
        int KForFirstKSamplesInSet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] get; [param: In] [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6003002e)]
        int CreateANewSetIfSetLabelEqualsTo { [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] set; }
        /// <summary>
        /// LabelValueForCreatingNewSet is another asymmetric pair. Whatever the caller boxes is
        /// wrapped in a VARIANT on set, and the getter returns the native BSTR text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030030)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LabelValueForCreatingNewSet();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030030)]
        void set_LabelValueForCreatingNewSet([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
