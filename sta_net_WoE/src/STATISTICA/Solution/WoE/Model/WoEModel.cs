/*
 * Hosts a WPF view as a child window inside a native analysis dialog and drives a COM-based
 * analysis whose results dialog holds the grouping rule base. AttachToDialog builds the view,
 * sizes it for the screen DPI and returns the child window handle. LoadDataContext wires a view
 * model to that view and hands the shared container to the specifications; every analysis,
 * spreadsheet and dialog property here reads through that container. The group and log-odds
 * updates turn each predictor's interval text into a temporary spreadsheet and pass it to the
 * results dialog, keeping a running index that must match the predictor's position in the list.
 * Runs go through CreateWoEAnalysisAndDialogs, which shows a modal progress dialog and reports
 * integer error codes, and closing goes through BeforeClose, which may prompt to save and can
 * cancel the close before the container is torn down.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Interop;
using STAITrees;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.View;
using AlreRen.WpfControlLibrary.Dialog;
namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    using Resources = AlreRen.STATISTICA.Solution.Resources.WoE.Messages;

    /// <summary>
    /// Model that hosts the WoE WPF view in the analysis dialog.
    /// This model also contains code related to the COM interface Include.IAnalysisDialog.
    /// </summary>
    [Guid("c9e2a1c5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("AlreRen.STATISTICA.Solution.WoE.Model.WoEModel")]    
    public partial class WoEModel : Model, IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
    {
        /// <summary>
        /// The hosted WPF view. It is null until AttachToDialog runs, and most members either check
        /// it or assume it before reaching the view's Grid content.
        /// </summary>
        private WoEView m_theView;
        private string m_DialogTitle;
        /// <summary>
        /// Set by OnCancel and read by BeforeClose, which releases the container's analysis only
        /// while this flag is true and then clears it.
        /// </summary>
        private bool bDlgCancelled;
        /// <summary>
        /// Backing field of the WoEAnalysisContainer property. The analysis, spreadsheet and dialog
        /// accessors below dereference it without a null check, so it must be assigned before they
        /// are used. LoadDataContext passes it by reference to InitWoEAnalysisContainer for that
        /// purpose.
        /// </summary>
        public WoEAnalysisContainer m_WoEAnalysisContainer;

        /// <summary>
        /// Win32 imports for setting and reading a window caption. SetLastError lets a failed call
        /// be followed by Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool SetWindowText(IntPtr hwnd, string lpString);

        /// <summary>
        /// The caller supplies a StringBuilder with room for nMaxCount characters. The return value
        /// is the number of characters copied, and 0 when there is no text or the call fails.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern int GetWindowText(IntPtr hWnd, [Out] System.Text.StringBuilder lpString, int nMaxCount);

        #region WoE DeployRulesToEnterprise Implementation
        /// <summary>
        /// COM interface for DeployRulesToEnterprise.
        /// </summary>
        /// <param name="hwnd">Pointer to the analysis dialog window.</param>
        /// <param name="rulescode">Rules code to deploy.</param>
        [DllImport("stl_seg.dll")]
        public static extern void DeployRulesToEnterprise(ref object hwnd, ref object rulescode);
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public WoEModel()
        {
        }

        /// <summary>
        /// Return this dialog name.
        /// </summary>
        /// <returns>Return the dialog name for the workspace node.</returns>
        public object DialogName { get { return ViewModel.WoEViewModel.Title + ":  " + this.WoEAnalysisContainer.m_InputSS.Name; } }

        /// <summary>
        /// Attaches a view model to the hosted view. It does nothing unless AttachToDialog has
        /// already created the view and the argument is a WoEViewModel.
        /// </summary>
        public void LoadDataContext(object m_DataContext)
        {
            if (m_theView != null && m_DataContext is WoEViewModel)
            {
                WoEViewModel theViewModel = (WoEViewModel)m_DataContext;

                // Events are wired before the view model becomes the DataContext, so handlers are
                // in place before any binding reads it.
                SetupEvents(ref theViewModel);

                // Predictor results are marked FromProject only when the status is not None; a
                // None status leaves their status untouched.
                if (theViewModel.Specifications.Status != WoEMode.None)
                {
                    SetPredictorResultsStatus(theViewModel.Specifications, WoEPredictorResultsStatus.FromProject);
                }

                // Passed by reference so the specifications can fill or replace this model's
                // container before any container-based property is used.
                theViewModel.Specifications.InitWoEAnalysisContainer(ref m_WoEAnalysisContainer);

                // Assigned last, after events and the container are ready, so the view binds to a
                // fully prepared view model.
                m_theView.DataContext = theViewModel;
            }
        }

        /// <summary>
        /// Attach to the first window of the analysis dialog.
        /// </summary>
        /// <param name="analysis">WoE analysis.</param>
        /// <param name="windowhandle">Pointer to the analysis dialog window.</param>
        public IntPtr AttachToDialog(object analysis, int windowhandle)
        {
            // A new view is created on each call, replacing any earlier view reference.
            m_theView = new WoEView();

            // Read m_theView's size.
            double ratioWidth=0.0, ratioHeight = 0.0;
            // The ratios convert WPF device-independent units into physical pixels for the native
            // child window.
            Funcs.GetDPIRatio(ref ratioWidth, ref ratioHeight);
            var finalSize = new System.Windows.Size(1000, 1000);
            // Measure followed by Arrange inside a 1000 by 1000 box forces a layout pass. Without
            // it, the Grid's ActualWidth and ActualHeight read below would still be zero.
            m_theView.Measure(finalSize);
            m_theView.Arrange(new System.Windows.Rect(finalSize));
            // Assumes the view's Content is a Grid; the cast throws otherwise. The size properties
            // and ResizeMe make the same assumption.
            Grid theChildGrid = (Grid)(m_theView.Content);
            // Example: a Grid 600 units wide with ratioWidth 1.25 gives a child window 750 pixels
            // wide. The int cast truncates any fraction.
            int width = (int) (theChildGrid.ActualWidth * ratioWidth);
            int height = (int)(theChildGrid.ActualHeight * ratioHeight);

            // The analysis is cast with as, so a non-Analysis argument reaches SetupModel as null
            // instead of throwing here. The measurement above happens before this DataContext is
            // set.
            m_theView.DataContext = SetupModel(analysis as global::STATISTICA.Analysis, new IntPtr(windowhandle));
            // Creates a visible child window at the dialog's top-left corner with the measured
            // pixel size, parented to the native dialog window.
            var windowSource = new HwndSource(new HwndSourceParameters()
            {
                PositionX = 0,
                PositionY = 0,
                Width = width,
                Height = height,
                ParentWindow = new IntPtr(windowhandle),
                WindowStyle = (int)(WindowStyles.WS_CHILD | WindowStyles.WS_VISIBLE)
            });
            // RootVisual places the view in that child window. Its handle is returned so the
            // caller can identify the hosted window.
            windowSource.RootVisual = m_theView;
            return windowSource.Handle;
        }

        /// <summary>
        /// Returns MaxHeight Dimension of the WoEView(main view).
        /// </summary>
        /// <returns>Returns MaxHeight Dimension of the WoEView.</returns>
        public int WPFDlgMaxHeight
        {
            // Returns the Grid's MaxHeight as an int, or 0 before AttachToDialog has created the
            // view.
            get { if (m_theView != null) return (int)((Grid)m_theView.Content).MaxHeight; return 0; }
        }

        /// <summary>
        /// Returns MaxWidth Dimension of the WoEView(main view).
        /// </summary>
        /// <returns>Returns MaxWidth Dimension of the WoEView.</returns>
        public int WPFDlgMaxWidth
        {
            // Returns the Grid's MaxWidth as an int, or 0 before the view exists.
            get { if (m_theView != null) return (int)((Grid)m_theView.Content).MaxWidth; return 0; }
        }

        /// <summary>
        /// Returns MinHeight Dimension of the WoEView.
        /// </summary>
        /// <returns>Returns MinHeight Dimension of the WoEView.</returns>
        public int WPFDlgMinHeight
        {
            // A fixed minimum of 400 once the view exists and 0 before; it is not taken from the
            // view's layout.
            get { if (m_theView != null) return 400; return 0; }
        }

        /// <summary>
        /// Returns MinWidth Dimension of the WoEView.
        /// </summary>
        /// <returns>Returns MinWidth Dimension of the WoEView.</returns>
        public int WPFDlgMinWidth
        {
            // A fixed minimum of 600 once the view exists and 0 before; like the minimum height,
            // it ignores the Grid's own values.
            get { if (m_theView != null) return 600; return 0; }
        }

        /// <summary>
        /// Call help.
        /// </summary>
        public void CallHelp()
        {
            // A fixed help topic index. It is traced, then passed to WinHelpSTATISTICA with mode
            // argument 1.
            int nHelpIndex = 16053;
            System.Diagnostics.Trace.WriteLine("Help ID " + nHelpIndex);
            Funcs.WinHelpSTATISTICA(nHelpIndex, 1);
        }

        /// <summary>
        /// Checks for changes made to the view to to be saved before closing the analysis dialog.
        /// </summary>
        private bool DataminerNodeSaveDialogPrompt()
        {
            // The result means "cancel the close". It stays false unless the user picks Cancel in
            // the save prompt.
            bool cancelClose = false;
            if (this.WoEAnalysisContainer != null)
            {
                if (m_theView != null && m_theView.DataContext is WoEViewModel)
                {
                    WoEViewModel viewModel = (WoEViewModel)m_theView.DataContext;
                    // The prompt appears only when all conditions hold: a workspace node exists
                    // and asks for a close prompt, the specifications need saving, the status is
                    // not None, and variables are selected.
                    if (viewModel.m_WorkspaceNode != null && viewModel.m_WorkspaceNode.m_ShowClosePrompt && viewModel.Specifications.IsSaveRequired && this.WoEAnalysisContainer != null)
                    {
                        if (viewModel.Specifications.Status != WoEMode.None)
                        {
                            if (viewModel.Specifications.VarsSelected)
                            {
                                WPFMessageBox theWPFMessageBox = new WPFMessageBox();

                                // Make modal - No actions can be done before this dialog is closed/disposed.
                                WindowInteropHelper theWPFDlgMessageBoxWin32Helper = new WindowInteropHelper(theWPFMessageBox);
                                // Making the container window the message box's owner keeps the
                                // box modal to that window.
                                theWPFDlgMessageBoxWin32Helper.Owner = this.WoEAnalysisContainer.ContainerWindowHandle;
                                // AutoMinimize is saved and switched off while the prompt is open.
                                // It is restored from the saved value after each of the four
                                // answers.
                                bool bAnalysisOptionAutoMinimize = this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                                this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
                                theWPFMessageBox.ShowSaveDiscardDialog(Resources.ID_WORKSPACE_DIALOGTITLE,
                                                                        Resources.ID_WORKSPACE_SAVENODEMESSAGE,
                                                                        viewModel.m_WorkspaceNode.m_SavedFilePath);
                                if (theWPFMessageBox.m_DialogReturn == WPFMessageBox.WPFMessageBoxDialogReturn.Save)
                                {
                                    if (viewModel != null)
                                    {
                                        // Save embeds the project into the node. If the project is
                                        // still at the beginning version, a Yes/No warning
                                        // follows, and No calls DoNotSaveWoEProject.
                                        viewModel.EmbedWoEProject();
                                        if ((viewModel.Specifications.Status != WoEMode.None) && (viewModel.Specifications.Version == ViewModelBase.BeginningVersion))
                                        {
                                            if (ShowErrorMessage(string.Format(Resources.ID_WOE_EMBEDPROJECT_VERSIONCHANGE, Environment.NewLine, Environment.NewLine),
                                                System.Windows.MessageBoxImage.Exclamation,
                                                System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                                            {
                                                viewModel.DoNotSaveWoEProject();
                                            }
                                        }
                                    }
                                }
                                else if (theWPFMessageBox.m_DialogReturn == WPFMessageBox.WPFMessageBoxDialogReturn.SaveAS)
                                {
                                    if (viewModel != null)
                                    {
                                        // Save As writes the project to the path the message box
                                        // collected. The same beginning-version warning and No
                                        // handling as Save then follow.
                                        viewModel.SaveWoEProjectFile(theWPFMessageBox.m_FilePath);
                                        if ((viewModel.Specifications.Status != WoEMode.None) && (viewModel.Specifications.Version == ViewModelBase.BeginningVersion))
                                        {
                                            if (ShowErrorMessage(string.Format(Resources.ID_WOE_SAVEPROJECTFILE_VERSIONCHANGE, Environment.NewLine, Environment.NewLine),
                                                System.Windows.MessageBoxImage.Exclamation,
                                                System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                                            {
                                                viewModel.DoNotSaveWoEProject();
                                            }
                                        }
                                    }
                                }
                                else if (theWPFMessageBox.m_DialogReturn == WPFMessageBox.WPFMessageBoxDialogReturn.Discard)
                                {
                                    // Discard skips saving and only calls DoNotSaveWoEProject.
                                    if (viewModel != null)
                                        viewModel.DoNotSaveWoEProject();
                                }
                                else if (theWPFMessageBox.m_DialogReturn == WPFMessageBox.WPFMessageBoxDialogReturn.Cancel)
                                {
                                    // Cancel is the only answer that makes the caller keep the
                                    // dialog open.
                                    cancelClose = true;
                                }
                                this.WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = bAnalysisOptionAutoMinimize;
                            }
                            else
                            {
                                // With no variables selected, the prompt is skipped and the
                                // workspace node is flagged to discard its changes.
                                viewModel.m_WorkspaceNode.m_DiscardChanges = true;
                            }
                        }
                    }
                    // This step runs whether or not the prompt was shown, and even after Cancel.
                    // It needs only a workspace implementing IWoeWorkspaceOnlyEvents and a status
                    // other than None.
                    if (viewModel != null && viewModel.ModelWorkspace is IWoeWorkspaceOnlyEvents)
                    {
                        if (viewModel.Specifications.Status != WoEMode.None)
                        {
                            // Input data info, save time and input name are recorded first, so the
                            // workspace notification that follows carries the updated
                            // specifications.
                            viewModel.Specifications.RecordInputDataInfo(WoEAnalysisInputSS, true);
                            viewModel.Specifications.RecordPredictorResultsSaveTimeAndInputName();
                            ((IWoeWorkspaceOnlyEvents)viewModel.ModelWorkspace).UpdateWorkspaceViewModel(this, new ViewModelEventArgs(viewModel));
                        }
                    }
                }
            }
            return cancelClose;
        }

        /// <summary>
        /// Publicly available for delegate assignment.
        /// </summary>
        public void OnCancel()
        {
            // Flips the flag rather than setting it, so a second call before BeforeClose returns
            // it to false.
            bDlgCancelled = !bDlgCancelled;
        }

        #region WoE Code For Dialog Close
        /// <summary>
        /// Called when the dialog is closed.
        /// </summary>
        public bool BeforeClose()
        {
            // Should we do something required before closing the analysis dialog, like checking
            // for unsaved changes to the view.
            if (DataminerNodeSaveDialogPrompt())
                return true;

            // Destruct the container, and release the analysis only after a Cancel() preceded it.
            if (this.WoEAnalysisContainer != null)
            {
                // DestructObject runs on every close that goes ahead. ReleaseAnalysis runs only
                // when OnCancel left the flag set.
                this.WoEAnalysisContainer.DestructObject();
                if (bDlgCancelled)
                {
                    this.WoEAnalysisContainer.ReleaseAnalysis();
                    // The flag is cleared after the release so a later close does not release
                    // again.
                    bDlgCancelled = false;
                }
            }
            // Release the container object.
            this.WoEAnalysisContainer = null;

            // Return true to cancel close, false to finish close.
            return false;
        }
        #endregion

        /// <summary>
        /// Used to resize view.
        /// </summary>
        /// <param name="width">desired width</param>
        /// <param name="height">desired height</param>
        public void ResizeMe(int width, int height)
        {
            // Requires AttachToDialog to have run, since m_theView is dereferenced without a
            // check. Width and height are applied to the Grid in WPF units, with none of the DPI
            // scaling used in AttachToDialog.
            Grid theChildGrid = (Grid)(m_theView.Content);
            theChildGrid.Width = width;
            theChildGrid.Height = height;
            return;
        }

        #region IAnalysisDialog members
        /// <summary>
        /// Exposes the view's DataContext only when it is a WoEViewModel. It returns null when
        /// there is no view, no context, or a context of another type.
        /// </summary>
        object IAnalysisDialog.ViewModel
        {
            get
            {
                if (m_theView != null)
                {
                    object dataContext = m_theView.DataContext;
                    if (dataContext != null && dataContext is WoEViewModel)
                    {
                        return dataContext as WoEViewModel;
                    }
                }
                return null;
            }
        }
        #endregion

        #region WoE Show and Close analysis window functions.
        /// <summary>
        /// Event handler to show the child analysis window.
        /// </summary>
        public void ShowContainerAnalysis(object sender, EventArgs e)
        {
            // Both show and close handlers do nothing without a container. With a container, they
            // act on its ContainerAnalysis, which must not be null.
            if (this.WoEAnalysisContainer != null)
                this.WoEAnalysisContainer.ContainerAnalysis.Visible = true;
        }

        /// <summary>
        /// Event handler used to close the child analysis window immediately.
        /// </summary>
        public void CloseContainerAnalysis(object sender, EventArgs e)
        {
            if (this.WoEAnalysisContainer != null)
                this.WoEAnalysisContainer.ContainerAnalysis.Close();
        }
        #endregion

        #region WoE Validate Workspace Node and Observer.
        /// <summary>
        /// Event handler used to validate the analysis container when running a workspace node.
        /// Returns true to cancel closing.
        /// </summary>
        public bool? ShowDataminerNodeSaveDialog(object sender, EventArgs e)
        {
            // Wraps the prompt's bool, so this nullable result is never null. True means the close
            // should be cancelled.
            return DataminerNodeSaveDialogPrompt();
        }
        #endregion

        /// <summary>
        /// Forces a full collection and waits for pending finalizers. This lets unreachable
        /// objects, such as dropped COM wrappers, be finalized before the method returns.
        /// </summary>
        public void ReleaseObjects()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #region WoEAnalysis Container
        /// <summary>
        /// Gets the WoEAnalysis Container property.
        /// </summary>
        /// <value>
        /// A <see cref="WoEAnalysisContainer"/> object that holds the WoE analysis objects. 
        /// </value>
        public WoEAnalysisContainer WoEAnalysisContainer
        {
            get { return m_WoEAnalysisContainer; }
            // The setter is private. BeforeClose uses it to drop the container once the dialog has
            // closed.
            private set { m_WoEAnalysisContainer = value; }
        }

        /// <summary>
        /// Gets the analysis object of the container,
        /// Sets the analysis object of the container.
        /// </summary>
        /// <value>
        /// A <see cref="STATISTICA.Analysis"/> object that represents the STATISTICA base analysis object.
        /// </value>
        public global::STATISTICA.Analysis WoEAnalysis
        {
            get { return m_WoEAnalysisContainer.m_Analysis; }
            set
            {
                // Any existing analysis is released through the container before the new value is
                // stored. Assigning null therefore just releases the current analysis.
                if (m_WoEAnalysisContainer.m_Analysis != null)
                {
                    m_WoEAnalysisContainer.ReleaseAnalysis();
                }
                m_WoEAnalysisContainer.m_Analysis = value;
            }
        }

        /// <summary>
        /// Gets the WoEAnalysisStartupDialog object in the Tree Add-in COM library.
        /// </summary>
        /// <value>
        /// A <see cref="STAITrees.ITreesStartup"/> object that represents startup dialog in the Tree Add-in dynamic link library.
        /// </value>
        public ITreesStartup WoEAnalysisStartupDialog
        {
            // The dialog and application accessors read straight from the container and throw if
            // it has not been assigned.
            get { return m_WoEAnalysisContainer.ITreesStartupDialog; }
        }

        /// <summary>
        /// Gets the WoEAnalysisSpecificationDialog object from the Tree Add-in COM library.
        /// </summary>
        /// <value>
        /// A <see cref="STAITrees.ITreesSpecification"/> object that represents the Tree Add-in's specification dialog object.
        /// </value>
        public ITreesSpecification WoEAnalysisSpecificationDialog
        {
            get { return m_WoEAnalysisContainer.ITreesSpecificationDialog; }
        }

        /// <summary>
        /// Gets the WoEAnalysisResultsDialog object from the Tree Add-in COM library.
        /// </summary>
        /// <value>
        /// A <see cref="STAITrees.ITreesResults"/> object that represents the Tree Add-in's results dialog object.
        /// </value>
        public ITreesResults WoEAnalysisResultsDialog
        {
            get { return m_WoEAnalysisContainer.ITreesResultsDialog; }
        }

        /// <summary>
        /// Gets the WoEAnalysisApplication object.
        /// </summary>
        /// <value>
        /// A <see cref="STATISTICA._Application"/> object that represents the application of the container.
        /// </value>
        public global::STATISTICA._Application WoEAnalysisApplication
        {
            get { return m_WoEAnalysisContainer.m_App; }
        }

        /// <summary>
        /// Gets and Sets the WoEAnalysisInputSS object.
        /// </summary>
        /// <value>
        /// A <see cref="STATISTICA.InputSpreadsheet"/> object that represents the actual input spreadsheet used for the WoE node.
        /// </value>
        public global::STATISTICA.InputSpreadsheet WoEAnalysisInputSS
        {
            get { return m_WoEAnalysisContainer.m_InputSS; }
            set
            {
                // The old spreadsheet reference is cleared before the container's ReleaseComObject
                // is called, and the new value is stored afterwards. With no previous spreadsheet,
                // nothing is released.
                if (m_WoEAnalysisContainer.m_InputSS != null)
                {
                    m_WoEAnalysisContainer.m_InputSS = null;
                    m_WoEAnalysisContainer.ReleaseComObject();
                }
                m_WoEAnalysisContainer.m_InputSS = value;
            }
        }
        #endregion
                
        /// <summary>
        /// Gets and sets Project Name.
        /// </summary>
        public string m_ProjectName = "";
        public string ProjectName
        {
            get
            {
                return m_ProjectName;
            }
            set
            {
                // Assigns only when the value differs; no other action follows a change.
                if (m_ProjectName != value)
                {
                    m_ProjectName = value;
                }
            }
        }

        /// <summary>
        /// Update rule base with calculated log-odds after unbounded clicked or removed.
        /// </summary>
        private void WoEUpdateNewLogodds(WoEViewSpecifications Parameters)
        {
            // Updates log-odds only for continuous predictors. A null Parameters or null predictor
            // list does nothing.
            if (Parameters != null && Parameters.PredictorResults_List != null)
            {
                // vIndex tracks the foreach position, so PredictorResults_List[vIndex] is the
                // current item. Every path, including the skip, must increment it exactly once or
                // later predictors would read the wrong entry.
                int vIndex = 0;
                foreach (PredictorResults predictorResults in Parameters.PredictorResults_List)
                {
                    if (predictorResults.VarType == Resources.ID_WoE_VariableType_Continuous)
                    {
                        // Predictors being rebinned are left alone. So are those marked to skip
                        // group updates, but only while the status is not None.
                        if (Parameters.IsRebinPredictor(predictorResults.VarName) || ((Parameters.Status != WoEMode.None) && Parameters.IsSkipUpdateGroupsPredictor(predictorResults.VarName)))
                        {
                            vIndex++;
                            continue;
                        }

                        if (Parameters.PredictorResults_List[vIndex].NewLogOddsWOECrosstabulation != null)
                        {
                            // Each predictor gets its own temporary spreadsheet, imported from the
                            // crosstabulation text as plain text and released at the end of the
                            // iteration.
                            global::STATISTICA.Spreadsheet StatSvr = (global::STATISTICA.Spreadsheet)new global::STATISTICA.SpreadsheetClass();
                            StatSvr.ImportData(global::STATISTICA.FileFormat.fsPlainText, Parameters.PredictorResults_List[vIndex].NewLogOddsWOECrosstabulation.SpreadsheetString);

                            // Remove extraneous columns
                            StatSvr.DeleteVariables(5, 5);

                            // Update rules base.
                            if (StatSvr != null)
                            {
                                // The results dialog is pointed at this variable and given its
                                // unbounded-interval flag before the spreadsheet is passed for the
                                // log-odds update.
                                WoEAnalysisResultsDialog.WOEVariableSelection = predictorResults.VarName;
                                WoEAnalysisResultsDialog.WOEVariableUnbounded = Parameters.UnboundedIntervalsFlag(predictorResults.VarName);
                                // The spreadsheet is passed as a ref object, matching the COM
                                // method's by-reference parameter.
                                var ss = StatSvr as object;
                                WoEAnalysisResultsDialog.WOEUpdateLogOddsGroup(ref ss);
                            }
                            // The wrapper is released right after the update, so no temporary
                            // spreadsheet outlives its iteration.
                            Marshal.ReleaseComObject(StatSvr);
                            StatSvr = null;
                        }
                    }
                    vIndex++;
                }
            }
        }
        

        /// <summary>
        /// Sends one chosen group type for every continuous and categorical predictor. Unlike
        /// WoEUpdateGroups, it has no rebin or skip checks. Parameters and its predictor list must
        /// not be null.
        /// </summary>
        private void WoEUpdateSpecifiedGroup(WoEViewSpecifications Parameters, GroupType groupToUpdate)
        {
            int vIndex = 0;
            foreach (PredictorResults predictorResults in Parameters.PredictorResults_List)
            {
                if (predictorResults.VarType == Resources.ID_WoE_VariableType_Continuous
                    || predictorResults.VarType == Resources.ID_WoE_VariableType_Categorical)
                {
                    // A null interval string skips the predictor: no spreadsheet is created and
                    // nothing is sent.
                    string TempOutputStr = Parameters.GetGroupIntervalsFromGroupDetails(groupToUpdate, vIndex);
                    if (TempOutputStr != null)
                    {
                        global::STATISTICA.Spreadsheet StatSvr = (global::STATISTICA.Spreadsheet)new global::STATISTICA.SpreadsheetClass();
                        StatSvr.ImportData(global::STATISTICA.FileFormat.fsPlainText, TempOutputStr);

                        WoEAnalysisResultsDialog.WOEVariableSelection = predictorResults.VarName;
                        WoEAnalysisResultsDialog.WOEVariableUnbounded = Parameters.UnboundedIntervalsFlag(predictorResults.VarName);

                        // Update custom group split intervals with Missing Data group field.
                        if (groupToUpdate == GroupType.Custom)
                        {
                            // Finds the first case whose name matches the missing-data marker and
                            // stores its zero-based row. It does so only while no row has been
                            // recorded yet (-1).
                            for (int i = 0; i < StatSvr.NumberOfCases; ++i)
                            {
                                if (StatSvr.get_CaseName(i + 1) == Resources.ID_WOE_PLUSMD
                                    && predictorResults.CustomSplitIntervalWithMD == -1)
                                {
                                    predictorResults.CustomSplitIntervalWithMD = i;
                                    break;
                                }
                            }
                        }

                        if (StatSvr != null)
                        {
                            // Each group type goes to its own results-dialog update method. A
                            // value outside these five cases sends nothing but still releases the
                            // spreadsheet.
                            switch (groupToUpdate)
                            {
                                case GroupType.Custom: 
                                    {
                                        var ss = StatSvr as object;
                                        // The stored row is converted to one-based for the dialog,
                                        // while -1 passes through unchanged. Example: a marker in
                                        // the third case stores 2 and sends 3.
                                        WoEAnalysisResultsDialog.WOEUpdateCustomGroup(ref ss, predictorResults.CustomSplitIntervalWithMD > -1 ? 
                                            predictorResults.CustomSplitIntervalWithMD + 1 : predictorResults.CustomSplitIntervalWithMD); 
                                        break;
                                    }
                                case GroupType.NoRestrictions:
                                    {
                                        var ss = StatSvr as object;
                                        WoEAnalysisResultsDialog.WOEUpdateUnconstrainedGroup(ref ss);
                                        break;
                                    }
                                case GroupType.Monotone:
                                    {
                                        var ss = StatSvr as object;
                                        WoEAnalysisResultsDialog.WOEUpdateLinearGroup(ref ss);
                                        break;
                                    }
                                case GroupType.OneMaxorMin:
                                    {
                                        var ss = StatSvr as object;
                                        WoEAnalysisResultsDialog.WOEUpdateQuadraticGroup(ref ss);
                                        break;
                                    }
                                case GroupType.OneMinandOneMax:
                                    {
                                        var ss = StatSvr as object;
                                        WoEAnalysisResultsDialog.WOEUpdateCubicGroup(ref ss);
                                        break;
                                    }
                            }
                        }
                        Marshal.ReleaseComObject(StatSvr);
                        StatSvr = null;
                    }
                }
                // Incremented for every predictor, including types that are not sent, so vIndex
                // stays equal to the list position.
                vIndex++;
            }
        }

        /// <summary>
        /// When there is already a rule base (WoE node reloading a project file for rerun), result set will be reused.
        /// </summary>
        private void UpdateAnalysisWithExistingBins(WoEViewSpecifications Parameters, ref int ErrFlag)
        {
            // Does nothing without parameters or a results dialog. Reading
            // WoEAnalysisResultsDialog itself goes through the container.
            if (Parameters != null && WoEAnalysisResultsDialog != null)
            {
                if (Parameters.PredictorResults_List != null)
                {
                    try
                    {
                        // Groups are sent before log-odds. An exception from either step is shown
                        // as a message box and reported as ErrFlag 1 instead of propagating. If
                        // the group step throws, the log-odds step is skipped; otherwise ErrFlag
                        // is left unchanged.
                        WoEUpdateGroups(Parameters);
                        WoEUpdateNewLogodds(Parameters);
                    }
                    catch (Exception e)
                    {
                        ShowErrorMessage(e.Message, System.Windows.MessageBoxImage.Exclamation, System.Windows.MessageBoxButton.OK);
                        ErrFlag = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Update Groups for variables in rule base from groupdetails.
        /// </summary>
        /// <param name="Parameters">WoE parameters</param>
        private void WoEUpdateGroups(WoEViewSpecifications Parameters)
        {
            if (Parameters != null && Parameters.PredictorResults_List != null)
            {
                int vIndex = 0;
                foreach (PredictorResults predictorResults in Parameters.PredictorResults_List)
                {
                    if (predictorResults.VarType == Resources.ID_WoE_VariableType_Continuous ||
                        predictorResults.VarType == Resources.ID_WoE_VariableType_Categorical)
                    {
                        // The same rebin and skip rule as the log-odds update, applied here to
                        // both continuous and categorical predictors.
                        if (Parameters.IsRebinPredictor(predictorResults.VarName) || ((Parameters.Status != WoEMode.None) && Parameters.IsSkipUpdateGroupsPredictor(predictorResults.VarName)))
                        {
                            vIndex++;
                            continue;
                        }

                        // Integers 1 through 5 are each mapped with GetGroupTypeFromIntegerValue
                        // to fetch group details. The switch below compares that same integer with
                        // the GroupType casts, so it relies on those enum values being 1 to 5.
                        int maxNumGroupType = 5;
                        for (int groupTypeIndex = 1; groupTypeIndex <= maxNumGroupType; ++groupTypeIndex)
                        {
                            string groupDetails = Parameters.GetGroupIntervalsFromGroupDetails(Parameters.GetGroupTypeFromIntegerValue(groupTypeIndex), vIndex);

                            if (groupDetails != null)
                            {
                                global::STATISTICA.Spreadsheet groupSS = (global::STATISTICA.Spreadsheet)new global::STATISTICA.SpreadsheetClass();
                                groupSS.ImportData(global::STATISTICA.FileFormat.fsPlainText, groupDetails);
                                WoEAnalysisResultsDialog.WOEVariableSelection = predictorResults.VarName;
                                WoEAnalysisResultsDialog.WOEVariableUnbounded = Parameters.UnboundedIntervalsFlag(predictorResults.VarName);

                                // Custom Group missing data field
                                for (int i = 0; i < groupSS.NumberOfCases; ++i)
                                {
                                    // Here the scan runs for every group type, not only Custom.
                                    // The first group type whose spreadsheet has a marker row sets
                                    // CustomSplitIntervalWithMD, and later types leave it
                                    // unchanged.
                                    if (groupSS.get_CaseName(i + 1) == Resources.ID_WOE_PLUSMD
                                        && predictorResults.CustomSplitIntervalWithMD == -1)
                                    {
                                        predictorResults.CustomSplitIntervalWithMD = i;
                                        break;
                                    }
                                }

                                if (groupSS != null)
                                {
                                    switch (groupTypeIndex)
                                    {
                                        case (int) GroupType.Custom:
                                            {
                                                object ss1 = groupSS as object;
                                                // The same conversion as in WoEUpdateSpecifiedGroup:
                                                // a stored zero-based row is sent one-based, and -1
                                                // is sent as is.
                                                WoEAnalysisResultsDialog.WOEUpdateCustomGroup(ref ss1, predictorResults.CustomSplitIntervalWithMD > -1 ?
                                                    predictorResults.CustomSplitIntervalWithMD + 1 : predictorResults.CustomSplitIntervalWithMD);
                                                break;
                                            }
                                        case (int) GroupType.Monotone:
                                            {
                                                object ss2 = groupSS as object;
                                                WoEAnalysisResultsDialog.WOEUpdateLinearGroup(ref ss2);
                                                break;
                                            }
                                        case (int) GroupType.NoRestrictions:
                                            {
                                                object ss3 = groupSS as object;
                                                WoEAnalysisResultsDialog.WOEUpdateUnconstrainedGroup(ref ss3);
                                                break;
                                            }
                                        case (int) GroupType.OneMinandOneMax:
                                            {
                                                object ss4 = groupSS as object;
                                                WoEAnalysisResultsDialog.WOEUpdateCubicGroup(ref ss4);
                                                break;
                                            }
                                        case (int) GroupType.OneMaxorMin:
                                            {
                                                object ss5 = groupSS as object;
                                                WoEAnalysisResultsDialog.WOEUpdateQuadraticGroup(ref ss5);
                                                break;
                                            }
                                    }
                                }
                                // Released after each group type, so up to five temporary
                                // spreadsheets are created and freed per predictor.
                                Marshal.ReleaseComObject(groupSS);
                                groupSS = null;
                            }
                        }
                    }
                    vIndex++;
                }
            }
        }

        /// <summary>
        /// Run WoE analysis engine. Catching any exceptions to clean up proper disposal of progress bar dialog.
        /// </summary>
        /// <param name="ErrFlag">0 = No Errors, 7 = Failed Run, 8 = Cancelled, 2 = No results.</param>
        internal void RunWoEAnalysis(WoEViewSpecifications Parameters, Progressbar vmPB, View.ProgressBar dlgPB, ref bool b_ProgressBarRunning, out int ErrFlag)
        {
            // Starts at 0 so the finally block can tell whether the catch has already set a code.
            ErrFlag = 0;
            // Run the analysis.
            try
            {
                // The progress view model, when present, is switched to cyclic progress before Run
                // is called.
                if (vmPB != null)
                    vmPB.AutoCyclicProgress = true;
                WoEAnalysis.Run();
            } 
            catch (Exception ex)
            {
                // A failed run is marked 7 and its message passed to ThrowEFAIL. The finally block
                // still runs afterwards.
                ErrFlag = 7;
                ThrowEFAIL(ex.Message);
            }
            finally
            {
                // No result set is assumed when the progress bar was cancelled, the analysis or
                // its dialog is missing, or the dialog is not a results dialog.
                if ((vmPB != null && vmPB.IsCancelled) || WoEAnalysis == null || WoEAnalysis.Dialog == null || 
                    !(WoEAnalysis.Dialog is ITreesResults))
                {
                    // Applies only when no code is set yet. A dialog still at the specification
                    // stage is treated as a cancel (8); anything else gives 2. A 7 from the catch
                    // is kept.
                    if (ErrFlag == 0)   // Not set in catch clause
                        if (WoEAnalysis.Dialog != null && 
                            WoEAnalysis.Dialog is ITreesSpecification)
                            ErrFlag = 8; // Cancel flag
                        else
                            ErrFlag = 2;
                }
                else if (ErrFlag == 0)
                {
                    // On success, the results dialog receives fixed values: seed 1 and fold count
                    // 10 for cross-validation, profit settings of 1, and node 1.
                    WoEAnalysisResultsDialog.SeedForVFoldCrossValidation = 1;
                    WoEAnalysisResultsDialog.VValueForVFoldCrossValidation = 10;

                    WoEAnalysisResultsDialog.AverageProfitForGain = 1;
                    WoEAnalysisResultsDialog.ProfitForComputingAverageProfit = 1;
                    WoEAnalysisResultsDialog.NodeId = 1;
                }
                if (dlgPB != null)
                {
                    // The progress dialog is closed and the running flag cleared on every outcome.
                    // Closing the dialog ends its ShowDialog call in CreateWoEAnalysisAndDialogs.
                    dlgPB.CloseDialog(null, null);
                }
                b_ProgressBarRunning = false;
            }
        }

        /// <summary>
        /// Returns 0 on success, or the code from the specification step or the run. Any non-zero
        /// code from the run also releases the analysis.
        /// </summary>
        private int CreateWoEAnalysisAndDialogs(WoEViewSpecifications Parameters)
        {
            int ErrFlag = 0;

            // Create progress bar immediately to model analysis run.
            View.ProgressBar dlgPB = null;
            // Created before any branch so the finally block can always close it, including in
            // deployment-node runs that never show it.
            var vmPB = new ViewModel.Progressbar();

            // Create the specification and results dialogs for this analysis.
            ErrFlag = CreateWoEAnalysisSpeficationsDialog(Parameters, true);

            // If the specification dialog step fails, nothing runs and its code is returned
            // unchanged.
            if (ErrFlag == 0)
            {
                // AutoMinimize is saved and turned off for the run. The finally block restores it
                // if ContainerAnalysis still exists.
                bool bAnalysisOptionAutoMinimize = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
                WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;

                // Run Analysis.
                bool b_ProgressBarRunning = false;
                // The view is disabled only for interactive runs. The finally block re-enables it
                // under the same condition.
                if (!Parameters.IsWoEDeploymentNodeExecute)
                    m_theView.IsEnabled = false;

                try
                {
                    // Deployment-node runs call RunWoEAnalysis directly, with no progress dialog
                    // or thread.
                    if (Parameters.IsWoEDeploymentNodeExecute)
                    {
                        // This assumes that the container analysis is already fully configured.
                        RunWoEAnalysis(Parameters, null, null, ref b_ProgressBarRunning, out ErrFlag);
                    }
                    else
                    {
                        dlgPB = new View.ProgressBar();
                        // The title depends on IsWoEDeployment: update-group wording for
                        // deployments and compute-group wording otherwise.
                        vmPB.Title = Parameters.IsWoEDeployment ? Resources.ID_WoE_ProgressBar_Title_UpdateGroup : Resources.ID_WoE_ProgressBar_Title_ComputeGroup;
                        vmPB.MaximumlableProgress = 100;
                        var dlgPBWin32Helper = new WindowInteropHelper(dlgPB);
                        // Owned by the container window so the progress dialog stays modal to it.
                        dlgPBWin32Helper.Owner = WoEAnalysisContainer.ContainerWindowHandle;

                        // Start seperate GUI thread.
                        System.Threading.Thread guiThread = new System.Threading.Thread(() =>
                        {
                            // The new thread only marshals the call. dlgPB belongs to the current
                            // thread's dispatcher, so Invoke waits until ShowDialog's message loop
                            // runs RunWoEAnalysis on this UI thread. RunWoEAnalysis then closes
                            // the dialog, ending ShowDialog. ErrFlag and b_ProgressBarRunning are
                            // captured locals written by that call.
                            dlgPB.Dispatcher.Invoke((Action)(() =>
                            {
                                RunWoEAnalysis(Parameters, vmPB, dlgPB, ref b_ProgressBarRunning, out ErrFlag);
                            }
                            ));
                        });

                        // Start Progress Thread and open ProgressBar GUI.
                        vmPB.StartProgress(WoEAnalysisContainer);
                        // Progress is started and the DataContext bound before the thread starts
                        // and the modal dialog opens.
                        dlgPB.DataContext = vmPB;
                        guiThread.Start();
                        // Blocks here, pumping messages, until RunWoEAnalysis closes the dialog.
                        dlgPB.ShowDialog();
                        vmPB.Close();
                        dlgPB = null;
                    }
                }
                catch (Exception e)
                {
                    if (dlgPB != null)
                    {
                        // Closing is attempted with its own errors ignored, so cleanup cannot mask
                        // the original exception.
                        try { dlgPB.Close(); } catch { }
                        b_ProgressBarRunning = false;
                        dlgPB = null;
                    }
                    // Any exception reaching this point yields 2, overwriting a 7 written through
                    // the out parameter. The message replaces the invalid-codes text with the
                    // predictor-codes failure text.
                    ErrFlag = 2;
                    ThrowEFAIL(Resources.ID_WOE_ANALYSISFAILURE + "\n" + (e.Message == Resources.ID_WOE_INVALIDCODESMESSAGE ? Resources.ID_WOE_PREDICTORCODESFAILED : e.Message));
                }
                finally
                {
                    if (!Parameters.IsWoEDeploymentNodeExecute)
                        m_theView.IsEnabled = true;
                    if (ErrFlag != 0)
                    {
                        // Any non-zero code, including a cancel (8), releases the analysis before
                        // returning.
                        WoEAnalysisContainer.ReleaseAnalysis();   // Release Intializing Analysis
                    }
                    if (WoEAnalysisContainer.ContainerAnalysis != null)
                    {
                        WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = bAnalysisOptionAutoMinimize;
                    }
                    // The progress view model is closed on every path, including deployment-node
                    // runs and failures.
                    vmPB.Close();
                    dlgPB = null;
                }
            }
            return ErrFlag;
        }
    }
}
