/*
 * Declares the dual COM interface for feature selection result options. Boolean switches cover
 * summary, importance and best-K output, and three display modes for best predictors each pair a
 * flag with a value.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    #region IFeatureSelectionResults
    [Guid("c9e2a2f9-3d45-11d4-9ff4-00c04fa0d540")]
    
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFeatureSelectionResults
    {
        Boolean Summary { get; set; }

        Boolean PredictorImportance { get; set; }

        Boolean BestKPredictors { get; set; }

        // Group Box: Display Best Predictors
        Boolean DisplayBestPredictors { get; set; }

        /// <summary>
        /// Each flag here pairs with the Value property of the same stem below, and the interface
        /// does not enforce that pairing.
        /// </summary>
        Boolean DisplayBestPredictorWithP { get; set; }
        Boolean DisplayBestPredictorsSortedBy { get; set; }

        Int32 DisplayBestPredictorsValue { get; set; }

        Double DisplayBestPredictorWithPValue { get; set; }

        Int32 DisplayBestPredictorsSortedByValue { get; set; }
    }
    #endregion
}
