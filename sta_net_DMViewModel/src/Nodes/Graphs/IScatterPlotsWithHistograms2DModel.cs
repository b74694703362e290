/*
 * Declares case-label, X and Y category first-code, and two boundary handler pairs for a 2D
 * scatter-with-histograms model, all hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IScatterPlotsWithHistograms2DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// The unprefixed and Y boundary pairs each have an OK handler and a dialog opener, with no
        /// enforced order.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);
    }
}
