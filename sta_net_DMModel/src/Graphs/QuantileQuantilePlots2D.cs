/*
 * Configures a data-mining node that produces a quantile-quantile plot. It holds a parameter view
 * model, lets the user edit it in a modal WPF window, and at run time copies each setting onto the
 * host application's quantile-quantile plot dialog. Edit works on a copy of the parameters and
 * adopts the copy only when the window closes with a true result. The two selection handlers work
 * on the view model carried in their event arguments. They read the structure of the first input
 * data source, open the host's variable-selection dialog and write the choice back into the
 * specifications. ExecuteModelBase reads the accepted specifications top to bottom, sets
 * distribution, ranking, scale, category, title, axis and sampling options, then adds the
 * resulting graphs to the results collection.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using STATISTICADataMiner;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// QuantileQuantilePlots2DModel
    /// </summary>
    [Guid("c9e2a45f-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]

    public class QuantileQuantilePlots2D : GraphsModelBase, IModelUnitTesting, IDMNode,
            ViewModel.Nodes.Graphs.IQuantileQuantilePlots2DModel
    {
        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        private ViewModel.QuantileQuantilePlots2D Parameters
        {
            // The base field holds the view model untyped. This cast assumes it is a
            // ViewModel.QuantileQuantilePlots2D and throws InvalidCastException otherwise.
            // ExecuteModelBase reads every setting through this getter, so the rule applies there
            // too.
            get { return (ViewModel.QuantileQuantilePlots2D)_Parameters; }
            // Replaces the whole view model reference. Edit uses this setter to adopt the accepted
            // copy from the window.
            set { _Parameters = value; }
        }


        #region DM implementations
        /// <summary>
        /// Gets the new parameters.
        /// </summary>
        /// <value>The new parameters.</value>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                // Each read returns a new view model with its own default settings rather than a
                // shared instance.
                return new ViewModel.QuantileQuantilePlots2D();
            }
        }

        /// <summary>
        /// Gets the placement.
        /// </summary>
        /// <value>The placement.</value>
        public DMNodePlacement Placement
        {
            get
            {
                // The node always reports the analysis placement, whatever its parameters hold.
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Gets the class ID.
        /// </summary>
        /// <value>The class ID.</value>
        public string CLSID
        {
            get
            {
                // This is the same GUID as the Guid attribute on the class, written in braced
                // form. The two match, so change them together.
                return "{c9e2a45f-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Event for Select Variables.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewModelEventArgs"/> instance containing the event data.</param>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            // The runtime type of the event's parameter object decides where the specifications
            // are read from.
            var subviewModel = e.Parameters.GetType();
            ViewModel.DataMiningAnalysis.Specifications parameters;
            if (subviewModel.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                // When the event carries a specifications object directly, it is used as is. The
                // cast throws if it is a GraphsCommonSpecifications subclass other than
                // QuantileQuantilePlots2DSpec.
                parameters = (ViewModel.QuantileQuantilePlots2DSpec)e.Parameters;
            }
            else
            {
                // Otherwise the object is treated as a view model and its public Specifications
                // property is read by reflection. GetProperty returns null when no such property
                // exists, and the GetValue call then throws NullReferenceException.
                parameters = (ViewModel.QuantileQuantilePlots2DSpec)subviewModel.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            bool isDataMining1;
            // Variables can only be offered when the node has at least one input data source. With
            // none, the same error as a failed structure read is shown and nothing is changed.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputDataset;
                try
                {
                    // Reads the structure of input 1. Any exception is turned into null, so one
                    // error path handles both a thrown failure and a null result.
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isDataMining1);
                }
                catch (Exception)
                {
                    inputDataset = null;
                }
                if (inputDataset == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                var variablesCount = inputDataset.NumberOfVariables;
                // Gets the native handle of the WPF Window that contains the sender, which must be
                // a FrameworkElement for the cast to work. The handle is passed to VarSelDialog1
                // as an int.
                var GEFhWnd = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current selection seeds the dialog and is passed by ref, so the same
                // variable comes back holding the new selection.
                object variables = parameters.FirstVariableString;
                // The loop shows the dialog again as long as it returns true but the selection
                // names no variables. A false return ends the loop and leaves the specifications
                // as they were.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)GEFhWnd, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_PROBABILITYPLOTS2DVARS, Resource.ID_VARIABLESVAR, 2, 0, variablesCount, ref variables))
                {
                    if (NumberOfVariablesSpecifiedBy(variables) > 0)
                    {
                        // Display settings are reset before the new string is stored, and only
                        // when at least one variable was chosen. The as cast yields null if the
                        // dialog hands back a non-string object.
                        parameters.ResetDisplayOnVariableSelection();
                        parameters.FirstVariableString = variables as string;
                        break;
                    }
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Case Lables the variable selection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Unlike event_SelectVariables, this handler assumes the arguments are
            // ViewModelEventArgs carrying the full view model. Either cast throws otherwise.
            var viewModel = (ViewModel.QuantileQuantilePlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool isDataMining1;
            // Uses the same input-source check and the same error path as event_SelectVariables.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputDataset;
                try
                {
                    // Reads input 1 only; an exception here is treated the same as a null
                    // structure.
                    inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isDataMining1);
                }
                catch (Exception)
                {
                    inputDataset = null;
                }
                if (inputDataset == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // to pass value and assign it back for ddlb
                object variables = viewModel.Specifications.CaseLabelVariableList;
                // Native handle of the window that hosts the sender, passed to VarSelDialog1 as an
                // int.
                var GEFhWnd = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                do
                {
                    // A false return from the dialog leaves the case-label list untouched. The
                    // loop repeats only while the dialog reports success but hands back null.
                    if (false == DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                        (int)GEFhWnd,
                                        1,
                                        null,
                                        Resource.ID_SELECTVARIABLES,
                                        Resource.ID_SELECTVARIABLES,
                                        1,
                                        0,
                                        1,
                                        ref variables)
                        ) return;
                }
                while (variables == null);
                // This runs only after a selection was returned, so the list is rebuilt from what
                // the variables object holds at that point.
                var selectedVariables = SupportFunctions.ConvertToArray<int>(variables);
                // The dialog returns variable indexes. They are converted to an int array and
                // mapped to names using inputDataset before being stored. ExecuteModelBase later
                // turns these names back into a macro string when case labels come from a
                // variable.
                viewModel.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(selectedVariables, inputDataset, 0);
            }
            else
            {
                // With no input data source there is nothing to pick from, so only the error is
                // shown.
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits the specified b changes made.
        /// </summary>
        /// <param name="bChangesMade">if set to <c>true</c> [b changes made].</param>
        /// <param name="bOutputDatasetChanged">if set to <c>true</c> [b output dataset changed].</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so any exit other than an accepted window reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Create a copy of parameters so it won't be get changed when cancel is pressed
            var newParams = (ViewModel.QuantileQuantilePlots2D)Parameters.CreateCopy();

            // Set the events
            newParams.WireCommands(this);

            // The view binds to the copy. If the window is not accepted, the copy is dropped and
            // the stored Parameters keeps its earlier values.
            var WindowToDisplay = new View.QuantileQuantilePlots2D();
            WindowToDisplay.DataContext = newParams;
            // ShowDialog blocks until the window closes and returns a nullable bool.
            var result = WindowToDisplay.ShowDialog(HWNDParent, (IModelUnitTesting)this);

            // Only an explicit true is accepted; both false and null mean no change.
            if ((result.HasValue) && (result.Value))
            {
                // The DataContext is read back rather than newParams, so whatever the view holds
                // as its context at close becomes the stored parameters.
                Parameters = (ViewModel.QuantileQuantilePlots2D)WindowToDisplay.DataContext;
                bChangesMade = true;
                // Any accepted edit also marks the output dataset as changed, even if no value
                // actually differs.
                bOutputDatasetChanged = true;
            }
        }
        /// <summary>
        /// Executes the DM Node.
        /// </summary>
        /// <param name="DataMiner">The data miner.</param>
        /// <param name="pThisNode">The p this node.</param>
        /// <param name="inputDescriptorArray">The input descriptor array.</param>
        /// <param name="pResultsDocs">The p results docs.</param>
        /// <param name="ppOutputData">The pp output data.</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // This node never produces an output dataset. ppOutputData stays null on every path,
            // including the early return below.
            ppOutputData = null;
            // The input must be a single-dimension managed array. Anything else ends execution
            // without creating a graph.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
                return;

            InputDescriptor descriptor = null;

            // A descriptor is taken only when there is exactly one input. Reading at
            // GetLowerBound(0) handles arrays whose first index is not zero. With zero or several
            // inputs, descriptor stays null and is still passed to Analysis.
            if (((System.Array)inputDescriptorArray).Length == 1)
                descriptor = (InputDescriptor)(((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0)));
            // Creates the host analysis for this graph type, bound to the descriptor. Its Dialog
            // is then cast to QuantileQuantilePlot, which throws if the host returns another
            // dialog type.
            var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.VTResPlot, descriptor);
            var graphDialog = (QuantileQuantilePlot)analysis.Dialog;

            // The variable list is sent as the stored string followed by one space.
            var newVariables = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            graphDialog.Variables = newVariables;

            // Weight variable and selection conditions are applied to the analysis before any
            // graph option is set. Both helpers also receive UsePreviousVariableSelection.
            CaseWeight(analysis, DataMiner, pThisNode, descriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            SelectionConditions(analysis, DataMiner, pThisNode, descriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // ComputeFromData is copied here and read again in the distribution switch. There it
            // chooses between fixed and computed parameter values.
            if (Parameters.Specifications.ComputeFromData)
            {
                graphDialog.ComputeFromData = true;
            }
            else
            {
                graphDialog.ComputeFromData = false;
            }

            // FitTypesIndex maps as follows: 0 is no fit, 1 Beta, 2 chi-square, 3 exponential, 4
            // gamma, 5 lognormal, 6 normal and 7 Weibull. Any other value leaves the dialog's
            // distribution as it was.
            var selected = Parameters.Specifications.FitTypesIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Distribution = TypeOfDistribution.tdistNone;
                    break;
                case 1:
                    graphDialog.Distribution = TypeOfDistribution.tdistBeta;
                    // With fixed parameters, Beta takes a and b from NumUpDownValue1 and
                    // NumUpDownValue2. When computing from data, it sends NumUpDownValue3 and
                    // NumUpDownValue4 through set_ComputeParameter and also sets UseLikelihood.
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        graphDialog.set_Parameter(TypeOfDistribution.tdistBeta, ParameterIndex.paBeta_a, Parameters.Specifications.NumUpDownValue1);
                        graphDialog.set_Parameter(TypeOfDistribution.tdistBeta, ParameterIndex.paBeta_b, Parameters.Specifications.NumUpDownValue2);
                    }
                    else
                    {
                        graphDialog.set_ComputeParameter(TypeOfDistribution.tdistBeta, ComputeParameterIndex.cpBeta_a, Parameters.Specifications.NumUpDownValue3);
                        graphDialog.set_ComputeParameter(TypeOfDistribution.tdistBeta, ComputeParameterIndex.cpBeta_b, Parameters.Specifications.NumUpDownValue4);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            graphDialog.UseLikelihood = true;
                        }
                        else
                        {
                            graphDialog.UseLikelihood = false;
                        }
                    }
                    break;
                case 2:
                    // Chi-square, exponential and normal set no distribution parameters here.
                    graphDialog.Distribution = TypeOfDistribution.tdistChiSquare;
                    break;
                case 3:
                    graphDialog.Distribution = TypeOfDistribution.tdistExpon;
                    break;
                case 4:
                    graphDialog.Distribution = TypeOfDistribution.tdistGamma;
                    // Gamma follows the Beta pattern with a single parameter. It uses
                    // NumUpDownValue1 when fixed, and NumUpDownValue3 plus UseLikelihood when
                    // computed.
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        graphDialog.set_Parameter(TypeOfDistribution.tdistGamma, ParameterIndex.paGamma_r, Parameters.Specifications.NumUpDownValue1);
                    }
                    else
                    {
                        graphDialog.set_ComputeParameter(TypeOfDistribution.tdistGamma, ComputeParameterIndex.cpGamma_r, Parameters.Specifications.NumUpDownValue3);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            graphDialog.UseLikelihood = true;
                        }
                        else
                        {
                            graphDialog.UseLikelihood = false;
                        }
                    }
                    break;
                case 5:
                    graphDialog.Distribution = TypeOfDistribution.tdistLognormal;
                    // Lognormal sets its one parameter the same way but does not assign
                    // UseLikelihood in either branch.
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        graphDialog.set_Parameter(TypeOfDistribution.tdistLognormal, ParameterIndex.paLognormal_T, Parameters.Specifications.NumUpDownValue1);
                    }
                    else
                    {
                        graphDialog.set_ComputeParameter(TypeOfDistribution.tdistLognormal, ComputeParameterIndex.cpLognormal_T, Parameters.Specifications.NumUpDownValue3);
                    }
                    break;
                case 6:
                    graphDialog.Distribution = TypeOfDistribution.tdistNormal;
                    break;
                case 7:
                    graphDialog.Distribution = TypeOfDistribution.tdistWeibull;
                    // Weibull mirrors Gamma, with its single parameter taken from NumUpDownValue1
                    // or NumUpDownValue3.
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        graphDialog.set_Parameter(TypeOfDistribution.tdistWeibull, ParameterIndex.paWeibull_c, Parameters.Specifications.NumUpDownValue1);
                    }
                    else
                    {
                        graphDialog.set_ComputeParameter(TypeOfDistribution.tdistWeibull, ComputeParameterIndex.cpWeibull_c, Parameters.Specifications.NumUpDownValue3);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            graphDialog.UseLikelihood = true;
                        }
                        else
                        {
                            graphDialog.UseLikelihood = false;
                        }
                    }

                    break;
            }

            // DoNotAssignRanks maps directly onto NoAvgRanks.
            if (Parameters.Specifications.DoNotAssignRanks)
            {
                graphDialog.NoAvgRanks = true;
            }
            else
            {
                graphDialog.NoAvgRanks = false;
            }

            // Confidence band flag and level are copied as stored, with no range check here.
            graphDialog.DisplayConfBands = Parameters.Specifications.DisplayConfBands;
            graphDialog.ConfBandsLevel = Parameters.Specifications.ConfBandsLevel;

            // Overlaid requires both the option and more than one variable, as counted by
            // NumberOfVariablesSpecifiedBy, the same helper event_SelectVariables uses. With a
            // single variable it is set false even when MultPlotsGraph is on.
            if (Parameters.Specifications.MultPlotsGraph &&
                NumberOfVariablesSpecifiedBy(Parameters.Specifications.FirstVariableString) > 1)
            {
                graphDialog.Overlaid = true;
            }
            else
            {
                graphDialog.Overlaid = false;
            }

            int number;
            int i;
            string a;
            var newDatasourceName = @"";
            // The probability-scale values are joined into one string, each value followed by a
            // space. They are formatted with the invariant culture, so the decimal point is always
            // a period. For example, 0.05 and 0.5 give "0.05 0.5 ". An empty list gives an empty
            // string.
            if (Parameters.Specifications.ProbabilityScale)
            {
                graphDialog.UseProbabilityScale = true;
                number = Parameters.Specifications.RBBfProbabilityScaleFloats.Count; // Generate array
                var str = new string[number];
                for (i = 0; i < number; i++)
                {
                    double A = Parameters.Specifications.RBBfProbabilityScaleFloats[i];
                    a = A.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    str[i] = a;
                    newDatasourceName = newDatasourceName + str[i].ToString();
                    newDatasourceName = newDatasourceName + " ";
                }
                graphDialog.ProbabilityScale = newDatasourceName;
            }
            else
            {
                graphDialog.UseProbabilityScale = false;
            }

            // Scale and threshold are sent only when CustomFit is on. Otherwise only
            // DisplayCustomLine is cleared.
            if (Parameters.Specifications.CustomFit)
            {
                graphDialog.DisplayCustomLine = true;
                graphDialog.CustomFitScale = Parameters.Specifications.CustomFitScaleUpDownValue;
                graphDialog.Threshold = Parameters.Specifications.CustomFitThresholdUpDownValue;
            }
            else
            {
                graphDialog.DisplayCustomLine = false;
            }

            // Rank and N adjustments are always copied, whichever distribution was chosen.
            graphDialog.RankAdjustment = Parameters.Specifications.AdjustmentsRankUpDownValue;
            graphDialog.NAdjustment = Parameters.Specifications.AdjustmentsNUpDownValue;

            if (Parameters.Specifications.HistOverlaid)
            {
                graphDialog.OverlaidCat = true;
            }
            else
            {
                graphDialog.OverlaidCat = false;
            }

            // DisplayLinearFit maps directly onto DisplayFitLine.
            if (Parameters.Specifications.DisplayLinearFit)
            {
                graphDialog.DisplayFitLine = true;
            }
            else
            {
                graphDialog.DisplayFitLine = false;
            }

            // Category One Tab
            if (Parameters.Specifications.HistXCatOn)
            {
                // The category variable is assigned only when the list is non-null. It is
                // converted to a macro string and followed by a space, like the main variable
                // string.
                graphDialog.CategoryOne.EnableCategory = true;

                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    var newVariable = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    graphDialog.CategoryOne.Variable = newVariable;
                }

                // Interval
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    // Modes are checked in a fixed order: interval, unique, categories,
                    // boundaries, codes, subsets. The first flag that is set wins. If none is set,
                    // CategoryType is not assigned.
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatInterval;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        graphDialog.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        graphDialog.CategoryOne.AutoCategory = false;
                    }
                }
                // Unique
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatUnique;
                    // If none of the three sort flags is set, CatUniqueSort is not assigned.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        graphDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusUnsorted;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        graphDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusAsc;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        graphDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusDesc;
                    }
                }
                // Categories
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatCat;
                    // Categories mode passes the category count from HistNumXCatCategories.
                    graphDialog.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                }
                // Boundaries
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatBoundaries;
                    // A specified range is sent as min, step and max joined by slashes, so 0, 5
                    // and 20 give "0/5/20". Otherwise the free boundary text is passed through as
                    // typed.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        var startVal = Parameters.Specifications.XCatBoundaryMin;
                        var stepVal = Parameters.Specifications.XCatBoundaryInterval;
                        var endVal = Parameters.Specifications.XCatBoundaryMax;
                        var rangeString = string.Format("{0}/{1}/{2}", startVal, stepVal, endVal);
                        graphDialog.CategoryOne.Boundary = rangeString;
                    }
                    else
                    {
                        graphDialog.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }

                    // Index 0 selects the lower-higher definition; every other value selects
                    // include-after.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        graphDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.thbLowerHigher;
                    }
                    else
                    {
                        graphDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.thbIncludeAfter;
                    }
                }
                // Codes
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatCodes;
                    // Codes for the first category come from FifthVariableCode.
                    graphDialog.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                // Subsets
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    graphDialog.CategoryOne.CategoryType = TypeOfCategory.tcatSubsets;
                    // Subsets are written only when both the subset object and its Conditions are
                    // non-null. The loop then reads MultipleSubsetConditionsArray, not Conditions.
                    if ((Parameters.Specifications.XCatMultipleSubsets != null) &&
                        (Parameters.Specifications.XCatMultipleSubsets.Conditions != null))
                    {
                        var iSSetSubsetSize = 0;
                        foreach (var X in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Row-condition and case-equality entries send their condition text.
                            // Case-start and case-range entries send their case-number text. Any
                            // other type sends nothing.
                            if ((X.Type == TypeOfSubset.tssetRowCond) || (X.Type == TypeOfSubset.tssetCaseEq))
                            {
                                graphDialog.CategoryOne.set_MultipleSubsetsType(iSSetSubsetSize, X.Type);
                                graphDialog.CategoryOne.set_MultipleSubsets(iSSetSubsetSize, X.ConditionInPlainString);
                            }
                            else if ((X.Type == TypeOfSubset.tssetCaseStart) || (X.Type == TypeOfSubset.tssetCaseRange))
                            {
                                graphDialog.CategoryOne.set_MultipleSubsetsType(iSSetSubsetSize, X.Type);
                                graphDialog.CategoryOne.set_MultipleSubsets(iSSetSubsetSize, X.CaseNumberInPlainString);
                            }
                            // The slot index advances for every entry, written or not, so slots
                            // line up with array positions. For types RowCond, another type, then
                            // CaseRange, slots 0 and 2 are filled and slot 1 is skipped.
                            iSSetSubsetSize = iSSetSubsetSize + 1;
                        }
                    }
                }
            }
            else
            {
                graphDialog.CategoryOne.EnableCategory = false;
            }

            // Category Two Tab
            if (Parameters.Specifications.HistYCatOn)
            {
                // The second category mirrors the first, reading the Y-prefixed settings in the
                // same mode order.
                graphDialog.CategoryTwo.EnableCategory = true;

                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    var newVariable = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    graphDialog.CategoryTwo.Variable = newVariable;
                }

                // Interval
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatInterval;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        graphDialog.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        graphDialog.CategoryTwo.AutoCategory = false;
                    }
                }
                // Unique
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatUnique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        graphDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusUnsorted;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        graphDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusAsc;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        graphDialog.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusDesc;
                    }
                }
                // Categories
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatCat;
                    // Categories mode passes the category count from HistNumYCatCategories.
                    graphDialog.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                }
                // Boundaries
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatBoundaries;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        var startVal = Parameters.Specifications.YCatBoundaryMin;
                        var stepVal = Parameters.Specifications.YCatBoundaryInterval;
                        var endVal = Parameters.Specifications.YCatBoundaryMax;
                        var rangeString = string.Format("{0}/{1}/{2}", startVal, stepVal, endVal);
                        graphDialog.CategoryTwo.Boundary = rangeString;
                    }
                    else
                    {
                        graphDialog.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }

                    // As for the first category, index 0 is lower-higher and any other value is
                    // include-after.
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        graphDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.thbLowerHigher;
                    }
                    else
                    {
                        graphDialog.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.thbIncludeAfter;
                    }
                }
                // Codes
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatCodes;
                    // Codes for the second category come from SixthVariableCode.
                    graphDialog.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                // Subsets
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    graphDialog.CategoryTwo.CategoryType = TypeOfCategory.tcatSubsets;
                    // The same null checks guard the second category's subset list.
                    if ((Parameters.Specifications.YCatMultipleSubsets != null) &&
                        (Parameters.Specifications.YCatMultipleSubsets.Conditions != null))
                    {
                        var iSSetSubsetSize = 0;
                        foreach (var X in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if ((X.Type == TypeOfSubset.tssetRowCond) || (X.Type == TypeOfSubset.tssetCaseEq))
                            {
                                graphDialog.CategoryTwo.set_MultipleSubsetsType(iSSetSubsetSize, X.Type);
                                graphDialog.CategoryTwo.set_MultipleSubsets(iSSetSubsetSize, X.ConditionInPlainString);
                            }
                            else if ((X.Type == TypeOfSubset.tssetCaseStart) || (X.Type == TypeOfSubset.tssetCaseRange))
                            {
                                graphDialog.CategoryTwo.set_MultipleSubsetsType(iSSetSubsetSize, X.Type);
                                graphDialog.CategoryTwo.set_MultipleSubsets(iSSetSubsetSize, X.CaseNumberInPlainString);
                            }
                            // As in the first category, skipped entries still use up a slot index.
                            iSSetSubsetSize = iSSetSubsetSize + 1;
                        }
                    }
                }
            }
            else
            {
                graphDialog.CategoryTwo.EnableCategory = false;
            }

            // Category Overlay Tab
            if (Parameters.Specifications.HistOverlaid)
            {
                graphDialog.OverlaidCat = true;
            }
            else
            {
                graphDialog.OverlaidCat = false;
            }


            // Common Tab
            graphDialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            // Graph style, document style and title text are copied as stored.
            graphDialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            graphDialog.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                graphDialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                graphDialog.Options.DisplayDefaultTitle = false;
            }

            // Footnote text is assigned only when the footnote is enabled; otherwise the dialog's
            // footnote text is not touched.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                graphDialog.Options.DisplayDefaultFootnote = true;
                graphDialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                graphDialog.Options.DisplayDefaultFootnote = false;
            }

            // The selected variable is reused for each index-based option below. In every one of
            // these switches, an index with no case leaves that dialog option unchanged.
            selected = Parameters.Specifications.TitleLocationIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.TitlePosition = PositionOfTitle.ptEdge;
                    break;
                case 1:
                    graphDialog.Options.TitlePosition = PositionOfTitle.ptCenter;
                    break;
                case 2:
                    graphDialog.Options.TitlePosition = PositionOfTitle.ptInside;
                    break;
                case 3:
                    graphDialog.Options.TitlePosition = PositionOfTitle.ptOutside;
                    break;
            }

            // Index 1 takes labels from a variable. It uses the name list filled by
            // _Parameters__CaseLabelsVariableSelection, converted to a macro string. Indexes 0 and
            // 2 set no label variable.
            selected = Parameters.Specifications.CaseLabelTypeIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.DisplayCaseLabels = CaseLabelType.cltCase;
                    break;
                case 1:
                    graphDialog.Options.DisplayCaseLabels = CaseLabelType.cltVariable;
                    graphDialog.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    graphDialog.Options.DisplayCaseLabels = CaseLabelType.cltRow;
                    break;
            }

            // Turning case labels on or off is independent of the label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                graphDialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                graphDialog.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                graphDialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                graphDialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each supported ScaleType is passed through unchanged for the bottom X axis. A value
            // outside these five sets nothing.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.stNumeric:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxBottomX, ScaleType.stNumeric);
                    break;
                case ScaleType.stInteger:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxBottomX, ScaleType.stInteger);
                    break;
                case ScaleType.stLog:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxBottomX, ScaleType.stLog);
                    break;
                case ScaleType.stDateTime:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxBottomX, ScaleType.stDateTime);
                    break;
                case ScaleType.stCategory:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxBottomX, ScaleType.stCategory);
                    break;
            }

            // Same mapping for the left Y axis.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.stNumeric:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxLeftY, ScaleType.stNumeric);
                    break;
                case ScaleType.stInteger:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxLeftY, ScaleType.stInteger);
                    break;
                case ScaleType.stLog:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxLeftY, ScaleType.stLog);
                    break;
                case ScaleType.stDateTime:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxLeftY, ScaleType.stDateTime);
                    break;
                case ScaleType.stCategory:
                    graphDialog.Options.set_AxisType(ScaleAxis.sxLeftY, ScaleType.stCategory);
                    break;
            }

            // Assume reasonable default since only available for scatterplots
            graphDialog.Options.set_AxisType(ScaleAxis.sxTopX, ScaleType.stNumeric);
            graphDialog.Options.set_AxisType(ScaleAxis.sxRightY, ScaleType.stNumeric);

            // Index 0 selects rectangular coordinates and 1 selects polar.
            selected = Parameters.Specifications.CoordinateSystemIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.CoordinateSystem = PlotCoordinate.pcRectangular;
                    break;
                case 1:
                    graphDialog.Options.CoordinateSystem = PlotCoordinate.pcPolar;
                    break;
            }

            // Index 0 selects horizontal and 1 selects vertical.
            selected = Parameters.Specifications.XYAxisPositionIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.XYAxisPosition = PlotOrientation.poHorizontal;
                    break;
                case 1:
                    graphDialog.Options.XYAxisPosition = PlotOrientation.poVertical;
                    break;
            }

            // Index 0 shows no fit expression, 1 a line and 2 a curve.
            selected = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoNone;
                    break;
                case 1:
                    graphDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoLine;
                    break;
                case 2:
                    graphDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoCurve;
                    break;
            }

            // Indexes 0 to 3 map to polynomial orders 1 to 4.
            selected = Parameters.Specifications.PolynomialOrderIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.PolynomialOrder = PolynomialOrderType.poFit1;
                    break;
                case 1:
                    graphDialog.Options.PolynomialOrder = PolynomialOrderType.poFit2;
                    break;
                case 2:
                    graphDialog.Options.PolynomialOrder = PolynomialOrderType.poFit3;
                    break;
                case 3:
                    graphDialog.Options.PolynomialOrder = PolynomialOrderType.poFit4;
                    break;
            }

            // Index 0 selects base 10 and 1 the natural log.
            selected = Parameters.Specifications.LogBaseIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.LogBase = LogOption.ptLog10;
                    break;
                case 1:
                    graphDialog.Options.LogBase = LogOption.ptNatLog;
                    break;
            }

            // The index is inverted: 0 shows the progress bar and 1 hides it.
            selected = Parameters.Specifications.DisplayProgressBarIndex;
            switch (selected)
            {
                case 0:
                    graphDialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    graphDialog.Options.DisplayProgressBar = false;
                    break;
            }

            // Sampling uses either an approximate case count or a percentage. Only the size field
            // for the chosen method is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                graphDialog.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    graphDialog.Options.RandomSamplingMethod = MethodOfSubSampling.ssQuantityOfCases;
                    graphDialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    graphDialog.Options.RandomSamplingMethod = MethodOfSubSampling.ssPercentageSubSampling;
                    graphDialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                graphDialog.Options.RandomSampling = false;
            }

            // The Graphs of the configured dialog are added to the results collection passed in by
            // the caller.
            pResultsDocs.Add(graphDialog.Graphs);
            // KeepAlive keeps the analysis object reachable until the graphs have been taken, so
            // it cannot be collected while its dialog is still in use.
            System.GC.KeepAlive(analysis);
            // Forcing a collection and then waiting for finalizers lets the runtime wrappers
            // around COM objects created in this method release their references now, rather than
            // at some later collection.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        #endregion

    }

}
