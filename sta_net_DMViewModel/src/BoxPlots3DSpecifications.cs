using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// Specifications object for 3d box plots description
	/// </summary>
	[ComVisible(true),
	Guid("c9e2a3d0-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]
	public class BoxPlots3DSpecifications : BoxPlots3DSpec, IBoxPlots3DSpecifications
	{
		/// <summary>
		/// constructor
		/// </summary>
		public BoxPlots3DSpecifications()
		{
			// The graph style is set by name, so the exact text must match a style the host
			// application knows.
			this.UseGraphStyle = "Box & Whisker Graph ver. 6";
		}
	}
}
