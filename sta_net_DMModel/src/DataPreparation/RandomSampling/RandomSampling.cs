/*
 * Draws a random subset of cases from the node's single input spreadsheet in one of three ways:
 * simple (by percentage or by count), systematic (every k-th case), or stratified by one or more
 * strata variables with a share or count per stratum. Edit shows the settings dialog on a copy of
 * the parameters and keeps the copy only when the dialog is accepted. The dialog's buttons reach
 * the event handlers here, which pick the variables, the strata variables and the strata codes.
 * Strata codes are kept as a pipe-separated string with one segment per strata variable, and
 * ConvertCodeStrList checks them against the code-count and combination limits. At run time,
 * ExecuteModelBase and GenerateOutputDatasetStructure both go through ApplyRandomSampling, which
 * calls the matching spreadsheet subset method and wraps the result in a clone of the input
 * descriptor.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.View.RandomSampling;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.RandomSampling;

namespace AlreRen.DataMinerNodes.Model.DataPreparation.RandomSampling
{
    [ComVisible(true)]
    [Guid("c9e2a0ca-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RandomSampling : DataPreperationModelBase, IModelUnitTesting, IDMNode, IRandomSamplingModel
    {

        /// <summary>
        /// Marker meaning "all". In ConvertCodeStr, a code segment equal to it is expanded into the
        /// explicit list of codes. In ApplyRandomSampling, it is sent as the variable list when no
        /// variables are selected.
        /// </summary>
        public const string CODE_SELECT_ALL = "*"; // for calling DMHelper functions

        /// <summary>
        /// Typed view of the stored parameters. The "as" cast gives null when the stored object is
        /// another type, which is why Edit and CheckVarsAndStrataVars test for null before using
        /// it.
        /// </summary>
        private
        AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling
        Parameters {
            get {
                return _Parameters as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;
            }
            set {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Upper limit on the product of the code counts across all strata variables, that is, the
        /// number of stratum combinations. Going past it makes ConvertCodeStrList return 3.
        /// </summary>
        private const int MAX_NUM_OF_PERMUTATIONS = 5000;

        /// <summary>
        /// Each read builds a new default parameter object; nothing is cached.
        /// </summary>
        public
        override
        AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase
        NewParameters {
            get {
                return new AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling();
            }
        }

        #region IDMNode implementation
        /// <summary>
        /// Same identifier as the Guid attribute on the class, written in braces.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a0ca-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementTransform;
            }
        }
        #endregion

        #region Dataminer node methods
       /// <summary>
       /// Unique-value queries on the node's output are answered by the base class's
       /// structure-changed helper, with every argument passed through unchanged.
       /// </summary>
       public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
                                                 DMUniqueValuesOptions options,
                                                 object variables, int maxNbValues, double maxVal,
                                                 out object pvUniqueValues, out object pvLabels,
                                                 out int pValidN, out double pMean, out double pStdDev)
        {

            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal,
                out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }
        #endregion

        /// <summary>
        /// Resolves both the sampling variable list and the strata variable names against the input
        /// structure, and returns false if either resolution throws. It returns true when
        /// Parameters is null, because then nothing is checked. A missing input structure throws
        /// before the try block, so that error is not turned into false.
        /// </summary>
        private bool CheckVarsAndStrataVars()
        {
            bool varsAreValid = true;

            if (Parameters != null)
            {
                var sp = Parameters.RandomSamplingSpecification;

                bool intoRT = false;
                var input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)InputPort.Port1Index, out intoRT);
                if (input == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                try
                {
                    VariableNamesToVariableIndexes(sp.m_List_Variables, input, false);
                    VariableNamesToVariableIndexes(VariablesStringToArray(sp.m_StrataVariableString), input, false);
                }
                catch (Exception)
                {
                    varsAreValid = false;
                }
            }

            return varsAreValid;
        }

        #region ModelBase methods
        /// <summary>
        /// Both out flags stay false unless the dialog returns true. Cancelling, an error while
        /// showing the dialog, or null Parameters all leave the stored parameters as they were.
        /// </summary>
        protected override
        void
        Edit(out
             bool bChangesMade,
             out
             bool
        bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling workingParameters = new AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling();

            if (Parameters != null)
            {
                // Editing a copy means a cancelled dialog cannot change the stored parameters.
                workingParameters = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;
                // The copy, not Parameters, is wired to this model, so commands raised from the
                // dialog act on the object being edited.
                workingParameters.WireCommands(this);

                AlreRen.DataMinerNodes.View.RandomSampling.RandomSampling variablesDialog =
                    new AlreRen.DataMinerNodes.View.RandomSampling.RandomSampling();
                variablesDialog.DataContext = workingParameters;

                bool? dialogResult;
                dialogResult = null;
                try
                {
                    dialogResult = variablesDialog.ShowDialog(HWNDParent, this);
                }
                catch(COMException ex)
                {
                    // Any COMException from the dialog is shown to the user. The dialog is closed
                    // only for E_FAIL. The method then returns with both flags false.
                    ModelBase.ShowErrorMessage(ex.Message);
                    if (ex.ErrorCode == ComExceptionCodes.E_FAIL)
                    {
                        variablesDialog.Close();
                    }
                    return;
                }
                if (dialogResult.HasValue && dialogResult.Value == true)
                {
                    // The result is read back from the dialog's DataContext, which was set to
                    // workingParameters above.
                    Parameters = variablesDialog.DataContext as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }
        #endregion

        #region Codes dialog helpers
        /// <summary>
        /// Returns null when either argument is null or empty, or when the name does not resolve to
        /// a positive variable index on the first input. An index of zero or below is treated as
        /// unresolved.
        /// </summary>
        public String[] Codes(String vname, String bstrcodes)
        {
            if (String.IsNullOrEmpty(vname) ||
                String.IsNullOrEmpty(bstrcodes))
            {
                return null;
            }

            InputSpreadsheet sh = GetInputSpreadsheet((int)InputPort.Port1Index);
            int[] vindexes = VariableNamesToVariableIndexes(new String[] { vname }, sh);
            if (vindexes != null && vindexes.Length > 0 && vindexes[0] > 0)
            {
                return
                    Codes(vindexes[0], bstrcodes);
            }
            return null;
        }

        /// <summary>
        /// Expands a code string for variable ivno into one string per code, using the shared
        /// VariableCodesToArray helper. When the helper returns null or something that is not a
        /// single-dimension array, the result is null, and ConvertCodeStrList then reports -1.
        /// </summary>
        private
        String[]
        Codes(int
              ivno,
              String bstrCodes)
        {

            object
            ovar =
            ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, (int)InputPort.Port1Index, ivno, bstrCodes);

            String[] sCodesArray = null;
            // For a one-dimensional array type such as string[] or object[], BaseType is
            // System.Array. This test is what lets the conversion below accept the value.
            if (ovar != null && ovar.GetType().BaseType == typeof(System.Array))
            {
                sCodesArray = SupportFunctions.ConvertToArray<string>(ovar);
            }
            return sCodesArray;
        }

        /// <summary>
        /// Drops every '.' and ',' and then requires each remaining character to be a decimal
        /// digit. For example, "1,5" becomes "15" and passes, "-3" fails on the '-', and "A1"
        /// fails. A code that is empty after stripping, such as ".", counts as numeric.
        /// </summary>
        private bool CheckCodeNumeric(string parCode)
        {
            bool bRet = true;
            string sText = parCode;
            sText = sText.Replace(".", "").Replace(",", "");

            if (!String.IsNullOrEmpty(sText))
            {
                for (int i = 0; i < sText.Length; i++)
                {
                    if (!Char.IsDigit(sText[i]))
                    {
                        bRet = false;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Only a segment that is exactly "*" is rewritten; any other segment is returned
        /// unchanged. Each code becomes one space-separated token: it is written bare when the
        /// variable is not text and the code passes CheckCodeNumeric, and wrapped in double quotes
        /// otherwise. For example, codes {"1", "2", "A"} on a numeric variable give 1 2 "A". The
        /// same codes on a text variable give "1" "2" "A".
        /// </summary>
        private string ConvertCodeStr(string parRawCodeStr, string[] parRawCodeArr, global::STATISTICA.VariableType varType)
        {
            string sRet = parRawCodeStr;
                    
            // parRawCodeArr must not be null. ConvertCodeStrList calls this method only after its
            // own null check. With "*" and an empty array, the loop does not run and "*" is
            // returned.
            int numOfCodes = parRawCodeArr.Length;            

            if (parRawCodeStr == CODE_SELECT_ALL)
            {
                for (int i = 0; i < numOfCodes; i++)
                {
                    string sCode = parRawCodeArr[i];

                    if(varType != global::STATISTICA.VariableType.SvText && CheckCodeNumeric(sCode))
                    {
                        // The first code replaces the "*" held in sRet. Later codes are appended
                        // after a space, so there is never a leading separator.
                        if (i == 0)
                        {
                            sRet = sCode;
                        }
                        else
                        {
                            sRet += " " + sCode;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            sRet = "\"";
                            sRet += sCode;
                            sRet += "\"";
                        }
                        else
                        {
                            sRet += " ";
                            sRet += "\"";
                            sRet += sCode;
                            sRet += "\"";
                        }
                    }
                }
            }

            return sRet;
        }

        /// <summary>
        /// Rebuilds the per-strata-variable code arrays for a raw code string, using the strata
        /// variables currently stored in Parameters. The converted string in tmp and the status
        /// code are both discarded. The result stays null when there are no strata variables. If
        /// ConvertCodeStrList stopped early, the rows after that point are null.
        /// </summary>
        public string[][] RecoverCodes(string rawCodeStr)
        {
            string[][] rawCodes = null;
            string tmp = String.Empty;

            if (Parameters.StrataVariableString != null)
            {
                var catDepArr = this.VariablesStringToIntegerArray(Parameters.StrataVariableString);
                if (catDepArr != null)
                {
                    if(catDepArr.Length != 0)
                    {
                        ConvertCodeStrList(rawCodeStr, catDepArr, ref tmp, ref rawCodes);
                    }
                }
            }

            return rawCodes;
        }

        /// <summary>
        /// Splits the raw string on '|' and pairs segment i with variable iCatDepArr[i], so
        /// iCatDepArr needs at least as many entries as there are segments. Return values: -1 as
        /// soon as a segment cannot be resolved; 2 when the running code total passes 500; 3 when
        /// the combination product passes MAX_NUM_OF_PERMUTATIONS; 1 when fewer than two codes are
        /// found in total; 0 otherwise. On an early exit, rawCodes and convertedCodeStr are left
        /// partly filled.
        /// </summary>
        private int ConvertCodeStrList(string parRawCodeArrStr, int[] iCatDepArr,
            ref string convertedCodeStr, ref string[][] rawCodes)
        {
            var rawCodeStrArr = parRawCodeArrStr.Split('|');
            int summCodesLen = 0;
            long totalCombinations = 1;
            int ret = 0;

            int stratagroupVariablesCount = rawCodeStrArr.Length;

            // One row per segment. Rows after an early exit stay null.
            rawCodes = new string[stratagroupVariablesCount][];

            for (int i = 0; i < rawCodeStrArr.Length; i++)
            {
                string[] rawCodeArr = this.Codes(iCatDepArr[i],
                    rawCodeStrArr[i]);

                if (rawCodeArr != null)
                {
                    rawCodes[i] = rawCodeArr;
                    summCodesLen += rawCodeArr.Length;
                    // Example: segments "1 2|A B C" give a code total of 5 and a product of 6, so
                    // the result is 0. Three strata variables with 20 codes each give a total of
                    // 60 but a product of 8000, so the result is 3.
                    totalCombinations *= rawCodeArr.Count();

                    // The total is checked before the product, so a selection that breaks both
                    // limits is reported as 2. Because any single array longer than 500 stops the
                    // loop here, the long product stays small.
                    if (summCodesLen > 500)
                    {
                        ret = 2;
                        break;
                    }

                    if (totalCombinations > MAX_NUM_OF_PERMUTATIONS)
                    {
                        ret = 3;
                        break;
                    }

                    var varType = GetVariableType(iCatDepArr[i], (int)InputPort.Port1Index);

                    // A pipe is added only after segments that are not the last, so a full pass
                    // produces the same number of segments as the input had.
                    if (i < rawCodeStrArr.Length - 1)
                    {
                        convertedCodeStr += String.Format("{0}|", ConvertCodeStr(rawCodeStrArr[i], rawCodeArr, varType));
                    }
                    else
                    {
                        convertedCodeStr += String.Format("{0}", ConvertCodeStr(rawCodeStrArr[i], rawCodeArr, varType));
                    }
                }
                else
                {
                    return -1;
                }
            }

            // This check also runs after a break. A break always happens with at least one code
            // counted, so it cannot overwrite 2 or 3 in practice. The codes event handler treats 1
            // the same as 0.
            if (summCodesLen < 2)
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// Builds the code string used at run time. Segments are reordered by ascending variable
        /// index before conversion, so the string follows the spreadsheet's variable order rather
        /// than the order of selection. Example: variables [5, 2] with codes "a|b" give sorted keys
        /// [2, 5] and the string "b|a". The result is empty when the segment count differs from the
        /// variable count.
        /// </summary>
        private string GetCodeStr4Running(string parRawCodeArrStr, int[] iCatDepArr)
        {
            string convertedCodeStr = String.Empty;

            var rawCodeStrArr = parRawCodeArrStr.Split('|');
            if (rawCodeStrArr != null && iCatDepArr != null)
            {
                var arrLen = rawCodeStrArr.Length;

                if (arrLen == iCatDepArr.Length)
                {
                    SortedDictionary<int, string> items = new SortedDictionary<int, string>();

                    for (int i = 0; i < arrLen; i++)
                    {
                        // SortedDictionary.Add throws ArgumentException if the same variable index
                        // appears twice in iCatDepArr.
                        items.Add(iCatDepArr[i], rawCodeStrArr[i]);
                    }

                    if (items.Count > 0)
                    {
                        var iCatDepArrSorted = items.Keys.ToArray();
                        var codesArr = items.Values.ToArray();

                        string[][] rawCodes = null;
                        string cStr = string.Empty;

                        if (codesArr != null && codesArr.Length != 0)
                        {
                            for (int i = 0; i < codesArr.Length; i++)
                            {
                                cStr += String.Format("{0}|", codesArr[i]);
                            }
                            // Removes the pipe left after the last segment. It also removes
                            // leading or trailing spaces and pipes, so blank segments at either
                            // end disappear, and the list then has fewer segments than
                            // iCatDepArrSorted has variables.
                            cStr = cStr.Trim('|', ' ');

                            var CodesRes = ConvertCodeStrList(cStr, iCatDepArrSorted, ref convertedCodeStr, ref rawCodes);

                            // Only the two limit violations are raised as errors here. A -1 or 1
                            // result passes through with whatever convertedCodeStr was built.
                            if (CodesRes == 2)
                            {
                                throw new COMException(ErrorMessages.ERROR_TOO_MANY_CODES_SELECTED, ComExceptionCodes.E_FAIL);
                            }

                            if (CodesRes == 3)
                            {
                                throw new COMException(ErrorMessages.ERROR_MANY_PERMUTATIONS, ComExceptionCodes.E_FAIL);
                            }
                        }
                    }
                }
            }


            return convertedCodeStr;
        }

        /// <summary>
        /// Handles the strata-codes button. It checks that the input structure is available, finds
        /// the dialog's owner window, and resolves the strata variables; if none are selected it
        /// shows an error and returns. It then runs the codes dialog in a loop. Results 0 and 1
        /// save the codes and rebuild the strata item collection. Result 2 shows an error and
        /// reopens the dialog. Results 3 and -1 show an error and return without saving. Cancel
        /// ends the loop. Any other exception is shown as a message.
        /// </summary>
        public void Parameters_event_SelectStratifiedSamplingCodes(object sender, EventArgs e)
        {
            try
            {
                var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;

                // Checking whether StrataVariableString is valid
                bool intoRT = false;
                var input = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, (int)InputPort.Port1Index, out intoRT);
                if (input == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                var window = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
                var hWnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;

                int[] catDepArr = null;
                try
                {
                    // An exception while parsing the strata variable string and an empty selection
                    // both end up in the catch below. The catch shows both messages to the user
                    // and leaves the parameters unchanged.
                    catDepArr = VariablesStringToIntegerArray(parameters.StrataVariableString);
                    if (catDepArr == null || catDepArr.Length == 0)
                    {
                        throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
                    }
                }
                catch (Exception exc)
                {
                    string txt = String.Format("{0}\n{1}",
                        Resource.INVALID_VARIABLE_SELECTION_FOR_CODES,
                        exc.Message);
                    ModelBase.ShowErrorMessage(window, txt);
                    return;
                }

                // Both arrays hold one entry per strata variable and are passed to the codes
                // dialog along with the variable indexes. The 500 matches the code-total limit in
                // ConvertCodeStrList.
                int[] has_some = new int[catDepArr.Length];
                SupportFunctions.Populate(has_some, 0);

                int[] max_min = new int[catDepArr.Length];
                SupportFunctions.Populate(max_min, 500);

                // sCodes is passed by ref, so when result 2 reopens the dialog, it starts from the
                // selection the previous pass returned rather than from the saved codes.
                string sCodes = parameters.StrataVariableCodess;
                bool internalCode;

                do
                {
                    internalCode = true;

                    if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                        (int)InputPort.Port1Index,
                        (int)hWnd,
                        Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                        (short)0, //dlg style
                        catDepArr,
                        has_some,
                        max_min,
                        Int32.MinValue,
                        Int32.MaxValue,
                        ref sCodes))
                    {
                        string[][] rawCodesArr = null;
                        string convertedCodeStr = String.Empty;

                        var CodesRes = ConvertCodeStrList(sCodes, catDepArr,
                            ref convertedCodeStr, ref rawCodesArr);

                        switch (CodesRes)
                        {
                            case 0:
                            case 1:
                                {
                                    // The raw selection is stored, not the converted string.
                                    // GetCodeStr4Running converts it again at run time.
                                    parameters.StrataVariableCodess = sCodes;
                                    parameters.GenerateStataItemCollection(ref rawCodesArr);
                                }
                                break;
                            case 2:
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_TOO_MANY_CODES_SELECTED);
                                    internalCode = false;
                                }
                                break;
                            case 3:
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_MANY_PERMUTATIONS);
                                    return;
                                }
                            case -1:
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_LESS_THAN_TWO_CODES_SELECTED);
                                    return;
                                }
                        }

                    }
                    else // cancel
                    {
                        internalCode = true;
                    }
                } while (!internalCode);
            }
            catch (Exception exc)
            {
                ModelBase.ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Order-sensitive comparison: the same names in a different order count as different.
        /// Neither array may be null, because Length is read first.
        /// </summary>
        private bool CheckEqualingStrataVarLists(string[] strataVarList1, string[] strataVarList2)
        {
            bool eqResults = true;

            if (strataVarList1.Length == strataVarList2.Length)
            {
                List<string> list1 = new List<string>(strataVarList1);
                List<string> list2 = new List<string>(strataVarList2);
                eqResults = list1.SequenceEqual(list2);
            }
            else
            {
                eqResults = false;
            }

            return eqResults;
        }

        /// <summary>
        /// Handles the strata-variable button. Accepting the dialog with a null result reopens it,
        /// while cancelling ends the loop and leaves the stored strata variables unchanged. Saved
        /// codes and strata percentages are cleared whenever the new selection differs from the old
        /// one, because code segments are matched to strata variables by position.
        /// </summary>
        public void Parameters_event_SelectStratifiedSamplingVariable(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;

            bool intoRT = false;
            var input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)InputPort.Port1Index, out intoRT);
            if (input == null)
            {
                // Unlike the codes handler, this method has no surrounding catch, so this
                // exception goes to the caller.
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            int numOfAllVariables = input.NumberOfVariables;
            object ovname = parameters.StrataVariableString;
            var window = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var hWnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;
            
            bool variablesSelected = true;

            do
            {
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, (int)InputPort.Port1Index, (int)hWnd,
                    FLAGFOR_VARIABLE_DIALOG,
                    null,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_RANDOMSAMPLING_STRATAVARIABLE,
                    0, 1, numOfAllVariables,
                    ref ovname))
                {
                    if (ovname == null)
                    {
                        variablesSelected = false;
                    }
                    else
                    {
                        int[] catDepArrAll = VariablesStringToIntegerArray(ovname as string);
                        string[] strataVarListAll = null;
                        int excColsAdd = catDepArrAll.Length;

                        try
                        {
                            // If the stored strata string can no longer be parsed, its codes and
                            // percentages are dropped right away. strataVarListAll then stays
                            // null, so the name comparison below is skipped.
                            strataVarListAll = VariablesStringToArray(parameters.StrataVariableString);
                        }
                        catch (System.Runtime.InteropServices.COMException)
                        {
                            parameters.StrataVariableCodess = string.Empty;
                            parameters.StrataGroupPercentageCollection = null;
                        }

                        if (strataVarListAll != null && strataVarListAll.Length != 0)
                        {
                            var strNames = VariableIndexesToVariableNames(catDepArrAll, input);

                            // Reordering the same variables also clears the codes, since the
                            // comparison is order-sensitive and each segment belongs to the
                            // variable at its position.
                            if (!CheckEqualingStrataVarLists(strataVarListAll, strNames))
                            {
                                parameters.StrataVariableCodess = string.Empty;
                                parameters.StrataGroupPercentageCollection = null;
                            }
                        }

                        parameters.StrataVariableString = ovname as string;
                        variablesSelected = true; ;
                    }
                }
            }
            while (!variablesSelected);
        }

        /// <summary>
        /// Handles the variables button. Accepting the dialog with an empty or null result reopens
        /// it, and cancelling keeps the previous VariablesString.
        /// </summary>
        public void Parameters_event_SelectVariables(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;

            bool intoRT = false;
            var input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)InputPort.Port1Index, out intoRT);
            if (input == null)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            int numOfAllVariables = input.NumberOfVariables;
            object ovname = parameters.VariablesString;
            var window = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            var hWnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;

            bool variablesSelected = true;

            do
            {
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, (int)InputPort.Port1Index, (int)hWnd,
                    FLAGFOR_VARIABLE_DIALOG,
                    null,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_RANDOMSAMPLING_VARIABLES,
                    0, 1, numOfAllVariables,
                    ref ovname))
                {
                    if (String.IsNullOrEmpty(ovname as string))
                    {
                        variablesSelected = false;
                    }
                    else
                    {
                        parameters.VariablesString = ovname as string;
                        variablesSelected = true;
                    }
                }
            }
            while (!variablesSelected);
        }

        /// <summary>
        /// The strata percentage and N arrays are regenerated from the current parameters before
        /// the base class handles the macro request. The base handler is not called when the event
        /// carries no RandomSampling parameters.
        /// </summary>
        public
        override
        void event_CreateMacroButtonClick(object sender, ViewModelEventArgs e)
        {
            var parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.RandomSampling.RandomSampling;
            string errorMessage = null;
            if (parameters != null)
            {
                parameters.GenerateStrataCodesPercentageArray();
                parameters.GenerateStrataCodesNArray();
                base.event_CreateMacroButtonClick(sender, e);
            }
            else
            {
                ModelBase.ShowErrorMessage(errorMessage);
            }
        }
        #endregion
        /// <summary>
        /// Produces the sampled output descriptor. With no input descriptor, it gets a spreadsheet
        /// from SpreadsheetForExecuteFunction, which also supplies pInputData through its out
        /// argument; otherwise it samples the input's own data source. Null Variables shows an
        /// error and returns null. If SelectedMethod matches neither branch, the input spreadsheet
        /// is cloned unsampled.
        /// </summary>
        private InputDescriptor ApplyRandomSampling(IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            InputDescriptor pInputData)
        {
            InputDescriptor pNewDescriptor = null;
            string sVariables = null;

            _Spreadsheet shOutput = null;
            
            if (pInputData == null)
            {
                shOutput = SpreadsheetForExecuteFunction(DataMiner, pThisNode,
                    pInputData, null, out pInputData,
                    false, true /*"copy everything from input to output"*/);
            }
            else
            {
                shOutput = pInputData.DataSource as _Spreadsheet;
            }

            if (Parameters.Variables != null)
            {
                // Double quotes are removed from the variable string before it is passed to the
                // subset methods.
                sVariables = Parameters.Variables.Replace("\"", "");

                // An empty or missing variable list falls back to "*" for the sampling calls.
                if (Parameters.VariablesList == null ||
                    (Parameters.VariablesList != null && Parameters.VariablesList.Length == 0))
                {
                    sVariables = CODE_SELECT_ALL;
                }

                if (Parameters.SelectedMethod == SamplingMethod.SimpleSampling)
                {
                    if (Parameters.SimpleRandomSampling == RandomSamplingOption.SimpleRandomSampling)
                    {
                        // The two calls differ only in the size argument: a percentage in this
                        // branch and a case count in the other. Inside each branch, the ternary
                        // always resolves to the branch's own type.
                        if (Parameters.IsCalculateBasedOnApproximatePercentage)
                        {                            
                            shOutput = shOutput.get_SubsetRandomSamplingEx2(sVariables,
                            "", "", "", "",
                            Parameters.IsCalculateBasedOnApproximatePercentage ? RandomSamplingType.rstPercentage : RandomSamplingType.rstNumber,
                            Parameters.SimpleSamplingPercentage,
                            Parameters.UseDiehardcertifiedRandomNumber,
                            Parameters.IsSimpleSamplingWithReplacement,
                            false /* has_inverse_matrix */,
                            Parameters.IsSimpleSamplingExact /*exact*/, false /*also_copy_ordinary_variables*/);
                        }
                        else
                        {
                            shOutput = shOutput.get_SubsetRandomSamplingEx2(sVariables,
                            "", "", "", "",
                            Parameters.IsCalculateBasedOnApproximatePercentage ? RandomSamplingType.rstPercentage : RandomSamplingType.rstNumber,
                            Parameters.SimpleSamplingN,
                            Parameters.UseDiehardcertifiedRandomNumber,
                            Parameters.IsSimpleSamplingWithReplacement,
                            false /* has_inverse_matrix */,
                            Parameters.IsSimpleSamplingExact /*exact*/, false /*also_copy_ordinary_variables*/);
                        }
                    }
                    else if (Parameters.SimpleRandomSampling == RandomSamplingOption.SystematicRandomSampling)
                    {
                        // K must lie between 1 and the case count. For example, with 100 cases, K
                        // = 0 or K = 101 raises an error whose message includes 100.
                        if (Parameters.RandomSamplingK >= 1 &&
                            Parameters.RandomSamplingK <= shOutput.NumberOfCases)
                        {
                            shOutput = shOutput.get_SubsetSystematicRandomSamplingEx2(sVariables,
                                "", "", "", "",
                                (int)Parameters.RandomSamplingK,
                                false /*also_copy_ordinary_variables*/);
                        }
                        else
                        {
                            throw new COMException(
                                String.Format(ErrorMessages.ERROR_ERROR_KVALUE, shOutput.NumberOfCases),
                                ComExceptionCodes.E_FAIL);
                        }


                    }
                }
                else if (Parameters.SelectedMethod == SamplingMethod.StratifiedSampling)
                {
                    object oDepVarStTxt = string.Empty;
                    // A missing strata variable stops execution with a no-strata-variable error
                    // before any sampling happens.
                    if (Parameters.StrataVar != null)
                    {
                        oDepVarStTxt = Parameters.StrataVar;
                        if (oDepVarStTxt == null)
                        {
                            throw new COMException(ErrorMessages.ERROR_NOSTRATAVAR_SELECTED, ComExceptionCodes.E_FAIL);
                        }
                    }
                    else
                    {
                        throw new COMException(ErrorMessages.ERROR_NOSTRATAVAR_SELECTED, ComExceptionCodes.E_FAIL);
                    }
                    double[] Values = null;
                    if (Parameters.StrataGroupPercentageCollection != null &&
                        Parameters.StrataGroupPercentageCollection.Count > 0)
                    {
                        // Non-uniform mode passes one value per strata group, in collection order.
                        // Uniform mode passes only the first group's value, as a one-element
                        // array. Percentages are divided by 100, so 25 becomes 0.25, while N
                        // values are passed unchanged. If neither calculation flag is set, the
                        // values stay 0.
                        if (!Parameters.IsStratifiedSamplingUniformProbability)
                        {
                            Values = new double[Parameters.StrataGroupPercentageCollection.Count];                            
                            int i = 0;
                            foreach (var spItem in Parameters.StrataGroupPercentageCollection)
                            {
                                if (Parameters.IsCalculateBasedOnApproximatePercentage)
                                {
                                    Values[i++] = spItem.ApproximatePercentage / 100;
                                }
                                else if (Parameters.IsCalculateBasedOnApproximateN)
                                {
                                    Values[i++] = spItem.N;
                                }
                            }
                        }
                        else
                        {
                            Values = new double[1];
                            if (Parameters.IsCalculateBasedOnApproximatePercentage)
                            {
                                Values[0] = Parameters.StrataGroupPercentageCollection[0].ApproximatePercentage / 100;
                            }
                            else if(Parameters.IsCalculateBasedOnApproximateN)
                            {
                                Values[0] = Parameters.StrataGroupPercentageCollection[0].N;
                            }
                        }
                    }
                    else
                    {
                        // An empty or missing strata group collection counts as no codes selected.
                        throw new COMException(ErrorMessages.ERROR_NOSTRATACODE_SELECTED, ComExceptionCodes.E_FAIL);
                    }
                    if (Parameters.StrataVariableCodess != null) //object oDepVarStTxt will not be null anyway
                    {
                        var catDepArr = this.VariablesStringToIntegerArray(Parameters.StrataVariableString);
                        string codesList = string.Empty;

                        // Codes are reordered by variable index here, while Values keeps the order
                        // of the collection. A code-limit violation throws from inside this call.
                        codesList = GetCodeStr4Running(Parameters.StrataVariableCodess,
                            catDepArr);

                        // IsCalculateBasedOnApproximateN is passed alongside Values and the other
                        // settings, matching whether Values holds counts or fractions.
                        shOutput = shOutput.get_SubsetStratifiedRandomSamplingEx(sVariables,
                            "", "", "", "",
                            oDepVarStTxt,
                            codesList,
                            Values,
                            Parameters.UseDiehardcertifiedRandomNumber,
                            Parameters.IsCalculateBasedOnApproximateN,
                            false /* has_inverse_matrix */,
                            Parameters.IsStratifiedSamplingExact /*exact*/, false,
                            false /* also_copy_ordinary_variables*/);
                    }
                    else
                    {
                        throw new COMException(ErrorMessages.ERROR_NOSTRATACODE_SELECTED, ComExceptionCodes.E_FAIL);
                    }
                }

                if (shOutput != null)
                {
                    // The new descriptor copies pInputData with the sampled spreadsheet as its
                    // data, using the idctData clone type.
                    pNewDescriptor = pInputData.Clone(shOutput, InputDescriptorCloneType.idctData);
                }

            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                pNewDescriptor = null;
            }

            return pNewDescriptor;
        }

        #region ModelBase methods
        /// <summary>
        /// Requires exactly one input descriptor. The element is read at the array's lower bound
        /// rather than at index 0, since the array arrives as a plain object and is indexed through
        /// Array.
        /// </summary>
        public
        override
        void
        ExecuteModelBase(IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            object
            inputDescriptorArray,
            StaDocCollection
            pResultsDocs,
            out
            InputDescriptor
        ppOutputData)
        {
            ppOutputData = null;
            if (((Array)inputDescriptorArray).Length != 1)
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            ppOutputData = ApplyRandomSampling(DataMiner, pThisNode,
                inputData);
        }
        #endregion

        #region STA.NET specific implementation
        /// <summary>
        /// When the input is complete or has more than one case, the data source is replaced with
        /// the result of CopySpreadsheetStructure before sampling. Otherwise sampling runs on the
        /// existing data source. In both cases, the output structure comes from the same
        /// ApplyRandomSampling path that execution uses.
        /// </summary>
        public
        override
        InputDescriptor
        GenerateOutputDatasetStructure(IDMNodeHelper dataMiner,
            DataMinerNode thisNode,
            InputDescriptor input,
            bool inputIsComplete)
        {
            if (inputIsComplete ||
                input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
            }

            return ApplyRandomSampling(dataMiner, thisNode, input);
        }
        #endregion
    }
}
