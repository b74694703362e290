// Does the host's part for StatAFLib: makes the stand-in STATISTICA application and a StatPIHelper
// on it, fills the AF SDK stand-in's servers, asset tree, event frames and values from a tree file,
// reads a query sheet from a query file and prints the sheets (or the error) that come back.
//   PIHelper.Example.exe efquery Key=Value ...     an event frame query sheet from Server=, Database=, Search=, ...
//   PIHelper.Example.exe validate QUERY            validate an event frame query sheet
//   PIHelper.Example.exe validate-af TREE QUERY    validate an asset query sheet, and whether all rows are AF elements
//   PIHelper.Example.exe efdata TREE QUERY         event frames found by the query, and the asset query made of them
//   PIHelper.Example.exe afdata TREE QUERY         attribute and PI tag values asked for by an asset query
// A query file holds the column names on its first line and one query row per further line, cells
// separated by '|'. A tree file holds one item per line, fields separated by '|':
//   piserver | NAME          point | NAME           value | TIME | VALUE     (for the last point or attribute)
//   system | NAME            database | NAME        element | NAME
//   attribute | NAME [| POINT]                      (of the last element or event frame; POINT on the last piserver)
//   eventframe | NAME | START | END [| ELEMENT]      (a root frame; END empty: in progress; ELEMENT: referenced)
//   child | NAME | START | END                      (a child of the last eventframe)
// Lines starting with # are comments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.EventFrame;
using OSIsoft.AF.PI;
using OSIsoft.AF.Time;
using STATISTICA;
using StatisticaHost;

namespace PIHelper.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            var app = new ApplicationClass();
            var helper = new StatPIHelper.StatPIHelper(app);
            try
            {
                switch (args.FirstOrDefault())
                {
                    case "efquery":
                        var query = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
                        _Spreadsheet efQuery = helper.EFQueryDictionaryToSpreadsheet(query);
                        Print(efQuery, output);
                        output.WriteLine("settings: {0} characters, read back: {1} columns", helper.SpreadsheetToString(efQuery).Length,
                            helper.EventFrameQueryStringToSpreadsheet(helper.SpreadsheetToString(efQuery)).NumberOfVariables);
                        return 0;
                    case "validate":
                        helper.ValidateEFQuerySpreadsheet(ReadQuery(app, args[1]));
                        output.WriteLine("valid event frame query sheet");
                        return 0;
                    case "validate-af":
                        LoadTree(args[1]);
                        _Spreadsheet afQuery = ReadQuery(app, args[2]);
                        helper.ValidateAFQuerySpreadsheet(afQuery);
                        output.WriteLine("valid asset query sheet; all entries are AF elements: {0}", helper.AllEntriesAreAFElements(afQuery));
                        return 0;
                    case "efdata":
                    case "afdata":
                        LoadTree(args[1]);
                        var sheets = new List<object>();
                        try
                        {
                            if (args[0] == "efdata")
                                helper.GetEventFrameData(ReadQuery(app, args[2]), sheets, true);
                            else
                                helper.GetAssetFrameData(ReadQuery(app, args[2]), sheets);
                        }
                        finally
                        {
                            foreach (_Spreadsheet sheet in sheets)
                                Print(sheet, output);
                            foreach (string warning in app.AnalysisWarnings)
                                output.WriteLine("warning: " + warning);
                        }
                        return 0;
                    default:
                        output.WriteLine("usage: PIHelper.Example.exe efquery Key=Value ... | validate QUERY | validate-af TREE QUERY | efdata TREE QUERY | afdata TREE QUERY");
                        return 1;
                }
            }
            catch (StatPIHelper.PIHelperException e)
            {
                output.WriteLine("PIHelperException: " + e.Message);
                return 2;
            }
        }

        public static void Print(_Spreadsheet sheet, TextWriter output)
        {
            output.WriteLine("--- {0}: {1} cases x {2} variables ---", sheet.Name, sheet.NumberOfCases, sheet.NumberOfVariables);
            output.WriteLine(string.Join(" | ", Enumerable.Range(1, sheet.NumberOfVariables).Select(v => sheet[v])));
            for (int c = 1; c <= sheet.NumberOfCases; c++)
                output.WriteLine(string.Join(" | ", Enumerable.Range(1, sheet.NumberOfVariables).Select(v => sheet.get_Text(c, v))));
        }

        // A text spreadsheet with the file's first line as variable names and the other lines as cases.
        public static _Spreadsheet ReadQuery(_Application app, string path)
        {
            List<string[]> lines = Lines(path).ToList();
            var sheet = (_Spreadsheet)app.Spreadsheets.New("Query");
            sheet.SetSize(lines.Count - 1, lines[0].Length);
            for (int v = 1; v <= lines[0].Length; v++)
            {
                sheet[v] = lines[0][v - 1];
                sheet.set_VariableType(v, VariableType.scText);
                for (int c = 1; c < lines.Count; c++)
                    sheet.set_Value(c, v, v <= lines[c].Length ? lines[c][v - 1] : "");
            }
            return sheet;
        }

        private static IEnumerable<string[]> Lines(string path) => File.ReadAllLines(path)
            .Where(l => l.Trim() != "" && !l.TrimStart().StartsWith("#"))
            .Select(l => l.Split('|').Select(f => f.Trim()).ToArray());

        // Fills the AF SDK stand-in from a tree file (see the top of this file).
        public static void LoadTree(string path)
        {
            PIServer server = null;
            PISystem system = null;
            AFDatabase database = null;
            AFBaseElement owner = null;
            AFEventFrame frame = null;
            Action<AFValue> addValue = null;
            foreach (string[] f in Lines(path))
            {
                switch (f[0])
                {
                    case "piserver": server = new PIServers().Add(f[1]); break;
                    case "point":
                        PIPoint point = server.CreatePIPoint(f[1]);
                        addValue = v => point.UpdateValues(new[] { v }, AFUpdateOption.Insert);
                        break;
                    case "system": system = new PISystems().Add(f[1]); break;
                    case "database": database = system.Databases.Add(f[1]); break;
                    case "element": owner = database.Elements.Add(f[1]); break;
                    case "eventframe":
                        owner = frame = new AFEventFrame(database, f[1]) { StartTime = AFTime.Parse(f[2]) };
                        if (f[3] != "") frame.EndTime = AFTime.Parse(f[3]);
                        if (f.Length > 4) frame.PrimaryReferencedElement = database.Elements[f[4]];
                        break;
                    case "child":
                        owner = frame.EventFrames.Add(f[1]);
                        ((AFEventFrame)owner).StartTime = AFTime.Parse(f[2]);
                        if (f[3] != "") ((AFEventFrame)owner).EndTime = AFTime.Parse(f[3]);
                        break;
                    case "attribute":
                        AFAttribute attribute = owner.Attributes.Add(f[1]);
                        if (f.Length > 2) attribute.PIPoint = PIPoint.FindPIPoints(server, f[2]).Single();
                        addValue = v => attribute.Data.UpdateValues(new[] { v }, AFUpdateOption.Insert);
                        break;
                    case "value":
                        addValue(new AFValue(double.TryParse(f[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (object)d : f[2], AFTime.Parse(f[1])));
                        break;
                    default: throw new FormatException("Unknown tree line: " + f[0]);
                }
            }
        }
    }
}
