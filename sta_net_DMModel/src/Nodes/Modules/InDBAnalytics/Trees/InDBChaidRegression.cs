/*
 * Computes, inside the database, the CHAID cross-tabulation for one tree node: the first entry of
 * the first-variable list against each categorical and continuous predictor. Each categorical
 * predictor gets one sub-select per category code and each continuous predictor one per percentile
 * interval, and the sub-selects of a predictor are joined with UNION ALL. The query running option
 * decides how these blocks run: either each block is a separate query and the result sets are
 * merged, or all blocks are concatenated into one query that runs once. The merged spreadsheet
 * then loses its rows whose frequency columns sum to zero and is sorted.
 */
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees
{
    /// <summary>
    /// Regression variant of the in-database tree: it reads its CHAID specification and results
    /// from the regression parameters and builds node cross-tab queries from the regression query
    /// templates.
    /// </summary>
    public class InDBChaidRegression : InDBTreeBase
    {
        public InDBChaidRegression(IInDBTree obj)
            : base(obj)
        {
        }

        public override ItreesCHAIDSpecification Specifications
        {
            get
            {
                // Parameters is narrowed to the in-database CHAID regression type and then read
                // through the CHAID regression interface to reach its specifications; Results
                // below reaches the same object in the same way.
                return ((ViewModel.Nodes.ITrees.ItreesCHAIDRegression)(Parameters as ViewModel.Nodes.Modules.InDBAnalytics.Trees.ItreesCHAIDRegressionInDB)).Specifications;
            }
        }

        public override ItreesCRTResults Results
        {
            get
            {
                return ((ViewModel.Nodes.ITrees.ItreesCHAIDRegression)(Parameters as ViewModel.Nodes.Modules.InDBAnalytics.Trees.ItreesCHAIDRegressionInDB)).Results;
            }
        }

        /// <summary>
        /// Returns null when no predictor produced a result set. A non-empty whereclause is added
        /// with " and " to every sub-select's filter. ssCatcodes supplies the codes for each
        /// categorical variable, and sThirdVarListPercentileBoundaries holds one boundary string
        /// per continuous variable, in the same order as ThirdVariableList.
        /// </summary>
        protected override Spreadsheet GetCrossTabSpreadsheet(InputDescriptor pInputData, Spreadsheet dummy,
                                                              Spreadsheet ssCatcodes, string[] sThirdVarListPercentileBoundaries,
                                                              int nodeid, string whereclause)
        {
            // The input data's own query is wrapped as a derived table named sub2, and every
            // generated sub-select reads from it.
            string wnClause = @" (" + pInputData.get_InDBAnalyticsInfo().Query + ") sub2 ";
            // A non-null builder means Accumulate mode: every predictor block is appended here and
            // runs once at the end. Null means each predictor's block is collected into a list and
            // run as a batch.
            StringBuilder queryStr = Queries.QueryRunningOption == EnumQueryRunningOptions.Accumulate ? new StringBuilder() : null;
            // Collects the cross-tab rows of all predictors and stays null if nothing is produced.
            Spreadsheet ssAllSecondVars = null;
            // Categorical variables
            bool unionAppended = false;
            // unionAppended is shared by the categorical and continuous sections, so in Accumulate
            // mode exactly one UnionAll separates consecutive variable blocks, even across the
            // switch from categorical to continuous.
            if (VariablesInfoTemporary.SecondVariablesCount > 0)
            {
                List<string> categoricalVarsQueryList = new List<string>();
                StringBuilder sbCategoricalVarQuery = new StringBuilder();
                bool firstQuery = false;
                foreach (var variable in VariablesInfoTemporary.SecondVariableList)
                {
                    sbCategoricalVarQuery.Clear();
                    firstQuery = false;
                    // A variable for which no codes are returned is skipped and contributes no
                    // block.
                    var codesArray = Codes(ssCatcodes, variable);
                    if (codesArray != null)
                    {
                        foreach (string code in codesArray)
                        {
                            // firstQuery is reset for each variable, so UnionAll goes only between
                            // codes of the same variable; for example, codes A, B, C give A UNION
                            // ALL B UNION ALL C.
                            if (firstQuery)
                            {
                                sbCategoricalVarQuery.Append(Queries.UnionAll);
                            }
                            else
                            {
                                firstQuery = true;
                            }
                            // Template arguments: node id, first entry of the first-variable list,
                            // predictor name, 0, category code, the sub2 derived table, the
                            // optional extra filter, and 0.
                            sbCategoricalVarQuery.Append(string.Format(Queries.Query_CrossTab_CategoricalPredictor_Regression,
                                                                       nodeid,
                                                                       VariablesInfoTemporary.FirstVariableList[0],
                                                                       variable,
                                                                       0,
                                                                       code,
                                                                       wnClause,
                                                                       string.IsNullOrEmpty(whereclause) ? "" : (" and " + whereclause),
                                                                       0
                                )
                                );
                        }

                        if (queryStr == null)
                            categoricalVarsQueryList.Add(sbCategoricalVarQuery.ToString());
                        else
                        {
                            if (unionAppended)
                                queryStr.Append(Queries.UnionAll);
                            else
                                unionAppended = true;
                            queryStr.Append(sbCategoricalVarQuery);
                        }
                    }
                }

                if (queryStr == null)
                {
                    // Runs the per-variable queries as one batch and receives a single spreadsheet
                    // for all categorical predictors.
                    var objAllVars = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(
                                        ExecuteQueriesOptions.WaitForOneRSOnly, (object[])categoricalVarsQueryList.ToArray(),
                                        String.Format(Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE, nodeid));
                    if (objAllVars != null)
                    {
                        ssAllSecondVars = objAllVars as Spreadsheet;
                        // Column 5 is set to string type here, and only on this separate-queries
                        // path.
                        ssAllSecondVars.set_VariableType(5, VariableType.STA_DataTypeString);
                    }
                }
            }

            // Continuous variables

            if (VariablesInfoTemporary.ThirdVariablesCount > 0)
            {
                List<string> contiuousVarQueryList = new List<string>();
                StringBuilder sbContinuousVarQuery = new StringBuilder();
                bool firstQuery = false;
                for (int i = 0; i < VariablesInfoTemporary.ThirdVariableList.Length; i++)
                {
                    double[] tmpb = PercentileBoundaries(sThirdVarListPercentileBoundaries[i]);
                    // The last parsed boundary is dropped because the top interval is open-ended
                    // instead. For example, boundaries 10, 20, 30 leave pb = {10, 20}, which gives
                    // the intervals (-Infy,10], (10,20] and (20,Infy].
                    var pb = new double[tmpb.Length - 1];
                    Array.Copy(tmpb, pb, pb.Length);

                    double previousUpperBound = Double.NaN;

                    sbContinuousVarQuery.Clear();
                    firstQuery = false;
                    // Run one step past the trimmed boundaries (j == pb.Length) to emit the top
                    // interval. previousUpperBound stays NaN only for the first interval.
                    for (var j = 0; j <= pb.Length; j++)
                    {
                        if (firstQuery)
                        {
                            sbContinuousVarQuery.Append(Queries.UnionAll);
                        }
                        else
                        {
                            firstQuery = true;
                        }

                        // Label, filter and upper-bound value follow four cases. When pb is empty,
                        // the single interval filters on IS NOT NULL. The first of several
                        // intervals filters on <= pb[0], the last on > previous bound, and middle
                        // ones on > previous bound And <= pb[j]. The column name is wrapped in the
                        // query delimiters. Numbers use invariant-culture G format, so the SQL
                        // always has a dot as decimal separator.
                        var query = new object[]
									{
										nodeid,
                                        VariablesInfoTemporary.FirstVariableList[0],
										VariablesInfoTemporary.ThirdVariableList[i],
										0,
										string.Format("({0},{1}]", (Double.IsNaN(previousUpperBound) ? "-Infy" : previousUpperBound.ToString("G", System.Globalization.CultureInfo.InvariantCulture)), 
                                                            j == pb.Length ? "Infy" : pb[j].ToString("G", System.Globalization.CultureInfo.InvariantCulture)),
										wnClause,
										string.IsNullOrEmpty(whereclause) ? "" : (" and " + whereclause),
										Double.IsNaN(previousUpperBound)
											? (j == pb.Length
												? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{1}{0}{2} IS NOT NULL", VariablesInfoTemporary.ThirdVariableList[i], Queries.LDelimiter,Queries.RDelimiter)
												: string.Format(System.Globalization.CultureInfo.InvariantCulture, "{2}{0}{3}<={1:G}", VariablesInfoTemporary.ThirdVariableList[i], pb[j],Queries.LDelimiter,Queries.RDelimiter))
											: (j == pb.Length
												? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{2}{0}{3}>{1:G}", VariablesInfoTemporary.ThirdVariableList[i], previousUpperBound, Queries.LDelimiter,Queries.RDelimiter)
												: string.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{0}{4}>{1:G} And {3}{0}{4}<={2:G}", VariablesInfoTemporary.ThirdVariableList[i], previousUpperBound, pb[j],Queries.LDelimiter,Queries.RDelimiter)),
										j == pb.Length ? Queries.MaxValueForInfinity : pb[j].ToString("G", System.Globalization.CultureInfo.InvariantCulture)
									};
                        sbContinuousVarQuery.AppendFormat(Queries.Query_CrossTab_ContinuosPredictor_Regression, query);
                        // previousUpperBound is advanced only after the query for interval j is appended, so each
                        // interval's lower bound is the previous upper bound.
                        if (j < pb.Length)
                        {
                            previousUpperBound = pb[j];
                        }
                    }

                    if (queryStr == null)
                        contiuousVarQueryList.Add(sbContinuousVarQuery.ToString());
                    else
                    {
                        if (unionAppended)
                            queryStr.Append(Queries.UnionAll);
                        else
                            unionAppended = true;
                        queryStr.Append(sbContinuousVarQuery);
                    }
                }

                if (queryStr == null)
                {
                    // Runs all continuous blocks as one batch. Their rows are appended to the
                    // categorical result when one exists; otherwise they become the result.
                    var objAllVars = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(
                                        ExecuteQueriesOptions.WaitForOneRSOnly, (object[])contiuousVarQueryList.ToArray(),
                                        String.Format(Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE, nodeid));
                    if (objAllVars != null)
                    {
                        if (ssAllSecondVars == null)
                        {
                            ssAllSecondVars = objAllVars as Spreadsheet;
                        }
                        else
                        {
                            AppendSpreadsheets(ssAllSecondVars, objAllVars as Spreadsheet);
                        }
                    }
                }
            }

            // Process accumulated query...

            if (queryStr != null)
            {
                // In Accumulate mode both earlier execution steps were skipped, so ssAllSecondVars
                // is still null here and is set from this single concatenated query.
                ssAllSecondVars = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(queryStr.ToString(), true, 0,
                                            String.Format(Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE, nodeid)) as Spreadsheet;
            }

            // Post process... (need to remove all cases with zero frequency)

            if (ssAllSecondVars != null)
            {
                var query = "";
                // Builds a filter that sums every column from 6 to the last one; for example, 8
                // columns give "v6+v7+v8>0". With fewer than 6 columns the filter stays empty.
                for (int i = 6; i <= ssAllSecondVars.NumberOfVariables; i++)
                {
                    query += string.Format("v{0}{1}", i, (i < ssAllSecondVars.NumberOfVariables ? "+" : ">0"));
                }
                // Keeps only the rows whose listed columns have a nonzero total.
                ssAllSecondVars = ssAllSecondVars.get_Subset("*", query, "", "", "") as Spreadsheet;
                // Sorts the remaining rows by variable 3, then 5, then 4.
                ssAllSecondVars.SortData("3", System.Type.Missing, System.Type.Missing, "5", Type.Missing, Type.Missing,
                                         "4", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                         Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                         Type.Missing);

            }

            // Null when neither section produced a result set.
            return ssAllSecondVars;
        }
    }
}
