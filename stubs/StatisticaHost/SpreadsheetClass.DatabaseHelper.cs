// Stand-in for the STATISTICA host application: the spreadsheet members that STATISTICA.DatabaseHelper
// (STATISTICA.DatabaseHelper) calls to read a spreadsheet block-wise: variable information (GetVData), a block of cells
// (GetData2), a virtual clone and the logging switch. The stand-in counts no text labels, so the label
// counts and widths read 0 and scLabelsAsText changes nothing.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        public bool LoggingEnabled { get; set; }

        public string LoggingReason { get; set; } = "";

        // One entry per variable from InitialVar on (all remaining when NumberOfVars is -1), in an
        // array indexed from 1 like the host's SAFEARRAY.
        public object GetVData(GetVDataType TypeOfData, int InitialVar = 1, int NumberOfVars = -1)
        {
            int count = NumberOfVars < 0 ? NumberOfVariables - InitialVar + 1 : NumberOfVars;
            Func<Variable, object> item;
            Type type;
            switch (TypeOfData)
            {
                case GetVDataType.scVDataVariableName:
                case GetVDataType.scVDataVariableNameWithFormatting: type = typeof(string); item = v => v.Name; break;
                case GetVDataType.scVDataVariableType: type = typeof(int); item = v => (int)v.Type; break;
                case GetVDataType.scVDataVariableTypeLength: type = typeof(int); item = v => v.Length; break;
                case GetVDataType.scVDataVariableFormatString: type = typeof(string); item = v => v.Format; break;
                case GetVDataType.scVDataVariableMissingData: type = typeof(double); item = v => v.MissingData; break;
                default: type = typeof(int); item = v => 0; break;
            }
            Array result = Array.CreateInstance(type, new[] { count }, new[] { 1 });
            for (int i = 0; i < count; i++)
                result.SetValue(item(Var(InitialVar + i)), i + 1);
            return result;
        }

        // Cells [case, variable] indexed from 1: numbers as double (missing data as its code unless
        // scMDAsEmpty; dates and times as DateTime with scDatesAsDates), text as string. With
        // scIncludeCaseNames the case names come first, in column 1.
        public object GetData2(int StartCase, int nbCases, int StartVar, int nbVars, GetDataOptions flags = GetDataOptions.scGetDataDefault)
        {
            int first = (flags & GetDataOptions.scIncludeCaseNames) != 0 ? 2 : 1;
            var data = (object[,])Array.CreateInstance(typeof(object), new[] { nbCases, nbVars + first - 1 }, new[] { 1, 1 });
            for (int c = 0; c < nbCases; c++)
            {
                if (first == 2)
                    data[c + 1, 1] = get_CaseName(StartCase + c);
                for (int v = 0; v < nbVars; v++)
                {
                    object cell = Var(StartVar + v).Cells[Case(StartCase + c)];
                    if ((flags & GetDataOptions.scMDAsEmpty) != 0 && get_MissingData(StartCase + c, StartVar + v))
                        cell = null;
                    else if ((flags & GetDataOptions.scDatesAsDates) != 0 && cell is double && (get_IsDate(StartVar + v) || get_IsTime(StartVar + v)))
                        cell = DateTime.FromOADate((double)cell);
                    data[c + 1, v + first] = cell ?? (Var(StartVar + v).Type == VariableType.scText ? "" : null);
                }
            }
            return data;
        }

        // A copy of the cells and variable settings; changing it leaves this spreadsheet as it is.
        public _Spreadsheet CloneVirtual()
        {
            var clone = new SpreadsheetClass(application, Name);
            clone.variables.Clear();
            clone.caseNames.Clear();
            clone.caseNames.AddRange(caseNames);
            foreach (Variable v in variables)
                clone.variables.Add(new Variable { Name = v.Name, LongName = v.LongName, Type = v.Type, Length = v.Length, Format = v.Format, MissingData = v.MissingData, Cells = new System.Collections.Generic.List<object>(v.Cells) });
            clone.LoggingEnabled = LoggingEnabled;
            return clone;
        }
    }
}
