/*
 * Declares COM-imported dual interfaces and enums for working with labels, label values, label
 * lists, mail notification options and matching-sample records, all implemented by an external COM
 * server. Every interface member is an InternalCall stub, so the runtime forwards each call to the
 * COM object behind the reference. Because the interfaces are dual, each call goes through a
 * vtable slot. The slot order comes from the order of declaration, and each DispId must match the
 * server's. Reordering, inserting or renumbering members therefore makes calls land on the wrong
 * server method. Enum values cross the boundary as plain integers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
namespace TalreRix
{
	/// <summary>
	/// Label access scoped by a window handle and label ID, as the parameters of every member show.
	/// Revision narrows the lookup to one stored version of the label.
	/// </summary>
	[ComImport, Guid("86C68D78-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface LabelDocuments
	{
		/// <summary>
		/// IndexerName makes the compiler emit this indexer as a property named Exist, which is the
		/// name late-bound and COM callers see. C# callers still write docs[hwnd, id, rev] to get
		/// the boolean. By default, COM interop marshals that boolean as VARIANT_BOOL.
		/// </summary>
		[DispId(0x60030000), IndexerName("Exist")]
		bool this[[In] int hwnd, [In] int LabelID, [In] int Revision]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
			get;
		}

		/// <summary>
		/// The get_ prefix and SpecialName mark a parameterized COM property getter. C# cannot
		/// express that as a property, so callers invoke it as an ordinary method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_ItemByRevision([In] int hwnd, [In] int LabelID, [In] int Revision);

		/// <summary>
		/// Another parameterized property getter that takes two arguments. It returns the server's
		/// integer result unchanged.
		/// </summary>
		[DispId(0x60030002), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		int get_CheckOut([In] int hwnd, [In] int LabelID);

		/// <summary>
		/// Has no return value, so any failure reported by the server reaches the caller as a COM
		/// exception rather than a result code.
		/// </summary>
		[DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
		void UndoCheckOut([In] int hwnd, [In] int LabelID);
	}

	/// <summary>
	/// Several names share a value: swcGeneral and swcLabelListType_General are both 0, the Static
	/// pair is 2, and Query plus both external-database names are 4.
	/// </summary>
	public enum LabelListType
	{
		/// <summary>
		/// TypeLibVar FHidden only hides the member in type-library browsers. The value still
		/// marshals and compares like its visible twin.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		swcGeneral = 0,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		swcDynamic = 1,
		swcLabelListType_General = 0,
		swcLabelListType_Dynamic = 1,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		swcStatic = 2,
		swcLabelListType_DateTime = 3,
		swcLabelListType_Query = 4,
		swcLabelListType_Static = 2,
		// names the copy tool uses: a list read from an external database
		spcLabelExternalDBList = 4,
		/// <summary>
		/// Because spcLabelExternalDBList, SPC_LIST_EXT_DB and swcLabelListType_Query are all 4, a
		/// switch can have only one case among them. Enum.ToString on 4 may also return any of the
		/// three names.
		/// </summary>
		SPC_LIST_EXT_DB = 4,
	}

	/// <summary>
	/// The seven primary members take implicit values, from swcSample = 0 up to swcInclude = 6.
	/// </summary>
	public enum LabelType
	{
		swcSample,
		swcPiece,
		swcDefect,
		swcCause,
		swcAction,
		swcComment,
		swcInclude,
		// names the copy tool uses
		ssLabelString = swcSample,
		/// <summary>
		/// ssLabelTransPiece equals swcPiece, which is 1, so both names pass the same value to
		/// Labels.Add.
		/// </summary>
		ssLabelTransPiece = swcPiece,
	}

	/// <summary>
	/// DefaultMember("Name") together with DispId 0 makes Name the default value. A late-bound read
	/// of the object itself returns the Name string.
	/// </summary>
	[ComImport, Guid("86C68CC3-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
	public interface LabelValue
	{
		/// <summary>
		/// Getter and setter share DispId 0. The BStr marshaling copies the string across the
		/// boundary in both directions.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(0x60030002)]
		int ID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
			get;
		}

		/// <summary>
		/// The call returns nothing; whatever it does to an owning LabelValueList happens on the
		/// server, and this proxy is not told.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
		void Remove();
	}

	/// <summary>
	/// A COM collection of LabelValue objects. Items are reached by position through the indexer or
	/// by server ID through get_ItemByID.
	/// </summary>
	[ComImport, Guid("86C68CC2-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface LabelValueList : IEnumerable
	{
		[DispId(0x60030000)]
		int Count
		{
			[DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned COM
		/// IEnumVARIANT as an IEnumerator, so foreach works. The new modifier hides
		/// IEnumerable.GetEnumerator with this COM-backed method.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(0)]
		LabelValue this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LabelValue Add([MarshalAs(UnmanagedType.BStr), In] string Name);

		/// <summary>
		/// Index is marshaled as a VARIANT, so the server decides which argument types it accepts.
		/// The compiler does not check them.
		/// </summary>
		[DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);

		[SpecialName, DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LabelValue get_ItemByID([In] int ID);

		[DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();

		/// <summary>
		/// The SortType enum crosses the boundary as an integer. A value the server does not
		/// recognise is not caught on this side.
		/// </summary>
		[DispId(0x60030007)]
		SortType SortType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// The main label collection. It offers lookup by index, ID or revision, plus creation,
	/// removal, approval and reverting. The paired Item2 and ItemByID2 getters are separate server
	/// methods with their own DispIds.
	/// </summary>
	[ComImport, Guid("86C68CBB-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Labels : IEnumerable
	{
		[DispId(0x60030000)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
			get;
		}

		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The index is passed as a VARIANT, so the caller's boxed value decides how the server
		/// interprets it.
		/// </summary>
		[DispId(0)]
		Label this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_ItemByID([In] int ID);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] LabelType Type, [In] LabelListType ListType);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// AddEx takes all of its creation settings in a single LabelCreateInfo COM object, where
		/// Add takes a name, LabelType and LabelListType.
		/// </summary>
		[DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label AddEx([MarshalAs(UnmanagedType.Interface), In] LabelCreateInfo CreateInfo);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
		void RemoveEx([In, MarshalAs(UnmanagedType.Struct)] object Item, [MarshalAs(UnmanagedType.Interface), In] RemoveInfo RemoveInfo);

		/// <summary>
		/// The SAFEARRAY returned by the server arrives as a System.Array, and the element type
		/// depends on what the server fills in.
		/// </summary>
		[DispId(0x60030008)]
		Array AllDistinctValues
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
		void Refresh();

		[DispId(0x6003000a), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_Item2([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(0x6003000b), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_ItemByID2([In] int ID);

		[SpecialName, DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_ItemByRevision([In] int ID, [In] int Revision);

		[DispId(0x6003000d), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		bool get_RevisionExists([In] int ID, [In] int Revision);

		[DispId(0x6003000e), SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label get_ItemByApprovedLevel([In] int MonitorID, [MarshalAs(UnmanagedType.Struct), In] object ApprovedLevel);

		/// <summary>
		/// When a C# caller leaves out the optional arguments, the compiler fills in the declared
		/// defaults. Approve(42) sends ID 42, Revision 0, an empty Reason, ApprovalType boxed as -1
		/// in a VARIANT, BumpVersion false and ApprovedLevel 0.
		/// </summary>
		[DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label Approve([In] int ID, [Optional, DefaultParameterValue(0), In] int Revision, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Reason, [DefaultParameterValue(-1), In, MarshalAs(UnmanagedType.Struct), Optional] object ApprovalType, [In] bool BumpVersion = false, [In] int ApprovedLevel = 0);

		/// <summary>
		/// Unlike Approve, every argument here is required.
		/// </summary>
		[DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Label Revert([In] int ID, [In] int ToRevision, [MarshalAs(UnmanagedType.BStr), In] string Reason, [In] bool BumpVersion);
	}

	/// <summary>
	/// LicenseOption has a single named member with value 1. Any other integer can still be cast to
	/// the type.
	/// </summary>
	public enum LicenseOption
	{
		swcShowLicenseRenewalOnlyToAdmin = 1
	}

	/// <summary>
	/// A cursor-style interface: callers call MoveNext, which returns a VARIANT_BOOL marshaled as
	/// bool, and read Value. Value is a VARIANT whose runtime type comes from the server.
	/// </summary>
	[ComImport, Guid("86C68D0B-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ListOfValue
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
		bool MoveNext();

		[DispId(0x60030001)]
		object Value
		{
			[DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
	}

	/// <summary>
	/// Mail delivery settings held on a COM object. Save and SaveEx are separate calls, and SaveEx
	/// also takes a SystemOptionUpdateInfo object.
	/// </summary>
	[ComImport, Guid("86C68D3C-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface MailNotifyOptions
	{
		[DispId(0x60030000)]
		string SMTPHost
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(0x60030002)]
		string SMTPUser
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(0x60030004)]
		string SMTPPassword
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
		void SaveEx([In, MarshalAs(UnmanagedType.Interface)] SystemOptionUpdateInfo UpdateInfo);

		/// <summary>
		/// DefaultSender is read and written as a VARIANT, unlike the string-typed SMTP properties.
		/// The value's type therefore depends on what the server stores or accepts.
		/// </summary>
		[DispId(0x60030008)]
		object DefaultSender
		{
			[DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}

		[DispId(0x6003000a)]
		string DefaultSenderEmailAddress
		{
			[DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// SMTPServerPort is typed object and marshaled as a VARIANT. A caller can pass a boxed
		/// integer or another VARIANT-compatible value, and the server decides what it accepts.
		/// </summary>
		[DispId(0x6003000b)]
		object SMTPServerPort
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(0x6003000d)]
		bool SMTPUseSSL
		{
			[DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x6003000f)]
		SendMailMethod SendMailMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
			[param: In]
			set;
		}

		[DispId(0x60030011)]
		SendMailEncryptionType SendMailEncryptionType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// A read-only record of one sample match. It exposes IDs, approval and change details, and the
	/// matched value. It also has a Sample property returning the related Sample COM object.
	/// </summary>
	[ComImport, Guid("86C68DA5-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface MatchingSampleInfo
	{
		[DispId(0x60030000)]
		int SampleID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
			get;
		}

		[DispId(0x60030001)]
		int ProfileID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
			get;
		}

		/// <summary>
		/// Status and time values come back as VARIANTs, so callers must check the boxed runtime
		/// type before casting.
		/// </summary>
		[DispId(0x60030002)]
		object CompleteStatus
		{
			[DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(0x60030003)]
		object ApprovalStatus
		{
			[DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(0x60030004)]
		string ApprovalComment
		{
			[DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0x60030005)]
		object ApprovalTime
		{
			[DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(0x60030006)]
		string Approver
		{
			[DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0x60030007)]
		object LastChanged
		{
			[DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(0x60030008)]
		string LastChangedBy
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0x60030009)]
		string MatchingValue
		{
			[DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Each read is a separate COM call that returns an interface reference to the server's
		/// Sample object.
		/// </summary>
		[DispId(0x6003000a)]
		Sample Sample
		{
			[DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}


}
