/*
 * Builds Oracle text for the same data-management operations: a table-creation statement head and
 * simple or stratified random samples over the parent node's query. Sampling methods wrap
 * m_ParentNodeQuery as a derived table and select the columns from Parameters.getVariablesList()
 * after DelimitIdentifiers rewrites the template. Randomness comes from dbms_random.random, used
 * either as a sort key with a rownum cut-off or hashed by ora_hash into buckets. Stratified
 * methods join one query per stratum with union all.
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
  public class DataManagementOracleQuery : OracleQueryBase, IDataManagementQuery
  {
    #region Инициализация

    public DataManagementOracleQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
      : base(pInputData, pParameters)
    {
    }

    #endregion
    #region Переопределенные методы

    /// <summary>
    /// Builds an ordinary create table head with a double-quoted name; the out parameter returns
    /// the chosen name.
    /// </summary>
    public string CreateTempTable(out string TableName)
    {
      TableName = TempTableName();
      StringBuilder query = new StringBuilder();
      query.Append(string.Format("create table \"{0}\"", TableName));
      return query.ToString();
    }

    /// <summary>
    /// Rows are shuffled in the inner select, and rownum numbers them as the outer filter reads
    /// them. Keeping rownum - .5 &lt;= count * fraction rounds the cut half up, so 10 rows at 25
    /// percent give 3 rows.
    /// </summary>
    public string RandomSampleSimpleExactPercentage(double Percentage)
    {
      return string.Format(DelimitIdentifiers("select {0} from (select {0} from ({1}) {2} order by dbms_random.random) where rownum - .5 <= (select count(*) from ({1}) {3})* {4}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), (Percentage / 100).ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// Each row is hashed, from a random number joined with its rownum, into one of the buckets 0
    /// to 99, and rows in buckets below Percentage are kept. Percentage stays on the 0 to 100 scale
    /// here, so 30 keeps buckets 0 to 29, about 30 percent of rows.
    /// </summary>
    public string RandomSampleSimpleApproximatePercentage(double Percentage)
    {
      return string.Format(DelimitIdentifiers("select {0} from (select {0}, ora_hash(concat(dbms_random.random, rownum),99) rand from ({1}) {2}) {3} where rand < {4}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), Percentage.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// The inner select shuffles the rows and the outer rownum &lt;= n stops after n of them; fewer
    /// than one case is rejected first.
    /// </summary>
    public string RandomSampleSimpleNumberOfCases(double NumberOfCases)
    {
      if (NumberOfCases < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }
      return string.Format(DelimitIdentifiers("select {0} from (select {0} from ({1}) {2} order by dbms_random.random) {3} where rownum <= {4}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), NumberOfCases.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// No shuffle here: rownum numbers rows in the order the parent query yields them. A row is
    /// kept when mod(r, KValue) equals a random offset below the truncated KValue. With KValue 5
    /// and offset 3, rows 3, 8 and 13 pass.
    /// </summary>
    public string RandomSampleSimpleSystematic(double KValue)
    {
      if (KValue < 1)
      {
        throw new COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
      }
      Random random = new Random();
      int randomNumber = random.Next(0, (int)KValue);
      return string.Format(DelimitIdentifiers("select {0} from (select rownum as r, {0} from ({1}) {2}) {3} where mod(r, {4}) = 0 + {5}"),
        ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), KValue.ToString(CultureInfo.InvariantCulture.NumberFormat), randomNumber.ToString(CultureInfo.InvariantCulture.NumberFormat));
    }

    /// <summary>
    /// The stratum filter is applied after the shuffle. The template places it right after the
    /// shuffled table's alias and continues with "and rownum", so each filter has to start with
    /// where. The count(*) subquery repeats the filter, making each fraction relative to its own
    /// stratum. An empty strata list or no positive percentage raises the no-results warning.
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

          /*
          select colums from (select * from dataSetName
          order by random()) where whereClause
          and rownum  < = (select count(*) from 
            dataSetName 
          )* perc/100
          */
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select * from ({1}) {2} order by dbms_random.random) {3} {4} and rownum - .5 <= (select count(*) from ({1}) {5} {4})* {6}"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), TempTableName(), whereClause, TempTableName(), (Percentages[i] / 100).ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      // Removes the trailing 13-character newline, union all, newline separator left by the last
      // kept part.
      query.Length = query.Length - 13;
      return query.ToString();
    }

    /// <summary>
    /// Per stratum, the filter restricts the hashed rows, and buckets below Percentages[i] are
    /// kept, on the same 0 to 100 scale as the simple approximate sample.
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
                select colums from (select
          colums,hash_function
              from dataSetName ) where hash_function < perc
          */
          query.Append(
            string.Format(DelimitIdentifiers("select {0} from (select {0}, ora_hash(concat(dbms_random.random, rownum),99) rand from ({1}) {2} {3}) {4} where rand < {5}"),
              ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, TempTableName(), Percentages[i].ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    /// <summary>
    /// Per stratum, the filter is applied before the shuffle, and the outer rownum &lt;= n keeps up
    /// to NumberOfCases[i] rows. The ordering sits inside a derived table, so the union members
    /// need no parentheses.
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
                   select colums from (select * from dataSetName 
                   order by random())
         where whereClause
          and rownum  <= numberOfcases
          */
          query.Append(
              string.Format(DelimitIdentifiers("select {0} from (select * from ({1}) {2} {3} order by dbms_random.random) {4} where rownum <= {5}"),
                  ColumnList(Parameters.getVariablesList()), m_ParentNodeQuery, TempTableName(), whereClause, TempTableName(), NumberOfCases[i].ToString(CultureInfo.InvariantCulture.NumberFormat)));
          query.Append("\n union all \n");
        }
      }
      query.Length = query.Length - 13;
      return query.ToString();
    }

    #endregion
  }
}
