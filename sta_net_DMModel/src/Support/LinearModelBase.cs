/*
 * Handles the dialog commands of a GLM-style data-mining node, from cross-validation codes and
 * prior probabilities to output variable lists, random factors and custom designs. A typical
 * handler takes its specs from ViewModelEventArgs.Parameters, reads input data source 1 through
 * DataMinerHelper and ThisNodePtr, opens a dialog parented to the sender's window, and writes back
 * into the specs only when the dialog succeeds. CheckAndDeleteNodeSpecifications later checks the
 * variable lists these handlers fill against the current input data. The between-effects handler
 * runs a GLM analysis and the native CustomDesignDialog to rebuild the DESIGN clause and sort
 * effects into categorical and continuous lists.
 */
using Window = System.Windows.Window;
using Microsoft.Win32;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GLM;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Support
{
    /// <summary>
    /// Abstract base that adds GLM-specific dialog handlers on top of DataMinerModelBase. A typical
    /// handler casts e.Parameters to the spec type it expects, opens a dialog over the window that
    /// holds the sender, and stores the result only on success. The casts are unchecked, so a
    /// handler must be wired to a command whose Parameters has the matching type, or it throws
    /// before any dialog appears.
    /// </summary>
    public abstract class LinearModelBase : DataMinerModelBase
    {
        #region Methods

        ///<summary>
        ///Event handler for Cross validation Command.
        ///</summary>
        ///<param name="sender">The sender instance.</param>
        ///<param name="e">The event data</param>
        public override void event_GetTestSample(object sender, ViewModelEventArgs e)
        {
            // The spreadsheet is used only for its Name when the title is built, so a null result
            // surfaces as an exception there. bRowSelect only satisfies the out parameter.
            bool bRowSelect = false;
            InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);

            ViewModelEventArgs parameter = e;

            var testSampleSpecification = new ViewModel.DataMiningAnalysis.TestSampleSpecification();
            // Parameters, when present, must be a TestSampleSpecification: any other type makes
            // the as-cast null and CreateCopy throws. Without Parameters, a fresh default
            // specification is edited instead.
            if (parameter.Parameters != null)
                testSampleSpecification = (parameter.Parameters as ViewModel.DataMiningAnalysis.TestSampleSpecification).CreateCopy() as ViewModel.DataMiningAnalysis.TestSampleSpecification;


            // The copy's commands are wired back to this model, so buttons inside the dialog, such
            // as the one handled by event_SelectCodesTestSample, reach this class. The test part
            // is hidden before the window binds to the object.
            testSampleSpecification.WireCommands(this as ViewModel.ITestSampleModel);
            testSampleSpecification.TestVisible = false;
            testSampleSpecification.HelpID = 4109; // rpt_cross_reg_help_definitions

            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);

            CrossValidationTestSample window = new CrossValidationTestSample();
            // The title is rebuilt only when it is shorter than the sheet name plus 13 characters.
            // For a sheet named Sales (5 characters) the threshold is 18, so a 10-character title
            // is replaced with the cross-validation caption, a colon and Sales, while a
            // 30-character title is kept.
            if (testSampleSpecification.DialogTitle.Length < spreadsheet.Name.Length + 13)
            {
                testSampleSpecification.DialogTitle = Resource.ID_CROSSVALIDATION + ": " + spreadsheet.Name;
            }
            window.DataContext = testSampleSpecification;
            window.Owner = owner;
            // This ShowDialog overload takes the numeric parent handle and this model, unlike the
            // standard WPF call. The dialog is bound to the object from CreateCopy.
            bool? result = window.ShowDialog((int)HWNDParent, this as ModelBase);
            // Only a true result hands the edited specification back through e.Parameters. A false
            // or null result leaves the caller's Parameters as it was.
            if (result.HasValue && result.Value)
            {
                e.Parameters = testSampleSpecification;
            }
        }

        ///<summary>
        ///Event handler for 'Select Codes' button in Cross validation Command.
        ///</summary>
        ///<param name="sender">The sender instance.</param>
        ///<param name="e">The event data</param>
        public override void event_SelectCodesTestSample(object sender, ViewModelEventArgs e)
        {
            bool bRowSelect = false;
            // Only the presence of the input structure is checked here. The structure itself is
            // not kept.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            // Hard cast: Parameters must be the TestSampleSpecification the cross-validation
            // dialog is bound to, or an InvalidCastException is thrown.
            ViewModel.DataMiningAnalysis.TestSampleSpecification tss = (ViewModel.DataMiningAnalysis.TestSampleSpecification)e.Parameters;

            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);
            int[] selectedVariables = null;
            // Reading VariablesForAnalysis and checking it share one try block, so a missing
            // selection and any exception from the getter end in the same error box. The inner
            // message is appended after a line break, and the handler returns without opening the
            // code dialog.
            try
            {
                selectedVariables = tss.VariablesForAnalysis;
                if (selectedVariables == null || selectedVariables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                var strMsg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(owner, strMsg);
                return;
            }
            // Codes are fetched for the first selected variable only, with an asterisk passed as
            // the code argument. The first returned code becomes the default when nothing was
            // selected before, so an empty code list would make codes[0] throw.
            string[] codes = SupportFunctions.ConvertToArray<string>(VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, tss.VariablesForAnalysis[0], "*"));
            string strCode = null;
            if (tss.CodeSelected == null)
                strCode = codes[0];
            else
                strCode = tss.CodeSelected;
            // The parent handle comes from the owner window found for the sender, not from
            // HWNDParent as in event_GetTestSample.
            var vHWNDParent = new WindowInteropHelper(owner).Handle;
            // strCode goes in by reference as the preselected code and comes back as the user's
            // choice. A false return, such as a cancel, leaves tss.CodeSelected untouched.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)vHWNDParent, Resource.ID_CROSSVALIDATIONCODE, (short)1
                                                     , selectedVariables
                                                     , 1, 1, int.MinValue, int.MaxValue, ref strCode))
            {

                // The chosen code is looked up again for the first variable and is stored only
                // when that lookup yields a non-empty array. Every array type has System.Array as
                // its BaseType, so the check accepts array results and rejects null and scalars.
                var pVal = VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, selectedVariables[0], strCode);
                if (pVal != null && pVal.GetType().BaseType == typeof(System.Array))
                {
                    var arr = SupportFunctions.ConvertToArray<string>(pVal);
                    if (arr != null && arr.Length != 0)
                    {
                        tss.CodeSelected = strCode;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a space-separated row of len values, choosing the source array from i: 0, 1, 6
        /// and any negative i use low; 2 and 3 use med; 4, 5 and 7 use high. For each column the
        /// chosen value is written when low and high differ, and the split text is written when
        /// they are equal. Example: i = 3, low = {0, 5}, med = {1, 5}, high = {2, 5}, split = {"a",
        /// "b"} gives "1 b " with a trailing space.
        /// </summary>
        public string MakeDesirablilityMacroString(int i, int len, double[] low, double[] med, double[] high, string[] split)
        {
            double[] arr = null;
            string s = "";
            if (i < 2 || i == 6)
            {
                arr = low;
            }
            else if (i < 4)
            {
                arr = med;
            }
            else if (i < 6 || i == 7)
            {
                arr = high;
            }

            // low, high and split must each hold at least len entries, as must the chosen array
            // whenever a column has low different from high.
            for (int j = 0; j < len; j++)
            {
                if (low[j] != high[j])
                {
                    // Doubles are appended through string concatenation, so they take the current
                    // culture's default number formatting.
                    s = s + arr[j] + " ";
                }
                else
                {
                    s = s + split[j] + " ";
                }
            }
            return s;
        }

        /// <summary>
        /// Event handler for prior probabilities command
        /// </summary>
        /// <param name="sender">The sender instance</param>
        /// <param name="e">The event data</param>
        public override void event_GetPriorProbabilities(object sender, ViewModelEventArgs e)
        {
            bool rowSelect = false;
            // numCatPreds marks where the categorical predictors start inside strFinalAr. A value
            // of -1 means the list holds no categorical predictors, which skips the level check
            // below.
            int numCatPreds = -1;
            InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rowSelect);
            // Here Parameters is the GLMSpecifications itself, not the main view model used by
            // event_GetUserDefinedCovariates.
            GLMSpecifications parameter = (GLMSpecifications)e.Parameters;

            IntPtr hWndParent = new IntPtr(HWNDParent);
            // The handle defaults to HWNDParent and is replaced by the handle of the window
            // holding the sender. Any failure in that lookup, for example a sender that is not a
            // FrameworkElement, falls back to HWNDParent again.
            try
            {
                hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

            }
            catch
            {
                hWndParent = new IntPtr(HWNDParent);
            }
            string[] strFinalAr = null;
            // Third variables come first and second variables are appended after them. Both lists
            // present gives numCatPreds equal to the third-list length; only the third list leaves
            // -1; only the second list gives 0; neither ends the handler with no dialog. Example:
            // two third variables and one second variable give three names and numCatPreds = 2.
            if (parameter.ThirdVariableString != null)
            {
                strFinalAr = VariablesStringToArray(parameter.ThirdVariableString);
                if (parameter.SecondVariableString != null)
                {
                    numCatPreds = strFinalAr.Length;
                    strFinalAr = strFinalAr.Concat(VariablesStringToArray(parameter.SecondVariableString)).ToArray<string>();
                }
            }
            else if (parameter.SecondVariableString != null)
            {
                strFinalAr = VariablesStringToArray(parameter.SecondVariableString);
                numCatPreds = 0;
            }
            if (strFinalAr == null)
                return;
            object variables = strFinalAr;

            object o;
            // Missing values default to 1 for every listed variable. Existing values are passed on
            // as they are, even if the number of listed variables has changed since they were
            // stored.
            if (parameter.UserDefinedFactorValue == null)
            {
                parameter.UserDefinedFactorValue = new double[strFinalAr.Length];
                for (int j = 0; j < strFinalAr.Length; j++)
                {
                    parameter.UserDefinedFactorValue[j] = 1;
                }
            }
            o = parameter.UserDefinedFactorValue;
            // The dialog reopens until it returns false or its values pass validation. o is passed
            // by reference, so after a rejected entry the next round starts from the values the
            // user just entered, not from the stored ones.
            while (DataMinerHelper.DataMiningAnalysisFactorValues(hWndParent.ToInt32(), variables, ref o))
            {
                if (o != null && o.GetType().BaseType == typeof(System.Array))
                {
                    double[] dblRetVal = SupportFunctions.ConvertToArray<double>(o);
                    bool bValid = true;
                    // Only entries from numCatPreds onward are categorical predictors. Each must
                    // lie above 0 and at most the number of text labels of its variable, whose
                    // index is read from SecondVariableString in the same order the names were
                    // appended. Example: a factor with 3 text labels accepts 1 or 3; 0 or 4 shows
                    // the wrong-factor-value error and reopens the dialog.
                    if (numCatPreds >= 0)
                    {
                        int[] intSecondVarAr = VariablesStringToIntegerArray(parameter.SecondVariableString);
                        int j = numCatPreds;
                        int catPredIndex = 0;
                        while (j < strFinalAr.Length)
                        {
                            int numLevelsInForCatPred = spreadsheet.get_NumberOfTextLabels(intSecondVarAr[catPredIndex]);
                            if (dblRetVal[j] <= 0 || dblRetVal[j] > numLevelsInForCatPred)
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_WRONGFACTORVALUE);
                                bValid = false;
                                break;
                            }
                            j++;
                            catPredIndex++;
                        }
                    }
                    // continue skips the break below and reopens the dialog. A valid array is
                    // stored, and a non-array result leaves the stored values unchanged before the
                    // loop ends.
                    if (!bValid)
                        continue;
                    parameter.UserDefinedFactorValue = dblRetVal;
                }
                break;
            }
        }
        /// <summary>
        /// CheckAndDeleteNodeSpecifications method.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="bDeleteSpecsBasedOnData"></param>
        /// <returns></returns>
        public override bool CheckAndDeleteNodeSpecifications(AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            // The base check runs first and its result is ignored. Only the GLM-specific lists
            // below decide the return value.
            base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);

            bool bRowSelect = false;
            InputSpreadsheet spreadsheet = null;
            // Without any input data source, nothing is checked and false is returned.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
            }
            else
            {
                return false;
            }
            // parameter must be a DataMiningViewModelMainBase whose QuickSpecifications is a
            // GLMSpecifications, or the cast throws.
            ViewModel.Nodes.GLM.GLMSpecifications tss = (ViewModel.Nodes.GLM.GLMSpecifications)(parameter as DataMiningViewModelMainBase).QuickSpecifications;
            bool eventStatus = true;
            // In delete mode, property-change events are switched off while lists are cleared. The
            // state returned by the call is kept in eventStatus, so the end of the method restores
            // the earlier setting instead of simply turning events on.
            if (bDeleteSpecsBasedOnData)
            {
                eventStatus = tss.EnableOnProperyChangeEvents(false);
            }

            // The eight variable lists follow one pattern, in this order: random factors,
            // residuals, profiler, post hoc, assumption, LSM plot, unweighted plot and weighted
            // plot. In check-only mode the first failing list ends the method with false and later
            // lists go unchecked; events were never switched off in that mode, so the early return
            // needs no restore. In delete mode a failing list is set to null and checking goes on.
            // spreadsheet is passed by reference, so each check receives whatever the previous one
            // left in it.
            if (!CheckVariables(ref spreadsheet, tss.RandomFactorVariables, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.RandomFactorVariables = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.DependentResidualsVariable, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.DependentResidualsVariable = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.DependentVariableProfiler, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.DependentVariableProfiler = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.DependentVariablesPostHoc, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.DependentVariablesPostHoc = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.AssumptionDependentVariable, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.AssumptionDependentVariable = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.ObservedLSMPlotVariable, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.ObservedLSMPlotVariable = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.ObservedUnWeightPlotVariable, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.ObservedUnWeightPlotVariable = null;
                }
                else
                {
                    return false;
                }
            }
            if (!CheckVariables(ref spreadsheet, tss.ObservedWeightPlotVariable, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    tss.ObservedWeightPlotVariable = null;
                }
                else
                {
                    return false;
                }
            }
            // Events are restored only in delete mode, the only mode that switched them off. A
            // true result means every list either passed or was cleared.
            if (bDeleteSpecsBasedOnData)
            {
                tss.EnableOnProperyChangeEvents(eventStatus);
            }
            return true;
        }
        /// <summary>
        /// Event handler for Weight... Command.
        /// </summary>
        /// <param name="sender">The sender instance.</param>
        /// <param name="e">The event data</param>
        public override void Event_WeightOk(object sender, ViewModelEventArgs e)
        {
            // The base handler runs first. This override only mirrors the weight switch into the
            // GLM specs.
            base.Event_WeightOk(sender, e);

            if (e != null && e.Parameters != null && e.Parameters is Weight)
            {
                // The sender sits in the weight dialog, so its window's Owner is the main dialog
                // whose DataContext holds the QuickSpecifications. WtsSelected receives IsOn
                // unchanged. Any failure along that chain, such as a missing owner or a
                // DataContext of another type, is swallowed so the weight dialog still completes.
                Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender).Owner;
                try
                {
                    ((owner.DataContext as DataMiningViewModelMainBase).QuickSpecifications as GLMSpecifications).WtsSelected = ((e.Parameters as Weight).IsOn ? 1 : 0) != 0;
                }
                catch
                { }
            }

        }
        /// <summary>
        /// Lets the user pick the dependents for the response profiler from the current dependent
        /// list. The dependent-variable handlers below share this sequence: read
        /// FirstVariableString, map names to indexes, offer those indexes in VarSelDialog1 with the
        /// stored selection preloaded, then convert the returned indexes back to names. Nothing
        /// happens without an input data source.
        /// </summary>
        public void event_DependentVariableSelectionProfiler(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // EventArgs is cast through object to ViewModelEventArgs, so the handler must be
                // raised with ViewModelEventArgs carrying a GLMSpecifications.
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                // A dependent list that cannot be parsed or mapped to spreadsheet indexes shows an
                // invalid-selection error with the inner message. The handler then ends before any
                // dialog opens.
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // vvcount is the number of candidates offered, or 0 when parsing returned null.
                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                // The current profiler selection is passed by reference to preselect it and
                // receives the user's new choice.
                object pvAdditionalVariables = tss.DependentVariableProfiler;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The selection is stored only when the dialog returns true and hands back a
                // non-null result. The returned indexes are then converted to names. Unlike the
                // sibling handlers, this one sets no display property.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.DependentVariableProfiler = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                }
            }
        }

        /// <summary>
        /// Copies the single NumberOfSSteps value into every entry of NumberOfSStepsArray, in
        /// place. Example: NumberOfSSteps = 5 and an array of length 3 becomes {5, 5, 5}. The array
        /// must exist, since its Length is read.
        /// </summary>
        public void event_ApplyToAllFactor(object sender, System.EventArgs e)
        {
            GLMSpecifications q = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab
            for (int i = 0; i < q.NumberOfSStepsArray.Length; i++)
            {
                q.NumberOfSStepsArray[i] = q.NumberOfSSteps;
            }
        }
        /// <summary>
        /// Copies each scalar dependent setting into every slot of its per-dependent array: low,
        /// medium and high values and desirabilities, and both curvature settings. Each loop uses
        /// its own array's length, so arrays of different lengths are each filled completely. All
        /// eight arrays must be non-null.
        /// </summary>
        public void event_ApplyToAllDependent(object sender, System.EventArgs e)
        {
            GLMSpecifications q = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab
            for (int i = 0; i < q.LowValueArray.Length; i++)
            {
                q.LowValueArray[i] = q.LowValue;
            }
            for (int i = 0; i < q.LowDesirabilityArray.Length; i++)
            {
                q.LowDesirabilityArray[i] = q.LowDesirability;
            }
            for (int i = 0; i < q.MedValueArray.Length; i++)
            {
                q.MedValueArray[i] = q.MedValue;
            }
            for (int i = 0; i < q.MedDesirabilityArray.Length; i++)
            {
                q.MedDesirabilityArray[i] = q.MedDesirability;
            }
            for (int i = 0; i < q.HighValueArray.Length; i++)
            {
                q.HighValueArray[i] = q.HighValue;
            }
            for (int i = 0; i < q.HighDesirabilityArray.Length; i++)
            {
                q.HighDesirabilityArray[i] = q.HighDesirability;
            }
            for (int i = 0; i < q.CuratureLowArray.Length; i++)
            {
                q.CuratureLowArray[i] = q.CuratureLow;
            }
            for (int i = 0; i < q.CuratureHighArray.Length; i++)
            {
                q.CuratureHighArray[i] = q.CuratureHigh;
            }
        }
        /// <summary>
        /// Same sequence as the profiler handler, for the unweighted observed plot. After a
        /// successful pick it also rebuilds ObservedUnWeightPlotDisplay.
        /// </summary>
        public void event_DependentVariableSelectionUnweight(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)

                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                object pvAdditionalVariables = tss.ObservedUnWeightPlotVariable;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    // The name list and the display are both built from the same returned indexes,
                    // so they stay in step.
                    tss.ObservedUnWeightPlotVariable = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.ObservedUnWeightPlotDisplay = VariableListToTableDisplay(vvavrDependent, spreadsheet);
                }
            }
        }
        /// <summary>
        /// Same sequence for the weighted observed plot, refreshing
        /// ObservedWeightPlotVariableDisplay after a successful pick.
        /// </summary>
        public void event_DependentVariableSelectionWeight(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                object pvAdditionalVariables = tss.ObservedWeightPlotVariable;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.ObservedWeightPlotVariable = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.ObservedWeightPlotVariableDisplay = VariableListToTableDisplay(vvavrDependent, spreadsheet);
                }
            }
        }
        /// <summary>
        /// Same sequence for the LSM plot variable and its ObservedLSMPlotDisplay.
        /// </summary>
        public void event_DependentVariableSelectionLSM(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                object pvAdditionalVariables = tss.ObservedLSMPlotVariable;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.ObservedLSMPlotVariable = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.ObservedLSMPlotDisplay = VariableListToTableDisplay(vvavrDependent, spreadsheet);
                }
            }
        }
        /// <summary>
        /// Same sequence for the residuals variable. Its display is a TextDisplay built from the
        /// returned indexes through GetSelectedVariableIndexesAsTextDisplay, not a table display.
        /// </summary>
        public void event_DependentVariableSelectionReisdual(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                object pvAdditionalVariables = tss.DependentResidualsVariable;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.DependentResidualsVariable = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.DependentVariableIndexResidDisplay = new TextDisplay(GetSelectedVariableIndexesAsTextDisplay(vvavrDependent));
                }
            }
        }
        /// <summary>
        /// Same sequence for the post hoc dependents and PostHocDepVariDisplay.
        /// </summary>
        public void event_DependentVariableSelectionPostHoc(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvdependent != null ? vvdependent.Length : 0;

                object pvAdditionalVariables = tss.DependentVariablesPostHoc;

                IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.DependentVariablesPostHoc = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.PostHocDepVariDisplay = VariableListToTableDisplay(vvavrDependent, spreadsheet);
                }
            }
        }
        /// <summary>
        /// Same sequence for the assumption dependent, except that the candidates are the
        /// dependents followed by the third-list variables when there are any.
        /// </summary>
        public void event_DependentVariableSelectionAssumption(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                string[] vvdependent;
                int[] vvavrDependent;
                try
                {
                    vvdependent = VariablesStringToArray(tss.FirstVariableString);
                    vvavrDependent = this.VariableNamesToVariableIndexes(vvdependent, spreadsheet, false);
                    if (tss.ThirdVariablesCount > 0)
                    {
                        // Third-list indexes are parsed directly from their string and appended
                        // after the mapped dependents. A parse failure lands in the same catch as
                        // the dependent mapping.
                        vvavrDependent = vvavrDependent.Concat(VariablesStringToIntegerArray(tss.ThirdVariableString)).ToArray<int>();
                    }
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // The count comes from the stored counters, not from the length of vvavrDependent,
                // so FirstVariablesCount and ThirdVariablesCount must match the parsed lists.
                // Example: 3 dependents and 2 third variables offer 5 candidates.
                int vvcount = tss.FirstVariablesCount + tss.ThirdVariablesCount;

                object pvAdditionalVariables = tss.AssumptionDependentVariable;

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)1, vvavrDependent,
                    Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                    0, 1, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables != null)
                {

                    vvavrDependent = SupportFunctions.ConvertToArray<int>(pvAdditionalVariables);
                    tss.AssumptionDependentVariable = VariableIndexesToVariableNames(vvavrDependent, spreadsheet, 0);
                    tss.AssumptionDependentVariableDisplay = VariableListToTableDisplay(vvavrDependent, spreadsheet);
                }
            }
        }
        /// <summary>
        /// Lets the user choose random factors from the categorical predictors in
        /// SecondVariableString. Unlike the dependent handlers, the selection travels as a string
        /// and the style flag adds FLAGFOR_VARIABLE_DIALOG. It passes 0, 0 where they pass 0, 1,
        /// and the result may come back as names or as numbers.
        /// </summary>
        public void event_RandomFactors(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GLMSpecifications tss = (GLMSpecifications)((ViewModelEventArgs)(object)e).Parameters; // this is the pointer to the spec tab

                bool bRowSelect = false;
                InputSpreadsheet spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bRowSelect);
                if (spreadsheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                int[] vvavrCategorical;
                try
                {
                    vvavrCategorical = VariablesStringToIntegerArray(tss.SecondVariableString);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                int vvcount = vvavrCategorical.Length;

                // The stored random factors are flattened into one string so the dialog can
                // preselect them. The dialog's result replaces that string by reference.
                object pvAdditionalVariables = ViewModel.Support.SupportFunctions.VariablesArrayToString(tss.RandomFactorVariables);

                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Only a non-empty string result is accepted. A cancel, a null or any non-string
                // result leaves the stored factors as they are.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (short)(1 | FLAGFOR_VARIABLE_DIALOG), vvavrCategorical,
                    Resource.ID_RANDOMEFFECTTITLE, Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                    0, 0, vvcount, ref pvAdditionalVariables) && pvAdditionalVariables is string && !String.IsNullOrEmpty(pvAdditionalVariables as string))
                {
                    // IsVarSelByNumber decides how the string is parsed. A name list yields a
                    // string array, which is stored directly. A number list yields ints, which are
                    // stored as their decimal text: numbers 2 and 5 are stored as {"2", "5"},
                    // while the display is built from the ints themselves.
                    bool bSelectionByName = !DataMinerHelper.IsVarSelByNumber(pvAdditionalVariables as string);
                    object pvar;
                    this.DataMinerHelper.VariableSelectionStringToArray(bSelectionByName, pvAdditionalVariables as string, spreadsheet, out pvar);

                    if (bSelectionByName)
                    {
                        var vvarrNames = SupportFunctions.ConvertToArray<string>(pvar);
                        tss.RandomFactorVariables = vvarrNames;
                        tss.RandomFactorVariablesDisplay = VariableListToTableDisplay(vvarrNames, spreadsheet);
                    }
                    else
                    {
                        var numbersAr = SupportFunctions.ConvertToArray<int>(pvar);
                        tss.RandomFactorVariables = new string[numbersAr.Length];
                        for (int i = 0; i < numbersAr.Length; ++i)
                        {
                            tss.RandomFactorVariables[i] = numbersAr[i].ToString();
                        }
                        tss.RandomFactorVariablesDisplay = VariableListToTableDisplay(numbersAr, spreadsheet);
                    }

                }
            }
        }

        /// <summary>
        /// Native entry point in sta_glm.dll, used by event_BetweenEffectDisplayDailog. The
        /// analysis goes in by reference and the edited design comes back through outdesign. The
        /// caller treats a return of 0 as success.
        /// </summary>
        [DllImport("sta_glm.dll")]
        public static extern int CustomDesignDialog(int flag, ref object analysis, ref object outdesign);

        /// <summary>
        /// Called when Options button is clicked.
        /// </summary>
        public void event_OptionsButton(object sender, EventArgs e)
        {
            // Find the owner of the button
            System.Windows.Window ownerWindow = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Create the dialog to show
            GLMResponseProfilerOptions optionsDialog = new GLMResponseProfilerOptions();
            // The dialog title is its own title with the name of input sheet 1 appended.
            optionsDialog.Title = optionsDialog.Title + GetInputSpreadsheet(1).Name;
            // The result of ShowDialog is not read. Any change reaches the specs only through the
            // dialog's bindings to Parameters.
            optionsDialog.DataContext = ((ViewModelEventArgs)e).Parameters; //bind the dialog with the ViewModel
            // Set the Owner of the dialog so it will appear in the center of the parent
            optionsDialog.Owner = ownerWindow;
            // Show the dialog
            optionsDialog.ShowDialog();
        }

        /// <summary>
        /// Called when User-Defined Covariates button is clicked.
        /// </summary>
        public void event_GetUserDefinedCovariates(object sender, EventArgs e)
        {
            bool bSheetStructureReloaded = false;
            InputSpreadsheet inputspread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSheetStructureReloaded);
            // Get the selected Parameter
            GLMSpecifications specs = (GLMSpecifications)((DataMiningViewModelMainBase)((ViewModelEventArgs)e).Parameters).QuickSpecifications;
            // Same handle fallback as event_GetPriorProbabilities: HWNDParent, unless the handle
            // of the sender's window can be read.
            IntPtr nptr = new IntPtr(this.HWNDParent);
            try
            {
                nptr = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
            }
            catch
            {
                nptr = new IntPtr(this.HWNDParent);
            }

            // Covariates are the third-list variables, and each gets the default 1 when no values
            // are stored yet. Here Parameters is the main view model, so the specs come from its
            // QuickSpecifications.
            String[] input = VariablesStringToArray(specs.ThirdVariableString);

            if (specs.UserDefinedCovariateValue == null)
            {
                specs.UserDefinedCovariateValue = new double[input.Length];
                for (int nj = 0; nj < input.Length; nj++)
                {
                    specs.UserDefinedCovariateValue[nj] = 1;
                }
            }
            Object bstrListInput1 = input;
            Object resultVariable = specs.UserDefinedCovariateValue;
            // Unlike the prior-probability handler, the dialog opens once and its values are not
            // validated. A true return with an array result replaces the stored covariate values;
            // anything else keeps them.
            if (DataMinerHelper.DataMiningAnalysisFactorValues(nptr.ToInt32(), bstrListInput1, ref resultVariable))
            {
                if (resultVariable != null && resultVariable.GetType().BaseType == typeof(System.Array))
                {
                    specs.UserDefinedCovariateValue = SupportFunctions.ConvertToArray<double>(resultVariable);
                }
            }
        }

        /// <summary>
        /// Called when Between Effect button is clicked.
        /// </summary>
        public virtual void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
            // Everything runs inside one try block. Any failure, including a syntax without a
            // DESIGN clause and a following semicolon, is reported through ShowErrorMessage. Spec
            // fields changed before the failure stay changed.
            try
            {
                GLMSpecifications specs = (GLMSpecifications)((DataMiningViewModelMainBase)((ViewModelEventArgs)e).Parameters).QuickSpecifications;
                bool bSheetStructureReloaded = false;
                // A GLM analysis is started on the input descriptor of data source 1 and run once.
                // The later cast of analysis.Dialog to STAVGLM.GLMSpecifications requires that,
                // after this first Run, the dialog is of that type.
                InputDescriptor inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bSheetStructureReloaded);
                Analysis analysis = this.ThisNodePtr.Application.Analysis(AnalysisIdentifier.glm_analysis_ID, inputDescriptor);
                STAVGLM.GLMStartup specifications = (STAVGLM.GLMStartup)analysis.Dialog;
                analysis.Run();
                // Variables are given as the first, second and third spec strings joined by
                // vertical bars.
                string runString = String.Format("{0} | {1} | {2}", specs.FirstVariableString, specs.SecondVariableString, specs.ThirdVariableString);
                STAVGLM.GLMSpecifications glmDialog = (STAVGLM.GLMSpecifications)analysis.Dialog;
                glmDialog.Variables = runString;
                // SigmaRestricted is only ever cleared here, never set. A false spec flag turns it
                // off, while a true flag leaves the analysis setting as it is.
                if (!specs.SigmaRestricted)
                {
                    glmDialog.SigmaRestricted = 0; //overparameterized parameterization
                }
                // need to modifier one item in the syntax 
                if (specs.CustomDesign && !string.IsNullOrEmpty(specs.BetweenEffectDisplay))
                {
                    // With an existing custom design, the DESIGN clause is swapped for the stored
                    // one. The syntax is split at the first DESIGN, the rest is cut to begin at
                    // its first semicolon, and DESIGN = plus the stored effects goes in between.
                    // Example: "X DESIGN = A*B; Y" with stored "A + B" becomes "X DESIGN = A + B;
                    // Y". When the stored text equals the None resource, only "DESIGN = " is
                    // inserted.
                    string[] syntaxtemp = glmDialog.AnalysisSyntax.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                    string syntaxend = syntaxtemp[1];
                    syntaxend = syntaxend.Substring(syntaxend.IndexOf(';'));
                    syntaxtemp[1] = syntaxend;
                    if (specs.BetweenEffectDisplay.CompareTo(Support.Resource.RESOURCE_DISPLAY_NONE) == 0)
                    {
                        syntaxend = "DESIGN = ";
                    }
                    else
                    {
                        syntaxend = "DESIGN = " + specs.BetweenEffectDisplay;
                    }
                    glmDialog.AnalysisSyntax = syntaxtemp[0] + syntaxend + syntaxtemp[1];
                }

                Object oAnalysis = analysis;
                Object oOutputDesign = "";
                // oOutputDesign starts as a string, and the native dialog replaces it with the
                // design text. Any non-zero return leaves the specs unchanged.
                int returnValue = CustomDesignDialog(0, ref oAnalysis, ref oOutputDesign);

                if (returnValue == 0)
                {
                    // display the useful string.
                    string sFormula = oOutputDesign.ToString().Split(new string[] { "DESIGN = " }, 2, StringSplitOptions.None)[1];
                    // The formula kept for display is the text after the first "DESIGN = " up to
                    // its first semicolon. Example: "... DESIGN = A + B*C; ..." stores "A + B*C".
                    // Planned comparisons start enabled here and may be turned off by the
                    // classification below.
                    specs.EnablePlannedComps = true;
                    specs.CustomDesign = true;
                    specs.BetweenEffectDisplay = sFormula.Substring(0, sFormula.IndexOf(';'));
                    // The analysis runs again with design parsing switched on, so it can report
                    // whether the design is full factorial and which type each effect has.
                    // FullFactorialDesign is set only when the returned value converts to 1.
                    glmDialog.SetParseDesignRun(1);
                    analysis.Run();
                    object vFullFactorialDesignCheck = glmDialog.IsFullFactorialDesign();
                    specs.FullFactorialDesign = Convert.ToInt32(vFullFactorialDesignCheck) == 1;
                    // The previous effect lists are cleared first, so both stay null when no
                    // effect types come back.
                    specs.CategoricalEffectsForResult = null;
                    specs.ContinuousEffectsForResult = null;
                    Object vEffectTypes = glmDialog.GetCustomDesignEffectTypes();
                    if (vEffectTypes != null)
                    {
                        int[] EffectTypes = SupportFunctions.ConvertToArray<int>(vEffectTypes);
                        // Effects are split on '+' and paired by position with the returned types:
                        // type 1 goes to the categorical list and any other type to the continuous
                        // list, each trimmed. A categorical term containing '*' or '(' turns
                        // planned comparisons off. Example: "A + B*C + X" with types {1, 1, 0}
                        // gives categorical {"A", "B*C"}, continuous {"X"}, and planned
                        // comparisons disabled. The type array needs an entry for every term.
                        string[] strEffects = specs.BetweenEffectDisplay.Split(new string[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
                        List<String> catList = new List<String>();
                        List<String> contList = new List<String>();
                        for (int i = 0; i < strEffects.Length; i++)
                        {
                            if (1 == EffectTypes[i])
                            {
                                catList.Add(strEffects[i].Trim());
                                if (strEffects[i].Contains('*') || strEffects[i].Contains('('))
                                {
                                    specs.EnablePlannedComps = false;
                                }
                            }
                            else
                            {
                                contList.Add(strEffects[i].Trim());
                            }
                        }
                        // Double quotes in effect names become single quotes before storing. An
                        // empty list leaves its property null rather than an empty array.
                        if (catList.Count > 0)
                        {
                            IEnumerable<String> itemlist = (IEnumerable<String>)catList;

                            IEnumerable<String> keys = from item in itemlist
                                                       select (item.Replace('"', '\''));
                            specs.CategoricalEffectsForResult = keys.ToArray();
                        }
                        if (contList.Count > 0)
                        {
                            IEnumerable<String> itemlist = (IEnumerable<String>)contList;

                            IEnumerable<String> keys = from item in itemlist
                                                       select (item.Replace('"', '\''));
                            specs.ContinuousEffectsForResult = keys.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called when Ok button is clicked.
        /// </summary>
        public virtual void event_OkButton(object sender, EventArgs e)
        {
            // Find the owner Window in order to close it
            System.Windows.Window win = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Set result of the the dialog (this will also close the dialog)
            if (win != null)
            {
                // Setting DialogResult to true ends a modal ShowDialog with success. Nothing
                // happens when the sender has no parent window.
                win.DialogResult = true;
                win.Close();
            }
        }

        /// <summary>
        /// Called when Within Effect is clicked.
        /// </summary>
        public void event_SpecifyWithinEffectDisplayDailog(object sender, EventArgs e)
        {
            // Find the owner of the button
            System.Windows.Window ownerWindow = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Create the dialog to show
            GLMEffectsWithinDesign effectsWithinDialog = new GLMEffectsWithinDesign();
            // Same pattern as the options dialog: the title is extended with the name of input
            // sheet 1, the dialog is bound to Parameters, and its result is not read.
            effectsWithinDialog.Title = effectsWithinDialog.Title + GetInputSpreadsheet(1).Name;
            effectsWithinDialog.DataContext = ((ViewModelEventArgs)e).Parameters; //bind the dialog with the ViewModel
            // Set the Owner of the dialog so it will appear in the center of the parent
            effectsWithinDialog.Owner = ownerWindow;
            // Show the dialog
            effectsWithinDialog.ShowDialog();
        }
        /// <summary>
        /// Called when Ok button is clicked.
        /// </summary>
        public void event_SpecifyWithinEffectOkButton(object sender, EventArgs e)
        {
            // Find the owner Window in order to close it
            System.Windows.Window win = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Set result of the the dialog (this will also close the dialog)
            if (win != null)
            {
                // Closes the dialog with a true result without any validation, unlike
                // event_WithinEffectOkButton.
                win.DialogResult = true;
                win.Close();
            }
        }
        /// <summary>
        /// Called when Within Effect is clicked.
        /// </summary>
        public void event_WithinEffectDisplayDailog(object sender, EventArgs e)
        {
            // Find the owner of the button
            System.Windows.Window ownerWindow = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Create the dialog to show
            GLMWithinEffectDailog withinEffectDialog = new GLMWithinEffectDailog();
            // Opens the within-effect dialog bound to Parameters, titled with the name of input
            // sheet 1. Its result is not read here.
            withinEffectDialog.Title = withinEffectDialog.Title + GetInputSpreadsheet(1).Name;
            withinEffectDialog.DataContext = ((ViewModelEventArgs)e).Parameters; //bind the dialog with the ViewModel
            // Set the Owner of the dialog so it will appear in the center of the parent
            withinEffectDialog.Owner = ownerWindow;
            // Show the dialog
            withinEffectDialog.ShowDialog();
        }
        /// <summary>
        /// Called when Within Effect Ok button is clicked.
        /// </summary>
        public void event_WithinEffectOkButton(object sender, EventArgs e)
        {
            // The specs are read from the main view model's QuickSpecifications before the window
            // check, so this cast runs even when no parent window is found.
            GLMSpecifications specs = (GLMSpecifications)((DataMiningViewModelMainBase)((ViewModelEventArgs)e).Parameters).QuickSpecifications;

            // Find the owner Window in order to close it
            System.Windows.Window win = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            // Set result of the the dialog (this will also close the dialog)
            if (win != null)
            {
                // A first factor with exactly one level resets the within effects. The checks
                // below still run afterwards.
                if (specs.WithinFactorLevelOne == 1)
                {
                    specs.ResetWithinEffects();
                }
                // The dialog closes only when the within design fits the dependents: if any level
                // is above 1, the product of levels must divide the dependent count evenly. If no
                // level is above 1, random-variable selection is switched back on and the dialog
                // closes.
                if (specs.WithinFactorLevelOne > 1 || specs.WithinFactorLevelTwo > 1 || specs.WithinFactorLevelThree > 1
                        || specs.WithinFactorLevelFour > 1 || specs.WithinFactorLevelFive > 1 || specs.WithinFactorLevelSix > 1)
                {
                    int FactorsCount = specs.FirstVariablesCount;
                    // The product starts from the first level and takes in later levels only while
                    // each one exceeds 1. The first later level of 1 or less stops the chain, so
                    // the levels after it are ignored. Example: levels 2, 3, 1, 4 give 6, not 24.
                    int RepeatedCombination = specs.WithinFactorLevelOne;
                    if (specs.WithinFactorLevelTwo > 1)
                    {
                        RepeatedCombination *= specs.WithinFactorLevelTwo;
                        if (specs.WithinFactorLevelThree > 1)
                        {
                            RepeatedCombination *= specs.WithinFactorLevelThree;
                            if (specs.WithinFactorLevelFour > 1)
                            {
                                RepeatedCombination *= specs.WithinFactorLevelFour;

                                if (specs.WithinFactorLevelFive > 1)
                                {
                                    RepeatedCombination *= specs.WithinFactorLevelFive;

                                    if (specs.WithinFactorLevelSix > 1)
                                    {
                                        RepeatedCombination *= specs.WithinFactorLevelSix;
                                    }
                                }
                            }
                        }
                    }
                    // Fewer dependents than the product is rejected with the repeated-measures
                    // error, and the dialog stays open.
                    if (FactorsCount < RepeatedCombination)
                    {
                        ShowErrorMessage(ErrorMessages.ERROR_GLM_REPEATED);
                        return;
                    }
                    // FactorsCount now holds the remainder. Example: 12 dependents with levels 2
                    // and 3 give 12 % 6 = 0 and are accepted, while 9 dependents leave 3 and are
                    // rejected.
                    FactorsCount %= RepeatedCombination;
                    if (FactorsCount == 0)
                    {
                        // A valid repeated design turns random-variable selection off.
                        specs.IsRandomVaraibleSelectionEnabled = false;
                    }
                    else
                    {
                        ShowErrorMessage(ErrorMessages.ERROR_GLM_REPEATED);
                        return;
                    }
                }
                else
                {
                    specs.IsRandomVaraibleSelectionEnabled = true;
                }
                // Reached only with a valid repeated design or when no level exceeds 1.
                win.DialogResult = true;
                win.Close();
            }
        }

        #endregion Methods
    }
}
