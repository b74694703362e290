/*
 * Exposes to COM the output switches of the CRT classification node; every member is a boolean
 * flag except the ResultVariables string.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a0ed-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCRTClassificationResults
	{
		bool Summary { get; set; }
		bool GrowTree { get; set; }
		/// <summary>
		/// GrowAndPruneTree adds a fourth growth flag beside GrowTree, GrowOneLevelOfTree and
		/// GrowTreeNone, and the interface does not enforce that only one of them is set.
		/// </summary>
		bool GrowAndPruneTree { get; set; }
		bool GrowOneLevelOfTree { get; set; }
		bool GrowTreeNone { get; set; }
		bool PredictorStatisticsForAllNodes { get; set; }
		bool TreeBrower { get; set; }
		bool TreeLayout { get; set; }
		bool ScrollableTree { get; set; }
		bool AdvancedScrollableTree { get; set; }
		bool TerminalNodes { get; set; }
		bool ImportanceGraph { get; set; }
		/// <summary>
		/// TreeSequence appears here and in the CRT regression results, but not in either CHAID
		/// results interface.
		/// </summary>
		bool TreeSequence { get; set; }
		bool RiskEstimate { get; set; }
		bool BargraphOfPredictorImportance { get; set; }
		bool PredictorImportance { get; set; }
		bool TreeGraphs { get; set; }
		bool TreeStructures { get; set; }
		bool AnalysisDataSet { get; set; }
		bool SurrogateDataSet { get; set; }
		bool TestDataSet { get; set; }
		bool PredictionDataSet { get; set; }
		bool PredictedValues { get; set; }
		bool IncludeVariablesWithPredictions { get; set; }
		String ResultVariables { get; set; }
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
		bool Rules { get; set; }
		bool PMML4_2 { get; set; }
		bool PredictedVsObservedByClasses { get; set; }
		/// <summary>
		/// Priors and AdjustedPriors are only output switches; the prior choices themselves are set
		/// on the specifications interface.
		/// </summary>
		bool Priors { get; set; }
		bool AdjustedPriors { get; set; }
		bool MisclassificationCostMatrix { get; set; }

	}
}
