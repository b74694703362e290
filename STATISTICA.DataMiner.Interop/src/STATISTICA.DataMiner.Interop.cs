using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace STATISTICADataMiner
{
    public enum DMDependencyObjectType
    {
        /// <summary>
        /// Hidden range markers share values with the first and last real members, so a loop from 1
        /// to 8 covers every dependency kind.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        scDMFirstDependencyType = 1,
        scDMDataConfig = 1,
        scDMRuleset = 2,
        scDMModel = 3,
        scDMDocument = 4,
        scDMSBDAServer = 5,
        scDMHDFSServer = 6,
        scDMAnalysisConfig = 7,
        scDMInputVariable = 8,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        scDMLastDependencyType = 8,
        // names the enterprise copy tool uses for the same kinds
        DMDependencyDataConfiguration = scDMDataConfig,
        DMDependencyRule = scDMRuleset,
        DMDependencyModel = scDMModel,
        DMDependencyDocument = scDMDocument,
        DMDependencyHDFSServer = scDMHDFSServer,
        DM_DEP_HDFS_SERVER = scDMHDFSServer,
        DMDependencyAnalysisConfiguration = scDMAnalysisConfig

    };

    public enum DMIconType
    {
        scDMIconTypeResource,
	scDMIconTypeCommandId,
	scDMIconTypeAnalysisId,
	scDMIconTypeFile

    };

    public enum DMLanguage
    {
        scDMLanguageCSharp,
        scDMLanguageRules,
        scDMLanguageJava

    };

    public enum DMModelType
    {
        /// <summary>
        /// Numbering starts at 1, so scDMModelTypeWoEProject is 2 and 0 names no model type.
        /// </summary>
        scDMModelTypePMML = 1,
        scDMModelTypeWoEProject

    };

    public enum DMNodeAddConnectionType
    {
        scDMAddChild,
        scDMAddParent

    };

    public enum DMNodeCanConnectResult
    {
        scDMYes,
        scDMNo,
        scDMDoDefault

    };

    public enum DMNodeHelperStateFlags
    {
        scDMStateFlagsNone,
	scDMDoNotWarnBeforeQuery

    };

    public enum DMNodePlacement
    {
        scDMPlacementAcquisition,
	scDMPlacementTransform,
	scDMPlacementAnalysis,
	scDMPlacementReport,
        /// <summary>The name AlreRen.Workspaces gives its nodes' placement: between acquisition and report.</summary>
        DM_NODE_MIDDLE = scDMPlacementTransform

    };

    public enum DMNodeReplaceConnectionType
    {
        scDMReplaceChild,
	scDMReplaceParent

    };

    public enum DMNodeType
    {
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        scDMNodeTypeNone,
        scDMInputSpreadsheetNode,
        scDMAnalysisNode,
        scDMInputDesGenNode,
        scDMSubsetNode,
        scDMInPlaceDBNode,
        scDMExcelInputNode,
        scDMAnalysisNode2,
        /// <summary>
        /// Hidden marker equal to the last creatable type (7); types above it are result nodes, not
        /// created directly.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        scDMLastUserCreatableNode = 7,
        scDMResultInputSpreadsheetNode,
        scDMResultSpreadsheetNode,
        scDMResultGraphNode,
        scDMResultWorkbookNode,
        scDMResultReportNode,
        scDMResultMacroNode,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        scDMLastType = 13,
        scDMAllNodeTypes,
        /// <summary>
        /// Node types that the property grid picks out; their numbers are not confirmed: they follow
        /// scDMAllNodeTypes.
        /// </summary>
        scDMScriptingNode,
        scWorkbookNodeAutomation2,
        scWorkbookNodeInteractive2,
        /// <summary>
        /// The names of a later type library that stat.exe uses, on the node types they
        /// stand for here; enterprise data sources have no type of their own here, so theirs follows
        /// the others (value not confirmed).
        /// </summary>
        dmNodeAll = scDMAllNodeTypes,
        dmNodeDataSource = scDMInputSpreadsheetNode,
        dmNodeExternalData = scDMExcelInputNode,
        dmNodeQuery = scDMInPlaceDBNode,
        dmNodeSpreadsheet = scDMResultInputSpreadsheetNode,
        dmNodeResultSpreadsheet = scDMResultSpreadsheetNode,
        dmNodeReportingDocument = scDMResultWorkbookNode,
        dmNodeEnterpriseData = scWorkbookNodeInteractive2 + 1,
        /// <summary>The name the enterprise copy tool uses for the nodes that run a DMI file.</summary>
        dmpFileNode = scDMAnalysisNode,
        /// <summary>The name AlreRen.Workspaces gives its utility nodes, which take input and give no dataset.</summary>
        DM_NODE_UTIL = scDMAnalysisNode,
        // the names of other versions that the Data Miner Recipe uses
        DATA_SOURCE = scDMInputSpreadsheetNode,
        dmInputNode = scDMInputSpreadsheetNode,
        ANALYSIS = scDMAnalysisNode,
        BasicStatsNode = scDMAnalysisNode,
        dmPredictorNode = scDMAnalysisNode,
        SpreadsheetNode = scDMResultSpreadsheetNode,
        REPORT = scDMResultWorkbookNode,
        OUTPUT_REPORT = scDMResultReportNode
    };

    public enum DMOutputIdType
    {
        scDMOutputIdDefault,
	scDMOutputIdSequence,
	scDMOutputIdTitle

    };

    /// <summary>
    /// Bit flags: values are distinct powers of two so several options can be OR-ed into one run
    /// setting, e.g. 1 | 4 = 5.
    /// </summary>
    public enum DMRunOptions
    {
        scDMOptimizedRules = 1,
        scDMOptimizedDataConfig = 2,
        scDMOptimizedWriteback = 4,
        scDMOptimizedDataConfig2 = 8,
        scDMPassThruNoData = 0x10,
        scDMCacheConnectionOptDC2 = 0x20,
        scDMTraceRulesExecution = 0x40

    };

    /// <summary>
    /// Bit flags combined with OR; scDMAsInt is 0x10 = 16.
    /// </summary>
    public enum DMUniqueValuesOptions
    {
        scDMComputeStats = 1,
        scDMUseSelCond = 2,
        scDMUseCaseStates = 4,
        scDMPutDisplayTextInLabels = 8,
        scDMAsInt = 0x10

    };

    /// <summary>
    /// COM-creatable class bound to the registered CLSID; the runtime forwards each extern member
    /// to the COM object through its interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [Guid("C9E28017-3D45-11D4-9FF4-00C04FA0D540")]
	[ClassInterface(ClassInterfaceType.None)]
    public class DMWebHelperClass : IDMWebHelper, DMWebHelper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void EnumNodeBrowsers(out Array Names, out Array Descriptions, [MarshalAs(UnmanagedType.BStr)] out string defaultConfig);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DefaultParameters([In] [MarshalAs(UnmanagedType.BStr)] string dmi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DefaultScriptCode([In] [MarshalAs(UnmanagedType.BStr)] string dmi);
    }

    /// <summary>
    /// Bit flags combined with OR; e.g. scDMIncludeCode | scDMExportResultsDocs = 5.
    /// </summary>
    public enum DMXImportExportOptions
    {
        scDMIncludeCode = 1,
        scDMExportCode = 2,
        scDMExportResultsDocs = 4,
        scDMXExportSourceDocs = 8,
        scDMBinaryBlob = 0x10,
        scDMIncludeEnterpriseDependencies = 0x20,
        scDMIncludeSummaryReport = 0x40,
        scDMExportNodeOutputMetadata = 0x80
    };
}
