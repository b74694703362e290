/*
 * Declares one EventHandler-shaped case-label handler for a 3D range plot model, kept out of COM
 * export.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IRangePlots3DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
