/*
 * Names distribution choices with consecutive values 0 through 5, where Normal is 0 and None is 5.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[Flags]
	[ComVisible(false)]
	public enum DistributionTypes
	{
		Normal = 0x00,
		Lognormal = 0x01,
		Gamma = 0x02,
		Poisson = 0x03,
		Discrete = 0x04,
		None = 0x05,
	}
}
