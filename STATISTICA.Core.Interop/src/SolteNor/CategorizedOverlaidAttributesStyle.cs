/*
 * Declares COM interop views of a graph categorization API, along with the enums these interfaces
 * exchange. The first interface is a style object whose properties hand out marker, line and area
 * sub-styles. The second is a Category object with SetType methods, read-only type, count and
 * class-name properties, and a getter for variables. The third is an indexable, enumerable
 * collection of categories. Every member is an InternalCall stub, so the runtime routes each call
 * to the COM object behind the interface, either by vtable slot (the interfaces are dual) or by
 * DispId through IDispatch; no state lives on the managed side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
namespace SolteNor
{

	// Definition of interface CategorizedOverlaidAttributesStyle

	[Guid("C9E2B09A-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
	[ComImport]
	public interface CategorizedOverlaidAttributesStyle : _IGStyle
	{
		/// <summary>
		/// The members inherited from _IGStyle are declared again here because a ComImport
		/// interface's vtable holds only the members it declares itself, in declaration order.
		/// Moving, removing or inserting any member in this block or below shifts every later slot
		/// and sends calls to the wrong native function.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743809)]
		object Parent
		{
			// Marshaled as IDispatch and typed object, so callers get a late-bound object and must
			// cast it or use dynamic to reach its members.
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			// The setter shares the getter's DispId; IDispatch tells the two apart by invoke kind
			// (property get versus put), so both accessors must keep the same id.
			[DispId(1610743810)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610743812)]
		GraphicsStyles GraphicsStyles
		{
			[DispId(1610743812)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743813)]
		GraphicsStyleType Type
		{
			[DispId(1610743813)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Default COM interface marshaling carries this bool return as a VARIANT_BOOL.
		/// </summary>
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Clear();

		/// <summary>
		/// The argument must be an object of this same interface and crosses as a COM interface
		/// pointer. A managed class passed here would reach the native side through a COM callable
		/// wrapper.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CopyFrom([MarshalAs(UnmanagedType.Interface), In] CategorizedOverlaidAttributesStyle Style);

		/// <summary>
		/// Sub-styles are read and replaced as whole interface objects; assigning one hands the new
		/// object's interface pointer to the COM side rather than copying its fields.
		/// </summary>
		[DispId(1610809345)]
		MarkersStyle Points
		{
			[DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809345)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809347)]
		LinesStyle Lines
		{
			[DispId(1610809347)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809347)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809349)]
		AreaCollectionStyle Areas
		{
			[DispId(1610809349)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809349)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// BarLines, FitLines, EllipseLines and ConfidenceLines share the LinesStyle type with
		/// Lines, but each has its own DispId. Each therefore addresses a separate property on the
		/// COM object, and assigning one does not touch the others.
		/// </summary>
		[DispId(1610809351)]
		LinesStyle BarLines
		{
			[DispId(1610809351)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809351)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809353)]
		AreaCollectionStyle BarAreas
		{
			[DispId(1610809353)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809353)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809355)]
		LinesStyle FitLines
		{
			[DispId(1610809355)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809355)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809357)]
		LinesStyle EllipseLines
		{
			[DispId(1610809357)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809357)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809359)]
		LinesStyle ConfidenceLines
		{
			[DispId(1610809359)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809359)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}


	// Definition of interface Category

	[Guid("C9E2B0E7-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
	[ComImport]
	public interface Category : _IObjectPropBase
	{
		/// <summary>
		/// The same slot-order rule applies here: these _IObjectPropBase members are repeated ahead
		/// of the Category members so that the vtable layout matches the native interface.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Unlike the style interface's Name, this one has no setter, so a category's name can only
		/// be read.
		/// </summary>
		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809344)]
		bool IsDefined
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The enum crosses as its integer value and is not validated, so a number with no matching
		/// CategoryTypes member arrives unchanged instead of failing.
		/// </summary>
		[DispId(1610809345)]
		CategoryTypes Type
		{
			[DispId(1610809345)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809346)]
		int NoOfIntervals
		{
			[DispId(1610809346)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeInteger();

		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeNoOfInt([In]int val);

		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeBoundary([MarshalAs(UnmanagedType.BStr), In]string val);

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeCodes([MarshalAs(UnmanagedType.BStr), In] string val);

		/// <summary>
		/// Text is passed by reference as a System.Array, which marshals as a SAFEARRAY. The In
		/// attribute limits copying to the inbound direction. Type is an optional VARIANT that
		/// callers may leave out.
		/// </summary>
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeMultipleSubsets([In] ref Array Text, [Optional, MarshalAs(UnmanagedType.Struct), In] object Type);

		[DispId(1610809352)]
		int NoOfCategories
		{
			[DispId(1610809352)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809353)]
		string CategoryName
		{
			[DispId(1610809353)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// IndexerName makes this indexer appear as a property named ClassName to reflection and to
		/// other .NET languages; C# callers still write category[index].
		/// </summary>
		[IndexerName("ClassName")]
		[DispId(1610809354)]
		string this[[In]int index]
		{
			[DispId(1610809354)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returned as an untyped System.Array (a SAFEARRAY), so the element type is not fixed here
		/// and callers must cast each element.
		/// </summary>
		[DispId(1610809355)]
		Array AllClassNames
		{
			[DispId(1610809355)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809356)]
		int VariablesCount
		{
			[DispId(1610809356)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// C# cannot declare a named property that takes an argument, so only the getter method is
		/// declared. SpecialName marks it as an accessor, and C# code calls get_Variable(pos) as an
		/// ordinary method.
		/// </summary>
		[DispId(1610809357)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Variable get_Variable([In]int pos);

		/// <summary>
		/// NoOfPoints defaults to 10 when a C# caller omits it. That default is compiled into each
		/// call site, so changing it here affects only callers that are recompiled.
		/// </summary>
		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Initialize([In]int NoOfVariables, [In]int NoOfPoints = 10);

		[DispId(1610809359)]
		CategorySortOrder SortOrder
		{
			[DispId(1610809359)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeUniqueValues([In]CategorySortOrder order);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeIntegerEx([In]bool val);

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetTypeBoundaryRange([In]double valmin, [In]double valstep, [In]double valmax);

		[DispId(1610809363)]
		int CategorizationVariable
		{
			[DispId(1610809363)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809363)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809365)]
		bool On
		{
			[DispId(1610809365)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809365)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809367)]
		BoundaryDefType BoundaryDefinition
		{
			[DispId(1610809367)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1610809367)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}


	// Definition of interface CategoryCollection

	[Guid("C9E2B123-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
	[ComImport]
	public interface CategoryCollection : _IObjectElement, IEnumerable
	{
		/// <summary>
		/// The base interface members are repeated through ParentGraph for the same vtable-order
		/// reason; IEnumerable is satisfied by the GetEnumerator declared further down.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application
		{
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743809)]
		object Parent
		{
			[DispId(1610743809)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743810)]
		string Name
		{
			[DispId(1610743810)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743811)]
		Graph GraphDocument
		{
			[DispId(1610743811)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsCustomized();

		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ActivateStyle();

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DefaultStyle();

		/// <summary>
		/// The optional VARIANT parameter lets callers leave out inStyle entirely; an omitted
		/// argument is passed as a missing value, not as null.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In]object inStyle);

		[DispId(1610743816)]
		GraphObject ParentGraph
		{
			[DispId(1610743816)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610809344)]
		int Count
		{
			[DispId(1610809344)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM id. The custom marshaler wraps the IEnumVARIANT
		/// returned by the COM object into an IEnumerator, which lets foreach walk the collection.
		/// FRestricted hides this member from type-library browsers and scripting.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 is DISPID_VALUE, which makes this indexer the default member, so late-bound
		/// callers can index the collection without naming a property.
		/// </summary>
		[DispId(0)]
		Category this[[In]int pos]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}


	// Definition of enum CategoryRoles

	public enum CategoryRoles
	{
		/// <summary>
		/// The explicit values are the integers exchanged with the COM side, so each name must keep
		/// its number; renumbering would silently change the meaning of values passed either way.
		/// </summary>
		scgGraphCategory1 = 0,
		scgGraphCategory2 = 1,
		scgHistogramCategory = 2,
		scgMultipleSubsetsCategory = 3,
		scgFrequenciesCategory = 4,
		scgBoxPlotCategory = 5,
		scgVariabilityPlotCategory1 = 6,
		scgVariabilityPlotCategory2 = 7,
		scgVariabilityPlotCategory3 = 8,
		scgVariabilityPlotCategory4 = 9,
		scgVariabilityPlotCategory5 = 10,
		scgVariabilityPlotCategory6 = 11,
		scgPlotAggregation = 12,
		scgNoCategorization = 13
	}


	// Definition of enum CategorySortOrder

	public enum CategorySortOrder
	{
		/// <summary>
		/// These values reach the native side through SetTypeUniqueValues and come back through
		/// SortOrder, so they must match the native numbering exactly.
		/// </summary>
		scgCatUnsorted = 0,
		scgCatAscending = 1,
		scgCatDescending = 2
	}


	// Definition of enum CategoryTypes

	public enum CategoryTypes
	{
		/// <summary>
		/// Category.Type reports one of these numbers; the explicit values pin each name to the
		/// integer the COM object uses.
		/// </summary>
		scgIntegerCategory = 0,
		scgUniqueValues = 1,
		scgNumberOfCategory = 2,
		scgBoundary = 3,
		scgCodes = 4,
		scgMultipleSubset = 5,
		/// <summary>
		/// At -1 this member sits apart from the contiguous 0 to 5 members, so a range check on
		/// Type has to treat it separately.
		/// </summary>
		scgInvalidCategoryType = -1
	}


	// Definition of enum CategoryNamesType

	public enum CategoryNamesType
	{
		/// <summary>
		/// As with the other enums, only the numbers cross the COM boundary, so these values must
		/// stay as written.
		/// </summary>
		scgCatNamesNone = 0,
		scgCatNamesBoth = 1,
		scgCatNamesClass = 2
	}
}
