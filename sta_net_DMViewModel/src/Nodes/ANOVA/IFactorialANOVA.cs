/*
 * COM-visible root of the factorial ANOVA node. Weight and SelectionCondition are settable, while
 * Specifications, Results and Home are get-only, so COM callers can read them but not reassign
 * them.
 */
using System;
using STACluster;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA
{
    [Guid("c9e2a4f6-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IFactorialANOVA 
	{
		Weight Weight{ get; set; }
		SelectionCondition SelectionCondition{ get; set; }
		FactorialANOVASpecifications Specifications { get; }
		FactorialANOVAResults Results { get; }
		Home Home { get; }
		FactorialANOVAOutputDocumentTypes OutputDocumentType { get; set; }
	}


}
