/*
 * Defines the COM-visible enum for how a sparse category threshold is given. Absolute shares 1 and
 * PercentageOfCases shares 0, so a switch may list only one name for each value.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region SparseCategoryThresholdTypes
    [Guid("aac8ba51-3d89-44fb-8ad8-56494ddd2fd5")]
    [ComVisible(true)]
    public enum SparseCategoryThresholdTypes
    {
        Percentage = 0,
        NCases = 1,
        // names used by sta_net_DMModel; values not confirmed
        Absolute = NCases,
        PercentageOfCases = Percentage
    }
    #endregion
}
