/*
 * Declares the dual COM interface of a graph document. It covers saving and exporting in several
 * formats, clipboard, print headers and margins, brushing, hit testing of mouse clicks, and access
 * to plots, layouts, titles and the window. The runtime forwards each call to the COM object:
 * early-bound calls by vtable slot in declaration order, late-bound calls by DispId. The Graph
 * interface joins this one with the graph's events, and other interfaces such as _AxesBase return
 * Graph, so members declared here are what those callers reach.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// The Graph interface carries this same Guid, so asking the COM object for Graph yields this
    /// interface's vtable; the two Guids must stay equal.
    /// </summary>
    [Guid("C9E2B000-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _Graph
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void Save();

        /// <summary>
        /// Overwrite is a VARIANT that becomes the integer 0 when omitted. The bool result travels
        /// as a VARIANT_BOOL and is converted by the marshaler.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAs([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][MarshalAs(UnmanagedType.Struct)][Optional][DefaultParameterValue(0)] object Overwrite);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        /// <summary>
        /// Both parameters are optional VARIANTs without a default value, so an omitted argument is
        /// sent as the missing-parameter marker (Type.Missing), not as null.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In][MarshalAs(UnmanagedType.Struct)][Optional] object SaveChanges, [In][MarshalAs(UnmanagedType.Struct)][Optional] object FileName);

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrintOut();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void Copy();

        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Paste();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void Cut();

        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddEvent([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RunEvent();

        /// <summary>
        /// ReplaceContent demands a Graph interface pointer, while MergeGraph below takes a VARIANT
        /// and so accepts any object the marshaler can wrap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        void ReplaceContent([In][MarshalAs(UnmanagedType.Interface)] Graph Graph);

        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MergeGraph([In][MarshalAs(UnmanagedType.Struct)] object Graph);

        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Recalculate();

        /// <summary>
        /// Destination and XMLContextIn are passed by reference, so anything the call writes back
        /// lands in the caller's variables. C# lets COM callers drop the ref keyword here and leave
        /// out XMLContextIn entirely. An omitted DestType, Width, Height or Level takes the value
        /// in its attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610743848)]
        object ExportEx([In] STATISTICA.FileFormat Format, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Destination, [In][Optional][DefaultParameterValue(ExportExDestination.scgExportExDestAuto)] ExportExDestination DestType, [In][Optional][DefaultParameterValue(0)] int Width, [In][Optional][DefaultParameterValue(0)] int Height, [In][Optional][DefaultParameterValue(ExportExDetailLevel.scgExportExDetailNone)] ExportExDetailLevel Level, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object XMLContextIn);

        /// <summary>
        /// The header text is a parameterized COM property, split into get_ and set_ methods that
        /// share one DispId. Placement picks which header, and late-bound callers see a single
        /// PrintHeader property with a get and a put.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintHeader([In] GraphPrintHeaderPlacement Placement);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        void set_PrintHeader([In] GraphPrintHeaderPlacement Placement, [MarshalAs(UnmanagedType.BStr)][In] string Text);

        /// <summary>
        /// Same pattern as the header pair, keyed by GraphPrintFooterPlacement.
        /// </summary>
        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintFooter([In] GraphPrintFooterPlacement Placement);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743851)]
        void set_PrintFooter([In] GraphPrintFooterPlacement Placement, [MarshalAs(UnmanagedType.BStr)][In] string Text);

        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAsPDF([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][Optional][DefaultParameterValue(false)] bool bOverwrite);

        [DispId(1610743855)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAsVersion6X([In][MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)][In][Optional][DefaultParameterValue(0)] object Overwrite);

        [DispId(1610743856)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAsFormat([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] GraphFileFormat Format, [In][Optional][MarshalAs(UnmanagedType.Struct)][DefaultParameterValue(0)] object Overwrite);

        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAsVersion7X([MarshalAs(UnmanagedType.BStr)][In] string FileName, [MarshalAs(UnmanagedType.Struct)][In][Optional][DefaultParameterValue(0)] object Overwrite);

        /// <summary>
        /// FHidden hides this member from type library browsers but does not block calls; the same
        /// holds for the other hidden members below.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        Category get_Category([In] int no);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743864)]
        double get_VariablesMin([In] int varindex);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743865)]
        double get_VariablesMax([In] int varindex);

        /// <summary>
        /// Like the other get_ methods that take an argument, this is a parameterized COM property
        /// exposed as a method, because a C# interface cannot declare a named indexed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743867)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Plot get_Plot([In] int pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743869)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_FirstPlotVariable([In] int pos);

        [DispId(1610743870)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void UpdatePoints([In] int nFlags, [In] BrushingAction nAction, [In] global::System.Array Plots, [In] global::System.Array Points);

        /// <summary>
        /// When omitted, Overwrite becomes false here but true in SaveAsPDFCustom. Switching
        /// between the two methods therefore changes what an omitted argument does. Portrait
        /// defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743871)]
        bool SaveAsPDFEx([In][MarshalAs(UnmanagedType.BStr)] string FileName, [Optional][In][DefaultParameterValue(true)] bool Portrait, [DefaultParameterValue(false)][Optional][In] bool Overwrite);

        [DispId(1610743874)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncreaseFont();

        [DispId(1610743875)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DecreaseFont();

        /// <summary>
        /// All parameters after FileName use DefaultParameterValue attributes, so callers can omit
        /// them. Width 2159 and Length 2794 are the default page size in the server's units.
        /// </summary>
        [DispId(1610743876)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAsPDFCustom([MarshalAs(UnmanagedType.BStr)][In] string FileName, [In][Optional][DefaultParameterValue(STATISTICA.PDFOrientation.scPDFLandscape)] STATISTICA.PDFOrientation Orientation, [In][Optional][DefaultParameterValue(2159)] int Width, [Optional][DefaultParameterValue(2794)][In] int Length, [Optional][In][DefaultParameterValue(true)] bool Overwrite);

        /// <summary>
        /// Fills four out parameters in the order left, right, top, bottom. SetMargins takes the
        /// same order, so values read here can be written back unchanged.
        /// </summary>
        [DispId(1610743878)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMargins(
          out int left,
          out int right,
          out int top,
          out int bottom);

        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMargins([In] int left, [In] int right, [In] int top, [In] int bottom);

        /// <summary>
        /// The spreadsheet comes back through an out parameter rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743883)]
        void BrushSubset([MarshalAs(UnmanagedType.Interface)] out STATISTICA._Spreadsheet Subset);

        /// <summary>
        /// Width and Height become 0 when omitted; the data returns as a VARIANT mapped to object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610743884)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object get_ContentDataEx([In] STATISTICA.FileFormat Format, [Optional][DefaultParameterValue(0)][In] int Width, [Optional][DefaultParameterValue(0)][In] int Height);

        /// <summary>
        /// Gives integer X and Y, while the next method gives double coordinates.
        /// </summary>
        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLastMouseClickedPoint(out int X, out int Y);

        /// <summary>
        /// Because hint is marked IDispatchConstant, omitting it makes C# pass a null IDispatch
        /// wrapper rather than a missing-parameter marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743887)]
        void GetLastMouseClickedCoordinates(
          out double X,
          out double Y,
          [Optional][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant][In] object hint);

        /// <summary>
        /// Marshaled as IDispatch, so the element arrives as a plain object that can be used late
        /// bound or after a cast.
        /// </summary>
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_GraphElementAt([In] int X, [In] int Y);

        /// <summary>
        /// The count and list methods both take flags, which become 0u when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743889)]
        int get_AllLayoutsCount([Optional][DefaultParameterValue(0u)][In] uint flags);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743890)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layout get_AllLayoutsList([In] int n, [Optional][DefaultParameterValue(0u)][In] uint flags);

        /// <summary>
        /// Besides the bool result, this returns a macro string through an out BSTR. A C# caller
        /// must supply a variable for RecordedMacro even when bForRecording is false.
        /// </summary>
        [DispId(1610743891)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ShowGraphOptionsDialog([In] bool bForRecording, [Out][MarshalAs(UnmanagedType.BStr)] out string RecordedMacro);

        /// <summary>
        /// Defaults are written as C# default values instead of DefaultParameterValue attributes.
        /// Both forms emit the same optional-parameter metadata, so callers see no difference.
        /// </summary>
        [DispId(1610743892)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportSVG([MarshalAs(UnmanagedType.Struct)][In] object Destination, [In] ExportSvgDetailLevel Level = ExportSvgDetailLevel.scgExportSvgOnly, [In] int Width = 0, [In] int Height = 0);

        /// <summary>
        /// The four bool flags are required; Color and Marker become 65535 when omitted. The result
        /// is an unsigned 64-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743894)]
        ulong get_PointState(
          [In] bool mark,
          [In] bool label,
          [In] bool exclud,
          [In] bool hiddn,
          [In] uint Color = 65535u,
          [In] uint Marker = 65535u);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743897)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_SpotfireData([In][MarshalAs(UnmanagedType.Struct)] object spreadsheet);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743899)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([In][MarshalAs(UnmanagedType.BStr)] string Text);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743900)]
        GraphObject GraphObject { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743900)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747130)]
        STATISTICA.Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747130)] get; }
        // Called by the Weight of Evidence solution: the graph's titles (as GraphObject.Titles); its DispId is not confirmed.
        [DispId(1610743901)]
        Titles Titles { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743901)] get; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Name { get; set; }
        /// <summary>
        /// Content and Name above it have no DispId attribute, so their vtable slots after Titles,
        /// in the order written, are all that tie them to the server. Each dynamic compiles to
        /// object, marshaled as a VARIANT, and member access on the values is bound at run time.
        /// </summary>
        dynamic Content { get; set; }
    }
}
