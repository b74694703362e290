/*
 * Exposes to COM the output choices of the lasso node. These are boolean report, graph and
 * code-export switches, plus a model lambda value and two variable index settings.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
	[ComVisible(true)]
	[Guid("c9e2a3a0-3d45-11d4-9ff4-00c04fa0d540")]
	public interface ILassoRegressionResults
	{
		bool PMML { get; set; }
		bool SVB { get; set; }
		bool CPP { get; set; }
		bool Summary { get; set; }
		bool AllCoefficients { get; set; }
		bool GraphOfCoefficientsPath { get; set; }
		bool RegularizationPath { get; set; }
		bool GraphOfDeviancePath { get; set; }
		bool L1NormPlot { get; set; }
		bool ErrorPlot { get; set; }
		/// <summary>
		/// ModelLambda is the one double among the flags, and the two index members are ints.
		/// </summary>
		double ModelLambda { get; set; }
		bool ModelCoefficients { get; set; }
		bool ModelPredictions { get; set; }
		int CategoricalVariablesIndex { get; set; }
		int ContinuousVariablesIndex { get; set; }
		bool FrequencyTable { get; set; }
		bool GraphOfFrequency { get; set; }
		bool DescriptiveStatistics { get; set; }

	}
}
