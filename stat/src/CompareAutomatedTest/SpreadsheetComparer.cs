// Compares two spreadsheets (for ResultsComparer and Sta.CompareSpreadsheets):
// their size, variable and case names, and cells; numbers within CompareHelper.DoubleTolerance
// units in the last place count as equal.
using System;
using STATISTICA;

namespace CompareAutomatedTest
{
    class SpreadsheetComparer : DocComparerBase
    {
        Spreadsheet BaselineSpreadsheet;
        Spreadsheet CurrentSpreadsheet;

        public SpreadsheetComparer(CompareHelper Helper, Spreadsheet BaselineSpreadsheet, Spreadsheet CurrentSpreadsheet)
            : base(Helper)
        {
            this.BaselineSpreadsheet = BaselineSpreadsheet;
            this.CurrentSpreadsheet = CurrentSpreadsheet;
        }

        /// <summary>
        /// False only when the comparison could not be made; differences set spreadsheetDifferences
        /// and are listed in the errors report.
        /// </summary>
        public Boolean Compare()
        {
            try
            {
                int cases = BaselineSpreadsheet.NumberOfCases, variables = BaselineSpreadsheet.NumberOfVariables;
                if (cases != CurrentSpreadsheet.NumberOfCases || variables != CurrentSpreadsheet.NumberOfVariables)
                {
                    Difference(String.Format("Size: baseline {0} x {1}, current {2} x {3}", cases, variables, CurrentSpreadsheet.NumberOfCases, CurrentSpreadsheet.NumberOfVariables));
                    return true;
                }
                for (int v = 1; v <= variables; v++)
                {
                    if (BaselineSpreadsheet[v] != CurrentSpreadsheet[v])
                        Difference(String.Format("Variable {0} name: baseline \"{1}\", current \"{2}\"", v, BaselineSpreadsheet[v], CurrentSpreadsheet[v]));
                }
                for (int c = 1; c <= cases; c++)
                {
                    if (BaselineSpreadsheet.get_CaseName(c) != CurrentSpreadsheet.get_CaseName(c))
                        Difference(String.Format("Case {0} name: baseline \"{1}\", current \"{2}\"", c, BaselineSpreadsheet.get_CaseName(c), CurrentSpreadsheet.get_CaseName(c)));
                    for (int v = 1; v <= variables; v++)
                    {
                        if (!CellsEqual(c, v))
                            Difference(String.Format("Cell ({0}, {1}): baseline \"{2}\", current \"{3}\"", c, v, BaselineSpreadsheet.get_Text(c, v), CurrentSpreadsheet.get_Text(c, v)));
                    }
                }
            }
            catch (Exception Ex)
            {
                LogException("Error comparing spreadsheet " + BaselineSpreadsheet.Name, Ex);
                SetResults(CompareResults.abortedComparison);
                return false;
            }
            return true;
        }

        private bool CellsEqual(int c, int v)
        {
            bool baselineMissing = BaselineSpreadsheet.get_MissingData(c, v), currentMissing = CurrentSpreadsheet.get_MissingData(c, v);
            if (baselineMissing || currentMissing)
                return baselineMissing == currentMissing;
            if (BaselineSpreadsheet.get_VariableType(v) == VariableType.scText || CurrentSpreadsheet.get_VariableType(v) == VariableType.scText)
                return BaselineSpreadsheet.get_Text(c, v) == CurrentSpreadsheet.get_Text(c, v);
            return UlpDistance(BaselineSpreadsheet.get_Value(c, v), CurrentSpreadsheet.get_Value(c, v)) <= Helper.DoubleTolerance;
        }

        /// <summary>
        /// How many representable doubles lie between a and b; doubles of opposite sign are as far
        /// apart as their distances from zero together.
        /// </summary>
        public static long UlpDistance(double a, double b)
        {
            if (a == b)
                return 0;
            if (double.IsNaN(a) || double.IsNaN(b))
                return long.MaxValue;
            long la = BitConverter.DoubleToInt64Bits(a), lb = BitConverter.DoubleToInt64Bits(b);
            if (la < 0) la = long.MinValue - la;
            if (lb < 0) lb = long.MinValue - lb;
            long d = la - lb;
            return d < 0 ? (d == long.MinValue ? long.MaxValue : -d) : d;
        }

        private void Difference(string message)
        {
            SetResults(CompareResults.spreadsheetDifferences);
            ErrorReport(message);
        }
    }
}
