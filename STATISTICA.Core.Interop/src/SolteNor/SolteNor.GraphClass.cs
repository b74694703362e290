/*
 * Declares managed views of COM objects for graphs and graph border styles, so .NET code can drive
 * them through the runtime's COM interop layer instead of through managed code of its own. The two
 * style interfaces repeat the _IGStyle members ahead of their own. GraphBorderStyle also exposes a
 * GraphBorderOptionsStyle and a LineStyle as sub-objects that can be read and replaced. GraphClass
 * is an importable coclass: constructing it asks COM for the object registered under its GUID, and
 * every method, property and event on it is extern, so each call is marshalled to that object
 * using the DispIds and MarshalAs settings written here. No fields are declared, so all state
 * lives in the COM object behind the runtime wrapper.
 */
namespace SolteNor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
/// <summary>
/// TypeLibTypeFlags 4160 is FDispatchable (4096) plus FDual (64), so the interface is reachable
/// both through its vtable and through IDispatch. With no InterfaceTypeAttribute the runtime also
/// treats it as dual, which makes the declaration order of the members below their vtable order.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags) (4160)))]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0C7-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
public interface GraphBorderOptionsStyle : _IGStyle
 {
/// <summary>
/// Interop does not lay inherited interface members into a derived interface's vtable, so the
/// _IGStyle members are declared again here, in the same order. The DispId sits on both the
/// property and its accessor, and both must equal the server's value, because late-bound calls are
/// dispatched by that number.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application { 
// MethodImplOptions 4096 is InternalCall: the accessor has no IL body, and the runtime's COM
// wrapper performs the call. That is why no member in this file has an implementation.
[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}
        /// <summary>
        /// Marshalled as IDispatch and typed object, so the parent's concrete kind is not fixed by
        /// this declaration. Callers cast the result or use late binding to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent { 
[System.Runtime.InteropServices.DispIdAttribute(1610743809)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		/// <summary>
		/// Getter and setter share one DispId, which is how COM pairs a property get with its put.
		/// The string crosses as a BSTR in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name { 
[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;
// [In] on the set value means the BSTR is sent to the server only, and nothing is marshalled back
// into the caller's string variable.
[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
[param: System.Runtime.InteropServices.InAttribute()]
[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
set;}

		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles { 
[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		/// <summary>
		/// No MarshalAs is given, so the GraphicsStyleType enum crosses as its underlying integer.
		/// Its member values must therefore match the server's numbering exactly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type { 
[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		/// <summary>
		/// A false result is simply returned to the caller. Failures the server reports through an
		/// HRESULT are raised by the interop layer as exceptions instead, so callers need to handle
		/// both outcomes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
bool Clear();

		/// <summary>
		/// The source must be another GraphBorderOptionsStyle, passed in-only as an interface
		/// pointer. Its DispId comes from a different range than the _IGStyle members above it, so
		/// a new member added here must take a free number in that range.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809344)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GraphBorderOptionsStyle Style);
    }
    
/// <summary>
/// Shares the repeated _IGStyle members with GraphBorderOptionsStyle, then adds two sub-style
/// properties. The GUID differs, so COM treats the two interfaces as distinct even where their
/// members coincide.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags) (4160)))]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0C9-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
public interface GraphBorderStyle : _IGStyle
 {
/// <summary>
/// Repeated in the same order as in the sibling interface. The vtable slot of every later member,
/// including BorderOptions and Line, depends on this order, so inserting or reordering members
/// shifts every call made through the vtable.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application { 
[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent { 
[System.Runtime.InteropServices.DispIdAttribute(1610743809)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name { 
[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;
[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
[param: System.Runtime.InteropServices.InAttribute()]
[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
set;}

		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles { 
[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type { 
[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
get;}

		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
bool Clear();

		/// <summary>
		/// Accepts only a GraphBorderStyle, so a border style cannot be filled from a
		/// GraphBorderOptionsStyle through this call, even though both carry the same _IGStyle
		/// members.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809344)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] GraphBorderStyle Style);
        /// <summary>
        /// A get/put pair on one DispId that returns or replaces a sub-style as an interface
        /// pointer. Reading it and then writing back the same object hands the server the reference
        /// it gave out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        GraphBorderOptionsStyle BorderOptions {
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
            get; 
            // [In] on the interface parameter means the pointer is passed to the server once and
            // is never written back into the caller's variable.
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
            set;}

		/// <summary>
		/// Same get/put shape as BorderOptions, with its own DispId. The LineStyle returned can be
		/// edited in place or swapped out wholesale through the setter.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        LineStyle Line {
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
            get; 
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
            set;}
    }
    
    /// <summary>
    /// Values are implicit, so scgCategorySingle is 0 and scgCategoryDouble is 1. These integers
    /// are what crosses to COM, so inserting or reordering members changes what the server
    /// receives.
    /// </summary>
    public enum GraphCategoryLayout
 {
        
scgCategorySingle,
        
scgCategoryDouble,
    }
    
/// <summary>
/// TypeLibTypeFlags 2 is FCanCreate and ClassInterfaceType 0 is None, so new GraphClass() creates
/// the COM object registered under this GUID and no extra class interface is generated.
/// ComSourceInterfaces names GraphEvents as the event source; the string ends in \0 because the
/// attribute takes a null-separated list of interface names.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags) (2)))]
    [System.Runtime.InteropServices.GuidAttribute("C9E28004-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Runtime.InteropServices.ClassInterfaceType) (0)))]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SolteNor.GraphEvents\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
public class GraphClass : _Graph, SolteNor.Graph, SolteNor.GraphEvents_Event {
/// <summary>
/// Like every member of this class, it is public virtual extern with InternalCall. There is no
/// managed body, and the runtime forwards the call to the COM object through the interface member
/// it implements.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743815)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Save();

/// <summary>
/// Overwrite is an optional VARIANT. When it is omitted, the integer 0 is packed into the VARIANT
/// and the server interprets it. The bool result reports the server's outcome.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743816)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Overwrite);

// Explicit, because the class also carries the Activate event of GraphEvents_Event.
[System.Runtime.InteropServices.DispIdAttribute(1610743817)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
extern  void _Graph.Activate();

/// <summary>
/// Both parameters are optional VARIANTs with no declared default. An omitted argument is passed as
/// Type.Missing, so the server applies its own behaviour instead of receiving a concrete 0 or null.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743820)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Close([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveChanges, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileName);

[System.Runtime.InteropServices.DispIdAttribute(1610743821)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void PrintOut();

/// <summary>
/// Copy, Paste and Cut take no arguments, so what they act on is chosen entirely by the server, not
/// by anything passed from managed code.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743822)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Copy();

[System.Runtime.InteropServices.DispIdAttribute(1610743823)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Paste();

[System.Runtime.InteropServices.DispIdAttribute(1610743824)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Cut();

/// <summary>
/// The file name goes to the server as an in-only BSTR. The managed side does no path checks, so a
/// bad path is reported only by the server.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743838)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void AddEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

[System.Runtime.InteropServices.DispIdAttribute(1610743840)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void RunEvent();

/// <summary>
/// Takes a strongly typed Graph interface pointer, so only graph objects compile here. MergeGraph
/// below takes a VARIANT instead and accepts any value at compile time.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743842)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void ReplaceContent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.Graph Graph);

/// <summary>
/// The graph is passed as a VARIANT, so type checking moves to the server. Passing something that
/// is not a graph compiles, and any failure shows up only when the call runs.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743843)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void MergeGraph([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Graph);

[System.Runtime.InteropServices.DispIdAttribute(1610743844)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void Recalculate();

        /// <summary>
        /// Destination is an [In, Out] ref VARIANT, so the server can replace it and the new value
        /// is copied back after the call. Omitted DestType, Width, Height and Level become
        /// scgExportExDestAuto, 0, 0 and scgExportExDetailNone. XMLContextIn is an optional ref,
        /// which C# lets COM callers leave out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  object ExportEx([System.Runtime.InteropServices.In()] STATISTICA.FileFormat Format, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object @Destination,
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(SolteNor.ExportExDestination.scgExportExDestAuto)] SolteNor.ExportExDestination DestType,
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] int @Width,
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] int @Height,
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(SolteNor.ExportExDetailLevel.scgExportExDetailNone)] SolteNor.ExportExDetailLevel Level,
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XMLContextIn);

/// <summary>
/// C# cannot declare a property with an index argument, so the header property is split into get_
/// and set_ methods marked SpecialName. They share one DispId, which COM treats as the get and put
/// of a single property indexed by Placement.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743849)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  string get_PrintHeader([System.Runtime.InteropServices.In()] SolteNor.GraphPrintHeaderPlacement Placement);

        /// <summary>
        /// Placement selects which header is written, and Text comes last because a COM property
        /// put passes its new value after the index arguments.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void set_PrintHeader([System.Runtime.InteropServices.In()] SolteNor.GraphPrintHeaderPlacement Placement, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

/// <summary>
/// Same get/put split as the header, on its own shared DispId and indexed by
/// GraphPrintFooterPlacement. Header and footer placements are separate enums, so one cannot be
/// passed where the other is expected.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743851)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  string get_PrintFooter([System.Runtime.InteropServices.In()] SolteNor.GraphPrintFooterPlacement Placement);

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void set_PrintFooter([System.Runtime.InteropServices.In()] SolteNor.GraphPrintFooterPlacement Placement, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

/// <summary>
/// bOverwrite defaults to false here, as Overwrite does in SaveAsPDFEx, but SaveAsPDFCustom
/// defaults Overwrite to true. Callers who rely on the default therefore get different overwrite
/// behaviour depending on which method they call.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743853)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAsPDF([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] bool bOverwrite = false);

/// <summary>
/// SaveAsVersion6X, SaveAsVersion7X and SaveAsFormat follow the SaveAs pattern: a BSTR file name,
/// an Overwrite VARIANT that becomes integer 0 when omitted, and a bool result.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743855)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAsVersion6X([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Format is a GraphFileFormat enum sent as its integer value, so its members must line up
        /// with the server's numbering.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAsFormat([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] SolteNor.GraphFileFormat Format, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Overwrite);

[System.Runtime.InteropServices.DispIdAttribute(1610743857)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAsVersion7X([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((int) (0)))] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// TypeLibFuncFlags 64 is FHidden, which hides the member from type-library browsers
        /// without changing how it is called. This is a read-only indexed property surfaced as a
        /// method, taking the index no.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  SolteNor.Category get_Category([System.Runtime.InteropServices.In()] int no);

/// <summary>
/// VariablesMin and VariablesMax are hidden indexed getters on consecutive DispIds, each taking a
/// varindex. Reading both values for one variable means passing the same varindex to each call.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743864)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  double get_VariablesMin([System.Runtime.InteropServices.In()] int varindex);

[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743865)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  double get_VariablesMax([System.Runtime.InteropServices.In()] int varindex);

/// <summary>
/// A read-only indexed property surfaced as a method. There is no set_Plot, so plots cannot be
/// replaced through this member, only fetched as typed Plot interfaces.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743867)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  SolteNor.Plot get_Plot([System.Runtime.InteropServices.In()] int pos);

[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743869)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  SolteNor.Variable get_FirstPlotVariable([System.Runtime.InteropServices.In()] int pos);

        /// <summary>
        /// Hidden. Plots and Points are System.Array values marked [In], so the server reads them
        /// but any changes it makes are not copied back. nFlags is a plain int whose bits the
        /// server interprets, and nAction crosses as the integer of its BrushingAction value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  void UpdatePoints([System.Runtime.InteropServices.In()] int nFlags, [System.Runtime.InteropServices.In()] SolteNor.BrushingAction nAction, [System.Runtime.InteropServices.In()] System.Array Plots, [System.Runtime.InteropServices.In()] System.Array Points);

/// <summary>
/// Portrait defaults to true and Overwrite to false. C# default values are compiled into each call
/// site, so changing them here affects only code rebuilt against this declaration.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743871)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  bool SaveAsPDFEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In()] bool Portrait = true, [System.Runtime.InteropServices.In()] bool Overwrite = false);

/// <summary>
/// IncreaseFont and DecreaseFont take no arguments, so the size of each step is decided by the
/// server.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743874)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void IncreaseFont();

[System.Runtime.InteropServices.DispIdAttribute(1610743875)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void DecreaseFont();

        /// <summary>
        /// Every parameter after FileName has a C# default: scPDFLandscape, Width 2159, Length 2794
        /// and Overwrite true. A call with only a file name therefore sends all four of those
        /// values, including Overwrite true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  bool SaveAsPDFCustom(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName,
                [System.Runtime.InteropServices.In()] STATISTICA.PDFOrientation Orientation = STATISTICA.PDFOrientation.scPDFLandscape,
                [System.Runtime.InteropServices.In()] int Width = 2159,
                [System.Runtime.InteropServices.In()] int Length = 2794,
                [System.Runtime.InteropServices.In()] bool Overwrite = true);

        /// <summary>
        /// The four margins come back through out parameters in left, right, top, bottom order.
        /// SetMargins takes the same order, so values read here can be passed straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743878)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void GetMargins(out int left, out int right, out int top, out int bottom);

        [System.Runtime.InteropServices.DispIdAttribute(1610743879)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void SetMargins([System.Runtime.InteropServices.In()] int left, [System.Runtime.InteropServices.In()] int right, [System.Runtime.InteropServices.In()] int top, [System.Runtime.InteropServices.In()] int bottom);

        /// <summary>
        /// The spreadsheet arrives through an out interface parameter rather than a return value,
        /// and the runtime wraps it like any other returned interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743883)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void BrushSubset([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out STATISTICA._Spreadsheet Subset);

        /// <summary>
        /// An indexed getter taking Format plus Width and Height that default to 0. The content
        /// comes back as a VARIANT, so callers must check the actual type of the returned object
        /// before using it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743884)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  object get_ContentDataEx(
                [System.Runtime.InteropServices.In()] STATISTICA.FileFormat Format,
                [System.Runtime.InteropServices.In()] int Width = 0,
                [System.Runtime.InteropServices.In()] int Height = 0);

        /// <summary>
        /// X and Y are filled through out parameters, and nothing is returned. Compare
        /// GetLastMouseClickedCoordinates, which reports X and Y as doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743886)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void GetLastMouseClickedPoint(out int X, out int Y);

/// <summary>
/// hint is optional and marked IDispatchConstant, so when it is omitted the runtime passes a null
/// IDispatch rather than Type.Missing. X and Y come back as doubles through out parameters.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743887)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  void GetLastMouseClickedCoordinates(out double X, out double Y, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.IDispatchConstantAttribute()] object hint);

/// <summary>
/// Returns an IDispatch-typed object, so the element's kind is known only at run time. Callers must
/// test or cast the result, or use late binding, before touching its members.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743888)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  object get_GraphElementAt([System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y);

        /// <summary>
        /// Hidden getter whose flags default to 0u. get_AllLayoutsList takes a flags argument of
        /// the same type after its index n, with the same default.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743889)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  int get_AllLayoutsCount([System.Runtime.InteropServices.In()] uint flags = 0u);

[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743890)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags) (64)))]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  SolteNor.Layout get_AllLayoutsList([System.Runtime.InteropServices.In()] int n, [System.Runtime.InteropServices.In()] uint flags = 0u);

        /// <summary>
        /// bForRecording is an in-only flag. The string the server produces is copied into
        /// RecordedMacro as a BSTR when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  bool ShowGraphOptionsDialog(
                [System.Runtime.InteropServices.In()] bool bForRecording,
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string RecordedMacro);

        /// <summary>
        /// Unlike ExportEx, Destination here is an in-only VARIANT, so nothing the server does to
        /// it is copied back. Level defaults to scgExportSvgOnly, and Width and Height default to
        /// 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  void ExportSVG(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination,
                [System.Runtime.InteropServices.In()] SolteNor.ExportSvgDetailLevel Level = SolteNor.ExportSvgDetailLevel.scgExportSvgOnly,
                [System.Runtime.InteropServices.In()] int Width = 0,
                [System.Runtime.InteropServices.In()] int Height = 0);

/// <summary>
/// Four required bool flags come first, then Color and Marker, which are sent as 65535u when
/// omitted. The result is a 64-bit unsigned value whose meaning the server defines.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
[System.Runtime.InteropServices.DispIdAttribute(1610743894)]
[System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
public virtual extern  ulong get_PointState(
                [System.Runtime.InteropServices.In()] bool mark,
                [System.Runtime.InteropServices.In()] bool label,
                [System.Runtime.InteropServices.In()] bool exclud,
                [System.Runtime.InteropServices.In()] bool hiddn,
                [System.Runtime.InteropServices.In()] uint Color = 65535u,
                [System.Runtime.InteropServices.In()] uint Marker = 65535u);

        /// <summary>
        /// The spreadsheet argument is a VARIANT, so any value compiles here. The result is a BSTR
        /// that the runtime converts to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610743897)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  string get_SpotfireData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object spreadsheet);

        /// <summary>
        /// Text is sent in-only as a BSTR and a separate string is returned, so the caller's
        /// argument is never modified.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743899)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions) (4096)))]
        public virtual extern  string StripFormatting(
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

/// <summary>
/// Every event is extern with no accessor bodies. Adding or removing a handler is done by the
/// runtime's COM wrapper against the GraphEvents source interface named on the class, and handlers
/// run when the server raises the matching event.
/// </summary>
public virtual extern event GraphEvents_OpenEventHandler Open;
public virtual extern event GraphEvents_ActivateEventHandler Activate;
public virtual extern event GraphEvents_DeactivateEventHandler Deactivate;
public virtual extern event GraphEvents_SelectionChangeEventHandler SelectionChange;
public virtual extern event GraphEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
public virtual extern event GraphEvents_BeforeRightClickEventHandler BeforeRightClick;
public virtual extern event GraphEvents_BeforeCloseEventHandler BeforeClose;
public virtual extern event GraphEvents_BeforeSaveEventHandler BeforeSave;
public virtual extern event GraphEvents_BeforePrintEventHandler BeforePrint;
public virtual extern event GraphEvents_OnCloseEventHandler OnClose;
public virtual extern event GraphEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
public virtual extern event GraphEvents_OnEODragSelectEventHandler OnEODragSelect;
public virtual extern event GraphEvents_OnEODragEventHandler OnEODrag;
public virtual extern event GraphEvents_OnEODragEndEventHandler OnEODragEnd;
public virtual extern event GraphEvents_CaseStatesChangeEventHandler CaseStatesChange;
public virtual extern event GraphEvents_OnToolTipDisplayEventHandler OnToolTipDisplay;
public virtual extern event GraphEvents_OnPointSelectEventHandler OnPointSelect;
public virtual extern event GraphEvents_OnScaleChangeEventHandler OnScaleChange;
public virtual extern event GraphEvents_OnCalculateFit2DEventHandler OnCalculateFit2D;
public virtual extern event GraphEvents_OnCalculateFit3DEventHandler OnCalculateFit3D;
public virtual extern event GraphEvents_OnLegendSelectEventHandler OnLegendSelect;
public virtual extern event GraphEvents_OnGroupingSelectEventHandler OnGroupingSelect;
public virtual extern event GraphEvents_OnReferenceLineMovedEventHandler OnReferenceLineMoved;
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743900)]
        public virtual extern GraphObject GraphObject { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743900)] get; }
            // Called by the Data Miner Recipe; its DispId is not confirmed.
            [DispId(1610747130)]
            public virtual extern STATISTICA.Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747130)] get; }
        // Called by the Weight of Evidence solution; see _Graph.
        [DispId(1610743901)]
        public virtual extern Titles Titles { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743901)] get; }

            // Members used by sta_net_DMModel (see the interface); no DispIds known.
            public virtual extern dynamic Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
            /// <summary>
            /// Typed dynamic, so member access on the returned value is bound at run time. A wrong
            /// member name fails only when that line executes, and values assigned through the
            /// setter are likewise unchecked at compile time.
            /// </summary>
            public virtual extern dynamic Content { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        }
}
