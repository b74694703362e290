/*
 * Supplies the Oracle variant of QueryBase: double-quote identifier quoting, limits of 200 columns
 * per SELECT and 10 SELECTs per execution, Oracle aggregate names, and table statements built from
 * the data dictionary and PL/SQL. The constructor rebuilds the statistic template table the same
 * way as for MySQL. The Skewness and Kurtosis overrides turn previously computed power-sum aliases
 * into moments. DropTableIfExists and CreateTable store a generated TableName when none is set, so
 * both target the same table.
 */
using System;
using System.Collections.Generic;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Subclass of QueryBase that handles SQL specifics for Oracle.
    /// </summary>
    public class OracleQueryBase : QueryBase
    {
        #region Overrides of property values

        /// <summary>
        /// returns the left character for delimiting Oracle identifiers
        /// </summary>
        public override char LDelimiter { get { return '"'; } }

        /// <summary>
        /// returns the right character for delimiting Oracle identifiers
        /// </summary>
        public override char RDelimiter { get { return '"'; } }

        /// <summary>
        /// Caps each generated SELECT at 200 columns; wider variable sets are split across several
        /// queries by the base logic that reads this value.
        /// </summary>
        public override int NColsPerSelectQuery
        {
            get
            {
                return 200;
            }
        }

        public override int NSelectQueriesPerExecution
        {
            get
            {
                return 10;
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// The template delegates bind to this instance's Stdev and Variance overrides. Skewness
        /// and Kurtosis map to SumX1X2X3 and SumX4. m_VarIsNotNull switches to double-quote
        /// quoting.
        /// </summary>
        public OracleQueryBase(InputDescriptor pInputData, IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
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
            m_VarIsNotNull = "\"{0}\" is not null{1}";
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Gives Oracle the same entry point as MySQL but delegates to CreateTableFromSelect, so
        /// the statement is whatever that method builds.
        /// </summary>
        public string CreateTempTableFromSelect(string[] SelectedVars, string TableName)
        {
           return CreateTableFromSelect(SelectedVars, TableName);
        }

        /// <summary>
        /// Probes the data dictionary; a returned row means the table exists. The comparison is
        /// exact, so the name must match the stored case.
        /// </summary>
        public string CheckForTableName(string TableName)
        {
            var tokenized = TableName.Split(new[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);
            // One token searches user_tables, the caller's own schema. Two tokens search
            // all_tables filtered by owner. Single quotes are doubled, and more than two tokens
            // throw.
            if (tokenized.Length == 1)
                return String.Format("select table_name from user_tables where table_name = '{0}'", tokenized[0].Replace("'", "''"));
            else if (tokenized.Length == 2)
                return String.Format("select table_name from all_tables where owner = '{0}' and table_name = '{1}'", tokenized[0].Replace("'", "''"), tokenized[1].Replace("'", "''"));
            else
                throw new Exception(Resource.INDBWRITETODATABASE_BADTABLENAME2);
        }
        #endregion

        #region Overrides of simple statistics
        /// <summary>
        /// Identical formula to the MySQL version, including NULL for zero centred variance or n ≤
        /// 3, with only the quoting changed to Oracle's double quotes.
        /// </summary>
        public override String Skewness(String varName, String ShortvarName)
        {
            return String.Format("case when (\"{0}_Sum_x2\" - (1.0/\"Sum_n\") * \"{1}_Sum_x\" * \"{2}_Sum_x\") = 0 or \"Sum_n\" <= 3 then NULL else (1.0*\"Sum_n\"/((\"Sum_n\"-1.0)*(\"Sum_n\"-2.0)))*(\"{3}_Sum_x3\"-(3.0/\"Sum_n\")*\"{4}_Sum_x\"*\"{5}_Sum_x2\"+(2.0/(\"Sum_n\"*\"Sum_n\"))*\"{6}_Sum_x\"*\"{7}_Sum_x\"*\"{8}_Sum_x\")*power(\"Sum_n\"-1.0,1.5)/(power((\"{9}_Sum_x2\"-(1.0/\"Sum_n\")*\"{10}_Sum_x\"*\"{11}_Sum_x\"),1.5)) end \"{12}_Skewness\"{13}",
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
        /// Identical to the MySQL kurtosis expression; it gives NULL when the centred sum of
        /// squares is zero or n ≤ 4.
        /// </summary>
        public override String Kurtosis(String varName, String ShortvarName)
        {
            return String.Format("case when (\"{0}_Sum_x2\" - (1.0/\"Sum_n\") * \"{1}_Sum_x\" * \"{2}_Sum_x\") = 0 or \"Sum_n\" <= 4 then NULL else (1.0*\"Sum_n\"*(\"Sum_n\"+1)/((\"Sum_n\"-1.0)*(\"Sum_n\"-2.0)*(\"Sum_n\"-3.0)))*(\"{3}_Sum_x4\"-(4.0/\"Sum_n\")*\"{4}_Sum_x\"*\"{5}_Sum_x3\"+(6.0/(\"Sum_n\"*\"Sum_n\"))*\"{6}_Sum_x\"*\"{7}_Sum_x\"*\"{8}_Sum_x2\"-(3.0/(\"Sum_n\"*\"Sum_n\"*\"Sum_n\"))*\"{9}_Sum_x\"*\"{10}_Sum_x\"*\"{11}_Sum_x\"*\"{12}_Sum_x\")*power(\"Sum_n\"-1.0,2)/(power((\"{13}_Sum_x2\"-(1.0/\"Sum_n\")*\"{14}_Sum_x\"*\"{15}_Sum_x\"),2)) - 3*((\"Sum_n\"-1.0)*(\"Sum_n\"-1.0)/((\"Sum_n\"-2.0)*(\"Sum_n\"-3.0))) end \"{16}_Kurtosis\"{17}",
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
        /// Oracle's stddev and variance use the sample (n-1) divisor and return 0 for a single row.
        /// </summary>
        public override String Stdev(String varName, String ShortvarName)
        {
            return String.Format("stddev(\"{0}\") as \"{1}_Stdev\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Variance(String varName, String ShortvarName)
        {
            return String.Format("variance(\"{0}\") as \"{1}_Variance\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }
        #endregion

        /// <summary>
        /// Oracle has no DROP TABLE IF EXISTS, so the drop runs in an anonymous PL/SQL block.
        /// SQLCODE -942 (table does not exist) is swallowed and any other error is re-raised. PURGE
        /// skips the recycle bin.
        /// </summary>
        public string DropTableIfExists()
        {
            // Storing the fallback name lets a following CreateTable use the same table.
            if (TableName == null)
                TableName = TempTableName();
            //PL/SQL is preferred.
            return string.Format("BEGIN{0}EXECUTE IMMEDIATE 'DROP TABLE {1} PURGE';{0}" +
                                     "EXCEPTION{0}WHEN OTHERS THEN{0}IF SQLCODE != -942 THEN{0}RAISE;{0}END IF;{0}END;{0}", Environment.NewLine, TableName);
        }
        public string CreateTable()
        {
            if (TableName == null)
                TableName = TempTableName();
            // Returns only the opening "CREATE TABLE name (". Unlike the MySQL version, no id
            // column is added, and the caller must supply every column and the closing
            // parenthesis.
            return string.Format("CREATE TABLE {0} (", TableName);
        }
    }
}
