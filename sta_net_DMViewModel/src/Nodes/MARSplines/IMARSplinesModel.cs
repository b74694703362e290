/*
 * Declares one EventHandler-shaped handler for selecting graph dependent variables.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
	public interface IMARSplinesModel
	{
		void event_SelectGraphDependentVariables(object sender, EventArgs e);
	}
}
