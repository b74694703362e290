/*
 * Runs a STATISTICA fit-distribution analysis for a data-miner node from stored settings and
 * collects the documents it produces. event_SelectVariables re-shows the variable dialog until the
 * choice is accepted or cancelled, and stores the continuous and discrete selections as strings in
 * the specifications. Edit shows the settings window over a copy of the parameters and repeats
 * until every variable has a distribution or the user cancels. ExecuteModelBase validates the
 * input and copies variables, distributions and test options into the analysis. It runs the
 * analysis, confirms through CheckAvailabilityOfDistribution that the chosen quick-tab
 * distribution was fitted, adds the requested documents and backs out of the analysis in its
 * finally block. The Parameters property is the shared state: Edit replaces it, and
 * ExecuteModelBase may reset it.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View.FitDistribution;
using AlreRen.DataMinerNodes.View.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution;

namespace AlreRen.DataMinerNodes.Model.FitDistribution
{
    /// <summary>
    /// Class is the model for all fitDistribution nodes.
    /// Methods Edit and ExecuteModelBase will be triggered when
    /// the user clicks on somewhere in the node.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a369-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FitDistribution : DataPreperationModelBase, IModelUnitTesting, IDMNode
    {
        #region Properties
        /// <summary>
        /// Typed view over the base class field _Parameters. The as cast yields null when the
        /// stored object is of another type, which is why callers test Parameters for null.
        /// </summary>
        private ViewModel.Nodes.FitDistribution.FitDistribution Parameters
        {
            get { return this._Parameters as ViewModel.Nodes.FitDistribution.FitDistribution; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// value describing the object identifier
        /// 
        /// Global unique identifier (GUID) is      {c9e2a369-3d45-11d4-9ff4-00c04fa0d540}
        /// </summary>
        public string CLSID
        {
            get
            {
                // Returns the same GUID as the class's Guid attribute, in braces.
                return "{c9e2a369-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Property returns the new instance of the fit distribution parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a fresh default parameter object, and nothing is cached, so two
                // reads never return the same instance.
                return new ViewModel.Nodes.FitDistribution.FitDistribution();
            }
        }

        /// <summary>
        /// Property returns the Data Preparation Node placement.
        /// The value consists of a single keyword string
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }
        #endregion

        /// <summary>
        /// Collects the spreadsheet entries of the selected variables whose type is Text,
        /// continuous ones first and then discrete ones, separated by single spaces. A null or
        /// empty index array is skipped, so with both empty the result is an empty string. Example:
        /// if only continuous index 5 and discrete index 3 are text, the result is the entry for 5,
        /// one space, then the entry for 3.
        /// </summary>
        private string CheckTextVariables(global::STATISTICA.InputSpreadsheet pSpr, int[] contVarIndices, int[] discVarIndices)
        {
            string variables = string.Empty;
            if(contVarIndices != null && contVarIndices.Length != 0)
            {
                for (int i = 0; i < contVarIndices.Length; i++)
                {
                    int index = contVarIndices[i];
                    if(pSpr.get_VariableType(index) == global::STATISTICA.VariableType.Text)
                    {
                        // Each match is followed by a space, and the trailing one is removed by
                        // TrimEnd below.
                        variables += $"{pSpr[index]} ";
                    } 
                }
            }
            if (discVarIndices != null && discVarIndices.Length != 0)
            {
                for (int i = 0; i < discVarIndices.Length; i++)
                {
                    int index = discVarIndices[i];
                    if (pSpr.get_VariableType(index) == global::STATISTICA.VariableType.Text)
                    {
                        variables += $"{pSpr[index]} ";
                    }
                }
            }
            variables = variables.TrimEnd();
            return variables;
        }
        #region Events

        /// <summary>
        /// Event handler for selecting variables.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The selection is written into the parameter object carried by the event arguments,
            // which can be an edited copy rather than this.Parameters.
            ViewModel.Nodes.FitDistribution.FitDistribution fitDistribution = e.Parameters as ViewModel.Nodes.FitDistribution.FitDistribution;

            if (fitDistribution != null)
            {
                bool isInputSpreadsheetArrayAvailable = false;
                global::STATISTICA.InputSpreadsheet spreadsheetStructure;
                var specs = fitDistribution.Specifications;
                var results = fitDistribution.Results;
                // With no input data source connected, the method does nothing and shows no
                // message.
                if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
                {
                    try
                    {
                        // A failure while reading the structure is treated like a null structure,
                        // and the error message below reports it.
                        spreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out isInputSpreadsheetArrayAvailable);
                    }
                    catch (Exception ex)
                    {
                        spreadsheetStructure = null;
                    }

                    if (spreadsheetStructure == null)
                    {
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    }
                    else
                    {
                        int spreadsheetDim = spreadsheetStructure.NumberOfVariables;

                        // The current selection strings seed the dialog. They are passed by ref,
                        // so the dialog writes the new choice back into these same objects. The
                        // third string holds continuous variables and the second holds discrete
                        // ones, as the assignments below show.
                        object contVariablesIndices = specs.ThirdVariableString;
                        object catVariablesIndices = specs.SecondVariableString;
                        IntPtr hWndParent;
                        // Finds the window hosting the sender element and uses its handle as the
                        // dialog's parent.
                        hWndParent = (IntPtr)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                        bool variableSelectionIsSuccessful;
                        // The dialog is shown again after a rejected choice, which means nothing
                        // selected or any text-typed variable selected. Cancelling ends the loop
                        // without changing the specifications.
                        do
                        {
                            variableSelectionIsSuccessful = true;
                            // One call offers two lists, continuous first and discrete second, and
                            // each list is bounded by the spreadsheet's variable count.
                            bool variableSelection = DataMinerHelper.VarSelDialog2(this.ThisNodePtr, 1
                                    , (int)hWndParent
                                    , FLAGFOR_VARIABLE_DIALOG
                                    , false, null
                                    , Resource.ID_VARIABLESELECTION_TITLE2,
                                      Resource.ID_FITDISTRIBUTION_VarDlg_ContVar, 2, 0, spreadsheetDim, ref contVariablesIndices, Resource.ID_FITDISTRIBUTION_VarDlg_DiscVar, 1, 0, spreadsheetDim, ref catVariablesIndices);

                            if (variableSelection)
                            {
                                int contVariablesCount = NumberOfVariablesSpecifiedBy(contVariablesIndices);
                                int catVariablesCount = NumberOfVariablesSpecifiedBy(catVariablesIndices);

                                // The choice is rejected only when both lists are empty. Either
                                // list alone may be empty.
                                if ((contVariablesCount + catVariablesCount) == 0)
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_FITDISTRIBUTION_FewVarSelected);
                                    variableSelectionIsSuccessful = false;
                                }
                                else
                                {
                                    // Both selections are converted to index arrays so that each
                                    // chosen variable's spreadsheet type can be checked.
                                    string textVariables = CheckTextVariables(spreadsheetStructure
                                                                        , VariablesStringToIntegerArray(contVariablesIndices as string)
                                                                        , VariablesStringToIntegerArray(catVariablesIndices as string));
                                    if(!string.IsNullOrEmpty(textVariables))
                                    {
                                        ModelBase.ShowWarningMessage($"{ErrorMessages.WARNING_FITDISTRIBUTION_TextVarsSelection} {textVariables}.");
                                        variableSelectionIsSuccessful = false;
                                    }
                                }
                                // Only an accepted choice is stored. The display reset runs before
                                // the new strings are assigned, and the specifications and results
                                // are then notified in that order.
                                if (variableSelectionIsSuccessful)
                                {
                                    specs.ResetDisplayOnVariableSelection();
                                    specs.ThirdVariableString = contVariablesIndices as string;
                                    specs.SecondVariableString = catVariablesIndices as string;
                                    specs.NotifyAndUpdateSpecs();
                                    results.NotifyAndUpdateResults();
                                }
                            }
                            else
                            {
                                // A cancel counts as success only so that the loop ends. The
                                // specifications stay untouched.
                                variableSelectionIsSuccessful = true;
                            }
                        } while (!variableSelectionIsSuccessful);
                    }
                }
            }
            else
            {
                // Reached when the event parameters are not a fit-distribution object.
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Returns false when any stored continuous or discrete variable name cannot be mapped to
        /// an index in the current input spreadsheet. The failure is detected by catching whatever
        /// VariableNamesToVariableIndexes throws. Returns true when Parameters is null. A null
        /// spreadsheet structure throws a COMException instead of returning false.
        /// </summary>
        private bool CheckVars()
        {
            bool bVarsOk = true;
            if (Parameters != null)
            {
                var fitDistributionSpecs = Parameters.Specifications;
                bool isInputSpreadsheetArrayAvailable = false;
                global::STATISTICA.InputSpreadsheet spreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out isInputSpreadsheetArrayAvailable);

                if (spreadsheetStructure == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                try
                {
                    VariableNamesToVariableIndexes(VariablesStringToArray(fitDistributionSpecs.ThirdVariableString), spreadsheetStructure, false);
                    VariableNamesToVariableIndexes(VariablesStringToArray(fitDistributionSpecs.SecondVariableString), spreadsheetStructure, false);
                }
                catch
                {
                    bVarsOk = false;
                }
            }
            return bVarsOk;
        }
        /// <summary>
        /// Requires every continuous and every discrete variable to have at least one distribution
        /// flag set, and returns false at the first variable that has none. Example: with two
        /// continuous variables, the first Normal and the second with no flag, the result is false
        /// at the second variable and the discrete list is never read. With both lists empty, the
        /// initial false is returned.
        /// </summary>
        private bool CheckDistributionSelection(FitDistributionSpecs specs)
        {
            bool distributionSelected = false;

            foreach (ViewModel.Nodes.FitDistribution.ContinuousVariable variable in specs.ContinuousVariableList)
            {
                // The flag is reset for each variable, so a distribution chosen for an earlier
                // variable cannot satisfy a later one.
                distributionSelected = false;
                if (variable.IsNormalDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsLogNormalDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsFoldedNormalDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsHalfNormalDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsRayleighDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsWeibullDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsGaussianMixtureDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsJohnsonDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsGeneralizedExtremeValueDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsGeneralizedParetoDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsTriangularDistribution)
                {
                    distributionSelected = true;
                }

                if (!distributionSelected)
                {
                    return distributionSelected;
                }
            }

            foreach (var variable in specs.DiscreteVariableList)
            {
                // Same per-variable reset for discrete variables. The result after the loop
                // reflects only the last variable checked, which is true whenever every variable
                // passed.
                distributionSelected = false;
                if (variable.IsBinomialDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsPoissonDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsGeometricDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsBernoulliDistribution)
                {
                    distributionSelected = true;
                }
                if (variable.IsDiscreteDistribution)
                {
                    distributionSelected = true;
                }

                if (!distributionSelected)
                {
                    return distributionSelected;
                }
            }
            return distributionSelected;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// The window edits a copy, so cancelling leaves the stored parameters alone. When
        /// CheckVars fails, the copy starts from defaults instead, so stale variable names are not
        /// shown. After OK, a missing distribution shows an error and reopens a new window over a
        /// copy of the accepted parameters, which keeps the user's entries for correction.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Default object, used as-is when the stored variables no longer match the input.
            var clone = new ViewModel.Nodes.FitDistribution.FitDistribution();
            if (this.CheckVars())
            {
                clone = Parameters.CreateCopy() as ViewModel.Nodes.FitDistribution.FitDistribution;
            }

            // Commands on the copy call back into this node, so they are wired before the window
            // is shown.
            clone.WireCommands(this);

            var window = new View.FitDistribution.FitDistribution();
            window.DataContext = clone;
            bool distributionSelected = false;
            do
            {
                distributionSelected = false;//this assumption  is for neccessity 
                                             //check the distribution selection is again done when edit box is shown.
                bool? result = window.ShowDialog(this.HWNDParent, this);
                if (result.HasValue && result.Value)
                {
                    // The edited copy becomes the stored parameters before validation, so a
                    // rejected edit stays stored while the window reopens.
                    Parameters = window.DataContext as ViewModel.Nodes.FitDistribution.FitDistribution;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                    distributionSelected = CheckDistributionSelection(Parameters.Specifications);
                    if (!distributionSelected)
                    {
                        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_FITDISTRIBUTION_VARNODISTRIBUTIONSELECTED);
                        // A new window and a new wired copy replace the old ones before the loop
                        // shows the dialog again.
                        window = new View.FitDistribution.FitDistribution();
                        clone = Parameters.CreateCopy() as ViewModel.Nodes.FitDistribution.FitDistribution;
                        clone.WireCommands(this);
                        window.DataContext = clone;
                    }
                }
                else
                {
                    // Cancel ends the loop and reports no change.
                    bOutputDatasetChanged = false;
                    bChangesMade = false;
                    distributionSelected = true;
                }
            } while (!distributionSelected);
        }

        

        /// <summary>
        /// Builds the continuous and discrete variable arrays in the specifications before the base
        /// class creates the macro. Nothing happens when the parameters or their specifications are
        /// missing.
        /// </summary>
        public override void event_CreateMacroButtonClick(object sender, ViewModelEventArgs e)
        {
            var fitDistribution = e.Parameters as ViewModel.Nodes.FitDistribution.FitDistribution;
            if (fitDistribution != null)
            {
                if(fitDistribution.Specifications != null)
                {
                    fitDistribution.Specifications.GenerateContinuousVariableArray();
                    fitDistribution.Specifications.GenerateDiscreteVariableArray();
                    base.event_CreateMacroButtonClick(sender, e);
                }
            }
        }
        /// <summary>
        /// Returns true when at least one entry parses, using the current culture, as a double
        /// greater than zero. Entries equal to "INVALID" are skipped, except for Johnson, where any
        /// such entry returns false at once, even after valid entries. Example:
        /// {"INVALID","0","2.5"} gives true normally and false for Johnson. A null or empty array
        /// gives false.
        /// </summary>
        private bool CheckDistributionValues(string[] distributionValueArray,bool IsJohnson = false)
        {
            var hasValidDistributionValue = false;

            if (distributionValueArray != null && distributionValueArray.Length > 0)
            {
                for (int valueIndex = 0; valueIndex < distributionValueArray.Length; valueIndex++)
                {
                    string distributionValue = distributionValueArray[valueIndex];
                    
                    if (distributionValue != "INVALID")
                    {
                        double parameterValue;

                        if (double.TryParse(distributionValue, out parameterValue) && parameterValue > 0)
                        {
                            hasValidDistributionValue = true;
                        }
                    }
                    else if(IsJohnson == true)
                    {
                        return false;
                    }
                }
            }

            return hasValidDistributionValue;
        }

        /// <summary>
        /// Decides whether the distribution chosen on the results quick tab produced usable fitted
        /// values. QuickTabVariable counts continuous variables first and then discrete ones, and
        /// QuickTabDistribution indexes that variable's distribution list. Valid distributions are
        /// gathered as alternatives, and the selected one's list position is written to
        /// fitDistributionIndex. The method returns false only when the selection is invalid and at
        /// least one alternative is valid.
        /// </summary>
        private bool CheckAvailabilityOfDistribution(STASimulationAndRisk.SRAFitDistributionResults opFitDistResults, ref int fitDistributionIndex)
        {
            bool bDistributionAvailable = true;

            var fitDistributionSpecs = Parameters.Specifications;
            var fitDistributionResults = Parameters.Results;
            int continuousVarsCount = fitDistributionSpecs.ContinuousVariableList.Count;
            int discreteVarsCount = fitDistributionSpecs.DiscreteVariableList.Count;

            string distributionName = null;
            string distributionVarName = null;
            List<string> availableDistributionList = new List<string>();
            if (fitDistributionResults.IsContinuousVar)
            {
                // In the continuous branch, QuickTabVariable indexes the continuous list directly.
                ViewModel.Nodes.FitDistribution.ContinuousVariable variable = fitDistributionSpecs.ContinuousVariableList[fitDistributionResults.QuickTabVariable];
                string selectedDistribution = variable.ContDistributionList[fitDistributionResults.QuickTabDistribution];

                for (int varIndex = 0; varIndex < continuousVarsCount; varIndex++)
                {
                    ViewModel.Nodes.FitDistribution.ContinuousVariable otherVar = fitDistributionSpecs.ContinuousVariableList[varIndex];
                    // The otherVar == variable condition lets the inner loop run only for the
                    // selected variable, so the alternatives come from that variable's own
                    // distribution list.
                    for (int distIndex = 0; (otherVar == variable) && (distIndex < otherVar.ContDistributionList.Count); distIndex++)
                    {
                        string currentDistribution = otherVar.ContDistributionList[distIndex];
                        // Results are queried by overall variable index and distribution name. A
                        // null answer skips the distribution entirely, so it counts as neither
                        // valid nor invalid.
                        object message = opFitDistResults.get_UserDefinedDistributions(varIndex, currentDistribution);
                        if (message != null)
                        {
                            bool isValidDistribution = true;
                            string[] distributionValueArray = null;

                            try
                            {
                                // A conversion failure shows a warning naming the variable and
                                // marks the distribution invalid.
                                distributionValueArray = message.ConvertToStringArray();
                                
                            }
                            catch
                            {
                                isValidDistribution = false;
                                if (otherVar == variable)
                                {
                                    ShowWarningMessage(string.Format(ErrorMessages.ERR_FD_INVALIDDISTRIBUTION, otherVar.Variable));
                                }
                            }
                            if (distributionValueArray == null || distributionValueArray.Length == 0)
                            {
                                isValidDistribution = false;
                            }
                            // Passing the Johnson flag applies the stricter rule, under which any
                            // "INVALID" entry fails the check.
                            if (!CheckDistributionValues(distributionValueArray, otherVar.IsJohnsonDistribution))
                            {
                                isValidDistribution = false;
                            }


                            if (!isValidDistribution)
                            {
                                // An invalid entry matters only when it is the selected
                                // distribution. Its name and variable are kept for the error
                                // message.
                                if ((currentDistribution == selectedDistribution) && (otherVar == variable))
                                {
                                    distributionName = currentDistribution;
                                    distributionVarName = otherVar.Variable;
                                    bDistributionAvailable = false;
                                }
                            }
                            else
                            {
                                availableDistributionList.Add(currentDistribution);

                                if ((currentDistribution == selectedDistribution) && (otherVar == variable))
                                {
                                    // Records the list position of the selected distribution only
                                    // when it is valid. Otherwise the caller's index stays as it
                                    // was, which is 0 from ExecuteModelBase.
                                    fitDistributionIndex = distIndex;
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                // Discrete variables follow the continuous ones in QuickTabVariable. Example: with
                // 3 continuous variables, a quick-tab value of 4 selects discrete index 1.
                int discreteVarIndex = fitDistributionResults.QuickTabVariable - continuousVarsCount;
                ViewModel.Nodes.FitDistribution.DiscreteVariable discVar = fitDistributionSpecs.DiscreteVariableList[discreteVarIndex];
                string selectedDistribution = discVar.DiscreteDistributionList[fitDistributionResults.QuickTabDistribution];

                for (int varIndex = 0; varIndex < discreteVarsCount; varIndex++)
                {
                    ViewModel.Nodes.FitDistribution.DiscreteVariable otherVar = fitDistributionSpecs.DiscreteVariableList[varIndex];
                    for (int distIndex = 0; (otherVar == discVar) && (distIndex < otherVar.DiscreteDistributionList.Count); distIndex++)
                    {
                        string currentDistribution = otherVar.DiscreteDistributionList[distIndex];

                        // The continuous count is added back to rebuild the overall variable index
                        // that the results object expects.
                        object message = opFitDistResults.get_UserDefinedDistributions(varIndex + continuousVarsCount, currentDistribution);

                        // Unlike the continuous branch, this conversion has no null check or
                        // catch, so an exception leaves the method.
                        string[] distributionValueArray = message.ConvertToStringArray();

                        var hasValidDistributionValue = true;

                        if (distributionValueArray == null || distributionValueArray.Length == 0)
                        {
                            hasValidDistributionValue = false;
                        }

                        if (!CheckDistributionValues(distributionValueArray))
                        {
                            hasValidDistributionValue = false;
                        }

                        if (!hasValidDistributionValue)
                        {
                            if ((currentDistribution == selectedDistribution) && (otherVar == discVar))
                            {
                                distributionName = currentDistribution;
                                distributionVarName = otherVar.Variable;
                                bDistributionAvailable = false;
                            }
                        }
                        else
                        {
                            availableDistributionList.Add(currentDistribution);

                            if ((currentDistribution == selectedDistribution) && (otherVar == discVar))
                            {
                                fitDistributionIndex = distIndex;
                            }
                        }

                    }
                }
            }


            // An unfitted selection is reported, with the list of fitted alternatives, when at
            // least one alternative exists. Otherwise the method returns true and execution
            // goes on with the index left unchanged.
            if (!bDistributionAvailable)
            {
                if (availableDistributionList.Count > 0)
                {
                    var availableDistributionString = string.Join(", ", availableDistributionList.ToArray());
                    // The format arguments are the distribution name, the variable, a blank-line
                    // separator, the comma-joined alternatives and another separator. Example:
                    // alternatives Normal and Weibull are joined as "Normal, Weibull".
                    ShowErrorMessage(string.Format(ErrorMessages.ERROR_FITDISTRIBUTION_NOTAVAILABLEDISTRIBUTION,
                        distributionName, distributionVarName, "\r\n\r\n", availableDistributionString, "\r\n\r\n"));
                }
                else
                {
                    bDistributionAvailable = true;
                }
            }
            
            return bDistributionAvailable;
        }
        /// <summary>
        /// The input must be an array holding exactly one descriptor. Otherwise inputData stays
        /// null and the error path is taken. The analysis opens on that input, and its startup
        /// dialog is set to fit distribution. A first Run reaches the specification dialog, where
        /// options are set, and a second Run reaches the results dialog, which supplies the
        /// documents. Any exception is rethrown as a COMException carrying only its message.
        /// </summary>
        public override void ExecuteModelBase(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            object inputDescriptorArray,
            StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            if (inputDescriptorArray == null || !(inputDescriptorArray.GetType().BaseType == typeof(Array)))
            {
                ppOutputData = null;
                ThrowEFAIL(ErrorMessages.ERROT_NODATADEFINED);
            }

            InputDescriptor inputData = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads the element at the array's lower bound, because an array from COM need not
                // start at index zero.
                inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            if (Parameters == null || Parameters.Specifications == null || Parameters.Results == null || inputData == null)
            {
                ThrowEFAIL(ErrorMessages.ERROT_NODATADEFINED);
            }

            // When the stored variable names no longer match the input, the parameters are
            // replaced with a new default object, and every step below runs against those
            // defaults.
            if (!this.CheckVars())
            {
                Parameters = new ViewModel.Nodes.FitDistribution.FitDistribution();
            }
            FitDistributionSpecs fitDistributionSpecs = Parameters.Specifications;
            var fitDistributionResults = Parameters.Results;

            global::STATISTICA.Analysis analysis = null;
            try
            {
                // The startup dialog's analysis type is set before the first Run, because that Run
                // moves the analysis on to the next dialog.
                analysis = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.MethodSRADist, inputData);
                ((STASimulationAndRisk.SRAStartup)analysis.Dialog).TypeOfAnalysis = STASimulationAndRisk.SRAOptions.FitDistribution;
                analysis.Run();

                // After the first Run, the dialog is expected to be the fit-distribution
                // specification dialog. The as cast gives null for any other dialog.
                var fitDistribution = analysis.Dialog as STASimulationAndRisk.SRAFitDistribution;

                // These checks run inside the try block, so their failures pass through the catch,
                // and the finally block still backs out of the analysis.
                if (fitDistributionSpecs.ThirdVariablesCount == 0 && fitDistributionSpecs.SecondVariablesCount == 0)
                {
                    ThrowEFAIL(ErrorMessages.VARIABLES_NOT_SELECTED);
                }
                if (!CheckDistributionSelection(fitDistributionSpecs))
                {
                    ThrowEFAIL(ErrorMessages.ERROR_FITDISTRIBUTION_VARNODISTRIBUTIONSELECTED);
                }

                // The variables string puts the continuous selection, then " | ", then the
                // discrete selection, then a trailing space. Example: continuous "x" and discrete
                // "y" give "x | y ".
                string variables = string.Format("{0} | {1} ", fitDistributionSpecs.ThirdVariableString, fitDistributionSpecs.SecondVariableString);

                fitDistribution.set_Variables(variables);

                //Other Specifications
                if (fitDistributionSpecs.IsPairwise)
                {
                    fitDistribution.IsPairwise = 1;
                }
                else if (fitDistributionSpecs.IsCasewise)
                {
                    fitDistribution.IsCasewise = 1;
                }

                //Weights
                if (Parameters.Weight.Enabled)
                {
                    // Weight source and enabled flag are set first. The weight variable name is
                    // converted to a column index for the current input.
                    analysis.CaseWeightSource = CaseWeightSource.FromWeight;
                    analysis.CaseWeight.Enabled = true;
                    if (!string.IsNullOrEmpty(Parameters.Weight.Variable))
                    {
                        analysis.CaseWeight.Variable = IndexofVariableName(Parameters.Weight.Variable, DataMiner, pThisNode);
                    }
                }

                //Subset(Selection Condition)
                ViewModel.SelectionCondition selectionCondition = Parameters.SelectionCondition;
                if (selectionCondition != null && selectionCondition.Enabled)
                {
                    object analysisSelectionCondition = analysis.SelectionCondition;
                    if (analysisSelectionCondition != null)
                    {
                        global::STATISTICA.SelectionCondition subsetCondition = analysisSelectionCondition as global::STATISTICA.SelectionCondition;
                        subsetCondition.Enabled = true;
                        // With SelectAll, the include list and expression are not copied. The
                        // exclude list and expression are always copied.
                        if (!selectionCondition.SelectAll)
                        {
                            subsetCondition.IncludeList = selectionCondition.IncludeList;
                            subsetCondition.IncludeExpression = selectionCondition.IncludeExpression;
                        }
                        subsetCondition.ExcludeList = selectionCondition.ExcludeList;
                        subsetCondition.ExcludeExpression = selectionCondition.ExcludeExpression;
                    }
                }

                //Continuous Variables Select
                string[] continuousVariablesArray = this.VariablesStringToArray(fitDistributionSpecs.ThirdVariableString);
                if (continuousVariablesArray != null)
                {
                    int contVarCount = continuousVariablesArray.Count();
                    // The selected continuous index is forwarded, as a string, only when it lies
                    // in [0, count). Example: with 3 variables, index 3 is skipped.
                    int selectedContVarIndex = fitDistributionSpecs.ContinuousVariable;

                    // Rescue from the exceptions
                    if (contVarCount > 0 &&
                        selectedContVarIndex >= 0 &&
                        selectedContVarIndex < contVarCount)
                    {
                        fitDistribution.set_ContinuousVariable(selectedContVarIndex.ToString());
                    }
                }

                // Every distribution flag is written for each continuous variable, true or false.
                // varIndex is the position in the continuous list. Offsets are written only for
                // enabled distributions, and the mixture count is written through the indexer.
                for (int varIndex = 0; varIndex < fitDistributionSpecs.ContinuousVariableList.Count; varIndex++)
                {
                    var variable = fitDistributionSpecs.ContinuousVariableList[varIndex];
                    fitDistribution.set_IsNormalDistribution(varIndex, variable.IsNormalDistribution);
                    fitDistribution.set_IsLogNormalDistribution(varIndex, variable.IsLogNormalDistribution);
                    if (variable.IsLogNormalDistribution)
                    {
                        fitDistribution.set_LogNormalOffset(varIndex, variable.LogNormalOffset);
                    }
                    fitDistribution.set_IsFoldedNormalDistribution(varIndex, variable.IsFoldedNormalDistribution);
                    if(variable.IsFoldedNormalDistribution)
                    {
                        fitDistribution.set_FoldedNormalOffset(varIndex, variable.FoldedNormalOffset);
                    }
                    fitDistribution.set_IsHalfNormalDistribution(varIndex, variable.IsHalfNormalDistribution);
                    if (variable.IsHalfNormalDistribution)
                    {
                        fitDistribution.set_HalfNormalOffset(varIndex, variable.HalfNormalOffset);
                    }
                    fitDistribution.set_IsRayleighDistribution(varIndex, variable.IsRayleighDistribution);
                    if (variable.IsRayleighDistribution)
                    {
                        fitDistribution.set_RayleighOffset(varIndex, variable.RayleighOffset);
                    }
                    fitDistribution.set_IsWeibullDistribution(varIndex, variable.IsWeibullDistribution);
                    if (variable.IsWeibullDistribution)
                    {
                        fitDistribution.set_WeibullOffset(varIndex, variable.WeibullOffset);
                    }
                    fitDistribution.set_IsGaussianMixtureDistribution(varIndex, variable.IsGaussianMixtureDistribution);
                    if (variable.IsGaussianMixtureDistribution)
                    {
                        fitDistribution[varIndex] = variable.NumberOfMixtures;
                    }
                    fitDistribution.set_IsJohnsonDistribution(varIndex, variable.IsJohnsonDistribution);
                    // The Johnson percentile option is written for every variable, whether or not
                    // Johnson is selected.
                    fitDistribution.set_FitJohnsonByPercentile(varIndex, variable.FitJohnsonByPercentile);
                    fitDistribution.set_IsGeneralizedExtremeValueDistribution(varIndex, variable.IsGeneralizedExtremeValueDistribution);
                    fitDistribution.set_IsGeneralizedParetoDistribution(varIndex, variable.IsGeneralizedParetoDistribution);
                    if (variable.IsGeneralizedParetoDistribution)
                    {
                        fitDistribution.set_GeneralizedParetoOffset(varIndex, variable.GeneralizedParetoOffset);
                    }
                    fitDistribution.set_IsTriangularDistribution(varIndex, variable.IsTriangularDistribution);
                }

                //Categorical Variables Select
                string[] categoricalVariablesArray = this.VariablesStringToArray(fitDistributionSpecs.SecondVariableString);
                if (categoricalVariablesArray != null)
                {
                    int disVarCount = categoricalVariablesArray.Count();
                    int selectedDisVarIndex = fitDistributionSpecs.DiscreteVariable;

                    // Rescue from the exceptions
                    if (disVarCount > 0 &&
                        selectedDisVarIndex >= 0 &&
                        selectedDisVarIndex < disVarCount)
                    {
                        // The discrete index is set as an integer, unlike the continuous index
                        // above, and uses the same range guard.
                        fitDistribution.DiscreteVariable = selectedDisVarIndex;
                    }
                }
                for (int varIndex = 0; varIndex < fitDistributionSpecs.DiscreteVariableList.Count; varIndex++)
                {
                    var variable = fitDistributionSpecs.DiscreteVariableList[varIndex];
                    fitDistribution.set_IsBinomialDistribution(varIndex, variable.IsBinomialDistribution);
                    // The number of trials is forwarded only when both Binomial and
                    // IsNumberOfTrials are set. Otherwise the trials flag is left as the analysis
                    // holds it.
                    if (variable.IsBinomialDistribution && variable.IsNumberOfTrials)
                    {
                        fitDistribution.set_IsNumberOfTrials(varIndex, true);
                        fitDistribution.set_NumberOfTrials(varIndex, variable.NumberOfTrials);
                    }
                    fitDistribution.set_IsPoissonDistribution(varIndex, variable.IsPoissonDistribution);
                    fitDistribution.set_IsGeometricDistribution(varIndex, variable.IsGeometricDistribution);
                    fitDistribution.set_IsBernoulliDistribution(varIndex, variable.IsBernoulliDistribution);
                    fitDistribution.set_IsDiscreteDistribution(varIndex, variable.IsDiscreteDistribution);
                }
                // Only the first enabled continuous test is set, checked in the order
                // Kolmogorov-Smirnov, chi-square, Anderson-Darling. The discrete tests and the
                // equal probability versus equal interval choice follow the same first-wins rule.
                if (fitDistributionSpecs.ContinuousKolmogorovSmirovTest)
                {
                    fitDistribution.ContinuousKolmogorovSmirovTest = 1;
                }
                else if (fitDistributionSpecs.ContinuousChiSquareTest)
                {
                    fitDistribution.ContinuousChiSquareTest = 1;
                }
                else if (fitDistributionSpecs.ContinuousAndersonDarlingTest)
                {
                    fitDistribution.ContinuousAndersonDarlingTest = 1;
                }

                if (fitDistributionSpecs.DiscreteKolmogorovSmirovTest)
                {
                    fitDistribution.DiscreteKolmogorovSmirovTest = 1;
                }
                else if (fitDistributionSpecs.DiscreteChiSquareTest)
                {
                    fitDistribution.DiscreteChiSquareTest = 1;
                }

                if (fitDistributionSpecs.EqualProbability)
                {
                    fitDistribution.EqualProbability = 1;
                }
                else if (fitDistributionSpecs.EqualInterval)
                {
                    fitDistribution.EqualInterval = 1;
                }

                // The second Run moves the analysis to the results dialog. If the dialog is not
                // the results type, the method returns with ppOutputData still null, and the
                // finally block still runs.
                analysis.Run();
                var fitDistributionResult = analysis.Dialog as STASimulationAndRisk.SRAFitDistributionResults;
                if (fitDistributionResult == null)
                {
                    return;
                }

                int fitDistributionIndex = 0;
                string sDistributionName = null;
                if (fitDistributionResults.IsContinuousVar)
                {
                    sDistributionName = fitDistributionResults.ContinuousDistributionList[fitDistributionResults.QuickTabDistribution];
                }
                else
                {
                    sDistributionName = fitDistributionResults.DiscreteDistributionList[fitDistributionResults.QuickTabDistribution];
                }
                // When this returns false, the error has already been shown, no documents are
                // added and ppOutputData stays null.
                if (this.CheckAvailabilityOfDistribution(fitDistributionResult, ref fitDistributionIndex))
                {
                    int contVarCount = 0;
                    if (continuousVariablesArray != null)
                    {
                        contVarCount += continuousVariablesArray.Count();
                    }
                    int catVarCount = 0;
                    if (categoricalVariablesArray != null)
                    {
                        catVarCount += categoricalVariablesArray.Count();
                    }
                    int varCount = contVarCount + catVarCount;
                    int quickTabVarIndex = fitDistributionResults.QuickTabVariable;
                    try
                    {
                        // Restores the stored quick-tab variable on the results dialog when it is
                        // not negative and not above the total variable count.
                        if (quickTabVarIndex >= 0 && quickTabVarIndex <= varCount)
                        {
                            fitDistributionResult.QuickTabVariable = quickTabVarIndex;
                        }
                    }
                    catch (Exception ex)
                    {
                        // When the assignment fails, the stored results are synced to the dialog's
                        // current variable before rethrowing, and the outer catch then wraps the
                        // exception in a COMException.
                        if (fitDistributionResult.QuickTabVariable != fitDistributionResults.QuickTabVariable)
                        {
                            fitDistributionResults.QuickTabVariable = fitDistributionResult.QuickTabVariable;
                        }
                        throw ex;
                    }
                    //Setting of Quick tab distribution
                    int quickTabDistIndex = fitDistributionResults.QuickTabDistribution;
                    // When the stored index lies in the range checked here, under 11 for
                    // continuous and under 5 for discrete, the dialog receives
                    // fitDistributionIndex. That value is the selected distribution's position
                    // found by CheckAvailabilityOfDistribution, or 0 if none was recorded.
                    if ((((quickTabDistIndex >= 0) && (quickTabDistIndex < 11))
                        && (fitDistributionResults.IsContinuousVar))
                        ||
                        (((quickTabDistIndex >= 0) && (quickTabDistIndex < 5))
                        && (!fitDistributionResults.IsContinuousVar)))
                    {
                        fitDistributionResult.QuickTabDistribution = fitDistributionIndex;
                    }
                    //Getting output for Fit Distribution
                    if (fitDistributionResults.SummaryStats)
                    {
                        // Each enabled output flag adds its document, so the order of these checks
                        // sets the order of the documents in pResultsDocs.
                        pResultsDocs.Add(fitDistributionResult.SummaryStats);
                    }
                    if (fitDistributionResults.SummaryGraph)
                    {
                        pResultsDocs.Add(fitDistributionResult.SummaryGraph);
                    }
                    if (fitDistributionResults.QuickTabDistributionSummaryStats)
                    {
                        pResultsDocs.Add(fitDistributionResult.QuickTabDistributionSummaryStats);
                    }
                    if (fitDistributionResults.EmpiricalCDFPlot)
                    {
                        pResultsDocs.Add(fitDistributionResult.EmpiricalCDFPlot);
                    }
                    if (fitDistributionResults.HistogramWithFit)
                    {
                        pResultsDocs.Add(fitDistributionResult.HistogramWithFit);
                    }
                    if (fitDistributionResults.CumulativeHistogram)
                    {
                        pResultsDocs.Add(fitDistributionResult.CumulativeHistogram);
                    }
                    if (fitDistributionResults.PPPlot)
                    {
                        pResultsDocs.Add(fitDistributionResult.PPPlot);
                    }
                    if (fitDistributionResults.QQPlot)
                    {
                        pResultsDocs.Add(fitDistributionResult.QQPlot);
                    }
                    if (fitDistributionResults.BoxPlot)
                    {
                        pResultsDocs.Add(fitDistributionResult.BoxPlot);
                    }
                    // The save-fit tab variable is copied to the dialog before the remaining
                    // documents are read.
                    fitDistributionResult.SaveFitTabVariable = fitDistributionResults.SaveFitTabVariable;
                    if (fitDistributionResults.CorrelationMatrix)
                    {
                        pResultsDocs.Add(fitDistributionResult.CorrelationMatrix);
                    }
                    if (fitDistributionResults.SavePlotTabDistributionSummaryStats)
                    {
                        pResultsDocs.Add(fitDistributionResult.SavePlotTabDistributionSummaryStats);
                    }
                    if (fitDistributionResults.SaveDistributionFit)
                    {
                        pResultsDocs.Add(fitDistributionResult.SaveDistributionFit);
                    }
                    // The downstream dataset is always built from SaveDistributionFit, whether or
                    // not that document was added to the results.
                    var outputDocs = fitDistributionResult.SaveDistributionFit;
                    ppOutputData = ModelBase.GenerateDownstreamDoc(outputDocs);
                }
                return;
            }
            catch (Exception ex)
            {
                // Only the message survives the wrapping. The original exception type and stack
                // are not kept.
                throw new COMException(ex.Message);
            }
            finally
            {
                // Backs out of whichever dialog the analysis ended on. The dialog is read again
                // after each step back: the results and specification dialogs step back, and the
                // startup dialog closes the analysis.
                if (analysis != null)
                {
                    var dialog = analysis.Dialog;
                    if (dialog != null)
                    {
                        if (dialog is STASimulationAndRisk.SRAFitDistributionResults)
                        {
                            analysis.GoBack();
                            dialog = analysis.Dialog;
                        }
                        if (dialog is STASimulationAndRisk.SRAFitDistribution)
                        {
                            analysis.GoBack();
                            dialog = analysis.Dialog;
                        }
                        if (dialog is STASimulationAndRisk.SRAStartup)
                        {
                            analysis.Close();
                        }
                    }
                    // Clearing the reference ends this node's use of the analysis after it has
                    // stepped back or closed.
                    analysis = null;
                }
            }
            
        }
        #endregion
    }
}
