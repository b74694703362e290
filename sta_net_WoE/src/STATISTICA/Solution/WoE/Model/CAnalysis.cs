using System;
using System.Windows;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{

	/// <summary>
	/// Provides an interface layer between a container analysis and the like the
	/// one defined for this analysis.
	/// 
	/// This class serves as the base class for various analysis containers 
	/// coordinating the communication between an ADI proxy of a STATISTICA 
	/// analysis and a proxy of another analysis of the same type.
	/// </summary>
	/// 
	public class CAnalysis
	{
		private global::STATISTICA.Analysis m_ContainerAnalysis = null;

		public CAnalysis()
		{
		}

		internal global::STATISTICA.Analysis ContainerAnalysis
		{
			get
			{
				return m_ContainerAnalysis;
			}

			set
			{
				m_ContainerAnalysis = value;
				
				// Setting the container also resets the shared temporary directory to the system
				// temp path.
				SingletonObject.SingletonObjectInstance.SetTempDirectory(System.IO.Path.GetTempPath());
			}

		}

		internal IntPtr ContainerWindowHandle { get; set; }

		public global::STATISTICA._Application m_App
		{
			get
			{
				// Throws NullReferenceException when no container analysis is set.
				var li = (global::STATISTICA._Analysis)ContainerAnalysis;
				return li.Application;
			}
		}

		public global::STATISTICA.InputSpreadsheet m_InputSS { get; set; }

		public global::STATISTICA.Analysis m_Analysis { get; set; }

		public void ReleaseComObject()
		{
			// Forces a collection and waits for finalizers so runtime callable wrappers no longer
			// referenced release their COM objects.
			GC.Collect();

			GC.WaitForPendingFinalizers();
		}

		internal virtual void DestructObject()
		{
			// References are dropped before collecting so they can be reclaimed.
			m_ContainerAnalysis = null;

			m_InputSS = null;

			ReleaseComObject();
		}

		/// <summary>
		/// Release this analysis since it is invalid
		/// </summary>
		internal virtual void ReleaseAnalysis()
		{
			if (m_Analysis != null)
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Analysis);

			m_Analysis = null;

			ReleaseComObject();
		}
	} //	CAnalysis
}
