// Stand-in for the STATISTICA host application: the analyses of the Data Miner Recipe's (AlreRen.DataMinerRecipe) DMI
// files that the stand-in's data miner runs when a workspace is executed. Each takes the
// spreadsheet and the variable selections of the data source node that feeds the analysis node,
// and the analysis node's parameters; each adds its result nodes to the workspace:
// - DMRDescriptiveStatistics.dmi: a workbook node holding one spreadsheet with one case per
//   continuous variable (named after it) and 16 columns, in the places where the recipe reads
//   them (2 mean, 8 minimum, 9 maximum, 11 standard deviation, 15 skewness, 16 kurtosis).
//   Missing data are left out variable by variable; skewness and kurtosis are the
//   sample-adjusted ones (missing data with fewer than 4 valid cases).
// - SplitInputDataIntoTrainingAndTestingData.dmi: two spreadsheet nodes, first the testing cases
//   (PercentValue percent of the cases, rounded, drawn at random with a fixed seed so that runs
//   repeat), then the training cases (the rest); both keep the case order.
// The analyses of the later steps are in DataMinerAnalyses.Steps.cs (correlations, feature selection)
// and DataMinerAnalyses.Models.cs (models, evaluation, deployment); other analyses give no results.
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public static partial class DataMinerAnalyses
    {
        public static readonly string[] DescriptiveStatisticsColumns =
        {
            "Valid N", "Mean", "Median", "Sum", "Range", "Variance", "Coef.Var.", "Minimum", "Maximum",
            "Standard Error", "Std.Dev.", "Missing", "Std.Err. Skewness", "Std.Err. Kurtosis", "Skewness", "Kurtosis"
        };

        /// <summary>The seed of the training/testing split.</summary>
        public const int SplitSeed = 1;

        /// <summary>Runs the analysis node, when it is one the stand-in knows, and adds its result nodes.</summary>
        internal static void Run(DataMinerClass workspace, DataMinerNodeClass analysis)
        {
            string dmi = analysis.DMIFile?.Split('\\', '/').Last() ?? "";
            InputDescriptorClass input = analysis.Upstream.OfType<DataMinerNodeClass>().Select(n => n.InputDescriptor).FirstOrDefault(d => d.DataSource is SpreadsheetClass);
            if (input == null) return;
            var data = (SpreadsheetClass)input.DataSource;
            if (dmi.Equals("DMRDescriptiveStatistics.dmi", StringComparison.OrdinalIgnoreCase))
            {
                WorkbookResult(workspace, analysis, "Descriptive Statistics", DescriptiveStatistics(workspace.Application, data, input.SelectedVariables()));
            }
            else if (dmi.Equals("SplitInputDataIntoTrainingAndTestingData.dmi", StringComparison.OrdinalIgnoreCase))
            {
                double percent = Convert.ToDouble(Parameter(analysis, "PercentValue") ?? 0, System.Globalization.CultureInfo.InvariantCulture);
                int n = data.NumberOfCases, testing = (int)Math.Round(n * percent / 100);
                var random = new Random(SplitSeed);
                var chosen = new HashSet<int>(Enumerable.Range(1, n).OrderBy(_ => random.Next()).Take(testing));
                Result(workspace, analysis, DMNodeType.scDMResultSpreadsheetNode, "Testing", Cases(workspace.Application, data, "Testing", c => chosen.Contains(c)));
                Result(workspace, analysis, DMNodeType.scDMResultSpreadsheetNode, "Training", Cases(workspace.Application, data, "Training", c => !chosen.Contains(c)));
            }
            else
                RunStep(workspace, analysis, dmi, input, data);
        }

        private static void Result(DataMinerClass workspace, DataMinerNodeClass analysis, DMNodeType type, string name, object document)
        {
            var result = new DataMinerNodeClass(workspace, workspace.Nodes.Count + 1, name) { NodeType = type, Document = document };
            result.Upstream.Add(analysis);
        }

        /// <summary>A workbook result node holding the documents, in order.</summary>
        private static void WorkbookResult(DataMinerClass workspace, DataMinerNodeClass analysis, string name, params object[] documents)
        {
            var workbook = new WorkbookClass(workspace.Application);
            foreach (object document in documents)
                workbook.InsertObject(document, null);
            Result(workspace, analysis, DMNodeType.scDMResultWorkbookNode, name, workbook);
        }

        /// <summary>A copy of the data with only the cases that keep says.</summary>
        private static SpreadsheetClass Cases(_Application application, SpreadsheetClass data, string name, Func<int, bool> keep)
        {
            var copy = new SpreadsheetClass(application, name);
            copy.ImportData(FileFormat.scSTACompressedBase64, data.get_ContentData(FileFormat.scSTACompressedBase64));
            for (int c = copy.NumberOfCases; c >= 1; c--)
                if (!keep(c)) copy.DeleteCases(c, c);
            return copy;
        }

        public static SpreadsheetClass DescriptiveStatistics(_Application application, SpreadsheetClass data, IEnumerable<int> variables)
        {
            string[] columns = DescriptiveStatisticsColumns;
            int[] continuous = variables.Where(v => v >= 1 && v <= data.NumberOfVariables && data.get_VariableType(v) != VariableType.scText).ToArray();
            var result = new SpreadsheetClass(application, "Descriptive Statistics");
            result.SetSize(Math.Max(continuous.Length, 1), columns.Length);
            for (int c = 1; c <= columns.Length; c++) result[c] = columns[c - 1];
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
            var row = new double?[DescriptiveStatisticsColumns.Length];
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
