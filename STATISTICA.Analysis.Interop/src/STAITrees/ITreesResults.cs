/*
 * Declares a dual COM interface that .NET code uses to drive a tree results object living on the
 * COM side. No .NET state is kept here: every call goes through the runtime straight to that
 * object, either by vtable slot or through IDispatch by DispId. Strings are marshaled as BSTR,
 * loosely typed values as VARIANT, and returned sub-objects as IDispatch references. The members
 * mix write-only option setters, getters that hand back further COM objects, read-write numeric
 * settings, and parameterless void operations, along with a large hidden group. Because signatures
 * are not preserved, a failing HRESULT from any member reaches the caller as an exception, not as
 * a return value.
 */
namespace STAITrees
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the interface identifier the COM object answers to, or casting a COM
    /// object to this interface fails. InterfaceIsDual means early-bound calls use the vtable,
    /// whose slots follow declaration order after the IDispatch methods. Reordering, inserting or
    /// removing members shifts every later slot and calls the wrong native function, even though
    /// the DispIds still line up for late-bound callers.
    /// </summary>
    [ComImport]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [ComConversionLoss, Guid("C9E2C302-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITreesResults : StaAnalysisDialog
    {
        /// <summary>
        /// COM interop does not carry an inherited interface's members into this interface's
        /// vtable, so the members with DispIds 0 through 4 are declared here to fill the leading
        /// slots in the right order.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The int is the method's retval, not its HRESULT. The runtime consumes the HRESULT and
        /// throws on failure, so a caller never sees an error code here.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// This is a write-only property: C# code can assign it but never read it back. The value
        /// goes over as a VARIANT, so a string, number or array (as a SAFEARRAY) is accepted, and
        /// whether a given shape is valid is decided only by the COM object.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This int is passed by value, unlike its VARIANT-typed neighbours, so only whole numbers
        /// are accepted at compile time.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// A write-only BSTR. A null C# string is passed to the COM side as a null BSTR rather than
        /// an empty one.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// From here on the DispIds run upward from 1610809344. A getter that returns IDispatch
        /// gives back a plain object, with no interface declared for it in this file, so callers
        /// reach its members through dynamic or reflection-based late binding.
        /// </summary>
        [DispId(1610809344)]
        object TreeBrowser { [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809345)]
        object Summary { [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809346)]
        object ScrollableTreeGraph { [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809347)]
        object TreeLayoutGraph { [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809348)]
        object TreeStructure { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809349)]
        object TerminalNodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// For a read-write property, the getter and setter share one DispId, and the next member's
        /// DispId skips one number (1610809350 here, then 1610809352). A new member has to keep
        /// that numbering to match the COM object.
        /// </summary>
        [DispId(1610809350)]
        int SeedForVFoldCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            [param: In]
            set;
        }

        [DispId(1610809352)]
        int VValueForVFoldCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            [param: In]
            set;
        }

        [DispId(1610809354)]
        object RiskEstimate { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809355)]
        object RiskEstimateAfterVFoldCrossvalidation { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809356)]
        object SpreadsheetOfImportanceOfPredictors { [DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809357)]
        object GraphOfImportanceOfPredictors { [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is an int that can be both read and written, so fractional amounts cannot be
        /// expressed through it. The companion VARIANT property below carries the profit value
        /// itself.
        /// </summary>
        [DispId(1610809358)]
        int AverageProfitForGain
        {
            [DispId(1610809358),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            [param: In]
            set;
        }

        [DispId(1610809360)]
        int PercentOfCasesForGain
        {
            [DispId(1610809360),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both directions use a VARIANT, so the getter's runtime type follows whatever the COM
        /// object stores. For example, a VT_R8 value comes back as a boxed double and a VT_BSTR as
        /// a string, so read it with a type check rather than a direct cast.
        /// </summary>
        [DispId(1610809362)]
        object ProfitForComputingAverageProfit
        {
            [DispId(1610809362),
            MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1610809364)]
        int MainCategoryForComputingPercentOfCases
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            get; [DispId(1610809364),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// These four data-set selectors are read-write ints. Their matching read-only
        /// IsAnalysisDataSetEnabled through IsSurrogateDataSetEnabled getters sit at the end of the
        /// interface, and they too return int rather than bool.
        /// </summary>
        [DispId(1610809366)]
        int AnalysisDataSet
        {
            [DispId(1610809366),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [DispId(1610809366),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809368)]
        int TestDataSet
        {
            [DispId(1610809368),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
            [param: In]
            set;
        }

        [DispId(1610809370)]
        int PredictionDataSet
        {
            [DispId(1610809370),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [DispId(1610809370),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809372)]
        int SurrogateDataSet
        {
            [DispId(1610809372),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [DispId(1610809372),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809374)]
        object PredictedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809375)]
        object GraphOfPredictedAndResidual { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809376)]
        object GraphOfObservedAndResidual { [DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809377)]
        object GraphOfObservedAndPredicted { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809378)]
        object HistogramOfResidual { [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809379)]
        object ProbabilityPlotOfResidual { [DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809380)]
        object LiftChart { [DispId(1610809380), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809381)]
        object PredictedVsObservedByClasses { [DispId(1610809381), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809382)]
        object Priors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809382)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809383)]
        object AdjustedPriors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809383)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809384)]
        object MisclassificationCostMatrix { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809384)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// NodeId is the one read-write node number here. The node-named getters and branch
        /// operations that follow take no node argument.
        /// </summary>
        [DispId(1610809385)]
        int NodeId
        {
            [DispId(1610809385),
            MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)]
            [param: In]
            set;
        }

        /// <summary>
        /// These getters take no parameters, so the node whose data they return is not passed
        /// through this interface.
        /// </summary>
        [DispId(1610809387)]
        object DataBelongingToNode { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809388)]
        object HistogramOfResponseBelongingToNode { [DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809389)]
        object SurrogateVarsBelongingToNode { [DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809390)]
        object SplitCriterion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is a void call with no arguments, and it produces no return value for the caller.
        /// </summary>
        [DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall)]
        void VariablesAndCommandSyntax();

        [DispId(1610809392)]
        object NodeSQL { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809392)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// FHidden keeps this generic generator out of type browsers, but it can still be called.
        /// The language-specific generator getters follow it as visible members.
        /// </summary>
        [DispId(1610809393)]
        object CodeGenerator { [DispId(1610809393), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809394)]
        object CodeGeneratorCLang { [DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809395)]
        object CodeGeneratorSVB { [DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809396)]
        object CodeGeneratorPMML { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809396)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// These tree-editing operations are void with no arguments. Any failure arrives as an
        /// exception, so a caller that needs to know whether the tree changed has to read the
        /// structure getters afterwards.
        /// </summary>
        [DispId(1610809397),
        MethodImpl(MethodImplOptions.InternalCall)]
        void GrowBranchOfTheNode();

        [DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall)]
        void GrowOneLevelBranchOfTheNode();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809399)]
        void RemoveBranchOfTheNode();

        [DispId(1610809400), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllBranches();

        [DispId(1610809401),
        MethodImpl(MethodImplOptions.InternalCall)]
        void GrowTree();

        [DispId(1610809402),
        MethodImpl(MethodImplOptions.InternalCall)]
        void GrowOneLevelOfTree();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809403)]
        void RemoveOneLevelOfTree();

        [DispId(1610809404),
        MethodImpl(MethodImplOptions.InternalCall)]
        void GrowAndPruneTree();

        /// <summary>
        /// Although named like an action, this is a read-write BSTR property with a getter and a
        /// setter, and its DispId is followed by a skipped number, as for the other read-write
        /// members.
        /// </summary>
        [DispId(1610809405)]
        string GrowOneLevelBranchOftheNodeWithCustomSplit
        {
            [DispId(1610809405),
            MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610809405),
            MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610809407)]
        object PredictorInformationOfTheNode { [DispId(1610809407), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The getter returns a BSTR while the setter takes a VARIANT. A C# property must have one
        /// type for both accessors, so the pair appears as separate get_ and set_ methods that
        /// share DispId 1610809408 and are marked SpecialName.
        /// </summary>
        [DispId(1610809408), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SurrogateVariableOfTheNode();
        [DispId(1610809408), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SurrogateVariableOfTheNode([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809410)]
        object TreeSequence { [DispId(1610809410), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is write-only: assigning a BSTR is the only way to use it from C#.
        /// </summary>
        [DispId(1610809411)]
        string SaveTree { [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        set;
        }

        /// <summary>
        /// C# callers write results[varNumber]. IndexerName only sets the metadata name seen by
        /// other languages and by IDispatch. The untyped Array return is marshaled from a
        /// SAFEARRAY, so its element type and bounds come from the COM side.
        /// </summary>
        [IndexerName("CombinedCategories"),
        DispId(1610809412)]
        Array this[[In] int VarNumber]
        {
            [DispId(1610809412), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809413)]
        object SavePredicted { [DispId(1610809413), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809414)]
        object SQLCodesForAllTerminalNodes { [DispId(1610809414), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809415)]
        object CodeGeneratorSAS { [DispId(1610809415), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809416)]
        object CodeGeneratorCSharp { [DispId(1610809416), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809417)]
        object CodeGeneratorSQL { [DispId(1610809417), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809418)]
        object CodeGeneratorJava { [DispId(1610809418), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809419)]
        object CodeGeneratorUDF { [DispId(1610809419), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809420)]
        object CodeGeneratorTeradata { [DispId(1610809420), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// From here most members are marked FHidden. They are left out of type browsers and
        /// IntelliSense-style listings but remain callable, and they need the same slot order as
        /// the visible ones.
        /// </summary>
        [DispId(1610809421)]
        string WOEVariableSelection { [DispId(1610809421), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809422)]
        object WOETable { [DispId(1610809422), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809423)]
        object WOEGraph { [DispId(1610809423), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809424)]
        object WOETransformationFormula { [DispId(1610809424), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809425)]
        object WOECartBins { [DispId(1610809425), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809426)]
        object LinearWOEGraph { [DispId(1610809426), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809427)]
        object QuadraticWOEGraph { [DispId(1610809427), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809428)]
        object CubicWOEGraph { [DispId(1610809428), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809429)]
        object UnconstrainedWOEGraph { [DispId(1610809429), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809430)]
        object CustomWOEGraph { [DispId(1610809430), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809431)]
        object UnconstrainedLogOddsPlot { [DispId(1610809431), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809432)]
        object CustomLogOddsPlot { [DispId(1610809432), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809433)]
        object LinearLogOddsPlot { [DispId(1610809433), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809434)]
        object QuadraticLogOddsPlot { [DispId(1610809434), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809435)]
        object CubicLogOddsPlot { [DispId(1610809435), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809436)]
        object WOEVariableImportance { [DispId(1610809436), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809437)]
        object PredictorStatisticsForAllPredictors { [DispId(1610809437), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809438)]
        object PredictorStatisticsForAllNodes { [DispId(1610809438), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809439), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableForSensitivityPlot();
        [DispId(1610809439), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableForSensitivityPlot([In, MarshalAs(UnmanagedType.Struct)] object variable);

        [DispId(1610809441)]
        object SensitivityPlot { [DispId(1610809441), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809442)]
        object SensitivityPlotByRank { [DispId(1610809442), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The VARIANT is passed by pointer, but [In] tells the marshaler to copy only toward the
        /// COM side. A caller omitting imd sends -1, a value whose meaning is defined only by the
        /// COM object.
        /// </summary>
        [DispId(1610809443), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void WOEUpdateCustomGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v, [In] int imd = -1);

        /// <summary>
        /// This is a write-only VARIANT setter. The getters just below, WOEIntervalTable and
        /// WOEIntervalGraph, are declared separately and take no arguments.
        /// </summary>
        [DispId(1610809444)]
        object WOEIntervalValues { [DispId(1610809444), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1610809445)]
        object WOEIntervalTable { [DispId(1610809445), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809446)]
        object WOEIntervalGraph { [DispId(1610809446), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809447)]
        object WOEIntervalGraphValues { [DispId(1610809447), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1610809448)]
        string InteractionRowVariable { [DispId(1610809448), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809449)]
        string InteractionColumnVariable { [DispId(1610809449), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809450)]
        int InteractionColumnCodingMethod { [DispId(1610809450), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809451)]
        int InteractionRowCodingMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809451), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(1610809452)]
        object InteractionCrosstabulation { [DispId(1610809452), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809453)]
        object UnconstrainedWOECrosstabulation { [DispId(1610809453), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809454)]
        object CustomWOECrosstabulation { [DispId(1610809454), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809455)]
        object LinearWOECrosstabulation { [DispId(1610809455), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809456)]
        object QuadraticWOECrosstabulation { [DispId(1610809456), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809457)]
        object CubicWOECrosstabulation { [DispId(1610809457), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Like WOEUpdateCustomGroup, this passes a VARIANT by reference in one direction only, and
        /// it defaults mergeid to -1 when the caller leaves it out.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809458), MethodImpl(MethodImplOptions.InternalCall)]
        void CustomInteractionCrosstabulation([In, MarshalAs(UnmanagedType.Struct)] ref object v, [In] int mergeid = -1);

        [DispId(1610809459)]
        object UpdatedInteractionCrosstabulation { [DispId(1610809459), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809460)]
        object CustomWOECrosstabulationSummary { [DispId(1610809460), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809461)]
        object LinearWOECrosstabulationSummary { [DispId(1610809461), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809462)]
        object QuadraticWOECrosstabulationSummary { [DispId(1610809462), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809463)]
        object CubicWOECrosstabulationSummary { [DispId(1610809463), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809464)]
        object UnconstrainedWOECrosstabulationSummary { [DispId(1610809464), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This getter takes two arguments. C# cannot declare a parameterized non-indexer property,
        /// so it surfaces as a SpecialName get_ method called with an int and a BSTR, and it
        /// returns an IDispatch object.
        /// </summary>
        [SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809465)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_WOEMissingDataTable([In] int ival, [In, MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// This setter has no matching getter on this interface and uses its own DispId. Its
        /// VARIANT is passed by reference with inward-only marshaling.
        /// </summary>
        [DispId(1610809466), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName]
        void set_WOEMissingValues([In, MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// The int is passed by pointer, since ref with [In] marshals it toward the COM object. The
        /// caller must supply an assignable variable, not a literal.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, DispId(1610809467), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnconstrainedWOERules([In] ref int ival);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809468), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CustomWOERules([In] ref int ival);

        [SpecialName, DispId(1610809469), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LinearWOERules([In] ref int ival);

        [DispId(1610809470), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_QuadraticWOERules([In] ref int ival);

        [DispId(1610809471), SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CubicWOERules([In] ref int ival);

        /// <summary>
        /// These are plain doubles passed by value, and nothing in this declaration relates
        /// WOEQuickSplitMin to WOEQuickSplitMax. WOEQuickSplitDefaultN is an int setter in the same
        /// group.
        /// </summary>
        [DispId(1610809472)]
        double WOEQuickSplitMin { [DispId(1610809472), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809473)]
        double WOEQuickSplitMax { [DispId(1610809473), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(1610809474)]
        int WOEQuickSplitDefaultN { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809474)] [param: In] set; }

        [DispId(1610809475)]
        object WOEQuickSplit { [DispId(1610809475), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809476)]
        object InteractionGraph { [DispId(1610809476), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809477)]
        object InteractionLogOdds { [DispId(1610809477), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809478)]
        object InteractionCrosstabulationSummary { [DispId(1610809478), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809479)]
        int WOEOptimalInteractionFlag { [DispId(1610809479), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(1610809480)]
        object InteractionCrosstabulationSummaryStats { [DispId(1610809480), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809481)]
        object WOEInteractionMissingDataTable { [DispId(1610809481), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809482)]
        object WOEIntervalGraphSplitPoints { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809482), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1610809483)]
        int WOEIntervalGraphSplitFlag { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809483), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809484)]
        double WOEInteractionMergeValue { [DispId(1610809484), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610809485)]
        double WOEInteractionSplitValue { [DispId(1610809485), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        /// <summary>
        /// This is a method, not a property, returning a VARIANT, so the result's runtime type
        /// depends on what the COM object stores. The type parameter defaults to 0 when omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809486), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        object WOEKCustomGroups([In] int k, [In] int type = 0);

        /// <summary>
        /// This is a hidden flag that can be read and written, declared on one line. It takes two
        /// DispIds, like the other read-write members.
        /// </summary>
        [DispId(1610809487)]
        int WOERulesFlag { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809487)] get; [DispId(1610809487), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(1610809489)]
        object ROCCurve { [DispId(1610809489), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809490)]
        object WOEPredictorImportanceIndices { [DispId(1610809490), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1610809491)]
        object WOEPredictorImportanceGroups { [DispId(1610809491), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1610809492)]
        object ScrollableTreeGraphWithDetails { [DispId(1610809492), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809493)]
        object CodeGeneratorRules { [DispId(1610809493), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809494)]
        object RulesByCategory { [DispId(1610809494), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// These four update methods share one shape: a single VARIANT passed by reference with
        /// inward-only marshaling and no return value. They differ only by DispId and slot.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809495)]
        void WOEUpdateLinearGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809496)]
        void WOEUpdateQuadraticGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809497), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void WOEUpdateCubicGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v);

        [DispId(1610809498), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void WOEUpdateUnconstrainedGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v);

        [DispId(1610809499)]
        object WOEMDErrorReport { [DispId(1610809499), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809500)]
        object WOEMDErrorMessage { [DispId(1610809500), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809501)]
        object NewInteractionCrosstabulation { [DispId(1610809501), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809502)]
        object NewUpdatedInteractionCrosstabulation { [DispId(1610809502), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is a one-argument parameterized getter exposed as a method, returning an IDispatch
        /// object for the given int.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809503)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_WOEMissingDataSummary([In] int ival);

        [DispId(1610809504)]
        int WOESavedInteractionFlag { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809504)] [param: In] set; }

        /// <summary>
        /// FlagEventMacro can only be read and FlagSetEventMacro can only be written. They are
        /// separate members with separate DispIds, not one read-write property.
        /// </summary>
        [DispId(1610809505)]
        int FlagEventMacro { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809505), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809506)]
        int FlagSetEventMacro { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809506), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Unlike the CodeGeneratorRules property, this getter receives the node number as an
        /// argument, so it does not depend on the NodeId setting.
        /// </summary>
        [DispId(1610809507), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_CodeGeneratorRulesForNode([In] int NodeId);

        [DispId(1610809508)]
        object UnconstrainedWOECrosstabulationNew { [DispId(1610809508), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809509)]
        object CustomWOECrosstabulationNew { [DispId(1610809509), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809510)]
        object LinearWOECrosstabulationNew { [DispId(1610809510), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809511)]
        object QuadraticWOECrosstabulationNew { [DispId(1610809511), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809512)]
        object CubicWOECrosstabulationNew { [DispId(1610809512), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809513)]
        object LogOddsPlotNew { [DispId(1610809513), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809514), MethodImpl(MethodImplOptions.InternalCall)]
        void WOEUpdateLogOddsGroup([In, MarshalAs(UnmanagedType.Struct)] ref object v);

        [DispId(1610809515)]
        object LogOddsWOECrosstabulationNew { [DispId(1610809515), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(1610809516)]
        object CodeGeneratorJavaMapReduce { [DispId(1610809516), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809517), MethodImpl(MethodImplOptions.InternalCall)]
        void WOECARTIntervals();

        /// <summary>
        /// The int node id goes by value. The IDispatch reference has no [In], so it is marshaled
        /// both ways, and the object the COM side leaves in pVal replaces the caller's variable
        /// when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809518), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int CanGrowNode(int noid, [MarshalAs(UnmanagedType.IDispatch)] ref object pVal);

        /// <summary>
        /// Both node ids go by value. The crosstab object is an IDispatch reference passed in and
        /// back out, so the caller's variable may point to a different object afterwards.
        /// </summary>
        [DispId(1610809519), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void GrowNode(int parentnoid, int childnoid, [MarshalAs(UnmanagedType.IDispatch)] ref object pCrossTabForChildNode);

        [DispId(1610809520)]
        object CodeGeneratorPMML4_2 { [DispId(1610809520), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// This is a parameterized BSTR getter keyed by a group id passed by value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809521), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_WOEGroupString([In] int igroupid);

        /// <summary>
        /// These setters lack [param: In]. For an int passed by value this makes no marshaling
        /// difference, as the value is only ever copied inward.
        /// </summary>
        [DispId(1610809522)]
        int WOEVariableUnbounded { [DispId(1610809522), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }

        [DispId(1610809523)]
        int WOEInteractionRowVariableUnbounded { [DispId(1610809523), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }

        [DispId(1610809524)]
        int WOEInteractionColVariableUnbounded { [DispId(1610809524), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }

        /// <summary>
        /// This is a parameterized IDispatch getter. WOEResetCustomMissingData below is a separate
        /// no-argument void call.
        /// </summary>
        [DispId(1610809525), MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_WOECustomMissingDataSummary([In] int ival);

        [DispId(1610809526), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void WOEResetCustomMissingData();

        /// <summary>
        /// These are read-only ints, not bools. What a nonzero value means is up to the COM object,
        /// so callers should not assume 1 for true.
        /// </summary>
        [DispId(1610809527)]
        int IsAnalysisDataSetEnabled { [DispId(1610809527), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(1610809528)]
        int IsTestDataSetEnabled { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610809528)] get; }

        [DispId(1610809529)]
        int IsPredictionDataSetEnabled { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809529), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809530)]
        int IsSurrogateDataSetEnabled { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809530), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

}
