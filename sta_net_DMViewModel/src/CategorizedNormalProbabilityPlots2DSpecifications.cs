/*
 * Adds no members of its own: it takes every setting from CategorizedNormalProbabilityPlots2DSpec
 * and exposes that type to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true)]
	[Guid("c9e2a420-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CategorizedNormalProbabilityPlots2DSpecifications : CategorizedNormalProbabilityPlots2DSpec, ICategorizedNormalProbabilityPlots2DSpecifications
	{
	}
}
