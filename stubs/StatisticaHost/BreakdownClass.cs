// Stand-in for the STATISTICA host application: the unique combination breakdown of Basic Statistics
// (BasUniqueCombinationBreakdown), which computes the tables of the Reporting Table (sta_net_rpt_m). Given its
// variables as "<measured> | <grouping>" variable numbers, its results are the distinct combinations of
// the grouping variables' values over the cases of its input spreadsheet (missing data as NaN), sorted;
// a statistic of a measured variable (or of the cases, variable -1) is computed over the cases that an
// aggregation pattern selects around a result: one character per grouping variable, 0 for the result's
// own value, 4 or 6 for any value but missing data, anything else for any value. It computes the valid
// N, the mean and the sum; multiple response groups are not supported. The options the Reporting Table
// sets and reads are kept as they are set.
using System;
using System.Collections.Generic;
using System.Linq;
using STABasicStatistics;
using STATISTICA;

namespace StatisticaHost
{
    public partial class BreakdownClass : BasUniqueCombinationBreakdown
    {
        // getter index -> the statistic, its decimals, its description and the flag that switches it on
        private static readonly Tuple<BasicStatisticsIdentifier, int, string, string>[] getters =
        {
            Tuple.Create(BasicStatisticsIdentifier.scBasStatnameValidN, 0, "Valid N", "ValidN"),
            Tuple.Create(BasicStatisticsIdentifier.scBasStatnameMean, 2, "Mean", "Mean"),
            Tuple.Create(BasicStatisticsIdentifier.scBasStatnameSum, 2, "Sum", "Sums"),
        };

        private readonly _Spreadsheet data;
        private int[] measured = new int[0];
        private int[] grouping = new int[0];
        private List<double[]> results;

        public BreakdownClass(_Spreadsheet data)
        {
            this.data = data;
        }

        public List<string> AggregateStrings { get; } = new List<string>();

        public void set_Variables(object pVal)
        {
            string[] parts = Convert.ToString(pVal).Split('|');
            Func<string, int[]> numbers = s => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            measured = numbers(parts[0]);
            grouping = parts.Length > 1 ? numbers(parts[1]) : new int[0];
            results = null;
        }

        public int AddMultiValueGroup(string pVlist, object DichotomyLevel = null, object UniqueResponses = null)
        {
            if (pVlist == null)
                return 0;
            throw new NotSupportedException("The stand-in breakdown computes no multiple response groups");
        }

        public void AddAggregateString(string AgPattern) => AggregateStrings.Add(AgPattern);

        public object IntermediateData => null;

        public void Cancel()
        {
        }

        public int StatGetterCount => getters.Length;

        public void StatGetterInfo(int i, out BasicStatisticsIdentifier statID, out int pDecimals, out string pDesc, out string pFlagName, out string pParamName)
        {
            statID = getters[i].Item1;
            pDecimals = getters[i].Item2;
            pDesc = getters[i].Item3;
            pFlagName = getters[i].Item4;
            pParamName = null;
        }

        public int ResultsCount => Results.Count;

        public double this[int chip, int varno] => Results[chip][varno];

        public double get_StatValue(int chip, int varno, int getterIndex, object statParam = null, object aggregationPattern = null)
        {
            string pattern = aggregationPattern as string ?? "";
            var cases = Enumerable.Range(1, data.NumberOfCases).Where(c => Included(c) && Enumerable.Range(0, grouping.Length).All(k =>
            {
                char p = k < pattern.Length ? pattern[k] : '0';
                double v = Value(c, grouping[k]);
                return p == '0' ? Same(v, Results[chip][k]) : p == '4' || p == '6' ? !double.IsNaN(v) : true;
            }));
            double[] values = varno < 0 ? cases.Select(c => 1.0).ToArray() : cases.Select(c => Value(c, measured[varno])).Where(x => !double.IsNaN(x)).ToArray();
            switch (getters[getterIndex].Item1)
            {
                case BasicStatisticsIdentifier.scBasStatnameValidN: return values.Length;
                case BasicStatisticsIdentifier.scBasStatnameMean: return values.Length == 0 ? double.NaN : values.Average();
                default: return values.Sum();
            }
        }

        // The distinct combinations of the grouping variables' values, sorted (missing data last).
        private List<double[]> Results
        {
            get
            {
                if (results == null)
                {
                    results = new List<double[]>();
                    for (int c = 1; c <= data.NumberOfCases; c++)
                    {
                        if (!Included(c))
                            continue;
                        double[] combination = grouping.Select(v => Value(c, v)).ToArray();
                        if (!results.Any(r => r.Zip(combination, Same).All(s => s)))
                            results.Add(combination);
                    }
                    results.Sort((a, b) => a.Zip(b, (x, y) => double.IsNaN(x) ? (double.IsNaN(y) ? 0 : 1) : double.IsNaN(y) ? -1 : x.CompareTo(y)).FirstOrDefault(d => d != 0));
                }
                return results;
            }
        }

        // Without IncludeMD a case with missing data in a grouping variable is left out.
        private bool Included(int c) => IncludeMD != 0 || grouping.All(v => !double.IsNaN(Value(c, v)));

        private double Value(int c, int v) => data.get_MissingData(c, v) ? double.NaN : data.get_Value(c, v);

        private static bool Same(double x, double y) => double.IsNaN(x) ? double.IsNaN(y) : x == y;

        // options, kept as they are set
        public int IncludeMD { get; set; }
        public int Sorted { get; set; }
        public int ValidN { get; set; }
        public int Mean { get; set; }
        public int Sums { get; set; }
        public int ConfLimitsForMeans { get; set; }
        public int ConfLimitsForSD { get; set; }
        public int UserDefinedPercentiles { get; set; }
        public int TrimmedMean { get; set; }
        public int WinsorizedMean { get; set; }
    }
}
