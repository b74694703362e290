// Stand-in for the STATISTICA host application: the application members that the Data Miner Recipe
// (AlreRen.DataMinerRecipe) calls. The stand-in has no in-place databases and hosts no foreign (Excel) documents: those
// collections are empty. Changed: Handle (the stand-in has no window: 0) and ProcessMD, a missing-data
// processor whose Run sets the given user missing code in the missing cells of the listed variables.
using System;
using System.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private DocumentsClass inPlaceDBDocs;
        private DocumentsClass documentHosts;

        public StaDocuments InPlaceDBDocs => inPlaceDBDocs ?? (inPlaceDBDocs = new DocumentsClass("InPlaceDBDocs", this));

        public StaDocuments DocumentHosts => documentHosts ?? (documentHosts = new DocumentsClass("DocumentHosts", this));

        public ProcessMD ProcessMD => new ProcessMDClass();

        // The stand-in shows no window of its own.
        public int Handle => 0;
    }

    /// <summary>
    /// The missing-data processor: each input variable's recode action with its value, in the
    /// spreadsheet itself. It knows mdSetUserMissingCodes and scRecodeMDToValue, which both put the
    /// value into the variable's missing cells (so that no response becomes a category of its own).
    /// </summary>
    public class ProcessMDClass : ProcessMD
    {
        public InputSpreadsheet Spreadsheet { get; set; }
        public object InputVariables { get; set; }
        public object OutputVariables { get; set; }
        public object RecodeActions { get; set; }
        public object RecodeValues { get; set; }
        public bool NonNumericAsMD { get; set; }
        public bool WhiteSpaceAsMD { get; set; }

        public void Reset()
        {
            Spreadsheet = null;
            InputVariables = OutputVariables = RecodeActions = RecodeValues = null;
        }

        public _Spreadsheet Run(bool InPlace, bool RemoveFlaggedVariables)
        {
            var data = (SpreadsheetClass)ComClasses.Unwrap(Spreadsheet);
            if (!InPlace) throw new NotSupportedException("The stand-in processes missing data in place only");
            string[] numbers = Convert.ToString(InputVariables).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            object[] actions = ((Array)RecodeActions).Cast<object>().ToArray();
            object[] values = RecodeValues is Array a ? a.Cast<object>().ToArray() : new object[actions.Length];
            for (int i = 0; i < numbers.Length; i++)
            {
                int v = int.Parse(numbers[i]);
                var action = (MDRecodeAction)Convert.ToInt32(actions[i]);
                if (action != MDRecodeAction.mdSetUserMissingCodes && action != MDRecodeAction.scRecodeMDToValue)
                    throw new NotSupportedException("The stand-in has no missing-data action " + action);
                for (int c = 1; c <= data.NumberOfCases; c++)
                    if (data.get_MissingData(c, v))
                        data.set_Value(c, v, values[i]);
            }
            return data;
        }

        dynamic IProcessMD.useSelectionConditions { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IProcessMD.set_SelectionConditionIncludeExpression(object p1) { throw new NotImplementedException(); }
        dynamic IProcessMD.set_SelectionConditionIncludeList(object p1) { throw new NotImplementedException(); }
        dynamic IProcessMD.set_SelectionConditionExcludeExpression(object p1) { throw new NotImplementedException(); }
        dynamic IProcessMD.set_SelectionConditionExcludeList(object p1) { throw new NotImplementedException(); }
        dynamic IProcessMD.UseWeights { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IProcessMD.CopyFormatting { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IProcessMD.Frequencies { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IProcessMD.set_MDValues(object p1, object p2) { throw new NotImplementedException(); }
    }
}
