/*
 * Declares case-label, subset, first-code and boundary handlers for a 2D means-with-error plot
 * model, all matching EventHandler and excluded from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IMeansWithErrorPlots2DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        
        /// <summary>
        /// The boundary OK and dialog members are callable independently.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
    }
}
