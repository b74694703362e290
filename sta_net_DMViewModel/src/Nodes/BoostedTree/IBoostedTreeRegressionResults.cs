/*
 * Output switches for boosted tree regression: summary, importance and tree reports over a tree
 * range, prediction samples with residual and observed-versus-predicted plots, and deployment code
 * formats. Compared with classification, it has residual plots in place of priors, the cost matrix
 * and gain or lift charts.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Interface for boosted tree model
    /// </summary>
    [Guid("c9e2a0c6-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoostedTreeRegressionResults 
	{
		bool Summary { get; set; }
		bool RiskEstimate { get; set; }
		bool BargraphOfPredictorImportance { get; set; }
		bool PredictorImportance { get; set; }
		bool TreeGraphs { get; set; }
		bool TreeStructures { get; set; }
		int StartTree { get; set; }
		int EndTree { get; set; }

		bool AnalysisDataSet { get; set; }
		bool AllSamples { get; set; }
		bool TestDataSet { get; set; }
		bool PredictionDataSet { get; set; }
		bool PredictedValues { get; set; }
		/// <summary>
		/// Each residual plot is its own flag and can be combined with any other.
		/// </summary>
		bool PredictedVsResidual { get; set; }
		bool ObservedVsPredicted { get; set; }
		bool ObservedVsResidual { get; set; }
		bool ProbabilityPlotOfResiduals { get; set; }
		bool HistogramOfResiduals { get; set; }
		bool IncludeVariablesWithPredictions { get; set; }
		string ResultVariables { get; set; }

		bool PMML { get; set; }
		bool SVB { get; set; }
		bool CPP { get; set; }
		bool CSharp { get; set; }
		bool Java { get; set; }
		bool JavaMapReduce { get; set; }
		bool SAS { get; set; }
		bool SQLCSharp { get; set; }
		bool TeraData { get; set; }
		bool UDF { get; set; }
		bool PMML4_2 { get; set; }
	}

}
