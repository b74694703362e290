/*
 * Non-COM contract for a SANN model. It has command handlers with the EventHandler signature, plus
 * a check that returns a bool from general specifications, a selection condition and a weight.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public interface ISANNModel
    {
        void SelectVariablesCommandMethod(object sender, EventArgs e);

        void PredictionsVariableCommand(object sender, EventArgs e);

        bool IsMissingEnabledInResults(
            AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNGeneralSpecifications tSpec,
            SelectionCondition oSel,
            Weight oWeight);

        void UsePreviousSelectionCommandMethod(object sender, EventArgs e);
    }
}
