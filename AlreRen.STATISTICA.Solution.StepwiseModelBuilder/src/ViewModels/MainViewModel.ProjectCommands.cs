/*
 * Implements the main view model's project, deployment, finalize and covariate commands, plus the
 * validation and sampling helpers they rely on. Projects are saved and loaded as XML of the whole
 * view model. After loading, the live host objects (container analysis, window handle,
 * spreadsheet) are copied onto the new instance and its variables are checked against the open
 * data. Several commands ask the stepwise collection for results and, if it reports failure,
 * re-estimate through RunModelonLoad and ask once more. When the view model belongs to a workspace
 * node, summaries, saving and PMML go through the node's events and fields instead of file
 * dialogs.
 */
using Microsoft.Win32;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using STATISTICA;
using System.Windows;
using Window = System.Windows.Window;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using System.IO;
using System.Windows.Interop;


namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    public partial class MainViewModel : ViewModelBaseSMB
    {
        #region Private


        /// <summary>
        /// Handler for the summary request. It records the summary result flag before any early
        /// return, so the flag is set even when there is nothing to report.
        /// </summary>
        private void GetSummary(object sender)
        {
            Result = VarFunc.ResultsFlag.Summary;

            if (!(StepwiseAnalysisVariables.Count > 0))
            {
                return;
            }
            // A false result means no results were available. The model is re-estimated and the
            // query is repeated once; the second return value is not checked.
            if (!StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this)))
            {
                RunModelonLoad();
                StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this));
            }
            if (m_LoadResultsIntoWorkspace)
            {
                // Raises the event directly. m_LoadResultsIntoWorkspace is only set true by
                // CanLoadResultsIntoWorkspace when the event has a handler. The first call passes
                // the current append flag, and every later call appends because the flag is forced
                // to true below.
                GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                if (!AppendWorkspaceResults)
                {
                    AppendWorkspaceResults = true;
                }
            }
        }

        /// <summary>
        /// Returns 0 when the deserialized model fits this analysis and data, and 1 after showing a
        /// message otherwise. The ref target already holds the deserialized instance even when 1 is
        /// returned. A deserialization error is thrown to the caller rather than returned as 1.
        /// </summary>
        private int CreateViewModelFromFileStream(ref MainViewModel NewViewModel, FileStream fs)
        {
            int ret = 0;
            XmlSerializer serializer = new XmlSerializer(typeof(MainViewModel));
            NewViewModel = (MainViewModel)serializer.Deserialize(fs);

            // Copies the host objects the new instance needs before CheckModel and the data check
            // below use SS.
            NewViewModel.ContainerAnalysis = ContainerAnalysis;
            NewViewModel.ContainerHWnD = ContainerHWnD;
            NewViewModel.SS = SS;

            // A project built for a different analysis type is rejected before any of its state is
            // adjusted.
            if (!CheckModel(NewViewModel))
            {
                MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_MODELMISMATCH, "", MessageBoxButton.OK);
                return 1;
            }

            NewViewModel.DataFileName = DataFileName;
            NewViewModel.bMarginalResultAvl = false;
            NewViewModel.EnableDeployment = true;
            NewViewModel.EnableMarginal = true;
            NewViewModel.ModelSummarySet = false;
            NewViewModel.m_sFileName = m_sFileName;
            // Rebuilds the condition in its code form, for example "V3=1". This throws
            // ArgumentException when a validation variable is set with an empty code, and
            // OpenProjectDialog's catch handles that.
            NewViewModel.ValidationCondition = NewViewModel.GetValidationCondition(true);

            // Parameters stay editable only while at most one stepwise and one marginal entry
            // exist. For example, 1 and 0 entries give true, while 2 stepwise entries give false.
            NewViewModel.ParametersEnabled = !(NewViewModel.StepwiseAnalysisVariables.Count > 1 || NewViewModel.SelectedMarginalVariables.Count > 1);

            // Collects every variable name the project refers to, from the variable list, the
            // marginal entries and the stepwise entries, so that all of them can be checked
            // against the open spreadsheet.
            List<string> lVars = new List<string>();
            foreach (CVariable cv in NewViewModel.Variables)
            {
                lVars.Add(cv.m_sVarName);
            }

            foreach (CMarginalAnalysis ca in NewViewModel.SelectedMarginalVariables)
            {
                lVars.Add(ca.m_sVarName);
            }


            foreach (CStepwiseAnalysis sa in NewViewModel.StepwiseAnalysisVariables)
            {
                lVars.Add(sa.m_sVarName);
            }

            if (!VarFunc.CheckInputDataSet(lVars, SS))
            {
                MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_DATAMISMATCH, "", MessageBoxButton.OK);
                return 1;
            }

            return ret;
        }

        /// <summary>
        /// Only the analysis identifier is compared. A matching identifier accepts the project
        /// whatever its other settings are.
        /// </summary>
        private bool CheckModel(MainViewModel NewViewModel)
        {
            if (NewViewModel.SMBAnalysisIdentifier != SMBAnalysisIdentifier)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Load/Save

        /// <summary>
        /// Command for loading saved project 
        /// </summary>
        [XmlIgnore]
        public System.Windows.Input.ICommand OpenProjectCommand
        {
            get
            {
                // The command is created on first access and the same instance is returned
                // afterwards, like the other command properties here.
                if (openProjectCommand == null)
                {
                    openProjectCommand = new DelegateCommand<object>(OpenProjectDialog);
                }
                return openProjectCommand;
            }
        }

        /// <summary>
        /// Lets the user pick a project XML file and rebinds the sender, which must be a
        /// Views.MainView, to the loaded view model. Inside a workspace node, the new instance is
        /// kept on the node and wired to the node and this instance's result event. Outside one, it
        /// is a local instance.
        /// </summary>
        private void OpenProjectDialog(object sender)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            // Offers the last used file name, or the resource name when none has been set.
            dlg.FileName = (m_sFileName != null) ? m_sFileName : Resources.StepwiseModelBuilder.SMBResource.ID_MARGINAL;
            dlg.DefaultExt = ".xml";
            dlg.Filter = "xml documents (.xml)|*.xml";
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                // The chosen name is stored before loading, so it changes even when the load then
                // fails.
                m_sFileName = dlg.FileName;
                try
                {

                    MainViewModel NewViewModel = null;
                    using (FileStream fs = new FileStream(m_sFileName, FileMode.Open, FileAccess.Read))
                    {
                    // In a workspace, the node's field receives the new instance.
                    // CanLoadResultsIntoWorkspace is called only after the event has been copied
                    // across, because it tests that event for a handler.
                    if (m_WorkspaceNode != null)
                    {
                        if (CreateViewModelFromFileStream(ref m_WorkspaceNode.m_NewViewModelFromOpenProject, fs) > 0)
                        {
                            // Returning here, or at the matching return below, skips the final
                            // ShowDialog call; the message has already been shown.
                            return;
                        }
                        m_WorkspaceNode.m_NewViewModelFromOpenProject.m_WorkspaceNode = m_WorkspaceNode;
                        m_WorkspaceNode.m_NewViewModelFromOpenProject.GetResultDocsForWorkspace = GetResultDocsForWorkspace;
                        m_WorkspaceNode.m_NewViewModelFromOpenProject.CanLoadResultsIntoWorkspace();
                    }
                    else
                    {
                        if (CreateViewModelFromFileStream(ref NewViewModel, fs) > 0)
                        {
                            return;
                        }
                    }
                    }
                    // A sender that is not a MainView throws here, and the catch reports it as a
                    // model mismatch.
                    Views.MainView v = (Views.MainView)sender;
                    if (m_WorkspaceNode == null)
                    {
                        // Switching the DataContext makes the view bind to the loaded instance.
                        // This instance is no longer the view's model afterwards.
                        v.DataContext = NewViewModel;
                    }
                    else
                    {
                        v.DataContext = m_WorkspaceNode.m_NewViewModelFromOpenProject;
                    }

                    // Case weights on the shared spreadsheet are switched off after any successful
                    // load.
                    if (SS.CaseWeight.Enabled)
                    {
                        SS.CaseWeight.Enabled = false;
                    }

                }
                catch (Exception ex)
                {
                    // Every failure, including a bad file, a failed cast or a validation-code
                    // error, shows the same mismatch message.
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_MODELMISMATCH, "", MessageBoxButton.OK);
                }
            }

            // Runs after the dialog closes whether the user picked a file or cancelled. It is
            // skipped only by the early returns above.
            ShowDialog(Funcs.FindParent<Window>((FrameworkElement)sender));
        }

        /// <summary>
        /// Command for saving current project 
        /// </summary>
        [XmlIgnore]
        public System.Windows.Input.ICommand SaveProjectCommand
        {
            get
            {
                if (saveProjectCommand == null)
                {
                    saveProjectCommand = new RelayCommand(SaveProjectDialog);
                }
                return saveProjectCommand;
            }
        }

        /// <summary>
        /// Before anything is written, a serializable copy of the summary spreadsheet is taken. In
        /// a workspace node, saving is handed to the node's event, and the file dialog and the
        /// final ShowDialog call are skipped.
        /// </summary>
        private void SaveProjectDialog(object sender)
        {
            SaveModelBuildingSummary();

            if (m_LoadResultsIntoWorkspace)
            {
                SaveProjectForSMBNode();
                return;
            }

            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.FileName = m_sFileName;
            dlg.DefaultExt = ".xml";
            dlg.Filter = "xml documents (.xml)|*.xml";
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                m_sFileName = dlg.FileName;
                XmlSerializer serializer = new XmlSerializer(typeof(MainViewModel));
                // The writer is closed explicitly after serialization, which flushes the file
                // before the dialog is re-shown.
                System.IO.TextWriter writer = new System.IO.StreamWriter(m_sFileName);
                serializer.Serialize(writer, this);
                writer.Close();

            }

            ShowDialog(Funcs.FindParent<Window>((FrameworkElement)sender));

        }

        #endregion

        #region DeployModel

        /// <summary>
        ///  Command for Deploying Current Model
        /// </summary>
        [XmlIgnore]
        public System.Windows.Input.ICommand DeployModelCommand
        {
            get
            {
                if (deployModelCommand == null)
                {
                    deployModelCommand = new RelayCommand(DeployModelDialog);
                }
                return deployModelCommand;
            }
        }
        /// <summary>
        /// Builds deployment code for the current model and passes it to
        /// Funcs.EnterpriseMonitorDeploymentForDMR with the owner window's handle. The handle stays
        /// 0 when there is no sender or no parent Window.
        /// </summary>
        private void DeployModelDialog(object sender)
        {
            Object enterprise = null;
            int windowHandle = 0;
            if (sender != null)
            {
                Window parentWindow = FindParent<Window>(sender as FrameworkElement);
                if (parentWindow != null)
                {
                    //get window handle from parent window
                    WindowInteropHelper interopHelper = new WindowInteropHelper(parentWindow);
                    windowHandle = interopHelper.Handle.ToInt32();
                }
            }

            // The same query, re-estimate and retry pattern as GetSummary. The retry result is not
            // checked; only the null test on enterprise decides the outcome.
            if (!StepwiseAnalysisVariables.GetDeploymentCode(ref enterprise, new ViewModelEventArgs(this)))
            {
                RunModelonLoad();
                StepwiseAnalysisVariables.GetDeploymentCode(ref enterprise, new ViewModelEventArgs(this));
            }

            if (enterprise != null)
            {
                Funcs.EnterpriseMonitorDeploymentForDMR(ref enterprise, 4501, windowHandle);
                enterprise = null;
                // The local reference is dropped, then a collection is forced and pending
                // finalizers are awaited. Anything held alive only by that object is therefore
                // finalized before the handler returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
            {
                MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_DEPLOYMENTFAILED, "", MessageBoxButton.OK);
            }
        }

        #endregion

        #region SpecifyCovariateValues

        public System.Windows.Input.ICommand SpecifyCovariateValuesCommand
        {
            get
            {
                if (specifyCovariateValuesCommand == null)
                {
                    specifyCovariateValuesCommand = new RelayCommand(GetCovariateValues);
                }

                return specifyCovariateValuesCommand;
            }
        }

        /// <summary>
        /// Forwards the request to the stepwise collection, passing this view model in the event
        /// arguments.
        /// </summary>
        public void GetCovariateValues(object sender)
        {
            StepwiseAnalysisVariables.GetCovariateValues(new ViewModelEventArgs(this));
        }

        #endregion

        #region FinalizeModel

        /// <summary>
        /// Command for Finalizing Current Model
        /// </summary>
        [XmlIgnore]
        public System.Windows.Input.ICommand FinalizeModelCommand
        {
            get
            {
                if (finalizeModelCommand == null)
                {
                    finalizeModelCommand = new RelayCommand(FinalizeModel);
                }
                return finalizeModelCommand;
            }
        }

        /// <summary>
        /// Re-estimates a tree model with 200 trees and terms, then restores one backed-up count
        /// into both properties. For example, a boosted model with 50 terms and 100 trees ends with
        /// both at 50. Nothing happens for non-tree models or when no stepwise entries exist.
        /// </summary>
        private void FinalizeModel(object sender)
        {
            if (IsTreeModel == true && StepwiseAnalysisVariables.Count > 0)
            {
                // The term count is kept for boosted trees and the tree count for every other tree
                // model.
                int NumberofAdditiveTermsBk = NumberOfAdditiveTrees;
                if (BoostedTreeClassification || BoostedTreeRegression)
                    NumberofAdditiveTermsBk = NumberofAdditiveTerms;

                NumberOfAdditiveTrees = 200;
                NumberofAdditiveTerms = 200;

                _Analysis analysis = (_Analysis)ContainerAnalysis;
                bool bInitialState = analysis.AnalysisOption.AutoMinimize;
                // Auto-minimize of the host analysis is turned off while the progress dialog is up
                // and restored afterwards.
                analysis.AnalysisOption.AutoMinimize = false;


                AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar PBdailog = new Solution.StepwiseModelBuilder.Views.ProgressBar();
                PBdailog.DataContext = this;

                // Progress starts at 1 of 3 with the cancel flag cleared. The steps below raise it
                // after each stage.
                StopProcess = false;
                lableProgress = 1;
                MaximumlableProgress = 3;

                WindowInteropHelper helper = new WindowInteropHelper(PBdailog);
                helper.Owner = ContainerHWnD;

                // The worker thread only sequences two Invoke calls. Both run on the dialog's
                // dispatcher, so re-estimation happens on the UI thread. Each Invoke blocks until
                // the UI thread pumps messages, which the modal PBdailog.ShowDialog does. The
                // second Invoke closes the dialog, which lets ShowDialog return.
                Thread runthread = new Thread(() =>
                {
                    //fire progress bar GUI on main thread to avoid cross thread errors
                    PBdailog.Dispatcher.Invoke(new Action(() =>
                    {
                    // The cancel button is hidden during re-estimation and shown again once the
                    // counts are restored.
                    ProgressCancelVisibility = Visibility.Collapsed;
                    lableProgress++;
                        StepwiseAnalysisVariables.ReEstimateModel(new ViewModelEventArgs(this));
                    lableProgress++;

                        NumberOfAdditiveTrees = NumberofAdditiveTermsBk;
                        NumberofAdditiveTerms = NumberofAdditiveTermsBk;

                        SetFinalizeText(true);

                    lableProgress++;
                        ProgressCancelVisibility = Visibility.Visible;

                    }));

                    //close the progressBar
                    PBdailog.Dispatcher.Invoke(new Action(() =>
                    {
                        PBdailog.Close();
                    }));

                });
                runthread.Start();

                // The thread is already running, but its work waits for the dispatcher. Execution
                // continues past PBdailog.ShowDialog only after the second Invoke closes the
                // dialog.
                ShowDialog(Parent);
                PBdailog.ShowDialog();
                ShowDialog(Parent);
                PBdailog.Topmost = true;
                Parent = null;

                // Restores the auto-minimize state captured before finalizing and clears
                // FinalizedModel.
                analysis.AnalysisOption.AutoMinimize = bInitialState;
                FinalizedModel = false;

            }

        }

        /// <summary>
        /// Sets or clears the finalized model text
        /// </summary>
        private void SetFinalizeText(bool bSetText)
        {
            // FinalizeModel passes true after re-estimating, and ClearDisplay passes false to
            // blank the text.
            if (bSetText)
            {
                FinalizeModelText = Resources.StepwiseModelBuilder.SMBResource.ID_FINALIZEDMODEL;
            }
            else
            {
                FinalizeModelText = null;
            }

            //Important when the view is rendered repeatedly with the DataContext 
            OnPropertyChanged("FinalizeModelText");
        }

        #endregion

        #region Variables
        /// <summary>
        /// Setting the dependent list also notifies EnableValidationCodeSelection, so bindings to
        /// that property are re-read whenever the dependent selection changes.
        /// </summary>
        public int[] DependentVariableList
        {
            get
            {
                return m_DependentVariableList;
            }
            set
            {
                m_DependentVariableList = value;
                OnPropertyChanged("DependentVariableList");
                OnPropertyChanged("EnableValidationCodeSelection");
            }
        }

        /// <summary>
        /// Available Predictors 
        /// </summary>
        public int[] ContinuousPredictorList
        {
            get
            {
                return m_ContinuousPredictorList;
            }
            set
            {
                m_ContinuousPredictorList = value;
                OnPropertyChanged("ContinuousPredictorList");
            }
        }

        /// <summary>
        /// Variables selected as Categorical Variables
        /// </summary>
        public int[] CategoricalPredictorList
        {
            get
            {
                return m_CategoricalPredictorList;
            }
            set
            {
                m_CategoricalPredictorList = value;
                OnPropertyChanged("CategoricalPredictorList");
                // IsCategoricalPredictorsSelected is notified too, so bindings on it update
                // whenever the categorical list is replaced.
                OnPropertyChanged("IsCategoricalPredictorsSelected");
            }
        }

        public int[] CensorVariableList
        {
            get
            {
                return m_CensorVariableList;
            }
            set
            {
                m_CensorVariableList = value;
                OnPropertyChanged("CensorVariableList");
            }
        }

        public int[] StrataVariableList
        {
            get
            {
                return m_StrataVariableList;
            }
            set
            {
                m_StrataVariableList = value;
                OnPropertyChanged("StrataVariableList");
            }
        }

        #endregion

        #region Progressbar    

        /// <summary>
        /// Bound through CancelCommand, which exists only after WireCommands has run. It only
        /// raises the flag; the cancel flag's readers decide when to stop.
        /// </summary>
        public void Cancel(object val)
        {
            StopProcess = true;
        }

        [XmlIgnore]
        public RelayCommand CancelCommand
        {
            get; set;
        }

        /// <summary>
        /// A notifying wrapper over CancelProcess, so bound controls see changes made by
        /// FinalizeModel and Cancel. It is not serialized.
        /// </summary>
        [XmlIgnore]
        public bool StopProcess
        {
            get
            {
                return CancelProcess;
            }
            set
            {
                CancelProcess = value;
                OnPropertyChanged("StopProcess");
            }
        }

        [XmlIgnore]
        public double lableProgress
        {
            get
            {
                return m_dlabelProgress;
            }
            set
            {
                m_dlabelProgress = value;
                OnPropertyChanged("lableProgress");
            }
        }

        [XmlIgnore]
        public double MaximumlableProgress
        {
            get
            {
                return m_dMaximumlabelProgress;
            }

            set
            {
                m_dMaximumlabelProgress = value;
                OnPropertyChanged("MaximumlableProgress");
            }
        }

        /// <summary>
        /// The sender must be a boxed double. Unboxing a boxed int or any other type throws
        /// InvalidCastException.
        /// </summary>
        void UpdateProgressbar(object sender, EventArgs e)
        {
            lableProgress = (double)sender;
        }

        #endregion

        #region Controls
        public bool IsVariableSelected
        {
            get { return m_bIsVariableSelected; }
            set
            {
                m_bIsVariableSelected = value;
                OnPropertyChanged("IsVariableSelected");
            }
        }


        #endregion

        #region Init

        /// <summary>
        /// Only CancelCommand is created here; the argument is not read.
        /// </summary>
        public void WireCommands(object pMainParametersObject)
        {
            CancelCommand = new RelayCommand(Cancel);
        }
        #endregion
        #region Auxilaries
        /// <summary>
        /// Resets the whole model selection: codes, statistics, variable collections, survival,
        /// strata and validation settings, and the finalize text. With nothing selected, parameters
        /// become editable again, matching the rule used when a project is loaded.
        /// </summary>
        private void ClearDisplay()
        {
            SelectedBad = null;
            SelectedGood = null;
            SelectedDep = null;
            // Both statistics receive the value returned by Funcs.GetDefaultMD in one chained
            // assignment.
            SomersD = KSStat = Funcs.GetDefaultMD();

            Variables.Clear();
            SelectedMarginalVariables.Clear();
            StepwiseAnalysisVariables.CleanUpStepwise();

            SurvivalTimes = null;
            StrataVariable = null;
            ValidationCode = null;
            ValidationVar = null;
            ValidationCondition = null;
            ParametersEnabled = true;

            SetFinalizeText(false);
        }

        /// <summary>
        /// A lighter reset than ClearDisplay. It drops fitted stepwise and marginal entries and the
        /// statistics, but keeps the variable list and validation settings.
        /// </summary>
        private void ClearOnCodeSelection()
        {
            if (StepwiseAnalysisVariables.Count > 0)
            {
                StepwiseAnalysisVariables.CleanUpStepwise();
            }
            if (SelectedMarginalVariables.Count > 0)
            {
                SelectedMarginalVariables.Clear();
            }
            SomersD = KSStat = Funcs.GetDefaultMD();
        }

        /// <summary>
        /// The name is built from the resource prefix, the model name and the spreadsheet name,
        /// with a four-character extension removed. For example, "data.sta" has length 8, so the
        /// character at index 4 is '.' and "data" is used. "a.xlsx" has 'x' at index 2, so it is
        /// kept whole. Nothing is set when SS is null.
        /// </summary>
        public void SetSaveName()
        {
            if (SS == null)
            {
                return;
            }
            int dotPos = SS.Name.Length - 4;

            if (dotPos > 0)
            {
                if (SS.Name[dotPos].CompareTo('.') == 0)
                {
                    m_sFileName = string.Format("{0}_{1}_{2}", Resources.StepwiseModelBuilder.SMBResource.ID_MARGINAL, ModelName, SS.Name.Remove(dotPos));
                    return;
                }
            }

            m_sFileName = string.Format("{0}_{1}_{2}", Resources.StepwiseModelBuilder.SMBResource.ID_MARGINAL, ModelName, SS.Name);
        }

        /// <summary>
        /// Uses 10% of the cases when that is at least 500, otherwise all cases, capped at 10000.
        /// The 10% is integer division. For example, 12345 gives 1234; 3000 gives 300, so 3000 is
        /// used; 200000 gives 20000, which is capped to 10000.
        /// </summary>
        private void SetSamplingSize(int iSize)
        {
            double pros = (10 * iSize) / 100;
            double dSize = (pros >= 500) ? pros : iSize;
            if (dSize > 10000)
            {
                dSize = 10000;
            }
            SamplingSize = dSize.ToString();
        }


        /// <summary>
        /// TotalN and SamplingSize are set from the cases that pass the spreadsheet's selection
        /// condition, or from all cases when none is enabled.
        /// </summary>
        public void CheckSelectionConditions()
        {
            if (SS.SelectionCondition.Enabled)
            {
                _Spreadsheet ss = SS as _Spreadsheet;
                Spreadsheet subset;
                // The subset is taken from a virtual clone when one is returned, and from the
                // spreadsheet itself otherwise.
                Spreadsheet tmpSS = (Spreadsheet)ss.CloneVirtual();

                if (tmpSS != null)
                {
                    subset = (Spreadsheet)tmpSS.get_SubsetEx2("*", true, false, "", "", "", "", true);
                }
                else
                {
                    subset = (Spreadsheet)ss.get_SubsetEx2("*", true, false, "", "", "", "", true);
                }

                TotalN = subset.NumberOfCases.ToString();

                // Applies the same 10% or all-cases rule as SetSamplingSize, but without the 10000
                // cap. For example, 8000 cases give 800, and 4000 cases give 4000.
                int numcases = 10 * subset.NumberOfCases / 100;
                SamplingSize = (numcases >= 500) ? ((10 * subset.NumberOfCases) / 100).ToString() : subset.NumberOfCases.ToString();

                subset = null;
                tmpSS = null;
            }
            else
            {
                TotalN = SS.NumberOfCases.ToString();
                SetSamplingSize(SS.NumberOfCases);
            }
        }

        /// <summary>
        /// Regression and tree-classification models need no codes and always pass. Other models
        /// need both codes set and different from each other; Cox models get censoring-specific
        /// messages. Each failure shows one message and returns false.
        /// </summary>
        public bool CheckDependentCodes()
        {
            if (LinearRegression || BoostedTreeRegression || RandomForestRegression || BoostedTreeClassification || RandomForestClassification)
            {
                return true;
            }
            if (string.IsNullOrEmpty(SelectedBad) || string.IsNullOrEmpty(SelectedGood))
            {
                if (CoxRegression)
                {
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_CENSORINGCODEMISSING, "", MessageBoxButton.OK);
                    return false;
                }

                MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_DEPCODEMISSING, "", MessageBoxButton.OK);
                return false;
            }

            if (string.Compare(SelectedBad, SelectedGood) == 0)
            {
                if (CoxRegression)
                {
                    MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_SAMECENSORCODES, "", MessageBoxButton.OK);
                    return false;
                }

                MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_SAMEDEPCODES, "", MessageBoxButton.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only for a sample of at least 500 that is smaller than the dataset. With
        /// TotalN 10000, a sample of 1000 gives true. A sample of 10000 gives false unchanged. A
        /// sample of 0 or 20000 is reset to 10000 and gives false. A sample of 300 is reset and,
        /// when bShow is true, bRun takes the OK or Cancel answer. bRun is written only in that
        /// case.
        /// </summary>
        public bool CheckSampleSize(ref bool bRun, bool bShow = true)
        {
            if (SamplingSize != "")
            {
                double Dataset = Convert.ToDouble(TotalN) * 1.00;
                double Sample = Convert.ToDouble(SamplingSize) * 1.00;
                if (Dataset == Sample)
                {
                    return false;
                }
                if (Sample <= 0)
                {
                    SamplingSize = TotalN;
                    return false;
                }
                if (Dataset < Sample)
                {
                    SamplingSize = TotalN;
                    return false;
                }
                if (Sample < 500)
                {
                    SamplingSize = TotalN;
                    if (bShow)
                    {
                        if (MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_SAMPLESIZEMSG, "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            bRun = true;
                        }
                        else
                        {
                            bRun = false;
                        }
                    }
                    return false;
                }

                return true;
            }

            SamplingSize = TotalN;
            return false;
        }

        /// <summary>
        /// Accepts the validation variable only when it is set and is neither the dependent
        /// variable nor listed among the categorical or continuous predictors. Only the first index
        /// returned for its name is compared.
        /// </summary>
        private bool CheckValidationVar()
        {
            if (ValidationVar != null)
            {
                if (ValidationVar == SelectedDep)
                    return false;

                int[] nValidationVar = VarFunc.VariableNamesToVariableIndexes(ValidationVar, SS);
                if (CategoricalPredictorList != null && CategoricalPredictorList.Contains(nValidationVar[0]))
                {
                    return false;
                }
                if (ContinuousPredictorList != null && ContinuousPredictorList.Contains(nValidationVar[0]))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the validation condition, or returns null when the variable or code is null, and
        /// throws when the code is empty. With bCode true, variable 3 gives "V3=1" for a numeric
        /// code 1, or "V3='Train'" for a text code. With bCode false it gives "3 1", looking up the
        /// numeric value of a text label first.
        /// </summary>
        public string GetValidationCondition(bool bCode)
        {
            if (ValidationVar != null && ValidationCode == "")
            {
                throw new ArgumentException(Resources.StepwiseModelBuilder.SMBResource.ID_CHECKVALIDATIONERROR);
            }

            if (ValidationVar != null && ValidationCode != null)
            {
                string code;
                int[] nValidationVar = VarFunc.VariableNamesToVariableIndexes(ValidationVar, SS);
                if (bCode)
                {
                    if (!m_bValidationCode)
                        return string.Format("V{0}={1}", nValidationVar[0], Convert.ToDouble(ValidationCode));
                    else
                        return string.Format("V{0}='{1}'", nValidationVar[0], ValidationCode);
                }
                else
                {
                    if (m_bValidationCode)
                        code = Convert.ToDouble(SS.get_TextLabelValue(nValidationVar[0], ValidationCode, true)).ToString();
                    else
                        code = Convert.ToDouble(ValidationCode).ToString();
                    return string.Format("{0} {1}", nValidationVar[0], code);
                }

            }
            return null;
        }

        /// <summary>
        /// Raises MinimumNToStop to at least 5. For random forests, it also overwrites the
        /// child-node minimum with 5 and the node limit with 100.
        /// </summary>
        public void SetTreeDefaults()
        {
            if (MinimumNToStop < 5)
                MinimumNToStop = 5;

            if (RandomForestClassification || RandomForestRegression)
            {
                MinimumChildNodeSizeToStop = 5;
                MaximumNumberOfNodes = 100;
            }
        }

        /// <summary>
        /// Re-estimates the marginal entries when there are any. With the full-data keyword, errors
        /// propagate. Otherwise a failure is swallowed and both collection properties are set back
        /// to the references held before the call. This undoes replacement of those properties, but
        /// not changes made inside the same objects.
        /// </summary>
        private void RunMarginalModel(bool bProgress = false)
        {
            if (SelectedMarginalVariables.Count > 0)
            {
                if (string.Compare(Sample, Resources.StepwiseModelBuilder.SMBResource.ID_KEYWORDFULL) == 0)
                {
                    SelectedMarginalVariables.ReEstimateModel(null, new ViewModelEventArgs(this));
                    return;
                }
                CMarginalAnalysisModel bmaModelBackup = SelectedMarginalVariables;
                CStepwiseAnalysisModel stepVarsBackup = StepwiseAnalysisVariables;
                try
                {
                    SelectedMarginalVariables.ReEstimateModel(null, new ViewModelEventArgs(this));
                }
                catch
                {
                    SelectedMarginalVariables = bmaModelBackup;
                    StepwiseAnalysisVariables = stepVarsBackup;
                }
            }
        }

        /// <summary>
        /// Re-estimates the stepwise model after checking the dependent codes, then restores any
        /// summary saved with the project. Errors are shown as a message box rather than thrown.
        /// </summary>
        private void RunModelonLoad()
        {
            if (!CheckDependentCodes())
            {
                return;
            }

            // Since && binds tighter than ||, the test holds whenever at least one stepwise entry
            // exists. The model-type clause requires Count > 1, which already implies Count >= 1.
            if ((LogisticRegression || LinearRegression) && StepwiseAnalysisVariables.Count > 1 || StepwiseAnalysisVariables.Count >= 1)
            {
                try
                {
                    StepwiseAnalysisVariables.ReEstimateModel(new ViewModelEventArgs(this));
                    SetModelBuildingSummary();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Stores the current step and a serializable copy of the summary spreadsheet so the XML
        /// save includes them. It does nothing when there is no summary spreadsheet.
        /// </summary>
        private void SaveModelBuildingSummary()
        {
            if (StepwiseAnalysisVariables.ModelSummarySpreadsheet != null)
            {
                m_iModelBuildingStep = StepwiseAnalysisVariables.Step;
                ss_ModelBuildingSummary = STATISTICAObjectToSerializedObjects.GetSpreadsheet(StepwiseAnalysisVariables.ModelSummarySpreadsheet, false);
            }
        }

        /// <summary>
        /// Restores the saved summary at most once per load. The guard flag is cleared by
        /// CreateViewModelFromFileStream and LoadContainerObjects. The existing spreadsheet must be
        /// a non-null COM object, because FinalReleaseComObject throws on null, before it is
        /// replaced by one rebuilt through App.
        /// </summary>
        private void SetModelBuildingSummary()
        {
            if (ss_ModelBuildingSummary != null && !ModelSummarySet)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(StepwiseAnalysisVariables.ModelSummarySpreadsheet);
                StepwiseAnalysisVariables.ModelSummarySpreadsheet = null;
                StepwiseAnalysisVariables.ModelSummarySpreadsheet = ss_ModelBuildingSummary.getSTATISTICASpreadsheet(App) as Spreadsheet;
                StepwiseAnalysisVariables.Step = m_iModelBuildingStep;
                StepwiseAnalysisVariables.ReFormatModelSummary = true;
                ModelSummarySet = true;
            }
        }

        /// <summary>
        /// Wired onto a newly opened view model in OpenProjectDialog. CanLoadResultsIntoWorkspace
        /// checks whether it has a handler.
        /// </summary>
        public event Delegate_GetResultDocsForWorkspace GetResultDocsForWorkspace;


        /// <summary>
        /// Returns true only when the user cancels the save prompt, leaving the node's fields
        /// untouched. The prompt appears only for a workspace node that requests it and has
        /// something selected. With nothing selected, changes are marked as discarded without
        /// asking.
        /// </summary>
        public Boolean ShowDataMinerNodeSaveDialog()
        {
            bool bReturnCloseWindow = false;
            if (m_WorkspaceNode != null)
            {
                if (m_WorkspaceNode.m_ShowClosePrompt == true)
                {
                    // show data miner related save dialog only
                    if (AnalysisVariablesSelected())
                    {
                        AlreRen.WpfControlLibrary.Dialog.WPFMessageBox msgBox = new AlreRen.WpfControlLibrary.Dialog.WPFMessageBox();
                    WindowInteropHelper interopHelper = new WindowInteropHelper(msgBox);
                    interopHelper.Owner = ContainerHWnD;
                    _Analysis analysis = (_Analysis)ContainerAnalysis;
                    bool bInitialState = analysis.AnalysisOption.AutoMinimize;
                    analysis.AnalysisOption.AutoMinimize = false;
                    msgBox.ShowSaveDiscardDialog(Resources.WoE.Messages.ID_WORKSPACE_DIALOGTITLE, Resources.WoE.Messages.ID_WORKSPACE_SAVENODEMESSAGE, m_WorkspaceNode.m_SavedFilePath);
                        // Yes keeps the changes without a project file. Save-as-project records
                        // the path chosen in the dialog. No marks the changes as discarded.
                        if (msgBox.m_DialogReturn == AlreRen.WpfControlLibrary.Dialog.WPFMessageBox.WPFMessageBoxDialogReturn.DLGRETURN_YES)
                        {
                            m_WorkspaceNode.m_IsSavedAsProjectFile = false;
                            m_WorkspaceNode.m_SavedFilePath = "";
                            m_WorkspaceNode.m_DiscardChanges = false;
                        }
                        else if (msgBox.m_DialogReturn == AlreRen.WpfControlLibrary.Dialog.WPFMessageBox.WPFMessageBoxDialogReturn.DLGRETURN_SAVEPROJ)
                        {
                            m_WorkspaceNode.m_IsSavedAsProjectFile = true;
                            m_WorkspaceNode.m_SavedFilePath = msgBox.m_FilePath;
                            m_WorkspaceNode.m_DiscardChanges = false;
                        }

                        else if (msgBox.m_DialogReturn == AlreRen.WpfControlLibrary.Dialog.WPFMessageBox.WPFMessageBoxDialogReturn.DLGRETURN_NO)
                        {
                            m_WorkspaceNode.m_IsSavedAsProjectFile = false;
                            m_WorkspaceNode.m_SavedFilePath = "";
                            m_WorkspaceNode.m_DiscardChanges = true;
                        }
                        else if (msgBox.m_DialogReturn == AlreRen.WpfControlLibrary.Dialog.WPFMessageBox.WPFMessageBoxDialogReturn.DLGRETURN_CANCEL)
                        {
                            bReturnCloseWindow = true;
                        }
                    analysis.AnalysisOption.AutoMinimize = bInitialState;
                }
                    else
                    {
                        m_WorkspaceNode.m_DiscardChanges = true;
                    }
                }
            }
            return bReturnCloseWindow;
        }

        /// <summary>
        /// Does nothing when there is no container analysis.
        /// </summary>
        public void ShowContainerAnalysis()
        {
            if (ContainerAnalysis != null)
            {
                _Analysis smAnalysis = (_Analysis)ContainerAnalysis;
                smAnalysis.Visible = true;
            }
        }

        public void CloseContainerAnalysis()
        {
            if (ContainerAnalysis != null)
            {
                _Analysis smAnalysis = (_Analysis)ContainerAnalysis;
                smAnalysis.Close();
            }
        }

        /// <summary>
        /// Unlike SaveXML, this does not refresh the summary snapshot first. The file therefore
        /// holds whatever summary was last saved.
        /// </summary>
        public void SaveXMLToFilePath(string filename)
        {
            Serialization.SerializeObjectToFile(this, filename);
        }

        /// <summary>
        /// Refreshes the summary snapshot, then returns the serialized view model.
        /// </summary>
        public string SaveXML()
        {
            SaveModelBuildingSummary();
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Copies the live host objects that are not restored from XML onto this instance. Clearing
        /// ModelSummarySet lets the saved summary be restored on the next run.
        /// </summary>
        public void LoadContainerObjects(MainViewModel parameterObject)
        {
            this.ContainerAnalysis = parameterObject.ContainerAnalysis;
            this.ContainerHWnD = parameterObject.ContainerHWnD;
            this.SS = parameterObject.SS;
            ModelSummarySet = false;
        }

        //This method is used to handle the document disposing happening 
        //as part of the Document View Close.
        public bool AnalysisVariablesSelected()
        {
            bool bSelected = false;
            // False if any collection is null. Otherwise true when the three counts add up to more
            // than zero, so a single entry in any one collection counts.
            if (
                Variables != null &&
                SelectedMarginalVariables != null &&
                StepwiseAnalysisVariables != null &&
                (Variables.Count + SelectedMarginalVariables.Count + StepwiseAnalysisVariables.Count) > 0
                )
            {
                bSelected = true;
            }
            return bSelected;
        }

        #region DataMiner

        public event Delegate_SaveProjectForSMBNode SaveProjectForSMBNode;

        /// <summary>
        /// Returns the node's result holder after ShowModel runs with the PMML flag raised, or null
        /// outside a workspace. The flag is true only for the duration of that call.
        /// </summary>
        public object GetModelPMMLForWorkSpace()

        {
            if (m_WorkspaceNode != null)
            {
                // Nodes connected to this node need to consume model PMML
                // to perform scoring on their own data
                m_LoadPMMLIntoWorkspace = true;
                ShowModel(null);
                m_LoadPMMLIntoWorkspace = false;

                return m_WorkspaceNode.m_Results;
            }
            return null;
        }

        //this should be called from Get Result Docs for Workspace.
        public Boolean CanLoadResultsIntoWorkspace()
        {
            // GetSummary and SaveProjectDialog branch on the flag set here. It must be called
            // after the result event is assigned, as OpenProjectDialog does.
            if (m_WorkspaceNode != null && GetResultDocsForWorkspace != null)
            {
                // This is data miner node and the workspace supports
                // dynamically bringing results back into workspace.
                m_LoadResultsIntoWorkspace = true;
            }
            else
            {
                m_LoadResultsIntoWorkspace = false;
            }
            return m_LoadResultsIntoWorkspace;
        }

        #endregion

    }
    #endregion
}
