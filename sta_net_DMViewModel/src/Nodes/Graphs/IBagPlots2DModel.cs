/*
 * Declares two handler entry points for a 2D bag plot model, hidden from COM by ComVisible(false).
 * Both match the EventHandler signature, so they can be attached with +=.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IBagPlots2DModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e); 
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
