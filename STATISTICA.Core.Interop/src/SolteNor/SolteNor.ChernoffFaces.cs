/*
 * Declares COM interop views of a host application's Chernoff faces graph element, its definition
 * object, their style objects and a color style, so that managed code can call them either through
 * the vtable or through IDispatch. Each interface is marked ComImport and dual, and the runtime
 * supplies every InternalCall member by forwarding the call to the COM object, so nothing here
 * holds state or logic. An element exposes one Line object per face feature and a
 * ChernoffFacesStyle whose LineStyle properties configure the same features, while the definition
 * object pairs with ChernoffFacesDefStyle. Styles are copied between objects of the same type
 * through CopyFrom.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace SolteNor
{
	#region Interface ChernoffFaces

	/// <summary>
	/// For early-bound calls, member order fixes the vtable slots, so members must keep this order
	/// and none may be inserted before existing ones. The Guid must match the interface identifier
	/// the COM server answers to, or casting a returned object to this interface fails.
	/// </summary>
	[ComImport]
	[Guid("C9E2B089-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ChernoffFaces : _IObjectElement
	{
		/// <summary>
		/// Members inherited from _IObjectElement are redeclared with new because COM interop does
		/// not build a derived interface's vtable from its base. Repeating them here, in the base's
		/// order, keeps the slots of Style and the feature lines after them correct.
		/// </summary>
		[DispId(0x60020000)]
		new STATISTICA._Application Application
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Parent is typed object and marshalled as IDispatch, so callers receive a late-bound COM
		/// object and must cast it or use dynamic to reach its members.
		/// </summary>
		[DispId(0x60020001)]
		new object Parent
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		new string Name
		{
			// The BSTR returned by the server is copied into a managed string, and the marshaller
			// frees it.
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0x60020003)]
		new Graph GraphDocument
		{
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// In COM interop a bool return is marshalled as VARIANT_BOOL by default, which matches a
		/// dual interface's automation types.
		/// </summary>
		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool IsCustomized();

		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void ActivateStyle();

		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void DefaultStyle();

		/// <summary>
		/// inStyle travels as a VARIANT (UnmanagedType.Struct on object) and is marked Optional, so
		/// callers may leave it out.
		/// </summary>
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void CopyToStyle([In][MarshalAs(UnmanagedType.Struct)][Optional] object inStyle);

		[DispId(0x60020008)]
		new GraphObject ParentGraph
		{
			[DispId(0x60020008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Both accessors share one DispId because IDispatch tells property get from property put
		/// by invoke flags, not by id. The setter passes in an existing ChernoffFacesStyle
		/// interface pointer.
		/// </summary>
		[DispId(0x60030000)]
		ChernoffFacesStyle Style
		{
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		/// <summary>
		/// The six feature properties are read-only and return Line objects. Their ids run from
		/// 0x60030002 to 0x60030007, and 0x60030001 is not declared in this interface.
		/// </summary>
		[DispId(0x60030002)]
		Line Face
		{
			[DispId(0x60030002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030003)]
		Line Nose
		{
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030004)]
		Line Mouth
		{
			[DispId(0x60030004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030005)]
		Line Eyes
		{
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030006)]
		Line Eyebrows
		{
			[DispId(0x60030006)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60030007)]
		Line Pupils
		{
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}


	#endregion

	#region Interface ChernoffFacesDef

	/// <summary>
	/// The definition counterpart of ChernoffFaces has no ParentGraph and no feature Line
	/// properties. Its Style is ChernoffFacesDefStyle rather than ChernoffFacesStyle, so a style
	/// taken from one cannot be assigned to the other.
	/// </summary>
	[ComImport]
	[Guid("C9E2B093-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ChernoffFacesDef : _IObjectProp
	{
		[DispId(0x60020000)]
		new STATISTICA._Application Application
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020001)]
		new object Parent
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		new string Name
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(0x60020003)]
		new Graph GraphDocument
		{
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Here IsCustomized, ActivateStyle, DefaultStyle and CopyToStyle carry 0x6003 ids, while
		/// the same-named members of ChernoffFaces use 0x6002 ids. DispIds therefore cannot be
		/// copied between these interfaces, and late-bound calls must use the ids declared in each
		/// one.
		/// </summary>
		[DispId(0x60030000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool IsCustomized();

		[DispId(0x60030001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void ActivateStyle();

		[DispId(0x60030002)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void DefaultStyle();

		[DispId(0x60030003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void CopyToStyle([In][MarshalAs(UnmanagedType.Struct)][Optional] object inStyle);

		/// <summary>
		/// Style here has DispId 0x60040000, so late-bound callers reach it only by that id and not
		/// by the 0x60030000 used on the element.
		/// </summary>
		[DispId(0x60040000)]
		ChernoffFacesDefStyle Style
		{
			[DispId(0x60040000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60040000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}
	}


	#endregion

	#region Interface ChernoffFacesDefStyle

	/// <summary>
	/// Style interfaces derive from _IGStyle, whose members are redeclared first so that CopyFrom
	/// lands in the slot after them. Name is writable here, unlike Name on element objects. DispId
	/// 0x60020003 is not declared in any style interface in this file.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("C9E2B094-3D45-11D4-9FF4-00C04FA0D540")]
	public interface ChernoffFacesDefStyle : _IGStyle
	{
		[DispId(0x60020000)]
		new STATISTICA._Application Application
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020001)]
		new object Parent
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		new string Name
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(0x60020004)]
		new GraphicsStyles GraphicsStyles
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020005)]
		new GraphicsStyleType Type
		{
			[DispId(0x60020005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool Clear();

		/// <summary>
		/// CopyFrom is typed to this same style interface, so the compiler rejects passing a
		/// ChernoffFacesStyle or ColorStyle. The call passes the interface pointer in and returns
		/// nothing.
		/// </summary>
		[DispId(0x60030000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyFrom([MarshalAs(UnmanagedType.Interface)][In] ChernoffFacesDefStyle Style);
	}


	#endregion

	#region Interface ChernoffFacesStyle

	/// <summary>
	/// Style of a ChernoffFaces element. Besides CopyFrom, it exposes six readable and writable
	/// LineStyle properties that match the element's six Line properties by name.
	/// </summary>
	[ComImport]
	[Guid("C9E2B08A-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ChernoffFacesStyle : _IGStyle
	{
		[DispId(0x60020000)]
		new STATISTICA._Application Application
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020001)]
		new object Parent
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		new string Name
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(0x60020004)]
		new GraphicsStyles GraphicsStyles
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020005)]
		new GraphicsStyleType Type
		{
			[DispId(0x60020005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool Clear();

		[DispId(0x60030000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyFrom([MarshalAs(UnmanagedType.Interface)][In] ChernoffFacesStyle Style);

		/// <summary>
		/// Feature style ids step by two (0x60030001, 3, 5, 7, 9, 0x6003000b), while the element's
		/// Line ids step by one. As a result, only Nose has the same id in both interfaces, and
		/// each get and set pair still shares its id.
		/// </summary>
		[DispId(0x60030001)]
		LineStyle Face
		{
			[DispId(0x60030001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(0x60030003)]
		LineStyle Nose
		{
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(0x60030005)]
		LineStyle Mouth
		{
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(0x60030007)]
		LineStyle Eyes
		{
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(0x60030009)]
		LineStyle Eyebrows
		{
			[DispId(0x60030009)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x60030009)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(0x6003000b)]
		LineStyle Pupils
		{
			[DispId(0x6003000b)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0x6003000b)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}
	}


	#endregion

	#region Interface ColorStyle

	/// <summary>
	/// DefaultMember names Color, whose DispId 0 is the standard default-value id, so late-bound
	/// clients that read or assign the object itself reach Color.
	/// </summary>
	[ComImport]
	[Guid("C9E2B00B-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Color")]
	public interface ColorStyle : _IGStyle
	{
		[DispId(0x60020000)]
		new STATISTICA._Application Application
		{
			[DispId(0x60020000)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020001)]
		new object Parent
		{
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60020002)]
		new string Name
		{
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(0x60020004)]
		new GraphicsStyles GraphicsStyles
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(0x60020005)]
		new GraphicsStyleType Type
		{
			[DispId(0x60020005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool Clear();

		[DispId(0x60030000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CopyFrom([MarshalAs(UnmanagedType.Interface)][In] ColorStyle Style);

		/// <summary>
		/// Color is passed as a plain int whose encoding is defined by the COM server; no
		/// conversion to a managed color type happens here.
		/// </summary>
		[DispId(0)]
		int Color
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Automatic and Transparent are separate boolean flags next to Color, marshalled as
		/// VARIANT_BOOL. Their ids, 0x60030003 and 0x60030005, leave 0x60030001, 2 and 4 undeclared
		/// in this interface.
		/// </summary>
		[DispId(0x60030003)]
		bool Automatic
		{
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(0x60030005)]
		bool Transparent
		{
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0x60030005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}


	#endregion
}
