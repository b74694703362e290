/*
 * Configures and runs a categorized 2D scatterplot analysis as a node in a data-mining workflow.
 * The public handlers open native dialogs against the node's first input dataset and write the
 * user's choices back into the parameter object: variable lists, category codes, multiple-subset
 * definitions and case-label variables. The boundary handlers check boundary text before they
 * close their window. Edit works on a copy of the parameters and keeps it only when the dialog is
 * confirmed. ExecuteModelBase then copies every specification field onto a 2D scatterplot
 * analysis, adds its graphs to the results collection and produces no output dataset.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using sta = STATISTICA;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// COM registration for the node; the GUID here must stay identical to the string returned by
    /// CLSID below, since both identify the same class.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a419-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CategorizedScatterPlots2D : GraphsModelBase
            , IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.Graphs.ICategorizedScatterPlots2DModel
    {
        #region IDMNode Members and Parameters accessors wrappers
        /// <summary>
        /// Typed view of the base-class _Parameters field; the getter casts, so it throws if the
        /// stored object is not this node's parameter type.
        /// </summary>
        private ViewModel.CategorizedScatterPlots2D Parameters
        {
            get { return (ViewModel.CategorizedScatterPlots2D)_Parameters; }
            set { _Parameters = value; }
        }
        /// <summary>
        /// Returns a new default parameter object each time it is read, never a shared instance.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.CategorizedScatterPlots2D(); } }
        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
        /// <summary>
        /// Must match the GuidAttribute on the class, braces included.
        /// </summary>
        public string CLSID { get { return "{c9e2a419-3d45-11d4-9ff4-00c04fa0d540}"; } }
        /// <summary>
        /// Lets the user pick the X and Y variables and the X and Y category variables for the
        /// graph. The four current selections preselect the dialog, and the new strings are stored
        /// only after a confirmed, complete choice. If there is no input or its structure cannot be
        /// read, an error is shown and nothing changes.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            var t = e.Parameters.GetType();
            ViewModel.CategorizedScatterPlots2DSpec specifications;
            // The event may carry the specifications object itself or a parameter object that
            // wraps it; in the second case the Specifications property is read by reflection.
            if (t.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
                specifications = (ViewModel.CategorizedScatterPlots2DSpec)e.Parameters;
            else
                specifications = (ViewModel.CategorizedScatterPlots2DSpec) t.GetProperty("Specifications").GetValue(e.Parameters);
            bool UnableToread;
            // Without at least one connected input there is no dataset to list variables from, so
            // the else branch reports the same error used for an unreadable structure.
            var inputDataSourceCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
            //It's important to select variables only when input dataset exists.
            if (inputDataSourceCount > 0) {
                //Get dataset structure
                InputSpreadsheet inputDataset = null;
                try{
                    // Any exception from reading the structure is swallowed, so every failure ends
                    // in the null check below and is reported as one error message.
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out UnableToread);
                }catch (Exception){ }
                
                if (inputDataset == null) {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var numberOfVariables = inputDataset.NumberOfVariables;
                // The owner handle comes from the WPF window that hosts the sender and is passed
                // as an int to the native dialog so that it opens modal over that window.
                var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
                var hwnd = new System.Windows.Interop.WindowInteropHelper(parentWin).Handle;
                // Held as objects because the dialog takes and returns them by ref; the stored
                // strings seed the selection and are replaced by the dialog's result.
                object firstVariable = specifications.FirstVariableString;
                object secondVariable = specifications.SecondVariableString;
                object thirdVariable = specifications.ThirdVariableString;
                object fourthVariable = specifications.FourthVariableString;
                // Keeps reopening the dialog until the selection is acceptable; a cancelled dialog
                // leaves the method with the specifications untouched.
                while (true) {
                    if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)hwnd, 
                                        FLAGFOR_VARIABLE_DIALOG,
                                        true,
                                        null,
                                        Support.Resource.ID_SELECT_SCATTERPLOTS2DVARS,
                                        Support.Resource.ID_XLABEL, 2, 1, 1, ref firstVariable,
                                        Support.Resource.ID_YLABEL, 2, 1, numberOfVariables, ref secondVariable,
                                        Support.Resource.ID_XCATEGORYVAR, 1, 1, 1, ref thirdVariable,
                                        Support.Resource.ID_YCATEGORYVAR, 1, 0, 1, ref fourthVariable
                                        ))
                        return;

                    // The X, Y and X-category lists must each name at least one variable; the
                    // Y-category list is optional, so an empty fourth selection is accepted.
                    if (NumberOfVariablesSpecifiedBy(firstVariable) > 0 && NumberOfVariablesSpecifiedBy(secondVariable) > 0 && NumberOfVariablesSpecifiedBy(thirdVariable) > 0)
                        break;
                }
                // Runs on every accepted selection, even one equal to the previous, and before the
                // new strings are written.
                specifications.ResetDisplayOnVariableSelection();
                // The "as" casts yield null for any non-string the dialog returns, which clears
                // that selection.
                specifications.FirstVariableString = firstVariable as string;
                specifications.SecondVariableString = secondVariable as string;
                specifications.ThirdVariableString = thirdVariable as string;
                specifications.FourthVariableString = fourthVariable as string;
            } else {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Edits the multiple-subset definition used when the X category mode is subsets. The
        /// current text string, or "" if no definition exists, is handed to the subset editor. A
        /// non-empty result is stored, creating the condition object if needed, while an empty or
        /// null result removes the definition.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool UnableToread;
            var inputDataSourceCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
            //It's important to select variables only when input dataset exists.
            if (inputDataSourceCount > 0) {
                //Get dataset structure
                InputSpreadsheet inputDataset = null;
                try {
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out UnableToread);
                }catch (Exception){ }
                

                if (inputDataset == null) {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Seeds the editor with the existing definition text; with no definition the
                // editor starts from an empty string.
                object subsetInputFileName = ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets != null ? ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets.TextFileString : "";

                object dataset = inputDataset;
                object variableNames = "";
                // All three arguments go by ref, but only the file-name argument is read back
                // afterwards; the dataset object supplies the variables the editor works with.
                SupportFunctions.MultSubsetDataMinerNode(ref dataset, ref subsetInputFileName, ref variableNames);
                // Setting XMultipleSubsets to null, not to an empty object, is what marks "no
                // subsets" for ExecuteModelBase, which skips the subset loop when it is null.
                if (subsetInputFileName != null && (string)subsetInputFileName != "") {
                    if (((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets == null)
                        ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets.TextFileString = (string)subsetInputFileName;
                } else
                    ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).XMultipleSubsets = null;
            } else
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        /// <summary>
        /// Same flow as the X subset handler above, applied to YMultipleSubsets, which
        /// ExecuteModelBase reads for the second category.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool unableToRead;
            var inputDataSourceCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
            //It's important to select variables only when input dataset exists.
            if (inputDataSourceCount > 0) {
                //Get dataset structure
                InputSpreadsheet inputDataset = null;
                try {
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out unableToRead);
                }catch (Exception){ }
                if (inputDataset == null) {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                object subsetInputFileName = ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets != null ? ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets.TextFileString : "";
                object dataset = inputDataset;
                object variableNames = "";
                SupportFunctions.MultSubsetDataMinerNode(ref dataset, ref subsetInputFileName, ref variableNames);
                if (subsetInputFileName != null && (string)subsetInputFileName != "") {
                    if (((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets == null)
                        ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets.TextFileString = (string)subsetInputFileName;
                } else
                    ((ViewModel.CategorizedScatterPlots2DSpec)specifications.Specifications).YMultipleSubsets = null;
            } else
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        /// <summary>
        /// Opens the category-codes dialog for the X category variable and stores the codes the
        /// user accepts. The dataset structure must be readable and a category variable must
        /// already be selected; otherwise an error is shown and nothing changes.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool unableToRead;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out unableToRead);
            //Get dataset structure
            InputSpreadsheet inputDataset = null;
            try {
                inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out unableToRead);
            }catch (Exception){ }
            if (inputDataset == null) {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // Current codes seed the dialog and receive its result through the ref argument.
            var codes = specifications.Specifications.ThirdVariableCode;
            var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var hwnd = new System.Windows.Interop.WindowInteropHelper(parentWin).Handle;
            int[] variableIds;
            try {
                int[] tmp = VariablesStringToIntegerArray(specifications.Specifications.ThirdVariableString);
                // Only the first variable index from the stored selection is used, so codes are
                // always chosen for exactly one variable; an empty or null parse result raises the
                // "not selected" error.
                variableIds = tmp != null && tmp.Length > 0 ? new[] { tmp[0] } : null;
                if (variableIds == null || variableIds.Length == 0) { throw new Exception(Support.ErrorMessages.DependetVariableNotSelected); }
            } catch (Exception ex) {
                // The caught message is appended on a new line under a general invalid-selection
                // text, so parse errors and the missing-variable case show the same way.
                string msg = string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(parentWin, msg);
                return;
            }
            // One flag entry per variable id, all filled with the same fixed value; with the
            // single id above this is a one-element array.
            int[] flagsArray = new int[variableIds.Length];
            SupportFunctions.Populate(flagsArray, 500);
            // Codes are written back only when the dialog reports acceptance; a cancel keeps the
            // previous codes.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd,
                                        Support.Resource.ID_CATEGORYCODES_TITLE,
                                        0,
                                        variableIds,
                                        1,
                                        flagsArray,
                                        int.MinValue,
                                        int.MaxValue,
                                        ref codes)) {
                specifications.Specifications.ThirdVariableCode = (string)codes;
            }
        }
        /// <summary>
        /// Same flow as the X codes handler, using the fourth (Y category) variable and
        /// FourthVariableCode.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool unableToRead;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out unableToRead);
            //Get dataset structure
            InputSpreadsheet inputDataset = null;
            try {
                inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out unableToRead);
            }catch (Exception){ }
            if (inputDataset == null) {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            var codes = specifications.Specifications.FourthVariableCode;
            var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var hwnd = new System.Windows.Interop.WindowInteropHelper(parentWin).Handle;
            int[] variableIds;
            try {
                int[] tmp = VariablesStringToIntegerArray(specifications.Specifications.FourthVariableString);
                variableIds = tmp != null && tmp.Length > 0 ? new[] { tmp[0] } : null;
                if (variableIds == null || variableIds.Length == 0) { throw new Exception(Support.ErrorMessages.DependetVariableNotSelected); }
            } catch (Exception ex) {
                string msg = string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(parentWin, msg);
                return;
            }
            int[] flagsArray = new int[variableIds.Length];
            SupportFunctions.Populate(flagsArray, 500);
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd,
                                        Support.Resource.ID_CATEGORYCODES_TITLE,
                                        0,
                                        variableIds,
                                        1,
                                        flagsArray,
                                        int.MinValue,
                                        int.MaxValue,
                                        ref codes)) {
                specifications.Specifications.FourthVariableCode = (string)codes;
            }
        }
        /// <summary>
        /// Validates the X boundary settings and closes the hosting window with a true DialogResult
        /// only when they pass; on any error the window stays open so the user can correct it. In
        /// list mode the text must hold numbers in non-decreasing order, and in range mode the
        /// minimum must not exceed the maximum.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var tmp3 = parameters.Specifications.BoundaryText;
            // Only list mode checks the free text; range mode checks the min/max pair in the else
            // branch.
            if (!parameters.Specifications.SpecifyBoundaryRange) {
                if (string.IsNullOrEmpty(tmp3)) {
                    ShowErrorMessage(Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Line breaks are read as spaces so the list is split on spaces only; empty
                // pieces from repeated spaces are skipped below.
                tmp3 = tmp3.Replace("\n", " ").Replace("\r", " ");
                var tmp2 = tmp3.Split(' ');
                var minimum = 0.0;
                double current;
                var firstTime = true;
                // The stored value is this trimmed, newline-free text; the split above was already
                // taken, so trimming does not change which tokens are checked.
                tmp3 = tmp3.Trim();
                // Example: "1  2.5\r\n4" becomes "1  2.5  4", gives tokens 1, "", 2.5, "", "", 4,
                // skips the empties and accepts 1 ≤ 2.5 ≤ 4; "3 1" fails the ascending check at 1.
                foreach (var x in tmp2) {
                    if (!string.IsNullOrEmpty(x)) {
                        // A token must look like a plain decimal with optional sign and exponent,
                        // such as "-2", ".5", "3." or "1e3", and must also parse as a double; text
                        // like "1,5" or "abc" is rejected.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(x, @"^[\+\-]?(\d+\.?\d*|\.\d+)([Ee][\+\-]?\d+)?$") || !double.TryParse(x, out current)) {
                            ShowErrorMessage(Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Equal neighbours pass because only a strictly smaller value fails; the
                        // first token is never compared, so a negative first boundary is accepted
                        // despite minimum starting at 0.
                        if (current < minimum && !firstTime) {
                            ShowErrorMessage(Support.Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        minimum = current;
                        firstTime = false;
                    }
                }
                // Writes back the normalised text so ExecuteModelBase passes the space-separated
                // form to the analysis.
                parameters.Specifications.BoundaryText = tmp3;
            } else if (parameters.Specifications.BoundaryMin > parameters.Specifications.BoundaryMax) {
                ShowErrorMessage(Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
                return;
            }
            // Reached only after validation succeeds in either mode; a sender outside any window
            // skips the close.
            var window = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            if (window != null) {
                window.DialogResult = true;
                window.Close();
            }
        }
        /// <summary>
        /// Opens the X boundary dialog bound to the whole parameter object, so edits in it go
        /// straight into the parameters being edited by Edit's copy.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var win = new View.HistogramBoundary { DataContext = specifications, Owner = parentWin };
            win.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Same validation as the X boundary handler, applied to the Y boundary fields
        /// (YBoundaryText, YSpecifyBoundaryRange, YBoundaryMin and YBoundaryMax).
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var tmp3 = parameters.Specifications.YBoundaryText;
            if (!parameters.Specifications.YSpecifyBoundaryRange) {
                if (string.IsNullOrEmpty(tmp3)) {
                    ShowErrorMessage(Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Line breaks are read as spaces so the list is split on spaces only; empty
                // pieces from repeated spaces are skipped below.
                tmp3 = tmp3.Replace("\n", " ").Replace("\r", " ");
                var tmp2 = tmp3.Split(' ');
                var minimum = 0.0;
                double current;
                var firstTime = true;
                tmp3 = tmp3.Trim();
                foreach (var x in tmp2) {
                    if (!string.IsNullOrEmpty(x)) {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(x, @"^[\+\-]?(\d+\.?\d*|\.\d+)([Ee][\+\-]?\d+)?$") || !double.TryParse(x, out current)) {
                            ShowErrorMessage(Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        if (current < minimum && !firstTime) {
                            ShowErrorMessage(Support.Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        minimum = current;
                        firstTime = false;
                    }
                }
                parameters.Specifications.YBoundaryText = tmp3;
            } else if (parameters.Specifications.YBoundaryMin > parameters.Specifications.YBoundaryMax) {
                ShowErrorMessage(Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
                return;
            }
            var window = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            if (window != null) {
                window.DialogResult = true;
                window.Close();
            }
        }
        /// <summary>
        /// Y counterpart of the boundary dialog opener, bound to the same parameter object.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var win = new View.YHistogramBoundary { DataContext = specifications, Owner = parentWin };
            win.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Lets the user choose the variable whose values label cases on the graph. The stored list
        /// preselects the dialog; the chosen indexes are converted to variable names of the input
        /// dataset before being stored.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.CategorizedScatterPlots2D specifications = (ViewModel.CategorizedScatterPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool UnableToread;
            var inputDataSourceCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
            //It's important to select variables only when input dataset exists.
            if (inputDataSourceCount > 0) {
                //Get dataset structure
                InputSpreadsheet inputDataset = null;
                try {
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out UnableToread);
                }catch (Exception){ }
                if (inputDataset == null) {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Seeds the dialog with the stored list and receives the new selection by ref.
                object caseLabelVariable = specifications.Specifications.CaseLabelVariableList;
                var parentWin = FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
                var hwnd = new System.Windows.Interop.WindowInteropHelper(parentWin).Handle;
                // A cancel leaves without changes; an accepted but null selection reopens the
                // dialog instead of storing nothing.
                while (true)
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1,
                                        null,
                                        Support.Resource.ID_SELECTVARIABLES,
                                        Support.Resource.ID_SELECTVARIABLES, 1, 0, 1, ref caseLabelVariable))
                        return;
                    if (caseLabelVariable != null)
                        break;
                }
                // The dialog returns variable indexes; storing names, not indexes, keeps the
                // selection tied to variable names, and ExecuteModelBase turns the names into a
                // macro string at run time.
                int[] arrayVariable = SupportFunctions.ConvertToArray<int>(caseLabelVariable);
                specifications.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(arrayVariable, inputDataset, 0);
            } 
            else {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        #endregion
        /// <summary>
        /// Edits a copy so that cancelling leaves the node's live parameters unchanged. The copy
        /// replaces them only when the dialog returns true, and both change flags are then raised
        /// even if no value was altered.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var tmpParameters = (ViewModel.CategorizedScatterPlots2D)Parameters.CreateCopy();
            // Wires the copy's commands to this model before the view is shown.
            tmpParameters.WireCommands(this);
            var win = new View.CategorizedScatterPlots2D { DataContext = tmpParameters };
            var res = win.ShowDialog(HWNDParent, this);
            if (res != null && res.Value) {
                // The dialog's DataContext is taken back rather than tmpParameters, so whatever
                // object the view holds at close becomes the live parameters.
                Parameters = (ViewModel.CategorizedScatterPlots2D)win.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #region Calculation
        /// <summary>
        /// Builds the scatterplot from the stored parameters. It creates the analysis on the input,
        /// sets variables, weights and selection conditions, applies fit, category, display, axis
        /// and sampling options, and adds the graphs to the results. The node outputs no dataset,
        /// so ppOutputData stays null.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, sta.StaDocCollection pResultsDocs, out sta.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Input that is null or not an array ends the run with no results added.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;
            //Single input
            sta.InputDescriptor inputDescriptor = null;
            // Only a one-element array supplies a descriptor; its element is read at the array's
            // lower bound because arrays coming from COM need not start at index zero.
            if (((Array)inputDescriptorArray).Length == 1) 
                inputDescriptor = (sta.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            //Run scatterplots
            var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.ScatterPlot_2D, inputDescriptor);
            Scatterplots2D analysisGraph = (Scatterplots2D)analysis.Dialog;
            /////////////////////////set variable names
            string Variables = string.Format("{0} | {1} ", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);
            string xCatVar = string.Format("{0} ", Parameters.Specifications.ThirdVariableString);
            analysisGraph.Variables = Variables;
            //Weight case
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            //Select conditions
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            //Variable specification
            switch (Parameters.Specifications.FitTypeIndex) {
                // Indexes 0 to 9 map in this order to the fit types; any other index leaves the
                // analysis's own default fit in place.
                case 0:
                    analysisGraph.FitType = TypeOfFit.Exponential;
                    break;
                case 1:
                    analysisGraph.FitType = TypeOfFit.Gaussian;
                    break;
                case 2:
                    analysisGraph.FitType = TypeOfFit.GompertzSigmoidal;
                    break;
                case 3:
                    analysisGraph.FitType = TypeOfFit.Inverse;
                    break;
                case 4:
                    analysisGraph.FitType = TypeOfFit.Linear;
                    break;
                case 5:
                    analysisGraph.FitType = TypeOfFit.Logarithmic;
                    break;
                case 6:
                    analysisGraph.FitType = TypeOfFit.Logistic;
                    break;
                case 7:
                    analysisGraph.FitType = TypeOfFit.Polynomial;
                    break;
                case 8:
                    analysisGraph.FitType = TypeOfFit.Power;
                    break;
                case 9:
                    analysisGraph.FitType = TypeOfFit.Single;
                    break;                      
            }
            if (Parameters.Specifications.LayoutOverlaid)
                analysisGraph.OverlaidCat = true;
            else
                analysisGraph.OverlaidCat = false;
            // These three options are only ever switched on; a false setting leaves the analysis
            // default rather than forcing it off.
            if (Parameters.Specifications.RSquare)
                analysisGraph.DisplayRSquare = true;
            if (Parameters.Specifications.CorrAndP)
                analysisGraph.DisplayCorrelationAndP = true;
            if (Parameters.Specifications.RegressionFitEq)
                analysisGraph.DisplayRegressionEquation = true;
            // The first category is always enabled and uses the third variable, matching the
            // selection dialog's requirement that this list is non-empty.
            analysisGraph.CategoryOne.EnableCategory = true;
            analysisGraph.CategoryOne.Variable = xCatVar;
            if (Parameters.Specifications.HistIntervalAuto)
                analysisGraph.CategoryOne.AutoCategory = true;
            else
                analysisGraph.CategoryOne.AutoCategory = false;
            // The interval-mode flags are tested in a fixed order and each sets CategoryType, so
            // if several were true the last one tested wins (subsets over codes over boundaries,
            // and so on); with none true the analysis default stays.
            if (Parameters.Specifications.XIntervalsIntegerMode) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.Integer;
                if (Parameters.Specifications.HistIntervalAuto)
                    analysisGraph.CategoryOne.AutoCategory = true;
                else
                    analysisGraph.CategoryOne.AutoCategory = false;
            }
            if (Parameters.Specifications.XIntervalsUniqueValues) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.UniqueValues;
                // The sort flags are tested in order and the last true one wins; with none true
                // the default sort order stays.
                if (Parameters.Specifications.XUnsorted)
                    analysisGraph.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                if (Parameters.Specifications.XAsc)
                    analysisGraph.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
                if (Parameters.Specifications.XDesc)
                    analysisGraph.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
            }
            if (Parameters.Specifications.XIntervalsCategories) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.Categories;
                analysisGraph.CategoryOne.set_Categories(Parameters.Specifications.XCategories);
            }
            if (Parameters.Specifications.XIntervalsBoundaries) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.Boundaries;
                if (Parameters.Specifications.SpecifyBoundaryRange) { 
                    var boundaryStart = Parameters.Specifications.BoundaryMin;
                    var boundaryInterval = Parameters.Specifications.BoundaryInterval;
                    var boundaryEnd = Parameters.Specifications.BoundaryMax;
                    // Range mode sends "min/interval/max", e.g. min 0, interval 5, max 20 give
                    // "0/5/20"; list mode sends the validated space-separated text.
                    var tmp = string.Format("{0}/{1}/{2}", boundaryStart, boundaryInterval, boundaryEnd);
                    analysisGraph.CategoryOne.Boundary = tmp;
                } else {
                    analysisGraph.CategoryOne.Boundary = Parameters.Specifications.BoundaryText;
                }
                // Index 0 selects inclusive-lower boundaries; every other index selects
                // inclusive-upper.
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                    analysisGraph.CategoryOne.BoundaryDefinition = TypeBoundaryDef.InclusiveLower;
                else
                    analysisGraph.CategoryOne.BoundaryDefinition = TypeBoundaryDef.InclusiveUpper;
            }
            if (Parameters.Specifications.XIntervalsCodes) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.Codes;
                analysisGraph.CategoryOne.Codes = Parameters.Specifications.ThirdVariableCode;
            }
            if (Parameters.Specifications.XIntervalsSubsets) {
                analysisGraph.CategoryOne.CategoryType = TypeOfCategory.MultipleSubsets;
                ////////////////////MULTIPLE SUBSET CONDITIONS////////////////////
                if (((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).XMultipleSubsets != null && 
                        ((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).XMultipleSubsets.Conditions != null) {
                    // The counter advances for every condition, including types handled by neither
                    // branch, so each analysis slot index equals the condition's position in the
                    // list and unmatched types leave their slot unset.
                    int counter = 0;
                    foreach (var cond in ((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).XMultipleSubsets.MultipleSubsetConditionsArray) {
                        // Filter and list conditions send their condition text, case-number ones
                        // send their case-number text.
                        if (cond.Type == TypeOfSubset.ConditionFilter || cond.Type == TypeOfSubset.ConditionList) {
                            analysisGraph.CategoryOne.set_MultipleSubsetsType(counter, cond.Type);
                            analysisGraph.CategoryOne.set_MultipleSubsets(counter, cond.ConditionInPlainString);
                        } else if (cond.Type == TypeOfSubset.CaseNumberFilter || cond.Type == TypeOfSubset.CaseNumberList) {
                            analysisGraph.CategoryOne.set_MultipleSubsetsType(counter, cond.Type);
                            analysisGraph.CategoryOne.set_MultipleSubsets(counter, cond.CaseNumberInPlainString);
                        }
                        counter++;
                    }
                }
            }
            // The second category is optional: when it is off it is explicitly disabled, otherwise
            // it follows the same rules as the first category using the fourth variable and the Y
            // fields.
            if (Parameters.Specifications.YCategoriesOn) {
                string yCatVar = string.Format("{0} ", Parameters.Specifications.FourthVariableString);
                analysisGraph.CategoryTwo.EnableCategory = true;
                analysisGraph.CategoryTwo.Variable = yCatVar;
                if (Parameters.Specifications.YHistIntervalAuto)
                    analysisGraph.CategoryTwo.AutoCategory = true;
                else
                    analysisGraph.CategoryTwo.AutoCategory = false;
                if (Parameters.Specifications.YIntervalsIntegerMode) {
                    analysisGraph.CategoryTwo.CategoryType =  TypeOfCategory.Integer;
                    if (Parameters.Specifications.YHistIntervalAuto)
                        analysisGraph.CategoryTwo.AutoCategory = true;
                    else
                        analysisGraph.CategoryTwo.AutoCategory = false;
                }
                if (Parameters.Specifications.YIntervalsUniqueValues) {
                    analysisGraph.CategoryTwo.CategoryType = TypeOfCategory.UniqueValues;
                    if (Parameters.Specifications.YUnsorted)
                        analysisGraph.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Unsorted;
                    if (Parameters.Specifications.YAsc)
                        analysisGraph.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
                    if (Parameters.Specifications.YDesc)
                        analysisGraph.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
                }
                if (Parameters.Specifications.YIntervalsCategories) {
                    analysisGraph.CategoryTwo.CategoryType = TypeOfCategory.Categories;
                    analysisGraph.CategoryTwo.set_Categories(Parameters.Specifications.YCategories);
                }
                if (Parameters.Specifications.YIntervalsBoundaries) {
                    analysisGraph.CategoryTwo.CategoryType = TypeOfCategory.Boundaries;
                    if (Parameters.Specifications.YSpecifyBoundaryRange) {
                        var boundaryStart = Parameters.Specifications.YBoundaryMin;
                        var boundaryInterval = Parameters.Specifications.YBoundaryInterval;
                        var boundaryEnd = Parameters.Specifications.YBoundaryMax;
                        var tmp = string.Format("{0}/{1}/{2}", boundaryStart, boundaryInterval, boundaryEnd);
                        analysisGraph.CategoryTwo.Boundary = tmp;
                    } else {
                        analysisGraph.CategoryTwo.Boundary = Parameters.Specifications.YBoundaryText;
                    }
                    if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
                        analysisGraph.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.InclusiveLower;
                    else
                        analysisGraph.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.InclusiveUpper;
                }
                if (Parameters.Specifications.YIntervalsCodes) {
                    analysisGraph.CategoryTwo.CategoryType = TypeOfCategory.Codes;
                    analysisGraph.CategoryTwo.Codes = Parameters.Specifications.FourthVariableCode;
                }
                if (Parameters.Specifications.YIntervalsSubsets) {
                    analysisGraph.CategoryTwo.CategoryType = TypeOfCategory.MultipleSubsets;
                    ////////////////////MULTIPLE SUBSET CONDITIONS////////////////////
                    if (((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).YMultipleSubsets != null && 
                            ((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).YMultipleSubsets.Conditions != null) {
                        int counter = 0;
                        foreach (var cond in ((ViewModel.CategorizedScatterPlots2DSpec)Parameters.Specifications).YMultipleSubsets.MultipleSubsetConditionsArray) {
                            if (cond.Type == TypeOfSubset.ConditionFilter || cond.Type == TypeOfSubset.ConditionList) {
                                analysisGraph.CategoryTwo.set_MultipleSubsetsType(counter, cond.Type);
                                analysisGraph.CategoryTwo.set_MultipleSubsets(counter, cond.ConditionInPlainString);
                            } else if (cond.Type == TypeOfSubset.CaseNumberFilter || cond.Type == TypeOfSubset.CaseNumberList) {
                                analysisGraph.CategoryTwo.set_MultipleSubsetsType(counter, cond.Type);
                                analysisGraph.CategoryTwo.set_MultipleSubsets(counter, cond.CaseNumberInPlainString);
                            }
                            counter++;
                        }
                    }
                }
            } else
                analysisGraph.CategoryTwo.EnableCategory = false;
            // Style names are passed through unchanged.
            analysisGraph.GraphStyle = Parameters.Specifications.UseGraphStyle;
            analysisGraph.DocumentStyle = Parameters.Specifications.UseDocumentStyle;   
            // Index 1 also sends the case-label variable names, turned into a macro string against
            // the running node; indexes outside 0 to 2 leave the default label type.
            switch (Parameters.Specifications.CaseLabelTypeIndex) {
                case 0:
                    analysisGraph.Options.DisplayCaseLabels = CaseLabelType.CaseNumbers;
                    break;
                case 1:
                    analysisGraph.Options.DisplayCaseLabels = CaseLabelType.Variable;
                    analysisGraph.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    analysisGraph.Options.DisplayCaseLabels = CaseLabelType.CaseQuestions;
                    break;                              
            }
            // Unlike the statistics options above, these two flags are set both on and off
            // explicitly.
            if (Parameters.Specifications.HistDisplayCaseLabels)
                analysisGraph.Options.DisplayCaseLabelsOnOff = true;
            else
                analysisGraph.Options.DisplayCaseLabelsOnOff = false;
            if (Parameters.Specifications.HistDisplayTextLabels)
                analysisGraph.Options.DisplayTextValuesAsAxisValues = true;
            else
                analysisGraph.Options.DisplayTextValuesAsAxisValues = false;
            // Each case passes the same scale type it matched; a value outside the five listed
            // leaves the X axis at its default.
            switch (Parameters.Specifications.AxisTypesX) {
                case ScaleType.Linear:
                    analysisGraph.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.Linear);
                    break;
                case ScaleType.Logarithmic:
                    analysisGraph.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.Logarithmic);
                    break;
                case ScaleType.Normal:
                    analysisGraph.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.Normal);
                    break;
                case ScaleType.Probability:
                    analysisGraph.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.Probability);
                    break;
                case ScaleType.Category:
                    analysisGraph.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.Category);
                    break;               
            }
            switch (Parameters.Specifications.AxisTypesY) {
                case ScaleType.Linear:
                    analysisGraph.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.Linear);
                    break;
                case ScaleType.Logarithmic:
                    analysisGraph.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.Logarithmic);
                    break;
                case ScaleType.Normal:
                    analysisGraph.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.Normal);
                    break;
                case ScaleType.Probability:
                    analysisGraph.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.Probability);
                    break;
                case ScaleType.Category:
                    analysisGraph.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.Category);
                    break;                
            }
            // The front and back axes are always set to a category scale, regardless of the stored
            // specifications.
            analysisGraph.Options.set_AxisType(ScaleAxis.Front, ScaleType.Category);
            analysisGraph.Options.set_AxisType(ScaleAxis.Back, ScaleType.Category);
            // This and the following index switches share one rule: an index without a case leaves
            // the analysis default.
            switch (Parameters.Specifications.CoordinateSystemIndex) {
                case 0:
                    analysisGraph.Options.CoordinateSystem = PlotCoordinate.Cartesian;
                    break;
                case 1:
                    analysisGraph.Options.CoordinateSystem = PlotCoordinate.Polar;
                    break;
            }
            switch (Parameters.Specifications.XYAxisPositionIndex) {
                case 0:
                    analysisGraph.Options.XYAxisPosition = PlotOrientation.XAxisHorizontal;
                    break;
                case 1:
                    analysisGraph.Options.XYAxisPosition = PlotOrientation.YAxisHorizontal;
                    break;
            }
            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex) {
                case 0:
                    analysisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.Normal;
                    break;
                case 1:
                    analysisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.Notation;
                    break;
                case 2:
                    analysisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.NotationExtended;
                    break;
            }
            switch (Parameters.Specifications.PolynomialOrderIndex) {
                case 0:
                    analysisGraph.Options.PolynomialOrder = PolynomialOrderType.Linear;
                    break;
                case 1:
                    analysisGraph.Options.PolynomialOrder = PolynomialOrderType.Quadratic;
                    break;
                case 2:
                    analysisGraph.Options.PolynomialOrder = PolynomialOrderType.Cubic;
                    break;
                case 3:
                    analysisGraph.Options.PolynomialOrder = PolynomialOrderType.FourthOrder;
                    break;
            }
            switch (Parameters.Specifications.LogBaseIndex) {
                case 0:
                    analysisGraph.Options.LogBase = LogOption.Log10;
                    break;
                case 1:
                    analysisGraph.Options.LogBase = LogOption.Natural;
                    break;
            }

            switch (Parameters.Specifications.DisplayProgressBarIndex) {
                case 0:
                    analysisGraph.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    analysisGraph.Options.DisplayProgressBar = false;
                    break;
            }
            // Sampling uses either an approximate case count or an approximate percentage; the
            // value for the unused method is not sent.
            if (Parameters.Specifications.HistSamplingEnable) {
                analysisGraph.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases) {
                    analysisGraph.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximateNumberOfCases;
                    analysisGraph.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                } else {
                    analysisGraph.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximatePercentOfCases;
                    analysisGraph.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            } else
                analysisGraph.Options.RandomSampling = false;
            // The graphs collection is the node's only result.
            pResultsDocs.Add(analysisGraph.Graphs);
            // Keeps the analysis object reachable until its graphs have been added, so it is not
            // collected while the graphs are still being read from it.
            GC.KeepAlive(analysis);
            // Forces a collection and waits for finalizers so COM wrapper objects that are no
            // longer referenced are released before the node returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion
    }
}
