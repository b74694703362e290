/*
 * Defines a COM-visible data-mining node that runs a factorial ANOVA through a GLM analysis and
 * turns the user's chosen options into result documents. The dialog path starts in Edit, which
 * clones the stored parameter view-model and shows the main view with the copy as its data
 * context. The variable-selection, between-effects and OK handlers then read and change the
 * parameter object passed in their event args. Parameters is replaced only when the dialog is
 * accepted. At run time ExecuteModelBase reads Parameters, fills in the GLM specifications,
 * rewrites the DESIGN clause of the generated syntax and runs it, then sets options on the results
 * dialog and adds each requested table, plot or code document to pResultsDocs.
 */
using AlreRen.DataMinerNodes.ViewModel;
using DM = STATISTICADataMiner;
using SM = AlreRen.DataMinerNodes.ViewModel;
using VM = AlreRen.DataMinerNodes.ViewModel.Nodes.GLM;
using View = AlreRen.DataMinerNodes.View;
using System;
using System.Data;
using System.Linq.Expressions;
using _Stat = STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows;
namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid in this attribute and the string returned by CLSID are the same value with and
    /// without braces. Keep the two identical, so the class identity COM registers matches the
    /// identifier the node reports about itself.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a1e4-3d45-11d4-9ff4-00c04fa0d540")]
    public class GLMFactorialANOVA : Support.LinearModelBase, IModelUnitTesting, DM.IDMNode, VM.IGLMModel
    {
        /// <summary>
        /// Gets or sets current set of parameters of the DataMining node
        /// </summary>
        private VM.GLMFactorialANOVA Parameters
        {
            // The cast uses as, so if the shared base field holds some other view-model type this
            // getter returns null rather than throwing.
            get { return _Parameters as VM.GLMFactorialANOVA; }
            // Writes the shared base field, so the model accepted in Edit becomes the object that
            // ExecuteModelBase reads on the next run.
            set { _Parameters = value; }
        }
        /// <summary>
        /// Creates and returns an instance of the ViewModel class 
        /// </summary>
        public override SM.ViewModelMainBase NewParameters { get { return new VM.GLMFactorialANOVA(); } }

        /// <summary>
        /// A fixed value: the node always reports the analysis placement to the host framework.
        /// </summary>
        public DM.DMNodePlacement Placement
        {
            get { return DM.DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Must stay equal to the Guid attribute above, written in braces; neither value is
        /// computed.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a1e4-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #region Unit Test Functions
        /// <summary>
        /// Handles the variable-selection request. It reads the structure of input 1 and opens the
        /// native variable dialog seeded with the current dependent and categorical predictor
        /// lists. When the user accepts, it writes the new lists into the event's parameter object
        /// and resets the design and per-variable displays. With no input connected it does
        /// nothing. If the structure can't be read, it shows an error and returns without changes.
        /// </summary>
        public override void event_SelectVariables(object sender, SM.ViewModelEventArgs e)
        {
            // Works on the parameter object carried by the event args, not on the Parameters
            // property, so nothing here touches the stored node settings directly.
            VM.GLMFactorialANOVA parameters = e.Parameters as VM.GLMFactorialANOVA;
            bool ContinuousDatasetFlag = false;
            // Guard: with zero input data sources there are no variables to pick from, so the
            // handler returns silently with no message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                _Stat.InputSpreadsheet dv;
                // Any exception while reading the input structure is turned into a null structure,
                // so a failed read and a missing structure both reach the same error message
                // below.
                try
                {
                    dv = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out ContinuousDatasetFlag);
                }
                catch (Exception)
                {
                    dv = null;
                }
                if (dv == null)
                {
                    // The handler stops here, so the parameter object keeps its previous variable
                    // lists when the structure is unavailable.
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The total variable count of input 1 is passed to the dialog as the upper bound
                // for both the dependent list and the predictor list.
                int _varNumber = dv.NumberOfVariables;

                // The current selections are held in object locals because the dialog takes them
                // by ref and overwrites them with the user's new choice. They also seed the dialog
                // each time it reopens.
                object dependent = parameters.Specifications.FirstVariableString;
                object predictors = parameters.Specifications.SecondVariableString;
                object blocks = parameters.Specifications.FourthVariableString;
                // Resolves the Win32 handle of the WPF window containing the sender, so the native
                // dialog opens owned by that window. Sender must be a FrameworkElement placed
                // inside a Window.
                IntPtr hwnd = (new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender))).Handle;
                
                // The body always ends at the break, except for the continue below. Because
                // continue in a do-while jumps to the condition, which is always true, an invalid
                // choice reopens the dialog showing the user's last selection. Cancelling returns
                // false, skips the update and leaves the loop.
                do
                {
                    // Returns true only when the user accepts. The dependent and predictor lists
                    // come back through the two ref arguments.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, false, null, Support.Resource.ID_VARIABLESELECTION_TITLE,
                   Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, _varNumber, ref dependent,
                   Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 2, _varNumber, ref predictors))
                    {

                        // An accepted choice must name at least two categorical predictors and at
                        // least one dependent. For example, one dependent with a single predictor
                        // counts 1 predictor, fails the check and reopens the dialog.
                        if (NumberOfVariablesSpecifiedBy((string)predictors) < 2 || NumberOfVariablesSpecifiedBy((string)dependent) < 1)
                            continue;
                        // Display state is reset and the design switched back to the default
                        // before the new lists are stored. A custom design written for the old
                        // variables is therefore no longer marked active.
                        parameters.Specifications.ResetDisplayOnVariableSelection();
                        // GLM relatd Design
                        parameters.Specifications.DefaultDesign = true;
                        parameters.Specifications.CustomDesign = false;
                        //Set Variables
                        parameters.Specifications.FirstVariableString = dependent as string;
                        parameters.Specifications.SecondVariableString = predictors as string;
                        //Initialize
                        parameters.Specifications.Initialize(0);
                        // The default factorial degree equals the number of predictors, that is,
                        // all interactions. With three predictors MethodDegree becomes 3.
                        // event_OkButton appends an @ degree to the design only when these two
                        // values differ.
                        parameters.Specifications.MethodDegree = parameters.Specifications.SecondVariablesCount;
                        // Every per-variable display selection is reset to All, so no display
                        // keeps a variable picked from the previous list.
                        string all = "All";
                        parameters.Specifications.CategoricalFactorIndexDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.ObservedUnWeightPlotDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.ObservedWeightPlotVariableDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.ObservedLSMPlotDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.DependentVariableIndexResidDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.AssumptionDependentVariableDisplay = new SM.TextDisplay(all, all, all);
                        parameters.Specifications.PostHocDepVariDisplay = new SM.TextDisplay(all, all, all);
                    }
                    break;
                } while (true);
            }
        }
        /// <summary>
        /// Opens the modal between-effects dialog with the event's parameter object as its data
        /// context and the calling window as its owner. The window title is a resource prefix
        /// followed by the input's name.
        /// </summary>
        public override void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
            VM.GLMFactorialANOVA parameters = ((SM.ViewModelEventArgs)e).Parameters as VM.GLMFactorialANOVA;
            // FindParent can return null when the sender isn't inside a window. The dialog is then
            // created without an owner.
            Window WindowsOwner = FindParent<System.Windows.Window>((FrameworkElement)sender);
            bool cds = false;
            // The input name is used only in the dialog title, which has no name when no input
            // structure is available.
            _Stat.InputSpreadsheet u = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out cds);
            // The title falls back to the bare resource prefix when the structure call returns
            // null.
            Window win = new View.GLMFactorialBetweenEffectDailog()
                            {
                                Title = Resource.ID_GLMBETWEENEFFECTS + (u != null ? u.Name : ""),
                                DataContext = parameters,
                                Owner = WindowsOwner
                            };
            // Blocks until the between-effects window closes. The return value isn't examined
            // here.
            win.ShowDialog();
        }

        /// <summary>
        /// Validates the main dialog when OK is pressed. If a custom design is active, it first
        /// rebuilds FactorialBetweenEffectDisplay from BetweenEffectDisplay. It then accepts and
        /// closes the owning window only if MethodDegree doesn't exceed the predictor count.
        /// Otherwise it shows an error and leaves the window open for correction.
        /// </summary>
        public override void event_OkButton(object sender, EventArgs e)
        {
            VM.GLMFactorialANOVA parameters = ((SM.ViewModelEventArgs)e).Parameters as VM.GLMFactorialANOVA;
            Window WindowsOwner = FindParent<System.Windows.Window>((FrameworkElement)sender);

            // _varNumber here is the number of categorical predictors. This differs from
            // event_SelectVariables, where the same name holds the dataset's total variable count.
            int _varNumber = parameters.Specifications.SecondVariablesCount;
            // With the default design nothing is rebuilt, and FactorialBetweenEffectDisplay keeps
            // whatever value it already had.
            if (parameters.Specifications.CustomDesign)
            {
                // CustomDesign is switched off while the string is built and switched back on
                // before the result is stored, so the flag ends up true as before.
                parameters.Specifications.CustomDesign = false;
                // Converts the user's effect list from + separators to the | separators used in
                // the design syntax. For example, A+B+A*B becomes A|B|A*B.
                string factorialBetweenEffectDisplay = parameters.Specifications.BetweenEffectDisplay.Replace('+', '|');
                // A degree lower than the predictor count is appended after @. With predictors A,
                // B, C and degree 2 the string ends in @2. At full degree, 3 in that case, no
                // suffix is written.
                if (parameters.Specifications.MethodDegree != _varNumber)
                    factorialBetweenEffectDisplay += "@" + parameters.Specifications.MethodDegree.ToString();
                parameters.Specifications.CustomDesign = true;
                // This is the text that ExecuteModelBase later splices into the DESIGN clause of
                // the analysis syntax.
                parameters.Specifications.FactorialBetweenEffectDisplay = factorialBetweenEffectDisplay;
            }
            // Rejects a degree higher than the number of predictors. For example, degree 4 with
            // three predictors shows the error instead of closing.
            if (_varNumber >= parameters.Specifications.MethodDegree)
            {

                // With no owning window found, the check still passes but nothing is closed.
                if (WindowsOwner != null)
                {
                    // Setting DialogResult to true marks the WPF dialog as accepted. The Close
                    // call follows so the window shuts in either display mode.
                    WindowsOwner.DialogResult = true;
                    WindowsOwner.Close();
                }
            }
            else
            {
                // The message is the resource text, a space, and the predictor count, which is the
                // largest degree allowed.
                ShowErrorMessage(string.Format("{0} {1}",
                    Support.Resource.ID_ERRORMSG_FACTORIALDEGREE, _varNumber));
            }
        }

        #endregion
        #region Dialog Execution
        /// <summary>
        /// Execute the DataMining node dialog, returns the settings back for future re-use
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so a cancelled dialog tells the host that neither the
            // settings nor the output dataset changed.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            //  We clone the current parameters into a local variable first. The dialog can interact with its model, which
            //  is the set of parameters we cloned. In case the dialog edits those, but the user then cancels out, this will
            //  prevent changes to the actual model (i.e., cancelling out will leave the model unchanged). If the user picks OK,
            //  then we'll replace the model with the edited model.
            VM.GLMFactorialANOVA Model = ((VM.GLMFactorialANOVA)Parameters.CreateCopy());
            // Calls WireCommands with this node on the copy, before the view is created with it as
            // data context.
            Model.WireCommands(this);
            // The variable list is taken fresh from the current inputs each time the dialog opens,
            // not reused from the stored parameters.
            Model.Specifications.VariableList = GetAllVariables();
            View.GLMFactorialANOVA View = new View.GLMFactorialANOVA() { DataContext = Model };

            // Only an explicit true counts as acceptance. A false or null result leaves Parameters
            // as it was, and the copy is discarded.
            Nullable<bool> Result = View.ShowDialog(this.HWNDParent, this);
            if (Result.HasValue && Result.Value)
            {
                // The model is read back from the view's DataContext, which is the copy assigned
                // above unless the view replaced it.
                Parameters = View.DataContext as VM.GLMFactorialANOVA;
                // Both flags are raised together on any acceptance, even if the user changed
                // nothing. Accepting therefore always marks the output dataset as changed.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #endregion
        #region Execution

        /// <summary>
        /// Executes the DataMining node
        /// </summary>
        /// <param name="DataMiner">OLE automation object for DataMiner framework access </param>
        /// <param name="pThisNode">OLE automation object with input, output, parameter properties 
        /// and properties for messages/error reporting</param>
        /// <param name="inputDescriptorArray">Array of dataset descriptors to execute the node on. 
        /// Each input descriptor gives access to data -for model deployment only-</param>
        /// <param name="pResultsDocs">Collection of output documents of type STATISTICA.Document</param>
        /// <param name="ppOutputData">Returns an input descriptor; this node modifies ppOutputData.InputRangeSpec 
        /// to return only a subset of the variables and rows in the passed input data</param>
        public override void ExecuteModelBase(DM.IDMNodeHelper DataMiner, DM.DataMinerNode pThisNode, object inputDescriptorArray, _Stat.StaDocCollection pResultsDocs, out _Stat.InputDescriptor ppOutputData)
        {
            // ppOutputData gets a real value in one place only, when predicted values are the
            // requested output document type. Every other path leaves it null.
            ppOutputData = null;
            // Accepts only an argument whose runtime type derives directly from Array, as any
            // single-dimension array type such as object[] does. A null or non-array argument
            // returns with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }
            _Stat.InputDescriptor input = null;
            // Only a one-element array supplies an input descriptor. With zero or several elements
            // input stays null, and the analysis is launched with null.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads the single element at the array's lower bound rather than at 0, since an
                // array handed over through COM need not start at index 0.
                input = ((_Stat.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }
            // Launches the GLM analysis on the input. After the first Run the code treats
            // admin.Dialog as a specifications dialog, and after the second Run as a results
            // dialog, so the order of the two Run calls below matters.
            _Stat.Analysis admin = pThisNode.Application.Analysis(_Stat.AnalysisIdentifier.GlmLauncher, input);
            
            // The explicit cast throws if the launched analysis does not present a GLMStartup
            // dialog.
            STAVGLM.GLMStartup dlg = (STAVGLM.GLMStartup)admin.Dialog;
            admin.Run();

            // Without a dependent variable string, only the startup step runs and no documents are
            // added.
            if (Parameters.Specifications.FirstVariableString != null)
            {
                // dependentCount is read near the end to decide whether one residual spreadsheet
                // per dependent is requested.
                int dependentCount = Parameters.Specifications.FirstVariablesCount;
                // Builds the variables specification as dependents, a bar, predictors, a bar and a
                // trailing space. For dependent list D and predictor list P the text is "D | P |
                // ".
                string variableAssignment = string.Format("{0} | {1} | ", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);

                STAVGLM.GLMSpecifications Analysis = admin.Dialog as STAVGLM.GLMSpecifications;
                // The weight variable and case selection conditions are applied through the
                // base-class helpers before Variables is assigned. Both helpers receive
                // UsePreviousVariableSelection.
                CaseWeight(admin, DataMiner, pThisNode, input, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(admin, DataMiner, pThisNode, input, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                Analysis.Variables = variableAssignment;

                // Factor codes are sent only when present. Otherwise FactorCodes is left as the
                // specifications dialog has it.
                if (Parameters.Specifications.SecondVariableCode != null)
                    Analysis.FactorCodes = Parameters.Specifications.SecondVariableCode;
                bool bValid = false;
                // The structure of input 1 is read once and reused for the cross-validation code,
                // the random-factor indexes and the contrast level counts below.
                _Stat.InputSpreadsheet dataset = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bValid);
                // Cross-validation applies only when a test sample exists and is switched on. The
                // same condition later gates the sample choices on the results dialog.
                if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                {
                    // The test sample receives this node before its cross-validation code is
                    // computed from the dataset structure.
                    Parameters.Specifications.TestSample.SetParametersObject(this);
                    Analysis.CrossValidation = Parameters.Specifications.GetCrossValidationCode(dataset, true);
                }
                string RandomVariable = "";
                int[] temp;
                // Random factors are sent as variable indexes, each followed by a space. For
                // example, names that map to indexes 3 and 5 give "3 5 ", trailing space included.
                // A null or empty list sends nothing.
                if (Parameters.Specifications.RandomFactorVariables != null && Parameters.Specifications.RandomFactorVariables.Length != 0)
                {
                    RandomVariable = "";
                    // The loop indexes temp by position in RandomFactorVariables, so the returned
                    // array must have at least as many entries as there are names.
                    temp = VariableNamesToVariableIndexes(Parameters.Specifications.RandomFactorVariables, dataset, false);
                    for (int t = 0; t < Parameters.Specifications.RandomFactorVariables.Length; t++)
                        RandomVariable += temp[t].ToString() + " ";
                    Analysis.RandomFactors = RandomVariable;
                }
                // Sweep and inverse tolerances are always copied, whatever else is chosen.
                Analysis.SweepDelta = Parameters.Specifications.SweepDelta;
                Analysis.InverseDelta = Parameters.Specifications.InverseDelta;
                // The sigma-restricted setting is written only when RandomFactorVariables is null.
                // An empty, non-null array skips both this block and the random-factor block
                // above, so the parameterisation is left as the dialog had it.
                if (Parameters.Specifications.RandomFactorVariables == null)
                {
                    //Extended(continuous)
                    if (Parameters.Specifications.SigmaRestricted)
                        Analysis.SigmaRestricted = 1;
                    else
                        Analysis.SigmaRestricted = 0;
                }
                // Each of these options is only ever switched on. A false setting writes nothing
                // and leaves the dialog's existing value.
                if (Parameters.Specifications.NoIntercept)
                    Analysis.NoIntercept = 1;
                if (Parameters.Specifications.LackofFit)
                    Analysis.LackOfFit = 1;
                // Any combination of the six sums-of-squares types can be enabled together, since
                // each has its own independent check.
                if (Parameters.Specifications.Sequential)
                    Analysis.TypeISumOfSquares = 1;
                if (Parameters.Specifications.Partial)
                    Analysis.TypeIISumOfSquares = 1;
                if (Parameters.Specifications.Orthogonal)
                    Analysis.TypeIIISumOfSquares = 1;
                if (Parameters.Specifications.Estimable)
                    Analysis.TypeIVSumOfSquares = 1;
                if (Parameters.Specifications.FullRank)
                    Analysis.TypeVSumOfSquares = 1;
                if (Parameters.Specifications.Unique)
                    Analysis.TypeVISumOfSquares = 1;

                // Splices the stored design into the generated syntax. The text is split at the
                // first DESIGN, the remainder is cut back to start at its first semicolon, and
                // DESIGN = plus FactorialBetweenEffectDisplay goes in between. For example,
                // ...DESIGN = A|B;... with display A|B|A*B@2 becomes ...DESIGN = A|B|A*B@2;...
                string test = Analysis.AnalysisSyntax;
                // The split is limited to two parts, so a later occurrence of DESIGN stays inside
                // ss[1]. The syntax must contain DESIGN followed by a semicolon, or the indexing
                // and Substring calls throw.
                string[] ss = test.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                string temps = ss[1];
                temps = temps.Substring(temps.IndexOf(';'));
                ss[1] = temps;
                temps = "DESIGN = " + Parameters.Specifications.FactorialBetweenEffectDisplay;
                test = ss[0] + temps + ss[1];
                // The edited syntax must be written back before the second Run, since that Run is
                // what executes it.
                Analysis.AnalysisSyntax = test;
                // The second Run executes the analysis. Everything below depends on it leaving a
                // results dialog.
                admin.Run();

                // If the run does not end on a results dialog, the method returns with no
                // documents added and ppOutputData still null.
                if (admin.Dialog is STAVGLM.GLMResults)
                {
                    ((STAVGLM.GLMResults)admin.Dialog).MoreOrLessResultsOptions();
                    STAVGLM.GLMResults Result = ((STAVGLM.GLMResults)admin.Dialog);
                    // The four sample choices are applied only with an active test sample,
                    // matching the cross-validation setup above.
                    if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                    {
                        if (Parameters.Results.AnalysisSample)
                            Result.AnalysisSample = 1;
                        if (Parameters.Results.CrossValidationSample)
                            Result.CrossValidationSample = 1;
                        if (Parameters.Results.AnalysisAndCrossValidationSamples)
                            Result.AnalysisAndCrossValidationSamples = 1;
                        if (Parameters.Results.PredictionSample)
                            Result.PredictionSample = 1;
                    }
                    // Both p-levels are always copied, even when no requested table uses them.
                    Result.PForConfidenceLimits = Parameters.Results.ConfidenceLimit;
                    Result.PLevelForHighlighting = Parameters.Results.SignificanceLevel;
                    // The multivariate summary statistics are only switched on here, never off.
                    if (Parameters.Results.SummaryPillais)
                        Result.Pillai = 1;
                    if (Parameters.Results.SummaryHotelling)
                        Result.Hotelling = 1;
                    if (Parameters.Results.SummaryRoys)
                        Result.Roy = 1;

                    // Documents are added in the order of these checks, not the order the user
                    // ticked them, so the output collection always follows this sequence.
                    if (Parameters.Results.AllEffects)
                        pResultsDocs.Add(Result.TestOfAllEffects);
                    if (Parameters.Results.EffectsSize)
                        pResultsDocs.Add(Result.EffectSizeAndPower);
                    if (Parameters.Results.DesignTerms)
                        pResultsDocs.Add(Result.DesignTerms);
                    if (Parameters.Results.WholeModelR)
                        pResultsDocs.Add(Result.WholeModelR);
                    if (Parameters.Results.Coefficient)
                        pResultsDocs.Add(Result.Coefficients);
                    if (Parameters.Results.UniVariateResults)
                        pResultsDocs.Add(Result.UnivariateResults);
                    if (Parameters.Results.CellStatistics)
                        pResultsDocs.Add(Result.DescriptiveCellStatistics);

                    // Random-effect outputs use the same non-null, non-empty test as the
                    // random-factor setup. They appear only when random factors were actually
                    // sent.
                    if (Parameters.Specifications.RandomFactorVariables != null && Parameters.Specifications.RandomFactorVariables.Length != 0)
                    {
                        if (Parameters.Results.PLotRelativeVariance)
                            Result.PlotRelativeVariancesOfTotal = 1;
                        if (Parameters.Results.VarComs)
                            pResultsDocs.Add(Result.ComponentsOfVariance);
                        if (Parameters.Results.ExpectdMSc)
                            pResultsDocs.Add(Result.ExpectedMeanSquares);
                        if (Parameters.Results.BarPlots)
                            pResultsDocs.Add(Result.StackedBarPlot);
                        if (Parameters.Results.DenomSynth)
                            pResultsDocs.Add(Result.DenominatorSynthesisANOVA);
                        if (Parameters.Results.PieCharts)
                            pResultsDocs.Add(Result.PieChart);
                    }
                    // An exception anywhere in this block, such as an index outside a variable
                    // list, ends it silently. Every means table and plot after the failing step is
                    // then simply not added, and execution continues with the planned comparisons.
                    try
                    {
                        // Marginal means use the predictor at MeansCategoricalFactorIndex. With
                        // predictors A B C and index 1 that is B.
                        if (Parameters.Specifications.SecondVariablesCount > 0)
                            Result.set_EffectForMarginalMeans(this.VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.MeansCategoricalFactorIndex]);
                        // Standard errors are switched off only when ShowStdError is false. The
                        // standard error of the mean is switched on only when requested.
                        if (!Parameters.Results.ShowStdError)
                            Result.ShowStandardErrors = 0;
                        if (Parameters.Results.ShowMeanStdError)
                            Result.DisplayStandardErrorOfMean = 1;
                        if (Parameters.Results.ObservedUnweighted)
                            pResultsDocs.Add(Result.ObservedUnweightedMeans);
                        // ResultsSelection is built from the 1-based positions of the chosen
                        // dependents in FirstVariableString. For example, with dependents Y1 Y2 Y3
                        // and a choice of Y3 then Y1, it becomes "3 1 ". It is assigned only with
                        // more than one dependent and a non-null choice. Otherwise the previous
                        // selection remains in effect.
                        if (Parameters.Results.ObservedUnweightedPlot)
                        {
                            string test1 = "";
                            int Dependent = Parameters.Specifications.FirstVariablesCount;
                            // Extended
                            if (Parameters.Specifications.ObservedUnWeightPlotVariable != null && Dependent > 1)
                            {
                                string[] ss1 = this.VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                                for (int i = 0; i < Parameters.Specifications.ObservedUnWeightPlotVariable.Length; i++)
                                {
                                    for (int j = 0; j < Dependent; j++)
                                    {
                                        // Names match only when CompareTo returns 0, a
                                        // culture-aware comparison that is case-sensitive. The
                                        // output order follows the chosen list, not the dependent
                                        // list.
                                        if (Parameters.Specifications.ObservedUnWeightPlotVariable[i].CompareTo(ss1[j]) == 0)
                                            test1 += (j + 1).ToString() + " ";
                                    }
                                }
                                Result.ResultsSelection = test1;
                            }

                            // ResultsSelection is a single property on Result. A value set for one
                            // plot stays in place for later documents until it is assigned again.
                            pResultsDocs.Add(Result.PlotOfObservedUnweightedMeans);
                        }
                        if (Parameters.Results.AllMarginTablesUnWeighted)
                            pResultsDocs.Add(Result.AllObservedUnweightedMeans);
                        if (Parameters.Results.Observedweighted)
                            pResultsDocs.Add(Result.ObservedWeightedMeans);
                        // Repeats the position-building step with ObservedWeightPlotVariable. This
                        // list is read without a null check, so a null list throws and the catch
                        // below ends the block at this point.
                        if (Parameters.Results.ObservedweightedPlot)
                        {
                            string test2 = "";
                            int dependent = Parameters.Specifications.FirstVariablesCount;
                            string[] s = this.VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                            for (int i = 0; i < Parameters.Specifications.ObservedWeightPlotVariable.Length; i++)
                            {
                                for (int j = 0; j < dependent; j++)
                                {
                                    if (Parameters.Specifications.ObservedWeightPlotVariable[i].CompareTo(s[j]) == 0)
                                        test2 += (j + 1).ToString() + " ";
                                }
                            }
                            // With a single dependent the computed positions are not assigned, and
                            // ResultsSelection keeps its earlier value.
                            if (dependent > 1)
                                Result.ResultsSelection = test2;
                            pResultsDocs.Add(Result.PlotOfObservedWeightedMeans);
                        }
                        if (Parameters.Results.AllMarginTablesWeighted)
                            pResultsDocs.Add(Result.AllObservedWeightedMeans);
                        if (Parameters.Results.LeastSquaredMeans)
                            pResultsDocs.Add(Result.LeastSquaresMeans);
                        // The least-squares means plot repeats the same steps with
                        // ObservedLSMPlotVariable, including the single-dependent rule.
                        if (Parameters.Results.LeastSquaredMeansPlot)
                        {
                            string test3 = "";
                            int dependent = Parameters.Specifications.FirstVariablesCount;
                            string[] s = this.VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                            for (int i = 0; i < Parameters.Specifications.ObservedLSMPlotVariable.Length; i++)
                            {
                                for (int j = 0; j < dependent; j++)
                                {
                                    if (Parameters.Specifications.ObservedLSMPlotVariable[i].CompareTo(s[j]) == 0)
                                        test3 += (j + 1).ToString() + " ";
                                }
                            }
                            if (dependent > 1)
                                Result.ResultsSelection = test3;
                            pResultsDocs.Add(Result.PlotOfLeastSquaresMeans);
                        }
                        if (Parameters.Results.AllMarginTablesLSM)
                            pResultsDocs.Add(Result.AllLeastSquaresMeans);
                    }
                    catch { }
                    // Planned comparisons are set up when any of the five comparison options is on
                    // and the comparison factor index is 0 or more. A negative index skips the
                    // whole section.
                    if (Parameters.Results.ComputeLS || Parameters.Results.DisplayLSM || Parameters.Results.Pillais || Parameters.Results.Hotelling || Parameters.Results.Roys)
                    {
                        if (Parameters.Results.CategoricalFactorIndexComps >= 0)
                        {
                            string[] secondvariablestring = this.VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                            // The set_ and get_ calls are how C# reaches COM properties that take
                            // arguments. Here the comparison effect is the predictor name at
                            // CategoricalFactorIndexComps.
                            Result.set_EffectForMeanComparisons(secondvariablestring[Parameters.Results.CategoricalFactorIndexComps]);

                            // A contrast is sent only if its coefficient count equals the factor's
                            // number of levels, checked against either the unique values or the
                            // returned stats. For example, "1 -1 0" passes only for a three-level
                            // factor. Coefficients are split on single spaces, so a double space
                            // adds an empty entry and changes the count.
                            if (!string.IsNullOrEmpty(Parameters.Specifications.Contrast))
                            {
                                // Here the predictor string is read as integer indexes for the
                                // unique-value lookup, while secondvariablestring holds names.
                                // Both are indexed by CategoricalFactorIndexComps.
                                int[] secondVariableIndex = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                                Array uniqueValues;
                                Object stats;
                                dataset.GetUniqueValues(secondVariableIndex[Parameters.Results.CategoricalFactorIndexComps], true, out uniqueValues, out stats);
                                string[] allPSStat = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<string>(stats);
                                string[] contrastCoefficient = Parameters.Specifications.Contrast.Split(new char[] { ' ' });
                                if (uniqueValues.Length == contrastCoefficient.Length || allPSStat.Length == contrastCoefficient.Length)
                                {
                                    // Builds the contrast as the quoted factor name followed by
                                    // the coefficients in parentheses, for example "B" (1 -1 0). A
                                    // failure to set it is ignored and the comparisons continue
                                    // without a contrast.
                                    string ContrastVar = "\"" + secondvariablestring[Parameters.Results.CategoricalFactorIndexComps] + "\" ";
                                    ContrastVar += "(" + Parameters.Specifications.Contrast + ")";
                                    try
                                    {
                                        Result.set_ContrastCoefficients(ContrastVar);
                                    }
                                    catch { }
                                }
                            }
                            // Choosing any multivariate planned-comparison test forces ComputeLS
                            // to true. This writes into Parameters itself, so the flag stays set
                            // for later runs of the node.
                            if (Parameters.Results.Pillais)
                            {
                                Result.PillaiTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            if (Parameters.Results.Hotelling)
                            {
                                Result.HotellingTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            if (Parameters.Results.Roys)
                            {
                                Result.RoyTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            // Because of the forcing above, the planned-comparison document is
                            // added whenever Pillai, Hotelling or Roy is chosen, even if ComputeLS
                            // was unticked.
                            if (Parameters.Results.ComputeLS)
                                pResultsDocs.Add(Result.PlannedComparisonForLSMeans);
                            if (Parameters.Results.DisplayLSM)
                                pResultsDocs.Add(Result.LeastSquaresMeansForPlannedComparison);
                        }
                    }
                    // The desirability profiler runs only when profiler dependents exist and at
                    // least one of its three outputs is requested.
                    if (Parameters.Specifications.DependentVariableProfiler != null)
                    {
                        if (Parameters.Results.View || Parameters.Results.Graph1 || Parameters.Results.Graph2)
                        {

                            // Dependent names are turned into a macro string by the base-class
                            // helper, using the DataMiner and node objects.
                            Result.set_VariablesForDesirabilityProfiler(VariableNamesToMacroString(Parameters.Specifications.DependentVariableProfiler, DataMiner, pThisNode));

                            if (Parameters.Specifications.SetFactorsAtMean)
                                Result.SetFactorsAtMean = 1;
                            if (Parameters.Specifications.SetFactorsAtOptimum)
                                Result.SetFactorsAtOptimum = 1;
                            // User-defined factor values are passed only when that option is on.
                            // The at-mean and at-optimum flags are set independently of each
                            // other.
                            if (Parameters.Specifications.SetFactorsAtUserDefinedValue)
                            {
                                Result.SetFactorsAtUserdefinedValues = 1;
                                Result.UserDefinedFactorValuesForProfiler = Parameters.Specifications.UserDefinedFactorValue;
                            }
                            char[] charseparator = new char[] { '|', ' ' };
                            // Rebuilds the factor grid with one entry per predictor. A predictor
                            // whose minimum and maximum differ gets its quoted name, min, max and
                            // step count. One with equal limits keeps the engine's existing entry
                            // at the same position. For example, A from 0 to 10 in 5 steps gives
                            // "A" 0 10 5 |.
                            string s = Result.get_FactorGridSpecifications();
                            string[] factorgridstatused = s.Split(new char[] { '|' });
                            s = "";
                            string[] secondstring = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                            for (int i = 0; i < secondstring.Length; i++)
                            {
                                // The min, max and step arrays and the split grid are all indexed
                                // by predictor position, so each needs at least one entry per
                                // predictor.
                                if (Parameters.Specifications.MinimunFactorValueArray[i] != Parameters.Specifications.MaximumFactorValueArray[i])
                                    s += "\"" + secondstring[i] + "\" " + Parameters.Specifications.MinimunFactorValueArray[i] + " " + Parameters.Specifications.MaximumFactorValueArray[i] + " " + Parameters.Specifications.NumberOfSStepsArray[i] + " | ";
                                else
                                    s += factorgridstatused[i] + " |";
                            }
                            s.TrimEnd(new char[] { '|' });
                            Result.set_FactorGridSpecifications(s);

                            // Check the value
                            if (Parameters.Specifications.ShowDesirabilityFunction)
                            {
                                // The loop and switch visit the eight desirability settings in
                                // turn. Cases 0, 2 and 4 rewrite the low, medium and high factor
                                // values from the value arrays. Cases 1, 3 and 5 rewrite the
                                // matching desirabilities. Cases 6 and 7 rewrite the curvature
                                // parameters S and T. Each case reads the current string, splits
                                // it on spaces and replaces it with the
                                // MakeDesirablilityMacroString result.
                                for (int i = 0; i < 8; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            string lowFactorValues = Result.get_LowFactorValues();
                                            string[] lowFactorValuesArray = lowFactorValues.Split(new char[] { ' ' });
                                            int dependentCount1 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            lowFactorValues = "";
                                            // The case index i is passed along with the low,
                                            // medium and high arrays and the split current values.
                                            // The helper builds the replacement for this setting
                                            // from them.
                                            lowFactorValues = MakeDesirablilityMacroString(i, dependentCount1,
                                               Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                               Parameters.Specifications.HighValueArray, lowFactorValuesArray);
                                            Result.set_LowFactorValues(lowFactorValues);

                                            break;
                                        case 1:
                                            string desirabilityLowFactorValues = Result.get_DesirabilityLowFactorValues();
                                            string[] desirabilityLowFactorValuesArray = desirabilityLowFactorValues.Split(new char[] { ' ' }); ;
                                            int dependentCount2 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            desirabilityLowFactorValues = "";
                                            desirabilityLowFactorValues = MakeDesirablilityMacroString(i, dependentCount2,
                                                Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                                Parameters.Specifications.HighDesirabilityArray, desirabilityLowFactorValuesArray);
                                            Result.set_DesirabilityLowFactorValues(desirabilityLowFactorValues);

                                            break;
                                        case 2:
                                            string mediumFactorValues = Result.get_MediumFactorValues();
                                            string[] mediumFactorValuesArray = mediumFactorValues.Split(new char[] { ' ' }); ;
                                            int dependentCount3 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            mediumFactorValues = "";
                                            mediumFactorValues = MakeDesirablilityMacroString(i, dependentCount3,
                                               Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                               Parameters.Specifications.HighValueArray, mediumFactorValuesArray);
                                            Result.set_MediumFactorValues(mediumFactorValues);


                                            break;
                                        case 3:
                                            string desirabilityMediumFactorValues = Result.get_DesirabilityMediumFactorValues();
                                            string[] desirabilityMediumFactorValuesArray = desirabilityMediumFactorValues.Split(new char[] { ' ' }); ;
                                            int dependentCount4 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            desirabilityMediumFactorValues = "";
                                            desirabilityMediumFactorValues = MakeDesirablilityMacroString(i, dependentCount4,
                                               Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                               Parameters.Specifications.HighDesirabilityArray, desirabilityMediumFactorValuesArray);
                                            Result.set_DesirabilityMediumFactorValues(desirabilityMediumFactorValues);
                                            break;
                                        case 4:
                                            string highFactorValues = Result.get_HighFactorValues();
                                            string[] highFactorValuesArray = highFactorValues.Split(new char[] { ' ' }); ;
                                            int dependentCount5 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            highFactorValues = "";
                                            highFactorValues = MakeDesirablilityMacroString(i, dependentCount5,
                                               Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                               Parameters.Specifications.HighValueArray, highFactorValuesArray);
                                            Result.set_HighFactorValues(highFactorValues);

                                            break;
                                        case 5:
                                            string desirabilityHighFactorValues = Result.get_DesirabilityHighFactorValues();
                                            string[] desirabilityHighFactorValuesArray = desirabilityHighFactorValues.Split(new char[] { ' ' }); ;
                                            int dependentCount5a = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            desirabilityHighFactorValues = "";
                                            desirabilityHighFactorValues = MakeDesirablilityMacroString(i, dependentCount5a,
                                               Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                               Parameters.Specifications.HighDesirabilityArray, desirabilityHighFactorValuesArray);
                                            Result.set_DesirabilityHighFactorValues(desirabilityHighFactorValues);


                                            break;
                                        case 6:
                                            string curvatureParametersS = Result.get_CurvatureParametersS();
                                            string[] curvatureParametersSArray = curvatureParametersS.Split(new char[] { ' ' }); ;
                                            int dependentCount6 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            curvatureParametersS = "";
                                            // The curvature cases pass null in place of a medium
                                            // array, with only the low and high curvature arrays
                                            // supplied.
                                            curvatureParametersS = MakeDesirablilityMacroString(i, dependentCount6,
                                               Parameters.Specifications.CuratureLowArray, null,
                                               Parameters.Specifications.CuratureHighArray, curvatureParametersSArray);
                                            Result.set_CurvatureParametersS(curvatureParametersS);
                                            break;
                                        case 7:
                                            string curvatureParametersT = Result.get_CurvatureParametersT();
                                            string[] curvatureParametersTArray = curvatureParametersT.Split(new char[] { ' ' }); ;
                                            int dependentCount7 = Parameters.Specifications.DependentVariableProfiler.Length;

                                            // Overwite
                                            curvatureParametersT = "";
                                            curvatureParametersT = MakeDesirablilityMacroString(i, dependentCount7,
                                                Parameters.Specifications.CuratureLowArray, null,
                                                Parameters.Specifications.CuratureHighArray, curvatureParametersTArray);
                                            Result.set_CurvatureParametersT(curvatureParametersT);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // With desirability functions not shown, the profiler is
                                // explicitly told to hide them rather than keeping its previous
                                // state.
                                Result.ShowDesirabilityFunction = 0;
                            }
                            // The three profiler documents are added only after the grid and
                            // desirability settings above are in place.
                            if (Parameters.Results.View)
                                pResultsDocs.Add(Result.ViewProfilerResults);
                            if (Parameters.Results.Graph1)
                                pResultsDocs.Add(Result.SurfacePlotsOfDesirability);
                            if (Parameters.Results.Graph2)
                                pResultsDocs.Add(Result.ContourPlotsOfDesirability);
                        }
                    }
                    // Predictedandresids
                    //Extended
                    if (Parameters.Specifications.DependentResidualsVariable != null)
                        Result.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
                    // Only the first residual type set, in this order, is plotted: raw,
                    // standardized, deleted, studentized, studentized deleted. For example, with
                    // both standardized and deleted set, only standardized is used.
                    if (Parameters.Results.ResidsRaw)
                        Result.PlotRawResiduals = 1;
                    else if (Parameters.Results.ResidsStandardized)
                        Result.PlotStandardizedResiduals = 1;
                    else if (Parameters.Results.ResidsDeleted)
                        Result.PlotDeletedResiduals = 1;
                    else if (Parameters.Results.ResidsStudentized)
                        Result.PlotStudentizedResiduals = 1;
                    else if (Parameters.Results.ResidsStudentizedDeleted)
                        Result.PlotStudentizedDeletedResiduals = 1;
                    // SortObsByIndex values 0 to 13 map onto the sort options in list order. For
                    // example, 2 sorts by raw residual and 13 by the Y variable. A value outside 0
                    // to 13 leaves the sort order unchanged.
                    if (Parameters.Results.SortObsByIndex == 0)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.ByCaseNumber;
                    if (Parameters.Results.SortObsByIndex == 1)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.PredictedValues;
                    if (Parameters.Results.SortObsByIndex == 2)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.RawResidual;
                    if (Parameters.Results.SortObsByIndex == 3)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.StandardizedResidual;
                    if (Parameters.Results.SortObsByIndex == 4)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.DeletedResidual;
                    if (Parameters.Results.SortObsByIndex == 5)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.StudentizedResidual;
                    if (Parameters.Results.SortObsByIndex == 6)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.StudentizedDeletedResidual;
                    if (Parameters.Results.SortObsByIndex == 7)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.WeightVariable;
                    if (Parameters.Results.SortObsByIndex == 8)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Xvariable1;
                    if (Parameters.Results.SortObsByIndex == 9)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Xvariable2;
                    if (Parameters.Results.SortObsByIndex == 10)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Xvariable3;
                    if (Parameters.Results.SortObsByIndex == 11)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Xvariable4;
                    if (Parameters.Results.SortObsByIndex == 12)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Xvariable5;
                    if (Parameters.Results.SortObsByIndex == 13)
                        Result.SortCasesBy = STAVGLM.GlmSortCasesBy.Yvariable;
                    if (Parameters.Results.PlotAbsoluteValues)
                        Result.PlotAbsoluteValues = 1;
                    if (Parameters.Results.ExtendedStats)
                        Result.ComputeExtendedResidualStatistics = 1;
                    // One spreadsheet per dependent is requested only with two or more dependents,
                    // using the count read at the start.
                    if (Parameters.Results.SeperateSpreadSheet && dependentCount > 1)
                        Result.SpreadsheetForEachDependentVariable = 1;


                    if (Parameters.Results.PredValues)
                        pResultsDocs.Add(Result.HistogramOfPredictedValues);
                    if (Parameters.Results.Residual)
                        pResultsDocs.Add(Result.HistogramOfResiduals);
                    if (Parameters.Results.PlotOfResids)
                        pResultsDocs.Add(Result.NormalProbabilityPlotOfResiduals);
                    if (Parameters.Results.HalfN)
                        pResultsDocs.Add(Result.HalfNormalProbabilityPlotOfResiduals);
                    if (Parameters.Results.DetrNormPlot)
                        pResultsDocs.Add(Result.DetrendedNormalProbabilityPlotOfResiduals);
                    if (Parameters.Results.PredResidual)
                        pResultsDocs.Add(Result.ScatterplotOfPredictedVsResiduals);
                    if (Parameters.Results.ObsPredicted)
                        pResultsDocs.Add(Result.ScatterplotOfObservedVsPredicted);
                    if (Parameters.Results.ObsResids)
                        pResultsDocs.Add(Result.ScatterplotOfObservedVsResiduals);
                    if (Parameters.Results.ResidualDelRes)
                        pResultsDocs.Add(Result.ScatterplotOfResidualsVsDeletedResiduals);
                    if (Parameters.Results.CaseRes)
                        pResultsDocs.Add(Result.ScatterplotOfCaseNumbersVsResiduals);
                    // The predicted-and-residual spreadsheet is fetched once and serves two uses.
                    // It becomes the node's downstream output when predicted values are the output
                    // type, and a results document when its checkbox is ticked.
                    if (Parameters.Results.SpreadsheetPreResidual || Parameters.OutputDocumentType == SM.DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        object o = Result.DisplayPredictedAndResidualValues;
                        if (Parameters.OutputDocumentType == SM.DataMiningOutputDocumentTypes.scPredictedValues)
                            ppOutputData = GenerateDownstreamDoc(o);
                        if (Parameters.Results.SpreadsheetPreResidual)
                            pResultsDocs.Add(o);
                        // Clearing o drops this method's reference to the spreadsheet before the
                        // forced collection at the end.
                        o = null;
                    }
                    // More Ploting button
                    //Extended
                    if (Parameters.Specifications.DependentResidualsVariable != null)
                        Result.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));

                    // A GraphXAxisIndex below 18 selects a built-in statistic. The switch adds 1,
                    // so index 0 gives predicted values and 17 gives the fourth variable label. An
                    // index of -1 becomes case 0 and falls to the default, predicted values.
                    // Indexes of 18 or more read a data source entry at GraphXAxisIndex - 17, so
                    // 18 reads DataSource[1].
                    if (Parameters.Results.GraphXAxisIndex < 18)
                    {
                        switch (Parameters.Results.GraphXAxisIndex + 1)
                        {
                            case 1:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.PredictedValues;
                                break;
                            case 2:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.ResidualsFromRow;
                                break;
                            case 3:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StandizedResidualsValue;
                                break;
                            case 4:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.DeletedResidualValues;
                                break;
                            case 5:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StudentizedResiduals;
                                break;
                            case 6:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StudentizedDeletedValues;
                                break;
                            case 7:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.CaseWeight;
                                break;
                            case 8:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Predictor1;
                                break;
                            case 9:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Predictor2;
                                break;
                            case 10:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Predictor3;
                                break;
                            case 11:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Predictor4;
                                break;
                            case 12:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Predictor5;
                                break;
                            case 13:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Dependent;
                                break;
                            case 14:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.CaseNumber;
                                break;
                            case 15:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Var1Label;
                                break;
                            case 16:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Var2Label;
                                break;
                            case 17:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Var3Label;
                                break;
                            case 18:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Var4Label;
                                break;
                            default:
                                Result.ValuesForX = STAVGLM.GlmXyzPlotStatistics.PredictedValues;
                                break;
                        }
                    }
                    else
                    {
                        Result.ValuesForX = "\"" + input.DataSource[Parameters.Results.GraphXAxisIndex - 17];
                    }

                    // A Y index of -1 is written back into Parameters as 0. The value is sent
                    // 1-based, so index 0 is sent as "1" and index 2 as "3".
                    if (Parameters.Results.GraphYAxisIndex == -1)
                        Parameters.Results.GraphYAxisIndex = 0;
                    Result.set_ValuesForY((1 + Parameters.Results.GraphYAxisIndex).ToString());
                    // The Z axis uses the same mapping as X, including the default for -1 and the
                    // offset of 17 for data source entries.
                    if (Parameters.Results.GraphZAxisIndex < 18)
                    {
                        switch (Parameters.Results.GraphZAxisIndex + 1)
                        {
                            case 1:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.PredictedValues;
                                break;
                            case 2:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.ResidualsFromRow;
                                break;
                            case 3:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StandizedResidualsValue;
                                break;
                            case 4:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.DeletedResidualValues;
                                break;
                            case 5:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StudentizedResiduals;
                                break;
                            case 6:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StudentizedDeletedValues;
                                break;
                            case 7:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.CaseWeight;
                                break;
                            case 8:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Predictor1;
                                break;
                            case 9:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Predictor2;
                                break;
                            case 10:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Predictor3;
                                break;
                            case 11:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Predictor4;
                                break;
                            case 12:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Predictor5;
                                break;
                            case 13:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Dependent;
                                break;
                            case 14:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.CaseNumber;
                                break;
                            case 15:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Var1Label;
                                break;
                            case 16:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Var2Label;
                                break;
                            case 17:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Var3Label;
                                break;
                            case 18:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Var4Label;
                                break;
                            default:
                                Result.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.PredictedValues;
                                break;
                        }
                    }
                    else
                    {
                        Result.ValuesForZ = "\"" + input.DataSource[Parameters.Results.GraphZAxisIndex - 17];
                    }
                    // These plots are added after the X, Y and Z values above have been set on
                    // Result.
                    if (Parameters.Results.HistogramOfX)
                        pResultsDocs.Add(Result.HistogramOfX);
                    if (Parameters.Results.ProbPLotOfX)
                        pResultsDocs.Add(Result.NormalProbabilityPlotOfX);
                    if (Parameters.Results.HalfNormal)
                        pResultsDocs.Add(Result.HalfNormalProbabilityPlotOfX);
                    if (Parameters.Results.Detrended)
                        pResultsDocs.Add(Result.DetrendedNormalProbabilityPlotOfX);
                    if (Parameters.Results.ScatteredPlotofSelectedXvsY)
                        pResultsDocs.Add(Result.ScatterplotOfXVsY);
                    if (Parameters.Results.SurfacePlotofSelectedXvsY)
                        pResultsDocs.Add(Result.SurfaceplotOfXYZ);

                    // MoreStats
                    if (Parameters.Results.DesignTermsMatrix)
                        pResultsDocs.Add(Result.DesignTerms);
                    // Each matrix and SSCP output depends only on its own flag, with no count or
                    // sample condition.
                    if (Parameters.Results.PartialCorrs)
                        pResultsDocs.Add(Result.PartialCorrelations);
                    if (Parameters.Results.EstFunctions)
                        pResultsDocs.Add(Result.EstimableFunctions);
                    if (Parameters.Results.GeneralForm)
                        pResultsDocs.Add(Result.GeneralFormEstimableFunctions);
                    if (Parameters.Results.RawSSCP)
                        pResultsDocs.Add(Result.RawSSCP);
                    if (Parameters.Results.RawSSCPInv)
                        pResultsDocs.Add(Result.RawSSCPInverse);
                    if (Parameters.Results.DevSSCP)
                        pResultsDocs.Add(Result.DeviationSSCP);
                    if (Parameters.Results.DevSSCPInv)
                        pResultsDocs.Add(Result.DeviationSSCPInverse);
                    if (Parameters.Results.Covariance)
                        pResultsDocs.Add(Result.Covariances);
                    if (Parameters.Results.CovarianceInv)
                        pResultsDocs.Add(Result.CovariancesInverse);
                    if (Parameters.Results.Correlations)
                        pResultsDocs.Add(Result.Correlations);
                    if (Parameters.Results.CorrelationsInv)
                        pResultsDocs.Add(Result.CorrelationsInverse);
                    if (Parameters.Results.ErrorSS)
                        pResultsDocs.Add(Result.ErrorSSCP);
                    if (Parameters.Results.Cov)
                        pResultsDocs.Add(Result.ErrorCovariances);
                    if (Parameters.Results.DVPartialCorr)
                        pResultsDocs.Add(Result.DVPartialCorrelations);
                    if (Parameters.Results.DVSemipartl)
                        pResultsDocs.Add(Result.DVSemiPartialCorrelations);
                    if (Parameters.Results.EffectSSCPs)
                        pResultsDocs.Add(Result.BetweenEffectSSCPs);
                    if (Parameters.Results.EffectCovs)
                        pResultsDocs.Add(Result.BetweenEffectCovariances);
                    if (Parameters.Results.EffectCorrs)
                        pResultsDocs.Add(Result.BetweenEffectCorrelations);

                    // Assumption
                    // Assumption variable
                    // --Dependent Variable
                    int DependAssumptionVariableCount = Parameters.Specifications.AssumptionDependentVariable != null ? Parameters.Specifications.AssumptionDependentVariable.Length : 0;
                    // Outputs that need more than one variable are skipped unless at least two
                    // assumption dependents are chosen. These are Box M, the within-cell
                    // scatterplots and scatterplot matrix, the residual scatterplots and the
                    // half-normal plot of correlations. A null list counts as zero.
                    if (DependAssumptionVariableCount > 0)
                    {
                        Result.set_VariablesForTestsOfAssumptions(VariableNamesToMacroString(this.Parameters.Specifications.AssumptionDependentVariable, DataMiner, pThisNode));
                    }
                    // The assumption tests use the predictor at CategoricalVariableAssumption.
                    // This lookup sits outside any try block.
                    if (Parameters.Specifications.SecondVariableString != null)
                        Result.set_EffectForTestsOfAssumptions(this.VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.CategoricalVariableAssumption]);
                    if (Parameters.Results.CCHB)
                        pResultsDocs.Add(Result.UnivariateTestsOfVarianceHomogeneity);
                    if (Parameters.Results.BoxMTest && DependAssumptionVariableCount > 1)
                        pResultsDocs.Add(Result.BoxM);
                    if (Parameters.Results.LeveneTest)
                        pResultsDocs.Add(Result.Levene);

                    // Each within-cell distribution plot sets ResultsSelection to "1" before being
                    // added, replacing any selection left by the means plots above.
                    if (Parameters.Results.DistributionHistogram)
                    {
                        Result.ResultsSelection = "1";
                        pResultsDocs.Add(Result.HistogramsOfWithinCellValues);
                    }
                    if (Parameters.Results.DistributionNormalPP)
                    {
                        Result.ResultsSelection = "1";
                        pResultsDocs.Add(Result.NormalProbabilityPlotsOfWithinCellValues);
                    }
                    if (Parameters.Results.DistributionDetrented)
                    {
                        Result.ResultsSelection = "1";
                        pResultsDocs.Add(Result.DetrendedNormalPlotsOfWithinCellValues);
                    }
                    if (Parameters.Results.DistributionScatterplots && DependAssumptionVariableCount > 1)
                    {
                        Result.ResultsSelection = "1";
                        pResultsDocs.Add(Result.ScatterplotsOfWithinCellValues);
                    }
                    if (Parameters.Results.DistributionMatrix && DependAssumptionVariableCount > 1)
                    {
                        Result.ResultsSelection = "1";
                        pResultsDocs.Add(Result.ScatterplotMatrixOfWithinCellValues);
                    }
                    if (Parameters.Results.ResidualHistogram)
                        pResultsDocs.Add(Result.HistogramsOfWithinCellResiduals);
                    if (Parameters.Results.ResidualNormalPP)
                        pResultsDocs.Add(Result.NormalProbabilityPlotsOfWithinCellResiduals);
                    if (Parameters.Results.ResidualDetrented)
                        pResultsDocs.Add(Result.DetrendedNormalPlotsOfWithinCellResiduals);
                    if (Parameters.Results.ResidualScatterplots && DependAssumptionVariableCount > 1)
                        pResultsDocs.Add(Result.ScatterplotsOfWithinCellResiduals);

                    if (Parameters.Results.HalfNormalPlotCorrs && DependAssumptionVariableCount > 1)
                        pResultsDocs.Add(Result.HalfNormalPlotOfZTransformedWithinCellCorrelations);
                    if (Parameters.Results.PlotMeansStdDeviation)
                        pResultsDocs.Add(Result.PlotOfMeansVersusStandardDeviations);
                    if (Parameters.Results.AssumptionVariances)
                        pResultsDocs.Add(Result.PlotOfMeansVersusVariances);

                    // Post Hocp
                    string Temp3 = "";
                    // Post-hoc dependents are sent as quoted names, each followed by a space. For
                    // example, Y1 and Y2 give "Y1" "Y2" with a trailing space.
                    if (Parameters.Specifications.DependentVariablesPostHoc != null)
                    {
                        for (int i = 0; i < Parameters.Specifications.DependentVariablesPostHoc.Length; i++)
                            Temp3 += "\"" + Parameters.Specifications.DependentVariablesPostHoc[i] + "\" ";
                        Result.DependentVariablesForPostHocTests = Temp3;
                    }
                    // Sets the mean-comparison effect again from EffectCategoricalIndexPHoc,
                    // replacing the one chosen for planned comparisons. Those planned-comparison
                    // documents were already added above, so they are not affected.
                    if (Parameters.Specifications.SecondVariableString != null)
                        Result.set_EffectForMeanComparisons(this.VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.EffectCategoricalIndexPHoc]);
                    // Dunnett settings apply only with significant differences on. CGCellNumber
                    // picks the control group, and the one- and two-sided variants can be set
                    // together.
                    if (Parameters.Results.SignificantDifferences)
                    {
                        Result.PostHocSignificantDifferences = 1;
                        Result.DunnettControlGroupNumber = Parameters.Results.CGCellNumber;
                        if (Parameters.Results.LessthanCG)
                            Result.DunnettOneSidedMeanLessControl = 1;
                        if (Parameters.Results.GreaterthanCG)
                            Result.DunnettOneSidedMeanGreaterControl = 1;
                        if (Parameters.Results.NotEqualtoCG)
                            Result.DunnettTwoSidedTest = 1;
                        if (Parameters.Results.Dunnett)
                            pResultsDocs.Add(Result.DunnettTest);
                    }

                    // The homogeneous-groups alpha is copied only when that option is on. The same
                    // holds for the critical-range alpha below.
                    if (Parameters.Results.HomogeneousGroupCheck)
                    {
                        Result.PostHocHomogeneousGroups = 1;
                        Result.AlphaForHomogeneousGroups = Parameters.Results.HomogeneousGroupValue;
                    }
                    if (Parameters.Results.ConfidenceInterval)
                        Result.PostHocConfidenceIntervals = 1;
                    if (Parameters.Results.CriticalRangeCheck)
                    {
                        Result.PostHocCriticalRanges = 1;
                        Result.AlphaForCriticalRanges = Parameters.Results.CriticalRangeValue;
                        if (Parameters.Results.CritRanges1)
                            pResultsDocs.Add(Result.NewmanKeulsCriticalRanges);
                        if (Parameters.Results.CritRanges2)
                            pResultsDocs.Add(Result.DuncanCriticalRanges);
                    }
                    // The post-hoc error choices are independent checks, so several can be
                    // switched on at once. The user-defined error also sends its mean square and
                    // degrees of freedom.
                    if (Parameters.Results.BetweenError)
                        Result.PostHocErrorIsBetweenError = 1;
                    if (Parameters.Results.WithinError)
                        Result.PostHocErrorIsWithinError = 1;
                    if (Parameters.Results.BetweenWithinPooled)
                        Result.PostHocErrorIsBetweenWithinPooledError = 1;
                    if (Parameters.Results.MSCheck)
                    {
                        Result.PostHocErrorIsUserdefined = 1;
                        Result.UserDefinedPostHocError = Parameters.Results.MSValue;
                        Result.UserDefinedPostHocErrorDF = Parameters.Results.DfValue;
                    }

                    // The LSD, Bonferroni and Scheffé tests are added only when critical ranges
                    // are off. Tukey, unequal N HSD, Newman-Keuls and Duncan need significant
                    // differences or homogeneous groups to be on.
                    if (!Parameters.Results.CriticalRangeCheck)
                    {
                        if (Parameters.Results.FisherLSD)
                            pResultsDocs.Add(Result.LSDTest);
                        if (Parameters.Results.Bonferroni)
                            pResultsDocs.Add(Result.BonferroniTest);
                        if (Parameters.Results.Scheffe)
                            pResultsDocs.Add(Result.ScheffeTest);
                    }
                    if (Parameters.Results.SignificantDifferences || Parameters.Results.HomogeneousGroupCheck)
                    {
                        if (Parameters.Results.TukeyHSD)
                            pResultsDocs.Add(Result.TukeyHSDTest);
                        if (Parameters.Results.UnequalNHSD)
                            pResultsDocs.Add(Result.UnequalNHSD);
                        if (Parameters.Results.NewmanKeuls)
                            pResultsDocs.Add(Result.NewmanKeulsTest);
                        if (Parameters.Results.Duncans)
                            pResultsDocs.Add(Result.DuncanTest);
                    }

                    // Custumtest

                    if (Parameters.Specifications.SecondVariablesCount > 0)
                    {
                        // Unset effect or error indexes of -1 are written back into Parameters as
                        // 0, so the first predictor is used for both.
                        if (Parameters.Results.EffectsIndex == -1)
                            Parameters.Results.EffectsIndex = 0;
                        if (Parameters.Results.ErrorIndex == -1)
                            Parameters.Results.ErrorIndex = 0;
                        string[] parametersline = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                        // The custom test effect and its error term are both taken from the
                        // predictor list, one name each at their stored positions.
                        Result.set_EffectsForCustomTests(parametersline[Parameters.Results.EffectsIndex]);
                        Result.set_CustomErrorTerm(parametersline[Parameters.Results.ErrorIndex]);
                        if (Parameters.Results.ComputeTest)
                            pResultsDocs.Add(Result.ComputeCustomTests);
                    }

                    // Code generation is offered with a single dependent or a non-empty continuous
                    // dependents string on the input descriptor.
                    if (Parameters.Specifications.FirstVariablesCount == 1 || input.ContinuousDependentVariablesString.Length > 0)
                    {
                        if (Parameters.Results.PMML)
                            pResultsDocs.Add(Result.CodeGeneratorPMML);
                        if (Parameters.Results.PMML4_2)
                            pResultsDocs.Add(Result.CodeGeneratorPMML4_2);
                        if (Parameters.Results.CPP)
                            pResultsDocs.Add(Result.CodeGeneratorCLang);
                        if (Parameters.Results.CSharp)
                            pResultsDocs.Add(Result.CodeGeneratorCSharp);
                        if (Parameters.Results.Java)
                            pResultsDocs.Add(Result.CodeGeneratorJava);
                        if (Parameters.Results.SAS)
                            pResultsDocs.Add(Result.CodeGeneratorSAS);
                        if (Parameters.Results.SQLCSharp)
                            pResultsDocs.Add(Result.CodeGeneratorSQL);
                        if (Parameters.Results.SVB)
                            pResultsDocs.Add(Result.CodeGeneratorSVB);
                        if (Parameters.Results.UDF)
                            pResultsDocs.Add(Result.CodeGeneratorUDF);
                        if (Parameters.Results.TeraData)
                            pResultsDocs.Add(Result.CodeGeneratorTeradata);
                        // The PMML document is fetched again to build a PMML node, whether or not
                        // its checkbox was ticked. A failure to get it is treated as no PMML and
                        // skips this step.
                        _Stat.StaDocuments pmmlDocuments = null;
                        try
                        {
                            pmmlDocuments = (_Stat.StaDocuments)Result.CodeGeneratorPMML;
                        }
                        catch (Exception)
                        {
                            pmmlDocuments = null;
                        }

                        if (pmmlDocuments != null)
                        {
                            // Takes the collection entry at index 1 as a report, selects all of
                            // its text and passes that text by ref to CreatePMMLNode.
                            _Stat.Report pmml3_2 = (_Stat.Report)pmmlDocuments[1];
                            pmml3_2.SelectAll();
                            object TempPMML = pmml3_2.SelectionText;
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref TempPMML, null, true);

                            // The newer PMML is loaded only for models that are not
                            // sigma-restricted, and only when GenerateLatestPMMLOnThePMMLNode
                            // returns true for this node.
                            if (!Parameters.Specifications.SigmaRestricted && DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                            {
                                DataMinerModelBase.LoadPMML4_2(pThisNode, (_Stat.StaDocuments)Result.CodeGeneratorPMML4_2, null);
                            }
                        }
                    }

                    // KeepAlive holds admin until this point. The forced collection and finalizer
                    // wait then run finalizers for objects this method no longer references, such
                    // as the cleared spreadsheet, before it returns.
                    System.GC.KeepAlive(admin);
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }
        #endregion       
    }
}
