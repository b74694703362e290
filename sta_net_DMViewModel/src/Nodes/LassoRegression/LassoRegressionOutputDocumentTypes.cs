/*
 * Output document kinds for the lasso node; their implicit values 0 to 3 follow declaration order.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
	[ComVisible(true)]
	[Guid("c312e4ec-ab18-4d87-85c4-4339f3ff1989")]
	public enum LassoRegressionOutputDocumentTypes
	{
		scNone,
		scRegularizationPath,
		scBundledInputDescriptor,
		scParameterEstimates
	}
}
