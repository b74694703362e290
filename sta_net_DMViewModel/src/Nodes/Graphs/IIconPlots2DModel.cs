/*
 * Declares subset-selection and case-label handlers for a 2D icon plot model, both matching
 * EventHandler and excluded from COM.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IIconPlots2DModel
    {
        void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e);
        
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
    }
}
