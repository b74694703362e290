using System;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using STATISTICA;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// Members of the model that its other pieces call: the dialog as executeCode names it, and the codes of the variables that the
    /// group dialogs' variable selections read.
    /// </summary>
    public partial class ReportingTableMainModel
    {
        /// <summary>The dialog this model serves (m_vm).</summary>
        private ReportingTableDialog vm
        {
            get { return m_vm; }
        }

        /// <summary>The distinct values of a variable (at most Codes.ID_MAXCODE of them), in order.</summary>
        private static Array UpdatingMatchTappropriateCategoricalCodes(int varNo, InputSpreadsheet iss)
        {
            Array values;
            object labels;
            iss.GetUniqueValues(varNo, false, out values, out labels);
            if (values != null && values.Length > Codes.ID_MAXCODE)
            {
                Array first = Array.CreateInstance(values.GetType().GetElementType(), Codes.ID_MAXCODE);
                Array.Copy(values, first, Codes.ID_MAXCODE);
                values = first;
            }
            return values;
        }
    }

    /// <summary>Limits of the code lists (the 500 codes per variable that the code selections offer).</summary>
    internal static class Codes
    {
        public const int ID_MAXCODE = 500;
    }

    /// <summary>The input spreadsheet's variables as the group dialogs' variable selections read them.</summary>
    internal static class InputSpreadsheetVariables
    {
        public static string GetVarNameN(this InputSpreadsheet iss, int varNo)
        {
            return iss.StripFormatting(iss[varNo]);
        }

        public static VariableType GetVariableType(this InputSpreadsheet iss, int varNo)
        {
            return iss.get_VariableType(varNo);
        }

        /// <summary>
        /// The number of distinct values of a variable (of the selected cases when
        /// evalSelectionConditions is not 0), counting at most maxCodes.
        /// </summary>
        public static int GetAmountOfCodesBySingleVariable(this InputSpreadsheet iss, int varNo, int evalSelectionConditions, int maxCodes)
        {
            Array values;
            object labels;
            iss.GetUniqueValues(varNo, evalSelectionConditions != 0, out values, out labels);
            return Math.Min(values == null ? 0 : values.Length, maxCodes);
        }
    }
}
