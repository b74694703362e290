/*
 * Builds the health-check variable summary and gathers the descriptive numbers it shows, by
 * driving the STATISTICA Descriptive Statistics analysis and a missing-data graph from code. Each
 * analysis method follows the same cycle: open the analysis on a spreadsheet, pick Descriptive on
 * the startup dialog, Run to reach the options dialog, set every option, read the first document
 * from Summary, then back out and close in finally. get_PairWiseN and RunDescriptiveStats write
 * per-variable counts and statistics into m_lVariableSummary by row position.
 * PrepareVariableSummarySpreadsheet then turns that list into one sheet row per variable. Execute
 * checks the input and hands the run to RunDataHealthCheck.
 */
using System;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using STABasicStatistics;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        ///  Makes the Variable Summary
        /// </summary>
        private void PrepareVariableSummarySpreadsheet()
        {
            // Read once here; only ShowTypesOfDataOnVariableSummary is used, to decide whether
            // column 3 gets real data types or N/A.
            var specifications = Parameters.Specifications;

            //create Variable Summary spreadsheet
            m_ssVariableSummary = new Spreadsheet();
            // One row per selected variable and nine columns, matching the nine headers set below;
            // the loop fills rows 1, 2, 3 and on in the order of m_lVariableSummary.
            m_ssVariableSummary.SetSize(m_iNoSelVars, 9);

            //Set variable headers
            m_ssVariableSummary[1] = Resource.ID_DATAHEALTHCHECK_VARNO;
            // Column order here fixes the column numbers that set_Value uses in the loop: 1
            // number, 2 measurement type, 3 data type, 4 valid N, 5 valid percent, 6 distinct
            // values, 7 outlier count, 8 outlier percent, 9 health.
            m_ssVariableSummary[2] = Resource.ID_DATAHEALTHCHECK_VarMeasurementType;
            m_ssVariableSummary[3] = Resource.ID_DATAHEALTHCHECK_TYPESOFDATA;
            m_ssVariableSummary[4] = Resource.ID_DATAHEALTHCHECK_VALIDN;
            m_ssVariableSummary[5] = Resource.ID_DATAHEALTHCHECK_PERCN;
            m_ssVariableSummary[6] = Resource.ID_DATAHEALTHCHECK_DISTINCTVALUES;
            m_ssVariableSummary[7] = Resource.ID_DATAHEALTHCHECK_OUTLIERN;
            m_ssVariableSummary[8] = Resource.ID_DATAHEALTHCHECK_OUTLIERPERC;
            m_ssVariableSummary[9] = Resource.ID_DATAHEALTHCHECK_VARIABLEHEALTH;

            // Rows are 1-based; iRow advances once per list entry, so the Nth entry lands in row
            // N.
            int iRow = 1;
            foreach (var VarSummData in m_lVariableSummary)
            {
                // The variable name becomes the case (row) name, so each row is labelled by its
                // variable rather than by its position.
                m_ssVariableSummary.set_CaseName(iRow, VarSummData.m_sVarName);
                m_ssVariableSummary.set_Value(iRow, 1, VarSummData.m_iVarNo);

                if (VarSummData.m_MeasurementType == MeasurementType.staCategorical)
                {
                    // Any measurement type other than categorical falls to the else branch and is
                    // shown as continuous.
                    FormattedText ft = new FormattedTextClass();
                    int num = ft.CharacterCount;
                    ft.Text = Resource.ID_DATAHEALTHCHECK_CATEGORICAL;
                    int num2 = ft.CharacterCount;
                    // Selecting from the character count before the text was set to the count
                    // after it makes SelText the label just written, which is what goes into
                    // column 2.
                    ft.SetSelection(num, num2);
                    m_ssVariableSummary.set_Value(iRow, 2, ft.SelText);
                }
                else
                {
                    FormattedText ft = new FormattedTextClass();
                    int num = ft.CharacterCount;
                    ft.Text = Resource.ID_DATAHEALTHCHECK_CONTINUOUS;
                    int num2 = ft.CharacterCount;
                    ft.SetSelection(num, num2);
                    m_ssVariableSummary.set_Value(iRow, 2, ft.SelText);
                }

                // m_iPairwiseValidN is filled by get_PairWiseN; if that has not run, the default
                // value from the list entry is shown.
                m_ssVariableSummary.set_Value(iRow, 4, VarSummData.m_iPairwiseValidN);
                // Both operands are converted to double so the ratio is not cut by integer
                // division: 45 valid of 50 cases gives 90.0. With m_iNoCases at zero the double
                // division yields infinity or NaN rather than throwing.
                m_ssVariableSummary.set_Value(iRow, 5, (100.0 * Convert.ToDouble(VarSummData.m_iPairwiseValidN) / Convert.ToDouble(m_iNoCases)));

                // Only continuous variables with a zero distinct count show N/A; a categorical
                // variable with zero distinct values still shows 0.
                if (VarSummData.m_MeasurementType == MeasurementType.staContinuous && VarSummData.m_iDistinctValues == 0)
                {
                    m_ssVariableSummary.set_Value(iRow, 6, Resource.ID_DHC_NA);
                }
                else
                {
                    m_ssVariableSummary.set_Value(iRow, 6, VarSummData.m_iDistinctValues);
                }

                m_ssVariableSummary.set_Value(iRow, 7, VarSummData.m_iNoOutliers);
                // m_dPercOutliers is held as a fraction and scaled here to a percentage, so 0.04
                // is shown as 4.
                m_ssVariableSummary.set_Value(iRow, 8, (100.0 * VarSummData.m_dPercOutliers));

                string sData = "";
                // With the option off, every row shows N/A; with it on, a type not named in the
                // switch leaves the cell as an empty string.
                if (specifications.ShowTypesOfDataOnVariableSummary)
                {
                    switch (VarSummData.m_DataType)
                    {
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsIntegerValuesOnly:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsIntegerValuesOnly;
                            break;
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsOnlyFloatingPointNumbers:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsOnlyFloatingPointNumbers;
                            break;
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsOnlyMissingData:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsOnlyMissingData;
                            break;
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsTextLabelsAndNumericValues:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsTextLabelsAndNumericValues;
                            break;
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsTextLabelsOnly:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsTextLabelsOnly;
                            break;
                        case DataHealthCheckVariableSummary.TypeOfData.ContainsTextOnly:
                            sData = Resource.ID_DATAHEALTHCHECK_ContainsTextOnly;
                            break;
                    }
                }
                else
                    sData = Resource.ID_DHC_NA;

                m_ssVariableSummary.set_Value(iRow, 3, sData);

                sData = ""; //Variable health column
                // The codes follow a flag pattern read from the labels: 1 redundant, 2 invariant,
                // 4 sparse, with sums for combinations, so 5 = 4 + 1 is sparse and redundant and 7
                // is all three. 255 stands apart, and any code not listed leaves column 9 empty.
                switch (VarSummData.m_iVarRemovalReason)
                {
                    case 0:
                        sData = Resource.ID_DATAHEALTHCHECK_OK;
                        break;
                    case 1:
                        sData = Resource.ID_DATAHEALTHCHECK_Redundant;
                        break;
                    case 2:
                        sData = Resource.ID_DATAHEALTHCHECK_Invariant2;
                        break;
                    case 3:
                        sData = Resource.ID_DATAHEALTHCHECK_InvariantandRedundant;
                        break;
                    case 4:
                        sData = Resource.ID_DATAHEALTHCHECK_Sparse2;
                        break;
                    case 5:
                        sData = Resource.ID_DATAHEALTHCHECK_SparseandRedundant;
                        break;
                    case 6:
                        sData = Resource.ID_DATAHEALTHCHECK_SparseandInvariant;
                        break;
                    case 7:
                        sData = Resource.ID_DATAHEALTHCHECK_Sparse_Invariant_andRedundant;
                        break;
                    case 255:
                        sData = Resource.ID_DATAHEALTHCHECK_NotProcessedCorrelatedVarRemoved;
                        break;
                }

                m_ssVariableSummary.set_Value(iRow, 9, sData);

                // A row is coloured when it has any removal reason or when it is marked removed;
                // either condition alone is enough, and both set the same background across all
                // nine columns.
                if (VarSummData.m_iVarRemovalReason != 0)
                {
                    m_ssVariableSummary.get_CellsRange(iRow, 1, iRow, 9).Font.Background = 255;
                }
                if (VarSummData.m_bRemoved)
                {
                    m_ssVariableSummary.get_CellsRange(iRow, 1, iRow, 9).Font.Background = 255;
                }

                // The outlier and category-level helpers get the removal reason for the same row;
                // the hypothesis-test helper gets only the difference flag and the row.
                AddHealthOnOutlierforVariableSummarySpreadsheet(iRow, VarSummData.m_iVarRemovalReason);
                // Add Significance Flags
                AddHealthOnHTestandCIforVariableSummarySpreadsheet(VarSummData.m_bHTestDiff, iRow);
                AddHealthOnCatVarWithTooManyLevelsReport(VarSummData.m_MeasurementType, iRow, VarSummData.m_iVarRemovalReason);
                iRow++;
            }

            // Runs once after every row is written, so it can work on the complete sheet.
            this.AddHealthOnCorrelationLevelAndCVReport();

            m_ssVariableSummary.AutoFitVariables();
            m_ssVariableSummary.AutoFitCase();
            // Columns 3 and 9 hold the longest text labels and are fitted again after the
            // sheet-wide fit.
            m_ssVariableSummary.get_Variable(3).AutoFit();
            m_ssVariableSummary.get_Variable(9).AutoFit();

            m_ssVariableSummary.Name = Resource.ID_DATAHEALTHCHECK_VARIABLESUMMARY;
            // The key "1" names the first column, so rows end up ordered by variable number
            // whatever order the list had.
            m_ssVariableSummary.SortDataEx("1");
        }


        /// <summary>
        /// Carry out Descriptive Stats analysis on data.sta
        /// </summary>
        private void RunDescriptiveOutlierStats()
        {
            // Kept outside the try so finally can back out of and close whichever dialog the
            // analysis is on, even when a step fails.
            Analysis pAnalysis = null;
            try
            {
                // Works on m_ssOutlier, not on the input data; m_ssOutlierStats is assigned only
                // when Summary returns at least one document, otherwise it keeps its earlier
                // value.
                pAnalysis = m_app.Analysis(AnalysisIdentifier.ID_BASADV_DESCRIPTIVESTATISTICS, m_ssOutlier);
                ((BasStartup)(pAnalysis.Dialog)).Statistics = BasicStatisticsConstants.Descriptive;
                pAnalysis.Run();

                BasDescriptiveStatistics dlgOutlier = (BasDescriptiveStatistics)pAnalysis.Dialog;
                // The continuous variables are taken to be columns 1 through m_iNoCont of
                // m_ssOutlier: four of them give "1-4", and a single one gives just "1".
                if (m_iNoCont == 1)
                    dlgOutlier.set_Variables("1");
                else
                    dlgOutlier.set_Variables("1-" + Convert.ToString(m_iNoCont));
                // Pairwise deletion makes each variable's statistics use all its own non-missing
                // cases instead of only cases complete on every variable.
                dlgOutlier.CasewiseDeletionOfMD = 0;
                dlgOutlier.PairwiseDeletionOfMD = 1;

                dlgOutlier.DisplayLongVariableNames = 0;
                dlgOutlier.ExtendedPrecisionCalculations = 0;

                dlgOutlier.PlotMedianQuartileRange = 0;
                dlgOutlier.PlotMeanSEAndSD = 0;
                dlgOutlier.PlotMeanSE196TimesSE = 1;
                dlgOutlier.UserDefinedPercentiles = 0;

                // Only valid N, percent valid, mean, SD, CV, min/max, quartiles and quartile range
                // are switched on, which fixes the columns of the returned sheet.
                dlgOutlier.ValidN = 1;
                dlgOutlier.PercentOfValidObservation = 1;
                dlgOutlier.Mean = 1;
                dlgOutlier.Median = 0;
                dlgOutlier.Mode = 0;
                dlgOutlier.GeometricMean = 0;
                dlgOutlier.HarmonicMean = 0;
                dlgOutlier.ConfLimitsForMeans = 0;
                dlgOutlier.ConfLimitsForSD = 0;
                dlgOutlier.TrimmedMean = 0;
                dlgOutlier.WinsorizedMean = 0;
                dlgOutlier.GrubbsTest = 0;
                dlgOutlier.Sum = 0;
                dlgOutlier.StandardDeviation = 1;
                dlgOutlier.CoefficientofVariation = 1;
                dlgOutlier.Variance = 0;
                dlgOutlier.StandardErrorOfMean = 0;
                dlgOutlier.MinimumMaximum = 1;
                dlgOutlier.LowerUpperQuartiles = 1;
                dlgOutlier.Range = 0;
                dlgOutlier.QuartileRange = 1;
                dlgOutlier.Skewness = 0;
                dlgOutlier.Kurtosis = 0;
                dlgOutlier.StandardErrorOfSkewness = 0;
                dlgOutlier.StandardErrorOfKurtosis = 0;
                dlgOutlier.UseNumberOfIntervals = 0;
                dlgOutlier.NumberOfIntervals = 0;
                dlgOutlier.NormalExpectedFrequencies = 0;
                dlgOutlier.KSAndLillieforsTestForNormality = 0;
                dlgOutlier.ShapiroWilkWTest = 0;

                dlgOutlier.ConfidenceIntervalForMeansPlot = 95.0;
                dlgOutlier.CompressedStemAndLeaf = 0;

                StaDocuments ssDocs = (StaDocuments)dlgOutlier.Summary;
                if (ssDocs != null)
                {
                    if (ssDocs.Count > 0)
                    {
                        // Documents are indexed from 1; the first one is the descriptive
                        // statistics spreadsheet.
                        Spreadsheet ssReturned = (Spreadsheet)ssDocs[1];
                        m_ssOutlierStats = ssReturned;
                        ssDocs = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception carrying only the message, so callers see neither
                // the original exception type nor its stack trace.
                throw new Exception(e.Message);
            }
            finally
            {
                // The two checks are not exclusive: if GoBack leaves the startup dialog showing,
                // the second check closes the analysis in the same pass.
                if (pAnalysis != null && pAnalysis.Dialog != null)
                {
                    if (pAnalysis.Dialog is STABasicStatistics.BasDescriptiveStatistics)
                    {
                        pAnalysis.GoBack();
                    }
                    if (pAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        pAnalysis.Close();
                        pAnalysis = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Carry out Descriptive Stats analysis
        /// </summary>
        private bool RunDescriptiveStats(bool bCasewiseFlag)
        {
            // Returns false only when reading Summary fails, with the reason in m_sErrorMsg; any
            // other failure is rethrown as an exception.
            Analysis pAnalysis = null;
            try
            {
                pAnalysis = m_app.Analysis(AnalysisIdentifier.ID_BASADV_DESCRIPTIVESTATISTICS, m_ssInput);
                ((BasStartup)(pAnalysis.Dialog)).Statistics = BasicStatisticsConstants.Descriptive;
                pAnalysis.Run();

                BasDescriptiveStatistics dlgDesc = (BasDescriptiveStatistics)pAnalysis.Dialog;
                // Uses the continuous variable list only, so row i of the result matches the i-th
                // continuous variable.
                dlgDesc.set_Variables(m_sSelContVars);
                // The flag picks exactly one of the two deletion modes; the other is always turned
                // off.
                dlgDesc.CasewiseDeletionOfMD = bCasewiseFlag ? 1 : 0;
                dlgDesc.PairwiseDeletionOfMD = bCasewiseFlag ? 0 : 1;

                dlgDesc.DisplayLongVariableNames = 0;
                dlgDesc.ExtendedPrecisionCalculations = 0;
                dlgDesc.PlotMedianQuartileRange = 0;
                dlgDesc.PlotMeanSEAndSD = 0;
                dlgDesc.PlotMeanSE196TimesSE = 1;
                dlgDesc.UserDefinedPercentiles = 0;

                // These switches give a sheet whose columns are 1 valid N, 2 percent valid, 3
                // mean, 4 minimum, 5 maximum, 6 lower quartile, 7 upper quartile, 8 quartile
                // range, 9 SD and 10 CV; the reads below depend on that order.
                dlgDesc.ValidN = 1;
                dlgDesc.PercentOfValidObservation = 1;
                dlgDesc.Mean = 1;
                dlgDesc.Median = 0;
                dlgDesc.Mode = 0;
                dlgDesc.GeometricMean = 0;
                dlgDesc.HarmonicMean = 0;
                dlgDesc.ConfLimitsForMeans = 0;
                dlgDesc.ConfLimitsForSD = 0;
                dlgDesc.TrimmedMean = 0;
                dlgDesc.WinsorizedMean = 0;
                dlgDesc.GrubbsTest = 0;
                dlgDesc.Sum = 0;
                dlgDesc.StandardDeviation = 1;
                dlgDesc.CoefficientofVariation = 1;
                dlgDesc.Variance = 0;
                dlgDesc.StandardErrorOfMean = 0;
                dlgDesc.MinimumMaximum = 1;
                dlgDesc.LowerUpperQuartiles = 1;
                dlgDesc.Range = 0;
                dlgDesc.QuartileRange = 1;
                dlgDesc.Skewness = 0;
                dlgDesc.Kurtosis = 0;
                dlgDesc.StandardErrorOfSkewness = 0;
                dlgDesc.StandardErrorOfKurtosis = 0;
                dlgDesc.UseNumberOfIntervals = 0;
                dlgDesc.NumberOfIntervals = 0;
                dlgDesc.NormalExpectedFrequencies = 0;
                dlgDesc.KSAndLillieforsTestForNormality = 0;
                dlgDesc.ShapiroWilkWTest = 0;

                dlgDesc.ConfidenceIntervalForMeansPlot = 95.0;
                dlgDesc.CompressedStemAndLeaf = 0;

                StaDocuments ssDocs = null;
                try
                {
                    // A failure while computing the summary is reported through the return value
                    // instead of an exception, so the caller can show m_sErrorMsg.
                    ssDocs = (StaDocuments)dlgDesc.Summary;
                }
                catch (Exception ex)
                {
                    ssDocs = null;
                    m_sErrorMsg = Resource.ID_DataHealthCheck_GenericFailedToCompleteAnalysis + "\n" + ex.Message;
                    return false;
                }

                if (ssDocs != null)
                {
                    if (ssDocs.Count > 0)
                    {
                        Spreadsheet ssReturned = (Spreadsheet)ssDocs[1];
                        if (bCasewiseFlag)
                        {
                            // The casewise sheet is only renamed and kept; the variable list is
                            // filled from the pairwise run alone.
                            ssReturned.Name = ssReturned.Name + "_" + Resource.ID_DATAHEALTHCHECK_CASEWISEDESCRIPTIVETITLE;
                            m_ssBasicStats_casewise = ssReturned;
                        }
                        else
                        {
                            ssReturned.Name = ssReturned.Name + "_" + Resource.ID_DATAHEALTHCHECK_PAIRWISEDESCRIPTIVETITLE;
                            // Row i + 1 is written into m_lVariableSummary[i], so the list must
                            // hold at least as many entries as the sheet has rows, in the same
                            // order as m_sSelContVars; a shorter list throws when indexed.
                            for (int i = 0; i < ssReturned.NumberOfCases; i++)
                            {
                                // Missing percent is the complement of percent valid: 92.5 percent
                                // valid gives 7.5 percent missing.
                                m_lVariableSummary[i].m_dPercMissing = 100.0 - ssReturned.get_Value(i + 1, 2);
                                m_lVariableSummary[i].m_dMin = ssReturned.get_Value(i + 1, 4);
                                m_lVariableSummary[i].m_dMax = ssReturned.get_Value(i + 1, 5);
                                m_lVariableSummary[i].m_dMean = ssReturned.get_Value(i + 1, 3);
                                m_lVariableSummary[i].m_dSD = ssReturned.get_Value(i + 1, 9);
                                m_lVariableSummary[i].m_dCV = ssReturned.get_Value(i + 1, 10);
                                m_lVariableSummary[i].m_dQ25 = ssReturned.get_Value(i + 1, 6);
                                m_lVariableSummary[i].m_dQ75 = ssReturned.get_Value(i + 1, 7);
                                m_lVariableSummary[i].m_dIQR = ssReturned.get_Value(i + 1, 8);
                                // Variance is derived from SD rather than requested from the
                                // analysis: an SD of 3 gives 9.
                                m_lVariableSummary[i].m_dVariance = System.Math.Pow(m_lVariableSummary[i].m_dSD, 2);
                            }
                            m_ssBasicStats_pairwise = ssReturned;
                        }
                        ssDocs = null;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (pAnalysis != null && pAnalysis.Dialog != null)
                {
                    if (pAnalysis.Dialog is STABasicStatistics.BasDescriptiveStatistics)
                    {
                        pAnalysis.GoBack();
                    }
                    if (pAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        pAnalysis.Close();
                        pAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the cases that have no missing value in any selected variable; with casewise
        /// deletion every variable gets that same count, so row 1, column 1 is enough. For example,
        /// 100 cases where 12 miss at least one value give 88. Returns 0 when the analysis yields
        /// no document.
        /// </summary>
        private double get_CaseWiseN()
        {
            Analysis pAnalysis = null;
            try
            {
                pAnalysis = m_app.Analysis(AnalysisIdentifier.ID_BASADV_DESCRIPTIVESTATISTICS, m_ssInput);
                ((BasStartup)(pAnalysis.Dialog)).Statistics = BasicStatisticsConstants.Descriptive;
                pAnalysis.Run();

                BasDescriptiveStatistics dlgDesc = (BasDescriptiveStatistics)pAnalysis.Dialog;
                // Uses all selected variables, not just continuous ones, so a missing value in any
                // of them drops the case.
                dlgDesc.set_Variables(m_sSelVars);
                dlgDesc.CasewiseDeletionOfMD = 1;
                dlgDesc.PairwiseDeletionOfMD = 0;

                dlgDesc.DisplayLongVariableNames = 0;
                dlgDesc.ExtendedPrecisionCalculations = 0;
                dlgDesc.PlotMedianQuartileRange = 0;
                dlgDesc.PlotMeanSEAndSD = 0;
                dlgDesc.PlotMeanSE196TimesSE = 1;
                dlgDesc.UserDefinedPercentiles = 0;

                dlgDesc.ValidN = 1;
                // Only valid N is requested, so column 1 of the result is that count.
                dlgDesc.PercentOfValidObservation = 0;
                dlgDesc.Mean = 0;
                dlgDesc.Median = 0;
                dlgDesc.Mode = 0;
                dlgDesc.GeometricMean = 0;
                dlgDesc.HarmonicMean = 0;
                dlgDesc.ConfLimitsForMeans = 0;
                dlgDesc.ConfLimitsForSD = 0;
                dlgDesc.TrimmedMean = 0;
                dlgDesc.WinsorizedMean = 0;
                dlgDesc.GrubbsTest = 0;
                dlgDesc.Sum = 0;
                dlgDesc.StandardDeviation = 0;
                dlgDesc.CoefficientofVariation = 0;
                dlgDesc.Variance = 0;
                dlgDesc.StandardErrorOfMean = 0;
                dlgDesc.MinimumMaximum = 0;
                dlgDesc.LowerUpperQuartiles = 0;
                dlgDesc.Range = 0;
                dlgDesc.QuartileRange = 0;
                dlgDesc.Skewness = 0;
                dlgDesc.Kurtosis = 0;
                dlgDesc.StandardErrorOfSkewness = 0;
                dlgDesc.StandardErrorOfKurtosis = 0;
                dlgDesc.UseNumberOfIntervals = 0;
                dlgDesc.NumberOfIntervals = 0;
                dlgDesc.NormalExpectedFrequencies = 0;
                dlgDesc.KSAndLillieforsTestForNormality = 0;
                dlgDesc.ShapiroWilkWTest = 0;

                dlgDesc.ConfidenceIntervalForMeansPlot = 95.0;
                dlgDesc.CompressedStemAndLeaf = 0;

                StaDocuments ssDocs = (StaDocuments)dlgDesc.Summary;
                double dNoCases = 0;
                if (ssDocs != null)
                {
                    if (ssDocs.Count > 0)
                    {
                        Spreadsheet ssReturned = (Spreadsheet)ssDocs[1];
                        ssDocs = null;
                        dNoCases = ssReturned.get_Value(1, 1);
                    }
                }
                return dNoCases;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (pAnalysis != null && pAnalysis.Dialog != null)
                {
                    if (pAnalysis.Dialog is STABasicStatistics.BasDescriptiveStatistics)
                    {
                        pAnalysis.GoBack();
                    }
                    if (pAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        pAnalysis.Close();
                        pAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Stores each variable's own count of non-missing cases into m_iPairwiseValidN, matching
        /// sheet row i + 1 to list entry i, as RunDescriptiveStats does; the list must be at least
        /// as long as the sheet and in m_sSelVars order.
        /// </summary>
        private void get_PairWiseN()
        {
            Analysis pAnalysis = null;
            try
            {
                pAnalysis = m_app.Analysis(AnalysisIdentifier.ID_BASADV_DESCRIPTIVESTATISTICS, m_ssInput);
                ((BasStartup)(pAnalysis.Dialog)).Statistics = BasicStatisticsConstants.Descriptive;
                pAnalysis.Run();

                BasDescriptiveStatistics dlgDesc = (BasDescriptiveStatistics)pAnalysis.Dialog;
                dlgDesc.set_Variables(m_sSelVars);
                dlgDesc.CasewiseDeletionOfMD = 0;
                dlgDesc.PairwiseDeletionOfMD = 1;

                dlgDesc.DisplayLongVariableNames = 0;
                dlgDesc.ExtendedPrecisionCalculations = 0;
                dlgDesc.PlotMedianQuartileRange = 0;
                dlgDesc.PlotMeanSEAndSD = 0;
                dlgDesc.PlotMeanSE196TimesSE = 1;
                dlgDesc.UserDefinedPercentiles = 0;

                dlgDesc.ValidN = 1;
                dlgDesc.PercentOfValidObservation = 0;
                dlgDesc.Mean = 0;
                dlgDesc.Median = 0;
                dlgDesc.Mode = 0;
                dlgDesc.GeometricMean = 0;
                dlgDesc.HarmonicMean = 0;
                dlgDesc.ConfLimitsForMeans = 0;
                dlgDesc.ConfLimitsForSD = 0;
                dlgDesc.TrimmedMean = 0;
                dlgDesc.WinsorizedMean = 0;
                dlgDesc.GrubbsTest = 0;
                dlgDesc.Sum = 0;
                dlgDesc.StandardDeviation = 0;
                dlgDesc.CoefficientofVariation = 0;
                dlgDesc.Variance = 0;
                dlgDesc.StandardErrorOfMean = 0;
                dlgDesc.MinimumMaximum = 0;
                dlgDesc.LowerUpperQuartiles = 0;
                dlgDesc.Range = 0;
                dlgDesc.QuartileRange = 0;
                dlgDesc.Skewness = 0;
                dlgDesc.Kurtosis = 0;
                dlgDesc.StandardErrorOfSkewness = 0;
                dlgDesc.StandardErrorOfKurtosis = 0;
                dlgDesc.UseNumberOfIntervals = 0;
                dlgDesc.NumberOfIntervals = 0;
                dlgDesc.NormalExpectedFrequencies = 0;
                dlgDesc.KSAndLillieforsTestForNormality = 0;
                dlgDesc.ShapiroWilkWTest = 0;

                dlgDesc.ConfidenceIntervalForMeansPlot = 95.0;
                dlgDesc.CompressedStemAndLeaf = 0;

                StaDocuments ssDocs = (StaDocuments)dlgDesc.Summary;
                if (ssDocs != null)
                {
                    if (ssDocs.Count > 0)
                    {
                        Spreadsheet ssReturned = (Spreadsheet)ssDocs[1];
                        for (int i = 0; i < ssReturned.NumberOfCases; i++)
                        {
                            // The sheet returns a double; Convert.ToInt32 rounds it to the nearest
                            // integer.
                            m_lVariableSummary[i].m_iPairwiseValidN = Convert.ToInt32((ssReturned.get_Value(i + 1, 1)));
                        }

                        ssDocs = null;
                        ssReturned = null;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (pAnalysis != null && pAnalysis.Dialog != null)
                {
                    if (pAnalysis.Dialog is STABasicStatistics.BasDescriptiveStatistics)
                    {
                        pAnalysis.GoBack();
                    }
                    if (pAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        pAnalysis.Close();
                        pAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Displays missing data plot
        /// </summary>
        private bool PlotMissingData()
        {
            // Returns true whenever the graph is built; any failure is rethrown as an exception
            // instead of returning false.
            global::STATISTICA.Analysis pAnalysis = null;

            try
            {
                pAnalysis = m_app.Analysis(AnalysisIdentifier.ID_BASGRAPH_MISSINGDATARANGEPLOT, m_ssInput);

                global::STATISTICA.MissingDataRangePlot pMDplot = (global::STATISTICA.MissingDataRangePlot)pAnalysis.Dialog;
                pMDplot.Variables = m_sSelVars;
                // The XY missing-data form marks where values are missing across cases and
                // variables; the category split is turned off so one graph covers all selected
                // variables.
                pMDplot.GraphType = TypeOfMissingDataAndRangePlot.XYMissing;
                pMDplot.CategoryOne.EnableCategory = false;

                pMDplot.Options.DisplayDefaultTitle = true;
                pMDplot.Options.TitlePosition = PositionOfTitle.staSouth;
                pMDplot.Options.Title = "";
                pMDplot.Options.DisplayDefaultFootnote = false;
                pMDplot.Options.Footnote = "";
                pMDplot.Options.DisplayCaseLabels = CaseLabelType.staFirstLinkedVar;
                pMDplot.Options.DisplayCaseLabelsOnOff = false;
                pMDplot.Options.DisplayTextValuesAsAxisValues = true;
                pMDplot.Options.CoordinateSystem = PlotCoordinate.staRectangular;
                pMDplot.Options.XYAxisPosition = PlotOrientation.staVertical;
                pMDplot.Options.DisplayFitExpressionInTitle = FitExpressionOption.staPlotVarLabelAndFitExpression;
                pMDplot.Options.PolynomialOrder = PolynomialOrderType.staLinear;
                pMDplot.Options.LogBase = LogOption.staBase10;

                pMDplot.Options.DisplayProgressBar = false;

                //Set RandomSampling 
                if (pMDplot.CategoryOne.ButtonPanels)
                {
                    pMDplot.CategoryOne.ComputeChartOnRange = true;
                    pMDplot.Options.RandomSampling = false;
                    pMDplot.Options.RandomSamplingMethod = MethodOfSubSampling.staIndices;
                    pMDplot.Options.RandomSamplingSubsetSize = 1;
                }

                pMDplot.Options.set_AxisType(ScaleAxis.staCategoryAxis, ScaleType.staLinear);
                pMDplot.Options.set_AxisType(ScaleAxis.staVerticalAxis, ScaleType.staLinear);
                if (pMDplot.Options.CoordinateSystem == PlotCoordinate.staPolar)
                    pMDplot.Options.set_AxisType(ScaleAxis.staMagnitudeAxis, ScaleType.staLinear);
                pMDplot.Options.set_AxisType(ScaleAxis.staHistogramAxis, ScaleType.staLinear);

                pMDplot.Options.AutoUpdateType = TypeOfGraphAutoUpdate.staAutoUpdateOnReanalysis;
                pMDplot.Options.DisplayGraphIndicator = 0;
                pMDplot.Options.SpreadSheetUpdateMethod = SpreadsheetAutoUpdateMethod.staAddNewSheet;
                pMDplot.Options.UpdateFromDialogWhenDataChanged = false;
                pMDplot.Options.AttachLargeData = false;

                //Apply graph options to make it look better
                SolteNor.Graph pPlotGraph = (SolteNor.Graph)((StaDocuments)pMDplot.Graphs)[1];
                SolteNor.Layout2D pLayout2D = (SolteNor.Layout2D)pPlotGraph.GraphObject.Content;

                pLayout2D.Background.Color.Color = Utilities.GetInputLegacyColor();
                pLayout2D.Plots[1].Marker.ForegroundColor.Color = Utilities.GetWarningLegacyColor();
                // Missing cells are drawn as size 7 X markers in the warning colour over the input
                // background colour.
                pLayout2D.Plots[1].Marker.Type.value = SolteNor.MarkerTypes.staX;
                pLayout2D.Plots[1].Marker.Size.value = 7;

                //Remove old titles
                for (int i = pPlotGraph.Titles.Count; i >= 1; i--)
                {
                    pPlotGraph.Titles.Remove(i);
                }

                //Add new title
                pPlotGraph.Titles.Add(SolteNor.TitleType.staTitleMain, Resource.ID_DATAHEALTHCHECK_Missingdataplot);
                m_MDplot = pPlotGraph;
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                // Only the analysis is closed; the graph object was already taken and stays in
                // m_MDplot.
                if (pAnalysis != null && pAnalysis.Dialog != null && pAnalysis.Dialog is global::STATISTICA.MissingDataRangePlot)
                {
                    pAnalysis.Close();
                    pAnalysis = null;
                }
            }
        }


        /// <summary>
        /// Executes the node
        /// </summary>
        /// <param name="DataMiner">The DataMinerInterop for accessing the data miner</param>
        /// <param name="pThisNode">The DataMiner node object for this node</param>
        /// <param name="inputDescriptorArray">An array of data to process</param>
        /// <param name="pResultsDocs">the collection of spreadsheets and other output to be displayed in the output place</param>
        /// <param name="ppOutputData">An array of data to send downstream to the next node in the network</param>
        public void Execute(DataHealthCheck dhc, IDMNodeHelper DataMiner, DataMinerNode pThisNode,
                                                        object inputDescriptorArray, StaDocCollection pResultsDocs,
                                                        out InputDescriptor ppOutputData)
        {
            // Set at the start and cleared at the end; the early returns below leave it set to
            // dhc.
            m_DataHealthCheck = dhc;
            ppOutputData = null;

            // Anything that is not an array, including null, ends the run with nothing sent
            // downstream.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // send no data downstream
                ppOutputData = null;
                return;
            }

            InputDescriptor pInputDescriptor = null;
            // A descriptor is taken only when the array holds exactly one item; for any other
            // length pInputDescriptor stays null and is still passed on.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                //get the first array item from the array
                pInputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Returns with ppOutputData still null when the user settings do not pass.
            if (!VerifyUserInput())
                return;

            if (RunDataHealthCheck(pInputDescriptor, pResultsDocs, pThisNode))
            {

                // if we are passing anything downstream
                if (m_bDownstream)
                {
                    // The downstream sheet is wrapped for the next node and the field cleared, so
                    // a later run cannot send this run's data.
                    ppOutputData = ModelBase.GenerateDownstreamDoc(m_ssDownstream);
                    m_ssDownstream = null;
                }
                else
                {
                    ppOutputData = null;
                }
            }

            m_DataHealthCheck = null;
        }


        /// <summary>
        /// Returns true in every case, whatever the specifications hold.
        /// </summary>
        private bool CheckInvarianceOptions()
        {
            var specifications = Parameters.Specifications;
            return true;
        }

    }
}
