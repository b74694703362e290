/*
 * Exposes to COM the MARSplines input settings. These cover variable strings, pruning, the
 * MaxBasicFucntions and interaction limits, penalty and threshold, casewise or mean-substitution
 * flags, and an untyped graph-dependents object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
	[ComVisible(true)]
	[Guid("c9e2a1d0-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IMARSplinesSpecifications
	{
		String Variables { get; set; }
		bool UsePreviousVariableSelection { get; set; }
		String FirstVariableCode { get; set; }
		String SecondVariableCode { get; set; }
		bool ApplyPruning { get; set; }
		int MaxBasicFucntions { get; set; }
		int DegreeOfInteractions { get; set; }
		double Penalty { get; set; }
		double Threshold { get; set; }
		bool Casewise { get; set; }
		bool MeanSubstitution { get; set; }
		Object GraphDependentVariables { get; set; }

	}
}
