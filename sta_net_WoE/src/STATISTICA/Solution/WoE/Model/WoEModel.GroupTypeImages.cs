/*
 * Handles the WoE dialog's clicks on grouping images, zoomed graphs, the settings dialog and rules
 * output, and builds the text of deployment rules. Each handler unpacks the WoEViewSpecifications
 * carried in a ViewModelEventArgs and acts only while the analysis application and input
 * spreadsheet are loaded. SetupModel creates the analysis container, loads the spreadsheet, wires
 * the view model's commands back to this model and reads stored settings, so it runs before any
 * handler can fire. Modal dialogs save the host's AutoMinimize option, turn it off while open and
 * restore it afterwards. CreateSubsetRulesFromViewModelObject writes each chosen predictor's rule
 * text to a temporary file, reads it back as one string and warns about variables whose rules lack
 * WoE values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using AlreRen.STATISTICA.Solution.WoE.View;
using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    /// <summary>
    /// Class that holds the .NET Core Model settings for the WoE analysis.
    /// </summary>
    public partial class WoEModel : Model, NET.Include.View.IAnalysisDialog, ViewModel.IWoEEvents, ViewModel.IWoEWorkspaceEvents
    {
        /// <summary>
        /// Use STATISTICA to estimate WoE with Monotone grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void ClickMonotoneImage(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if e is not a ViewModelEventArgs or Parameters
            // holds another type; a null Parameters gives a null specification, which the guard
            // below rejects.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            // A group type can be chosen only when its image is enabled, the application and input
            // spreadsheet exist and the analysis mode is not None; otherwise the click does
            // nothing.
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableMonotoneGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //Initialize specifications for WoE
                m_WoESpecifications.SelectedGroupType = GroupType.Monotone;
            }

        }

        /// <summary>
        /// Use STATISTICA to estimate WoE with OneMinandOneMax grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void ClickOneMinandOneMaxImage(object sender, EventArgs e)
        {
            // Same unpacking and guard as the Monotone handler, gated on
            // EnableOneMinandOneMaxGroupType.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableOneMinandOneMaxGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //Initialize specifications for WoE
                m_WoESpecifications.SelectedGroupType = GroupType.OneMinandOneMax;
            }
        }

        /// <summary>
        /// Use STATISTICA to estimate WoE with OneMaxorMin grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void ClickOneMaxorMinImage(object sender, EventArgs e)
        {
            // Same unpacking and guard as the Monotone handler, gated on
            // EnableOneMaxorMinGroupType.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableOneMaxorMinGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //Initialize specifications for WoE
                m_WoESpecifications.SelectedGroupType = GroupType.OneMaxorMin;
            }
        }

        /// <summary>
        /// Use STATISTICA to estimate WoE with Custom grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void ClickCustomImage(object sender, EventArgs e)
        {
            // Same unpacking and guard as the Monotone handler, gated on EnableCustomGroupType.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableCustomGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //Initialize specifications for WoE
                m_WoESpecifications.SelectedGroupType = GroupType.Custom;
            }
        }

        /// <summary>
        /// Use STATISTICA to estimate WoE intervals with No restrictions grouping (Categorical variable only)
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void ClickNoRestrictionsImage(object sender, EventArgs e)
        {
            // Same unpacking and guard as the Monotone handler, gated on
            // EnableNoRestrictionsGroupType.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableNoRestrictionsGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //Initialize specifications for WoE
                m_WoESpecifications.SelectedGroupType = GroupType.NoRestrictions;
            }
        }

        /// <summary>
        /// Show the zoomed graph for Monotone grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickMonotoneImage(object sender, EventArgs e)
        {
            // Double-clicks use the same conditions as single clicks, so a disabled group's graph
            // cannot be zoomed.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;

            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableMonotoneGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //zoom into Graph
                m_WoESpecifications.ZoomingLogoddsplot = false;
                // ZoomingLogoddsplot stays false for every group graph and is true only for the
                // log-odds plot; the title inserts the group's localized name into the shared
                // zoom-title format.
                m_WoESpecifications.ZoomGraphTitle = String.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, Messages.ID_WOE_MONOTONE);
                ZoomGraphDialog(m_WoESpecifications);

            }
        }

        /// <summary>
        /// Show the zoomed graph for OneMinandOneMax grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickOneMinandOneMaxImage(object sender, EventArgs e)
        {
            // Same guard as the single-click handler for this group; the zoom title uses the
            // OneMinandOneMax name.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableOneMinandOneMaxGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //zoom into Graph
                m_WoESpecifications.ZoomingLogoddsplot = false;
                m_WoESpecifications.ZoomGraphTitle = String.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, Messages.ID_WOE_ONEMINANDONEMAX);
                ZoomGraphDialog(m_WoESpecifications);
            }
        }

        /// <summary>
        /// Show the zoomed graph for OneMaxorMin grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickOneMaxorMinImage(object sender, EventArgs e)
        {
            // Same guard as the single-click handler for this group; the zoom title uses the
            // OneMinorMax name.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableOneMaxorMinGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //zoom into Graph
                m_WoESpecifications.ZoomingLogoddsplot = false;
                m_WoESpecifications.ZoomGraphTitle = String.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, Messages.ID_WOE_ONEMINORMAX);
                ZoomGraphDialog(m_WoESpecifications);
            }
        }

        /// <summary>
        /// Show the zoomed graph for Custom grouping
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickCustomImage(object sender, EventArgs e)
        {
            // Same guard as the single-click handler for this group; the zoom title uses the
            // Custom name.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableCustomGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //zoom into Graph
                m_WoESpecifications.ZoomingLogoddsplot = false;
                m_WoESpecifications.ZoomGraphTitle = String.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, Messages.ID_WOE_CUSTOM);
                ZoomGraphDialog(m_WoESpecifications);
            }
        }

        /// <summary>
        /// Show the zoomed graph for NoRestrictions grouping (Categorical variable only)
        /// </summary>
        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickNoRestrictionsImage(object sender, EventArgs e)
        {
            // Same guard as the single-click handler for this group; the zoom title uses the
            // NoRestrictions name.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.EnableNoRestrictionsGroupType
                && m_WoESpecifications.Status != WoEMode.None)
            {
                //zoom into Graph
                m_WoESpecifications.ZoomingLogoddsplot = false;
                m_WoESpecifications.ZoomGraphTitle = String.Format(Messages.ID_WOE_ZOOMGRAPHTITLE, Messages.ID_WOE_NORESTRICTIONS);
                ZoomGraphDialog(m_WoESpecifications);
            }
        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void DoubleClickLogoddsImage(object sender, EventArgs e)
        {
            // The log-odds plot can be zoomed only after group recalculation has finished, not
            // just when a group type is enabled.
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null 
                && WoEAnalysisApplication != null 
                && WoEAnalysisInputSS != null
                && m_WoESpecifications.IsRecalcGroupsComplete
                && m_WoESpecifications.Status != WoEMode.None)
            {
                // This reduces to: zoom when the new log-odds plot setting is off, or when it is
                // on and the selected predictor is continuous; with the new plot and any other
                // predictor type, the double-click is ignored.
                if ((!m_WoESpecifications.WoESettings.NewLogoddsPlot) ||
                    (m_WoESpecifications.WoESettings.NewLogoddsPlot
                    && m_WoESpecifications.WoEInfo.SelectedPredictorType == Messages.ID_WoE_VariableType_Continuous))
                {
                    //zoom into Graph
                    m_WoESpecifications.ZoomingLogoddsplot = true;
                    // The log-odds title is used as is, without the group-name formatting used for
                    // group graphs.
                    m_WoESpecifications.ZoomGraphTitle = Messages.ID_WOE_LOGODDSPLOT;
                    ZoomGraphDialog(m_WoESpecifications);
                }
            }
        }


        /// <param name="woeSpecifications">specifications shown in the zoom dialog</param>
        public void ZoomGraphDialog(WoEViewSpecifications woeSpecifications)
        {
            // If any of the three required objects is missing, an error about the missing input
            // spreadsheet is shown, even when only the specifications are null.
            if (woeSpecifications != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                ZoomGraph zoomGraph = new ZoomGraph();
                //set owner
                WindowInteropHelper wih = new WindowInteropHelper(zoomGraph);
                // The host window is native, so ownership is set through its handle; this keeps
                // the zoom dialog tied to the STATISTICA window instead of being an independent
                // top-level window.
                wih.Owner = WoEAnalysisContainer.ContainerWindowHandle;

                // AutoMinimize is switched off for as long as the modal dialog is open and put
                // back to its earlier value afterwards, so the host's setting is unchanged once
                // the dialog closes.
                bool m_OriginalAutoMinimizeValue = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                zoomGraph.DataContext = woeSpecifications;
                // ShowDialog blocks until the zoom window closes, which is why the restore on the
                // next line waits for the user.
                zoomGraph.ShowDialog();

                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = m_OriginalAutoMinimizeValue;

            }
            else
            {
                // Static helper; the same message is used for every missing-prerequisite case in
                // this file.
                WoEModel.ShowErrorMessage(Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }
        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void Settings(object sender, EventArgs e)
        {
            // The settings dialog binds to the whole view model, reached through the
            // specifications' back-reference, not to the specifications alone.
            WoEViewModel viewModel = ((WoEViewSpecifications)((ViewModelEventArgs)e).Parameters).ParametersWoEViewModel;
            if (viewModel != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                View.Settings settings = new View.Settings();

                //set owner
                WindowInteropHelper wih = new WindowInteropHelper(settings);
                // Same native-owner setup as the zoom dialog.
                wih.Owner = WoEAnalysisContainer.ContainerWindowHandle;

                bool m_OriginalAutoMinimizeValue = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                // The dialog's editable fields are filled from the current settings before
                // binding, so the dialog opens with the live values; edits apply only through
                // SettingsDialogOK or SettingsDialogSetAsDefault.
                viewModel.Specifications.InitSettingsDialog();
                settings.DataContext = viewModel;
                settings.ShowDialog();
                // Restored only after the modal settings dialog closes, whichever button closed
                // it.
                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = m_OriginalAutoMinimizeValue;
            }
            else
            {
                WoEModel.ShowErrorMessage(Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }

        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void SettingsDialogOK(object sender, EventArgs e)
        {
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // sender must be an element inside the settings window; FindParent walks up to
                // that window. With no window found, nothing is copied or closed.
                System.Windows.Window win = NET.Include.ViewModel.ViewModelBase.FindParent<System.Windows.Window>((DependencyObject)sender);
                if (win != null)
                {
                    // Changes are copied into the live settings before the window closes, then the
                    // log-odds graphs are reset so they are redrawn with the new settings.
                    m_WoESpecifications.CopySettingsDialogChanges();
                    win.Close();
                    m_WoESpecifications.ResetLogoddsGraphs();
                }
            }
        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void SettingsDialogCancel(object sender, EventArgs e)
        {
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // Cancel closes the window without calling CopySettingsDialogChanges, so edits in
                // the dialog never reach the live settings.
                System.Windows.Window win = NET.Include.ViewModel.ViewModelBase.FindParent<System.Windows.Window>((DependencyObject)sender);
                if (win != null)
                {
                    win.Close();
                }
            }
        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void SettingsDialogResetSelections(object sender, EventArgs e)
        {
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // The dialog values are reloaded from a default settings object; the live settings
                // are then put back so Cancel still discards the reset.
                var m_CurrentSettings = m_WoESpecifications.WoESettings;
                // A freshly constructed Settings object supplies the default values that
                // InitSettingsDialog copies into the dialog fields.
                m_WoESpecifications.WoESettings = new ViewModel.Settings();
                m_WoESpecifications.InitSettingsDialog();
                m_WoESpecifications.WoESettings = m_CurrentSettings;
            }
        }

        /// <param name="sender">WoEViewModel object reference</param>
        /// <param name="e">needed for event handling; holds specifications as parameters</param>
        public void SettingsDialogSetAsDefault(object sender, EventArgs e)
        {
            WoEViewSpecifications m_WoESpecifications = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (m_WoESpecifications != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                //retrieve keyword for WoE string
                STAWPFHost.IWPFHost iwpfHost = (STAWPFHost.IWPFHost)WoEAnalysisContainer.ContainerAnalysis.Dialog;
                // The settings are stored as a keyword through the host dialog's IWPFHost
                // interface; the same keyword is read back by GetWoESettingsKeyword in SetupModel.
                // The dialog stays open afterwards, unlike OK.
                m_WoESpecifications.SetWoESettingsKeyword(iwpfHost);
                // The dialog's changes are also applied to the current analysis, and the log-odds
                // graphs are reset to match.
                m_WoESpecifications.CopySettingsDialogChanges();
                m_WoESpecifications.ResetLogoddsGraphs();
            }
        }

        /// <summary>
        /// Gives every predictor in Preds_List the same results status; a null list is a no-op and
        /// an empty list changes nothing.
        /// </summary>
        private void SetPredictorResultsStatus(WoEViewSpecifications WoEParams, WoEPredictorResultsStatus pResultsStatus)
        {
            if (WoEParams.Preds_List != null)
                foreach (PredictorVarInfo pVar in WoEParams.Preds_List)
                {
                    pVar.ResultsStatus = pResultsStatus;
                }
        }

        /// <summary>
        /// Connects the view model's commands to this model's handlers; SetupModel calls it once
        /// after the container and spreadsheet are set up.
        /// </summary>
        private void SetupEvents(ref WoEViewModel WoEParams)
        {
            WoEParams.WireCommands(this);
        }


        /// <summary>
        /// Parameters must be an object[] of at least two elements: the action type at index 0 and
        /// the WoEViewSpecifications at index 1. Other shapes are ignored.
        /// </summary>
        public void RulesOutput(object sender, EventArgs e)
        {
            if (e != null && ((e as ViewModelEventArgs).Parameters is object[] &&
             ((e as ViewModelEventArgs).Parameters as object[]).Length >= 2))
            {
                // A value at index 0 that is not a RulesActionTypes member throws
                // InvalidCastException; an enum value matching neither case does nothing.
                switch ((WoEViewSpecifications.RulesActionTypes)(((e as ViewModelEventArgs).Parameters) as object[])[0])
                {
                    case WoEViewSpecifications.RulesActionTypes.SelectVariables:
                        // After the variable picker closes, the tooltip is rebuilt so it matches
                        // the new selection.
                        SelectVariablesToIncludeInRulesOutput((((e as ViewModelEventArgs).Parameters) as object[])[1] as WoEViewSpecifications);
                        RulesOutputSelectedVariableToolTip((((e as ViewModelEventArgs).Parameters) as object[])[1] as WoEViewSpecifications);
                        break;
                    case WoEViewSpecifications.RulesActionTypes.RulesOutputSelectedVariableToolTip:
                        RulesOutputSelectedVariableToolTip((((e as ViewModelEventArgs).Parameters) as object[])[1] as WoEViewSpecifications);
                        break;
                }
            }
        }


        /// <summary>
        /// Builds the tooltip listing the variables chosen for rules output. An empty or null
        /// selection clears it; a missing spreadsheet sets an error text instead.
        /// </summary>
        public void RulesOutputSelectedVariableToolTip(WoEViewSpecifications parameters)
        {
            if (parameters.RulesIncludedVariableList == null || parameters.RulesIncludedVariableList.Length == 0)
            {
                parameters.RulesOutputVariableListToolTip = null;
            }
            else if (WoEAnalysisInputSS == null)
            {
                parameters.RulesOutputVariableListToolTip = Messages.ID_WoE_Rules_Variables_RulesOutput_Tooltip_SpreadsheetNotfoundError;
            }
            else
            {
                try
                {
                    // Variable names are turned back into spreadsheet indexes because the
                    // list-text helper works on indexes.
                    int[] selectedVariables = Funcs.VariableNamesToVariableIndexes(parameters.RulesIncludedVariableList, WoEAnalysisInputSS);
                    parameters.RulesOutputVariableListToolTip = Funcs.TableWriteVarList(Funcs.VariableListTextFlag.VariableListTextFlag_FilterLongVariableNamesTextLength, selectedVariables, WoEAnalysisInputSS);
                    // The first text is built with long-name filtering. If it is over 1024
                    // characters, it is rebuilt with the normal flag. For example, a
                    // 1500-character filtered list is replaced by the normal-format text.
                    if (parameters.RulesOutputVariableListToolTip != null && parameters.RulesOutputVariableListToolTip.Length > 1024)
                    {
                        parameters.RulesOutputVariableListToolTip = Funcs.TableWriteVarList(Funcs.VariableListTextFlag.VariableListTextFlag_Normal, selectedVariables, WoEAnalysisInputSS);
                    }
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Opens the variable picker for rules output and stores the chosen variable names.
        /// AutoMinimize is saved before the spreadsheet checks and restored at the end, so both the
        /// picker path and the error path leave it as found.
        /// </summary>
        public void SelectVariablesToIncludeInRulesOutput(WoEViewSpecifications parameters)
        {
            bool m_OriginalAutoMinimizeValue = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
            WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // The picker gets the spreadsheet's variable count and the current selection by
                // reference, so it opens with the existing choices preselected.
                int nVariables = WoEAnalysisInputSS.NumberOfVariables;
                object tmp = WoEAnalysisInputSS as object;
                object selectedVariables = parameters.RulesIncludedVariableList;
                try
                {
                    // A nonzero return is taken as the user confirming the picker; on a zero
                    // return the stored list is left unchanged. Any exception is caught, which
                    // also leaves the list unchanged.
                    if (Funcs.InternalSelectVariables1Ex(ref tmp, Messages.ID_WoE_Rules_Variables_RulesOutput_Title, 0, nVariables, ref selectedVariables, Messages.ID_WoE_Rules_Variables_RulesOutput_Variables, null) != 0)
                    {
                        // On confirmation, selectedVariables holds an int[] of column indexes,
                        // which are converted to names before storing.
                        int[] selectedIndexes = (int[])selectedVariables;
                        if (selectedIndexes.Length > 0)
                        {
                            parameters.RulesIncludedVariableList = Funcs.VariableIndexesToVariableNames(selectedIndexes, WoEAnalysisInputSS, 0);
                        }
                        else
                        {
                            // An empty selection is stored as null rather than as an empty array,
                            // matching the tooltip's null-or-empty check.
                            parameters.RulesIncludedVariableList = null;
                        }
                    }
                }
                catch
                {

                }
            }
            else
            {
                WoEModel.ShowErrorMessage(Messages.ID_NOINPUTSPREADSHEET, MessageBoxImage.None, MessageBoxButton.OK);
            }
            WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = m_OriginalAutoMinimizeValue;
        }

        /// <summary>
        /// The analysis object and window handle must be on the container before
        /// LoadInputSpreadsheet runs. Commands are wired next, and stored keyword settings are read
        /// last from the host dialog. A new container replaces any earlier one on this model.
        /// </summary>
        private WoEViewModel SetupModel(Analysis analysis, IntPtr windowhandle)
        {
            WoEViewModel WoEParams = new WoEViewModel();
            WoEAnalysisContainer = new WoEAnalysisContainer();

            if (WoEAnalysisContainer != null)
            {
                WoEAnalysisContainer.ContainerWindowHandle = windowhandle;
                WoEAnalysisContainer.ContainerAnalysis = analysis;
                WoEAnalysisContainer.LoadInputSpreadsheet();

                SetupEvents(ref WoEParams);

                //Routine to get the WoE keyword settings
                STAWPFHost.IWPFHost iwpfHost = (STAWPFHost.IWPFHost)WoEAnalysisContainer.ContainerAnalysis.Dialog;
                // Reads the settings keyword written by SettingsDialogSetAsDefault, so saved
                // defaults apply to a new dialog.
                WoEParams.Specifications.GetWoESettingsKeyword(iwpfHost);
            }

            return WoEParams;
        }

        /// <param name="sender">element inside the WoE view</param>
        /// <param name="e">needed for event handling</param>
        public void ShowDialog(object sender, EventArgs e)
        {
            //Check for visibility
            if (sender != null && sender is FrameworkElement)
            {
                // sender is an element inside the WoE view; FindParent walks up to the enclosing
                // WoEView, whose DataContext must be the WoEViewModel.
                WoEView WoEUserControl = NET.Include.ViewModel.ViewModelBase.FindParent<WoEView>((DependencyObject)sender);
                if (WoEUserControl != null && WoEUserControl.DataContext != null && WoEUserControl.DataContext is WoEViewModel)
                {
                    WoEViewModel _WoEViewModelObject = WoEUserControl.DataContext as WoEViewModel;
                    if (_WoEViewModelObject.Specifications.WoEAnalysisContainer != null && _WoEViewModelObject.Specifications.WoEAnalysisContainer.ContainerAnalysis != null)
                    {
                        // Makes the host analysis window visible; nothing happens if the container
                        // or its analysis has not been set.
                        _WoEViewModelObject.Specifications.WoEAnalysisContainer.ContainerAnalysis.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// This constructs a rules subset based on a WoE View Specification object.
        /// </summary>
        public SerializedString CreateSubsetRulesFromViewModelObject(WoEViewSpecifications parameters, bool allVariables = false)
        {
            // Returns null when the application or input spreadsheet is missing, or when there are
            // no specifications or predictor collection.
            if (WoEAnalysisApplication == null || WoEAnalysisInputSS == null) { return null; }

            if (parameters != null && parameters.SubsetPredictorsCollection != null)
            {
                // Rule text is built in a uniquely named temporary file, via a new GUID, in the
                // shared temporary directory. The file is then read back as a single string and
                // deleted.
                AutoFileDeleter tmpSavePath = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + "\\" + Guid.NewGuid().ToString() + ".tmp");
                if (File.Exists(tmpSavePath.FilePath))
                {
                    File.Delete(tmpSavePath.FilePath);
                }
                TextWriter writer = null;
                // FileMode.Create starts from an empty file.
                writer = new StreamWriter(File.Open(tmpSavePath.FilePath, FileMode.Create));
                // A set, so a variable with no WoE values appears once in the warning however many
                // rules report it.
                HashSet<string> varsWithNoValuesSet = new HashSet<string>();
                var rulesPrefix = Messages.ID_WOE_RULESPREFIX;

                for (int i = 0; i < parameters.SubsetPredictorsCollection.Count; i++)
                {
                    // Predictors are visited in collection order, so the rules appear in the
                    // output in that order.
                    PredictorVarInfo pred = (PredictorVarInfo)parameters.SubsetPredictorsCollection.GetItemAt(i);
                    

                    // With allVariables set, every predictor in the collection is written;
                    // otherwise only the selected ones, in collection order.
                    if (allVariables || parameters.SubsetPredictorsCollection.SelectedItems.Contains(pred))
                    {
                        // A differing ShortName means the rule text must be rewritten to use the
                        // short name. For a predictor named Income with short name Inc, each
                        // occurrence of the rules prefix followed by Income becomes Inc.
                        var isShortName = pred.ShortName != pred.Name;

                        if (pred.VarType != PredictorVarInfo.WoEVariableTypes.Interaction)
                        {
                            // The expected results position is the predictor ID minus one; the
                            // call returns the validated position. A result outside
                            // PredictorResults_List skips this predictor without writing anything.
                            int index = parameters.m_WoEInfo.ValidatePredictorResultsSequenceID(pred.Name, pred.ID - 1);
                            if (index >= 0 && index < parameters.PredictorResults_List.Count)
                            {
                                // && binds tighter than ?:, so this reads: if the mode is not None
                                // and the version equals BeginningVersion, use
                                // RulesUnboundedForContPreds; otherwise use the per-variable
                                // UnboundedIntervalsFlag. A true result writes unbounded rules,
                                // and false writes bounded rules.
                                if (parameters.Status != WoEMode.None && parameters.Version == ViewModelBase.BeginningVersion ? parameters.RulesUnboundedForContPreds : Convert.ToBoolean(parameters.UnboundedIntervalsFlag(parameters.PredictorResults_List[index].m_VarName)))
                                {
                                    if (parameters.PredictorResults_List[index].DeploymentRules != null && parameters.PredictorResults_List[index].DeploymentRules.StringValue != null)
                                    {
                                        // Each rule block ends with a newline so consecutive
                                        // predictors' rules do not run together.
                                        writer.Write((isShortName ? parameters.PredictorResults_List[index].DeploymentRules.StringValue.Replace(rulesPrefix + pred.Name, pred.ShortName) + "\n" : parameters.PredictorResults_List[index].DeploymentRules.StringValue + "\n"));
                                        // A nonzero error flag on the unbounded rules marks the
                                        // variable for the warning about missing WoE values.
                                        if (parameters.PredictorResults_List[index].get_DeploymentRules_ErrFlag() != 0) { varsWithNoValuesSet.Add(parameters.PredictorResults_List[index].VarName); }
                                    }
                                }
                                else
                                {
                                    if (parameters.PredictorResults_List[index].DeploymentBoundedRules != null && parameters.PredictorResults_List[index].DeploymentBoundedRules.StringValue != null)
                                    {
                                        writer.Write(isShortName ? parameters.PredictorResults_List[index].DeploymentBoundedRules.StringValue.Replace(rulesPrefix + pred.Name, pred.ShortName) + "\n" : parameters.PredictorResults_List[index].DeploymentBoundedRules.StringValue + "\n");
                                        // Same marking as above, using the bounded rules' error
                                        // flag.
                                        if (parameters.PredictorResults_List[index].get_BoundedDeploymentRules_ErrFlag() != 0) { varsWithNoValuesSet.Add(parameters.PredictorResults_List[index].VarName); }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Interaction predictors have no stored rule text; their deployment
                            // code is generated on demand by an Interactions object.
                            Interactions interactionsModelObject = new Interactions(this, parameters.ParametersWoEViewModel);
                            SerializedString serializedString = new SerializedString();
                            try
                            {
                                // Interaction IDs follow the ordinary predictors. With 5 ordinary
                                // predictors, an interaction with ID 7 maps to item 7 - 5 - 1 = 1.
                                // An out-of-range index writes nothing.
                                int interactionIndex = pred.ID - parameters.WoEInfo.m_Preds_OList.Count - 1;
                                if (interactionIndex >= 0 && interactionIndex < parameters.WoEInfo.m_Interactions.ItemCollection.Count)
                                {
                                    // The interaction item's ShortName is updated to the
                                    // predictor's before code generation, so the generated code
                                    // uses the current short name.
                                    if (parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex].ShortName == null || (pred.ShortName != parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex].ShortName))
                                    {
                                        parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex].ShortName = pred.ShortName;
                                    }
                                    bool m_HasMissingValuesFlag = false;
                                    // The unbounded choice here always comes from
                                    // RulesUnboundedForContPreds, unlike ordinary predictors,
                                    // which can use the per-variable flag.
                                    serializedString.StringValue = interactionsModelObject.DeploymentCodeForInteraction(parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex],
                                        ref m_HasMissingValuesFlag, parameters.RulesUnboundedForContPreds);
                                    if (m_HasMissingValuesFlag == true)
                                    {
                                        // Interactions whose generated code reports missing values
                                        // are named in the warning by their interaction term name.
                                        varsWithNoValuesSet.Add(parameters.WoEInfo.m_Interactions.ItemCollection[interactionIndex].InteractionTermName);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex.Message);
                                // Any exception while generating an interaction aborts the whole
                                // build with null, and no rules are returned.
                                return null; //Encountered error in Predictor List
                            }

                            if ((serializedString.StringValue) != null)
                            {
                                // Unlike ordinary predictors, the replacement here matches the
                                // bare predictor name, without the rules prefix.
                                writer.Write((isShortName ? serializedString.StringValue.Replace(pred.Name, pred.ShortName) + "\n" : serializedString.StringValue + "\n"));
                            }
                        }

                    }

                }
                // Closing the writer flushes the buffered text to disk before the file is read
                // back below.
                writer.Close();
                writer = null;

                SerializedString result = new SerializedString();
                if (File.Exists(tmpSavePath.FilePath))
                {
                    using (var rs = new FileStream(tmpSavePath.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        using (TextReader m_reader = new StreamReader(rs))
                        {
                            // The whole file becomes the result string, including the newline
                            // after the last rule.
                            result.setSerializedString(m_reader.ReadToEnd());
                        }
                    }
                }

                if (varsWithNoValuesSet.Count > 0)
                {
                    // One analysis warning lists, comma-separated, every variable or interaction
                    // whose rules lack WoE values.
                    WoEAnalysisApplication.AddAnalysisWarning(String.Format(Messages.ID_WOE_VARIABLESWITHNOWOEVALUESINRULES, Funcs.ListofCommaSeparatedVariablesFromList(varsWithNoValuesSet)), Messages.ID_WoE_Title, null, null);
                }

                //delete temporary file
                tmpSavePath.DeleteFile();

                // The result holds the concatenated rules of the chosen predictors; if no
                // predictor wrote anything, it holds the empty file's text.
                return result;

            }
            return null;
        }
    }
}
