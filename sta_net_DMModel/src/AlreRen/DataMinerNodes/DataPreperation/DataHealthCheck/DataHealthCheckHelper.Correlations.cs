/*
 * Computes pairwise association statistics for the data health check and turns them into result
 * spreadsheets. ComputeCorrelations runs the correlation-matrix analysis on m_ssInput for the
 * columns in m_sSelContVars. It marks pairs whose absolute r exceeds the redundancy threshold and
 * adds the determinant to the header when no correlation is missing. If color maps are requested,
 * it builds a color-coded copy using GetCorrelationColorMapCellBgColor and a legend from
 * DefineCorrelationColorMapHeader. ComputeCramerV runs one crosstabulation for a pair of
 * categorical columns and returns Cramer's V, which pairs with the two Cramer's V color helpers.
 * Each analysis is stepped forward with Run and unwound in finally; failures go to
 * m_ssErrorWarningRedundancyCheck or m_sErrorMsg.
 */
using System;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        /// Define column header content in Generate correlation 'Color Map' spreadsheet.
        /// </summary>
        /// <returns>Column header content as 'string'.</returns>
        private string DefineCorrelationColorMapHeader()
        {
            // The legend starts with this prefix, and eleven padded threshold labels are appended
            // after it, each shaded with its own background.
            string sCorrCut = "r >= ";
            string sNum = String.Empty;
            int iBegin = 0;
            int iEnd = 0;
            int iColor = 0;

            // Create an empty formatted text.
            global::STATISTICA.FormattedText oFormattedText = new global::STATISTICA.FormattedTextClass();
            // The prefix is set before the loop so that the first CharacterCount read gives the
            // offset where the first label begins.
            oFormattedText.Text = sCorrCut;

            // Add content to the formatted text and finally return content.
            for (int i = 1; i <= 11; i++)
            {
                // Get current character count.
                iBegin = oFormattedText.CharacterCount;

                // Get colors to colorize cells.
                switch (i)
                {
                    // Each case pairs a label with the color that
                    // GetCorrelationColorMapCellBgColor gives to values from that label up to the
                    // next one, in ascending order. For example, case 6 pairs "0" with 11447982,
                    // the color returned for 0.0 <= r < 0.2, so the legend matches the cells.
                    case 1:
                        iColor = 255;
                        sNum = "-1";
                        break;
                    case 2:
                        iColor = 5066239;
                        sNum = "-0.80";
                        break;
                    case 3:
                        iColor = 6579455;
                        sNum = "-0.60";
                        break;
                    case 4:
                        iColor = 8553215;
                        sNum = "-0.40";
                        break;
                    case 5:
                        iColor = 10198015;
                        sNum = "-0.20";
                        break;
                    case 6:
                        iColor = 11447982;
                        sNum = "0";
                        break;
                    case 7:
                        iColor = 16746240;
                        sNum = "0.20";
                        break;
                    case 8:
                        iColor = 16743168;
                        sNum = "0.40";
                        break;
                    case 9:
                        iColor = 16737280;
                        sNum = "0.60";
                        break;
                    case 10:
                        iColor = 16732160;
                        sNum = "0.80";
                        break;
                    case 11:
                        iColor = 16711680;
                        sNum = "1";
                        break;
                    default:
                        break;
                }

                // Add new content.
                oFormattedText.Text += String.Format("  {0}  ", sNum);

                // Get current character count to colorize text with white color.
                iEnd = oFormattedText.CharacterCount;

                // Define text selection.
                oFormattedText.SetSelection(iBegin, iEnd);

                // Get selected text formatting.
                global::STATISTICA.StaFont oFont = oFormattedText.SelFont;

                // Set selected text bg color
                oFont.Background = iColor;

                // Set selected text text color.
                oFont.Color = 16777215;
            }

            // Only the Text property is returned, and ComputeCorrelations assigns it to the color
            // map header.
            return oFormattedText.Text;
        }

        /// <summary>
        /// Returns color corresponding to the given number.
        /// </summary>
        /// <param name="dVal">Correlation value as 'double'.</param>
        /// <returns>Corresponding color as 'int'. By default returns 0.</returns>
        private int GetCorrelationColorMapCellBgColor(double dVal)
        {
            // A value that fails every test keeps 0. These are values below -1.0 and NaN, because
            // every comparison with NaN is false.
            int iColor = 0;

            // Thresholds are tested from high to low and the first match wins, so each band covers
            // [threshold, next threshold). For example, 0.55 fails >= 0.6 and passes >= 0.4,
            // giving 16743168. Likewise -0.25 fails >= -0.2 and passes >= -0.4, giving 8553215.
            if (dVal >= 1.0)
            {
                iColor = 16711680;
            }
            else if (dVal >= 0.8)
            {
                iColor = 16732160;
            }
            else if (dVal >= 0.6)
            {
                iColor = 16737280;
            }
            else if (dVal >= 0.4)
            {
                iColor = 16743168;
            }
            else if (dVal >= 0.2)
            {
                iColor = 16746240;
            }
            else if (dVal >= 0.0)
            {
                iColor = 11447982;
            }
            else if (dVal >= -0.2)
            {
                iColor = 10198015;
            }
            else if (dVal >= -0.4)
            {
                iColor = 8553215;
            }
            else if (dVal >= -0.6)
            {
                iColor = 6579455;
            }
            else if (dVal >= -0.8)
            {
                iColor = 5066239;
            }
            else if (dVal >= -1.0)
            {
                // Only values from -1.0 up to, but not including, -0.8 reach this band; exactly
                // 1.0 and above get the band at the top.
                iColor = 255;
            }

            // The eleven colors here are the same values, in the same order, as those used by
            // GetCramersVColorMapCellBgColor, only over different thresholds.
            return iColor;
        }

        /// <summary>
        /// Calculates correlation coefficients between continuous columns.
        /// </summary>
        private void ComputeCorrelations()
        {
            // Declared outside try so the finally block can unwind whatever dialog the analysis
            // reached, even after an exception.
            global::STATISTICA.Analysis oAnalysis = null;

            try
            {
                var specs = Parameters.Specifications;


                // The analysis opens on its startup dialog. Choosing correlation matrices and
                // calling Run moves it to the correlation dialog, which the next cast expects.
                oAnalysis = m_app.Analysis(global::STATISTICA.AnalysisIdentifier.STA_Basic_Stats, (Object)m_ssInput);

                (oAnalysis.Dialog as STABasicStatistics.BasStartup).Statistics = STABasicStatistics.BasicStatisticsConstants.STA_CorrelationMatrices;

                // If Run does not land on a BasCorrelation dialog, the 'as' cast yields null and
                // the next member access throws. The catch block then records the error row.
                oAnalysis.Run();

                // The options below are set on this dialog before its Summary is read, so they
                // shape the matrix that comes back.
                STABasicStatistics.BasCorrelation basCorr = oAnalysis.Dialog as STABasicStatistics.BasCorrelation;

                basCorr.set_VariableList(m_sSelContVars);		// Select continuous variables.
                basCorr.DisplayCorrelationMatrix = 1;		// Display summary correlation matrix. 
                basCorr.MeansAndStandardDeviations = 1;		// Display summary mean/standard deviation table.
                basCorr.CasewiseDeletionOfMD = 0;		   // 'Casewise Deletion of Missing Data' [Deselected]. (Default value)
                basCorr.PairwiseDeletionOfMD = 1;		    // 'Pairwise Deletion of Missing Data' [Selected].
                basCorr.DisplayLongVariableNames = 0;	   // 'Display Long Variable Names' [Deselected]. (Default value)
                basCorr.ExtendedPrecisionCalculations = 0;	// 'Extended Precision Calculations' [Deselected]. (Default value)
                basCorr.PLevelForHighlighting = 0.05;	   // 'p-Level For Highlighting'. (Default value)
                basCorr.IsColorMapOfSimpleMatrix = 1;	   // 'Color Map Of Simple Matrix' [Selected].

                // Pairs are flagged as redundant only when |r| is strictly greater than this
                // value.
                double dRedundancyRVal = specs.RedundancyRValue;
                global::STATISTICA.StaDocuments oCorrSummary = basCorr.Summary as global::STATISTICA.StaDocuments;

                // The document collection is 1-based, so index 1 below is the first summary
                // spreadsheet. With no documents, nothing is built and the method ends quietly.
                if (oCorrSummary != null && oCorrSummary.Count > 0)
                {
                    // The work is done on a virtual clone, and m_ssCorrelationMat keeps it as the
                    // correlation result.
                    m_ssCorrelationMat = (oCorrSummary[1] as global::STATISTICA.Spreadsheet).CloneVirtual() as global::STATISTICA.Spreadsheet;

                    // The matrix has one row per selected variable. The code reads the correlation
                    // of row variable k with column variable m at column m + 2, so the diagonal of
                    // row i is at column i + 2.
                    int iVarNum = m_ssCorrelationMat.NumberOfCases;

                    // Logging on the clone is suspended while cells are marked and formatted, and
                    // is resumed only after the determinant step.
                    AlreRen.STATISTICA.NET.Include.Support.SuspendLogging oSSLogCorr = new STATISTICA.NET.Include.Support.SuspendLogging(m_ssCorrelationMat, "Creating result spreadsheet");

                    bool bMarked = false;

                    // With no rows, a placeholder range of 1 to 100 is used, so the bar is never
                    // created with an empty range.
                    if (iVarNum > 0)
                    {
                        m_ChildProgressBar_Corres = m_app.AddProgressBar(Model.Support.Resource.ID_DHC_COMPUTINGCORRELATIONS, 0, iVarNum, true, false);
                    }
                    else
                    {
                        m_ChildProgressBar_Corres = m_app.AddProgressBar(Model.Support.Resource.ID_DHC_COMPUTINGCORRELATIONS, 1, 100, true, false);
                    }

                    m_ChildProgressBar_Corres.EnablePumpPolling(true);
                    m_ChildProgressBar_Corres.CurrentCounter = 0;

                    // The last row is skipped because it has no cells to the right of its
                    // diagonal. The counter is checked for cancellation once per row, and a cancel
                    // returns straight into the finally cleanup.
                    for (int i = 1; i < iVarNum; i++)
                    {
                        m_ChildProgressBar_Corres.CurrentCounter += 1;

                        if (m_ChildProgressBar_Corres.Cancelled)
                        {
                            return;
                        }

                        // Starting one column past the diagonal (i + 3) visits only the upper
                        // triangle, so each pair is read once.
                        for (int j = i + 3; j <= m_ssCorrelationMat.NumberOfVariables; j++)
                        {
                            double dVal = m_ssCorrelationMat.get_Value(i, j);

                            // Swapping the roles through the column offset of 2 gives the mirror
                            // cell. For example, i = 1 and j = 4 (variable 2 against variable 1)
                            // maps to row 2, column 3.
                            int colT = j - 2;
                            int rowT = i + 2; // rowT and colT is used for the lower triangle.

                            // For example, with a threshold of 0.9, r = -0.95 marks both cells,
                            // while r = 0.9 does not, because the test is strict.
                            if (Math.Abs(dVal) > dRedundancyRVal)
                            {
                                bMarked = true;

                                // Highlight the cell from the upper triangle.
                                m_ssCorrelationMat.get_Cells(i, j).AddToMarked();

                                // Highlight the transpose cell from the lower triangle since it's not visible (Not a 'view')
                                // besides the upper triangle highlighting is done only for 'internal' usage.
                                m_ssCorrelationMat.get_Cells(colT, rowT).AddToMarked();
                            }
                            else
                            {
                                // Unmarking both cells clears any mark that the cloned sheet
                                // already carried, so only pairs over the threshold end up marked.
                                m_ssCorrelationMat.get_Cells(i, j).RemoveFromMarked();
                                m_ssCorrelationMat.get_Cells(colT, rowT).RemoveFromMarked();
                            }
                        }
                    }

                    // The counter is set to the full range, because the loop stops at iVarNum - 1
                    // increments.
                    m_ChildProgressBar_Corres.CurrentCounter = iVarNum;

                    // The marked-cell flag display is switched on only if at least one pair
                    // exceeded the threshold.
                    m_ssCorrelationMat.set_DisplayAttribute(global::STATISTICA.SpreadsheetDisplayType.STA_VEFlagMarked, bMarked);


                    // The threshold is written with Convert.ToString, so it follows the current
                    // culture's number format.
                    m_ssCorrelationMat.Header.Value = Model.Support.Resource.ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe
                                               + Convert.ToString(specs.RedundancyRValue) + Model.Support.Resource.ID_DATAHEALTHCHECK_rvalue;

                    m_ssCorrelationMat.Name = Model.Support.Resource.ID_DATAHEALTHCHECK_CORRMATTITLE;

                    m_ssCorrelationMat.AutoFitCase();
                    m_ssCorrelationMat.AutoFitVariables(true, true, true);



                    // Calculate the determinant of the correlation matrix.
                    bool bNoMissingData = true;
                    // The matrix is square, holding only the correlations: one row and one column
                    // per variable.
                    Array dCorrArray = Array.CreateInstance(typeof(double), iVarNum, iVarNum);
                    double dDet = 0.0;

                    // Create the matrix.
                    for (int i = 0; i < m_ssCorrelationMat.NumberOfCases && bNoMissingData != false; i++)
                    {
                        // The j loop starts at i to fill the diagonal and upper triangle, and both
                        // loops stop once missing data is found.
                        for (int j = i; j < m_ssCorrelationMat.NumberOfCases && bNoMissingData != false; j++)
                        {
                            // Column j + 3 is the sheet position of variable j + 1 (zero-based j
                            // plus the offset of 2 and 1-based indexing). For i == j, this reads
                            // the diagonal.
                            if (m_ssCorrelationMat.get_MissingData(i + 1, j + 1 + 2))
                            {
                                bNoMissingData = false; // break
                            }

                            // This still runs for the missing cell itself. The flag only ends the
                            // loops at their next condition check and skips the determinant.
                            double dVal = m_ssCorrelationMat.get_Value(i + 1, j + 1 + 2);


                            dCorrArray.SetValue(dVal, i, j);
                            dCorrArray.SetValue(dVal, j, i); // The matrix is symmetric.
                        }
                    }

                    // Calculate the determiant.
                    if (bNoMissingData)
                    {
                        // For example, two variables with r = 0.6 give [[1, 0.6], [0.6, 1]] and a
                        // determinant of 1 - 0.36 = 0.64. A value near 0 means the columns are
                        // close to linearly dependent.
                        m_app.MatrixObject.MatrixDet(ref dCorrArray, out dDet);

                        m_ssCorrelationMat.Header.Value += "\n" + Model.Support.Resource.ID_DATAHEALTHCHECK_DETOFCORR
                                     + Convert.ToString(Math.Round(dDet, 7));
                    }

                    // Logging is resumed only here, after the header and marks are final. An early
                    // return on cancel skips this call.
                    oSSLogCorr.ResumeLogging();

                    // Create color map
                    if (specs.GenerateColorMaps)
                    {
                        // The color map is a separate virtual sheet built from the finished
                        // correlation matrix, so the coloring below does not alter
                        // m_ssCorrelationMat.
                        m_ssColorMap = Model.ModelBase.CreateVirtualSpreadsheet((Object)m_ssCorrelationMat as global::STATISTICA.InputSpreadsheet);

                        AlreRen.STATISTICA.NET.Include.Support.SuspendLogging oSSLogColorMap
                               = new STATISTICA.NET.Include.Support.SuspendLogging(m_ssColorMap, "Creating result spreadsheet");

                        // A new progress bar replaces the reference for this second pass. It
                        // follows the same placeholder rule when there are no rows.
                        if (iVarNum > 0)
                        {
                            m_ChildProgressBar_Corres = m_app.AddProgressBar(Model.Support.Resource.ID_DHC_GENERATECORRCOLORMAP, 0, iVarNum, false, false);
                        }
                        else
                        {
                            m_ChildProgressBar_Corres = m_app.AddProgressBar(Model.Support.Resource.ID_DHC_GENERATECORRCOLORMAP, 1, 100, true, false);
                        }

                        m_ChildProgressBar_Corres.CurrentCounter = 0;

                        // This uses the same upper-triangle walk as the marking pass. Diagonal
                        // cells (column i + 2) are never colored.
                        for (int i = 1; i < iVarNum; i++)
                        {
                            m_ChildProgressBar_Corres.CurrentCounter += 1;

                            if (m_ChildProgressBar_Corres.Cancelled)
                            {
                                return;
                            }

                            // Values are read from m_ssCorrelationMat, while colors are written to
                            // m_ssColorMap at the same indices. This works because both sheets
                            // still share the same column layout here.
                            for (int j = i + 3; j <= m_ssCorrelationMat.NumberOfVariables; j++)
                            {
                                double dVal = m_ssCorrelationMat.get_Value(i, j);

                                int colT = j - 2;
                                int rowT = i + 2;

                                // A value outside [-1, 1], or NaN, gets background 0 from the
                                // helper.
                                int iColor = GetCorrelationColorMapCellBgColor(dVal);

                                // Upper triangle.
                                m_ssColorMap.get_Cells(i, j).Font.Background = iColor;
                                // Both triangle cells get the same background and the same text
                                // color, so the map reads the same from either side of the
                                // diagonal.
                                m_ssColorMap.get_Cells(i, j).Font.Color = 16777215;

                                // Lower triangle.
                                m_ssColorMap.get_Cells(colT, rowT).Font.Background = iColor;
                                m_ssColorMap.get_Cells(colT, rowT).Font.Color = 16777215;
                            }
                        }

                        // Delete first two variables. aka column.
                        m_ssColorMap.DeleteVariables(1, 2);

                        // The first two columns are deleted only after all coloring is done.
                        // Deleting them earlier would shift the j and rowT indices by two.
                        m_ChildProgressBar_Corres.CurrentCounter = iVarNum;

                        m_ssColorMap.Name = Model.Support.Resource.ID_DATAHEALTHCHECK_COLORMAPTITLE;                        
                        // The legend labels and colors come from the same ordered set as the cell
                        // colors.
                        m_ssColorMap.Header.Value = DefineCorrelationColorMapHeader();

                        m_ssColorMap.AutoFitCase();
                        m_ssColorMap.AutoFitVariables(true, true, true);

                        oSSLogColorMap.ResumeLogging();
                    }

                    oCorrSummary = null;
                }
            }
            catch (Exception ex)
            {
                // The error row is written at the current last case, and then one case is added
                // after it. The next error therefore lands on a fresh row.
                int iErrRowCount = m_ssErrorWarningRedundancyCheck.NumberOfCases;
                m_ssErrorWarningRedundancyCheck.set_Value(iErrRowCount, 1, Model.Support.Resource.ID_DHC_CORRELATIONSCOMPUTATION);

                // Newlines are replaced so the message stays on one line within its cell.
                string sErrorMsg = ex.Message.Replace("\n", " ");

                m_ssErrorWarningRedundancyCheck.set_Value(iErrRowCount, 2, sErrorMsg);
                m_ssErrorWarningRedundancyCheck.AddCases(iErrRowCount, 1);
            }
            finally
            {
                // This removes whichever progress bar was created last. On a cancel return, it
                // also runs before control leaves the method.
                if (m_ChildProgressBar_Corres != null)
                {
                    m_ChildProgressBar_Corres.Remove();
                }

                // The dialog is stepped back from correlation results to the startup dialog before
                // it is closed. The two checks run in this order, so a single pass handles either
                // starting point.
                if (oAnalysis != null && oAnalysis.Dialog != null)
                {
                    if (oAnalysis.Dialog is STABasicStatistics.BasCorrelation)
                    {
                        // After GoBack, the dialog is expected to be the startup dialog, so the
                        // next check can close the analysis.
                        oAnalysis.GoBack();
                    }

                    if (oAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        oAnalysis.Close();
                        oAnalysis = null;
                    }
                }
            }
        }

        /// <summary>
        /// Define column header content in Generate Cramer's V 'Color Map' spreadsheet.
        /// </summary>
        /// <returns>Column header content as 'string'.</returns>
        private string DefineCramersVColorMapHeader()
        {
            // This builds the same eleven-label legend as the correlation header, but over the
            // Cramer's V range of 0 to 1 in steps of 0.1.
            string sCramersVCut = "Cramer's V >= ";
            string sNum = String.Empty;
            int iBegin = 0;
            int iEnd = 0;
            int iColor = 0;

            // Create an empty formatted text.
            global::STATISTICA.FormattedText oFormattedText = new global::STATISTICA.FormattedTextClass();
            oFormattedText.Text = sCramersVCut;

            // Add content to the formatted text and finally return content.
            for (int i = 1; i <= 11; i++)
            {
                // Get current character count.
                iBegin = oFormattedText.CharacterCount;

                // Get colors to colorize cells.
                switch (i)
                {
                    // Each label is the lower bound of the band that
                    // GetCramersVColorMapCellBgColor colors with the same value. For example, case
                    // 6 pairs "0.5" with 11447982, the color for 0.5 <= V < 0.6.
                    case 1:
                        iColor = 255;
                        sNum = "0";
                        break;
                    case 2:
                        iColor = 5066239;
                        sNum = "0.1";
                        break;
                    case 3:
                        iColor = 6579455;
                        sNum = "0.2";
                        break;
                    case 4:
                        iColor = 8553215;
                        sNum = "0.3";
                        break;
                    case 5:
                        iColor = 10198015;
                        sNum = "0.4";
                        break;
                    case 6:
                        iColor = 11447982;
                        sNum = "0.5";
                        break;
                    case 7:
                        iColor = 16746240;
                        sNum = "0.6";
                        break;
                    case 8:
                        iColor = 16743168;
                        sNum = "0.7";
                        break;
                    case 9:
                        iColor = 16737280;
                        sNum = "0.8";
                        break;
                    case 10:
                        iColor = 16732160;
                        sNum = "0.9";
                        break;
                    case 11:
                        iColor = 16711680;
                        sNum = "1";
                        break;
                    default:
                        break;
                }

                // Add new content.
                oFormattedText.Text += String.Format("  {0}  ", sNum);

                // Get current character count to colorize text with white color.
                iEnd = oFormattedText.CharacterCount;

                // Define text selection.
                oFormattedText.SetSelection(iBegin, iEnd);

                // Get selected text formatting.
                global::STATISTICA.StaFont oFont = oFormattedText.SelFont;

                // Set selected text bg color
                oFont.Background = iColor;

                // Set selected text text color.
                oFont.Color = 16777215;
            }

            return oFormattedText.Text;
        }

        /// <summary>
        /// Returns color corresponding to the given number.
        /// </summary>
        /// <param name="dVal">Cramer's V value as 'double'.</param>
        /// <returns>Corresponding color as 'int'. By default returns 0.</returns>
        private int GetCramersVColorMapCellBgColor(double dVal)
        {
            // Values below 0.0, including the -1.0 that ComputeCramerV returns when it reads
            // nothing, and NaN keep this 0.
            int iColor = 0;

            // The first match wins while testing downward, so each band is [threshold, threshold +
            // 0.1). For example, 0.45 gives 10198015, 0.05 gives 255, and exactly 1.0 gets its own
            // top band.
            if (dVal >= 1.0)
            {
                iColor = 16711680;
            }
            else if (dVal >= 0.9)
            {
                iColor = 16732160;
            }
            else if (dVal >= 0.8)
            {
                iColor = 16737280;
            }
            else if (dVal >= 0.7)
            {
                iColor = 16743168;
            }
            else if (dVal >= 0.6)
            {
                iColor = 16746240;
            }
            else if (dVal >= 0.5)
            {
                iColor = 11447982;
            }
            else if (dVal >= 0.4)
            {
                iColor = 10198015;
            }
            else if (dVal >= 0.3)
            {
                iColor = 8553215;
            }
            else if (dVal >= 0.2)
            {
                iColor = 6579455;
            }
            else if (dVal >= 0.1)
            {
                iColor = 5066239;
            }
            else if (dVal >= 0.0)
            {
                iColor = 255;
            }

            // The same color sequence as the correlation bands is used, shifted onto 0..1.
            return iColor;
        }

        /// <summary>
        /// Calculates Cramer'sV in crosstabulation between categorical columns.
        /// </summary>
        /// <param name="iG1">Input column index 1 as 'int'.</param>
        /// <param name="iG2">Input column index 2 as 'int'.</param>
        /// <returns>Cramer's V value as 'double'. Returns default value -1.0.</returns>
        private double ComputeCramerV(int iG1, int iG2)
        {
            // -1.0 remains the result whenever the results dialog or the two-way tables are
            // unavailable, or an exception is thrown before a value is read.
            double dCramersV = -1.0;
            // iG1 and iG2 are 1-based positions in m_iCatVarArray. The stored values are converted
            // to text and used as the variable references in the crosstab list.
            string sG1 = Convert.ToString(m_iCatVarArray[iG1 - 1]);
            string sG2 = Convert.ToString(m_iCatVarArray[iG2 - 1]);

            // The two column references are joined with " | " separators and followed by further
            // blank fields. The resulting string is passed as-is to set_CrossTabulationVariables.
            string sCrossTabVars = sG1 + " | " + sG2 + " |   |   |   ";

            global::STATISTICA.Analysis oAnalysis = null;
            global::STATISTICA.Spreadsheet ssCrossTab = null;

            try
            {
                // Each call opens its own Basic Statistics analysis on m_ssInput, so each pair
                // costs a full analysis run.
                oAnalysis = m_app.Analysis(global::STATISTICA.AnalysisIdentifier.STA_Basic_Stats, (Object)m_ssInput);

                (oAnalysis.Dialog as STABasicStatistics.BasStartup).Statistics = STABasicStatistics.BasicStatisticsConstants.STA_Crosstabulation;

                // This first Run moves from the startup dialog to the crosstabulation
                // specifications dialog.
                oAnalysis.Run();

                STABasicStatistics.BasCrosstabulationSpecifications basCrossTab = oAnalysis.Dialog as STABasicStatistics.BasCrosstabulationSpecifications;

                basCrossTab.set_CrossTabulationVariables(sCrossTabVars);	// Select pair of categorical variables.
                basCrossTab.UseAllIntegerCodesInTheSelectedVariables = 1;

                // This second Run moves from the specifications dialog to the results dialog. The
                // two Runs must come in this order for the casts to succeed.
                oAnalysis.Run();

                STABasicStatistics.BasCrosstabulationResults basCrossTabR = oAnalysis.Dialog as STABasicStatistics.BasCrosstabulationResults;

                // When the results dialog is not reached, nothing is read and -1.0 is returned.
                // The finally block still unwinds the analysis.
                if (basCrossTabR != null)
                {
                    basCrossTabR.DisplayLongValueLabels = 1;		            // 'Display long value labels', value: 1.
                    basCrossTabR.IncludeMissingData = 0;			            // 'Include missing data', value: 0.
                    basCrossTabR.PearsonMLChiSquare = 1;			            // 'Pearson Chi-sqr. & ML Chi-sqr.', value: 1.
                    basCrossTabR.FisherExactYates = 0;			                // 'Fisher exact, Yates corrected', value: 0.
                    basCrossTabR.PhiCramerVC = 1;				                // 'Phi, Cramer's V, C', value: 1.
                    basCrossTabR.KendallsTauBTauC = 0;			                // 'Kendall's Tau b, Tau c', value: 0.
                    basCrossTabR.Gamma = 0;						                // 'Gamma', value: 0.
                    basCrossTabR.SpearmanRankOrderCorrelation = 0;	            // 'Spearman Rank Order correlation', value: 0,
                    basCrossTabR.SommersD = 0;					                // 'Sommer's d', value: 0.
                    basCrossTabR.UncertaintyCoefficients = 0;	                // 'Uncertainty coefficients', value: 0
                    basCrossTabR.ValueHighlightCounts = 10;                     // 'Highlight % count in 2-way tables of 10.0' [Default value of 10.0]
                    basCrossTabR.ExpectedFrequencies = 0;		                // 'Expected frequencies', value: 0.
                    basCrossTabR.ResidualFrequencies = 0;		                // 'Residual frequencies', value: 0.
                    basCrossTabR.PercentagesOfTotalCount = 0;	                // 'Percentages of total count', value: 0.
                    basCrossTabR.PercentagesOfRowCounts = 0;	                // 'Percentages of row counts', value: 0.
                    basCrossTabR.PercentagesOfColumnCounts = 0;               // 'Percentages of column counts', value: 0.

                    // The two-way tables come back as a 1-based document collection. The code
                    // takes the first document as the frequency table and the second as the
                    // statistics table.
                    global::STATISTICA.StaDocuments oTWTables = basCrossTabR.DetailedTwoWayTables as global::STATISTICA.StaDocuments;
                    if (oTWTables != null && oTWTables.Count > 0)
                    {
                        // Data spreadsheet.
                        global::STATISTICA.Spreadsheet ssData = oTWTables[1] as global::STATISTICA.Spreadsheet;

                        AlreRen.STATISTICA.NET.Include.Support.SuspendLogging oCrossTabSSLog1
                          = new STATISTICA.NET.Include.Support.SuspendLogging(ssData, "Creating result spreadsheet");

                        // Contains cross tab results.
                        ssCrossTab = oTWTables[2] as global::STATISTICA.Spreadsheet;

                        AlreRen.STATISTICA.NET.Include.Support.SuspendLogging oCrossTabSSLog2
                          = new STATISTICA.NET.Include.Support.SuspendLogging(ssCrossTab, "Creating result spreadsheet");

                        // The first column is set to text before any values are read from it.
                        ssCrossTab.set_VariableType(1, global::STATISTICA.VariableType.STA_VAlpha);

                        // We have to reference the 'Cramer's V' value.
                        if (ssData.NumberOfCases == 3 && ssData.NumberOfVariables == 3)
                        {
                            // When the frequency table has exactly three rows and three columns,
                            // the value is read from row 3, column 1. Otherwise, it comes from the
                            // last row of column 1.
                            dCramersV = Math.Abs(ssCrossTab.get_Value(3, 1));
                        }
                        else
                        {
                            // Math.Abs makes the result non-negative, for example -0.35 becomes
                            // 0.35, so it falls inside the bands of
                            // GetCramersVColorMapCellBgColor.
                            dCramersV = Math.Abs(ssCrossTab.get_Value(ssCrossTab.NumberOfCases, 1));
                        }

                        // Null spreadsheet object.
                        ssCrossTab = null;
                        ssData = null;

                        oTWTables = null;

                        oCrossTabSSLog1.ResumeLogging();
                        oCrossTabSSLog2.ResumeLogging();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. The caller gets -1.0 unless a value was read before
                // the exception.
                m_sErrorMsg = ex.Message;
            }
            finally
            {
                // The dialog is stepped back one stage at a time, from results to specifications
                // to startup, and then closed. The checks run in pipeline order, so one pass
                // unwinds from any stage.
                if (oAnalysis != null && oAnalysis.Dialog != null)
                {
                    if (oAnalysis.Dialog is STABasicStatistics.BasCrosstabulationResults)
                    {
                        oAnalysis.GoBack();
                    }

                    // This is reached either after the GoBack above or directly when the analysis
                    // stopped at the specifications stage.
                    if (oAnalysis.Dialog is STABasicStatistics.BasCrosstabulationSpecifications)
                    {
                        oAnalysis.GoBack();
                    }

                    // Closing only from the startup dialog matches the cleanup in
                    // ComputeCorrelations.
                    if (oAnalysis.Dialog is STABasicStatistics.BasStartup)
                    {
                        oAnalysis.Close();
                        oAnalysis = null;
                    }
                }
            }

            // The value is either a non-negative Cramer's V read from the table or the -1.0
            // default.
            return dCramersV;
        }  
    }
}
