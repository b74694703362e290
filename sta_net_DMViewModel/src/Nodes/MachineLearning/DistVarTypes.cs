/*
 * Marks a variable as Continuous, Categorical or None, with the values 0, 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[Flags]
	[ComVisible(false)]
	public enum DistVarTypes
	{
		Continuous = 0x00,
		Categorical = 0x01,
		None = 0x02,
	}
}
