/*
 * Declares the COM interop surface for the STATISTICA automation library. A coclass wrapper's
 * CreateInstance returns an _Application. Two dual graph-creation interfaces describe line plots
 * and case profiles, a third holds line defaults, and enums supply the values their properties
 * take. Every interface member is an extern InternalCall tagged with a DispId, so the runtime
 * forwards each call to the COM object, and a property's getter and setter share one DispId. The
 * enums cross COM as their numeric values, and several add alias names equal to earlier members,
 * so different names can reach the library as the same number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STATISTICA
{
	/// <summary>
	/// ComImport with this Guid makes the runtime treat the class as a COM coclass. Constructing it
	/// with new activates the registered COM object for that CLSID instead of running managed code.
	/// ClassInterfaceType.None means no class interface is generated, so callers reach it through
	/// LibraryFactory or ILibraryFactory.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FRestricted), ComImport, Guid("96AF7229-8BBA-4DD7-953D-F120FE9A4A43"), ClassInterface(ClassInterfaceType.None)]
	public class LibraryFactoryClass : LibraryFactory, ILibraryFactory
	{
		/// <summary>
		/// Returns the library's _Application as a COM interface pointer. args is marshaled as a
		/// VARIANT (UnmanagedType.Struct on object), so it can carry any value the COM side
		/// accepts, and Optional marks it as optional in the COM signature.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
		public extern virtual _Application CreateInstance([In] CreateInstanceFlags flags, [In][Optional][MarshalAs(UnmanagedType.Struct)] object args);
	}
	/// <summary>
	/// Values follow C# numbering. The three scLine2DPointStyle members are 0, 1 and 2, and
	/// lpMarks, lpLine and lpMarksLine continue at 3, 4 and 5, so the explicit 6 on DISPLAYLINE
	/// leaves no gap or overlap.
	/// </summary>
	public enum Line2DPlotStyle
	{
		scLine2DPointStyleAuto,
		scLine2DPointStyleOn,
		scLine2DPointStyleOff,
		// named by the graph node view models; values not confirmed
		lpMarks,
		lpLine,
		lpMarksLine,
		// names used by sta_net_DMModel; values not confirmed by the type library
		DISPLAYLINE = 6,
		DISPLAYPOINT = 7,
		DISPLAYPOINTANDLINE = 8,
		plStyleYellow = 9,
		plStyleWhite = 10,
		plStyleNone = 11,
	}
	/// <summary>
	/// The same three states are ordered differently from Line2DPlotStyle: here Off is 0 and Auto
	/// is 2, while there Auto is 0 and Off is 2. Casting a number from one enum to the other
	/// therefore swaps Auto and Off; only On (1) matches.
	/// </summary>
	public enum Line2DPlotStyleOld
	{
		scLine2DPointOff,
		scLine2DPointOn,
		scLine2DPointAuto
	}
	/// <summary>
	/// A dual interface (FDual | FDispatchable) can be bound through the vtable or through
	/// IDispatch by DispId. For a ComImport interface, the declared member order defines the vtable
	/// slots, so reordering, inserting or removing members sends every later early-bound call to
	/// the wrong slot even when the DispIds stay the same.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A03A-3D45-11D4-9FF4-00C04FA0D540")]
	public interface LineCaseProfiles : PlotGraphCreation
	{
		[DispId(1610743808)]
		_Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			get;
		}
		[DispId(1610743809)]
		_Application Parent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			get;
		}
		[DispId(1610743810)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			get;
		}
		/// <summary>
		/// Typed object and marshaled as IDispatch, so the returned collection is late-bound and
		/// its members resolve at run time.
		/// </summary>
		[DispId(1610743811)]
		object Graphs
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
			get;
		}
		/// <summary>
		/// Getter and setter share a DispId because IDispatch tells a property's get from its put
		/// by invoke flags, not by id. The string crosses as a BSTR in both directions.
		/// </summary>
		[DispId(1610743812)]
		string GraphStyle
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1610743814)]
		string DocumentStyle
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1610743816)]
		StatsGraphsOptions Options
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			get;
		}
		[DispId(1610743817)]
		SelectionCondition SelectionCondition
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
			get;
		}
		[DispId(1610743818)]
		StatsGraphsCategory CategoryOne
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			get;
		}
		[DispId(1610743819)]
		StatsGraphsCategory CategoryTwo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
			get;
		}
		/// <summary>
		/// A bool with no MarshalAs crosses COM interop as VARIANT_BOOL, the default for interface
		/// members.
		/// </summary>
		[DispId(1610743820)]
		bool OverlaidCat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			[param: In]
			set;
		}
		/// <summary>
		/// Late-bound callers look members up by these DispIds, so changing one sends IDispatch
		/// calls to a different member even if the vtable order is kept.
		/// </summary>
		[DispId(1610809344)]
		TypeOfCaseProfilePlot GraphType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[param: In]
			set;
		}
		[DispId(1610809346)]
		TypeOfFit FitType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			[param: In]
			set;
		}
		/// <summary>
		/// Variables is split into two SpecialName methods because the getter returns a BSTR string
		/// while the setter takes a VARIANT object, and a C# property needs one type for both. Both
		/// halves share a DispId, so COM still sees a single property.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348), SpecialName]
		string get_Variables();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348), SpecialName]
		void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object Variables);
		/// <summary>
		/// Typed Line2DPlotStyle, not Line2DPlotStyleOld, so a value of 0 means Auto here, not Off.
		/// </summary>
		[DispId(1610809350)]
		Line2DPlotStyle DisplayPoint
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
			[param: In]
			set;
		}
		[DispId(1610809352)]
		bool IgnoreMissingData
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
			[param: In]
			set;
		}
		/// <summary>
		/// IndexerName gives this indexer the metadata name RefLine, so COM sees a parameterized
		/// property RefLine keyed by RefLinePos. In C# it is written as obj[pos].
		/// </summary>
		[IndexerName("RefLine"), DispId(1610809354)]
		bool this[[In] RefLinePos idx]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
			[param: In]
			set;
		}
		/// <summary>
		/// RefLineValue is exposed as get_ and set_ methods because C# allows only one indexer per
		/// parameter list, and RefLinePos already keys RefLine. Call get_RefLineValue(pos) and
		/// set_RefLineValue(pos, y) directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356), SpecialName]
		double get_RefLineValue([In] RefLinePos idx);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356), SpecialName]
		void set_RefLineValue([In] RefLinePos idx, [In] double Y1Val);
	}
	/// <summary>
	/// LineDefaults does not extend PlotGraphCreation. Its DispIds restart at the values the other
	/// interfaces use for their first members, which is fine because each interface's ids are
	/// scoped to that interface.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A08E-3D45-11D4-9FF4-00C04FA0D540")]
	public interface LineDefaults
	{
		[DispId(1610743808)]
		_Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			get;
		}
		[DispId(1610743809)]
		_Application Parent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			get;
		}
		[DispId(1610743810)]
		PlotLinePattern Pattern
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[param: In]
			set;
		}
		[DispId(1610743812)]
		int ForegroundColor
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			[param: In]
			set;
		}
		[DispId(1610743814)]
		int BackgroundColor
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			[param: In]
			set;
		}
		[DispId(1610743816)]
		double Width
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// scNoLine through scDashDotDotLine are 0 to 7. lpContinuous equals scSolidThinLine (1),
	/// lpDash equals scDashDotLine (6) and None equals scNoLine (0), so these are aliases, not new
	/// values. LinePatternSingle's explicit 8 is the first value past scDashDotDotLine.
	/// </summary>
	public enum LinePattern
	{
		scNoLine,
		scSolidThinLine,
		scSolidMediumLine,
		scSolidThickLine,
		scDoubleLine,
		scDottedLine,
		scDashDotLine,
		scDashDotDotLine,
	    // the names of other versions that the Data Miner Recipe uses
	    lpContinuous = scSolidThinLine,
	    lpDash = scDashDotLine,
	    // the name the Reporting Table uses
	    None = scNoLine,
	    // names used by sta_net_DMModel; values not confirmed by the type library
	    LinePatternSingle = 8,
	}
	/// <summary>
	/// Shares its first eleven members and their DispIds with LineCaseProfiles, then diverges.
	/// AggregateSpan and AggregateValueRangeBar take the ids that LineCaseProfiles gives to
	/// DisplayPoint and IgnoreMissingData, so the same DispId names different properties on the two
	/// interfaces.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A039-3D45-11D4-9FF4-00C04FA0D540")]
	public interface LinePlot2D : PlotGraphCreation
	{
		[DispId(1610743808)]
		_Application Application
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			get;
		}
		[DispId(1610743809)]
		_Application Parent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
			get;
		}
		[DispId(1610743810)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			get;
		}
		[DispId(1610743811)]
		object Graphs
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
			get;
		}
		[DispId(1610743812)]
		string GraphStyle
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1610743814)]
		string DocumentStyle
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1610743816)]
		StatsGraphsOptions Options
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			get;
		}
		[DispId(1610743817)]
		SelectionCondition SelectionCondition
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
			get;
		}
		[DispId(1610743818)]
		StatsGraphsCategory CategoryOne
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			get;
		}
		[DispId(1610743819)]
		StatsGraphsCategory CategoryTwo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
			get;
		}
		[DispId(1610743820)]
		bool OverlaidCat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			[param: In]
			set;
		}
		/// <summary>
		/// Has the same DispId as LineCaseProfiles.GraphType but is typed TypeOfLinePlot, so each
		/// interface takes its graph kinds from its own enum.
		/// </summary>
		[DispId(1610809344)]
		TypeOfLinePlot GraphType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[param: In]
			set;
		}
		[DispId(1610809346)]
		TypeOfFit FitType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
			[param: In]
			set;
		}
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348), SpecialName]
		string get_Variables();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348), SpecialName]
		void set_Variables([In][MarshalAs(UnmanagedType.Struct)] object Variables);
		[DispId(1610809350)]
		int AggregateSpan
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
			[param: In]
			set;
		}
		[DispId(1610809352)]
		bool AggregateValueRangeBar
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
			[param: In]
			set;
		}
		[DispId(1610809354)]
		Line2DPlotStyle DisplayPoint
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
			[param: In]
			set;
		}
		[DispId(1610809356)]
		bool IgnoreMissingData
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
			[param: In]
			set;
		}
		[DispId(1610809358)]
		bool IgnoreOutOfFramePoints
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
			[param: In]
			set;
		}
	}
	/// <summary>
	/// scNoLogging to scLogLevelLow are 0 to 6, and scLogEverything is also set to 6, so it
	/// compares equal to scLogLevelLow. The hidden scLogLevelSpecial and scSpecialLevelStartBitFlag
	/// then continue at 7 and 8.
	/// </summary>
	public enum LogLevel
	{
		scNoLogging,
		scLogLevelCritical,
		scLogLevelWarning,
		scLogLevelInformational,
		scLogLevelConfiguration,
		scLogLevelDetailed,
		scLogLevelLow,
		scLogEverything = 6,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		scLogLevelSpecial,
		/// <summary>
		/// At 8, this equals LogLevelSpecial.scLogTimeStamps, the lowest of those flag values.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		scSpecialLevelStartBitFlag,
		// names used by sta_net_DMModel; values not confirmed by the type library
		Critical = 9,
		Debug_Informational = 10,
	}
	/// <summary>
	/// The values are separate powers of two (8, 16, 32), so they combine with |. For example,
	/// scLogTimeStamps | scLogMemoryFootprint is 24, and each flag is tested with &amp;. Without a
	/// Flags attribute, ToString on 24 prints the number rather than the names.
	/// </summary>
	public enum LogLevelSpecial
	{
		scLogTimeStamps = 8,
		scLogMemoryFootprint = 16,
		scLogStaDocCount = 32
	}
	/// <summary>
	/// Only scLogOptionTenBase (0) and scLogOptionLogBase (1) are base values; most names below are
	/// aliases of one of them. Enum.ToString and Enum.GetName may therefore return any alias for 0
	/// or 1, and a switch cannot hold two aliases as separate case labels because their values
	/// collide.
	/// </summary>
	public enum LogOption
	{
		scLogOptionTenBase,
		scLogOptionLogBase,
		// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
		NATURAL_LOG_E = scLogOptionLogBase,
		staBase10 = scLogOptionTenBase,
		NaturalBaseE = scLogOptionLogBase,
		Base10 = scLogOptionTenBase,
		LogOption_Base10 = scLogOptionTenBase,
		LogOption_BaseE = scLogOptionLogBase,
		/// <summary>
		/// scDefaultBased and scFixedBased are explicit 8 and 9. Every other name that is not an
		/// alias also carries its own explicit number, so inserting or removing an alias does not
		/// shift any value.
		/// </summary>
		scDefaultBased = 8,
		scFixedBased = 9,
		LogOption_Loge = scLogOptionLogBase,
		LogOption_Log10 = scLogOptionTenBase,
		NaturalLog = scLogOptionLogBase,
		LOG_SEP = 13,
		LOG_10 = scLogOptionTenBase,
		BASEE = scLogOptionLogBase,
		BASE10 = scLogOptionTenBase,
		LogOption_LogE = scLogOptionLogBase,
		LogOptionBaseE = scLogOptionLogBase,
		LogOptionBase10 = scLogOptionTenBase,
		Ten = scLogOptionTenBase,
		E = scLogOptionLogBase,
		lgNatural = scLogOptionLogBase,
		lgDecimal = scLogOptionTenBase,
		kLogBase10 = scLogOptionTenBase,
		kLogBaseNatural = scLogOptionLogBase,
		BaseTen = scLogOptionTenBase,
		BaseTwo = 27,
		Log10 = scLogOptionTenBase,
		Natural = scLogOptionLogBase,
		cpp_log_10 = scLogOptionTenBase,
		cpp_loge = scLogOptionLogBase,
		LogeBase = scLogOptionLogBase,
		Log_10_Base = scLogOptionTenBase,
		LO_Natural = scLogOptionLogBase,
		LO_Common = scLogOptionTenBase,
		logBase10 = scLogOptionTenBase,
		logBaseNatural = scLogOptionLogBase,
		loe = scLogOptionLogBase,
		lo10 = scLogOptionTenBase,
		Base2 = 40,
		dmpLog10 = scLogOptionTenBase,
		dmpLogE = scLogOptionLogBase,
		logBaseTEN = scLogOptionTenBase,
		logBaseE = scLogOptionLogBase,
		Common = scLogOptionTenBase,
		exp_e = 46,
		exp_10 = 47,
		ptLog10 = scLogOptionTenBase,
		ptNatLog = scLogOptionLogBase,
		LOG_OPT_NATURAL = scLogOptionLogBase,
		LOG_OPT_10 = scLogOptionTenBase,
		LOGOPTION_LOGEBASE = scLogOptionLogBase,
		LOGOPTION_LOG10BASE = scLogOptionTenBase,
		LOGBASE_BASE2 = 54,
		LOGBASE_NATURAL = scLogOptionLogBase,
		tlog_Log = 56,
		tlog_Natural = scLogOptionLogBase,
		kBase10 = scLogOptionTenBase,
		kNaturalLog = scLogOptionLogBase,
		BaseE = scLogOptionLogBase,
		stLogBaseE = scLogOptionLogBase,
		stLogBase10 = scLogOptionTenBase,
		STA_LO_E = scLogOptionLogBase,
		STA_LO_0to1 = 64,
		BaseExponential = 65,
		STA_LOG_ln = scLogOptionLogBase,
		STA_LOG_log = 67,
		scLogBase10 = scLogOptionTenBase,
		scLogBaseE = scLogOptionLogBase,
		BaseNatural = scLogOptionLogBase,
	}
	/// <summary>
	/// scNoRecodeMD through scRecodeMDToValueAndFlag are 0 to 6. mdSetUserMissingCodes's explicit 7
	/// continues that sequence, and the two MDR_ names follow at 8 and 9.
	/// </summary>
	public enum MDRecodeAction
	{
		scNoRecodeMD,
		scRecodeMDToValue,
		scRecodeMDToMean,
		scRecodeMDToMedian,
		scRecodeMDToMode,
		scFlagMD,
		scRecodeMDToValueAndFlag,
	    // Called by the Data Miner Recipe; its value is not confirmed.
	    mdSetUserMissingCodes = 7,
	    // names used by sta_net_DMModel; values not confirmed by the type library
	    MDR_SETPROPORTIONS = 8,
	    MDR_SETPATTERNPROPORTIONS = 9,
	}
	/// <summary>
	/// Members take 0 to 3 in order, so scNoMSWord, at 0, is also the enum type's default value.
	/// </summary>
	public enum MSWordOutputPlacement
	{
		scNoMSWord,
		scAnalysisMSWord,
		scSingleCommonMSWord,
		scSpecificMSWord
	}
}
