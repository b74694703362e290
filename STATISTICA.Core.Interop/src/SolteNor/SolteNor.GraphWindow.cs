/*
 * Declares the early-bound .NET view of a group of COM graph objects: enums for print header and
 * footer placement and for graphics content, then interfaces for a pane collection, a selection
 * condition, a graph table, a graph window and the window's style. None of the interfaces has a
 * body, so the runtime routes each call to the matching vtable slot of the COM object, and the
 * DispIds serve late-bound IDispatch callers. The objects reach one another through properties. A
 * table exposes its GraphPanes, and the pane collection adds, inserts, extracts and removes Graph
 * objects. A window reads or replaces its GraphWindowStyle, whose read-write sub-styles stand
 * beside the window's read-only parts. MarshalAs attributes fix how strings, interface pointers
 * and variants cross the boundary.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///Printing header placement options.
    ///</summary>
    public enum GraphPrintHeaderPlacement {

        /// <summary>
        /// The header values run 0 to 2, and the footer values in GraphPrintFooterPlacement
        /// continue at 3 to 5, so no header value equals a footer value. Casting an int from one
        /// enum's range into the other enum gives an unnamed value, for example
        /// (GraphPrintFooterPlacement)0.
        /// </summary>
        scGraphPrintHeaderLeft = 0,

        scGraphPrintHeaderCenter = 1,

        scGraphPrintHeaderRight = 2,
    }

    /// <summary>
    ///Printing footer placement options.
    ///</summary>
    public enum GraphPrintFooterPlacement {

        /// <summary>
        /// Footer numbering starts where header numbering ends, so a single int can hold either
        /// kind and the range tells them apart: 0 to 2 is a header placement and 3 to 5 is a footer
        /// placement.
        /// </summary>
        scGraphPrintFooterLeft = 3,

        scGraphPrintFooterCenter = 4,

        scGraphPrintFooterRight = 5,
    }

    /// <summary>
    ///Graphics content type.
    ///</summary>
    public enum GraphicsContentType {

        /// <summary>
        /// Zero is the empty content, so a default-initialized field or a fresh array element of
        /// this enum reads as scgEmptyContent, not as a graph kind.
        /// </summary>
        scgEmptyContent = 0,

        /// <summary>
        /// Values 1 to 8 name the content kinds with no gaps, so any int outside 0 to 8 cast to
        /// this enum has no name.
        /// </summary>
        scg2DGraph = 1,

        scg3DScatterplot = 2,

        scgTernaryGraph = 3,

        scg3DLineGraph = 4,

        scg3DHistogram = 5,

        scgMatrixGraph = 6,

        scgIconGraph = 7,

        /// <summary>
        /// scgGraphTable is the highest value at 8, and gctNative below adds no ninth kind but a
        /// second name for 1. It compares equal to scg2DGraph, a switch cannot list both as
        /// separate case labels, and Enum.ToString or Enum.GetName on 1 may return either name.
        /// </summary>
        scgGraphTable = 8,
        // the name stat.exe uses for a 2D graph
        gctNative = scg2DGraph,
    }

    /// <summary>
    ///Collection of graph panes.
    ///</summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B10B-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GraphPanes : _IObjectPropBase, System.Collections.IEnumerable {

        /// <summary>
        ///Returns an Application object for globals.
        ///</summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            // Calls bind to vtable slots in declaration order, so inserting, removing or
            // reordering any member of this interface sends every later call to the wrong slot.
            // The DispId attributes only matter to late-bound IDispatch callers.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Return the parent object.
        ///</summary>
        [DispId(1610743809)]
        object Parent {
            // Parent is marshaled as a bare IDispatch and typed object, so callers must cast it or
            // use late binding to reach its members.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Graphical element name.
        ///</summary>
        [DispId(1610743810)]
        string Name {
            // Name has only a getter here, so the name cannot be changed through this interface.
            // BStr converts the COM string to a managed string on return.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a selected Graph object.
        ///</summary>
        [DispId(1610743811)]
        Graph GraphDocument {
            // GraphDocument and Application come back as interface pointers wrapped in runtime
            // callable wrappers, and each wrapper keeps its COM object alive until it is released.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns number of object contained.
        ///</summary>
        [DispId(1610809344)]
        int Count {
            // Count opens this interface's own block at 1610809344, while the four members above
            // use 1610743808 to 1610743811, the same four DispIds that GraphTable and GraphWindow
            // give to Application, Parent, Name and GraphDocument.
            [DispId(1610809344)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the returned
        /// IEnumVARIANT into a System.Collections.IEnumerator, which is what lets foreach walk the
        /// panes. FRestricted hides the member from macro browsers but not from .NET callers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can write panes(pos).
        /// PreserveSig is not set, so if the server rejects a pos with a failing HRESULT, the
        /// caller gets an exception rather than a null pane.
        /// </summary>
        [DispId(0)]
        GraphPane this[[In] int pos] {
            // The indexer and AddGraph return GraphPane, but InsertGraph further down returns
            // GraphObject, so code that handles results from both calls works with two different
            // declared types.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Add a graph to the collection.
        ///</summary>
        [DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GraphPane AddGraph([In, MarshalAs(UnmanagedType.Interface)] Graph Graph, [In] int left, [In] int top, [In] int Width, [In] int Height);

        /// <summary>
        ///Extract a graph from the collection.
        ///</summary>
        [DispId(1610809348)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Graph ExtractGraph([In] int pos, [In] bool Copy);

        /// <summary>
        ///Remove a graph from the collection.
        ///</summary>
        [DispId(1610809349)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([In] int pos);

        /// <summary>
        ///Remove all graph from the collection.
        ///</summary>
        [DispId(1610809350)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        ///Insert a graph to the collection.
        ///</summary>
        [DispId(1610809351)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GraphObject InsertGraph([In, MarshalAs(UnmanagedType.Interface)] Graph Graph, [In] int pos);
    }

    /// <summary>
    ///GraphSelectionCondition : definition of a selection condition.
    ///</summary>
    [ComImport]
    [Guid("C9E2B11C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphSelectionCondition : _IObjectBase {

        /// <summary>
        ///Returns an Application object for globals.
        ///</summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            // This interface repeats only Application and GraphDocument before its own members,
            // and gives GraphDocument DispId 1610743809 instead of the 1610743811 used by the
            // other interfaces here. A DispId therefore cannot be carried from one interface to
            // another by member name.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a selected Graph object.
        ///</summary>
        [DispId(1610743809)]
        Graph GraphDocument {
            // GraphDocument has no setter, so a condition's graph can be read but not reassigned
            // through this interface.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Evaluate this condition against a case number.
        ///</summary>
        [DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Evaluate([In] int CaseNo);

        /// <summary>
        ///selected or not.
        ///</summary>
        [DispId(1610809345)]
        bool enabled {
            // enabled is read-write, and its getter and setter share DispId 1610809345. A bool on
            // a COM interface marshals as VARIANT_BOOL by default, so any nonzero value from the
            // server arrives as true.
            [DispId(1610809345)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Each read-write property here uses one DispId for both accessors, and the next
            // member's id is two higher: 1610809345 for enabled, then 1610809347 for
            // IncludeExpression. Evaluate, which has no setter, sits at 1610809344 just before
            // them.
            [DispId(1610809345)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        ///A STATISTICA VB expression that returns True or False.
        ///</summary>
        [DispId(1610809347)]
        string IncludeExpression {
            // The include and exclude expressions cross as plain BStr strings and nothing on the
            // .NET side parses them. A malformed expression surfaces as an exception only if the
            // COM object returns a failing HRESULT.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809347)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning a null string passes a null BStr, and the COM object decides what that
            // means.
            [DispId(1610809347)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        ///A STATISTICA VB expression that returns True or False.
        ///</summary>
        [DispId(1610809349)]
        string ExcludeExpression {
            // ExcludeExpression has the same shape as IncludeExpression with its own DispId pair
            // at 1610809349. Both can be set on one condition, and the COM object decides how they
            // combine in Evaluate.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809349)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809349)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        ///Semicolon separated case list (like "12;26;37").
        ///</summary>
        [DispId(1610809351)]
        string IncludeList {
            // IncludeList takes case numbers as one string, so a list built in code must be joined
            // first. For example, string.Join(";", 4, 9, 15) yields "4;9;15".
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809351)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809351)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        ///Semicolon separated case list (like "12;26;37").
        ///</summary>
        [DispId(1610809353)]
        string ExcludeList {
            // ExcludeList uses the same text format as IncludeList, and 1610809353 is the last
            // DispId in this interface.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809353)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809353)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    ///GraphTable object.
    ///</summary>
    [ComImport]
    [Guid("C9E2B0D0-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphTable {

        /// <summary>
        ///Returns an Application object for globals.
        ///</summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            // Unlike the other interfaces in this file, GraphTable extends no interface, yet it
            // begins with the same four members and DispIds as GraphPanes and GraphWindow.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Return the parent object.
        ///</summary>
        [DispId(1610743809)]
        object Parent {
            // As elsewhere, Parent is typed object over IDispatch and needs a cast or late
            // binding.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Graphical element name.
        ///</summary>
        [DispId(1610743810)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a selected Graph object.
        ///</summary>
        [DispId(1610743811)]
        Graph GraphDocument {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a collection of graph contained.
        ///</summary>
        [DispId(1610743812)]
        GraphPanes Panes {
            // Panes returns the GraphPanes collection declared above, so a table's graphs are
            // reached through that collection's Count, indexer, enumerator, AddGraph and Remove.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IndexerName gives the indexer's accessors the names get_RelativeColumnWidth and
        /// set_RelativeColumnWidth, matching the COM property. C# still calls it as table[no], so
        /// table[2] = 30 writes 30 for column number 2.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("RelativeColumnWidth")]
        [DispId(1610743813)]
        int this[[In] int no] {
            [DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The getter and setter share DispId 1610743813, which is why the row-height pair
            // below is at 1610743815.
            [DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// All indexers of a C# type must share one name, and the row-height property takes the
        /// same single int as the column indexer. It is therefore exposed as a SpecialName accessor
        /// pair, called directly, for example table.get_RelativeRowHeight(3).
        /// </summary>
        [DispId(1610743815)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_RelativeRowHeight([In] int no);

        /// <summary>
        /// The row number comes first and the new Size second, so set_RelativeRowHeight(3, 50)
        /// writes 50 for row 3. Both methods use DispId 1610743815 as the get and put halves of one
        /// COM property.
        /// </summary>
        [DispId(1610743815)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_RelativeRowHeight([In] int no, [In] int Size);
    }

    /// <summary>
    ///GraphWindow object.
    ///</summary>
    [ComImport]
    [Guid("C9E2B0CA-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphWindow : _IObjectElement {

        /// <summary>
        ///Returns an Application object for globals.
        ///</summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            // GraphWindow repeats the same first four members and DispIds as GraphPanes and
            // GraphTable. It then adds style handling at 1610743812 to 1610743816 and the window's
            // parts from 1610809344 on.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Return the parent object.
        ///</summary>
        [DispId(1610743809)]
        object Parent {
            // Parent comes back as a plain IDispatch, whereas ParentGraph below returns a typed
            // GraphObject.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Graphical element name.
        ///</summary>
        [DispId(1610743810)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a selected Graph object.
        ///</summary>
        [DispId(1610743811)]
        Graph GraphDocument {
            // GraphDocument returns Graph, a different declared type from the GraphObject returned
            // by ParentGraph.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns true if the object has local customizations.
        ///</summary>
        [DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();

        /// <summary>
        /// Neither this method nor DefaultStyle takes arguments or returns a value. PreserveSig is
        /// not set, so a failure reaches the caller as an exception.
        /// </summary>
        [DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();

        /// <summary>
        /// DefaultStyle sits at 1610743814, between ActivateStyle and CopyToStyle, and its slot
        /// position must stay there.
        /// </summary>
        [DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        ///Create a copy under the given/specified style.
        ///</summary>
        [DispId(1610743815)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        ///The graph we belong to (graph window to graph).
        ///</summary>
        [DispId(1610743816)]
        GraphObject ParentGraph {
            // ParentGraph returns GraphObject, the same type that GraphPanes.InsertGraph returns.
            // CopyToStyle above marshals its optional argument as a VARIANT, so C# callers may
            // omit it.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///GraphWindowStyle object.
        ///</summary>
        [DispId(1610809344)]
        GraphWindowStyle Style {
            // Style can be read or replaced. The setter passes the given GraphWindowStyle as an
            // interface pointer and shares DispId 1610809344 with the getter, so Margin follows at
            // 1610809346.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809344)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning null passes a null interface pointer. If the server rejects it with a
            // failing HRESULT, the caller gets an exception.
            [DispId(1610809344)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        ///GraphMarginString object.
        ///</summary>
        [DispId(1610809346)]
        GraphMargin Margin {
            // Margin, Background, BorderLine and DocumentMetrics are read-only on the window and
            // typed GraphMargin, Background, GraphBorder and DocumentMetrics. GraphWindowStyle has
            // read-write properties of the same names typed GraphMarginStyle, ColorStyle,
            // GraphBorderStyle and DocumentMetricsStyle.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809346)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Background object.
        ///</summary>
        [DispId(1610809347)]
        Background Background {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809347)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///GraphBorderString object.
        ///</summary>
        [DispId(1610809348)]
        GraphBorder BorderLine {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809348)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///DocumentMetrics object.
        ///</summary>
        [DispId(1610809349)]
        DocumentMetrics DocumentMetrics {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809349)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///For scatterplots a graph alignment always used.
        ///</summary>
        [DispId(1610809350)]
        bool AlignSizeOf2DGraphs {
            // AlignSizeOf2DGraphs is the window's last member, read-write with one DispId,
            // 1610809350, for both accessors, and it crosses as VARIANT_BOOL.
            [DispId(1610809350)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809350)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    ///GraphWindowStyle object.
    ///</summary>
    [ComImport]
    [Guid("C9E2B0CB-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphWindowStyle : _IGStyle {

        /// <summary>
        ///Returns an Application object for globals.
        ///</summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            // GraphWindowStyle extends _IGStyle and declares Application, Parent, Name,
            // GraphicsStyles, Type and Clear in the 1610743808 block before its own members from
            // 1610809344 on.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Return the parent object.
        ///</summary>
        [DispId(1610743809)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Style name.
        ///</summary>
        [DispId(1610743810)]
        string Name {
            // Name has a setter here, unlike GraphWindow.Name, so a style can be renamed. The
            // setter shares DispId 1610743810, so GraphicsStyles follows at 1610743812.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        ///Return the parent style collection.
        ///</summary>
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles {
            // GraphicsStyles returns the containing collection as a typed interface, while Parent
            // comes back as a plain IDispatch.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns the style type.
        ///</summary>
        [DispId(1610743813)]
        GraphicsStyleType Type {
            // Type has no MarshalAs, so the GraphicsStyleType value crosses as its underlying
            // integer. A number the enum does not name still arrives, as an unnamed enum value.
            [DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        ///Returns a cleared(empty) object.
        ///</summary>
        [DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();

        /// <summary>
        ///Copy settings from another style obj.
        ///</summary>
        [DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] GraphWindowStyle Style);

        /// <summary>
        ///GraphMarginString object.
        ///</summary>
        [DispId(1610809345)]
        GraphMarginStyle Margin {
            // CopyFrom, at 1610809344 before this member, accepts only another GraphWindowStyle.
            // Margin and the three properties after it are read-write, each using one DispId for
            // both accessors: 1610809345, 1610809347, 1610809349 and 1610809351.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809345)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809345)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        ///ColorStyle object.
        ///</summary>
        [DispId(1610809347)]
        ColorStyle Background {
            // Background is typed ColorStyle here, whereas the window's Background property is
            // typed Background.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809347)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809347)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        ///GraphBorderString object.
        ///</summary>
        [DispId(1610809349)]
        GraphBorderStyle BorderLine {
            // BorderLine is typed GraphBorderStyle here, whereas the window's BorderLine property
            // is typed GraphBorder.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809349)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809349)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        ///DocumentMetricsString object.
        ///</summary>
        [DispId(1610809351)]
        DocumentMetricsStyle DocumentMetrics {
            // DocumentMetrics, at 1610809351, is the last member of this style interface.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809351)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Like the other style setters, this one passes an interface pointer, and any
            // rejection by the server arrives as an exception.
            [DispId(1610809351)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
