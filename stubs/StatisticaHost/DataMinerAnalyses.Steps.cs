// Stand-in for the STATISTICA host application: the analyses of the Data Miner Recipe's (016) later
// steps, run by the stand-in's data miner on the data source node's spreadsheet and variable lists.
// They compute the plainest results from the data, in the layout the recipe reads:
// - DMRCorrelationMatrix.dmi (Pearson) and NonparametricCorrelationMatrix.dmi (Spearman: Pearson on
//   ranks, ties sharing their mean rank): a workbook node whose spreadsheet has one case and one
//   column per selected variable (both named after it), the correlation of each pair from the cases
//   where both are valid.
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
                var workbook = new WorkbookClass(workspace.Application);
                workbook.InsertObject(CorrelationMatrix(workspace.Application, data, input.SelectedVariables(), dmi.StartsWith("Nonparametric", StringComparison.OrdinalIgnoreCase)), null);
                Result(workspace, analysis, DMNodeType.scDMResultWorkbookNode, "Correlations", workbook);
            }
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

        public static SpreadsheetClass CorrelationMatrix(_Application application, SpreadsheetClass data, IEnumerable<int> variables, bool ranks)
        {
            int[] vars = variables.Where(v => data.get_VariableType(v) != VariableType.scText).ToArray();
            double?[][] columns = vars.Select(v => ranks ? Ranks(Column(data, v)) : Column(data, v)).ToArray();
            var result = new SpreadsheetClass(application, "Correlations");
            result.SetSize(Math.Max(vars.Length, 1), Math.Max(vars.Length, 1));
            for (int i = 0; i < vars.Length; i++)
            {
                result[i + 1] = data[vars[i]];
                result.set_CaseName(i + 1, data[vars[i]]);
                for (int j = 0; j < vars.Length; j++)
                    result.set_Value(i + 1, j + 1, Correlation(columns[i], columns[j]));
            }
            return result;
        }
    }
}
