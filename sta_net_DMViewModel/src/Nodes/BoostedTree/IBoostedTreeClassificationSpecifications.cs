/*
 * Training settings for boosted tree classification: variable codes, learning rate, number of
 * additive terms, sampling proportions and seed, tree stopping limits, misclassification costs and
 * priors, and a cross-validation test-sample specification.
 */
using System;

using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Interface for boosted tree classification model
    /// </summary>
    [Guid("c9e2a0cd-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoostedTreeClassificationSpecifications 
	{
		string Variables { get; set; }
		string DependentCode { get; set; }
		string PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set;}
		double LearningRate { get; set; }
		int NumberofAdditiveTerms { get; set; }
		double AutomaticTestDataProportion { get; set; }
		double SubsampleProportion { get; set; }
		int Seed { get; set; }
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }

		/// <summary>
		/// Cost and prior choices are separate bools, and the interface does not stop several of
		/// them from being true at once.
		/// </summary>
		bool EqualMisclassificationCost { get; set; }
		bool UseUserDefinedMisclassificationCost { get; set; }
		string UserDefinedMisclassificationCost { get; set; }
		bool UseEstimatedPriors { get; set; }
		bool UseUserSpecifiedPriors { get; set; }
		bool UseEqualPriors { get; set; }
		/// <summary>
		/// This member is typed as object, so it crosses COM as a VARIANT and any value compiles.
		/// </summary>
		object UserSpecifiedPriors { get; set; }

		DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }
	}

}
