/*
 * Implements a data-miner GLM node: the user picks dependent, categorical and continuous
 * variables, edits the other settings in a dialog, and the node then drives the GLM analysis
 * engine through COM. event_SelectVariables fills the specifications of the view model it
 * receives. Edit swaps in an edited copy of the parameters only when its dialog is accepted.
 * ExecuteModelBase reads those parameters back to build the analysis syntax text. Execution moves
 * the engine through three stages: the startup dialog takes weights and selection conditions, the
 * specifications dialog takes the generated syntax, and the results dialog is configured and asked
 * for each requested output, which is appended to the results collection. The category codes
 * written as "*|*..." at variable selection are what execution later splits and checks against the
 * categorical predictor count.
 */
namespace AlreRen.DataMinerNodes.Model
{
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.GLM;
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.View;
    using global::STATISTICA;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using STATISTICADataMiner;
    using System.Text;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using System.Windows.Interop;
    using System.Windows;
    using STAVGLM;

    /// <summary>
    /// This class implements the functionality for the GLM custom design node.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1f2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMCustomDesign : LinearModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IGLMModel
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Parameter.
        /// </summary>
        private new ViewModel.Nodes.GLM.GLMCustomDesign Parameters
        {
            // Casts the shared base field to this node's view-model type; if the stored object is
            // of another type the cast throws InvalidCastException. Because the property hides the
            // base Parameters with new, this.Parameters inside this class resolves to the GLM
            // custom-design type.
            get { return (ViewModel.Nodes.GLM.GLMCustomDesign)this._Parameters; }
            // Writes into the shared base field, so base-class code reading _Parameters sees the
            // object set here, including the dialog copy assigned by Edit.
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Gets the New Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            // Builds a fresh default view model on each get, so two reads return two separate
            // objects; a caller needing one instance must keep the returned object.
            get { return new ViewModel.Nodes.GLM.GLMCustomDesign(); }
        }

        #endregion

        #region IDMNode implementation


        /// <summary>
        /// Gets the placement.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
        /// <summary>
        /// Gets the ClassId.
        /// </summary>
        public string CLSID
        {
            get
            {
                // Returns the same GUID as the Guid attribute on the class, wrapped in braces; the
                // two literals have to be changed together or the reported class id will not match
                // the registered COM class.
                return "{c9e2a1f2-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        #endregion

        #region Command Events

        /// <summary>
        /// Choose the categorical predictors.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Works on the view model carried by the event args, not on this.Parameters, so the
            // new selection lands in whatever object the caller passed in.
            ViewModel.Nodes.GLM.GLMCustomDesign args = (ViewModel.Nodes.GLM.GLMCustomDesign)e.Parameters;
            bool bSheetStructureReloaded = false;
            // With no input data source the whole method does nothing and the previous selection
            // stays as it was.
            if (this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet currentInput = null;
                // Any exception while reading the input structure is folded into the null case, so
                // both failures show one error message and return.
                try
                {
                    currentInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bSheetStructureReloaded);
                }
                catch (Exception)
                {
                    currentInput = null;
                }
                if (currentInput == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The input's variable count bounds every list in the selection dialog and also
                // the combined predictor total checked after the dialog.
                int maxVarsOnDialog = currentInput.NumberOfVariables;
                // Caps the bound at 2046; for a sheet of 3000 variables the dialog and the
                // predictor check both use 2046, while a sheet of 40 variables uses 40.
                if (maxVarsOnDialog > 2046)
                {
                    maxVarsOnDialog = 2046;
                }
                // The current dependent, categorical and continuous lists are passed to the dialog
                // by ref, and the new choice comes back in these same objects.
                Object vars = args.Specifications.FirstVariableString;
                Object preds = args.Specifications.SecondVariableString;
                Object covars = args.Specifications.ThirdVariableString;
                Object missings = args.Specifications.FourthVariableString;
                // Takes the native handle of the WPF window that contains the sender so it can be
                // passed to the variable dialog; the sender has to be a FrameworkElement or the
                // cast throws.
                IntPtr nptr = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
                // Repeats the dialog until the user cancels, which leaves the method, or picks
                // dependents whose predictors fit the cap; returning with no dependent list
                // reopens the dialog without any message.
                while(true)
                {
                    // The window handle is narrowed to a 32-bit int for the call. The three list
                    // slots receive the dependent, categorical and continuous lists, each bounded
                    // by maxVarsOnDialog, and the resource IDs supply the title and the list
                    // captions.
                    bool bResult = (this.DataMinerHelper.VarSelDialog3(this.ThisNodePtr, 1, (int)((IntPtr)nptr.ToInt32()), this.FLAGFOR_VARIABLE_DIALOG, false, (object)null,  Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, maxVarsOnDialog, ref vars,
                                                                Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, maxVarsOnDialog, ref preds, Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, maxVarsOnDialog, ref covars));
                    if (!bResult)
                    {
                        return;
                    }
                    if (vars != null)
                    {
                        // Categorical and continuous counts are added together, so 1500
                        // categorical plus 600 continuous against a cap of 2046 shows the error
                        // and reopens the dialog, while 1000 plus 600 leaves the loop.
                        if ((NumberOfVariablesSpecifiedBy(preds) + NumberOfVariablesSpecifiedBy(covars)) <= maxVarsOnDialog)
                        {
                            break;
                        }
                        ShowErrorMessage(ErrorMessages.ERROR_TOTAL_VARS_GLM);
                    }
                }

                // Reaching this point means a confirmed selection. The design is switched back to
                // the default, so a custom design from an earlier selection is not used at
                // execution, where the CustomDesign flag decides between the user's design text
                // and one built from the variable lists.
                args.Specifications.ResetDisplayOnVariableSelection();
                args.Specifications.DefaultDesign = true;
                args.Specifications.CustomDesign = false;

                // The as casts leave a list null if the dialog returned something other than a
                // string, and later code treats a null list as no variables of that kind.
                args.Specifications.FirstVariableString = vars as String;
                args.Specifications.SecondVariableString = preds as String;
                args.Specifications.ThirdVariableString = covars as String;

                args.Specifications.Initialize(0);
                // Allocates one user-defined covariate value per continuous predictor; with no
                // continuous predictors the existing array is left unchanged.
                if (NumberOfVariablesSpecifiedBy(covars) > 0)
                {
                    args.Specifications.UserDefinedCovariateValue = new double[NumberOfVariablesSpecifiedBy(covars)];
                }

                if (args.Specifications.SecondVariableString != null)
                {
                    // Resets the planned-comparison, post-hoc and marginal-means factor indexes to
                    // the first categorical predictor, since old indexes could point past the new
                    // list.
                    args.Results.CategoricalFactorIndexComps = args.Results.EffectCategoricalIndexPHoc = args.Results.MeansCategoricalFactorIndex = 0;
                    args.Specifications.IsRandomVaraibleSelectionEnabled = true;
                    // Builds one "*" per categorical predictor joined by '|', so three predictors
                    // give "*|*|*". Execution splits this string on '|', throws when the part
                    // count differs from the categorical predictor count, and adds no code list
                    // for a part that is "*".
                    args.Specifications.SecondVariableCode = "*";
                    for (int i = 1; i < args.Specifications.SecondVariablesCount; ++i)
                    {
                        args.Specifications.SecondVariableCode += "|*";
                    }
                    args.Specifications.SecondVariableCodeDisplay = new TextDisplay(Resource.ID_SELECTED, Resource.ID_SELECTED, Resource.ID_SELECTED);
                }
                else
                {
                    // Without categorical predictors the code display is set to an empty
                    // TextDisplay.
                    args.Specifications.SecondVariableCodeDisplay = new TextDisplay();
                }
                // The categorical and continuous names become arrays that execution indexes to
                // choose the effect for marginal means, tests of assumptions and post-hoc
                // comparisons.
                args.Specifications.CategoricalEffectsForResult = VariablesStringToArray(args.Specifications.SecondVariableString);
                args.Specifications.ContinuousEffectsForResult = VariablesStringToArray(args.Specifications.ThirdVariableString);
                // All these displays are built from the dependent variable string, so every
                // results option that asks for a dependent offers the newly selected dependents.
                args.Specifications.CategoricalFactorIndexDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);

                args.Specifications.ObservedUnWeightPlotDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);
                args.Specifications.ObservedWeightPlotVariableDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);
                args.Specifications.ObservedLSMPlotDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);

                args.Specifications.DependentVariableIndexResidDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);
                // For assumption tests the continuous predictors are listed before the dependents,
                // joined by a single space; continuous X1 with dependent Y gives the list for "X1
                // Y".
                if (args.Specifications.ThirdVariableString != null)
                {
                    args.Specifications.AssumptionDependentVariableDisplay = TextDisplayForVariables(args.Specifications.ThirdVariableString + " " +
                                                                                args.Specifications.FirstVariableString);
                }
                else
                {
                    args.Specifications.AssumptionDependentVariableDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);
                }
                args.Specifications.PostHocDepVariDisplay = TextDisplayForVariables(args.Specifications.FirstVariableString);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Verify the properties before modifying the ViewModel properties.
        /// </summary>
        /// <param name="bChangesMade">Boolean to determine whether the ViewModel was changed.</param>
        /// <param name="bOutputDatasetChanged">Boolean to determine whether the ViewModel output data was changed.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both out flags start false, so a cancelled or closed dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edits a copy, so cancelling leaves the node's current parameters untouched; the
            // copy's commands are wired to this node before the dialog opens.
            ViewModel.Nodes.GLM.GLMCustomDesign ptemp = (ViewModel.Nodes.GLM.GLMCustomDesign)this.Parameters.CreateCopy();
            ptemp.WireCommands(this);
            // Loads the variable list into the copy each time the dialog opens, so the list
            // reflects the current input.
            ptemp.Specifications.VariableList = GetAllVariables();
            View.GLMCustomDesign glmCustomDesignDialog = new View.GLMCustomDesign();
            glmCustomDesignDialog.DataContext = ptemp;
            // ShowDialog returns a nullable bool; only an explicit true commits, so false and null
            // are both treated as cancel.
            bool? bOk = glmCustomDesignDialog.ShowDialog(this.HWNDParent, this);
            if (bOk == true)
            {
                // Takes the dialog's DataContext rather than ptemp, so whatever object the dialog
                // holds when it closes becomes the node's parameters; both flags then report a
                // change, including one to the output dataset.
                this.Parameters = (ViewModel.Nodes.GLM.GLMCustomDesign)glmCustomDesignDialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        #endregion

        #region Execute

        /// <summary>
        /// This method is used an entry point for developer to create their own functionality to execute the dataSet.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
         {
            // Note that this initialization is strictly necessary when pResultDocs is not null to return the results
            ppOutputData = null;
            // Every array type derives directly from System.Array, so any array passes; a null or
            // non-array input returns at once with ppOutputData left null.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            // The Analysis Engine does not support multiple data sources (ppDescs length > 1), this way it ensures that is always selected only the current spreadsheet (ppDesc length = 1)
            global::STATISTICA.InputDescriptor ppDesc = null;
            // Only a one-element array yields a descriptor; for zero or several elements ppDesc
            // stays null and is passed to the engine that way.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads the element at the array's own lower bound, so an array indexed from 1
                // works as well as one indexed from 0.
                ppDesc = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            // The descriptor information converts variable strings into column numbers for the
            // syntax built below.
            InputDescriptorInfo inputDescInfo = (InputDescriptorInfo)GetInformation(ModelInformationType.GetInputDescriptor, null);
            global::STATISTICA._Application application = pThisNode.Application;
            // Opens a GLM analysis on the descriptor. Its Dialog starts as the startup dialog and
            // each Run moves it to the next stage, so the casts of Dialog below must follow the
            // order of the Run calls.
            global::STATISTICA.Analysis pAnalysis = application.Analysis(AnalysisIdentifier.glm_analysis_ID, ppDesc);
            STAVGLM.GLMStartup gLMStartup = (STAVGLM.GLMStartup)pAnalysis.Dialog;

            // Case weights and selection conditions are applied while the startup dialog is
            // current, before the first Run moves past it.
            this.CaseWeight(pAnalysis, DataMiner, pThisNode, ppDesc, this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);
            // Weighted-moment settings are written only when a weight is enabled; W minus 1
            // degrees of freedom wins over N minus 1 if both are set, and with weighted moments
            // off neither is written.
            if (this.Parameters.Weight.Enabled == true)
            {
                if (this.Parameters.Specifications.WghtdMomnts)
                {
                    gLMStartup.WeightedMoments = 1;
                    if (this.Parameters.Specifications.DfEqualsWMinus1)
                    {
                        gLMStartup.DfEqualsWMinus1 = 1;
                    }
                    else if (this.Parameters.Specifications.DfEqualsNMinus1)
                    {
                        gLMStartup.DfEqualsNMinus1 = 1;
                    }
                }
                else
                {
                    gLMStartup.WeightedMoments = 0;
                }
            }
            this.SelectionConditions(pAnalysis, DataMiner, pThisNode, ppDesc, this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);
            // The first Run leaves the startup stage; Dialog is then read as the specifications
            // dialog that takes the syntax.
            pAnalysis.Run();

            // Without dependent variables nothing is analysed and the method ends with the
            // variables-not-selected error.
            if (this.Parameters.Specifications.FirstVariableString != null)
            {
                STAVGLM.GLMSpecifications glmSpecications = (STAVGLM.GLMSpecifications)pAnalysis.Dialog;
                // Counts come from the specifications while the column numbers come from parsing
                // the same strings; the loops index the arrays by these counts, so both have to
                // describe the same lists.
                int iNumFirstVariables = this.Parameters.Specifications.FirstVariablesCount;
                int iNumThirdVariables = this.Parameters.Specifications.ThirdVariablesCount;
                int iNumSecondVariables = this.Parameters.Specifications.SecondVariablesCount;

                // C holds dependent columns, PC continuous predictor columns and CAC categorical
                // predictor columns, following the string each is parsed from.
                int[] C = inputDescInfo.VariablesStringToIntegerArray(this.Parameters.Specifications.FirstVariableString);
                int[] PC = inputDescInfo.VariablesStringToIntegerArray(this.Parameters.Specifications.ThirdVariableString);
                int[] CAC = inputDescInfo.VariablesStringToIntegerArray(this.Parameters.Specifications.SecondVariableString);

                bool flagInputDescChanged;
                // The input structure is read again here for converting random-factor names,
                // building the cross-validation text and reading factor levels for contrasts.
                InputSpreadsheet spreadIn = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out flagInputDescChanged);

                string syntax;
                string sVarName;
                string sIVList = "";
                string separator = "\"";
                string lineSeparator = "\n";
                StringBuilder catVariables = new StringBuilder();
                StringBuilder conVariables = new StringBuilder();
                StringBuilder allVariables = new StringBuilder();

                // Builds the analysis text one statement per line, each ending in ';' and '\n'.
                // With dependent V3, categorical V1 and V2 coded "*|*", continuous V5 and the
                // default design it reads GLM; DEPENDENT = "V3"; GROUPS = "V1" "V2"; COVARIATE =
                // "V5"; DESIGN = "V5" + "V1" + "V2"; and then the parameterization, option,
                // random, repeated and sample lines.
                syntax = "GLM" + ";" + lineSeparator;

                for (int numVar = 0; numVar < iNumFirstVariables; numVar++)
                {
                    sVarName = "V" + C[numVar].ToString();
                    // Each dependent becomes its quoted column name plus a space; the trailing
                    // space is trimmed when the DEPENDENT line is written.
                    sIVList += separator + sVarName + separator + " ";
                }
                int predictorIndex;
                if (iNumSecondVariables > 0)
                {
                    // catsplit stays null when there is no code string, and then no predictor gets
                    // a code list.
                    string[] catsplit = null;
                    if (this.Parameters.Specifications.SecondVariableCode != null)
                    {
                        catsplit = this.Parameters.Specifications.SecondVariableCode.Split('|');
                        // A code string left from a different selection has the wrong part count;
                        // the mismatch stops execution with the variable-selection-changed message
                        // instead of pairing codes with the wrong predictors.
                        if (catsplit.Length != CAC.Length)
                        {
                            throw new Exception(Support.Resource.ID_ERR_VARSEL_CHANGED);
                        }
                    }
                    for (predictorIndex = 0; predictorIndex < iNumSecondVariables; predictorIndex++)
                    {
                        int iFactorIndex = CAC[predictorIndex];
                        sVarName = separator + "V" + iFactorIndex.ToString() + separator;
                        // A part other than "*" is handed to the descriptor as this predictor's
                        // code list and read back in the engine's form before it goes into the
                        // syntax.
                        if (catsplit != null && string.Compare("*", catsplit[predictorIndex]) != 0)
                        {
                            // The column is set as the categorical predictor and the code text as
                            // entry 1 before entry 1 is read back, so these calls have to stay in
                            // this order.
                            ppDesc.set_CategoricalPredictors(iFactorIndex);
                            ppDesc.set_PredictorCodes(1, catsplit[predictorIndex]);
                            Object codes = ppDesc.get_PredictorCodes(1);
                            if (codes != null)
                            {
                                // The codes are converted to integers and written space-separated
                                // inside parentheses after the quoted name, followed by a line
                                // break; codes 1, 2 and 3 appear as the numbers 1, 2 and 3 inside
                                // the parentheses.
                                int[] codesArray = SupportFunctions.ConvertToArray<int>(codes);
                                sVarName += "(";
                                for (int i = 0; i < codesArray.Length; i++)
                                {
                                    sVarName += string.Format("{0}", codesArray[i]) + " ";
                                }
                                sVarName.Trim();
                                sVarName += ")" + lineSeparator;
                            }
                        }
                        // Each categorical entry, with or without codes, is followed by a space;
                        // the last space is removed before the GROUPS line is written.
                        catVariables.Append(sVarName + " ");
                    }
                }
                // Continuous predictors are quoted the same way as dependents and collected for
                // the COVARIATE line.
                for (predictorIndex = 0; predictorIndex < iNumThirdVariables; predictorIndex++)
                {
                    sVarName = "V" + PC[predictorIndex].ToString();
                    conVariables.Append(separator + sVarName + separator + " ");
                }

                syntax += "DEPENDENT = " + sIVList.Trim() + ";" + lineSeparator;
                // A GROUPS or COVARIATE line is written only when its list is not empty;
                // shortening the builder by one character drops the trailing space.
                if (catVariables.Length > 0)
                {
                    --catVariables.Length;
                    syntax += "GROUPS    = " + catVariables + ";" + lineSeparator;
                }
                if (conVariables.Length > 0)
                {
                    --conVariables.Length;
                    syntax += "COVARIATE = " + conVariables + ";" + lineSeparator;
                }

                // A custom design writes the between-effect text from the dialog as it stands;
                // otherwise the design is the main effects of all continuous and then all
                // categorical predictors, joined by '+'.
                if (this.Parameters.Specifications.CustomDesign)
                {
                    syntax += "DESIGN    = " + this.Parameters.Specifications.BetweenEffectDisplay + ";" + lineSeparator;
                }
                else
                {
                    // The first term gets no '+'. Continuous predictors come first, so continuous
                    // V5 with categorical V1 and V2 gives "V5" + "V1" + "V2".
                    for (int i = 0; i < iNumThirdVariables; ++i)
                    {
                        if (i == 0)
                        {
                            allVariables.Append(separator + "V" + PC[i].ToString() + separator + " ");
                        }
                        else
                        {
                            allVariables.Append("+ " + separator + "V" + PC[i].ToString() + separator + " ");
                        }
                    }
                    for (int i = 0; i < iNumSecondVariables; ++i)
                    {
                        if (i == 0)
                        {
                            // The first categorical term gets a '+' only when continuous terms
                            // already come before it; with no continuous predictors it starts the
                            // list, so V1 and V2 alone give "V1" + "V2".
                            if (1 > iNumThirdVariables)
                            {
                                allVariables.Append(separator + "V" + CAC[i].ToString() + separator + " ");
                            }
                            else
                            {
                                allVariables.Append("+ " + separator + "V" + CAC[i].ToString() + separator + " ");
                            }
                        }
                        else
                        {
                            allVariables.Append("+ " + separator + "V" + CAC[i].ToString() + separator + " ");
                        }
                    }
                    if (allVariables.Length > 0)
                    {
                        --allVariables.Length;
                        syntax += "DESIGN    = " + allVariables + ";" + lineSeparator;
                    }
                    else
                    {
                        // With no predictors of either kind the design is written as None.
                        syntax += "DESIGN    = None;" + lineSeparator;
                    }
                }

                // Sigma-restricted writes SIGMA, otherwise OVERP is written; the same flag later
                // decides whether the PMML 4.2 model is loaded onto the PMML node.
                if (this.Parameters.Specifications.SigmaRestricted)
                {
                    syntax += "PARAM     = SIGMA;" + lineSeparator;
                }
                else
                {
                    syntax += "PARAM     = OVERP;" + lineSeparator;
                }
                // The ESTIMATE line is written as none in every case.
                syntax += "ESTIMATE  = none;" + lineSeparator;
                if (!this.Parameters.Specifications.NoIntercept)
                {
                    syntax += "INTERCEPT = INCLUDE;" + lineSeparator;
                }
                else
                {
                    syntax += "INTERCEPT = EXCLUDE;" + lineSeparator;
                }
                if (this.Parameters.Specifications.LackofFit)
                {
                    syntax += "LACKOFFIT = YES;" + lineSeparator;
                }
                else
                {
                    syntax += "LACKOFFIT = NO;" + lineSeparator;
                }

                // Each true sums-of-squares flag appends its own SSTYPE line, types 1 to 6, in
                // that order; with no flag set no SSTYPE line is written.
                if (this.Parameters.Specifications.Sequential)
                {
                    syntax += "SSTYPE    = 1;" + lineSeparator;
                }
                if (this.Parameters.Specifications.Partial)
                {
                    syntax += "SSTYPE    = 2;" + lineSeparator;
                }
                if (this.Parameters.Specifications.Orthogonal)
                {
                    syntax += "SSTYPE    = 3;" + lineSeparator;
                }
                if (this.Parameters.Specifications.Estimable)
                {
                    syntax += "SSTYPE    = 4;" + lineSeparator;
                }
                if (this.Parameters.Specifications.FullRank)
                {
                    syntax += "SSTYPE    = 5;" + lineSeparator;
                }
                if (this.Parameters.Specifications.Unique)
                {
                    syntax += "SSTYPE    = 6;" + lineSeparator;
                }
                // Sweep and inverse deltas are written through String.Format, which uses the
                // current culture's number format.
                syntax += "SDELTA    = " + String.Format("{0}", this.Parameters.Specifications.SweepDelta) + ";" + lineSeparator;
                syntax += "IDELTA    = " + String.Format("{0}", this.Parameters.Specifications.InverseDelta) + ";" + lineSeparator;
                // Random factors are stored by name and converted to column indexes in the input
                // sheet, then written unquoted with a space after each, so factors at columns 4
                // and 7 give V4 V7 followed by a space and then ';'.
                if (this.Parameters.Specifications.RandomFactorVariables != null && this.Parameters.Specifications.RandomFactorVariables.Length > 0)
                {
                    StringBuilder sRandomVariables = new StringBuilder();
                    // The loop reads one index per name, so the conversion has to return at least
                    // as many indexes as there are names.
                    int[] randFactorIndex = VariableNamesToVariableIndexes(this.Parameters.Specifications.RandomFactorVariables, spreadIn, false);
                    for (int i = 0; i < this.Parameters.Specifications.RandomFactorVariables.Length; ++i)
                    {
                        sRandomVariables.Append("V" + randFactorIndex[i].ToString() + " ");
                    }
                    syntax += "RANDOM    = " + sRandomVariables + ";" + lineSeparator;
                }
                else
                {
                    syntax += "RANDOM    = none;" + lineSeparator;
                }

                // Repeated measures need a named within factor with more than one level; otherwise
                // both REPEATED and WDESIGN are written as none.
                if (this.Parameters.Specifications.WithinFactorOne != null && this.Parameters.Specifications.WithinFactorLevelOne > 1)
                {
                    syntax += "REPEATED  = " + this.Parameters.Specifications.RepeatedEffects + ";" + lineSeparator;
                    syntax += "WDESIGN   = " + this.Parameters.Specifications.WithinEffectDisplay + ";" + lineSeparator;
                }
                else
                {
                    syntax += "REPEATED  = none;" + lineSeparator;
                    syntax += "WDESIGN   = none;" + lineSeparator;
                }

                syntax += "SAMPLE    = ";
                 // The cross-validation text is produced only when a test sample exists and is
                 // switched on; the sample object is first given this node, then the
                 // specifications build the text from the input structure.
                 if (this.Parameters.Specifications.TestSample != null && this.Parameters.Specifications.TestSample.StatusOn)
                {
                    this.Parameters.Specifications.TestSample.SetParametersObject(this);
                    syntax += this.Parameters.Specifications.GetCrossValidationCode(spreadIn, false) + ";";
                }
                else
                {
                    syntax += "none;";
                }
                syntax += lineSeparator;

                // The syntax is handed to the specifications dialog and the second Run performs
                // the analysis; outputs are produced only when Dialog is then a results dialog,
                // otherwise the analysis-interrupted error is shown.
                glmSpecications.AnalysisSyntax = syntax;
                pAnalysis.Run();

                if (pAnalysis.Dialog is STAVGLM.GLMResults)
                {
                    STAVGLM.GLMResults glmResult = (STAVGLM.GLMResults)pAnalysis.Dialog;
                    glmResult.MoreOrLessResultsOptions();

                    // Confidence and highlighting levels are set before any output is requested,
                    // so the documents added below are produced with them.
                    glmResult.PForConfidenceLimits = this.Parameters.Results.ConfidenceLimit;
                    glmResult.PLevelForHighlighting = this.Parameters.Results.SignificanceLevel;
                    // Sample choices apply only when a test sample is active; each true flag sets
                    // its own switch, and if setting the prediction sample throws, the analysis
                    // sample is selected instead.
                    if (this.Parameters.Specifications.TestSample != null && this.Parameters.Specifications.TestSample.StatusOn)
                    {
                        if (this.Parameters.Results.AnalysisSample)
                        {
                            glmResult.AnalysisSample = 1;
                        }
                        if (this.Parameters.Results.CrossValidationSample)
                        {
                            glmResult.CrossValidationSample = 1;
                        }
                        if (this.Parameters.Results.AnalysisAndCrossValidationSamples)
                        {
                            glmResult.AnalysisAndCrossValidationSamples = 1;
                        }
                        try
                        {
                            if (this.Parameters.Results.PredictionSample)
                            {
                                glmResult.PredictionSample = 1;
                            }
                        }
                        catch
                        {
                            glmResult.AnalysisSample = 1;
                        }
                    }

                    // Each output request below sits in a try block, so an engine exception for
                    // one request adds no document and the requests after it still run.
                    try
                    {
                        // The Pillai, Hotelling and Roy switches share one try block, so an
                        // exception on one skips those after it.
                        if (this.Parameters.Results.SummaryPillais)
                        {
                            glmResult.Pillai = 1;
                        }
                        if (this.Parameters.Results.SummaryHotelling)
                        {
                            glmResult.Hotelling = 1;
                        }
                        if (this.Parameters.Results.SummaryRoys)
                        {
                            glmResult.Roy = 1;
                        }
                    }
                    catch
                    {

                    }

                    try
                    {
                        if (this.Parameters.Results.AllEffects)
                        {
                            // Reading an output property of the results object yields the
                            // document, which is appended to the results collection in request
                            // order.
                            pResultsDocs.Add(glmResult.TestOfAllEffects);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.EffectsSize)
                        {
                            pResultsDocs.Add(glmResult.EffectSizeAndPower);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DesignTerms)
                        {
                            pResultsDocs.Add(glmResult.DesignTerms);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.WholeModelR)
                        {
                            pResultsDocs.Add(glmResult.WholeModelR);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.Coefficient)
                        {
                            pResultsDocs.Add(glmResult.Coefficients);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.RawData)
                        {
                            pResultsDocs.Add(glmResult.RawData);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.UniVariateResults)
                        {
                            pResultsDocs.Add(glmResult.UnivariateResults);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.CellStatistics)
                        {
                            pResultsDocs.Add(glmResult.DescriptiveCellStatistics);
                        }
                    }
                    catch
                    {
                    }

                    // Within-effect tables are requested only when a within-effect design text
                    // exists.
                    if (!string.IsNullOrEmpty(this.Parameters.Specifications.WithinEffectDisplay))
                    {
                        try
                        {
                            if (this.Parameters.Results.MultiVariateTest)
                            {
                                pResultsDocs.Add(glmResult.MultivariateTestsOfWithinEffects);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.UnivTest)
                            {
                                pResultsDocs.Add(glmResult.UnivariateTestsOfWithinEffects);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.GGandFH)
                            {
                                pResultsDocs.Add(glmResult.GreenhouseGeisserHuynhFeldtAdjustments);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.SphericityTest)
                            {
                                pResultsDocs.Add(glmResult.SphericityTests);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.WithinErrorSSCPs)
                            {
                                pResultsDocs.Add(glmResult.WithinErrorSSCPs);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.WithinErrorCorrelations)
                            {
                                pResultsDocs.Add(glmResult.WithinErrorCorrelations);
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (this.Parameters.Results.WithinEffectSSCPs)
                            {
                                pResultsDocs.Add(glmResult.WithinEffectSSCPs);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Variance component outputs are requested only when random factors are set.
                    if (this.Parameters.Specifications.RandomFactorVariables != null && this.Parameters.Specifications.RandomFactorVariables.Length > 0)
                    {
                        try
                        {
                            if (this.Parameters.Results.PLotRelativeVariance)
                            {
                                glmResult.PlotRelativeVariancesOfTotal = 1;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.VarComs)
                            {
                                pResultsDocs.Add(glmResult.ComponentsOfVariance);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.ExpectdMSc)
                            {
                                pResultsDocs.Add(glmResult.ExpectedMeanSquares);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.BarPlots)
                            {
                                pResultsDocs.Add(glmResult.StackedBarPlot);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.DenomSynth)
                            {
                                pResultsDocs.Add(glmResult.DenominatorSynthesisANOVA);
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (this.Parameters.Results.PieCharts)
                            {
                                pResultsDocs.Add(glmResult.PieChart);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Marginal means, their tables and their plots are produced only when there
                    // are categorical predictors.
                    if (iNumSecondVariables > 0)
                    {
                        try
                        {
                            if (this.Parameters.Specifications.CategoricalEffectsForResult != null && this.Parameters.Specifications.CategoricalEffectsForResult.Length > 0)
                            {
                                // The marginal-means effect is chosen from the categorical names
                                // by MeansCategoricalFactorIndex, which variable selection resets
                                // to 0; an index past the end throws and skips the rest of this
                                // block.
                                glmResult.set_EffectForMarginalMeans(this.Parameters.Specifications.CategoricalEffectsForResult[this.Parameters.Results.MeansCategoricalFactorIndex]);
                            }

                            // Covariate handling for least-squares means applies when continuous
                            // predictors are in use: under the default design the continuous
                            // string has to exist, under a custom design the continuous effects
                            // array.
                            if ((!this.Parameters.Specifications.CustomDesign && this.Parameters.Specifications.ThirdVariableString != null) ||
                                 (this.Parameters.Specifications.CustomDesign && this.Parameters.Specifications.ContinuousEffectsForResult != null))
                            {
                                if (this.Parameters.Results.CovariateMeans)
                                {
                                    glmResult.SetCovariatesAtMeans = 1;
                                }
                                if (this.Parameters.Results.UserDefinedValues)
                                {
                                    glmResult.SetCovariatesAtUserDefinedValues = 1;
                                    glmResult.UserDefineCovariateValuesForLSMeans = this.Parameters.Specifications.UserDefinedCovariateValue;
                                }
                                if (this.Parameters.Results.AdjustMeans)
                                {
                                    glmResult.SetCovariatesForAdjustedMeans = 1;
                                }
                            }
                            // Standard errors are switched off only when the option is cleared,
                            // and the standard error of the mean is switched on only when set;
                            // otherwise the engine's current values stay.
                            if (!this.Parameters.Results.ShowStdError)
                            {
                                glmResult.ShowStandardErrors = 0;
                            }
                            if (this.Parameters.Results.ShowMeanStdError)
                            {
                                glmResult.DisplayStandardErrorOfMean = 1;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (this.Parameters.Results.ObservedUnweighted)
                            {
                                pResultsDocs.Add(glmResult.ObservedUnweightedMeans);
                            }
                            // The plot-variable selection is sent only without a multi-level
                            // within factor and with more than one dependent; otherwise
                            // ResultsSelection is not set for this plot.
                            if (this.Parameters.Results.ObservedUnweightedPlot)
                            {
                                string indexUnweighted = "";
                                if (this.Parameters.Specifications.WithinFactorLevelOne <= 1 && iNumFirstVariables > 1)
                                {
                                    // Chosen plot names are matched against the dependent names
                                    // and written as 1-based positions; with dependents A B C and
                                    // choices C then A the selection is "3 1 ", and a name that
                                    // matches no dependent adds nothing.
                                    string[] strInputFactor = VariablesStringToArray(this.Parameters.Specifications.FirstVariableString);
                                    if (this.Parameters.Specifications.ObservedUnWeightPlotVariable != null)
                                    {
                                        for (int i = 0; i < this.Parameters.Specifications.ObservedUnWeightPlotVariable.Length; ++i)
                                        {
                                            for (int j = 0; j < strInputFactor.Length; ++j)
                                            {
                                                if (this.Parameters.Specifications.ObservedUnWeightPlotVariable[i].CompareTo(strInputFactor[j]) == 0)
                                                {
                                                    indexUnweighted += (j + 1).ToString() + " ";
                                                }
                                            }
                                        }
                                    }
                                    try
                                    {
                                        // A selection the engine rejects is ignored and the plot
                                        // is still requested.
                                        glmResult.ResultsSelection = indexUnweighted;
                                    }
                                    catch
                                    {
                                    }
                                }
                                pResultsDocs.Add(glmResult.PlotOfObservedUnweightedMeans);
                            }
                            if (this.Parameters.Results.AllMarginTablesUnWeighted)
                            {
                                pResultsDocs.Add(glmResult.AllObservedUnweightedMeans);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (this.Parameters.Results.Observedweighted)
                            {
                                pResultsDocs.Add(glmResult.ObservedWeightedMeans);
                            }
                            if (this.Parameters.Results.ObservedweightedPlot)
                            {
                                string indexweighted = "";
                                // Uses the same 1-based matching as the unweighted plot; here the
                                // selection is sent when there is more than one dependent and no
                                // multi-level within factor.
                                string[] strInputFactor = VariablesStringToArray(this.Parameters.Specifications.FirstVariableString);
                                for (int i = 0; i < this.Parameters.Specifications.ObservedWeightPlotVariable.Length; ++i)
                                {
                                    for (int j = 0; j < strInputFactor.Length; ++j)
                                    {
                                        if (this.Parameters.Specifications.ObservedWeightPlotVariable[i].CompareTo(strInputFactor[j]) == 0)
                                        {
                                            indexweighted += (j + 1).ToString() + " ";
                                        }
                                    }
                                }
                                if (this.Parameters.Specifications.WithinFactorLevelOne <= 1 && strInputFactor.Length > 1)
                                {
                                    try
                                    {
                                        glmResult.ResultsSelection = indexweighted;
                                    }
                                    catch
                                    {
                                    }
                                }
                                pResultsDocs.Add(glmResult.PlotOfObservedWeightedMeans);
                            }
                            if (this.Parameters.Results.AllMarginTablesWeighted)
                            {
                                pResultsDocs.Add(glmResult.AllObservedWeightedMeans);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (this.Parameters.Results.LeastSquaredMeans)
                            {
                                pResultsDocs.Add(glmResult.LeastSquaresMeans);
                            }
                            if (this.Parameters.Results.LeastSquaredMeansPlot)
                            {
                                string indexLSM = "";
                                // Uses the same matching for the least-squares means plot
                                // variables.
                                string[] strInputFactor = VariablesStringToArray(this.Parameters.Specifications.FirstVariableString);
                                for (int i = 0; i < this.Parameters.Specifications.ObservedLSMPlotVariable.Length; ++i)
                                {
                                    for (int j = 0; j < strInputFactor.Length; ++j)
                                    {
                                        if (this.Parameters.Specifications.ObservedLSMPlotVariable[i].CompareTo(strInputFactor[j]) == 0)
                                        {
                                            indexLSM += (j + 1).ToString() + " ";
                                        }
                                    }
                                }
                                if (this.Parameters.Specifications.WithinFactorLevelOne <= 1 && strInputFactor.Length > 1)
                                {
                                    try
                                    {
                                        glmResult.ResultsSelection = indexLSM;
                                    }
                                    catch
                                    {
                                    }
                                }
                                pResultsDocs.Add(glmResult.PlotOfLeastSquaresMeans);
                            }
                            if (this.Parameters.Results.AllMarginTablesLSM)
                            {
                                pResultsDocs.Add(glmResult.AllLeastSquaresMeans);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    int[] plannedIndex;
                    Array outPut;
                    Object strOutput;
                    try
                    {
                        // Planned comparisons are set up when any comparison table or multivariate
                        // planned test is requested and a comparison factor index is chosen.
                        if (this.Parameters.Results.ComputeLS || this.Parameters.Results.DisplayLSM || this.Parameters.Results.Pillais ||
                            this.Parameters.Results.Hotelling || this.Parameters.Results.Roys)
                        {
                            if (this.Parameters.Results.CategoricalFactorIndexComps >= 0)
                            {
                                // The factor for mean comparisons is the categorical name at
                                // CategoricalFactorIndexComps.
                                glmResult.set_EffectForMeanComparisons(VariablesStringToArray(this.Parameters.Specifications.SecondVariableString)[this.Parameters.Results.CategoricalFactorIndexComps]);
                                if (!string.IsNullOrEmpty(this.Parameters.Specifications.Contrast))
                                {
                                    plannedIndex = VariablesStringToIntegerArray(this.Parameters.Specifications.SecondVariableString);
                                    // Reads the distinct values of that factor's column, both as
                                    // numbers and as text, to count its levels.
                                    spreadIn.GetUniqueValues(plannedIndex[this.Parameters.Results.CategoricalFactorIndexComps], true, out outPut, out strOutput);
                                    string[] vsLevelNames = SupportFunctions.ConvertToArray<string>(strOutput);
                                    string[] plannedCompCoffs = this.Parameters.Specifications.Contrast.Split(' ');
                                    // The space-separated contrast needs one coefficient per
                                    // level, by the numeric count or the text count; for a factor
                                    // Dose with three levels "1 0 -1" passes and yields the quoted
                                    // name followed by (1 0 -1), while a count mismatch sets no
                                    // contrast.
                                    if (outPut.Length == plannedCompCoffs.Length || vsLevelNames.Length == plannedCompCoffs.Length)
                                    {
                                        string PlannedComp = '"' + VariablesStringToArray(this.Parameters.Specifications.SecondVariableString)[this.Parameters.Results.CategoricalFactorIndexComps] + '"' + " ";
                                        PlannedComp += "(" + this.Parameters.Specifications.Contrast + ")";
                                        glmResult.set_ContrastCoefficients(PlannedComp);
                                    }
                                }

                                try
                                {
                                    if (this.Parameters.Results.Pillais)
                                    {
                                        // Choosing a multivariate planned test also sets ComputeLS
                                        // on the node's parameters, so the planned-comparison
                                        // table is added below and the flag remains set
                                        // afterwards.
                                        glmResult.PillaiTestForPlannedComparison = 1;
                                        this.Parameters.Results.ComputeLS = true;
                                    }
                                    if (this.Parameters.Results.Hotelling)
                                    {
                                        glmResult.HotellingTestForPlannedComparison = 1;
                                        this.Parameters.Results.ComputeLS = true;
                                    }
                                    if (this.Parameters.Results.Roys)
                                    {
                                        glmResult.RoyTestForPlannedComparison = 1;
                                        this.Parameters.Results.ComputeLS = true;
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    if (this.Parameters.Results.ComputeLS)
                                    {
                                        pResultsDocs.Add(glmResult.PlannedComparisonForLSMeans);
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    if (this.Parameters.Results.DisplayLSM)
                                    {
                                        pResultsDocs.Add(glmResult.LeastSquaresMeansForPlannedComparison);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {

                    }

                    // The desirability profiler runs only when profiler dependents are chosen and
                    // at least one of its outputs is requested.
                    if (this.Parameters.Specifications.DependentVariableProfiler != null)
                    {
                        if (this.Parameters.Results.View || this.Parameters.Results.Graph1 || this.Parameters.Results.Graph2)
                        {
                            try
                            {
                                // If the options object is not of the expected type the as cast
                                // yields null, the first assignment throws and no option edits are
                                // sent.
                                STAVGLM.GLMDesirabilityOptions optionout = ((object)glmResult.GetOptionsForDesirability()) as STAVGLM.GLMDesirabilityOptions;
                                // Interval types are exclusive in this order: no intervals,
                                // prediction, then confidence; the first true one is set.
                                if (this.Parameters.Specifications.NoIntervals)
                                {
                                    optionout.NoIntervals = 1;
                                }
                                else if (this.Parameters.Specifications.PredictionIntervals)
                                {
                                    optionout.PredictionIntervals = 1;
                                }
                                else if (this.Parameters.Specifications.ConfidenceIntervals)
                                {
                                    optionout.ConfidenceIntervals = 1;
                                }

                                if (this.Parameters.Specifications.ShowSpreadsheetsWithPlottedValues)
                                {
                                    optionout.ShowSpreadsheetsWithPlottedValues = 1;
                                }

                                if (this.Parameters.Specifications.LabelConfPredLimitsForPredValues)
                                {
                                    optionout.LabelConfPredLimitsForPredValues = 1;
                                }

                                if (this.Parameters.Specifications.ShowTextValsForFactorSettings)
                                {
                                    optionout.ShowTextValsForFactorSettings = 1;
                                }

                                // One surface fit is chosen the same way, in the order least
                                // squares, quadratic, negative exponential, spline.
                                if (this.Parameters.Specifications.FitLeastSquaresSurface)
                                {
                                    optionout.FitLeastSquaresSurface = 1;
                                }
                                else if (this.Parameters.Specifications.FitQuadraticSurface)
                                {
                                    optionout.FitQuadraticSurface = 1;
                                }
                                else if (this.Parameters.Specifications.FitNegativeExponentialSurface)
                                {
                                    optionout.FitNegativeExponentialSurface = 1;
                                }
                                else if (this.Parameters.Specifications.FitSplineSurface)
                                {
                                    optionout.FitSplineSurface = 1;
                                }

                                if (this.Parameters.Specifications.ShowTheGridPoints)
                                {
                                    optionout.ShowTheGridPoints = 1;
                                }

                                if (this.Parameters.Specifications.ShowAreaContours)
                                {
                                    optionout.ShowAreaContours = 1;
                                }
                                // The options object is read, edited and written back as a whole;
                                // if any step throws, none of the edits reach the engine.
                                glmResult.SetOptionsForDesirability(optionout);
                            }
                            catch
                            {
                            }
                            // Profiler dependents are sent by name, through a macro string built
                            // from the node's input.
                            glmResult.set_VariablesForDesirabilityProfiler(this.VariableNamesToMacroString(this.Parameters.Specifications.DependentVariableProfiler, DataMiner, pThisNode));

                            try
                            {
                                // The factor-setting flags are independent, so more than one can
                                // be sent; user-defined factor values are sent only with their
                                // flag.
                                if (this.Parameters.Specifications.SetFactorsAtMean)
                                {
                                    glmResult.SetFactorsAtMean = 1;
                                }
                                if (this.Parameters.Specifications.SetFactorsAtOptimum)
                                {
                                    glmResult.SetFactorsAtOptimum = 1;
                                }
                                if (this.Parameters.Specifications.SetFactorsAtUserDefinedValue)
                                {
                                    glmResult.SetFactorsAtUserdefinedValues = 1;
                                    glmResult.UserDefinedFactorValuesForProfiler = this.Parameters.Specifications.UserDefinedFactorValue;
                                }
                            }
                            catch
                            {
                            }

                            bool outOfLimit = false;
                            // Builds the factor grid from the categorical and continuous names
                            // with the user's minimum, maximum and step arrays; outOfLimit true
                            // skips the grid and all profiler outputs and adds a warning instead.
                            string sFactorSpec = MakeFactorGridSpecifications(this.Parameters.Specifications.SecondVariableString,
                                                                               this.Parameters.Specifications.ThirdVariableString,
                                                                               this.Parameters.Specifications.MinimunFactorValueArray,
                                                                               this.Parameters.Specifications.MaximumFactorValueArray,
                                                                               this.Parameters.Specifications.NumberOfSStepsArray, out outOfLimit);
                            if (outOfLimit == false)
                            {
                                try
                                {
                                    // The last two characters of the grid text are cut before it
                                    // is sent; a text shorter than two characters throws and no
                                    // grid is set.
                                    sFactorSpec = sFactorSpec.Remove(sFactorSpec.Length - 2);
                                    glmResult.set_FactorGridSpecifications(sFactorSpec);
                                }
                                catch
                                {
                                }
                                if (this.Parameters.Specifications.ShowDesirabilityFunction)
                                {
                                    glmResult.ShowDesirabilityFunction = 1;
                                    // Walks the eight desirability settings once, in order. Steps
                                    // 0, 2 and 4 rebuild low, medium and high values, and 6 and 7
                                    // the two curvature sets, from the engine's current
                                    // space-separated values and the user's arrays; steps 1, 3 and
                                    // 5 send the user's desirability levels.
                                    for (int iD = 0; iD < 8; ++iD)
                                    {
                                        switch (iD)
                                        {
                                            case 0:
                                                {
                                                    string lowValStr = glmResult.get_LowFactorValues();
                                                    string[] strLowArray = lowValStr.Split(' ');

                                                    // nfactor is the number of profiler dependents; the
                                                    // engine's current low values are passed in as split
                                                    // parts so the builder can combine them with the
                                                    // user's arrays.
                                                    int nfactor = this.Parameters.Specifications.DependentVariableProfiler.Length;
                                                    lowValStr = "";
                                                    lowValStr = MakeDesirablilityMacroString(iD, nfactor,
                                                                                    this.Parameters.Specifications.LowValueArray,
                                                                                    this.Parameters.Specifications.MedValueArray,
                                                                                    this.Parameters.Specifications.HighValueArray,
                                                                                    strLowArray);
                                                    glmResult.set_LowFactorValues(lowValStr);
                                                }

                                                break;
                                            case 1:
                                                {
                                                    // The desirability levels are joined with single
                                                    // spaces, so 0, 0.5 and 1 become "0 0.5 1" under a
                                                    // culture that uses a decimal point.
                                                    string strLowArrayuser = string.Join(" ", this.Parameters.Specifications.LowDesirabilityArray.Select(
                                                                                                                                      o => o.ToString()).ToList());
                                                    glmResult.set_DesirabilityLowFactorValues(strLowArrayuser);
                                                }
                                                break;

                                            case 2:
                                                {
                                                    string medValueStr = glmResult.get_MediumFactorValues();
                                                    string[] strMedArray = medValueStr.Split(' ');

                                                    int nfactor = this.Parameters.Specifications.DependentVariableProfiler.Length;
                                                    medValueStr = "";
                                                    medValueStr = MakeDesirablilityMacroString(iD, nfactor,
                                                                                    this.Parameters.Specifications.LowValueArray,
                                                                                    this.Parameters.Specifications.MedValueArray,
                                                                                    this.Parameters.Specifications.HighValueArray,
                                                                                    strMedArray);

                                                    glmResult.set_MediumFactorValues(medValueStr);
                                                }
                                                break;

                                            case 3:
                                                {
                                                    string strMedArrayuser = string.Join(" ", this.Parameters.Specifications.MedDesirabilityArray.Select(
                                                                                                    o => o.ToString()).ToList());
                                                    glmResult.set_DesirabilityMediumFactorValues(strMedArrayuser);
                                                }
                                                break;

                                            case 4:
                                                {
                                                    string highValueStr = glmResult.get_HighFactorValues();
                                                    string[] strHighArray = highValueStr.Split(' ');

                                                    int nfactor = this.Parameters.Specifications.DependentVariableProfiler.Length;
                                                    highValueStr = "";
                                                    highValueStr = MakeDesirablilityMacroString(iD, nfactor,
                                                                                    this.Parameters.Specifications.LowValueArray,
                                                                                    this.Parameters.Specifications.MedValueArray,
                                                                                    this.Parameters.Specifications.HighValueArray,
                                                                                    strHighArray);
                                                    glmResult.set_HighFactorValues(highValueStr);
                                                }
                                                break;

                                            case 5:
                                                {
                                                    string strHighArrayuser = string.Join(" ", this.Parameters.Specifications.HighDesirabilityArray.Select(
                                                                                                  o => o.ToString()).ToList());
                                                    glmResult.set_DesirabilityHighFactorValues(strHighArrayuser);
                                                }
                                                break;

                                            case 6:
                                                {
                                                    string curatureValueStr = glmResult.get_CurvatureParametersS();
                                                    string[] strCurArray = curatureValueStr.Split(' ');

                                                    int nfactor = this.Parameters.Specifications.DependentVariableProfiler.Length;
                                                    curatureValueStr = "";
                                                    // Curvature uses the low and high curvature arrays
                                                    // and passes no medium array.
                                                    curatureValueStr = MakeDesirablilityMacroString(iD, nfactor,
                                                                                    this.Parameters.Specifications.CuratureLowArray,
                                                                                    null,
                                                                                    this.Parameters.Specifications.CuratureHighArray,
                                                                                    strCurArray);

                                                    glmResult.set_CurvatureParametersS(curatureValueStr);
                                                }
                                                break;

                                            case 7:
                                                {
                                                    string curatureValueStr = glmResult.get_CurvatureParametersT();
                                                    string[] strCurArray = curatureValueStr.Split(' ');

                                                    int nfactor = this.Parameters.Specifications.DependentVariableProfiler.Length;
                                                    curatureValueStr = "";
                                                    curatureValueStr = MakeDesirablilityMacroString(iD, nfactor,
                                                                                    this.Parameters.Specifications.CuratureLowArray,
                                                                                    null,
                                                                                    this.Parameters.Specifications.CuratureHighArray,
                                                                                    strCurArray);

                                                    glmResult.set_CurvatureParametersT(curatureValueStr);
                                                }
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Turns the desirability function off explicitly when it is
                                    // not wanted.
                                    glmResult.ShowDesirabilityFunction = 0;
                                }
                                try
                                {
                                    if (this.Parameters.Results.View)
                                    {
                                        pResultsDocs.Add(glmResult.ViewProfilerResults);
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    if (this.Parameters.Results.Graph1)
                                    {
                                        pResultsDocs.Add(glmResult.SurfacePlotsOfDesirability);
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    if (this.Parameters.Results.Graph2)
                                    {
                                        pResultsDocs.Add(glmResult.ContourPlotsOfDesirability);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Reported as an analysis warning, not an exception, so the
                                // remaining outputs are still produced.
                                application.AddAnalysisWarning(Support.ErrorMessages.WARNING_PROFILER_PLOT, "", "", "");
                            }
                        }
                    }
                    if (this.Parameters.Specifications.DependentResidualsVariable != null)
                    {
                        // Apply Residual Variables
                        glmResult.set_DependentVariablesForResiduals(this.VariableNamesToMacroString(this.Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
                        // One spreadsheet per dependent is requested only with the option on and
                        // more than one dependent both in the model and in the residual list.
                        if (this.Parameters.Results.SeperateSpreadSheet && iNumFirstVariables > 1 && this.Parameters.Specifications.DependentResidualsVariable.Length > 1)
                        {
                            glmResult.SpreadsheetForEachDependentVariable = 1;
                        }
                    }

                    try
                    {
                        if (this.Parameters.Results.ExtendedStats)
                        {
                            glmResult.ComputeExtendedResidualStatistics = 1;
                        }
                        // The residual plot type is exclusive in the order raw, standardized,
                        // deleted, studentized, studentized deleted.
                        if (this.Parameters.Results.ResidsRaw)
                        {
                            glmResult.PlotRawResiduals = 1;
                        }
                        else if (this.Parameters.Results.ResidsStandardized)
                        {
                            glmResult.PlotStandardizedResiduals = 1;
                        }
                        else if (this.Parameters.Results.ResidsDeleted)
                        {
                            glmResult.PlotDeletedResiduals = 1;
                        }
                        else if (this.Parameters.Results.ResidsStudentized)
                        {
                            glmResult.PlotStudentizedResiduals = 1;
                        }
                        else if (this.Parameters.Results.ResidsStudentizedDeleted)
                        {
                            glmResult.PlotStudentizedDeletedResiduals = 1;
                        }
                        // Absolute values are turned off only when the option is cleared; a set
                        // option leaves the engine value as it is.
                        if (!this.Parameters.Results.PlotAbsoluteValues)
                        {
                            glmResult.PlotAbsoluteValues = 0;
                        }
                    }
                    catch
                    { }

                    // SortObsByIndex 0 to 14 picks the sort order in the order listed below; any
                    // other value leaves the engine's sort setting unchanged.
                    if (this.Parameters.Results.SortObsByIndex == 0)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Nosort;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 1)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Casenumbers;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 2)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Predictedvalues;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 3)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Residuals;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 4)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Observedvalues;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 5)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Normalprobabilities;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 6)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Halfnormalprobabilities;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 7)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Detrendednormprobabilities;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 8)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Dependentvariable;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 9)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Categoricalpredictors;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 10)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Continuouspredictors;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 11)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Weightvariable;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 12)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Customblockingvariable;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 13)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Matrixofcategoricalpredictors;
                    }
                    if (this.Parameters.Results.SortObsByIndex == 14)
                    {
                        glmResult.SortCasesBy = STAVGLM.GlmSortCasesBy.Sortcasesby_Matrixofcontinuouspredictors;
                    }

                    try
                    {
                        if (this.Parameters.Results.PredValues)
                        {
                            pResultsDocs.Add(glmResult.HistogramOfPredictedValues);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.Residual)
                        {
                            pResultsDocs.Add(glmResult.HistogramOfResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.PlotOfResids)
                        {
                            pResultsDocs.Add(glmResult.NormalProbabilityPlotOfResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.HalfN)
                        {
                            pResultsDocs.Add(glmResult.HalfNormalProbabilityPlotOfResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DetrNormPlot)
                        {
                            pResultsDocs.Add(glmResult.DetrendedNormalProbabilityPlotOfResiduals);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.PredResidual)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfPredictedVsResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.ObsPredicted)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfObservedVsPredicted);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.ObsResids)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfObservedVsResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.ResidualDelRes)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfResidualsVsDeletedResiduals);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.CaseRes)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfCaseNumbersVsResiduals);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The predicted and residual page is read once and can serve two uses: as
                        // downstream data when the node's output type is predicted values, and as
                        // a results document.
                        if (this.Parameters.Results.SpreadsheetPreResidual || this.Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            Object OPSPage = glmResult.DisplayPredictedAndResidualValues;
                            if (this.Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                            {
                                // ppOutputData is assigned only here, so for any other output type
                                // the node passes no data downstream.
                                ppOutputData = ModelBase.GenerateDownstreamDoc(OPSPage);
                            }
                            if (this.Parameters.Results.SpreadsheetPreResidual)
                            {
                                pResultsDocs.Add(OPSPage);
                            }
                            // Drops the local reference to the page after both uses.
                            OPSPage = null;
                        }
                    }
                    catch
                    {
                    }

                    // The residual dependents are set again after the predicted and residual page
                    // has been read.
                    if (this.Parameters.Specifications.DependentResidualsVariable != null)
                    {
                        // Apply Residual Variables
                        glmResult.set_DependentVariablesForResiduals(this.VariableNamesToMacroString(this.Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
                    }

                    // An X index from 0 to 17 is shifted by one to choose a plot statistic, so 0
                    // gives predicted value and 17 number of replications. A negative index such
                    // as -1 shifts to 0 and falls to the default, predicted value.
                    if (this.Parameters.Results.GraphXAxisIndex < 18)
                    {
                        switch (this.Parameters.Results.GraphXAxisIndex + 1)
                        {
                            case 1:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Predictedvalue;
                                break;
                            case 2:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Residualvalue;
                                break;
                            case 3:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Standardizedresidual;
                                break;
                            case 4:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedresidual;
                                break;
                            case 5:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Studentizedresidual;
                                break;
                            case 6:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Studentizeddeletedresidual;
                                break;
                            case 7:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Standarderrorpredvalue;
                                break;
                            case 8:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Mahalanobisdistance;
                                break;
                            case 9:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Weight;
                                break;
                            case 10:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedmahalanobisdistance;
                                break;
                            case 11:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedresidualstdizedcasewise;
                                break;
                            case 12:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Generalizedvarvaries;
                                break;
                            case 13:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Leverageforobs;
                                break;
                            case 14:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Generalizedinfluenceforobservation;
                                break;
                            case 15:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Covratio;
                                break;
                            case 16:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Normalztzdccook;
                                break;
                            case 17:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Casenumbers;
                                break;
                            case 18:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Numberofreplications;
                                break;
                            default:
                                glmResult.ValuesForX = GlmXyzPlotStatistics.Glmxyzplotstatistics_Predictedvalue;
                                break;
                        }
                    }
                    else
                    {
                        // An X index of 18 or above is sent to the engine as the raw number.
                        glmResult.ValuesForX = this.Parameters.Results.GraphXAxisIndex;
                    }

                    // A Y index of -1 is stored back into the parameters as 0 before use, so later
                    // runs also see 0; the Y choice is sent as the index text.
                    if (this.Parameters.Results.GraphYAxisIndex == -1)
                    {
                        this.Parameters.Results.GraphYAxisIndex = 0;
                    }
                    glmResult.set_ValuesForY(this.Parameters.Results.GraphYAxisIndex.ToString());

                    // A Z index from 0 to 17 is shifted by one to pick a statistic, as for X.
                    // Indexes of 18 and above are passed as they stand.
                    if (this.Parameters.Results.GraphZAxisIndex < 18)
                    {
                        switch (this.Parameters.Results.GraphZAxisIndex + 1)
                        {
                            case 1:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Predictedvalue;
                                break;
                            case 2:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Residualvalue;
                                break;
                            case 3:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Standardizedresidual;
                                break;
                            case 4:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedresidual;
                                break;
                            case 5:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Studentizedresidual;
                                break;
                            case 6:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Studentizeddeletedresidual;
                                break;
                            case 7:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Standarderrorpredvalue;
                                break;
                            case 8:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Mahalanobisdistance;
                                break;
                            case 9:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Weight;
                                break;
                            case 10:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedmahalanobisdistance;
                                break;
                            case 11:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Deletedresidualstdizedcasewise;
                                break;
                            case 12:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Generalizedvarvaries;
                                break;
                            case 13:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Leverageforobs;
                                break;
                            case 14:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Generalizedinfluenceforobservation;
                                break;
                            case 15:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Covratio;
                                break;
                            case 16:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Normalztzdccook;
                                break;
                            case 17:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Casenumbers;
                                break;
                            case 18:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Numberofreplications;
                                break;
                            default:
                                glmResult.ValuesForZ = GlmXyzPlotStatistics.Glmxyzplotstatistics_Predictedvalue;
                                break;
                        }
                    }
                    else
                    {
                        glmResult.ValuesForZ = this.Parameters.Results.GraphZAxisIndex;
                    }

                    try
                    {
                        // X-based plots are requested only with a non-negative X index; a negative
                        // X still sets predicted value above but produces none of these plots.
                        if (this.Parameters.Results.HistogramOfX && this.Parameters.Results.GraphXAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.HistogramOfX);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.ProbPLotOfX && this.Parameters.Results.GraphXAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.NormalProbabilityPlotOfX);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.HalfNormal && this.Parameters.Results.GraphXAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.HalfNormalProbabilityPlotOfX);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.Detrended && this.Parameters.Results.GraphXAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.DetrendedNormalProbabilityPlotOfX);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The XY scatterplot also needs a non-negative Y index, and the surface
                        // plot below additionally a non-negative Z index.
                        if (this.Parameters.Results.ScatteredPlotofSelectedXvsY && this.Parameters.Results.GraphXAxisIndex >= 0 && this.Parameters.Results.GraphYAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotOfXVsY);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.SurfacePlotofSelectedXvsY && this.Parameters.Results.GraphXAxisIndex >= 0 && this.Parameters.Results.GraphYAxisIndex >= 0 && this.Parameters.Results.GraphZAxisIndex >= 0)
                        {
                            pResultsDocs.Add(glmResult.SurfaceplotOfXYZ);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The boolean intercept option is sent as 1 or 0.
                        glmResult.ShowIntercept = this.Parameters.Results.ShowIntercept == true ? 1 : 0;
                    }
                    catch
                    {

                    }

                    try
                    {
                        if (this.Parameters.Results.DesignTermsMatrix)
                        {
                            pResultsDocs.Add(glmResult.DesignTerms);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.PartialCorrs)
                        {
                            pResultsDocs.Add(glmResult.PartialCorrelations);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.EstFunctions)
                        {
                            pResultsDocs.Add(glmResult.EstimableFunctions);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.GeneralForm)
                        {
                            pResultsDocs.Add(glmResult.GeneralFormEstimableFunctions);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.RawSSCP)
                        {
                            pResultsDocs.Add(glmResult.RawSSCP);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.RawSSCPInv)
                        {
                            pResultsDocs.Add(glmResult.RawSSCPInverse);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DevSSCP)
                        {
                            pResultsDocs.Add(glmResult.DeviationSSCP);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DevSSCPInv)
                        {
                            pResultsDocs.Add(glmResult.DeviationSSCPInverse);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.Covariance)
                        {
                            pResultsDocs.Add(glmResult.Covariances);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.CovarianceInv)
                        {
                            pResultsDocs.Add(glmResult.CovariancesInverse);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.Correlations)
                        {
                            pResultsDocs.Add(glmResult.Correlations);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.CorrelationsInv)
                        {
                            pResultsDocs.Add(glmResult.CorrelationsInverse);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.ErrorSS)
                        {
                            pResultsDocs.Add(glmResult.ErrorSSCP);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.Cov)
                        {
                            pResultsDocs.Add(glmResult.ErrorCovariances);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DVPartialCorr)
                        {
                            pResultsDocs.Add(glmResult.DVPartialCorrelations);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DVSemipartl)
                        {
                            pResultsDocs.Add(glmResult.DVSemiPartialCorrelations);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.EffectSSCPs)
                        {
                            pResultsDocs.Add(glmResult.BetweenEffectSSCPs);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.EffectCovs)
                        {
                            pResultsDocs.Add(glmResult.BetweenEffectCovariances);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.EffectCorrs)
                        {
                            pResultsDocs.Add(glmResult.BetweenEffectCorrelations);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.MMatrix)
                        {
                            pResultsDocs.Add(glmResult.MMatrix);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (this.Parameters.Results.WithinEffectSSCPs)
                        {
                            pResultsDocs.Add(glmResult.WithinEffectSSCPs);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.WithinErrorSSCPs)
                        {
                            pResultsDocs.Add(glmResult.WithinErrorSSCPs);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.WithinErrorCorrelations)
                        {
                            pResultsDocs.Add(glmResult.WithinErrorCorrelations);
                        }
                    }
                    catch
                    {
                    }


                    // dvPageCount counts the dependents chosen for assumption tests;
                    // multi-dependent outputs such as Box M and the within-cell scatterplots
                    // require more than one.
                    int dvPageCount = this.Parameters.Specifications.AssumptionDependentVariable != null ? this.Parameters.Specifications.AssumptionDependentVariable.Length : 0;
                    try
                    {
                        if (dvPageCount > 0)
                        {
                            glmResult.set_VariablesForTestsOfAssumptions(this.VariableNamesToMacroString(this.Parameters.Specifications.AssumptionDependentVariable, DataMiner, pThisNode));
                        }
                        if (this.Parameters.Specifications.CategoricalEffectsForResult != null && this.Parameters.Specifications.CategoricalEffectsForResult.Length > 0)
                        {
                            // The assumption effect is the categorical name at
                            // CategoricalVariableAssumption; the results selection is then set to
                            // "1".
                            glmResult.set_EffectForTestsOfAssumptions(this.Parameters.Specifications.CategoricalEffectsForResult[this.Parameters.Results.CategoricalVariableAssumption]);
                        }
                        glmResult.ResultsSelection = "1";
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.CCHB)
                        {
                            pResultsDocs.Add(glmResult.UnivariateTestsOfVarianceHomogeneity);

                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.BoxMTest && dvPageCount > 1)
                        {
                            pResultsDocs.Add(glmResult.BoxM);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.LeveneTest)
                        {
                            pResultsDocs.Add(glmResult.Levene);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (this.Parameters.Results.DistributionHistogram)
                        {
                            // ResultsSelection is set to "1" again before each within-cell plot,
                            // since the means plots above may have set it to other positions.
                            glmResult.ResultsSelection = "1";
                            pResultsDocs.Add(glmResult.HistogramsOfWithinCellValues);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.DistributionNormalPP)
                        {
                            glmResult.ResultsSelection = "1";
                            pResultsDocs.Add(glmResult.NormalProbabilityPlotsOfWithinCellValues);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.DistributionDetrented)
                        {
                            glmResult.ResultsSelection = "1";
                            pResultsDocs.Add(glmResult.DetrendedNormalPlotsOfWithinCellValues);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.DistributionScatterplots && dvPageCount > 1)
                        {
                            glmResult.ResultsSelection = "1";
                            pResultsDocs.Add(glmResult.ScatterplotsOfWithinCellValues);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.DistributionMatrix && dvPageCount > 1)
                        {
                            glmResult.ResultsSelection = "1";
                            pResultsDocs.Add(glmResult.ScatterplotMatrixOfWithinCellValues);
                        }
                    }
                    catch
                    {

                    }
                    // Within-cell residual plots and the mean-versus-spread plots need categorical
                    // predictors, while residual scatterplots and correlation plots need more than
                    // one assumption dependent.
                    try
                    {
                        if (this.Parameters.Results.ResidualHistogram && iNumSecondVariables > 0)
                        {
                            pResultsDocs.Add(glmResult.HistogramsOfWithinCellResiduals);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.ResidualNormalPP && iNumSecondVariables > 0)
                        {
                            pResultsDocs.Add(glmResult.NormalProbabilityPlotsOfWithinCellResiduals);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.ResidualDetrented && iNumSecondVariables > 0)
                        {
                            pResultsDocs.Add(glmResult.DetrendedNormalPlotsOfWithinCellResiduals);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.ResidualScatterplots && dvPageCount > 1)
                        {
                            pResultsDocs.Add(glmResult.ScatterplotsOfWithinCellResiduals);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.HalfNormalPlotCorrs && dvPageCount > 1)
                        {
                            pResultsDocs.Add(glmResult.HalfNormalPlotOfZTransformedWithinCellCorrelations);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.PlotMeansStdDeviation && iNumSecondVariables > 0)
                        {
                            pResultsDocs.Add(glmResult.PlotOfMeansVersusStandardDeviations);
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (this.Parameters.Results.AssumptionVariances && iNumSecondVariables > 0)
                        {
                            pResultsDocs.Add(glmResult.PlotOfMeansVersusVariances);
                        }
                    }
                    catch
                    {

                    }

                    try
                    {
                        // Negative custom-test indexes are replaced by 0 and written back into the
                        // parameters, so the first effect and the first error term are used.
                        if (this.Parameters.Results.EffectsIndex < 0)
                        {
                            this.Parameters.Results.EffectsIndex = 0;
                        }
                        if (this.Parameters.Results.ErrorIndex < 0)
                        {
                            this.Parameters.Results.ErrorIndex = 0;
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Effect and error term are looked up in the dialog's two predictor lists;
                        // an index past either list throws and no custom test is requested.
                        glmResult.set_EffectsForCustomTests(this.Parameters.Specifications.PredictorItemSource1[this.Parameters.Results.EffectsIndex]);
                        glmResult.set_CustomErrorTerm(this.Parameters.Specifications.PredictorItemSource2[this.Parameters.Results.ErrorIndex]);
                        if (this.Parameters.Results.ComputeTest)
                        {
                            pResultsDocs.Add(glmResult.ComputeCustomTests);
                        }
                    }
                    catch
                    {
                    }

                    if (iNumSecondVariables > 0)
                    {
                        string indexPHoc = "";
                        try
                        {
                            // Post-hoc dependents are sent as quoted names, each followed by a
                            // space, and only when no within factor is named; Y1 and Y2 become the
                            // two quoted names with a space after each.
                            if (string.IsNullOrEmpty(this.Parameters.Specifications.WithinFactorOne) && this.Parameters.Specifications.DependentVariablesPostHoc != null)
                            {
                                for (int i = 0; i < this.Parameters.Specifications.DependentVariablesPostHoc.Length; ++i)
                                {
                                    indexPHoc += "\"" + this.Parameters.Specifications.DependentVariablesPostHoc[i] + "\" ";
                                }
                                glmResult.DependentVariablesForPostHocTests = indexPHoc;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (this.Parameters.Specifications.CategoricalEffectsForResult != null && this.Parameters.Specifications.CategoricalEffectsForResult.Length > 0)
                            {
                                // Post-hoc comparisons use EffectCategoricalIndexPHoc into the
                                // categorical names, replacing the effect chosen for planned
                                // comparisons earlier.
                                glmResult.set_EffectForMeanComparisons(this.Parameters.Specifications.CategoricalEffectsForResult[this.Parameters.Results.EffectCategoricalIndexPHoc]);
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Each error-term flag is sent on its own; a user-defined error also
                            // sends the mean square and its degrees of freedom cast to an integer,
                            // so 12.7 becomes 12.
                            if (this.Parameters.Results.BetweenError)
                            {
                                glmResult.PostHocErrorIsBetweenError = 1;
                            }
                            if (this.Parameters.Results.WithinError)
                            {
                                glmResult.PostHocErrorIsWithinError = 1;
                            }
                            if (this.Parameters.Results.BetweenWithinPooled)
                            {
                                glmResult.PostHocErrorIsBetweenWithinPooledError = 1;
                            }
                            if (this.Parameters.Results.MSCheck)
                            {
                                glmResult.PostHocErrorIsUserdefined = 1;
                                glmResult.UserDefinedPostHocError = this.Parameters.Results.MSValue;
                                glmResult.UserDefinedPostHocErrorDF = (int)this.Parameters.Results.DfValue;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The Dunnett control group and test sides are sent only with
                            // significant differences on, and the Dunnett table is added only when
                            // it is also requested.
                            if (this.Parameters.Results.SignificantDifferences)
                            {
                                glmResult.PostHocSignificantDifferences = 1;
                                glmResult.DunnettControlGroupNumber = this.Parameters.Results.CGCellNumber;
                                if (this.Parameters.Results.LessthanCG)
                                {
                                    glmResult.DunnettOneSidedMeanLessControl = 1;
                                }
                                if (this.Parameters.Results.GreaterthanCG)
                                {
                                    glmResult.DunnettOneSidedMeanGreaterControl = 1;
                                }
                                if (this.Parameters.Results.NotEqualtoCG)
                                {
                                    glmResult.DunnettTwoSidedTest = 1;
                                }
                                if (this.Parameters.Results.Dunnett)
                                {
                                    pResultsDocs.Add(glmResult.DunnettTest);
                                }
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (this.Parameters.Results.HomogeneousGroupCheck)
                            {
                                glmResult.PostHocHomogeneousGroups = 1;
                                glmResult.AlphaForHomogeneousGroups = this.Parameters.Results.HomogeneousGroupValue;
                            }
                        }
                        catch
                        {

                        }
                        if (this.Parameters.Results.ConfidenceInterval)
                        {
                            glmResult.PostHocConfidenceIntervals = 1;
                        }

                        try
                        {
                            // Without critical ranges the LSD, Bonferroni and Scheffe tables are
                            // added; with critical ranges those are skipped and the Newman-Keuls
                            // and Duncan critical-range tables are offered instead.
                            if (!this.Parameters.Results.CriticalRangeCheck)
                            {
                                if (this.Parameters.Results.FisherLSD)
                                {
                                    pResultsDocs.Add(glmResult.LSDTest);
                                }
                                if (this.Parameters.Results.Bonferroni)
                                {
                                    pResultsDocs.Add(glmResult.BonferroniTest);
                                }
                                if (this.Parameters.Results.Scheffe)
                                {
                                    pResultsDocs.Add(glmResult.ScheffeTest);
                                }
                            }
                        }
                        catch
                        {

                        }

                        if (this.Parameters.Results.CriticalRangeCheck)
                        {
                            try
                            {
                                glmResult.PostHocCriticalRanges = 1;
                                glmResult.AlphaForCriticalRanges = this.Parameters.Results.CriticalRangeValue;
                            }
                            catch
                            {

                            }
                            try
                            {
                                if (this.Parameters.Results.CritRanges1)
                                {
                                    pResultsDocs.Add(glmResult.NewmanKeulsCriticalRanges);
                                }
                            }
                            catch
                            {

                            }
                            try
                            {
                                if (this.Parameters.Results.CritRanges2)
                                {
                                    pResultsDocs.Add(glmResult.DuncanCriticalRanges);
                                }
                            }
                            catch
                            {

                            }
                        }


                        try
                        {
                            // Tukey, unequal N, Newman-Keuls and Duncan tests are added when
                            // significant differences or homogeneous groups is on.
                            if (this.Parameters.Results.SignificantDifferences || this.Parameters.Results.HomogeneousGroupCheck)
                            {
                                try
                                {
                                    if (this.Parameters.Results.TukeyHSD)
                                    {
                                        pResultsDocs.Add(glmResult.TukeyHSDTest);
                                    }
                                }
                                catch
                                {

                                }
                                try
                                {
                                    if (this.Parameters.Results.UnequalNHSD)
                                    {
                                        pResultsDocs.Add(glmResult.UnequalNHSD);
                                    }
                                }
                                catch
                                {

                                }
                                try
                                {
                                    if (this.Parameters.Results.NewmanKeuls)
                                    {
                                        pResultsDocs.Add(glmResult.NewmanKeulsTest);
                                    }
                                }
                                catch
                                {

                                }
                                try
                                {
                                    if (this.Parameters.Results.Duncans)
                                    {
                                        pResultsDocs.Add(glmResult.DuncanTest);
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    // Code generation runs for a single dependent, or when the descriptor lists
                    // continuous dependents.
                    if (iNumFirstVariables == 1 || ppDesc.ContinuousDependentVariablesString.Length > 0)
                    {
                        if (this.Parameters.Results.PMML)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorPMML);
                        }
                        if (this.Parameters.Results.PMML4_2)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorPMML4_2);
                        }
                        if (this.Parameters.Results.CPP)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorCLang);
                        }
                        if (this.Parameters.Results.CSharp)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorCSharp);
                        }
                        if (this.Parameters.Results.Java)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorJava);
                        }
                        if (this.Parameters.Results.SAS)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorSAS);
                        }
                        if (this.Parameters.Results.SQLCSharp)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorSQL);
                        }
                        if (this.Parameters.Results.SVB)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorSVB);
                        }
                        if (this.Parameters.Results.UDF)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorUDF);
                        }
                        if (this.Parameters.Results.TeraData)
                        {
                            pResultsDocs.Add(glmResult.CodeGeneratorTeradata);
                        }

                        // The PMML document is fetched whether or not PMML output was requested,
                        // so the PMML node is built from it either way; a failed fetch leaves it
                        // null and skips this step.
                        global::STATISTICA.StaDocuments PMMLDocs = null;
                        try
                        {
                            PMMLDocs = (global::STATISTICA.StaDocuments)glmResult.CodeGeneratorPMML;
                        }
                        catch (Exception)
                        {
                            PMMLDocs = null;
                        }
                        if (PMMLDocs != null)
                        {
                            // Takes the document at index 1 of the collection, selects all of its
                            // report text and passes that text on to create the PMML node.
                            Report oDoc = (Report)PMMLDocs[1];
                            oDoc.SelectAll();

                            object strPMML = oDoc.SelectionText;
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref strPMML, null, true);

                            // The PMML 4.2 model is loaded onto the node only for an
                            // over-parameterized model and only when the node asks for the latest
                            // PMML.
                            if (this.Parameters.Specifications.SigmaRestricted == false && DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                            {
                                DataMinerModelBase.LoadPMML4_2(pThisNode, (global::STATISTICA.StaDocuments)glmResult.CodeGeneratorPMML4_2, null);

                            }
                        }
                    }
                    // Keeps the analysis object reachable up to this point, then forces a
                    // collection and waits for pending finalizers, so objects from this run that
                    // are no longer referenced, including COM wrappers, are finalized before the
                    // method returns.
                    System.GC.KeepAlive(pAnalysis);
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
                else
                {
                    // Reached when the second Run does not leave a results dialog; no outputs are
                    // produced.
                    ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                }
            }
            else
            {
                // Reached when no dependent variables are selected; the analysis has only passed
                // the startup stage.
                ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
            }
        }

        #endregion
    }
}
