/*
 * Declares managed views of three COM dual interfaces and two small enums, so .NET code can drive
 * merged profile objects and their data definitions through runtime-callable wrappers. Every
 * member is an InternalCall stub, so the runtime routes each call through the COM object's vtable.
 * The DispId on each member ties it to the same member when it is reached late-bound through
 * IDispatch. A caller obtains a MergedProfile, reads its DataDefinition to walk
 * MergedProfileDataItem entries by index or with foreach, and calls Save, Refresh, Clone or Remove
 * on the profile itself. Because these interfaces are ComImport, the order of members inside each
 * one fixes the vtable slot it calls, so members must not be reordered, inserted or removed.
 */
namespace TalreRix 
{
	/// <summary>
	///  Explicit declaration of imported interface 'MergedProfile'.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("86C68D49-F2D2-11D4-9AD8-00B0D0759467")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface MergedProfile
	{
		
		/// <summary>
		/// DispId 0 is the standard default-member id, so a late-bound caller that uses the profile
		/// object as a value without naming a member reaches Name.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		string Name
		{
			// The getter's BSTR result is copied into a managed string by the marshaler, which
			// then frees the BSTR it received.
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter sends the string as an in-only BSTR that the marshaler allocates for the
			// call and releases afterwards. A null string goes across as a null BSTR.
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The getter and setter share one DispId. Through IDispatch they are told apart by the
		/// property-get or property-put invoke flag, not by separate ids.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		string Description
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Get-only, so managed code cannot replace the list, only read it. The returned interface
		/// pointer is wrapped in a runtime-callable wrapper that stays tied to the same COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
		AccessControlList AccessControlList
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// A plain 32-bit integer needs no MarshalAs, and with no setter the value can only be read
		/// here.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		int ID
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read and written as a BSTR like Name. PathEx, get_PathEx2 and ChangePath are further
		/// path members on this profile.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
		string Path
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// C# callers write profile[true] or profile[false]; IndexerName makes the emitted property
		/// be called PathEx, the name that reflection and other .NET languages see.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743816)]
		[System.Runtime.CompilerServices.IndexerNameAttribute("PathEx")]
		string this[[System.Runtime.InteropServices.InAttribute()] bool AllPaths]
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743816)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only string, fetched from the COM object on each access rather than cached in the
		/// wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743817)]
		string FullPath
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743817)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// In COM interface signatures bool is marshaled by default as a two-byte VARIANT_BOOL, so
		/// true crosses as -1 and false as 0.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
		bool AutoSave
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Without PreserveSig, a failing HRESULT from any void member such as this one is turned
		/// into a managed exception instead of being returned.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743820)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove();

		/// <summary>
		/// The argument is passed as an interface pointer. Passing null sends a null pointer, and
		/// what the object does with that is decided on the COM side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743821)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RemoveInfo RemoveInfo);

		/// <summary>
		/// A failure reported by the object surfaces as an exception, so callers that need to keep
		/// going must catch it around this call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743822)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Save();

		/// <summary>
		/// Takes its options as a ProfileUpdateInfo interface instead of separate arguments, in the
		/// same way that RemoveEx and CloneEx do.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743823)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SaveEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ProfileUpdateInfo UpdateInfo);

		/// <summary>
		/// Returns a new wrapper for the profile that the COM object hands back. The two bool flags
		/// cross as VARIANT_BOOL, in the same order as declared.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743824)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		MergedProfile Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] bool SamePermission, [System.Runtime.InteropServices.InAttribute()] bool SamePlacement);

		/// <summary>
		/// Same result type as Clone, but every choice is carried by one CloneInfo object instead
		/// of three arguments.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743825)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		MergedProfile CloneEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CloneInfo CloneInfo);

		/// <summary>
		/// Any state change from this call is seen through later reads such as Dirty, Revision or
		/// get_Content, which all go back to the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743826)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Refresh();

		/// <summary>
		/// RefreshResult has no MarshalAs, so the default marshaling for that type applies to the
		/// returned value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743827)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RefreshResult RefreshEx();

		/// <summary>
		/// C# cannot declare a named property that takes parameters, so the Param property is
		/// spelled out as an accessor pair. SpecialName marks them as accessors, and the shared
		/// DispId makes IDispatch see one property. The VARIANT result becomes an object whose CLR
		/// type follows the variant's type, for example an int for a 32-bit integer variant.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743828)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		object get_Param([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Value is packed into a VARIANT from its runtime type; a null object crosses as an empty
		/// variant. The property's argument, Name, comes first and the assigned value last, as COM
		/// property-put order requires.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743828)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		void set_Param([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);

		/// <summary>
		/// Optional plus DefaultParameterValue lets C# callers omit Format, in which case a boxed
		/// integer 0 is sent as the variant.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743830)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		object get_Content([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format);

		/// <summary>
		/// Format precedes Content because the value being assigned must be the final argument of a
		/// property put; swapping them would change which argument the COM object treats as the new
		/// content.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743830)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		void set_Content([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content);

		/// <summary>
		/// Only readable here; nothing in these interfaces sets it directly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743832)]
		bool Dirty
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743832)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// A BSTR property like Description, readable and writable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743833)]
		string AuditLogReasonForAutoSave
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743833)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1610743833)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Typed object because the COM side returns a VARIANT. Callers must check the runtime type
		/// of the result before casting it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743835)]
		object Placements
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743835)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only flag, marshaled as VARIANT_BOOL like the other bool members.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743836)]
		bool ReadOnly
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743836)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Entry point to the item collection declared below. Each read returns a wrapper for the
		/// interface pointer the COM object returns.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743837)]
		MergedProfileDataDefinition DataDefinition
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743837)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Another VARIANT-typed result, so its runtime type has to be checked before use.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743838)]
		object DependentMonitors
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743838)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Enum-typed and settable. The value crosses as its integer value, so ProfileType values
		/// must match the numbers the COM object uses.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743839)]
		ProfileType Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743839)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1610743839)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// A getter with four bool arguments but no matching setter, exposed as a method like
		/// get_Param. All four flags must be supplied, since none is marked optional.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743841)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		string get_PathEx2([System.Runtime.InteropServices.InAttribute()] bool AllPaths, [System.Runtime.InteropServices.InAttribute()] bool IncludeRoot, [System.Runtime.InteropServices.InAttribute()] bool IncludeName, [System.Runtime.InteropServices.InAttribute()] bool UseSlashAsSeparator);

		/// <summary>
		/// Two in-only BSTR arguments, path first and audit reason second; swapping them at a call
		/// site still compiles because both are strings.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743842)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ChangePath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AuditLogReason);

		/// <summary>
		/// Read-only integer, fetched on each access like ID.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743843)]
		int Revision
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743843)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	///  Explicit declaration of imported interface 'MergedProfileDataDefinition'.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("86C68D4A-F2D2-11D4-9AD8-00B0D0759467")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface MergedProfileDataDefinition : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Count is read from the COM object each time it is accessed, so Remove and RemoveAll
		/// calls are reflected without any refresh.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
		int Count
		{
			[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard new-enum id. The custom marshaler turns the IEnumVARIANT the
		/// object returns into a managed IEnumerator, and the new modifier replaces
		/// IEnumerable.GetEnumerator, so foreach over the collection uses this slot. FRestricted
		/// hides it from late-bound browsing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
			"stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
			"a")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 makes this indexer the collection's default member, so late-bound callers can
		/// index the object directly; each element comes back as a MergedProfileDataItem wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		MergedProfileDataItem this[[System.Runtime.InteropServices.InAttribute()] int Index]
		{
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Looks an item up by an integer key instead of by position, returning it through the same
		/// item interface as the indexer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743811)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		MergedProfileDataItem FindItemByCharID([System.Runtime.InteropServices.InAttribute()] int CharID);

		/// <summary>
		/// Takes an ExternalColumn interface and returns the item that results, so callers get the
		/// item without searching the collection again.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		MergedProfileDataItem AddExternalColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ExternalColumn ExternalColumn);

		/// <summary>
		/// Removes by position, so the positions of any later items may change; loops that remove
		/// while indexing need care with the index.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove([System.Runtime.InteropServices.InAttribute()] int Index);

		/// <summary>
		/// Leaves Count to be reported by the COM object after the call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveAll();
	}

	/// <summary>
	/// Each entry of a MergedProfileDataDefinition. Its Type member reports the kind of item and
	/// Object returns the underlying object late-bound.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("86C68D4B-F2D2-11D4-9AD8-00B0D0759467")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface MergedProfileDataItem
	{
		
		/// <summary>
		/// Declared as a method that takes the item type by reference rather than as a property, so
		/// callers must pass a variable of type MergedProfileItemType.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Type([System.Runtime.InteropServices.InAttribute()] ref MergedProfileItemType Type);

		/// <summary>
		/// Typed object because the marshaler returns an IDispatch pointer. Callers need a cast to
		/// a known interface, or late binding, to use the result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743809)]
		object Object
		{
			// IDispatch marshaling gives the wrapper only late-bound access until it is cast to a
			// specific COM interface.
			[System.Runtime.InteropServices.DispIdAttribute(1610743809)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	/// Underlying type int matches the four-byte size COM gives enumerations, so changing it would
	/// change what is marshaled through MergedProfileDataItem.Type.
	/// </summary>
	public enum MergedProfileItemType
	{
		/// <summary>
		/// The only item type this enum declares, with the explicit value 0.
		/// </summary>
		swcMergedProfileItemType_ExternalColumn = 0,
	}

	/// <summary>
	/// Plain managed enum with no COM import attributes, separate from the interfaces above.
	/// </summary>
	public enum MessageID
	{
		/// <summary>
		/// The explicit value keeps this member at 1000 even if other members are added or
		/// reordered.
		/// </summary>
		swcMSG_RunTask = 1000,
	}
}
