/*
 * Builds and runs a generalized linear model main-effects ANOVA node on top of the STATISTICA
 * automation objects. Edit shows a WPF dialog bound to a copy of the node's parameters, and that
 * copy's commands are wired to this node. event_SelectVariables and event_Offset open native
 * variable-selection dialogs and write the chosen response, predictor, count and offset variables
 * back into the specifications. ExecuteModelBase reads the stored parameters and sets distribution
 * and link on the startup page. It runs once to reach the specifications page, fills variables,
 * coding and model-building options, runs again, then adds every requested result document to
 * pResultsDocs. Distribution codes 3 to 5 are handled as categorical-response models with an extra
 * count variable; every other code as a continuous-response model.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using GLZMainEffectANOVAParameters = AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZMainEffectANOVA;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The GUID here must match the string returned by CLSID. ClassInterfaceType.None means no
    /// class interface is generated, so COM clients reach the object only through the interfaces it
    /// implements.
    /// </summary>
    [ComVisible(true),
     Guid("c9e2a1f9-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class GLZMainEffectANOVA : Support.GeneralizedLinearModelBase, IModelUnitTesting, IDMNode, IGLZModel
    {
        /// <summary>
        /// Typed view over the base class's _Parameters field. The getter is a plain cast, so it
        /// throws InvalidCastException if _Parameters holds some other parameter type. Assigning it
        /// replaces the object that the next ExecuteModelBase call reads.
        /// </summary>
        private new GLZMainEffectANOVAParameters Parameters
        {
            get
            {
                return (GLZMainEffectANOVAParameters)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Returns a freshly constructed default parameter object on every read, not the node's
        /// current Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new GLZMainEffectANOVAParameters(); } }

        /// <summary>
        /// Reports the analysis placement to the host for every instance; the value does not depend
        /// on the parameters.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// Braced form of the GUID given in the Guid attribute; the two strings must be kept
        /// identical.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a1f9-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Dialog handler that picks an offset variable. Nothing happens when the node has no input
        /// data source. It parses the current predictor lists, lets the user pick one continuous
        /// variable, and rejects a pick that is already a predictor. It then stores the chosen
        /// variable's name, not its index, in Specifications.OffsetVariable.
        /// </summary>
        public void event_Offset(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // e must be a ViewModelEventArgs whose Parameters is this node's parameter type;
                // any other argument makes the cast throw.
                GLZMainEffectANOVAParameters parameters = (GLZMainEffectANOVAParameters)((ViewModelEventArgs)e).Parameters;
                bool flaggedData;
                // The structure of input 1 is kept so that the selected column index can be turned
                // back into a variable name at the end.
                InputSpreadsheet spreadsheetForVariables = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flaggedData);
                // A missing structure is raised as a COMException with E_FAIL, unlike
                // event_SelectVariables, which shows a message and returns.
                if (spreadsheetForVariables == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                // Held in an object local because the dialog takes it by ref: it opens with the
                // current offset and returns the new selection in the same variable.
                object offsetVariable = parameters.Specifications.OffsetVariable;
                int[] thirdVariableCode = null;
                int[] firstVariableCode = null;

                // If either stored variable string fails to parse, the handler shows the parse
                // message and returns before opening the dialog, so no offset is compared against
                // a half-read predictor list.
                try
                {
                    thirdVariableCode = VariablesStringToIntegerArray(parameters.Specifications.ThirdVariableString);
                    firstVariableCode = VariablesStringToIntegerArray(parameters.Specifications.FirstVariableString);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(String.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // The native dialog needs an owner window handle. FindParent walks up from the
                // sender, which must be a FrameworkElement, to its WPF Window.
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // A false return (cancel) or a null selection leaves OffsetVariable untouched.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd,
                                               (short)DataMinerHelper.VarSelDialogFlags.vdfContinuousFlag, null, Resource.ID_VARIABLESELECTION_OFFSET,
                                               Resource.ID_OFFSETVARIABLE, (short)DataMinerHelper.VarSelDialogFlags.vdfMinFindDialogElementCount,
                                               0, (short)1, ref offsetVariable) && offsetVariable != null)
                {
                    int[] pOffsetVariableCode = SupportFunctions.ConvertToArray<int>(offsetVariable);

                    // An empty selection clears the stored offset instead of keeping the previous
                    // one.
                    if (pOffsetVariableCode.Length < 1)
                    {
                        parameters.Specifications.OffsetVariable = null;
                        return;
                    }
                    // Only the first selected index is checked. The third-variable list is used
                    // when present, and the first-variable list only when the third is null.
                    // Example: third list [3, 5] and offset pick 5 gives the error, and the stored
                    // offset stays as it was.
                    if (thirdVariableCode != null)
                    {
                        if (thirdVariableCode.Contains(pOffsetVariableCode[0]))
                        {
                            ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                            return;
                        }
                    }
                    else
                    {
                        if (firstVariableCode != null)
                        {
                            if (firstVariableCode.Contains(pOffsetVariableCode[0]))
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                return;
                            }
                        }
                    }
                    // thirdVariableCode is reused to hold the selected indexes; the predictor
                    // codes are no longer needed at this point.
                    thirdVariableCode = SupportFunctions.ConvertToArray<int>(offsetVariable);
                    // Only element 0 of the returned name array is stored, so a multi-variable
                    // selection keeps just its first variable.
                    parameters.Specifications.OffsetVariable = VariableIndexesToVariableNames(thirdVariableCode, spreadsheetForVariables, 0).GetValue(0).ToString();


                }
            }
        }

        /// <summary>
        /// Opens the variable-selection dialog matching the current distribution type and writes
        /// the accepted choice into the specifications. For codes other than 3 to 5, a two-list
        /// dialog is repeated until exactly one response and at least two predictors are chosen.
        /// For codes 3 to 5, a three-list dialog adds a count variable and is accepted once a
        /// response exists and more than one predictor is chosen. Cancelling either dialog returns
        /// with the specifications unchanged.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            GLZMainEffectANOVASpecifications specifications = (GLZMainEffectANOVASpecifications)e.Parameters;
            bool flaggedData = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spreadsheetForVariables = null;
                try
                {
                    // Any exception while reading the input structure is treated like a missing
                    // structure: a message is shown and the handler returns.
                    spreadsheetForVariables = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flaggedData);
                }
                catch (Exception)
                {
                    spreadsheetForVariables = null;
                }

                if (spreadsheetForVariables == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int columnCount = spreadsheetForVariables.NumberOfVariables;

                // The selections are copied to locals and passed by ref. Each reopened dialog
                // therefore shows the user's last pick, and the specifications are written only
                // after a pick passes the checks.
                object firstVariableString = specifications.FirstVariableString;
                object secondVariableString = specifications.SecondVariableString;
                object fourthVariableString = specifications.FourthVariableString;
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // The same 3-to-5 split decides the variable-string format and link functions in
                // ExecuteModelBase, so both methods must agree on it.
                if (specifications.DistributionType < 3 || specifications.DistributionType > 5)
                {
                    // Example: one response with a single predictor fails the "< 2" test and the
                    // dialog opens again. Two responses fail the "!= 1" test the same way. Cancel
                    // exits through the return inside the loop.
                    do
                    {
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hWnd,
                            FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_VARIABLESELECTION_TITLE,
                            Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, (short)DataMinerHelper.VarSelDialogFlags.vdfNoneMinElementCount, 1,
                            ref firstVariableString, Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR,
                            (short)DataMinerHelper.VarSelDialogFlags.vdfNoneMinElementCount, 2,
                            columnCount, ref secondVariableString) == false)
                        {
                            return;
                        }

                    } while (NumberOfVariablesSpecifiedBy(firstVariableString) != 1 || NumberOfVariablesSpecifiedBy(secondVariableString) < 2);

                    // Display state is reset before the new strings are stored. The "as string"
                    // casts give null if the dialog hands back a non-string.
                    specifications.ResetDisplayOnVariableSelection();
                    specifications.FirstVariableString = firstVariableString as string;
                    specifications.SecondVariableString = secondVariableString as string;
                    return;
                }

                // Cancel breaks out with nothing changed. A null response, or a predictor list
                // naming one variable or none, reopens the dialog with the current picks.
                while (true)
                {
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)hWnd,
                        FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, (short)DataMinerHelper.VarSelDialogFlags.vdfContinuousFlag,
                        (short)DataMinerHelper.VarSelDialogFlags.vdfNoneMinElementCount, 1, ref firstVariableString,
                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, (short)DataMinerHelper.VarSelDialogFlags.vdfNoneMinElementCount,
                        2, columnCount, ref secondVariableString,
                        Resource.ID_VARIABLESELECTION_FIRST_COUNT, (short)DataMinerHelper.VarSelDialogFlags.vdfMinFindDialogElementCount,
                        0, (short)1, ref fourthVariableString) == false)
                    {
                        break;
                    }

                    if (firstVariableString == null || NumberOfVariablesSpecifiedBy(secondVariableString) <= 1)
                        continue;

                    specifications.ResetDisplayOnVariableSelection();
                    specifications.FirstVariableString = firstVariableString as string;
                    specifications.SecondVariableString = secondVariableString as string;
                    specifications.FourthVariableString = fourthVariableString as string;
                    // Runs after FirstVariableString is stored and uses the first index parsed
                    // from the response string together with the input structure.
                    specifications.SetBinomialCode(spreadsheetForVariables, VariablesStringToIntegerArray(firstVariableString as string)[0], "*");
                    break;
                }
            }
        }

        /// <summary>
        /// The dialog edits a copy, so Cancel discards every change, including variables picked
        /// through the event handlers. On OK, the dialog's DataContext becomes Parameters and both
        /// out flags report a change, which marks the output dataset as changed too.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            GLZMainEffectANOVAParameters paramtersForDialog = (GLZMainEffectANOVAParameters)Parameters.CreateCopy();
            // Passes this node to the copy's commands, which gives the dialog's buttons a route
            // back into this node's handlers.
            paramtersForDialog.WireCommands(this);

            View.GLZMainEffectANOVA GUI = new View.GLZMainEffectANOVA();
            GUI.DataContext = paramtersForDialog;
            // A null or false result is treated the same as Cancel.
            bool? result = GUI.ShowDialog(HWNDParent, this);

            if (result.HasValue && result.Value == true)
            {
                Parameters = (GLZMainEffectANOVAParameters)GUI.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Configures and runs the analysis from the stored Parameters and appends requested output
        /// documents to pResultsDocs. When the output type is predicted values, it sets
        /// ppOutputData to a downstream document built from them; otherwise ppOutputData stays
        /// null.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
                                                  StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // For a single-dimension array, GetType().BaseType is System.Array, so only such
            // arrays pass. Anything else returns at once, before any analysis is created and
            // before the final garbage collection.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            Array array = (Array)(inputDescriptorArray);
            InputDescriptor inputDescriptor = null;

            // Only a one-element array yields a descriptor. With zero or several elements,
            // inputDescriptor stays null, the analysis still starts, and previous-selection mode
            // is turned off below.
            if (array.Length == 1)
            {
                inputDescriptor = (InputDescriptor)array.GetValue(array.GetLowerBound(0));
            }
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.dmaiGlzMainEffectAnalysisOfVariance, inputDescriptor);

            // analysis.Dialog is expected to be the startup page here, the specifications page
            // after the first Run, and the results page after the second Run. This is why it is
            // cast to three different types in turn.
            STAVGLZ.GLZStartup GLZ = (STAVGLZ.GLZStartup)analysis.Dialog;
            // Codes 0 to 8 map one-to-one onto distributions. Any other value leaves the startup
            // page's default. Codes 7 and 8 also copy their extra parameter.
            if (Parameters.Specifications.DistributionType == 0)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsNormal;
            }
            else if (Parameters.Specifications.DistributionType == 1)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsPoisson;
            }
            else if (Parameters.Specifications.DistributionType == 2)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsGamma;
            }
            else if (Parameters.Specifications.DistributionType == 3)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsBinomial;
            }
            else if (Parameters.Specifications.DistributionType == 4)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsMultinomial;
            }
            else if (Parameters.Specifications.DistributionType == 5)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsOrdMult;
            }
            else if (Parameters.Specifications.DistributionType == 6)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsInvGaussian;
            }
            else if (Parameters.Specifications.DistributionType == 7)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsTweedie;
                GLZ.TweedieParameter = Parameters.Specifications.TweedieParameter;
            }
            else if (Parameters.Specifications.DistributionType == 8)
            {
                GLZ.Distribution = STAVGLZ.GlzDistributions.glzDistributionsNegativeBin;
                GLZ.DispersionParameter = Parameters.Specifications.DispersionParameter;
            }
            // For codes outside 3 to 5, link codes 0/1/2 select identity/power/log. For 3 to 5,
            // codes 0/1/2/3 select logit/probit/complementary log-log/generalized logit. An
            // unlisted link code keeps the page default.
            if (Parameters.Specifications.DistributionType < 3 || Parameters.Specifications.DistributionType > 5)
            {
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsIdentity;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsPower;
                    // A power link with exponent 0.0 aborts with E_FAIL before the analysis is
                    // run.
                    if (Parameters.Specifications.PowerParameter == 0.0)
                    {
                        throw new COMException(ErrorMessages.ERROR_POWERPARAM, ComExceptionCodes.E_FAIL);
                    }
                    GLZ.PowerParameter = Parameters.Specifications.PowerParameter;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsLog;
                }
            }
            else
            {
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsLogit;
                }
                if (Parameters.Specifications.LinkFunction == 1)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsProbit;
                }
                if (Parameters.Specifications.LinkFunction == 2)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsComplementLogLog;
                }
                if (Parameters.Specifications.LinkFunction == 3)
                {
                    GLZ.LinkFunction = STAVGLZ.GlzLinkFunctions.glzLinkFunctionsGeneralizedlogit;
                }
            }
            // The first Run commits the startup choices and moves the analysis to its
            // specifications page.
            analysis.Run();

            // Previous-selection mode needs a descriptor. Without one, the node's own stored
            // variable strings are used even if UsePreviousVariableSelection is set.
            bool usePrevVarSelection = inputDescriptor != null && Parameters.Specifications.UsePreviousVariableSelection;
            string variableSpecification = null;

            if (Parameters.Specifications.DistributionType < 3 || Parameters.Specifications.DistributionType > 5)
            {
                if (usePrevVarSelection)
                {
                    // In previous-selection mode, the descriptor must supply a dependent of the
                    // matching kind and at least one predictor, or the run fails with E_FAIL.
                    if (inputDescriptor.NumberOfContinuousDependentVariables == 0)
                    {
                        throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
                    }

                    if (inputDescriptor.NumberOfCategoricalPredictors + inputDescriptor.NumberOfContinuousPredictors == 0)
                    {
                        throw new COMException(ErrorMessages.CORRES_SELECT_ATLEASTTWOVARS, ComExceptionCodes.E_FAIL);
                    }
                }
                // Produces "response | predictors"; for example, response text R and predictors P
                // give "R | P". In previous-selection mode, the response comes from index 1 of the
                // descriptor's dependent array.
                variableSpecification = String.Format("{0} | {1}",
                                 usePrevVarSelection ? inputDescriptor.get_ContinuousDependentVariables().GetValue(1).ToString() :
                                                       Parameters.Specifications.FirstVariableString,
                                 usePrevVarSelection ? inputDescriptor.CategoricalPredictorsString :
                                                       Parameters.Specifications.SecondVariableString);
            }
            else
            {
                if (usePrevVarSelection)
                {
                    if (inputDescriptor.NumberOfCategoricalDependentVariables == 0)
                    {
                        throw new COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
                    }

                    if (inputDescriptor.NumberOfCategoricalPredictors + inputDescriptor.NumberOfContinuousPredictors == 0)
                    {
                        throw new COMException(ErrorMessages.CORRES_SELECT_ATLEASTTWOVARS, ComExceptionCodes.E_FAIL);
                    }
                }

                // Produces "response | predictors | | count", with the third section left empty.
                // For example, R, P and count C give "R | P | | C".
                variableSpecification = String.Format("{0} | {1} | | {2}",
                                 usePrevVarSelection ? inputDescriptor.get_CategoricalDependentVariables().GetValue(1).ToString() :
                                                       Parameters.Specifications.FirstVariableString,
                                 usePrevVarSelection ? inputDescriptor.CategoricalPredictorsString :
                                                       Parameters.Specifications.SecondVariableString,
                                 usePrevVarSelection ? inputDescriptor.get_CountsVariable().ToString() :
                                                       Parameters.Specifications.FourthVariableString);

            }

            // Specification continues only when a response is known. That means continuous
            // dependents in the descriptor, categorical dependents with distribution code 3 to 5,
            // or a positive FirstVariablesCount. Otherwise a message is shown; the first Run has
            // already happened but no results are produced.
            if ((inputDescriptor != null && inputDescriptor.ContinuousDependentVariablesString.Length > 0)
                    || (inputDescriptor != null && inputDescriptor.NumberOfCategoricalDependentVariables > 0
                        && Parameters.Specifications.DistributionType > 2 && Parameters.Specifications.DistributionType < 6)
                    || Parameters.Specifications.FirstVariablesCount > 0)
            {
                STAVGLZ.GLZSpecifications specifications = (STAVGLZ.GLZSpecifications)analysis.Dialog;

                // Case weights and selection conditions are applied to the specifications page
                // before the variable list is assigned.
                CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable,
                          Parameters.Specifications.UsePreviousVariableSelection);

                SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions,
                              Parameters.Specifications.UsePreviousVariableSelection);

                specifications.Variables = variableSpecification;

                // Stored response and factor codes apply only to the node's own variable strings,
                // so they are skipped in previous-selection mode.
                if (!usePrevVarSelection && Parameters.Specifications.FirstVariableCode != null)
                {
                    specifications.ResponseCodes = Parameters.Specifications.FirstVariableCode;
                }

                if (!usePrevVarSelection && Parameters.Specifications.SecondVariableCode != null)
                {
                    specifications.FactorCodes = Parameters.Specifications.SecondVariableCode;
                }

                // The three coding flags are tested in sequence, so if several are true the last
                // one wins: Ref (2) over Overparameterized (0) over SigmaRestricted (1). With none
                // set, the page default stays.
                if (Parameters.Specifications.SigmaRestricted)
                {
                    specifications.SigmaRestricted = 1;
                }
                if (Parameters.Specifications.Overparameterized)
                {
                    specifications.SigmaRestricted = 0;
                }
                if (Parameters.Specifications.Ref)
                {
                    specifications.SigmaRestricted = 2;
                }
                // The no-intercept option is ignored for distribution code 5.
                if (Parameters.Specifications.Nointercept && Parameters.Specifications.DistributionType != 5)
                {
                    specifications.NoIntercept = 1;
                }

                specifications.SweepDelta = Parameters.Specifications.SweepDelta;

                specifications.MaximumNumberOfIterations = Parameters.Specifications.MaxIterations;
                specifications.ConvergenceDelta = Parameters.Specifications.Converge;

                // Choosing all effects also clears ModelBuilding in the stored Parameters. That
                // change persists in the node's parameters and is not limited to this run.
                if (Parameters.Specifications.Alleffects)
                {
                    specifications.RegressionAllEffectsIncluded = 1;
                    if (Parameters.Results.ModelBuilding)
                    {
                        Parameters.Results.ModelBuilding = false;
                    }
                }
                // Each stepwise flag is applied on its own. The enter and remove probabilities and
                // the step limit are copied when at least one of the four is on.
                if (Parameters.Specifications.ForwardEntry)
                {
                    specifications.ForwardEntryRegression = 1;
                }
                if (Parameters.Specifications.BackwardStepwise)
                {
                    specifications.BackwardStepwiseRegression = 1;
                }
                if (Parameters.Specifications.BackwardRemoval)
                {
                    specifications.BackwardRemovalRegression = 1;
                }
                if (Parameters.Specifications.ForwardStepwise)
                {
                    specifications.ForwardStepwiseRegression = 1;
                }
                if (Parameters.Specifications.ForwardStepwise || Parameters.Specifications.BackwardStepwise
                    || Parameters.Specifications.ForwardEntry || Parameters.Specifications.BackwardRemoval)
                {
                    specifications.ProbabilityToEnterInStepwse = Parameters.Specifications.P1Enter;
                    specifications.ProbabilityToRemoveInStepwse = Parameters.Specifications.P2Remove;
                    specifications.MaximumNumberOfStepsInStepwise = Parameters.Specifications.MaxSteps;
                }
                // Best subsets copies the subset count, and each selected criterion sets its flag
                // on the page.
                if (Parameters.Specifications.BestSubset)
                {
                    specifications.BestsubsetsRegression = 1;
                    specifications.NumberOfSubsetsToDisplay = Parameters.Specifications.MaxSubset;
                    if (Parameters.Specifications.Likelihood)
                    {
                        specifications.LikelihoodForBestSubsets = 1;
                    }
                    if (Parameters.Specifications.LikelihoodScore)
                    {
                        specifications.LikelihoodScoreForBestSubsets = 1;
                    }
                    if (Parameters.Specifications.AkaikeIC)
                    {
                        specifications.AkaikeICForBestSubsets = 1;
                    }

                }
                bool flaggedData = false;
                // The input structure is needed for the cross-validation code and for turning the
                // stored offset name back into a column index.
                InputSpreadsheet spreadsheetForVariables = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out flaggedData);

                // The test-sample object is given this node before its cross-validation code is
                // computed.
                if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                {
                    Parameters.Specifications.TestSample.SetParametersObject(this);
                    specifications.CrossValidation = Parameters.Specifications.GetCrossValidationCode(spreadsheetForVariables, true);
                }
                if (Parameters.Specifications.OffsetVariable != null)
                {
                    try
                    {
                        string[] list = new string[] { Parameters.Specifications.OffsetVariable };
                        specifications.OffsetVariable = VariableNamesToVariableIndexes(list, spreadsheetForVariables, false);
                    }
                    catch
                    {
                        // this is an error in the past and we let it continue
                    }
                }

                // Each ModifySyntax call takes the output of the previous one, so the edits
                // accumulate on AnalysisSyntax. They run only when a value differs from 0.05,
                // 0.05, 100 or 200 respectively, using selectors 2, 3, 4 and 1.
                if (Parameters.Specifications.ForwardStepwise || Parameters.Specifications.BackwardStepwise
                    || Parameters.Specifications.ForwardEntry || Parameters.Specifications.BackwardRemoval)
                {
                    if (Parameters.Specifications.P1Enter != 0.05)
                    {
                        specifications.AnalysisSyntax = Parameters.Specifications.ModifySyntax(2, specifications.AnalysisSyntax,
                                                                                  Parameters.Specifications.BetweenEffectDisplay);
                    }

                    if (Parameters.Specifications.P2Remove != 0.05)
                    {
                        specifications.AnalysisSyntax = Parameters.Specifications.ModifySyntax(3, specifications.AnalysisSyntax,
                                                                                  Parameters.Specifications.BetweenEffectDisplay);
                    }

                    if (Parameters.Specifications.MaxSteps != 100)
                    {
                        specifications.AnalysisSyntax = Parameters.Specifications.ModifySyntax(4, specifications.AnalysisSyntax,
                                                                                  Parameters.Specifications.BetweenEffectDisplay);
                    }
                }
                if (Parameters.Specifications.BestSubset && Parameters.Specifications.MaxSubset != 200)
                {
                    specifications.AnalysisSyntax = Parameters.Specifications.ModifySyntax(1, specifications.AnalysisSyntax,
                                                                              Parameters.Specifications.BetweenEffectDisplay);
                }
                // The second Run performs the fit and moves the analysis to its results page.
                analysis.Run();
                STAVGLZ.GLZResults results = (STAVGLZ.GLZResults)analysis.Dialog;

                // The highlighting level and confidence-limit probability are set before any
                // result document is read from the page.
                results.PLevelForHighlighting = Parameters.Results.SignLev;
                results.PForConfidenceLimits = Parameters.Results.ConfLimit;

                if (Parameters.Results.Estimates)
                {
                    pResultsDocs.Add(results.ParameterEstimates);
                }
                if (Parameters.Results.ModelBuilding)
                {
                    pResultsDocs.Add(results.ModelBuilding);
                }
                // These three documents each sit in an empty catch, so a failure while producing
                // one skips only that document and the run continues.
                try
                {
                    if (Parameters.Results.SummaryofAllEffects)
                    {
                        pResultsDocs.Add(results.SummaryOfAllEffects);
                    }
                }
                catch { }
                try
                {
                    if (Parameters.Results.Type1LRTest)
                    {
                        pResultsDocs.Add(results.Type1LRTest);
                    }
                }
                catch { }
                try
                {
                    if (Parameters.Results.Type3LRTest)
                    {
                        pResultsDocs.Add(results.Type3LRTest);
                    }
                }
                catch { }
                if (Parameters.Results.IterResults)
                {
                    pResultsDocs.Add(results.IterationHistory);
                }
                if (Parameters.Results.DesignTerm)
                {
                    pResultsDocs.Add(results.DescriptiveDesignTerm);
                }
                if (Parameters.Results.VCMatrix)
                {
                    pResultsDocs.Add(results.EstimatedVariancesCovariances);
                }
                if (Parameters.Results.CorrMatrix)
                {
                    pResultsDocs.Add(results.EstimatedCorrelations);
                }
                if (Parameters.Results.ConfIntervals)
                {
                    pResultsDocs.Add(results.ConfIntervals);
                }
                // The Hosmer-Lemeshow group count is sent only for the binomial code 3.
                if (Parameters.Specifications.DistributionType == 3)
                {
                    results.HosmerLemeshowGroups = Parameters.Results.HLGroups;
                }

                // Overdispersion settings apply to codes 1, 3, 4 and 5. Aggregation applies to 3,
                // 4 and 5 only, because code 1 is excluded inside.
                if (Parameters.Specifications.DistributionType == 1 || Parameters.Specifications.DistributionType == 3 ||
                    Parameters.Specifications.DistributionType == 4 || Parameters.Specifications.DistributionType == 5)
                {
                    if (Parameters.Results.Aggregation && Parameters.Specifications.DistributionType != 1)
                    {
                        results.Aggregation = 1;
                        if (Parameters.Results.AggregationData)
                        {
                            pResultsDocs.Add(results.AggregData);
                        }
                    }
                    if (Parameters.Results.Overdispersion)
                    {
                        results.Overdispersion = 1;
                        if (Parameters.Results.PearsonChiSqu)
                        {
                            results.OverdispersionFromPearsonChi2 = 1;
                        }
                        if (Parameters.Results.Deviance)
                        {
                            results.OverdispersionFromDeviance = 1;
                        }
                    }
                }
                // The choice of analysis, cross-validation or combined samples is sent only when a
                // test sample is active, matching the cross-validation setup above.
                if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn) //All vs Analysis sample
                {
                    if (Parameters.Results.Analysis)
                    {
                        results.AnalysisSample = 1;
                    }
                    if (Parameters.Results.CrossVal)
                    {
                        results.CrossValidationSample = 1;
                    }
                    if (Parameters.Results.Both)
                    {
                        results.AnalysisAndCrossValidationSamples = 1;
                    }
                }
                if (Parameters.Results.CellStatistics)
                {
                    pResultsDocs.Add(results.DescriptiveCellStatistics);
                }
                if (Parameters.Results.GoodnessOfFit)
                {
                    pResultsDocs.Add(results.GoodnessOfFit);
                } if (Parameters.Results.RawData)
                {
                    pResultsDocs.Add(results.RawData);
                }
                // The histogram category count is set before the residual documents are read.
                results.NumberOfCategoriesForHistograms = Parameters.Results.NumberOfCategoriesForHistograms;
                if (Parameters.Results.BasicResidual)
                {
                    pResultsDocs.Add(results.BasicResiduals);
                }
                // predicted only visible in the ouput checkbox or when the output is spreadsheet
                if (Parameters.Results.SpreadSheetPredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    // PredictedValues is read once, so the downstream output and the results list
                    // refer to the same object.
                    object dataSheet = results.PredictedValues;

                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(dataSheet);
                    }
                    if (Parameters.Results.SpreadSheetPredictedValues)
                    {
                        pResultsDocs.Add(dataSheet);
                    }
                    dataSheet = null;
                }
                if (Parameters.Results.StdResiduals)
                {
                    pResultsDocs.Add(results.StdResiduals);
                }
                if (Parameters.Results.OtherObsStats)
                {
                    pResultsDocs.Add(results.OtherObsStats);
                }
                // The classification table is requested only for codes 3 to 5; lift and ROC charts
                // only when the specifications report a binomial model.
                if (Parameters.Results.ClassificationOfCasesAndOddsRatio && Parameters.Specifications.DistributionType > 2
                     && Parameters.Specifications.DistributionType < 6)
                {
                    pResultsDocs.Add(results.ClassificationOfCasesAndOddsRatio);
                }
                if (Parameters.Results.LiftChart && Parameters.Specifications.IsBinomial)
                {
                    pResultsDocs.Add(results.LiftChart);
                }
                if (Parameters.Results.ROCCurve && Parameters.Specifications.IsBinomial)
                {
                    pResultsDocs.Add(results.ROCCurve);
                }
                if (Parameters.Results.PredictedValues)
                {
                    pResultsDocs.Add(results.HistogramPredValues);
                }
                if (Parameters.Results.PredAndResidual)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsResiduals);
                }
                if (Parameters.Results.Residuals)
                {
                    pResultsDocs.Add(results.HistogramOfResiduals);
                }
                if (Parameters.Results.ObsPred)
                {
                    pResultsDocs.Add(results.ScatterplotOfObservedVsPredicted);
                }
                if (Parameters.Results.Observedvalues)
                {
                    pResultsDocs.Add(results.HistogamOfObserved);
                }
                if (Parameters.Results.ObsResidual)
                {
                    pResultsDocs.Add(results.ScatterplotOfObservedVsResiduals);
                }
                if (Parameters.Results.PearsonResid)
                {
                    pResultsDocs.Add(results.HistogramOfPearsonResiduals);
                }
                if (Parameters.Results.ResAndCaseNo)
                {
                    pResultsDocs.Add(results.ScatterplotOfResualsVsCasenumbers);
                }
                if (Parameters.Results.PPlotofObs)
                {
                    pResultsDocs.Add(results.NormalProbabilityPlotOfObserved);
                }
                if (Parameters.Results.PPlotoResid)
                {
                    pResultsDocs.Add(results.NormalProbabilityPlotOfResiduals);
                }
                if (Parameters.Results.PredAnPResid)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsPearsonResiduals);
                }
                if (Parameters.Results.PredAndDResids)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsDeletedResiduals);
                }
                if (Parameters.Results.ObsAndPResids)
                {
                    pResultsDocs.Add(results.ScatterplotOfObservedVsPearsonResiduals);
                }
                if (Parameters.Results.ObsAndDResids)
                {
                    pResultsDocs.Add(results.ScatterplotofObservedVsDeletedResiduals);
                }
                if (Parameters.Results.ResAndPResids)
                {
                    pResultsDocs.Add(results.ScatterplotOfResidualsVsPearsonResiduals);
                }
                if (Parameters.Results.ResAndDResids)
                {
                    pResultsDocs.Add(results.ScatterplotOfResidualsVsDeletedResiduals);
                }
                if (Parameters.Results.PredAndLeverage)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsLeverage);
                }
                if (Parameters.Results.PredAndUwgtLev)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsUnweightedLeverage);
                }
                if (Parameters.Results.PredAndDiffXSquare)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsDifferentialChisquare);
                }
                if (Parameters.Results.LevAndDiffXSquare)
                {
                    pResultsDocs.Add(results.ScatterplotOfLeverageVsDifferentialChisquare);
                }
                if (Parameters.Results.PredamdDiffDev)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsDifferentialDeviance);
                }
                if (Parameters.Results.LevAndDiffDev)
                {
                    pResultsDocs.Add(results.ScatterplotOfLeverageVsDifferentialDeviance);
                }
                if (Parameters.Results.PredAndCookD)
                {
                    pResultsDocs.Add(results.ScatterplotOfPredictedVsCookDistances);
                }
                if (Parameters.Results.LevAndCookD)
                {
                    pResultsDocs.Add(results.ScatterplotOfLeverageVsCookDistances);
                }
                // The whole marginal-means block sits in an empty catch. A failure, such as an
                // out-of-range MeansCategoricalFactorIndex, skips the remaining marginal-means
                // documents without stopping the run. Codes 4 and 5 and a missing predictor string
                // skip the block entirely.
                try
                {
                    if (Parameters.Specifications.DistributionType != 4 && Parameters.Specifications.DistributionType != 5
                        && Parameters.Specifications.SecondVariableString != null)
                    {
                        // The chosen factor name is wrapped in double quotes before it is passed
                        // as the effect.
                        results.set_EffectForMarginalMeans(String.Format("\"{0}\"",
                            Parameters.Specifications.CategoricalProfilerItemSource[Parameters.Results.MeansCategoricalFactorIndex]));
                        if (Parameters.Results.ShowStdError == false)
                        {
                            results.ShowStandardErrors = 0;
                        }
                        if (Parameters.Results.Observedweighted)
                        {
                            pResultsDocs.Add(results.ObservedWeightedMeans);
                        }
                        if (Parameters.Results.ObservedweightedPlot)
                        {
                            pResultsDocs.Add(results.PlotOfObservedWeightedMeans);
                        }
                        if (Parameters.Results.AllMarginTablesWeighted)
                        {
                            pResultsDocs.Add(results.AllMarginalTablesObservedWeighted);
                        }
                        if (Parameters.Results.Predicted)
                        {
                            pResultsDocs.Add(results.PredictedMeans);
                        }
                        if (Parameters.Results.PredictedPlot)
                        {
                            pResultsDocs.Add(results.PlotOfPredictedMeans);
                        }
                        if (Parameters.Results.AllMarginTablesPredicted)
                        {
                            pResultsDocs.Add(results.AllMarginalTablesPredicted);
                        }
                    }
                }
                catch
                {
                }
                // Code-generator documents and the PMML node are produced only when exactly one
                // response variable is recorded.
                if (Parameters.Specifications.FirstVariablesCount == 1)
                {
                    if (Parameters.Results.PMML)
                    {
                        pResultsDocs.Add(results.CodeGeneratorPMML);
                    }
                    if (Parameters.Results.PMML4_2)
                    {
                        pResultsDocs.Add(results.CodeGeneratorPMML4_2);
                    }
                    if (Parameters.Results.CPP)
                    {
                        pResultsDocs.Add(results.CodeGeneratorCLang);
                    }
                    if (Parameters.Results.CSharp)
                    {
                        pResultsDocs.Add(results.CodeGeneratorCSharp);
                    }
                    if (Parameters.Results.Java)
                    {
                        pResultsDocs.Add(results.CodeGeneratorJava);
                    }
                    if (Parameters.Results.SAS)
                    {
                        pResultsDocs.Add(results.CodeGeneratorSAS);
                    }
                    if (Parameters.Results.SQLCSharp)
                    {
                        pResultsDocs.Add(results.CodeGeneratorSQL);
                    }
                    if (Parameters.Results.SVB)
                    {
                        pResultsDocs.Add(results.CodeGeneratorSVB);
                    }
                    if (Parameters.Results.UDF)
                    {
                        pResultsDocs.Add(results.CodeGeneratorUDF);
                    }
                    if (Parameters.Results.TeraData)
                    {
                        pResultsDocs.Add(results.CodeGeneratorTeradata);
                    }
                    // PMML is read again here regardless of the PMML checkbox. Any exception
                    // counts as no PMML, and then no PMML node is created.
                    global::STATISTICA.StaDocuments pmmlDocuments = null;
                    try
                    {
                        pmmlDocuments = (global::STATISTICA.StaDocuments)results.CodeGeneratorPMML;
                    }
                    catch (Exception)
                    {
                        pmmlDocuments = null;
                    }
                    if (pmmlDocuments != null)
                    {
                        // The text of report 1 in the PMML document collection is selected and
                        // passed to CreatePMMLNode.
                        global::STATISTICA.Report report = (global::STATISTICA.Report)pmmlDocuments[1];
                        report.SelectAll();
                        object selectionText = report.SelectionText;
                        DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref selectionText, null, true);

                        // For overparameterized coding, PMML 4.2 is loaded into the node only when
                        // GenerateLatestPMMLOnThePMMLNode returns true.
                        if (Parameters.Specifications.Overparameterized)
                        {
                            if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                            {
                                DataMinerModelBase.LoadPMML4_2(pThisNode, (global::STATISTICA.StaDocuments)results.CodeGeneratorPMML4_2);
                            }
                        }
                    }
                }
                // Keeps the analysis reference reachable until every result has been read from its
                // dialog.
                GC.KeepAlive(analysis);
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
            }
            // Runs on both branches after a valid input array: it forces a collection and waits
            // for pending finalizers before returning.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
