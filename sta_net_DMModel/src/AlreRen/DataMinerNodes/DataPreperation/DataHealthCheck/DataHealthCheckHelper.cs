namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    using AlreRen.DataMinerNodes.Model;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
    using global::STATISTICA;
    using SolteNor;
    using AlreRen.STATISTICA.NET.Include.Support;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public partial class DataHealthCheckHelper
    {
        public const int MAX_CAT_LEVEL = 500;
        public const int NUM_CAT_ERR = 3;

        /// <summary>
        /// Data Health Check Class
        /// </summary>
        private DataHealthCheck m_DataHealthCheck;
        private DataHealthCheckVariableSummary[] m_lVariableSummary;

        /// <summary>
        /// spreadsheet representing input port
        /// </summary>
        private Spreadsheet m_ssDownstream;
        private Spreadsheet m_ssInput;
        private Spreadsheet m_ssSparseVariables;

        private double m_dPercOfCompleteCases;
        private double m_dPercOfMissingCases;
        private int m_iNoOfCompleteCases;
        private int m_iNoOfMissingCases;

        private List<int> m_iSparseDataCheck_RemovedCases;
        private List<int> m_iSparseDataCheck_RemovedVars;
        private Spreadsheet m_ssSparseDataCheckRemovedCases;
        private Spreadsheet m_ssOutlierRemovedCases;

        private Spreadsheet m_ssRemovedCases;
        private List<int> m_iRemovedCaseIndices;

        private Spreadsheet m_ssOutlier;
        private Spreadsheet m_ssOutlierStats;

        private Spreadsheet m_ssInvariantSummaryContinuous;
        private Spreadsheet m_ssInvariantSummaryCategorical;

        private Spreadsheet m_ssRedundantVariableSummary;

        private Spreadsheet m_ssVariableSummary;

        private Spreadsheet m_ssCorrelationMat;
        private Spreadsheet m_ssColorMap;

        private Spreadsheet m_ssCramer;
        private Spreadsheet m_ssCramerColorMap;

        private Spreadsheet m_ssANOVA;
        private Spreadsheet m_ssANOVAColorMap;

        private Spreadsheet m_ssBasicStats_pairwise;
        private Spreadsheet m_ssBasicStats_casewise;

        private Graph m_MDplot;

        /// <summary>
        ///  STATISTICA Application object.
        /// </summary>
        private _Application m_app;

        private AutoVariableClassificationType m_AutoVarUserOption;
        private int m_iAutoVarNoCasesUserOption;

        private bool m_bSparseCaseRemovalFlag;
        private bool m_bSparseVarRemovalFlag;
        private bool m_bHighPercOfMD;

        private bool m_bDownstream;
        private int m_iCaseNoIndex;
        /// <summary>
        /// Number of variables in input spreadsheet without the case no variable
        /// </summary>
        private int m_iNoVars;
        private int m_iNoCases;
        private int m_iNoSelVars;
        private int m_iNoCat;
        private int m_iNoCont;
        private string[] m_sarrayvars1;
        private int[] m_iarrayvars1;
        private string[] m_sarrayvars2;
        private int[] m_iarrayvars2;
        private List<int> m_iCatVars;
        private List<int> m_iContVars;
        private int[] m_iCatVarArray;
        private int[] m_iContVarArray;
        private int[] m_iAllVarArray;
        private List<string> m_sCatVars;
        private List<string> m_sContVars;
        private string[] m_sCatVarArray;
        private string[] m_sContVarArray;
        private string[] m_sAllVarArray;
        private string m_sSelContVars;
        private string m_sSelCatVars;
        private string m_sSelVars;
        private string m_sSelContVarsForGraphs;
        private string m_sSelCatVarsForGraphs;
        private string m_sRemovedCasesAsString;
        private string m_sRemovedVarsAsString;

        private Report m_DataHealthReport;
        private string m_sErrorMsg;
        private bool m_bDEBUGFlag;

        private bool m_bOutliersInData;

        private double m_dPercOfMD;

        private ProgressBar m_MainProgressBar;
        private ProgressBar m_ChildProgressBar_Corres;
        private ProgressBar m_ChildProgressBar_CramersV;
        private ProgressBar m_ChildProgressBar_ANOVA;

        /// <summary>
        /// Clear Object Variables that are no longer needed (Garabge Collection)
        /// </summary>
        private void SetSTATISTICAObjectsToNull()
        {
            // Releasing these references lets the COM objects be collected once nothing else holds
            // them.
            m_ssInput = null;
            m_ssSparseVariables = null;
            m_ssSparseDataCheckRemovedCases = null;
            m_ssRemovedCases = null;
            m_ssOutlier = null;
            m_ssOutlierStats = null;
            m_ssInvariantSummaryContinuous = null;
            m_ssInvariantSummaryCategorical = null;
            m_ssRedundantVariableSummary = null;
            m_ssVariableSummary = null;
            m_ssCorrelationMat = null;
            m_ssColorMap = null;
            m_ssCramer = null;
            m_ssCramerColorMap = null;
            m_ssANOVA = null;
            m_ssANOVAColorMap = null;
            m_ssBasicStats_pairwise = null;
            m_ssBasicStats_casewise = null;
            m_MDplot = null;
            m_app = null;
            m_DataHealthReport = null;

            // The categorical error dictionary is cleared rather than replaced, so the same
            // instance is reused on the next run.
            m_dicCatVarsErrors.Clear();
        }

        /// <summary>
        /// Gets the input data, virtualizes it and adds a case number variable
        /// </summary>
        /// <param name="pInputData"></param>
        /// <param name="ssVirtualInput"></param>
        private void GetInputData(InputDescriptor pInputData, out Spreadsheet ssVirtualInput)
        {
            Spreadsheet ssInput = (Spreadsheet)new SpreadsheetClass();
            ssInput = ModelBase.CreateVirtualSpreadsheet(pInputData.DataSource);

            // Suspend logging while the case number variable is added
            var ssl = new SuspendLogging(ssInput, "Creating result spreadsheet");

            // The case number column is appended after the last variable, so existing variable
            // indexes keep their positions.
            ssInput.AddVariables("CaseNo", ssInput.NumberOfVariables, 1);
            // The long name holds a formula that fills the new column on recalculation. Clearing
            // it afterwards keeps the computed values fixed, so later edits don't recompute them.
            ssInput.set_VariableLongName(ssInput.NumberOfVariables, "=V0");
            ssInput.Recalculate(ssInput.NumberOfVariables);
            ssInput.set_VariableLongName(ssInput.NumberOfVariables, "");
            ssVirtualInput = ModelBase.CreateVirtualSpreadsheet(ssInput as InputSpreadsheet); // This is really odd - but if any of the variables has set variable spec defined then spreadsheet loses this information - e.g. missing data values are back to ' '
            ssVirtualInput.CaseWeight.Enabled = false; // Ignore case weight.

            //Get the variable and case count
            m_iNoCases = ssVirtualInput.NumberOfCases;
            // The appended case number column is the last variable, so it is left out of the
            // variable count and its index is remembered separately.
            m_iNoVars = ssVirtualInput.NumberOfVariables - 1;
            m_iCaseNoIndex = ssVirtualInput.NumberOfVariables;

            // Logging must be resumed after the spreadsheet work, or it stays suspended for the
            // input spreadsheet.
            ssInput = null;
            ssl.ResumeLogging();
        }

        /// <summary>
        /// gets the array of unique values given the variable number
        /// </summary>
        /// <param name="ivar"></param>
        /// <param name="i_Values"></param>
        /// <param name="str_Labels"></param>
        private void GetUniqueValues(int ivar, out double[] i_Values, out string[] str_Labels)
        {
            // Above 100000 cases the distinct values come from a filtered temporary spreadsheet,
            // with one case per distinct value in its first column. Smaller inputs use
            // GetUniqueValues directly. Both paths return values and labels in the same order.
            if (m_ssInput.NumberOfCases > 100000)
            {
                m_ssInput.FilterCasesEx(false, Convert.ToString(ivar), Convert.ToString(ivar), true, "", "", "",
                    "", false, false, false, true, out _Spreadsheet m_ssTemp, true, out _Spreadsheet outputSpreadsheet);

                i_Values = new double[0];
                str_Labels = null;

                // When the filter yields no cases, the values array stays empty and the labels
                // null.
                if (m_ssTemp.NumberOfCases > 0)
                {
                    int ilen = m_ssTemp.NumberOfCases;
                    Array.Resize(ref i_Values, ilen);
                    Array.Resize(ref str_Labels, ilen);
                    bool bHasLabel = false;

                    for (int i = 0; i < m_ssTemp.NumberOfCases; i++)
                    {
                        i_Values.SetValue(m_ssTemp.get_Value(i + 1, 1), i);
                        str_Labels.SetValue(m_ssTemp.get_TextLabel(1, i_Values[i]), i);

                        if (!string.IsNullOrEmpty(str_Labels[i]))
                            bHasLabel = true;
                    }

                    // Labels are returned only if at least one is non-empty. A null label array
                    // therefore means the variable has no text labels.
                    if (!bHasLabel)
                        str_Labels = null;
                }

                outputSpreadsheet = null;
                m_ssTemp = null;
                return;
            }

            i_Values = null;
            str_Labels = null;
            m_ssInput.GetUniqueValues(ivar, false, out Array pValues, out object pTextLabels);
            if (pTextLabels != null)
                str_Labels = SupportFunctions.ConvertToArray<string>(pTextLabels); // Works even if no value labels are defined

            int len = pValues.Length;
            Array.Resize(ref i_Values, len);
            Array.Copy(pValues, i_Values, len);
        }

        /// <summary>
        /// Check the categorical variables for no. of categories
        /// </summary>
        private void CheckCategoricalVariablesForTooManyLevels()
        {
            DataHealthCheckSpec specifications = Parameters.Specifications;

            // Only compute the levels if show type of data option selected - otherwise it is unnecessary
            if (specifications.ShowTypesOfDataOnVariableSummary)
            {
                // Continuous summaries occupy slots 0 to m_iNoCont - 1 of m_lVariableSummary, in
                // the same order as m_iContVarArray. Categorical summaries follow at offset
                // m_iNoCont.
                for (int iVar = 0; iVar < m_iNoCont; iVar++)
                {
                    GetUniqueValues(m_iContVarArray[iVar], out double[] dValues, out string[] slabels);
                    m_lVariableSummary[iVar].m_iDistinctValues = dValues.Length;

                    if (dValues != null && dValues.Length > 0)
                    {
                        int len = dValues.Length;
                        m_lVariableSummary[iVar].m_dvalues = new double[len];
                        Array.Copy(dValues, m_lVariableSummary[iVar].m_dvalues, len);
                    }

                    if (slabels != null)
                    {
                        m_lVariableSummary[iVar].m_slabels = new string[slabels.Length];
                        // The label array keeps the same length and positions as the values array.
                        // Entries with empty labels stay null, so an index into one array still
                        // matches the other.
                        m_lVariableSummary[iVar].m_bHasLabels = false;
                        for (int i = 0; i < slabels.Length; ++i)
                        {
                            if (!string.IsNullOrEmpty(slabels[i]))
                            {
                                m_lVariableSummary[iVar].m_slabels[i] = slabels[i];
                                m_lVariableSummary[iVar].m_bHasLabels = true;
                            }
                        }
                    }
                }
            }

            // Categorical levels are also needed by the redundancy check, so they are collected
            // whenever either option is on. Only the marking depends on the threshold option.
            if ((specifications.MarkAllCategoricalVarsWithMoreThanKLevels) || (specifications.RunRedundancyCheck))
            {
                // Loop through all categorical variables, if no. of unique levels > threshold
                // then mark variables
                for (int iVar = 0; iVar < m_iNoCat; iVar++)
                {
                    // All levels of categorical variable
                    GetUniqueValues(m_iCatVarArray[iVar], out double[] dValues, out string[] slabels);

                    // The distinct count and values are stored for every categorical variable,
                    // whether or not it is marked.
                    int len = dValues.Length;
                    m_lVariableSummary[iVar + m_iNoCont].m_iDistinctValues = len;
                    m_lVariableSummary[iVar + m_iNoCont].m_dvalues = new double[len];
                    Array.Copy(dValues, m_lVariableSummary[iVar + m_iNoCont].m_dvalues, len);

                    // Categorical variable has too many levels, mark variable
                    if ((specifications.MarkAllCategoricalVarsWithMoreThanKLevels)
                        && (dValues.Length >
                            Parameters.Specifications.CategoricalLevelsThreshold))
                    {
                        m_lVariableSummary[iVar + m_iNoCont].m_bTooManyValues = true;

                        // Removal is a second option that applies only to variables already marked
                        // for too many levels.
                        if (specifications.RemoveOrMarkExcludedAllCategoricalVarsWithMoreThanKLevels)
                        {
                            m_lVariableSummary[iVar + m_iNoCont].m_bRemoved = true;
                        }
                    }

                    if (slabels != null)
                    {
                        m_lVariableSummary[iVar + m_iNoCont].m_slabels = new string[slabels.Length];
                        m_lVariableSummary[iVar + m_iNoCont].m_bHasLabels = false;
                        for (int i = 0; i < slabels.Length; ++i)
                        {
                            if (!string.IsNullOrEmpty(slabels[i]))
                            {
                                m_lVariableSummary[iVar + m_iNoCont].m_slabels[i] = slabels[i];
                                m_lVariableSummary[iVar + m_iNoCont].m_bHasLabels = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks USER inputs. 
        /// Checks if user inputs for Outlier detection,sparse data check, invariance and redundancy checks are validated. 
        /// </summary>
        private bool VerifyUserInput()
        {
            DataHealthCheckSpec specifications = Parameters.Specifications;

            // Variable Selection Check
            if (!VariableSelectionCheck())
                return false;

            // Each option check runs only if its analysis is enabled. The first failing check
            // stops validation, so later checks are skipped.
            if ((specifications.RunSparseDataCheck) && (!CheckSparseOptions()))
                return false;

            if ((specifications.RunOutlierDetection) && (!CheckOutlierOptions()))
                return false;

            if ((specifications.RunInvarianceCheck) && (!CheckInvarianceOptions()))
                return false;

            if ((specifications.RunRedundancyCheck) && (!CheckRedundancyOptions()))
                return false;

            return true;
        }

        /// <summary>
        /// Checks if at least one variable has been selected by the user, prior to running the analysis.
        /// If none is selected, exception message will be prompted. 
        /// </summary>
        private bool VariableSelectionCheck()
        {
            // Verifies that at least one variable has been selected - if none are specified, then
            // prompts a message to advise.
            if (Parameters.Specifications.AutomaticallyClassifyVariables)
            {
                // In automatic mode only the first list matters. In manual mode the continuous and
                // categorical lists are the second and third lists, and one of them may be empty.
                if (Parameters.Specifications.FirstVariablesCount == 0)
                {
                    // First list of Variables is null, throw an exception
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASESELECTATLEASTONEVARIABLEINORDERTORUNANALYSIS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
            }
            else
            {
                // Second List of Variables is null and Third List of Variables is null, throw an exception
                if (Parameters.Specifications.SecondVariablesCount <= 0 && Parameters.Specifications.ThirdVariablesCount <= 0)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DATAHEALTHCHECK_PLEASESELECTATLEASTONEVARIABLEINORDERTORUNANALYSIS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
            }

            return true;
        }

        /// <summary>
        /// Initializes all global variables.
        /// </summary>
        private void IniVariables()
        {
            // Every list and result spreadsheet is recreated here, so results from a previous run
            // are not carried over.
            m_sErrorMsg = "";
            m_iCatVars = new List<int>();
            m_iContVars = new List<int>();

            m_sCatVars = new List<string>();
            m_sContVars = new List<string>();

            m_iSparseDataCheck_RemovedVars = new List<int>();
            m_iSparseDataCheck_RemovedCases = new List<int>();

            m_ssRedundantVariableSummary = (Spreadsheet)new SpreadsheetClass();
            m_ssSparseDataCheckRemovedCases = (Spreadsheet)new SpreadsheetClass();
            m_ssOutlierRemovedCases = (Spreadsheet)new SpreadsheetClass();
            m_ssBasicStats_pairwise = (Spreadsheet)new SpreadsheetClass();
            m_ssBasicStats_casewise = (Spreadsheet)new SpreadsheetClass();
            m_ssRemovedCases = (Spreadsheet)new SpreadsheetClass();
            m_iRemovedCaseIndices = new List<int>();
            m_ssSparseVariables = (Spreadsheet)new SpreadsheetClass();

            m_ssANOVA = (Spreadsheet)new SpreadsheetClass();
            m_ssANOVAColorMap = (Spreadsheet)new SpreadsheetClass();
            m_ssInvariantSummaryCategorical = (Spreadsheet)new SpreadsheetClass();
            m_ssInvariantSummaryContinuous = (Spreadsheet)new SpreadsheetClass();
            m_ssOutlier = (Spreadsheet)new SpreadsheetClass();
            m_ssOutlierStats = (Spreadsheet)new SpreadsheetClass();
            m_bOutliersInData = false;

            m_iNoCont = 0;
            m_iNoCat = 0;
            m_sSelContVars = "";
            m_sSelContVarsForGraphs = "";
            m_sSelCatVars = "";
            m_sSelVars = "";
            m_sSelCatVarsForGraphs = "";
            m_bSparseCaseRemovalFlag = false;
            m_bSparseVarRemovalFlag = false;
            m_bHighPercOfMD = false;
            m_dPercOfMD = 0;
        }

        /// <summary>
        /// Returns Categorical and Continuous variable Indexes. 
        /// Automatically Classifies Input Data variables to categorical or continuous based on the value passed by USER in the DataHealthCheck UI. 
        /// </summary>
        private void AutoVariableSelection(InputDescriptor pInputData, double dNCases, ref int iCheckFirstCases, ref string sCases)
        {
            DataHealthCheckSpec specifications = Parameters.Specifications;

            if (specifications.AutomaticallyClassifyVariables)
            {
                // If Automatic Variable Classification is true create Categorical and Continuous Variable Lists
                m_sarrayvars1 = m_DataHealthCheck.VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                m_iarrayvars1 = m_DataHealthCheck.VariableNamesToVariableIndexesLocal(m_sarrayvars1, pInputData.DataSource);
                m_iNoSelVars = m_iarrayvars1.Length;

                // Auto-classify based on Type 2 (by levels)
                if (specifications.AutomaticCategoricalByValue ==
                    DataHealthCheckSpec.AutomaticCategoricalByValueTypes.MaximumLevels)
                {
                    // With the maximum levels setting, the number of cases to test is a percentage
                    // of all cases. For example, 10 percent of 2,345 cases gives Math.Round(234.5)
                    // = 234, because Math.Round rounds halves to the even number by default.
                    iCheckFirstCases =
                        (Convert.ToInt32(Math.Round(specifications.AutoVariable_Percentage * 0.01 * dNCases)));
                }
                // Auto-classify based on (# cases)
                else
                {
                    // Otherwise the user gives the number of cases to test directly.
                    iCheckFirstCases = Convert.ToInt32(specifications.AutoVariable_NumberOfCases);

                }

                // default:autoclassification type - this is what we want + less checks/messages (assume bounds for continuous variables)
                if (
                    specifications.AutomaticCategoricalDefinition ==
                    DataHealthCheckSpec.AutomaticCategoricalDefinitionTypes.DiscreteIntegerData)
                {
                    // This sets the application-wide classification option, so it stays in effect
                    // beyond this node until it is changed again.
                    m_app.Option.Analysis.AutoVariableClassification =
                        AutoVariableClassificationType.STA_avclassify_Standard;
                }

                // No. of Cases to Test
                if (specifications.AutomaticCategoricalDefinition ==
                    DataHealthCheckSpec.AutomaticCategoricalDefinitionTypes.IntegerValues)
                {
                    // The number-of-integer-values setting is passed as the classifier's maximum
                    // case count.
                    m_app.Option.Analysis.AutoVariableClassification =
                        AutoVariableClassificationType.STA_avclassify_Number;
                    m_app.Option.Analysis.AutoVariableClassificationMaxCases =
                        specifications.GlobalAutoVariableDefinition2_NumberOfIntegerValues;
                }

                var iSsLogging = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(m_ssInput,
                           "Creating result spreadsheet");
                for (int j = 0; j < m_iNoSelVars; j++)
                {
                    // Setting each selected variable to Auto makes STATISTICA classify it again,
                    // instead of keeping a type stored in the data.
                    m_ssInput.set_VariableMeasurementType(m_iarrayvars1[j], false,
                        MeasurementType.STA_AN_Auto);
                }
                iSsLogging.ResumeLogging();

                // The case range selects rows 1 to n. For example, 200 gives "1:200", so only
                // these rows are classified.
                sCases = "1:" + Convert.ToString(iCheckFirstCases);
                Spreadsheet m_ssTransposeSpreadsheet = (Spreadsheet)m_ssInput.get_Subset("*", "", sCases, "", "");

                // To automatically classify variables - check only the 1st n cases from m_ssInput.
                for (int i = 0; i < m_iNoSelVars; i++)
                {
                    // The second argument asks for the resolved type from the subset, so the
                    // classification reflects only the tested cases.
                    switch (m_ssTransposeSpreadsheet.get_VariableMeasurementType(m_iarrayvars1[i], true))
                    {
                        case MeasurementType.STA_AN_Continuous:
                            {
                                // If variable is continuous?
                                m_iNoCont++;
                                m_iContVars.Add(m_iarrayvars1[i]);
                            }

                            break;
                        // Variables resolved as Auto, Ordinal or Missing go into neither list.
                        // m_iNoCont + m_iNoCat can therefore be less than m_iNoSelVars.
                        case MeasurementType.STA_AN_Auto:
                        case MeasurementType.STA_AN_Ordinal:
                        case MeasurementType.STA_AN_Missing:
                            break;
                        // Categorical, and any type not listed above, is counted as categorical.
                        case MeasurementType.STA_AN_Categorical:
                        default:
                            {
                                // If variable is categorical?
                                m_iNoCat++;
                                m_iCatVars.Add(m_iarrayvars1[i]);
                            }

                            break;
                    }
                }

                m_ssTransposeSpreadsheet = null;
            }
            else
            {
                // If Automatic Variable Classification is false Create Categorical and Continuous Variable Lists
                m_sarrayvars1 = m_DataHealthCheck.VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                m_iarrayvars1 = m_DataHealthCheck.VariableNamesToVariableIndexesLocal(m_sarrayvars1, pInputData.DataSource);
                m_sarrayvars2 = m_DataHealthCheck.VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
                m_iarrayvars2 = m_DataHealthCheck.VariableNamesToVariableIndexesLocal(m_sarrayvars2, pInputData.DataSource);

                // A list may be empty when the user filled in only the other one, so each list is
                // added only if present.
                if (m_iarrayvars1 != null)
                {
                    // m_iNoSelVars is accumulated across both lists, so it must start at zero.
                    m_iNoSelVars += m_iarrayvars1.Length;
                    m_iNoCont = m_iarrayvars1.Length;
                    for (int i = 0; i < m_iarrayvars1.Length; i++)
                        m_iContVars.Add(m_iarrayvars1[i]);
                }
                if (m_iarrayvars2 != null)
                {
                    m_iNoSelVars += m_iarrayvars2.Length;
                    m_iNoCat = m_iarrayvars2.Length;
                    for (int i = 0; i < m_iarrayvars2.Length; i++)
                        m_iCatVars.Add(m_iarrayvars2[i]);
                }
            }
        }

        /// <summary>
        /// Prepare Variable and case data structures uses after choosing variables and before
        /// analysis.
        /// </summary>
        private void PrepareVariableAndCaseDataStructures(InputDescriptor pInputData)
        {
            // Make a list of continuous / categorical variables
            // Create a general list of variables, starting with continuous, followed by categorical
            // This list will be recreated in the final report based on removed variables
            // At this point in the analysis, no variables have been removed

            // A combined list of all variables in the analysis
            m_iAllVarArray = new int[m_iNoCont + m_iNoCat];
            m_sAllVarArray = new string[m_iNoCont + m_iNoCat];

            // Initial number of categorical/continuous is all that is selected by the user
            m_lVariableSummary = new DataHealthCheckVariableSummary[m_iNoSelVars];

            for (int i = 0; i < m_iNoSelVars; ++i)
                m_lVariableSummary[i] = new DataHealthCheckVariableSummary();

            if (m_iNoCont > 0)
            {
                m_iContVarArray = new int[m_iContVars.Count];
                // Create Variable Summary
                for (int i = 0; i < m_iContVars.Count; ++i)
                {
                    // The selection strings are space-separated variable numbers with a leading
                    // space. For example, variables 3 and 5 give " 3 5".
                    m_sSelContVars = m_sSelContVars + " " + Convert.ToString(m_iContVars[i]);

                    // Only the first 50 variables of each type go into the graph selection, which
                    // caps the number of plots.
                    if (i < 50)
                    {
                        m_sSelContVarsForGraphs = m_sSelContVarsForGraphs + " " + Convert.ToString(m_iContVars[i]);
                    }

                    m_lVariableSummary[i].m_iVarNo = m_iContVars[i];
                    m_lVariableSummary[i].m_MeasurementType = MeasurementType.STA_AN_Continuous;

                    // Create an array of continuous variable numbers
                    m_iContVarArray[i] = m_iContVars[i];
                    m_iAllVarArray[i] = m_iContVarArray[i];
                }

                // Create an array of variable names from variable indexes
                m_sContVarArray =
                    m_DataHealthCheck.VariableIndexesToVariableNamesLocal(m_iContVarArray, pInputData.DataSource,
                        0);

                for (int i = 0; i < m_iNoCont; i++)
                {
                    m_sAllVarArray[i] = m_sContVarArray[i];
                    m_lVariableSummary[i].m_sVarName = m_sContVarArray[i];
                }
            }

            if (m_iNoCat > 0)
            {
                m_iCatVarArray = new int[m_iCatVars.Count];
                // Create Variable Summary
                for (int i = 0; i < m_iCatVars.Count; ++i)
                {
                    m_sSelCatVars = m_sSelCatVars + " " + Convert.ToString(m_iCatVars[i]);
                    if (i < 50)
                    {
                        m_sSelCatVarsForGraphs = m_sSelCatVarsForGraphs + " " + Convert.ToString(m_iCatVars[i]);
                    }

                    m_lVariableSummary[i + m_iNoCont].m_iVarNo = m_iCatVars[i];
                    m_lVariableSummary[i + m_iNoCont].m_MeasurementType = MeasurementType.STA_AN_Categorical;

                    // Create an array of categorical variable numbers
                    m_iCatVarArray[i] = m_iCatVars[i];
                    m_iAllVarArray[i + m_iNoCont] = m_iCatVarArray[i];
                }

                // Create an array of variable names from variable indexes
                m_sCatVarArray =
                    m_DataHealthCheck.VariableIndexesToVariableNamesLocal(m_iCatVarArray, pInputData.DataSource,
                        0);

                for (int i = 0; i < m_iNoCat; i++)
                {
                    m_sAllVarArray[i + m_iNoCont] = m_sCatVarArray[i];
                    m_lVariableSummary[i + m_iNoCont].m_sVarName = m_sCatVarArray[i];
                }
            }

            // m_sSelVars joins both selections, so an empty part leaves only extra spaces. For
            // example, " 3 5" and " 7" give " 3 5  7".
            m_sSelVars = m_sSelContVars + " " + m_sSelCatVars;

            // Create a Spreadsheet to mark all removed cases with 1, else value = 0
            m_ssRemovedCases.SetSize(m_iNoCases, m_iNoSelVars + 1);
            m_ssRemovedCases[1] = SPARSE_VAR_NAME;

            // Column i + 2 matches summary slot i. Slots for unclassified variables have no name.
            for (int i = 0; i < m_iNoSelVars; ++i)
                m_ssRemovedCases[i + 2] = m_lVariableSummary[i].m_sVarName;
        }
    }
}
