/*
 * Output switches for the factorial ANOVA node. They are held as independent flags, plus one text
 * field and one number, and they name clustering outputs such as tree plots, an amalgamation
 * schedule and a distance matrix.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA
{
    [Guid("c9e2a4f4-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IFactorialANOVAResults 
	{
		bool HorizontalHierarchialTreePlot { get; set; }
		bool VerticleIciclePlot { get; set; }
		bool RectangularBranches { get; set; }
		bool ScaleTree { get; set; }
		string Inputs { get; set; }
		bool AmalgamationSchedule { get; set; }
		bool GraphAmalgamationSchedule { get; set; }
		bool DistanceMatrix { get; set; }
		bool DescriptiveStatistics { get; set; }
		bool Matrix { get; set; }
		bool SaveClassifications { get; set; }
		bool SortClusterMembership { get; set; }
		double LinkageDistanceNumUpDown { get; set; }
	}

}
