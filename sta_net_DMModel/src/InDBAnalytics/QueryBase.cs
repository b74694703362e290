/*
 * Builds SQL text for statistics computed inside the database. It covers per-variable simple
 * statistics, skewness and kurtosis in one or two passes, a pairwise correlation matrix, weighted
 * case totals, copy, sort and select statements, stratified-sampling filters, and the statements
 * of an in-database lasso and logistic fit. Many generators wrap the parent node's query as a
 * derived table under a fresh temp alias, and apply casewise deletion with not-null tests over the
 * continuous variables. The statistics queries put raw aggregates aliased by short names v1, v2, …
 * in an inner select and combine them in an outer one, so alias formats in templates and outer
 * clauses must agree. Wide selections are cut into several queries by a column budget, and QSplits
 * groups the queries into batches; the lasso and logistic statements read and update columns of
 * TableName and several depend on earlier ones having run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;


namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class QueryBase : QueryBuildingBlocks, IIBase
    {
        /// <summary>
        /// Maps each statistic to a delegate that turns a column name and a short alias into that
        /// statistic's select-clause fragment. QueryTemplate invokes it as Func&lt;string, string,
        /// string&gt;, so every entry needs that signature, and each statistic that SimpleStats,
        /// VarianceAndDistinctCodes or CorrMatrixStatsQueryBlock looks up needs an entry.
        /// </summary>
        protected Dictionary<SimpleStatType, Delegate> QueryTemplates;

        /// <summary>
        /// Collects finished parameter-estimate SELECT statements;
        /// CreateParameterEstimateSelectStatements and CreateLogisticParameters add to it and
        /// nothing in this class clears it, so repeated calls on one instance keep appending.
        /// </summary>
        private List<string> m_ParameterEstimateSelectStatements = new List<string>();

        #region Constructors

        public QueryBase(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters) { }

        #endregion Constructors


        /// <summary>
        /// Turns the square brackets used in the templates of this class into the database's own
        /// identifier delimiters. Callers apply it to a template before string.Format inserts
        /// names, so brackets inside the inserted names are left alone.
        /// </summary>
        protected string DelimitIdentifiers(string s)
        {
            s = s.Replace('[', LDelimiter).Replace(']', RDelimiter);
            return s;
        }

        private int SelectedVarsCount()
        {
            // Counts variables across all four selection lists, treating a missing list or missing
            // Parameters as zero; a variable in two lists counts twice. The total sizes
            // NColsPerSelectQuery and NSplitsOfSelectQueries.
            int nVar = 0;

            if (Parameters != null)
            {
                if (Parameters.FirstVariableList != null)
                    nVar += Parameters.FirstVariableList.Length;
                if (Parameters.SecondVariableList != null)
                    nVar += Parameters.SecondVariableList.Length;
                if (Parameters.ThirdVariableList != null)
                    nVar += Parameters.ThirdVariableList.Length;
                if (Parameters.FourthVariableList != null)
                    nVar += Parameters.FourthVariableList.Length;
            }
            return nVar;
        }

        /// <summary>
        /// defines the number of columns per select query uces in the pairwise association matrix query
        /// </summary>
        public virtual int NColsPerSelectQuery
        {
            get
            {
                // With 1 to 300 selected variables the budget is 250 columns per query, otherwise,
                // including when none are selected, 450: 300 variables give 250, 301 give 450.
                int n = SelectedVarsCount();
                //small datasets with 250 vars generates queries which take less than a second. Increasing the # of vars would adsd too much overhead.
                return (n > 0 && n <= 300) ? 250 : 450;
            }
        }

        /// <summary>
        /// defines the parallel hint to be used with our queries
        /// </summary>
        public virtual string ParallelHint
        {
            // The hint carries spaces on both sides so it can be concatenated straight after
            // SELECT or UPDATE and before a column list or table name.
            get
            { return " /*+ PARALLEL */ "; }
        }

        /// <summary>
        /// defines the number of columns to be used in a union query, per select query
        /// </summary>
        public virtual int NColsUnionQuery
        {
            get { return 50; }
        }

        /// <summary>
        /// defines the number of select query to send to the database in a single execution.
        /// </summary>
        public virtual int NSelectQueriesPerExecution
        {
            get
            {
                return 25;
            }
        }

        /// <summary>
        /// defines the number of queries to be formed and sent to the data for the pairwise association matrix. Each will have a smaller list of
        /// select clauses than on a single query.
        /// </summary>
        public virtual int NSplitsOfSelectQueries
        {
            get
            {
                int n = SelectedVarsCount();
                // Divides the n(n+1)/2 pairwise cells by NColsPerSelectQuery columns times
                // NSelectQueriesPerExecution queries, rounded up. With 100 variables, 10100 over
                // 2*250*25 = 12500 gives 1 split; with 1000 variables, 1001000 over 2*450*25 =
                // 22500 gives 45. No selected variables give 0, for which QSplits returns null.
                return (int)Math.Ceiling((double)(n * (n + 1)) / (double)(2 * this.NColsPerSelectQuery * NSelectQueriesPerExecution));
            }
        }








        public string QueryTemplate(SimpleStatType Stat, string varName, string ShortvarName)
        {
            // Looks the statistic up in QueryTemplates and calls its delegate with the full and
            // short names; a statistic without an entry throws KeyNotFoundException, and a
            // delegate of another signature throws InvalidCastException.
            return ((Func<string, string, string>)QueryTemplates[Stat])(varName, ShortvarName);
        }



        public virtual string VarNotNullClause(string varName)
        {
            // Each not-null test ends with the AND separator so tests can be appended one after
            // another; the callers trim the trailing separator before the filter is used.
            return string.Format(m_VarIsNotNull, varName, m_AndSeparator);
        }


        public virtual string Sum_n()
        {
            // Counts rows as a float through sum(1.0), so the skewness and kurtosis expressions
            // divide by it in floating point. It has no short-name prefix, so SimpleStats adds it
            // once per chunk rather than once per variable.
            return string.Format(DelimitIdentifiers("cast(sum(1.0) as float) as [Sum_n]{0}"), QueryBuildingBlocks.m_CommaSeparator);
        }

        public virtual string SumX(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("sum([{0}]) as [{1}_Sum_x]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string SumX2(string varName, string ShortvarName)
        {
            // varName fills both factors, giving the sum of squares under the alias short name
            // plus _Sum_x2; the Skewness and Kurtosis expressions refer to the _Sum_x, _Sum_x2,
            // _Sum_x3 and _Sum_x4 aliases by name.
            return string.Format(DelimitIdentifiers("sum([{0}]*[{1}]) as [{2}_Sum_x2]{3}"), varName, varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string SumX3(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("sum([{0}]*[{1}]*[{2}]) as [{3}_Sum_x3]{4}"), varName, varName, varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string SumX4(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("sum([{0}]*[{1}]*[{2}]*[{3}]) as [{4}_Sum_x4]{5}"), varName, varName, varName, varName, ShortvarName, m_CommaSeparator);
        }


        /// <summary>
        /// Generates SQL code for computing Sum_x, Sum_x2 and Sum_x3
        /// </summary>
        public virtual string SumX1X2X3(string varName, string ShortvarName)
        {
            // Each of the three fragments ends with the comma separator, so their concatenation is
            // again a fragment list ending in one trailing comma.
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append(SumX(varName, ShortvarName));
            sbQuery.Append(SumX2(varName, ShortvarName));
            sbQuery.Append(SumX3(varName, ShortvarName));
            return sbQuery.ToString();
        }


        public virtual string Count(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("count([{0}]) as [{1}_Count]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Mean(string varName, string ShortvarName)
        {
            // SimpleStats names the outer column as short name, '_' and the SimpleStatType name,
            // so any template used there must alias its column with exactly that suffix, as this
            // one does with _Avg for Avg.
            return string.Format(DelimitIdentifiers("avg([{0}]) as [{1}_Avg]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Sum(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("sum([{0}]) as [{1}_Sum]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Stdev(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("stdev([{0}]) as [{1}_Stdev]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Variance(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("var([{0}]) as [{1}_Variance]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Min(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("min([{0}]) as [{1}_Min]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public virtual string Max(string varName, string ShortvarName)
        {
            return string.Format(DelimitIdentifiers("max([{0}]) as [{1}_Max]{2}"), varName, ShortvarName, m_CommaSeparator);
        }


        public List<string> CountsMeansStdDevs()
        {
            // The order Count, Avg, Stdev fixes three columns per variable in that order, which is
            // the layout SkewnessOrKurtosis reads from its spreadsheet.
            return this.SimpleStats(new List<SimpleStatType>() { SimpleStatType.Count, SimpleStatType.Avg, SimpleStatType.Stdev });
        }


        /// <summary>
        /// Builds the casewise-deleted queries, then removes from each the text running from the
        /// last m_Where up to, but not including, the last ')'. That drops the not-null filter, so
        /// the aggregates run over every row of the parent query instead of only complete cases.
        /// </summary>
        public List<string> SimpleStatsNoMDDeletion(List<SimpleStatType> SelectedSimpleStats)
        {
            List<string> sqlstmtsWithMDDeletion = SimpleStats(SelectedSimpleStats);
            List<string> queryList = new List<string>();

            foreach (string strSQL in sqlstmtsWithMDDeletion)
            {
                int iWhere = strSQL.LastIndexOf(QueryBuildingBlocks.m_Where);
                int iClosePar = strSQL.LastIndexOf(")");
                // Only queries in which a ')' follows the filter position are kept; any other
                // query is left out of the result.
                if (iClosePar > iWhere)
                {
                    queryList.Add(strSQL.Remove(iWhere, iClosePar - iWhere));
                }
            }//for
            return queryList;
        }


        public virtual List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats)
        {
            StringBuilder sbQSelectClause1 = new StringBuilder(m_Select);
            StringBuilder sbQSelectClause2 = new StringBuilder(m_Select);
            StringBuilder sbQWhereClause = new StringBuilder(m_Where);
            List<string> queryList = new List<string>();
            // Duplicates are removed so each statistic yields one column per variable and the
            // column count below is exact; Distinct keeps first-seen order, which sets the column
            // order within each variable.
            SelectedSimpleStats = SelectedSimpleStats.Distinct().ToList();
            int nSelectClauseVals = 0; //count the # of query template clauses appended into sbQSelectClause1, start from 0
            // Skewness and kurtosis are built in this pass only when the specification does not
            // ask for two passes; otherwise they are skipped here and come from
            // SkewnessOrKurtosis, which takes a spreadsheet of counts, means and standard
            // deviations.
            bool bSkewness = SelectedSimpleStats.Contains(SimpleStatType.Skewness) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();
            bool bKurtosis = SelectedSimpleStats.Contains(SimpleStatType.Kurtosis) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();

            if (bSkewness | bKurtosis)
            {
                sbQSelectClause1.Append(this.Sum_n());
            }

            int i = 0;

            // The not-null tests for all continuous variables are gathered before any select is
            // built, and the same builder goes to every chunk, so each query keeps only rows
            // complete on every variable and all chunks aggregate over the same rows.
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                sbQWhereClause.Append(this.VarNotNullClause(varName));
            }
            i = 1;
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                int nPrevVals = nSelectClauseVals;
                // Counts outer-select columns including the current variable: one per selected
                // statistic, minus skewness or kurtosis left to the two-pass route. With four
                // statistics and a budget of 250, 62 variables reach 248; the 63rd lifts the count
                // to 252 and triggers a split.
                nSelectClauseVals = nSelectClauseVals + SelectedSimpleStats.Count;
                if (SelectedSimpleStats.Contains(SimpleStatType.Skewness) && !bSkewness)
                {
                    nSelectClauseVals--;
                }
                if (SelectedSimpleStats.Contains(SimpleStatType.Kurtosis) && !bKurtosis)
                {
                    nSelectClauseVals--;
                }
                // The split is tested before the current variable is appended, and never for the
                // first one, which starts the new chunk. A chunk exceeds NColsPerSelectQuery only
                // when one variable's columns alone do, and is never empty.
                if (i > 1 && nSelectClauseVals > NColsPerSelectQuery)
                {
                    // The outer select loses its trailing comma and is wrapped around the inner
                    // aggregate query, which reads the parent query under one fresh temp alias
                    // while a second fresh alias names the inner query itself.
                    StringBuilder sbQ = new StringBuilder(sbQSelectClause2.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));

                    sbQ.Append(string.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(sbQSelectClause1, sbQWhereClause, base.m_ParentNodeQuery).ToString(), TempTableName()));
                    queryList.Add(sbQ.ToString());
                    sbQSelectClause1 = new StringBuilder(QueryBuildingBlocks.m_Select);
                    sbQSelectClause2 = new StringBuilder(QueryBuildingBlocks.m_Select);
                    // The new chunk starts with only the current variable's columns: 252 - 248
                    // leaves 4 in the example above.
                    nSelectClauseVals = nSelectClauseVals - nPrevVals;

                    // Sum_n is repeated in every chunk because the skewness and kurtosis
                    // expressions of a chunk refer to it in their own inner select.
                    if (bSkewness | bKurtosis)
                    {
                        sbQSelectClause1.Append(this.Sum_n());
                    }
                }
                // i runs across all chunks and is not reset at a split, so vN names the N-th
                // continuous variable in every query of the list.
                String ShortvarName = "v" + i.ToString();


                foreach (SimpleStatType st in SelectedSimpleStats)
                {
                    if (st == SimpleStatType.Skewness)
                    {
                        if (bSkewness)
                        {
                            sbQSelectClause1.Append(this.QueryTemplate(st, varName, ShortvarName));
                            sbQSelectClause2.Append(this.Skewness(varName, ShortvarName));
                        }
                    }
                    else if (st == SimpleStatType.Kurtosis)
                    {
                        if (bKurtosis)
                        {
                            if (!bSkewness)
                            {
                                // The Kurtosis expression also reads the _Sum_x, _Sum_x2 and
                                // _Sum_x3 columns, so when skewness is not selected its template
                                // goes into the inner select here; when skewness is selected the
                                // Skewness branch adds it, whichever of the two comes first in the
                                // list.
                                sbQSelectClause1.Append(this.QueryTemplate(SimpleStatType.Skewness, varName, ShortvarName));
                            }
                            sbQSelectClause1.Append(this.QueryTemplate(st, varName, ShortvarName));
                            sbQSelectClause2.Append(this.Kurtosis(varName, ShortvarName));
                        }
                    }
                    else
                    {
                        sbQSelectClause1.Append(this.QueryTemplate(st, varName, ShortvarName));
                        // Other statistics pass their inner column straight through under the same
                        // alias, for example v3_Count for Count on the third variable.
                        sbQSelectClause2.Append(string.Format("[{0}_{1}]{2}", ShortvarName, Enum.GetName(typeof(SimpleStatType), st), QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                i++;


            } //for each var


            // The last chunk is emitted only when it has columns. With no continuous variables, or
            // when the only statistics are skewness or kurtosis left to the two-pass route, the
            // count stays 0 and the list comes back empty.
            if (nSelectClauseVals > 0)
            {
                StringBuilder sbQ = new StringBuilder(sbQSelectClause2.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
                sbQ.Append(string.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(sbQSelectClause1, sbQWhereClause, base.m_ParentNodeQuery).ToString(), TempTableName()));
                queryList.Add(sbQ.ToString());
            }

            return queryList;
        }


        public virtual string Skewness(string varName, string ShortvarName)
        {
            // With S = Sum_x2 - Sum_x²/n, the sum of squared deviations, and C = Sum_x3 -
            // 3·Sum_x·Sum_x2/n + 2·Sum_x³/n², the sum of cubed deviations, the result is
            // n/((n-1)(n-2))·C·(n-1)^1.5/S^1.5, which equals n·C/((n-1)(n-2)·s³) with s² =
            // S/(n-1). It is NULL when S is 0 or n ≤ 3, where a denominator would be zero. varName
            // is not used; every placeholder up to {12} is the short name.
            return string.Format("case when ([{0}_Sum_x2] - (1.0/Sum_n) * [{1}_Sum_x] * [{2}_Sum_x]) = 0 or Sum_n <= 3 " +
                         "then NULL " +
                         "else " +
                             "(1.0*Sum_n/((Sum_n-1.0)*(Sum_n-2.0)))*(" +
                     "[{3}_Sum_x3]-(3.0/Sum_n)*[{4}_Sum_x]*[{5}_Sum_x2]+(2.0/(Sum_n*Sum_n))*[{6}_Sum_x]*[{7}_Sum_x]*[{8}_Sum_x])*power(Sum_n-1.0,1.5)/(power(([{9}_Sum_x2]-(1.0/Sum_n)*[{10}_Sum_x]*[{11}_Sum_x]),1.5)) end [{12}_Skewness]{13}",
                   ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }


        public virtual string Kurtosis(string varName, string ShortvarName)
        {
            // With S as in Skewness and Q = Sum_x4 - 4·Sum_x·Sum_x3/n + 6·Sum_x²·Sum_x2/n² -
            // 3·Sum_x⁴/n³, the sum of fourth-power deviations, the result is
            // n(n+1)/((n-1)(n-2)(n-3))·Q·(n-1)²/S² - 3(n-1)²/((n-2)(n-3)), the sample excess
            // kurtosis. It is NULL when S is 0 or n ≤ 4, since n = 4 already zeroes n - 3.
            return string.Format("case when ([{0}_Sum_x2] - (1.0/Sum_n) * [{1}_Sum_x] * [{2}_Sum_x]) = 0 or Sum_n <= 4 " +
                                 "then NULL " +
                                 "else " +
                                     "(1.0*Sum_n*(Sum_n+1)/((Sum_n-1.0)*(Sum_n-2.0)*(Sum_n-3.0)))*(" +
                             "[{3}_Sum_x4]-(4.0/Sum_n)*[{4}_Sum_x]*[{5}_Sum_x3]+(6.0/(Sum_n*Sum_n))*[{6}_Sum_x]*[{7}_Sum_x]*[{8}_Sum_x2]-(3.0/(Sum_n*Sum_n*Sum_n))*[{9}_Sum_x]*[{10}_Sum_x]*[{11}_Sum_x]*[{12}_Sum_x]" +
                             ")*power(Sum_n-1.0,2)/(power(([{13}_Sum_x2]-(1.0/Sum_n)*[{14}_Sum_x]*[{15}_Sum_x]),2)) - 3*((Sum_n-1.0)*(Sum_n-1.0)/((Sum_n-2.0)*(Sum_n-3.0))) end [{16}_Kurtosis]{17}",
                                   ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }


        public List<string> SkewnessOrKurtosis(Spreadsheet CountsMeansStdDevsofVars, bool bSkewness, bool bKurtosis)
        {
            // Second pass of the two-pass route: from row 1 of a spreadsheet holding count, mean
            // and standard deviation per continuous variable, it builds queries that sum powered
            // deviations from the known mean and scale them by constants computed here. It returns
            // null when there is no spreadsheet, no statistic is requested, or there are fewer
            // than three columns per variable.
            if (CountsMeansStdDevsofVars == null || (!bSkewness && !bKurtosis))
                return null;
            if (CountsMeansStdDevsofVars.NumberOfVariables < (Parameters.getContVarNamesUsingMeasureTypes().Length * 3))
                return null;

            List<string> queryList = new List<string>();
            StringBuilder sbQSelectClause = new StringBuilder(m_Select);
            StringBuilder sbQWhereClause = new StringBuilder();

            // Splits use a fixed budget of 450 columns, not NColsPerSelectQuery. The counter
            // starts at 1 and is reset to 0 after a split, so the first query holds one column
            // fewer than later ones can.
            int nSelectClauseVals = 0, nSelectClauses = 450;
            string[] selectClause = this.Parameters.getContVarNamesUsingMeasureTypes();

            nSelectClauseVals = 1;
            for (int i = 0; i < selectClause.Length; i++)
            {
                if (nSelectClauseVals > nSelectClauses)
                {
                    // Drops the trailing comma separator, a single char, before the FROM text is
                    // added.
                    sbQSelectClause.Length = sbQSelectClause.Length - 1;
                    // The filter text is built from the not-null tests gathered so far and is not
                    // reset at a split, so a query filters on its own variables and every earlier
                    // one. The derived table is aliased 'sub' plus a fresh temp name.
                    sbQSelectClause.Append(string.Format(m_From, m_ParentNodeQuery, "sub" + TempTableName()) + " WHERE " + sbQWhereClause.ToString().TrimEnd(m_AndSeparator.ToArray()));
                    queryList.Add(sbQSelectClause.ToString());
                    nSelectClauseVals = 0;
                    sbQSelectClause = new StringBuilder(m_Select);
                }
                string ShortvarName = "v" + (i + 1).ToString();
                // Column i*3+1 is the variable's count, i*3+2 its mean and i*3+3 its standard
                // deviation, the layout CountsMeansStdDevs produces.
                double nCasesforVarI = CountsMeansStdDevsofVars.get_Value(1, i * 3 + 1);

                // With three or fewer cases, or a missing mean or deviation, each requested
                // statistic becomes a NULL column, so every variable keeps its columns; the
                // variable still joins the not-null filter.
                if (nCasesforVarI <= 3 || CountsMeansStdDevsofVars.get_MissingData(1, i * 3 + 2) || CountsMeansStdDevsofVars.get_MissingData(1, i * 3 + 3))
                {
                    if (bSkewness)
                    {
                        sbQSelectClause.Append(" NULL as " + ShortvarName + "_Skewness" + m_CommaSeparator);
                        nSelectClauseVals++;
                    }
                    if (bKurtosis)
                    {
                        sbQSelectClause.Append(" NULL as " + ShortvarName + "_Kurtosis" + m_CommaSeparator);
                        nSelectClauseVals++;
                    }
                    sbQWhereClause.Append(this.VarNotNullClause(selectClause[i]));
                    continue;
                }

                double mean = CountsMeansStdDevsofVars.get_Value(1, i * 3 + 2);
                double stdev = CountsMeansStdDevsofVars.get_Value(1, i * 3 + 3);

                // A zero standard deviation would be a divisor in the scaling below, so both
                // columns become NULL instead.
                if (stdev == 0)
                {
                    if (bSkewness)
                    {
                        sbQSelectClause.Append(" NULL as " + ShortvarName + "_Skewness" + m_CommaSeparator);
                        nSelectClauseVals++;
                    }
                    if (bKurtosis)
                    {
                        sbQSelectClause.Append(" NULL as " + ShortvarName + "_Kurtosis" + m_CommaSeparator);
                        nSelectClauseVals++;
                    }
                    sbQWhereClause.Append(this.VarNotNullClause(selectClause[i]));
                    continue;
                }

                if (bSkewness)
                {
                    // Skewness is n·Σ(x - mean)³ / ((n-1)(n-2)) / s³. Numbers use the invariant
                    // culture so the decimal mark is '.' in any locale, and counts use the format
                    // 0.0. For n = 10, mean 2.5 and s = 1.2 the text reads (10.0*(Sum(Power(<x> -
                    // 2.5, 3.0))))/(9.0*8.0)/1.2/1.2/1.2, with <x> the delimited column.
                    sbQSelectClause.Append("(" + nCasesforVarI.ToString("0.0", CultureInfo.InvariantCulture) + "*(Sum(Power(" + LDelimiter + selectClause[i] + RDelimiter + " - " + mean.ToString(CultureInfo.InvariantCulture) + ", 3.0))))");
                    sbQSelectClause.Append("/(" + (nCasesforVarI - 1.0).ToString("0.0", CultureInfo.InvariantCulture) + "*" + (nCasesforVarI - 2).ToString("0.0", CultureInfo.InvariantCulture) + ")/" + stdev.ToString(CultureInfo.InvariantCulture) + "/" + stdev.ToString(CultureInfo.InvariantCulture) + "/" + stdev.ToString(CultureInfo.InvariantCulture));
                    sbQSelectClause.Append(" as " + ShortvarName + "_Skewness" + m_CommaSeparator);
                    nSelectClauseVals++;
                }
                if (bKurtosis)
                {
                    // Kurtosis needs n - 3 > 0, so with exactly four cases it is NULL while
                    // skewness is still computed; the counter below advances either way.
                    if (nCasesforVarI <= 4)
                    {
                        sbQSelectClause.Append(" NULL as " + ShortvarName + "_Kurtosis" + m_CommaSeparator);
                    }
                    else
                    {
                        // Builds excess kurtosis as (n(n+1)·Σd⁴ - 3(n-1)·(Σd²)²) /
                        // ((n-1)(n-2)(n-3)) / s⁴, with d = x - mean and s the first-pass standard
                        // deviation.
                        sbQSelectClause.Append("(" + nCasesforVarI.ToString("0.0", CultureInfo.InvariantCulture) + "*" + (nCasesforVarI + 1.0).ToString("0.0", CultureInfo.InvariantCulture) + "*(Sum(Power(" + LDelimiter + selectClause[i] + RDelimiter + " - " + mean.ToString(CultureInfo.InvariantCulture) + ", 4.0)))");
                        sbQSelectClause.Append(" - 3*Power((Sum(Power(" + LDelimiter + selectClause[i] + RDelimiter + " - " + mean.ToString(CultureInfo.InvariantCulture) + ", 2.0))),2.0) * " + (nCasesforVarI - 1.0).ToString("0.0", CultureInfo.InvariantCulture) + ")");
                        sbQSelectClause.Append("/(" + (nCasesforVarI - 1.0).ToString("0.0", CultureInfo.InvariantCulture) + "*" + (nCasesforVarI - 2.0).ToString("0.0", CultureInfo.InvariantCulture) + "*" + (nCasesforVarI - 3.0).ToString("0.0", CultureInfo.InvariantCulture) + ")/" + stdev.ToString(CultureInfo.InvariantCulture) + "/" + stdev.ToString(CultureInfo.InvariantCulture) + "/" + stdev.ToString(CultureInfo.InvariantCulture) + "/" + stdev.ToString(CultureInfo.InvariantCulture));
                        sbQSelectClause.Append(" as " + ShortvarName + "_Kurtosis" + m_CommaSeparator);
                    }
                    nSelectClauseVals++;
                }
                sbQWhereClause.Append(this.VarNotNullClause(selectClause[i]));
            }
            // The last query is added only when it holds columns; with no continuous variables the
            // list is empty.
            if (nSelectClauseVals > 0)
            {
                sbQSelectClause.Length = sbQSelectClause.Length - 1;
                sbQSelectClause.Append(string.Format(m_From, m_ParentNodeQuery, "sub" + TempTableName()) + " WHERE " + sbQWhereClause.ToString().TrimEnd(m_AndSeparator.ToArray()));
                queryList.Add(sbQSelectClause.ToString());
            }
            return queryList;
        }


        public StringBuilder BuildQueryWithParentNodeQuery(StringBuilder sbQSelectClause, StringBuilder sbQWhereClause, string ParentNodeQuery)
        {
            // Makes one complete inner query: the select list without its trailing comma, FROM the
            // parent query under a fresh temp alias, then the filter text exactly as passed, so
            // that text must start with the WHERE keyword or be empty.
            StringBuilder sb = new StringBuilder(sbQSelectClause.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));

            sb.Append(String.Format(QueryBuildingBlocks.m_From, ParentNodeQuery, TempTableName()));
            // TrimEnd treats the AND separator as a set of characters and strips any trailing run
            // of them, not one copy of the string.
            sb.Append(sbQWhereClause.ToString().TrimEnd(m_AndSeparator.ToCharArray()));
            return sb;
        }



        /// <summary>
        /// Returns the total of integer-rounded weights over cases complete on every continuous
        /// variable with a non-null weight above zero. The filter tests the raw weight while the
        /// sum rounds it, so a weight of 0.3 passes the filter and adds round(0.3) = 0.
        /// </summary>
        public virtual string CasewiseDeletedSumofWts()
        {
            string shortvarName = "wt";

            StringBuilder sbSummaryClause = new StringBuilder(m_Select);
            StringBuilder sbSelectClause = new StringBuilder(m_Select);
            StringBuilder sbQWhereClause = new StringBuilder(m_Where);

            sbSummaryClause.Append(string.Format(DelimitIdentifiers("sum(round([{0}],0)) as [{1}_Sum]{2}"), Parameters.WeightVariableName, shortvarName, m_CommaSeparator));
            sbSelectClause.Append(string.Format(DelimitIdentifiers("[{0}_{1}]{2}"), shortvarName, "Sum", m_CommaSeparator));

            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                sbQWhereClause.Append(this.VarNotNullClause(varName));
            }
            sbQWhereClause.Append(this.VarNotNullClause(Parameters.WeightVariableName));
            // This test is appended last, without an AND separator of its own, so it closes the
            // filter.
            sbQWhereClause.Append(string.Format(DelimitIdentifiers("[{0}] > 0"), Parameters.WeightVariableName));

            StringBuilder sb = new StringBuilder(sbSelectClause.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));

            sb.Append(string.Format(m_From, BuildQueryWithParentNodeQuery(sbSummaryClause, sbQWhereClause, base.m_ParentNodeQuery).ToString(), TempTableName()));

            return sb.ToString();
        }

        public virtual string GetQualifiedTableName(string TableName)
        {
            // Splits the name on the qualification separator, dropping empty parts, strips any
            // delimiter characters a part already carries and re-delimits each part, so delimited
            // and undelimited input give the same output.
            string[] qualifiedNames = TableName.Split(new char[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);
            var returnString = new StringBuilder();

            foreach (string eachName in qualifiedNames)
            {
                string name = eachName.Replace(RDelimiter.ToString(), "").Replace(LDelimiter.ToString(), "");
                returnString.Append(string.Format(DelimitIdentifiers("[{0}]"), name));
                returnString.Append(m_QualificationSeparator);
            }

            // Removes the separator after the last part. A name without parts, such as an empty
            // string, leaves the builder empty and this line throws ArgumentOutOfRangeException.
            returnString.Length = returnString.Length - 1;
            return returnString.ToString();
        }

        /// <summary>
        /// A comma separated list of delimited column names
        /// </summary>
        /// <param name="ColumnNames">An array of column names</param>
        /// <returns>The delimited column list for the input column names</returns>
        public virtual string ColumnList(string[] ColumnNames)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in ColumnNames)
            {
                sb.Append(string.Format(DelimitIdentifiers("[{0}]{1}"), s, m_CommaSeparator));
            }
            // Removes the final comma separator; an empty array leaves nothing to remove and
            // throws ArgumentOutOfRangeException, as does ColumnSortList.
            sb.Length = sb.Length - 1;
            return sb.ToString();
        }

        public virtual string ColumnSortList(string[] SortByColumnNames, bool[] SortAscending)
        {
            StringBuilder sbSortByColumns = new StringBuilder();
            for (int i = 0; i <= SortByColumnNames.GetUpperBound(0); i++)
            {
                // SortAscending is read at the same index as SortByColumnNames, so it must be at
                // least as long. Nulls sort last in both directions.
                sbSortByColumns.Append(string.Format(DelimitIdentifiers("[{0}] {1}{2}"), SortByColumnNames[i], (SortAscending[i] ? "asc nulls last" : "desc nulls last"), m_CommaSeparator));
            }
            sbSortByColumns.Length = sbSortByColumns.Length - 1;
            return sbSortByColumns.ToString();
        }


        public virtual string Sort(string[] SortByColumnNames, bool[] SortAscending)
        {
            // Selects every variable of the parameter list, in list order, from the parent query
            // and sorts by the given columns.
            return string.Format("select {0} from ({1}) {2} order by {3}", ColumnList(Parameters.getVariablesList()), base.m_ParentNodeQuery, TempTableName(), ColumnSortList(SortByColumnNames, SortAscending));
        }

        /// <summary>
        /// A simple select statement which results in the data being passed via the remote rendering call back
        /// </summary>
        /// <param name="SelectedVars">An array of column names</param>
        /// <returns>A select statement for the input column names</returns>
        public virtual string Select(string[] SelectedVars)
        {
            return string.Format("select {0} from ({1}) {2}", ColumnList(SelectedVars), base.m_ParentNodeQuery, TempTableName());
        }
        /// <summary>
        /// A simple select statement which results in the data being passed via the remote rendering call back
        /// </summary>
        /// <param name="SelectedVars">An array of column names</param>
        /// <returns>A select statement for the input column names</returns>
        public virtual string Select(string[] SelectedVars, string TableName)
        {
            return string.Format(DelimitIdentifiers("select {0} from {1}"), ColumnList(SelectedVars), GetQualifiedTableName(TableName));
        }

        /// <summary>
        /// A simple select distinct statement on a single column which results in the data being passed via the remote rendering call back
        /// </summary>
        /// <param name="SelectedVars">An array of column names</param>
        /// <returns>A select statement for the input column names</returns>
        public virtual string SelectDistinct(string[] SelectedVars)
        {
            return string.Format("select distinct {0} from ({1}) {2}", ColumnList(SelectedVars), base.m_ParentNodeQuery, TempTableName());
        }

        /// <summary>
        /// Selects the first row of each group of distinct values of the distinct variables
        /// </summary>
        public virtual string SelectDistinct(string[] SelectedVars, string[] DistinctVars)
        {
            // Numbers rows within each group of equal DistinctVars and keeps row 1. The window is
            // ordered by the partition columns themselves, so which row of a group is kept is left
            // to the database. The two TempTableName calls give two different aliases, one for the
            // parent query and one for the numbered set.
            return String.Format("select {0} from (select {0}, row_number() over (partition by {1} order by {1}) as StatRowNumber from ({2}) {3}) {4} where StatRowNumber = 1", ColumnList(SelectedVars), ColumnList(DistinctVars), m_ParentNodeQuery, TempTableName(), TempTableName());
        }

        public virtual string DropTable(string TableName)
        {
            return string.Format(DelimitIdentifiers("drop table {0}"), GetQualifiedTableName(TableName));
        }

        public virtual string InsertInto(string[] SelectedVars, string TableName)
        {
            // The same delimited column list names the target columns and the columns read from
            // the parent query, so they line up by position.
            return string.Format(DelimitIdentifiers("insert into {0} ({1}) select {1} from ({2}) {3}"), GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        public virtual string SelectInto(string[] SelectedVars, string TableName)
        {
            // SELECT … INTO and CREATE TABLE … AS below are two syntaxes for building a table from
            // the parent query; which one a database accepts depends on its dialect.
            return string.Format(DelimitIdentifiers("select {0} into {1} from ({2}) {3}"), ColumnList(SelectedVars), GetQualifiedTableName(TableName), m_ParentNodeQuery, TempTableName());
        }

        public virtual string CreateTableFromSelect(string[] SelectedVars, string TableName)
        {
            return string.Format(DelimitIdentifiers("create table {0} as select {1} from ({2}) {3}"), GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        public virtual string TableRowCount(string TableName)
        {
            return string.Format(DelimitIdentifiers("select count(*) from {0}"), GetQualifiedTableName(TableName));
        }

        public virtual string SelectEmptyTable(string TableName)
        {
            // The 1=0 filter returns no rows while still giving the table's column layout.
            return string.Format(DelimitIdentifiers("select * from {0} where 1=0"), GetQualifiedTableName(TableName));
        }

        public virtual string[] StratificationSamplingWhereClauses(string[] StratificationVariables, string[][] StatificationCodes)
        {
            // Builds one WHERE clause per combination of stratum codes. Row i of
            // StatificationCodes holds the codes of StratificationVariables[i], so there must be
            // at least as many variable names as code rows.
            if (StratificationVariables == null || StratificationVariables.Length == 0)
                throw new COMException(ErrorMessages.ERROR_NOSTRATAVAR_SELECTED, ComExceptionCodes.E_FAIL);

            if (StatificationCodes == null || StatificationCodes.Length == 0)
                throw new COMException(ErrorMessages.ERROR_NOSTRATACODE_SELECTED, ComExceptionCodes.E_FAIL);

            List<string> codes = new List<string>(StatificationCodes[0]);
            List<string> newList = new List<string>();

            for (int i = 0; i < StatificationCodes.Length; i++)
            {
                for (int j = 0; j < StatificationCodes[i].Length; j++)
                {
                    double d;
                    // Codes that parse as numbers are rewritten in the caller's arrays as
                    // integers, truncating toward zero: '3.0' becomes '3' and '2.7' becomes '2'.
                    // Parsing follows the current culture.
                    if (double.TryParse(StatificationCodes[i][j], out d))
                        StatificationCodes[i][j] = ((int)d).ToString();
                }
            }

            for (int i = 0; i < codes.Count; i++)
            {
                // Starts one clause per code of the first variable. Single quotes in a code are
                // doubled so they stay inside the string literal, and a null code gives an empty
                // literal.
                codes[i] = string.Format(DelimitIdentifiers("where [{0}] = '{1}'"), StratificationVariables[0], codes[i]?.Replace("'", "''"));
            }


            // Each further variable multiplies the clause list by its code count: codes {1, 2} for
            // A and {x, y} for B give four clauses, from where [A] = '1' and [B] = 'x' to where
            // [A] = '2' and [B] = 'y'. A variable with no codes empties the list.
            for (int i = 1; i < StatificationCodes.Length; i++)
            {
                newList.Clear();
                for (int j = 0; j < codes.Count; j++)
                {
                    for (int k = 0; k < StatificationCodes[i].Length; k++)
                    {
                        newList.Add(string.Format(DelimitIdentifiers("{0} and [{1}] = '{2}'"), codes[j], StratificationVariables[i], StatificationCodes[i][k]?.Replace("'", "''")));
                    }
                }

                codes = new List<string>(newList);
            }
            return codes.ToArray();
        }

        public string CastSelectedColumnsToFloat(string Query, string[] varsToCast, string[] othervars)
        {
            // Wraps Query as a derived table and re-selects it, the listed columns cast to float
            // under their own names and othervars passed through first. With nothing to cast,
            // Query comes back as given and othervars is ignored.
            if (varsToCast == null || varsToCast.Length == 0)
            {
                return Query;
            }
            else
            {
                StringBuilder sb = new StringBuilder(m_Select);
                string selectClause = "cast([{0}] as float) as [{1}]{2}";

                if (othervars != null && othervars.Length > 0)
                {
                    foreach (string othervar in othervars)
                    {
                        sb.Append(string.Format(DelimitIdentifiers("[{0}]{1}"), othervar, m_CommaSeparator));
                    }
                }

                foreach (string var in varsToCast)
                {
                    sb.Append(string.Format(DelimitIdentifiers(selectClause), var, var, m_CommaSeparator));
                }
                sb.Length = sb.Length - 1;
                sb.Append(string.Format(m_From, Query, TempTableName()));
                return sb.ToString();
            }
        }

        public virtual string CorrXYWithWtsQueryBlock(string Xvar, string Yvar, string ShortvarNameX, string ShortvarNameY, string Wtvar)
        {
            // Unweighted, this is the database's CORR over the pair. Weighted, it is Pearson's
            // formula with integer-rounded weights, (W·Σwxy - Σwx·Σwy) / sqrt((W·Σwy² -
            // (Σwy)²)(W·Σwx² - (Σwx)²)) with W = Σw. Both alias the result r_ followed by the two
            // short names, such as r_v1v2.
            string UnweightedVersion = DelimitIdentifiers("CORR([{0}],[{1}]) as [r_{2}{3}]");


            string WeightedVersion =
            DelimitIdentifiers("(SUM(ROUND([{0}],0))*SUM(ROUND([{0}],0)*[{1}]*[{2}]) - SUM(ROUND([{0}],0)*[{1}])*SUM(ROUND([{0}],0)*[{2}]))/sqrt((SUM(ROUND([{0}],0))*SUM(ROUND([{0}],0)*[{1}]*[{1}])-SUM(ROUND([{0}],0)*[{1}])*SUM(ROUND([{0}],0)*[{1}]))*(SUM(ROUND([{0}],0))*SUM(ROUND([{0}],0)*[{2}]*[{2}])-SUM(ROUND([{0}],0)*[{2}])*SUM(ROUND([{0}],0)*[{2}]))) as [r_{3}{4}]");

            if (!String.IsNullOrEmpty(Wtvar))
            {
                // Arguments go in as weight, Y, X; Pearson's value is symmetric in the pair, so
                // the order changes only the text, not the result.
                return string.Format(WeightedVersion, Wtvar, Yvar, Xvar, ShortvarNameX, ShortvarNameY) + m_CommaSeparator;
            }
            else
            {
                return string.Format(UnweightedVersion, Yvar, Xvar, ShortvarNameX, ShortvarNameY) + m_CommaSeparator;
            }
        }

        public virtual List<string> CorrMatrixStatsQueryBlock(out StringBuilder CasewiseDelete)
        {
            // Returns every variable's mean fragment, then every standard-deviation fragment, each
            // ending with a comma. Through the out parameter it hands back the not-null tests of
            // all continuous variables, without a WHERE keyword, for CompleteTheCorrelationsQuery.
            List<string> sbAll = new List<string>();
            List<string> sbStdevs = new List<string>();


            string WeightedAvg = DelimitIdentifiers("(SUM(ROUND([{1}],0)*[{0}])/SUM(ROUND([{1}],0))) as [AVG_{2}]");
            // Weighted standard deviation with rounded weights, sqrt((Σwx² - (Σwx)²/W) / (W - 1)),
            // W = Σw, beside the weighted mean Σwx / W above.
            string WeightedStdDev = DelimitIdentifiers("SQRT((SUM(ROUND([{1}],0)*[{0}]*[{0}])-(SUM(ROUND([{1}],0)*[{0}])*SUM(ROUND([{1}],0)*[{0}])/SUM(ROUND([{1}],0))))/(SUM(ROUND([{1}],0))-1)) as [STDEV_{2}]");

            CasewiseDelete = new StringBuilder();

            string[] CorrelationVars = this.Parameters.getContVarNamesUsingMeasureTypes();

            string WeightVar = this.Parameters.WeightVariableName;

            for (int i = 0; i < CorrelationVars.Length; i++)
            {
                string ShortVarName = "v" + (i + 1).ToString();

                if (!String.IsNullOrEmpty(WeightVar))
                {
                    sbAll.Add(string.Format(WeightedAvg, CorrelationVars[i], WeightVar, ShortVarName) + m_CommaSeparator);
                    sbStdevs.Add(string.Format(WeightedStdDev, CorrelationVars[i], WeightVar, ShortVarName) + m_CommaSeparator);
                }
                else
                {
                    sbAll.Add(this.QueryTemplate(SimpleStatType.Avg, CorrelationVars[i], ShortVarName));
                    sbStdevs.Add(this.QueryTemplate(SimpleStatType.Stdev, CorrelationVars[i], ShortVarName));
                }

                CasewiseDelete.Append(this.VarNotNullClause(CorrelationVars[i]));
            }
            List<string> x = new List<string>();
            x.AddRange(sbAll);
            x.AddRange(sbStdevs);
            return x;
        }

        public virtual void CompleteTheCorrelationsQuery(ref StringBuilder strFinalQuery, ref List<string> FinalListOfQueries, ref StringBuilder CasewiseDelete)
        {
            // Drops the trailing comma of the select list; callers reach here only after appending
            // at least one fragment.
            strFinalQuery.Length = strFinalQuery.Length - 1;
            if (!String.IsNullOrEmpty(Parameters.WeightVariableName))
            {
                // With a weight, the casewise tests keep their trailing AND so the weight's
                // not-null test and ROUND(weight, 0) > 0 follow directly, matching the rows to the
                // rounded-weight sums.
                strFinalQuery.Append(string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "sub" + TempTableName()) + " WHERE " + CasewiseDelete + this.VarNotNullClause(Parameters.WeightVariableName) + "ROUND(" + DelimitIdentifiers("[" + Parameters.WeightVariableName + "]") + ",0) > 0");
            }
            else
            {
                strFinalQuery.Append(string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "sub" + TempTableName()) + " WHERE " + CasewiseDelete.ToString().TrimEnd(m_AndSeparator.ToArray()));
            }

            FinalListOfQueries.Add(strFinalQuery.ToString());
            // The builder is replaced through the ref parameter so the caller carries on with a
            // fresh SELECT for the next query.
            strFinalQuery = new StringBuilder(QueryBuildingBlocks.m_Select);
        }

        public virtual List<string> CorrelationMatrix()
        {
            // Builds queries for the whole correlation output: one column per variable pair, then
            // all means, all standard deviations and a case count, k(k-1)/2 + 2k + 1 columns for k
            // variables. k = 30 gives 435 + 60 + 1 = 496, which with a budget of 250 becomes
            // queries of 250 and 246 columns. Every query has the same filter, so all columns
            // describe the same cases.
            StringBuilder CasewiseDelete = new StringBuilder();

            List<string> CorrelationVars = null, FinalListOfQueries = new List<string>();

            CorrelationVars = this.CorrMatrixStatsQueryBlock(out CasewiseDelete);

            int NumOfElementsInQuery = 0;

            StringBuilder EachSelectClause = new StringBuilder(QueryBuildingBlocks.m_Select);

            for (int i = 0; i < this.Parameters.getContVarNamesUsingMeasureTypes().Length - 1; i++)
            {
                string ShortvarName1 = "v" + (i + 1).ToString();
                for (int j = i + 1; j < this.Parameters.getContVarNamesUsingMeasureTypes().Length; j++)
                {
                    string ShortvarName2 = "v" + (j + 1).ToString();
                    NumOfElementsInQuery++;
                    // Passes variable j as X and i as Y, with short names v(i+1) then v(j+1), so
                    // the pair of the first and third variables is aliased r_v1v3.
                    EachSelectClause.Append(this.CorrXYWithWtsQueryBlock(this.Parameters.getContVarNamesUsingMeasureTypes()[j], this.Parameters.getContVarNamesUsingMeasureTypes()[i], ShortvarName1, ShortvarName2, this.Parameters.WeightVariableName));
                    if (NumOfElementsInQuery == this.NColsPerSelectQuery)
                    {
                        CompleteTheCorrelationsQuery(ref EachSelectClause, ref FinalListOfQueries, ref CasewiseDelete);
                        NumOfElementsInQuery = 0;
                    }
                }
            }

            if (!String.IsNullOrEmpty(this.Parameters.WeightVariableName))
            {
                // NCases is the total rounded weight when a weight is set, otherwise the row count
                // as a float.
                CorrelationVars.Add("sum(ROUND(" + DelimitIdentifiers("[" + this.Parameters.WeightVariableName + "]") + ",0)) as NCases ");
            }
            else
            {
                CorrelationVars.Add("sum(1.0) as NCases ");
            }

            foreach (string s in CorrelationVars)
            {
                NumOfElementsInQuery++;
                EachSelectClause.Append(s);
                if (NumOfElementsInQuery == this.NColsPerSelectQuery)
                {
                    CompleteTheCorrelationsQuery(ref EachSelectClause, ref FinalListOfQueries, ref CasewiseDelete);
                    NumOfElementsInQuery = 0;
                }
            }

            // Flushes the remainder; when the column total is an exact multiple of the budget, the
            // last flush already happened inside the loop.
            if (NumOfElementsInQuery > 0)
            {
                CompleteTheCorrelationsQuery(ref EachSelectClause, ref FinalListOfQueries, ref CasewiseDelete);
            }

            return FinalListOfQueries;
        }

        public virtual List<string>[] CorrelationMatrixQueries()
        {
            // Groups the queries into NSplitsOfSelectQueries lists via QSplits; with no selected
            // variables that count is 0 and the result is null.
            return QueryBase.QSplits<string>(CorrelationMatrix(), NSplitsOfSelectQueries);
        }

        public virtual Spreadsheet ExecuteCorrelationQueries(InDBQueryHelper pInDBQueryHelper)
        {
            // A missing helper returns null before anything is built. All queries go in one call
            // with eqo_LastRsResults, and a result that is not a Spreadsheet also comes back as
            // null through the as cast.
            if (pInDBQueryHelper == null)
                return null;

            return pInDBQueryHelper.ExecuteQueries(ExecuteQueriesOptions.eqo_LastRsResults,
                this.CorrelationMatrix().ToArray(), Resource.INDBPROGRESSBARCOMPUTINGCORRESINPARALLEL) as Spreadsheet;
        }



        public string GetParentNodeQuery()
        {
            return base.ParentNodeQuery;
        }

        #region Lasso
        /// <summary>
        /// Y_pred is the column EstimateLogisticParameters moves by the working-response step, and
        /// Y_w the weight it sets from p(1 - p).
        /// </summary>
        internal string YAsContDepName => "Y";
        internal string YPred => YAsContDepName + "_pred";
        internal string YWt => YAsContDepName + "_w";
        internal List<string> ParameterEstimateSelectStatements => m_ParameterEstimateSelectStatements;

        //query to get parameter estimates
        public string Sum_Y_X_Wt(string Yvar, string Xvar, string ShortvarNameX, string Wtvar)
        {
            // Fragments of the weighted cross-product sums: Y_0 and Y_1 … Y_p for Y against the
            // constant and each predictor, X_0_0, X_0_i and X_i_j for the predictors, index 0
            // standing for the constant. All fragments but SumX_Y_Wt end with a comma.
            return string.Format("Sum({0}*{1}*{2}) as Y{3},", Yvar, Xvar, Wtvar, ShortvarNameX);
        }

        public string Sum_X_Wt(string Xvar, string ShortvarNameX, string Wtvar)
        {
            return string.Format("Sum({0}*{1}) as X_0_{2},", Xvar, Wtvar, ShortvarNameX);
        }

        public string Sum_Wt(string Wtvar)
        {
            return string.Format("Sum({0}) as X_0_0,", Wtvar);
        }

        public string Sum_Y_Wt(string Yvar, string Wtvar)
        {
            return string.Format("Sum({0}*{1}) as Y_0,", Yvar, Wtvar);
        }

        public string SumX_Y_Wt(string Xvar, string Yvar, string ShortvarNameX, string ShortvarNameY, string Wtvar)
        {
            // No trailing comma here; CreateLogisticParameters decides whether one follows.
            return string.Format("Sum({0}*{1}*{2}) as X_{3}_{4}", Xvar, Yvar, Wtvar, ShortvarNameX, ShortvarNameY);
        }

        public void CreateParameterEstimateSelectStatements(ref int NSelectColumns, ref StringBuilder InnerQueryString)
        {
            // Closes the select being built: trims a trailing comma, adds FROM TableName and
            // stores it, then hands back a fresh SELECT with the parallel hint and a zero count
            // through the ref parameters.
            if (InnerQueryString.ToString().EndsWith(",")) InnerQueryString.Length = InnerQueryString.Length - 1;

            InnerQueryString.Append(" FROM " + TableName);
            ParameterEstimateSelectStatements.Add(InnerQueryString.ToString());
            InnerQueryString = new StringBuilder(QueryBuildingBlocks.m_Select + ParallelHint);
            NSelectColumns = 0;
        }


        public List<string> CreateLogisticParameters(string[,] PredNamesCombined)
        {
            // The first select already holds Y_0, so the count starts at 1. For p predictors the
            // statements produce 2p + 2 + p(p+1)/2 columns in all; p = 2 gives Y_0, Y_1, Y_2,
            // X_0_0, X_0_1, X_0_2, X_1_1, X_1_2, X_2_2. Names come from column 1 of each row of
            // PredNamesCombined; column 0 is not read here.
            var NSelectColumns = 1;
            var InnerQueryString = new StringBuilder(QueryBuildingBlocks.m_Select + ParallelHint);


            //outerloop for Y
            InnerQueryString.Append(Sum_Y_Wt(YPred, YWt));

            //inner loop for y*x1, y*x2...
            for (var i = 1; i <= PredNamesCombined.GetUpperBound(0) + 1; i++)
            {
                InnerQueryString.Append(Sum_Y_X_Wt(YPred, PredNamesCombined[i - 1, 1], "_" + i, YWt));
                NSelectColumns = NSelectColumns + 1;
                // This loop tests the budget after appending and the later loops before; both
                // close the select when the count equals NColsPerSelectQuery, so no select goes
                // over the budget.
                if (NSelectColumns == NColsPerSelectQuery) CreateParameterEstimateSelectStatements(ref NSelectColumns, ref InnerQueryString);
            }

            // outer loop for sum(w)
            InnerQueryString.Append(Sum_Wt(YWt));
            NSelectColumns = NSelectColumns + 1;

            // inner loop for sum(x_i)
            for (var i = 1; i <= PredNamesCombined.GetUpperBound(0) + 1; i++)
            {
                if (NSelectColumns == NColsPerSelectQuery) CreateParameterEstimateSelectStatements(ref NSelectColumns, ref InnerQueryString);
                InnerQueryString.Append(Sum_X_Wt(PredNamesCombined[i - 1, 1], i.ToString(), YWt));
                NSelectColumns = NSelectColumns + 1;
            }

            // nested loops for sum(x_i*x_j)
            for (var i = 1; i <= PredNamesCombined.GetUpperBound(0) + 1; i++)
            {
                for (var j = i; j <= PredNamesCombined.GetUpperBound(0) + 1; j++)
                {
                    if (NSelectColumns == NColsPerSelectQuery) CreateParameterEstimateSelectStatements(ref NSelectColumns, ref InnerQueryString);
                    InnerQueryString.Append(SumX_Y_Wt(PredNamesCombined[i-1, 1], PredNamesCombined[j - 1, 1], i.ToString(), j.ToString(), YWt));
                    NSelectColumns = NSelectColumns + 1;
                    // A comma follows each X_i_j except the last pair and except when there is one
                    // predictor, where X_1_1 is the final column.
                    if(!((i == PredNamesCombined.GetUpperBound(0) + 1) && 
                            (j == PredNamesCombined.GetUpperBound(0) + 1)) &&
                            (PredNamesCombined.GetUpperBound(0)+1 > 1)) InnerQueryString.Append(",");
                }
            }

            //finish off the query
            if (NSelectColumns > 0)
            {
                if (InnerQueryString.ToString().EndsWith(",")) InnerQueryString.Length = InnerQueryString.Length - 1;
                InnerQueryString.Append(" FROM " + TableName);
                ParameterEstimateSelectStatements.Add(InnerQueryString.ToString());
            }

            // Returns the shared list, which also holds statements from earlier calls on this
            // instance.
            return ParameterEstimateSelectStatements;
        }

        public List<string>[] CreateLogisticParametersQueries(string[,] PredNamesCombined)
        {
            // The number of groups comes from NSplitsOfSelectQueries, which counts the
            // selected-variable lists rather than the predictor rows passed in.
            return QueryBase.QSplits<string>(CreateLogisticParameters(PredNamesCombined), NSplitsOfSelectQueries);
        }

        public virtual List<string> EstimateLogisticParameters() 
        {
            // Three statements to run in order against TableName: the first stores each row's
            // probability, clamped derivative and separation measures, the second takes one
            // working-response step and counts rows near separation, and the third returns the
            // totals.
            List<string> sql = new List<string>();
            // score1 is the logistic function of Y_pred, fixed at 1 or 0 beyond ±709.7, near where
            // exp would overflow a double.
            string score1 = "(CASE WHEN Y_pred>709.7 THEN 1 "
                + "WHEN Y_pred<-709.7 THEN 0 else (1.0/(1.0+exp(-Y_pred))) END)";
            // 0.5·(a + b + |a - b|) equals max(a, b), so derivative1 is p(1 - p) floored at 1E-15,
            // keeping the division in the next statement finite when p is 0 or 1.
            string derivative1 = string.Format("0.5 * ({0} * (1.0 - {0}) + 1E-15 + ABS({0} * (1.0 - {0}) - 1E-15))", score1);
            string dSep = "-(2.0*Y-1.0)*Y_pred";
            // For a 0/1 response 2Y - 1 is ±1, so dProb = 1/(1 + exp(-(2Y-1)·Y_pred)) is the
            // predicted probability of the observed class, fixed at 1 or 0 beyond ±100. Rows with
            // dProb above 0.99 add to m_iCSep and rows in (0.95, 0.99] to m_iQSep.
            string dProb = string.Format("CASE WHEN (-100.0 > {0}) THEN 1.0 WHEN (100.0 < {0}) THEN 0.0 else 1.0/(1.0+exp({0})) END", dSep);
            string cSepValueSql = string.Format("CASE WHEN ({0}>0.99) THEN m_iCSep+1 ELSE m_iCSep END", dProb);
            string qSepValueSql = string.Format("CASE WHEN ({0}>0.95) AND ({0}<=0.99) THEN m_iQSep+1 else m_iQSep END", dProb);
            sql.Add("UPDATE " + TableName
                + " SET score1=" + score1
                + ", derivative1=" + derivative1
                + ", dSep=" + dSep
                + ", dProb=" + dProb
                + ", n=0, m_iCSep=0, m_iQSep=0"
             );
            // Moves Y_pred by (Y - p)/w with w = derivative1 and makes w the new row weight. It
            // reads score1, derivative1 and dProb and the zeroed n and counters from the previous
            // statement, so the two updates must run in this order.
            sql.Add("UPDATE " + TableName
                + " SET Y_pred=Y_pred+((Y-score1)/derivative1)"
                + ", Y_w=derivative1"
                + ", n=n+1"
                + ", m_iCSep=" + cSepValueSql
                + ", m_iQSep=" + qSepValueSql
                );
            // After the two updates, Sum(n) is the row count and the other two sums count rows in
            // each separation band.
            sql.Add("SELECT Sum(n), Sum(m_iCSep), Sum(m_iQSep) FROM " + TableName
             );
            return sql;        
        }

        public virtual List<string> VarianceAndDistinctCodes() 
        {
            // One query returning the variance of each continuous variable and the number of
            // distinct codes of each categorical variable, over rows complete on both sets. Short
            // names restart at v1 for the categorical list; the _Variance and _n_distinct suffixes
            // keep v1_Variance and v1_n_distinct apart.
            List<string> sqlstmt = new List<String>();
            StringBuilder sbQSelectClause1 = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder sbQSelectClause2 = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder sbQWhereClause = new StringBuilder(QueryBuildingBlocks.m_Where);
            int i = 0;
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                string ShortvarName = "v" + (i + 1).ToString();
                sbQSelectClause1.Append(this.QueryTemplate(SimpleStatType.Variance, varName, ShortvarName));
                sbQSelectClause2.Append(string.Format(DelimitIdentifiers("\"{0}_{1}\"{2}"), ShortvarName, "Variance", QueryBuildingBlocks.m_CommaSeparator));
                sbQWhereClause.Append(this.VarNotNullClause(varName));
                i++;
            }
            i = 0;
            foreach (string varName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                string ShortvarName = "v" + (i + 1).ToString();
                string countDistinct = string.Format(DelimitIdentifiers("count(distinct \"{0}\") as \"{1}_n_distinct\"{2}"), varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
                sbQSelectClause1.Append(countDistinct);
                sbQSelectClause2.Append(string.Format(DelimitIdentifiers("\"{0}_n_distinct\"{1}"), ShortvarName, QueryBuildingBlocks.m_CommaSeparator));
                sbQWhereClause.Append(this.VarNotNullClause(varName));
                i++;
            }
            StringBuilder sb = new StringBuilder(sbQSelectClause2.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            sb.Append(String.Format(QueryBuildingBlocks.m_From, this.BuildQueryWithParentNodeQuery(sbQSelectClause1, sbQWhereClause, m_ParentNodeQuery).ToString(), TempTableName()));
            sqlstmt.Add(sb.ToString());
            return sqlstmt;    
        }
        #endregion Lasso

        #region Static methods

        /// <summary>
        /// Creates a temp table name
        /// </summary>
        /// <returns>a table name to be used in a query</returns>
        public static string TempTableName()
        {
            // Each call yields a new alias: T followed by the 16 GUID bytes in Base64 with '/' and
            // '+' turned into '_' and the '==' padding dropped, 23 characters of letters, digits
            // and '_', starting with a letter.
            return "T" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Replace("/", "_").Replace("+", "_").Replace("=", "");
        }

        /// <summary>
        /// Creates a temp table name
        /// </summary>
        /// <param name="Name">A string to be used with the guid</param>
        /// <returns>a table name to be used in a query</returns>
        public static string TempTableName2(string Name)
        {
            // The GUID text keeps its 36 characters with '-' replaced by '_'; Name is inserted
            // between as given.
            return "TempTable" + Name + Guid.NewGuid().ToString().Replace('-', '_');
        }

        /// <summary>
        /// A simple array merger.
        /// </summary>
        /// <typeparam name="T">Input type</typeparam>
        /// <param name="Arr1">Array one</param>
        /// <param name="Arr2">Array two</param>
        /// <returns>A sequential append of the array one, then array two.</returns>
        public static T[] MergeArrays<T>(T[] Arr1, T[] Arr2)
        {
            // A new array is built only when both inputs exist; with one null the other array
            // itself is returned, not a copy, and with both null the result is null.
            if (Arr1 != null && Arr2 != null)
            {
                T[] ret = new T[Arr1.Length + Arr2.Length];
                Array.Copy(Arr1, ret, Arr1.Length);
                Array.Copy(Arr2, 0, ret, Arr1.Length, Arr2.Length);
                return ret;
            }
            if (Arr1 != null && Arr2 == null) return Arr1;
            if (Arr1 == null && Arr2 != null) return Arr2;
            return null;
        }

        public static void ResizeArray<T>(ref T[,] original, int newCoNum, int newRoNum)
        {
            // newCoNum is the new length of dimension 0 and newRoNum of dimension 1. Array.Copy
            // treats a two-dimensional array as one row-major run, so each old row of columnCount
            // items moves from offset h·columnCount to h·newRoNum; growing 2×3 to 4×5 moves row 1
            // from offsets 3-5 to 5-7. Both new lengths must be at least the old ones, or
            // Array.Copy throws; new cells hold default(T).
            var newArray = new T[newCoNum, newRoNum];
            int columnCount = original.GetLength(1);
            int columnCount2 = newRoNum;
            for (int i = original.GetUpperBound(0), h = 0; h <= i; h++)
                Array.Copy(original, (h * columnCount), newArray, h * columnCount2, columnCount);
            original = newArray;
        }

        public static List<T>[] QSplits<T>(List<T> list, int Splits)
        {
            if (list == null || Splits < 1)
            {
                return null;
            }
            List<T>[] a = new List<T>[Splits];
            // Each list takes ceil(Count / Splits) items in input order, and Splits lists are
            // always returned even when later ones are empty: 10 items in 4 splits give 3, 3, 3,
            // 1, and 2 items give 1, 1, 0, 0.
            int NElementsInEachSplit = (int)Math.Ceiling((double)list.Count / (double)Splits);
            int begin = 0;
            int i = 0;
            for (i = 0; i < a.Length; i++)
            {
                a[i] = new List<T>();
                for (int j = begin; j < begin + NElementsInEachSplit; j++)
                {
                    if (j < list.Count)
                        a[i].Add(list[j]);
                }
                begin = begin + NElementsInEachSplit;
            }
            return a;
        }

        #region Lasso

        public virtual List<string> ScaleWeightQuery()
        {
            List<string> sql = new List<string>();
            // Divides every working weight by their total so the weights sum to 1, after which a
            // sum such as SUM(Y_w*X1) is a weighted mean.
            sql.Add("UPDATE " + ParallelHint + TableName
                + " SET Y_w=Y_w/(SELECT SUM(Y_w) FROM " + TableName + ")"
             );
            return sql;
        }

        public virtual List<string> StandardizationQuery(LassoAnalysisType scAnalysisType, bool bIntercept, int nVars) 
        {
            // Returns, in running order, SELECTs that compute sums or norms alternating with
            // UPDATEs that weight, center or scale Y and X1 … Xn. The UPDATEs hold the tokens [vy]
            // and [v1] … [vn] as written; this method does not replace them with values. The
            // column X{nVars} is written outside each loop, so nVars must be at least 1.
            List<string> queries = new List<string>();
            var As = new StringBuilder();
            string FromClause = Environment.NewLine + "FROM " + TableName + Environment.NewLine;

            var query = "SELECT " + ParallelHint + Environment.NewLine;
            switch (scAnalysisType)
            {
                case LassoAnalysisType.scLinear:
                    if (bIntercept)
                    {
                        //weighted mean center
                        As.Append(query + "SUM(Y_w*Y)," + Environment.NewLine);
                        // Weighted sums of Y and each X, which are weighted means when the weights
                        // sum to 1.
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SUM(Y_w*X{0}),", i) + Environment.NewLine);
                        As.Append(string.Format("SUM(Y_w*X{0})", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        // Subtracts the value standing for [vy] or [vi] and multiplies by
                        // sqrt(Y_w), so later plain sums of squares and products become weighted
                        // ones.
                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine + "Y = SQRT(Y_w)*(Y-([vy])),"+ Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = SQRT(Y_w)*(X{0}-([v{0}])),", i) + Environment.NewLine);
                        As.Append(string.Format("X{0} = SQRT(Y_w)*(X{0}-([v{0}]))", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();
                        
                        //weighted sum of squares for variance calculations
                        As.Append(query + "SQRT(SUM(Y*Y))," + Environment.NewLine);
                        // Each column's Euclidean norm after centering and weighting, the divisor
                        // of the next update, which gives every column unit length.
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SQRT(SUM(X{0}*X{0})),", i) + Environment.NewLine);
                        As.Append(string.Format("SQRT(SUM(X{0}*X{0}))", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        //scale
                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine + "Y = (Y/[vy])," + Environment.NewLine );
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = (X{0}/[v{0}]),", i) + Environment.NewLine );
                        As.Append(string.Format("X{0} = (X{0}/[v{0}])", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();

                        // Inner products of Y with each X on the scaled columns.
                        As.Append(query);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SUM(Y*X{0}),", i) + Environment.NewLine);
                        As.Append(string.Format("SUM(Y*X{0})", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();
                    }
                    else
                    {
                        // Without an intercept nothing is centered; each row is only multiplied by
                        // sqrt(Y_w).
                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine + "Y = SQRT(Y_w)*Y," + Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = SQRT(Y_w)*X{0},", i) + Environment.NewLine);
                        As.Append(string.Format("X{0} = SQRT(Y_w)*X{0}", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());

                        //weighted sums for variance calculations
                        As.Clear();
                        // Squares of weighted column sums, computed beside the sums of squares of
                        // the next SELECT.
                        As.Append(query + "POWER(SUM(SQRT(Y_w)*Y),2.0),"  + Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("POWER(SUM(SQRT(Y_w)*X{0}),2.0),", i) + Environment.NewLine);
                        As.Append(string.Format("POWER(SUM(SQRT(Y_w)*X{0}),2.0)", nVars)+FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        //weighted sum of squares for variance calculations
                        As.Append(query + "SUM(Y*Y)," + Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SUM(X{0}*X{0}),", i) + Environment.NewLine);
                        As.Append(string.Format("SUM(X{0}*X{0})", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        //scale
                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine + "Y = Y/[vy]," + Environment.NewLine );
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = X{0}/[v{0}],", i) + Environment.NewLine);
                        As.Append(string.Format("X{0} = X{0}/[v{0}]", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();

                        As.Append(query);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SUM(X{0}*Y),", i) + Environment.NewLine);
                        As.Append(string.Format("SUM(X{0}*Y)", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();
                    }
                    break;
                case LassoAnalysisType.scLogistic:
                    if (bIntercept)
                    {
                        // For logistic models only the predictors are centered and scaled; Y keeps
                        // its values and Y_w enters the sums directly rather than through
                        // sqrt(Y_w).
                        As.Append(query);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SUM(Y_w*X{0}),", i) + Environment.NewLine);
                        As.Append(string.Format("SUM(Y_w*X{0})", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        //weighted mean center
                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = X{0}-([v{0}]),", i) + Environment.NewLine);
                        As.Append(string.Format("X{0} = X{0}-([v{0}])", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();

                        // Weighted norm sqrt(Σw·x²) of each centered predictor.
                        As.Append(query);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SQRT(SUM(X{0}*X{0}*Y_w)),", i) + Environment.NewLine);
                        As.Append(string.Format("SQRT(SUM(X{0}*X{0}*Y_w))", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine );
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = (X{0}/[v{0}]),", i)  + Environment.NewLine);
                        As.Append(string.Format("X{0} = (X{0}/[v{0}])", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();
                    }
                    else 
                    {
                        As.Append(query);
                        // Without an intercept the divisor is sqrt(Σw·x² - (Σw·x)²), the weighted
                        // standard deviation when the weights sum to 1, while the columns
                        // themselves stay uncentered.
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("SQRT(SUM(POWER(X{0},2.0)*Y_w)-POWER(SUM(Y_w*X{0}),2.0)),", i) + Environment.NewLine);
                        As.Append(string.Format("SQRT(SUM(POWER(X{0},2.0)*Y_w)-POWER(SUM(Y_w*X{0}),2.0))", nVars) + FromClause);
                        queries.Add(As.ToString());
                        As.Clear();

                        As.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine + "SET" + Environment.NewLine);
                        for (var i = 1; i < nVars; i++)
                            As.Append(string.Format("X{0} = X{0}/[v{0}],", i) + Environment.NewLine);
                        As.Append(string.Format("X{0} = X{0}/[v{0}]", nVars) + Environment.NewLine);
                        queries.Add(As.ToString());
                        As.Clear();
                    }
                break;
            // Any other analysis type raises a not-implemented COMException, as in the methods
            // below that switch on it.
            default:
                throw new COMException(Resource.INDBQUERYNOTIMPLEMENTED, ComExceptionCodes.E_NOTIMPL);
            }

            return queries;
        }

        public virtual List<string> DotProductsofPredictorsQuery(int nVars)
        {
            List<string> queries = new List<string>();
            // One column per predictor pair i < j, nVars(nVars-1)/2 in all; 3 predictors give
            // SUM(X1*X2), SUM(X1*X3), SUM(X2*X3).
            var As = new StringBuilder("SELECT " + ParallelHint);            
            for (var i = 1; i < nVars; i++)
            {
                for (var j = i + 1; j <= nVars; j++)
                {
                    As.Append(string.Format("SUM(X{0}*X{1}), ", i, j));
                }
            }

            // With fewer than two predictors nothing was appended and the list stays empty;
            // otherwise the last ', ' is cut off.
            if(As.ToString().CompareTo("SELECT " + ParallelHint)!=0)
            {
                As.Length = As.Length - 2;
                queries.Add(As.Append(string.Format(" FROM {0}", TableName)).ToString());
            }
            return queries;
        }

        public virtual string DotProductXYQuery(LassoAnalysisType scAnalysisType, int iPredictor)
        {
            var tmp = string.Empty;

            switch (scAnalysisType)
            {
                case LassoAnalysisType.scLinear:
                    // Linear models pair the predictor with Y, logistic ones with the residual
                    // column Y_r.
                    tmp = string.Format("SELECT {0} SUM(X{1}*Y) FROM {2}", ParallelHint, iPredictor, TableName);
                    break;
                case LassoAnalysisType.scLogistic:
                    tmp = string.Format("SELECT {0} SUM(X{1}*Y_r) FROM {2}", ParallelHint, iPredictor, TableName);
                    break;
                default:
                    throw new COMException(Resource.INDBQUERYNOTIMPLEMENTED, ComExceptionCodes.E_NOTIMPL);
            }           
            return tmp;
        }

        public virtual List<string> UpdateYQuery(LassoAnalysisType scAnalysisType, int iPredictor, double dVal)
        {
            var queries = new List<string>();
            switch (scAnalysisType)
            {
                case LassoAnalysisType.scLinear:
                    // Subtracts the predictor's contribution dVal·Xi from Y.
                    queries.Add(string.Format("UPDATE {0} {1} SET Y=Y-({2}*X{3})", ParallelHint, TableName, dVal.ToString("G", CultureInfo.InvariantCulture), iPredictor));
                    break;
                case LassoAnalysisType.scLogistic:
                    // Sign and magnitude are built together so the text never holds '--', which
                    // SQL reads as a comment start: 0.25 gives Y_r-0.25*…, -0.25 gives Y_r+0.25*….
                    string V = (dVal >= 0 ? ("-" + dVal.ToString("G", CultureInfo.InvariantCulture)) : ("+" + (-1.0 * dVal).ToString("G", CultureInfo.InvariantCulture)));
                    // Predictor 0 means the constant term, so the change is scaled by Y_v alone
                    // and no sum query follows.
                    if (iPredictor > 0)
                    {
                        queries.Add(string.Format("UPDATE {0} {1} SET Y_r=Y_r{2}*Y_v*X{3}", ParallelHint, TableName, V, iPredictor));
                        queries.Add(string.Format("SELECT {0} SUM(Y_r) FROM {1}", ParallelHint, TableName));
                    }
                    else
                    {
                        queries.Add(string.Format("UPDATE {0} {1} SET Y_r=Y_r{2}*Y_v", ParallelHint, TableName, V));
                    }
                    break;
                default:
                    throw new COMException(Resource.INDBQUERYNOTIMPLEMENTED, ComExceptionCodes.E_NOTIMPL);
            }
            return queries;
        }

        public virtual string GradientQuery(LassoAnalysisType scAnalysisType, int nVars, List<int> vIn)
        {
            bool bfalg = false;
            var As = new StringBuilder(QueryBuildingBlocks.m_Select + ParallelHint);
            // Adds one sum per predictor whose vIn entry is not 1, in predictor order, so vIn
            // needs at least nVars entries; if every entry is 1 no column results and null is
            // returned.
            for (var i = 0; i < nVars; i++)
            {
                if (1 != vIn[i])
                {
                    bfalg = true;
                    switch (scAnalysisType)
                    {
                        case LassoAnalysisType.scLinear:
                            As.Append(string.Format("SUM(X{0}*Y), ", i + 1));
                            break;
                        case LassoAnalysisType.scLogistic:
                            As.Append(string.Format("SUM(X{0}*Y_r), ", i + 1));
                            break;
                        default:
                            throw new COMException(Resource.INDBQUERYNOTIMPLEMENTED, ComExceptionCodes.E_NOTIMPL);
                    }
                }
            }


            if (bfalg)
            {
                As.Length = As.Length - 2;
                As.Append(" FROM " + TableName);
                return As.ToString();
            }
            return null;

        }

        public virtual string LogisticXVQuery(bool flag, int nVars, List<int> vIn)
        {
            bool bfalg = false;
            var As = new StringBuilder(QueryBuildingBlocks.m_Select + ParallelHint);
            // With flag set only predictors whose vIn entry is positive get SUM(Y_v·Xi²), and null
            // is returned when there are none; otherwise every predictor gets SUM(Y_w·Xi²).
            if (flag)
            {
                for (var i = 1; i <= nVars; i++)
                {
                    if (vIn[i - 1] > 0)
                    {
                        bfalg = true;
                        As.Append(string.Format("SUM(Y_v*X{0}*X{1}), ", i, i));
                    }
                }

                if (bfalg)
                {
                    As.Length = As.Length - 2;
                    As.Append(" FROM " + TableName);
                }
                else return null;
            }
            else
            {
                for (var i = 1; i <= nVars; i++)
                {
                    As.Append(string.Format("SUM(Y_w*X{0}*X{1}), ", i, i));
                }
                As.Length = As.Length - 2;
                As.Append(" FROM " + TableName);
            }
            return As.ToString();
        }

        public virtual string DevianceQuery()
        {
            // Weighted binomial deviance term -Σw·(Y·log q + (1 - Y)·log(1 - q)), with q = Y_q
            // clamped to [1E-9, 0.999999999] so neither log sees 0.
            return "SELECT SUM(-Y_w*" +
                    "(Y*log(" +
                    "(CASE WHEN 1E-09>Y_q THEN 1E-09  " +
                    "ELSE (CASE WHEN Y_q<0.999999999 THEN Y_q ELSE 0.999999999 END) END)" +
                    ") + (1.0-Y)*log(1.0-" +
                    "(CASE WHEN 1E-09>Y_q THEN 1E-09  " +
                    "ELSE (CASE WHEN Y_q<0.999999999 THEN Y_q ELSE 0.999999999 END) END)" +
                    "))" +
                ")" +
                " FROM " + TableName;
        }

        public virtual string ModelPredictionsQuery(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients)
        {
            // Returns Y beside the model's linear predictor: the intercept plus X(k+1)·coefficient
            // for each of the vVars[iModel] predictors, k being the zero-based entry of
            // vPredictors. Intercept 0.5, predictors 2 and 0 and coefficients 1.5 and -2 give (0.5
            // + X3*(1.5) + X1*(-2)); the parentheses keep negative numbers valid. With nVars 0
            // only the intercept remains.
            var tmp = new StringBuilder("select " + ParallelHint + "Y, (" + vIntercept[iModel].ToString("G", CultureInfo.InvariantCulture));
            if (nVars != 0)
            {
                for (var i = 0; i < vVars[iModel]; i++)
                {
                    tmp.Append(" + X" + (vPredictors[iModel, i] + 1).ToString() + "*(" + vCoefficients[iModel, i].ToString("G", CultureInfo.InvariantCulture) + ")");
                }
            }

            tmp.Append(") from " + TableName);
            return tmp.ToString();
        }

        public virtual List<string> InitializeLogisticQuery(bool bIntercept)
        {
            List<string> sql = new List<string>();
            StringBuilder queryString = new StringBuilder(QueryBuildingBlocks.m_Select + ParallelHint);

            // The first SELECT sums w·Y, only with an intercept, and a weighted log term. CASE
            // takes the first matching branch, so for 0 < Y < 1 only w·Y·log Y is added, and for Y
            // = 1 or Y = 0 the term is 0.
            if (bIntercept)
            {
                queryString.Append(" SUM(Y*Y_w), SUM(CASE WHEN Y>0.0 " +
                                "THEN (Y_w*Y*log(Y)) " +
                                "WHEN Y<1.0 " +
                                "THEN (Y_w*(1.0-Y)*log(1.0-Y)) " +
                                "END) FROM " + TableName + Environment.NewLine);
            }
            else
            {
                queryString.Append(" SUM(CASE WHEN Y>0.0 " +
                                "THEN (Y_w*Y*log(Y)) " +
                                "WHEN Y<1.0 " +
                                "THEN (Y_w*(1.0-Y)*log(1.0-Y)) " +
                                "END) FROM " + TableName + Environment.NewLine);
            }
            sql.Add(queryString.ToString());
            queryString.Clear();

            queryString.Append("UPDATE " + ParallelHint + TableName + Environment.NewLine);
            // Seeds the working columns from the table's q0 and xmz columns, which must already
            // exist: Y_q = q0, Y_r = w·(Y - q0), Y_v = w·xmz.
            queryString.Append("SET" + Environment.NewLine + "Y_v=Y_w*xmz, Y_r=Y_w*(Y-q0), Y_q=q0" + Environment.NewLine);
            sql.Add(queryString.ToString());
            queryString.Clear();

            // Returns the row count and the totals of the new Y_v and Y_r.
            queryString.Append("SELECT " + ParallelHint + "COUNT(Y), SUM(Y_v), SUM(Y_r) FROM " + TableName);
            sql.Add(queryString.ToString());
            queryString.Clear();            
            return sql;

        }

        public virtual List<string> LogisticPredictionQuery(double fmin, double fmax, double vmin, int nVars, List<int> vVars, List<double> vCoeffs)
        {
            List<string> sql = new List<string>();
            StringBuilder queryString = new StringBuilder();

            // The last coefficient is the constant, and each predictor index v in vVars adds
            // X(v+1)·vCoeffs[v], so vCoeffs is indexed by predictor, not by position in vVars:
            // coefficients 0.2, -1.1, 0.7 with vVars [0] give 0.7+ X1*(0.2). With nVars 0 the term
            // + 0*X1 is added, so the table needs an X1 column.
            string Beta = vCoeffs[(vCoeffs.Count) - 1].ToString("G", CultureInfo.InvariantCulture);
            if (nVars == 0)
            {
                Beta = Beta + " + 0*X1";
            }
            else {
                for (int i = 0; i < nVars; i++)
                {
                    Beta = Beta + ("+ X" + (vVars[i] + 1).ToString() + "*(" + vCoeffs[vVars[i]].ToString("G", CultureInfo.InvariantCulture) + ")");
                }
            }

            // Y_q is 0 below fmin, 1 above fmax and the logistic function of the predictor in
            // between; the predictor text repeats in each branch.
            queryString.Append("UPDATE " + ParallelHint + TableName+" SET Y_q = CASE "
                + "WHEN (" + Beta + ")<(" + fmin.ToString("G", CultureInfo.InvariantCulture) + ") THEN 0 "
                + "WHEN (" + Beta + ")>(" + fmax.ToString("G", CultureInfo.InvariantCulture) + ") THEN 1 "
                + "ELSE  1.0 / (1 + exp(-(" + Beta + "))) END" + Environment.NewLine);
            sql.Add(queryString.ToString());
            queryString.Clear();

            // Y_v = w·q(1 - q) uses the new Y_q, so this update must follow the previous one.
            queryString.Append("UPDATE " + ParallelHint + TableName + " SET Y_v = Y_w*Y_q*(1.0-Y_q)" + Environment.NewLine);
            sql.Add(queryString.ToString());
            queryString.Clear();

            queryString.Append("SELECT " + ParallelHint + " SUM(Y_v) FROM " + TableName);
            sql.Add(queryString.ToString());
            queryString.Clear();

            // Residuals are refreshed only in rows whose xmax exceeds vmin; other rows keep their
            // old Y_r.
            queryString.Append("UPDATE " + ParallelHint + TableName + " SET Y_r = CASE WHEN xmax>(" + vmin.ToString("G", CultureInfo.InvariantCulture) + ") THEN Y_w*(Y-Y_q) ELSE Y_r END" + Environment.NewLine);
            sql.Add(queryString.ToString());
            queryString.Clear();


            queryString.Append("SELECT " + ParallelHint + "SUM(Y_v), SUM(Y_r) FROM " + TableName);
            sql.Add(queryString.ToString());
            queryString.Clear();

            return sql;
        }


        public virtual string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients)
        {

            return new StringBuilder().ToString();
        }
        #endregion Lasso        
        #endregion Static methods




    }
}
