/*
 * Declares the dual COM interface for in-database random sampling, a model interface hidden from
 * COM for dialog events and code parsing, and three enums. SelectedMethod chooses between the
 * simple and the stratified property groups, and SampleBasedOn chooses percentage or N within
 * them. Strata codes and their per-code percentages and counts appear both as Object arrays and as
 * strings.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    #region InDBRandomSampling
    [Guid("59FFAB82-53E2-4480-A66D-FA9F6E3E442C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IInDBRandomSampling
    {
        #region Specification Member

        String Variables { get; set; }

        Home Home { get; }

        InDBSamplingMethod SelectedMethod { get; set; }
        InDBRandomSamplingOption SimpleRandomSampling { get; set; }

        bool IsSimpleSamplingExact { get; set; }
        Double SimpleSamplingPercentage { get; set; }
        Double SimpleSamplingN { get; set; }

        Double RandomSamplingK { get; set; }

        /// <summary>
        /// StrataVar has a write-only array counterpart, StrataVarArray, which COM clients can set
        /// but not read back.
        /// </summary>
        String StrataVar { get; set; }
        // Strata variable array
        Object StrataVarArray { set; }
        String StrataVariableCodess { get; set; }
        Object StrataCodesPercentageArray { get; set; }
        Object StrataCodesNArray { get; set; }
        String StrataCodesPercentageArrayString { get; set; }
        String StrataCodesNArrayString { get; set; }    

        Boolean StratifiedSamplingUniformProbability { get; set; }

        bool IsStratifiedSamplingExact { get; set; }

        Double StratifiedSamplingPercentageValue { get; set; }
        Double StratifiedSamplingNValue { get; set; }
        Boolean CreateSpreadsheet { get; set; }
        Int32 MaxRows { get; set; }
        InDBSamplingOptions SampleBasedOn { get; set; }

        /// <summary>
        /// These two have no setter, so an implementation has to compute them instead of storing
        /// them.
        /// </summary>
        bool IsCalculateBasedOnApproximatePercentage { get; }
        bool IsCalculateBasedOnApproximateN { get; }
        #endregion
    }

    [ComVisible(false)]
    public interface IInDBRandomSamplingModel
    {
        void Parameters_event_SelectStratifiedSamplingCodes(object sender, EventArgs e);
        void Parameters_event_SelectStratifiedSamplingVariable(object sender, EventArgs e);
        void Parameters_event_SelectVariables(object sender, EventArgs e);

        /// <summary>
        /// Hidden from COM. Codes and RecoverCodes turn code strings into arrays, and RecoverCodes
        /// returns a jagged array whose inner arrays can differ in length.
        /// </summary>
        String[] Codes(String vname, String strcodes);
        String[][] RecoverCodes(String rawCodeStr);
    }
    #endregion

    #region InDBSamplingMethod
    [Guid("35d1ec99-1129-4fd5-a1bc-329f9511f7e1")]
    [ComVisible(true)]
    public enum InDBSamplingMethod
    {
        /// <summary>
        /// Numbered from 1, so default(InDBSamplingMethod) is 0 and names no member.
        /// </summary>
        SimpleSampling = 1,
        StratifiedSampling = 2
    }
    #endregion

    #region InDBRandomSamplingOption
    [Guid("3a57d450-7116-4cdf-a335-df3b9a9fb166")]
    [ComVisible(true)]
    public enum InDBRandomSamplingOption
    {
        /// <summary>
        /// Starts at 0, so an unset value of this type reads as SimpleRandomSampling.
        /// </summary>
        SimpleRandomSampling = 0,
        SystematicRandomSampling = 1
    }
    #endregion

    #region InDBSamplingOptions
    [Guid("f7b6a9d8-7107-411f-8200-3c9829c7c1d7")]
    [ComVisible(true)]
    public enum InDBSamplingOptions
    {
        /// <summary>
        /// Starts at 1 like InDBSamplingMethod, so 0 here names no option.
        /// </summary>
        CalculateBasedOnPercentage = 1,
        CalculateBasedOnN = 2
    }
    #endregion
}
