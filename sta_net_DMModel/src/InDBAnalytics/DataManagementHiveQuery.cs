/*
 * Generates HiveQL for data-management tasks on the parent node's query: a create-table prefix, an
 * ORDER BY column list, and random samples. Samples can be taken by exact or approximate
 * percentage, fixed case count or systematic step, over the whole data or per stratification
 * cohort. Every sample wraps m_ParentNodeQuery as a subquery, selects the columns from
 * Parameters.getVariablesList() and aliases each subquery through its own TempTableName() call.
 * Double arguments are formatted with the invariant culture, so the SQL always uses a '.' decimal
 * point.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class DataManagementHiveQuery
        : HiveQueryBase, IDataManagementQuery, IIBase
    {
        #region Ctors
        public DataManagementHiveQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Only the statement prefix is returned, with the new name quoted in Hive backticks, and
        /// the same name is handed back through TableName.
        /// </summary>
        public string CreateTempTable(out string TableName) 
        {
            TableName = TempTableName();
            return String.Format ("create table `{0}`", TableName);
        }

        /// <summary>
        /// Each column becomes ISNULL(col), col asc|desc, so rows with a value sort before nulls in
        /// either direction, since false orders before true. SortAscending is read at the same
        /// index as the column. For example, columns a and b with true and false give ISNULL([a]),
        /// [a] asc,ISNULL([b]), [b] desc before delimiting.
        /// </summary>
        public override string ColumnSortList(string[] SortByColumnNames, bool[] SortAscending)
        {
            StringBuilder listString = new StringBuilder();
            for (int i = 0; i <= SortByColumnNames.GetUpperBound(0); i++)
            {
                listString.Append(String.Format(
                            DelimitIdentifiers("ISNULL([{0}]), [{0}] {1}{2}"),
                            SortByColumnNames[i],
                            SortAscending[i] ? "asc" : "desc",
                            m_CommaSeparator));
            }
            // This drops the comma after the last column. An empty column array leaves a length of
            // 0, and setting -1 throws ArgumentOutOfRangeException.
            listString.Length = listString.Length - 1;

            return listString.ToString();
        }



        #region Sampling
        /// <summary>
        /// Numbers the rows in random order, cross-joins each row with the total count and keeps
        /// rows where rownum − 0.5 ≤ count × fraction, which rounds the count half up. For example,
        /// 10 rows at 25 gives a bound of 2.5: row 3 passes (2.5), row 4 fails.
        /// </summary>
        public string RandomSampleSimpleExactPercentage(double Percentage) {
            string SampleQuery = String.Format(DelimitIdentifiers("select {0} from (select row_number() over (order by rand()) as rownum, {0}, CountofRows from ({1}) {2} join (select count(*) as CountofRows from ({1}){3}){4}){5} where rownum - 0.5 <= CountofRows * {6}"),
                ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), TempTableName(), TempTableName(),
                (Percentage / 100).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            return SampleQuery;
        }
        /// <summary>
        /// Keeps a row when the hash of a random value and its columns falls in a bucket from 0 to
        /// 99 below Percentage. Here Percentage stays on the 0–100 scale, so 30 keeps buckets 0 to
        /// 29, about 30% of rows, and the count varies between runs.
        /// </summary>
        public string RandomSampleSimpleApproximatePercentage(double Percentage) {
            string SampleQuery = String.Format(DelimitIdentifiers("select {0} from ({1}) {2} where abs(hash(rand(),{0})) %100 < {3}"),
                ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), Percentage.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            return SampleQuery;
        }
        public string RandomSampleSimpleNumberOfCases(double NumberOfCases) {
            // Fewer than one case is rejected before any SQL is built.
            if (NumberOfCases < 1.0) throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
            // The rows are put in random order and cut with LIMIT; if there are fewer rows than
            // requested, all of them come back.
            string SampleQuery = String.Format(DelimitIdentifiers("select {0} from ({1}) {2} order by rand() limit {3}"),
                ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), NumberOfCases.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            return SampleQuery;
        }
        public string RandomSampleSimpleSystematic(double KValue) {
            if (KValue < 1.0) throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
            Random r = new Random();
            // The offset runs from 0 to one less than the integer part of KValue, drawn from a new
            // Random on each call; a KValue below one was rejected just above.
            int start = r.Next(0, (int)KValue);
            // Keeps the rows whose number leaves a remainder of start when divided by KValue. With
            // K = 4 and start = 2, rows 2, 6, 10… are kept, and start = 0 gives rows 4, 8… Because
            // row_number() over () has no ordering, which rows these are depends on how Hive reads
            // the data.
            string SampleQuery = String.Format(DelimitIdentifiers(
                "select {0} from (select rownum, {0} from (select row_number() over () as rownum, {0} from ({1}) {2}) {3} where pmod(rownum, {4}) = 0 + {5}) {6}"),
               ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(),
                KValue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                start, TempTableName());
            return SampleQuery;
        }

        /// <summary>
        /// The cohort clauses from StratificationSamplingWhereClauses are paired by index with
        /// Percentages. An empty cohort list, or percentages that are all zero or below, raises the
        /// no-results COMException. Each cohort with a positive percentage runs the
        /// exact-percentage query with its clause applied to both the row numbering and the count,
        /// so every cohort is rounded half up on its own.
        /// </summary>
        public string RandomSampleStratifiedExactPercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages)
        {
            System.Text.StringBuilder SampleQuery = new System.Text.StringBuilder();
            string SelectedColumns = ColumnList(Parameters.getVariablesList());
            string[] CohortQueries = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (CohortQueries.Length == 0) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            if (Array.TrueForAll(Percentages, value => value <= 0.0)) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            for (int i = 0; i < CohortQueries.Length; i++)
            {
                if (Percentages[i] > 0.0)
                {
                    string where = CohortQueries[i];
                    SampleQuery.Append(String.Format(
                        DelimitIdentifiers(
"select {0} " +
"from (select row_number() over (order by rand()) as rownum, {0}, CountofRows " +
"from (select * from ({1}) {2} {4}) {8} " +
"join (select count(*) as CountofRows from ({1}){3} {4}){5}){6} " +
"where rownum - 0.5 <= CountofRows * {7}"),
                        SelectedColumns, m_ParentNodeQuery, TempTableName(), TempTableName(), where, TempTableName(), TempTableName(),
                        (Percentages[i] / 100).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                        TempTableName()
                        ));
                    SampleQuery.Append("\n union all \n");
                }
            }
            // The separator "\n union all \n" is 13 characters long. Before the wrap, this strips
            // the separator left after the last cohort query.
            SampleQuery.Length = SampleQuery.Length - 13; //remove ' union all '
            SampleQuery.Insert(0, String.Format(DelimitIdentifiers("select {0} from("), SelectedColumns));
            SampleQuery.Append(")" + TempTableName());

            return SampleQuery.ToString();
        }
        /// <summary>
        /// Uses the same cohort pairing and checks as the exact version, but each cohort with a
        /// positive percentage goes through the hash-bucket filter and keeps about that share of
        /// its rows.
        /// </summary>
        public string RandomSampleStratifiedApproximatePercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages)
        {
            System.Text.StringBuilder SampleQuery = new System.Text.StringBuilder();
            string SelectedColumns = ColumnList(Parameters.getVariablesList());
            string[] CohortQueries = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (CohortQueries.Length == 0) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            if (Array.TrueForAll(Percentages, value => value <= 0.0)) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            for (int i = 0; i < CohortQueries.Length; i++)
            {
                if (Percentages[i] > 0.0)
                {
                    string where = CohortQueries[i];
                    SampleQuery.Append(String.Format(
                        DelimitIdentifiers("select {0} from (select {0} from ({1}) {2} {3}) {4} where abs(hash(rand(),{0})) %100 < {5}"),
                        SelectedColumns, m_ParentNodeQuery, TempTableName(), where, TempTableName(), Percentages[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                    SampleQuery.Append("\n union all \n");
                }
            }
            SampleQuery.Length = SampleQuery.Length - 13; //remove ' union all '
            SampleQuery.Insert(0, String.Format(DelimitIdentifiers("select {0} from("), SelectedColumns));
            SampleQuery.Append(")" + TempTableName());
            return SampleQuery.ToString();
        }
        /// <summary>
        /// Uses the same cohort pairing and checks. Each cohort with a positive count contributes
        /// that many randomly ordered rows, or all of its rows if it has fewer, and the union adds
        /// the cohorts together.
        /// </summary>
        public string RandomSampleStratifiedNumberOfCases(string[] StratificationVariables, string[][] StatificationCodes, double[] NumberOfCases)
        {
            System.Text.StringBuilder SampleQuery = new System.Text.StringBuilder();
            string SelectedColumns = ColumnList(Parameters.getVariablesList());
            string[] CohortQueries = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
            if (CohortQueries.Length == 0) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            if (Array.TrueForAll(NumberOfCases, value => value <= 0.0)) throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
            for (int i = 0; i < CohortQueries.Length; i++)
            {
                if (NumberOfCases[i] > 0.0)
                {
                    string where = CohortQueries[i];
                    SampleQuery.Append(String.Format(
                        DelimitIdentifiers("select {0} from (select {0} from ({1}) {2} {3} order by rand() limit {4}) {5}"),
                        SelectedColumns, m_ParentNodeQuery, TempTableName(), where, NumberOfCases[i].ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat), TempTableName()));
                    SampleQuery.Append("\n union all \n");
                }
            }
            SampleQuery.Length = SampleQuery.Length - 13; //remove ' union all '
            SampleQuery.Insert(0, String.Format(DelimitIdentifiers("select {0} from("), SelectedColumns));
            SampleQuery.Append(")" + TempTableName());
            return SampleQuery.ToString();
        }
        #endregion


        #endregion






    }
}
