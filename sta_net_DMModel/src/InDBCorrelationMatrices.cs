/*
 * Implements a correlation analysis node for a data-mining workspace. The user picks one or two
 * variable lists, the node runs correlation queries through the input descriptor's query helper,
 * and it builds summary, matrix, covariance and partial-correlation spreadsheets. ExecuteModelBase
 * drives each run: it validates the single input, executes the queries into one combined results
 * sheet, and passes that sheet to the computing and formatting methods that the requested outputs
 * and the single output document type call for. The summary and detailed formatters share one t
 * and p-value rule and one significance threshold taken from the specifications. The two selection
 * handlers write variable strings and list-mode flags into the specifications, and
 * ExecuteModelBase reads them on the next run.
 */
using System;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface. The CLSID property below
    /// returns the same GUID in braces, so the two must always change together.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3ba-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InDBCorrelationMatrices : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBCorrelationMatrices
    {
        [DllImport("stl_func.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int STBMatrixSweep([MarshalAs(UnmanagedType.LPArray)] double[] Matrix, int From, int To, int Dir, int mdim1, int mdim2);
        /// <summary>
        /// Native routine from stl_func.dll. Every p value in this class is formed as 2·(1 −
        /// IStudent(|t|, df)), so a result near 1 gives a p value near 0.
        /// </summary>
        [DllImport("stl_func.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double IStudent(double a, double x1);

        /// <summary>
        /// Typed view of the base-class _Parameters field. The getter casts, so a field holding
        /// another view-model type makes every read throw InvalidCastException, and a null field
        /// reads as null.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Must match the Guid attribute on the class exactly, with braces added.
        /// </summary>
        public string CLSID { get { return "{c9e2a3ba-3d45-11d4-9ff4-00c04fa0d540}"; } }
        /// <summary>
        /// Each read builds a new default view model, so callers get a fresh object rather than the
        /// current Parameters.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices();
            }
        }
        public override bool IsInDBNode()
        {
            return true;
        }
        public override bool HasOutputQuery
        {
            get
            {
                return true;
            }
        }
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get
            {
                return STATISTICADataMiner.DMNodeType.scDMAnalysisNode;
            }
        }
        /// <summary>
        /// At most one input. ExecuteModelBase likewise processes only a descriptor array of length
        /// one.
        /// </summary>
        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return 1;
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Handler for the first-list selection command. It opens the single-list variable dialog
        /// seeded with the current first-list string, and it stores the edited string only when the
        /// dialog reports acceptance.
        /// </summary>
        public void Parameters_event_SelectFirstVariables(object sender, EventArgs e)
        {
            // The dialog needs the helper, the node pointer and a connected input. If any of them
            // is missing, control falls through to the structure error at the end.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The event args must be ViewModelEventArgs carrying an InDBCorrelationsSpecs. Any
                // other type makes these casts throw.
                AlreRen.DataMinerNodes.ViewModel.InDBCorrelationsSpecs specifications = (AlreRen.DataMinerNodes.ViewModel.InDBCorrelationsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)(e)).Parameters;
                bool inputTableDisconnected = false;
                // Reads only the structure of input 1. The disconnected flag is returned but not
                // examined here, so only a null result leads to the error message.
                global::STATISTICA.InputSpreadsheet pInputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputTableDisconnected);
                if (pInputSS != null)
                {
                    {
                        int numVars = pInputSS.NumberOfVariables;
                        // Passed by reference so the dialog can replace it with the new selection.
                        // It comes back as an object and is converted with 'as string', so a
                        // non-string result stores null.
                        object oVarList = specifications.FirstVariableString;

                        // The dialog is parented to the WPF window that contains the sender, so
                        // sender must be a FrameworkElement placed inside a Window for this handle
                        // lookup to work.
                        IntPtr handle = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;
                        if (DataMinerHelper.VarSelDialog1(
                           ThisNodePtr,           /* ThisNodePtr*/
                           1,                              /* ninput */
                           (int)handle,       /* hwndParentWindow */
                           FLAGFOR_VARIABLE_DIALOG,          /* flags */
                           null,                      /* icon */
                           Resource.ID_VARIABLESELECTION_TITLE2,      /* dialog caption */
                           Resource.ID_SELECTVARIABLES,      /* dialog header */
                           2,    /* requiredness */
                           2,    /* number of list boxes */
                           numVars,          /* number of variables */
                           ref oVarList              /* variable indexes*/)    /* ret: ret is set to false if user cancels */        
                           )
                        {
                            // Display options are reset before the new selection is stored, so
                            // settings tied to the old variable list do not carry over.
                            specifications.ResetDisplayOnVariableSelection();
                            specifications.FirstVariableString = oVarList as string;
                        }
                        // Returns whether or not the user accepted, so a cancel does not show the
                        // structure error.
                        return;
                    }
                }
            }
            // Reached only when no input structure could be obtained.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Handler for the two-list selection command. One dialog edits both lists at once, and the
        /// accepted lists decide which correlation mode the specifications are in.
        /// </summary>
        public void Parameters_event_SelectSecondVariables(object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                AlreRen.DataMinerNodes.ViewModel.InDBCorrelationsSpecs specifications = (AlreRen.DataMinerNodes.ViewModel.InDBCorrelationsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)(e)).Parameters;
                bool inputTableDisconnected = false;
                global::STATISTICA.InputSpreadsheet pInputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputTableDisconnected);
                if (pInputSS != null)
                {
                    int numVars = pInputSS.NumberOfVariables;
                    // Both lists are seeded from the current strings, and the dialog updates them
                    // in place.
                    object oVarListRow = specifications.FirstVariableString;
                    object oVarListCol = specifications.SecondVariableString;
                    IntPtr handle = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;
                    bool accepted;
                    // After an error message, the dialog reopens for as long as the user accepts
                    // with exactly one variable in the first list and none in the second. Example:
                    // first list with one variable and an empty second list, accepted, gives the
                    // message and the dialog again. One variable in the first list and two in the
                    // second ends the loop.
                    while ((accepted = DataMinerHelper.VarSelDialog2(
                       ThisNodePtr,           /* ThisNodePtr*/
                       1,                              /* ninput */
                       (int)handle,     /* hwndParentWindow */
                       FLAGFOR_VARIABLE_DIALOG,          /* flags */
                       true,                 /* ShowVarnames */
                       null,                      /* icon */
                       Resource.ID_TWOVARIABLELISTSELECTION_TITLE,      /* dialog caption */
                       Resource.ID_FIRSTVARIABLE_LIST,     /* first list boxheader */
                       2,        /* first list boxrequiredness */
                       1,        /* first list boxnumber of columns */
                       numVars,           /* first list boxnumber of variables */
                       ref oVarListRow,             /* first list variable indexes*/
                       Resource.ID_SECONDVARIABLE_LIST_OPTIONAL, /* second list box header */
                       2,       /* second list box requiredness */
                       0,        /* second list box number of columns */
                       numVars,           /* second list box number of variables */
                       ref oVarListCol            /* second list variable indexes */))

                    && NumberOfVariablesSpecifiedBy(oVarListRow) == 1 && NumberOfVariablesSpecifiedBy(oVarListCol) < 1)
                        ModelBase.ShowErrorMessage(ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                    // A cancel leaves every specification unchanged.
                    if (!accepted)
                        return;
                    // The flags come from the counts in the accepted strings. A non-empty first
                    // list sets the one-list flag and a non-empty second list sets the two-list
                    // flag, so both can be true at once.
                    if (NumberOfVariablesSpecifiedBy(oVarListRow) > 0)
                        specifications.IsOneListCorrelation = true;
                    else
                        specifications.IsOneListCorrelation = false;
                    // Display and subset selections are reset before the strings are written, so
                    // they are rebuilt against the new lists.
                    specifications.ResetDisplayOnVariableSelection();
                    specifications.ResetSubsetVariableSelections();
                    specifications.FirstVariableString = oVarListRow as string;
                    // Clears the two-list flag only when it is currently set, which leaves it
                    // false either way when the second list is empty.
                    if (NumberOfVariablesSpecifiedBy(oVarListCol) > 0)
                        specifications.IsTwoListsCorrelation = true;
                    else if (specifications.IsTwoListsCorrelation)
                        specifications.IsTwoListsCorrelation = false;
                    specifications.SecondVariableString = oVarListCol as string;
                    return;
                }
            }
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Turns a square r matrix into r/p pairs. Below every original case it inserts one row
        /// holding 'p=' text for each cell, marks both cells of significant pairs, and draws a
        /// bottom border under each pair. pValues must be indexed [case − 1, variable − 1] in the
        /// sheet's original layout.
        /// </summary>
        public void InsertpValuesAndHighlightRows(global::STATISTICA.Spreadsheet CorresSS, double[,] pValues)
        {
            // Returns without change when either argument is null, or when the array's row count
            // differs from the case count and its column count also differs from the variable
            // count.
            if (CorresSS == null || pValues == null || ((pValues.GetUpperBound(0) + 1 != CorresSS.NumberOfCases) && (pValues.GetUpperBound(1) + 1 != CorresSS.NumberOfVariables)))
                return;
            string pValueFormat = "0.0000";
            int pNumberOfCases = CorresSS.NumberOfCases;
            // Counts the rows inserted so far: original case i sits at row i + numAdd before its p
            // row is added. Example: with 3 cases, the r rows end at 1, 3 and 5 and the p rows at
            // 2, 4 and 6.
            int numAdd = 0;
            if (!(CorresSS.get_DisplayAttribute(global::STATISTICA.SpreadsheetDisplayType.SPREADSHEET_VARIABLES)))
                CorresSS.set_DisplayAttribute(global::STATISTICA.SpreadsheetDisplayType.SPREADSHEET_VARIABLES, true);
            #region Adding Extra Label Cases and Inserting p values
            for (int i = 1; i < pNumberOfCases + 1; i++)
            {
                // The case name is read before the insert, so it still belongs to the r row. It is
                // compared with each variable name to find the diagonal.
                string l = CorresSS.get_CaseName(i + numAdd);
                // After the increment, the code treats row i + numAdd as the new p row and the row
                // above it as the r row.
                CorresSS.AddCases(i + numAdd, 1);
                numAdd++;
                // The p row gets a blank case name so it reads as a continuation of the r row
                // above.
                CorresSS.set_CaseName(i + numAdd, " ");
                // When means and standard deviations are included they occupy the first two
                // variables, so p values start at variable 3. FormatCorrelationsSummary uses the
                // same offset when it fills pValues.
                int startCell = 1;
                if (Parameters.Specifications.CheckToIncludeMeansAndSDInSquareMatrices)
                    startCell = 3;
                for (int j = startCell; j < CorresSS.NumberOfVariables + 1; j++)
                {
                    // A one-cell range in column/row notation. Example: 'C4R6:C4R6' is variable 4
                    // of row 6.
                    string rangeToJustify = "C" + j + "R" + (i + numAdd) + ":" + "C" + j + "R" + (i + numAdd);
                    CorresSS.get_Range(rangeToJustify).HorizontalAlignment = 1;
                    // A cell whose variable name equals the row's case name is the diagonal, a
                    // variable paired with itself, and gets 'p=---' instead of a number.
                    if (l != CorresSS[j])
                    {
                        // Example: a p value of 0.012345 is written as 'p=0.0123'.
                        string formatToSprintf = "p={0:" + pValueFormat + "}";
                        CorresSS.set_Value(i + numAdd, j, String.Format(formatToSprintf, pValues[i - 1, j - 1]));
                        // A significant pair is marked in both the r cell above and the p cell. A
                        // NaN p value never compares below the threshold, so it is never marked.
                        if (pValues[i - 1, j - 1] < ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting)
                        {
                            CorresSS.get_CellsRange(i + numAdd - 1, j, i + numAdd - 1, j).AddToMarked();
                            CorresSS.get_CellsRange(i + numAdd, j, i + numAdd, j).AddToMarked();
                        }
                    }
                    else
                    {
                        CorresSS.set_Value(i + numAdd, j, "p=---");
                    }
                }
                // The border goes on the case header of the p row and on all its cells, so a
                // single black line closes off each r/p pair.
                CorresSS.get_CaseHeaderEx(i + numAdd, i + numAdd, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                CorresSS.get_CaseHeaderEx(i + numAdd, i + numAdd, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
                string rangeToAddBottomBorder = "C1R" + (i + numAdd) + ":" + "C" + CorresSS.NumberOfVariables + "R" + (i + numAdd);
                CorresSS.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                CorresSS.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            }
            #endregion
        }

        /// <summary>
        /// Puts mean and standard-deviation columns in front of the partial-correlation sheet.
        /// CorrMatrixStats must hold one variable per first-list variable and four trailing rows of
        /// statistics. Both sheets passed in are changed in place.
        /// </summary>
        public void MergeMeansAndStdDevColumns(global::STATISTICA.Spreadsheet CorrMatrixStats, global::STATISTICA.Spreadsheet ssPartials)
        {
            // Runs only when the statistics sheet has as many variables as the partial sheet has
            // cases. Otherwise neither sheet is touched.
            if (CorrMatrixStats.NumberOfVariables == ssPartials.NumberOfCases)
            {
                string pValueFormat = "0.000000";
                // Transposing turns the four statistic rows into four columns, one row per
                // variable, aligned with the partial sheet's rows.
                CorrMatrixStats.TransposeFile(false);
                // Deletes the last two of those four columns and keeps the first two, which the
                // detailed table labels mean and standard deviation.
                CorrMatrixStats.DeleteVariables(CorrMatrixStats.NumberOfVariables - 1, CorrMatrixStats.NumberOfVariables);
                // The merged columns are appended on the right of ssPartials, and the move brings
                // the last two to the front. Example with p = 3: 3 partial columns plus 2 merged
                // make 5, and columns 4 and 5 move to positions 1 and 2.
                ssPartials.MergeVariables(CorrMatrixStats, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ssPartials.MoveVariables(ssPartials.NumberOfVariables - 1, ssPartials.NumberOfVariables, 0);
                ssPartials.get_Variable(1).NumberFormat = pValueFormat;
                ssPartials.get_Variable(2).NumberFormat = pValueFormat;
            }
        }
        /// <summary>
        /// Computes a p value for every off-diagonal cell of the summary sheet. It then either
        /// interleaves p rows, when r, p and N are to be shown, or only marks significant r cells.
        /// NCases is the case count used for the degrees of freedom.
        /// </summary>
        public void FormatCorrelationsSummary(global::STATISTICA.Spreadsheet SummaryCorresSS, double NCases)
        {
            string pValueFormat = "0.0000";
            int rowCases = SummaryCorresSS.NumberOfCases;
            // Sized to the whole sheet. Cells left of the start column stay zero but are never
            // read, because both consumers start at the same column offset.
            double[,] pVal = new double[SummaryCorresSS.NumberOfCases, SummaryCorresSS.NumberOfVariables];
            double t = 0;
            for (int i = 0; i < SummaryCorresSS.NumberOfCases; ++i)
            {
                int t_startCase1 = 0;
                if (Parameters.Specifications.CheckToIncludeMeansAndSDInSquareMatrices)
                    t_startCase1 = 2;
                for (int j = t_startCase1; j < SummaryCorresSS.NumberOfVariables; ++j)
                {
                    if (SummaryCorresSS.get_CaseName(i + 1) != SummaryCorresSS[j + 1])
                    {
                        // t = √df · r / √(1 − r²), with df = NCases − SecondVariablesCount − 2.
                        // Example: NCases 30, no second list and r 0.5 give df 28 and t ≈ 5.29 ·
                        // 0.5 / 0.866 ≈ 3.06.
                        t = Math.Sqrt(NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2) * SummaryCorresSS.get_Value(i + 1, j + 1) / Math.Sqrt(1 - Math.Pow(SummaryCorresSS.get_Value(i + 1, j + 1), 2));
                        // Two-sided p value from |t| with the same df. On the diagonal, where case
                        // and variable names match, the value is NaN instead.
                        pVal[i, j] = 2 * (1 - IStudent(Math.Abs(t), ((NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2))));
                    }
                    else
                        pVal[i, j] = Double.NaN;
                    // With r/p/N display, each r cell gets the four-decimal format before the p
                    // rows are inserted.
                    if (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).Display_r_p_N)
                    {
                        string rangeToJustify = "C" + (j + 1) + "R" + (i + 1) + ":" + "C" + (j + 1) + "R" + (i + 1);
                        SummaryCorresSS.get_Range(rangeToJustify).NumberFormat = pValueFormat;
                    }
                }
            }
            // On the highlighting-only branch, r cells whose p value is below the threshold are
            // marked. The loop uses 1-based sheet indexes, hence the −1 when reading pVal.
            if (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).Display_r_p_N)
                InsertpValuesAndHighlightRows(SummaryCorresSS, pVal);
            else
            {
                global::STATISTICA.SpreadsheetDisplayType displayVars = global::STATISTICA.SpreadsheetDisplayType.SPREADSHEET_VARIABLES;
                SummaryCorresSS.set_DisplayAttribute(displayVars, true);
                for (int i = 1; i < rowCases + 1; ++i)
                {
                    int startVar = 1;
                    if (Parameters.Specifications.CheckToIncludeMeansAndSDInSquareMatrices)
                        startVar = 3;
                    for (int j = startVar; j < SummaryCorresSS.NumberOfVariables + 1; ++j)
                    {
                        if (pVal[i - 1, j - 1] < ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting)
                        {
                            SummaryCorresSS.get_CellsRange(i, j, i, j).AddToMarked();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new long-form sheet with two rows per variable pair. The first row names X and
        /// holds its mean and SD. The second names Y and holds its mean and SD plus r, r², t, p, N
        /// and both regression lines. The summary sheet is read but not changed.
        /// </summary>
        public global::STATISTICA.Spreadsheet FormatCorrelationsSummaryDetailed(global::STATISTICA.Spreadsheet SummaryCorresSS, double NCases)
        {
            string pValueFormat = "0.000000";
            int RmatRows = SummaryCorresSS.NumberOfCases;
            double t = 0;
            double b;
            global::STATISTICA.Spreadsheet detailResult = new global::STATISTICA.Spreadsheet();
            // Two rows per pair: FirstVariablesCount × SecondVariablesCount pairs in two-list
            // mode, FirstVariablesCount squared otherwise. Example: 2 and 3 variables give 12
            // rows, and 3 variables in one list give 18 rows.
            int ssRows = (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation) ? (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount * ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount) * 2 : (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount * ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount) * 2;
            int ssVariables = 11;
            // Column 7 holds N, so it keeps its default number format. Every other column shows
            // six decimals.
            int Ncol = 7;
            detailResult.SetSize(ssRows, ssVariables);
            global::STATISTICA.SpreadsheetDisplayType displayVars = global::STATISTICA.SpreadsheetDisplayType.SPREADSHEET_VARIABLES;
            detailResult.set_DisplayAttribute(displayVars, true);
            for (int i = 1; i < detailResult.NumberOfVariables + 1; ++i)
            {
                if (i != Ncol)
                    detailResult.get_Variable(i).NumberFormat = pValueFormat;
            }
            detailResult.get_Variable(1).ColumnName = Resource.INDBDESCRIPTIVES_MEAN;
            detailResult.get_Variable(2).ColumnName = Resource.INDBDESCRIPTIVES_STDEV;
            detailResult.get_Variable(3).ColumnName = "r(X,Y)";
            detailResult.get_Variable(4).ColumnName = "r²";
            detailResult.get_Variable(5).ColumnName = "t";
            detailResult.get_Variable(6).ColumnName = "p";
            detailResult.get_Variable(7).ColumnName = "N";
            detailResult.get_Variable(8).ColumnName = Resource.INDBCORRESCONSTANT + Environment.NewLine + "dep: Y";
            detailResult.get_Variable(9).ColumnName = Resource.INDBCORRESSLOPE + Environment.NewLine + "dep: Y";
            detailResult.get_Variable(10).ColumnName = Resource.INDBCORRESCONSTANT + Environment.NewLine + "dep: X";
            detailResult.get_Variable(11).ColumnName = Resource.INDBCORRESSLOPE + Environment.NewLine + "dep: X";
            int detailRow = 1;
            // rN summary rows are paired with rV correlation columns. In two-list mode the last
            // SecondVariablesCount cases and the first FirstVariablesCount correlation columns are
            // left out. Otherwise every row is paired with every column. The extra 2 skips the
            // mean and SD columns. Example: p 2, q 3 and a summary of 5 cases by 7 variables give
            // rN 2, rV 3, 6 pairs and 12 rows.
            int rN = (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation) ? SummaryCorresSS.NumberOfCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount : SummaryCorresSS.NumberOfCases;
            int rV = SummaryCorresSS.NumberOfVariables - (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation ? ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount + 2 : 2);
            for (int i = 1; i < rN + 1; ++i)
            {
                for (int j = 1; j < rV + 1; ++j)
                {
                    // X row: the case name, plus its mean and SD from summary columns 1 and 2.
                    detailResult.set_CaseName(detailRow, SummaryCorresSS.get_CaseName(i));
                    double valM1 = SummaryCorresSS.get_Value(i, 1);
                    double valV1 = SummaryCorresSS.get_Value(i, 2);
                    detailResult.set_Value(detailRow, 1, valM1);
                    detailResult.set_Value(detailRow, 2, valV1);
                    detailRow++;
                    double valM2, valV2;
                    // cInd is the summary row of the Y variable, and jj is its correlation column,
                    // offset by the two statistic columns. In one-list mode Y is variable j
                    // itself.
                    int cInd = (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation) ? j + ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount : j;
                    int jj = (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation) ? j + ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount + 2 : j + 2;
                    detailResult.set_CaseName(detailRow, SummaryCorresSS.get_Variable(jj).ColumnName);
                    valM2 = SummaryCorresSS.get_Value(cInd, 1);
                    valV2 = SummaryCorresSS.get_Value(cInd, 2);
                    detailResult.set_Value(detailRow, 1, valM2);
                    detailResult.set_Value(detailRow, 2, valV2);
                    // r is read from Y's row in X's correlation column (2 + i), the mirrored
                    // position of the pair (X, Y).
                    double r = SummaryCorresSS.get_Value(cInd, 2 + i);
                    detailResult.set_Value(detailRow, 3, r);
                    detailResult.set_Value(detailRow, 4, r * r);
                    // Diagonal pairs, with the same name, get no t or p: those two cells of the Y
                    // row stay empty, while r, r², N and the regression values are still written.
                    if ((SummaryCorresSS.get_CaseName(i) != SummaryCorresSS[jj]))
                    {
                        t = Math.Sqrt(NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2) * r / Math.Sqrt(1 - Math.Pow(r, 2));
                        b = 2 * (1 - IStudent(Math.Abs(t), ((NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2))));
                        // A significant pair marks both of its rows across all columns.
                        if (b < ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting)
                        {
                            detailResult.get_CellsRange(detailRow - 1, 1, detailRow, detailResult.NumberOfVariables).AddToMarked();
                        }
                    }
                    else { b = Double.NaN; }
                    if (!Double.IsNaN(b))
                    {
                        detailResult.set_Value(detailRow, 5, t);
                        detailResult.set_Value(detailRow, 6, b);
                    }
                    // N is written for every pair, the diagonal included.
                    detailResult.set_Value(detailRow, 7, NCases);
                    // Regression lines from r, the means and the SDs. The slope of Y on X is
                    // r·SD(Y)/SD(X) with intercept mean(Y) − slope·mean(X), and X on Y mirrors it.
                    // Example: r 0.5, X mean 10 and SD 2, Y mean 20 and SD 4 give Y on X slope 1
                    // and intercept 10, and X on Y slope 0.25 and intercept 5.
                    double b_y = r * valV2 / valV1;
                    double a_y = valM2 - (b_y * valM1);
                    double b_x = r * valV1 / valV2;
                    double a_x = valM1 - (b_x * valM2);
                    detailResult.set_Value(detailRow, 8, a_y);
                    detailResult.set_Value(detailRow, 9, b_y);
                    detailResult.set_Value(detailRow, 10, a_x);
                    detailResult.set_Value(detailRow, 11, b_x);
                    // The bottom border goes under the Y row only, so each two-row pair reads as
                    // one block.
                    detailResult.get_CaseHeaderEx(detailRow, detailRow, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                    detailResult.get_CaseHeaderEx(detailRow, detailRow, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
                    string rangeToAddBottomBorder = "C1R" + detailRow + ":" + "C" + detailResult.NumberOfVariables + "R" + detailRow;
                    detailResult.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                    detailResult.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
                    detailRow++;//two rows to detail this specific element
                }
            }
            // A right border on column 2, across its header and all ssRows rows, separates the
            // descriptive columns from the statistics.
            detailResult.get_VariableHeaderEx(2, 2, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderRight).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
            detailResult.get_VariableHeaderEx(2, 2, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderRight).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            string rangeToAddRightBorder = "C2R1:C2R" + ssRows;
            detailResult.get_Range(rangeToAddRightBorder).get_Border(global::STATISTICA.BorderPart.BorderRight).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
            detailResult.get_Range(rangeToAddRightBorder).get_Border(global::STATISTICA.BorderPart.BorderRight).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            // The header joins three resource strings, the middle one formatted with the
            // highlighting threshold.
            detailResult.Header.Value = (Resource.INDBCORRELATIONS + Environment.NewLine +
                                        String.Format(Resource.INDBCORRESMARKEDARESIGNIFICANTATP, ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting.ToString()) + Environment.NewLine +
                                        Resource.INDBCORRELATIONSCASEWISEMDDELETION);
            detailResult.InfoBox.Value = (Resource.INDBCORRESDETAILEDSUMMARYVARINFOBOX);
            detailResult.InfoBox.VerticalAlignment = 1;
            // Widths and heights are fitted after every value is written, so the fit reflects the
            // final content.
            detailResult.AutoFitVariables(true, true, false);
            detailResult.AutoFitCase();
            detailResult.EntireRange.AutoFit();
            return detailResult;
        }
        /// <summary>
        /// Detailed long-form table for partial correlations. It reads the statistic rows and the
        /// case count from the tail of the full matrix sheet and merges mean and SD columns into
        /// PartialCorresSS, which changes the caller's sheet. It then writes two rows per pair of
        /// first-list variables, with a df column and without regression columns.
        /// </summary>
        public global::STATISTICA.Spreadsheet FormatPartialCorrelationsDetailed(global::STATISTICA.Spreadsheet PartialCorresSS, global::STATISTICA.Spreadsheet CorrMatrixSS)
        {
            string pValueFormat = "0.000000";
            int RmatRows = CorrMatrixSS.NumberOfCases;
            double t = 0;
            double pVal = 0;
            // Subset of the first FirstVariablesCount variables over the last four cases of the
            // matrix sheet, which are the statistic rows MergeMeansAndStdDevColumns expects.
            global::STATISTICA.Spreadsheet CorrMatrixStats = (CorrMatrixSS.get_SubsetEx2("1-" + ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount, false, false, "", (CorrMatrixSS.NumberOfCases - 3) + ":" + CorrMatrixSS.NumberOfCases, "", "", true)) as global::STATISTICA.Spreadsheet;
            // N is taken from the first variable of the second-to-last case.
            double NCases = CorrMatrixSS.get_Value(CorrMatrixSS.NumberOfCases - 1, 1);
            // df = N − 2 − SecondVariablesCount, written for every pair, the diagonal included.
            // Example: N 50 with 2 controlled variables gives df 46.
            double pValDF = NCases - 2 - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount;
            global::STATISTICA.Spreadsheet detailResult = new global::STATISTICA.Spreadsheet();
            // Two rows per ordered pair of first-list variables, the diagonal included. Example: 3
            // variables give 18 rows.
            int ssRows = (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount * ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount) * 2;
            int ssVariables = 8;
            int Ncol = 8;
            // The df and N columns keep the default number format.
            int dfCol = 6;
            detailResult.SetSize(ssRows, ssVariables);
            global::STATISTICA.SpreadsheetDisplayType displayVars = global::STATISTICA.SpreadsheetDisplayType.SPREADSHEET_VARIABLES;
            detailResult.set_DisplayAttribute(displayVars, true);
            for (int i = 1; i < detailResult.NumberOfVariables + 1; ++i)
            {
                if (i != Ncol && i != dfCol)
                    detailResult.get_Variable(i).NumberFormat = pValueFormat;
            }
            detailResult.get_Variable(1).ColumnName = Resource.INDBDESCRIPTIVES_MEAN;
            detailResult.get_Variable(2).ColumnName = Resource.INDBDESCRIPTIVES_STDEV;
            detailResult.get_Variable(3).ColumnName = "r(X,Y)";
            detailResult.get_Variable(4).ColumnName = "r²";
            detailResult.get_Variable(5).ColumnName = "t";
            detailResult.get_Variable(6).ColumnName = "df";
            detailResult.get_Variable(7).ColumnName = "p";
            detailResult.get_Variable(8).ColumnName = "N";
            // After this call PartialCorresSS has mean and SD in columns 1 and 2. That is why
            // correlations are read from column 2 + i and rV leaves out two columns.
            MergeMeansAndStdDevColumns(CorrMatrixStats, PartialCorresSS);
            int detailRow = 1;
            // rV counts the correlation columns: all variables except the two merged ones.
            int rV = PartialCorresSS.NumberOfVariables - 2;
            for (int i = 1; i < PartialCorresSS.NumberOfCases + 1; ++i)
            {
                for (int j = 1; j < rV + 1; ++j)
                {
                    detailResult.set_CaseName(detailRow, PartialCorresSS.get_CaseName(i));
                    double valM1 = PartialCorresSS.get_Value(i, 1);
                    double valV1 = PartialCorresSS.get_Value(i, 2);
                    detailResult.set_Value(detailRow, 1, valM1);
                    detailResult.set_Value(detailRow, 2, valV1);
                    detailRow++;
                    double valM2, valV2;
                    // PartialCorresSS is square over the first list, so both Y's row and its
                    // correlation column, offset by 2, follow from j alone.
                    int cInd = j;
                    int jj = j + 2;
                    detailResult.set_CaseName(detailRow, PartialCorresSS.get_Variable(jj).ColumnName);
                    valM2 = PartialCorresSS.get_Value(cInd, 1);
                    valV2 = PartialCorresSS.get_Value(cInd, 2);
                    detailResult.set_Value(detailRow, 1, valM2);
                    detailResult.set_Value(detailRow, 2, valV2);
                    // r comes from Y's row in X's column, shifted past the two merged columns.
                    double r = PartialCorresSS.get_Value(cInd, 2 + i);
                    detailResult.set_Value(detailRow, 3, r);
                    detailResult.set_Value(detailRow, 4, r * r);
                    // Diagonal pairs get NaN and keep empty t and p cells. t uses the same df that
                    // goes into the df column.
                    if ((PartialCorresSS.get_CaseName(i) != PartialCorresSS[jj]))
                    {
                        t = Math.Sqrt(NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2) * r / Math.Sqrt(1 - Math.Pow(r, 2));
                        pVal = 2 * (1 - IStudent(Math.Abs(t), (NCases - ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount - 2)));
                        if (pVal < ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting)
                        {
                            detailResult.get_CellsRange(detailRow - 1, 1, detailRow, detailResult.NumberOfVariables).AddToMarked();
                        }
                    }
                    else { pVal = Double.NaN; }
                    if (!Double.IsNaN(pVal))
                    {
                        detailResult.set_Value(detailRow, 5, t);
                        detailResult.set_Value(detailRow, 7, pVal);
                    }
                    detailResult.set_Value(detailRow, 6, pValDF);
                    detailResult.set_Value(detailRow, 8, NCases);
                    detailResult.get_CaseHeaderEx(detailRow, detailRow, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                    detailResult.get_CaseHeaderEx(detailRow, detailRow, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
                    string rangeToAddBottomBorder = "C1R" + detailRow + ":" + "C" + detailResult.NumberOfVariables + "R" + detailRow;
                    detailResult.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
                    detailResult.get_Range(rangeToAddBottomBorder).get_Border(global::STATISTICA.BorderPart.BorderBottom).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
                    detailRow++;//two rows to detail this specific element
                }
            }
            detailResult.get_VariableHeaderEx(2, 2, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderRight).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
            detailResult.get_VariableHeaderEx(2, 2, 1, 1).get_Border(global::STATISTICA.BorderPart.BorderRight).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            string rangeToAddRightBorder = "C2R1:C2R" + ssRows;
            detailResult.get_Range(rangeToAddRightBorder).get_Border(global::STATISTICA.BorderPart.BorderRight).LinePattern = global::STATISTICA.LinePattern.LinePatternSingle;
            detailResult.get_Range(rangeToAddRightBorder).get_Border(global::STATISTICA.BorderPart.BorderRight).Color = System.Drawing.Color.FromArgb(0, 0, 0).ToArgb();
            detailResult.Header.Value = (Resource.INDBPARTIALCORRES + Environment.NewLine +
                                        String.Format(Resource.INDBCORRESMARKEDARESIGNIFICANTATP, ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).pValueForHighlighting.ToString()) + Environment.NewLine +
                                        Resource.INDBCORRELATIONSCASEWISEMDDELETION);
            detailResult.InfoBox.Value = (Resource.INDBCORRESDETAILEDSUMMARYVARINFOBOX);
            detailResult.InfoBox.VerticalAlignment = 1;
            detailResult.AutoFitVariables(true, true, false);
            detailResult.AutoFitCase();
            detailResult.EntireRange.AutoFit();
            if (CorrMatrixStats != null)
            {
                CorrMatrixStats = null;
            }
            return detailResult;
        }
        /// <summary>
        /// Returns a new sheet in which each correlation in the square block of the matrix sheet is
        /// scaled to a covariance, using the standard deviations from the sheet's trailing
        /// statistic rows.
        /// </summary>
        public global::STATISTICA.Spreadsheet ComputeCovariances(global::STATISTICA.Spreadsheet CorrMatrixSS)
        {
            // Works on the sheet that get_SubsetEx2 returns for '*' as the variable list, so the
            // deletes and writes below target that returned sheet.
            global::STATISTICA.Spreadsheet correlationsFT = ((
                (global::STATISTICA._Spreadsheet)CorrMatrixSS
                ).get_SubsetEx2("*", false, true, "", "", "", "", true)) as global::STATISTICA.Spreadsheet;
            // Standard deviations: one row, case NumberOfCases − 2, over the first
            // FirstVariablesCount variables.
            global::STATISTICA.Spreadsheet stdevs = ((
                (global::STATISTICA._Spreadsheet)correlationsFT
                ).get_SubsetEx2("1-" + ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount, false, false, "", (correlationsFT.NumberOfCases - 2) + ":" + (correlationsFT.NumberOfCases - 2), "", "", true)) as global::STATISTICA.Spreadsheet;
            // Removes the last four cases so that only correlation rows remain.
            correlationsFT.DeleteCases(correlationsFT.NumberOfCases - 3, correlationsFT.NumberOfCases);
            // Values are converted only when the remaining block is square and as wide as the SD
            // row. Otherwise the sheet is returned unconverted, but it still gets the covariance
            // header.
            if (correlationsFT.NumberOfVariables == stdevs.NumberOfVariables && correlationsFT.NumberOfVariables == correlationsFT.NumberOfCases)
            {
                for (int i = 0; i < correlationsFT.NumberOfVariables; ++i)
                {
                    for (int j = 0; j < correlationsFT.NumberOfVariables; ++j)
                    {
                        double cor = correlationsFT.get_Value(i + 1, j + 1);
                        double xDev = stdevs.get_Value(1, i + 1);
                        double yDev = stdevs.get_Value(1, j + 1);
                        // cov(i,j) = r(i,j)·SD(i)·SD(j). Example: r 0.5 with SDs 2 and 4 gives 2 ×
                        // 0.5 × 4 = 4. On the diagonal, r 1 with SD 2 gives the variance 4.
                        double covV = correlationsFT.get_Value(i + 1, j + 1) * xDev * yDev;
                        correlationsFT.set_Value(i + 1, j + 1, covV);
                    }
                }
            }
            // The header depends only on the list mode, not on whether values were converted.
            correlationsFT.Header.Value = ((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation ? Resource.INDBPARTIALCOVARIANCES : Resource.INDBCOVARIANCES;
            if (stdevs != null)
            {
                stdevs = null;
            }
            return correlationsFT;
        }

        /// <summary>
        /// Partial correlations among the first list with the second list held constant, from the
        /// square block of the matrix sheet: S = R11 - R12·R22⁻¹·R21 and r(i,j) = S(i,j) / √(S(i,i)·S(j,j)).
        /// The result has one case and one variable per first-list variable.
        /// </summary>
        public global::STATISTICA.Spreadsheet ComputePartialCorrelations(global::STATISTICA.Spreadsheet CorrMatrixSS)
        {
            // p counts first-list variables, which form rows and columns 1..p. q counts
            // second-list variables in rows and columns p+1..p+q. With q zero the arrays are empty
            // and sum stays 0, so the result is the first-list correlations divided by
            // √(r(i,i)·r(j,j)).
            int p = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariablesCount;
            int q = ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).SecondVariablesCount;
            // R22 is inverted by Gauss-Jordan elimination with partial pivoting.
            double[,] a = new double[q, 2 * q];
            // Builds the augmented matrix [R22 | I], q rows by 2q columns. Sheet indexes are
            // 1-based, hence the +1.
            for (int i = 0; i < q; ++i)
            {
                for (int j = 0; j < q; ++j)
                    a[i, j] = CorrMatrixSS.get_Value(p + i + 1, p + j + 1);
                a[i, q + i] = 1;
            }
            for (int c = 0; c < q; ++c)
            {
                // The pivot is the row at or below c with the largest absolute value in column c.
                // That row is swapped into place before scaling.
                int pivot = c;
                for (int i = c + 1; i < q; ++i)
                    if (Math.Abs(a[i, c]) > Math.Abs(a[pivot, c]))
                        pivot = i;
                for (int j = 0; j < 2 * q; ++j)
                {
                    double tmp = a[c, j]; a[c, j] = a[pivot, j]; a[pivot, j] = tmp;
                }
                // A zero pivot, from a singular R22, makes the double division yield infinities or
                // NaN rather than an exception, and those values flow into the partial results.
                double d = a[c, c];
                for (int j = 0; j < 2 * q; ++j)
                    a[c, j] /= d;
                // Eliminates column c from every other row, above and below. After the last
                // column, the right half of a holds R22⁻¹.
                for (int i = 0; i < q; ++i)
                {
                    if (i == c) continue;
                    double f = a[i, c];
                    for (int j = 0; j < 2 * q; ++j)
                        a[i, j] -= f * a[c, j];
                }
            }
            double[,] s = new double[p, p];
            for (int i = 0; i < p; ++i)
            {
                for (int j = 0; j < p; ++j)
                {
                    double sum = 0;
                    // sum = Σk Σl R12(i,k)·R22⁻¹(k,l)·R21(l,j), read straight from the sheet on
                    // each pass. Example with p 2 and q 1: r(1,2) 0.6, r(1,z) 0.5 and r(2,z) 0.5
                    // give s(1,2) 0.35 and s(1,1) = s(2,2) = 0.75, so the partial is 0.35 / 0.75 ≈
                    // 0.467.
                    for (int k = 0; k < q; ++k)
                        for (int l = 0; l < q; ++l)
                            sum += CorrMatrixSS.get_Value(i + 1, p + k + 1) * a[k, q + l] * CorrMatrixSS.get_Value(p + l + 1, j + 1);
                    s[i, j] = CorrMatrixSS.get_Value(i + 1, j + 1) - sum;
                }
            }
            // The result is a new sheet; CorrMatrixSS is only read.
            global::STATISTICA.Spreadsheet partials = new global::STATISTICA.Spreadsheet();
            partials.SetSize(p, p);
            for (int i = 0; i < p; ++i)
            {
                partials.set_CaseName(i + 1, CorrMatrixSS.get_CaseName(i + 1));
                // Variable names are copied through the sheet indexer, which the formatters
                // compare with case names to find the diagonal.
                partials[i + 1] = CorrMatrixSS[i + 1];
                partials.get_Variable(i + 1).NumberFormat = "0.000000";
                for (int j = 0; j < p; ++j)
                    partials.set_Value(i + 1, j + 1, s[i, j] / Math.Sqrt(s[i, i] * s[j, j]));
            }
            partials.Header.Value = Resource.INDBPARTIALCORRELATIONMATRIX;
            return partials;
        }

        /// <summary>
        /// Checks that no selected variable in either list is text or date/time, using their
        /// indexes in input 1. InDBSupportFunctions does the checking itself.
        /// </summary>
        private void CheckForTextorDateTimeVariables()
        {
            if (DataMinerHelper != null && ThisNodePtr != null && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) && (Parameters != null))
            {
                bool inputTableDisconnected = false;
                global::STATISTICA.InputSpreadsheet pInputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputTableDisconnected);
                if (pInputSS != null)
                {
                    // Both lists are joined with a space, so one conversion yields every selected
                    // index.
                    int[] selVars = this.VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.SecondVariableString);
                    InDBSupportFunctions.ErrorOnTextorDateTimeVariables(pInputSS, selVars);
                    return;
                }
            }
            // When the structure is unavailable, only a message is shown and the caller continues.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Opens the node's settings dialog on a copy of the parameters. Parameters and both out
        /// flags change only when the dialog returns true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // With no current parameters, the dialog starts from a new default view model.
            AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices Temp = new AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices();
            if (Parameters != null)
                Temp = (AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices)Parameters.CreateCopy();
            Temp.WireCommands(this);
            AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.CorrelationMatrices.Module wnd;
            wnd = new AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.CorrelationMatrices.Module();
            wnd.DataContext = Temp;
            // A null or false result discards the edited copy.
            bool? result = wnd.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                Parameters = (AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatrices)wnd.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Runs the analysis for one input. It validates the input, executes the correlation
        /// queries once, and builds each requested results document plus at most one downstream
        /// output. Each GenerateDownstreamDoc call is guarded by a different OutputDocumentType
        /// value, so ppOutputData is set at most once, and it stays null when no output type
        /// applies.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, Object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // A non-array input ends the run with no output. A one-dimensional array's type has
            // System.Array as its base type, so it passes this check.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            global::STATISTICA.InputDescriptor inpDesc = null;
            // Only a single input descriptor is processed. Other lengths return with ppOutputData
            // null.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // The descriptor at the array's lower bound is cloned, and the queries use the
                // clone.
                inpDesc = ((global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0))).Clone();
                global::STATISTICA.Spreadsheet correlations = null;
                global::STATISTICA.Spreadsheet correlationsFT = null;
                global::STATISTICA.Spreadsheet summaryCorrelations = null;
                global::STATISTICA.Spreadsheet summaryCorrelationsFT = null;
                global::STATISTICA.Spreadsheet patialCorrelations = null;
                global::STATISTICA.Spreadsheet patialCorrelationsFT = null;
                global::STATISTICA.Spreadsheet covariances = null;
                // An empty first list is a hard error, reported to the host as a COM failure.
                if (string.IsNullOrEmpty(Parameters.Specifications.FirstVariableString))
                {
                    throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED,
                        ComExceptionCodes.E_FAIL);
                }
                // Runs before any query, so unsuitable variable types are reported first.
                CheckForTextorDateTimeVariables();
                // Queries run only when some results document or an output document type is
                // requested.
                if (Parameters.Specifications.SummaryCorrelations ||
                    Parameters.Specifications.CorrelationMatrix ||
                    Parameters.Specifications.Covariances ||
                    Parameters.Specifications.PartialCorrelations ||
                    Parameters.Specifications.PartialCorrelationsMatrix ||
                    Parameters.Specifications.PartialCovariances ||
                    Parameters.OutputDocumentType != AlreRen.DataMinerNodes.ViewModel.InDBCorrelationMatricesOutputDocumentTypes.scNone)
                {
                    ICorrelationMatrixQuery newQuery = new CorrelationMatrixQuery().CreateClass(inpDesc, this) as ICorrelationMatrixQuery;

                    // With weighting on, the weighted case total after casewise deletion must be
                    // at least 3, or the run stops with an exception. Example: a total of 2.5
                    // throws and 3 passes.
                    if (Parameters.WeightVariable != null && Parameters.IsWeightOn)
                    {
                        global::STATISTICA.Spreadsheet sumOfWeights = inpDesc.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(newQuery.CasewiseDeletedSumofWts(), true, 0, Resource.INDBPROGRESSBARCALCULATINGVALIDCASES) as global::STATISTICA.Spreadsheet;
                        if (sumOfWeights != null)
                        {
                            if (sumOfWeights.get_Value(1, 1) < 3)
                            {
                                throw new Exception(Resource.INDBMULTIPLEREGRESSIONCASESERROR);
                            }
                            sumOfWeights = null;
                        }
                    }
                    // One query execution produces the combined sheet from which every output
                    // below is derived.
                    correlationsFT = AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBCorrelationsSupportFuncs.ExecuteCorrelationMatrixQueries(newQuery, inpDesc.get_InDBAnalyticsInfo().get_InDBQueryHelper());
                    // An output type that does not fit the list mode becomes none: plain matrix
                    // and covariances need one list, and partial outputs need two. This writes
                    // into Parameters, so the change persists after the run.
                    if ((Parameters.Specifications.IsTwoListsCorrelation &&
                        (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCorrelationMatrix ||
                        Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCovariances))
                        ||
                        (!Parameters.Specifications.IsTwoListsCorrelation &&
                        (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations ||
                        Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelationMatrix ||
                        Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCovariances)))
                        Parameters.OutputDocumentType = InDBCorrelationMatricesOutputDocumentTypes.scNone;
                    // Summary correlations are built when shown or when they are the downstream
                    // output. DN receives the case count used for df.
                    if (Parameters.Specifications.SummaryCorrelations || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scSummaryCorrelations)
                    {
                        double DN = 0;
                        summaryCorrelations = InDBCorrelationsSupportFuncs.SummaryCorrelationsFromSpreadsheetResults(correlationsFT, VariablesStringToArray(Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.SecondVariableString), Parameters.Specifications.CheckToIncludeMeansAndSDInSquareMatrices, out DN);
                        summaryCorrelations.Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryCorrelations;
                        summaryCorrelations.Header.Value = summaryCorrelations.Name + Environment.NewLine + summaryCorrelations.Header.Value;
                        summaryCorrelations.EntireRange.AutoFit();
                        // Without the detailed table, two-list mode deletes the first
                        // FirstVariablesCount variables and every case after the first
                        // FirstVariablesCount. With the detailed table the sheet is left whole,
                        // because the detailed formatter relies on its full layout.
                        if (Parameters.Specifications.IsTwoListsCorrelation && !Parameters.Specifications.Display_DetailedTable)
                        {
                            summaryCorrelations.DeleteVariables(1, Parameters.Specifications.FirstVariablesCount);
                            summaryCorrelations.DeleteCases(Parameters.Specifications.FirstVariablesCount + 1, summaryCorrelations.NumberOfCases);
                        }
                        // The detailed path builds a separate sheet, while the plain path formats
                        // summaryCorrelations in place.
                        if (Parameters.Specifications.Display_DetailedTable)
                        {
                            summaryCorrelationsFT = FormatCorrelationsSummaryDetailed(summaryCorrelations, DN);
                        }
                        else
                        {
                            FormatCorrelationsSummary(summaryCorrelations, DN);
                        }
                        if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scSummaryCorrelations)
                        {
                            ppOutputData = GenerateDownstreamDoc(((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).Display_DetailedTable ? summaryCorrelationsFT : summaryCorrelations);
                        }
                        if (Parameters.Specifications.SummaryCorrelations)
                        {
                            pResultsDocs.Add(((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).Display_DetailedTable ? summaryCorrelationsFT : summaryCorrelations);
                        }
                    }
                    // Matrix work runs for a one-list matrix or covariance request, or for any
                    // two-list partial request. Either way the correlation matrix is built first,
                    // because every later output reads it.
                    if (!Parameters.Specifications.IsTwoListsCorrelation && (Parameters.Specifications.CorrelationMatrix || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCorrelationMatrix ||
                        Parameters.Specifications.Covariances || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCovariances)
                        || Parameters.Specifications.IsTwoListsCorrelation && (Parameters.Specifications.PartialCorrelations || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations ||
                        Parameters.Specifications.PartialCorrelationsMatrix || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelationMatrix ||
                        Parameters.Specifications.PartialCovariances || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCovariances))
                    {
                        // Built from the combined sheet for the variables of both lists joined
                        // together.
                        correlations = InDBCorrelationsSupportFuncs.CorrelationMatrixFromSpreadsheetResults(correlationsFT, VariablesStringToArray(Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.SecondVariableString));
                        // Name and header are set together to one title chosen by list mode.
                        correlations.Header.Value = correlations.Name = (((AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications)Parameters.Specifications).IsTwoListsCorrelation) ? AlreRen.DataMinerNodes.Model.Support.Resource.INDBPARTIALCORRELATIONMATRIX : Resource.ID_CORRELATIONMATRIX;
                        correlations.EntireRange.AutoFit();
                        // In two-list mode this matrix sheet is the one shown and output for the
                        // partial correlation matrix option. Partial correlations are computed
                        // from it before any branch below needs them.
                        if (Parameters.Specifications.IsTwoListsCorrelation)
                        {
                            patialCorrelations = ComputePartialCorrelations(correlations);
                            if (Parameters.Specifications.PartialCorrelationsMatrix)
                            {
                                pResultsDocs.Add(correlations);
                            }
                            if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelationMatrix)
                            {
                                ppOutputData = GenerateDownstreamDoc(correlations);
                            }
                            // Covariances are computed once and then used for showing, for output,
                            // or for both.
                            if (Parameters.Specifications.PartialCovariances || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCovariances)
                            {
                                covariances = ComputeCovariances(correlations);
                                if (Parameters.Specifications.PartialCovariances)
                                {
                                    pResultsDocs.Add(covariances);
                                }
                                if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCovariances)
                                {
                                    ppOutputData = GenerateDownstreamDoc(covariances);
                                }
                            }
                            if (Parameters.Specifications.PartialCorrelations || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations)
                            {
                                // FormatPartialCorrelationsDetailed adds mean and SD columns to
                                // patialCorrelations in place, and on this path only the detailed
                                // sheet is shown or output.
                                if (Parameters.Specifications.Display_DetailedTable)
                                {
                                    patialCorrelationsFT = FormatPartialCorrelationsDetailed(patialCorrelations, correlations);
                                    if (Parameters.Specifications.PartialCorrelations)
                                    {
                                        pResultsDocs.Add(patialCorrelationsFT);
                                    }
                                    if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations)
                                    {
                                        ppOutputData = GenerateDownstreamDoc(patialCorrelationsFT);
                                    }
                                }
                                else
                                {
                                    if (Parameters.Specifications.PartialCorrelations)
                                    {
                                        pResultsDocs.Add(patialCorrelations);
                                    }
                                    if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations)
                                    {
                                        ppOutputData = GenerateDownstreamDoc(patialCorrelations);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Parameters.Specifications.CorrelationMatrix)
                            {
                                pResultsDocs.Add(correlations);
                            }
                            if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCorrelationMatrix)
                            {
                                ppOutputData = GenerateDownstreamDoc(correlations);
                            }
                            // In one-list mode, covariances come from the same correlation matrix
                            // sheet.
                            if (Parameters.Specifications.Covariances || Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCovariances)
                            {
                                covariances = ComputeCovariances(correlations);
                                if (Parameters.Specifications.Covariances)
                                {
                                    pResultsDocs.Add(covariances);
                                }
                                if (Parameters.OutputDocumentType == InDBCorrelationMatricesOutputDocumentTypes.scCovariances)
                                {
                                    ppOutputData = GenerateDownstreamDoc(covariances);
                                }
                            }
                        }
                    }
                }
                // Drops the method's own references to every intermediate sheet before returning.
                if (correlationsFT != null)
                {
                    correlationsFT = null;
                }
                if (correlations != null)
                {
                    correlations = null;
                }
                if (summaryCorrelations != null)
                {
                    summaryCorrelations = null;
                }
                if (summaryCorrelationsFT != null)
                {
                    summaryCorrelationsFT = null;
                }
                if (patialCorrelations != null)
                {
                    patialCorrelations = null;
                }
                if (patialCorrelationsFT != null)
                {
                    patialCorrelationsFT = null;
                }
                if (covariances != null)
                {
                    covariances = null;
                }
            }
        }
    }
}
