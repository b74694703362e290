// Stand-in for the STATISTICA host application: a spreadsheet kept in memory. It holds its cells,
// the name, long name, type, text length, format and missing-data code of each variable, and case
// names. Case and variable numbers start at 1; a missing cell holds its variable's missing-data code
// (text variables: no text). A text that is no number is a text label of its variable, with a numeric
// value of its own (1, 2, ... in the order the labels come in). A number shows through its variable's
// format where that is a date or time format. It raises no events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass : STATISTICA.Spreadsheet
    {
        // The host's missing-data code for a new variable.
        public const double DefaultMissingData = -9999;

        private class Variable
        {
            public string Name;
            public string LongName = "";
            public VariableType Type = VariableType.scDouble;
            public int Length = 8;
            public string Format = "";
            public double MissingData = DefaultMissingData;
            public List<object> Cells = new List<object>();
            public Dictionary<string, double> Labels = new Dictionary<string, double>();

            // The numeric value of a text: the number it reads as, else its label's value.
            public double ValueOf(string text)
            {
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    return d;
                if (!Labels.TryGetValue(text, out d))
                    Labels[text] = d = Labels.Count + 1;
                return d;
            }
        }

        private readonly _Application application;
        private readonly List<Variable> variables = new List<Variable>();
        private readonly List<string> caseNames = new List<string>();

        // A new spreadsheet, like the host's, has 10 variables (Var1 ... Var10) and 10 empty cases.
        public SpreadsheetClass(_Application application, string name)
        {
            this.application = application;
            Name = name;
            SetSize(10, 10);
        }

        public string Name { get; set; }

        public _Application Application => application;

        public int NumberOfVariables => variables.Count;

        public int NumberOfCases => caseNames.Count;

        public int CaseNameLength { get; set; }

        public string this[int VarNo]
        {
            get => Var(VarNo).Name;
            set => Var(VarNo).Name = value;
        }

        public string get_VariableLongName(int VarNo) => Var(VarNo).LongName;

        public void set_VariableLongName(int VarNo, string Name) => Var(VarNo).LongName = Name;

        public VariableType get_VariableType(int VarNo) => Var(VarNo).Type;

        // Changing the type converts the cells: numbers become their text, text becomes numbers
        // where it reads as one and missing data elsewhere.
        public void set_VariableType(int VarNo, VariableType Type)
        {
            Variable v = Var(VarNo);
            var values = new List<object>();
            for (int c = 1; c <= NumberOfCases; c++)
                values.Add(get_MissingData(c, VarNo) ? null : Type == VariableType.scText || v.Type == VariableType.scText ? (object)get_Text(c, VarNo) : get_Value(c, VarNo));
            v.Type = Type;
            for (int c = 1; c <= NumberOfCases; c++)
                set_Value(c, VarNo, values[c - 1]);
        }

        public int get_VariableTypeLength(int VarNo) => Var(VarNo).Length;

        public void set_VariableTypeLength(int VarNo, int Length) => Var(VarNo).Length = Length;

        public string get_VariableFormatString(int VarNo) => Var(VarNo).Format;

        public void set_VariableFormatString(int VarNo, string Format) => Var(VarNo).Format = Format;

        public double get_VariableMissingData(int VarNo) => Var(VarNo).MissingData;

        // Cells that held the old code keep being missing under the new one.
        public void set_VariableMissingData(int VarNo, double Value)
        {
            Variable v = Var(VarNo);
            if (v.Type != VariableType.scText)
            {
                for (int i = 0; i < v.Cells.Count; i++)
                    if ((double)v.Cells[i] == v.MissingData)
                        v.Cells[i] = Value;
            }
            v.MissingData = Value;
        }

        public bool get_MissingData(int CaseNo, int VarNo)
        {
            Variable v = Var(VarNo);
            object cell = v.Cells[Case(CaseNo)];
            return v.Type == VariableType.scText ? string.IsNullOrEmpty((string)cell) : (double)cell == v.MissingData;
        }

        public string get_CaseName(int CaseNo) => caseNames[Case(CaseNo)];

        public void set_CaseName(int CaseNo, string CaseName) => caseNames[Case(CaseNo)] = CaseName;

        // A text cell reads as the number its text is, else as its text label's value; an empty one
        // as missing data.
        public double get_Value(int CaseNo, int VarNo)
        {
            Variable v = Var(VarNo);
            object cell = v.Cells[Case(CaseNo)];
            if (v.Type != VariableType.scText)
                return (double)cell;
            return string.IsNullOrEmpty((string)cell) ? v.MissingData : v.ValueOf((string)cell);
        }

        // Null, DBNull or a missing argument clear the cell; text that is no number does too in a
        // numeric variable.
        public void set_Value(int CaseNo, int VarNo, object CellValue)
        {
            Variable v = Var(VarNo);
            int c = Case(CaseNo);
            bool empty = CellValue == null || CellValue is DBNull || CellValue is Missing;
            if (v.Type == VariableType.scText)
            {
                v.Cells[c] = empty ? null : Convert.ToString(CellValue, CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty((string)v.Cells[c]))
                    v.ValueOf((string)v.Cells[c]);
            }
            else if (empty)
                v.Cells[c] = v.MissingData;
            else if (CellValue is string s)
                v.Cells[c] = double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : v.MissingData;
            else
                v.Cells[c] = Convert.ToDouble(CellValue, CultureInfo.InvariantCulture);
        }

        public string get_Text(int CaseNo, int VarNo)
        {
            if (get_MissingData(CaseNo, VarNo))
                return "";
            Variable v = Var(VarNo);
            object cell = v.Cells[Case(CaseNo)];
            return cell as string ?? Formatted((double)cell, v.Format);
        }

        // A date or time format (one with YY or HH in it, such as "YYYY-MM-DD HH:MM:SS AM/PM") shows a
        // day number as its date and time, to the nearest second: YYYY, YY, MM (the minutes after HH),
        // DD, HH, SS and AM/PM stand for their parts, anything else for itself. Other formats show the
        // number as it is.
        private static string Formatted(double value, string format)
        {
            string f = (format ?? "").ToUpperInvariant();
            if (!f.Contains("YY") && !f.Contains("HH"))
                return value.ToString(CultureInfo.InvariantCulture);
            DateTime t = DateTime.FromOADate(value);
            t = new DateTime((t.Ticks + TimeSpan.TicksPerSecond / 2) / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
            bool twelveHours = f.Contains("AM/PM");
            string previous = "";
            return Regex.Replace(f, "YYYY|YY|MM|DD|HH|SS|AM/PM", m =>
            {
                string part;
                switch (m.Value)
                {
                    case "YYYY": part = t.ToString("yyyy", CultureInfo.InvariantCulture); break;
                    case "YY": part = t.ToString("yy", CultureInfo.InvariantCulture); break;
                    case "MM": part = t.ToString(previous == "HH" ? "mm" : "MM", CultureInfo.InvariantCulture); break;
                    case "DD": part = t.ToString("dd", CultureInfo.InvariantCulture); break;
                    case "HH": part = t.ToString(twelveHours ? "hh" : "HH", CultureInfo.InvariantCulture); break;
                    case "SS": part = t.ToString("ss", CultureInfo.InvariantCulture); break;
                    default: part = t.ToString("tt", CultureInfo.InvariantCulture); break;
                }
                previous = m.Value;
                return part;
            });
        }

        // Adds HowMany (default 1) variables after variable After (0: in front). With more than
        // one, they are named Name1, Name2, ...
        public void AddVariables(string Name, int After, object HowMany, object Type, object Len, object MissingData, object Format, object LongName)
        {
            int count = Given(HowMany) ? Convert.ToInt32(HowMany) : 1;
            for (int i = 0; i < count; i++)
            {
                var v = new Variable { Name = count == 1 ? Name : Name + (i + 1) };
                if (Given(Type)) v.Type = (VariableType)Convert.ToInt32(Type);
                if (Given(Len)) v.Length = Convert.ToInt32(Len);
                if (Given(MissingData)) v.MissingData = Convert.ToDouble(MissingData);
                if (Given(Format)) v.Format = (string)Format;
                if (Given(LongName)) v.LongName = (string)LongName;
                for (int c = 0; c < NumberOfCases; c++)
                    v.Cells.Add(EmptyCell(v));
                variables.Insert(After + i, v);
            }
        }

        public void DeleteVariables(int From, int To) => variables.RemoveRange(From - 1, To - From + 1);

        // Adds HowMany empty cases after case After (0: in front).
        public void AddCases(int After, int HowMany)
        {
            for (int i = 0; i < HowMany; i++)
            {
                caseNames.Insert(After + i, "");
                foreach (Variable v in variables)
                    v.Cells.Insert(After + i, EmptyCell(v));
            }
        }

        public void DeleteCases(int From, int To)
        {
            caseNames.RemoveRange(From - 1, To - From + 1);
            foreach (Variable v in variables)
                v.Cells.RemoveRange(From - 1, To - From + 1);
        }

        // Grows or cuts at the end; new variables are named VarN like the host's.
        public void SetSize(int CaseAmount, int VariableAmount)
        {
            if (NumberOfCases < CaseAmount) AddCases(NumberOfCases, CaseAmount - NumberOfCases);
            else if (NumberOfCases > CaseAmount) DeleteCases(CaseAmount + 1, NumberOfCases);
            while (NumberOfVariables < VariableAmount)
                AddVariables("Var" + (NumberOfVariables + 1), NumberOfVariables, 1, null, null, null, null, null);
            if (NumberOfVariables > VariableAmount) DeleteVariables(VariableAmount + 1, NumberOfVariables);
        }

        private static bool Given(object argument) => argument != null && !(argument is Missing);

        private static object EmptyCell(Variable v) => v.Type == VariableType.scText ? null : (object)v.MissingData;

        private Variable Var(int VarNo)
        {
            if (VarNo < 1 || VarNo > variables.Count)
                throw new ArgumentOutOfRangeException(nameof(VarNo), VarNo, "No such variable");
            return variables[VarNo - 1];
        }

        private int Case(int CaseNo)
        {
            if (CaseNo < 1 || CaseNo > caseNames.Count)
                throw new ArgumentOutOfRangeException(nameof(CaseNo), CaseNo, "No such case");
            return CaseNo - 1;
        }
    }
}
