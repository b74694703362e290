using STATISTICA;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder
{
    /// <summary>
    /// This assembly reads and writes variable names and plot variables and their values as get_X(i)/set_X(i, v)
    /// calls, while the interop owners (030) declare them as indexers (VariableName, Variable, value).
    /// These forward the one form to the other, instead of rewriting about ninety call sites.
    /// </summary>
    internal static class SpreadsheetAccessors
    {
        internal static string get_VariableName(this _Spreadsheet spreadsheet, int VarNo)
        {
            return spreadsheet[VarNo];
        }

        internal static void set_VariableName(this _Spreadsheet spreadsheet, int VarNo, string name)
        {
            spreadsheet[VarNo] = name;
        }

        internal static string get_VariableName(this InputSpreadsheet spreadsheet, int VarNo)
        {
            return spreadsheet[VarNo];
        }

        internal static SolteNor.Variable get_Variable(this SolteNor.Plot plot, int pos)
        {
            return plot[pos];
        }

        internal static double get_value(this SolteNor.Variable variable, int pos)
        {
            return variable[pos];
        }

        internal static void set_value(this SolteNor.Variable variable, int pos, double value)
        {
            variable[pos] = value;
        }
    }
}
