/*
 * Holds the two output switches of a model comparison node, ModelStatistics and
 * UpdateModelToEnterprise. Both start false, and each setter raises a change notification under
 * its own property name so bound views refresh.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a529-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelComparisonResults : ViewModelBase, IModelComparisonResults
	{
		private bool m_bModelStatistics;
		private bool m_bUpdateModelToEnterprise;

		public bool ModelStatistics
		{
			get { return m_bModelStatistics; }
			set { m_bModelStatistics = value; OnPropertyChanged("ModelStatistics"); }
		}
		public bool UpdateModelToEnterprise
		{
			get { return m_bUpdateModelToEnterprise; }
			set { m_bUpdateModelToEnterprise = value; OnPropertyChanged("UpdateModelToEnterprise"); }
		}
	}
}
