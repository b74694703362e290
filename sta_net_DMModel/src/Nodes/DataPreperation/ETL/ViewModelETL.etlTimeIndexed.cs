/*
 * Builds a data-mining transform node that drives an ETLStartup dialog, taken from a Process
 * analysis, to combine up to 20 time-indexed input spreadsheets. When the user edits the node,
 * EditParametersEx registers every connected input with the dialog (AddAllDataSourcesConnected),
 * loads the stored settings into it (InitStartUpDialog), shows it, and on OK copies the settings
 * back (SaveSettingsForETL). ExecuteModelBase runs the same registration and loading steps without
 * showing the dialog, then takes the first document of the dialog's Results as the node's output.
 * The view-model's DataCollection is the shared state: each entry links an input's node ID and its
 * index in the dialog (ActualIndexInETL) to that input's own settings. ClearCachedDataset prunes
 * from that collection any entry whose input is no longer connected.
 */
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using SelectionCondition = AlreRen.DataMinerNodes.ViewModel.SelectionCondition;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using STAETL;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation.ETL
{
    /// <summary>
    /// The GUID must match the string returned by CLSID, because the COM host and the factory
    /// identify this node by that value.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a13d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ETLTimeIndexed : STATISTICADialogBasedDerived, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region "Data Sets"
        /// <summary>
        /// Typed view of the base ParametersObject. It is null when no parameter object exists yet
        /// or when the object is of another type, so callers check it before use.
        /// </summary>
        ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed Parameters
        {
            get
            {
                return this.ParametersObject as ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed;
            }
        }
        #endregion "Data Sets"


        #region "Factory Methods"
        /// <summary>
        /// Constructor needed for Factory 
        /// </summary>
        public ETLTimeIndexed()
        {
        }

        /// <summary>
        /// Returns a new, empty view-model each time, so the factory never shares parameter state
        /// between node instances.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed(); }
        }

        /// <summary>
        /// Same GUID as the class attribute, with braces, in the form the data-mining host expects.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a13d-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Places the node among transform nodes, which sit between input data and models.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementTransform;
            }
        }

        #endregion "Factory Methods"


        #region "ModelBase Overrides"
        /// <summary>
        /// Upper bound on how many input spreadsheets may be connected to this node.
        /// InputSpreadsheetForEditFunction reads the actual count at run time.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 20;
        }

        /// <summary>
        /// Uses the base's StructureChanged variant instead of the default unique-values path, so
        /// values are taken from the merged output rather than from an input.
        /// </summary>
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            return base.GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Keeps the parameter collection in step with the connected inputs, and skips the base
        /// cache clear while any connected input is still known to the collection.
        /// </summary>
        public override void ClearCachedDataset(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            if (Parameters != null && Parameters.IsObjectInitialized)
            {
                // Declared outside the try so the check after the catch can still see a count
                // reached before an exception.
                int num_increased = 0;
                try
                {
                    // Throws COMException when no input is connected or a structure cannot be
                    // read. The catch below swallows it, and control falls through to the base
                    // clear.
                    InputDescriptor[] arrDescriptors = InputSpreadsheetForEditFunction(DataMiner, pThisNode);
                    // Maps each connected input ID to whether the collection already holds it. For
                    // example, with inputs 5 and 7 and collection entries 5 and 9, the map is {5:
                    // true, 7: false}, the count is 1, and entry 9 is removed. A repeated input ID
                    // would make Add throw ArgumentException, which the COMException catch does
                    // not handle.
                    Dictionary<int, bool> dict = new Dictionary<int, bool>();

                    foreach (InputDescriptor inputDescriptor in arrDescriptors)
                    {
                        // A non-null result means this input already has stored settings in the
                        // collection.
                        if (Parameters.ETLParameter.IsDatasetIncollection(inputDescriptor.ID) != null)
                        {
                            dict.Add(inputDescriptor.ID, true);
                            num_increased++;
                        }
                        else
                        {
                            dict.Add(inputDescriptor.ID, false);
                        }
                    }

                    // Remove those are deleted on GUI
                    List<int> listToBeRemoved = new List<int>();
                    // The IDs to drop are gathered first and removed afterwards, because removing
                    // items while enumerating DataCollection would invalidate the enumerator.
                    foreach (var item in Parameters.ETLParameter.DataCollection)
                    {
                        if (!dict.ContainsKey(item.Data.ID))
                        {
                            listToBeRemoved.Add(item.Data.ID);
                        }
                    }
                    foreach (var item in listToBeRemoved)
                    {
                        Parameters.ETLParameter.RemoveDataSet(item);
                    }

                    // When at least one connected input is already known, the cached dataset is
                    // kept and the base clear is skipped.
                    if (num_increased > 0)
                    {
                        return;
                    }

                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                // Reached after a COMException that occurred once some inputs had already been
                // counted; it keeps the same early return.
                if (num_increased > 0)
                {
                    return;
                }
            }

            // Hack for
            // when using emplementor the parent node is added here, giving the "Unable to get the spreadsheet structure" 
            // when using GlassBox for debug (i.e. node in different project from main node) then this control expects that exception in downstream functions !!!!
            //
            // so apparently we have to do a supplemental check if a parameter object exists before we clear it
            // (some kind of hack, since ClearCachedDataset occurs before InitializeParameters- so can't say it's a bug in Model Base 
            base.ClearCachedDataset(DataMiner, pThisNode);
        }

        /// <summary>
        /// Regenerates the parameter collection before the base builds the macro, so the macro
        /// reflects the current per-input settings. Nothing happens when the parameters are not of
        /// this node's type or have no ETLParameter.
        /// </summary>
        public override void event_CreateMacroButtonClick(object sender, ViewModelEventArgs e)
        {
            ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed tmpParameters = e.Parameters as ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed;
            if (tmpParameters != null && tmpParameters.ETLParameter != null)
            {
                // Must run before the base call below, which reads the parameter collection.
                tmpParameters.ETLParameter.GenerateParameterCollection();
                base.event_CreateMacroButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Input Spreadsheets
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <returns></returns>
        protected InputDescriptor[] InputSpreadsheetForEditFunction(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // Filled by the host but not used here.
            bool wasUpdated = false;
            int inputDataSourceCount = DataMiner.GetInputDataSourceCount(pThisNode);
            // Zero inputs are treated as an error rather than an empty array, so every caller can
            // rely on a non-empty result.
            if (inputDataSourceCount <= 0)
            {
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            InputDescriptor[] inputDescriptors = new InputDescriptor[inputDataSourceCount];
            // The host numbers inputs from 1, so array slot i holds input i + 1. For example, with
            // 3 inputs, slots 0 to 2 hold inputs 1 to 3.
            for (int i = 0; i < inputDataSourceCount; i++)
            {
                // A single unreadable input stops the whole call with E_FAIL; no partial array is
                // returned.
                inputDescriptors[i] = DataMiner.GetInputDatasetStructure(pThisNode, i + 1, out wasUpdated);
                if (inputDescriptors[i] == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
            }
            return inputDescriptors;
        }

        /// <summary>
        /// Builds one default variable-name prefix per input, in input order. It returns null for a
        /// null or empty array. The Explorer HideFileExt setting of the current user chooses
        /// between a generic numbered prefix and the input's data-source name.
        /// </summary>
        private string[] GetDefaultVarNamePrefixes(InputDescriptor[] spreadsheets)
        {
            string[] ret = null;

            if (spreadsheets != null)
            {
                int NumberOfSpreadsheets = spreadsheets.Length;

                if (NumberOfSpreadsheets > 0)
                {
                    ret = new string[NumberOfSpreadsheets];

                    //The registry key: HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced
                    //Name: HideFileExt
                    //Type: REG_DWORD
                    //Value: 0 = disabled(unchecked), 1 = enabled(checked) 
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced");
                    // The default is true, so if the key cannot be opened the generic numbered
                    // prefixes are used.
                    Boolean boolHideExt = true;
                    if (key != null)
                    {
                        object value = key.GetValue("HideFileExt");
                        // A missing value, or a value of 0 (extensions shown), selects the
                        // data-source names. The cast expects a DWORD value.
                        if (value == null || (int)value == 0)
                        {
                            boolHideExt = false;
                        }
                    }

                    // For example, with HideFileExt = 1 and 3 inputs, the prefixes are the
                    // resource prefix followed by "_0", "_1" and "_2".
                    for (int i = 0; i < NumberOfSpreadsheets; i++)
                    {
                        if (boolHideExt)
                        {
                            ret[i] = string.Format("{0}_{1}", Resource.ID_ETL_VARDEFAULTPREFIX, i);
                        }
                        else
                        {
                            // This branch gives each input its own full path and name as its
                            // prefix.
                            ret[i] = spreadsheets[i].DataSource.Name;   // DataSource.Name --> full path + name
                        }
                        
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Registers every connected input with the dialog and records the index the dialog
        /// assigned to it in the collection. It returns how many inputs were processed, and the
        /// same order indexes prefixNames.
        /// </summary>
        private int AddAllDataSourcesConnected(IDMNodeHelper DataMiner, DataMinerNode pThisNode, ETLStartup startDlg, ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed parameter)
        {
            int num_increased = 0;
            // Throws COMException when no input is connected or a structure cannot be read.
            // EditParametersEx reports this as an error message, and ExecuteModelBase rethrows it.
            global::STATISTICA.InputDescriptor[] inputDescriptors = InputSpreadsheetForEditFunction(DataMiner, pThisNode);

            string[] prefixNames = GetDefaultVarNamePrefixes(inputDescriptors);

            // Checked only in debug builds; release builds rely on both arrays coming from the
            // same input list.
            Debug.Assert(prefixNames != null && inputDescriptors != null && inputDescriptors.Length == prefixNames.Length);

            foreach (var inputDescriptor in inputDescriptors)
            {
                // The dialog's own index for this input. Every later set_/get_ call for this input
                // uses it, through ActualIndexInETL.
                int actualIndex = startDlg.AddDataset(inputDescriptor.DataSource as object);

                DataMinerInputDescriptorNode newDataset = null;
                // Create a new one each time: inputDescriptor.ID is generated here and plus one later
                newDataset = new DataMinerInputDescriptorNode(inputDescriptor.ID, actualIndex);

                // Actually we don't use the "action" now since we believe it is always an "add"
                ETLTimeIndexedDataDependentParameters dependentParameter = parameter.ETLParameter.AddOrReplaceDataSet(newDataset);

                // A prefix the user stored earlier is kept; only an empty one receives the
                // default. num_increased equals the loop position here, so input n receives
                // prefixNames[n].
                if (string.IsNullOrEmpty(dependentParameter.PrefixVariableName))
                    dependentParameter.PrefixVariableName = prefixNames[num_increased];
                num_increased++;

            }

            // The result is not used by EditParametersEx or ExecuteModelBase.
            return num_increased;
        }

        /// <summary>
        /// Puts one input's settings back to defaults: no variables chosen, the given prefix
        /// enabled, and a constant time step of 1 (type 1, value 1.0) that stays switched off.
        /// </summary>
        private void ResetParameters4SpecificDataSource(ETLTimeIndexedDataAndParameters dp, string varNamePrefix)
        {
            // With both lists null, Validate4SpecificDataSource returns false for this entry until
            // the user picks variables.
            dp.DataParameters.TimeVariable = null;
            dp.DataParameters.OutputVariables = null;

            // Prefixing is on both unconditionally and when names collide, so merged variables
            // from different inputs get distinct names by default.
            dp.DataParameters.UseVariablePrefix = true;
            dp.DataParameters.PrefixVariableName = varNamePrefix;
            dp.DataParameters.UseVariablePrefixIfDuplicateNames = true;

            // New Dataset always goes with the one of the following:
            //  bool DataSorted
            //  bool UseSelectionCondition
            //  bool AddConstantTime
            // So may ignore them actually
            dp.DataParameters.DataSorted = false;
            dp.DataParameters.UseSelectionCondition = false;

            dp.DataParameters.AddConstantTime = false;
            dp.DataParameters.AddTimeTypeOfInterval = 1;
            dp.DataParameters.AddIntervalValue = 1.0;
        }

        /// <summary>
        /// Puts the settings shared by all inputs back to defaults. The hourly interval type is
        /// selected with a value of 1, every other interval type is off, and each start day and
        /// month is 1.
        /// </summary>
        private void ResetParameters4AllDataSources(ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed parameters)
        {
            // Only one interval-type flag is true after the reset, which matches the else-if chain
            // in InitStartUpDialog that sends only the first true flag.
            parameters.ETLParameter.AggregationIntervalTypeMinutes = false;
            parameters.ETLParameter.AggregationIntervalInMinutes = 1.0;

            parameters.ETLParameter.AggregationIntervalTypeHours = true;
            parameters.ETLParameter.AggregationIntervalInHours = 1.0;

            parameters.ETLParameter.AggregationIntervalTypeDays = false;
            parameters.ETLParameter.AggregationIntervalInDays = 1.0;

            parameters.ETLParameter.UseWeeklyIntervals = false;
            parameters.ETLParameter.StartWeekFromDay = 1;

            parameters.ETLParameter.UseMonthlyIntervals = false;
            parameters.ETLParameter.StartMonthFromDay = 1;

            parameters.ETLParameter.UseQuarterlyIntervals = false;
            parameters.ETLParameter.StartQuarterFromDay = 1;
            parameters.ETLParameter.StartQuarterFromMonth = 1;

            parameters.ETLParameter.UseAnnuallyInterval = false;
            parameters.ETLParameter.StartYearFromDay = 1;
            parameters.ETLParameter.StartYearFromMonth = 1;

            parameters.ETLParameter.UseUserDefinedDateTime = false;
            // Both dates are today's date, formatted with the current culture's short date
            // pattern. They matter only when UseUserDefinedDateTime is true, which the reset turns
            // off.
            parameters.ETLParameter.BeginDate = System.DateTime.Now.Date.ToShortDateString();
            parameters.ETLParameter.EndDate = System.DateTime.Now.Date.ToShortDateString();

            // With user-defined dates off, the time range comes from the minimum and maximum
            // across all inputs, and the lower-bound case value is used.
            parameters.ETLParameter.UseNeatLowerInterval = true;
            parameters.ETLParameter.UseUserDefinedDateTime = false;
            parameters.ETLParameter.UseMinMaxOfTimeAllDataSource = true;
            parameters.ETLParameter.UseLBDateTimeCaseValue = true;
        }

        /// <summary>
        /// An input counts as configured when it has a time variable or at least one output
        /// variable. It is invalid only when both lists are null or empty.
        /// </summary>
        private bool Validate4SpecificDataSource(ETLTimeIndexedDataAndParameters dp)
        {
            // At least TimeVariable or OutputVariables being either not null and not empty
            bool ret = true;
            // Null and zero length are treated the same, so an empty array left by the dialog also
            // counts as not chosen.
            if (dp.DataParameters.TimeVariable == null || dp.DataParameters.TimeVariable.Length == 0)
            {
                if (dp.DataParameters.OutputVariables == null || dp.DataParameters.OutputVariables.Length == 0)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// True when at least one entry is configured; false for a null or empty collection.
        /// </summary>
        private bool Validate4AllDataSources(ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed parameters)
        {
            // At least one data source has valid specificaiotns
            bool ret = true;
            // An empty collection means no input was registered yet, so the shared settings are
            // reset.
            if (parameters.ETLParameter.DataCollection == null || parameters.ETLParameter.DataCollection.Count == 0)
            {
                ret = false;
            }
            else
            {
                ret = false;
                // Once ret is true, the || short-circuits and the remaining entries are not
                // checked. This is harmless because the check has no side effects.
                foreach (ETLTimeIndexedDataAndParameters dp in parameters.ETLParameter.DataCollection)
                {
                    ret = ret || Validate4SpecificDataSource(dp);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies stored settings into the dialog. The shared settings are reset first when no
        /// input is configured, and each unconfigured input is reset to defaults, before every
        /// value is pushed into the dialog by the index the dialog assigned to that input.
        /// AddAllDataSourcesConnected must run first, so that each entry has a valid
        /// ActualIndexInETL.
        /// </summary>
        private void InitStartUpDialog(IDMNodeHelper DataMiner, DataMinerNode pThisNode, ETLStartup startDlg, ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed parameters)
        {

            // Resets only the shared interval and date settings. Per-input settings are handled
            // entry by entry below.
            if (Validate4AllDataSources(parameters) == false)
            {
                ResetParameters4AllDataSources(parameters);
            }

            // With an empty collection, nothing at all is written to the dialog, not even the
            // reset shared values.
            if (parameters.ETLParameter.DataCollection != null && parameters.ETLParameter.DataCollection.Count > 0)
            {
                // Read again here to obtain default prefixes for entries that are reset below.
                global::STATISTICA.InputDescriptor[] inputDescriptors = InputSpreadsheetForEditFunction(DataMiner, pThisNode);
                string[] prefixNames = GetDefaultVarNamePrefixes(inputDescriptors);

                Debug.Assert(prefixNames != null && inputDescriptors != null && inputDescriptors.Length == prefixNames.Length);

                // Sorting by dialog index replaces DataCollection with a new list, so position k
                // matches the k-th input registered with the dialog.
                parameters.ETLParameter.DataCollection = parameters.ETLParameter.DataCollection.OrderBy(o => o.Data.ActualIndexInETL).ToList();


                // prefixNames[k] assumes the sorted collection has no more entries than there are
                // connected inputs. ClearCachedDataset pruning stale entries keeps this true.
                for (int k = 0; k < parameters.ETLParameter.DataCollection.Count; k++)
                {
                    if (Validate4SpecificDataSource(parameters.ETLParameter.DataCollection[k]) == false)
                    {
                        // Only unconfigured entries are reset; configured ones keep their stored
                        // prefix and flags.
                        ResetParameters4SpecificDataSource(parameters.ETLParameter.DataCollection[k], prefixNames[k]);
                    }
                }


                // Every entry, including those just reset, is written to the dialog at its own
                // ActualIndexInETL.
                foreach (var dp in parameters.ETLParameter.DataCollection)
                {
                    ETLTimeIndexedDataDependentParameters ddp = dp.DataParameters;
                    int actualETLIndex = dp.Data.ActualIndexInETL;

                    String strTimeVar = null;
                    String strInputVars = null;
                    // Bit 1 marks a time variable and bit 2 marks output variables. For example, a
                    // time variable alone gives 1, outputs alone give 2, and both give 3.
                    int validMask = 0;

                    if (ddp.TimeVariable != null && ddp.TimeVariable.Length > 0)
                    {
                        strTimeVar = VariableNamesToMacroStringEx(ddp.TimeVariable, DataMiner, pThisNode, actualETLIndex);
                        validMask = 1;
                    }

                    if (ddp.OutputVariables != null && ddp.OutputVariables.Length > 0)
                    {
                        validMask += 2;
                        strInputVars = VariableNamesToMacroStringEx(ddp.OutputVariables, DataMiner, pThisNode, actualETLIndex);
                    }


                    // The dialog receives a variable selection only when both parts exist, in the
                    // "time | outputs" form that SaveSettingsForETL splits on '|'.
                    if (validMask == 3)  // 1 + 2
                    {
                        startDlg.set_Variables(actualETLIndex, String.Format("{0} | {1}", strTimeVar, strInputVars));
                    }

                    // The indexer sets the per-input flag for using the prefix.
                    startDlg[actualETLIndex] = ddp.UseVariablePrefix;

                    if (ddp.PrefixVariableName != null)
                        startDlg.set_PrefixVariableName(actualETLIndex, ddp.PrefixVariableName);

                    startDlg.set_UseVariablePrefixIfDuplicateNames(actualETLIndex, ddp.UseVariablePrefixIfDuplicateNames);
                    startDlg.set_DataSorted(actualETLIndex, ddp.DataSorted);
                    startDlg.set_UseSelectionCondition(actualETLIndex, ddp.UseSelectionCondition);

                    // Selection settings are sent only when the input uses a selection condition
                    // and the parameters' condition exists and is enabled.
                    if (ddp.UseSelectionCondition == true)
                    {
                        SelectionCondition selCond = parameters.SelectionConditions;
                        if (selCond != null)
                        {
                            startDlg.set_SelectionConditionEnabled(actualETLIndex, selCond.Enabled);
                            if (parameters.SelectionCondition.Enabled == true)
                            {
                                startDlg.SelectionConditionUserDefined[actualETLIndex] = false;      // Always false
                                // The include expression and list are sent only when not
                                // everything is selected. Exclusions are sent in either case.
                                if (false == selCond.SelectAll)
                                {
                                    startDlg.set_SelectionConditionIncludeExpression(actualETLIndex, selCond.IncludeExpression);
                                    startDlg.set_SelectionConditionIncludeList(actualETLIndex, selCond.IncludeList);
                                }
                                startDlg.set_SelectionConditionExcludeExpression(actualETLIndex, selCond.ExcludeExpression);
                                startDlg.set_SelectionConditionExcludeList(actualETLIndex, selCond.ExcludeList);
                            }
                        }
                    }

                    // Pushes each stored per-variable specification, keyed by variable name, which
                    // SaveSettingsForETL filled from the dialog for each output variable.
                    if (dp.DataParameters.VariableSpecifications != null)
                    {
                        foreach (KeyValuePair<String, object[]> pair in dp.DataParameters.VariableSpecifications)
                        {
                            startDlg.set_VariableSpecs(actualETLIndex, pair.Key, pair.Value);
                        }
                    }

                    startDlg.set_AddConstantTime(actualETLIndex, dp.DataParameters.AddConstantTime);
                    startDlg.set_AddTimeTypeOfInterval(actualETLIndex, dp.DataParameters.AddTimeTypeOfInterval);
                    startDlg.set_AddIntervalValue(actualETLIndex, dp.DataParameters.AddIntervalValue);

                }

                // The else-if chain sends only the first true type, in the order minutes, hours,
                // days, weekly, monthly, quarterly, annual. If no flag is true, no type is set in
                // the dialog.
                if (parameters.ETLParameter.AggregationIntervalTypeMinutes == true)
                {
                    startDlg.AggregationIntervalTypeMinutes = 1;
                    startDlg.AggregationIntervalInMinutes = parameters.ETLParameter.AggregationIntervalInMinutes;
                }
                else if (parameters.ETLParameter.AggregationIntervalTypeHours == true)
                {
                    startDlg.AggregationIntervalTypeHours = 1;
                    startDlg.AggregationIntervalInHours = parameters.ETLParameter.AggregationIntervalInHours;
                }
                else if (parameters.ETLParameter.AggregationIntervalTypeDays == true)
                {
                    startDlg.AggregationIntervalTypeDays = 1;
                    startDlg.AggregationIntervalInDays = parameters.ETLParameter.AggregationIntervalInDays;
                }
                else if (parameters.ETLParameter.UseWeeklyIntervals == true)
                {
                    startDlg.UseWeeklyIntervals = 1;
                    startDlg.StartWeekFromDay = parameters.ETLParameter.StartWeekFromDay;
                }
                else if (parameters.ETLParameter.UseMonthlyIntervals == true)
                {
                    startDlg.UseMonthlyIntervals = 1;
                    startDlg.StartMonthFromDay = parameters.ETLParameter.StartMonthFromDay;
                }
                else if (parameters.ETLParameter.UseQuarterlyIntervals == true)
                {
                    startDlg.UseQuarterlyIntervals = 1;
                    startDlg.StartQuarterFromDay = parameters.ETLParameter.StartQuarterFromDay;
                    startDlg.StartQuarterFromMonth = parameters.ETLParameter.StartQuarterFromMonth;
                }
                else if (parameters.ETLParameter.UseAnnuallyInterval == true)
                {
                    startDlg.UseAnnuallyInterval = 1;
                    startDlg.StartYearFromDay = parameters.ETLParameter.StartYearFromDay;
                    startDlg.StartYearFromMonth = parameters.ETLParameter.StartYearFromMonth;
                }

                // Dates are sent only when user-defined and non-empty; otherwise the dialog keeps
                // its own dates.
                if (parameters.ETLParameter.UseUserDefinedDateTime == true)
                {
                    startDlg.UseUserDefinedDateTime = 1;

                    if (!String.IsNullOrEmpty(parameters.ETLParameter.BeginDate))
                    {
                        startDlg.BeginDate = parameters.ETLParameter.BeginDate;
                    }
                    if (!String.IsNullOrEmpty(parameters.ETLParameter.EndDate))
                    {
                        startDlg.EndDate = parameters.ETLParameter.EndDate;
                    }
                }
                else // *must* init otherwise test of UseUserDefinedDateTime may cause issues when true
                {
                    startDlg.UseUserDefinedDateTime = 0;
                }

                // The neat lower interval setting is sent only for minute, hour or day intervals.
                if (parameters.ETLParameter.AggregationIntervalTypeMinutes == true ||
                    parameters.ETLParameter.AggregationIntervalTypeHours == true ||
                    parameters.ETLParameter.AggregationIntervalTypeDays == true)
                {
                    startDlg.UseNeatLowerInterval = (true == parameters.ETLParameter.UseNeatLowerInterval) ? (short)1 : (short)0;
                }

                // The min/max range of all inputs applies only when user-defined dates are off.
                if (parameters.ETLParameter.UseUserDefinedDateTime == false)
                {
                    startDlg.UseMinMaxOfTimeAllDataSource = (true == parameters.ETLParameter.UseMinMaxOfTimeAllDataSource) ? (short)1 : (short)0;
                }

                // Exactly one of the lower-bound or upper-bound case-value options is switched on;
                // false stored here selects the upper bound.
                if (parameters.ETLParameter.UseLBDateTimeCaseValue == true)
                {
                    startDlg.UseLBDateTimeCaseValue = 1;
                }
                else  // Actually opposite to the value on and off dialog
                {
                    startDlg.UseUBDateTimeCaseValue = 1;
                }

            }
        }


        /// <summary>
        /// Copies the dialog's state back into the parameters after the user presses OK. Per-input
        /// settings are read by each entry's ActualIndexInETL, then the shared interval flags, then
        /// the interval values and dates. The interval flags must be read before the block that
        /// switches each interval type on.
        /// </summary>
        private void SaveSettingsForETL(IDMNodeHelper DataMiner, DataMinerNode pThisNode, ETLStartup startDlg, ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed parameters)
        {
            if (parameters.ETLParameter.DataCollection != null)
            {
                // Update INPUT DATA specifications

                foreach (var dp in parameters.ETLParameter.DataCollection)
                {
                    // Resolves the input spreadsheet through the parent data-mining project by the
                    // entry's node ID. It is needed to turn the dialog's variable string back into
                    // names.
                    InputSpreadsheet spreadSheet = ((STATISTICADataMiner._DataMiner)pThisNode.Parent).GetNodeFromId(dp.Data.ID).InputDescriptor.DataSource;

                    // A null result leaves the stored time and output variables unchanged.
                    String strTimeVarAndInputVars = startDlg.get_Variables(dp.Data.ActualIndexInETL);
                    if (strTimeVarAndInputVars != null)
                    {
                        // For example, "A B | C D" splits into "A B " and " C D". Any split that
                        // does not give exactly two parts leaves both lists unchanged.
                        String[] strTimeVarAndInputVarArray = strTimeVarAndInputVars.Split('|');
                        if (strTimeVarAndInputVarArray.Length == 2)
                        {
                            dp.DataParameters.TimeVariable = MacroVariableStringToVariableNameArray(strTimeVarAndInputVarArray[0], spreadSheet);
                            dp.DataParameters.OutputVariables = MacroVariableStringToVariableNameArray(strTimeVarAndInputVarArray[1], spreadSheet);
                        }
                    }

                    // The indexer reads back the per-input flag for using the prefix.
                    dp.DataParameters.UseVariablePrefix = startDlg[dp.Data.ActualIndexInETL];
                    dp.DataParameters.PrefixVariableName = startDlg.get_PrefixVariableName(dp.Data.ActualIndexInETL);
                    dp.DataParameters.UseVariablePrefixIfDuplicateNames = startDlg.get_UseVariablePrefixIfDuplicateNames(dp.Data.ActualIndexInETL);

                    dp.DataParameters.DataSorted = startDlg.get_DataSorted(dp.Data.ActualIndexInETL);
                    dp.DataParameters.UseSelectionCondition = startDlg.get_UseSelectionCondition(dp.Data.ActualIndexInETL);

                    // Specifications are collected only for output variables, under the names just
                    // read back, and are later replayed by InitStartUpDialog.
                    if (dp.DataParameters.OutputVariables != null)
                    {
                        foreach (String strDV in dp.DataParameters.OutputVariables)
                        {
                            // The COM value is converted to object[] before it is stored under the
                            // variable's name.
                            object ve = startDlg.get_VariableSpecs(dp.Data.ActualIndexInETL, strDV);
                            object[] veObj = SupportFunctions.ConvertToArray<object>(ve);
                            dp.DataParameters.AddVariableSpecifications(strDV, veObj);
                        }
                    }

                    dp.DataParameters.AddConstantTime = startDlg.get_AddConstantTime(dp.Data.ActualIndexInETL);
                    dp.DataParameters.AddIntervalValue = startDlg.get_AddIntervalValue(dp.Data.ActualIndexInETL);
                    dp.DataParameters.AddTimeTypeOfInterval = startDlg.get_AddTimeTypeOfInterval(dp.Data.ActualIndexInETL);
                }

                // Update processing intervals

                try
                {
                    // Each flag is read in its own try block, so a failing property keeps that
                    // flag's earlier value while the others are still read.
                    parameters.ETLParameter.AggregationIntervalTypeMinutes = (startDlg.AggregationIntervalTypeMinutes != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.AggregationIntervalTypeHours = (startDlg.AggregationIntervalTypeHours != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.AggregationIntervalTypeDays = (startDlg.AggregationIntervalTypeDays != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.UseWeeklyIntervals = (startDlg.UseWeeklyIntervals != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.UseMonthlyIntervals = (startDlg.UseMonthlyIntervals != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.UseQuarterlyIntervals = (startDlg.UseQuarterlyIntervals != 0) ? true : false;
                }
                catch { }
                try
                {
                    parameters.ETLParameter.UseAnnuallyInterval = (startDlg.UseAnnuallyInterval != 0) ? true : false;
                }
                catch { }

                // Unlike the interval-type flags, a failed read here stores false instead of
                // keeping the earlier value.
                try
                {
                    parameters.ETLParameter.UseNeatLowerInterval = (startDlg.UseNeatLowerInterval != 0) ? true : false;
                }
                catch
                {
                    parameters.ETLParameter.UseNeatLowerInterval = false;
                }

                try
                {
                    parameters.ETLParameter.UseLBDateTimeCaseValue = (startDlg.UseLBDateTimeCaseValue != 0) ? true : false;
                }
                catch
                {
                    parameters.ETLParameter.UseLBDateTimeCaseValue = false;
                }

                // For updating Node text:
                startDlg.AggregationIntervalTypeMinutes = 1;
                // Each interval type is switched on just before its value is read. The saved flags
                // above were already captured, so they are not affected by these switches.
                parameters.ETLParameter.AggregationIntervalInMinutes = startDlg.AggregationIntervalInMinutes;
                startDlg.AggregationIntervalTypeHours = 1;
                parameters.ETLParameter.AggregationIntervalInHours = startDlg.AggregationIntervalInHours;
                startDlg.AggregationIntervalTypeDays = 1;
                parameters.ETLParameter.AggregationIntervalInDays = startDlg.AggregationIntervalInDays;
                startDlg.UseWeeklyIntervals = 1;
                parameters.ETLParameter.StartWeekFromDay = startDlg.StartWeekFromDay;
                startDlg.UseMonthlyIntervals = 1;
                parameters.ETLParameter.StartMonthFromDay = startDlg.StartMonthFromDay;
                startDlg.UseQuarterlyIntervals = 1;
                parameters.ETLParameter.StartQuarterFromDay = startDlg.StartQuarterFromDay;
                parameters.ETLParameter.StartQuarterFromMonth = startDlg.StartQuarterFromMonth;
                startDlg.UseAnnuallyInterval = 1;
                parameters.ETLParameter.StartYearFromDay = startDlg.StartYearFromDay;
                parameters.ETLParameter.StartYearFromMonth = startDlg.StartYearFromMonth;

                // Captured before the next line switches user-defined dates on, so the user's
                // choice is what gets saved.
                parameters.ETLParameter.UseUserDefinedDateTime = (startDlg.UseUserDefinedDateTime != 0) ? true : false;
                startDlg.UseUserDefinedDateTime = 1;

                // The dates are read after user-defined dates are switched on, so they are saved
                // whether or not that option was chosen.
                parameters.ETLParameter.BeginDate = (string)startDlg.BeginDate;
                parameters.ETLParameter.EndDate = (string)startDlg.EndDate;
            }
        }

        /// <summary>
        /// Shows the configuration dialog for this node, and on OK stores the edited settings as
        /// the node's parameters.
        /// </summary>
        public override void EditParametersEx(object val, ViewModelEventArgs args)
        {
            global::STATISTICA.Analysis anal = null;
            try
            {
                // Null when the event carries another parameter type; the calls below would then
                // fail and the error message would be shown.
                var typedParameters = args.Parameters as ViewModel.Nodes.DataPreperation.ETL.ETLTimeIndexed;

                // Each edit opens its own Process analysis. The finally block closes it on every
                // path.
                anal = this.ThisNodePtr.Application.Analysis(AnalysisIdentifier.etProcess, Type.Missing);
                // A dialog of another type gives null here, which leads to the same error-message
                // path.
                ETLStartup startDlg = anal.Dialog as ETLStartup;
                // Registration must come before InitStartUpDialog, because it assigns the dialog
                // indexes that InitStartUpDialog writes to.
                AddAllDataSourcesConnected(DataMinerHelper, ThisNodePtr, startDlg, typedParameters);
                InitStartUpDialog(DataMinerHelper, ThisNodePtr, startDlg, typedParameters);

                // Disables the node's own window while the modal dialog is open; the finally block
                // turns it back on.
                WindowIsEnabled = false;

                int btn = startDlg.ShowDialog(1);

                // Only a return value of 1 saves; any other value discards the user's changes.
                if (btn == 1)
                {
                    SaveSettingsForETL(DataMinerHelper, ThisNodePtr, startDlg, typedParameters);
                    // Adopts the edited object as the node's parameters only after the save
                    // succeeds.
                    _Parameters = typedParameters;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failed edit leaves the
                // earlier parameters in place.
                ModelBase.ShowErrorMessage(ex.Message);
            }
            finally
            {
                if (anal != null)
                {
                    // Steps back from the dialog before the analysis is closed, when the
                    // ETLStartup dialog is still current.
                    if (anal.Dialog != null && anal.Dialog is ETLStartup)
                    {
                        anal.GoBack();
                    }
                    if (anal != null)
                    {
                        anal.Close();
                        anal = null;
                    }
                }

                // Runs even after an error, so the window is never left disabled.
                WindowIsEnabled = true;
            }
        }

        /// <summary>
        /// Produces the node's output by setting up the same dialog from the stored parameters and
        /// taking its results, without showing the dialog.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            global::STATISTICA.Analysis anal = null;
            try
            {
                // A new analysis is opened on each run and closed in the finally block.
                anal = pThisNode.Application.Analysis(AnalysisIdentifier.etProcess, Type.Missing);
                ETLStartup startDlg = (ETLStartup)anal.Dialog;
                // Uses this node's stored Parameters rather than an edited copy; the registration
                // and loading order is the same as in EditParametersEx.
                AddAllDataSourcesConnected(DataMiner, pThisNode, startDlg, Parameters);
                InitStartUpDialog(DataMiner, pThisNode, startDlg, Parameters);

                // Get the output data spreadsheet
                ppOutputData = new global::STATISTICA.InputDescriptor();
                // Results is read as a document collection whose item 1 is the first document,
                // because the collection is indexed from 1.
                object resultsTmp = startDlg.Results;
                // The as-casts give null instead of throwing when the types differ: a null cast of
                // the results makes this line throw, while a first document that is not a
                // spreadsheet leaves the output's data source null.
                ppOutputData.DataSource = (resultsTmp as global::STATISTICA.StaDocuments)[1] as global::STATISTICA.InputSpreadsheet;
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so callers receive a plain Exception rather than
                // the original type and stack.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Cleanup runs even after the rethrow above, so the analysis is always closed.
                if (anal != null)
                {
                    if (anal.Dialog != null && anal.Dialog is ETLStartup)
                    {
                        anal.GoBack();
                    }
                    if (anal != null)
                    {
                        anal.Close();
                        anal = null;
                    }
                }
            }
        }
        #endregion "ModelBase Overrides"
    }

}
