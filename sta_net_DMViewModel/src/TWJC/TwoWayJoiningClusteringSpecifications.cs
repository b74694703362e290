/*
 * Exposes TwoWayJoiningClusteringSpecs to COM under a fixed GUID through
 * ITwoWayJoiningClusteringSpecifications, with no members of its own.
 */
namespace AlreRen.DataMinerNodes.ViewModel.TWJC {
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Controls;

	using STATISTICA.NET.Include;

	[ComVisible(true), Guid("C9E2A487-3D45-11d4-9FF4-00C04FA0D540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TwoWayJoiningClusteringSpecifications : TwoWayJoiningClusteringSpecs, ITwoWayJoiningClusteringSpecifications {
	}
}
