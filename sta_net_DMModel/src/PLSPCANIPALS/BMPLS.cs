/*
 * Defines a COM-visible data-mining node that gathers variable and option choices from a user,
 * then runs an external MSPC analysis in BMPLS mode and collects the documents it produces. The
 * Parameters object, made of specifications and results, is the shared state that every member
 * reads and writes. event_SelectVariables repeats a variable-selection dialog until the choice is
 * valid or cancelled, then stores the four variable strings and regenerates dependent data. Edit
 * checks the stored variables with CheckVars, edits a copy of the parameters in a WPF dialog, and
 * keeps the copy only on OK. ExecuteModelBase fills the startup dialog, runs the analysis, sets up
 * the results dialog, adds the requested documents, can pass predictions or residuals downstream,
 * and creates a PMML node. _Parameters_GetBatchCodesForScorePlot fills a batch-code picker and
 * writes the picked codes back into the results.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using STATISTICADataMiner;
using STATISTICA;
using STAMSPC;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using AlreRen.DataMinerNodes.Model.Support;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.View.PLSPCANIPALS;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    /// <summary>
    /// Registers the class for COM under a fixed GUID. The CLSID property returns the same value in
    /// braces, so the two must be changed together.
    /// </summary>
    [
    ComVisible(true),
    Guid("c9e2a23e-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ]
    public class BMPLS : PLSPCANIPALSModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.PLSPCANIPALS.IBMPLSModel
    {
        
                
        /// <summary>
        /// Native entry point of sta_mspc.dll using the stdcall convention. ExecuteModelBase passes
        /// the analysis boxed in an object, passes a flag of 3, and reads only
        /// outMaxNumberOfComponents, which it stores as results.NumberOfModels; the integer return
        /// value is not read.
        /// </summary>
        [DllImport("sta_mspc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetNumberOfModels(ref object analysis, ref int outMaxNumberOfComponents, int flag);

        #region IDMNode Members

        /// <summary>
        /// Typed view of the base class's _Parameters. The getter uses "as", so it returns null
        /// when the stored object is of another type, and CheckVars tests for that null before it
        /// reads the specifications. The setter stores any value without checking it.
        /// </summary>
        ViewModel.Nodes.PLSPCANIPALS.BMPLS Parameters
        {
            get { return _Parameters as ViewModel.Nodes.PLSPCANIPALS.BMPLS; }
            set { _Parameters = value; }
        }

        #region IDMNode Members

        /// <summary>
        /// Must match the Guid attribute on the class, written here with braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a23e-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Each read builds a new parameter object with default settings, so every caller gets its
        /// own independent instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS(); }
        }
        /// <summary>
        /// Runs when the user asks to pick variables. The loop works through dialogResultFine: each
        /// pass first sets it to true, and a missing batch or time variable, or fewer than two
        /// predictors, sets it to false so the dialog opens again. If VarSelDialog4 returns false
        /// because the user cancelled, the flag stays true, the loop ends, and the specifications
        /// are left unchanged. If no input data source is connected, the method does nothing.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The event arguments carry this node's parameters. The specifications and results are
            // taken from them, so the new selection is written into the object the dialog is
            // showing.
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS;
            ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications specifications 
                = parameters.Specifications as ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications;

            InputSpreadsheet spreadsheet;

            ViewModel.Nodes.PLSPCANIPALS.BMPLSResults results = parameters.Results 
                as ViewModel.Nodes.PLSPCANIPALS.BMPLSResults;

            bool bResetPreview;
            // Continues only when at least one input data source is connected to the node.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // An exception here is turned into a null spreadsheet, so a failed read and a
                    // missing structure both lead to the same error message below.
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bResetPreview);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }

                // check for valid spreadsheet
                if (spreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
				
                // The column count sets the upper limit on how many variables the third and fourth
                // lists of the dialog may hold.
                int numberOfColumns = spreadsheet.NumberOfVariables;

                #region Specifications

                object oFirstVariable = specifications.FirstVariableString;
                object oSecondVariable = specifications.SecondVariableString;
                object oFourthVariables = specifications.FourthVariableString;
                object oFifthVariables = specifications.FifthVariableString;
                string firstVariableString = null;
                string secondVariableString = null;
                // nMin1 and nMax1 limit the third list, and nMax1 also caps the fourth list. With
                // 12 columns and unstacked data, the third list accepts 0 to 12 variables. With
                // stacked data it needs exactly 1 variable, and the fourth list accepts at most 1,
                // so the two-predictor check below forces both lists to hold one variable each.
                int nMin1 = 0, nMax1 = numberOfColumns;
                if (!specifications.StackedData)
                {
                    // The third and fourth lists get different labels in unstacked and stacked
                    // layouts, while the first two lists always ask for a batch variable and a
                    // time variable.
                    firstVariableString = Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR;
                    secondVariableString = Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR;
                }
                else
                {
                    nMin1 = 1;
                    nMax1 = 1;
                    firstVariableString = Resource.ID_PROCESSVARIABLE;
                    secondVariableString = Resource.ID_MEASUREMENTVARIABLE;
                }
                #endregion

                // The dialog is owned by the native handle of the WPF window that contains the
                // sender. This requires the sender to be a FrameworkElement; the handle is cast to
                // int for the call below.
                var parentWindowhandler = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender))).Handle;
                bool? dialogResultFine;
                // On each pass the ref variables still hold the previous pass's choice, so a
                // dialog reopened after an error shows the user's last selection.
                do
                {
                    // assume it is all fine and let the DLL lead the way to discovery of issue 
                    dialogResultFine = true;

                    // Each of the four groups passes a label, a number, then the minimum and
                    // maximum count of variables, then a ref variable that carries the selection
                    // in and out. Both the batch list and the time list require exactly one
                    // variable.
                    if (DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)parentWindowhandler,
                        FLAGFOR_VARIABLE_DIALOG, false, null,
                        Resource.ID_VARIABLESELECTION_TITLE,

                                    Resource.ID_VARIABLESELECTION_FIRST_BATCHVARIABLE, 0, 1, 1, ref oFirstVariable,
                                    Resource.ID_VARIABLESELECTION_FIRST_TIMEVARIABLE, 0, 1, 1, ref oSecondVariable,
                                    firstVariableString, 1, nMin1, nMax1, ref oFourthVariables,
                                    secondVariableString, 2, 0, nMax1, ref oFifthVariables))
                    {
                        // A missing batch or time variable reopens the dialog without showing a
                        // message.
                        if (oFirstVariable == null || oSecondVariable == null)
                        {
                            dialogResultFine = false;
                        }
                        else
                        {
                            int numberOfVariables4 = 0;
                            int numberOfVariables5 = 0;
                            if (oFourthVariables != null)
                            {
                                // The returned selections are strings, and
                                // NumberOfVariablesSpecifiedBy counts the variables named in each
                                // one.
                                numberOfVariables4 = NumberOfVariablesSpecifiedBy((string)oFourthVariables);
                            }
                            if (oFifthVariables != null)
                            {
                                numberOfVariables5 = NumberOfVariablesSpecifiedBy((string)oFifthVariables);
                            }
                            // Fails when the two predictor lists together hold fewer than two
                            // variables. For example, 1 categorical and 0 continuous predictors
                            // give 1, which shows the error and reopens the dialog, while 0 and 2
                            // pass. The continue jumps to the while test, which sees false and
                            // repeats the loop.
                            if (numberOfVariables4 <= 0 && numberOfVariables5 <= 0 || 
                                numberOfVariables4 + numberOfVariables5 < 2)
                            {
                                // one isn't enough
                                ShowErrorMessage(ErrorMessages.ERROR_ATLEAST_TWOPREDICTORNEEDED);
                                dialogResultFine = false;
                                continue;
                            }

                            if (dialogResultFine == true)
                            {
                                // The display is reset and the new strings are stored before
                                // ResetCommonData and GenerateCommonDefaultData run, so both of
                                // those build their data from the new selection rather than the
                                // old one.
                                specifications.ResetDisplayOnVariableSelection();
                                specifications.FirstVariableString = oFirstVariable as string;
                                specifications.SecondVariableString = oSecondVariable as string;
                                specifications.FourthVariableString = oFourthVariables as string;
                                specifications.FifthVariableString = oFifthVariables as string;

                                this.ResetCommonData(specifications, results);
                                this.GenerateCommonDefaultData(specifications, results);
                            }      

                        }
                    }
                }
                while (dialogResultFine == false);
                
            }
        }
                
        /// <summary>
        /// Opens a dialog for picking the batches shown in the score control chart, listing the
        /// batch variable's codes with earlier picks already ticked. Nothing happens unless a batch
        /// variable is selected. OK replaces SelectedBatchesForScorePlotArray with the ticked
        /// codes, while closing the dialog any other way turns ScoreControlChart off, and
        /// ExecuteModelBase then skips that chart.
        /// </summary>
        public void _Parameters_GetBatchCodesForScorePlot(object sender, System.EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS;
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications specifications = parameters.Specifications;
            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLSResults results = parameters.Results;

            SelectBachCodesDialog oDlgVM = new SelectBachCodesDialog();
            ResultsSelectBatchCodesDlg oDlg = new ResultsSelectBatchCodesDlg();
            
            if (specifications.FirstVariablesCount > 0)
            {
                bool bResetPreview;
                InputSpreadsheet spreadsheet = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bResetPreview);

                // Takes the first column index of the batch list; the selection dialog allows
                // exactly one batch variable.
                int iLearnCol = VariablesStringToIntegerArray(specifications.FirstVariableString)[0];
                string[] codes = null;
                // An empty BatchCodes value and "*" both mean all codes: the restricted list is
                // converted only when something else is given, and otherwise every code of the
                // batch column is read.
                if (!String.IsNullOrEmpty(specifications.BatchCodes) && specifications.BatchCodes != "*")
                {
                    codes = SupportFunctions.ConvertToArray<string>(ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, iLearnCol, specifications.BatchCodes));
                }
                else
                {
                    codes = GetCodesForVariable(iLearnCol);
                }

                oDlgVM.BatchCodeList.Clear();

                if (codes != null)
                {
                    for (int i = 0; i < codes.Length; i++)
                    {
                        MultipleSelectionItem4Var item = new MultipleSelectionItem4Var();
                        item.Content = codes[i];
                        // A code starts ticked only if it is already in the stored score-plot
                        // selection, so reopening the dialog keeps the previous choice.
                        if (results.SelectedBatchesForScorePlotArray != null &&
                            results.SelectedBatchesForScorePlotArray.Length > 0 &&
                            results.SelectedBatchesForScorePlotArray.Contains(codes[i]))
                        {
                            item.IsSelected = true;
                        }
                        oDlgVM.BatchCodeList.Add(item);
                    }
                }

                oDlgVM.Note = Resource.ID_PLSPCANIPALS_SELECTBATCHCODES4SCORE_NOTE;
                oDlg.DataContext = oDlgVM;

                // The handler is attached before ShowDialog, so it runs when the modal dialog
                // closes and reads the ticks from the same view model bound to it.
                oDlg.Closed += new EventHandler((s, args) => { if (oDlg.DialogResult == true) { oDlgVM = oDlg.DataContext as SelectBachCodesDialog;
                    List<string> selectedBatches = new List<string>();
                    foreach (var item in oDlgVM.BatchCodeList)
                    {
                        if (item.IsSelected)
                        {
                            selectedBatches.Add(item.Content);
                        }
                    }

                    // The stored array is replaced as a whole. If nothing is ticked it becomes
                    // empty, and ExecuteModelBase then adds the score control chart without
                    // passing any batch selection.
                    results.SelectedBatchesForScorePlotArray = selectedBatches.ToArray(); } else { results.ScoreControlChart = false; } });

                oDlg.ShowDialog();
            }
        }
        
        /// <summary>
        /// Returns false when any of the four stored variable strings cannot be mapped to columns
        /// of the current input, for example after the input was changed to one without those
        /// names. It returns true when Parameters is null or when every name maps. If the
        /// spreadsheet structure cannot be read, the outer catch shows the message and the method
        /// still returns true.
        /// </summary>
        private bool CheckVars()
        {
            bool accepted = true;
            try
            {
                if (Parameters != null)
                {
                    ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications specifications = Parameters.Specifications;

                    bool bResetPreview;

                    // Names are checked against the structure of the first input, the same one the
                    // selection dialog uses.
                    InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bResetPreview);
                    if (spreadsheet == null)
                    {
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                    }

                    try
                    {
                        // The returned indexes are not kept; only whether a mapping throws
                        // matters, and any throw in the four calls is caught by the inner catch,
                        // which sets the result to false.
                        VariableNamesToVariableIndexes(
                                VariablesStringToArray(specifications.FirstVariableString), spreadsheet, false);

                        VariableNamesToVariableIndexes(
                                VariablesStringToArray(specifications.SecondVariableString), spreadsheet, false);

                        VariableNamesToVariableIndexes(
                                VariablesStringToArray(specifications.FourthVariableString), spreadsheet, false);

                        VariableNamesToVariableIndexes(
                                VariablesStringToArray(specifications.FifthVariableString), spreadsheet, false);
                    }
                    catch
                    {
                        accepted = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            return accepted;
        }

        /// <summary>
        /// Both out flags start false, so only confirming the dialog reports a change. The dialog
        /// edits either a copy of the current parameters or, if the stored variables no longer
        /// match the input, a fresh default set, which drops the stale selection.
        /// </summary>
        protected override void Edit(
                                                  out bool bChangesMade,
                                                  out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The default object is used only when CheckVars fails; otherwise it is replaced by a
            // copy of the current parameters.
            ViewModel.Nodes.PLSPCANIPALS.BMPLS oParams = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS();
            if (CheckVars())
            {
                // Editing a copy means that cancelling the dialog leaves Parameters exactly as it
                // was.
                oParams = Parameters.CreateCopy() as ViewModel.Nodes.PLSPCANIPALS.BMPLS;
            }

            AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications specs = oParams.Specifications as ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications;
            ViewModel.Nodes.PLSPCANIPALS.BMPLSResults results = oParams.Results as ViewModel.Nodes.PLSPCANIPALS.BMPLSResults;

            // Connects the copy's commands to this node before the dialog shows them, so actions
            // taken in the dialog reach this model.
            oParams.WireCommands(this);

            //always unselect Contribution Plots(CPs) and Scores, Variables Ratio plots(SVBs) on showing dialog - Results Tab specific
            results.CPP = false;
            results.SVB = false;

            AlreRen.DataMinerNodes.View.BMPLS dlg = new AlreRen.DataMinerNodes.View.BMPLS();
            dlg.DataContext = oParams;

            // Shown modally over the host's parent window. The node passes itself as
            // IModelUnitTesting to the dialog.
            bool? showDialog = dlg.ShowDialog(HWNDParent, this as IModelUnitTesting);
            if (showDialog.HasValue && showDialog.Value == true)
            {
                // The dialog's DataContext is the edited copy, and it now becomes the node's
                // parameters. Both flags report that the output must be rebuilt.
                Parameters = dlg.DataContext as ViewModel.Nodes.PLSPCANIPALS.BMPLS;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        

        /// <summary>
        /// This method is where the statistical calculations are performed
        /// </summary>
        /// <param name="DataMiner">DataMinerHelper object that has useful methods for performing DataMining tasks</param>
        /// <param name="pThisNode">The current DataMinerNode object</param>
        /// <param name="inputDescriptorArray">A 1-D array containing the addresses of all input data sources (spreadsheets).</param>
        /// <param name="pResultsDocs">A CStaDocCollection object which has methods to add Statistica Documents (spreadsheets,graphs,reports) to the output.</param>
        /// <param name="ppOutputData">Address of output streams that are then connected downstream</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                        STATISTICADataMiner.DataMinerNode pThisNode,
                                        object inputDescriptorArray,
                                        StaDocCollection pResultsDocs,
                                        out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Stays null unless the output document type asks for predictions or residuals and
            // they are produced below.
            ppOutputData = null;
            // Validate input
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // Problem on PPN side
                ppOutputData = null;
                return;
            }

            InputDescriptor sourceDescriptor = null;
            // Only a single input is accepted as the source. With zero inputs, or more than one,
            // sourceDescriptor stays null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                sourceDescriptor = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
            }

            // If the stored variables do not match the input, default parameters are used instead.
            // When their four variable strings are empty or null, the length test below fails and
            // VARIABLES_NOT_SELECTED is thrown.
            if (CheckVars() == false)
            {
                Parameters = new AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLS();
            }

            try
            {
                // The code reads oMSPCAnalysis.Dialog again after each Run and expects a new
                // dialog object each time: first MSPCStartup, then BMPLSStartup after the analysis
                // type is set and run, then BMPLSResults after the options are set and run.
                global::STATISTICA.Analysis oMSPCAnalysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.atSTAMSPC, sourceDescriptor);

                STAMSPC.MSPCStartup oMSPCStartup = oMSPCAnalysis.Dialog as STAMSPC.MSPCStartup;
                //Set Analysis Type BMPLS = 3
                oMSPCStartup.TypeOfAnalysis = MSPCTypeOfAnalysis.spcsaBMPLS;

                oMSPCAnalysis.Run();

                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLSSpecifications specifications = Parameters.Specifications;
                AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS.BMPLSResults results = Parameters.Results;
                // Joins the batch, time, fourth and fifth variable strings with " | " separators
                // into the single Variables value that the startup dialog takes.
                string vPrevString = String.Format("{0} | {1} | {2} | {3} ",
                        specifications.FirstVariableString,
                        specifications.SecondVariableString,
                        specifications.FourthVariableString,
                        specifications.FifthVariableString);       
                // With all four strings empty the format gives " |  |  |  ", which is exactly 10
                // characters, so the length must exceed 10 to show that at least one variable was
                // selected.
                if (vPrevString.Length > 10)
                { 
                    // The subset is applied only when the node's selection condition exists and is
                    // enabled. Include rules are copied only when SelectAll is off, while exclude
                    // rules are always copied.
                    AlreRen.DataMinerNodes.ViewModel.SelectionCondition selectionCondition = Parameters.SelectionCondition as AlreRen.DataMinerNodes.ViewModel.SelectionCondition;
                    if (selectionCondition != null && selectionCondition.Enabled) {
                        // let's apply a subset
                        global::STATISTICA.SelectionCondition subset = oMSPCAnalysis.SelectionCondition;
                        if (subset != null) {
                            subset.Enabled = true;
                            if (!selectionCondition.SelectAll) {
                                subset.IncludeList = selectionCondition.IncludeList;
                                subset.IncludeExpression = selectionCondition.IncludeExpression;
                            }
                            subset.ExcludeList = selectionCondition.ExcludeList;
                            subset.ExcludeExpression = selectionCondition.ExcludeExpression;
                        }
                    }

                    // Setup the BM-PLS startup options
                    STAMSPC.BMPLSStartup oPLSStartup = oMSPCAnalysis.Dialog as STAMSPC.BMPLSStartup;
                    // The COM properties here take -1 as the boolean true value, as the COM
                    // VARIANT_BOOL convention does. Options that are off are left at the dialog's
                    // own setting.
                    if (specifications.StackedData)
                    {
                        oPLSStartup.StackedData = -1;
                    }
                    oPLSStartup.set_Variables(vPrevString);

                    /* Decide about BatchCodes parameter. 
                    BatchCodes variable is obligatory when StackedData = FALSE.
                    When DataFormat = Stacked, then set BatchCodes. */
                    if (specifications.FirstVariablesCount > 0 && !String.IsNullOrEmpty(specifications.FirstVariableCode))
                    {
                        // The batch, time and factor codes all follow the same rule: a code is
                        // sent only when its variable list is not empty, and a code given with an
                        // empty list throws before the analysis runs. An empty code is simply not
                        // sent.
                        oPLSStartup.set_BatchCodes(specifications.FirstVariableCode);
                    }
                    else if (specifications.FirstVariablesCount == 0 && !String.IsNullOrEmpty(specifications.FirstVariableCode))
                    {
                        throw new Exception(ErrorMessages.ERR_PLSPCANIPALS_BATCHCODESVALIDATIONMSG);
                    }

                    /* Decide about TimeCodes parameter. 
                    TimeCodes variable is obligatory when IsRawData = FALSE.
                    When DataFormat = Stacked - select it and set TimeCodes. */
                    if (specifications.SecondVariablesCount > 0 && !String.IsNullOrEmpty(specifications.SecondVariableCode))
                    {
                        // Same rule as for batch codes, applied to the time variable list.
                        oPLSStartup.set_TimeCodes(specifications.SecondVariableCode);
                    }
                    else if (specifications.SecondVariablesCount == 0 && !String.IsNullOrEmpty(specifications.SecondVariableCode))
                    {
                        throw new Exception(ErrorMessages.ERR_PLSPCANIPALS_TIMECODESVALIDATIONMSG);
                    }

                    
                    if (specifications.FourthVariablesCount > 0 && !String.IsNullOrEmpty(specifications.FourthVariableCode))
                    {
                        // Same rule again, applied to the fourth variable list.
                        oPLSStartup.set_FactorCodes(specifications.FourthVariableCode);
                    }
                    else if (specifications.FourthVariablesCount == 0 && !String.IsNullOrEmpty(specifications.FourthVariableCode))
                    {
                        throw new Exception(ErrorMessages.ERR_PLSPCANIPALS_FACTORCODESVALIDATIONMSG);
                    }

                    // if Data format is Alligned - select it and set IsRawData to TRUE and NumberOfTimeIntervals
                    if (specifications.IsRawData)
                    {
                        // The number of time intervals is sent only for raw data; otherwise the
                        // dialog keeps its own value.
                        oPLSStartup.IsRawData = -1;
                        oPLSStartup.NumberOfTimeIntervals = specifications.NumberOfTimeIntervals;
                    }

                    //Max Iterations
                    oPLSStartup.MaxIterations = specifications.MaxIterations;
                    //Epsilon of convergence
                    oPLSStartup.EpsilonOfConvergence = specifications.EpsilonOfConvergence;
                    //if AutoFit by Cross Validation is selected
                    if (specifications.AutoFitByCrossValidation)
                    {
                        // The component-count modes are tested in order, and only the first one
                        // that is true is sent. If both AutoFitByCrossValidation and
                        // FixedNumberOfComponents are true, NumberOfComponents is never set.
                        oPLSStartup.AutoFitByCrossValidation = -1;
                    } // else if Fixed number of components
                    else if (specifications.FixedNumberOfComponents)
                    {
                        oPLSStartup.FixedNumberOfComponents = -1;
                        oPLSStartup.NumberOfComponents = specifications.NumberOfComponents;
                    }//else if minimum Eigenvalue limit
                    else if (specifications.MinEigenvalueLimit)
                    {
                        oPLSStartup.MinEigenvalueLimit = -1;
                        oPLSStartup.EigenvalueLimit = specifications.EigenvalueLimit;
                    }
                    // if cross validation is by Mean Square Residual
                    if(specifications.VFoldCrossValidation)
                    {
                        // The fold count and random seed apply only to v-fold cross-validation. If
                        // neither cross-validation flag is set, the dialog's own default is kept.
                        oPLSStartup.VFoldCrossValidation = -1;
                        oPLSStartup.NumberOfCrossValidationFolds = specifications.NumberOfCrossValidationFolds;
                        oPLSStartup.RandomSeedOfCrossValidation= specifications.RandomSeedOfCrossValidation;
                    }// else if cross validation is turned off
                    else if (specifications.CrossValidationOff)
                    {
                        oPLSStartup.CrossValidationOff = -1;
                    }
                    //Build scaling mode
                    if (specifications.DoNotScaleVariables)
                    {
                        // At most one scaling mode is sent, with DoNotScaleVariables taking
                        // priority over UnitStandardDeviations.
                        oPLSStartup.DoNotScaleVariables = -1;
                    } //else if Scale to standard deviations = 1 for all process variables and measurement variables
                    else if (specifications.UnitStandardDeviations)
                    {
                        oPLSStartup.UnitStandardDeviations = -1;
                    }
                    //Minimum percentage of valid cases
                    oPLSStartup.MinPercentageOfValidCases = specifications.MinPercentageOfValidCases;
                    //Minimum percentage of valid variables
                    oPLSStartup.MinPercentageOfValidVars = specifications.MinPercentageOfValidVars;
                    //If apply memory limit is selected
                    if (specifications.ApplyMemoryLimit)
                    {
                        oPLSStartup.ApplyMemoryLimit = -1;
                        // The memory limit is converted to double for the COM property and is sent
                        // only when ApplyMemoryLimit is on.
                        oPLSStartup.MemoryLimitInMB = (Double)specifications.MemoryLimitInMB;
                    }
                    
                    
                    // Rum the Analysis
                    oMSPCAnalysis.Run();

                    // Everything below runs only if the second Run leaves the results dialog. If
                    // it leaves any other dialog, no documents are added and the no-results check
                    // at the end is skipped.
                    if (oMSPCAnalysis.Dialog is STAMSPC.BMPLSResults)
                    {
                        STAMSPC.BMPLSResults oPLSResults = oMSPCAnalysis.Dialog as STAMSPC.BMPLSResults;

                        // Configure output 

                        // TSquareLimit
                        oPLSResults.TSquareControlLimit = (Double)results.TSquareControlLimit;
                        // The warning limit is sent only when warnings are on; the control limit
                        // is always sent.
                        if (results.TSquareWarning)
                        {
                            oPLSResults.TSquareWarning = -1;
                            oPLSResults.TSquareWarningLimit = results.TSquareWarningLimit;
                        }

                        // Auto Fit More Components
                        if (results.AutoFitMoreComponents)
                        {
                            // Called before any document is read from oPLSResults, so every
                            // document below is taken after the extra components are added.
                            oPLSResults.AutoFitMoreComponents();
                        }

                        // By Default Variables are sorted by their importance
                        if (!results.SortVariablesByImportance)
                        {
                            // The value is written only to turn sorting off.
                            oPLSResults.SortVariablesByImportance = 0;
                        }

                        // These documents are added only when the model fitted at least one
                        // component.
                        if (oPLSResults.FittedNumberOfComponents > 0)
                        {
                            // Summary
                            if (results.Summary)
                            {
                                pResultsDocs.Add(oPLSResults.Summary);
                            }

                            // Summary View
                            if (results.SummaryView)
                            {
                                pResultsDocs.Add(oPLSResults.SummaryView);
                            }

                            // Spreadsheet of Importance of Predictors
                            if (results.SpreadsheetOfImportanceOfPredictors)
                            {
                                pResultsDocs.Add(oPLSResults.SpreadsheetOfImportanceOfPredictors);
                            }

                            // Graph of Importance of Predictors
                            if (results.GraphOfImportanceOfPredictors)
                            {
                                pResultsDocs.Add(oPLSResults.GraphOfImportanceOfPredictors);
                            }

                            // T-Square Chart
                            if (results.TSquareChart)
                            {
                                pResultsDocs.Add(oPLSResults.TSquareChart);
                            }

                            // T-Square Spreadsheet
                            if (results.TSquareSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.TSquareSpreadsheet);
                            }

                            // SPE Chart
                            if (results.SPEQChart)
                            {
                                pResultsDocs.Add(oPLSResults.SPEQChart);
                            }

                            // SPE Spreadsheet
                            if (results.SPEQSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.SPEQSpreadsheet);
                            }
                        }

                        //If Comput score limit from std dev is true
                        if (results.ComputeScoreLimitFromStdDev)
                        {
                            // At most one score-limit mode is sent, with the standard-deviation
                            // mode taking priority. These settings and the score limits are
                            // applied before the score and contribution documents below are read.
                            oPLSResults.ComputeScoreLimitFromStdDev = -1;
                        }// else if compute score limits from nominal confidence
                        else if (results.ComputeScoreLimitFromP)
                        {
                            oPLSResults.ComputeScoreLimitFromP = -1;
                        }

                        //Score control limit
                        oPLSResults.ScoreControlLimit = results.ScoreControlLimit;

                        //If Score warning is selected
                        if (results.ScoreWarning)
                        {
                            oPLSResults.ScoreWarning = -1;
                            oPLSResults.ScoreWarningLimit = results.ScoreWarningLimit;
                        }

                        //Select required components
                        if ((results.FirstListOfComponents == null || results.FirstListOfComponents.Count == 0) &&
                            (results.SecondListOfComponents == null || results.SecondListOfComponents.Count == 0))
                        {
                            // When both component lists are empty, for example on the first run,
                            // the native call supplies the number of models and the lists are
                            // built from it. The first two entries become the default choices:
                            // with 3 models the indexes are 0 and 1, and with 1 model they are 0
                            // and -1, which later stops the score scatterplots. In this branch no
                            // component selection is sent to the results dialog.
                            object o = oMSPCAnalysis;
                            int n = -1;
                            GetNumberOfModels(ref o, ref n, 3);
                            results.NumberOfModels = n;
                            results.PopulateComponentLists();
                            results.SelectedFirstListOfComponentsIndex = 0;
                            if (results.NumberOfModels > 1)
                            {
                                results.SelectedSecondListOfComponentsIndex = 1;
                            }
                            else
                            {
                                results.SelectedSecondListOfComponentsIndex = -1;
                            }
                        }
                        else
                        {
                            // Otherwise the stored selections are sent, each one only when it is
                            // not empty.
                            if (!String.IsNullOrEmpty(results.SelectedFirstListOfComponents))
                            {
                                oPLSResults.set_SelectedFirstListOfComponents(results.SelectedFirstListOfComponents);
                            }
                            if (!String.IsNullOrEmpty(results.SelectedSecondListOfComponents))
                            {
                                oPLSResults.set_SelectedSecondListOfComponents(results.SelectedSecondListOfComponents);
                            }
                        }
                        //Compute contribution plots with respect to
                        oPLSResults.set_ContributionBatch(results.ContributionBatch);

                        // Check time points array for validity
                        if (!ValidateTimeCodes(sourceDescriptor.DataSource, specifications))
                        {
                            // The time-code list is validated against the data source before
                            // TimeCodeArray is indexed with SelectedTimeCodeIndex in the next
                            // statement.
                            throw new System.Exception(ErrorMessages.ERR_PLSPCANIPALS_TIMECODELISTVALIDATIONMSG);
                        }

                        // Compute contribution for time point
                        oPLSResults.set_SelectedTimeCode(specifications.TimeCodeArray[results.SelectedTimeCodeIndex]);

                        if (oPLSResults.FittedNumberOfComponents > 0)
                        {
                            // Contribution plots
                            if (results.ContributionPlot)
                            {
                                pResultsDocs.Add(oPLSResults.ContributionPlot);
                            }

                            // Contribution Spreadsheet
                            if (results.ContributionSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.ContributionSpreadsheet);
                            }

                            // Scatterplots need at least two fitted components and a valid
                            // selection in both component lists. For example, with one model the
                            // second index of -1 stops them, while line plots and spreadsheets are
                            // still added.
                            if (oPLSResults.FittedNumberOfComponents > 1
                                && results.FirstListOfComponents != null && results.FirstListOfComponents.Count > 0 && results.SelectedFirstListOfComponentsIndex >= 0
                                && results.SecondListOfComponents != null && results.SecondListOfComponents.Count > 0 && results.SelectedSecondListOfComponentsIndex >= 0)
                            {
                                // Scatterplots of Scores
                                if (results.ScatterplotsOfScores)
                                {
                                    pResultsDocs.Add(oPLSResults.ScatterplotsOfScores);
                                }

                                // Scatterplot Spreadsheet
                                if (results.ScoreScatterSpreadsheet)
                                {
                                    pResultsDocs.Add(oPLSResults.ScoreScatterSpreadsheet);
                                }

                                // Scatterplots of Loadings
                                if (results.ScatterplotsOfLoadings)
                                {
                                    pResultsDocs.Add(oPLSResults.ScatterplotsOfLoadings);
                                }
                            }
                            //LineplotsOfScores
                            if (results.LineplotsOfScores)
                            {
                                pResultsDocs.Add(oPLSResults.LineplotsOfScores);
                            }

                            // Score Control Spreadsheet
                            if (results.ScoreControlSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.ScoreControlSpreadsheet);
                            }
                            // LineplotsOfLoadings
                            if (results.LineplotsOfLoadings)
                            {
                                pResultsDocs.Add(oPLSResults.LineplotsOfLoadings);
                            }
                        }
                        // Score Control Chart
                        if (results.ScoreControlChart)
                        {
                            // The batch selection is passed only when it is not empty. The chart
                            // is added in either case.
                            if (results.SelectedBatchesForScorePlotArray != null && results.SelectedBatchesForScorePlotArray.Length > 0)
                            {
                                oPLSResults.set_SelectedBatchesForScorePlot(SupportFunctions.ArrayToObjectArray<string>(results.SelectedBatchesForScorePlotArray));
                            }
                            pResultsDocs.Add(oPLSResults.ScoreControlChart);
                        }
                        // Score Control Chart Spreadsheet
                        if (results.ScoreControlChartSheet)
                        {
                            pResultsDocs.Add(oPLSResults.ScoreControlChartSheet);
                        }
                        // Display Text Labels
                        if (results.DisplayTextLabels)
                        {
                            // The label setting is written in both cases, so the results dialog
                            // never keeps a value left over from earlier.
                            oPLSResults.DisplayTextLabels = -1;
                        }
                        else
                        {
                            oPLSResults.DisplayTextLabels = 0;
                        }

                        // Value validation
                        if (results.ConstantForTrajectoryControlLimits < 0)
                        {
                            // Both trajectory constants must be zero or more, and the control
                            // constant must not be smaller than the warning constant. For example,
                            // control 3 with warning 2 passes, while control 2 with warning 3
                            // throws.
                            throw new COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_CONTROL_LIMIT);
                        }
                        if (results.ConstantForTrajectoryWarningLimits < 0)
                        {
                            throw new COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_INVALID_WARNING_LIMIT);
                        }
                        if (results.ConstantForTrajectoryControlLimits < results.ConstantForTrajectoryWarningLimits)
                        {
                            throw new COMException(ErrorMessages.ERROR_PLSPCANIPALS_TRAJECTORY_LIMITS_VALIDATION);
                        }
                        if (results.TrajectoryLimitsAsRegions)
                        {
                            oPLSResults.TrajectoryLimitsAsRegions = 1;
                        }
                        // The control constant is always sent, while the warning constant is sent
                        // only when warning limits are added.
                        oPLSResults.ConstantForTrajectoryControlLimits = results.ConstantForTrajectoryControlLimits;
                        if (results.AddTrajectoryWarningLimits)
                        {
                            oPLSResults.AddTrajectoryWarningLimits = 1;
                            oPLSResults.ConstantForTrajectoryWarningLimits = results.ConstantForTrajectoryWarningLimits;
                        }

                        if (specifications.FifthVariablesCount > 0)
                        {
                            // TrajectoryVariableIndex picks a name from the fifth variable list,
                            // so index 1 selects the second name in that list. This is done only
                            // when the list holds at least one variable.
                            oPLSResults.set_TrajectoryVariable((VariablesStringToArray(specifications.FifthVariableString))[results.TrajectoryVariableIndex]);
                        }

                        // Variable Trajectory plot
                        if (results.SelectedBatchesForTrajectoryPlotArray != null && results.SelectedBatchesForTrajectoryPlotArray.Length > 0)
                        {
                            // The trajectory plot needs a non-empty batch selection. The
                            // trajectory spreadsheet below is added without it.
                            oPLSResults.SelectedBatchesForTrajectoryPlot = SupportFunctions.ArrayToObjectArray<string>(results.SelectedBatchesForTrajectoryPlotArray);
                            if (results.VariableTrajectoryPlot)
                            {
                                pResultsDocs.Add(oPLSResults.VariableTrajectoryPlot);
                            }
                        }

                        // Variable Trajectory Spreadsheet
                        if (results.VariableTrajectorySpreadsheet)
                        {
                            pResultsDocs.Add(oPLSResults.VariableTrajectorySpreadsheet);
                        }

                        //Number of Eigenvalues, X and Y loadings and scores in the output spreadsheets (-1 to skip spreadsheet creation
                        oPLSResults.NumberOfEigenvaluesToPlot = results.NumberOfEigenvaluesToPlot;
                        // Print the actual variable values
                        if (oPLSResults.FittedNumberOfComponents > 0)
                        {
                            // The output scale is written only to turn it on.
                            if (results.UseOriginalScale)
                            {
                                oPLSResults.UseOriginalScale = -1;
                            }

                            // Predictions
                            if (results.Predictions || Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                            {
                                // The predictions document is read once and reused both for the
                                // downstream output and for the results list. Because
                                // OutputDocumentType holds a single value, at most one of the
                                // prediction and residual blocks sets ppOutputData.
                                object obj = oPLSResults.Predictions;
                                if (Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Predictions)
                                {
                                    ppOutputData = GenerateDownstreamDoc(obj);
                                }
                                if (results.Predictions)
                                {
                                    pResultsDocs.Add(obj);
                                }
                                obj = null;
                            }

                            //Residuals
                            if (results.Residuals || Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                            {
                                // Same pattern as for predictions, applied to the residuals
                                // document.
                                object obj = oPLSResults.Residuals;
                                if (Parameters.OutputDocumentType == ViewModel.Nodes.PLSPCANIPALS.PLSPCAOutDocTypes.Residuals)
                                {
                                    ppOutputData = GenerateDownstreamDoc(obj);
                                }
                                if (results.Residuals)
                                {
                                    pResultsDocs.Add(obj);
                                }
                                obj = null;
                            }

                            // Descriptive statistics
                            if (results.DescriptiveStatistics)
                            {
                                // Each of the following documents is added on its own flag, and
                                // only when at least one component was fitted.
                                pResultsDocs.Add(oPLSResults.DescriptiveStatistics);
                            }

                            // Scaled data
                            if (results.ScaledData)
                            {
                                pResultsDocs.Add(oPLSResults.ScaledData);
                            }

                            // X Score Spreadsheet
                            if (results.XScoreSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.XScoreSpreadsheet);
                            }

                            // Y Score Spreadsheet
                            if (results.YScoreSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.YScoreSpreadsheet);
                            }

                            // Coefficients Spreadsheet
                            if (results.Coefficients)
                            {
                                pResultsDocs.Add(oPLSResults.Coefficients);
                            }

                            // X Weight Spreadsheet
                            if (results.XWeightSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.XWeightSpreadsheet);
                            }

                            // Loading(p) Spreadsheet
                            if (results.LoadingSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.LoadingSpreadsheet);
                            }

                            // Eigenvalues
                            if (results.Eigenvalues)
                            {
                                pResultsDocs.Add(oPLSResults.Eigenvalues);
                            }

                            // Scree plot of eigenvalues
                            if (results.ScreePlotOfEigenvalues)
                            {
                                pResultsDocs.Add(oPLSResults.ScreePlotOfEigenvalues);
                            }

                            // Deviation to model Spreadsheet
                            if (results.DToModelSpreadsheet)
                            {
                                pResultsDocs.Add(oPLSResults.DToModelSpreadsheet);
                            }

                            // Lineplot of Deviation to model
                            if (results.LineplotsOfDToModel)
                            {
                                pResultsDocs.Add(oPLSResults.LineplotsOfDToModel);
                            }

                            // Barchart of deviation to model
                            if (results.BarChartOfDToModel)
                            {
                                pResultsDocs.Add(oPLSResults.BarChartOfDToModel);
                            }
                        }

                        // PMML Report - it doesn't come into play for models fitted with zero components
                        StaDocuments scriptReports = null;
                        try
                        {
                            // An exception while reading the PMML code is treated as if no code
                            // were produced.
                            scriptReports = oPLSResults.CodeGeneratorPMML as StaDocuments;
                        }
                        catch (Exception)
                        {
                            scriptReports = null;
                        }
                        if (scriptReports != null && scriptReports.Count > 0)
                        {
                            if (results.PMML)
                            {
                                // The PMML report is added to the results only when requested. The
                                // deployment node below is created whenever a report exists, even
                                // if the report is not added.
                                pResultsDocs.Add(oPLSResults.CodeGeneratorPMML);
                            }

                            // Get the actual report
                            Report report = scriptReports[1] as Report;

                            // Select all the text in the report and save it as PMML later
                            report.SelectAll();
                            // Selecting all the text and then reading SelectionText gives the
                            // whole report body, which is passed as the script for the PMML node.
                            object script = report.SelectionText;

                            // Create PMML node
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref script,
                                DataMinerModelBase.MSPCDeploymentNodeIdentifier, true, null, null, null, null, null, null, null);
                        }
                        // A run with no documents and no downstream output throws. A run that
                        // produces output with zero fitted components only shows a warning.
                        if (pResultsDocs.Count == 0 && ppOutputData == null)
                        {
                            throw new Exception(ErrorMessages.WARNING_PPN_NORESULTS);
                        }
                        else if (pResultsDocs.Count > 0 || ppOutputData != null)
                        {
                            if (oPLSResults.FittedNumberOfComponents == 0)
                                ShowWarningMessage(ErrorMessages.WANRING_PPN_NARESULTS);
                        }
                    }
                    // Keeps the analysis object reachable until this point, so it is not collected
                    // while its dialogs and documents are still in use above.
                    GC.KeepAlive(oMSPCAnalysis);
                }
                else
                {
                    throw new Exception(ErrorMessages.VARIABLES_NOT_SELECTED);
                }
            }
            catch (Exception ex)
            {
                // Any exception is thrown again as a plain Exception that carries only the
                // message. The original exception type and its stack trace do not reach the
                // caller.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on both success and failure. It forces a garbage collection and waits for
                // finalizers, which releases the COM wrappers created during the run before the
                // method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        #region IDMNode Members

        public DMNodePlacement Placement 
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; } // we must be a batch process to be able to compute scores on the fly for deployment node
        }

        #endregion
        #endregion

        #region Constructor
        public BMPLS()
        {
        }
        #endregion
    }
}
