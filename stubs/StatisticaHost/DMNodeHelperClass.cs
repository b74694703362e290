// Stand-in for the STATISTICA host application: the data miner's helper that it hands to a node while
// the node runs. A node's inputs are the documents of the nodes upstream of it; a variable selection
// ("*", "ALL", numbers, ranges such as 2-4, names, name ranges such as Jan-Mar) becomes the variables'
// numbers or names in the given spreadsheet.
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DMNodeHelperClass : IDMNodeHelper
    {
        public int GetInputDataSourceCount(DataMinerNode pThisNode) => ((DataMinerNodeClass)ComClasses.Unwrap(pThisNode)).Upstream.Count;

        public InputSpreadsheet GetInputDatasetStructure2(DataMinerNode pThisNode, int InputId, out bool HasSelectionCondition)
        {
            HasSelectionCondition = false;
            var upstream = (DataMinerNodeClass)((DataMinerNodeClass)ComClasses.Unwrap(pThisNode)).Upstream[InputId - 1];
            return upstream.InputDescriptor.DataSource;
        }

        public void VariableSelectionStringToArray(bool byName, string selection, InputSpreadsheet pSpreadsheet, out object variables)
        {
            var numbers = new List<int>();
            foreach (string token in (selection ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (token == "*" || token.Equals("ALL", StringComparison.OrdinalIgnoreCase))
                {
                    numbers.AddRange(Enumerable.Range(1, pSpreadsheet.NumberOfVariables));
                    continue;
                }
                int dash = token.IndexOf('-', 1);
                int from = dash > 0 ? Number(token.Substring(0, dash), pSpreadsheet) : 0, to = dash > 0 ? Number(token.Substring(dash + 1), pSpreadsheet) : 0;
                if (from > 0 && to > 0)
                {
                    numbers.AddRange(Enumerable.Range(from, to - from + 1));
                    continue;
                }
                int n = Number(token, pSpreadsheet);
                if (n <= 0)
                    throw new System.Runtime.InteropServices.COMException("Unknown variable: " + token);
                numbers.Add(n);
            }
            variables = byName ? (object)numbers.Select(n => pSpreadsheet[n]).ToArray() : numbers.ToArray();
        }

        // A variable's number from its number or its name (case ignored); 0 when there is none.
        private static int Number(string token, InputSpreadsheet spreadsheet)
        {
            if (int.TryParse(token, out int n))
                return n >= 1 && n <= spreadsheet.NumberOfVariables ? n : 0;
            for (int v = 1; v <= spreadsheet.NumberOfVariables; v++)
                if (string.Equals(spreadsheet[v], token, StringComparison.OrdinalIgnoreCase))
                    return v;
            return 0;
        }
    }
}
