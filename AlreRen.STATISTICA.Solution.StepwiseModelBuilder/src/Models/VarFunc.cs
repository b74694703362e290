using STATISTICA;
using SolteNor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using STABasicStatistics;
using System.Linq;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using STAVGLZ;
using STAVGLM;
using STACoxPH;
using STASurvival;
using STABTrees;
using STARandomForest;
using STAGoodnessOfFit;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    /// <summary>
    /// Container for helper methods.
    /// </summary>
    public static partial class VarFunc
    {
        /// <summary>
        /// Returns the specified variable list as a macro string.
        /// </summary>
        /// <param name="wFlag">Determines if the macro string should contain variable names instead of numeric indexes.</param>
        /// <param name="Var">The variable indexes.</param>
        /// <param name="pTable">The input spreadsheet that contains the indexed columns.</param>
        /// <returns>The macro string</returns>
        public static string TableWriteVarList(VariableListTextFlag wFlag, int[] Var, InputSpreadsheet pTable)
        {
            int i;
            string tmp;
            bool bFlag;
            string sString = "";
            // A null list gives null rather than an empty string, so callers can tell "no list"
            // from an empty one.
            if (Var == null)
            {
                return null;
            }
            // if we don't have the table pointer, then we can only write in Numeric
            if (pTable == null)
            {
                wFlag = VariableListTextFlag.Numeric;
            }
            for (i = 0; i < Var.Length; i++)
            {
                if (wFlag == VariableListTextFlag.Text)
                {
                    tmp = pTable.get_VariableName(Var[i]);
                    tmp = pTable.StripFormatting(tmp);
                }
                else
                {
                    tmp = Var[i].ToString();
                }

                sString += tmp;
                bFlag = false;
                //get range of consecutive numbers
                while (i < Var.Length - 1 && Var[i + 1] == Var[i] + 1)
                {
                    i++;
                    bFlag = true;
                }
                if (bFlag)
                {
                    sString += "-";
                    if (wFlag == VariableListTextFlag.Text)
                    {
                        tmp = pTable.get_VariableName(Var[i]);
                        tmp = pTable.StripFormatting(tmp);
                    }
                    else
                    {
                        tmp = Var[i].ToString();
                    }
                    sString += tmp;
                }
                // Separators go only between entries, so the result has no trailing space.
                if (i < Var.Length - 1)
                {
                    sString += " ";
                }
            }
            return sString;
        }

        /// <summary>
        /// Returns the specified black-box variable names as a macro string.
        /// </summary>
        /// <param name="Var">Variable name to be converted.</param>
        /// <param name="pSpr">The input spreadsheet that contains the specified variable.</param>
        /// <returns>The macro string.</returns>
        public static string VariableNamesToMacroString(string Var, InputSpreadsheet pSpr)
        {
            int[] index;
            string sMacro;
            // A null or empty name yields null, and so does the list overload below. The numeric
            // macro is then built from whatever indexes the lookup returns.
            if (Var == null || Var.Length <= 0)
            {
                return null;
            }
            index = VariableNamesToVariableIndexes(Var, pSpr);
            sMacro = TableWriteVarList(VariableListTextFlag.Numeric, index, pSpr);
            return sMacro;
        }

        /// <summary>
        /// Returns the specified black-box variable list as a macro string.
        /// </summary>
        /// <param name="Var">List of variable names to be converted.</param>
        /// <param name="pSpr">The input spreadsheet that contains the specified variables.</param>
        /// <returns>The macro string.</returns>
        public static string VariableNamesToMacroString(List<string> Var, InputSpreadsheet pSpr)
        {
            int[] index;
            string sMacro;
            if (Var == null || Var.Count <= 0)
            {
                return null;
            }
            index = VariableNamesToVariableIndexes(Var, pSpr);
            sMacro = TableWriteVarList(VariableListTextFlag.Numeric, index, pSpr);
            return sMacro;
        }

        /// <summary>
        /// Gets the indexes of the variables based on the names specified in the <paramref name="Var"/> parameter.
        /// </summary>
        /// <param name="Var">List of variable names.</param>
        /// <param name="pTable">Input spreadsheet that contains the specified variables.</param>
        /// <returns>The array of variable indexes.</returns>
        public static int[] VariableNamesToVariableIndexes(string Var, InputSpreadsheet pTable)
        {
            int[] index = null;
            if ((Var == null) || (Var.Length <= 0))
            {
                return index;
            }
            index = new int[1];
            for (int i = 1; i <= pTable.NumberOfVariables; i++)
            {
                // Names are compared after stripping formatting and removing newlines, using an
                // ordinal, case-sensitive compare. If no name matches, the single element stays 0,
                // which is not a valid 1-based variable index.
                if (string.Compare(pTable.StripFormatting(pTable.get_VariableName(i)).Replace("\n", ""), Var) == 0)
                {
                    index[0] = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Gets the indexes of the variables based on the names specified in the <paramref name="Var"/> parameter.
        /// </summary>
        /// <param name="Var">List of variable names.</param>
        /// <param name="pTable">Input spreadsheet that contains the specified variables.</param>
        /// <returns>The array of variable indexes.</returns>
        public static int[] VariableNamesToVariableIndexes(List<string> Var, InputSpreadsheet pTable)
        {
            int[] index = null;
            if ((Var == null) || (Var.Count <= 0))
            {
                return index;
            }
            index = new int[Var.Count];
            for (int i = 0; i < Var.Count; i++)
            {
                // There is no break here, so if two columns have the same cleaned name, the later
                // column wins. A name with no match leaves its slot at 0.
                for (int j = 1; j <= pTable.NumberOfVariables; j++)
                {
                    if (string.Compare(pTable.StripFormatting(pTable.get_VariableName(j)).Replace("\n", ""), Var[i]) == 0)
                    {
                        index[i] = j;
                    }
                }
            }
            // Any repeated index throws, including two names that both resolved to the same
            // column. Two unmatched names also throw here, because both slots hold 0.
            for (int i = 0; i < index.Length; i++)
            {
                for (int j = i + 1; j < index.Length; j++)
                {
                    if (index[i] == index[j])
                    {
                        throw new COMException(SMBResource.ID_MULTIPLEVARERROR);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Gets the names of the variables based on the indexes specified in the <paramref name="Var"/> parameter.
        /// </summary>
        /// <param name="Var">List of variable indexes.</param>
        /// <param name="pTable">Input spreadsheet that contains the specified variables.</param>
        /// <param name="flag">Flag that determines whether the output list of variables should be quoted or not.</param>
        /// <returns></returns>
        public static string[] VariableIndexesToVariableNames(int[] Var, InputSpreadsheet pTable, int flag = 0)
        {
            string sVariable;
            string[] Variable = null;
            if ((Var == null) || (Var.Length == 0))
            {
                return Variable;
            }
            Variable = new string[Var.Length];
            for (int i = 0; i < Var.Length; i++)
            {
                sVariable = pTable.get_VariableName(Var[i]);
                if (flag == 1)
                {
                    // The quoted form strips formatting but keeps newlines. Only the unquoted form
                    // removes newline characters.
                    Variable[i] = "\"" + pTable.StripFormatting(sVariable) + "\"";
                }
                else
                {
                    Variable[i] = pTable.StripFormatting(sVariable);
                    Variable[i] = Variable[i].Replace("\n", "");
                }
            }
            return Variable;
        }

        /// <summary>
        /// Validates whether the variables specified in the <paramref name="Var"/> parameter exists in the dataset.
        /// </summary>
        /// <param name="Var">List of variables.</param>
        /// <param name="pTable">Input spreadsheet that contains the specified variables.</param>
        /// <returns>True if all variable index is valid; otherwise false.</returns>
        public static bool CheckInputDataSet(List<string> Var, InputSpreadsheet pTable)
        {
            bool bExists = false;
            if ((Var == null) || (Var.Count <= 0))
            {
                return false;
            }
            for (int i = 0; i < Var.Count; i++)
            {
                // The intercept entry is not a data column and is skipped. If every entry is the
                // intercept, bExists is never set, so the method returns false.
                if (Var[i] != SMBResource.ID_INTERCEPT)
                {
                    bExists = false;
                    for (int iVar = 1; iVar <= pTable.NumberOfVariables; iVar++)
                    {
                        if (string.Compare(pTable.StripFormatting(pTable.get_VariableName(iVar)).Replace("\n", ""), Var[i]) == 0)
                        {
                            bExists = true;
                            break;
                        }
                    }
                    // The method stops at the first name not found in the table.
                    if (!bExists)
                    {
                        return bExists;
                    }
                }
            }
            return bExists;
        }

        /// <summary>
        /// Builds the data set variable list based on the categorical variables.
        /// </summary>
        /// <param name="Var">The specified variables.</param>
        /// <param name="pTable">Input spreadsheet that contains the specified variables and with assigned categories</param>
        /// <returns>List of categorical variables in the dataset.</returns>
        public static List<string> CategoricalVariablesList(string[] Var, Spreadsheet pTable)
        {
            List<string> CatVar = new List<string>();
            int j = 1;
            // The categories flags are returned in column order, so j tracks the 1-based variable
            // index next to each flag. Any positive flag counts as categorical.
            foreach (int i in ((IList)pTable.GetVData(GetVDataType.visCategories, 1, -1)).Cast<int>())
            {
                if (i > 0)
                {
                    CatVar.Add(pTable.get_VariableName(j));
                }
                j++;
            }
            if (Var != null)
            {
                for (int i = 0; i < Var.Length; i++)
                {
                    // List.Remove drops only the first equal name and ignores names that are not
                    // present. Comparison is exact, and the names here are not stripped of
                    // formatting.
                    CatVar.Remove(Var[i]);
                }
            }
            return CatVar;
        }
        /// <summary>
        /// copy plot from _G to _G2 (_G to _T2
        /// </summary>
        /// <param name="flag">Determines whether the plot should be inserted at the bottom or in between the plots of the existing graph in _G or _T2.</param>
        /// <param name="gFrom">Graph Source.</param>
        /// <param name="gTo">Graph Destination.</param>
        /// <param name="iplot">Plot Number.</param>
        /// <param name="bMarkersVisible">Determines whether the marker of the plot should be visible.</param>
        /// <param name="bLineVisible">Determines whether the line of the plot should be visible.</param>
        /// <param name="bDrilldown">Drill-down predicted values plot for nominal responses..</param>
        /// <returns></returns>
        public static bool CopyPlot(bool flag, Graph gFrom, Graph gTo, long iplot, bool bMarkersVisible, bool bLineVisible, bool bDrilldown = false)
        {
            bool flgInsert = true;
            // sanity check
            if ((gFrom == null) || (gTo == null))
            {
                return false;
            }

            try
            {
                // first create the new plot
                Layout2D From = (Layout2D)gFrom.GraphObject.Content;
                Plot2DSequential pPlot = (Plot2DSequential)From.Plots[iplot];
                int cCases = pPlot.CasesCount;

                Layout2D To = (Layout2D)gTo.GraphObject.Content;
                Plot2DSequential pPlot2;
                // create the new plot in the right place
                if (flag)
                {
                    // Index 2 is used both as the Y variable and as the first case here, and the
                    // comparison uses only that single value. Which graph receives the new plot
                    // therefore depends only on the first case of each plot.
                    double dVal = pPlot.get_Variable(2).get_value(2);   // value of first case of input plot
                    if (To.Plots[iplot].get_Variable(2).get_value(2) > dVal)
                        pPlot2 = (Plot2DSequential)To.Plots_2.Add(Plot2DType.psp2Line, cCases, false);
                    else
                    {
                        // When the target's first Y value is not greater than the source's, the
                        // roles swap. The new plot is added to the source graph and filled from
                        // the target's plot at iplot. The method then returns false, which tells
                        // the caller that the source graph received the copy, not the destination.
                        pPlot2 = (Plot2DSequential)From.Plots_2.Add(Plot2DType.psp2Line, cCases, false);
                        pPlot = (Plot2DSequential)To.Plots[iplot];
                        flgInsert = false;
                    }
                }
                else
                {
                    pPlot2 = (Plot2DSequential)To.Plots_2.Add(Plot2DType.psp2Line, cCases, false);
                }

                // set up new plot
                pPlot2.get_Variable(1).VariableName = pPlot.get_Variable(1).VariableName;
                string sQualifier;
                // The drill-down mode replaces the derived "name - testing" label with a fixed
                // label and shows only the line.
                if (bDrilldown)
                {
                    sQualifier = SMBResource.ID_PREDNOTINMODEL;
                }
                else
                {
                    sQualifier = pPlot.get_Variable(2).VariableName + " - " + SMBResource.ID_TESTING;
                }
                pPlot2.get_Variable(2).VariableName = sQualifier;

                // copy data
                for (int i = 1; i <= cCases; i++)
                {
                    pPlot2.get_Variable(1).set_value(i, pPlot.get_Variable(1).get_value(i));
                    pPlot2.get_Variable(2).set_value(i, pPlot.get_Variable(2).get_value(i));
                }

                // set graph properties
                if (bDrilldown)
                {
                    pPlot2.DisplayMarkers = false;
                    pPlot2.DisplayLine = true;
                }
                else
                {
                    pPlot2.DisplayMarkers = bMarkersVisible;
                    pPlot2.DisplayLine = bLineVisible;
                }

                // If the graph is _T2, we need to make sure we pick the right titles.
                if (!flag)
                {
                    // set title 2
                    To.GraphDocument.GraphObject.Titles[2].Text = "";
                    // plot name
                    pPlot2 = (Plot2DSequential)To.Plots[1];    // training
                    if (bDrilldown)
                        sQualifier = SMBResource.ID_PREDINMODEL;
                    else
                        sQualifier = pPlot2.get_Variable(2).VariableName + " - " + SMBResource.ID_TRAINING;
                    pPlot2.get_Variable(2).VariableName = sQualifier;
                    pPlot2.LegendType = PlotLegendType.psplLegendYesNameOnly;
                    pPlot2.DisplayMarkers = false;
                    pPlot2 = (Plot2DSequential)To.Plots[2];    // baseline
                    pPlot2.get_Variable(2).VariableName = SMBResource.ID_BASELINE;
                    pPlot2.LegendType = PlotLegendType.psplLegendYesNameOnly;
                    pPlot2.DisplayMarkers = false;
                    // The baseline line color is set by its numeric value.
                    pPlot2.Line.ForegroundColor.Color = 0x0000FF;
                }
            }
            catch (Exception)
            {
                // Any failure during copying returns false, the same result the swap branch
                // returns. A partly created plot is not removed.
                flgInsert = false;
            }
            return flgInsert;
        }

        /// <summary>
        /// Returns the variable properties of the dependent and independent variables in the dataset in case of categorical predictors.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="sBas">Variable names of dependent and predictors.</param>
        /// <param name="sBas1">Variable properties of dependent and predictors.</param>
        /// <param name="sBas2">Variable properties of dependent and predictors filtered to categories Good and Bad.</param>
        /// <param name="sBas3">Variable names.</param>
        /// <param name="bCat">True: Basic Statistics of categorical predictors needed</param>
        public static void GetBasicStatisticsCategorized(MainViewModel Parameters, object oS, ref string sBas, ref string sBas1, ref string sBas2, ref string sBas3, bool bCat)
        {
            try
            {
                // Only the first spreadsheet in the collection is used, because the loop ends with
                // a break.
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    if (!bCat)
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Basicstatisticstables, pSpr);
                        ((BasStartup)pAnalysis.Dialog).Statistics = BasicStatisticsConstants.crossTabulation;
                        pAnalysis.Run();
                        BasUniqueCombinationBreakdown HResult = (BasUniqueCombinationBreakdown)pAnalysis.Dialog;
                        // Logistic models swap the grouping order of columns 1 and 2. The summary
                        // rows read below assume that column 1 of the result holds the group
                        // label.
                        if (Parameters.LogisticRegression)
                            HResult.set_Variables(string.Format("2 | 1"));
                        else
                            HResult.set_Variables(string.Format("1 | 2"));
                        HResult.MinimumMaximum = 1;
                        HResult.ConfLimitsForMeans = 1;
                        HResult.ConfidenceLevel = 95;
                        HResult.MediansAndQuartiles = 1;
                        // Rows 1 and 2 of the breakdown are the two groups, and row 3 is read as
                        // the total. Column 3 is a count, so it gets no decimals.
                        foreach (Spreadsheet pSs in (StaDocuments)HResult.Summary)
                        {
                            for (int j = 1; j <= pSs.NumberOfVariables; j++)
                            {
                                switch (j)
                                {
                                    case 1:
                                        sBas3 += pSs.StripFormatting(pSs.get_Text(1, 1)) + "\n"; // Good or Bad predictors
                                        sBas2 += pSs.StripFormatting(pSs.get_Text(2, 1)) + "\n";
                                        break;
                                    case 3:
                                        sBas3 += pSs.get_Value(1, j).ToString("F0") + "\n"; // number of cases 
                                        sBas2 += pSs.get_Value(2, j).ToString("F0") + "\n";
                                        break;
                                    default:
                                        sBas3 += pSs.get_Value(1, j).ToString("F4") + "\n"; // min, max, etc...
                                        sBas2 += pSs.get_Value(2, j).ToString("F4") + "\n";
                                        break;
                                }
                            }
                            // Columns 7 and 8 are the mean confidence limits and get localized
                            // labels instead of the sheet's long names.
                            for(int i = 2; i<= pSs.NumberOfVariables; i++)
                            {
                                if(i == 3)
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableLongName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F0") + "\n";
                                }
                                else if(i == 7)
                                {
                                    sBas += SMBResource.ID_LOWERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                                else if(i == 8)
                                {
                                    sBas += SMBResource.ID_UPPERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                                else
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableLongName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                            }
                            break; // need one summary
                        }
                        // KeepAlive keeps the wrapper reachable until the explicit release that
                        // follows.
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                        pAnalysis = null;
                    }
                    else
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Basicstatisticstables, pSpr);
                        ((BasStartup)pAnalysis.Dialog).Statistics = BasicStatisticsConstants.tablesAndBanners;
                        pAnalysis.Run();
                        BasCrosstabulationSpecifications pSpec = (BasCrosstabulationSpecifications)pAnalysis.Dialog;
                        if (Parameters.LogisticRegression)
                            pSpec.set_StubAndBannerVariables(string.Format("2|1"));
                        else
                            pSpec.set_StubAndBannerVariables(string.Format("1|2"));
                        pSpec.UseSelectedCodesOnly = 1;
                        // The codes filter keeps every level of the first variable, and on the
                        // second variable only the bad code and then the good code. That order
                        // fixes which result column is read as bad and which as good.
                        pSpec.set_Codes(string.Format("* | {0} {1}", Parameters.SelectedBad, Parameters.SelectedGood));
                        // Run is called a second time to move from the specification dialog to the
                        // results dialog before the result options are set.
                        pAnalysis.Run();
                        BasCrosstabulationResults pRes = (BasCrosstabulationResults)pAnalysis.Dialog;
                        pRes.HighlightCounts = 0;
                        pRes.ValueHighlightCounts = 0;
                        pRes.PercentagesOfTotalCount = 1;
                        pRes.PercentagesOfColumnCounts = 1;
                        pRes.DisplaySelectedPercentInSepTables = 0;
                        foreach (Spreadsheet pSs in (StaDocuments)pRes.Summary)
                        {
                            double dCumCount = 0;
                            double dCumPercent = 0;
                            double dCumCount2, dCumPercent2;
                            // totals of each level
                            for (int i = 1; i <= pSs.NumberOfCases - 2; i += 3)
                            {
                                dCumCount += pSs.get_Value(i, 4);
                                dCumPercent += pSs.get_Value(i + 2, 4);
                                sBas += (i == 1 ? "\"" : "\n\"") + pSs.StripFormatting(pSs.get_Text(i, 1)) + "\"\n";
                                sBas += "  " + SMBResource.ID_COUNT + ": " + "\n";
                                sBas += "  " + SMBResource.ID_CUMLATIVE + " " + SMBResource.ID_COUNT + ": " + "\n";
                                sBas += "  " + SMBResource.ID_PERCENT + ": " + "\n";
                                sBas += "  " + SMBResource.ID_CUMLATIVE + " " + SMBResource.ID_PERCENT + ": " + "\n";
                                sBas1 += (i == 1 ? "\n" : "\n\n");
                                sBas1 += pSs.get_Value(i, 4).ToString("F0") + "\n";
                                sBas1 += dCumCount.ToString("F0") + "\n";
                                sBas1 += (100 * pSs.get_Value(i + 2, 4)).ToString("F2") + "\n";
                                sBas1 += (100 * dCumPercent).ToString("F2") + "\n";
                            }
                            dCumCount = 0;
                            dCumPercent = 0;
                            dCumCount2 = 0;
                            dCumPercent2 = 0;
                            // levels split by the selected categories
                            sBas3 += pSs.StripFormatting(pSs.get_VariableLongName(2)) + "\n";
                            sBas2 += pSs.StripFormatting(pSs.get_VariableLongName(3)) + "\n";
                            // The same three-row layout is walked again, this time reading the
                            // per-category columns 2 and 3. Their running counts and the column
                            // percentages in row i+1 are accumulated separately for each selected
                            // category, into sBas3 and sBas2.
                            for (int i = 1; i <= pSs.NumberOfCases - 2; i += 3)
                            {
                                dCumCount += pSs.get_Value(i, 2);
                                dCumPercent += pSs.get_Value(i + 1, 2);
                                dCumCount2 += pSs.get_Value(i, 3);
                                dCumPercent2 += pSs.get_Value(i + 1, 3);
                                sBas3 += (i == 1 ? "\n" : "\n\n");
                                sBas2 += (i == 1 ? "\n" : "\n\n");
                                sBas3 += pSs.get_Value(i, 2).ToString("F0") + "\n";
                                sBas2 += pSs.get_Value(i, 3).ToString("F0") + "\n";
                                sBas3 += dCumCount.ToString("F0") + "\n";
                                sBas2 += dCumCount2.ToString("F0") + "\n";
                                sBas3 += (100 * pSs.get_Value(i + 1, 2)).ToString("F2") + "\n";
                                sBas2 += (100 * pSs.get_Value(i + 1, 3)).ToString("F2") + "\n";
                                sBas3 += (100 * dCumPercent).ToString("F2") + "\n";
                                sBas2 += (100 * dCumPercent2).ToString("F2") + "\n";
                            }
                            break; // need one summary
                        }
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                        pAnalysis = null;
                    }
                    break; // need one document
                }
                // Trailing newlines are trimmed first so the output has no empty last line. The
                // missing-data replacement then works on the trimmed text.
                sBas = sBas.TrimEnd('\n');
                sBas1 = sBas1.TrimEnd('\n');
                sBas2 = sBas2.TrimEnd('\n');
                sBas3 = sBas3.TrimEnd('\n');
                // replace default md
                sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                sBas3 = sBas3.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                sBas3 = sBas3.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                sBas2 = sBas2.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                sBas2 = sBas2.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                return;
            }
            catch
            {
                sBas3 = sBas2 = SMBResource.ID_NOTAVAILABLE;
                return;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns the variable properties of the dependents and predictors in the dataset in case of Cox Proportional hazards models.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="sBas">Variable names of dependent and predictors.</param>
        /// <param name="sBas1">Variable properties of dependent and predictors.</param>
        /// <param name="sBas2">Variable properties of dependent and predictors filtered to categories Good and Bad.</param>
        /// <param name="sBas3">Variable names.</param>
        /// <param name="bCat">True: Basic Statistics of categorical predictors needed</param>
        public static void GetBasicStatisticsCox(MainViewModel Parameters, object oS, ref string sBas, ref string sBas1, ref string sBas2, ref string sBas3, bool bCat)
        {
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Basicstatisticstables, pSpr);
                    ((BasStartup)pAnalysis.Dialog).Statistics = BasicStatisticsConstants.crossTabulation;
                    pAnalysis.Run();
                    BasUniqueCombinationBreakdown HResult = (BasUniqueCombinationBreakdown)pAnalysis.Dialog;
                    // The categorical case breaks column 3 down by column 1, sorted and without a
                    // total row. The continuous case breaks down column 3 by column 4.
                    if (bCat)
                    {
                        HResult.set_Variables(string.Format("1 | 3"));
                        HResult.ShowTotal = 0;
                        HResult.Sorted = 1;
                    }
                    else
                    {
                        HResult.set_Variables(string.Format("3 | 4"));
                    }
                    HResult.MinimumMaximum = 1;
                    HResult.ConfLimitsForMeans = 1;
                    HResult.ConfidenceLevel = 95;
                    HResult.MediansAndQuartiles = 1;
                    foreach (Spreadsheet pSs in (StaDocuments)HResult.Summary)
                    {
                        if (!bCat)
                        {
                            for (int j = 1; j <= pSs.NumberOfVariables; j++)
                            {
                                switch (j)
                                {
                                    case 1:
                                        sBas3 += pSs.StripFormatting(pSs.get_Text(1, 1)) + "\n"; // Censoring index
                                        sBas2 += pSs.StripFormatting(pSs.get_Text(2, 1)) + "\n";
                                        break;
                                    case 3:
                                        sBas3 += pSs.get_Value(1, j).ToString("F0") + "\n"; // number of cases 
                                        sBas2 += pSs.get_Value(2, j).ToString("F0") + "\n";
                                        break;
                                    default:
                                        sBas3 += pSs.get_Value(1, j).ToString("F4") + "\n"; // min, max, etc...
                                        sBas2 += pSs.get_Value(2, j).ToString("F4") + "\n";
                                        break;
                                }
                            }
                            for (int i = 2; i <= pSs.NumberOfVariables; i++)
                            {
                                if (i == 3)
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableLongName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F0") + "\n";
                                }
                                else if (i == 7)
                                {
                                    sBas += SMBResource.ID_LOWERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                                else if (i == 8)
                                {
                                    sBas += SMBResource.ID_UPPERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                                else
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableLongName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(3, i).ToString("F4") + "\n";
                                }
                            }
                        }
                        else
                        {
                            // Each summary row is one level. Column 1 supplies the quoted level
                            // name, and the remaining columns are listed under it.
                            for (int i = 1; i <= pSs.NumberOfCases; i++)
                            {
                                for (int j = 1; j <= pSs.NumberOfVariables; j++)
                                {
                                    if (j == 1)
                                    {
                                        sBas += (i == 1 ? "\"" : "\n\"") + pSs.StripFormatting(pSs.get_Text(i, j)) + "\"\n"; // Good or Bad predictors
                                        sBas1 += (i == 1 ? "\n" : "\n\n");
                                    }
                                    else if (j == 3)
                                    {
                                        sBas += pSs.StripFormatting(pSs.get_VariableLongName(j)) + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F0") + "\n";
                                    }
                                    else if (j == 7)
                                    {
                                        sBas += SMBResource.ID_LOWERMEANCONF + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F2") + "\n";
                                    }
                                    else if (j == 8)
                                    {
                                        sBas += SMBResource.ID_UPPERMEANCONF + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F2") + "\n";
                                    }
                                    else
                                    {
                                        sBas += pSs.StripFormatting(pSs.get_VariableLongName(j)) + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F2") + "\n";  // min, max, etc...
                                    }
                                }
                            }
                            // Changing Variables is expected to refresh Summary. The second
                            // breakdown nests column 3 under each level, and its result is read as
                            // pairs of rows.
                            HResult.set_Variables(string.Format("1 | 3 4"));
                            foreach (Spreadsheet pSs2 in (StaDocuments)HResult.Summary)
                            {
                                sBas3 += pSs2.StripFormatting(pSs2.get_Text(1, 2)) + "\n";
                                sBas2 += pSs2.StripFormatting(pSs2.get_Text(2, 2)) + "\n";
                                // Rows come in pairs per level, with row i going to sBas3 and row
                                // i+1 to sBas2. Column 4 is written as a count without decimals.
                                for (int i = 1; i <= pSs2.NumberOfCases; i = i + 2)
                                {
                                    sBas3 += (i == 1 ? "\n" : "\n\n");
                                    sBas2 += (i == 1 ? "\n" : "\n\n");
                                    for (int j = 3; j <= pSs2.NumberOfVariables; j++)
                                    {
                                        if (j == 4)
                                        {
                                            sBas3 += pSs2.get_Value(i, j).ToString("F0") + "\n";
                                            sBas2 += pSs2.get_Value(i + 1, j).ToString("F0") + "\n";
                                        }
                                        else
                                        {
                                            sBas3 += pSs2.get_Value(i, j).ToString("F4") + "\n";
                                            sBas2 += pSs2.get_Value(i + 1, j).ToString("F4") + "\n";
                                        }

                                    }
                                }
                            }
                        }
                        // In this method trimming and missing-data replacement run inside the
                        // summary loop, so with more than one summary they would be applied
                        // repeatedly.
                        sBas = sBas.TrimEnd('\n');
                        sBas1 = sBas1.TrimEnd('\n');
                        sBas2 = sBas2.TrimEnd('\n');
                        sBas3 = sBas3.TrimEnd('\n');
                        // replace default md
                        sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                        sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                        sBas3 = sBas3.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                        sBas3 = sBas3.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                        sBas2 = sBas2.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                        sBas2 = sBas2.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                    }
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    pAnalysis = null;
                    break; // need one document
                }
                return;
            }
            catch
            {
                sBas3 = sBas2 = SMBResource.ID_NOTAVAILABLE;
                return;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns the variable properties of the dependent and independent variables in the dataset in case of linear models.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input datasource. Allowed type StaDocuments.</param>
        /// <param name="sBas">Variable names of dependent and predictors.</param>
        /// <param name="sBas1">Variable properties of dependent and predictors.</param>
        /// <param name="bCat">True: Basic statistics of categorical predictors needed</param>
        public static void GetBasicStatistics(MainViewModel Parameters, object oS, ref string sBas, ref string sBas1, bool bCat)
        {
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    if (bCat)
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Basicstatisticstables, pSpr);
                        ((BasStartup)pAnalysis.Dialog).Statistics = BasicStatisticsConstants.frequencyTables;
                        pAnalysis.Run();
                        BasFrequencyTables pRes = (BasFrequencyTables)pAnalysis.Dialog;
                        // Cox models read the frequency table of column 2, and other models read
                        // column 1.
                        if (Parameters.CoxRegression)
                            pRes.set_Variables(string.Format("2"));
                        else
                            pRes.set_Variables(string.Format("1"));
                        pRes.AllDistinctValues = 1;
                        pRes.AllDistinctValuesWithTextValues = 1;
                        pRes.CumulativeFrequencies = 1;
                        pRes.PercentagesRelativeFrequencies = 1;
                        pRes.CumulativePercentages = 1;
                        foreach (Spreadsheet pSs in (StaDocuments)pRes.Summary)
                        {
                            // The last summary row is excluded from the per-level listing.
                            for (int i = 1; i < pSs.NumberOfCases; i++) // first level of factor
                            {
                                sBas += (i == 1 ? "\"" : "\n\"") + pSs.StripFormatting(pSs.get_CaseName(i)) + "\"\n";
                                sBas1 += (i == 1 ? "\n" : "\n\n");
                                for (int j = 1; j <= pSs.NumberOfVariables; j++)
                                {
                                    // The first two columns are written as whole numbers, and the
                                    // rest with two decimals.
                                    if (j == 1 || j == 2) // Dependent variable
                                    {
                                        sBas += "  " + pSs.StripFormatting(pSs.get_VariableName(j)) + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F0") + "\n";
                                    }
                                    else
                                    {
                                        sBas += "  " + pSs.StripFormatting(pSs.get_VariableName(j)) + " " + pSs.StripFormatting(pSs.get_VariableLongName(j)) + ": " + "\n";
                                        sBas1 += pSs.get_Value(i, j).ToString("F2") + "\n";  // min, max, etc...
                                    }
                                }
                            }
                        }
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                        pAnalysis = null;
                    }
                    else
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Basicstatisticstables, pSpr);
                        ((BasStartup)pAnalysis.Dialog).Statistics = BasicStatisticsConstants.descriptiveStat;
                        pAnalysis.Run();
                        BasDescriptiveStatistics pRes = (BasDescriptiveStatistics)pAnalysis.Dialog;
                        // Only column 1 is described, with casewise deletion of missing data. The
                        // enabled statistics determine the column layout read below.
                        pRes.set_Variables(string.Format("1"));
                        pRes.CasewiseDeletionOfMD = 1;
                        pRes.DisplayLongVariableNames = 0;
                        pRes.ValidN = 1;
                        pRes.PercentOfValidObservation = 0;
                        pRes.Mean = 1;
                        pRes.Median = 1;
                        pRes.Mode = 0;
                        pRes.GeometricMean = 0;
                        pRes.HarmonicMean = 0;
                        pRes.ConfLimitsForMeans = 1;
                        pRes.ConfidenceLevel = 95;
                        pRes.ConfLimitsForSD = 0;
                        pRes.TrimmedMean = 0;
                        pRes.WinsorizedMean = 0;
                        pRes.GrubbsTest = 0;
                        pRes.Sum = 0;
                        pRes.StandardDeviation = 1;
                        pRes.CoefficientofVariation = 0;
                        pRes.Variance = 0;
                        pRes.StandardErrorOfMean = 0;
                        pRes.MinimumMaximum = 1;
                        pRes.LowerUpperQuartiles = 1;
                        foreach (Spreadsheet pSs in (StaDocuments)pRes.Summary)
                        {
                            int j = 1;
                            for (int i = 1; i <= pSs.NumberOfVariables; i++)
                            {
                                // Column 1 is the valid count, and columns 3 and 4 are the mean
                                // confidence limits. The order of statistics enabled above must
                                // keep this layout.
                                if(i == 1)
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(j, i).ToString("F0") + "\n";
                                }
                                else if(i == 3)
                                {
                                    sBas += SMBResource.ID_LOWERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(j, i).ToString("F2") + "\n";
                                }
                                else if (i == 4)
                                {
                                    sBas += SMBResource.ID_UPPERMEANCONF + ": " + "\n";
                                    sBas1 += pSs.get_Value(j, i).ToString("F2") + "\n";
                                }
                                else
                                {
                                    sBas += pSs.StripFormatting(pSs.get_VariableName(i)) + " " + pSs.StripFormatting(pSs.get_VariableLongName(i)) + ": " + "\n";
                                    sBas1 += pSs.get_Value(j, i).ToString("F4") + "\n";
                                }
                            }
                        }
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                        pAnalysis = null;
                    }
                    break; // need one document
                }
                sBas = sBas.TrimEnd('\n');
                sBas1 = sBas1.TrimEnd('\n');
                // replace default md
                sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
                sBas1 = sBas1.Replace(Funcs.GetDefaultMD().ToString("F2"), SMBResource.ID_NOTAVAILABLE);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns the collinearity statistics.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input datasource. Allowed type StaDocuments.</param>
        /// <param name="sCol">Variable names of the collinearity table.</param>
        /// <param name="sCol1">Collinearity statistics values.</param>
        /// <param name="iVar">Variable index selected in the list of subset of variables.</param>
        /// <param name="iLev">Number of levels of the selected variable.</param>
        public static void GetCollinearityStats(MainViewModel Parameters, object oS, ref string sCol, ref string sCol1, int iVar, int iLev)
        {
            foreach (Spreadsheet pSs in (StaDocuments)oS)
            {
                int iLev1 = iLev;
                // Statistic columns start after iInt leading columns. The offset is 0 when the
                // sheet has at most 8 variables, and 2 otherwise.
                int iInt = (pSs.NumberOfVariables <= 8 ? 0 : 2);
                // adjust for overparameterized coding
                if (Parameters.Overparameterized && iInt > 0)
                {
                    iInt++;
                    iLev1--;
                }
                for (int i = 1; i <= pSs.NumberOfCases; i++)
                {
                    // A row is matched by turning its case name back into a variable index of
                    // Parameters.SS, so case names must equal the variable names in that
                    // spreadsheet.
                    if (Funcs.GetIndexofVariableName(pSs.StripFormatting(pSs.get_CaseName(i)), Parameters.SS) == iVar)
                    {
                        // A level count of 0 marks a continuous predictor. Only the one matching
                        // row is read, as three values: the first statistic column under its own
                        // name, then VIF, then R-squared.
                        if (iLev == 0)
                        {
                            int k = iInt + 1;
                            int iCount = 1;
                            while (k <= (iInt + 3))
                            {
                                string sRes = "";
                                switch (iCount)
                                {
                                    case 1:
                                        sRes = pSs.StripFormatting(pSs.get_VariableName(k));
                                        break;
                                    case 2:
                                        sRes = SMBResource.ID_VIF;
                                        break;
                                    default:
                                        sRes = SMBResource.ID_RSQUARED;
                                        break;
                                }
                                sCol += sRes + ": " + "\n";
                                sCol1 += pSs.get_Value(i, k).ToString("F4") + "\n";
                                k++;
                                iCount++;
                            }
                            break;
                        }
                        for (int j = 0; j < iLev1; j++) // iterate through the levels
                        {
                            sCol += (i == 1 ? "\"" : "\n\"") + pSs.StripFormatting(pSs.get_Text(i, 1)) + "\"\n";
                            sCol1 += (i == 1 ? "\n" : "\n\n");
                            int k = iInt + 1;
                            int iCount = 1;
                            while (k <= (iInt + 3))
                            {
                                string sRes = "";
                                switch (iCount)
                                {
                                    case 1:
                                        sRes = "  " + pSs.StripFormatting(pSs.get_VariableName(k));
                                        break;
                                    case 2:
                                        sRes = "  " + SMBResource.ID_VIF;
                                        break;
                                    default:
                                        sRes = "  " + SMBResource.ID_RSQUARED;
                                        break;
                                }
                                sCol += sRes + ": " + "\n";
                                sCol1 += pSs.get_Value(i, k).ToString("F4") + "\n";
                                k++;
                                iCount++;
                            }
                            // Each level occupies its own consecutive row. The row index is
                            // therefore advanced inside the level loop, and iLev1 rows are read
                            // starting at the first match.
                            i++;
                        }
                        break;
                    }
                }
                break; // need one document
            }
            // The missing-data value written in F4 is shown as not available. The labels in sCol
            // are left unchanged.
            sCol1 = sCol1.Replace(Funcs.GetDefaultMD().ToString("F4"), SMBResource.ID_NOTAVAILABLE);
        }

        /// <summary>
        /// Creates a scatter plot.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="oG">Created scatter plot</param>
        /// <param name="bCat">True: Scatter plot of selected categorical predictors with respect to the dependent variable</param>
        /// <param name="iX">Index of predictor</param>
        /// <param name="iY">Index of dependent variable</param>
        /// <param name="iCat">Index of selected categorical predictor. Used to split the scatter plots. Only in case of Categorical predictors is used.</param>
        public static void CreateScatterPlot(MainViewModel Parameters, object oS, out object oG, bool bCat = false, int iX = 0, int iY = 0, int iCat = 0)
        {
            string sTitle = SMBResource.ID_SCATTERPLOTTITLE;
            oG = null;
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Scatterplots2D, pSpr);
                    Scatterplots2D pRes = pAnalysis.Dialog as Scatterplots2D;
                    // Logistic models plot fixed columns 2 and 5. Cox and linear models plot the
                    // caller's iX against iY.
                    if (Parameters.LogisticRegression)
                    {
                        pRes.Variables = "2 | 5";
                        sTitle += " " + pSpr.get_VariableName(2) + " " + SMBResource.ID_AGAINSTTITLE + " " + pSpr.get_VariableName(5);
                    }
                    else if(Parameters.CoxRegression)
                    {
                        pRes.Variables = string.Format("{0} | {1}", iX, iY);
                        sTitle += " " + pSpr.get_VariableName(iX) + " " + SMBResource.ID_AGAINSTTITLE + " " + pSpr.get_VariableName(iY);
                    }
                    else if(Parameters.LinearRegression)
                    {
                        pRes.Variables = string.Format("{0} | {1}", iX, iY);
                        sTitle += " " + pSpr.get_VariableName(iX) + " " + SMBResource.ID_AGAINSTTITLE + " " + pSpr.get_VariableName(iY);
                    }
                    // This fit type gives the least-squares fit line drawn over the points.
                    pRes.FitType = TypeOfFit.sctpPljlsMltQdrtcCbc; //  least-squares fit
                    if (bCat)
                    {
                        pRes.CategoryOne.EnableCategory = true;
                        pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                        // For logistic models the split variable is always column 1. Other models
                        // split by iCat on the bad and good codes.
                        if (Parameters.LogisticRegression)
                            pRes.CategoryOne.Variable = "1";
                        else
                            pRes.CategoryOne.Variable = iCat.ToString();
                        pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                    }
                    pRes.Options.DisplayDefaultTitle = false;
                    pRes.Options.Title = sTitle;
                    // Large data is not attached to the graph, which keeps the returned graph
                    // object light.
                    pRes.Options.AttachLargeData = false;
                    oG = pRes.Graphs;
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    pAnalysis = null;
                    // Only the first spreadsheet is used.
                    break; //need only one spreadsheet
                }
                return;
            }
            catch
                {
                return;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Creates the box-and-whisker plot for predictors with continuous measurement levels based on the predicted values.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="oG">Created box-and-whisker plot object.</param>
        /// <param name="bCat">True: Green and Red colors in the box-and-whisker plot</param>
        /// <param name="iX">Index of the continuous predictor</param>
        /// <param name="iY">Index of the predicted value (Regression) or predicted probabilities values of the binomial classes (Classification)</param>
        /// <param name="iCat">Index of selected categorical predictor. Used to split the box-and-whisker plot. Only in case of Categorical predictors is used.</param>
        public static void CreateMeanPlot(MainViewModel Parameters, object oS, out object oG, bool bCat = false, int iX = 0, int iY = 0, int iCat = 0)
        {
            oG = null;
            string sTitle = SMBResource.ID_MEANPLOT;
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Categorybreakdown, pSpr);
                    BoxPlot2D pRes = pAnalysis.Dialog as BoxPlot2D;
                    // For Cox models the caller's iY is grouped by iX. For linear models columns 4
                    // and 1 are fixed.
                    if (Parameters.CoxRegression)
                    {
                        pRes.DependentVariable = iY.ToString();
                        sTitle += " " + pSpr.get_VariableName(iY) + " " + SMBResource.ID_GROUPEDBY + " ";
                        pRes.Intervals.Variable = iX.ToString();
                        sTitle += pSpr.get_VariableName(iX);
                    }
                    else if(Parameters.LinearRegression)
                    {
                        pRes.DependentVariable = "4";
                        sTitle += " " + pSpr.get_VariableName(4) + " " + SMBResource.ID_GROUPEDBY + " ";
                        pRes.Intervals.Variable = "1";
                        sTitle += pSpr.get_VariableName(1);
                    }
                    pRes.GraphType = TypeOfBoxPlot.boxPlotClassic;
                    pRes.Intervals.EnableCategory = true;
                    // Grouping by case values with an ascending sort gives one box per distinct
                    // value.
                    pRes.Intervals.CategoryType = TypeOfCategory.spcCases;
                    pRes.Intervals.CatUniqueSort = CatUniqueSortOrder.scusoAscending;
                    if (bCat)
                    {
                        pRes.CategoryOne.EnableCategory = true;
                        pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                        pRes.CategoryOne.Variable = iCat.ToString();
                        pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                    }
                    pRes.Options.DisplayDefaultTitle = false;
                    pRes.Options.Title = sTitle;
                    pRes.Options.AttachLargeData = false;
                    oG = pRes.Graphs;
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    pAnalysis = null;
                    break; // need only one spreadsheet
                }
                return;
            }
            catch
                {
                    return;
                }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Creates the Histogram. Histogram for the Failure times (Cox) or Predicted values (Linear and Logistic regression)
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="oG">Created histogram object.</param>
        /// <param name="bCat">True: Green and red colors in the histogram</param>
        /// <param name="bCol">True: Histograms of the selected variables displayed in one graph</param>
        /// <param name="iX">Variable index</param>
        /// <param name="iCat">Index of selected categorical predictor. Used to split the histogram. Only in case of Categorical predictors is used.</param>
        public static void CreateHistogram(MainViewModel Parameters, object oS, out object oG, bool bCat = false, bool bCol = false, int iX = 0, int iCat = 0)
        {
            string sTitle = SMBResource.ID_HISTOGRAMTITLE;
            oG = null;
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.Statistics2DHistograms, pSpr);
                    Histogram2D pRes = (Histogram2D)pAnalysis.Dialog;
                    if (Parameters.LogisticRegression)
                    {
                        pRes.set_Variables("2");
                        sTitle += " " + pSpr.get_VariableName(2);
                    }
                    else if(Parameters.CoxRegression)
                    {
                        pRes.set_Variables(iX.ToString());
                        sTitle += " " + pSpr.get_VariableName(iX);
                    }
                    else if (Parameters.LinearRegression)
                    {
                        pRes.set_Variables("1");
                        sTitle += " " + pSpr.get_VariableName(1);
                    }
                    // A Weibull fit is the default. The combined-columns mode below overrides it
                    // with no fit and shows counts and percentages.
                    pRes.FitType = TypeOfHistogramFit.hgrmN2MaximumLikelihoodWeib;
                    if (bCol)
                    {
                        pRes.BreakBetweenColumns = true;
                        pRes.ShowPercentages = true;
                        pRes.ShowCounts = true;
                        pRes.FitType = TypeOfHistogramFit.hgrmNone;
                    }
                    if (bCat)
                    {
                        pRes.CategoryOne.EnableCategory = true;
                        pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                        // As in the scatter plot, logistic models always split on column 1.
                        if (Parameters.LogisticRegression)
                            pRes.CategoryOne.Variable = "1";
                        else
                            pRes.CategoryOne.Variable = iCat.ToString();
                        pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                    }
                    pRes.Options.DisplayDefaultTitle = false;
                    pRes.Options.Title = sTitle;
                    pRes.Options.AttachLargeData = false;
                    oG = pRes.Graphs;
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                    break; // need only one spreadsheet
                }
                return;
            }
            catch
                {
                return;
                }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Creates the box-and-whisker plot. Survival times are grouped by the level of the failure and censoring variables.
        /// </summary>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oSurvival">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="oG">Created box-and-whisker plot object.</param>
        /// <param name="bLev">True: Survival times are grouped by levels of censoring variable.</param>
        /// <param name="bCategorize">True: Survival times are grouped by levels of failure = 1 (deaths) and failure = 0 (censored).</param>
        public static void CreateBoxPlotCox(MainViewModel Parameters, object oSurvival, out object oG, bool bLev, bool bCategorize = false)
        {
            oG = null;
            string sTitle = SMBResource.ID_BOXPLOTTITLE;
            try
            {
                // There is no break in this loop, so each document builds a graph and oG holds the
                // last one.
                foreach (Spreadsheet pSpr in (StaDocuments)oSurvival)
                {
                    Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.BoxPlots, pSpr);
                    BoxPlot2D pRes = pAnalysis.Dialog as BoxPlot2D;
                    if (bLev)
                    {
                        // In grouped mode, column 1 is boxed by the levels of column 3. Otherwise
                        // only column 3 is boxed.
                        pRes.DependentVariable = "1";
                        pRes.Intervals.EnableCategory = true;
                        pRes.Intervals.CategoryType = TypeOfCategory.spcCases;
                        pRes.Intervals.Variable = "3";
                        sTitle += " " + pSpr.get_VariableName(1);
                    }
                    else
                    {
                        pRes.DependentVariable = "3";
                        sTitle += " " + pSpr.get_VariableName(3);
                    }
                    if (bCategorize)
                    {
                        // The split by column 4 on the bad and good codes separates failures from
                        // censored cases.
                        pRes.CategoryOne.EnableCategory = true;
                        pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                        pRes.CategoryOne.Variable = "4";
                        pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                    }
                    pRes.Options.DisplayDefaultTitle = false;
                    pRes.Options.Title = sTitle;
                    pRes.Options.AttachLargeData = false;
                    oG = pRes.Graphs;
                    GC.KeepAlive(pAnalysis);
                    Marshal.ReleaseComObject(pAnalysis);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Creates the box-and-whisker plot. Survival times are grouped by the level of the failure and censoring variables.
        /// </summary>
        /// <param name="iMLev">Number of levels of the selected predictor. Linear and Logistic regression uses the predicted probabilities in the case of the box-and-whisker plot</param>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oS">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <param name="oG">Created box-and-whisker plot object.</param>
        /// <param name="bCat">True: Green and red colors in the box-and-whisker plot.</param>
        public static void CreateBoxPlot(int iMLev, MainViewModel Parameters, object oS, out object oG, bool bCat = false)
        {
            string sTitle = SMBResource.ID_BOXPLOTTITLE;
            oG = null;
            try
            {
                foreach (Spreadsheet pSpr in (StaDocuments)oS)
                {
                    // A level count of 0 boxes column 2 alone. Otherwise the survival-times column
                    // is boxed by the levels in column 2.
                    if (iMLev == 0)
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.BoxPlots, pSpr);
                        BoxPlot2D pRes = pAnalysis.Dialog as BoxPlot2D;
                        pRes.DependentVariable = "2";
                        if (bCat)
                        {
                            pRes.CategoryOne.EnableCategory = true;
                            pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                            pRes.CategoryOne.Variable = "1";
                            pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                        }
                        pRes.Options.DisplayDefaultTitle = false;
                        pRes.Options.Title = sTitle + " " + pSpr.get_VariableName(2);
                        oG = pRes.Graphs;
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                    }
                    else
                    {
                        Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.BoxPlots, pSpr);
                        BoxPlot2D pRes = pAnalysis.Dialog as BoxPlot2D;
                        // The dependent variable is taken from Parameters.SurvivalTimesNo rather
                        // than from a fixed column.
                        pRes.DependentVariable = Parameters.SurvivalTimesNo; // predicted value
                        pRes.Intervals.EnableCategory = true;
                        pRes.Intervals.CategoryType = TypeOfCategory.spcCases;
                        pRes.Intervals.Variable = "2";
                        if (bCat)
                        {
                            pRes.CategoryOne.EnableCategory = true;
                            pRes.CategoryOne.CategoryType = TypeOfCategory.spc2TrueFalse;
                            pRes.CategoryOne.Variable = "1";
                            pRes.CategoryOne.Codes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
                        }
                        pRes.Options.DisplayDefaultTitle = false;
                        pRes.Options.Title = sTitle + " " + pSpr.get_VariableName(2);
                        pRes.Options.AttachLargeData = false;
                        oG = pRes.Graphs;
                        GC.KeepAlive(pAnalysis);
                        Marshal.ReleaseComObject(pAnalysis);
                    }
                }
                return;
            }
            catch
                {
                    return;
                }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Creates Kaplan-Meier survival plots using the selected variable as the grouping variable. The grouping variable can be categorical or continuous.
        /// </summary>
        /// <param name="iVar">Index of the grouping variable</param>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="oG">Created cumulative proportion surviving plots.</param>
        public static void CreateKMCurves(int iVar, MainViewModel Parameters, out object oG)
        {
            oG = null;
            try
            {
                Analysis pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.KSampleTests, Parameters.SS);
                ((SurStartup)pAnalysis.Dialog).TypeOfAnalysis = SurMethod.saNonparametric;
                pAnalysis.Run();
                SurKSamples pRes = (SurKSamples)pAnalysis.Dialog;
                // The macro lists survival times, then the dependent variable, then the grouping
                // variable by index, all resolved against Parameters.SS.
                pRes.set_Variables(string.Format("{0} | {1} | {2}", VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), Parameters.SS), VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS), iVar));
                // The bad code marks complete responses and the good code marks censored ones. The
                // "*" code keeps every group.
                pRes.set_CodeForCompleteResponses(Parameters.SelectedBad);
                pRes.set_CodeForCensoredResponses(Parameters.SelectedGood);
                pRes.set_Codes("*");
                pAnalysis.Run();
                SurKSamplesResults pOut = (SurKSamplesResults)pAnalysis.Dialog;
                // Only the graph collection is kept. The analysis itself is released right after.
                oG = pOut.CumulativeProportionSurvivingByGroup;
                GC.KeepAlive(pAnalysis);
                Marshal.ReleaseComObject(pAnalysis);
                return;
            }
            catch
                {
                return;
                }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Sets the general linear models option.
        /// </summary>
        /// <param name="pSpec">General Linear models spec</param>
        /// <param name="VariablesString">Macro string of selected variables.</param>
        /// <param name="Parameters">The parameters instance.</param>
        /// <param name="bCross">Flag used to determine if analysis is for Cross-validation</param>
        public static void SetLogisticAnalysisOptions(ref GLZSpecifications pSpec, string VariablesString, MainViewModel Parameters, bool bCross = false)
        {
            pSpec.Variables = VariablesString;
            if (Parameters.SelectedBad != null)
                pSpec.ResponseCodes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
            // The coding flags are checked in order: sigma-restricted gives 1, overparameterized
            // gives 0 and reference gives 2. If none is set, the spec default stays.
            if (Parameters.SigmaRestrictedEffect)
                pSpec.SigmaRestricted = 1;
            else if (Parameters.Overparameterized)
                pSpec.SigmaRestricted = 0;
            else if (Parameters.Reference)
                pSpec.SigmaRestricted = 2;
            pSpec.SweepDelta = Parameters.SweepDelta;
            pSpec.MaximumNumberOfIterations = Parameters.NumberOfIterations;
            pSpec.ConvergenceDelta = Parameters.ConvergenceCriterion;
            pSpec.RegressionAllEffectsIncluded = 1;
            //if fold validation is used, not necessary
            if (!bCross)
            {
                if (!string.IsNullOrEmpty(Parameters.ValidationVar))
                {
                    pSpec.AutoValidation = 1;
                    pSpec.CrossValidation = Parameters.GetValidationCondition(false);
                }
            }
        }

        /// <summary>
        /// Sets the Cox Proportional Hazards options.
        /// </summary>
        /// <param name="pSpec">Cox Proportional Hazards spec instance.</param>
        /// <param name="VariablesString">Macro string of selected variables.</param>
        /// <param name="DesignString"> Macro string of predictors included design.</param>
        /// <param name="Parameters">The parameters instance.</param>
        public static void SetCoxAnalysisOptions(ref CoxPHStartup pSpec, string VariablesString, string DesignString, MainViewModel Parameters)
        {
            pSpec.InputTypeSurvivalTime = 1; // Survival is input
            pSpec.set_Variables(VariablesString);
            // Leading and trailing plus signs and spaces are trimmed from the design. For example,
            // " + A + B +" becomes "A + B". DesignString must not be null.
            pSpec.set_DesignEffects(DesignString.Trim(new char[] { '+', ' ' }));
            // A null code leaves the spec's own default for that code.
            if (Parameters.SelectedBad != null)  // in case of zero selection. This is done in the choice list levels
                pSpec.set_CodeForCompleteResponses(Parameters.SelectedBad);
            if (Parameters.SelectedGood != null)
                pSpec.set_CodeForCensoredResponses(Parameters.SelectedGood);
            // With any strata variable, all strata codes are used.
            if (!string.IsNullOrEmpty(Parameters.StrataVariable)) // if there is a strata variable
                pSpec.set_StrataCodes("*");
            // Efron likelihood is used when neither Breslow nor discrete likelihood is chosen, and
            // reference coding is the fallback after sigma and overparameterized. The convergence
            // type has no fallback, so the spec default stays if none is chosen.
            if (Parameters.BreslowLikelihood)
                pSpec.UseBreslowLikelihood = 1; 
            else if (Parameters.DiscreteLikelihood)
                pSpec.UseDiscreteLikelihood = 1;
            else pSpec.UseEfronLikelihood = 1;

            if (Parameters.SigmaRestrictedEffect)
                pSpec.UseSigmaCoding = 1;
            else if (Parameters.Overparameterized)
                pSpec.UseOverParameterizedCoding = 1;
            else pSpec.UseReferenceCoding = 1;

            if (Parameters.AbsoluteLikelihood)
                pSpec.UseAbsoluteLikelihoodConvergence = 1;
            else if (Parameters.RelativeLikelihood)
                pSpec.UseRelativeLikelihoodConvergence = 1;
            else if (Parameters.RelativeParameter)
                pSpec.UseRelativeParameterConvergence = 1;
            else if (Parameters.RelativeGradient)
                pSpec.UseRelativeGradientConvergence = 1;

            pSpec.ModelBuildingAllEffects = 1;
            pSpec.NumberOfIterations = Parameters.NumberOfIterations;
            pSpec.ConvergenceCriterion = Parameters.ConvergenceCriterion;
        }

        /// <summary>
        /// Sets the Linear models option.
        /// </summary>
        /// <param name="pSpec">Linear models spec instance.</param>
        /// <param name="VariablesString">Macro string of selected variables.</param>
        /// <param name="Parameters">The parameters instance.</param>
        public static void SetLinearAnalysisOptions(ref GLMSpecifications pSpec, string VariablesString, MainViewModel Parameters)
        {
            pSpec.Variables = VariablesString;
            // Only sigma-restricted and overparameterized coding are mapped here. For any other
            // choice the spec default stays.
            if (Parameters.SigmaRestrictedEffect)
                pSpec.SigmaRestricted = 1;
            else if (Parameters.Overparameterized)
                pSpec.SigmaRestricted = 0;
            pSpec.SweepDelta = Parameters.SweepDelta;
            pSpec.InverseDelta = Parameters.InverseDelta;
        }

        /// <summary>
        /// Sets the Boosted Tree option.
        /// </summary>
        /// <param name="pSpec">Boosted Tree spec instance.</param>
        /// <param name="VariablesString">Macro string of selected variables.</param>
        /// <param name="nCases">Total number of observations in the dataset</param>
        /// <param name="Parameters">The parameters instance.</param>
        public static void SetBoostedTreeAnalysisOptions(ref BTreesSpecification pSpec, string VariablesString, int nCases, MainViewModel Parameters)
        {
            pSpec.set_Variables(VariablesString);

            if (Parameters.BoostedTreeClassification)
            {
                // Classification settings apply only when the classification flag is set.
                // Regression runs keep the spec defaults for codes, priors and costs.
                if (!string.IsNullOrEmpty(Parameters.DependentVariableCode))
                {
                    pSpec.set_ResponseCodes(Parameters.DependentVariableCode);
                }
                if (Parameters.EqualMisclassificationCost)
                    pSpec.EqualMisclassificationCost = 1;
                else
                    pSpec.EqualMisclassificationCost = 0;
                if (Parameters.UseEstimatedPriors)
                    pSpec.UseEstimatedPriors = 1;
                else
                    pSpec.UseEstimatedPriors = 0;
                if (Parameters.UseEqualPriors)
                    pSpec.UseEqualPriors = 1;
                else
                    pSpec.UseEqualPriors = 0;
                // The cost matrix string is passed only when it is non-empty, so an empty one
                // leaves the spec's current value.
                if (Parameters.UseUserDefinedMisclassificationCost)
                {
                    pSpec.UseUserDefinedMisclassificationCost = 1;
                    if (!string.IsNullOrEmpty(Parameters.UserDefinedMisclassificationCost))
                    {
                        pSpec.set_UserDefinedMisclassificationCost(Parameters.UserDefinedMisclassificationCost);
                    }
                }
                if (Parameters.UseUserSpecifiedPriors)
                {
                    pSpec.UseUserSpecifiedPriors = 1;
                    if (Parameters.UserSpecifiedPriorsArray != null)
                    {
                        // The priors are copied into an object array because the COM property
                        // takes a variant array.
                        var Array = new object[Parameters.UserSpecifiedPriorsArray.Length];
                        Parameters.UserSpecifiedPriorsArray.CopyTo(Array, 0);
                        pSpec.UserSpecifiedPriors = Array;
                    }
                }
            }

            pSpec.LearningRate = Parameters.LearningRate;
            pSpec.NumberOfAdditiveTrees = Parameters.NumberofAdditiveTerms;
            pSpec.SubsampleProportion = Parameters.SubsampleProportion;
            pSpec.AutomaticTestDataProportion = Parameters.AutomaticTestDataProportion;
            pSpec.MinimumChildNodeSizeToStop = Parameters.MinimumChildNodeSizeToStop;
            // MinimumNToStop is treated as a percentage of nCases, and the cast truncates toward
            // zero. For example, 1000 cases at 2 gives 20. With 100 cases at 0.5 the result
            // truncates to 0, so it falls back to 5 and the tree never gets a stopping size of
            // zero.
            int val = (int)((nCases * Parameters.MinimumNToStop) / 100);
            if (val <= 0)
                val = 5;
            pSpec.MinimumNToStop = val;
            pSpec.MaximumNumberOfNodes = Parameters.MaximumNumberOfNodes;
            pSpec.MaximumNumberOfLevelsInTree = Parameters.MaximumNumberOfLevelsInTree;
            pSpec.SeedForRandomNumberGenerator = Parameters.Seed;
        }

        /// <summary>
        /// Sets the Random Forest option.
        /// </summary>
        /// <param name="pSpec">Random Forest spec instance.</param>
        /// <param name="VariablesString">Macro string of selected variables.</param>
        /// <param name="nCases">Total number of observations in the dataset</param>
        /// <param name="Parameters">The parameters instance.</param>
        public static void SetRandomForestAnalysisOptions(ref RandomForestSpecification pSpec, string VariablesString, int nCases, MainViewModel Parameters)
        {
            pSpec.set_Variables(VariablesString);

            if (Parameters.RandomForestClassification)
            {
                if (!string.IsNullOrEmpty(Parameters.DependentVariableCode))
                {
                    pSpec.set_ResponseCodes(Parameters.DependentVariableCode);
                }
                if (Parameters.EqualMisclassificationCost)
                    pSpec.EqualMisclassificationCost = 1;
                else
                    pSpec.EqualMisclassificationCost = 0;
                if (Parameters.UseEstimatedPriors)
                    pSpec.UseEstimatedPriors = 1;
                else
                    pSpec.UseEstimatedPriors = 0;
                if (Parameters.UseEqualPriors)
                    pSpec.UseEqualPriors = 1;
                else
                    pSpec.UseEqualPriors = 0;
                if (Parameters.UseUserDefinedMisclassificationCost)
                {
                    pSpec.UseUserDefinedMisclassificationCost = 1;
                    if (!string.IsNullOrEmpty(Parameters.UserDefinedMisclassificationCost))
                    {
                        pSpec.set_UserDefinedMisclassificationCost(Parameters.UserDefinedMisclassificationCost);
                    }
                }
                if (Parameters.UseUserSpecifiedPriors)
                {
                    pSpec.UseUserSpecifiedPriors = 1;
                    if (Parameters.UserSpecifiedPriorsArray != null)
                    {
                        var Array = new object[Parameters.UserSpecifiedPriorsArray.Length];
                        Parameters.UserSpecifiedPriorsArray.CopyTo(Array, 0);
                        pSpec.UserSpecifiedPriors = Array;
                    }
                }
            }

            pSpec.NumberOfAdditiveTrees = Parameters.NumberOfAdditiveTrees;
            pSpec.SubsampleProportion = Parameters.SubsampleProportion;
            pSpec.AutomaticTestDataProportion = Parameters.AutomaticTestDataProportion;
            // This uses the same percentage rule as the boosted trees. For example, 250 cases at 3
            // gives 7 after truncation, and any result of 0 or below becomes 5.
            int val = (int)((nCases * Parameters.MinimumNToStop) / 100);
            if (val <= 0)
                val = 5;
            pSpec.MinimumNToStop = val;
            pSpec.MinimumChildNodeSizeToStop = Parameters.MinimumChildNodeSizeToStop;
            pSpec.MaximumNumberOfNodes = Parameters.MaximumNumberOfNodes;
            pSpec.MaximumNumberOfLevelsInTree = Parameters.MaximumNumberOfLevelsInTree;
            pSpec.SeedForRandomNumberGenerator = Parameters.Seed;
            // The percentage-decrease and cycle settings are sent only when advanced stopping is
            // enabled.
            if (Parameters.EnableAdvanceStoppingCondition)
            {
                pSpec.EnableAdvanceStoppingCondition = 1;
                pSpec.PercentageDecrease = Parameters.PercentageDecrease;
                pSpec.NumberOfCyclesForAverage = Parameters.NumberOfCyclesForAverage;
            }
        }

        /// <summary>
        /// Gets the R2 value from the Dictionary of the Tree in the Accuracy table.
        /// </summary>
        /// <param name="ss">Input spreadsheet object. Allowed type StaDocuments.</param>
        /// <returns>R2 value.</returns>
        public static double GetTreeRSquared(Spreadsheet ss)
        {
            try
            {
                DICTIONARYLib._Dictionary pDict = (DICTIONARYLib._Dictionary)ss.Window.Dictionary;
                object oKey = "R2";
                object oIdx = null;
                // The R2 entry is read from the window's dictionary by key, with no index. A
                // missing key or a failed conversion returns the default missing-data value, which
                // callers later show as not available.
                return Convert.ToDouble(pDict.Get(ref oKey, ref oIdx));
            }
            catch (Exception)
            {
                return Funcs.GetDefaultMD();
            }
        }

        /// <summary>
        /// Determines the appropriate goodness of fit statistics based on the response type
        /// </summary>
        /// <param name="dStat">The required statistics parameter.</param>
        /// <param name="psPred">The input spreadsheet.</param>
        public static void RunGoFResidualAnalysis(ref double[] dStat, InputSpreadsheet psPred, MainViewModel Parameters)
        {
            Analysis pAnalysis = null;
            try
            {
                // This helper creates its analysis outside the try's cleanup path. The analysis is
                // closed in finally rather than released, and the collection runs after the
                // finally block.
                pAnalysis = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.FitGoodnessAndResiduals, psPred);
                GOFStartup pRes = (GOFStartup)pAnalysis.Dialog;
                if (Parameters.RandomForestRegression || Parameters.BoostedTreeRegression)
                {
                    pRes.VariableTypeContinuous = 1;
                    pRes.set_Variables("1 | 2");
                    pRes.LeastSquaresDeviationLSD = 1;
                    pRes.AverageDeviation = 1;
                    pRes.RelativeSquaredError = 1;
                    pRes.RelativeAbsoluteError = 1;
                    pRes.CorrelationCoefficient = 1;
                }
                else
                {
                    pRes.VariableTypeCategorical = 1;
                    pRes.set_Variables("1 | 2");
                    pRes.ChiSquare = 1;
                    pRes.GSquareMaximumLikelihood = 1;
                    pRes.PercentDisagreement = 1;
                }

                pAnalysis.Run();
                // The summary is read only when Run actually moved the dialog to the results
                // stage. Otherwise dStat keeps whatever values the caller passed in.
                if (pAnalysis.Dialog is GOFResult)
                {
                    foreach (Spreadsheet pSpr in (StaDocuments)((GOFResult)pAnalysis.Dialog).Summary)
                    {
                        if (Parameters.BoostedTreeRegression || Parameters.RandomForestRegression)
                        {
                            // For tree regression, R-squared comes from the dictionary, not the
                            // sheet. RMSE is read from row 5 and MSE from row 2, and dStat must
                            // hold at least three elements.
                            dStat[0] = GetTreeRSquared(pSpr);
                            dStat[2] = pSpr.get_Value(5, 1); // RMSE
                            dStat[1] = pSpr.get_Value(2, 1); // MSE
                        }
                        else
                        {
                            // For the categorical path, rows 1 to 3 of the first column fill
                            // dStat[0] to dStat[2] in order.
                            dStat[0] = pSpr.get_Value(1, 1); // R square or N2
                            dStat[1] = pSpr.get_Value(2, 1); // MSQE
                            dStat[2] = pSpr.get_Value(3, 1); // RMSE
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The results dialog is stepped back before Close, and Close runs only when the
                // analysis was created. Any exception in the try block is swallowed, so dStat
                // stays partly or entirely unchanged.
                if (pAnalysis != null && pAnalysis.Dialog is GOFResult)
                    pAnalysis.GoBack();
                if (pAnalysis != null)
                    pAnalysis.Close();
                pAnalysis = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Enum for results to add in the report.
        /// </summary>
        public enum ResultsFlag
        {
            /// <summary>
            /// Graphs results
            /// </summary>
            Graphs,

            /// <summary>
            /// K-fold results
            /// </summary>
            Kfold,

            /// <summary>
            /// Validations results
            /// </summary>
            Validation,

            /// <summary>
            /// Covariance matrix results
            /// </summary>
            Covariance,

            /// <summary>
            /// Correlations matrix results
            /// </summary>
            Correlations,

            /// <summary>
            /// Summary results
            /// </summary>
            Summary,

            /// <summary>
            /// Marginal results
            /// </summary>
            Marginal,

            /// <summary>
            /// Deployment results
            /// </summary>
            Deployment,

            /// <summary>
            /// Risk results
            /// </summary>
            Risk,

            /// <summary>
            /// Cumulative gains and Lift chart
            /// </summary>
            LiftChart,

            /// <summary>
            /// Summary Graphs results
            /// </summary>
            SummaryGraph,

            /// <summary>
            /// Variable Importance results
            /// </summary>
            VarImportance,

            /// <summary>
            /// Variable Importance Plot results
            /// </summary>
            VarImportancePlot,

            /// <summary>
            /// Survivals plots results
            /// </summary>
            SurvivalPlot,

            /// <summary>
            /// Linear model estimates
            /// </summary>
            Estimates,
        }

        /// <summary>
        /// Enum for variable list text
        /// </summary>
        public enum VariableListTextFlag
        {
            /// <summary>
            /// Numeric representation of target column or Index
            /// </summary>
           Numeric,

            /// <summary>
            /// Print the variable names in the string flag; update flag with additional info if they match in the data set
            /// </summary>
            Text,
        }
    }
}
