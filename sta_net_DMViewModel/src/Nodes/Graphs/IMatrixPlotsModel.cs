/*
 * Declares first-code, subset, boundary and case-label handlers for a matrix plot model, all
 * EventHandler-shaped and hidden from COM.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IMatrixPlotsModel
    {
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        /// <summary>
        /// The boundary OK and dialog handlers form a pair; this contract does not order them.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
