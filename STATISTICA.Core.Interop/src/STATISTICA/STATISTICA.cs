/*
 * Declares .NET bindings for a COM automation server's spreadsheet print options, merge and sort
 * settings, document collections and analysis links, so managed code can call the server through
 * runtime callable wrappers. The dual interfaces carry a DispId on each member for late-bound
 * calls and a declaration order for vtable calls. The two IUnknown-only interfaces are reached
 * only by vtable order. The enums cross COM as plain ints, and extra names are added either as
 * aliases of existing values or as new values. The classes are creatable coclasses whose extern
 * members the runtime forwards to the COM object.
 */
namespace STATISTICA
{
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


/// <summary>
/// Dual interface: early-bound calls go through the vtable in declaration order and late-bound
/// calls go through the DispIds, so members must not be reordered. Each property keeps one DispId
/// that its setter and getter share.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("700FB8AB-E133-4885-970F-8E23A86A1793")]
public interface SpreadsheetPrintOptions
{
	[DispId(1610743808)]
	bool PrintColumnsThenRows { [param: In][DispId(1610743808)] set; [DispId(1610743808)] get; }

	[DispId(1610743810)]
	int MaxRowsPerPage { [param: In][DispId(1610743810)] set; [DispId(1610743810)] get; }

	[DispId(1610743812)]
	int MaxColumnsPerPage { [param: In][DispId(1610743812)] set; [DispId(1610743812)] get; }

	/// <summary>
	/// String properties cross as BSTRs both ways; the setter's MarshalAs sits on its value
	/// parameter and the getter's on its return.
	/// </summary>
	[DispId(1610743814)]
	string Variables { [param: In][param: MarshalAs(UnmanagedType.BStr)] [DispId(1610743814)] set; [DispId(1610743814)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743816)]
	bool CaseSelectionEnabled { [param: In][DispId(1610743816)] set; [DispId(1610743816)] get; }

	[DispId(1610743818)]
	string IncludeExpression { [param: In][param: MarshalAs(UnmanagedType.BStr)] [DispId(1610743818)] set; [DispId(1610743818)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743820)]
	string ExcludeExpression { [param: In][param: MarshalAs(UnmanagedType.BStr)] [DispId(1610743820)] set; [DispId(1610743820)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743822)]
	string IncludeList { [param: In][param: MarshalAs(UnmanagedType.BStr)] [DispId(1610743822)] set; [DispId(1610743822)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743824)]
	string ExcludeList { [param: In][param: MarshalAs(UnmanagedType.BStr)] [DispId(1610743824)] set; [DispId(1610743824)][return: MarshalAs(UnmanagedType.BStr)] get; }
}

/// <summary>
/// Members take implicit values 0 to 3, and because values cross COM as plain ints, inserting a
/// member before scEmptyRange would shift the values the server receives.
/// </summary>
public enum SpreadsheetRangeType
{
	scSingleCell,
	scSingleRange,
	scMultipleRanges,
	scEmptyRange
}

/// <summary>
/// No member has value 0, so default(SpreadsheetRecodeOtherType) and an unset field of this type
/// name no member; set one explicitly before passing it.
/// </summary>
public enum SpreadsheetRecodeOtherType
{
	scRecodeOtherValue = 1,
	scRecodeLeaveOtherValue = 2
}

public enum SpreadsheetSortOrder
{
	scSortAscending,
	scSortDescending
}

/// <summary>
/// AscendingFromTopToBottom equals scSortByNumeric (0), so Enum.ToString on 0 may return either
/// name, and a switch cannot list both as separate cases.
/// </summary>
public enum SpreadsheetSortType
{
	scSortByNumeric,
	scSortByText,
    // the names of other versions that the Data Miner Recipe uses
    AscendingFromTopToBottom = scSortByNumeric
}

public enum SpreadsheetTabBehavior
{
	scTabNavigate,
	scTabInsert
}

public enum SpreadsheetType1
{
	scMergeNotRelational,
	scMergeRelational,
	/// <summary>
	/// FHidden hides this name from type-library browsers. It shares value 2 with
	/// scMergeRelationalHierarchical, so the server cannot tell which of the two names a caller
	/// used.
	/// </summary>
	[TypeLibVar(TypeLibVarFlags.FHidden)] scMergeNotRelationalHierarchical = 2,
	scMergeRelationalHierarchical = 2,
	// names used by sta_net_DMModel; values not confirmed by the type library
	SSMerge_FileA = 3,
	SSMerge_FileBA = 4,
	MERGEVARS_MULTIPLECASES_FILLMD = 5,
	MERGEVARS_MULTIPLECASES_CARTESIAN = 6,
	STC_MG_BY_POSITION = 7,
}

public enum SpreadsheetType2
{
	scMergeFillWithMD,
	scMergeDelete,
	scMergeCartesian,
	scMergeAbort,
	// named by the Stepwise Model Builder; values not confirmed
	InputSpreadsheet = 4,
	tpInput = InputSpreadsheet,
	// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
	all = 5,
	stType2Mismatch2 = 6,
	stType2Mismatch0 = 7,
	stType2NoErrorCheck = 8,
	/// <summary>
	/// Aliases give one value several names: 3 is scMergeAbort, SSMerge_Abort and
	/// MERGEVARS_UNMATCHED_ABORT, so a switch on this type may name only one of them per value.
	/// </summary>
	SSMerge_Abort = scMergeAbort,
	SSMerge_Cartesian = scMergeCartesian,
	SSMerge_Delete = scMergeDelete,
	SSMerge_MDRetain = 12,
	MERGEVARS_UNMATCHED_IGNORE = 13,
	MERGEVARS_UNMATCHED_ABORT = scMergeAbort,
	MERGEVARS_UNMATCHED_CARTESIAN = scMergeCartesian,
	MERGEVARS_UNMATCHED_TOTALDELETE = scMergeDelete,
	STC_MR_KEEP = 17,
	STC_MC_KEEP = 18,
}

public enum SpreadsheetType3
{
	scMergeNumeric,
	scMergeText,
	scMergeAuto,
	// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
	SSMatch_Auto = scMergeAuto,
	SSMatch_Numeric = scMergeNumeric,
	SSMatch_Mixed = 5,
	MERGEVARS_MATCHVARS_NONENUMERIC = scMergeText,
	MERGEVARS_MATCHVARS_AUTOMATIC = scMergeAuto,
	MERGEVARS_MATCHVARS_NUMERIC = scMergeNumeric,
	STC_MD_MATCH_TO_FIRST = 9,
}

public enum SpreadsheetType4
{
	scMergeAdjustText,
	scMergeLeaveText,
	// names used by sta_net_DMModel; values not confirmed by the type library
	SSConcatenate_Cases = 2,
	SSConcatenate_VarLabels = 3,
	stSpreadMergeWholeFile = 4,
	mStackVariables = 5,
}

public enum SpreadsheetType5
{
	scMergeReplaceText,
	scMergeConcatenateText1,
	scMergeConcatenateText2,
	// names used by sta_net_DMModel; values not confirmed by the type library
	SSMerge_TextLabels = 3,
	SSMerge_ReplaceLabels = 4,
	SSMerge_RemoveLabels = 5,
}

/// <summary>
/// As with SpreadsheetRecodeOtherType, 0 is not a member, so the default value of this type names
/// no condition.
/// </summary>
public enum SpreadsheetVerifyConditions
{
	scVerifyAllConditions = 1,
	scVerifyOneCondition = 2
}

/// <summary>
/// Values start at 1 here too; a zero-initialised value names neither option.
/// </summary>
public enum SpreadsheetVerifyShow
{
	scVerifyShowExcluded = 1,
	scVerifyShowMarked = 2
}

/// <summary>
/// Creating this class with new asks COM to instantiate the coclass with this Guid. Because of
/// ClassInterfaceType.None no class interface is generated, and callers go through IStaCaseState or
/// StaCaseState. Off is typed dynamic, so operations on its value bind at run time, and type errors
/// surface only then.
/// </summary>
[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C9E2801E-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Value"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class StaCaseStateClass : IStaCaseState, StaCaseState
{
	/// <summary>
	/// InternalCall extern members have no managed body; the runtime routes each call to the COM
	/// object behind the wrapper.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)]
	public virtual extern void Disconnect();

    // Members used by sta_net_DMModel (see the interface); no DispIds known.
    public virtual extern dynamic Off { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
}

/// <summary>
/// Add accepts any IDispatch object while Remove takes only an int index, so removing a known
/// document means finding its index first.
/// </summary>
[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C9E2A066-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class StaDocCollectionClass : _StaDocCollection, StaDocCollection, IEnumerable
{
	[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
	public virtual extern void Add([MarshalAs(UnmanagedType.IDispatch)] object Doc);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
	public virtual extern void Remove([In] int Index);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
	public virtual extern void RemoveAll();

	/// <summary>
	/// DispId -4 is the standard automation new-enum id. The custom marshaler wraps the server's
	/// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public virtual extern IEnumerator GetEnumerator();

	// Called by the Weight of Evidence solution; see _StaDocCollection.
	[DispId(0x60020008)]
	public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0x60020008)] get; }

	// Called by the Reporting Table; see _StaDocCollection.
	[DispId(0x60020009)]
	public virtual extern StaDocuments Spreadsheets { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x60020009)] get; }

	// Called by the DataMiner node models; see _StaDocCollection.
	[DispId(0)]
	public virtual extern object this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(0)] get; }
}

/// <summary>
/// IUnknown-only interface with no DispIds: calls bind purely by vtable slot in declaration order,
/// so reordering or inserting methods breaks every call. Without PreserveSig, a failing HRESULT
/// from the server is thrown as an exception rather than returned.
/// </summary>
[ComImport, Guid("C9E2A052-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface StaAnalysisClientItem
{
	/// <summary>
	/// Item methods take a StaAnalysisControl and the control's methods take a
	/// StaAnalysisClientItem, so the two interfaces are used as a pair.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisAdvise([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisControl pControl);
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisUnadvise([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisControl pControl);
	/// <summary>
	/// The handles arrive as a SAFEARRAY marshaled to System.Array; this declaration fixes no
	/// element type, so elements come back as whatever the server stored.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisGetWindowHandles([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisControl pControl, out Array pHwnds);
	/// <summary>
	/// The destination item is passed in, so the caller creates the target before cloning into it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisCloneClientItem([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisClientItem pDestItem);
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisSetIdent([In][MarshalAs(UnmanagedType.BStr)] string ident);
	/// <summary>
	/// The identifier comes back through an out BSTR rather than a return value; AnalysisSetIdent
	/// writes the same value.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisGetIdent([MarshalAs(UnmanagedType.BStr)] out string ident);
}

/// <summary>
/// Same vtable-only binding and exception rules as StaAnalysisClientItem.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation), Guid("C9E2A051-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface StaAnalysisControl
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisConnect([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisClientItem pItem);
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisDisconnect([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisClientItem pItem);
	/// <summary>
	/// With no MarshalAs, a bool in a COM interface method is marshaled as VARIANT_BOOL, both for
	/// this out parameter and for AnalysisQueryUpdate's return.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisUsesClientItem([In][MarshalAs(UnmanagedType.Interface)] StaAnalysisClientItem pItem, out bool bUsed);
	/// <summary>
	/// AnalysisQueryUpdate and AnalysisPostUpdate take the same four int arguments in the same
	/// order; the query returns a bool and the post returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	bool AnalysisQueryUpdate([In] int iCode, [In] int Index, [In] int HowMany, [In] int From);
	[MethodImpl(MethodImplOptions.InternalCall)]
	void AnalysisPostUpdate([In] int iCode, [In] int Index, [In] int HowMany, [In] int From);
}

/// <summary>
/// Every StaDocuments member is redeclared with new and the same DispIds because COM interop builds
/// the vtable only from this interface's own declarations. Those members must stay first and in
/// base order, ahead of QueueSize and the members added after it.
/// </summary>
[ComImport, Guid("C9E2A07F-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface StaFileDocuments : StaDocuments
{
	[DispId(1610743808)]
	new string Name { [DispId(1610743808)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743809)]
	new _Application Application { [DispId(1610743809)][return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(1610743810)]
	new _Application Parent { [DispId(1610743810)][return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(1610743811)]
	new int Count { [DispId(1610743811)] get; }

	[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	[DispId(0)]
	new object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

	/// <summary>
	/// The false default is compiled into each caller, so omitting Visible sends false.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743814)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	new object Open([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Visible = false);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743815)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	new object New([In][Optional][MarshalAs(UnmanagedType.Struct)] object Parameter);
	[DispId(1610743816)]
	new bool Visible { [param: In][DispId(1610743816)] set; }

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743817)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	new object OpenReadOnly([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Visible = false);

	[DispId(1610809344)]
	int QueueSize { [param: In][DispId(1610809344)] set; [DispId(1610809344)] get; }

	/// <summary>
	/// Unload, LockDocument, UnlockDocument and Remove take their argument as a VARIANT, so one
	/// method accepts any boxed value; Add instead requires an IDispatch object.
	/// </summary>
	[DispId(1610809346)]
	void Unload([In][MarshalAs(UnmanagedType.Struct)] object docOrIndex);
	[DispId(1610809347)]
	void LockDocument([In][MarshalAs(UnmanagedType.Struct)] object docOrIndex);
	[DispId(1610809348)]
	void UnlockDocument([In][MarshalAs(UnmanagedType.Struct)] object docOrIndex);
	[DispId(1610809349)]
	void Remove([In][MarshalAs(UnmanagedType.Struct)] object docOrIndex);
	[DispId(1610809350)]
	void Add([In][MarshalAs(UnmanagedType.IDispatch)] object Doc);
}

/// <summary>
/// Count, the DispId 0 default member and the new-enum GetEnumerator make the list usable with
/// foreach and with default-member indexing from late-bound clients.
/// </summary>
[ComImport, Guid("C9E2A01A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface StaDocuments : IEnumerable
{
	[DispId(1610743808)]
	string Name { [DispId(1610743808)][return: MarshalAs(UnmanagedType.BStr)] get; }

	[DispId(1610743809)]
	_Application Application { [DispId(1610743809)][return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(1610743810)]
	_Application Parent { [DispId(1610743810)][return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(1610743811)]
	int Count { [DispId(1610743811)] get; }

	/// <summary>
	/// Redeclared with new to hide IEnumerable.GetEnumerator and attach DispId -4 and the
	/// marshaler, so foreach over a StaDocuments reference uses the server's enumerator.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	/// <summary>
	/// The index is a VARIANT, so it is not limited to int. The item returns as IDispatch, so
	/// callers must cast it or use dynamic.
	/// </summary>
	[DispId(0)]
	object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743814)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Open([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Visible = false);
	/// <summary>
	/// Parameter is marked Optional and sent as a VARIANT, so New may be called with no argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743815)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object New([In][Optional][MarshalAs(UnmanagedType.Struct)] object Parameter);
	/// <summary>
	/// Visible has only a setter, so its current value cannot be read through this interface.
	/// </summary>
	[DispId(1610743816)]
	bool Visible { [param: In][DispId(1610743816)] set; }

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610743817)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object OpenReadOnly([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Visible = false);
}
}
