/*
 * Declares .NET views of COM types from three automation libraries so managed code can drive a
 * STATISTICA host. The enums carry the numeric codes the host expects, and the ComImport
 * interfaces marshal property reads, writes and method calls across COM. TypeIdentifier ties each
 * enum to a library GUID and type name, and each interface carries its own Guid, so the runtime
 * treats them as equivalent to types declared elsewhere with the same identity. The interfaces
 * link through their signatures: StatisticaOption yields SpreadsheetOption, ApplicationOutput
 * yields Workbook, and WorkbookItem.Select takes WorkbookSelectionMode. Nothing here holds state;
 * every member forwards to the COM object behind the reference.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAEMAddInLib
{
	/// <summary>
	/// Each value is a distinct power of two, so callers combine them with bitwise OR and test them
	/// with AND; for example 2 | 4 = 6 sets both the UpdateParam and UpdateSVB bits.
	/// </summary>
	[TypeIdentifier("ED19643D-7C1E-45C3-BA1D-533474FFE785", "STAEMAddInLib.DeploySVBDataConfigFlags")]
	public enum DeploySVBDataConfigFlags
	{
		semSVBDataBrowseUpdateExisting = 1,
		semSVBDataUpdateParam = 2,
		semSVBDataUpdateSVB = 4,
		semSVBDataUpdateExisting = 16,
	}

	/// <summary>
	/// Single-bit flags like the ones above; OR-ing all seven gives 127, and a test such as (flags
	/// &amp; semUpdateSVB) != 0 checks one option.
	/// </summary>
	[TypeIdentifier("ED19643D-7C1E-45C3-BA1D-533474FFE785", "STAEMAddInLib.DeploySVBMonitorFlags")]
	public enum DeploySVBMonitorFlags
	{
		semBrowseUpdateExisting = 1,
		semUpdateExtraData = 2,
		semUpdateSVB = 4,
		semUpdateSVBMonSubType = 8,
		semUpdateExisting = 16,
		semAllowNoDataConfig = 32,
		semDefaultNoDataConfig = 64,
	}

	/// <summary>
	/// Single-bit options are mixed with precomputed masks, so a mask member overlaps several named
	/// bits and (value &amp; mask) != 0 is true when any of them is set.
	/// </summary>
	[TypeIdentifier("ED19643D-7C1E-45C3-BA1D-533474FFE785", "STAEMAddInLib.SelectObjectFlags")]
	public enum SelectObjectFlags
	{
		semIQCMonitorFlag = 1,
		semSVBMonitorFlag = 2,
		semOutputMonitorFlag = 4,
		semOtherMonitorFlag = 8,
		semDataMonitorFlag = 16, // 0x00000010
		semRMonitorFlag = 32, // 0x00000020
		/// <summary>
		/// 63 is 1 | 2 | 4 | 8 | 16 | 32, the OR of the six monitor-type flags above.
		/// </summary>
		semAllMonTypes = 63, // 0x0000003F
		semAllowCreateFolder = 512, // 0x00000200
		semCantSelectRootFolder = 1024, // 0x00000400
		semDontShowUnattachedObjects = 2048, // 0x00000800
		semAllowNoSelection = 4096, // 0x00001000
		semDefaultNoSelection = 8192, // 0x00002000
		semUinitOperationOnly = 16384, // 0x00004000
		semSVBMonitorSubType_None = 65536, // 0x00010000
		semADEMonitor = 131072, // 0x00020000
		semRapidDeployment = 262144, // 0x00040000
		semMSPC = 524288, // 0x00080000
		semDataMinerRecipe = 1048576, // 0x00100000
		semDataMinerWorkspace = 2097152, // 0x00200000
		semRules = 4194304, // 0x00400000
		semReportingTable = 8388608, // 0x00800000
		semProcessDataExplorer = 16777216, // 0x01000000
		/// <summary>
		/// 0x01FF0000 covers the nine bits from semSVBMonitorSubType_None (0x10000) through
		/// semProcessDataExplorer (0x1000000), so masking with it keeps exactly those type bits.
		/// </summary>
		semAllSVBTypes = 33488896, // 0x01FF0000
		semSVBProfFlag = 268435456, // 0x10000000
		semShowVersionControl = 536870912, // 0x20000000
		semExtProfFlag = 1073741824, // 0x40000000
		/// <summary>
		/// The enum's underlying type is int, so bit 31 (0x80000000) can only be written as
		/// int.MinValue; it still combines with the other bits normally.
		/// </summary>
		semStdProfFlag = -2147483648, // 0x80000000
		/// <summary>
		/// 0xD0000000 is semStdProfFlag (0x80000000) | semExtProfFlag (0x40000000) | semSVBProfFlag
		/// (0x10000000). It leaves out semShowVersionControl (0x20000000), so that bit is not
		/// cleared or matched by this mask.
		/// </summary>
		semAllProfTypes = -805306368, // 0xD0000000
	}

	/// <summary>
	/// Another bit set. semNone is 0, so Enum.HasFlag(semNone) returns true for every value; test
	/// for "nothing selected" with == semNone instead.
	/// </summary>
	[TypeIdentifier("ED19643D-7C1E-45C3-BA1D-533474FFE785", "STAEMAddInLib.SelectObjectType")]
	public enum SelectObjectType
	{
		semNone = 0,
		semCharacteristic = 1,
		semProfile = 2,
		semMonitor = 4,
		semFolder = 8,
		semDashboard = 16, // 0x00000010
		semTaskset = 32, // 0x00000020
		semLabel = 64, // 0x00000040
		semBinaryDocument = 128, // 0x00000080
		semStandardProfileSequence = 256, // 0x00000100
		semTasksetTask = 1024, // 0x00000400
		semExtQuery = 2048, // 0x00000800
		semExtColumn = 4096, // 0x00001000
		semSBDAServer = 8192, // 0x00002000
		semDBConection = 16384, // 0x00004000
	}
}

namespace STAETL
{
  /// <summary>
  /// Plain sequential codes 1 through 10, not flags. No name has the value 0, so
  /// default(AggregationStatisticsType) falls outside the named set.
  /// </summary>
  [TypeIdentifier("C9E29002-3D45-11D4-9FF4-00C04FA0D540", "STAETL.AggregationStatisticsType")]
  public enum AggregationStatisticsType
  {
    scAggregateMeans = 1,
    scAggregateMedians = 2,
    scAggregateSum = 3,
    scAggregateMinimum = 4,
    scAggregateMaximum = 5,
    scAggregateMode = 6,
    scAggregateNone = 7,
    scAggregateStdDev = 8,
    scAggregateFirst = 9,
    scAggregateLast = 10, // 0x0000000A
  }
}

namespace STATISTICA
{
  [Guid("964B4EB5-AB05-4d08-9D13-ABA93DC74778")]
  [TypeIdentifier]
  [ComImport]
  public interface AddIns
  {
    /// <summary>
    /// IndexerName gives the indexer the name AddIn outside C#, while C# code still writes
    /// addIns[progId]. ProgID is marshaled as a BSTR and the result comes back as IDispatch, so the
    /// caller receives a plain object to cast or bind late.
    /// </summary>
    [DispId(1610743810)]
    [IndexerName("AddIn")]
    object this[[In, MarshalAs(UnmanagedType.BStr)] string ProgID]
    {
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// Codes are not contiguous and are grouped by area. Several names share a value, so comparisons
  /// cannot tell those names apart.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.AnalysisIdentifier")]
  public enum AnalysisIdentifier
  {
    scByGroupAnalysis = 6730, // 0x00001A4A
    scByGroupGraphAnalysis = 6731, // 0x00001A4B
    scGeneticFeatureSelection = 6750, // 0x00001A5E
    scSimulationOfPrediction = 6760, // 0x00001A68
    scProceedOptimization = 6770, // 0x00001A72
    scPROCEEDModelBuilder = 14222, // 0x0000378E
    scPNN = 6780, // 0x00001A7C
    scSANN = 6782, // 0x00001A7E
    scBasicStatistics = 1301, // 0x00000515
    scNonparametrics = 1601, // 0x00000641
    scDistributions = 1645, // 0x0000066D
    scMultipleRegression = 1701, // 0x000006A5
    scFixedNonlinearRegression = 1748, // 0x000006D4
    scNonlinearEstimation = 1791, // 0x000006FF
    scTimeSeries = 1901, // 0x0000076D
    scFactorAnalysis = 2101, // 0x00000835
    scClusterAnalysis = 2201, // 0x00000899
    scCanonicalAnalysis = 2281, // 0x000008E9
    scMultidimensionalScaling = 2321, // 0x00000911
    scReliabilityAndItemAnalysis = 2401, // 0x00000961
    scANOVA = 2601, // 0x00000A29
    scDiscriminantAnalysis = 2801, // 0x00000AF1
    scLogLinearAnalysis = 2901, // 0x00000B55
    scSurvivalAnalysis = 3001, // 0x00000BB9
    scProcessAnalysis = 3101, // 0x00000C1D
    scQualityControl = 3251, // 0x00000CB3
    scDesignOfExperiments = 3401, // 0x00000D49
    scSEPATH = 3801, // 0x00000ED9
    scAdvancedPCA = 2144, // 0x00000860
    scCorrespondenceAnalysis = 3907, // 0x00000F43
    scVarianceComponents = 3951, // 0x00000F6F
    scQuickTrees = 4001, // 0x00000FA1
    scGLM = 4100, // 0x00001004
    scGLZ = 4501, // 0x00001195
    scPLS = 4651, // 0x0000122B
    scGRM = 4601, // 0x000011F9
    scGTrees = 4731, // 0x0000127B
    scGDA = 4751, // 0x0000128F
    scGCHAID = 4851, // 0x000012F3
    scPowerAnalysis = 4900, // 0x00001324
    scGAM = 4950, // 0x00001356
    scNeuralNetworks = 2530, // 0x000009E2
    scNeuralNetworkDesigner = 3700, // 0x00000E74
    scAssociation = 4400, // 0x00001130
    scGoodnessOfFit = 4801, // 0x000012C1
    scDrillDown = 4811, // 0x000012CB
    scFeatureSelection = 4870, // 0x00001306
    /// <summary>
    /// This entry and the one above both hold 3711; passing either sends the same code, and
    /// Enum.ToString on 3711 may return either name.
    /// </summary>
    scMarsSplines = 3711, // 0x00000E7F
    scMARSplines = 3711, // 0x00000E7F
    scGeneralClusterAnalysis = 4830, // 0x000012DE
    scBoostingTrees = 4911, // 0x0000132F
    scInteractiveTrees = 4971, // 0x0000136B
    scRapidDeploy = 3721, // 0x00000E89
    scMachineLearning = 3731, // 0x00000E93
    scDocRetrieval = 3762, // 0x00000EB2
    scTextMining = 3763, // 0x00000EB3
    scResponseOptimization = 3857, // 0x00000F11
    scIndependentComponents = 3865, // 0x00000F19
    scQCCVariableLists = 6601, // 0x000019C9
    scMSPC = 3390, // 0x00000D3E
    scPcaPlsMSPC = 3391, // 0x00000D3F
    scPredictiveQualityControl = 6602, // 0x000019CA
    scRootCauseAnalysis = 6603, // 0x000019CB
    scCombiningGroups = 4822, // 0x000012D6
    scLinkAnalysis = 6670, // 0x00001A0E
    scRandomForest = 6690, // 0x00001A22
    scReliabilitySurvival = 14140, // 0x0000373C
    scVEPAC = 14200, // 0x00003778
    scDataMinerRecipe = 25710, // 0x0000646E
    scBoxCox = 25691, // 0x0000645B
    scMQuality = 25761, // 0x000064A1
    scDataAggregationAndAlignment = 25973, // 0x00006575
    scETLTimeBased = 25996, // 0x0000658C
    scETLIDBased = 25997, // 0x0000658D
    scGeneralOptimization = 25987, // 0x00006583
    scSimulationAndRisk = 25693, // 0x0000645D
    scCox = 6784, // 0x00001A80
    /// <summary>
    /// The graph-type identifiers sit in the block from 11002 to 11059.
    /// </summary>
    sc2dBoxPlots = 11010, // 0x00002B02
    sc2dFunctions = 11017, // 0x00002B09
    sc2dHistograms = 11002, // 0x00002AFA
    sc2dLinePlots = 11012, // 0x00002B04
    sc2dCaseLinePlots = 11013, // 0x00002B05
    sc2dPies = 11015, // 0x00002B07
    sc2dProbabilityPlots = 11006, // 0x00002AFE
    sc2dRange = 11009, // 0x00002B01
    sc2dScatterplots = 11003, // 0x00002AFB
    sc2dStacked = 11014, // 0x00002B06
    sc3dCategorizedPlots = 11035, // 0x00002B1B
    sc3dContourPlots = 11033, // 0x00002B19
    sc3dCustomFunctions = 11037, // 0x00002B1D
    sc3dHistograms = 11022, // 0x00002B0E
    sc3dRangePlots = 11023, // 0x00002B0F
    sc3dScatterplots = 11031, // 0x00002B17
    sc3dSequentialPlots = 11021, // 0x00002B0D
    sc3dBoxPlots = 11024, // 0x00002B10
    sc3dSurfacePlots = 11032, // 0x00002B18
    scBarColumn = 11011, // 0x00002B03
    scCategorizedBoxPlots = 11057, // 0x00002B31
    scCategorizedHistograms = 11051, // 0x00002B2B
    scCategorizedLinePlots = 11056, // 0x00002B30
    scCategorizedMDPlots = 11059, // 0x00002B33
    scCategorizedPies = 11058, // 0x00002B32
    scCategorizedPPPlots = 11055, // 0x00002B2F
    scCategorizedProbabilityPlots = 11053, // 0x00002B2D
    scCategorizedQQPlots = 11054, // 0x00002B2E
    scCategorizedScatterplots = 11052, // 0x00002B2C
    /// <summary>
    /// Shares 11035 with sc3dCategorizedPlots, so the two are equal when compared.
    /// </summary>
    scCategorized3DScatterplots = 11035, // 0x00002B1B
    scCategorizedTernaryPlots = 11036, // 0x00002B1C
    scIconPlots = 11042, // 0x00002B22
    scMatrixPlots = 11041, // 0x00002B21
    scMDPlots = 11016, // 0x00002B08
    scPPPlots = 11008, // 0x00002B00
    scQQPlots = 11007, // 0x00002AFF
    scScatterplotWithBoxPlots = 11005, // 0x00002AFD
    scScatterplotWithHistograms = 11004, // 0x00002AFC
    scTernaryPlots = 11034, // 0x00002B1A
    scScatterplotWithIcons = 11045, // 0x00002B25
    scImagePlots = 11046, // 0x00002B26
    sc3dImagePlots = 11047, // 0x00002B27
    scMeansPlots = 11048, // 0x00002B28
    scCategorizedMeansPlots = 11049, // 0x00002B29
    scVariabilityPlots = 11050, // 0x00002B2A
    sc2dScatterWithErrorPlots = 11018, // 0x00002B0A
    sc3dWaferPlots = 11038, // 0x00002B1E
    sc2dBagPlots = 11019, // 0x00002B0B
    scPCPlots = 11039, // 0x00002B1F
    scCategorizedPCPlots = 11040, // 0x00002B20
    scWoEInteractiveTrees = 16052, // 0x00003EB4
    scWoEView = 16053, // 0x00003EB5
    scStepwiseModelBuilding = 16054, // 0x00003EB6
    scFeatureSelectionTemplate = 16055, // 0x00003EB7
    scReportingTable = 16062, // 0x00003EBE
    scCOXStepwiseModelBuilding = 16075, // 0x00003ECB
    scGLMStepwiseModelBuilding = 16076, // 0x00003ECC
    scBTRStepwiseModelBuilding = 16077, // 0x00003ECD
    scRFRStepwiseModelBuilding = 16078, // 0x00003ECE
    scBTCStepwiseModelBuilding = 16079, // 0x00003ECF
    scRFCStepwiseModelBuilding = 16080, // 0x00003ED0
    scModelConverter = 16181, // 0x00003F35
    scLassoRegression = 6785, // 0x00001A81
    scInDBInteractiveTrees = 16233, // 0x00003F69
  }

  [Guid("C9E2A028-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeIdentifier]
  [ComImport]
  public interface AnalysisOption
  {
    [DispId(1610743812)]
    bool AutoMinimize
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// Visible has a setter but no getter, so managed code cannot read the current visibility through
  /// this interface and must track it itself.
  /// </summary>
  [Guid("C9E2A08C-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeIdentifier]
  [ComImport]
  public interface ApplicationOutput
  {
    [DispId(1610743809)]
    bool Visible
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(1610743810)]
    bool HasWorkbook
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(1610743811)]
    Workbook Workbook
    {
      // The workbook is marshaled as a COM interface pointer and surfaces as the Workbook
      // interface type.
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// DefaultMember together with DispId(0) on Value makes Value the default property. A late-bound
  /// caller that reads or assigns the range itself therefore reaches Value.
  /// </summary>
  [Guid("C9E2A008-3D45-11D4-9FF4-00C04FA0D540")]
  [DefaultMember("Value")]
  [TypeIdentifier]
  [ComImport]
  public interface Range : IEnumerable
  {
    [DispId(0)]
    object Value
    {
      // UnmanagedType.Struct marshals a VARIANT, so the getter returns a boxed number or string,
      // or null for an empty VARIANT; the setter converts the assigned object back into a VARIANT.
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Read-only BSTR, unlike Value, which accepts writes.
    /// </summary>
    [DispId(1610743810)]
    string Text
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(1610743895)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AutoFit();
  }

  [Guid("C9E2A023-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeIdentifier]
  [ComImport]
  public interface SpreadsheetOption
  {
    [DispId(1610743814)]
    bool AutoRecalculate
    {
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// Explicit codes starting at 1; 0 has no name here.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.SpreadsheetRecodeOtherType")]
  public enum SpreadsheetRecodeOtherType
  {
    scRecodeOtherValue = 1,
    scRecodeLeaveOtherValue = 2, // 0x00000002
  }

  /// <summary>
  /// scMergeRelationalHierarchical and scMergeNotRelationalHierarchical both equal 2, so once
  /// stored they cannot be told apart and the host sees the same code for either.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.SpreadsheetType1")]
  public enum SpreadsheetType1
  {
    scMergeNotRelational = 0,
    scMergeRelational = 1,
    scMergeRelationalHierarchical = 2,
    scMergeNotRelationalHierarchical = 2, // 0x00000002
  }

  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.SpreadsheetType2")]
  public enum SpreadsheetType2
  {
    scMergeFillWithMD = 0,
    scMergeDelete = 1,
    scMergeCartesian = 2,
    scMergeAbort = 3,
  }

  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.SpreadsheetType3")]
  public enum SpreadsheetType3
  {
    /// <summary>
    /// Codes 0 through 2; the default value 0 is scMergeNumeric.
    /// </summary>
    scMergeNumeric = 0,
    scMergeText = 1,
    scMergeAuto = 2,
  }

  [Guid("C9E2A01A-3D45-11D4-9FF4-00C04FA0D540")]
  [DefaultMember("Item")]
  [TypeIdentifier]
  [ComImport]
  public interface StaDocuments : IEnumerable
  {
    /// <summary>
    /// Count is read-only and queried from the COM collection on each access.
    /// </summary>
    [DispId(1610743811)]
    int Count
    {
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Optional lets C# callers write New() with no argument; the interop layer then passes a
    /// missing VARIANT. The result is an IDispatch object that needs a cast or late binding.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object New([In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameter);
  }

  [Guid("64146D58-2B68-11d4-9714-00E029434088")]
  [TypeIdentifier]
  [ComImport]
  public interface StatisticaOption
  {
    [DispId(1610743828)]
    SpreadsheetOption Spreadsheet
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743828)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// Codes 0 through 3, so default(VariableType) and an uninitialized field both mean scDouble.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.VariableType")]
  public enum VariableType
  {
    scDouble = 0,
    scText = 1,
    scInteger = 2,
    scByte = 3,
  }

  [Guid("C9E2A01B-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeIdentifier]
  [ComImport]
  public interface Window
  {
    /// <summary>
    /// Returned as IDispatch through an object, so callers bind to its members late.
    /// </summary>
    [DispId(1610743833)]
    object Dictionary
    {
      [DispId(1610743833)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }
  }

  [Guid("C9E2A016-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeIdentifier]
  [ComImport]
  public interface WorkbookItem
  {
    [DispId(1610743810)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1610743813)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Activate();

    /// <summary>
    /// Calling Select() with no arguments passes true and scWorkbookSelectSingle.
    /// </summary>
    [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Select([In] bool SelectItem = true, [In] STATISTICA.WorkbookSelectionMode Mode = STATISTICA.WorkbookSelectionMode.scWorkbookSelectSingle);
  }

  /// <summary>
  /// The values are implicit, 0 through 4. default(WorkbookPlacement) is therefore
  /// scWorkbookFirstChild, not scWorkbookDefaultPlacement, so an unset field does not request the
  /// default placement.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.WorkbookPlacement")]
  public enum WorkbookPlacement
  {
    scWorkbookFirstChild,
    scWorkbookLastChild,
    scWorkbookPreviousSibling,
    scWorkbookNextSibling,
    scWorkbookDefaultPlacement, // 0x00000004
  }

  /// <summary>
  /// Implicit values 0 through 2; the zero value scWorkbookSelectSingle is also the default mode of
  /// WorkbookItem.Select.
  /// </summary>
  [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.WorkbookSelectionMode")]
  public enum WorkbookSelectionMode
  {
    scWorkbookSelectSingle,
    scWorkbookSelectDisjoint,
    scWorkbookSelectItemAndChildren, // 0x00000002
  }
}
