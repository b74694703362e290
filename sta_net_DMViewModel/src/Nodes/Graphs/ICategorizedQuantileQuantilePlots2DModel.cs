/*
 * Declares the handler contract for a categorized 2D quantile-quantile plot model. It has a
 * case-label handler followed by unprefixed and Y subset, first-code and boundary handlers, all
 * EventHandler-shaped and hidden from COM.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ICategorizedQuantileQuantilePlots2DModel
    {
        #region Public Methods
        
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);

        /// <summary>
        /// The subset and first-code handlers come as unprefixed and Y pairs.
        /// </summary>
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// Each of the two boundary prefixes has an OK handler and a dialog opener.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);

        #endregion Public Methods
        
    }
}
