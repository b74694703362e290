/*
 * Declares one EventHandler-shaped handler for an implementing model, hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
	[ComVisible(false)]
	public interface IWaferPlots3DModel
	{
		void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
	}
}
