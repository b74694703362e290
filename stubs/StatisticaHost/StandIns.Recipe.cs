// Stand-in for the STATISTICA host application: the members that the Data Miner Recipe (AlreRen.DataMinerRecipe) adds to
// the host's options, documents, ranges, windows, dictionaries and workbooks. Options keep what is set;
// documents are never shown (Visible only remembers, Activate does nothing); a range has no borders to
// draw, only their settings. Changed: a range may read its cells (get_CellValue).
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class StatisticaOptionClass
    {
        public AnalysisOption Analysis { get; } = new AnalysisOptionClass();
    }

    public partial class DataMinerOptionClass
    {
        public bool EmbedInputFiles { get; set; }
    }

    public partial class AnalysisOptionClass : AnalysisOption
    {
        public bool AutoMinimize { get; set; }
        public bool ShowWarnings { get; set; } = true;
        public bool DisplayProgressBar { get; set; } = true;
    }

    public partial class SpreadsheetOptionClass
    {
        public bool LoggingEnabled { get; set; }
        public bool LoggingPromptComments { get; set; }
        public int MaxNumberOfTextLabels { get; set; } = 10000;
    }

    public partial class MacroClass
    {
        public bool Visible { get; set; }
        public Window Window { get; } = new WindowClass { Type = DocumentType.scScript };
        public void Activate() { }
    }

    public partial class ReportClass
    {
        public bool Visible { get; set; }
        public Window Window { get; } = new WindowClass { Type = DocumentType.scReport };
        void _Report.Activate() { }
        public void SelectAll() { }
    }

    public partial class WindowClass
    {
        // No window of the stand-in has a system handle.
        public int Handle => 0;
    }

    public partial class DictionaryClass
    {
        public int Count => items.Count;
    }

    public partial class InputDescriptorClass
    {
        public bool IsDeployment { get; set; }
    }

    public partial class RangeClass
    {
        private readonly System.Collections.Generic.Dictionary<BorderPart, BorderClass> borders = new System.Collections.Generic.Dictionary<BorderPart, BorderClass>();

        // The format string of the host is not interpreted; it is kept.
        public string AppliedFormat { get; private set; }

        public void ApplyFormat(string Format) => AppliedFormat = Format;

        public void RowsAutoFit() { }

        public Border get_Border(BorderPart Part)
        {
            if (!borders.TryGetValue(Part, out BorderClass border))
                borders[Part] = border = new BorderClass();
            return border;
        }

        // The cells of a block, by case and variable counted from 1 within it, where the range
        // reads them (a case's or a block's range of the Data Miner Recipe).
        internal Func<int, int, object> Cell { get; set; }

        // A cell of the range; a range that reads no cells is one cell: its value, whatever the
        // position asked for.
        public object get_CellValue(int CaseNo, int VarNo) => Cell != null ? Cell(CaseNo, VarNo) : Value;
    }

    public partial class BorderClass : Border
    {
        public LinePattern LinePattern { get; set; } = LinePattern.scNoLine;
    }

    public partial class WorkbookClass
    {
        private WorkbookLockUILevel lockUI;

        public Window Window { get; } = new WindowClass { Type = DocumentType.scWorkbook };

        public bool Visible { get; set; }

        public void Activate() { }

        // The level is kept; nobody uses the stand-in's user interface.
        public WorkbookLockUILevel GetLockUI() => lockUI;

        public void SetLockUI(WorkbookLockUILevel LockLevel, object Password = null) => lockUI = LockLevel;

        // The first item (depth first) with the name.
        public WorkbookItem this[object Index]
        {
            get
            {
                for (WorkbookItem item = Root.Child; item != null; item = get_NextItem(item))
                    if (item.Name == Convert.ToString(Index)) return item;
                return null;
            }
        }
    }

    public partial class WorkbookItemClass
    {
        WorkbookItem WorkbookItem.Parent => Parent;

        public void Delete()
        {
            Parent?.Children.Remove(this);
            Parent = null;
        }
    }
}
