// Stand-in for the STATISTICA host application: named cell formats (the application's Formats, and
// those of its spreadsheet layouts), of which only the names are known; they render nothing. There is
// one spreadsheet layout, "Reporting Tables", with a format for each area of a sheet (info box, header,
// row and column headers, data).
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class FormatClass : Format
    {
        public FormatClass(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Named formats, indexed from 1 or by name.</summary>
    public partial class FormatsClass : Formats
    {
        private readonly List<Format> formats = new List<Format>();

        public FormatsClass(params string[] names)
        {
            formats.AddRange(names.Select(n => new FormatClass(n)));
        }

        public int Count => formats.Count;

        public Format this[object Index] => Index is string ? formats.First(f => f.Name == (string)Index) : formats[Convert.ToInt32(Index) - 1];
    }

    public partial class SpreadsheetLayoutsClass : SpreadsheetLayouts
    {
        private readonly List<SpreadsheetLayout> layouts = new List<SpreadsheetLayout> { new SpreadsheetLayoutClass("Reporting Tables") };

        public int Count => layouts.Count;

        public SpreadsheetLayout this[object Index] => Index is string ? layouts.First(l => l.Name == (string)Index) : layouts[Convert.ToInt32(Index) - 1];

        public string DefaultReportingTablesName => layouts[0].Name;
    }

    public partial class SpreadsheetLayoutClass : SpreadsheetLayout
    {
        private readonly FormatsClass formats = new FormatsClass("Info box", "Header", "Row header", "Column header", "Data");

        public SpreadsheetLayoutClass(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public Formats Formats => formats;
        public Format InfoBoxArea => formats[1];
        public Format HeaderArea => formats[2];
        public Format RowHeaderArea => formats[3];
        public Format ColumnHeaderArea => formats[4];
        public Format DataArea => formats[5];
    }
}
