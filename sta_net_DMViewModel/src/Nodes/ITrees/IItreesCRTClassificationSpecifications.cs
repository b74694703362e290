/*
 * Exposes to COM the input settings of the CRT classification node. These cover variable strings,
 * stopping limits, misclassification costs, priors, pruning and splitting measures, V-fold
 * cross-validation and the surrogate count.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a0eb-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCRTClassificationSpecifications
	{
		String Variables { get; set; }
		String DependentCode { get; set; }
		String PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		bool UseDependentAsOrdinal { get; set; }
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }
		TestSampleSpecification CrossValidation { get; set; }
		bool EqualMisclassificationCost { get; set; }
		bool UseUserDefinedMisclassificationCost { get; set; }
		String UserDefinedMisclassificationCost { get; set; }
		/// <summary>
		/// There are three prior flags (estimated, user-specified and equal) plus an untyped
		/// UserSpecifiedPriors object. Nothing in the interface keeps the flags exclusive or fixes
		/// the object's type.
		/// </summary>
		bool UseEstimatedPriors { get; set; }
		bool UseUserSpecifiedPriors { get; set; }
		bool UseEqualPriors { get; set; }
		Object UserSpecifiedPriors { get; set; }
		bool PruneOnDeviance { get; set; }
		bool PruneOnMisclassificationError { get; set; }
		bool FACTStyleDirectStopping { get; set; }
		double FractionOfObjectToStop { get; set; }
		/// <summary>
		/// The Gini, chi-square and G-square measures are likewise separate booleans.
		/// </summary>
		bool UseGiniMeasure { get; set; }
		bool UseChiSquareMeasure { get; set; }
		bool UseGSquareMeasure { get; set; }
		int SeedForVFoldCrossValidation { get; set; }
		bool UseVFoldCrossValidation { get; set; }
		int VValueForVFoldCrossValidation { get; set; }
		bool CrossValidateTreeSequence { get; set; }
		/// <summary>
		/// StandardErrorRule is typed as an int, not as a flag.
		/// </summary>
		int StandardErrorRule { get; set; }
		int NumberOfSurrogates { get; set; }
	}
}
