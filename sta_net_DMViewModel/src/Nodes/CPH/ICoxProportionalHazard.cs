/*
 * COM-visible root of the Cox proportional hazard node. Weight and selection condition are
 * settable, while specifications, results and home are get-only, and the output document type is
 * drawn from its own enum.
 */
using System;
using System.Xml.XPath;

using STACluster;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	[Guid("c9e2a498-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICoxProportionalHazard
	{
		Weight Weight { get; set; }
		SelectionCondition SelectionCondition { get; set; }
		CoxProportionalHazardSpecifications Specifications { get; }
		CoxProportionalHazardResults Results { get; }
		Home Home { get; }
		CoxProportionalHazardOutputDocumentTypes OutputDocumentType { get; set; }

	}
}
