/*
 * Configures and runs a naive Bayes classification node in a data-mining workspace. It keeps one
 * parameters object split into specs (variables, sampling, input distributions, codes) and results
 * (priors, posterior plot settings, requested outputs), and fills both from the node's first input
 * spreadsheet. Event handlers wired up in Edit open variable, distribution, code, prior and
 * posterior dialogs and write the choices back into specs and results; picking variables always
 * runs ResetDataSpecificOnVars before GenerateDataSpecificOnVars. GetPriorItems and
 * GetPosteriorValues preview statistics on the same training subset that GetSubsetOnSamplingMethod
 * derives from the sampling settings. ExecuteModelBase copies the stored settings into the
 * analysis across two Run calls and collects the requested documents, an optional downstream
 * dataset and a PMML node.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning;
using STAMachineLearning;

namespace AlreRen.DataMinerNodes.Model.MachineLearning
{
    /// <summary>
    /// COM-visible node class whose Guid attribute and the CLSID property below carry the same
    /// identifier; they must be changed together, or the registered class and the identifier the
    /// node reports will no longer match.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a184-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SNNNaiveBayesClassifiers : DataMinerModelBase, STATISTICADataMiner.IDMNode,
                                                        AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.ISNNNaiveBayesClassifiersModel, IModelUnitTesting
    {
        #region Properties
        /// <summary>
        /// Typed view of the base class's _Parameters field; the getter yields null whenever the
        /// stored object is some other view-model type, which is why CheckVars, Edit and
        /// ExecuteModelBase test it or its Specs and Results for null before use.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers Parameters
        {
            get { return this._Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Node CLSID
        /// </summary>
        public string CLSID
        {
            get
            {
                // Braced string form of the Guid attribute on the class; both must hold the same
                // value.
                return "{c9e2a184-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Creates a new instance of parameters
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                // Builds a new view model on every read, so each access hands out independent
                // default specs and results rather than a shared instance.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers();
            }
        }

        #endregion

        /// <summary>
        /// Clears state derived from the previous variable selection: the input distributions
        /// string, distribution items, the custom prior string, posterior fixed values and items,
        /// and three selection indexes. event_SelectVariables calls it after the new selection
        /// passes validation and before storing the new variable strings, so nothing tied to the
        /// old variables reaches GenerateDataSpecificOnVars.
        /// </summary>
        public void ResetDataSpecificOnVars(AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs, AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersResults results)
        {
            specs.InputDistributions = null;
            specs.DistributionItems.Clear();
            results.CustomPrior = null;
            // The three indexes go back to 0 so they point at the first entry of the new lists;
            // GetPosteriorValues and the posterior dialog index the continuous predictor list with
            // InputForPosteriorPlot, so a value left over from a longer list could point past the
            // end of a shorter one.
            results.PriorDeptVarIndex = 0;
            results.InputForPosteriorPlot = 0;
            results.OutputForPosteriorPlot = 0;
            results.FixedIndependents = null;
            results.PosteriorItems.Clear();
        }

        /// <summary>
        /// Rebuilds derived state from the newly stored variable strings, and only when a dependent
        /// is selected. The order matters: distribution items and the default distributions string
        /// are built first, then the results view model refreshes its predictions, dependent target
        /// list, graph codes and list source, axis defaults, posterior input, code generator state
        /// and prior items, each step reading what the earlier ones set.
        /// </summary>
        public void GenerateDataSpecificOnVars(AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs, AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersResults results)
        {
            if (specs.IsDeptVarSelected)
            {
                specs.PopulateDistributionItems();
                // ThirdVariableString holds the continuous predictors; GenerateInputDistributions
                // places all of them in the first of three pipe-separated slots, so by default
                // every continuous predictor is treated as normal until
                // _Parameters_SelectDistributions changes it.
                specs.InputDistributions = this.GenerateInputDistributions(this.VariablesStringToArray(specs.ThirdVariableString));
                results.NotifyPredictions();
                results.DeptVarTargetList = results.GetDeptVarTargetList();
                // DeptVarIndex restarts at the first dependent, which ExecuteModelBase later
                // passes as the plotted output when there is more than one dependent.
                results.DeptVarIndex = 0;
                results.DeptCodes4Graph = results.GetDeptCodes4Graph();
                results.GetGraphListBoxSource(results.DeptCodes4Graph);
                // Default graph axes: X is the first list item, Y the second, and Z is left unset
                // with -1.
                results.SelectedIndexX = 0;
                results.SelectedIndexY = 1;
                results.SelectedIndexZ = -1;
                // Uses the posterior input index that ResetDataSpecificOnVars just set to 0, so
                // the first continuous predictor is the one plotted by default.
                results.UpdateWhenIndeptVarSelectedIndexChange(results.InputForPosteriorPlot);
                results.NotifyEnableCodeGenerator();
                results.UpdatePriorItems();
            }
        }

        /// <summary>
        /// Returns the subset of pSpr that matches the configured training sample, or null when
        /// data is not divided or no branch's conditions hold; callers then fall back to the full
        /// spreadsheet. Branches are tried in the order random sampling, subset variable, first N
        /// cases, the same order ExecuteModelBase uses, so only the first one that is switched on
        /// and valid produces a subset.
        /// </summary>
        private InputSpreadsheet GetSubsetOnSamplingMethod(AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs, InputSpreadsheet pSpr)
        {
            int nCases = pSpr.NumberOfCases;
            InputSpreadsheet sprSubset = null;
            if (specs.DivideData)
            {
                // Random sampling needs a positive size and a non-negative seed; otherwise the
                // method checks the next branch rather than sampling.
                if (specs.UseRandomSampling && specs.SizeOfTrainingSample > 0 && specs.SeedForRandomSampling >= 0)
                {
                    // SizeOfTrainingSample is a percentage of the case count and the cast
                    // truncates, e.g. 200 cases at 70 gives (int)(200*70*0.01) = 140 training
                    // cases, and 3 cases at 10 gives 0.
                    int trainingSampleSize = (int)(nCases * specs.SizeOfTrainingSample * 0.01);
                    string randomSubset = string.Empty;
                    // Seeding with SeedForRandomSampling makes the same seed pick the same cases
                    // on every call, so repeated prior and posterior previews agree with each
                    // other.
                    Random randomGenerator = new Random(specs.SeedForRandomSampling);
                    HashSet<int> randomSet = new HashSet<int>();
                    // Draws case numbers in 1..nCases, skipping repeats through the set, until
                    // trainingSampleSize distinct cases are held; the case list string grows in
                    // draw order, e.g. '17 4 120'.
                    while (randomSet.Count() < trainingSampleSize)
                    {
                        var random = randomGenerator.Next(1, nCases + 1);
                        if (!randomSet.Contains(random))
                        {
                            randomSet.Add(random);
                            randomSubset += random.ToString() + " ";
                        }
                    }
                    randomSubset = randomSubset.Trim();
                    // A size that truncated to 0 leaves the list empty, and the method then
                    // returns null, which callers treat as having no subset.
                    if (!string.IsNullOrEmpty(randomSubset))
                    {
                        // The space-separated case numbers go in as the case list argument of
                        // get_SubsetEx, with an empty condition, so exactly the drawn cases form
                        // the subset.
                        sprSubset = pSpr.get_SubsetEx("*", true, false, string.Empty, randomSubset, "", "") as InputSpreadsheet;
                    }
                }
                else if (specs.UseSubsetVariable && specs.TestSample != null && specs.TestSample.StatusOn)
                {
                    // Resolves the sampling variable's name to its index so the condition can use
                    // the vN=code form, e.g. 'v4=1' for variable 4 and training code 1.
                    int[] varIndexes = this.VariableNamesToVariableIndexes(new string[] { specs.TestSample.VariableSelected }, pSpr, false);
                    int trainVarIndex = varIndexes[0];
                    string caseSubset = string.Format("v{0}={1}", trainVarIndex, specs.TestSample.CodeSelected);
                    sprSubset = pSpr.get_SubsetEx("*", true, false, caseSubset, "", "", "") as InputSpreadsheet;
                }
                else if (specs.UseFirstNCases && specs.NValue > 0 && specs.NValue <= nCases)
                {
                    // Valid only when N lies within 1..nCases; the range string '1-N', e.g.
                    // '1-50', keeps the first 50 cases.
                    var caseSubset = string.Format("1-{0}", specs.NValue);
                    sprSubset = pSpr.get_SubsetEx("*", true, false, string.Empty, caseSubset, "", "") as InputSpreadsheet;
                }
            }
            return sprSubset;
        }

        /// <summary>
        /// Builds one PriorItem per dependent variable, holding one value per code with the number
        /// of training cases that have that code and a prior set by the chosen prior mode. Returns
        /// an empty list when the node has no input or no dependent is selected, and null when the
        /// input structure cannot be read.
        /// </summary>
        public List<PriorItem> GetPriorItems(
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs,
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersResults results)
        {
            bool bIsStandalone = false;
            InputSpreadsheet pSpr;
            List<PriorItem> priorItems = new List<PriorItem>();
            if (this.ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    // Reads the structure of input 1; on failure an error is shown and null, not
                    // an empty list, is returned.
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return null;
                }

                if (specs.FirstVariablesCount > 0)
                {
                    int[] firstVarIndexes = this.VariablesStringToIntegerArray(specs.FirstVariableString);
                    InputSpreadsheet subsetInSpr = null;

                    // The subset is computed once and reused for every code of every dependent, so
                    // all frequencies come from the same training cases.
                    subsetInSpr = this.GetSubsetOnSamplingMethod(specs, pSpr);

                    if (firstVarIndexes != null && firstVarIndexes.Length > 0)
                    {
                        // Names and indexes are both parsed from FirstVariableString, so
                        // varnames[idx] names the variable at firstVarIndexes[idx].
                        string[] varnames = this.VariablesStringToArray(specs.FirstVariableString);
                        for (int idx = 0; idx < firstVarIndexes.Length; idx++)
                        {
                            PriorItem item = new PriorItem();
                            item.DeptVar = varnames[idx];
                            item.PriorItemValues.Clear();
                            string[] varCodes = this.GetCodesForVariableEx(firstVarIndexes[idx]);
                            int totalFrequency = 0;
                            bool asStrField = false;
                            // A text variable, or a numeric one whose first case has a text label,
                            // is matched by quoted label text; any other variable is matched by
                            // its numeric code.
                            if (pSpr.get_VariableType(firstVarIndexes[idx]) == VariableType.strField)
                            {
                                asStrField = true;
                            }
                            else
                            {
                                var value = pSpr.get_Value(1, firstVarIndexes[idx]);
                                if (pSpr.get_TextLabel(firstVarIndexes[idx], value) != null)
                                {
                                    asStrField = true;
                                }
                            }
                            if (varCodes != null && varCodes.Length > 0)
                            {
                                PriorItemValue priorItemValue = null;
                                double equalPriorValue = 1.0 / varCodes.Length;
                                for (int codeIndex = 0; codeIndex < varCodes.Length; codeIndex++)
                                {
                                    InputSpreadsheet subSet = null;
                                    string strCond = null;

                                    // e.g. variable 2 with code Yes gives V2='Yes', while numeric
                                    // code 1 gives V2=1.
                                    if (asStrField)
                                        strCond = string.Format("V{0}='{1}'", firstVarIndexes[idx], varCodes[codeIndex]);
                                    else
                                        strCond = string.Format("V{0}={1}", firstVarIndexes[idx], varCodes[codeIndex]);
                                    // Counts cases within the training subset when one exists,
                                    // otherwise across all cases of the input.
                                    if (subsetInSpr != null)
                                        subSet = subsetInSpr.get_SubsetEx("*", true, false, strCond, "", "", "") as InputSpreadsheet;
                                    else
                                        subSet = pSpr.get_SubsetEx("*", true, false, strCond, "", "", "") as InputSpreadsheet;

                                    priorItemValue = new PriorItemValue();
                                    priorItemValue.Code = varCodes[codeIndex];
                                    priorItemValue.Frequency = subSet.NumberOfCases;
                                    item.PriorItemValues.Add(priorItemValue);
                                    // totalFrequency sums the per-code counts, e.g. codes A with
                                    // 30 cases and B with 10 give 40; it is the divisor for the
                                    // frequency-based priors below.
                                    totalFrequency += subSet.NumberOfCases;
                                }
                                // The default prior divides each code's frequency by the total and
                                // rounds to two decimals.
                                if (results.UseDefaultPrior)
                                {
                                    for (int valIndex = 0; valIndex < varCodes.Length; valIndex++)
                                    {
                                        item.PriorItemValues[valIndex].PriorValue =
                                            Math.Round(item.PriorItemValues[valIndex].Frequency / totalFrequency, 2);
                                    }
                                }
                                else if (results.UseEqualPrior)
                                {
                                    for (int valIndex = 0; valIndex < varCodes.Length; valIndex++)
                                    {
                                        item.PriorItemValues[valIndex].PriorValue = equalPriorValue;
                                    }
                                }
                                else if (results.UseCustomPrior)
                                {
                                    for (int valIndex = 0; valIndex < varCodes.Length; valIndex++)
                                    {
                                        if (item.PriorItemValues[valIndex].PriorValue <= 0)
                                        {
                                            item.PriorItemValues[valIndex].PriorValue =
                                                Math.Round(item.PriorItemValues[valIndex].Frequency / totalFrequency, 2);
                                        }
                                    }
                                }
                            }
                            priorItems.Add(item);
                        }
                    }
                }
            }
            return priorItems;
        }

        /// <summary>
        /// Resolves a variable name against the first input and returns its two-element [minimum,
        /// maximum] from GetMinMaxRangeValues. Returns null when no input is attached, and also
        /// when the structure cannot be read, in which case an error is shown first. The posterior
        /// dialog's close handler uses it to reset the plot range.
        /// </summary>
        public double[] UpdateMinMaxRangeValues(string varName)
        {
            double[] minMaxRange = null;
            bool bIsStandalone = false;

            if (this.ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet pSpr;
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    pSpr = null;
                }
                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return null;
                }

                // Lookup is by name, so callers can pass display names taken from
                // ThirdVariableString.
                int[] varIndex = this.VariableNamesToVariableIndexes(new string[] { varName }, pSpr, false);
                minMaxRange = this.GetMinMaxRangeValues(varIndex[0]);
            }

            return minMaxRange;
        }

        /// <summary>
        /// Reads the column's unique values and uses the first and last as minimum and maximum.
        /// When either end does not parse as a double, the matching entry of the label array (the
        /// one at index 1 or at index Length) is converted instead.
        /// </summary>
        private double[] GetMinMaxRangeValues(int varIndex)
        {
            // Reads the input spreadsheet directly rather than a training subset, so the range
            // covers all cases.
            Spreadsheet spr = this.GetInputSpreadsheet(1) as Spreadsheet;
            Array labelArray;
            object valueArray;
            double[] minMaxRange = new double[2];
            spr.GetUniqueValues(varIndex, true, out labelArray, out valueArray);
            string[] valueArrayStr = SupportFunctions.ConvertToArray<string>(valueArray);
            double minVal;
            if (double.TryParse(valueArrayStr.GetValue(0).ToString(), out minVal))
            {
                minMaxRange[0] = minVal;
            }
            else
            {
                minMaxRange[0] = Convert.ToDouble(labelArray.GetValue(1));
            }

            double maxVal;
            if (double.TryParse(valueArrayStr.GetValue(valueArrayStr.Length - 1).ToString(), out maxVal))
            {
                minMaxRange[1] = maxVal;
            }
            else
            {
                minMaxRange[1] = Convert.ToDouble(labelArray.GetValue(labelArray.Length));
            }

            return minMaxRange;
        }

        /// <summary>
        /// Produces default fixed values for the posterior plot: each continuous predictor other
        /// than the plotted one gets column statistic code 0, and each categorical predictor gets
        /// statistic code 5, both computed on the training subset when sampling applies and on the
        /// whole input otherwise. Continuous items come first, then categorical ones, each in
        /// variable-string order; returns null if the input structure cannot be read.
        /// </summary>
        public List<PosteriorItem> GetPosteriorValues(
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs,
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersResults results)
        {
            bool bIsStandalone = false;
            InputSpreadsheet pSpr;
            List<PosteriorItem> posteriorItems = new List<PosteriorItem>();
            if (this.ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return null;
                }
                string[] thirdVarList = this.VariablesStringToArray(specs.ThirdVariableString);
                // Resolves the plotted predictor to its column index so the loop below can skip it
                // by comparing indexes.
                int plotVarIndex = this.VariableNamesToVariableIndexes(new string[] { thirdVarList[results.InputForPosteriorPlot] }, pSpr, false)[0];
                int[] thirdVarIndexes = null;
                int[] secondVarIndexes = null;
                if (specs.ThirdVariablesCount > 0)
                {
                    thirdVarIndexes = this.VariablesStringToIntegerArray(specs.ThirdVariableString);
                }
                if (specs.SecondVariablesCount > 0)
                {
                    secondVarIndexes = this.VariablesStringToIntegerArray(specs.SecondVariableString);
                }
                InputSpreadsheet subsetInSpr = null;

                subsetInSpr = this.GetSubsetOnSamplingMethod(specs, pSpr);

                #region Compute Mins From 3rd Indept Vars
                if (thirdVarIndexes != null && thirdVarIndexes.Length > 0)
                {
                    // counter advances for every predictor, including the skipped plotted one, so
                    // thirdVarList[counter] always names the column being read.
                    int counter = 0;
                    foreach (int index in thirdVarIndexes)
                    {
                        // The plotted predictor gets no fixed value because it varies along the
                        // plot axis.
                        if (index != plotVarIndex)
                        {
                            object varMin = null;
                            if (subsetInSpr != null)
                                this.GetColumnStatsEx(subsetInSpr, 0, index, out varMin);
                            else
                                this.GetColumnStats(0, index, out varMin);

                            PosteriorItem item = new PosteriorItem();
                            item.Indept = thirdVarList[counter];
                            item.Value = varMin.ToString();
                            posteriorItems.Add(item);
                        }
                        counter++;
                    }
                }
                #endregion

                #region Compute Means From 2nd Indept Vars
                // All categorical predictors are listed, since the plotted input is always taken
                // from the continuous list.
                if (secondVarIndexes != null && secondVarIndexes.Length > 0)
                {
                    int counter = 0;
                    string[] secondVarList = this.VariablesStringToArray(specs.SecondVariableString);
                    foreach (int index in secondVarIndexes)
                    {
                        object varMean;
                        if (subsetInSpr != null)
                            this.GetColumnStatsEx(subsetInSpr, 5, index, out varMean);
                        else
                            this.GetColumnStats(5, index, out varMean);

                        PosteriorItem item = new PosteriorItem();
                        // counter is advanced inline so the next name matches the next index.
                        item.Indept = secondVarList[counter++];
                        item.Value = varMean.ToString();
                        posteriorItems.Add(item);
                    }
                }
                #endregion
            }
            return posteriorItems;
        }

        /// <summary>
        /// Builds the default distributions string with all given predictors in the first of three
        /// pipe-separated slots and the other two empty, e.g. macro string M gives 'M |  |  '.
        /// Returns null for a null or empty list or when the helper or node pointer is missing.
        /// _Parameters_SelectDistributions splits this same layout on '|'.
        /// </summary>
        public string GenerateInputDistributions(string[] thirdVarList)
        {
            string strInputDistributions = null;
            if (thirdVarList != null && thirdVarList.Count() > 0 && this.DataMinerHelper != null && this.ThisNodePtr != null)
            {
                strInputDistributions = string.Format("{0} |  |  ", VariableNamesToMacroString(thirdVarList, this.DataMinerHelper, this.ThisNodePtr));
            }
            return strInputDistributions;
        }

        /// <summary>
        /// Opens the three-list variable dialog (categorical dependents, continuous predictors,
        /// categorical predictors) and reopens it until the user cancels or confirms a valid
        /// selection. For a valid selection it clears the old strings, resets the display and
        /// data-specific state, stores the new strings, then regenerates derived state, in that
        /// order.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            var parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            var specs = parameters.Specs;
            var results = parameters.Results;
            bool bIsStandalone = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet pSpr;
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    pSpr = null;
                }
                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int numberOfVariables = pSpr.NumberOfVariables;
                // The current strings seed the dialog, which updates these objects by ref.
                object dependents = specs.FirstVariableString;
                object secondIndpt = specs.SecondVariableString;
                object thirdIndpt = specs.ThirdVariableString;
                // The dialog is parented to the WPF window that hosts the sender, through its
                // native handle.
                IntPtr hWnd = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;

                // doDialog staying true ends the loop; each check below sets it to false to show
                // the dialog again, while cancelling (VarSelDialog3 returning false) leaves it
                // true and exits with nothing changed.
                bool doDialog = true;
                do
                {
                    doDialog = true;
                    if (DataMinerHelper.VarSelDialog3(this.ThisNodePtr, 1, (int)hWnd, this.FLAGFOR_VARIABLE_DIALOG,
                        false, null, Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENTS, 1, 1, numberOfVariables, ref dependents,
                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numberOfVariables, ref thirdIndpt,
                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTORS, 1, 0, numberOfVariables, ref secondIndpt))
                    {
                        // No dependent chosen: the dialog is shown again.
                        if (dependents == null)
                        {
                            doDialog = false;
                        }

                        if (doDialog)
                        {
                            // The strings are cleared before the predictor check, so if that check
                            // fails and the user then cancels the reopened dialog, the strings
                            // remain null.
                            specs.FirstVariableString = null;
                            specs.SecondVariableString = null;
                            specs.ThirdVariableString = null;

                            // At least one predictor of either kind is required, e.g. zero
                            // categorical and two continuous predictors pass the check.
                            if ((this.NumberOfVariablesSpecifiedBy(secondIndpt) + this.NumberOfVariablesSpecifiedBy(thirdIndpt)) <= 0)
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_ONEINDEPENDENTVARIABLE);
                                doDialog = false;
                            }

                            if (doDialog)
                            {
                                // apply the data spcific changes on the viewmodel

                                specs.ResetDisplayOnVariableSelection();

                                this.ResetDataSpecificOnVars(specs, results);

                                // The as string casts yield null for any dialog result that is not
                                // a string.
                                specs.FirstVariableString = dependents as string;
                                specs.SecondVariableString = secondIndpt as string;
                                specs.ThirdVariableString = thirdIndpt as string;

                                this.GenerateDataSpecificOnVars(specs, results);
                            }
                        }
                    }
                } while (!doDialog);
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Lets the user put each continuous predictor into the normal, lognormal, gamma or Poisson
        /// list, seeded from the current InputDistributions string. After OK it marks matching
        /// DistributionItems with their distribution and rebuilds InputDistributions from the
        /// lists. Nothing happens without continuous predictors or when the variable string cannot
        /// be parsed.
        /// </summary>
        public void _Parameters_SelectDistributions(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            var specs = parameters.Specs;
            bool bIsStandalone = false;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet pSpr;
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                if (specs.ThirdVariablesCount == 0)
                    return;

                int thirdIndptNumber = specs.ThirdVariablesCount;
                int[] thirdIndptIndexes;
                try
                {
                    // The parsed indexes restrict the dialog to these predictors; a parse failure
                    // shows the error together with its message and stops.
                    thirdIndptIndexes = this.VariablesStringToIntegerArray(specs.ThirdVariableString);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                #region Code for parse InputDistributions
                object normalVars = null;
                object lognormalVars = null;
                object gammaVars = null;
                object poissonVars = null;
                // InputDistributions holds three or four '|'-separated slots:
                // GenerateInputDistributions writes three and a non-empty Poisson list adds a
                // fourth. The split parts keep their surrounding spaces when passed to the dialog.
                string[] strDist = specs.InputDistributions.Split('|');
                if (strDist != null && strDist.Length >= 3)
                {
                    normalVars = strDist[0];
                    lognormalVars = strDist[1];
                    gammaVars = strDist[2];
                    // Any part count below three leaves all four seeds null, and only exactly four
                    // parts seed the Poisson list.
                    if (strDist.Length == 4)
                    {
                        poissonVars = strDist[3];
                    }
                }
                #endregion

                IntPtr hWnd = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;
                // Every list gets the continuous predictor count as its upper limit, so a single
                // list may hold all of them.
                if (DataMinerHelper.VarSelDialog4(this.ThisNodePtr, 1, (int)hWnd, (short)1, false, thirdIndptIndexes,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_NORMAL, 0, 0, thirdIndptNumber, ref normalVars,
                    Resource.ID_LOGNORMAL, 0, 0, thirdIndptNumber, ref lognormalVars,
                    Resource.ID_GAMMA, 0, 0, thirdIndptNumber, ref gammaVars,
                    Resource.ID_POISSON, 0, 0, thirdIndptNumber, ref poissonVars))
                {
                    #region Update for Normal Vars
                    int[] varIndexes = null;
                    string[] varNames = null;
                    string normalVarsValue = null;

                    // Each list comes back as an array of column indexes; these are turned into
                    // names to match DistributionItems by their Indept name and into a macro
                    // string for that list's slot.
                    if (normalVars != null)
                    {
                        varIndexes = SupportFunctions.ConvertToArray<int>(normalVars);
                        if (varIndexes != null && varIndexes.Count() > 0)
                        {
                            varNames = this.VariableIndexesToVariableNames(varIndexes, pSpr, 0);
                        }
                        if (varNames != null && varNames.Count() > 0)
                        {
                            foreach (var distributionItem in specs.DistributionItems)
                            {
                                if (varNames.Contains(distributionItem.Indept))
                                {
                                    distributionItem.Distribution = DistributionTypes.Normal;
                                }
                            }
                            normalVarsValue = VariableNamesToMacroString(varNames, this.DataMinerHelper, this.ThisNodePtr);
                        }
                    }
                    #endregion

                    #region Update for LogNormal Vars
                    // Reset so that a null lognormal result cannot reuse the names left by the
                    // normal block; the gamma and Poisson blocks reset the same way.
                    varIndexes = null;
                    varNames = null;
                    string logNormalVarsValue = null;

                    if (lognormalVars != null)
                    {
                        varIndexes = SupportFunctions.ConvertToArray<int>(lognormalVars);
                        if (varIndexes != null && varIndexes.Count() > 0)
                        {
                            varNames = this.VariableIndexesToVariableNames(varIndexes, pSpr, 0);
                        }
                        if (varNames != null && varNames.Count() > 0)
                        {
                            foreach (var distributionItem in specs.DistributionItems)
                            {
                                if (varNames.Contains(distributionItem.Indept))
                                {
                                    distributionItem.Distribution = DistributionTypes.Lognormal;
                                }
                            }
                            logNormalVarsValue = VariableNamesToMacroString(varNames, this.DataMinerHelper, this.ThisNodePtr);
                        }
                    }
                    #endregion

                    #region Update for Gamma Vars
                    varIndexes = null;
                    varNames = null;
                    string GammaVarsValue = null;

                    if (gammaVars != null)
                    {
                        varIndexes = SupportFunctions.ConvertToArray<int>(gammaVars);
                        if (varIndexes != null && varIndexes.Count() > 0)
                        {
                            varNames = this.VariableIndexesToVariableNames(varIndexes, pSpr, 0);
                        }
                        if (varNames != null && varNames.Count() > 0)
                        {
                            foreach (var distributionItem in specs.DistributionItems)
                            {
                                if (varNames.Contains(distributionItem.Indept))
                                {
                                    distributionItem.Distribution = DistributionTypes.Gamma;
                                }
                            }
                            GammaVarsValue = VariableNamesToMacroString(varNames, this.DataMinerHelper, this.ThisNodePtr);
                        }
                    }
                    #endregion

                    #region Update for Poisson Vars
                    varIndexes = null;
                    varNames = null;
                    string PoissonVarsValue = null;

                    if (poissonVars != null)
                    {
                        varIndexes = SupportFunctions.ConvertToArray<int>(poissonVars);
                        if (varIndexes != null && varIndexes.Count() > 0)
                        {
                            varNames = this.VariableIndexesToVariableNames(varIndexes, pSpr, 0);
                        }
                        if (varNames != null && varNames.Count() > 0)
                        {
                            foreach (var distributionItem in specs.DistributionItems)
                            {
                                if (varNames.Contains(distributionItem.Indept))
                                {
                                    distributionItem.Distribution = DistributionTypes.Poisson;
                                }
                            }
                            PoissonVarsValue = VariableNamesToMacroString(varNames, this.DataMinerHelper, this.ThisNodePtr);
                        }
                    }
                    #endregion

                    // At this point varIndexes holds only what the Poisson block set, so a fourth
                    // slot is written just when the Poisson list has entries; otherwise three
                    // slots are written, e.g. normal M1, lognormal M2 and no gamma give 'M1 | M2 |
                    // '.
                    if (varIndexes != null && varIndexes.Count() > 0)
                    {
                        specs.InputDistributions = string.Format("{0} | {1} | {2} | {3}", normalVarsValue, logNormalVarsValue, GammaVarsValue, PoissonVarsValue);
                    }
                    else
                    {
                        specs.InputDistributions = string.Format("{0} | {1} | {2}", normalVarsValue, logNormalVarsValue, GammaVarsValue);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a variable macro string into names using the first input's structure and
        /// returns null when no input is attached. When the structure cannot be read an error is
        /// shown and the conversion runs with a null spreadsheet.
        /// </summary>
        public string[] VarArrayStrToVarNames(string varArrayStr)
        {
            bool bIsStandalone = false;
            InputSpreadsheet pSpr = null;
            string[] varNames = null;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    pSpr = null;
                }
                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
                varNames = AlreRen.STATISTICA.NET.Include.Support.Funcs.MacroVariableStringToVariableNameArray(varArrayStr, pSpr);
            }
            return varNames;
        }

        /// <summary>
        /// Opens the custom prior dialog for the dependent at PriorDeptVarIndex, pre-filled with
        /// that dependent's codes and its current prior values. On OK the edited values are written
        /// back, by position, into that dependent's PriorItemValues and the results view model is
        /// told priors changed.
        /// </summary>
        public void _Parameters_SpecifyPriorValues(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            bool bIsStandalone = false;
            var specs = parameters.Specs;
            var results = parameters.Results;

            AlreRen.DataMinerNodes.View.MachineLearning.ResultsSpecifyPriorValuesDialog oDlgV = new AlreRen.DataMinerNodes.View.MachineLearning.ResultsSpecifyPriorValuesDialog();
            ViewModel.Nodes.MachineLearning.ResultsSpecifyPriorValuesDialog oDlgVM =
                new ViewModel.Nodes.MachineLearning.ResultsSpecifyPriorValuesDialog();
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    // Called only to check that the input structure is readable; a failure shows
                    // an error and stops.
                    DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone);
                }
                catch (Exception)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                if (specs.FirstVariablesCount > 0)
                {
                    int[] firstVarIndexes = this.VariablesStringToIntegerArray(specs.FirstVariableString);
                    if (firstVarIndexes != null && firstVarIndexes.Length > 0)
                    {
                        // Codes come from the dependent selected by PriorDeptVarIndex, the same
                        // index used to read and write results.PriorItems.
                        string[] varCodes = this.GetCodesForVariableEx(firstVarIndexes[results.PriorDeptVarIndex]);
                        if (varCodes != null && varCodes.Length > 0)
                        {
                            // Values start at 0 and are copied from the stored PriorItem only when
                            // it exists and has exactly one value per code; otherwise the dialog
                            // opens with zeros.
                            double[] priorValues = new double[varCodes.Length];
                            if (results.PriorItems != null && results.PriorItems.Count > 0 && results.PriorDeptVarIndex >= 0 &&
                                results.PriorDeptVarIndex < results.PriorItems.Count)
                            {
                                var priorItem = results.PriorItems[results.PriorDeptVarIndex];
                                if (priorItem != null && priorItem.PriorItemValues.Count == varCodes.Length)
                                {
                                    for (int idx = 0; idx < varCodes.Length; idx++)
                                    {
                                        priorValues[idx] = priorItem.PriorItemValues[idx].PriorValue;
                                    }
                                }
                            }
                            oDlgVM.CustomPriorItems.Clear();
                            for (int idx = 0; idx < varCodes.Length; idx++)
                            {
                                var customPriorItem = new CustomPriorItem();
                                customPriorItem.CodeName = varCodes[idx];
                                customPriorItem.PriorValue = priorValues[idx];
                                oDlgVM.CustomPriorItems.Add(customPriorItem);
                            }
                            // Value2Apply offers the equal share, e.g. 1/3 ≈ 0.333 for three
                            // codes.
                            oDlgVM.Value2Apply = (double)(1.0 / varCodes.Length);
                            oDlgV.DataContext = oDlgVM;
                            // The handler runs when the modal dialog closes; only an OK result
                            // copies values back, matched by position to the PriorItemValues of
                            // the same dependent.
                            oDlgV.Closed += (object s, EventArgs args) =>
                            {
                                bool? bResult = ((AlreRen.DataMinerNodes.View.MachineLearning.ResultsSpecifyPriorValuesDialog)s).DialogResult;
                                if (bResult == true)
                                {
                                    oDlgVM = (s as AlreRen.DataMinerNodes.View.MachineLearning.ResultsSpecifyPriorValuesDialog).DataContext
                                            as ViewModel.Nodes.MachineLearning.ResultsSpecifyPriorValuesDialog;
                                    for (int idx = 0; idx < oDlgVM.CustomPriorItems.Count; idx++)
                                    {
                                        results.PriorItems[results.PriorDeptVarIndex].PriorItemValues[idx].PriorValue =
                                                                                            oDlgVM.CustomPriorItems[idx].PriorValue;
                                    }
                                    results.NotifyOnPriorItemsChanged();
                                }
                            };
                            oDlgV.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a single-list dialog seeded with results.SavedVariables and stores the chosen
        /// variables back as a macro string; ExecuteModelBase passes that string as
        /// ResultsVariables when predictions and residuals are saved. Missing parameters or an
        /// unreadable structure end it early, the latter with an error.
        /// </summary>
        public void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            bool bIsStandalone = false;
            if (parameters == null || parameters.Specs == null || parameters.Results == null)
            {
                return;
            }
            var specs = parameters.Specs;
            InputSpreadsheet pSpr = null;
            var results = parameters.Results;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    pSpr = null;
                }
                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object dependents = results.SavedVariables;
                int numberOfVariables = pSpr.NumberOfVariables;
                IntPtr hWnd = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;

                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hWnd, (short)1, null,
                            Resource.ID_SNN_SAVEDVARSELECTIONDLG_TITLE,
                            Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0, 1, numberOfVariables,
                            ref dependents))
                {
                    // A null dialog result leaves SavedVariables unchanged.
                    if (dependents != null)
                    {
                        int[] indexes = SupportFunctions.ConvertToArray<int>(dependents);
                        string[] varNames = this.VariableIndexesToVariableNames(indexes, pSpr, 0);
                        results.SavedVariables = VariableNamesToMacroString(varNames, this.DataMinerHelper, this.ThisNodePtr);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the posterior values dialog with copies of results.PosteriorItems. On OK it
        /// replaces the list with the dialog's items, clears FixedIndependents and refreshes the
        /// plot range of the predictor at InputForPosteriorPlot.
        /// </summary>
        public void _Parameters_SelectPosteriorValues(object sender, EventArgs e)
        {
            var parameters = (e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            InputSpreadsheet pSpr = null;
            bool bIsStandalone = false;
            var specs = parameters.Specs;
            var results = parameters.Results;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone) as InputSpreadsheet;
                }
                catch (Exception)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
            }
            string[] indepndts = null;
            // Lists continuous predictors first, then categorical ones when categorical predictors
            // are selected.
            if (specs.IsCatDeptVarSelected || specs.IsContDeptVarSelected)
            {
                if (specs.IsCatIndeptVarSelected)
                {
                    indepndts = this.VariablesStringToArray(specs.ThirdVariableString).Concat(this.VariablesStringToArray(specs.SecondVariableString)).ToArray();
                }
                else
                {
                    indepndts = this.VariablesStringToArray(specs.ThirdVariableString).ToArray();
                }
                int[] varIndexes = this.VariableNamesToVariableIndexes(indepndts, pSpr, false);

                AlreRen.DataMinerNodes.View.MachineLearning.ResultsPosteriorValuesDialog pvDlg = new AlreRen.DataMinerNodes.View.MachineLearning.ResultsPosteriorValuesDialog();
                IPosteriorValuesDialog pvDlgVM = new PosteriorValuesDialog();
                if (pvDlg != null && pvDlgVM != null)
                {
                    pvDlgVM.DlgPosteriorItems.Clear();
                    if (results.PosteriorItems != null && results.PosteriorItems.Count > 0)
                    {
                        // Items are copied one by one, so edits in a cancelled dialog never reach
                        // results.PosteriorItems.
                        for (var idx = 0; idx < results.PosteriorItems.Count; idx++)
                        {
                            PosteriorItem item = new PosteriorItem();
                            item.Indept = results.PosteriorItems[idx].Indept;
                            item.Value = results.PosteriorItems[idx].Value;
                            pvDlgVM.DlgPosteriorItems.Add(item);
                        }
                    }
                    pvDlg.DataContext = pvDlgVM;
                    pvDlg.Closed += (obj, arg) =>
                    {
                        var bResult = (obj as AlreRen.DataMinerNodes.View.MachineLearning.ResultsPosteriorValuesDialog).DialogResult;
                        if (bResult == true)
                        {
                            // An empty FixedIndependents means ExecuteModelBase passes no fixed
                            // values, since it requires a non-empty string.
                            results.FixedIndependents = string.Empty;
                            results.PosteriorItems.Clear();
                            foreach (var item in pvDlgVM.DlgPosteriorItems)
                            {
                                results.PosteriorItems.Add(item);
                            }
                            // The range is recomputed over all cases of the plotted predictor and
                            // applied only when both bounds came back.
                            var minMaxRng = this.UpdateMinMaxRangeValues(this.VariablesStringToArray(specs.ThirdVariableString)[results.InputForPosteriorPlot]);
                            if (minMaxRng != null && minMaxRng.Count() == 2)
                            {
                                results.MinimumRange = minMaxRng[0];
                                results.MaximumRange = minMaxRng[1];
                            }
                        }
                    };
                    pvDlg.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Opens the code selection dialog for the categorical predictors and stores the chosen
        /// codes in SecondVariableCode. Predictors come from the upstream input descriptor when
        /// UsePreviousVariableSelection is set and the descriptor lists any; otherwise they are
        /// parsed from SecondVariableString. Cancelling leaves the stored codes unchanged.
        /// </summary>
        public override void event_PredictorCodesSelection(object sender, ViewModelEventArgs e)
        {
            InputDescriptor pInputSetStruct = null;
            var parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            if (parameters == null)
            {
                return;
            }
            var specs = parameters.Specs;
            bool bIsStandalone = false;

            pInputSetStruct = this.DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out bIsStandalone);
            // A missing descriptor stops the handler only in previous-selection mode; otherwise
            // the second branch works from the specs alone.
            if (pInputSetStruct == null && specs.UsePreviousVariableSelection)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            String catPreds = specs.SecondVariableCodeDisplay.DefaultText;
            var owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
            IntPtr hParent = new WindowInteropHelper(owner).Handle;
            {
                if (specs.UsePreviousVariableSelection &&
                    pInputSetStruct.NumberOfCategoricalPredictors > 0)
                {
                    // Copies the descriptor's list into an int array sized by the reported count.
                    int[] categoricalPredictors = new int[pInputSetStruct.NumberOfCategoricalPredictors];
                    Array.Copy(pInputSetStruct.get_CategoricalPredictors(), categoricalPredictors,
                        pInputSetStruct.NumberOfCategoricalPredictors);

                    if (categoricalPredictors == null ||
                        categoricalPredictors.Length == 0)
                        throw new Exception(ErrorMessages.PredictorCodeNotSelected);

                    int[] iIncrArray = new int[categoricalPredictors.Length];
                    int[] iMaxArray = new int[categoricalPredictors.Length];
                    // Each predictor gets the same two per-variable settings, 2 and 500, passed to
                    // the dialog alongside the predictor indexes.
                    SupportFunctions.Populate<int>(iIncrArray, 2);
                    SupportFunctions.Populate<int>(iMaxArray, 500);

                    if (DataMinerHelper.CodesSelectionDialog(this.ThisNodePtr, 1, (int)hParent,
                        Resource.ID_PREDICTORCODESLECTION_TITLE, 0,
                        categoricalPredictors, iIncrArray, iMaxArray,
                        int.MinValue, int.MaxValue, ref catPreds))
                    {
                        specs.SecondVariableCode = catPreds;
                    }
                }
                else
                {
                    // Invalid code display text blocks the dialog and shows an error.
                    if (!specs.SecondVariableCodeDisplay.Valid)
                    {
                        ModelBase.ShowErrorMessage(owner, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                        return;
                    }
                    int[] iCatPreds = null;
                    try
                    {
                        iCatPreds = this.VariablesStringToIntegerArray(specs.SecondVariableString);
                        if (iCatPreds == null || iCatPreds.Length == 0)
                        {
                            // An empty list is raised and caught just below, so it surfaces
                            // through the same error message as a string that fails to parse.
                            var ex = new CustomNodeException(ErrorMessages.PredictorCodeNotSelected);
                            ex.Action = DialogAction.ShowDialogAgain;
                            throw ex;
                        }
                    }
                    catch (Exception exp)
                    {
                        string strErrMsg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exp.Message);
                        ModelBase.ShowErrorMessage(owner, strErrMsg);
                        return;
                    }
                    int[] iIncrArray = new int[iCatPreds.Length];
                    int[] iMaxArray = new int[iCatPreds.Length];

                    SupportFunctions.Populate<int>(iIncrArray, 2);
                    SupportFunctions.Populate<int>(iMaxArray, 500);

                    // The seed is read again from the current display text right before opening.
                    catPreds = specs.SecondVariableCodeDisplay.DefaultText;
                    if (DataMinerHelper.CodesSelectionDialog(this.ThisNodePtr, 1, (int)hParent, Resource.ID_PREDICTORCODESLECTION_TITLE,
                                 0, iCatPreds, iIncrArray, iMaxArray, int.MinValue, int.MaxValue, ref catPreds))
                    {
                        specs.SecondVariableCode = catPreds;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the code selection dialog for the categorical dependents, taken from the upstream
        /// descriptor in previous-selection mode or from FirstVariableString otherwise, and stores
        /// the result in FirstVariableCode. After OK, DeptCodes4Graph is refreshed so the graph
        /// lists match the chosen codes.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
        {
            InputDescriptor pInputSetStruct = null;
            var parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            if (parameters == null || parameters.Specs == null || parameters.Results == null)
            {
                return;
            }
            var specs = parameters.Specs;
            var results = parameters.Results;
            bool bIsStandalone = false;

            pInputSetStruct = this.DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out bIsStandalone);
            if (pInputSetStruct == null && specs.UsePreviousVariableSelection)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The current display text seeds the dialog, which overwrites depndnt by ref on OK.
            String depndnt = specs.FirstVariableCodeDisplay.DefaultText;
            var owner = ModelBase.FindParent<Window>(sender as FrameworkElement);
            IntPtr hParent = new WindowInteropHelper(owner).Handle;
            if (specs.UsePreviousVariableSelection &&
                pInputSetStruct.NumberOfCategoricalDependentVariables > 0)
            {
                int[] iDependents = new int[pInputSetStruct.NumberOfCategoricalDependentVariables];
                Array.Copy(pInputSetStruct.get_CategoricalDependentVariables(), iDependents,
                    pInputSetStruct.NumberOfCategoricalDependentVariables);

                // An empty upstream dependent list throws an exception to the caller instead of
                // showing a message.
                if (iDependents == null ||
                    iDependents.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);

                int[] iIncrArray = new int[iDependents.Length];
                int[] iMaxArray = new int[iDependents.Length];
                SupportFunctions.Populate<int>(iIncrArray, 2);
                SupportFunctions.Populate<int>(iMaxArray, 500);

                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hParent,
                    Resource.ID_DEPENDENTCODESLECTION_TITLE, 0,
                    iDependents, iIncrArray, iMaxArray,
                    int.MinValue, int.MaxValue, ref depndnt))
                {
                    specs.FirstVariableCode = depndnt;
                    // An explicit code string is split on '-', e.g. '1-3' gives ['1', '3'], while
                    // '*' loads every unique value of the first dependent.
                    if (depndnt != "*")
                    {
                        string[] codes = depndnt.Split('-');
                        results.DeptCodes4Graph = codes;
                    }
                    else
                    {
                        Array lblArr;
                        object varArr;
                        var spr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone);
                        // Only the first dependent's unique values are read, even when several
                        // dependents are selected.
                        spr.GetUniqueValues(iDependents[0], true, out lblArr, out varArr);
                        results.DeptCodes4Graph = SupportFunctions.ConvertToArray<string>(varArr);
                    }
                }
            }
            else
            {
                if (!specs.FirstVariableCodeDisplay.Valid)
                {
                    ModelBase.ShowErrorMessage(owner, Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                    return;
                }
                int[] iDependents = null;
                try
                {
                    iDependents = this.VariablesStringToIntegerArray(specs.FirstVariableString);
                    if (iDependents == null || iDependents.Length == 0)
                    {
                        // Thrown here and caught just below, so an empty list and a parse failure
                        // both show the same message.
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception exp)
                {
                    string strErrMsg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exp.Message);
                    ModelBase.ShowErrorMessage(owner, strErrMsg);
                    return;
                }
                int[] iIncrArray = new int[iDependents.Length];
                int[] iMaxArray = new int[iDependents.Length];
                SupportFunctions.Populate<int>(iIncrArray, 2);
                SupportFunctions.Populate<int>(iMaxArray, 500);
                if (DataMinerHelper.CodesSelectionDialog(this.ThisNodePtr, 1, (int)hParent, Resource.ID_DEPENDENTCODESLECTION_TITLE,
                            0, iDependents, iIncrArray, iMaxArray, int.MinValue, int.MaxValue, ref depndnt))
                {
                    specs.FirstVariableCode = depndnt;
                    if (depndnt != "*")
                    {
                        string[] codes = depndnt.Split('-');
                        results.DeptCodes4Graph = codes;
                    }
                    else
                    {
                        Array lblArr;
                        object varArr;
                        var spr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone);
                        // Same handling of '*' as in the previous-selection branch: all unique
                        // values of the first dependent feed the graph codes.
                        spr.GetUniqueValues(iDependents[0], true, out lblArr, out varArr);
                        results.DeptCodes4Graph = SupportFunctions.ConvertToArray<string>(varArr);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when resolving any of the four stored variable strings against the current
        /// input throws, and true when all resolve or when there are no parameters. An unreadable
        /// input structure throws a COM error instead of returning.
        /// </summary>
        private bool CheckVars()
        {
            bool ret = true;
            if (Parameters != null)
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs = Parameters.Specs;
                bool bIsStandalone = false;
                var pSpr = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsStandalone);
                if (pSpr == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                try
                {
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(specs.FirstVariableString), pSpr, false);
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(specs.SecondVariableString), pSpr, false);
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(specs.ThirdVariableString), pSpr, false);
                    // FifthVariableString is checked as well, although no handler shown here sets
                    // it.
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(specs.FifthVariableString), pSpr, false);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Opens a modal dialog for collecting options for model parameters.
        /// </summary>
        /// <param name="bChangesMade">Set to true if you made changes</param>
        /// <param name="bOutputDatasetChanged">Set to true if the output dataset has been needs to be refreshed</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Edits a copy of the stored parameters, so cancelling leaves them untouched; when
            // CheckVars fails the dialog starts from new defaults instead of the copy.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            var viewModel = new AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers();
            if (this.CheckVars())
            {
                viewModel = this.Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
            }
            if (viewModel == null || viewModel.Specs == null || viewModel.Results == null)
            {
                return;
            }
            // Commands are wired to this node so the dialog's buttons reach the handlers above.
            viewModel.WireCommands(this);

            var w = new AlreRen.DataMinerNodes.View.MachineLearning.SNNNaiveBayesClassifiers();
            w.DataContext = viewModel; // set view DataContext
            bool? bResult = w.ShowDialog(this.HWNDParent, this);

            // if the dialog was closed by pressing OK
            if (bResult.HasValue && bResult.Value)
            {
                // The edited copy replaces the stored parameters and both flags report a change,
                // so the workspace refreshes the output dataset.
                this.Parameters = w.DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        /// <summary>
        /// Executes the model
        /// </summary>
        /// <param name="DataMiner">An IDMNodeHelper object that encapsulates access to the DataMinerNodes DMCore.dll functionality</param>
        /// <param name="inputDescriptorArray">An array of one or more Input Descriptors which point to input datasets</param>
        /// <param name="pResultsDocs">Collection of documents to add reports and graphs to</param>
        /// <param name="ppOutputData">Returns one or more Input Descriptors which point to the output dataset</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                                STATISTICADataMiner.DataMinerNode pThisNode,
                                                object inputDescriptorArray,
                                                StaDocCollection pResultsDocs,
                                                out InputDescriptor ppOutputData)
        {
            // Starts with no output; every early return below leaves it null.
            ppOutputData = null;

            // Returns without output unless inputDescriptorArray is a one-dimensional array
            // object.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            if (Parameters == null || Parameters.Specs == null || Parameters.Results == null)
            {
                return;
            }

            InputDescriptor inpSprStruct = null;

            // Only a single input descriptor is used; with several, inpSprStruct stays null and
            // the analysis is created without one.
            if ((inputDescriptorArray as Array).Length == 1)
                inpSprStruct = (inputDescriptorArray as Array).GetValue((inputDescriptorArray as Array).GetLowerBound(0)) as InputDescriptor;

            // Creates the analysis and sets its startup type to naive Bayes before the first Run;
            // after that Run, Dialog is read as the naive Bayes specification dialog.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.AnalysisNaiveBayes, inpSprStruct);

            (analysis.Dialog as MachineLearningStartup).TypeOfAnalysis = MLTypeOfAnalysis.kNaiveBayes;
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersSpecs specs = Parameters.Specs;
            AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiersResults results = Parameters.Results;
            int varCount = 0;
            try
            {
                analysis.Run();

                // Previous-selection mode takes all variable lists from the upstream descriptor
                // instead of the stored strings, and needs the descriptor to exist.
                bool usePrevordInptSpr = inpSprStruct != null && specs.UsePreviousVariableSelection;

                if (usePrevordInptSpr)
                {
                    // varCount is the number of dependents; zero stops the run, and later it
                    // decides output selection and code generation.
                    varCount = inpSprStruct.NumberOfCategoricalDependentVariables;
                    if (inpSprStruct.NumberOfCategoricalPredictors == 0 &&
                        inpSprStruct.NumberOfContinuousPredictors == 0)
                        throw new COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
                }
                else
                {
                    // At least one of the categorical or continuous predictor strings must be set,
                    // otherwise the run stops with an error.
                    varCount = (int)specs.FirstVariablesCount;
                    if (specs.SecondVariableString == null && specs.ThirdVariableString == null)
                    {
                        throw new COMException(ErrorMessages.PredictorCodeNotSelected, ComExceptionCodes.E_FAIL);
                    }
                }

                if (varCount == 0)
                    throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);

                string vars;
                // Variables are passed as 'dependents | continuous predictors | categorical
                // predictors', the same order as the lists in the selection dialog.
                vars = vars = string.Format("{0} | {1} | {2}",
                    usePrevordInptSpr ? inpSprStruct.CategoricalDependentVariablesString : specs.FirstVariableString,
                    usePrevordInptSpr ? inpSprStruct.ContinuousPredictorsString : specs.ThirdVariableString,
                    usePrevordInptSpr ? inpSprStruct.CategoricalPredictorsString : specs.SecondVariableString);

                STAMachineLearning.MachineLearningNB dlgNB = analysis.Dialog as STAMachineLearning.MachineLearningNB;
                // Case weights and selection conditions go onto the analysis before the variable
                // lists are set.
                this.CaseWeight(analysis, DataMiner, pThisNode, inpSprStruct, this.Parameters.WeightVariable, specs.UsePreviousVariableSelection);
                this.SelectionConditions(analysis, DataMiner, pThisNode, inpSprStruct, this.Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

                #region Missing Data Setting
                // At most one missing-data option is switched on, checked in this order.
                if (specs.CasewiseDeletionOfMD)
                {
                    dlgNB.CasewiseDeletionOfMD = 1;
                }
                else if (specs.MeanSubstitutionOfMD)
                {
                    dlgNB.MeanSubstitutionOfMD = 1;
                }
                else if (specs.UseMissingCasesIfPossible)
                {
                    dlgNB.UseMissingCasesIfPossible = 1;
                }
                #endregion

                dlgNB.set_Variables(vars);

                #region Response or Prediction Codes
                // Response and predictor codes are passed only when their strings are non-empty.
                if (specs.FirstVariableCode != null && specs.FirstVariableCode.Length > 0)
                {
                    dlgNB.set_ResponseCodes(specs.FirstVariableCode);
                }
                if (specs.SecondVariableCode != null && specs.SecondVariableCode.Length > 0)
                {
                    dlgNB.set_PredictorCodes(specs.SecondVariableCode);
                }
                #endregion

                #region Sampling Settings
                // Uses the same branch order as GetSubsetOnSamplingMethod, so the preview
                // statistics and the run pick the same kind of training sample.
                if (specs.DivideData)
                {
                    dlgNB.ApplySampling = 1;
                    if (specs.UseRandomSampling)
                    {
                        dlgNB.UseRandomSampling = 1;
                        dlgNB.SizeOfTrainingSample = specs.SizeOfTrainingSample;
                        dlgNB.SeedForRandomSampling = specs.SeedForRandomSampling;
                    }
                    else if (specs.UseSubsetVariable)
                    {
                        if (specs.TestSample != null)
                        {
                            if (specs.TestSample.StatusOn)
                            {
                                // The test sample gets this node as its parameters object before
                                // its analysis variables are read.
                                specs.TestSample.SetParametersObject(this);
                                dlgNB.UseSubsetvariable = 1;
                                if (specs.TestSample.VariablesForAnalysis != null &&
                                    specs.TestSample.VariablesForAnalysis.Length > 0)
                                {
                                    // Only the first analysis variable of the test sample is
                                    // passed as the sampling variable, with the selected code
                                    // marking training cases.
                                    dlgNB.SamplingVariable = specs.TestSample.VariablesForAnalysis[0].ToString();
                                    dlgNB.CodeForTrainingSample = specs.TestSample.CodeSelected;
                                }
                            }
                            else
                            {
                                // Subset-variable sampling with a test sample that is switched off
                                // stops the run with an error.
                                throw new COMException(ErrorMessages.ERROR_TESTSAMPLEOFF, ComExceptionCodes.E_FAIL);
                            }
                        }
                    }
                    else if (specs.UseFirstNCases)
                    {
                        dlgNB.UseFirstNCases = 1;
                        dlgNB.NValue = specs.NValue;
                    }
                }
                else
                {
                    dlgNB.ApplySampling = 0;
                }
                #endregion

                // The threshold matters only with categorical predictors, stored or upstream; it
                // is set here and again on the results dialog.
                if (specs.SecondVariableString != null || (usePrevordInptSpr && inpSprStruct.NumberOfCategoricalPredictors > 0))
                {
                    dlgNB.Threshold = specs.Threshold;
                }

                #region Input Distribution
                if (!string.IsNullOrEmpty(specs.InputDistributions))
                {
                    // An exception from setting the distributions string is caught and ignored,
                    // and the run continues without it.
                    try
                    {
                        dlgNB.set_InputDistributions(specs.InputDistributions.Trim());
                    }
                    catch
                    {
                    }
                }
                #endregion

                #region Memory Usage Limit Setting
                if (specs.RestrictMemoryUsage)
                {
                    dlgNB.RestrictMemoryUsage = 1;
                    dlgNB.MemoryUsageLimit = specs.MemoryUsageLimit;
                }
                #endregion

                // After the second Run, Dialog is read as the results dialog, and every setting
                // below goes onto it.
                analysis.Run();

                STAMachineLearning.MachineLearningResultsNB dlgNBResults = analysis.Dialog as STAMachineLearning.MachineLearningResultsNB;

                #region Sampling Subset Setting
                // At most one sample subset is chosen: train applies whatever DivideData says,
                // while test and overall apply only when data was divided.
                if (results.TrainSubset)
                {
                    dlgNBResults.TrainSubset = 1;
                }
                else if (specs.DivideData && results.TestSubset)
                {
                    dlgNBResults.TestSubset = 1;
                }
                else if (specs.DivideData && results.Overall)
                {
                    dlgNBResults.Overall = 1;
                }
                #endregion

                if (specs.SecondVariableString != null || (usePrevordInptSpr && inpSprStruct.NumberOfCategoricalPredictors > 0))
                {
                    dlgNBResults.Threshold = specs.Threshold;
                }

                #region Results Set
                // Each requested report is added to the results collection in this order.
                if (results.Summary)
                {
                    pResultsDocs.Add(dlgNBResults.Summary);
                }
                if (results.Model)
                {
                    pResultsDocs.Add(dlgNBResults.Model);
                }
                if (results.DescriptiveStatistics)
                {
                    pResultsDocs.Add(dlgNBResults.DescriptiveStat);
                }
                if (results.IncludeInputs)
                {
                    dlgNBResults.IncludeInputs = 1;
                }
                if (results.IncludeOutputs)
                {
                    dlgNBResults.IncludeOutputs = 1;
                }
                if (results.IncludePredictions)
                {
                    dlgNBResults.IncludePredictions = 1;
                }
                if (results.IncludeResiduals)
                {
                    dlgNBResults.IncludeResiduals = 1;
                }
                if (results.IncludeConfidence)
                {
                    dlgNBResults.IncludeConfidence = 1;
                }
                if (results.Histograms)
                {
                    pResultsDocs.Add(dlgNBResults.Histograms);
                }
                // Predictions are fetched once and serve as downstream output when the node's
                // output type asks for predicted values, and as a results document when requested.
                if (results.PredictionsSpreadsheet ||
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    var result = dlgNBResults.PrintPredictions;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(result);
                    }
                    if (results.PredictionsSpreadsheet)
                    {
                        pResultsDocs.Add(result);
                    }
                    result = null;
                }

                // Saving needs the non-empty SavedVariables string chosen in
                // _Parameters_SavePredictionsAndResiduals.
                if (results.SavePredictionsAndResiduals && !string.IsNullOrEmpty(results.SavedVariables))
                {
                    dlgNBResults.ResultsVariables = results.SavedVariables;
                    pResultsDocs.Add(dlgNBResults.SavePredictionsAndResiduals);
                }

                // The plotted output is chosen only when there are several dependents;
                // DeptVarIndex is passed as text.
                if (varCount > 1)
                {
                    dlgNBResults.set_SelectOutputForPlotting(results.DeptVarIndex.ToString());
                }

                if (results.IncludeCaseNames)
                {
                    dlgNBResults.IncludeCaseNames = 1;
                }

                // Each axis selection is passed whenever set, even if its graph is not requested.
                if (!string.IsNullOrEmpty(results.SelectedItemX))
                {
                    dlgNBResults.set_SelectedItemX(results.SelectedItemX);
                    if (results.HistogramsOfX)
                    {
                        pResultsDocs.Add(dlgNBResults.PlotHistogramsOfX);
                    }
                }

                if (!string.IsNullOrEmpty(results.SelectedItemsY))
                {
                    dlgNBResults.set_SelectedItemsY(results.SelectedItemsY);
                    if (results.GraphsOfXY)
                    {
                        pResultsDocs.Add(dlgNBResults.Plot2DGraphOfXAndY);
                    }
                }

                if (!string.IsNullOrEmpty(results.SelectedItemZ))
                {
                    dlgNBResults.set_SelectedItemZ(results.SelectedItemZ);
                    if (results.GraphsOfXYZ)
                    {
                        pResultsDocs.Add(dlgNBResults.Plot3DGraphOfXYZ);
                    }
                }
                #endregion

                #region Prior Handling
                // Prior modes are exclusive in this order; a custom prior string is passed only
                // when non-empty.
                if (results.UseDefaultPrior)
                {
                    dlgNBResults.UseDefaultPrior = 1;
                }
                else if (results.UseEqualPrior)
                {
                    dlgNBResults.UseEqualPrior = 1;
                }
                else if (results.UseCustomPrior)
                {
                    dlgNBResults.UseCustomPrior = 1;
                    if (!string.IsNullOrEmpty(results.CustomPrior))
                    {
                        dlgNBResults.set_CustomPrior(results.CustomPrior);
                    }
                }
                #endregion

                #region PosteriorValues
                // Posterior settings are applied only when at least one continuous predictor
                // exists.
                if (specs.ThirdVariablesCount > 0)
                {
                    dlgNBResults.set_InputForPosteriorPlot(results.InputForPosteriorPlot);
                    // The range is passed only when minimum ≤ maximum, e.g. 0 and 10, but not 10
                    // and 0.
                    if (results.MinimumRange <= results.MaximumRange)
                    {
                        dlgNBResults.MinimumRange = results.MinimumRange;
                        dlgNBResults.MaximumRange = results.MaximumRange;
                    }
                    // Fixed values are passed only with two or more continuous predictors and a
                    // non-empty FixedIndependents string.
                    if (specs.ThirdVariablesCount > 1 && results.FixedIndependents != null && results.FixedIndependents.Length > 0)
                        dlgNBResults.set_FixedIndependents(results.FixedIndependents);
                    if (results.PosteriorSpreadsheet)
                    {
                        pResultsDocs.Add(dlgNBResults.PosteriorSpreadsheet);
                    }
                    // The output to plot is passed only when there is more than one dependent.
                    if (specs.FirstVariablesCount > 1)
                        dlgNBResults.set_OutputForPosteriorPlot(results.OutputForPosteriorPlot.ToString());
                    if (results.PosteriorPlot)
                    {
                        pResultsDocs.Add(dlgNBResults.PosteriorPlot);
                    }
                }
                #endregion

                #region Code Generators and PMML
                // The PMML text is read from item 1 of the PMML code generator documents even when
                // the PMML document was not requested, and handed to CreatePMMLNode.
                if (varCount > 0)
                {
                    if (results.PMML)
                    {
                        pResultsDocs.Add(dlgNBResults.CodeGeneratorPMML);
                    }
                    if (results.CPP)
                    {
                        pResultsDocs.Add(dlgNBResults.CodeGeneratorCLang);
                    }
                    if (results.SVB)
                    {
                        pResultsDocs.Add(dlgNBResults.CodeGeneratorSVB);
                    }

                    Report pmmlReport = ((StaDocuments)dlgNBResults.CodeGeneratorPMML)[1] as Report;
                    pmmlReport.SelectAll();
                    object pmml = pmmlReport.SelectionText;

                    CreatePMMLNode(DataMiner, pThisNode, ref pmml);
                }
                #endregion

                // Keeps the analysis object reachable up to this point so it is not collected
                // while its dialogs are still in use.
                System.GC.KeepAlive(analysis);
            }
            catch (Exception exc)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message.
                throw new Exception(exc.Message);
            }
            finally
            {
                // Forces a collection and waits for finalizers after every run, whether it
                // succeeded or failed, so released COM wrappers are finalized right away.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// The model placement in the workspace.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            // Placement scDMPlacementAnalysis is passed to the workspace as the node placement.
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }
        
    }
}
