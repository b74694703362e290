/*
 * Declares the managed view of a dual COM interface that a host uses to drive a Cox proportional
 * hazards dialog. It covers the dialog's identity, input layout, likelihood and coding choices,
 * model building, convergence options and where results go. Every member is an InternalCall stub
 * with no body, so the runtime's COM interop forwards each call to the underlying COM object
 * instead of running managed code. Integer and double options are ordinary get/set properties.
 * Text options are split into explicit get_ and set_ methods because their getter returns a BSTR
 * while their setter accepts a VARIANT.
 */
namespace STACoxPH {

  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using STATISTICA;

  /// <summary>
  /// COM interface of the Cox proportional hazards analysis dialog
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("C9E2C3B4-3D45-11D4-9FF4-00C04FA0D540")]
  [DefaultMember("Name")]
  public interface CoxPHStartup : StaAnalysisDialog {
    /// <summary>
    /// DispId 0 is the COM default member and matches DefaultMember("Name") on the interface, so
    /// late-bound callers that use the object itself as a value read this string.
    /// </summary>
    [DispId(0)]
    string Name {
      // The BStr return is converted by the marshaller into a managed string, so callers never
      // handle the native BSTR.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    // returns the STATISTICA application
    [DispId(1)]
    object Application {
      // Typed as object and marshalled as IDispatch, so callers get a late-bound wrapper and must
      // cast it or use dynamic to reach the application's members.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    [DispId(2)]
    object Parent {
      // Uses the same IDispatch marshalling as Application, so this declaration does not fix the
      // parent's concrete interface either.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    /// <summary>
    /// The method is not PreserveSig, so a failing HRESULT from the COM side is raised as an
    /// exception, and the int seen here is the method's retval rather than the HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    int OK();

    /// <summary>
    /// Cancel returns nothing, but a failing HRESULT still surfaces as an exception, as it does for
    /// OK.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Cancel();

    /// <summary>
    /// This property is write-only, so what is set cannot be read back through this interface. The
    /// object is marshalled as a VARIANT, so a string, a number or an array becomes the matching
    /// VARIANT type.
    /// </summary>
    [DispId(5)]
    object ResultsSelection {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// This is also write-only and VARIANT-marshalled, so the accepted content is decided by the
    /// COM side, not by this signature.
    /// </summary>
    [DispId(6)]
    object ResultsSelectionOption {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// The variable list is passed as a VARIANT, so either a single value or an array converted to
    /// a SAFEARRAY can be given.
    /// </summary>
    [DispId(7)]
    object ResultsVariables {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Unlike its neighbours, this is a plain int, so it crosses as a 32-bit integer without
    /// VARIANT wrapping.
    /// </summary>
    [DispId(8)]
    int ResultsOption {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(8)]
      [param: In]
      set;
    }

    /// <summary>
    /// This is write-only and VARIANT-marshalled, as ResultsVariables is.
    /// </summary>
    [DispId(9)]
    object ResultsCodes {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(9)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// This one is marshalled as a BSTR, so a null managed string arrives as a null BSTR rather
    /// than an empty one.
    /// </summary>
    [DispId(10)]
    string ResultsSaveFileName {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(10)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// This is write-only and VARIANT-marshalled, so arrays of values are accepted as SAFEARRAYs.
    /// </summary>
    [DispId(11)]
    object ResultsValues {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(11)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// This is the last of the write-only result settings, and its VARIANT conversion follows the
    /// same rules as the others.
    /// </summary>
    [DispId(12)]
    object ResultsOutputFields {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(12)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    // Variables hook: returns a string with the continuous and categorical predictor variables.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809344)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Variables();

    /// <summary>
    /// A C# property cannot have a getter and setter of different types, so the BSTR getter and
    /// VARIANT setter are declared as SpecialName methods sharing one DispId. Late-bound callers
    /// still see a single Variables property.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809344)]
    void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The getter and setter share one DispId. From member to member, DispIds advance by two, such
    /// as 1610809346 followed by 1610809348.
    /// </summary>
    [DispId(1610809346)]
    int InputTypeSurvivalTime {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809346)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809346)]
      [param: In]
      set;
    }

    /// <summary>
    /// This is an integer flag like InputTypeSurvivalTime, and its value crosses unchanged as a
    /// 32-bit int.
    /// </summary>
    [DispId(1610809348)]
    int InputTypeSurvivalTimeWithTimeCov {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809348)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809348)]
      [param: In]
      set;
    }

    [DispId(1610809350)]
    int InputTypeCountingProcess {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809350)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809350)]
      [param: In]
      set;
    }

    /// <summary>
    /// This uses the same asymmetric pattern as Variables: reads always return text, while writes
    /// accept any VARIANT-convertible value, such as a number or a string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809352)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_CodeForCompleteResponses();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809352)]
    void set_CodeForCompleteResponses([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809354)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_CodeForCensoredResponses();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809354)]
    void set_CodeForCensoredResponses([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The factor codes are read back as a single BSTR string even when they were written as an
    /// array VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809356)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_FactorCodes();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809356)]
    void set_FactorCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809358)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_DesignEffects();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809358)]
    void set_DesignEffects([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809360)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_StrataCodes();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809360)]
    void set_StrataCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The covariate names and the expressions below are separate get/set pairs, so each is written
    /// independently.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809362)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_TimeDependentCovariateNames();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809362)]
    void set_TimeDependentCovariateNames([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809364)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_TimeDependentCovariateExpressions();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809364)]
    void set_TimeDependentCovariateExpressions([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The likelihood options are three separate integer properties, each read and written on its
    /// own DispId.
    /// </summary>
    [DispId(1610809366)]
    int UseBreslowLikelihood {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809366)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809366)]
      [param: In]
      set;
    }

    [DispId(1610809368)]
    int UseEfronLikelihood {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809368)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809368)]
      [param: In]
      set;
    }

    [DispId(1610809370)]
    int UseDiscreteLikelihood {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809370)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809370)]
      [param: In]
      set;
    }

    /// <summary>
    /// The coding options are separate integer properties, like the likelihood options.
    /// </summary>
    [DispId(1610809372)]
    int UseSigmaCoding {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809372)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809372)]
      [param: In]
      set;
    }

    [DispId(1610809374)]
    int UseReferenceCoding {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809374)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809374)]
      [param: In]
      set;
    }

    [DispId(1610809376)]
    int UseOverParameterizedCoding {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809376)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809376)]
      [param: In]
      set;
    }

    /// <summary>
    /// This is a text option with a BSTR getter and a VARIANT setter, declared as methods for the
    /// same type-mismatch reason as Variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809378)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ReferenceCategory();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809378)]
    void set_ReferenceCategory([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The model-building options are independent integer properties, one per selection method.
    /// </summary>
    [DispId(1610809380)]
    int ModelBuildingAllEffects {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809380)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809380)]
      [param: In]
      set;
    }

    [DispId(1610809382)]
    int ModelBuildingForwardSelection {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809382)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809382)]
      [param: In]
      set;
    }

    [DispId(1610809384)]
    int ModelBuildingBackwardSelection {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809384)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809384)]
      [param: In]
      set;
    }

    [DispId(1610809386)]
    int ModelBuildingStepwiseSelection {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809386)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809386)]
      [param: In]
      set;
    }

    [DispId(1610809388)]
    int ModelBuildingBestSubsets {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809388)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809388)]
      [param: In]
      set;
    }

    /// <summary>
    /// This is a double, so it crosses as an 8-byte floating-point value, not as a VARIANT.
    /// </summary>
    [DispId(1610809390)]
    double pToEnter {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809390)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809390)]
      [param: In]
      set;
    }

    [DispId(1610809392)]
    double pToRemove {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809392)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809392)]
      [param: In]
      set;
    }

    /// <summary>
    /// This is a plain integer get/set pair, as are the other int-valued options.
    /// </summary>
    [DispId(1610809394)]
    int NToForce {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809394)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809394)]
      [param: In]
      set;
    }

    [DispId(1610809396)]
    int UseRobustVariance {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809396)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809396)]
      [param: In]
      set;
    }

    /// <summary>
    /// This uses the same get_/set_ split, with a BSTR read and a VARIANT write.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809398)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_SubjectID();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809398)]
    void set_SubjectID([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The integer is passed across COM as-is, with no marshalling conversion.
    /// </summary>
    [DispId(1610809400)]
    int NumberOfIterations {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809400)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809400)]
      [param: In]
      set;
    }

    [DispId(1610809402)]
    int UseAbsoluteLikelihoodConvergence {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809402)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809402)]
      [param: In]
      set;
    }

    [DispId(1610809404)]
    int UseRelativeLikelihoodConvergence {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809404)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809404)]
      [param: In]
      set;
    }

    [DispId(1610809406)]
    int UseRelativeParameterConvergence {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809406)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809406)]
      [param: In]
      set;
    }

    [DispId(1610809408)]
    int UseRelativeGradientConvergence {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809408)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809408)]
      [param: In]
      set;
    }

    /// <summary>
    /// The convergence flags above and this criterion are separate properties, each with its own
    /// DispId pair.
    /// </summary>
    [DispId(1610809410)]
    int ConvergenceCriterion {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809410)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809410)]
      [param: In]
      set;
    }

    [DispId(1610809412)]
    int UseStartValues {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809412)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610809412)]
      [param: In]
      set;
    }

    /// <summary>
    /// The file name is set through a VARIANT, so a plain string works, and it is always read back
    /// as a BSTR string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809414)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_DataFileThatContainsStartvaluesForParameter();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809414)]
    void set_DataFileThatContainsStartvaluesForParameter([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// This is the final asymmetric text pair, keeping the BSTR getter and VARIANT setter of the
    /// other text options.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809416)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_EditParameterStatusValues();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809416)]
    void set_EditParameterStatusValues([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
  }
}
