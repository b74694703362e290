/*
 * Configures, runs and reports a Cox proportional-hazards survival analysis as a data-miner node.
 * The UI handlers edit the Specifications and Results held in the node's parameters. Several of
 * them open a temporary analysis through Analysis and StartupDialogComplete, wrap it in
 * AnalysisWrapper and pass it by ref to the native sta_cox.dll dialogs; Dispose then steps the
 * analysis back and closes it. Edit shows the view on a copy of Parameters and swaps the copy in
 * only when the dialog returns true. ExecuteModelBase rebuilds the analysis with the same
 * StartupDialogComplete and runs it. It applies the result options, adds each ticked report to the
 * results collection and turns at most one report, chosen by OutputDocumentType, into the
 * downstream output, then steps back and closes the analysis in its finally block.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using Microsoft.CSharp;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.CPH;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
using System.IO;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Cox Proportional Hazard Class
    /// </summary>
    [ComVisible(true),
     Guid("c9e2a493-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class CoxProportionalHazard : DataMinerModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.CPH.ICoxProportionalHazardModel
    {
        #region Native Methods

        /// <summary>
        /// Specify crossed or nested factors.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int CustomDesignDialog(ref Object analysis, ref Object outdesign);

        /// <summary>
        /// Specify functions of the covariates used in the time-dependent Cox regression model analysis.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int ExpressionSelectionDialog(ref Object analysis, ref Object names, ref Object expression);

        /// <summary>
        /// Obtain the number of regression coefficients before executing analysis.Run()
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GetDesignNumberOfCoefficientsBeforeRun(ref Object analysis);

        /// <summary>
        /// Obtain values from the tabular format dialog box.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int StartValueParametersDialog(ref Object analysis, ref Object inoutarrayStartValues, ref Object inputstringEditParameterStatusValues);

        /// <summary>
        /// Obtain linear combination of regression coefficients of a Cox regression model.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GrabLinearCombinationsDialog(ref Object analysis, ref Object linearcombination, int hwndParent);

        /// <summary>
        /// Find number of regression coefficients
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GetNumberOfDesignCoefficients(ref Object analysis);

        /// <summary>
        /// Find Sample covariate values
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GrabCovariatesDialog(ref Object analysis, ref Object covariatevalues, int hwndParent);

        /// <summary>
        /// Gets X and Y lists items for display on results page.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GetPlotListBoxesItems(ref Object analysis, ref Object xArray, ref Object yArray);

        /// <summary>
        /// Check Breslow flag.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int CheckBreslowFlag(ref Object analysis);

        /// <summary>
        /// Check Kaplan flag.
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int CheckKaplanFlag(ref Object analysis);

        /// <summary>
        /// Find number of factors
        /// </summary>
        [DllImport("sta_cox.dll")]
        public extern static int GetNumberOfFactors(ref Object analysis);

        #endregion

        /// <summary>
        /// This value selects which parent nodes are listed when naming the parent in the
        /// not-executed error.
        /// </summary>
        private const DMNodeType InputParentNodeTypes = DMNodeType.scDMAllNodeTypes;

        /// <summary>
        /// Parameters Wrapper.
        /// </summary>
        private ViewModel.Nodes.CPH.CoxProportionalHazard Parameters
        {
            // The cast throws if _Parameters holds any other view-model type. ExecuteModelBase
            // reads Specifications and Results through this property, and Edit replaces its value
            // after a confirmed dialog.
            get => (ViewModel.Nodes.CPH.CoxProportionalHazard)_Parameters;
            set => _Parameters = value;
        }       

        /// <summary>
        /// The Node Placement.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// COM Class id of the node.
        /// </summary>
        public string CLSID => "{c9e2a493-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// A new view-model object is built on every read, so each caller gets its own default
        /// parameters rather than a shared instance.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters => new ViewModel.Nodes.CPH.CoxProportionalHazard();

        /// <summary>
        /// Gets Comma seprated variables string in sta format to be used in macros.
        /// Wraps variables with apostrophe and/or escapes existent apostrophes if any.
        /// </summary>
        /// <param name="valueStr">Comma seprated variables string.</param>
        /// <returns>Variables string for macros.</returns>
        public string GenerateMacroString(string valueStr)
        {
            // retStr stays null when valueStr is null or empty, or when the input structure could
            // not be read, so callers get null rather than an empty string in those cases.
            string retStr = null;
            bool bTemp;
            // The input structure of source 1 is needed only to strip display formatting from each
            // variable name before it is tested.
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);

            if (!String.IsNullOrEmpty(valueStr) && pSpr != null)
            {
                // The names are split on the pipe character and empty pieces are dropped. For
                // example, "Age|Blood pressure||Sex" gives three names.
                string[] varNames = valueStr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                retStr = string.Empty;
                // Split never yields null, but the array can be empty for input such as "||". Then
                // the loop is skipped and retStr ends as two double-quote characters after the
                // wrapping below.
                if (varNames != null && varNames.Length > 0)
                {
                    // A name made only of ASCII letters, digits and underscores stays bare. Any
                    // other character, such as a space, hyphen or dot, causes the name to be
                    // wrapped in double quotes.
                    string pattern = "^[a-zA-Z0-9_]+$";
                    for (int i = 0; i < varNames.Length; i++)
                    {
                        var temp = varNames[i];
                        // Formatting is stripped and whitespace trimmed before the regex test, so
                        // padding around a name does not by itself force quoting.
                        temp = pSpr.StripFormatting(temp);
                        temp = temp.Trim();
                        // For example, "Age" matches and stays as it is, while "Blood pressure"
                        // fails the pattern and becomes "\"Blood pressure\"".
                        if (!System.Text.RegularExpressions.Regex.Match(temp, pattern).Success)
                        {
                            temp = string.Format(@"""{0}""", temp);
                        }
                        // Each name is followed by " | ", so after two names the text is Age |
                        // "Blood pressure" | with a trailing separator.
                        retStr = retStr + string.Format(@"{0} | ", temp);
                    }
                }

                // Trimming pipes and spaces from both ends removes the trailing separator, giving
                // Age | "Blood pressure". A leading quote character is not among the trimmed
                // characters, so it is kept.
                retStr = retStr.Trim('|', ' ');
                // The whole list is wrapped in one more pair of double quotes, giving "Age |
                // "Blood pressure"", with the inner quotes left as they are.
                retStr = string.Format(@"""{0}""", retStr);
            }
            return retStr;
        }

        //Gets number of design effects from given design effects string
        public int GetNumOfDesignEffects(string designEffectStr)
        {
            // The count is the number of pieces between plus signs. For example, "Age + Sex +
            // Age*Sex" gives 3. An empty string gives 1 because Split returns one empty piece, and
            // a null argument throws NullReferenceException.
            int iDesignEffects = 0;
            string[] effects = designEffectStr.Split('+');
            if (effects != null)
            {
                iDesignEffects = effects.Length;
            }
            return iDesignEffects;
        }

        //Generates cross design effects string from specified vars
        private string GenerateDefaultDesignEffects(CoxProportionalHazardSpecs specs)
        {
            // Builds a main-effects-only design from the selected covariates and then the factors,
            // joined by plus signs, with no interaction terms.
            string sCrossDesignEffects = string.Empty;

            if (specs.ThirdVariablesCount > 0)
            {
                // Covariates come first. For example, covariates Age and Weight with factor Sex
                // build "Age + Weight + Sex + " before the trailing separator is trimmed.
                var varArray = VariablesStringToArray(specs.ThirdVariableString);
                foreach (var item in varArray)
                {
                    sCrossDesignEffects = sCrossDesignEffects + string.Format("{0} + ", item);
                }
            }

            if (specs.FourthVariablesCount > 0)
            {
                // Factors are appended after the covariates in the same way, so the order of terms
                // in the design follows the two selection lists.
                var varArray = VariablesStringToArray(specs.FourthVariableString);
                foreach (var item in varArray)
                {
                    sCrossDesignEffects = sCrossDesignEffects + string.Format("{0} + ", item);
                }
            }

            // TrimEnd removes the final " + ". With neither covariates nor factors the result is
            // an empty string, which StartupDialogComplete treats as no design.
            sCrossDesignEffects = sCrossDesignEffects.TrimEnd('+', ' ');

            return sCrossDesignEffects;
        }

        //Resets variables specific settings when variables changes.
        public void ResetDataSpecificOnVars(CoxProportionalHazardSpecs specs, CoxProportionalHazardResults results)
        {
            // Codes and the reference category are values of the selected variables, so they are
            // cleared whenever the selection changes. event_SelectVariables calls
            // GetAnalysisDefaultValues right after this to refill them.
            specs.FactorCodes = null;
            specs.StrataCodes = null;
            specs.ReferenceCategory = null;
            // One specs notification is raised after all three spec fields are cleared, before any
            // results fields change.
            specs.NotifySpecs();

            // The linear combination and the covariate values were entered for the previous
            // design. Both are later checked against coefficient counts, so they are discarded
            // here rather than kept for a different design.
            results.SpecifyLinearCombination = null;
            results.SpecifyCovariateValueArray = null;
            results.CategorizeByStrata = false;
            results.MarkByStatus = false;
            results.XItems = null;
            results.YItems = null;
            // An index of -1 means no plot item is selected. ExecuteModelBase tries to restore a
            // plot selection only when SelectedItemXIndex is zero or more.
            results.SelectedItemXIndex = -1;
            results.SelectedItemYIndex = -1;
            results.SelectedItemX = null;
            results.SelectedItemY = null;
            results.MakeXHistogram = false;
            results.MakeXYScatterplot = false;
            // Both flags are reset to true so the survivor-function and code-generator options
            // stay available until the next run recomputes them from the native checks.
            results.CheckBreslowFlag = true;
            results.CheckKaplanFlag = true;
            // -1 marks the factor count as unknown until ExecuteModelBase sets it from
            // GetNumberOfFactors after a run.
            results.NumOfFactors = -1;
            // The three results tabs are notified only after every results field above has been
            // reset.
            results.NotifyResidualsSpreadsheet();
            results.NotifySurviorFunctionTab();
            results.NotifyCodeGeneratorTab();
        }

        //Gets default analysis values for specified parameters when variables changes
        private void GetAnalysisDefaultValues(CoxProportionalHazardSpecifications specs)
        {
            // Opens a throwaway Cox analysis on the input structure only to read the factor codes,
            // strata codes and reference category that the analysis proposes for the current
            // selection. Nothing is run.
            Analysis analysis = null;
            try
            {
				bool bTemp = false;
				// Source index 1 is the node's first input. The flag returned through bTemp is not
				// consulted here.
				InputDescriptor inputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bTemp);
				analysis = (Analysis)ThisNodePtr.Application.Analysis(AnalysisIdentifier.idSurvivalTechniquesCox, inputData);
                STACoxPH.CoxPHStartup result = (STACoxPH.CoxPHStartup)analysis.Dialog;
                // Only the first true input type, checked in the order survival time, survival
                // time with time covariates, counting process, is set. If none is true, none is
                // set.
                if (specs.InputTypeSurvivalTime)
                {
                    result.InputTypeSurvivalTime = 1;
                }
                else if (specs.InputTypeSurvivalTimeWithTimeCov)
                {
                    result.InputTypeSurvivalTimeWithTimeCov = 1;
                }
                else if (specs.InputTypeCountingProcess)
                {
                    result.InputTypeCountingProcess = 1;
                }
                // The variables are passed to the startup dialog before any code is read, and the
                // codes are read only afterwards.
                result.set_Variables(specs.VariablesForMacro(false));
                if (specs.FourthVariablesCount > 0)
                {
                    // Factor codes are read only when at least one factor is selected. Otherwise
                    // FactorCodes keeps the null set by ResetDataSpecificOnVars.
                    specs.FactorCodes = result.get_FactorCodes();
                    specs.ReferenceCategory = result.get_ReferenceCategory();
                }
                if (specs.SixthVariablesCount > 0)
                {
                    // When both factors and strata are selected, this later read overwrites
                    // ReferenceCategory, so the value from the strata step is the one kept.
                    specs.StrataCodes = result.get_StrataCodes();
                    specs.ReferenceCategory = result.get_ReferenceCategory();
                }
            }
            catch
            { }
            finally
            {
                // Any failure above is swallowed and leaves the specs as ResetDataSpecificOnVars
                // cleared them. Close is still attempted, and any error from Close is swallowed
                // too.
                if (analysis != null)
                {
                    try { analysis.Close(); } catch { }
                }
            }
        }

        #region Analysis Startup Dialog Events Handlers
        //Valid string checks on the basis of string length
        private bool IsObjectStringSpecified(object o)
        {
            // True only for a non-empty string. For example, null, the integer 5 and "" all give
            // false, while "Age*Sex" gives true.
            if (o != null && o is string && !string.IsNullOrEmpty(o as string))
            {
                return true;
            }
            return false;
        }

        //Checks whether any of the selected variables is present in the given variable list
        private static bool SelectionOverlaps(string[] selectedVariables, string[] variableList)
        {
            // Compares every selected name with every listed name using ordinal, case-sensitive
            // equality and stops at the first match. "age" and "Age" do not count as overlapping,
            // and an empty array on either side gives false.
            foreach (var item1 in selectedVariables)
            {
                foreach (var item2 in variableList)
                {
                    if (item2 == item1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //Event on variable selection.
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Handles the main variable-selection button. It shows the native selection dialog,
            // stores the chosen lists in specs, rebuilds the default design and refreshes the
            // value-dependent settings.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = e.Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;

			bool bTemp = false;
			InputSpreadsheet pSpr;

			CoxProportionalHazardSpecifications specs = parameters.Specifications;
            CoxProportionalHazardResults results = parameters.Results;

            // With no input source connected the handler does nothing and shows no message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // If the input structure cannot be read, an error is shown and the specs are
                    // left unchanged.
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);
                }
                catch (Exception)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count is the upper limit for the multi-select lists in the dialogs
                // below.
                int numVars = pSpr.NumberOfVariables;
                // The native dialog is parented to the WPF window that contains the clicked
                // element, using that window's Win32 handle.
                IntPtr analysisWindow = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // The current selections go into object locals because the dialogs take them by
                // ref and return the user's choices through them.
                object oFirstVariables = specs.FirstVariableString;
                object oSecondVariables = specs.SecondVariableString;
                object oThirdVariables = specs.ThirdVariableString;
                object oFourthVariables = specs.FourthVariableString;
                object oFifthVariables = specs.FifthVariableString;
                object oSixthVariables = specs.SixthVariableString;
                // The censoring selection is captured before the dialog so that a change to it can
                // be detected afterwards.
                int[] priorFifthVariableSelection = VariablesStringToIntegerArray(specs.FifthVariableString);
                // Counting-process input needs separate start and stop time variables, so it uses
                // the six-list dialog. The other input types use the five-list dialog below.
                if (specs.InputTypeCountingProcess)
                {
                    // Each list takes a title, a variable type, a minimum and a maximum count.
                    // Start, stop and censoring take exactly one variable, covariates and factors
                    // take zero up to numVars, and strata take zero or one.
                    if (DataMinerHelper.VarSelDialog6(ThisNodePtr,
                                                 1,
                                                 (int)analysisWindow,
                                                 FLAGFOR_VARIABLE_DIALOG,
                                                 false,
                                                 null,
                                                 Model.Support.Resource.ID_CPH_TITLE,
                                                 Model.Support.Resource.ID_VARSEL_START,
                                                 (short)DMVariableType.dmVarContinious,
                                                 1,
                                                 1,
                                                 ref oFirstVariables,
                                                 Model.Support.Resource.ID_VARSEL_STOP,
                                                 (short)DMVariableType.dmVarContinious,
                                                 1,
                                                 1,
                                                 ref oSecondVariables,
                                                 Model.Support.Resource.ID_VARSEL_COVARIATES,
                                                 (short)DMVariableType.dmVarContinious,
                                                 0,
                                                 numVars,
                                                 ref oThirdVariables,
                                                 Model.Support.Resource.ID_VARSEL_FACTORS,
                                                 (short)DMVariableType.dmVarCategorical,
                                                 0,
                                                 numVars,
                                                 ref oFourthVariables,
                                                 Model.Support.Resource.ID_VARSEL_CENSORING,
                                                 (short)DMVariableType.dmVarCategorical,
                                                 1,
                                                 1,
                                                 ref oFifthVariables,
                                                 Model.Support.Resource.ID_VARSEL_STRATA,
                                                 (short)DMVariableType.dmVarCategorical,
                                                 0,
                                                 1,
                                                 ref oSixthVariables))
                    {
                        // The codes for complete and censored responses are values of the
                        // censoring variable, so they are cleared when its index list changes. For
                        // example, prior [5] and new [7] clear them, and [5] and [5] keep them. If
                        // either list is null, the codes are kept.
                        int[] latestFifthVariableSelection = oFifthVariables == null ? null : VariablesStringToIntegerArray(oFifthVariables as string);
                        if (latestFifthVariableSelection != null && priorFifthVariableSelection != null)
                        {
                            if (!latestFifthVariableSelection.SequenceEqual(priorFifthVariableSelection))
                            {
                                specs.CodeForCompleteResponses = null;
                                specs.CodeForCensoredResponses = null;
                            }
                        }

                        // The display is reset before the new strings are assigned.
                        specs.ResetDisplayOnVariableSelection();

                        // Cancelling the dialog skips this whole block, so the stored selection
                        // changes only after a confirmed dialog.
                        specs.FirstVariableString = oFirstVariables as string;
                        specs.SecondVariableString = oSecondVariables as string;
                        specs.ThirdVariableString = oThirdVariables as string;
                        specs.FourthVariableString = oFourthVariables as string;
                        specs.FifthVariableString = oFifthVariables as string;
                        specs.SixthVariableString = oSixthVariables as string;

                        string startTitle = Model.Support.Resource.ID_COX_START;
                        string endTitle = Model.Support.Resource.ID_COX_STOP;
                        string messageFormat = "{0}: {1}, {2}: {3}";
                        string message = string.Format(messageFormat,
                                                        startTitle,
                                                        VariablesStringToArray(specs.FirstVariableString)[0],
                                                        endTitle,
                                                        VariablesStringToArray(specs.SecondVariableString)[0]);

                        // Any custom design is replaced by the default main-effects design for the
                        // new variables. UBound4Effects2Force takes its term count, for example 3
                        // for "Age + Weight + Sex".
                        string designEffectSting = GenerateDefaultDesignEffects(specs);
                        specs.DesignEffects = designEffectSting;
                        specs.UBound4Effects2Force = GetNumOfDesignEffects(designEffectSting);

                        // Without a strata variable, categorizing plots by strata is turned off.
                        if (specs.SixthVariablesCount == 0)
                        {
                            results.CategorizeByStrata = false;
                        }

                        // The order matters. Resetting first and then reading defaults leaves
                        // fresh codes in place, whereas the reverse order would wipe the defaults
                        // just read.
                        ResetDataSpecificOnVars(specs, results);
                        GetAnalysisDefaultValues(specs);
                    }
                }
                else
                {
					// The dialog repeats until the survival-time list holds 1, 2 or 6 variables.
					// Cancelling returns at once with the specs untouched. The ref objects keep
					// the last entries, so each retry reopens with them.
					while(true)
					{
						// The survival list accepts 1 to numVars variables here. The allowed
						// counts of 1, 2 or 6 are checked after the dialog closes.
						if(! DataMinerHelper.VarSelDialog5(ThisNodePtr,
													1,
													(int)analysisWindow,
													FLAGFOR_VARIABLE_DIALOG,
													false,
													null,
													Model.Support.Resource.ID_CPH_TITLE,
													Model.Support.Resource.ID_VARSEL_SURVIVAL_1_2_6,
													(short)DMVariableType.dmVarContinious,
													1,
													numVars,
													ref oFirstVariables,
													Model.Support.Resource.ID_VARSEL_COVARIATES,
													(short)DMVariableType.dmVarContinious,
													0,
													numVars,
													ref oThirdVariables,
													Model.Support.Resource.ID_VARSEL_FACTORS,
													(short)DMVariableType.dmVarCategorical,
													0,
													numVars,
													ref oFourthVariables,
													Model.Support.Resource.ID_VARSEL_CENSORING,
													(short)DMVariableType.dmVarCategorical,
													1,
													1,
													ref oFifthVariables,
													Model.Support.Resource.ID_VARSEL_STRATA,
													(short)DMVariableType.dmVarCategorical,
													0,
													1,
													ref oSixthVariables	))
						{ return; }

						// The censoring comparison runs on every confirmed pass, including one
						// later rejected for its survival count, so the codes can be cleared
						// before the loop repeats.
						int[] latestFifthVariableSelection = oFifthVariables == null ? null : VariablesStringToIntegerArray(oFifthVariables as string);
						if (latestFifthVariableSelection != null && priorFifthVariableSelection != null)
						{
							if (!latestFifthVariableSelection.SequenceEqual(priorFifthVariableSelection))
							{
								specs.CodeForCompleteResponses = null;
								specs.CodeForCensoredResponses = null;
							}
						}

						// For example, three survival variables show the error and reopen the
						// dialog, while two are accepted and end the loop.
						int iSelectedSurvivalVars = NumberOfVariablesSpecifiedBy(oFirstVariables);
						if (iSelectedSurvivalVars == 1 || iSelectedSurvivalVars == 2 || iSelectedSurvivalVars == 6)
						{
							break;
						}
						else
						{
							ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSSURVIVALVARIABLESELECTION);
						}
					}

					// Reached only after a confirmed dialog with a valid survival count. The steps
					// that follow match the counting-process branch apart from the start and stop
					// strings.
					specs.ResetDisplayOnVariableSelection();

                    specs.FirstVariableString = oFirstVariables as string;
                    specs.ThirdVariableString = oThirdVariables as string;
                    specs.FourthVariableString = oFourthVariables as string;
                    specs.FifthVariableString = oFifthVariables as string;
                    specs.SixthVariableString = oSixthVariables as string;

                    // Rebuilds the default design and its term count from the new covariates and
                    // factors, replacing any custom design.
                    string designEffectSting = GenerateDefaultDesignEffects(specs);
                    specs.DesignEffects = designEffectSting;
                    specs.UBound4Effects2Force = GetNumOfDesignEffects(designEffectSting);

                    if (specs.SixthVariablesCount == 0)
                    {
                        results.CategorizeByStrata = false;
                    }

                    // Same order as in the counting-process branch: clear value-dependent settings
                    // first, then read the analysis defaults.
                    ResetDataSpecificOnVars(specs, results);
                    GetAnalysisDefaultValues(specs);
                }
            }
        }
       


        //Code selection for variables
        public void _Parameters__SelectGroup1CodeSelection(object sender, EventArgs e)
        {
            // Lets the user choose the code of the censoring variable that marks complete
            // responses. The censored-responses handler below follows the same steps.
            bool bTemp;
            // The input structure is needed so that Selectcode can map the censoring variable's
            // name to its column number.
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);

            // The cast chain assumes the event arguments are ViewModelEventArgs that carry the Cox
            // view-model.
            CoxProportionalHazardSpecifications specs = (((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard).Specifications;

            // With no censoring variable there are no codes to choose, so the handler returns
            // without a message.
            if (specs.FifthVariablesCount == 0) { return; }
            string varName = null;
            try
            {
                // Only the first name in the censoring list is used. Any parse failure is shown
                // under the invalid-selection message, and the handler returns.
                varName = VariablesStringToArray(specs.FifthVariableString)[0];
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, message);
                return;
            }
            // Selectcode returns null when the dialog is cancelled, so the existing code is kept
            // in that case.
            string newCodeString = Selectcode(varName, specs.CodeForCompleteResponses, pSpr, parentWindow);
            if (newCodeString != null)
            {
                specs.CodeForCompleteResponses = newCodeString;
            }
        }

        //Code selection for variables
        public void _Parameters__SelectGroup2CodeSelection(object sender, EventArgs e)
        {
            bool bTemp;
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);

            CoxProportionalHazardSpecifications specs = (((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard).Specifications;

            if (specs.FifthVariablesCount == 0) { return; }
            string varName = null;
            try
            {
                varName = VariablesStringToArray(specs.FifthVariableString)[0];
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, message);
                return;
            }
            // Same flow as the complete-responses handler. Only the property that seeds the dialog
            // and receives the result differs.
            string newCodeString = Selectcode(varName, specs.CodeForCensoredResponses, pSpr, parentWindow);
            if (newCodeString != null)
            {
                specs.CodeForCensoredResponses = newCodeString;
            }
        }

        /// <summary>
        /// Opens the code-selection dialog for one named variable and returns the chosen code
        /// string, or null when the user cancels.
        /// </summary>
        private string Selectcode(string var, string code, InputSpreadsheet pSpr, System.Windows.Window parent)
        {
            //retrieving selected variables......
            int numVars = pSpr.NumberOfVariables;
            // Single-element arrays are used because the codes of exactly one variable are chosen.
            int[] ids = new int[1];
            int[] idstype = new int[1];

            // Columns are scanned from 1 to numVars and compared by stripped name, ordinal and
            // case-sensitive, stopping at the first match. If nothing matches, ids[0] stays 0.
            for (int i = 1; i <= numVars; i++)
            {
                var varName = pSpr.StripFormatting(pSpr[i]);
                if (string.Compare(varName, var) == 0)
                {
                    ids[0] = i;
                    break;
                }
            }
            
            // The per-variable bounds arrays match the length of ids and are both set to 1 here.
            // The factor handler passes 2 and 500 for the same arguments.
            int[] mins = new int[ids.Length];
            int[] maxs = new int[ids.Length];
            mins[0] = 1;
            maxs[0] = 1;
            string title = Model.Support.Resource.ID_COX_SELECTCODETITLE;
            string returnVal = null;
            IntPtr hwnd = new WindowInteropHelper(parent).Handle;
            // The existing code is passed by ref so the dialog opens with it and writes back the
            // user's choice.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                    (int)DataSourceIndexMap.Default_CaseWise,
                                                    (int)hwnd,
                                                    title,
                                                    (short)DataSourceGroup.MatrixGroup1,
                                                    ids,
                                                    mins,
                                                    maxs,
                                                    Int32.MinValue,
                                                    Int32.MaxValue,
                                                    ref code))
            {
                // The updated code is returned only when the dialog reports success. A cancelled
                // dialog returns null even though code may have been passed in.
                returnVal = code;
            }
            return returnVal;
        }

        //Code selection for variables
        public void _Parameters__FactorCodesSelection(object sender, EventArgs e)
        {
            bool bTemp;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, (int)DataSourceIndexMap.Default_CaseWise, out bTemp);

            // Lets the user choose the codes of every selected factor, seeded with the current
            // FactorCodes.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr parentHandle = new WindowInteropHelper(parentWindow).Handle;

            CoxProportionalHazardSpecifications specs = parameters.Specifications;
            CoxProportionalHazardResults results = parameters.Results;

            string factorStr = specs.FactorCodes;

            //retrieving selected variables......
            int[] ids = null;

            try
            {
                // Factor column indices come from the stored factor string. An empty result is
                // turned into an exception so that it goes through the same message path as a
                // parse failure.
                ids = VariablesStringToIntegerArray(specs.FourthVariableString);
                if (ids == null || ids.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, message);
                return;
            }
            
            // Every factor gets the same bounds, 2 and 500. For example, two factors give mins [2,
            // 2] and maxs [500, 500].
            int[] mins = new int[ids.Length];
            SupportFunctions.Populate(mins, 2);
            int[] maxs = new int[ids.Length];
            SupportFunctions.Populate(maxs, 500);
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                        (int)DataSourceIndexMap.Default_CaseWise,
                                                        (int)parentHandle,
                                                        Model.Support.Resource.ID_CODEDLGTITLE_FACTORCODES,
                                                        (short)DataSourceGroup.MatrixGroup1,
                                                        ids,
                                                        mins,
                                                        maxs,
                                                        Int32.MinValue,
                                                        Int32.MaxValue,
                                                        ref factorStr))
            {
                // New factor codes change what the next run can report, so the Breslow and Kaplan
                // flags return to true and the three results tabs are notified.
                specs.FactorCodes = factorStr;
                results.CheckBreslowFlag = true;
                results.CheckKaplanFlag = true;
                results.NotifyResidualsSpreadsheet();
                results.NotifySurviorFunctionTab();
                results.NotifyCodeGeneratorTab();
            }
        }

        //Custom design
        public void _Parameters__CustomizeDesignSelection(object sender, EventArgs e)
        {
			ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
            CoxProportionalHazardSpecifications specs = parameters.Specifications;
            CoxProportionalHazardResults results = parameters.Results;
            // The convergence criterion must lie in the range 1 to 12, the same range that
            // StartupDialogComplete enforces by throwing. Checking it first lets the user see a
            // message instead of getting a null analysis.
            if (specs.ConvergenceCriterionNumUpDown >= 1 && specs.ConvergenceCriterionNumUpDown <= 12)
            {
                // The temporary analysis is built on at most 1500 cases. It is null when the input
                // could not be prepared, because Analysis swallows errors.
                AnalysisWrapper analysis = Analysis(e, 1500);
                if (analysis == null) { return; }

                STACoxPH.CoxPHStartup result = analysis.Analysis.Dialog as STACoxPH.CoxPHStartup;
                // The stored design is written to the startup dialog before the native editor
                // opens. StartupDialogComplete has already put the default design in place when
                // none was stored.
                if (specs.DesignEffects != null && !string.IsNullOrEmpty(specs.DesignEffects as string))
                {
                    result.set_DesignEffects(specs.DesignEffects);
                }

                try
                {
                    Object tempAnalsis = (Object)analysis.Analysis;
                    Object designEffects = specs.DesignEffects;

                    // The native editor returns 0 when the user accepts, and designEffects then
                    // holds the new design.
                    if (CustomDesignDialog(ref tempAnalsis, ref designEffects) == 0)
                    {
                       specs.DesignEffects = designEffects;
                        // Formatting the object turns null into an empty string before counting.
                        // For example, "Age + Sex + Age*Sex" sets UBound4Effects2Force to 3.
                        string designEffectSting = string.Format("{0}", designEffects);

                        specs.UBound4Effects2Force = GetNumOfDesignEffects(designEffectSting);
                        // Plot selections from the previous run refer to the old design, so they
                        // are cleared. Codes and the linear combination are left as they are.
                        ResetResultsPlotsOptions(results);
                    }
                }
                catch (Exception ex)
                { ModelBase.ShowErrorMessage(ex.Message); }
                finally
                {
                    // Dispose steps the analysis back from results if needed and closes it, even
                    // when the native call threw.
                    analysis.Dispose();
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
            }
        }

        //Code selection for stratas
        public void _Parameters__StrataCodesSelection(object sender, EventArgs e)
        {
            bool bTemp;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, (int)DataSourceIndexMap.Default_CaseWise, out bTemp);

            // Lets the user choose the codes of the single strata variable, seeded with the
            // current StrataCodes.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr parentHandle = new WindowInteropHelper(parentWindow).Handle;

            CoxProportionalHazardSpecifications specs = parameters.Specifications;

            // The convergence range is checked here as in the other handlers, although this
            // handler builds no analysis.
            if (specs.ConvergenceCriterionNumUpDown < 1 || specs.ConvergenceCriterionNumUpDown > 12) 
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                return;
            }

            string strataStr = specs.StrataCodes; //specified string is only one variable.
            int[] ids = null;

            try
            {
                ids = VariablesStringToIntegerArray(specs.SixthVariableString);
                if (ids == null || ids.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, message);
                return;
            }

            // Only the first strata index is kept, matching the strata list's limit of one
            // variable.
            ids = new int[] { ids[0] };
            int[] maxs = new int[ids.Length];
            SupportFunctions.Populate(maxs, 500);
            // This call passes the minimum as the single value 2 rather than as an array, with a
            // maximum of 500 for the one variable.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                        (int)DataSourceIndexMap.Default_CaseWise,
                                                        (int)parentHandle,
                                                        Model.Support.Resource.ID_CODEDLGTITLE_STRATACODES,
                                                        (short)DataSourceGroup.MatrixGroup1,
                                                        ids,
                                                        2,
                                                        maxs,
                                                        Int32.MinValue,
                                                        Int32.MaxValue,
                                                        ref strataStr))
            {
                // A cancelled dialog leaves StrataCodes unchanged.
                specs.StrataCodes = strataStr;
            }
        }

        //Expressions selection
        public void _Parameters__ExpressionsSelection(object sender, EventArgs e)
        {
            // Opens the native editor for time-dependent covariates and stores the names and
            // expressions it returns.
            CoxProportionalHazardSpecifications specs = (((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard).Specifications;

            if (specs.ConvergenceCriterionNumUpDown < 1 || specs.ConvergenceCriterionNumUpDown > 12)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                return;
            }

            // Built on at most 1500 cases. A null result means the input could not be prepared,
            // and the handler returns quietly.
            AnalysisWrapper analysis = Analysis(e, 1500);
            if (analysis == null) { return; }

            var ss = analysis.Analysis.Dialog;
            try
            {
                Object tempAnalysis = (Object)analysis.Analysis;

                // Names and expression start as empty strings and are filled by the native dialog
                // on acceptance.
                Object names = string.Empty;
                Object expression = string.Empty;

                //retrieving and setting user input.
                if (ExpressionSelectionDialog(ref tempAnalysis, ref names, ref expression) == 0)
                {
                    // Both values are stored as objects. StartupDialogComplete passes them on only
                    // for survival-time-with-time-covariates input and only when the names form a
                    // non-empty string.
                    specs.TimeDependentCovariateNames = names;
                    specs.TimeDependentCovariateExpressions = expression;
                }
            }
            catch (Exception ex)
            { ModelBase.ShowErrorMessage(ex.Message); }
            finally
            {
                analysis.Dispose();
            }
        }

        //Reset results plots options
        private void ResetResultsPlotsOptions(CoxProportionalHazardResults results)
        {
            // Clears only the plot-related results options, which is a subset of what
            // ResetDataSpecificOnVars resets. Codes, the linear combination and the Breslow and
            // Kaplan flags are kept.
            results.CategorizeByStrata = false;
            results.MarkByStatus = false;
            results.XItems = null;
            results.YItems = null;
            results.SelectedItemXIndex = -1;
            results.SelectedItemYIndex = -1;
            results.SelectedItemX = null;
            results.SelectedItemY = null;
            results.MakeXHistogram = false;
            results.MakeXYScatterplot = false;
        }

        //Select reference categories
        public void _Parameters__SetReferenceCategorySelection(object sender, EventArgs e)
        {
            bool bTemp;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, (int)DataSourceIndexMap.Default_CaseWise, out bTemp);

            // Lets the user pick the reference category for each selected factor, seeded with the
            // current ReferenceCategory.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
            CoxProportionalHazardSpecifications specs = parameters.Specifications;
            CoxProportionalHazardResults results = parameters.Results;

            string RefCategoryStr = specs.ReferenceCategory;

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr parentHandle = new WindowInteropHelper(parentWindow).Handle;

            //retrieving selected variables......
            int[] ids = null;

            try
            {
                // Like the factor-code handler, it needs at least one factor index and otherwise
                // shows the invalid-selection message.
                ids = VariablesStringToIntegerArray(specs.FourthVariableString);
                if (ids == null || ids.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, message);
                return;
            }



            // Each factor gets bounds of 1 and 1. For example, three factors give mins [1, 1, 1]
            // and maxs [1, 1, 1].
            int[] mins = new int[ids.Length];
            SupportFunctions.Populate(mins, 1);
            int[] maxs = new int[ids.Length];
            SupportFunctions.Populate(maxs, 1);

            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                (int)DataSourceIndexMap.Default_CaseWise,
                                                (int)parentHandle,
                                                Model.Support.Resource.ID_COX_SETREFERENCECAT_WINCAPTION,
                                                (short)DataSourceGroup.MatrixGroup1,
                                                ids,
                                                mins,
                                                maxs,
                                                Int32.MinValue,
                                                Int32.MaxValue,
                                                ref RefCategoryStr))
            {
                // The new category replaces the old one and the plot options are cleared.
                // StartupDialogComplete passes ReferenceCategory on only with sigma-restricted or
                // reference coding.
                specs.ReferenceCategory = RefCategoryStr;
                ResetResultsPlotsOptions(results);
            }
        }

        public void _Parameters__SubjectSelection(object sender, EventArgs e)
        {
            // Picks at most one categorical subject variable for the robust variance estimator. It
            // rejects any subject already used as a time, covariate, factor or strata variable.
            CoxProportionalHazardSpecifications specs = (((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard).Specifications;
            bool bTemp = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pSpr;
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);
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

				int numVars = pSpr.NumberOfVariables;

				// The current subject list seeds the dialog and receives the user's indices
				// through the ref argument.
				Object parameters = specs.SubjectVariableList;

                Window parentWindow;
                IntPtr parentHandle;

                parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
                parentHandle = new WindowInteropHelper(parentWindow).Handle;

                int[] variableIndexes = null;

                // The loop ends by cancelling, which returns without changes, or by an accepted
                // selection that passes every overlap check.
                while (true)
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    (int)DataSourceIndexMap.Default_CaseWise,
                                                    (int)parentHandle,
                                                    (short)DMVariableType.dmVarCategorical,
                                                    null,
                                                    Model.Support.Resource.ID_COX_SELECTSUBJECT_WINCAPTION,
                                                    Model.Support.Resource.ID_COX_SELECTSUBJECT_WINLABEL,
                                                    0,
                                                    0,
                                                    1,
                                                    ref parameters))
                    {
                        return;
                    }

                    // A null selection object after a confirmed dialog skips the break, so the
                    // dialog simply opens again.
                    if (parameters != null)
                    {
                        // Indices are turned into names so that they can be compared with the
                        // stored variable strings, which hold names.
                        variableIndexes = SupportFunctions.ConvertToArray<int>(parameters);
                        int numOfVariablesSelected = variableIndexes.Length;

                        string[] selectedVariables = null;
                        if (numOfVariablesSelected > 0)
                        {
                            selectedVariables = VariableIndexesToVariableNames(variableIndexes, pSpr, (int)DataSourceGroup.MatrixGroup1);
                        }
                        // An empty selection skips every overlap check and is accepted, which
                        // clears the subject list below.
                        if (selectedVariables != null && selectedVariables.Length > 0)
                        {
                            //validation on overlapped variables for this dialog and other dialogs
                            //Check if there are duplicate variable name selections
                            if (specs.FirstVariablesCount > 0)
                            {
                                string[] firstVariableList = VariablesStringToArray(specs.FirstVariableString);
                                if (SelectionOverlaps(selectedVariables, firstVariableList))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSUBJECTTIME);
                                    continue;
                                }
                            }
                            if (specs.SecondVariablesCount > 0)
                            {
                                string[] secondVariableList = VariablesStringToArray(specs.SecondVariableString);
                                if (SelectionOverlaps(selectedVariables, secondVariableList))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSUBJECTTIME);
                                    continue;
                                }
                            }
                            if (specs.ThirdVariablesCount > 0)
                            {
                                string[] thirdVariableList = VariablesStringToArray(specs.ThirdVariableString);
                                if (SelectionOverlaps(selectedVariables, thirdVariableList))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSUBJECTCOVARIATE);
                                    continue;
                                }
                            }
                            if (specs.FourthVariablesCount > 0)
                            {
                                string[] fourthVariableList = VariablesStringToArray(specs.FourthVariableString);
                                if (SelectionOverlaps(selectedVariables, fourthVariableList))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSUBJECTFACTOR);
                                    continue;
                                }
                            }
                            if (specs.SixthVariablesCount > 0)
                            {
                                string[] sixthVariableList = VariablesStringToArray(specs.SixthVariableString);
                                if (SelectionOverlaps(selectedVariables, sixthVariableList))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROR_COXPROPORTIONALHAZARDSUBJECTSTRATA);
                                    continue;
                                }
                            }
                        }
                        break;
                    }
                }

                // Stored as names. StartupDialogComplete converts the name back to a column index
                // only when the robust estimator is on and exactly one subject is stored.
                specs.SubjectVariableList = VariableIndexesToVariableNames(variableIndexes, pSpr, (int)DataSourceGroup.MatrixGroup1);
            }
            else
            {
                // This message covers the case of no input source, reusing the structure error
                // text.
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        //Save aditional variables to results spreadsheet
        public void _Parameters__SaveResidualsAndPredictedValues(object sender, EventArgs e)
        {
            // Lets the user choose which input variables are saved alongside the residuals and
            // predicted values.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
            bool bTemp = false;

            InputSpreadsheet pSpr;
            CoxProportionalHazardResults results = parameters.Results;

            Window parentWindow;
            try
            {
                // The sender is first treated as routed event arguments and its original source is
                // used. If that cast fails, the sender itself is taken as the element inside the
                // window.
                parentWindow = ModelBase.FindParent<Window>((FrameworkElement)((RoutedEventArgs)sender).OriginalSource);
            }
            catch
            {
                parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            }

            IntPtr parentHandle = new WindowInteropHelper(parentWindow).Handle;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);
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

                int numVars = pSpr.NumberOfVariables;
                // The saved serialization seeds the dialog, which accepts from 1 up to numVars
                // variables.
                Object resultsVariables = results.VariablesSerialization;

                if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                                    (int)DataSourceIndexMap.Default_CaseWise,
                                                    (int)parentHandle,
                                                    (short)DMVariableType.dmVarCategorical,
                                                    null,
                                                    Model.Support.Resource.ID_SELECTVARIABLESTOSAVEWITHRESIDUALSDIALOGTITLE,
                                                    Model.Support.Resource.ID_VARIABLESVAR,
                                                    0,
                                                    1,
                                                    numVars,
                                                    ref resultsVariables))
                {
                    // The chosen indices are stored as names. ExecuteModelBase saves the variables
                    // only when this list is non-empty.
                    int[] variableIndexes = SupportFunctions.ConvertToArray<int>(resultsVariables);
                    results.ResultsVariablesList = VariableIndexesToVariableNames(variableIndexes, pSpr, (int)DataSourceGroup.MatrixGroup1);
                }
                else
                {
                    // Cancelling turns the save option off, so a run does not try to save without
                    // a chosen variable list.
                    results.SaveResidualsAndPredictedValues = false;
                }
            }        
        }
        #endregion

        #region Spreadsheet to DMNodeHelper methods
        
        //Gets InputSpreadsheet object based on type.
        private InputSpreadsheet GetInputDatasetforAutomationFunctions(ViewModel.Nodes.CPH.CoxProportionalHazard parameters, bool bCompleteData, bool bOriginal, int iMaxCases)
        {
            // Prepares the input spreadsheet used by the temporary analyses, optionally reduced to
            // a case subset. It returns null after reporting a problem, or silently when there is
            // no helper or no input source.
            if (DataMinerHelper == null) return null;
            bool bTemp = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pSpr;
                try
                {
                    // Any error from the helper leaves pSpr null and bTemp false, so the checks
                    // below decide which message is shown.
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTemp);
                }
                catch
                {
                    pSpr = null;
                }

                // When complete data is required and the helper reported false, the user is asked
                // to execute the parent node, which is named from parent index 1. This check comes
                // first, so a failed read with complete data required shows this message rather
                // than the structure error.
                if (bCompleteData == true && bTemp == false)
                {
                    ModelBase.ShowErrorMessage(string.Format(ErrorMessages.ERROR_EXECUTEPARENTNODETOEDITCHILDNODE, ThisNodePtr.get_ParentNodes(InputParentNodeTypes)[1].Name, ThisNodePtr.Name));
                    return null;
                }

                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return null;
                }

                if (parameters != null)
                {
                    if (parameters.SelectionConditions != null)
                    {
                        // A subset is taken only when a selection-conditions object exists and is
                        // disabled. A missing object or enabled conditions return the full
                        // structure.
                        if (parameters.SelectionConditions.Enabled == false)
                        {
                            // With bOriginal true, a subset is taken only when the input has more
                            // cases than iMaxCases.
                            if (bOriginal == false || iMaxCases < pSpr.NumberOfCases)
                            {
                                // For example, iMaxCases 1500 with 4000 cases gives "1-1500", and
                                // 1000 cases give "1". The range is passed only when bCompleteData
                                // is false; otherwise an empty string goes in its place.
                                string sampleFlag = iMaxCases < pSpr.NumberOfCases ? string.Format("1-{0}", iMaxCases) : "1";
                                Spreadsheet subspr = pSpr.get_SubsetEx("*", true, false, string.Empty, bCompleteData ? string.Empty : sampleFlag, string.Empty, string.Empty) as Spreadsheet;
                                // The subset takes the source's name, so it keeps the input's name
                                // in the analysis.
                                subspr.Name = pSpr.Name;
                                return subspr as InputSpreadsheet;
                            }
                        }
                    }
                }

                return pSpr;

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Owns one analysis and unwinds it on Dispose. An analysis on its results dialog is
        /// stepped back, and one on its startup dialog is closed and released.
        /// </summary>
        private class AnalysisWrapper : IDisposable
        {
            private bool m_bDisposed;
            private _Analysis m_Analysis;

            internal _Analysis Analysis { get => m_Analysis; set => m_Analysis = value; }

            internal AnalysisWrapper(_Analysis analysis)
            {
                Analysis = analysis;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            // Implementation of dispose pattern.
            protected virtual void Dispose(bool disposing)
            {
                // A second Dispose after a successful close does nothing.
                if (m_bDisposed)
                    return;
                // A run leaves the analysis on its results dialog. GoBack comes first so that the
                // startup check below can close the analysis in the same call.
                if (Analysis.Dialog is STACoxPH.CoxPHResults)
                    Analysis.GoBack();
                if (Analysis.Dialog is STACoxPH.CoxPHStartup)
                {
                    Analysis.Close();
                    Analysis = null;
                }
                // The disposed flag is set only after the analysis was closed. If the dialog was
                // of neither type, the wrapper stays open and the finalizer repeats the unwinding.
                if (Analysis == null)
                    m_bDisposed = true;
            }

            ~AnalysisWrapper()
            {
                // Runs only when Dispose has not already suppressed finalization, that is, when it
                // was never called or never completed.
                Dispose(true);
            }
        }
        //General Analysis startup window

        /// <summary>
        /// Returns Analysis object by creating input desricptor with dialog open and with consideration of case weight, selectin conditions
        /// </summary>
        /// <param name="e">Event arguments holding the Cox proportional hazard model parameters</param>
        /// <param name="iMaxCases">Maximum number of cases to use</param>
        /// <returns>Analysis object or null if Exception occurred.</returns>
        private AnalysisWrapper Analysis(EventArgs e, int iMaxCases=1500)
        {
            // The node pointer is required both for reading the input and for creating the
            // analysis, so a missing pointer returns null at once.
            if (ThisNodePtr == null) { return null; }
            try
            {
				ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;

				// Requests complete data with bOriginal true and the case cap, so a subset is
				// drawn only for inputs larger than iMaxCases whose selection conditions are
				// disabled.
				InputSpreadsheet pSpr = GetInputDatasetforAutomationFunctions(parameters, true, true, iMaxCases);

                // A new descriptor wraps the prepared spreadsheet. A null spreadsheet makes
                // StartupDialogComplete throw its no-inputs error, which is caught below.
                InputDescriptor inputData = new InputDescriptorClass();
                inputData.DataSource = pSpr;

                // Any failure, including StartupDialogComplete's own checks, ends as null. Only
                // the messages shown inside GetInputDatasetforAutomationFunctions reach the user.
                return new AnalysisWrapper(StartupDialogComplete(parameters, inputData));
            }
            catch
            {
                //since this is not the spreadsheet source, return without exception
                return null;
            }
        }
        #endregion

        #region Other Event Handlers

        //Opens data file to get starup values.
        public void _Parameters__OpenDataFileSelection(object sender, EventArgs e)
        {
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            // Only files with the .sta extension are listed.
            dialog.Filter = "STATISTICA Spreadsheet (*.sta) | *.sta";

            // ShowDialog returns true only when the user picked a file and confirmed.
            bool? doesFileExist = dialog.ShowDialog(parentWindow);
            if (doesFileExist == true)
            {
                CoxProportionalHazardSpecifications specs = (((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard).Specifications;

                //check file path for edit box input exists.
                if (File.Exists(dialog.FileName))
                {
                    AnalysisWrapper analysis = null;

                    try
                    {
                        // The temporary analysis caps the input at 1000 cases and is used only to
                        // hand the chosen file to its startup dialog.
                        analysis = Analysis(e, 1000);
                        STACoxPH.CoxPHStartup result = analysis.Analysis.Dialog as STACoxPH.CoxPHStartup;

                        result.set_DataFileThatContainsStartvaluesForParameter(dialog.FileName);
                        // The path is stored in specs. StartupDialogComplete applies it again only
                        // when start values are enabled and the file still exists.
                        specs.DataFileThatContainsStartvaluesForParameter = dialog.FileName;

                        // Choosing a new start-values file always clears any edited parameter
                        // status values.
                        specs.EditParameterStatusValues = null;
                    }
                    catch (Exception ex)
                    { ModelBase.ShowErrorMessage(ex.Message); }
                    finally
                    {
                        if (analysis != null)
                        {
                            analysis.Dispose();
                        }
                    }
                }
                else
                {
                    // Reached when the chosen path no longer exists by the time it is checked.
                    MessageBox.Show(string.Format(ErrorMessages.ERR_COX_DATAFILEINOTEXIST, dialog.FileName));
                }
            }

            return;
        }     

        //Edit start values dialog
        public void _Parameters__EditStartValuesSelection(object sender, EventArgs e)
        {
			ViewModel.Nodes.CPH.CoxProportionalHazard parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
			CoxProportionalHazardSpecifications specs = parameters.Specifications;
            // Opens the native start-values editor when start values are enabled. It first checks
            // that any stored status values still match the number of design coefficients.
            if (specs.ConvergenceCriterionNumUpDown < 1 || specs.ConvergenceCriterionNumUpDown > 12)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                return;
            }

            // Nothing happens unless start values are enabled in the specs.
            if (specs.SpecifyStartValues)
			{	
				InputSpreadsheet pSpr = GetInputDatasetforAutomationFunctions(parameters, true, true, 1500);
				InputDescriptor inputData = new InputDescriptorClass();
				inputData.DataSource = pSpr;

				// This guard repeats the check that StartupDialogComplete makes. The difference is
				// that the handler reports the problem and returns instead of building a wrapper.
				if (inputData == null || inputData.DataSource == null || inputData.DataSource.NumberOfCases <= 1)
				{
					// A null spreadsheet has usually already been reported inside
					// GetInputDatasetforAutomationFunctions, so the no-inputs message is shown
					// only when a spreadsheet exists but has too few cases.
					if (pSpr != null)
						ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
					return;
				}

				// The wrapper's analysis uses a cap of 1000 cases, while the check above used
				// 1500, so the two may see different subsets of a large input.
				AnalysisWrapper analysis = Analysis(e, 1000);
				if (analysis == null) { return; }
				STACoxPH.CoxPHStartup result = analysis.Analysis.Dialog as STACoxPH.CoxPHStartup;
				Object analysisTemp = analysis.Analysis as global::STATISTICA.Analysis;

				if (analysisTemp != null)
				{
					try
					{
						if (!string.IsNullOrEmpty(specs.EditParameterStatusValues as string))
						{
							// Status values are separated by the pipe character, one per design
							// coefficient. For example, four values against five coefficients
							// clear the stored values and show a warning.
							string[] paramStatusValues = (specs.EditParameterStatusValues as string).Split('|');
							if (paramStatusValues != null && paramStatusValues.Length > 0)
							{
								//check if there is a valid set of parameter status values
								int iDesignCoeffs = GetDesignNumberOfCoefficientsBeforeRun(ref analysisTemp);
								if (paramStatusValues.Length != iDesignCoeffs)
								{
									specs.EditParameterStatusValues = null; //will warn and reset since, not a valid set of start values.
									ModelBase.ShowWarningMessage(ErrorMessages.ERR_COX_INVALIDNUMOFSTARTVALS);
								}
							}
						}
						
						if (specs.SpecifyStartValues)
						{
							// The file and the status values are applied again after the count
							// check. A cleared value formats to an empty string and is then not
							// passed on.
							result.UseStartValues = 1;
							string dataFilePath = string.Format("{0}", specs.DataFileThatContainsStartvaluesForParameter);
							if (!string.IsNullOrEmpty(dataFilePath) && File.Exists(dataFilePath))
							{
								result.set_DataFileThatContainsStartvaluesForParameter(dataFilePath);
							}
							string editParamStatusVals = string.Format("{0}", specs.EditParameterStatusValues);
							if (!string.IsNullOrEmpty(editParamStatusVals))
							{
								result.set_EditParameterStatusValues(editParamStatusVals);
							}
						}

						//start value parameters dialog
						Object keys = null;
						Object values = null;
						// A return of 0 means the user accepted. The returned values replace the
						// stored status values, and keys is not read.
						if (StartValueParametersDialog(ref analysisTemp, ref keys, ref values) == 0)
						{
							specs.EditParameterStatusValues = values;
						}
					}
					catch (Exception ex)
					{ ModelBase.ShowErrorMessage(ex.Message); }
					finally
					{
						analysis.Dispose();
					}
				}
			}
		}
        #endregion

        #region SpecifyLinearCombination Button Event Handler
        /// <summary>
        /// Accepts a space-separated list whose number of tokens is a whole multiple of the
        /// design's coefficient count, that is, one or more full rows. A null analysis or an empty
        /// string gives false.
        /// </summary>
        private bool ValidateLinearCombination(object analysis, string linearCombinationStr)
        {
            //Validate the linear combination
            if (analysis != null && !string.IsNullOrEmpty(linearCombinationStr))
            {
                linearCombinationStr = linearCombinationStr.Trim();
                // The string is split on single spaces, so a double space adds an empty token.
                // With three coefficients, "1 0 -1" and "1 0 -1 0 1 1" pass, while "1 0" and "1  0
                // -1" with its four tokens fail.
                string[] coeffs = linearCombinationStr.Split(' ');
                if (coeffs != null && coeffs.Length > 0)
                {
                    // The count comes from the native call made after the run. The start-values
                    // handler uses the before-run variant instead.
                    int iActualCoeffs = GetNumberOfDesignCoefficients(ref analysis);
                    if (coeffs.Length % iActualCoeffs != 0)
                    {
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        public void SpecifyLinearCombination(object sender, ViewModelEventArgs e)
        {
			ViewModel.Nodes.CPH.CoxProportionalHazard parameters = e.Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
			CoxProportionalHazardSpecifications specs = parameters.Specifications;
			CoxProportionalHazardResults results = parameters.Results;

			// An invalid convergence criterion also unticks the estimate report, so a run does not
			// ask for it.
			if (specs.ConvergenceCriterionNumUpDown < 1 || specs.ConvergenceCriterionNumUpDown > 12)
            {
                results.Estimate = false;
                ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                return;
            }

            // The analysis is built on at most 1000 cases.
            AnalysisWrapper analysis = Analysis(e, 1000);
            if (analysis == null) { return; }
            var varSelect = analysis.Analysis.Dialog;

            try
            {
                // The model is run first, so the count used in validation and the native
                // combination dialog both come from a fitted analysis.
                analysis.Analysis.Run();
                Object tempAnalysis = (Object)analysis.Analysis;

                //retrieving user input.
                string linearCombinationStr = results.SpecifyLinearCombination as string;
                
                //Validate the linear combination
                if (!ValidateLinearCombination(tempAnalysis, linearCombinationStr))
                {
                    // Validation also fails when no combination is stored, so the reset and
                    // warning appear in that case too.
                    results.SpecifyLinearCombination = null;
                    linearCombinationStr = null;
                    ModelBase.ShowWarningMessage(ErrorMessages.ERR_COX_INVALIDLINEARCOMBINATION_RESET);
                }
                

                if (!string.IsNullOrEmpty(linearCombinationStr))
                {
                    // After the run the dialog is the results dialog. The stored combination is
                    // written into it so that the native editor opens with it.
                    STACoxPH.CoxPHResults result = analysis.Analysis.Dialog as STACoxPH.CoxPHResults;
                    if (result != null)
                    {
                        result.set_SpecifyLinearCombination(results.SpecifyLinearCombination);
                    }
                }

                Object linearCombination = string.Empty;
                IntPtr hwndParent;
                Window parentWindow;

                try
                {
                    // The same parent-window fallback as in the residuals handler: the routed
                    // source first, then the sender itself.
                    parentWindow = ModelBase.FindParent<Window>((FrameworkElement)((RoutedEventArgs)sender).OriginalSource);
                }
                catch
                {
                    parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
                }

                hwndParent = new WindowInteropHelper(parentWindow).Handle;

                // A return of 0 stores the entered combination. Any other return unticks the
                // estimate report and clears the downstream document choice, so a run does not
                // expect an estimate without a combination.
                if (GrabLinearCombinationsDialog(ref tempAnalysis, ref linearCombination, (int)hwndParent) == 0)
                {
                    results.SpecifyLinearCombination = linearCombination;
                }
                else
                {
                    results.Estimate = false;
					parameters.OutputDocumentType = CoxProportionalHazardOutputDocumentTypes.scNone;
				}
            }
            catch (Exception ex)
            { ModelBase.ShowErrorMessage(ex.Message); }
            finally
            {
                // The wrapper is disposed whether the run, the validation or the dialog failed.
                analysis.Dispose();
            }

        }
        #endregion

        #region SpecifyCovariateValues Button Event Handler
        public void SpecifyCovariateValues(object val, ViewModelEventArgs e)
        {
            // Runs the model, then opens the native covariate-values dialog and stores the values
            // it returns as a trimmed string array.
            ViewModel.Nodes.CPH.CoxProportionalHazard parameters = e.Parameters as ViewModel.Nodes.CPH.CoxProportionalHazard;
            CoxProportionalHazardSpecifications specs = parameters.Specifications;
            CoxProportionalHazardResults results = parameters.Results;
            if (specs.ConvergenceCriterionNumUpDown >= 1 && specs.ConvergenceCriterionNumUpDown <= 12)
            {

                AnalysisWrapper analysis = Analysis(e, 1500);
                if (analysis == null) { return; }
                var varSelect = analysis.Analysis.Dialog;
                Window parentWindow = null;
                // The node's own parent handle is the default. It is replaced by the containing
                // WPF window's handle when that window can be found.
                IntPtr hwndParent = new IntPtr(this.HWNDParent);

                try
                {
                    parentWindow = ModelBase.FindParent<Window>((FrameworkElement)val);
                    hwndParent = new WindowInteropHelper(parentWindow).Handle;
                }
                catch
                {
                    hwndParent = new IntPtr(this.HWNDParent);
                }

                bool bRunSuccess = true;

                try
                {
                    try
                    {
						// A failed run is swallowed and skips the dialog. The finally block below
						// still disposes the analysis.
						analysis.Analysis.Run();
                    } catch { bRunSuccess = false; }

                    if (bRunSuccess)
                    {
                        Object tempAnalysis = (Object)analysis.Analysis;
                        STACoxPH.CoxPHResults result = analysis.Analysis.Dialog as STACoxPH.CoxPHResults;

                        string linearCombinationStr = results.SpecifyLinearCombination as string;
                        // A valid stored linear combination is applied to the results dialog
                        // before the covariate dialog opens. An invalid one is skipped here
                        // without clearing it.
                        if (ValidateLinearCombination(tempAnalysis, linearCombinationStr))
                        {
                            if (result != null)
                            {
                                result.set_SpecifyLinearCombination(linearCombinationStr);
                            }
                        }

                        if (result != null)
                        {
                            // The pattern count and any earlier covariate values are written into
                            // the results dialog so that the native dialog starts from them.
                            result.NumberOfCovariatePatterns = results.NumberOfCovariatePatterns;
                            if (results.SpecifyCovariateValueArray != null && results.SpecifyCovariateValueArray.Length > 0)
                            {
                                result.set_SpecifyCovariateValues(SupportFunctions.ArrayToObjectArray<string>(results.SpecifyCovariateValueArray));
                            }
                        }
                        Object output = string.Empty;
                        bool bValid = true;
                        // The dialog result is read as a code: 0 means OK, 1 means cancel, and any
                        // other value also ends the loop. As written, every result, including
                        // cancel, ends the loop.
                        do
                        {
                            int retValue = GrabCovariatesDialog(ref tempAnalysis, ref output, hwndParent.ToInt32());

                            if (retValue == 0) //okay
                            {
                                // The returned object is formatted to text and split on commas.
                                string value = string.Format("{0}", output);

                                //user entered
                                string[] outputVals = value.Split(',');

                                if (outputVals != null)
                                {
                                    for (int i = 0; i < outputVals.Length; i++)
                                    {
                                        // Each value is trimmed, and quotes are removed only from
                                        // values without spaces. For example, output 1.5, "New
                                        // York", "5" becomes "1.5", "\"New York\"" and "5".
                                        outputVals[i] = outputVals[i].Trim();
                                        //remove quotes from values without spaces
                                        if (!outputVals[i].Contains(' '))
                                        {
                                            outputVals[i] = outputVals[i].Replace("\"", string.Empty);
                                        }
                                    }
                                    results.SpecifyCovariateValueArray = outputVals;
                                }

                                bValid = true;
                            }
                            else if (retValue == 1) //cancel
                            {
                                bValid = true;
                            }
                            else
                            {
                                bValid = true;
                            }
                        } while (!bValid);

                        // Keeps the results-dialog wrapper reachable until this point, after the
                        // native dialog has returned.
                        GC.KeepAlive(result);
                    }
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(parentWindow, ex.Message);
                }
                finally
                {
                    analysis.Dispose();
                }
            }
            else
            {
                    // An out-of-range convergence criterion stops the handler before any analysis
                    // is built.
                    ModelBase.ShowErrorMessage(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                
            }
        }
       #endregion
        
        //Opens the spreadsheet editor.
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both out flags start false and stay false on cancel or on any error.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                // The view edits a copy, so cancelling leaves Parameters untouched.
                ViewModel.Nodes.CPH.CoxProportionalHazard parameters = Parameters.CreateCopy() as ViewModel.Nodes.CPH.CoxProportionalHazard;
                // The copy is wired to this node before it becomes the view's DataContext.
                parameters.WireCommands(this);

                View.CPH view = new View.CPH() { DataContext = parameters };
                bool? retValue = view.ShowDialog(this.HWNDParent, this);

                if (retValue != null && retValue.Value == true)
                {
                    // Only a true dialog result replaces Parameters with the edited copy and marks
                    // both the node and its output as changed.
                    Parameters = view.DataContext as ViewModel.Nodes.CPH.CoxProportionalHazard;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception ex)
            {
                // Errors from copying, wiring or showing the view are reported, and the flags stay
                // false.
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Start Analysis window and sets Analysis properties and return with analysis window open, but not run.
        /// Throws if inputData has no data source or too few cases.
        /// </summary>
        /// <param name="inputData">Inputdescriptor specifying the input data</param>
        /// <returns>Analysis window open, but not executed.</returns>
        private _Analysis StartupDialogComplete(ViewModel.Nodes.CPH.CoxProportionalHazard parameters, InputDescriptor inputData)
        {
            try
            {
                // At least two cases are required. For example, a one-case input throws the
                // no-inputs error before any analysis is created.
                if (inputData == null || inputData.DataSource == null || inputData.DataSource.NumberOfCases <= 1)
                    throw new Exception(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);

                Analysis analysis = (Analysis)ThisNodePtr.Application.Analysis(AnalysisIdentifier.idSurvivalTechniquesCox, inputData) as Analysis;

                CoxProportionalHazardSpecifications specifications = parameters.Specifications;

                if (inputData != null)
                {
                    // Case weights and then selection conditions are applied to the new analysis
                    // before any startup-dialog option is set.
                    CaseWeight(analysis, DataMinerHelper, ThisNodePtr, inputData, parameters.WeightVariable, specifications.UsePreviousVariableSelection);
                    SelectionConditions(analysis, DataMinerHelper, ThisNodePtr, inputData, parameters.SelectionConditions, specifications.UsePreviousVariableSelection);
                }

                STACoxPH.CoxPHStartup result = analysis.Dialog as STACoxPH.CoxPHStartup;

                // The same input-type precedence as GetAnalysisDefaultValues: survival time, then
                // time covariates, then counting process.
                if (specifications.InputTypeSurvivalTime)
                {
                    result.InputTypeSurvivalTime = 1;
                }
                else if (specifications.InputTypeSurvivalTimeWithTimeCov)
                {
                    result.InputTypeSurvivalTimeWithTimeCov = 1;
                }
                else if (specifications.InputTypeCountingProcess)
                {
                    result.InputTypeCountingProcess = 1;
                }

                //Variables Selection
                if ((!string.IsNullOrEmpty(specifications.FirstVariableString)) || ((specifications.FirstVariableList != null) && (specifications.FirstVariableList.Length > 0)))
                {
                    result.set_Variables(specifications.VariablesForMacro(false));
                }


                //factors
                if (specifications.FourthVariablesCount > 0 && (!string.IsNullOrEmpty(specifications.FactorCodes)))
                {
                    result.set_FactorCodes(specifications.FactorCodes);
                }

                //Codes for complete and censored responses
                if (!string.IsNullOrEmpty(specifications.CodeForCompleteResponses))
                {
                    result.set_CodeForCompleteResponses(specifications.CodeForCompleteResponses);
                }

                if (!string.IsNullOrEmpty(specifications.CodeForCensoredResponses))
                {
                    result.set_CodeForCensoredResponses(specifications.CodeForCensoredResponses);
                }

                //time dependent covariates
                if (specifications.InputTypeSurvivalTimeWithTimeCov && IsObjectStringSpecified(specifications.TimeDependentCovariateNames))
                {
                    result.set_TimeDependentCovariateNames(specifications.TimeDependentCovariateNames as string);
                    if (IsObjectStringSpecified(specifications.TimeDependentCovariateExpressions))
                    {
                        result.set_TimeDependentCovariateExpressions(specifications.TimeDependentCovariateExpressions as string);
                    }
                }

                //strata
                if (specifications.SixthVariablesCount > 0 && (!string.IsNullOrEmpty(specifications.StrataCodes)))
                {
                    result.set_StrataCodes(specifications.StrataCodes);
                }

                // An empty design is replaced by the default main-effects design and written back
                // into the specs, so this call can change the parameters it reads.
                if (!IsObjectStringSpecified(specifications.DesignEffects))
                {
                    specifications.DesignEffects = GenerateDefaultDesignEffects(specifications);
                }

                if (IsObjectStringSpecified(specifications.DesignEffects))
                {
                    result.set_DesignEffects(specifications.DesignEffects);
                }


                // Likelihood precedence is Breslow, then Efron, then discrete. Discrete is never
                // set for time-covariate input.
                if (specifications.BreslowLikelihood)
                {
                    result.UseBreslowLikelihood = 1;
                }
                else if (specifications.EfronLikelihood)
                {
                    result.UseEfronLikelihood = 1;
                }
                else if (!specifications.InputTypeSurvivalTimeWithTimeCov && specifications.DiscreteLikelihood)
                {
                    result.UseDiscreteLikelihood = 1;
                }

                // Coding precedence is sigma-restricted, then reference, otherwise
                // overparameterized. The reference category is passed only with the first two.
                if (specifications.SigmaRestrictedEffect)
                {
                    result.UseSigmaCoding = 1;
                    if (!string.IsNullOrEmpty(specifications.ReferenceCategory))
                    {
                        result.set_ReferenceCategory(specifications.ReferenceCategory);
                    }
                }
                else if (specifications.Reference)
                {
                    result.UseReferenceCoding = 1;
                    if (!string.IsNullOrEmpty(specifications.ReferenceCategory))
                    {
                        result.set_ReferenceCategory(specifications.ReferenceCategory);
                    }
                }
                else
                {
                    result.UseOverParameterizedCoding = 1;
                }


                // Outside time-covariate input the first chosen model-building method is applied
                // with its thresholds. Best subsets is skipped for counting-process input.
                if (!specifications.InputTypeSurvivalTimeWithTimeCov)
                {
                    if (specifications.AllEffects)
                    {
                        result.ModelBuildingAllEffects = 1;
                    }
                    else if (specifications.Forward)
                    {
                        result.ModelBuildingForwardSelection = 1;
                        result.pToEnter = specifications.PToEnterNumUpDown;
                        result.NToForce = specifications.EffectsToForceNumUpDown;
                    }
                    else if (specifications.Backward)
                    {
                        result.ModelBuildingBackwardSelection = 1;
                        result.pToRemove = specifications.PToRemoveNumUpDown;
                        result.NToForce = specifications.EffectsToForceNumUpDown;
                    }
                    else if (specifications.Stepwise)
                    {
                        result.ModelBuildingStepwiseSelection = 1;
                        result.pToEnter = specifications.PToEnterNumUpDown;
                        result.pToRemove = specifications.PToRemoveNumUpDown;
                        result.NToForce = specifications.EffectsToForceNumUpDown;
                    }
                    else if (specifications.BestSubsets && !specifications.InputTypeCountingProcess)
                    {
                        result.ModelBuildingBestSubsets = 1;
                        result.NToForce = specifications.EffectsToForceNumUpDown;
                    }
                }
                else
                {
                    // With time-dependent covariates, only the all-effects method is applied.
                    if (specifications.AllEffects)
                    {
                        result.ModelBuildingAllEffects = 1;
                    }
                }

                if (!specifications.InputTypeSurvivalTimeWithTimeCov)
                {
                    if (specifications.RobustVarianceEstimator)
                    {
                        result.UseRobustVariance = 1;
                        // The subject is passed as its column number in text form. For example, a
                        // subject found in column 4 becomes "4". This happens only when exactly
                        // one subject name resolves to an index.
                        if (specifications.SubjectVariableList != null && specifications.SubjectVariableList.Count() == 1)
                        {
                            int[] variableIndexes = VariableNamesToVariableIndexes(specifications.SubjectVariableList, inputData.DataSource, false);
                            if (variableIndexes != null && variableIndexes.Length == 1)
                            {
                                string subjectId = variableIndexes[0].ToString();
                                result.set_SubjectID(subjectId);
                            }
                        }
                    }
                    else
                    {
                        // With the robust estimator off, it is cleared explicitly.
                        result.UseRobustVariance = 0;
                    }
                }

                // These thresholds are written for every model-building choice, so they reach the
                // analysis even when none of the branches above set them.
                result.pToEnter = specifications.PToEnterNumUpDown;
                result.pToRemove = specifications.PToRemoveNumUpDown;
                result.NToForce = specifications.EffectsToForceNumUpDown;
                result.NumberOfIterations = specifications.MaxNumIterationsNumUpDown;

                // Convergence-type precedence is absolute likelihood, relative likelihood,
                // relative parameter, then relative gradient.
                if (specifications.AbsoluteLikelihood)
                {
                    result.UseAbsoluteLikelihoodConvergence = 1;
                }
                else if (specifications.RelativeLikelihood)
                {
                    result.UseRelativeLikelihoodConvergence = 1;
                }
                else if (specifications.RelativeParameter)
                {
                    result.UseRelativeParameterConvergence = 1;
                }
                else if (specifications.RelativeGradient)
                {
                    result.UseRelativeGradientConvergence = 1;
                }

                // A criterion outside 1 to 12 throws. The UI handlers check the same range first
                // so that they can show the message themselves.
                if ((specifications.ConvergenceCriterionNumUpDown) >= 1 && (specifications.ConvergenceCriterionNumUpDown) <= 12)
                {
                    result.ConvergenceCriterion = specifications.ConvergenceCriterionNumUpDown;
                }
                else
                {
                    throw new Exception(ErrorMessages.ERR_COX_INVALIDCONVERGENCECRITERION);
                }

                // Start values are applied from the file when it exists and from the edited status
                // values when they are non-empty.
                if (specifications.SpecifyStartValues)
                {
                    result.UseStartValues = 1;

                    string dataFilePath = string.Format("{0}", specifications.DataFileThatContainsStartvaluesForParameter);
                    if (!string.IsNullOrEmpty(dataFilePath) && File.Exists(dataFilePath))
                    {
                        result.set_DataFileThatContainsStartvaluesForParameter(dataFilePath);
                    }
                    string editParamStatusVals = string.Format("{0}", specifications.EditParameterStatusValues);
                    if (!string.IsNullOrEmpty(editParamStatusVals))
                    {
                        result.set_EditParameterStatusValues(editParamStatusVals);
                    }
                }
                else
                {
                    result.UseStartValues = 0;
                }

                return analysis;
            }
            catch (Exception ex)
            { 
               // Rethrowing wraps only the message, so the original exception type and stack are
               // lost. An analysis already opened is not closed on this path.
               throw new Exception(ex.Message);
            }
        }     

        #region DataMiner

        /// <summary>
        /// This is the main body of functionality. This method performs the analysis.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The output stays null unless exactly one report is chosen as the downstream
            // document.
            ppOutputData = null;

            // Anything that is not an array returns quietly, with no analysis and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) { return; }

            InputDescriptor inputData = null;

            // Exactly one input is expected. Any other count leaves inputData null, and
            // StartupDialogComplete then throws its no-inputs error.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at the array's lower bound, which works whether the array is
                // zero-based or one-based.
                inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            CoxProportionalHazardSpecifications specs = Parameters.Specifications;
            CoxProportionalHazardResults results = Parameters.Results;

            Analysis analysis = null;

            try
            {
                analysis = StartupDialogComplete(Parameters, inputData) as Analysis;

                // Both response codes are required. The checks run after the analysis was built,
                // so a throw here still reaches the finally block that closes it.
                if (string.IsNullOrEmpty(specs.CodeForCompleteResponses))
                {
                    throw new Exception(ErrorMessages.ERROR_COX_COMPLETECASESCODEVALIDATIONMSG);
                }

                if (string.IsNullOrEmpty(specs.CodeForCensoredResponses))
                {
                    throw new Exception(ErrorMessages.ERROR_COX_CENSOREDCASESCODEVALIDATIONMSG);
                }

                // The same analysis is passed as an object to the native helper calls below.
                Object tempAnalysis = (Object)(Analysis)analysis;
				analysis.Run();

                //Retrieving dialog interface...
               if (analysis.Dialog is STACoxPH.CoxPHResults)
                {
                    STACoxPH.CoxPHResults result = analysis.Dialog as STACoxPH.CoxPHResults;
                    string warningMessage = string.Empty;

                    // A native return of 0 sets the flag true. These flags decide whether the
                    // residual, survivor-function and code-generator options are applied below.
                    results.CheckBreslowFlag = (CheckBreslowFlag(ref tempAnalysis) == 0 ? true : false);
                    results.CheckKaplanFlag = (CheckKaplanFlag(ref tempAnalysis) == 0 ? true : false);
                    // The factor count read here decides later whether Type 3 tests can be
                    // produced.
                    results.NumOfFactors = GetNumberOfFactors(ref tempAnalysis);
                    result.ConfidenceLevel = (Parameters.Results as CoxProportionalHazardResults).ConfLevel;

                    // Residual options apply only when the input is not survival time with time
                    // covariates.
                    if (!specs.InputTypeSurvivalTimeWithTimeCov)
                    {
                        // For plain survival-time input with the Breslow check failed, the
                        // martingale and deviance options are unticked and warnings are added
                        // instead.
                        if (specs.InputTypeSurvivalTime && !results.CheckBreslowFlag)
                        {
                            results.Martingale = false;
                            results.Deviance = false;
                            results.NotifyResidualsSpreadsheet();
                            warningMessage = warningMessage + ErrorMessages.WARNING_COX_NA_MARTINGALE + "\n";
                            warningMessage = warningMessage + ErrorMessages.WARNING_COX_NA_DEVIANCE + "\n";
                        }
                        else
                        {
                            if (results.Martingale)
                            {
                                result.ComputeMartingale = 1;
                            }
                            else
                            {
                                result.ComputeMartingale = 0;
                            }
                            // Deviance residuals are not set for counting-process input.
                            if (!specs.InputTypeCountingProcess)
                            {
                                if (results.Deviance)
                                {
                                    result.ComputeDeviance = 1;
                                }
                                else
                                {
                                    result.ComputeDeviance = 0;
                                }
                            }
                        }

                        if (results.Score)
                        {
                            result.ComputeScore = 1;
                        }
                        else
                        {
                            result.ComputeScore = 0;
                        }

                        if (results.Schoenfeld)
                        {
                            result.ComputeSchoenfeld = 1;
                        }
                        else
                        {
                            result.ComputeSchoenfeld = 0;
                        }

                        if (results.ScSchoenfeld)
                        {
                            result.ComputeScaledSchoenfeld = 1;
                        }
                        else
                        {
                            result.ComputeScaledSchoenfeld = 0;
                        }

                        if (results.Dfbeta)
                        {
                            result.ComputeDfbeta = 1;
                        }
                        else
                        {
                            result.ComputeDfbeta = 0;
                        }

                        if (results.Xbeta)
                        {
                            result.ComputeXbeta = 1;
                        }
                        else
                        {
                            result.ComputeXbeta = 0;
                        }

                        if (results.StdXBeta)
                        {
                            result.ComputeStdXBeta = 1;
                        }
                        else
                        {
                            result.ComputeStdXBeta = 0;
                        }

                        if (results.LikelihoodDisplacement)
                        {
                            result.set_ComputeLiklihoodDisplacement(true);
                        }
                        else
                        {
                            result.set_ComputeLiklihoodDisplacement(false);
                        }

                        if (results.Lmax)
                        {
                            result.set_ComputeLMAX(true);
                        }
                        else
                        {
                            result.set_ComputeLMAX(false);
                        }

                        
                    }

                    // Each report below follows one pattern. It is fetched when its checkbox is
                    // ticked or when it is the chosen downstream type, it becomes ppOutputData
                    // only when OutputDocumentType matches, and it joins the results only when its
                    // checkbox is ticked.
                    if (results.GoodnessOfFit ||  Parameters.OutputDocumentType== CoxProportionalHazardOutputDocumentTypes.scGoodnessOfFit)
                    {
                        object oDoc = result.GoodnessOfFit;

                        if ( Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scGoodnessOfFit)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc((oDoc));

                        }

                        if (results.GoodnessOfFit) // else this report in removed from Results Tree in UI
                        {                    
                            pResultsDocs.Add(oDoc);
                        }
                        oDoc = null;
                    }

                    // For example, with the checkbox off and the downstream type set to iteration
                    // history, the report feeds only the output and does not appear in the
                    // results.
                    if (results.IterationHistory || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scIterationHistory )
                    {
                        object oDoc = result.IterationHistory;

                        if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scIterationHistory)
                        {
                            ppOutputData= ModelBase.GenerateDownstreamDoc(oDoc);

                        }
                        if (results.IterationHistory)// else this report in removed from Results Tree in UI
                        {
                            pResultsDocs.Add(oDoc);
                        }

                        oDoc = null;
                    }

                    // The ParameterHistory checkbox controls the parameter-estimates report.
                    if (results.ParameterHistory || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scParameterEstimates )
                    {
                        object oDoc = result.ParameterEstimates;

                        if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scParameterEstimates)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                        }
                        if (results.ParameterHistory)// else this report in removed from Results Tree in UI
                        {
                            pResultsDocs.Add(oDoc);
                        }

                        oDoc = null;
                    }

                    if (results.Type3Tests || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scType3Tests)
                    {
                        // Type 3 tests need factors both selected and counted by the analysis.
                        // Otherwise a ticked checkbox is turned off with a warning, and a
                        // downstream request only adds a warning and leaves the output unset.
                        if (specs.FourthVariablesCount > 0 && results.NumOfFactors > 0)
                        {
                            object oDoc = result.Type3Test;

                            if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scType3Tests)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                            }
                            if (results.Type3Tests) 
                            {
                                pResultsDocs.Add(oDoc);
                            }

                            oDoc = null;
                        }
                        else
                        {
                            if (results.Type3Tests)
                            {
                                results.Type3Tests = false;
                                results.NotifyType3Tests();
                                warningMessage = warningMessage + ErrorMessages.WARNING_COX_RESULTS_TYPE3TESTS + "\n";
                            }
                            if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scType3Tests)
                            {
                                warningMessage = warningMessage + ErrorMessages.WARNING_COX_DOWNSTREAM_TYPE3TESTS + "\n";
                            }
                         }
                    }

                    // The design-terms, covariance and correlation reports below repeat the same
                    // fetch, output and results pattern.
                    if (results.DesignTerms || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scDesignTerms)
                    {
                        object oDoc = result.DesignTerms;

                        if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scDesignTerms)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                        }
                        if (results.DesignTerms)
                        {
                            pResultsDocs.Add(oDoc);
                        }

                        oDoc = null;
                    }

                    if (results.CovarianceMatrix || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scCovarianceMatrix)
                    {
                        object oDoc = result.CovarianceMatrix;

                        if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scCovarianceMatrix)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                        }
                        if (results.CovarianceMatrix)
                        {
                            pResultsDocs.Add(oDoc);
                        }

                        oDoc = null;
                    }


					if (results.CorrelationMatrix || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scCorrelationMatrix)
					{
						object oDoc = result.CorrelationMatrix;

						if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scCorrelationMatrix)
						{
							ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

						}
						if (results.CorrelationMatrix)
						{
							pResultsDocs.Add(oDoc);
						}

						oDoc = null;
					}

					// Formatting turns a null combination into an empty string, which selects the
					// else branch below.
					string sLinearCombination = string.Format("{0}", results.SpecifyLinearCombination);
                    if (!string.IsNullOrEmpty(sLinearCombination))
                    {
                        if (results.Estimate || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scEstimate)
                        { 
                            // Coefficients are counted again after the run. CheckNumOfDesignCoeffs
                            // becomes true when the count is positive.
                            int iActualCoefficients = GetNumberOfDesignCoefficients(ref tempAnalysis);
                            results.CheckNumOfDesignCoeffs = iActualCoefficients > 0 ? true : false;

                            sLinearCombination = sLinearCombination.Trim();
                            // Validation follows the same rule as ValidateLinearCombination. For
                            // example, with two coefficients, "1 -1 0 1" has four tokens and
                            // passes.
                            string[] coeffs = sLinearCombination.Split(' ');
                            //validate linear combination
                            if (coeffs != null && (coeffs.Length % iActualCoefficients == 0))
                            {
                                result.set_SpecifyLinearCombination(sLinearCombination);

                                object oDoc = result.EstimateLinearCombination;

                                if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scEstimate)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                                }
                                if (results.Estimate)
                                {
                                    pResultsDocs.Add(oDoc);
                                }

                                oDoc = null;
                            }
                            else
                            {
                                // An invalid combination only warns. No estimate report is
                                // produced, and the run continues.
                                ModelBase.ShowWarningMessage(ErrorMessages.ERR_COX_INVALIDLINEARCOMBINATION);
                            }
                        }
                    }
                    else if (results.Estimate || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scEstimate)
                    {
                        // With no combination, the estimate checkbox and the estimate downstream
                        // choice are both cleared before the message box is shown.
                        if (results.Estimate)
                        {
                            results.Estimate = false;
                        }
                        if(Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scEstimate)
                        {
                            Parameters.OutputDocumentType = CoxProportionalHazardOutputDocumentTypes.scNone;
                        }
                        System.Windows.MessageBox.Show(ErrorMessages.ERR_COX_ESTIMATE_VALIDATIONMSG);                         
                    }

                    if (!specs.InputTypeSurvivalTimeWithTimeCov)                 { 
                        // Residual reports need at least one residual type. Without one, asking
                        // for residuals or saved variables throws and ends the run.
                        if (results.Martingale || results.Deviance || results.Score || results.Schoenfeld || results.ScSchoenfeld || results.Dfbeta || results.Xbeta || results.StdXBeta || results.LikelihoodDisplacement || results.Lmax)
                        {
                            if (results.Residuals || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResiduals)
                            {
                                object oDoc = result.ResidualSummary;

                                if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResiduals)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                                }
                                if (results.Residuals)
                                {
                                    pResultsDocs.Add(oDoc);
                                }

                                oDoc = null;
                            }

                            // Saving the residuals also requires a non-empty variable list, which
                            // is passed to the analysis before the report is read.
                            if ((results.SaveResidualsAndPredictedValues || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables)
                            && ((results.ResultsVariablesList != null) &&(results.ResultsVariablesList.Length > 0)))
                            {
                                result.ResultsVariables = results.VariablesSerialization;
                                object oDoc = result.SaveResidualsAndPredictedValues;

                                if (Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(oDoc);

                                }
                                if (results.SaveResidualsAndPredictedValues)
                                {
                                    pResultsDocs.Add(oDoc);
                                }

                                oDoc = null;
                            }
                        }
                        else
                        {
                            if (results.Residuals || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResiduals || results.SaveResidualsAndPredictedValues || Parameters.OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables)
                            {
                                throw new Exception(ErrorMessages.ERR_COX_RESIDUALS_VALIDATIONMSG);
                            }
                        }

                        
                        // The model-building summary is added only when a method other than all
                        // effects is selected.
                        if (!specs.AllEffects)
                        {
                            if (results.ModelBuildingSummary)
                            {
                                pResultsDocs.Add(result.ModelBuildingSummary);
                            }
                        }

                        // Only one proportional-hazards transform is set, in the order identity,
                        // log, Kaplan-Meier, rank. It is set before the test report and the plots
                        // are read.
                        if (results.PHTestIdentityTransform)
                        {
                            result.PHTestIdentityTransform = 1;
                        }
                        else if (results.PHTestLogTransform)
                        {
                            result.PHTestLogTransform = 1;
                        }
                        else if (results.PHTestKMTransform)
                        {
                            result.PHTestKMTransform = 1;
                        }
                        else if (results.PHTestRankTransform)
                        {
                            result.PHTestRankTransform = 1;
                        }

                        if (results.PHTest)
                        {
                            pResultsDocs.Add(result.PHTest);
                        }

                        if (results.PHTestPlots)
                        {
                            pResultsDocs.Add(result.PHTestPlots);
                        }
                    }

                    if (!specs.InputTypeSurvivalTimeWithTimeCov)
                    {
                        // With both survival flags false, the survivor-function options are
                        // skipped, the tab is notified and a warning is added.
                        if (!results.CheckBreslowFlag && !results.CheckKaplanFlag)
                        {
                            results.NotifySurviorFunctionTab();
                            warningMessage = warningMessage + ErrorMessages.WARNING_COX_NA_SURVIVORFUNCTIONTAB + "\n";
                        }
                        else
                        {
                            if (results.SurvivorFunction)
                            {
                                result.ComputeSurvivorFunction = 1;
                                if (results.Breslow)
                                {
                                    result.SurvivorTypeBreslow = 1;
                                }
                                else if (results.KaplanMeier)
                                {
                                    result.SurvivorTypeKaplanMeier = 1;
                                }

                                if (results.PlotAddConfidenceInterval)
                                {
                                    result.ComputeSurvivorCI = 1;
                                    //confidence interval
                                    if (results.Log)
                                    {
                                        result.SurvivorCITypeLog = 1;
                                    }
                                    else if (results.Normal)
                                    {
                                        result.SurvivorCITypeNormal = 1;
                                    }
                                    else if (results.LogLog)
                                    {
                                        result.SurvivorCITypeLogLog = 1;
                                    }
                                }
                                else
                                {
                                    result.ComputeSurvivorCI = 0;
                                }
                            }

                            if (results.CumulativeHazard)
                            {
                                result.ComputeCumulativeHazardFunction = 1;
                                if (results.AddConfidenceInterval)
                                {
                                    result.ComputeCumulativeHazardCI = 1;
                                }
                            }

                            // Survivor plots and summaries are added only when covariate values
                            // were specified.
                            result.NumberOfCovariatePatterns = results.NumberOfCovariatePatterns;
                            if (results.SpecifyCovariateValueArray != null && results.SpecifyCovariateValueArray.Length > 0)
                            {
                                result.set_SpecifyCovariateValues(SupportFunctions.ArrayToObjectArray<string>(results.SpecifyCovariateValueArray));
                                if (results.SurvivorFunctionPlot)
                                {
                                    pResultsDocs.Add(result.SurvivalCumulativeHazardPlot);
                                }
                                if (results.SurvivorFunctionSummary)
                                {
                                    pResultsDocs.Add(result.SurvivalCumulativeHazardSummary);
                                }
                            }
                        }

                        // Categorizing by strata applies only when a strata variable is selected.
                        if (specs.SixthVariablesCount > 0 && results.CategorizeByStrata)
                        {
                            result.CategorizeByStrata = 1;
                        }

                        if (results.MarkByStatus)
                        {
                            result.MarkByStatus = 1;
                        }

                        object parameterXItems = null;
                        object parameterYItems = null;

                        // The X and Y plot lists are fetched from the analysis after the run and
                        // converted to string arrays.
                        GetPlotListBoxesItems(ref tempAnalysis, ref parameterXItems, ref parameterYItems);

                        string[] xItems = null;
                        string[] yItems = null;
                        bool bResetValue = false;

                        if (parameterXItems != null)
                        {
                            xItems = SupportFunctions.ConvertToArray<string>(parameterXItems);
                        }
                        if (parameterYItems != null)
                        {
                            yItems = SupportFunctions.ConvertToArray<string>(parameterYItems);
                        }

                        // An earlier X selection is restored only when the same name sits at the
                        // same index in the new list. For example, a stored "Age" at index 2 with
                        // a new list [Time, Status, Age] is kept, and if "Age" moves to index 1 it
                        // triggers a warning and a reset.
                        if ((results.XItems != null) && (results.XItems.Length > 0)
                        && (results.SelectedItemXIndex >= 0))
                        {
                            string currentSelectedItemX = results.XItems[results.SelectedItemXIndex];
                            if (xItems.Contains(currentSelectedItemX))
                            {
                                // ensure index match in both listboxes i.e. X items and Xvalues and
                                // ensure we are copying already sravessed values to analysis object

                                if (xItems.ToList().FindIndex((x) => { return x == currentSelectedItemX; }) == results.SelectedItemXIndex)
                                {
                                    // The X histogram is added only after the X item has been
                                    // confirmed at its stored index.
                                    result.set_SelectedItemX(currentSelectedItemX);
                                    if (results.MakeXHistogram)
                                    {
                                        pResultsDocs.Add(result.MakeXHistogram);
                                    }

                                    if ((results.YItems != null) && (results.YItems.Length > 0)
                                        && (results.SelectedItemYIndex >= 0))
                                    {
                                        string currentSelectedItemY = results.YItems[results.SelectedItemYIndex];
                                        if (results.YItems.Contains(currentSelectedItemY))
                                        {
                                            // ensure index match in both listboxes i.e. Y items and Yvalues and
                                            // ensure we are copying already sravessed values to analysis object
                                            if (yItems.ToList().FindIndex((x) => { return x == currentSelectedItemY; }) == results.SelectedItemYIndex)
                                            {
                                                // The Y selection is applied only after its index
                                                // matched in the new Y list.
                                                result.set_SelectedItemY(results.SelectedItemY);
                                                if (results.MakeXYScatterplot)
                                                {
                                                    pResultsDocs.Add(result.MakeXYScatterplot);
                                                }
                                            }
                                            else
                                            {
                                                ModelBase.ShowWarningMessage(ErrorMessages.WARNING_COX_INVALIDYITEM);
                                                bResetValue = true;
                                            }
                                        }
                                        else
                                        {
                                            ModelBase.ShowWarningMessage(ErrorMessages.WARNING_COX_INVALIDYITEM);
                                            bResetValue = true;
                                        }
                                    }
                                }
                                else
                                {
                                    ModelBase.ShowWarningMessage(ErrorMessages.WARNING_COX_INVALIDXITEM);
                                    bResetValue = true;
                                }
                            }
                            else
                            {
                                ModelBase.ShowWarningMessage(ErrorMessages.WARNING_COX_INVALIDXITEM);
                                bResetValue = true;
                            }

                            // Any mismatch clears both selections and stores the new lists, so the
                            // next edit starts from fresh lists.
                            if (bResetValue)
                            {
                                results.SelectedItemX = null;
                                results.SelectedItemY = null;
                                results.XItems = xItems;
                                results.YItems = yItems;
                                results.SelectedItemXIndex = -1;
                                results.SelectedItemYIndex = -1;
                            }
                        }
                        else
                        {
                            // With no earlier X selection, the lists are simply replaced.
                            results.XItems = xItems;
                            results.YItems = yItems;
                        }
                        

                        // The code generator also needs at least one survival flag. When both are
                        // false, the code-generator tab is notified and a warning is added.
                        if (!results.CheckBreslowFlag && !results.CheckKaplanFlag)
                        {
                            results.NotifyCodeGeneratorTab();
                            warningMessage = warningMessage + ErrorMessages.WARNING_COX_NA_CODEGENERATOR + "\n";
                        }
                        else
                        {
                            if (results.PMML)
                            {
                                pResultsDocs.Add(result.CodeGeneratorPMML);
                            }

                            if (results.CPP)
                            {
                                pResultsDocs.Add(result.CodeGeneratorCLang);
                            }

                            // Now assign the PMML output to an output node as well
                            global::STATISTICA.StaDocuments strDocs = null;
                            // Reading the PMML documents may throw when none exist, so the failure
                            // is treated as no PMML output.
                            try
                            {
                                strDocs = result.CodeGeneratorPMML as global::STATISTICA.StaDocuments;
                            }
                            catch (Exception)
                            {
                                strDocs = null; // There is quite probably no PMML output
                            }
                            if (strDocs != null)
                            {
                                // The first document's report text is selected in full and passed
                                // to CreatePMMLNode, which builds a PMML node from it.
                                global::STATISTICA.Report rp = strDocs[1] as global::STATISTICA.Report;
                                rp.SelectAll();
                                object PMML2Group = rp.SelectionText;
                                DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref PMML2Group);
                            }
                        }

                        //Display warning message for invalid options
                        if (!string.IsNullOrEmpty(warningMessage))
                        {
                            // Warnings gathered during the run are shown once, under a common
                            // header. This display sits inside the branch for input other than
                            // survival time with time covariates.
                            warningMessage = ErrorMessages.WARNING_COX_RESULTFLAGSINVALIDOPTIONS + "\n\n" + warningMessage;
                            ModelBase.ShowWarningMessage(warningMessage);
                        }
                    }
                }
                else
                {
                    throw new Exception(ErrorMessages.ANALYSIS_INTERRUPTED);
                }
            }
            catch (Exception ex)
            {
                // As in StartupDialogComplete, only the message is kept when the error is rethrown
                // to the caller.
                throw new Exception(ex.Message);
            }
            finally
            {
                // The same unwinding as AnalysisWrapper.Dispose, run on success or failure: step
                // back from results, then close the analysis from startup.
                if (analysis != null && analysis.Dialog != null)
                {
                    if (analysis.Dialog is STACoxPH.CoxPHResults)
                        analysis.GoBack();
                    if (analysis.Dialog is STACoxPH.CoxPHStartup)
                    {
                        analysis.Close();
                        analysis = null;
                    }
                }
            }
        }      
        #endregion
    }
}
