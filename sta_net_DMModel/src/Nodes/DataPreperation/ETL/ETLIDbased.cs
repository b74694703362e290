/*
 * Configures and runs a Data Miner transform node that merges up to 20 connected spreadsheets
 * through the ETL (ID based) analysis, keeping its settings in an ETLParams object shared by
 * editing and execution. Editing and execution both open the analysis, register every input
 * spreadsheet with its startup dialog through AddAllDataSourcesConnected, and only then push
 * stored per-dataset and merge settings into it with InitStartUpDialog. Editing shows the dialog
 * modally and copies its values back through SaveSettingsForETL only on OK. Execution first drops
 * stored datasets that are no longer connected, then takes the first document in the dialog's
 * Results as the node's output. In both paths the analysis is stepped back and closed in a finally
 * block.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL;
using ETLParams = AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL.ETLIDBased;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation.ETL
{
    /// <summary>
    /// COM-visible node class with no generated class interface; its Guid attribute holds the same
    /// value that CLSID returns in braces, and the Data Miner reaches it through IDMNode and the
    /// dialog-based base class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a13a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class ETLIDBased : STATISTICADialogBasedDerived, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        // Identifier of the ETL (ID based) analysis.
        private const int ETLIDBasedAnalysisId = 25997;

        // Value passed to and returned by the dialog for OK.
        private const int DialogResultOk = 1;

        private ETLParams Parameters
        {
            // Uses "as", so this yields null when the stored parameters object is not an
            // ETLParams.
            get { return ParametersObject as ETLParams; }
        }

        public override ViewModelMainBase NewParameters 
        {
            // Returns a new, empty ETLParams on every read rather than a cached instance.
            get { return new ETLParams(); }
        }

        public string CLSID
        {  // the GUID of the interface of the class (COM-style)
            get { return "{c9e2a13a-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public STATISTICADataMiner.DMNodePlacement Placement 
        {
            // Places the node among the transformation nodes of the Data Miner workspace.
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform; }
        }

        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // Accepts at most 20 input data sources, whatever the node's current state.
            return 20;
        }

        // Get the maximum number of unique values from one variable.
        public override int GetOutputDatasetUniqueValues(
            STATISTICADataMiner.IDMNodeHelper DataMiner,
            STATISTICADataMiner.DataMinerNode pThisNode,
            STATISTICADataMiner.DMUniqueValuesOptions options,
            object variables,
            int maxNbValues,
            double maxVal,
            out object pvUniqueValues,
            out object pvLabels,
            out int pValidN,
            out double pMean,
            out double pStdDev)
        {
            // Passes every argument and out parameter unchanged to the base class's
            // structure-changed variant, so the unique-value statistics are computed by that
            // method.
            return GetOutputDatasetUniqueValuesStructureChanged(
                DataMiner, pThisNode, options, variables, maxNbValues, maxVal,
                out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Removes stored dataset entries whose ID no longer matches any spreadsheet connected to
        /// the node, so stale settings are not loaded into the dialog; for example, with inputs 4
        /// and 7 and stored entries 4, 7 and 9, only 9 is removed.
        /// </summary>
        public void ClearRedundantDatasets(ETLParams parameters)
        {
            // Nothing is done unless the parameters exist, are initialized and carry an ETL
            // parameter block.
            if (parameters != null 
                && parameters.IsObjectInitialized 
                && parameters.ETLParameter != null)
            {
                int countValided = 0;
                try
                {
                    // Throws when the node has no inputs or an input structure cannot be read; the
                    // catch below turns that into an error message instead of propagating it.
                    global::STATISTICA.InputDescriptor[] spreadsheets = InputSpreadsheetForEditFunction(DataMinerHelper, ThisNodePtr);

                    // Keyed by input spreadsheet ID; the removal loop below checks only whether a
                    // key exists, not its true or false value.
                    Dictionary<int, bool> dict = new Dictionary<int, bool>();
                    foreach (var spreadsheet in spreadsheets)
                    {
                        if (parameters.ETLParameter.IsDatasetIncollection(spreadsheet.ID) != null)
                        {
                            dict.Add(spreadsheet.ID, true);
                            countValided++;
                        }
                        else
                        {
                            dict.Add(spreadsheet.ID, false);
                        }
                    }

                    List<int> redundents = new List<int>();
                    // IDs to drop are collected first and removed in a second loop, so
                    // DataCollection is not changed while it is being enumerated.
                    foreach (var item in parameters.ETLParameter.DataCollection)
                    {
                        if (!dict.ContainsKey(item.Data.ID))
                        {
                            redundents.Add(item.Data.ID);
                        }
                    }

                    foreach (var id in redundents)
                    {
                        parameters.ETLParameter.RemoveDataSet(id);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are shown to the user and not rethrown, so the stored collection
                    // may stay partly cleaned.
                    ModelBase.ShowErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Overrides the base method with an empty body, so calling it on this node clears nothing.
        /// </summary>
        public override void ClearCachedDataset(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
        }

        /// <summary>
        /// Builds one input descriptor per connected data source, in input order, for use while
        /// editing or running the node.
        /// </summary>
        protected global::STATISTICA.InputDescriptor[] InputSpreadsheetForEditFunction(STATISTICADataMiner.IDMNodeHelper DataMiner,
            STATISTICADataMiner.DataMinerNode pThisNode)
        {
            bool canOverwrite = false;
            // A count of zero or less means nothing is connected, which is reported as E_FAIL.
            int num_inputs = DataMiner.GetInputDataSourceCount(pThisNode);
            if (num_inputs <= 0)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }
            else
            {
                global::STATISTICA.InputDescriptor[] inputDescriptors = new global::STATISTICA.InputDescriptor[num_inputs];
                for (int i = 0; i < num_inputs; ++i)
                {
                    // Input positions passed to the helper are 1-based, so array slot i holds
                    // input i + 1; the overwrite flag it returns is not used.
                    inputDescriptors[i] = DataMiner.GetInputDatasetStructure(pThisNode, i + 1, out canOverwrite);
                    // A missing structure for any single input aborts the whole call with E_FAIL
                    // rather than returning a partial array.
                    if (inputDescriptors[i] == null)
                    {
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                    }
                }
                return inputDescriptors;
            }
        }


        /// <summary>
        /// Rebuilds the ETL parameter collection before the base class generates the macro, so the
        /// macro reflects the current settings; when the parameters are not ETLParams or have no
        /// ETL block, the base handler is not called at all.
        /// </summary>
        public override void event_CreateMacroButtonClick(object sender, ViewModelEventArgs e)
        {
            var parameters = e.Parameters as ETLParams;
            if (parameters != null && parameters.ETLParameter != null)
            {
                parameters.ETLParameter.GenerateParameterCollection();
                base.event_CreateMacroButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Produces one default variable-name prefix per spreadsheet, or null when the array is
        /// null or empty.
        /// </summary>
        private string[] GetDefaultVarNamePrefixes(global::STATISTICA.InputDescriptor[] spreadsheets)
        {
            string[] affixes = null;
            if (spreadsheets != null)
            {
                int uiACounter = spreadsheets.Length;
                if (uiACounter > 0)
                {
                    affixes = new string[uiACounter];
                    // Check whether the file extension are hidden or not. If the var prefixs are generated from the spreadsheet name, then the extensions may be hidden.
                    Microsoft.Win32.RegistryKey hkCU = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
                    // Extensions are assumed hidden unless the Explorer setting can be read and is
                    // absent or zero.
                    bool bHideFileExt = true;
                    if (hkCU != null)
                    {
                        object bFlag = hkCU.GetValue("HideFileExt");
                        if (bFlag == null || 0 == (int)bFlag)
                        {
                            bHideFileExt = false;
                        }
                    }

                    for (int uiI = 0; uiI < uiACounter; uiI++)
                    {
                        // With hidden extensions, three spreadsheets get the resource prefix
                        // followed by _0, _1 and _2; otherwise each gets its data source name.
                        if (bHideFileExt)  // Extension is hidden use ETLPrefix_<index of var>
                        {
                            affixes[uiI] = string.Format("{0}_{1}", Resource.ID_ETL_VARDEFAULTPREFIX, uiI);
                        }
                        else // use name of the node
                        {
                            affixes[uiI] = spreadsheets[uiI].DataSource.Name;
                        }
                    }
                }
            }
            return affixes;
        }
        /// <summary>
        /// This following function adds all datasets connected to this node into the parameter sctructures.
        /// However, as the model class may be called multiple times, at runtime (for multithread and batcher)
        /// this function do no check dupplicate items.
        /// </summary>
        /// <returns>
        /// Number of Datasets have been added successfully
        /// </returns>
        private int AddAllDataSourcesConnected(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
            STAETL.ETLStartup startDlg, ETLParams parameters)
        {
            // Counts processed spreadsheets and also serves as the index into the prefix array,
            // which lines up with the spreadsheet order.
            int nbConnected = 0;
            global::STATISTICA.InputDescriptor[] spreadsheets = InputSpreadsheetForEditFunction(DataMiner, pThisNode);

            string[] affixes = GetDefaultVarNamePrefixes(spreadsheets);

            foreach (var spreadsheet in spreadsheets)
            {
                // The dialog returns the position it gave this data source, which is stored with
                // the spreadsheet ID in the descriptor node.
                int index = startDlg.AddDataset(spreadsheet.DataSource);
                DataMinerInputDescriptorNode data = null;
                data = new DataMinerInputDescriptorNode(spreadsheet.ID, index);

                // Adds a new entry or replaces the existing one for this dataset and returns its
                // per-dataset settings, so saved settings survive a reconnect.
                ETLIDDataDependentParameters dataparams = parameters.ETLParameter.AddOrReplaceDataSet(data);

                // A prefix the user already set is kept; only an empty or null one receives the
                // default.
                if (string.IsNullOrEmpty(dataparams.PrefixVariableName))
                {
                    dataparams.PrefixVariableName = affixes[nbConnected];       // use default value
                }
                nbConnected++;
            }
            return nbConnected;
        }

        /// <summary>
        /// Copies the stored settings of every dataset, and then the merge-wide options, into the
        /// startup dialog; it must run after the datasets are added so each ActualIndexInETL refers
        /// to a dataset the dialog knows.
        /// </summary>
        private void InitStartUpDialog(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
            STAETL.ETLStartup startDlg, ETLParams parameters)
        {
            if (parameters.ETLParameter.DataCollection != null)
            {
                foreach (ETLIDBasedDataAndParameters temp in parameters.ETLParameter.DataCollection)
                {
                    ETLIDDataDependentParameters dataparams = temp.DataParameters;
                    int indexOfThisDateInETL = temp.Data.ActualIndexInETL;

                    // Following lines are for variable selectors: set values
                    if (dataparams.ClassIDVariable != null
                        && dataparams.ClassIDVariable.Length > 0)
                    {
                        // Stored variable names are turned into the macro string form the dialog's
                        // variable selectors expect, resolved against this dataset's input.
                        string macroString = VariableNamesToMacroStringEx(dataparams.ClassIDVariable, DataMiner, pThisNode, indexOfThisDateInETL);
                        startDlg.set_ClassIDVariable(indexOfThisDateInETL, macroString);
                    }
                    if (dataparams.TimeVariable != null
                        && dataparams.TimeVariable.Length > 0)
                    {
                        string macroString = VariableNamesToMacroStringEx(dataparams.TimeVariable, DataMiner, pThisNode, indexOfThisDateInETL);
                        startDlg.set_TimeVariable(indexOfThisDateInETL, macroString);
                    }
                    if (dataparams.OutputVariables != null
                        && dataparams.OutputVariables.Length > 0)
                    {
                        string macroString = VariableNamesToMacroStringEx(dataparams.OutputVariables, DataMiner, pThisNode, indexOfThisDateInETL);
                        startDlg.set_OutputVariables(indexOfThisDateInETL, macroString);
                    }

                    startDlg.set_TimeVariableValuesAreElapsedTimeValue(indexOfThisDateInETL, dataparams.TimeVariableValuesAreElapsedTimeValue);
                    startDlg.set_UnstackData(indexOfThisDateInETL, dataparams.UnstackData);
                    startDlg.set_ReplaceMissingValuesWithPreviousValues(indexOfThisDateInETL, dataparams.ReplaceMissingValuesWithPreviousValues);

                    // The three interval-mode flags are derived from one enum value, so exactly
                    // one of None, equal intervals or user-specified intervals is set true.
                    startDlg.set_None(temp.Data.ActualIndexInETL, dataparams.TimeIntervalDefinition == TimeIntervalDefinitionType.None);
                    startDlg.set_UseEqualIntervals(indexOfThisDateInETL, dataparams.TimeIntervalDefinition == TimeIntervalDefinitionType.NEqualInterval);
                    startDlg.set_NumberOfEqualIntervals(indexOfThisDateInETL, dataparams.NumberOfEqualIntervals);

                    startDlg.set_UserSpecifiedInterval(indexOfThisDateInETL, dataparams.TimeIntervalDefinition == TimeIntervalDefinitionType.NUserSpecifiedIntervals);
                    startDlg.set_NumberOfUserDefinedIntervals(indexOfThisDateInETL, dataparams.NumberOfUserDefinedIntervals);
                    // The user-defined interval boundaries are handed over as an object array for
                    // the COM dialog.
                    startDlg.set_SpecifyUserDefinedIntervals(indexOfThisDateInETL, SupportFunctions.ArrayToObjectArray(dataparams.SpecifyUserDefinedIntervals));

                    // The dialog's indexer carries the per-dataset flag that turns the variable
                    // prefix on or off.
                    startDlg[indexOfThisDateInETL] = dataparams.UseVariablePrefix;
                    if (dataparams.PrefixVariableName != null) startDlg.set_PrefixVariableName(indexOfThisDateInETL, dataparams.PrefixVariableName);
                    startDlg.set_UseVariablePrefixIfDuplicateNames(indexOfThisDateInETL, dataparams.UseVariablePrefixIfDuplicateNames);

                    startDlg.set_DataSorted(indexOfThisDateInETL, dataparams.DataSorted);

                    startDlg.set_UseSelectionCondition(indexOfThisDateInETL, dataparams.UseSelectionCondition);
                    // Selection-condition details are written only when this dataset uses a
                    // selection condition and the parameters carry one.
                    if (dataparams.UseSelectionCondition)
                    {
                        SelectionCondition dataselcond = parameters.SelectionConditions;
                        if (dataselcond != null)
                        {
                            startDlg.set_SelectionConditionEnabled(indexOfThisDateInETL, dataselcond.Enabled);

                            if (parameters.SelectionCondition.Enabled)
                            {
                                startDlg.set_SelectionConditionUserDefined(indexOfThisDateInETL, false);
                                // Include expression and list are skipped when everything is
                                // selected; exclusions are written whenever the condition is
                                // enabled.
                                if (!dataselcond.SelectAll)
                                {
                                    startDlg.set_SelectionConditionIncludeExpression(indexOfThisDateInETL, dataselcond.IncludeExpression);
                                    startDlg.set_SelectionConditionIncludeList(indexOfThisDateInETL, dataselcond.IncludeList);
                                }
                                startDlg.set_SelectionConditionExcludeExpression(indexOfThisDateInETL, dataselcond.ExcludeExpression);
                                startDlg.set_SelectionConditionExcludeList(indexOfThisDateInETL, dataselcond.ExcludeList);
                            }
                        }
                    }

                    if (dataparams.VariableSpecifications != null)
                    {
                        // Each stored specification is keyed by variable name and written for this
                        // dataset.
                        foreach (var variablespec in dataparams.VariableSpecifications)
                        {
                            startDlg.set_VariableSpecs(temp.Data.ActualIndexInETL, variablespec.Key, variablespec.Value);
                        }
                    }
                }

                var etlparams = parameters.ETLParameter;
                // Each merge option is an enum on the parameters but a set of 0/1 flags on the
                // dialog; for example, UnmatchedCases set to DeleteCases gives
                // UnmatchedCasesDeleteCases 1 and the other three unmatched flags 0.
                startDlg.PreserveOrderInData = etlparams.PreserveOrderInData ? 1 : 0;
                startDlg.MultipleCasesFillWithMD = (etlparams.MultipleCases == MultipleCaseActionType.FillWithMD) ? 1 : 0;
                startDlg.MultipleCasesCopyDown = (etlparams.MultipleCases == MultipleCaseActionType.CopyDown) ? 1 : 0;
                startDlg.UnmatchedCasesFillWithMD = (etlparams.UnmatchedCases == UnmatchedCasesActionType.FillWithMD) ? 1 : 0;
                startDlg.UnmatchedCasesDeleteCases = (etlparams.UnmatchedCases == UnmatchedCasesActionType.DeleteCases) ? 1 : 0;
                startDlg.UnmatchedCasesGenerateCartesian = (etlparams.UnmatchedCases == UnmatchedCasesActionType.GenerateCartesian) ? 1 : 0;
                startDlg.UnmatchedCasesAbortMerge = (etlparams.UnmatchedCases == UnmatchedCasesActionType.AbortMerge) ? 1 : 0;
            }
        }

        /// <summary>
        /// Reads the dialog's per-dataset and merge-wide values back into the parameters, the
        /// reverse of InitStartUpDialog; it is called only after the dialog returns OK.
        /// </summary>
        private void SaveSettingsForETL(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
            STAETL.ETLStartup startDlg, ETLParams parameters)
        {
            if (parameters.ETLParameter.DataCollection != null)
            {
                foreach (var temp in parameters.ETLParameter.DataCollection)
                {
                    var dataparams = temp.DataParameters;

                    // Finds this dataset's node in the parent Data Miner by its stored ID, so
                    // macro variable strings can be turned back into names of that input's
                    // variables.
                    var dataInputSpreadSheet = ((STATISTICADataMiner._DataMiner)pThisNode.Parent).GetNodeFromId(temp.Data.ID).InputDescriptor.DataSource;

                    dataparams.ClassIDVariable = MacroVariableStringToVariableNameArray(startDlg.get_ClassIDVariable(temp.Data.ActualIndexInETL), dataInputSpreadSheet);
                    dataparams.TimeVariable = MacroVariableStringToVariableNameArray(startDlg.get_TimeVariable(temp.Data.ActualIndexInETL), dataInputSpreadSheet);
                    dataparams.OutputVariables = MacroVariableStringToVariableNameArray(startDlg.get_OutputVariables(temp.Data.ActualIndexInETL), dataInputSpreadSheet);

                    dataparams.TimeVariableValuesAreElapsedTimeValue = startDlg.get_TimeVariableValuesAreElapsedTimeValue(temp.Data.ActualIndexInETL);
                    dataparams.UnstackData = startDlg.get_UnstackData(temp.Data.ActualIndexInETL);
                    dataparams.ReplaceMissingValuesWithPreviousValues = startDlg.get_ReplaceMissingValuesWithPreviousValues(temp.Data.ActualIndexInETL);
                    // The first interval flag that is set decides the mode; when none is set, the
                    // stored mode and counts keep their previous values.
                    if (startDlg.get_None(temp.Data.ActualIndexInETL))
                    {
                        dataparams.TimeIntervalDefinition = TimeIntervalDefinitionType.None;
                    }
                    else if (startDlg.get_UseEqualIntervals(temp.Data.ActualIndexInETL))
                    {
                        dataparams.TimeIntervalDefinition = TimeIntervalDefinitionType.NEqualInterval;
                        // Only the count belonging to the chosen mode is read back; the other
                        // mode's count is left as stored.
                        dataparams.NumberOfEqualIntervals = startDlg.get_NumberOfEqualIntervals(temp.Data.ActualIndexInETL);
                    }
                    else if (startDlg.get_UserSpecifiedInterval(temp.Data.ActualIndexInETL))
                    {
                        dataparams.TimeIntervalDefinition = TimeIntervalDefinitionType.NUserSpecifiedIntervals;
                        dataparams.NumberOfUserDefinedIntervals = startDlg.get_NumberOfUserDefinedIntervals(temp.Data.ActualIndexInETL);
                        dataparams.SpecifyUserDefinedIntervals = SupportFunctions.ConvertToArray<double>(startDlg.get_SpecifyUserDefinedIntervals(temp.Data.ActualIndexInETL));
                    }

                    dataparams.UseVariablePrefix = startDlg[temp.Data.ActualIndexInETL];
                    dataparams.PrefixVariableName = startDlg.get_PrefixVariableName(temp.Data.ActualIndexInETL);
                    dataparams.UseVariablePrefixIfDuplicateNames = startDlg.get_UseVariablePrefixIfDuplicateNames(temp.Data.ActualIndexInETL);

                    dataparams.DataSorted = startDlg.get_DataSorted(temp.Data.ActualIndexInETL);

                    dataparams.UseSelectionCondition = startDlg.get_UseSelectionCondition(temp.Data.ActualIndexInETL);

                    // Variable specifications are fetched for each output variable just read, and
                    // each dialog result is copied into an object array before it is stored.
                    if (dataparams.OutputVariables != null)
                    {
                        foreach (var varname in temp.DataParameters.OutputVariables)
                        {
                            object specobj = startDlg.get_VariableSpecs(temp.Data.ActualIndexInETL, varname);
                            object[] copiedSpecs = SupportFunctions.ConvertToArray<object>(specobj);
                            dataparams.AddVariableSpecifications(varname, copiedSpecs);
                        }
                    }
                }

                var etlparams = parameters.ETLParameter;
                etlparams.PreserveOrderInData = (startDlg.PreserveOrderInData != 0);

                #region handling multiple cases
                // Each flag is read in its own try so that a failing read is ignored and the rest
                // still run; when several flags are nonzero the later one wins, and when none is,
                // MultipleCases keeps its previous value.
                try
                {
                    if (startDlg.MultipleCasesFillWithMD != 0)
                        etlparams.MultipleCases = MultipleCaseActionType.FillWithMD;
                }
                catch { }

                try
                {
                    if (startDlg.MultipleCasesCopyDown != 0)
                        etlparams.MultipleCases = MultipleCaseActionType.CopyDown;
                }
                catch { }
                #endregion

                #region handling Unmatched cases
                // Same pattern for unmatched cases: the checks run in the order FillWithMD,
                // DeleteCases, GenerateCartesian, AbortMerge, and the last nonzero flag sets the
                // value.
                try
                {
                    if (startDlg.UnmatchedCasesFillWithMD != 0)
                        etlparams.UnmatchedCases = UnmatchedCasesActionType.FillWithMD;
                }
                catch { }

                try
                {
                    if (startDlg.UnmatchedCasesDeleteCases != 0)
                        etlparams.UnmatchedCases = UnmatchedCasesActionType.DeleteCases;
                }
                catch { }

                try
                {
                    if (startDlg.UnmatchedCasesGenerateCartesian != 0)
                        etlparams.UnmatchedCases = UnmatchedCasesActionType.GenerateCartesian;
                }
                catch { }

                try
                {
                    if (startDlg.UnmatchedCasesAbortMerge != 0)
                        etlparams.UnmatchedCases = UnmatchedCasesActionType.AbortMerge;
                }
                catch { }
                #endregion
            }
        }

        /// <summary>
        /// Opens the ETL analysis, fills its startup dialog from the current parameters, shows it
        /// modally and saves the results only on OK; errors are shown as a message instead of being
        /// rethrown.
        /// </summary>
        public override void EditParametersEx(object val, ViewModelEventArgs args)
        {
            global::STATISTICA.Analysis st = null;
            try
            {
                var parameters = args.Parameters as ETLParams;
                // Starts the ETL (ID based) analysis by its numeric identifier; Type.Missing
                // leaves its optional argument unset.
                st = ThisNodePtr.Application.Analysis((global::STATISTICA.AnalysisIdentifier)ETLIDBasedAnalysisId, Type.Missing);
                STAETL.ETLStartup startDlg = st.Dialog as STAETL.ETLStartup;

                //Pass in these variables first.
                AddAllDataSourcesConnected(DataMinerHelper, ThisNodePtr, startDlg, parameters);

                //Initialize these variables.
                InitStartUpDialog(DataMinerHelper, ThisNodePtr, startDlg, parameters);
            
                // Disable window
                WindowIsEnabled = false;
                // Run ETL modal dialog
                int dlgresult = startDlg.ShowDialog(DialogResultOk);

                // Any other result, such as a cancel, leaves the parameters exactly as they were
                // before the dialog opened.
                if (dlgresult == DialogResultOk)
                {
                    //Parse the variables system, if we return from OK.
                    SaveSettingsForETL(DataMinerHelper, ThisNodePtr, startDlg, parameters);
                }
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Cleanup runs on success and on failure: it steps back only if the startup dialog
                // is still current, then closes the analysis.
                if (st != null)
                {
                    if (st.Dialog != null && st.Dialog is STAETL.ETLStartup)
                    {
                        st.GoBack();
                    }
                    if (st != null)
                    {
                        st.Close();
                        st = null;
                    }
                }
                // The host window is re-enabled even when opening or showing the dialog threw.
                WindowIsEnabled = true;
            }
        }



        /// <summary>
        /// Runs the merge without showing any dialog: it prunes disconnected datasets, loads the
        /// inputs and stored settings into the startup dialog, and returns the first generated
        /// document as the node's output data source.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
            object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The output stays null if anything below fails before the descriptor is created.
            ppOutputData = null;
            global::STATISTICA.Analysis st = null;
            try
            {
                st = pThisNode.Application.Analysis((global::STATISTICA.AnalysisIdentifier)ETLIDBasedAnalysisId, Type.Missing);
                STAETL.ETLStartup etlDlg = st.Dialog as STAETL.ETLStartup;

                // Pruning must happen before the inputs are added, otherwise settings for datasets
                // no longer connected would still be pushed into the dialog.
                ClearRedundantDatasets(Parameters);
                //Pass in these variables first.
                AddAllDataSourcesConnected(DataMiner, pThisNode, etlDlg, Parameters as ETLParams);
                //Initialize these variables.
                InitStartUpDialog(DataMiner, pThisNode, etlDlg, Parameters as ETLParams);

                // Get the resulting output.
                ppOutputData = new global::STATISTICA.InputDescriptorClass();

                // The results collection is indexed from 1, so coll[1] is the first generated
                // document, used as the downstream spreadsheet.
                global::STATISTICA.StaDocuments coll = etlDlg.Results as global::STATISTICA.StaDocuments;
                if (coll != null && coll.Count >= 1)
                {
                    ppOutputData.DataSource = coll[1] as global::STATISTICA.InputSpreadsheet;
                }
                else
                {
                    // No result documents means there is nothing to pass downstream, which is
                    // reported as an error.
                    throw new Exception(ErrorMessages.ERR_ETLIDBASED_NOTGENERATEDOWNSTREAM);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the missing-output case, is rethrown as a COMException
                // carrying only the original message.
                throw new COMException(ex.Message);
            }
            finally
            {
                // The analysis is stepped back and closed here whether execution succeeded or
                // failed, the same cleanup as in editing.
                if (st != null)
                {
                    if (st.Dialog != null && st.Dialog is STAETL.ETLStartup)
                    {
                        st.GoBack();
                    }
                    if (st != null)
                    {
                        st.Close();
                        st = null;
                    }
                }
            }
        }
    }
}
