/*
 * Builds Hive SQL text, with backtick-quoted identifiers, for in-database statistics. It covers
 * float casts, inserts, table checks, variance, skewness and kurtosis from power sums, variance
 * and distinct-count screening, correlation inputs, weight sums and design-matrix codes. Most
 * builders wrap m_ParentNodeQuery as a derived table named by TempTableName. Rows are filtered
 * with CONCAT(...) IS NOT NULL; in Hive that is null when any argument is null, so one expression
 * drops a row missing any listed column. Skewness and Kurtosis refer to Sum_n and vN_Sum_x to
 * vN_Sum_x4 columns, which an inner query built from the Sum_n, SumX1X2X3 and SumX4 templates must
 * supply. DropTableIfExists and CreateTable share the TableName set by whichever of them runs
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;

using AInCount = System.Globalization.CultureInfo;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class HiveQueryBase : QueryBase
    {
        public override char LDelimiter { get { return '`'; } }

        public override char RDelimiter { get { return '`'; } }

        /// <summary>
        /// These are the Hive values for the limits on columns per select query and select queries
        /// per execution.
        /// </summary>
        public override Int32 NColsPerSelectQuery { get { return 10000; } }

        public override Int32 NSelectQueriesPerExecution { get { return 5; } }

        public override String ParallelHint { get { return String.Empty; } }

        public HiveQueryBase(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
            base(pInputData, pParameters)
        {
            // Skewness and Kurtosis map to the power-sum templates rather than to the Skewness and
            // Kurtosis methods, so a simple-statistics query yields raw sums that those formulas
            // later combine.
            QueryTemplates = new Dictionary<SimpleStatType, Delegate>
            {
                {
                    SimpleStatType.Count, new Func<String, String, String>(Count)
                },
                {
                    SimpleStatType.Avg,new Func<String, String, String>(Mean)
                },
                {
                    SimpleStatType.Sum,new Func<String, String, String>(Sum)
                },
                {SimpleStatType.Stdev,
                    new Func<String, String, String>(Stdev)
                },
                {
                    SimpleStatType.Variance,new Func<String, String, String>(Variance)
                },
                {
                    SimpleStatType.Min,new Func<String, String, String>(Min)
                },
                {
                    SimpleStatType.Max,new Func<String, String, String>(Max)
                },
                {
                    SimpleStatType.Skewness,new Func<String, String, String>(SumX1X2X3)
                },
                {
                    SimpleStatType.Kurtosis,new Func<String, String, String>(SumX4)
                }
            };

            // {0} takes the column name and {1} the text appended after the clause.
            m_VarIsNotNull = "`{0}` is not null{1}";
        }

        public String CastSelectedColumnsToFloat(String Query, String[] varsToCast, String[] othervars)
        {
            // With nothing to cast, the query is returned unchanged. Otherwise, columns named in
            // neither list are not carried through the wrapper.
            if (varsToCast != null && varsToCast.Length != 0)
            {
                StringBuilder castedSelectStmt = new StringBuilder(QueryBuildingBlocks.m_Select);
                String castExpr = "cast(`{0}` as double) as `{1}`{2}";

                if (othervars != null && othervars.Length != 0)
                {
                    // Extra columns are listed first and are not cast.
                    foreach (var var in othervars)
                        castedSelectStmt.Append(String.Format("`{0}`{1}", var, QueryBuildingBlocks.m_CommaSeparator));
                }

                foreach (var var in varsToCast)
                    castedSelectStmt.Append(String.Format(castExpr, var, var, QueryBuildingBlocks.m_CommaSeparator));

                // Removes the one-character separator left after the last cast expression.
                --castedSelectStmt.Length;
                castedSelectStmt.Append(String.Format(QueryBuildingBlocks.m_From, Query, TempTableName()));

                return castedSelectStmt.ToString();
            }

            return Query;
        }

        public override String InsertInto(String[] SelectedVars, String TableName)
        {
            // Appends the selected columns of the parent query to an existing table, whose name is
            // qualified by GetQualifiedTableName.
            return String.Format(DelimitIdentifiers("insert into {0} select {1} from ({2}) {3}"),
                          GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        public String CreateTempTableFromSelect(String[] SelectedVars, String TableName)
        {
            // Hive uses the same statement for temporary and permanent copies.
            return CreateTableFromSelect(SelectedVars, TableName);
        }

        public String CheckForTableName(String TableName)
        {
            // Empty entries are dropped, so leading, trailing or doubled separators do not count
            // as name parts.
            var names = TableName.Split(new char[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);

            if (names.Length == 1)
            {
                return String.Format("show tables like '{0}'", EscapeStringLiteral(names[0]));
            }

            if (names.Length == 2)
            {
                // The database name goes inside backticks with inner backticks doubled. The table
                // name becomes an escaped string literal.
                return String.Format("show tables in `{0}` like '{1}'", names[0].Replace("`", "``"), EscapeStringLiteral(names[1]));
            }

            // No way to handle this containing more than one period
            throw new Exception(Resource.INDBWRITETODATABASE_BADTABLENAME2);
        }

        private static String EscapeStringLiteral(String value)
        {
            // Backslashes are doubled before quotes are escaped; the reverse order would double
            // the backslash just added. For example, a'b\c becomes a\'b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public override String Stdev(String varName, String ShortvarName)
        {
            // Sample standard deviation, aliased vN_Stdev, with a trailing separator so the caller
            // can join further expressions.
            return String.Format("stddev_samp(`{0}`) as `{1}_Stdev`{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Variance(String varName, String ShortvarName)
        {
            return string.Format("var_samp(`{0}`) as `{1}_Variance`{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Sum_n()
        {
            // Rows are counted with sum(1.0) cast to double, so the divisions by Sum_n below use
            // floating point.
            return String.Format("cast(sum(1.0) as double) as `Sum_n`{0}", QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Skewness(String varName, String ShortvarName)
        {
            // With n = Sum_n and S1, S2, S3 the sums of x, x^2 and x^3, m2 = S2 - S1^2/n and m3 =
            // S3 - 3*S1*S2/n + 2*S1^3/n^2. The result is n/((n-1)(n-2))*m3*(n-1)^1.5/m2^1.5. It is
            // NULL when m2 is zero (a constant column) or n <= 3. For example, values 1, 2, 3, 10
            // give n 4, S1 16, S2 114, S3 1036, hence m2 50, m3 180 and about 1.76.
            return String.Format("case when (`{0}_Sum_x2` - (1.0/`Sum_n`) * `{1}_Sum_x` * `{2}_Sum_x`) = 0 or `Sum_n` <= 3 then NULL else " +
                "(1.0*`Sum_n`/((`Sum_n`-1.0)*(`Sum_n`-2.0)))*(`{3}_Sum_x3`-(3.0/`Sum_n`)*`{4}_Sum_x`*`{5}_Sum_x2`+" +
                "(2.0/(`Sum_n`*`Sum_n`))*`{6}_Sum_x`*`{7}_Sum_x`*`{8}_Sum_x`)*power(`Sum_n`-1.0,1.5)/" +
                "(power((`{9}_Sum_x2`-(1.0/`Sum_n`)*`{10}_Sum_x`*`{11}_Sum_x`),1.5)) end `{12}_Skewness`{13}",
                ShortvarName, ShortvarName, ShortvarName, ShortvarName,
                ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName,
                ShortvarName, ShortvarName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Kurtosis(String varName, String ShortvarName)
        {
            // Gives excess kurtosis. Here m4 = S4 - 4*S1*S3/n + 6*S1^2*S2/n^2 - 3*S1^4/n^3, and
            // the result is n(n+1)/((n-1)(n-2)(n-3))*m4*(n-1)^2/m2^2 - 3(n-1)^2/((n-2)(n-3)). It
            // is NULL when m2 is zero or n <= 4.
            return String.Format("case when (`{0}_Sum_x2` - (1.0/`Sum_n`) * `{1}_Sum_x` * `{2}_Sum_x`) = 0 or `Sum_n` <= 4 then NULL else " +
                "(1.0*`Sum_n`*(`Sum_n`+1)/((`Sum_n`-1.0)*(`Sum_n`-2.0)*(`Sum_n`-3.0)))*(`{3}_Sum_x4`-(4.0/`Sum_n`)*`{4}_Sum_x`*`{5}_Sum_x3`+" +
                "(6.0/(`Sum_n`*`Sum_n`))*`{6}_Sum_x`*`{7}_Sum_x`*`{8}_Sum_x2`-(3.0/(`Sum_n`*`Sum_n`*`Sum_n`))*`{9}_Sum_x`*`{10}_Sum_x`*`{11}_Sum_x`*`{12}_Sum_x`)*" +
                "power(`Sum_n`-1.0,2)/(power((`{13}_Sum_x2`-(1.0/`Sum_n`)*`{14}_Sum_x`*`{15}_Sum_x`),2)) - 3*((`Sum_n`-1.0)*(`Sum_n`-1.0)/((`Sum_n`-2.0)*(`Sum_n`-3.0))) end `{16}_Kurtosis`{17}",
                ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName,
                ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName, ShortvarName,
                ShortvarName, ShortvarName, ShortvarName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override List<String> VarianceAndDistinctCodes()
        {
            // More than 128 categorical columns switch on batching: continuous variances get their
            // own query, and categorical distinct counts go in batches of 128.
            bool splitvars = false;
            List<string> ListOfQueries = new List<string>();

            StringBuilder strVarCounts = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
            // The WHERE clause opens CONCAT(. Each column is appended with a trailing separator,
            // which is removed before the clause is closed.
            StringBuilder strWhere = new StringBuilder(QueryBuildingBlocks.m_Where + "CONCAT(");
            StringBuilder strQuery = null;

            var catvars = Parameters.getCatVarNamesUsingMeasureTypes();
            if (catvars != null && catvars.Length > 128)
            {
                splitvars = true;
            }

            var CountOfContVars = 0;
            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                // Continuous aliases end in _Variance and categorical ones in _n_distinct, so both
                // can number from v1 in one query without clashing.
                string ContShortVarName = "v" + (CountOfContVars + 1).ToString();
                strVarCounts.Append(QueryTemplate(SimpleStatType.Variance, ContVarName, ContShortVarName));
                strSelect.Append(String.Format("`{0}_{1}`{2}", ContShortVarName, "Variance", QueryBuildingBlocks.m_CommaSeparator));
                strWhere.Append(LDelimiter + ContVarName + RDelimiter + QueryBuildingBlocks.m_CommaSeparator);
                CountOfContVars++;

            }

            // Emits the continuous-only query before categorical batching starts.
            if (splitvars)
            {
                strWhere.Length--;
                strWhere.Append(") IS NOT NULL ");
                strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
                strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                    BuildQueryWithParentNodeQuery(strVarCounts, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));
                ListOfQueries.Add(strQuery.ToString());

                strVarCounts = new StringBuilder(QueryBuildingBlocks.m_Select);
                strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
                strWhere = new StringBuilder(QueryBuildingBlocks.m_Where + "CONCAT(");
            }

            CountOfContVars = 0;
            foreach (string CatVarName in catvars)
            {
                // In this loop CountOfContVars counts the categorical columns of the current
                // batch. It is reset after each flush, so aliases restart at v1 in every batch.
                string CatShortVarName = "v" + (CountOfContVars + 1).ToString();
                string selectDistinctCodes = String.Format("count(distinct `{0}`) as `{1}_n_distinct`{2}", CatVarName, CatShortVarName, QueryBuildingBlocks.m_CommaSeparator);
                strVarCounts.Append(selectDistinctCodes);
                strSelect.Append(String.Format("`{0}_n_distinct`{1}", CatShortVarName, QueryBuildingBlocks.m_CommaSeparator));
                strWhere.Append(LDelimiter + CatVarName + RDelimiter + QueryBuildingBlocks.m_CommaSeparator);
                CountOfContVars++;

                // The expression is zero only when the counter is a multiple of 128, and since the
                // counter resets, the batch is flushed at 128. For example, 300 categorical
                // columns give the continuous query, then columns 1-128, 129-256, and the last 44
                // through the block below.
                if (splitvars && CountOfContVars - 128 * Math.Ceiling(CountOfContVars / Convert.ToDouble(128)) == 0)
                {
                    strWhere.Length--;
                    strWhere.Append(") IS NOT NULL ");
                    strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
                    strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                        BuildQueryWithParentNodeQuery(strVarCounts, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));
                    ListOfQueries.Add(strQuery.ToString());

                    strVarCounts = new StringBuilder(QueryBuildingBlocks.m_Select);
                    strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
                    strWhere = new StringBuilder(QueryBuildingBlocks.m_Where + "CONCAT(");
                    CountOfContVars = 0;
                }
            }

            // The final batch is emitted when it holds categorical columns, or when not splitting
            // and SecondVariablesCount is zero. With exactly 256 categorical columns in split
            // mode, the counter ends at 0 and no further query is added.
            if ((!splitvars && Parameters.Specifications.SecondVariablesCount == 0) || CountOfContVars > 0)
            {
                strWhere.Length--;
                strWhere.Append(") IS NOT NULL ");
                strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
                strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                    BuildQueryWithParentNodeQuery(strVarCounts, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));
                ListOfQueries.Add(strQuery.ToString());
            }

            return ListOfQueries;
        }

        public override List<String> CorrMatrixStatsQueryBlock(out StringBuilder CasewiseDelete)
        {
            List<String> strAvg = new List<String>();
            List<String> strStdev = new List<String>();

            // {0} is the variable and {1} the weight, rounded to an integer. The mean is
            // sum(w*x)/sum(w), and the standard deviation is sqrt((sum(w*x^2) -
            // sum(w*x)^2/sum(w))/(sum(w) - 1)), treating rounded weights as frequency counts. For
            // example, weights 1.4 and 2.6 count as 1 and 3.
            String strAvgTemplate = "(SUM(ROUND(`{1}`,0)*`{0}`)/SUM(ROUND(`{1}`,0))) as `AVG_{2}`";
            String strStdevTemplate = "SQRT((SUM(ROUND(`{1}`,0)*`{0}`*`{0}`)-(SUM(ROUND(`{1}`,0)*`{0}`)*SUM(ROUND(`{1}`,0)*`{0}`)/SUM(ROUND(`{1}`,0))))/(SUM(ROUND(`{1}`,0))-1)) as `STDEV_{2}`";

            // CasewiseDelete collects a CONCAT over all continuous columns, with separators only
            // between names, closed by IS NOT NULL.
            CasewiseDelete = new StringBuilder("CONCAT(");

            string[] ContVarNames = Parameters.getContVarNamesUsingMeasureTypes();
            string weight = Parameters.WeightVariableName;

            for (int i = 0; i < ContVarNames.Length; i++)
            {
                string ShortVarName = "v" + (i + 1).ToString();
                if (!string.IsNullOrEmpty(weight))
                {
                    strAvg.Add(String.Format(strAvgTemplate, ContVarNames[i], weight, ShortVarName) + QueryBuildingBlocks.m_CommaSeparator);
                    strStdev.Add(String.Format(strStdevTemplate, ContVarNames[i], weight, ShortVarName) + QueryBuildingBlocks.m_CommaSeparator);
                }
                else
                {
                    strAvg.Add(QueryTemplate(SimpleStatType.Avg, ContVarNames[i], ShortVarName));
                    strStdev.Add(QueryTemplate(SimpleStatType.Stdev, ContVarNames[i], ShortVarName));
                }
                CasewiseDelete.Append(LDelimiter + ContVarNames[i] + RDelimiter);
                if (i < ContVarNames.Length - 1)
                {
                    CasewiseDelete.Append(QueryBuildingBlocks.m_CommaSeparator);
                }
            }

            CasewiseDelete.Append(") IS NOT NULL ");

            // All averages come first, then all standard deviations, each in variable order.
            List<String> StatisQueryBlock = new List<string>();
            StatisQueryBlock.AddRange(strAvg);
            StatisQueryBlock.AddRange(strStdev);

            return StatisQueryBlock;
        }

        public override void CompleteTheCorrelationsQuery(ref StringBuilder strFinalQuery, ref List<String> FinalListOfQueries, ref StringBuilder CasewiseDelete)
        {
            // Drops the trailing separator after the last select expression.
            strFinalQuery.Length = strFinalQuery.Length - 1;
            if (!string.IsNullOrEmpty(Parameters.WeightVariableName))
            {
                // With a weight, rows must also have a non-null weight that rounds to a positive
                // value. Rows weighing zero after rounding are excluded, matching the rounded sums
                // used for the weighted statistics.
                strFinalQuery.Append(
                    String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, ("sub" + TempTableName())) +
                    " WHERE " + CasewiseDelete + m_AndSeparator + VarNotNullClause(Parameters.WeightVariableName) +
                    "ROUND(`" + Parameters.WeightVariableName + "`,0) > 0");
            }
            else
            {
                strFinalQuery.Append(
                    String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, ("sub" + TempTableName())) +
                    " WHERE " + CasewiseDelete);
            }
            FinalListOfQueries.Add(strFinalQuery.ToString());

            // The builder is replaced with a fresh SELECT so the caller can start the next batch
            // in the same variable.
            strFinalQuery = new StringBuilder(QueryBuildingBlocks.m_Select);
        }

        public override String CasewiseDeletedSumofWts()
        {
            // The query returns a single column, wt_Sum.
            string ShortVarName = "wt";
            StringBuilder strVarCounts = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strWhere = new StringBuilder(QueryBuildingBlocks.m_Where + "CONCAT(");

            strVarCounts.Append(String.Format("sum(round(`{0}`,0)) as `{1}_Sum`{2}", Parameters.WeightVariableName,
                        ShortVarName, QueryBuildingBlocks.m_CommaSeparator));
            strSelect.Append(String.Format("`{0}_{1}`{2}", ShortVarName, "Sum", QueryBuildingBlocks.m_CommaSeparator));

            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                strWhere.Append(LDelimiter + ContVarName + RDelimiter + QueryBuildingBlocks.m_CommaSeparator);
            }

            // Drops the separator after the last column name.
            strWhere.Length = strWhere.Length - 1;
            strWhere.Append(") IS NOT NULL");
            strWhere.Append(m_AndSeparator + VarNotNullClause(Parameters.WeightVariableName));
            // This filter compares the raw weight, so a weight of 0.3 passes and adds round(0.3) =
            // 0 to the sum.
            strWhere.Append(String.Format(DelimitIdentifiers("`{0}` > 0"), Parameters.WeightVariableName));

            StringBuilder strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                BuildQueryWithParentNodeQuery(strVarCounts, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));
            return strQuery.ToString();
        }

        public string DropTableIfExists()
        {
            // The temporary name is assigned lazily and kept, so later DropTableIfExists or
            // CreateTable calls on this instance use the same name.
            if (TableName == null)
            {
                TableName = TempTableName();
            }

            return String.Format("DROP TABLE IF EXISTS {0}", TableName);
        }

        public string CreateTable()
        {
            if (TableName == null)
            {
                TableName = TempTableName();
            }

            // Returns only the opening of the statement; the caller must add the column
            // definitions and the closing parenthesis.
            return String.Format("CREATE TABLE {0} (", TableName);
        }

        public virtual string DesignMatrixQuery(Int32 MaxTextVarLen)
        {
            // Each categorical column gives one branch listing its distinct codes as text of
            // MaxTextVarLen, with the column name as a literal. UNION ALL keeps the rows of every
            // branch.
            var query = "SELECT DISTINCT CAST(`{0}` as VARCHAR({1})) as ColCode, '{2}' as ColName {3}";
            var delimiter = " UNION ALL ";

            StringBuilder totalQuery = new StringBuilder();
            Int32 queryCount = 0;

            foreach (var var in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // A name containing a space is wrapped in backticks inside the ColName literal.
                var name = var.Contains(" ") ? String.Format("`{0}`", var) : var;
                // The delimiter precedes only the second and later branches. With no categorical
                // columns, the result is an empty string.
                totalQuery.Append((queryCount > 0 ? delimiter : String.Empty) +
                    String.Format(query, var, MaxTextVarLen, name, String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, TempTableName())));
                queryCount++;
            }

            return totalQuery.ToString();
        }
    }
}
