/*
 * Implements a data-miner analysis node that sets up and runs a probability-probability plot in
 * the host statistics application. Edit opens a WPF dialog on a copy of the settings and replaces
 * the node's Parameters only when the user confirms. The two selection handlers run while that
 * dialog is open: they read the variable structure of the node's first input and open the native
 * variable-selection dialog, writing the choice back into the specifications. ExecuteModelBase
 * creates the analysis from the single input descriptor and copies the stored specification
 * settings onto the analysis dialog object. These include the variables, the fitted distribution
 * and its parameters, categorization, titles, axes and sampling. It then adds the resulting graphs
 * to the results documents.
 */
using Window = System.Windows.Window;
using STATISTICA;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid here and the string returned by CLSID hold the same value, so a change to one must
    /// be made to the other. ClassInterfaceType.None means COM clients reach the object only
    /// through the interfaces it implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a446-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
	public class ProbabilityProbabilityPlots2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IProbabilityProbabilityPlots2DModel
	{
        /// <summary>
        /// Hides the base Parameters with a typed view: the getter casts _Parameters and throws
        /// InvalidCastException if it holds another view-model type, while the setter stores the
        /// value without any check.
        /// </summary>
        private new ViewModel.ProbabilityProbabilityPlots2D Parameters { get { return (ViewModel.ProbabilityProbabilityPlots2D)_Parameters; } set { _Parameters = value; } }
        /// <summary>
        /// Each read builds a new, default view model rather than returning a shared one.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new ViewModel.ProbabilityProbabilityPlots2D(); } }

        /// <summary>
        /// Reports to the data miner that this node is placed among the analysis nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
        /// <summary>
        /// Brace-wrapped form of the class Guid.
        /// </summary>
        public string CLSID { get { return "{c9e2a446-3d45-11d4-9ff4-00c04fa0d540}"; } }

        #region event_SelectVariables
        /// <summary>
        /// Handles the select-variables command from the dialog. It locates the specification
        /// object, requires at least one connected input, and reopens the variable dialog until a
        /// non-empty selection is made. A cancel returns at once and leaves the stored selection
        /// unchanged.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            Type t = e.Parameters.GetType();

            ProbabilityProbabilityPlots2DSpec dataContext;
            // IsSubclassOf is false for GraphsCommonSpecifications itself and for unrelated types.
            // In those cases the specification object is read by reflection from a property named
            // Specifications on whatever object the event carries.
            if (t.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                dataContext = (ProbabilityProbabilityPlots2DSpec)e.Parameters;
            }
            else
            {
                dataContext = (ProbabilityProbabilityPlots2DSpec)(t.GetProperty("Specifications").GetValue(e.Parameters, null));
            }

            bool bIsSearchingDataBase = false;

            // With no connected input there is no structure to select from, so the else branch
            // only reports the error.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;

                // Any exception from the structure lookup is folded into the null case, so the
                // user sees one error message instead of an unhandled exception.
                try
                {
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSearchingDataBase);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }

                if (pInputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int varCount = pInputSpreadsheet.NumberOfVariables;
                // The native dialog needs the Win32 handle of the WPF window that contains the
                // sender. The sender must therefore be a FrameworkElement, or the cast throws.
                IntPtr hwndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Seeds the dialog with the current selection string so it opens showing the
                // previous choice; the dialog writes its result back through the ref argument.
                object vars = dataContext.FirstVariableString;
                // Loops until NumberOfVariablesSpecifiedBy reports at least one variable. If the
                // user confirms an empty selection, the dialog simply reopens.
                do
                {
                    // A false return means the dialog was cancelled. The method then exits before
                    // the reset and the assignment below, so the specification keeps its old
                    // values.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwndParent, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_SELECT_PROBABILITYPLOTS2DVARS, Resource.ID_VARIABLESVAR, 2, 0, varCount, ref vars)) return;
                }
                while (NumberOfVariablesSpecifiedBy(vars) <= 0);//I assume the minimum number of variables needed for Probability-Probability plot is 1.

                // Reached only after a confirmed, non-empty selection. The display state is reset
                // before the new string is stored.
                dataContext.ResetDisplayOnVariableSelection();
                // The as-cast yields null if the dialog handed back something other than a string.
                dataContext.FirstVariableString = vars as string;
            }
            else
            {
                // A missing input is reported with the same message as a failed structure lookup.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

        }
        /// <summary>
        /// Handles selection of the case-label variable. It follows the same input checks as
        /// variable selection, but stores variable names rather than the dialog's raw result. The
        /// event arguments must be ViewModelEventArgs carrying this node's view-model type, or the
        /// casts throw.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.ProbabilityProbabilityPlots2D parameters = (ViewModel.ProbabilityProbabilityPlots2D)((ViewModelEventArgs)e).Parameters;

            bool bIsSearchingDataBase = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;

                try
                {
                    // Any failure reading the structure of input 1 is treated as a null structure
                    // and reported below.
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsSearchingDataBase);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }

                if (pInputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count is read here but is not passed to this dialog call.
                int numVars = pInputSpreadsheet.NumberOfVariables;

                // The current list seeds the dialog; the dialog replaces it through the ref
                // argument.
                object vl = parameters.Specifications.CaseLabelVariableList;//variable indexes are 0-based

                IntPtr hwndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // Reopens the dialog until it returns a non-null list; a cancel returns without
                // touching the stored list.
                do
                {
                    // Offers both continuous and categorical variables.
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwndParent, (short)VarDialogSelectionType.ContinuousAndCategorical, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref vl)) return;
                }
                while (vl == null);

                // Converts the dialog result into an int array of 0-based variable indexes.
                int[] VarListIndexes = vl.ConvertToArray<int>();
                int numOfListVars = VarListIndexes.Length;

                // Stores names rather than indexes, looked up in the input spreadsheet structure
                // read above.
                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(VarListIndexes, pInputSpreadsheet, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        #endregion

        /// <summary>
        /// Edits a copy so that cancelling leaves Parameters untouched. Commands on the copy are
        /// wired to this model so that its buttons reach the selection handlers above. Both out
        /// flags stay false unless the dialog returns true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            ViewModelMainBase vvmCopy = (ViewModelMainBase)Parameters.CreateCopy();
            vvmCopy.WireCommands((IModel)this);
            bChangesMade = false;
            bOutputDatasetChanged = false;

            View.ProbabilityProbabilityPlots2D view = new View.ProbabilityProbabilityPlots2D();
            view.DataContext = vvmCopy;
            // ShowDialog returns a nullable bool, so only an explicit true counts as acceptance;
            // false and null both discard the copy.
            bool? result = view.ShowDialog(HWNDParent, this);

            if (result == true)
            {
                // The edited copy becomes the node's parameters, and both the settings and the
                // output dataset are flagged as changed.
                Parameters = (ViewModel.ProbabilityProbabilityPlots2D)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        /// <summary>
        /// Builds and runs the probability-probability plot. No output dataset is produced:
        /// ppOutputData stays null on every path, and the graphs go only into pResultsDocs.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null; //default

            // A single-dimension array has System.Array as its base type. Anything else, including
            // null, ends the method before an analysis is created.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            InputDescriptor descr = null;

            // An element is taken only when exactly one input is present. With any other count,
            // descr stays null and is passed to Analysis as null.
            if (((Array)inputDescriptorArray).Length == 1)
                descr = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.staProbabilityProbabilityPlot, descr);

            // The analysis dialog is cast to the probability-probability plot interface. Every
            // setting below is written onto it before its graphs are fetched.
            ProbabilityProbabilityPlot anova = (ProbabilityProbabilityPlot)((_Analysis)analysis).Dialog;

            // Appends one space to the stored selection, so a selection string "1-3" is sent as
            // "1-3 ".
            string str = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            anova.set_Variables(str);

            // Case weights and selection conditions are applied to the analysis before its options
            // are set, using the stored weight variable and conditions.
            CaseWeight(analysis, DataMiner, pThisNode, descr, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, descr, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // This flag also decides below whether fixed distribution parameters or
            // compute-from-data bounds are sent.
            if (Parameters.Specifications.ComputeFromData)
            {
                anova.ComputeFromData = true;
            }
            else
            {
                anova.ComputeFromData = false;
            }

            // Index 0 to 7 selects beta, exponential, extreme value, gamma, lognormal, logistic,
            // Rayleigh or Weibull; any other value leaves the distribution as the dialog had it.
            // With fixed parameters, the indexer's second argument is the parameter slot:
            // NumUpDownValue1 goes to slot 0 and NumUpDownValue2 to slot 1. When computing from
            // data, some cases instead send bounds taken from NumUpDownValue3 and NumUpDownValue4.
            int vind = Parameters.Specifications.FitTypesIndex;
            switch (vind)
            {
                // Beta sends two fixed parameters. When computing from data it sends nothing
                // further.
                case 0:
                    anova.Distribution = TypeOfDistribution.tdBeta;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdBeta, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdBeta, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    break;
                // Exponential is the only case that sends both a lower bound and an upper bound
                // when computing from data, together with the maximum-likelihood choice.
                case 1:
                    anova.Distribution = TypeOfDistribution.tdExponential;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdExponential, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdExponential, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    else
                    {
                        anova.set_ComputeParameter(TypeOfDistribution.tdExponential, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                        anova.set_ComputeParameter(TypeOfDistribution.tdExponential, ComputeParameterIndex.TypeUpperBound, Parameters.Specifications.NumUpDownValue4);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            anova.UseLikelihood = true;
                        }
                        else
                        {
                            anova.UseLikelihood = false;
                        }
                    }
                    break;
                // Extreme value uses one fixed parameter, or only a lower bound when computing
                // from data.
                case 2:
                    anova.Distribution = TypeOfDistribution.tdExtremeValue;
                    if (Parameters.Specifications.ComputeFromData == false)
                        anova[TypeOfDistribution.tdExtremeValue, 0] = Parameters.Specifications.NumUpDownValue1;
                    else
                        anova.set_ComputeParameter(TypeOfDistribution.tdExtremeValue, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                    break;
                // Gamma, like beta, sends fixed parameters only.
                case 3:
                    anova.Distribution = TypeOfDistribution.tdGamma;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdGamma, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdGamma, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    break;
                // Lognormal sends a lower bound and the maximum-likelihood choice when computing
                // from data.
                case 4:
                    anova.Distribution = TypeOfDistribution.tdLognormal;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdLognormal, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdLognormal, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    else
                    {
                        anova.set_ComputeParameter(TypeOfDistribution.tdLognormal, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            anova.UseLikelihood = true;
                        }
                        else
                        {
                            anova.UseLikelihood = false;
                        }
                    }
                    break;
                // Logistic sends a lower bound but no likelihood choice when computing from data.
                case 5:
                    anova.Distribution = TypeOfDistribution.tdLogistic;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdLogistic, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdLogistic, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    else
                        anova.set_ComputeParameter(TypeOfDistribution.tdLogistic, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                    break;
                // Rayleigh has a single fixed parameter in slot 0.
                case 6:
                    anova.Distribution = TypeOfDistribution.tdRayleigh;
                    if (Parameters.Specifications.ComputeFromData == false)
                        anova[TypeOfDistribution.tdRayleigh, 0] = Parameters.Specifications.NumUpDownValue1;
                    else
                    {
                        anova.set_ComputeParameter(TypeOfDistribution.tdRayleigh, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                    }
                    break;
                // Weibull sends two fixed parameters, or a lower bound with the maximum-likelihood
                // choice.
                case 7:
                    anova.Distribution = TypeOfDistribution.tdWeibull;
                    if (Parameters.Specifications.ComputeFromData == false)
                    {
                        anova[TypeOfDistribution.tdWeibull, 0] = Parameters.Specifications.NumUpDownValue1;
                        anova[TypeOfDistribution.tdWeibull, 1] = Parameters.Specifications.NumUpDownValue2;
                    }
                    else
                    {
                        anova.set_ComputeParameter(TypeOfDistribution.tdWeibull, ComputeParameterIndex.TypeLowerBound, Parameters.Specifications.NumUpDownValue3);
                        if (Parameters.Specifications.UseMaxLikelihood)
                        {
                            anova.UseLikelihood = true;
                        }
                        else
                        {
                            anova.UseLikelihood = false;
                        }
                    }
                    break;
            }
            // Overlaying needs more than one variable. Math.Max maps a count of 0 or less to 1, so
            // a count of 0 is not overlaid while a count of 3 with MultPlotsGraph set is overlaid.
            if (Parameters.Specifications.MultPlotsGraph && (Math.Max(1, Parameters.Specifications.FirstVariablesCount) > 1))
            {
                anova.Overlaid = true;
            }
            else
            {
                anova.Overlaid = false;
            }
            // DoNotAssignRanks maps directly onto NoAvgRanks.
            if (Parameters.Specifications.DoNotAssignRanks)
            {
                anova.NoAvgRanks = true;
            }
            else
            {
                anova.NoAvgRanks = false;
            }
            // The confidence level is sent even when the bands are switched off.
            anova.DisplayConfBands = Parameters.Specifications.DisplayConfBands;
            anova.ConfBandsLevel = Parameters.Specifications.ConfBandsLevel;
            if (Parameters.Specifications.HistOverlaid)
            {
                anova.OverlaidCat = true;
            }
            else
            {
                anova.OverlaidCat = false;
            }

            // The style values are passed through as stored.
            anova.GraphStyle = Parameters.Specifications.UseGraphStyle;
            anova.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // Configures the first (X) categorization. The mode comes from the first true flag in
            // this order: internal, unique, categories, boundaries, codes, subsets. If none is
            // set, CategoryType keeps the dialog's own value.
            if (Parameters.Specifications.HistXCatOn)
            {
                anova.CategoryOne.EnableCategory = true;

                // The variable is sent only when a list exists; its names are turned into a macro
                // string and followed by one space.
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    string str1 = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    anova.CategoryOne.Variable = str1;
                }

                if (Parameters.Specifications.HistXCatIntMode)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcInternal;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        anova.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        anova.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcUnique;
                    // If none of the three sort flags is set, the unique-value sort order is left
                    // as it was.
                    if (Parameters.Specifications.HistXCatUnsorted)
                        anova.CategoryOne.CatUniqueSort = CatUniqueSortOrder.tcUnsorted;
                    else if (Parameters.Specifications.HistXCatAsc)
                        anova.CategoryOne.CatUniqueSort = CatUniqueSortOrder.tcSortAsc;
                    else if (Parameters.Specifications.HistXCatDesc)
                        anova.CategoryOne.CatUniqueSort = CatUniqueSortOrder.tcSortDesc;
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcCategories;
                    anova.CategoryOne.set_Categories(Parameters.Specifications.HistNumXCatCategories);
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcBoundaries;
                    // A range is sent as "min/interval/max"; for example, min 0, interval 5 and
                    // max 20 give "0/5/20". Otherwise the user's free boundary text is sent as is.
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        var min = Parameters.Specifications.XCatBoundaryMin;
                        var interval = Parameters.Specifications.XCatBoundaryInterval;
                        var max = Parameters.Specifications.XCatBoundaryMax;
                        string str1 = string.Format("{0}/{1}/{2}", min, interval, max);
                        anova.CategoryOne.Boundary = str1;
                    }
                    else
                    {
                        anova.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }

                    // Index 0 treats the boundaries as limits; any other index treats them as data
                    // values.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        anova.CategoryOne.BoundaryDefinition = TypeBoundaryDef.bdLimits;
                    }
                    else
                    {
                        anova.CategoryOne.BoundaryDefinition = TypeBoundaryDef.bdDataValue;
                    }
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcCodes;
                    // The codes for the X categorization come from FifthVariableCode.
                    anova.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;

                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    anova.CategoryOne.CategoryType = TypeOfCategory.tcSubset;

                    // Subsets are sent only when both the subset object and its Conditions are
                    // non-null, but the loop itself walks MultipleSubsetConditionsArray.
                    if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        // The slot counter advances for every entry, including entries of other
                        // types that send nothing. For example, a predicate, an entry of another
                        // type and then a case condition fill slots 0 and 2, leaving slot 1 unset.
                        int i = 0;
                        foreach (var subsetCondition in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Predicate subsets send their condition text; case subsets send their
                            // case-number text.
                            if (subsetCondition.Type == TypeOfSubset.tsSubsetPredicate || subsetCondition.Type == TypeOfSubset.tsExcludeSubsetPredicate)
                            {
                                anova.CategoryOne.set_MultipleSubsetsType(i, subsetCondition.Type);
                                anova.CategoryOne.set_MultipleSubsets(i, subsetCondition.ConditionInPlainString);
                            }
                            else if (subsetCondition.Type == TypeOfSubset.tsSubsetCase || subsetCondition.Type == TypeOfSubset.tsExcludeSubsetCase)
                            {
                                anova.CategoryOne.set_MultipleSubsetsType(i, subsetCondition.Type);
                                anova.CategoryOne.set_MultipleSubsets(i, subsetCondition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                anova.CategoryOne.EnableCategory = false;
            }

            // Configures the second (Y) categorization with the same mode order and rules as the
            // first. It reads the Y-prefixed settings and SixthVariableCode.
            if (Parameters.Specifications.HistYCatOn)
            {
                anova.CategoryTwo.EnableCategory = true;

                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    string str1 = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    anova.CategoryTwo.Variable = str1;
                }

                if (Parameters.Specifications.HistYCatIntMode)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcInternal;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        anova.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        anova.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcUnique;
                    if (Parameters.Specifications.HistYCatUnsorted)
                        anova.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.tcUnsorted;
                    else if (Parameters.Specifications.HistYCatAsc)
                        anova.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.tcSortAsc;
                    else if (Parameters.Specifications.HistYCatDesc)
                        anova.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.tcSortDesc;
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcCategories;
                    anova.CategoryTwo.set_Categories(Parameters.Specifications.HistNumYCatCategories);
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcBoundaries;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        var min = Parameters.Specifications.YCatBoundaryMin;
                        var interval = Parameters.Specifications.YCatBoundaryInterval;
                        var max = Parameters.Specifications.YCatBoundaryMax;
                        string str1 = string.Format("{0}/{1}/{2}", min, interval, max);
                        anova.CategoryTwo.Boundary = str1;
                    }
                    else
                    {
                        anova.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }

                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        anova.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.bdLimits;
                    }
                    else
                    {
                        anova.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.bdDataValue;
                    }
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcCodes;
                    anova.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;

                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    anova.CategoryTwo.CategoryType = TypeOfCategory.tcSubset;

                    // As for X, the null checks are on Conditions while the loop reads
                    // MultipleSubsetConditionsArray, and the slot index advances for every entry.
                    if (Parameters.Specifications.YCatMultipleSubsets != null && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        foreach (var subsetCondition in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (subsetCondition.Type == TypeOfSubset.tsSubsetPredicate || subsetCondition.Type == TypeOfSubset.tsExcludeSubsetPredicate)
                            {
                                anova.CategoryTwo.set_MultipleSubsetsType(i, subsetCondition.Type);
                                anova.CategoryTwo.set_MultipleSubsets(i, subsetCondition.ConditionInPlainString);
                            }
                            else if (subsetCondition.Type == TypeOfSubset.tsSubsetCase || subsetCondition.Type == TypeOfSubset.tsExcludeSubsetCase)
                            {
                                anova.CategoryTwo.set_MultipleSubsetsType(i, subsetCondition.Type);
                                anova.CategoryTwo.set_MultipleSubsets(i, subsetCondition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                anova.CategoryTwo.EnableCategory = false;
            }

            // The custom title text is always sent, whether or not the default title is shown.
            anova.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                anova.Options.DisplayDefaultTitle = true;
            }
            else
            {
                anova.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is sent only when the footnote is enabled; otherwise the previous
            // footnote text is kept.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                anova.Options.DisplayDefaultFootnote = true;
                anova.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                anova.Options.DisplayDefaultFootnote = false;
            }

            // The index variable is reused for each option. Title location 0 to 3 maps to
            // centered, left, right and inside, and other values leave the position unchanged.
            vind = Parameters.Specifications.TitleLocationIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.TitlePosition = PositionOfTitle.ttCentered;
                    break;
                case 1:
                    anova.Options.TitlePosition = PositionOfTitle.ttLeft;
                    break;
                case 2:
                    anova.Options.TitlePosition = PositionOfTitle.ttRight;
                    break;
                case 3:
                    anova.Options.TitlePosition = PositionOfTitle.ttInside;
                    break;
            }

            // The stored axis type is already a ScaleType and is passed through for the five
            // listed values; any other value leaves the X-axis setting as it was.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.stNormal:
                    anova.Options.set_AxisType(ScaleAxis.saXAxis, ScaleType.stNormal);
                    break;
                case ScaleType.stLog10:
                    anova.Options.set_AxisType(ScaleAxis.saXAxis, ScaleType.stLog10);
                    break;
                case ScaleType.stProbablty:
                    anova.Options.set_AxisType(ScaleAxis.saXAxis, ScaleType.stProbablty);
                    break;
                case ScaleType.stProb_Z:
                    anova.Options.set_AxisType(ScaleAxis.saXAxis, ScaleType.stProb_Z);
                    break;
                case ScaleType.stCategorical:
                    anova.Options.set_AxisType(ScaleAxis.saXAxis, ScaleType.stCategorical);
                    break;
            }
            // Same pass-through for the Y axis.
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.stNormal:
                    anova.Options.set_AxisType(ScaleAxis.saYAxis, ScaleType.stNormal);
                    break;
                case ScaleType.stLog10:
                    anova.Options.set_AxisType(ScaleAxis.saYAxis, ScaleType.stLog10);
                    break;
                case ScaleType.stProbablty:
                    anova.Options.set_AxisType(ScaleAxis.saYAxis, ScaleType.stProbablty);
                    break;
                case ScaleType.stProb_Z:
                    anova.Options.set_AxisType(ScaleAxis.saYAxis, ScaleType.stProb_Z);
                    break;
                case ScaleType.stCategorical:
                    anova.Options.set_AxisType(ScaleAxis.saYAxis, ScaleType.stCategorical);
                    break;
            }

            // The Z axis and the second Y axis are always reset to a normal scale, since no
            // setting for them is stored.
            anova.Options.set_AxisType(ScaleAxis.saZAxis, ScaleType.stNormal);
            anova.Options.set_AxisType(ScaleAxis.saYAxis2, ScaleType.stNormal);

            // 0 selects an XY plot and 1 a ternary plot; other values leave the coordinate system
            // unchanged.
            vind = Parameters.Specifications.CoordinateSystemIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.CoordinateSystem = PlotCoordinate.tcXYPlot;
                    break;
                case 1:
                    anova.Options.CoordinateSystem = PlotCoordinate.tcTernaryPlot;
                    break;
            }

            // 0 sets vertical axes and 1 horizontal axes.
            vind = Parameters.Specifications.XYAxisPositionIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.XYAxisPosition = PlotOrientation.poAxesVertical;
                    break;
                case 1:
                    anova.Options.XYAxisPosition = PlotOrientation.poAxesHorizontal;
                    break;
            }

            // 0 hides the fit expression, 1 shows it, and 2 shows it and uses it.
            vind = Parameters.Specifications.DisplayFitExpressionInTitleIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.DisplayFitExpressionInTitle = FitExpressionOption.foDoNotDisplay;
                    break;
                case 1:
                    anova.Options.DisplayFitExpressionInTitle = FitExpressionOption.foDisplay;
                    break;
                case 2:
                    anova.Options.DisplayFitExpressionInTitle = FitExpressionOption.foDisplayAndUse;
                    break;
            }

            // Index 0 to 3 gives linear, quadratic, exponential or logarithmic fitting.
            vind = Parameters.Specifications.PolynomialOrderIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.PolynomialOrder = PolynomialOrderType.potLinear;
                    break;
                case 1:
                    anova.Options.PolynomialOrder = PolynomialOrderType.potQuadratic;
                    break;
                case 2:
                    anova.Options.PolynomialOrder = PolynomialOrderType.potExponential;
                    break;
                case 3:
                    anova.Options.PolynomialOrder = PolynomialOrderType.potLogarithm;
                    break;
            }

            // 0 selects natural logarithms and 1 base 10.
            vind = Parameters.Specifications.LogBaseIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.LogBase = LogOption.exp_e;
                    break;
                case 1:
                    anova.Options.LogBase = LogOption.exp_10;
                    break;
            }

            // The index is inverted relative to the flag: index 0 shows the progress bar and index
            // 1 hides it.
            vind = Parameters.Specifications.DisplayProgressBarIndex;

            switch (vind)
            {
                case 0:
                    anova.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    anova.Options.DisplayProgressBar = false;
                    break;
            }

            // When sampling is on, HistAppxNumCases selects a fixed-size subsample of
            // HistAppNumCases cases. Otherwise a percentage sample of HistAppPercentCases is
            // drawn.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                anova.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    anova.Options.RandomSamplingMethod = MethodOfSubSampling.tsSubsample;
                    anova.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    anova.Options.RandomSamplingMethod = MethodOfSubSampling.tsPercentage;
                    anova.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                anova.Options.RandomSampling = false;
            }

            // Fetching Graphs here is what hands the finished plots to the results collection.
            pResultsDocs.Add(anova.Graphs);

            // KeepAlive keeps the analysis wrapper reachable until the graphs have been added. The
            // forced collection and the wait for finalizers then let unreachable COM wrappers
            // release their underlying objects before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

    }
}
