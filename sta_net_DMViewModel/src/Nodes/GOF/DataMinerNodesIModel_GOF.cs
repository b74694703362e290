/*
 * Declares the COM-visible contract for a goodness-of-fit node. A root interface exposes settable
 * weight, selection condition and an output document type drawn from the small enum here, plus
 * read-only specifications, results and home. The specification and result interfaces are plain
 * flags plus one variable string.
 */
using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GOF
{
    [Guid("d8e15557-b06b-4ec9-9098-9f10f8d0f983")]
    [ComVisible(true)]
    public enum GoodnessOfFitOutputDocumentTypes
    {
        /// <summary>
        /// The explicit values 0 and 1 are what COM clients see, so renumbering changes the meaning
        /// of values clients send.
        /// </summary>
        scNone = 0, // No Graphs.
        scSummaryGoodnessOfFit = 1
    }

    [Guid("c9e2a475-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGoodnessOfFit
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        GoodnessOfFitSpecifications Specifications { get; }
        GoodnessOfFitResults Results { get; }
        Home Home { get; }
        GoodnessOfFitOutputDocumentTypes OutputDocumentType { get; set; }
    }


    [Guid("c9e2a471-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGoodnessOfFitSpecifications
    {
        string Variables { get; set; }

        /// <summary>
        /// CategoricalDependent and ContinuousDependent are two independent bools, so the interface
        /// permits both or neither to be true.
        /// </summary>
        bool CategoricalDependent { get; set; }
        bool ContinuousDependent { get; set; }

        bool LeastSquareDeviationLSD { get; set; }
        bool AverageDeviation { get; set; }

        bool ChiSquare { get; set; }
        bool GSquare { get; set; }
        bool RelativeSquaredError { get; set; }
        bool RelativeAbsoluteError { get; set; }
        bool CorrelationCoefficient { get; set; }

        bool PercentDisagreement { get; set; }
    }

    [Guid("c9e2a473-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IGoodnessOfFitResults
    {
        bool SummaryGoodnessOfFitMeasures { get; set; }
        bool FrequencyTable { get; set; }
        bool DisagreementSpreadsheets { get; set; }

        bool PredictedVsObservedValues { get; set; }
        bool ResidualsVsObservedValues { get; set; }
        bool NormalPlotsObservedPredicted { get; set; }
        bool ScatterPlotMatrix { get; set; }
        bool HistogramObservedPredicted { get; set; }
    }

}
