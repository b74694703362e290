/*
 * Exposes to COM the input settings of the CRT regression node. These cover variable strings,
 * stopping limits, variance pruning, FACT-style stopping, splitting measures, V-fold
 * cross-validation, the standard-error rule, surrogates and a test-sample object.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
	[ComVisible(true)]
	[Guid("c9e2a0f2-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IItreesCRTRegressionSpecifications
	{
		String Variables { get; set; }
		String DependentCode { get; set; }
		String PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }
		/// <summary>
		/// This is the only pruning switch here; it takes the place of the deviance and
		/// misclassification pruning flags in the classification specifications.
		/// </summary>
		bool PruneOnVariance { get; set; }
		bool FACTStyleDirectStopping { get; set; }
		double FractionOfObjectToStop { get; set; }
		int SeedForVFoldCrossValidation { get; set; }
		bool UseVFoldCrossValidation { get; set; }
		int VValueForVFoldCrossValidation { get; set; }
		bool CrossValidateTreeSequence { get; set; }
		bool UseGiniMeasure { get; set; }
		bool UseChiSquareMeasure { get; set; }
		bool UseGSquareMeasure { get; set; }
		int StandardErrorRule { get; set; }
		int NumberOfSurrogates { get; set; }
		TestSampleSpecification CrossValidation { get; set; }
	}
}
