/*
 * Declares the EventHandler-shaped handlers of a 2D box plot model: subset selection, first
 * variable code, histogram boundary and case labels. It is not exported to COM.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IBoxPlots2DModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        /// <summary>
        /// Boundary OK and dialog-opener handlers are declared as a pair; no call order is imposed
        /// here.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
