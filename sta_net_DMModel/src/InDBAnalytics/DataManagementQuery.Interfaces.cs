/*
 * Declares builders of query text for in-database analytics. Each member returns a string or a
 * list of strings rather than touching the data, so the caller decides when and where the text
 * runs. The sampling node obtains an IDataManagementQuery for its input and keeps one returned
 * sampling string as its output query. ICorrelationMatrixQuery inherits IDataValidationQuery, so a
 * correlation builder also supplies the validation queries.
 */
using System.Collections.Generic;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// No member has the value 0, so a default-initialized value of this enum equals neither named
    /// option.
    /// </summary>
    public enum EnumQueryRunningOptions
    {
        Parallel = 1,
        Accumulate = 2
    }

    public interface IDataManagementQuery : IIBase
    {
        /// <summary>
        /// The statement text is the return value and the generated table name comes back through
        /// the out parameter, so a caller needs both.
        /// </summary>
        string CreateTempTable(out string TableName);
        string Sort (string[] SortBy, bool[] SortAscending);
        string Select(string[] SelectedVars);
        string Select(string[] SelectedVars , string TableName);
        string SelectDistinct(string[] DistinctVars);
        string SelectDistinct(string[] SelectedVars, string[] DistinctVars);
        string DropTable(string TableName);
        string InsertInto(string[] SelectedVars, string TableName);
        string SelectInto(string[] SelectedVars, string TableName);
        string CreateTableFromSelect(string[] SelectedVars, string TableName);

        string CreateTempTableFromSelect(string[] SelectedVars, string TableName);
        string TableRowCount(string TableName);
        string SelectEmptyTable(string TableName); 
        string RandomSampleSimpleExactPercentage(double Percentage);
        string RandomSampleSimpleApproximatePercentage(double Percentage);
        string RandomSampleSimpleNumberOfCases(double NumberOfCases);
        string RandomSampleSimpleSystematic(double KValue);
        /// <summary>
        /// StatificationCodes is jagged: row i holds the chosen codes of
        /// StratificationVariables[i], which is the shape RecoverCodes in the sampling node
        /// produces.
        /// </summary>
        string RandomSampleStratifiedExactPercentage(string[] StratificationVariables, string[][] StatificationCodes, double[] Percentages);
        string RandomSampleStratifiedApproximatePercentage(string[] StratificationVariables,  string[][] StatificationCodes, double[] Percentages);
        string RandomSampleStratifiedNumberOfCases(string[] StratificationVariables,  string[][] StatificationCodes, double[] NumberOfCases);
        string CheckForTableName(string TableName);
    }

    public interface IDataValidationQuery : IIBase
    {
        string CasewiseDeletedSumofWts();
        List<string> VarianceAndDistinctCodes();
    }

    public interface ICorrelationMatrixQuery : IDataValidationQuery, IIBase
    {
        List<string> CorrelationMatrix();
        List<string>[] CorrelationMatrixQueries();
    }

    public interface IDescriptiveStatsQuery:IIBase
    {
        List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats);
        List<string> SimpleStatsNoMDDeletion(List<SimpleStatType> SelectedSimpleStats);
        List<string> Percentiles(List<double> PercentileBoundaries);
        List<string> CountsMeansStdDevs();
        List<string> SkewnessOrKurtosis(Spreadsheet CountsMeansStdDevsofVars, bool bSkewness, bool bKurtosis);
    }
}
