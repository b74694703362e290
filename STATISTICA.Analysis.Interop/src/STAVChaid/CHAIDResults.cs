/*
 * Declares the managed view of a COM results object for a CHAID analysis, so .NET code can drive
 * it through a runtime callable wrapper. The interface is only a contract: every call is forwarded
 * to the COM object, either through its vtable or by dispatch ID through IDispatch. Members fall
 * into three groups: the identity and lifetime members Name, Application, Parent, OK and Cancel;
 * write-only Results settings passed as VARIANTs; and getters that hand back further automation
 * objects, plus int and VARIANT settings that can be both read and written.
 */
namespace STAVChaid
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID makes casting a COM object to this type run QueryInterface for that
    /// IID. FDual means callers may bind early through the vtable, which follows declaration order,
    /// so reordering, inserting or removing members misroutes every later call. DefaultMember lets
    /// late-bound callers read Name without naming it.
    /// </summary>
    [ComImport, Guid("C9E2C273-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface CHAIDResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the standard default-value ID, which matches the DefaultMember attribute on
        /// the interface.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent are marshaled as IDispatch and typed object, so callers must cast
        /// them to a known interface or use late binding to reach their members.
        /// </summary>
        [DispId(1)]
        object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Without PreserveSig a failing HRESULT from OK or Cancel is raised as an exception, and
        /// the int returned here is the method's retval.
        /// </summary>
        [DispId(3)]
        int OK();
        [DispId(4)]
        void Cancel();
        /// <summary>
        /// Setters with MarshalAs Struct pass the value as a VARIANT, so a number, a string or an
        /// array can be supplied. These properties have no getter, so C# code cannot read back what
        /// it set.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(5)]
            set; }
        [DispId(6)]
        object ResultsSelectionOption { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(6)]
            set; }
        [DispId(7)]
        object ResultsVariables { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(7)]
            set; }
        /// <summary>
        /// Unlike its neighbours, ResultsOption is passed as a plain 4-byte int rather than as a
        /// VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [param: In]
            [DispId(8)]
            set; }
        [DispId(9)]
        object ResultsCodes { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(9)]
            set; }
        /// <summary>
        /// The file name is converted to a BSTR for the call and released by the marshaler
        /// afterwards.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            set; }
        [DispId(11)]
        object ResultsValues { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(11)]
            set; }
        [DispId(12)]
        object ResultsOutputFields { [param: In, MarshalAs(UnmanagedType.Struct)]
            [DispId(12)]
            set; }
        /// <summary>
        /// The result getters from here on return new automation objects as IDispatch. Each get is
        /// a separate COM call, so a caller that reuses a result should keep the reference it
        /// received.
        /// </summary>
        [DispId(0x60030000)]
        object TreeBrowser { [DispId(0x60030000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030001)]
        object Summary { [DispId(0x60030001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030002)]
        object ScrollableTreeGraph { [DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030003)]
        object TreeLayoutGraph { [DispId(0x60030003)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030004)]
        object DesignTerms { [DispId(0x60030004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030005)]
        object TreeStructure { [DispId(0x60030005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030006)]
        object TerminalNodes { [DispId(0x60030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030007)]
        object RiskEstimate { [DispId(0x60030007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// A read/write property uses one DispId for both accessors. Dispatch tells them apart by
        /// the property-get and property-put flags, not by the ID.
        /// </summary>
        [DispId(0x60030008)]
        int SeedForVFoldCrossValidation { [DispId(0x60030008)] get; [DispId(0x60030008)] [param: In] set; }
        [DispId(0x6003000a)]
        int VValueForVFoldCrossValidation { [DispId(0x6003000a)] get; [DispId(0x6003000a)] [param: In] set; }
        [DispId(0x6003000c)]
        object RiskEstimateAfterVFoldCrossvalidation { [DispId(0x6003000c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003000d)]
        int AverageProfitForGain { [DispId(0x6003000d)] get; [DispId(0x6003000d)] [param: In] set; }
        [DispId(0x6003000f)]
        int PercentOfCasesForGain { [DispId(0x6003000f)] get; [DispId(0x6003000f)] [param: In] set; }
        /// <summary>
        /// ProfitForComputingAverageProfit is marshaled as a VARIANT in both directions, so the
        /// getter may return any value type the COM side stored.
        /// </summary>
        [DispId(0x60030011)]
        object ProfitForComputingAverageProfit { [DispId(0x60030011)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x60030011)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x60030013)]
        int MainCategoryForComputingPercentOfCases { [DispId(0x60030013)] get; [DispId(0x60030013)] [param: In] set; }
        /// <summary>
        /// AnalysisDataSet, TestDataSet and PredictionDataSet are exchanged as plain ints.
        /// </summary>
        [DispId(0x60030015)]
        int AnalysisDataSet { [DispId(0x60030015)] get; [DispId(0x60030015)] [param: In] set; }
        [DispId(0x60030017)]
        int TestDataSet { [DispId(0x60030017)] get; [DispId(0x60030017)] [param: In] set; }
        [DispId(0x60030019)]
        int PredictionDataSet { [DispId(0x60030019)] get; [DispId(0x60030019)] [param: In] set; }
        [DispId(0x6003001b)]
        object PredictedValues { [DispId(0x6003001b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003001c)]
        object RawData { [DispId(0x6003001c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003001d)]
        object GraphOfPredictedAndResidual { [DispId(0x6003001d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003001e)]
        object GraphOfObservedAndResidual { [DispId(0x6003001e)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003001f)]
        object GraphOfObservedAndPredicted { [DispId(0x6003001f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030020)]
        object HistogramOfResidual { [DispId(0x60030020)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030021)]
        object ProbabilityPlotOfResidual { [DispId(0x60030021)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030022)]
        object PredictedVsObservedByClasses { [DispId(0x60030022)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030023)]
        object LiftChart { [DispId(0x60030023)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030024)]
        object MisclassificationCostMatrix { [DispId(0x60030024)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// NodeId is a read/write int like the other settings; the later getters take no node
        /// argument.
        /// </summary>
        [DispId(0x60030025)]
        int NodeId { [DispId(0x60030025)] get; [DispId(0x60030025)] [param: In] set; }
        [DispId(0x60030027)]
        object DataBelongingToNode { [DispId(0x60030027)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030028)]
        object HistogramOfResponseBelongingToNode { [DispId(0x60030028)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030029)]
        object SplitCriterion { [DispId(0x60030029)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003002a)]
        void VariablesAndCommandSyntax();
        [DispId(0x6003002b)]
        object NodeSQL { [DispId(0x6003002b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FHidden only hides CodeGenerator from type-library browsers and completion lists. It
        /// stays callable both through the vtable and by DispId.
        /// </summary>
        [DispId(0x6003002c)]
        object CodeGenerator { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003002c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003002d)]
        object CodeGeneratorCLang { [DispId(0x6003002d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003002e)]
        object CodeGeneratorSVB { [DispId(0x6003002e)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6003002f)]
        object CodeGeneratorPMML { [DispId(0x6003002f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030030)]
        object SavePredicted { [DispId(0x60030030)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030031)]
        object SQLCodesForAllTerminalNodes { [DispId(0x60030031)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030032)]
        object CodeGeneratorSAS { [DispId(0x60030032)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030033)]
        object CodeGeneratorCSharp { [DispId(0x60030033)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030034)]
        object CodeGeneratorSQL { [DispId(0x60030034)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030035)]
        object CodeGeneratorJava { [DispId(0x60030035)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030036)]
        object CodeGeneratorUDF { [DispId(0x60030036)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030037)]
        object CodeGeneratorTeradata { [DispId(0x60030037)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030038)]
        object CodeGeneratorRules { [DispId(0x60030038)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030039)]
        object CodeGeneratorJavaMapReduce { [DispId(0x60030039)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// This is the last vtable slot, so a new member can only be added below it without
        /// shifting the positions of the existing ones.
        /// </summary>
        [DispId(0x6003003a)]
        object CodeGeneratorPMML4_2 { [DispId(0x6003003a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
