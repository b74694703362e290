/*
 * Runs a generalized linear model multiple regression as a DataMiner analysis node, driving the
 * host's GLZ analysis through its COM dialogs. Edit shows a WPF window bound to a copy of the node
 * parameters and keeps that copy only when the window returns true. While the window is open,
 * event_SelectVariables and event_Offset fill the specification's variable strings and offset name
 * through the host's variable-selection dialogs. ExecuteModelBase then builds the analysis from
 * those stored parameters. It moves the analysis through startup, specification and results stages
 * by calling Run between them, adds each requested output to the results collection, and can
 * return predicted values as the descriptor for downstream nodes.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Newtonsoft.Json;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using STAVGLZ;
using GLZMultipleRegressionSpecifications = AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegressionSpecifications;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Class which implements the GLZ multiple regression node.
    /// </summary>
    [Guid("c9e2a207-3d45-11D4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class GLZMultipleRegression : GeneralizedLinearModelBase, IModelUnitTesting, IDMNode, IGLZModel
    {
        public GLZMultipleRegression() : base()
        {
        }

        #region Properties

        /// <summary>
        /// Typed view over the base-class _Parameters field. The getter casts on every read, so it
        /// throws InvalidCastException if that field holds another parameter type. Edit assigns
        /// through the setter, and ExecuteModelBase and the event handlers read what was stored.
        /// </summary>
        private ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression Parameters
        {
            get { return (ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression)_Parameters; }
            set { _Parameters = value; }
        }

        /// <inheritdoc cref="ModelBase.NewParameters" />
        public override ViewModelMainBase NewParameters
        {
            // Builds a new default parameter object on every access rather than returning a cached
            // one. Callers that keep a reference get their own instance.
            get { return new ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression(); }
        }

        /// <inheritdoc cref="IDMNode.Placement" />
        public DMNodePlacement Placement
        {
            // Places the node among the analysis nodes in the DataMiner workspace.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <inheritdoc cref="IDMNode.CLSID" />
        /// <summary>
        /// This is the ClassID used to register for the DataMiner extension
        /// </summary>
        public string CLSID
        {
            // Repeats the Guid attribute on this class in braced form, differing only in letter
            // case. The two values identify the same class.
            get { return "{c9e2a207-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        #region Events

        /// <inheritdoc cref="ModelBase.event_Offset" />
        public void event_Offset(object sender, EventArgs e)
        {
            // Does nothing when the node has no input data source, because the dialog below needs
            // the input spreadsheet's variable list.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The event arguments must be ViewModelEventArgs carrying this node's parameter
                // type; otherwise the casts throw.
                ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression pl = (ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression)((ViewModelEventArgs)e).Parameters;
                bool Filtered = false;
                // Reads the structure of the first input; the filtered flag is not used here. A
                // null structure ends the handler with a COMException instead of a message box.
                InputSpreadsheet inputDataSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out Filtered);
                if (inputDataSheet == null)
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

                // The stored offset is passed in as the dialog's initial selection and receives
                // the user's choice through the ref argument.
                object offset = pl.Specifications.OffsetVariable;
                int[] independentVarsSelectedIndexes = null;
                int[] dependentVarsSelectedIndexes = null;
                // Both variable strings are parsed before the dialog opens, so a malformed stored
                // selection shows an error and returns without showing the offset dialog. Either
                // array can stay null, and the checks below allow for that.
                try
                {
                    independentVarsSelectedIndexes = VariablesStringToIntegerArray(pl.Specifications.ThirdVariableString);
                    dependentVarsSelectedIndexes = VariablesStringToIntegerArray(pl.Specifications.FirstVariableString);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage($"{Resource.INVALID_VARIABLE_SELECTION}\n{ex.Message}");
                    return;
                }
                // The sender must be a FrameworkElement inside a WPF Window. That window's handle
                // becomes the owner of the native dialog.
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // Returns true only when the user confirms. On cancel the stored offset is left as
                // it was.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, hWnd.ToInt32(), 1, null, 
                    Resource.ID_VARIABLESELECTION_OFFSET, Resource.ID_OFFSETVARIABLE, 2, 0, 1, 
                    ref offset))
                {
                    if (offset != null)
                    {
                        // An empty selection means the user cleared the offset, so the stored name
                        // is reset to null and nothing else runs.
                        int[] offestIndex = offset.ConvertToArray<int>();
                        if (offestIndex.Length < 1)
                        {
                            pl.Specifications.OffsetVariable = null;
                            return;
                        }
                        else
                        {
                            // Only the first selected index is compared. The dependent indexes are
                            // consulted only when no predictor array was parsed. A match shows the
                            // same message in both cases and leaves the stored offset unchanged.
                            if (independentVarsSelectedIndexes != null)
                            {
                                if (independentVarsSelectedIndexes.Contains(offestIndex[0]))
                                {
                                    ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                    return;
                                }
                            }
                            else
                            {
                                if (dependentVarsSelectedIndexes != null)
                                {
                                    if (dependentVarsSelectedIndexes.Contains(offestIndex[0]))
                                    {
                                        ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                        return;
                                    }
                                }

                            }
                        }

                        // Maps the first selected index to its variable name in the input
                        // spreadsheet. Only one offset name is ever stored, and ExecuteModelBase
                        // turns it back into an index.
                        offestIndex = offset.ConvertToArray<int>();
                        pl.Specifications.OffsetVariable = VariableIndexesToVariableNames(offestIndex, inputDataSheet)
                            .GetValue(0).ToString();
                    }
                }
            }
        }

        /// <inheritdoc cref="ModelBase.event_SelectVariables" />
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Variable selection for the main model. Seeds the dialog with the current strings and
            // writes them back to the specifications only when the user confirms.
            GLZMultipleRegressionSpecifications spec = (GLZMultipleRegressionSpecifications)e.Parameters;
            bool filtered = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Any failure while reading the input structure is turned into a null, so the user
                // sees one error message instead of an exception.
                InputSpreadsheet inputDataSheet = null;
                try
                {
                    inputDataSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out filtered);
                }
                catch (Exception)
                {
                    inputDataSheet = null;
                }

                if (inputDataSheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count is passed as the maximum number of predictors the user may
                // pick.
                int nVars = inputDataSheet.NumberOfVariables;
                // These locals are updated in place by the dialogs through ref arguments, so a
                // rejected selection is shown again when the dialog reopens.
                object DependentVarValue = spec.FirstVariableString;
                object firstContinousPredictorValue = spec.ThirdVariableString;
                object SecondContinousPredictorValue = spec.FourthVariableString;
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Distribution codes 3 to 5 map to binomial, multinomial and ordinal multinomial
                // in ExecuteModelBase. Only they get the three-list dialog, which also collects
                // the FourthVariableString selection.
                if (spec.DistributionType >= 3 && spec.DistributionType <= 5)
                {
                    // Reopens the dialog until a dependent variable is chosen and
                    // NumberOfVariablesSpecifiedBy reports more than one for the predictor
                    // selection. For example, confirming with one predictor saves nothing and
                    // shows the dialog again with that choice. Cancel returns at once.
                    do
                    {
                        if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, hWnd.ToInt32(), FLAGFOR_VARIABLE_DIALOG, false, null,
                            Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_DEPVARIABLE, 1, 1, 1, ref DependentVarValue,
                            Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 2, nVars, ref firstContinousPredictorValue,
                            Resource.ID_VARIABLESELECTION_FIRST_COUNT, 2, 0, 1, ref SecondContinousPredictorValue))
                        {
                            if (DependentVarValue != null && NumberOfVariablesSpecifiedBy(firstContinousPredictorValue) > 1)
                            {
                                // The display is reset before the new strings are stored.
                                // SetBinomialCode is then given the first index parsed from the
                                // new dependent string, so that string must parse to at least one
                                // index.
                                spec.ResetDisplayOnVariableSelection();
                                spec.FirstVariableString = DependentVarValue as string;
                                spec.ThirdVariableString = firstContinousPredictorValue as string;
                                spec.FourthVariableString = SecondContinousPredictorValue as string;
                                spec.SetBinomialCode(inputDataSheet, VariablesStringToIntegerArray(DependentVarValue as string)[0], "*");
                            }
                            // In a do-while loop, continue jumps to the loop condition, so an
                            // accepted selection ends the loop and a rejected one reopens the
                            // dialog.
                            continue;
                        }
                        else
                        {
                            return;
                        }
                    }
                    while (DependentVarValue == null || NumberOfVariablesSpecifiedBy(firstContinousPredictorValue) <= 1);

                }
                else
                {
                    // Other distributions use a two-list dialog with no minimum predictor check.
                    // FourthVariableString is left as it was, and cancel changes nothing.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, hWnd.ToInt32(), FLAGFOR_VARIABLE_DIALOG, false, null,
                        Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_DEPVARIABLE, 2, 1, 1, ref DependentVarValue,
                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 2, inputDataSheet.NumberOfVariables, ref firstContinousPredictorValue))
                    {
                        spec.ResetDisplayOnVariableSelection();
                        spec.ThirdVariableString = firstContinousPredictorValue as string;
                        spec.FirstVariableString = DependentVarValue as string;
                        return;
                    }
                }
            }
        }

        #endregion

        #region ModelBase implemation

        /// <inheritdoc cref="ModelBase.Edit" />
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs stay false unless the user confirms, so a cancelled dialog reports no
            // change to the host.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The window edits a copy, so cancelling discards every change the dialog and its
            // variable-selection handlers made. The copy's commands are wired back to this model
            // before the window opens.
            ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression tmpParameters =
                (ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression)Parameters.CreateCopy();
            tmpParameters.WireCommands((IModel)this);
            View.GLZMultipleRegression window = new View.GLZMultipleRegression();
            window.DataContext = tmpParameters;
            // A null or false result leaves Parameters untouched.
            bool? result = window.ShowDialog(HWNDParent, this);

            if (result.HasValue && result.Value == true)
            {
                // Adopts the window's DataContext, which is the copy set above unless the window
                // replaced it.
                Parameters = (ViewModel.Nodes.GeneralizedLinearModels.GLZMultipleRegression)window.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true; // Needed because the variable selection could have changed
            }
        }


        /// <inheritdoc cref="ModelBase.ExecuteModelBase" />
        /// <remarks>
        /// Implementing the common section of the Execute command.  This is passed what would normally be passed to
        /// IDMNode.Execute.
        /// </remarks>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, 
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Stays null unless predicted values are requested as the output document type further
            // down.
            ppOutputData = null; // This is always true because we are creating new documents downstream - only return descriptors for modified data sets
            // The descriptors must arrive as an array whose runtime type derives directly from
            // Array, such as object[]. Anything else ends execution with no results.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor input = null;
            // A descriptor is used only when exactly one is supplied. Otherwise the analysis is
            // created with a null input.
            if (((Array)inputDescriptorArray).Length == 1)
                input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // Right after creation the analysis dialog is the GLZ startup stage. Distribution and
            // link must be set before the first Run.
            Analysis proc = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.scGLZ, input);
            STAVGLZ.GLZStartup dlg = (STAVGLZ.GLZStartup)proc.Dialog;


            #region Distribution Assignment

            // Distribution codes 0 to 8 map to normal, Poisson, gamma, binomial, multinomial,
            // ordinal multinomial, inverse normal, Tweedie and negative binomial. Tweedie and
            // negative binomial also pass their extra parameter. Any other code leaves the
            // dialog's default distribution.
            if (Parameters.Specifications.DistributionType == 0)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionNormal;
            }
            else if (Parameters.Specifications.DistributionType == 1)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionPoisson;
            }
            else if (Parameters.Specifications.DistributionType == 2)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionGamma;
            }
            else if (Parameters.Specifications.DistributionType == 3)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionBinomial;
            }
            else if (Parameters.Specifications.DistributionType == 4)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionMultinomial;
            }
            else if (Parameters.Specifications.DistributionType == 5)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionOrdinalMultinomial;
            }
            else if (Parameters.Specifications.DistributionType == 6)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionInverseNormal;
            }
            else if (Parameters.Specifications.DistributionType == 7)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionTweedie;
                dlg.TweedieParameter = Parameters.Specifications.TweedieParameter;
            }
            else if (Parameters.Specifications.DistributionType == 8)
            {
                dlg.Distribution = STAVGLZ.GlzDistributions.scGlzDistributionNegativeBinomial;
                dlg.DispersionParameter = Parameters.Specifications.DispersionParameter;
            }
            #endregion


            // Link codes mean different functions depending on distribution. For codes 3 to 5 they
            // select logit, probit, loglog or cloglog (0 to 3). For the rest they select log,
            // power or identity (0 to 2). An unmatched code keeps the dialog's default link.
            if (Parameters.Specifications.DistributionType < 3 || Parameters.Specifications.DistributionType > 5)
            {

                #region Link Function Assignment

                if (Parameters.Specifications.LinkFunction == 0)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkLog;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkPower;
                    // A power link with a zero power parameter fails execution before the analysis
                    // runs.
                    if (Parameters.Specifications.PowerParameter == 0)
                    {
                        throw new COMException(ErrorMessages.ERROR_POWERPARAM, ComExceptionCodes.E_FAIL);
                    }
                    dlg.PowerParameter = Parameters.Specifications.PowerParameter;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkIdentity;
                }

                #endregion
            }
            else
            {
                #region Link Function Assignment

                if (Parameters.Specifications.LinkFunction == 0)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkLogit;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkProbit;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkLoglog;
                }
                if (Parameters.Specifications.LinkFunction == 3)
                {
                    dlg.LinkFunction = STAVGLZ.GlzLinkFunctions.scGlzLinkCloglog;
                }

                #endregion
            }

            // The first Run moves the analysis from startup to the specification stage, which is
            // why Dialog is cast to GLZSpecifications below.
            proc.Run();

            // A missing dependent variable fails execution with a COMException after the startup
            // stage has already run.
            if (Parameters.Specifications.FirstVariableString == null)
            {
                throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);

            }
            // Builds the variable list with an empty second slot. For example, dependent "1",
            // predictors "2-4" and a null fourth string give "1 | | 2-4 | ", because string.Format
            // writes null as empty text.
            string specVariablesString = string.Format("{0} | | {1} | {2}",
                Parameters.Specifications.FirstVariableString, Parameters.Specifications.ThirdVariableString,
                    Parameters.Specifications.FourthVariableString);
            // Everything from specification to results depends on FirstVariablesCount being
            // positive. Otherwise only a message is shown and no results are added.
            if (Parameters.Specifications.FirstVariablesCount > 0)
            {
                STAVGLZ.GLZSpecifications glzSpec = (STAVGLZ.GLZSpecifications)proc.Dialog;
                // Case weights and selection conditions are applied to the analysis before the
                // variable list is assigned.
                this.CaseWeight(proc, DataMiner, pThisNode, input, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                this.SelectionConditions(proc, DataMiner, pThisNode, input, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                glzSpec.Variables = specVariablesString;
                if (Parameters.Specifications.FirstVariableCode != null)
                {
                    glzSpec.ResponseCodes = Parameters.Specifications.FirstVariableCode;
                }
                // The three parameterization flags are applied in order, giving codes 1, 0 and 2.
                // If more than one is true, the later one wins: Ref over Overparameterized over
                // SigmaRestricted.
                if (Parameters.Specifications.SigmaRestricted == true)
                {
                    glzSpec.SigmaRestricted = 1;
                }
                if (Parameters.Specifications.Overparameterized == true)
                {
                    glzSpec.SigmaRestricted = 0;
                }
                if (Parameters.Specifications.Ref == true)
                {
                    glzSpec.SigmaRestricted = 2;
                }
                // The no-intercept option is not applied for distribution code 5 (ordinal
                // multinomial), even when it is selected.
                if (Parameters.Specifications.Nointercept == true && Parameters.Specifications.DistributionType != 5)
                {
                    glzSpec.NoIntercept = 1;
                }

                glzSpec.SweepDelta = Parameters.Specifications.SweepDelta;
                glzSpec.MaximumNumberOfIterations = Parameters.Specifications.MaxIterations;
                glzSpec.ConvergenceDelta = Parameters.Specifications.Converge;

                // Choosing all effects also turns off the model-building result in the stored node
                // parameters. That change persists after this run.
                if (Parameters.Specifications.Alleffects == true)
                {
                    glzSpec.RegressionAllEffectsIncluded = 1;
                    if (Parameters.Results.ModelBuilding == true)
                    {
                        Parameters.Results.ModelBuilding = false;
                    }
                }
                // Each stepwise method sets its own property, so several can be switched on
                // together.
                if (Parameters.Specifications.ForwardEntry == true)
                {
                    glzSpec.ForwardEntryRegression = 1;
                }
                if (Parameters.Specifications.BackwardStepwise == true)
                {
                    glzSpec.BackwardStepwiseRegression = 1;
                }
                if (Parameters.Specifications.BackwardRemoval == true)
                {
                    glzSpec.BackwardRemovalRegression = 1;
                }
                if (Parameters.Specifications.ForwardStepwise == true)
                {
                    glzSpec.ForwardStepwiseRegression = 1;
                }
                // Entry and removal probabilities and the step limit are passed only when at least
                // one stepwise or entry/removal method is active.
                if (Parameters.Specifications.ForwardStepwise == true || Parameters.Specifications.BackwardStepwise == true || Parameters.Specifications.ForwardEntry == true || Parameters.Specifications.BackwardRemoval == true)
                {
                    glzSpec.ProbabilityToEnterInStepwse = Parameters.Specifications.P1Enter;
                    glzSpec.ProbabilityToRemoveInStepwse = Parameters.Specifications.P2Remove;
                    glzSpec.MaximumNumberOfStepsInStepwise = Parameters.Specifications.MaxSteps;
                }

                // The subset count and the three selection criteria are set only when best subsets
                // is on.
                if (Parameters.Specifications.BestSubset == true)
                {
                    glzSpec.BestsubsetsRegression = 1;
                    glzSpec.NumberOfSubsetsToDisplay = Parameters.Specifications.MaxSubset;
                    if (Parameters.Specifications.Likelihood == true)
                    {
                        glzSpec.LikelihoodForBestSubsets = 1;
                    }
                    if (Parameters.Specifications.LikelihoodScore == true)
                    {
                        glzSpec.LikelihoodScoreForBestSubsets = 1;
                    }
                    if (Parameters.Specifications.AkaikeIC == true)
                    {
                        glzSpec.AkaikeICForBestSubsets = 1;
                    }
                }

                bool filtered = false;
                // The input structure is read once here. It is used both for the cross-validation
                // code and for mapping the offset name back to an index.
                InputSpreadsheet inputDataSheet = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out filtered);

                // The test sample object is first linked to this model, and only then asked for
                // the cross-validation code.
                if ((Parameters.Specifications.TestSample != null) && (Parameters.Specifications.TestSample.StatusOn))
                {
                    Parameters.Specifications.TestSample.SetParametersObject((ITestSampleModel)this);
                    glzSpec.CrossValidation = Parameters.Specifications.GetCrossValidationCode(inputDataSheet, true);
                }

                // Any exception while looking up or assigning the offset is swallowed. The
                // analysis then continues without an offset variable.
                if (Parameters.Specifications.OffsetVariable != null)
                {
                    try
                    {
                        string[] offsetVarNames = new string[1] { Parameters.Specifications.OffsetVariable };
                        glzSpec.OffsetVariable = VariableNamesToVariableIndexes(offsetVarNames, inputDataSheet, false);
                    }
                    catch { }

                }
                // Each ModifySyntax call takes the current analysis syntax and returns a new one,
                // so the edits chain. They are made only when a value differs from 0.05, 0.05 or
                // 100, with codes 2, 3 and 4.
                if (Parameters.Specifications.ForwardStepwise || Parameters.Specifications.BackwardStepwise || Parameters.Specifications.ForwardEntry || Parameters.Specifications.BackwardRemoval)
                {
                    if (Parameters.Specifications.P1Enter != 0.05)
                    {
                        glzSpec.AnalysisSyntax = Parameters.Specifications.ModifySyntax(2, glzSpec.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                    if (Parameters.Specifications.P2Remove != 0.05)
                    {
                        glzSpec.AnalysisSyntax = Parameters.Specifications.ModifySyntax(3, glzSpec.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                    if (Parameters.Specifications.MaxSteps != 100)
                    {
                        glzSpec.AnalysisSyntax = Parameters.Specifications.ModifySyntax(4, glzSpec.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);

                    }
                }

                // A best-subset count other than 200 triggers syntax edit code 1, applied after
                // any stepwise edits above.
                if (Parameters.Specifications.BestSubset == true)
                {
                    if (Parameters.Specifications.MaxSubset != 200)
                    {
                        glzSpec.AnalysisSyntax = Parameters.Specifications.ModifySyntax(1, glzSpec.AnalysisSyntax, Parameters.Specifications.BetweenEffectDisplay);
                    }
                }

                #region Run and Results

                // The second Run moves the analysis to the results stage, so Dialog is now cast to
                // GLZResults.
                proc.Run();

                STAVGLZ.GLZResults glzResult = (STAVGLZ.GLZResults)proc.Dialog;

                // The highlighting level and confidence limits are set before any result document
                // is fetched.
                glzResult.PLevelForHighlighting = Parameters.Results.SignLev;
                glzResult.PForConfidenceLimits = Parameters.Results.ConfLimit;

                if (Parameters.Results.Estimates == true)
                {
                    pResultsDocs.Add(glzResult.ParameterEstimates);
                }
                if (Parameters.Results.ModelBuilding == true)
                {
                    pResultsDocs.Add(glzResult.ModelBuilding);
                }
                // Failures while fetching these three effect summaries are ignored one by one, so
                // the remaining outputs are still produced.
                try
                {
                    if (Parameters.Results.SummaryofAllEffects == true)
                    {
                        pResultsDocs.Add(glzResult.SummaryOfAllEffects);
                    }
                }
                catch { }

                try
                {
                    if (Parameters.Results.Type1LRTest == true)
                    {
                        pResultsDocs.Add(glzResult.Type1LRTest);
                    }
                }
                catch { }

                try
                {
                    if (Parameters.Results.Type3LRTest == true)
                    {
                        pResultsDocs.Add(glzResult.Type3LRTest);
                    }
                }
                catch { }
                if (Parameters.Results.IterResults == true)
                {
                    pResultsDocs.Add(glzResult.IterationHistory);
                }

                if (Parameters.Results.DesignTerm == true)
                {
                    pResultsDocs.Add(glzResult.DescriptiveDesignTerm);
                }

                if (Parameters.Results.ConfIntervals == true)
                {
                    pResultsDocs.Add(glzResult.ConfIntervals);
                }

                if (Parameters.Results.VCMatrix == true)
                {
                    pResultsDocs.Add(glzResult.EstimatedVariancesCovariances);
                }
                if (Parameters.Results.CorrMatrix == true)
                {
                    pResultsDocs.Add(glzResult.EstimatedCorrelations);
                }

                // The Hosmer-Lemeshow group count is set only for the binomial distribution (code
                // 3).
                if (Parameters.Specifications.DistributionType == 3)
                {
                    glzResult.HosmerLemeshowGroups = Parameters.Results.HLGroups;
                }

                // This block covers Poisson, binomial, multinomial and ordinal multinomial.
                // Aggregation is excluded for Poisson inside it, while the overdispersion options
                // apply to all four.
                if (Parameters.Specifications.DistributionType == 1 ||
                    Parameters.Specifications.DistributionType == 3 ||
                    Parameters.Specifications.DistributionType == 4 ||
                    Parameters.Specifications.DistributionType == 5)
                {
                    if (Parameters.Results.Aggregation == true && Parameters.Specifications.DistributionType != 1)
                    {
                        glzResult.Aggregation = 1;
                        if (Parameters.Results.AggregationData == true)
                        {
                            pResultsDocs.Add(glzResult.AggregData);
                        }
                    }

                    if (Parameters.Results.Overdispersion == true)
                    {
                        glzResult.Overdispersion = 1;
                        if (Parameters.Results.PearsonChiSqu == true)
                        {
                            glzResult.OverdispersionFromPearsonChi2 = 1;
                        }
                        if (Parameters.Results.Deviance == true)
                        {
                            glzResult.OverdispersionFromDeviance = 1;
                        }
                    }

                }

                // The analysis-sample and cross-validation-sample output options are set only when
                // a test sample is active.
                if ((Parameters.Specifications.TestSample != null) && (Parameters.Specifications.TestSample.StatusOn))
                {
                    if (Parameters.Results.Analysis == true)
                    {
                        glzResult.AnalysisSample = 1;
                    }
                    if (Parameters.Results.CrossVal == true)
                    {
                        glzResult.CrossValidationSample = 1;
                    }
                    if (Parameters.Results.Both == true)
                    {
                        glzResult.AnalysisAndCrossValidationSamples = 1;
                    }
                }

                if (Parameters.Results.CellStatistics == true)
                {
                    pResultsDocs.Add(glzResult.DescriptiveCellStatistics);
                }

                if (Parameters.Results.GoodnessOfFit == true)
                {
                    pResultsDocs.Add(glzResult.GoodnessOfFit);
                }

                if (Parameters.Results.RawData == true)
                {
                    pResultsDocs.Add(glzResult.RawData);
                }

                // The histogram category count is set before the residual outputs and histograms
                // below are fetched.
                glzResult.NumberOfCategoriesForHistograms = Parameters.Results.NumberOfCategoriesForHistograms;

                if (Parameters.Results.BasicResidual == true)
                {
                    pResultsDocs.Add(glzResult.BasicResiduals);
                }

                // Predicted values are fetched once and serve two uses: the downstream descriptor
                // and the node's own results.
                if (Parameters.Results.SpreadSheetPredictedValues == true ||
                    Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    object predictedValues = glzResult.PredictedValues;

                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)  // send our output to downstream nodes
                    {
                        // This is the only place ppOutputData becomes non-null, and only when
                        // predicted values are the chosen output document type.
                        ppOutputData = GenerateDownstreamDoc(predictedValues);
                    }

                    if (Parameters.Results.SpreadSheetPredictedValues == true)   // show the spreadsheet in our node 
                    {
                        pResultsDocs.Add(predictedValues);
                    }

                    // Drops the local reference once both uses are done.
                    predictedValues = null;
                }

                if (Parameters.Results.StdResiduals == true)
                {
                    pResultsDocs.Add(glzResult.StdResiduals);
                }

                if (Parameters.Results.OtherObsStats == true)
                {
                    pResultsDocs.Add(glzResult.OtherObsStats);
                }

                // Classification of cases and odds ratios are added only for distribution codes 3
                // to 5.
                if ((Parameters.Results.ClassificationOfCasesAndOddsRatio == true) && (Parameters.Specifications.DistributionType > 2) &&
                     (Parameters.Specifications.DistributionType < 6))
                {
                    pResultsDocs.Add(glzResult.ClassificationOfCasesAndOddsRatio);
                }

                // Lift and ROC outputs also need IsBinomial to be true.
                if ((Parameters.Results.LiftChart == true) && (Parameters.Specifications.IsBinomial))
                {
                    pResultsDocs.Add(glzResult.LiftChart);
                }

                if ((Parameters.Results.ROCCurve == true) && (Parameters.Specifications.IsBinomial))
                {
                    pResultsDocs.Add(glzResult.ROCCurve);
                }

                if (Parameters.Results.PredictedValues == true)
                {
                    pResultsDocs.Add(glzResult.HistogramPredValues);
                }

                if (Parameters.Results.PredAndResidual == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsResiduals);
                }

                if (Parameters.Results.Residuals == true)
                {
                    pResultsDocs.Add(glzResult.HistogramOfResiduals);
                }

                if (Parameters.Results.ObsPred == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfObservedVsPredicted);
                }

                if (Parameters.Results.Observedvalues == true)
                {
                    pResultsDocs.Add(glzResult.HistogamOfObserved);
                }

                if (Parameters.Results.ObsResidual == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfObservedVsResiduals);
                }

                if (Parameters.Results.PearsonResid == true)
                {
                    pResultsDocs.Add(glzResult.HistogramOfPearsonResiduals);
                }

                if (Parameters.Results.ResAndCaseNo == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfResualsVsCasenumbers);
                }

                if (Parameters.Results.PPlotofObs == true)
                {
                    pResultsDocs.Add(glzResult.NormalProbabilityPlotOfObserved);
                }

                if (Parameters.Results.PPlotoResid == true)
                {
                    pResultsDocs.Add(glzResult.NormalProbabilityPlotOfResiduals);
                }

                if (Parameters.Results.PredAnPResid == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsPearsonResiduals);
                }

                if (Parameters.Results.PredAndDResids == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsDeletedResiduals);
                }

                if (Parameters.Results.ObsAndPResids == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfObservedVsPearsonResiduals);
                }

                if (Parameters.Results.ObsAndDResids == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotofObservedVsDeletedResiduals);
                }

                if (Parameters.Results.ResAndPResids == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfResidualsVsPearsonResiduals);
                }

                if (Parameters.Results.ResAndDResids == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfResidualsVsDeletedResiduals);
                }

                if (Parameters.Results.PredAndLeverage == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsLeverage);
                }

                if (Parameters.Results.PredAndUwgtLev == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsUnweightedLeverage);
                }

                if (Parameters.Results.PredAndDiffXSquare == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsDifferentialChisquare);
                }

                if (Parameters.Results.LevAndDiffXSquare == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfLeverageVsDifferentialChisquare);
                }

                if (Parameters.Results.PredamdDiffDev == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsDifferentialDeviance);
                }

                if (Parameters.Results.LevAndDiffDev == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfLeverageVsDifferentialDeviance);
                }

                if (Parameters.Results.PredAndCookD == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfPredictedVsCookDistances);
                }

                if (Parameters.Results.LevAndCookD == true)
                {
                    pResultsDocs.Add(glzResult.ScatterplotOfLeverageVsCookDistances);
                }

                // Code generators and the PMML node are produced only when FirstVariablesCount is
                // exactly 1.
                if (Parameters.Specifications.FirstVariablesCount == 1)
                {
                    if (Parameters.Results.PMML == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorPMML);
                    }
                    if (Parameters.Results.PMML4_2 == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorPMML4_2);

                    }
                    if (Parameters.Results.CPP == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorCLang);
                    }
                    if (Parameters.Results.CSharp == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorCSharp);
                    }
                    if (Parameters.Results.Java == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorJava);
                    }
                    if (Parameters.Results.SAS == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorSAS);
                    }
                    if (Parameters.Results.SQLCSharp == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorSQL);
                    }
                    if (Parameters.Results.SVB == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorSVB);
                    }
                    if (Parameters.Results.UDF == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorUDF);
                    }
                    if (Parameters.Results.TeraData == true)
                    {
                        pResultsDocs.Add(glzResult.CodeGeneratorTeradata);
                    }
                    // The PMML document is fetched whether or not the PMML output was requested. A
                    // failure here only skips creating the PMML node.
                    global::STATISTICA.StaDocuments PMMLdoc = null;

                    try
                    {
                        PMMLdoc = (global::STATISTICA.StaDocuments)glzResult.CodeGeneratorPMML;
                    }
                    catch (Exception)
                    {
                        PMMLdoc = null;
                    }

                    if (PMMLdoc != null)
                    {
                        // The first item of the PMML collection (index 1) is treated as a report.
                        // Its full selected text is what CreatePMMLNode receives.
                        global::STATISTICA.Report pmmlReport = (global::STATISTICA.Report)PMMLdoc[(object)1];

                        pmmlReport.SelectAll();
                        object pmmlText = pmmlReport.SelectionText;

                        CreatePMMLNode(DataMiner,
                            pThisNode,
                            ref pmmlText);

                        // PMML 4.2 is loaded only for the overparameterized model, and only when
                        // GenerateLatestPMMLOnThePMMLNode allows it for this node.
                        if ((true == Parameters.Specifications.Overparameterized) && GenerateLatestPMMLOnThePMMLNode(pThisNode))
                        {
                            LoadPMML4_2(pThisNode, (global::STATISTICA.StaDocuments)glzResult.CodeGeneratorPMML4_2);
                        }
                    }
                }
                #endregion

                // Keeps the analysis object reachable until all result documents have been taken
                // from its dialogs.
                GC.KeepAlive(proc);
            }
            else
            {
                // With no variables counted, a message is shown and execution returns normally
                // with no results and a null output descriptor.
                ModelBase.ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
            }
            // Runs on both paths that reach the end of the method: collects unreferenced objects,
            // including COM wrappers created during this run, and waits for their finalizers
            // before control returns to the host.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion

    }
}
