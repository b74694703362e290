/*
 * Non-COM model contract with four selection handlers. Each has the EventHandler signature
 * (object, EventArgs), so it can be attached directly to a UI event.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(false)]
    public interface IMergeModel
    {
        void SelectMatchVariables(object sender, EventArgs e);
        void SelectFile1Variables(object sender, EventArgs e);
        void SelectFile2Variables(object sender, EventArgs e);
        void SelectSubsetVariables(object sender, EventArgs e);
    }
}
