// Stand-in for the STATISTICA host application: the analyses of the Data Miner Recipe's (AlreRen.DataMinerRecipe) later
// steps, run by the stand-in's data miner on the data source node's spreadsheet and variable lists.
// They compute the plainest results from the data, in the layout the recipe reads:
// - DMRCorrelationMatrix.dmi (Pearson) and NonparametricCorrelationMatrix.dmi (Spearman: Pearson on
//   ranks, ties sharing their mean rank): a workbook node whose spreadsheet has one case and one
//   column per selected variable (both named after it), the correlation of each pair from the cases
//   where both are valid; with continuous dependents, one case per dependent and one column per
//   continuous predictor.
// - FeatureSelectionAnalysis.dmi: a workbook node whose spreadsheet names the predictors (case names),
//   best first, with the statistic they are ranked by: for a continuous target the absolute
//   correlation (a categorical predictor: the correlation ratio eta), for a categorical target the
//   between-class F (a categorical predictor: the chi-square of its cross table with the target);
//   only the parameter NumberOfVariablesInPredictorSubset of them (all when it is not set).
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public static partial class DataMinerAnalyses
    {
        private static void RunStep(DataMinerClass workspace, DataMinerNodeClass analysis, string dmi, InputDescriptorClass input, SpreadsheetClass data)
        {
            if (dmi.Equals("DMRCorrelationMatrix.dmi", StringComparison.OrdinalIgnoreCase) || dmi.Equals("NonparametricCorrelationMatrix.dmi", StringComparison.OrdinalIgnoreCase))
            {
                int[] dependents = InputDescriptorClass.Numbers(input.get_ContinuousDependentVariables());
                int[] rows = dependents.Length > 0 ? dependents : input.SelectedVariables(), columns = dependents.Length > 0 ? InputDescriptorClass.Numbers(input.get_ContinuousPredictors()) : rows;
                WorkbookResult(workspace, analysis, "Correlations", CorrelationMatrix(workspace.Application, data, rows, columns, dmi.StartsWith("Nonparametric", StringComparison.OrdinalIgnoreCase)));
            }
            else if (dmi.Equals("FeatureSelectionAnalysis.dmi", StringComparison.OrdinalIgnoreCase))
                WorkbookResult(workspace, analysis, "Feature Selection", FeatureSelection(workspace.Application, data, input, Parameter(analysis, "NumberOfVariablesInPredictorSubset")));
            else
                RunModel(workspace, analysis, dmi, input, data);
        }

        /// <summary>A parameter of the analysis node, null when it is not set.</summary>
        private static object Parameter(DataMinerNodeClass analysis, string name) => analysis.ParameterDictionary.Get(name, null);

        /// <summary>The texts of a variable by case (null where missing).</summary>
        private static string[] Texts(SpreadsheetClass data, int v) =>
            Enumerable.Range(1, data.NumberOfCases).Select(c => data.get_MissingData(c, v) ? null : data.get_Text(c, v)).ToArray();

        /// <summary>
        /// The between-group and total sums of squares of y over the groups g, from the cases where
        /// both are valid, with the number of groups and cases.
        /// </summary>
        private static (double Between, double Total, int Groups, int N) Groups(double?[] y, string[] g)
        {
            int[] valid = Enumerable.Range(0, y.Length).Where(i => y[i].HasValue && g[i] != null).ToArray();
            if (valid.Length == 0) return (0, 0, 0, 0);
            double mean = valid.Average(i => y[i].Value);
            IGrouping<string, int>[] groups = valid.GroupBy(i => g[i]).ToArray();
            double between = groups.Sum(grp => grp.Count() * Math.Pow(grp.Average(i => y[i].Value) - mean, 2));
            return (between, valid.Sum(i => Math.Pow(y[i].Value - mean, 2)), groups.Length, valid.Length);
        }

        private static double BetweenF(double?[] y, string[] g)
        {
            var (between, total, k, n) = Groups(y, g);
            double within = total - between;
            return k < 2 || n <= k ? 0 : within <= 0 ? double.MaxValue : between / (k - 1) / (within / (n - k));
        }

        private static double ChiSquare(string[] a, string[] b)
        {
            int[] valid = Enumerable.Range(0, a.Length).Where(i => a[i] != null && b[i] != null).ToArray();
            IGrouping<string, int>[] rows = valid.GroupBy(i => a[i]).ToArray(), columns = valid.GroupBy(i => b[i]).ToArray();
            double chi = 0;
            foreach (var ra in rows)
                foreach (var rb in columns)
                {
                    double expected = (double)ra.Count() * rb.Count() / valid.Length;
                    chi += Math.Pow(ra.Intersect(rb).Count() - expected, 2) / expected;
                }
            return chi;
        }

        public static SpreadsheetClass FeatureSelection(_Application application, SpreadsheetClass data, InputDescriptorClass input, object subset)
        {
            int[] continuousTarget = InputDescriptorClass.Numbers(input.get_ContinuousDependentVariables()), categoricalTarget = InputDescriptorClass.Numbers(input.get_CategoricalDependentVariables());
            int[] continuous = InputDescriptorClass.Numbers(input.get_ContinuousPredictors()), categorical = InputDescriptorClass.Numbers(input.get_CategoricalPredictors());
            var ranked = new List<KeyValuePair<int, double>>();
            if (continuousTarget.Length > 0)
            {
                double?[] y = Column(data, continuousTarget[0]);
                ranked.AddRange(continuous.Select(v => new KeyValuePair<int, double>(v, Math.Abs(Correlation(Column(data, v), y) ?? 0))));
                ranked.AddRange(categorical.Select(v =>
                {
                    var (between, total, _, _) = Groups(y, Texts(data, v));
                    return new KeyValuePair<int, double>(v, total > 0 ? Math.Sqrt(between / total) : 0);
                }));
            }
            else
            {
                string[] y = Texts(data, categoricalTarget[0]);
                ranked.AddRange(continuous.Select(v => new KeyValuePair<int, double>(v, BetweenF(Column(data, v), y))));
                ranked.AddRange(categorical.Select(v => new KeyValuePair<int, double>(v, ChiSquare(Texts(data, v), y))));
            }
            int count = subset == null ? ranked.Count : Math.Min(ranked.Count, Convert.ToInt32(subset, System.Globalization.CultureInfo.InvariantCulture));
            KeyValuePair<int, double>[] best = ranked.OrderByDescending(p => p.Value).Take(count).ToArray();
            var result = new SpreadsheetClass(application, "Best predictors");
            result.SetSize(Math.Max(best.Length, 1), 1);
            result[1] = continuousTarget.Length > 0 ? "Correlation (absolute)" : "F or chi-square";
            for (int i = 0; i < best.Length; i++)
            {
                result.set_CaseName(i + 1, data[best[i].Key]);
                result.set_Value(i + 1, 1, best[i].Value);
            }
            return result;
        }

        /// <summary>The values of a variable by case (null where missing).</summary>
        private static double?[] Column(SpreadsheetClass data, int v) =>
            Enumerable.Range(1, data.NumberOfCases).Select(c => data.get_MissingData(c, v) ? (double?)null : data.get_Value(c, v)).ToArray();

        /// <summary>The ranks of the valid values (1 for the smallest; ties share their mean rank).</summary>
        private static double?[] Ranks(double?[] x)
        {
            var ranks = new double?[x.Length];
            int[] order = Enumerable.Range(0, x.Length).Where(i => x[i].HasValue).OrderBy(i => x[i].Value).ToArray();
            for (int i = 0; i < order.Length;)
            {
                int j = i;
                while (j + 1 < order.Length && x[order[j + 1]] == x[order[i]]) j++;
                for (int k = i; k <= j; k++) ranks[order[k]] = (i + j) / 2.0 + 1;
                i = j + 1;
            }
            return ranks;
        }

        /// <summary>Pearson's r of the cases where both are valid; null when either does not vary.</summary>
        public static double? Correlation(double?[] x, double?[] y)
        {
            int[] valid = Enumerable.Range(0, x.Length).Where(i => x[i].HasValue && y[i].HasValue).ToArray();
            if (valid.Length < 2) return null;
            double mx = valid.Average(i => x[i].Value), my = valid.Average(i => y[i].Value);
            double sxy = valid.Sum(i => (x[i].Value - mx) * (y[i].Value - my));
            double sxx = valid.Sum(i => Math.Pow(x[i].Value - mx, 2)), syy = valid.Sum(i => Math.Pow(y[i].Value - my, 2));
            return sxx == 0 || syy == 0 ? (double?)null : sxy / Math.Sqrt(sxx * syy);
        }

        public static SpreadsheetClass CorrelationMatrix(_Application application, SpreadsheetClass data, IEnumerable<int> rows, IEnumerable<int> columns, bool ranks)
        {
            int[] r = rows.Where(v => data.get_VariableType(v) != VariableType.scText).ToArray(), c = columns.Where(v => data.get_VariableType(v) != VariableType.scText).ToArray();
            Dictionary<int, double?[]> values = r.Concat(c).Distinct().ToDictionary(v => v, v => ranks ? Ranks(Column(data, v)) : Column(data, v));
            var result = new SpreadsheetClass(application, "Correlations");
            result.SetSize(Math.Max(r.Length, 1), Math.Max(c.Length, 1));
            for (int j = 0; j < c.Length; j++) result[j + 1] = data[c[j]];
            for (int i = 0; i < r.Length; i++)
            {
                result.set_CaseName(i + 1, data[r[i]]);
                for (int j = 0; j < c.Length; j++)
                    result.set_Value(i + 1, j + 1, Correlation(values[r[i]], values[c[j]]));
            }
            return result;
        }
    }
}
