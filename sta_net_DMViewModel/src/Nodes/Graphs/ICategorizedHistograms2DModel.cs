/*
 * Declares the handler contract for a categorized 2D histogram model. It has unprefixed, Y and V
 * subset handlers, three category first-code handlers, boundary pairs for unprefixed, Y and X, and
 * a case-label handler. All use the EventHandler shape and stay out of COM.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ICategorizedHistograms2DModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);
        /// <summary>
        /// The V member is spelled VCatSelectFirstVariableCode rather than
        /// VCategorySelectFirstVariableCode, so implementers must match this exact name.
        /// </summary>
        void _Parameters__VCatSelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// Each prefix has an OK handler and a dialog-opener handler; the interface imposes no
        /// order between them.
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
