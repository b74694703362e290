/*
 * Builds SQL text for in-database data management and descriptive statistics, with one class per
 * database dialect. The Teradata data-management class turns sampling settings into SELECT
 * statements over the parent node's query. It uses SAMPLE clauses for exact samples and a per-row
 * random(1,100) filter for approximate ones. The Hive, MySQL, Oracle and SQL Server statistics
 * classes first rewrite the parent query so the continuous variables, plus a weight variable
 * outside them, are cast to float. Their statistics queries nest an aggregate SELECT inside a
 * SELECT that names the results, and their percentile queries give per-variable output.
 * DescriptiveStatsQuery maps each database kind to its statistics class.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Class for data management using Teradata databases.
    /// </summary>
    public class DataManagementTeradataQuery : TeradataQueryBase, IDataManagementQuery
    {
        /// <summary>
        /// Constructor for Teradata queries for Data Management.
        /// </summary>
        public DataManagementTeradataQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
        }

        /// <summary>
        /// Returns only the opening of a Teradata CREATE statement for a session-scoped volatile
        /// table that allows duplicate rows. The generated name goes back through TableName. The
        /// column definitions or source query are not part of the returned text.
        /// </summary>
        public string CreateTempTable(out string TableName)
        {
            TableName = TempTableName();
            return string.Format("create multiset volatile table \"{0}\"", TableName);
        }

        /// <summary>
        /// Exact sample through Teradata's SAMPLE with a fraction: a Percentage of 25 becomes
        /// "sample 0.25". The invariant culture keeps the decimal separator a point whatever the
        /// machine's locale.
        /// </summary>
        public string RandomSampleSimpleExactPercentage(double Percentage)
        {
            return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} sample {3}"),
                                    ColumnList(Parameters.getVariablesList()),
                                    m_ParentNodeQuery,
                                    TempTableName(),
                                    (Percentage / 100).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
        }
        /// <summary>
        /// Approximate sample: each row of the parent query gets a random integer from 1 to 100 in
        /// the column rand. Only rows with rand &lt;= Percentage are kept. With 25, rows drawn 1 to
        /// 25 pass, so about a quarter of the rows come back and the exact count changes from run
        /// to run. Unlike the exact sample, the Percentage is used undivided here.
        /// </summary>
        public string RandomSampleSimpleApproximatePercentage(double Percentage)
        {
            return string.Format(DelimitIdentifiers("select {0} from (select {0}, random(1,100) rand from ({1}) {2}) {3} where rand <= {4}"),
                                            ColumnList(Parameters.getVariablesList()),
                                            m_ParentNodeQuery,
                                            TempTableName(),
                                            TempTableName(),
                                            Percentage.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
        }
        /// <summary>
        /// Same SAMPLE form as the exact percentage, but the number is a row count rather than a
        /// fraction. Counts below 1, such as 0 or 0.5, are rejected with a COMException carrying
        /// E_FAIL.
        /// </summary>
        public string RandomSampleSimpleNumberOfCases(double NumberOfCases)
        {
            if (NumberOfCases < 1)
                throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);

            return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} sample {3}"),
                                            ColumnList(Parameters.getVariablesList()),
                                            m_ParentNodeQuery,
                                            TempTableName(),
                                            NumberOfCases.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
        }
        /// <summary>
        /// Systematic sample: row_number() numbers the rows with no meaningful ordering, and every
        /// K-th row is kept starting from a random offset. K values below 1 are rejected before any
        /// random draw is made.
        /// </summary>
        public string RandomSampleSimpleSystematic(double KValue)
        {
            if (KValue < 1)
                throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);

            Random random = new Random();
            // The offset is drawn afresh on each call from 0 up to K-1. The generated condition
            // "rownum mod K = 0 + start" keeps rows whose number leaves that remainder. With K = 5
            // and a start of 2, rows 2, 7, 12 and so on are kept; with a start of 0, rows 5, 10,
            // 15 are kept.
            int startRecord = random.Next(0, (int)KValue);
            return string.Format(DelimitIdentifiers("select {0} from (select row_number() over (order by (select 1)) as rownum, {0} from ({1}) {2}) {3} where rownum mod {4} = 0 + {5}"),
                                            ColumnList(Parameters.getVariablesList()),
                                            m_ParentNodeQuery,
                                            TempTableName(),
                                            TempTableName(),
                                            KValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                                            startRecord.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
        }
        /// <summary>
        /// Builds one statement of the form "select ... sample when &lt;condition&gt; then
        /// &lt;fraction&gt; ... end", so each stratum gets its own sampling fraction in a single
        /// pass. Stratum i uses Percentages[i], so the array needs at least as many entries as
        /// there are clauses.
        /// </summary>
        public string RandomSampleStratifiedExactPercentage(
                            string[] StratificationVariables,
                            string[][] StatificationCodes,
                            double[] Percentages)
        {
            StringBuilder sampledItems = new StringBuilder();
            sampledItems.Append(string.Format(DelimitIdentifiers("select {0} from ({1}) {2} sample "),
                                                    ColumnList(Parameters.getVariablesList()),
                                                    m_ParentNodeQuery,
                                                    TempTableName()));

            // Each returned clause carries the word "where". That word is stripped below so the
            // condition can stand in a when arm.
            string[] stratifaction = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (stratifaction.Length == 0)
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            // Strata with a percentage of zero or less get no when arm. If all were like that, the
            // statement would be "sample end" with no arms, so the call throws instead.
            if (Array.TrueForAll(Percentages, value => value <= 0))
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            for (int i = 0; i < stratifaction.Length; i++)
            {
                if (Percentages[i] > 0)
                {
                    string clause = stratifaction[i];
                    // A stratum asking for 10 percent becomes "when <condition> then 0.1".
                    sampledItems.Append(string.Format(DelimitIdentifiers("when {0} then {1} "), clause.Replace("where", ""), (Percentages[i] / 100).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                }
            }

            sampledItems.Append("end");

            return sampledItems.ToString();
        }
        /// <summary>
        /// Builds one SELECT per stratum, each restricted by that stratum's where clause and by the
        /// same random(1,100) draw as the simple approximate sample. The SELECTs are then joined
        /// with union all. Strata with a percentage of zero or less contribute no SELECT.
        /// </summary>
        public string RandomSampleStratifiedApproximatePercentage(
                            string[] StratificationVariables,
                            string[][] StatificationCodes,
                            double[] Percentages)
        {
            StringBuilder sampledItems = new StringBuilder();

            string[] stratifaction = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (stratifaction.Length == 0)
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            // This guard ensures that at least one SELECT and separator are appended. That keeps
            // the trimming after the loop from cutting into query text.
            if (Array.TrueForAll(Percentages, value => value <= 0))
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            for (int i = 0; i < stratifaction.Length; i++)
            {
                if (Percentages[i] > 0)
                {
                    string clause = stratifaction[i];
                    sampledItems.Append(string.Format(DelimitIdentifiers("select {0} from (select {0}, random(1,100) rand from ({1}) {2} {3}) {4} where rand <= {5}"),
                                                                                            ColumnList(Parameters.getVariablesList()),
                                                                                            m_ParentNodeQuery,
                                                                                            TempTableName(),
                                                                                            clause,
                                                                                            TempTableName(),
                                                                                            Percentages[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                    // The separator is 13 characters long: a newline, " union all " (11
                    // characters) and another newline.
                    sampledItems.Append("\n union all \n");
                }
            }

            // Removes the separator after the last SELECT, which is exactly the 13 characters
            // appended after it.
            sampledItems.Length = sampledItems.Length - 13;

            return sampledItems.ToString();
        }

        /// <summary>
        /// Same when/then layout and the same guards as the exact percentage version. Stratum i
        /// reads NumberOfCases[i], and strata with zero or fewer cases are left out of the SAMPLE
        /// arms.
        /// </summary>
        public string RandomSampleStratifiedNumberOfCases(
                            string[] StratificationVariables,
                            string[][] StatificationCodes,
                            double[] NumberOfCases)
        {
            StringBuilder sampledItems = new StringBuilder();
            sampledItems.Append(string.Format(DelimitIdentifiers("select {0} from ({1}) {2} sample "),
                                                    ColumnList(Parameters.getVariablesList()),
                                                    m_ParentNodeQuery,
                                                    TempTableName()));

            string[] stratifaction = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (stratifaction.Length == 0)
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            if (Array.TrueForAll(NumberOfCases, value => value <= 0))
                throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);

            for (int i = 0; i < stratifaction.Length; i++)
            {
                if (NumberOfCases[i] > 0)
                {
                    string clause = stratifaction[i];
                    // The count is given as it is, which Teradata reads as a number of rows, so a
                    // stratum asking for 50 cases becomes "then 50"; the arms follow the same
                    // when/then layout as the exact percentage sample.
                    sampledItems.Append(string.Format(DelimitIdentifiers("when {0} then {1} "), clause.Replace("where", ""), NumberOfCases[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                }
            }

            sampledItems.Append("end");

            return sampledItems.ToString();
        }
    }

    /// <summary>
    /// Class for Descriptive Stats using Hive databases.
    /// </summary>
    public class DescriptiveStatsHiveQuery : HiveQueryBase, IDescriptiveStatsQuery
    {
        /// <summary>
        /// Constructor for Hive queries for Descriptive Stats. Casts Varnames from source Query to float.
        /// </summary>
        public DescriptiveStatsHiveQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // Rewrites the parent query so the continuous variables are cast to float. The weight
            // variable is cast too, but it is passed as an extra column only when it is set and
            // not already one of the continuous variables, so no column is listed twice.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null);
        }

        /// <summary>
        /// This method generates an SQL query that computes simple statistics.
        /// </summary>
        /// <param name="SelectedSimpleStats">The list that contains the selected simple statistics.</param>
        /// <returns>An Database query for descriptive stats.</returns>
        public override List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats)
        {
            // The inner SELECT collects aggregate columns whose aliases start with a per-variable
            // prefix (v1, v2, ...). The outer SELECT reads or combines them into the final result
            // columns.
            StringBuilder selectVarStats = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder selectStatResults = new StringBuilder(QueryBuildingBlocks.m_Select);
            // The filter is built as CONCAT(`a`,`b`,...) IS NOT NULL. Hive's CONCAT yields NULL
            // when any argument is NULL, so only rows with every variable present are aggregated.
            StringBuilder where = new StringBuilder(QueryBuildingBlocks.m_Where + "CONCAT(");

            // Duplicate selections are dropped so each statistic, and its aliases, appear once per
            // variable.
            SelectedSimpleStats = SelectedSimpleStats.Distinct().ToList();

            // Skewness and kurtosis are computed in this single query only when the specification
            // does not ask for two passes. Otherwise they are left out of the query entirely, even
            // if they were selected.
            bool computeSkewness = SelectedSimpleStats.Contains(SimpleStatType.Skewness) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();
            bool computeKurtosis = SelectedSimpleStats.Contains(SimpleStatType.Kurtosis) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();

            if (computeSkewness || computeKurtosis)
            {
                // The count-related terms from Sum_n are added once at the front and are shared by
                // every variable's skewness and kurtosis expressions.
                selectVarStats.Append(Sum_n());
            }

            int i = 1;
            foreach (string varname in Parameters.getContVarNamesUsingMeasureTypes())
            {
                // The prefix follows the variable's position, so the third continuous variable
                // gets "v3".
                string stat = "v" + i.ToString();

                foreach (SimpleStatType Stat in SelectedSimpleStats)
                {
                    if (Stat == SimpleStatType.Skewness)
                    {
                        if (computeSkewness)
                        {
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Skewness(varname, stat));
                        }
                    }
                    else if (Stat == SimpleStatType.Kurtosis)
                    {
                        if (computeKurtosis)
                        {
                            // When kurtosis is wanted but skewness is not, the Skewness template's
                            // aggregate columns are still added, so the kurtosis expression has
                            // what it reads. When both are wanted, the Skewness branch has already
                            // added them.
                            if (!computeSkewness)
                                selectVarStats.Append(QueryTemplate(SimpleStatType.Skewness, varname, stat));
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Kurtosis(varname, stat));
                        }
                    }
                    else
                    {
                        selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                        // Plain statistics pass straight through. The outer column is named from
                        // the prefix and the enum member name, for example `v2_` followed by the
                        // statistic's name for the second variable.
                        selectStatResults.Append(string.Format("`{0}_{1}`{2}", stat, Enum.GetName(typeof(SimpleStatType), Stat), QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                where.Append(LDelimiter + varname + RDelimiter + QueryBuildingBlocks.m_CommaSeparator);
                // The trailing comma separator appended after the last variable in the CONCAT list
                // is cut off after this loop, before the closing ") IS NOT NULL".
                i++;
            }
            where.Length = where.Length - 1;
            where.Append(") IS NOT NULL");

            // TrimEnd removes the trailing separator from the outer column list. The full
            // statement is the outer list followed by the inner aggregate query with its null
            // filter, wrapped as a derived table aliased by TempTableName().
            StringBuilder stringQuery = new StringBuilder(selectStatResults.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            stringQuery.Append(string.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(selectVarStats, where, m_ParentNodeQuery).ToString(), TempTableName()));
            return new List<string> { stringQuery.ToString() };
        }

        /// <summary>
        /// This Method returns a list of queries for the computation of Percentiles.
        /// </summary>
        /// <param name="PercentileBoundaries">List with percentiles defined by the user.</param>
        /// <returns>List of DB queries that computes the percenties, which are specified by PercentileBoundaries, for the selected variables.</returns>
        public List<string> Percentiles(List<double> PercentileBoundaries)
        {
            // Produces a single query with one column per variable. Each column holds Hive's
            // approximate percentiles for all boundaries as an array.
            StringBuilder allQueries = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder percentiles = new StringBuilder("array(");

            string from = " FROM ({0}){1}";

            for (int i = 0; i < PercentileBoundaries.Count; i++)
            {
                // Boundaries are written with the invariant culture, so [0.25, 0.5] becomes
                // "array(0.25,0.5)" after the trailing comma is replaced by the closing
                // parenthesis.
                percentiles.Append(PercentileBoundaries[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + ",");
            }
            percentiles.Length = percentiles.Length - 1;
            percentiles.Append(")");

            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                // Each column keeps the variable's own name as its alias, so the caller can match
                // results to variables by name.
                allQueries.Append($"PERCENTILE_APPROX(`{varName}`, {percentiles.ToString()}) as`{varName}`,");
            }
            // Drops the comma after the last PERCENTILE_APPROX column before the FROM clause is
            // added.
            allQueries.Length = allQueries.Length - 1;
            allQueries.Append(string.Format(from, m_ParentNodeQuery, TempTableName()));

            return new List<string> { allQueries.ToString() };
        }
    }

    /// <summary>
    /// Class for Descriptive Stats using MySQL databases.
    /// </summary>
    public class DescriptiveStatsMySQLQuery : MySQLQueryBase, IDescriptiveStatsQuery
    {
        /// <summary>
        /// Constructor for MySQL queries for Descriptive Stats. Casts Varnames from source Query to float.
        /// </summary>
        public DescriptiveStatsMySQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // Same cast as in the other dialects: the continuous variables are cast to float, and
            // the weight variable is cast only when it is set and not already among them.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null);
        }

        /// <summary>
        /// This method generates an SQL query that computes simple statistics.
        /// </summary>
        /// <param name="SelectedSimpleStats">The list that contains the selected simple statistics.</param>
        /// <returns>A MySQL query for descriptive stats.</returns>
        public override List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats)
        {
            // The logic matches the Hive version. Here rows are filtered with one VarNotNullClause
            // per variable, and aliases are written with brackets that go through
            // DelimitIdentifiers.
            StringBuilder selectVarStats = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder selectStatResults = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder where = new StringBuilder(QueryBuildingBlocks.m_Where);

            SelectedSimpleStats = SelectedSimpleStats.Distinct().ToList();

            bool computeSkewness = SelectedSimpleStats.Contains(SimpleStatType.Skewness) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();
            bool computeKurtosis = SelectedSimpleStats.Contains(SimpleStatType.Kurtosis) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();

            if (computeSkewness || computeKurtosis)
            {
                selectVarStats.Append(Sum_n());
            }

            int i = 1;
            foreach (string varname in Parameters.getContVarNamesUsingMeasureTypes())
            {
                string stat = "v" + i.ToString();

                foreach (SimpleStatType Stat in SelectedSimpleStats)
                {
                    if (Stat == SimpleStatType.Skewness)
                    {
                        if (computeSkewness)
                        {
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Skewness(varname, stat));
                        }
                    }
                    else if (Stat == SimpleStatType.Kurtosis)
                    {
                        if (computeKurtosis)
                        {
                            if (!computeSkewness)
                                selectVarStats.Append(QueryTemplate(SimpleStatType.Skewness, varname, stat));
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Kurtosis(varname, stat));
                        }
                    }
                    else
                    {
                        selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                        selectStatResults.Append(string.Format(DelimitIdentifiers("[{0}_{1}]{2}"), stat, Enum.GetName(typeof(SimpleStatType), Stat), QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                where.Append(VarNotNullClause(varname));

                i++;
            }

            StringBuilder stringQuery = new StringBuilder(selectStatResults.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            stringQuery.Append(string.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(selectVarStats, where, m_ParentNodeQuery).ToString(), TempTableName()));
            return new List<string> { stringQuery.ToString() };
        }

        /// <summary>
        /// This Method returns a list of queries for the computation of Percentiles.
        /// </summary>
        /// <param name="PercentileBoundaries">List with percentiles defined by the user.</param>
        /// <returns>List of DB queries that computes the percentiles, which are specified by PercentileBoundaries, for the selected variables.</returns>
        public List<string> Percentiles(List<double> PercentileBoundaries)
        {
            // Builds one SELECT per variable, each returning a comma-joined string of that
            // variable's percentiles, and joins them with union into a single statement. Rows are
            // ranked with the session variable @row_number, which the innermost SELECT resets to 0
            // before numbering.
            StringBuilder allQueries = new StringBuilder();
            StringBuilder where = new StringBuilder();
            // Template slots: {0} the variable, {1} the parent query, {2}, {4} and {5} three
            // per-variable table aliases, {3} the combined not-null filter, {6} the outer alias,
            // and {7} the v-prefix. CountofRows counts only the rows that pass the filter, and
            // those same rows are sorted by the variable and numbered.
            string percentileEnding = " as [{7}_percentiles], '{0}' as [VarName] FROM (SELECT @row_number:=@row_number+1 as rownum, " +
                                       "(SELECT COUNT(*) " +
                                       "FROM ({1}){2} " +
                                       " WHERE {3}) as CountofRows, [{0}] " +
                                       "FROM (SELECT (select @row_number:=0), [{0}] FROM ({1}){4} WHERE {3} " +
                                       "ORDER BY [{0}]){5}){6}";

            // The filter requires all continuous variables to be non-null, not just the current
            // one. Every variable's percentiles are therefore taken over the same set of complete
            // rows.
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                where.Append(VarNotNullClause(varName));
            }
            int n = 0;
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                allQueries.Append(QueryBuildingBlocks.m_Select);
                // CONCAT_WS puts a comma between the percentile values, so each row carries all
                // boundaries for its variable as one text value.
                allQueries.Append("CONCAT_WS(',', ");
                string subTabName = string.Format($"sub{n.ToString()}");
                string var_name = "v" + (n + 1).ToString();

                for (int i = 0; i < PercentileBoundaries.Count; i++)
                {
                    var p = PercentileBoundaries[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    // With k = Round(CountofRows * p), the bound 0.5*(k+1+|k-1|) equals k when k
                    // >= 1 and 1 when k = 0. For 10 rows and p = 0.25, k = 3 and the bound is 3,
                    // so MAX over the rows numbered 1 to 3 gives the third-smallest value. Rows
                    // past the bound yield -1.79E+308, so MAX ignores them.
                    allQueries.Append(string.Format(DelimitIdentifiers("CONVERT(ROUND(MAX(CASE WHEN {0}.rownum <= 0.5*(Round(CountofRows*{1},0)+1+ABS(Round(CountofRows*{2},0)-1)) THEN {3}.[{4}] ELSE -1.79E+308 END),6), NCHAR)"), subTabName, p, p, subTabName, varName));
                    if (i < PercentileBoundaries.Count - 1)
                    {
                        allQueries.Append(string.Format($", "));
                    }
                }
                allQueries.Append(")");
                // The not-null filter is built once and has its trailing AND separator trimmed.
                // The n-based aliases keep the subqueries of different variables from clashing
                // inside the union.
                allQueries.Append(string.Format(DelimitIdentifiers(percentileEnding), varName, m_ParentNodeQuery, "subTab1" + n.ToString(), where.ToString().TrimEnd(m_AndSeparator.ToCharArray()), "subTab2" + n.ToString(), "subTab3" + n.ToString(), subTabName, var_name));

                // "union" goes only between variables, never after the last one.
                if (n < Parameters.getContVarNamesUsingMeasureTypes().Length - 1)
                {
                    allQueries.Append(Environment.NewLine + "union" + Environment.NewLine);
                }
                n++;
            }

            return new List<string> { allQueries.ToString() };
        }
    }

    /// <summary>
    /// Class for Descriptive Stats using Oracle databases.
    /// </summary>
    public class DescriptiveStatsOracleQuery : OracleQueryBase, IDescriptiveStatsQuery
    {
        /// <summary>
        /// Constructor for Oracle queries for Descriptive Stats. Casts Varnames from source Query to float.
        /// </summary>
        public DescriptiveStatsOracleQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null);
        }

        /// <summary>
        /// This method generates an SQL query that computes simple statistics.
        /// </summary>
        /// <param name="SelectedSimpleStats">The list that contains the selected simple statistics.</param>
        /// <returns>An Oracle query for descriptive stats.</returns>
        public override List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats)
        {
            // Same structure as the MySQL version, with the not-null condition appended per
            // variable and bracketed aliases passed through DelimitIdentifiers.
            StringBuilder selectVarStats = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder selectStatResults = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder where = new StringBuilder(QueryBuildingBlocks.m_Where);

            SelectedSimpleStats = SelectedSimpleStats.Distinct().ToList();

            bool computeSkewness = SelectedSimpleStats.Contains(SimpleStatType.Skewness) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();
            bool computeKurtosis = SelectedSimpleStats.Contains(SimpleStatType.Kurtosis) && !Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses();

            if (computeSkewness || computeKurtosis)
            {
                selectVarStats.Append(Sum_n());
            }

            int i = 1;
            foreach (string varname in Parameters.getContVarNamesUsingMeasureTypes())
            {
                string stat = "v" + i.ToString();

                foreach (SimpleStatType Stat in SelectedSimpleStats)
                {
                    if (Stat == SimpleStatType.Skewness)
                    {
                        if (computeSkewness)
                        {
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Skewness(varname, stat));
                        }
                    }
                    else if (Stat == SimpleStatType.Kurtosis)
                    {
                        if (computeKurtosis)
                        {
                            if (!computeSkewness)
                                selectVarStats.Append(QueryTemplate(SimpleStatType.Skewness, varname, stat));
                            selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                            selectStatResults.Append(Kurtosis(varname, stat));
                        }
                    }
                    else
                    {
                        selectVarStats.Append(QueryTemplate(Stat, varname, stat));
                        selectStatResults.Append(string.Format(DelimitIdentifiers("[{0}_{1}]{2}"), stat, Enum.GetName(typeof(SimpleStatType), Stat), QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                where.Append(VarNotNullClause(varname));
                i++;
            }

            StringBuilder stringQuery = new StringBuilder(selectStatResults.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            stringQuery.Append(string.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(selectVarStats, where, m_ParentNodeQuery).ToString(), TempTableName()));
            return new List<string> { stringQuery.ToString() };
        }

        /// <summary>
        /// This Method returns a list of queries for the computation of percentiles.
        /// </summary>
        /// <param name="PercentileBoundaries">List with percentiles defined by the user.</param>
        /// <returns>List of DB queries that computes the percenties, which are specified by PercentileBoundaries, for the selected variables.</returns>
        public List<string> Percentiles(List<double> PercentileBoundaries)
        {
            // Builds one SELECT per variable joined by union, like the MySQL version, but ranks
            // rows with Oracle's ROWNUM taken over a subquery already ordered by the variable.
            StringBuilder allQueries = new StringBuilder();
            StringBuilder where = new StringBuilder();
            // Template slots: {0} the variable, {1} the parent query, {2}, {3} and {4} table
            // aliases, {5} the combined not-null filter, {6} the outer alias, {7} the column list
            // of all continuous variables, and {8} the v-prefix. Because the filter sits on the
            // level that assigns ROWNUM, only rows passing it are numbered, matching RowCount.
            var percentileEnding = " as [{8}_percentiles], '{0}' as [VarName] FROM (SELECT ROWNUM AS RNum, [{0}], RowCount " +
                "FROM (SELECT {7}, (SELECT COUNT(*) FROM ({1}) {2} WHERE {5}) AS RowCount " +
                "FROM ({1}){3} ORDER BY [{0}]) {4} WHERE {5}){6}";

            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                where.Append(VarNotNullClause(varName));
            }
            int n = 0;
            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                allQueries.Append(QueryBuildingBlocks.m_Select);
                string subTabName = string.Format($"sub{n.ToString()}");
                string var_name = "v" + (n + 1).ToString();

                for (int i = 0; i < PercentileBoundaries.Count; i++)
                {
                    var p = PercentileBoundaries[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    // Uses the same bound as the other dialects: 0.5*(k+1+|k-1|) with k =
                    // Round(RowCount*p) picks row k, or row 1 when k is 0. Rows beyond the bound
                    // get a large negative constant so MAX skips them. Each value is rounded to 6
                    // places and turned into text.
                    allQueries.Append(string.Format(DelimitIdentifiers("to_char(ROUND(MAX(CASE WHEN {0}.RNum <= 0.5*(Round({0}.RowCount*{1},0)+1+ABS(Round({0}.RowCount*{2},0)-1)) THEN {3}.[{4}] ELSE -1.79E+125 END),6))"), subTabName, p, p, subTabName, varName));
                    if (i < PercentileBoundaries.Count - 1)
                    {
                        // Oracle joins strings with ||, so the values are separated by the comma
                        // separator in quotes.
                        allQueries.Append(string.Format($" || '{QueryBuildingBlocks.m_CommaSeparator}' || "));
                    }
                }
                // The not-null filter fills both the inner COUNT(*) and the ROWNUM level, so
                // RowCount and the numbered rows describe the same set of complete rows.
                allQueries.Append(string.Format(DelimitIdentifiers(percentileEnding), varName, m_ParentNodeQuery, "subTab1" + n.ToString(), "subTab2" + n.ToString(), "subTab3" + n.ToString(), where.ToString().TrimEnd(m_AndSeparator.ToCharArray()), subTabName, ColumnList(Parameters.getContVarNamesUsingMeasureTypes()), var_name));

                if (n < Parameters.getContVarNamesUsingMeasureTypes().Length - 1)
                {
                    allQueries.Append(Environment.NewLine + "union" + Environment.NewLine);
                }
                n++;
            }

            List<string> queryList = new List<string>();
            queryList.Add(allQueries.ToString());
            return queryList;
        }
    }

    /// <summary>
    /// Maps each database kind to the class that builds descriptive-statistics queries for it. Only
    /// SQL Server, Oracle, MySQL, Teradata and Hive have a class; asking for an unknown database,
    /// Access, StaOLEDB or Apache Spark throws NotImplementedException.
    /// </summary>
    public class DescriptiveStatsQuery : QueryDatabaseCreator
    {
        public override Type SQLServerClassType
        {
            get
            {
                return typeof(DescriptiveStatsSQLQuery);
            }
        }

        public override Type OracleClassType
        {
            get
            {
                return typeof(DescriptiveStatsOracleQuery);
            }
        }

        public override Type MySQLClassType
        {
            get
            {
                return typeof(DescriptiveStatsMySQLQuery);
            }
        }

        public override Type TeradataClassType
        {
            get
            {
                return typeof(DescriptiveStatsTeradataQuery);
            }
        }

        public override Type HiveClassType
        {
            get
            {
                return typeof(DescriptiveStatsHiveQuery);
            }
        }

        public override Type DBUnknownClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type AccessClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type StaOLEDBClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type ApacheSparkClassType
        {
            get { throw new NotImplementedException(); }
        }
    }

    /// <summary>
    /// Class for Descriptive Stats using SQL Server databases.
    /// </summary>
    public class DescriptiveStatsSQLQuery : SQLQueryBase, IDescriptiveStatsQuery
    {
        /// <summary>
        /// Constructor for SQL Server queries for Descriptive Stats. Casts Varnames from source Query to float.
        /// </summary>
        public DescriptiveStatsSQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // Same float cast as the other dialects, with the weight variable added only when it
            // is set and not already among the continuous variables.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null);
        }

        /// <summary>
        /// This Method returns a list of queries for the computation of Percentiles.
        /// </summary>
        /// <param name="PercentileBoundaries">List with percentiles defined by the user.</param>
        /// <returns>List of DB queries that computes the percenties, which are specified by PercentileBoundaries, for the selected variables.</returns>
        public List<string> Percentiles(List<double> PercentileBoundaries)
        {
            // Splits the per-variable percentile SELECTs into batches of at most NColsUnionQuery
            // variables. Each batch is a separate statement joined by union, and each one starts
            // with its own declaration of @CountofRows, because a batch runs on its own.
            StringBuilder allQueries = new StringBuilder();
            StringBuilder where = new StringBuilder();
            List<string> thisQueryList = new List<string>();
            // The row count is computed once per batch, over the rows where all continuous
            // variables are non-null, and reused by every percentile expression in that batch.
            var countVariablesQuery = "DECLARE @CountofRows as bigint" + Environment.NewLine +
                                      "SET @CountofRows = (Select COUNT(*) FROM ({0})sub" + TempTableName() + " WHERE {1})" + Environment.NewLine;

            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                where.Append(VarNotNullClause(varName));
            }
            allQueries.Append(string.Format(countVariablesQuery, m_ParentNodeQuery, where.ToString().TrimEnd(m_AndSeparator.ToCharArray())));

            int i = 0;
            int numberOfColsInQuery = 0;

            string percentileEnding = " as [{0}_percentiles], '{1}' as [VarName] FROM (SELECT ROW_NUMBER() OVER (ORDER BY [{2}]) as rownum, [{3}] FROM ({4}){5} WHERE {6}){7} ";

            foreach (string varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                numberOfColsInQuery++;

                // Starts a new batch when this variable would go over the limit. With
                // NColsUnionQuery = 2 and three variables, the first two form one statement and
                // the third opens a second, giving two queries.
                if (i > 0 && numberOfColsInQuery > NColsUnionQuery)
                {
                    thisQueryList.Add(allQueries.ToString());
                    allQueries = new StringBuilder();
                    allQueries.Append(string.Format(countVariablesQuery, m_ParentNodeQuery, where.ToString().TrimEnd(m_AndSeparator.ToCharArray())));
                    numberOfColsInQuery = 1;
                }

                allQueries.Append(QueryBuildingBlocks.m_Select);
                string subTabName = string.Format("sub{0}", i.ToString());
                string var_name = "v" + (i + 1).ToString();

                for (int j = 0; j < PercentileBoundaries.Count; j++)
                {
                    var p = PercentileBoundaries[j].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    // Uses the same bound as the other dialects: row k = Round(@CountofRows * p),
                    // or row 1 when k is 0, and MAX over the rows up to that number gives the
                    // percentile. Values are cast to nvarchar and joined with '+' and the comma
                    // separator.
                    allQueries.Append(string.Format("cast(MAX(CASE WHEN {0}.rownum <= 0.5*(Round(@CountofRows*{1},0)+1+ABS(Round(@CountofRows*{2},0)-1)) THEN {3}.[{4}] ELSE -1.79E+308 END) as nvarchar)", subTabName, p, p, subTabName, varName));
                    if (j < PercentileBoundaries.Count - 1)
                    {
                        allQueries.Append(string.Format($" + '{QueryBuildingBlocks.m_CommaSeparator}' + "));
                    }
                }
                // ROW_NUMBER() OVER (ORDER BY the variable) numbers only the rows that pass the
                // all-variables not-null filter, so the numbering agrees with @CountofRows.
                allQueries.Append(string.Format(percentileEnding, var_name, varName, varName, varName, m_ParentNodeQuery, "subTab" + i.ToString(), where.ToString().TrimEnd(m_AndSeparator.ToCharArray()), subTabName));

                // "union" is added only if another variable follows and it fits in the current
                // batch. The last SELECT of a full batch is therefore never left dangling before
                // the next batch starts.
                if (i < Parameters.getContVarNamesUsingMeasureTypes().Length - 1 && numberOfColsInQuery + 1 <= NColsUnionQuery)
                {
                    allQueries.Append(Environment.NewLine + "union" + Environment.NewLine);
                }
                i++;
            }

            // Adds the last partial batch; the counter restarts at 1 for the variable that opens
            // a new batch, so this is always true when there are variables.
            if (numberOfColsInQuery > 0)
            {
                thisQueryList.Add(allQueries.ToString());
            }

            return thisQueryList;
        }
    }
}
