using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Excel = Microsoft.Office.Interop.Excel;
using STATISTICA.Core.Interop;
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
    /// Hidden from COM. It declares only subset selection and case-label selection, both with
    /// event-handler signatures.
    /// </summary>
    [ComVisible(false)]
    public interface IIconPlots2DModel
    {
        /// <summary>
        /// Opens the multiple-subset selection dialog.
        /// </summary>
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        
        /// <summary>
        /// Selects the case-label variable.
        /// </summary>
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
