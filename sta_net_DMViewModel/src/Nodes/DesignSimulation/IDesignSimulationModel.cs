/*
 * Declares a model interface, hidden from COM, for the design simulation dialogs: it fetches
 * variable names and properties, opens the distribution dialogs and validates on OK.
 * FetchVarProperties keys its result by string and GenerateVarProperties keys by int.
 */
using AlreRen.DataMinerNodes;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    #region Model Interface
    [ComVisible(false)]
    public interface IDesignSimulationModel
    {
        string[] FetchVariableList();
        void InvokeDefaultDistributionsDialog(EventArgs e, string varName);
        void InvokeDefineDistributionsDialog(EventArgs e, string distribution);
        void InvokeCustomGaussianMixtureDistributionDialog(object sender, EventArgs e);
        void InvokeCustomHistogramDistributionDialog(object sender, EventArgs e);
        void ValidateAtDefineDistributionDialogOK(object sender, EventArgs e);
        Dictionary<string, string> FetchVarProperties(string varName);
        Dictionary<int, string> GenerateVarProperties(string varName);
    }
    #endregion
}
