/*
 * Declares handlers with the standard EventHandler signature (sender, EventArgs), so an
 * implementing model can subscribe each one to events of parameter controls. The interface is
 * hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
	[ComVisible(false)]
	public interface IVariabilityPlots2DModel
	{
		void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
		void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
		void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
		void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
		void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
	}
}
