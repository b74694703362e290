/*
 * COM-visible root of the correspondence analysis node. Specifications, results and home are
 * get-only, weight and selection condition are settable, and output uses the shared
 * DataMiningOutputDocumentTypes enum.
 */
using System;
using System.Xml.XPath;

using STACluster;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence
{
	[Guid("c9e2a34c-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICorrespondenceAnalysis
	{
		CorrespondenceAnalysisSpecifications Specifications { get; }

		CorrespondenceAnalysisResults Results { get; }

		Weight Weight { get; set; }

		SelectionCondition SelectionCondition { get; set; }

		DataMiningOutputDocumentTypes OutputDocumentType{ get; set; }

		Home Home { get; }
	}
}
