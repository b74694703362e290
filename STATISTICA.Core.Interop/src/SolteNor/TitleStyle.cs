/*
 * Gives .NET code the style object of a single title through COM interop, with every call
 * forwarded by the runtime to the COM object. Title.Style reads and assigns objects of this type.
 * Besides reading and renaming the style, a caller can reach a GraphicsStyles object, read the
 * style's type, call Clear, or pass another TitleStyle to CopyFrom.
 */
namespace SolteNor {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  ///TitleStyle Interface
  [ComImport()]
  [Guid("C9E2B0E5-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface TitleStyle : _IGStyle {
    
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
      // Unlike Title.Name, this Name has a setter, which sends the new name as a BSTR.
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1610743812)]
    GraphicsStyles GraphicsStyles {
      [DispId(1610743812)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610743813)]
    GraphicsStyleType Type {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [DispId(1610743813)]
      get;
    }
    
    [DispId(1610743814)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool Clear();
    
    /// <summary>
    /// The source style is passed as an interface pointer. A null reference goes across as a null
    /// pointer, and the COM object decides how to handle it.
    /// </summary>
    [DispId(1610809344)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] TitleStyle Style);
  }
}
