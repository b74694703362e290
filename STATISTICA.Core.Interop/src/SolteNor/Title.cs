/*
 * Gives .NET code the title element of a graph as a COM interop interface, covering its text,
 * style, font, placement and visibility. Every member carries the runtime InternalCall marker, so
 * there is no managed body and each call is forwarded to the COM object behind the interface.
 * Related objects come back as further interop interfaces. Style returns a TitleStyle, Font a
 * GraphicsFont, and GraphDocument and ParentGraph the owning graph, so one title leads on to its
 * graph and its style objects.
 */
namespace SolteNor {
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  ///Title Interface
  [ComImport()]
  [Guid("C9E2B0BF-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [DefaultMember("Text")]
  public interface Title : _IObjectElement2 {
    
    /// <summary>
    /// Declaration order fixes the slot each member takes in the dual interface's vtable, so
    /// reordering, inserting or removing members misroutes early-bound calls. Each DispId, on the
    /// property and on its accessors alike, must match the COM type's dispatch id for late-bound
    /// calls.
    /// </summary>
    [DispId(1610743808)]
    STATISTICA._Application Application {
      [DispId(1610743808)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// Comes back as a bare IDispatch, so the caller gets a plain object and must cast it or use
    /// late binding to reach the concrete parent.
    /// </summary>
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
    
    /// <summary>
    /// The argument is marked Optional and sent as a VARIANT, so a C# caller may leave it out and
    /// interop then sends a missing-argument VARIANT. An object that is passed is wrapped according
    /// to its runtime type.
    /// </summary>
    [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);
    
    /// <summary>
    /// Unlike Parent, this comes back already typed as GraphObject, so no cast is needed.
    /// </summary>
    [DispId(1610743816)]
    GraphObject ParentGraph {
      [DispId(1610743816)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610809344)]
    int LocalID {
      [DispId(1610809344)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// The getter and setter share one dispatch id, as a COM property get and put do. The setter
    /// takes a TitleStyle interface pointer, so only objects implementing TitleStyle can be
    /// assigned.
    /// </summary>
    [DispId(1610874880)]
    TitleStyle Style {
      [DispId(1610874880)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874880)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }
    
    /// <summary>
    /// Strings cross in both directions as BSTRs, and a null string assigned here is sent as a null
    /// BSTR.
    /// </summary>
    [DispId(0)]
    string Text {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(1610874884)]
    GraphicsFont Font {
      [DispId(1610874884)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    /// <summary>
    /// The only Append method that takes text. The others take integers only, so any range rules
    /// for their numbers are enforced by the COM object, not by this declaration.
    /// </summary>
    [DispId(1610874885)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendText([In()] [MarshalAs(UnmanagedType.BStr)] string val);
    
    /// <summary>
    /// A parameter with a C# default of 1 is filled in at the call site, so AppendCategoryName(3)
    /// sends catno 3 and classno 1.
    /// </summary>
    [DispId(1610874886)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCategoryName([In()] int catno, [In()] int classno = 1);
    
    /// <summary>
    /// AppendPlotSymbol(2) sends plotno 2 and 1 for each of plclassno, classno1 and classno2. To
    /// set a later parameter while keeping an earlier default, use a C# named argument.
    /// </summary>
    [DispId(1610874887)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendPlotSymbol([In()] int plotno, [In()] int plclassno = 1, [In()] int classno1 = 1, [In()] int classno2 = 1);
    
    [DispId(1610874888)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendPlotName([In()] int plotno);
    
    [DispId(1610874889)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendPlotVariableName([In()] int plotno, [In()] int varno, [In()] int Type = 1);
    
    [DispId(1610874890)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendPlotCategoryName([In()] int plotno, [In()] int classno = 1);
    
    [DispId(1610874891)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendPlotStatistics([In()] int plotno, [In()] int classno1 = 1, [In()] int classno2 = 1);
    
    [DispId(1610874892)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendFitEquation([In()] int plotno, [In()] int fitno = 1, [In()] int classno1 = 1, [In()] int classno2 = 1);
    
    [DispId(1610874893)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCustomFunctionEquation([In()] int no);
    
    [DispId(1610874894)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendFitSurfaceSymbol([In()] int no, [In()] int plotno, [In()] int fitno = 1);
    
    [DispId(1610874895)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCustomFunctionSurfaceSymbol([In()] int no, [In()] int functno);
    
    [DispId(1610874896)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendFitSurfaceValue([In()] int no, [In()] int plotno, [In()] int fitno = 1);
    
    [DispId(1610874897)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCustomFunctionSurfaceValue([In()] int no, [In()] int functno);
    
    [DispId(1610874898)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendFitLineSymbol([In()] int plotno, [In()] int fitno = 1, [In()] int classno1 = 1, [In()] int classno2 = 1);
    
    [DispId(1610874899)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCustomFunctionLineSymbol([In()] int functno, [In()] int classno1 = 1, [In()] int classno2 = 1);
    
    [DispId(1610874900)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendFitName([In()] int plotno, [In()] int fitno = 1);
    
    [DispId(1610874901)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendCustomFunctionName([In()] int functno);
    
    [DispId(1610874902)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AppendIconsCategoryLineSymbol([In()] int no);
    
    /// <summary>
    /// The TitleType members are 256, 512, 768, 1024 and 1280. A set sends the raw integer, so a
    /// cast number outside these passes the managed side without a range check.
    /// </summary>
    [DispId(1610874903)]
    TitleType Type {
      [DispId(1610874903)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874903)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// As with Type, the TitleOrientation value goes to the COM object as its integer: -2, 0, 900,
    /// 1800 or 2700 for the named members.
    /// </summary>
    [DispId(1610874905)]
    TitleOrientation Orientation {
      [DispId(1610874905)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874905)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    [DispId(1610874907)]
    TitleVertAlign VerticalAlignment {
      [DispId(1610874907)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874907)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// No MarshalAs is given, so the bool crosses as the COM interop default, VARIANT_BOOL.
    /// </summary>
    [DispId(1610874909)]
    bool Display {
      [DispId(1610874909)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874909)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    [DispId(1610874911)]
    TitleHorzAlign HorizontalAlignment {
      [DispId(1610874911)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874911)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// A 16-bit value, so an int must be cast before it is assigned. A number outside -32768 to
    /// 32767 wraps or throws at that cast, depending on checked context, before the COM call is
    /// made.
    /// </summary>
    [DispId(1610874913)]
    short StartLine {
      [DispId(1610874913)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [DispId(1610874913)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// Write-only, with no getter, so the current value cannot be read back through this interface
    /// and callers must track what they set.
    /// </summary>
    [DispId(1610874915)]
    int LegendOptions {
      [DispId(1610874915)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// Read-only, like RichEditText below. Both come back as BSTRs, and this interface gives no way
    /// to assign either directly.
    /// </summary>
    [DispId(1610874916)]
    string FormattedText {
      [DispId(1610874916)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
    
    [DispId(1610874917)]
    string RichEditText {
      [DispId(1610874917)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }
  }
}
