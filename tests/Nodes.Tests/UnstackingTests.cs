using System.Linq;
using AlreRen.DataMinerNodes.Model.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using STATISTICA;
using StatisticaHost;
using Xunit;

namespace Nodes.Tests
{
    // sta_net_DMModel's stacking and unstacking nodes (their dialogs are WPF, followed) run through their own
    // Execute on the host stand-in's spreadsheets, in a stand-in workspace: unstacking is the reverse
    // of stacking.
    public class UnstackingTests
    {
        static readonly _Application App = new ApplicationClass();

        static Spreadsheet Data(string[] names, object[,] cases)
        {
            var data = (Spreadsheet)App.Spreadsheets.New("Sales");
            data.SetSize(cases.GetLength(0), names.Length);
            for (int v = 0; v < names.Length; v++)
            {
                data[v + 1] = names[v];
                if (cases[0, v] is string)
                    data.set_VariableType(v + 1, global::STATISTICA.VariableType.scText);
            }
            for (int c = 0; c < cases.GetLength(0); c++)
                for (int v = 0; v < names.Length; v++)
                    data.set_Value(c + 1, v + 1, cases[c, v]);
            return data;
        }

        // The node's input is the data; returns the node's output.
        static InputSpreadsheet Run(StatisticaHost.DataMinerClass workspace, AlreRen.DataMinerNodes.Model.ModelBase node, InputSpreadsheet data, System.Action<object> set)
        {
            var source = new DataMinerNodeClass(workspace, workspace.Nodes.Count + 1, "Data");
            source.InputDescriptor.DataSource = data;
            var thisNode = new DataMinerNodeClass(workspace, workspace.Nodes.Count + 1, node.GetType().Name);
            thisNode.Upstream.Add(source);
            var helper = new DMNodeHelperClass();
            node.OnCreate(true, helper, thisNode);
            set(node.ParametersObject);
            node.Execute(helper, thisNode, new object[] { source.InputDescriptor }, null, out InputDescriptor output);
            return output.DataSource;
        }

        static object[] Case(InputSpreadsheet s, int c) =>
            Enumerable.Range(1, s.NumberOfVariables).Select(v => s.get_VariableType(v) == global::STATISTICA.VariableType.scText ? (object)s.get_Text(c, v) : s.get_Value(c, v)).ToArray();

        [Fact]
        public void UnstackingUndoesStacking()
        {
            var workspace = new StatisticaHost.DataMinerClass(App);
            Spreadsheet wide = Data(new[] { "Store", "Jan", "Feb", "Mar" }, new object[,] { { 1, 10, 12, 14 }, { 2, 7, 9, 5 } });

            InputSpreadsheet stacked = Run(workspace, new StackingNode(), (InputSpreadsheet)wide, p =>
            {
                StackingSpecifications spec = ((Stacking)p).Specifications;
                spec.Variables = "Jan-Mar";
                spec.CodeVariableName = "Month";
                spec.DestinationVariableName = "Units";
                spec.CreateTextVariable = true;
            });
            Assert.Equal(new[] { "Store", "Month", "Units" }, Enumerable.Range(1, 3).Select(v => stacked[v]));
            Assert.Equal(6, stacked.NumberOfCases);

            InputSpreadsheet back = Run(workspace, new UnstackingNode(), stacked, p =>
            {
                UnstackingSpecifications spec = ((Unstacking)p).Specifications;
                spec.RowVariables = "Store";
                spec.ColumnVariables = "Month";
                spec.ValueVariables = "Units";
                spec.SortOutputVariables = false;
            });
            Assert.Equal(new[] { "Store", "Jan", "Feb", "Mar" }, Enumerable.Range(1, back.NumberOfVariables).Select(v => back[v]));
            Assert.Equal(2, back.NumberOfCases);
            Assert.Equal(Case((InputSpreadsheet)wide, 1), Case(back, 1));
            Assert.Equal(Case((InputSpreadsheet)wide, 2), Case(back, 2));
        }

        [Fact]
        public void SeveralValuesOfOneCellAreReducedAndAbsentOnesMissing()
        {
            var workspace = new StatisticaHost.DataMinerClass(App);
            Spreadsheet data = Data(new[] { "Store", "Month", "Units" },
                new object[,] { { 1, "Jan", 10 }, { 1, "Feb", 12 }, { 2, "Jan", 7 }, { 2, "Mar", 4 }, { 2, "Mar", 6 } });
            InputSpreadsheet result = Run(workspace, new UnstackingNode(), (InputSpreadsheet)data, p =>
            {
                UnstackingSpecifications spec = ((Unstacking)p).Specifications;
                spec.RowVariables = "Store";
                spec.ColumnVariables = "Month";
                spec.ValueVariables = "Units";
                spec.SortOutputVariables = false;
                spec.MultipleIDType = MultipleIDType.scXTabMIDMean;
            });
            Assert.Equal(new[] { "Store", "Jan", "Feb", "Mar" }, Enumerable.Range(1, result.NumberOfVariables).Select(v => result[v]));
            Assert.True(result.get_MissingData(1, 4));
            Assert.True(result.get_MissingData(2, 3));
            Assert.Equal(new double[] { 2, 7, 5 }, new[] { 1, 2, 4 }.Select(v => result.get_Value(2, v)));
        }

        [Fact]
        public void MergeCasesIsCompleteAgainAfterAFailedLayoutRun()
        {
            var workspace = new StatisticaHost.DataMinerClass(App);
            var thisNode = new DataMinerNodeClass(workspace, 1, "MergeCases");
            thisNode.Upstream.Add(new DataMinerNodeClass(workspace, 2, "Data"));
            var helper = new DMNodeHelperClass();
            var node = new AlreRen.DataMinerNodes.Model.DataManagement.MergeCases();
            node.OnCreate(true, helper, thisNode);

            // Merging needs two inputs, so the layout-only run throws.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => node.GetOutputDatasetStructure(helper, thisNode, out _));
            Assert.True(((AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.MergeCases)node.ParametersObject).Specifications.IsComplete);
        }
    }
}
