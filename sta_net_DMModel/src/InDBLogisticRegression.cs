/*
 * Fits a binary logistic regression inside a database as a data-miner node and returns its
 * coefficients as a spreadsheet and a PMML model. The variable dialog, the response-code dialog
 * and Edit store the response list, the categorical and continuous predictor lists and their codes
 * in Parameters, which every other method reads. ExecuteModelBase checks that selection and calls
 * AnalyzeServer. AnalyzeServer screens variances by query and lets DealWithCodes match the chosen
 * codes to the server's design matrix. It then builds a working table and loops: the database
 * computes weighted sums, SolveWeightedNormalEquations solves them here, and
 * ConvergenceNotSatisfied decides whether to stop. The estimates go to get_PMML and, when
 * requested, through FormatParametersEstimationSS to the result documents; DealWithCodes and
 * IncludeAllPredictorCodes also write code strings back into Parameters during a run.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using STATISTICA;

using AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.LogisticRegression;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid here and the CLSID string returned further down carry the same value, so both have
    /// to change together or the COM identity and the node's reported id disagree.
    /// </summary>
    [ComVisible(true), Guid("c9e2a33d-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class InDBLogisticRegression : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Column names of the estimates sheet that AnalyzeServer builds; DealWithCodes also looks
        /// up strColName and strColCode in the design matrix, and FormatParametersEstimationSS
        /// finds these columns by name to rename or delete them, so each string has to match in all
        /// three places, including the literal ColCode in the get_Subset filter.
        /// </summary>
        private const String strColName = "ColName";
        private const String strColCode = "ColCode";
        private const String strNLevels = "Number of Levels";
        private const String strVersusLevel = "Versus Level";

        /// <summary>
        /// Quote and backtick characters stripped from names read out of the design matrix before
        /// they are compared with the plain names taken from the selection strings.
        /// </summary>
        private char[] DelimitersToTrim = new char[] { '"', '`' };

        /// <summary>
        /// Native export that turns the estimates sheet into a PMML string; ExecuteModelBase hands
        /// it the sheet before any formatting.
        /// </summary>
        [DllImport("sta_glz.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int get_PMML(object CoefficientsSS, out object PMMLString);

        /// <summary>
        /// Hides the base property with a typed view of the same _Parameters field; every getter
        /// cast assumes the stored object is a ViewModel.InDBLogisticRegression.
        /// </summary>
        new private ViewModel.InDBLogisticRegression Parameters
        {
            get { return (ViewModel.InDBLogisticRegression)_Parameters; }
            set { _Parameters = value; }
        }

        new public string CLSID { get { return "{c9e2a33d-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Fresh default parameter set; Edit falls back to the same constructor when no Parameters
        /// exist yet.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.InDBLogisticRegression(); } }

        /// <summary>
        /// Marks the node as in-database, in line with AnalyzeServer doing all of its data work as
        /// queries through the input's helper.
        /// </summary>
        public override bool IsInDBNode() { return true; }

        public override bool HasOutputQuery { get { return true; } }

        /// <summary>
        /// One input only; ExecuteModelBase also runs its analysis only when the descriptor array
        /// holds exactly one element.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode) { return 1; }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Opens the three-list variable dialog (response, categorical predictors, continuous
        /// predictors) on the input's structure and stores the choices in the specs. Codes already
        /// chosen for a list that comes back unchanged are put back after the reset that a new
        /// selection triggers. Without a helper, node or input, or when the structure cannot be
        /// read, it shows an error instead.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ViewModel.InDBLogisticRegressionSpecs specs = (ViewModel.InDBLogisticRegressionSpecs)e.Parameters;
                Boolean bSuccess = false;
                InputSpreadsheet ss = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSuccess);
                if (ss != null)
                {
                    // Variable count of the input, used as the upper bound for both predictor
                    // lists.
                    int ivno = ss.NumberOfVariables;

                    object strVars1 = specs.FirstVariableString;
                    object strVars2 = specs.SecondVariableString;
                    object strVars3 = specs.ThirdVariableString;
                    // Captured before the dialog so they can be written back after
                    // ResetDisplayOnVariableSelection has run.
                    string FirstVarCode = specs.FirstVariableCode;
                    string SecondVarCode = specs.SecondVariableCode;

                    // Owner window for the native dialog, found by walking up from the WPF element
                    // that raised the event.
                    IntPtr parentHandle = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender))).Handle;

                    // The three ref strings carry the current selections in and the chosen ones
                    // back out; a false result means the dialog was cancelled and nothing is
                    // changed.
                    bool bDialogResult = DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)parentHandle, FLAGFOR_VARIABLE_DIALOG,
                                                                      false,
                                                                      null,
                                                                      AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE,
                                                                      AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT + ":",
                                                                      1, 1, 1,
                                                                      ref strVars1,
                                                                      AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                                                      1, 0, ivno,
                                                                      ref strVars2,
                                                                      AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                                                      2, 0, ivno,
                                                                      ref strVars3);
                    if (bDialogResult) //after clicking OK button
                    {
                        bool bSecondVArSelectedMultipleTimes = false;

                        // Despite the flag names, each flag is true when the old and new dialog
                        // strings parse to the same names in the same order, since SequenceEqual
                        // compares element by element.
                        string[] oldFirstVarResult = VariablesStringToArray(specs.FirstVariableString);
                        string[] newFirstVarResult = VariablesStringToArray(strVars1 as string);
                        bool bFirstVArSelectedMultipleTimes = oldFirstVarResult.SequenceEqual(newFirstVarResult);

                        // With no earlier categorical list the second flag stays false, so no
                        // categorical codes are restored.
                        if (specs.SecondVariableString != null)
                        {
                            string[] oldSecondVarResult = VariablesStringToArray(specs.SecondVariableString);
                            string[] newSecondVarResult = VariablesStringToArray(strVars2 as string);
                            bSecondVArSelectedMultipleTimes = oldSecondVarResult.SequenceEqual(newSecondVarResult);
                        }

                        specs.ResetDisplayOnVariableSelection();
                        specs.FirstVariableString = strVars1 as string;
                        specs.SecondVariableString = strVars2 as string;
                        specs.ThirdVariableString = strVars3 as string;

                        if (bFirstVArSelectedMultipleTimes)
                            specs.FirstVariableCode = FirstVarCode;
                        if (bSecondVArSelectedMultipleTimes)
                            specs.SecondVariableCode = SecondVarCode;
                    }
                    return;
                }
            }
            // Reached only when there is no helper, node or input, or the structure came back
            // null; a cancelled dialog returns above without this message.
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Lets the user pick the two response codes through the binomial code dialog and stores
        /// them in FirstVariableCode. An answer of '*' is not stored as such: it becomes the first
        /// two codes of the response in sorted order, or null when fewer than two exist, and any
        /// error in that lookup leaves the old value in place. Invalid or empty response selections
        /// stop with a message before the dialog opens.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.InDBLogisticRegression parameters = (ViewModel.InDBLogisticRegression)e.Parameters;
            Window parent = FindParent<Window>((FrameworkElement)sender);
            IntPtr parentHandle = (new WindowInteropHelper(parent)).Handle;

            // Stops with a message when the code display flags the current entry as invalid.
            if (!parameters.Specifications.FirstVariableCodeDisplay.Valid)
            {
                ShowErrorMessage(parent, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                return;
            }
            int[] variableIndex = null;
            try
            {
                // An empty index list is turned into an exception so that it and a parse failure
                // reach the same combined message.
                variableIndex = VariablesStringToIntegerArray(parameters.Specifications.FirstVariableString);
                if (variableIndex == null || variableIndex.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(parent, errMsg);
                return;
            }

            // One entry per selected variable, each filled with 2, the helper's formatting-type
            // convention noted below.
            int[] rangeMinMax = new int[variableIndex.Length];
            int[] rangeMinMaxError = new int[variableIndex.Length];
            // The dialog starts from the code text on display and writes the user's answer back
            // into variableCodes.
            string variableCodes = parameters.Specifications.FirstVariableCodeDisplay.DefaultText;

            //by "convention", formatting var. Type = 2
            SupportFunctions.Populate(rangeMinMax, 2);
            SupportFunctions.Populate(rangeMinMaxError, 2);
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)parentHandle,
                                                     Resource.ID_BINOMIALCODESELECTION_TITLE, 0,
                                                     variableIndex,
                                                     rangeMinMax,
                                                     rangeMinMaxError,
                                                     int.MinValue,
                                                     int.MaxValue,
                                                     ref variableCodes))
            {
                if (variableCodes == "*")
                {
                    try
                    {
                        // Codes come back sorted as strings, not numbers, so for codes 1, 2 and 10
                        // the first two are 1 and 10.
                        string[] codes = Codes(variableIndex[0], variableCodes, true);
                        if (codes.Length >= 2)
                        {
                            int dummyInt;
                            // Both codes numeric gives unquoted text such as 0 1; otherwise both
                            // are quoted, as in "No" "Yes", the same form DealWithCodes builds.
                            if (int.TryParse(codes[0], out dummyInt) && int.TryParse(codes[1], out dummyInt))
                            {
                                parameters.Specifications.FirstVariableCode = string.Format("{0} {1}", codes[0], codes[1]);
                            }
                            else
                            {
                                parameters.Specifications.FirstVariableCode = string.Format("\"{0}\" \"{1}\"", codes[0], codes[1]);
                            }
                        }
                        else
                        {
                            // Fewer than two codes leave no binary contrast, so the code is
                            // cleared; DealWithCodes later treats null as all codes.
                            parameters.Specifications.FirstVariableCode = null;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Any explicit answer is stored exactly as typed.
                    parameters.Specifications.FirstVariableCode = variableCodes;
                }
            }
        }

        /// <summary>
        /// Returns the response names followed by the categorical predictor names as one array, or
        /// null while no parameters exist.
        /// </summary>
        public String[] GetFirstAndSecondVarLists()
        {
            if (Parameters != null)
            {
                string[] FirstVarLst = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                string[] SecondVarLst = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                string[] AllVarLst = new string[FirstVarLst.Length + SecondVarLst.Length];
                FirstVarLst.CopyTo(AllVarLst, 0);
                SecondVarLst.CopyTo(AllVarLst, FirstVarLst.Length);
                return AllVarLst.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Edits a copy so a cancelled dialog leaves Parameters untouched; only a true dialog
        /// result swaps the edited copy in and reports both the node and its output as changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.InDBLogisticRegression Tmp = new ViewModel.InDBLogisticRegression();
            if (Parameters != null)
            {
                Tmp = (ViewModel.InDBLogisticRegression)Parameters.CreateCopy();
            }
            Tmp.WireCommands(this); // Establishes the link between model and node parameters, so edit command will know which module handler to call
            Module module = new Module();

            module.DataContext = Tmp;
            bool? bResult = module.ShowDialog(HWNDParent, this);//changes were made, resave
            if (bResult == true) // Let's push important changes into our permanent memory
            {
                Parameters = (ViewModel.InDBLogisticRegression)module.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Copies a 2-D array into a larger one row by row: Array.Copy treats both arrays as flat
        /// row-major storage, so row i starts at i times the old column count in the source and at
        /// i times newRoNum in the target. For a 2x3 array resized to 4x5, row 1 moves from flat
        /// offset 3 to offset 5. The new sizes must be at least the old ones, or a copy runs past
        /// the target.
        /// </summary>
        private void ResizeArray<T>(ref T[,] original, int newCoNum, int newRoNum)
        {
            var newArray = new T[newCoNum, newRoNum];
            int columnCount = original.GetLength(1);
            var columnCount2 = newRoNum;
            for (var i = original.GetUpperBound(0); i >= 0; i--)
                System.Array.Copy(original, i * columnCount, newArray, i * columnCount2, columnCount);
            original = newArray;
        }

        /// <summary>
        /// Sums the absolute change of every coefficient against the previous iterate (an L1
        /// distance) and returns true while that sum is at or above convergeval. Both arrays must
        /// hold doubles, and the previous one must be at least as long. For previous 0.2, 1.0 and
        /// current 0.25, 0.9 the sum is 0.15, so with 1E-7 it returns true.
        /// </summary>
        public bool ConvergenceNotSatisfied(System.Array coeffArray, ref System.Array coeffArray_prev, double convergeval)
        {
            double Df_sum = 0;
            for (int i = 1; i <= ((coeffArray).GetUpperBound(0) + 1); i++)
            {
                Df_sum = Df_sum + Math.Abs((double)coeffArray.GetValue((i - 1)) - (double)coeffArray_prev.GetValue((i - 1)));
            }

            // The previous reference now points at the current array object itself; AnalyzeServer
            // gets a new array from each solve, so the two stay distinct at the next comparison.
            coeffArray_prev = coeffArray;

            if (Df_sum < convergeval)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Looks up the codes of variable ivno for the expression bstrCodes through
        /// ModelBase.VariableCodesToArray, converts them to strings and sorts them when asked.
        /// Returns null when the lookup yields no array. The sort compares text, so numeric codes
        /// are not in numeric order.
        /// </summary>
        private string[] Codes(int ivno, string bstrCodes, bool bSortCodes)
        {
            object codesObj = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, ivno, bstrCodes);
            String[] codesArray = null;
            if (codesObj != null && codesObj.GetType().BaseType == typeof(System.Array))
            {
                codesArray = SupportFunctions.ConvertToArray<string>(codesObj);
            }
            if (codesArray != null & bSortCodes)
            {
                Array.Sort(codesArray);
            }
            return codesArray;
        }

        /// <summary>
        /// Falls back to every level of each categorical predictor: it returns one '*' per
        /// predictor and rewrites SecondVariableCode to match, so three predictors give *|*|*.
        /// Returns null, leaving SecondVariableCode as it was, when there are no parameters or no
        /// categorical list.
        /// </summary>
        internal string[] IncludeAllPredictorCodes()
        {
            string[] SelectedPredictorsCodes = null;
            if (Parameters != null)
            {
                if (!string.IsNullOrEmpty(Parameters.Specifications.SecondVariableString))
                {
                    int[] ivarPredictors2 = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                    Parameters.Specifications.SecondVariableCode = string.Empty;
                    SelectedPredictorsCodes = new string[ivarPredictors2.Length];
                    for (int i = 0; i < ivarPredictors2.Length; i++)
                    {
                        SelectedPredictorsCodes[i] = "*";
                        Parameters.Specifications.SecondVariableCode += "*" + (i < (ivarPredictors2.Length - 1) ? "|" : string.Empty);
                    }
                }
            }
            return SelectedPredictorsCodes;
        }

        /// <summary>
        /// Reconciles the user's response and categorical-predictor codes with the design matrix
        /// returned by the server. It fills SelectedDependentCodes and SelectedPredictorsCodes, may
        /// replace DesignMatrixss with a filtered subset, and counts the temporary-table columns:
        /// one for the response plus, for each categorical predictor, its matched design rows minus
        /// one. On any problem it sets error and stops without throwing.
        /// </summary>
        private void DealWithCodes(ref Spreadsheet Targetvarlevels, ref Spreadsheet DesignMatrixss, ref string[] SelectedDependentCodes, ref List<string[]> SelectedPredictorsCodes, ref int NTempTableCols, out string error)
        {
            error = null;
            NTempTableCols = 0;
            if (Parameters != null)
            {
                if (!string.IsNullOrEmpty(Parameters.Specifications.FirstVariableString) || !string.IsNullOrEmpty(Parameters.Specifications.SecondVariableString))
                {
                    NTempTableCols++; //for the response
                    int[] ivarResponse = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
                    int[] ivarPredictors2 = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                    Boolean blnHandleUserMissingValues = false;
                    int i = 0;

                    // A missing response code means all codes: the sorted list is cut to its first
                    // two below and written back into FirstVariableCode, so later runs and the
                    // code dialog see an explicit pair.
                    if (Parameters.Specifications.FirstVariableCode == null)
                    {
                        Parameters.Specifications.FirstVariableCode = "*";
                        blnHandleUserMissingValues = true;
                    }
                    // Sorting applies only to '*'; an explicit entry keeps the order the lookup
                    // returns, which decides which code is SelectedDependentCodes[0].
                    SelectedDependentCodes = Codes(ivarResponse[0], Parameters.Specifications.FirstVariableCode, Parameters.Specifications.FirstVariableCode == "*");
                    if (blnHandleUserMissingValues && SelectedDependentCodes != null)
                    {
                        if (SelectedDependentCodes.Length > 2)
                        {
                            // Keeps the two lowest codes in string order; for 0, 1, 2 the pair is
                            // 0 and 1.
                            Array.Resize(ref SelectedDependentCodes, 2);
                        }

                        Parameters.Specifications.FirstVariableCode = string.Empty;
                        foreach (string code in SelectedDependentCodes)
                        {
                            int intCode;
                            if (int.TryParse(code, out intCode))
                            {
                                Parameters.Specifications.FirstVariableCode = Parameters.Specifications.FirstVariableCode + code + " ";
                            }
                            else
                            {
                                Parameters.Specifications.FirstVariableCode = Parameters.Specifications.FirstVariableCode + "\"" + code + "\" ";
                            }
                        }
                        Parameters.Specifications.FirstVariableCode = Parameters.Specifications.FirstVariableCode.Trim();
                    }
                    // Null means the lookup failed; fewer than two codes leave no binary contrast.
                    if (SelectedDependentCodes == null)
                    {
                        error = Resource.INDBLOGISTICREGRESSIONDEPENDENTCODESERROR;
                    }
                    else if (SelectedDependentCodes.Length < 2)
                    {
                        error = Resource.INDBLOGISTICREGRESSIONDEPENDENTCODESERROR2;
                    }
                    else
                    {
                        int nOfCasesWithSelCodes = 0;
                        // Counts response level rows whose code text matches either selected code
                        // exactly, stopping at two; at least two are needed for the fit.
                        for (i = 1; i <= Targetvarlevels.NumberOfCases && nOfCasesWithSelCodes < 2; i++)
                        {
                            if (Targetvarlevels.get_Text(i, 1) == SelectedDependentCodes[0] || Targetvarlevels.get_Text(i, 1) == SelectedDependentCodes[1])
                            {
                                nOfCasesWithSelCodes++;
                            }
                        }
                        if (nOfCasesWithSelCodes < 2)
                        {
                            error = string.Format(Resource.INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES);
                        }
                        else
                        {
                            // The response level rows are overwritten in place with the selected
                            // codes, then rows past the second are removed, so for levels A, B, C
                            // with A and C selected the sheet ends as A, C.
                            if (Targetvarlevels.NumberOfCases >= SelectedDependentCodes.Length)
                            {
                                for (i = 0; i < SelectedDependentCodes.Length; i++)
                                {
                                    Targetvarlevels.set_Value(i + 1, 1, SelectedDependentCodes[i]);
                                }
                            }
                            if (SelectedDependentCodes.Length == 2 && Targetvarlevels.NumberOfCases > 2)
                            {
                                Targetvarlevels.DeleteCases(3, Targetvarlevels.NumberOfCases);
                            }

                            String[] predCodesPerVar = null;
                            // SecondVariableCode holds one code entry per categorical predictor,
                            // separated by |; when it is null or has fewer entries than there are
                            // predictors, every predictor falls back to all of its codes.
                            if (Parameters.Specifications.SecondVariableCode != null)
                            {
                                predCodesPerVar = Parameters.Specifications.SecondVariableCode.Split(string.Format("{0}", "|").ToArray(), StringSplitOptions.RemoveEmptyEntries);
                                if (predCodesPerVar.Length < ivarPredictors2.Length)
                                {
                                    predCodesPerVar = IncludeAllPredictorCodes();
                                }
                            }
                            else
                            {
                                predCodesPerVar = IncludeAllPredictorCodes();
                            }
                            // The per-predictor loop runs only when entries and predictors line up
                            // one to one.
                            if (ivarPredictors2 != null && predCodesPerVar != null && ivarPredictors2.Length == predCodesPerVar.Length)
                            {
                                int iCodeArray = 0;
                                foreach (int PredictorVarIndex in ivarPredictors2)
                                {
                                    // Logging on the design matrix is suspended while its rows are
                                    // edited and resumed at the end of each pass.
                                    SuspendLogging SL = new SuspendLogging(DesignMatrixss, "Creating result spreadsheet");
                                    String[] sVarName = GetVariableNamesFromVariableIndexes(new int[] { PredictorVarIndex });
                                    String[] sVarCodesArray = Codes(PredictorVarIndex, predCodesPerVar[iCodeArray], predCodesPerVar[iCodeArray] == "*");
                                    // A predictor needs at least two levels. With fewer there is
                                    // nothing to contrast, so the loop stops and error names the
                                    // offending variable.
                                    if (sVarCodesArray == null || (sVarCodesArray != null && sVarCodesArray.Length == 0))
                                    {
                                        error = string.Format(Resource.INDBLOGISTICREGRESSIONPREDICTORCODESERROR, sVarName[0]);
                                        break;
                                    }
                                    else if (sVarCodesArray.Length < 2)
                                    {
                                        error = string.Format(Resource.INDBLOGISTICREGRESSIONPREDICTORCODESERROR2, sVarName[0]);
                                        break;
                                    }
                                    SelectedPredictorsCodes.Add(sVarCodesArray);
                                    Boolean blnNeedToRemoveNoSelcCodes = false;
                                    // Looked up again on every pass because an earlier pass may
                                    // have replaced the design matrix with a subset.
                                    int ColCode = DesignMatrixss.VariableNumber(strColCode);
                                    int ColName = DesignMatrixss.VariableNumber(strColName);
                                    if (predCodesPerVar[iCodeArray] != "*")
                                    {
                                        // Rows of this predictor whose code is not among the
                                        // selected ones get an empty code, which marks them for
                                        // removal.
                                        for (int nd = 0; nd < DesignMatrixss.NumberOfCases; nd++)
                                        {
                                            if ((DesignMatrixss.get_Text(nd + 1, ColName).Trim(DelimitersToTrim)) == sVarName[0])
                                            {
                                                string currentcode = DesignMatrixss.get_Text(nd + 1, ColCode);
                                                if (!sVarCodesArray.Contains(currentcode))
                                                {
                                                    DesignMatrixss.set_Value(nd + 1, ColCode, string.Empty); // remove code from design matrix
                                                    blnNeedToRemoveNoSelcCodes = true;
                                                }
                                            }
                                        }
                                        if (blnNeedToRemoveNoSelcCodes)
                                        {
                                            // The sheet is replaced by a subset filtered on an
                                            // empty ColCode, and the logging suspension moves from
                                            // the old sheet to the new one.
                                            DesignMatrixss = DesignMatrixss.get_Subset("*", "", "", "ColCode=''", "") as Spreadsheet;
                                            SL.ResumeLogging();
                                            SL = new SuspendLogging(DesignMatrixss, "Creating result spreadsheet");
                                        }
                                        // The remaining rows of this predictor are relabelled with
                                        // the selected codes in order; each relabelled row is one
                                        // temporary-table column, at most one per code.
                                        int nPredictorCases = 0;
                                        for (int nd = 0; nd < DesignMatrixss.NumberOfCases && nPredictorCases < sVarCodesArray.Length; nd++)
                                        {
                                            if ((DesignMatrixss.get_Text(nd + 1, ColName).Trim(DelimitersToTrim)) == sVarName[0])
                                            {
                                                DesignMatrixss.set_Value(nd + 1, ColCode, sVarCodesArray[nPredictorCases++]);
                                                NTempTableCols++;
                                            }
                                        }
                                    }
                                    else // not selecting codes, keep all original codes
                                    {
                                        // With all codes, every design row of the predictor counts
                                        // as a column, and the sorted codes overwrite the row
                                        // codes as far as they reach.
                                        int i2 = 0;
                                        for (int nd = 0; nd < DesignMatrixss.NumberOfCases; nd++)
                                        {
                                            if ((DesignMatrixss.get_Text(nd + 1, ColName).Trim(DelimitersToTrim)) == sVarName[0])
                                            {
                                                NTempTableCols++;
                                                if (i2 < sVarCodesArray.Length)
                                                    DesignMatrixss.set_Value(nd + 1, ColCode, sVarCodesArray[i2++]);
                                            }
                                        }
                                    }
                                    // One level per predictor serves as the reference and needs no
                                    // column: a predictor with three design rows adds 3 - 1 = 2.
                                    NTempTableCols--;
                                    iCodeArray++;
                                    SL.ResumeLogging();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest declared length among the text variables, never less than 100:
        /// lengths 40 and 255 give 255, and no text variables give 100. AnalyzeServer passes it to
        /// the design matrix query.
        /// </summary>
        private int GetMaxTextVarLengthFromInputSS(Spreadsheet ss)
        {
            int maxTxtVarLength = 100;
            if (ss != null)
            {
                for (int i = 0; i < ss.NumberOfVariables; i++)
                {
                    if (ss.get_VariableType(i + 1) == VariableType.TypeTextVariable) //text type
                    {
                        int vlength = ss.get_VariableTypeLength(i + 1);
                        if (vlength > maxTxtVarLength)
                            maxTxtVarLength = vlength;
                    }
                }
            }
            return maxTxtVarLength;
        }

        /// <summary>
        /// Puts back a zero estimate for each continuous predictor missing from the sheet, matched
        /// by case name. ParameterEstCaseCounter counts every continuous predictor, found or not,
        /// so a missing one is inserted at its place in the continuous list, just after the
        /// intercept row when that row comes first. For rows intercept, B and continuous list A, B,
        /// the sheet becomes intercept, A = 0, B. Nothing changes when no column is named after the
        /// response.
        /// </summary>
        public void AddBackZeroVarianceContVarEstimates(ref Spreadsheet i)
        {
            if (Parameters != null)
            {
                string[] textContPredVarNames = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
                int CaseIndex = 1;
                int ParameterEstCaseCounter = 0;
                // The estimate column is the one AnalyzeServer names after the trimmed response
                // string.
                int indColName = i.VariableNumber(Parameters.Specifications.FirstVariableString.Trim(DelimitersToTrim));
                if (indColName > 0)
                {
                    foreach (string varName in textContPredVarNames)
                    {
                        bool bFound = false;
                        CaseIndex = 1;
                        // Linear search over the case names, restarting from case 1 for each
                        // predictor.
                        while (i.NumberOfCases >= CaseIndex && !bFound)
                        {
                            if (i.get_CaseName(CaseIndex) != varName)
                                CaseIndex++;
                            else
                                bFound = true;
                        }
                        if (!bFound)
                        {
                            if (i.get_CaseName(1) == Resource.INDBLOGISTICREGRESSIONINTERCEPT)//after intercept 
                            {
                                i.AddCases(ParameterEstCaseCounter + 1, 1);
                                i.set_CaseName(ParameterEstCaseCounter + 2, varName);
                                i.set_Value(ParameterEstCaseCounter + 2, indColName, 0);
                            }
                            else //after the last one
                            {
                                i.AddCases(ParameterEstCaseCounter, 1);
                                i.set_CaseName(ParameterEstCaseCounter + 1, varName);
                                i.set_Value(ParameterEstCaseCounter + 1, indColName, 0);
                            }
                        }
                        ParameterEstCaseCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the raw estimates sheet into the summary layout: it adds header and info text,
        /// drops the last column, relabels columns with resource texts and removes the level-count
        /// and versus-level columns. Each lookup goes by the column name as it stands at that
        /// point, so the steps depend on the names AnalyzeServer gave and on the renames made
        /// before them.
        /// </summary>
        public void FormatParametersEstimationSS(Spreadsheet i)
        {
            if (Parameters != null)
            {
                int indNewVar = 0;
                string Values = String.Format(Resource.INDBLOGISTICREGRESSIONDISTRIBUTION, Resource.INDBLOGISTICREGRESSIONBINOMIAL, Resource.INDBLOGISTICREGRESSIONLOGIT);
                i.InfoBox.Value = System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + Resource.INDBLOGISTICREGRESSIONEFFECT;
                i.Header.Value = Parameters.Specifications.FirstVariableString + " - " + Resource.INDBLOGISTICREGRESSIONPARAMETERESTIMATES + System.Environment.NewLine + Values + System.Environment.NewLine + i.Header.Value;
                // On sheets built by AnalyzeServer the last variable is the column of X names.
                i.DeleteVariables(i.NumberOfVariables, i.NumberOfVariables);
                //Ok let's rename variable names with the nicer header text
                indNewVar = i.VariableNumber(strColName);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    i[indNewVar] = Resource.INDBLOGISTICREGRESSIONCOLUMN;
                }
                // The former name column is overwritten with the row numbers 1, 2, 3 and so on.
                for (int index = 0; index < i.NumberOfCases; index++)
                {
                    i.set_Value(index + 1, indNewVar, (index + 1));
                }

                indNewVar = i.VariableNumber(strNLevels);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    i.DeleteVariables(indNewVar, indNewVar);
                }

                indNewVar = i.VariableNumber(strColCode);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    i[indNewVar] = Resource.INDBLOGISTICREGRESSIONLEVELOFEFFECT;
                }
                indNewVar = i.VariableNumber(strVersusLevel);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    i.DeleteVariables(indNewVar, indNewVar);
                }
                indNewVar = i.VariableNumber(Parameters.Specifications.FirstVariableString);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    i[indNewVar] = Resource.INDBLOGISTICREGRESSIONESTIMATE;
                }

                // The numbering column is moved to sit after the level-of-effect column.
                indNewVar = i.VariableNumber(Resource.INDBLOGISTICREGRESSIONCOLUMN);
                if (indNewVar > 0 && indNewVar <= i.NumberOfVariables)
                {
                    int MoveAfterVarIndex = i.VariableNumber(Resource.INDBLOGISTICREGRESSIONLEVELOFEFFECT);
                    if (MoveAfterVarIndex > 0 && MoveAfterVarIndex <= i.NumberOfVariables)
                    {
                        i.MoveVariables(indNewVar, indNewVar, MoveAfterVarIndex);
                    }
                }

                // The last NAddedCasesToParametersSS cases are deleted; with 10 cases and 2 added,
                // cases 9 and 10 go.
                if (Parameters.Specifications.NAddedCasesToParametersSS > 0)
                {
                    i.DeleteCases(i.NumberOfCases - Parameters.Specifications.NAddedCasesToParametersSS + 1, i.NumberOfCases);
                }

                i.EntireRange.AutoFit();
                i.AutoFitCase();
                i.AutoFitVariables(true, true, false);
            }
        }

        /// <summary>
        /// Passes the continuous predictor indices and the input structure to
        /// InDBSupportFunctions.ErrorOnTextorDateTimeVariables; when the structure cannot be read
        /// it shows the structure error instead.
        /// </summary>
        private void CheckForTextorDateTimeVariablesInContPredictors()
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0 && Parameters != null)
            {
                Boolean bSuccess = false;
                InputSpreadsheet ssInput = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSuccess);
                if (ssInput != null)
                {
                    int[] ivarContPredictors = VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString);
                    InDBSupportFunctions.ErrorOnTextorDateTimeVariables(ssInput, ivarContPredictors);
                    return;
                }
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Reads row 1 of the variance query output. Each column name loses the text from its last
        /// underscore on, so a column Age_x counts as Age. A missing value there counts a
        /// continuous predictor with no cases, and a value of 0 marks it as zero variance. Returns
        /// the zero-variance names, which AnalyzeServer leaves out of the fit and later restores
        /// with estimate 0.
        /// </summary>
        private string[] CheckForZeroVarianceContPredictors(Spreadsheet i, ref int nVarsWithNoCases)
        {
            List<string> zeroVarContPredVarList = new List<string>();
            nVarsWithNoCases = 0;
            if (Parameters != null && i != null)
            {
                string[] allConPredictors = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
                for (int j = 0; j < i.NumberOfVariables; j++)
                {
                    string currentVarName = i[j + 1];
                    int ind = currentVarName.LastIndexOf("_");
                    if (ind > 0)
                    {
                        currentVarName = currentVarName.Remove(ind);
                    }
                    if (i.get_MissingData(1, j + 1))
                    {
                        if (allConPredictors.Contains(currentVarName))
                            nVarsWithNoCases++;
                    }
                    else if (i.get_Value(1, j + 1) == 0 && allConPredictors.Contains(currentVarName)) //zero variance for continuous predictor
                    {
                        zeroVarContPredVarList.Add(currentVarName);
                    }
                }
            }
            return zeroVarContPredVarList.ToArray();
        }

        /// <summary>
        /// The same scan for categorical predictors over the _n_distinct columns: 0 distinct values
        /// counts a predictor with no cases, and exactly 1 marks it as constant and collects its
        /// variable index. A non-empty result stops AnalyzeServer with INDBNOTENOUGHPREDICTORCODES.
        /// </summary>
        private int[] CheckForZeroVarianceCatPredictors(Spreadsheet i, ref int nVarsWithNoCases)
        {
            List<int> zeroVarCatPredList = new List<int>();
            nVarsWithNoCases = 0;
            if (Parameters != null && i != null)
            {
                string[] allCatPredictors = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                for (int j = 0; j < i.NumberOfVariables; j++)
                {
                    string currentVarName = i[j + 1];
                    int ind = currentVarName.LastIndexOf("_n_distinct");
                    if (ind > 0)
                    {
                        currentVarName = currentVarName.Remove(ind);
                    }
                    double val = i.get_Value(1, j + 1);
                    if (val == 0) //zero distinct values for categorical predictors
                    {
                        if (allCatPredictors.Contains(currentVarName))
                            nVarsWithNoCases++;
                    }
                    else if (val == 1 && allCatPredictors.Contains(currentVarName)) //zero variance for categorical predictors
                    {
                        int[] ivarCat = VariablesStringToIntegerArray(currentVarName);
                        if (ivarCat.Length != 0)
                            zeroVarCatPredList.Add(ivarCat[0]);
                    }
                }
            }
            return zeroVarCatPredList.ToArray();
        }

        /// <summary>
        /// Returns 1 when the first column whose row-1 value is 0 belongs to the response, else 0;
        /// the scan stops at that first zero column either way. With columns A_n_distinct = 0 then
        /// Y_n_distinct = 0 and response Y, it returns 0.
        /// </summary>
        private int CheckIfResponseHasNoCases(Spreadsheet i)
        {
            int QueryReturnNoCase = 0;
            if (Parameters != null && i != null)
            {
                string[] allResponses = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                for (int j = 0; j < i.NumberOfVariables; j++)
                {
                    string currentVarName = i[j + 1];
                    int ind = currentVarName.LastIndexOf("_n_distinct");
                    if (ind > 0)
                    {
                        currentVarName = currentVarName.Remove(ind);
                    }
                    if (i.get_Value(1, j + 1) == 0) //zero cases for response
                    {
                        if (allResponses.Contains(currentVarName))
                        {
                            QueryReturnNoCase++;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            return QueryReturnNoCase;
        }

        /// <summary>
        /// Fits the model in the database by iteratively reweighted least squares. Each iteration
        /// turns the linear predictor in the working table into the working response and weights,
        /// sums the weighted cross products there, solves the normal equations here and writes the
        /// new linear predictor back. Returns the estimates: the intercept, the continuous
        /// predictors, then one row per non-reference level of each categorical predictor. On a
        /// problem it returns null with nodeStatusMessage set.
        /// </summary>
        private Spreadsheet AnalyzeServer(DataMinerNode pThisNode, InputDescriptor pInputData, out string nodeStatusMessage)
        {
            nodeStatusMessage = null;
            // The helper comes from the input's in-database info and runs every query below.
            InDBQueryHelper helper = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper();
            ILogisticRegressionQuery query = new LogisticRegressionQuery().CreateClass(pInputData, this) as ILogisticRegressionQuery;
            // Set right after all table creation queries have run; from then on the finally block
            // drops the working table on every exit, early returns and exceptions included.
            bool bDropTable = false;
            try
            {
                // One row of per-variable statistics, variances and distinct-code counts, which
                // the three checks below read.
                Spreadsheet output = helper.ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, query.VarianceAndDistinctCodes().ToArray(), Resource.INDBPROGRESSBARCOMPUTINGVARIANCES) as Spreadsheet;
                int nContVarsWithNoCases = 0;
                int nCatVarsWithNoCases = 0;
                string[] ZeroVarianceContPreds = CheckForZeroVarianceContPredictors(output, ref nContVarsWithNoCases);
                int[] ZeroVarianceCatPreds = CheckForZeroVarianceCatPredictors(output, ref nCatVarsWithNoCases);
                // Checked in this order: a response without cases, then constant categorical
                // predictors; zero-variance continuous predictors are not an error and are only
                // left out of contPreds.
                if (CheckIfResponseHasNoCases(output) != 0)
                {
                    nodeStatusMessage = Resource.INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES;
                    return null;
                }
                if (ZeroVarianceCatPreds.Length != 0)
                {
                    nodeStatusMessage = string.Format(Resource.INDBNOTENOUGHPREDICTORCODES, string.Join(" ", ZeroVarianceCatPreds), Environment.NewLine);
                    return null;
                }

                // A single row of the parent query, read for its column types and lengths.
                Spreadsheet InputSSOneCase = helper.ExecuteQuery(query.GetParentNodeQuery(), true, 1, Resource.INDBPROGRESSBARCREATINGDESIGNMATRIX) as Spreadsheet;
                Spreadsheet DesignMatrixss = helper.ExecuteQueries(ExecuteQueriesOptions.eqFetchAllRows, new string[] { query.DesignMatrixQuery(GetMaxTextVarLengthFromInputSS(InputSSOneCase)) }, Resource.INDBPROGRESSBARCREATINGDESIGNMATRIX) as Spreadsheet;
                // The response's own rows of the design matrix, one per level; DealWithCodes trims
                // them to the two selected codes.
                Spreadsheet Targetvarlevels = DesignMatrixss.get_Subset("*", strColName + "='" + Parameters.Specifications.FirstVariableString + "'") as Spreadsheet;
                string[] SelectedDependentCodes = null;
                List<string[]> SelectedPredictorsCodes = new List<string[]>();
                int NTempTableCols = 0;
                DealWithCodes(ref Targetvarlevels, ref DesignMatrixss, ref SelectedDependentCodes, ref SelectedPredictorsCodes, ref NTempTableCols, out nodeStatusMessage);
                if (nodeStatusMessage != null)
                {
                    return null;
                }
                // Continuous predictors minus the zero-variance ones; a null ThirdVariableList
                // counts as empty.
                string[] contPreds = (ThirdVariableList ?? new string[0]).Where(w => !ZeroVarianceContPreds.Contains(w)).ToArray();
                // The working table needs NTempTableCols plus the continuous predictors plus 4
                // columns; NTempTableCols 4 and 5 continuous predictors need 13 within the
                // database limit.
                if (InDBSupportFunctions.GetMaxAllowedColsPerTable(helper.DatabaseType) < NTempTableCols + contPreds.Length + 4)
                {
                    nodeStatusMessage = Resource.INDBLOGISTICDESIGNMATRIXTABLEMAXLENREACHED;
                    return null;
                }

                // Design matrix for the table queries: name, level coded 1, reference level coded
                // -1. Sigma-restricted coding takes the last level of each categorical predictor
                // as its reference, so that level's own row and the response's rows go.
                string responseName = VariablesStringToArray(Parameters.Specifications.FirstVariableString)[0];
                Dictionary<string, int> nLevels = new Dictionary<string, int>();
                SuspendLogging SL = new SuspendLogging(DesignMatrixss, "Creating result spreadsheet");
                // Moves column 2 to the front, so the loop below reads the name in column 1 and
                // the code in column 2, with the versus level added as column 3.
                DesignMatrixss.MoveVariables(2, 2, 0);
                DesignMatrixss.AddVariables(strVersusLevel, 2, 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                string groupName = null;
                string versusCode = null;
                // Scans from the last row up, so deleting a row never shifts rows still to visit.
                // The first row met of each predictor, its last level, becomes the reference: its
                // code goes to versusCode and its row is deleted, while each earlier row of that
                // predictor gets that code as Versus Level and raises nLevels. Response rows are
                // always deleted, and rows of one predictor must be adjacent. Rows A:x, A:y, A:z
                // leave A:x and A:y versus z, with nLevels[A] = 3.
                for (int r = DesignMatrixss.NumberOfCases; r >= 1; r--)
                {
                    string name = DesignMatrixss.get_Text(r, 1).Trim(DelimitersToTrim);
                    if (name != responseName && name == groupName)
                    {
                        DesignMatrixss.set_Value(r, 3, versusCode);
                        nLevels[name]++;
                        continue;
                    }
                    if (name != responseName)
                    {
                        groupName = name;
                        versusCode = DesignMatrixss.get_Text(r, 2);
                        nLevels[name] = 1;
                    }
                    DesignMatrixss.DeleteCases(r, r);
                }
                SL.ResumeLogging();

                // Column k+1 of the table (X1, X2 ...) holds predictor k: continuous ones first,
                // then the design matrix rows, as the table queries number them.
                int nPreds = contPreds.Length + DesignMatrixss.NumberOfCases;
                string[,] PredNamesCombined = new string[nPreds, 2];
                for (int k = 0; k < nPreds; k++)
                {
                    PredNamesCombined[k, 0] = k < contPreds.Length ? contPreds[k] : DesignMatrixss.get_Text(k - contPreds.Length + 1, 1).Trim(DelimitersToTrim);
                    PredNamesCombined[k, 1] = "X" + (k + 1).ToString();
                }

                foreach (string sql in query.CreateLogisticRegressionTable(InputSSOneCase, Targetvarlevels, DesignMatrixss, ZeroVarianceContPreds, SelectedDependentCodes, SelectedPredictorsCodes))
                {
                    helper.ExecuteQuery(sql, false, 0, Resource.INDBPROGRESSBARCREATINGDESIGNMATRIX);
                }
                bDropTable = true;

                List<string>[] ParameterQueries = query.CreateLogisticParametersQueries(PredNamesCombined);
                // Converge is the exponent of the criterion, as for the GLZ nodes (7 = 1E-7); not confirmed.
                double convergeval = Math.Pow(10, -Parameters.Specifications.Converge);
                // Both start at zero, so the first iteration measures its change against a zero
                // vector.
                System.Array coeffArray = new double[nPreds + 1];
                System.Array coeffArray_prev = new double[nPreds + 1];
                Spreadsheet SeparationCounts = null;
                bool bConverged = false;
                // With MaxIterations 0 or less the loop never runs, leaving all coefficients at
                // zero and raising the max-iterations warning.
                for (int iter = 1; iter <= Parameters.Specifications.MaxIterations && !bConverged; iter++)
                {
                    // Returns the number of cases and the counts of completely and quasi-completely
                    // separated cases.
                    SeparationCounts = helper.ExecuteQueries(ExecuteQueriesOptions.eqo_LastRsResults, query.EstimateLogisticParameters().ToArray(), Resource.INDBPROGRESSBARESTIMATINGPARAMETERSFORITERATION + " " + iter.ToString()) as Spreadsheet;
                    // A first value below 1 means no usable cases remain.
                    if (SeparationCounts.get_Value(1, 1) < 1)
                    {
                        nodeStatusMessage = Resource.INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES;
                        return null;
                    }
                    // Each chunk returns one row whose columns are appended in chunk order; that
                    // order must match the layout SolveWeightedNormalEquations reads.
                    List<double> sums = new List<double>();
                    foreach (List<string> chunk in ParameterQueries)
                    {
                        if (chunk.Count == 0) continue;
                        Spreadsheet ss = helper.ExecuteQueries(ExecuteQueriesOptions.eqParallelCondSetsOnlyQueryFirstMult, chunk.ToArray(), Resource.INDBPROGRESSBARCREATINGPARAMETERESTIMATIONTABLE) as Spreadsheet;
                        for (int c = 1; c <= ss.NumberOfVariables; c++)
                        {
                            sums.Add(ss.get_Value(1, c));
                        }
                    }
                    // nPreds + 1 parameters: the intercept plus one per predictor.
                    coeffArray = SolveWeightedNormalEquations(sums, nPreds + 1);
                    bConverged = !ConvergenceNotSatisfied(coeffArray, ref coeffArray_prev, convergeval);
                    if (!bConverged)
                    {
                        // The new linear predictor is written back only when another iteration
                        // follows; on convergence the last solve is the result as it stands.
                        helper.ExecuteQuery(query.Predict(PredNamesCombined, coeffArray), false, 0, Resource.INDBPROGRESSBARPREDICTINGEFFECTS);
                    }
                }
                // The warning is chosen from the last iteration's counts: all cases completely
                // separated, all quasi-completely separated, or all separated in one of the two
                // ways; otherwise the plain max-iterations text stays.
                if (!bConverged)
                {
                    string warning = ErrorMessages.WARNING_INDBLOGISTICREGRESSION_MAXITERATIONS;
                    if (SeparationCounts != null)
                    {
                        double n = SeparationCounts.get_Value(1, 1);
                        double nCSep = SeparationCounts.get_Value(1, 2);
                        double nQSep = SeparationCounts.get_Value(1, 3);
                        if (nCSep == n)
                            warning = Resource.INDBLOGISTICREGRESSION_COMPLETESEPARATION;
                        else if (nQSep == n)
                            warning = Resource.INDBLOGISTICREGRESSION_QUASICOMPLETESEPARATION;
                        else if (nCSep + nQSep == n)
                            warning = Resource.INDBLOGISTICREGRESSION_QUASIORCOMPLETESEPARATION;
                    }
                    pThisNode.Application.AddAnalysisWarning(warning, "", "", "");
                }

                // Columns: name, code, versus level, level count, estimate under the trimmed
                // response name, and X name. Row 1 is the intercept and row k + 2 is predictor k.
                Spreadsheet i = (Spreadsheet)new SpreadsheetClass();
                SL = new SuspendLogging(i, "Creating result spreadsheet");
                i.SetSize(nPreds + 1, 6);
                i[1] = strColName;
                i[2] = strColCode;
                i[3] = strVersusLevel;
                i[4] = strNLevels;
                i[5] = Parameters.Specifications.FirstVariableString.Trim(DelimitersToTrim);
                i[6] = Resource.INDBLOGISTICREGRESSIONPARAM;
                // Targetvarlevels row 1 holds the first selected response code once DealWithCodes
                // has rewritten it.
                i.Header.Value = string.Format(Resource.INDBLOGISTICREGRESSIONRESULTHEADER, Parameters.Specifications.FirstVariableString, Targetvarlevels.get_Text(1, 1));
                i.set_CaseName(1, Resource.INDBLOGISTICREGRESSIONINTERCEPT);
                i.set_Value(1, 5, coeffArray.GetValue(0));
                for (int k = 0; k < nPreds; k++)
                {
                    i.set_CaseName(k + 2, PredNamesCombined[k, 0]);
                    i.set_Value(k + 2, 1, PredNamesCombined[k, 0]);
                    // Only categorical rows carry a code, versus level and level count; continuous
                    // rows leave them unset.
                    if (k >= contPreds.Length)
                    {
                        i.set_Value(k + 2, 2, DesignMatrixss.get_Text(k - contPreds.Length + 1, 2));
                        i.set_Value(k + 2, 3, DesignMatrixss.get_Text(k - contPreds.Length + 1, 3));
                        i.set_Value(k + 2, 4, nLevels[PredNamesCombined[k, 0]]);
                    }
                    i.set_Value(k + 2, 5, coeffArray.GetValue(k + 1));
                    i.set_Value(k + 2, 6, PredNamesCombined[k, 1]);
                }
                // Zero-variance continuous predictors return with estimate 0 at their place in the
                // list.
                AddBackZeroVarianceContVarEstimates(ref i);
                SL.ResumeLogging();
                return i;
            }
            finally
            {
                if (bDropTable)
                {
                    helper.ExecuteQuery(query.DropTable(), false, 0, Resource.INDBPROGRESSBARDROPTABLE);
                }
            }
        }

        /// <summary>
        /// Solves X'WX b = X'Wz from the sums in the order CreateLogisticParameters selects them:
        /// Y_0..Y_p, X_0_0..X_0_p, then X_i_j for 1 &lt;= i &lt;= j &lt;= p. A parameter whose
        /// column is (nearly) a combination of earlier ones is aliased and set to 0.
        /// </summary>
        private static double[] SolveWeightedNormalEquations(List<double> sums, int nParams)
        {
            double[,] a = new double[nParams, nParams];
            double[] b = new double[nParams];
            double[] diag = new double[nParams];
            double[] coeff = new double[nParams];
            bool[] aliased = new bool[nParams];
            // Reads nParams right-hand sums, then row and column 0 with the sum of weights first,
            // then the upper triangle row by row: 2n + n(n - 1)/2 values, 9 for n = 3.
            int idx = 0;
            for (int k = 0; k < nParams; k++)
                b[k] = sums[idx++];
            for (int k = 0; k < nParams; k++)
                a[0, k] = a[k, 0] = sums[idx++];
            for (int k = 1; k < nParams; k++)
                for (int l = k; l < nParams; l++)
                    a[k, l] = a[l, k] = sums[idx++];
            for (int k = 0; k < nParams; k++)
                diag[k] = a[k, k];
            // Gaussian elimination without row swaps, which works because X'WX is symmetric
            // positive semidefinite. A pivot that has shrunk to at most 1E-12 of its starting
            // diagonal, or whose diagonal was not positive, marks that parameter as aliased and
            // its column is not eliminated. Only entries on and right of the diagonal are updated,
            // since back substitution reads nothing below it.
            for (int k = 0; k < nParams; k++)
            {
                if (a[k, k] <= 1E-12 * diag[k] || diag[k] <= 0)
                {
                    aliased[k] = true;
                    continue;
                }
                for (int r = k + 1; r < nParams; r++)
                {
                    double f = a[r, k] / a[k, k];
                    for (int c = k; c < nParams; c++)
                        a[r, c] -= f * a[k, c];
                    b[r] -= f * b[k];
                }
            }
            // Back substitution from the last parameter; aliased ones stay 0 and so add nothing to
            // the others. Sums 3, 5, 2, 1, 2 give a = [[2, 1], [1, 2]] and b = (3, 5); elimination
            // leaves a11 = 1.5 and b1 = 3.5, so the coefficients are 1/3 and 7/3.
            for (int k = nParams - 1; k >= 0; k--)
            {
                if (aliased[k]) continue;
                double s = b[k];
                for (int c = k + 1; c < nParams; c++)
                    s -= a[k, c] * coeff[c];
                coeff[k] = s / a[k, k];
            }
            return coeff;
        }

        /// <summary>
        /// Runs the node: checks the selection, fits through AnalyzeServer, creates the PMML node
        /// from the estimates and, when requested, formats them for the result documents and the
        /// downstream output. Selection and analysis failures surface as a COMException with
        /// E_FAIL.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            string nodeStatusMessage = "";

            // Anything other than an array of descriptors yields no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor inputDescriptor = null;
            Spreadsheet i = null;
            SuspendLogging SL = null;

            // The analysis runs only for exactly one input; any other count returns with no
            // output.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = ((InputDescriptor)(((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0)))).Clone();

                // && binds tighter than ||, so a response is required plus at least one
                // categorical or continuous list.
                if (string.IsNullOrEmpty(Parameters.Specifications.FirstVariableString) || string.IsNullOrEmpty(Parameters.Specifications.SecondVariableString) && string.IsNullOrEmpty(Parameters.Specifications.ThirdVariableString))
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
                }
                // Only continuous predictors are checked for text or date-time types.
                if (!string.IsNullOrEmpty(Parameters.Specifications.ThirdVariableString))
                {
                    CheckForTextorDateTimeVariablesInContPredictors();
                }
                i = AnalyzeServer(pThisNode, inputDescriptor, out nodeStatusMessage);
                // Logging on the result is suspended while it is changed below and resumed on both
                // the error path and the normal path.
                SL = new SuspendLogging(i, "Creating result spreadsheet");
                if (!string.IsNullOrEmpty(nodeStatusMessage))
                {
                    if (i != null)
                    {
                        i = null;
                    }
                    if (SL != null)
                    {
                        SL.ResumeLogging();
                    }
                    throw new COMException(nodeStatusMessage, ComExceptionCodes.E_FAIL);
                }

                // Inserts these columns next to ColName only when a sheet lacks them; the sheet
                // from AnalyzeServer already has both.
                if (i.VariableNumber(strColName) > 0)
                {
                    if (i.VariableNumber(strVersusLevel) <= 0)
                    {
                        i.AddVariables(strVersusLevel, i.VariableNumber(strColName), 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    if (i.VariableNumber(strColCode) <= 0)
                    {
                        i.AddVariables(strColCode, i.VariableNumber(strColName), 1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                }

                object PMMLOutputString;
                //Create PMML
                get_PMML(i, out PMMLOutputString);
                CreatePMMLNode(DataMiner, pThisNode, ref PMMLOutputString);
                // The sheet is formatted when it goes to the results, downstream or both:
                // SummaryResults adds it to the result documents, and the summary output type
                // makes it the node's output.
                if (Parameters.Specifications.SummaryResults || Parameters.OutputDocumentType == ViewModel.InDBLogisticRegressionOutputDocumentTypes.scSummaryResults)
                {
                    FormatParametersEstimationSS(i);

                    if (Parameters.OutputDocumentType == ViewModel.InDBLogisticRegressionOutputDocumentTypes.scSummaryResults)
                        ppOutputData = GenerateDownstreamDoc(i);

                    if (Parameters.Specifications.SummaryResults)
                        pResultsDocs.Add(i);
                }
                
                if (i != null)
                {
                    i = null;
                }
                if (SL != null)
                {
                    SL.ResumeLogging();
                }
            }
        }
    }
}
