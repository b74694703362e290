/*
 * Holds the view-side state of a WoE analysis and turns each UI command into a call on the model
 * interface or the workspace object. WireCommands must run first. It builds every RelayCommand,
 * stores the WoEViewModel as ParametersObject and takes ModelInterface from it. Until then the
 * command properties are null and the handlers get no further than their null checks. Most dialog
 * commands forward the call and then ask the model interface to show the dialog, while the
 * summary, image-click and settings-dialog commands only forward. The class also recomputes
 * IsSaveRequired from the variable selection and workspace node, sorts the subset predictor list
 * on column-header clicks, and copies settings to and from the host's stored keywords in matching
 * key and encoding pairs.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;

using STATISTICA;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;



using Messages = AlreRen.STATISTICA.Solution.Resources.WoE.Messages;

using IWPFHost = STAWPFHost.IWPFHost;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Derives from Specifications. ParametersObject, ModelInterface, ModelWorkspace, the predictor
    /// lists and the WoE settings used below are inherited members, because the class is not
    /// partial and does not declare them.
    /// </summary>
    public class WoEViewSpecifications : Specifications
    {
        /// <summary>
        /// Tells the model's RulesOutput call which rules-output action was requested.
        /// CallRulesOutput puts it first in the event-args object array, followed by this object.
        /// </summary>
        public enum RulesActionTypes
        {
            SelectVariables,
            RulesOutputSelectedVariableToolTip,
        };


        /// <summary>
        /// Public, read/write and without XmlIgnore, so XmlSerializer writes and reads it with the
        /// rest of the specifications. The backing field starts at ViewModelBase.BeginningVersion.
        /// </summary>
        public virtual double Version
        {
            // Makes the debugger step over this trivial accessor instead of into it.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return m_Version;
            }

            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                m_Version = value;
            }

        }

        /// <summary>
        /// Both this public field and the VarsSelected property are public read/write members
        /// without XmlIgnore, so XmlSerializer writes both. Assigning the field directly skips the
        /// save recompute and the change notification that the property setter performs.
        /// </summary>
        public bool m_VarsSelected;

        /// <summary>
        /// The setter acts only on a real change. For example, false to true sets the field,
        /// recomputes IsSaveRequired and raises VarsSelected, while true to true does nothing at
        /// all.
        /// </summary>
        public bool VarsSelected
        {
            get
            {
                return m_VarsSelected;
            }
            set
            {
                if (m_VarsSelected != value)
                {
                    m_VarsSelected = value;
                    // Save eligibility depends on VarsSelected, so it is recomputed on every real
                    // change before listeners are notified.
                    TurnOffSaveOptionForWorkspaceIfRequired();

                    OnPropertyChanged("VarsSelected");
                }
            }
        }

        /// <summary>
        /// Not serialized. The setter raises IsSaveRequired on every assignment, even when the new
        /// value equals the old one.
        /// </summary>
        [XmlIgnore]
        public bool IsSaveRequired
        {
            get
            {
                return m_IsSaveRequired;
            }
            set
            {
                m_IsSaveRequired = value;
                OnPropertyChanged("IsSaveRequired");
            }
        }

        /// <summary>
        /// Set by the node while it deploys results (summary and rules), cleared after.
        /// </summary>
        [XmlIgnore]
        public bool DeploymentStageUnboundedIntervals { get; set; }
        /// <summary>
        /// Reads ParametersObject, which WireCommands assigns. It is null until then, which is why
        /// the save and subscription methods below check it before use.
        /// </summary>
        internal WoEViewModel ParametersWoEViewModel => ParametersObject;

        /// <summary>
        /// Starting version for a newly created object. When saved data contains a Version element,
        /// deserialization replaces it through the Version setter.
        /// </summary>
        double m_Version = ViewModelBase.BeginningVersion;
        /// <summary>
        /// Starts true so a new, unsaved analysis counts as needing a save until
        /// TurnOffSaveOptionForWorkspaceIfRequired says otherwise.
        /// </summary>
        [XmlIgnore] public bool m_IsSaveRequired = true;

        /// <summary>
        /// Hands the current WoEViewModel to m_WoEInfo. Call it after WireCommands has set
        /// ParametersObject, otherwise the value passed is null.
        /// </summary>
        internal void SetViewModel()
        {
            m_WoEInfo.SetViewModel(ParametersWoEViewModel);
        }

        /// <summary>
        /// Updates whether saving is required for the workspace
        /// </summary>
        /// <param name="turnOff">true to turn the save option off unconditionally</param>
        public void TurnOffSaveOptionForWorkspaceIfRequired(bool turnOff = false)
        {            
            // give option to save and post if the workspace is open OR
            // variables have been selected
            if (turnOff == true)
            {
                // An explicit turnOff always wins, whatever the workspace or selection state.
                IsSaveRequired = false;
            }
            else if (ParametersWoEViewModel != null && 
                ParametersWoEViewModel.m_WorkspaceNode != null && 
                VarsSelected == false)
            {
                // Example: an open workspace node with no variables selected gives false here.
                // Selecting variables then flips VarsSelected, whose setter calls back in and
                // takes the branch below.
                IsSaveRequired = false;
            }
            else
            {
                // Reached when there is no view model, no workspace node, or variables are
                // selected. A node that is not yet in a workspace therefore always counts as
                // needing a save.
                IsSaveRequired = true;
            }
        }

        /// <summary>
        /// Counterpart of SubscribeAppEventForWorkspace. It passes the given Application to the
        /// node's UnSubscribe call and does nothing when ParametersObject or its workspace node is
        /// null.
        /// </summary>
        public void UnsubscribeAppEventForWorkspace(global::STATISTICA.Application m_app)
        {            
            if (ParametersWoEViewModel != null && 
                ParametersWoEViewModel.m_WorkspaceNode != null)
            {
                ParametersWoEViewModel.m_WorkspaceNode.UnSubscribe_AppsBeforeCloseEvent(m_app);
            }
        }

        /// <summary>
        /// Registers the workspace node for the application's before-close event. When
        /// ParametersObject or its workspace node is still null, nothing is subscribed and no error
        /// is raised.
        /// </summary>
        public void SubscribeAppEventForWorkspace(global::STATISTICA.Application m_app)
        {
            if (ParametersWoEViewModel != null &&
                ParametersWoEViewModel.m_WorkspaceNode != null)
            {
                ParametersWoEViewModel.m_WorkspaceNode.Subscribe_AppsBeforeCloseEvent(m_app);
            }
        }



        #region Commands

        /// <summary>
        /// Each command property below stays null until WireCommands assigns it, and none is
        /// serialized. A binding read before WireCommands sees null.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand RecalcCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand CustomizeGroupsCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand GoodCodeSelectionCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand BadCodeSelectionCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand InteractionsCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DeployCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand DeploySubsetCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand OpenProjectViewModeCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand OpenProjectEditModeCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenProjectDeployModeCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SaveProjectCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SettingsCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ShowSummaryCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ShowAllSummaryCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ShowSelectedGroupSummaryCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ShowAllSelectedGroupSummaryCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand RulesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SubRulesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ApplyManualWoEForMissingCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ClickMonotoneImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ClickOneMinandOneMaxImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ClickOneMaxorMinImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ClickCustomImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ClickNoRestrictionsImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickMonotoneImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickOneMinandOneMaxImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickOneMaxorMinImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickCustomImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickNoRestrictionsImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand DoubleClickLogoddsImageCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SettingsDialogOKCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SettingsDialogCancelCommand { get; private set; }
        /// <summary>
        /// Bound to the single-argument DeployGroups overload, which ignores whether the model
        /// reported success.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DeployGroupsCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SettingsDialogResetSelectionsCommand { get; private set; }


        [XmlIgnore]
        public RelayCommand SettingsDialogSetAsDefaultCommand { get; private set; }


        #endregion Commands
        
        #region Rules Output

        /// <summary>
        /// Reads and writes the WoEInfo field directly, so the value lives with WoEInfo rather than
        /// in this object's XML form. The setter raises a change notification on every assignment.
        /// </summary>
        [XmlIgnore]
        public bool IsRulesIncludeVariablesInOutput
        {
            get
            {
                return WoEInfo.m_IncludeVariablesInOutput;
            }
            set
            {
                WoEInfo.m_IncludeVariablesInOutput = value;

                OnPropertyChanged("IsRulesIncludeVariablesInOutput");
            }
        }

        /// <summary>
        /// Stores the array reference in WoEInfo as given. A null or zero-length array counts as no
        /// variables included for the display text and tooltip getters below.
        /// </summary>
        [XmlIgnore]
        public string[] RulesIncludedVariableList
        {
            get
            {
                return WoEInfo.m_IncludedVariableList;
            }
            set
            {
                WoEInfo.m_IncludedVariableList = value;

                // Assigning null only raises the change notification for
                // RulesOutputVariableSelected, whose getter recomputes its text from this list.
                RulesOutputVariableSelected = null;         // this is important to make selected variable display invisible
            }
        }

        /// <summary>
        /// Display text derived from RulesIncludedVariableList. A two-name array gives the Selected
        /// message, and null or an empty array gives the None message. The setter discards whatever
        /// value it is given.
        /// </summary>
        [XmlIgnore]
        public string RulesOutputVariableSelected
        {
            get
            {
                // set text of rules output display corresponding to the selection
                if ((RulesIncludedVariableList != null) && (RulesIncludedVariableList.Length != 0))
                {
                    return Messages.ID_WoE_Rules_VariablesSelected_Selected;
                }
                else
                {
                    return Messages.ID_WoE_Rules_VariablesSelected_None;
                }
            }
            set
            {
                OnPropertyChanged("RulesOutputVariableSelected");
            }
        }

        /// <summary>
        /// Backing text for RulesOutputVariableListToolTip. It is kept while the getter hides it,
        /// so the old text reappears once the variable list becomes non-empty again.
        /// </summary>
        string m_RulesToolTip;

        [XmlIgnore]
        public string RulesOutputVariableListToolTip
        {
            get
            {
                // The stored tooltip is hidden whenever no variables are included, even if one was
                // set earlier.
                if ((RulesIncludedVariableList != null) && (RulesIncludedVariableList.Length != 0))
                {
                    return m_RulesToolTip;                    
                }
                else
                {
                    return null;
                }
            }
            set
            {
                m_RulesToolTip = value;
                OnPropertyChanged("RulesOutputVariableListToolTip");
            }
        }

        /// <summary>
        /// Bound to SelectVariablesForRulesOutput. WireCommands creates it after ModelInterface has
        /// been set.
        /// </summary>
        [XmlIgnore]
        public RelayCommand VariablesForRulesOutputCommand { get; private set; }

        /// <summary>
        /// Routes the command to CallRulesOutput with the SelectVariables action.
        /// </summary>
        public void SelectVariablesForRulesOutput(object val)
        {
            CallRulesOutput(val, RulesActionTypes.SelectVariables);
        }

        /// <summary>
        /// Call rules output window
        /// </summary>
        public void CallRulesOutput(object val, RulesActionTypes action)
        {
            // The model receives an object array holding the action followed by this object, so
            // its handler must read them in that order. ShowDialog runs afterwards either way and
            // is itself a no-op without a model interface.
            if (this.ModelInterface != null)
            {
                ModelInterface.RulesOutput(val, new ViewModelEventArgs(new object[] { action, this }));
            }

            ShowDialog(val);
        }

        #endregion Rules Output

        #region WPF Window Dialog/Section Method
        /// <summary>
        /// Forwards the caller's own event args unchanged, unlike the command handlers, which build
        /// a ViewModelEventArgs. Does nothing when ModelInterface is null.
        /// </summary>
        public void ShowContainerAnalysis(object val, System.EventArgs e)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ShowContainerAnalysis(val, e);
            }
        }

        /// <summary>
        /// Closing counterpart of ShowContainerAnalysis, with the same null rule and pass-through
        /// event args.
        /// </summary>
        public void CloseContainerAnalysis(object val, System.EventArgs e)
        {
            if (ModelInterface != null)
            {
                ModelInterface.CloseContainerAnalysis(val, e);
            }
        }

        /// <summary>
        /// Returns the model's dialog result as is. Null also comes back when there is no model
        /// interface.
        /// </summary>
        public bool? ShowDataminerNodeSaveDialog(object val, System.EventArgs e)
        {
            if (ModelInterface != null)
            {
                return ModelInterface.ShowDataminerNodeSaveDialog(val, e);
            }

            return null;
        }

        #endregion WPF Window Dialog/Section Method

        #region Native Object Method Implementation
        /// <summary>
        /// Passes this object with null event args. Returns the model's string, or null when there
        /// is no model interface.
        /// </summary>
        public string CreateRulesString()
        {
            if (ModelInterface != null)
            {
                return ModelInterface.CreateRulesString(this, null);
            }

            return null;
        }

        /// <summary>
        /// The parameters arrive here as grouped-results flag, importance flag and ID, but the
        /// model call takes them as ID, importance flag and grouped-results flag. Keep that mapping
        /// when changing either signature. SelectionID defaults to -1 and is passed on unchanged.
        /// </summary>
        public object CreateResultsForPredictor(
            bool SelectedGrpResults = false,
            bool PredictorImportance = false,
            int SelectionID = -1)         
        {
            if (ModelInterface != null)
            {
                return ModelInterface.CreateResultsForPredictor(this, null, SelectionID, PredictorImportance, SelectedGrpResults);
            }

            return null;
        }

        /// <summary>
        /// The dictionary is passed by ref, so the model may fill it or replace the caller's
        /// reference. Without a model interface the caller's dictionary is left exactly as it was.
        /// </summary>
        public void CreateInteractionsResults(ref Dictionary<string, StaDocCollection> interactionResults)
        {
            if (ModelInterface != null)
            {
                ModelInterface.CreateInteractionsResults(this, ref interactionResults);
            }
        }

        /// <summary>
        /// False means either that the model reported false or that there is no model interface.
        /// The caller cannot tell the two cases apart.
        /// </summary>
        public bool CreateCompleteResults()
        {
            if (ModelInterface != null)
            {
                return ModelInterface.CreateCompleteResults(this, null);
            }

            return false;
        }
        #endregion Native Object Method Implementation

        #region ViewModel Command Implementation
        /// <summary>
        /// Must run before the view uses any command. It also binds this object to its parameters
        /// object, so calling it again replaces every command and re-reads ModelInterface from the
        /// new parameters object.
        /// </summary>
        public void WireCommands(WoEViewModel pMainParametersObject)
        {
            SelectVariablesCommand = new RelayCommand(SelectVariables);

            RecalcCommand = new RelayCommand(Recalc);
            CustomizeGroupsCommand = new RelayCommand(CustomizeGroups);
            GoodCodeSelectionCommand = new RelayCommand(GoodCodeSelection);
            BadCodeSelectionCommand = new RelayCommand(BadCodeSelection);
            InteractionsCommand = new RelayCommand(InteractionsHandler);
            DeployCommand = new RelayCommand(Deploy);

            OpenProjectViewModeCommand = new RelayCommand(OpenProjectViewMode);
            OpenProjectEditModeCommand = new RelayCommand(OpenProjectEditMode);
            OpenProjectDeployModeCommand = new RelayCommand(OpenProjectDeployMode);


            SaveProjectCommand = new RelayCommand(SaveProject);

            SettingsCommand = new RelayCommand(this.Settings);
            ShowSummaryCommand = new RelayCommand(ShowSummary);
            ShowAllSummaryCommand = new RelayCommand(ShowAllSummary);
            RulesCommand = new RelayCommand(Rules);

            ApplyManualWoEForMissingCommand = new RelayCommand(ApplyManualWoEForMissing);
            ClickMonotoneImageCommand = new RelayCommand(ClickMonotoneImage);
            ClickOneMinandOneMaxImageCommand = new RelayCommand(ClickOneMinandOneMaxImage);
            ClickOneMaxorMinImageCommand = new RelayCommand(ClickOneMaxorMinImage);
            ClickCustomImageCommand = new RelayCommand(ClickCustomImage);
            ClickNoRestrictionsImageCommand = new RelayCommand(ClickNoRestrictionsImage);
            SettingsDialogOKCommand = new RelayCommand(SettingsDialogOK);
            SettingsDialogCancelCommand = new RelayCommand(SettingsDialogCancel);

            // ModelInterface is taken from the parameters object here, so commands created above
            // run as no-ops until this line has set it.
            ParametersObject = pMainParametersObject;
            ModelInterface = ParametersObject.ModelInterface;

            // Commands from here on are created after ModelInterface is set. Their handlers still
            // read ModelInterface only when executed, so the order matters only for code that runs
            // during wiring.
            VariablesForRulesOutputCommand = new RelayCommand(SelectVariablesForRulesOutput);

            SubRulesCommand = new RelayCommand(SubRules);
            DeploySubsetCommand = new RelayCommand(DeploySubset);
            SortClick = new RelayCommand(SortingCommand);
            SubsetSortClick = new RelayCommand(SubsetSortingCommand);
            DeployGroupsCommand = new RelayCommand(DeployGroups);
            ShowSelectedGroupSummaryCommand = new RelayCommand(ShowSelectedGroupSummary);
            ShowAllSelectedGroupSummaryCommand = new RelayCommand(ShowAllSelectedGroupSummary);
            DoubleClickMonotoneImageCommand = new RelayCommand(DoubleClickMonotoneImage);
            DoubleClickOneMinandOneMaxImageCommand = new RelayCommand(DoubleClickOneMinandOneMaxImage);
            DoubleClickOneMaxorMinImageCommand = new RelayCommand(DoubleClickOneMaxorMinImage);
            DoubleClickCustomImageCommand = new RelayCommand(DoubleClickCustomImage);
            DoubleClickNoRestrictionsImageCommand = new RelayCommand(DoubleClickNoRestrictionsImage);
            DoubleClickLogoddsImageCommand = new RelayCommand(DoubleClickLogoddsImage);
            DeleteAPredictorCommand = new RelayCommand(DeleteAPredictor);

            SettingsDialogResetSelectionsCommand = new RelayCommand(SettingsDialogResetSelections);
            SettingsDialogSetAsDefaultCommand = new RelayCommand(SettingsDialogSetAsDefault);


            MaximizePredictorVariablesListCommand = new RelayCommand(MaximizePredictorVariablesList);
            RebinItemClickedCommand = new RelayCommand(RebinItemClicked);
            UnboundedIntervalsItemClickedCommand = new RelayCommand(UnboundedIntervalsItemClicked);
            AddVariablesCommand = new RelayCommand(AddVariables);

            DeleteVariablesCommand = new RelayCommand(DeleteVariables);
        }

        /// <summary>
        /// Forwards this object to the model's SelectVariables handler and then requests the
        /// dialog. VarsSelected is not changed here.
        /// </summary>
        public void SelectVariables(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SelectVariables(val, new ViewModelEventArgs(this));
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Same forward-then-ShowDialog pattern as SelectVariables, with a wait cursor around the
        /// model's recalculation when the command parameter is a FrameworkElement.
        /// </summary>
        public void Recalc(object val)
        {
            if (ModelInterface != null)
            {
                UserControl parent = null;
                Cursor originalCursor = null;
                // The wait cursor is set on the nearest parent UserControl and restored after the
                // model call; if the call throws the wait cursor stays.
                if (val != null && val is FrameworkElement)
                {
                    parent = ViewModelBase.FindParent<UserControl>((DependencyObject)val);

                    // Assumes FindParent finds a UserControl for any FrameworkElement passed in; a
                    // null result throws here.
                    originalCursor = parent.Cursor;
                    parent.Cursor = System.Windows.Input.Cursors.Wait;
                }

                ModelInterface.Recalc(val, new ViewModelEventArgs(this));

                if (parent != null)
                {
                    // Restores the cursor the control had before the call, not a fixed arrow, so a
                    // cursor the view had set comes back.
                    parent.Cursor = originalCursor;
                }
            }

            ShowDialog(val);
        }

        /// <summary>
        /// b_Error is true only when the model reports DeployGroups failed; with no model interface
        /// it stays false.
        /// </summary>
        public void DeployGroups(object val, out bool b_Error)
        {
            // Set before the null check so the out parameter is assigned on every path, including
            // when there is no model interface.
            b_Error = false;
            if (ModelInterface != null)
            {
                UserControl parent = null;
                Cursor originalCursor = null;
                if (val != null && val is FrameworkElement)
                {
                    // Same cursor handling as Recalc. The nearest UserControl above the parameter
                    // element shows the wait cursor during the model call.
                    parent = ViewModelBase.FindParent<UserControl>((DependencyObject)val);

                    originalCursor = parent.Cursor;
                    parent.Cursor = System.Windows.Input.Cursors.Wait;
                }

                // Only an explicit false from the model sets the error flag. ShowDialog below runs
                // whether or not deployment failed.
                if(ModelInterface.DeployGroups(val, new ViewModelEventArgs(this)) == false)
                {
                    b_Error = true;
                }

                if (parent != null)
                {
                    parent.Cursor = originalCursor;
                }
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Same steps as the overload above, but the model's success result is ignored. This is the
        /// overload DeployGroupsCommand uses.
        /// </summary>
        public void DeployGroups(object val)
        {
            if (ModelInterface != null)
            {
                UserControl parent = null;
                Cursor originalCursor = null;
                if (val != null && val is FrameworkElement)
                {
                    parent = ViewModelBase.FindParent<UserControl>((DependencyObject)val);

                    originalCursor = parent.Cursor;
                    parent.Cursor = System.Windows.Input.Cursors.Wait;
                }

                ModelInterface.DeployGroups(val, new ViewModelEventArgs(this));

                if (parent != null)
                {
                    parent.Cursor = originalCursor;
                }
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Forwards to the model's CustomizeGroups and then requests the dialog. Both calls are
        /// skipped without a model interface.
        /// </summary>
        public void CustomizeGroups(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.CustomizeGroups(val, new ViewModelEventArgs(this));
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Same pattern for choosing the good code. GoodCode itself is not written here.
        /// </summary>
        public void GoodCodeSelection(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.GoodCodeSelection(val, new ViewModelEventArgs(this));
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Same pattern for choosing the bad code. BadCode itself is not written here.
        /// </summary>
        public void BadCodeSelection(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.BadCodeSelection(val, new ViewModelEventArgs(this));
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Called InteractionsHandler because Interactions is already the property used in
        /// ResetInteractions. It forwards to the model's Interactions call and then requests the
        /// dialog.
        /// </summary>
        public void InteractionsHandler(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Interactions(val, new ViewModelEventArgs(this));
            }

            ShowDialog(val);
        }

        /// <summary>
        /// Interactions are only replaced when some already exist; a visible panel is hidden first
        /// so it does not show the discarded selection.
        /// </summary>
        public void ResetInteractions()
        {
            if (this.Interactions != null)
            {
                if (IsInteractionSelected == true)
                {
                    IsInteractionSelected = false;
                    InteractionsPanelVisible = Visibility.Hidden;
                }

                // A fresh Interactions object replaces the old one rather than clearing it.
                // Anything still holding the old reference keeps the old contents.
                Interactions = new Interactions();
            }
        }

        /// <summary>
        /// Clears every dependent and predictor selection and the missing-data WoE default; good
        /// and bad codes are kept unless ResetCodes is true.
        /// </summary>
        public void ResetVariableSelections(bool ResetCodes)
        {
            // Index and name lists are cleared in pairs, so no name list is left describing
            // variables from the previous selection.
            Dependents_IndexList = null; // Reset
            Dependents_NameList = null;  // Reset
            DependentsDisplay = Messages.ID_WoE_None;                              // Reset

            ContPreds_IndexList = null; // Reset
            ContPreds_NameList = null;  // Reset

            CatPreds_IndexList = null; // Reset
            CatPreds_NameList = null;  // Reset

            Preds_IndexList = null; // Reset
            Preds_NameList = null;  // Reset
            if(Preds_List!=null)
            {
                Preds_List.Clear();
                // The list is emptied before dropping the reference so any other holder of the
                // same list also sees it empty.
                Preds_List = null;
            }

            // -1 means no predictor row is selected.
            Preds_SelectedIndex = -1; // Reset
            if(Preds_SequenceIDList != null)
            {
                // The sequence ID list is emptied but kept, unlike Preds_List which is set to
                // null.
                Preds_SequenceIDList.Clear();
            }
            // Counts go back to zero to match the now-empty predictor lists.
            NContPredictors = 0;      // Reset
            NCatPredictors = 0;       // Reset

            DefaultWoEforMissingData = "";

            // With ResetCodes false, GoodCode and BadCode survive, so a new variable selection
            // keeps the previous codes.
            if (ResetCodes)
            {
                GoodCode = "";              // Reset
                BadCode = "";               // Reset
            }

            // Clearing VarsSelected also recomputes whether a save is required.
            VarsSelected = false;       // Reset

            // Runs last, after the VarsSelected setter has recomputed the save state.
            ResetInteractions();
        }

        /// <summary>
        /// Returns the first result whose variable name matches by ordinal-culture CompareTo; null
        /// when the list is null or nothing matches.
        /// </summary>
        PredictorResults getPredictionResult(string variablename, List<PredictorResults> list)
        {
            if (list == null)
            {
                return null;
            }

            foreach(PredictorResults pred in list)
            {
                // A null variablename never matches, because a non-null string's CompareTo(null)
                // returns a positive value.
                if(pred.m_VarName.CompareTo(variablename)== 0)
                {
                    return pred;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks the name up in PredictorResults_List using the private overload's rules. It
        /// returns null when that list is null or has no result with a matching name.
        /// </summary>
        public PredictorResults getPredictionResult(string variablename)
        {
            PredictorResults pred = getPredictionResult(variablename, PredictorResults_List);

            if(pred != null)
            {
                return (pred);
            }

            return null;
        }

        /// <summary>
        /// Handler behind DeployCommand. It forwards to the model and then requests the dialog.
        /// </summary>
        private void Deploy(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Deploy(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Guarded on ModelInterface, unlike the edit and deploy project modes below, which check
        /// ModelWorkspace.
        /// </summary>
        private void OpenProjectViewMode(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.OpenProjectViewMode(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// The guard checks ModelWorkspace, yet the call goes through ModelInterface, which is
        /// assumed non-null whenever a workspace exists.
        /// </summary>
        private void OpenProjectEditMode(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelInterface.OpenProjectEditMode(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Same guard as OpenProjectEditMode: ModelWorkspace is checked, but the call goes through
        /// ModelInterface. The dialog is requested afterwards either way.
        /// </summary>
        private void OpenProjectDeployMode(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelInterface.OpenProjectDeployMode(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Nothing is saved without a ModelWorkspace, even in the WoEMode.None branch that does not
        /// use it. In that branch ModelInterface is cast to IWoEWorkspaceEvents, which throws if
        /// the model interface does not implement it. ShowDialog runs in every case.
        /// </summary>
        private void SaveProject(object sender)
        {
            if (ModelWorkspace != null)
            {
                // While the workspace is still being created the save goes through the model
                // interface's workspace-events handler instead of ModelWorkspace.
                if (Status == WoEMode.None)
                {
                    ((IWoEWorkspaceEvents)(this.ModelInterface)).SaveProject(sender, new ViewModelEventArgs(this));
                }
                else
                {
                    // Any status other than WoEMode.None saves through the workspace object
                    // itself.
                    ModelWorkspace.SaveProject(sender, new ViewModelEventArgs(this));
                }
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Handler behind SettingsCommand. It opens settings through the model and then requests
        /// the dialog.
        /// </summary>
        private void Settings(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Settings(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Summary commands go to ModelWorkspace instead of ModelInterface and never call
        /// ShowDialog. With no workspace they do nothing.
        /// </summary>
        private void ShowSummary(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelWorkspace.ShowSummary(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Same as ShowSummary, calling the workspace's all-summary variant.
        /// </summary>
        private void ShowAllSummary(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelWorkspace.ShowAllSummary(sender, new ViewModelEventArgs(this));
            }
        }
        
        /// <summary>
        /// Same workspace-only pattern, for the selected group's summary.
        /// </summary>
        private void ShowSelectedGroupSummary(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelWorkspace.ShowSelectedGroupSummary(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Same workspace-only pattern, for all selected group summaries.
        /// </summary>
        private void ShowAllSelectedGroupSummary(object sender)
        {
            if (ModelWorkspace != null)
            {
                ModelWorkspace.ShowAllSelectedGroupSummary(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Rules and SubRules both go to the model interface, but only Rules requests the dialog
        /// afterwards.
        /// </summary>
        private void Rules(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.Rules(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// Forward-only: no ShowDialog call here, unlike Rules.
        /// </summary>
        private void SubRules(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SubRules(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Forwards and then requests the dialog, as Deploy does.
        /// </summary>
        private void DeploySubset(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DeploySubset(sender, new ViewModelEventArgs(this));
            }

            ShowDialog(sender);
        }


        /// <summary>
        /// Applies the manual missing-data setting through the model and then requests the dialog.
        /// </summary>
        private void ApplyManualWoEForMissing(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ApplyManualWoEForMissing(sender, new ViewModelEventArgs(this));
            }
            ShowDialog(sender);
        }

        /// <summary>
        /// The single-click image handlers only forward to the model and never request the dialog.
        /// The five variants differ only in which model method they call.
        /// </summary>
        private void ClickMonotoneImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ClickMonotoneImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void ClickOneMinandOneMaxImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ClickOneMinandOneMaxImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void ClickOneMaxorMinImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ClickOneMaxorMinImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void ClickCustomImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ClickCustomImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void ClickNoRestrictionsImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.ClickNoRestrictionsImage(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// The double-click variants follow the same forward-only pattern. There are six of them,
        /// including DoubleClickLogoddsImage, which has no single-click counterpart.
        /// </summary>
        private void DoubleClickMonotoneImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickMonotoneImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void DoubleClickOneMinandOneMaxImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickOneMinandOneMaxImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void DoubleClickOneMaxorMinImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickOneMaxorMinImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void DoubleClickCustomImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickCustomImage(sender, new ViewModelEventArgs(this));
            }
        }

        private void DoubleClickNoRestrictionsImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickNoRestrictionsImage(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// The only log-odds image handler. It forwards like the others.
        /// </summary>
        private void DoubleClickLogoddsImage(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DoubleClickLogoddsImage(sender, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Every dialog-showing command ends here; it is a no-op without a model interface.
        /// </summary>
        private void ShowDialog(object sender)
        {
            if (ModelInterface != null)
            {
                // Passes null event args, so the model receives only the sender, unlike the other
                // forwards, which pass this object.
                ModelInterface.ShowDialog(sender, null);
            }
        }

        /// <summary>
        /// The four settings-dialog button handlers (OK, Cancel, reset and set as default) forward
        /// only and do not call ShowDialog.
        /// </summary>
        private void SettingsDialogOK(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SettingsDialogOK(sender, new ViewModelEventArgs(this));
            }
        }

        private void SettingsDialogCancel(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SettingsDialogCancel(sender, new ViewModelEventArgs(this));
            }
        }

        private void SettingsDialogResetSelections(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SettingsDialogResetSelections(sender, new ViewModelEventArgs(this));
            }          
        }

        private void SettingsDialogSetAsDefault(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.SettingsDialogSetAsDefault(sender, new ViewModelEventArgs(this));
            }
        }


        #endregion ViewModel Command Implementation


        #region Sorting
        /// <summary>
        /// Its handler SortingCommand is inherited. SubsetSortClick uses SubsetSortingCommand,
        /// defined below.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SortClick { get; private set; }
        [XmlIgnore]
        public RelayCommand SubsetSortClick { get; private set; }

        /// <summary>
        /// Toggles the sort direction per header and sorts the subset predictor list by a key cut
        /// from the header text. Example: clicking A gives ascending, A again gives descending and
        /// a third time ascending; clicking B then gives ascending and clears A's header template.
        /// </summary>
        public void SubsetSortingCommand(object val)
        {
            // The command parameter must be the clicked GridViewColumnHeader; any other non-null
            // type throws on this cast.
            GridViewColumnHeader headerClicked = (GridViewColumnHeader)val;
            System.Windows.Window window = Funcs.FindParent<System.Windows.Window>((DependencyObject)val);

            // Padding headers are the filler area past the last column and carry no column to sort
            // by.
            if ((headerClicked != null) && (headerClicked.Role != GridViewColumnHeaderRole.Padding))
            {
                ListSortDirection direction;
                // A click on a new column always starts ascending; a repeat click on the same
                // header flips the last direction.
                if (headerClicked != _SubsetlastHeaderClicked)
                    direction = ListSortDirection.Ascending;
                else
                {
                    if (_SubsetlastDirection == ListSortDirection.Ascending)
                        direction = ListSortDirection.Descending;
                    else
                        direction = ListSortDirection.Ascending;
                }

                // The sort key comes from the header object's ToString text, not from the column's
                // binding.
                var columnBinding = headerClicked.Column.Header.ToString();

                // the printed string have to sort out to take out the part that messed up the sorting.
                columnBinding = columnBinding.Substring(46, columnBinding.Length - 46);

                // Keeps every character from index 46 onward. A header text of exactly 46
                // characters gives an empty key, and a shorter one makes Substring throw
                // ArgumentOutOfRangeException.
                SortSubset(columnBinding, direction);

                if (_SubsetlastHeaderClicked != null)
                {
                    // make sure that the last column header clicked have no arrow
                    if (_SubsetlastHeaderClicked != headerClicked)
                    {
                        // Clearing the previous header's template removes its sort arrow so only
                        // the current column shows one.
                        _SubsetlastHeaderClicked.Column.HeaderTemplate = null;
                    }
                }

                // Stored even when SortSubset skipped an empty list, so the next click on the same
                // header still flips the direction.
                _SubsetlastHeaderClicked = headerClicked;
                _SubsetlastDirection = direction;
            }
        }

        /// <summary>
        /// State for the subset list only. It starts with no header, so the first click always
        /// sorts ascending.
        /// </summary>
        GridViewColumnHeader _SubsetlastHeaderClicked = null;
        ListSortDirection _SubsetlastDirection = ListSortDirection.Ascending;



        private void SortSubset(string sortBy, ListSortDirection direction)
        {
            // Sorting is skipped entirely when the subset list is null or empty, so the last
            // header and direction are still recorded by the caller.
            if (SubsetPredictorsCollection != null && SubsetPredictorsCollection.Count > 0)
            {
                // The current selection is copied before sorting so it can be restored on the
                // refreshed collection; null means nothing was selected to restore.
                var priorSelectedCollection = (SubsetPredictorsCollection.SelectedItems != null) ? new ObservableCollection<PredictorVarInfo>(SubsetPredictorsCollection.SelectedItems.ToList()) : null;

                // Receives the sorted result as a non-generic IList. The bound collection is not
                // touched until the refresh call below.
                IList Sorted_SubsetPredictorsCollection = null;
                // The subset list is rebuilt from PredictorVarInfoList(true) and sorted as a new
                // list rather than in place.
                var Sorted_SubsetPredictorsList = PredictorVarInfoList(true);

                // sort it
                Sorted_SubsetPredictorsCollection = SortSelectedObjectBy(sortBy, Sorted_SubsetPredictorsList, direction);

                // Hands both the sorted list and the copied selection on. The collection bound to
                // the view changes only in this call.
                RefreshSubsetPredictorsCollection(Sorted_SubsetPredictorsCollection, priorSelectedCollection);
            }
        }
        #endregion Sorting


        #region Delete a Predictor

        /// <summary>
        /// Forward-only handler behind DeleteAPredictorCommand, with no dialog request.
        /// </summary>
        private void DeleteAPredictor(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DeleteAPredictor(sender, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand DeleteAPredictorCommand { get; private set; }

        #endregion Delete a Predictor


        #region DataOperations
        [XmlIgnore]
        public RelayCommand MaximizePredictorVariablesListCommand { get; private set; }

        /// <summary>
        /// Forward-only, with no dialog request.
        /// </summary>
        private void MaximizePredictorVariablesList(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.MaximizePredictorVariablesList(sender, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand AddVariablesCommand { get; private set; }

        /// <summary>
        /// AddVariables and DeleteVariables only forward to the model. VarsSelected and the
        /// predictor lists are not touched here.
        /// </summary>
        private void AddVariables(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.AddVariables(sender, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand DeleteVariablesCommand { get; private set; }

        /// <summary>
        /// Forward-only counterpart of AddVariables.
        /// </summary>
        private void DeleteVariables(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.DeleteVariables(sender, new ViewModelEventArgs(this));
            }
        }
        #endregion DataOperations
        
        #region Binning Types Handlers
        [XmlIgnore]
        public RelayCommand RebinItemClickedCommand { get; private set; }

        /// <summary>
        /// Binning menu handlers forward to the model and request no dialog.
        /// </summary>
        private void RebinItemClicked(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.RebinItemClicked(sender, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand UnboundedIntervalsItemClickedCommand { get; private set; }

        /// <summary>
        /// Same forward-only pattern for the unbounded-intervals menu item.
        /// </summary>
        private void UnboundedIntervalsItemClicked(object sender)
        {
            if (ModelInterface != null)
            {
                ModelInterface.UnboundedIntervalsItemClicked(sender, new ViewModelEventArgs(this));
            }
        }
        #endregion Binning Types Handlers

        #region Settings Keywords

        /// <summary>
        /// Type selectors passed to the host keyword calls: 0 marks an integer keyword, 1 a double
        /// keyword.
        /// </summary>
        private const int InitKeywordInt = 0;
        /// <summary>
        /// Only these two selectors are used. The reader must pass the same selector for a key as
        /// the writer does.
        /// </summary>
        private const int InitKeywordDouble = 1;

        /// <summary>
        /// Writes each WoE setting to the host's stored keywords with its default;
        /// GetWoESettingsKeyword reads the same keys back, so key names and the 0/1 encodings must
        /// stay matched between the two.
        /// </summary>
        public void SetWoESettingsKeyword(IWPFHost wpfHostDialog)
        {
            // Ensure that the object is valid
            if (wpfHostDialog != null)
            {
                // pDefault and pValue are reused boxed objects. Each pair is reassigned before its
                // keyword call, so no value carries over from one key to the next.
                object pDefault = 1;
                // Booleans are stored as 1 for true and 0 for false.
                object pValue = UseCARTPreprocessor ? 1 : 0;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "UseCARTPreprocessor", pDefault, pValue);


                // Example: MinNumberofCARTBins of 12 is written with default 10, and
                // GetWoESettingsKeyword reads 12 back. A negative stored value would read back as
                // 10.
                pDefault = 10;
                pValue = MinNumberofCARTBins;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "MinNumberofCARTBins", pDefault, pValue);


                pDefault = 1;
                pValue = UseExhaustiveSearch;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "UseExhaustiveSearch", pDefault, pValue);

                // The merge and split thresholds are written with the double selector, and the
                // reader unboxes these two with (double) casts.
                pDefault = 50.0;
                pValue = MaxWoEMergeValue;
                wpfHostDialog.SetInitKeyword(InitKeywordDouble, "MaxWoEMergeValue", pDefault, pValue);


                pDefault = 75.0;
                pValue = MinWoESplitValue;
                wpfHostDialog.SetInitKeyword(InitKeywordDouble, "MinWoESplitValue", pDefault, pValue);


                // Counts are written as plain integers. The reader keeps 0 as a valid value and
                // replaces only negatives.
                pDefault = 5;
                pValue = MinBadN;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "MinBadN", pDefault, pValue);


                pDefault = 5;
                pValue = MinNToStop;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "MinNToStop", pDefault, pValue);


                // Logodds plot settings
                pDefault = 1;
                pValue = NewLogoddsPlot;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "NewLogoddsPlot", pDefault, pValue);


                pDefault = 5;
                pValue = LogOddsMinBadN;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "LogOddsMinBadN", pDefault, pValue);


                pDefault = 5;
                pValue = LogOddsMinN;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "LogOddsMinN", pDefault, pValue);

                pDefault = 1;
                pValue = CreateDefaultCustomGroups;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "CreateDefaultCustomGroups", pDefault, pValue);


                // logodds bins settings
                pDefault = 0;
                // The enum is stored as a plain 0/1 flag: zero means its first value, any other
                // value is written as 1 and read back as UseCustomSettings.
                pValue = LogoddsBinsSettings == LogoddsPlotBinsSettings.UseSettings1 ? 0 : 1;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "LogoddsBinsSettings", pDefault, pValue);


                // Written whatever LogoddsBinsSettings holds, so the custom limits survive while
                // the first setting is active.
                pDefault = 10;
                pValue = LogOddsCustomMinNCARTBins;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "LogOddsCustomMinNCARTBins", pDefault, pValue);


                pDefault = 20;
                pValue = LogOddsCustomMaxNCARTBins;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "LogOddsCustomMaxNCARTBins", pDefault, pValue);

                // WoE Subset

                pDefault = 0;
                // Stored as a 0/1 flag under the key HandleBinsOutsideExistingBins; 0 reads back
                // as TreatAsMissing, anything else as Interrupt.
                pValue = HandleMissingBins_DeployMode == DeploymentParameters.TreatAsMissing ? 0 : 1;
                wpfHostDialog.SetInitKeyword(InitKeywordInt, "HandleBinsOutsideExistingBins", pDefault, pValue);
            }
        }
        

        /// <summary>
        /// Reads stored keywords into WoESettings; every cast assumes the host returns a boxed int
        /// for type 0 and a boxed double for type 1, otherwise the cast throws.
        /// </summary>
        public void GetWoESettingsKeyword(IWPFHost wpfHostDialog)
        {
            // Ensure that the object is valid
            if (wpfHostDialog != null)
            {
                // Each block repeats the same steps: pass the default, take the host's boxed
                // result, map a negative value to a hard-coded default and otherwise convert it.
                object pDefault = 1; // TRUE 
                object pValue;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "UseCARTPreprocessor", pDefault, out pValue);

                // A negative stored value is treated as unset and falls back to the default; any
                // other nonzero value reads as true.
                if ((int)pValue < 0)
                {
                    WoESettings.UseCARTPreprocessor = true;
                }
                else
                {
                    // Example: a stored 1 gives true, 0 gives false, 7 gives true, and -1 gives
                    // true through the branch above.
                    WoESettings.UseCARTPreprocessor = ((int)pValue == 0) ? false : true;
                }


                pDefault = 10;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "MinNumberofCARTBins", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.MinNumberofCARTBins = 10;
                }
                else
                {
                    // Zero is kept as is; only a negative value is replaced by 10.
                    WoESettings.MinNumberofCARTBins = (int)pValue;
                }


                pDefault = 1; // TRUE
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "UseExhaustiveSearch", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.UseExhaustiveSearch = true;
                }
                else
                {
                    // Same boolean rule as UseCARTPreprocessor: zero is false and any positive
                    // value is true.
                    WoESettings.UseExhaustiveSearch = ((int)pValue == 0) ? false : true;
                }


                pDefault = 50.0;
                wpfHostDialog.GetInitKeyword(InitKeywordDouble, "MaxWoEMergeValue", pDefault, out pValue);
                // Double settings use the same rule as integers: a negative value is replaced with
                // the hard-coded default, so 0.0 is kept as a valid value.
                if ((double)pValue < 0)
                {
                    WoESettings.MaxWoEMergeValue = 50.0; //default
                }
                else
                {
                    // Example: a stored 60.5 is kept, while -1.0 becomes 50.0.
                    WoESettings.MaxWoEMergeValue = (double)pValue;
                }



                pDefault = 75.0;
                wpfHostDialog.GetInitKeyword(InitKeywordDouble, "MinWoESplitValue", pDefault, out pValue);
                if ((double)pValue < 0)
                {
                    WoESettings.MinWoESplitValue = 75.0; //default
                }
                else
                {
                    WoESettings.MinWoESplitValue = (double)pValue;
                }


                pDefault = 5;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "MinBadN", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.MinBadN = 5; //default
                }
                else
                {
                    // Example: a stored 0 stays 0, while -3 becomes 5.
                    WoESettings.MinBadN = (int)pValue;
                }

                pDefault = 5;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "MinNToStop", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.MinNToStop = 5; //default
                }
                else
                {
                    WoESettings.MinNToStop = (int)pValue;
                }


                // Log odds plot settings
                pDefault = 1; // TRUE
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "NewLogoddsPlot", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.NewLogoddsPlot = true; //default
                }
                else
                {
                    // Nonzero means true, as with the other flags.
                    WoESettings.NewLogoddsPlot = ((int)pValue == 0) ? false : true;
                }


                pDefault = 5;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "LogOddsMinBadN", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.LogOddsMinBadN = 5; //default
                }
                else
                {
                    WoESettings.LogOddsMinBadN = (int)pValue;
                }


                pDefault = 5;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "LogOddsMinN", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.LogOddsMinN = 5; //default
                }
                else
                {
                    WoESettings.LogOddsMinN = (int)pValue;
                }

                pDefault = 1; // TRUE
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "CreateDefaultCustomGroups", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.CreateDefaultCustomGroups = true; //default
                }
                else
                {
                    WoESettings.CreateDefaultCustomGroups = ((int)pValue == 0) ? false : true;
                }

                pDefault = 0;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "LogoddsBinsSettings", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    // Negative and zero both map to UseSettings1, so a missing key and an explicit
                    // 0 behave the same.
                    WoESettings.LogoddsBinsSettings = LogoddsPlotBinsSettings.UseSettings1; // "default"
                }
                else if((int)pValue == 0)
                {
                    // Example: a stored 2 gives UseCustomSettings, matching the writer, which
                    // stores 1 for any value other than UseSettings1.
                    WoESettings.LogoddsBinsSettings = LogoddsPlotBinsSettings.UseSettings1;
                }
                else
                {
                    WoESettings.LogoddsBinsSettings = LogoddsPlotBinsSettings.UseCustomSettings;
                }

                pDefault = 10;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "LogOddsCustomMinNCARTBins", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    WoESettings.LogOddsCustomMinNCARTBins = 10; //default
                }
                else
                {
                    WoESettings.LogOddsCustomMinNCARTBins = (int)pValue;
                }

                pDefault = 20;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "LogOddsCustomMaxNCARTBins", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    // When the stored value is negative this falls back to 10, while the default
                    // passed to the host for this key is 20.
                    WoESettings.LogOddsCustomMaxNCARTBins = 10;
                }
                else
                {
                    WoESettings.LogOddsCustomMaxNCARTBins = (int)pValue;
                }

                // WoE Subset

                pDefault = 0;
                wpfHostDialog.GetInitKeyword(InitKeywordInt, "HandleBinsOutsideExistingBins", pDefault, out pValue);
                if ((int)pValue < 0)
                {
                    // Negative and zero both give TreatAsMissing. Only a positive value selects
                    // Interrupt, which the writer stores as 1.
                    WoESettings.HandleMissingBins_DeployMode = DeploymentParameters.TreatAsMissing; //default
                }
                else if((int)pValue == 0)
                {
                    WoESettings.HandleMissingBins_DeployMode = DeploymentParameters.TreatAsMissing; //default
                }
                else
                {
                    WoESettings.HandleMissingBins_DeployMode = DeploymentParameters.Interrupt;
                }

            }
        }


        #endregion Settings Keywords
    }
}
