/*
 * Declares one EventHandler-shaped handler for user-defined penalties, hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
	[ComVisible(false)]
	public interface ILassoRegressionModel
	{
		void event_SetUserDefinePenalties(object sender, EventArgs e);

	}
}
