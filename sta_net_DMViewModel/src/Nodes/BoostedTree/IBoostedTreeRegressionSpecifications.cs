/*
 * Training settings for boosted tree regression, matching the classification set except for
 * DependentCode, costs and priors.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Interface for boosted tree model
    /// </summary>
    [Guid("c9e2a0c4-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoostedTreeRegressionSpecifications 
	{
		string Variables { get; set; }
		string PredictorCode { get; set; }
		bool UsePreviousVariableSelection { get; set;}
		/// <summary>
		/// The learning rate and proportions are doubles, and nothing at this level limits their
		/// range.
		/// </summary>
		double LearningRate { get; set; }
		int NumberofAdditiveTerms { get; set; }
		double AutomaticTestDataProportion { get; set; }
		double SubsampleProportion { get; set; }
		int Seed { get; set; }
		/// <summary>
		/// MinimumNToStop is a double, while the child-node minimum is an int.
		/// </summary>
		double MinimumNToStop { get; set; }
		int MinimumChildNodeSizeToStop { get; set; }
		int MaximumNumberOfLevelsInTree { get; set; }
		int MaximumNumberOfNodes { get; set; }

		DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }
	}

}
