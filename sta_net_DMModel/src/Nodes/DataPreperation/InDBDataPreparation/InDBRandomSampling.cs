/*
 * Implements a single-input in-database sampling node that rewrites the upstream query into a
 * sampling query instead of moving rows, and can also run that query into a spreadsheet. Edit
 * shows a dialog over a copy of the parameters. The Parameters_event_ handlers, which take a WPF
 * element as sender, open the host's variable and code pickers, and ConvertCodeStrList checks
 * stratum codes against limits of 500 codes and 5000 combinations. At run time ExecuteModelBase
 * checks the chosen variables against the input, GenerateSQL picks one IDataManagementQuery
 * sampling method from the parameter flags, and the result replaces the descriptor's query.
 * GenerateOutputDatasetStructure trims the output to the selected variables, and
 * GetOutputDatasetUniqueValues maps output variable numbers back to input columns by name.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using Parameters = AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation.InDBDataPreparation
{
    [ComVisible(true)]
    [Guid("A06041E4-01FD-4B6C-833F-0A076B5E6EC4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InDBRandomSampling : DataPreperationModelBase, IModelUnitTesting, IDMNode, IInDBRandomSamplingModel
    {
        /// <summary>
        /// Upper bound on the product of the per-variable code counts, that is, the number of
        /// strata combinations. ConvertCodeStrList returns 3 once the product passes it; for
        /// example, 80 codes times 70 codes gives 5600.
        /// </summary>
        const int MAX_NUM_OF_PERMUTATIONS = 5000;

        #region additional stuff to expose to UI
        /// <summary>
        /// Resolves a variable name against input 1 and returns its code labels for the selection
        /// string. Empty arguments, or a name whose index is not positive, give null instead of an
        /// exception.
        /// </summary>
        public string[] Codes(string vname, string bstrcodes)
        {
            if (string.IsNullOrEmpty(vname) || string.IsNullOrEmpty(bstrcodes))
            {
                return null;
            }

            InputSpreadsheet iSheet = GetInputSpreadsheet(1);
            int[] ivNos = VariableNamesToVariableIndexes(new string[] { vname }, iSheet);

            if (ivNos != null && ivNos.Length > 0 && ivNos[0] > 0)
            {
                return Codes(ivNos[0], bstrcodes);
            }

            return null;
        }
        #endregion
        #region IModelUnitTesting Members
        /// <summary>
        /// Typed view of the base field. The setter uses 'as', so assigning a parameter object of
        /// another type stores null.
        /// </summary>
        Parameters Parameters
        {
            get { return _Parameters as Parameters; }
            set { _Parameters = value as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling; }
        }

        /// <summary>
        /// Each read creates a fresh default parameter object.
        /// </summary>
        public override ViewModelMainBase NewParameters { 
            get { return new Parameters(); }
        }

        #endregion
        #region Implement IDMNode Members
        /// <summary>
        /// A selection string that means every code of a variable; ConvertCodeStr expands it into
        /// the explicit code list.
        /// </summary>
        public const string CODE_SELECT_ALL = "*";
        public string CLSID
        {
            get { return "{A06041E4-01FD-4B6C-833F-0A076B5E6EC4}"; }
        }

        public override bool IsInDBNode()
        {
            return true;
        }

        public override bool HasOutputQuery
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The query output always exists, but a dataset exists only when CreateSpreadsheet is set,
        /// matching ExecuteModelBase, which fills DataSource only in that case.
        /// </summary>
        public override bool HasOutputDataset
        {
            get
            {
                return Parameters != null && Parameters.CreateSpreadsheet;
            }
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementTransform; }
        }

        /// <summary>
        /// One upstream input, which matches ExecuteModelBase because it produces nothing for any
        /// other count.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Output variables are numbered by the trimmed output rather than by the input, so the
        /// number is first translated to an input column before the host is asked for that column's
        /// unique values in input 1.
        /// </summary>
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            int iVarNo = MapOutputVariable(DataMiner, pThisNode, (int)variables);
            return DataMiner.GetInputDatasetUniqueValues(pThisNode, 1, options, iVarNo, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Takes the 1-based output number iVar, reads VariablesList[iVar - 1] and finds that name
        /// in the current input structure; iVar 2 with VariablesList {Age, Income} looks up Income.
        /// Every failure inside the try, including a missing structure, surfaces as one
        /// COMException with E_FAIL.
        /// </summary>
        private int MapOutputVariable(IDMNodeHelper DataMiner, DataMinerNode pThisNode, int iVar)
        {
            bool bSortedFilesChanged = false;
            string[] menu = new string[1] { Parameters.VariablesList[iVar - 1] };
            try
            {
                InputSpreadsheet input = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bSortedFilesChanged);
                if (input == null)
                {
                    throw new Exception();
                }
                int[] v = this.VariableNamesToVariableIndexes(menu, input);
                return v[0];
            }
            catch (Exception)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }
        }

        /// <summary>
        /// True when Parameters is null, or when both the sampling variables and the stratification
        /// variables resolve against input 1. The resolved indexes are thrown away; the only thing
        /// that counts is whether a lookup threw.
        /// </summary>
        private bool CheckVarsAndStrataVars()
        {
            bool bVarsStrataVarsFound = true;
            if (Parameters != null)
            {
                InDBRandomSamplingSpecifications rSSpecification = Parameters.RandomSamplingSpecification;
                bool bSortedFilesChanged;
                InputSpreadsheet input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSortedFilesChanged);
                if (input == null)
                {
                    // Thrown outside the try below, so a missing structure propagates instead of
                    // making the check return false.
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                try
                {
                    VariableNamesToVariableIndexes(rSSpecification.m_List_Variables, input);
                    VariableNamesToVariableIndexes(VariablesStringToArray(rSSpecification.m_StrataVariableString), input);
                }
                catch
                {
                    bVarsStrataVarsFound = false;
                }
            }
            return bVarsStrataVarsFound;
        }

        /// <summary>
        /// The dialog edits a copy, so Cancel or a dialog failure leaves the stored parameters
        /// untouched. Only an OK result replaces them and reports both the settings and the output
        /// dataset as changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling p = new Parameters();

            if (Parameters != null)
            {
                p = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;
                p.WireCommands(this);
                // Setup dialog
                AlreRen.DataMinerNodes.View.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling dialog = new AlreRen.DataMinerNodes.View.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling();
                dialog.DataContext = p;

                Nullable<bool> doCalc = null;
                try
                {
                    doCalc = dialog.ShowDialog(HWNDParent, this);
                }
                catch (COMException ce)
                {
                    ShowErrorMessage(ce.Message);
                    // Only an E_FAIL error closes the dialog explicitly; either way the method
                    // returns with nothing marked changed.
                    if (ce.ErrorCode == ComExceptionCodes.E_FAIL)
                    {
                        dialog.Close();
                    }
                    return;
                }

                if (doCalc != null && doCalc == true)
                {
                    Parameters = dialog.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }
        /// <summary>
        /// Return a list of strings (labels of course) for the indicated variable (must be categorical) based on
        /// the string identifying the selection
        /// </summary>
        private string[] Codes(int ivno, string bstrCodes)
        {
            // Asks the host for the codes of variable ivno in input 1 that match bstrCodes. The
            // result is turned into string[] only when its base type is Array, so any other result
            // gives null.
            object ret = VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, ivno, bstrCodes);

            string[] a = null;
            // now convert the returned object to a string array
            if (ret != null && ret.GetType().BaseType == typeof(Array))
            {
                a = ret.ConvertToArray<string>();
            }

            return a;

        }

        /// <summary>
        /// A code counts as numeric when only digits remain after every '.' and ',' is removed. So
        /// "1,000.5" and "3.2.1" pass, while "-3" fails on the minus sign. An empty code or "."
        /// also counts as numeric, because nothing is left to fail the test.
        /// </summary>
        private bool CheckCodeNumeric(string parCode)
        {
            bool isCodeNumeric = true;
            string tempCode = parCode;
            tempCode = tempCode.Replace(".", "");
            tempCode = tempCode.Replace(",", "");

            if (!string.IsNullOrEmpty(tempCode))
            {
                for (int i = 0; i < tempCode.Length; ++i)
                {
                    if (!char.IsDigit(tempCode[i]))
                    {
                        isCodeNumeric = false;
                        break;
                    }
                }
            }

            return isCodeNumeric;
        }

        /// <summary>
        /// Returns any explicit selection unchanged and rewrites only "*" into the full
        /// space-separated code list. A code stays bare when it is numeric on a non-text variable
        /// and is double-quoted otherwise, so the codes 1, 2 and N/A on a numeric variable become 1
        /// 2 "N/A". With no codes, "*" comes back as is.
        /// </summary>
        private string ConvertCodeStr(string parRawCodeStr, string[] parRawCodeArr, VariableType varType)
        {
            string convertedCodeStr = parRawCodeStr;
            int arrLength = parRawCodeArr.Length;

            if (parRawCodeStr == CODE_SELECT_ALL)
            {
                for (int i = 0; i < arrLength; ++i)
                {
                    string currentCode = parRawCodeArr[i];
                    if (varType != VariableType.kVarTypeText && CheckCodeNumeric(currentCode))
                    {
                        if (i == 0)
                        {
                            convertedCodeStr = currentCode;
                        }
                        else
                        {
                            convertedCodeStr = convertedCodeStr + " " + currentCode;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            convertedCodeStr = "\"" + currentCode + "\"";
                        }
                        else
                        {
                            convertedCodeStr = convertedCodeStr + " " + "\"" + currentCode + "\"";
                        }
                    }
                }
            }

            return convertedCodeStr;
        }

        /// <summary>
        /// Rebuilds the per-variable code arrays from a stored code string, using the current
        /// stratification variables. Only the arrays are kept. Null comes back when no
        /// stratification variables are set.
        /// </summary>
        public string[][] RecoverCodes(string rawCodeStr)
        {
            string[][] rawCodeArr = null;
            string useless = string.Empty;
            if (Parameters.StrataVariableString != null)
            {
                int[] stratified_ind = VariablesStringToIntegerArray(Parameters.StrataVariableString);
                if (stratified_ind != null && stratified_ind.Length > 0)
                {
                    ConvertCodeStrList(rawCodeStr, stratified_ind, ref useless, ref rawCodeArr);
                }
            }

            return rawCodeArr;
        }

        /// <summary>
        /// Splits the selection on '|' into one segment per stratification variable, in iCatDepArr
        /// order. Each segment is resolved to its codes and its converted form is appended to
        /// convertedCodeStr, which the caller must initialise. Returns -1 at once if a segment
        /// yields no code array, 2 when the running code total exceeds 500, 3 when the running
        /// product exceeds MAX_NUM_OF_PERMUTATIONS, 1 when fewer than two codes were found, and 0
        /// otherwise.
        /// </summary>
        private int ConvertCodeStrList(string parRawCodeArrStr, int[] iCatDepArr, ref string convertedCodeStr, ref string[][] rawCodes)
        {
            string[] rawCodeStrArr = parRawCodeArrStr.Split('|');
            int totalCodesNum = 0;
            long currentTotalPermutations = 1;
            int retVal = 0;
            int arrLength = rawCodeStrArr.Length;
            // Allocated before any check, so after an early return or break the trailing rows are
            // still null.
            rawCodes = new string[arrLength][];

            for (int i = 0; i < rawCodeStrArr.Length; ++i)
            {
                string[] tempStringArr = Codes(iCatDepArr[i], rawCodeStrArr[i]);
                if (tempStringArr != null)
                {
                    rawCodes[i] = tempStringArr;
                    totalCodesNum += tempStringArr.Length;
                    // The product is a long because a previous product of up to 5000 is multiplied
                    // by one more count before any check. For example, 3 and 4 codes give a total
                    // of 7 and a product of 12, and the method returns 0.
                    currentTotalPermutations *= tempStringArr.Count();

                    // The code-count limit is tested before the combination limit, so a selection
                    // that exceeds both reports 2.
                    if (totalCodesNum > 500)
                    {
                        retVal = 2;
                        break;
                    }
                    if (currentTotalPermutations > MAX_NUM_OF_PERMUTATIONS)
                    {
                        retVal = 3;
                        break;
                    }

                    VariableType varType = GetVariableType(iCatDepArr[i], 1);

                    // The separator follows every segment but the last, so the converted string
                    // keeps the same '|' layout as the input.
                    if (i < rawCodeStrArr.Length - 1)
                    {
                        convertedCodeStr += string.Format("{0}" + "|", ConvertCodeStr(rawCodeStrArr[i], tempStringArr, varType));
                    }
                    else
                    {
                        convertedCodeStr += string.Format("{0}", ConvertCodeStr(rawCodeStrArr[i], tempStringArr, varType));
                    }
                }
                else
                {
                    return -1;
                }
            }

            if (totalCodesNum < 2)
            {
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Opens the host's code picker for the stratification variables and reopens it while the
        /// selection holds more than 500 codes. Status 0 or 1 stores the codes and rebuilds the
        /// strata item collection. Status 3 or -1 shows an error and ends without storing. Cancel
        /// ends without changes.
        /// </summary>
        public void Parameters_event_SelectStratifiedSamplingCodes(Object sender, EventArgs e)
        {
            try
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling currentParameter = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;
                // The picker is owned by the WPF window that contains the sender, passed to the
                // host as a native handle.
                Window parentWindow = FindParent<Window>(sender as FrameworkElement);
                IntPtr handle = (new System.Windows.Interop.WindowInteropHelper(parentWindow)).Handle;
                bool bSortedFilesChanged;
                var input = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bSortedFilesChanged);
                if (input == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                int[] dependentVariablesIndex = null;
                // Any failure while parsing the stratification variables, including having none
                // chosen, is reported as an invalid selection and ends the handler.
                try
                {
                    dependentVariablesIndex = VariablesStringToIntegerArray(currentParameter.StrataVariableString);
                    if (dependentVariablesIndex == null || dependentVariablesIndex.Length == 0)
                    {
                        throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
                    }
                }
                catch (Exception e1)
                {
                    string formattedMessage = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, e1.Message);
                    ShowErrorMessage(parentWindow, formattedMessage);
                    return;
                }

                // One entry per stratification variable, all 0 and all 500; 500 is also the total
                // that ConvertCodeStrList allows.
                int[] initialCounts = new int[dependentVariablesIndex.Length];
                initialCounts.Populate(0);
                int[] maxCounts = new int[dependentVariablesIndex.Length];
                maxCounts.Populate(500);

                // Passed by ref to the picker, so when the loop repeats, the dialog receives the
                // user's last selection rather than the stored one.
                string workingStrataVarCodes = currentParameter.StrataVariableCodess;

                bool IsValid = false;
                string[][] convertedRawCodes;
                string convertedStrataVariableCodesString;

                do
                {
                    IsValid = true;
                    if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)handle, Model.Support.Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                     (short)0, dependentVariablesIndex, initialCounts, maxCounts, int.MinValue, int.MaxValue, ref workingStrataVarCodes))
                    {

                        convertedRawCodes = null;
                        convertedStrataVariableCodesString = string.Empty;

                        
                        switch (ConvertCodeStrList(workingStrataVarCodes, dependentVariablesIndex, ref convertedStrataVariableCodesString, ref convertedRawCodes))
                        {
                            case 0:
                            case 1:
                                currentParameter.StrataVariableCodess = workingStrataVarCodes;
                                currentParameter.GenerateStataItemCollection(ref convertedRawCodes);
                                break;
                            // Too many codes: the loop runs again so the user can cut the
                            // selection down.
                            case 2:
                                ShowErrorMessage(ErrorMessages.ERROR_TOO_MANY_CODES_SELECTED);
                                IsValid = false;
                                break;
                            case 3:
                                ShowErrorMessage(ErrorMessages.ERROR_MANY_PERMUTATIONS);
                                return;
                            case -1:
                                ShowErrorMessage(ErrorMessages.ERROR_LESS_THAN_TWO_CODES_SELECTED);
                                return;
                            default:
                                break;
                        }
                    }
                    else
                    { // user hit cancel on dialog so do nothing 
                        // explicit setting of the variable not needed
                        IsValid = true;
                    }
                } while (!IsValid);
            }
            catch (COMException cex)
            {
                ShowErrorMessage(cex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Order-sensitive: {A, B} and {B, A} are unequal, and so are lists of different lengths.
        /// </summary>
        bool CheckEqualingStrataVarLists(string[] strataVarList1, string [] strataVarList2)
        {
            bool isEqual = true;
            if (strataVarList1.Length == strataVarList2.Length)
            {
                List<string> list1 = new List<string>(strataVarList1);
                List<string> list2 = new List<string>(strataVarList2);

                isEqual = list1.SequenceEqual(list2);
            }
            else
            {
                isEqual = false;
            }

            return isEqual;
        }

        /// <summary>
        /// Lets the user pick stratification variables and reopens the picker if it returns no
        /// list. When the new names differ from the old list in content or order, or the old list
        /// is empty or unreadable, the stored codes and stratum percentages are cleared, because
        /// they were chosen for the previous variables. Cancel keeps everything.
        /// </summary>
        public void Parameters_event_SelectStratifiedSamplingVariable(Object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling currentParameter = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;
            bool bSortedFilesChanged;
            var input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSortedFilesChanged);
            if (input == null)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            int iVariablesNo = input.NumberOfVariables;

            object jvVarList = currentParameter.StrataVariableString;

            IntPtr lhWnd = (new System.Windows.Interop.WindowInteropHelper(FindParent<Window>(sender as FrameworkElement))).Handle;

            bool res = true;
            do
            {
                res = true;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)lhWnd, FLAGFOR_VARIABLE_DIALOG,
                       null, Model.Support.Resource.ID_VARIABLESELECTION_TITLE, Model.Support.Resource.ID_RANDOMSAMPLING_STRATAVARIABLE,
                       0, 1, iVariablesNo, ref jvVarList))
                {
                    // In a do-while, continue jumps to the loop test, which sees res as false and
                    // reopens the picker.
                    if (jvVarList == null)
                    { // something is wrong and selection could not be read
                        res = false;
                        continue;
                    }

                    int[] selectedVariables = VariablesStringToIntegerArray(jvVarList as string);

                    string[] currentStrataVarList;
                    try
                    {
                        currentStrataVarList = VariablesStringToArray(currentParameter.StrataVariableString);
                    }
                    catch (Exception)
                    {
                        currentStrataVarList = null;
                    }
                    if (currentStrataVarList == null || currentStrataVarList.Length == 0 || !CheckEqualingStrataVarLists(currentStrataVarList, VariableIndexesToVariableNames(selectedVariables, input)))
                    {
                        currentParameter.StrataVariableCodess = string.Empty;
                        currentParameter.StrataGroupPercentageCollection = null;
                    }

                    // The new selection is stored whether or not the old codes were cleared.
                    currentParameter.StrataVariableString = jvVarList as string;
                    res = true;
                }
            } while (!res);
        }

        /// <summary>
        /// Same picker pattern for the sampling variables. An empty result reopens the dialog, so
        /// OK can never store an empty list, while Cancel leaves VariablesString as it was.
        /// </summary>
        public void Parameters_event_SelectVariables(Object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling currentParameter = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBRandomSampling;
            bool bSortedFilesChanged;
            var input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSortedFilesChanged);
            if (input == null)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            int iVariablesNo = input.NumberOfVariables;

            object jvVarList = currentParameter.VariablesString;

            IntPtr lhWnd = (new System.Windows.Interop.WindowInteropHelper(FindParent<Window>(sender as FrameworkElement))).Handle;

            bool res = true;
            do
            {
                res = true;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)lhWnd, FLAGFOR_VARIABLE_DIALOG,
                       null, Model.Support.Resource.ID_VARIABLESELECTION_TITLE, Model.Support.Resource.ID_RANDOMSAMPLING_VARIABLES,
                       0, 1, iVariablesNo, ref jvVarList))
                {
                    if (string.IsNullOrEmpty(jvVarList as string))
                    { // something is wrong and selection could not be read
                        res = false;
                    }
                    else
                    {
                        currentParameter.VariablesString = jvVarList as string;
                        res = true;
                    }
                }
            } while (!res);
        }
        #endregion

        /// <summary>
        /// Chooses at most one sampling builder from the flags. When
        /// IsCalculateBasedOnApproximatePercentage is true it uses a percentage method, exact or
        /// approximate by the Exact flag; otherwise it samples a number of cases. The systematic
        /// option samples by K. Any unhandled method or option leaves the result empty.
        /// </summary>
        private string GenerateSQL(InputDescriptor pInputData)
        {
            string strSQL = "";

            IDataManagementQuery pDMQ = (new DataManagementQuery().CreateClass(pInputData, this)) as IDataManagementQuery;
            if (Parameters.SelectedMethod == InDBSamplingMethod.SimpleSampling)
            {
                if (Parameters.SimpleRandomSampling == InDBRandomSamplingOption.SimpleRandomSampling)
                {
                    if (Parameters.IsCalculateBasedOnApproximatePercentage)
                    {
                        if (Parameters.IsSimpleSamplingExact)
                        {
                            strSQL = pDMQ.RandomSampleSimpleExactPercentage(Parameters.SimpleSamplingDisplayValue);
                        }
                        else
                        {
                            strSQL = pDMQ.RandomSampleSimpleApproximatePercentage(Parameters.SimpleSamplingDisplayValue);
                        }
                    }
                    else
                    {
                        strSQL = pDMQ.RandomSampleSimpleNumberOfCases(Parameters.SimpleSamplingN);
                    }
                }
                else if (Parameters.SimpleRandomSampling == InDBRandomSamplingOption.SystematicRandomSampling)
                {
                    strSQL = pDMQ.RandomSampleSimpleSystematic(Parameters.RandomSamplingK);
                }
            }
            else if (Parameters.SelectedMethod == InDBSamplingMethod.StratifiedSampling)
            {
                if (Parameters.IsCalculateBasedOnApproximatePercentage)
                {
                    if (Parameters.IsStratifiedSamplingExact)
                    {
                        // The stratum codes are looked up again in the current input on every run,
                        // from the stored code string.
                        strSQL = pDMQ.RandomSampleStratifiedExactPercentage(Parameters.StrataVaraibleList, RecoverCodes(Parameters.StrataVariableCodess), Parameters.StratificationPercentages);
                    }
                    else
                    {
                        strSQL = pDMQ.RandomSampleStratifiedApproximatePercentage(Parameters.StrataVaraibleList, RecoverCodes(Parameters.StrataVariableCodess), Parameters.StratificationPercentages);
                    }
                }
                else
                {
                    strSQL = pDMQ.RandomSampleStratifiedNumberOfCases(Parameters.StrataVaraibleList, RecoverCodes(Parameters.StrataVariableCodess), Parameters.StratificationNValues);
                }
            }

            return strSQL;
        }

        /// <summary>
        /// Produces output only for an array that holds exactly one descriptor; anything else
        /// returns with a null output and no error.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor inputDescriptorUnit = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at the array's lower bound, so COM arrays that are not
                // zero-based also work.
                inputDescriptorUnit = ((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone();

                if (string.IsNullOrEmpty(inputDescriptorUnit.get_InDBAnalyticsInfo(true).Query))
                {
                    throw new COMException(ErrorMessages.ERROR_INPUTQUERY_EMPTY, ComExceptionCodes.E_FAIL);
                }

                // Fills VariablesList from the saved string when it is missing, since
                // GenerateOutputDatasetStructure and MapOutputVariable index into it.
                if (Parameters.VariablesList == null || Parameters.VariablesList.Length == 0)
                {
                    if (!string.IsNullOrEmpty(Parameters.VariablesString))
                    {
                        Parameters.VariablesList = VariablesStringToArray(Parameters.VariablesString);
                    }
                    else
                    {
                        throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
                    }
                }

                // A chosen or stratification variable that no longer exists in the input is
                // reported with the same message as having no selection.
                if (!CheckVarsAndStrataVars())
                {
                    throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
                }

                string finalSQL = GenerateSQL(inputDescriptorUnit);

                // The sampling query replaces the upstream query on the descriptor, so downstream
                // nodes receive the sampled query text.
                inputDescriptorUnit.get_InDBAnalyticsInfo(true).Query = finalSQL;
                ppOutputData = inputDescriptorUnit;

                // The query is actually run only with CreateSpreadsheet, capped at MaxRows;
                // otherwise the output carries the query alone, with no data source.
                if (Parameters.CreateSpreadsheet)
                {
                    ppOutputData.DataSource = (InputSpreadsheet)inputDescriptorUnit.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(finalSQL, true, Parameters.MaxRows);
                }
                else
                {
                    ppOutputData.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Removes every variable whose name is not in VariablesList, comparing names
        /// case-sensitively. The kept variables stay in input order.
        /// </summary>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            InputDescriptor inputDescriptorUnit = input.Clone();

            int counVarInt32 = ((Spreadsheet)inputDescriptorUnit.DataSource).Variables.Count;
            Array varArray1 = (Array)((Spreadsheet)inputDescriptorUnit.DataSource).VariableNames;
            // Runs from the last variable down to 1, so a deletion never shifts a position that is
            // still to be visited; the names array is read with the same 1-based index. For
            // example, with Id, Age and Income and VariablesList {Age}, it deletes 3, keeps 2 and
            // deletes 1.
            for (int i = counVarInt32; i >= 1; i--)
            {
                bool IsFound = false;

                string str = (string)varArray1.GetValue(i);

                foreach (string varString in Parameters.VariablesList)
                {
                    if (str == varString)
                    {
                        IsFound = true;
                    }
                }

                if (!IsFound)
                {
                    ((Spreadsheet)inputDescriptorUnit.DataSource).DeleteVariables(i, i);
                }
            }

            return inputDescriptorUnit;
        }
    }
}
