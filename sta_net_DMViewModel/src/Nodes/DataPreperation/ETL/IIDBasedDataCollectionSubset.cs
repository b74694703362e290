/*
 * Declares the dual COM interface for one ID-based data collection subset, plus the enum that
 * chooses how its time intervals are defined. Several members are typed Object so that COM clients
 * can pass arrays or variants through IDispatch. The interface does not check that the interval
 * counts match the chosen definition.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region IIDBasedDataCollectionSubset
    [Guid("c9e2a332-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IIDBasedDataCollectionSubset
    {
        Int32 ID { get; set; }
        Int32 ActualID { get; set; }
        Object ComputedEqualIntervals { get; set; }

        Boolean UseVariablePrefix { get; set; }
        String PrefixVariableName { get; set; }
        Boolean UseVariablePrefixIfDuplicateNames { get; set; }

        Boolean DataSorted { get; set; }

        Boolean UseSelectionCondition { get; set; }

        Object ClassIDVariable { get; set; }

        Object TimeVariable { get; set; }

        Object OutputVariables { get; set; }

        /// <summary>
        /// NEqualInterval goes with NumberOfEqualIntervals. NUserSpecifiedIntervals goes with
        /// NumberOfUserDefinedIntervals and SpecifyUserDefinedIntervals.
        /// </summary>
        TimeIntervalDefinitionType TimeIntervalDefinition { get; set; }

        Int32 NumberOfEqualIntervals { get; set; }

        Int32 NumberOfUserDefinedIntervals { get; set; }

        Object SpecifyUserDefinedIntervals { get; set; }

        Boolean TimeVariableValuesAreElapsedTimeValue { get; set; }

        String NewTimeVariableName { get; set; }

        Boolean UnstackData { get; set; }

        Boolean ReplaceMissingValuesWithPreviousValues { get; set; }
    }
    #endregion

    #region TimeIntervalDefinitionType
    [ComVisible(false)]
    public enum TimeIntervalDefinitionType
    {
        /// <summary>
        /// None is 0, so a field of this type that was never set reads as None.
        /// </summary>
        None = 0,
        NEqualInterval = 1,
        NUserSpecifiedIntervals = 2
    }
    #endregion
}
