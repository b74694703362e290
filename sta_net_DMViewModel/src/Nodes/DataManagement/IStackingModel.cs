/*
 * The Variables handler for the stacking node, hidden from COM and shaped like an EventHandler.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(false)]
    public interface IStackingModel
    {
        void Variables(object sender, EventArgs e);
    }
}
