// Stand-in for the STATISTICA host application: the spreadsheet members that the Data Miner Recipe
// (AlreRen.DataMinerRecipe) calls: display settings that are only kept, the spreadsheet's state (never a database, never
// protected or locked, no selection conditions) and its variable bundles. Changed: Activate (nothing
// to show), MergeVariables (by case number), RecodeOutliers (the outliers of the listed variables recoded in place, from the values), and
// the cells of a case's or a block's range (get_CellValue).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

        // A block of cells: reading gives the first cell's value, writing sets every cell of it;
        // get_CellValue reads one of its cells.
        public Range get_CellsRange(int FirstRow, int FirstColumn, int LastRow, int LastColumn)
        {
            return new RangeClass(() => get_Value(FirstRow, FirstColumn), value =>
            {
                for (int c = FirstRow; c <= LastRow; c++)
                    for (int v = FirstColumn; v <= LastColumn; v++)
                        set_Value(c, v, value);
            }) { Cell = (c, v) => get_Value(FirstRow + c - 1, FirstColumn + v - 1) };
        }

        // A case's range (get_Case) whose get_CellValue(1, VarNo) reads the case's cells, as the
        // recipe reads a correlation matrix row by row.
        Range _Spreadsheet.get_Case(int VarNo)
        {
            var range = (RangeClass)get_Case(VarNo);
            range.Cell = (c, v) => get_Value(VarNo + c - 1, v);
            return range;
        }

        // A variable's column: reading gives its first cell's value, writing sets every case of it.
        public Range get_Variable(int VarNo) => get_CellsRange(1, VarNo, NumberOfCases, VarNo);

        // A lock keeps the spreadsheet as it is; the stand-in only remembers the flags.
        public void Lock(string Password, SpreadsheetLockType LockFlags) => lockFlags = LockFlags;

        // Appends the variables of Input, case by case (by case number): cases that only one of the
        // two has get missing data in the other's variables. No keys are matched.
        public void MergeVariables(object Input, object Mode = null, object UnmatchedCases = null, object Key1 = null, object Key2 = null, object CompareText = null, object Order = null, object VerifyVariables = null)
        {
            var input = (SpreadsheetClass)ComClasses.Unwrap(Input);
            if (input.NumberOfCases > NumberOfCases)
                AddCases(NumberOfCases, input.NumberOfCases - NumberOfCases);
            foreach (Variable v in input.variables)
            {
                Variable copy = CopyOf(v, v.Cells);
                while (copy.Cells.Count < NumberOfCases) copy.Cells.Add(EmptyCell(v));
                variables.Add(copy);
            }
        }

        // Nobody sees the stand-in's spreadsheets: there is no window to bring to the front.
        public void Activate() { }

        // Recodes the outliers of each input variable, with that variable's entry of the arrays, in
        // this spreadsheet (the stand-in makes no new one) and counts them per variable:
        // - oltStdDev: a value farther than Parameters[i] standard deviations from the mean (both from
        //   the valid values) is an outlier; oltCatIQR: a category holding less than the fraction
        //   Parameters[i] of the valid cases is one;
        // - MEASURED_TO_BLANK makes it missing, MEASURED_TO_BOUNDARY sets the nearer bound (mean plus
        //   or minus Parameters[i] standard deviations), MEASURED_TO_NUMBER sets Values[i].
        // Iterations passes (at least one); no marks, weights or selection conditions.
        public _Spreadsheet RecodeOutliers(object InputVariables, object OutputVariables, object VariableTypes, object TestTypes, object Parameters, object RecodeTypes, object Values, object MarkTypes, int Iterations, bool UseCaseWeights, bool UseSpreadsheetSelCond, string selectionIncludeExpression, string selectionIncludeList, string selectionExcludeExpression, string selectionExcludeList, bool CopyFormatting, bool CreateSpreadsheet, out object Counts)
        {
            List<int> inputs = Numbers(InputVariables, NumberOfVariables);
            object[] tests = ((Array)TestTypes).Cast<object>().ToArray(), parameters = ((Array)Parameters).Cast<object>().ToArray();
            object[] recodes = ((Array)RecodeTypes).Cast<object>().ToArray(), values = ((Array)Values).Cast<object>().ToArray();
            var counts = new int[inputs.Count];
            for (int pass = 0; pass < Math.Max(1, Iterations); pass++)
                for (int i = 0; i < inputs.Count; i++)
                    counts[i] += RecodeOutliers(inputs[i], (OutlierTestType)Convert.ToInt32(tests[i]), Convert.ToDouble(parameters[i], CultureInfo.InvariantCulture),
                        (OutlierRecodeType)Convert.ToInt32(recodes[i]), values[i]);
            Counts = counts;
            return this;
        }

        private int RecodeOutliers(int v, OutlierTestType test, double parameter, OutlierRecodeType recode, object value)
        {
            int[] valid = Enumerable.Range(1, NumberOfCases).Where(c => !get_MissingData(c, v)).ToArray();
            if (valid.Length == 0) return 0;
            Func<int, bool> outlier;
            double mean = valid.Average(c => get_Value(c, v));
            double sd = Math.Sqrt(valid.Sum(c => Math.Pow(get_Value(c, v) - mean, 2)) / Math.Max(1, valid.Length - 1));
            if (test == OutlierTestType.oltStdDev)
                outlier = c => Math.Abs(get_Value(c, v) - mean) > parameter * sd;
            else if (test == OutlierTestType.oltCatIQR)
            {
                Dictionary<string, int> frequency = valid.GroupBy(c => get_Text(c, v)).ToDictionary(g => g.Key, g => g.Count());
                outlier = c => frequency[get_Text(c, v)] < parameter * valid.Length;
            }
            else
                throw new NotSupportedException("The stand-in has no outlier test " + test);
            int[] found = valid.Where(outlier).ToArray();
            foreach (int c in found)
            {
                if (recode == OutlierRecodeType.MEASURED_TO_BLANK)
                    set_Value(c, v, null);
                else if (recode == OutlierRecodeType.MEASURED_TO_BOUNDARY)
                    set_Value(c, v, get_Value(c, v) > mean ? mean + parameter * sd : mean - parameter * sd);
                else if (recode == OutlierRecodeType.MEASURED_TO_NUMBER)
                    set_Value(c, v, value);
                else
                    throw new NotSupportedException("The stand-in has no outlier recode " + recode);
            }
            return found.Length;
        }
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
