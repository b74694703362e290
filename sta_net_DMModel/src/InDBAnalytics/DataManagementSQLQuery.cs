/*
 * Builds SQL Server text for data management: a local temporary-table statement head, a null-aware
 * sort list and sort query, and simple or stratified random samples over the parent node's query.
 * Sampling methods wrap m_ParentNodeQuery as a derived table aliased by TempTableName() and select
 * the columns from Parameters.getVariablesList(). Randomness comes from newid(), either as a
 * row_number() ordering or hashed through checksum. Several templates read the first entry of the
 * variables list, so that list must not be empty. Stratified methods join one sample per stratum
 * with union all.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
  public class DataManagementSQLQuery : SQLQueryBase, IDataManagementQuery
  {
    #region Инициализация

    public DataManagementSQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
      : base(pInputData, pParameters)
    {
    }

    #endregion
    #region Переопределенные методы

    /// <summary>
    /// The # prefix makes SQL Server treat the table as local temporary, visible only to the
    /// creating session. The prefixed name is what the out parameter returns, and the text stops
    /// after the bracketed name.
    /// </summary>
    public string CreateTempTable(out string TableName)
    {
      TableName = @"#" + TempTableName();
      StringBuilder query = new StringBuilder();
      query.Append(string.Format("create table [{0}]", TableName));
      return query.ToString();
    }

    /// <summary>
    /// The first key of each pair is a bit that is 1 for null and 0 otherwise, always sorted
    /// ascending, so nulls come last whatever the column's direction. For a descending column b the
    /// pair reads cast((case when [b] is NULL then 1 else 0 end) as bit), [b] desc.
    /// </summary>
    public override string ColumnSortList(string[] SortByColumnNames, bool[] SortAscending)
    {
      StringBuilder SortColumnQuery = new StringBuilder();
      for (int i = 0; i <= SortByColumnNames.GetUpperBound(0); i++)
      {
        SortColumnQuery.Append(
          string.Format(DelimitIdentifiers("cast((case when [{0}] is NULL then 1 else 0 end) as bit), [{0}] {1}{2}"), SortByColumnNames[i],
            (SortAscending[i] ? "asc" : "desc"), m_CommaSeparator));
      }
      // Removes the separator after the last column; an empty column list makes the length
      // negative and throws.
      SortColumnQuery.Length = SortColumnQuery.Length - 1;
      return SortColumnQuery.ToString();
    }

    /// <summary>
    /// TOP 100 PERCENT lets this ordered select stand as a derived table, where SQL Server
    /// otherwise rejects ORDER BY. The outer template skips DelimitIdentifiers, while
    /// ColumnSortList's output has already been through it.
    /// </summary>
    public override string Sort(string[] SortByColumnNames, bool[] SortAscending)
    {
      return string.Format("select top 100 percent {0} from ({1}) {2} order by {3}", ColumnList(Parameters.getVariablesList()),
        m_ParentNodeQuery, TempTableName(), ColumnSortList(SortByColumnNames, SortAscending));
    }

    /// <summary>
    /// row_number() over newid() numbers the rows in random order; keeping rownum - .5 &lt;= count
    /// * fraction rounds half up, so 10 rows at 25 percent yield 3.
    /// </summary>
    public string RandomSampleSimpleExactPercentage(double Percentage)
    {
      return string.Format(DelimitIdentifiers("select {0} from (select row_number() over (order by newid()) as rownum, {0} from ({1}) {2}) {3} where rownum - .5 <= (select count(*) from ({1}) {4})* {5}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), TempTableName(), (Percentage / 100).ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// checksum(newid(), first column as nvarchar) masked with 0x7fffffff is a non-negative int.
    /// Divided by 0x7fffffff and multiplied by 100, it becomes a value from 0 to 100. A row stays
    /// when Percentage is at least that value, so Percentage is used on the 0 to 100 scale and 30
    /// keeps about 30 percent.
    /// </summary>
    public string RandomSampleSimpleApproximatePercentage(double Percentage)
    {
      return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} where {3} >= (cast(checksum(newid(),convert(nvarchar,{4})) & 0x7fffffff as float) / CAST (0x7fffffff as int)) * 100"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), Percentage.ToString(CultureInfo.InvariantCulture.NumberFormat), ColumnList(new[] { Parameters.getVariablesList()[0] }));
    }

    /// <summary>
    /// TOP n, ordered by a random checksum, returns n rows, or every row when fewer exist; fewer
    /// than one case is rejected first.
    /// </summary>
    public string RandomSampleSimpleNumberOfCases(double NumberOfCases)
    {
      if (NumberOfCases < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }

      return string.Format(DelimitIdentifiers("select top {0} {1} from ({2}) {3} order by checksum(newid(),convert(nvarchar,{4}))"),
        NumberOfCases.ToString(CultureInfo.InvariantCulture.NumberFormat), ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), ColumnList(new[] { Parameters.getVariablesList()[0] }));
    }

    /// <summary>
    /// row_number() requires an ORDER BY, and (select 1) supplies a constant one, so rows are
    /// numbered without a defined order rather than shuffled. A row stays when its number modulo
    /// KValue equals a random offset below the truncated KValue: step 3 with offset 1 keeps rows 1,
    /// 4, 7.
    /// </summary>
    public string RandomSampleSimpleSystematic(double KValue)
    {
      if (KValue < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }

      Random random = new Random();
      int randomNumber = random.Next(0, (int)KValue);
      return string.Format(DelimitIdentifiers("select {0} from (select row_number() over (order by (select 1)) as rownum, {0} from ({1}) {2}) {3} where rownum % {4} = 0 + {5}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), KValue.ToString(CultureInfo.InvariantCulture.NumberFormat), randomNumber.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// The stratum filter follows the alias inside the numbered derived table and again inside the
    /// count(*) subquery, so each percentage applies to its own stratum. That placement means every
    /// filter supplies its own where keyword. Strata at zero or below are skipped, and having none
    /// to build raises the no-results warning.
    /// </summary>
    public string RandomSampleStratifiedExactPercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages)
    {
      StringBuilder query = new StringBuilder();

      string[] wereClauses = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
      if (wereClauses.Length == 0)
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      if (Array.TrueForAll(Percentages, delegate(double value) { return value <= 0; }))
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      for (int i = 0; i < wereClauses.Length; i++)
      {
        if (Percentages[i] > 0)
        {
          string whereClause = wereClauses[i];

          //select colums from(
          //select colums ,
          //  row_number() over (order by newid()) as rownum 
          //  from dataSetName 
          //  whereClause) temp
          // where rownum-0.5 <= (select count(*) from dataSetName 
          //  whereClause)*percentage/100
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select row_number() over (order by newid()) as rownum, {0} from ({1}) {2} {3}) {4} where rownum - .5 <= (select count(*) from ({1}) {5} {3})* {6}"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, TempTableName(), TempTableName(), (Percentages[i] / 100).ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      // Cuts the final 13-character union all separator.
      query.Length = query.Length - 13;
      return query.ToString();

    }

    /// <summary>
    /// Per stratum, the filtered rows pass the same checksum test as the simple approximate sample,
    /// with Percentages[i] on the 0 to 100 scale.
    /// </summary>
    public string RandomSampleStratifiedApproximatePercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages)
    {
      StringBuilder query = new StringBuilder();

      string[] wereClauses = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
      if (wereClauses.Length == 0)
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      if (Array.TrueForAll(Percentages, delegate(double value) { return value <= 0; }))
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      for (int i = 0; i < wereClauses.Length; i++)
      {
        if (Percentages[i] > 0)
        {
          string whereClause = wereClauses[i];

          //select colums from (select
          //colums from dataSetName 
          //)
          //where {0}  >= (cast(checksum(newid(),convert(nvarchar,{1})) & 0x7fffffff as float) / CAST (0x7fffffff as int)) * 100
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select {0} from ({1}) {2} {3}) {4} where {5} >= (cast(checksum(newid(),convert(nvarchar,{6})) & 0x7fffffff as float) / CAST (0x7fffffff as int)) * 100"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, TempTableName(), Percentages[i].ToString(CultureInfo.InvariantCulture.NumberFormat), ColumnList(new[] { Parameters.getVariablesList()[0] })));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    /// <summary>
    /// Each stratum takes up to NumberOfCases[i] rows in random checksum order. Because TOP and its
    /// ordering sit inside a derived table, the union members need no parentheses.
    /// </summary>
    public string RandomSampleStratifiedNumberOfCases(string[] StratificationVariables, string[][] StatificationCodes, double[] NumberOfCases)
    {
      StringBuilder query = new StringBuilder();

      string[] wereClauses = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
      if (wereClauses.Length == 0)
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      if (Array.TrueForAll(NumberOfCases, delegate(double value) { return value <= 0; }))
      {
        throw new COMException(ErrorMessages.WARNING_PPN_NORESULTS, ComExceptionCodes.E_FAIL);
      }
      for (int i = 0; i < wereClauses.Length; i++)
      {
        if (NumberOfCases[i] > 0)
        {
          string whereClause = wereClauses[i];

          //select colums from (select top numberOfCases
          // colums from dataSetName 
          //  whereClause order by
          // checksum(newid(),convert(nvarchar,columns))) temp
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select top {1} {0} from ({2}) {3} {4} order by checksum(newid(),convert(nvarchar,{5}))) {6}"),
              ColumnList(Parameters.getVariablesList()), NumberOfCases[i].ToString(CultureInfo.InvariantCulture.NumberFormat), m_ParentNodeQuery, TempTableName(), whereClause, ColumnList(new[] { Parameters.getVariablesList()[0] }), TempTableName()));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    #endregion
  }
}
