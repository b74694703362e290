namespace STALassoRegression {
    using System.Runtime.InteropServices;
    using System.Reflection;


    #region StaAnalysisDialog Interface

    /// <summary>
    /// Interface wrapper for StaAnalysisDialog class.
    /// </summary>
    [ComImport()]
    [GuidAttribute("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Name")]
    public interface StaAnalysisDialog {

        /// <summary>
        /// Interface wrapper for Name property of StaAnalysisDialog class.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name {
            // COM calls dispatch by DispId, not by name, so these numbers must match the type
            // library. DispId 0 makes Name the default member, which matches the DefaultMember
            // attribute on the interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Interface wrapper for Application property of StaAnalysisDialog class.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Application {
            // Returned as IDispatch, so late-bound callers get a dispatch pointer and must cast or
            // use reflection to reach its members.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Interface wrapper for Parent property of StaAnalysisDialog class.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Parent {
            // Parent is marshalled as IDispatch like Application; its concrete type is not fixed
            // by this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Interface wrapper for OK method of StaAnalysisDialog class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        /// <summary>
        /// Interface wrapper for Cancel method of StaAnalysisDialog class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// Interface wrapper for ResultsSelection property of StaAnalysisDialog class.
        /// </summary>
        [DispId(5)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsSelection {
            // The Results properties are write-only because the interface declares only a setter.
            // Values cross as VARIANT (UnmanagedType.Struct), so any object the marshaller can
            // turn into a VARIANT is accepted at compile time, and type errors surface only when
            // the COM side rejects them.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsSelectionOption property of StaAnalysisDialog class.
        /// </summary>
        [DispId(6)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsSelectionOption {
            // Write-only VARIANT, same as ResultsSelection; nothing on this side checks the value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsVariables property of StaAnalysisDialog class.
        /// </summary>
        [DispId(7)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsVariables {
            // Write-only VARIANT; an array argument is marshalled as a SAFEARRAY inside the
            // VARIANT.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsOption property of StaAnalysisDialog class.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            // Unlike its neighbours this setter takes a plain int, so no VARIANT wrapping happens.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsCodes property of StaAnalysisDialog class.
        /// </summary>
        [DispId(9)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsCodes {
            // Write-only VARIANT, same as the other Results properties.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsSaveFileName property of StaAnalysisDialog class.
        /// </summary>
        [DispId(10)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        string ResultsSaveFileName {
            // The string is marshalled as a BSTR; a null reference crosses as a null BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsValues property of StaAnalysisDialog class.
        /// </summary>
        [DispId(11)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsValues {
            // Write-only VARIANT, same as the other Results properties.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsOutputFields property of StaAnalysisDialog class.
        /// </summary>
        [DispId(12)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        object ResultsOutputFields {
            // Write-only VARIANT, same as the other Results properties.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    #endregion

    #region LassoRegressionStartup Interface

    /// <summary>
    /// Interface wrapper for LassoRegressionStartup class.
    /// </summary>
    [ComImport()]
    [GuidAttribute("C9E2C3CE-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Name")]
    public interface LassoRegressionStartup : StaAnalysisDialog {

        /// <summary>
        /// Interface wrapper for Name property of LassoRegressionStartup class.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Name {
            // This interface derives from StaAnalysisDialog, yet redeclares every base member with
            // "new". COM interop lays out the vtable from this interface's own declarations, so
            // these members must stay first and in the same order as in the base. Reordering them
            // shifts every slot and calls the wrong native method.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Interface wrapper for Application property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        new object Application {
            // Redeclared so it keeps the same vtable slot and DispId as in the base interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Interface wrapper for Parent property of LassoRegressionStartup class.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        new object Parent {
            // Redeclared so it keeps the same vtable slot and DispId as in the base interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Interface wrapper for OK method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();

        /// <summary>
        /// Interface wrapper for Cancel method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();

        /// <summary>
        /// Interface wrapper for ResultsSelection property of LassoRegressionStartup class.
        /// </summary>
        [DispId(5)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsSelection {
            // Redeclared write-only VARIANT; it must stay in the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsSelectionOption property of LassoRegressionStartup class.
        /// </summary>
        [DispId(6)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsSelectionOption {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsVariables property of LassoRegressionStartup class.
        /// </summary>
        [DispId(7)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsVariables {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsOption property of LassoRegressionStartup class.
        /// </summary>
        [DispId(8)]
        new int ResultsOption {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsCodes property of LassoRegressionStartup class.
        /// </summary>
        [DispId(9)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsCodes {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsSaveFileName property of LassoRegressionStartup class.
        /// </summary>
        [DispId(10)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        new string ResultsSaveFileName {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsValues property of LassoRegressionStartup class.
        /// </summary>
        [DispId(11)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsValues {
            // Redeclared to keep the base's slot order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for ResultsOutputFields property of LassoRegressionStartup class.
        /// </summary>
        [DispId(12)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        new object ResultsOutputFields {
            // Last inherited slot; the members specific to this interface follow it in declaration
            // order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Interface wrapper for get_Variables method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// Interface wrapper for set_Variables method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void set_Variables([MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// Interface wrapper for LassoAlgorithm property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809346)]
        [ComAliasName("STALassoRegression.LassoAlgorithm")]
        LassoAlgorithm LassoAlgorithm {
            // LassoAlgorithm is declared as explicit get/set methods rather than properties, which
            // is why its DispId steps by two. Here the getter and setter share one DispId, because
            // COM tells them apart by invocation kind. ComAliasName only records the type library
            // name; the value crosses as the enum's underlying int, so 0 is linear, 1 logistic and
            // 2 Cox.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: ComAliasName("STALassoRegression.LassoAlgorithm")]
            get;
            // The setter gets no range check here; a cast int outside 0 to 2 is passed through to
            // the COM side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: ComAliasName("STALassoRegression.LassoAlgorithm"), In]
            set;
        }

        /// <summary>
        /// Interface wrapper for CovarianceUpdateMethod property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809348)]
        int CovarianceUpdateMethod {
            // The flag-like options in this interface are typed int, not bool. The meaning of each
            // value is set by the COM side, not by anything declared here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            // The setter shares its DispId with the getter; this holds for every get/set pair
            // below.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for NaiveMethod property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809350)]
        int NaiveMethod {
            // Typed int; the accepted values are not constrained here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for NewtonsMethod property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809352)]
        int NewtonsMethod {
            // Typed int; no range is enforced on this side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for ModifiedNewtonsMethod property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809354)]
        int ModifiedNewtonsMethod {
            // Typed int; no range is enforced on this side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for AlphaValue property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809356)]
        double AlphaValue {
            // A double passes straight through as VT_R8 with no range check.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for NumberOfLambdas property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809358)]
        int NumberOfLambdas {
            // A plain int with no bounds checked here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for LambdaRatio property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809360)]
        double LambdaRatio {
            // A double passed without validation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for IncludeIntercept property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809362)]
        int IncludeIntercept {
            // An int flag, not bool, so callers pass the numeric value the COM side expects.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for MaxNoOfVariablesInLargestModel property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809364)]
        int MaxNoOfVariablesInLargestModel {
            // A plain int with no bounds checked here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for NumberOfIterations property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809366)]
        int NumberOfIterations {
            // A plain int with no bounds checked here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for ConvergenceThreshold property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809368)]
        double ConvergenceThreshold {
            // A double passed without validation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UserDefinedPenalties property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809370)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string UserDefinedPenalties {
            // Read and written as a BSTR. The text format is parsed by the COM side, not here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interface wrapper for get_ResponseCodes method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();

        /// <summary>
        /// Interface wrapper for set_ResponseCodes method of LassoRegressionStartup class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void set_ResponseCodes([MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// Interface wrapper for UseVFoldCrossValidation property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809374)]
        int UseVFoldCrossValidation {
            // An int flag for enabling V-fold cross-validation; not a bool.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for IsSeedRandomNumber property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809376)]
        int IsSeedRandomNumber {
            // An int flag, not bool.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for SeedForVFoldCrossValidation property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809378)]
        int SeedForVFoldCrossValidation {
            // A plain int seed, passed unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for VValueForVFoldCrossValidation property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809380)]
        int VValueForVFoldCrossValidation {
            // A plain int with no bounds checked here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UseMSELossFunction property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809382)]
        int UseMSELossFunction {
            // Each loss-function selector is a separate int flag, so nothing on this side stops
            // several being set at once.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UseMAELossFunction property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809384)]
        int UseMAELossFunction {
            // A separate int flag, like the other loss selectors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UseAUCLossFunction property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809386)]
        int UseAUCLossFunction {
            // A separate int flag, like the other loss selectors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UseClassLossFunction property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809388)]
        int UseClassLossFunction {
            // A separate int flag, like the other loss selectors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for GetCrossValidationOutput method of LassoRegressionStartup class.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809390)]

        void GetCrossValidationOutput([In] int iVal);

        /// <summary>
        /// Interface wrapper for GroupedErrors property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809391)]
        int GroupedErrors {
            // GetCrossValidationOutput above takes one DispId, so DispIds from here on are odd.
            // New members must keep each DispId matched to the type library, not continue the even
            // pattern.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809391)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809391)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UseGroupLassoPenalty property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809393)]
        int UseGroupLassoPenalty {
            // An int flag, not bool.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809393)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809393)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for GammaValue property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809395)]
        double GammaValue {
            // A double passed without validation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809395)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809395)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for StepSize property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809397)]
        double StepSize {
            // A double passed without validation.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809397)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809397)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for MomentumResetIterations property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809399)]
        int MomentumResetIterations {
            // A plain int with no bounds checked here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809399)]
            get;
            // Same DispId as the getter, as with every get/set pair in this interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809399)]
            [param: In]
            set;
        }

        /// <summary>
        /// Interface wrapper for UserDefinedGroups property of LassoRegressionStartup class.
        /// </summary>
        [DispId(1610809401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string UserDefinedGroups {
            // A BSTR whose format is parsed by the COM side. This is the last slot, so new members
            // must be appended after it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809401)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Same DispId as the getter; a null string crosses as a null BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809401)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    #endregion

    #region LassoAlgorithm Enumeration

    /// <summary>
    /// Wrapper for LassoAlgorithm enumeration.
    /// </summary>
    public enum LassoAlgorithm {

        /// <summary>
        /// Wrapper for scLassoLinearRegression member of LassoAlgorithm enumeration.
        /// </summary>
        scLassoLinearRegression = 0,

        /// <summary>
        /// Wrapper for scLassoLogisticRegression member of LassoAlgorithm enumeration.
        /// </summary>
        scLassoLogisticRegression = 1,

        /// <summary>
        /// Wrapper for scLassoCoxRegression member of LassoAlgorithm enumeration.
        /// </summary>
        scLassoCoxRegression = 2,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        lassoAlgorithmLinearRegression = scLassoLinearRegression,
        lassoAlgorithmLogisticRegression = scLassoLogisticRegression,
    }

    #endregion

}
