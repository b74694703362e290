/*
 * Declares managed views of four COM dual interfaces: Bar, BarParameters, BarParametersStyle and
 * BarStyle. The runtime binds each one to a native object through its Guid attribute, and every
 * InternalCall member is forwarded to that object instead of running managed code. The types form
 * parallel object and style pairs. Bar hands out its BarParameters through BarParam and takes a
 * BarStyle through Style. BarStyle carries a BarParametersStyle in its own BarParam, and
 * BarParameters uses that same style type. PreserveSig is not set, so a failing HRESULT from any
 * call is raised as a managed exception and the declared return type receives the retval.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    //======
    // Bar 
    //=====
    [ComImport]
    [Guid("C9E2B087-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Bar : _IObjectElement
	{
		
		/// <summary>
		/// The member order fixes the vtable slots that follow the IDispatch slots, because interop
		/// builds the vtable only from members declared on this interface. Reordering, inserting or
		/// removing a member shifts every later slot, and calls then reach the wrong native method.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application { 
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		[DispId(1610743809)]
		object Parent {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.IDispatch)] 
			get; 
		}
		
		[DispId(1610743810)]
		string Name {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.BStr)] 
			get; 
			
		}
		
		[DispId(1610743811)]
		Graph GraphDocument {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		/// <summary>
		/// Late-bound callers invoke by DispId, so these numbers must stay as declared; they
		/// continue the sequence from GraphDocument (1610743811, then 1610743812 onward).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		 bool IsCustomized() ;

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		 void ActivateStyle() ;

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		 void DefaultStyle() ;

		/// <summary>
		/// inStyle is marshaled as a VARIANT; when a C# caller omits it, the compiler passes
		/// Type.Missing, which reaches the COM side as a not-supplied argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		 void CopyToStyle([In, MarshalAs(UnmanagedType.Struct), Optional] object inStyle) ;
		
		[DispId(1610743816)]
		GraphObject ParentGraph {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		/// <summary>
		/// From Style onward the DispIds form a second block. Each read-write property, such as
		/// Style at 1610809344, is followed by a gap of one (the next member is BarParam at
		/// 1610809346). Read-only members such as Line, Area and ReversedArea take consecutive
		/// numbers.
		/// </summary>
		[DispId(1610809344)]
		BarStyle Style {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
			
		}
		
		/// <summary>
		/// BarParam is read-only, so parameters are changed through the returned BarParameters
		/// object, whose own Style takes a BarParametersStyle.
		/// </summary>
		[DispId(1610809346)]
		BarParameters BarParam {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610809347)]
		bool DisplayBars {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809349)]
		TypeBar BarType {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809351)]
		TypeWhiskers WhiskerType {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
			
		}
		
		/// <summary>
		/// Enum-typed properties carry no MarshalAs and cross as their integer values, so the
		/// members of BarOrientation must keep their declared order to match what the COM side
		/// expects.
		/// </summary>
		[DispId(1610809353)]
		BarOrientation Orientation {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809355)]
		double BarWidth {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809357)]
		double DeviationLevel {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809359)]
		bool RangeBorders {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		[DispId(1610809361)]
		bool RangeLabels {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In] 
			set; 
		}
		
		
		/// <summary>
		/// Line, Area, ReversedArea and RangeBordersLine only return child objects; the writable
		/// style counterparts sit on BarStyle as Line, Area and ReversedArea.
		/// </summary>
		[DispId(1610809363)]
		Line Line {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610809364)]
		Area Area {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610809365)]
		Area ReversedArea {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610809366)]
		Line RangeBordersLine {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		
		 
	}//endof: public interface Bar 
	
    //=================
    // BarParameters 
    //================
    [ComImport]
    [Guid("C9E2B08B-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface BarParameters : _IObjectProp
	{
		
		/// <summary>
		/// BarParameters repeats Bar's leading DispIds, but its style methods start at 1610809344
		/// and its Style property at 1610874880, so these numbers do not line up with Bar's.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application { 
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		[DispId(1610743809)]
		object Parent {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.IDispatch)] 
			get; 
		}
		
		[DispId(1610743810)]
		string Name {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.BStr)] 
			get; 
			
		}
		
		[DispId(1610743811)]
		Graph GraphDocument {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		 bool IsCustomized() ;

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		 void ActivateStyle() ;

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		 void DefaultStyle() ;

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		 void CopyToStyle([In, MarshalAs(UnmanagedType.Struct), Optional] object inStyle) ;
		
		/// <summary>
		/// Style reads or replaces the BarParametersStyle of these parameters; the setter's In
		/// marking means the interface pointer is passed in one direction only.
		/// </summary>
		[DispId(1610874880)]
		BarParametersStyle Style {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		
		 
	}//endof: public interface BarParameters 
	
    //========================
    // BarParametersStyle 
    //=======================
    [ComImport]
    [Guid("C9E2B08C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface BarParametersStyle : _IGStyle
	{
		
		/// <summary>
		/// Unlike Bar and BarParameters, this style type has a writable Name, and it adds
		/// GraphicsStyles, Type and Clear under the leading DispIds.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application { 
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		[DispId(1610743809)]
		object Parent {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.IDispatch)] 
			get; 
		}
		
		[DispId(1610743810)]
		string Name {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.BStr)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.BStr)] 
			set; 
			
		}
		
		[DispId(1610743812)]
		GraphicsStyles GraphicsStyles {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610743813)]
		GraphicsStyleType Type {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
		}
		
		/// <summary>
		/// Clear returns its bool through the retval slot; a failing HRESULT raises an exception
		/// rather than returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		 bool Clear() ;
		
		/// <summary>
		/// CopyFrom accepts only another BarParametersStyle, passed as an interface pointer, so a
		/// copy stays within this one style type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		 void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BarParametersStyle Style) ;
		
		
		 
	}//endof: public interface BarParametersStyle 
	
    //================
    // BarStyle 
    //===============
    [ComImport]
    [Guid("C9E2B088-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface BarStyle : _IGStyle
	{
		
		/// <summary>
		/// BarStyle shares the leading members and DispIds of BarParametersStyle, then adds its bar
		/// style properties from 1610809345 onward.
		/// </summary>
		[DispId(1610743808)]
		STATISTICA._Application Application { 
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]    
			get; 
		}
		
		[DispId(1610743809)]
		object Parent {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.IDispatch)] 
			get; 
		}
		
		[DispId(1610743810)]
		string Name {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.BStr)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.BStr)] 
			set; 
			
		}
		
		[DispId(1610743812)]
		GraphicsStyles GraphicsStyles {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			
		}
		
		[DispId(1610743813)]
		GraphicsStyleType Type {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			get; 
		}
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		 bool Clear() ;
		
		/// <summary>
		/// This CopyFrom takes a BarStyle, so a BarParametersStyle cannot be passed here; that part
		/// is replaced through the BarParam setter instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		 void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BarStyle Style) ;
		
		/// <summary>
		/// Unlike Bar.BarParam, which is read-only and returns the parameters object, this property
		/// can be read or replaced and holds a style.
		/// </summary>
		[DispId(1610809345)]
		BarParametersStyle BarParam {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		[DispId(1610809347)]
		LineStyle Line {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		[DispId(1610809349)]
		AreaStyle Area {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		[DispId(1610809351)]
		AreaStyle ReversedArea {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		/// <summary>
		/// Bar has no matching ConnectLine member; its line accessors are Line and
		/// RangeBordersLine.
		/// </summary>
		[DispId(1610809353)]
		LineStyle ConnectLine {
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[return: MarshalAs(UnmanagedType.Interface)] 
			get; 
			[MethodImpl(MethodImplOptions.InternalCall)] 
			[param: In, MarshalAs(UnmanagedType.Interface)] 
			set; 
		}
		
		
		 
	}//endof: public interface BarStyle
}
