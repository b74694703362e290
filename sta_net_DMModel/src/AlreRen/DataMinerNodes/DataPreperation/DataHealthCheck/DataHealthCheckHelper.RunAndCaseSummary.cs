/*
 * Runs the data health check for one node and builds its case and variable summaries.
 * RunDataHealthCheck saves three analysis options of the application and reads the input. It then
 * drives a fixed chain of stages: variable selection, data structures, counts, descriptive
 * statistics, the optional sparse, outlier, invariance and redundancy checks, and finally the
 * report and output documents. The main progress bar is checked for cancellation before each
 * stage, and the options are restored on every exit. PrepareCaseSummarySpreadsheet turns the flag
 * columns of m_ssRemovedCases into a listing of sparse and outlier cases, and derives m_ssOutlier
 * with non-outlier statistics in its headers. The remaining helpers write health reasons into
 * column 9 of m_ssVariableSummary and paint flagged rows red, sharing state with the rest of the
 * partial class through member fields such as m_app, m_ssInput and m_lVariableSummary.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.Model;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        /// The output type picks the documents. Every type except SpreadsheetOnly gets the report
        /// sections in the fixed order below, and every type except ReportOnly gets the downstream
        /// document. Any type other than these two gets both.
        /// </summary>
        private void GenerateFinalOuput(StaDocCollection oDocs, DataMinerNode pThisNode)
        {
            DataHealthCheckSpec oSpecs = Parameters.Specifications;

            if (oSpecs.OutputType != DataHealthCheckSpec.OutputTypes.SpreadsheetOnly)
            {
                GenerateOverallResults(oDocs, pThisNode);
                GenerateSparseResults(oDocs, pThisNode);
                GenerateOutlierResults(oDocs, pThisNode);
                GenerateInvariantResults(oDocs, pThisNode);
                GenerateRedundancyResults(oDocs, pThisNode);
                GenerateSupplementaryOutput(oDocs, pThisNode);
            }

            if (oSpecs.OutputType != DataHealthCheckSpec.OutputTypes.ReportOnly)
            {
                GenerateDownstreamDoc(oDocs, pThisNode);
            }
        }

        /// <summary>
        /// Returns true only when every stage finished without failing and without the main
        /// progress bar being cancelled. A cancelled or failed stage ends at END and returns false,
        /// unless m_sErrorMsg is not empty there, in which case a COMException with E_FAIL is
        /// thrown instead.
        /// </summary>
        public bool RunDataHealthCheck(InputDescriptor pInputData, StaDocCollection pResultsDocs, DataMinerNode pThisNode)
        {
            // bUserOptionsSaved stays false until all three user options have been read. If
            // reading them throws, the finally block then skips the restore and never writes
            // unread field values back into the application.
            bool bShowWarningsUserOption = false;
            bool bUserOptionsSaved = false;
            try
            {
                m_app = pThisNode.Application;
                m_AutoVarUserOption = m_app.Option.Analysis.AutoVariableClassification;
                m_iAutoVarNoCasesUserOption = m_app.Option.Analysis.AutoVariableClassificationMaxCases;
                bShowWarningsUserOption = m_app.Option.Analysis.ShowWarnings;
                bUserOptionsSaved = true;
                // Warnings are switched off for the whole run. The saved value is written back on
                // the success path, at END and again in finally, so every exit restores it.
                m_app.Option.Analysis.ShowWarnings = false;
                // These three values are only handed to AutoVariableSelection. The integer and
                // string start as zero and empty and are passed by ref, so that call may change
                // them.
                int iMISSING = 0;
                double dMISSING = 0.0;
                String sMISSING = String.Empty;

                IniVariables();

                // GetInputData must come before the next lines, because dMISSING is taken from
                // m_iNoCases, which this call is expected to have filled.
                GetInputData( pInputData, out m_ssInput);

                DataHealthCheckSpec oSpecs = Parameters.Specifications;

                dMISSING = m_iNoCases;

                // The bar runs from 1 to 100, and each stage below raises CurrentCounter by ten
                // before it starts, so the counter shows how far the chain got.
                m_MainProgressBar           = m_app.AddProgressBar(Resource.ID_DATAHEALTHCHECK_ProgressBarText, 1, 100, true, false);

                m_MainProgressBar.EnablePumpPolling(true);

                StaDocCollection	oDocs;

                // Every stage sits inside a check of Cancelled. A cancel at any point skips all
                // later stages and falls through to END, returning false.
                if ( m_MainProgressBar.Cancelled == false )
                {
                    m_MainProgressBar.CurrentCounter = 1;

                    AutoVariableSelection( pInputData, dMISSING, ref iMISSING, ref sMISSING);

                    if (m_MainProgressBar.Cancelled == false)
                    {
                        m_MainProgressBar.CurrentCounter = 10;
                        PrepareVariableAndCaseDataStructures(pInputData);
                        if ( m_MainProgressBar.Cancelled == false )
                        {
                            m_MainProgressBar.CurrentCounter = 20;
                            CheckCategoricalVariablesForTooManyLevels();
                            if (oSpecs.ShowTypesOfDataOnVariableSummary)
                            {
                                DetermineTypeOfData();
                            }

                            if (m_MainProgressBar.Cancelled == false)
                            {
                                m_MainProgressBar.CurrentCounter = 30;
                                get_PairWiseN();
                                // Worked example: with 200 cases and a casewise N of 150, the
                                // complete share is 75 %, the missing share 25 % and the missing
                                // count 50. With zero cases the double division gives NaN instead
                                // of throwing.
                                m_iNoOfCompleteCases = Convert.ToInt32(get_CaseWiseN());
                                m_dPercOfCompleteCases = 100.0 * Convert.ToDouble(m_iNoOfCompleteCases) / Convert.ToDouble(m_iNoCases);
                                m_dPercOfMissingCases = 100 - m_dPercOfCompleteCases;
                                m_iNoOfMissingCases = m_iNoCases - m_iNoOfCompleteCases;

                                // Descriptive statistics run only when there are continuous
                                // variables, once with false and once with true. If either call
                                // fails, the bar is removed and the run jumps to END.
                                if (m_iNoCont > 0)
                                {
                                    if (!RunDescriptiveStats(false))
                                    {
                                        m_MainProgressBar.Remove();
                                        goto END;
                                    }
                                    if (!RunDescriptiveStats(true))
                                    {
                                        m_MainProgressBar.Remove();
                                        goto END;
                                    }
                                }

                                if (m_MainProgressBar.Cancelled == false)
                                {
                                    m_MainProgressBar.CurrentCounter = 40;

                                    if (oSpecs.RunSparseDataCheck)
                                    {
                                        // pResultsDocs is passed by ref to each check, so a check
                                        // can replace the collection the caller sees.
                                        if ( !RunSparseDataCheck( ref pResultsDocs) )
                                        {
                                            m_MainProgressBar.Remove();
                                            goto END;
                                        }
                                    }

                                    if ( m_MainProgressBar.Cancelled == false )
                                    {
                                        m_MainProgressBar.CurrentCounter = 50;

                                        if (Parameters.Specifications.RunOutlierDetection)
                                        {
                                            if ( !RunOutlierDetection( ref pResultsDocs) )
                                            {
                                                m_MainProgressBar.Remove();
                                                goto END;
                                            }
                                        }

                                        if ( m_MainProgressBar.Cancelled == false )
                                        {
                                            m_MainProgressBar.CurrentCounter = 60;
                                            if (Parameters.Specifications.RunInvarianceCheck)
                                            {
                                                if ( !RunInvariantCheck(ref pResultsDocs))
                                                {
                                                    m_MainProgressBar.Remove();
                                                    goto END;
                                                }
                                            }

                                            if ( m_MainProgressBar.Cancelled == false )
                                            {
                                                m_MainProgressBar.CurrentCounter = 70;

                                                if (Parameters.Specifications.RunRedundancyCheck)
                                                {
                                                    // The stage counts as failed not only when
                                                    // RunRedundancyCheck returns false but also when any
                                                    // of its three child progress bars exists and was
                                                    // cancelled. The null checks cover bars that were
                                                    // never created. Redundancies are removed only after
                                                    // a stage that did not fail.
                                                    if ( !RunRedundancyCheck(ref pResultsDocs) || ( m_ChildProgressBar_Corres != null && m_ChildProgressBar_Corres.Cancelled ) || ( m_ChildProgressBar_CramersV != null && m_ChildProgressBar_CramersV.Cancelled ) || ( m_ChildProgressBar_ANOVA != null && m_ChildProgressBar_ANOVA.Cancelled))
                                                    {
                                                        m_MainProgressBar.Remove();
                                                        goto END;
                                                    }
                                                    AutomaticallyRemoveRedundancies();
                                                }

                                                if ( m_MainProgressBar.Cancelled == false )
                                                {
                                                    m_MainProgressBar.CurrentCounter = 80;

                                                    // Same condition as in GenerateFinalOuput, so the
                                                    // report is built only for output types that show
                                                    // report sections.
                                                    if ( oSpecs.OutputType != DataHealthCheckSpec.OutputTypes.SpreadsheetOnly)
                                                    {
                                                        GenerateFinalReport();
                                                    }

                                                    if ( m_MainProgressBar.Cancelled == false )
                                                    {
                                                        m_MainProgressBar.CurrentCounter = 90;

                                                        // A fresh collection collects the output documents.
                                                        // On success it is emptied and dropped before
                                                        // returning.
                                                        oDocs   = new StaDocCollectionClass();

                                                        GenerateFinalOuput( oDocs,  pThisNode);

                                                        if ( m_MainProgressBar.Cancelled == false )
                                                        {
                                                            m_MainProgressBar.CurrentCounter = 100;
                                                            m_app.Option.Analysis.AutoVariableClassification = m_AutoVarUserOption;
                                                            m_app.Option.Analysis.AutoVariableClassificationMaxCases = m_iAutoVarNoCasesUserOption;
                                                            m_app.Option.Analysis.ShowWarnings = bShowWarningsUserOption;
                                                            oDocs.RemoveAll ();
                                                            oDocs = null;

                                                            // After the references to the STATISTICA objects are
                                                            // cleared, forcing a collection and waiting for
                                                            // finalizers lets the now unreachable wrappers be
                                                            // finalized before the method returns. END repeats
                                                            // the same sequence.
                                                            SetSTATISTICAObjectsToNull();

                                                            GC.Collect();
                                                            GC.WaitForPendingFinalizers();

                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
// Reached by goto after a failed stage, or by falling out of the nested checks after a cancel.
END:
                m_app.Option.Analysis.AutoVariableClassification = m_AutoVarUserOption;
                m_app.Option.Analysis.AutoVariableClassificationMaxCases = m_iAutoVarNoCasesUserOption;
                m_app.Option.Analysis.ShowWarnings = bShowWarningsUserOption;
                oDocs = null;
                SetSTATISTICAObjectsToNull();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if ( m_sErrorMsg != "" )
                {
                    throw new COMException(m_sErrorMsg, ComExceptionCodes.E_FAIL);
                }

                return false;
            }
            finally
            {
                if (bUserOptionsSaved && m_app != null)
                {
                    m_app.Option.Analysis.AutoVariableClassification = m_AutoVarUserOption;
                    m_app.Option.Analysis.AutoVariableClassificationMaxCases = m_iAutoVarNoCasesUserOption;
                    m_app.Option.Analysis.ShowWarnings = bShowWarningsUserOption;
                }
                // The progress bar is removed on every exit, including when an exception leaves
                // the try block.
                m_MainProgressBar.Remove();
            }
        }

        /// <summary>
        /// Classifies each selected variable from its labels, storage type and values. A variable
        /// without labels starts as missing-only. Once it has values, long and short types become
        /// integer-only. Single and double types also become integer-only unless some value has a
        /// fractional part. Example: values 2.0 and 3.5 give 3.5 % 1 = 0.5, so the variable is
        /// marked as floating point. A negative value such as -2.5 gives -0.5 and is caught the
        /// same way.
        /// </summary>
        void DetermineTypeOfData()
        {
            for (int i = 0; i < m_iNoSelVars; i++)
            {
                //check all missing values
                if (!m_lVariableSummary[i].m_bHasLabels)
                {
                    m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsOnlyMissingData;
                    if (m_lVariableSummary[i].m_dvalues != null && m_lVariableSummary[i].m_dvalues.Length > 0)
                    {
                        //check if integer
                        if (m_ssInput.get_VariableType(m_lVariableSummary[i].m_iVarNo) == global::STATISTICA.VariableType.vtLong || m_ssInput.get_VariableType(m_lVariableSummary[i].m_iVarNo) == global::STATISTICA.VariableType.vtShort)
                        {
                            m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsIntegerValuesOnly;
                        }

                        //check if type float32 but value stored is decimal
                        if (m_ssInput.get_VariableType(m_lVariableSummary[i].m_iVarNo) == global::STATISTICA.VariableType.vtSingle || m_ssInput.get_VariableType(m_lVariableSummary[i].m_iVarNo) == global::STATISTICA.VariableType.scDouble)
                        {
                            m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsIntegerValuesOnly;

                            for (int j = 0; j < m_lVariableSummary[i].m_dvalues.Length; j++)
                            {
                                if (m_lVariableSummary[i].m_dvalues[j] % 1 != 0)
                                {
                                    m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsOnlyFloatingPointNumbers;
                                    break;
                                }
                            }
                        }
                    }
                }
                //else if value vesus label check if integer versus text
                else if (m_ssInput.get_VariableType(m_lVariableSummary[i].m_iVarNo) != global::STATISTICA.VariableType.vtString)
                {
                    // For a labelled, non-string variable, a null entry in m_slabels marks it as
                    // labels mixed with numeric values. With no null entry it is text labels only.
                    if (!m_lVariableSummary[i].m_slabels.Contains(null))
                    {
                        m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsTextLabelsOnly;
                    }
                    else
                    {
                        m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsTextLabelsAndNumericValues;
                    }
                }
                else
                {
                    // String variables that have labels are marked as text only.
                    m_lVariableSummary[i].m_DataType = DataHealthCheckVariableSummary.TypeOfData.ContainsTextOnly;
                }
            }
        }

        /// <summary>
        /// Expects m_ssRemovedCases to hold a sparse flag in column 1 and one flag column per
        /// selected variable after it, where a value of 1 marks the case. Returns false, before any
        /// logging is suspended, when the filtered result is a single case with all data missing.
        /// Otherwise it builds the removed-cases listing and, when outliers exist, m_ssOutlier, and
        /// returns true.
        /// </summary>
        private bool PrepareCaseSummarySpreadsheet()
        {
            string sLongNameFormula = "";
            string sOr = "Or";
            int iRemovalReasonCol = 0;
            int iCaseNoCol = 0;
            bool bSparseCase = false;
            bool bIsOutlier = false;
            bool bRunOulierReport = false;
            bool bHighlightOuliers = false;

            // Appends a CaseNo column and fills it through the long-name formula =v0 and a
            // recalculation, so each row holds its original case number. The formula is cleared
            // afterwards so the values stay fixed when the sheet is later subset.
            m_ssRemovedCases.AddVariables("CaseNo", m_ssRemovedCases.NumberOfVariables);
            iCaseNoCol = m_ssRemovedCases.NumberOfVariables;
            m_ssRemovedCases.set_VariableLongName(m_ssRemovedCases.NumberOfVariables, "=v0");
            m_ssRemovedCases.Recalculate(m_ssRemovedCases.NumberOfVariables);
            m_ssRemovedCases.set_VariableLongName(m_ssRemovedCases.NumberOfVariables, "");


            // Builds one condition that is true when the sparse flag or any variable flag equals
            // 1. The loop adds the first m_iNoSelVars - 1 variables, each followed by Or, and the
            // last one is appended without it. For variables A, B and C this reads: sparse flag =
            // 1 or A = 1 or B = 1 or C = 1. At least one selected variable is needed, because the
            // last index is m_iNoSelVars - 1.
            sLongNameFormula = " [" + SPARSE_VAR_NAME + "]=1" + sOr + " ";

            for (int i = 1; i < m_iNoSelVars; i++)
            {
                sLongNameFormula += "[" + m_lVariableSummary[i - 1].m_sVarName + "]=1 " + sOr + " ";
            }

            sLongNameFormula += "[" + m_lVariableSummary[m_iNoSelVars - 1].m_sVarName + "]=1";

            //get sparse and outlier cases
            m_ssRemovedCases = (Spreadsheet)m_ssRemovedCases.get_Subset("*", sLongNameFormula);


            //IF THERE IS ONE CASE AND ALL ITS DATA IS MISSING THERE IS NOTHING TO REPORT
            if (m_ssRemovedCases.NumberOfCases == 1)
            {
                // A single remaining case is reported only if at least one of its cells is not
                // missing. Any other case count, including zero, goes on to the report.
                for (int i = 1; i <= m_ssRemovedCases.NumberOfVariables; i++)
                {
                    if (m_ssRemovedCases.get_MissingData(1, i) == false)
                    {
                        bRunOulierReport = true;
                        break;
                    }
                }
            }
            else
            {
                bRunOulierReport = true;
            }

            if (bRunOulierReport == false)
            {
                return bRunOulierReport;
            }

            // Logging is suspended on the three sheets while they are rebuilt, and resumed just
            // before the method returns.
            SuspendLogging oIncludeLog = new SuspendLogging(m_ssInput, "Creating result spreadsheet");
            SuspendLogging oRemovedCasesLog = new SuspendLogging(m_ssRemovedCases, "Creating result spreadsheet");
            SuspendLogging oOutlierLog = new SuspendLogging(m_ssOutlier, "Creating result spreadsheet");
            
            // The reason column is added after CaseNo and becomes the last column.
            m_ssRemovedCases.AddVariables(Resource.ID_DATAHEALTHCHECK_REASONFORREMOVAL, m_ssRemovedCases.NumberOfVariables);
            iRemovalReasonCol = m_ssRemovedCases.NumberOfVariables;

            //loop through the subset, highlight cells that are considered outliers
            for (int i = 1; i <= m_ssRemovedCases.NumberOfCases; i++)
            {
                bSparseCase = false;
                bIsOutlier = false;

                // The CaseNo value links the subset row back to its row in m_ssInput, for the case
                // name and for the real data values.
                int iCaseNo = Convert.ToInt32(m_ssRemovedCases.get_Value(i, iCaseNoCol));

                if (String.IsNullOrEmpty(m_ssInput.get_CaseName(iCaseNo)))
                {
                    m_ssRemovedCases.set_CaseName(i, Convert.ToString(iCaseNo));
                }
                else
                {
                    //preserve case labels from original input data
                    m_ssRemovedCases.set_CaseName(i, m_ssInput.get_CaseName(iCaseNo));
                }

                // Column 1 is the sparse flag, and column j > 1 belongs to summary entry j - 2 and
                // input variable m_iAllVarArray[j - 2]. The flag test must come before the
                // overwrite further down in the same iteration, or it would test the copied data
                // value instead of the flag.
                for (int j = 1; j <= m_iNoSelVars + 1; j++)
                {
                    if (Convert.ToInt32(m_ssRemovedCases.get_Value(i, j)) == 1)
                    {
                        if (j == 1)
                        {
                            bSparseCase = true;
                        }
                        else
                        {
                            bIsOutlier = true;
                        }

                        //highlight cells that are considered outliers
                        if (bIsOutlier && Parameters.Specifications.bHighlightOutliers)
                        {
                            m_ssRemovedCases.get_CellsRange(i, j, i, j).Font.Background = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                            bHighlightOuliers = true;
                        }
                    }

                    if (j > 1)
                    {
                        // Where the input cell is not missing, the flag is replaced by the real
                        // value. Nominal variables get their text and other variables their
                        // numeric value, so the listing shows readable data.
                        if (m_ssInput.get_MissingData(iCaseNo, m_iAllVarArray[j - 2]) == false)
                        {
                            //overwrite text values so they may appear on spreadsheet
                            if (m_lVariableSummary[j - 2].m_MeasurementType == global::STATISTICA.MeasurementType.mtNominal)
                            {
                                m_ssRemovedCases.set_Value(i, j, m_ssInput.get_Text(iCaseNo, m_iAllVarArray[j - 2]));
                            }
                            else
                            {
                                m_ssRemovedCases.set_Value(i, j, m_ssInput.get_Value(iCaseNo, m_iAllVarArray[j - 2]));
                            }
                        }
                    }
                }
                // The reason text records whether the row was kept for the sparse flag, for an
                // outlier flag, or for both.
                if (bSparseCase && !bIsOutlier)
                {
                    m_ssRemovedCases.set_Value(i, iRemovalReasonCol, Resource.ID_DATAHEALTHCHECK_REASONSPARSE);
                }
                else if (!bSparseCase && bIsOutlier)
                {
                    m_ssRemovedCases.set_Value(i, iRemovalReasonCol, Resource.ID_DATAHEALTHCHECK_REASONOUTLIER);
                }
                else if (bIsOutlier && bSparseCase)
                {
                    m_ssRemovedCases.set_Value(i, iRemovalReasonCol, Resource.ID_DATAHEALTHCHECK_REASONOUTLIERANDSPARSE);

                }
            }

            if (bHighlightOuliers)
            {
                m_ssRemovedCases.Header.Value = Resource.ID_DATAHEALTHCHECK_Cellshighlightedinredindicateoutliersforaspecificvariableandcase;
            }
            // Deleting column 1 (the sparse flag) shifts every later column left by one, which is
            // why iCaseNoCol is decremented. The reason column is now the last column.
            m_ssRemovedCases.DeleteVariables(1, 1);
            iCaseNoCol--;
            m_ssRemovedCases.Name = Resource.ID_DATAHEALTHCHECK_REMOVECASESSSTITLE;
            m_ssRemovedCases.AutoFitCase();
            m_ssRemovedCases.AutoFitVariables(true, true, false);

            // The condition matches rows whose last column (the reason) equals the sparse-only
            // text, and it is passed as the final argument of each subset call that builds
            // m_ssOutlier. Example: with 6 variables it reads v6 = the sparse-reason text.
            string sSparseFormula = "v" + Convert.ToString(m_ssRemovedCases.NumberOfVariables) + "='" + Resource.ID_DATAHEALTHCHECK_REASONSPARSE + "'";

            // The shape of m_ssOutlier depends on the size of the listing. More than two columns
            // with several cases gives a subset over all columns. More than two columns with one
            // case, or one case in a narrower sheet, gives a virtual spreadsheet. Any other narrow
            // sheet gives a subset of column 1 only. The Ex subset call is used when outliers are
            // highlighted.
            if (m_bOutliersInData)
            {
                // create the subset for the outlier cases
                if (m_ssRemovedCases.NumberOfVariables > 2)
                {
                    if (m_ssRemovedCases.NumberOfCases > 1)
                    {
                        if (Parameters.Specifications.bHighlightOutliers)
                        {
                            m_ssOutlier = (Spreadsheet)m_ssRemovedCases.get_SubsetEx("1-" + Convert.ToString(m_ssRemovedCases.NumberOfVariables), false, true, "", "", sSparseFormula);
                        }
                        else
                        {
                            m_ssOutlier = (Spreadsheet)m_ssRemovedCases.get_Subset("1-" + Convert.ToString(m_ssRemovedCases.NumberOfVariables), "", "", sSparseFormula);
                        }

                        if (m_iNoCont > 0)
                        {
                            RunDescriptiveOutlierStats();
                        }
                    }
                    else if (m_ssRemovedCases.NumberOfCases == 1)
                    {
                        m_ssOutlier = ModelBase.CreateVirtualSpreadsheet(m_ssRemovedCases as InputSpreadsheet);
                        if (m_iNoCont > 0)
                        {
                            RunDescriptiveOutlierStats();
                        }
                    }
                }
                else if (m_ssRemovedCases.NumberOfCases == 1)
                {
                    m_ssOutlier = ModelBase.CreateVirtualSpreadsheetEx(m_ssRemovedCases as InputSpreadsheet, new[] {1});
                    if (m_iNoCont > 0)
                    {
                        RunDescriptiveOutlierStats();
                    }
                }
                else
                {
                    if (Parameters.Specifications.bHighlightOutliers)
                    {
                        m_ssOutlier = (Spreadsheet)m_ssRemovedCases.get_SubsetEx("1", false, true, "", "", sSparseFormula);
                    }
                    else
                    {
                        m_ssOutlier = (Spreadsheet)m_ssRemovedCases.get_Subset("1", "", "", sSparseFormula);
                    }

                    if (m_iNoCont > 0)
                    {
                        RunDescriptiveOutlierStats();
                    }
                }

                // m_ssOutlier may now refer to a new object, so logging is suspended again on that
                // object.
                oOutlierLog = new SuspendLogging(m_ssOutlier, "Creating result spreadsheet");

                //was an outlier generated in the descriptive statistics
                if (m_iNoCont > 0)
                {
                    // The note is added once if any of the first m_iNoCont summary entries has
                    // outliers, and the loop stops at the first such entry.
                    for (int i = 0; i < m_iNoCont; i++)
                    {
                        if (m_lVariableSummary[i].m_dNSansOutliers > 0)
                        {
                            m_ssOutlier.Header.Value += "\n" + Resource.ID_DATAHEALTHCHECK_OutlierHeader;
                            break;
                        }
                    }
                }

                // The condition is built before the flag column is added, so v(N+1) names that new
                // column. Example: an input with 12 variables gets the flag column 13 and the
                // condition v13=1.
                string sRecell = "v" + Convert.ToString(m_ssInput.NumberOfVariables + 1) + "=1";

                //add the outlier var to the main spreadsheet
                m_ssInput.AddVariables(Resource.ID_DHC_OUTLIERID, m_ssInput.NumberOfVariables, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, "=0");
                m_ssInput.Recalculate(m_ssInput.NumberOfVariables);

                //flag the cases of the outlier spreadsheet in the main spreadsheet
                for (int i = 0; i < m_ssOutlier.NumberOfCases; i++)
                {
                    m_ssInput.set_Value(Convert.ToInt32(m_ssOutlier.get_Value(i + 1, m_ssOutlier.VariableNumber("CaseNo"))), m_ssInput.NumberOfVariables, 1);
                }

                //delete the case no
                m_ssOutlier.DeleteVariables(m_ssOutlier.NumberOfVariables - 1, m_ssOutlier.NumberOfVariables);

                if (m_iNoCont > 0)
                {
                    // GetNonOutlierStats receives the flag condition and runs while the flag
                    // column still exists, so it must come before the column is deleted below.
                    GetNonOutlierStats(sRecell);
                }

                //delete the outlier col
                m_ssInput.DeleteVariables(m_ssInput.NumberOfVariables, m_ssInput.NumberOfVariables);

                // Column i + 1 of m_ssOutlier is paired with summary entry i. Only entries with
                // outliers get a header describing the non-outlier statistics.
                for (int i = 0; i < m_iNoCont; i++)
                {
                    //check is there was an outlier found use the sans outlier to calculate first and third quartiles
                    if (m_lVariableSummary[i].m_dNSansOutliers > 0)
                    {
                        string sVarDescrip = "";

                        double dLowFence = 0;
                        double dHighFence = 0;
                        double dOutlierCoeff = 0;
                        dOutlierCoeff = Parameters.Specifications.ContinuousOutlierCoefficient;
                        // The SD method uses mean ± k·SD, and any other method uses Q25 − k·IQR
                        // and Q75 + k·IQR, all taken from the non-outlier statistics. Example: k =
                        // 1.5, Q25 = 10 and Q75 = 20 give IQR = 10 and the range [-5, 35]. With
                        // the SD method, mean 50, SD 4 and k = 3 give [38, 62].
                        if (Parameters.Specifications.ContinuousOutlierType == DataHealthCheckSpec.ContinuousOutlierTypes.SD)
                        {
                            dLowFence = m_lVariableSummary[i].m_dMeanSansOutliers - (dOutlierCoeff * m_lVariableSummary[i].m_dSDSansOutliers);
                            dHighFence = m_lVariableSummary[i].m_dMeanSansOutliers + (dOutlierCoeff * m_lVariableSummary[i].m_dSDSansOutliers);
                        }
                        else
                        {
                            dLowFence = m_lVariableSummary[i].m_dQ25SansOutliers - (dOutlierCoeff * m_lVariableSummary[i].m_dIQRSansOutliers);
                            dHighFence = m_lVariableSummary[i].m_dQ75SansOutliers + (dOutlierCoeff * m_lVariableSummary[i].m_dIQRSansOutliers);
                        }

                        FormattedText ofText = new FormattedTextClass();

                        sVarDescrip = Resource.ID_DATAHEALTHCHECK_MeanEquals;
                        sVarDescrip += Convert.ToString(Math.Round(m_lVariableSummary[i].m_dMeanSansOutliers, 8));
                        sVarDescrip += "\n" + Resource.ID_DATAHEALTHCHECK_SDEquals; ;
                        sVarDescrip += Convert.ToString(Math.Round(m_lVariableSummary[i].m_dSDSansOutliers, 8));
                        sVarDescrip += "\n" + Resource.ID_DATAHEALTHCHECK_NonOutlierRange;
                        sVarDescrip += "\n[" + Convert.ToString(Math.Round(dLowFence, 8)) + ", " + Convert.ToString(Math.Round(dHighFence, 8)) + "]";

                        // The mean, SD and range are rounded to 8 decimals and written as a
                        // multi-line long name. Long-name display is turned on so this text
                        // appears in the header.
                        m_ssOutlier.set_VariableLongName(i + 1, sVarDescrip);
                        m_ssOutlier.set_DisplayAttribute(SpreadsheetDisplayType.sdtLongName, true);
                    }

                }

                m_ssOutlier.AutoFitCase();
                m_ssOutlier.AutoFitVariables(true, true, false);
            }

            // CaseNo is deleted from the listing only now, because the outlier subsets and the
            // case flagging above read it. The decremented index accounts for the deleted sparse
            // column.
            m_ssRemovedCases.DeleteVariables(iCaseNoCol, iCaseNoCol);
            oIncludeLog.ResumeLogging();
            oRemovedCasesLog.ResumeLogging();
            oOutlierLog.ResumeLogging();
            
            return bRunOulierReport;
        }

        /// <summary>
        /// Acts only when column 8 of the 1-based row icase is positive. The outlier text replaces
        /// column 9 when that column is empty or removalReason is 0. Otherwise it is appended after
        /// a comma, so existing text X becomes X,outlier-text. Columns 1 to 9 of the row turn red.
        /// </summary>
        private void AddHealthOnOutlierforVariableSummarySpreadsheet(int icase, int removalReason)
        {
            if (m_ssVariableSummary.get_Value(icase, 8) > 0)
            {
                string sReason = m_ssVariableSummary.get_TextEx(icase, 9);
                if (String.IsNullOrEmpty(sReason) || removalReason == 0)
                {
                    m_ssVariableSummary.set_Value(icase, 9, Resource.ID_DATAHEALTHCHECK_OUTLIERDETECTED);
                }
                else
                {
                    sReason += string.Format(",{0}", Resource.ID_DATAHEALTHCHECK_OUTLIERDETECTED);
                    m_ssVariableSummary.set_Value(icase, 9, sReason);
                }

                m_ssVariableSummary.get_CellsRange(icase, 1, icase, 9).Font.Background = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Runs only when the option to mark all categorical variables is on. Only nominal
        /// variables whose level count in column 6 is strictly above the threshold are flagged.
        /// Example: with a threshold of 20, 25 levels is flagged and 20 is not. Column 9 is written
        /// by the same replace-or-append rule as the outlier helper.
        /// </summary>
        private void AddHealthOnCatVarWithTooManyLevelsReport(global::STATISTICA.MeasurementType measurementType, int icase, int removalReason)
        {
            DataHealthCheckSpec oSpecs = Parameters.Specifications;
            if (oSpecs.MarkAllCategoricalVarsWithMoreThanKLevels)
            {
                string varName = m_ssVariableSummary.get_TextEx(icase, 2);
                double levelCount = m_ssVariableSummary.get_Value(icase, 6);
                if (measurementType == global::STATISTICA.MeasurementType.mtNominal)
                {
                    if (levelCount > oSpecs.CategoricalLevelsThreshold)
                    {
                        string sReason = m_ssVariableSummary.get_TextEx(icase, 9);
                        if (String.IsNullOrEmpty(sReason) || removalReason == 0)
                        {
                            m_ssVariableSummary.set_Value(icase, 9, Resource.ID_DATAHEALTHCHECK_CATVARMANYLEVELS);
                        }
                        else
                        {
                            sReason += string.Format(",{0}", Resource.ID_DATAHEALTHCHECK_CATVARMANYLEVELS);
                            m_ssVariableSummary.set_Value(icase, 9, sReason);
                        }

                        //highlight cell
                        m_ssVariableSummary.get_CellsRange(icase, 1, icase, 9).Font.Background = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);

                    }
                }

            }
        }

        /// <summary>
        /// icase is the 1-based row of m_ssVariableSummary. When bHTestDiff is false the row is
        /// left unchanged.
        /// </summary>
        private void AddHealthOnHTestandCIforVariableSummarySpreadsheet(bool bHTestDiff, int icase)
        {
            // No reason text exists for a significant difference, so the row is only highlighted.
            if (bHTestDiff)
            {
                m_ssVariableSummary.get_CellsRange(icase, 1, icase, 9).Font.Background = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Summary entry i sits on row i + 1. Redundancy takes precedence over invariance, so at
        /// most one label is added per variable. A continuous variable counts as invariant when its
        /// CV is below the threshold, for example a CV of 0.004 against a threshold of 0.01.
        /// </summary>
        private void AddHealthOnCorrelationLevelAndCVReport()
        {
            DataHealthCheckSpec oSpecs = Parameters.Specifications;
            for (int i = 0; i < m_lVariableSummary.Length; i++)
            {
                DataHealthCheckVariableSummary varSumm = m_lVariableSummary[i];
                // Variables with a removal reason already carry it in column 9.
                if (varSumm.m_iVarRemovalReason != 0)
                {
                    continue;
                }

                string sHealth = null;
                if (oSpecs.RunRedundancyCheck && varSumm.m_iNoRedundancies > 0)
                {
                    sHealth = Resource.ID_DATAHEALTHCHECK_Redundant;
                }
                else if (oSpecs.RunInvarianceCheck && varSumm.m_MeasurementType == MeasurementType.staContinuous && varSumm.m_dCV < oSpecs.CoefficentOfVariationThreshold)
                {
                    sHealth = Resource.ID_DATAHEALTHCHECK_Invariant2;
                }

                if (sHealth != null)
                {
                    int icase = i + 1;
                    string sReason = m_ssVariableSummary.get_TextEx(icase, 9);
                    // An empty cell or the OK text is replaced by the label. Any other text keeps
                    // its content and gets the label appended after a comma.
                    if (String.IsNullOrEmpty(sReason) || sReason == Resource.ID_DATAHEALTHCHECK_OK)
                    {
                        m_ssVariableSummary.set_Value(icase, 9, sHealth);
                    }
                    else
                    {
                        m_ssVariableSummary.set_Value(icase, 9, sReason + "," + sHealth);
                    }

                    m_ssVariableSummary.get_CellsRange(icase, 1, icase, 9).Font.Background = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                }
            }
        }
    }
}
