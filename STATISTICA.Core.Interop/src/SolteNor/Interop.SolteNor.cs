#pragma warning disable 1591

namespace SolteNor
{
    using System = global::System;
    
    /// <summary>
    /// ComImport marks this as a view of a COM interface identified by the Guid, so managed code
    /// never creates it with new. A reference is obtained as the return value of another COM call
    /// and cast to this type. The cast succeeds only if the COM object answers QueryInterface for
    /// this exact Guid, so the Guid and the TypeLibType flags must match the server's type library
    /// or every call fails.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B077-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Fit2D : Fit
    {
        
        /// <summary>
        /// Every inherited Fit member is declared again here with the new modifier. COM interop
        /// does not carry base-interface members into a derived interface's slot layout, so the
        /// derived interface must list them itself, in the order the server defines. Reordering,
        /// removing or inserting members shifts every later slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743808)))]
        new global::STATISTICA._Application Application
        {
            // The accessor repeats the property's DispId so the runtime issues a property-get for
            // that id. The returned interface pointer is wrapped in a runtime callable wrapper.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743808)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaling as IDispatch hands back a late-bound object whose concrete interface this
        /// declaration does not fix. Callers must cast it or use dynamic dispatch to reach its
        /// members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743809)))]
        new object Parent
        {
            // Only a getter is declared, so managed code cannot assign Parent through this
            // interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743809)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read-only string property; the server returns a BSTR, which the BStr attribute
        /// converts into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
        new string Name
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the owning document as the SolteNor.Graph interface. ParentGraph below returns a
        /// different interface type, GraphObject, and Parent returns an untyped IDispatch object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743811)))]
        new global::SolteNor.Graph GraphDocument
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743811)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Declared as a method rather than a property, so callers must use parentheses and it
        /// takes no arguments. Its DispId continues the sequence of the inherited header members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool IsCustomized();
        
        /// <summary>
        /// The three style operations take no result, and their effect happens entirely inside the
        /// server. They must keep their positions and DispIds after IsCustomized.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ActivateStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DefaultStyle();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter passes it as a VARIANT, so any managed value
        /// is converted to the matching variant type. Because of Optional, a C# caller may omit
        /// inStyle. The compiler then supplies Type.Missing, which reaches the server as a
        /// missing-parameter variant instead of a null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CopyToStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// The last of the inherited header members; its DispId closes the first group, and the
        /// members from LocalID on use a higher range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743816)))]
        new global::SolteNor.GraphObject ParentGraph
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743816)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read-only integer; no setter exists, so the value can only be read through this
        /// interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809344)))]
        new int LocalID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809344)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read/write enum property; the enum crosses the boundary as its underlying integer. The
        /// getter and setter share one DispId, and COM tells them apart by invoke kind (property
        /// get versus property put), not by id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874880)))]
        new global::SolteNor.FitType FitType
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874880)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute marks the new value as flowing only to the server; nothing is
            // copied back into the caller's argument.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874880)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write double passed by value in both directions. This declaration places no range
        /// check on it, so any limits are enforced, if at all, by the server when the setter runs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874882)))]
        new double Stiffness
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874882)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874882)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// On this interface NumberFormat is a plain string, with BSTR marshaling on both the
        /// getter's return and the setter's value. Fit2DAttributes declares a member of the same
        /// name that returns a NumberFormat interface object instead, so the two cannot be assigned
        /// to each other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874884)))]
        new string NumberFormat
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874884)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter needs its own BStr attribute on the parameter, because the return
            // attribute on the getter does not apply to the value going in.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874884)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DataRange is a COM property that takes an argument. C# cannot declare a named property
        /// with parameters, so it is mapped onto this type's single indexer, and IndexerName keeps
        /// the metadata name DataRange so the runtime binds it to the right server member. For
        /// example, fit[0] reads the DataRange for scale 0, and fit[1] = r writes scale 1. Which
        /// scale values are accepted is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerNameAttribute("DataRange")]
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874886)))]
        new global::SolteNor.DataRange this[[global::System.Runtime.InteropServices.InAttribute()] int scale]
        {
            // The indexer getter carries the same DispId as the indexer itself, so each read
            // becomes a property-get with the scale as its only argument.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874886)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // On the setter the scale arrives first and the new DataRange last. This matches the
            // COM convention that a property put passes the assigned value as the final argument.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874886)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DataRangeMin also takes a scale argument, but a type can have only one indexer and
        /// DataRange already uses it. It is therefore exposed as an explicit get_/set_ method pair
        /// marked SpecialName, and callers invoke the pair as ordinary methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874888)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new double get_DataRangeMin([global::System.Runtime.InteropServices.InAttribute()] int scale);
        
        /// <summary>
        /// The setter shares the getter's DispId so the server sees one property with a put and a
        /// get. The scale comes before the value, as the COM convention for a property put
        /// requires.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874888)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void set_DataRangeMin([global::System.Runtime.InteropServices.InAttribute()] int scale, [global::System.Runtime.InteropServices.InAttribute()] double value);
        
        /// <summary>
        /// Same pattern as DataRangeMin: a scale-indexed double read through a SpecialName getter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874890)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new double get_DataRangeMax([global::System.Runtime.InteropServices.InAttribute()] int scale);
        
        /// <summary>
        /// The matching put for DataRangeMax uses the same DispId and the same scale-then-value
        /// argument order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874890)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void set_DataRangeMax([global::System.Runtime.InteropServices.InAttribute()] int scale, [global::System.Runtime.InteropServices.InAttribute()] double value);
        
        /// <summary>
        /// A read-only parameterized property: only the getter exists, and it returns a BSTR
        /// converted to a string. nSubgraph is optional with a default of 0, so get_Equation() and
        /// get_Equation(0) send the same request.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874892)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string get_Equation([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((int)(0)))] int nSubgraph);
        
        /// <summary>
        /// The server's SAFEARRAY is marshaled as a System.Array whose element type and rank are
        /// not fixed by this declaration. Callers must inspect or cast the array before indexing
        /// it. Omitting nSubgraph reads subgraph 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874893)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new global::System.Array get_FitCoefficients([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((int)(0)))] int nSubgraph);
        
        /// <summary>
        /// A read/write interface-typed property. Both the returned style and the assigned style
        /// are passed as COM interface pointers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940416)))]
        new global::SolteNor.FunctionStyle Style
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940416)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning passes the given object's FunctionStyle interface to the server, so the
            // object must be a COM object that exposes that interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940416)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Returns the second interface declared below. This is the route from a fit to its
        /// attribute object, which exposes Parameters, a NumberFormat object and its own Line.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940418)))]
        new global::SolteNor.Fit2DAttributes Attribute
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940418)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read-only Line object. Fit2DAttributes exposes a Line as well, but under a different
        /// DispId, because dispatch ids are looked up per interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940419)))]
        new global::SolteNor.Line Line
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940419)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the ConfidenceBands object; only a getter is declared.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940420)))]
        new global::SolteNor.ConfidenceBands ConfBands
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940420)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ConfBandsAvailable and ConfBandsExist are two separate argument-free methods with
        /// distinct DispIds. This declaration does not tie either result to what ConfBands returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610940421)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool ConfBandsAvailable();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610940422)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool ConfBandsExist();
        
        /// <summary>
        /// A read/write enum; as with every setter here, the getter and setter share a DispId and
        /// differ only by invoke kind.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940423)))]
        new global::SolteNor.PolynomialOrder PolynomialOrder
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940423)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940423)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Another read/write enum, passed to and from the server as its underlying integer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940425)))]
        new global::SolteNor.LogarithmBase LogarithmBase
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940425)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940425)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The property name differs from its enum type name FitResolution, so searches for one
        /// name will not find the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940427)))]
        new global::SolteNor.FitResolution LineResolution
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940427)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940427)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Declared as a get_ method with SpecialName because it takes arguments. For example,
        /// get_Evaluate(2.5) asks the server for the Evaluate value at X = 2.5 on subgraph 0, since
        /// an omitted nSubgraph becomes 0. get_Evaluate(2.5, 1) sends the same X for subgraph 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940429)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new double get_Evaluate([global::System.Runtime.InteropServices.InAttribute()] double X, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((int)(0)))] int nSubgraph);
        
        /// <summary>
        /// A read-only parameterized double with the same optional subgraph argument, which
        /// defaults to 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940430)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new double get_RSquare([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((int)(0)))] int nSubgraph);
        
        /// <summary>
        /// A read/write integer. This declaration does not bound it, so zero or negative values
        /// reach the server unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940431)))]
        new int NumberOfPeriods
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940431)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940431)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write double, marshaled by value in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940433)))]
        new double ExpSmoothConst
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940433)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940433)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Returns a FunctionText interface object; it is read-only, so changes must go through
        /// that object's own members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940435)))]
        new global::SolteNor.FunctionText Function
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940435)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read/write flag with the usual shared DispId for get and put.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940436)))]
        new bool Display
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940436)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940436)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write enum that selects among the server's SplineType values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940438)))]
        new global::SolteNor.SplineType SplineType
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940438)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940438)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// VarianceRatio and AutoVarianceRatio are independent properties with separate DispIds.
        /// Nothing in this declaration makes setting one change the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940440)))]
        new double VarianceRatio
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940440)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940440)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write flag; any effect it has on VarianceRatio is up to the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940442)))]
        new bool AutoVarianceRatio
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940442)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940442)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write double with no range attached here, so values outside any expected interval
        /// are passed through to the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940444)))]
        new double OrthogonalConfidenceLevel
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940444)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940444)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write flag with its own DispId, separate from OrthogonalConfidenceLevel.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940446)))]
        new bool DisplayOrthConfLevel
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940446)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940446)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// UseDefaultKernelBandwidth and KernelBandwidth are separate read/write properties.
        /// Setting one through this interface does not, by itself, assign the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940448)))]
        new bool UseDefaultKernelBandwidth
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940448)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940448)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read/write double passed by value both ways.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940450)))]
        new double KernelBandwidth
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940450)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940450)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The last member of the interface. Members the server adds later belong after it, so
        /// existing slots keep their positions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940452)))]
        new bool DisplayOrthVarianceRatio
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940452)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610940452)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// The attribute object of a fit, imported the same way as Fit2D but under its own Guid. It
    /// derives from FitAttributes and again lists every inherited member with new, because the
    /// derived interface has to declare the full slot layout itself.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2B074-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Fit2DAttributes : FitAttributes
    {
        
        /// <summary>
        /// The members from Application through ParentGraph use the same names, types and DispIds
        /// as the first nine members of Fit2D. Code written against those members reads the same
        /// way on either interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743808)))]
        new global::STATISTICA._Application Application
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743808)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as an untyped IDispatch object, exactly as on Fit2D.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743809)))]
        new object Parent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743809)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A read-only BSTR name, converted to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
        new string Name
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The owning graph document as the Graph interface; there is no setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743811)))]
        new global::SolteNor.Graph GraphDocument
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743811)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsCustomized, ActivateStyle, DefaultStyle and CopyToStyle repeat the Fit2D method set
        /// with the same DispIds. They must stay in this order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool IsCustomized();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ActivateStyle();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DefaultStyle();
        
        /// <summary>
        /// As on Fit2D, inStyle is an optional VARIANT, and omitting it passes a missing-parameter
        /// marker rather than null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CopyToStyle([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// The last of the shared header members before the attribute-specific group.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743816)))]
        new global::SolteNor.GraphObject ParentGraph
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610743816)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the FitParameters object; it is read-only and must be changed through that
        /// object's own members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809344)))]
        new global::SolteNor.FitParameters Parameters
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809344)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike Fit2D.NumberFormat, which is a string, this returns a NumberFormat interface
        /// object, and it has no setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809345)))]
        new global::SolteNor.NumberFormat NumberFormat
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610809345)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This Line uses a different DispId from Fit2D.Line even though both return SolteNor.Line.
        /// Each interface has its own dispatch table, so ids cannot be copied between them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874880)))]
        new global::SolteNor.Line Line
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(((int)(1610874880)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
#pragma warning restore 1591
