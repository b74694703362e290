/*
 * Exposes to COM the input settings of a regression tree node. These cover variable strings,
 * stopping limits, splitting and merging probabilities and cross-validation options, plus nested
 * test-sample and in-database specification objects.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a0fd-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCHAIDRegressionSpecifications
	{
		String Variables { get; set; }
		String DependentCode { get; set; }
		String PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		int SeedForVFoldCrossValidation { get; set; }
		bool UseVFoldCrossValidation { get; set; }
		int VValueForVFoldCrossValidation { get; set; }
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }
		double ProbabilityForSplitting { get; set; }
		/// <summary>
		/// Unlike the classification specifications, this interface has no misclassification cost
		/// members.
		/// </summary>
		double ProbabilityForMerging { get; set; }
		bool BonferroniAdjustment { get; set; }
		bool SplittingMergedCategories { get; set; }
		bool AlwaysSelectSplitBasedOnMinimumP { get; set; }
		bool AutomaticIntervalsForContinuousPredictorsInEachNode { get; set; }
		TestSampleSpecification CrossValidation { get; set; }
		/// <summary>
		/// This member has a setter, unlike Specifications and Results on the node interface, so
		/// the whole object can be replaced.
		/// </summary>
		InDatabaseAnalyticsSpecifications InDatabaseAnalyticsSpecificationsObject { get; set; }

	}
}
