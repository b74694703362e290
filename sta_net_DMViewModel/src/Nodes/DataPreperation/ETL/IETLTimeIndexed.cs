/*
 * Mirrors the ID-based merge contract for the time-indexed merge node; only the type held by
 * ETLParameter differs.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region IETLTimeIndexed
    /// <summary>
    /// Time-indexed merge node; the merge options live in ETLParameter.
    /// </summary>
    [Guid("c9e2a13b-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IETLTimeIndexed
    {
        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Has a setter, so scripts may replace the whole options object instead of editing it in
        /// place.
        /// </summary>
        ETLObjectTimeIndexed ETLParameter { get; set; }

        Home Home { get; }
    }
    #endregion
}
