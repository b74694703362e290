/*
 * Declares the handler contract for a categorized 2D box plot model, with unprefixed, Y and V
 * variants of the subset and category first-code handlers. Boundary handlers come in unprefixed, Y
 * and X forms, followed by a case-label handler. All match EventHandler and are excluded from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface ICategorizedBoxPlots2DModel
    {
        /// <summary>
        /// Three subset handlers, one per prefix, so each categorization is wired separately.
        /// </summary>
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode (object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode (object sender, EventArgs e);
        void _Parameters__VCategorySelectFirstVariableCode (object sender, EventArgs e);

        /// <summary>
        /// Boundary handlers use unprefixed, Y and X prefixes rather than the V prefix used above;
        /// each prefix has its own OK and dialog pair.
        /// </summary>
        void _Parameters_HistogramBoundaryOK (object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog (object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK (object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog (object sender, EventArgs e);
        void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e);

        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
