/*
 * Output switches for boosted tree classification: summary and importance reports, a tree range,
 * which samples get predictions, deployment code formats, and class-level tables with gain or lift
 * charts. Apart from the tree bounds and the result variable list, all are independent flags.
 */
using System;

using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Interface for boosted tree classification model
    /// </summary>

    [Guid("c9e2a0cf-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoostedTreeClassificationResults 
	{
		bool Summary { get; set; }
		bool RiskEstimate { get; set; }
		bool BargraphOfPredictorImportance { get; set; }
		bool PredictorImportance { get; set; }
		bool TreeGraphs { get; set; }
		bool TreeStructures { get; set; }
		/// <summary>
		/// StartTree and EndTree are plain ints, and no ordering between them is enforced here.
		/// </summary>
		int StartTree { get; set; }
		int EndTree { get; set; }

		bool AnalysisDataSet { get; set; }
		bool AllSamples { get; set; }
		bool TestDataSet { get; set; }
		bool PredictionDataSet { get; set; }
		bool PredictedValues { get; set; }
		bool IncludeVariablesWithPredictions { get; set; }
		string ResultVariables { get; set; }

		/// <summary>
		/// Each deployment format is its own flag, so any number of them can be requested together.
		/// </summary>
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

		bool PredictedVsObservedByClasses { get; set; }
		bool Priors { get; set; }
		bool AdjustedPriors { get; set; }
		bool MisclassificationCostMatrix { get; set; }

		bool GainChart { get; set; }
		bool LiftChartResponse { get; set; }
		bool LiftChartLiftValue { get; set; }
		bool CumulativeLiftChart { get; set; }
	}

}
