/*
 * Declares COM interop interfaces and one enumeration through which .NET code reads and sets
 * area-fill styles, area types and arrow objects of a host application's graphs. Each interface is
 * a ComImport dual interface, so the runtime supplies the implementation and every call goes into
 * the COM server, either through the vtable or through IDispatch by the member's DispId. A
 * collection style hands out AreaStyle items by index or by enumeration. Each AreaStyle carries
 * foreground and background ColorStyle objects and an AreaTypeStyle whose value is an AreaTypes
 * member. AreaType exposes that same value next to a Style, and ArrowObject reaches its own
 * sub-objects through properties. No state is kept on the .NET side.
 */
namespace SolteNor {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface the vtable follows the order of the members declared in this
    /// interface alone, so moving, inserting or deleting a member shifts every later slot and sends
    /// early-bound calls to the wrong method. Implementing IEnumerable lets foreach walk the items
    /// via GetEnumerator.
    /// </summary>
    [Guid("C9E2B062-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface AreaCollectionStyle : _IGStyle, System.Collections.IEnumerable {
        [DispId(0x60010000)]
        STATISTICA._Application Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60010000)]
            get;
        }
        /// <summary>
        /// Parent is typed object and marshaled as IDispatch, so callers get a late-bound reference
        /// and must cast it or use dynamic to reach its members.
        /// </summary>
        [DispId(0x60010001)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x60010001)]
            get;
        }
        [DispId(0x60010002)]
        string Name {
            // The setter comes before the getter, and the C# compiler emits accessors in source
            // order, so this order fixes their vtable slots; swapping them would misroute
            // early-bound calls.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            [DispId(0x60010002)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x60010002)]
            get;
        }
        [DispId(0x60010004)]
        GraphicsStyles GraphicsStyles {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60010004)]
            get;
        }
        [DispId(0x60010005)]
        GraphicsStyleType Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60010005)]
            get;
        }
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the server is thrown as an exception, and
        /// the bool comes back through the return-value slot as a VARIANT_BOOL, the default for
        /// bool in COM interfaces.
        /// </summary>
        [DispId(0x60010006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] AreaCollectionStyle Style);
        /// <summary>
        /// Count can be written as well as read, and here too the setter's position before the
        /// getter fixes the slot order.
        /// </summary>
        [DispId(0x60020001)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x60020001)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        /// <summary>
        /// DispId -4 is the standard COM id for the enumerator member, which returns an
        /// IEnumVARIANT; the custom marshaler wraps it as an IEnumerator so foreach works.
        /// FRestricted hides the member from type-library browsers. The marshaler is named with its
        /// full assembly identity, so the runtime must be able to resolve that assembly.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted),MethodImpl(MethodImplOptions.InternalCall),DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound clients reach an item by
        /// indexing the object directly.
        /// </summary>
        [DispId(0)]
        AreaStyle this[[In] int pos] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }
        /// <summary>
        /// C# cannot declare a named property with parameters, so the indexed Area property appears
        /// as a SpecialName get_Area and set_Area pair sharing one DispId; for example, get_Area(2)
        /// reads the style at position 2 and set_Area(2, s) passes s for that position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020005)]
        [SpecialName]
        AreaStyle get_Area([In] int pos);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        void set_Area([In] int pos, [MarshalAs(UnmanagedType.Interface), In] AreaStyle Style);
    }

    /// <summary>
    /// Single area-fill style: ForegroundColor, BackgroundColor and Type_2 follow the style members
    /// that every style interface here repeats.
    /// </summary>
    [Guid("C9E2B01E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface AreaStyle : _IGStyle {
        [DispId(0x60010000)]
        STATISTICA._Application Application {
            [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010001)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60010002)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)][DispId(0x60010002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60010004)]
        GraphicsStyles GraphicsStyles {
            [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010005)]
        GraphicsStyleType Type {
            [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60010006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] AreaStyle Style);

        /// <summary>
        /// Both colors pass a ColorStyle interface pointer in each direction; assigning hands the
        /// server the given object's interface rather than copied values.
        /// </summary>
        [DispId(0x60020001)]
        ColorStyle ForegroundColor {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: MarshalAs(UnmanagedType.Interface), In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            set;
        }

        [DispId(0x60020003)]
        ColorStyle BackgroundColor {
            [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: MarshalAs(UnmanagedType.Interface), In]
            [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Distinct from Type above: it uses DispId 0x60020005 rather than 0x60010005 and returns
        /// an AreaTypeStyle rather than a GraphicsStyleType, so callers must pick the right one.
        /// The two param attribute lists on the setter act like one.
        /// </summary>
        [DispId(0x60020005)]
        AreaTypeStyle Type_2 {
            [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020005)]
            set;
        }
    }

    /// <summary>
    /// DefaultMember("value") together with DispId 0 on value makes value the default member for
    /// .NET reflection and for IDispatch clients alike. Unlike the style interfaces, Name is
    /// read-only here.
    /// </summary>
    [Guid("C9E2B014-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("value"), ComImport]
    public interface AreaType : _IObjectProp {
        [DispId(0x60010000)]
        STATISTICA._Application Application {
            [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010001)]
        object Parent {
            [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60010002)]
        string Name {
            [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60010003)]
        Graph GraphDocument {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsCustomized, ActivateStyle, DefaultStyle and CopyToStyle also appear on ArrowObject
        /// with different DispIds (0x6002000x here, 0x6001000x there), so a DispId from one
        /// interface cannot be reused on the other.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();

        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        /// The argument travels as a VARIANT; the Optional attribute lets C# callers leave it out,
        /// and the runtime then passes a missing-value VARIANT.
        /// </summary>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), In, Optional] object inStyle);

        /// <summary>
        /// Style reads or replaces the AreaTypeStyle object itself, whereas value below works on
        /// the AreaTypes number directly.
        /// </summary>
        [DispId(0x60030000)]
        AreaTypeStyle Style {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: MarshalAs(UnmanagedType.Interface), In]
            [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The enum crosses the boundary as a 32-bit integer, its underlying type, so any int can
        /// be set even if no named member matches it.
        /// </summary>
        [DispId(0)]
        AreaTypes value {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            set;
        }
    }

    /// <summary>
    /// Adds only an AreaTypes value to the repeated style members. Name lists its getter before its
    /// setter here, unlike AreaStyle, and that order is what fixes the slots for this interface.
    /// </summary>
    [Guid("C9E2B015-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("value"), ComImport]
    public interface AreaTypeStyle : _IGStyle {
        [DispId(0x60010000)]
        STATISTICA._Application Application {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010001)]
        object Parent {
            [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60010002)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60010004)]
        GraphicsStyles GraphicsStyles {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010005)]
        GraphicsStyleType Type {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010005)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010006)]
        bool Clear();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] AreaTypeStyle Style);

        [DispId(0)]
        AreaTypes value {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Values run without gaps from 0 to 32, written in a mix of decimal and hex. Only the number
    /// crosses into COM, so each constant must keep its value, while renaming one affects only .NET
    /// callers.
    /// </summary>
    public enum AreaTypes {
        scgSolidArea = 0,
        scgEmptyHatch = 1,
        scgHorizontalHatch = 2,
        scgVerticalHatch = 3,
        scgForwardHatch = 4,
        scgBackwardHatch = 5,
        scgCrossHatch = 6,
        scgDoubleCrossHatch = 7,
        scgHorizontalDown = 8,
        scgVerticalDown = 9,
        scgForwardDown = 10,
        scgBackwardDown = 11,
        scgCrossDown = 12,
        scgDoubleCrossDown = 13,
        scgHorizontalVDown = 14,
        scgVerticalVDown = 15,
        /// <summary>
        /// Hex from here on does not change the sequence: scgHorizontalThick is 16, and scgDots1 at
        /// 20 follows scgBackwardThick at 0x13, which is 19.
        /// </summary>
        scgHorizontalThick = 0x10,
        scgVerticalThick = 0x11,
        scgForwardThick = 0x12,
        scgBackwardThick = 0x13,
        scgDots1 = 20,
        scgDots2 = 0x15,
        scgDense = 0x16,
        scgGeneric = 0x17,
        scgChessboard = 0x18,
        scgSpecialPattern2 = 0x19,
        scgSpecialPattern1 = 0x1a,
        scgBricks = 0x1b,
        scgBricksVertical = 0x1c,
        scgBalls = 0x1d,
        scgHorizontalThin = 0x1e,
        scgVerticalThin = 0x1f,
        scgNoArea = 0x20
    }

    /// <summary>
    /// Arrow graphic: after the repeated graphics-object members it adds Head and Tail coordinates,
    /// head geometry, and Line and Area sub-objects. HeadAngle, UserID and Selected are its only
    /// settable properties; every other member is read-only.
    /// </summary>
    [ComImport]
    [Guid("C9E2B0EB-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ArrowObject : GraphicsObject {
        [DispId(0x60010000)]
        STATISTICA._Application Application {
            [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60010001)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60010002)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60010003)]
        Graph GraphDocument {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010004)]
        bool IsCustomized();

        [DispId(0x60010005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60010006)]
        void DefaultStyle();

        [DispId(0x60010007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([Optional, In, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// ParentGraph returns a GraphObject, while GraphDocument above returns a Graph; they are
        /// separate members with separate DispIds.
        /// </summary>
        [DispId(0x60010008)]
        GraphObject ParentGraph {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020000)]
        int LocalID {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
            get;
        }

        [DispId(0x60030000)]
        ObjectTypes ObjectType {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
            get;
        }

        /// <summary>
        /// Parameters returns an ObjectParameters, while Parameters_2 below returns an
        /// ArrowParameters under its own DispId.
        /// </summary>
        [DispId(0x60030001)]
        ObjectParameters Parameters {
            [DispId(0x60030001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToFront();

        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveToBack();

        [DispId(0x60030004)]
        string UserID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }

        /// <summary>
        /// Selected can be written as well as read, and it is marshaled as a VARIANT_BOOL like the
        /// other bool members.
        /// </summary>
        [DispId(0x60030006)]
        bool Selected {
            [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)]
            set;
        }

        /// <summary>
        /// Head and Tail declare only getters, so the returned PointCoordinates objects cannot be
        /// replaced through this interface.
        /// </summary>
        [DispId(0x60040000)]
        PointCoordinates Head {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60040000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60040001)]
        PointCoordinates Tail {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60040001)]
            get;
        }

        [DispId(0x60040002)]
        ArrowParameters Parameters_2 {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Passed by value as an 8-byte double in both directions.
        /// </summary>
        [DispId(0x60040003)]
        double HeadAngle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60040003)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60040003)]
            set;
        }

        /// <summary>
        /// Size is marshaled as an interface, so the result is a COM object rather than a value
        /// struct.
        /// </summary>
        [DispId(0x60040005)]
        Size HeadSize {
            [DispId(0x60040005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The property shares its name with its type, which C# allows; the return value is a Line
        /// interface pointer, like Area below.
        /// </summary>
        [DispId(0x60040006)]
        Line Line {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60040006), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60040007)]
        Area Area {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040007)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
