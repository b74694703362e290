using System;
using System.Linq;
using System.Text;
using AlreRen.STATISTICA.Solution.ReportingTable.Model;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using STABasicStatistics;
using STATISTICA;
using StatisticaHost;
using SpreadsheetClass = StatisticaHost.SpreadsheetClass;
using Xunit;
using Xunit.Abstractions;

namespace ReportingTable.Tests
{
    public class ReportingTableTests
    {
        readonly ITestOutputHelper _out;
        public ReportingTableTests(ITestOutputHelper output) { _out = output; }

        // Units sold by region (North, South) and product (A, B, C): one or two sales in each cell.
        static SpreadsheetClass Sales(ApplicationClass app)
        {
            var data = (SpreadsheetClass)app.Spreadsheets.New("Sales");
            double[,] rows = { { 1, 1, 5 }, { 1, 1, 7 }, { 1, 2, 3 }, { 1, 3, 4 }, { 1, 3, 6 },
                               { 2, 1, 2 }, { 2, 2, 8 }, { 2, 2, 1 }, { 2, 3, 9 }, { 2, 3, 5 } };
            data.SetSize(rows.GetLength(0), 3);
            data[1] = "Region"; data[2] = "Product"; data[3] = "Units";
            for (int c = 0; c < rows.GetLength(0); c++)
                for (int v = 0; v < 3; v++)
                    data.set_Value(c + 1, v + 1, rows[c, v]);
            data.SetTextLabel(1, 1, "North"); data.SetTextLabel(1, 2, "South");
            data.SetTextLabel(2, 1, "A"); data.SetTextLabel(2, 2, "B"); data.SetTextLabel(2, 3, "C");
            return data;
        }

        // The laid-out sheet: the header rows above the variables, then each case with its header columns;
        // a header cell shows its cell text where it shows one, else its value; bold cells are starred.
        static string Print(SpreadsheetClass s)
        {
            Func<Range, string> header = r => ((r.CellTextStyle ? r.CellTextString : Convert.ToString(r.Value)) ?? "").Replace("\r", "").Replace("\n", " ").Trim() + (r.Font.Bold ? "*" : "");
            var grid = new System.Collections.Generic.List<string[]>();
            for (int row = s.VariableHeaderRows; row >= 1; row--)
                grid.Add(Enumerable.Repeat("", s.CaseHeaderColumns)
                    .Concat(Enumerable.Range(1, s.NumberOfVariables).Select(v => header(s.get_VariableHeaderEx(v, v, row, row)))).ToArray());
            for (int c = 1; c <= s.NumberOfCases; c++)
                grid.Add(Enumerable.Range(1, s.CaseHeaderColumns).Reverse().Select(col => header(s.get_CaseHeaderEx(c, c, col, col)))
                    .Concat(Enumerable.Range(1, s.NumberOfVariables).Select(v => s.get_MissingData(c, v) ? "" : s.get_Value(c, v).ToString("0.##"))).ToArray());
            int[] widths = Enumerable.Range(0, grid[0].Length).Select(i => grid.Max(r => r[i].Length)).ToArray();
            return string.Join(Environment.NewLine, grid.Select(r => "| " + string.Join(" | ", r.Select((t, i) => t.PadRight(widths[i]))) + " |"));
        }

        static ReportingTableDialog SalesByRegionAndProduct()
        {
            var app = new ApplicationClass();
            SpreadsheetClass data = Sales(app);
            var analysis = (STATISTICA.Analysis)app.Analysis(AnalysisIdentifier.scReportingTable, data);

            ReportingTableDialog dialog = ReportingTableMainModel.SetupModel(analysis, IntPtr.Zero);
            dialog.Rows.CreateNode("Region");
            dialog.Columns.CreateNode("Product");
            dialog.Statistics.CreateNode("Units").StatisticDetails.Statistic = BasicStatisticsIdentifier.scBasStatnameSum;
            return dialog;
        }

        // The host opens the dialog on a reporting table analysis, a macro places Region on the rows,
        // Product on the columns and the sum of Units as the statistic (totals after the levels, as
        // by default), and the model lays out the table that the host's breakdown computes.
        [Fact]
        public void CrossTableWithTotalsIsLaidOut()
        {
            ReportingTableDialog dialog = SalesByRegionAndProduct();

            // what Summary does (its no-output message is WPF, which Mono has not): the tables are
            // made between a push and a pop of the model's references to the host's breakdown
            var model = (ReportingTableMainModel)dialog.ModelInterface;
            model.PushReferences();
            SpreadsheetClass table;
            try
            {
                table = (SpreadsheetClass)model.executeCode(null).Single();
            }
            finally
            {
                model.PopReferences();
            }
            string laidOut = Print(table);
            _out.WriteLine(laidOut);

            // 3 rows (North, South, Total) by 4 columns (A, B, C, Total), sums of Units
            Assert.Equal(3, table.NumberOfCases);
            Assert.Equal(4, table.NumberOfVariables);
            double[,] sums = { { 12, 3, 10, 25 }, { 2, 9, 14, 25 }, { 14, 12, 24, 50 } };
            for (int c = 1; c <= 3; c++)
                for (int v = 1; v <= 4; v++)
                    Assert.Equal(sums[c - 1, v - 1], table.get_Value(c, v));
            Assert.Equal("South", table.get_CaseHeaderEx(2, 2, 1, 1).CellTextString);
            Assert.Equal("C", table.get_VariableHeaderEx(3, 3, 2, 2).CellTextString);
            Assert.True(table.get_CaseHeaderEx(3, 3, 1, 1).Font.Bold);
        }

        // Create macro: the dialog writes its setup as an SVB macro that replays it through the same
        // automation objects (axes, nodes, their details, selection and weights) inside the macro frame.
        [Fact]
        public void SetupIsRecordedAsMacro()
        {
            ReportingTableDialog dialog = SalesByRegionAndProduct();
            var model = (ReportingTableMainModel)dialog.ModelInterface;
            var macro = new MacroBuilder(model, 0);
            model.PushReferences();
            try
            {
                dialog.Macro(macro, null, null, null);
            }
            finally
            {
                model.PopReferences();
            }
            string text = macro.ToString();
            _out.WriteLine(text);

            Assert.Contains("Set oReportingTable = newanalysis.Dialog.ViewModel", text);
            Assert.Matches(@"Set (variableAxisTreeNode\d+) = oReportingTable\.Rows\.CreateNode\(""Region""\)", text);
            Assert.Matches(@"Set (variableAxisTreeNode\d+) = oReportingTable\.Columns\.CreateNode\(""Product""\)", text);
            Assert.Matches(@"\.Statistic = scBasStatnameSum\b", text);
            Assert.Contains("newanalysis.RouteOutput(oReportingTable.Summary).Visible = True", text);
        }
    }
}
