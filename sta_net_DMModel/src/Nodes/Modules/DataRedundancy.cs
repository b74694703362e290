/*
 * Implements a Data Miner transform node that checks continuous variables, and optionally
 * categorical ones, for redundancy. The variables come from one of two places. One is the user's
 * own selection, with ThirdVariableString holding the continuous list and SecondVariableString the
 * categorical list. The other, used when UsePreviousVariableSelection is set, is the predictor and
 * dependent lists of the incoming input descriptor. Edit shows a copy of the parameters in a
 * dialog, served by two handlers: event_SelectVariables picks variables, and
 * _Parameters_OpenVarCorrelationDlg previews the matrices and records the variables the user
 * excludes in specs.RemovedVariables. ExecuteModelBase validates the selection, feeds the lists
 * into a RedundancyCheck object and adds each produced spreadsheet to the results. It then removes
 * redundant variables, either automatically or from RemovedVariables, and sets the output dataset
 * according to OutputDocumentType.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using STATISTICADataMiner;
using System.Linq;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes;
using System.Windows.Interop;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.Model.Nodes.DataPreperation;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using STANonparametrics;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules
{
    /// <summary>
    /// Exposes the node to COM under a fixed GUID with no generated class interface; the CLSID
    /// property below returns the same GUID in braced form.
    /// </summary>
    [
        ComVisible(true),
        Guid("c9e2a29f-3d45-11d4-9ff4-00c04fa0d540"), 
        ClassInterface(ClassInterfaceType.None)
    ]
    public class DataRedundancy : DataPreperationModelBase,
        AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.IDataRedundancyModel, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Returns the Guid attribute's value wrapped in braces; the two strings describe the same
        /// class.
        /// </summary>
        public String CLSID
        {
            get { return "{c9e2a29f-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Hides the base Parameters with a typed view of the shared _Parameters field; the getter
        /// uses "as", so it yields null when _Parameters holds another type, a case
        /// ExecuteModelBase turns into an error.
        /// </summary>
        protected new AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancy Parameters
        {
            get { return this._Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancy; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Builds a fresh default view model on every read, so each caller gets its own instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancy(); }
        }


        /// <summary>
        /// Reports this node to Data Miner as a transform, placed between a data source and later
        /// nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementTransform; }
        }

        /// <summary>
        /// Converts Variables list to array of indexes
        /// </summary>
        /// <param name="Variables">List of variables</param>
        /// <param name="pVirtualSpreadsheet">VirtualSpreadsheetVariable</param>
        /// <returns>array of Variable indexes</returns>
        internal int[] VariableNamesToVariableIndexesLocal(string[] Variables, InputSpreadsheet pVirtualSpreadsheet)
        {
            // Adds no logic of its own; it makes the inherited conversion reachable from other
            // types in this assembly.
            return VariableNamesToVariableIndexes(Variables, pVirtualSpreadsheet);
        }

        /// <summary>
        /// Runs the variable selection dialog for the current VarType and writes the chosen lists
        /// back into the specs. It requires e.Parameters to be a DataRedundancySpecs and the node
        /// to have at least one input data source; with no input it returns without doing anything.
        /// The dialog reopens until the user either cancels or confirms a selection holding at
        /// least one variable.
        /// </summary>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // A null here, meaning the arguments carried another type, leads to the error message
            // in the else branch at the end.
            var specs = e.Parameters as  AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancySpecs;
            if (specs != null)
            {
                bool bChanesMade = false;
                int numberofVars = 0;
                int num = 0;
                // check that data has been executed
                InputSpreadsheet pStructure;
                // Uses the nearest ancestor Window of the sender as the owner of the selection
                // dialog; the cast throws if the sender is not a FrameworkElement.
                var winInteropHelper = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                var windowHandle = winInteropHelper.Handle;
                object Variables = null;
                object varlist = null;
                // With no connected input there is nothing to list, so the method ends silently.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    // Get the input spreadsheet structure
                    try
                    {
                        // Any failure while reading the structure is turned into null and reported
                        // once by the check below.
                        pStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr,
                            1, out bChanesMade);
                    }
                    catch (Exception)
                    {
                        pStructure = null;
                    }

                    if (pStructure == null)
                    {
                        // This is a major issue that shouldn't ever happen
                        ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                        return;
                    }


                    // The variable count of the input becomes the upper bound handed to the
                    // selection dialogs.
                    numberofVars = pStructure.NumberOfVariables;

                    // Seeds the dialogs with the current selections: Variables carries the
                    // continuous list (ThirdVariableString), and in mixed mode varlist carries the
                    // categorical list (SecondVariableString).
                    if (specs.SecondVariableString != null)
                    {
                        Variables = specs.ThirdVariableString;
                    }
                    if (specs.VarType == (int)VarType.ContAndCatVars && specs.ThirdVariableString != null)
                    {
                        varlist = specs.SecondVariableString;
                    }

                    // The flag is set to true at the start of each pass and cleared only when the
                    // user confirms an empty selection. Cancelling therefore ends the loop, while
                    // pressing OK with nothing chosen shows a warning and opens the dialog again.
                    do
                    {
                        bChanesMade = true;
                        bool SelectVariablesResult = false;

                        // ContVars opens the one-list dialog and ContAndCatVars the two-list
                        // dialog. Any other VarType leaves SelectVariablesResult false, so the
                        // loop ends after one pass with nothing changed.
                        if (specs.VarType == (int)VarType.ContVars)
                        {
                            //dialog sel1
                            SelectVariablesResult = DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                1,
                                (int) windowHandle,
                                FLAGFOR_VARIABLE_DIALOG,
                                null,
                                Resource.ID_DATAHEALTHCHECK_VARSELECT1LIST
                                , Resource.ID_DATAHEALTHCHECK_VARSELECT1LISTVARS
                                , 0
                                , 1
                                , numberofVars
                                , ref Variables);
                        }
                        else if (specs.VarType == (int)VarType.ContAndCatVars)
                        {
                            //dialog sel2

                            SelectVariablesResult = DataMinerHelper.VarSelDialog2(ThisNodePtr,
                                1,
                                (int)windowHandle, FLAGFOR_VARIABLE_DIALOG,
                                false,
                                null,
                                Resource.ID_DATAHEALTHCHECK_VARSELECT2LIST,
                                Resource.ID_DATAHEALTHCHECK_VARSELECTCONTVARS,
                                2, 0, numberofVars,
                                ref Variables,

                                Resource.ID_DATAHEALTHCHECK_VARSELECTCATVARS,
                                1, 0, numberofVars,
                                ref varlist);
                        }

                        // Only a confirmed dialog updates the specs; the lists stay as they were
                        // on cancel.
                        if (SelectVariablesResult)
                        {
                            // num counts the variables chosen across both lists. For example, 3
                            // continuous and 0 categorical variables give 3, which ends the loop;
                            // 0 and 0 give 0, which triggers the warning.
                            num = 0;
                            if (Variables != null)
                            {
                                num += NumberOfVariablesSpecifiedBy(Variables);
                                specs.ResetDisplayOnVariableSelection();
                                specs.ThirdVariableString = Variables as string;
                                specs.ContinousVariables = string.Empty;
                                specs.ContinousVariables = Variables as string;
                            }
                            // Categorical results are stored only in mixed mode, into both
                            // SecondVariableString and CategoricalVariables.
                            if (specs.VarType == (int)VarType.ContAndCatVars && varlist != null)
                            {
                                num += NumberOfVariablesSpecifiedBy(varlist);
                                specs.ResetDisplayOnVariableSelection();
                                specs.SecondVariableString = varlist as string;
                                specs.CategoricalVariables = string.Empty;
                                specs.CategoricalVariables = varlist as string;
                            }
                            if (num == 0)
                            {
                                ShowWarningMessage(Resource.ID_DATAHEALTHCHECK_SelectAtLeastOneVariable);
                                bChanesMade = false;
                            }
                        }
                    }
                    while (!bChanesMade);

                    // After the loop, the view is refreshed and any removal list from an earlier
                    // preview is discarded, whatever the loop's outcome.
                    specs.NotifyView();
                    specs.RemovedVariables = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Runs the Nonparametrics rank correlation analysis on pInputData and returns the first
        /// spreadsheet of its Spearman results. The variables are either the user's continuous
        /// selection or the input descriptor's continuous predictors followed by its continuous
        /// dependents. After that, every marked cell in the leading varCount by varCount block gets
        /// font color value 255.
        /// </summary>
        private global::STATISTICA.Spreadsheet GetSpearmanRankSpr(AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancySpecs specs, InputDescriptor pInputData)
        {
            // The analysis is created on the node's own application object and takes the input
            // descriptor as its data.
            global::STATISTICA.Analysis analysis = ThisNodePtr.Application.Application.Analysis(AnalysisIdentifier.NonparametricsIdentifier, pInputData);
            (analysis.Dialog as STANonparametrics.NonStartup).NonparametricStatistics = STANonparametrics.NonStatistics.Rankcorrel;
            // The cast below relies on Run having advanced the analysis from the startup dialog to
            // the rank correlations dialog; any other dialog type makes dlg null.
            analysis.Run();

            var dlg = analysis.Dialog as STANonparametrics.NonRankCorrelations;
            string strIndependentVarList = string.Empty;
            string[] contVarList = new string[0];
            if (!specs.UsePreviousVariableSelection)
            {
                // Formatting with "{0}" turns a null selection into an empty string, which skips
                // the set_Variables call below.
                strIndependentVarList = string.Format("{0}", specs.ThirdVariableString);
            }
            else
            {
                // In previous-selection mode the descriptor's continuous predictors and continuous
                // dependents are joined, as their string forms, in that order.
                if (pInputData.get_ContinuousPredictors() != null && pInputData.get_ContinuousPredictors().Length > 0)
                {
                    var inputContinuousPredictors = pInputData.get_ContinuousPredictors()
                        .OfType<object>()
                        .Select(o => o.ToString());

                    contVarList = contVarList.Concat<string>(inputContinuousPredictors).ToArray<string>();
                }

                if (pInputData.get_ContinuousDependentVariables() != null && pInputData.get_ContinuousDependentVariables().Length > 0)
                {
                    var inputContinuousDependentVariables = pInputData.get_ContinuousDependentVariables()
                        .OfType<object>()
                        .Select(o => o.ToString());
                    contVarList = contVarList.Concat<string>(inputContinuousDependentVariables).ToArray<string>();
                }
                strIndependentVarList = string.Format("{0}", VariableNamesToMacroString(contVarList, DataMinerHelper, ThisNodePtr));
            }

            // Requests the complete results table and passes the user's p level, which decides
            // which cells the analysis marks.
            dlg.ResultsTableFormat = STANonparametrics.NonSpearmanCompute.CompleteS;
            dlg.PLevelForHighlighting = specs.p;
            // When the list is empty, the dialog's own variable setting is left as it is.
            if (!string.IsNullOrEmpty(strIndependentVarList))
            {
                dlg.set_Variables(strIndependentVarList);
            }

            /* This executes the contents of the Variables edit box and produces 
             * the result spreadsheet
             */
            var resultSpr = (dlg.SpearmanRankR as StaDocuments)[1] as global::STATISTICA.Spreadsheet;
            // varCount bounds the 1-based cell scan below. With 4 variables, cells (1,1) through
            // (4,4) are checked, 16 in all.
            int varCount = 0;

            if (!specs.UsePreviousVariableSelection)
            {
                varCount = (specs.ThirdVariableString != null) ? specs.ThirdVariablesCount : 0;
            }
            else
            {
                varCount = contVarList.Length;
            }

            // Color p vars
            for (var i = 1; i <= varCount; i++)
                for (var j = 1; j <= varCount; j++)
                    if (resultSpr.get_Cells(i, j).Marked)
                        resultSpr.get_Cells(i, j).Font.Color = 255;

            return resultSpr;
        }

        /// <summary>
        /// Builds the correlation matrix, plus the Cramer's V matrix in mixed mode, and shows them
        /// in the VarCorrelationMatrix dialog so the user can exclude variables. It throws
        /// COMException when the node pointer is missing, when there is no input descriptor, when
        /// the node has not been executed, or when the specs are missing. Variables already listed
        /// in specs.RemovedVariables are pre-excluded. When the user presses OK, the excluded
        /// columns are read back into RemovedVariables.
        /// </summary>
        public void _Parameters_OpenVarCorrelationDlg(object sender, System.EventArgs e)
        {
            // e must be a ViewModelEventArgs; with any other type the "as" yields null and the
            // property access throws.
            var redundancySpecs = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancy;
            if (redundancySpecs != null && redundancySpecs.Specifications != null)
            {
                bool bChanesMade = false;
                // check that data has been executed
                InputDescriptor pInputData = null;
                if (ThisNodePtr != null)
                {
                    // The flag returned here is overwritten by the second structure call below,
                    // which is the one that gets checked.
                    pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr,
                        1, out bChanesMade);
                }
                else
                {
                    throw new COMException(ErrorMessages.ERROR_UNABLETOPROCEED);
                }

                if (pInputData == null)
                {
                    throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
                }

                AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancySpecs specs = redundancySpecs.Specifications;

                IRedundancyCheck vhc = new RedundancyCheck(pInputData, DataMinerHelper, ThisNodePtr);
                string[] contVarList = new string[0];
                string[] catVarList = new string[0];

                InputSpreadsheet pStructure = DataMinerHelper.GetInputDatasetStructure2(
                    ThisNodePtr,
                    1,
                    out bChanesMade);

                // A false flag from GetInputDatasetStructure2 means the node has not run yet.
                // E_DM_MUST_EXECUTE is one of the two codes that Edit rethrows after closing its
                // dialog.
                if (!bChanesMade)
                {
                    throw new System.Runtime.InteropServices.COMException(
                        null,
                        AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_DM_MUST_EXECUTE
                    );
                }

                // The user's continuous list is used only when it is non-empty and previous
                // selection is off. Otherwise the continuous predictors and dependents of the
                // input descriptor are used.
                if (!specs.UsePreviousVariableSelection && specs.ThirdVariablesCount > 0)
                {
                    vhc.ContVarList = VariablesStringToArray(specs.ThirdVariableString);// modifications on Variables
                    vhc.NumOfContVars = vhc.ContVarList.Length;
                    specs.ContinousVariables = specs.ThirdVariableString;
                    vhc.ContVarStr = specs.ContinousVariables;

                }
                else
                {
                    // The descriptor's lists hold variable indexes. Each index is parsed as an
                    // Int32 and mapped to a name through pStructure, so predictors {2,5} and
                    // dependent {7} give the names of variables 2, 5 and 7 in that order. A value
                    // that is not an integer makes Int32.Parse throw.
                    if (pInputData.get_ContinuousPredictors() != null && pInputData.get_ContinuousPredictors().Length > 0)
                    {
                        var inputContinuousPredictors = pInputData.get_ContinuousPredictors()
                            .OfType<object>()
                            .Select(o => o.ToString());

                        contVarList = contVarList.Concat<string>(inputContinuousPredictors).ToArray<string>();

                        int[] vi_arry = contVarList.Select(cv => Int32.Parse(cv)).ToArray();
                        contVarList = VariableIndexesToVariableNames(vi_arry, pStructure);
                    }

                    if (pInputData.get_ContinuousDependentVariables() != null && pInputData.get_ContinuousDependentVariables().Length > 0)
                    {
                        var inputContinuousDependentVariables = pInputData.get_ContinuousDependentVariables()
                            .OfType<object>()
                            .Select(o => o.ToString());

                        int[] vi_arry = inputContinuousDependentVariables.Select(cv => Int32.Parse(cv)).ToArray();
                        contVarList = contVarList.Concat<string>(VariableIndexesToVariableNames(vi_arry, pStructure)).ToArray<string>();
                    }

                    // When both descriptor lists are empty, the checker's continuous fields stay
                    // unset and ContinousVariables keeps its old value.
                    if (contVarList != null && contVarList.Length > 0)
                    {
                        vhc.ContVarList = contVarList;
                        vhc.NumOfContVars = contVarList.Length;
                        specs.ContinousVariables = VariablesNamesToMacroString(contVarList, pStructure);
                        vhc.ContVarStr = specs.ContinousVariables;
                    }
                }

                // The categorical list follows the same two-way rule, but only in mixed mode.
                if (specs.VarType == (int)VarType.ContAndCatVars)
                {
                    if (!specs.UsePreviousVariableSelection && specs.SecondVariablesCount > 0)
                    {
                        vhc.CatVarList = VariablesStringToArray(specs.SecondVariableString);// modifications on VariablesString2
                        // The count comes from SecondVariablesCount rather than from the length of
                        // the parsed array.
                        vhc.NumOfCatVars = specs.SecondVariablesCount;
                        specs.CategoricalVariables = specs.SecondVariableString;
                        vhc.CatVarStr = specs.CategoricalVariables;

                    }
                    else
                    {
                        if (pInputData.get_CategoricalPredictors() != null && pInputData.get_CategoricalPredictors().Length > 0)
                        {
                            var inputCategoricalPredictors = pInputData.get_CategoricalPredictors()
                                .OfType<object>()
                                .Select(o => o.ToString());

                            catVarList = catVarList.Concat<string>(inputCategoricalPredictors).ToArray<string>();

                            int[] vi_arry = catVarList.Select(cv => Int32.Parse(cv)).ToArray();
                            catVarList = VariableIndexesToVariableNames(vi_arry, pStructure);
                        }

                        if (pInputData.get_CategoricalDependentVariables() != null && pInputData.get_CategoricalDependentVariables().Length > 0)
                        {
                            var inputCategoricalDependentVariables = pInputData.get_CategoricalDependentVariables()
                                .OfType<object>()
                                .Select(o => o.ToString());

                            int[] vi_arry = inputCategoricalDependentVariables.Select(cv => Int32.Parse(cv)).ToArray();
                            catVarList = catVarList.Concat<string>(VariableIndexesToVariableNames(vi_arry, pStructure)).ToArray<string>();
                        }

                        if (catVarList != null && catVarList.Length > 0)
                        {
                            vhc.CatVarList = catVarList;
                            vhc.NumOfCatVars = catVarList.Length;
                            specs.CategoricalVariables = VariablesNamesToMacroString(catVarList, pStructure);
                            vhc.CatVarStr = specs.CategoricalVariables;
                        }
                    }
                }

                global::STATISTICA.Spreadsheet VarCorrelationMatrixSpreadsheet = null;
                global::STATISTICA.Spreadsheet CramerVMatrixSpreadsheet = null;

                // The variable summary is prepared before any matrix is computed, the same order
                // ExecuteModelBase uses.
                vhc.PrepareVarSummarySpreadsheet();

                // The Pearson path sets the r threshold and builds the matrix in the checker; the
                // Spearman path runs the Nonparametrics analysis. If neither is chosen the matrix
                // stays null, and the dialog is never shown because of the check further down.
                if (specs.Use_r)
                {
                    vhc.R = specs.r;
                    vhc.CreateVarCorrSpreadsheet();
                    VarCorrelationMatrixSpreadsheet = vhc.VarCorrelationMatrix;
                }
                else if (specs.UseSpearmanRank)
                {
                    VarCorrelationMatrixSpreadsheet = GetSpearmanRankSpr(specs ,pInputData);
                }

                // Cramer's V is computed only in mixed mode; CramerVMatrixSpreadsheet otherwise
                // stays null.
                if (specs.VarType == (int)VarType.ContAndCatVars)
                {
                    vhc.CramersV = specs.CramersV;
                    vhc.ComputeCramersV();
                    CramerVMatrixSpreadsheet = vhc.CramerVMatrix;
                }

                // When the view supplies no view model of its own, one is created here; only in
                // that case are the taller height and the categorical panel set for mixed mode.
                AlreRen.DataMinerNodes.View.VarCorrelationMatrix vcmDlg = new AlreRen.DataMinerNodes.View.VarCorrelationMatrix();
                var vcmVM = vcmDlg.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.VarCorrelationMatrix;
                if (vcmVM == null)
                {
                    vcmVM = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.VarCorrelationMatrix();
                    if (specs.VarType == (int)VarType.ContAndCatVars)
                    {
                        vcmVM.DlgHeight = 620;
                        vcmVM.DisplayCatVar = true;
                    }
                    vcmDlg.DataContext = vcmVM;
                }
                if (vcmVM != null && VarCorrelationMatrixSpreadsheet != null)
                {
                    // Clears the list so the dialog holds exactly one continuous spreadsheet,
                    // which the close handler reads as index 0.
                    vcmVM.ContSpreadsheets.Clear();
                    // Re-applies an earlier removal list as excluded columns, using 1-based column
                    // numbers, so column j+1 matches name j. Each search starts at the last match.
                    // With selection {A,B,C,D} and removed {B,D}, B is found at j=1 and column 2
                    // is excluded; D is then sought from j=1, found at j=3, and column 4 is
                    // excluded. Matches are therefore found when the removed list follows the
                    // selection's order.
                    if (!string.IsNullOrEmpty(specs.RemovedVariables))
                    {
                        var varArr = MacroStringToVariableNameArray(specs.RemovedVariables);
                        if (varArr != null && varArr.Length > 0)
                        {
                         
                            int iVarsIndex = 0;
                            int iVarsIndex2 = 0;
                            string[] contVarsArr = null;
                            string[] catVarsArr = null;
                            // Column order must match the order used to build each matrix: the
                            // parsed user selection, or the lists assembled above from the
                            // descriptor.
                            if (!specs.UsePreviousVariableSelection)
                            {
                                contVarsArr = VariablesStringToArray(specs.ThirdVariableString);
                            }
                            else
                            {
                                
                                contVarsArr = contVarList;
                            }
                           
                            if (specs.VarType == (int)VarType.ContAndCatVars)
                            {
                                if (!specs.UsePreviousVariableSelection)
                                {
                                    catVarsArr = VariablesStringToArray(specs.SecondVariableString);
                                }
                                else
                                {
                                    catVarsArr = catVarList;
                                }
                            }

                            for( int i= 0; i < varArr.Length; i++ )
                            {
                                for( int j = iVarsIndex; j < contVarsArr.Length; j++ )
                                {
                                    if (varArr[i] == contVarsArr[j])
                                    {
                                        iVarsIndex = j;
                                        VarCorrelationMatrixSpreadsheet.set_VariableExcluded(iVarsIndex + 1, true);
                                    }
                                }

                                if (specs.VarType == (int)VarType.ContAndCatVars)
                                {
                                    for( int j = iVarsIndex2; j < catVarsArr.Length; j++ )
                                    {
                                        if (varArr[i] == catVarsArr[j])
                                        {
                                            iVarsIndex2 = j;
                                            CramerVMatrixSpreadsheet.set_VariableExcluded(iVarsIndex2 + 1, true);
                                        }
                                    }
                                }
                            }

                     
                        }
                    }
                    // Each spreadsheet is wrapped in a host for display; in mixed mode the
                    // categorical list is likewise reset to a single entry.
                    var contSprHost = new SpreadsheetHost(VarCorrelationMatrixSpreadsheet);
                    vcmVM.ContSpreadsheets.Add(contSprHost);
                    if (specs.VarType == (int)VarType.ContAndCatVars)
                    {
                        vcmVM.CatSpreadsheets.Clear();
                        var catSprHost = new SpreadsheetHost(CramerVMatrixSpreadsheet);
                        vcmVM.CatSpreadsheets.Add(catSprHost);
                    }

                    // Runs when the dialog closes and acts only on OK. It reads which columns are
                    // excluded in each hosted spreadsheet and maps them back to names. It stores
                    // the result in specs.RemovedVariables and then destroys the hosted
                    // spreadsheets. On cancel nothing changes.
                    vcmDlg.Closed += (obj, arg) =>
                    {
                        if (vcmDlg.DialogResult == true)
                        {
                            var vm = vcmDlg.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.VarCorrelationMatrix;
                            if (vm != null)
                            {
                                var spreadsheetHost1 = vm.ContSpreadsheets[0] as SpreadsheetHost;
                                SpreadsheetHost spreadsheetHost2 = null;
                                new SuspendLogging(spreadsheetHost1.Spreadsheet as global::STATISTICA.Spreadsheet, "Creating result spreadsheet");
                                if (contSprHost != null)
                                {
                                    // Refreshes the hosted spreadsheet before its exclusion flags
                                    // are read.
                                    spreadsheetHost1.UpdateSpreadsheet();
                                    global::STATISTICA.Spreadsheet contSpr = spreadsheetHost1.Spreadsheet as global::STATISTICA.Spreadsheet;
                                    global::STATISTICA.Spreadsheet catSpr = null;
                                    string[] contVarsArr = null;
                                    string[] catVarsArr = null;
                                    // Rebuilds the same name order used when the matrices were
                                    // created, so column i+1 maps to name i.
                                    if (!specs.UsePreviousVariableSelection)
                                    {
                                        contVarsArr = VariablesStringToArray(specs.ThirdVariableString);
                                    }
                                    else
                                    {
                                        contVarsArr = contVarList;
                                    }
                                    
                                    if (specs.VarType == (int)VarType.ContAndCatVars)
                                    {
                                        spreadsheetHost2 = vm.CatSpreadsheets[0] as SpreadsheetHost;
                                        spreadsheetHost2.UpdateSpreadsheet();
                                        catSpr = spreadsheetHost2.Spreadsheet as global::STATISTICA.Spreadsheet;
                                        if (!specs.UsePreviousVariableSelection)
                                        {
                                            catVarsArr = VariablesStringToArray(specs.SecondVariableString);
                                        }
                                        else
                                        {
                                            catVarsArr = catVarList;
                                        }
                                    }

                                    if (contVarsArr != null && contSpr != null)
                                    {
                                        var removedVarList = new List<string>();
                                        // With {A,B,C,D} and columns 2 and 4 excluded, the list
                                        // becomes {B,D}; categorical names follow the continuous
                                        // ones.
                                        for (int i = 0; i < contVarsArr.Length; i++)
                                        {
                                            if (contSpr.get_VariableExcluded(i + 1))
                                            {
                                                removedVarList.Add(contVarsArr[i]);
                                            }
                                        }

                                        if (specs.VarType == (int)VarType.ContAndCatVars)
                                        {
                                            for (int i = 0; i < catVarsArr.Length; i++)
                                            {
                                                if (catSpr.get_VariableExcluded(i + 1))
                                                {
                                                    removedVarList.Add(catVarsArr[i]);
                                                }
                                            }
                                        }

                                        // ExecuteModelBase passes this string to
                                        // RemoveRedundantVars when automatic removal is off, and
                                        // the next preview parses it to pre-exclude columns.
                                        specs.RemovedVariables = VariablesNamesToMacroString(removedVarList.ToArray(), pInputData.DataSource);
                                    }

                                    // The hosted spreadsheets are destroyed only after their
                                    // exclusion flags have been read.
                                    if (spreadsheetHost1 != null)
                                    {
                                        spreadsheetHost1.DestroySpreadsheet();
                                    }

                                    if (spreadsheetHost2 != null)
                                    {
                                        spreadsheetHost2.DestroySpreadsheet();
                                    }
                                }
                            }
                        }
                    };
                    // Shown modally; the close handler above has already run by the time this call
                    // returns.
                    vcmDlg.ShowDialog();
                }
            }
            else
            {
                // Raised when the arguments carry no DataRedundancy or it has no Specifications.
                throw new COMException(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

         /// <summary>
         /// Shows the settings dialog over a copy of Parameters, so cancelling leaves the node
         /// untouched, and on OK adopts the dialog's DataContext as the new Parameters. A
         /// COMException carrying E_DM_MUST_EXECUTE or E_FAIL closes the dialog and propagates. Any
         /// other COMException is shown as a message, and both flags stay false. All other
         /// exceptions propagate.
         /// </summary>
         protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
         {
             // Both flags start false, so cancel and any shown error report no change.
             bChangesMade = false;
             bOutputDatasetChanged = false;
       
             // Modify a copy of the model (to support cancel and to commit changes back to the passed in model)
             var modelEdit = Parameters.CreateCopy() as  AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes. DataRedundancy;

             // The model (for unit testing purposes) is used to verify the current column name chages, and
             //  can be used to determine any changes that need to occur
             modelEdit.WireCommands(this);

             // Get the UI
             AlreRen.DataMinerNodes.View.DataRedundancy dlg = new AlreRen.DataMinerNodes.View.DataRedundancy();

             // Assign the data context to the UI
             dlg.DataContext = modelEdit;

             bool? UIResult = null;
             try
             {
                 // Display the UI
                 UIResult = dlg.ShowDialog(HWNDParent, this);

                 // if they cancel nothing is done, otherwise,

                 if (UIResult.HasValue && UIResult.Value)
                 {
                     // the values from the UI are copid to the model used for execution. Typicially they just assign the viewmodel reference, but in some cases
                     //  if they must make changes to the viewmodel and pass back a new object or clone, they can do that through this assignment....
                     Parameters = dlg.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancy;
                     // Any confirmed edit is reported as changing the output dataset, without
                     // comparing the old and new settings.
                     bChangesMade = true;
                     bOutputDatasetChanged = true;
                 }
             }catch( COMException ex)
             {
                 // if the code is for cancelling execution, close the window and rethrow the expceptions for deeper execution
                 if (ex.ErrorCode == AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_DM_MUST_EXECUTE ||
                     ex.ErrorCode == AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL)
                 {
                     // The dialog is closed before rethrowing so the error does not leave it open.
                     dlg.Close();
                     throw ex;
                 }
                 else 
                 { 
                     // other erros are shown as MBs
                     ShowErrorMessage(ex.Message);
                 }
             }
             catch (Exception ex)
             {
                 // any other erros bubble up.
                 throw ex;
             }

         }


        


         /// <summary>
         /// Throws a COMException with E_FAIL when the run would have no variables. In
         /// own-selection mode the continuous count must be non-zero, and in mixed mode the
         /// categorical count too. In previous-selection mode the descriptor needs at least one
         /// continuous predictor or dependent, and in mixed mode at least one categorical predictor
         /// or dependent. For example, a descriptor with only a categorical dependent fails in
         /// either mode for lack of continuous variables.
         /// </summary>
         void ValidateVars(AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancySpecs specs, InputDescriptor pInputData)
         {
             if (!specs.UsePreviousVariableSelection)
             {
                 if (specs.ThirdVariablesCount == 0)
                 {
                     throw new COMException(ErrorMessages.CONT_VARS_NOT_SELECTED
                         , AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                 }

                 if (specs.VarType == (int)VarType.ContAndCatVars && specs.SecondVariablesCount == 0)
                 {
                     throw new COMException(ErrorMessages.CAT_VARS_NOT_SELECTED
                        , AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                 }
             }
             else
             {
                 bool contIndpNullOrEmpty = pInputData.get_ContinuousPredictors() == null || pInputData.get_ContinuousPredictors().Length == 0;
                 bool contDepNullOrEmpty = pInputData.get_ContinuousDependentVariables() == null || pInputData.get_ContinuousDependentVariables().Length == 0;
                 if (contIndpNullOrEmpty && contDepNullOrEmpty)
                 {
                     throw new COMException(ErrorMessages.CONT_VARS_NOT_SELECTED
                         , AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                 }

                 if (specs.VarType == (int)VarType.ContAndCatVars)
                 {
                     bool catIndpNullOrEmpty = pInputData.get_CategoricalPredictors() == null || pInputData.get_CategoricalPredictors().Length == 0;
                     bool catDepNullOrEmpty = pInputData.get_CategoricalDependentVariables() == null || pInputData.get_CategoricalDependentVariables().Length == 0;
                     if (catIndpNullOrEmpty && catDepNullOrEmpty)
                     {
                         throw new COMException(ErrorMessages.CAT_VARS_NOT_SELECTED
                             , AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                     }
                 }
             }
         }

        /// <summary>
        /// Runs the redundancy check and fills pResultsDocs. The Pearson path adds the correlation
        /// matrix and its colored copy; the Spearman path adds one rank matrix. Mixed mode adds the
        /// ANOVA matrix, its colored copy, the Cramer's V matrix and its colored copy. The
        /// redundancy summary comes last. Redundant variables are then removed, and ppOutputData
        /// becomes the correlation matrix or the non-redundant subset, depending on
        /// OutputDocumentType.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // GetType().BaseType is System.Array for single-dimension arrays such as object[];
            // null or any other argument ends the run with no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            try
            {
                // All treatments

                // Single input not multi Inputs
                InputDescriptor pInputData = null;
                // Only a single input is used; with two or more inputs pInputData stays null.
                if (((Array)inputDescriptorArray).Length == 1)
                {
                    pInputData = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
                }

                bool bChangesMade = false;
                // The structure maps the descriptor's variable indexes to names in
                // previous-selection mode.
                InputSpreadsheet pStructure = DataMinerHelper.GetInputDatasetStructure2(
                    pThisNode,
                    1,
                    out bChangesMade);
               

                if (Parameters != null )
                {
                    

                    AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes.DataRedundancySpecs specs = Parameters.Specifications;

                    // Validation runs before the checker is built, so an empty selection stops the
                    // run with E_FAIL.
                    ValidateVars(specs, pInputData);

                    IRedundancyCheck vhc = new RedundancyCheck
                    (
                        pInputData
                        , DataMinerHelper
                        , pThisNode
                    );
                    global::STATISTICA.Spreadsheet VarCorrelationMatrixSpreadsheet = null;
                    // Own-selection mode takes the count and names from the stored continuous
                    // selection. Previous-selection mode rebuilds the list from the descriptor's
                    // indexes, as the preview dialog does.
                    if (!specs.UsePreviousVariableSelection)
                    {
                        vhc.NumOfContVars = specs.ThirdVariablesCount;
                        vhc.ContVarList = VariablesStringToArray(specs.ThirdVariableString);

                    }
                    else
                    {
                        string[] contVarList = new string[0];
                        if (pInputData.get_ContinuousPredictors() != null && pInputData.get_ContinuousPredictors().Length > 0)
                        {
                            var inputContinuousPredictors = pInputData.get_ContinuousPredictors()
                                .OfType<object>()
                                .Select(o => o.ToString());

                            contVarList = contVarList.Concat<string>(inputContinuousPredictors).ToArray<string>();

                            int[] vi_arry = contVarList.Select(cv => Int32.Parse(cv)).ToArray();
                            contVarList = VariableIndexesToVariableNames( vi_arry, pStructure);
                        }

                        if (pInputData.get_ContinuousDependentVariables() != null && pInputData.get_ContinuousDependentVariables().Length > 0)
                        {
                            var inputContinuousDependentVariables = pInputData.get_ContinuousDependentVariables()
                                .OfType<object>()
                                .Select(o => o.ToString());

                            int[] vi_arry = inputContinuousDependentVariables.Select(cv => Int32.Parse(cv)).ToArray();
                            contVarList = contVarList.Concat<string>(VariableIndexesToVariableNames(vi_arry, pStructure)).ToArray<string>();
                        }

                        vhc.NumOfContVars = contVarList.Length;
                        vhc.ContVarList = contVarList;
                        // The macro string is built against the input's DataSource and stored back
                        // into the specs.
                        specs.ContinousVariables = VariablesNamesToMacroString(contVarList, pInputData.DataSource);
                    }

                    // In own-selection mode this is whatever ContinousVariables last held, as set
                    // by the selection dialog or the preview.
                    vhc.ContVarStr = specs.ContinousVariables;

                    // The r threshold is set on both paths, before the Spearman or Pearson choice
                    // is made.
                    vhc.R = specs.r;
                    if (specs.VarType == (int)VarType.ContAndCatVars)
                    {

                        // The categorical list follows the same two-way choice; the RSquared and
                        // CramersV thresholds are passed only in mixed mode.
                        if (!specs.UsePreviousVariableSelection)
                        {
                            vhc.NumOfCatVars += specs.SecondVariablesCount;
                            vhc.CatVarList = VariablesStringToArray(specs.SecondVariableString);
                        }
                        else
                        {
                            string[] catVarList = new string[0];
                            if (pInputData.get_CategoricalPredictors() != null && pInputData.get_CategoricalPredictors().Length > 0)
                            {
                                var inputCategoricalPredictors = pInputData.get_CategoricalPredictors()
                                    .OfType<object>()
                                    .Select(o => o.ToString());

                                catVarList = catVarList.Concat<string>(inputCategoricalPredictors).ToArray<string>();

                                int[] vi_arry = catVarList.Select(cv => Int32.Parse(cv)).ToArray();
                                catVarList = VariableIndexesToVariableNames(vi_arry, pStructure);
                            }

                            if (pInputData.get_CategoricalDependentVariables() != null && pInputData.get_CategoricalDependentVariables().Length > 0)
                            {
                                var inputCategoricalDependentVariables = pInputData.get_CategoricalDependentVariables()
                                    .OfType<object>()
                                    .Select(o => o.ToString());

                                int[] vi_arry = inputCategoricalDependentVariables.Select(cv => Int32.Parse(cv)).ToArray();
                                catVarList = catVarList.Concat<string>(VariableIndexesToVariableNames(vi_arry, pStructure)).ToArray<string>();
                            }

                            vhc.NumOfCatVars = catVarList.Length;
                            vhc.CatVarList = catVarList;
                            specs.CategoricalVariables = VariablesNamesToMacroString(catVarList, pInputData.DataSource);
                        }

                        vhc.CatVarStr = specs.CategoricalVariables;
                        vhc.RSquared = specs.RSquared;
                        vhc.CramersV = specs.CramersV;
                    }

                    // The summary is prepared before any matrix, matching the order used in the
                    // preview dialog.
                    vhc.PrepareVarSummarySpreadsheet();

                    // The Pearson path adds the uncolored matrix first; the output dataset, when
                    // requested, points at that matrix and not at the colored copy.
                    if (specs.Use_r)
                    {
                        vhc.CreateVarCorrSpreadsheet();
                        VarCorrelationMatrixSpreadsheet = vhc.VarCorrelationMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }
                        // Set output dataset
                        if (Parameters.OutputDocumentType == DataRedundancyOutDocTypes.VarCorrelationMatrix)
                        {
                            // The descriptor is returned even when no matrix was produced, with
                            // its DataSource left unset.
                            InputDescriptor inputDes = new InputDescriptor();
                            if (VarCorrelationMatrixSpreadsheet != null)
                            {
                                inputDes.DataSource = VarCorrelationMatrixSpreadsheet as InputSpreadsheet;
                            }

                            ppOutputData = inputDes;
                        }


                        // The variable is reused here; ppOutputData already refers to the
                        // uncolored matrix.
                        VarCorrelationMatrixSpreadsheet = vhc.ColorVarCorrrelationMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }

                    }
                    else if (specs.UseSpearmanRank)
                    {
                        // Spearman results come from the Nonparametrics analysis; the matrix is
                        // handed to the checker for the later redundancy summary.
                        VarCorrelationMatrixSpreadsheet = GetSpearmanRankSpr(specs, pInputData);
                        if (Parameters.OutputDocumentType == DataRedundancyOutDocTypes.VarCorrelationMatrix)
                        {
                            InputDescriptor inputDes = new InputDescriptor();
                            if (VarCorrelationMatrixSpreadsheet != null)
                            {
                                inputDes.DataSource = VarCorrelationMatrixSpreadsheet as InputSpreadsheet;
                            }

                            ppOutputData = inputDes;
                        }
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                            vhc.SpearmanRankMatrix = VarCorrelationMatrixSpreadsheet;
                        }
                    }


                    // Mixed mode marks the checker for both variable kinds and adds four documents
                    // in a fixed order, skipping any that come back null.
                    if (specs.VarType == (int)VarType.ContAndCatVars) 
                    {
                        vhc.UseContAndCatVars = true;
                        vhc.ComputeANOVA();
                        VarCorrelationMatrixSpreadsheet = vhc.ANOVAMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }

                        VarCorrelationMatrixSpreadsheet = vhc.ColorANOVAMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }

                        vhc.ComputeCramersV();
                        VarCorrelationMatrixSpreadsheet = vhc.CramerVMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }

                        VarCorrelationMatrixSpreadsheet = vhc.ColorCramerVMatrix;
                        if (VarCorrelationMatrixSpreadsheet != null)
                        {
                            pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                        }
                    }
                    
                    // The flag must be set before PrepareRedundantSpreadsheet so the summary knows
                    // which correlation was used.
                    if(specs.UseSpearmanRank)
                    {
                        vhc.UseSpearmanRank = true;
                    }

                    vhc.PrepareRedundantSpreadsheet();
                    VarCorrelationMatrixSpreadsheet = vhc.VarRedundancySummary;
                    if (VarCorrelationMatrixSpreadsheet != null)
                    {
                        pResultsDocs.Add(VarCorrelationMatrixSpreadsheet);
                    }

                    // Automatic removal lets the checker decide. Otherwise the names the user
                    // excluded in the preview dialog are removed, and a null or empty
                    // RemovedVariables is passed through unchanged.
                    if (specs.AutoRemoveRedundantVars)
                    {
                        vhc.AutoRemoveRedundantVars();
                    }
                    else
                    {
                        vhc.RemoveRedundantVars(specs.RemovedVariables);
                    }

                    // Set output dataset
                    if (Parameters.OutputDocumentType == DataRedundancyOutDocTypes.NonRedundantDataset)
                    {
                        InputDescriptor inputDes = new InputDescriptor();
                        if (vhc.NonRedundantVarSubset != null)
                        {
                            inputDes.DataSource = vhc.NonRedundantVarSubset as InputSpreadsheet;
                        }

                        ppOutputData = inputDes;
                    }
                }
                else
                {
                    // A null Parameters, meaning the stored value is not a DataRedundancy, ends
                    // the run with an error.
                    throw new Exception(ErrorMessages.ERROR_UNABLETOPROCEED);
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception carrying only the message, so
                // callers do not see the original exception type or COM error code.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs a full collection and waits for finalizers before returning, on success and
                // on failure alike.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
