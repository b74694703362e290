/*
 * Supplies Teradata dialect details to the shared query base: double-quoted identifiers, the
 * largest column limit per select with a single split, sample variance and standard deviation, and
 * native skewness and kurtosis. It also covers table creation from the parent node query and
 * table-existence lookups in dbc.tablesvx. Unlike the Hive and SQL Server builders, this class
 * maps Skewness and Kurtosis straight to its own methods, so no power-sum columns need combining.
 * DescriptiveStatsTeradataQuery builds on this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;

using AInCount = System.Globalization.CultureInfo;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class TeradataQueryBase : QueryBase
    {
        public override char LDelimiter { get { return '"'; } }

        public override char RDelimiter { get { return '"'; } }

        /// <summary>
        /// No practical column limit per select and one split of select queries.
        /// </summary>
        public override Int32 NColsPerSelectQuery { get { return Int32.MaxValue; } }

        public override Int32 NSplitsOfSelectQueries { get { return 1; } }

        public override String ParallelHint { get { return String.Empty; } }

        public TeradataQueryBase(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
            base(pInputData, pParameters)
        {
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
                    SimpleStatType.Skewness,new Func<String, String, String>(Skewness)
                },
                {
                    SimpleStatType.Kurtosis,new Func<String, String, String>(Kurtosis)
                }
            };

            // {0} takes the column name and {1} the text appended after the clause.
            m_VarIsNotNull = "\"{0}\" is not null{1}";
        }

        public override String Stdev(String varName, String ShortvarName)
        {
            return String.Format("stddev_samp(\"{0}\") as \"{1}_Stdev\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Variance(String varName, String ShortvarName)
        {
            return string.Format("var_samp(\"{0}\") as \"{1}_Variance\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Skewness(String varName, String ShortvarName)
        {
            // Uses Teradata's built-in skew aggregate directly, aliased vN_Skewness; kurtosis
            // below works the same way.
            return String.Format("skew(\"{0}\") as \"{1}_Skewness\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String Kurtosis(String varName, String ShortvarName)
        {
            return String.Format("kurtosis(\"{0}\") as \"{1}_Kurtosis\"{2}", varName, ShortvarName, QueryBuildingBlocks.m_CommaSeparator);
        }

        public override String CreateTableFromSelect(String[] SelectedVars, String TableName)
        {
            // MULTISET allows duplicate rows. The column list both names the new table's columns
            // and forms the select list, and WITH DATA fills the table.
            return String.Format(DelimitIdentifiers("create multiset table {0} ({1}) as (select {1} from ({2}) {3}) with data"),
                          GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        public String CreateTempTableFromSelect(String[] SelectedVars, String TableName)
        {
            // A VOLATILE table exists only for the session. ON COMMIT PRESERVE ROWS keeps its rows
            // after each commit; otherwise they would be removed at commit.
            return String.Format(DelimitIdentifiers("create multiset volatile table {0} ({1}) as (select {1} from ({2}) {3}) with data on commit preserve rows"),
                          GetQualifiedTableName(TableName), ColumnList(SelectedVars), m_ParentNodeQuery, TempTableName());
        }

        public String CheckForTableName(String TableName)
        {
            var names = TableName.Split(new char[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);

            if (names.Length == 1)
            {
                // A one-part name is looked up in the current database returned by (select
                // database), with quotes doubled inside the literal.
                return String.Format("select tablename from dbc.tablesvx where databasename = (select database) and tablename = '{0}'", names[0].Replace("'", "''"));
            }

            if (names.Length == 2)
            {
                // A two-part name is read as database and table, both as literals with quotes
                // doubled.
                return String.Format("select tablename from dbc.tablesvx where databasename = '{0}' and tablename = '{1}'", names[0].Replace("'", "''"), names[1].Replace("'", "''"));
            }

            // No way to handle this containing more than one period
            throw new Exception(Resource.INDBWRITETODATABASE_BADTABLENAME2);
        }
    }
}
