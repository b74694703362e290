/*
 * Declares the handler contract for a categorized 2D means-with-error plot model. It has
 * unprefixed, Y and V subset and first-code handlers, boundary pairs for unprefixed, Y and X, and
 * a case-label handler. All match EventHandler and stay out of COM.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ICategorizedMeansWithErrorPlots2DModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);
        /// <summary>
        /// As in the categorized histogram contract, the V first-code member uses the shorter VCat
        /// spelling.
        /// </summary>
        void _Parameters__VCatSelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// Boundary pairs are keyed by unprefixed, Y and X, not V, so the prefixes here do not line
        /// up with the subset handlers above.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e);

        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
