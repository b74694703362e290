/*
 * Supplies the dialog handlers and specification checks shared by generalized linear model nodes.
 * The dialog handlers read the structure of the node's first input dataset through
 * DataMinerHelper, find the owning WPF window from the sender, show a dialog and write the outcome
 * back into the specification object carried in ViewModelEventArgs.Parameters. event_GetTestSample
 * edits a copy of a test-sample specification, and event_SelectCodesTestSample picks a code for
 * the first analysis variable of such a specification. CheckAndDeleteNodeSpecifications either
 * clears or rejects specification values that no longer match the input, and the empty virtual
 * handlers at the end do nothing unless a derived node overrides them.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using System;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.Model.Support
{
    /// <summary>
    /// Node model corresponding to Generalized linear models.
    /// Contains methods needed for implementation of of external Application logic specific GLM
    /// </summary>
    public abstract class GeneralizedLinearModelBase : DataMinerModelBase
    {
        /// <summary>
        /// Method which handle user interaction connected to TestSampleCommand
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">ViewModelEventArgs</param>
        public override void event_GetTestSample(object sender, ViewModel.ViewModelEventArgs e)
        {
            Boolean inMemory;
            // The structure of input 1 supplies the spreadsheet name used to build the dialog
            // title below.
            InputSpreadsheet inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inMemory);

            ViewModel.ViewModelEventArgs eArgs = e;
            TestSampleSpecification spec = new TestSampleSpecification();
            // When the caller passes an existing specification, a copy is edited so that
            // cancelling the dialog leaves the original untouched; otherwise a default
            // specification is used.
            if (eArgs.Parameters != null)
                spec = (eArgs.Parameters as TestSampleSpecification).CreateCopy() as TestSampleSpecification;
            spec.WireCommands(this);
            spec.TestVisible = false;
            spec.HelpID = 4109;

            System.Windows.Window parent = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            View.CrossValidationTestSample testSampleDialog = new View.CrossValidationTestSample();
            // The title is replaced when it is shorter than the spreadsheet name plus 13
            // characters; for a spreadsheet named Sales (5 characters) the threshold is 18, so a
            // 12-character title becomes the cross-validation resource text followed by ": Sales".
            if (spec.DialogTitle.Length < inputSpreadSheet.Name.Length + 13)
                spec.DialogTitle = Resource.ID_CROSSVALIDATION + ": " + inputSpreadSheet.Name;
            testSampleDialog.DataContext = spec;
            testSampleDialog.Owner = parent;
            // ShowDialog returns a nullable bool, and only an explicit true replaces e.Parameters
            // with the edited copy.
            bool? result = testSampleDialog.ShowDialog(HWNDParent, (ViewModel.IModelUnitTesting)this);

            if (result.HasValue && result.Value)
                eArgs.Parameters = spec;
        }

        /// <summary>
        /// Method which handle user interaction connected to TestSampleCommand
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">ViewModelEventArgs</param>
        public override void event_SelectCodesTestSample(object sender, ViewModel.ViewModelEventArgs e)
        {
            Boolean inMemory = false;

            InputSpreadsheet inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inMemory);
            if (inputSpreadSheet == null)
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);

            // The cast assumes Parameters already holds a TestSampleSpecification, as produced by
            // event_GetTestSample.
            TestSampleSpecification spec = (TestSampleSpecification)e.Parameters;
            System.Windows.Window parent = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);

            int[] selectedVariables = null;
            // Any failure here, including an exception raised while reading VariablesForAnalysis,
            // is shown to the user and the method returns without changing the specification.
            try
            {
                selectedVariables = spec.VariablesForAnalysis;
                if (selectedVariables == null || selectedVariables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parent, message);
                return;
            }
            // The "*" pattern requests every code of the first analysis variable; the first of
            // these becomes the preselected code when none has been chosen yet.
            string[] codesArray = SupportFunctions.ConvertToArray<string>(ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, spec.VariablesForAnalysis[0], "*"));

            string selected = null;
            if (spec.CodeSelected == null)
            {
                selected = codesArray[0];
            }
            else
                selected = spec.CodeSelected;
            //Return the value that indicates the handle to the window that owns the dialog box. 
            int handle = (int)new System.Windows.Interop.WindowInteropHelper(parent).Handle;
            // The two 1 arguments after the variable list set the minimum and maximum number of
            // codes, so exactly one code is requested; selected is passed by reference and holds
            // the user's choice after confirmation.
            bool result = DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle, (string)Resource.ID_CROSSVALIDATIONCODE, 1,
                         selectedVariables, 1, 1,
                         int.MinValue, int.MaxValue, ref selected);
            if (result)
            {
                // The chosen code is looked up again, and CodeSelected is stored only when the
                // lookup returns a non-empty array, so a choice matching no code keeps the
                // previous value.
                object codes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, selectedVariables[0], selected);
                if (codes != null && codes.GetType().BaseType == typeof(Array))
                {
                    string[] codeArray = SupportFunctions.ConvertToArray<string>(codes);
                    if (codeArray != null && codeArray.Length != 0)
                        spec.CodeSelected = selected;
                }
            }
        }

        #region generralized linear models specific methods
        /// <summary>
        /// Check and Delete Node Specifications
        /// </summary>
        /// <param name="parameter">viewmodel base parameter</param>
        /// <param name="bDeleteSpecsBasedOnData"> bool</param>
        /// <returns>true if the specifications fit the input data</returns>
        public override bool CheckAndDeleteNodeSpecifications(ViewModel.ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            // The base result is discarded; this override's return value depends only on the
            // checks below.
            base.CheckAndDeleteNodeSpecifications(parameter,
                                       bDeleteSpecsBasedOnData);
            Boolean inMemory = false;
            InputSpreadsheet spreadSheet = null;
            // A node with no input data source cannot be validated and reports false.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            { spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inMemory); }
            else
                return false;
            GeneralizedLinearModelsSpecs specs = (GeneralizedLinearModelsSpecs)((ViewModel.DataMiningViewModelMainBase)parameter).QuickSpecifications;
            bool enableEvents = true;
            // In delete mode, property-change notifications are suspended while fields are
            // cleared, and the previous state is saved so it can be restored afterwards.
            if (bDeleteSpecsBasedOnData)
            { enableEvents = specs.EnableOnProperyChangeEvents(false); }

            // An offset variable missing from the input is cleared in delete mode; otherwise the
            // check fails. The early return at 129 needs no restore because events are suspended
            // only in delete mode.
            if ((specs.OffsetVariable != null) && (!CheckVariables(ref spreadSheet, new string[] { specs.OffsetVariable }, !bDeleteSpecsBasedOnData)))
            {
                if (bDeleteSpecsBasedOnData)
                { specs.OffsetVariable = null; }
                else
                {
                    return false;
                }
            }

            // With neither a second nor a third variable string set, the design settings fall back
            // to the default design with no between-effect display or reference levels.
            if (specs.SecondVariableString == null && specs.ThirdVariableString == null)
            {
                specs.BetweenEffectDisplay = null;
                specs.CustomDesign = false;
                specs.DefaultDesign = true;
                specs.ReferenceLevels = null;
            }

            if (bDeleteSpecsBasedOnData) { specs.EnableOnProperyChangeEvents(enableEvents); }

            return true;
        }

        /// <summary>
        /// Lets the user choose response codes for the dependent variables, with the allowed number
        /// of codes depending on the distribution type.
        /// </summary>
        public override void event_DependentCodesSelection(object sender, ViewModel.ViewModelEventArgs e)
        {
            GeneralizedLinearModelsSpecs specs = (GeneralizedLinearModelsSpecs)e.Parameters;
            InputDescriptor inputDesc = null;
            Boolean inMemory = false;

            inputDesc = this.DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out inMemory);
            System.Windows.Window parent = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            int handle = (int)new System.Windows.Interop.WindowInteropHelper(parent).Handle;

            int[] selectedVariables = null;
            try
            {
                // The dependent variable list is converted to indices; an empty result or a
                // conversion exception is reported and ends the handler.
                selectedVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
                if (selectedVariables == null || selectedVariables.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parent, message);
                return;
            }

            // One minimum and one maximum code count per selected variable, filled in according to
            // the distribution type.
            int[] numCodes = new int[selectedVariables.Length];
            int[] maxCodes = new int[selectedVariables.Length];

            // For the binomial case each variable must have exactly 2 codes; every other
            // distribution type requires between 3 and 500 codes per variable.
            if (specs.DistributionType == 3) //Binomial
            {
                // The dialog starts from the displayed default text, and on confirmation the
                // chosen codes are passed to SetBinomialCode together with the data source and the
                // first variable.
                string codePS = specs.FirstVariableCodeDisplay.DefaultText;
                SupportFunctions.Populate<int>(numCodes, 2);
                SupportFunctions.Populate<int>(maxCodes, 2);
                bool result = DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle,
                    (string)Resource.ID_BINOMIALCODESELECTION_TITLE, 0,
                    selectedVariables,
                    numCodes, //minimal number of selected codes
                    maxCodes, //maximal number of selected codes
                    int.MinValue, int.MaxValue, ref codePS
                    );
                if (result)
                {
                    specs.SetBinomialCode(inputDesc.DataSource, selectedVariables[0], codePS);
                }
            }
            else //multinomial
            {
                // The current code string seeds the dialog and is overwritten only when the user
                // confirms.
                string pCodes = specs.FirstVariableCode;
                SupportFunctions.Populate<int>(numCodes, 3);
                SupportFunctions.Populate<int>(maxCodes, 500);
                bool result = DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle,
                    (string)Resource.ID_MULTINOMIALCODESELECTION_TITLE, 0,
                    selectedVariables,
                    numCodes, //minimal number of selected codes
                    maxCodes, //maximal number of selected codes
                    int.MinValue, int.MaxValue, ref pCodes
                    );
                if (result)
                {
                    specs.FirstVariableCode = pCodes;
                }
            }
        }
        #endregion

        /// <summary>
        /// Empty virtual handlers that do nothing in this class; derived nodes override the ones
        /// they need.
        /// </summary>
        public virtual void event_SetScaleParams(object sender, EventArgs e)
        {
        }

        public virtual void event_SetReferenceLevel(object sender, EventArgs e)
        {
        }

        public virtual void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
        }

        public virtual void event_OkButton(object sender, EventArgs e)
        {
        }

        public virtual void event_CancelButton(object sender, EventArgs e)
        {
        }
    }
}
