/*
 * Exposes to COM the input settings of a classification tree node. These cover variable lists and
 * codes as strings, stopping and split limits, V-fold cross-validation options and
 * misclassification cost choices, plus nested test-sample and in-database objects.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a104-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCHAIDClassificationSpecifications
	{
		String Variables { get; set; }
		String DependentCode { get; set; }
		String PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		int SeedForVFoldCrossValidation { get; set; }
		bool UseVFoldCrossValidation { get; set; }
		int VValueForVFoldCrossValidation { get; set; }
		/// <summary>
		/// MinimumNToStop is a double while the other size limits are int, so callers pass a
		/// floating value here.
		/// </summary>
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }
		double ProbabilityForSplitting { get; set; }
		double ProbabilityForMerging { get; set; }
		TestSampleSpecification CrossValidation { get; set; }
		bool EqualMisclassificationCost { get; set; }
		bool UseUserDefinedMisclassificationCost { get; set; }
		/// <summary>
		/// The user cost entries are held as one string. EqualMisclassificationCost and
		/// UseUserDefinedMisclassificationCost are separate flags that the interface does not tie
		/// to this string.
		/// </summary>
		String UserDefinedMisclassificationCost { get; set; }
		bool BonferroniAdjustment { get; set; }
		bool SplittingMergedCategories { get; set; }
		bool AlwaysSelectSplitBasedOnMinimumP { get; set; }
		bool AutomaticIntervalsForContinuousPredictorsInEachNode { get; set; }
		InDatabaseAnalyticsSpecifications InDatabaseAnalyticsSpecificationsObject { get; set; }

	}
}
