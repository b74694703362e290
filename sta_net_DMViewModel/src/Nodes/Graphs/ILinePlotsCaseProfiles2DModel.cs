/*
 * Declares one EventHandler-shaped case-label handler for a 2D case-profile line plot model, not
 * exported to COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface ILinePlotsCaseProfiles2DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
