/*
 * Loads and saves WoE analysis projects as XML files, checks a loaded project against the current
 * input spreadsheet, and sets the host window title for the active mode. Each of the three open
 * handlers passes its own mode to one shared loader. The loader reads the chosen file into a new
 * view model and keeps the current workspace links. It then runs the input checks, and only when
 * no error flag was set does it wire events, bind the view and set the status. Saving and opening
 * share the ProjectName field, which first takes a default built from the spreadsheet name and
 * then holds the last path chosen.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Markup;

using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.View;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;

using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    using System.Windows;
    using global::STATISTICA;

    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        /// <summary>
        /// Errflag is only ever raised: 1 when the variables or case counts do not match, 2 when
        /// dependent codes are missing. The code check still runs after a mismatch, so the user can
        /// see both errors and the flag ends at 2.
        /// </summary>
        private void CheckInputDataErrors(WoEViewSpecifications WoEParams, ref int Errflag)
        {
            if (WoEParams != null)
            {
                bool? breakdownByAnalysis;
                breakdownByAnalysis = null;
                // The out value stays null unless the check sets it; it is read again further down
                // to decide the case-count warning.
                if (!this.CheckWoEVariablesAndCaseCountWithInputSpreadsheet(WoEParams, out breakdownByAnalysis))
                {
                    // The message depends on the source: one text when the parameters come from a
                    // workspace node, another when they come from an opened project file.
                    if (WoEParams.ParametersWoEViewModel != null && WoEParams.ParametersWoEViewModel.m_WorkspaceNode != null)
                    {
                        ShowErrorMessage(Messages.ID_WoE_WorkspaceVariablesMismatchError, MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                    else
                    {
                        ShowErrorMessage(Messages.ID_WOE_OPENPROJECTVARIABLEMISMATCHERROR, MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                    Errflag = 1;
                }

                int result = this.CheckDependentVariableCodesWithInputSpreadsheet(WoEParams);
                // The result is 0 when both codes are found. Otherwise 1 means the good code is
                // missing, 2 the bad code, and 3 both.
                if (result != 0)
                {
                    if (result == 1)
                    {
                        ShowErrorMessage(Messages.ID_WOE_GOODCODENOTFOUND + "\n\n" + string.Format(Messages.ID_WOE_OPENPROJECTDEPENDENDTGOODCODENOTFOUNDERROR, WoEParams.GoodCode), MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                    else if (result == 2)
                    {
                        ShowErrorMessage(Messages.ID_WOE_BADCODENOTFOUND + "\n\n" + string.Format(Messages.ID_WOE_OPENPROJECTDEPENDENDTBADCODENOTFOUNDERROR, WoEParams.BadCode), MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                    else if (result == 3)
                    {
                        ShowErrorMessage(Messages.ID_WOE_BOTHCODESNOTFOUND + "\n\n" + string.Format(Messages.ID_WOE_OPENPROJECTDEPENDENDTCODESNOTFOUNDERROR, WoEParams.BadCode, WoEParams.GoodCode), MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                    Errflag = 2;
                }
                // The two warnings below only appear when no error was flagged, including any
                // value the caller passed in. They inform the user but do not set the flag, so
                // loading goes on.
                if (Errflag == 0)
                {
                    if (!this.CheckDataFileNameAndTimeStamp(WoEParams))
                    {
                        ShowErrorMessage(Messages.ID_WOE_INPUTMAYHAVECHANGED + "\n\n" + Messages.ID_WOE_INPUTDATAFILENOTSAME, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    }
                    bool? flag = breakdownByAnalysis;
                    // The warning shows only when the out value is false. Null and true both skip
                    // it, which a plain negation of a nullable could not express.
                    if ((flag.GetValueOrDefault() == false) & flag.HasValue)
                    {
                        ShowErrorMessage(Messages.ID_WOE_NUMBEROFCASESCHANGED + "\n\n" + Messages.ID_WOE_CASESCHANGEDWARNING, MessageBoxImage.Exclamation, MessageBoxButton.OK);
                    } 
                }
            }
        }

        /// <summary>
        /// WoEParams is filled by reference from the file. Failures are reported in message boxes
        /// and are not thrown, and the window keeps its old DataContext unless every check passes.
        /// </summary>
        private void OpenProjectAndRefreshVieModelObject(WoEView ParentWnd, ref WoEViewModel WoEParams, WoEViewSpecifications parameters, WoEMode mode)
        {
            int Errorflag = 0;
            if (parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // These links are taken from the current parameters before loading, because the
                // newly built view model would not have them; they are copied onto it after the
                // load.
                IWoEWorkspaceEvents modelSpread = parameters.ModelWorkspace;
                WoEWorkspaceNodeOptions workNodeOption = parameters.ParametersObject.m_WorkspaceNode;
                OpenFileDialog WoEAnalysisProjectLoadFile = new OpenFileDialog();
                WoEAnalysisProjectLoadFile.DefaultExt = ".xml";
                WoEAnalysisProjectLoadFile.Filter = "xml documents (.xml)|*.xml";

                if (ProjectName == "")
                {
                    // The ".sta" suffix is matched without regard to case and removed only when
                    // the name is longer than four characters. For example "Credit.STA" gives the
                    // project prefix plus "Credit", while a name of exactly ".sta" is kept whole.
                    if (WoEAnalysisInputSS.Name.Length > 4 && WoEAnalysisInputSS.Name.Substring(WoEAnalysisInputSS.Name.Length - 4).Equals(".sta", StringComparison.InvariantCultureIgnoreCase))
                    {
                        ProjectName = ProjectName + Messages.ID_WoEProject + WoEAnalysisInputSS.Name.Remove(WoEAnalysisInputSS.Name.Length - 4);
                    }
                    else
                    {
                        ProjectName = ProjectName + Messages.ID_WoEProject + WoEAnalysisInputSS.Name;
                    }
                }
                WoEAnalysisProjectLoadFile.FileName = ProjectName;

                if (WoEAnalysisProjectLoadFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    MessageBoxResult UserResponse = MessageBoxResult.Yes;
                    // A confirmation is asked for only when the current analysis has finished
                    // recalculating groups. Otherwise UserResponse stays Yes and the load goes
                    // ahead without a prompt.
                    if (parameters.IsRecalcGroupsComplete)
                    {
                        UserResponse = ShowErrorMessage(Messages.ID_WOE_OPENPROJECTWARNING, MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
                    }
                    if (UserResponse == MessageBoxResult.Yes)
                    {
                        // ProjectName takes the chosen path before the load is tried, so a later
                        // save or open dialog starts from this file even if loading fails.
                        ProjectName = WoEAnalysisProjectLoadFile.FileName;
                        FileStream ChosenProject = new FileStream(ProjectName, FileMode.Open, FileAccess.Read);
                        try
                        {
                            // The inner catch sets Errorflag to 2 so the checks below are skipped.
                            // The outer catch handles exceptions from the checks, the event setup
                            // and the binding.
                            try
                            {
                                this.CreateViewModelFromFileStream(ChosenProject, ref WoEParams);
                                WoEParams.m_WorkspaceNode = workNodeOption;
                                WoEParams.ModelWorkspace = modelSpread;
                            }
                            catch
                            {
                                Errorflag = 2;
                                ShowErrorMessage(Messages.ID_WOE_OPENPROJECTERROR, MessageBoxImage.Error, MessageBoxButton.OK);
                            }
                            if (Errorflag == 0 && WoEParams != null)
                            {
                                this.CheckInputDataErrors(WoEParams.Specifications, ref Errorflag);

                                if (Errorflag == 0)
                                {
                                    this.SetupEvents(ref WoEParams);
                                    WoEParams.Specifications.InitWoEAnalysisContainer(ref m_WoEAnalysisContainer);
                                    // A project whose group recalculation is incomplete always
                                    // opens in EditStage1, whatever mode was requested.
                                    WoEParams.Specifications.Status = WoEParams.Specifications.IsRecalcGroupsComplete ? mode : WoEMode.EditStage1;

                                    if (WoEParams.Specifications.Status != WoEMode.None)
                                    {
                                        this.SetPredictorResultsStatus(WoEParams.Specifications, WoEPredictorResultsStatus.FromProject);
                                    }
                                    // The analysis container is released only after the view is
                                    // bound to the new view model.
                                    ParentWnd.DataContext = WoEParams;
                                    if (this.WoEAnalysisContainer != null)
                                        this.WoEAnalysisContainer.ReleaseAnalysis();
                                }
                            }
                        }
                        catch
                        {
                            ShowErrorMessage(Messages.ID_WOE_OPENPROJECTERROR, MessageBoxImage.Error, MessageBoxButton.OK);
                        }
                        // The stream is closed after either branch, since both catch blocks absorb
                        // exceptions.
                        ChosenProject.Close();
                    }
                }
            }
        }

        public void UpdateTitle(WoEMode woEMode)
        {
            // The base title is read once and cached, so every later call adds a mode suffix to
            // the original title and suffixes do not pile up. The buffer holds 256 characters.
            if (m_DialogTitle == null)
            {
                StringBuilder sb = new StringBuilder(256);
                GetWindowText(this.WoEAnalysisContainer.ContainerWindowHandle, sb, sb.Capacity);
                m_DialogTitle = sb.ToString();
            }

            switch(woEMode)
            {
                case WoEMode.View:
                    SetWindowText(this.WoEAnalysisContainer.ContainerWindowHandle, m_DialogTitle + " " + Messages.ID_WOE_Title_View);
                    break;
                case WoEMode.DeployStage1:
                case WoEMode.DeployStage2:
                    SetWindowText(this.WoEAnalysisContainer.ContainerWindowHandle, m_DialogTitle + " " + Messages.ID_WOE_Title_Deploy);
                    break;
                case WoEMode.EditStage1:
                case WoEMode.EditStage2:
                    SetWindowText(this.WoEAnalysisContainer.ContainerWindowHandle, m_DialogTitle + " " + Messages.ID_WOE_Title_Edit);
                    break;
                // Any other mode, such as None, restores the plain cached title.
                default:
                    SetWindowText(this.WoEAnalysisContainer.ContainerWindowHandle, m_DialogTitle);
                    break;
            }
        }

        /// <summary>
        /// The three open handlers differ only in the mode they pass. Each hard-casts e to
        /// ViewModelEventArgs and sender to FrameworkElement, so any other argument types throw
        /// InvalidCastException.
        /// </summary>
        public void OpenProjectViewMode(object sender, EventArgs e)
        {
            WoEViewSpecifications Parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            WoEView ParentWnd = NET.Include.ViewModel.ViewModelBase.FindParent<WoEView>((FrameworkElement)sender);
            WoEViewModel extendedParameters = null;
            this.OpenProjectAndRefreshVieModelObject(ParentWnd, ref extendedParameters, Parameters, WoEMode.View);
        }

        public void OpenProjectEditMode(object sender, EventArgs e)
        {
            WoEViewSpecifications Parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            WoEView ParentWnd = NET.Include.ViewModel.ViewModelBase.FindParent<WoEView>((FrameworkElement)sender);
            WoEViewModel extendedParameters = null;
            this.OpenProjectAndRefreshVieModelObject(ParentWnd, ref extendedParameters, Parameters, WoEMode.EditStage1);
        }

        public void OpenProjectDeployMode(object sender, EventArgs e)
        {
            WoEViewSpecifications Parameters = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            WoEView ParentWnd = NET.Include.ViewModel.ViewModelBase.FindParent<WoEView>((FrameworkElement)sender);
            WoEViewModel extendedParameters = null;
            this.OpenProjectAndRefreshVieModelObject(ParentWnd, ref extendedParameters, Parameters, WoEMode.DeployStage1);
        }

        /// <summary>
        /// Writes the whole view model to an XML file that the user picks, after checking that
        /// saving is allowed in the current state.
        /// </summary>
        public void SaveProject(object sender, EventArgs e)
        {
            WoEViewSpecifications specs = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
            if (specs != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
            {
                // Nothing is saved when the parameters come from a workspace node and an analysis
                // status is set.
                if (specs.ParametersWoEViewModel.m_WorkspaceNode != null && specs.Status != WoEMode.None)
                {
                    return;
                }

                // The confirmation is shown only for an active status at the beginning version.
                // Because of the short-circuit, the prompt is evaluated only when both earlier
                // conditions hold, and answering No cancels the save.
                if (specs.Status != WoEMode.None && specs.Version == ViewModel.ViewModelBase.BeginningVersion &&
                   ShowErrorMessage(String.Format(Messages.ID_WOE_SAVEPROJECTWOEDIALOG_VERSIONCHANGE, Environment.NewLine, Environment.NewLine),
                    MessageBoxImage.Exclamation, MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }


                // The flag stays set while the dialog is open and during writing, and it is
                // cleared at the end even when the user cancels or the write throws, because that
                // exception is caught.
                PredictorVarInfo.m_IsSerializing = true;
                SaveFileDialog WoEAnalysisProjectSaveFile = new SaveFileDialog();
                if (ProjectName == "")
                {
                    if (WoEAnalysisInputSS.Name.Length > 4 && WoEAnalysisInputSS.Name.Substring(WoEAnalysisInputSS.Name.Length - 4).Equals(".sta", StringComparison.InvariantCultureIgnoreCase))
                    {
                        ProjectName = ProjectName + Messages.ID_WoEProject + WoEAnalysisInputSS.Name.Remove(WoEAnalysisInputSS.Name.Length - 4);
                    }
                    else
                    {
                        ProjectName = ProjectName + Messages.ID_WoEProject + WoEAnalysisInputSS.Name;
                    }
                }
                WoEAnalysisProjectSaveFile.FileName = ProjectName;

                WoEAnalysisProjectSaveFile.DefaultExt = ".xml";
                WoEAnalysisProjectSaveFile.Filter = "xml|*.xml";
                if (WoEAnalysisProjectSaveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The input data information and the save time are recorded before the XML
                        // is written. ProjectName is updated only after the write succeeds.
                        specs.RecordInputDataInfo(WoEAnalysisInputSS, false);
                        specs.RecordPredictorResultsSaveTimeAndInputName();
                        specs.ParametersWoEViewModel.SaveXMLToFilePath(XMLSerializationIdentifiers.xmlAll, WoEAnalysisProjectSaveFile.FileName);
                        ProjectName = WoEAnalysisProjectSaveFile.FileName;
                    }
                    catch (Exception xe)
                    {
                        // Any save failure is reported with the exception text and does not leave
                        // the method.
                        ShowErrorMessage(xe.Message, MessageBoxImage.Error, MessageBoxButton.OK);
                    }
                }
                PredictorVarInfo.m_IsSerializing = false;
            }
        }
    }
}
