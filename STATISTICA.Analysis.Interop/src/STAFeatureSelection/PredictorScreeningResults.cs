/*
 * Declares a COM dual interface that lets .NET code work with the results dialog of a predictor
 * screening analysis in the host application. No member has a managed body: the runtime forwards
 * each call to the COM object, either through its vtable slot or through its dispatch id. Callers
 * pass inputs through the write-only Results* setters and the read/write Select* and Save*
 * options. They get tables and graphs back as IDispatch objects and run actions through the
 * parameterless or single-argument Save* and AddCodedVarsToSprSheet methods. Declaration order
 * matches the native vtable, so members must not be reordered.
 */
namespace STAFeatureSelection
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport binds this interface to the native one identified by the Guid, so QueryInterface
    /// fails if the Guid changes. FDual allows both early-bound vtable calls and late-bound
    /// IDispatch calls. DefaultMember makes Name the member that late-bound callers reach when they
    /// name no member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C30E-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    public interface PredictorScreeningResults : StaAnalysisDialog
    {
        /// <summary>
        /// The members with dispatch ids 0 to 12 restate the base interface. A ComImport interface
        /// gets no vtable slots from its .NET base, so they must be repeated here in the same
        /// order. Otherwise every later slot shifts and calls reach the wrong native method.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The signature has no PreserveSig, so a failing HRESULT is thrown as a COMException. The
        /// int that comes back is the native out/retval value, not the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results* properties have setters only. Their values are marshalled as a VARIANT
        /// (UnmanagedType.Struct), so callers pass a boxed object rather than a fixed managed type.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its neighbours, ResultsOption is passed as a plain 4-byte int, not as a VARIANT.
        /// </summary>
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
        /// In a read/write property the getter and setter share one dispatch id. Here the ids rise
        /// by two for each read/write property and by one for each read-only property further down,
        /// which keeps them aligned with the native declaration.
        /// </summary>
        [DispId(0x60020000)]
        int SelectContinuousResponsePredictor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [param: In] set; }
        [DispId(0x60020002)]
        int SelectCategoricalResponsePredictor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In] set; }
        [DispId(0x60020004)]
        int SelectBinaryResponsePredictor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [param: In] set; }
        /// <summary>
        /// These string forms are marshalled as a BSTR in both directions, so a managed null or
        /// string crosses as a COM string.
        /// </summary>
        [DispId(0x60020006)]
        string SelectContinuousResponsePredictorString { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020008)]
        string SelectCategoricalResponsePredictorString { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6002000a)]
        string SelectBinaryResponsePredictorString { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6002000c)]
        int NumberOfPredictorsToSave { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In] set; }
        [DispId(0x6002000e)]
        int SaveToVariableBundle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [param: In] set; }
        /// <summary>
        /// Each output getter returns an IDispatch pointer, which the runtime wraps in a runtime
        /// callable wrapper. The wrapper keeps a COM reference to the native table or graph until
        /// it is released or finalized.
        /// </summary>
        [DispId(0x60020010)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020011)]
        object BinaryResponseVariableImportance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020012)]
        object BinaryResponseCrosstabulation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020013)]
        object ContinuousResponseBreakdownTable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020013)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020014)]
        object CategoricalResponseVariableImportance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020015)]
        object CategoricalResponseCrosstabulation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020016)]
        object ContinuousResponseVariableImportance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020017)]
        object BinaryResponseDistributionGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020018)]
        object BinaryResponseDefaultRateGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020019)]
        object ContinuousResponseBoxPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002001a)]
        object ContinuousResponseOverlaidScatterWithMeans { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002001b)]
        object CategoricalResponseInteractionPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002001c)]
        object CategoricalResponseCategorizedHistogram { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002001d)]
        object CategoricalResponse3dHistogram { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The action methods return nothing. If the native call fails, the caller gets a
        /// COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
        void SavePredictorsToVariableBundle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001f)]
        void AddCodedVarsToSprSheet();
        /// <summary>
        /// The filename argument can be omitted. The C# compiler then writes the default value into
        /// each call site, so changing the default has no effect on callers until they are
        /// recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)]
        void SaveAsDataRecodeConditions([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)]
        void SaveAsRules();
        /// <summary>
        /// RulesReport holds the last vtable slot, so new members must be added after it to keep
        /// existing slot positions valid.
        /// </summary>
        [DispId(0x60020022)]
        object RulesReport { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020022)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
