// Stand-in for the STATISTICA host application: the spreadsheet members that the Reporting Table (sta_net_rpt_m)
// lays its tables out with: text labels of codes, the number of header rows above the variables and
// header columns before the cases (MaxHeaders), and ranges of those header cells (HeaderRangeClass).
// Header rows are numbered from the data outwards: row 1 of the variable header is the variables' names,
// column 1 of the case header the cases' names; the cells further out keep their own values. Every
// header cell keeps its cell text, whether it shows it, and its bold state. The layout applied is only
// remembered; measurement types are not known (unspecified).
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        /// <summary>A cell of the variable header or the case header.</summary>
        public class HeaderCell
        {
            public Func<object> GetValue;
            public Action<object> SetValue;
            public string CellText;
            public bool ShowCellText;
            public bool Bold;
            public bool Merged;
        }

        private readonly Dictionary<Tuple<char, int, int>, HeaderCell> headerCells = new Dictionary<Tuple<char, int, int>, HeaderCell>();
        private readonly Dictionary<int, Dictionary<double, string>> textLabels = new Dictionary<int, Dictionary<double, string>>();

        public int VariableHeaderRows { get; private set; } = 1;

        public int CaseHeaderColumns { get; private set; } = 1;

        public string AppliedLayout { get; private set; }

        public bool InputSpreadsheet { get; set; } = true;

        public void MaxHeaders(int ColumnRows, int RowColumns)
        {
            VariableHeaderRows = ColumnRows;
            CaseHeaderColumns = RowColumns;
        }

        public void ApplyLayout(string LayoutName) => AppliedLayout = LayoutName;

        public MeasurementType get_VariableMeasurementType(int VarNumber, bool AutoDetect = false) => MeasurementType.scMeasureTypeUnspecified;

        public void SetTextLabel(int VarNo, double NumericValue, string TextLabel, string Description = "")
        {
            if (!textLabels.ContainsKey(VarNo))
                textLabels[VarNo] = new Dictionary<double, string>();
            textLabels[VarNo][NumericValue] = TextLabel;
        }

        /// <summary>The text label of a code; "" where it has none.</summary>
        public string get_TextLabel(int VarNo, double Value)
        {
            Dictionary<double, string> labels;
            string label;
            return textLabels.TryGetValue(VarNo, out labels) && labels.TryGetValue(Value, out label) ? label : "";
        }

        /// <summary>The header cells of variables FromVar..ToVar in header rows FromRow..ToRow.</summary>
        public Range get_VariableHeaderEx(object FromVar, object ToVar, object FromRow, object ToRow)
        {
            return HeaderRange('V', Convert.ToInt32(FromVar), Convert.ToInt32(ToVar), Convert.ToInt32(FromRow), Convert.ToInt32(ToRow));
        }

        /// <summary>The header cells of cases FromCase..ToCase in header columns FromCol..ToCol.</summary>
        public Range get_CaseHeaderEx(int FromCase, int ToCase, int FromCol, int ToCol) => HeaderRange('C', FromCase, ToCase, FromCol, ToCol);

        public Range get_CaseHeaderCell(int CaseNo) => HeaderRange('C', CaseNo, CaseNo, 1, 1);

        private HeaderRangeClass HeaderRange(char kind, int first, int last, int fromRow, int toRow)
        {
            // from fromRow towards toRow, so that merged cells show their text in the fromRow cell
            var cells = new List<HeaderCell>();
            for (int row = fromRow; ; row += Math.Sign(toRow - fromRow))
            {
                for (int n = first; n <= last; n++)
                    cells.Add(HeaderCellAt(kind, n, row));
                if (row == toRow)
                    break;
            }
            return new HeaderRangeClass(cells);
        }

        private HeaderCell HeaderCellAt(char kind, int n, int row)
        {
            var key = Tuple.Create(kind, n, row);
            HeaderCell cell;
            if (!headerCells.TryGetValue(key, out cell))
            {
                cell = new HeaderCell();
                object value = null;
                if (row != 1)
                {
                    cell.GetValue = () => value;
                    cell.SetValue = v => value = v;
                }
                else if (kind == 'V')
                {
                    cell.GetValue = () => this[n];
                    cell.SetValue = v => this[n] = Convert.ToString(v);
                }
                else
                {
                    cell.GetValue = () => get_CaseName(n);
                    cell.SetValue = v => set_CaseName(n, Convert.ToString(v));
                }
                headerCells[key] = cell;
            }
            return cell;
        }
    }

    /// <summary>A range of header cells of a spreadsheet (see SpreadsheetClass.get_VariableHeaderEx).</summary>
    public partial class HeaderRangeClass : Range
    {
        private readonly List<SpreadsheetClass.HeaderCell> cells;
        private bool merged;

        public HeaderRangeClass(List<SpreadsheetClass.HeaderCell> cells)
        {
            this.cells = cells;
            Font = new HeaderFontClass(cells);
        }

        public object Value
        {
            get => cells.Count == 0 ? null : cells[0].GetValue();
            set => cells.ForEach(c => c.SetValue(value));
        }

        public StaFont Font { get; }

        /// <summary>Merged cells show one text, the first cell's.</summary>
        public bool MergeCells
        {
            get => merged;
            set
            {
                merged = value;
                cells.Skip(1).ToList().ForEach(c => c.Merged = value);
            }
        }

        public string CellTextString
        {
            get => cells.Count == 0 ? null : cells[0].CellText;
            set
            {
                for (int i = 0; i < cells.Count; i++)
                    cells[i].CellText = merged && i > 0 ? null : value;
            }
        }

        public bool CellTextStyle
        {
            get => cells.Count > 0 && cells[0].ShowCellText;
            set => cells.ForEach(c => c.ShowCellText = value);
        }
    }

    /// <summary>The font of header cells: setting Bold sets it on each cell.</summary>
    public partial class HeaderFontClass : StaFontClass, StaFont
    {
        private readonly List<SpreadsheetClass.HeaderCell> cells;

        public HeaderFontClass(List<SpreadsheetClass.HeaderCell> cells)
        {
            this.cells = cells;
        }

        bool StaFont.Bold
        {
            get => cells.Count > 0 && cells[0].Bold;
            set => cells.ForEach(c => c.Bold = value);
        }
    }
}
