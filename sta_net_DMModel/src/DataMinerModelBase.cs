/*
 * Supplies shared behaviour for data-mining analysis nodes. It has dialog handlers that let the
 * user pick dependent, predictor, count and output variables, their codes, misclassification
 * costs, prior probabilities and a test-sample identifier. It also has static helpers that deploy
 * a model as PMML container and deployment nodes. Most handlers cast e.Parameters to a view-model
 * type, read the node's input spreadsheet through DataMinerHelper and ThisNodePtr, open a host
 * dialog owned by the WPF window found from the sender, and write back only on confirmation.
 * Misclassification costs travel as text of quoted codes, each followed by a parenthesised row of
 * values; NormalizeMisclassificationCostStr and MisclassificationCostListBase parse it into a flat
 * row-major array, and GetMisClassificationStringBase writes it back.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;
using DICTIONARYLib;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICADataMiner;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Abstract base for analysis nodes. GetInformation reports the variable-selection checkbox as
    /// visible, and NodeType, AllowCountVariableSelection and the two misclassification cost
    /// converters are virtual, so a subclass can replace them.
    /// </summary>
    public abstract class DataMinerModelBase : ModelBase, ITestSampleModel
    {
        #region Overridden methods and properties

        /// <summary>
        /// True only when the node's parameters are a DataMiningViewModelMainBase whose
        /// WillProduceOutputDocumentForDownstreamNode flag is set; a null or differently typed
        /// ParametersObject gives false.
        /// </summary>
        public virtual bool HasOutputDataset
        {
            get 
            {
                return ParametersObject != null && ParametersObject is DataMiningViewModelMainBase && (ParametersObject as DataMiningViewModelMainBase).WillProduceOutputDocumentForDownstreamNode;
            }
        }

        /// <summary>
        /// Pairs a .dmi definition path with a class id string; CreatePMMLNode writes both into its
        /// configuration dictionaries under the DMIFILE and CLSID keys.
        /// </summary>
        public class NodeIdentifier
        {
            public string dmiFile;
            public string clsid;
        }

        /// <summary>
        /// CreatePMMLNode uses this identifier for the container node when it receives none. The
        /// PMML container and Model identifiers share one class id and differ only in their file.
        /// </summary>
        public static NodeIdentifier PMMLContainerNodeIdentifier = new NodeIdentifier() { dmiFile = @"\NewNodes\PMMLContainer.dmi", clsid = @"{c9e2a0e2-3d45-11d4-9ff4-00c04fa0d540}" };
        public static NodeIdentifier ModelNodeIdentifier = new NodeIdentifier() { dmiFile = @"\NewNodes\Model.dmi", clsid = @"{c9e2a0e2-3d45-11d4-9ff4-00c04fa0d540}" };
        /// <summary>
        /// CreatePMMLNode uses this identifier for the deployment node when
        /// deploymentNodeIdentifier is null.
        /// </summary>
        public static NodeIdentifier RapidDeploymentNodeIdentifier = new NodeIdentifier() { dmiFile = @"\NewNodes\RapidDeployment.dmi", clsid = @"{c9e2a0e3-3d45-11d4-9ff4-00c04fa0d540}" };
        public static NodeIdentifier MSPCDeploymentNodeIdentifier = new NodeIdentifier() { dmiFile = @"\NewNodes\MSPCDeployment.dmi", clsid = @"{c9e2a231-3d45-11d4-9ff4-00c04fa0d540}" };
        
        /// <summary>
        /// Fixed to true for every node derived from this class, overriding the ModelBase setting.
        /// </summary>
        protected override bool ApplyVariableNameConcatenationToDownstreamDocument
        {
            get { return true; }
        }
        #endregion

        #region Virtual methods & properties
        /// <summary>
        /// Node type reported for this node; it defaults to an analysis node and is virtual so a
        /// subclass can report another type.
        /// </summary>
        public virtual STATISTICADataMiner.DMNodeType NodeType
        {
            get
            {
                return DMNodeType.scDMAnalysisNode;
            }
        }
        #endregion  

        #region ModelUnitTesting
        /// <summary>
        /// Answers the previous-variable-selection checkbox query with true; every other query
        /// falls through to ModelBase.GetInformation unchanged.
        /// </summary>
        protected override object GetInformation(ModelInformationType eInfo, object arguments)
        {
            switch (eInfo)
            {
                case ModelInformationType.IsPreviousVariableSelectionCheckboxVisible:
                    return true;
                default:
                    return base.GetInformation(eInfo, arguments);
            }
        }
        #endregion

        #region variable selection
        /// <summary>
        /// Chooses the dialog that event_SelectVariables opens. True gives the four-list dialog
        /// with a count variable; false gives the three-list one, and the fourth variable string is
        /// then written back unchanged.
        /// </summary>
        public virtual bool AllowCountVariableSelection
        {
            get
            { 
                // DataMining Node for IdbTrees cant have counts for categorical predictors
                if (this is AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees.IInDBTree)
                    return false;

                return true;
            }
        }

        
        /// <summary>
        /// Opens the host variable dialog for the dependent, categorical predictor and continuous
        /// predictor lists, plus a count list when allowed, and stores the result in the
        /// Specifications parameters. The dialog reopens until the user cancels, which leaves the
        /// parameters untouched, or picks exactly one dependent and at least one predictor. With no
        /// input data source, or with an unreadable input structure, it shows
        /// UnableToGetSpreadsheetStructure and returns.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            DataMiningAnalysis.Specifications parameters = (DataMiningAnalysis.Specifications)e.Parameters;

            bool predictorAllowsMissing = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheetStructure;

                // Get the input spreadsheet 
                try
                {
                    // A read failure is turned into null, so the check below reports it as a
                    // message instead of letting the exception leave the UI handler.
                    inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out predictorAllowsMissing);
                }
                catch (Exception)
                {
                    inputSpreadsheetStructure = null;
                }

                // Check the Target Node structure in case user bypassed UI
                if (inputSpreadsheetStructure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Passed to the dialog with each of the two predictor lists.
                int numberOfVariablesInInputSpreadsheet = inputSpreadsheetStructure.NumberOfVariables;


                
                // The current selections are boxed into objects because the dialog takes them by
                // ref. The dialog opens with them and overwrites them with the user's choice.
                object firstVariable = parameters.FirstVariableString;
                object secondVariable = parameters.SecondVariableString;
                object thirdVariable = parameters.ThirdVariableString;
                object fourthVariable = parameters.FourthVariableString;

                // The WPF window that contains the sender owns the native dialog. The sender must
                // be a FrameworkElement, or the cast throws.
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
            
                // Loops so that an incomplete selection reopens the dialog, seeded with what the
                // user picked so far.
                while (true)
                {
                    bool selectionStatus = false;

                    if (AllowCountVariableSelection)
                    {
                        selectionStatus = DataMinerHelper.VarSelDialog4(ThisNodePtr,
                                                                        Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                                        windowHandle.ToInt32(),
                                                                        (short)FLAGFOR_VARIABLE_DIALOG,
                                                                        false,
                                                                        null,
                                                                        Resource.ID_VARIABLESELECTION_TITLE,
                                                                        Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                                                        parameters.IsClassificationAnalysis ? Constants.CATEGORICAL_VARIABLE : Constants.CONTINUOUS_VARIABLE,
                                                                        1,
                                                                        1,
                                                                        ref firstVariable,
                                                                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                                                        1,
                                                                        0,
                                                                        numberOfVariablesInInputSpreadsheet,
                                                                        ref secondVariable,
                                                                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                                                        2,
                                                                        0,
                                                                        numberOfVariablesInInputSpreadsheet,
                                                                        ref thirdVariable,
                                                                        Resource.ID_VARIABLESELECTION_FIRST_COUNT,
                                                                        2,
                                                                        0,
                                                                        1,
                                                                        ref fourthVariable);
                    }
                    else
                    {
                        selectionStatus =
                            DataMinerHelper.VarSelDialog3(ThisNodePtr,
                                                        Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                        windowHandle.ToInt32(),
                                                        (short)(FLAGFOR_VARIABLE_DIALOG),
                                                        false,
                                                        null,
                                                        Resource.ID_VARIABLESELECTION_TITLE,
                                                        Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                                        parameters.IsClassificationAnalysis ? Constants.CATEGORICAL_VARIABLE : Constants.CONTINUOUS_VARIABLE,
                                                        1,
                                                        1,
                                                        ref firstVariable,
                                                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                                        1,
                                                        0,
                                                        numberOfVariablesInInputSpreadsheet,
                                                        ref secondVariable,
                                                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                                        2,
                                                        0,
                                                        numberOfVariablesInInputSpreadsheet,
                                                        ref thirdVariable);
                    }

                    // A false status means the user dismissed the dialog. Returning here keeps
                    // every stored variable string and code unchanged, even after earlier rounds
                    // of the loop.
                    if (!selectionStatus)//Cancel or Close Button got pressed
                    {
                        return;
                    }
                    else
                    {
                        // Accepts exactly one dependent and at least one predictor across both
                        // predictor lists. For example, one dependent with two continuous and no
                        // categorical predictors breaks out of the loop, while two dependents or
                        // no predictors reopen the dialog.
                        if ((firstVariable != null) && 
                            (NumberOfVariablesSpecifiedBy(firstVariable) == 1) && 
                            ((NumberOfVariablesSpecifiedBy(secondVariable) + NumberOfVariablesSpecifiedBy(thirdVariable) > 0)))
                        {
                            break;
                        }
                    }
                }

                // Called before the new strings are stored, so the reset applies to the display
                // tied to the old selection.
                parameters.ResetDisplayOnVariableSelection();

                // The as casts turn any non-string dialog result into null.
                parameters.FirstVariableString = (firstVariable as string);
                parameters.SecondVariableString = (secondVariable as string);
                parameters.ThirdVariableString = (thirdVariable as string);
                parameters.FourthVariableString = (fourthVariable as string);

                // A list left without variables also has its stored codes cleared, so no codes
                // remain for variables that are no longer selected.
                if (parameters.SecondVariableString == null)
                {
                    parameters.SecondVariableCode = null;
                }

                if (parameters.FirstVariableString == null)
                {
                    parameters.FirstVariableCode = null;
                }
            }
            else
            {
                // Reached when the node has no input data source at all.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// The count variable of the feature selection nodes, picked in the variable selection dialog.
        /// </summary>
        protected void SelectCountVariable(object sender, DataMiningAnalysis.Specifications parameters)
        {
            // Reads input dataset 1 directly rather than
            // Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, and returns silently when there
            // is no input source. A failed structure read shows UnableToGetSpreadsheetStructure
            // instead.
            bool newDataSource = false;
            InputSpreadsheet inputSpreadsheet = null;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                return;
            }

            try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out newDataSource); }
            catch (Exception) { inputSpreadsheet = null; }

            if (inputSpreadsheet == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            object fifthVariableString = parameters.FifthVariableString;

            System.IntPtr hWndModal = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

            // The current value seeds the dialog through the ref argument. Because of the &&
            // short-circuit, FifthVariableString changes only on confirmation with a non-null
            // result; a cancel leaves it as it was.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndModal, FLAGFOR_VARIABLE_DIALOG,
                null, Resource.ID_PREDICTORSCREENING_COUNTVARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_COUNT,
                2, 0, 1, ref fifthVariableString)
                && fifthVariableString != null)
            {
                parameters.FifthVariableString = fifthVariableString as string;
            }
        }

        #endregion

        #region Dependnet and predictor codes selection
        /// <summary>
        /// Opens the codes dialog for the dependent variable and, on confirmation, stores the
        /// chosen codes in FirstVariableCode. With UsePreviousVariableSelection on and categorical
        /// dependents reported upstream, those upstream indexes are used; otherwise the indexes are
        /// parsed from FirstVariableString. The dialog starts from
        /// FirstVariableCodeDisplay.DefaultText, so the codes shown now are preselected.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
        {
            InputDescriptor inputDataSetStructure = null;

            DataMiningViewModelMainBase parameters = (DataMiningViewModelMainBase)e.Parameters;

            bool bAllowsMissing = false;
            inputDataSetStructure = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out bAllowsMissing); 

            string selectedCodes = parameters.QuickSpecifications.FirstVariableCodeDisplay.DefaultText;

            Window currentWindow = FindParent<Window>((FrameworkElement)sender);
            IntPtr windowHandle = new WindowInteropHelper(currentWindow).Handle;  

            // Takes the else branch when the option is off or the input structure reports no
            // categorical dependents, so the node's own selection string is used.
            if (parameters.QuickSpecifications.UsePreviousVariableSelection && inputDataSetStructure.NumberOfCategoricalDependentVariables > 0)
            {
                // Copies exactly NumberOfCategoricalDependentVariables entries from the
                // structure's array into a local int array for the dialog.
                int[] selectedDependentVariables = new int[inputDataSetStructure.NumberOfCategoricalDependentVariables];
                Array.Copy(inputDataSetStructure.get_CategoricalDependentVariables(), selectedDependentVariables, inputDataSetStructure.NumberOfCategoricalDependentVariables);

                if (selectedDependentVariables == null || selectedDependentVariables.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }

                int[] selectedVarMinMax = new int[selectedDependentVariables.Length];
                int[] selectedVarMaxMax = new int[selectedDependentVariables.Length];

                // Each selected variable gets the same two per-variable settings,
                // Constants.CONTINUOUS_VARIABLE and 500. Both arrays are sized to the selection so
                // their length matches the variable array.
                SupportFunctions.Populate(selectedVarMinMax, Constants.CONTINUOUS_VARIABLE);
                SupportFunctions.Populate(selectedVarMaxMax, 500);

                // Returns true on confirmation. selectedCodes is rewritten by ref and copied to
                // the parameters only in that case.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                          Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                          windowHandle.ToInt32(),
                                                          Resource.ID_DEPENDENTCODESLECTION_TITLE,
                                                          0,
                                                          selectedDependentVariables,
                                                          selectedVarMinMax,
                                                          selectedVarMaxMax,
                                                          int.MinValue,
                                                          int.MaxValue,
                                                          ref selectedCodes))
                {
                    parameters.QuickSpecifications.FirstVariableCode = selectedCodes;
                }
            }
            else
            {
                // An invalid displayed code text stops here with a message, before any parsing.
                if (!parameters.QuickSpecifications.FirstVariableCodeDisplay.Valid)
                {
                    ShowErrorMessage(currentWindow, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                    return;
                }

                int[] variablesSelected = null;

                try
                {
                    // The empty-list exception thrown here is caught by the handler below. It
                    // reaches the user as a message joined to
                    // INVALID_VARIABLE_SELECTION_FOR_CODES, the method returns, and its Action
                    // setting is not read.
                    variablesSelected = VariablesStringToIntegerArray(parameters.QuickSpecifications.FirstVariableString);
                    if (variablesSelected == null || variablesSelected.Length == 0)
                    {
                        throw new CustomNodeException(ErrorMessages.DependetVariableNotSelected) { Action = DialogAction.ShowDialogAgain };
                    }
                }
                catch (Exception exception)
                {
                    string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                    ShowErrorMessage(currentWindow, message);
                    return;
                }

                var selectedVarMinMaxArray = new int[variablesSelected.Length];
                var selectedVarMaxMaxArray = new int[variablesSelected.Length];

                SupportFunctions.Populate(selectedVarMinMaxArray, Constants.CONTINUOUS_VARIABLE);
                SupportFunctions.Populate(selectedVarMaxMaxArray, 500);

                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                          Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                          windowHandle.ToInt32(),
                                                          Resource.ID_DEPENDENTCODESLECTION_TITLE,
                                                          0,
                                                          variablesSelected,
                                                          selectedVarMinMaxArray,
                                                          selectedVarMaxMaxArray,
                                                          int.MinValue,
                                                          int.MaxValue,
                                                          ref selectedCodes))
                {
                    parameters.QuickSpecifications.FirstVariableCode = selectedCodes;
                }
            }
        }

        /// <summary>
        /// Counterpart of event_DependentCodesSelection for categorical predictors. Indexes come
        /// from the upstream categorical predictor list when UsePreviousVariableSelection is on and
        /// that list is non-empty, otherwise from SecondVariableString. A confirmed dialog writes
        /// SecondVariableCode.
        /// </summary>
        public override void event_PredictorCodesSelection(object sender, ViewModelEventArgs e)
        {
            InputDescriptor inputDataSetStructure = null;

            DataMiningViewModelMainBase parameters = (DataMiningViewModelMainBase)e.Parameters;

            bool allowMissing = false;
            inputDataSetStructure = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out allowMissing);

            // Seeds the dialog with the predictor code text shown now.
            string areaNameCodesDisplay = parameters.QuickSpecifications.SecondVariableCodeDisplay.DefaultText;

            Window currentWindow = FindParent<Window>((FrameworkElement)sender);
            IntPtr windowHandle = new WindowInteropHelper(currentWindow).Handle;  

            // An empty upstream predictor list falls back to parsing the node's own
            // SecondVariableString.
            if (parameters.QuickSpecifications.UsePreviousVariableSelection && inputDataSetStructure.NumberOfCategoricalPredictors > 0)
            {
                int[] selectedCatPredictorVariables = new int[inputDataSetStructure.NumberOfCategoricalPredictors];
                Array.Copy(inputDataSetStructure.get_CategoricalPredictors(), selectedCatPredictorVariables, inputDataSetStructure.NumberOfCategoricalPredictors);

                if (selectedCatPredictorVariables == null || selectedCatPredictorVariables.Length == 0)
                {
                    throw new Exception(ErrorMessages.PredictorCodeNotSelected);
                }

                int[] selectedVarMinMax = new int[selectedCatPredictorVariables.Length];
                int[] selectedVarMaxMax = new int[selectedCatPredictorVariables.Length];

                SupportFunctions.Populate(selectedVarMinMax, Constants.CONTINUOUS_VARIABLE);
                SupportFunctions.Populate(selectedVarMaxMax, 500);

                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                          Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                          windowHandle.ToInt32(),
                                                          Resource.ID_PREDICTORCODESLECTION_TITLE,
                                                          0,
                                                          selectedCatPredictorVariables,
                                                          selectedVarMinMax,
                                                          selectedVarMaxMax,
                                                          int.MinValue,
                                                          int.MaxValue,
                                                          ref areaNameCodesDisplay))
                {
                    parameters.QuickSpecifications.SecondVariableCode = areaNameCodesDisplay;
                }
            }
            else
            {
                if (!parameters.QuickSpecifications.SecondVariableCodeDisplay.Valid)
                {
                    ShowErrorMessage(currentWindow, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                    return;
                }

                int[] variablesSelected = null;

                try
                {
                    // As in the dependent handler, the empty-list exception is caught below and
                    // shown as a message.
                    variablesSelected = VariablesStringToIntegerArray(parameters.QuickSpecifications.SecondVariableString);
                    if (variablesSelected == null || variablesSelected.Length == 0)
                    {
                        throw new CustomNodeException(ErrorMessages.PredictorCodeNotSelected) { Action = DialogAction.ShowDialogAgain };
                    }
                }
                catch (Exception exception)
                {
                    string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                    ShowErrorMessage(currentWindow, message);
                    return;
                }

                var selectedVarMinMaxArray = new int[variablesSelected.Length];
                var selectedVarMaxMaxArray = new int[variablesSelected.Length];

                SupportFunctions.Populate(selectedVarMinMaxArray, Constants.CONTINUOUS_VARIABLE);
                SupportFunctions.Populate(selectedVarMaxMaxArray, 500);

                areaNameCodesDisplay = parameters.QuickSpecifications.SecondVariableCodeDisplay.DefaultText;
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                          Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                                          windowHandle.ToInt32(),
                                                          Resource.ID_PREDICTORCODESLECTION_TITLE,
                                                          0,
                                                          variablesSelected,
                                                          selectedVarMinMaxArray,
                                                          selectedVarMaxMaxArray,
                                                          int.MinValue,
                                                          int.MaxValue,
                                                          ref areaNameCodesDisplay))
                {
                    parameters.QuickSpecifications.SecondVariableCode = areaNameCodesDisplay;
                }
            }
        }
        #endregion

        #region Normalize Misclassification Cost string
        /// <summary>
        /// Rewrites a user-entered cost table so its rows and columns follow the order of the codes
        /// selected for one variable. It returns an empty string when the table can't be matched:
        /// fewer than two codes, code sets that differ in size or content, or a cell left without a
        /// value. Example: selected codes A, B and input "B"( 1 2 ) "A"( 3 4 ) give values B_B=1,
        /// B_A=2, A_B=3 and A_A=4, placed at A_A=0, A_B=1, B_A=2 and B_B=3, so the array is 4 3 2
        /// 1.
        /// </summary>
        public override string NormalizeMisclassificationCostStr(string variable, string codeStr, string userDefinedMisclassificationCost, bool switchRowCol)
        {
            string misclassificationCost = string.Empty;

            // Exactly one variable is allowed. An empty or multi-variable string throws a
            // COMException carrying E_FAIL.
            int[] variablesSelected = VariablesStringToIntegerArray(variable);

            if (variablesSelected == null || variablesSelected.Length == 0 || variablesSelected.Length > 1)
            {
                throw new COMException(ErrorMessages.VARIABLES_TOO_MANY_SELECTED,
                                       ComExceptionCodes.E_FAIL);
            }

            List<string> selectedCodes = null;

            // Codes of that variable selected by codeStr; their order defines the rows and columns
            // of the output.
            selectedCodes = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, variablesSelected[0], codeStr).ConvertToArray<string>().ToList();

            // The first pattern captures each quoted code name. The second captures each
            // parenthesised group up to its first closing parenthesis, which is one row of costs,
            // in the same order as the names.
            string regexQuotedValues = "\"([^\"]*)\"";
            string regexInBracketContent = "(\\([^\\)]+\\))";

            MatchCollection variblesMatchColletion = Regex.Matches(userDefinedMisclassificationCost, regexQuotedValues);
            MatchCollection contentMatchCollection = Regex.Matches(userDefinedMisclassificationCost, regexInBracketContent);

            // Quotes and spaces are trimmed so that parsed names compare equal to the selected
            // codes.
            List<string> parsedCodes = variblesMatchColletion.Cast<Match>().Select(match => match.Value.Trim(new[] { '\"', ' ' })).ToList();

            Dictionary<string, double> codeValueDictionary = new Dictionary<string, double>();
            Dictionary<string, int> codeArrayPositionDictionary = new Dictionary<string, int>();

            // Needs at least two selected codes, at least two parsed names and at least one
            // parenthesised row; otherwise the empty string set above is returned.
            if (selectedCodes != null && selectedCodes.Count > 1 && parsedCodes != null && parsedCodes.Count > 1 && contentMatchCollection != null && contentMatchCollection.Count > 0)
            {
                // The code sets must match in size and content, since every position key below
                // must have a parsed value; otherwise the result would be empty.
                if (selectedCodes.Count == parsedCodes.Count && selectedCodes.Intersect(parsedCodes).Count() == selectedCodes.Count())
                {
                    // n codes give an n-by-n table stored row-major in n*n slots. For 3 codes, the
                    // cell for row code 2 and column code 3 sits at 1*3+2=5.
                    int totalCodesCount = selectedCodes.Count;

                    double[] misclassificationOutput = new double[totalCodesCount * totalCodesCount];
                    
                    #region Fill up the codeArrayPositionDictionary -- Contains position of a cell entry in the user specified misclassification cost table by row cost ( format: outercode_innercode : position = outerindex * total number of rows + innerindex) --
                    for (int i = 0; i < totalCodesCount; i++)
                    {

                        for (int j = 0; j < totalCodesCount; j++)
                        {
                            string key = string.Format("{0}_{1}", selectedCodes[i], selectedCodes[j]);
                            // When two code pairs build the same key, ContainsKey keeps the
                            // position of the first.
                            if (!codeArrayPositionDictionary.ContainsKey(key))
                            {
                                codeArrayPositionDictionary.Add(key, (i * totalCodesCount) + j);
                            }
                        }
                    }
                    #endregion

                    #region Fill up the codeValueDictionary -- Contains code as "OuterCode_InnnerCode" and value of misclassification cost ---
                    for (int i = 0; i < parsedCodes.Count; i++)
                    {
                        // Row i of values belongs to the i-th quoted code. The row is split on
                        // single spaces and used only if its token count equals the number of
                        // codes; otherwise it is skipped and its keys stay missing.
                        string[] split = contentMatchCollection[i].Value.Trim(new[] { '(', ')', ' ' }).Split(' ');
                        if (split != null && split.Length == parsedCodes.Count)
                        {
                            for (int j = 0; j < split.Length; j++)
                            {
                                double value;
                                // The missing-value marker reads as cost 0, the value
                                // GetMisClassificationStringBase writes back as that marker. Any
                                // other token that doesn't parse becomes NaN.
                                if (split[j].Trim() == Resource.ID_MSG_ITR_MISSING)
                                {
                                    value = 0;
                                }
                                else if (!double.TryParse(split[j], out value))
                                {
                                    value = Double.NaN;
                                }

                                string key = string.Format("{0}_{1}", parsedCodes[i].Trim(new[] { '\"', '\"' }), parsedCodes[j].Trim(new[] { '\"', '\"' }));
                                // For repeated keys, the first row's value wins.
                                if (!codeValueDictionary.ContainsKey(key))
                                {
                                    codeValueDictionary.Add(key, value);
                                }
                            }
                        }
                    } 
                    #endregion

                    #region traverse codeArrayPositionDictionary and get corresponding value from codeValueDictionay and fill it in "misslassificationOutput" (type: double[] array)
                    foreach (KeyValuePair<string, int> keyValuePair in codeArrayPositionDictionary)
                    {
                        // An empty result is returned if a skipped row left a key without a
                        // value.
                        double cost;
                        if (!codeValueDictionary.TryGetValue(keyValuePair.Key, out cost))
                        {
                            return string.Empty;
                        }
                        misclassificationOutput[keyValuePair.Value] = cost;
                    }
                    #endregion

                    // Codes are boxed into an object array for the formatter, which reads them
                    // back as strings.
                    object selectedAddresses = SupportFunctions.ArrayToObjectArray(selectedCodes.ToArray());

                    // In this class both branches format without transposing, because
                    // GetMisClassificationString passes false to the base method. They differ only
                    // when a subclass overrides GetMisClassificationString.
                    if (switchRowCol)
                    {
                        misclassificationCost = GetMisClassificationString(selectedAddresses, misclassificationOutput);
                    }
                    else
                    {
                        misclassificationCost = GetMisClassificationStringBase(selectedAddresses, misclassificationOutput, false);
                    } 
                }
            }

            return misclassificationCost;
        }
        #endregion

        #region Misclassification costs and prior probabilities dialogs
        /// <summary>
        /// Opens the misclassification cost dialog for the selected codes of the dependent variable
        /// and stores the confirmed table as text in UserDefinedMisclassificationCost. The stored
        /// text is first normalised to the current code order and then parsed into a flat array
        /// that seeds the dialog; empty stored text seeds it with null.
        /// </summary>
        public override void event_GetMisclassificationCost(object val, ViewModelEventArgs e)
        {
            DataMiningViewModelMainBase parameters = (DataMiningViewModelMainBase)e.Parameters;

            bool allowsMissing = false;
            DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out allowsMissing);

            int dependentVariable = -1;
            try
            {
                // Any failure, including an empty list where [0] throws, leaves -1, and that leads
                // to the InvalidCode message.
                dependentVariable = VariablesStringToIntegerArray(parameters.QuickSpecifications.FirstVariableString)[0];
            }
            catch
            {
                dependentVariable = -1;
            }

            if (dependentVariable != -1)
            {
                // Codes come from the displayed code text, so the dialog shows only the codes
                // selected for the dependent now.
                object variableCodes = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, dependentVariable, parameters.QuickSpecifications.FirstVariableCodeDisplay.DefaultText);
                object costs = null;

                if (variableCodes != null)
                {
                    string userDefinedCost = parameters.ClassificaitonSpecifications.UserDefinedMisclassificationCost;
                    if (!string.IsNullOrEmpty(userDefinedCost))
                    {
                        // Normalising first lets the positional parser below find one row per
                        // current code in the right order. An unmatched table becomes empty text,
                        // and that seeds the dialog with null.
                        userDefinedCost = NormalizeMisclassificationCostStr(parameters.QuickSpecifications.FirstVariableString, parameters.QuickSpecifications.FirstVariableCode, userDefinedCost, true);
                    }

                    costs = MisclassificationCostList(variableCodes, userDefinedCost);

                    // Falls back to the HWNDParent handle when the owning WPF window can't be
                    // found from the sender.
                    IntPtr windowHandle = new IntPtr(HWNDParent);
                    try
                    {
                        windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)val)).Handle;
                    }
                    catch
                    {
                        windowHandle = new IntPtr(HWNDParent);
                    }

                    // costs is rewritten by ref with the user's values. They are converted to
                    // doubles and formatted as cost text, with zeros written as the missing
                    // marker.
                    if (DataMinerHelper.DataMiningAnalysisMisClassificationCosts(windowHandle.ToInt32(), variableCodes, ref costs))
                    {
                        parameters.ClassificaitonSpecifications.UserDefinedMisclassificationCost = GetMisClassificationString(variableCodes, SupportFunctions.ConvertToArray<double>(costs));
                    }
                }
            }
            else
            {
                MessageBox.Show("InvalidCode");
            }
        }

        /// <summary>
        /// Opens the prior probabilities dialog for the selected codes of the dependent variable,
        /// seeded with UserSpecifiedPriors, and stores the result as a double array. A dependent
        /// that can't be parsed, or one without codes, shows InvalidCode instead.
        /// </summary>
        public override void event_GetPriorProbabilities(object val, ViewModelEventArgs e)
        {
            bool allowsMissing = false;
            DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out allowsMissing);

            DataMiningViewModelMainBase parameters = (DataMiningViewModelMainBase)e.Parameters;

            int dependentVariable = -1;
            try
            {
                dependentVariable = VariablesStringToIntegerArray(parameters.QuickSpecifications.FirstVariableString)[0];
            }
            catch
            {
                dependentVariable = -1;
            }

            if (dependentVariable != -1)
            {
                object variableCodes = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, dependentVariable, parameters.QuickSpecifications.FirstVariableCodeDisplay.DefaultText);
                object priors = parameters.ClassificaitonSpecifications.UserSpecifiedPriors;
                // The code lookup result is treated as a string array here; a null result leads to
                // the InvalidCode branch.
                string[] codes = (string[])variableCodes;

                if (codes != null && codes.Length != 0)
                {
                    IntPtr windowHandle = new IntPtr(HWNDParent);
                    try
                    {
                        windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)val)).Handle;
                    }
                    catch
                    {
                        windowHandle = new IntPtr(HWNDParent);
                    }

                    // The priors are stored only when the dialog is confirmed and returns an
                    // array; any other outcome keeps the previous priors.
                    if (DataMinerHelper.DataMiningAnalysisPriorProbabilities(windowHandle.ToInt32(), variableCodes, ref priors) && priors != null && priors.GetType().BaseType == typeof(Array))
                    {
                        parameters.ClassificaitonSpecifications.UserSpecifiedPriors = SupportFunctions.ConvertToArray<double>(priors);
                    }
                }
                else
                {
                    MessageBox.Show("InvalidCode");
                }
            }
            else
            {
                MessageBox.Show("InvalidCode");
            }
        }
        #endregion

        #region fill_dictionary
        /// <summary>
        /// Pairs each code with the parenthesised row at the same position and parses the row's
        /// tokens into doubles: the missing marker becomes 0 and any other token that doesn't parse
        /// becomes NaN. When the row count differs from the code count the dictionary stays empty,
        /// and a repeated code keeps only its first row. For codes A, B and the text "A"( 0 1 )
        /// "B"( 2 0 ), it yields A: 0, 1 and B: 2, 0; the quoted names in the text are never read.
        /// </summary>
        private Dictionary<string, List<double>> GetDeptCodeDic(string[] deptCodes, MatchCollection costVals)
        {
            Dictionary<string, List<double>> deptCodeMisDic = new Dictionary<string, List<double>>();

            if (costVals.Count == deptCodes.Length)
            {
                for (int i = 0; i < costVals.Count; i++)
                {
                    string[] enterredValue = costVals[i].Value.Trim(new Char[] { '(', ')', ' ' }).Split(' ');

                    if (enterredValue != null && enterredValue.Length > 0)
                    {
                        if (!deptCodeMisDic.ContainsKey(deptCodes[i]))
                        {
                            List<double> misArray = new List<double>();

                            for (int j = 0; j < enterredValue.Length; j++)
                            {
                                double value;
                                if (enterredValue[j].Trim() == Resource.ID_MSG_ITR_MISSING)
                                {
                                    value = 0;
                                }
                                else if (!double.TryParse(enterredValue[j], out value))
                                {
                                    value = double.NaN;
                                }
                                misArray.Add(value);
                            }
                            deptCodeMisDic.Add(deptCodes[i], misArray);
                        } 
                    }
                }
            }

            return deptCodeMisDic;
        }
        #endregion

        #region get misclassification cost
        /// <summary>
        /// Generates Misclassification Cost List based on "misclassificationCost" and Codes in input spreadsheet cat var "variableCodesArray"
        /// </summary>
        /// <param name="variableCodesArray"></param>
        /// <param name="smisclassificationcost"></param>
        /// <returns></returns>
        protected virtual double[] MisclassificationCostList(object variableCodesArray, string smisclassificationcost)
        {
            // Virtual so that a subclass can parse with rows and columns switched; this version
            // passes false.
            return MisclassificationCostListBase(variableCodesArray, smisclassificationcost, false);
        }

        /// <summary>
        /// Turns cost text into a flat row-major array in the order of variableCodesArray. It
        /// returns null when the text or the codes are empty, no row matches, rows differ in
        /// length, or a code lacks a row. Rows are matched to codes by position, so the quoted
        /// names in the text are not checked.
        /// </summary>
        protected double[] MisclassificationCostListBase(object variableCodesArray, string misclassificationCost, bool switchRowColumns)
        {
            if (string.IsNullOrEmpty(misclassificationCost))
            {
                return null;
            }

            string[] selectedCodes = SupportFunctions.ConvertToArray<string>(variableCodesArray);

            if (selectedCodes == null || selectedCodes.Length == 0)
            {
                return null;
            }

            Dictionary<string, List<double>> deptCodeMisDic = new Dictionary<string, List<double>>();

            string regexInBracketContent = "(\\([^\\)]+\\))";

            MatchCollection contentMatchCollection = Regex.Matches(misclassificationCost, regexInBracketContent);

            deptCodeMisDic = GetDeptCodeDic(selectedCodes, contentMatchCollection);

            if (deptCodeMisDic.Count > 0)
            {
                bool deptCodesCostEqual = true;

                int arrayLen = 0;
                // Every row must have the same token count, with the first row setting the length.
                // For example, codes A and B with rows of 2 and 3 tokens give null.
                foreach (var pair in deptCodeMisDic)
                {
                    if (arrayLen == 0)
                        arrayLen = pair.Value.Count;
                    else if (arrayLen != pair.Value.Count)
                    {
                        deptCodesCostEqual = false;
                        break;
                    }
                }

                if (deptCodesCostEqual)
                {
                    List<double> newmis = new List<double>();
                    List<double> newArrayList = null;

                    // Concatenates rows in code order: for A: 0, 1 and B: 2, 0 the array is 0, 1,
                    // 2, 0.
                    foreach (var code in selectedCodes)
                    {
                        if (deptCodeMisDic.TryGetValue(code, out newArrayList))
                        {
                            foreach (var value in newArrayList)
                            {
                                newmis.Add(value);
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }

                    return newmis.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// Based on "UserSpecifiedMisclassification" codes and "outVariableCodes" string gets the corresponding misclassification cost string in the format added by SDM user interface
        /// (i.e."\"" + outVariableCodes { 0 } + " \"" + "( " + UserSpecifiedMisclassification { "0" } + " " + UserSpecifiedMisclassification { "1" } + ") " + "\"" + outVariableCodes { 1 } + "\"" +
        //"( " + UserSpecifiedMisclassification { "2" } + " " + UserSpecifiedMisclassification { "3" } + ") "
        /// </summary>
        /// <param name="outVariableCodesArray"></param>
        /// <param name="UserSpecifiedMisclassification"></param>
        /// <returns></returns>
        protected virtual string GetMisClassificationString(object outVariableCodesArray, double[] UserSpecifiedMisclassification)
        {
            // Virtual so that a subclass can transpose; this version formats rows as stored.
            // event_GetMisclassificationCost and NormalizeMisclassificationCostStr call it.
            return GetMisClassificationStringBase(outVariableCodesArray, UserSpecifiedMisclassification, false);
        }

        /// <summary>
        /// Based on "userSpecifiedMisclassification" codes and "outVariableCodes" string gets the corresponding misclassification cost string in the format added by SDM user interface
        /// (i.e."\"" + outVariableCodes { 0 } + " \"" + "( " + userSpecifiedMisclassification { "0" } + " " + userSpecifiedMisclassification { "1" } + ") " + "\"" + outVariableCodes { 1 } + "\"" +
        //"( " + userSpecifiedMisclassification { "2" } + " " + userSpecifiedMisclassification { "3" } + ") "
        /// </summary>
        /// <param name="outVariableCodesArray"></param>
        /// <param name="userSpecifiedMisclassification"></param>
        /// <returns></returns>
        protected string GetMisClassificationStringBase(object outVariableCodesArray, double[] userSpecifiedMisclassification, bool bSwitchRowColumns)
        {
            string misclassificationCost = string.Empty;

            string[] codeArray = SupportFunctions.ConvertToArray<string>(outVariableCodesArray);

            string misClassificationString = string.Empty;

            string misClassificatonEntry = string.Empty;

            // The matrix side is the integer square root of the array length, so 4 values give a
            // 2-by-2 table. codeArray needs at least that many entries, one per row.
            int matrixSize = (int)(Math.Sqrt(userSpecifiedMisclassification.Length));

            double[,] tempArray = new double[matrixSize, matrixSize];

            int i = 0;

            // Copies the flat array into tempArray row by row, or column by column when
            // bSwitchRowColumns is set. Values 1 2 3 4 give rows (1 2)(3 4), or (1 3)(2 4) when
            // switched.
            for (int j = 0; j < Math.Sqrt(userSpecifiedMisclassification.Length); j++)
            {
                for (int k = 0; k < Math.Sqrt(userSpecifiedMisclassification.Length); k++)
                {

                    if (bSwitchRowColumns)
                    {
                        tempArray[k, j] = userSpecifiedMisclassification[i];
                    }
                    else
                    {
                        tempArray[j, k] = userSpecifiedMisclassification[i];
                    }
                    i = i + 1;
                }
            }

            // An empty cost array gives an empty string.
            if (userSpecifiedMisclassification.Length != 0)
            {
                int k = 0;
                for (int j = 0; j < Math.Sqrt(userSpecifiedMisclassification.Length); j++)
                {
                    // Each row starts with its quoted code, e.g. "A"( followed by the row's
                    // values, each followed by a space, and a closing parenthesis.
                    misClassificationString = misClassificationString + "\"";
                    misClassificationString = misClassificationString + codeArray[j];
                    misClassificationString = misClassificationString + "\"";
                    misClassificationString = misClassificationString + "( ";
                    for (int l = 0; l < matrixSize; l++)
                    {

                        double check = userSpecifiedMisclassification[k];
                        // A zero cost is written as the missing-value marker, which the parsers
                        // above read back as 0. Other values get six decimals in the current
                        // culture, e.g. 2 becomes 2.000000.
                        if (tempArray[j, l] == 0)
                            misClassificatonEntry = Resource.ID_MSG_ITR_MISSING;
                        else
                            misClassificatonEntry = tempArray[j, l].ToString("F6");

                        misClassificationString = misClassificationString + misClassificatonEntry;
                        misClassificationString = misClassificationString + " ";
                        k = k + 1;
                    }
                    if (j != Math.Sqrt(userSpecifiedMisclassification.Length - 1))
                    {
                        misClassificationString = misClassificationString + ") ";
                    }
                    else
                    {
                        misClassificationString = misClassificationString + ")  ";
                    }
                }

                misclassificationCost = misClassificationString;
            }
            return misclassificationCost;
        }
        #endregion

        #region PMML container and Model nodes helper
        /// <summary>
        /// Keys of the configuration dictionaries that CreatePMMLNode fills and passes to
        /// DeployModel.
        /// </summary>
        public static string CLSIDKeyword { get { return "CLSID"; } }
        public static string PMMLKeyword { get { return "PMML"; } }

        public static string DMIFileKeyword { get { return "DMIFILE"; } } 
        public static string ModelNameKeyword { get { return "MODELNAME"; } }
        public static string NODENameKeyword { get { return "NODENAME"; } }

        public static string UpdateToEnterpriseKeyword { get { return "KEY_UPDATETOENTERPRISE"; } }
        public static string CompareToEnterpriseModelKeyword { get { return "KEY_COMPARETOENTERPRISEMODEL"; } }

        public static string AuditLogKeyword { get { return "KEY_AUDITLOG"; } }

        public static string SDMSCommentKeyword { get { return "KEY_SDMSCOMMENT"; } }
        
        /// <summary>
        /// Builds two configuration dictionaries and asks the host to deploy a model from this
        /// node. One describes the PMML container: the PMML content, its definition file and class
        /// id, node and model names, and optional enterprise settings. The other describes the
        /// deployment node. Identifiers left null default to PMMLContainerNodeIdentifier and
        /// RapidDeploymentNodeIdentifier, and names left null default to pThisNode.Name.
        /// bCreateDeploymentNode is passed straight to DeployModel.
        /// </summary>
        public static void CreatePMMLNode(STATISTICADataMiner.IDMNodeHelper DataMiner, DataMinerNode pThisNode, ref object vPMML, DataMinerModelBase.NodeIdentifier deploymentNodeIdentifier = null, bool bCreateDeploymentNode = true,
            NodeIdentifier pmmlContainerNodeIdentifier = null, string pmmlnodename = null, string modelname = null, bool? bUpdateToEnterprise = null, string auditolog = null, string sdmscomment = null, bool? bCompareModelInEnterprise = null)
        {
            // The dictionary's Set takes key and value by ref, so every key and value is first
            // placed in an object local.
            Dictionary nodeConfigVars = new DictionaryClass();
            if (pmmlContainerNodeIdentifier == null)
                pmmlContainerNodeIdentifier = PMMLContainerNodeIdentifier;
            object dmiFile = pmmlContainerNodeIdentifier.dmiFile;
            object clsId = pmmlContainerNodeIdentifier.clsid;
            object pmmlNodeName = pmmlnodename == null ? pThisNode.Name : pmmlnodename;
            object pmmlKeyword = PMMLKeyword;
            object dmiFileKeyword = DMIFileKeyword;
            object clsidKeyword = CLSIDKeyword;
            object nodeNameKeyword = NODENameKeyword;

            nodeConfigVars.Set(ref pmmlKeyword, ref vPMML);
            nodeConfigVars.Set(ref dmiFileKeyword, ref dmiFile);
            nodeConfigVars.Set(ref clsidKeyword, ref clsId);
            nodeConfigVars.Set(ref nodeNameKeyword, ref pmmlNodeName);


            object modelName = modelname == null ? pThisNode.Name : modelname;
            object modelNameKeyword = ModelNameKeyword;
            nodeConfigVars.Set(ref modelNameKeyword, ref modelName);

            // Enterprise keys are written only when bUpdateToEnterprise has a value, stored as the
            // bool's text, e.g. "True". The audit log and comment are added only when non-null,
            // and the compare flag only when it has a value.
            if (bUpdateToEnterprise != null)
            {
                var updateToEnterprise = (object)UpdateToEnterpriseKeyword;
                var pvalue = (object)(bUpdateToEnterprise.Value.ToString());
                nodeConfigVars.Set(ref updateToEnterprise, ref pvalue);

                var auditLogKeyword = (object)AuditLogKeyword;
                pvalue = auditolog;
                if (pvalue != null)
                {
                    nodeConfigVars.Set(ref auditLogKeyword, ref pvalue);
                }

                // The same local is reused as the key for the comment and compare settings.
                auditLogKeyword = (object)SDMSCommentKeyword;
                pvalue = sdmscomment;
                if (pvalue != null)
                {
                    nodeConfigVars.Set(ref auditLogKeyword, ref pvalue);
                }

                if (bCompareModelInEnterprise != null)
                {
                    auditLogKeyword = (object)CompareToEnterpriseModelKeyword;
                    pvalue = bCompareModelInEnterprise.Value.ToString();
                    nodeConfigVars.Set(ref auditLogKeyword, ref pvalue);
                }
            }
           
            // The deployment dictionary carries only the definition file and the class id.
            Dictionary deploymentNodeConfigVars = new DictionaryClass();  // for "create deployment node":create
            dmiFileKeyword = DMIFileKeyword;
            clsidKeyword = CLSIDKeyword;
            if (deploymentNodeIdentifier == null) // use rapid deployment as deployment node if user didn't specify one
                deploymentNodeIdentifier = RapidDeploymentNodeIdentifier;
            dmiFile = deploymentNodeIdentifier.dmiFile;
            clsId = deploymentNodeIdentifier.clsid;

            deploymentNodeConfigVars.Set(ref dmiFileKeyword, ref dmiFile);
            deploymentNodeConfigVars.Set(ref clsidKeyword, ref clsId);

            // create model
            DataMiner.DeployModel(pThisNode, (object)nodeConfigVars, (object)deploymentNodeConfigVars, bCreateDeploymentNode);
        }

        /// <summary>
        /// Writes PMML text into the PMMLContainer that is this node's only associated child,
        /// returning 0 on success and 1 otherwise. The text comes from the first document in pDoc,
        /// read as a Report; when pDoc is null or empty, it comes from pmmlcontent if that is a
        /// string. Zero or several child nodes, a child that isn't a PMMLContainer, or no text
        /// source all give 1.
        /// </summary>
        public static int LoadPMML4_2(DataMinerNode pThisNode, StaDocuments pDoc, object pmmlcontent = null)
        {
            if (pThisNode != null)
            {
                STATISTICADataMiner.DataMinerNodes chilnodes = pThisNode.AssociatedChildNodes;

                if (chilnodes != null && chilnodes.Count == 1)
                {
                    // The host collections are 1-based, so index 1 is the single child; pDoc[1]
                    // below is likewise the first document.
                    DataMinerNode node = chilnodes[1];
                    object pDMNode = node.IDMNode;

                    if (pDMNode is PMMLContainer)
                    {
                        if (pDoc != null && pDoc.Count >= 1)
                        {
                            Report rpt = (Report)pDoc[1];
                            // Selecting everything makes SelectionText return the whole report
                            // text, and leaves the report's selection changed.
                            rpt.SelectAll();
                            object obj = rpt.SelectionText;
                            ((PMMLContainer)pDMNode).ModelData.PMML4_2 = obj as string;
                            return 0;
                        }
                        else if (pmmlcontent != null && pmmlcontent is string)
                        {
                            ((PMMLContainer)pDMNode).ModelData.PMML4_2 = pmmlcontent as string;
                            return 0;
                        }
                    }
                }
            }

            return 1;
        }


        /// <summary>
        /// True only when the host option read with Constants.STATOPTEN55750 parses as an integer
        /// equal to 1. A null node, or any other value, gives false.
        /// </summary>
        public static bool GenerateLatestPMMLOnThePMMLNode(DataMinerNode pThisNode)
        {
            bool bResult = false;
            int helpIndex = 0;

            if (pThisNode != null && int.TryParse(pThisNode.Application.Option.get_StatOpts(Constants.STATOPTEN55750).ToString(), out helpIndex) && (helpIndex == 1))
                bResult = true;

            return bResult;
        }
        #endregion

        #region Common event helpers (e.g. train/test sample need this)

        /// <summary>
        /// Calling this function within ready event allows validation of input spreadsheet.
        /// (If using Rttl, onInputChanged should be used instead.) e.g. CH, ST
        /// </summary>
        /// <returns></returns>
        protected string[] GetAllVariables()
        {
            // Returns the input spreadsheet's variable names with formatting stripped, or null
            // when the structure isn't available. Spreadsheet variables are 1-based, so variable i
            // lands in slot i - 1; three variables fill slots 0 to 2.
            bool bAllowsMissing = false;
            InputSpreadsheet pISpr = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out bAllowsMissing);
            if (pISpr != null)
            {
                string[] allVarNames = new string[pISpr.NumberOfVariables];

                for (int i = 1; i <= pISpr.NumberOfVariables; i++)
                {
                    allVarNames[i - 1] = pISpr.StripFormatting(pISpr[i]);
                }

                return allVarNames;
            }

            return null;
        }


        /// <summary>
        /// Shows the cross-validation test sample dialog on a copy of the given
        /// TestSampleSpecification, or on a fresh one when none is given, so cancelling leaves the
        /// caller's object untouched. The copy replaces e.Parameters only when the dialog returns
        /// true, which event_OkCommandTestSample sets, and a variable is selected.
        /// </summary>
        public override void event_GetTestSample(object sender, ViewModelEventArgs e)
        {
            bool bAllowsMissing;
            InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out bAllowsMissing);
            ViewModelEventArgs args = e;
            AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification test = new AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification();

            if (args.Parameters != null)
            {
                // DialogTitle, Description and CodeLabel are also copied across explicitly, after
                // CreateCopy.
                test = (args.Parameters as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification).CreateCopy() as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification;
                test.DialogTitle = (args.Parameters as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification).DialogTitle;
                test.Description = (args.Parameters as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification).Description;
                test.CodeLabel = (args.Parameters as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification).CodeLabel;
            }

            // Binds the copy's commands to this model before the dialog is shown.
            test.WireCommands(this);
            Window currentWinow = FindParent<Window>((FrameworkElement)sender);
            CrossValidationTestSample dialog = new CrossValidationTestSample();

            // Appends the input name only while the title is shorter than the name length + 13.
            // With the title "Test sample" (11) and the name "Data" (4), 11 < 17 gives "Test
            // sample: Data" (17); on the next opening 17 < 17 is false, so the name isn't added
            // twice.
            if (test.DialogTitle.Length < (inputSpreadsheetStructure.Name.Length + 13))
                test.DialogTitle = test.DialogTitle + ": " + inputSpreadsheetStructure.Name;

            dialog.DataContext = test;
            dialog.Owner = currentWinow;
            bool? nullable = dialog.ShowDialog(HWNDParent, this);

            if (nullable.HasValue && nullable.Value && !string.IsNullOrEmpty(test.VariableSelected))
            {
                args.Parameters = test;
            }
        }

        /// <summary>
        /// OK handler of the test sample dialog. It checks the variable and code, copies StatusOn
        /// into IsCrossValidationOn and closes the window with a true DialogResult. On any failed
        /// check it shows a message and leaves the dialog open.
        /// </summary>
        public virtual void event_OkCommandTestSample(object sender, ViewModelEventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification produceTestSample = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification)e.Parameters;
            try
            {
                // Reading VariablesForAnalysis can throw; reading it here first turns that into an
                // INVALID_VARIABLE_SELECTION message before the later reads.
                int[] variables = produceTestSample.VariablesForAnalysis;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }

            // if status is turned on check if the variable and code were specified
            if (produceTestSample.StatusOn)
            {
                if (produceTestSample.VariablesForAnalysis == null || produceTestSample.CodeSelected == null || produceTestSample.VariablesForAnalysis.Length == 0 || produceTestSample.CodeSelected.Length <= 0)
                {
                    ShowErrorMessage(ErrorMessages.ERROR_NOCODEORSAMPLEIDENTIFIERSELECTED_MOD1);
                    return;
                }
            }

            // The code check runs only when exactly one variable is given. With none or several,
            // bCodeExisits stays false and the code validation error appears, even when StatusOn
            // is off.
            bool bCodeExisits = false;
            if (produceTestSample.VariablesForAnalysis != null && produceTestSample.VariablesForAnalysis.Length == 1)
            {
                int variable = produceTestSample.VariablesForAnalysis[0];
                string[] allCodes = GetCodesForVariableEx(variable);

                // The chosen code must match one of the variable's codes exactly as a string.
                if (allCodes.Contains(produceTestSample.CodeSelected))
                    bCodeExisits = true;
            }

            if (bCodeExisits)
            {
                if (produceTestSample.StatusOn)
                {
                    produceTestSample.IsCrossValidationOn = true;
                }
                else
                {
                    produceTestSample.IsCrossValidationOn = false;
                }
                // Closing with DialogResult true is what makes event_GetTestSample accept the
                // edited copy.
                Window currentWindow = FindParent<Window>((FrameworkElement)sender) as Window;
                if (currentWindow != null)
                {
                    currentWindow.DialogResult = true;
                    currentWindow.Close();
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_TESTSAMPLE_CODEVALIDATION);
            }
        }

        /// <summary>
        /// Lets the user pick one sample identifier variable and preselects its first code. A
        /// selection typed by name is converted to names and stored in VariableForAnalysisString; a
        /// selection by number goes into VariableSelected as typed. Nothing happens without an
        /// input source, and a missing structure throws a COMException.
        /// </summary>
        public virtual void event_SelectOneVariablesTestSample(object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification args = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification)e.Parameters;

                bool predictorAllowsMissing = false;

                InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out predictorAllowsMissing);

                // Check the Target Node structure in case user bypassed UI
                if (inputSpreadsheetStructure == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure,
                                           ComExceptionCodes.E_FAIL);
                }

                // The stored names are joined into one selection string that seeds the dialog.
                object selectedVar = ViewModel.Support.SupportFunctions.VariablesArrayToString(args.VariableForAnalysisString);
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                       Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                       windowHandle.ToInt32(),
                                       (short)(1 | FLAGFOR_VARIABLE_DIALOG),
                                       null,
                                       Resource.ID_VARIABLESELECTION_TITLE,
                                       Resource.ID_CROSSVALIDATIONSUBSET,
                                       1,
                                       1,
                                       1,
                                       ref selectedVar) && (selectedVar is string) && (!string.IsNullOrEmpty(selectedVar as string)))
                {
                    object names;

                    // The dialog result counts only when it is a non-empty string, as checked in
                    // the condition above.
                    bool isSpecifiedByName = !DataMinerHelper.IsVarSelByNumber(selectedVar as string); //We require data by variable names internally
                    {
                        if (isSpecifiedByName)
                        {
                            // Get the variables using names  
                            DataMinerHelper.VariableSelectionStringToArray(isSpecifiedByName, selectedVar as string, inputSpreadsheetStructure, out names);
                            args.VariableForAnalysisString = SupportFunctions.ConvertToArray<string>(names);
                        }
                        else
                        {
                            args.VariableSelected = selectedVar as string;
                        }
                    }


                    // Codes of the first chosen variable are fetched with "*", the pattern
                    // event_SelectCodesTestSample also uses to list all codes. A non-empty message
                    // from the lookup is shown and nothing else changes.
                    int[] dependentVar = args.VariablesForAnalysis;
                    object mesg = "";
                    object returnValue = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, dependentVar[0], "*", ref mesg);
                    if (mesg != null && ((string)mesg).Length > 0)
                    {
                        ShowErrorMessage((string)mesg);
                        return;
                    }

                    string[] codesa = returnValue.ConvertToArray<string>();
                    if (codesa != null && codesa.Any())
                    {
                        // Only the first code is preselected; an empty or null result leaves
                        // CodeSelected unchanged.
                        if (codesa[0] != null)
                        {
                            args.CodeSelected = codesa[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the codes dialog for the first sample identifier variable, starting from
        /// CodeSelected or, when that is null, the variable's first code. The confirmed code text
        /// is stored only if it resolves to at least one code of that variable. A lookup message is
        /// shown instead, and other failures return without changes.
        /// </summary>
        public virtual void event_SelectCodesTestSample(object sender, ViewModelEventArgs e)
        {
            bool predictorAllowsMissing = false;
            InputSpreadsheet inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out predictorAllowsMissing);
            // Check the Target Node structure in case user bypassed UI
            if (inputSpreadsheetStructure == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification args = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification)e.Parameters;

            Window currentWindow = FindParent<Window>((FrameworkElement)sender);

            int[] dependentVar = null;

            try
            {
                dependentVar = args.VariablesForAnalysis;

                if (dependentVar == null || dependentVar.Length == 0)
                {
                    // Caught just below and shown with INVALID_VARIABLE_SELECTION_FOR_CODES, so a
                    // missing variable ends the handler with a message.
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(currentWindow, message);
                return;
            }

            string[] allCodes = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, args.VariablesForAnalysis[0], "*").ConvertToArray<string>();

            string codeString = null;
            if (args.CodeSelected == null)
                codeString = allCodes[0];
            else
                codeString = args.CodeSelected;

            IntPtr windowHandle = new WindowInteropHelper(currentWindow).Handle;
            // The dialog rewrites codeString by ref; it is checked below before being stored.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                       Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                       windowHandle.ToInt32(),
                                       Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                                       1,
                                       dependentVar,
                                       1,
                                       1,
                                       int.MinValue,
                                       int.MaxValue,
                                       ref codeString))
            {
                object message = "";
                // Resolving the edited code text against the variable's codes shows whether it
                // names any existing code.
                var cat = VariableCodesToArray(DataMinerHelper, ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, dependentVar[0], codeString, ref message);
                if (message != null && ((string)message).Length > 0)
                {
                    ShowErrorMessage((string)message);
                    return;
                }

                if (cat == null)
                {
                    return;
                }

                // The lookup result must be an array type; any other return value is ignored.
                if (!cat.GetType().BaseType.Equals(typeof(Array)))
                    return;

                string[] catArray = cat.ConvertToArray<string>();

                if (catArray == null || catArray.Length == 0)
                {
                    return;
                }
                else
                {
                    args.CodeSelected = codeString;
                }
            }
        }

        /// <summary>
        /// Creates the folder under the user temp path if needed, reusing an existing one, and
        /// returns its full path.
        /// </summary>
        protected string GetTempDirectory(string dirname)
        {
            return Directory.CreateDirectory(Path.GetTempPath() + "\\" + dirname).FullName;
        }

        /// <summary>
        /// Only builds a path under the temp folder; nothing is created on disk.
        /// </summary>
        protected string SaveFilePath(string savetype)
        {
            return Path.GetTempPath() + "/" + savetype;
        }

        /// <summary>
        /// Turns every file in the folder into a report named after the file, deleting each file
        /// once read and then the emptied folder. The final Delete isn't recursive, so a subfolder
        /// makes it throw.
        /// </summary>
        protected List<Report> CreateReportsFromDirectory(string dirname, DataMinerNode pthisnode)
        {
            List<Report> reportList = new List<Report>();

            DirectoryInfo directory = new DirectoryInfo(dirname);

            foreach (FileInfo filename in directory.GetFiles())
            {
                reportList.Add(CreateReport(pthisnode, filename.FullName));
                filename.Delete();
            }

            directory.Delete();

            return reportList;
        }

        protected Report CreateReport(DataMinerNode pthisnode, string filePath)
        {
            // Returns null when the file doesn't exist; otherwise the whole file is read before
            // the report is filled.
            if (File.Exists(filePath))
            {
                TextReader tr = new StreamReader(filePath);
                Report rpt = pthisnode.Application.Reports.New(Path.GetFileNameWithoutExtension(filePath)) as Report;
                // Windows line endings are converted to single line feeds before the text goes
                // into the report.
                rpt.SelectionText = tr.ReadToEnd().Replace("\r\n", "\n");
                tr.Close();
                tr = null;
                return rpt;
            }

            return null;
        }

        protected void DeleteDirectory(string sPath, bool bRecursive)
        {
            // No-op when the folder is missing; bRecursive decides whether its contents are
            // removed too.
            if (Directory.Exists(sPath))
                Directory.Delete(sPath, bRecursive);
        }

        /// <summary>
        /// Lets the user choose which of the variables already selected in the three lists go into
        /// the output alongside predictions, and stores them as names in ResultsVariablesList. A
        /// cancelled dialog or a null result turns IncludeVariablesWithPredictions off. Nothing
        /// happens unless both QuickSpecifications and BaseResults are set.
        /// </summary>
        public void SelectVariablesForOutput(object sender, ViewModelEventArgs e)
        {
            DataMiningViewModelMainBase parameters = (DataMiningViewModelMainBase)e.Parameters;
            bool predictorallowsmissing = false;

            if (parameters.QuickSpecifications != null && parameters.BaseResults != null)
            {
                DataMiningAnalysis.Specifications specifications = parameters.QuickSpecifications;
                DataMiningAnalysis.Results results = parameters.BaseResults;

                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputSpreadsheet inputHelper = null;
                    try
                    {
                        inputHelper = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX, out predictorallowsmissing);
                    }
                    catch
                    {
                        inputHelper = null;
                    }
                    // Check the Target Node structure in case user bypassed UI
                    if (inputHelper == null)
                    {
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                        return;
                    }

                    string variableList1 = specifications.FirstVariableString;
                    string variableList2 = specifications.SecondVariableString;//doesn't mean that dependent var will be second when FirstVariableString is empty.  (e.g. for predicted outcome logit graph node)
                    string variableList3 = specifications.ThirdVariableString;

                    // At least one list must be non-empty; otherwise the output dialog would have
                    // no variables to offer.
                    if (string.IsNullOrEmpty(variableList1) && string.IsNullOrEmpty(variableList2) && string.IsNullOrEmpty(variableList3))
                    {
                        ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                        return;
                    }

                    int numberOfVariablesInInputSpreadsheet = inputHelper.NumberOfVariables;

                    #region variable Convert
                    int[] selectedVariablesInFirstVariablesList;
                    int[] selectedVariablesInSecondVariablesList;
                    int[] selectedVariablesInThirdVariablesList;

                    try
                    {
                        selectedVariablesInFirstVariablesList = VariablesStringToIntegerArray(variableList1);
                        selectedVariablesInSecondVariablesList = VariablesStringToIntegerArray(variableList2);
                        selectedVariablesInThirdVariablesList = VariablesStringToIntegerArray(variableList3);
                    }
                    catch (Exception exception)
                    {
                        ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, exception.Message));
                        return;
                    }

                    // Collects indexes from all three lists in order, so the dialog offers only
                    // variables the analysis already uses. A variable that appears in two lists is
                    // added twice.
                    ArrayList varaiblesList = new ArrayList();

                    if (selectedVariablesInFirstVariablesList != null)
                    {
                        foreach (int item in selectedVariablesInFirstVariablesList)
                        {
                            varaiblesList.Add(item);
                        }
                    }

                    if (selectedVariablesInSecondVariablesList != null)
                    {
                        foreach (int item in selectedVariablesInSecondVariablesList)
                        {
                            varaiblesList.Add(item);
                        }
                    }

                    if (selectedVariablesInThirdVariablesList != null)
                    {
                        foreach (int item in selectedVariablesInThirdVariablesList)
                        {
                            varaiblesList.Add(item);
                        }
                    }
                    #endregion

                    IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                    // The previous output choice seeds the dialog through the ref argument.
                    object predictVariableList = results.ResultsVariablesList;

                    int[] resultVarriableList = null;

                    // The collected indexes are passed to the dialog, together with their count.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                            Constants.CURRENTLY_SUPPORTED_INPUT_DATASET_INDEX,
                                            windowHandle.ToInt32(),
                                            2,
                                            varaiblesList.ToArray(typeof(Int32)),
                                            Resource.ID_VARIABLES_TOBEINCLUDEDINOUTPUT,
                                            Resource.ID_VARIABLES_TOBEINCLUDEDINOUTPUT_1,
                                            0,
                                            1,
                                            varaiblesList.Count,
                                            ref predictVariableList))
                    {
                        bool successfullVariableFetchStatus = true;

                        if (predictVariableList == null)
                        {
                            successfullVariableFetchStatus = false;
                        }
                        else
                        {
                            resultVarriableList = predictVariableList.ConvertToArray<int>();

                            if (resultVarriableList != null)
                            {
                                //convert selected indexes to variable names
                                results.ResultsVariablesList = VariableIndexesToVariableNames(resultVarriableList, inputHelper, 0);
                            }
                            else
                                successfullVariableFetchStatus = false;
                        }

                        if (!successfullVariableFetchStatus)
                            results.IncludeVariablesWithPredictions = false;
                    }
                    else //cancel button is pressed in variable selection dialog
                    {
                        results.IncludeVariablesWithPredictions = false;
                    }
                }
            }
        }
        #endregion

        #region very specific common helpers (e.g. for rpt.smb model nodes)


        /// <summary>
        /// Checks a spreadsheet layout: every variable is double, the number of cases is the number
        /// of variables plus 4, case names are at least 8 long, the first nVar case names equal the
        /// variable names after trimming and stripping formatting, and a later response name is
        /// long enough. For 3 variables it needs 7 cases, with cases 1 to 3 named like variables 1
        /// to 3.
        /// </summary>
        protected bool CheckInputMatrix(Spreadsheet inSpr)
        {
            if (inSpr == null)
                return false;
            int nVar = inSpr.NumberOfVariables;
            int nCase = inSpr.NumberOfCases;
            if (inSpr.NumberOfCases != nVar + 4)
                return false;
            if (inSpr.CaseNameLength < 8)
                return false;
            // Loop through the variables to check the type
            for (int i = 1; i <= nVar; i++)
            {
                if (inSpr.get_VariableType(i) != VariableType.C_DOUBLE)
                    return false;
            }
            // Check if the names of variables and cases are the same
            for (int i = 1; i <= nVar; i++)
            {
                string caseName = inSpr.get_CaseName(i);
                string varName = inSpr[i];
                caseName = caseName.Trim();
                caseName = inSpr.StripFormatting(caseName);
                varName = varName.Trim();
                varName = inSpr.StripFormatting(varName);
                if (caseName != varName)
                    return false;
            }

            // Find the number of "responses"
            int nRespwithBlanks = nCase / (nVar + 4);
            // The earlier check makes NumberOfCases equal nVar + 4, so the quotient above is 1 and
            // only case nVar + 2 is examined. With 3 variables that is case 5, whose name must be
            // at least 6 characters.
            for (int i = 0; i < nRespwithBlanks; i++)
            {
                string respName = inSpr.get_CaseName(i * (nVar + 3) + nVar + 2);
                respName = respName.Trim();
                respName = inSpr.StripFormatting(respName);
                if (respName.Length < 6)
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the factor grid specification string from the categorical and continuous variables and their ranges.
        /// </summary>
        /// <returns></returns>
        protected string MakeFactorGridSpecifications(string CatVariableString, string ContVariableString, double[] MinimumFactorValueArray, double[] MaximumFactorValueArray, int[] NumberOfSStepsArray, out bool bError)
        {
            // Builds one entry per variable, "name" min max steps followed by " | ", categorical
            // variables first and continuous ones after, reading the value arrays from index
            // nCatVar on. For X categorical and Y continuous, mins 0 1, maxes 2 5 and steps 3 4,
            // the result is "X" 0 2 3 | "Y" 1 5 4 | with the quotes. Numbers use the current
            // culture's default formatting.
            string CategoricalFactorGridSpec = null;
            bError = false;

            string[] CatVarList = VariablesStringToArray(CatVariableString);
            string[] ContVarList = VariablesStringToArray(ContVariableString);

            int nCatVar = CatVarList == null ? 0 : CatVarList.Length;
            int nContVar = ContVarList == null ? 0 : ContVarList.Length;

            // Error conditions 1 and 2: infeasible SOAPBOX and/or syntax problems
            if ((nCatVar == 0 && nContVar == 0) ||
                (MinimumFactorValueArray == null) || (MaximumFactorValueArray == null) || (NumberOfSStepsArray == null))
            {
                // Returns null with bError false when no variables are given or any of the three
                // arrays is null.
                return CategoricalFactorGridSpec;
            }

            // "Setting" categorical variables
            if (nCatVar > 0)
            {
                for (int i = 0; i < nCatVar; i++)
                {
                    // A minimum that is not below its maximum sets bError and stops; the partial
                    // string built so far is still returned, and the continuous variables are
                    // skipped.
                    if (MinimumFactorValueArray[i] < MaximumFactorValueArray[i])
                    {
                        CategoricalFactorGridSpec = CategoricalFactorGridSpec + "\"" + CatVarList[i] + "\"" + " " + MinimumFactorValueArray[i] + " " +
                            MaximumFactorValueArray[i] + " " + NumberOfSStepsArray[i] + " | ";
                    }
                    else
                    {
                        bError = true;
                        break;
                    }
                }
            }

            // "Setting" continuous variables
            if (nContVar > 0 && !bError)
            {
                // start_index continues after the categorical entries, so the first continuous
                // variable reads slot nCatVar of each array.
                for (int i = 0, start_index = nCatVar; i < nContVar; i++, start_index++)
                {
                    if (MinimumFactorValueArray[start_index] < MaximumFactorValueArray[start_index])
                    {
                        CategoricalFactorGridSpec = CategoricalFactorGridSpec + "\"" + ContVarList[i] + "\"" + " " + MinimumFactorValueArray[start_index] + " " +
                            MaximumFactorValueArray[start_index] + " " + NumberOfSStepsArray[start_index] + " | ";
                    }
                    else
                    {
                        bError = true;
                        break;
                    }
                }
            }

            return CategoricalFactorGridSpec;
        }
        #endregion
    }
}
