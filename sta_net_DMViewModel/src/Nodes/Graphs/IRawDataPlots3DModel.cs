/*
 * Declares one case-label handler for a 3D raw data plot model, hidden from COM. It spells out
 * System.EventArgs because System is not imported here.
 */
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IRawDataPlots3DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e);
    }
}
