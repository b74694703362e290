/*
 * Declares COM types for in-database tree interval settings. An enum names three interval
 * computation methods. One interface pairs a count of intervals for continuous variables with one
 * of those methods, and a container interface exposes a single IntervalComputationSpecifications
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics
{
    namespace Trees
    {
        /// <summary>
        /// COM clients see these members as 0, 1 and 2 in declaration order, so inserting or
        /// reordering members changes which method an existing stored number selects.
        /// </summary>
        [ComVisible(true), Guid("99CF00F6-87DC-4513-8F47-A3D14778DE04")]
        public enum IntervalsComputationalMethodType
        {
            scNonNormalApproximation,
            scFastApproximation,
            scExact
        };

        [ComVisible(true), Guid("c9e2a393-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IIntervalComputationSpecifications
        {
            int NumberofIntervalsForContinuousVariables { get; set; }
            IntervalsComputationalMethodType IntervalsComputationalMethod { get; set; }
        }

        [ComVisible(true), Guid("c9e2a395-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IInDatabaseAnalyticsSpecifications
        {
            IntervalComputationSpecifications IntervalComputationSpecificationsObject { get; set; }
        }
    }
}
