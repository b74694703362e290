/*
 * Exposes the ID-based merge node to COM scripts as a dual interface, pairing a replaceable case
 * filter and options object with a read-only Home.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region IETLIDBased
    /// <summary>
    /// ID-based merge node; the merge options live in ETLParameter.
    /// </summary>
    [Guid("c9e2a139-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IETLIDBased
    {
        /// <summary>
        /// Member order fixes the vtable slots of this dual interface, so reordering members breaks
        /// early-bound callers.
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }
        ETLObjectIDBased ETLParameter { get; set; }

        Home Home { get; }
    }
    #endregion
}
