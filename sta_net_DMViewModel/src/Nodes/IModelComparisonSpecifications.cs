/*
 * Model comparison settings: the model type, the regression and classification statistics to
 * compare by, and whether test-sample statistics are used. Both statistic enums are held whatever
 * TypeOfModel is.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    [Guid("c9e2a526-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IModelComparisonSpecifications 
	{
		EnumModelType TypeOfModel { get; set; }
		EnumRegressionCompareType RegressionCompare { get; set; }
		EnumClassificationCompareType ClassificationCompare { get; set; }
		bool UseTestSampleStatisticsForComparison { get; set; }
	}

}
