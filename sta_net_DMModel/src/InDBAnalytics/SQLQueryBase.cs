/*
 * Builds SQL Server dialect text with square-bracket identifiers for in-database statistics. The
 * constructor maps each simple statistic to a text template, with Skewness and Kurtosis mapped to
 * the power-sum templates, and sets the pattern for not-null clauses. Table copies go through
 * SelectInto for both permanent and temporary targets. CheckForTableName builds an
 * information_schema lookup for a one-, two- or three-part name. VarianceAndDistinctCodes returns
 * a single screening query, and CreateTable begins a drop-and-create script for a table with an
 * identity key.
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
    public class SQLQueryBase : QueryBase
    {
        public override char LDelimiter { get { return '['; } }

        public override char RDelimiter { get { return ']'; } }

        public override string ParallelHint { get { return String.Empty; } }

        public SQLQueryBase(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
            base(pInputData, pParameters)
        {

            // Skewness and Kurtosis map to raw power-sum templates, not to the Skewness and
            // Kurtosis methods.
            QueryTemplates = new Dictionary<SimpleStatType, Delegate>
            {
                {
                    SimpleStatType.Count, new Func<string, string, string>(Count)
                },
                {
                    SimpleStatType.Avg,new Func<string, string, string>(Mean)
                },
                {
                    SimpleStatType.Sum,new Func<string, string, string>(Sum)
                },
                {SimpleStatType.Stdev,
                    new Func<string, string, string>(Stdev)
                },
                {
                    SimpleStatType.Variance,new Func<string, string, string>(Variance)
                },
                {
                    SimpleStatType.Min,new Func<string, string, string>(Min)
                },
                {
                    SimpleStatType.Max,new Func<string, string, string>(Max)
                },
                {
                    SimpleStatType.Skewness,new Func<string, string, string>(SumX1X2X3)
                },
                {
                    SimpleStatType.Kurtosis,new Func<string, string, string>(SumX4)
                }
            };

            m_VarIsNotNull = "[{0}] is not null{1}";
        }

        public override string CreateTableFromSelect(string[] SelectedVars, string TableName)
        {
            // Permanent and temporary copies produce the same SelectInto statement.
            return SelectInto(SelectedVars, TableName);
        }

        public string CreateTempTableFromSelect(string[] SelectedVars, string TableName)
        {
            return SelectInto(SelectedVars, TableName);
        }

        public string CheckForTableName(string TableName)
        {
            // Empty entries are dropped, so doubled or edge separators do not count as parts. An
            // empty name gives no parts and ends in the exception below.
            var names = TableName.Split(new char[] { m_QualificationSeparator }, StringSplitOptions.RemoveEmptyEntries);

            if (names.Length == 1)
            {
                // A one-part name is looked up in the caller's default schema through
                // schema_name(), with quotes doubled inside the literal.
                return String.Format("select table_name from information_schema.tables where table_schema = (select schema_name()) and table_name = '{0}'", names[0].Replace("'", "''"));
            }

            if (names.Length == 2)
            {
                return String.Format("select table_name from information_schema.tables where table_schema = '{0}' and table_name = '{1}'", names[0].Replace("'", "''"), names[1].Replace("'", "''"));
            }

            if (names.Length == 3)
            {
                // The three parts are database, schema and table. The database goes into a
                // bracketed identifier, so ] is doubled; schema and table become literals with '
                // doubled.
                return String.Format("select table_name from [{0}].information_schema.tables where table_schema = '{1}' and table_name = '{2}'", names[0].Replace("]", "]]"), names[1].Replace("'", "''"), names[2].Replace("'", "''"));
            }

            throw new Exception(Resource.INDBWRITETODATABASE_BADTABLENAME1);
        }

        public override List<string> VarianceAndDistinctCodes()
        {
            List<string> ListOfQueries = new List<string>();

            StringBuilder strVarCounts = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
            // The WHERE clause is a plain conjunction of not-null clauses, with no CONCAT and no
            // batching. The result is one query over rows complete in every continuous and
            // categorical column.
            StringBuilder strWhere = new StringBuilder(QueryBuildingBlocks.m_Where);

            var CountOfContVars = 0;
            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                string ContShortVarName = "v" + (CountOfContVars + 1).ToString();
                strVarCounts.Append(QueryTemplate(SimpleStatType.Variance, ContVarName, ContShortVarName));
                strSelect.Append(String.Format(DelimitIdentifiers("[{0}_{1}]{2}"), ContShortVarName, "Variance", QueryBuildingBlocks.m_CommaSeparator));
                strWhere.Append(VarNotNullClause(ContVarName));
                CountOfContVars++;
            }

            CountOfContVars = 0;
            foreach (string CatVarName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Numbering restarts at v1 for categorical columns; the _n_distinct suffix keeps
                // their aliases apart from the _Variance ones.
                string CatShortVarName = "v" + (CountOfContVars + 1).ToString();
                string selectDistinctCodes = String.Format(DelimitIdentifiers("count(distinct [{0}]) as [{1}_n_distinct]{2}"), CatVarName, CatShortVarName, QueryBuildingBlocks.m_CommaSeparator);
                strVarCounts.Append(selectDistinctCodes);
                strSelect.Append(String.Format(DelimitIdentifiers("[{0}_n_distinct]{1}"), CatShortVarName, QueryBuildingBlocks.m_CommaSeparator));
                strWhere.Append(VarNotNullClause(CatVarName));
                CountOfContVars++;
            }

            StringBuilder strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                BuildQueryWithParentNodeQuery(strVarCounts, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));
            ListOfQueries.Add(strQuery.ToString());
            return ListOfQueries;
        }

        public string CreateTable()
        {
            if (TableName == null)
            {
                // The default name begins with ##, which makes it a global temporary table.
                TableName = "##" + TempTableName();
            }

            // Temporary tables live in tempdb, so OBJECT_ID needs the tempdb.. prefix for # names;
            // for example, ##t is checked as OBJECT_ID('tempdb..##t'). The script drops any
            // existing table, then creates it with a bigint identity id starting at 1 and stepping
            // by 1. It stops after that column's comma, leaving the other columns and the closing
            // parenthesis to the caller.
            return String.Format("IF OBJECT_ID ('{2}') IS NOT NULL drop table {0}{1}" +
                                "create TABLE {0}([id] bigint not null identity(1,1),", TableName, Environment.NewLine,
                                TableName.StartsWith("#") ? "tempdb.." + TableName : TableName);
        }
    }
}
