/*
 * Declares managed views of COM automation interfaces and enums for a graphing object model, so
 * .NET code can call the native component through runtime-callable wrappers. Each interface is a
 * ComImport declaration whose members have no managed body, and each call is routed to the vtable
 * slot that matches the member's declaration position. In each interface, members with 0x6001xxxx
 * DispIds are declared first and 0x6002xxxx members follow; reordering, inserting or removing a
 * member shifts every later slot and binds calls to the wrong native function. The enums supply
 * the integer values passed through parameters such as matrix layout. Since no member sets
 * PreserveSig, a failing HRESULT surfaces as an exception, and a declared return type is the
 * native out-retval value.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Dual, dispatchable interface (TypeLibType 0x1040 is FDual | FDispatchable), so it can be
    /// called through the vtable or late-bound through IDispatch with the DispIds below. CopyFrom
    /// accepts only another GraphMarginStyle, so this declaration offers no copy between different
    /// style kinds.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("C9E2B0C3-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GraphMarginStyle : _IGStyle
    {
        /// <summary>
        /// Marshaled as an interface pointer, so the getter yields a typed STATISTICA._Application
        /// wrapper instead of a late-bound object.
        /// </summary>
        [DispId(0x60010000)]
        STATISTICA._Application Application
        {
            // InternalCall with MethodCodeType.Runtime tells the CLR there is no IL body: the
            // runtime forwards the call to the COM object, as with every accessor and method in
            // this document.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returned as IDispatch and typed object, so callers must cast or late-bind to use the
        /// parent; this declaration does not fix its concrete type.
        /// </summary>
        [DispId(0x60010001)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Name is read-write here, while GraphObject and GraphPane expose only a getter under the
        /// same DispId.
        /// </summary>
        [DispId(0x60010002)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The new value goes in as a BSTR only; nothing is passed back through this parameter.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60010004)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-only; the enum crosses as its underlying integer value.
        /// </summary>
        [DispId(0x60010005)]
        SolteNor.GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
            get;
        }
        /// <summary>
        /// The bool is the method's retval, so false is a result reported by the component, not an
        /// error code; failures arrive as exceptions instead.
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Clear();
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SolteNor.GraphMarginStyle Style);
    }

    /// <summary>
    /// Values are explicit because they cross to native code as integers: declaration order does
    /// not matter (Rectangle is listed first but is 1), only the numbers must stay as they are.
    /// </summary>
    public enum GraphMatrixLayout
    {
        scgMatrixRectangle = 1,
        scgMatrixSquare = 0
    }

    /// <summary>
    /// Passed as 0 or 1 wherever a GraphMatrixType is expected; changing a value changes what the
    /// component receives.
    /// </summary>
    public enum GraphMatrixType
    {
        scgMatrixFull = 0,
        scgMatrixHalf = 1
    }

    /// <summary>
    /// Members keep the names and values they have; the integer is what matters to the native side.
    /// </summary>
    public enum GraphMinorUnitsMode
    {
        scgMinorUnitsModeAuto = 0,
        sgcMinorUnitsModeManual = 1
    }

    /// <summary>
    /// Dual, dispatchable interface for one graph object, linking to its document, parent graph,
    /// window, titles, content, extra objects and style, plus creators for several content kinds.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("C9E2B0CC-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GraphObject : _IObjectElement
    {
        [DispId(0x60010000)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010001)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(0x60010002)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Typed as Graph, unlike ParentGraph below which is a GraphObject, so an object can reach
        /// both its document and another graph object.
        /// </summary>
        [DispId(0x60010003)]
        SolteNor.Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010006)]
        void DefaultStyle();
        /// <summary>
        /// inStyle is marshaled as a VARIANT (UnmanagedType.Struct) and marked Optional, so C#
        /// callers may omit it and a missing-argument value is passed instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        void CopyToStyle([Optional, In, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(0x60010008)]
        SolteNor.GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-write: the setter passes an interface pointer in, while the getter returns a typed
        /// GraphObjectStyle wrapper.
        /// </summary>
        [DispId(0x60020000)]
        SolteNor.GraphObjectStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60020002)]
        SolteNor.GraphWindow GraphWindow
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60020003)]
        SolteNor.Titles Titles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60020004)]
        SolteNor.GraphicsContentType TypeContent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
            get;
        }
        /// <summary>
        /// Returned as IDispatch and typed object, so a caller must cast or late-bind before using
        /// it.
        /// </summary>
        [DispId(0x60020005)]
        object Content
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(0x60020006)]
        SolteNor.GraphicsObjects ExtraObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Like the other CreateContent methods, returns an IDispatch object typed as object; the
        /// caller chooses the interface to cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContent([In] SolteNor.GraphicsContentType Type);
        /// <summary>
        /// The layout crosses as an integer, e.g. scgMatrixSquare passes 0, together with the row
        /// and column counts as 32-bit ints.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContentMatrix([In] SolteNor.GraphMatrixLayout Type, [In] int NoOfRows, [In] int NoOfColumns);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContentScatterplotPlus();
        /// <summary>
        /// The second parameter is named NoOfCategories but typed GraphCategoryLayout, so callers
        /// pass a value of that enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContentCategory([In] SolteNor.GraphicsContentType Type, [In] SolteNor.GraphCategoryLayout NoOfCategories);
        /// <summary>
        /// CreateContentTableEx below takes the same counts plus a bMargins flag.
        /// </summary>
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContentTable([In] int NoOfRows, [In] int NoOfColumns);
        /// <summary>
        /// Lock, Unlock and IsLocked share the LockGraphFlags type; the password goes in as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        void Lock([In] SolteNor.LockGraphFlags flags, [In, MarshalAs(UnmanagedType.BStr)] string password);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unlock([In] SolteNor.LockGraphFlags flags, [MarshalAs(UnmanagedType.BStr), In] string password);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)]
        bool IsLocked([In] SolteNor.LockGraphFlags flags);
        /// <summary>
        /// TypeLibFunc 0x40 is FHidden: the method is hidden from type-library browsers but still
        /// callable. The four ints are written by the callee, and C# requires out arguments for
        /// each.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetGraphRectangle(out int left, out int top, out int right, out int bottom);
        /// <summary>
        /// Also hidden; two doubles go in by value and two ints come back through out parameters.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        void GetDataPointCoordinates([In] double sx, [In] double sy, out int devx, out int devy);
        /// <summary>
        /// Read-write bool property sharing one DispId between getter and setter.
        /// </summary>
        [DispId(0x60020011)]
        bool DisableBrushing
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
            [param: In]
            set;
        }
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateContentTableEx([In] int NoOfRows, [In] int NoOfColumns, [In] bool bMargins);
        /// <summary>
        /// Both the argument and the result are BSTRs; the returned string is a new managed copy
        /// produced by the marshaller.
        /// </summary>
        [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([MarshalAs(UnmanagedType.BStr), In] string Text);
    }

    /// <summary>
    /// Dual, dispatchable interface grouping per-part styles; each sub-style is read and replaced
    /// as an interface pointer, and CopyFrom accepts only another GraphObjectStyle.
    /// </summary>
    [ComImport, Guid("C9E2B0CD-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType((short) 0x1040)]
    public interface GraphObjectStyle : _IGStyle
    {
        [DispId(0x60010000)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010001)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(0x60010002)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x60010004)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010005)]
        SolteNor.GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
            get;
        }
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Clear();
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SolteNor.GraphObjectStyle Style);
        /// <summary>
        /// Named GraphWindow but typed GraphWindowStyle, unlike GraphObject.GraphWindow which
        /// returns a GraphWindow.
        /// </summary>
        [DispId(0x60020001)]
        SolteNor.GraphWindowStyle GraphWindow
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Typed TitlesStyle, whereas GraphObject.Titles returns a Titles object.
        /// </summary>
        [DispId(0x60020003)]
        SolteNor.TitlesStyle Titles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Property Presentation carries a LayoutStyle; the name and type differ, so search by
        /// either when tracing uses.
        /// </summary>
        [DispId(0x60020005)]
        SolteNor.LayoutStyle Presentation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Dual, dispatchable interface for a pane that holds a graph and has a position and rectangle.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("C9E2B10A-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GraphPane : _IObjectPropBase
    {
        [DispId(0x60010000)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010001)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(0x60010002)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0x60010003)]
        SolteNor.Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The getter returns a GraphObject, while SetGraph and SetGraph2 take a Graph, so what is
        /// read back is not the type that was passed in.
        /// </summary>
        [DispId(0x60020000)]
        SolteNor.GraphObject Graph
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGraph([MarshalAs(UnmanagedType.Interface), In] SolteNor.Graph Graph);
        /// <summary>
        /// position, left, top, Width and Height are read-only; GetLocation returns the last four
        /// in one call.
        /// </summary>
        [DispId(0x60020002)]
        int position
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
            get;
        }
        [DispId(0x60020003)]
        int left
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
            get;
        }
        [DispId(0x60020004)]
        int top
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
            get;
        }
        [DispId(0x60020005)]
        int Width
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
            get;
        }
        [DispId(0x60020006)]
        int Height
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
            get;
        }
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLocation(out int left, out int top, out int Width, out int Height);
        /// <summary>
        /// SetLocation passes left, top, Width and Height in one call, since none of the matching
        /// properties has a setter.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLocation([In] int left, [In] int top, [In] int Width, [In] int Height);
        /// <summary>
        /// SetGraph2 passes the same Graph as SetGraph plus an extra int subGraph.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetGraph2([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Graph, [In] int subGraph);
    }
}
