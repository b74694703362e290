/*
 * Gives .NET code a graph's collection of titles through COM interop, with each call forwarded by
 * the runtime to the COM object. Callers can read the count, fetch one entry through the indexer,
 * run foreach over the entries, and remove entries. Add and AddLegend return a Title for further
 * use. The collection has its own Style, typed TitlesStyle rather than the TitleStyle that a
 * single Title uses.
 */
namespace SolteNor {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  ///Titles Interface
  [ComImport()]
  [Guid("C9E2B0C0-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface Titles : _IObjectElement, System.Collections.IEnumerable {
    
    [DispId(1610743808)]
    STATISTICA._Application Application {
      [DispId(1610743808)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610743809)]
    object Parent {
      [DispId(1610743809)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610743810)]
    string Name {
      [DispId(1610743810)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610743811)]
    Graph GraphDocument {
      [DispId(1610743811)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610743812)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool IsCustomized();
    
    [DispId(1610743813)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ActivateStyle();
    
    [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void DefaultStyle();
    
    [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);
    
    [DispId(1610743816)]
    GraphObject ParentGraph {
      [DispId(1610743816)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// Typed TitlesStyle, a different interface from the TitleStyle behind Title.Style.
    /// </summary>
    [DispId(1610809344)]
    TitlesStyle Style {
      [DispId(1610809344)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610809344)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }
    
    /// <summary>
    /// Read-only. Every read is a fresh COM call, so the value reflects any Add or Remove made
    /// since the last read.
    /// </summary>
    [DispId(1610809346)]
    int Count {
      [DispId(1610809346)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// Dispatch id -4 is the standard COM id for a new enumerator. The custom marshaler turns the
    /// returned IEnumVARIANT into a .NET IEnumerator, which lets foreach run over the collection as
    /// IEnumerable requires. Each item arrives as object and must be cast to Title.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
        "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
        "", MarshalCookie="")]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    System.Collections.IEnumerator GetEnumerator();
    
    /// <summary>
    /// The key is an object sent as a VARIANT. The COM object, not this declaration, decides which
    /// kinds of key it accepts and what happens when no entry matches.
    /// </summary>
    [DispId(0)]
    Title this[[In()] [MarshalAs(UnmanagedType.Struct)] object value] {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// Takes the title kind and its text, sent as a BSTR, and returns a Title, so the caller can go
    /// on working with it without a second lookup.
    /// </summary>
    [DispId(1610809349)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    Title Add([In()] TitleType value, [In()] [MarshalAs(UnmanagedType.BStr)] string val);
    
    /// <summary>
    /// The placement defaults to scgRightTitle (1280) at the call site, so AddLegend(t) is the same
    /// call as AddLegend(t, TitleType.scgRightTitle).
    /// </summary>
    [DispId(1610809350)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    Title AddLegend([In()] LegendType Type, [In()] TitleType value = SolteNor.TitleType.scgRightTitle);
    
    /// <summary>
    /// Like the indexer, takes its key as a VARIANT and leaves the COM object to interpret it.
    /// Nothing is returned, so a failure shows only as a COMException or through Count.
    /// </summary>
    [DispId(1610809351)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object value);
  }
}
