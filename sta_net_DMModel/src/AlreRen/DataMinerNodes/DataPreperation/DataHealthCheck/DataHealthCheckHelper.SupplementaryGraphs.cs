/*
 * Builds extra Statistica output for the data health check: histograms, frequency tables, normal
 * probability plots and descriptive-statistics summary graphs. Each method opens an analysis on a
 * spreadsheet, sets up its dialog and reads the resulting graph or spreadsheet collection. It then
 * appends every item to the caller's StaDocCollection. Most methods read instance state set
 * elsewhere in the partial class: m_app, m_ssInput, m_sSelCatVarsForGraphs,
 * m_sSelContVarsForGraphs and m_iCatVars. Each method closes its analysis in finally, and any
 * failure reaches the caller as a plain Exception carrying only the message. CheckSparseOptions
 * separately checks the threshold settings in Parameters.Specifications and throws a COMException
 * on the first value out of range.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.STATISTICA.NET.Include.Support;
using STABasicStatistics;
using STATISTICA;
using SolteNor;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// Comman function to invoke Data Health Check Functionality
    /// </summary>
    public partial class DataHealthCheckHelper
    {
        #region private functions

        /// <summary>
        /// Produces one histogram page per variable in selvars from the given spreadsheet, removes
        /// each graph's top title and appends the graphs to oDocs. Unlike get_Histograms, it turns
        /// interval categorization off and sets case labels from selvars.
        /// </summary>
        private void get_MultipleHistograms(ref StaDocCollection oDocs, ref Spreadsheet ss, string selvars, string stitle)
        {
            Analysis oAnalysis = null;
            try
            {
                // The analysis is bound to the passed spreadsheet rather than m_ssInput. If the
                // dialog is not a Histogram2D, the cast throws, and the catch below rethrows that
                // error.
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STAMULTIPLE_HISTOGRAM_2D, ss);
                Histogram2D his2d = (Histogram2D)oAnalysis.Dialog;
                his2d.set_Variables(selvars);
                // One variable per page with a fitted normal curve; counts, percentages,
                // statistics, normality tests and totals are all switched off, so each page shows
                // only the bars and the fit.
                his2d.GraphType = TypeOfHistogram.HISTOGRAM_2D_ONE_VARIABLE_PER_PAGE__ONE_PAGE_PER_column;
                his2d.FitType = TypeOfHistogramFit.HISTOGRAM_2D_NORMAL_FUNCTION;
                his2d.ShowingType = TypeOfHistogramShowing.BY_COUNTS_AND_PERCENTAGES;
                his2d.BreakBetweenColumns = true;
                his2d.ShowPercentages = false;
                his2d.ShowCounts = false;
                // Using the same Y range on every page keeps the bar heights comparable across the
                // variables in one call.
                his2d.YAxisOption = HistogramYAxisOption.SAME_RANGE_FOR_ALL_OUTPUT_PAGES;
                his2d.DisplayDescriptiveStatistics = false;
                his2d.DisplayKolmogorovSmirnovTest = false;
                his2d.DisplayShapiroWilkTest = false;
                his2d.DisplayTotalCount = false;
                his2d.Pareto = false;

                // Interval categorization stays off here, while get_Histograms switches it on for
                // the same analysis type.
                his2d.Intervals.EnableCategory = false;
                his2d.Intervals.CategoryType = TypeOfCategory.USER_REMOVABLE;
                his2d.Intervals.AutoCategory = true;

                his2d.CategoryOne.EnableCategory = false;

                his2d.CategoryTwo.EnableCategory = false;

                // The default title is requested here, and the top title is stripped from each
                // graph after it is produced.
                his2d.Options.DisplayDefaultTitle = true;
                his2d.Options.TitlePosition = PositionOfTitle.BEFORE_GRAPH;
                his2d.Options.Title = "";
                his2d.Options.DisplayDefaultFootnote = false;
                his2d.Options.Footnote = "";
                his2d.Options.DisplayCaseLabels = CaseLabelType.CASE_NUMBERS_AND_NAMES;
                his2d.Options.DisplayCaseLabelsOnOff = false;
                // Case labels are pointed at the same variable list, but DisplayCaseLabelsOnOff is
                // false, so they are not shown.
                his2d.Options.CaseLabelsVariable = selvars;
                
                his2d.Options.DisplayTextValuesAsAxisValues = true;
                his2d.Options.CoordinateSystem = PlotCoordinate.SIMPLE_2D;
                his2d.Options.XYAxisPosition = PlotOrientation.HORIZONTAL;
                his2d.Options.DisplayFitExpressionInTitle = FitExpressionOption.DO_NOT_SHOW_FIT_EXPRESSION;
                his2d.Options.PolynomialOrder = PolynomialOrderType.LINEAR;
                his2d.Options.LogBase = LogOption.NATURAL_LOG_E;
                his2d.Options.DisplayProgressBar = true;
                // Random sampling is off and the method is ALL_CASES, so the subset size of 1 does
                // not restrict the data.
                his2d.Options.RandomSampling = false;
                his2d.Options.RandomSamplingMethod = MethodOfSubSampling.ALL_CASES;
                his2d.Options.RandomSamplingSubsetSize = 1;
                his2d.Options.set_AxisType(ScaleAxis.X_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.Y_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.Z_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.R_AXIS, ScaleType.LINEAR);
                // No auto-update, one-pass creation and no refresh from the dialog mean the
                // produced graphs are not tied to later edits of the source spreadsheet.
                his2d.Options.AutoUpdateType = TypeOfGraphAutoUpdate.NO_UPDATING;
                his2d.Options.SpreadSheetUpdateMethod = SpreadsheetAutoUpdateMethod.ONLY_CREATE_ONE_SINGLE_PASS;
                his2d.Options.UpdateFromDialogWhenDataChanged = false;
                his2d.Options.AttachLargeData = false;
                // Selection conditions are taken from the dialog definitions and then disabled, so
                // no case filter applies.
                oAnalysis.SelectionConditionSource = SelectionConditionSource.SELECTED_IN_DIALOG_DEFINITIONS;
                oAnalysis.SelectionCondition.Enabled = false;

                // No Run call is made; the graphs come from reading the Graphs property, and a
                // null collection adds nothing.
                StaDocuments oGraphDocs = (StaDocuments)his2d.Graphs;
                if (oGraphDocs != null)
                {
                    // Statistica collections are indexed from 1, so the loop runs from 1 to Count
                    // inclusive.
                    for (int i = 1; i <= oGraphDocs.Count; i++)
                    {
                        Graph oGraph = (Graph)oGraphDocs[i];
                        // The top title is removed before the graph is handed to the caller.
                        oGraph.Titles.Remove(GraphTitle.GT_TOP);
                        oDocs.Add(oGraph);
                    }
                }
            }
            catch (Exception e)
            {
                // The new Exception keeps only the message text, so the original exception type is
                // not passed on.
                throw new Exception(e.Message);
            }
            finally
            {
                // The analysis is closed only while its dialog is still the Histogram2D. Setting
                // oAnalysis to null clears only this local variable.
                if (oAnalysis != null && oAnalysis.Dialog != null && oAnalysis.Dialog is Histogram2D)
                {
                    oAnalysis.Close();
                    oAnalysis = null;
                }
            }       
        }

        /// <summary>
        /// Produces histograms of the categorical variables in m_sSelCatVarsForGraphs from
        /// m_ssInput and appends them to oDocs without changing their titles.
        /// </summary>
        private void get_Histograms(ref StaDocCollection oDocs)
        {
            Analysis oAnalysis = null;
            try
            {
                // obtain histograms with counts
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STAMULTIPLE_HISTOGRAM_2D, m_ssInput);
                var his2d = (Histogram2D)oAnalysis.Dialog;
                his2d.set_Variables(m_sSelCatVarsForGraphs);
                his2d.GraphType = TypeOfHistogram.HISTOGRAM_2D_ONE_VARIABLE_PER_PAGE__ONE_PAGE_PER_column;
                his2d.FitType = TypeOfHistogramFit.HISTOGRAM_2D_NORMAL_FUNCTION;
                his2d.ShowingType = TypeOfHistogramShowing.BY_COUNTS_AND_PERCENTAGES;
                his2d.BreakBetweenColumns = true;
                his2d.ShowPercentages = false;
                his2d.ShowCounts = false;
                his2d.YAxisOption = HistogramYAxisOption.SAME_RANGE_FOR_ALL_OUTPUT_PAGES;
                his2d.DisplayDescriptiveStatistics = false;
                his2d.DisplayKolmogorovSmirnovTest = false;
                his2d.DisplayShapiroWilkTest = false;
                his2d.DisplayTotalCount = false;
                his2d.Pareto = false;

                // Interval categorization is enabled here, with automatic categories, unlike
                // get_MultipleHistograms.
                his2d.Intervals.EnableCategory = true;
                his2d.Intervals.CategoryType = TypeOfCategory.USER_REMOVABLE;
                his2d.Intervals.AutoCategory = true;

                his2d.CategoryOne.EnableCategory = false;

                his2d.CategoryTwo.EnableCategory = false;

                his2d.Options.DisplayDefaultTitle = true;
                his2d.Options.TitlePosition = PositionOfTitle.BEFORE_GRAPH;
                his2d.Options.Title = "";
                his2d.Options.DisplayDefaultFootnote = false;
                his2d.Options.DisplayCaseLabels = CaseLabelType.CASE_NUMBERS_AND_NAMES;
                his2d.Options.DisplayCaseLabelsOnOff = false;

                his2d.Options.DisplayTextValuesAsAxisValues = true;
                his2d.Options.CoordinateSystem = PlotCoordinate.SIMPLE_2D;
                his2d.Options.XYAxisPosition = PlotOrientation.HORIZONTAL;
                his2d.Options.DisplayFitExpressionInTitle = FitExpressionOption.DO_NOT_SHOW_FIT_EXPRESSION;
                his2d.Options.PolynomialOrder = PolynomialOrderType.LINEAR;
                his2d.Options.LogBase = LogOption.NATURAL_LOG_E;
                his2d.Options.DisplayProgressBar = true;
                his2d.Options.RandomSampling = false;
                his2d.Options.RandomSamplingMethod = MethodOfSubSampling.ALL_CASES;
                his2d.Options.RandomSamplingSubsetSize = 1;
                his2d.Options.set_AxisType(ScaleAxis.X_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.Y_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.Z_AXIS, ScaleType.LINEAR);
                his2d.Options.set_AxisType(ScaleAxis.R_AXIS, ScaleType.LINEAR);
                his2d.Options.AutoUpdateType = TypeOfGraphAutoUpdate.NO_UPDATING;
                his2d.Options.SpreadSheetUpdateMethod = SpreadsheetAutoUpdateMethod.ONLY_CREATE_ONE_SINGLE_PASS;
                his2d.Options.UpdateFromDialogWhenDataChanged = false;
                his2d.Options.AttachLargeData = false;
                oAnalysis.SelectionConditionSource = SelectionConditionSource.SELECTED_IN_DIALOG_DEFINITIONS;
                oAnalysis.SelectionCondition.Enabled = false;

                // Each variable contributes one page, as set by GraphType above.
                StaDocuments oGraphDocs;

                oGraphDocs = (StaDocuments)his2d.Graphs;
                if (oGraphDocs != null)
                {
                    for (int i = 1; i <= oGraphDocs.Count; i++)
                    {
                        // The as-cast yields null for an item that is not a Graph, and that null
                        // is still added to oDocs.
                        var oGraph = oGraphDocs[i] as Graph;
                        oDocs.Add(oGraph);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Same cleanup as get_MultipleHistograms: the analysis is closed only while its
                // dialog is a Histogram2D.
                if (oAnalysis != null && oAnalysis.Dialog != null && oAnalysis.Dialog is Histogram2D)
                {
                    oAnalysis.Close();
                    oAnalysis = null;
                }
            }
        }

        /// <summary>
        /// Produces frequency-table spreadsheets for the variables in m_iCatVars on m_ssInput,
        /// shortens each sheet's name and header, and appends the sheets to oDocs.
        /// </summary>
        private void get_FrequencyTables(ref StaDocCollection oDocs)
        {
            Analysis oAnalysis = null;
            try
            {
                string variables = "";

                // generate frequency tables
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STABASIC_STATISTICS, m_ssInput);
                ((BasStartup)oAnalysis.Dialog).Statistics = BasicStatisticsConstants.BST_FREQUENCY_TABLES;
                // Run moves from the startup dialog to the frequency-table dialog, which the casts
                // below depend on. Setting the variables before Run would target the wrong dialog.
                oAnalysis.Run();
                // fill fields in the dialog box and click Summary button
                BasFrequencyTables oBasFT;
                oBasFT = (BasFrequencyTables)oAnalysis.Dialog;
                oBasFT = (BasFrequencyTables)oAnalysis.Dialog;
                // Every entry is preceded by a space, so entries 3 and 7 give " 3 7". An empty
                // m_iCatVars leaves the string empty.
                for (var i = 0; i < m_iCatVars.Count; i++)
                {
                    variables = variables + " ";
                    variables = variables + m_iCatVars[i];
                }
                oBasFT.set_Variables(variables);

                // These options are integer flags, 1 for on and 0 for off. Tables list all
                // distinct values, including text values, and add cumulative counts, percentages
                // and cumulative percentages.
                oBasFT.AllDistinctValues = 1;
                oBasFT.AllDistinctValuesWithTextValues = 1;
                // The interval counts, step size and start value are set even though the
                // all-distinct-values flag above is on.
                oBasFT.ValueNoOfExactIntervals = 10;
                oBasFT.ValueNeatIntervalsAppNo = 10;
                oBasFT.ValueStepSize = 1;
                oBasFT.ValueStartingFrom = 0;
                oBasFT.StartingAtMinimum = 1;
                oBasFT.IntegerCategoriesWithTextValues = 1;
                // Pairwise deletion lets each variable's table use all of its own non-missing
                // cases. MissingData 0 turns off the missing-data row.
                oBasFT.PairwiseDeletionOfMD = 1;
                oBasFT.CumulativeFrequencies = 1;
                oBasFT.PercentagesRelativeFrequencies = 1;
                oBasFT.CumulativePercentages = 1;
                oBasFT.MinusCumulativePercentages = 0;
                oBasFT.LogitTransformedProportions = 0;
                oBasFT.ProbitTransformedProportions = 0;
                oBasFT.MissingData = 0;
                // Kolmogorov-Smirnov with known mean and standard deviation, and Lilliefors, are
                // switched on here; Shapiro-Wilk is off.
                oBasFT.KSTestMeanStddvKnown = 1;
                oBasFT.LillieforsTest = 1;
                oBasFT.ShapiroWilkWTest = 0;

                // Reading Summary produces the result spreadsheets; a null collection adds
                // nothing.
                var oFreqSummary = (StaDocuments)oBasFT.Summary;
                if (oFreqSummary != null)
                {
                    for (int i = 1; i <= oFreqSummary.Count; i++)
                    {
                        Spreadsheet ss = (Spreadsheet)oFreqSummary[i];

                        // Logging for the sheet is suspended while it is renamed and resumed
                        // before the sheet is added.
                        var suspendLogging = new SuspendLogging(ss, "Creating result spreadsheet");
                        string strss = Convert.ToString(ss.Name);
                        // An empty or missing name skips the renaming and keeps the sheet as
                        // produced.
                        if (!string.IsNullOrEmpty(strss))
                        {
                            // Renaming needs both an '=' and either ") (" or "\" (" past the first
                            // character. If the first marker is absent, the second is tried.
                            int intequalsign = strss.IndexOf('=');
                            int intobracket = strss.IndexOf(") (");
                            if (intobracket == -1)
                            {
                                intobracket = strss.IndexOf("\" (");
                            }
                            if (intequalsign > 0 && intobracket > 0)
                            {
                                // The result keeps the text before the two characters that precede
                                // '=' and everything from just after the marker's first character.
                                // For example, "Tab: X=A) (Y)" has '=' at 6 and ") (" at 8, so
                                // "Tab:" plus " (Y)" gives "Tab: (Y)".
                                string strbegss = strss.Substring(0, intequalsign - 2);
                                string strendss = strss.Substring(intobracket + 1);
                                strss = strbegss + strendss;
                                ss.Name = strss;  // We assume the Statistica object exists at this time
                                // The header is set to the same shortened text as the name.
                                ss.Header.Value = strss;  // We assume the Statistica object exists at this time
                            }
                        }

                        suspendLogging.ResumeLogging();
                        oDocs.Add(ss);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                // Results dialogs are stepped back with GoBack to the startup dialog first. The
                // analysis is closed only once its dialog is BasStartup.
                if (oAnalysis != null && oAnalysis.Dialog != null)
                {
                    if (oAnalysis.Dialog is BasFrequencyTables) oAnalysis.GoBack();
                    if (oAnalysis.Dialog is BasStartup)
                    {
                        oAnalysis.Close();
                        oAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Produces a normal probability plot for each continuous variable in
        /// m_sSelContVarsForGraphs on m_ssInput and appends the graphs to oDocs.
        /// </summary>
        private void get_NormalProbabilityPlot(ref StaDocCollection oDocs)
        {
            Analysis oAnalysis = null;
            try
            {
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STAPROBABILITY_PLOTS, m_ssInput);
                ProbabilityPlot oPP = (ProbabilityPlot)oAnalysis.Dialog;
                oPP.set_Variables(m_sSelContVarsForGraphs);
                // Plots are separate rather than overlaid, and Shapiro-Wilk is not shown on them.
                oPP.GraphType = TypeProbabilityPlot.GTPP_NORMAL_PROBABILITY_PLOT;
                oPP.DisplayShapiroWilkTest = false;
                oPP.Overlaid = false;
                oPP.NoAvgRanks = false;
                oPP.CategoryOne.EnableCategory = false;
                oPP.CategoryTwo.EnableCategory = false;
                oPP.Options.DisplayDefaultTitle = true;
                oPP.Options.TitlePosition = PositionOfTitle.BEFORE_GRAPH;
                oPP.Options.Title = "";
                oPP.Options.DisplayDefaultFootnote = false;
                oPP.Options.DisplayCaseLabels = CaseLabelType.CASE_NUMBERS_AND_NAMES;
                oPP.Options.DisplayCaseLabelsOnOff = false;
                oPP.Options.DisplayTextValuesAsAxisValues = true;
                oPP.Options.CoordinateSystem = PlotCoordinate.SIMPLE_2D;
                oPP.Options.XYAxisPosition = PlotOrientation.HORIZONTAL;
                oPP.Options.DisplayFitExpressionInTitle = FitExpressionOption.DO_NOT_SHOW_FIT_EXPRESSION;
                oPP.Options.PolynomialOrder = PolynomialOrderType.LINEAR;
                oPP.Options.LogBase = LogOption.NATURAL_LOG_E;
                // The progress bar is off for this analysis, while the histogram methods turn it
                // on.
                oPP.Options.DisplayProgressBar = false;
                oPP.Options.RandomSampling = false;
                oPP.Options.RandomSamplingMethod = MethodOfSubSampling.ALL_CASES;
                oPP.Options.RandomSamplingSubsetSize = 1;
                oPP.Options.set_AxisType(ScaleAxis.X_AXIS, ScaleType.LINEAR);
                oPP.Options.set_AxisType(ScaleAxis.Y_AXIS, ScaleType.LINEAR);
                oPP.Options.set_AxisType(ScaleAxis.Z_AXIS, ScaleType.LINEAR);
                oPP.Options.set_AxisType(ScaleAxis.R_AXIS, ScaleType.LINEAR);
                oPP.Options.AutoUpdateType = TypeOfGraphAutoUpdate.NO_UPDATING;
                oPP.Options.SpreadSheetUpdateMethod = SpreadsheetAutoUpdateMethod.ONLY_CREATE_ONE_SINGLE_PASS;
                oPP.Options.UpdateFromDialogWhenDataChanged = false;
                oPP.Options.AttachLargeData = false;
                oAnalysis.SelectionConditionSource = SelectionConditionSource.SELECTED_IN_DIALOG_DEFINITIONS;
                oAnalysis.SelectionCondition.Enabled = false;

                // As with the histograms, the graphs are obtained by reading Graphs, with no
                // separate Run call.
                StaDocuments oGraphDocs = (StaDocuments)oPP.Graphs;
                for (int i = 1; i <= oGraphDocs.Count; i++)
                {
                    var oGraph = (Graph)oGraphDocs[i];
                    oDocs.Add(oGraph);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The analysis is closed only while its dialog is still the ProbabilityPlot.
                if (oAnalysis != null && oAnalysis.Dialog != null && oAnalysis.Dialog is ProbabilityPlot)
                {
                    oAnalysis.Close();
                    oAnalysis = null;
                }
            }
        }

        /// <summary>
        /// Produces descriptive-statistics graphical summary plots for m_sSelContVarsForGraphs on
        /// m_ssInput and appends them to oDocs.
        /// </summary>
        private void get_GraphicalComparativeSummaryDisplay(ref StaDocCollection oDocs)
        {
            Analysis oAnalysis = null;
            try
            {
                // get descriptive statistics
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STABASIC_STATISTICS, m_ssInput);
                ((BasStartup)oAnalysis.Dialog).Statistics = BasicStatisticsConstants.BST_DESCRIPTIVE_STATISTICS;
                // Run switches the dialog from startup to BasDescriptiveStatistics; the cast on
                // the next line needs this order.
                oAnalysis.Run();
                BasDescriptiveStatistics oBasDS = (BasDescriptiveStatistics)oAnalysis.Dialog;
                oBasDS.set_Variables(m_sSelContVarsForGraphs);
                // Casewise deletion drops every case with a missing value in any selected
                // variable, so all plots use the same cases.
                oBasDS.CasewiseDeletionOfMD = 1;
                oBasDS.PairwiseDeletionOfMD = 0;
                oBasDS.DisplayLongVariableNames = 0;
                oBasDS.ExtendedPrecisionCalculations = 0;
                oBasDS.PlotMedianQuartileRange = 0;
                oBasDS.PlotMeanSEAndSD = 0;
                // Of the plot styles, only mean with SE and 1.96 times SE is enabled.
                oBasDS.PlotMeanSE196TimesSE = 1;
                oBasDS.UserDefinedPercentiles = 0;
                // Valid N is the only statistic enabled; every other statistic and test below is
                // set to 0.
                oBasDS.ValidN = 1;
                oBasDS.PercentOfValidObservation = 0;
                oBasDS.Mean = 0;
                oBasDS.Median = 0;
                oBasDS.Mode = 0;
                oBasDS.GeometricMean = 0;
                oBasDS.HarmonicMean = 0;
                oBasDS.ConfLimitsForMeans = 0;
                oBasDS.ConfLimitsForSD = 0;
                oBasDS.TrimmedMean = 0;
                oBasDS.WinsorizedMean = 0;
                oBasDS.GrubbsTest = 0;
                oBasDS.Sum = 0;
                oBasDS.StandardDeviation = 0;
                oBasDS.CoefficientofVariation = 0;
                oBasDS.Variance = 0;
                oBasDS.StandardErrorOfMean = 0;
                oBasDS.MinimumMaximum = 0;
                oBasDS.LowerUpperQuartiles = 0;
                oBasDS.Range = 0;
                oBasDS.QuartileRange = 0;
                oBasDS.Skewness = 0;
                oBasDS.Kurtosis = 0;
                oBasDS.StandardErrorOfSkewness = 0;
                oBasDS.StandardErrorOfKurtosis = 0;
                oBasDS.UseNumberOfIntervals = 0;
                oBasDS.NumberOfIntervals = 0;
                oBasDS.NormalExpectedFrequencies = 0;
                oBasDS.KSAndLillieforsTestForNormality = 0;
                oBasDS.ShapiroWilkWTest = 0;
                // Confidence level for the means plot, in percent.
                oBasDS.ConfidenceIntervalForMeansPlot = 95;
                oBasDS.CompressedStemAndLeaf = 0;

                // Reading GraphicalSummaryPlot produces the summary graphs; a null collection adds
                // nothing.
                var graphs = (StaDocuments)oBasDS.GraphicalSummaryPlot;
                if (graphs != null)
                {
                    for (int i = 1; i <= graphs.Count; i++)
                    {
                        var oGraph = (Graph)graphs[i];
                        oDocs.Add(oGraph);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // GoBack returns to the startup dialog so that the BasStartup check can close the
                // analysis.
                if (oAnalysis != null && oAnalysis.Dialog != null)
                {
                    if (oAnalysis.Dialog is BasDescriptiveStatistics) oAnalysis.GoBack();
                    if (oAnalysis.Dialog is BasStartup)
                    {
                        oAnalysis.Close();
                        oAnalysis = null;
                    }
                }
            }
        }


        /// <summary>
        /// Same descriptive-statistics summary plots as get_GraphicalComparativeSummaryDisplay, but
        /// the spreadsheet and the variable list come from the caller instead of m_ssInput and
        /// m_sSelContVarsForGraphs.
        /// </summary>
        private void get_GraphicalComparativeSummaryDisplay2(ref StaDocCollection oDocs, ref Spreadsheet ss, string selvars)
        {
            Analysis oAnalysis = null;
            try
            {
                // get descriptive statistics
                oAnalysis = m_app.Analysis(AnalysisIdentifier.STABASIC_STATISTICS, ss);
                ((BasStartup)oAnalysis.Dialog).Statistics = BasicStatisticsConstants.BST_DESCRIPTIVE_STATISTICS;
                oAnalysis.Run();
                BasDescriptiveStatistics oBasDS = (BasDescriptiveStatistics)oAnalysis.Dialog;
                
                oBasDS.set_Variables(selvars);
                // Casewise deletion and the single enabled plot style match
                // get_GraphicalComparativeSummaryDisplay, so output from both methods is built the
                // same way.
                oBasDS.CasewiseDeletionOfMD = 1;
                oBasDS.PairwiseDeletionOfMD = 0;
                oBasDS.DisplayLongVariableNames = 0;
                oBasDS.ExtendedPrecisionCalculations = 0;
                oBasDS.PlotMedianQuartileRange = 0;
                oBasDS.PlotMeanSEAndSD = 0;
                oBasDS.PlotMeanSE196TimesSE = 1;
                oBasDS.UserDefinedPercentiles = 0;
                oBasDS.ValidN = 1;
                oBasDS.PercentOfValidObservation = 0;
                oBasDS.Mean = 0;
                oBasDS.Median = 0;
                oBasDS.Mode = 0;
                oBasDS.GeometricMean = 0;
                oBasDS.HarmonicMean = 0;
                oBasDS.ConfLimitsForMeans = 0;
                oBasDS.ConfLimitsForSD = 0;
                oBasDS.TrimmedMean = 0;
                oBasDS.WinsorizedMean = 0;
                oBasDS.GrubbsTest = 0;
                oBasDS.Sum = 0;
                oBasDS.StandardDeviation = 0;
                oBasDS.CoefficientofVariation = 0;
                oBasDS.Variance = 0;
                oBasDS.StandardErrorOfMean = 0;
                oBasDS.MinimumMaximum = 0;
                oBasDS.LowerUpperQuartiles = 0;
                oBasDS.Range = 0;
                oBasDS.QuartileRange = 0;
                oBasDS.Skewness = 0;
                oBasDS.Kurtosis = 0;
                oBasDS.StandardErrorOfSkewness = 0;
                oBasDS.StandardErrorOfKurtosis = 0;
                oBasDS.UseNumberOfIntervals = 0;
                oBasDS.NumberOfIntervals = 0;
                oBasDS.NormalExpectedFrequencies = 0;
                oBasDS.KSAndLillieforsTestForNormality = 0;
                oBasDS.ShapiroWilkWTest = 0;
                oBasDS.ConfidenceIntervalForMeansPlot = 95;
                oBasDS.CompressedStemAndLeaf = 0;

                // A null plot collection adds nothing to oDocs.
                var graphs = (StaDocuments)oBasDS.GraphicalSummaryPlot;
                if (graphs != null)
                {
                    for (int i = 1; i <= graphs.Count; i++)
                    {
                        var oGraph = (Graph)graphs[i];
                        oDocs.Add(oGraph);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Cleanup mirrors the other descriptive-statistics method: GoBack first, then
                // Close at the startup dialog.
                if (oAnalysis != null && oAnalysis.Dialog != null)
                {
                    if (oAnalysis.Dialog is BasDescriptiveStatistics) oAnalysis.GoBack();
                    if (oAnalysis.Dialog is BasStartup)
                    {
                        oAnalysis.Close();
                        oAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true or throws; it never returns false. Bounds are inclusive, so 0 and 100 both
        /// pass the percent checks.
        /// </summary>
        private bool CheckSparseOptions()
        {
            var specs = Parameters.Specifications;
            // The two missing-data percentage limits are checked whether or not sparse-category
            // flagging is on.
            if (specs.MaxMDPercentPerVariable < 0.0 || specs.MaxMDPercentPerVariable > 100.0)
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERVARIABLE, ComExceptionCodes.E_FAIL);
            }
            if (specs.MaxMDPercentPerCase < 0.0 || specs.MaxMDPercentPerCase > 100.0)
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERCASE, ComExceptionCodes.E_FAIL);
            }
            // The invariant-category and casewise-deletion thresholds are checked only when
            // FlagSparseCategories is true.
            if (specs.FlagSparseCategories)
            {
                // Both invariant types read CategoricalInvariantThreshold_Number; for Percentage
                // it must lie in 0 to 100, so 150 throws.
                if (specs.CategoricalInvariantType == DataHealthCheckSpec.CategoricalInvariantTypes.Percentage)
                {
                    if (specs.CategoricalInvariantThreshold_Number < 0.0 || specs.CategoricalInvariantThreshold_Number > 100.0)
                    {
                        throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES, ComExceptionCodes.E_FAIL);
                    }
                }
                // For Number, the upper bound is NumberOfCases; with 200 cases, a threshold of 150
                // passes and 250 throws.
                if (specs.CategoricalInvariantType == DataHealthCheckSpec.CategoricalInvariantTypes.Number)
                {
                    if (specs.CategoricalInvariantThreshold_Number < 0.0 || specs.CategoricalInvariantThreshold_Number > specs.NumberOfCases)
                    {
                        throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORNUMBEROFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES, ComExceptionCodes.E_FAIL);
                    }
                }
                // This threshold is nested inside the sparse-category branch, so it goes unchecked
                // when that flag is off.
                if (specs.HighPercentageOfCasewiseMD)
                {
                    if (specs.HighPercentageOfCasewiseMDThreshold < 0.0 || specs.HighPercentageOfCasewiseMDThreshold > 100.0)
                    {
                        throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESDELETEDWHENPERFORMINGCASEWISEDELETION, ComExceptionCodes.E_FAIL);
                    }
                }
            }
            // Reached only when every applicable threshold is within range.
            return true;
        }
        #endregion


    }
}
