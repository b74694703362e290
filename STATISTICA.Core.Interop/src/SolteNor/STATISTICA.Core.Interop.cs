/*
 * Declares COM interop interfaces and enums that let managed code work with a native component's
 * graph style, custom scale value, data link and document metrics objects. Each interface is a
 * dual interface imported with ComImport, so the runtime forwards every member call to the native
 * object through its vtable, while late-bound callers reach the same members by DispId. Each
 * interface first repeats the members of its base interface, with the base's DispIds, and then
 * declares its own members. The runtime does not merge inherited COM members into a derived
 * interface's vtable. The enums are plain integers passed unchanged to native code.
 */
namespace SolteNor
{
    using STATISTICA;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface id the runtime asks for through QueryInterface when a native
    /// object is cast to this type, so it must match the native definition exactly or the cast
    /// fails.
    /// </summary>
    [ComImport, Guid("C9E2B06F-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomFunction3DParametersStyle : _IGStyle
    {
        /// <summary>
        /// Members with 0x6002xxxx DispIds repeat the base interface in its order. Declaration
        /// order fixes the vtable slot each call uses, so moving, adding or deleting one member
        /// shifts every later member onto the wrong native function.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Get and set share one DispId, as the accessors of a dispatch property do. The string
        /// crosses as a BSTR, which the marshaller allocates and frees on each call.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// No MarshalAs is given, so the enum value goes across as its underlying int.
        /// </summary>
        [DispId(0x60020005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }

        /// <summary>
        /// Without MarshalAs, the bool return is marshalled as a VARIANT_BOOL, the default for COM
        /// interface members. None of the methods use PreserveSig, so a failing HRESULT surfaces as
        /// a COMException rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool Clear();
        /// <summary>
        /// Starts this interface's own 0x6003xxxx range. The argument must itself implement this
        /// interface and is passed as an interface pointer.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CustomFunction3DParametersStyle Style);
    }

    /// <summary>
    /// Entry type returned by the CustomScaleValues indexer and by its Add method.
    /// </summary>
    [ComImport, Guid("C9E2B023-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomScaleValue : _IObjectPropBase
    {
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The lower-case names value and label only affect managed source. Calls still go by
        /// vtable slot, or by DispId when late-bound, so renaming them would not change what native
        /// code receives.
        /// </summary>
        [DispId(0x60030000)]
        double value { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030002)]
        string label { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60030004)]
        bool NumericLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030006)]
        bool TickMark { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030008)]
        bool GridLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6003000a)]
        bool Hidden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Also implements IEnumerable, so a foreach over the collection goes through GetEnumerator
    /// below.
    /// </summary>
    [ComImport, Guid("C9E2B024-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomScaleValues : _IObjectPropBase, System.Collections.IEnumerable
    {
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030000)]
        int Count { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaller wraps the native
        /// IEnumVARIANT in a managed IEnumerator, and FRestricted hides the member from
        /// macro-language clients.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. The accepted index range is decided on the native side and nothing here checks
        /// it.
        /// </summary>
        [DispId(0)]
        CustomScaleValue this[[In] int index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a native interface pointer, which the runtime wraps before handing it to the
        /// caller.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomScaleValue Add();
        /// <summary>
        /// Removal takes the same int index the indexer uses. Any failure HRESULT from the native
        /// side is thrown as a COMException.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void RemoveAll();
    }

    /// <summary>
    /// Derives from _IObjectBase, so only Application and GraphDocument precede its own members.
    /// The interfaces above also repeat Parent and Name.
    /// </summary>
    [ComImport, Guid("C9E2B0A0-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface DataLink : _IObjectBase
    {
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030000)]
        string DataFileName { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60030002)]
        GraphSelectionCondition SelectionConditions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void BreakLinkWithThisFile();
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        int FindIndexByVariableName([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x60030005)]
        int VariablesCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)] get; }

        /// <summary>
        /// IndexerName renames the compiled indexer to VariableName, so callers from other
        /// languages see that name. C# callers still write this[no].
        /// </summary>
        [IndexerName("VariableName"), DispId(0x60030006)]
        string this[[In] int no] { [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// C# cannot declare a named property that takes an argument, so its get and set appear as
        /// SpecialName methods sharing DispId 0x60030007. The setter takes the index first and the
        /// new value second.
        /// </summary>
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_VariableNumberInSpreadsheet([In] int no);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_VariableNumberInSpreadsheet([In] int no, [In] int value);

        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        void LockUpdates();
        /// <summary>
        /// bUpdateNow defaults to true, so a C# call written without an argument passes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        void UnlockUpdates([In] bool bUpdateNow = true);

        [DispId(0x6003000b)]
        int PointLabelsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)] get; }

        /// <summary>
        /// Written as a method for the same reason as get_VariableNumberInSpreadsheet: the native
        /// property takes a pos argument.
        /// </summary>
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        PointLabels get_PointLabels([In] int pos);
        /// <summary>
        /// FHidden keeps the member out of type browsers' listings; it stays callable like any
        /// other member.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        void UseSpreadsheetSelectionConditions();

        [DispId(0x6003000e)]
        SelCondSource SelectionConditionSource { [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] [param: In] set; }

        /// <summary>
        /// Another argument-taking property exposed as a SpecialName get method. No setter is
        /// declared, so managed code can only read it.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        PointStates get_PointStates([In] int pos);
    }

    /// <summary>
    /// Enum values are written out explicitly because they pass to native code as raw integers.
    /// Renumbering any member changes what the native side receives.
    /// </summary>
    public enum DataRange
    {
        scgEntireData = 0,
        scgAxis = 1,
        scgUserDefined = 2
    }

    public enum DataStoreMode
    {
        scgDSMIgnore = 0,
        scgDSMCommon = 1,
        scgDSMSeparate = 2
    }

    public enum DataUpdateType
    {
        scDUAutomatic = 0,
        scDUManual = 1,
        scDULocked = 2
    }

    public enum DateStepUnit
    {
        scgDateStepYear = 0,
        scgDateStepMonth = 1,
        scgDateStepWeek = 2,
        scgDateStepDay = 3,
        scgDateStepHour = 4,
        scgDateStepMinute = 5,
        scgDateStepSecond = 6
    }

    public enum DisplayType
    {
        scgStandardDisplay = 0,
        scg2DProjection = 1,
        scgSpace = 2,
        scgSpectral = 3
    }

    /// <summary>
    /// Derives from _IObjectElement, whose members fill the 0x6002xxxx range, including the style
    /// methods. They sit ahead of this interface's own size, margin and unit members.
    /// </summary>
    [ComImport, Guid("C9E2B0CE-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface DocumentMetrics : _IObjectElement
    {
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        /// <summary>
        /// The argument is marshalled as a VARIANT (UnmanagedType.Struct) and marked Optional, so
        /// callers may leave it out.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([In, MarshalAs(UnmanagedType.Struct), Optional] object inStyle);

        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The setter passes the new style as an interface pointer. The getter returns a wrapper
        /// around the native style object.
        /// </summary>
        [DispId(0x60030000)]
        DocumentMetricsStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x60030002)]
        DocumentMetricsUnits Units { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }

        [DispId(0x60030004)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030006)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set; }

        [DispId(0x60030008)]
        double ScalingFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set; }

        [DispId(0x6003000a)]
        int LeftMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6003000c)]
        int TopMargin { [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set; }

        [DispId(0x6003000e)]
        int RightMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] get; [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60030010)]
        int BottomMargin { [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [param: In] set; }

        /// <summary>
        /// Width, height and unit are passed together in one native call instead of through three
        /// separate property sets.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] int Width, [In] int Height, [In] DocumentMetricsUnits Units);
        /// <summary>
        /// changescalingfactor has no default, so every caller must pass it explicitly along with
        /// all four margins.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void SetMargins([In] int left, [In] int top, [In] int right, [In] int bottom, [In] bool changescalingfactor);
        /// <summary>
        /// ConvertFromGraphUnits returns an int while ConvertToGraphUnits takes one. A value such
        /// as 12.7 graph units therefore cannot come back with its fraction, and a round trip
        /// through both can differ from the starting value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        int ConvertFromGraphUnits([In] double data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        double ConvertToGraphUnits([In] int data);
    }
}
