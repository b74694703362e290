/*
 * Declares early-bound .NET views of COM dual interfaces, plus the enums whose integer codes pass
 * through them, for collections of characteristics, their return codes and colour codes, and a
 * code-source settings object. Every interface is ComImport with a fixed Guid, and no member has a
 * managed body, so each call goes straight to the COM object. The collections expose Count, a
 * default indexer and a restricted enumerator, which is what makes foreach work. Add and AddEx
 * return the new element as an interface.
 */
namespace TalreRix
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The interface is dual and called early-bound, so each member's position in the declaration
    /// fixes its vtable slot. Reordering, inserting or removing members sends calls to the wrong
    /// server method.
    /// </summary>
    [ComImport, Guid("86C68CD5-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CharacteristicReturnCodesCollection : IEnumerable
    {
        /// <summary>
        /// Ids start at 1610743808 (0x60020000) and rise by one for each accessor slot. Count is
        /// slot 0, the enumerator and the indexer take slots 1 and 2 under their fixed ids -4 and
        /// 0, so get_ItemByID lands on 1610743811.
        /// </summary>
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        /// <summary>
        /// -4 is the standard new-enum id. The custom marshaler wraps the server's IEnumVARIANT as
        /// an IEnumerator, and new hides the inherited IEnumerable method so foreach binds to this
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Takes a plain int, unlike the VARIANT-keyed indexers of Characteristics and ColorCodes.
        /// </summary>
        [DispId(0)]
        CharacteristicReturnCodes this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// SpecialName marks this as the getter of a named parameterized property, which C# cannot
        /// declare, so callers invoke it as a method. It looks up by CharID rather than by
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharacteristicReturnCodes get_ItemByID([In] int CharID);
        /// <summary>
        /// The characteristic is passed as a VARIANT, so any object the marshaler can convert
        /// compiles here. The returned interface is the new entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CharacteristicReturnCodes Add([In, MarshalAs(UnmanagedType.Struct)] object Characteristic);
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int Index);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    public enum CharacteristicType
    {
        swcAggregatedAttribute = 2,
        swcAggregatedVariable = 3,
        swcAttribute = 1,
        swcVariable = 0,
        // names the copy tool uses
        spcVariableChart = 0,
        spcAttributeChart = 1,
        /// <summary>
        /// A third name for 1, alongside swcAttribute and spcAttributeChart.
        /// </summary>
        SPC_CT_DEF = 1,
    }

    [ComImport, Guid("86C68C93-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Characteristics : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, so the runtime type of the object passed decides
        /// the variant type the server receives.
        /// </summary>
        [DispId(0)]
        Characteristic this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic get_ItemByID([In] int ID);
        /// <summary>
        /// Add takes name, kind and chart type as separate arguments, while AddEx takes a single
        /// CharacteristicCreateInfo. Both return the created Characteristic.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] CharacteristicType Type, [In] ChartType ChartType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Char);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic AddEx([MarshalAs(UnmanagedType.Interface), In] CharacteristicCreateInfo CreateInfo);
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([MarshalAs(UnmanagedType.Struct), In] object Item, [In, MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        void Refresh();
        /// <summary>
        /// get_Item2 and get_ItemByID2 sit beside the indexer and get_ItemByID under their own ids
        /// 1610743817 and 1610743818. They are distinct vtable slots and must stay where they are.
        /// </summary>
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic get_Item2([MarshalAs(UnmanagedType.Struct), In] object Index);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic get_ItemByID2([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic get_ItemByRevision([In] int ID, [In] int Revision);
        /// <summary>
        /// MonitorID is an int, but ApprovedLevel goes as a VARIANT, so its runtime type reaches
        /// the server unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic get_ItemByApprovedLevel([In] int MonitorID, [MarshalAs(UnmanagedType.Struct), In] object ApprovedLevel);
        /// <summary>
        /// Only ID is required from C#. Omitted arguments are sent as Revision 0, Reason as an
        /// empty string, ApprovalType as a boxed int 0 in a VARIANT, BumpVersion false and
        /// ApprovedLevel 0. These defaults are compiled into each caller, so changing them only
        /// affects recompiled callers.
        /// </summary>
        [DispId(1610743821), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic Approve([In] int ID, [In, Optional, DefaultParameterValue(0)] int Revision, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Reason, [Optional, DefaultParameterValue(0), In, MarshalAs(UnmanagedType.Struct)] object ApprovalType, [In] bool BumpVersion = false, [In] int ApprovedLevel = 0);
        /// <summary>
        /// Revert has no defaults, so every call must supply the target revision, a reason and the
        /// BumpVersion flag.
        /// </summary>
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Characteristic Revert([In] int ID, [In] int ToRevision, [In, MarshalAs(UnmanagedType.BStr)] string Reason, [In] bool BumpVersion);
    }

    /// <summary>
    /// Values run from 0x65 (101) to 120, with gaps at 104, 109, 110 and 112 to 116. The number,
    /// not the name, is what Characteristics.Add marshals, so existing values must keep their
    /// numbers.
    /// </summary>
    public enum ChartType
    {
        swcC = 0x69,
        swcEWMA_AndR = 0x77,
        swcEWMA_AndS = 120,
        swcIndividualAndMovingRange = 0x66,
        swcMovingAverage = 0x6f,
        swcMovingAverageAndR = 0x75,
        swcMovingAverageAndS = 0x76,
        swcNP = 0x6b,
        swcP = 0x6c,
        swcU = 0x6a,
        swcXBarAndR = 0x65,
        swcXBarAndS = 0x67
    }

    [ComImport, Guid("86C68D77-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CodeInfo
    {
        /// <summary>
        /// Each read-write property takes a getter slot and a setter slot under one id, so ids step
        /// by two: Type 1610743808, EmbeddedCode 1610743810, LinkedObject 1610743812,
        /// LinkedObjectRevision 1610743814.
        /// </summary>
        [DispId(1610743808)]
        CodeType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] set; }
        [DispId(1610743810)]
        string EmbeddedCode { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] set; }
        /// <summary>
        /// Travels as a VARIANT in both directions, so an assigned object is converted by the
        /// interop marshaler.
        /// </summary>
        [DispId(1610743812)]
        object LinkedObject { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] set; }
        [DispId(1610743814)]
        int LinkedObjectRevision { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] set; }
    }

    public enum CodeType
    {
        swcCodeType_Embedded = 0,
        swcCodeType_Linked = 1,
        // names the copy tool uses
        ctLinkedDocument = 1,
        cstLink = 1,
        eswlCodeTypeBinaryDocument = 1,
        eswlCodeTypeEmbeddedText = 0,
    }

    /// <summary>
    /// DefaultMember("Name") together with DispId 0 makes Name the default value, so late-bound
    /// code that reads the object itself gets Name.
    /// </summary>
    [ComImport, Guid("86C68D55-F2D2-11D4-9AD8-00B0D0759467"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ColorCode
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        /// <summary>
        /// Name's getter and setter fill the first two slots, so ID is 1610743810. ID is get-only
        /// and takes one slot, so AutoSave starts at 1610743811, and being read-write it pushes
        /// Remove to 1610743813.
        /// </summary>
        [DispId(1610743810)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; }
        [DispId(1610743811)]
        bool AutoSave { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] set; }
        /// <summary>
        /// Removes this element through the element itself, unlike ColorCodes.Remove, which takes
        /// an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        void Remove();
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([MarshalAs(UnmanagedType.Interface), In] ColorCodeUpdateInfo UpdateInfo);
        /// <summary>
        /// Dirty, ReadOnly and SystemColorCode are get-only with one slot each, which is why their
        /// ids 1610743816 to 1610743818 are consecutive.
        /// </summary>
        [DispId(1610743816)]
        bool Dirty { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; }
        [DispId(1610743817)]
        bool ReadOnly { [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610743818)]
        bool SystemColorCode { [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A plain int in both directions; no colour packing or unpacking happens on this side.
        /// </summary>
        [DispId(1610743819)]
        int RGBValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] [param: In] set; }
    }

    [ComImport, Guid("86C68D54-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ColorCodes : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, the same as in Characteristics.
        /// </summary>
        [DispId(0)]
        ColorCode this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorCode get_ItemByID([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorCode Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorCode AddEx([In, MarshalAs(UnmanagedType.Interface)] ColorCodeCreateInfo CreateInfo);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        /// <summary>
        /// Returns a bool for the given name, which a caller can check before Add.
        /// </summary>
        [DispId(1610743816), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        bool get_HasName([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorCode get_Item2([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [SpecialName, DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ColorCode get_ItemByID2([In] int ID);
    }

    /// <summary>
    /// Values 0 to 3 are sequential with no aliases, unlike CharacteristicType and CodeType, so
    /// formatting a value always gives a single name.
    /// </summary>
    public enum CrosstabColumn
    {
        swcCrosstabColumn = 2,
        swcCrosstabNone = 0,
        swcCrosstabRow = 1,
        swcCrosstabValue = 3
    }
}
