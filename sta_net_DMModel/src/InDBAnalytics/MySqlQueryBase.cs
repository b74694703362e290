/*
 * Builds MySQL SQL text for in-database statistics by overriding QueryBase hooks: backtick
 * identifier quoting, no column or split limits, MySQL aggregate names and MySQL table statements.
 * The constructor rebinds the statistic template table, and the Skewness and Kurtosis overrides
 * read the `Sum_n`, `_Sum_x`, `_Sum_x2`, `_Sum_x3` and `_Sum_x4` aliases of the same short
 * variable name. Each method returns a string for the caller to run. DropTableIfExists and
 * CreateTable both fill in TableName when it is null, so whichever runs first fixes the name the
 * other uses.
 */
using System;
using System.Text;
using System.Collections.Generic;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Subclass of QueryBase that handles SQL specifics for MySQL
    /// </summary>
    public class MySQLQueryBase : QueryBase
    {
        #region Overrides of property values

        /// <summary>
        /// returns the left character for delimiting MySQL identifiers
        /// </summary>
        public override char LDelimiter { get { return '`'; } }

        /// <summary>
        /// returns the right character for delimiting MySQL identifiers
        /// </summary>
        public override char RDelimiter { get { return '`'; } }

        /// <summary>
        /// Int32.MaxValue means the column count never forces a SELECT to be broken up for MySQL.
        /// </summary>
        public override int NColsPerSelectQuery
        {
            get
            {
                return Int32.MaxValue;  // ODBC limit is higher so this serves for no limit really
            }
        }

        public override int NSplitsOfSelectQueries
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Empty, so no parallel hint text is produced for MySQL.
        /// </summary>
        public override string ParallelHint
        {
            get { return String.Empty; }
        }

        #endregion

        /// <summary>
        /// The template table is rebuilt so its delegates bind to this instance's overrides, such
        /// as stddev_samp for Stdev; Skewness and Kurtosis map to SumX1X2X3 and SumX4, not to the
        /// overrides below. m_VarIsNotNull is also switched to backtick quoting.
        /// </summary>
        public MySQLQueryBase(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            //* override QueryTemplates
            QueryTemplates = new Dictionary<SimpleStatType, Delegate>()
                     { 
                       { SimpleStatType.Count, new Func<String, String, String>(Count) },
                       { SimpleStatType.Avg, new Func<String, String, String>(Mean) },
                       { SimpleStatType.Sum, new Func<String, String, String>(Sum) },
                       { SimpleStatType.Stdev, new Func<String, String, String>(Stdev) },
                       { SimpleStatType.Variance, new Func<String, String, String>(Variance) },
                       { SimpleStatType.Min, new Func<String, String, String>(Min) },
                       { SimpleStatType.Max, new Func<String, String, String>(Max) },
                       { SimpleStatType.Skewness, new Func<String, String, String>(SumX1X2X3) },
                       { SimpleStatType.Kurtosis, new Func<String, String, String>(SumX4) }
                     };

                //* var, which is different
                m_VarIsNotNull = "`{0}` is not null{1}";
        }


        #region Helper functions

        /// <summary>
        /// This query is used to cast selected columns of a table to float after choosing which predictors 
        /// to use in the model.
        /// This is a case specific to MySQL
        /// </summary>
        /// <param name="Query">Query between parenthesis</param>
        /// <param name="varsToCast">Variables to cast to float</param>
        /// <param name="othervars">Variables to not cast to float</param>
        /// <returns></returns>
        public static String CastSelectedColumnsToFloat(String Query, String[] varsToCast, String[] othervars)
        {
            // A null or empty varsToCast returns Query unchanged, with no wrapping select.
            if (varsToCast != null && varsToCast.Length > 0)
            {
                StringBuilder SB = new StringBuilder(QueryBuildingBlocks.m_Select);
                // Adding 0.0 makes MySQL evaluate the column numerically, and the alias keeps the
                // original name so later references still resolve.
                const string format = @"(`{0}` + 0.0) as `{1}`{2}";
                // Uncast columns are written first, so the output order is othervars then
                // varsToCast, whatever the source order.
                if (othervars != null && othervars.Length > 0)
                {
                    foreach (String var in othervars)
                    {
                        SB.Append(String.Format("`{0}`{1}", var, QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                foreach (String var in varsToCast)
                {
                    SB.Append(String.Format(format, var, var, QueryBuildingBlocks.m_CommaSeparator));
                }

                // Every column was followed by the comma separator; shortening by one removes the
                // one after the last column. Example: othervars {a}, varsToCast {b} gives `a`,(`b`
                // + 0.0) as `b`.
                SB.Length--;

                // The incoming query becomes a derived table aliased by TempTableName(), because
                // MySQL requires an alias for a subquery in FROM.
                SB.Append(String.Format(QueryBuildingBlocks.m_From, Query, TempTableName()));
                return SB.ToString();
            }

            return Query;
        }

        #endregion

        #region Overrides of simple statistics

        /// <summary>
        /// Summing the constant 1.000000 counts rows as a decimal, producing the `Sum_n` alias that
        /// the Skewness and Kurtosis expressions divide by.
        /// </summary>
        public override String Sum_n()
        {
            return String.Format("sum(1.000000) as `Sum_n`{0}", QueryBuildingBlocks.m_CommaSeparator);
        }

        /// <summary>
        /// stddev_samp and var_samp use the sample (n-1) divisor.
        /// </summary>
        public override String Stdev(String varName, String ShortvarName)
        {
            return String.Format("stddev_samp(`{0}`) as `{1}_Stdev`{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Variance(String varName, String ShortvarName)
        {
            return String.Format("var_samp(`{0}`) as `{1}_Variance`{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        /// <summary>
        /// Reads aliases only: S2 = Sum_x2 - Sum_x²/n is the centred sum of squares, and the cubic
        /// term expands to Σ(x-mean)³. The result is n/((n-1)(n-2)) · Σd³ · (n-1)^1.5 / S2^1.5, and
        /// it is NULL for a constant column or n ≤ 3. Example: x = 1,2,3,6 gives n=4, S2=14,
        /// Σd³=18, so 4/6·18·3^1.5/14^1.5 ≈ 1.19.
        /// </summary>
        public override String Skewness(String varName, String ShortvarName)
        {
            return String.Format("case when (`{0}_Sum_x2` - (1.0/`Sum_n`) * `{1}_Sum_x` * `{2}_Sum_x`) = 0 or `Sum_n` <= 3 then NULL else (1.0*`Sum_n`/((`Sum_n`-1.0)*(`Sum_n`-2.0)))*(`{3}_Sum_x3`-(3.0/`Sum_n`)*`{4}_Sum_x`*`{5}_Sum_x2`+(2.0/(`Sum_n`*`Sum_n`))*`{6}_Sum_x`*`{7}_Sum_x`*`{8}_Sum_x`)*power(`Sum_n`-1.0,1.5)/(power((`{9}_Sum_x2`-(1.0/`Sum_n`)*`{10}_Sum_x`*`{11}_Sum_x`),1.5)) end `{12}_Skewness`{13}",
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                QueryBuildingBlocks.m_CommaSeparator
                );
        }

        /// <summary>
        /// Same alias scheme as Skewness, with Σ(x-mean)⁴ expanded through the 4/n, 6/n² and 3/n³
        /// terms. The result is n(n+1)/((n-1)(n-2)(n-3)) · Σd⁴ · (n-1)²/S2² - 3(n-1)²/((n-2)(n-3)),
        /// an excess kurtosis. It is NULL when S2 is zero or n ≤ 4, which also avoids the (n-3)
        /// division by zero.
        /// </summary>
        public override String Kurtosis(String varName, String ShortvarName)
        {
            return String.Format("case when (`{0}_Sum_x2` - (1.0/`Sum_n`) * `{1}_Sum_x` * `{2}_Sum_x`) = 0 or `Sum_n` <= 4 then NULL else (1.0*`Sum_n`*(`Sum_n`+1)/((`Sum_n`-1.0)*(`Sum_n`-2.0)*(`Sum_n`-3.0)))*(`{3}_Sum_x4`-(4.0/`Sum_n`)*`{4}_Sum_x`*`{5}_Sum_x3`+(6.0/(`Sum_n`*`Sum_n`))*`{6}_Sum_x`*`{7}_Sum_x`*`{8}_Sum_x2`-(3.0/(`Sum_n`*`Sum_n`*`Sum_n`))*`{9}_Sum_x`*`{10}_Sum_x`*`{11}_Sum_x`*`{12}_Sum_x`)*power(`Sum_n`-1.0,2)/(power((`{13}_Sum_x2`-(1.0/`Sum_n`)*`{14}_Sum_x`*`{15}_Sum_x`),2)) - 3*((`Sum_n`-1.0)*(`Sum_n`-1.0)/((`Sum_n`-2.0)*(`Sum_n`-3.0))) end `{16}_Kurtosis`{17}",
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                ShortvarName,
                QueryBuildingBlocks.m_CommaSeparator
                );
        }

        /// <summary>
        /// Grouping by DistinctVars yields one row per distinct combination. The parent query is
        /// wrapped as a derived table named by TempTableName().
        /// </summary>
        public override string SelectDistinct(string[] SelectedVars, string[] DistinctVars)
        {
            return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} group by {3}"), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName(), ColumnList(DistinctVars));
        }

        /// <summary>
        /// Materialises the selected columns of the parent query into a session-scoped MySQL
        /// temporary table under the qualified name.
        /// </summary>
        public string CreateTempTableFromSelect(string[] SelectedVars, string TableName)
        {
            return string.Format(DelimitIdentifiers("create temporary table {0} as select {1} from ({2}) {3}"), GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        /// <summary>
        /// Builds a probe query whose non-empty result means the table exists.
        /// </summary>
        public string CheckForTableName(string TableName)
        {
            // Empty entries are dropped, so a leading or doubled separator still leaves one or two
            // tokens.
            var tokenized = TableName.Split(new[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);
            // One token searches the current database and two tokens search the named schema.
            // Single quotes in names are doubled and backticks in the schema are doubled, so the
            // name stays inside its literal. Three or more tokens throw.
            if (tokenized.Length == 1)
                return string.Format("show tables like '{0}'", tokenized[0].Replace("'", "''"));
            else if (tokenized.Length == 2)
                return string.Format("show tables in `{0}` like '{1}'", tokenized[0].Replace("`", "``"), tokenized[1].Replace("'", "''"));
            else
                throw new Exception(Resource.INDBWRITETODATABASE_BADTABLENAME2);
        }

        #region variance/distinct queries

        /// <summary>
        /// Produces one statement: an inner select computing a variance per continuous variable and
        /// a distinct count per categorical variable over rows that pass the not-null filter,
        /// wrapped by an outer select of just those aliases.
        /// </summary>
        public override List<String> VarianceAndDistinctCodes()
        {
            List<String> SQLCodes = new List<String>();
            StringBuilder VarianceSQL = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder HeadSQL = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder WhereSQL = new StringBuilder(QueryBuildingBlocks.m_Where);

            int counter = 0;
            foreach (String varName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                // Short names replace real column names in aliases. Continuous variables get v1,
                // v2, … with a _Variance suffix.
                String ShortvarName = "v" + (counter + 1);
                VarianceSQL.Append(QueryTemplate(SimpleStatType.Variance, varName, ShortvarName));
                HeadSQL.Append(String.Format(DelimitIdentifiers("`{0}_{1}`{2}"), ShortvarName, "Variance", QueryBuildingBlocks.m_CommaSeparator));
                WhereSQL.Append(VarNotNullClause(varName));
                ++counter;
            }

            // Numbering restarts for categorical variables, and the _n_distinct suffix keeps
            // aliases apart. Example: continuous {age, income} and categorical {city} give
            // v1_Variance, v2_Variance and v1_n_distinct.
            counter = 0;
            foreach (String varName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                String ShortvarName = "v" + (counter + 1);
                String disttq = String.Format(DelimitIdentifiers("count(distinct `{0}`) as `{1}_n_distinct`{2}"), varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
                VarianceSQL.Append(disttq);
                HeadSQL.Append(String.Format(DelimitIdentifiers("`{0}_n_distinct`{1}"), ShortvarName, QueryBuildingBlocks.m_CommaSeparator));
                WhereSQL.Append(VarNotNullClause(varName));
                ++counter;
            }

            // Only the header list is trimmed here; the inner select list is passed to
            // BuildQueryWithParentNodeQuery with its trailing separator.
            StringBuilder bSum = new StringBuilder(HeadSQL.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            bSum.Append(String.Format(QueryBuildingBlocks.m_From, BuildQueryWithParentNodeQuery(VarianceSQL, WhereSQL, m_ParentNodeQuery).ToString(),
                            TempTableName()
                            ));


            // The list always holds exactly this one statement.
            SQLCodes.Add(bSum.ToString());
            return SQLCodes;
        }
        #endregion

        public string DropTableIfExists()
        {
            // Assigning the fallback to TableName makes a later CreateTable reuse this same name.
            // The name is inserted as given, without delimiting.
            if (TableName == null)
                TableName = TempTableName();

            return string.Format("DROP TABLE IF EXISTS {0}", TableName);
           
        }
        public string CreateTable()
        {
            if (TableName == null)
                TableName = TempTableName();
            // Returns only the opening of the statement with an auto-increment `id` primary key,
            // so the caller must append the remaining column definitions and the closing
            // parenthesis.
            return string.Format("CREATE TABLE {0}(`id` BIGINT UNSIGNED AUTO_INCREMENT PRIMARY KEY,", TableName);
        }

        #endregion
    }
}
