/*
 * Declares the handler contract for a 3D bivariate histogram model. It has unprefixed and Y
 * variants of the subset, first-code and histogram-boundary handlers, plus a case-label handler.
 * Every member matches the EventHandler signature, so implementations attach directly to events.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs
{
    [ComVisible(false)]
    public interface IBivariateHistograms3DModel
    {
        /// <summary>
        /// The unprefixed and Y-prefixed subset handlers are separate members, so each axis is
        /// wired on its own.
        /// </summary>
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);
        
        /// <summary>
        /// Boundary handlers come as a dialog opener and an OK handler for each of the two axes;
        /// the interface does not enforce calling one before the other.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);

        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
