/*
 * Exposes the stepwise model builder's analysis actions as lazily created ICommand properties on
 * MainViewModel, along with the private handlers behind them. Marginal handlers run the marginal
 * model once, on demand, tracked by bMarginalResultAvl, and then ask SelectedMarginalVariables for
 * the chosen output. Model handlers ask StepwiseAnalysisVariables for output, and when that call
 * returns false they run RunModelonLoad and ask once more. Most handlers set the shared Result
 * flag before requesting output, and they copy result documents into the workspace when
 * m_LoadResultsIntoWorkspace is set. Adding variables, removing variables and k-fold runs show a
 * modal ProgressBar; a worker thread queues the actual work onto that dialog's dispatcher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using ProgressBar = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views.ProgressBar;
using static AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models.VarFunc;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Threading;
using System.Xml.Serialization;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    public partial class MainViewModel : ViewModelBaseSMB
    {
        /// <summary>
        /// Opens the drill-down dialog for one marginal row. Only a CMarginalAnalysis sender does
        /// anything; any other value, including null, just clears IsModelDrillDown and returns.
        /// </summary>
        private void MarginalDrillDown(object sender)
        {
            // IsModelDrillDown is shared state that tells which kind of drill-down is active. It
            // is cleared here, and ModelDrillDown sets it to true.
            IsModelDrillDown = false;
            if (sender != null && sender is STATISTICA.Solution.StepwiseModelBuilder.Models.CMarginalAnalysis)
            {
                MarginalDrillDownVariable = (STATISTICA.Solution.StepwiseModelBuilder.Models.CMarginalAnalysis)sender;
                // The marginal model is computed only when no result is cached. Later drill-downs
                // reuse the results until bMarginalResultAvl is set back to false.
                if (!bMarginalResultAvl)
                {
                    CheckDependentCodes();
                    RunMarginalModel(false);
                    bMarginalResultAvl = true;
                    //Getting the newset modelanalysis
                    foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CMarginalAnalysis ma in SelectedMarginalVariables.Where(ma => ma.m_iVarNo == MarginalDrillDownVariable.m_iVarNo 
                    && ma.m_sEffect == MarginalDrillDownVariable.m_sEffect))
                    {
                        // The match is by both variable number and effect. After the rerun, the
                        // dialog therefore shows the entry from the current
                        // SelectedMarginalVariables rather than the object that was clicked. If
                        // nothing matches, the clicked object is kept.
                        MarginalDrillDownVariable = ma;
                        break;
                    }
                }
                // A null or empty effect string hides the categorical section. Marginal drill-down
                // always hides the model section, while ModelDrillDown shows it.
                CategoricalVisibility = (string.IsNullOrEmpty(MarginalDrillDownVariable.m_sEffect)) ? Visibility.Collapsed : Visibility.Visible;
                ModelVisibility = Visibility.Collapsed;
                DrillDownDialog DDdailog = new DrillDownDialog();
                WindowInteropHelper DDhelper = new WindowInteropHelper(DDdailog);
                // Setting Owner through WindowInteropHelper parents the WPF dialog to the
                // container's native window handle, so the dialog stays above that window while it
                // is modal.
                DDhelper.Owner = base.ContainerHWnD;

                // AutoMinimize is saved and turned off while the modal dialog is open. It is
                // restored to the saved value after ShowDialog returns.
                bool autoMin = ContainerAnalysis.AnalysisOption.AutoMinimize;
                ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                DDdailog.Title = MarginalDrillDownVariable.m_sVarName + ": " + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MARGINALSTATS;
                // The dialog's DataContext is this view model, so MarginalDrillDownVariable and
                // the visibility properties set above are what it can bind to.
                DDdailog.DataContext = this;
                DDdailog.ShowDialog();
                ContainerAnalysis.AnalysisOption.AutoMinimize = autoMin;
            }
        }


        /// <summary>
        /// XmlIgnore keeps the command out of XML serialization of the view model. The getter
        /// creates the RelayCommand on first access and returns that same instance on every later
        /// access.
        /// </summary>
        [XmlIgnore]
        public ICommand MarginalCorrelationsCommand
        {
            get
            {
                if (marginalCorrelationsCommand == null)
                {
                    marginalCorrelationsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetMarginalCorrelations);
                }
                return marginalCorrelationsCommand;
            }           
        }

        /// <summary>
        /// Tree models get the Risk output in place of correlations. The Result flag is set even
        /// when no marginal variables are selected, and in that case nothing else happens.
        /// </summary>
        private void GetMarginalCorrelations(object sender)
        {
            if (IsTreeModel)
            {
                Result = ResultsFlag.Risk;
            }
            else
            {
                Result = ResultsFlag.Correlations;
            }
            if (SelectedMarginalVariables.Count > 0)
            {
                // RunMarginalModel(false) runs only when no marginal result is cached, preceded by
                // CheckDependentCodes, whose return value is not used here. Both branches then
                // make the same MarginalResults call with this view model and the sender.
                if (bMarginalResultAvl)
                {
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                else
                {
                    CheckDependentCodes();
                    RunMarginalModel(false);
                    bMarginalResultAvl = true;
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    // AppendWorkspaceResults is passed unchanged on the first export, then set to
                    // true. Every later export from this view model therefore passes true.
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand MarginalEstimatesCommand
        {
            get
            {
                if (marginalEstimatesCommand == null)
                {
                    marginalEstimatesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetMarginalEstimates);
                }
                return marginalEstimatesCommand;
            }
        }

        /// <summary>
        /// Follows the same flow as GetMarginalCorrelations, except that non-tree models request
        /// Estimates.
        /// </summary>
        private void GetMarginalEstimates(object sender)
        {
            if (IsTreeModel)
            {
                Result = ResultsFlag.Risk;
            }
            else
            {
                Result = ResultsFlag.Estimates;
            }
            if (SelectedMarginalVariables.Count > 0)
            {
                if (bMarginalResultAvl)
                {
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                else
                {
                    CheckDependentCodes();
                    RunMarginalModel(false);
                    bMarginalResultAvl = true;
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand MarginalCommand
        {
            get
            {
                if (marginalCommand == null)
                {
                    marginalCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetMarginal);
                }
                return marginalCommand;
            }
        }

        /// <summary>
        /// Unlike the other marginal handlers, Result changes only when at least one marginal
        /// variable is selected. With an empty selection the previous flag stays as it was.
        /// </summary>
        private void GetMarginal(object sender)
        {
            if (SelectedMarginalVariables.Count > 0)
            {
                Result = ResultsFlag.Marginal;
                if (bMarginalResultAvl)
                {
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                else
                {
                    CheckDependentCodes();
                    RunMarginalModel(false);
                    bMarginalResultAvl = true;
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand MarginalGraphsCommand
        {
            get
            {
                if (marginalGraphsCommand == null)
                {
                    marginalGraphsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetMarginalGraphs);
                }
                return marginalGraphsCommand;
            }
        }

        /// <summary>
        /// Classification models get the lift chart; all other models get the generic graphs
        /// output. The caching and workspace steps match the other marginal handlers.
        /// </summary>
        private void GetMarginalGraphs(object sender)
        {
            if (IsClassification)
            {
                Result = ResultsFlag.LiftChart;
            }
            else
            {
                Result = ResultsFlag.Graphs;
            }
            if (SelectedMarginalVariables.Count > 0)
            {
                if (bMarginalResultAvl)
                {
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                else
                {
                    CheckDependentCodes();
                    RunMarginalModel(false);
                    bMarginalResultAvl = true;
                    SelectedMarginalVariables.MarginalResults(new ViewModelEventArgs(this), sender);
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }


        /// <summary>
        /// DelegateCommand&lt;object&gt; forwards the command parameter to GetAddedVariable
        /// unchanged. It is created once and then cached.
        /// </summary>
        [XmlIgnore]
        public ICommand AddVariableToStepwiseCommand
        {
            get
            {
                if (addVariableToStepwiseCommand == null)
                {
                    addVariableToStepwiseCommand = new AlreRen.STATISTICA.NET.Include.Command.DelegateCommand<object>(param => GetAddedVariable(param));
                }

                return addVariableToStepwiseCommand;
            }
        }


        /// <summary>
        /// Adds the variables described by param to the stepwise model and refits behind a modal
        /// progress dialog. If CheckDependentCodes returns false, nothing is shown and nothing
        /// changes.
        /// </summary>
        private void GetAddedVariable(object param)
        {
            if (!CheckDependentCodes()) return;
            bool autoMin = ContainerAnalysis.AnalysisOption.AutoMinimize;
            ContainerAnalysis.AnalysisOption.AutoMinimize = false;
            //Show ProgressBar
            ProgressBar PBdailog = new ProgressBar();


            PBdailog.DataContext = this;

            // Progress starts at 1, and the maximum is 2 plus the number of selected marginal
            // variables. For example, with 3 selected the bar runs toward 5. The action below
            // advances it twice on its own.
            StopProcess = false;
            lableProgress = 1; 
            MaximumlableProgress = 2 + SelectedMarginalVariables.Count;


            WindowInteropHelper PBhelper = new WindowInteropHelper(PBdailog);
            PBhelper.Owner = base.ContainerHWnD;

            // The worker thread only queues actions on the progress dialog's dispatcher.
            // Dispatcher.Invoke blocks the worker until each action has run on the UI thread, so
            // the model work itself runs on the UI thread while the dialog pumps messages.
            Thread ProgressThread = new Thread(() =>
            {
                PBdailog.Dispatcher.Invoke(
                  new Action(() =>
                  {                   
                      SetModelBuildingSummary();
                      // The cancel control is hidden while variables are added and the marginal
                      // model is refit. It is shown again once that work is done.
                      ProgressCancelVisibility = Visibility.Collapsed;
                      StepwiseAnalysisVariables.AddVariablesToStepwiseAnalysis(param, new ViewModelEventArgs(this));
                      lableProgress++;
                      // The marginal model is refit only while the stepwise model still has
                      // variables, and that same case enables deployment.
                      if (StepwiseAnalysisVariables.Count > 0)
                      {
                          EnableDeployment = true;
                          RunMarginalModel(true);
                      }
                      // Marginal commands are disabled once no marginal candidates remain after
                      // the add.
                      if (SelectedMarginalVariables.Count == 0)
                      {
                          EnableMarginal = false;
                      }
                      lableProgress++;
                      ProgressCancelVisibility = Visibility.Visible;
                      if (IsTreeModel)
                      {
                          // Tree models refresh their finalize text with false after each add. The
                          // remove handler below does the same.
                          SetFinalizeText(false);
                      }
                  }));

                //Close ProgressBar  
                PBdailog.Dispatcher.Invoke(
                  new Action(() =>
                  {
                      // The dialog is closed through its own dispatcher because it belongs to the
                      // UI thread. Closing it ends the PBdailog.ShowDialog call below.
                      PBdailog.Close();
                  }));
            });

            // The thread starts before the modal call. Its queued actions run as soon as the UI
            // thread pumps messages, at the latest inside PBdailog.ShowDialog.
            ProgressThread.Start();
            ShowDialog(Parent);
            PBdailog.ShowDialog();
            ShowDialog(Parent);
            PBdailog.Topmost = true;
            // Parent is cleared once the dialogs are done, so a later command does not pick up
            // this call's value.
            Parent = null;
            // Restores the AutoMinimize value saved before the progress dialog was shown.
            ContainerAnalysis.AnalysisOption.AutoMinimize = autoMin; 
            
        }

        [XmlIgnore]
        public ICommand RemoveVariableFromStepwiseCommand
        {
            get
            {
                if (removeVariableFromStepwiseCommand == null)
                {
                    removeVariableFromStepwiseCommand = new STATISTICA.NET.Include.Command.DelegateCommand<object>(param => GetRemovedVariable(param));
                }

                return removeVariableFromStepwiseCommand;
            }
        }

        /// <summary>
        /// param must be an IList of at most two items, because its items are copied into a
        /// two-element array. Index 0 is the parent, and index 1 is the list of selected
        /// CStepwiseAnalysis rows.
        /// </summary>
        private void GetRemovedVariable(object param)
        {
            object[] Parameters = new object[2];

            IList paramList = (IList)param;
            for (int index = 0; index < paramList.Count; index++)
                Parameters[index] = paramList[index];

            //parameter[0] parent
            Parent = Parameters[0];

            //paremeter[1] selectedVars
            IEnumerable<STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis> collection = ((IList)Parameters[1]).Cast<STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis>();
            List<STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis> lVars = new List<STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis>();
            foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis ms in collection)
            {
                // Rows whose variable number is 0 are never collected, so they are never removed.
                if (ms.m_iVarNo != 0)
                {
                    lVars.Add(ms);
                }
            }

            
            if (lVars.Count > 0)
            {
                foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis PrimaryVar in lVars)
                {
                    // For a non-tree model, a variable with m_iLev above zero is removed as Levels
                    // consecutive rows. The run starts at the first row with the same variable
                    // number.
                    int Levels = PrimaryVar.m_iLev;
                    if (Levels > 0 && !IsTreeModel)
                    {
                        int i = 0;
                        foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis sa in StepwiseAnalysisVariables)
                        {
                            if (sa.m_iVarNo == PrimaryVar.m_iVarNo)
                            {
                                break;
                            }
                            i++;
                        }

                        if (i < StepwiseAnalysisVariables.Count)
                        {
                            // Removing from the highest index down keeps the lower indices valid.
                            // With i = 4 and Levels = 3, rows 6, 5 and 4 are removed in that
                            // order. If no row matched, i equals Count and nothing is removed.
                            for (int j = i + Levels - 1; j >= i; j--)
                            {
                                StepwiseAnalysisVariables.RemoveAt(j);
                            }

                        }
                    }
                    else
                    {
                        // Tree models, and variables with no levels, remove just the selected row
                        // object.
                        StepwiseAnalysisVariables.Remove(PrimaryVar);
                    }
                }

                // The rows are already gone by this point. A failing CheckDependentCodes skips
                // only the refit and the progress dialog.
                if (!CheckDependentCodes()) return;
                bool autoMin = ContainerAnalysis.AnalysisOption.AutoMinimize;
                ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                //Show ProgressBar
                ProgressBar PBdailog = new ProgressBar();


                PBdailog.DataContext = this;

                StopProcess = false;
                lableProgress = 1;
                // The maximum is two fixed steps plus one per marginal candidate and one per
                // removed variable. For example, removing 2 variables with 3 marginal candidates
                // gives 2 + 3 + 2 = 7.
                MaximumlableProgress = 2 + SelectedMarginalVariables.Count + lVars.Count;

                WindowInteropHelper PBhelper = new WindowInteropHelper(PBdailog);
                PBhelper.Owner = base.ContainerHWnD;


                Thread ProgressThread = new Thread(() =>
                {
                    PBdailog.Dispatcher.Invoke(
                      new Action(() =>
                      {
                          SetModelBuildingSummary();
                          ProgressCancelVisibility = Visibility.Collapsed;
                          foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis sm in lVars)
                          {
                              // Each collected variable advances the bar by one, whether or not
                              // Remove still finds it in the collection.
                              StepwiseAnalysisVariables.Remove(sm);
                              lableProgress++;
                          }

                          if (StepwiseAnalysisVariables.Count > 0)
                          {
                              EnableDeployment = true;
                              // As in the add handler, the marginal model is refit and deployment
                              // enabled only while stepwise variables remain.
                              RunMarginalModel(true);
                          }
                          if (SelectedMarginalVariables.Count == 0)
                          {
                              EnableMarginal = false;
                          }
                          lableProgress++;
                          ProgressCancelVisibility = Visibility.Visible;
                          if (IsTreeModel)
                          {
                              SetFinalizeText(false);
                          }
                      }));

                    //Close ProgressBar  
                    PBdailog.Dispatcher.Invoke(
                      new Action(() =>
                      {
                          PBdailog.Close();
                      }));
                });
              
                ProgressThread.Start();
                ShowDialog(Parent);
                PBdailog.ShowDialog();
                ShowDialog(Parent);
                PBdailog.Topmost = true;
				// Parent was taken from param[0] and is cleared after both ShowDialog(Parent)
				// calls.
				Parent = null;
                // Restores the saved AutoMinimize value only on this path; the early return after
                // CheckDependentCodes never changed it.
                ContainerAnalysis.AnalysisOption.AutoMinimize = autoMin;
            }            

            

        }






        public  ICommand ValidationSampleCommand
        {
            get
            {
                // Created on first access and then cached. Unlike most commands here, this
                // property carries no XmlIgnore.
                if (validationSampleCommand == null)
                {
                    validationSampleCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(RunValidationSampleAnalysis);
                }
                return validationSampleCommand;
            }
        }

        /// <summary>
        /// Runs the validation-sample model only for logistic regression with both ValidationVar
        /// and ValidationCode set. Other model types with variables return silently, and an empty
        /// model shows the no-variables message.
        /// </summary>
        private void RunValidationSampleAnalysis(object sender)
        {
            if (StepwiseAnalysisVariables.Count >= 1)
            {
                if (LogisticRegression)
                {
                    if (ValidationVar != null && ValidationCode != null)
                    {
                        // When ValidationModel returns false, the model is refit with
                        // RunModelonLoad and validation is tried once more. The second result is
                        // not checked.
                        if (!StepwiseAnalysisVariables.ValidationModel(new ViewModelEventArgs(this)))
                        {
                            RunModelonLoad();
                            StepwiseAnalysisVariables.ValidationModel(new ViewModelEventArgs(this));
                        }
                        // The workspace export runs only inside the logistic-regression branch,
                        // after validation has been attempted.
                        if (m_LoadResultsIntoWorkspace)
                        {
                            GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                            if (!AppendWorkspaceResults)
                            {
                                AppendWorkspaceResults = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // The resource text is concatenated onto an empty string before it is shown. The
                // caption is empty, and the button result is not used.
                var resource = MessageBox.Show(""+ STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_NOVARIABLESFORMODEL, "", MessageBoxButton.OK);
            }
        }


        [XmlIgnore]
        public ICommand ModelDrillDownCommand
        {
            get
            {
                if (modelDrillDownCommand == null)
                {
                    modelDrillDownCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(ModelDrillDown);
                }
                return modelDrillDownCommand;
            }
        }

        
        /// <summary>
        /// Counterpart of MarginalDrillDown for a fitted-model row. It sets IsModelDrillDown and
        /// acts only when the sender is a CStepwiseAnalysis.
        /// </summary>
        private void ModelDrillDown(object sender)
        {
            IsModelDrillDown = true;
            if (sender != null && sender is STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis)
            {
                ModelDrillDownVariable = (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis)sender;
                // A null ModelAnalysis triggers RunModelonLoad. The drill-down row is then looked
                // up again by variable number and effect, so the dialog shows the entry from the
                // refreshed collection.
                if (StepwiseAnalysisVariables.ModelAnalysis == null)
                {
                    RunModelonLoad();
                    //Getting the newset modelanalysis
                    foreach (STATISTICA.Solution.StepwiseModelBuilder.Models.CStepwiseAnalysis sa in StepwiseAnalysisVariables.Where
                    (sa => sa.m_iVarNo == ModelDrillDownVariable.m_iVarNo && sa.m_sEffect == ModelDrillDownVariable.m_sEffect))
                    {
                        ModelDrillDownVariable = sa;
                        break;
                    }
                }
               
                // The categorical section follows the effect string as in the marginal case, and
                // the model section is made visible for model drill-down.
                CategoricalVisibility = (string.IsNullOrEmpty(ModelDrillDownVariable.m_sEffect)) ? Visibility.Collapsed : Visibility.Visible;
                ModelVisibility = Visibility.Visible;
                DrillDownDialog DDdailog = new DrillDownDialog();
                WindowInteropHelper DDhelper = new WindowInteropHelper(DDdailog);
                DDhelper.Owner = base.ContainerHWnD;
                // AutoMinimize is turned off only around ShowDialog and restored afterwards, as in
                // the marginal drill-down.
                bool autoMin = ContainerAnalysis.AnalysisOption.AutoMinimize;
                ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                // The title combines the variable name with the model-statistics resource text;
                // the marginal drill-down uses its own statistics resource instead.
                DDdailog.Title = ModelDrillDownVariable.m_sVarName + ": " + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELSTATS;
                DDdailog.DataContext = this;
                DDdailog.ShowDialog();
                ContainerAnalysis.AnalysisOption.AutoMinimize = autoMin;
            }
        }

        public ICommand SetPlotParamsCommand
        {
            get
            {
                if (setPlotParamsCommand == null)
                {
                    setPlotParamsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SetPlotParams);
                }
                return setPlotParamsCommand;
            }
        }

        /// <summary>
        /// Opens the survivor-function dialog only for Cox regression. Other model types with at
        /// least one variable return without feedback, and an empty model shows the no-variables
        /// message.
        /// </summary>
        private void SetPlotParams(object sender)
        {
            if (StepwiseAnalysisVariables.Count >= 1)
            {
                if (CoxRegression)
                {
                    SurvivorFunctionDialog SFdailog = new SurvivorFunctionDialog();
                    WindowInteropHelper SFhelper = new WindowInteropHelper(SFdailog);
                    SFhelper.Owner = base.ContainerHWnD;
                    // As with the drill-down dialogs, AutoMinimize is off only while the
                    // survivor-function dialog is open.
                    bool autoMin = ContainerAnalysis.AnalysisOption.AutoMinimize;
                    ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                    SFdailog.DataContext = this;
                    SFdailog.ShowDialog();
                    ContainerAnalysis.AnalysisOption.AutoMinimize = autoMin;
                }
            }
            else
            {
                var resource = MessageBox.Show("" + AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_NOVARIABLESFORMODEL, "", MessageBoxButton.OK);
            }    
        }

        public ICommand ShowModelCommand
        {
            get
            {
                if (showModelCommand == null)
                {
                    showModelCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(ShowModel);
                }
                return showModelCommand;
            }
        }

        /// <summary>
        /// Shows the deployment code for the current model. If ShowDeploymentCode returns false,
        /// the model is refit and the code is requested once more. An empty model does nothing.
        /// </summary>
        private void ShowModel(object sender)
        {
            if (StepwiseAnalysisVariables.Count > 0)
            {
                if (!StepwiseAnalysisVariables.ShowDeploymentCode(new ViewModelEventArgs(this)))
                {
                    RunModelonLoad();
                    StepwiseAnalysisVariables.ShowDeploymentCode(new ViewModelEventArgs(this));
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    // Exports to the workspace after the deployment code is shown, using the same
                    // append-flag rule as the other handlers.
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand KfoldCommand
        {
            get
            {
                if (kfoldCommand == null)
                {
                    kfoldCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetKfoldValidation);
                }
                return kfoldCommand;
            }
        }

        /// <summary>
        /// Runs k-fold estimation behind a progress dialog after a yes/no warning. Unlike the add
        /// and remove handlers, this one does not change AutoMinimize.
        /// </summary>
        private void GetKfoldValidation(object sender)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show(
                "" + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BOOTSTRAPWARNING, "" + STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_WARNING, MessageBoxButton.YesNo
                );
            // Answering No returns before any progress state or dialog is touched.
            if (messageBoxResult == MessageBoxResult.No) return;
            StopProcess = false;
            lableProgress = 1;
            // The maximum is Kfold converted with Convert.ToInt32, minus 1, plus 2. With
            // bias-corrected bootstrap on, NumberOfCases replaces the 2. For example, Kfold 5
            // without that option gives 5 - 1 + 2 = 6.
            MaximumlableProgress = Convert.ToInt32(Kfold) - 1 + ((LinearBootstrapBiasCorrectedCI) ? SS.NumberOfCases : 2);
            //Show ProgressBar
            ProgressBar PBdailog = new ProgressBar();
            PBdailog.DataContext = this;
            WindowInteropHelper PBhelper = new WindowInteropHelper(PBdailog);
            PBhelper.Owner = base.ContainerHWnD;
            // Exceptions raised on the calling thread, including those from the ShowDialog calls,
            // are shown as a message box, and the progress dialog is closed.
            try
            {
                Thread ProgressThread = new Thread(() =>
                {
                    PBdailog.Dispatcher.Invoke(
                        new Action(() =>
                        {
                            if (StepwiseAnalysisVariables.Count > 0)
                            {
                                // When dependent codes fail, the action returns early. The second
                                // queued action below still closes the progress dialog.
                                if (!CheckDependentCodes())
                                {
                                    ShowDialog(sender);
                                    return;
                                }

                                // Estimation runs on the UI thread through the dispatcher. The
                                // dialog is closed before the optional workspace export.
                                StepwiseAnalysisVariables.EstimateKfoldModel(new ViewModelEventArgs(this));
                                PBdailog.Close();
                                if (m_LoadResultsIntoWorkspace)
                                {
                                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                                    if (!AppendWorkspaceResults)
                                    {
                                        AppendWorkspaceResults = true;
                                    }
                                }


                            }
                            else
                            {
                                PBdailog.Close();
                                // The progress dialog is closed first, so the message box is not
                                // hidden behind the modal progress window.
                                var resource = MessageBox.Show(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_NOVARIABLESFORMODEL, "", MessageBoxButton.OK);
                                ShowDialog(sender);
                            }
                        }));

                    //Close ProgressBar  
                    PBdailog.Dispatcher.Invoke(
                      new Action(() =>
                      {
                          // This close is queued after the first action whatever branch it took,
                          // so the progress dialog ends once that action returns.
                          PBdailog.Close();
                      }));
                });

                ProgressThread.Start();
                ShowDialog(sender);
                PBdailog.ShowDialog();
                ShowDialog(sender);
                PBdailog.Topmost = true;
                // BootSampleError is checked only after the progress dialog has closed. The
                // message is shown once, and the flag is reset so it does not repeat on the next
                // run.
                if (StepwiseAnalysisVariables.BootSampleError)
                {
                    MessageBox.Show(STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_BOOTSTRAPMISSING);
                    StepwiseAnalysisVariables.BootSampleError = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                PBdailog.Close();
            }
        }

        [XmlIgnore]
        public ICommand ModelGraphsCommand
        {
            get
            {
                if (modelGraphsCommand == null)
                {
                    // Created on first access and reused afterwards; the handler below chooses the
                    // output.
                    modelGraphsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetGraphs);
                }
                return modelGraphsCommand;
            }
        }

        /// <summary>
        /// Cox regression gets the survival plot, and all other models get the generic graphs. When
        /// StepwiseResults returns false, the model is refit and results are requested once more.
        /// </summary>
        private void GetGraphs(object sender)
        {
            if (CoxRegression)
            {
                Result = ResultsFlag.SurvivalPlot;
            }
            else
            {
                Result = ResultsFlag.Graphs;
            }


            if (StepwiseAnalysisVariables.Count > 0)
            {
                if (!StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this)))
                {
                    RunModelonLoad();
                    StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this));
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand ModelGraphsCommand1
        {
            get
            {
                if (modelGraphsCommand1 == null)
                {
                    modelGraphsCommand1 = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetGraphs1);
                }
                return modelGraphsCommand1;
            }
        }

        /// <summary>
        /// Second graphs handler: Cox regression maps to the generic graphs and tree models to the
        /// variable-importance plot. Any other model type returns before Result or the model is
        /// touched.
        /// </summary>
        private void GetGraphs1(object sender)
        {
            if (CoxRegression)
            {
                Result = ResultsFlag.Graphs;
            }
            else if (IsTreeModel)
            {
                Result = ResultsFlag.VarImportancePlot;
            }
            else
            {
                return;
            }


            if (StepwiseAnalysisVariables.Count > 0)
            {
                // Uses the same refit-and-retry rule as GetGraphs, with the output chosen by the
                // flag set above.
                if (!StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this)))
                {
                    RunModelonLoad();
                    StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this));
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }


        [XmlIgnore]
        public ICommand CovarianceCommand
        {
            get
            {
                if (covarianceCommand == null)
                {
                    covarianceCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetCovariance);
                }
                return covarianceCommand;
            }
        }

        /// <summary>
        /// Tree models get Risk in place of the covariance output. The refit-and-retry and
        /// workspace steps match the other model handlers.
        /// </summary>
        private void GetCovariance(object sender)
        {
            if (IsTreeModel)
            {
                Result = ResultsFlag.Risk;
            }
            else
            {
                Result = ResultsFlag.Covariance;
            }
            if (StepwiseAnalysisVariables.Count > 0)
            {
                if (!StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this)))
                {
                    RunModelonLoad();
                    StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this));
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        [XmlIgnore]
        public ICommand CorrelationsCommand
        {
            get
            {
                if (correlationsCommand == null)
                {
                    correlationsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetCorrelations);
                }
                return correlationsCommand;
            }
        }

        /// <summary>
        /// Unlike GetMarginalCorrelations, tree models are not redirected to Risk here.
        /// Correlations is requested for every model type.
        /// </summary>
        private void GetCorrelations(object sender)
        {
            Result = ResultsFlag.Correlations;
            if (StepwiseAnalysisVariables.Count > 0)
            {
                if (!StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this)))
                {
                     RunModelonLoad();
                     StepwiseAnalysisVariables.StepwiseResults(new ViewModelEventArgs(this));
                }
                //Load Results to Workspace
                if (m_LoadResultsIntoWorkspace)
                {
                    GetResultDocsForWorkspace(m_WorkspaceNode.m_Results, StepwiseModelName, AppendWorkspaceResults);
                    if (!AppendWorkspaceResults)
                    {
                        AppendWorkspaceResults = true;
                    }
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the command out of XML serialization. The RelayCommand wrapping
        /// GetSummary is created on first access and cached.
        /// </summary>
        [XmlIgnore]
        public ICommand SummaryCommand
        {
            get
            {
                if (summaryCommand == null)
                {
                    summaryCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(GetSummary);
                }
                return summaryCommand;
            }
        }
    }
}
