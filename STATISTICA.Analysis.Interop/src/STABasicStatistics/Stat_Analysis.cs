/*
 * Declares the COM interfaces through which managed code drives a server's analysis dialogs.
 * StaAnalysisDialog holds the shared members, and CanDescriptives and CanModel extend it with
 * their own result accessors. All three are imported dual interfaces, so a call goes either
 * through the vtable, in declaration order, or late-bound through the member's DispId. Each
 * derived interface repeats every base member with new, in the base order, before its own members.
 * The STACanonical interfaces reach StaAnalysisDialog through the using directive for
 * STABasicStatistics.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using STABasicStatistics;

namespace STABasicStatistics {

  #region GENERAL

  /// <summary>
  /// ComImport with this Guid makes the runtime wrap an existing COM object rather than look for a
  /// managed class. DefaultMember("Name") matches DispId(0), the IDispatch default-value id, so a
  /// late-bound default access reads Name.
  /// </summary>
  [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [DefaultMemberAttribute("Name")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface StaAnalysisDialog {
    /// <summary>
    /// Read-only; the BSTR returned by the server is converted to a managed string.
    /// </summary>
    [DispId(0)]
    String Name { [DispId(0)]  [return: MarshalAs(UnmanagedType.BStr)] get; }

    /// <summary>
    /// Application and Parent come back as IDispatch typed Object, so callers either bind late or
    /// cast to an interface they know.
    /// </summary>
    [DispId(1)]
    Object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(2)]
    Object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Has no managed body; the call goes through to the COM object, and its int result is passed
    /// back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    int OK();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Cancel();

    /// <summary>
    /// ResultsSelection through ResultsOutputFields have setters only, so values can be passed in
    /// but not read back through this interface. UnmanagedType.Struct marshals the Object as a
    /// VARIANT.
    /// </summary>
    [DispId(5)]
    Object ResultsSelection {
      [DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(6)]
    Object ResultsSelectionOption {
      [DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(7)]
    Object ResultsVariables {
      [DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }

    /// <summary>
    /// Unlike its neighbours, ResultsOption is a plain int with no VARIANT wrapping.
    /// </summary>
    [DispId(8)]
    int ResultsOption {
      [DispId(8)] [param: In] set;
    }

    [DispId(9)]
    Object ResultsCodes {
      [DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }

    /// <summary>
    /// The string is marshalled as a BSTR.
    /// </summary>
    [DispId(10)]
    String ResultsSaveFileName {
      [DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
    }

    [DispId(11)]
    Object ResultsValues {
      [DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }

    [DispId(12)]
    Object ResultsOutputFields {
      [DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }


  }

  #endregion
}

namespace STACanonical {

  #region DESCRIPTIVE STATISTICS

  /// <summary>
  /// Raw is an alias of scCanRawData, so both equal 0, and Enum.ToString on 0 may return either
  /// name.
  /// </summary>
  public enum CanInputFile {
    scCanRawData = 0,
    scCanCorrelationMatrix = 1,
    // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
    VarsAsRows = 2,
    Raw = scCanRawData,
  };

  /// <summary>
  /// Adds descriptive-statistics result getters and one read-write setting to the shared dialog
  /// members.
  /// </summary>
  [Guid("C9E2C03A-3D45-11D4-9FF4-00C04FA0D540")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [DefaultMemberAttribute("Name")]
  public interface CanDescriptives : StaAnalysisDialog {
    /// <summary>
    /// Base members are redeclared with new, in the base order and with the same DispIds. A derived
    /// ComImport interface does not inherit its base's vtable slots, so dropping or reordering
    /// these copies would shift every later slot.
    /// </summary>
    [DispId(0)]
    new String Name {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1)]
    new Object Application {
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(2)]
    new Object Parent {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    new int OK();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    new void Cancel();

    [DispId(5)]
    new Object ResultsSelection {
      [DispId(5)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(6)]
    new Object ResultsSelectionOption {
      [DispId(6)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(7)]
    new Object ResultsVariables {
      [DispId(7)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(8)]
    new int ResultsOption {
      [DispId(8)]
      [param: In]
      set;
    }

    [DispId(9)]
    new Object ResultsCodes {
      [DispId(9)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(10)]
    new String ResultsSaveFileName {
      [DispId(10)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(11)]
    new Object ResultsValues {
      [DispId(11)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(12)]
    new Object ResultsOutputFields {
      [DispId(12)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// The interface's own members start at 0x60030000; each getter hands back an IDispatch result
    /// object.
    /// </summary>
    [DispId(0x60030000)]
    Object MeansAndStandardDeviations {
      [DispId(0x60030000)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030001)]
    Object Correlations {
      [DispId(0x60030001)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030002)]
    Object Covariances {
      [DispId(0x60030002)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030003)]
    Object CorrelationMatrix {
      [DispId(0x60030003)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030004)]
    Object BoxWhiskerPlot {
      [DispId(0x60030004)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030005)]
    Object MatrixPlotOfAllVariables {
      [DispId(0x60030005)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    /// <summary>
    /// The getter and setter share one DispId, acting as the propget and propput of a single int
    /// property.
    /// </summary>
    [DispId(0x60030006)]
    int SDEqualsSSOverN {
      [DispId(0x60030006)]
      get;
      [DispId(0x60030006)]
      [param: In]
      set;
    }
  }

  #endregion

  #region COMMON REGRESSORS

  /// <summary>
  /// Follows the same layout rule as CanDescriptives: base members first, then its own members.
  /// </summary>
  [Guid("C9E2C03B-3D45-11D4-9FF4-00C04FA0D540")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [DefaultMemberAttribute("Name")]
  public interface CanModel : StaAnalysisDialog {
    [DispId(0)]
    new String Name {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(1)]
    new Object Application {
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(2)]
    new Object Parent {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    new int OK();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    new void Cancel();

    [DispId(5)]
    new Object ResultsSelection {
      [DispId(5)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(6)]
    new Object ResultsSelectionOption {
      [DispId(6)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(7)]
    new Object ResultsVariables {
      [DispId(7)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(8)]
    new int ResultsOption {
      [DispId(8)]
      [param: In]
      set;
    }

    [DispId(9)]
    new Object ResultsCodes {
      [DispId(9)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(10)]
    new String ResultsSaveFileName {
      [DispId(10)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(11)]
    new Object ResultsValues {
      [DispId(11)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [DispId(12)]
    new Object ResultsOutputFields {
      [DispId(12)]
      [param: In, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Variables is split into two methods sharing DispId 0x60030000 because the getter returns a
    /// BSTR while the setter takes a VARIANT, and one C# property cannot have two types. Keep get
    /// before set, as each takes a vtable slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030000)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String get_Variables();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030000)]
    void set_Variables([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

    /// <summary>
    /// Read-write int exposed through one DispId for both accessors.
    /// </summary>
    [DispId(0x60030002)]
    int BatchProcessingPrinting {
      [DispId(0x60030002)]
      get;
      [DispId(0x60030002)]
      [param: In]
      set;
    }

    /// <summary>
    /// The DispId here is 0x60030004, while the same-named member in CanDescriptives uses
    /// 0x60030000. Ids belong to each interface, so late-bound code must not reuse them across
    /// interfaces.
    /// </summary>
    [DispId(0x60030004)]
    Object MeansAndStandardDeviations {
      [DispId(0x60030004)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030005)]
    Object Correlations {
      [DispId(0x60030005)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030006)]
    Object BoxWhiskerPlot {
      [DispId(0x60030006)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(0x60030007)]
    Object MatrixPlotOfAllVariables {
      [DispId(0x60030007)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }
  }

  #endregion
}
