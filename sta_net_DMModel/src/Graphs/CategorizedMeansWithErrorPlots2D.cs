/*
 * Builds a categorized means-with-error box plot for a DataMiner node and handles the dialogs that
 * edit its settings. ExecuteModelBase reads the node's Parameters view model and creates a box
 * plot analysis on the single input dataset. It copies the specification into the analysis's
 * BoxPlot2D dialog object in a fixed order: variables, weight and selection, interval variable,
 * two category variables, plot options and display options. It then adds the resulting graphs to
 * the results collection. Edit works on a copy of Parameters and stores it back only when the view
 * closes with true. The public event handlers receive a view model through ViewModelEventArgs,
 * open the variable, code, subset and boundary dialogs, and write their results into that model's
 * Specifications.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Exposed to COM under the same identifier that the CLSID property returns. With
    /// ClassInterfaceType.None no class interface is generated, so COM callers reach the object
    /// only through the interfaces it implements, such as IDMNode.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a437-3d45-11d4-9ff4-00c04fa0d540")]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public class CategorizedMeansWithErrorPlots2D : GraphsModelBase, global::STATISTICADataMiner.IDMNode, IModelUnitTesting, ViewModel.Nodes.Graphs.ICategorizedMeansWithErrorPlots2DModel
    {
        #region constructor
        /// <summary>
        /// COM activation needs a public parameterless constructor. It does no setup of its own;
        /// all settings live in the inherited _Parameters field that the Parameters property wraps.
        /// </summary>
        public CategorizedMeansWithErrorPlots2D()
        {
        }


        #endregion

        #region IDMNode Members

        /// <summary>
        /// Handles the actual execution of the analysis for this node
        /// </summary>
        /// <param name="DataMiner">The IDMNodeHelper wrapper representing the underlying DataMiner.</param>
        /// <param name="pThisNode">The DataMinerNode object representing this node in the DataMiner project.</param>
        /// <param name="inputDescriptorArray">A reference to an array of stubs containing spreadsheet structure and macro variable information for each input dataset.</param>
        /// <param name="pResultsDocs">A reference object for populating results documents.</param>
        /// <param name="ppOutputData">An InputDescriptor representing a single output dataset.</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // This node produces graphs, not an output dataset. ppOutputData is only ever assigned
            // null, so every return path reports no output data.
            ppOutputData = null;

            // A null argument, or one whose type does not derive directly from Array, ends the run
            // with no graph, no error message and no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputDescriptor = null;

            // Only an array of exactly one descriptor is read. With zero or several entries
            // inputDescriptor stays null and the analysis is still created with that null.
            // GetLowerBound is used because arrays coming through COM need not start at 0; a
            // one-element array with lower bound 1 is read at index 1.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // The analysis's Dialog is cast to BoxPlot2D, and every setting below is written onto
            // that one object before its Graphs are read at the end.
            Analysis analysis = pThisNode.Application.Analysis((AnalysisIdentifier)GlobalAnalysisIdentifiers.BOXPLOTS, inputDescriptor);

            BoxPlot2D boxPlot2D = ((BoxPlot2D)((_Analysis)analysis).Dialog);

            // A single space is appended after the stored variable string. The interval and
            // category variables below follow the same pattern, so a null string becomes just " ".
            var variableString = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            boxPlot2D.DependentVariable = variableString;
                

            // Weight and selection conditions are applied through the inherited helpers after the
            // dependent variable is set. Both receive the same UsePreviousVariableSelection flag.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            string variableStrings;

            // GraphTypesIndex 0, 1 and 2 select column, listing and ANOVA. Any other value leaves
            // the dialog's graph type as it was; unmatched values in the other switches below
            // behave the same way.
            var iIndex = Parameters.Specifications.GraphTypesIndex;
            switch (iIndex)
            {
                case 0:
                    boxPlot2D.GraphType = TypeOfBoxPlot.tobpTypeColumn;
                    break;
                case 1:
                    boxPlot2D.GraphType = TypeOfBoxPlot.tobpTypeListing;
                    break;
                case 2:
                    boxPlot2D.GraphType = TypeOfBoxPlot.tobpTypeAnova;
                    break;
            }

            #region category/intervals specification
            // The interval variable block runs only when SecondVariableString is not null. A null
            // string skips every interval setting, including AutoCategory and CategoryType.
            if (Parameters.Specifications.SecondVariableString != null)
            {
                //intervals
                var variableStrI = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
                boxPlot2D.Intervals.Variable = variableStrI;
                // CategoryOne is switched on here. It is switched on again in the category one
                // block, whether or not this branch runs.
                boxPlot2D.CategoryOne.EnableCategory = true;

                // AutoCategory follows VHistIntervalAuto in every mode. The integer branch below
                // assigns the same value a second time.
                if (Parameters.Specifications.VHistIntervalAuto)
                {
                    boxPlot2D.Intervals.AutoCategory = true;
                }
                else
                {
                    boxPlot2D.Intervals.AutoCategory = false;
                }
                // Each mode flag is tested on its own rather than as a chain. If several are true,
                // the last assignment to CategoryType wins, in this order: integers, unique
                // values, categories, boundaries, codes, subsets. For example, both unique values
                // and codes set ends in codes mode.
                if (Parameters.Specifications.VIntervalsIntegerMode)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocAllIntegers;
                    if (Parameters.Specifications.VHistIntervalAuto)
                        boxPlot2D.Intervals.AutoCategory = true;
                    else
                        boxPlot2D.Intervals.AutoCategory = false;
                }
                if (Parameters.Specifications.VIntervalsUniqueValues)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocUniqueValues;
                    // The sort flags are also independent. If several are true, descending
                    // overrides ascending, which overrides unsorted. With none true, CatUniqueSort
                    // keeps whatever value it had.
                    if (Parameters.Specifications.VUnsorted)
                        boxPlot2D.Intervals.CatUniqueSort = CatUniqueSortOrder.cusNoSort;
                    if (Parameters.Specifications.VAsc)
                        boxPlot2D.Intervals.CatUniqueSort = CatUniqueSortOrder.cusAscending;
                    if (Parameters.Specifications.VDesc)
                        boxPlot2D.Intervals.CatUniqueSort = CatUniqueSortOrder.cusDescending;
                }
                if (Parameters.Specifications.VIntervalsCategories)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocCategorical;
                    // The category list is passed to the dialog exactly as stored in VCategories,
                    // with no checking here.
                    boxPlot2D.Intervals.set_Categories(Parameters.Specifications.VCategories);
                }
                if (Parameters.Specifications.VIntervalsBoundaries)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocBoundaries;
                    // Range mode builds "min/interval/max"; for example, 0, 5 and 100 give
                    // "0/5/100". Otherwise the free-text list is used;
                    // _Parameters_HistogramBoundaryOK checks it and stores it in BoundaryText.
                    if (Parameters.Specifications.SpecifyBoundaryRange)
                    {
                        var minValue = Parameters.Specifications.BoundaryMin;
                        var interval = Parameters.Specifications.BoundaryInterval;
                        var maxValue = Parameters.Specifications.BoundaryMax;
                        var boundaryString = string.Format("{0}/{1}/{2}", minValue, interval, maxValue);
                        boxPlot2D.Intervals.Boundary = boundaryString;
                    }
                    else
                    {
                        boxPlot2D.Intervals.Boundary = Parameters.Specifications.BoundaryText;
                    }

                    // Index 0 treats the points as boundaries. Any other index, not only 1, treats
                    // them as centroids.
                    if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                    {
                        boxPlot2D.Intervals.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreBoundaries;
                    }
                    else
                    {
                        boxPlot2D.Intervals.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreCentroids;
                    }
                }
                if (Parameters.Specifications.VIntervalsCodes)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocCategorCodes;
                    // The codes string is the one chosen in
                    // _Parameters__VCatSelectFirstVariableCode for the first interval variable.
                    boxPlot2D.Intervals.Codes = Parameters.Specifications.SecondVariableCode;
                }
                if (Parameters.Specifications.VIntervalsSubsets)
                {
                    boxPlot2D.Intervals.CategoryType = TypeOfCategory.tocMultipleSubsets;
                    // Subsets are written only when both the subset object and its Conditions
                    // exist. Otherwise multiple-subsets mode is set with no slots filled.
                    if (Parameters.Specifications.VMultipleSubsets is object && Parameters.Specifications.VMultipleSubsets.Conditions is object)
                    {
                        // j is the slot index in the dialog and advances for every condition, even
                        // one of a type that writes nothing. Slots therefore keep their position
                        // from MultipleSubsetConditionsArray. For example, the types case
                        // condition, another type and case range fill slots 0 and 2 and leave slot
                        // 1 unset.
                        var j = 0;
                        foreach (ViewModel.SubsetSelectionCondition condition in Parameters.Specifications.VMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Condition-type subsets pass their condition text. Case number and
                            // case range subsets pass their case-number text instead.
                            if (condition.Type == TypeOfSubset.tosCaseCondition || condition.Type == TypeOfSubset.tosAnyCondition)
                            {
                                boxPlot2D.Intervals.set_MultipleSubsetsType(j, condition.Type);
                                boxPlot2D.Intervals.set_MultipleSubsets(j, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.tosCaseNumber || condition.Type == TypeOfSubset.tosCaseRange)
                            {
                                boxPlot2D.Intervals.set_MultipleSubsetsType(j, condition.Type);
                                boxPlot2D.Intervals.set_MultipleSubsets(j, condition.CaseNumberInPlainString);
                            }
                            j++;
                        }
                    }
                }
            }
            #endregion

            #region category one specification
            // CategoryOne is always enabled and always gets ThirdVariableString. The variable
            // selection loop in event_SelectVariables does not close until that string names at
            // least one variable.
            boxPlot2D.CategoryOne.EnableCategory = true;
            variableStrings = string.Format("{0} ", Parameters.Specifications.ThirdVariableString);
            boxPlot2D.CategoryOne.Variable = variableStrings;
            if (Parameters.Specifications.HistIntervalAuto)
            {
                boxPlot2D.CategoryOne.AutoCategory = true;
            }
            else
            {
                boxPlot2D.CategoryOne.AutoCategory = false;
            }
            // This block uses the same independent-flag, last-assignment-wins order as the
            // interval block, but with the X-prefixed settings.
            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocAllIntegers;
                if (Parameters.Specifications.HistIntervalAuto)
                    boxPlot2D.CategoryOne.AutoCategory = true;
                else
                    boxPlot2D.CategoryOne.AutoCategory = false;
            }
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocUniqueValues;
                // Descending overrides ascending, which overrides unsorted. If no sort flag is
                // set, the sort order is not written.
                if (Parameters.Specifications.XUnsorted)
                    boxPlot2D.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusNoSort;
                if (Parameters.Specifications.XAsc)
                    boxPlot2D.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusAscending;
                if (Parameters.Specifications.XDesc)
                    boxPlot2D.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cusDescending;
            }
            if (Parameters.Specifications.XIntervalsCategories)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocCategorical;
                boxPlot2D.CategoryOne.set_Categories(Parameters.Specifications.XCategories);
            }
            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocBoundaries;
                // Range mode formats the three X boundary values as "min/interval/max". Text mode
                // uses XBoundaryText, which _Parameters_XHistogramBoundaryOK checks and stores.
                if (Parameters.Specifications.XSpecifyBoundaryRange)
                {
                    var minValue = Parameters.Specifications.XBoundaryMin;
                    var interval = Parameters.Specifications.XBoundaryInterval;
                    var maxValue = Parameters.Specifications.XBoundaryMax;
                    var boundaryString = string.Format("{0}/{1}/{2}", minValue, interval, maxValue);
                    boxPlot2D.CategoryOne.Boundary = boundaryString;
                }
                else
                {
                    boxPlot2D.CategoryOne.Boundary = Parameters.Specifications.XBoundaryText;
                }

                // Only index 0 means boundaries. Every other index means centroids.
                if (Parameters.Specifications.XBoundariesDefinitionIndex == 0)
                {
                    boxPlot2D.CategoryOne.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreBoundaries;
                }
                else
                {
                    boxPlot2D.CategoryOne.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreCentroids;
                }
            }
            if (Parameters.Specifications.XIntervalsCodes)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocCategorCodes;
                // ThirdVariableCode is filled by _Parameters__XCategorySelectFirstVariableCode
                // from the first X category variable.
                boxPlot2D.CategoryOne.Codes = Parameters.Specifications.ThirdVariableCode;
            }
            if (Parameters.Specifications.XIntervalsSubsets)
            {
                boxPlot2D.CategoryOne.CategoryType = TypeOfCategory.tocMultipleSubsets;
                // XMultipleSubsets is the object that _Parameters__MultipleSubsetSelectionDialog
                // creates or sets to null. Slot numbering follows the interval subsets, one slot
                // per listed condition.
                if (Parameters.Specifications.XMultipleSubsets is object && Parameters.Specifications.XMultipleSubsets.Conditions is object)
                {
                    var j = 0;
                    foreach (ViewModel.SubsetSelectionCondition condition in Parameters.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if (condition.Type == TypeOfSubset.tosCaseCondition || condition.Type == TypeOfSubset.tosAnyCondition)
                        {
                            boxPlot2D.CategoryOne.set_MultipleSubsetsType(j, condition.Type);
                            boxPlot2D.CategoryOne.set_MultipleSubsets(j, condition.ConditionInPlainString);
                        }
                        else if (condition.Type == TypeOfSubset.tosCaseNumber || condition.Type == TypeOfSubset.tosCaseRange)
                        {
                            boxPlot2D.CategoryOne.set_MultipleSubsetsType(j, condition.Type);
                            boxPlot2D.CategoryOne.set_MultipleSubsets(j, condition.CaseNumberInPlainString);
                        }
                        j++;
                    }
                }
            }
            #endregion

            #region category two specification
            // The second category is configured only when YCategoriesOn is set. Otherwise
            // CategoryTwo is never touched, so its EnableCategory is not set to false here either.
            if(Parameters.Specifications.YCategoriesOn)
            {
                boxPlot2D.CategoryTwo.EnableCategory = true;
                var variableString2 = string.Format("{0} ", Parameters.Specifications.FourthVariableString);
                boxPlot2D.CategoryTwo.Variable = variableString2;
                if (Parameters.Specifications.YHistIntervalAuto)
                {
                    boxPlot2D.CategoryTwo.AutoCategory = true;
                }
                else
                {
                    boxPlot2D.CategoryTwo.AutoCategory = false;
                }
                // The mode flags use the same independent checks and the same order as the other
                // two blocks, so the last true flag decides CategoryType.
                if (Parameters.Specifications.YIntervalsIntegerMode)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocAllIntegers;
                    if (Parameters.Specifications.YHistIntervalAuto)
                        boxPlot2D.CategoryTwo.AutoCategory = true;
                    else
                        boxPlot2D.CategoryTwo.AutoCategory = false;
                }
                if (Parameters.Specifications.YIntervalsUniqueValues)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocUniqueValues;
                    if (Parameters.Specifications.YUnsorted)
                        boxPlot2D.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusNoSort;
                    if (Parameters.Specifications.YAsc)
                        boxPlot2D.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusAscending;
                    if (Parameters.Specifications.YDesc)
                        boxPlot2D.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.cusDescending;
                }
                if (Parameters.Specifications.YIntervalsCategories)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocCategorical;
                    boxPlot2D.CategoryTwo.set_Categories(Parameters.Specifications.YCategories);
                }
                if (Parameters.Specifications.YIntervalsBoundaries)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocBoundaries;
                    // Range mode formats the Y boundary values as "min/interval/max". Text mode
                    // passes YBoundaryText.
                    if (Parameters.Specifications.YSpecifyBoundaryRange)
                    {
                        var minValue = Parameters.Specifications.YBoundaryMin;
                        var interval = Parameters.Specifications.YBoundaryInterval;
                        var maxValue = Parameters.Specifications.YBoundaryMax;
                        var boundaryString = string.Format("{0}/{1}/{2}", minValue, interval, maxValue);
                        boxPlot2D.CategoryTwo.Boundary = boundaryString;
                    }
                    else
                    {
                        boxPlot2D.CategoryTwo.Boundary = Parameters.Specifications.YBoundaryText;
                    }

                    if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
                    {
                        boxPlot2D.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreBoundaries;
                    }
                    else
                    {
                        boxPlot2D.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.tbdPointsAreCentroids;
                    }
                }
                if (Parameters.Specifications.YIntervalsCodes)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocCategorCodes;
                    // FourthVariableCode is filled by
                    // _Parameters__YCategorySelectFirstVariableCode.
                    boxPlot2D.CategoryTwo.Codes = Parameters.Specifications.FourthVariableCode;
                }
                if (Parameters.Specifications.YIntervalsSubsets)
                {
                    boxPlot2D.CategoryTwo.CategoryType = TypeOfCategory.tocMultipleSubsets;
                    // YMultipleSubsets is created or set to null by
                    // _Parameters__YMultipleSubsetSelectionDialog. Slots are numbered per
                    // condition as above.
                    if (Parameters.Specifications.YMultipleSubsets is object && Parameters.Specifications.YMultipleSubsets.Conditions is object)
                    {
                        var j = 0;
                        foreach (ViewModel.SubsetSelectionCondition condition in Parameters.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (condition.Type == TypeOfSubset.tosCaseCondition || condition.Type == TypeOfSubset.tosAnyCondition)
                            {
                                boxPlot2D.CategoryTwo.set_MultipleSubsetsType(j, condition.Type);
                                boxPlot2D.CategoryTwo.set_MultipleSubsets(j, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.tosCaseNumber || condition.Type == TypeOfSubset.tosCaseRange)
                            {
                                boxPlot2D.CategoryTwo.set_MultipleSubsetsType(j, condition.Type);
                                boxPlot2D.CategoryTwo.set_MultipleSubsets(j, condition.CaseNumberInPlainString);
                            }
                            j++;
                        }
                    }
                }
            }
            #endregion

            #region advanced tab
            // FitTypeIndex 0 to 8 maps in order to none, linear, quadratic, cubic, polynomial,
            // logarithmic, log equation, exponential and power. The polynomial degree comes
            // separately from PolynomialOrderIndex in the options block.
            iIndex = Parameters.Specifications.FitTypeIndex;
            switch (iIndex)
            {
                case 0:
                    boxPlot2D.FitType = TypeOfFit.tofNoFit;
                    break;
                case 1:
                    boxPlot2D.FitType = TypeOfFit.tofLinear;
                    break;
                case 2:
                    boxPlot2D.FitType = TypeOfFit.tofQuadratic;
                    break;
                case 3:
                    boxPlot2D.FitType = TypeOfFit.tofCubic;
                    break;
                case 4:
                    boxPlot2D.FitType = TypeOfFit.tofPolynomial;
                    break;
                case 5:
                    boxPlot2D.FitType = TypeOfFit.tofLogarithmic;
                    break;
                case 6:
                    boxPlot2D.FitType = TypeOfFit.tofLogEquation;
                    break;
                case 7:
                    boxPlot2D.FitType = TypeOfFit.tofExponential;
                    break;
                case 8:
                    boxPlot2D.FitType = TypeOfFit.tofPower;
                    break;
            }
            // ColumnValueIndex 0 or 2 selects a mean midpoint; any other value, including 1,
            // selects the median. Only the whisker kind for the chosen midpoint is written, and
            // the coefficient is stored against that midpoint. For example, index 2 reads
            // WhiskerIndexMean and calls set_WhiskerCoefficient with mpMean.
            if (Parameters.Specifications.ColumnValueIndex == 0 || Parameters.Specifications.ColumnValueIndex == 2)
            {
                boxPlot2D.MiddlePointValue = MidPoint.mpMean;
                // WhiskerIndexMean 0 to 5 gives standard error, standard deviation, confidence
                // interval, sum, range and min-max.
                switch (Parameters.Specifications.WhiskerIndexMean)
                {
                    case 0:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvSE;
                        break;
                    case 1:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvSD;
                        break;
                    case 2:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvConfidenceInterval;
                        break;
                    case 3:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvSum;
                        break;
                    case 4:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvRange;
                        break;
                    case 5:
                        boxPlot2D.MeanWhiskerValue = MeanWhiskerValueType.mwvMinMax;
                        break;
                }
                boxPlot2D.set_WhiskerCoefficient(MidPoint.mpMean, Parameters.Specifications.WhiskerCoefficientNumUpDown);
            }
            else
            {
                boxPlot2D.MiddlePointValue = MidPoint.mpMedian;
                // WhiskerIndexMedian 0 gives semi-range and 1 gives mean absolute deviation. Both
                // 2 and 3 give min-max.
                switch (Parameters.Specifications.WhiskerIndexMedian)
                {
                    case 0:
                        boxPlot2D.MedianWhiskerValue = MedianWhiskerValueType.MedianWhiskerValueType_SemiRange;
                        break;
                    case 1:
                        boxPlot2D.MedianWhiskerValue = MedianWhiskerValueType.MedianWhiskerValueType_MeanAbsDev;
                        break;
                    case 2:
                        boxPlot2D.MedianWhiskerValue = MedianWhiskerValueType.MedianWhiskerValueType_MinMax;
                        break;
                    case 3:
                        boxPlot2D.MedianWhiskerValue = MedianWhiskerValueType.MedianWhiskerValueType_MinMax;
                        break;
                }
                boxPlot2D.set_WhiskerCoefficient(MidPoint.mpMedian, Parameters.Specifications.WhiskerCoefficientNumUpDown);
            }
            // ColumnStyleIndex 0 draws the middle point as a column. Every other value draws it as
            // text.
            if (Parameters.Specifications.ColumnStyleIndex == 0)
            {
                boxPlot2D.MiddlePointStyle = MidPointStyle.mpsColumn;
            }
            else
            {
                boxPlot2D.MiddlePointStyle = MidPointStyle.mpsText;
            }
            // Each if/else pair here copies one boolean option to the dialog, with false written
            // explicitly rather than left at its previous value.
            if (Parameters.Specifications.PooledVariance)
            {
                boxPlot2D.MiddlePointPooledVariance = true;
            }
            else
            {
                boxPlot2D.MiddlePointPooledVariance = false;
            }
            if (Parameters.Specifications.WhiskerRowWiseCoefficient)
            {
                boxPlot2D.RowWiseCoefficients = true;
            }
            else
            {
                boxPlot2D.RowWiseCoefficients = false;
            }
            if (Parameters.Specifications.LayoutOverlaid)
            {
                boxPlot2D.OverlaidCat = true;
            }
            else
            {
                boxPlot2D.OverlaidCat = false;
            }
            // The trim amount and the outlier coefficient are copied straight from the numeric
            // inputs, without any range check here.
            boxPlot2D.TrimDistribExtremes = Parameters.Specifications.TrimDistExtrNumUpDown;
            // OutliersIndex 0 to 3 gives none, mild and extreme, extreme only, and user-defined.
            // The coefficient below is written whichever index is chosen.
            switch (Parameters.Specifications.OutliersIndex)
            {
                case 0:
                    boxPlot2D.Outliers = Outlier.outlierNone;
                    break;
                case 1:
                    boxPlot2D.Outliers = Outlier.outlierMildEx;
                    break;
                case 2:
                    boxPlot2D.Outliers = Outlier.outlierExtreme;
                    break;
                case 3:
                    boxPlot2D.Outliers = Outlier.outlierUser;
                    break;
            }
            boxPlot2D.OutliersCoefficient = Parameters.Specifications.OutliersCoefficientNumUpDown;
            if (Parameters.Specifications.ConnectMiddlePoints)
            {
                boxPlot2D.ConnectMiddlePoint = true;
            }
            else
            {
                boxPlot2D.ConnectMiddlePoint = false;
            }
            if (Parameters.Specifications.DisplayRawData)
            {
                boxPlot2D.ShowRawData = true;
            }
            else
            {
                boxPlot2D.ShowRawData = false;
            }
            // JitterIndex 0 to 2 gives the default 1D, 2D scatter and 3D scatter jitter. The width
            // below is always written.
            switch (Parameters.Specifications.JitterIndex)
            {
                case 0:
                    boxPlot2D.Jitter = BoxJitterOption.jitterDef1DPlot;
                    break;
                case 1:
                    boxPlot2D.Jitter = BoxJitterOption.jitterScatter2DPlot;
                    break;
                case 2:
                    boxPlot2D.Jitter = BoxJitterOption.jitterScatter3DPlot;
                    break;
            }
            boxPlot2D.JitterWidth = Parameters.Specifications.JitterWidthNumUpDown;
            #endregion

            #region advanced options tab
            // The graph style and document style settings are passed through as stored.
            boxPlot2D.GraphStyle = Parameters.Specifications.UseGraphStyle;
            boxPlot2D.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // Title text is always written. DisplayDefaultTitle separately decides whether the
            // default title is shown.
            boxPlot2D.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                boxPlot2D.Options.DisplayDefaultTitle = true;
            }
            else
            {
                boxPlot2D.Options.DisplayDefaultTitle = false;
            }
            // Footnote text is written only together with an enabled default footnote. With the
            // flag off, whatever footnote text the dialog holds stays as it is.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                boxPlot2D.Options.DisplayDefaultFootnote = true;
                boxPlot2D.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                boxPlot2D.Options.DisplayDefaultFootnote = false;
            }
            // TitleLocationIndex 0 and 2 both place the title above, 1 places it left and 3 places
            // it right.
            switch (Parameters.Specifications.TitleLocationIndex)
            {
                case 0:
                    boxPlot2D.Options.TitlePosition = PositionOfTitle.ptAbove;
                    break;
                case 1:
                    boxPlot2D.Options.TitlePosition = PositionOfTitle.ptLeft;
                    break;
                case 2:
                    boxPlot2D.Options.TitlePosition = PositionOfTitle.ptAbove;
                    break;
                case 3:
                    boxPlot2D.Options.TitlePosition = PositionOfTitle.ptRight;
                    break;
            }
            // Index 1 also turns CaseLabelVariableList into a macro string through
            // VariableNamesToMacroString. That list is filled by
            // _Parameters__CaseLabelsVariableSelection.
            switch (Parameters.Specifications.CaseLabelTypeIndex)
            {
                case 0:
                    boxPlot2D.Options.DisplayCaseLabels = CaseLabelType.clNumbers;
                    break;
                case 1:
                    boxPlot2D.Options.DisplayCaseLabels = CaseLabelType.clVariable;
                    boxPlot2D.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    boxPlot2D.Options.DisplayCaseLabels = CaseLabelType.clCases;
                    break;
            }
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                boxPlot2D.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                boxPlot2D.Options.DisplayCaseLabelsOnOff = false;
            }
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                boxPlot2D.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                boxPlot2D.Options.DisplayTextValuesAsAxisValues = false;
            }
            // Each case writes the same ScaleType it matched, so any value outside the five listed
            // leaves the X axis unchanged. The Y switch below works the same way.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case global::STATISTICA.ScaleType.Default:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.XAxis, global::STATISTICA.ScaleType.Default);
                    break;
                case global::STATISTICA.ScaleType.Normal:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.XAxis, global::STATISTICA.ScaleType.Normal);
                    break;
                case global::STATISTICA.ScaleType.Value:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.XAxis, global::STATISTICA.ScaleType.Value);
                    break;
                case global::STATISTICA.ScaleType.Label:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.XAxis, global::STATISTICA.ScaleType.Label);
                    break;
                case global::STATISTICA.ScaleType.Date:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.XAxis, global::STATISTICA.ScaleType.Date);
                    break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.Default:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.YAxis, global::STATISTICA.ScaleType.Default);
                    break;
                case global::STATISTICA.ScaleType.Normal:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.YAxis, global::STATISTICA.ScaleType.Normal);
                    break;
                case global::STATISTICA.ScaleType.Value:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.YAxis, global::STATISTICA.ScaleType.Value);
                    break;
                case global::STATISTICA.ScaleType.Label:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.YAxis, global::STATISTICA.ScaleType.Label);
                    break;
                case global::STATISTICA.ScaleType.Date:
                    boxPlot2D.Options.set_AxisType(ScaleAxis.YAxis, global::STATISTICA.ScaleType.Date);
                    break;
            }
            // The Z and C axes are always reset to the default scale; only X and Y come from the
            // specification.
            boxPlot2D.Options.set_AxisType(ScaleAxis.ZAxis, global::STATISTICA.ScaleType.Default);
            boxPlot2D.Options.set_AxisType(ScaleAxis.CAxis, global::STATISTICA.ScaleType.Default);
            // CoordinateSystemIndex 0 is Cartesian and 1 is polar.
            switch (Parameters.Specifications.CoordinateSystemIndex)
            {
                case 0:
                    boxPlot2D.Options.CoordinateSystem = PlotCoordinate.pcCartesian;
                    break;
                case 1:
                    boxPlot2D.Options.CoordinateSystem = PlotCoordinate.pcPolar;
                    break;
            }
            // XYAxisPositionIndex 0 is vertical orientation and 1 is horizontal.
            switch (Parameters.Specifications.XYAxisPositionIndex)
            {
                case 0:
                    boxPlot2D.Options.XYAxisPosition = PlotOrientation.poVertical;
                    break;
                case 1:
                    boxPlot2D.Options.XYAxisPosition = PlotOrientation.poHorizontal;
                    break;
            }
            // Index 0 shows both the fit expression and R squared in the title, 1 shows R squared
            // only and 2 shows the expression only.
            switch (Parameters.Specifications.DisplayFitExpressionInTitleIndex)
            {
                case 0:
                    boxPlot2D.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionInTitle_Both;
                    break;
                case 1:
                    boxPlot2D.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionInTitle_RSquared;
                    break;
                case 2:
                    boxPlot2D.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionInTitle_Expression;
                    break;
            }
            // PolynomialOrderIndex 0 to 3 gives orders 2 to 5; for example, index 1 gives 3rd
            // order. The order is written whatever fit type was chosen above.
            switch (Parameters.Specifications.PolynomialOrderIndex)
            {
                case 0:
                    boxPlot2D.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrder_2nd;
                    break;
                case 1:
                    boxPlot2D.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrder_3rd;
                    break;
                case 2:
                    boxPlot2D.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrder_4th;
                    break;
                case 3:
                    boxPlot2D.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrder_5th;
                    break;
                default:
                    break;
            }
            // LogBaseIndex 0 gives natural logarithms and 1 gives base 10.
            switch (Parameters.Specifications.LogBaseIndex)
            {
                case 0:
                    boxPlot2D.Options.LogBase = LogOption.LogOption_LogE;
                    break;
                case 1:
                    boxPlot2D.Options.LogBase = LogOption.LogOption_Log10;
                    break;
            }
            // Index 0 shows the progress bar and 1 hides it. Other values keep the dialog's
            // setting.
            switch (Parameters.Specifications.DisplayProgressBarIndex)
            {
                case 0:
                    boxPlot2D.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    boxPlot2D.Options.DisplayProgressBar = false;
                    break;
            }
            // Approximate-count sampling writes HistAppNumCases, and otherwise approximate-percent
            // sampling writes HistAppPercentCases. The size or percent that was not chosen is left
            // as the dialog holds it.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                boxPlot2D.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    boxPlot2D.Options.RandomSamplingMethod = MethodOfSubSampling.smApproxNum;
                    boxPlot2D.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    boxPlot2D.Options.RandomSamplingMethod = MethodOfSubSampling.smApproxPercent;
                    boxPlot2D.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                boxPlot2D.Options.RandomSampling = false;
            }
            #endregion

            // Graphs are read only after every option has been set, and they are added as this
            // node's only results.
            pResultsDocs.Add(boxPlot2D.Graphs);            

            // KeepAlive keeps the analysis reachable until the graphs have been added. The forced
            // collection and the wait for finalizers then run before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Displays a dialog of the node specifications
        /// </summary>
        /// <param name="bChangesMade">A reference containing a value indicating whether changes have been made.</param>
        /// <param name="bOutputDatasetChanged">A reference containing a value indicating whether the output dataset structure has changed.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags start false, so a cancelled or closed dialog reports no change.
            bChangesMade = false; 
            bOutputDatasetChanged = false;

            // The view edits a copy of Parameters, so cancelling leaves the stored settings
            // untouched. The copy is handed this model through WireCommands before the view is
            // built.
            var copy = (ViewModel.CategorizedMeansWithErrorPlots2D)Parameters.CreateCopy();
            copy.WireCommands(this);


            var view = new View.CategorizedMeansWithErrorPlots2D();
            view.DataContext = copy;

            //apply changes or not happens in the view`s events
            var result = view.ShowDialog(HWNDParent, this);

            // Only a true dialog result adopts the view's DataContext as the new Parameters. Any
            // accepted edit is reported as changing both the settings and the output dataset.
            if (result.HasValue && result.Value)
            {
                Parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            
        }

#endregion

        #region ICategorizedMeansWithErrorPlots2D Members

        /// <summary>
        /// Typed access to the inherited _Parameters field. The getter casts, so a non-null value
        /// of any other view model type throws InvalidCastException.
        /// </summary>
        private ViewModel.CategorizedMeansWithErrorPlots2D Parameters
        {
          get { return (ViewModel.CategorizedMeansWithErrorPlots2D)this._Parameters; }
          set { this._Parameters = value; }
        }

        /// <summary>
        /// Each read builds a new default view model; nothing is cached.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
          get { return new ViewModel.CategorizedMeansWithErrorPlots2D(); }
        }

        /// <summary>
        /// Gets the node`s positon in the Toolbox
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                // Places the node in the analysis section of the toolbox.
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Gets the node`s CLSID.
        /// </summary>
        public string CLSID
        {
            get
            {
                // Matches the Guid attribute on the class, written with braces.
                return @"{c9e2a437-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }


        #endregion

        #region event handlers overrides

        /// <summary>SelectVariables
        /// Event handler for specifing variable dialog
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            // e.Parameters can be the specification itself or a view model that holds one. A
            // subclass of GraphsCommonSpecifications is cast directly. Anything else is read
            // through its Specifications property by reflection, which fails on a type without
            // that property.
            Type type = e.Parameters.GetType();
            ViewModel.CategorizedMeansWithErrorPlots2DSpec spec;
            if (type.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                spec = (ViewModel.CategorizedMeansWithErrorPlots2DSpec)(object)e.Parameters;
            }
            else
            {
                spec = (ViewModel.CategorizedMeansWithErrorPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            var readOnly = false;

            
            // At least one input data source is required. With none, an error is shown and the
            // specification keeps its variables.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                // Any failure while reading the input structure becomes null, so the caller sees
                // one error message instead of an exception.
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out readOnly);
                }
                catch (Exception ex)
                {
                    inputSpreadsheet = null;
                }
            
                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var numberOfVariables = inputSpreadsheet.NumberOfVariables;

                // The WPF window that contains the sender supplies the native handle that parents
                // the native selection dialog.
                var windowInteropHelper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender));
                var hwnd = windowInteropHelper.Handle;

                // The current selections are boxed as objects and passed by ref, so the dialog
                // opens with them and returns the new ones. The interval list travels in
                // strFifthVariableString.
                object strFirstVariableString = spec.FirstVariableString;
                object strFifthVariableString = spec.SecondVariableString;
                object strThirdVariableString = spec.ThirdVariableString;
                object strFourthVariableString = spec.FourthVariableString;
                // The dialog reopens until the dependent list and the X category variable each
                // specify at least one variable. Cancelling at any point returns without changing
                // the specification.
                do
                {
                    var bSelectDialogOk = DataMinerHelper.VarSelDialog4(
                              ThisNodePtr,
                              1,
                              (int)hwnd,
                              FLAGFOR_VARIABLE_DIALOG,
                              true,
                              null,
                              Resource.ID_SELECT_CATEGORIZEDMEANSERRORPLOTSVARS,
                              Resource.ID_DEPENDENTVARS_TITLE,
                              2,
                              1,
                              numberOfVariables,
                              ref strFirstVariableString,
                              Resource.ID_GROUPINGVAR_TITLE,
                              1,
                              0,
                              1,
                              ref strFifthVariableString,
                              Resource.ID_XCATEGORYVAR,
                              1,
                              1,
                              1,
                              ref strThirdVariableString,
                              Resource.ID_YCATEGORYVAR,
                              1,
                              0,
                              1,
                              ref strFourthVariableString);


                    if (!bSelectDialogOk)
                        return;

                    //if we selected a regular variable as variables, do not go in loop
                    if (NumberOfVariablesSpecifiedBy(strFirstVariableString) > 0 && NumberOfVariablesSpecifiedBy(strThirdVariableString) > 0)
                        break;

                } while (true);

                // Display settings are reset before the four strings are stored. A returned value
                // that is not a string is stored as null.
                spec.ResetDisplayOnVariableSelection();

                spec.FirstVariableString = strFirstVariableString as string;
                spec.SecondVariableString = strFifthVariableString as string;
                spec.ThirdVariableString = strThirdVariableString as string;
                spec.FourthVariableString = strFourthVariableString as string;

            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Runs the shared subset editor on the current text of XMultipleSubsets. A non-empty
        /// result creates the subset object if needed and stores the text. A null or empty result
        /// sets XMultipleSubsets to null, which makes the execute step skip the X subset slots.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out readOnly);
                }
                catch (Exception ex)
                {
                    inputSpreadsheet = null;
                }
                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The text starts empty, so a missing subset object opens the editor with no text.
                object multipleSubsetTextFileString = "";
                if (parameters.Specifications.XMultipleSubsets is object)
                {
                    multipleSubsetTextFileString = parameters.Specifications.XMultipleSubsets.TextFileString;
                }
                // The locals are typed as object because MultSubsetDataMinerNode takes its
                // arguments by ref as object.
                object inputSpreadsheet1 = inputSpreadsheet as object;
                object var = "";
                SupportFunctions.MultSubsetDataMinerNode(ref inputSpreadsheet1, ref multipleSubsetTextFileString, ref var);
                // A null result and an empty string both count as no subsets.
                if (multipleSubsetTextFileString is object && (string)multipleSubsetTextFileString != "")
                {
                    if (parameters.Specifications.XMultipleSubsets is null)
                    {
                        parameters.Specifications.XMultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    }
                    parameters.Specifications.XMultipleSubsets.TextFileString = (string)multipleSubsetTextFileString;
                }
                else
                {
                    parameters.Specifications.XMultipleSubsets = null;
                }
                
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Follows the same steps as the X subset handler, but reads and writes YMultipleSubsets.
        /// </summary>
        public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out readOnly);
                }
                catch (Exception ex)
                {
                    inputSpreadsheet = null;
                }
                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object multipleSubsetTextFileString = "";
                if (parameters.Specifications.YMultipleSubsets is object)
                {
                    multipleSubsetTextFileString = parameters.Specifications.YMultipleSubsets.TextFileString;
                }
                object inputSpreadsheet1 = inputSpreadsheet as object;
                object var = "";
                SupportFunctions.MultSubsetDataMinerNode(ref inputSpreadsheet1, ref multipleSubsetTextFileString, ref var);
                if (multipleSubsetTextFileString is object && (string)multipleSubsetTextFileString != "")
                {
                    if (parameters.Specifications.YMultipleSubsets is null)
                    {
                        parameters.Specifications.YMultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    }
                    parameters.Specifications.YMultipleSubsets.TextFileString = (string)multipleSubsetTextFileString;
                }
                else
                {
                    parameters.Specifications.YMultipleSubsets = null;
                }
                
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Follows the same steps as the X subset handler, but reads and writes VMultipleSubsets
        /// for the interval variable.
        /// </summary>
        public void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out readOnly);
                }
                catch (Exception ex)
                {
                    inputSpreadsheet = null;
                }
                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object multipleSubsetTextFileString = "";
                if (parameters.Specifications.VMultipleSubsets is object)
                {
                    multipleSubsetTextFileString = parameters.Specifications.VMultipleSubsets.TextFileString;
                }
                object inputSpreadsheet1 = inputSpreadsheet as object;
                object var = "";
                SupportFunctions.MultSubsetDataMinerNode(ref inputSpreadsheet1, ref multipleSubsetTextFileString, ref var);
                if (multipleSubsetTextFileString is object && (string)multipleSubsetTextFileString != "")
                {
                    if (parameters.Specifications.VMultipleSubsets is null)
                    {
                        parameters.Specifications.VMultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    }
                    parameters.Specifications.VMultipleSubsets.TextFileString = (string)multipleSubsetTextFileString;
                }
                else
                {
                    parameters.Specifications.VMultipleSubsets = null;
                }
                
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Opens the code picker for the first variable in ThirdVariableString. The chosen codes
        /// are stored in ThirdVariableCode, which the execute step uses when X codes mode is on.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;
            var inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out readOnly);
            var varCode = parameters.Specifications.ThirdVariableCode;

            var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            var dWindowHandle = new WindowInteropHelper(window).Handle;

            
            int[] iDepVars;
            // A null or empty parse result is thrown as an exception. It then shares one catch
            // with any parse failure, which shows the invalid-selection text followed by the
            // exception message over the calling window.
            try
            {
                iDepVars = VariablesStringToIntegerArray(parameters.Specifications.ThirdVariableString);
                if (iDepVars is null || iDepVars.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                var msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(window, msg);
                return;
            }

            // Only the first selected variable goes to the codes dialog; for example, a parse
            // giving {4, 7} becomes {4}.
            iDepVars = new int[] { iDepVars[0] };
            SupportFunctions.Populate(new int[iDepVars.Length], 2);
            var iCloseBracketType = new int[iDepVars.Length];
            // iCloseBracketType holds one entry per variable, here one, and every entry is filled
            // with 500.
            SupportFunctions.Populate(iCloseBracketType, 500);

            // Codes may span the full int range. varCode starts as the stored code string and
            // replaces ThirdVariableCode only when the dialog returns true.
            var bValuesSelectionOK = DataMinerHelper.CodesSelectionDialog(
                 ThisNodePtr,
                1,
                (int)dWindowHandle,
                Resource.ID_CATEGORYCODES_TITLE,
                0,
                iDepVars,
                1,
                iCloseBracketType,
                int.MinValue,
                int.MaxValue,
                ref varCode);

            if (bValuesSelectionOK)
            {
                parameters.Specifications.ThirdVariableCode = varCode;
            }
        }

        /// <summary>
        /// Works like the X code handler, for FourthVariableString and FourthVariableCode. Here the
        /// first index is taken before the empty check, which gives the same single-element array.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;
            var inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out readOnly);
            var varCode = parameters.Specifications.FourthVariableCode;

            var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            var dWindowHandle = new WindowInteropHelper(window).Handle;


            int[] iDepVars;
            try
            {
                var variableSelectionArray= VariablesStringToIntegerArray(parameters.Specifications.FourthVariableString);
                iDepVars = variableSelectionArray is object && variableSelectionArray.Length>0? new int[] { variableSelectionArray[0] } : null;
                if (iDepVars is null || iDepVars.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                var msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(window, msg);
                return;
            }

            SupportFunctions.Populate(new int[iDepVars.Length], 2);
            var iCloseBracketType = new int[iDepVars.Length];
            SupportFunctions.Populate(iCloseBracketType, 500);

            var bValuesSelectionOK = DataMinerHelper.CodesSelectionDialog(
                 ThisNodePtr,
                1,
                (int)dWindowHandle,
                Resource.ID_CATEGORYCODES_TITLE,
                0,
                iDepVars,
                1,
                iCloseBracketType,
                int.MinValue,
                int.MaxValue,
                ref varCode);

            if (bValuesSelectionOK)
            {
                parameters.Specifications.FourthVariableCode = varCode;
            }
        }

        /// <summary>
        /// Works like the X code handler, for the interval variable in SecondVariableString and
        /// SecondVariableCode.
        /// </summary>
        public void _Parameters__VCatSelectFirstVariableCode(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;
            var inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out readOnly);
            var varCode = parameters.Specifications.SecondVariableCode;

            var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            var dWindowHandle = new WindowInteropHelper(window).Handle;


            int[] iDepVars;
            try
            {
                var variableSelectionArray = VariablesStringToIntegerArray(parameters.Specifications.SecondVariableString);
                iDepVars = variableSelectionArray is object && variableSelectionArray.Length > 0 ? new int[] { variableSelectionArray[0] } : null;
                if (iDepVars is null || iDepVars.Length == 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                var msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ShowErrorMessage(window, msg);
                return;
            }

            SupportFunctions.Populate(new int[iDepVars.Length], 2);
            var iCloseBracketType = new int[iDepVars.Length];
            SupportFunctions.Populate(iCloseBracketType, 500);

            var bValuesSelectionOK = DataMinerHelper.CodesSelectionDialog(
                 ThisNodePtr,
                1,
                (int)dWindowHandle,
                Resource.ID_CATEGORYCODES_TITLE,
                0,
                iDepVars,
                1,
                iCloseBracketType,
                int.MinValue,
                int.MaxValue,
                ref varCode);

            if (bValuesSelectionOK)
            {
                parameters.Specifications.SecondVariableCode = varCode;
            }
        }

        /// <summary>
        /// Checks the interval boundary dialog before closing it with DialogResult true; any error
        /// keeps the window open. Range mode rejects a minimum above the maximum; for example, 10
        /// and 5 fail, while equal values pass. Text mode needs at least one character, and every
        /// token must be a number, with no value lower than the one before it.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var s = string.Format("{0} / {1} / {2}", parameters.Specifications.BoundaryMin, parameters.Specifications.BoundaryInterval, parameters.Specifications.BoundaryMax); 
            var exp = parameters.Specifications.BoundaryText;
            if (parameters.Specifications.SpecifyBoundaryRange)
            {
                if (parameters.Specifications.BoundaryMin > parameters.Specifications.BoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }                
            }
            else
            {
                if (String.IsNullOrEmpty(exp))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Only line breaks are read as spaces before the split, so tabs stay inside a
                // token and fail the number pattern below. Only spaces and line breaks separate
                // values, and runs of spaces give empty tokens that are skipped.
                exp = exp.Replace("\n", " ").Replace("\r", " ");
                string[] lines = exp.Split(' ');
                var value = 0.0d;
                var prevValue = 0.0d;
                var flag = true;
                // Trimming happens after the split, so the stored text is the trimmed version with
                // line breaks turned into spaces; for example, " 1\n2 " is stored as "1 2".
                exp = exp.Trim();
                foreach (var line in lines)
                {
                    if (!String.IsNullOrEmpty(line))
                    {
                        // A token is an optional sign, digits, an optional point, then an optional
                        // exponent mark with sign and digits; for example, 5, -2.5 and 1E3 match.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(line, "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$"))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        value = Double.Parse(line);
                        // flag marks the first number, so it is never compared with the starting
                        // 0.0; for example, "-3 -1" passes. Equal neighbours pass, so "1 2 2 5" is
                        // accepted and "1 3 2" fails at 2.
                        if ((value < prevValue) && (!flag))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        prevValue = value;
                        flag = false;
                    }
                }
                // Only text that passed every check is written back.
                parameters.Specifications.BoundaryText = exp;
            }

            // Closing with DialogResult true accepts the window that
            // _Parameters_GetHistogramBoundaryDialog opened.
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            if (parentWindow is object)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }            
        }
        /// <summary>
        /// Opens the interval boundary editor over the calling window. It is bound to the same view
        /// model, so its OK handler edits that model directly.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);

            var view = new View.HistogramBoundary();
            view.DataContext = parameters;
            view.Owner = owner;
            view.ShowDialog(this.HWNDParent, this);
        }

        /// <summary>
        /// Applies the same range and text checks as the interval handler to the Y-prefixed values.
        /// The trimmed text is stored back in the Specifications before the window closes.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var s = string.Format("{0} / {1} / {2}", parameters.Specifications.YBoundaryMin, parameters.Specifications.YBoundaryInterval, parameters.Specifications.YBoundaryMax);
            var exp = parameters.Specifications.YBoundaryText;
            if (parameters.Specifications.YSpecifyBoundaryRange)
            {
                if (parameters.Specifications.YBoundaryMin > parameters.Specifications.YBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(exp))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                exp = exp.Replace("\n", " ").Replace("\r", " ");
                string[] lines = exp.Split(' ');
                var value = 0.0d;
                var prevValue = 0.0d;
                var flag = true;
                exp = exp.Trim();
                foreach (var line in lines)
                {
                    if (!String.IsNullOrEmpty(line))
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(line, "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$"))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        value = Double.Parse(line);
                        if ((value < prevValue) && (!flag))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        prevValue = value;
                        flag = false;
                    }
                }
                parameters.Specifications.YCatBoundaryText = exp;
            }

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            if (parentWindow is object)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }
        }
        /// <summary>
        /// Opens the Y boundary editor over the calling window, bound to the same view model.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);

            var view = new View.YHistogramBoundary();
            view.DataContext = parameters;
            view.Owner = owner;
            view.ShowDialog(this.HWNDParent, this);
        }

        /// <summary>
        /// Applies the same checks to the X-prefixed values. The accepted text goes to
        /// XBoundaryText, which the execute step passes to CategoryOne.
        /// </summary>
        public void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var s = string.Format("{0} / {1} / {2}", parameters.Specifications.XBoundaryMin, parameters.Specifications.XBoundaryInterval, parameters.Specifications.XBoundaryMax);
            var exp = parameters.Specifications.XBoundaryText;
            if (parameters.Specifications.XSpecifyBoundaryRange)
            {
                if (parameters.Specifications.XBoundaryMin > parameters.Specifications.XBoundaryMax)
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(exp))
                {
                    ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                exp = exp.Replace("\n", " ").Replace("\r", " ");
                string[] lines = exp.Split(' ');
                var value = 0.0d;
                var prevValue = 0.0d;
                var flag = true;
                exp = exp.Trim();
                foreach (var line in lines)
                {
                    if (!String.IsNullOrEmpty(line))
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(line, "^[\\+\\-]?\\d*\\.?[Ee]?[\\+\\-]?\\d*$"))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        value = Double.Parse(line);
                        if ((value < prevValue) && (!flag))
                        {
                            ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        prevValue = value;
                        flag = false;
                    }
                }
                parameters.Specifications.XBoundaryText = exp;
            }

            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            if (parentWindow is object)
            {
                parentWindow.DialogResult = true;
                parentWindow.Close();
            }
        }
        /// <summary>
        /// Opens the X boundary editor over the calling window, bound to the same view model.
        /// </summary>
        public void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);

            var view = new View.XHistogramBoundary();
            view.DataContext = parameters;
            view.Owner = owner;
            view.ShowDialog(this.HWNDParent, this);
        }        

        /// <summary>
        /// Asks for the case label variables and stores their names in CaseLabelVariableList. The
        /// execute step turns that list into a macro string when case label index 1 is chosen.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            var parameters = (ViewModel.CategorizedMeansWithErrorPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            var readOnly = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out readOnly);
                }
                catch (Exception ex)
                {
                    inputSpreadsheet = null;
                }

                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                var numberOfVariables = inputSpreadsheet.NumberOfVariables;

                var readOnlyObject = null as object;
                object variableSelectionString = parameters.Specifications.CaseLabelVariableList;
                var windowInteropHelper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender));
                var hwnd = windowInteropHelper.Handle;

                // The dialog reopens until it returns a non-null selection. Cancelling exits and
                // leaves the list unchanged.
                do
                {
                    var dlgResult = DataMinerHelper.VarSelDialog1(
                         ThisNodePtr,
                         1,
                         (int)hwnd,
                         (short)1,
                         readOnlyObject,
                         Resource.ID_SELECTVARIABLES,
                         Resource.ID_SELECTVARIABLES,
                         1,
                         0,
                         1,
                         ref variableSelectionString);

                    if (!dlgResult)
                        return;

                    if (variableSelectionString is object)
                        break;

                } while (true);

                // The selection comes back as an object. It is converted to variable indexes and
                // then to names taken from the input spreadsheet.
                var variables = SupportFunctions.ConvertToArray<int>(variableSelectionString);
                var variableCount = variables.Length;


                parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(variables, inputSpreadsheet as InputSpreadsheet, 0);
                // Display settings are reset after the new name list is stored.
                parameters.Specifications.ResetDisplayOnVariableSelection();
                if (parameters.Specifications.CaseLabelVariableList is null)
                {
                    parameters.Specifications.FirstVariableCode = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        #endregion

    
    }
}
