/*
 * Runs a STATISTICA general discriminant analysis as a COM-visible Data Miner node and supplies
 * the handlers its settings dialog calls. Edit gives the dialog a copy of Parameters wired to this
 * node. The event_ methods change that copy through e.Parameters or through the owner window's
 * DataContext, and only an OK result stores the copy back. event_SelectVariables sizes the
 * per-code and per-factor arrays that the apply-to-all, profiler, residual and factor-value
 * handlers later fill. ExecuteModelBase replays the stored settings through the startup,
 * specifications and results stages, calling Run between them, and adds the chosen outputs to
 * pResultsDocs.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using STATISTICA;
using STATISTICADataMiner;


namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// COM registers the node under this GUID with no generated class interface, so hosts reach it
    /// through the interfaces it implements. The CLSID property below returns the same value in
    /// braces, and the two must stay identical.
    /// </summary>
    [Guid("c9e2a215-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]

    public class GDMTraditionalAnalysis : DataMinerModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.GDM.IGDAModel
    {
        #region Properties
        /// <summary>
        /// Typed access to the base class's stored parameters. The getter casts without checking,
        /// so it throws InvalidCastException if _Parameters holds any other view-model type. Edit
        /// writes through the setter and ExecuteModelBase reads through the getter.
        /// </summary>
        private ViewModel.Nodes.GDM.GDMTraditionalAnalysis Parameters
        {
            get => (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)(this._Parameters);
            set => this._Parameters = value;
        }

        /// <summary>
        /// Returns a new default parameter object on every read, never a shared instance.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.Nodes.GDM.GDMTraditionalAnalysis();
        #endregion


        #region DMNode Implementation
        /// <summary>
        /// Placement value the host reads through IDMNode; it is the same for every instance.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        public string CLSID => "{c9e2a215-3d45-11d4-9ff4-00c04fa0d540}";
        #endregion

        /// <summary>
        /// Runs after the weight sub-dialog is confirmed and copies its on/off state into the quick
        /// specifications of the main dialog. The base handler runs first, and the copy happens
        /// only when e carries a ViewModel.Weight.
        /// </summary>
        public override void Event_WeightOk(object sender, ViewModel.ViewModelEventArgs e)
        {
            base.Event_WeightOk(sender, e);

            if (e != null && e.Parameters != null)
            {
                if (e.Parameters is ViewModel.Weight)
                {
                    // The sub-dialog's Owner is the main dialog, whose DataContext is the view
                    // model being edited. The cast of sender to FrameworkElement sits outside the
                    // try, so a sender of another type throws to the caller.
                    Window window = ((FrameworkElement)sender).FindParent<Window>().Owner;
                    // Any failure in this block is swallowed and WtsSelected keeps its value. That
                    // includes a null owner, and a QuickSpecifications that is not
                    // GDMSpecifications, because the 'as' then yields null and the assignment
                    // throws.
                    try
                    {
                        (((ViewModel.DataMiningViewModelMainBase)
                            window.DataContext).QuickSpecifications as ViewModel.Nodes.GDM.GDMSpecifications).WtsSelected
                            = ((ViewModel.Weight)e.Parameters).IsOn ? true : false;
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Runs after the test-sample sub-dialog is confirmed. When the test sample was switched
        /// off while CrossValMisClass is set, WilksLambda is turned on. ExecuteModelBase applies
        /// the same rule in its best-subset branch.
        /// </summary>
        public override void event_OkCommandTestSample(object sender, ViewModel.ViewModelEventArgs e)
        {
            base.event_OkCommandTestSample(sender, e);
            if (e != null && e.Parameters != null)
            {
                // Reaches the main dialog through the owner of the sender's window, as
                // Event_WeightOk does.
                Window window = ((FrameworkElement)(sender)).FindParent<Window>().Owner;
                try
                {
                    // A direct cast is used here instead of the 'as' in Event_WeightOk, so a
                    // mismatched type throws. The empty catch absorbs that, and also absorbs an
                    // e.Parameters of the wrong type.
                    ViewModel.Nodes.GDM.GDMSpecifications quickSpecifications = (ViewModel.Nodes.GDM.GDMSpecifications)(((ViewModel.DataMiningViewModelMainBase)window.DataContext).QuickSpecifications);
                    if (quickSpecifications.CrossValMisClass == true && ((ViewModel.DataMiningAnalysis.TestSampleSpecification)e.Parameters).StatusOff)
                    {
                        quickSpecifications.WilksLambda = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds a space-separated list with one value per dependent code for a desirability
        /// setting. i picks the source array: 0, 1 and 6 use low; 2 and 3 use med; 4, 5 and 7 use
        /// high; any other i leaves items null. Among the first len codes, a code whose low and
        /// high differ takes the chosen array's value. A code whose low equals its high keeps its
        /// token from split.
        /// </summary>
        public string MakeDesirablilityMacroString(int i, int len, Double[] low, Double[] med, Double[] high, String[] split)
        {
            Double[] items = null;
            String ret = "";

            // Example: i = 0, len = 2, low = {1, 5}, high = {3, 5}, split = {"0", "7"}. Code 0 has
            // 1 != 3, so it writes low[0] = 1. Code 1 has 5 == 5, so it keeps "7". The result is
            // "1 7 " with a trailing space.
            if (i < 2 || i == 6) items = low;
            else if (i < 4) items = med;
            else if (i < 6 || i == 7) items = high;

            // low and high are read for every j whatever i is, so both need at least len entries.
            // split needs an entry at each j where they are equal. med is read only when i is 2 or
            // 3, which lets callers pass null for it with i = 6 or 7.
            for (int j = 0; j < len; j++)
            {
                // Values are appended through default double-to-string conversion, so the current
                // culture decides the decimal separator.
                if (low[j] != high[j])
                    ret += items[j] + " ";
                else
                    ret += split[j] + " ";
            }
            return ret;
        }

        /// <summary>
        /// Opens the factor-values dialog for the selected predictors and stores what the user
        /// enters in UserDefinedFactorValue. ExecuteModelBase hands these values to the profiler
        /// when SetFactorsAtUserDefinedValue is on.
        /// </summary>
        public void event_GetFactorValues(object val, System.EventArgs e)
        {
            bool structureChanged = false;
            DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);
            ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)((ViewModel.ViewModelEventArgs)e).Parameters;

            // Starts from the host's parent handle, then switches to the handle of the window that
            // contains val. If val is not a FrameworkElement or the lookup fails, the catch
            // restores the parent handle, so the dialog gets an owner handle in both cases.
            IntPtr mainDMWindow = new IntPtr(HWNDParent);
            try
            {
                mainDMWindow = new WindowInteropHelper(((FrameworkElement)val).FindParent<Window>()).Handle;
            }
            catch
            {
                mainDMWindow = new IntPtr(HWNDParent);
            }
            // Predictor names parsed from ThirdVariableString. They go to the dialog as
            // copyDetails and set how many default values are created.
            var code = VariablesStringToArray((parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).ThirdVariableString);

            object copyDetails = code;

            object textAreaDetails;


            // On first use only, when no values exist yet and predictors are known, a default of 1
            // is created per predictor; three predictors give {1, 1, 1}. If code is null, the
            // property stays null and the dialog receives null.
            if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserDefinedFactorValue == null)
            {
                if (code != null)
                {
                    ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserDefinedFactorValue = new double[code.Length];

                    for (int x = 0; x < code.Length; ++x)
                    {
                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserDefinedFactorValue[x] = 1;
                    }
                }
            }
            // textAreaDetails starts as the current values and is replaced by reference with what
            // the dialog returns.
            textAreaDetails = ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserDefinedFactorValue;
            bool isDialogOK = DataMinerHelper.DataMiningAnalysisFactorValues(mainDMWindow.ToInt32(), copyDetails, ref textAreaDetails);

            // The result is kept only when the dialog was confirmed and handed back an array.
            // Every .NET array type has System.Array as its base type, so this check rejects null
            // and non-array results. ConvertToArray<double> then turns the accepted result into
            // double[].
            if ((isDialogOK == true) && (textAreaDetails != null) && (textAreaDetails.GetType().BaseType == typeof(System.Array)))
            {
                ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserDefinedFactorValue = SupportFunctions.ConvertToArray<double>(textAreaDetails);
            }
        }
        /// <summary>
        /// Opens the prior-probabilities dialog for the codes of the first dependent variable and
        /// stores the entered priors in UserSpecifiedPriors. ExecuteModelBase sends these priors
        /// when UseUserSpecifiedPriors is set.
        /// </summary>
        public override void event_GetPriorProbabilities(object val, ViewModel.ViewModelEventArgs e)
        {
            bool structureChanged = false;
            DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);
            ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)e.Parameters;
            // Takes the first number in FirstVariableString as the dependent's variable number;
            // the check below treats -1 as no usable dependent.
            int DependentCode = VariablesStringToIntegerArray((parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariableString)[0];
            IntPtr mainDMWindow = new IntPtr(HWNDParent);

            try
            {
                mainDMWindow = new WindowInteropHelper(((FrameworkElement)val).FindParent<Window>()).Handle;
            }
            catch
            {
                mainDMWindow = new IntPtr(HWNDParent);
            }
            // Priors need both a dependent and a chosen code list. Without either, the
            // "InvalidCode" message is shown and nothing changes.
            if (DependentCode != -1 && (parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariableCode != null)
            {
                // Expands the code text shown in the quick specifications into one string per code
                // of the dependent. The length of that array sets how many priors a new array
                // gets.
                var details = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, DependentCode, ((ViewModel.DataMiningViewModelMainBase)parameters).QuickSpecifications.FirstVariableCodeDisplay.DefaultText);
                string[] CodesRef = ((string[])details);
                // On first use an array of zeros is created, one per code. An existing array is
                // reused unchanged.
                if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserSpecifiedPriors == null)
                {
                    ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserSpecifiedPriors = new double[CodesRef.Length];
                }

                var _UserSpecifiedPriors = ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserSpecifiedPriors;

                // An empty list, or a first code of "", counts as no codes, and the dialog is not
                // opened.
                if (CodesRef != null && CodesRef.Length != 0 && CodesRef[0] != "")
                {
                    // The dialog edits the priors by reference. The result replaces the stored
                    // array only when the dialog was confirmed and the result is still an array.
                    bool isDialogOK = DataMinerHelper.DataMiningAnalysisPriorProbabilities(mainDMWindow.ToInt32(), details, ref _UserSpecifiedPriors);
                    if (isDialogOK == true && _UserSpecifiedPriors != null && _UserSpecifiedPriors.GetType().BaseType == typeof(System.Array))
                    {
                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UserSpecifiedPriors = (SupportFunctions.ConvertToArray<double>(_UserSpecifiedPriors));

                    }
                }
                else
                {
                    MessageBox.Show("InvalidCode");
                }

            }
            else
            {
                MessageBox.Show("InvalidCode");
            }

        }
        /// <summary>
        /// Opens the code-selection dialog for the dependent variables and stores the chosen codes
        /// in FirstVariableCode, which ExecuteModelBase sends as ResponseCodes. The chosen codes
        /// also become the item source of the profiler's dependent list.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)e.Parameters;
            bool structureChanged = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out structureChanged);

            Window window = ((FrameworkElement)sender).FindParent<Window>();
            // Stops with an error message, before any dialog opens, when the display of the
            // current codes is marked invalid.
            if (!(((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableCodeDisplay.Valid))
            {
                ModelBase.ShowErrorMessage(window, Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                return;
            }

            // The current selection is passed by reference, so the dialog opens with the existing
            // codes and writes the new ones back into optionArr.
            string optionArr = ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableCode;

            // The handle comes straight from the sender's window, with no fallback to the host
            // parent as in event_GetFactorValues.
            IntPtr mainDMWindow = new WindowInteropHelper(window).Handle;

            // With no dependent variables selected, the handler does nothing.
            if (((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariablesCount > 0)
            {
                int[] VariableNumbers = null;

                // A parsing exception and an empty result both end in the same message, which
                // joins the resource text and the exception text. The handler then returns without
                // opening the dialog.
                try
                {
                    VariableNumbers = this.VariablesStringToIntegerArray(((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableString);
                    if (VariableNumbers == null || VariableNumbers.Length == 0)
                    {
                        throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
                    }

                }
                catch (Exception ex)
                {
                    string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ModelBase.ShowErrorMessage(window, message);
                    return;
                }
                //Arrays for user inputs in CodesSelectionDialog
                Int32 NC1 = VariableNumbers.Length;
                // One entry per dependent. MaxCodesNo is filled with 2 here, while the profiler
                // and residual pickers fill it with 1; CodesDisplayed is filled with 500 in all
                // three. Both arrays go to the helper unchanged, together with Int32.MinValue and
                // Int32.MaxValue.
                int[] MaxCodesNo = new int[NC1];
                int[] CodesDisplayed = new int[NC1];
                SupportFunctions.Populate<int>(MaxCodesNo, 2);
                SupportFunctions.Populate<int>(CodesDisplayed, 500);
                // Everything below runs only when the dialog is confirmed. On cancel,
                // FirstVariableCode keeps its old value.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (Int32)(IntPtr)mainDMWindow, Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, VariableNumbers, MaxCodesNo, CodesDisplayed, Int32.MinValue, Int32.MaxValue, ref optionArr))
                {
                    ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableCode = optionArr;
                    // Puts the resource's selected text in all three TextDisplay slots, replacing
                    // the "All" that event_SelectVariables sets.
                    string select1 = Model.Support.Resource.ID_SELECTED;
                    ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentCodeDisplay = new ViewModel.TextDisplay(select1, select1, select1);

                    #region Setting the source for profiler
                    // The profiler's item source is rebuilt from the codes of the first dependent
                    // only, even when several dependents are selected.
                    var details = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, VariableNumbers[0], optionArr);
                    ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentProfilerItemSource = (string[])details;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Lets the user pick which dependent codes the desirability profiler covers and stores
        /// them in DependentVariableProfiler. ExecuteModelBase quotes and joins this list for the
        /// profiler. It also uses the list's length as the number of codes in each desirability
        /// string.
        /// </summary>
        public void event_DependentVariableSelectionProfiler(object sender, System.EventArgs e)
        {

            // Does nothing when the node has no input data source.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                Window window = ((FrameworkElement)sender).FindParent<Window>();
                IntPtr mainDMWindow = new WindowInteropHelper(window).Handle;

                ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)((ViewModel.ViewModelEventArgs)e).Parameters;


                bool structureChanged = false;
                // The structure is needed later: when "*" comes back, the handler reads the unique
                // values of the first dependent from it. A null structure throws COMException with
                // E_FAIL to the caller; no message box is shown.
                InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);

                if (inputSpreadsheet == null)
                {
                    throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure,
                            (int)Model.Support.ComExceptionCodes.E_FAIL);
                }

                // Preselection, in order of preference: the current profiler list, then
                // FirstVariableCode, then "*".
                string optionArr = "*";

                if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler != null)
                {
                    optionArr = "";
                    foreach (string variable in ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler)
                    {
                        // Quotes already around a code are trimmed before requoting. So {"a",
                        // "\"b\""} builds "\"a\" \"b\" ", not doubled quotes.
                        optionArr += "\"" + variable.Trim('"') + "\" ";
                    }
                }
                else if (((ViewModel.DataMiningViewModelMainBase)parameters).QuickSpecifications.FirstVariableCode != null)
                    optionArr = ((ViewModel.DataMiningViewModelMainBase)parameters).QuickSpecifications.FirstVariableCode;


                int[] VariableNumbers = null;

                // Same validation as event_DependentCodesSelection: a parse failure or an empty
                // list shows the combined message and returns before the dialog opens.
                try
                {
                    var num = ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariablesCount;
                    VariableNumbers = this.VariablesStringToIntegerArray(((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableString);
                    if (VariableNumbers == null || VariableNumbers.Length == 0)
                    {
                        throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
                    }

                }
                catch (Exception ex)
                {
                    string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ModelBase.ShowErrorMessage(window, message);
                    return;
                }

                // Sized to the number of dependents, with 1 in each MaxCodesNo entry and 500 in
                // each CodesDisplayed entry.
                int[] MaxCodesNo = new int[VariableNumbers.Length];
                int[] CodesDisplayed = new int[VariableNumbers.Length];
                SupportFunctions.Populate<int>(MaxCodesNo, 1);
                SupportFunctions.Populate<int>(CodesDisplayed, 500);
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (Int32)(IntPtr)mainDMWindow, Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, VariableNumbers, MaxCodesNo, CodesDisplayed, Int32.MinValue, Int32.MaxValue, ref optionArr))
                {
                    // A returned code list is split on '-' and on the gap between quoted codes,
                    // then the quotes are trimmed. When "*" comes back, the first dependent's
                    // unique values are used, falling back to the value names when the first data
                    // entry is empty.
                    if (optionArr != "*")
                    {
                        // Example: a returned "\"a\" \"b\"" splits on the quote-space-quote gap
                        // into "\"a" and "b\"", and trimming quotes leaves {"a", "b"}. A returned
                        // "1-3" splits into {"1", "3"}.
                        string[] CodesArray = optionArr.Split(new string[] {"-","\" \""}, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < CodesArray.Length; i++)
                        {
                            CodesArray[i] = CodesArray[i].Trim(new char[] { '\"' });
                        }

                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler = CodesArray;
                    }
                    else
                    {
                        Array varnames;
                        object data;
                        // Reads the unique values of the first selected dependent only. If the
                        // first converted value is "", the whole list is replaced by the value
                        // names.
                        inputSpreadsheet.GetUniqueValues(VariableNumbers[0], true, out varnames, out data);
                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler = SupportFunctions.ConvertToArray<string>(data);
                        if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler[0] == "")
                        {
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler = SupportFunctions.ConvertToStringArray(varnames);
                        }
                    }

                    // Marks the profiler selection as chosen in the display, which
                    // event_SelectVariables had set to "All".
                    string select1 = Model.Support.Resource.ID_SELECTED;
                    ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).CategoricalFactorIndexDisplay = new ViewModel.TextDisplay(select1, select1, select1);
                }
            }
        }

        /// <summary>
        /// Copies the single NumberOfSSteps value into every entry of NumberOfSStepsArray.
        /// e.Parameters must be the GDMSpecifications object itself, not the whole analysis view
        /// model the other handlers receive. The array must already exist; event_SelectVariables
        /// sizes it to the predictor count.
        /// </summary>
        public void event_ApplyToAllFactor(object sender, System.EventArgs e)
        {
            ViewModel.Nodes.GDM.GDMSpecifications parameters = (ViewModel.Nodes.GDM.GDMSpecifications)((ViewModel.ViewModelEventArgs)e).Parameters;
            for (int i = 0; i < parameters.NumberOfSStepsArray.Length; i++)
            {
                parameters.NumberOfSStepsArray[i] = parameters.NumberOfSSteps;
            }
        }

        /// <summary>
        /// Copies each of the eight scalar desirability settings into every entry of its per-code
        /// array. All dependent codes then share one low, medium and high value, their
        /// desirabilities and both curvature values. event_SelectVariables creates these arrays
        /// with one entry per code, and each loop runs to its own array's length.
        /// </summary>
        public void event_ApplyToAllDependent(object sender, System.EventArgs e)
        {
            ViewModel.Nodes.GDM.GDMSpecifications parameters = (ViewModel.Nodes.GDM.GDMSpecifications)((ViewModel.ViewModelEventArgs)e).Parameters;
            for (int i = 0; i < parameters.LowValueArray.Length; i++)
            {
                parameters.LowValueArray[i] = parameters.LowValue;
            }
            for (int i = 0; i < parameters.LowDesirabilityArray.Length; i++)
            {
                parameters.LowDesirabilityArray[i] = parameters.LowDesirability;
            }
            for (int i = 0; i < parameters.MedValueArray.Length; i++)
            {
                parameters.MedValueArray[i] = parameters.MedValue;
            }
            for (int i = 0; i < parameters.MedDesirabilityArray.Length; i++)
            {
                parameters.MedDesirabilityArray[i] = parameters.MedDesirability;
            }
            for (int i = 0; i < parameters.HighValueArray.Length; i++)
            {
                parameters.HighValueArray[i] = parameters.HighValue;
            }
            for (int i = 0; i < parameters.HighDesirabilityArray.Length; i++)
            {
                parameters.HighDesirabilityArray[i] = parameters.HighDesirability;
            }
            for (int i = 0; i < parameters.CuratureLowArray.Length; i++)
            {
                parameters.CuratureLowArray[i] = parameters.CuratureLow;
            }
            for (int i = 0; i < parameters.CuratureHighArray.Length; i++)
            {
                parameters.CuratureHighArray[i] = parameters.CuratureHigh;
            }
        }

        /// <summary>
        /// Lets the user pick the dependent codes used for residual output and stores them in
        /// RedisDependentVariable. ExecuteModelBase joins this list with " | " for
        /// set_DependentVariablesForResiduals.
        /// </summary>
        public void event_DependentVariableSelectionResids(object sender, System.EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)((ViewModel.ViewModelEventArgs)e).Parameters;
                bool structureChanged = false;
                InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);

                if (inputSpreadsheet == null)
                {
                    throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure,
                            (int)Model.Support.ComExceptionCodes.E_FAIL);
                }

                string optionArr = "*";

                // Preselection follows the profiler handler: the current list, then
                // FirstVariableCode, then "*". Entries are wrapped in quotes without trimming
                // quotes already present.
                if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable != null)
                {
                    optionArr = "";
                    foreach (string variable in ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable)
                    {
                        optionArr += "\"" + variable + "\" ";
                    }
                }
                else if (((ViewModel.DataMiningViewModelMainBase)parameters).QuickSpecifications.FirstVariableCode != null)
                    optionArr = ((ViewModel.DataMiningViewModelMainBase)parameters).QuickSpecifications.FirstVariableCode;
                Window window = ((FrameworkElement)sender).FindParent<Window>();
                IntPtr mainDMWindow = new WindowInteropHelper(window).Handle;
                int[] VariableNumbers = null;

                try
                {
                    var num = ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariablesCount;
                    VariableNumbers = VariablesStringToIntegerArray(((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableString);
                    if (VariableNumbers == null || VariableNumbers.Length == 0)
                    {
                        throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
                    }

                }
                catch (Exception ex)
                {
                    string message = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ModelBase.ShowErrorMessage(window, message);
                    return;
                }

                // Sized per dependent, with 1 in MaxCodesNo as in the profiler picker.
                int[] MaxCodesNo = new int[VariableNumbers.Length];
                int[] CodesDisplayed = new int[VariableNumbers.Length];
                SupportFunctions.Populate<int>(MaxCodesNo, 1);
                SupportFunctions.Populate<int>(CodesDisplayed, 500);
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (Int32)(IntPtr)mainDMWindow, Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, VariableNumbers, MaxCodesNo, CodesDisplayed, Int32.MinValue, Int32.MaxValue, ref optionArr))
                {
                    #region New codes
                    if (optionArr != "*")
                    {
                        // Only '-' separates entries here, so "1-3" gives {"1", "3"}. A string
                        // without '-' is stored as a single entry, quotes included.
                        string[] CodesArray = optionArr.Split('-');

                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable = CodesArray;
                    }
                    else
                    {
                        Array varnames;
                        object data;
                        // For "*", the list falls back to the unique values of the first
                        // dependent, or to its value names when the first value is "", as in the
                        // profiler handler.
                        inputSpreadsheet.GetUniqueValues(VariableNumbers[0], true, out varnames, out data);
                        ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable = SupportFunctions.ConvertToArray<string>(data);
                        if (((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable[0] == "")
                        {
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable = SupportFunctions.ConvertToStringArray(varnames);
                        }
                    }
                    #endregion
                    // The residual selection display lives on the Results object, not on
                    // Specifications.
                    string select1 = Model.Support.Resource.ID_SELECTED;
                    ((ViewModel.Nodes.GDM.GDMResults)parameters.Results).DependentVariableIndexResidDisplay = new ViewModel.TextDisplay(select1, select1, select1);
                }
            }
        }

        /// <summary>
        /// Shows the variable selection dialog for dependents and predictors. On a confirmed
        /// choice, it resets every setting that depends on that choice. Earlier priors, design,
        /// profiler list, residual list and desirability and factor arrays are all replaced, so the
        /// sub-dialogs must be revisited afterwards.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)e.Parameters;
            bool structureChanged = false;

            // Without an input data source the dialog is not opened.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                // Unlike the code pickers, a failed structure read here shows a message box and
                // ends the handler; it does not throw.
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out structureChanged);
                }
                catch (Exception)
                {
                    inputSpreadsheet = null;
                }

                if (inputSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int numOfVars = inputSpreadsheet.NumberOfVariables;
                // Current selections are passed by reference, so the dialog opens with them and
                // returns the new ones in the same objects.
                object selVars1 = ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableString;
                object selVars2 = ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).ThirdVariableString;
                IntPtr mainDMWindow = new WindowInteropHelper(((FrameworkElement)sender).FindParent<Window>()).Handle;


                // Each pass shows the dialog once. A confirmed dialog with no dependent chosen
                // reopens it. A confirmed dialog with a dependent applies the choice. A cancel
                // changes nothing. Both of the last two reach the break.
                while (true)
                {
                    // Two groups are shown, the dependent list and the predictor list. The numeric
                    // arguments after each label are passed to the helper as they stand.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (Int32)(IntPtr)mainDMWindow, FLAGFOR_VARIABLE_DIALOG, false, null,
                                                            Model.Support.Resource.ID_VARIABLESELECTION_TITLE,
                                                            Model.Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                                            1, 1, 1, ref selVars1,
                                                            Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                                                            2, 1, 2011, ref selVars2))
                    {
                        if (selVars1 != null)
                        {
                            // Counts the predictors before anything is reset. This count sizes the
                            // factor arrays and becomes MaxEffectstoForce.
                            int shtVariablesSpecifiedBy = this.NumberOfVariablesSpecifiedBy(selVars2 as string);
                            ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).ResetDisplayOnVariableSelection();
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UseUserSpecifiedPriors = false;
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).UseEstimatedPriors = true;
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DefaultDesign = true;
                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).CustomDesign = false;
                            ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).FirstVariableString = selVars1 as string;
                            ((ViewModel.DataMiningAnalysis.Specifications)parameters.Specifications).ThirdVariableString = selVars2 as string;
                            Array varNames;
                            object data;

                            // Retrieve unique code list.
                            inputSpreadsheet.GetUniqueValues(this.VariablesStringToIntegerArray(selVars1 as string)[0], true, out varNames, out data);

                            // Converts the unique values of the first dependent to strings; if the
                            // first is "", the value names are used instead. tempArr's length is
                            // the number of codes, and it sizes every per-code array below.
                            string[] tempArr = SupportFunctions.ConvertToArray<string>(data);

                            // Example: a dependent with three codes and four predictors gives
                            // eight per-code arrays of length 3 filled with zeros. It also gives
                            // three factor arrays of length 4 and MaxEffectstoForce = 4. The
                            // profiler list, its item source and the residual list all share the
                            // same tempArr instance.
                            if (tempArr[0] == "")
                            {
                                tempArr = SupportFunctions.ConvertToStringArray(varNames);
                            }


                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).CategoricalFactorIndexDisplay
                                = new ViewModel.TextDisplay("All", "All", "All");

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentVariableProfiler
                            = tempArr;

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).DependentProfilerItemSource
                            = tempArr;

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).LowValueArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).MedValueArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).HighValueArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).LowDesirabilityArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).MedDesirabilityArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).HighDesirabilityArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).CuratureLowArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).CuratureHighArray
                            = new double[tempArr.Length];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).RedisDependentVariable
                            = tempArr;

                            ((ViewModel.Nodes.GDM.GDMResults)parameters.Results).DependentVariableIndexResidDisplay
                            = new ViewModel.TextDisplay("All", "All", "All");

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).MinimunFactorValueArray
                            = new double[shtVariablesSpecifiedBy];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).MaximumFactorValueArray
                            = new double[shtVariablesSpecifiedBy];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).NumberOfSStepsArray
                            = new Int32[shtVariablesSpecifiedBy];

                            ((ViewModel.Nodes.GDM.GDMSpecifications)parameters.Specifications).MaxEffectstoForce = shtVariablesSpecifiedBy;
                        }
                        else
                        {
                            // Reopens the dialog because no dependent was returned.
                            continue;
                        }
                    }
                    // Reached after a cancel or after an applied selection.
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the between-effects dialog modally, bound directly to the parameter object in e
        /// rather than a copy. Its changes therefore land in the copy that Edit is showing, and
        /// they are kept or discarded along with it.
        /// </summary>
        public void event_BetweenEffectDisplayDailog(object sender, System.EventArgs e)
        {
            ViewModel.Nodes.GDM.GDMTraditionalAnalysis parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)((ViewModel.ViewModelEventArgs)e).Parameters;
            var owner = ((FrameworkElement)sender).FindParent<Window>();

            (new View.GLMBetweenEffectDailog()
            {
                DataContext = parameters,
                Owner = owner
            }).ShowDialog();
        }

        /// <summary>
        /// Confirms the dialog that contains sender by setting DialogResult to true, the value Edit
        /// checks for before storing the edited copy. Nothing happens if no parent window is found.
        /// </summary>
        public void event_OkButton(object sender, System.EventArgs e)
        {
            Window window = ((FrameworkElement)sender).FindParent<Window>();
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// Edits a copy of Parameters, so a cancelled dialog leaves the stored settings untouched.
        /// On a true result, the copy becomes the new Parameters and both flags report a change.
        /// Any other result leaves both flags false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.Nodes.GDM.GDMTraditionalAnalysis copyAnalysisParams = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)this.Parameters.CreateCopy();
            // Connects the copy's commands to this node so the dialog's actions reach the handlers
            // above. The variable list is filled before the dialog opens.
            copyAnalysisParams.WireCommands(this);
            ((ViewModel.Nodes.GDM.GDMSpecifications)copyAnalysisParams.Specifications).VariableList = GetAllVariables();
            View.GDMTraditionalAnalysis dialog = new View.GDMTraditionalAnalysis();
            dialog.DataContext = copyAnalysisParams;

            // ShowDialog receives the host's parent window and this node as the unit-testing
            // interface.
            Nullable<bool> ret = dialog.ShowDialog(this.HWNDParent, this as ViewModel.IModelUnitTesting);

            // Only an explicit true counts as a confirmed edit; false or null keeps the old
            // Parameters.
            if (ret.HasValue && ret.Value == true)
            {
                this.Parameters = (ViewModel.Nodes.GDM.GDMTraditionalAnalysis)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Runs the analysis from the stored Parameters. The stages must stay in order: startup
        /// settings, Run, specifications, Run, then results, because analysis.Dialog is cast to a
        /// different type at each stage. Chosen outputs go to pResultsDocs. ppOutputData is set
        /// only when predicted values are the node's output type.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            #region Retrieve input dataset
            ppOutputData = null;
            // Returns with no output unless the input is an array. An array of any length other
            // than 1 leaves inputDescriptor null, and the analysis is started with null.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputDescriptor = null;
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Reads the element at the array's lower bound, so an array indexed from 1 works
                // as well as one indexed from 0.
                inputDescriptor = (InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }
            #endregion
            //GDM
            #region Set Analysis Parameters

            const int ANALYSIS_ID = (int)AnalysisIdentifier.STA_GDA;
            // The analysis runs in the application that owns this node, on the descriptor chosen
            // above. The startup stage takes the analysis item, weighting and selection conditions
            // before the first Run.
            _Application application = pThisNode.Application;
            Analysis analysis = application.Analysis((AnalysisIdentifier)ANALYSIS_ID, inputDescriptor);
            var _analysis = (STAVGDA.GDAStartup)analysis.Dialog;
            _analysis.GDAAnalysisItem = 0;
            //Weight settings
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            //Select only "Weigted moments" checkbox
            if (Parameters.Weight.Enabled)
            {
                // Weighted-moment settings are sent only when a weight is enabled. With
                // WghtdMomnts on, DfEqualsWMinus1 takes precedence over DfEqualsNMinus1, and
                // neither is sent if both are off. With WghtdMomnts off, WeightedMoments is sent
                // as 0.
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).WghtdMomnts)
                {
                    _analysis.WeightedMoments = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).WghtdMomnts);
                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DfEqualsWMinus1)
                    {
                        _analysis.DfEqualsWMinus1 = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DfEqualsWMinus1);
                    }
                    else if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DfEqualsNMinus1)
                    {
                        _analysis.DfEqualsNMinus1 = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DfEqualsNMinus1);
                    }
                }
                else
                {
                    _analysis.WeightedMoments = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).WghtdMomnts);
                }
            }

            //Selection Conditions
            this.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            //Run the gda analysis dialog
            analysis.Run();

            #region Specifications

            //Select dependent (code) variable
            if ((Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariablesCount == 0)
            {
                // This check runs only after the first Run, so a node with no dependent starts the
                // analysis before failing with E_FAIL.
                throw new COMException(Model.Support.ErrorMessages.DependetVariableNotSelected,
                    (int)Model.Support.ComExceptionCodes.E_FAIL);
            }

            // Dependents and predictors go to the engine as one string, dependents first, joined
            // by " | ". For example, "3" and "4 5" become "3 | 4 5".
            string DepandentVariablesAndPredictors = string.Format("{0} | {1}",
                (Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariableString,
                (Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).ThirdVariableString);
            // After the first Run, analysis.Dialog is the specifications dialog.
            STAVGDA.GDASpecifications _Specifications = (STAVGDA.GDASpecifications)analysis.Dialog;
            _Specifications.Variables = DepandentVariablesAndPredictors;


            //Handle response codes
            if ((Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariableCode != null)
            {
                // Sends the codes chosen in event_DependentCodesSelection. With none chosen,
                // ResponseCodes is left as the engine sets it.
                _Specifications.ResponseCodes = (Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).FirstVariableCode;
            }

            //Test sample
            bool structureChanged = false;
            // Structure of input source 1, used only to compute the cross-validation code.
            InputSpreadsheet inputSpreadsheet = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out structureChanged);
            if ((Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).TestSample != null
                && (Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).TestSample.StatusOn)
            {
                (Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).TestSample.SetParametersObject(this);
                // SetParametersObject receives this node before GetCrossValidationCode builds the
                // code from inputSpreadsheet.
                _Specifications.CrossValidation = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).GetCrossValidationCode(inputSpreadsheet);
            }
            // SweepDelta and InverseDelta are sent on every run, whatever model-building method is
            // chosen.
            _Specifications.SweepDelta = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SweepDelta;
            _Specifications.InverseDelta = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).InverseDelta;

            // Alleffects excludes every other model-building option. Otherwise every method flag
            // that is set is sent, all of them if several are set.
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).Alleffects)
            {
                _Specifications.RegressionAllEffectsIncluded = 1;
            }
            else
            {
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ForwardEntry)
                {
                    _Specifications.ForwardEntryRegression = 1;
                }
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BackwardStepwise)
                {
                    _Specifications.BackwardStepwiseRegression = 1;
                }
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BackwardRemoval)
                {
                    _Specifications.BackwardRemovalRegression = 1;
                }
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ForwardStepwise)
                {
                    _Specifications.ForwardStepwiseRegression = 1;
                }
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BestSubset)
                {
                    _Specifications.BestsubsetsRegression = 1;
                }
                // The effect count to force is sent for every method except Alleffects;
                // event_SelectVariables sets MaxEffectstoForce to the predictor count.
                _Specifications.NumberOfEffectsToForce = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).EffectTPForce;
                // Stepwise methods take probability or F thresholds, chosen by UsePModelBuilding,
                // plus the step limit. Best subsets instead takes its criteria, start, stop and
                // the number of subsets to display.
                if (!(Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BestSubset)
                {

                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UsePModelBuilding)
                    {
                        _Specifications.ProbabilityToEnterInStepwse = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).P1Enter;
                        _Specifications.ProbabilityToRemoveInStepwse = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).P2Remove;
                    }
                    else
                    {
                        _Specifications.FValueToEnterInStepwse = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).F1Enter;
                        _Specifications.FValueToRemoveInStepwse = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).F2Remove;
                    }

                    _Specifications.MaximumNumberOfStepsInStepwise = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MaxSteps;
                }
                else
                {
                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).WilksLambda)
                    {
                        _Specifications.RSquaredForBestSubsets = 1;
                    }
                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).AnalysisMisclass)
                    {
                        _Specifications.AdjustedRSquaredForBestSubsets = 1;
                    }
                    // Mallows Cp is requested only with an active test sample and
                    // CrossValMisClass. Without a test sample, CrossValMisClass turns WilksLambda
                    // on in Parameters. RSquaredForBestSubsets was already decided from
                    // WilksLambda above, so that change affects later runs, not this one.
                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).TestSample != null
                    && (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).TestSample.StatusOn)
                    {
                        if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CrossValMisClass)
                        {
                            _Specifications.MallowCpForBestSubsets = 1;
                        }
                    }
                    else if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CrossValMisClass)
                    {
                        (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).WilksLambda = true;
                    }

                    _Specifications.StartInBestSubsets = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).Start;
                    _Specifications.StopInBestSubsets = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).Stop;
                    _Specifications.NumberOfSubsetsToDisplay = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SubsettoDisplay;
                }
            }
            #region PriorProb
            // Each prior option is sent on its own when its flag is set, and nothing here clears
            // the others. More than one can therefore be sent if more than one flag is true.
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseEstimatedPriors)
            {
                _Specifications.UseEstimatedPriorProbability = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseEstimatedPriors);
            }
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseEqualPriors)
            {
                _Specifications.UseEqualPriorProbability = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseEqualPriors);
            }
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseUserSpecifiedPriors)
            {
                _Specifications.UseUserSpecifiedPriorProbability = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseUserSpecifiedPriors);
                // User priors come from event_GetPriorProbabilities, one per dependent code.
                _Specifications.UserSpecifiedPriorProbability = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UserSpecifiedPriors;
            }
            #endregion
            // Replaces the DESIGN statement in the generated syntax with the text from the
            // between-effects dialog. The syntax is cut at the first "DESIGN", the old statement
            // is dropped up to its ';', and "DESIGN = " plus BetweenEffectDisplay is inserted
            // before that ';'.
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CustomDesign)
            {
                string toNeed = _Specifications.AnalysisSyntax;
                string[] extract = toNeed.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                // Example: "X;DESIGN = a;Y" splits into "X;" and " = a;Y". The tail becomes ";Y",
                // and a display of "b" gives "X;DESIGN = b;Y". The syntax must contain "DESIGN"
                // followed by a ';'; otherwise extract[1] or Substring throws, and the exception
                // leaves this method.
                string toNeedRight = extract[1];
                toNeedRight = toNeedRight.Substring(toNeedRight.IndexOf(';'));
                extract[1] = toNeedRight;
                toNeedRight = "DESIGN = " + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BetweenEffectDisplay;
                toNeed = extract[0] + toNeedRight + extract[1];
                _Specifications.AnalysisSyntax = toNeed;
            }

            // For stepwise methods the MBUILD block is rebuilt from Parameters. Only the text
            // before the first "MBUILD" is kept, and the new block ends the syntax.
            if (!(Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).Alleffects
                && !(Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BestSubset)
            {

                string[] extract = _Specifications.AnalysisSyntax.Split(new string[] { "MBUILD" }, 2, StringSplitOptions.None);
                string toNeedRight = extract[1];
                toNeedRight = toNeedRight.Substring(toNeedRight.IndexOf(';'));
                extract[1] = toNeedRight;

                // The first flag that is set wins, in this order: forward stepwise, backward
                // stepwise, forward entry, backward removal. If none is set, the block starts with
                // the remainder after MBUILD's ';' instead of an MBUILD line.
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ForwardStepwise)
                {
                    toNeedRight = "MBUILD = fstepwise;\r\n";
                }
                else if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BackwardStepwise)
                {
                    toNeedRight = "MBUILD = bstepwise;\r\n";
                }
                else if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ForwardEntry)
                {
                    toNeedRight = "MBUILD = forward;\r\n";
                }
                else if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BackwardRemoval)
                {
                    toNeedRight = "MBUILD = backward;\r\n";
                }
                // FORCE and MAXSTEP are concatenated with default formatting. The four thresholds
                // use the invariant culture, so their decimal point stays '.' under any locale;
                // 0.05 is never written as 0,05.
                toNeedRight += "  FORCE = " + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).EffectTPForce + ";\r\n";
                toNeedRight += "  MAXSTEP = " + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MaxSteps + ";\r\n";
                toNeedRight += "  P1ENTER = " + Convert.ToString((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).P1Enter, System.Globalization.CultureInfo.InvariantCulture) + ";\r\n";
                toNeedRight += "  P2REMOVE = " + Convert.ToString((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).P2Remove, System.Globalization.CultureInfo.InvariantCulture) + ";\r\n";
                toNeedRight += "  F1ENTER = " + Convert.ToString((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).F1Enter, System.Globalization.CultureInfo.InvariantCulture) + ";\r\n";
                toNeedRight += "  F2REMOVE = " + Convert.ToString((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).F2Remove, System.Globalization.CultureInfo.InvariantCulture) + ";\r\n";
                // STEPCRIT is F when UseFModelBuilding is set and P otherwise; all four threshold
                // values are written either way.
                toNeedRight += (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UseFModelBuilding ? "  STEPCRIT = F;\r\n" : "  STEPCRIT = P;\r\n";
                toNeedRight += "  OUTPUT = none;";
                _Specifications.AnalysisSyntax = extract[0] + toNeedRight;

            }
            #endregion

            //Run analysis
            analysis.Run();

            #region Results

            //Call to "More-or-Less Options"
            ((STAVGDA.GDAResults)analysis.Dialog).MoreOrLessResultsOptions();

            // After the second Run and the options call above, this is the results dialog. Every
            // results setting and document below is read from it.
            STAVGDA.GDAResults _Results = (STAVGDA.GDAResults)analysis.Dialog;

            // Confidence and highlighting p-levels are sent before any document is read.
            _Results.PForConfidenceLimits = (Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ConfidenceLimit;
            _Results.PLevelForHighlighting = (Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SignificanceLevel;

            // Sample-specific outputs apply only with an active test sample. Each Classify option
            // has its own try, so a failure on one still lets the others be set.
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).TestSample != null
                && (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).TestSample.StatusOn)
            {

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AnalysisSample)
                {
                    _Results.AnalysisSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AnalysisSample);
                }

                try
                {
                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyAnalysisSample)
                    {
                        _Results.ClassifyAnalysisSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyAnalysisSample);
                    }
                }
                catch { }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CrossValidationSample)
                {
                    _Results.CrossValidationSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CrossValidationSample);
                }

                try
                {
                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyCrossValidationSample)
                    {
                        _Results.ClassifyCrossValidationSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyCrossValidationSample);
                    }
                }
                catch { }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AnalysisAndCrossValidationSamples)
                {
                    _Results.AnalysisAndCrossValidationSamples = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AnalysisAndCrossValidationSamples);
                }

                try
                {
                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyAnalysisAndCrossValidationSamples)
                    {
                        _Results.ClassifyAnalysisAndCrossValidationSamples = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyAnalysisAndCrossValidationSamples);
                    }
                }
                catch { }
            }

            // The try blocks group related outputs. An exception skips the rest of its own group
            // but not the groups after it, and the empty catch hides it.
            try
            {
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PredictionSample)
                {
                    _Results.PredictionSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PredictionSample);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyPredictionSample)
                {
                    _Results.ClassifyPredictionSample = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassifyPredictionSample);
                }
            }
            catch { }

            try
            {

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryPillais)
                {
                    _Results.Pillai = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryPillais);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryHotelling)
                {
                    _Results.Hotelling = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryHotelling);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryRoys)
                {
                    _Results.Roy = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryRoys);
                }

                // Each checked option reads the matching property from _Results and adds the
                // returned document to pResultsDocs, in the order listed here.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassMeanPredictors)
                {
                    pResultsDocs.Add(_Results.ClassMeansForPredictors);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassStdDeviationPredictors)
                {
                    pResultsDocs.Add(_Results.ClassStdDeviationsForPredictors);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ChiSqTestSuccessiveRoots)
                {
                    pResultsDocs.Add(_Results.ChiSquareTestsOfSuccessiveRoots);
                }

                //"More-or-Less Options" Check Box needs to be executed.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryOfStepwiseResults
                    && !(Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).Alleffects
                    && !(Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BestSubset)
                {
                    // The stepwise summary is added only when a stepwise method ran, and the
                    // best-subset summary only when best subsets ran. The output flag alone is not
                    // enough for either.
                    pResultsDocs.Add(_Results.SummaryOfStepwiseResults);
                }

                //"More-or-Less Options" Check Box needs to be executed.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SummaryOfBestSubsetSearch
                    && (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).BestSubset)
                {
                    pResultsDocs.Add(_Results.SummaryOfBestSubsetSearch);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).StandardCoefficients)
                {
                    pResultsDocs.Add(_Results.StandardizedCoefficients);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).RawCoefficients)
                {
                    pResultsDocs.Add(_Results.RawCoefficients);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).FactorStructureCoefficients)
                {
                    pResultsDocs.Add(_Results.FactorStructureCoefficients);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassMeanOfCanonicalVariable)
                {
                    pResultsDocs.Add(_Results.ClassMeansForCanonicalVariables);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassSquMahalannobisDistance)
                {
                    pResultsDocs.Add(_Results.ClassSquaredMahalanobisDistances);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).TestOfSignificanceDistance)
                {
                    pResultsDocs.Add(_Results.TestsOfSignificanceOfDistances);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassificationsFunctionsCoefficients)
                {
                    pResultsDocs.Add(_Results.ClassificationFunctionCoefficients);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AnalysisSampleClassificationMatrix)
                {
                    pResultsDocs.Add(_Results.AnalysisSampleClassificationMatrix);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).AllEffects)
                {
                    pResultsDocs.Add(_Results.TestOfAllEffects);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).WithinSCPInv)
                {
                    pResultsDocs.Add(_Results.WithinSSCPInverse);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).TotalSSCPInv)
                {
                    pResultsDocs.Add(_Results.TotalSSCPInverse);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DesignTerms)
                {
                    pResultsDocs.Add(_Results.DesignTerms);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).UnivariateResults)
                {
                    pResultsDocs.Add(_Results.UnivariateResults);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Coefficients)
                {
                    pResultsDocs.Add(_Results.Coefficients);
                }
            }
            catch { }

            // Case-level statistics are requested only when a predictor string exists.
            if ((Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).ThirdVariableString != null)
            {
                try
                {
                    // The first four are settings rather than documents; only the three options
                    // after them add documents.
                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SquMahalanobisDistance)
                    {
                        _Results.SquaredMahalanobisDistances = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SquMahalanobisDistance);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PosteriorProbabilities)
                    {
                        _Results.PosteriorProbabilities = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PosteriorProbabilities);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassificationsStatistics)
                    {
                        _Results.Classifications = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ClassificationsStatistics);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CanonicalsScores)
                    {
                        _Results.CanonicalScores = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CanonicalsScores);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SampleClassificationmatrix)
                    {
                        pResultsDocs.Add(_Results.SampleClassificationMatrix);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DisplayPriorProbabilities)
                    {
                        pResultsDocs.Add(_Results.DisplayPriorProbabilites);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DisplayStatistics)
                    {
                        pResultsDocs.Add(_Results.DisplaySelectedCaseStatistics);
                    }
                }
                catch { }
            }

            // Desirability profiling needs a dependent code list and at least one of the profiler
            // view, the surface plot or the contour plot.
            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler != null)
            {
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).View
                    || (Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Graph1
                    || (Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Graph2)
                {
                    string selectedDepPF = "";
                    bool macro;
                    for (int i = 0; i < (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length; i++)
                    {
                        // Each code is quoted and followed by " | ", so {"A", "B"} builds "\"A\" |
                        // \"B\" | ", and that string is passed to
                        // set_VariablesForDesirabilityProfiler.
                        selectedDepPF += "\"" + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler[i] + "\" | ";
                    }
                    selectedDepPF.TrimEnd('|');
                    _Results.set_VariablesForDesirabilityProfiler(selectedDepPF);

                    // Factor starting points at the mean, at the optimum and at user values are
                    // each sent independently.
                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtMean)
                    {
                        _Results.SetFactorsAtMean = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtMean);
                    }

                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtOptimum)
                    {
                        _Results.SetFactorsAtOptimum = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtOptimum);
                    }

                    if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtUserDefinedValue)
                    {
                        _Results.SetFactorsAtUserdefinedValues = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).SetFactorsAtUserDefinedValue);
                        // The values entered in event_GetFactorValues, one per predictor.
                        _Results.UserDefinedFactorValuesForProfiler = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).UserDefinedFactorValue;
                    }

                    macro = false;
                    string toNeedFactor = "";
                    // Predictor names from ThirdVariableString. MinimunFactorValueArray,
                    // MaximumFactorValueArray and NumberOfSStepsArray need at least one entry per
                    // name; event_SelectVariables sizes them from the predictor count.
                    string[] code = VariablesStringToArray((Parameters.Specifications as ViewModel.DataMiningAnalysis.Specifications).ThirdVariableString);
                    for (int i = 0; i < code.Length; i++)
                    {
                        // Builds one grid entry per predictor: quoted name, minimum, maximum and
                        // steps, followed by " | ". The first predictor whose minimum equals its
                        // maximum sets macro and stops the loop. The grid, desirability settings,
                        // intervals and profiler outputs are then skipped and a warning is added
                        // instead.
                        if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MinimunFactorValueArray[i]
                            != (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MaximumFactorValueArray[i])
                        {

                            toNeedFactor += "\"" + code[i] + "\" " + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MinimunFactorValueArray[i] + " "
                                + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MaximumFactorValueArray[i] + " "
                                + (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).NumberOfSStepsArray[i] + " | ";
                        }
                        else
                        {
                            macro = true;
                            break;
                        }
                    }

                    if (!macro)
                    {
                        try
                        {
                            // Removes the final "| ", so "\"x\" 0 10 5 | " becomes "\"x\" 0 10 5
                            // ". With no predictors the string is empty, Remove throws
                            // ArgumentOutOfRangeException, and the catch skips the grid.
                            toNeedFactor = toNeedFactor.Remove(toNeedFactor.Length - 2);
                            _Results.set_FactorGridSpecifications(toNeedFactor);
                        }
                        catch { }


                        if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ShowDesirabilityFunction)
                        {
                            _Results.ShowDesirabilityFunction = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).ShowDesirabilityFunction);
                            // Eight passes in fixed order. Even cases rewrite, per code, the
                            // engine's current low, medium and high values and the two curvature
                            // strings through MakeDesirablilityMacroString. Odd cases join the
                            // low, medium and high desirability arrays with spaces.
                            for (int i = 0; i < 8; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        // The engine's current low values, split on single spaces,
                                        // supply the tokens kept for codes whose user low equals
                                        // their user high.
                                        string tempString = _Results.get_LowFactorValues();

                                        code = tempString.Split(' ');

                                        // The profiler's code count limits the rewrite, so
                                        // LowValueArray, MedValueArray and HighValueArray need at
                                        // least that many entries.
                                        var codeLength = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length;

                                        tempString = "";

                                        tempString = MakeDesirablilityMacroString(i, codeLength,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).LowValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MedValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).HighValueArray, code);

                                        // The rebuilt string replaces the engine's low values.
                                        _Results.set_LowFactorValues(tempString);
                                        break;

                                    case 1:
                                        // string.Join formats each double with the current
                                        // culture; {0, 0.5, 1} gives "0 0.5 1" under a '.' locale.
                                        var str1 = string.Join(" ",
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).LowDesirabilityArray);

                                        _Results.set_DesirabilityLowFactorValues(str1);
                                        break;

                                    case 2:
                                        // Same rewrite for medium values. i = 2 makes the helper
                                        // take MedValueArray, while the low/high comparison still
                                        // decides which codes change.
                                        string tempString1 = _Results.get_MediumFactorValues();

                                        code = tempString1.Split(' ');

                                        var codeLength1 = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length;
                                        tempString1 = "";

                                        tempString1 = MakeDesirablilityMacroString(i, codeLength1,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).LowValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MedValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).HighValueArray, code);

                                        _Results.set_MediumFactorValues(tempString1);
                                        break;

                                    case 3:
                                        var str2 = string.Join(" ",
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MedDesirabilityArray);

                                        _Results.set_DesirabilityMediumFactorValues(str2);
                                        break;

                                    case 4:
                                        // Same rewrite for high values; i = 4 makes the helper
                                        // take HighValueArray.
                                        string tempString2 = _Results.get_HighFactorValues();

                                        code = tempString2.Split(' ');

                                        var codeLength2 = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length;
                                        tempString2 = "";

                                        tempString2 = MakeDesirablilityMacroString(i, codeLength2,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).LowValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).MedValueArray,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).HighValueArray, code);

                                        _Results.set_HighFactorValues(tempString2);
                                        break;

                                    case 5:
                                        var str3 = string.Join(" ",
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).HighDesirabilityArray);

                                        _Results.set_DesirabilityHighFactorValues(str3);
                                        break;

                                    case 6:
                                        // The curvature strings pass CuratureLowArray and
                                        // CuratureHighArray in the low and high slots, with no
                                        // medium array. i = 6 writes low curvature values only for
                                        // codes whose two curvature values differ.
                                        string tempString3 = _Results.get_CurvatureParametersS();

                                        code = tempString3.Split(' ');

                                        var codeLength3 = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length;
                                        tempString3 = "";

                                        tempString3 = MakeDesirablilityMacroString(i, codeLength3,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CuratureLowArray,
                                            null,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CuratureHighArray, code);

                                        _Results.set_CurvatureParametersS(tempString3);
                                        break;

                                    case 7:
                                        string tempString4 = _Results.get_CurvatureParametersT();

                                        code = tempString4.Split(' ');

                                        var codeLength4 = (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).DependentVariableProfiler.Length;
                                        tempString4 = "";

                                        // i = 7 selects the high slot, so CuratureHighArray values
                                        // replace the engine's tokens where the two curvature
                                        // values differ.
                                        tempString4 = MakeDesirablilityMacroString(i, codeLength4,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CuratureLowArray,
                                            null,
                                            (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).CuratureHighArray, code);

                                        _Results.set_CurvatureParametersT(tempString4);
                                        break;
                                }
                            }
                        }

                        try
                        {
                            // These interval options come from Specifications, not Results, and a
                            // failure setting either is ignored.
                            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).PosteriorProb)
                            {
                                _Results.NoIntervals = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).PosteriorProb);
                            }
                            if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RegressionPredictedValues)
                            {
                                _Results.PredictionIntervals = Convert.ToInt32((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RegressionPredictedValues);
                            }
                        }
                        catch { }


                        // Profiler outputs are added only when the grid was built; the warning
                        // branch adds none of them.
                        if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).View)
                        {
                            pResultsDocs.Add(_Results.ViewProfilerResults);
                        }
                        if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Graph1)
                        {
                            pResultsDocs.Add(_Results.SurfacePlotsOfDesirability);
                        }
                        if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Graph2)
                        {
                            pResultsDocs.Add(_Results.ContourPlotsOfDesirability);
                        }
                    }
                    else
                    {
                        // Reached when some predictor has equal minimum and maximum. The run
                        // continues without profiler output.
                        application.AddAnalysisWarning(Model.Support.ErrorMessages.WARNING_PROFILER_PLOT, "", "", "");
                    }
                }
            }

            try
            {
                string depVariablestr = "";
                // Residual dependents come from event_DependentVariableSelectionResids or
                // event_SelectVariables. They are sent unquoted, each followed by " | ". With no
                // list, nothing is sent.
                if ((Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RedisDependentVariable != null)
                {
                    for (int i = 0; i < (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RedisDependentVariable.Length; i++)
                    {
                        depVariablestr += (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RedisDependentVariable[i] + " | ";
                    }
                    depVariablestr.TrimEnd('|');
                    _Results.set_DependentVariablesForResiduals(depVariablestr);

                    try
                    {
                        // One spreadsheet per dependent is requested only when the option is on
                        // and more than one dependent is listed.
                        if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SeperateSpreadSheet
                            && (Parameters.Specifications as ViewModel.Nodes.GDM.GDMSpecifications).RedisDependentVariable.Length > 1)
                        {
                            _Results.SpreadsheetForEachDependentVariable = 1;
                        }
                    }
                    catch { }
                }


                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ExtendedStats)
                {
                    _Results.ComputeExtendedResidualStatistics = 1;
                }

                // SortObsByIndex values 0 to 13 pick the sort order, in the order of these
                // branches. Any other value leaves SortCasesBy as the engine has it.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 0)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaNoSorting;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 1)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaSortByCaseNumber;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 2)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByObservedValues;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 3)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByPredValues;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 4)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByIndRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 5)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByAbsIndRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 6)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByDelRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 7)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByAbsStdRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 8)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByStdRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 9)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByStudRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 10)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByAbsDelRes;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 11)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByDifCdValues;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 12)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByAbsDifValues;
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SortObsByIndex == 13)
                {
                    _Results.SortCasesBy = STAVGDA.GdaSortCasesBy.gdaByAbsDifStatTimesWeight;
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PredValues)
                {
                    pResultsDocs.Add(_Results.HistogramOfPredictedValues);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PredictedVsResidual)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfPredictedVsResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Residual)
                {
                    pResultsDocs.Add(_Results.HistogramOfResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ObservedVsPredicted)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfObservedVsPredicted);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PlotOfResids)
                {
                    pResultsDocs.Add(_Results.NormalProbabilityPlotOfResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ObservedVsResidual)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfObservedVsResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).HalfN)
                {
                    pResultsDocs.Add(_Results.HalfNormalProbabilityPlotOfResiduals);
                }

                // PlotAbsoluteValues is a setting, not a document, so it adds nothing to
                // pResultsDocs.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Abs)
                {
                    _Results.PlotAbsoluteValues = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Abs);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ResidualDelRes)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfResidualsVsDeletedResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DetrNormPlot)
                {
                    pResultsDocs.Add(_Results.DetrendedNormalProbabilityPlotOfResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CaseRes)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfCaseNumbersVsResiduals);
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ExtendedStats)
                {
                    _Results.ComputeExtendedResidualStatistics = Convert.ToInt32((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ExtendedStats);
                }

                // Predicted values and residuals are read once and used for two purposes. They
                // become the downstream document when the output type is predicted values, and a
                // result document when the spreadsheet option is on. If neither applies, or this
                // block throws earlier, ppOutputData stays null.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SpreadsheetPreResidual || (Parameters.OutputDocumentType) == ViewModel.DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    object data = _Results.PredictedAndResiduals;
                    if (Parameters.OutputDocumentType == ViewModel.DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(data);
                    }

                    if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SpreadsheetPreResidual)
                    {
                        pResultsDocs.Add(data);
                    }

                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).LiftChart)
                {
                    pResultsDocs.Add(_Results.LiftChart);
                }
            }
            catch { }

            try
            {
                // Axis indices 0 to 17 map, in switch order, to the engine's built-in statistics,
                // and a negative index falls to the default, case number. An index of 18 or more
                // selects an entry of inputDescriptor.DataSource at index - 17; 18 reads
                // DataSource[1].
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphXAxisIndex < 18)
                {
                    switch ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphXAxisIndex + 1)
                    {
                        case 1:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                        case 2:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzObservedValue;
                            break;
                        case 3:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzPredictedValue;
                            break;
                        case 4:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzIndResidual;
                            break;
                        case 5:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsIndRes;
                            break;
                        case 6:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzDeletedResidual;
                            break;
                        case 7:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDeleteRes;
                            break;
                        case 8:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzStdResidual;
                            break;
                        case 9:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsStdRes;
                            break;
                        case 10:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzStudentResidual;
                            break;
                        case 11:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzCookDistance;
                            break;
                        case 12:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzCovarianceRatio;
                            break;
                        case 13:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzMahDistance;
                            break;
                        case 14:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzPartialLeverage;
                            break;
                        case 15:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifOfValues;
                            break;
                        case 16:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDifOfValues;
                            break;
                        case 17:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifFitsStdWeightedResid;
                            break;
                        case 18:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaMaxValueGreaterOfPosNegRes;
                            break;
                        default:
                            _Results.ValuesForX = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                    }
                }
                else
                {
                    _Results.ValuesForX = "\"" + inputDescriptor.DataSource[(Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphXAxisIndex - 17];
                }

                // Y uses the same mapping as X.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphYAxisIndex < 18)
                {
                    switch ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphYAxisIndex + 1)
                    {
                        case 1:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                        case 2:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzObservedValue;
                            break;
                        case 3:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzPredictedValue;
                            break;
                        case 4:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzIndResidual;
                            break;
                        case 5:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsIndRes;
                            break;
                        case 6:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzDeletedResidual;
                            break;
                        case 7:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDeleteRes;
                            break;
                        case 8:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzStdResidual;
                            break;
                        case 9:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsStdRes;
                            break;
                        case 10:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzStudentResidual;
                            break;
                        case 11:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzCookDistance;
                            break;
                        case 12:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzCovarianceRatio;
                            break;
                        case 13:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzMahDistance;
                            break;
                        case 14:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzPartialLeverage;
                            break;
                        case 15:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifOfValues;
                            break;
                        case 16:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDifOfValues;
                            break;
                        case 17:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifFitsStdWeightedResid;
                            break;
                        case 18:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaMaxValueGreaterOfPosNegRes;
                            break;
                        default:
                            _Results.ValuesForY = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                    }
                }
                else
                {
                    _Results.ValuesForY = "\"" + inputDescriptor.DataSource[(Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphYAxisIndex - 17];
                }

                // Z uses the same mapping. The plot documents below are read only after all three
                // axes are set.
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphZAxisIndex < 18)
                {
                    switch ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphZAxisIndex + 1)
                    {
                        case 1:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                        case 2:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzObservedValue;
                            break;
                        case 3:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzPredictedValue;
                            break;
                        case 4:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzIndResidual;
                            break;
                        case 5:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsIndRes;
                            break;
                        case 6:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzDeletedResidual;
                            break;
                        case 7:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDeleteRes;
                            break;
                        case 8:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzStdResidual;
                            break;
                        case 9:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsStdRes;
                            break;
                        case 10:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzStudentResidual;
                            break;
                        case 11:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzCookDistance;
                            break;
                        case 12:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzCovarianceRatio;
                            break;
                        case 13:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzMahDistance;
                            break;
                        case 14:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzPartialLeverage;
                            break;
                        case 15:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifOfValues;
                            break;
                        case 16:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzAbsDifOfValues;
                            break;
                        case 17:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzDifFitsStdWeightedResid;
                            break;
                        case 18:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaMaxValueGreaterOfPosNegRes;
                            break;
                        default:
                            _Results.ValuesForZ = STAVGDA.GdaXyzPlotStatistics.gdaXyzCaseNumber;
                            break;
                    }
                }
                else
                {
                    _Results.ValuesForZ = "\"" + inputDescriptor.DataSource[(Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GraphZAxisIndex - 17];
                }

                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).HistogramOfX)
                {
                    pResultsDocs.Add(_Results.HistogramOfX);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ProbPLotOfX)
                {
                    pResultsDocs.Add(_Results.NormalProbabilityPlotOfX);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).HalfNormal)
                {
                    pResultsDocs.Add(_Results.HalfNormalProbabilityPlotOfX);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Detrended)
                {
                    pResultsDocs.Add(_Results.DetrendedNormalProbabilityPlotOfX);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ScatteredPlotofSelectedXvsY)
                {
                    pResultsDocs.Add(_Results.ScatterplotOfXVsY);
                }
                if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SurfacePlotofSelectedXvsY)
                {
                    pResultsDocs.Add(_Results.SurfaceplotOfXYZ);
                }
            }
            catch { }


            // The matrix and code-generator outputs sit outside any try. A failure here ends the
            // method before the PMML node is created.
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DesignTermsMatrix)
            {
                pResultsDocs.Add(_Results.DesignTerms);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PartialCorrs)
            {
                pResultsDocs.Add(_Results.PartialCorrelations);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).EstFunctions)
            {
                pResultsDocs.Add(_Results.EstimableFunctions);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).GeneralForm)
            {
                pResultsDocs.Add(_Results.GeneralFormEstimableFunctions);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).RawSSCP)
            {
                pResultsDocs.Add(_Results.RawSSCP);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).RawSSCPInv)
            {
                pResultsDocs.Add(_Results.RawSSCPInverse);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DevSSCP)
            {
                pResultsDocs.Add(_Results.DeviationSSCP);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DevSSCPInv)
            {
                pResultsDocs.Add(_Results.TotalSSCPInverse);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).Correlations)
            {
                pResultsDocs.Add(_Results.Correlation);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CorrelationsInv)
            {
                pResultsDocs.Add(_Results.CorrelationInverse);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).ErrorSS)
            {
                pResultsDocs.Add(_Results.ErrorSSCP);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DVPartialCorr)
            {
                pResultsDocs.Add(_Results.DVPartialCorrelations);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).DVSemipartl)
            {
                pResultsDocs.Add(_Results.DVSemiPartialCorrelations);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).EffectSSCPs)
            {
                pResultsDocs.Add(_Results.BetweenEffectSSCPs);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).EffectCovs)
            {
                pResultsDocs.Add(_Results.BetweenEffectCovariances);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).EffectCorrs)
            {
                pResultsDocs.Add(_Results.BetweenEffectCorrelations);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).PMML)
            {
                pResultsDocs.Add(_Results.CodeGeneratorPMML);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).CPP)
            {
                pResultsDocs.Add(_Results.CodeGeneratorCLang);
            }
            if ((Parameters.Results as ViewModel.Nodes.GDM.GDMResults).SVB)
            {
                pResultsDocs.Add(_Results.CodeGeneratorSVB);
            }


            // The PMML code generator is read on every run, whatever the PMML flag. It becomes a
            // PMML node when it yields an StaDocuments collection; a failed read or another type
            // leaves stadoc null and skips the step.
            StaDocuments stadoc = null;
            try
            {
                stadoc = _Results.CodeGeneratorPMML as StaDocuments;
            }
            catch (Exception)
            {
                stadoc = null;
            }
            if (stadoc != null)
            {
                // Takes document 1 of the collection as a Report, selects all of its text and
                // passes that text to CreatePMMLNode by reference.
                Report report = (Report)stadoc[1];

                report.SelectAll();
                object pmmlText = report.SelectionText;
                CreatePMMLNode(DataMiner, pThisNode, ref pmmlText);
            }
            #endregion

            // KeepAlive keeps the analysis reachable until this point. The forced collection and
            // the wait for pending finalizers then let finalizers of objects from this run
            // complete before the method returns.
            System.GC.KeepAlive(analysis);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            #endregion
        }
    }
}
