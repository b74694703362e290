/*
 * Implements a data-mining node that sets up and runs a generalized linear model factorial ANOVA
 * through the host application's GLZ analysis, and exposes it to COM under a fixed class id. The
 * node's settings live in a GLZFactorialANOVA view-model reached through Parameters. Edit shows a
 * modal view on a copy of it, and the button, variable-selection and offset handlers check choices
 * and write them into the parameters passed with each event. ExecuteModelBase later reads the
 * stored settings and drives the analysis through three stages in a fixed order: startup
 * (distribution and link), specifications (variables, coding, model building, cross-validation,
 * syntax edits) and results, each reached by a Run call. Chosen result documents go into the
 * results collection, predicted values may become the downstream output, and a PMML node may be
 * built from the generated model code.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;

using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Support;
using GeneralizedLinearModels = AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;


namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no automatically generated class interface; the CLSID
    /// property below repeats the same GUID as a string.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a200-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLZFactorialANOVA : DataMinerModelBase, IModelUnitTesting, IDMNode, IGLZModel
    {
        #region Properties

        /// <summary>
        /// Typed view of the base class's _Parameters that hides the base member with new. The
        /// getter casts, so it throws InvalidCastException if the stored object is another
        /// view-model type.
        /// </summary>
        private new GeneralizedLinearModels.GLZFactorialANOVA Parameters
        {
            get { return (GeneralizedLinearModels.GLZFactorialANOVA)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a newly built default settings object on every read, so callers never share an
        /// instance through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new GeneralizedLinearModels.GLZFactorialANOVA(); }
        }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// Same GUID as the Guid attribute on the class, written in braces; the two must be kept
        /// identical.
        /// </summary>
        public string CLSID { get { return "{c9e2a200-3d45-11d4-9ff4-00c04fa0d540}"; } }

        #endregion


        #region Event-Handlers

        /// <summary>
        /// Lets the user pick a single offset variable, rejects one that is already a predictor,
        /// and stores the choice by column name.
        /// </summary>
        public void event_Offset(object sender, EventArgs e)
        {
            // Nothing happens unless the node has at least one input data source, because there is
            // no spreadsheet to choose columns from.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                GeneralizedLinearModels.GLZFactorialANOVA Parameters = (GeneralizedLinearModels.GLZFactorialANOVA)((ViewModelEventArgs)e).Parameters;
                bool isStringArray;
                InputSpreadsheet ispreadSheet;
                // Reads the column layout of the first input. A null result is raised as a COM
                // E_FAIL exception, not shown as a message box.
                ispreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isStringArray);
                if (ispreadSheet == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                // The current offset (a name or null) seeds the dialog and, passed by ref,
                // receives the new selection.
                object offsetVar = Parameters.Specifications.OffsetVariable;
                int[] PredictorInt = null;
                int[] responseVarInt = null;
                // Both lists are parsed before the dialog opens. A malformed variable string ends
                // the handler with a message and leaves the offset unchanged.
                try
                {
                    PredictorInt = VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString);
                    responseVarInt = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
                }
                catch (Exception exp)
                {
                    ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, exp.Message));
                    return;
                }
                // The native dialog is parented to the handle of the WPF window that contains the
                // clicked control.
                IntPtr Handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Returns true only when the user accepts. On cancel the stored offset stays as it
                // was.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)Handle, 1, null, Resource.ID_VARIABLESELECTION_OFFSET, Resource.ID_OFFSETVARIABLE, 2, 0, 1, ref offsetVar))
                {
                    if (offsetVar != null)
                    {
                        int[] newvarInt = SupportFunctions.ConvertToArray<int>(offsetVar);
                        // An accepted but empty selection clears the offset.
                        if (newvarInt.Length < 1)
                        {
                            Parameters.Specifications.OffsetVariable = null;
                            return;
                        }
                        // Only the first selected index is checked. The response list is consulted
                        // only when PredictorInt is null, because that check sits in the else
                        // branch. Example: offset selection {4} with predictors {2, 4} shows the
                        // error and keeps the old offset.
                        if (PredictorInt != null)
                        {
                            if (PredictorInt.Contains(newvarInt[0]))
                            {
                                ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                return;
                            }
                        }
                        else if (responseVarInt != null)
                        {
                            if (responseVarInt.Contains(newvarInt[0]))
                            {
                                ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                return;
                            }
                        }

                        newvarInt = SupportFunctions.ConvertToArray<int>(offsetVar);
                        // The first index is mapped to its column name. Offsets are stored by
                        // name, and ExecuteModelBase maps the name back to an index before passing
                        // it to the analysis.
                        Parameters.Specifications.OffsetVariable = VariableIndexesToVariableNames(newvarInt, ispreadSheet).GetValue(0).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the between-effects dialog modally over the current window. The dialog is bound
        /// directly to the same parameters object, so its edits land there without a copy. If the
        /// spreadsheet is missing, the title simply lacks the sheet name.
        /// </summary>
        public void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
            GeneralizedLinearModels.GLZFactorialANOVA Parameters = (GeneralizedLinearModels.GLZFactorialANOVA)((ViewModelEventArgs)e).Parameters;
            Window thisWindow = FindParent<Window>((FrameworkElement)sender);
            bool isStringArray;
            InputSpreadsheet ispreadSheet;
            ispreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isStringArray);
            GLMFactorialBetweenEffectDailog betweenEffectDlg = new GLMFactorialBetweenEffectDailog();
            betweenEffectDlg.Title = Resource.ID_GLZBETWEENEFFECTS + (ispreadSheet != null ? ispreadSheet.Name : "");
            betweenEffectDlg.DataContext = Parameters;
            betweenEffectDlg.Owner = thisWindow;
            betweenEffectDlg.ShowDialog();
        }

        /// <summary>
        /// Checks the design degree, builds the custom design string and closes the settings window
        /// with DialogResult true when the degree is valid.
        /// </summary>
        public void event_OkButton(object sender, EventArgs e)
        {
            GeneralizedLinearModels.GLZFactorialANOVA Parameters = (GeneralizedLinearModels.GLZFactorialANOVA)((ViewModelEventArgs)e).Parameters;
            Window thisWindow = FindParent<Window>((FrameworkElement)sender);
            // SecondVariablesCount is the number of selected factors, and MethodDegree may not
            // exceed it.
            int integer = Parameters.Specifications.SecondVariablesCount;
            if (Parameters.Specifications.CustomDesign)
            {
                Parameters.Specifications.CustomDesign = false;
                // Rebuilds the custom design string by turning '+' separators into '|' and
                // appending '@degree' only when the degree differs from the factor count. Example:
                // display 'A+B+A*B' with 3 factors and degree 2 gives 'A|B|A*B@2'; with degree 3
                // it stays 'A|B|A*B'.
                string str = Parameters.Specifications.BetweenEffectDisplay.Replace('+', '|');
                if (Parameters.Specifications.MethodDegree != integer)
                {
                    str += ("@" + Parameters.Specifications.MethodDegree.ToString());
                }
                Parameters.Specifications.CustomDesign = true;
                Parameters.Specifications.FactorialBetweenEffectDisplay = str;
            }
            // Example: 2 factors with degree 3 keeps the window open and shows the
            // factorial-degree message followed by 2. If no parent window is found, nothing is
            // closed even when the degree is valid.
            if (integer >= Parameters.Specifications.MethodDegree)
            {
                if (thisWindow != null)
                {
                    thisWindow.DialogResult = true;
                    thisWindow.Close();
                }             
            }
            else
            {
                ModelBase.ShowErrorMessage(string.Format("{0} {1}", Resource.ID_ERRORMSG_FACTORIALDEGREE, integer));
            }
        }

        /// <summary>
        /// Runs the variable-selection dialog for the response, the factors and, for categorical
        /// distributions, a count variable. The dialog repeats until the selection is acceptable or
        /// the user cancels.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            GLZFactorialANOVASpecifications Specifications = (GLZFactorialANOVASpecifications)e.Parameters;
            bool isStringArray = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet ispreadSheet;
                try
                {
                    ispreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isStringArray);
                }
                catch (Exception)
                {
                    ispreadSheet = null;
                }
                if (ispreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The column count is the upper limit passed for the factor list.
                int numberOfCols = ispreadSheet.NumberOfVariables;
                // The current strings seed the dialog and receive the user's choices by ref. They
                // are copied into Specifications only after a selection passes the checks below.
                object respVar = Specifications.FirstVariableString;
                object factorvar = Specifications.SecondVariableString;
                object countvar = Specifications.FourthVariableString;
                WindowInteropHelper handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));

                // Codes 3 to 5 map to binomial, multinomial and ordinal in ExecuteModelBase. Only
                // these get the third list for a count variable.
                if ((Specifications.DistributionType >= 3) && (Specifications.DistributionType <= 5))
                {
                    // VarSelDialog3 returns false on cancel, which ends the loop with
                    // Specifications untouched. An accepted but invalid selection reopens the
                    // dialog, seeded with the values just chosen.
                    while (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)handle.Handle,
                              (int)FLAGFOR_VARIABLE_DIALOG,
                              false,  // support multiple source
                              null, // init data value
                              Resource.ID_VARIABLESELECTION_TITLE,
                              Resource.ID_VARIABLESELECTION_DEPVARIABLE,
                              1,
                              1,
                              1,
                              ref respVar,
                              Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                              1,
                              2,
                              numberOfCols, ref factorvar,
                              Resource.ID_VARIABLESELECTION_FIRST_COUNT,
                              2,
                              0,
                              1,
                              ref countvar))
                    {
                        // Needs a response and at least two factors. On success the display and
                        // design are reset to the default, whose degree equals the factor count.
                        // Example: three factors give MethodDegree 3.
                        if ((respVar != null) && NumberOfVariablesSpecifiedBy(factorvar) > 1)
                        {
                            Specifications.ResetDisplayOnVariableSelection();
                            Specifications.DefaultDesign = true;
                            Specifications.CustomDesign = false;
                            Specifications.FirstVariableString = respVar as String;
                            Specifications.SecondVariableString = factorvar as String;
                            Specifications.FourthVariableString = countvar as String;
                            Specifications.MethodDegree = NumberOfVariablesSpecifiedBy(factorvar);
                            // Binomial coding is taken from the first column of the parsed
                            // response list, passing "*" as its last argument. Indexing [0] needs
                            // at least one parsed index.
                            Specifications.SetBinomialCode(ispreadSheet, VariablesStringToIntegerArray(respVar as string)[0], "*");
                            break;
                        }
                    }
                }
                else
                {
                    // Non-categorical distributions use the two-list dialog with no count
                    // variable, so FourthVariableString keeps its previous value.
                    while (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)handle.Handle,
                              (int)FLAGFOR_VARIABLE_DIALOG,
                              false,  // support multiple source
                              null, // init data value
                              Resource.ID_VARIABLESELECTION_TITLE,
                              Resource.ID_VARIABLESELECTION_DEPVARIABLE,
                              2,
                              1,
                              1,
                              ref respVar,
                              Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                              1,
                              2,
                              numberOfCols, ref factorvar))
                    {
                        int nLevels;
                        nLevels = NumberOfVariablesSpecifiedBy(factorvar);
                        // Needs at least two factors and at least one response; otherwise the
                        // dialog is shown again.
                        if (nLevels >= 2 && NumberOfVariablesSpecifiedBy(respVar) >= 1)
                        {
                            Specifications.ResetDisplayOnVariableSelection();
                            Specifications.DefaultDesign = true;
                            Specifications.CustomDesign = false;
                            Specifications.FirstVariableString = respVar as String;
                            Specifications.SecondVariableString = factorvar as String;
                            Specifications.MethodDegree = nLevels;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the owning window with DialogResult false, which makes Edit discard its working
        /// copy.
        /// </summary>
        public void event_CancelButton(object sender, EventArgs e)
        {
            Window thisWindow = FindParent<Window>((FrameworkElement)sender);
            if (thisWindow != null)
            {
                thisWindow.DialogResult = false;
                thisWindow.Close();
            }
        }

        public void event_SetReferenceLevel(object sender, EventArgs e)
        {
        }

        public void event_SetScaleParams(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the node's settings view on a copy of the parameters, so cancelling the dialog
        /// discards every change made in it.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            GeneralizedLinearModels.GLZFactorialANOVA parameters = (GeneralizedLinearModels.GLZFactorialANOVA)(Parameters.CreateCopy());
            parameters.WireCommands(this);
            View.GLZFactorialANOVA view = new View.GLZFactorialANOVA();
            view.DataContext = parameters;
            // A null or false result counts as cancel: nothing is written back and both out flags
            // stay false.
            bool? viewResult = view.ShowDialog(HWNDParent, this);

            if (viewResult.HasValue &&
                viewResult.Value)
            {
                // The view's DataContext, the edited copy, replaces the stored parameters. Both
                // flags report that the node and its output changed.
                Parameters = (GeneralizedLinearModels.GLZFactorialANOVA)(view.DataContext);
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Reads the stored settings and drives the GLZ analysis from startup to results, adding
        /// chosen documents to pResultsDocs and, if requested, returning predicted values as the
        /// output data.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // The input must be an array. Anything else returns with no output and no analysis
            // started.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor input = null;

            // An input is taken only from a one-element array, read at its lower bound so
            // non-zero-based arrays also work. With any other length, input stays null and the
            // analysis is opened with null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            // Opens the GLZ analysis on the input. Its Dialog property changes type as each Run
            // advances it: first startup, then specifications, then results.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scGLZ, input);

            STAVGLZ.GLZStartup startupDlg = (STAVGLZ.GLZStartup)analysis.Dialog;

            #region  Distribution

            // Maps stored codes 0 to 8 onto the engine's distributions, and any other code leaves
            // the startup default. Tweedie (7) and negative binomial (8) also pass their extra
            // parameter.
            if (Parameters.Specifications.DistributionType == 0)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdNormal;
            }
            else if (Parameters.Specifications.DistributionType == 1)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdPoisson;
            }
            else if (Parameters.Specifications.DistributionType == 2)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdGamma;
            }
            else if (Parameters.Specifications.DistributionType == 3)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdBinomial;
            }
            else if (Parameters.Specifications.DistributionType == 4)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdMultinomial;
            }
            else if (Parameters.Specifications.DistributionType == 5)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdOrdinal;
            }
            else if (Parameters.Specifications.DistributionType == 6)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdInverseGaussian;
            }
            else if (Parameters.Specifications.DistributionType == 7)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdTweedie;
                startupDlg.TweedieParameter = Parameters.Specifications.TweedieParameter;
            }
            else if (Parameters.Specifications.DistributionType == 8)
            {
                startupDlg.Distribution = STAVGLZ.GlzDistributions.zdNegativeBinomial;
                startupDlg.DispersionParameter = Parameters.Specifications.DispersionParameter;
            }

            #endregion

            #region  Link Function

            // The allowed link choices depend on the distribution family. Codes outside 3 to 5
            // accept identity, power and log; codes 3 to 5 accept logit, probit, complementary
            // log-log and generalized logit. A link code with no match leaves the default.
            if (((Parameters.Specifications.DistributionType < 3) || (Parameters.Specifications.DistributionType > 5)))
            {
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgIdentity;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgPower;
                    // A power link with a parameter of exactly 0.0 stops the run with E_FAIL
                    // before the analysis advances.
                    if (Parameters.Specifications.PowerParameter == 0.0)
                    {
                        throw new COMException(ErrorMessages.ERROR_POWERPARAM, ComExceptionCodes.E_FAIL);
                    }
                    startupDlg.PowerParameter = Parameters.Specifications.PowerParameter;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgLog;
                }
            }
            else
            {
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgLogit;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgProbit;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgCLogLog;
                }
                if (Parameters.Specifications.LinkFunction == 3)
                {
                    startupDlg.LinkFunction = STAVGLZ.GlzLinkFunctions.zlgGeneralizedLogit;
                }
            }

            #endregion

            // The first Run moves from the startup stage to the specifications stage that the cast
            // below expects.
            analysis.Run();
            string response;

            // The variables string joins the response, the factors and, for categorical
            // distributions, the count variable with ' | '. Example: '1', '2-3' and '4' give '1 |
            // 2-3 | 4'; without a count the result is '1 | 2-3 ' with a trailing space.
            if (((Parameters.Specifications.DistributionType >= 3) && (Parameters.Specifications.DistributionType <= 5)))
            {
                response = String.Format("{0} | {1} | {2}", (object)Parameters.Specifications.FirstVariableString, (object)Parameters.Specifications.SecondVariableString, (object)Parameters.Specifications.FourthVariableString);
            }
            else
            {
                response = String.Format("{0} | {1} ", (object)Parameters.Specifications.FirstVariableString, (object)Parameters.Specifications.SecondVariableString);
            }

            // The rest runs only when the input lists continuous dependents or exactly one
            // response is selected. Otherwise the method produces no output and only performs the
            // garbage collection at the end.
            if (input.ContinuousDependentVariablesString.Length > 0 || Parameters.Specifications.FirstVariablesCount == 1)
            {
                STAVGLZ.GLZSpecifications GLZFactorialDlg = (STAVGLZ.GLZSpecifications)analysis.Dialog;

                #region Add Case Weight & Selection Condition

                // Case weights and selection conditions are applied before the variables are set,
                // each following the reuse-previous-selection flag.
                CaseWeight(analysis, DataMiner, pThisNode, input, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, input, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                #endregion

                #region Set Variables

                GLZFactorialDlg.Variables = response;
                // Response and factor codes are sent only when present; null leaves them unset on
                // the dialog.
                if (Parameters.Specifications.FirstVariableCode != null)
                {
                    GLZFactorialDlg.ResponseCodes = Parameters.Specifications.FirstVariableCode;
                }
                if (Parameters.Specifications.SecondVariableCode != null)
                {
                    GLZFactorialDlg.FactorCodes = Parameters.Specifications.SecondVariableCode;
                }
                #endregion

                #region Set parameters to use diffent defintion of dummy variables

                // The coding flags are checked in the order sigma-restricted (1),
                // overparameterized (0), reference (2). If several are set, the last match wins,
                // so Ref overrides the others.
                if ((Parameters.Specifications.SigmaRestricted))
                {
                    GLZFactorialDlg.SigmaRestricted = 1;
                }
                if ((Parameters.Specifications.Overparameterized))
                {
                    GLZFactorialDlg.SigmaRestricted = 0;
                }
                if ((Parameters.Specifications.Ref))
                {
                    GLZFactorialDlg.SigmaRestricted = 2;
                }
                // No-intercept is never requested for the ordinal distribution (code 5).
                if ((Parameters.Specifications.Nointercept && (Parameters.Specifications.DistributionType != 5)))
                {
                    GLZFactorialDlg.NoIntercept = 1;
                }

                #endregion

                GLZFactorialDlg.SweepDelta = Parameters.Specifications.SweepDelta;
                GLZFactorialDlg.MaximumNumberOfIterations = Parameters.Specifications.MaxIterations;
                GLZFactorialDlg.ConvergenceDelta = Parameters.Specifications.Converge;
                // Asking for all effects also clears Results.ModelBuilding on the stored
                // parameters. The model-building document is then not added later in this run and
                // stays off afterwards.
                if ((Parameters.Specifications.Alleffects))
                {
                    GLZFactorialDlg.RegressionAllEffectsIncluded = 1;
                    if ((Parameters.Results.ModelBuilding))
                    {
                        Parameters.Results.ModelBuilding = false;
                    }
                }
                if ((Parameters.Specifications.ForwardEntry))
                {
                    GLZFactorialDlg.ForwardEntryRegression = 1;
                }
                if ((Parameters.Specifications.BackwardStepwise))
                {
                    GLZFactorialDlg.BackwardStepwiseRegression = 1;
                }
                if ((Parameters.Specifications.BackwardRemoval))
                {
                    GLZFactorialDlg.BackwardRemovalRegression = 1;
                }
                if ((Parameters.Specifications.ForwardStepwise))
                {
                    GLZFactorialDlg.ForwardStepwiseRegression = 1;
                }
                // Enter and remove probabilities and the step limit are sent only when one of the
                // four stepwise methods is on.
                if (((Parameters.Specifications.ForwardStepwise) ||
                     (Parameters.Specifications.BackwardStepwise) ||
                     (Parameters.Specifications.ForwardEntry) ||
                     (Parameters.Specifications.BackwardRemoval)))
                {
                    GLZFactorialDlg.ProbabilityToEnterInStepwse = Parameters.Specifications.P1Enter;
                    GLZFactorialDlg.ProbabilityToRemoveInStepwse = Parameters.Specifications.P2Remove;
                    GLZFactorialDlg.MaximumNumberOfStepsInStepwise = Parameters.Specifications.MaxSteps;
                }
                // Subset count and ranking criteria are sent only for best-subsets regression.
                if ((Parameters.Specifications.BestSubset))
                {
                    GLZFactorialDlg.BestsubsetsRegression = 1;
                    GLZFactorialDlg.NumberOfSubsetsToDisplay = Parameters.Specifications.MaxSubset;
                    if ((Parameters.Specifications.Likelihood))
                    {
                        GLZFactorialDlg.LikelihoodForBestSubsets = 1;
                    }
                    if ((Parameters.Specifications.LikelihoodScore))
                    {
                        GLZFactorialDlg.LikelihoodScoreForBestSubsets = 1;
                    }
                    if ((Parameters.Specifications.AkaikeIC))
                    {
                        GLZFactorialDlg.AkaikeICForBestSubsets = 1;
                    }
                }

                bool isStringArray = false;
                // The structure of the first input is needed both for cross-validation coding and
                // for mapping the offset name back to an index.
                InputSpreadsheet ispreadSheet = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out isStringArray);
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                    {
                        // The test-sample settings receive this node before the cross-validation
                        // code is built from the spreadsheet.
                        Parameters.Specifications.TestSample.SetParametersObject(this);
                        GLZFactorialDlg.CrossValidation = Parameters.Specifications.GetCrossValidationCode(ispreadSheet, true);
                    }
                }

                // The stored offset name is turned back into an index list. Any failure in that
                // mapping is ignored and the offset is left unset.
                if (Parameters.Specifications.OffsetVariable != null)
                {
                    try
                    {
                        string[] respVar = new string[] { Parameters.Specifications.OffsetVariable };
                        GLZFactorialDlg.OffsetVariable = VariableNamesToVariableIndexes(respVar, ispreadSheet);
                    }
                    catch (Exception) { }
                }

                // Syntax edits run after all dialog properties are set, and each takes the current
                // AnalysisSyntax and returns a changed one. Code 0 applies the factorial design
                // string built by event_OkButton.
                GLZFactorialDlg.AnalysisSyntax = Parameters.Specifications.ModifySyntax(0, GLZFactorialDlg.AnalysisSyntax, Parameters.Specifications.FactorialBetweenEffectDisplay);

                if ((Parameters.Specifications.ForwardStepwise) ||
                    (Parameters.Specifications.BackwardStepwise) ||
                    (Parameters.Specifications.ForwardEntry) ||
                    (Parameters.Specifications.BackwardRemoval))
                {
                    // Codes 2, 3 and 4 are applied only for values that differ from 0.05, 0.05 and
                    // 100, and code 1 only when MaxSubset differs from 200. These edits pass
                    // BetweenEffectDisplay rather than the factorial design string.
                    if (Parameters.Specifications.P1Enter != 0.05)
                    {
                        GLZFactorialDlg.AnalysisSyntax = Parameters.Specifications.ModifySyntax(2, GLZFactorialDlg.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                    if (Parameters.Specifications.P2Remove != 0.05)
                    {
                        GLZFactorialDlg.AnalysisSyntax = Parameters.Specifications.ModifySyntax(3, GLZFactorialDlg.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                    if (Parameters.Specifications.MaxSteps != 100)
                    {
                        GLZFactorialDlg.AnalysisSyntax = Parameters.Specifications.ModifySyntax(4, GLZFactorialDlg.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                }
                if ((Parameters.Specifications.BestSubset) && (Parameters.Specifications.MaxSubset != 200))
                {
                    GLZFactorialDlg.AnalysisSyntax = Parameters.Specifications.ModifySyntax(1, GLZFactorialDlg.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                }


                // The second Run advances to the results stage, which all outputs below are read
                // from.
                analysis.Run();

                STAVGLZ.GLZResults GLZFactorialRes = (STAVGLZ.GLZResults)analysis.Dialog;
                // Highlighting and confidence levels are set before any result document is
                // fetched.
                GLZFactorialRes.PLevelForHighlighting = Parameters.Results.SignLev;
                GLZFactorialRes.PForConfidenceLimits = Parameters.Results.ConfLimit;
                if ((Parameters.Results.Estimates))
                {
                    pResultsDocs.Add(GLZFactorialRes.ParameterEstimates);
                }
                if ((Parameters.Results.ModelBuilding))
                {
                    pResultsDocs.Add(GLZFactorialRes.ModelBuilding);
                }
                // The summary and likelihood-ratio documents are wrapped so that a failure to
                // produce one is ignored and the remaining outputs are still collected.
                if ((Parameters.Results.SummaryofAllEffects))
                {
                    try
                    {
                        pResultsDocs.Add(GLZFactorialRes.SummaryOfAllEffects);
                    }
                    catch { }
                }

                if ((Parameters.Results.Type1LRTest))
                {
                    try
                    {
                        pResultsDocs.Add(GLZFactorialRes.Type1LRTest);
                    }
                    catch { }
                }

                if ((Parameters.Results.Type3LRTest))
                {
                    try
                    {
                        pResultsDocs.Add(GLZFactorialRes.Type3LRTest);
                    }
                    catch { }
                }
                if ((Parameters.Results.IterResults))
                {
                    pResultsDocs.Add(GLZFactorialRes.IterationHistory);
                }
                if ((Parameters.Results.DesignTerm))
                {
                    pResultsDocs.Add(GLZFactorialRes.DescriptiveDesignTerm);
                }
                if ((Parameters.Results.VCMatrix))
                {
                    pResultsDocs.Add(GLZFactorialRes.EstimatedVariancesCovariances);
                }
                if ((Parameters.Results.CorrMatrix))
                {
                    pResultsDocs.Add(GLZFactorialRes.EstimatedCorrelations);
                }
                // Hosmer-Lemeshow groups apply only to the binomial distribution (code 3).
                if ((Parameters.Specifications.DistributionType == 3))
                {
                    GLZFactorialRes.HosmerLemeshowGroups = (double)Parameters.Results.HLGroups;
                }
                // The sample choices for results are set only when a test sample exists and is
                // switched on.
                if (Parameters.Specifications.TestSample != null)
                {
                    if (Parameters.Specifications.TestSample.StatusOn)
                    {
                        if (Parameters.Results.Analysis)
                        {
                            GLZFactorialRes.AnalysisSample = 1;
                        }
                        if (Parameters.Results.CrossVal)
                        {
                            GLZFactorialRes.CrossValidationSample = 1;
                        }
                        if (Parameters.Results.Both)
                        {
                            GLZFactorialRes.AnalysisAndCrossValidationSamples = 1;
                        }
                    }
                }
                // Aggregation is allowed for binomial, multinomial and ordinal. Overdispersion is
                // also allowed for Poisson (code 1).
                if ((Parameters.Specifications.DistributionType == 1) ||
                    (Parameters.Specifications.DistributionType == 3) ||
                    (Parameters.Specifications.DistributionType == 4) ||
                    (Parameters.Specifications.DistributionType == 5))
                {
                    if ((Parameters.Results.Aggregation) && (Parameters.Specifications.DistributionType != 1))
                    {
                        GLZFactorialRes.Aggregation = 1;
                        if ((Parameters.Results.AggregationData))
                        {
                            pResultsDocs.Add(GLZFactorialRes.AggregData);
                        }
                    }
                    if ((Parameters.Results.Overdispersion))
                    {
                        GLZFactorialRes.Overdispersion = 1;
                        if ((Parameters.Results.PearsonChiSqu))
                        {
                            GLZFactorialRes.OverdispersionFromPearsonChi2 = 1;
                        }
                        if ((Parameters.Results.Deviance))
                        {
                            GLZFactorialRes.OverdispersionFromDeviance = 1;
                        }
                    }
                }
                if ((Parameters.Results.GoodnessOfFit))
                {
                    pResultsDocs.Add(GLZFactorialRes.GoodnessOfFit);
                }
                if ((Parameters.Results.RawData))
                {
                    pResultsDocs.Add(GLZFactorialRes.RawData);
                }
                if ((Parameters.Results.CellStatistics))
                {
                    pResultsDocs.Add(GLZFactorialRes.DescriptiveCellStatistics);
                }
                if ((Parameters.Results.ConfIntervals))
                {
                    pResultsDocs.Add(GLZFactorialRes.ConfIntervals);
                }
                GLZFactorialRes.NumberOfCategoriesForHistograms = Parameters.Results.NumberOfCategoriesForHistograms;
                if ((Parameters.Results.BasicResidual))
                {
                    pResultsDocs.Add(GLZFactorialRes.BasicResiduals);
                }
                // Predicted values are read once and reused: as the downstream document when the
                // output type asks for them, and as a result document when that option is on.
                // Either reason alone causes the read.
                if ((Parameters.Results.SpreadSheetPredictedValues) || (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues))
                {
                    Object predVal = GLZFactorialRes.PredictedValues;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = GenerateDownstreamDoc(predVal);
                    }
                    if (Parameters.Results.SpreadSheetPredictedValues)
                    {
                        pResultsDocs.Add(predVal);
                    }
                    predVal = null;
                }
                if ((Parameters.Results.StdResiduals))
                {
                    pResultsDocs.Add(GLZFactorialRes.StdResiduals);
                }
                if ((Parameters.Results.OtherObsStats))
                {
                    pResultsDocs.Add(GLZFactorialRes.OtherObsStats);
                }
                // Classification tables are added only for codes 3 to 5, and lift and ROC charts
                // only when the specification reports a binomial response.
                if ((Parameters.Results.ClassificationOfCasesAndOddsRatio))
                {
                    if ((Parameters.Specifications.DistributionType > 2) && (Parameters.Specifications.DistributionType < 6))
                    {
                        pResultsDocs.Add(GLZFactorialRes.ClassificationOfCasesAndOddsRatio);
                    }
                }
                if ((Parameters.Results.LiftChart))
                {
                    if ((Parameters.Specifications).IsBinomial)
                    {
                        pResultsDocs.Add(GLZFactorialRes.LiftChart);
                    }
                }
                if ((Parameters.Results.ROCCurve))
                {
                    if ((Parameters.Specifications).IsBinomial)
                    {
                        pResultsDocs.Add(GLZFactorialRes.ROCCurve);
                    }
                }
                if ((Parameters.Results).PredictedValues)
                {
                    pResultsDocs.Add(GLZFactorialRes.HistogramPredValues);
                }

                if ((Parameters.Results.PredAndResidual))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsResiduals);
                }
                if ((Parameters.Results.Residuals))
                {
                    pResultsDocs.Add(GLZFactorialRes.HistogramOfResiduals);
                }
                if ((Parameters.Results.ObsPred))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfObservedVsPredicted);
                }
                if ((Parameters.Results.Observedvalues))
                {
                    pResultsDocs.Add(GLZFactorialRes.HistogamOfObserved);
                }
                if ((Parameters.Results.ObsResidual))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfObservedVsResiduals);
                }
                if ((Parameters.Results.PearsonResid))
                {
                    pResultsDocs.Add(GLZFactorialRes.HistogramOfPearsonResiduals);
                }
                if ((Parameters.Results.ResAndCaseNo))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfResualsVsCasenumbers);
                }
                if ((Parameters.Results.PPlotofObs))
                {
                    pResultsDocs.Add(GLZFactorialRes.NormalProbabilityPlotOfObserved);
                }
                if ((Parameters.Results.PPlotoResid))
                {
                    pResultsDocs.Add(GLZFactorialRes.NormalProbabilityPlotOfResiduals);
                }
                if ((Parameters.Results.PredAnPResid))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsPearsonResiduals);
                }
                if ((Parameters.Results.PredAndDResids))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsDeletedResiduals);
                }
                if ((Parameters.Results.ObsAndPResids))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfObservedVsPearsonResiduals);
                }
                if ((Parameters.Results.ObsAndDResids))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotofObservedVsDeletedResiduals);
                }
                if ((Parameters.Results.ResAndPResids))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfResidualsVsPearsonResiduals);
                }
                if ((Parameters.Results.ResAndDResids))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfResidualsVsDeletedResiduals);
                }
                if ((Parameters.Results.PredAndLeverage))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsLeverage);
                }
                if ((Parameters.Results.PredAndUwgtLev))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsUnweightedLeverage);
                }
                if ((Parameters.Results.PredAndDiffXSquare))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsDifferentialChisquare);
                }
                if ((Parameters.Results.LevAndDiffXSquare))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfLeverageVsDifferentialChisquare);
                }
                if ((Parameters.Results.PredamdDiffDev))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsDifferentialDeviance);
                }
                if ((Parameters.Results.LevAndDiffDev))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfLeverageVsDifferentialDeviance);
                }
                if ((Parameters.Results.PredAndCookD))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfPredictedVsCookDistances);
                }
                if ((Parameters.Results.LevAndCookD))
                {
                    pResultsDocs.Add(GLZFactorialRes.ScatterplotOfLeverageVsCookDistances);
                }

                try
                {
                    // Marginal means are skipped for multinomial and ordinal and when no factors
                    // are set. The effect is taken by index from CategoricalProfilerItemSource and
                    // wrapped in double quotes. Any exception, including an index out of range,
                    // silently skips the rest of this block.
                    if ((Parameters.Specifications.DistributionType != 4) && (Parameters.Specifications.DistributionType != 5) && (Parameters.Specifications.SecondVariableString != null))
                    {
                        GLZFactorialRes.set_EffectForMarginalMeans(String.Format("\"{0}\"", Parameters.Specifications.CategoricalProfilerItemSource[Parameters.Results.MeansCategoricalFactorIndex]));
                        if ((Parameters.Results.ShowStdError == false))
                        {
                            GLZFactorialRes.ShowStandardErrors = 0;
                        }
                        if ((Parameters.Results.Observedweighted))
                        {
                            pResultsDocs.Add(GLZFactorialRes.ObservedWeightedMeans);
                        }
                        if ((Parameters.Results.ObservedweightedPlot))
                        {
                            pResultsDocs.Add(GLZFactorialRes.PlotOfObservedWeightedMeans);
                        }
                        if ((Parameters.Results.AllMarginTablesWeighted))
                        {
                            pResultsDocs.Add(GLZFactorialRes.AllMarginalTablesObservedWeighted);
                        }
                        if ((Parameters.Results.Predicted))
                        {
                            pResultsDocs.Add(GLZFactorialRes.PredictedMeans);
                        }
                        if ((Parameters.Results.PredictedPlot))
                        {
                            pResultsDocs.Add(GLZFactorialRes.PlotOfPredictedMeans);
                        }
                        if ((Parameters.Results.AllMarginTablesPredicted))
                        {
                            pResultsDocs.Add(GLZFactorialRes.AllMarginalTablesPredicted);
                        }
                    }
                }
                catch { }

                // Code generators and the PMML node need at least one response variable.
                if ((Parameters.Specifications.FirstVariablesCount > 0))
                {
                    if ((Parameters.Results.PMML))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorPMML);
                    }
                    if ((Parameters.Results.PMML4_2))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorPMML4_2);
                    }
                    if ((Parameters.Results.CPP))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorCLang);
                    }
                    if ((Parameters.Results.CSharp))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorCSharp);
                    }
                    if ((Parameters.Results.Java))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorJava);
                    }
                    if ((Parameters.Results.SAS))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorSAS);
                    }
                    if ((Parameters.Results.SQLCSharp))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorSQL);
                    }
                    if ((Parameters.Results.SVB))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorSVB);
                    }
                    if ((Parameters.Results.UDF))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorUDF);
                    }
                    if ((Parameters.Results.TeraData))
                    {
                        pResultsDocs.Add(GLZFactorialRes.CodeGeneratorTeradata);
                    }
                    // The PMML output is fetched again whether or not the PMML option is on. If it
                    // cannot be produced, no PMML node is created.
                    StaDocuments codePmml = null;
                    try
                    {
                        codePmml = (StaDocuments)(GLZFactorialRes.CodeGeneratorPMML);
                    }
                    catch (Exception)
                    {
                        codePmml = null;
                    }
                    if (codePmml != null)
                    {
                        // The document collection is indexed from 1. The full text of the first
                        // report becomes the content of the new PMML node.
                        Report report = (Report)codePmml[1];
                        report.SelectAll();
                        Object pContentAsPmml = report.SelectionText;
                        CreatePMMLNode(DataMiner, pThisNode, ref pContentAsPmml);
                        // PMML 4.2 is loaded onto that node only for overparameterized coding and
                        // when GenerateLatestPMMLOnThePMMLNode returns true.
                        if (Parameters.Specifications.Overparameterized && Parameters.Specifications.Overparameterized && GenerateLatestPMMLOnThePMMLNode(pThisNode))
                        {
                            LoadPMML4_2(pThisNode, (StaDocuments)GLZFactorialRes.CodeGeneratorPMML4_2, null);
                        }
                    }
                }

                // Keeps the analysis object reachable until all result documents have been taken
                // from it.
                GC.KeepAlive(analysis);
            }
            // Forces a collection and waits for finalizers, so wrappers created during the run are
            // finalized before the method returns. This runs on every path except the early return
            // and thrown exceptions.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

    }
}
