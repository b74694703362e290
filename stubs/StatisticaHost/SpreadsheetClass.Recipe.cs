// Stand-in for the STATISTICA host application: the spreadsheet members that the Data Miner Recipe
// (016) calls: display settings that are only kept, the spreadsheet's state (never a database, never
// protected or locked, no selection conditions) and its variable bundles.
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        private VarBundlesClass varBundles;

        public int CaseNameWidth { get; set; } = 100;

        public int MaximumColumnWidth { get; set; } = 99999;

        public bool LoggingPromptForReason { get; set; }

        public bool IsDatabase => false;

        public bool Protected => false;

        private SpreadsheetLockType lockFlags;

        public SpreadsheetLockType LockFlags => lockFlags;

        // The stand-in keeps no selection conditions.
        public SelectionCondition SelectionCondition => null;

        public VarBundles VarBundle => varBundles ?? (varBundles = new VarBundlesClass());

        // Nobody sees the stand-in's spreadsheets; the setting is kept.
        public bool Visible { get; set; }

        // The number of the variable with the name (ignoring case), 0 when there is none.
        public int VariableNumber(string Name)
        {
            for (int v = 1; v <= NumberOfVariables; v++)
                if (string.Equals(this[v], Name, System.StringComparison.OrdinalIgnoreCase)) return v;
            return 0;
        }

        // Writes the spreadsheet to its file, as SaveAs did.
        public void Save()
        {
            if (string.IsNullOrEmpty(FullName)) throw new System.InvalidOperationException("The spreadsheet has no file yet");
            SaveCopyAs(FullName, true);
        }

        // The distinct values of a variable in case order (texts for a text variable), missing
        // data left out; the stand-in has no value labels.
        public void GetUniqueValues(int VarNo, bool EvalSelectionConditions, out System.Array Values, out object Labels)
        {
            var seen = new List<object>();
            for (int c = 1; c <= NumberOfCases; c++)
            {
                if (get_MissingData(c, VarNo)) continue;
                object value = get_VariableType(VarNo) == VariableType.scText ? (object)get_Text(c, VarNo) : get_Value(c, VarNo);
                if (!seen.Contains(value)) seen.Add(value);
            }
            Values = seen.ToArray();
            Labels = null;
        }

        // A block of cells: reading gives the first cell's value, writing sets every cell of it.
        public Range get_CellsRange(int FirstRow, int FirstColumn, int LastRow, int LastColumn)
        {
            return new RangeClass(() => get_Value(FirstRow, FirstColumn), value =>
            {
                for (int c = FirstRow; c <= LastRow; c++)
                    for (int v = FirstColumn; v <= LastColumn; v++)
                        set_Value(c, v, value);
            });
        }

        // A variable's column: reading gives its first cell's value, writing sets every case of it.
        public Range get_Variable(int VarNo) => get_CellsRange(1, VarNo, NumberOfCases, VarNo);

        // A lock keeps the spreadsheet as it is; the stand-in only remembers the flags.
        public void Lock(string Password, SpreadsheetLockType LockFlags) => lockFlags = LockFlags;
    }

    /// <summary>A spreadsheet's named variable lists, indexed from 1.</summary>
    public class VarBundlesClass : VarBundles
    {
        private readonly List<KeyValuePair<string, string>> bundles = new List<KeyValuePair<string, string>>();

        public int Count => bundles.Count;

        public string get_ItemName(int Index) => bundles[Index - 1].Key;

        public string get_ItemVars(int Index) => bundles[Index - 1].Value;

        public void Add(string Name, string Variables) => bundles.Add(new KeyValuePair<string, string>(Name, Variables));

        public void Remove(int Index) => bundles.RemoveAt(Index - 1);
    }
}
