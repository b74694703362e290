/*
 * Declares the dual COM interface for sort settings: variables as a string, direction and sort-by
 * settings as Object arrays, a read-only Home, and CopyFormatting typed as Object.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region ISort
    [Guid("c9e2a11e-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISort
    {
        String Variables { get; set; }
        Object DirectionArray { get; set; }
        Object SortByArray { get; set; }

        Home Home { get; }

        Object CopyFormatting { get; set; }
    }
    #endregion
}
