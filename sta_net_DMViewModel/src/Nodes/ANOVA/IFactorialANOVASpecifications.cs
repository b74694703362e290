/*
 * Input settings for the factorial ANOVA node. They are built on STACluster types for the input
 * file, case-or-variable clustering, the linkage rule and the distance measure.
 */
using System;
using STACluster;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA
{
    [Guid("c9e2a4f2-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IFactorialANOVASpecifications 
	{
		bool UsePreviousVariableSelection { get; set; }
		string Variables { get; set; }
		/// <summary>
		/// The two missing-data options are separate flags, and nothing in the interface stops both
		/// from being true at once.
		/// </summary>
		bool MDDeletionCaseWise { get; set; }
		bool MDDeletionMeanSubsitution { get; set; }

		CluInputFile InputFile { get; set; }
		CluCaseOrVariable ClusterCaseOrVariable { get; set; }
		CluLinkageRule AmalgamationRule { get; set; }
		CluDistanceMeasure DistanceMeasure { get; set; }
		int pNumUpDown { get; set; }
		int rNumUpDown { get; set; }
		bool BatchProcessingAndReporting { get; set; }
	}

}
