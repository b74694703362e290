/*
 * Declares the same five EventHandler-shaped handlers as the 2D box plot contract, for a 3D box
 * plot model, hidden from COM.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IBoxPlots3DModel
    {        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__SelectFirstVariableCode(object sender, EventArgs e);
        /// <summary>
        /// As in the 2D variant, the boundary OK and dialog handlers are separate members with no
        /// enforced order.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);

        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
