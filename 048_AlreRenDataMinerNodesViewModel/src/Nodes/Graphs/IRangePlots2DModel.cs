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
using System;
using VMSwitch = AlreRen.DataMinerNodes.ViewModel.Nodes.Switch;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    /// <summary>
    /// Hidden from COM. The only handler is for case-label variable selection, and it can be
    /// attached to an EventHandler event.
    /// </summary>
    [ComVisible(false)]
    public interface IRangePlots2DModel
    {
        /// <summary>
        /// Selects the case-label variable.
        /// </summary>
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
