// Stand-in for the STATISTICA host application: the spreadsheet members that the data-interchange
// libraries (Avro and Seldon in Statistica.DataInterchange, SBDF in Statistica.Spotfire) call:
// header and info box text, whole cases written at once (SetData) or as raw bytes (a case's RawData),
// text variables, date/time formats, display switches. Raw case layout: the variables back to back,
// each VariableTypeLength bytes wide: text as ASCII padded with zero bytes, double as 8 bytes, integer
// as 4 bytes, byte as 1 byte (little-endian); a missing number holds its missing-data code. No case
// names in it. A variable reads as a date and/or a time when its format string says DATE / TIME.
// CompareSBDF creates a spreadsheet by its CLSID (see ComClasses): the constructor without arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        private object infoBox = "";
        private object header = "";
        private readonly Dictionary<SpreadsheetDisplayType, bool> displayAttributes = new Dictionary<SpreadsheetDisplayType, bool>();
        private readonly Dictionary<int, StaFont> headerFonts = new Dictionary<int, StaFont>();

        // Created by its CLSID: a spreadsheet with an application of its own.
        public SpreadsheetClass() : this(new ApplicationClass(), "Spreadsheet1")
        {
        }

        public Range InfoBox => new RangeClass(() => infoBox, value => infoBox = value ?? "");

        public Range Header => new RangeClass(() => header, value => header = value ?? "");

        public Range EntireRange => new RangeClass(null, SetEveryCell);

        public Range get_VariableHeaderCell(object Var)
        {
            int varNo = Convert.ToInt32(Var);
            Variable v = this.Var(varNo);
            if (!headerFonts.TryGetValue(varNo, out StaFont font))
                headerFonts[varNo] = font = new StaFontClass();
            return new RangeClass(() => v.Name, value => v.Name = (string)value, font: font);
        }

        public Range get_Case(int VarNo)
        {
            int caseNo = VarNo;
            Case(caseNo);
            return new RangeClass(null, null, () => GetRawCase(caseNo), value => SetRawCase(caseNo, (Array)value));
        }

        public int CaseLength => variables.Sum(v => v.Length);

        // The stand-in keeps text as it is given.
        public string StripFormatting(string InStr) => InStr ?? "";

        public bool get_IsDate(int varNb) => Var(varNb).Type != VariableType.scText && (Var(varNb).Format ?? "").IndexOf("DATE", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool get_IsTime(int varNb) => Var(varNb).Type != VariableType.scText && (Var(varNb).Format ?? "").IndexOf("TIME", StringComparison.OrdinalIgnoreCase) >= 0;

        // The stand-in keeps no text labels.
        public int get_NumberOfTextLabels(int VarNo)
        {
            Var(VarNo);
            return 0;
        }

        public void VariableSetTextType(int VarNo, int Length)
        {
            set_VariableType(VarNo, VariableType.scText);
            set_VariableTypeLength(VarNo, Length);
        }

        // Data: one case (a one-dimensional array over the variables from StartVar on) or a block
        // [case, variable]. Null or DBNull is missing data, a date its day number.
        public void SetData(int StartCase, int StartVar, object Data)
        {
            // a single value goes into the one cell
            if (!(Data is Array))
            {
                SetCell(StartCase, StartVar, Data);
                return;
            }
            Array data = (Array)Data;
            if (data.Rank == 1)
            {
                for (int i = data.GetLowerBound(0); i <= data.GetUpperBound(0); i++)
                    SetCell(StartCase, StartVar + i - data.GetLowerBound(0), data.GetValue(i));
                return;
            }
            for (int c = data.GetLowerBound(0); c <= data.GetUpperBound(0); c++)
                for (int v = data.GetLowerBound(1); v <= data.GetUpperBound(1); v++)
                    SetCell(StartCase + c - data.GetLowerBound(0), StartVar + v - data.GetLowerBound(1), data.GetValue(c, v));
        }

        public bool get_DisplayAttribute(SpreadsheetDisplayType Attribute) => displayAttributes.TryGetValue(Attribute, out bool display) && display;

        public void set_DisplayAttribute(SpreadsheetDisplayType Attribute, bool display) => displayAttributes[Attribute] = display;

        public void AutoFitCase()
        {
        }

        public void AutoFitVariables(bool Height = true, bool Width = true, bool ExpandOnly = false)
        {
        }

        private void SetCell(int CaseNo, int VarNo, object value)
        {
            set_Value(CaseNo, VarNo, value is DateTime ? ((DateTime)value).ToOADate() : value);
        }

        private byte[] GetRawCase(int caseNo)
        {
            byte[] raw = new byte[CaseLength];
            int offset = 0;
            for (int varNo = 1; varNo <= variables.Count; varNo++)
            {
                Variable v = Var(varNo);
                byte[] bytes;
                if (v.Type == VariableType.scText)
                    bytes = Encoding.ASCII.GetBytes(get_Text(caseNo, varNo));
                else if (v.Type == VariableType.scInteger)
                    bytes = BitConverter.GetBytes((int)get_Value(caseNo, varNo));
                else if (v.Type == VariableType.scByte)
                    bytes = new[] { unchecked((byte)get_Value(caseNo, varNo)) };
                else
                    bytes = BitConverter.GetBytes(get_Value(caseNo, varNo));
                Buffer.BlockCopy(bytes, 0, raw, offset, Math.Min(bytes.Length, v.Length));
                offset += v.Length;
            }
            return raw;
        }

        private void SetRawCase(int caseNo, Array value)
        {
            byte[] raw = (byte[])value;
            int offset = 0;
            for (int varNo = 1; varNo <= variables.Count; varNo++)
            {
                Variable v = Var(varNo);
                byte[] slot = new byte[Math.Max(v.Length, 8)];
                Buffer.BlockCopy(raw, offset, slot, 0, Math.Min(v.Length, raw.Length - offset));
                if (v.Type == VariableType.scText)
                    set_Value(caseNo, varNo, Encoding.ASCII.GetString(slot, 0, v.Length).TrimEnd('\0'));
                else if (v.Type == VariableType.scInteger)
                    set_Value(caseNo, varNo, (double)BitConverter.ToInt32(slot, 0));
                else if (v.Type == VariableType.scByte)
                    set_Value(caseNo, varNo, (double)slot[0]);
                else
                    set_Value(caseNo, varNo, BitConverter.ToDouble(slot, 0));
                offset += v.Length;
            }
        }
    }
}
