/*
 * Declares the handler contract for a categorized 2D probability-probability plot model. It has
 * unprefixed and Y variants of the subset, first-code and boundary handlers, plus case labels, all
 * hidden from COM.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ICategorizedProbabilityProbabilityPlots2DModel
    {
        #region Public Methods

        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e);
        void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e);
        void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e);

        /// <summary>
        /// Two boundary pairs, unprefixed and Y, each have OK and dialog members.
        /// </summary>
        void _Parameters_HistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e);
        void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e);
        void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e);
        
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);

        #endregion Public Methods
    }
}
