/*
 * Defines a data-miner analysis node, exposed to COM, that sets up and runs a main-effect ANOVA
 * through the host's GLM analysis. event_SelectVariables and Edit write the user's choices into
 * the Parameters view-model, and ExecuteModelBase later reads that view-model to drive the
 * analysis. Execution starts the analysis on the single input descriptor, runs it once to reach
 * the specifications dialog, sets variables and model options, and runs it again. If that run
 * yields a results dialog, it sets each option before reading the output document that depends on
 * it, and adds every requested document to pResultsDocs. Some steps write defaults back into
 * Parameters, so those changes stay on the node.
 */
using Window = System.Windows.Window;
using System;

using STATISTICADataMiner;

using STATISTICA;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GLM;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Windows.Interop;
using System.Windows;


namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// ComVisible with a fixed Guid registers the class under a stable identifier, and
	/// ClassInterfaceType.None means no class interface is generated, so COM callers reach the node
	/// only through the interfaces it implements.
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a1de-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]

	public class GLMMainEffectANOVA : Support.LinearModelBase, IModelUnitTesting, IDMNode, IGLMModel
    {
        #region properties
        /// <summary>
        /// Hides the base Parameters with a strongly typed view of the shared _Parameters field, so
        /// the rest of this class can reach the ANOVA-specific Specifications and Results without
        /// casting at each use.
        /// </summary>
        new private ViewModel.Nodes.GLM.GLMMainEffectANOVA Parameters
        {
            get
            {
                // A null _Parameters is returned as null. An object of any other type makes this
                // cast throw, so _Parameters must only ever hold this view-model type.
                return (ViewModel.Nodes.GLM.GLMMainEffectANOVA)_Parameters;
            }
            set
            {
                _Parameters = (ViewModel.Nodes.GLM.GLMMainEffectANOVA)value;
            }
        }

        /// <summary>
        /// Each read builds a new, default view-model. Callers that need one instance across
        /// several steps must keep the returned object rather than read the property again.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.Nodes.GLM.GLMMainEffectANOVA(); } }

        #endregion

        #region Data Miner declarations
        /// <summary>
        /// Tells the host that this node belongs with analysis nodes rather than with data or
        /// output nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Must stay identical to the Guid attribute on the class, written in braces. If the two
        /// differ, the host cannot match this node to its registered COM class.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a1de-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

#region override methods

        /// <summary>
        /// Runs the host's two-list variable dialog against the first input data source, repeats it
        /// until both lists hold enough variables, and then stores the choices and resets the
        /// dependent display defaults. It returns early, changing nothing, when there is no input,
        /// when the spreadsheet structure cannot be read, or when the user cancels.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            ViewModel.Nodes.GLM.GLMMainEffectANOVA parameters = (ViewModel.Nodes.GLM.GLMMainEffectANOVA)e.Parameters;
            bool restarted = false;
            InputSpreadsheet isTemp;

            // With no connected input there is no variable list to choose from, so the same error
            // message is shown in the else branch.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    // Any exception while reading the structure is treated like a null result, so
                    // the user sees a message instead of an unhandled error. The restarted flag is
                    // not used here.
                    isTemp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out restarted);
                }
                catch (Exception)
                {
                    isTemp = null;
                }

                if (isTemp == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int inputVariableCount = isTemp.NumberOfVariables;

                // The local names run crosswise to the stored strings: firstVariable starts from
                // SecondVariableString and secondVariable from FirstVariableString. The write-back
                // below keeps that crossing, so each string returns to the property it came from.
                object firstVariable = parameters.Specifications.SecondVariableString;
                object secondVariable = parameters.Specifications.FirstVariableString;

                // VariableList is rebuilt from "*" before the dialog opens, so it holds whatever
                // VariablesStringToArray gives for that wildcard, whatever the old list was.
                parameters.Specifications.VariableList = VariablesStringToArray("*");
                // The dialog needs a native owner window. It is taken from the WPF window that
                // contains the sender, so sender must be a FrameworkElement placed inside a
                // Window.
                IntPtr ptr = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                int firstVariableCount;
                int secondVariableCount;
                // The dialog reopens until the list bound to firstVariable has at least 2
                // variables and the list bound to secondVariable has at least 1. For example,
                // picking one dependent and one predictor opens the dialog again, and the only way
                // out without enough variables is to cancel.
                do
                {
                    if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)ptr, FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_VARIABLESELECTION_TITLE,
                    Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, inputVariableCount, ref secondVariable,
                    Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 2, inputVariableCount, ref firstVariable))
                    {
                        // Cancelling leaves FirstVariableString and SecondVariableString
                        // unchanged. VariableList has already been replaced.
                        return;
                    }
                    // The counts are taken from the ref values that the dialog has just edited,
                    // and they feed the loop condition that follows.
                    secondVariableCount = NumberOfVariablesSpecifiedBy(firstVariable);
                    firstVariableCount = NumberOfVariablesSpecifiedBy(secondVariable);

                }
                while (secondVariableCount < 2 || firstVariableCount < 1);

                // The displays are reset before the new strings are stored, so dropdowns that
                // depend on the old selection do not keep stale entries.
                parameters.Specifications.ResetDisplayOnVariableSelection();
                // The "as string" casts give null if the dialog returned a value that is not a
                // string, which clears the stored selection.
                parameters.Specifications.FirstVariableString = secondVariable as string;
                parameters.Specifications.SecondVariableString = firstVariable as string;

                // Display default variables in categorical factor index dropdown box
                parameters.Specifications.Initialize(0);

                // The same "All" text is used as display, value and label for each dependent
                // dropdown, so after a new selection each one starts at the all-variables choice.
                String str = "All";
                // display all factors in categorical factor index dropdown
                parameters.Specifications.CategoricalFactorIndexDisplay = new TextDisplay(str, str, str);

                // display all factors in categorical factor dropdown for main effect ANOVA
                parameters.Specifications.ObservedUnWeightPlotDisplay = new TextDisplay(str, str, str);
                parameters.Specifications.ObservedWeightPlotVariableDisplay = new TextDisplay(str, str, str);
                parameters.Specifications.ObservedLSMPlotDisplay = new TextDisplay(str, str, str);
                parameters.Specifications.DependentVariableIndexResidDisplay = new TextDisplay(str, str, str);
                parameters.Specifications.AssumptionDependentVariableDisplay = new TextDisplay(str, str, str);
                parameters.Specifications.PostHocDepVariDisplay = new TextDisplay(str, str, str);
            }
            else
            {
                // Same message as a failed structure read. With no input data source, nothing in
                // Parameters is touched.
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits a copy of Parameters in the node's WPF dialog and replaces the stored parameters
        /// only when the dialog returns true. Both out flags are then set, which tells the caller
        /// that both the settings and the output dataset have changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			// Working on a copy means Cancel needs no rollback, because the stored Parameters
			// object is never modified while the dialog is open.
			ViewModel.Nodes.GLM.GLMMainEffectANOVA tempParameters = (ViewModel.Nodes.GLM.GLMMainEffectANOVA)Parameters.CreateCopy();
			// WireCommands is passed this node, so the copy's commands, such as the
			// variable-selection event above, act through this instance.
			tempParameters.WireCommands(this);

            // The variable list is filled from the current input before the window binds to the
            // copy, so its lists show the live variables.
            tempParameters.Specifications.VariableList = GetAllVariables();
            Window glmmaineffectanova = new View.GLMMainEffectANOVA();
            
            glmmaineffectanova.DataContext = tempParameters;
            // The window is shown modally over HWNDParent. The cast requires
            // View.GLMMainEffectANOVA to derive from WindowBaseForNode.
            bool? result = ((WindowBaseForNode)glmmaineffectanova).ShowDialog(HWNDParent, this);
            // A null result (the dialog closed without a value) is treated the same as false, so
            // the previous settings are kept.
            if (result.HasValue && result.Value)
			{

                // Takes the view-model from the window's DataContext rather than from
                // tempParameters, so whatever object the window ends up bound to becomes the new
                // Parameters.
                Parameters = (ViewModel.Nodes.GLM.GLMMainEffectANOVA)(glmmaineffectanova.DataContext);
                bChangesMade = true;
                bOutputDatasetChanged = true; 
            }
			
		}

		/// <summary>
		/// Builds and runs the GLM analysis from Parameters, adds the requested result documents to
		/// pResultsDocs, and sets ppOutputData only when the output type asks for predicted values.
		/// All settings are written to the host's dialogs between the two Run calls or after the
		/// second one, so the order of blocks in this method matters.
		/// </summary>
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;

			// Only an array input is accepted. Anything else, including null, returns at once with
			// no analysis started and ppOutputData left null.
			if (inputDescriptorArray == null || 
				inputDescriptorArray.GetType().BaseType != typeof(System.Array))
			{
				ppOutputData = null;
				return;
			}

			InputDescriptor pDescriptor = null;
			// The descriptor is used only when exactly one input is connected. It is read at the
			// array's lower bound, so arrays that do not start at 0 work too. For any other length
			// pDescriptor stays null and is still passed to Analysis.
			if (((Array)inputDescriptorArray).Length == 1)
			{
				pDescriptor = 
					(InputDescriptor)((Array)inputDescriptorArray).GetValue(
					((Array)inputDescriptorArray).GetLowerBound(0));
			}
		
			Analysis pAnalysis;
			// Creates the GLM analysis bound to the input descriptor. The startup dialog is read
			// before the first Run.
			pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.EXTGLM, pDescriptor);
			STAVGLM.GLMStartup pStartup = (STAVGLM.GLMStartup)pAnalysis.Dialog;

            // The first Run moves the analysis past startup. The code that follows treats Dialog
            // as a GLMSpecifications.
            pAnalysis.Run();
            
			// With no stored dependent string, every variable and option step is skipped, and the
			// analysis is kept alive only until the method ends.
			if (Parameters.Specifications.FirstVariableString != null)
			{
				// Captured here and used later to decide whether a separate residual spreadsheet
				// per dependent variable is requested.
				int dependentVariableCount = Parameters.Specifications.FirstVariablesCount;
				// Builds "dependents | predictors | ". For example, a FirstVariableString of "Y"
				// and a SecondVariableString of "A B" give "Y | A B | ".
				string variableString = Parameters.Specifications.FirstVariableString + " | " + Parameters.Specifications.SecondVariableString + " | ";
                STAVGLM.GLMSpecifications pSpecs2 = (STAVGLM.GLMSpecifications)pAnalysis.Dialog;

                // Case weights and selection conditions are applied to this analysis before its
                // variables are set. Each call also receives the flag for reusing the previous
                // variable selection.
                CaseWeight(pAnalysis, DataMiner, pThisNode, pDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
				SelectionConditions(pAnalysis, DataMiner, pThisNode, pDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

				// Go back to input document and set the values to desired values
				pSpecs2.Variables = variableString;
				// Factor codes are sent only when stored, so otherwise the host's own codes for
				// the predictors remain.
				if (Parameters.Specifications.SecondVariableCode != null)
				{
				   pSpecs2.FactorCodes = Parameters.Specifications.SecondVariableCode;
				}

                bool restarted = false;
                // The spreadsheet structure is read again here through the DataMiner helper. It is
                // needed for cross-validation codes and for turning names into indexes below.
                InputSpreadsheet isTemp = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out restarted);

                // Cross-validation is set only when a test sample exists and is switched on.
                // SetParametersObject must come first so that GetCrossValidationCode can reach
                // this node's parameters.
                if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                {
                    Parameters.Specifications.TestSample.SetParametersObject(this);
                    pSpecs2.CrossValidation = Parameters.Specifications.GetCrossValidationCode(isTemp, true);
                }

                // Setting page 1
                pSpecs2.SweepDelta = Parameters.Specifications.SweepDelta;		// set sweeping delta
				pSpecs2.InverseDelta = Parameters.Specifications.InverseDelta;	// set inverse delta

                if (Parameters.Specifications.NoIntercept)
                    pSpecs2.NoIntercept = 1;

                if (Parameters.Specifications.LackofFit)
                    pSpecs2.LackOfFit = 1;

                // Random factors are given to the host as variable indexes, not names. An empty
                // array is treated like null here.
                if (Parameters.Specifications.RandomFactorVariables != null && Parameters.Specifications.RandomFactorVariables.Length != 0)
                {
                    string vars = "";
                    // Each index is followed by a space. For example, names mapping to indexes 3
                    // and 5 produce "3 5 ".
                    int[] retFactorVariablesIndex = VariableNamesToVariableIndexes(Parameters.Specifications.RandomFactorVariables, isTemp, false);
                    for (int i = 0; i < Parameters.Specifications.RandomFactorVariables.Length; i++)
                    {
                        vars += retFactorVariablesIndex[i].ToString() + " ";
                    }
                    pSpecs2.RandomFactors = vars;
                }

                // SigmaRestricted is written as 1 or 0 only when RandomFactorVariables is null. An
                // empty, non-null array skips this and leaves the host's setting in place.
                if (Parameters.Specifications.RandomFactorVariables == null)
                {
                    if (Parameters.Specifications.SigmaRestricted == true)
                    {
                        pSpecs2.SigmaRestricted = 1;
                    }
                    else
                    {
                        pSpecs2.SigmaRestricted = 0;
                    }
                }
                //  Methods
                if (Parameters.Specifications.NoIntercept)
                    pSpecs2.NoIntercept = 1;

                if (Parameters.Specifications.LackofFit)
                    pSpecs2.LackOfFit = 1;

                // Each sum-of-squares flag is set on its own, so several types can be requested
                // together. A false flag never writes 0, so the host's current value stays.
                if (Parameters.Specifications.Sequential)
                    pSpecs2.TypeISumOfSquares = 1;

                if (Parameters.Specifications.Partial)
                    pSpecs2.TypeIISumOfSquares = 1;

                if (Parameters.Specifications.Orthogonal)
                    pSpecs2.TypeIIISumOfSquares = 1;

                if (Parameters.Specifications.Estimable)
                    pSpecs2.TypeIVSumOfSquares = 1;

                if (Parameters.Specifications.FullRank)
                    pSpecs2.TypeVSumOfSquares = 1;

                if (Parameters.Specifications.Unique)
                    pSpecs2.TypeVISumOfSquares = 1;
                //  Methods End

                //  Run again
                pAnalysis.Run();

				// Only a results dialog allows output. If the second Run leaves any other dialog,
				// no result documents are added and ppOutputData stays null. The results options
				// are first expanded with MoreOrLessResultsOptions.
				if (pAnalysis.Dialog is STAVGLM.GLMResults)
				{
					((STAVGLM.GLMResults)pAnalysis.Dialog).MoreOrLessResultsOptions();
					STAVGLM.GLMResults pSpecs = (STAVGLM.GLMResults)pAnalysis.Dialog;

					// Results Page 1
					pSpecs.PForConfidenceLimits = Parameters.Results.ConfidenceLimit;
					pSpecs.PLevelForHighlighting = Parameters.Results.SignificanceLevel;

                    //Effects and Dependent Variables Page 1
                    if (Parameters.Results.SummaryPillais)
                        pSpecs.Pillai = 1;
                    if (Parameters.Results.SummaryHotelling)
                        pSpecs.Hotelling = 1;
                    if (Parameters.Results.SummaryRoys)
                        pSpecs.Roy = 1;
                    // From here on, each enabled flag reads one document property and adds it to
                    // pResultsDocs, so the order of these blocks sets the order of the result
                    // documents.
                    if (Parameters.Results.AllEffects)
                    {
                        pResultsDocs.Add(pSpecs.TestOfAllEffects);
                    }


                    if (Parameters.Results.EffectsSize)
                    {
                        pResultsDocs.Add(pSpecs.EffectSizeAndPower);
                    }

                    if (Parameters.Results.DesignTerms)
                    {
                        pResultsDocs.Add(pSpecs.DesignTerms);
                    }

                    if (Parameters.Results.WholeModelR)
                    {
                        pResultsDocs.Add(pSpecs.WholeModelR);
                    }

                    if (Parameters.Results.Coefficient)
                    {
                        pResultsDocs.Add(pSpecs.Coefficients);
                    }

                    if (Parameters.Results.UniVariateResults)
                    {
                        pResultsDocs.Add(pSpecs.UnivariateResults);
                    }

                    if (Parameters.Results.CellStatistics)
                    {
                        pResultsDocs.Add(pSpecs.DescriptiveCellStatistics);
                    }
                    //Effects and Dependent Variables Page 1 End

                    //Effects and Dependent Variables Page 2
                    if (Parameters.Specifications.RandomFactorVariables != null && Parameters.Specifications.RandomFactorVariables.Length != 0)
                    {
                        // The variance-component outputs depend on a random-factor model, so they
                        // are considered only when RandomFactorVariables is non-empty, whatever
                        // the individual flags say.
                        if (Parameters.Results.PLotRelativeVariance)
                        {
                            pSpecs.PlotRelativeVariancesOfTotal = 1;
                        }

                        if (Parameters.Results.VarComs)
                        {
                            pResultsDocs.Add(pSpecs.ComponentsOfVariance);
                        }

                        if (Parameters.Results.ExpectdMSc)
                        {
                            pResultsDocs.Add(pSpecs.ExpectedMeanSquares);
                        }

                        if (Parameters.Results.BarPlots)
                        {
                            pResultsDocs.Add(pSpecs.StackedBarPlot);
                        }

                        if (Parameters.Results.DenomSynth)
                        {
                            pResultsDocs.Add(pSpecs.DenominatorSynthesisANOVA);
                        }

                        if (Parameters.Results.PieCharts)
                        {
                            pResultsDocs.Add(pSpecs.PieChart);
                        }
                    }
                    //Effects and Dependent Variables Page 2 End

                    //Effects and Dependent Variables Page 3
                    if (Parameters.Specifications.SecondVariablesCount > 0)
                        pSpecs.set_EffectForMarginalMeans(VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.MeansCategoricalFactorIndex]);

                    //Show Std Err instead of Std Dev
                    if (!Parameters.Results.ShowStdError)
                    {
                        // Only the false case is written. When ShowStdError is true, the host's
                        // current value is left as it is.
                        pSpecs.ShowStandardErrors = 0;
                    }

                    if (Parameters.Results.ShowMeanStdError)
                    {
                        pSpecs.DisplayStandardErrorOfMean = 1;
                    }

                    if (Parameters.Results.Observedweighted)
                    {
                        pResultsDocs.Add(pSpecs.ObservedWeightedMeans);
                    }


                    // Shared by the two plot blocks below. Each block recomputes it in its own way
                    // before use.
                    int firstVariablesCount;
                    // For more than one dependent variable, ResultsSelection is built from the
                    // chosen variables before the plot document is read, so the plot covers only
                    // that subset. With a single dependent, ResultsSelection is not touched.
                    if (Parameters.Results.ObservedweightedPlot)
                    {
                        string requiredstring = "";
                        firstVariablesCount = Parameters.Specifications.FirstVariablesCount;
                        if (firstVariablesCount > 1)
                        {
                            if (Parameters.Specifications.ObservedWeightPlotVariable != null)
                            {
                                string[] stringarray = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                                for (int i = 0; i < Parameters.Specifications.ObservedWeightPlotVariable.Length; i++)
                                {
                                    for (int j = 0; j < firstVariablesCount; j++)
                                    {
                                        // Builds 1-based positions in the dependent list, each
                                        // followed by a space. For example, dependents "Y1 Y2 Y3"
                                        // with Y3 then Y1 chosen give "3 1 ". Names not found add
                                        // nothing.
                                        if (Parameters.Specifications.ObservedWeightPlotVariable[i].CompareTo(stringarray[j]) == 0)
                                        {
                                            requiredstring += (j + 1).ToString() + " ";
                                        }
                                    }
                                }
                            }

                            // When ObservedWeightPlotVariable is null, this writes an empty
                            // string.
                            pSpecs.ResultsSelection = requiredstring;
                        }

                        pResultsDocs.Add(pSpecs.PlotOfObservedWeightedMeans);
                    }

                    if (Parameters.Results.AllMarginTablesWeighted)
                    {
                        pResultsDocs.Add(pSpecs.AllObservedWeightedMeans);
                    }

                    if (Parameters.Results.LeastSquaredMeans)
                    {
                        pResultsDocs.Add(pSpecs.LeastSquaresMeans);
                    }

                    if (Parameters.Results.LeastSquaredMeansPlot)
                    {
                        string requiredstring1 = "";
                        // This count comes from parsing FirstVariableString rather than from
                        // FirstVariablesCount, which the weighted-means plot above uses.
                        firstVariablesCount = NumberOfVariablesSpecifiedBy(Parameters.Specifications.FirstVariableString);
                        if (firstVariablesCount > 1)
                        {
                            if (Parameters.Specifications.ObservedLSMPlotVariable != null)
                            {
                                string[] stringarray1 = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                                for (int i = 0; i < Parameters.Specifications.ObservedLSMPlotVariable.Length; i++)
                                {
                                    for (int j = 0; j < firstVariablesCount; j++)
                                    {
                                        if (Parameters.Specifications.ObservedLSMPlotVariable[i].CompareTo(stringarray1[j]) == 0)
                                        {
                                            requiredstring1 += (j + 1).ToString() + " ";
                                        }
                                    }
                                }
                            }

                            // This overwrites the ResultsSelection written by the weighted-means
                            // plot, so each plot document is read right after its own selection is
                            // set.
                            pSpecs.ResultsSelection = requiredstring1;
                        }

                        pResultsDocs.Add(pSpecs.PlotOfLeastSquaresMeans);
                    }
                    //Effects and Dependent Variables Page 3 End

                    //Effects and Dependent Variables Page 4
                    if (Parameters.Results.AllMarginTablesLSM)
                    {
                        pResultsDocs.Add(pSpecs.AllLeastSquaresMeans);
                    }
                    //Effects and Dependent Variables Page 4 End

                    //Effects and Dependent Variables Page 5
                    if (Parameters.Results.ComputeLS ||
                        Parameters.Results.DisplayLSM ||
                        Parameters.Results.Pillais ||
                        Parameters.Results.Hotelling ||
                        Parameters.Results.Roys)
                    {
                        // A negative index means no factor is chosen for planned comparisons, so
                        // this whole block is skipped, including any documents requested by the
                        // flags.
                        if (Parameters.Results.CategoricalFactorIndexComps >= 0)
                        {
                            // The index selects one name from the predictor list. It must be below
                            // the number of predictors, or the array access throws.
                            pSpecs.set_EffectForMeanComparisons(VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.CategoricalFactorIndexComps]);

                            if (!String.IsNullOrEmpty(Parameters.Specifications.Contrast))
                            {
                                // Predictor names are turned into variable indexes so that the
                                // chosen factor's distinct values can be read from the spreadsheet
                                // structure.
                                int[] varindexes = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
                                Array arrayofval; object objectofnames;
                                isTemp.GetUniqueValues(varindexes[Parameters.Results.CategoricalFactorIndexComps], true,
                                    out arrayofval, out objectofnames);
                                string[] Factornamesarray = (string[])SupportFunctions.ConvertToArray<string>(objectofnames);
                                string[] contrastarray = Parameters.Specifications.Contrast.Split(' ');
                                // Contrast coefficients are sent only when the number of
                                // space-separated coefficients equals the number of unique values
                                // or of factor names. For example, "1 -1 0" fits a factor with 3
                                // levels, and "1 -1" for 3 levels is silently left out.
                                if ((arrayofval.Length == contrastarray.Length) || (Factornamesarray.Length == contrastarray.Length))
                                {
                                    string contrastofcat;
                                    // The result has the form quoted factor name, a space, then
                                    // the coefficients in parentheses. For example, factor Group
                                    // with "1 -1 0" becomes "\"Group\" (1 -1 0)".
                                    contrastofcat = "\"" + VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.CategoricalFactorIndexComps] + "\" ";
                                    contrastofcat += "(" + Parameters.Specifications.Contrast + ")";
                                    pSpecs.set_ContrastCoefficients(contrastofcat);
                                }
                            }

                            // Each multivariate test also sets ComputeLS on the stored Parameters.
                            // The planned-comparison document is then always added, and the change
                            // stays on the node after this run.
                            if (Parameters.Results.Pillais)
                            {
                                pSpecs.PillaiTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            if (Parameters.Results.Hotelling)
                            {
                                pSpecs.HotellingTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            if (Parameters.Results.Roys)
                            {
                                pSpecs.RoyTestForPlannedComparison = 1;
                                Parameters.Results.ComputeLS = true;
                            }
                            // This check runs after the three test flags, so a ComputeLS set by
                            // any of them counts here.
                            if (Parameters.Results.ComputeLS)
                            {
                                pResultsDocs.Add(pSpecs.PlannedComparisonForLSMeans);
                            }
                            if (Parameters.Results.DisplayLSM)
                            {
                                pResultsDocs.Add(pSpecs.LeastSquaresMeansForPlannedComparison);
                            }

                        }
                    }
                    //Effects and Dependent Variables Page 5 End

                    //Effects and Dependent Variables Page 6
                    if (Parameters.Specifications.DependentVariableProfiler != null)
                    {
                        // The profiler is configured only when it has dependent variables and at
                        // least one of its three outputs is requested. Otherwise none of its
                        // settings are sent.
                        if (Parameters.Results.View ||
                            Parameters.Results.Graph1 ||
                            Parameters.Results.Graph2)
                        {
                            // The profiler dependents are turned into the host's macro string
                            // through this node's DataMiner and node pointer.
                            pSpecs.set_VariablesForDesirabilityProfiler(VariableNamesToMacroString(Parameters.Specifications.DependentVariableProfiler, DataMiner, pThisNode));
                            // The three factor-setting flags are sent independently. A false flag
                            // does not reset the host's value.
                            if (Parameters.Specifications.SetFactorsAtMean)
                                pSpecs.SetFactorsAtMean = 1;

                            if (Parameters.Specifications.SetFactorsAtOptimum)
                                pSpecs.SetFactorsAtOptimum = 1;

                            if (Parameters.Specifications.SetFactorsAtUserDefinedValue)
                            {
                                pSpecs.SetFactorsAtUserdefinedValues = 1;
                                pSpecs.UserDefinedFactorValuesForProfiler = Parameters.Specifications.UserDefinedFactorValue;
                            }

                            // Starts from the host's current grid, split into one entry per '|'.
                            // Entry i is assumed to match predictor i in SecondVariableString.
                            string tempfactorgrid = pSpecs.get_FactorGridSpecifications();
                            string[] arrayf = tempfactorgrid.Split('|');
                            tempfactorgrid = "";
                            String[] inputtemps = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                            for (int i = 0; i < inputtemps.Length; i++)
                            {
                                // A factor whose stored minimum and maximum differ gets a new
                                // entry, for example "\"A\" 0 10 5 | " for min 0, max 10 and 5
                                // steps. When they are equal, the host's own entry at the same
                                // position is kept.
                                if (Parameters.Specifications.MinimunFactorValueArray[i] != Parameters.Specifications.MaximumFactorValueArray[i])
                                {
                                    tempfactorgrid += "\"" + inputtemps[i] + "\" " + Parameters.Specifications.MinimunFactorValueArray[i] + " " + Parameters.Specifications.MaximumFactorValueArray[i] + " " + Parameters.Specifications.NumberOfSStepsArray[i] + " | ";
                                }
                                else
                                {
                                    tempfactorgrid += arrayf[i] + " |";
                                }
                            }
                            // TrimEnd removes only '|' characters at the very end of the string.
                            tempfactorgrid = tempfactorgrid.TrimEnd('|');
                            pSpecs.set_FactorGridSpecifications(tempfactorgrid);

                            // When enabled, each of the eight desirability properties is read from
                            // the host, rebuilt with MakeDesirablilityMacroString and written
                            // back.
                            if (Parameters.Specifications.ShowDesirabilityFunction)
                            {
                                pSpecs.ShowDesirabilityFunction = 1;
                                // The index i picks the property and is passed to the builder.
                                // Cases 0, 2 and 4 use the value arrays, cases 1, 3 and 5 the
                                // desirability arrays, and 6 and 7 the curvature arrays, with null
                                // in the middle slot.
                                for (int i = 0; i < 8; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            string tempstr = pSpecs.get_LowFactorValues();
                                            string[] arr = tempstr.Split(' ');
                                            int varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            // The host's current string is split on spaces and
                                            // passed in as arr, together with the number of
                                            // profiler dependents, so the builder can combine the
                                            // stored arrays with the host's existing values.
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                                Parameters.Specifications.HighValueArray, arr);
                                            pSpecs.set_LowFactorValues(tempstr);
                                            break;
                                        case 1:
                                            tempstr = pSpecs.get_DesirabilityLowFactorValues();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            // Same read-rebuild-write steps as case 0, but using
                                            // the desirability arrays instead of the value arrays.
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                                Parameters.Specifications.HighDesirabilityArray, arr);
                                            pSpecs.set_DesirabilityLowFactorValues(tempstr);
                                            break;
                                        case 2:
                                            tempstr = pSpecs.get_MediumFactorValues();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                                Parameters.Specifications.HighValueArray, arr);
                                            pSpecs.set_MediumFactorValues(tempstr);
                                            break;
                                        case 3:
                                            tempstr = pSpecs.get_DesirabilityMediumFactorValues();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                                Parameters.Specifications.HighDesirabilityArray, arr);
                                            pSpecs.set_DesirabilityMediumFactorValues(tempstr);
                                            break;
                                        case 4:
                                            tempstr = pSpecs.get_HighFactorValues();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray,
                                                Parameters.Specifications.HighValueArray, arr);
                                            pSpecs.set_HighFactorValues(tempstr);
                                            break;
                                        case 5:
                                            tempstr = pSpecs.get_DesirabilityHighFactorValues();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray,
                                                Parameters.Specifications.HighDesirabilityArray, arr);
                                            pSpecs.set_DesirabilityHighFactorValues(tempstr);
                                            break;
                                        case 6:
                                            tempstr = pSpecs.get_CurvatureParametersS();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            // The curvature properties take only low and high
                                            // arrays, so null is passed for the middle array.
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.CuratureLowArray, null,
                                                Parameters.Specifications.CuratureHighArray, arr);
                                            pSpecs.set_CurvatureParametersS(tempstr);
                                            break;
                                        // Reached only with i = 7 in this loop, for the T
                                        // curvature parameters.
                                        default:
                                            tempstr = pSpecs.get_CurvatureParametersT();
                                            arr = tempstr.Split(' ');
                                            varncount = Parameters.Specifications.DependentVariableProfiler.Length;
                                            tempstr = "";
                                            tempstr = MakeDesirablilityMacroString(i, varncount, Parameters.Specifications.CuratureLowArray, null,
                                                Parameters.Specifications.CuratureHighArray, arr);
                                            pSpecs.set_CurvatureParametersT(tempstr);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Written explicitly when the option is off, so a value left from
                                // an earlier run on the same host dialog does not stay on.
                                pSpecs.ShowDesirabilityFunction = 0;
                            }

                            if (Parameters.Results.View)
                            {
                                pResultsDocs.Add(pSpecs.ViewProfilerResults);
                            }
                            if (Parameters.Results.Graph1)
                            {
                                pResultsDocs.Add(pSpecs.SurfacePlotsOfDesirability);
                            }
                            if (Parameters.Results.Graph2)
                            {
                                pResultsDocs.Add(pSpecs.ContourPlotsOfDesirability);
                            }
                        }
                    }

                    //Effects and Dependent Variables Page 6 End

                    //Residuals, Predicted, Scatterplots Page 1
                    if (Parameters.Specifications.DependentResidualsVariable != null)
                    {
                        // Residual dependents are given as a macro string built from the chosen
                        // names. If none are stored, the host's default stays.
                        pSpecs.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
                    }

                    // This is an else-if chain, so only one residual type is plotted. When several
                    // flags are true, raw wins over standardized, which wins over deleted, then
                    // studentized, then studentized deleted.
                    if (Parameters.Results.ResidsRaw)
                    {
                        pSpecs.PlotRawResiduals = 1;
                    }
                    else if (Parameters.Results.ResidsStandardized)
                    {
                        pSpecs.PlotStandardizedResiduals = 1;
                    }
                    else if (Parameters.Results.ResidsDeleted)
                    {
                        pSpecs.PlotDeletedResiduals = 1;
                    }
                    else if (Parameters.Results.ResidsStudentized)
                    {
                        pSpecs.PlotStudentizedResiduals = 1;
                    }
                    else if (Parameters.Results.ResidsStudentizedDeleted)
                    {
                        pSpecs.PlotStudentizedDeletedResiduals = 1;
                    }

                    // Indexes 0 to 13 each choose one sort key. Any other value leaves SortCasesBy
                    // at the host's default.
                    if (Parameters.Results.SortObsByIndex == 0) // case number
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResCaseNoRes;
                        
                    }

                    if (Parameters.Results.SortObsByIndex == 1) // dependent variable
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResDependentVariable;
                    }

                    if (Parameters.Results.SortObsByIndex == 2) // predicted value
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResPredVal;
                    }

                    if (Parameters.Results.SortObsByIndex == 3) // residual raw
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResRaw;

                    }

                    if (Parameters.Results.SortObsByIndex == 4) // residual std
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResStandardized;
                    }


                    if (Parameters.Results.SortObsByIndex == 5) // residual del
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResDeleted;
                    }


                    if (Parameters.Results.SortObsByIndex == 6) // residual stud
                    {

                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResStudentized;
                    }


                    if (Parameters.Results.SortObsByIndex == 7) // residual studdel
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResStudentizedDeleted;
                    }


                    if (Parameters.Results.SortObsByIndex == 8) // leverage
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResLeverage;
                    }


                    if (Parameters.Results.SortObsByIndex == 9) // influence
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResInfluence;
                    }


                    if (Parameters.Results.SortObsByIndex == 10) // df fit
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResDfFit;
                    }

                    if (Parameters.Results.SortObsByIndex == 11) // covratio
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResCovRatio;
                    }


                    if (Parameters.Results.SortObsByIndex == 12) // CookDistance
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResCookDistance;
                    }


                    if (Parameters.Results.SortObsByIndex == 13) // Mahalonobis
                    {
                        pSpecs.SortCasesBy = STAVGLM.GlmSortCasesBy.glmResMahalanobis;
                    }



                    if (Parameters.Results.PlotAbsoluteValues)
                    {
                        pSpecs.PlotAbsoluteValues = 1;
                    }

                    if (Parameters.Results.ExtendedStats)
                    {
						pSpecs.ComputeExtendedResidualStatistics = 1;
					}


					// A separate spreadsheet per dependent variable is requested only when more
					// than one dependent was counted at the start of this run.
					if (Parameters.Results.SeperateSpreadSheet && dependentVariableCount > 1)
					{
						pSpecs.SpreadsheetForEachDependentVariable = 1;
					}

                    // Adding More Residual, Predicted, Scatterplots on different list page.
                    if (Parameters.Results.PredValues)
                    {
                        pResultsDocs.Add(pSpecs.HistogramOfPredictedValues);
                    }
                    

                    if (Parameters.Results.Residual)
                    {
                        pResultsDocs.Add(pSpecs.HistogramOfResiduals);
                    }


                    if (Parameters.Results.PlotOfResids)
                    {
                        pResultsDocs.Add(pSpecs.NormalProbabilityPlotOfResiduals);
                    }
                    if (Parameters.Results.HalfN)
                    {
                        pResultsDocs.Add(pSpecs.HalfNormalProbabilityPlotOfResiduals);
                    }
                    if (Parameters.Results.DetrNormPlot)
                    {
                        pResultsDocs.Add(pSpecs.DetrendedNormalProbabilityPlotOfResiduals);
                    }
                    if (Parameters.Results.PredResidual)
                    {
                        pResultsDocs.Add(pSpecs.ScatterplotOfPredictedVsResiduals);
                    }
                    if (Parameters.Results.ObsPredicted)
                    {
                        pResultsDocs.Add(pSpecs.ScatterplotOfObservedVsPredicted);
                    }
                    if (Parameters.Results.ObsResids)
                    {
                        pResultsDocs.Add(pSpecs.ScatterplotOfObservedVsResiduals);
                    }
                    if (Parameters.Results.ResidualDelRes)
                    {
                        pResultsDocs.Add(pSpecs.ScatterplotOfResidualsVsDeletedResiduals);
                    }
                    if (Parameters.Results.CaseRes)
                    {
                        pResultsDocs.Add(pSpecs.ScatterplotOfCaseNumbersVsResiduals);
                    }
                    // The predicted/residual document is read once and shared, so the same object
                    // can go downstream and into the results without a second request.
                    if (Parameters.Results.SpreadsheetPreResidual || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        object predictedAndResiduals = pSpecs.DisplayPredictedAndResidualValues;
                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            // This is the only place ppOutputData gets a value. For every other
                            // output document type the method returns null output.
                            ppOutputData = ModelBase.GenerateDownstreamDoc(predictedAndResiduals);
                        }
                        if (Parameters.Results.SpreadsheetPreResidual)
                        {
                            pResultsDocs.Add(predictedAndResiduals);
                        }
                        predictedAndResiduals = null;
                    }

                    // Set again after the predicted/residual document has been read, with the same
                    // macro string as before.
                    if (Parameters.Specifications.DependentResidualsVariable != null)
                    {
                        pSpecs.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
                    }

                    // Sample choices matter only when a test sample was switched on earlier in
                    // this run, so they are skipped otherwise.
                    if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
					{
						if (Parameters.Results.AnalysisSample)
						{
							pSpecs.AnalysisSample = 1;
						}

						if (Parameters.Results.CrossValidationSample)
						{
							pSpecs.CrossValidationSample = 1;
						}

						if (Parameters.Results.AnalysisAndCrossValidationSamples)
						{
							pSpecs.AnalysisAndCrossValidationSamples = 1;
						}

						if (Parameters.Results.PredictionSample)
						{
							pSpecs.PredictionSample = 1;
						}
					}


					//Advanced Page 2

					if (Parameters.Results.GraphXAxisIndex < 18)
					{
						// Indexes below 18 choose a summary statistic. The switch works on index +
						// 1, so index 0 gives Mean and index 17 gives Sum. A negative index
						// reaches default, which is Mean.
						switch (Parameters.Results.GraphXAxisIndex + 1)
						{
							case 1:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Mean;
								break;
							case 2:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Constant;
								break;
							case 3:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Minimum;
								break;
							case 4:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Maximum;
								break;
							case 5:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Median;
								break;
							case 6:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Percentile25;
								break;
							case 7:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Percentile75;
								break;
							case 8:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.LowerLimit95Mean;
								break;
							case 9:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.UpperLimit95Mean;
								break;
							case 10:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StdvPopulation;
								break;
							case 11:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StdvError;
								break;
							case 12:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.ValidNoCases;
								break;
							case 13:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.MissingValues;
								break;
							case 14:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StdDevSample;
								break;
							case 15:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.StdErrorEstimate;
								break;
							case 16:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.VarianceSample;
								break;
							case 17:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.VariancePopulation;
								break;
							case 18:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Sum;
								break;
							default:
								pSpecs.ValuesForX = STAVGLM.GlmXyzPlotStatistics.Mean;
								break;
						}
					}
					else
					{
						// Indexes of 18 or more take a DataSource entry of the descriptor at index
						// - 17, so 18 reads entry 1. A double quote is put in front of it.
						pSpecs.ValuesForX = "\"" + pDescriptor.DataSource[Parameters.Results.GraphXAxisIndex - 17];
					}

					// -1 means nothing is selected, and it is replaced by 0 on the stored
					// Parameters, so the change stays after the run.
					if (Parameters.Results.GraphYAxisIndex == -1){
						Parameters.Results.GraphYAxisIndex = 0;
					}

					// The host expects a 1-based number as text, so index 0 is sent as "1".
					pSpecs.set_ValuesForY((1 + Parameters.Results.GraphYAxisIndex).ToString());

					// Same mapping as the X axis: below 18 a statistic chosen by index + 1,
					// otherwise a DataSource entry at index - 17.
					if (Parameters.Results.GraphZAxisIndex < 18)
					{
						switch (Parameters.Results.GraphZAxisIndex + 1)
						{
							case 1:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Mean;
								break;
							case 2:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Constant;
								break;
							case 3:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Minimum;
								break;
							case 4:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Maximum;
								break;
							case 5:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Median;
								break;
							case 6:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Percentile25;
								break;
							case 7:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Percentile75;
								break;
							case 8:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.LowerLimit95Mean;
								break;
							case 9:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.UpperLimit95Mean;
								break;
							case 10:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StdvPopulation;
								break;
							case 11:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StdvError;
								break;
							case 12:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.ValidNoCases;
								break;
							case 13:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.MissingValues;
								break;
							case 14:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StdDevSample;
								break;
							case 15:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.StdErrorEstimate;
								break;
							case 16:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.VarianceSample;
								break;
							case 17:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.VariancePopulation;
								break;
							case 18:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Sum;
								break;
							default:
								pSpecs.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.Mean;
								break;
						}
					}
					else
					{
						pSpecs.ValuesForZ = "\"" + pDescriptor.DataSource[Parameters.Results.GraphZAxisIndex - 17];
					}

					// These documents use the X, Y and Z values set just above, so they must be
					// requested after those assignments.
					if (Parameters.Results.HistogramOfX)
					{
						pResultsDocs.Add(pSpecs.HistogramOfX);
					}

					if (Parameters.Results.ProbPLotOfX)
					{
						pResultsDocs.Add(pSpecs.NormalProbabilityPlotOfX);
					}

					if (Parameters.Results.HalfNormal)
					{
						pResultsDocs.Add(pSpecs.HalfNormalProbabilityPlotOfX);
					}

					if (Parameters.Results.Detrended)
					{
						pResultsDocs.Add(pSpecs.DetrendedNormalProbabilityPlotOfX);
					}
					if (Parameters.Results.ScatteredPlotofSelectedXvsY)
					{
						pResultsDocs.Add(pSpecs.ScatterplotOfXVsY);
					}
					if (Parameters.Results.SurfacePlotofSelectedXvsY)
					{
						pResultsDocs.Add(pSpecs.SurfaceplotOfXYZ);
					}
					if (Parameters.Results.DesignTermsMatrix)
					{
						pResultsDocs.Add(pSpecs.DesignTerms);
					}
					if (Parameters.Results.PartialCorrs)
					{
						pResultsDocs.Add(pSpecs.PartialCorrelations);
					}
					if (Parameters.Results.EstFunctions)
					{
						pResultsDocs.Add(pSpecs.EstimableFunctions);
					}
					if (Parameters.Results.GeneralForm)
					{
						pResultsDocs.Add(pSpecs.GeneralFormEstimableFunctions);
					}
					if (Parameters.Results.RawSSCP)
					{
						pResultsDocs.Add(pSpecs.RawSSCP);
					}
					if (Parameters.Results.RawSSCPInv)
					{
						pResultsDocs.Add(pSpecs.RawSSCPInverse);
					}
					if (Parameters.Results.DevSSCP)
					{
						pResultsDocs.Add(pSpecs.DeviationSSCP);
					}
					if (Parameters.Results.DevSSCPInv)
					{
						pResultsDocs.Add(pSpecs.DeviationSSCPInverse);
					}
					if (Parameters.Results.Covariance)
					{
						pResultsDocs.Add(pSpecs.Covariances);
					}
					if (Parameters.Results.CovarianceInv)
					{
						pResultsDocs.Add(pSpecs.CovariancesInverse);
					}
					if (Parameters.Results.Correlations)
					{
						pResultsDocs.Add(pSpecs.Correlations);
					}
					if (Parameters.Results.CorrelationsInv)
					{
						pResultsDocs.Add(pSpecs.CorrelationsInverse);
					}
					if (Parameters.Results.ErrorSS)
					{
						pResultsDocs.Add(pSpecs.ErrorSSCP);
					}

					if (Parameters.Results.Cov)
					{
						pResultsDocs.Add(pSpecs.ErrorCovariances);
					}

					if (Parameters.Results.DVPartialCorr)
					{
						pResultsDocs.Add(pSpecs.DVPartialCorrelations);
					}

					if (Parameters.Results.DVSemipartl)
					{
						pResultsDocs.Add(pSpecs.DVSemiPartialCorrelations);
					}

					if (Parameters.Results.EffectSSCPs)
					{
						pResultsDocs.Add(pSpecs.BetweenEffectSSCPs);
					}

					if (Parameters.Results.EffectCovs)
					{
						pResultsDocs.Add(pSpecs.BetweenEffectCovariances);
					}

					if (Parameters.Results.EffectCorrs)
					{
						pResultsDocs.Add(pSpecs.BetweenEffectCorrelations);
					}

					if (Parameters.Results.ShowIntercept)
					{
						pSpecs.ShowIntercept = 1;
					}


					// A null array counts as zero. The count also gates the assumption outputs
					// below that need more than one dependent.
					int assumptionDependentVariableCount = Parameters.Specifications.AssumptionDependentVariable != null ? Parameters.Specifications.AssumptionDependentVariable.Length : 0;
					if (assumptionDependentVariableCount > 0)
					{
						pSpecs.set_VariablesForTestsOfAssumptions(VariableNamesToMacroString(Parameters.Specifications.AssumptionDependentVariable, DataMiner, pThisNode));
					}

					if (Parameters.Specifications.SecondVariableString != null)
					{
						// The index picks a predictor name and must be within the predictor list,
						// or the array access throws.
						pSpecs.set_EffectForTestsOfAssumptions(VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.CategoricalVariableAssumption]);
					}
					// Advanced Page3
					if (Parameters.Results.CCHB)
					{
						pResultsDocs.Add(pSpecs.UnivariateTestsOfVarianceHomogeneity);
					}

					// Box M is requested only with more than one assumption dependent variable.
					// The within-cell scatterplot and correlation outputs below use the same rule.
					if (Parameters.Results.BoxMTest && assumptionDependentVariableCount > 1)
					{
						pResultsDocs.Add(pSpecs.BoxM);
					}

					if (Parameters.Results.LeveneTest)
					{
						pResultsDocs.Add(pSpecs.Levene);
					}

					if (Parameters.Results.DistributionHistogram)
					{
						// ResultsSelection is set to "1" before each within-cell document is read,
						// so those documents are produced with that selection rather than one left
						// by an earlier plot.
						pSpecs.ResultsSelection = "1";
						pResultsDocs.Add(pSpecs.HistogramsOfWithinCellValues);
					}

					if (Parameters.Results.DistributionNormalPP)
					{
						pSpecs.ResultsSelection = "1";
						pResultsDocs.Add(pSpecs.NormalProbabilityPlotsOfWithinCellValues);
					}

					if (Parameters.Results.DistributionDetrented)
					{
						pSpecs.ResultsSelection = "1";
						pResultsDocs.Add(pSpecs.DetrendedNormalPlotsOfWithinCellValues);
					}
					if (Parameters.Results.DistributionScatterplots && assumptionDependentVariableCount > 1)
					{
						pSpecs.ResultsSelection = "1";
						pResultsDocs.Add(pSpecs.ScatterplotsOfWithinCellValues);
					}
					if (Parameters.Results.DistributionMatrix && assumptionDependentVariableCount > 1)
					{
						pSpecs.ResultsSelection = "1";
						pResultsDocs.Add(pSpecs.ScatterplotMatrixOfWithinCellValues);
					}
					if (Parameters.Results.ResidualHistogram)
					{
						pResultsDocs.Add(pSpecs.HistogramsOfWithinCellResiduals);
					}
					if (Parameters.Results.ResidualNormalPP)
					{
						pResultsDocs.Add(pSpecs.NormalProbabilityPlotsOfWithinCellResiduals);
					}
					if (Parameters.Results.ResidualDetrented)
					{
						pResultsDocs.Add(pSpecs.DetrendedNormalPlotsOfWithinCellResiduals);
					}
					if (Parameters.Results.ResidualScatterplots && assumptionDependentVariableCount > 1)
					{
						pResultsDocs.Add(pSpecs.ScatterplotsOfWithinCellResiduals);
					}
					if (Parameters.Results.HalfNormalPlotCorrs && assumptionDependentVariableCount > 1)
					{
						pResultsDocs.Add(pSpecs.HalfNormalPlotOfZTransformedWithinCellCorrelations);
					}
					if (Parameters.Results.PlotMeansStdDeviation)
					{
						pResultsDocs.Add(pSpecs.PlotOfMeansVersusStandardDeviations);
					}
					if (Parameters.Results.AssumptionVariances)
					{
						pResultsDocs.Add(pSpecs.PlotOfMeansVersusVariances);
					}

					// Advanced Page 4
					if (Parameters.Specifications.SecondVariablesCount > 0)
					{
						// -1 means no selection, and it is replaced by the first predictor on the
						// stored Parameters. Both indexes pick names from the same predictor list.
						if (Parameters.Results.EffectsIndex == -1)
						{
							Parameters.Results.EffectsIndex = 0;
						}

						if (Parameters.Results.ErrorIndex == -1)
						{
							Parameters.Results.ErrorIndex = 0;
						}

						String[] effectStrings = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                        pSpecs.set_EffectsForCustomTests(effectStrings[Parameters.Results.EffectsIndex]);
                        pSpecs.set_CustomErrorTerm(effectStrings[Parameters.Results.ErrorIndex]);

						if (Parameters.Results.ComputeTest)
						{
							pResultsDocs.Add(pSpecs.ComputeCustomTests);
						}
					}
					// Each post-hoc dependent name is quoted and followed by a space. For example,
					// Y1 and Y2 give "\"Y1\" \"Y2\" ".
					String firstvariablescsvstring = "";
					if (Parameters.Specifications.DependentVariablesPostHoc != null)
					{
						for (int i = 0; i < Parameters.Specifications.DependentVariablesPostHoc.Length; i++ )
						{
							firstvariablescsvstring += "\"" + Parameters.Specifications.DependentVariablesPostHoc[i] + "\" ";
						}

						pSpecs.DependentVariablesForPostHocTests = firstvariablescsvstring;
					}

					// This writes the mean-comparison effect again, replacing any factor set
					// earlier for planned comparisons, so the post-hoc tests use
					// EffectCategoricalIndexPHoc.
					if (Parameters.Specifications.SecondVariableString != null)
						pSpecs.set_EffectForMeanComparisons(VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.EffectCategoricalIndexPHoc]);

					// The control group and the sidedness flags are written before the Dunnett
					// document is read, so they are in place when it is requested. Several
					// sidedness flags can be set together.
					if (Parameters.Results.SignificantDifferences)
					{
						pSpecs.PostHocSignificantDifferences = 1;
						pSpecs.DunnettControlGroupNumber = Parameters.Results.CGCellNumber;
						if (Parameters.Results.LessthanCG)
						{
							pSpecs.DunnettOneSidedMeanLessControl = 1;
						}

						if (Parameters.Results.GreaterthanCG)
						{
							pSpecs.DunnettOneSidedMeanGreaterControl = 1;
						}

						if (Parameters.Results.NotEqualtoCG)
						{
							pSpecs.DunnettTwoSidedTest = 1;
						}

						if (Parameters.Results.Dunnett)
						{
							pResultsDocs.Add(pSpecs.DunnettTest);
						}
					}

					// The homogeneous-group alpha is sent only when this option is on. It also
					// opens the pairwise test block further down.
					if (Parameters.Results.HomogeneousGroupCheck)
					{
						pSpecs.PostHocHomogeneousGroups = 1;
						pSpecs.AlphaForHomogeneousGroups = Parameters.Results.HomogeneousGroupValue;
					}

					if (Parameters.Results.ConfidenceInterval)
					{
						pSpecs.PostHocConfidenceIntervals = 1;
					}


					// Critical-range documents are requested only inside this block, after their
					// alpha has been set.
					if (Parameters.Results.CriticalRangeCheck)
					{
						pSpecs.PostHocCriticalRanges = 1;
						pSpecs.AlphaForCriticalRanges = Parameters.Results.CriticalRangeValue;
						if (Parameters.Results.CritRanges1)
						{
							pResultsDocs.Add(pSpecs.NewmanKeulsCriticalRanges);
						}

						if (Parameters.Results.CritRanges2)
						{
							pResultsDocs.Add(pSpecs.DuncanCriticalRanges);
						}
					}

					// Each post-hoc error-term flag is written on its own. This code does not
					// enforce that only one is chosen.
					if (Parameters.Results.BetweenError)
					{
						pSpecs.PostHocErrorIsBetweenError = 1;
					}

					if (Parameters.Results.WithinError)
					{
						pSpecs.PostHocErrorIsWithinError = 1;
					}

					if (Parameters.Results.BetweenWithinPooled)
					{
						pSpecs.PostHocErrorIsBetweenWithinPooledError = 1;
					}

					// A user-defined error term needs both the mean square and its degrees of
					// freedom, so they are always sent together.
					if (Parameters.Results.MSCheck)
					{
						pSpecs.PostHocErrorIsUserdefined = 1;
						pSpecs.UserDefinedPostHocError = Parameters.Results.MSValue;
						pSpecs.UserDefinedPostHocErrorDF = Parameters.Results.DfValue;
					}


					// Fisher LSD, Bonferroni and Scheffe are added only when critical ranges are
					// off.
					if (!Parameters.Results.CriticalRangeCheck)
					{
						if (Parameters.Results.FisherLSD)
						{
							pResultsDocs.Add(pSpecs.LSDTest);
						}
						if (Parameters.Results.Bonferroni)
						{
							pResultsDocs.Add(pSpecs.BonferroniTest);
						}
						if (Parameters.Results.Scheffe)
						{
							pResultsDocs.Add(pSpecs.ScheffeTest);
						}
					}

					// The pairwise tests are added only when significant differences or
					// homogeneous groups are enabled, because their options are set in those
					// blocks above.
					if (Parameters.Results.SignificantDifferences || Parameters.Results.HomogeneousGroupCheck)
					{
						if (Parameters.Results.TukeyHSD)
						{
							pResultsDocs.Add(pSpecs.TukeyHSDTest);
						}
						if (Parameters.Results.UnequalNHSD)
						{
							pResultsDocs.Add(pSpecs.UnequalNHSD);
						}
						if (Parameters.Results.NewmanKeuls)
						{
							pResultsDocs.Add(pSpecs.NewmanKeulsTest);
						}
						if (Parameters.Results.Duncans)
						{
							pResultsDocs.Add(pSpecs.DuncanTest);
						}
					}

                    // Code generation is attempted only for a single dependent variable or when
                    // the descriptor lists continuous dependents.
                    if (Parameters.Specifications.FirstVariablesCount == 1 ||
                        pDescriptor.ContinuousDependentVariablesString.Length > 0)
                    {
                        if (Parameters.Results.PMML)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorPMML);
                        }
                        if (Parameters.Results.PMML4_2)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorPMML4_2);
                        }
                        if (Parameters.Results.CPP)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorCLang);
                        }
                        if (Parameters.Results.CSharp)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorCSharp);
                        }
                        if (Parameters.Results.Java)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorJava);
                        }
                        if (Parameters.Results.SAS)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorSAS);
                        }

                        if (Parameters.Results.SQLCSharp)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorSQL);
                        }

                        if (Parameters.Results.SVB)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorSVB);
                        }

                        if (Parameters.Results.UDF)
                        {
                            pResultsDocs.Add(pSpecs.CodeGeneratorUDF);
                        }

						if (Parameters.Results.TeraData)
						{
							pResultsDocs.Add(pSpecs.CodeGeneratorTeradata);
						}

                        // PMML is read here whether or not the PMML output flag is set, because it
                        // is needed to build the downstream PMML node.
                        StaDocuments pDocs = null;

                        try
                        {
                            // Any failure while reading or casting the PMML documents is caught
                            // and treated as having no PMML, so execution goes on without building
                            // a node.
                            pDocs = (StaDocuments)pSpecs.CodeGeneratorPMML;
                        }
                        catch (System.Exception)
                        {
                            pDocs = null;
                        }

                        if (pDocs != null)
                        {
                            // The first document in the collection is read as a report, and all of
                            // its text is selected so that SelectionText carries the whole PMML
                            // content.
                            Report pReport = (Report)pDocs[1];
                            pReport.SelectAll();
                            object selText = pReport.SelectionText;
                            // The text is passed by reference to CreatePMMLNode, which builds a
                            // PMML node from this node's output.
                            CreatePMMLNode(DataMiner,
                                   pThisNode,
                                   ref selText);

                            // PMML 4.2 is loaded only when the model is not sigma-restricted and
                            // the node reports that it should carry the latest PMML.
                            if (!Parameters.Specifications.SigmaRestricted)
                            {
                                if (GenerateLatestPMMLOnThePMMLNode(pThisNode))
                                {
                                    LoadPMML4_2(pThisNode, (StaDocuments)pSpecs.CodeGeneratorPMML4_2);
                                }
                            }
                        }
                    }
                }
                // Keeps the analysis object reachable until this point, so it cannot be collected
                // while its dialogs and documents are still in use above.
                GC.KeepAlive(pAnalysis);
			}
		}
        #endregion

    }
}
