/*
 * Specifications for the categorized 3D ternary plot, whose constructor presets UseGraphStyle to
 * "Ternary Graph".
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true), Guid("c9e2a416-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
	public class CategorizedTernaryPlots3DSpecifications : CategorizedTernaryPlots3DSpec, ICategorizedTernaryPlots3DSpecifications
	{
		// contructor
		public CategorizedTernaryPlots3DSpecifications() { UseGraphStyle = "Ternary Graph"; }
	}
}
