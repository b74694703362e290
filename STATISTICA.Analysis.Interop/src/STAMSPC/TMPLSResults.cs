/*
 * Declares a dual COM interface over a native analysis object, which managed code drives by
 * writing option values and reading back result objects. Settings are exchanged as ints, doubles,
 * BSTR strings or VARIANTs. Most getters return IDispatch objects such as spreadsheets, charts and
 * code generators, which callers reach late-bound. Every member is InternalCall, so the runtime
 * forwards each call to the native object, either through its vtable slot or through IDispatch by
 * the dispatch ID shown. Declaration order defines the vtable layout and must mirror the native
 * interface.
 */
namespace STAMSPC;

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// ComImport with this Guid makes a cast of a COM object to TMPLSResults a QueryInterface for that
/// interface ID, so the cast throws InvalidCastException when the native object lacks it. FDual
/// lets the same members be called through the vtable or through IDispatch. DefaultMember names
/// Name, which also carries dispatch ID 0, the COM default-value member.
/// </summary>
[DefaultMember("Name")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[ComImport]
[Guid("C9E2C33C-3D45-11D4-9FF4-00C04FA0D540")]
public interface TMPLSResults : STAMSPC.StaAnalysisDialog
{
	/// <summary>
	/// For a ComImport interface the runtime builds the vtable only from this interface's own
	/// declarations, in source order, even though it derives from StaAnalysisDialog. Inserting,
	/// removing or reordering any member here shifts every later slot and sends early-bound calls
	/// to the wrong native method.
	/// </summary>
	[DispId(0)]
	string Name
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0)]
		get;
	}
	
	/// <summary>
	/// Application and Parent come back as IDispatch wrapped in a runtime callable wrapper typed as
	/// object. Callers need dynamic, reflection or a cast to a known interface to use them.
	/// </summary>
	[DispId(1)]
	object Application
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1)]
		get;
	}
	
	[DispId(2)]
	object Parent
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(2)]
		get;
	}
	
	/// <summary>
	/// PreserveSig is not set, so a failing native HRESULT is thrown as an exception. The int
	/// returned is therefore the method's retval output, not a status code.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	int OK();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void Cancel();
	
	/// <summary>
	/// This property has a setter and no getter, so a value written here can't be read back through
	/// this interface. The value travels as a VARIANT built from its runtime type: an int becomes
	/// VT_I4, a string becomes VT_BSTR, an array becomes a SAFEARRAY and null becomes VT_EMPTY.
	/// </summary>
	[DispId(5)]
	object ResultsSelection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	[DispId(6)]
	object ResultsSelectionOption
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	[DispId(7)]
	object ResultsVariables
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	/// <summary>
	/// Unlike its VARIANT neighbours, ResultsOption is passed as a plain 32-bit int with no type
	/// tag.
	/// </summary>
	[DispId(8)]
	int ResultsOption
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[param: In]
		set;
	}
	
	[DispId(9)]
	object ResultsCodes
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	/// <summary>
	/// The runtime converts the string to a BSTR for the call, and a null string arrives as a null
	/// BSTR.
	/// </summary>
	[DispId(10)]
	string ResultsSaveFileName
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}
	
	[DispId(11)]
	object ResultsValues
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	[DispId(12)]
	object ResultsOutputFields
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	/// <summary>
	/// Each getter below returns an IDispatch result object held by a runtime callable wrapper. The
	/// native reference is released when the wrapper is collected, or earlier through
	/// Marshal.ReleaseComObject.
	/// </summary>
	[DispId(1610809344)]
	object Summary
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809344)]
		get;
	}
	
	[DispId(1610809345)]
	object SummaryView
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809345)]
		get;
	}
	
	[DispId(1610809346)]
	object SpreadsheetOfImportanceOfPredictors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809346)]
		get;
	}
	
	[DispId(1610809347)]
	object GraphOfImportanceOfPredictors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809347)]
		get;
	}
	
	/// <summary>
	/// The getter and setter share one dispatch ID. IDispatch tells them apart by the property-get
	/// or property-put invoke flag, while early-bound calls use two separate vtable slots.
	/// </summary>
	[DispId(1610809348)]
	int SortVariablesByImportance
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[param: In]
		set;
	}
	
	[DispId(1610809350)]
	object TSquareChart
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809350)]
		get;
	}
	
	[DispId(1610809351)]
	object SPEQChart
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809351)]
		get;
	}
	
	[DispId(1610809352)]
	object TSquareSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809352)]
		get;
	}
	
	[DispId(1610809353)]
	object SPEQSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809353)]
		get;
	}
	
	/// <summary>
	/// Limits are passed as raw doubles both ways, with no VARIANT conversion.
	/// </summary>
	[DispId(1610809354)]
	double TSquareControlLimit
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// TSquareWarning is an int, so callers holding a bool must convert it explicitly, for example
	/// to 1 or 0, because C# has no implicit bool-to-int conversion.
	/// </summary>
	[DispId(1610809356)]
	int TSquareWarning
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		[param: In]
		set;
	}
	
	[DispId(1610809358)]
	double TSquareWarningLimit
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// The four list selectors are each a separate int property with its own get/set dispatch ID
	/// pair.
	/// </summary>
	[DispId(1610809360)]
	int SelectFirstListForX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		[param: In]
		set;
	}
	
	[DispId(1610809362)]
	int SelectSecondListForX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		[param: In]
		set;
	}
	
	[DispId(1610809364)]
	int SelectFirstListForY
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		[param: In]
		set;
	}
	
	[DispId(1610809366)]
	int SelectSecondListForY
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// This is written as two methods rather than a property because the getter returns a BSTR
	/// while the setter takes a VARIANT, and a C# property needs one type. Both carry the same
	/// dispatch ID, so late-bound callers still see a single property. For example,
	/// set_SelectedFirstListOfComponents("1 2") sends a VT_BSTR, while passing an int[] sends a
	/// SAFEARRAY.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809368)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_SelectedFirstListOfComponents();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809368)]
	void set_SelectedFirstListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809370)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_SelectedSecondListOfComponents();
	
	/// <summary>
	/// The same split get/set pattern as the first list; the value read back is always a string,
	/// whatever type was written.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809370)]
	void set_SelectedSecondListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
	
	[DispId(1610809372)]
	int DisplayTextLabels
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// SelectedTimeCode follows the same split pattern: it is read as a BSTR and written as a
	/// VARIANT.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809374)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_SelectedTimeCode();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809374)]
	void set_SelectedTimeCode([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
	
	/// <summary>
	/// ContributionBatch is write-only and packed as a VARIANT. The contribution plot and
	/// spreadsheet getters that follow are separate calls, and this interface does not tie them to
	/// it.
	/// </summary>
	[DispId(1610809376)]
	object ContributionBatch
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Struct)]
		set;
	}
	
	[DispId(1610809377)]
	object ContributionPlot
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809377)]
		get;
	}
	
	[DispId(1610809378)]
	object ContributionSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809378)]
		get;
	}
	
	/// <summary>
	/// These two int properties sit next to ScoreControlLimit and ScoreWarningLimit. Each is a
	/// separate native setting, and this interface enforces no relation between them.
	/// </summary>
	[DispId(1610809379)]
	int ComputeScoreLimitFromStdDev
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		[param: In]
		set;
	}
	
	[DispId(1610809381)]
	int ComputeScoreLimitFromP
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809381)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809381)]
		[param: In]
		set;
	}
	
	[DispId(1610809383)]
	double ScoreControlLimit
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		[param: In]
		set;
	}
	
	[DispId(1610809385)]
	int ScoreWarning
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		[param: In]
		set;
	}
	
	[DispId(1610809387)]
	double ScoreWarningLimit
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// Score and loading plots, spreadsheets and the model outputs below are all read-only
	/// IDispatch getters with consecutive dispatch IDs.
	/// </summary>
	[DispId(1610809389)]
	object LineplotsOfScores
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809389)]
		get;
	}
	
	[DispId(1610809390)]
	object ScatterplotsOfScores
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809390)]
		get;
	}
	
	[DispId(1610809391)]
	object ScoreControlSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809391)]
		get;
	}
	
	[DispId(1610809392)]
	object ScoreScatterSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809392)]
		get;
	}
	
	[DispId(1610809393)]
	object LineplotsOfLoadings
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809393)]
		get;
	}
	
	[DispId(1610809394)]
	object ScatterplotsOfLoadings
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809394)]
		get;
	}
	
	[DispId(1610809395)]
	object Coefficients
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809395)]
		get;
	}
	
	[DispId(1610809396)]
	object XScaledData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809396)]
		get;
	}
	
	[DispId(1610809397)]
	object YScaledData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809397)]
		get;
	}
	
	[DispId(1610809398)]
	object XResiduals
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809398)]
		get;
	}
	
	[DispId(1610809399)]
	object YResiduals
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809399)]
		get;
	}
	
	[DispId(1610809400)]
	object XScoreSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809400)]
		get;
	}
	
	[DispId(1610809401)]
	object YScoreSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809401)]
		get;
	}
	
	[DispId(1610809402)]
	object XDescriptiveStatistics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809402)]
		get;
	}
	
	[DispId(1610809403)]
	object YDescriptiveStatistics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809403)]
		get;
	}
	
	[DispId(1610809404)]
	object Eigenvalues
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809404)]
		get;
	}
	
	/// <summary>
	/// NumberOfEigenvaluesToPlot is a read/write int sent unchanged to the native side; no range is
	/// checked in managed code.
	/// </summary>
	[DispId(1610809405)]
	int NumberOfEigenvaluesToPlot
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809405)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809405)]
		[param: In]
		set;
	}
	
	[DispId(1610809407)]
	object ScreePlotOfEigenvalues
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809407)]
		get;
	}
	
	[DispId(1610809408)]
	object XWeightSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809408)]
		get;
	}
	
	[DispId(1610809409)]
	object YLoadingSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809409)]
		get;
	}
	
	[DispId(1610809410)]
	object LoadingSpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809410)]
		get;
	}
	
	/// <summary>
	/// The DToModel getters come in X and Y groups of three: a spreadsheet, a line plot and a bar
	/// chart each.
	/// </summary>
	[DispId(1610809411)]
	object DToModelSpreadsheetX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809411)]
		get;
	}
	
	[DispId(1610809412)]
	object LineplotsOfDToModelX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809412)]
		get;
	}
	
	[DispId(1610809413)]
	object BarChartOfDToModelX
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809413)]
		get;
	}
	
	[DispId(1610809414)]
	object DToModelSpreadsheetY
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809414)]
		get;
	}
	
	[DispId(1610809415)]
	object LineplotsOfDToModelY
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809415)]
		get;
	}
	
	[DispId(1610809416)]
	object BarChartOfDToModelY
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809416)]
		get;
	}
	
	/// <summary>
	/// TrajectoryVariable uses the BSTR-getter and VARIANT-setter method pair for the same reason
	/// as the component lists.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809417)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_TrajectoryVariable();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809417)]
	void set_TrajectoryVariable([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
	
	/// <summary>
	/// SelectedBatchesForTrajectoryPlot follows the same pattern. Calling the setter before
	/// VariableTrajectoryPlot is read is the order the names suggest, but nothing here enforces it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809419)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string get_SelectedBatchesForTrajectoryPlot();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809419)]
	void set_SelectedBatchesForTrajectoryPlot([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
	
	[DispId(1610809421)]
	object VariableTrajectoryPlot
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809421)]
		get;
	}
	
	[DispId(1610809422)]
	object VariableTrajectorySpreadsheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809422)]
		get;
	}
	
	/// <summary>
	/// The three code generator getters each return their own IDispatch object.
	/// </summary>
	[DispId(1610809423)]
	object CodeGeneratorSVB
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809423)]
		get;
	}
	
	[DispId(1610809424)]
	object CodeGeneratorCLang
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809424)]
		get;
	}
	
	[DispId(1610809425)]
	object CodeGeneratorPMML
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809425)]
		get;
	}
	
	/// <summary>
	/// These four component methods take no arguments and return nothing. Their only visible effect
	/// through this interface is the change they make native-side, and a failure surfaces as a
	/// thrown COMException or a mapped .NET exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809426)]
	void AddNextComponent();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809427)]
	void RemoveLastComponent();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809428)]
	void RemoveAllComponent();
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809429)]
	void AutoFitMoreComponents();
	
	/// <summary>
	/// FittedNumberOfComponents has no setter, so managed code can only read the count here.
	/// </summary>
	[DispId(1610809430)]
	int FittedNumberOfComponents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809430)]
		get;
	}
	
	/// <summary>
	/// UseOriginalScale is an int flag-style setting like the others and is passed unconverted.
	/// </summary>
	[DispId(1610809431)]
	int UseOriginalScale
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809431)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809431)]
		[param: In]
		set;
	}
	
	[DispId(1610809433)]
	object XPredictions
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809433)]
		get;
	}
	
	[DispId(1610809434)]
	object YPredictions
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809434)]
		get;
	}
	
	/// <summary>
	/// The two trajectory limit constants are doubles, exchanged directly through the vtable or as
	/// VT_R8 via IDispatch.
	/// </summary>
	[DispId(1610809435)]
	double ConstantForTrajectoryWarningLimits
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809435)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809435)]
		[param: In]
		set;
	}
	
	[DispId(1610809437)]
	double ConstantForTrajectoryControlLimits
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809437)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809437)]
		[param: In]
		set;
	}
	
	[DispId(1610809439)]
	int TrajectoryLimitsAsRegions
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809439)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809439)]
		[param: In]
		set;
	}
	
	/// <summary>
	/// This is the last vtable slot. A member added after it only works if the native interface has
	/// a method at that same position, because slots are matched by order, not by name.
	/// </summary>
	[DispId(1610809441)]
	int AddTrajectoryWarningLimits
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809441)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809441)]
		[param: In]
		set;
	}
}
