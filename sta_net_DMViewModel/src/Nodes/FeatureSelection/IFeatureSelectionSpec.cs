/*
 * Declares the dual COM interface for feature selection inputs. It covers reuse of an earlier
 * variable selection, the variables, cut counts for continuous predictors and dependents, casewise
 * deletion of missing data, and tests for a categorical dependent.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    #region IFeatureSelectionSpec
    [Guid("c9e2a2f7-3d45-11d4-9ff4-00c04fa0d540")]

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFeatureSelectionSpec
    {
        Boolean UsePreviousVariableSelection { get; set; }

        String Variables { get; set; }

        // Number of cuts for continuous predictor
        Int32 NumberofCutsContinuousPredictor { get; set; }

        // Treat Continuous as categorical
        Boolean TreatContinuousasCategorical { get; set; }

        Boolean CaseWiseDeletionMissingData { get; set; }

        Int32 NumberofCutsContinuousDependent { get; set; }

        /// <summary>
        /// These are two separate flags rather than one enum, so both can be true at once.
        /// </summary>
        Boolean CategoricalDependentCramerV { get; set; }
        Boolean CategoricalDependentChiSquare { get; set; }
    }
    #endregion
}
