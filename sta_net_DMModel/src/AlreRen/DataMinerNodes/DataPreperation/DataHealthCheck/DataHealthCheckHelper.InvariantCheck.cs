/*
 * Flags near-constant variables and reports them, working on state that the rest of the partial
 * class shares: the variable summary array (continuous variables first, then categorical), the
 * category index list and counts, and two summary spreadsheets. RunInvariantCheck fills both
 * sheets. It marks continuous variables through the spreadsheet's invariant routine and delegates
 * categorical variables to a frequency-table pass. Marking a variable sets its removed flag and
 * adds 2 to its removal reason. GenerateInvariantReporting and GenerateInvariantResults read those
 * flags and sheets, so they must run after RunInvariantCheck. They write a text section and route
 * the sheets as node output.
 */
using System;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using STABasicStatistics;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        /// Runs a Basic Statistics frequency-table analysis over the categorical variables. For
        /// each variable it finds the most frequent level and compares that level's count or
        /// percentage with threshold. It writes one row per variable into the categorical summary
        /// sheet, whose size and column labels RunInvariantCheck has already set. Variables above
        /// the threshold are marked removed in the shared summary array.
        /// </summary>
        private void CheckInvariantCategoricalVariables(global::STATISTICA.StaDocCollection pResultsDocs, double threshold)
        {
            global::STATISTICA.Analysis oFreqAnalysis = null;
            try
            {
                DataHealthCheckSpec pSpecifications = Parameters.Specifications;
                string sCatVars = "";


                // The analysis starts on its startup dialog; running it with the frequency-table
                // statistic selected turns Dialog into the BasFrequencyTables object cast below.
                oFreqAnalysis = m_app.Analysis(global::STATISTICA.AnalysisIdentifier.oaBasicStatistics, m_ssInput);
                ((BasStartup)oFreqAnalysis.Dialog).Statistics = BasicStatisticsConstants.scBasFrequencyTables;
                oFreqAnalysis.Run();
                BasFrequencyTables oFreqTables = (BasFrequencyTables)oFreqAnalysis.Dialog;

                // Builds a variable list such as " 3 7 9", one space before each category index,
                // as the frequency dialog takes variables as a single string.
                for (int i = 0; i < m_iCatVars.Count; i++)
                {
                    sCatVars = sCatVars + " ";
                    sCatVars = sCatVars + m_iCatVars[i];
                }

                oFreqTables.set_Variables(sCatVars);

                oFreqTables.AllDistinctValues = 1;
                oFreqTables.AllDistinctValuesWithTextValues = 1;
                oFreqTables.ValueNoOfExactIntervals = 10;
                oFreqTables.ValueNeatIntervalsAppNo = 10;
                oFreqTables.ValueStepSize = 1.0;
                oFreqTables.ValueStartingFrom = 0.0;
                oFreqTables.StartingAtMinimum = 1;
                oFreqTables.IntegerCategoriesWithTextValues = 1;
                oFreqTables.PairwiseDeletionOfMD = 1;

                oFreqTables.CumulativeFrequencies = 1;
                oFreqTables.PercentagesRelativeFrequencies = 1;
                oFreqTables.CumulativePercentages = 1;
                oFreqTables.MinusCumulativePercentages = 0;
                oFreqTables.LogitTransformedProportions = 0;
                oFreqTables.ProbitTransformedProportions = 0;
                oFreqTables.MissingData = 0;
                oFreqTables.KSTestMeanStddvKnown = 1;
                oFreqTables.LillieforsTest = 1;
                oFreqTables.ShapiroWilkWTest = 0;

                int[] vars = new int[m_iCatVars.Count];
                for (int i = 0; i < m_iCatVars.Count; i++)
                {
                    vars[i] = m_iCatVars[i];
                }
                m_DataHealthCheck.VariableIndexesToVariableNamesLocal(vars, (global::STATISTICA.InputSpreadsheet)m_ssInput, 0);

                if (pSpecifications.CategoricalInvariantType == DataHealthCheckSpec.CategoricalInvariantTypes.Threshold_Number_Of_Obs)
                {
                    // The threshold argument is the one threshold that RunInvariantCheck passes
                    // in: a number of observations in this mode, a percentage in the other.
                    m_ssInvariantSummaryCategorical.Header.Value = Resource.ID_DATAHEALTHCHECK_Invariantthresholdgreaterthan + Convert.ToString(threshold) +
                                                                                                     Resource.ID_DATAHEALTHCHECK_numberofobservations;
                }
                else
                {
                    // RunInvariantCheck passes this same spec value as threshold, so both header
                    // forms show the threshold that is actually tested.
                    m_ssInvariantSummaryCategorical.Header.Value = Resource.ID_DATAHEALTHCHECK_Invariantthresholdgreaterthan + Convert.ToString(pSpecifications.CategoricalInvariantThreshold_Number) +
                                                                                                         Resource.ID_DATAHEALTHCHECK_percentofobservations;
                }

                // Summary holds one spreadsheet per requested variable, indexed from 1.
                global::STATISTICA.StaDocuments oSummaryDocs = (global::STATISTICA.StaDocuments)oFreqTables.Summary;
                if ((oSummaryDocs != null) && (oSummaryDocs.Count > 0))
                {
                    for (int i = 1; i <= oSummaryDocs.Count; i++) // For each variable
                    {
                        // Position i is matched to summary entry i - 1 + m_iNoCont, so the tables
                        // must come back in m_iCatVars order and the categorical entries must
                        // follow the m_iNoCont continuous ones.
                        global::STATISTICA.Spreadsheet oSpreadSheet = (global::STATISTICA.Spreadsheet)oSummaryDocs[i];
                        bool bExceedsThreshold = false;
                        double dPercent = -1;
                        double dNumber = -1;
                        string sLevels = String.Empty;

                        for (int j = 1; j <= oSpreadSheet.NumberOfCases; j++) // For each level in the variable
                        {

                            // The most frequent level is tracked as the running maximum of column
                            // 1, its count, which dPercent keeps; dNumber keeps its percentage from
                            // column 3. Using >= means that on a tie the later level supplies dNumber.
                            // dPercent and dNumber start at -1, so a table with no rows leaves
                            // them negative, and the code below writes 0 for those.
                            if (oSpreadSheet.get_Value(j, 1) >= dPercent)
                            {
                                dPercent = oSpreadSheet.get_Value(j, 1);
                                dNumber = oSpreadSheet.get_Value(j, 3);
                            }


                            // If CategoricalInvariantType is neither mode, dTestValue stays 0, so
                            // no level exceeds a non-negative threshold. Example in count mode
                            // with threshold 95: counts 40 then 98 give a running maximum of 98
                            // after row 2, and 98 > 95 flags the variable.
                            double dTestValue = 0;
                            if (pSpecifications.CategoricalInvariantType == DataHealthCheckSpec.CategoricalInvariantTypes.Threshold_Number_Of_Obs)
                            {
                                dTestValue = dPercent;
                            }
                            else if (pSpecifications.CategoricalInvariantType == DataHealthCheckSpec.CategoricalInvariantTypes.Threshold_Percent)
                            {
                                dTestValue = dNumber;
                            }

                            // The test runs on every row against the running maximum, so once it
                            // is exceeded it stays exceeded for the remaining rows and the block
                            // below is re-entered for each of them.
                            if (dTestValue > threshold)
                            {
                                bExceedsThreshold = true;

                                // A variable with no valid pairwise observations is not marked
                                // removed here, though its row is still highlighted below.
                                if (m_lVariableSummary[i - 1 + m_iNoCont].m_iPairwiseValidN > 0)
                                {
                                    m_lVariableSummary[i - 1 + m_iNoCont].m_bRemoved = true;
                                    // This guard keeps the repeated row-by-row entry from adding 2
                                    // to the reason more than once. A reason that already equals
                                    // either partial-invariant value is left alone.
                                    if ((m_lVariableSummary[i - 1 + m_iNoCont].m_iVarRemovalReason != (byte)DataHealthCheck.RemovalReasonTypes.DueToPartialInvariant) && (m_lVariableSummary[i - 1 + m_iNoCont].m_iVarRemovalReason != (byte)DataHealthCheck.RemovalReasonTypes.DueToPartialInvariantWithFullMissing))
                                    {
                                        m_lVariableSummary[i - 1 + m_iNoCont].m_iVarRemovalReason += 2; //RemovalReason.DueToPartialInvariant
                                    }
                                }
                            }
                        }
                        // A second pass is needed because the maximum is known only after the
                        // first pass ends. Every level whose count ties the maximum is listed.
                        for (int j = 1; j <= oSpreadSheet.NumberOfCases; j++) // For each level in the variable
                        {
                            if (oSpreadSheet.get_Value(j, 1) == dPercent)
                            {
                                string s = oSpreadSheet.get_CaseName(j);
                                // Keeps only the text before the first colon, so a case name "A:
                                // label" becomes "A". A name with no colon, or with a colon at
                                // position 0, is kept whole.
                                int ind = s.IndexOf(":");
                                if (ind > 0)
                                {
                                    s = s.Substring(0, ind);
                                }
                                sLevels = sLevels + "\n" + s;
                            }
                        }

                        // Row i of the sheet takes the variable's name from the shared summary
                        // array, not from the frequency table.
                        m_ssInvariantSummaryCategorical.set_CaseName(i, m_lVariableSummary[i - 1 + m_iNoCont].m_sVarName);
                        m_ssInvariantSummaryCategorical.set_Value(i, 1, sLevels);
                        m_ssInvariantSummaryCategorical.get_Cells(i, 1).HorizontalAlignment = 1;

                        // dPercent and dNumber stay negative only when the table had no rows, and
                        // 0 is written instead of -1.
                        if (dPercent < 0)
                        {
                            m_ssInvariantSummaryCategorical.set_Value(i, 2, 0);
                        }
                        else
                        {
                            m_ssInvariantSummaryCategorical.set_Value(i, 2, dPercent);
                        }
                        if (dNumber < 0)
                        {
                            m_ssInvariantSummaryCategorical.set_Value(i, 3, 0);
                        }
                        else
                        {
                            // The percentage is written as text with four decimals (97.5 becomes
                            // "97.5000"), while the count in column 2 stays numeric.
                            m_ssInvariantSummaryCategorical.set_Value(i, 3, dNumber.ToString("F4"));
                        }

                        if (bExceedsThreshold)
                        {
                            // Colours all three cells of the row to mark a variable whose most
                            // frequent level passed the threshold.
                            m_ssInvariantSummaryCategorical.get_CellsRange(i, 1, i, 3).Font.Background = 0xFF;
                        }

                        oSpreadSheet = null;
                    }
                    oSummaryDocs = null;
                }

            }
            catch (Exception Ex)
            {
                // Callers receive a plain Exception with the original message; the original
                // exception type and stack trace are not carried into it.
                throw new Exception(Ex.Message);
            }
            finally
            {
                // The two checks run in order: after GoBack, if the startup dialog is current, the
                // second check closes the analysis in the same pass.
                if (oFreqAnalysis != null && oFreqAnalysis.Dialog != null)
                {
                    if (oFreqAnalysis.Dialog is BasFrequencyTables)
                    {
                        oFreqAnalysis.GoBack();
                    }
                    if (oFreqAnalysis.Dialog is BasStartup)
                    {
                        oFreqAnalysis.Close();
                        oFreqAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the continuous and categorical summary sheets, runs both invariance checks and
        /// records removals in the shared summary array. It returns true in every path that
        /// completes; pResultsDocs is only forwarded to the categorical check.
        /// </summary>
        private bool RunInvariantCheck(ref global::STATISTICA.StaDocCollection pResultsDocs)
        {
            DataHealthCheckSpec pSpecifications = Parameters.Specifications;

            double dThreshold = pSpecifications.CoefficentOfVariationThreshold;
            double dCatThreshold = pSpecifications.CategoricalInvariantThreshold_Number;

            object oVarIndices = null;

            if (m_iNoCont > 0)
            {
                // One row per continuous variable and three columns; the indexed assignments below
                // set the labels of columns 1 to 3.
                m_ssInvariantSummaryContinuous.SetSize(m_iNoCont, 3);

                m_ssInvariantSummaryContinuous[1] = Resource.ID_DATAHEALTHCHECK_StandardDeviaton;
                m_ssInvariantSummaryContinuous[2] = Resource.ID_DATAHEALTHCHECK_Mean;
                m_ssInvariantSummaryContinuous[3] = Resource.ID_DATAHEALTHCHECK_CoefficientofVariation;
                m_ssInvariantSummaryContinuous.Header.Value = Resource.ID_DATAHEALTHCHECK_CoefficientofVariancethreshold + Convert.ToString(dThreshold);
            }

            if (m_iNoCat > 0)
            {
                m_ssInvariantSummaryCategorical.SetSize(m_iNoCat, 3);

                m_ssInvariantSummaryCategorical[1] = Resource.ID_DATAHEALTHCHECK_CategoricalLevel;
                m_ssInvariantSummaryCategorical[2] = Resource.ID_DATAHEALTHCHECK_Count;
                m_ssInvariantSummaryCategorical[3] = Resource.ID_DATAHEALTHCHECK_Percentage;
            }

            if (m_iNoCont > 0)
            {
                // dThreshold is a percentage, as the comparisons with coefficient times 100 below
                // show, so it is scaled here: 5 becomes 0.05. The indices of the variables that
                // the routine flags come back in oVarIndices.
                m_ssInput.ProcessInvariantVariables(m_sSelContVars, m_sSelContVars, dThreshold * 0.01, true, true, "", "", "", "", false, true, out oVarIndices);

                if (oVarIndices != null)
                {
                    uint[] vars = null;
                    vars = SupportFunctions.ConvertToArray<uint>(oVarIndices);
                    int[] varsNew = new int[vars.Length];
                    for (int i = 0; i < vars.Length; i++)
                    {
                        varsNew[i] = Convert.ToInt32(vars[i]);
                        // Finds the summary entry whose m_iVarNo equals the returned index and
                        // stops at the first match with valid observations. Indices that match no
                        // such entry change nothing.
                        for (int j = 0; j < m_lVariableSummary.Length; j++)
                        {
                            if ((varsNew[i] == m_lVariableSummary[j].m_iVarNo) && (m_lVariableSummary[j].m_iPairwiseValidN > 0))
                            {
                                m_lVariableSummary[j].m_bRemoved = true;
                                m_lVariableSummary[j].m_iVarRemovalReason += 2; // RemovalReason.DueToPartialInvariant;
                                break;
                            }
                        }
                    }
                }

                // The first m_iNoCont summary entries are the continuous variables and fill rows 1
                // to m_iNoCont. Rows with no valid observations get SD and mean but no column 3
                // value or highlight.
                for (int i = 0; i < m_iNoCont; i += 1)
                {
                    m_ssInvariantSummaryContinuous.set_CaseName(i + 1, m_lVariableSummary[i].m_sVarName);
                    m_ssInvariantSummaryContinuous.set_Value(i + 1, 1, m_lVariableSummary[i].m_dSD);
                    m_ssInvariantSummaryContinuous.set_Value(i + 1, 2, m_lVariableSummary[i].m_dMean);
                    if (m_lVariableSummary[i].m_iPairwiseValidN > 0)
                    {
                        if (m_lVariableSummary[i].m_dMean != 0)
                        {
                            // Coefficient of variation in percent: SD 2 and mean 400 give 0.005 *
                            // 100 = 0.5, which is below a threshold of 1 and is highlighted.
                            // Math.Abs lets a negative mean be tested the same way.
                            double dtemp = m_lVariableSummary[i].m_dSD / m_lVariableSummary[i].m_dMean;
                            dtemp = dtemp * 100;
                            m_ssInvariantSummaryContinuous.set_Value(i + 1, 3, dtemp);
                            // Highlighting only colours the row. Whether the variable is removed
                            // was decided by ProcessInvariantVariables above, so the two are
                            // computed separately.
                            if (Math.Abs(dtemp) < dThreshold)
                            {
                                m_ssInvariantSummaryContinuous.get_CellsRange(i + 1, 1, i + 1, 3).Font.Background = 0xFF;
                            }
                        }
                        else
                        {
                            // With a zero mean the ratio is undefined, so SD * 100 is used
                            // instead. An SD of 0 gives 0, which is highlighted for any positive
                            // threshold.
                            double temp = m_lVariableSummary[i].m_dSD;
                            temp = temp * 100;
                            m_ssInvariantSummaryContinuous.set_Value(i + 1, 3, temp);
                            if (Math.Abs(temp) < dThreshold)
                            {
                                m_ssInvariantSummaryContinuous.get_CellsRange(i + 1, 1, i + 1, 3).Font.Background = 0xFF;
                            }
                        }
                    }
                }
                m_ssInvariantSummaryContinuous.AutoFitCase();
                m_ssInvariantSummaryContinuous.AutoFitVariables(true, true, false);
            }

            if (m_iNoCat > 0)
            {
                // The categorical sheet must already be sized and labelled above, because
                // CheckInvariantCategoricalVariables writes rows into it by position.
                CheckInvariantCategoricalVariables(pResultsDocs, dCatThreshold);
                m_ssInvariantSummaryCategorical.AutoFitCase();
                m_ssInvariantSummaryCategorical.AutoFitVariables(true, true, false);
            }

            return true;
        }

        /// <summary>
        /// Appends an invariant-variables section to the text report. It reads the removed flags
        /// and reasons, so it must run after RunInvariantCheck and after any other step that sets
        /// removal reasons.
        /// </summary>
        private void GenerateInvariantReporting()
        {
            DataHealthCheckSpec pSpec = Parameters.Specifications;
            if (pSpec.RunInvarianceCheck)
            {
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                // Moves the selection to the end of the report so that the bold and underline
                // settings apply to the heading appended next.
                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionFont.Underline = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_Invariantvariablessummmary;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionFont.Underline = false;
                int iInvariantRemovedCount = 0;

                string remainingVars = string.Empty;

                for (int i = 0; i < m_lVariableSummary.Length; i++)
                {
                    if (m_lVariableSummary[i].m_bRemoved)
                    {
                        // Only these four exact reason values count as invariance removals. A
                        // variable whose summed reason holds another value is neither counted nor
                        // listed.
                        if (m_lVariableSummary[i].m_iVarRemovalReason == (byte)DataHealthCheck.RemovalReasonTypes.DueToPartialInvariant || m_lVariableSummary[i].m_iVarRemovalReason == (byte)DataHealthCheck.RemovalReasonTypes.DueToPartialInvariantWithFullMissing || m_lVariableSummary[i].m_iVarRemovalReason == (byte)DataHealthCheck.RemovalReasonTypes.DueToCompleteRedundancyNAN || m_lVariableSummary[i].m_iVarRemovalReason == (byte)DataHealthCheck.RemovalReasonTypes.ConstantString)
                        {
                            iInvariantRemovedCount++;
                            remainingVars += string.Format("{0}\n", m_lVariableSummary[i].m_sVarName);
                        }
                    }
                }

                if ((pSpec.OutputType == DataHealthCheckSpec.OutputTypes.html) || (pSpec.OutputType == DataHealthCheckSpec.OutputTypes.rtf))
                {
                    if (iInvariantRemovedCount == 0)
                    {
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_Novariablesremovedduetoinvariance;
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                    }
                    else
                    {
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionFont.Bold = true;
                        m_DataHealthReport.SelectionFont.Color = 255;
                        // The post-increment gives Convert the value before incrementing, so the
                        // printed number is the actual count; it is shown bold in colour 255.
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(iInvariantRemovedCount++) + " " + Resource.ID_DATAHEALTHCHECK_VarsRemovedDue2Invariance + "\n";
                        m_DataHealthReport.SelectionFont.Color = 0;
                    }
                }

                // The list of names is appended for every output type, while the count line above
                // is written only for html and rtf.
                if (!String.IsNullOrEmpty(remainingVars))
                {
                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + remainingVars;
                }
                else
                {
                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DHC_NOVARIANTVARS;
                }
            }
        }
        /// <summary>
        /// Names the summary sheets, adds each built sheet to oDocs and routes the collection as
        /// this node's invariance-check output.
        /// </summary>
        private void GenerateInvariantResults(global::STATISTICA.StaDocCollection oDocs, DataMinerNode pThisNode)
        {
            DataHealthCheckSpec pSpecs = Parameters.Specifications;
            if (pSpecs.RunInvarianceCheck)
            {


                if (m_iNoCont > 0)
                {
                    m_ssInvariantSummaryContinuous.Name = Resource.ID_DATAHEALTHCHECK_ContinuousInvarianceSummary;
                    oDocs.Add(m_ssInvariantSummaryContinuous);
                }

                if (m_iNoCat > 0)
                {
                    m_ssInvariantSummaryCategorical.get_Variable(1).AutoFit();
                    m_ssInvariantSummaryCategorical.Name = Resource.ID_DATAHEALTHCHECK_CategoricalInvarianceSummary;
                    oDocs.Add(m_ssInvariantSummaryCategorical);
                }

                // The count also includes any documents already in oDocs, and they are routed
                // together with the summary sheets.
                if (oDocs.Count > 0)
                {
                    pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_InvarianceCheck, true);
                    // Empties the caller's collection after routing, so later steps do not route
                    // the same documents again.
                    oDocs.RemoveAll();
                }
            }
        }

        /// <summary>
        /// Reads the specifications but tests nothing, so callers get true in every case.
        /// </summary>
        private bool CheckOutlierOptions()
        {
            DataHealthCheckSpec pSpecifications = Parameters.Specifications;

            return true;
        }

    }
}
