using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Interface representing the specific actions/events of WoE model.
    /// </summary>
    [ComVisible(false)]
    public interface IWoEEvents
    {
        #region Actions

        /// <summary>
        /// Method to initiate variable selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectVariables(object sender, EventArgs e);

        /// <summary>
        /// Method to recalculate WoE results for changes made to some WoE spec.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Recalc(object sender, EventArgs e);

        /// <summary>
        /// Method to customize grouping for the selection/variable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomizeGroups(object sender, EventArgs e);

        /// <summary>
        /// Option to select/specify good code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GoodCodeSelection(object sender, EventArgs e);

        /// <summary>
        /// Option to select/specify bad code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BadCodeSelection(object sender, EventArgs e);

        /// <summary>
        /// Method to add interactions to existing WoE model on confirmation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Interactions(object sender, EventArgs e);

        /// <summary>
        /// Method to deploy the whole WoE model.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Deploy(object sender, EventArgs e);

        /// <summary>
        /// Method to deploy a subset of WoE variables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeploySubset(object sender, EventArgs e);

        /// <summary>
        /// Method to open the current project in View mode (should revert all changes!).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OpenProjectViewMode(object sender, EventArgs e);

        /// <summary>
        /// Method to open the current project in Edit mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OpenProjectEditMode(object sender, EventArgs e);

        /// <summary>
        /// Method to open the current project in Deploy mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OpenProjectDeployMode(object sender, EventArgs e);

        /// <summary>
        /// Method to show the settings dialog for WoE module.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Settings(object sender, EventArgs e);

        /// <summary>
        /// Method to show a plot of logodds on a graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickMonotoneImage(object sender, EventArgs e);

        /// <summary>
        /// Method to show a plot of logodds on a graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickOneMinandOneMaxImage(object sender, EventArgs e);

        /// <summary>
        /// Method to show a plot of logodds on a graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickOneMaxorMinImage(object sender, EventArgs e);

        /// <summary>
        /// Method to show a plot of logodds on a graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickCustomImage(object sender, EventArgs e);

        /// <summary>
        /// Method to show a plot of logodds on a graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickNoRestrictionsImage(object sender, EventArgs e);

        /// <summary>
        /// Method to show a dialog containing errors/warnings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowDialog(object sender, EventArgs e);

        /// <summary>
        /// Method to handle the details needed once WoE module's settings dialog is closed with the OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SettingsDialogOK(object sender, EventArgs e);

        /// <summary>
        /// Method to handle the details needed once WoE module's settings dialog is closed with the Cancel button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SettingsDialogCancel(object sender, EventArgs e);

        /// <summary>
        /// Method to apply priors required for easy scorecard to non-missing data, given event prior, priors for 
        /// missing data and event prior for missing data.
        /// </summary>
        void ApplyManualWoEForMissing(object sender, EventArgs e);

        /// <summary>
        /// Method to show the current sub rule results opened in the node browser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SubRules(object sender, EventArgs e);

        /// <summary>
        /// Method to show the current rule results opened in the node browser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Rules(object sender, EventArgs e);

        /// <summary>
        /// Method to deploy group results for the currently selected WoE predictor/variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        bool DeployGroups(object sender, EventArgs e);

        /// <summary>
        /// Method to deploy group results for the currently selected WoE predictor/variable based on the passed specifications
        /// </summary>
        /// <param name="specs"></param>
        bool DeployGroups(Specifications specs);
        #endregion
        #region Event Handlers

        /// <summary>
        /// Method to handle update to ViewModel's widget title value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HandleTitle(object sender, EventArgs e);

        /// <summary>
        /// Method to create WoE rules output results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RulesOutput(object sender, EventArgs e);

        /// <summary>
        /// Method to show the container holding the WoE predictor/variable analysis.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowContainerAnalysis(object sender, EventArgs e);

        /// <summary>
        /// Method to close the WoE predictor analysis container.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CloseContainerAnalysis(object sender, EventArgs e);

        /// <summary>
        /// Method to show dialog for saving WoE Miner node.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>Returns null if user chooses not to save the WoE miner node, otherwise returns whether or not to overwrite.</returns>
        bool? ShowDataminerNodeSaveDialog(object sender, EventArgs e);

        /// <summary>
        /// Method to create 'Rules String' output based on selected method in Settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        string CreateRulesString(object sender, EventArgs e);

        /// <summary>
        /// Method to create results for a certain predictor in a document collection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="SelectionID">Selection ID of the predictor whose results are required.</param>
        /// <returns>Returns the document collection containing results of a certain predictor</returns>
        object CreateResultsForPredictor(object sender, EventArgs e, 
            int SelectionID, bool PredictorImportance = false, bool SelectedGrpResults = false);

        /// <summary>
        /// Method to create Interaction Results
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="interactionResults"></param>
        void CreateInteractionsResults(object sender, ref Dictionary<string, global::STATISTICA.StaDocCollection> interactionResults);

        /// <summary>
        /// Method to create complete results
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        bool CreateCompleteResults(object sender, EventArgs e);

        /// <summary>
        /// Method to update the widget title.
        /// </summary>
        /// <param name="woEMode"></param>
        void UpdateTitle(WoEMode woEMode);

        /// <summary>
        /// Method to respond to double click events on WoE Monotone image in Grouping.
        /// </summary>
        void DoubleClickMonotoneImage(object sender, EventArgs e);

        /// <summary>
        /// Method to respond to double click events on WoE One Min/Max image in Grouping.
        /// </summary>
        void DoubleClickOneMinandOneMaxImage(object sender, EventArgs e);

        /// <summary>
        /// Method to respond to double click events on WoE One Max/Min image in Grouping.
        /// </summary>
        void DoubleClickOneMaxorMinImage(object sender, EventArgs e);

        /// <summary>
        /// Method to respond to double click events on WoE Custom/Grouped image in Grouping.
        /// </summary>
        void DoubleClickCustomImage(object sender, EventArgs e);

        /// <summary>
        /// Method to respond to double click events on WoE No Restrictions image in Grouping.
        /// </summary>
        void DoubleClickNoRestrictionsImage(object sender, EventArgs e);

        /// <summary>
        /// Method to respond to double click events on WoE Logodds image in Grouping.
        /// </summary>
        void DoubleClickLogoddsImage(object sender, EventArgs e);

        /// <summary>
        /// Method to delete a WoE predictor/variable.
        /// </summary>
        void DeleteAPredictor(object sender, EventArgs e);

        /// <summary>
        /// Method to reset settings dialog selections to previous values
        /// </summary>
        void SettingsDialogResetSelections(object sender, EventArgs e);

        /// <summary>
        /// Method to handle WoE module's selected settings being saved as default values.
        /// </summary>
        void SettingsDialogSetAsDefault(object sender, EventArgs e);

        /// <summary>
        /// Method to handle WoE module's current modification to list so that its maximized to available space.
        /// </summary>
        void MaximizePredictorVariablesList(object sender, EventArgs e);

        /// <summary>
        /// Method to handle 'Reset Intervals' click event in context menu.
        /// </summary>
        void RebinItemClicked(object sender, EventArgs e);

        /// <summary>
        /// Method to handle 'Clear Unbounded Intervals' click event in context menu.
        /// </summary>
        void UnboundedIntervalsItemClicked(object sender, EventArgs e);

        /// <summary>
        /// Adds selected Woe predictor/variables in workspace.
        /// </summary>
        void AddVariables(object sender, EventArgs e);

        /// <summary>
        /// Method to delete selected Woe predictor/variables in workspace.
        /// </summary>
        void DeleteVariables(object sender, EventArgs e);

        #endregion
    }

    /// <summary>
    /// Interface exposing WoE workspace specific events.
    /// </summary>
    [ComVisible(false)]
    public interface IWoEWorkspaceEvents
    {
        /// <summary>
        /// Method to handle saving project.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaveProject(object sender, EventArgs e);

        /// <summary>
        /// Method to handle showing summary of current results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowSummary(object sender, EventArgs e);

        /// <summary>
        /// Method to handle showing summary of all predictor results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowAllSummary(object sender, EventArgs e);

        /// <summary>
        /// Method to handle showing summary of selected groups in the current predictor results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowSelectedGroupSummary(object sender, EventArgs e);

        /// <summary>
        /// Method to handle showing summary of selected groups across all predictor results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShowAllSelectedGroupSummary(object sender, EventArgs e);
    }

    /// <summary>
    /// Interface exposing WoE workspace specific 'Only events'; used in Brain only.
    /// </summary>
    [ComVisible(false)]
    public interface IWoeWorkspaceOnlyEvents
    {
        /// <summary>
        /// Method that reflects deployment specs in the workspace-viewmodel. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UpdateWorkspaceViewModel(object sender, EventArgs e);
    }
}
