/*
 * Declares managed views of COM interfaces, plus two enums, so .NET code can read and set
 * properties of graph sequence, shape and style objects through COM. Every interface is ComImport
 * and dual, so it has no managed body: the runtime wraps the COM object and forwards each call
 * either through the vtable or through IDispatch by DispId. SequenceType holds a SequenceTypeStyle
 * in its read-write Style property. Each style interface takes another instance of its own type in
 * CopyFrom. The order of declarations inside each interface sets its vtable slots, so members must
 * not be reordered.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;
    
    
    /// <summary>
    /// Style interface for scatterplot types. FDual with FDispatchable means one object answers
    /// both early-bound vtable calls and late-bound IDispatch calls. The Guid is the interface id
    /// used by QueryInterface when a wrapper is cast to this type, so it must stay unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0DD-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ScatterplotTypeStyle : _IGStyle
    {
        
        /// <summary>
        /// For a ComImport interface the runtime builds vtable slots only from the members declared
        /// in that interface, in source order, not from inherited ones. That is why the members
        /// shared by all three style interfaces in this namespace are declared again here, in the
        /// same order and with the same DispIds, ahead of CopyFrom.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application
        {
            // Each accessor in this namespace repeats the DispId of its property; keep the two
            // equal when editing. InternalCall marks the body as supplied by the runtime, which is
            // why no managed implementation exists.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshalled as IDispatch, so the managed type is plain object; a caller must cast it to a
        /// concrete interface or use late binding to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write on the style interfaces but read-only on SequenceType and ShapeObject. The
        /// value crosses as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In() limits marshalling of the new name to the caller-to-server direction, so
            // nothing is copied back into the managed string.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only. The result is an interface pointer that the runtime wraps before returning
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// No MarshalAs is given, so the enum crosses the boundary as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The bool result's meaning is decided by the server. PreserveSig is not set, so a failing
        /// HRESULT from any member here is turned into a managed exception instead of being
        /// returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// The parameter is typed as this same interface, so only another ScatterplotTypeStyle can
        /// be passed; a SequenceTypeStyle or ShapeObjectStyle will not compile here even though the
        /// member lists match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.ScatterplotTypeStyle Style);
    }
    
    /// <summary>
    /// Values are written out explicitly because they cross COM as plain integers; renumbering
    /// would change what the server receives.
    /// </summary>
    public enum SelCondSource
    {
        
        /// <summary>
        /// Zero is also the value of default(SelCondSource), so an unassigned field of this type
        /// reads as scgSCUseSpreadsheet.
        /// </summary>
        scgSCUseSpreadsheet = 0,
        
        scgSCUseGraph = 1,
    }
    
    /// <summary>
    /// Four explicit values from 0 to 3; by name, the include variants take 0 and 1 and the exclude
    /// variants take 2 and 3.
    /// </summary>
    public enum SelectionConditionType
    {
        
        /// <summary>
        /// As the zero value, this is what an uninitialized SelectionConditionType holds.
        /// </summary>
        scgSelectionConditionIncludeIf = 0,
        
        scgSelectionConditionIncludeCases = 1,
        
        scgSelectionConditionExcludeIf = 2,
        
        scgSelectionConditionExcludeCases = 3,
    }
    
    /// <summary>
    /// Object-side interface for sequence graph types. It derives from _IObjectProp rather than
    /// _IGStyle, and it reaches its style through the Style property below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0D4-3D45-11D4-9FF4-00C04FA0D540")]
    public interface SequenceType : _IObjectProp
    {
        
        /// <summary>
        /// Application through CopyToStyle share names with the top of ShapeObject. IsCustomized,
        /// ActivateStyle, DefaultStyle and CopyToStyle carry different DispIds in the two
        /// interfaces, so ids must not be copied from one to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as IDispatch and typed object. GraphDocument below gives a typed route to the
        /// owning graph.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here: there is no setter, unlike Name on the style interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed as the Graph interface and marshalled as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments. The server decides what counts as customized.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        /// <summary>
        /// ActivateStyle and DefaultStyle take no input and return nothing, so a failure shows up
        /// only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// Optional plus MarshalAs Struct sends the argument as a VARIANT. C# callers may omit it,
        /// in which case Type.Missing is passed and arrives at the server as a VARIANT meaning
        /// "parameter not found".
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Read-write link to this sequence's style object. Both accessors move an interface
        /// pointer, and the setter accepts only a SequenceTypeStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        SequenceTypeStyle Style
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new style crosses as an interface pointer; the server receives a reference to
            // the same COM object rather than a managed copy.
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Aggregation, AggregationIndex and AggregationType are separate properties. Each
        /// assignment is its own call to the server, applied in the order the caller writes them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        bool Aggregation
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// No managed check bounds this int. Any value assigned is passed to the server as is, and
        /// a failing HRESULT comes back as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        int AggregationIndex
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// TypeAggregation is declared elsewhere in the namespace and crosses as an integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
        SolteNor.TypeAggregation AggregationType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Plain bool property with both accessors. Inside this interface's last group, DispIds
        /// rise by two from one read-write property to the next.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
        bool Stacked
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Bool flag that is read and written directly on the server object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
        bool WeightAsCaseMultipliers
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// BoxWidth and WhiskerWidth are ints with no unit or range stated here; whatever value is
        /// set goes straight to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
        int BoxWidth
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        int WhiskerWidth
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The property name differs from its enum type MultiplePlotType. Calls reach the server by
        /// vtable slot or DispId, not by this managed name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        SolteNor.MultiplePlotType MultiplePlotLayout
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Bool with both accessors, like the other flags in this group.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        bool AreaNotToBaseline
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Last member of SequenceType. New members must be appended after it, because inserting
        /// earlier would shift the vtable slots of every member that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        int SpaceBetweenGroups
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Style interface for sequence types. Its member list and DispIds match ScatterplotTypeStyle;
    /// only the Guid and the parameter type of CopyFrom differ.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0D5-3D45-11D4-9FF4-00C04FA0D540")]
    public interface SequenceTypeStyle : _IGStyle
    {
        
        /// <summary>
        /// Redeclared for vtable layout, as in ScatterplotTypeStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the new name in only, as a BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Bool result; a failing HRESULT is turned into an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Accepts only another SequenceTypeStyle. It is the one member that makes this interface's
        /// vtable differ in type from the other style interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.SequenceTypeStyle Style);
    }
    
    /// <summary>
    /// Interface for shape graphics objects, derived from GraphicsObject. DefaultMember("Type")
    /// names Type as the default member, matching the DispId 0 that Type carries, which is the
    /// standard COM default-value id.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0E9-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMemberAttribute("Type")]
    public interface ShapeObject : GraphicsObject
    {
        
        /// <summary>
        /// The members from Application through ParentGraph form the first group of ids. They are
        /// redeclared here so the vtable is laid out from this interface's own declarations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Typed companion to Parent: Parent is untyped IDispatch, while ParentGraph returns a
        /// GraphObject interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        GraphObject ParentGraph
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only int id kept by the server; it has no setter, unlike UserID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int LocalID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only enum, crossing as an integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        SolteNor.ObjectTypes ObjectType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns ObjectParameters. Parameters_2 below returns a different ShapeParameters
        /// interface under another DispId, so the two are not interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
        SolteNor.ObjectParameters Parameters
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MoveToFront and MoveToBack take no arguments and return nothing; they act only on the
        /// server side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveToFront();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610874883)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveToBack();
        
        /// <summary>
        /// Read-write string sent and received as a BSTR. Unlike LocalID, the caller can assign it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        string UserID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write bool. Setting it is a call to the server, not a managed field write.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
        bool Selected
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// DispId 0 makes this the default value for late-bound callers, so reading or assigning
        /// the object itself through IDispatch reaches Type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        SolteNor.ShapeType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// LeftUpper and RightBottom are read-only and return PointCoordinates interfaces rather
        /// than values, so there is no setter to assign a whole corner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
        SolteNor.PointCoordinates LeftUpper
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610940419)]
        SolteNor.PointCoordinates RightBottom
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610940419)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The managed name carries a suffix so it can coexist with Parameters in the same
        /// interface; its DispId and return type are its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
        SolteNor.ShapeParameters Parameters_2
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only; the Line interface is returned as a wrapped interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940421)]
        SolteNor.Line Line
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610940421)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only and last in ShapeObject. New members go after it to keep earlier vtable slots
        /// in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
        SolteNor.Area Area
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Style interface for shape objects. Like the other two style interfaces, it repeats the
    /// shared style members with identical DispIds before its own CopyFrom.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2B0EE-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ShapeObjectStyle : _IGStyle
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR name, the same as on the other style interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A bool whose meaning is set by the server; failures surface as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Accepts only another ShapeObjectStyle; the parameter is marshalled as an interface
        /// pointer and passed in only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.ShapeObjectStyle Style);
    }
}
