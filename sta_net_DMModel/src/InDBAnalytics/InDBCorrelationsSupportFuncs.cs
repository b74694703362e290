/*
 * Rebuilds square correlation reports from one flat result vector and runs batches of correlation
 * queries against a database helper. The vector is expected to hold, in order, the upper-triangle
 * correlations, then one mean per variable, then one standard deviation per variable, then a case
 * count. Each builder unpacks it into a symmetric matrix, adds the mean and standard deviation
 * blocks, and returns a new spreadsheet. Methods without the "2" suffix read the vector down
 * column 1; the "2" variants read it across row 1. The query executors run each non-empty batch,
 * transpose its output and stack the batches into a single spreadsheet.
 */
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Stateless helpers; every member is static and works only on the spreadsheets it is given or
    /// creates.
    /// </summary>
    internal class InDBCorrelationsSupportFuncs
    {
        /// <summary>
        /// Native mode switch that the query executors set to 1 before transposing and merging a
        /// batch and reset to 0 in their finally blocks.
        /// </summary>
        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)] 
		public static extern void _RunningInOptimizedRulesMode(int flag);
        /// <summary>
        /// Strips every occurrence of StringToTrim from both the header text and the sheet name; a
        /// null spreadsheet is skipped without error.
        /// </summary>
        public static void RemoveFromTitleAndName(Spreadsheet s, string StringToTrim)
        {
            if (s != null)
            {
                // The SuspendLogging opened here is closed by ResumeLogging after both renames.
                SuspendLogging oSpread1Suspenselog = new SuspendLogging(s, "Creating result spreadsheet");
                s.Header.Value = s.Header.Value.ToString().Replace(StringToTrim, string.Empty);
                s.Name = s.Name.Replace(StringToTrim, string.Empty);
                oSpread1Suspenselog.ResumeLogging();
            }
        }
        /// <summary>
        /// Accepts either a document collection or a single spreadsheet; in a collection only
        /// Spreadsheet members are renamed, and any other object type is ignored.
        /// </summary>
        public static void FormatTitleAndName(object ResultObj, string StringToTrim)
        {
            if (ResultObj is StaDocuments)
            {
                foreach (object current in ((ResultObj as StaDocuments)))
                {
                    if (current is Spreadsheet)
                    {
                        RemoveFromTitleAndName(current as Spreadsheet, StringToTrim);
                    }
                }
                // Returning here stops the collection itself from being tested as a lone
                // Spreadsheet below.
                return;
            }
            if (ResultObj is Spreadsheet)
            {
                RemoveFromTitleAndName(ResultObj as Spreadsheet, StringToTrim);
            }
        }
        /// <summary>
        /// Expects i to hold the packed vector in column 1. For vars of length n the first n(n-1)/2
        /// rows are correlations, then n means, n standard deviations and one case count. The
        /// result has an n-by-n symmetric block plus rows for means, standard deviations, the count
        /// and a constant 1.
        /// </summary>
        public static global::STATISTICA.Spreadsheet CorrelationMatrixFromSpreadsheetResults(global::STATISTICA.Spreadsheet i, string[] vars)
        {
            // Six decimal places, applied to every numeric column shown in the result.
            string numberFormat = "0.000000";
            global::STATISTICA.Spreadsheet spreadsheet = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            // Cases and variables both equal n, so the loop below can treat the sheet as a square
            // matrix indexed from 1.
            spreadsheet.SetSize(vars.Length, vars.Length);
            SuspendLogging oSpread1Suspenselog = new SuspendLogging(spreadsheet, "Creating result spreadsheet");
            // Counts the correlations consumed so far; at the end it equals n(n-1)/2 and serves as
            // the offset to the mean block.
            int num = 0;
            for (int j = 0; j < spreadsheet.NumberOfCases; j++)
            {
                spreadsheet.set_CaseName(j + 1, vars[j]);
                // Only k >= j is visited, so each pair is read once in row-major upper-triangle
                // order. For n = 3 the pairs (1,2), (1,3) and (2,3) take input rows 1, 2 and 3.
                for (int k = j; k < spreadsheet.NumberOfVariables; k++)
                {
                    if (j == 0)
                    {
                        // Column names are set on the first row pass only, because that is the one
                        // pass where k covers every column.
                        spreadsheet[k + 1] = vars[k];
                        spreadsheet.get_Variable(k + 1).NumberFormat = numberFormat;
                    }
                    if (j == k)
                    {
                        // Diagonal cells are set to 1 and consume no input row.
                        spreadsheet.set_Value(j + 1, k + 1, 1);
                    }
                    else
                    {
                        // Each off-diagonal value is written to both (j,k) and (k,j) to keep the
                        // matrix symmetric.
                        num++;
                        double value_ = i.get_Value(num, 1);
                        spreadsheet.set_Value(j + 1, k + 1, value_);
                        spreadsheet.set_Value(k + 1, j + 1, value_);
                    }
                }
            }
            global::STATISTICA.Spreadsheet spreadsheet2 = null;
            global::STATISTICA.Spreadsheet spreadsheet3 = null;
            double value = 0.0;
            // Selects the n mean entries that follow the correlations; for n = 3 with num = 3 the
            // range is "4:6", and the standard deviations below use "7:9".
            spreadsheet2 = (i.get_Subset(1, "", string.Concat(new string[]
            {
                (num + 1).ToString(),
                ":",
                (num + vars.Length).ToString()
            }), "", "") as global::STATISTICA.Spreadsheet);
            // The subset comes out as one column, so it is transposed into a single row with n
            // variables that can be appended under the matrix.
            spreadsheet2.TransposeData();
            spreadsheet3 = (i.get_Subset(1, "", string.Concat(new string[]
            {
                (num + 1 + vars.Length).ToString(),
                ":",
                (num + 2 * vars.Length).ToString()
            }), "", "") as global::STATISTICA.Spreadsheet);
            spreadsheet3.TransposeData();
            // Nothing is appended when either subset could not be cast to a Spreadsheet, and the
            // matrix is then returned alone.
            if (spreadsheet2 != null && spreadsheet3 != null)
            {
                SuspendLogging oSpread2Suspenselog = new SuspendLogging(spreadsheet2, "Creating result spreadsheet");
                SuspendLogging oSpread3Suspenselog = new SuspendLogging(spreadsheet3, "Creating result spreadsheet");
                for (int l = 0; l < spreadsheet2.NumberOfVariables; l++)
                {
                    spreadsheet2.set_VariableType(l + 1, VariableType.stNumericVariable);
                    spreadsheet2.get_Variable(l + 1).NumberFormat = numberFormat;
                }
                // Row labels keep the appended mean and standard deviation rows identifiable once
                // they are merged below the variable rows.
                spreadsheet2.set_CaseName(1, Resource.INDBDESCRIPTIVES_MEAN);
                for (int m = 0; m < spreadsheet3.NumberOfVariables; m++)
                {
                    spreadsheet3.set_VariableType(m + 1, VariableType.stNumericVariable);
                    spreadsheet3.get_Variable(m + 1).NumberFormat = numberFormat;
                }
                spreadsheet3.set_CaseName(1, Resource.INDBDESCRIPTIVES_STDEV);
                // The case count sits right after both blocks, at input row n(n-1)/2 + 2n + 1; for
                // n = 3 that is row 10.
                value = i.get_Value(num + 2 * vars.Length + 1, 1);
                // Whole-file case merges append the mean row and then the standard deviation row,
                // in that order, under the n matrix rows.
                spreadsheet.MergeCasesEx2(spreadsheet2, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                spreadsheet.MergeCasesEx2(spreadsheet3, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                // Adds a row after the last case to hold the case count in column 1.
                spreadsheet.AddCases(spreadsheet.NumberOfCases, 1);
                spreadsheet.set_CaseName(spreadsheet.NumberOfCases, Resource.ID_MSG_NOCASES);
                spreadsheet.set_Value(spreadsheet.NumberOfCases, 1, value);
                // Another row is appended with the constant 1 in column 1, labeled with the matrix
                // resource string.
                spreadsheet.AddCases(spreadsheet.NumberOfCases, 1);
                spreadsheet.set_CaseName(spreadsheet.NumberOfCases, Resource.ID_MATRIX);
                spreadsheet.set_Value(spreadsheet.NumberOfCases, 1, 1);
                spreadsheet.AutoFitCase();
                oSpread2Suspenselog.ResumeLogging();
                oSpread3Suspenselog.ResumeLogging();
            }
            oSpread1Suspenselog.ResumeLogging();
            return spreadsheet;
        }
        /// <summary>
        /// Same output as CorrelationMatrixFromSpreadsheetResults, but the packed vector is read
        /// across row 1 of i instead of down column 1.
        /// </summary>
        public static global::STATISTICA.Spreadsheet CorrelationMatrixFromSpreadsheetResults2(global::STATISTICA.Spreadsheet i, string[] vars)
        {
            string numberFormat = "0.000000";
            global::STATISTICA.Spreadsheet spreadsheet = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            spreadsheet.SetSize(vars.Length, vars.Length);
            SuspendLogging oSpread1Suspenselog = new SuspendLogging(spreadsheet, "Creating result spreadsheet");
            int num = 0;
            for (int j = 0; j < spreadsheet.NumberOfCases; j++)
            {
                spreadsheet.set_CaseName(j + 1, vars[j]);
                for (int k = j; k < spreadsheet.NumberOfVariables; k++)
                {
                    if (j == 0)
                    {
                        spreadsheet[k + 1] = vars[k];
                        spreadsheet.get_Variable(k + 1).NumberFormat = numberFormat;
                    }
                    if (j == k)
                    {
                        spreadsheet.set_Value(j + 1, k + 1, 1);
                    }
                    else
                    {
                        num++;
                        // Input is addressed as (row 1, column num) here, so the vector runs along
                        // the first row.
                        double value_ = i.get_Value(1, num);
                        spreadsheet.set_Value(j + 1, k + 1, value_);
                        spreadsheet.set_Value(k + 1, j + 1, value_);
                    }
                }
            }
            global::STATISTICA.Spreadsheet spreadsheet2 = null;
            global::STATISTICA.Spreadsheet spreadsheet3 = null;
            double value = 0.0;
            // The range is passed in the other Subset argument position, and no transpose follows
            // because the selected entries already lie in one row.
            spreadsheet2 = (i.get_Subset(1, string.Concat(new string[]
            {
                (num + 1).ToString(),
                ":",
                (num + vars.Length).ToString()
            }), "", "", "") as global::STATISTICA.Spreadsheet);
            spreadsheet3 = (i.get_Subset(1, string.Concat(new string[]
            {
                (num + 1 + vars.Length).ToString(),
                ":",
                (num + 2 * vars.Length).ToString()
            }), "", "", "") as global::STATISTICA.Spreadsheet);
            if (spreadsheet2 != null && spreadsheet3 != null)
            {
                SuspendLogging oSpread2Suspenselog = new SuspendLogging(spreadsheet2, "Creating result spreadsheet");
                SuspendLogging oSpread3Suspenselog = new SuspendLogging(spreadsheet3, "Creating result spreadsheet");
                for (int l = 0; l < spreadsheet2.NumberOfVariables; l++)
                {
                    spreadsheet2.set_VariableType(l + 1, VariableType.stNumericVariable);
                    spreadsheet2.get_Variable(l + 1).NumberFormat = numberFormat;
                }
                spreadsheet2.set_CaseName(1, Resource.INDBDESCRIPTIVES_MEAN);
                for (int m = 0; m < spreadsheet3.NumberOfVariables; m++)
                {
                    spreadsheet3.set_VariableType(m + 1, VariableType.stNumericVariable);
                    spreadsheet3.get_Variable(m + 1).NumberFormat = numberFormat;
                }
                spreadsheet3.set_CaseName(1, Resource.INDBDESCRIPTIVES_STDEV);
                // Reads the case count from column n(n-1)/2 + 2n + 1 of row 1.
                value = i.get_Value(1, num + 2 * vars.Length + 1);
                spreadsheet.MergeCasesEx2(spreadsheet2, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                spreadsheet.MergeCasesEx2(spreadsheet3, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                spreadsheet.AddCases(spreadsheet.NumberOfCases, 1);
                spreadsheet.set_CaseName(spreadsheet.NumberOfCases, Resource.ID_MSG_NOCASES);
                spreadsheet.set_Value(spreadsheet.NumberOfCases, 1, value);
                spreadsheet.AddCases(spreadsheet.NumberOfCases, 1);
                spreadsheet.set_CaseName(spreadsheet.NumberOfCases, Resource.ID_MATRIX);
                spreadsheet.set_Value(spreadsheet.NumberOfCases, 1, 1);
                spreadsheet.AutoFitCase();
                oSpread2Suspenselog.ResumeLogging();
                oSpread3Suspenselog.ResumeLogging();
            }
            oSpread1Suspenselog.ResumeLogging();
            return spreadsheet;
        }
        /// <summary>
        /// Builds the summary form: the same symmetric matrix, optionally with Mean and Std Dev
        /// columns alongside it. The case count is always returned through NCases, even when the
        /// means and standard deviations are left out, and is also written into the header.
        /// </summary>
        public static global::STATISTICA.Spreadsheet SummaryCorrelationsFromSpreadsheetResults(global::STATISTICA.Spreadsheet i, string[] vars, bool IncludeMeansAndStdDevs, out double NCases)
        {
            string numberFormat = "0.000000";
            global::STATISTICA.Spreadsheet spreadsheet = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            spreadsheet.SetSize(vars.Length, vars.Length);
            SuspendLogging oSpread1Suspenselog = new SuspendLogging(spreadsheet, "Creating result spreadsheet");
            int num = 0;
            // An out parameter must be assigned on every path; it is set to 0 first and
            // overwritten from the input after the matrix is built.
            NCases = 0.0;
            for (int j = 0; j < spreadsheet.NumberOfCases; j++)
            {
                spreadsheet.set_CaseName(j + 1, vars[j]);
                for (int k = j; k < spreadsheet.NumberOfVariables; k++)
                {
                    if (j == 0)
                    {
                        spreadsheet[k + 1] = vars[k];
                        spreadsheet.get_Variable(k + 1).NumberFormat = numberFormat;
                    }
                    if (j == k)
                    {
                        spreadsheet.set_Value(j + 1, k + 1, 1);
                    }
                    else
                    {
                        num++;
                        double value_ = i.get_Value(num, 1);
                        spreadsheet.set_Value(j + 1, k + 1, value_);
                        spreadsheet.set_Value(k + 1, j + 1, value_);
                    }
                }
            }
            // When this is false, only the n-by-n matrix plus its header and info box are
            // produced.
            if (IncludeMeansAndStdDevs)
            {
                global::STATISTICA.Spreadsheet spreadsheet2 = null;
                global::STATISTICA.Spreadsheet spreadsheet3 = null;
                // The subsets are not transposed here, because the means and standard deviations
                // are wanted as columns beside the matrix rather than as rows under it.
                spreadsheet2 = (i.get_Subset(1, "", string.Concat(new string[]
                {
                    (num + 1).ToString(),
                    ":",
                    (num + vars.Length).ToString()
                }), "", "") as global::STATISTICA.Spreadsheet);
                spreadsheet3 = (i.get_Subset(1, "", string.Concat(new string[]
                {
                    (num + 1 + vars.Length).ToString(),
                    ":",
                    (num + 2 * vars.Length).ToString()
                }), "", "") as global::STATISTICA.Spreadsheet);
                if (spreadsheet2 != null && spreadsheet3 != null)
                {
                    SuspendLogging oSpread2Suspenselog = new SuspendLogging(spreadsheet2, "Creating result spreadsheet");
                    SuspendLogging oSpread3Suspenselog = new SuspendLogging(spreadsheet3, "Creating result spreadsheet");
                    for (int l = 0; l < spreadsheet2.NumberOfVariables; l++)
                    {
                        spreadsheet2.set_VariableType(l + 1, VariableType.stNumericVariable);
                    }
                    // Names the single column of the subset, so the merged column is labeled Mean.
                    spreadsheet2[1] = Resource.INDBDESCRIPTIVES_MEAN;
                    spreadsheet2.get_Variable(1).NumberFormat = numberFormat;
                    for (int m = 0; m < spreadsheet3.NumberOfVariables; m++)
                    {
                        spreadsheet3.set_VariableType(m + 1, VariableType.stNumericVariable);
                    }
                    spreadsheet3[1] = Resource.INDBDESCRIPTIVES_STDEV;
                    spreadsheet3.get_Variable(1).NumberFormat = numberFormat;
                    // Variable merges append the mean column and then the standard deviation
                    // column to the right of the n correlation columns.
                    spreadsheet.MergeVariables(spreadsheet2, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    spreadsheet.MergeVariables(spreadsheet3, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // After the two merges NumberOfVariables is n + 2, so columns 1 through n, the
                    // correlations, are repositioned relative to the last column, which moves the
                    // two summary columns.
                    spreadsheet.MoveVariables(1, spreadsheet.NumberOfVariables - 2, spreadsheet.NumberOfVariables);
                    oSpread2Suspenselog.ResumeLogging();
                    oSpread3Suspenselog.ResumeLogging();
                }
            }
            // The count is read even if IncludeMeansAndStdDevs is false, because its position in
            // the vector does not depend on that flag.
            NCases = i.get_Value(num + 2 * vars.Length + 1, 1);
            spreadsheet.InfoBox.Value = string.Format(Resource.INDBDESCRIPTIVES_CASETITLE, Array.Empty<object>());
            // The count is cast to int for the header, so a fractional count is truncated, for
            // example 99.7 shows as 99.
            spreadsheet.Header.Value = string.Format(Resource.INDBCORRELATIONSNCASESHEADER, (int)NCases);
            spreadsheet.InfoBox.VerticalAlignment = VarPVerticalInfoLocation.stVerticalInfoHeaderLong;
            spreadsheet.AutoFitVariables(true, true, false);
            spreadsheet.AutoFitCase();
            oSpread1Suspenselog.ResumeLogging();
            return spreadsheet;
        }
        /// <summary>
        /// Row-oriented counterpart of SummaryCorrelationsFromSpreadsheetResults: the vector is
        /// read across row 1, and the summary subsets are transposed back into columns.
        /// </summary>
        public static global::STATISTICA.Spreadsheet SummaryCorrelationsFromSpreadsheetResults2(global::STATISTICA.Spreadsheet i, string[] vars, bool IncludeMeansAndStdDevs, out double NCases)
        {
            string numberFormat = "0.000000";
            global::STATISTICA.Spreadsheet spreadsheet = (global::STATISTICA.Spreadsheet)new SpreadsheetClass();
            spreadsheet.SetSize(vars.Length, vars.Length);
            SuspendLogging oSpread1Suspenselog = new SuspendLogging(spreadsheet, "Creating result spreadsheet");
            int num = 0;
            NCases = 0.0;
            for (int j = 0; j < spreadsheet.NumberOfCases; j++)
            {
                spreadsheet.set_CaseName(j + 1, vars[j]);
                for (int k = j; k < spreadsheet.NumberOfVariables; k++)
                {
                    if (j == 0)
                    {
                        spreadsheet[k + 1] = vars[k];
                        spreadsheet.get_Variable(k + 1).NumberFormat = numberFormat;
                    }
                    if (j == k)
                    {
                        spreadsheet.set_Value(j + 1, k + 1, 1);
                    }
                    else
                    {
                        num++;
                        // Correlations are taken from row 1, column num, in the same
                        // upper-triangle order as the column version.
                        double value_ = i.get_Value(1, num);
                        spreadsheet.set_Value(j + 1, k + 1, value_);
                        spreadsheet.set_Value(k + 1, j + 1, value_);
                    }
                }
            }
            if (IncludeMeansAndStdDevs)
            {
                global::STATISTICA.Spreadsheet spreadsheet2 = null;
                global::STATISTICA.Spreadsheet spreadsheet3 = null;
                // Here the range goes in the first Subset argument and uses "-" instead of ":";
                // for n = 3 it reads "4-6" for means and "7-9" for standard deviations.
                spreadsheet2 = (i.get_Subset(string.Concat(new string[]
                {
                    (num + 1).ToString(),
                    "-",
                    (num + vars.Length).ToString()
                }), "", "", "", "") as global::STATISTICA.Spreadsheet);
                spreadsheet3 = (i.get_Subset(string.Concat(new string[]
                {
                    (num + 1 + vars.Length).ToString(),
                    "-",
                    (num + 2 * vars.Length).ToString()
                }), "", "", "", "") as global::STATISTICA.Spreadsheet);
                if (spreadsheet2 != null && spreadsheet3 != null)
                {
                    SuspendLogging oSpread2Suspenselog = new SuspendLogging(spreadsheet2, "Creating result spreadsheet");
                    SuspendLogging oSpread3Suspenselog = new SuspendLogging(spreadsheet3, "Creating result spreadsheet");
                    for (int l = 0; l < spreadsheet2.NumberOfVariables; l++)
                    {
                        spreadsheet2.set_VariableType(l + 1, VariableType.stNumericVariable);
                    }
                    // The row subset is transposed into one column after its types are set to
                    // numeric, so it can be merged as a variable.
                    spreadsheet2.TransposeData();
                    spreadsheet2[1] = Resource.INDBDESCRIPTIVES_MEAN;
                    spreadsheet2.get_Variable(1).NumberFormat = numberFormat;
                    for (int m = 0; m < spreadsheet3.NumberOfVariables; m++)
                    {
                        spreadsheet3.set_VariableType(m + 1, VariableType.stNumericVariable);
                    }
                    spreadsheet3.TransposeData();
                    spreadsheet3[1] = Resource.INDBDESCRIPTIVES_STDEV;
                    spreadsheet3.get_Variable(1).NumberFormat = numberFormat;
                    spreadsheet.MergeVariables(spreadsheet2, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    spreadsheet.MergeVariables(spreadsheet3, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    spreadsheet.MoveVariables(1, spreadsheet.NumberOfVariables - 2, spreadsheet.NumberOfVariables);
                    oSpread2Suspenselog.ResumeLogging();
                    oSpread3Suspenselog.ResumeLogging();
                }
            }
            // Reads the case count from row 1 at column n(n-1)/2 + 2n + 1.
            NCases = i.get_Value(1, num + 2 * vars.Length + 1);
            spreadsheet.InfoBox.Value = string.Format(Resource.INDBDESCRIPTIVES_CASETITLE, Array.Empty<object>());
            spreadsheet.Header.Value = string.Format(Resource.INDBCORRELATIONSNCASESHEADER, (int)NCases);
            spreadsheet.InfoBox.VerticalAlignment = VarPVerticalInfoLocation.stVerticalInfoHeaderLong;
            spreadsheet.AutoFitVariables(true, true, false);
            spreadsheet.AutoFitCase();
            oSpread1Suspenselog.ResumeLogging();
            return spreadsheet;
        }
        /// <summary>
        /// Runs every batch of correlation queries supplied by oQBCorres and stacks the transposed
        /// output of each batch into one spreadsheet. It returns null when either argument is null
        /// or when every batch is empty.
        /// </summary>
        public static global::STATISTICA.Spreadsheet ExecuteCorrelationMatrixQueries(ICorrelationMatrixQuery oQBCorres, global::STATISTICA.InDBQueryHelper pInDBQueryHelper)
        {
            // Both inputs are required; a null for either one gives a null result rather than an
            // exception.
            if (oQBCorres == null || pInDBQueryHelper == null)
            {
                return null;
            }
            global::STATISTICA.Spreadsheet result = null;
            int num = 1;
            // Batches are handled in the order the query object yields them, so the rows of the
            // result follow that order.
            foreach (List<string> current in oQBCorres.CorrelationMatrixQueries())
            {
                // Empty batches are skipped entirely and do not count as the first batch.
                if (current.Count > 0)
                {
                    // Each batch goes through the helper as a single parallel call whose result is
                    // cast to Spreadsheet; the resource string is the progress text shown during
                    // the call.
                    Spreadsheet spreadsheet = pInDBQueryHelper.ExecuteQueries(ExecuteQueriesOptions.eqParallelCondSetsOnlyQueryFirstMult, current.ToArray(), Resource.INDBPROGRESSBARCOMPUTINGCORRESINPARALLEL) as Spreadsheet;
                    try
                    {
                        // The mode is switched on only for the transpose and merge, and the
                        // finally block switches it off again.
                        _RunningInOptimizedRulesMode(1);
                        // Transposes the whole batch result so that its output becomes rows of
                        // cases before it is merged.
                        spreadsheet.TransposeFile(false);
                        // The first non-empty batch becomes the result object itself, and later
                        // batches are appended to it.
                        if (num == 1)
                        {
                            result = spreadsheet;
                        }
                        else
                        {
                            // Later batches are appended as whole-file cases under the rows
                            // gathered so far.
                            result.MergeCasesEx2(spreadsheet, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                        }
                        // Only advanced after a successful transpose or merge, so num - 1 equals
                        // the number of batches accumulated.
                        num++;
                    }
                    catch (Exception ex)
                    {
                        // Any failure reaches the caller as a plain Exception that carries only
                        // the original message.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        spreadsheet = null;
                        // Runs on success and on failure, so the native mode never stays at 1
                        // after a batch.
                        _RunningInOptimizedRulesMode(0);
                    }
                }
            }
            // Null when no batch held any query.
            return result;
        }
        /// <summary>
        /// Same batching as the ICorrelationMatrixQuery overload, but the batches come directly
        /// from an array of query lists; a null array or helper gives null.
        /// </summary>
        public static Spreadsheet ExecuteCorrelationMatrixQueries(List<string>[] lQueries, InDBQueryHelper pInDBQueryHelper)
        {
            if (lQueries == null || pInDBQueryHelper == null)
            {
                return null;
            }
            Spreadsheet result = null;
            int num = 1;
            foreach (List<string> current in lQueries)
            {
                if (current.Count > 0)
                {
                    Spreadsheet spreadsheet = pInDBQueryHelper.ExecuteQueries(ExecuteQueriesOptions.eqParallelCondSetsOnlyQueryFirstMult, current.ToArray(), Resource.INDBPROGRESSBARCOMPUTINGCORRESINPARALLEL) as Spreadsheet;
                    try
                    {
                        _RunningInOptimizedRulesMode(1);
                        spreadsheet.TransposeFile(false);
                        if (num == 1)
                        {
                            result = spreadsheet;
                        }
                        else
                        {
                            result.MergeCasesEx2(spreadsheet, SpreadsheetType4.stSpreadMergeWholeFile, "*", "*", "", "", "", "", "", "", "", "", false, false, false, false, false);
                        }
                        num++;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        spreadsheet = null;
                        _RunningInOptimizedRulesMode(0);
                    }
                }
            }
            return result;
        }
    }
}
