/*
 * Defines a COM-visible data miner node that sets up and runs a lasso regression analysis, either
 * linear or logistic, and gathers its result documents. Edit opens a parameters window on a copy
 * of the stored view model and keeps that copy only when the window returns true. The event_
 * handlers take the edited specifications from ViewModelEventArgs and write dependent and
 * predictor selections, binomial response codes and per-predictor penalty values back into them.
 * ExecuteModelBase reads the stored specifications, creates the analysis on the single input
 * descriptor, fills the startup dialog, runs it, and adds the requested documents to pResultsDocs.
 * It picks the downstream output according to OutputDocumentType, and uses the native
 * GetVariableBundle export for the bundled descriptor case.
 */
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.Model
{
    using System;
    using System.Runtime.InteropServices;
    using System.Linq;
    using System.Text;
    
    using AlreRen.STATISTICA.NET.Include.Support;

    /// <summary>
    /// Represents the automation object that implements the LassoRegression data mining model.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a39d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LassoRegression : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.LassoRegression.ILassoRegressionModel
    {
        /// <summary>
        /// Native export that takes the analysis object and writes a string into outdesign.
        /// ExecuteModelBase treats a return value of 0 as success and then splits that string on
        /// '|' into a continuous part and a categorical part.
        /// </summary>
        [DllImport("sta_lasso.dll", EntryPoint = "GetVariableBundle", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetVariableBundle(ref object analysis, ref object outdesign);

        /// <summary>
        /// Gets the Parameters (model specifications and results) as an object of type <see cref="AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression"/>.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression Parameters
        {
            // Casts the untyped base field on every read, so it throws InvalidCastException if
            // _Parameters holds a different view model type, and returns null if the field is
            // null.
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression)_Parameters;
            }

            set
            {
                // Edit assigns the accepted window copy here, which replaces the stored parameters
                // as a whole rather than merging fields.
                _Parameters = value;
            }
        }

        /// <summary>
        /// Gets the CLSID [class identifier in the registry] of LassoRegression model.
        /// </summary>
        public string CLSID
        {
            // Carries the same identifier as the Guid attribute on the class, wrapped in braces.
            get { return "{c9e2a39d-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Gets the new set of parameters for the current data mining model.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a new default instance, so callers never share parameter state
                // through this property.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression();
            }
        }

        /// <summary>
        /// Fixed at false for this node; nothing in this class changes it.
        /// </summary>
        protected override bool ApplyVariableNameConcatenationToDownstreamDocument
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the node placement.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }
        /// <summary>
        /// This method translates Specifications-tab codes specification to internal specification format if Auto is specified.
        /// </summary>
        /// <param name="oDep">Dependent Variable index(es)</param>
        /// <param name="sCodes">Codes string</param>
        /// <returns>New string of codes to be set in specifications tab</returns>
        private string SetBinomialCode(global::STATISTICA.InputSpreadsheet pS, object oDep, string sCodes)
        {
            // Only "*" triggers automatic detection from the data; any other string is taken as
            // explicit codes and returned unchanged.
            if (sCodes == "*")
            {
                try
                {
                    object vUniqueIntegerValues, vUniqueStringValues;
                    int iPrecision;
                    double dCommonDecimals;
                    double dAbsoluteMinScale;

                    // Asks the data miner for the unique values of the dependent variable(s) in
                    // oDep on input source 1, returned as separate integer and string collections.
                    DataMinerHelper.GetInputDatasetUniqueValues(ThisNodePtr,
                                                                1,
                                                                0,
                                                                oDep,
                                                                2,
                                                                1e36,
                                                                out vUniqueIntegerValues,
                                                                out vUniqueStringValues,
                                                                out iPrecision,
                                                                out dCommonDecimals,
                                                                out dAbsoluteMinScale);
                    // Only the first two unique values are used, so a variable with more than two
                    // values still yields a single pair. Which collection supplies the pair
                    // depends on the first string entry.
                    string[] vList = HelperFunctions.ConvertToArray<string>(vUniqueStringValues);
                    if (vList[0] == "")
                    {
                        // Numeric pair example: unique values 0 and 1 format as "0-1".
                        double[] vCodes = HelperFunctions.ConvertToDoubleArray(vUniqueIntegerValues);
                        return String.Format("{0}-{1}", vCodes[0], vCodes[1]);
                    }
                    else
                        return String.Format("\"{0}\"-\"{1}\"", vList[0], vList[1]);
                }
                catch (Exception)
                { }
            }
            // Reached when sCodes is not "*", or when the lookup or indexing throws (for example,
            // fewer than two unique values put vList[1] out of range). In both cases the input
            // string comes back as is.
            return sCodes;
        }

        /// <summary>
        /// Handles the event when continuous, categorical and continuous predictors are selected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">an object of type <see cref="AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs"/>.</param>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // The as cast yields null for any other parameter type, and Specs is dereferenced
            // further down, so the sender must supply LassoRegressionSpecifications.
            var Specs = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionSpecifications;
            bool bHasMissing = false;
            // With no input data source there is no spreadsheet to choose variables from, so
            // control goes to the else branch, which shows the error.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet pSpreadsheet;
                try
                {
                    // Any exception while reading the structure is turned into null, so both
                    // failure modes end in the same error message.
                    pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMissing);
                }
                catch (Exception)
                {
                    pSpreadsheet = null;
                }
                if (pSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // numvars is the upper limit handed to the dialog for both predictor lists.
                var numvars = pSpreadsheet.NumberOfVariables;

                // These objects are passed by ref, so the dialog receives the current selections
                // and writes the user's new choices back into them.
                object oDep = Specs.FirstVariableString, oCat = Specs.SecondVariableString, oCont = Specs.ThirdVariableString;
                // The dialog is parented to the WPF window that contains sender, so sender must be
                // a FrameworkElement hosted in a Window.
                IntPtr hWindow = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
                // Repeats the selection dialog until a dependent is chosen and at least two
                // predictors are picked in total. Only a false return from the dialog leaves the
                // loop without saving anything.
                do
                {
                    // numDep is 2 for linear regression and 1 otherwise, and is passed in the
                    // dependent-list argument of the dialog.
                    var numDep = Specs.LassoLinearRegression ? 2 : 1;

                    // A false result ends the handler and leaves the specifications exactly as
                    // they were.
                    if (!DataMinerHelper.VarSelDialog3(ThisNodePtr,
                                                       1,
                                                       hWindow.ToInt32(),
                                                       FLAGFOR_VARIABLE_DIALOG,
                                                       false,
                                                       null,
                                                       Support.Resource.ID_VARIABLESELECTION_TITLE,
                                                       Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, numDep, 1, 1, ref oDep,
                                                       Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, numvars, ref oCat,
                                                       Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numvars, ref oCont))
                        return;
                    // If no dependent was chosen, the loop reopens the dialog without showing a
                    // warning.
                    if (oDep != null)
                    {
                        // Example: one categorical and one continuous predictor sum to 2, so the
                        // loop is accepted. A single predictor shows the warning and reopens the
                        // dialog.
                        if ((NumberOfVariablesSpecifiedBy(oCat) + NumberOfVariablesSpecifiedBy(oCont)) >= 2)
                            break;
                        ModelBase.ShowWarningMessage(Support.Resource.MSG_LASSO_VARSEL_WARNING_NOPREDICTORS);
                    }

                } while (true);
                // Store the variables selected by user
                Specs.FirstVariableString = oDep as string;
                // The as string conversion stores null if the dialog handed back a value that is
                // not a string.
                Specs.SecondVariableString = oCat as string;
                Specs.ThirdVariableString = oCont as string;
                // Reset the lists to default indexes
                var editedParameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression)ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender).DataContext;
                editedParameters.Results.ContinuousVariablesIndex = 0;
                editedParameters.Results.CategoricalVariablesIndex = 0;
                // Reset the penalty values to 1.0
                Specs.UserDefinedPenaltyValues = Enumerable.Repeat(1.0, NumberOfVariablesSpecifiedBy(oCat) + NumberOfVariablesSpecifiedBy(oCont)).ToArray();

                // For logistic regression, codes are detected again for the new dependent so that
                // FirstVariableCode matches it.
                if (Specs.LassoLogisticRegression)
                    Specs.FirstVariableCode = SetBinomialCode(pSpreadsheet, oDep, "*");
            }
            else
            {
                // No input source is connected, so the same structure error is reported.
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Handles the event when response codes for logistic regression is requested by the user.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">an object of type <see cref="AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs"/>.</param>
        public override void event_DependentCodesSelection(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // A direct cast, so parameters of another type throw here instead of becoming null.
            var Specs = (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionSpecs)e.Parameters;
            // Response codes only apply to logistic regression; for linear regression the handler
            // does nothing.
            if (Specs.LassoLogisticRegression)
            {
                global::STATISTICA.InputDescriptor pDescriptor = null;
                bool bHasMissing = false;

                // Kept so that its DataSource can be handed to SetBinomialCode after the dialog
                // closes.
                pDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bHasMissing);

                System.Windows.Window window = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
                IntPtr hWindow = new System.Windows.Interop.WindowInteropHelper(window).Handle;

                // The code display is validated before the variable string is parsed; an invalid
                // display stops the handler with an error.
                if (!Specs.FirstVariableCodeDisplay.Valid)
                {
                    ModelBase.ShowErrorMessage(window, Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
                    return;
                }
                int[] iVariablesSelected = null;
                try
                {
                    // A parse failure shows the message together with the exception text. An empty
                    // or null result returns silently.
                    iVariablesSelected = VariablesStringToIntegerArray(Specs.FirstVariableString);
                    if (iVariablesSelected == null || iVariablesSelected.Length == 0)
                        return;
                }
                catch (Exception ex)
                {
                    var message = String.Format("{0}\n{1}", (object)Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                    ModelBase.ShowErrorMessage(window, message);
                    return;
                }

                // Two one-element arrays are each passed through SupportFunctions.Populate with 2
                // before being handed to the codes dialog.
                int[] iPrecision = new int[] { 0 };
                int[] dCommonDecimals = new int[] { 0 };
                // The dialog starts from the displayed default text and, through ref, receives the
                // codes the user enters.
                string sCodes = Specs.FirstVariableCodeDisplay.DefaultText;

                SupportFunctions.Populate<int>(iPrecision, 2);
                SupportFunctions.Populate<int>(dCommonDecimals, 2);

                // Codes are stored only when the dialog returns true. Only the first selected
                // variable index goes to SetBinomialCode, so an entry of "*" triggers automatic
                // detection for that variable.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                                                         1,
                                                         hWindow.ToInt32(),
                                                         Support.Resource.ID_BINOMIALCODESELECTION_TITLE,
                                                         1,
                                                         iVariablesSelected,
                                                         iPrecision,
                                                         dCommonDecimals,
                                                         int.MinValue,
                                                         int.MaxValue,
                                                         ref sCodes))
                {
                    Specs.FirstVariableCode = SetBinomialCode(pDescriptor.DataSource as global::STATISTICA.InputSpreadsheet, iVariablesSelected[0], sCodes);
                }
            }
        }
        /// <summary>
        /// Handles the event when the Settings button against the User defined penalties  option is clicked by the user.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">an object of type <see cref="AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs"/>.</param>
        public void event_SetUserDefinePenalties(object sender, EventArgs e)
        {
            bool hasMissing = false;
            // Unlike event_SelectVariables, a missing structure here raises a COMException
            // carrying E_FAIL instead of showing a message.
            var spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasMissing);
            if (spreadsheet == null)
            {
                throw new System.Runtime.InteropServices.COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
            }

            // e is declared as EventArgs but must actually be a ViewModelEventArgs; anything else
            // throws InvalidCastException.
            var Specs = (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
            System.Windows.Window window = null;
            // The node's HWNDParent is the default parent. It is replaced by the WPF window handle
            // when sender resolves to a window.
            IntPtr hWindow = new IntPtr(HWNDParent);

            //Get the window from sender to get the IntPptr of the window in which the dialog will be rendered
            try
            {
                window = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
                hWindow = new System.Windows.Interop.WindowInteropHelper(window).Handle;
            }
            catch
            {
                // If the lookup fails, window may still be null, and any later error message then
                // receives a null window.
                hWindow = new IntPtr(HWNDParent);
            }

            // With no predictors selected there is nothing to assign penalties to, so the handler
            // ends.
            if (Specs.ThirdVariableString != null || Specs.SecondVariableString != null)
            {
                string[] array;
                try
                {
                    // Combine the continuous and categorical variables
                    array = VariablesStringToArray(Specs.ThirdVariableString).Concat(VariablesStringToArray(Specs.SecondVariableString)).ToArray();
                }
                catch (Exception ex)
                {
                    var message = String.Format("{0}\n{1}", (object)Support.Resource.INVALID_VARIABLE_SELECTION_FOR_LASSOPENALTIES, ex.Message);
                    ModelBase.ShowErrorMessage(window, message);
                    return;
                }

                // If the user had not yet entered the penalty values
                if (Specs.UserDefinedPenaltyValues == null || (array.Length != Specs.UserDefinedPenaltyValues.Length))
                {
                    Specs.UserDefinedPenaltyValues = new double[array.Length];
                    // Get the indexes of the variable array
                    int[] variableIndexes = GetVariableIndexesFromVariableNames(array);
                    for (int count = 0; count < variableIndexes.Length; count++)
                        Specs.UserDefinedPenaltyValues[count] = 1.0;
                }

                // Boxed and passed by ref so the dialog can write the edited values back into
                // pvReference.
                object pvReference = Specs.UserDefinedPenaltyValues;
                short iNumberOfSets = 0;

                // float.MaxValue is widened to double to serve as the upper limit for penalty
                // values.
                double dVMin = 0.0, dVMax = float.MaxValue;
                short iPrecision = 3, eForceDecimals = 0;
                double dForcedMinimum = 1.0;
                short dFlag = 16228;

                // Names are padded to a common width and joined with no separator. For example,
                // Age and Income give maxlen 6 and the label string "Age   Income".
                int maxlen = array.Max((s) => s.Length);
                string sLabels = String.Join("", array.Select((s) => s.PadRight(maxlen)));

                // The dialog is shown again while it returns true but gives back something that is
                // not an array. A false return leaves the stored penalties unchanged.
                while (DataMinerHelper.ReferenceValuesDialog(ThisNodePtr,
                                                     hWindow.ToInt32(),
                                                     iNumberOfSets,
                                                     array.Length,
                                                     1,
                                                     sLabels,
                                                     maxlen,
                                                     ref pvReference,
                                                     dVMin,
                                                     dVMax,
                                                     iPrecision,
                                                     dForcedMinimum,
                                                     eForceDecimals,
                                                     Support.Resource.ID_H_LASSO_STARTUP_ADVANCEDTAB_PENATIES,
                                                     dFlag,
                                                     Support.Resource.ID_H_LASSO_STARTUP_ADVANCEDTAB_PENATIES))
                {
                    // Accepts any array type; the values are converted to double[] before being
                    // stored.
                    if (pvReference != null && pvReference.GetType().BaseType == typeof(System.Array))
                        Specs.UserDefinedPenaltyValues = SupportFunctions.ConvertToArray<double>(pvReference);
                    else
                        continue;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the parameters window.
        /// </summary>
        /// <param name="bChangesMade">Indicates whether model changes were accepted.</param>
        /// <param name="bOutputDatasetChanged">Indicates whether the output document has been changed as a result of the user
        /// making changes.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Set first so that a cancel or a caught exception reports no changes to the caller.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                // The window edits a copy, so cancelling leaves Parameters untouched. WireCommands
                // hands this node to the copy.
                var lasso = (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression)Parameters.CreateCopy();
                lasso.WireCommands(this);

                AlreRen.DataMinerNodes.View.LassoRegression.LassoRegression parametersWindow = new AlreRen.DataMinerNodes.View.LassoRegression.LassoRegression();
                parametersWindow.DataContext = lasso;
                // ShowDialog returns a nullable bool, and only an explicit true counts as
                // acceptance.
                var result = parametersWindow.ShowDialog(HWNDParent, this);
                
                if (result.HasValue && result.Value)
                {
                    // The window's DataContext is taken back rather than the local copy, so
                    // whatever object the window holds at close becomes Parameters.
                    Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegression)parametersWindow.DataContext;
                    bChangesMade = true;
                    // Any acceptance marks the output as changed, even if no value was actually
                    // edited.
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception e)
            {
                // The message is shown instead of rethrowing; the out flags keep whatever values
                // they had reached before the failure.
                ModelBase.ShowErrorMessage(e.Message);
            }
        }

        /// <summary>
        /// This method is called to execute the data miner node (graphical data mining tool).
        /// </summary>
        /// <param name="DataMiner">An instance of the DataMinerNodeHelper class.</param>
        /// <param name="pThisNode">An instance of the DataMinerNode class.</param>
        /// <param name="inputDescriptorArray">An array of input dataset(s) or previous node(s) output data set(s) to process.</param>
        /// <param name="pResultsDocs">Stores the Statistica document objects created during the running of the data mining node.</param>
        /// <param name="ppOutputData">Represents a data source containing the result of a data mining operation.</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                              STATISTICADataMiner.DataMinerNode pThisNode,
                                              object inputDescriptorArray,
                                              global::STATISTICA.StaDocCollection pResultsDocs,
                                              out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Assigned first so that every early return leaves the output null.
            ppOutputData = null;

            // Null or non-array input means no analysis is run.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;
            global::STATISTICA.InputDescriptor pInputDataSource = null;

            // A source is used only when exactly one input is supplied; otherwise the analysis is
            // created with a null descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
                pInputDataSource = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            var Specs = Parameters.Specifications;
            var Results = Parameters.Results;

            // Before Run, analysis.Dialog is the startup dialog; after Run, the same property is
            // read as the result dialog.
            var analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.AA_LassoRegression, pInputDataSource);
            STALassoRegression.LassoRegressionStartup dialog = analysis.Dialog as STALassoRegression.LassoRegressionStartup;

            // If neither algorithm flag is set, LassoAlgorithm keeps the dialog's default.
            if (Specs.LassoLinearRegression)
                dialog.LassoAlgorithm = STALassoRegression.LassoAlgorithm.lassoAlgorithmLinearRegression;
            else
                if (Specs.LassoLogisticRegression)
                    dialog.LassoAlgorithm = STALassoRegression.LassoAlgorithm.lassoAlgorithmLogisticRegression;

            // Reusing the previous selection needs an input descriptor, so it is ignored when
            // pInputDataSource is null.
            bool bUsePreviousVariableSelection = pInputDataSource != null && Specs.UsePreviousVariableSelection;

            string strDependentContCatPred = null;

            // Builds "dependent | categorical | continuous", for example "1 | 3-4 | 5 6". The
            // logistic model takes the categorical dependents from upstream and the linear model
            // takes the continuous ones.
            if (bUsePreviousVariableSelection)
                strDependentContCatPred = String.Format("{0} | {1} | {2}",
                    Specs.LassoLogisticRegression ? pInputDataSource.CategoricalDependentVariablesString : pInputDataSource.ContinuousDependentVariablesString,
                    pInputDataSource.CategoricalPredictorsString,
                    pInputDataSource.ContinuousPredictorsString);
            else
                strDependentContCatPred = String.Format("{0} | {1} | {2}",
                    Specs.FirstVariableString,
                    Specs.SecondVariableString,
                    Specs.ThirdVariableString);

            // Case weights and selection conditions are applied to the analysis before the
            // variable string is set.
            CaseWeight(analysis, DataMiner, pThisNode, pInputDataSource, Parameters.WeightVariable, Specs.UsePreviousVariableSelection);

            SelectionConditions(analysis, DataMiner, pThisNode, pInputDataSource, Parameters.SelectionConditions, Specs.UsePreviousVariableSelection);

            dialog.set_Variables(strDependentContCatPred);

            if (Specs.LassoLogisticRegression)
            {
                // Only logistic regression sets response codes, using the value SetBinomialCode
                // stored earlier.
                dialog.set_ResponseCodes(Specs.FirstVariableCode);

                // Only one of the two method flags is set to 1; the other keeps the dialog's
                // default.
                if (Specs.NewtonsMethod == true)
                    dialog.NewtonsMethod = 1;
                else
                    dialog.ModifiedNewtonsMethod = 1;
            }
            else
            {
                if (Specs.CovarianceUpdateMethod == true)
                    dialog.CovarianceUpdateMethod = 1;
                else
                    dialog.NaiveMethod = 1;
            }
            // Nullable and decimal-like specification values are cast to the types the dialog
            // properties expect.
            dialog.AlphaValue = Specs.AlphaValue;
            dialog.NumberOfLambdas = Specs.NumberOfLambdas;
            dialog.LambdaRatio = Specs.LambdaRatio;
            dialog.IncludeIntercept = (short)Convert.ToInt32(Specs.IncludeIntercept);
            dialog.MaxNoOfVariablesInLargestModel = Specs.MaxNoOfVariablesInLargestModel;
            dialog.NumberOfIterations = (int)Specs.NumberOfIterations;
            dialog.ConvergenceThreshold = (double)Specs.ConvergenceThreshold;

            // Runs before UserDefinedPenalties is read. A null or empty string leaves the dialog's
            // penalty setting alone.
            Specs.UpdatePenalties();
            if (Specs.UserDefinedPenalties != null && Specs.UserDefinedPenalties.Length > 0 && !String.IsNullOrEmpty(Specs.UserDefinedPenalties))
                dialog.UserDefinedPenalties = Specs.UserDefinedPenalties;

            // V-fold settings are applied only when cross-validation is on. The seed is set only
            // when seeding is requested, and if neither loss flag is set the dialog's default loss
            // is kept.
            if (Specs.UseVFoldCrossValidation == true)
            {
                dialog.UseVFoldCrossValidation = 1;
                if (Specs.IsSeedRandomNumber == true)
                {
                    dialog.IsSeedRandomNumber = 1;
                    dialog.SeedForVFoldCrossValidation = Specs.SeedForVFoldCrossValidation;
                }
                dialog.VValueForVFoldCrossValidation = Specs.VValueForVFoldCrossValidation;
                if (Specs.UseMSELossFunction == true)
                    dialog.UseMSELossFunction = 1;
                else
                    if (Specs.UseMAELossFunction == true)
                    dialog.UseMAELossFunction = 1;
                dialog.GroupedErrors = (short)Convert.ToInt32(Specs.GroupedErrors);
            }

            analysis.Run();
            STALassoRegression.LassoRegressionResult dialogResult = analysis.Dialog as STALassoRegression.LassoRegressionResult;
            // The stored lambda is applied unless cross-validation is on and the stored value is
            // 0.0. In that case the result keeps the lambda the analysis chose itself.
            if ((Specs.UseVFoldCrossValidation == false) || (Parameters.Results.ModelLambda != 0.0))
                dialogResult.ModelLambda = Results.ModelLambda;

            // Each result document is added only when its flag is set in Results.
            if (Results.Summary)
                pResultsDocs.Add(dialogResult.Summary);
            if (Results.AllCoefficients)
                pResultsDocs.Add(dialogResult.AllCoefficients);
            if (Results.GraphOfCoefficientsPath)
                pResultsDocs.Add(dialogResult.GraphOfCoefficientsPath);
            // The regularization path is fetched when it is either shown or chosen as the
            // downstream output. The same object then serves both purposes.
            if (Results.RegularizationPath || Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionOutputDocumentTypes.scRegularizationPath)
            {
                object o = dialogResult.RegularizationPath;
                if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionOutputDocumentTypes.scRegularizationPath)
                    ppOutputData = ModelBase.GenerateDownstreamDoc(o);
                if (Parameters.Results.RegularizationPath)
                    pResultsDocs.Add(o);
                o = null;
            }
            if (Results.GraphOfDeviancePath)
                pResultsDocs.Add(dialogResult.GraphOfDeviancePath);
            if (Results.L1NormPlot)
                pResultsDocs.Add(dialogResult.L1NormPlot);
            // The error plot is requested only with cross-validation, and any exception while
            // getting it is swallowed so the remaining outputs are still produced.
            try
            {
                if (Specs.UseVFoldCrossValidation == true && Results.ErrorPlot == true)
                    pResultsDocs.Add(dialogResult.ErrorPlot);

            }
            catch (Exception)
            { }
            // Same pattern as the regularization path: one coefficients object can be both a shown
            // document and the downstream output.
            if (Results.ModelCoefficients || Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionOutputDocumentTypes.scParameterEstimates)
            {
                object o = dialogResult.ModelCoefficients;
                if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionOutputDocumentTypes.scParameterEstimates)
                    ppOutputData = ModelBase.GenerateDownstreamDoc(o);
                if (Results.ModelCoefficients)
                    pResultsDocs.Add(o);
                o = null;
            }
            if (Results.ModelPredictions)
                pResultsDocs.Add(dialogResult.ModelPredictions);

            // The bundled output copies the input's data source, so this branch needs
            // pInputDataSource to be non-null.
            if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression.LassoRegressionOutputDocumentTypes.scBundledInputDescriptor)
            {
                global::STATISTICA.InputDescriptor outputData = ModelBase.GenerateDownstreamDoc(pInputDataSource.DataSource);
                object analysisObj = analysis;
                object prms = "";
                global::STATISTICA.VarBundles varBundles = (outputData.DataSource as global::STATISTICA.Spreadsheet).VarBundle;
                // On a return of 0, prms holds the '|'-separated parts. Part 0 supplies continuous
                // predictors and part 1 supplies categorical predictors.
                if (GetVariableBundle(ref analysisObj, ref prms) == 0)
                {
                    string[] bundleVarNames = prms.ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Specs.LassoLinearRegression)
                        outputData.set_ContinuousDependentVariables(Specs.FirstVariableString);
                    if (Specs.LassoLogisticRegression)
                        outputData.set_CategoricalDependentVariables(Specs.FirstVariableString);
                    // The first space-separated token of each part is skipped. For example, "X 2
                    // 5" yields "2 5 " for MacroVariableStringToVariableArray.
                    string[] VarValues = bundleVarNames[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (VarValues.Length > 1)
                    {
                        StringBuilder tmp2 = new StringBuilder();
                        for (int i = 1; i < VarValues.Length; i++)
                        {
                            tmp2.Append($"{(object)VarValues[i]} ");
                        }
                        int[] selvars = MacroVariableStringToVariableArray(tmp2.ToString());
                        outputData.set_ContinuousPredictors(selvars);
                        // The bundle stores the converted variable indexes joined by single
                        // spaces.
                        varBundles.Add(Support.Resource.ID_LASSO_CONT_BUNDLE, string.Join(" ", selvars));
                    }
                    string[] CatTmpVar = bundleVarNames[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (CatTmpVar.Length > 1)
                    {
                        StringBuilder tmp3 = new StringBuilder();
                        for (int i = 1; i < CatTmpVar.Length; i++)
                        {
                            tmp3.Append($"{ (object)CatTmpVar[i]} ");
                        }
                        int[] catvars = MacroVariableStringToVariableArray(tmp3.ToString());
                        outputData.set_CategoricalPredictors(catvars);
                        varBundles.Add(Support.Resource.ID_LASSO_CAT_BUNDLE, string.Join(" ", catvars));
                    }
                    // Set only when GetVariableBundle succeeds; otherwise ppOutputData stays as it
                    // was.
                    ppOutputData = outputData;
                }
            }
            // A categorical index of 0 sends "*" to the result dialog. Any other index picks the
            // name at that position in GCCategoricalPredictorList.
            if (Specs.SecondVariablesCount > 0 && !String.IsNullOrEmpty(Specs.SecondVariableString))
            {
                if (Results.CategoricalVariablesIndex == 0)
                {
                    dialogResult.CategoricalVariable = "*";
                }
                else
                {
                    dialogResult.CategoricalVariable = Specs.GCCategoricalPredictorList[Results.CategoricalVariablesIndex];
                }
            }
            // The continuous index works the same way, using GCContinuousPredictorList.
            if (Specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(Specs.ThirdVariableString))
            {
                if (Results.ContinuousVariablesIndex == 0)
                {
                    dialogResult.ContinuousVariable = "*";
                }
                else
                {
                    dialogResult.ContinuousVariable = Specs.GCContinuousPredictorList[Results.ContinuousVariablesIndex];
                }
            }
            // Frequency outputs need categorical predictors, and descriptive statistics need
            // continuous ones.
            if (Specs.SecondVariablesCount > 0 && !String.IsNullOrEmpty(Specs.SecondVariableString))
            {
                if (Results.FrequencyTable)
                    pResultsDocs.Add(dialogResult.FrequencyTable);
                if (Results.GraphOfFrequency)
                    pResultsDocs.Add(dialogResult.GraphOfFrequencies);
            }
            if (Specs.ThirdVariablesCount > 0 && !String.IsNullOrEmpty(Specs.ThirdVariableString))
            {
                if (Results.DescriptiveStatistics)
                    pResultsDocs.Add(dialogResult.DescriptiveStatistics);
            }
            if (Results.PMML)
                pResultsDocs.Add(dialogResult.CodeGeneratorPMML);

            // The PMML report is read whether or not Results.PMML is set. Its first document
            // (index 1) has its full text selected and passed to CreatePMMLNode, and any failure
            // is ignored.
            try
            {
                global::STATISTICA.Report rp = (global::STATISTICA.Report)(dialogResult.CodeGeneratorPMML as global::STATISTICA.StaDocuments)[1];
                rp.SelectAll();
                object text = rp.SelectionText;
                CreatePMMLNode(DataMiner, pThisNode, ref text);
            }
            catch { }

            // KeepAlive keeps the analysis reachable until this point. The forced collection and
            // the wait for finalizers then release runtime callable wrappers that are no longer
            // referenced before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
