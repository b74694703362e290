/*
 * Exposes ScatterIconPlots2DSpec to COM under a fixed GUID and the
 * IScatterIconPlots2DSpecifications interface, adding no members.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true)]
	[Guid("c9e2a26b-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ScatterIconPlots2DSpecifications : ScatterIconPlots2DSpec, IScatterIconPlots2DSpecifications
	{
	}
}
