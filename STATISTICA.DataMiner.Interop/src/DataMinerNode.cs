/*
 * Declares the managed view of a native COM workflow node, so .NET code can read and change the
 * node, walk its links to other nodes and run it. The interface has no managed code. Each accessor
 * and method is a stub that the runtime forwards to the COM object behind the runtime callable
 * wrapper: early-bound calls go through the vtable and late-bound calls go through IDispatch by
 * DispId. Strings cross as BSTRs, nodes and node collections as COM interfaces, and loosely typed
 * objects as IDispatch. All state lives in the native node, so each read asks the native object
 * again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace STATISTICADataMiner
{
	/// <summary>
	/// COM interop view of one workflow node. Members bind by DispId and vtable order, so entries
	/// must not be reordered, removed or renumbered, or calls land on the wrong native member.
	/// </summary>
	[Guid("C9E2A067-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(((System.Int16)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
	[ComImport]
	public interface DataMinerNode
	{
		/// <summary>
		/// The value is the type library's own member id, kept as is. Late-bound callers find the
		/// member by this number rather than by name.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			// InternalCall with MethodCodeType.Runtime means the accessor has no managed body and
			// the runtime supplies the COM call. The returned interface pointer is wrapped in a
			// managed wrapper.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743808)]
			get;
		}
		/// <summary>
		/// Typed as DataMiner rather than DataMinerNode. Linked upstream nodes come from
		/// get_ParentNodes instead.
		/// </summary>
		[DispId(1610743809)]
		DataMiner Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743809)]
			get;
		}
		/// <summary>
		/// Read-only here. The same DMNodeType enum is the filter argument of the ChildNodes
		/// indexer and of get_ParentNodes.
		/// </summary>
		[DispId(1610743810)]
		DMNodeType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743810)]
			get;
		}
		/// <summary>
		/// Only a getter is declared, so managed code cannot change the number through this
		/// interface.
		/// </summary>
		[DispId(1610743811)]
		int Id
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743811)]
			get;
		}
		/// <summary>
		/// DispId 0 makes Name the default member, so late-bound code that reads the node object
		/// itself gets its Name.
		/// </summary>
		[DispId(0)]
		string Name
		{
			// The native BSTR result is converted to a managed string by the marshaler, which also
			// frees the native copy.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			get;
			// The In attribute marks the BSTR as flowing one way only, so nothing is copied back
			// into the argument after the call.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(0)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// The getter and setter share one DispId as a property pair. The ids then skip 1610743815,
		/// and the other read-write properties skip an id the same way.
		/// </summary>
		[DispId(1610743814)]
		object Parameters
		{
			// Returned as IDispatch, so callers reach its members late-bound or by casting to a
			// known interface.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743814)]
			get;
			// The new value is handed over as an IDispatch pointer. The In attribute means it is
			// not copied back.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743814)]
			[param: In, MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		/// <summary>
		/// Read-only. It is returned as a typed interface from the referenced type library rather
		/// than as IDispatch.
		/// </summary>
		[DispId(1610743816)]
		STATISTICA.InputDescriptor InputDescriptor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743816)]
			get;
		}
		/// <summary>
		/// Read-only and loosely typed as IDispatch. Where the document lives is governed
		/// separately through EmbedDocument and DocumentPathname.
		/// </summary>
		[DispId(1610743817)]
		object Document
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743817)]
			get;
		}
		/// <summary>
		/// Read-write BSTR. As with Name, the setter sends the string in only.
		/// </summary>
		[DispId(1610743818)]
		string Code
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743818)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743818)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A bool declared without MarshalAs takes the COM interop default, VARIANT_BOOL, and the
		/// same holds for every bool in this interface.
		/// </summary>
		[DispId(1610743820)]
		bool Dirty
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743820)]
			get;
			// The setter is public, so callers can both raise and clear the flag.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743820)]
			[param: In]
			set;
		}
		/// <summary>
		/// IndexerName makes this indexer appear as ChildNodes to .NET languages. Leaving out the
		/// argument passes scDMAllNodeTypes, so all children come back unfiltered.
		/// </summary>
		[IndexerName("ChildNodes")]
		[DispId(1610743822)]
		DataMinerNodes this[[In, Optional, DefaultParameterValue(DMNodeType.scDMAllNodeTypes)] DMNodeType Type]
		{
			// Returns a DataMinerNodes collection interface. The Type argument goes to the native
			// side as the enum's integer value.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743822)]
			get;
		}
		/// <summary>
		/// Parameterized property accessor, exposed as a get_ method because C# cannot declare a
		/// named indexed property. SpecialName keeps that accessor binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743823)]
		[SpecialName]
		DataMinerNodes get_ParentNodes([In, Optional, DefaultParameterValue(DMNodeType.scDMAllNodeTypes)] DMNodeType Type);
		/// <summary>
		/// Takes no arguments and returns nothing. Without PreserveSig, a failing HRESULT from the
		/// native call is thrown as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743824)]
		void Execute();
		/// <summary>
		/// The child goes in as an interface pointer, and a DataMinerNode is returned, so callers
		/// get the added node back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743825)]
		DataMinerNode AddChild([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild);
		/// <summary>
		/// Takes the same kind of node reference that AddChild accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743826)]
		void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild);
		/// <summary>
		/// Indexed property split into get_ and set_ methods that share DispId 1610743827. Both
		/// take the child whose link is read or written.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743827)]
		[SpecialName]
		bool get_ConnectionEnabled([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild);
		/// <summary>
		/// The setter's extra bEnabled argument is the new value for the link to pChild.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743827)]
		[SpecialName]
		void set_ConnectionEnabled([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild, [In] bool bEnabled);
		/// <summary>
		/// The output is marshalled as a VARIANT, so any boxed value or COM object can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743829)]
		DataMinerNodes RouteOutput([In, MarshalAs(UnmanagedType.Struct)] object output);
		/// <summary>
		/// Read-write selection flag, with the getter and setter paired on one DispId.
		/// </summary>
		[DispId(1610743830)]
		bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743830)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743830)]
			[param: In]
			set;
		}
		/// <summary>
		/// With bRecurse left at its default of false, only the direct link is tested.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743832)]
		bool IsParentOf([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node, [In, Optional, DefaultParameterValue(false)] bool bRecurse);
		/// <summary>
		/// Mirrors IsParentOf with the same optional bRecurse, which defaults to false and so tests
		/// only the direct link.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743833)]
		bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode Node, [In, Optional, DefaultParameterValue(false)] bool bRecurse);
		/// <summary>
		/// Read-write flag. Its DispId is paired for get and set like the other read-write
		/// properties.
		/// </summary>
		[DispId(1610743834)]
		bool EmbedDocument
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743834)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743834)]
			[param: In]
			set;
		}
		/// <summary>
		/// Read-write BSTR path. OriginalDocumentPathname is a separate, read-only member.
		/// </summary>
		[DispId(1610743836)]
		string DocumentPathname
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743836)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743836)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read-write BSTR path with the same marshalling as DocumentPathname.
		/// </summary>
		[DispId(1610743838)]
		string ScriptPathname
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743838)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743838)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read-write flag sent as VARIANT_BOOL.
		/// </summary>
		[DispId(1610743840)]
		bool OpenInputReadOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743840)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743840)]
			[param: In]
			set;
		}
		/// <summary>
		/// Read-write flag sent as VARIANT_BOOL.
		/// </summary>
		[DispId(1610743842)]
		bool UserVariableSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743842)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743842)]
			[param: In]
			set;
		}
		/// <summary>
		/// Read-only here. Position is changed through the relative and absolute coordinate
		/// properties below.
		/// </summary>
		[DispId(1610743844)]
		DMNodePlacement Placement
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743844)]
			get;
		}
		/// <summary>
		/// The relative coordinates are doubles while xAbsPos and yAbsPos are ints, so the two
		/// pairs are not interchangeable without conversion.
		/// </summary>
		[DispId(1610743845)]
		double xRelPos
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743845)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743845)]
			[param: In]
			set;
		}
		/// <summary>
		/// Pairs with xRelPos and uses the same double type.
		/// </summary>
		[DispId(1610743847)]
		double yRelPos
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743847)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743847)]
			[param: In]
			set;
		}
		/// <summary>
		/// Integer coordinate. A fractional value has to be converted by the caller before setting
		/// it.
		/// </summary>
		[DispId(1610743849)]
		int xAbsPos
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743849)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743849)]
			[param: In]
			set;
		}
		/// <summary>
		/// Pairs with xAbsPos and uses the same int type.
		/// </summary>
		[DispId(1610743851)]
		int yAbsPos
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743851)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743851)]
			[param: In]
			set;
		}
		/// <summary>
		/// Like the other argument-less void methods here, any failure shows up only as an
		/// exception converted from the HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743853)]
		void ShowDocument();
		/// <summary>
		/// Counterpart of ShowDocument, with no arguments and no result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743854)]
		void HideDocument();
		/// <summary>
		/// No arguments and no result are declared for this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743855)]
		void EditVariableSelections();
		/// <summary>
		/// No arguments and no result are declared for this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743856)]
		void EditParameters();
		/// <summary>
		/// Read-only BSTR, converted to a managed string on return.
		/// </summary>
		[DispId(1610743857)]
		string DMIFile
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743857)]
			get;
		}
		/// <summary>
		/// A separate read-only IDispatch member with its own DispId, distinct from the read-write
		/// Parameters.
		/// </summary>
		[DispId(1610743858)]
		object ParametersObject
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743858)]
			get;
		}
		/// <summary>
		/// Same VARIANT output as RouteOutput, plus a folder name and an append flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743859)]
		DataMinerNodes RouteOutput2([In, MarshalAs(UnmanagedType.Struct)] object output, [In, MarshalAs(UnmanagedType.BStr)] string FolderName, [In] bool appendResults);
		/// <summary>
		/// FHidden hides this from browsers of the type library. It is still callable.
		/// </summary>
		[DispId(1610743860)]
		object IDMNode
		{
			// The hidden flag sits on the getter. Managed callers see the property like any other.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[TypeLibFunc(((System.Int16)(TypeLibFuncFlags.FHidden)))]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743860)]
			get;
		}
		/// <summary>
		/// Read-only BSTR.
		/// </summary>
		[DispId(1610743861)]
		string LongDescription
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743861)]
			get;
		}
		/// <summary>
		/// Read-only BSTR, paired in style with LongDescription.
		/// </summary>
		[DispId(1610743862)]
		string ShortDescription
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743862)]
			get;
		}
		/// <summary>
		/// Same split-accessor pattern as ConnectionEnabled, keyed by the child node, sharing
		/// DispId 1610743863.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743863)]
		[SpecialName]
		bool get_ConnectionIsAssociation([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild);
		/// <summary>
		/// The setter takes the child and the new flag value, in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743863)]
		[SpecialName]
		void set_ConnectionIsAssociation([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild, [In] bool bIsAssoc);
		/// <summary>
		/// Unlike AddChild, this returns nothing, so the caller keeps its own reference to pChild.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743865)]
		void AddChildAssociation([In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pChild);
		/// <summary>
		/// Read-only collection interface. It takes no type filter, unlike the ChildNodes indexer.
		/// </summary>
		[DispId(1610743866)]
		DataMinerNodes AssociatedChildNodes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743866)]
			get;
		}
		/// <summary>
		/// Read-only collection interface, the upstream counterpart of AssociatedChildNodes.
		/// </summary>
		[DispId(1610743867)]
		DataMinerNodes AssociatedParentNodes
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743867)]
			get;
		}
		/// <summary>
		/// Read-only capability flag. Neither it nor ByGroupEnabled has a setter here.
		/// </summary>
		[DispId(1610743868)]
		bool SupportsByGroup
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743868)]
			get;
		}
		/// <summary>
		/// Read-only. EditByGroup is the only member in this interface whose name points at a way
		/// to change it.
		/// </summary>
		[DispId(1610743869)]
		bool ByGroupEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743869)]
			get;
		}
		/// <summary>
		/// Returns a VARIANT_BOOL converted to bool. Its meaning comes from the native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743870)]
		bool EditByGroup();
		/// <summary>
		/// Read-only BSTR named GUID, kept separate from the interface's own Guid attribute.
		/// </summary>
		[DispId(1610743871)]
		string GUID
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743871)]
			get;
		}
		/// <summary>
		/// The DMLanguage value goes in by value as its enum integer, and the generated text comes
		/// back as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610743872)]
		string GenerateCode([In] DMLanguage lang);
		/// <summary>
		/// Read-only, whereas DocumentPathname also has a setter.
		/// </summary>
		[DispId(1610743873)]
		string OriginalDocumentPathname
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743873)]
			get;
		}
		/// <summary>
		/// Hidden member. runSilent is passed through to the native call unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[TypeLibFunc(((System.Int16)(TypeLibFuncFlags.FHidden)))]
		[DispId(1610743874)]
		string GetSQLCriteria([In, MarshalAs(UnmanagedType.BStr)] string dcPath, [In] bool runSilent);
		/// <summary>
		/// Read-only flag, marshalled as VARIANT_BOOL like the other bool members.
		/// </summary>
		[DispId(1610743876)]
		bool IsInputNodeType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610743876)]
			get;
		}

	}

}
