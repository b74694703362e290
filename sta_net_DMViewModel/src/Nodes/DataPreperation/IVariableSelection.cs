/*
 * Declares the dual COM interface for a variable selection node, with its specifications and Home
 * exposed as read-only properties.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region IVariableSelectionSpecs
    [Guid("33279303-38F7-4842-B5DB-688EDF1284BE")]

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IVariableSelection
    {
        VariableSelectionSpecs Specifications { get; }

        Home Home { get; }
    }
    #endregion
}
