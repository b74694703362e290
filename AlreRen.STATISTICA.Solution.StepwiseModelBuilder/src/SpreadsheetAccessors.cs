using STATISTICA;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder
{
    /// <summary>
    /// The spreadsheet's and plot's indexed properties (VariableName, Variable, value) as the
    /// get_X(i)/set_X(i, v) calls this assembly makes.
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
