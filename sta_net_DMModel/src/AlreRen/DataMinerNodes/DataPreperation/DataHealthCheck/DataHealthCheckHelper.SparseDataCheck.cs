/*
 * Checks the selected data for sparseness and records the outcome for the data health report.
 * RunSparseDataCheck copies the selected variables plus a case-index column into a virtual
 * spreadsheet and filters it by missing-data percentages, repeating when the specification allows.
 * It then builds result spreadsheets for removed cases and variables, updates the shared
 * removed-case lists and variable summaries, and optionally runs the categorical-level check and
 * the casewise missing-data test. CheckSparseCategoricalVariables runs a frequency-table analysis
 * and marks categorical variables that have low-count levels. GenerateSparseDataSummary reads the
 * flags, counts and spreadsheets left by these steps and appends a formatted section to the
 * report, so it must run after RunSparseDataCheck.
 */
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using STATISTICA;
using STABasicStatistics;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        #region Private Methods
        /// <summary>
        /// Returns true on every path. Results are left in fields rather than returned, and
        /// pResultsDocs is only passed on to the categorical check.
        /// </summary>
        private bool RunSparseDataCheck(
         ref StaDocCollection pResultsDocs
         )
        {
            var parms = Parameters.Specifications;
            // Percent limits from the node specification. The per-case and per-variable limits are
            // both passed to every FilterSparseData call below.
            double dMaxMDPerc = parms.MaxMDPercentPerCase;
            double dMaxVarMDPerc = parms.MaxMDPercentPerVariable;
            // Counts taken before and after each filter pass. The Actual values hold the input
            // counts so the final spreadsheet can be compared with them after the loop.
            int iNoCases = 0;
            int iNoVars = 0;
            int iNoCasesActual = 0;
            int iNoVarsActual = 0;
            int iResultNoCases = 0;
            int iResultNoVars = 0;
            bool bReloop = false;
            bool bCaseFlag = false; bool bVarFlag = false;
            string sResults = string.Empty;


         

            Spreadsheet ssTempSpreadSheet = null;
            int[] iAllVarAndCaseIndexArray = new int[m_iAllVarArray.Length + 1];
            int[] temp = new int[] { m_iCaseNoIndex };
            // The case-number column is appended last, so it is always the final column of the
            // virtual spreadsheet. Later code reads case indices from column NumberOfVariables and
            // leaves that column out of filtering and out of the variable-name search.
            iAllVarAndCaseIndexArray = m_iAllVarArray.Concat(temp).ToArray();

            //create a subset that contains in and out of scope variables and the case name/index.
            ssTempSpreadSheet = Model.ModelBase.CreateVirtualSpreadsheetEx(
                m_ssInput as InputSpreadsheet, iAllVarAndCaseIndexArray);

            // Logging on the temporary spreadsheet is suspended here and resumed at the end of the
            // method.
            SuspendLogging resuspendLogging = new SuspendLogging(ssTempSpreadSheet, "Creating result spreadsheet");

            iNoCasesActual = m_iNoCases ;
            iNoVarsActual = m_iNoSelVars;
            // Each pass filters the current spreadsheet in place. With RepeatMDRemoval set, passes
            // continue until one leaves both counts unchanged, because dropping sparse columns can
            // change case percentages and dropping cases can change column percentages. For
            // example, 100 cases by 10 columns going to 90 by 9 loops again, and a pass that keeps
            // 90 by 9 stops.
            do
            {
                iNoCases = ssTempSpreadSheet.NumberOfCases;
                iNoVars = ssTempSpreadSheet.NumberOfVariables;

                //check the number of variables before filtering. If there are no independent variables (only case name) then the filterspareseamtadata fails, so different syntax is used
                if (ssTempSpreadSheet.NumberOfVariables > 2)
                {
                    // The range 1 to NumberOfVariables-1 leaves the appended case-index column out
                    // of the filter, so it is never judged or removed. With 5 columns the range
                    // string is "1-4".
                    ssTempSpreadSheet.FilterSparseData("1-" + Convert.ToString(ssTempSpreadSheet.NumberOfVariables - 1), "*", dMaxVarMDPerc, dMaxMDPerc, true, string.Empty, string.Empty, string.Empty, string.Empty, false, false);
                }
                else
                {
                    // With two or fewer columns only column 1 is filtered, which again spares the
                    // case-index column.
                    ssTempSpreadSheet.FilterSparseData("1", "*", dMaxVarMDPerc, dMaxMDPerc, false, string.Empty, string.Empty, string.Empty, string.Empty, false, false);
                }
                iResultNoCases = ssTempSpreadSheet.NumberOfCases;
                iResultNoVars = ssTempSpreadSheet.NumberOfVariables;

                // Reset on every pass, so only a change in the latest pass causes another loop.
                bReloop = false;
                if (iResultNoCases != iNoCases || iResultNoVars != iNoVars)
                {

                    bReloop = true;
                }
                // When a single case and a single column remain, both flags are forced on
                // regardless of the comparisons made after the loop.
                if (iResultNoCases == 1 && iResultNoVars == 1)
                {
                    bCaseFlag = true;
                    bVarFlag = true;
                }

            } while (bReloop && parms.RepeatMDRemoval);

            // The final case count is compared with the original input count, so removals made in
            // any pass set the flag.
            if (iNoCasesActual != ssTempSpreadSheet.NumberOfCases)
            {
                bCaseFlag = true;
            }
            //check whether the number of variables differs from the selected variables plus the case index variable.
         
            if (iNoVarsActual + 1 != (ssTempSpreadSheet.NumberOfVariables))
            {
                bVarFlag = true;
            }

            //Note flags
            m_bSparseCaseRemovalFlag = bCaseFlag;
            // These fields let GenerateSparseDataSummary report the outcome later.
            m_bSparseVarRemovalFlag = bVarFlag;
            //generate result spreadsheet 


            if (bCaseFlag)
            {
                // Number of removed cases. For example, 1000 input cases with 960 left gives 40.
                // When none were removed, the method returns here before any result spreadsheet is
                // built.
                int iNoRemovedCases = iNoCasesActual - ssTempSpreadSheet.NumberOfCases;
                if (iNoRemovedCases <= 0)
                {
                    return true;
                }

                int j = 0;
                int iCurHighestCase = 0;
                iResultNoVars = ssTempSpreadSheet.NumberOfVariables;
                // Collects the case-index values of the cases that remain after filtering, read
                // from the last column of each remaining row.
                SequentialIntervalListBuilder intervalList = new SequentialIntervalListBuilder();
                m_ssSparseDataCheckRemovedCases = (Spreadsheet)new SpreadsheetClass();
                m_ssSparseDataCheckRemovedCases.SetSize(iNoRemovedCases, iNoVarsActual);
                for (j = 0; j < ssTempSpreadSheet.NumberOfCases; j++)
                {
                    iCurHighestCase = Convert.ToInt32(ssTempSpreadSheet.get_Value(j + 1, iResultNoVars));
                    intervalList.Add(iCurHighestCase);
                }
                // Takes a subset of the full input using the selected variables plus the input's
                // last variable, with the interval list as the case argument. The rows that come
                // back are handled below as the removed cases.
                m_ssSparseDataCheckRemovedCases = (Spreadsheet)m_ssInput.get_Subset(m_sSelVars + " " + Convert.ToString(m_ssInput.NumberOfVariables), "", "", "", intervalList.ToString());

                // Logging on the result spreadsheet is suspended while it is built and resumed
                // after its name is set.
                SuspendLogging resuspendLogging1 = new SuspendLogging(m_ssSparseDataCheckRemovedCases, "Creating result spreadsheet");

                //flag the cases that have been removed
                for (j = 0; j < m_ssSparseDataCheckRemovedCases.NumberOfCases; j++)
                {
                    // The last column of each subset row holds its input case index. It is added
                    // to the sparse-check list and the shared removed-index list, and written as 1
                    // into column 1 of m_ssRemovedCases at that case.
                    iCurHighestCase = Convert.ToInt32(m_ssSparseDataCheckRemovedCases.get_Value(j + 1, m_ssSparseDataCheckRemovedCases.NumberOfVariables));
                    m_iSparseDataCheck_RemovedCases.Add(iCurHighestCase);
                    m_iRemovedCaseIndices.Add(iCurHighestCase);
                    m_ssRemovedCases.set_Value(iCurHighestCase, 1, 1);
                }

                //remove last variable that was used to store information about case indexes from input spreadsheet
                m_ssSparseDataCheckRemovedCases.DeleteVariables(m_ssSparseDataCheckRemovedCases.NumberOfVariables, m_ssSparseDataCheckRemovedCases.NumberOfVariables);

                //highlight and add information
                m_ssSparseDataCheckRemovedCases.AddVariables(Model.Support.Resource.ID_DATAHEALTHCHECK_MDPERC, 0, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                // Both new columns are inserted at position 0. The loop below therefore treats
                // columns 1 and 2 as the added ones and counts missing cells only from column 3
                // onward.
                m_ssSparseDataCheckRemovedCases.AddVariables(Model.Support.Resource.ID_DATAHEALTHCHECK_MDCount, 0, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                m_ssSparseDataCheckRemovedCases.set_DisplayAttribute(SpreadsheetDisplayType.Missing, true);

                for (j = 0; j < m_ssSparseDataCheckRemovedCases.NumberOfCases; j++)
                {
                    double perct_MD = 0;
                    // k runs from 2 to NumberOfVariables-1 and the cell read is the 1-based column
                    // k+1, which skips the two added columns.
                    for (int k = 2; k < m_ssSparseDataCheckRemovedCases.NumberOfVariables; k++)
                    {
                        if (m_ssSparseDataCheckRemovedCases.get_MissingData(j + 1, k + 1))
                        {
                            perct_MD++;
                            if (parms.HighlightSparse)
                            {
                                m_ssSparseDataCheckRemovedCases.get_Cells(j + 1, k + 1).Font.Background = 255;
                            }
                        }
                        
                    }
                    // The case name comes from the removed-case list at the same position j. This
                    // matches the row only if that list was empty before this call.
                    m_ssSparseDataCheckRemovedCases.set_CaseName(j + 1, m_iSparseDataCheck_RemovedCases[j].ToString());
                    // perct_MD holds a count, not a percentage. The divisor in the next line is
                    // the number of data columns: 3 missing cells among 12 columns gives 3 in
                    // column 1 and 100*3/10 = 30 in column 2.
                    m_ssSparseDataCheckRemovedCases.set_Value(j + 1, 1, perct_MD);
                    m_ssSparseDataCheckRemovedCases.set_Value(j + 1, 2, 100.0 * perct_MD / (m_ssSparseDataCheckRemovedCases.NumberOfVariables - 2));

                }

                // The info box records the per-case limit that was applied.
                m_ssSparseDataCheckRemovedCases.InfoBox.Value = Model.Support.Resource.ID_DATAHEALTHCHECK_MAXPERCMDPERCASE + Convert.ToString(dMaxMDPerc);
                m_ssSparseDataCheckRemovedCases.InfoBox.ColumnWidth = 1.75;
                m_ssSparseDataCheckRemovedCases.Name = Model.Support.Resource.ID_DATAHEALTHCHECK_SparseCases;
                resuspendLogging1.ResumeLogging();
            }

            if (bVarFlag)
            {
                // j excludes the final case-index column, so only the names of the remaining data
                // columns are searched.
                int j = ssTempSpreadSheet.NumberOfVariables - 1;
                bool bRemoved = true;
                for (int iVarCount = 0; iVarCount < m_iNoSelVars; iVarCount++)
                {
                    // bRemoved stays true when the selected variable is not among the remaining
                    // columns.
                    bRemoved = true;
                    for (int i = 0; i < j; i++)
                    {
                        // Matching is by variable name against the 1-based column names. A
                        // selected variable found in no remaining column counts as removed.
                        if (m_sAllVarArray[iVarCount].Equals(ssTempSpreadSheet[i + 1]))
                        {
                            bRemoved = false;
                            break;
                        }
                    }
                    if (bRemoved)
                    {
                        // The removal reason is added to the existing value rather than replacing
                        // it. A variable already removed for another reason therefore carries the
                        // sum of both reasons.
                        m_iSparseDataCheck_RemovedVars.Add(m_iAllVarArray[iVarCount]);
                        m_lVariableSummary[iVarCount].m_bRemoved = true;
                        m_lVariableSummary[iVarCount].m_iVarRemovalReason += (int)DataHealthCheckVariableSummary.VarRemovalReason.SparseData;
                    }
                }

                //Create a spreadsheet with the removed variables
                m_ssSparseVariables = Model.ModelBase.CreateVirtualSpreadsheetEx(
                m_ssInput as InputSpreadsheet, m_iSparseDataCheck_RemovedVars.ToArray());

                // Logging on the removed-variables spreadsheet is suspended while it is built and
                // resumed after its name is set.
                SuspendLogging resuspendlogging1 = new SuspendLogging(m_ssSparseVariables, "Creating result spreadsheet");

                m_ssSparseVariables.set_DisplayAttribute(SpreadsheetDisplayType.Cases, false);
                for (j = 0; j < m_iSparseDataCheck_RemovedVars.Count(); j++)
                {
                    // Each column header becomes the input index and the name on two lines. For
                    // example, index 7 named Age gives "7\nAge".
                    string sTemp = m_iSparseDataCheck_RemovedVars[j].ToString() + "\n" + m_ssSparseVariables[j + 1];
                    m_ssSparseVariables[j + 1] = sTemp;
                }

                m_ssSparseVariables.set_DisplayAttribute(SpreadsheetDisplayType.Missing, true);

                //add info to removed columns
                for (j = 1; j <= m_ssSparseVariables.NumberOfVariables; j++)
                {
                    int MDCount = 0;
                    for (int i = 1; i <= m_ssSparseVariables.NumberOfCases; i++)
                    {
                        // Counts the missing cells of each removed variable over every case of the
                        // spreadsheet.
                        if (m_ssSparseVariables.get_MissingData(i, j))
                        {
                            MDCount++;
                        }
                    }
                    // The long name shows the count and the percent of cases. For example, 4
                    // missing cells among 20 cases gives "MD Count=4" and "MD %=20".
                    m_ssSparseVariables.set_VariableLongName(j, "MD Count=" + MDCount + "\n" +
                        "MD %=" + Convert.ToString(100.0 * Convert.ToDouble(MDCount) / Convert.ToDouble(m_ssSparseVariables.NumberOfCases)));
                }

                m_ssSparseVariables.set_DisplayAttribute(SpreadsheetDisplayType.ShortVariableDescription, true);
                m_ssSparseVariables.InfoBox.Value = Model.Support.Resource.ID_DATAHEALTHCHECK_MaximumPercofMDpervariable + Convert.ToString(dMaxVarMDPerc);
                m_ssSparseVariables.InfoBox.ColumnWidth = 1.75;
                m_ssSparseVariables.AutoFitVariables(true, true, false);

                //clean up spreadsheet property
                m_ssSparseVariables.Name = Model.Support.Resource.ID_DATAHEALTHCHECK_SparseVariables;
                resuspendlogging1.ResumeLogging();
            }

            //count the number of categorical levels
            if (parms.FlagSparseCategories && m_iCatVars.Count > 0)
            {
                // The threshold is a level count. A level whose count is under it marks the
                // variable as having sparse categories.
                int iNoCatLevelsThreshold = 0;
                if (parms.SparseCategoryThresholdType == ViewModel.Nodes.DataPreperation.SparseCategoryThresholdTypes.Absolute)
                {
                    // The absolute threshold is used as is, converted to an integer.
                    iNoCatLevelsThreshold = Convert.ToInt32(parms.SparseCategoryNumberThreshold);
                }
                else
                {
                    // The percentage is turned into a count of all input cases. For example, 5
                    // percent of 1000 cases rounds to 50.
                    iNoCatLevelsThreshold = Convert.ToInt32(Math.Round(parms.SparseCategoryPercentageThreshold * .01 * m_ssInput.NumberOfCases));
                }
                CheckSparseCategoricalVariables(ref pResultsDocs, iNoCatLevelsThreshold);
            }

            //check percentage of MD

            if (parms.HighPercentageOfCasewiseMD)
            {
                double dThreshold = 0;
                double dNoMDCases = 0;
                // The percentage becomes a fraction, so 15 becomes 0.15.
                dThreshold = parms.HighPercentageOfCasewiseMDThreshold * .01;
                dNoMDCases = get_CaseWiseN();
                // One minus the ratio of get_CaseWiseN to all input cases is compared as a
                // fraction. For example, 800 of 1000 gives 0.2, which is above 0.15 and sets the
                // flag.
                if (1 - dNoMDCases / m_ssInput.NumberOfCases > dThreshold)
                {
                    m_bHighPercOfMD = true;
                    // Stored as a fraction between 0 and 1, not multiplied by 100.
                    m_dPercOfMD = 1 - dNoMDCases / m_ssInput.NumberOfCases;
                }
                    
            }


            // clean up stuff
            ssTempSpreadSheet = null;

            // Resumes the logging suspended on the temporary spreadsheet at the start.
            resuspendLogging.ResumeLogging();
            return true;
        }


        /// <summary>
        /// Runs a frequency-table analysis on the input for all categorical variables. It sets
        /// m_bSparseCategories on each variable summary whose table has a row with a first-column
        /// value under iNoCatLevelsThreshold. Entries are found at i-1+m_iNoCont, so the summary
        /// array must list the m_iNoCont continuous variables first and the categorical ones in
        /// m_iCatVars order.
        /// </summary>
        private void CheckSparseCategoricalVariables(ref StaDocCollection pResultsDocs, int iNoCatLevelsThreshold)
        {
            Analysis sta = null;


            try
            {
                string sVars = "";
                // The analysis opens at its startup dialog. Choosing frequency tables and calling
                // Run moves it on, after which the dialog is cast to BasFrequencyTables.
                sta = m_app.Analysis(AnalysisIdentifier.scBasicStatistics, m_ssInput);
                ((BasStartup)sta.Dialog).Statistics = BasicStatisticsConstants.scBasFrequencyTables; // frequency table
                sta.Run();

                BasFrequencyTables dialog = (BasFrequencyTables)sta.Dialog;

                for (int j = 0; j < m_iCatVars.Count; j++)
                {
                    // Builds a space-separated index list; indexes 3 and 8 give " 3 8".
                    sVars = sVars + " ";
                    sVars = sVars + m_iCatVars[j]; //frequency tables require variable indexes to be used instead of variable names
                    
                }
                //setup frequency table
                dialog.set_Variables(sVars);
                // The options are fixed values set before Summary is read, so every run produces
                // the same table layout.
                dialog.AllDistinctValues = 1; // value 1
                dialog.AllDistinctValuesWithTextValues = 1; // value 1
                dialog.ValueNoOfExactIntervals = 10; // 10
                dialog.ValueNeatIntervalsAppNo = 10;  // 10
                dialog.ValueStepSize = 1;  // 1
                dialog.ValueStartingFrom = 0; // 0
                dialog.StartingAtMinimum = 1; //value 1
                dialog.IntegerCategoriesWithTextValues = 1; // value 1
                dialog.PairwiseDeletionOfMD = 1; //Value 1
                dialog.CumulativeFrequencies = 1; //Value 1
                dialog.PercentagesRelativeFrequencies = 1; //Value 1
                dialog.CumulativePercentages = 1; //Value 1
                dialog.MinusCumulativePercentages = 0; // value 0
                dialog.LogitTransformedProportions = 0; // value 0
                dialog.ProbitTransformedProportions = 0; // value 0
                dialog.MissingData = 0; // value 0
                
                dialog.KSTestMeanStddvKnown = 1; // KStest 1
                dialog.LillieforsTest = 1; // Lilliefors value 1
                dialog.ShapiroWilkWTest = 0; // value 0

                //get the doccuments
                StaDocuments Docs = (StaDocuments)dialog.Summary;
                
                // Document i is matched to the i-th categorical summary entry, so the documents
                // must come back in the order of the variable list.
                for (int i = 1; i <= Docs.Count; i++)//doccount should be equivalent to selected no of variables
                {
                    Spreadsheet ssDoc = (Spreadsheet)Docs[i];

                    string sVarI = ""; //list of values that are below the threshold
                    for (int j = 1; j <= ssDoc.NumberOfCases; j++)
                    {
                        // Column 1 of each row is compared with the threshold. One row below it is
                        // enough to flag the variable.
                        if (ssDoc.get_Value(j, 1) < iNoCatLevelsThreshold)
                        {
                            sVarI = sVarI + " " + Convert.ToString(j);
                            m_lVariableSummary[i - 1 + m_iNoCont].m_bSparseCategories = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Cleanup runs on success and on failure. From the frequency dialog the analysis
                // first steps back to the startup dialog, and the second check then closes it, so
                // both steps run in that order when the first applies.
                if (sta != null)
                {
                    if (sta.Dialog is BasFrequencyTables) { sta.GoBack(); }
                    if (sta.Dialog is BasStartup){sta.Close();sta = null;}
                }
            }
        }
        /// <summary>
        /// Appends the sparse-data section to m_DataHealthReport, using the counts, percentages,
        /// flags and spreadsheets set earlier. Nothing is written unless RunSparseDataCheck is
        /// enabled in the specification.
        /// </summary>
        private void GenerateSparseDataSummary()
        {
            bool bSparseVariableExists = false;
            var parms = Parameters.Specifications;

            if (parms.RunSparseDataCheck)
            {
                // Stops at the first removed variable whose reason matches. The test uses ==, so a
                // summed reason value counts only if it equals one of the four listed values.
                for (int i = 0; i < m_lVariableSummary.Length; i++)
                {
                    if (m_lVariableSummary[i].m_bRemoved)
                    {
                        // if variable removal reason is one of the following set the flag to true.
                        // DataHealthCheckVariableSummary.VarRemovalReason.[Constant,RecodeAllSame,SparseData,LowCompleteness].
                        if (m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.Constant || m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.RecodeAllSame ||
                            m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.SparseData ||
                            m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.LowCompleteness)
                        {
                            bSparseVariableExists = true;
                            break;
                        }
                    }
                }

                // An empty selection at CharacterCount places the cursor at the end of the report.
                // Each following step rewrites the selection with its own text plus a new piece,
                // and font settings are changed between these steps.
                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionFont.Underline = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_SparseDataSummary2; //"Sparse Data Summary: \n\n Percent comnplete cases \n No. of Complete Cases: \n Percent cases containing atleast one MD: \n No. of cases with atleast one MD: \n"
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_PercCompleteCases; //"Percent complete cases: " 
                // Percentages are rounded to 2 decimals before they are written.
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(System.Math.Round(m_dPercOfCompleteCases, 2));
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_NoCompleteCases; //"No. of Complete Cases: 
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_iNoOfCompleteCases);
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_PercWithAtLeastOneMD; //"Percent cases with at least one MD: "
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(System.Math.Round(m_dPercOfMissingCases, 2));
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_NoOfCasesWithAtLeastOneMD; //"No. of cases with at least one MD: "
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_iNoOfMissingCases);
                m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                //Variable Removal Summary
                if (parms.OutputType == ViewModel.Nodes.DataPreperation.DataHealthCheckSpec.OutputTypes.ReportViewer || parms.OutputType == ViewModel.Nodes.DataPreperation.DataHealthCheckSpec.OutputTypes.Both)
                {

                    // The removal details are written only when the output type is the report
                    // viewer or both.
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                    //section of code which prints out summary of how many variables were removed.
                    m_DataHealthReport.SelectionFont.Bold = true;
                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_Variablesremoved;//"Variables removed: "
                    // The selection restarts at the end of the report before bold and underline
                    // are turned off for the text that follows.
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                    m_DataHealthReport.SelectionFont.Bold = false;
                    m_DataHealthReport.SelectionFont.Underline = false;
                    if (!bSparseVariableExists)
                    {
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_Novariablesremovedduetosparseness; //"No variables were removed due to sparseness.";
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                    }
                    else
                    {
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionFont.Bold = true;
                        m_DataHealthReport.SelectionFont.Color = 255;//255 is red
                        // Counts with the same four reasons used by the scan above, so it is at
                        // least 1 in this branch.
                        int iCounter = 0;
                        for (int i = 0; i < m_lVariableSummary.Length; i++)
                        {
                            if (m_lVariableSummary[i].m_bRemoved)
                            {
                                if (m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.Constant || m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.RecodeAllSame ||
                                    m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.SparseData ||
                                    m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.LowCompleteness)
                                {
                                    iCounter = iCounter + 1;
                                }
                            }
                        }
                        
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(iCounter) + " " + Model.Support.Resource.ID_DATAHEALTHCHECK_VarsRemovedDueToSparseness + "\n";
                        m_DataHealthReport.SelectionFont.Color = 0; //0 is black
                        // Prints the name of each matching removed variable on its own line, in
                        // summary order.
                        for (int i = 0; i < m_lVariableSummary.Length; i++)
                        {
                            if (m_lVariableSummary[i].m_bRemoved)
                            {
                                if (m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.Constant ||
                                    m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.RecodeAllSame ||
                                    m_lVariableSummary[i].m_iVarRemovalReason == (int)DataHealthCheckVariableSummary.VarRemovalReason.SparseData)
                                {
                                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + m_lVariableSummary[i].m_sVarName;
                                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                                }
                            }
                        }
                    }
                    // The selection is moved to the end again before the cases heading is
                    // appended.
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);

                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                    //count cases removed and where there any sparse cases. Sparse cases include cases with high percentage of MD, as well as cases with high percentage of missingness that results after sparse variacles have been removed
                    m_DataHealthReport.SelectionFont.Bold = true;
                    m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_casesremoved2; //Cases removed
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                    m_DataHealthReport.SelectionFont.Bold = false;
                    m_DataHealthReport.SelectionFont.Underline = false;
                    // The case count is read from m_ssSparseDataCheckRemovedCases, which
                    // RunSparseDataCheck builds in the same branch that sets this flag.
                    if (m_bSparseCaseRemovalFlag)
                    {
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionFont.Bold = true;
                        m_DataHealthReport.SelectionFont.Color = 255; // 255 is red
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_ssSparseDataCheckRemovedCases.NumberOfCases) + " " + Model.Support.Resource.ID_DATAHEALTHCHECK_casesremoveddue2sparseness; //"cases were removed due to sparseness."
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionFont.Color = 0; // 0 is black
                    }
                    else
                    {
                        // With the flag off, a single fixed sentence is written in place of a
                        // count.
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Model.Support.Resource.ID_DATAHEALTHCHECK_Nocasesremovedduetosparseness; //"No cases were removed due to sparseness.";
                        m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

                    }
                }
            }
        }
        #endregion
    }
}
