using System;
using System.Runtime.InteropServices;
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
using Excel = Microsoft.Office.Interop.Excel;
using STATISTICA.Core.Interop;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    /// <summary>
    /// Hidden from COM. It declares case-label selection and the multiple-subset dialog, both with
    /// event-handler signatures.
    /// </summary>
    [ComVisible(false)]
    public interface IScatterPlots3DModel
    {
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        /// <summary>
        /// Opens the multiple-subset selection dialog.
        /// </summary>
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
    }
}
