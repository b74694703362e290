/*
 * Declares the handler contract for a 2D missing/range data plot model: a case-label handler plus
 * eight numbered outlier slots, each with a selection and a deselection handler. All members match
 * EventHandler and the interface is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IMissingRangeDataPlots2DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        
        /// <summary>
        /// The selection handlers cover outlier slots 1 through 8. Adding a slot requires both a
        /// Selection and a DeSelection member.
        /// </summary>
        void _Parameters__Outliers1Selection(object sender,EventArgs e);
        void _Parameters__Outliers2Selection(object sender,EventArgs e);
        void _Parameters__Outliers3Selection(object sender,EventArgs e);
        void _Parameters__Outliers4Selection(object sender,EventArgs e);
        void _Parameters__Outliers5Selection(object sender,EventArgs e);
        void _Parameters__Outliers6Selection(object sender,EventArgs e);
        void _Parameters__Outliers7Selection(object sender,EventArgs e);
        void _Parameters__Outliers8Selection(object sender,EventArgs e);
        /// <summary>
        /// Each deselection handler mirrors the selection handler with the same slot number.
        /// </summary>
        void _Parameters__Outliers1DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers2DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers3DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers4DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers5DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers6DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers7DeSelection(object sender,EventArgs e);
        void _Parameters__Outliers8DeSelection(object sender,EventArgs e);
    }
}
