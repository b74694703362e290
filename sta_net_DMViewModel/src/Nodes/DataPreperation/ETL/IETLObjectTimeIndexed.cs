/*
 * Declares the dual COM interface for time-indexed ETL options. It covers the unit of the
 * aggregation interval and the length for each unit. It also covers weekly to annual calendar
 * intervals with their starting day or month, and an optional begin and end date given by the
 * user. Members come in groups of Boolean selectors with matching values, and the interface does
 * not make the selectors exclusive.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region IETLObjectTimeIndexed
    [Guid("c9e2a336-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IETLObjectTimeIndexed
    {
        String Variables { get; set; }
        Object ParameterCollection { get; set; }

        Boolean AggregationIntervalTypeMinutes { get; set; }
        Boolean AggregationIntervalTypeHours { get; set; }
        Boolean AggregationIntervalTypeDays { get; set; }

        Boolean UseWeeklyIntervals { get; set; }
        Boolean UseMonthlyIntervals { get; set; }
        Boolean UseQuarterlyIntervals { get; set; }
        Boolean UseAnnuallyInterval { get; set; }

        Double AggregationIntervalInMinutes { get; set; }
        Double AggregationIntervalInHours { get; set; }
        Double AggregationIntervalInDays { get; set; }

        Int32 StartWeekFromDay { get; set; }
        Int32 StartMonthFromDay { get; set; }

        Int32 StartQuarterFromDay { get; set; }
        Int32 StartQuarterFromMonth { get; set; }

        Int32 StartYearFromDay { get; set; }
        Int32 StartYearFromMonth { get; set; }

        Boolean UseUserDefinedDateTime { get; set; }
        /// <summary>
        /// Both dates are plain strings, and the interface fixes no format for them.
        /// </summary>
        String BeginDate { get; set; }
        String EndDate { get; set; }

        Boolean UseNeatLowerInterval { get; set; }
        Boolean UseMinMaxOfTimeAllDataSource { get; set; }
        Boolean UseLBDateTimeCaseValue { get; set; }
    }
    #endregion
}
