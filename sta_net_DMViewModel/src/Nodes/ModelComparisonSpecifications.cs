/*
 * Settings for a model comparison node: which model type to compare, which regression or
 * classification comparison to use, and whether test-sample statistics drive the comparison. Each
 * setter raises a change notification named after its property. TypeOfModel starts at Auto and the
 * test-sample switch at false, while the two compare enums start at their default value.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a527-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelComparisonSpecifications : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications, IModelComparisonSpecifications
	{
		private EnumModelType m_eTypeOfModel = EnumModelType.Auto;
		private EnumRegressionCompareType m_RegressionCompare;
		private EnumClassificationCompareType m_ClassificationCompare;
		private bool m_bUseTestSampleStatisticsForComparison = false;
		public EnumModelType TypeOfModel
		{
			get { return m_eTypeOfModel; }
			set { m_eTypeOfModel = value; OnPropertyChanged("TypeOfModel"); }
		}
		public EnumRegressionCompareType RegressionCompare
		{
			get { return m_RegressionCompare; }
			set { m_RegressionCompare = value; OnPropertyChanged("RegressionCompare"); }
		}
		public EnumClassificationCompareType ClassificationCompare
		{
			get { return m_ClassificationCompare; }
			set { m_ClassificationCompare = value; OnPropertyChanged("ClassificationCompare"); }
		}
		public bool UseTestSampleStatisticsForComparison
		{
			get { return m_bUseTestSampleStatisticsForComparison; }
			set { m_bUseTestSampleStatisticsForComparison = value; OnPropertyChanged("UseTestSampleStatisticsForComparison"); }
		}
		/// <summary>
		/// These three overrides report false, so the variable selection members inherited from
		/// Specifications are left out when this object is serialized.
		/// </summary>
		public override bool ShouldSerializeVariables()
		{
			return false;
		}
		public override bool ShouldSerializeVariablesSerialization()
		{
			return false;
		}
		public override bool ShouldSerializeUsePreviousVariableSelection()
		{
			return false;
		}
	}
}
