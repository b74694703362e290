/*
 * Output document kinds for canonical analysis, numbered by position: scNone 0, scEigenValues 1
 * and scCanonicalScores 2.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
	[Guid("8f77d49d-f522-42b7-91ca-53efbd7f8720")]
	[ComVisible(true)]
	public enum CanonicalAnalysisOutputDocumentTypes
	{
		scNone,
		scEigenValues,
		scCanonicalScores
	};

}
