using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using AlreRen.DataMinerNodes.DataModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataModel;
using AlreRen.DataMinerNodes.ViewModel.DataModel.Classification;
using AlreRen.DataMinerNodes.ViewModel.DataModel.Events;
using AlreRen.DataMinerNodes.ViewModel.DataModel.SubsetOperations;
using AlreRen.DataMinerNodes.ViewModel.Dialogs;
using AlreRen.DataMinerNodes.ViewModel.Visualization.Layout;
using AlreRen.DataMinerNodes.ViewModel.Visualization.VariableAdditionalInformation;
using AlreRen.DataMinerNodes.ViewModel.Visualization.VariablePropertyGrid;
using STATISTICA.Analysis.Interop;
using VMSwitch = AlreRen.DataMinerNodes.ViewModel.Nodes.Switch;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    /// <summary>
    /// Hidden from COM. It declares case-label selection and eight outlier slots, and each slot has
    /// its own selection handler and deselection handler.
    /// </summary>
    [ComVisible(false)]
    public interface IMissingRangeDataPlots2DModel
    {
        /// <summary>
        /// Selects the case-label variable.
        /// </summary>
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        
        /// <summary>
        /// Slots run from 1 to 8. Selection handler N pairs with deselection handler N below it, so
        /// adding or removing a slot changes both groups.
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
        /// These undo the matching selection handlers, slot for slot, from 1 to 8.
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
