/*
 * Declares managed views of two COM interfaces, one for an input item of a standard profile and
 * one for a standard profile sequence, plus enums that cross COM as plain integers. No member has
 * a body, because both interfaces carry ComImport and the runtime routes each call into a COM
 * object created elsewhere. The marshalling attributes on each member decide how values cross:
 * strings as BSTR, object values as VARIANT, and interface types as interface pointers. Calls
 * through these dual interfaces go by vtable slot, so member order matters, while DispIds serve
 * callers that bind through IDispatch.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TalreRix;

namespace TalreRix
{
	/// <summary>
	/// The interface is dual and dispatchable. DefaultMember makes Name the member a late-bound
	/// caller gets when it names none, which agrees with Name using DispId 0, the standard id for
	/// an object's default value. Calls run through the COM vtable, so members must keep this
	/// declaration order; moving or inserting one would send calls to the wrong slot. The Guid
	/// identifies the interface to COM and must stay unchanged for the cast to succeed.
	/// </summary>
	[Guid("86C68C9D-F2D2-11D4-9AD8-00B0D0759467")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	[ComImport]
	public interface StandardProfileInputItem
	{
		/// <summary>
		/// Read-only. The marshaller turns the BSTR returned by COM into a managed string.
		/// </summary>
		[DispId(0)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Ids rise in declaration order. After a read-only property the next id is one higher, as
		/// 1610743809 to 1610743810. After a read-write property it is two higher, as Required at
		/// 1610743816 to DefaultValue at 1610743818.
		/// </summary>
		[DispId(1610743809)]
		int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] get; }

		[DispId(1610743810)]
		bool IsLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; }

		[DispId(1610743811)]
		bool IsAutoLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; }

		[DispId(1610743812)]
		StandardProfileInputItemType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }

		[DispId(1610743813)]
		bool IsCharacteristic { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }

		[DispId(1610743814)]
		bool IsSeparator { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; }

		/// <summary>
		/// Marshalled as a VARIANT, so the managed value is whatever boxed type the COM side puts
		/// in it, and an empty VARIANT arrives as null.
		/// </summary>
		[DispId(1610743815)]
		object Object { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] [return: MarshalAs(UnmanagedType.Struct)] get; }

		/// <summary>
		/// Getter and setter share the property's DispId. In on the setter marks the value as
		/// passed into COM only.
		/// </summary>
		[DispId(1610743816)]
		bool Required
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[param: In]
			set;
		}

		/// <summary>
		/// Both directions go through a VARIANT. The setter accepts any object the marshaller can
		/// wrap, and the getter returns a boxed value the caller must test or cast.
		/// </summary>
		[DispId(1610743818)]
		object DefaultValue
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] [return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(1610743820)]
		bool UseForBlindDataEntryMatching
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
			[param: In]
			set;
		}

		[DispId(1610743822)]
		bool RequiredForBlindDataEntryMatching
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)]
			[param: In]
			set;
		}

		/// <summary>
		/// Returned as a COM interface pointer wrapped in a runtime callable wrapper. There is no
		/// setter.
		/// </summary>
		[DispId(1610743824)]
		StandardProfileWebDisplayOption WebDisplayOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610743825)]
		string CalculatedFormula
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610743827)]
		bool Unique
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
			[param: In]
			set;
		}

		[DispId(1610743829)]
		bool IncludeInRecentSampleList
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
			[param: In]
			set;
		}

		[DispId(1610743831)]
		bool HiddenForInput
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
			[param: In]
			set;
		}

		/// <summary>
		/// The property shares its name with its return type, which C# allows.
		/// </summary>
		[DispId(1610743833)]
		ListOfValue ListOfValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610743834)]
		bool KeyPieceLabel
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)]
			[param: In]
			set;
		}

		[DispId(1610743836)]
		KeyPieceLabelUniqueOption KeyPieceLabelUniqueOption
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)]
			[param: In]
			set;
		}

		[DispId(1610743838)]
		int ObjectRevision
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// Members take 0, 1 and 2 in declaration order, and COM passes the enum as that integer.
	/// Reordering or inserting members would change what Type reports.
	/// </summary>
	public enum StandardProfileInputItemType
	{
		swcStandardProfileInputItemType_Label,
		swcStandardProfileInputItemType_Characteristic,
		swcStandardProfileInputItemType_Separator
	}

	/// <summary>
	/// Values run 0 to 2 by position, so the order must match the integers the COM side uses.
	/// </summary>
	public enum StandardProfileInputItemDisplayOption
	{
		swcStandardProfileInputItemDisplayOption_UseDefault,
		swcStandardProfileInputItemDisplayOption_ByRow,
		swcStandardProfileInputItemDisplayOption_ByColumn
	}

	/// <summary>
	/// As above, positions 0 to 2 are the values sent across COM, so the order is part of the
	/// contract.
	/// </summary>
	public enum StandardProfileInputItemHeaderDisplayOption
	{
		swcStandardProfileInputItemHeaderDisplayOption_UseGlobal,
		swcStandardProfileInputItemHeaderDisplayOption_UseName,
		swcStandardProfileInputItemHeaderDisplayOption_UseNameAndDescription
	}

	/// <summary>
	/// Each member is a distinct power of two, so options combine with bitwise OR and are tested
	/// with AND. For example, IncludeSampleStatus | PreserveOrder gives 1 | 0x80 = 0x81. The enum
	/// has no Flags attribute, so ToString on that combination prints 129 rather than the member
	/// names.
	/// </summary>
	public enum StandardProfileSQLBuilderOptions
	{
		swcStdProfSQL_IncludeSampleStatus = 1,
		swcStdProfSQL_RetrieveApprovedSampleOnly = 2,
		swcStdProfSQL_RetrieveCompletedSampleOnly = 4,
		swcStdProfSQL_MakeDateTimeLabelAsDateTimeColumn = 8,
		swcStdProfSQL_RepaetValueForCharWithOneSampleSize = 0x10,
		swcStdProfSQL_IncludeParentSampleInfo = 0x20,
		swcStdProfSQL_IncludeBlankSample = 0x40,
		swcStdProfSQL_PreserveOrder = 0x80,
		swcStdProfSQL_QuoteAlias = 0x100,
		swcStdProfSQL_NoLabel = 0x200
	}

	/// <summary>
	/// A dual ComImport interface like StandardProfileInputItem, whose members must also keep their
	/// declaration order. Name again uses DispId 0, but here it can also be set.
	/// </summary>
	[Guid("86C68D7C-F2D2-11D4-9AD8-00B0D0759467")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface StandardProfileSequence
	{
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610743810)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610743812)]
		AccessControlList AccessControlList { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610743813)]
		int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }

		[DispId(1610743814)]
		string Path
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// IndexerName makes C# expose this as an indexer, so callers write sequence[true]. The
		/// accessor itself is emitted under the name PathEx, which is the name other languages see.
		/// </summary>
		[IndexerName("PathEx")]
		[DispId(1610743816)]
		string this[[In] bool AllPaths]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610743817)]
		string FullPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1610743818)]
		bool AutoSave
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
			[param: In]
			set;
		}

		/// <summary>
		/// As with every member here that lacks PreserveSig, a failing HRESULT from the COM side is
		/// thrown by the runtime as an exception rather than returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743820)]
		void Remove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		void RemoveEx([In] [MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		void SaveEx([In] [MarshalAs(UnmanagedType.Interface)] StandardProfileSequenceUpdateInfo UpdateInfo);

		/// <summary>
		/// The result is typed as StandardProfileSequence, so a clone can go through the same Save,
		/// Refresh and Clone members as the original.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StandardProfileSequence Clone([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] bool SamePermission, [In] bool SamePlacement);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StandardProfileSequence CloneEx([In] [MarshalAs(UnmanagedType.Interface)] CloneInfo CloneInfo);

		[DispId(1610743826)]
		string Type
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// get_Param and set_Param share DispId 1610743828, so to COM they are the read and write
		/// halves of one property keyed by Name. C# cannot declare a named property with a
		/// parameter, so callers use the two methods directly. The value crosses as a VARIANT both
		/// ways.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743828)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_Param([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743828)]
		[SpecialName]
		void set_Param([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Value);

		/// <summary>
		/// CheckLastModifiedTime is passed in only, and the bool result comes straight back from
		/// COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743830)]
		bool Refresh([In] bool CheckLastModifiedTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		RefreshResult RefreshEx([In] bool CheckLastModifiedTime);

		/// <summary>
		/// Format is optional with a default of 0, so a C# caller that omits it sends 0 as a
		/// VARIANT. get_Content and set_Content share DispId 1610743832 and form one property keyed
		/// by Format, and the content is also a VARIANT.
		/// </summary>
		[DispId(1610743832)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_Content([In] [Optional] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Format);

		[DispId(1610743832)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_Content([In] [Optional] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Format, [In] [MarshalAs(UnmanagedType.Struct)] object Content);

		[DispId(1610743834)]
		bool Dirty { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)] get; }

		[DispId(1610743835)]
		string AuditLogReasonForAutoSave
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)] [return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Read-only VARIANT. Callers receive a boxed object and must check its type before use.
		/// </summary>
		[DispId(1610743837)]
		object Placements
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)] [return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(1610743838)]
		bool ReadOnly { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)] get; }

		[DispId(1610743839)]
		bool Versioning
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)]
			[param: In]
			set;
		}

		/// <summary>
		/// Like get_Param, this is a property accessor declared as a method because it takes
		/// parameters. All four flags are passed in only, and the path comes back as a BSTR
		/// converted to a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743841)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string get_PathEx2([In] bool AllPaths, [In] bool IncludeRoot, [In] bool IncludeName, [In] bool UseSlashAsSeparator);

		/// <summary>
		/// Returned as an interface pointer, and there is no setter.
		/// </summary>
		[DispId(1610743842)]
		StandardProfileSequenceItems Items { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743843)]
		void ChangePath([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.BStr)] string AuditLogReason);

		[DispId(1610743844)]
		bool AllowOnlyOneChild
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)]
			[param: In]
			set;
		}

		[DispId(1610743846)]
		int Revision { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)] get; }

		[DispId(1610743847)]
		int ApprovedRevision { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)] get; }

		[DispId(1610743848)]
		int ApprovedLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)] get; }

		[DispId(1610743849)]
		RevisionHistory RevisionHistory { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1610743850)]
		int VersionMajor { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)] get; }

		[DispId(1610743851)]
		int VersionMinor { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)] get; }

		[DispId(1610743852)]
		string Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1610743853)]
		bool HasApprovedRevision { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)] get; }
	}
}
