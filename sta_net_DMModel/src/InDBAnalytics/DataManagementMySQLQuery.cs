/*
 * Builds MySQL text for in-database data management: a temporary-table statement head, a
 * null-aware sort list, and simple or stratified random samples over the parent node's query. Each
 * sampling template goes through DelimitIdentifiers. It wraps m_ParentNodeQuery as a derived table
 * aliased by a TempTableName() call and selects the columns from Parameters.getVariablesList().
 * Fractions and counts are formatted with the invariant culture, so the SQL always uses a dot as
 * the decimal separator. Stratified methods build one sample per stratum from
 * StratificationSamplingWhereClauses and join them with union all.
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
  public class DataManagementMySQLQuery : MySQLQueryBase, IDataManagementQuery
  {
    #region Инициализация

    public DataManagementMySQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
      : base(pInputData, pParameters)
    {
    }

    #endregion

    #region Переопределенные методы

    /// <summary>
    /// Returns only the statement head with the backtick-quoted name. The out parameter hands back
    /// that same name, and any table definition has to follow the returned text.
    /// </summary>
    public string CreateTempTable(out string TableName)
    {
      TableName = TempTableName();
      StringBuilder query = new StringBuilder();
      query.Append(string.Format("create temporary table `{0}`", TableName));
      return query.ToString();
    }

    /// <summary>
    /// MySQL's ISNULL yields 1 for null and 0 otherwise, and that key is always sorted ascending,
    /// so nulls come last whatever the column's direction. For columns a, b with directions true,
    /// false the list reads ISNULL([a]), [a] asc, ISNULL([b]), [b] desc before delimiting.
    /// SortAscending needs at least as many entries as SortByColumnNames.
    /// </summary>
    public override string ColumnSortList(string[] SortByColumnNames, bool[] SortAscending)
    {
      StringBuilder SortColumnQuery = new StringBuilder();
      for (int i = 0; i <= SortByColumnNames.GetUpperBound(0); i++)
      {
        SortColumnQuery.Append(
          string.Format(DelimitIdentifiers("ISNULL([{0}]), [{0}] {1}{2}"), SortByColumnNames[i],
            (SortAscending[i] ? "asc" : "desc"), m_CommaSeparator));
      }
      // Drops the separator added after the last column; an empty column array makes the length
      // negative and the assignment throws.
      SortColumnQuery.Length = SortColumnQuery.Length - 1;
      return SortColumnQuery.ToString();
    }

    public string RandomSampleSimpleExactPercentage(double Percentage)
    {
      /* --Mysql --exact
      Select colums from(
           select @row_number:=@row_number+1 as rownum , colums from
           (select (select @row_number:=0),colums from dataSetName order by rand()) temp) temp
           where rownum-0.5 <= (select count(*) from dataSetName)*percentage/100
       */
      return string.Format(DelimitIdentifiers("select {0} from (select @row_number:=@row_number+1 as rownum, {0} from (select (select @row_number:=0), {0} from ({1}) {2} order by rand()) {3}) {4} where rownum - 0.5 <= (select count(*) from ({1}) {5}) * {6}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), TempTableName(), TempTableName(), (Percentage / 100).ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// Each row passes on its own when rand() is at most Percentage / 100, so the result size
    /// varies from run to run around that share.
    /// </summary>
    public string RandomSampleSimpleApproximatePercentage(double Percentage)
    {
      /*
      select colums from  dataSetName
      having rand() <= Persentage
      */
      return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} having rand() <= {3}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), (Percentage / 100).ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// Random order followed by limit n gives exactly n rows, or every row when the source has
    /// fewer; values below one are rejected first.
    /// </summary>
    public string RandomSampleSimpleNumberOfCases(double NumberOfCases)
    {
      if (NumberOfCases < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }
      /*
          Select colums from dataSetName 
      order by rand() limit numberOfcases
      */
      return string.Format(DelimitIdentifiers("select {0} from ({1}) {2} order by rand() limit {3}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), NumberOfCases.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// Rows are shuffled with rand() and numbered from 1, and a row is kept when its number modulo
    /// KValue equals an offset drawn from a new Random below the truncated KValue. With KValue 4
    /// and offset 2 the kept rows are 2, 6, 10; with offset 0 they are 4, 8, 12.
    /// </summary>
    public string RandomSampleSimpleSystematic(double KValue)
    {
      if (KValue < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }
      Random random = new Random();
      int randomNumber = random.Next(0, (int)KValue);
      /*
      Select columns from(
              Select @row_number:=@row_number+1 as rownum , columns from 
                    (Select (select @row_number:=0), columns from dataSetname order by rand())temp) temp
                    where rownum % k = 0 + randomNumber 
      */
      return string.Format(DelimitIdentifiers("select {0} from (select @row_number:=@row_number+1 as rownum, {0} from (select (select @row_number:=0), {0} from ({1}) {2} order by rand()) {3}) {4} where rownum % {5} = 0 + {6}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), TempTableName(), KValue.ToString(CultureInfo.InvariantCulture.NumberFormat), randomNumber.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// Each stratum's filter text goes both into the sampled rows and into the count(*) subquery,
    /// so each percentage is taken of its own stratum's size. The text follows a derived-table
    /// alias directly, so it carries its own where keyword. Percentages is read index for index
    /// with the filters, and strata at zero or below are skipped.
    /// </summary>
    public string RandomSampleStratifiedExactPercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages)
    {
      StringBuilder query = new StringBuilder();

      string[] wereClauses = StratificationSamplingWhereClauses(StratificationVariables, StatificationCodes);
      // An empty strata list, or no positive percentage, is reported as a no-results warning
      // instead of SQL.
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

          /*
         Select columns from(
               Select @row_number:=@row_number+1 as rownum , columns 
               from(Select (select @row_number:=0), columns from dataSetName 
           whereClause  order by rand()) temp) temp
       where rownum-0.5 <= (select count(*) from dataSetName 
           whereClause)*percentage/100
         */
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select @row_number:=@row_number+1 as rownum, {0} from (select (select @row_number:=0), {0} from ({1}) {2} {3} order by rand()) {4}) {5} where rownum - 0.5 <= (select count(*) from ({1}) {6} {3}) * {7}"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, TempTableName(), TempTableName(), TempTableName(), (Percentages[i] / 100).ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      // Every kept part was followed by the 13-character separator newline, " union all ",
      // newline; this cuts the last one.
      query.Length = query.Length - 13;
      return query.ToString();

    }

    /// <summary>
    /// Same per-stratum layout as the exact version, but each row of a stratum passes when rand()
    /// is at most its fraction, so stratum sizes in the result vary between runs.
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

          /*
         Select columns from  dataSetName 
          whereClause  having
         rand() <= Persentage
         */
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from ({1}) {2} {3} having rand() <= {4}"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, (Percentages[i] / 100).ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    /// <summary>
    /// Each part is wrapped in parentheses because MySQL accepts order by and limit on a union
    /// member only when the member is parenthesised. Each part takes up to NumberOfCases[i] random
    /// rows of its stratum.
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

          /*
         Select colums from dataSetName 
      whereClause  order by rand() limit numberOfcases
         */
          query.Append(
            string.Format(DelimitIdentifiers("(select {0} from ({1}) {2} {3} order by rand() limit {4})"), ColumnList(Parameters.getVariablesList()),
                m_ParentNodeQuery, TempTableName(), whereClause, NumberOfCases[i].ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    #endregion
  }
}
