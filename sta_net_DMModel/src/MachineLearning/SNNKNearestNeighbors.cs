/*
 * Implements a k-nearest-neighbors data-miner node that collects its settings through dialogs and
 * then runs the STATISTICA k-nearest-neighbors analysis with them. The selection handlers write
 * variable lists and response codes into the Specs and Results of a parameter object, and
 * GenerateDataSpecificOnVars rebuilds the graph and prediction choices from that selection. Edit
 * shows the settings window on a copy of Parameters and keeps the copy only when the user
 * confirms. ExecuteModelBase later reads Parameters.Specs and Parameters.Results. It moves the
 * analysis from the startup dialog to the specification dialog and then to the results dialog,
 * adding each requested output to the results collection, and its finally block steps back through
 * the dialogs.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning;
using STATISTICA;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;

namespace AlreRen.DataMinerNodes.Model.MachineLearning
{
    /// <summary>
    /// KNN
    /// Model.MachineLearning.SNNKNearestNeighbors
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a18c-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]    
    public class SNNKNearestNeighbors : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.ISNNKNearestNeighborsModel
    {
        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter uses 'as', so it yields
        /// null when the stored object is of another type, and every later Specs or Results access
        /// depends on that.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors Parameters
        {
            get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors; }
            set { _Parameters = value; }
        }
        
        /// <summary>
        /// Returns the same GUID as the Guid attribute on the class, written in the braced registry
        /// form.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a18c-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Builds a new, empty parameter object on every read; nothing is cached.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors(); }
        }

        #region ModelSpecific

        /// <summary>
        /// Turns off the residual and confidence outputs and ignores specs. event_SelectVariables
        /// calls it just before storing a new variable set, so every new selection starts with
        /// those two outputs off.
        /// </summary>
        public void ResetDataSpecificOnVars(SNNKNearestNeighborsSpecs specs, SNNKNearestNeighborsResults results)
        {
            results.IncludeResiduals = false;
            results.IncludeConfidence = false;
        }

        /// <summary>
        /// Must run after the new variable strings are stored, because both Is...Selected checks
        /// read the current selection. A continuous independent selection forces distance
        /// standardization on. A dependent selection rebuilds the target list, the graph code list
        /// and the axis choices from scratch.
        /// </summary>
        public void GenerateDataSpecificOnVars(SNNKNearestNeighborsSpecs specs, SNNKNearestNeighborsResults results)
        {
            if (specs.IsContIndeptVarSelected)
            {
                specs.StandardizeDistances = true;
            }

            if (specs.IsDeptVarSelected)
            {
                results.NotifyPredictions();
                results.DeptVarTargetList = results.GetDeptVarTargetList();

                // The first dependent variable becomes the plotted one. ExecuteModelBase passes
                // this index on only when more than one dependent is selected.
                results.DeptVarIndex = 0;
                results.DeptCodes4Graph = results.GetDeptCodes4Graph();

                results.GetGraphListBoxSource(results.DeptCodes4Graph);
                // X and Y default to the first two list positions, Z is given -1 rather than a
                // list position, and all item choices are cleared. As a result, ExecuteModelBase
                // adds no X, Y or 3D graph until the user picks items again.
                results.SelectedIndexX = 0;
                results.SelectedIndexY = 1;
                results.SelectedIndexZ = -1;
                results.SelectedItemX = null;
                results.SelectedItemsY = null;
                results.SelectedItemZ = null;
                results.GraphsOfXYZ = false;

                results.NotifyEnableCodeGenerator();
            }
        }

        /// <summary>
        /// Show warning if ContinuousDependent and CategoricalDependent variables are selected.
        /// </summary>
        public void ShowUsePreviousVariableSelectionValidationMessage()
        {
            // Uses the same resource text that event_SelectVariables shows as a warning, but here
            // it is shown as an error.
            ShowErrorMessage(Resource.ID_SNN_VARIABLESELECTION_WARNING);
        }

        #endregion

        #region Events

        /// <summary>
        /// Shows the four-list variable dialog again and again until the choice is valid or the
        /// user cancels. It then stores the choice in the four spec strings and refreshes the
        /// derived results state.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            var parameters = e.Parameters as ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors;
            var specs = parameters.Specs;
            var results = parameters.Results;

            // Passed as the dialog's allow-missing argument.
            const short flagForAllowMissingSelection = 1;
            var flagForTextStatisticsAndStringOptions = false;

            // With no connected input there is nothing to choose from, so the handler reports an
            // error before any dialog opens.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet inputDataset;

            // Any exception while reading the input structure is treated the same as a null
            // result, so both lead to the single error message below.
            try
            {
                inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagForTextStatisticsAndStringOptions);
            }
            catch (Exception)
            {
                inputDataset = null;
            }

            if (inputDataset == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            var numberOfVariablesInDataset = inputDataset.NumberOfVariables;

            // Remember selection
            object vSelectionListContIndep = specs.FifthVariableString;
            object vSelectionListCatDep = specs.FirstVariableString;
            object vSelectionListPredictors = specs.SecondVariableString;
            object vSelectionListContPredictors = specs.ThirdVariableString;
            // Handle of the WPF window that holds the sender, used as the dialog owner. The
            // unchecked cast below narrows it to an int for the COM call.
            var hwndParent = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            bool validated = true;
            // The lists are passed by reference, so after a rejected choice the dialog opens again
            // showing what the user just picked, not the stored selection.
            do
            {
                validated = true;
                // The dialog takes the lists in the order continuous dependent, categorical
                // dependent, continuous predictors, categorical predictors. This is not the order
                // of the local declarations above.
                var variableSelection = DataMinerHelper.VarSelDialog4(ThisNodePtr,
                                                                  flagForAllowMissingSelection,
                                                                  unchecked((int)(nint)hwndParent),
                          FLAGFOR_VARIABLE_DIALOG,
                                                                  false,
                                                                  null,
                                                                  Resource.ID_VARIABLESELECTION_TITLE,
                                                                  Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT,
                                                                  2,
                                                                  0,
                                                                  numberOfVariablesInDataset,
                                                                  ref vSelectionListContIndep,
                                                                  Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT,
                                                                  1,
                                                                  0,
                                                                  numberOfVariablesInDataset,
                                                                  ref vSelectionListCatDep,
                                                                  Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                                                  2,
                                                                  0,
                                                                  numberOfVariablesInDataset,
                                                                  ref vSelectionListContPredictors,
                                                                  Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                                                  1,
                                                                  0,
                                                                  numberOfVariablesInDataset,
                                                                  ref vSelectionListPredictors);

                // A cancelled dialog returns false and leaves validated true. The loop then ends,
                // and specs keep their earlier values.
                if (variableSelection)
                {
                    //both ContinuousDependent and CategoricalDependent alltogether.
                    if (NumberOfVariablesSpecifiedBy(vSelectionListContIndep) >= 1 && NumberOfVariablesSpecifiedBy(vSelectionListCatDep) >= 1)
                    {
                        ShowWarningMessage(Resource.ID_SNN_VARIABLESELECTION_WARNING);
                        validated = false;
                    }

                    // If neither dependent list was returned, the dialog opens again without a
                    // message.
                    if (vSelectionListContIndep == null && vSelectionListCatDep == null)
                    {
                        validated = false;
                    }

                    if (validated)
                    {
                        // The two predictor kinds are counted together. For example, 0 categorical
                        // and 2 continuous predictors give 2 and pass, while 0 and 0 give the
                        // error.
                        var numberOfIndependentVariables = NumberOfVariablesSpecifiedBy(vSelectionListPredictors);
                        var numberOfContinuousIndependentVariables = NumberOfVariablesSpecifiedBy(vSelectionListContPredictors);
                        if ((numberOfIndependentVariables + numberOfContinuousIndependentVariables) <= 0)
                        {
                            ShowErrorMessage(ErrorMessages.ERROR_ONEINDEPENDENTVARIABLE);
                            validated = false;
                        }

                        if (validated)
                        {
                            // The stored selection is only cleared once the dependent and
                            // predictor checks pass.
                            specs.FifthVariableString = null;
                            specs.FirstVariableString = null;
                            specs.SecondVariableString = null;
                            specs.ThirdVariableString = null;

                            // Display and data-specific flags are reset before the new strings go
                            // in, and GenerateDataSpecificOnVars rebuilds them once they are set.
                            specs.ResetDisplayOnVariableSelection();
                            ResetDataSpecificOnVars(specs, results);

                            // At most one of these branches can apply, because selecting both
                            // dependent kinds was rejected above.
                            if (NumberOfVariablesSpecifiedBy(vSelectionListContIndep) >= 1)
                            {
                                specs.FifthVariableString = vSelectionListContIndep as string;
                            }
                            else if (NumberOfVariablesSpecifiedBy(vSelectionListCatDep) >= 1)
                            {
                                specs.FirstVariableString = vSelectionListCatDep as string;
                            }

                            // 'as string' stores null for a list that is not a string, which
                            // ExecuteModelBase treats as that predictor kind being absent.
                            specs.SecondVariableString = vSelectionListPredictors as string;
                            specs.ThirdVariableString = vSelectionListContPredictors as string;

                            GenerateDataSpecificOnVars(specs, results);
                        }
                    }    
                }
            } while (validated == false);
        }

        /// <summary>
        /// Lets the user choose the response codes of the categorical dependent. The codes come
        /// from the input descriptor when the previous node's selection is used, and from
        /// FirstVariableString otherwise. The result goes to FirstVariableCode and to the code list
        /// used for graphs.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModel.ViewModelEventArgs e)
        {
            InputDescriptor inputDescriptor = null;
            var parameters = e.Parameters as ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors;
            var specs = parameters.Specs;
            var results = parameters.Results;

            var flagForTextStatisticsAndStringOptions = false;
            // A null descriptor is an error only in previous-selection mode. Otherwise the else
            // branch below works from the spec strings alone.
            inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out flagForTextStatisticsAndStringOptions);
            if (inputDescriptor == null && specs.UsePreviousVariableSelection)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The dialog opens showing the code text currently displayed, and the user's choice
            // comes back in the same variable.
            var subsetString = parameters.Specs.FirstVariableCodeDisplay.DefaultText;
            var ownerWnd = ModelBase.FindParent<Window>((FrameworkElement)sender);
            var hwndParent = new System.Windows.Interop.WindowInteropHelper(ownerWnd).Handle;
            
            #region Logic

            // The descriptor branch is used only when it has categorical dependents.
            // Previous-selection mode without them falls through to the spec-string branch.
            if (specs.UsePreviousVariableSelection && inputDescriptor.NumberOfCategoricalDependentVariables > 0)
            {
                // Copies just the first N variable numbers the descriptor reports into an array of
                // exactly that size.
                var categoricalDependentVariables = new int[inputDescriptor.NumberOfCategoricalDependentVariables];
                Array.Copy(inputDescriptor.get_CategoricalDependentVariables(), categoricalDependentVariables, inputDescriptor.NumberOfCategoricalDependentVariables);
                if (categoricalDependentVariables == null || categoricalDependentVariables.Length == 0)
                {
                    //this can happen when there are no Dependent variables to choose from.
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }

                // The per-variable arrays for the dialog are sized to the variable list, one entry
                // for each dependent variable.
                var xValues = new int[categoricalDependentVariables.Length];
                var xCount = new int[categoricalDependentVariables.Length];
                SupportFunctions.Populate(xValues, 2);
                SupportFunctions.Populate(xCount, 500);
                
                // The bounds passed are the full int range, and a true return means the user
                // confirmed a code set.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                         1,
                                                         unchecked((int)(nint)hwndParent),
                                                         Resource.ID_DEPENDENTCODESLECTION_TITLE,
                                                         0,
                                                         categoricalDependentVariables,
                                                         xValues,
                                                         xCount,
                                                         int.MinValue,
                                                         int.MaxValue,
                                                         ref subsetString))
                {
                    specs.FirstVariableCode = subsetString;

                    // "*" stands for all codes and is expanded from the data below. Any other text
                    // is split on '-', so "1-4" gives {"1", "4"}, the two end values, and not the
                    // four codes in between.
                    if (subsetString != "*")
                    {
                        string[] codes = subsetString.Split('-'); // e.g. 1-4
                        results.DeptCodes4Graph = codes;
                    }
                    else
                    {
                        Array varNames;
                        object unqieValues;
                        var inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagForTextStatisticsAndStringOptions);
                        // Only the first categorical dependent's distinct values are read, and
                        // they become the graph codes as strings.
                        inputDataset.GetUniqueValues(categoricalDependentVariables[0], true, out varNames, out unqieValues);
                        results.DeptCodes4Graph = unqieValues.ConvertToArray<string>();
                    }
                }
            }
            else
            {
                // Spec-string branch: an invalid code display stops the handler before any
                // parsing.
                if (specs.FirstVariableCodeDisplay.Valid == false)
                {
                    ShowErrorMessage(ownerWnd, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                    return;
                }

                int[] values = null;
                try
                {
                    // A parse failure and an empty list both end in one message that joins the
                    // resource text with the exception text.
                    values = VariablesStringToIntegerArray(specs.FirstVariableString);
                    if (values == null || values.Length == 0)
                    {
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception exp)
                {
                    var msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exp.Message);
                    ShowErrorMessage(ownerWnd, msg);
                    return;
                }

                // From here the logic matches the descriptor branch, applied to the variable
                // numbers parsed from the spec string.
                var xValues = new int[values.Length];
                var xCount = new int[values.Length];
                SupportFunctions.Populate(xValues, 2);
                SupportFunctions.Populate(xCount, 500);

                
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                        1,
                                                        unchecked((int)(nint)hwndParent),
                                                        Resource.ID_DEPENDENTCODESLECTION_TITLE,
                                                        0,
                                                        values,
                                                        xValues,
                                                        xCount,
                                                        int.MinValue,
                                                        int.MaxValue,
                                                        ref subsetString))
                {
                    specs.FirstVariableCode = subsetString;

                    if (subsetString != "*")
                    {
                        string[] codes = subsetString.Split('-'); // e.g. 1-4
                        results.DeptCodes4Graph = codes;
                    }
                    else
                    {
                        Array varNames;
                        object unqieValues;
                        var inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagForTextStatisticsAndStringOptions);
                        // As above, only the first selected dependent supplies the distinct values
                        // when all codes are chosen.
                        inputDataset.GetUniqueValues(values[0], true, out varNames, out unqieValues);
                        results.DeptCodes4Graph = unqieValues.ConvertToArray<string>();
                    }
                }
            }

            #endregion
        }
                
        /// <summary>
        /// Select the variables for saving predictions and residuals.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e)
        {
            // Lets the user pick variables for saved predictions and residuals and stores their
            // names as a macro string. With no connected input it returns without a message,
            // unlike event_SelectVariables.
            var parameters = (e as ViewModel.ViewModelEventArgs).Parameters as ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors; 
            var flagForTextStatisticsAndStringOptions = false;
            var specs = parameters.Specs;

            InputSpreadsheet inputDataset;
            var results = parameters.Results;

            const short flagForAllowMissingSelection = 1;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                return;
            }

            try
            {
                inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagForTextStatisticsAndStringOptions);
            }
            catch (Exception)
            {
                inputDataset = null;
            }
            
            if (inputDataset == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The stored value is passed in as the initial selection, and the dialog replaces it
            // by reference.
            object savedVariables = results.SavedVariables; //Variable names.

            var numberOfVariablesInDataset = inputDataset.NumberOfVariables;
            var hwndParent = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // A one-list variable dialog that returns true only when the user confirms.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                              flagForAllowMissingSelection,
                                              unchecked((int)(nint)hwndParent),
                                              1,
                                              null,
                                              Resource.ID_SNN_SAVEDVARSELECTIONDLG_TITLE,
                                              Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                              0,
                                              1,
                                              numberOfVariablesInDataset,
                                              ref savedVariables))
            {
                // An empty confirmed choice leaves the earlier SavedVariables unchanged.
                if (savedVariables != null)
                {
                    // Indexes are turned into names and then into a macro string. ExecuteModelBase
                    // passes that string to the results dialog only when saving is on and the
                    // string is non-empty.
                    int[] varIndexes = ((savedVariables).ConvertToArray<int>()); //Variable indexes.
                    string[] varNames = VariableIndexesToVariableNames(varIndexes, inputDataset);//Variable Names.
                    results.SavedVariables = VariableNamesToMacroString(varNames, DataMinerHelper, ThisNodePtr);
                }
            }
        }
        #endregion

        /// <summary>
        /// Edits a copy so that cancelling leaves Parameters untouched. Both flags stay false on
        /// cancel and both become true on confirm.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            
            var localParameters = Parameters.CreateCopy() as ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors;
            var results = localParameters.Results;
            
            // Links the copy's commands to this model. The event handlers above read their
            // parameter object from the event args and not from Parameters, so their changes land
            // on the object that raised them.
            localParameters.WireCommands(this);
            var view = new AlreRen.DataMinerNodes.View.MachineLearning.SNNKNearestNeighbors { DataContext = localParameters };
            var result = view.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // The view's current DataContext, not necessarily the local copy, becomes the
                // node's parameters.
                Parameters = view.DataContext as ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        /// <summary>
        /// Configures and runs the analysis in three dialog stages. The startup dialog selects the
        /// analysis type, the first Run opens the specification dialog where variables and options
        /// are set, and the second Run opens the results dialog whose documents are added to
        /// pResultsDocs. The finally block always steps back through the dialogs and closes the
        /// analysis.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any input that is not an array returns at once with no output dataset.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            //
            // Get input dataset.
            //
            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when exactly one input is connected; in every other case
            // the analysis starts without one. GetLowerBound is used because COM arrays need not
            // start at zero.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = ((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
            }

            Analysis analysisMLkNN = null;
            try
            {
                // The type is set on the startup dialog before the first Run; after that Run,
                // Dialog is read as the specification dialog.
                analysisMLkNN = pThisNode.Application.Analysis(AnalysisIdentifier.STA_ML_K_NEAREST_NEIGHBORS, inputDescriptor);

                var mainDlg = (STAMachineLearning.MachineLearningStartup)analysisMLkNN.Dialog;
                mainDlg.TypeOfAnalysis = STAMachineLearning.MLTypeOfAnalysis.SNN_Analysis;

                var specs = Parameters.Specs;
                var results = Parameters.Results;
                var numberOfVariablesInDataset = 0;

                analysisMLkNN.Run();

                // Previous-selection mode needs both the flag and a descriptor. Without a
                // descriptor, the spec strings are used even when the flag is set.
                var usePrevious = inputDescriptor != null && specs.UsePreviousVariableSelection;
                if (usePrevious)
                {
                    // The dependent count adds both kinds from the descriptor, and a descriptor
                    // without any predictors fails.
                    numberOfVariablesInDataset = inputDescriptor.NumberOfCategoricalDependentVariables + inputDescriptor.NumberOfContinuousDependentVariables;
                    if (inputDescriptor.NumberOfCategoricalPredictors == 0 &&
                            inputDescriptor.NumberOfContinuousPredictors == 0)
                    {
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
                    }
                }
                else
                {
                    // Outside previous-selection mode, a categorical dependent takes precedence
                    // over the continuous string. Null Second and Third strings mean no predictors
                    // were chosen.
                    if (specs.IsCategoricalDependentVariableSelected)
                    {
                        numberOfVariablesInDataset = NumberOfVariablesSpecifiedBy(specs.FirstVariableString);
                    }
                    else if (specs.FifthVariableString != null)
                    {
                        numberOfVariablesInDataset = NumberOfVariablesSpecifiedBy(specs.FifthVariableString);
                    }

                    if (specs.SecondVariableString == null && specs.ThirdVariableString == null)
                    {
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
                    }
                }

                // A zero dependent count stops the run here. Because of this, the count is always
                // positive further down.
                if (numberOfVariablesInDataset == 0)
                {
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
                }

                // The variables string has four fields separated by '|': continuous dependent,
                // categorical dependent, continuous predictors, categorical predictors. For
                // example, with First "5", Third "1-3" and Second "4", the categorical form is " |
                // 5 | 1-3 | 4", with an empty first field. A continuous dependent "2" with the
                // same predictors gives "2 | | 1-3 | 4".
                string variables = null;
                if (specs.IsCategoricalDependentVariableSelected)
                {
                    variables = string.Format(" | {0} | {1} | {2}", 
                                              usePrevious ? inputDescriptor.CategoricalDependentVariablesString : specs.FirstVariableString,
                                              usePrevious ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString,
                                              usePrevious ? inputDescriptor.CategoricalPredictorsString : specs.SecondVariableString);
                }
                else
                {
                    variables = string.Format("{0} | | {1} | {2}", 
                                              usePrevious ? inputDescriptor.ContinuousDependentVariablesString : specs.FifthVariableString,
                                              usePrevious ? inputDescriptor.ContinuousPredictorsString : specs.ThirdVariableString,
                                              usePrevious ? inputDescriptor.CategoricalPredictorsString : specs.SecondVariableString);
                }

                var analysis = analysisMLkNN.Dialog as STAMachineLearning.MachineLearningKNN;
                // Case weights and selection conditions are applied to the analysis before its
                // variables are set.
                CaseWeight(analysisMLkNN, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, specs.UsePreviousVariableSelection);
                SelectionConditions(analysisMLkNN, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

                // Casewise deletion wins over mean substitution. If neither is set, no
                // missing-data option is written.
                if (specs.CasewiseDeletionOfMD)
                {
                    analysis.CasewiseDeletionOfMD = 1;
                }
                else if (specs.MeanSubstitutionOfMD)
                {
                    analysis.MeanSubstitutionOfMD = 1;
                }
                analysis.set_Variables(variables);

                // Codes are sent only when their text is non-empty.
                if (specs.FirstVariableCode != null && specs.FirstVariableCode.Length > 0)
                {
                    analysis.set_ResponseCodes(specs.FirstVariableCode);
                }

                if (specs.SecondVariableCode != null && specs.SecondVariableCode.Length > 0)
                {
                    analysis.set_PredictorCodes(specs.SecondVariableCode);
                }

                // The sampling modes are exclusive, in this order: random sample, subset variable,
                // first N cases. A null TestSample sends no sampling setting. A TestSample with no
                // variables switches subset mode on but sends neither a variable nor a code.
                if (specs.UseRandomSampling)
                {
                    analysis.UseRandomSampling = 1;
                    analysis.SizeOfExamples = specs.SizeOfTrainingSample;
                    analysis.SeedForRandomSampling = specs.SeedForRandomSampling;
                }
                else if (specs.UseSubsetVariable)
                {
                    if(specs.TestSample != null) 
                    {
                        if (specs.TestSample.StatusOn)
                        {                            
                            specs.TestSample.SetParametersObject(this as ITestSampleModel);
                            analysis.UseSubsetvariable = 1;
                            if (specs.TestSample.VariablesForAnalysis != null && specs.TestSample.VariablesForAnalysis.Length != 0)
                            {
                                analysis.SamplingVariable = specs.TestSample.VariablesForAnalysis[0].ToString();
                                analysis.CodeForExamples = specs.TestSample.CodeSelected;
                            }
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_TESTSAMPLEOFF, ComExceptionCodes.E_FAIL);
                        }
                    }
                }
                else if (specs.UseFirstNCases)
                {
                    analysis.UseFirstNCases = 1;
                    analysis.NValue = specs.NValue;
                }

                // A fixed K is sent only without cross-validation. With cross-validation, the K
                // range below is searched instead.
                if (specs.ApplyCrossV == false)
                {
                    analysis.KNearestNeighbors = specs.KNearestNeighbors;
                }

                // The first distance measure set wins. If none is set, none is written.
                if (specs.Euclidean)
                {
                    analysis.Euclidean = 1;
                }
                else if (specs.SquaredEuclidean)
                {
                    analysis.SquaredEuclidean = 1;
                }
                else if (specs.CityBlock)
                {
                    analysis.CityBlock = 1;
                }
                else if (specs.Chebychev)
                {
                    analysis.Chebychev = 1;
                }

                // Distance standardization and weighted averaging are only sent when continuous
                // predictors exist. The input descriptor is also checked, when one is present,
                // even if no previous selection is used.
                if (specs.ThirdVariablesCount > 0 || (inputDescriptor != null && inputDescriptor.ContinuousPredictorsString.Length > 0))
                {
                    // Only the off state is written. When standardization is requested, nothing is
                    // sent for it.
                    if (specs.StandardizeDistances == false)
                    {
                        analysis.StandardizeDistances = 0;
                    }

                    if (specs.UseWeightedAverage)
                    {
                        analysis.UseWeightedAverage = 1;
                    }
                }

                if (specs.ApplyCrossV)
                {
                    analysis.ApplyCrossV = 1;
                    analysis.VValue = specs.VValue;
                    analysis.CrossVSeed = specs.CrossVSeed;
                    analysis.MinimumK = specs.MinimumK;
                    analysis.MaximumK = specs.MaximumK;
                    analysis.DeltaK = specs.DeltaK;
                }
                // The limit is sent only together with the restriction flag.
                if (specs.RestrictMemoryUsage)
                {
                    analysis.RestrictMemoryUsage = 1;
                    analysis.MemoryUsageLimit = specs.MemoryUsageLimit;
                }

                // The second Run moves the analysis to the results dialog. If Dialog is then not
                // that dialog type, the method returns early with no outputs, and the finally
                // block still unwinds the dialogs.
                analysisMLkNN.Run();

                var resultsDlg = analysisMLkNN.Dialog as STAMachineLearning.MachineLearningResultsKNN;
                
                if (resultsDlg == null)
                {
                    return;
                }

                //
                // Summary.
                //

                if (results.TrainSubset)
                {
                    resultsDlg.TrainSubset = 1;
                }
                else if (results.TestSubset)
                {
                    resultsDlg.TestSubset = 1;
                }
                else if (results.Overall)
                {
                    resultsDlg.Overall = 1;
                }

                if (results.Summary)
                {
                    pResultsDocs.Add(resultsDlg.Summary);
                }

                //
                // Model.
                //
                if (results.Model)
                {
                    pResultsDocs.Add(resultsDlg.Model);
                }
                
                //
                // Residuals.
                //
                if (results.TestSubset && results.DescriptiveStatistics)
                {
                    pResultsDocs.Add(resultsDlg.DescriptiveStat);
                }

                if (specs.ApplyCrossV && results.CrossVError)
                {
                    pResultsDocs.Add(resultsDlg.CrossVPlot);
                }

                if (results.IncludeInputs)
                {
                    resultsDlg.IncludeInputs = 1;
                }

                if (results.IncludeOutputs)
                {
                    resultsDlg.IncludeOutputs = 1;
                }

                // The prediction and residual flags reach the results dialog only for the test or
                // overall scope. With the train scope they are not written.
                if (results.TestSubset || results.Overall)
                {
                    if (results.IncludePredictions)
                    {
                        resultsDlg.IncludePredictions = 1;
                    }
                    else
                    {
                        resultsDlg.IncludePredictions = 0;
                    }

                    if (results.IncludeResiduals)
                    {
                        resultsDlg.IncludeResiduals = 1;
                    }
                    else
                    {
                        resultsDlg.IncludeResiduals = 0;
                    }

                    if (results.IncludeConfidence)
                    {
                        resultsDlg.IncludeConfidence = 1;
                    }
                }

                // Any requested column enables the predictions table. When that table is needed,
                // both as a spreadsheet and as downstream data it requires
                // EnablePredictionsHistograms, and without it the run fails.
                if (results.IncludeInputs || results.IncludeOutputs || results.IncludePredictions || 
                    results.IncludeResiduals || results.IncludeConfidence)
                {
                    if (results.PredictionsSpreadsheet || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        if (results.EnablePredictionsHistograms)
                        {
                            var predictionTable = resultsDlg.PrintPredictions;
                            if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                            {
                                // The predictions table becomes the node's output dataset only
                                // when the node's output type is predicted values.
                                ppOutputData = GenerateDownstreamDoc(predictionTable);
                            }

                            if (results.PredictionsSpreadsheet)
                            {
                                pResultsDocs.Add(predictionTable);
                            }
                            predictionTable = null;
                        }
                        else
                        {
                            throw new Exception(ErrorMessages.ERROR_KNN_PREDICTEDVALUESDOWNSTREAMUNAVAILABLE);
                        }
                    }
                    
                    if (results.Histograms)
                    {
                        if (results.EnablePredictionsHistograms)
                        {
                             pResultsDocs.Add(resultsDlg.Histograms);
                        }
                        else
                        {
                            throw new Exception(ErrorMessages.ERROR_KNN_PREDICTEDVALUESDOWNSTREAMUNAVAILABLE);
                        }
                    }
                }

                if (results.SavePredictionsAndResiduals && !string.IsNullOrEmpty(results.SavedVariables))
                {
                    resultsDlg.ResultsVariables = results.SavedVariables;
                    pResultsDocs.Add(resultsDlg.SavePredictionsAndResiduals);
                }

                // The plotted output is chosen only when more than one dependent of the selected
                // kind exists. Otherwise the default output is kept.
                if (specs.FifthVariablesCount > 1 || specs.FirstVariablesCount > 1)
                {
                    resultsDlg.set_SelectOutputForPlotting(results.DeptVarIndex);
                }
                if (results.IncludeCaseNames)
                {
                    resultsDlg.IncludeCaseNames = 1;
                }

                // Each graph needs both a selected item and its flag. The item is still sent to
                // the results dialog when the flag is off.
                if (!string.IsNullOrEmpty(results.SelectedItemX))
                {
                    resultsDlg.set_SelectedItemX(results.SelectedItemX);
                    if (results.HistogramsOfX)
                    {
                        pResultsDocs.Add(resultsDlg.PlotHistogramsOfX);
                    }
                }

                if (!string.IsNullOrEmpty(results.SelectedItemsY))
                {
                    resultsDlg.set_SelectedItemsY(results.SelectedItemsY);
                    if (Parameters.Results.GraphsOfXY)
                    {
                        pResultsDocs.Add(resultsDlg.Plot2DGraphOfXAndY);
                    }
                }

                if (!string.IsNullOrEmpty(results.SelectedItemZ))
                {
                    resultsDlg.set_SelectedItemZ(results.SelectedItemZ);
                    if (results.GraphsOfXYZ)
                    {
                        pResultsDocs.Add(resultsDlg.Plot3DGraphOfXYZ);
                    }
                }                
                
                // Always true here, since a zero count stopped the run earlier. The PMML report is
                // read and a PMML node created whether or not the PMML output was requested. Its
                // first document is read with index 1.
                if (numberOfVariablesInDataset > 0)
                {
                    if (results.PMML) { pResultsDocs.Add(resultsDlg.CodeGeneratorPMML); }
                    if (results.SVB) { pResultsDocs.Add(resultsDlg.CodeGeneratorSVB); }
                    if (results.CPP) { pResultsDocs.Add(resultsDlg.CodeGeneratorCLang); }
                    
                    var reportPMML = (resultsDlg.CodeGeneratorPMML as StaDocuments)[1] as Report;
                    reportPMML.SelectAll();
                    object selectedText = reportPMML.SelectionText;
                    DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref selectedText);                    
                }

                // With cross-validation, the K the analysis chose is read as text from cell (3, 1)
                // of the first summary spreadsheet and written back into specs. A later Edit
                // therefore shows it, and a value that is not an integer fails the run.
                if (specs.ApplyCrossV)
                {
                    //Specified as Automatic K selection. So update the grid.
                    int identifiedK = Int32.Parse(((resultsDlg.Summary as StaDocuments)[1] as Spreadsheet).get_Text(3, 1));
                    specs.KNearestNeighbors = identifiedK;
                }
            }
            catch (Exception exp)
            {
                // Rethrown as a plain Exception that keeps only the message, so a COMException's
                // error code is not kept.
                throw new Exception(exp.Message);
            }
            finally
            {
                // Each check reads Dialog again, so a GoBack that lands on an earlier dialog can
                // be followed by the next step in the same pass, ending with Close once the
                // startup dialog is reached.
                if (analysisMLkNN != null && analysisMLkNN.Dialog != null)
                {
                    if (analysisMLkNN.Dialog is STAMachineLearning.MachineLearningResultsKNN)
                    {
                        analysisMLkNN.GoBack();
                    }

                    if (analysisMLkNN.Dialog is STAMachineLearning.MachineLearningKNN)
                    {
                        analysisMLkNN.GoBack();
                    }

                    if (analysisMLkNN.Dialog is STAMachineLearning.MachineLearningStartup)
                    {
                        analysisMLkNN.Close();
                        analysisMLkNN = null;
                    }
                }
            }
        }

        #region IDMNode members

        /// <summary>
        /// Tells the host to place this node among the analysis nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion
    }
}
