/*
 * Declares the handler contract for a categorized 2D pie chart model. It has unprefixed, Y and V
 * subset and first-code handlers, boundary pairs for unprefixed, Y and X, and a case-label
 * handler. All are EventHandler-shaped and excluded from COM.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ICategorizedPieCharts2DModel
    {
        #region Public Methods

        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e);

        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);
        /// <summary>
        /// The V first-code handler uses the VCat spelling, unlike the X and Y members above it.
        /// </summary>
        void _Parameters__VCatSelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// Boundary pairs exist for unprefixed, Y and X; there is none for V.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e);
        
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);

        #endregion Public Methods
    }
}
