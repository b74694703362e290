/*
 * Implements a COM-registered DataMiner transform node that recodes values of existing variables,
 * or fills newly created ones, from per-row recode conditions. Edit opens the node's dialog on a
 * copy of the parameters and marks rows whose variable is missing from the input. It reopens the
 * dialog until every row validates against a virtual spreadsheet built from the input structure.
 * GetInformation answers the dialog's per-row requests to select a variable or define conditions.
 * At run time and when the output structure is generated, ApplyRecode applies the rows in
 * collection order to one virtual spreadsheet, so a variable created by one row already exists for
 * the rows after it.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using STATISTICA;

using STATISTICADataMiner;

using ErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using SupportFunctions = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    /// <summary>
    /// The CLSID property below returns this same Guid in lower case.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9E2A112-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Recode : DataPreperationModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Typed view of ParametersObject; it is null when that object is not a Recode view model.
        /// </summary>
        private ViewModel.Nodes.DataPreperation.Recode Parameters
        {
            get { return ParametersObject as ViewModel.Nodes.DataPreperation.Recode; }
        }

        /// <summary>
        /// Every read builds a new parameter object, so callers never share one instance through
        /// this property.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.DataPreperation.Recode(true); }
        }

        /// <summary>
        /// Serves the recode dialog when eInfo is None; every other kind goes to the base class.
        /// The arguments must be an object[] whose element 0 is a RecodeRowAction, element 1 the
        /// RecodeItem row it concerns and element 2 a dependency object inside the dialog; other
        /// arguments return null.
        /// </summary>
        protected override object GetInformation(ViewModel.ModelInformationType eInfo, object arguments)
        {
            if (eInfo == ViewModel.ModelInformationType.None)
            {
                if (arguments == null || !(arguments is object[]))
                    return null;

                object[] parameters = arguments as object[];
                Window window = FindParent<Window>((DependencyObject)parameters[2]);
                // The native dialogs are owned by the WPF window that holds the element, or by
                // HWNDParent when no such window is found.
                int owner = (window == null ? HWNDParent : new WindowInteropHelper(window).Handle.ToInt32());

                // With no input connected there is nothing to select from, so the method ends with
                // null.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    bool savable;
                    InputSpreadsheet s = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, SOURCEINPUT1, out savable);
                    if (s == null)
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                    if ((ViewModel.Nodes.DataPreperation.RecodeRowAction)parameters[0] == ViewModel.Nodes.DataPreperation.RecodeRowAction.SelectVariable)
                    {
                        // The selection dialog starts at the row's current variable; on acceptance
                        // the chosen name comes back through the same ref argument and is returned
                        // as a string, while cancelling falls through to null.
                        object variableName = ((ViewModel.Nodes.DataPreperation.RecodeItem)parameters[1]).VariableName;
                        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, SOURCEINPUT1, owner, FLAGFOR_VARIABLE_DIALOG, null
                            , AlreRen.DataMinerNodes.Model.Support.Resource.ID_RECODE_SELECTVARIABLE_TITLE
                            , AlreRen.DataMinerNodes.Model.Support.Resource.ID_RECODE_SELECTVARIABLE_EDITCAPTION
                            , 1, 1, 1, ref variableName))
                        {
                            return (variableName as string);
                        }

                    }
                    else if ((ViewModel.Nodes.DataPreperation.RecodeRowAction)parameters[0] == ViewModel.Nodes.DataPreperation.RecodeRowAction.DefineRecodeCondition)
                    {
                        ViewModel.Nodes.DataPreperation.RecodeItem row = (ViewModel.Nodes.DataPreperation.RecodeItem)parameters[1];
                        if (row.CreateNewVariable)
                        {
                            // A new variable needs a non-blank name before its conditions can be
                            // edited; a name of only spaces counts as blank.
                            if (row.NewVariableName == null || row.NewVariableName.Trim().Length <= 0)
                            {
                                ShowErrorMessage(ErrorMessages.ERROR_RECODE_NEWVARIABLENAMENOTDEFINED);
                                return null;
                            }
                        }

                        // Conditions are edited against a virtual spreadsheet built from the input
                        // structure, where a new variable can be added.
                        Spreadsheet s2 = CreateVirtualSpreadsheet(s);
                        object varNo = 1;
                        if (row.CreateNewVariable)
                        {
                            // The new variable is appended after the last variable only when no
                            // variable of that name exists yet; its number is then looked up.
                            if (s2.VariableNumber(row.NewVariableName) <= 0)
                                s2.AddVariables(row.NewVariableName, s2.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            varNo = s2.VariableNumber(row.NewVariableName);
                        }
                        else if (String.IsNullOrEmpty(row.VariableName))
                        {
                            // With no variable chosen yet, editing defaults to variable 1.
                            varNo = 1;
                        }
                        else
                        {
                            varNo = s2.VariableNumber(row.VariableName);
                            // A named variable that is missing from the input is reported, and
                            // editing stops with null.
                            if ((int)varNo <= 0)
                            {
                                ShowErrorMessage(string.Format(ErrorMessages.ERR_INVALID_VARIABLE, row.VariableName));
                                return null;
                            }
                        }

                        // Keeps a non-positive number out of the call below, for example when the
                        // lookup after adding the new variable still fails.
                        if ((int)varNo <= 0)
                            varNo = 1;

                        // Null conditions become an empty string, so the editor starts blank.
                        object conditions = row.RecodeConditions == null ? "" : row.RecodeConditions;
                        object funcTreeView = "";
                        object ssObject = s2;
                        // The mode is 1 for a new variable and 1 + 4 = 5 for an existing one. A
                        // return of 1 means the edit was accepted, and the conditions and variable
                        // number come back through the refs.
                        if (SupportFunctions.RecodeForDataMinerNode(
                            1 + (row.CreateNewVariable ? 0 : 4), ref ssObject, ref varNo, ref conditions, ref funcTreeView) == 1)
                        {
                            // Only non-blank condition text counts as a result; an accepted but
                            // empty definition returns null.
                            if (conditions != null && ((string)conditions).Trim().Length > 0 && varNo != null)
                            {
                                object result = null;
                                // A new-variable row gets only the condition text back, while an
                                // existing-variable row gets a two-element array.
                                if (row.CreateNewVariable)
                                    result = conditions;
                                else
                                {
                                    // Return the variable selected for the row as the first element and the recode conditions as the second element
                                    result = new object[] { row.VariableName, conditions };
                                }
                                ssObject = null;
                                s2 = null;
                                s = null;
                                return result;
                            }
                        }
                        ssObject = null;
                        s2 = null;
                        s = null;
                    }
                }
                return null;

            }
            return base.GetInformation(eInfo, arguments);
        }

        public string CLSID { get { return "{c9e2a112-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal
            , out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal
                , out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// When the input is complete or holds more than one case, its structure is first copied
        /// with the "*" selection, so the recode runs on that copy. The result is null when
        /// ApplyRecode stops on missing or incomplete parameters.
        /// </summary>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode
            , InputDescriptor input, bool inputIsComplete)
        {
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);

            InputDescriptor outputDesc;
            ApplyRecode(dataMiner, thisNode, new object[] { input }, out outputDesc);
            return outputDesc;
        }

        /// <summary>
        /// Edits happen on a copy of the parameters, which is stored only after the dialog is
        /// accepted and every row validates; both out flags stay false on cancel.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.Nodes.DataPreperation.Recode copyParams = Parameters.CreateCopy() as ViewModel.Nodes.DataPreperation.Recode;
            copyParams.WireCommands(this);

            // Its result is always true and is not used; the call only marks rows whose input
            // variable no longer exists.
            CheckVariableSelections(copyParams);

            bool showResult = true;

            // The dialog reopens on the same copy each time validation fails, so the user's edits
            // survive; cancelling leaves showResult false and ends the loop.
            do
            {
                View.Nodes.DataPreperation.Recode window = new AlreRen.DataMinerNodes.View.Nodes.DataPreperation.Recode();
                window.DataContext = copyParams;
                showResult = false;

                bool? result = window.ShowDialog(HWNDParent, this);
                if (result == true)
                {
                    // Check whether recode definition is complete
                    string errorMessage = null;
                    // Completeness is checked first, and ValidateRecodeConditions runs only when
                    // it passes; either check may set errorMessage.
                    if (copyParams.IsRecodeDefinitionComplete(out errorMessage) && ValidateRecodeConditions(copyParams, out errorMessage))
                    {
                        _Parameters = (ViewModel.Nodes.DataPreperation.Recode)window.DataContext;
                        bChangesMade = true;
                        bOutputDatasetChanged = true;
                    }
                    else
                    {
                        // A failure without a message still reopens the dialog, just without an
                        // error box.
                        if (errorMessage != null)
                            ShowErrorMessage(errorMessage);
                        showResult = true;
                    }
                }
            } while (showResult);
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode
            , object inputDescriptorArray, StaDocCollection pResultsDocs
            , out InputDescriptor ppOutputData)
        {
            ApplyRecode(DataMiner, pThisNode, inputDescriptorArray, out ppOutputData);
        }

        /// <summary>
        /// Builds the output descriptor for both execution and structure generation. When the
        /// parameters are missing or incomplete, it shows a message instead of throwing and leaves
        /// ppOutputData null.
        /// </summary>
        private void ApplyRecode(IDMNodeHelper DataMiner, DataMinerNode pThisNode
            , object inputDescriptor
            , out InputDescriptor ppOutputData)
        {
            InputDescriptor outputDescriptor = null;
            ppOutputData = null;
            Spreadsheet OutputSpreadsheet = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptor, null, out outputDescriptor, false, true) as Spreadsheet;

            if (_Parameters != null)
            {
                string errorMessage = string.Empty;
                if (Parameters.IsRecodeDefinitionComplete(out errorMessage))
                {
                    // The rows are applied to a virtual spreadsheet built from the execute
                    // spreadsheet, and that spreadsheet becomes the downstream document.
                    OutputSpreadsheet = CreateVirtualSpreadsheet((OutputSpreadsheet as InputSpreadsheet));
                    ApplyRecodeConditions(ref OutputSpreadsheet);
                    ppOutputData = ModelBase.GenerateDownstreamDoc(OutputSpreadsheet);
                }
                else
                {
                    if (!String.IsNullOrEmpty(errorMessage))
                        ShowErrorMessage(errorMessage);
                    return;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
                return;
            }
        }

        #region Check variable selection and ensure recode conditions are consistent with the variable selections
        /// <summary>
        /// Checks each row against a virtual spreadsheet of the current input structure; with no
        /// input structure nothing is checked. Always returns true.
        /// </summary>
        private bool CheckVariableSelections(ViewModel.Nodes.DataPreperation.Recode recodeParams)
        {
            bool savable;
            InputSpreadsheet s = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, SOURCEINPUT1, out savable);
            if (s != null)
            {
                Spreadsheet s2 = CreateVirtualSpreadsheet(s);

                foreach (ViewModel.Nodes.DataPreperation.RecodeItem row in recodeParams.ItemCollection)
                {
                    CheckVariableSelection(s2, row);
                }
            }
            return true;
        }

        private bool CheckVariableSelection(Spreadsheet s, ViewModel.Nodes.DataPreperation.RecodeItem row)
        {
            if (row != null && !row.IsAddRow)
            {
                // Only existing-variable rows with a non-empty name are checked. New-variable
                // rows, the add row and unset names are left unchanged.
                if (!row.CreateNewVariable && !String.IsNullOrEmpty(row.VariableName) && (int)s.VariableNumber(row.VariableName) <= 0)
                {
                    // Mark the variablename as being invalid
                    row.VariableNameDisplay = AlreRen.DataMinerNodes.Model.Support.Resource.INVALID;
                }
            }
            return true;
        }

        /// <summary>
        /// Stops at the first failing row and returns its message. One virtual spreadsheet is
        /// passed to every row, so a new variable added for an earlier row exists when later rows
        /// are validated. With no input structure, validation passes with a null message.
        /// </summary>
        private bool ValidateRecodeConditions(ViewModel.Nodes.DataPreperation.Recode recodeParams, out string errorMessage)
        {
            bool savable;
            InputSpreadsheet s = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, SOURCEINPUT1, out savable);
            if (s != null)
            {
                Spreadsheet s2 = CreateVirtualSpreadsheet(s);

                foreach (ViewModel.Nodes.DataPreperation.RecodeItem row in recodeParams.ItemCollection)
                {
                    if (!ValidateRecodeCondition(s2, row, out errorMessage))
                        return false;
                }
            }
            errorMessage = null;
            return true;
        }

        private bool ValidateRecodeCondition(Spreadsheet s, ViewModel.Nodes.DataPreperation.RecodeItem row, out string errorMessage)
        {
            errorMessage = null;
            if (row != null && !row.IsAddRow)
            {
                string variableName = row.CreateNewVariable ? row.NewVariableName : row.VariableName;

                object varNo = s.VariableNumber(variableName);
                // A missing existing variable is an error, while a missing new variable is
                // appended after the last variable so its conditions can be checked.
                if ((int)varNo <= 0)
                {
                    if (!row.CreateNewVariable)
                    {
                        errorMessage = string.Format(ErrorMessages.ERR_INVALID_VARIABLE, variableName);
                        return false;
                    }
                    s.AddVariables(variableName, s.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    varNo = s.VariableNumber(variableName);
                }

                object conditions = row.RecodeConditions;
                object funcTreeView = "";
                object ssObject = s; // The Spreadsheet has either the same variable selections as the input or the outputvariables already added
                // A return of 0 means the conditions were rejected; the error text then comes back
                // in funcTreeView and goes into the message.
                if (SupportFunctions.RecodeForDataMinerNode(
                    8, ref ssObject, ref varNo, ref conditions, ref funcTreeView) == 0)
                {
                    errorMessage = string.Format(ErrorMessages.ERROR_RECODE_CONDITION, variableName, (string)funcTreeView);
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Rows are applied in collection order to the same spreadsheet, so a variable added by an
        /// earlier row exists for later ones. The first failing row throws and stops the rest.
        /// </summary>
        private void ApplyRecodeConditions(ref Spreadsheet pOutputSpreadsheet)
        {
            foreach (ViewModel.Nodes.DataPreperation.RecodeItem row in Parameters.ItemCollection)
            {
                ApplyRecodeCondition(ref pOutputSpreadsheet, row);
            }
        }

        private void ApplyRecodeCondition(ref Spreadsheet pOutputSpreadsheet, ViewModel.Nodes.DataPreperation.RecodeItem row)
        {
            if (row != null && !row.IsAddRow)
            {
                string variableName = row.CreateNewVariable ? row.NewVariableName : row.VariableName;

                object varNo = pOutputSpreadsheet.VariableNumber(variableName);
                // The same rule as in validation applies: a missing existing variable throws, and
                // a missing new variable is appended after the last variable.
                if ((int)varNo <= 0)
                {
                    if (!row.CreateNewVariable)
                        throw new COMException(string.Format(ErrorMessages.ERR_INVALID_VARIABLE, row.VariableName));

                    pOutputSpreadsheet.AddVariables(row.NewVariableName, pOutputSpreadsheet.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    varNo = pOutputSpreadsheet.VariableNumber(row.NewVariableName);
                }

                object conditions = row.RecodeConditions;
                object funcTreeView = "";
                object ssObject = pOutputSpreadsheet;
                int retPars = SupportFunctions.RecodeForDataMinerNode(
                    2, ref ssObject, ref varNo, ref conditions, ref funcTreeView);

                // A 0 return becomes a COMException naming the variable. It carries the text from
                // funcTreeView, or a generic unknown-error text when none came back.
                if (retPars == 0)
                {
                    if (!(funcTreeView is string) || (funcTreeView as string).Length == 0)
                        funcTreeView = ErrorMessages.UNKNOWN_ERROR;

                    throw new COMException(string.Format(ErrorMessages.RECODE_ERROR, variableName, (string)funcTreeView));
                }
            }
        }
    }
}
