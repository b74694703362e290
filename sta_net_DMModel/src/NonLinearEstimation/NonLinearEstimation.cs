/*
 * Runs a STATISTICA nonlinear estimation analysis as a data miner node, and gathers its settings
 * through dialogs. Edit shows a WPF dialog bound to a copy of the parameters. The handlers here
 * fill the shared Specs and Results objects: variable lists, the user function, outcome codes,
 * start values, step sizes and output variables. SpecsComplete and ExecuteModelBase walk the
 * analysis through the same order of dialogs. The method is set on the startup dialog, Run moves
 * to the model-definition dialog where variables or the function are set, and Run moves on to
 * estimation. ExecuteModelBase then estimates and collects the requested documents, while the
 * start value and step size handlers hand a partly built analysis to AnalysisWrapper so it is
 * unwound and closed later.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation;
using AlreRen.DataMinerNodes.View.NonLinearEstimation;
using System.Linq;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using NonlinearMethods = global::STANonlinear.NlnMethod;
using InputFileTypes = global::STANonlinear.NlnInputFileContains;
using EstimationMethods = global::STATISTICA.EstimationMethods;

namespace AlreRen.DataMinerNodes.Model.NonLinearEstimation
{
    /// <summary>
    /// Exposes the node to COM with no generated class interface; the Guid here and the CLSID
    /// string below carry the same digits, so the two must change together.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2ef-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class NonLinearEstimation : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.NonLinearEstimation.INonLinearEstimationModel
    {
        /// <summary>
        /// Native dialog for a least-squares user function; it receives the analysis as a variant
        /// and writes the entered function text and the number of independent variables back
        /// through the ref arguments. Callers treat a return of 0 as OK.
        /// </summary>
        [DllImport("sta_nln.dll")]
        public static extern int UserSpecifiedRegressionLeastSquaresDialog(ref object analysis, ref object function, ref int numOfIndeptVars);

        /// <summary>
        /// Same contract as the least-squares entry point, for the custom loss-function form of a
        /// user-specified model.
        /// </summary>
        [DllImport("sta_nln.dll")]
        public static extern int UserSpecifiedRegressionCustomDialog(ref object analysis, ref object function, ref int numOfIndeptVars);

        /// <summary>
        /// Native start value dialog working on the analysis passed in; a return of 0 means the
        /// user accepted and the new values can be read from the estimation dialog.
        /// </summary>
        [DllImport("sta_nln.dll")]
        public static extern int GetStartValuesDlg(ref object analysis);

        /// <summary>
        /// Native initial step size dialog; like the start value dialog, it edits the analysis in
        /// place and returns 0 on acceptance.
        /// </summary>
        [DllImport("sta_nln.dll")]
        public static extern int GetInitialStepSizesDlg(ref object analysis);

        #region Utility
        /// <summary>
        /// Casts the base parameter object to this node's view model type, so a parameter object of
        /// any other type makes every access throw an InvalidCastException. The setter stores into
        /// the base field unchanged.
        /// </summary>
        private ViewModel.NonLinearEstimation.NonLinearEstimation Parameters { get { return (ViewModel.NonLinearEstimation.NonLinearEstimation)_Parameters; } set { _Parameters = value; } }
        /// <summary>
        /// Creates a fresh default view model on every access, so each call yields a separate
        /// object with default settings.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.NonLinearEstimation.NonLinearEstimation();
        #endregion

        #region STATISTICADataMiner.IDMNode
        /// <summary>
        /// Places this node with the analysis nodes in the data miner workspace.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;

        /// <summary>
        /// Same identifier as the Guid attribute on the class, written with braces as the host
        /// expects in this string form.
        /// </summary>
        public string CLSID => "{c9e2a2ef-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Rebuilds the default initial step sizes whenever the variables or user function change,
        /// so the list length matches the parameter count of the selected method. A null specs
        /// object is ignored.
        /// </summary>
        public void SetDefaults4StartValuesAndIniStepSizes(NonLinearEstimationSpecs specs)
        {
            // A null specs object leaves everything unchanged, including any existing step size
            // list.
            if (specs != null)
            {
                // Stays 0 for any method the switch below does not list while predictors are
                // selected, which yields an empty step size list.
                int iParameters = 0;
                // Number of predictor variables; the parameter count of the built-in models is
                // derived from it.
                int secondVariableCount = specs.SecondVariablesCount;

                if (secondVariableCount > 0)
                {
                    int iSeconVariableCount = secondVariableCount;

                    switch (specs.SelectedNonlinearMethod)
                    {
                        case NonlinearMethods.scNlnLogisticRegression:
                        case NonlinearMethods.scNlnProbitRegression:
                            // Logit and probit need one intercept plus one coefficient per
                            // predictor, so 3 predictors give 4 parameters.
                            iParameters = iSeconVariableCount + 1;
                            break;

                        case NonlinearMethods.scNlnExponentialGrowthRegression:
                            // Exponential adds a constant ahead of the intercept, so 3 predictors
                            // give 5 parameters.
                            iParameters = iSeconVariableCount + 2;
                            break;

                        case NonlinearMethods.scNlnPiecewiseLinearRegression:
                            // Piecewise models carry an intercept plus one coefficient per
                            // predictor on each side of the breakpoint: with 3 predictors that
                            // gives (3+1)*2 = 8 parameters, and a ninth entry is appended below
                            // for the breakpoint.
                            iParameters = (iSeconVariableCount + 1) * 2;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // With no predictors selected, the user-specified case is assumed and two
                    // parameters are seeded; any method not listed in the switch above leaves the
                    // count at zero and an empty list.
                    iParameters = 2;
                }

                // A new list is built every time, so any step sizes the user edited earlier are
                // replaced rather than merged.
                List<double> doubleValueList = new List<double>();
                for (int i = 0; i < iParameters; i++)
                {
                    // Every parameter starts with a step size of 0.5; only the list of step sizes
                    // is reset here, start values are left as they were.
                    doubleValueList.Add(0.5);
                }

                if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnPiecewiseLinearRegression)
                {
                    // The extra 0.1 entry is the step for the breakpoint, always kept as the last
                    // element of the list.
                    doubleValueList.Add(0.1);
                }

                // The whole list is replaced. Exponential with 2 predictors gives [0.5, 0.5, 0.5,
                // 0.5]; piecewise with 2 predictors gives six 0.5 entries plus 0.1, 7 in all,
                // which is the layout PopulateIniSizeSteps reads back.
                specs.IniStepSizeList = doubleValueList;
            }
        }

        /// <summary>
        /// Builds an analysis with the same method and variables as the run, up to the
        /// model-definition dialog, for the start value and step size dialogs. Needs at least two
        /// cases.
        /// </summary>
        private global::STATISTICA._Analysis SpecsComplete(ViewModel.NonLinearEstimation.NonLinearEstimation parameters, global::STATISTICA.InputDescriptor inputData)
        {
            // Every failure in this method, including the guard checks, comes out of the catch
            // below as a plain Exception that carries only the message.
            try
            {
                // At least two cases are required, so an empty or single-case input is rejected
                // before any analysis is created.
                if (inputData == null ||
                    inputData.DataSource == null ||
                    inputData.DataSource.NumberOfCases <= 1)
                {
                    throw new Exception(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
                }

                // The new analysis opens on its startup dialog, which is where the method has to
                // be chosen.
                global::STATISTICA.Analysis analysis = ThisNodePtr.Application.Analysis(
                    global::STATISTICA.AnalysisIdentifier.Nlnestimation, inputData) as global::STATISTICA.Analysis;

                NonLinearEstimationSpecs specs = parameters.Specs;

                // Case weights and selection conditions are applied while the startup dialog is
                // still current, before the first Run moves the analysis past it.
                CaseWeight(analysis, DataMinerHelper, ThisNodePtr, inputData, Parameters.WeightVariable, specs.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMinerHelper, ThisNodePtr, inputData, Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

                // The `as` cast gives null if the current dialog is of another type, and the
                // method assignment below would then fail with a null reference.
                STANonlinear.NlnStartup startup = analysis.Dialog as STANonlinear.NlnStartup;

                // Maps the view-model method enum onto the analysis's own method enum; a value not
                // listed leaves the startup dialog's default method in place.
                switch (specs.SelectedNonlinearMethod)
                {
                    case NonlinearMethods.scNlnUserSpecifiedRegressionCustom:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LossFunction;
                        break;

                    case NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LeastSquares;
                        break;

                    case NonlinearMethods.scNlnLogisticRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Logistic;
                        break;

                    case NonlinearMethods.scNlnProbitRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Probit;
                        break;

                    case NonlinearMethods.scNlnExponentialGrowthRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Exponential;
                        break;

                    case NonlinearMethods.scNlnPiecewiseLinearRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Piecewise;
                        break;
                }
                // Run here moves from the startup dialog to the model-definition dialog, which
                // must be current for the casts that follow.
                analysis.Run();

                // User-specified models carry a function text instead of variable lists, so the
                // two branches below set different properties on different dialog types.
                if (specs.IsUserSpecifiedRegression)
                {
                    // Checks that selected user specified funtion
                    if (string.IsNullOrEmpty(specs.UserFunction))
                    {
                        throw new Exception(ErrorMessages.ERROR_NLE_NOTDEFINEDFUNCTION);
                    }

                    if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                    {
                        // After the first Run the current dialog is the least-squares
                        // user-function dialog, so the cast matches the method chosen above.
                        STANonlinear.NlnLSUserDefined lsRegression = analysis.Dialog as STANonlinear.NlnLSUserDefined;
                        lsRegression.set_UserFunction(specs.UserFunction);

                        // Casewise deletion wins if both missing-data flags are set; with neither
                        // set, no property is written and the dialog keeps its own default.
                        if (specs.CasewiseDeletionOfMD)
                        {
                            lsRegression.CasewiseDeletionOfMD = 1;
                        }
                        else if (specs.MeanSubstitutionOfMD)
                        {
                            lsRegression.MeanSubstitutionOfMD = 1;
                        }
                    }
                    else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
                    {
                        // For the custom loss-function form, the dialog after Run is the general
                        // user-defined type rather than the least-squares one.
                        STANonlinear.NlnUserDefined lossFunction = analysis.Dialog as STANonlinear.NlnUserDefined;
                        lossFunction.set_UserFunction(specs.UserFunction);

                        if (specs.CasewiseDeletionOfMD)
                        {
                            lossFunction.CasewiseDeletionOfMD = 1;
                        }
                        else if (specs.MeanSubstitutionOfMD)
                        {
                            lossFunction.MeanSubstitutionOfMD = 1;
                        }
                    }
                }
                else
                {
                    // Only the case where both variable lists are missing is rejected; one missing
                    // list yields a specification string with an empty segment.
                    if (specs.FirstVariableString == null && specs.SecondVariableString == null)
                    {
                        throw new Exception(ErrorMessages.VARIABLES_NOT_SELECTED);
                    }

                    // Built in the form "dependent | predictors", with a third count segment only
                    // for raw-data logit and probit.
                    string strVariables = null;
                    switch (specs.SelectedNonlinearMethod)
                    {
                        case NonlinearMethods.scNlnLogisticRegression:
                        case NonlinearMethods.scNlnProbitRegression:

                            // Logit and probit share one model-definition dialog type; the
                            // difference between them was fixed by the method chosen on the
                            // startup dialog.
                            STANonlinear.NlnLogistic logitstic = analysis.Dialog as STANonlinear.NlnLogistic;

                            if (specs.SelectedInputFileType == InputFileTypes.scNlnCodesAndCounts)
                            {
                                logitstic.InputFileType = STANonlinear.NlnInputFileContains.NlnInputFileContains_RawData;
                                // Raw-data logit and probit take three lists, dependent |
                                // predictors | count; the means-SDs-N form and the other models
                                // take only two.
                                strVariables = string.Format("{0} | {1} | {2}", specs.FirstVariableString, specs.SecondVariableString, specs.FourthVariableString);

                                logitstic.set_Variables(strVariables);
                                if (specs.CasewiseDeletionOfMD)
                                {
                                    logitstic.CasewiseDeletionOfMD = 1;
                                }
                                else if (specs.MeanSubstitutionOfMD)
                                {
                                    logitstic.MeanSubstitutionOfMD = 1;
                                }

                            }
                            else if (specs.SelectedInputFileType == InputFileTypes.scNlnCodesAndNoCounts)
                            {
                                // The means-SDs-N layout takes only the dependent and predictor
                                // lists, so any count variable stored in the specs is ignored
                                // here.
                                logitstic.InputFileType = STANonlinear.NlnInputFileContains.NlnInputFileContains_MeanSDsN;
                                strVariables = string.Format("{0} | {1} ", specs.FirstVariableString, specs.SecondVariableString);

                                logitstic.set_Variables(strVariables);
                                if (specs.CasewiseDeletionOfMD)
                                {
                                    logitstic.CasewiseDeletionOfMD = 1;
                                }
                                else if (specs.MeanSubstitutionOfMD)
                                {
                                    logitstic.MeanSubstitutionOfMD = 1;
                                }
                            }

                            // The outcome codes are pushed for both input layouts, and only when
                            // they are non-empty; an empty code leaves the dialog's own value.
                            if (!string.IsNullOrEmpty(specs.Code0))
                            {
                                logitstic.set_Code0(specs.Code0);
                            }

                            if (!string.IsNullOrEmpty(specs.Code1))
                            {
                                logitstic.set_Code1(specs.Code1);
                            }
                            break;
                        case NonlinearMethods.scNlnExponentialGrowthRegression:

                            // Exponential growth uses its own dialog type, and its variable string
                            // has exactly two segments.
                            STANonlinear.NlnExponential exponential = analysis.Dialog as STANonlinear.NlnExponential;

                            // With FirstVariableString "Y" and SecondVariableString "X1 X2", this
                            // yields "Y | X1 X2".
                            strVariables = string.Format("{0} | {1}", specs.FirstVariableString, specs.SecondVariableString);

                            exponential.set_Variables(strVariables);
                            if (specs.CasewiseDeletionOfMD)
                            {
                                exponential.CasewiseDeletionOfMD = 1;
                            }
                            else if (specs.MeanSubstitutionOfMD)
                            {
                                exponential.MeanSubstitutionOfMD = 1;
                            }
                            break;

                        case NonlinearMethods.scNlnPiecewiseLinearRegression:

                            // Piecewise regression has its own dialog, where the breakpoint
                            // options have to be set alongside the variables.
                            STANonlinear.NlnPiecewise piecewise = analysis.Dialog as STANonlinear.NlnPiecewise;

                            // Estimated breakpoint wins if both flags are set; the user value is
                            // sent only when the program does not estimate it.
                            if (specs.BreakPointEstimatedByProgram)
                            {
                                piecewise.BreakPointEstimatedByProgram = 1;
                            }
                            else if (specs.BreakPointUserDefined)
                            {
                                piecewise.BreakPointUserDefined = 1;
                                // The user breakpoint value is written only in this branch, so it
                                // has no effect while the program estimates the breakpoint.
                                piecewise.UserDefinedBreakPointValue = (double)specs.UserDefinedBreakPointValue;
                            }

                            // Same two-segment form as the exponential model, with no count list.
                            strVariables = string.Format("{0} | {1}", specs.FirstVariableString, specs.SecondVariableString);

                            piecewise.set_Variables(strVariables);
                            if (specs.CasewiseDeletionOfMD)
                            {
                                piecewise.CasewiseDeletionOfMD = 1;
                            }
                            else if (specs.MeanSubstitutionOfMD)
                            {
                                piecewise.MeanSubstitutionOfMD = 1;
                            }
                            break;

                        default:
                            break;
                    }
                }

                // The analysis is returned still on its model-definition dialog; callers run it
                // one step further and rely on AnalysisWrapper to unwind and close it.
                return analysis;
            }
            catch (Exception ex)
            {
                // Rethrowing with the message alone drops the original exception type and stack.
                throw new Exception(ex.Message);
            }
        }
        #endregion /// STATISTICADataMiner.IDMNode

        #region MODEL SPECIFICS
        /// <summary>
        /// Opens the variable selection dialog that fits the chosen method and input layout, stores
        /// the accepted lists, then refreshes the outcome codes and resets the step sizes.
        /// User-specified methods match none of the branches, so for them no dialog is shown.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            ViewModel.NonLinearEstimation.NonLinearEstimation parameters = e.Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
            // Filled by the structure call below as an out argument.
            bool bLimitedSelection = false;

            /// Parameters and Specifications are defined
            if (parameters == null ||
                parameters.Specs == null ||
                parameters.Results == null)
            {
                return;
            }

            /// Spreadsheet structure
            global::STATISTICA.InputSpreadsheet pSpreadsheet;

            NonLinearEstimationSpecs specifications = parameters.Specs;
            NonLinearEstimationResults pResults = parameters.Results;

            // Without any input data source the handler does nothing at all, not even an error
            // message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception from reading the structure is turned into null, so both kinds
                    // of failure reach the single error message below.
                    pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection);
                }
                catch (Exception)
                {

                    pSpreadsheet = null;
                }

                if (pSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Upper limit for the number of predictors the dialogs below accept.
                int iTotalVariablesNumber = pSpreadsheet.NumberOfVariables;

                // Array of selected variables
                object oVariables = specifications.FirstVariableString;
                object oVariables2 = specifications.SecondVariableString;
                object oVariables4 = specifications.FourthVariableString;


                // The native dialogs need the handle of the WPF window hosting the sender to be
                // modal to it.
                int iHandle = (int)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Stays false for user-specified methods, which have no variable list here, so
                // nothing below runs for them.
                bool bResult = false;

                if ((specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnLogisticRegression ||
                     specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnProbitRegression) &&
                    (specifications.SelectedInputFileType == InputFileTypes.scNlnCodesAndCounts))
                {
                    // Raw-data logit and probit add a third list, a single optional count
                    // variable; the dependent list there takes exactly one variable.
                    bResult = DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, iHandle, FLAGFOR_VARIABLE_DIALOG,
                          false, null,
                          Resource.ID_VARIABLESELECTION_TITLE,
                          Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 1,
                          1, 1, ref oVariables,
                          Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                         2, 1, iTotalVariablesNumber, ref oVariables2,
                         Resource.ID_VARIABLESELECTION_FIRST_COUNT, 2, 0, 1, ref oVariables4);
                }
                else if ((specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnLogisticRegression ||
                          specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnProbitRegression) &&
                         (specifications.SelectedInputFileType == InputFileTypes.scNlnCodesAndNoCounts))
                {
                    // Means-SDs-N logit and probit use only dependent and predictor lists;
                    // oVariables4 keeps the previous count selection and is not stored.
                    bResult = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, iHandle, FLAGFOR_VARIABLE_DIALOG,
                          false, null,
                          Resource.ID_VARIABLESELECTION_TITLE,
                          Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 1,
                          1, 1, ref oVariables,
                          Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                         2, 1, iTotalVariablesNumber, ref oVariables2);
                }
                else if ((specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnExponentialGrowthRegression) ||
                         (specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnPiecewiseLinearRegression))
                {
                    // Exponential and piecewise models take the same two lists as the means-SDs-N
                    // layout.
                    bResult = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, iHandle, FLAGFOR_VARIABLE_DIALOG,
                          false, null,
                          Resource.ID_VARIABLESELECTION_TITLE,
                          Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2,
                          1, 1, ref oVariables,
                          Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR,
                         2, 1, iTotalVariablesNumber, ref oVariables2);
                }

                // Cancelling any of the dialogs leaves every stored selection, code and step size
                // as it was.
                if (bResult)
                {
                    // Updates the first variable number and second variable number

                    int iFirstVariableNumber = NumberOfVariablesSpecifiedBy(oVariables);
                    int iSecondVariableNumber = NumberOfVariablesSpecifiedBy(oVariables2);
                    int iFourthVariableNumber = NumberOfVariablesSpecifiedBy(oVariables4);

                    // The display state is reset before the new strings are assigned, so the
                    // display reflects only the new selection.
                    specifications.ResetDisplayOnVariableSelection();
                    // The `as string` conversion gives null if the dialog returned anything other
                    // than a string.
                    specifications.FirstVariableString = oVariables as string;
                    specifications.SecondVariableString = oVariables2 as string;

                    // The count list is stored only for raw-data logit and probit; other methods
                    // keep whatever FourthVariableString held before.
                    if ((specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnLogisticRegression ||
                         specifications.SelectedNonlinearMethod == NonlinearMethods.scNlnProbitRegression) &&
                         (specifications.SelectedInputFileType == InputFileTypes.scNlnCodesAndCounts))
                    {
                        specifications.FourthVariableString = oVariables4 as string;
                    }

                    // Updates the first variable number
                    if (iFirstVariableNumber > 0)
                    {
                        // Only the first dependent variable index is used, because the outcome
                        // codes come from a single variable.
                        int[] arrIndex = VariablesStringToIntegerArray(specifications.FirstVariableString);
                        if (arrIndex != null && arrIndex.Length > 0)
                        {
                            // Reads the codes of the dependent variable from the first input
                            // source and turns them into a string array.
                            string[] arrCodes = SupportFunctions.ConvertToArray<string>(
                                ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr,
                                                               1,
                                                               arrIndex[0], "*"));

                            // The first two codes of the dependent variable become the defaults
                            // for the two outcome codes; a variable with fewer than two codes
                            // leaves them as they are.
                            if (arrCodes != null && arrCodes.Length > 1 && arrCodes[0] != null)
                            {
                                // This runs for every method, so selecting a dependent variable
                                // also refreshes Code0 and Code1 for models that do not use them.
                                specifications.Code0 = arrCodes[0];
                                specifications.Code1 = arrCodes[1];
                            }
                        }
                    }

                    // Step sizes are reset after every accepted variable selection so their count
                    // follows the new number of predictors.
                    SetDefaults4StartValuesAndIniStepSizes(specifications);
                }
            }
        }
        /// <summary>
        /// Codes with any character other than letters or digits are quoted before they go to the
        /// codes dialog; an empty or null code stays as it is.
        /// </summary>
        private string NormalizeCode(string rawCode)
        {
            // For example, A1 passes through unchanged, while Group A or -1 come back wrapped in
            // double quotes, because a space or a minus sign is not a letter or digit.
            string normalized = rawCode;

            // If code contains ANY non-alphanumeric character, wrap it in double quotes
            if (normalized != null && Enumerable.Any(normalized, c => !char.IsLetterOrDigit(c)))
            {
                normalized = $"\"{normalized}\"";
            }

            return normalized;
        }

        /// <summary>
        /// Opens the native dialog for a user-specified model's function and stores the accepted
        /// function text and the number of independent variables. It builds its own analysis and
        /// takes it only as far as the user-function dialog, without weights or selection
        /// conditions. Every exception ends in a message box, and the finally block always forces a
        /// collection.
        /// </summary>
        public void _Parameters_FunctionToBeEstimated(object sender, EventArgs e)
        {
            try
            {
                // The EventArgs are cast to ViewModelEventArgs; any other type throws here and the
                // outer catch reports the message.
                ViewModel.NonLinearEstimation.NonLinearEstimation parameters = ((ViewModelEventArgs)e).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
                NonLinearEstimationSpecs specs = parameters.Specs;

                global::STATISTICA._Application application = ThisNodePtr.Application;

                global::STATISTICA.InputDescriptor compiledSpec = null;
                bool bLimitedSelection = false;
                // Uses the input dataset structure of the first input source as the descriptor the
                // analysis is created on.
                compiledSpec = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bLimitedSelection);
                global::STATISTICA.Analysis analysis = application.Analysis(
                    global::STATISTICA.AnalysisIdentifier.Nlnestimation, compiledSpec) as global::STATISTICA.Analysis;

                // If the analysis cannot be created the handler returns quietly; the finally block
                // still forces the collection.
                if (analysis == null)
                {
                    return;
                }

                // Only the two user-specified methods set a method here; for any other method the
                // startup dialog keeps its default and the dialog call below returns -1.
                STANonlinear.NlnStartup startup = analysis.Dialog as STANonlinear.NlnStartup;

                if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                {
                    startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LeastSquares;
                }
                else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
                {
                    startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LossFunction;
                }

                // Moves the analysis to the user-function dialog, which must be current before
                // set_UserFunction or the native dialog can work on it.
                analysis.Run();

                // Starts at -1 so a method without a user dialog counts as a cancel after the
                // first pass.
                int ret = -1;
                // 0 means the last entered function was accepted, or that none was entered.
                int iBack = 0;

                // Seeded with the empty string rather than null so the native dialog receives a
                // string variant on the first call.
                object oFunction = string.Empty;
                // Filled by the native dialog with the number of independent variables the user
                // declared for the function.
                int iNumOfIndeptsVars = 0;

                // Pushing the saved function into the analysis before the dialog opens lets the
                // dialog show it for editing; a rejection here is only reported and the dialog
                // still opens.
                if (!string.IsNullOrEmpty(specs.UserFunction))
                {
                    try
                    {
                        if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                        {
                            (analysis.Dialog as STANonlinear.NlnLSUserDefined).set_UserFunction(specs.UserFunction);
                        }
                        else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
                        {
                            (analysis.Dialog as STANonlinear.NlnUserDefined).set_UserFunction(specs.UserFunction);
                        }
                    }
                    catch (Exception ex)
                    {
                        ModelBase.ShowErrorMessage(ex.Message);
                    }
                }

                // Shows the native function dialog until either the user cancels (nonzero return)
                // or the entered function is accepted by the analysis; a rejected function sets
                // iBack to -1 and the dialog is shown again.
                do
                {
                    // The same analysis and oFunction are passed on every pass, so after a
                    // rejection the dialog opens again with the rejected text ready to edit.
                    ret = ShowFunctionToBeEstimatedDialog(ref analysis, ref parameters, ref oFunction, ref iNumOfIndeptsVars);

                    // Any nonzero return, from a cancel or from a method with no dialog, ends the
                    // loop with nothing stored.
                    if (ret != 0)
                    {
                        break;
                    }

                    // An empty function text leaves iBack at its previous value, which is 0 on the
                    // first pass, so the loop ends and the empty text is stored below.
                    string tmpString = Convert.ToString(oFunction);
                    if (!string.IsNullOrEmpty(tmpString))
                    {
                        try
                        {
                            if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                            {
                                (analysis.Dialog as STANonlinear.NlnLSUserDefined).set_UserFunction(tmpString);
                            }
                            else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
                            {

                                (analysis.Dialog as STANonlinear.NlnUserDefined).set_UserFunction(tmpString);
                            }

                            // Acceptance resets iBack so an earlier rejection no longer keeps the
                            // loop running.
                            iBack = 0;
                        }
                        catch (Exception ex)
                        {
                            ModelBase.ShowErrorMessage(ex.Message);
                            // Rejection by the analysis is shown to the user, and the dialog
                            // reopens on the next pass.
                            iBack = -1;
                        }
                    }
                } while (iBack != 0);

                // The stored function and independent-variable count change only when the dialog
                // was confirmed and the last function was accepted.
                if (ret == 0 && iBack == 0)
                {
                    // Convert.ToString turns a null result into an empty string, so an empty entry
                    // clears the stored function.
                    specs.UserFunction = Convert.ToString(oFunction);
                    // This count decides later whether ExecuteModelBase adds a 2D or a 3D
                    // fitted-function plot for user-specified models.
                    specs.NumberOfIndependentVariables = iNumOfIndeptsVars;

                    // With no predictors selected, this seeds the two 0.5 step sizes that the
                    // user-specified parameters A and B read.
                    SetDefaults4StartValuesAndIniStepSizes(specs);
                }

                // Keeps the COM analysis reachable until this point, so the collection forced in
                // finally does not release it while the native dialogs still use it.
                GC.KeepAlive(analysis);
            }
            catch (Exception ex)
            {
                // Errors anywhere in the handler, including a null parameter object or failed
                // casts, end up here as a message box.
                ModelBase.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Forcing a collection and waiting for finalizers releases the COM wrappers
                // created by this handler before control returns to the host.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns -1 for methods that have no user function dialog, which the caller treats as a
        /// cancel.
        /// </summary>
        private int ShowFunctionToBeEstimatedDialog(ref global::STATISTICA.Analysis analysis,
                                                    ref ViewModel.NonLinearEstimation.NonLinearEstimation parammeters,
                                                    ref object oFunction, ref int iNumOfIndeptsVars)
        {
            // Stays -1 unless one of the two user-specified methods is selected.
            int iRet = -1;

            // The native calls need a ref object, so the analysis is passed through this local; a
            // replacement written back by the native side is not copied into the caller's
            // analysis.
            object oAnalysis = analysis;
            NonLinearEstimationSpecs specs = parammeters.Specs;

            if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
            {
                iRet = UserSpecifiedRegressionLeastSquaresDialog(ref oAnalysis, ref oFunction, ref iNumOfIndeptsVars);
            }
            else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
            {
                iRet = UserSpecifiedRegressionCustomDialog(ref oAnalysis, ref oFunction, ref iNumOfIndeptsVars);
            }

            return iRet;
        }

        /// <summary>
        /// Lets the user pick the first outcome code of the dependent variable from its codes. The
        /// choice is checked against the variable's codes and against Code1, and it is stored
        /// without quotes.
        /// </summary>
        public void _Parameters_SelectCodes0(object sender, EventArgs e)
        {
            // The parent WPF window provides the owner handle for the native codes dialog.
            Window parentWnd = ModelBase.FindParent<Window>((FrameworkElement)sender);
            int hWnd = (int)new WindowInteropHelper(parentWnd).Handle;

            ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
            // A null parameter object or specs ends the handler silently.
            if (parameters == null || parameters.Specs == null)
            {
                return;
            }

            NonLinearEstimationSpecs specs = parameters.Specs;
            int[] arrVariableIndex = null;
            try
            {
                // A null list string and a zero count are both reported as no dependent variable
                // selected.
                if (specs.FirstVariableString == null || specs.FirstVariablesCount <= 0)
                {
                    ModelBase.ShowErrorMessage(parentWnd, ErrorMessages.DependetVariableNotSelected);
                    return;
                }
                // Converting the variable list can throw; the failure is shown with the
                // invalid-selection text and the handler returns.
                arrVariableIndex = SupportFunctions.ConvertToArray<int>(VariablesStringToIntegerArray(specs.FirstVariableString));
            }
            catch (Exception ex)
            {
                string strMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWnd, strMessage);
                return;
            }

            bool bLimitedSelection = false;
            // Unlike the checks above, this failure is thrown to the caller of the handler rather
            // than shown here.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            // The stored code is quoted if needed so the codes dialog can read it as a single
            // code.
            string codeName = NormalizeCode(specs.Code0);

            // The flag passed for the first code differs from the one for the second code; the
            // second-code dialog passes 0.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, hWnd,
                                                    Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                                                    1, arrVariableIndex,
                                                    1, 1, Int32.MinValue, Int32.MaxValue,
                                                    ref codeName))
            {
                // Looks up the chosen code among the codes of the first dependent variable; a code
                // that yields no array is dropped without a message.
                object codeArray = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr,
                                                                  1,
                                                                  arrVariableIndex[0], codeName);

                // Holds for any array type, since every array type has System.Array as its direct
                // base type.
                if (codeArray != null && codeArray.GetType().BaseType == typeof(Array))
                {
                    string[] arrCodes = SupportFunctions.ConvertToArray<string>(codeArray);

                    // An empty array means the chosen code matched none of the variable's codes,
                    // so nothing is stored.
                    if (arrCodes != null && arrCodes.Length != 0)
                    {
                        // Both codes must differ, since identical codes give the dependent
                        // variable no variance; the comparison uses the unquoted stored code
                        // against the dialog text.
                        if (!string.IsNullOrEmpty(specs.Code1) && codeName == specs.Code1)
                        {
                            ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NLE_CODES_NOVARIANCE);
                        }
                        else
                        {
                            // Quotes added for the dialog are stripped before storing, so stored
                            // codes are always unquoted.
                            specs.Code0 = codeName.Replace("\"", string.Empty);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Mirror of _Parameters_SelectCodes0 for the second outcome code, compared against Code0
        /// instead of Code1. Here the structure check comes before the variable check, and a
        /// structure failure is again thrown to the caller.
        /// </summary>
        public void _Parameters_SelectCodes1(object sender, EventArgs e)
        {
            Window parentWnd = ModelBase.FindParent<Window>((FrameworkElement)sender);
            int hWnd = (int)new WindowInteropHelper(parentWnd).Handle;

            ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
            if (parameters == null || parameters.Specs == null)
            {
                return;
            }

            // Specs were checked for null just above, so they are used directly from here on.
            NonLinearEstimationSpecs specs = parameters.Specs;

            bool bLimitedSelection = false;
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            // Quoted in the same way as Code0 before it is handed to the dialog.
            string codeName = NormalizeCode(specs.Code1);

            int[] arrVariableIndex = null;
            try
            {
                // Here a null variable list passes the check and leaves the index array null,
                // which fails after the dialog is confirmed.
                if (specs.FirstVariablesCount <= 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
                // With a null list string the index array stays null.
                if (specs.FirstVariableString != null)
                {
                    arrVariableIndex = SupportFunctions.ConvertToArray<int>(VariablesStringToIntegerArray(specs.FirstVariableString));
                }
            }
            catch (Exception ex)
            {
                string strMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWnd, strMessage);
                return;
            }

            // Same codes dialog as for Code0, with the first flag argument set to 0 instead of 1.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, hWnd,
                                                    Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                                                    0, arrVariableIndex,
                                                    1, 1, Int32.MinValue, Int32.MaxValue,
                                                    ref codeName))
            {
                // Only the first dependent variable's codes are searched, as for Code0.
                object codeArray = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr,
                                                                 1,
                                                                 arrVariableIndex[0], codeName);

                if (codeArray != null && codeArray.GetType().BaseType == typeof(Array))
                {
                    string[] arrCodes = SupportFunctions.ConvertToArray<string>(codeArray);
                    if (arrCodes != null && arrCodes.Length != 0)
                    {
                        // Choosing the same code as Code0 is refused with the no-variance message,
                        // and Code1 keeps its old value.
                        if (!string.IsNullOrEmpty(specs.Code0) && codeName == specs.Code0)
                        {
                            ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NLE_CODES_NOVARIANCE);
                        }
                        else
                        {
                            // Stored without quotes, in the same form as Code0.
                            specs.Code1 = codeName.Replace("\"", string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the start value grid labels in the order the models store values: constant C
        /// (exponential only), intercept, one entry per predictor, and for piecewise a second such
        /// block and the breakpoint last.
        /// </summary>
        private void PopulateStartValues(NonLinearEstimationSpecs specs, ViewModel.NonLinearEstimation.ParametersDialog pDlgVM)
        {
            // A null specs object leaves the grid untouched.
            if (specs != null)
            {
                // The predictor count decides the branch: built-in models label their rows by
                // predictor, while user-specified models use fixed A and B rows.
                int secondVariableCount = specs.SecondVariablesCount;

                if (secondVariableCount > 0)
                {
                    int iSeconVariableCount = secondVariableCount;

                    // The grid is cleared only when predictors exist; in the user-specified branch
                    // rows are appended to whatever it already holds.
                    pDlgVM.Parameters.Clear();

                    // An empty or missing list leaves the grid cleared and empty.
                    if (specs.StartValueList != null && specs.StartValueList.Count > 0)
                    {
                        int iStartValueCount = specs.StartValueList.Count;

                        switch (specs.SelectedNonlinearMethod)
                        {
                            case NonlinearMethods.scNlnLogisticRegression:
                            case NonlinearMethods.scNlnProbitRegression:
                                // With 2 predictors and 3 start values, the rows read B0, X1, X2,
                                // pairing index i with predictor i-1.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.StartValueList[0]
                                });

                                // The list can hold at most one entry per predictor after the
                                // intercept, or variables[index - 1] runs past the array.
                                string[] variables = VariablesStringToArray(specs.SecondVariableString);
                                for (int index = 1; index < iStartValueCount; index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = variables[index - 1],
                                        Argument = specs.StartValueList[index]
                                    });
                                }
                                break;

                            case NonlinearMethods.scNlnExponentialGrowthRegression:
                                // Exponential starts with constant C, then B0; with 2 predictors
                                // and 4 values the rows are C, B0, X1, X2, each predictor at index
                                // i-2.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTC,
                                    Argument = specs.StartValueList[0]
                                });

                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.StartValueList[1]
                                });

                                string[] strVariblesComposite = VariablesStringToArray(specs.SecondVariableString);
                                for (int index = 2; index < iStartValueCount; index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = strVariblesComposite[index - 2],
                                        Argument = specs.StartValueList[index]
                                    });
                                }
                                break;

                            case NonlinearMethods.scNlnPiecewiseLinearRegression:
                                // The first piecewise block starts with its own intercept at index
                                // 0.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.StartValueList[0]
                                });

                                string[] pieceWiseVariables = VariablesStringToArray(specs.SecondVariableString);
                                // The first block is bounded by the predictor count, not the list
                                // length, so the list must hold at least count+1 values here or
                                // indexing fails.
                                for (int index = 1; index < (iSeconVariableCount + 1); index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = pieceWiseVariables[index - 1],
                                        Argument = specs.StartValueList[index]
                                    });
                                }

                                // The second intercept of the piecewise model sits right after the
                                // first block, at index count+1; with 2 predictors that is index
                                // 3.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.StartValueList[iSeconVariableCount + 1]
                                });

                                // The second block of per-variable values runs from index count+2
                                // up to, but not including, the last entry, which is reserved for
                                // the breakpoint; with 2 predictors and 7 values it covers indexes
                                // 4 and 5 and the breakpoint is index 6.
                                for (int index = iSeconVariableCount + 2; index < (iStartValueCount - 1); index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = pieceWiseVariables[index - iSeconVariableCount - 2],
                                        Argument = specs.StartValueList[index]
                                    });
                                }

                                // The breakpoint is always taken from the last list entry,
                                // whatever the list's length.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_BREAKPNT,
                                    Argument = specs.StartValueList[iStartValueCount - 1]
                                });
                                break;

                            default:
                                break;
                        }
                    }
                }
                else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom ||
                        specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                {
                    // User-specified models always show exactly two parameters, A and B, so the
                    // list must have at least two entries.
                    pDlgVM.Parameters.Add(new ParameterItem()
                    {
                        Parameter = Resource.ID_NLE_STARTVALUESDLG_A,
                        Argument = specs.StartValueList[0]
                    });

                    // Index 1 must exist, so a user-specified model with fewer than two start
                    // values throws here.
                    pDlgVM.Parameters.Add(new ParameterItem()
                    {
                        Parameter = Resource.ID_NLE_STARTVALUESDLG_B,
                        Argument = specs.StartValueList[1]
                    });
                }
            }
        }

        /// <summary>
        /// Same layout as the start value grid, applied to the initial step sizes, whose last
        /// piecewise entry is the 0.1 breakpoint step.
        /// </summary>
        private void PopulateIniSizeSteps(NonLinearEstimationSpecs specs, ViewModel.NonLinearEstimation.ParametersDialog pDlgVM)
        {
            // A null specs object leaves the grid untouched.
            if (specs != null)
            {
                int secondVariableCount = specs.SecondVariablesCount;

                if (secondVariableCount > 0)
                {
                    int iSeconVariableCount = secondVariableCount;

                    // As with start values, the grid is cleared only for the built-in models that
                    // have predictors.
                    pDlgVM.Parameters.Clear();

                    // An empty or missing step size list leaves the grid empty;
                    // SetDefaults4StartValuesAndIniStepSizes is what fills it.
                    if (specs.IniStepSizeList != null && specs.IniStepSizeList.Count > 0)
                    {
                        int iIniStepSizeCount = specs.IniStepSizeList.Count;

                        switch (specs.SelectedNonlinearMethod)
                        {
                            case NonlinearMethods.scNlnLogisticRegression:
                            case NonlinearMethods.scNlnProbitRegression:
                                // With 3 predictors, the default list has 4 entries of 0.5 shown
                                // as B0 and the three predictors.
                                string[] strVariables = VariablesStringToArray(specs.SecondVariableString);
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.IniStepSizeList[0]
                                });

                                for (int index = 1; index < iIniStepSizeCount; index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = strVariables[index - 1],
                                        Argument = specs.IniStepSizeList[index]
                                    });
                                }
                                break;

                            case NonlinearMethods.scNlnExponentialGrowthRegression:
                                // Exponential rows read C, B0 and then each predictor; the default
                                // list for 2 predictors gives four rows of 0.5.
                                string[] LogisticStringVariables = VariablesStringToArray(specs.SecondVariableString);

                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTC,
                                    Argument = specs.IniStepSizeList[0]
                                });

                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.IniStepSizeList[1]
                                });


                                for (int index = 2; index < iIniStepSizeCount; index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = LogisticStringVariables[index - 2],
                                        Argument = specs.IniStepSizeList[index]
                                    });
                                }
                                break;

                            case NonlinearMethods.scNlnPiecewiseLinearRegression:
                                string[] CompositVariables = VariablesStringToArray(specs.SecondVariableString);

                                // Piecewise step sizes follow the start value layout: the first
                                // intercept, first block, second intercept, second block and
                                // breakpoint.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.IniStepSizeList[0]
                                });

                                // With the default list for 2 predictors, indexes 1 and 2 hold the
                                // first block.
                                for (int index = 1; index < (iSeconVariableCount + 1); index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = CompositVariables[index - 1],
                                        Argument = specs.IniStepSizeList[index]
                                    });
                                }

                                // For 2 predictors the second intercept is index 3, at 0.5.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_CONSTB0,
                                    Argument = specs.IniStepSizeList[iSeconVariableCount + 1]
                                });

                                // Indexes 4 and 5 form the second block here, stopping before
                                // index 6, which holds the 0.1 breakpoint step.
                                for (int index = iSeconVariableCount + 2; index < (iIniStepSizeCount - 1); index++)
                                {
                                    pDlgVM.Parameters.Add(new ParameterItem()
                                    {
                                        Parameter = CompositVariables[index - iSeconVariableCount - 2],
                                        Argument = specs.IniStepSizeList[index]
                                    });
                                }

                                // The last entry is the breakpoint step, which
                                // SetDefaults4StartValuesAndIniStepSizes seeds as 0.1.
                                pDlgVM.Parameters.Add(new ParameterItem()
                                {
                                    Parameter = Resource.ID_NLE_STARTVALUESDLG_BREAKPNT,
                                    Argument = specs.IniStepSizeList[iIniStepSizeCount - 1]
                                });
                                break;

                            default:
                                break;
                        }
                    }
                }
                else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom ||
                        specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                {
                    // With no predictors, SetDefaults4StartValuesAndIniStepSizes seeds exactly two
                    // 0.5 entries, which fill the A and B rows.
                    pDlgVM.Parameters.Add(new ParameterItem()
                    {
                        Parameter = Resource.ID_NLE_STARTVALUESDLG_A,
                        Argument = specs.IniStepSizeList[0]
                    });

                    pDlgVM.Parameters.Add(new ParameterItem()
                    {
                        Parameter = Resource.ID_NLE_STARTVALUESDLG_B,
                        Argument = specs.IniStepSizeList[1]
                    });
                }
            }
        }

        /// <summary>
        /// Lets the user edit start values in the native dialog. SpecsComplete builds the model,
        /// one more Run reaches the estimation dialog, the saved values are pushed into it, and the
        /// result is read back on acceptance. Every failure, including one from SpecsComplete, is
        /// shown as a message.
        /// </summary>
        public void _Parameters_SelectStartValues(object sender, EventArgs e)
        {
            try
            {
                // A failed cast of the event arguments or parameters lands in the catch below as a
                // message.
                ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
                NonLinearEstimationSpecs specs = parameters.Specs;
                bool bLimitedSelection = false;

                // SpecsComplete rejects this descriptor if it has fewer than two cases, before any
                // dialog opens.
                global::STATISTICA.InputDescriptor compiledSpec = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bLimitedSelection);

                // The analysis built here is run one step further below so that the
                // model-estimation dialog, which holds the start values, becomes current; the
                // wrapper then unwinds it when it is finalized.
                AnalysisWrapper wrapper = new AnalysisWrapper(SpecsComplete(parameters, compiledSpec));

                // Should always be done otherwise the start value parameter is not set
                wrapper.Analysis.Run();

                // The native dialog needs the analysis as a ref object, so it goes through this
                // local variable.
                object analysis = wrapper.Analysis as object;

                // An empty saved string is not pushed, so the dialog opens with the analysis's own
                // start values.
                if (!string.IsNullOrEmpty(specs.StartValues))
                {
                    // Only the two estimation dialog types carry start values; if Run stopped on
                    // another dialog nothing is pushed or read back.
                    if (wrapper.Analysis.Dialog is STANonlinear.NlnModelEstimation)
                    {
                        (wrapper.Analysis.Dialog as STANonlinear.NlnModelEstimation).StartValues = specs.StartValues;
                    }
                    else if (wrapper.Analysis.Dialog is STANonlinear.NlnLSModelEstimation)
                    {
                        (wrapper.Analysis.Dialog as STANonlinear.NlnLSModelEstimation).StartValues = specs.StartValues;
                    }
                }

                // A return of 0 from the native dialog means the user accepted; only then, and
                // only for a non-empty result, are the stored start values replaced.
                if (GetStartValuesDlg(ref analysis) == 0)
                {
                    // Stays null if Run stopped on any other dialog, and then nothing is stored.
                    string startValues = null;

                    if (wrapper.Analysis.Dialog is STANonlinear.NlnModelEstimation)
                    {
                        startValues = (wrapper.Analysis.Dialog as STANonlinear.NlnModelEstimation).StartValues.ToString();
                    }
                    else if (wrapper.Analysis.Dialog is STANonlinear.NlnLSModelEstimation)
                    {
                        startValues = (wrapper.Analysis.Dialog as STANonlinear.NlnLSModelEstimation).StartValues.ToString();
                    }

                    // An empty result keeps the previously stored start values.
                    if (!string.IsNullOrEmpty(startValues))
                    {
                        specs.StartValues = startValues;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from SpecsComplete, such as too few cases or no function or variables,
                // reach the user through this message.
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as _Parameters_SelectStartValues, for the initial step sizes, which only the
        /// non-least-squares estimation dialog carries.
        /// </summary>
        public void _Parameters_SelectIniStepSizes(object sender, EventArgs e)
        {
            try
            {
                ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
                // The step size string edited here is separate from IniStepSizeList, which only
                // feeds the parameter grid.
                NonLinearEstimationSpecs specs = parameters.Specs;

                bool bLimitedSelection = false;
                global::STATISTICA.InputDescriptor compiledSpec =
                    DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bLimitedSelection);

                // The model definition must be complete for the estimation dialog to know how many
                // parameters need step sizes.
                AnalysisWrapper wrapper = new AnalysisWrapper(SpecsComplete(parameters, compiledSpec));

                // Should always be done otherwise the start step size parameter is not set
                wrapper.Analysis.Run();

                object analysis = wrapper.Analysis as object;
                // Initial step sizes exist only on the non-least-squares estimation dialog, so for
                // least-squares models this handler shows the dialog but never saves a value.
                if ((wrapper.Analysis.Dialog is STANonlinear.NlnModelEstimation) &&
                    !string.IsNullOrEmpty(specs.InitialStepSizes))
                {
                    (wrapper.Analysis.Dialog as STANonlinear.NlnModelEstimation).InitialStepSizes = specs.InitialStepSizes;
                }

                // The result is read back only when the native dialog returns 0 and the estimation
                // dialog is still current.
                if (GetInitialStepSizesDlg(ref analysis) == 0 &&
                    wrapper.Analysis.Dialog is STANonlinear.NlnModelEstimation)
                {
                    // The value is read back as text so it can be stored in the specs and pushed
                    // into a later analysis unchanged.
                    string strIniStepSizes = (wrapper.Analysis.Dialog as STANonlinear.NlnModelEstimation).InitialStepSizes.ToString();
                    if (!string.IsNullOrEmpty(strIniStepSizes))
                    {
                        specs.InitialStepSizes = strIniStepSizes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from SpecsComplete, is shown here, and the stored
                // step sizes stay as they were.
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Chooses which variables are saved with the predicted values and residuals, storing them
        /// as names in ResultVars. A confirmed empty selection reopens the dialog, while a cancel
        /// keeps the old list.
        /// </summary>
        public void _Parameters_SavePredictedAndResidualValues(object sender, EventArgs e)
        {
            ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;

            // Without a parameter object or results there is nothing to update, so the handler
            // returns.
            if (parameters == null || parameters.Results == null)
            {
                return;
            }

            NonLinearEstimationResults results = parameters.Results;
            bool bLimitedSelection = false;
            // The spreadsheet structure supplies the variable count for the dialog's range and
            // maps indexes back to names.
            global::STATISTICA.InputSpreadsheet pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection);

            if (pSpreadsheet == null)
            {
                // Thrown as a COMException with E_FAIL rather than shown as a message, so the
                // caller of the handler receives it.
                throw new System.Runtime.InteropServices.COMException(
                    ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }

            // Total number of variables
            int iTotalVariablesNumber = pSpreadsheet.NumberOfVariables;
            // The current ResultVars are passed in as the dialog's preselection.
            object result = results.ResultVars;

            int hWnd = (int)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

            // Starts true so a cancelled dialog, which never reaches the assignments below, ends
            // the loop right away.
            bool bResult0 = true;

            // The dialog repeats only when confirmed with no selection; cancelling ends the loop
            // and leaves the saved variables unchanged.
            do
            {
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                       hWnd, 1, null, Resource.ID_VARIABLESELECTION_TITLE,
                                       Resource.ID_RANDOMSAMPLING_VARIABLES, 0, 1, iTotalVariablesNumber, ref result))
                {
                    if (result == null)
                    {
                        // A confirmed dialog with nothing selected sets this false, which shows
                        // the dialog again.
                        bResult0 = false;
                    }
                    else
                    {
                        int[] varSelected = SupportFunctions.ConvertToArray<int>(result);
                        int iVariableSelectionNumber = varSelected.Length;

                        // The dialog returns indexes, which are stored as names so the selection
                        // survives changes in variable order.
                        results.ResultVars = VariableIndexesToVariableNames(varSelected, pSpreadsheet, 0);
                        bResult0 = true;
                    }
                }
            } while (!bResult0);
        }

        /// <summary>
        /// Chooses the variables for the scatterplot matrix, preselecting the dependent and
        /// predictor variables the first time. The choice is stored both as a name array and as a
        /// macro string. Cancelling turns the matrix output off.
        /// </summary>
        public void _Parameters_SelectMatrixVars(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // No null check on the parameters here, so a wrong argument type fails with a null
                // reference.
                ViewModel.NonLinearEstimation.NonLinearEstimation parammeters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
                NonLinearEstimationSpecs specs = parammeters.Specs;
                NonLinearEstimationResults results = parammeters.Results;

                bool bLimitedSelection = false;
                // A missing structure is thrown as a COMException to the caller instead of being
                // shown.
                global::STATISTICA.InputSpreadsheet pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection);
                if (pSpreadsheet == null)
                {
                    throw new System.Runtime.InteropServices.COMException(
                        ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                /// List of variable names
                string[] arrVariablesNames = null;
                object preSelectedVariableIndexList = null;

                try
                {
                    // Dependent names come first, followed by the predictor names, in a single
                    // array.
                    if (specs.FirstVariableString != null && specs.SecondVariableString != null)
                    {
                        arrVariablesNames = VariablesStringToArray(specs.FirstVariableString).Concat(
                                                    VariablesStringToArray(specs.SecondVariableString)).ToArray();
                    }
                    else if (specs.FirstVariableString != null)
                    {
                        arrVariablesNames = VariablesStringToArray(specs.FirstVariableString);
                    }
                    else if (specs.SecondVariableString != null)
                    {
                        arrVariablesNames = VariablesStringToArray(specs.SecondVariableString);
                    }

                    // With no lists selected the names array stays null, and that null is what is
                    // handed to the index conversion.
                    preSelectedVariableIndexList = VariableNamesToVariableIndexes(arrVariablesNames, pSpreadsheet, false);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // The dependent and predictor variables are the default preselection only while no
                // matrix variables were ever chosen.
                if (results.MatrixVars == null || results.MatrixVars.Count() == 0)
                {
                    // The defaults are written only if there is neither an array nor a macro
                    // string, so an earlier choice is never overwritten.
                    if (string.IsNullOrEmpty(results.MatrixVariables))
                    {
                        results.MatrixVars = arrVariablesNames;
                    }
                }

                object oPreSelections = null;
                // The macro string, once set, takes priority over the name array as the dialog's
                // preselection.
                if (!string.IsNullOrEmpty(results.MatrixVariables))
                {
                    oPreSelections = results.MatrixVariables;
                }
                else
                {
                    oPreSelections = results.MatrixVars;
                }

                int hWnd = (int)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // This dialog receives the dependent and predictor indexes as an extra argument in
                // addition to the preselection.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                       hWnd, 1, preSelectedVariableIndexList,
                                       Resource.ID_VARIABLESELECTION_TITLE,
                                       Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0, 1, pSpreadsheet.NumberOfVariables, ref oPreSelections))
                {
                    if (oPreSelections != null)
                    {
                        // The dialog returns indexes, which are turned back into names and then
                        // into the macro string ExecuteModelBase uses.
                        int[] iVariableIndexes = SupportFunctions.ConvertToArray<int>(oPreSelections);
                        results.MatrixVars = VariableIndexesToVariableNames(iVariableIndexes, pSpreadsheet, 0);
                        // The name array and the macro string are updated together, so both
                        // describe the same selection.
                        results.MatrixVariables = VariableNamesToMacroString(results.MatrixVars, DataMinerHelper, ThisNodePtr);
                    }
                }
                else
                {
                    // Cancelling the variable dialog also switches the scatterplot matrix output
                    // off.
                    results.ScatterplotMatrix = false;
                }
            }
        }

        /// <summary>
        /// Select Variables for Selection of Variables for Box-Whisker Plot Dialog will be used for
        /// </summary>
        public void _Parameters_SelectVars4BoxWisherPlot(object sender, EventArgs e)
        {
            // Without an input source the handler does nothing.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Parameters are not checked for null here, so a wrong argument type fails when
                // Specs is read.
                ViewModel.NonLinearEstimation.NonLinearEstimation parameters = (e as ViewModelEventArgs).Parameters as ViewModel.NonLinearEstimation.NonLinearEstimation;
                NonLinearEstimationSpecs specs = parameters.Specs;
                NonLinearEstimationResults results = parameters.Results;

                bool bLimitedSelection = false;
                // As for the matrix variables, a missing structure is thrown to the caller.
                global::STATISTICA.InputSpreadsheet pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bLimitedSelection);
                if (pSpreadsheet == null)
                {
                    throw new System.Runtime.InteropServices.COMException(
                        ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                // Dependent and predictor variables are the default box plot variables; a failure
                // to parse them just leaves the default empty.
                if (results.VarsForBoxWhiskerPlot == null || results.VarsForBoxWhiskerPlot.Count() == 0)
                {
                    if (string.IsNullOrEmpty(results.VariablesForBoxWhiskerPlot))
                    {
                        try
                        {
                            if (specs.FirstVariableString != null && specs.SecondVariableString != null)
                            {
                                results.VarsForBoxWhiskerPlot = VariablesStringToArray(specs.FirstVariableString).Concat(VariablesStringToArray(specs.SecondVariableString)).ToArray();
                            }
                            else if (specs.FirstVariableString != null)
                            {
                                results.VarsForBoxWhiskerPlot = VariablesStringToArray(specs.FirstVariableString);
                            }
                            else if (specs.SecondVariableString != null)
                            {
                                results.VarsForBoxWhiskerPlot = VariablesStringToArray(specs.SecondVariableString);
                            }
                        }
                        catch
                        {
                            // Intentionally left blank
                        }
                    }
                }

                object oPreSelections = null;
                // A stored macro string takes priority over the name array as the preselection, as
                // for the scatterplot matrix.
                if (!string.IsNullOrEmpty(results.VariablesForBoxWhiskerPlot))
                {
                    oPreSelections = results.VariablesForBoxWhiskerPlot;
                }
                else
                {
                    oPreSelections = results.VarsForBoxWhiskerPlot;
                }

                int hWnd = (int)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Unlike the matrix dialog, no extra index list is passed here, only the
                // preselection.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                                  hWnd, 1, null,
                                                  Resource.ID_NLE_VARSELECTIONDLG_TITLE,
                                                  Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0,
                                                  1, pSpreadsheet.NumberOfVariables, ref oPreSelections))
                {
                    if (oPreSelections != null)
                    {
                        // The chosen indexes become names and then the macro string that
                        // ExecuteModelBase assigns before requesting the box plot.
                        int[] iVariableIndexes = SupportFunctions.ConvertToArray<int>(oPreSelections);
                        results.VarsForBoxWhiskerPlot = VariableIndexesToVariableNames(iVariableIndexes, pSpreadsheet, 0);
                        results.VariablesForBoxWhiskerPlot = VariableNamesToMacroString(results.VarsForBoxWhiskerPlot, DataMinerHelper, ThisNodePtr);

                        // Show the selection of user-specified box & whisker plot type
                        View.NonLinearEstimation.BoxWhiskerTypeDialog bwtDlg = new View.NonLinearEstimation.BoxWhiskerTypeDialog();
                        // The type dialog opens only after a non-empty variable selection has been
                        // stored.
                        ViewModel.NonLinearEstimation.BoxWhiskerTypeDialog bwtDlgVM = new ViewModel.NonLinearEstimation.BoxWhiskerTypeDialog();
                        if (bwtDlg != null && bwtDlgVM != null)
                        {
                            // The four type flags are copied into the view model so the dialog
                            // opens with the current choice.
                            bwtDlg.DataContext = bwtDlgVM;
                            bwtDlgVM.MedianQuartRange = results.BoxWhiskerType_MediaQuartRange;
                            bwtDlgVM.MeanSESD = results.BoxWhiskerType_MeanSESD;
                            bwtDlgVM.MeanSD196SD = results.BoxWhiskerType_MeanSD196SD;
                            bwtDlgVM.MeanSE196SE = results.BoxWhiskerType_MeanSE196SE;

                            // The chosen plot types are copied back only when the type dialog
                            // closes with OK.
                            bwtDlg.Closed += (obj, arg) =>
                            {
                                if (bwtDlg.DialogResult == true)
                                {
                                    results.BoxWhiskerType_MediaQuartRange = bwtDlgVM.MedianQuartRange;
                                    results.BoxWhiskerType_MeanSESD = bwtDlgVM.MeanSESD;
                                    results.BoxWhiskerType_MeanSD196SD = bwtDlgVM.MeanSD196SD;
                                    results.BoxWhiskerType_MeanSE196SE = bwtDlgVM.MeanSE196SE;
                                }
                            };

                            // ShowDialog blocks until the window closes, so the Closed handler has
                            // already copied the choice back by the time this call returns.
                            bwtDlg.ShowDialog();
                        }
                    }
                }
                else
                {
                    // Cancelling the variable dialog switches the box plot output off.
                    results.BoxWhiskerPlot = false;
                }
            }
        }
        #endregion MODEL SPECIFICS

        #region NODE EXECUTION
        /// <summary>
        /// Shows the node's WPF dialog on a copy of the parameters and keeps the copy only when the
        /// dialog returns true. Both out flags are set to true together.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Editing works on a copy; the stored parameters are replaced only if the dialog is
            // confirmed, so cancelling discards every change made in it.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                // CreateCopy gives the dialog its own object, so the handlers above change the
                // copy and not the stored parameters.
                var parameters = Parameters.CreateCopy() as ViewModel.NonLinearEstimation.NonLinearEstimation;
                // The copy's commands are wired to this node before the dialog shows it.
                parameters.WireCommands(this);

                View.NonLinearEstimation.NonLinearEstimation startup = new View.NonLinearEstimation.NonLinearEstimation();
                startup.DataContext = parameters;
                // The dialog is shown modal to the host window handle, with this node passed
                // along.
                bool? result = startup.ShowDialog(HWNDParent, this);

                if (result.HasValue && result.Value)
                {
                    // The edited copy becomes the node's parameters; its DataContext is the same
                    // object created above.
                    Parameters = startup.DataContext as ViewModel.NonLinearEstimation.NonLinearEstimation;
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
                // An exception leaves both out flags false unless it is thrown after they were
                // set.
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Holds an analysis opened for a parameter dialog and unwinds it back through its dialogs
        /// and closes it once it is disposed or finalized.
        /// </summary>
        private class AnalysisWrapper : IDisposable
        {
            /// <summary>
            /// Becomes true only once the analysis has been closed, and guards every later call.
            /// </summary>
            private bool m_bDisposed;
            /// <summary>
            /// Holds the analysis until Dispose has walked it back to the startup dialog and closed
            /// it.
            /// </summary>
            private global::STATISTICA._Analysis m_Analysis;

            internal global::STATISTICA._Analysis Analysis { get { return m_Analysis; } set { m_Analysis = value; } }

            /// <summary>
            /// Takes over an analysis that has already been positioned on one of the nonlinear
            /// dialogs.
            /// </summary>
            internal AnalysisWrapper(global::STATISTICA._Analysis analysis)
            {
                Analysis = analysis;
            }

            /// <summary>
            /// SuppressFinalize runs even when the analysis could not be closed, so after this call
            /// the finalizer does not run for this wrapper.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The disposing flag is not consulted, so explicit disposal and finalization go
            /// through the same steps.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                // A wrapper whose analysis is already closed does nothing more.
                if (m_bDisposed)
                    return;

                // With no analysis or no current dialog, nothing is unwound and the wrapper stays
                // marked as not disposed.
                if (Analysis != null && Analysis.Dialog != null)
                {
                    if (Analysis.Dialog is STANonlinear.NlnLSModelEstimation ||
                        Analysis.Dialog is STANonlinear.NlnModelEstimation ||
                        Analysis.Dialog is STANonlinear.NlnLSResults ||
                        Analysis.Dialog is STANonlinear.NlnResults)
                    {
                        // Dispose walks the analysis back one dialog at a time: results or
                        // estimation first, then the model-definition dialog, and only from the
                        // startup dialog is the analysis closed. These checks run in sequence so a
                        // single call can unwind from any of these stages.
                        Analysis.GoBack();
                    }

                    if (Analysis.Dialog is STANonlinear.NlnLSUserDefined ||
                        Analysis.Dialog is STANonlinear.NlnUserDefined ||
                        Analysis.Dialog is STANonlinear.NlnExponential ||
                        Analysis.Dialog is STANonlinear.NlnPiecewise ||
                        Analysis.Dialog is STANonlinear.NlnLogistic)
                    {
                        Analysis.GoBack();
                    }

                    // From an estimation dialog this is reached after two GoBack calls, for
                    // example estimation, then model definition, then startup.
                    if (Analysis.Dialog is STANonlinear.NlnStartup)
                    {
                        Analysis.Close();
                        // Clearing the reference is what marks the wrapper as disposed below.
                        Analysis = null;
                    }
                }

                // The wrapper counts as disposed only once the analysis reached the startup dialog
                // and was closed; otherwise a later Dispose or the finalizer tries again.
                if (Analysis == null)
                {
                    // A wrapper left on any other dialog stays open and counts as not disposed.
                    m_bDisposed = true;
                }
            }

            /// <summary>
            /// The finalizer calls Dispose(true) and so touches the COM analysis from the finalizer
            /// thread; the explicit GC.Collect and WaitForPendingFinalizers calls elsewhere are
            /// what force this to run promptly.
            /// </summary>
            ~AnalysisWrapper()
            {
                // Runs on the finalizer thread; it is triggered promptly by the forced collections
                // in the handlers and in ExecuteModelBase.
                Dispose(true);
            }
        }

        /// <summary>
        /// Runs the full analysis for the node. It sets the method, runs to the model definition,
        /// sets variables or the function, and runs to estimation. It sets the iterative method and
        /// limits, estimates, and then adds each requested result document to pResultsDocs. When
        /// the node's output is set to predicted values, that document also becomes the downstream
        /// data. Errors are shown as messages, and the finally block always forces a collection.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
            STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The downstream output stays null unless predicted values are requested as the node's
            // output and are produced.
            ppOutputData = null;

            // Inputs must arrive as an array; anything else yields no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // Only a single input source is used; with zero or several the descriptor stays null
            // and is still passed on to create the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // GetLowerBound is used because arrays from COM can start at an index other than
                // zero.
                inputDescriptor = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as global::STATISTICA.InputDescriptor;
            }

            // The node's stored parameters are used here, not the copy that Edit is showing.
            NonLinearEstimationSpecs specs = Parameters.Specs;
            NonLinearEstimationResults results = Parameters.Results;
            try
            {
                // The analysis opens on its startup dialog, as in SpecsComplete.
                global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(
                    global::STATISTICA.AnalysisIdentifier.Nlnestimation, inputDescriptor) as global::STATISTICA.Analysis;

                // Weights and selection conditions must be set while the startup dialog is still
                // current, before the method is chosen and Run is called.
                CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor,
                           Parameters.WeightVariable, specs.UsePreviousVariableSelection);

                SelectionConditions(analysis, DataMiner, pThisNode,
                            inputDescriptor, Parameters.SelectionConditions, specs.UsePreviousVariableSelection);

                // As in SpecsComplete, the startup dialog is cast with `as` and used without a
                // null check.
                STANonlinear.NlnStartup startup = analysis.Dialog as STANonlinear.NlnStartup;

                // This mapping must match the one in SpecsComplete, so that the parameter dialogs
                // and the run see the same model.
                switch (specs.SelectedNonlinearMethod)
                {
                    case NonlinearMethods.scNlnUserSpecifiedRegressionCustom:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LossFunction;
                        break;

                    case NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_LeastSquares;
                        break;

                    case NonlinearMethods.scNlnLogisticRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Logistic;
                        break;

                    case NonlinearMethods.scNlnProbitRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Probit;
                        break;

                    case NonlinearMethods.scNlnExponentialGrowthRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Exponential;
                        break;

                    case NonlinearMethods.scNlnPiecewiseLinearRegression:
                        startup.NonlinearMethod = STANonlinear.NlnMethod.NlnMethod_Piecewise;
                        break;
                }

                // The first Run moves from the startup dialog to the model-definition dialog for
                // the chosen method, so the method must be set before it.
                analysis.Run();

                if (specs.IsUserSpecifiedRegression)
                {
                    // Checks that selected user specified funtion
                    if (string.IsNullOrEmpty(specs.UserFunction))
                    {
                        // The run stops with only a message; the node gives no output and no
                        // result documents.
                        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NLE_NOTDEFINEDFUNCTION);
                        return;
                    }

                    if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)
                    {
                        STANonlinear.NlnLSUserDefined lsRegression = analysis.Dialog as STANonlinear.NlnLSUserDefined;
                        // The stored function is pushed as is; a function the analysis rejects
                        // throws into the outer catch.
                        lsRegression.set_UserFunction(specs.UserFunction);

                        if (specs.CasewiseDeletionOfMD)
                        {
                            lsRegression.CasewiseDeletionOfMD = 1;
                        }
                        else if (specs.MeanSubstitutionOfMD)
                        {
                            lsRegression.MeanSubstitutionOfMD = 1;
                        }
                    }
                    else if (specs.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom)
                    {
                        STANonlinear.NlnUserDefined lossFunction = analysis.Dialog as STANonlinear.NlnUserDefined;
                        lossFunction.set_UserFunction(specs.UserFunction);

                        if (specs.CasewiseDeletionOfMD)
                        {
                            lossFunction.CasewiseDeletionOfMD = 1;
                        }
                        else if (specs.MeanSubstitutionOfMD)
                        {
                            lossFunction.MeanSubstitutionOfMD = 1;
                        }
                    }
                }
                else
                {
                    // Both lists missing stops the run with a message; one missing list still
                    // builds a string with an empty segment.
                    if (specs.FirstVariableString == null && specs.SecondVariableString == null)
                    {
                        ModelBase.ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
                        return;
                    }

                    string strVariables = null;

                    // This block repeats the variable setup of SpecsComplete and must stay in step
                    // with it.
                    switch (specs.SelectedNonlinearMethod)
                    {
                        case NonlinearMethods.scNlnLogisticRegression:
                        case NonlinearMethods.scNlnProbitRegression:

                            STANonlinear.NlnLogistic logitstic = analysis.Dialog as STANonlinear.NlnLogistic;

                            if (specs.SelectedInputFileType == InputFileTypes.scNlnCodesAndCounts)
                            {
                                logitstic.InputFileType = STANonlinear.NlnInputFileContains.NlnInputFileContains_RawData;
                                // Raw-data logit and probit take three segments here as well, with
                                // the count list last.
                                strVariables = string.Format("{0} | {1} | {2}", specs.FirstVariableString, specs.SecondVariableString, specs.FourthVariableString);

                                logitstic.set_Variables(strVariables);
                                if (specs.CasewiseDeletionOfMD)
                                {
                                    logitstic.CasewiseDeletionOfMD = 1;
                                }
                                else if (specs.MeanSubstitutionOfMD)
                                {
                                    logitstic.MeanSubstitutionOfMD = 1;
                                }
                            }
                            else if (specs.SelectedInputFileType == InputFileTypes.scNlnCodesAndNoCounts)
                            {
                                logitstic.InputFileType = STANonlinear.NlnInputFileContains.NlnInputFileContains_MeanSDsN;
                                // The means-SDs-N layout again uses two segments only.
                                strVariables = string.Format("{0} | {1} ", specs.FirstVariableString, specs.SecondVariableString);

                                logitstic.set_Variables(strVariables);
                                if (specs.CasewiseDeletionOfMD)
                                {
                                    logitstic.CasewiseDeletionOfMD = 1;
                                }
                                else if (specs.MeanSubstitutionOfMD)
                                {
                                    logitstic.MeanSubstitutionOfMD = 1;
                                }
                            }

                            // Codes are set only when stored, so an empty code leaves the dialog's
                            // own default.
                            if (!string.IsNullOrEmpty(specs.Code0))
                            {
                                logitstic.set_Code0(specs.Code0);
                            }

                            if (!string.IsNullOrEmpty(specs.Code1))
                            {
                                logitstic.set_Code1(specs.Code1);
                            }
                            break;
                        case NonlinearMethods.scNlnExponentialGrowthRegression:
                            STANonlinear.NlnExponential exponential = analysis.Dialog as STANonlinear.NlnExponential;
                            // For example, dependent Y and predictors X1 X2 give "Y | X1 X2".
                            strVariables = string.Format("{0} | {1}", specs.FirstVariableString, specs.SecondVariableString);
                            exponential.set_Variables(strVariables);
                            if (specs.CasewiseDeletionOfMD)
                            {
                                exponential.CasewiseDeletionOfMD = 1;
                            }
                            else if (specs.MeanSubstitutionOfMD)
                            {
                                exponential.MeanSubstitutionOfMD = 1;
                            }
                            break;

                        case NonlinearMethods.scNlnPiecewiseLinearRegression:
                            STANonlinear.NlnPiecewise piecewise = analysis.Dialog as STANonlinear.NlnPiecewise;

                            // Program estimation takes precedence over a user breakpoint, as in
                            // SpecsComplete.
                            if (specs.BreakPointEstimatedByProgram)
                            {
                                piecewise.BreakPointEstimatedByProgram = 1;
                            }
                            else if (specs.BreakPointUserDefined)
                            {
                                piecewise.BreakPointUserDefined = 1;
                                piecewise.UserDefinedBreakPointValue = (double)specs.UserDefinedBreakPointValue;
                            }

                            // Variables are set after the breakpoint options, the same order as in
                            // SpecsComplete.
                            strVariables = string.Format("{0} | {1}", specs.FirstVariableString, specs.SecondVariableString);
                            piecewise.set_Variables(strVariables);
                            if (specs.CasewiseDeletionOfMD)
                            {
                                piecewise.CasewiseDeletionOfMD = 1;
                            }
                            else if (specs.MeanSubstitutionOfMD)
                            {
                                piecewise.MeanSubstitutionOfMD = 1;
                            }
                            break;

                        default:
                            break;
                    }
                }

                // The second Run moves from the model definition to the estimation dialog, and the
                // estimation settings must be set after this call.
                analysis.Run(); // Main analysis

                // The dialog reached depends on the method: least-squares user functions arrive at
                // the LS estimation dialog, and the other methods at the general estimation
                // dialog.
                if (analysis.Dialog is STANonlinear.NlnLSModelEstimation)
                {
                    // Should be called twice

                    STANonlinear.NlnLSModelEstimation iterativeMethodsLS = analysis.Dialog as STANonlinear.NlnLSModelEstimation;

                    // Methods other than Gauss-Newton and Levenberg-Marquardt leave the dialog's
                    // default estimation method.
                    if (specs.SelectedEstimationMethod == EstimationMethods.LossLeastSquaresGaussNewton)
                    {
                        iterativeMethodsLS.EstimationMethod = STANonlinear.NlnIterativeMethodLS.IMLS_GaussNewton;
                    }
                    else if (specs.SelectedEstimationMethod == EstimationMethods.LossLeastSquaresLevenbergMarquardt)
                    {
                        iterativeMethodsLS.EstimationMethod = STANonlinear.NlnIterativeMethodLS.IMLS_LevenbergMarquardt;
                    }

                    // The iteration limit is passed as stored, with no retry loop on this
                    // least-squares path.
                    iterativeMethodsLS.MaxNumberOfIterations = specs.MaxNumberOfIterations;
                    // The least-squares dialog takes the convergence criterion as an integer, so
                    // any fractional part of the stored value is cut off here.
                    iterativeMethodsLS.ConvergenceCriterion = (int)specs.ConvergenceCriterion;
                    // The stored start value string goes in unchanged; an empty string is passed
                    // as well.
                    iterativeMethodsLS.StartValues = specs.StartValues;

                    // This Run performs the estimation and leaves the results dialog current,
                    // which the result branches below depend on.
                    analysis.Run();
                }
                else if (analysis.Dialog is STANonlinear.NlnModelEstimation)
                {
                    // Should be called twice

                    STANonlinear.NlnModelEstimation iterativeMethodsML = analysis.Dialog as STANonlinear.NlnModelEstimation;

                    // A method not listed here leaves the dialog's default iterative method.
                    switch (specs.SelectedEstimationMethod)
                    {
                        case EstimationMethods.EstimationUnivariateNewtonMethodOn2ndThenSimplex:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_UnivariateSimplexNewton;
                            break;

                        case EstimationMethods.EstimationNewtonMethod:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_Newton;
                            break;

                        case EstimationMethods.EstimationQuasiNewtonMethod:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_QuasiNewton;
                            break;

                        case EstimationMethods.EstimationSimplexProcedure:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_Simplex;
                            break;

                        case EstimationMethods.EstimationHooke_JeevesPatternMoves:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_HookeJeeves;
                            break;

                        case EstimationMethods.EstimationRosenbrockPatternSearch:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_Rosenbrock;
                            break;

                        case EstimationMethods.EstimationHookeJeevesAndThenQuasiNewton:
                            iterativeMethodsML.EstimationMethod = STANonlinear.NlnIterativeMethod.IM_HookeJeevesQuasiNewton;
                            break;
                    }

                    // These options are only switched on; a false flag writes nothing and keeps
                    // the dialog's default.
                    if (specs.AsymptoticStandardErrors)
                    {
                        iterativeMethodsML.AsymptoticStandardErrors = 1;
                    }

                    if (specs.UserEtaForFiniteDifferencing)
                    {
                        iterativeMethodsML.UserEtaForFiniteDifferencing = 1;
                        // The eta value is written only together with the flag that enables it.
                        iterativeMethodsML.EtaValueForFiniteDifferencing = specs.EtaValueForFiniteDifferencing;
                    }

                    iterativeMethodsML.MaxNumberOfIterations = specs.MaxNumberOfIterations;
                    // On this path the criterion is passed as stored, without the integer cast
                    // used for least squares.
                    iterativeMethodsML.ConvergenceCriterion = specs.ConvergenceCriterion;
                    iterativeMethodsML.StartValues = specs.StartValues;
                    // The step size string edited in _Parameters_SelectIniStepSizes is used only
                    // on this path.
                    iterativeMethodsML.InitialStepSizes = specs.InitialStepSizes;

                    // Set true only when the user asks for more iterations after the limit was
                    // exceeded.
                    bool bDlgShow = false;
                    // A local copy is raised for retries, so the stored limit in the specs never
                    // changes.
                    int iMaxNumberOfIterations = specs.MaxNumberOfIterations;

                    // The loop runs once unless Run fails with the exceeded-iterations warning,
                    // which is matched by exact message text, so any change to that message
                    // wording stops the retry offer.
                    do
                    {
                        // Cleared on every pass so a successful Run or a No answer ends the loop.
                        bDlgShow = false;

                        try
                        {
                            analysis.Run();
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == ErrorMessages.WARNING_DF_EXCEEDEDMAXNUMOFINTERATIONS)
                            {
                                // Answering No leaves the estimation dialog current, so neither
                                // results branch below matches and no result documents are added.
                                if (MessageBox.Show(Resource.INFO_DF_CONT_MOREITERATIONS, "STATISTICA", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {
                                    if (iterativeMethodsML != null)
                                    {
                                        // Each Yes adds 30 iterations to the last limit, so a
                                        // stored limit of 50 becomes 80 and then 110.
                                        iMaxNumberOfIterations += 30;
                                        iterativeMethodsML.MaxNumberOfIterations = iMaxNumberOfIterations;
                                    }
                                    bDlgShow = true;
                                }
                            }
                            else
                            {
                                // Any other failure is rethrown with its message only, losing the
                                // stack and inner exception, and lands in the outer catch that
                                // shows it to the user.
                                throw new Exception(ex.Message);
                            }
                        }
                    } while (bDlgShow);
                }

                // Reached only when estimation succeeded on the least-squares path; the general
                // results dialog is handled in the branch further down.
                if (analysis.Dialog is STANonlinear.NlnLSResults)
                {
                    STANonlinear.NlnLSResults lsResults = analysis.Dialog as STANonlinear.NlnLSResults;

                    // Each output flag adds its own document; the order of the checks below is the
                    // order of the documents in the results.
                    if (results.Summary)
                    {
                        pResultsDocs.Add(lsResults.Summary);
                    }

                    // Predicted values are fetched also when only the downstream output needs
                    // them; they are added to the result documents only if the user asked for
                    // them.
                    if (results.PredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        // The predicted values are fetched once and serve both as the result
                        // document and as the downstream data.
                        global::STATISTICA.Document doc = (global::STATISTICA.Document)lsResults.PredictedValues;

                        // The downstream document is generated from the same predicted values
                        // before they are added to the results.
                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(doc);
                        }

                        if (results.PredictedValues)
                        {
                            pResultsDocs.Add(doc);
                        }

                        // The local reference is cleared so only the results collection and the
                        // downstream copy keep the document.
                        doc = null;
                    }

                    if (results.IterationHistory)
                    {
                        pResultsDocs.Add(lsResults.IterationHistory);
                    }

                    if (results.AnovaTable)
                    {
                        pResultsDocs.Add(lsResults.AnovaTable);
                    }

                    // The fitted-function plot exists only for one independent variable (2D) or
                    // two (3D); with any other count no plot is added.
                    if (specs.NumberOfIndependentVariables == 1 && results.PlotOfFitted2DFunction)
                    {
                        // A user function with 1 independent variable gets the 2D plot; with 2 it
                        // gets the 3D plot, and the two are exclusive.
                        pResultsDocs.Add(lsResults.PlotOfFitted2DFunction);
                    }
                    else if (specs.NumberOfIndependentVariables == 2 && results.PlotOfFitted3DFunction)
                    {
                        pResultsDocs.Add(lsResults.PlotOfFitted3DFunction);
                    }

                    if (results.CovariancesOfParameters)
                    {
                        pResultsDocs.Add(lsResults.CovariancesOfParameters);
                    }

                    if (results.CorrelationsOfParameters)
                    {
                        pResultsDocs.Add(lsResults.CorrelationsOfParameters);
                    }

                    // These levels are assigned before the residual plots and tables that follow,
                    // so they are in effect for those outputs.
                    lsResults.PLevelForHighlighting = results.PLevelForHighlighting;
                    lsResults.AlphaForLimits = results.AlphaForLimits;

                    if (results.NormalProbabilityPlotOfResiduals)
                    {
                        pResultsDocs.Add(lsResults.NormalProbabilityPlotOfResiduals);
                    }

                    if (results.ScatterplotOfPredictedVsObserved)
                    {
                        pResultsDocs.Add(lsResults.ScatterplotOfPredictedVsObserved);
                    }

                    if (results.SavePredictedAndResiduals)
                    {
                        // ResultVars holds names, which are turned into the macro string the
                        // results dialog expects just before the save is requested.
                        lsResults.ResultsVariables = VariableNamesToMacroString(results.ResultVars, DataMiner, pThisNode);
                        pResultsDocs.Add(lsResults.SavePredictedAndResiduals);
                    }

                    if (results.HistogramOfResiduals)
                    {
                        pResultsDocs.Add(lsResults.HistogramOfResiduals);
                    }

                    if (results.HalfNormalProbabilityPlotOfResiduals)
                    {
                        pResultsDocs.Add(lsResults.HalfNormalProbabilityPlotOfResiduals);
                    }

                    if (results.ScatterplotOfPredictedVsResiduals)
                    {
                        pResultsDocs.Add(lsResults.ScatterplotOfPredictedVsResiduals);
                    }

                    if (results.MeansAndStandardDeviations)
                    {
                        pResultsDocs.Add(lsResults.MeansAndStandardDeviations);
                    }

                    // Scatterplot matrix and box plot share ResultsVariables with the saved
                    // residuals, so each sets it right before its own document is requested.
                    if (results.ScatterplotMatrix && !string.IsNullOrEmpty(results.MatrixVariables))
                    {
                        // This overwrites the variables set for the saved residuals, which have
                        // already been requested above.
                        lsResults.ResultsVariables = results.MatrixVariables;
                        pResultsDocs.Add(lsResults.ScatterplotMatrix);
                    }

                    if (results.BoxWhiskerPlot && !string.IsNullOrEmpty(results.VariablesForBoxWhiskerPlot))
                    {
                        lsResults.ResultsVariables = results.VariablesForBoxWhiskerPlot;
                        // A type index of 0 keeps the default box plot type.
                        if (results.BoxWhiskerTypeIndex > 0)
                        {
                            // The type index is applied only when above 0, so 0 leaves the results
                            // dialog's own box plot type.
                            lsResults.ResultsOption = results.BoxWhiskerTypeIndex;
                        }
                        pResultsDocs.Add(lsResults.BoxWhiskerPlot);
                    }
                }
                else if (analysis.Dialog is STANonlinear.NlnResults)
                {
                    STANonlinear.NlnResults nonlinearResults = analysis.Dialog as STANonlinear.NlnResults;

                    if (results.Summary)
                    {
                        pResultsDocs.Add(nonlinearResults.Summary);
                    }

                    if (results.PredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        // Same use of the predicted values as on the least-squares path, both as a
                        // result document and as downstream data.
                        global::STATISTICA.Document doc = (global::STATISTICA.Document)nonlinearResults.PredictedValues;

                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(doc);
                        }

                        if (results.PredictedValues)
                        {
                            pResultsDocs.Add(doc);
                        }
                        doc = null;
                    }

                    // Piecewise models and any unlisted method fall through without a
                    // fitted-function plot.
                    switch (specs.SelectedNonlinearMethod)
                    {
                        case NonlinearMethods.scNlnUserSpecifiedRegressionCustom:
                            // Custom user functions pick the plot from the independent variable
                            // count entered with the function.
                            if (specs.NumberOfIndependentVariables == 1 && results.PlotOfFitted2DFunction)
                            {
                                pResultsDocs.Add(nonlinearResults.PlotOfFitted2DFunction);
                            }
                            if (specs.NumberOfIndependentVariables == 2 && results.PlotOfFitted3DFunction)
                            {
                                pResultsDocs.Add(nonlinearResults.PlotOfFitted3DFunction);
                            }

                            break;

                        case NonlinearMethods.scNlnLogisticRegression:
                        case NonlinearMethods.scNlnProbitRegression:
                        case NonlinearMethods.scNlnExponentialGrowthRegression:
                            // For the built-in models the plot depends on the number of predictors
                            // rather than the number of independent variables typed for a user
                            // function.
                            if (specs.SecondVariablesCount == 1 && results.PlotOfFitted2DFunction)
                            {
                                pResultsDocs.Add(nonlinearResults.PlotOfFitted2DFunction);
                            }
                            if (specs.SecondVariablesCount == 2 && results.PlotOfFitted3DFunction)
                            {
                                pResultsDocs.Add(nonlinearResults.PlotOfFitted3DFunction);
                            }
                            break;
                    }

                    // The p-level, error scaling, limits and covariance table are applied only
                    // when asymptotic standard errors were requested for the estimation.
                    if (specs.AsymptoticStandardErrors)
                    {
                        nonlinearResults.PLevelForHighlighting = results.PLevelForHighlighting;

                        // MS error scaling is never requested for the logit model, and confidence
                        // limits only for the models not listed below.
                        if (results.ScaleMSErrorTo1 && specs.SelectedNonlinearMethod != NonlinearMethods.scNlnLogisticRegression)
                        {
                            nonlinearResults.ScaleMSErrorTo1 = 1;
                        }

                        // Alpha for limits is set only for custom user functions and logit.
                        if (specs.SelectedNonlinearMethod != NonlinearMethods.scNlnProbitRegression &&
                            specs.SelectedNonlinearMethod != NonlinearMethods.scNlnExponentialGrowthRegression &&
                            specs.SelectedNonlinearMethod != NonlinearMethods.scNlnPiecewiseLinearRegression)
                        {
                            nonlinearResults.AlphaForLimits = results.AlphaForLimits;
                        }

                        if (results.CovariancesAndCorrelationsOfParameters)
                        {
                            // A failure to produce the covariance table is ignored so that the
                            // remaining results still appear.
                            try
                            {
                                pResultsDocs.Add(nonlinearResults.CovariancesAndCorrelationsOfParameters);
                            }
                            catch
                            {

                            }
                        }
                    }

                    // The comparison with the previous model is requested for any method whenever
                    // its flag is set.
                    if (results.DifferenceFromPreviousModel)
                    {
                        pResultsDocs.Add(nonlinearResults.DifferencePreviousModel);
                    }

                    if (results.NormalProbabilityPlotOfResiduals)
                    {
                        pResultsDocs.Add(nonlinearResults.NormalProbabilityPlotOfResiduals);
                    }

                    // The classification table is requested whenever its flag is set, whatever the
                    // method.
                    if (results.ClassificationOfCasesAndOddsRatio)
                    {
                        pResultsDocs.Add(nonlinearResults.ClassificationOfCasesAndOddsRatio);
                    }

                    if (results.SavePredictedAndResiduals)
                    {
                        // As on the least-squares path, the names are turned into a macro string
                        // right before the save is requested.
                        nonlinearResults.ResultsVariables = VariableNamesToMacroString(results.ResultVars, DataMiner, pThisNode);
                        pResultsDocs.Add(nonlinearResults.SavePredictedAndResiduals);
                    }

                    if (results.HistogramOfResiduals)
                    {
                        pResultsDocs.Add(nonlinearResults.HistogramOfResiduals);
                    }

                    if (results.HalfNormalProbabilityPlotOfResiduals)
                    {
                        pResultsDocs.Add(nonlinearResults.HalfNormalProbabilityPlotOfResiduals);
                    }

                    if (results.ScatterplotOfPredictedVsObserved)
                    {
                        pResultsDocs.Add(nonlinearResults.ScatterplotOfPredictedVsObserved);
                    }

                    if (results.ScatterplotOfPredictedVsResiduals)
                    {
                        pResultsDocs.Add(nonlinearResults.ScatterplotOfPredictedVsResiduals);
                    }

                    if (results.MeansAndStandardDeviations)
                    {
                        pResultsDocs.Add(nonlinearResults.MeansAndStandardDeviations);
                    }

                    if (results.ScatterplotMatrix && !string.IsNullOrEmpty(results.MatrixVariables))
                    {
                        // The matrix variables replace the save variables, which have already been
                        // used above.
                        nonlinearResults.ResultsVariables = results.MatrixVariables;
                        pResultsDocs.Add(nonlinearResults.ScatterplotMatrix);
                    }

                    if (results.BoxWhiskerPlot && !string.IsNullOrEmpty(results.VariablesForBoxWhiskerPlot))
                    {
                        // Box plot variables are set last, after every other document that reads
                        // ResultsVariables.
                        nonlinearResults.ResultsVariables = results.VariablesForBoxWhiskerPlot;
                        if (results.BoxWhiskerTypeIndex > 0)
                        {
                            // A type index of 0 keeps the default type, as on the least-squares
                            // path.
                            nonlinearResults.ResultsOption = results.BoxWhiskerTypeIndex;
                        }
                        pResultsDocs.Add(nonlinearResults.BoxWhiskerPlot);
                    }
                }

                // Keeps the analysis alive through all the result document calls above, before the
                // finally block forces a collection.
                GC.KeepAlive(analysis);
            }
            catch (Exception ex)
            {
                // Any failure is shown as a message; documents added before it stay in
                // pResultsDocs, and ppOutputData keeps any value already set.
                ModelBase.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Releases the COM objects from this run, including any finalizable wrappers,
                // before returning to the data miner.
                GC.Collect();
                // Waiting for the finalizers lets any pending AnalysisWrapper finalizers unwind
                // their analyses before the node returns.
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion NODE EXECUTION
    }
}
