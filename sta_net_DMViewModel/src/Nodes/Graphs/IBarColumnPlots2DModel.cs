/*
 * Declares one EventHandler-shaped case-label handler for a bar/column plot model, kept out of COM
 * export.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IBarColumnPlots2DModel
    {
        #region Public Methods

        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);

        #endregion Public Methods
    }
}
