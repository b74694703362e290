/*
 * Implements a data-miner node that lets a user set up a general discriminant analysis in a WPF
 * dialog, then builds and runs that analysis on the node's input data. Edit opens the dialog on a
 * copy of the parameters and replaces the node's Parameters only when the dialog returns true. The
 * event_* handlers wired into that dialog read the input spreadsheet structure, open native
 * selection dialogs and write the choices back into the view model's Specifications and Results.
 * ExecuteModelBase later reads those settings. It runs the analysis once to reach the
 * specifications step, edits the syntax text, runs it again, and then requests results documents,
 * profiler settings, plots and generated code. The variable strings and arrays that
 * event_SelectVariables writes are shared state: the factor-value, profiler and apply-to-all
 * handlers and ExecuteModelBase all index into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using STATISTICADataMiner;
using STATISTICA= global::STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GDM;
using Win32 = Microsoft.Win32;
using System.Windows.Controls;
using GDMViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.GDM.GDMGeneralDiscriminantAnalysis;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exposes the node to COM under this fixed GUID. ClassInterfaceType.None means no automatic
    /// class interface is generated, so COM callers reach the node only through the interfaces it
    /// implements. The CLSID property below returns the same GUID as a string.
    /// </summary>
    [ComVisible(true), Guid("c9e2a21c-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class GDMGeneralDiscriminantAnalysis : DataMinerModelBase, IModelUnitTesting, IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.GDM.IGDAModel
    {
        /// <summary>
        /// Native stdcall entry point that opens the custom design dialog. Both arguments are
        /// passed by reference as objects, so they travel as VARIANTs.
        /// event_BetweenEffectDisplayDailog treats a return of 0 as acceptance and then reads
        /// outdesign as syntax text containing a "DESIGN = ...;" clause.
        /// </summary>
        [DllImport("sta_glm.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 CustomDesignDialog(int flag, ref Object analysis, ref Object outdesign);


        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter casts on every access, so
        /// the base field must hold a GDMViewModel or each use throws InvalidCastException. Edit
        /// assigns through the setter to commit an accepted dialog.
        /// </summary>
        GDMViewModel Parameters { get { return (GDMViewModel)_Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Returns a new, unshared GDMViewModel on every read; nothing is cached.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new GDMViewModel();
            }
        }
        public DMNodePlacement Placement
        {
            get
            {
                // ANDing scDMPlacementAnalysis with itself leaves it unchanged, so the node's
                // placement is the analysis placement.
                return (DMNodePlacement)(DMNodePlacement.scDMPlacementAnalysis & DMNodePlacement.scDMPlacementAnalysis);
            }
        }

        //  {C9E2A21C-3D45-11D4-9FF4-00C04FA0D540}
        public string CLSID
        {
            get
            {
                // Same GUID as the Guid attribute on the class, written in lowercase inside
                // braces.
                return "{c9e2a21c-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Runs after the weight dialog is confirmed. The base handler runs first. If the event
        /// carries a Weight, the handler sets WtsSelected on the main dialog's quick specifications
        /// to the weight's IsOn state, so the specifications reflect whether case weights are in
        /// use.
        /// </summary>
        public override void Event_WeightOk(object sender, ViewModelEventArgs e)
        {
            base.Event_WeightOk(sender, e);
            if (e != null && e.Parameters != null && e.Parameters is Weight)
            {
                // The sender sits in the weight dialog. That window's Owner is the node's main
                // dialog, whose DataContext holds the QuickSpecifications being updated.
                Window parentWindow = FindParent<Window>((FrameworkElement)sender).Owner;
                // The chain of casts (DataContext to DataMiningViewModelMainBase,
                // QuickSpecifications to GDMSpecifications) sits inside the try. If any cast
                // fails, or Owner is null, the update is skipped silently by the empty catch.
                try
                {
                    ((GDMSpecifications)((DataMiningViewModelMainBase)parentWindow.DataContext).QuickSpecifications).WtsSelected = ((Weight)e.Parameters).IsOn ? true : false;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs after the test-sample dialog is confirmed. When the cross-validation
        /// misclassification criterion is selected and the test sample has just been switched on,
        /// WilksLambda is switched on as well. Failures in the cast chain are swallowed, as in
        /// Event_WeightOk.
        /// </summary>
        public override void event_OkCommandTestSample(object sender, ViewModelEventArgs e)
        {
            base.event_OkCommandTestSample(sender, e);
            if (e != null && e.Parameters != null)
            {
                Window parentWindow = FindParent<Window>((FrameworkElement)sender).Owner;
                try
                {
                    GDMSpecifications spec = (GDMSpecifications)((DataMiningViewModelMainBase)parentWindow.DataContext).QuickSpecifications;
                    if (spec.CrossValMisClass)
                    {
                        if (((DataMiningAnalysis.TestSampleSpecification)e.Parameters).StatusOn)
                        {
                            spec.WilksLambda = true;
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Opens the dialog for the user-defined factor values used by the desirability profiler.
        /// It builds one name list with the continuous predictors (Third) first and the categorical
        /// predictors (Second) after them. dependentCount marks where the categorical names begin:
        /// for Third "a b" and Second "c", ss is [a, b, c] and dependentCount is 2. With only
        /// categorical predictors dependentCount is 0; with only continuous ones it stays -1, and
        /// no entry is validated.
        /// </summary>
        public void event_GetFactorValues(object val, EventArgs e)
        {
            bool c;
            int dependentCount = -1;
            // The input spreadsheet structure is fetched up front because the validation loop
            // needs the unique values of each categorical predictor.
            global::STATISTICA.InputSpreadsheet iDescription = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out c);

            GDMViewModel Parameters = (GDMViewModel)((ViewModelEventArgs)e).Parameters;

            // HWNDParent is the fallback owner for the native dialog. When the sender's WPF window
            // can be found, its handle replaces the fallback so the dialog is parented to the
            // node's own window.
            IntPtr desktop = new IntPtr(HWNDParent);
            try
            {
                desktop = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)val)).Handle;
            }
            catch
            {
                desktop = new IntPtr(HWNDParent);
            }

            string[] ss = null;
            if (Parameters.Specifications.ThirdVariableString != null)
            {
                ss = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);

                if (Parameters.Specifications.SecondVariableString != null)
                {
                    dependentCount = ss.Length;
                    ss = ss.Concat(VariablesStringToArray(Parameters.Specifications.SecondVariableString)).ToArray();
                }
            }
            else if (Parameters.Specifications.SecondVariableString != null)
            {
                ss = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                dependentCount = 0;
            }

            // Without any predictor strings there are no factors to edit, so the handler returns
            // without opening a dialog.
            if (ss == null)
                return;
            // The name array is boxed as object because the COM helper takes a VARIANT argument.
            object sss = ss;

            // On first use every factor value defaults to 1.
            if (Parameters.Specifications.UserDefinedFactorValue == null)
            {
                // The default array is sized to the current number of factors. An array that
                // already exists is kept as it is, whatever its length.
                Parameters.Specifications.UserDefinedFactorValue = new Double[ss.Length];
                for (int i = 0; i < ss.Length; i++)
                {
                    Parameters.Specifications.UserDefinedFactorValue[i] = 1;
                }
            }

            // Passed by ref so the dialog opens prefilled with the stored values and hands back
            // the edited ones in the same variable.
            object factorValues = Parameters.Specifications.UserDefinedFactorValue;

        // On an invalid categorical value the error is shown and the dialog reopens with the
        // user's last entries in factorValues. The loop only ends when the values pass or the dialog is
        // cancelled.
        NextTry:
            if (DataMinerHelper.DataMiningAnalysisFactorValues(desktop.ToInt32(), sss, ref factorValues) == true)
            {
                // A one-dimensional array such as double[] has System.Array as its base type. Any
                // other returned value leaves the stored values untouched.
                if (factorValues != null && factorValues.GetType().BaseType == typeof(Array))
                {
                    double[] factorValueArray = SupportFunctions.ConvertToArray<double>(factorValues);
                    // Only the categorical entries are checked. They sit at positions
                    // dependentCount to ss.Length-1, and wk walks the categorical variable indices
                    // in step with them.
                    if (dependentCount >= 0)
                    {
                        int[] ii = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                        for (int k = dependentCount, wk = 0; k < ss.Length; k++, wk++)
                        {
                            System.Array svu = null;
                            object svd = null;

                            // The second argument (true) and the two outputs follow the same
                            // pattern used elsewhere in this class. Here only the first output,
                            // svu, is used, as the list of unique numeric codes of the categorical
                            // variable.
                            iDescription.GetUniqueValues(ii[wk], true, out svu, out svd);
                            List<double> dblUniqueValueList = Enumerable.ToList(Enumerable.Cast<double>(svu));

                            // A categorical factor value must be non-negative and must equal one
                            // of the variable's existing codes. For example, with codes {1, 2, 3},
                            // an entry of 2 passes and 2.5 or -1 fails.
                            if (factorValueArray[k] < 0 || !dblUniqueValueList.Contains((double)(factorValueArray[k])))
                            {
                                ShowErrorMessage(ErrorMessages.ERROR_WRONGFACTORVALUE);
                                // Nothing has been stored at this point. The whole array is
                                // checked again from the first categorical entry after the dialog
                                // reopens.
                                goto NextTry;
                            }
                        }
                    }

                    // Reached only when the dialog was confirmed and every categorical entry
                    // passed. Cancelling keeps the previously stored values.
                    Parameters.Specifications.UserDefinedFactorValue = factorValueArray;
                }
            }
        }

        /// <summary>
        /// Opens the prior-probability dialog for the classes of the first dependent variable. The
        /// class codes come from the quick specifications' code display text, expanded into one
        /// string per class. The priors array is created to match when none exists. The edited
        /// priors are stored only when the dialog is confirmed and returns an array.
        /// </summary>
        public override void event_GetPriorProbabilities(object val, ViewModelEventArgs e)
        {
            bool save;
            global::STATISTICA.InputSpreadsheet iDescription = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out save);
            GDMViewModel Parameters = (GDMViewModel)e.Parameters;

            int[] dependentVars = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
            // Only the first dependent variable is used, because the priors belong to its classes.
            int dependentVariable = dependentVars[0];

            IntPtr desktop = new IntPtr(HWNDParent);
            try
            {
                desktop = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)val)).Handle;
            }
            catch
            {
                desktop = new IntPtr(HWNDParent);
            }

            if (dependentVariable != -1 && Parameters.Specifications.FirstVariableCode != null)
            {
                object codes = null, priors;
                // Converts the displayed code text into the individual class codes for this
                // dependent variable. That list is what the priors dialog shows, one row per
                // class.
                codes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, dependentVariable, Parameters.QuickSpecifications.FirstVariableCodeDisplay.DefaultText);
                string[] classCodes = (string[])(codes);

                if (Parameters.Specifications.UserSpecifiedPriors == null)
                {
                    Parameters.Specifications.UserSpecifiedPriors = new double[classCodes.Length];
                }
                priors = Parameters.Specifications.UserSpecifiedPriors;
                // An empty first code counts as no codes, and the handler shows the InvalidCode
                // message instead of opening the dialog.
                if (classCodes != null && classCodes.Length > 0 && classCodes[0] != "")
                {
                    // The priors dialog returns true on OK. Because priors is passed by ref, it
                    // then holds the edited values.
                    if (DataMinerHelper.DataMiningAnalysisPriorProbabilities(desktop.ToInt32(), codes, ref priors) == true)
                    {
                        if (priors != null && priors.GetType().BaseType == typeof(Array))
                        {
                            Parameters.Specifications.UserSpecifiedPriors = SupportFunctions.ConvertToArray<double>(priors);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("InvalidCode");
                    return;
                }
            }
            else
            {
                // Reached when the first dependent index is -1 or no dependent codes were chosen.
                MessageBox.Show("InvalidCode");
            }
        }

        /// <summary>
        /// Lets the user choose which classes of the dependent variable the desirability profiler
        /// covers. The previous choice is rebuilt as the dialog's starting text. The confirmed
        /// choice is stored in DependentVariableProfiler, which ExecuteModelBase joins into the
        /// profiler variable list.
        /// </summary>
        public void event_DependentVariableSelectionProfiler(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GDMViewModel Parameters = (GDMViewModel)((ViewModelEventArgs)e).Parameters;

                bool c;
                global::STATISTICA.InputSpreadsheet iDescription = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out c);

                // Without the spreadsheet structure the "all classes" branch below cannot read
                // unique values, so the handler fails with a COM E_FAIL error.
                if (iDescription == null)
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);


                // "*" is the code-dialog token for all codes. It is the starting text when no
                // earlier selection or dependent code exists.
                string previousDependentSelectionCode = "*";

                if (Parameters.Specifications.DependentVariableProfiler != null)
                {
                    previousDependentSelectionCode = "";
                    int i;

                    for (i = 0; i < Parameters.Specifications.DependentVariableProfiler.Length; i++)
                    {
                        // Quotes are trimmed before each code is wrapped again, so a stored value
                        // is never double-quoted. For example, stored A and "B" both become "A"
                        // "B" followed by a trailing space.
                        previousDependentSelectionCode += ("\"" + Parameters.Specifications.DependentVariableProfiler[i].Trim(new char[] { '\"' }) + "\" ");
                    }
                }
                else if (Parameters.QuickSpecifications.FirstVariableCode != null)
                {
                    // With no earlier profiler selection, the dependent codes chosen on the quick
                    // tab seed the dialog.
                    previousDependentSelectionCode = Parameters.QuickSpecifications.FirstVariableCode;
                }




                Window parentWindow = FindParent<Window>((FrameworkElement)sender);
                IntPtr desktop = new System.Windows.Interop.WindowInteropHelper(parentWindow).Handle;
                int[] dependentIndecies = null;
                try
                {
                    int dependentCount = Parameters.Specifications.FirstVariablesCount;
                    dependentIndecies = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);

                    // An empty or missing index list is thrown into the catch below, so it gets
                    // the same combined error message as a parse failure.
                    if (dependentIndecies == null || dependentIndecies.Length == 0)
                    {
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception exception)
                {
                    string dialogMessage = String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                    ShowErrorMessage(parentWindow, dialogMessage);
                    return;
                }

                // One entry per dependent variable, filled with the constants 1 and 500 and passed
                // as the dialog's two per-variable integer arrays. event_DependentCodesSelection
                // passes 2 instead of 1 in the first array.
                int[] indecies1 = new int[dependentIndecies.Length];
                int[] indecies2 = new int[dependentIndecies.Length];
                SupportFunctions.Populate<int>(indecies1, 1);
                SupportFunctions.Populate<int>(indecies2, 500);
                // Returns true when the user confirms. previousDependentSelectionCode then holds
                // the new selection text, either "*" or a list of codes.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1,
                        (int)desktop,
                        Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE,
                        (short)0,
                        dependentIndecies,
                        indecies1, indecies2,
                        int.MinValue, int.MaxValue,
                        ref previousDependentSelectionCode) == true)
                {
                    if (previousDependentSelectionCode != "*")
                    {
                        // Splitting on '-' and on the gap between quoted codes, then trimming
                        // quotes, gives one entry per selected code.
                        string[] codeVal = previousDependentSelectionCode.Split(new string[] {"-","\" \""}, StringSplitOptions.RemoveEmptyEntries);
                        // For example, "A" "B" splits on the quote-space-quote gap into "A and B",
                        // and trimming the quotes gives A and B.
                        for (int i = 0; i < codeVal.Length; i++)
                        {
                            codeVal[i] = codeVal[i].Trim(new char[] { '\"' });
                        }

                        Parameters.Specifications.DependentVariableProfiler = codeVal;
                    }
                    else
                    {
                        // "*" is expanded into the dependent variable's actual classes. Text
                        // labels (resultValues) are preferred; when the first label is empty, the
                        // numeric codes (indexRow) are used as strings.
                        Array indexRow = null;
                        object resultValues = null;
                        iDescription.GetUniqueValues(dependentIndecies[0], true, out indexRow, out resultValues);
                        Parameters.Specifications.DependentVariableProfiler = SupportFunctions.ConvertToArray<string>(resultValues);
                        if (Parameters.Specifications.DependentVariableProfiler[0] == "")
                        {
                            Parameters.Specifications.DependentVariableProfiler = SupportFunctions.ConvertToStringArray(indexRow);
                        }
                    }

                    // The display then shows the resource text for "selected" instead of the
                    // all-classes text that event_SelectVariables sets.
                    string selectedString = Model.Support.Resource.ID_SELECTED;
                    Parameters.Specifications.CategoricalFactorIndexDisplay = new AlreRen.DataMinerNodes.ViewModel.TextDisplay(selectedString, selectedString, selectedString);
                }
                
            }

        }

        /// <summary>
        /// Copies the single NumberOfSSteps value into every factor's entry of NumberOfSStepsArray.
        /// Here the event parameters are the GDMSpecifications object itself, not the view model.
        /// The array was sized in event_SelectVariables to the categorical plus continuous
        /// predictor count.
        /// </summary>
        public void event_ApplyToAllFactor(object sender, EventArgs e) {
            GDMSpecifications spec = (GDMSpecifications) ((ViewModelEventArgs) e).Parameters;
            
            for (int i = 0; i < spec.NumberOfSStepsArray.Length; i++)
            {
                spec.NumberOfSStepsArray[i] = spec.NumberOfSSteps;
            }
        }
        /// <summary>
        /// Copies each of the eight scalar desirability settings into every entry of its per-class
        /// array. Each loop uses its own array's length, so arrays of different lengths are handled
        /// one by one. event_SelectVariables sizes all eight to the number of dependent classes,
        /// and MakeDesirablilityMacroString reads them later.
        /// </summary>
        public void event_ApplyToAllDependent(object sender, EventArgs e)
        {
            GDMSpecifications spec = (GDMSpecifications)((ViewModelEventArgs)e).Parameters;

            for (int i = 0; i < spec.LowValueArray.Length; i++)
            {
                spec.LowValueArray[i] = spec.LowValue;
            }

            for (int i = 0; i < spec.LowDesirabilityArray.Length; i++)
            {
                spec.LowDesirabilityArray[i] = spec.LowDesirability;
            }

            for (int i = 0; i < spec.MedValueArray.Length; i++)
            {
                spec.MedValueArray[i] = spec.MedValue;
            }

            for (int i = 0; i < spec.MedDesirabilityArray.Length; i++)
            {
                spec.MedDesirabilityArray[i] = spec.MedDesirability;
            }
            
            for (int i = 0; i < spec.HighValueArray.Length; i++)
            {
                spec.HighValueArray[i] = spec.HighValue;
            }

            for (int i = 0; i < spec.HighDesirabilityArray.Length; i++)
            {
                spec.HighDesirabilityArray[i] = spec.HighDesirability;
            }
            
            for (int i = 0; i < spec.CuratureLowArray.Length; i++)
            {
                spec.CuratureLowArray[i] = spec.CuratureLow;
            }
            
            for (int i = 0; i < spec.CuratureHighArray.Length; i++)
            {
                spec.CuratureHighArray[i] = spec.CuratureHigh;
            }
            
        }

        /// <summary>
        /// Mirrors event_DependentVariableSelectionProfiler step for step. The confirmed classes go
        /// to RedisDependentVariable, which ExecuteModelBase passes to
        /// set_DependentVariablesForResiduals, and the residual index display on the Results side
        /// is updated.
        /// </summary>
        public void event_DependentVariableSelectionResids(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GDMViewModel Parameters = (GDMViewModel)((ViewModelEventArgs)e).Parameters;

                bool c;
                global::STATISTICA.InputSpreadsheet iDescription = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out c);

                if (iDescription == null)
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);


                string previousDependentSelectionCode = "*";

                // An earlier residual selection is rebuilt as space-separated quoted codes.
                // Without one, the quick-tab dependent codes are used, and otherwise "*" (all
                // codes).
                if (Parameters.Specifications.RedisDependentVariable != null)
                {
                    previousDependentSelectionCode = "";
                    int i;

                    for (i = 0; i < Parameters.Specifications.RedisDependentVariable.Length; i++)
                    {
                        previousDependentSelectionCode += ("\"" + Parameters.Specifications.RedisDependentVariable[i].Trim(new char[] { '\"' }) + "\" ");
                    }
                }
                else if (Parameters.QuickSpecifications.FirstVariableCode != null)
                {
                    previousDependentSelectionCode = Parameters.QuickSpecifications.FirstVariableCode;
                }




                Window parentWindow = FindParent<Window>((FrameworkElement)sender);
                IntPtr desktop = new System.Windows.Interop.WindowInteropHelper(parentWindow).Handle;
                int[] dependentIndecies = null;
                try
                {
                    int dependentCount = Parameters.Specifications.FirstVariablesCount;
                    dependentIndecies = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);

                    if (dependentIndecies == null || dependentIndecies.Length == 0)
                    {
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception exception)
                {
                    string dialogMessage = String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                    ShowErrorMessage(parentWindow, dialogMessage);
                    return;
                }

                // Same constant-filled per-variable arrays as in the profiler handler: 1 in the
                // first and 500 in the second.
                int[] indecies1 = new int[dependentIndecies.Length];
                int[] indecies2 = new int[dependentIndecies.Length];
                SupportFunctions.Populate<int>(indecies1, 1);
                SupportFunctions.Populate<int>(indecies2, 500);
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1,
                        (int)desktop,
                        Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE,
                        (short)0,
                        dependentIndecies,
                        indecies1, indecies2,
                        int.MinValue, int.MaxValue,
                        ref previousDependentSelectionCode) == true)
                {
                    if (previousDependentSelectionCode != "*")
                    {
                        // Same splitting as in the profiler handler: quoted codes separated by
                        // quote-space-quote come out as bare codes.
                        string[] codeVal = previousDependentSelectionCode.Split(new string[] {"-","\" \""}, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < codeVal.Length; i++)
                        {
                            codeVal[i] = codeVal[i].Trim(new char[] { '\"' });
                        }

                        Parameters.Specifications.RedisDependentVariable = codeVal;
                    }
                    else
                    {
                        // "*" is expanded into the dependent variable's labels, or into its
                        // numeric codes as strings when the first label is empty.
                        Array indexRow = null;
                        object resultValues = null;
                        iDescription.GetUniqueValues(dependentIndecies[0], true, out indexRow, out resultValues);
                        Parameters.Specifications.RedisDependentVariable = SupportFunctions.ConvertToArray<string>(resultValues);
                        if (Parameters.Specifications.RedisDependentVariable[0] == "")
                        {
                            Parameters.Specifications.RedisDependentVariable = SupportFunctions.ConvertToStringArray(indexRow);
                        }

                        

                    }

                    string selectedString = Model.Support.Resource.ID_SELECTED;
                    Parameters.Results.DependentVariableIndexResidDisplay = new AlreRen.DataMinerNodes.ViewModel.TextDisplay(selectedString, selectedString, selectedString);
                }



            }
        }

        /// <summary>
        /// Opens the code selection dialog for the dependent variable. On OK it stores the chosen
        /// code text in FirstVariableCode, marks the display as selected, and refreshes
        /// DependentProfilerItemSource with the expanded code list. The handler returns with an
        /// error message when the code display is not valid.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
        {
            GDMViewModel Parameters = (GDMViewModel)e.Parameters;
            bool c;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out c);
            Window parentWindow = FindParent<Window>((FrameworkElement)sender);


            if (!Parameters.Specifications.FirstVariableCodeDisplay.Valid)
            {
                ShowErrorMessage(parentWindow, Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                return;
            }
            // Starts from the stored code text, so the dialog opens with the current choice
            // marked. A null start value is passed through as it is.
            string previousDependentSelectionCode = Parameters.Specifications.FirstVariableCode;
            IntPtr desktop = new System.Windows.Interop.WindowInteropHelper(parentWindow).Handle;

            // With no dependent variable counted, the handler does nothing and shows no message.
            if (Parameters.Specifications.FirstVariablesCount > 0)
            {
                int[] dependentIndecies = null;
                try
                {
                    dependentIndecies = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
                    if (dependentIndecies == null || dependentIndecies.Length == 0)
                    {
                        throw new Exception(ErrorMessages.DependetVariableNotSelected);
                    }
                }
                catch (Exception exception)
                {
                    string dialogMessage = String.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                    ShowErrorMessage(parentWindow, dialogMessage);
                    return;
                }

                int[] indecies1 = new int[dependentIndecies.Length];
                SupportFunctions.Populate<int>(indecies1, 2);
                int[] indecies2 = new int[dependentIndecies.Length];
                SupportFunctions.Populate<int>(indecies2, 500);
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1,
                        (int)desktop,
                        Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE,
                        (short)0,
                        dependentIndecies,
                        indecies1, indecies2,
                        int.MinValue, int.MaxValue,
                        ref previousDependentSelectionCode) == true)
                {
                    Parameters.Specifications.FirstVariableCode = previousDependentSelectionCode;
                    string selectedString = Model.Support.Resource.ID_SELECTED;
                    Parameters.Specifications.DependentCodeDisplay = new AlreRen.DataMinerNodes.ViewModel.TextDisplay(selectedString, selectedString, selectedString);

                    // The item source is rebuilt only from the first dependent variable, by
                    // expanding the newly chosen code text into one string per class.
                    object codes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, dependentIndecies[0], previousDependentSelectionCode);
                    Parameters.Specifications.DependentProfilerItemSource = (string[])(codes);
                }
            }
        }

        /// <summary>
        /// Main variable selection. A native three-list dialog collects one dependent variable, the
        /// categorical predictors and the continuous predictors. When the selection passes the
        /// checks, the handler stores the strings and resets every setting that depends on the
        /// variables. The per-class and per-factor arrays used by the profiler, residual and
        /// apply-to-all code are sized here.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            GDMViewModel Parameters = (GDMViewModel)e.Parameters;
            bool c = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet iDescription;
                try
                {
                    iDescription = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out c);
                }
                catch (Exception)
                { iDescription = null; }

                // Both a thrown exception and a null result end here: an error message is shown
                // and the handler returns without opening the dialog.
                if (iDescription == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int numberOfVariable = iDescription.NumberOfVariables;

                // The current selections are boxed as objects so the native dialog can start from
                // them and return the edited strings through ref.
                object ss = Parameters.Specifications.FirstVariableString;
                object ss2 = Parameters.Specifications.SecondVariableString;
                object ss3 = Parameters.Specifications.ThirdVariableString;
                object ss4 = Parameters.Specifications.FourthVariableString;

                IntPtr desktop = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            // Each invalid confirmation jumps back here and the dialog reopens with the user's
            // last lists. Cancelling (a false result) leaves all stored settings unchanged.
            VarLoop:
                if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1,
                                    (int)desktop,
                                    FLAGFOR_VARIABLE_DIALOG,
                                    false, null,
                                    Model.Support.Resource.ID_VARIABLESELECTION_TITLE,
                                    Model.Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                    1, 1, 1, ref ss,
                                    Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                                    1, 0, 2011, ref ss2,
                                    Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                    2, 0, 2011, ref ss3) == true)
                {

                    // A confirmation without a dependent variable reopens the dialog with no
                    // message.
                    if (ss == null)
                    {
                        goto VarLoop;
                    }

                    int second = NumberOfVariablesSpecifiedBy(ss2);
                    int third = NumberOfVariablesSpecifiedBy(ss3);

                    // At least one predictor of either kind is needed. For example, 0 categorical
                    // and 0 continuous reopens the dialog, and 1 categorical and 0 continuous
                    // passes. The 2011 total limit is the same value given as each predictor
                    // list's upper bound in the dialog call.
                    if (second + third < 1)
                    {
                        ShowErrorMessage(ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                        goto VarLoop;
                    }
                    else if (third + second > 2011)
                    {
                        ShowErrorMessage(Model.Support.Resource.ID_MSG_TOTALVARSALLOWED);
                        goto VarLoop;
                    }

                    // User priors and a custom design were set up for the old variables. Returning
                    // to estimated priors and the default design means ExecuteModelBase does not
                    // pass stale priors or rewrite the DESIGN clause.
                    Parameters.Specifications.ResetDisplayOnVariableSelection();

                    Parameters.Specifications.UseUserSpecifiedPriors = false;
                    Parameters.Specifications.UseEstimatedPriors = true;
                    Parameters.Specifications.DefaultDesign = true;
                    Parameters.Specifications.CustomDesign = false;

                    Parameters.Specifications.FirstVariableString = ss as string;
                    Parameters.Specifications.SecondVariableString = ss2 as string;
                    Parameters.Specifications.ThirdVariableString = ss3 as string;


                    System.Array svu = null;
                    object svd = null;

                    // Uses the same rule as the code dialogs: labels from the first dependent
                    // variable's unique values, falling back to the numeric codes when the first
                    // label is empty.
                    iDescription.GetUniqueValues(VariablesStringToIntegerArray(ss as string)[0], true, out svu, out svd);
                    string[] f = SupportFunctions.ConvertToArray<string>(svd);
                    if (f[0] == "")
                    {
                        f = SupportFunctions.ConvertToStringArray(svu);
                    }

                    string strClasses = Model.Support.Resource.ID_MSG_ALLCLASSES;
                    Parameters.Specifications.CategoricalFactorIndexDisplay = new AlreRen.DataMinerNodes.ViewModel.TextDisplay(strClasses, strClasses, strClasses);
                    // By default every class is selected for the profiler and for residuals, and
                    // the same list backs the profiler's item source.
                    Parameters.Specifications.DependentVariableProfiler = f;
                    Parameters.Specifications.DependentProfilerItemSource = f;

                    // The eight desirability arrays are sized to the number of classes and start
                    // at zero. For three classes, each array has length 3.
                    Parameters.Specifications.LowValueArray = new double[f.Length];
                    Parameters.Specifications.MedValueArray = new double[f.Length];
                    Parameters.Specifications.HighValueArray = new double[f.Length];

                    Parameters.Specifications.LowDesirabilityArray = new double[f.Length];
                    Parameters.Specifications.MedDesirabilityArray = new double[f.Length];
                    Parameters.Specifications.HighDesirabilityArray = new double[f.Length];

                    Parameters.Specifications.CuratureLowArray = new double[f.Length];
                    Parameters.Specifications.CuratureHighArray = new double[f.Length];

                    Parameters.Specifications.RedisDependentVariable = f;
                    Parameters.Results.DependentVariableIndexResidDisplay = new AlreRen.DataMinerNodes.ViewModel.TextDisplay(strClasses, strClasses, strClasses);

                    // The factor arrays list the categorical predictors first and the continuous
                    // ones after them. ExecuteModelBase relies on this order when it reads
                    // continuous factor j at index SecondVariablesCount + j.
                    int numberofFactorVars = second + third;

                    Parameters.Specifications.MinimunFactorValueArray = new double[numberofFactorVars];
                    Parameters.Specifications.MaximumFactorValueArray = new double[numberofFactorVars];
                    Parameters.Specifications.NumberOfSStepsArray = new int[numberofFactorVars];
                    Parameters.Specifications.MaxEffectstoForce = third + second;

                }
            }
        }

        /// <summary>
        /// Builds a space-separated value list for one desirability property, with one token per
        /// class. mode picks the source: 0, 1 and 6 use low; 2 and 3 use med; 4, 5 and 7 use high.
        /// Where low[i] equals high[i], the token from split (the analysis's current value) is kept
        /// instead. Example: mode 2, low=[0,1], med=[0.5,3], high=[1,1], split=["7","8"] gives "0.5
        /// 8 ". Values are formatted with the current culture.
        /// </summary>
        public string MakeDesirablilityMacroString(int mode, int len, double[] low, double[] med, double[] high, string[] split)
        {
            double[] Con = null;
            string MacroStr = "";
            if (mode < 2 || mode == 6)
                Con = low;
            else
                if (mode < 4)
                    Con = med;
                else
                    if (mode < 6 || mode == 7)
                        Con = high;

            // len must not exceed the lengths of low, high, split or the chosen array, because
            // each is indexed up to len-1.
            for (int i = 0; i < len; i++)
            {
                if (low[i] != high[i])
                    MacroStr += Con[i] + " ";
                else
                    MacroStr += split[i] + " ";
            }

            return MacroStr;
        }

        /// <summary>
        /// Opens the native custom design dialog for the between effects. A temporary general
        /// discriminant analysis is started on the node's input and advanced to its specifications
        /// step. It receives the current variables and, when a custom design is stored, the stored
        /// DESIGN clause. The dialog's result is parsed back into BetweenEffectDisplay. Any
        /// exception is reported in a message box.
        /// </summary>
        public void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
            try
            {
                GDMViewModel Parameters = (GDMViewModel)((ViewModelEventArgs)e).Parameters;

                


                bool c;
                global::STATISTICA.InputDescriptor iDescription = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out c);

                global::STATISTICA.Analysis pAnalysis;
                pAnalysis = ThisNodePtr.Application.Analysis(global::STATISTICA.AnalysisIdentifier.QM_GeneralDiscriminantAnalysis, iDescription);
                STAVGDA.GDAStartup gda = (STAVGDA.GDAStartup)pAnalysis.Dialog;
                gda.GDAAnalysisItem = (int)STAVGDA.GdaConstants.scGdaGeneral;
                // Running the startup step advances the analysis so that its Dialog becomes the
                // specifications object cast below.
                pAnalysis.Run();

                string varas = "";
                // The three variable lists are joined with " | " in the order dependent,
                // categorical, continuous. For example, "1 | 2 3 | 4".
                varas = Parameters.Specifications.FirstVariableString + " | " + Parameters.Specifications.SecondVariableString + " | " + Parameters.Specifications.ThirdVariableString;

                STAVGDA.GDASpecifications gdaSpec = (STAVGDA.GDASpecifications)pAnalysis.Dialog;
                gdaSpec.Variables = varas;

                if (Parameters.Specifications.CustomDesign)
                {
                    if (!string.IsNullOrEmpty(Parameters.Specifications.BetweenEffectDisplay))
                    {
                        // Splitting at the first "DESIGN" keeps the text before it. The remainder
                        // is then cut to start at its first ";", which drops the old clause.
                        // Example: "X DESIGN = A B; Y" gives "X " and "; Y", and then "X DESIGN =
                        // A*B; Y" with the new effects. If "DESIGN" is missing, ss[1] throws and
                        // the catch reports it.
                        string[] ss = gdaSpec.AnalysisSyntax.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                        string syntaxPart = ss[1];
                        syntaxPart = syntaxPart.Substring(syntaxPart.IndexOf(@";"));
                        ss[1] = syntaxPart;

                        // The None display resource stands for an empty design, written as "DESIGN
                        // = " with nothing after it.
                        if (Parameters.Specifications.BetweenEffectDisplay.CompareTo(Model.Support.Resource.RESOURCE_DISPLAY_NONE) == 0)
                        {
                            syntaxPart = "DESIGN = ";
                        }
                        else
                        {
                            syntaxPart = "DESIGN = " + Parameters.Specifications.BetweenEffectDisplay;
                        }

                        gdaSpec.AnalysisSyntax = ss[0] + syntaxPart + ss[1];
                    }
                }


                // The analysis is passed by ref so the native dialog can work on its current
                // syntax. designIn starts empty and comes back with the resulting syntax text.
                Object analysisObject = pAnalysis;
                Object designIn = "";

                if (CustomDesignDialog(1, ref analysisObject, ref designIn) == 0)
                {
                    // Takes the text after the first "DESIGN = " up to the next ";". For example,
                    // "DESIGN = A B C;" stores "A B C" and switches CustomDesign on.
                    String[] parts = designIn.ToString().Split(new string[] { "DESIGN = " }, 2, StringSplitOptions.None);
                    String part = parts[1];

                    Parameters.Specifications.CustomDesign = true;
                    Parameters.Specifications.BetweenEffectDisplay = part.Substring(0, part.IndexOf(@";"));;
                }
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Setting DialogResult on a window opened with ShowDialog ends the modal loop with true,
        /// which is the value Edit checks before committing.
        /// </summary>
        public void event_OkButton(object sender, EventArgs e)
        {
            Window parentWindow = FindParent<Window>((FrameworkElement)sender);

            if (parentWindow != null)
            {
                parentWindow.DialogResult = (System.Nullable<bool>)true;
                parentWindow.Close();
            }
        }

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // default return values (needed because this is an out parameter)
            bChangesMade = false;
            // Both flags stay false if the dialog is cancelled, which tells the caller nothing
            // changed.
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves the node's own parameters untouched.
            GDMViewModel childParameters = (GDMViewModel)Parameters.CreateCopy();

            // The variable list is refreshed from the current input before the dialog opens, so
            // the copy reflects the data source as it is now.
            childParameters.Specifications.VariableList = GetAllVariables();

            // Connects the copy's commands to this node's event_* handlers. That is how the
            // dialog's buttons reach the handlers in this class.
            childParameters.WireCommands(this);

            View.GDMGeneralDiscriminantAnalysis win = new AlreRen.DataMinerNodes.View.GDMGeneralDiscriminantAnalysis();
            win.DataContext = childParameters;

            var res = win.ShowDialog(HWNDParent, this);
            // if the user clicked cancel, just return;
            // if it is null treat it as false
            if ((res != true))
            {
                return;
            }
            // *copy* the child's parameter information to the node
            Parameters = (GDMViewModel)win.DataContext;
            // On OK both flags are reported true, whether or not any setting was actually changed.
            bChangesMade = true;
            bOutputDatasetChanged = true;
        }

        /// <summary>
        /// Builds and runs the analysis from the stored parameters. The startup step applies
        /// weights and selection conditions, and the first Run moves to the specifications. There
        /// the code sets variables, codes, model building, priors and syntax rewrites. A second Run
        /// moves to results, where each requested document is added to pResultsDocs. Most result
        /// groups sit in their own try block, so a failing COM property stops only the rest of its
        /// group.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // ppOutputData is set only when predicted values are the requested output type. In
            // every other case the node produces no downstream data.
            ppOutputData = null;

            // Anything other than an array of input descriptors ends the run before any analysis
            // is created.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }
            global::STATISTICA.InputDescriptor idesDataSource;
            // Only a single input source is used. With zero or several inputs, null is passed as
            // the data source.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound(0) works for COM arrays that are 1-based as well as for
                // 0-based .NET arrays.
                idesDataSource = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            else
            {
                idesDataSource = null;
            }

            global::STATISTICA._Application app = pThisNode.Application;
            global::STATISTICA.Analysis pGDA;
            pGDA = app.Analysis(global::STATISTICA.AnalysisIdentifier.QM_GeneralDiscriminantAnalysis, idesDataSource);
            STAVGDA.GDAStartup gda = (STAVGDA.GDAStartup)pGDA.Dialog;

            #region Launch
            gda.GDAAnalysisItem = (int)STAVGDA.GdaConstants.scGdaGeneral;
            CaseWeight(pGDA, DataMiner, pThisNode, idesDataSource, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // With weights enabled, weighted moments follow WghtdMomnts. If both
            // degrees-of-freedom options are true, W-1 takes precedence over N-1.
            if (Parameters.Weight.Enabled)
            {
                if (Parameters.Specifications.WghtdMomnts)
                {
                    gda.WeightedMoments = 1;
                    if (Parameters.Specifications.DfEqualsWMinus1)
                    {
                        gda.DfEqualsWMinus1 = 1;
                    }
                    else if (Parameters.Specifications.DfEqualsNMinus1)
                    {
                        gda.DfEqualsNMinus1 = 1;
                    }
                }
                else
                {
                    gda.WeightedMoments = 0;
                }
            }
            SelectionConditions(pGDA, DataMiner, pThisNode, idesDataSource, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // The first Run leaves the startup step. After it, pGDA.Dialog is the specifications
            // object, which is why the cast to GDASpecifications comes after this call.
            pGDA.Run();
            #endregion

            // Checked only after the analysis has started; a missing dependent variable ends the
            // run with a COM E_FAIL error.
            if (Parameters.Specifications.FirstVariablesCount == 0)
            {
                throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.DependetVariableNotSelected, Model.Support.ComExceptionCodes.E_FAIL);
            }
            string varas = "";
            // Same " | "-joined order as in the design dialog handler: dependent, categorical,
            // continuous. A null string contributes nothing between the separators.
            varas = Parameters.Specifications.FirstVariableString + " | " + Parameters.Specifications.SecondVariableString + " | " + Parameters.Specifications.ThirdVariableString;

            STAVGDA.GDASpecifications gdaSpec = (STAVGDA.GDASpecifications)pGDA.Dialog;
            gdaSpec.Variables = varas;

            // Codes are sent only when chosen. Without them the analysis keeps its own default
            // codes.
            if (Parameters.Specifications.FirstVariableCode != null)
            {
                gdaSpec.ResponseCodes = Parameters.Specifications.FirstVariableCode;
            }
            if (Parameters.Specifications.SecondVariableCode != null)
            {
                gdaSpec.FactorCodes = Parameters.Specifications.SecondVariableCode;
            }


            //Specifications page      

            bool c;
            // The spreadsheet structure is needed by GetCrossValidationCode to build the
            // test-sample condition.
            global::STATISTICA.InputSpreadsheet iDescription = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out c);

            if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
            {
                // The test sample is handed this node as its parameters object before its
                // cross-validation code is requested.
                Parameters.Specifications.TestSample.SetParametersObject(this);
                gdaSpec.CrossValidation = Parameters.Specifications.GetCrossValidationCode(iDescription);
            }
            gdaSpec.SweepDelta = Parameters.Specifications.SweepDelta;
            gdaSpec.InverseDelta = Parameters.Specifications.InverseDelta;

            // Including all effects excludes the other model-building methods. Otherwise each
            // selected method flag is sent on its own, so several can be set in one run.
            if (Parameters.Specifications.Alleffects)
            {
                gdaSpec.RegressionAllEffectsIncluded = 1;
            }
            else
            {

                if (Parameters.Specifications.ForwardEntry)
                {
                    gdaSpec.ForwardEntryRegression = 1;
                }
                if (Parameters.Specifications.BackwardStepwise)
                {
                    gdaSpec.BackwardStepwiseRegression = 1;
                }
                if (Parameters.Specifications.BackwardRemoval)
                {
                    gdaSpec.BackwardRemovalRegression = 1;
                }
                if (Parameters.Specifications.ForwardStepwise)
                {
                    gdaSpec.ForwardStepwiseRegression = 1;
                }
                if (Parameters.Specifications.BestSubset)
                {
                    gdaSpec.BestsubsetsRegression = 1;
                }

                gdaSpec.NumberOfEffectsToForce = Parameters.Specifications.EffectTPForce;

                // Stepwise methods use probability or F thresholds. Only one pair is sent, and
                // with F the syntax is also rewritten further down.
                if (!Parameters.Specifications.BestSubset)
                {
                    if (Parameters.Specifications.UsePModelBuilding)
                    {
                        gdaSpec.ProbabilityToEnterInStepwse = (Double)Parameters.Specifications.P1Enter;
                        gdaSpec.ProbabilityToRemoveInStepwse = (Double)Parameters.Specifications.P2Remove;
                    }
                    else
                    {
                        gdaSpec.FValueToEnterInStepwse = (Double)Parameters.Specifications.F1Enter;
                        gdaSpec.FValueToRemoveInStepwse = (Double)Parameters.Specifications.F2Remove;
                    }
                    gdaSpec.MaximumNumberOfStepsInStepwise = (Int32)Parameters.Specifications.MaxSteps;


                }
                else
                {
                    // Best-subset criteria are mapped to properties as follows: WilksLambda to
                    // RSquaredForBestSubsets, AnalysisMisclass to AdjustedRSquaredForBestSubsets,
                    // and CrossValMisClass to MallowCpForBestSubsets, the last only with an active
                    // test sample.
                    if (Parameters.Specifications.WilksLambda)
                    {
                        gdaSpec.RSquaredForBestSubsets = 1;
                    }
                    if (Parameters.Specifications.AnalysisMisclass)
                    {
                        gdaSpec.AdjustedRSquaredForBestSubsets = 1;
                    }

                    if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                    {
                        if (Parameters.Specifications.CrossValMisClass)      //SELECTED MISCLASSIFICATION PROB IN CROSS VALIDATION 
                        {
                            gdaSpec.MallowCpForBestSubsets = 1;
                        }
                    }
                    else
                    {
                        if (Parameters.Specifications.CrossValMisClass)
                        {
                            // WilksLambda has already been read above, so this assignment changes
                            // only the stored setting, which is read on the next execution.
                            Parameters.Specifications.WilksLambda = true;
                        }

                    }

                    gdaSpec.StartInBestSubsets = Parameters.Specifications.Start;
                    gdaSpec.StopInBestSubsets = Parameters.Specifications.Stop;
                    gdaSpec.NumberOfSubsetsToDisplay = Parameters.Specifications.SubsettoDisplay;
                }

            }
            // The three prior options are sent independently. Only the user-specified option
            // passes an array, the one edited in event_GetPriorProbabilities.
            if (Parameters.Specifications.UseEstimatedPriors)
            {
                gdaSpec.UseEstimatedPriorProbability = 1;
            }
            if (Parameters.Specifications.UseEqualPriors)
            {
                gdaSpec.UseEqualPriorProbability = 1;
            }
            if (Parameters.Specifications.UseUserSpecifiedPriors)
            {
                gdaSpec.UseUserSpecifiedPriorProbability = 1;
                gdaSpec.UserSpecifiedPriorProbability = Parameters.Specifications.UserSpecifiedPriors;
            }



            STAVGDA.GDAResults gdaResults;

            // Rewrites the DESIGN clause with the same split-and-cut method as
            // event_BetweenEffectDisplayDailog, always writing "DESIGN = " followed by the stored
            // effects, with no None case.
            if (Parameters.Specifications.CustomDesign)
            {
                string strSpec = gdaSpec.AnalysisSyntax;
                string[] ss = strSpec.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                string syntaxPart = ss[1];
                syntaxPart = syntaxPart.Substring(syntaxPart.IndexOf(@";"));
                ss[1] = syntaxPart;

                syntaxPart = "DESIGN = " + Parameters.Specifications.BetweenEffectDisplay;

                strSpec = ss[0] + syntaxPart + ss[1];
                gdaSpec.AnalysisSyntax = strSpec;
            }

            // newSyntax starts as the current syntax, so it is written back unchanged when the F rewrite
            // does not apply.
            string newSyntax = gdaSpec.AnalysisSyntax;

            // Applies only to stepwise methods using F thresholds. Each of the three rewrites
            // needs its keyword and a ";" after it in the syntax. Example: "STEPCRIT = P;" becomes
            // "STEPCRIT = F;", and "F1ENTER = 3.84;" becomes "F1ENTER = " plus the stored value.
            if (Parameters.Specifications.UseFModelBuilding && !Parameters.Specifications.BestSubset)
            {
                // Set stepcriterion to "F"
                string[] ss = gdaSpec.AnalysisSyntax.Split(new string[] { "STEPCRIT" }, 2, StringSplitOptions.None);
                string syntaxPart = ss[1];
                syntaxPart = syntaxPart.Substring(syntaxPart.IndexOf(@";"));
                ss[1] = syntaxPart;


                syntaxPart = "STEPCRIT = F";


                newSyntax = ss[0] + syntaxPart + ss[1];

                // Change F1 enter
                ss = newSyntax.Split(new string[] { "F1ENTER" }, 2, StringSplitOptions.None);
                syntaxPart = ss[1];
                syntaxPart = syntaxPart.Substring(syntaxPart.IndexOf(@";"));
                ss[1] = syntaxPart;

                // The F values are formatted with the invariant culture, so the syntax always
                // receives a period as the decimal separator.
                syntaxPart = "F1ENTER = " + Convert.ToString(Parameters.Specifications.F1Enter, System.Globalization.CultureInfo.InvariantCulture);
                newSyntax = ss[0] + syntaxPart + ss[1];

                // Change F2Remove
                ss = newSyntax.Split(new string[] { "F2REMOVE" }, 2, StringSplitOptions.None);
                syntaxPart = ss[1];
                syntaxPart = syntaxPart.Substring(syntaxPart.IndexOf(@";"));
                ss[1] = syntaxPart;

                syntaxPart = "F2REMOVE = " + Convert.ToString(Parameters.Specifications.F2Remove, System.Globalization.CultureInfo.InvariantCulture);
                newSyntax = ss[0] + syntaxPart + ss[1];
            }
            // The syntax is written back even when unchanged, and the second Run then moves the
            // analysis to its results step.
            gdaSpec.AnalysisSyntax = newSyntax;
            pGDA.Run();

            //RESULTS PAGE
            gdaResults = (STAVGDA.GDAResults)((global::STATISTICA._Analysis)pGDA).Dialog;
            // gdaResults is the results dialog reached by the second Run. Every property and
            // document requested below comes from this one object.
            gdaResults.MoreOrLessResultsOptions();

            // The sample selection options apply only when a test sample is active. Without one,
            // the analysis keeps its own defaults.
            if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
            {
                if (Parameters.Results.AnalysisSample)
                    gdaResults.AnalysisSample = 1;
                if (Parameters.Results.ClassifyAnalysisSample)
                    gdaResults.ClassifyAnalysisSample = 1;
                if (Parameters.Results.CrossValidationSample)
                    gdaResults.CrossValidationSample = 1;
                if (Parameters.Results.ClassifyCrossValidationSample)
                    gdaResults.ClassifyCrossValidationSample = 1;
                if (Parameters.Results.AnalysisAndCrossValidationSamples)
                    gdaResults.AnalysisAndCrossValidationSamples = 1;
                if (Parameters.Results.ClassifyAnalysisAndCrossValidationSamples)
                    gdaResults.ClassifyAnalysisAndCrossValidationSamples = 1;
            }


            //PREDICTION SAMPLE
            try
            {
                // Prediction sample options are set in their own try block, so if the properties
                // throw, the run continues with the rest of the results.
                if (Parameters.Results.PredictionSample)
                    gdaResults.PredictionSample = 1;
                if (Parameters.Results.ClassifyPredictionSample)
                    gdaResults.ClassifyPredictionSample = 1;
            }
            catch { }

            try
            {
                // The confidence limit and the highlighting level are set before any document in
                // this group is requested.
                gdaResults.PForConfidenceLimits = Parameters.Results.ConfidenceLimit;
                gdaResults.PLevelForHighlighting = Parameters.Results.SignificanceLevel;


                if (Parameters.Results.SummaryPillais)
                    gdaResults.Pillai = 1;
                if (Parameters.Results.SummaryHotelling)
                    gdaResults.Hotelling = 1;
                if (Parameters.Results.SummaryRoys)
                    gdaResults.Roy = 1;
                if (Parameters.Results.ClassMeanPredictors)
                    pResultsDocs.Add(gdaResults.ClassMeansForPredictors);
                if (Parameters.Results.ClassStdDeviationPredictors)
                    pResultsDocs.Add(gdaResults.ClassStdDeviationsForPredictors);
                if (Parameters.Results.ChiSqTestSuccessiveRoots)
                    pResultsDocs.Add(gdaResults.ChiSquareTestsOfSuccessiveRoots);
                // The stepwise summary is requested only when a stepwise method was used, meaning
                // neither all effects nor best subsets.
                if (Parameters.Results.SummaryOfStepwiseResults && (!Parameters.Specifications.Alleffects) && (!Parameters.Specifications.BestSubset))
                    pResultsDocs.Add(gdaResults.SummaryOfStepwiseResults);

                // The best-subset summary is requested only when best subsets was the
                // model-building method.
                if (Parameters.Results.SummaryOfBestSubsetSearch && Parameters.Specifications.BestSubset)
                    pResultsDocs.Add(gdaResults.SummaryOfBestSubsetSearch);
                if (Parameters.Results.StandardCoefficients)
                    pResultsDocs.Add(gdaResults.StandardizedCoefficients);
                if (Parameters.Results.RawCoefficients)
                    pResultsDocs.Add(gdaResults.RawCoefficients);
                if (Parameters.Results.FactorStructureCoefficients)
                    pResultsDocs.Add(gdaResults.FactorStructureCoefficients);
                if (Parameters.Results.ClassMeanOfCanonicalVariable)
                    pResultsDocs.Add(gdaResults.ClassMeansForCanonicalVariables);
                if (Parameters.Results.ClassSquMahalannobisDistance)
                    pResultsDocs.Add(gdaResults.ClassSquaredMahalanobisDistances);
                if (Parameters.Results.TestOfSignificanceDistance)
                    pResultsDocs.Add(gdaResults.TestsOfSignificanceOfDistances);
                if (Parameters.Results.ClassificationsFunctionsCoefficients)
                    pResultsDocs.Add(gdaResults.ClassificationFunctionCoefficients);
                if (Parameters.Results.AnalysisSampleClassificationMatrix)
                    pResultsDocs.Add(gdaResults.AnalysisSampleClassificationMatrix);

                if (Parameters.Results.AllEffects)
                    pResultsDocs.Add(gdaResults.TestOfAllEffects);
                if (Parameters.Results.WithinSCPInv)
                    pResultsDocs.Add(gdaResults.WithinSSCPInverse);
                if (Parameters.Results.TotalSSCPInv)
                    pResultsDocs.Add(gdaResults.TotalSSCPInverse);
                if (Parameters.Results.DesignTerms)
                    pResultsDocs.Add(gdaResults.DesignTerms);
                if (Parameters.Results.UnivariateResults)
                    pResultsDocs.Add(gdaResults.UnivariateResults);
                if (Parameters.Results.Coefficients)
                    pResultsDocs.Add(gdaResults.Coefficients);
            }
            catch (Exception ex)
            {
                // The error text is read into a local variable only. The rest of this group is
                // skipped, and later groups still run.
                String sts68 = ex.Message;

            }
            try
            {
                // OBSERVATION RESIDUALS PAGE
                if (Parameters.Results.SquMahalanobisDistance)
                    gdaResults.SquaredMahalanobisDistances = (short)1;
                // These four flags switch on statistics shown in the case-statistics output. The
                // two documents at the end of this group are added to the results.
                if (Parameters.Results.PosteriorProbabilities)
                    gdaResults.PosteriorProbabilities = (short)1;
                if (Parameters.Results.ClassificationsStatistics)
                    gdaResults.Classifications = (short)1;
                if (Parameters.Results.CanonicalsScores)
                    gdaResults.CanonicalScores = (short)1;
                if (Parameters.Results.SampleClassificationmatrix)
                    pResultsDocs.Add(gdaResults.SampleClassificationMatrix);

                if (Parameters.Results.DisplayPriorProbabilities)
                    pResultsDocs.Add(gdaResults.DisplayPriorProbabilites);
                if (Parameters.Results.DisplayStatistics)
                    pResultsDocs.Add(gdaResults.DisplaySelectedCaseStatistics);

            }
            catch (Exception ex)
            {
                String ss = ex.Message;
            }
            try
            {
                STAVGDA.ViewProfilerResults gdaViewResults;

                //DESIRABILITY PROFILER
                if (Parameters.Specifications.DependentVariableProfiler != null)
                {
                    // The profiler is configured only when a class list exists and at least one
                    // profiler output (view, surface plot or contour plot) is requested.
                    if (Parameters.Results.View || Parameters.Results.Graph1 || Parameters.Results.Graph2)
                    {
                        string s = "";
                        for (int i = 0; i < Parameters.Specifications.DependentVariableProfiler.Length; i++)
                        {
                            // Each class is quoted and followed by " | ". For example, classes A
                            // and B give "\"A\" | \"B\" | ".
                            s += "\"" + Parameters.Specifications.DependentVariableProfiler[i] + "\" | ";
                        }
                        s.TrimEnd(new char[] { '|' });

                        gdaResults.set_VariablesForDesirabilityProfiler(s);
                        // The three factor-setting options are sent independently. The
                        // user-defined values are the array edited in event_GetFactorValues.
                        if (Parameters.Specifications.SetFactorsAtMean)
                        {
                            gdaResults.SetFactorsAtMean = 1;
                        }
                        if (Parameters.Specifications.SetFactorsAtOptimum)
                        {
                            gdaResults.SetFactorsAtOptimum = 1;
                        }
                        if (Parameters.Specifications.SetFactorsAtUserDefinedValue)
                        {
                            gdaResults.SetFactorsAtUserdefinedValues = 1;
                            try
                            {
                                gdaResults.UserDefinedFactorValuesForProfiler = Parameters.Specifications.UserDefinedFactorValue;
                            }
                            catch { }
                        }

                        // bStep becomes true as soon as any factor's minimum is not below its
                        // maximum. Then the factor grid and the desirability settings are skipped,
                        // and a warning is added.
                        bool bStep = false;
                        int i51;
                        string factorSpecs = null;
                        String[] pszString;
                        String[] pszString2;

                        int numFactorDV;
                        int numFactorRP;
                        numFactorDV = Parameters.Specifications.ThirdVariablesCount;
                        numFactorRP = Parameters.Specifications.SecondVariablesCount;

                        // Each categorical factor adds a "\"name\" min max steps | " clause. For
                        // example, x with 0, 10 and 5 gives "\"x\" 0 10 5 | ". Only positions 0 to
                        // 3 add a clause; a fifth factor's range is still checked, but nothing is
                        // appended for it.
                        if (numFactorRP > 0)
                        {
                            pszString = VariablesStringToArray(Parameters.Specifications.SecondVariableString);

                            for (i51 = 0; i51 < numFactorRP; i51++)
                            {
                                if (Parameters.Specifications.MinimunFactorValueArray[i51] < Parameters.Specifications.MaximumFactorValueArray[i51])
                                {
                                    if (i51 == 0)
                                    {
                                        factorSpecs += "\"" + pszString[0] + "\" " + Parameters.Specifications.MinimunFactorValueArray[0] + " " + Parameters.Specifications.MaximumFactorValueArray[0] + " " + Parameters.Specifications.NumberOfSStepsArray[0] + " | ";
                                    }
                                    else if (i51 == 1)
                                    {
                                        factorSpecs += "\"" + pszString[1] + "\" " + Parameters.Specifications.MinimunFactorValueArray[1] + " " + Parameters.Specifications.MaximumFactorValueArray[1] + " " + Parameters.Specifications.NumberOfSStepsArray[1] + " | ";
                                    }
                                    else if (i51 == 2)
                                    {
                                        factorSpecs += "\"" + pszString[2] + "\" " + Parameters.Specifications.MinimunFactorValueArray[2] + " " + Parameters.Specifications.MaximumFactorValueArray[2] + " " + Parameters.Specifications.NumberOfSStepsArray[2] + " | ";
                                    }
                                    else if (i51 == 3)
                                    {
                                        factorSpecs += "\"" + pszString[3] + "\" " + Parameters.Specifications.MinimunFactorValueArray[3] + " " + Parameters.Specifications.MaximumFactorValueArray[3] + " " + Parameters.Specifications.NumberOfSStepsArray[3] + " | ";
                                    }
                                }
                                else
                                {
                                    bStep = true;
                                    break;
                                }
                            }
                        }

                        // Continuous factors follow the categorical ones in the shared arrays, so
                        // j0 starts at the categorical count. With 2 categorical factors,
                        // continuous factor 0 reads index 2.
                        if ((numFactorDV > 0) && (!bStep))
                        {
                            pszString2 = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
                            int j0;
                            for (i51 = 0, j0 = numFactorRP; i51 < numFactorDV; i51++, j0++)
                            {
                                if (Parameters.Specifications.MinimunFactorValueArray[j0] < Parameters.Specifications.MaximumFactorValueArray[j0])
                                {
                                    if (i51 == 0)
                                    {
                                        factorSpecs += "\"" + pszString2[0] + "\" " + Parameters.Specifications.MinimunFactorValueArray[j0] + " " + Parameters.Specifications.MaximumFactorValueArray[j0] + " " + Parameters.Specifications.NumberOfSStepsArray[j0] + " | ";
                                    }
                                    else if (i51 == 1)
                                    {
                                        factorSpecs += "\"" + pszString2[1] + "\" " + Parameters.Specifications.MinimunFactorValueArray[j0] + " " + Parameters.Specifications.MaximumFactorValueArray[j0] + " " + Parameters.Specifications.NumberOfSStepsArray[j0] + " | ";
                                    }
                                    else if (i51 == 2)
                                    {
                                        factorSpecs += "\"" + pszString2[2] + "\" " + Parameters.Specifications.MinimunFactorValueArray[j0] + " " + Parameters.Specifications.MaximumFactorValueArray[j0] + " " + Parameters.Specifications.NumberOfSStepsArray[j0] + " | ";
                                    }
                                    else if (i51 == 3)
                                    {
                                        factorSpecs += "\"" + pszString2[3] + "\" " + Parameters.Specifications.MinimunFactorValueArray[j0] + " " + Parameters.Specifications.MaximumFactorValueArray[j0] + " " + Parameters.Specifications.NumberOfSStepsArray[j0] + " | ";
                                    }
                                }
                                else
                                {
                                    bStep = true;
                                    break;
                                }
                            }
                        }
                        if (!bStep)
                        {

                            try
                            {
                                // Removing the last two characters drops the final "| " and leaves
                                // a trailing space. If no clause was built, factorSpecs is null,
                                // and the exception is swallowed, so no grid is set.
                                factorSpecs = factorSpecs.Remove(factorSpecs.Length - 2);
                                gdaResults.set_FactorGridSpecifications(factorSpecs);
                            }
                            catch { }
                            if (Parameters.Specifications.ShowDesirabilityFunction)
                            {
                                gdaResults.ShowDesirabilityFunction = 1;
                                // The eight properties are set in a fixed order. Even cases read
                                // the analysis's current values as fallback tokens and rebuild
                                // them per class with MakeDesirablilityMacroString. Odd cases
                                // write the per-class desirability arrays joined with spaces.
                                for (int j = 0; j < 8; j++)
                                {

                                    switch (j)
                                    {
                                        case 0:
                                            // The current low values are split on single spaces,
                                            // and the tokens are used for classes whose low and
                                            // high settings are equal.
                                            string strlow = gdaResults.get_LowFactorValues();
                                            string[] strLowArr = strlow.Split(' ');
                                            int DVlowLen = Parameters.Specifications.DependentVariableProfiler.Length;
                                            strlow = "";
                                            strlow = MakeDesirablilityMacroString(j, DVlowLen, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, strLowArr);
                                            gdaResults.set_LowFactorValues(strlow);
                                            break;
                                        case 1:
                                            // The array is joined with spaces in the current
                                            // culture. For example, [0, 0.5, 1] becomes "0 0.5 1".
                                            string strLowDesirability = String.Join(" ", Parameters.Specifications.LowDesirabilityArray);
                                            gdaResults.set_DesirabilityLowFactorValues(strLowDesirability);
                                            break;
                                        case 2:
                                            string strMedium = gdaResults.get_MediumFactorValues();
                                            string[] strMedArr = strMedium.Split(' ');
                                            int DVMedLen = Parameters.Specifications.DependentVariableProfiler.Length;
                                            strMedium = "";
                                            strMedium = MakeDesirablilityMacroString(j, DVMedLen, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, strMedArr);
                                            gdaResults.set_MediumFactorValues(strMedium);
                                            break;
                                        case 3:
                                            string mediumDesirability = String.Join(" ", Parameters.Specifications.MedDesirabilityArray);
                                            gdaResults.set_DesirabilityMediumFactorValues(mediumDesirability);
                                            break;
                                        case 4:
                                            string strHigh = gdaResults.get_HighFactorValues();
                                            string[] strHighArr = strHigh.Split(' ');
                                            int DVHighLen = Parameters.Specifications.DependentVariableProfiler.Length;
                                            strHigh = "";
                                            strHigh = MakeDesirablilityMacroString(j, DVHighLen, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, strHighArr);
                                            gdaResults.set_HighFactorValues(strHigh);
                                            break;
                                        case 5:
                                            string strHighDesirability = String.Join(" ", Parameters.Specifications.HighDesirabilityArray);
                                            gdaResults.set_DesirabilityHighFactorValues(strHighDesirability);
                                            break;
                                        case 6:
                                            // Case 6 reads CurvatureParametersS and case 7 reads
                                            // CurvatureParametersT. Both pass the curvature arrays
                                            // as low and high, with null for med, which modes 6
                                            // and 7 never read.
                                            string strCurvT = gdaResults.get_CurvatureParametersS();
                                            string[] strCurvTArr = strCurvT.Split(' ');
                                            int DVCurvTLen = Parameters.Specifications.DependentVariableProfiler.Length;
                                            strCurvT = "";
                                            strCurvT = MakeDesirablilityMacroString(j, DVCurvTLen, Parameters.Specifications.CuratureLowArray, null, Parameters.Specifications.CuratureHighArray, strCurvTArr);
                                            gdaResults.set_CurvatureParametersS(strCurvT);
                                            break;
                                        case 7:
                                            string strCurvS = gdaResults.get_CurvatureParametersT();
                                            string[] strCurvSArr = strCurvS.Split(' ');
                                            int DVstrCurvSLen = Parameters.Specifications.DependentVariableProfiler.Length;
                                            strCurvS = "";
                                            strCurvS = MakeDesirablilityMacroString(j, DVstrCurvSLen, Parameters.Specifications.CuratureLowArray, null, Parameters.Specifications.CuratureHighArray, strCurvSArr);
                                            gdaResults.set_CurvatureParametersT(strCurvS);
                                            break;
                                        default:
                                            break;
                                    }

                                }

                            }
                            try
                            {
                                // PosteriorProb maps to NoIntervals, and RegressionPredictedValues
                                // maps to PredictionIntervals. Failures here are ignored, so the
                                // profiler documents below are still requested.
                                if (Parameters.Specifications.PosteriorProb)
                                    gdaResults.NoIntervals = 1;
                                if (Parameters.Specifications.RegressionPredictedValues)
                                    gdaResults.PredictionIntervals = 1;
                            }
                            catch { }

                            if (Parameters.Results.View)
                            {
                                pResultsDocs.Add(gdaResults.ViewProfilerResults);
                            }
                            if (Parameters.Results.Graph1)
                            {
                                pResultsDocs.Add(gdaResults.SurfacePlotsOfDesirability);


                            }
                            if (Parameters.Results.Graph2)
                            {
                                pResultsDocs.Add(gdaResults.ContourPlotsOfDesirability);
                            }

                        }
                        // Alert INVALID WARNING
                        else
                        {
                            // A warning is added instead of failing the run when the factor ranges
                            // are unusable.
                            app.AddAnalysisWarning(ErrorMessages.WARNING_PROFILER_PLOT_REVIEW_SETTINGS, "", "", "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
            }
            try
            {
                // RESIDUAL STATISTICS PAGE


                string s41 = "";
                // Residual classes are joined without quotes, as "A | B | ", unlike the quoted
                // profiler list.
                if (Parameters.Specifications.RedisDependentVariable != null)
                {
                    for (int i = 0; i < Parameters.Specifications.RedisDependentVariable.Length; i++)
                    {
                        s41 += Parameters.Specifications.RedisDependentVariable[i] + " | ";
                    }
                    s41.TrimEnd(new char[] { '|' });

                    gdaResults.set_DependentVariablesForResiduals(s41);

                    //SEPARATE SPREADSHEET
                    try
                    {
                        // A separate spreadsheet per dependent class is requested only when more
                        // than one class is selected.
                        if (Parameters.Results.SeperateSpreadSheet && Parameters.Specifications.RedisDependentVariable.Length > 1)
                        {
                            gdaResults.SpreadsheetForEachDependentVariable = 1;
                        }
                    }
                    catch { }


                }


                if (Parameters.Results.ExtendedStats)
                {
                    gdaResults.ComputeExtendedResidualStatistics = 1;
                }
                // SortObsByIndex picks one sort order from 0 to 13, in the order the code lists
                // them. Any other value leaves the analysis's default sort order.
                if (Parameters.Results.SortObsByIndex == 0)    //byCase
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByCaseNumber;

                }
                if (Parameters.Results.SortObsByIndex == 1)    //Predicted Value
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByPredictedValue;

                }
                if (Parameters.Results.SortObsByIndex == 2)    //Classified
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByClassification;

                }
                if (Parameters.Results.SortObsByIndex == 3)    //MisClassified
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByMisClassification;
                }
                if (Parameters.Results.SortObsByIndex == 4)    //Residual
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByResidual;
                }
                if (Parameters.Results.SortObsByIndex == 5)    //StudentizedResidual
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByStudentizedResidual;
                }
                if (Parameters.Results.SortObsByIndex == 6)    //Deleted Residual
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByDeletedResidual;
                }
                if (Parameters.Results.SortObsByIndex == 7)    //Cook D
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByCooks;
                }

                if (Parameters.Results.SortObsByIndex == 8)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByPartialLeverage;
                }
                if (Parameters.Results.SortObsByIndex == 9)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByProbability;
                }
                if (Parameters.Results.SortObsByIndex == 10)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByMahalanobis;
                }
                if (Parameters.Results.SortObsByIndex == 11)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByMahalanobisBetween;
                }
                if (Parameters.Results.SortObsByIndex == 12)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByMahalanobisWithin;
                }
                if (Parameters.Results.SortObsByIndex == 13)
                {
                    gdaResults.SortCasesBy = STAVGDA.GdaSortCasesBy.GdaSortCasesByDistanceFromMean;
                }

                //HISTOGRAM PAGE
                //Graphs and Plots    
                if (Parameters.Results.PredValues)
                    pResultsDocs.Add(gdaResults.HistogramOfPredictedValues);
                if (Parameters.Results.PredictedVsResidual)
                    pResultsDocs.Add(gdaResults.ScatterplotOfPredictedVsResiduals);
                if (Parameters.Results.Residual)
                    pResultsDocs.Add(gdaResults.HistogramOfResiduals);
                if (Parameters.Results.ObservedVsPredicted)
                    pResultsDocs.Add(gdaResults.ScatterplotOfObservedVsPredicted);
                if (Parameters.Results.PlotOfResids)
                    pResultsDocs.Add(gdaResults.NormalProbabilityPlotOfResiduals);
                if (Parameters.Results.ObservedVsResidual)
                    pResultsDocs.Add(gdaResults.ScatterplotOfObservedVsResiduals);
                if (Parameters.Results.HalfN)
                    pResultsDocs.Add(gdaResults.HalfNormalProbabilityPlotOfResiduals);

                // PlotAbsoluteValues is a setting, not a document. It changes how the residual
                // plots requested in this group are drawn.
                if (Parameters.Results.Abs)
                    gdaResults.PlotAbsoluteValues = 1;
                if (Parameters.Results.ResidualDelRes)
                    pResultsDocs.Add(gdaResults.ScatterplotOfResidualsVsDeletedResiduals);

                if (Parameters.Results.DetrNormPlot)
                    pResultsDocs.Add(gdaResults.DetrendedNormalProbabilityPlotOfResiduals);

                if (Parameters.Results.CaseRes)
                    pResultsDocs.Add(gdaResults.ScatterplotOfCaseNumbersVsResiduals);

                // The predicted-and-residuals spreadsheet is fetched once and then used as
                // downstream output, as a results document, or as both.
                if ((Parameters.Results.SpreadsheetPreResidual) || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues))
                {
                    Object hh = gdaResults.PredictedAndResiduals;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        // The downstream dataset is generated from the spreadsheet, and it is the
                        // only place where ppOutputData receives a value.
                        ppOutputData = GenerateDownstreamDoc(hh);
                    }

                    if (Parameters.Results.SpreadsheetPreResidual)
                        pResultsDocs.Add(hh);

                    hh = null;

                }

                if (Parameters.Results.LiftChart)
                    pResultsDocs.Add(gdaResults.LiftChart);

            }
            catch (Exception ex)
            {
                String ggg = ex.Message;
            }
            // variables for X, Y and Z
            int selectedVar;

            try
            {
                // Axis indices 0 to 17 select statistics 1 to 18 through the switch. For example,
                // index 4 gives 5, which is Cook's distance, and index 17 gives 18, which is
                // classification.
                if (Parameters.Results.GraphXAxisIndex < 18)
                {
                    selectedVar = Parameters.Results.GraphXAxisIndex + 1;
                    switch (selectedVar)
                    {
                        case 1:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;
                            break;
                        case 2:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsResiduals;
                            break;
                        case 3:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStudentizedResiduals;

                            break;
                        case 4:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsDeletedResiduals;

                            break;
                        case 5:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCooksDistance;

                            break;
                        case 6:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStandardError;

                            break;
                        case 7:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLevLimit;

                            break;
                        case 8:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLowerConfidence;

                            break;
                        case 9:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsUpperConfidence;

                            break;
                        case 10:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCaseWiseMD;

                            break;
                        case 11:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPartialLeverage;

                            break;
                        case 12:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisDistances;

                            break;
                        case 13:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMDBetweenGroups;

                            break;
                        case 14:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisWithinGroups;

                            break;
                        case 15:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsProbabilities;

                            break;
                        case 16:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsExpectedPredictedValues;

                            break;
                        case 17:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsEstimatedProbabilities;

                            break;
                        case 18:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsClassification;
                            break;
                        default:
                            gdaResults.ValuesForX = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;

                            break;

                    }
                }
                else
                {
                    // Indices of 18 and above select an entry of the input's DataSource at the
                    // index minus 17, prefixed with a quote. For example, 18 reads DataSource[1].
                    gdaResults.ValuesForX = ("\"" + idesDataSource.DataSource[(Parameters.Results.GraphXAxisIndex) - 17]);

                }
                if (Parameters.Results.GraphYAxisIndex < 18)
                {
                    selectedVar = Parameters.Results.GraphYAxisIndex + 1;
                    switch (selectedVar)
                    {
                        case 1:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;
                            break;
                        case 2:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsResiduals;
                            break;
                        case 3:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStudentizedResiduals;

                            break;
                        case 4:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsDeletedResiduals;

                            break;
                        case 5:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCooksDistance;

                            break;
                        case 6:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStandardError;

                            break;
                        case 7:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLevLimit;

                            break;
                        case 8:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLowerConfidence;

                            break;
                        case 9:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsUpperConfidence;

                            break;
                        case 10:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCaseWiseMD;

                            break;
                        case 11:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPartialLeverage;

                            break;
                        case 12:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisDistances;

                            break;
                        case 13:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMDBetweenGroups;

                            break;
                        case 14:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisWithinGroups;

                            break;
                        case 15:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsProbabilities;

                            break;
                        case 16:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsExpectedPredictedValues;

                            break;
                        case 17:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsEstimatedProbabilities;

                            break;
                        case 18:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsClassification;
                            break;
                        default:
                            gdaResults.ValuesForY = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;

                            break;

                    }
                }
                else
                {
                    // Same rule as for X: an index of 18 or more reads DataSource at the index
                    // minus 17, prefixed with a quote.
                    gdaResults.ValuesForY = "\"" + idesDataSource.DataSource[(Parameters.Results.GraphYAxisIndex - 17)];


                }
                // Z uses the same mapping as X and Y.
                if (Parameters.Results.GraphZAxisIndex < 18)
                {
                    // As for X and Y, the Z index is incremented before the switch.
                    selectedVar = Parameters.Results.GraphZAxisIndex + 1;
                    switch (selectedVar)
                    {
                        case 1:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;
                            break;
                        case 2:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsResiduals;
                            break;
                        case 3:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStudentizedResiduals;

                            break;
                        case 4:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsDeletedResiduals;

                            break;
                        case 5:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCooksDistance;

                            break;
                        case 6:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsStandardError;

                            break;
                        case 7:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLevLimit;

                            break;
                        case 8:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsLowerConfidence;

                            break;
                        case 9:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsUpperConfidence;

                            break;
                        case 10:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsCaseWiseMD;

                            break;
                        case 11:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPartialLeverage;

                            break;
                        case 12:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisDistances;

                            break;
                        case 13:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMDBetweenGroups;

                            break;
                        case 14:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsMahalanobisWithinGroups;

                            break;
                        case 15:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsProbabilities;

                            break;
                        case 16:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsExpectedPredictedValues;

                            break;
                        case 17:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsEstimatedProbabilities;

                            break;
                        case 18:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsClassification;
                            break;
                        default:
                            gdaResults.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.GdaXyzPlotStatisticsPredictedValues;

                            break;

                    }
                }
                else
                {
                    // Same mapping as the X and Y axes for indices of 18 and above.
                    gdaResults.ValuesForZ = "\"" + idesDataSource.DataSource[(Parameters.Results.GraphZAxisIndex - 17)];
                }


                // These plots use the X, Y and Z values chosen above, so the axis properties are
                // set before any plot is requested.
                if (Parameters.Results.HistogramOfX)
                    pResultsDocs.Add(gdaResults.HistogramOfX);
                if (Parameters.Results.ProbPLotOfX)
                    pResultsDocs.Add(gdaResults.NormalProbabilityPlotOfX);
                if (Parameters.Results.HalfNormal)
                    pResultsDocs.Add(gdaResults.HalfNormalProbabilityPlotOfX);
                if (Parameters.Results.Detrended)
                    pResultsDocs.Add(gdaResults.DetrendedNormalProbabilityPlotOfX);
                if (Parameters.Results.ScatteredPlotofSelectedXvsY)
                    pResultsDocs.Add(gdaResults.ScatterplotOfXVsY);
                if (Parameters.Results.SurfacePlotofSelectedXvsY)
                    pResultsDocs.Add(gdaResults.SurfaceplotOfXYZ);
            }
            catch (Exception ex)
            {
                String hh = ex.Message;
            }
            // Matrix and correlation outputs form the last group. A failure stops the rest of this
            // group, but the code generators below are still requested.
            try
            {
                if (Parameters.Results.DesignTermsMatrix)
                    pResultsDocs.Add(gdaResults.DesignTerms);
                if (Parameters.Results.PartialCorrs)
                    pResultsDocs.Add(gdaResults.PartialCorrelations);
                if (Parameters.Results.EstFunctions)
                    pResultsDocs.Add(gdaResults.EstimableFunctions);
                if (Parameters.Results.GeneralForm)
                    pResultsDocs.Add(gdaResults.GeneralFormEstimableFunctions);
                if (Parameters.Results.RawSSCP)
                    pResultsDocs.Add(gdaResults.RawSSCP);
                if (Parameters.Results.RawSSCPInv)
                    pResultsDocs.Add(gdaResults.RawSSCPInverse);
                if (Parameters.Results.DevSSCP)
                    pResultsDocs.Add(gdaResults.DeviationSSCP);
                if (Parameters.Results.DevSSCPInv)
                    pResultsDocs.Add(gdaResults.TotalSSCPInverse);
                if (Parameters.Results.Correlations)
                    pResultsDocs.Add(gdaResults.Correlation);
                if (Parameters.Results.CorrelationsInv)
                    pResultsDocs.Add(gdaResults.CorrelationInverse);
                if (Parameters.Results.ErrorSS)
                    pResultsDocs.Add(gdaResults.ErrorSSCP);
                if (Parameters.Results.DVPartialCorr)
                    pResultsDocs.Add(gdaResults.DVPartialCorrelations);
                if (Parameters.Results.DVSemipartl)
                    pResultsDocs.Add(gdaResults.DVSemiPartialCorrelations);
                if (Parameters.Results.EffectSSCPs)
                    pResultsDocs.Add(gdaResults.BetweenEffectSSCPs);
                if (Parameters.Results.EffectCovs)
                    pResultsDocs.Add(gdaResults.BetweenEffectCovariances);
                if (Parameters.Results.EffectCorrs)
                    pResultsDocs.Add(gdaResults.BetweenEffectCorrelations);

            }
            catch (Exception ex)
            {
                String iq = ex.Message;
            }

            // Each code generator's document is added only when its output is requested.
            if (Parameters.Results.PMML)
            {
                pResultsDocs.Add(gdaResults.CodeGeneratorPMML);
            }
            if (Parameters.Results.CPP)
            {
                pResultsDocs.Add(gdaResults.CodeGeneratorCLang);
            }
            if (Parameters.Results.SVB)
            {
                pResultsDocs.Add(gdaResults.CodeGeneratorSVB);
            }

            // The PMML generator is read a second time, whether or not the PMML flag is set, to
            // build a PMML node. If reading it throws, no node is created.
            global::STATISTICA.StaDocuments pSTADOC = null;
            try
            {
                pSTADOC = (global::STATISTICA.StaDocuments)gdaResults.CodeGeneratorPMML;
            }
            catch (Exception)
            {
                pSTADOC = null;
            }

            if (pSTADOC != null)
            {
                // Item 1 is taken from the returned document collection, and that report's
                // selected text (all of it) becomes the PMML passed to CreatePMMLNode.
                global::STATISTICA.Report pRept11 = (global::STATISTICA.Report)pSTADOC[1];
                pRept11.SelectAll();
                Object PMMLString = pRept11.SelectionText;
                DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref PMMLString);
            }

            // KeepAlive keeps the analysis wrapper reachable up to this point. The forced
            // collection and the wait for pending finalizers let the COM wrappers that are no
            // longer referenced be finalized before the method returns.
            GC.KeepAlive(pGDA);
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
    }
}
