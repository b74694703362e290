// The host's part for the data-interchange libraries (Statistica.DataInterchange: Avro and Seldon;
// Statistica.Spotfire: SBDF and the library uploader), which the host calls with its spreadsheets:
// create the stand-in host and a spreadsheet of numbers, text and missing data, hand it to the library
// and print what comes back. The format follows the file's extension (.avro, .seldon, .sbdf).
// Usage: DataInterchange.Example <job> ...
//   export <file> [changed]      write the sample spreadsheet (one cell changed with "changed")
//   import <file>                read a file into a new spreadsheet and print it
//   roundtrip <file>             export, import back and tell whether both spreadsheets are equal
//   compare <a.sbdf> <b.sbdf>    CompareSBDF of two files
//   upload <file> [port]         upload a file to the library stand-in on 127.0.0.1 (port 8741 unless given)
//   upload-spreadsheet [port]    upload the sample spreadsheet (as SBDF) the same way
using System;
using System.IO;
using System.Linq;
using STATISTICA;
using Statistica.Spotfire;
using StatisticaHost;

namespace DataInterchangeExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: DataInterchange.Example export|import|roundtrip|compare|upload|upload-spreadsheet ...");
                return 2;
            }
            var app = new ApplicationClass();
            switch (args[0])
            {
                case "export":
                    Spreadsheet sample = Sample(app, args.Length > 2 && args[2] == "changed");
                    Export(sample, args[1]);
                    Print(sample);
                    Console.WriteLine("written: " + args[1] + " (" + new FileInfo(args[1]).Length + " bytes)");
                    return 0;
                case "import":
                    Print(Import(app, args[1]));
                    return 0;
                case "roundtrip":
                    Spreadsheet original = Sample(app, false);
                    Export(original, args[1]);
                    Spreadsheet back = Import(app, args[1]);
                    Print(back);
                    bool equal = Same(original, back, !Path.GetExtension(args[1]).Equals(".seldon", StringComparison.OrdinalIgnoreCase));
                    Console.WriteLine("equal to the exported spreadsheet: " + equal);
                    return equal ? 0 : 1;
                case "compare":
                    _Spreadsheet result = SBDF.CompareSBDF(args[1], args[2]);
                    Console.WriteLine("header: " + result.Header.Text);
                    for (int v = 1; v <= result.NumberOfVariables; v++)
                        Console.WriteLine("variable " + v + ": " + result[v].Replace("\n", " ") + " (" + result.get_VariableLongName(v) + ")" + (result.get_VariableHeaderCell(v).Font.Color != 0 ? ", marked" : ""));
                    Console.WriteLine("cases: " + result.NumberOfCases);
                    return 0;
                case "upload":
                case "upload-spreadsheet":
                    int port = args.Length > (args[0] == "upload" ? 2 : 1) ? int.Parse(args.Last()) : 8741;
                    using (var server = new SpotfireLibraryServer.SpotfireLibraryServer(port, "statistica", "secret"))
                    {
                        server.Folders.Add("/Samples");
                        var uploader = new SpotfireUploader("/Samples/" + (args[0] == "upload" ? Path.GetFileName(args[1]) : "Sample"), server.Url, "statistica", "secret") { Debug = true, Application = app };
                        bool ok = args[0] == "upload" ? uploader.UploadFile(args[1]) : uploader.UploadSpreadsheet(Sample(app, false));
                        foreach (var chunk in server.Chunks)
                            Console.WriteLine("server got chunk " + chunk.Number + ": " + chunk.Length + " bytes");
                        foreach (var item in server.Items.Values)
                            Console.WriteLine("library item " + item.Path + " (" + item.Type + "): " + item.Content.Length + " bytes");
                        return ok ? 0 : 1;
                    }
                default:
                    Console.Error.WriteLine("unknown job " + args[0]);
                    return 2;
            }
        }

        // Case names, a numeric and a text variable with missing data, a header and an info box.
        static Spreadsheet Sample(ApplicationClass app, bool changed)
        {
            var ss = (Spreadsheet)app.Spreadsheets.New("Sample");
            ss.SetSize(4, 3);
            ss.CaseNameLength = 8;
            ss[1] = "Height";
            ss[2] = "Name";
            ss.VariableSetTextType(2, 12);
            ss[3] = "Weight";
            ss.set_VariableLongName(3, "Weight in kg");
            object[,] cells =
            {
                { 1.5, "alpha", 70.25 },
                { null, "beta", 81.5 },
                { 3.25, null, null },
                { -4.0, "delta", changed ? 99.0 : 60.0 },
            };
            for (int c = 1; c <= 4; c++)
            {
                ss.set_CaseName(c, "case" + c);
                for (int v = 1; v <= 3; v++)
                    ss.set_Value(c, v, cells[c - 1, v - 1]);
            }
            ss.Header.Value = "Sample data";
            ss.InfoBox.Value = "Made by the data-interchange example";
            return ss;
        }

        static void Export(Spreadsheet ss, string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".avro": Statistica.DataInterchange.Avro.Exporter.Export(ss, path, true, true); break;
                case ".seldon": Statistica.DataInterchange.Seldon.Exporter.Export(ss, path, true); break;
                case ".sbdf": SBDF.Export(ss, path, true, true, true); break;
                default: throw new ArgumentException("Unknown format: " + path);
            }
        }

        static Spreadsheet Import(ApplicationClass app, string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".avro": return Statistica.DataInterchange.Avro.Importer.Import(app, path);
                case ".seldon": return Statistica.DataInterchange.Seldon.Importer.Import(app, path);
                case ".sbdf": return SBDF.Import(app, path, true);
                default: throw new ArgumentException("Unknown format: " + path);
            }
        }

        static string Cell(_Spreadsheet ss, int c, int v) => ss.get_MissingData(c, v) ? "." : ss.get_Text(c, v);

        static void Print(_Spreadsheet ss)
        {
            Console.WriteLine(ss.Name + ": " + ss.NumberOfCases + " cases, " + ss.NumberOfVariables + " variables; header \"" + ss.Header.Text + "\", info box \"" + ss.InfoBox.Text + "\"");
            Console.WriteLine(string.Join("\t", new[] { "" }.Concat(Enumerable.Range(1, ss.NumberOfVariables).Select(v =>
                ss[v] + " (" + ss.get_VariableType(v) + (ss.get_VariableLongName(v) != "" ? ", " + ss.get_VariableLongName(v) : "") + ")"))));
            for (int c = 1; c <= ss.NumberOfCases; c++)
                Console.WriteLine(string.Join("\t", new[] { ss.get_CaseName(c) }.Concat(Enumerable.Range(1, ss.NumberOfVariables).Select(v => Cell(ss, c, v)))));
        }

        // Same variable names, text or numeric kind, cells and missing data (and case names if kept).
        static bool Same(_Spreadsheet a, _Spreadsheet b, bool caseNames)
        {
            if (a.NumberOfCases != b.NumberOfCases || a.NumberOfVariables != b.NumberOfVariables)
                return false;
            for (int v = 1; v <= a.NumberOfVariables; v++)
            {
                if (a[v] != b[v] || (a.get_VariableType(v) == VariableType.scText) != (b.get_VariableType(v) == VariableType.scText))
                    return false;
                for (int c = 1; c <= a.NumberOfCases; c++)
                    if (Cell(a, c, v) != Cell(b, c, v) || (caseNames && a.get_CaseName(c) != b.get_CaseName(c)))
                        return false;
            }
            return true;
        }
    }
}
