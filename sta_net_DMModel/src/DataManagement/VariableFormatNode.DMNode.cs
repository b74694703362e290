/*
 * Transform-node half of VariableFormatNode. It applies per-variable settings (name, long name,
 * measurement type, type and length, format, missing-data code, label and excluded flags) to a
 * virtual copy of the single input spreadsheet, and can also autofit the result. Execute checks
 * for exactly one input and confirms that every configured InputName exists, then calls
 * HelpExecute. GenerateOutputDatasetStructure runs the same HelpExecute on a structure-only copy.
 * The UI path in EditVariableSpecs calls HelpExecute with bForUI true, which marks changed
 * variables so the editor can show them. Edit shows the settings dialog on a copy of the
 * parameters.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using SpreadsheetImporter;
using COLLECTIONLib;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    #region 6.2	snrVarFormat

    public partial class VariableFormatNode : DataManagementModelBase, IModelUnitTesting, IDMNode, IVariableFormatModel
    {
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 901;
        }

        /// <summary>
        /// Intentionally empty; the node holds no resources that need releasing on close.
        /// </summary>
        public override void OnClose(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementTransform; }
        }
        public string CLSID
        {
            get { return "{c9e2a3c5-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// The copy replaces MyParameters only when the dialog returns true; exceptions are shown
        /// in a message box and are not rethrown.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            AlreRen.DataMinerNodes.View.VariableFormat dlg = null;
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                bChangesMade = false;
                bOutputDatasetChanged = false;
                AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode temp = this.Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode;
                temp.WireCommands(this);
                dlg = new AlreRen.DataMinerNodes.View.VariableFormat();
                dlg.DataContext = temp;
                bool? dlgResult = dlg.ShowDialog(this.HWNDParent, this);
                if (dlgResult.HasValue && dlgResult.Value == true)
                {
                    this.MyParameters = dlg.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                // Clearing dlg on normal completion means the finally block closes the dialog only
                // when an exception occurred before this line.
                dlg = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.AN_ERROR_OCCURED + ex.Message);
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.Close();
                }
            }
        }
        /// <summary>
        /// Core formatting step shared by Execute, GenerateOutputDatasetStructure and the editor.
        /// When bForUI is true it also writes marker properties for the variable-spec editor.
        /// </summary>
        private void HelpExecute(DataMinerNode thisNode, InputDescriptor inputData, VariableFormatSpec specs, bool bForUI, out InputDescriptor outputData)
        {
            outputData = null;
            var configVariables = specs.SpecsMap;
            if (configVariables.Count == 0 && !specs.Autofit)
            {
                //nothing has been defined, return the same input to the output
                outputData = inputData;
                return;
            }
            // All changes are made on a virtual copy, so the input spreadsheet itself is not
            // modified; a source that is not a _Spreadsheet is turned into a subset of all
            // variables ("*").
            InputSpreadsheet specifyVFSpreadSheet = inputData.DataSource;
            global::STATISTICA._Spreadsheet ssVarFormat = specifyVFSpreadSheet as global::STATISTICA._Spreadsheet;
            if (ssVarFormat == null)
            {
                ssVarFormat = specifyVFSpreadSheet.get_SubsetEx("*", false, false, "", "", "", "");//virtual version of the subset
            }
            else
            {
                ssVarFormat = ssVarFormat.CloneVirtual();
            }
            if (configVariables.Count > 0)
            {
                List<int> varNumberWithSet = new List<int>();
                List<int> setTypeValues = new List<int>();
                List<int> varLengthValues = new List<int>();
                bool bRecalc = false;
                //----variable settings-------------
                for (int iVar = 0; iVar < ssVarFormat.NumberOfVariables; iVar++)
                {
                    VariableSpecs varSpec = null;
                    // Specs are keyed by the variable's current name; spreadsheet variables are
                    // 1-based, which is why the loop index is offset by one.
                    if (configVariables.TryGetValue(ssVarFormat[iVar + 1], out varSpec))
                    {
                        if (bForUI)
                        {
                            //set in case the user wants to edit this variable
                            (ssVarFormat.get_VariableProperties(iVar + 1) as INamedProperties).Add("_ChangedVarSpecs", ((uint)varSpec.ValidSpecs).ToString());
                        }

                        if (varSpec.ValidName)
                        {
                            ssVarFormat[iVar + 1] = varSpec.Name;
                        }
                        if (varSpec.ValidLongName)
                        {
                            ssVarFormat.set_VariableLongName(iVar + 1, varSpec.LongName);
                            // A long name beginning with "=" is a formula, so one Recalculate is
                            // run after the loop rather than once per variable.
                            if (varSpec.LongName.StartsWith("="))
                            {
                                bRecalc = true;
                            }
                        }
                        if (varSpec.ValidMeasurementType)
                        {
                            ssVarFormat.set_VariableMeasurementType(iVar + 1, false, (MeasurementType)varSpec.MeasurementType);
                        }

                        if (varSpec.ValidType || varSpec.ValidLength)
                        {
                            //must be applied after all variable has been processed
                            varNumberWithSet.Add(iVar + 1);
                            setTypeValues.Add((int)varSpec.Type);
                            varLengthValues.Add(varSpec.Length);

                            //for the PreviewUI however, we should change the variable's property "_OptimalTextWidth" to True when Length=0
                            if (varSpec.Length == 0 && bForUI)
                            {
                                (ssVarFormat.get_VariableProperties(iVar + 1) as INamedProperties).Add("_OptimalTextWidth", "True");
                            }
                        }
                        if (varSpec.ValidFormat)
                        {
                            ssVarFormat.set_VariableFormatString(iVar + 1, varSpec.Format);
                        }
                        if (varSpec.ValidMissingDataCode)
                        {
                            ssVarFormat.set_VariableMissingData(iVar + 1, varSpec.MissingDataCode);
                        }
                        if (varSpec.ValidLabel)
                        {
                            // LabelVariable holds one index, so if several specs set ValidLabel,
                            // the last variable in spreadsheet order wins.
                            ssVarFormat.LabelVariable = iVar + 1;
                        }
                        if (varSpec.ValidExcluded)
                        {
                            // Only ever sets the excluded flag to true; a spec cannot clear an
                            // exclusion the input already has.
                            ssVarFormat.set_VariableExcluded(iVar + 1, true);
                        }
                    }
                }
                if (varNumberWithSet.Count > 0)
                {
                    ssVarFormat.SetVariableTypes(varNumberWithSet.ToArray(), setTypeValues.ToArray(), varLengthValues.ToArray());
                }
                if (bRecalc)
                {
                    ssVarFormat.Recalculate(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                }
            }
            // Autofit runs even when the spec map is empty, which is why the early return above
            // also checks Autofit.
            if (specs.Autofit)
            {
                ssVarFormat.EntireRange.AutoFit();
            }
            outputData = inputData.Clone(ssVarFormat, InputDescriptorCloneType.NEW_SPREADSHEET);
        }

        /// <summary>
        /// A null or non-array input returns with outputData null and no error; an array must hold
        /// exactly one descriptor.
        /// </summary>
        public override void Execute(IDMNodeHelper DataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection reportDocs, out InputDescriptor outputData)
        {
            outputData = null;
            if (inputDescriptorArray == null || !(inputDescriptorArray.GetType().BaseType == typeof(System.Array)))
            {
                //no inputdescriptor, nothing to format, exit immediately
                return;
            }
            else if (((Array)inputDescriptorArray).Length != 1)
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }
            // The element is read at the array's lower bound because COM arrays need not be
            // zero-based.
            InputDescriptor inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            ValidateConfigurationVariables(inputData, MyParameters.Specifications.SpecsMap);
            HelpExecute(thisNode, inputData, this.MyParameters.Specifications, false, out outputData);
        }

        /// <summary>
        /// When the input is complete or has more than one case, DataSource is replaced with a
        /// structure-only copy of all variables, so the output describes only the variable layout.
        /// The caller's descriptor is changed in place.
        /// </summary>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                //clone the input dataset structure for the report
                input.DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
            }
            InputDescriptor outputData;
            HelpExecute(thisNode, input, this.MyParameters.Specifications, false, out outputData);
            return outputData;
        }
        /// <summary>
        /// Throws on the first configured InputName that VariableNumber reports as 0, i.e. not
        /// found in the input, before any formatting is done.
        /// </summary>
        private void ValidateConfigurationVariables(InputDescriptor inputData, Dictionary<String, VariableSpecs> configVariables)
        {
            var ss = inputData.DataSource as global::STATISTICA._Spreadsheet;
            foreach (String keyString in configVariables.Keys)
            {
                if (ss.VariableNumber(configVariables[keyString].InputName).Equals(0)) throw new System.Exception(string.Format(ErrorMessages.ERR_VARIABLE_NOT_FOUND, configVariables[keyString].InputName));
            }
        }

        /// <summary>
        /// Returns true when nothing is missing or when the user agrees to drop the missing
        /// entries; Cancel returns false and leaves the map unchanged. Missing names are joined as
        /// "[a][b]" with no separator.
        /// </summary>
        private bool CheckSpecsInvalid(_Spreadsheet ssCurrentInput, InputDescriptor inputData, Dictionary<String, VariableSpecs> configVariables)
        {
            var ss = inputData.DataSource as global::STATISTICA._Spreadsheet;
            bool bNoRemove = true;
            List<String> sVariables = new List<string>();
            List<String> keyStrings = new List<string>();
            foreach (String keyString in configVariables.Keys)
            {

                if (ss.VariableNumber(configVariables[keyString].InputName).Equals(0))
                {
                    sVariables.Add("[" + configVariables[keyString].InputName + "]");
                    keyStrings.Add(keyString);
                }
            }
            if (sVariables.Count > 0)
            {//remove
                if (System.Windows.MessageBox.Show(string.Format(ErrorMessages.WARNING_REMOVE_INVALID_VARIABLE, string.Join("", sVariables)), "Remove invalid variables", System.Windows.MessageBoxButton.OKCancel).Equals(MessageBoxResult.OK))
                {
                    // Keys are collected first and removed afterwards, because removing entries
                    // while enumerating the dictionary's Keys would throw.
                    foreach (string key in keyStrings)
                    {
                        configVariables.Remove(key);
                    }
                }
                else
                {
                    bNoRemove = false;
                }
            }
            return bNoRemove;
        }
    }

    #endregion 
}
