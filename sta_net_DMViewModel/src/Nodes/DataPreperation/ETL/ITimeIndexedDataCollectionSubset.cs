/*
 * Declares the dual COM interface for one time-indexed data collection subset. It holds flags for
 * variable prefixing, sorting and selection, and an optional constant time shift given as an
 * interval type code and a value. The time variable and output variables are passed as Object.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region ITimeIndexedDataCollectionSubset
    [Guid("c9e2a334-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ITimeIndexedDataCollectionSubset
    {
        Int32 ID { get; set; }
        Int32 ActualID { get; set; }

        Boolean UseVariablePrefix { get; set; }
        String PrefixVariableName { get; set; }
        Boolean UseVariablePrefixIfDuplicateNames { get; set; }
        Boolean DataSorted { get; set; }

        Boolean UseSelectionCondition { get; set; }

        Boolean AddConstantTime { get; set; }

        Int32 AddTimeTypeOfInterval { get; set; }
        Double AddIntervalValue { get; set; }

        Object TimeVariable { get; set; }
        Object OutputVariables { get; set; }
    }
    #endregion
}
