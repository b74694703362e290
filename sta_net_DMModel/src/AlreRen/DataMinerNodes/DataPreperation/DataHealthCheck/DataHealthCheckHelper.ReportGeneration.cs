/*
 * Builds the data health check's text report, routes its results, and derives the cleaned
 * downstream spreadsheet from the input. Report methods add formatted text to the shared
 * m_DataHealthReport by moving the selection to the end, setting the font, then appending. They
 * read m_lVariableSummary, whose first m_iNoCont entries are continuous variables and whose next
 * m_iNoCat entries are categorical ones. GenerateFinalReport must run before
 * GenerateOverallResults, which adds the report, the summary spreadsheets and, when continuous
 * variables exist, the descriptive stats to one routed collection. The caller's oDocs collection
 * is reused throughout: each batch is routed under its own name and then emptied.
 */
using System;
using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// Handles functionality to be used by the node that analyses data for anomalies to be resolved
    /// prior to modeling with the data, and allows for downstream removal of problematic variables and cases.
    /// </summary>
    public partial class DataHealthCheckHelper
    {
        #region Methods

        /// <summary>
        /// Creates the variable summary spreadsheet.
        /// </summary>
        void GenerateVariableSummary()
        {
            //Creating empty report
            m_DataHealthReport = (Report)new ReportClass();
            // The report is created fresh here, so this method has to run before any other method
            // that writes to m_DataHealthReport.
            m_DataHealthReport.Name = Resource.ID_DATAHEALTHCHECK_DataHealthCheckreport;
            m_DataHealthReport.TreeVisible = false;

            // The heading is written at the start of the new report, so no SetSelection call is
            // made before it.
            m_DataHealthReport.SelectionFont.Bold = true;
            m_DataHealthReport.SelectionFont.Underline = true;
            m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_VarClassSummary;
            m_DataHealthReport.SelectionText += "\n";

            if (Parameters.Specifications.ManuallyClassifyVariables == true)
            {
                // Placing an empty selection at CharacterCount moves the cursor to the end, so the
                // font settings that follow apply only to the text appended after them.
                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionFont.Underline = true;
                m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_Variablelistsmanuallyspecified;
                m_DataHealthReport.SelectionText += "\n";
            }
            else
            {
                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionFont.Underline = false;
                m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_VarListAutoSep;
                m_DataHealthReport.SelectionText += "\n";
            }
            // A blank line separates the classification note from the continuous list.
            m_DataHealthReport.SelectionText += "\n";

            m_DataHealthReport.SelectionFont.Bold = true;
            m_DataHealthReport.SelectionFont.Underline = false;
            m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_CONTINUOUSVARIABLES;
            m_DataHealthReport.SelectionText += "\n";

            // Write continuous variables
            if (m_iNoCont > 0)
            {
                // Continuous variables occupy indices 0 to m_iNoCont-1 of m_lVariableSummary.
                // Numbering starts at 1, so with three continuous variables the lines read "(1.)
                // ", "(2.) ", "(3.) " followed by each name.
                for (int i = 0; i < m_iNoCont; i++)
                {
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                    m_DataHealthReport.SelectionFont.Bold = false;
                    m_DataHealthReport.SelectionFont.Underline = false;
                    m_DataHealthReport.SelectionText += "(" + System.Convert.ToString(i + 1) + ".) ";
                    m_DataHealthReport.SelectionText += m_lVariableSummary[i].m_sVarName;
                    m_DataHealthReport.SelectionText += "\n";
                }
            }
            else
            {
                // With no continuous variables, a single localized "none" line stands in for the
                // list.
                m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_None;
                m_DataHealthReport.SelectionText += "\n";
            }
            m_DataHealthReport.SelectionText += "\n";


            m_DataHealthReport.SelectionFont.Bold = true;
            m_DataHealthReport.SelectionFont.Underline = false;
            m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_CATEGORICALVARIABLES;
            m_DataHealthReport.SelectionText += "\n";
            // Write categorical variables
            if (m_iNoCat > 0)
            {
                // Categorical entries follow the continuous ones in m_lVariableSummary, hence the
                // i + m_iNoCont offset. Numbering restarts at 1, so with 2 continuous and 2
                // categorical variables this reads indices 2 and 3 and prints "(1.)" and "(2.)".
                for (int i = 0; i < m_iNoCat; i++)
                {
                    m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                    m_DataHealthReport.SelectionFont.Bold = false;
                    m_DataHealthReport.SelectionFont.Underline = false;
                    m_DataHealthReport.SelectionText += "(" + System.Convert.ToString(i + 1) + ".) ";
                    m_DataHealthReport.SelectionText += m_lVariableSummary[i + m_iNoCont].m_sVarName;
                    m_DataHealthReport.SelectionText += "\n";
                }
            }
            else
            {
                m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_None;
                m_DataHealthReport.SelectionText += "\n";
            }
        }

        /// <summary>
        /// Adds the section on categorical variables whose m_bTooManyValues flag is set, or a
        /// single line saying the check was not run when that option is off.
        /// </summary>
        private void GenerateCatVarWithTooManyLevelsReport()
        {

            // The threshold is only printed in the heading. The flag tested below is set
            // elsewhere, so changing this value here does not change which variables are listed.
            int iMaxLevelLimit = Parameters.Specifications.CategoricalLevelsThreshold;
            // bFound records whether any variable was listed, so that "none" is written when none
            // were.
            bool bFound = false;

            if (Parameters.Specifications.MarkAllCategoricalVarsWithMoreThanKLevels == true)
            {
                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionText += "\n";

                m_DataHealthReport.SelectionFont.Bold = true;
                // The heading joins three parts. With a threshold of 100 it shows the prefix
                // resource, "100", then the levels resource, with no separators added in code.
                m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_Categoricalvariableswithgreaterthan + Convert.ToString(iMaxLevelLimit) + Resource.ID_DATAHEALTHCHECK_levels;

                m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
                m_DataHealthReport.SelectionFont.Bold = false;
                m_DataHealthReport.SelectionFont.Underline = false;
                for (int i = 0; i < m_iNoCat; i++)
                {
                    // Only categorical entries are scanned, using the same i + m_iNoCont offset as
                    // the summary list.
                    if (m_lVariableSummary[i + m_iNoCont].m_bTooManyValues == true)
                    {
                        bFound = true;
                        m_DataHealthReport.SelectionText += "\n";

                        m_DataHealthReport.SelectionFont.Bold = false;
                        m_DataHealthReport.SelectionFont.Underline = false;
                        // Each listed line shows the variable name and its distinct value count in
                        // parentheses, for example "Region (250" followed by the distinct-values
                        // resource and ")".
                        m_DataHealthReport.SelectionText += m_lVariableSummary[i + m_iNoCont].m_sVarName + " (" + m_lVariableSummary[i + m_iNoCont].m_iDistinctValues + Resource.ID_DATAHEALTHCHECK_distinctvalues2 + ")";
                        m_DataHealthReport.SelectionText += "\n";
                    }
                }

                if (bFound == false)
                {
                    m_DataHealthReport.SelectionText += "\n";

                    m_DataHealthReport.SelectionFont.Bold = false;
                    m_DataHealthReport.SelectionFont.Underline = false;
                    m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_None;
                    m_DataHealthReport.SelectionText += "\n";
                }

            }
            else
            {
                // When the check is disabled, the threshold still appears in a space-separated
                // sentence built from the resources.
                m_DataHealthReport.SelectionText += string.Format("{0} {1} {2}", Resource.ID_DATAHEALTHCHECK_Didnotchecktoseeifwerethereanycategoricalvariableswithgreaterthan, Convert.ToString(iMaxLevelLimit), Resource.ID_DHC_LEVELS);

            }
        }

        /// <summary>
        /// Adds a bold line to the report only when the option is enabled and m_bHighPercOfMD was
        /// set. When the option is on but the flag is false, nothing is written.
        /// </summary>
        private void IdentifyCasewiseDeletionDeletesTooManyCases()
        {
            if (Parameters.Specifications.HighPercentageOfCasewiseMD == true)
            {
                m_DataHealthReport.SelectionFont.Bold = true;
                m_DataHealthReport.SelectionFont.Underline = false;
                if (m_bHighPercOfMD == true)
                {
                    m_DataHealthReport.SelectionFont.Color = 255; //red
                    m_DataHealthReport.SelectionText += "\n";

                    // m_dPercOfMD is treated as a fraction and scaled by 100, so 0.35 is printed
                    // as "35" between the two resource strings, with no rounding applied.
                    m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_Casewisedeletioncauses + Convert.ToString(m_dPercOfMD * 100) + Resource.ID_DATAHEALTHCHECK_percentofcasestoberemoved + "\n";
                }

            }
        }

        /// <summary>
        /// generates final report.
        /// </summary>
        private void GenerateFinalReport()
        {
            // Order matters: GenerateVariableSummary creates m_DataHealthReport, and the other
            // report methods shown here write into it without creating it. The section order in
            // the report follows the order of these calls.
            GenerateVariableSummary();
            GenerateCatVarWithTooManyLevelsReport();
            GenerateSparseDataSummary();
            IdentifySparseCatVars();
            IdentifyCasewiseDeletionDeletesTooManyCases();
            GenerateOutlierReporting();
            GenerateInvariantReporting();
            GenerateRedundancySummary();
        }
        #endregion Methods

        /// <summary>
        /// Calls functions that create the graphical output and stats output.
        /// </summary>
        /// <param name="oDocs"></param>
        /// <param name="pThisNode"></param>
        void GenerateOverallResults(StaDocCollection oDocs, DataMinerNode pThisNode)
        {
            // The report goes first, so it leads the routed collection. This relies on
            // GenerateFinalReport having already created m_DataHealthReport.
            oDocs.Add(m_DataHealthReport);
            PrepareVariableSummarySpreadsheet();
            oDocs.Add(m_ssVariableSummary);

            // The case summary is added only when PrepareCaseSummarySpreadsheet returns true. Its
            // name is set just before it is added.
            if (PrepareCaseSummarySpreadsheet() == true)
            {
                m_ssRemovedCases.Name = Resource.ID_DATAHEALTHCHECK_CaseSummary;
                oDocs.Add(m_ssRemovedCases);
            }

            // Both descriptive stats spreadsheets are added only when there is at least one
            // continuous variable. Pairwise is added before casewise.
            if (m_iNoCont > 0)
            {
                m_ssBasicStats_pairwise.Name = Resource.ID_DATAHEALTHCHECK_Pairwisedescriptivestats;
                oDocs.Add(m_ssBasicStats_pairwise);
            }

            if (m_iNoCont > 0)
            {
                m_ssBasicStats_casewise.Name = Resource.ID_DATAHEALTHCHECK_Casewisedescriptivestats;
                oDocs.Add(m_ssBasicStats_casewise);
            }
            
            // Everything collected above is routed in a single call under the node's name. The
            // collection is then emptied so the caller can reuse it.
            if (oDocs.Count > 0)
            {
                pThisNode.RouteOutput2(oDocs, pThisNode.Name, false);
                oDocs.RemoveAll();
            }

        }

        /// <summary>
        /// Generates graphical outputs if requested by the user.
        /// </summary>
        /// <param name="oDocs"></param>
        /// <param name="pThisNode"></param>
        void GenerateSupplementaryOutput(StaDocCollection oDocs, DataMinerNode pThisNode)
        {
            // Each requested graph type is built into oDocs, routed under its own resource name,
            // and cleared before the next type. This keeps every routed batch holding only one
            // kind of output.
            DataHealthCheckSpec specifications = Parameters.Specifications;
            // Categorical Histograms
            if (m_iNoCat > 0)
            {
                // Histograms and frequency tables are produced only when categorical variables
                // exist.
                if (specifications.Histograms==true || specifications.FrequencyTables==true)
                {
                    if (specifications.Histograms==true)
                    {
                        get_Histograms(ref oDocs);
                        if (oDocs.Count > 0)
                        {   
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_Histograms, true);
                            oDocs.RemoveAll();
                        }
                    }

                    if (specifications.FrequencyTables==true)
                    {
                        get_FrequencyTables(ref oDocs);
                        if (oDocs.Count > 0)
                        {
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_FrequencyTables, true);
                            oDocs.RemoveAll();
                        }
                    }
                }
            }

            if (m_iNoCont > 0)
            {
                // The outer test only skips the block when none of the three continuous graph
                // options is on. Each option is still checked separately inside.
                if (specifications.NormalProbabilityPlot == true
                    || specifications.GraphicalComparativeSummaryDisplay == true
                    || specifications.ParallelCoordinatePlot == true)
                {
                    if (specifications.NormalProbabilityPlot == true)
                    {
                        get_NormalProbabilityPlot(ref oDocs);
                        if (oDocs.Count > 0)
                        {
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_NormalProbabilityPlots, true);
                            oDocs.RemoveAll();
                        }
                    }
                    if (specifications.GraphicalComparativeSummaryDisplay == true)
                    {
                        get_GraphicalComparativeSummaryDisplay(ref oDocs);
                        if (oDocs.Count > 0)
                        {
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_Graphicalcomparativesummarydisplay, true);
                            oDocs.RemoveAll();
                        }
                    }

                    // Parallel coordinate plots are skipped when the input has more than 1000
                    // cases. Because this sits inside the m_iNoCont > 0 block, the categorical
                    // plot also needs at least one continuous variable.
                    if (specifications.ParallelCoordinatePlot == true
                        && m_ssInput.NumberOfCases <= 1000)
                    {
                        // A plot is made for a variable group only when it has two or more
                        // variables. Continuous variables use the statPCPNORM1 setting and
                        // categorical ones use statPCPNORM0. Both plots are routed together under
                        // one name.
                        if (m_iNoCont > 1)
                        {
                            get_ParallelCoordinatePlot(ref oDocs, m_sSelContVarsForGraphs, TypeOfPCPlotNormalize.statPCPNORM1, Resource.ID_CONTINUOUS);
                        }
                        if (m_iNoCat > 1)
                        {
                            get_ParallelCoordinatePlot(ref oDocs, m_sSelCatVarsForGraphs, TypeOfPCPlotNormalize.statPCPNORM0, Resource.ID_CATEGORICAL);
                        }
                        if (oDocs.Count > 0)
                        {
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_ParallelPlot, true);
                            oDocs.RemoveAll();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Generates downstream spreadsheet.
        /// </summary>
        /// <param name="oDocs"></param>
        /// <param name="pThisNode"></param>
        void GenerateDownstreamDoc(StaDocCollection oDocs, DataMinerNode pThisNode)
        {

            // Builds m_ssDownstream as a subset of the input without removed cases and, depending
            // on OutputType, without removed variables. Where cleaning removed cases, it also
            // routes graphs comparing raw and cleaned values.
            DataHealthCheckSpec specifications = Parameters.Specifications;

            // whether to add Downstreamrstem to docs to be routed as final output
            m_bDownstream = false; //by default

            // This flag becomes true only when a subset was taken below; the comparison graphs
            // depend on it.
            bool bCheckIfSpreadsheetExists = false;

            Spreadsheet ssDistributions;

            // Spreadsheet empty constructor
            ssDistributions = (Spreadsheet)new SpreadsheetClass();

            //initialise
            m_sRemovedCasesAsString = "";
            // The removed case and variable lists are rebuilt on every call, so results from an
            // earlier run do not carry over.
            m_sRemovedVarsAsString = "";
            string sSelectVars = "";

            if (m_bSparseCaseRemovalFlag || m_bOutliersInData)
            {
                // Each removed case index is added with a leading space. Indices 3 and 7 give " 3
                // 7", which is passed to get_Subset as the last argument.
                foreach (int element in m_iRemovedCaseIndices)
                    m_sRemovedCasesAsString = string.Concat(m_sRemovedCasesAsString, " ", element.ToString());
            }

            // Get all input case numbers for unselected input spreadsheet so that we work with non casewise deleted data
            if (specifications.OutputType == DataHealthCheckSpec.OutputTypes.VARIABLES
                    || specifications.OutputType == DataHealthCheckSpec.OutputTypes.CASES_AND_VARIABLES)
            {
                // Each input variable number (1-based) is matched against the analysed entries by
                // m_iVarNo. A variable with no match was not analysed and is kept. A matched
                // variable is kept only if m_bRemoved is false. With 4 variables, variable 2
                // removed and variable 4 not analysed, the result is " 1 3 4".
                for (int iCntVar = 0; iCntVar < m_iNoVars; iCntVar++)
                {
                    bool bAddVarToList = true;
                    for (int iCntSelVar = 0; iCntSelVar < m_iNoSelVars; iCntSelVar++)
                    {
                        if (m_lVariableSummary[iCntSelVar].m_iVarNo == iCntVar + 1)
                        {
                            if (m_lVariableSummary[iCntSelVar].m_bRemoved == false)
                                bAddVarToList = true;
                            else
                                bAddVarToList = false;
                            break;
                        }
                    }
                    if (bAddVarToList == true)
                        sSelectVars = string.Concat(sSelectVars, " ", Convert.ToString(iCntVar + 1));
                }
            }
            else if (specifications.OutputType == DataHealthCheckSpec.OutputTypes.CASES)
            {
                // When only cases are to be removed, every variable is kept. For 4 variables this
                // gives "1 2 3 4" after the trailing space is trimmed.
                for (int iCntVar = 0; iCntVar < m_iNoVars; iCntVar++)
                {
                    sSelectVars += string.Format("{0} ", iCntVar + 1);
                }
                sSelectVars = sSelectVars.TrimEnd(' ');
            }

            // Add all output case number from sparse data check 1 
            for (int iCntVar = 0; iCntVar < m_iSparseDataCheck_RemovedVars.Count; iCntVar++)
            {
                // Builds a space-separated list of the variable numbers held in
                // m_iSparseDataCheck_RemovedVars, in the same format as the case list.
                m_sRemovedVarsAsString = string.Concat(m_sRemovedVarsAsString, " ", Convert.ToString(m_iSparseDataCheck_RemovedVars[iCntVar]));
            }


            // An empty selection string means OutputType matched none of the handled values. In
            // that case no subset is taken, m_bDownstream stays false, and the comparison graphs
            // are skipped.
            if (!string.IsNullOrEmpty(sSelectVars))
            {
                // If automatically classifying variables as cont and cat, 
                // we need to make sure continuous variables remain the same
                // in the subsetted data as they are going to be identified
                // by their +1 classification for the next run of the node by name
                if (specifications.AutomaticallyClassifyVariables)
                {

                    // Suspending Logging for updating measurement of variables
                    SuspendLogging oAttachResultSpreadsheetSL = new SuspendLogging(this.m_ssInput, "Creating result spreadsheet");

                    // Need to set all continuous vars to continuous, and no other types as node does continuous/categorical processing
                    for (int i = 0; i < m_iNoCont; i++)
                    {
                        // The measurement types are changed on the input before get_Subset is
                        // called, so the subset is taken after the change. Logging is suspended
                        // around these updates.
                        m_ssInput.set_VariableMeasurementType(m_iContVarArray[i], false, MeasurementType.statVarMeasurementTypeCONTINOUS);
                    }

                    for (int i = 0; i < m_iNoCat; i++)
                    {
                        m_ssInput.set_VariableMeasurementType(m_iCatVarArray[i], false, MeasurementType.statVarMeasurementTypeNOMINAL_TEXT);
                    }

                    // Resume Logging
                    oAttachResultSpreadsheetSL.ResumeLogging();
                }

                if (specifications.OutputType == DataHealthCheckSpec.OutputTypes.VARIABLES
                            || specifications.OutputType == DataHealthCheckSpec.OutputTypes.CASES_AND_VARIABLES)
                {
                    // The selected variable list and the removed case list are passed together, so
                    // both removed variables and removed cases are left out of m_ssDownstream.
                    m_ssDownstream = (Spreadsheet)m_ssInput.get_Subset(sSelectVars, "", "", "", m_sRemovedCasesAsString);
                    m_bDownstream = true;
                }
                else if (specifications.OutputType == DataHealthCheckSpec.OutputTypes.CASES)
                {
                    // All variables are kept in the subset. Removed variables are instead marked
                    // as excluded in the loop below.
                    m_ssDownstream = (Spreadsheet)m_ssInput.get_Subset(sSelectVars, "", "", "", m_sRemovedCasesAsString);

                    // Suspending Logging for updating variable exclusion status
                    SuspendLogging oStatus = new SuspendLogging(this.m_ssDownstream, "Creating result spreadsheet");

                    m_bDownstream = true;
                    for (int iCntVar = 0; iCntVar < m_iNoVars; iCntVar++)
                    {
                        for (int iCntSelVar = 0; iCntSelVar < m_iNoSelVars; iCntSelVar++)
                        {
                            if (m_lVariableSummary[iCntSelVar].m_iVarNo == iCntVar + 1)
                            {
                                // A variable is excluded when it was removed, or when its
                                // m_iVarRemovalReason is 1 even though m_bRemoved is false. The
                                // same 1-based number is used because the subset keeps every
                                // variable in order.
                                if (m_lVariableSummary[iCntSelVar].m_bRemoved == true
                                    || m_lVariableSummary[iCntSelVar].m_iVarRemovalReason == 1)
                                {
                                    m_ssDownstream.set_VariableExcluded(iCntVar + 1, true);
                                }
                                break;
                            }
                        }
                    }
                    // Resume Logging
                    oStatus.ResumeLogging();
                }

                // Create a second spreadsheet for graphs with all cases used
                ssDistributions = (Spreadsheet)m_ssInput.get_Subset("*", "", "", "", m_sRemovedCasesAsString);
                // ssDistributions holds every variable with only the removed cases left out. It
                // supplies the cleaned half of the comparison spreadsheet.
                bCheckIfSpreadsheetExists = true;
            }


            //HISTOGRAM REPLACEMENT
            if (bCheckIfSpreadsheetExists == true)
            {
                // The comparison spreadsheet is built only when histograms or the comparative
                // summary display were requested.
                if (specifications.GraphicalComparativeSummaryDisplay == true
                    || specifications.Histograms==true)
                {
                    Spreadsheet ssTemp = (Spreadsheet)new SpreadsheetClass();

                    // ssTemp has m_iNoCases rows and 2 * m_iNoSelVars columns. Column k holds the
                    // raw values of the k-th analysed variable, and column k + m_iNoSelVars holds
                    // its cleaned values.
                    SuspendLogging oStatus = new SuspendLogging(ssTemp, "Creating result spreadsheet");

                    //Resizing spreadsheet - first half for raw variables, second half for the cleaned variables
                    ssTemp.SetSize(m_iNoCases, 2 * m_iNoSelVars);

                    // Columns are named after the input variables, with the _New resource added to
                    // the cleaned half. This assumes m_iNoSelVars equals m_iNoCont + m_iNoCat.
                    // With 2 continuous and 1 categorical variables, columns 1 and 2 are
                    // continuous, column 3 is categorical, and columns 4 to 6 are their cleaned
                    // copies.
                    for (int iCntVar = 1; iCntVar <= m_iNoSelVars; iCntVar++)
                    {
                        if (iCntVar <= m_iNoCont)
                        {
                            ssTemp[iCntVar] = m_ssInput[m_iContVarArray[iCntVar - 1]];
                            ssTemp[iCntVar + m_iNoSelVars] = string.Concat(m_ssInput[m_iContVarArray[iCntVar - 1]], Resource.ID_DATAHEALTHCHECK__New);
                        }
                        else
                        {
                            ssTemp[iCntVar] = m_ssInput[m_iCatVarArray[iCntVar - 1 - m_iNoCont]];
                            ssTemp[iCntVar + m_iNoSelVars] = string.Concat(m_ssInput[m_iCatVarArray[iCntVar - 1 - m_iNoCont]], Resource.ID_DATAHEALTHCHECK__New);
                        }
                    }

                    for (int iCntObs = 1; iCntObs <= m_iNoCases; iCntObs++)
                    {
                        //site of categorical variable does not matter
                        int iCntVar = 1;
                        // Continuous values are copied as numbers with get_Value and categorical
                        // values as text with get_Text. iCntVar carries over from this loop into
                        // the next, so the categorical columns follow straight on.
                        for (; iCntVar <= m_iNoCont; iCntVar++)
                        {
                            ssTemp.set_Value(iCntObs, iCntVar, m_ssInput.get_Value(iCntObs, m_iContVarArray[iCntVar - 1]));
                            // The cleaned column is filled from the subset's own rows. After
                            // removing cases, row i holds the i-th remaining case, and the last
                            // rows past the subset's case count stay unset.
                            if (iCntObs <= ssDistributions.NumberOfCases) // Deals with missing case values > new case #
                                ssTemp.set_Value(iCntObs, iCntVar + m_iNoSelVars, ssDistributions.get_Value(iCntObs, m_iContVarArray[iCntVar - 1]));
                        }
                        for (; iCntVar <= m_iNoSelVars; iCntVar++)
                        {
                            ssTemp.set_Value(iCntObs, iCntVar, m_ssInput.get_Text(iCntObs, m_iCatVarArray[iCntVar - 1 - m_iNoCont]));
                            if (iCntObs <= ssDistributions.NumberOfCases)
                                ssTemp.set_Value(iCntObs, iCntVar + m_iNoSelVars, ssDistributions.get_Text(iCntObs, m_iCatVarArray[iCntVar - 1 - m_iNoCont]));
                        }
                    }

                    // The before-and-after graphs are made only when sparse-case removal or
                    // outlier detection changed the cases.
                    if (m_bSparseCaseRemovalFlag || m_bOutliersInData)
                    {
                        //Multiple histograms for categorical
                        for (int iCntVar = 1; iCntVar <= m_iNoCat; iCntVar++)
                        {
                            // Categorical entries start at index m_iNoCont, so each variable pairs
                            // its raw column with its cleaned column. In the 2+1 example the pair
                            // is "3 6", grouped by the variable's name. Variables flagged as
                            // removed are skipped.
                            if (m_lVariableSummary[iCntVar + m_iNoCont - 1].m_bRemoved == false)
                            {
                                string sFromVars = Convert.ToString(iCntVar + m_iNoCont) + " " + Convert.ToString(iCntVar + m_iNoCont + m_iNoSelVars);
                                string sGroupBy = m_lVariableSummary[iCntVar + m_iNoCont - 1].m_sVarName;
                                get_MultipleHistograms(ref oDocs, ref ssTemp, sFromVars, sGroupBy);

                            }
                        }
                        // Multiple histograms are routed only when Histograms is on. The
                        // collection is emptied either way, so histograms built when only the
                        // comparative display is on are discarded.
                        if (oDocs.Count > 0)
                        {
                            if (specifications.Histograms==true)
                                pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_MULTHIST, true);
                            oDocs.RemoveAll();
                        }

                        //Graphical comparative summary
                        for (int iCntVar = 1; iCntVar <= m_iNoCont; iCntVar++)
                        {
                            // The loop stops at the 51st continuous variable, so comparative
                            // displays cover at most the first 50. Removed variables among those
                            // 50 are skipped but still count toward the limit.
                            if (iCntVar == 51)
                                break;
                            if (m_lVariableSummary[iCntVar - 1].m_bRemoved == false)
                            {
                                // Continuous variable k compares raw column k with cleaned column
                                // k + m_iNoSelVars, for example "1 4" in the 2+1 example.
                                string sFromVars = Convert.ToString(iCntVar) + " " + Convert.ToString(iCntVar + m_iNoSelVars);

                                if (specifications.GraphicalComparativeSummaryDisplay == true)
                                    get_GraphicalComparativeSummaryDisplay2(ref oDocs, ref ssTemp, sFromVars);

                            }
                        }
                        if (oDocs.Count > 0)
                        {
                            pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_GRAPHCOMPARE, true);
                            oDocs.RemoveAll();
                        }
                    }
                    // ResumeLogging
                    oStatus.ResumeLogging();

                    // The local references are dropped once the graphs have been routed.
                    // m_ssDownstream stays available for the caller.
                    ssTemp = null;
                    ssDistributions = null;
                }
            }

        }
    }
}
