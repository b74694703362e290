/*
 * Output switches for canonical analysis: summary, eigenvalue and chi-square reports, correlation
 * tables and plots, structures, weights, and saving canonical scores. ResultsSelection and
 * ResultVariables are free text, and the rest are independent bools.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
	[Guid("c9e2a3af-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICanonicalAnalysisResults
	{
		bool Summary { get; set; }
		bool Eigenvalues { get; set; }
		bool PlotOfEigenvalues { get; set; }
		bool ChiSquareTestsOfCanRoots { get; set; }
		bool CorrelationsWithinBetweenSets { get; set; }
		bool LineplotOfCanonicalCorrelations { get; set; }
		string ResultsSelection { get; set; }
		bool ScatterplotOfCanonicalCorrelations { get; set; }
		bool FactorStructuresAndRedundancies { get; set; }
		bool CanonicalWeights { get; set; }
		string ResultVariables { get; set; }
		bool SaveCanonicalScores { get; set; }
	}

}
