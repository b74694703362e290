/*
 * Declares five EventHandler-shaped handlers for a categorized 3D ternary plot model, excluded
 * from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface ICategorizedTernaryPlots3DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        /// <summary>
        /// The boundary OK and dialog handlers are declared together but are callable
        /// independently.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
    }
}
