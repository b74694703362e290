/*
 * Describes, for .NET callers, a COM dual interface that an external component implements. Every
 * member is an InternalCall stub with no managed body, so each property read or write and each
 * call is passed by the runtime to the underlying COM object. Early-bound calls reach the object
 * through vtable slots taken from the order in which members are declared here. Late-bound calls
 * reach it through the DispId values. Both must therefore match the component's type library
 * exactly. Values cross the boundary as BSTR strings, VARIANTs (object marshaled as Struct),
 * IDispatch pointers, ints and doubles.
 */
namespace STAITrees
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a COM wrapper is cast
    /// to this type. FDual with FDispatchable marks the interface as callable both through its
    /// vtable and through IDispatch. No InterfaceType attribute is given, so interop treats it as
    /// dual by default. DefaultMember("Name") points late-bound languages at the DispId 0 member.
    /// Vtable slots are laid out only from the members declared in this interface, in order. The
    /// base interface adds none, so reordering, removing or inserting members here shifts every
    /// later slot.
    /// </summary>
    [Guid("C9E2C301-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ITreesSpecification : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the COM DISPID_VALUE, the member a late-bound caller reaches when it uses
        /// the object without naming a member. The getter hands back a BSTR, which the marshaler
        /// turns into a managed string.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Returned as an IDispatch pointer typed as object. A caller either uses late binding on
        /// it or casts it to a known ComImport interface, which triggers a QueryInterface.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// PreserveSig is not set, so the runtime checks the HRESULT of this call. A failing
        /// HRESULT is raised as an exception, and the int is the method's [out, retval] value, not
        /// the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        /// <summary>
        /// Carries no return value, so the only failure signal is an exception the runtime raises
        /// from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// This member and the ones through DispId 12 are write-only: values can be set through
        /// this interface but not read back. MarshalAs Struct converts the object into a VARIANT.
        /// For example, a boxed int becomes VT_I4, a string becomes VT_BSTR and a managed array
        /// becomes a SAFEARRAY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// A plain int passes by value with no VARIANT wrapping, unlike the neighbouring Results
        /// members.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// The string is marshaled as a BSTR, and a null string reaches the component as a null
        /// BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// The getter returns a string, but the setter takes a VARIANT object. A C# property must
        /// use one type for both accessors, so the pair is declared as two SpecialName methods
        /// under the same DispId. C# callers invoke get_Variables and set_Variables directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// Shares DispId 0x60030000 with get_Variables, so COM sees the two as the get and put
        /// halves of one property. Any value that marshals to a VARIANT can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Follows the same string-out, VARIANT-in split as Variables. DispIds between read-write
        /// members advance by two here, and the next member resumes at 0x60030004.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030002)]
        void set_ResponseCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030004)]
        void set_FactorCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// A read-write int property. The get and put accessors share one DispId and pass the value
        /// with no conversion.
        /// </summary>
        [DispId(0x60030006)]
        int CategoricalResponse { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set; }
        [DispId(0x60030008)]
        int UseDepenendtVariableAsOrdinalDependent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set; }
        [DispId(0x6003000a)]
        int EqualMisclassificationCost { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] [param: In] set; }
        [DispId(0x6003000c)]
        int UseUserDefinedMisclassificationCost { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set; }
        /// <summary>
        /// Uses the split accessor pattern again: the text comes back as a BSTR, while the setter
        /// accepts any VARIANT-able value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UserDefinedMisclassificationCost();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003000e)]
        void set_UserDefinedMisclassificationCost([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// UseGiniMeasure, UseChiSquareMeasure and UseGSquareMeasure are separate int properties
        /// with their own DispIds. Nothing in this interface ties their values to one another.
        /// </summary>
        [DispId(0x60030010)]
        int UseGiniMeasure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [param: In] set; }
        [DispId(0x60030012)]
        int UseChiSquareMeasure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] [param: In] set; }
        [DispId(0x60030014)]
        int UseGSquareMeasure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] [param: In] set; }
        [DispId(0x60030016)]
        int UseEstimatedPriors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)] [param: In] set; }
        [DispId(0x60030018)]
        int UseEqualPriors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] [param: In] set; }
        [DispId(0x6003001a)]
        int UseUserSpecifiedPriors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)] [param: In] set; }
        /// <summary>
        /// Both directions use a VARIANT, so this can be an ordinary C# property. On read, the
        /// VARIANT the component returns is converted back to a managed object. For example, a
        /// SAFEARRAY of doubles arrives as a double[].
        /// </summary>
        [DispId(0x6003001c)]
        object UserSpecifiedPriors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x6003001e)]
        int PruneOnMisclassificationError { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)] [param: In] set; }
        [DispId(0x60030020)]
        int PruneOnDeviance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] [param: In] set; }
        [DispId(0x60030022)]
        int FACTStyleDirectStopping { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] [param: In] set; }
        [DispId(0x60030024)]
        int MinimumNToStop { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)] [param: In] set; }
        /// <summary>
        /// A double travels as an 8-byte floating-point value with no VARIANT wrapping, and the
        /// setter is marked In only.
        /// </summary>
        [DispId(0x60030026)]
        double FractionOfObjectToStop { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)] [param: In] set; }
        [DispId(0x60030028)]
        int MaximumNumberOfNodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)] [param: In] set; }
        [DispId(0x6003002a)]
        int UseVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)] [param: In] set; }
        [DispId(0x6003002c)]
        int CrossValidateTreeSequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] [param: In] set; }
        [DispId(0x6003002e)]
        int SeedForVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] [param: In] set; }
        [DispId(0x60030030)]
        int VValueForVFoldCrossValidation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)] [param: In] set; }
        [DispId(0x60030032)]
        double StandardErrorRule { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)] [param: In] set; }
        [DispId(0x60030034)]
        int NumberOfSurrogates { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)] [param: In] set; }
        /// <summary>
        /// Unlike the split pairs above, this string property uses BSTR in both directions, so it
        /// is declared as a normal property.
        /// </summary>
        [DispId(0x60030036)]
        string CrossValidation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60030038)]
        double ProbabilityForSplitting { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)] [param: In] set; }
        [DispId(0x6003003a)]
        double ProbabilityForMerging { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003a)] [param: In] set; }
        [DispId(0x6003003c)]
        int SplittingMergedCategories { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)] [param: In] set; }
        [DispId(0x6003003e)]
        int BonferroniAdjustment { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)] [param: In] set; }
        [DispId(0x60030040)]
        int UseAllCodesForDependentVariableInData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)] [param: In] set; }
        [DispId(0x60030042)]
        int UseAllCodesForPredictorsInData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030042)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030042)] [param: In] set; }
        [DispId(0x60030044)]
        int MaximumNumberOfLevelsInTree { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)] [param: In] set; }
        [DispId(0x60030046)]
        int AutomaticIntervalsForContinuousPredictorsInEachNode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)] [param: In] set; }
        [DispId(0x60030048)]
        string IntervalsForContinuousPredictors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6003004a)]
        int MinimumChildNodeSizeToStop { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004a)] [param: In] set; }
        /// <summary>
        /// From here through DispId 0x60030063, the members carry FHidden, which hides them from
        /// type-library browsers and IntelliSense but leaves them callable. Write-only members take
        /// consecutive DispIds, stepping by one.
        /// </summary>
        [DispId(0x6003004c)]
        double MinimumWOESplitValue { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003004c)] [param: In] set; }
        [DispId(0x6003004d)]
        double MaximumWOEMergeValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004d), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x6003004e)]
        int WOECodingMethod { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003004e)] [param: In] set; }
        [DispId(0x6003004f)]
        int WOEMinimumBadN { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004f), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030050)]
        int WOELinearMethod { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030050)] [param: In] set; }
        [DispId(0x60030051)]
        int WOEQuadraticMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030051), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030052)]
        int WOECubicMethod { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030052)] [param: In] set; }
        [DispId(0x60030053)]
        int WOEUnconstrainedMethod { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030053)] [param: In] set; }
        [DispId(0x60030054)]
        int WOECustomMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030054), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        /// <summary>
        /// FHidden is applied to the getter alone and not to the setter, because TypeLibFunc
        /// attributes are set per accessor. The next DispId jumps by two because this member has
        /// both accessors.
        /// </summary>
        [DispId(0x60030055)]
        int CollectSensitivityAnalysisData { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030055)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030055)] [param: In] set; }
        [DispId(0x60030057)]
        int WOECARTFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030057), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030058)]
        int WOECARTNBins { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030058), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030059)]
        int WOEExhaustiveFlag { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030059)] [param: In] set; }
        [DispId(0x6003005a)]
        int WOECancelFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005a), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        /// <summary>
        /// The only read-only member in the hidden group. Its value arrives as a VARIANT converted
        /// to a managed object, so callers must check its runtime type before casting.
        /// </summary>
        [DispId(0x6003005b)]
        object WOEProgressBarValue { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003005b)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x6003005c)]
        int WOEDeploymentFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005c), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x6003005d)]
        int WOEDeploymentMDFlag { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003005d)] [param: In] set; }
        [DispId(0x6003005e)]
        int WOEBoundedFlag { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003005e)] [param: In] set; }
        [DispId(0x6003005f)]
        int WOEIncludeMDFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005f), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030060)]
        int MinBadNLogOddsPerNode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030060), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030061)]
        int MinNLogOddsPerNode { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030061)] [param: In] set; }
        [DispId(0x60030062)]
        int MinNCartBinsLogOdds { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030062), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x60030063)]
        int MaxNCartBinsLogOdds { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030063)] [param: In] set; }
        /// <summary>
        /// pVal is passed by reference as an IDispatch, so the component receives the object and
        /// may store a different object back into it. After the call, pVal refers to whatever
        /// object the component returned. noid is passed by value as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030064), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CrossTabForNode(int noid, [MarshalAs(UnmanagedType.IDispatch)] ref object pVal);
        /// <summary>
        /// A hidden split pair like Variables: a BSTR is read and a VARIANT is written under DispId
        /// 0x60030065. The next pair starts two IDs later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030065)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ApplyVariables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030065)]
        void set_ApplyVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030067)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RebinVariables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030067)]
        void set_RebinVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Uses the same split pattern and hidden flag as ApplyVariables and RebinVariables, and
        /// takes DispId 0x60030069.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030069)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnBoundedVariables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030069)]
        void set_UnBoundedVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Not hidden, and it holds the last vtable slot. A member added after it keeps every
        /// existing slot and DispId in place, while an insertion earlier in the list would shift
        /// the slots the component expects.
        /// </summary>
        [DispId(0x6003006b)]
        int AlwaysSelectSplitBasedOnMinimumP { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006b)] [param: In] set; }
    }
}
