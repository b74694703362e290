using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using STATISTICA.TalreRix.Interop;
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
    /// Hidden from COM. It holds image-file handlers and case handling alongside case-label
    /// selection.
    /// </summary>
    [ComVisible(false)]
    public interface IScatterImagePlots2DModel
    {
        /// <summary>
        /// Adding or changing an image file and removing one are separate handlers. Both have event
        /// signatures so they can be attached to buttons.
        /// </summary>
        void _Parameters__AddChangeImageFile(object sender, EventArgs e);
        void _Parameters__RemoveImageFile(object sender, EventArgs e);
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        /// <summary>
        /// This is not an event handler. It takes a list of case strings directly, so it cannot be
        /// attached to an EventHandler event.
        /// </summary>
        void _Parameters__AddCases(List<string> thisList);
    }
}
