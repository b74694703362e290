/*
 * Shared model logic for the PLS/PCA NIPALS nodes. It resets and fills the code selections kept in
 * the specs and results objects, and resolves batch and time code lists from the node's first
 * input dataset. It also handles view-model events that open dialogs for codes, standard
 * deviations, variable blocks, biplot variables and trajectory-plot batches. Each handler takes
 * the specs and results from ViewModelEventArgs.Parameters, runs a dialog through DataMinerHelper
 * or a WPF window, and writes the confirmed choice back as a string or array. An empty or "*" code
 * string stands for all codes of the variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using STATISTICA;
using AlreRen.DataMinerNodes.View.PLSPCANIPALS;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model.PLSPCANIPALS
{
    /// <summary>
    /// Base for the concrete NIPALS models. Derived classes get the event handlers below, and the
    /// code-selection handlers can be overridden.
    /// </summary>
    [ComVisible(false)]
    public abstract class PLSPCANIPALSModelBase : DataMinerModelBase, IPLSPCANIPALSModelBase
    {
        /// <summary>
        /// Tells SelectCodes which variable list, stored code string and dialog title to use. None
        /// matches no switch case, so it leaves the variable array null and ends in the "not
        /// selected" error message.
        /// </summary>
        private enum CodeTypes
        {
            None = 0,
            BatchCode = 1,
            TimeCode,
            ResponseCode,
            FactorCode
        }

        /// <summary>
        /// Clears all four stored code strings and both batch selections, and moves the trajectory,
        /// contribution and time indexes back to 0. It then clears the component lists, so a full
        /// reset needs only this one call.
        /// </summary>
        public void ResetCommonData(PLSPCANIPALSSpecs specs, PLSPCANIPALSResults results)
        {
            specs.BatchCodes = null;
            specs.TimeCodes = null;
            specs.ResponseCodes = null;
            specs.FactorCodes = null;

            results.SelectedBatchesForScorePlotArray = null;
            results.SelectedBatchesForTrajectoryPlotArray = null;
            results.TrajectoryVariableIndex = 0;
            results.ContributionBatchIndex = 0;
            results.SelectedTimeCodeIndex = 0;

            ResetComponentData(results);
        }

        /// <summary>
        /// Empties both component lists in place, so both collections must already exist. Each
        /// selected index is set to -1 and each selected item to null, so nothing counts as
        /// selected until the lists are filled again.
        /// </summary>
        public void ResetComponentData(PLSPCANIPALSResults results)
        {
            results.FirstListOfComponents.Clear();
            results.SelectedFirstListOfComponentsIndex = -1;
            results.SelectedFirstListOfComponents = null;

            results.SecondListOfComponents.Clear();
            results.SelectedSecondListOfComponentsIndex = -1;
            results.SelectedSecondListOfComponents = null;
        }

        /// <summary>
        /// Runs the specs' code-selection notification first. It then rebuilds the trajectory
        /// variable names from the fifth variable list.
        /// </summary>
        public void GenerateCommonDefaultData(PLSPCANIPALSSpecs specs, PLSPCANIPALSResults results)
        {
            specs.NotifyCodeSelection();

            results.TrajectoryVariableArray = VariablesStringToArray(specs.FifthVariableString);
        }

        /// <summary>
        /// Returns null when specs is null, when no first variable is chosen, when the helper or
        /// node pointer is missing, or when no input structure comes back. Only the first entry of
        /// the first variable list is used as the batch variable.
        /// </summary>
        public string[] GetBatchCodeArray(PLSPCANIPALSSpecs specs)
        {
            string[] res = null;

            if (specs != null && specs.FirstVariablesCount > 0)
            {
                bool bUseUserMissingValues;
                
                if (DataMinerHelper != null && ThisNodePtr != null)
                {
                    // The structure is only checked for null. The codes themselves come from the
                    // helpers below.
                    InputSpreadsheet pInSpr = (InputSpreadsheet)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bUseUserMissingValues);
                    if (pInSpr != null)
                    {
                        int[] varsInGreid = VariablesStringToIntegerArray(specs.FirstVariableString);
                        int iVar = varsInGreid[0];

                        // All codes of the variable are read only when the stored string is empty
                        // or "*" and iVar lies in 1..FirstVariablesCount. For example, with iVar 5
                        // and one first variable, the else branch runs and the stored string, even
                        // "*", is parsed as a code list.
                        if ((String.IsNullOrEmpty(specs.BatchCodes) || specs.BatchCodes == "*") &&
                            iVar > 0 && iVar <= specs.FirstVariablesCount)
                        {
                            res = GetCodesForVariable(iVar);
                        }
                        else
                        {
                            res = SupportFunctions.ConvertToArray<string>(VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, iVar, specs.BatchCodes));
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Works like GetBatchCodeArray but with the first entry of the second variable list and
        /// GetCodesForVariableEx. It does not null-check DataMinerHelper or the input structure.
        /// For raw data it limits the result to the interval numbers described below.
        /// </summary>
        public string[] GetTimeCodeArray(PLSPCANIPALSSpecs specs)
        {
            string[] res = null;

            if (specs != null && specs.SecondVariablesCount > 0)
            {
                bool bUseUserMissingValues;
                
                DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bUseUserMissingValues);

                int[] varsInGreid = VariablesStringToIntegerArray(specs.SecondVariableString);

                int iVar = varsInGreid[0];

                if (String.IsNullOrEmpty(specs.TimeCodes) || specs.TimeCodes == "*")
                {
                    res = GetCodesForVariableEx(iVar);
                }
                else
                {
                    res = SupportFunctions.ConvertToArray<string>(VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, iVar, specs.TimeCodes));
                }
                
                // For raw data, time codes are the interval numbers "1" to NumberOfTimeIntervals
                // as strings. When NumberOfTimeIntervals is 0 or less, the codes resolved above
                // are returned unchanged.
                if (specs.IsRawData)
                {
                    int timeIntervalsCount = specs.NumberOfTimeIntervals;
                    if (timeIntervalsCount > 0)
                    {
                        string[] allTimeCodes = new string[timeIntervalsCount];
                        for (int i = 1; i <= timeIntervalsCount; i++)
                        {
                            allTimeCodes[i - 1] = i.ToString();
                        }

                        // Keeps only time codes that fall inside 1..NumberOfTimeIntervals,
                        // comparing as strings. With 5 intervals and selected codes "2", "7", "3",
                        // the result is "2", "3". Intersect also removes duplicates and keeps the
                        // order of the selected codes. If no time codes were resolved, res is
                        // still null here and stays null.
                        if (res != null)
                        {
                            res = res.Intersect(allTimeCodes).ToArray();
                        }
                        // Falls back to every interval when nothing valid is left. With 5
                        // intervals and only "7" and "9" selected, the result becomes "1" through
                        // "5".
                        if (res == null || res.Count() == 0)
                        {
                            res = allTimeCodes;
                        }
                    }
                }
                
            }
            return res;
        }

        /// <summary>
        /// Returns true only when every entry of specs.TimeCodeArray is among the candidate codes.
        /// Raw data uses NumberOfTimeIntervalsUI. Otherwise exactly one time variable must be
        /// chosen, and all its codes are read. In any other case there are no candidates and the
        /// result is false.
        /// </summary>
        public bool ValidateTimeCodes(InputSpreadsheet pInSpr, PLSPCANIPALSSpecs specs)
        {
            string[] selectedTimeCodes = null;
            bool isEqual = false;

            if (specs.IsRawData)
            {
                int timeIntervalsCount = specs.NumberOfTimeIntervalsUI;
                selectedTimeCodes = new string[timeIntervalsCount];
                for (int i = 0; i < timeIntervalsCount; i++)
                {
                    selectedTimeCodes[i] = string.Format("{0}", i + 1);
                }
            }
            else if (specs.SecondVariablesCount == 1)
            {
                int[] varsInGreid = VariablesStringToIntegerArray(specs.SecondVariableString);
                int iVar = varsInGreid[0];

                selectedTimeCodes = GetCodesForVariableEx(iVar);
            }
            
            if (selectedTimeCodes != null && selectedTimeCodes.Length > 0 && specs.TimeCodeArray != null && specs.TimeCodeArray.Length > 0) 
            {
                // Intersect drops duplicates, so the length test also fails on repeated entries.
                // With candidates "1".."4", the array "2","4" gives 2 common items and true,
                // "2","6" gives 1 and false, and "2","2" gives 1 and false.
                string[] commonItems = selectedTimeCodes.Intersect(specs.TimeCodeArray).ToArray();
                if (commonItems != null && commonItems.Length == specs.TimeCodeArray.Length)
                {
                    isEqual = true;
                }
            }
            return isEqual;
        }

        /// <summary>
        /// Shared handler for the four code buttons. It finds the variable list, the current code
        /// string and the title for codeType, then opens the codes dialog seeded with the current
        /// string. The result is stored only when the dialog returns true. The inner catch reports
        /// a bad variable selection with context. The outer catch reports any other failure, such
        /// as an event argument of the wrong type, with its bare message.
        /// </summary>
        private void SelectCodes(object sender, EventArgs e, CodeTypes codeType)
        {
            try
            {
                DataMiningViewModelMainBase oParent = ((ViewModelEventArgs)e).Parameters as DataMiningViewModelMainBase;

                PLSPCANIPALSSpecs specs = oParent.QuickSpecifications as PLSPCANIPALSSpecs;
                PLSPCANIPALSResults results = oParent.BaseResults as PLSPCANIPALSResults;

                bool bUseUserMissingValues;
                DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bUseUserMissingValues);
                
                // The owning WPF window gives the native handle that the codes dialog is parented
                // to. It is passed on as an int.
                System.Windows.Window parentWindow = FindParent<System.Windows.Window>((FrameworkElement)sender);
                IntPtr hwnd = new WindowInteropHelper(parentWindow).Handle;

                // Every selected variable gets the same pair of level bounds, 2 and 500, in two
                // parallel arrays filled below.
                const int MIN_BATCH_OR_TIME_LEVELS = 2;
                const int MAX_BATCH_OR_TIME_LEVELS = 500;

                int[] res = null;

                string sCodes = null;
                string sTitle = null;
                try
                {
                    switch (codeType)
                    {
                        case CodeTypes.BatchCode:                
                            res = VariablesStringToIntegerArray(specs.FirstVariableString);
                            sCodes = specs.BatchCodes;
                            sTitle = Resource.ID_CODEDLGTITLE_BATCHCODES;
                            break;
                        
                        case CodeTypes.TimeCode:
                            res = VariablesStringToIntegerArray(specs.SecondVariableString);
                            sCodes = specs.TimeCodes;
                            sTitle = Resource.ID_CODEDLGTITLE_TIMECODES;
                            break;
                        
                        // Response codes come from the first variable list in PLS and from the
                        // third list otherwise. Factor codes come from the second list in PCA or
                        // PLS and from the fourth list otherwise.
                        case CodeTypes.ResponseCode:
                            if (specs.IsPLSAnalysis)
                            {
                                res = VariablesStringToIntegerArray(specs.FirstVariableString);
                            }
                            else
                            {
                                res = VariablesStringToIntegerArray(specs.ThirdVariableString);
                            }

                            sCodes = specs.ResponseCodes;
                            sTitle = Resource.ID_CODEDLGTITLE_RESPONSECODES;
                            break;
                        
                        case CodeTypes.FactorCode:                        
                            if (specs.IsPCAAnalysis || specs.IsPLSAnalysis)
                            {
                                res = VariablesStringToIntegerArray(specs.SecondVariableString);
                            }
                            else
                            {
                                res = VariablesStringToIntegerArray(specs.FourthVariableString);
                            }

                            sCodes = specs.FactorCodes;
                            sTitle = Resource.ID_CODEDLGTITLE_FACTORCODES;
                           
                            break;
                    }
                    
                    // An empty or missing variable list ends in the inner catch, which shows the
                    // error and returns before any dialog opens.
                    if (res == null || res.Length == 0)
                    {
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception ex)
                {
                    string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ShowErrorMessage(parentWindow, message);
                    return;
                }

                int[] typexincl = new int[res.Length];
                SupportFunctions.Populate(typexincl, MIN_BATCH_OR_TIME_LEVELS);

                int[] typenotxincl = new int[res.Length];
                SupportFunctions.Populate(typenotxincl, MAX_BATCH_OR_TIME_LEVELS);

                short sMultiSel = (short)0; // false
                // sCodes is passed by ref, starting as the current selection, and holds the user's
                // choice when the call returns true. A false return leaves specs and results
                // unchanged.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd,
                    sTitle, sMultiSel, res, typexincl, typenotxincl, int.MinValue, int.MaxValue, ref sCodes))
                {
                    switch (codeType)
                    {
                        case CodeTypes.BatchCode:
                            specs.BatchCodes = sCodes;
                            // The contribution index (and, for time codes, the time index) goes
                            // back to 0. It then points at the first entry of the new code list
                            // instead of a position from the old one.
                            results.ContributionBatchIndex = 0;
                            break;

                        case CodeTypes.TimeCode:
                            specs.TimeCodes = sCodes;
                            results.SelectedTimeCodeIndex = 0;
                            break;

                        case CodeTypes.ResponseCode:
                            specs.ResponseCodes = sCodes;
                            break;

                        case CodeTypes.FactorCode:
                            specs.FactorCodes = sCodes;
                            // New factor codes make the current component lists invalid, so they
                            // are cleared and their selections dropped.
                            ResetComponentData(results);
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each of these four handlers only forwards to SelectCodes with its code type.
        /// </summary>
        public virtual void _Parameters_GetBatchCodes(object sender, EventArgs e)
        {
            SelectCodes(sender, e, CodeTypes.BatchCode);
        }

        public virtual void _Parameters_GetTimeCodes(object sender, EventArgs e)
        {
            SelectCodes(sender, e, CodeTypes.TimeCode);
        }

        public virtual void _Parameters_GetResponseCodes(object sender, EventArgs e)
        {
            SelectCodes(sender, e, CodeTypes.ResponseCode);
        }

        public virtual void _Parameters_GetFactorCodes(object sender, EventArgs e)
        {
            SelectCodes(sender, e, CodeTypes.FactorCode);
        }

        /// <summary>
        /// Shows a checklist of batch codes for the trajectory plot. Codes already in
        /// SelectedBatchesForTrajectoryPlotArray start checked. Batch codes are resolved as in
        /// GetBatchCodeArray, but without the index-range and null checks. When no first variable
        /// is chosen, no dialog opens.
        /// </summary>
        public virtual void _Parameters_GetBatchCodesForTrajectoryPlot(object sender, EventArgs e)
        {
            DataMiningViewModelMainBase oParent = ((ViewModelEventArgs)e).Parameters as DataMiningViewModelMainBase;

            PLSPCANIPALSSpecs specs = oParent.QuickSpecifications as PLSPCANIPALSSpecs;
            PLSPCANIPALSResults results = oParent.BaseResults as PLSPCANIPALSResults;

            SelectBachCodesDialog oDlgVM = new SelectBachCodesDialog();
            ResultsSelectBatchCodesDlg oDlg = new ResultsSelectBatchCodesDlg();

            if (specs.FirstVariablesCount > 0)
            {
                int[] varsInGreid = VariablesStringToIntegerArray(specs.FirstVariableString);
                int iVar = varsInGreid[0];

                string[] batchCodes = null;
                if (!String.IsNullOrEmpty(specs.BatchCodes) && specs.BatchCodes != "*")
                {
                    batchCodes = SupportFunctions.ConvertToArray<string>(VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, iVar, specs.BatchCodes));
                }
                else
                {
                    batchCodes = GetCodesForVariable(iVar);
                }

                oDlgVM.BatchCodeList.Clear();
                if (batchCodes != null && batchCodes.Length > 0)
                {
                    for (int i = 0; i < batchCodes.Length; i++)
                    {
                        MultipleSelectionItem4Var item = new MultipleSelectionItem4Var();
                        item.Content = batchCodes[i];

                        if (results.SelectedBatchesForTrajectoryPlotArray != null &&
                            results.SelectedBatchesForTrajectoryPlotArray.Length > 0 &&
                            results.SelectedBatchesForTrajectoryPlotArray.Contains(batchCodes[i]))
                        {
                            item.IsSelected = true;
                        }
                        oDlgVM.BatchCodeList.Add(item);
                    }
                }

                oDlgVM.Note = Resource.ID_PLSPCANIPALS_SELECTBATCHCODES4TRAJECTORY_NOTE;

                oDlg.DataContext = oDlgVM;

                // The handler is attached before ShowDialog, which blocks until the window closes,
                // so results are updated before this method returns.
                oDlg.Closed += (s, args) =>
                {
                    if (oDlg.DialogResult == true)
                    {
                        oDlgVM = oDlg.DataContext as SelectBachCodesDialog;

                        List<string> selectedBatches = new List<string>();
                        foreach (MultipleSelectionItem4Var item in oDlgVM.BatchCodeList)
                        {
                            if (item.IsSelected)
                            {
                                selectedBatches.Add(item.Content);
                            }
                        }

                        // Checked codes are kept in list order. Confirming with none checked
                        // stores an empty array, not null.
                        results.SelectedBatchesForTrajectoryPlotArray = selectedBatches.ToArray();
                    }
                    else
                    {
                        // Closing the dialog any way other than OK turns the variable trajectory
                        // plot off.
                        results.VariableTrajectoryPlot = false;
                    }
                };

                oDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the standard-deviation dialog for all variable lists, seeded with the stored
        /// string. It reopens the dialog until every returned value is greater than 0. A cancel, or
        /// a result that is not an array, ends the loop and leaves specs unchanged. Without an
        /// input data source it only shows an error.
        /// </summary>
        public void _Parameters_DefineStandardDeviations(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                PLSPCANIPALSSpecs specs = ((((ViewModelEventArgs)e).Parameters) as DataMiningViewModelMainBase).QuickSpecifications as PLSPCANIPALSSpecs;
                object pStdDevArray = null;
                object pvarlists = specs.AllVarLists;
                if (!String.IsNullOrEmpty(specs.StandardDeviations))
                {
                    pStdDevArray = specs.StandardDeviations;
                }

                bool isValid;
                do
                {
                    isValid = true;
                    // pStdDevArray is passed by ref. After a rejected entry, the dialog reopens
                    // with the values the user just gave instead of the stored string.
                    if (DataMinerHelper.DataMiningAnalysisStandardDeviations(HWNDParent, pvarlists, ref pStdDevArray))
                    {
                        // Any CLR array type has System.Array as its base type. Only array results
                        // are converted, and anything else is ignored.
                        if (pStdDevArray != null && pStdDevArray.GetType().BaseType == typeof(Array))
                        {
                            double[] stdDevs = SupportFunctions.ConvertToArray<double>(pStdDevArray);

                            string strStdvs = string.Empty;
                            for (int i = 0; i < stdDevs.Length; i++)
                            {
                                if (stdDevs[i] <= 0)
                                {
                                    ShowErrorMessage(ErrorMessages.ERROR_WRONGFACTORVALUE);
                                    isValid = false;
                                    break;
                                }
                                // Values are joined with single spaces using the current culture.
                                // For example, 1.5 and 2 become "1.5 2", but in a culture with a
                                // comma decimal separator they become "1,5 2".
                                strStdvs += string.Format("{0} ", stdDevs[i]);
                            }

                            if (isValid && !String.IsNullOrEmpty(strStdvs))
                            {
                                specs.StandardDeviations = strStdvs.Trim();
                            }
                        }
                    }
                } while (!isValid);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Lets the user give each selected variable a block number. MaxNumberOfVariableBlocks must
        /// lie in 2..MaxNumberOfVariableBlocksUBound. Otherwise an error is shown, the value is set
        /// back to 8 and no dialog opens. On OK, the blocks are stored as one space-separated
        /// string in row order.
        /// </summary>
        public void _Parameters_GetVariableBlocks(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase oParent = ((ViewModelEventArgs)e).Parameters as DataMiningViewModelMainBase;

            PLSPCANIPALSSpecs specs = oParent.QuickSpecifications as PLSPCANIPALSSpecs;
            System.Windows.Window parentWindow = FindParent<System.Windows.Window>(sender as FrameworkElement);

            int maxNumberOfVariableBlocks = specs.MaxNumberOfVariableBlocks;
            if (maxNumberOfVariableBlocks < 2 || maxNumberOfVariableBlocks > specs.MaxNumberOfVariableBlocksUBound)
            {
                ShowErrorMessage(ErrorMessages.ERROR_PLSPCA_MAXNUMOFUSERDEFINEDBLOCKSVALIDATIONMSG);
                specs.MaxNumberOfVariableBlocks = 8;
                return;
            }

            VariableBlockDailog varBlocksDlg = new VariableBlockDailog();
            SpecsVariableBlocksDialog varBlocksVM = new SpecsVariableBlocksDialog();
            int counter = 0;

            // Rows are added in a fixed order: first list (continuous dependent), third list
            // (continuous predictor), then second list (categorical predictor). VariableBlocks is
            // positional, so this order must match the order used to read and write it. counter
            // totals the rows.
            int varsCount = specs.FirstVariablesCount;
            if (varsCount > 0)
            {
                counter += varsCount;
                string[] allVariables = VariablesStringToArray(specs.FirstVariableString);
                // The name array must hold at least varsCount names, or the indexer throws.
                for (int i = 0; i < varsCount; i++)
                {
                    DisplayVariableBlockList item = new DisplayVariableBlockList();
                    item.IsSelected = true;
                    item.VarName = allVariables[i];
                    item.VarType = Resource.ID_CONTINUOUS_DEPENDENT;
                    item.Block = 0;

                    varBlocksVM.VariableBlockList.Add(item);
                }
            }

            varsCount = specs.ThirdVariablesCount;
            if (varsCount > 0)
            {
                counter += varsCount;
                string[] allVariables = VariablesStringToArray(specs.ThirdVariableString);
                for (int i = 0; i < varsCount; i++)
                {
                    DisplayVariableBlockList item = new DisplayVariableBlockList();
                    item.IsSelected = true;
                    item.VarName = allVariables[i];
                    item.VarType = Resource.ID_CONTINUOUS_PREDICTOR;
                    item.Block = 0;

                    varBlocksVM.VariableBlockList.Add(item);
                }
            }

            varsCount = specs.SecondVariablesCount;
            if (varsCount > 0)
            {
                counter += varsCount;
                string[] allVariables = VariablesStringToArray(specs.SecondVariableString);
                for (int i = 0; i < varsCount; i++)
                {
                    DisplayVariableBlockList item = new DisplayVariableBlockList();
                    item.IsSelected = true;
                    item.VarName = allVariables[i];
                    item.VarType = Resource.ID_CATEGORICAL_PREDICTOR;
                    item.Block = 0;

                    varBlocksVM.VariableBlockList.Add(item);
                }
            }

            // Stored blocks are applied only when their count equals the number of rows. With two
            // dependent and one predictor row, "1 2 1" is applied but "1 2" is ignored and every
            // row keeps block 0. A non-number or a double space makes int.Parse throw, so the
            // error is shown and all blocks stay 0.
            if (!String.IsNullOrEmpty(specs.VariableBlocks))
            {
                try
                {
                    int[] variableBlock = specs.VariableBlocks.Split(new char[] { ' ' }).Select<string, int>(s =>
                    {
                        return int.Parse(s);
                    }).ToArray();
                    if (variableBlock != null)
                    {
                        int getcoounter = variableBlock.Length;
                        if (getcoounter == counter)
                        {
                            for (int i = 0; i < getcoounter; i++)
                            {
                                varBlocksVM.VariableBlockList[i].Block = variableBlock[i];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMessage(ex.Message);
                }
            }

            // The dialog's upper limit for a block value is the validated maximum number of
            // blocks.
            varBlocksVM.BlockValueToApplyMax = specs.MaxNumberOfVariableBlocks;

            varBlocksDlg.DataContext = varBlocksVM;
            varBlocksDlg.Owner = parentWindow;

            varBlocksDlg.Closed += (s, args) =>
            {
                if (varBlocksDlg.DialogResult == true)
                {
                    varBlocksVM = varBlocksDlg.DataContext as SpecsVariableBlocksDialog;
                    if (varBlocksVM.VariableBlockList != null && varBlocksVM.VariableBlockList.Count > 0)
                    {
                        // The string is rebuilt from scratch, one entry per row, and trimmed. Rows
                        // with blocks 1, 2, 1 give "1 2 1".
                        specs.VariableBlocks = string.Empty;
                        for (int i = 0; i < varBlocksVM.VariableBlockList.Count; i++)
                        {
                            specs.VariableBlocks += string.Format("{0} ", varBlocksVM.VariableBlockList[i].Block);
                        }

                        specs.VariableBlocks = specs.VariableBlocks.Trim();
                    }
                }
            };

            varBlocksDlg.ShowDialog();
        }


        /// <summary>
        /// Picks the variables for the biplot from the third variable list. The selection dialog is
        /// seeded with the stored BiplotVariables. The chosen indexes are turned into names and
        /// stored as a macro string. Any failure, including a missing input source or input
        /// structure, ends in the outer catch as a message.
        /// </summary>
        public void _Parameters_GetBiplotVariables(object sender, EventArgs e)
        {
            try
            {
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase oParent = ((ViewModelEventArgs)e).Parameters as DataMiningViewModelMainBase;

                    PLSPCANIPALSSpecs specs = oParent.QuickSpecifications as PLSPCANIPALSSpecs;
                    PLSPCANIPALSResults results = oParent.BaseResults as PLSPCANIPALSResults;

                    bool bUseUserMissingValues;

                    InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUseUserMissingValues);

                    // E_FAIL marks the missing input structure. The outer catch of this method
                    // turns the exception into a message.
                    if (pInSpr == null)
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);


                    int dependentVariablesCount;
                    int[] dependentVariables;
                    try
                    {
                        dependentVariablesCount = specs.ThirdVariablesCount;
                        dependentVariables = VariablesStringToIntegerArray(specs.ThirdVariableString);
                    }
                    catch (Exception ex)
                    {
                        ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                        return;
                    }

                    object pVarArray = results.BiplotVariables; // Indexes of the variables

                    System.Windows.Window parentWindow = FindParent<System.Windows.Window>(sender as FrameworkElement);
                    IntPtr hwnd = new WindowInteropHelper(parentWindow).Handle;

                    // The dialog must return true and give back a non-null array. Otherwise
                    // BiplotVariables keeps its earlier value.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, (short)1,
                        dependentVariables, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0, 1, dependentVariablesCount, ref pVarArray)
                        && pVarArray != null)
                    {
                        int[] selectedVariableIndxs = SupportFunctions.ConvertToArray<int>(pVarArray);

                        string[] selectedVariableNames = VariableIndexesToVariableNames(selectedVariableIndxs, pInSpr, 0);
                        // When no names can be resolved, the stored biplot selection is left as it
                        // was.
                        if (selectedVariableNames != null && selectedVariableNames.Length > 0)
                        {
                            results.BiplotVariables = VariableNamesToMacroString(selectedVariableNames, DataMinerHelper, ThisNodePtr);
                        }
                    }
                }
                else
                {
                    throw new Exception(ErrorMessages.ERROR_FAILED_TO_GET_INPUT_DATA);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Protected because the class is abstract. It is built only through derived models and
        /// adds nothing to the base constructor.
        /// </summary>
        protected PLSPCANIPALSModelBase()
            : base()
        {

        }

    }
}
