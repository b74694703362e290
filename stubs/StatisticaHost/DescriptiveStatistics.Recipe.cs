// Stand-in for the STATISTICA host application: the descriptive statistics that the Data Miner
// Recipe's (016) DMRDescriptiveStatistics.dmi asks the data miner for. The result spreadsheet has
// one case per continuous variable (named after it) and 16 columns, in the places where the recipe
// reads them (2 mean, 8 minimum, 9 maximum, 11 standard deviation, 15 skewness, 16 kurtosis).
// Missing data are left out variable by variable. Skewness and kurtosis are the sample-adjusted
// ones (missing data when there are too few valid cases for them).
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public static class DescriptiveStatistics
    {
        public static readonly string[] Columns =
        {
            "Valid N", "Mean", "Median", "Sum", "Range", "Variance", "Coef.Var.", "Minimum", "Maximum",
            "Standard Error", "Std.Dev.", "Missing", "Std.Err. Skewness", "Std.Err. Kurtosis", "Skewness", "Kurtosis"
        };

        /// <summary>Whether the analysis file (a path with either separator) is the recipe's descriptive statistics.</summary>
        public static bool Runs(string dmiFile) =>
            dmiFile != null && dmiFile.Split('\\', '/').Last().Equals("DMRDescriptiveStatistics.dmi", StringComparison.OrdinalIgnoreCase);

        public static SpreadsheetClass Compute(_Application application, SpreadsheetClass data, IEnumerable<int> variables)
        {
            int[] continuous = variables.Where(v => v >= 1 && v <= data.NumberOfVariables && data.get_VariableType(v) != VariableType.scText).ToArray();
            var result = new SpreadsheetClass(application, "Descriptive Statistics");
            result.SetSize(Math.Max(continuous.Length, 1), Columns.Length);
            for (int c = 1; c <= Columns.Length; c++) result[c] = Columns[c - 1];
            for (int i = 0; i < continuous.Length; i++)
            {
                int v = continuous[i];
                var x = new List<double>();
                for (int c = 1; c <= data.NumberOfCases; c++)
                    if (!data.get_MissingData(c, v)) x.Add(data.get_Value(c, v));
                result.set_CaseName(i + 1, data[v]);
                double?[] row = Row(x, data.NumberOfCases - x.Count);
                for (int c = 1; c <= row.Length; c++) result.set_Value(i + 1, c, row[c - 1]);
            }
            return result;
        }

        private static double?[] Row(List<double> x, int missing)
        {
            int n = x.Count;
            var row = new double?[Columns.Length];
            row[0] = n;
            row[11] = missing;
            if (n == 0) return row;
            x.Sort();
            double mean = x.Average(), sum = x.Sum();
            row[1] = mean;
            row[2] = n % 2 == 1 ? x[n / 2] : (x[n / 2 - 1] + x[n / 2]) / 2;
            row[3] = sum;
            row[4] = x[n - 1] - x[0];
            row[7] = x[0];
            row[8] = x[n - 1];
            if (n < 2) return row;
            double variance = x.Sum(d => (d - mean) * (d - mean)) / (n - 1), sd = Math.Sqrt(variance);
            row[5] = variance;
            row[6] = mean != 0 ? 100 * sd / mean : (double?)null;
            row[9] = sd / Math.Sqrt(n);
            row[10] = sd;
            if (n < 4 || sd == 0) return row;
            double m3 = x.Sum(d => Math.Pow((d - mean) / sd, 3)), m4 = x.Sum(d => Math.Pow((d - mean) / sd, 4));
            double seSkew = Math.Sqrt(6.0 * n * (n - 1) / ((n - 2.0) * (n + 1) * (n + 3)));
            row[12] = seSkew;
            row[13] = 2 * seSkew * Math.Sqrt((n * (double)n - 1) / ((n - 3.0) * (n + 5)));
            row[14] = n * m3 / ((n - 1.0) * (n - 2));
            row[15] = n * (n + 1.0) * m4 / ((n - 1.0) * (n - 2) * (n - 3)) - 3.0 * (n - 1) * (n - 1) / ((n - 2.0) * (n - 3));
            return row;
        }
    }
}
