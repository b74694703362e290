/*
 * Declares case-label and subset-selection handlers for a 2D scatter plot model. Both match
 * EventHandler and the interface is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IScatterPlot2DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
    }
}
