/*
 * Declares managed views of COM types so .NET code can call a COM server: four dual interfaces and
 * one creatable class, none with a managed body. Every member is InternalCall, so the runtime
 * forwards each call to the COM object. Each member also carries a DispId, so late-bound IDispatch
 * callers reach the same member as early-bound vtable callers. In a ComImport interface the vtable
 * slot of each member follows its declaration order, so reordering, inserting or removing members
 * sends calls to the wrong native method. Object results mostly come back as IDispatch references
 * typed as object, which callers must cast or use dynamically.
 */
namespace TalreRix
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Collections;
  
  
  /// <summary>
  /// Dual collection interface, callable through its vtable or through IDispatch; inheriting
  /// IEnumerable lets C# foreach over it via the GetEnumerator member below.
  /// </summary>
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("86C68C92-F2D2-11D4-9AD8-00B0D0759467")]
  public interface Profiles : IEnumerable
  {
    
    /// <summary>
    /// Read-only; the getter repeats the property's DispId because IDispatch tells property
    /// accessors apart by invoke kind, not by id.
    /// </summary>
    [DispId(1610743808)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743808)]
      get;
    }
    
    /// <summary>
    /// DispId -4 is the COM DISPID_NEWENUM slot. The custom marshaler wraps the IEnumVARIANT the
    /// server returns in an IEnumerator, and new hides the inherited IEnumerable.GetEnumerator so
    /// foreach binds here. FRestricted hides it from type-library browsers and scripting clients.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    
    /// <summary>
    /// DispId 0 makes this the default member, so late-bound callers can index the collection
    /// directly; the index crosses as a VARIANT, so any boxed value that converts to one may be
    /// passed.
    /// </summary>
    [DispId(0)]
    object this[[In(), MarshalAs(UnmanagedType.Struct)] object Index]
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }
    
    /// <summary>
    /// A get_ name with SpecialName models a COM property getter that takes an argument; C# cannot
    /// declare such a property, so it is called as an ordinary method.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName()]
    object get_ItemByID([In()] int ID);
    
    /// <summary>
    /// Name is sent as a BSTR; the new entry comes back as an IDispatch reference typed as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Add([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In()] bool StandardProfile);
    
    /// <summary>
    /// Profile crosses as a VARIANT, so any boxed value can be passed and the server decides how to
    /// match it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743813)]
    void Remove([In(), MarshalAs(UnmanagedType.Struct)] object Profile);
    
    /// <summary>
    /// Passes an options object as an interface pointer instead of separate scalar arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object AddEx([In(), MarshalAs(UnmanagedType.Interface)] ProfileCreateInfo CreateInfo);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743815)]
    void RemoveEx([In(), MarshalAs(UnmanagedType.Struct)] object Profile, [In(), MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743816)]
    void Refresh();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743817)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ExternalProfile CreateExternalProfileOffStandardProfile([In(), MarshalAs(UnmanagedType.Interface)] CreateExternalProfileOffStandardProfileOption Option);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743818)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName()]
    object get_Item2([In(), MarshalAs(UnmanagedType.Struct)] object Index);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743819)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName()]
    object get_ItemByID2([In()] int ID);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743820)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName()]
    object get_ItemByRevision([In()] int ID, [In()] int Revision);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743821)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName()]
    object get_ItemByApprovedLevel([In()] int MonitorID, [In(), MarshalAs(UnmanagedType.Struct)] object ApprovedLevel);
    
    /// <summary>
    /// Every parameter after ID may be omitted from C#, and the compiler then inserts the declared
    /// defaults: Approve(5) sends Revision 0, ApprovalType boxed 0, BumpVersion false and
    /// ApprovedLevel 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743822)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Approve([In()] int ID, [In(), Optional(), DefaultParameterValue(0)] int Revision, [In(), Optional(), MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Reason, [In(), Optional(), MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0)] object ApprovalType, [In()] bool BumpVersion = false, [In()] int ApprovedLevel = 0);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743823)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Revert([In()] int ID, [In()] int ToRevision, [In(), MarshalAs(UnmanagedType.BStr)] string Reason, [In()] bool BumpVersion);
    
    /// <summary>
    /// Enum arguments cross as their integer values and ApprovalType as a VARIANT, as in Approve;
    /// the int result comes straight from the server.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743824)]
    int Update([In(), MarshalAs(UnmanagedType.Struct)] object Object, [In()] ObjectUpdateAction Action, [In()] DependentObjectRevision TargetRevision, [In()] ObjectUpdateOption Option, [In(), MarshalAs(UnmanagedType.Struct)] object ApprovalType, [In()] bool BumpVersion, [In(), MarshalAs(UnmanagedType.BStr)] string Reason);
  }
  
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("86C68C98-F2D2-11D4-9AD8-00B0D0759467")]
  public partial interface Properties
  {
    
    [DispId(1610743808)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743808)]
      get;
    }
    
    /// <summary>
    /// IndexerName makes the accessors get_Value and set_Value, so other languages see a Value
    /// property, while DispId 0 keeps it the default member. Key and value both cross as VARIANTs,
    /// and assignment calls the COM property put under the same DispId.
    /// </summary>
    [DispId(0)]
    [IndexerName("Value")]
    object this[[In(), MarshalAs(UnmanagedType.Struct)] object Index]
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(0)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }
    
    /// <summary>
    /// Reads one entry by integer position, returning its name as a BSTR and its value as a VARIANT
    /// in a single call, so a loop over positions needs no second lookup by name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    void Get([In()] int Index, [MarshalAs(UnmanagedType.BStr)] out string Name, [MarshalAs(UnmanagedType.Struct)] out object Value);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743812)]
    void Add([In(), MarshalAs(UnmanagedType.BStr)] string PropertyName, [In(), MarshalAs(UnmanagedType.Struct)] object Value);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743813)]
    void Remove([In(), MarshalAs(UnmanagedType.Struct)] object Index);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743814)]
    void RemoveAll();
    
    /// <summary>
    /// Parameterized COM getter exposed as a method; the name is sent as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743815)]
    [SpecialName()]
    bool get_HasProperty([In(), MarshalAs(UnmanagedType.BStr)] string PropertyName);
    
    /// <summary>
    /// Takes the key as a VARIANT plus a caller-supplied fallback double; the result is a plain
    /// double, so the managed side needs no VARIANT unboxing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743816)]
    [SpecialName()]
    double get_DoubleValue([In(), MarshalAs(UnmanagedType.Struct)] object Index, [In()] double DefaultValue);
    
    /// <summary>
    /// Positional counterpart of get_DoubleValue, returning both the entry's name and a double
    /// through out parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743817)]
    void GetDouble([In()] int Index, [MarshalAs(UnmanagedType.BStr)] out string Name, [In()] double DefaultValue, out double Value);
  }
  
  /// <summary>
  /// Dual interface for a single task entry; ID, Index and MonitorID are read-only here, while
  /// Monitor and Revision also have setters.
  /// </summary>
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("86C68CD3-F2D2-11D4-9AD8-00B0D0759467")]
  public interface QCMonitorTask
  {
    
    [DispId(1610743808)]
    int ID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743808)]
      get;
    }
    
    [DispId(1610743809)]
    int Index
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743809)]
      get;
    }
    
    /// <summary>
    /// A VARIANT in both directions: the getter returns whatever type the server holds and the
    /// setter accepts any boxed value.
    /// </summary>
    [DispId(1610743810)]
    object Monitor
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743810)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743810)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }
    
    /// <summary>
    /// The collection comes back as a typed interface pointer, so no cast is needed, unlike the
    /// IDispatch results elsewhere.
    /// </summary>
    [DispId(1610743812)]
    CharacteristicReturnCodesCollection CharacteristicReturnCodesCollection
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743812)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743813)]
    void Remove();
    
    [DispId(1610743814)]
    Taskset Parent
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743814)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1610743815)]
    int Revision
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743815)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743815)]
      [param: In()]
      set;
    }
    
    [DispId(1610743817)]
    int MonitorID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743817)]
      get;
    }
    
    [DispId(1610743818)]
    TaskColorCodes Colors
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743818)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
  
  /// <summary>
  /// With ComImport and FCanCreate, new QueryEditorClass() asks COM to create the object registered
  /// under this Guid; ClassInterfaceType.None adds no generated class interface, so callers use the
  /// listed interfaces.
  /// </summary>
  [ComImport()]
  [Guid("6AC9058A-F2D2-11D4-9AD8-00B0D0759467")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class QueryEditorClass : _QueryEditor, QueryEditor
  {
    
    /// <summary>
    /// virtual extern with InternalCall means there is no managed body and the call is forwarded to
    /// the COM object; hwnd is passed as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    public virtual extern bool Display([In()] int hwnd);
    
    /// <summary>
    /// FileName is sent as a BSTR, as in Save.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743816)]
    public virtual extern void Load([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743817)]
    public virtual extern void Save([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
  }
  
  /// <summary>
  /// Exposes two flags with getters only, so their values can only come from the server.
  /// </summary>
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("86C68D38-F2D2-11D4-9AD8-00B0D0759467")]
  public interface QueryEditorDisplayResult
  {
    
    [DispId(1610743808)]
    bool OK
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743808)]
      get;
    }
    
    [DispId(1610743809)]
    bool QueryInGraphicMode
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743809)]
      get;
    }
  }
}
