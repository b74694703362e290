/*
 * Declares .NET views of native COM interfaces for line, marker and marker-text styling objects,
 * plus two plain enums, so managed code can drive a native graph object model. No member has a
 * managed body. Each ComImport interface is bound to a native object by its Guid, and calls travel
 * either through the vtable in declaration order or through IDispatch by DispId. Objects link to
 * one another through properties: Marker.Style hands out a MarkerStyle, MarkerText.Style hands out
 * a MarkerTextStyle, and LinesStyle yields LineStyle items by position.
 */
namespace SolteNor {

	/// <summary>
	/// ComImport with this Guid means that casting a runtime-callable wrapper to LinesStyle issues
	/// a QueryInterface for that IID. If the native object doesn't answer to it, the cast throws
	/// InvalidCastException.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
	[System.Runtime.InteropServices.Guid("C9E2B060-3D45-11D4-9FF4-00C04FA0D540")]
	public interface LinesStyle : _IGStyle, System.Collections.IEnumerable {

		/// <summary>
		/// Every accessor repeats its property's DispId, so late-bound calls and vtable calls reach
		/// the same native member. InternalCall means the runtime supplies the body, so there is no
		/// managed code to step into.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application {
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Parent is marshaled as IDispatch, so it arrives as an untyped object. Callers must cast
		/// it to a known interface or use late binding before they can do anything with it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent {
			[System.Runtime.InteropServices.DispId(1610743809)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// This is a read-write BSTR. The setter's In() marks the string as passed one way, so
		/// nothing the native side does to its copy flows back to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name {
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610743812)]
		GraphicsStyles GraphicsStyles {
			[System.Runtime.InteropServices.DispId(1610743812)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// GraphicsStyleType is an enum returned by value, so no MarshalAs is needed. There is only
		/// a getter, so the kind of a style can't be changed through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743813)]
		GraphicsStyleType Type {
			[System.Runtime.InteropServices.DispId(1610743813)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The bool result comes straight from the native implementation; this interface gives it
		/// no further meaning beyond its type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743814)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Clear();

		/// <summary>
		/// From here on, DispIds use the 1610809344 block, above the 1610743808 block used by the
		/// repeated shared members. CopyFrom accepts only another LinesStyle, so copying across
		/// style kinds can't be expressed through this signature.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyFrom([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] LinesStyle Style);

		/// <summary>
		/// Count is writable as well as readable. On this interface, only Name, Count and set_Line
		/// accept values, and the setter passes the new int in one direction only.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809345)]
		int Count {
			[System.Runtime.InteropServices.DispId(1610809345)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(1610809345)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM, so automation clients look for the enumerator
		/// here. The custom marshaler wraps the returned IEnumVARIANT as an IEnumerator, which is
		/// what makes foreach over a LinesStyle work. FRestricted marks the member as restricted
		/// for macro clients, but .NET callers still reach it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFunc(((short)(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)))]
		System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 marks the default member, so late-bound clients that index the collection
		/// without naming a member land on this getter. The indexer is read-only; replacing an item
		/// goes through set_Line instead.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		LineStyle this[[System.Runtime.InteropServices.In()] int pos] {
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// SpecialName on get_Line and set_Line models a parameterized Line property, which C# can
		/// only express as two methods. Both methods share DispId 1610809349, and the getter
		/// returns the same LineStyle type as the default indexer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809349)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		LineStyle get_Line([System.Runtime.InteropServices.In()] int pos);

		/// <summary>
		/// This replaces the LineStyle at pos. Both arguments are passed In only, and Style crosses
		/// the boundary as a COM interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809349)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		void set_Line([System.Runtime.InteropServices.In()] int pos, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] LineStyle Style);
	}

	/// <summary>
	/// Each member is a distinct power of two from 1 to 64, so values can be OR-ed together; for
	/// example, scgLockFlagAppearance | scgLockFlagLegends gives 2 | 4 = 6. The enum has no Flags
	/// attribute, so calling ToString on a combined value such as 6 prints the number rather than
	/// the member names.
	/// </summary>
	public enum LockGraphFlags {

		/// <summary>
		/// Its value 1 is a bit of its own, not the OR of the other members. Setting all seven bits
		/// gives 1 + 2 + 4 + 8 + 16 + 32 + 64 = 127.
		/// </summary>
		scgLockFlagAllOptions = 1,

		scgLockFlagAppearance = 2,

		scgLockFlagLegends = 4,

		scgLockFlagObjects = 8,

		scgLockFlagData = 16,

		scgLockFlagBrushing = 32,

		scgLockFlagScales = 64,
	}

	/// <summary>
	/// The underlying values are 0 and 1, so default(LogarithmBase) and an unset field both mean
	/// scgLogarithmBase10. The language lets any other int be cast to this enum and passed on
	/// without a check.
	/// </summary>
	public enum LogarithmBase {

		scgLogarithmBase10 = 0,

		scgLogarithmBaseEuler = 1,
	}

	/// <summary>
	/// Marker derives from _IObjectElement, and the members from Application through ParentGraph,
	/// all in the 1610743808 DispId block, repeat that layout in order. The marker's own members
	/// start at 1610809344 with Style.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("C9E2B019-3D45-11D4-9FF4-00C04FA0D540")]
	[System.Runtime.InteropServices.TypeLibType(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
	public interface Marker : _IObjectElement {

		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application {
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent {
			[System.Runtime.InteropServices.DispId(1610743809)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Unlike Name on the style interfaces, this one has only a getter, so a marker can't be
		/// renamed through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name {
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743811)]
		Graph GraphDocument {
			[System.Runtime.InteropServices.DispId(1610743811)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743812)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsCustomized();

		[System.Runtime.InteropServices.DispId(1610743813)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ActivateStyle();

		[System.Runtime.InteropServices.DispId(1610743814)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DefaultStyle();

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, and Optional lets callers leave
		/// the argument out. Whatever is passed must convert to a VARIANT, such as a COM object or
		/// a primitive, or the call fails during marshaling.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743815)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyToStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);

		[System.Runtime.InteropServices.DispId(1610743816)]
		GraphObject ParentGraph {
			[System.Runtime.InteropServices.DispId(1610743816)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This is the one read-write style object on Marker: get returns the MarkerStyle in use,
		/// and set passes one in as an interface pointer. The colour, type, size and face
		/// properties below only read.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		MarkerStyle Style {
			[System.Runtime.InteropServices.DispId(1610809344)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610809344)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// This is typed as ForegroundColor, not the ColorStyle that MarkerStyle exposes under the
		/// same member name. There is no setter, so any change has to go through the returned
		/// object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809346)]
		ForegroundColor ForegroundColor {
			[System.Runtime.InteropServices.DispId(1610809346)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610809347)]
		BackgroundColor BackgroundColor {
			[System.Runtime.InteropServices.DispId(1610809347)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Marker.Type returns a MarkerType interface through a getter only. MarkerStyle instead
		/// pairs an enum-valued Type with a MarkerTypeStyle-valued Type_2.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809348)]
		MarkerType Type {
			[System.Runtime.InteropServices.DispId(1610809348)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610809349)]
		Size Size {
			[System.Runtime.InteropServices.DispId(1610809349)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610809350)]
		FontFace Face {
			[System.Runtime.InteropServices.DispId(1610809350)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Text is read-write like Name on the style interfaces, and its setter passes the BSTR In
		/// only.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809351)]
		string Text {
			[System.Runtime.InteropServices.DispId(1610809351)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1610809351)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}

	/// <summary>
	/// Like LinesStyle, MarkerStyle repeats the same six members in the 1610743808 block before its
	/// own. Unlike LinesStyle, it is not enumerable and has no indexer.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
	[System.Runtime.InteropServices.Guid("C9E2B01A-3D45-11D4-9FF4-00C04FA0D540")]
	public interface MarkerStyle : _IGStyle {

		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application {
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent {
			[System.Runtime.InteropServices.DispId(1610743809)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name {
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610743812)]
		GraphicsStyles GraphicsStyles {
			[System.Runtime.InteropServices.DispId(1610743812)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743813)]
		GraphicsStyleType Type {
			[System.Runtime.InteropServices.DispId(1610743813)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743814)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Clear();

		/// <summary>
		/// CopyFrom takes a MarkerStyle only. Each of the three style interfaces here declares its
		/// own CopyFrom with its own parameter type at the same DispId, 1610809344.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyFrom([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MarkerStyle Style);

		/// <summary>
		/// Foreground colour, background colour, type and size are each read-write properties
		/// holding a style object, so a whole sub-style can be swapped in one assignment. On
		/// Marker, the matching properties only read.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809345)]
		ColorStyle ForegroundColor {
			[System.Runtime.InteropServices.DispId(1610809345)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610809345)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610809347)]
		ColorStyle BackgroundColor {
			[System.Runtime.InteropServices.DispId(1610809347)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610809347)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Type_2 is typed MarkerTypeStyle and has its own DispId, 1610809349. The inherited Type
		/// at 1610743813 still returns the GraphicsStyleType enum, so the two are not
		/// interchangeable.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809349)]
		MarkerTypeStyle Type_2 {
			[System.Runtime.InteropServices.DispId(1610809349)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610809349)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610809351)]
		SizeStyle Size {
			[System.Runtime.InteropServices.DispId(1610809351)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610809351)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}

	/// <summary>
	/// MarkerText repeats four members in the 1610743808 block and four more, IsCustomized through
	/// CopyToStyle, in the 1610809344 block. That pushes its own Style property into a third block
	/// at 1610874880. On Marker, the same four methods sit one block lower.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
	[System.Runtime.InteropServices.Guid("C9E2B126-3D45-11D4-9FF4-00C04FA0D540")]
	public interface MarkerText : _IObjectProp {

		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application {
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent {
			[System.Runtime.InteropServices.DispId(1610743809)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Like Name on Marker, this has only a getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name {
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743811)]
		Graph GraphDocument {
			[System.Runtime.InteropServices.DispId(1610743811)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610809344)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsCustomized();

		[System.Runtime.InteropServices.DispId(1610809345)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ActivateStyle();

		[System.Runtime.InteropServices.DispId(1610809346)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DefaultStyle();

		/// <summary>
		/// The VARIANT marshaling and optional argument are the same as on Marker. The DispId,
		/// though, is 1610809347 here rather than 1610743815, so late-bound code can't reuse one id
		/// for both interfaces.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809347)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyToStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);

		/// <summary>
		/// Style is read-write like Marker.Style, but it carries a MarkerTextStyle and sits at
		/// DispId 1610874880.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610874880)]
		MarkerTextStyle Style {
			[System.Runtime.InteropServices.DispId(1610874880)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(1610874880)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}

	/// <summary>
	/// Past the six repeated members it shares with the other style interfaces, MarkerTextStyle
	/// declares only CopyFrom and adds no properties of its own.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
	[System.Runtime.InteropServices.Guid("C9E2B127-3D45-11D4-9FF4-00C04FA0D540")]
	public interface MarkerTextStyle : _IGStyle {

		[System.Runtime.InteropServices.DispId(1610743808)]
		STATISTICA._Application Application {
			[System.Runtime.InteropServices.DispId(1610743808)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743809)]
		object Parent {
			[System.Runtime.InteropServices.DispId(1610743809)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743810)]
		string Name {
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispId(1610743810)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.InteropServices.DispId(1610743812)]
		GraphicsStyles GraphicsStyles {
			[System.Runtime.InteropServices.DispId(1610743812)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743813)]
		GraphicsStyleType Type {
			[System.Runtime.InteropServices.DispId(1610743813)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1610743814)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Clear();

		/// <summary>
		/// CopyFrom accepts only another MarkerTextStyle, passed In as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809344)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void CopyFrom([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MarkerTextStyle Style);
	}
}
