using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using STATISTICA.Core.Interop;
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
    /// Hidden from COM. It declares the same members as the 2D scatter image plot: image-file
    /// handlers, case labels and a direct list-based case add.
    /// </summary>
    [ComVisible(false)]
    public interface IScatterImagePlots3DModel
    {
        /// <summary>
        /// Adding or changing an image file and removing one are separate handlers with event
        /// signatures.
        /// </summary>
        void _Parameters__AddChangeImageFile(object sender, EventArgs e);
        void _Parameters__RemoveImageFile(object sender, EventArgs e);
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        /// <summary>
        /// This takes a list of case strings directly and is not an event handler.
        /// </summary>
        void _Parameters__AddCases(List<string> thisList);
    }
}
