/*
 * Declares the dual COM interface for outlier recoding settings. Input and output variables are
 * strings. The measurement, test, parameter, recode, value and mark settings are each passed as a
 * separate Object so that COM clients can supply arrays, and the interface does not state how
 * their lengths relate.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region IRecodeOutliers
    [Guid("c9e2a135-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IRecodeOutliers
    {
        String InputVariables { get; set; }

        Int32 KIterations { get; set; }
        Boolean RepeatUntillAllRecoded { get; set; }
        Boolean UseCaseWeight { get; set; }

        Object MeasurementTypeArray { get; set; }
        Object OutlierTestTypeArray { get; set; }
        Object ParametersArray { get; set; }
        Object OutlierRecodeTypeArray { get; set; }

        Object ValueArray { get; set; }

        Object OutlierMarkTypeArray { get; set; }

        AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        String OutputVariables { get; set; }
        Boolean CopyFormatting { get; set; }

        /// <summary>
        /// Read-only, so clients cannot replace Home.
        /// </summary>
        Home Home { get; }
    }
    #endregion
}
