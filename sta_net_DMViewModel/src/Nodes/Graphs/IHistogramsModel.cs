/*
 * Declares subset, first-code and histogram-boundary handlers for a histogram model, all
 * EventHandler-shaped and hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IHistogramsModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        
        /// <summary>
        /// The OK handler and the dialog handler are separate members with no enforced sequence.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);

        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
    }
}
