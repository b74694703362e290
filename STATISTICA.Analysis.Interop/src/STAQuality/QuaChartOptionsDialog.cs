/*
 * Exposes a native COM options object for quality-control charts to .NET code as a managed
 * interface, so settings can be read and written without hand-written interop. No member has a
 * managed body: the runtime forwards every get and set to the native object, which holds all the
 * values. Most settings are single int, double, bool or BSTR properties, each keyed by its own
 * dispatch id. A few per-element settings take a QuaTypeOfGraphElement argument and appear as an
 * indexer or as explicit get_/set_ method pairs. This side adds no checks, defaults or links
 * between settings; each call goes straight through to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace STAQuality
{
	/// <summary>
	/// ComImport with this fixed Guid binds the interface to an existing COM interface identity. If
	/// the Guid changes, casting the native object to this type fails with InvalidCastException.
	/// FDual | FDispatchable records that the native interface can be reached through its vtable
	/// and through IDispatch. With no InterfaceType attribute, the runtime treats the interface as
	/// dual and binds early-bound calls by vtable slot. Slots follow declaration order, with each
	/// getter before its setter, so inserting, removing or reordering members here would route
	/// calls to the wrong native entries.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C249-3D45-11D4-9FF4-00C04FA0D540")]
	public interface QuaChartOptionsDialog
	{
		/// <summary>
		/// The property and both of its accessors carry the same DispId. Over IDispatch, a read and
		/// a write are told apart by the property-get or property-put invoke flag, not by the id.
		/// Ids of consecutive members here step by 2: this first property uses 1610743808 and
		/// ProjectHeader uses 1610743810. A new member therefore needs an id that no other member
		/// already uses.
		/// </summary>
		[DispId(1610743808)]
		int IncludeShortAndLongVariableNamesInTitles
		{
			// InternalCall on a member of a ComImport interface means the runtime supplies the
			// call through its interop stub. A failing HRESULT returned by the native side is
			// turned into a managed exception, typically COMException, rather than being returned
			// as a value.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			get;
			// [param: In] marks the setter's value as in-only. The marshaler copies it into the
			// native call and copies nothing back afterwards.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
			[param: In] set;
		}

		/// <summary>
		/// Both accessors marshal as BSTR. On set, the marshaler allocates a BSTR from the managed
		/// string and frees it once the call returns. On get, it builds a managed string from the
		/// returned BSTR and then frees that BSTR. A null managed string is passed to the native
		/// side as a null BSTR.
		/// </summary>
		[DispId(1610743810)]
		string ProjectHeader
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// Like most switches in this interface, this one is an int. The managed side accepts any
		/// 32-bit value and performs no range check, and this declaration does not state which
		/// values the native object accepts.
		/// </summary>
		[DispId(1610743812)]
		int IncludeProjectHeaderLineInTitles
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
			[param: In] set;
		}

		[DispId(1610743814)]
		int IncludeHistograms
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			[param: In] set;
		}

		/// <summary>
		/// This property is a double, unlike its int neighbours, so fractional values such as 0.25
		/// pass through unchanged. RelativeSizeOfLeftMarginOfCharts further down is a double in the
		/// same way.
		/// </summary>
		[DispId(1610743816)]
		double RelativeSizeOfHistogram
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[param: In] set;
		}

		/// <summary>
		/// These two properties and the subset properties after them each have their own DispId and
		/// vtable slot. Writing one leaves the others untouched on this side.
		/// </summary>
		[DispId(1610743818)]
		int PlotSubsetOfSamplesInControlCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			[param: In] set;
		}

		[DispId(1610743820)]
		int PlotSubsetOfSamplesInHistograms
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			[param: In] set;
		}

		/// <summary>
		/// RangeOfPlotSubsetOfSamples and LastNSamplesOnly are separate ints. Nothing here keeps
		/// them from both being set at once.
		/// </summary>
		[DispId(1610743822)]
		int RangeOfPlotSubsetOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
			[param: In] set;
		}

		[DispId(1610743824)]
		int LastNSamplesOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
			[param: In] set;
		}

		/// <summary>
		/// No relation between this start value and EndOfRangeOfPlotSubsetOfSamples is checked
		/// here. A start of 50 with an end of 10 is accepted by the managed call and passed on as
		/// given.
		/// </summary>
		[DispId(1610743826)]
		int StartOfRangeOfPlotSubsetOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
			[param: In] set;
		}

		[DispId(1610743828)]
		int EndOfRangeOfPlotSubsetOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
			[param: In] set;
		}

		/// <summary>
		/// NumberOfLastSampleToPlot is stored independently of the start and end range properties
		/// above.
		/// </summary>
		[DispId(1610743830)]
		int NumberOfLastSampleToPlot
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)]
			[param: In] set;
		}

		[DispId(1610743832)]
		int ShowProcessSpecsAndSpecLimit
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)]
			[param: In] set;
		}

		/// <summary>
		/// ComputeRunsTests has its own id; it is not tied to the RunsViolation alarm property
		/// further down.
		/// </summary>
		[DispId(1610743834)]
		int ComputeRunsTests
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
			[param: In] set;
		}

		/// <summary>
		/// AddSpaceInChartForNExtraSamples and NumberOfExtraSamplesForSpace are separate
		/// properties. Setting the count does not change the other property on this side, and the
		/// other property does not clear the count.
		/// </summary>
		[DispId(1610743836)]
		int AddSpaceInChartForNExtraSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
			[param: In] set;
		}

		[DispId(1610743838)]
		int NumberOfExtraSamplesForSpace
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
			[param: In] set;
		}

		[DispId(1610743840)]
		int ShowBreaksBetweenNonConsecutiveSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)]
			[param: In] set;
		}

		/// <summary>
		/// RawDataPointsInXBarChart, ShowAllRawDataPointsInXBarChart and
		/// HideAllRawDataPointsInXBarChart are three independent ints. This interface does not keep
		/// them mutually exclusive: setting two of them to nonzero succeeds on the managed side.
		/// </summary>
		[DispId(1610743842)]
		int RawDataPointsInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
			[param: In] set;
		}

		[DispId(1610743844)]
		int ShowAllRawDataPointsInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
			[param: In] set;
		}

		[DispId(1610743846)]
		int HideAllRawDataPointsInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)]
			[param: In] set;
		}

		/// <summary>
		/// This int sits next to SpecifyMovingAverageLineOnXBarChart, a BSTR string. The two are
		/// written with separate calls and separate ids.
		/// </summary>
		[DispId(1610743848)]
		int ShowMovingAverageLineOnXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)]
			[param: In] set;
		}

		/// <summary>
		/// The string is marshaled the same way as ProjectHeader. Its expected content is not
		/// described by this declaration, so any managed string, including an empty one, is passed
		/// through.
		/// </summary>
		[DispId(1610743850)]
		string SpecifyMovingAverageLineOnXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)]
			[param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// IncludeTimeStampInCharts and IncludeDateStampInCharts are separate ints with consecutive
		/// ids 1610743852 and 1610743854.
		/// </summary>
		[DispId(1610743852)]
		int IncludeTimeStampInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)]
			[param: In] set;
		}

		[DispId(1610743854)]
		int IncludeDateStampInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)]
			[param: In] set;
		}

		/// <summary>
		/// IdentifySetsOfSamplesInCharts and SeparateThePartsWithVerticalLines are independent int
		/// properties. Nothing here links their values.
		/// </summary>
		[DispId(1610743856)]
		int IdentifySetsOfSamplesInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)]
			[param: In] set;
		}

		[DispId(1610743858)]
		int SeparateThePartsWithVerticalLines
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)]
			[param: In] set;
		}

		/// <summary>
		/// UserDefinedScalingOfXAxis and StepSizeOfScalingOfXAxis are both int. Unlike the
		/// vertical-axis and histogram groups below, this step cannot hold a fraction: assigning
		/// 2.5 needs an explicit cast, which truncates it to 2.
		/// </summary>
		[DispId(1610743860)]
		int UserDefinedScalingOfXAxis
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)]
			[param: In] set;
		}

		[DispId(1610743862)]
		int StepSizeOfScalingOfXAxis
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)]
			[param: In] set;
		}

		/// <summary>
		/// The vertical-axis and histogram groups below all share one shape: an int property, then
		/// double minimum, step-size and maximum properties in that order. That order also fixes
		/// their vtable slots, so keep it when editing. No check on this side requires the minimum
		/// to be below the maximum or the step to be positive.
		/// </summary>
		[DispId(1610743864)]
		int UserDefinedScalingOfVerticalAxisInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)]
			[param: In] set;
		}

		/// <summary>
		/// This double is passed to the native call by value as an 8-byte floating-point number.
		/// NaN and infinities reach the native object unchanged.
		/// </summary>
		[DispId(1610743866)]
		double MinimumForVerticalAxisInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743866)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743866)]
			[param: In] set;
		}

		[DispId(1610743868)]
		double StepSizeForVerticalAxisInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743868)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743868)]
			[param: In] set;
		}

		[DispId(1610743870)]
		double MaximumForVerticalAxisInXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743870)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743870)]
			[param: In] set;
		}

		/// <summary>
		/// The R-chart axis group repeats the X-bar shape with its own ids, 1610743872 to
		/// 1610743878. The two groups share no storage on this side.
		/// </summary>
		[DispId(1610743872)]
		int UserDefinedScalingOfVerticalAxisInRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)]
			[param: In] set;
		}

		[DispId(1610743874)]
		double MinimumForVerticalAxisInRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743874)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743874)]
			[param: In] set;
		}

		[DispId(1610743876)]
		double StepSizeForVerticalAxisInRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743876)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743876)]
			[param: In] set;
		}

		[DispId(1610743878)]
		double MaximumForVerticalAxisInRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743878)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743878)]
			[param: In] set;
		}

		/// <summary>
		/// The histogram scaling for the X-bar chart starts the three histogram groups. Each group
		/// has a flag plus minimum, step size and maximum, in the same order as the axis groups.
		/// </summary>
		[DispId(1610743880)]
		int UserDefinedScalingForHistogramOfXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)]
			[param: In] set;
		}

		[DispId(1610743882)]
		double MinimumForHistogramOfXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743882)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743882)]
			[param: In] set;
		}

		[DispId(1610743884)]
		double StepSizeForHistogramOfXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743884)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743884)]
			[param: In] set;
		}

		[DispId(1610743886)]
		double MaximumForHistogramOfXBarChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743886)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743886)]
			[param: In] set;
		}

		/// <summary>
		/// The R-chart histogram group uses ids 1610743888 to 1610743894, right after the X-bar
		/// histogram group.
		/// </summary>
		[DispId(1610743888)]
		int UserDefinedScalingForHistogramOfRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)]
			[param: In] set;
		}

		[DispId(1610743890)]
		double MinimumForHistogramOfRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743890)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743890)]
			[param: In] set;
		}

		[DispId(1610743892)]
		double StepSizeForHistogramOfRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743892)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743892)]
			[param: In] set;
		}

		[DispId(1610743894)]
		double MaximumForHistogramOfRChart
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743894)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743894)]
			[param: In] set;
		}

		/// <summary>
		/// The capability histogram group is the last of the scaling groups. Its maximum, at id
		/// 1610743902, is followed directly by the logging settings.
		/// </summary>
		[DispId(1610743896)]
		int UserDefinedScalingForHistogramOfCapability
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743896)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743896)]
			[param: In] set;
		}

		[DispId(1610743898)]
		double MinimumForHistogramOfCapability
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743898)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743898)]
			[param: In] set;
		}

		[DispId(1610743900)]
		double StepSizeForHistogramOfCapability
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743900)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743900)]
			[param: In] set;
		}

		[DispId(1610743902)]
		double MaximumForHistogramOfCapability
		{
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743902)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), 
			 DispId(1610743902)]
			[param: In] set;
		}

		/// <summary>
		/// LogViolationsInINIFile is an int switch, and the file name is a separate string
		/// property. Setting a name does not turn logging on here.
		/// </summary>
		[DispId(1610743904)]
		int LogViolationsInINIFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743904)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743904)]
			[param: In] set;
		}

		/// <summary>
		/// The file name is only a BSTR handed to the native object. Nothing on this side checks
		/// the path, its existence or its extension.
		/// </summary>
		[DispId(1610743906)]
		string LogViolationsINIFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743906)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743906)]
			[param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// RememberLastKViolationsInLogFile and MaxNumberOfViolationsInLogFile are independent
		/// ints. A negative or zero maximum is accepted by the managed call.
		/// </summary>
		[DispId(1610743908)]
		int RememberLastKViolationsInLogFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743908)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743908)]
			[param: In] set;
		}

		[DispId(1610743910)]
		int MaxNumberOfViolationsInLogFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743910)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743910)]
			[param: In] set;
		}

		/// <summary>
		/// Four alarm kinds follow this property, and each has a matching CheckOrderFor property
		/// further down. The kinds and the orders are declared as two separate blocks of four, so
		/// each kind is paired with its order by name, not by position.
		/// </summary>
		[DispId(1610743912)]
		int CheckAlarmsHierarchicallyInSequence
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743912)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743912)]
			[param: In] set;
		}

		/// <summary>
		/// Like the other three alarm kinds that follow, SampleOutOfControl is a plain int with no
		/// managed validation.
		/// </summary>
		[DispId(1610743914)]
		int SampleOutOfControl
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743914)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743914)]
			[param: In] set;
		}

		[DispId(1610743916)]
		int SampleOutsideWarningLimits
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743916)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743916)]
			[param: In] set;
		}

		[DispId(1610743918)]
		int RunsViolation
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743918)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743918)]
			[param: In] set;
		}

		[DispId(1610743920)]
		int ObsOutsideSpecificationLimits
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743920)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743920)]
			[param: In] set;
		}

		/// <summary>
		/// Each CheckOrderFor property is its own int. Nothing here requires the four orders to
		/// differ or to form a sequence: setting two of them to 1 succeeds on the managed side and
		/// reaches the native object as given.
		/// </summary>
		[DispId(1610743922)]
		int CheckOrderForSampleOutOfControl
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743922)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743922)]
			[param: In] set;
		}

		[DispId(1610743924)]
		int CheckOrderForSampleOutsideWarningLimits
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743924)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743924)]
			[param: In] set;
		}

		[DispId(1610743926)]
		int CheckOrderForRunsViolation
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743926)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743926)]
			[param: In] set;
		}

		[DispId(1610743928)]
		int CheckOrderForObsOutsideSpecificationLimits
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743928)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743928)]
			[param: In] set;
		}

		/// <summary>
		/// UseSVBHandler is an int here, while the SVBHandler string appears near the end of the
		/// interface with id 1610744106. They are two unrelated slots, and setting one does not set
		/// the other.
		/// </summary>
		[DispId(1610743930)]
		int UseSVBHandler
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743930)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743930)]
			[param: In] set;
		}

		/// <summary>
		/// CheckAlarmInNewSamplesOnly, CheckAlarmInAllSamples and
		/// CheckAlarmForAllSamplesWithoutACause are independent ints. Exclusivity among them is not
		/// enforced on this side.
		/// </summary>
		[DispId(1610743932)]
		int CheckAlarmInNewSamplesOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743932)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743932)]
			[param: In] set;
		}

		[DispId(1610743934)]
		int CheckAlarmInAllSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743934)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743934)]
			[param: In] set;
		}

		[DispId(1610743936)]
		int CheckAlarmForAllSamplesWithoutACause
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743936)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743936)]
			[param: In] set;
		}

		/// <summary>
		/// UseCaseNamesForLabelingOfSamples, UseValuesInVariableForLabelingOfSamples and
		/// UseConsecutiveIntegersForLabelingOfSamples are separate ints. The LabelingVariable
		/// accessors sit between the second and third in declaration order, and that order fixes
		/// their slots.
		/// </summary>
		[DispId(1610743938)]
		int UseCaseNamesForLabelingOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743938)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743938)]
			[param: In] set;
		}

		[DispId(1610743940)]
		int UseValuesInVariableForLabelingOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743940)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743940)]
			[param: In] set;
		}

		/// <summary>
		/// LabelingVariable is written as two explicit SpecialName methods instead of a C# property
		/// because its get and set use different types. The getter returns a BSTR string, but the
		/// setter takes any object marshaled as a VARIANT, and a C# property cannot give its
		/// accessors different types.
		/// </summary>
		[DispId(1610743942), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_LabelingVariable();
		/// <summary>
		/// The object is converted to a VARIANT by the standard marshaler: a string becomes a
		/// VT_BSTR variant and an int a VT_I4. Callers use dlg.set_LabelingVariable("name") and
		/// dlg.get_LabelingVariable(); a property-style assignment will not compile.
		/// </summary>
		[DispId(1610743942), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_LabelingVariable([MarshalAs(UnmanagedType.Struct), In] object pVal);
		
		[DispId(1610743944)]
		int UseConsecutiveIntegersForLabelingOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743944)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743944)]
			[param: In] set;
		}

		/// <summary>
		/// The BrushingStat settings through PpAndPpkForBrushingStat are eight independent ints
		/// with consecutive ids from 1610743946 to 1610743960.
		/// </summary>
		[DispId(1610743946)]
		int SampleNForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743946)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743946)]
			[param: In] set;
		}

		[DispId(1610743948)]
		int SampleMeanForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743948)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743948)]
			[param: In] set;
		}

		[DispId(1610743950)]
		int SampleRSForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743950)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743950)]
			[param: In] set;
		}

		[DispId(1610743952)]
		int SetNameForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743952)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743952)]
			[param: In] set;
		}

		[DispId(1610743954)]
		int ControlLimitsForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743954)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743954)]
			[param: In] set;
		}

		[DispId(1610743956)]
		int CpAndCpkForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743956)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743956)]
			[param: In] set;
		}

		[DispId(1610743958)]
		int NonNormalCpAndCpkForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743958)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743958)]
			[param: In] set;
		}

		[DispId(1610743960)]
		int PpAndPpkForBrushingStat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743960)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743960)]
			[param: In] set;
		}

		/// <summary>
		/// UseVariableFormatsForScaleAxisLabels and UseNumberOfDigitsForScaleAxisLabels are
		/// separate ints. Both can be nonzero as far as this interface is concerned.
		/// </summary>
		[DispId(1610743962)]
		int UseVariableFormatsForScaleAxisLabels
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743962)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743962)]
			[param: In] set;
		}

		[DispId(1610743964)]
		int UseNumberOfDigitsForScaleAxisLabels
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743964)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743964)]
			[param: In] set;
		}

		/// <summary>
		/// The digit counts here and in the next two properties are plain ints. Negative or very
		/// large values are not rejected before the native call.
		/// </summary>
		[DispId(1610743966)]
		int NumberOfDigitsForScaleAxisLabels
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743966)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743966)]
			[param: In] set;
		}

		[DispId(1610743968)]
		int NumberOfDigitsForValuesInDialogsAndCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743968)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743968)]
			[param: In] set;
		}

		[DispId(1610743970)]
		int NumberOfDigitsForCapabilityIndices
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743970)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743970)]
			[param: In] set;
		}

		/// <summary>
		/// LabelUpperXAxisWithParts and LabelSamplePointsWithParts are independent of each other
		/// and of the truncation settings that follow.
		/// </summary>
		[DispId(1610743972)]
		int LabelUpperXAxisWithParts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743972)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743972)]
			[param: In] set;
		}

		[DispId(1610743974)]
		int LabelSamplePointsWithParts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743974)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743974)]
			[param: In] set;
		}

		[DispId(1610743976)]
		int TruncateLabelsForParts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743976)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743976)]
			[param: In] set;
		}

		/// <summary>
		/// The character count for truncated labels is stored separately from
		/// TruncateLabelsForParts. Writing a count does not enable truncation here.
		/// </summary>
		[DispId(1610743978)]
		int NumberOfCharacterOfTruncatedLabelsForParts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743978)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743978)]
			[param: In] set;
		}

		/// <summary>
		/// UseUserDefinedFontSizeForText and UserDefinedFontSizeForText are a switch and an int
		/// size with separate ids. The size is whole-valued, so 9.5 cannot be expressed.
		/// </summary>
		[DispId(1610743980)]
		int UseUserDefinedFontSizeForText
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743980)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743980)]
			[param: In] set;
		}

		[DispId(1610743982)]
		int UserDefinedFontSizeForText
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743982)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743982)]
			[param: In] set;
		}

		[DispId(1610743984)]
		int UseLeftMarginOfCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743984)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743984)]
			[param: In] set;
		}

		/// <summary>
		/// The left-margin size is a double, unlike the int switch UseLeftMarginOfCharts just
		/// before it.
		/// </summary>
		[DispId(1610743986)]
		double RelativeSizeOfLeftMarginOfCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743986)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743986)]
			[param: In] set;
		}

		/// <summary>
		/// A long run of StatsInCharts ints starts here and continues to
		/// SamplesSpecControlLimitsRSStatsInCharts, each with its own id. Writing one has no effect
		/// on the others through this interface.
		/// </summary>
		[DispId(1610743988)]
		int NominalStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743988)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743988)]
			[param: In] set;
		}

		[DispId(1610743990)]
		int LowerSpecificationLimitStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743990)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743990)]
			[param: In] set;
		}

		[DispId(1610743992)]
		int UpperSpecificationLimitStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743992)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743992)]
			[param: In] set;
		}

		[DispId(1610743994)]
		int NumberOfObsOutOfSpecsStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743994)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743994)]
			[param: In] set;
		}

		[DispId(1610743996)]
		int PercentOfObsOutOfSpecsStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743996)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743996)]
			[param: In] set;
		}

		[DispId(1610743998)]
		int CpStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743998)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743998)]
			[param: In] set;
		}

		[DispId(1610744000)]
		int CrStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744000)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744000)]
			[param: In] set;
		}

		[DispId(1610744002)]
		int CplStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744002)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744002)]
			[param: In] set;
		}

		[DispId(1610744004)]
		int CpuStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744004)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744004)]
			[param: In] set;
		}

		/// <summary>
		/// CpkStatsInCharts sits among the capability statistics. As everywhere in this run, its
		/// position in the declaration fixes its vtable slot.
		/// </summary>
		[DispId(1610744006)]
		int CpkStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744006)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744006)]
			[param: In] set;
		}

		[DispId(1610744008)]
		int PpStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744008)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744008)]
			[param: In] set;
		}

		[DispId(1610744010)]
		int PrStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744010)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744010)]
			[param: In] set;
		}

		[DispId(1610744012)]
		int PplStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744012)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744012)]
			[param: In] set;
		}

		[DispId(1610744014)]
		int PpuStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744014)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744014)]
			[param: In] set;
		}

		[DispId(1610744016)]
		int PpkStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744016)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744016)]
			[param: In] set;
		}

		/// <summary>
		/// The NonNormal statistics mirror the names of the Cp, Cr, Cpl, Cpu and Cpk properties
		/// above, but they are distinct members with distinct ids, such as 1610744018 here versus
		/// 1610743998 for CpStatsInCharts.
		/// </summary>
		[DispId(1610744018)]
		int NonNormalCpStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744018)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744018)]
			[param: In] set;
		}

		[DispId(1610744020)]
		int NonNormalCrStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744020)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744020)]
			[param: In] set;
		}

		[DispId(1610744022)]
		int NonNormalCplStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744022)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744022)]
			[param: In] set;
		}

		[DispId(1610744024)]
		int NonNormalCpuStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744024)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744024)]
			[param: In] set;
		}

		[DispId(1610744026)]
		int NonNormalCpkStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744026)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744026)]
			[param: In] set;
		}

		/// <summary>
		/// The Observations statistics are six ints with ids 1610744028 to 1610744038.
		/// </summary>
		[DispId(1610744028)]
		int ObservationsNStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744028)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744028)]
			[param: In] set;
		}

		[DispId(1610744030)]
		int ObservationsMeanStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744030)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744030)]
			[param: In] set;
		}

		[DispId(1610744032)]
		int ObservationsStdDevStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744032)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744032)]
			[param: In] set;
		}

		[DispId(1610744034)]
		int ObservationsStdErrStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744034)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744034)]
			[param: In] set;
		}

		[DispId(1610744036)]
		int ObservationsSkewnessStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744036)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744036)]
			[param: In] set;
		}

		[DispId(1610744038)]
		int ObservationsKurtosisStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744038)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744038)]
			[param: In] set;
		}

		/// <summary>
		/// The SamplesComputed and SamplesSpec statistics follow the Observations group and end the
		/// StatsInCharts run at id 1610744060.
		/// </summary>
		[DispId(1610744040)]
		int SamplesComputedAverageNStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744040)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744040)]
			[param: In] set;
		}

		[DispId(1610744042)]
		int SamplesComputedMeanStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744042)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744042)]
			[param: In] set;
		}

		[DispId(1610744044)]
		int SamplesComputedAverageRMRStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744044)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744044)]
			[param: In] set;
		}

		[DispId(1610744046)]
		int SamplesComputedSigmaProcessStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744046)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744046)]
			[param: In] set;
		}

		[DispId(1610744048)]
		int SamplesComputedSigmaMeansStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744048)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744048)]
			[param: In] set;
		}

		[DispId(1610744050)]
		int SamplesSpecCenterXBarXStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744050)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744050)]
			[param: In] set;
		}

		[DispId(1610744052)]
		int SamplesSpecCenterRMRStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744052)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744052)]
			[param: In] set;
		}

		[DispId(1610744054)]
		int SamplesSpecSigmaProcessStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744054)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744054)]
			[param: In] set;
		}

		[DispId(1610744056)]
		int SamplesSpecSigmaMeansStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744056)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744056)]
			[param: In] set;
		}

		[DispId(1610744058)]
		int SamplesSpecControlLimitsXStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744058)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744058)]
			[param: In] set;
		}

		[DispId(1610744060)]
		int SamplesSpecControlLimitsRSStatsInCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744060)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744060)]
			[param: In] set;
		}

		/// <summary>
		/// The Lock properties from here to InclusionsExclusionOfSamplesLock are ten separate ints.
		/// Each one is read and written on its own, with no grouping on the managed side.
		/// </summary>
		[DispId(1610744062)]
		int ControlLimitsAndSpecLimitsAndRunsTestsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744062)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744062)]
			[param: In] set;
		}

		[DispId(1610744064)]
		int DefinitionsOfSetsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744064)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744064)]
			[param: In] set;
		}

		[DispId(1610744066)]
		int CausesActionsSetupOptionsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744066)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744066)]
			[param: In] set;
		}

		[DispId(1610744068)]
		int AssignmentOfCausesLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744068)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744068)]
			[param: In] set;
		}

		[DispId(1610744070)]
		int RemovalOfCausesLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744070)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744070)]
			[param: In] set;
		}

		[DispId(1610744072)]
		int AssignmentOfActionsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744072)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744072)]
			[param: In] set;
		}

		[DispId(1610744074)]
		int RemovalOfActionsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744074)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744074)]
			[param: In] set;
		}

		[DispId(1610744076)]
		int AssignmentOfCommentsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744076)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744076)]
			[param: In] set;
		}

		[DispId(1610744078)]
		int RemovalOfCommentsLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744078)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744078)]
			[param: In] set;
		}

		[DispId(1610744080)]
		int InclusionsExclusionOfSamplesLock
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744080)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744080)]
			[param: In] set;
		}

		/// <summary>
		/// SuppressWarningsErrors is an int like the other switches. It has no effect on how this
		/// managed interface reports a failing HRESULT; such failures still surface as exceptions.
		/// </summary>
		[DispId(1610744082)]
		int SuppressWarningsErrors
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744082)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744082)]
			[param: In] set;
		}

		/// <summary>
		/// UpdateDelay is an int. Its unit is not stated in this interface, and any 32-bit value,
		/// including a negative one, is passed through.
		/// </summary>
		[DispId(1610744084)]
		int UpdateDelay
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744084)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744084)]
			[param: In] set;
		}

		/// <summary>
		/// HistogramBarPattern is typed as AreaTypes rather than int. The value is marshaled
		/// according to that type's definition.
		/// </summary>
		[DispId(1610744086)]
		AreaTypes HistogramBarPattern
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744086)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744086)]
			[param: In] set;
		}

		/// <summary>
		/// The indexer is emitted under the name MarkerPattern by IndexerName, so reflection and
		/// the accessor names see get_MarkerPattern and set_MarkerPattern. C# callers still write
		/// dlg[element] and dlg[element] = marker, with element a QuaTypeOfGraphElement.
		/// </summary>
		[IndexerName("MarkerPattern"), DispId(1610744088)]
		MarkerTypes this[[In] QuaTypeOfGraphElement type]
		{
			[DispId(1610744088), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1610744088), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In] set;
		}

		/// <summary>
		/// LinePattern and the per-element settings after it are declared as explicit get_/set_
		/// methods. C# allows only one indexer name per type, and all of these would take the same
		/// QuaTypeOfGraphElement parameter. Callers write dlg.set_LinePattern(element, pattern),
		/// not a property syntax.
		/// </summary>
		[DispId(1610744090), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		LineTypes get_LinePattern([In] QuaTypeOfGraphElement type);
		[DispId(1610744090), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_LinePattern([In] QuaTypeOfGraphElement type, [In] LineTypes pPattern);
		/// <summary>
		/// Size takes and returns a double for each element, so fractional sizes such as 1.5 pass
		/// through.
		/// </summary>
		[DispId(1610744092), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		double get_Size([In] QuaTypeOfGraphElement type);
		[DispId(1610744092), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_Size([In] QuaTypeOfGraphElement type, [In] double pVal);
		/// <summary>
		/// Foreground and background colours are plain ints per element. This interface does not
		/// express how colour channels are packed into the value.
		/// </summary>
		[DispId(1610744094), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		int get_ForgroundColor([In] QuaTypeOfGraphElement type);
		[DispId(1610744094), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_ForgroundColor([In] QuaTypeOfGraphElement type, [In] int pForgroundColor);
		/// <summary>
		/// A bool in a COM interface is marshaled as VARIANT_BOOL by default. True crosses as -1
		/// and false as 0, and any nonzero value read back becomes true.
		/// </summary>
		[DispId(1610744096), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		bool get_ForgroundColorTransparency([In] QuaTypeOfGraphElement type);
		[DispId(1610744096), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_ForgroundColorTransparency([In] QuaTypeOfGraphElement type, [In] bool bForgroundTransparent);
		[DispId(1610744098), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		int get_BackgroundColor([In] QuaTypeOfGraphElement type);
		[DispId(1610744098), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_BackgroundColor([In] QuaTypeOfGraphElement type, [In] int pBackgroundColor);
		[DispId(1610744100), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		bool get_BackgroundColorTransparency([In] QuaTypeOfGraphElement type);
		[DispId(1610744100), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_BackgroundColorTransparency([In] QuaTypeOfGraphElement type, [In] bool bBackgroundTransparent);
		/// <summary>
		/// BackgroundColorAutomatic is a separate per-element bool. Setting BackgroundColor does
		/// not clear it on this side.
		/// </summary>
		[DispId(1610744102), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		bool get_BackgroundColorAutomatic([In] QuaTypeOfGraphElement type);
		[DispId(1610744102), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_BackgroundColorAutomatic([In] QuaTypeOfGraphElement type, [In] bool pVal);

		/// <summary>
		/// TextBoldHighLighted is a plain bool property, marshaled as VARIANT_BOOL like the
		/// per-element flags above.
		/// </summary>
		[DispId(1610744104)]
		bool TextBoldHighLighted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744104)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744104)]
			[param: In] set;
		}

		/// <summary>
		/// SVBHandler is a BSTR string with its own id, separate from the int UseSVBHandler
		/// declared far above.
		/// </summary>
		[DispId(1610744106)]
		string SVBHandler
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744106)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744106)]
			[param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// CheckAlarmForXChartOnly, CheckAlarmForRChartOnly and CheckAlarmForBothXandRCharts are
		/// three independent ints. This interface does not make them mutually exclusive.
		/// </summary>
		[DispId(1610744108)]
		int CheckAlarmForXChartOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744108)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744108)]
			[param: In] set;
		}

		[DispId(1610744110)]
		int CheckAlarmForRChartOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744110)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744110)]
			[param: In] set;
		}

		[DispId(1610744112)]
		int CheckAlarmForBothXandRCharts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744112)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744112)]
			[param: In] set;
		}

		/// <summary>
		/// ColorChartRegions is the last member and so occupies the last vtable slot. A member
		/// added after it takes the next slot without shifting existing ones, but the call works
		/// only if the native object implements an entry at that position.
		/// </summary>
		[DispId(1610744114)]
		bool ColorChartRegions
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744114)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610744114)]
			[param: In] set;
		}
	}
}
