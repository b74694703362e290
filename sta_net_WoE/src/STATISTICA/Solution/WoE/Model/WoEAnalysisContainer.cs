/*
 * Loads the container analysis's data file as the input spreadsheet and exposes the detail
 * analysis's current dialog through the trees interface it implements. LoadInputSpreadsheet
 * returns 0 on success, 1 when there is no container analysis, and 2 when the container has no
 * data file.
 */
using System;
using System.Windows;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using STAITrees;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
	/// <summary>
	/// This is an interface layer used to control and monitor the execution of a WoE Container analysis.
	/// </summary>
	/// 
	public class WoEAnalysisContainer : CAnalysis
	{
		public int LoadInputSpreadsheet()
		{
			// Any nonzero code gets the same message, so callers that need to know which case
			// failed must check the return value.
			int m_iReturnError = 0;

			if (ContainerAnalysis != null)
			{
				var li = (global::STATISTICA._Analysis)ContainerAnalysis;

				if (li.DataFile != null)
				{
					m_InputSS = (global::STATISTICA.InputSpreadsheet)li.DataFile;
				}
				else
				{
					m_InputSS = null;
					m_iReturnError = 2;
				}
			}
			else
			{
				m_iReturnError = 1;
			}

			if (m_iReturnError != 0)
				Model.ShowErrorMessage(Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.Exclamation, MessageBoxButton.OK);

			return m_iReturnError;
		}

		public void ReleaseDerivedClassComObjects()
		{
			GC.Collect();

			GC.WaitForPendingFinalizers();
		}


		public ITreesStartup ITreesStartupDialog
		{
			get
			{
				// Only one of the three dialog properties can be non-null at a time, unless the
				// dialog implements several of these interfaces; with no m_Analysis, all three
				// return null.
				if (m_Analysis != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog is ITreesStartup)
				{
					return ((global::STATISTICA._Analysis)m_Analysis).Dialog as ITreesStartup;
				}

				return null;
			}
		}

		public ITreesSpecification ITreesSpecificationDialog
		{
			get
			{
				if (m_Analysis != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog is ITreesSpecification)
				{
					return ((global::STATISTICA._Analysis)m_Analysis).Dialog as ITreesSpecification;
				}

				return null;
			}
		}

		public ITreesResults ITreesResultsDialog
		{
			get
			{
				if (m_Analysis != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog != null && ((global::STATISTICA._Analysis)m_Analysis).Dialog is ITreesResults)
				{
					return ((global::STATISTICA._Analysis)m_Analysis).Dialog as ITreesResults;
				}

				return null;
			}
		}
	} // WoEAnalysis
}
