/*
 * Builds two redundancy tables for a data health check: a symmetric Cramér's V matrix over the
 * categorical variables, and an R-squared table of categorical rows against continuous columns
 * taken from one Breakdown analysis per categorical variable. Both index m_lVariableSummary with
 * the continuous entries first and the categorical entries after them, and both mark cells above
 * the specification's thresholds. A failure for one variable becomes error text in its cells plus
 * a message appended to m_ssErrorWarningRedundancyCheck, and the run goes on. ComputeANOVA only
 * resizes m_ssANOVA, so it and the error/warning spreadsheet must already exist.
 */
using System;
using System.Collections.Generic;
using STATISTICA;
using STABasicStatistics;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        /// Fills a square matrix with m_iNoCat rows and columns, where row i and column i both
        /// stand for the i-th categorical variable. Only the lower triangle (j &lt; i) is computed,
        /// and each value is mirrored to (j, i), so each pair is evaluated once. A pair's cells get
        /// error text instead of a number when either variable has an out-of-range distinct count
        /// or the V computation fails.
        /// </summary>
        private void ComputeCramersV()
        {
            try
            {
                ViewModel.Nodes.DataPreperation.DataHealthCheckSpec specification = Parameters.Specifications;
                Int32 _R = 0;
                Int32 _C = 0;
                Double dCramersV = 0.0;
                // A pair is marked only when its V is strictly greater than this threshold; a V
                // equal to it is not marked.
                Double dRedundancyCramersVValue = specification.RedundancyCramersV;
                Boolean bIsCat = false;

                _R = _C = m_iNoCat;
                // m_ssCramer is replaced by a new spreadsheet on each call, with one row and one
                // column per categorical variable; spreadsheet indices are 1-based, so the loops
                // below run from 1 to m_iNoCat.
                m_ssCramer = (Spreadsheet)new SpreadsheetClass();
                m_ssCramer.SetSize(_R, _C);

                SuspendLogging logging = new SuspendLogging(m_ssCramer, "Creating result spreadsheet");

                // With no categorical variables the bar gets a 1 to 100 range instead of an empty
                // 0 to 0 range; the loop below then does not run, and the counter is set to
                // m_iNoCat (0) afterwards.
                if (m_iNoCat > 0)
                {
                    m_ChildProgressBar_CramersV = m_app.AddProgressBar(Resource.ID_DHC_COMPUTINGCRAMERSV, 0, m_iNoCat, true, false);
                }
                else
                {
                    m_ChildProgressBar_CramersV = m_app.AddProgressBar(Resource.ID_DHC_COMPUTINGCRAMERSV, 1, 100, true, false);
                }
                m_ChildProgressBar_CramersV.EnablePumpPolling(true);
                m_ChildProgressBar_CramersV.CurrentCounter = 0;

                for (Int32 i = 1; i <= m_iNoCat; i++)
                {
                    m_ChildProgressBar_CramersV.CurrentCounter++;

                    // Cancelling returns with the matrix partly filled and without headers or
                    // color map; the finally block still removes the progress bar.
                    if (m_ChildProgressBar_CramersV.Cancelled)
                    {
                        return;
                    }

                    // Categorical entries follow the continuous ones in m_lVariableSummary, so
                    // categorical row i maps to index i - 1 + m_iNoCont; with 4 continuous
                    // variables, row 1 reads entry 4.
                    String sVarName = m_lVariableSummary[i - 1 + m_iNoCont].m_sVarName;
                    // The same name labels column i and case i, so row i and column i name the
                    // same variable.
                    m_ssCramer[i] = sVarName;
                    m_ssCramer.set_CaseName(i, sVarName);

                    Int32 iValidDistinctValue = m_lVariableSummary[i - 1 + m_iNoCont].m_iDistinctValues;
                    // A variable qualifies only with 2 to MAX_CAT_LEVEL distinct values inclusive;
                    // with one level Cramér's V has a zero denominator. Rows outside the range
                    // take the else branch, which fills the whole row and column with error code
                    // 2.
                    if (iValidDistinctValue >= 2 && iValidDistinctValue <= MAX_CAT_LEVEL)
                    {
                        // j < i covers only the lower triangle; the diagonal is written separately
                        // after this loop.
                        for (Int32 j = 1; j < i; j++)
                        {
                            Int32 iColValidDistinctValue = m_lVariableSummary[j - 1 + m_iNoCont].m_iDistinctValues;
                            if (iColValidDistinctValue >= 2 && iColValidDistinctValue <= MAX_CAT_LEVEL)
                            {
                                // ComputeCramerV receives categorical positions, not
                                // m_lVariableSummary indices, and a result of -1 signals failure.
                                dCramersV = ComputeCramerV(i, j);
                                if (dCramersV != -1)    // if CramerV is computed successfully
                                {
                                    m_ssCramer.set_Value(i, j, dCramersV);
                                    m_ssCramer.set_Value(j, i, dCramersV);

                                    // Both mirrored cells are marked so the highlight stays
                                    // symmetric; bIsCat records that at least one pair crossed the
                                    // threshold, and marked-data display is turned on later only
                                    // in that case.
                                    if (dCramersV > dRedundancyCramersVValue)
                                    {
                                        m_ssCramer.get_Cells(i, j).AddToMarked();
                                        m_ssCramer.get_Cells(j, i).AddToMarked();
                                        bIsCat = true;
                                    }
                                }
                                else
                                {
                                    // The message appended below uses whatever text m_sErrorMsg
                                    // holds at this point, with line breaks flattened to spaces so
                                    // it fits in one cell.
                                    CatchCatVarError(sVarName, 1);
                                    m_ssCramer.set_Value(i, j, ErrorMessages.ERR_DHC_CATVAR_ERROR_1);
                                    m_ssCramer.set_Value(j, i, ErrorMessages.ERR_DHC_CATVAR_ERROR_1);
                                    // Record warning messges in Error/Warning Spreadsheet
                                    Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                                    // Appending follows one pattern throughout: the case numbered
                                    // NumberOfCases receives the section title in column 1 and the
                                    // message in column 2, then AddCases adds one case after it
                                    // for the next message.
                                    m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_CRAMERSVCOMPUTATION);
                                    String sMessage = sVarName + ": " + m_sErrorMsg.Replace("\n", " ");
                                    m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                                    m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);
                                }
                            }
                            else   // if col valid distinct value is wrong
                            {
                                // Reached when column variable j is out of range. Because j
                                // already ran as a row, its row and column were filled with code
                                // 2; here cells (i, j) and (j, i) are overwritten with code 3.
                                // Example: if variable 2 has one level, row 3 later writes code 3
                                // into (3, 2) and (2, 3).
                                CatchCatVarError(sVarName, 3);
                                m_ssCramer.set_Value(i, j, ErrorMessages.ERR_DHC_CATVAR_ERROR_3);
                                m_ssCramer.set_Value(j, i, ErrorMessages.ERR_DHC_CATVAR_ERROR_3);
                                // Record warning messges in Error/Warning Spreadsheet
                                Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_CRAMERSVCOMPUTATION);
                                String sMessage = String.Format(ErrorMessages.ERROR_DHC_COLDISTINCTVALUEVALIDATIONMSG, sVarName, iColValidDistinctValue);
                                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                                m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);
                            }
                        }
                        // The diagonal is 1.0 only for qualifying rows, since a variable is fully
                        // associated with itself; for rows outside the range the diagonal holds
                        // the code 2 text from the else branch.
                        m_ssCramer.set_Value(i, i, 1.0);
                    }
                    else    // if row valid distinct value is wrong
                    {
                        CatchCatVarError(sVarName, 2);
                        // j runs over the full range here, so both the row and the column of this
                        // variable are overwritten, including cells that earlier rows had already
                        // computed.
                        for (Int32 j = 1; j <= m_iNoCat; j++)
                        {
                            m_ssCramer.set_Value(i, j, ErrorMessages.ERR_DHC_CATVAR_ERROR_2);
                            m_ssCramer.set_Value(j, i, ErrorMessages.ERR_DHC_CATVAR_ERROR_2);
                        }
                        Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                        m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_CRAMERSVCOMPUTATION);
                        String sMessage = String.Format(ErrorMessages.ERROR_DHC_ROWDISTINTVALUEVALIDATIONMSG, sVarName, iValidDistinctValue);
                        m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                        m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);
                    }
                }


                // Moves the bar to its end even when the loop ran zero times.
                m_ChildProgressBar_CramersV.CurrentCounter = m_iNoCat;
                m_ssCramer.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_VarNames, false);
                m_ssCramer.Name = Resource.ID_DATAHEALTHCHECK_CRAMERVTITLE;
                m_ssCramer.Header.Value = String.Format(
                                              Resource.ID_DATAHEALTHCHECK_CramerVHeader,
                                              dRedundancyCramersVValue);
                // Lists every code this method passes to CatchCatVarError: 1 for a failed V, 2 for
                // an out-of-range row variable, 3 for an out-of-range column variable.
                List<int> lCatErrorId = new List<int>() { 1, 2, 3 };
                AddCatVarMsg(m_ssCramer, lCatErrorId);
                m_ssCramer.AutoFitCase();
                m_ssCramer.AutoFitVariables(true, true, true);
                m_ssCramer.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_MarkedData, bIsCat);
                logging.ResumeLogging();

                // The color map is built only after the main matrix is finished, because it is
                // created from m_ssCramer's content.
                if (specification.GenerateColorMaps)
                {
                    // The coloring below changes only this copy, so m_ssCramer keeps its plain
                    // formatting.
                    m_ssCramerColorMap = ModelBase.CreateVirtualSpreadsheet(m_ssCramer as InputSpreadsheet);

                    SuspendLogging loggingCramerVColorMap = new SuspendLogging(m_ssCramerColorMap, "Creating result spreadsheet");

                    if (m_iNoCat > 0)
                    {
                        // The field now refers to a new bar for the coloring phase; this is the
                        // bar the finally block removes.
                        m_ChildProgressBar_CramersV = m_app.AddProgressBar(Resource.ID_DHC_GENEARTECRAMERSVCOLORMAP, 0, m_iNoCat, true, false);
                    }
                    else
                    {
                        m_ChildProgressBar_CramersV = m_app.AddProgressBar(Resource.ID_DHC_GENEARTECRAMERSVCOLORMAP, 1, 100, true, false);
                    }
                    m_ChildProgressBar_CramersV.EnablePumpPolling(true);
                    m_ChildProgressBar_CramersV.CurrentCounter = 0;
                    // Rows run to m_iNoCat - 1 and columns start at i + 1, so each off-diagonal
                    // pair is visited once and both mirrored cells get the same background;
                    // diagonal cells are not colored. With 3 variables the pairs are (1,2), (1,3)
                    // and (2,3).
                    for (Int32 i = 1; i < m_iNoCat; i++)
                    {
                        m_ChildProgressBar_CramersV.CurrentCounter++;
                        for (Int32 j = i + 1; j <= m_iNoCat; j++)
                        {
                            Double dVal = m_ssCramerColorMap.get_Value(i, j);
                            Int32 iCellBgColor = GetCramersVColorMapCellBgColor(dVal);
                            m_ssCramerColorMap.get_Cells(i, j).Font.Background = iCellBgColor;
                            m_ssCramerColorMap.get_Cells(i, j).Font.Color = (int)0xffffff;
                            m_ssCramerColorMap.get_Cells(j, i).Font.Background = iCellBgColor;
                            m_ssCramerColorMap.get_Cells(j, i).Font.Color = (int)0xffffff;
                        }
                    }

                    m_ChildProgressBar_CramersV.CurrentCounter = m_iNoCat;
                    m_ssCramerColorMap.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_VarNames, false);
                    m_ssCramerColorMap.Name = Resource.ID_DATAHEALTHCHECK_CRAMERVCOLORMAPTITLE;
                    m_ssCramerColorMap.Header.Value = DefineCramersVColorMapHeader();
                    AddCatVarMsg(m_ssCramerColorMap, lCatErrorId);
                    m_ssCramerColorMap.AutoFitCase();
                    m_ssCramerColorMap.AutoFitVariables(true, true, true);

                    loggingCramerVColorMap.ResumeLogging();
                }

            }
            finally
            {
                // Runs on normal completion, cancellation and exceptions alike; with no catch
                // block in this method, exceptions still reach the caller after the bar is
                // removed.
                if (m_ChildProgressBar_CramersV != null)
                {
                    m_ChildProgressBar_CramersV.Remove();
                }
            }
        }

        /// <summary>
        /// Builds a header from the R-squared label, " &gt;= ", then eleven padded labels 0, 0.1,
        /// ..., 1.0. Each label's characters get the background value that
        /// GetANOVAColorMapCellBgColor returns for cells in the band starting at that label, so the
        /// header and the cells use one scale. The method returns the Text of the formatted object.
        /// </summary>
        private String DefineANOVAColorMapHeader()
        {
            String sHeader = Resource.ID_DATAHEALTHCHECK_Rsquaredgreater;
            String val = String.Empty;
            sHeader += " >= ";
            Int32 iTextPostionStart = 0;
            Int32 iTextPostionEnd = 0;
            Int32 iCellBgColor = 0;
            FormattedText myFormTextCol = new FormattedTextClass();
            myFormTextCol.Text = sHeader;
            // Case i sets the label for the lower bound (i - 1) / 10; i = 7 gives "0.6" and the
            // value used for 0.6 <= v < 0.7.
            for (Int32 i = 1; i <= 11; i++)   // there are 11 textboxes required
            {
                // Start is read before appending and end after it, so the selection spans exactly
                // the new label with its two leading and two trailing spaces; if the text holds 20
                // characters, "  0.1  " gives the range 20 to 27.
                iTextPostionStart = myFormTextCol.CharacterCount;
                switch (i)
                {
                    case 1:
                        iCellBgColor = 0x0000ff; //blue
                        val = "0";
                        break;
                    case 2:
                        iCellBgColor = 0x4dc0ff;
                        val = "0.1";
                        break;
                    case 3:
                        iCellBgColor = 0x649fff;
                        val = "0.2";
                        break;
                    case 4:
                        iCellBgColor = 0x829fff;
                        val = "0.3";
                        break;
                    case 5:
                        iCellBgColor = 0x9b9fff;
                        val = "0.4";
                        break;
                    case 6:
                        iCellBgColor = 0xaeb8ae;
                        val = "0.5";
                        break;
                    case 7:
                        iCellBgColor = 0xff9900;
                        val = "0.6";
                        break;
                    case 8:
                        iCellBgColor = 0xff8800;
                        val = "0.7";
                        break;
                    case 9:
                        iCellBgColor = 0xff7500;
                        val = "0.8";
                        break;
                    case 10:
                        iCellBgColor = 0xff6200;
                        val = "0.9";
                        break;
                    case 11:
                        iCellBgColor = 0xff0000;
                        val = "1.0";
                        break;
                    default:
                        break;
                }
                myFormTextCol.Text += String.Format("  {0}  ", val);
                iTextPostionEnd = myFormTextCol.CharacterCount;
                myFormTextCol.SetSelection(iTextPostionStart, iTextPostionEnd);
                // Font changes apply only to the selected range, so labels set earlier keep their
                // own backgrounds.
                global::STATISTICA.StaFont font = myFormTextCol.SelFont;
                font.Background = iCellBgColor;
                font.Color = 0xffffff;
            }
            sHeader = myFormTextCol.Text;
            return sHeader;
        }

        /// <summary>
        /// Maps a value to one of eleven bands with inclusive lower bounds 0.0, 0.1, ..., 1.0,
        /// testing from the top down so the first matching bound wins. Example: 0.65 fails the
        /// tests from 1.0 down to 0.7 and matches 0.6. Values of 1.0 and above share the top band.
        /// </summary>
        private Int32 GetANOVAColorMapCellBgColor(Double dVal)
        {
            Int32 iCellBgColor = 0;
            if (dVal >= 1.0)
            {
                iCellBgColor = 0xff0000;
            }
            else if (dVal >= 0.9)
            {
                iCellBgColor = 0xff6200;
            }
            else if (dVal >= 0.8)
            {
                iCellBgColor = 0xff7500;
            }
            else if (dVal >= 0.7)
            {
                iCellBgColor = 0xff8800;
            }
            else if (dVal >= 0.6)
            {
                iCellBgColor = 0xff9900;
            }
            else if (dVal >= 0.5)
            {
                iCellBgColor = 0xaeb8ae;
            }
            else if (dVal >= 0.4)
            {
                iCellBgColor = 0x9b9fff;
            }
            else if (dVal >= 0.3)
            {
                iCellBgColor = 0x829fff;
            }
            else if (dVal >= 0.2)
            {
                iCellBgColor = 0x649fff;
            }
            else if (dVal >= 0.1)
            {
                iCellBgColor = 0x4dc0ff;
            }
            else if (dVal >= 0.0)
            {
                // Negative values and NaN match no branch, because every comparison with NaN is
                // false, and return 0.
                iCellBgColor = 0x0000ff;
            }
            return iCellBgColor;

        }

        /// <summary>
        /// Fills a table with m_iNoCat rows and m_iNoCont columns. For each categorical variable a
        /// Breakdown analysis of m_ssInput runs with all usable continuous variables as dependents
        /// and that variable as the grouping variable. Each continuous column then gets 1 -
        /// col4/(col1+col4) from the resulting ANOVA spreadsheet. An exception outside the per-run
        /// catch ends the whole computation with one logged message.
        /// </summary>
        private void ComputeANOVA()
        {
            _Analysis myAnalysis = null;
            try
            {
                ViewModel.Nodes.DataPreperation.DataHealthCheckSpec specification = Parameters.Specifications;
                // isValidContVar[k] marks continuous variable k as usable when its pairwise valid
                // N is positive; only marked variables enter the analysis, and the flags later map
                // result rows back to table columns.
                Boolean[] isValidContVar = new Boolean[m_iNoCont];
                String sContVarIds = "";
                for (Int32 i = 0; i < m_iNoCont; i++)
                {
                    if (m_lVariableSummary[i].m_iPairwiseValidN > 0)
                    {
                        isValidContVar[i] = true;
                        // Builds a space-separated list of variable numbers, such as " 2 5 7"; it
                        // stays empty when no continuous variable qualifies, and then the analysis
                        // is skipped for every row.
                        sContVarIds += " " + Convert.ToString(m_lVariableSummary[i].m_iVarNo);
                    }
                    else
                    {
                        isValidContVar[i] = false;
                    }
                }

                // Resizes the existing m_ssANOVA; unlike ComputeCramersV, this method does not
                // create its spreadsheet.
                m_ssANOVA.SetSize(m_iNoCat, m_iNoCont);


                for (Int32 i = 1; i <= m_iNoCat; i++)
                {
                    m_ssANOVA.set_CaseName(i, m_lVariableSummary[i - 1 + m_iNoCont].m_sVarName);
                }

                for (Int32 i = 1; i <= m_iNoCont; i++)
                {
                    m_ssANOVA[i] = m_lVariableSummary[i - 1].m_sVarName;
                }

                if (m_iNoCat > 0)
                {
                    m_ChildProgressBar_ANOVA = m_app.AddProgressBar(Resource.ID_DHC_COMPUTINGANOVA, 0, m_iNoCat, true, false);
                }
                else
                {
                    m_ChildProgressBar_ANOVA = m_app.AddProgressBar(Resource.ID_DHC_COMPUTINGANOVA, 1, 100, true, false);
                }
                m_ChildProgressBar_ANOVA.EnablePumpPolling(true);
                m_ChildProgressBar_ANOVA.CurrentCounter = 0;
                for (Int32 i = 1; i <= m_iNoCat; i++)
                {
                    m_ChildProgressBar_ANOVA.CurrentCounter++;


                    // Cancelling returns at once: the finally block removes the bar and closes any
                    // open analysis, and the header and color map are not produced.
                    if (m_ChildProgressBar_ANOVA.Cancelled)
                    {
                        return;
                    }

                    // A new analysis is opened for every categorical variable. One that a previous
                    // pass left open is closed first.
                    UnwindBreakdown(myAnalysis);
                    // Opens a Breakdown analysis on m_ssInput at its startup dialog, the stage
                    // UnwindBreakdown walks back to before closing.
                    myAnalysis = m_app.Analysis((AnalysisIdentifier)AnalysisType.Analysis_Breakdown, m_ssInput);
                    BasStartup basStartUpObj = myAnalysis.Dialog as BasStartup;
                    // Choosing summary statistics and running from the startup dialog moves the
                    // analysis to its specifications dialog, which the cast below relies on.
                    basStartUpObj.Statistics = BasicStatisticsConstants.Analysis_Summary;

                    myAnalysis.Run();

                    // The distinct-value check comes after the analysis is opened; when it fails,
                    // the open analysis is closed by UnwindBreakdown at the top of the next pass
                    // or in the finally block.
                    Int32 iValidDistinctValue = m_lVariableSummary[i - 1 + m_iNoCont].m_iDistinctValues;

                    String sVarName = m_lVariableSummary[i - 1 + m_iNoCont].m_sVarName;

                    // Same 2 to MAX_CAT_LEVEL rule as ComputeCramersV, written as > 1 because the
                    // count is an integer.
                    if (iValidDistinctValue > 1 && iValidDistinctValue <= MAX_CAT_LEVEL)
                    {

                        String sCatVarIds = Convert.ToString(m_iCatVarArray[i - 1]);

                        //Fetch and update the required spec in Continuous Variables
                        BasBreakdownSpecifications basBreakDownObj = myAnalysis.Dialog as BasBreakdownSpecifications;
                        // When either list is empty the row is skipped without an error message,
                        // and its cells stay as SetSize left them.
                        if (!String.IsNullOrEmpty(sContVarIds) && !String.IsNullOrEmpty(sCatVarIds))
                        {
                            // Dependents go left of the bar and the grouping variable goes right
                            // of it, such as " 2 5 7 | 9".
                            basBreakDownObj.set_Variables(sContVarIds + " | " + sCatVarIds);
                            basBreakDownObj.set_Codes("*");
                            basBreakDownObj.PairwiseDeletionOfMD = -1;
                            
                            #region AnalysisRun
                            StaDocuments myDocuments;
                            try
                            {
                                // This second Run moves the analysis from specifications to
                                // results; an exception here affects only the current categorical
                                // row.
                                myAnalysis.Run();
                            }
                            catch (Exception e1)
                            {

                                // A failed run fills the whole row with the NA text, so no column
                                // is left without a value for this categorical variable.
                                for (Int32 j = 1; j <= m_iNoCont; j++)
                                {
                                    m_ssANOVA.set_Value(i, j, Resource.ID_DHC_NA);
                                }
                                Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_ANOVACOMPUTATION);
                                String sMessage = sVarName + ": " + e1.Message.Replace("\n", " ");
                                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                                m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);

                                // myAnalysis is cleared only when UnwindBreakdown reports the
                                // analysis closed; otherwise the next UnwindBreakdown call tries
                                // again.
                                if (UnwindBreakdown(myAnalysis))
                                    myAnalysis = null;
                                continue;
                            }
                            // Of these options only valid N and standard deviations are turned on;
                            // the values used below come from the AnalysisOfVariance documents.
                            BasBreakdownResults resultsObj = myAnalysis.Dialog as BasBreakdownResults;
                            resultsObj.DisplayLongVariableNames = 0;
                            resultsObj.DisplayLongValueLabels = 1;
                            resultsObj.ConfLimitsForMeans = 0;
                            resultsObj.ValidN = 1;
                            resultsObj.PercentValidN = 0;
                            resultsObj.Sums = 0;
                            resultsObj.PercentSums = 0;
                            resultsObj.StandardDeviations = 1;
                            resultsObj.Variances = 0;
                            resultsObj.StandardErrorsOfMeans = 0;
                            resultsObj.MediansAndQuartiles = 0;
                            resultsObj.UserDefinedPercentiles = 0;
                            resultsObj.MinimumMaximum = 0;
                            // A null or empty result leaves the row's cells unset and logs no
                            // message.
                            myDocuments = resultsObj.AnalysisOfVariance as StaDocuments;
                            if (myDocuments != null && myDocuments.Count > 0)
                            {
                                Spreadsheet anovaSpread = myDocuments[1] as Spreadsheet;
                                Double dRedundancyRSquaredValue = specification.RedundancyRSquaredValue;

                                // this is because some variables are valid for anova but for some reason not valid when computing pairwiseValidN
                                Int32 iValidIndex = 0;
                                Boolean bIsCat = false;
                                // The ANOVA spreadsheet has one row per variable passed to the
                                // analysis, in the same order, so iValidIndex advances only on
                                // flagged columns. Example: flags [true, false, true] make column
                                // 1 read row 1, skip column 2, and make column 3 read row 2.
                                for (Int32 j = 1; j <= m_iNoCont; j++)
                                {
                                    if (isValidContVar[j - 1])
                                    {
                                        iValidIndex++;
                                        // Equals col1 / (col1 + col4) of that row; values 30 and
                                        // 70 give 1 - 70/100 = 0.3. If both are zero, the double
                                        // division gives NaN rather than an exception.
                                        Double dVal = 1.0 - (anovaSpread.get_Value(iValidIndex, 4) /
                                                       (anovaSpread.get_Value(iValidIndex, 1)
                                                        + anovaSpread.get_Value(iValidIndex, 4)));
                                        m_ssANOVA.set_Value(i, j, dVal);
                                        // Strictly greater than the threshold, as in
                                        // ComputeCramersV; only cell (i, j) is marked because this
                                        // table has no mirrored half.
                                        if (dVal > dRedundancyRSquaredValue)
                                        {
                                            m_ssANOVA.get_Cells(i, j).AddToMarked();
                                            bIsCat = true;
                                        }

                                    }
                                }
                                // Marked display is switched on once any row crosses the threshold
                                // and is never switched off in this method.
                                if (bIsCat)
                                {
                                    m_ssANOVA.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_MarkedData, true);
                                }

                                anovaSpread = null;
                                myDocuments = null;
                            }

                            // The analysis is stepped back and closed after each completed row, so
                            // the next pass does not start with one still open.
                            if (UnwindBreakdown(myAnalysis))
                                myAnalysis = null;
                            #endregion
                        }
                    }
                    else    // if invalid
                    {
                        // Code 2 is the only code this method reports; the whole row gets that
                        // error text.
                        CatchCatVarError(sVarName, 2);
                        for (Int32 j = 1; j <= m_iNoCont; j++)
                        {
                            m_ssANOVA.set_Value(i, j, ErrorMessages.ERR_DHC_CATVAR_ERROR_2);
                        }
                        Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                        m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_ANOVACOMPUTATION);
                        String sMessage = String.Format(ErrorMessages.ERROR_DHC_COLDISTINCTVALUEVALIDATIONMSG, sVarName, iValidDistinctValue);
                        m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                        m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);
                    }

                }

                m_ChildProgressBar_ANOVA.CurrentCounter = m_iNoCat;
                // The threshold is converted with Convert.ToString and placed between two resource
                // texts.
                m_ssANOVA.Header.Value = Resource.ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe
                                         + Convert.ToString(specification.RedundancyRSquaredValue)
                                         + Resource.ID_DATAHEALTHCHECK_Rsquaredvalue;
                // Only code 2 can arise here, so only it is passed to AddCatVarMsg.
                List<int> lCatErrorId = new List<int>() { 2 };
                AddCatVarMsg(m_ssANOVA, lCatErrorId);
                m_ssANOVA.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_VarNames, false);
                m_ssANOVA.Name = Resource.ID_DATAHEALTHCHECK_ANOVATITLE;
                m_ssANOVA.AutoFitCase();
                m_ssANOVA.AutoFitVariables(true, true, true);
                if (specification.GenerateColorMaps)
                {
                    // The coloring below changes only this copy of the finished table.
                    m_ssANOVAColorMap = ModelBase.CreateVirtualSpreadsheet(m_ssANOVA as InputSpreadsheet);

                    SuspendLogging loggingANOVAColorMap = new SuspendLogging(m_ssANOVAColorMap, "Creating result spreadsheet");

                    if (m_iNoCat > 0)
                    {
                        m_ChildProgressBar_ANOVA = m_app.AddProgressBar(Resource.ID_DHC_GENERATEANOVACOLORMAP, 0, m_iNoCat, false, false);
                    }
                    else
                    {
                        m_ChildProgressBar_ANOVA = m_app.AddProgressBar(Resource.ID_DHC_GENERATEANOVACOLORMAP, 1, 100, true, false);
                    }
                    // Unlike the Cramér's V map, every cell is colored, since rows and columns
                    // stand for different variables and there is no mirrored half.
                    for (Int32 i = 1; i <= m_iNoCat; i++)
                    {
                        m_ChildProgressBar_ANOVA.CurrentCounter++;
                        for (Int32 j = 1; j <= m_iNoCont; j++)
                        {
                            Double dVal = m_ssANOVAColorMap.get_Value(i, j);
                            Int32 iCellBgColor = GetANOVAColorMapCellBgColor(dVal);
                            m_ssANOVAColorMap.get_Cells(i, j).Font.Background = iCellBgColor;
                            m_ssANOVAColorMap.get_Cells(i, j).Font.Color = 0xffffff;
                        }
                    }
                    m_ChildProgressBar_ANOVA.CurrentCounter = m_iNoCat;
                    m_ssANOVAColorMap.set_DisplayAttribute(SpreadsheetDisplayType.SpreadsheetDisplayType_VarNames, false);
                    m_ssANOVAColorMap.Name = Resource.ID_DATAHEALTHCHECK_ANOVACOLORMAPTITLE;
                    m_ssANOVAColorMap.Header.Value = DefineANOVAColorMapHeader();
                    AddCatVarMsg(m_ssANOVAColorMap, lCatErrorId);
                    m_ssANOVAColorMap.AutoFitCase();
                    m_ssANOVAColorMap.AutoFitVariables(true, true, true);

                    loggingANOVAColorMap.ResumeLogging();
                }
                // Normal completion returns here; the finally block still runs after this return.
                return;
            }
            catch (Exception e2)
            {
                // Reaching this catch stops the ANOVA for all remaining categorical variables, and
                // unlike the per-row messages this one carries no variable name.
                Int32 iAddCase = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 1, Resource.ID_DHC_ANOVACOMPUTATION);
                String sMessage = e2.Message.Replace("\n", " ");
                m_ssErrorWarningRedundancyCheck.set_Value(iAddCase, 2, sMessage);
                m_ssErrorWarningRedundancyCheck.AddCases(iAddCase, 1);
                return;
            }
            finally
            {
                if (m_ChildProgressBar_ANOVA != null)
                {
                    m_ChildProgressBar_ANOVA.Remove();
                }
                // Closes an analysis that is still open after cancellation, an exception, or a
                // last row that was skipped.
                if (UnwindBreakdown(myAnalysis))
                    myAnalysis = null;
            }
        }

        /// <summary>
        /// Walks a Breakdown analysis back from its results or specifications to the startup
        /// dialog and closes it there. Returns true when the analysis was closed.
        /// </summary>
        private static bool UnwindBreakdown(_Analysis myAnalysis)
        {
            // The steps are checked in order (results, then specifications, then startup), so one
            // call can go back two stages and then close. If the dialog is none of these after the
            // steps, nothing is closed and false is returned, so callers keep their reference.
            if (myAnalysis != null && myAnalysis.Dialog != null)
            {
                if (myAnalysis.Dialog is BasBreakdownResults)
                {
                    myAnalysis.GoBack();
                }
                if (myAnalysis.Dialog is BasBreakdownSpecifications)
                {
                    myAnalysis.GoBack();
                }
                if (myAnalysis.Dialog is BasStartup)
                {
                    myAnalysis.Close();
                    return true;
                }
            }
            return false;
        }

        private Boolean CheckRedundancyOptions()
        {
            ViewModel.Nodes.DataPreperation.DataHealthCheckSpec specification = Parameters.Specifications;
            return true;
        }

    }
}
