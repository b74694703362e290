using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Analysis-module types that the Stepwise Model Builder uses. Their Guids, DispIds and enum values are
// not confirmed.
namespace LogisticRegression
{
    /// <summary>
    /// Startup dialog of the logistic regression module (AnalysisIdentifier.LOGISTICREGRESSION).
    /// </summary>
    [ComImport]
    [Guid("C9E2C120-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LogisticRegressionStartup
    {
        [DispId(1610809344)]
        object Variables { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)][DispId(1610809344)] set; }

        [DispId(1610809346)]
        object DesignEffects { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)][DispId(1610809346)] set; }

        [DispId(1610809348)]
        object DependentVariable { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)][DispId(1610809348)] set; }

        [DispId(1610809350)]
        object ResponseCodes { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)][DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)][DispId(1610809350)] set; }
    }

    /// <summary>
    /// Results dialog of the logistic regression module.
    /// </summary>
    [ComImport]
    [Guid("C9E2C121-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LogisticRegressionResults
    {
        [DispId(1610809344)]
        global::STATISTICA.StaDocuments ParameterEstimatesForFactorsInModel { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610809344)] get; }
    }
}

namespace STABasicStatistics
{
    /// <summary>
    /// How BasDescriptiveStatistics.CasewiseDeletionOfMD drops cases with missing data.
    /// </summary>
    public enum BasDeletion
    {
        basPairwise = 0,
        basCases = 1,
    }
}

namespace STACoxPH
{
    /// <summary>
    /// CoxPHResults.MarkByStatus: how plot points are marked by censoring status.
    /// </summary>
    public enum CoxPHMarkByStatusType
    {
        cpm_None = 0,
    }
}

namespace STARapidDeployment
{
    /// <summary>
    /// RAPStartup.VariableSelectionViaPMML: take the variables from the loaded PMML.
    /// </summary>
    public enum VSelectionViaPMML
    {
        RVIPMML_NO = 0,
        RVIPMML_YES = 1,
    }
}

namespace STASurvival
{
    /// <summary>
    /// Results dialog of the comparison of k samples (SurKSamples).
    /// </summary>
    [ComImport]
    [Guid("C9E2C122-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SurKSamplesResults
    {
        /// <summary>
        /// The Kaplan-Meier curves of the groups (a collection of graphs).
        /// </summary>
        [DispId(1610809344)]
        object CumulativeProportionSurvivingByGroup { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610809344)] get; }
    }
}
