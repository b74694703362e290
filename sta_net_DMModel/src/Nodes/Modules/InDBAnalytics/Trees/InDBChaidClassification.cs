/*
 * Builds the CHAID classification cross-tabulation for one tree node. It counts database cases for
 * each dependent-variable code and each predictor level, then pivots those counts into a
 * spreadsheet with one count column per dependent code. GetCrossTabSpreadsheet hands the work to
 * GetCrossTabSpreadsheetFromHive when the query set is the Hive one. Otherwise it emits one
 * sub-select per dependent code and predictor level, joined with UNION ALL, and runs them per
 * predictor or as one accumulated statement. The Hive variant asks for every count as a column of
 * a single SELECT, then rebuilds the long table itself by replaying the same loops. Both paths key
 * rows by NodeId, Var1, Var2, Var2_Level and Var2_Type, pivot with StaCrossTab, filter rows on
 * their counts and sort.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Newtonsoft.Json;
using STATISTICA;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Xml.XPath;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees
{
    /// <summary>
    /// Specializes the in-database tree base for CHAID classification, supplying its specification,
    /// results and the node cross-tab through the GetCrossTabSpreadsheet override.
    /// </summary>
    public class InDBChaidClassification : InDBTreeBase
    {
        /// <summary>
        /// Passes the tree object straight to the base; this class keeps no state of its own.
        /// </summary>
        public InDBChaidClassification(IInDBTree obj) : base(obj)
        {
        }

        /// <summary>
        /// Both properties view Parameters as ItreesCHAIDClassificationInDB and read through its
        /// ItreesCHAIDClassification interface, so specification and results come from the same
        /// parameter object.
        /// </summary>
        public override ItreesCHAIDSpecification Specifications
        {
            get { return ((ViewModel.Nodes.ITrees.ItreesCHAIDClassification) (Parameters as ItreesCHAIDClassificationInDB)).Specifications; }
        }

        public override ItreesCRTResults Results
        {
            get { return ((ViewModel.Nodes.ITrees.ItreesCHAIDClassification) (Parameters as ItreesCHAIDClassificationInDB)).Results; }
        }

        protected override Spreadsheet GetCrossTabSpreadsheet(InputDescriptor pInputData, Spreadsheet ssDepCodes,
            Spreadsheet ssCatcodes, string[] sThirdVarListPercentileBoundaries, int nodeid, string whereclause)
        {
            // Hive needs a different query shape, a single SELECT of count columns, so the whole
            // build goes to the Hive method with the same arguments.
            if (Queries is QueryBuilder.Trees.Chaid.ChaidHiveQuery)
            {
                return GetCrossTabSpreadsheetFromHive(pInputData, ssDepCodes, ssCatcodes,
                    sThirdVarListPercentileBoundaries, nodeid, whereclause);
            }

            // all is non-null only when queries accumulate, and then every predictor's text is
            // chained into one statement run once at the end. Otherwise each predictor's text is
            // kept in sublits and sent as a batch. any records whether all already holds a part.
            var all = Queries.QueryRunningOption == EnumQueryRunningOptions.Accumulate ? new StringBuilder() : null;
            Spreadsheet crosstab = null;
            var any = false;
            // The node's input query becomes a derived table aliased sub2 that every count query
            // selects from; a non-empty whereclause is passed as ' and ' plus its text.
            var tableOrCommand = $" ({pInputData.get_InDBAnalyticsInfo().Query}) sub2 ";
            // variables Codes
            var dcodes = Codes(ssDepCodes, VariablesInfoTemporary.FirstVariableList[0]);
            // dcodes are the level codes of the single dependent variable, FirstVariableList[0];
            // when they are null no count query is built for either predictor kind.
            if (dcodes != null)
            {
                // Categorical predictors get one sub-select per pair of dependent code and
                // predictor code. Example: 2 dependent codes and a predictor with 3 codes give 6
                // sub-selects joined by 5 UNION ALL.
                if (VariablesInfoTemporary.SecondVariablesCount > 0)
                {
                    List<string> sublits = new List<string>();
                    var sb = new StringBuilder();
                    var needsUnion = false;
                    foreach (var v in VariablesInfoTemporary.SecondVariableList)
                    {
                        sb.Clear();
                        // needsUnion is reset for each predictor because each predictor's sb becomes a
                        // standalone query. UNION ALL may appear only between its parts, never
                        // before the first.
                        needsUnion = false;
                        //Codes for categorical predictors.
                        var ccodes = Codes(ssCatcodes, v);
                        // A predictor whose codes come back null is skipped and adds no part to
                        // sublits or all.
                        if (ccodes != null)
                        {
                            foreach (var dc in dcodes)
                            {
                                foreach (var cc in ccodes)
                                {
                                    if (needsUnion)
                                        sb.Append(Queries.UnionAll);
                                    else
                                        needsUnion = true;

                                    // The last argument, 0, matches the Var2_Type value the Hive
                                    // path writes for categorical rows, where continuous rows
                                    // carry a bin's upper bound instead.
                                    sb.Append(string.Format(Queries.Query_CrossTab_CategoricalPredictor_Classification,
                                        nodeid,
                                        VariablesInfoTemporary.FirstVariableList[0], v, dc,
                                        cc,
                                        tableOrCommand,
                                        string.IsNullOrEmpty(whereclause) ? "" : " and " + whereclause,
                                        0));
                                }
                            }

                            // In batch mode each predictor's text is a separate query; in
                            // accumulate mode it is chained into all.
                            if (all == null)
                            {
                                sublits.Add(sb.ToString());
                            }
                            else
                            {
                                // any plays the same role as needsUnion across predictors in the combined
                                // statement, so no UNION ALL leads the text.
                                if (any)
                                    all.Append(Queries.UnionAll);
                                else
                                    any = true;

                                all.Append(sb);
                            }
                        }
                    }

                    if (all == null)
                    {
                        // One call runs all categorical predictor queries, with a progress message
                        // naming the node.
                        var rst = (Spreadsheet)pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(
                            ExecuteQueriesOptions.GetSpreadsheetFromHive, sublits.ToArray(),
                            String.Format(
                                Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE,
                                nodeid));

                        if (rst != null)
                        {
                            crosstab = rst;
                            // Only a result from the categorical batch has its sixth variable set
                            // to continuous; continuous-predictor rows are appended onto it
                            // further down.
                            crosstab.set_VariableType(6, VariableType.Continuous);
                        }
                    }
                }


                // Continuous predictors are cut into bins at their percentile boundaries, and one
                // sub-select counts cases per dependent code and bin.
                if (VariablesInfoTemporary.ThirdVariablesCount > 0)
                {
                    List<string> sublits = new List<string>();
                    var sb = new StringBuilder();
                    var needsUnion = false;
                    for (var index = 0;
                         index < VariablesInfoTemporary.ThirdVariableList.Length;
                         index++)
                    {
                        // sThirdVarListPercentileBoundaries is indexed in step with
                        // ThirdVariableList, so both must have the same order and at least the
                        // same length.
                        var percentiles =
                            PercentileBoundaries(
                                sThirdVarListPercentileBoundaries[index]);
                        // The last percentile is dropped and the rest become bin upper limits,
                        // with one open-ended bin after them. Example: percentiles 10, 20, 30 give
                        // limits 10 and 20 and bins (-Infy,10], (10,20] and (20,Infy].
                        var originLimits = new double[percentiles.Length - 1];
                        Array.Copy(percentiles, originLimits, originLimits.Length);
                        sb.Clear();
                        needsUnion = false;
                        foreach (var dc in dcodes)
                        {
                            // NaN means no lower bound yet. It is reset for each dependent code so
                            // every code walks the same bins from the bottom.
                            var lower_limit = double.NaN;
                            // The loop runs once more than there are limits; the final pass, n ==
                            // originLimits.Length, is the open top bin.
                            for (var n = 0; n <= originLimits.Length; n++)
                            {
                                if (needsUnion)
                                    sb.Append(Queries.UnionAll);
                                else
                                    needsUnion = true;

                                // The arguments are node id, dependent name, predictor name,
                                // dependent code, bin label, source, extra where text, SQL
                                // condition and the bin's upper value. With limits 10 and 20 the
                                // conditions are col<=10, then col>10 And col<=20, then col>20,
                                // with names wrapped in the query set's delimiters. With no
                                // limits, the lone bin has NaN below and is also the top bin, so
                                // it counts every non-null value.
                                object[] theArgs =
                                {
                                    nodeid, VariablesInfoTemporary.FirstVariableList[0],
                                    VariablesInfoTemporary.ThirdVariableList[index],
                                    dc,
                                    n == originLimits.Length
                                        ? string.Format(CultureInfo.InvariantCulture, "({0:G},{1}]", lower_limit,
                                            "Infy")
                                        : string.Format("({0},{1}]",
                                            double.IsNaN(lower_limit) ? "-Infy" : lower_limit.ToString("G", CultureInfo.InvariantCulture),
                                            originLimits[n].ToString("G", CultureInfo.InvariantCulture)),
                                    tableOrCommand,
                                    string.IsNullOrEmpty(whereclause) ? "" : " and " + whereclause,
                                    double.IsNaN(lower_limit) && n == originLimits.Length
                                        ? string.Format(CultureInfo.InvariantCulture, "{1}{0}{2} IS NOT NULL",
                                            VariablesInfoTemporary.ThirdVariableList[index], Queries.LDelimiter, Queries.RDelimiter)
                                    : double.IsNaN(lower_limit)
                                        ? string.Format(CultureInfo.InvariantCulture, "{2}{0}{3}<={1:G}",
                                            VariablesInfoTemporary.ThirdVariableList[index],
                                            originLimits[n],
                                            Queries.LDelimiter,
                                            Queries.RDelimiter)
                                        : n == originLimits.Length
                                            ? string.Format(CultureInfo.InvariantCulture,
                                                "{2}{0}{3}>{1:G}",
                                                VariablesInfoTemporary.ThirdVariableList[
                                                    index],
                                                lower_limit,
                                                Queries.LDelimiter,
                                                Queries.RDelimiter)
                                            : string.Format(CultureInfo.InvariantCulture,
                                                "{3}{0}{4}>{1:G} And {3}{0}{4}<={2:G}",
                                                VariablesInfoTemporary.ThirdVariableList[
                                                    index],
                                                lower_limit,
                                                originLimits[n],
                                                Queries.LDelimiter,
                                                Queries.RDelimiter),
                                    n == originLimits.Length
                                        ? Queries.MaxValueForInfinity
                                        : originLimits[n].ToString("G", CultureInfo.InvariantCulture)
                                };
                                // The top bin's upper value is Queries.MaxValueForInfinity; other
                                // bins use the limit in invariant G format, the same text as in
                                // the label.
                                sb.AppendFormat(Queries.Query_CrossTab_ContinuosPredictor_Classification,
                                    theArgs);
                                // The current upper limit becomes the next bin's lower bound; the
                                // top bin has none to carry.
                                if (n < originLimits.Length)
                                    lower_limit = originLimits[n];
                            }
                        }

                        if (all == null)
                        {
                            sublits.Add(sb.ToString());
                        }

                        else
                        {
                            if (any)
                                all.Append(Queries.UnionAll);
                            else
                                any = true;

                            all.Append(sb);
                        }
                    }

                    // Continuous queries run as their own batch. Their rows are appended to the
                    // categorical result, or become the result when there was none.
                    if (all == null)
                    {
                        var rst = (Spreadsheet)pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(
                            ExecuteQueriesOptions.GetSpreadsheetFromHive, sublits.ToArray(),
                            String.Format(
                                Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE,
                                nodeid));
                        if (rst != null)
                        {
                            if (crosstab == null)
                            {
                                crosstab = rst;
                            }
                            else
                            {
                                AppendSpreadsheets(crosstab, rst);
                            }
                        }
                    }
                }
            }

            // In accumulate mode the combined UNION ALL text of both predictor kinds runs as one
            // query, and its result is the crosstab.
            if (all != null)
            {
                crosstab = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(all.ToString(), true,
                    (int)ExecuteQueryOptions.GetSpreadsheetFromHive,
                    String.Format(
                        Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE,
                        nodeid)) as Spreadsheet;
            }

            if (crosstab != null)
            {
                // Pivots the long table: rows are keyed by NodeId, Var1, Var2, Var2_Level and
                // Var2_Type, with one column per Var1_Level value and cells summing CaseCount. The
                // filter and transform below treat variables 6 onward as the count columns.
                CrossTabulationLib.StaCrossTab pxtab = new CrossTabulationLib.StaCrossTabClass();
                pxtab.SkipMissing = true;
                pxtab.PreCreateVariables = true;
                pxtab.PreserveRelativeVariableOrder = true;
                pxtab.SortOutputVariables = true;
                crosstab =
                    pxtab.Tabulate(crosstab,
                        "'NodeId' 'Var1' 'Var2' 'Var2_Level' 'Var2_Type'",
                        "'Var1_Level'",
                        "'CaseCount'",
                        CrossTabulationLib.XTabAggregateType.XTabAggregateSum,
                        CrossTabulationLib.XTabMultipleIDType.XTabMultipleIDWarning, false, false, "", "", "", "",
                        "", "", 4000) as Spreadsheet;
                // Builds a filter that keeps rows where any count column is positive. Example:
                // with count columns 6 to 8 the text is 'v6>0 Or v7>0 Or v8>0 '.
                string subset = "";
                for (int i = 6; i <= crosstab.NumberOfVariables; i++)
                {
                    subset += string.Format("v{0}>0 {1}", i, i < crosstab.NumberOfVariables ? "Or " : "");
                }

                crosstab = crosstab.Subset("*", subset, "", "", "") as Spreadsheet;

                // Missing cells in variables 6 and 7 become 0; the iif arguments are separated
                // with the current culture's list separator.
                crosstab.Transform(new object[]
                    {
                        $"v6=iif(IsMD(v6){CultureInfo.CurrentCulture.TextInfo.ListSeparator}0{CultureInfo.CurrentCulture.TextInfo.ListSeparator}v6)",
                        $"v7=iif(IsMD(v7){CultureInfo.CurrentCulture.TextInfo.ListSeparator} 0{CultureInfo.CurrentCulture.TextInfo.ListSeparator} v7)"
                    }, ";",
                    SpreadSheetTransformOption.TransformRows);
                // Sorts rows on columns 3, 5 and 4, in that order of precedence.
                crosstab.SortData("3", null, null, "5", null, null, "4");
            }

            return crosstab;
        }

        /// <summary>
        /// Builds the same long table for Hive with one query: each cell count is one expression of
        /// a single SELECT, giving one result row, and the rows are then rebuilt locally. The two
        /// passes over the predictors must list cells in identical order, because the second pass
        /// reads result column k for the k-th cell.
        /// </summary>
        protected Spreadsheet GetCrossTabSpreadsheetFromHive(InputDescriptor pInputData, Spreadsheet ssDepCodes,
            Spreadsheet ssCatcodes, string[] sThirdVarListPercentileBoundaries, int nodeid, string whereclause)
        {
            // all collects the comma-separated expression list. i numbers each expression and n
            // counts them, so after this pass n is the number of rows the table needs.
            var all = new StringBuilder("Select ");
            var tableOrCommand = $" ({pInputData.get_InDBAnalyticsInfo().Query}) sub2 ";
            // variables Codes
            var dcodes = Codes(ssDepCodes, VariablesInfoTemporary.FirstVariableList[0]);
            var i = 0;
            var n = 0;

            // Without dependent codes there is nothing to count, and null is returned before any
            // query runs.
            if (dcodes == null)
                return null;

            if (VariablesInfoTemporary.SecondVariablesCount > 0)
            {
                foreach (var v in VariablesInfoTemporary.SecondVariableList)
                {
                    //Codes for categorical predictors.
                    var ccodes = Codes(ssCatcodes, v);
                    if (ccodes != null)
                    {
                        foreach (var dc in dcodes)
                        {
                            foreach (var cc in ccodes)
                            {
                                // The categorical separator checks n and the continuous one checks
                                // i. Both grow once per expression, so either is zero only before
                                // the first expression.
                                if (n > 0)
                                    all.Append(", ");

                                // Here the template gets only a running index, names and codes;
                                // the source and where text go once into the FROM clause at the
                                // end.
                                all.Append(string.Format(Queries.Query_CrossTab_CategoricalPredictor_Classification,
                                    i++,
                                    VariablesInfoTemporary.FirstVariableList[0], v, dc,
                                    cc));
                                n++;
                            }
                        }
                    }
                }
            }


            if (VariablesInfoTemporary.ThirdVariablesCount > 0)
            {
                for (var index = 0;
                     index < VariablesInfoTemporary.ThirdVariableList.Length;
                     index++)
                {
                    var percentiles =
                        PercentileBoundaries(
                            sThirdVarListPercentileBoundaries[index]);
                    var originLimits = new double[percentiles.Length - 1];
                    Array.Copy(percentiles, originLimits, originLimits.Length);
                    foreach (var dc in dcodes)
                    {
                        var lower_limit = double.NaN;
                        for (var x = 0; x <= originLimits.Length; x++)
                        {
                            // Comma placement uses i, so continuous expressions join correctly
                            // whether or not categorical ones came before.
                            if (i > 0)
                                all.Append(", ");

                            // Conditions follow the same bin scheme as the other path. Bin labels
                            // and upper values are not sent to the database; they are written into
                            // the table during the second pass.
                            object[] theArgs =
                            {
                                i++, VariablesInfoTemporary.FirstVariableList[0],
                                double.IsNaN(lower_limit) && x == originLimits.Length
                                    ? string.Format(CultureInfo.InvariantCulture, "{1}{0}{2} IS NOT NULL",
                                        VariablesInfoTemporary.ThirdVariableList[index], Queries.LDelimiter, Queries.RDelimiter)
                                : double.IsNaN(lower_limit)
                                    ? string.Format(CultureInfo.InvariantCulture, "{2}{0}{3}<={1}",
                                        VariablesInfoTemporary.ThirdVariableList[index], originLimits[x], Queries.LDelimiter, Queries.RDelimiter)
                                    : x == originLimits.Length
                                        ? string.Format(CultureInfo.InvariantCulture, "{2}{0}{3}>{1}",
                                            VariablesInfoTemporary.ThirdVariableList[index], lower_limit, Queries.LDelimiter, Queries.RDelimiter)
                                        : string.Format(CultureInfo.InvariantCulture, "{3}{0}{4}>{1} And {3}{0}{4}<={2}",
                                            VariablesInfoTemporary.ThirdVariableList[index], lower_limit, originLimits[x], Queries.LDelimiter, Queries.RDelimiter),
                                dc
                            };
                            all.AppendFormat(Queries.Query_CrossTab_ContinuosPredictor_Classification,
                                theArgs);
                            if (x < originLimits.Length)
                                lower_limit = originLimits[x];

                            n++;
                        }
                    }
                }
            }

            // Source and filter are attached once, as ' From (query) sub2 where whereclause', with
            // the where part omitted when whereclause is empty.
            all.Append(string.Format(" From {0} {1}", tableOrCommand,
                string.IsNullOrEmpty(whereclause) ? "" : " where " + whereclause));
            // Example: 2 dependent codes, one categorical predictor with 3 codes and one
            // continuous predictor with limits 10 and 20 give 6 + 2×3 = 12 expressions, so the
            // counts are in row 1, columns 1 to 12.
            var results = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(all.ToString(), true,
                (int)ExecuteQueryOptions.GetSpreadsheetFromHive,
                String.Format(
                    Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE,
                    nodeid)) as Spreadsheet;

            // A new sheet from the same application holds the long table, with n rows and seven
            // named columns matching the pivot keys and value used below.
            var crosstab = (Spreadsheet) results.Application.Spreadsheets.New();
            crosstab.SetSize(n, 7);
            crosstab[1] = "NodeId";
            crosstab[2] = "Var1";
            crosstab[3] = "Var2";
            crosstab[4] = "Var1_Level";
            crosstab[5] = "Var2_Level";
            crosstab[6] = "Var2_Type";
            crosstab[7] = "CaseCount";

            // k walks the result columns and n is reused as the 1-based row index. The loops below
            // repeat the first pass, recomputing Codes and PercentileBoundaries, so row n gets the
            // count from column k.
            var k = 1;
            n = 1;
            if (VariablesInfoTemporary.SecondVariablesCount > 0)
            {
                foreach (var v in VariablesInfoTemporary.SecondVariableList)
                {
                    //Codes for categorical predictors.
                    var ccodes = Codes(ssCatcodes, v);
                    if (ccodes != null)
                    {
                        foreach (var dc in dcodes)
                        {
                            foreach (var cc in ccodes)
                            {
                                crosstab.set_Value(n, 1, nodeid);
                                crosstab.set_Value(n, 2, VariablesInfoTemporary.FirstVariableList[0]);
                                crosstab.set_Value(n, 3, v);
                                crosstab.set_Value(n, 4, dc);
                                crosstab.set_Value(n, 5, cc);
                                crosstab.set_Value(n, 6, 0);
                                // Categorical rows carry 0 in Var2_Type and read the next result
                                // column as their count.
                                crosstab.set_Value(n, 7, results.get_Value(1, k++));
                                n++;
                            }
                        }
                    }
                }
            }


            if (VariablesInfoTemporary.ThirdVariablesCount > 0)
            {
                for (var index = 0;
                     index < VariablesInfoTemporary.ThirdVariableList.Length;
                     index++)
                {
                    var percentiles =
                        PercentileBoundaries(
                            sThirdVarListPercentileBoundaries[index]);
                    var originLimits = new double[percentiles.Length - 1];
                    Array.Copy(percentiles, originLimits, originLimits.Length);
                    foreach (var dc in dcodes)
                    {
                        var lower_limit = double.NaN;
                        for (var x = 0; x <= originLimits.Length; x++)
                        {
                            crosstab.set_Value(n, 1, nodeid);
                            crosstab.set_Value(n, 2, VariablesInfoTemporary.FirstVariableList[0]);
                            crosstab.set_Value(n, 3, VariablesInfoTemporary.ThirdVariableList[index]);
                            crosstab.set_Value(n, 4, dc);
                            // Bin labels use the same text as the other path, such as (-Infy,10],
                            // (10,20] and (20,Infy].
                            crosstab.Value[n, 5] =
                                                x == originLimits.Length
                                        ? string.Format(CultureInfo.InvariantCulture, "({0:G},{1}]", lower_limit, "Infy")
                                        : string.Format("({0},{1}]",
                                            double.IsNaN(lower_limit) ? "-Infy" : lower_limit.ToString("G", CultureInfo.InvariantCulture),
                                            originLimits[x].ToString("G", CultureInfo.InvariantCulture));

                            // Var2_Type holds the bin's upper value, or MaxValueForInfinity for
                            // the top bin. Here the limit is written with ToString under the
                            // current culture, not the invariant G used in labels.
                            crosstab.Value[n, 6] =
                                x == originLimits.Length
                                    ? Queries.MaxValueForInfinity
                                    : originLimits[x].ToString();

                            crosstab.set_Value(n, 7, results.get_Value(1, k++));
                            if (x < originLimits.Length)
                                lower_limit = originLimits[x];

                            n++;
                        }
                    }
                }
            }

            if (crosstab != null)
            {
                CrossTabulationLib.StaCrossTab pxtab = new CrossTabulationLib.StaCrossTabClass();
                pxtab.SkipMissing = true;
                pxtab.PreCreateVariables = true;
                pxtab.PreserveRelativeVariableOrder = true;
                pxtab.SortOutputVariables = true;
                crosstab =
                    pxtab.Tabulate(crosstab,
                        "'NodeId' 'Var1' 'Var2' 'Var2_Level' 'Var2_Type'",
                        "'Var1_Level'",
                        "'CaseCount'",
                        CrossTabulationLib.XTabAggregateType.XTabAggregateSum,
                        CrossTabulationLib.XTabMultipleIDType.XTabMultipleIDWarning, false, false, "", "", "", "",
                        "", "", 4000) as Spreadsheet;
                // Keeps rows whose counts sum above zero. Example: with count columns 6 to 8 the
                // text is 'v6+v7+v8>0'.
                string subset = "";
                for (int j = 6; j <= crosstab.NumberOfVariables; j++)
                {
                    subset += string.Format("v{0}{1}", j, j < crosstab.NumberOfVariables ? "+" : ">0");
                }

                crosstab = crosstab.Subset("*", subset, "", "", "") as Spreadsheet;
                // Uses the same ordering as the other path: columns 3, 5, then 4.
                crosstab.SortData("3", null, null, "5", null, null, "4");
            }

            return crosstab;
        }
    }
}
