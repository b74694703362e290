/*
 * Declares the COM-visible PLS specifications type, which adds nothing to the shared
 * PLSPCANIPALSSpecs base except an IsPLSAnalysis override that returns true in every case, so base
 * logic shared by the PLS and PCA variants treats this object as PLS.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	// -----------------------------------------------------------------------
	/// <summary>
	/// PLSSpecifications class
	/// </summary>
	// -----------------------------------------------------------------------
	[ComVisible(true)]
	[Guid("c9e2a225-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PLSSpecifications : PLSPCANIPALSSpecs, IPLSSpecifications
	{
		//---------------------------------------------------------------------
		public override bool IsPLSAnalysis
		{
			// Always true so shared PLS/PCA specification code takes the PLS path.
			get
			{
				return true;
			}
		}
	}
}
