// Stand-in for the host's spreadsheet importer (SpreadsheetImporter): delimited text into a new
// spreadsheet of the application it is given. Fields are split at any of the variable delimiters
// and cases at the case delimiter ("\r" before it is dropped); a field in double quotes may hold
// delimiters ("" is a quote). A variable is numeric when all its fields read as numbers, else text;
// an empty field is missing data. The first record names the variables when asked to detect it and
// it holds a field that is no number. Fixed-width import is not done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using STATISTICA;
using SpreadsheetImporter;

namespace StatisticaHost
{
    public partial class SpreadsheetImporterClass : SpreadsheetImporter.SpreadsheetImporter
    {
        public object StatisticaApp { get; set; }

        public ImportModeEnum Mode { get; set; } = ImportModeEnum.imDelimited;

        public string VariableDelimiters { get; set; } = ",";

        public string CaseDelimiters { get; set; } = "\n";

        public bool ConsecutiveVariableDelimitersAsMD { get; set; } = true;

        public bool AutoDetectFirstRecordIsVariableNames { get; set; } = true;

        public bool UTF8 { get; set; }

        public object Import2(string inputFile)
        {
            if (Mode != ImportModeEnum.imDelimited)
                throw new NotSupportedException("The stand-in imports delimited text only");
            string text = File.ReadAllText(inputFile, UTF8 ? Encoding.UTF8 : Encoding.Default);
            List<List<string>> records = text.Split(new[] { CaseDelimiters }, StringSplitOptions.None)
                .Select(r => r.TrimEnd('\r')).Where(r => r.Length > 0).Select(Fields).ToList();
            List<string> names = null;
            if (records.Count > 0 && AutoDetectFirstRecordIsVariableNames && records[0].Any(f => !IsNumber(f)))
            {
                names = records[0];
                records.RemoveAt(0);
            }
            int variables = Math.Max(names?.Count ?? 0, records.Count == 0 ? 0 : records.Max(r => r.Count));
            var application = (_Application)ComClasses.Unwrap(StatisticaApp);
            var spreadsheet = (SpreadsheetClass)application.Spreadsheets.New(Path.GetFileNameWithoutExtension(inputFile));
            spreadsheet.SetSize(records.Count, variables);
            for (int v = 1; v <= variables; v++)
            {
                if (names != null && v <= names.Count)
                    spreadsheet[v] = names[v - 1];
                List<string> column = records.Select(r => v <= r.Count ? r[v - 1] : "").ToList();
                if (!column.Where(f => f.Length > 0).All(IsNumber))
                    spreadsheet.set_VariableType(v, VariableType.scText);
                for (int c = 1; c <= records.Count; c++)
                    spreadsheet.set_Value(c, v, column[c - 1].Length == 0 ? null : column[c - 1]);
            }
            return spreadsheet;
        }

        private static bool IsNumber(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        private List<string> Fields(string record)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < record.Length; i++)
            {
                char ch = record[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < record.Length && record[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else field.Append(ch);
                }
                else if (ch == '"' && field.Length == 0) quoted = true;
                else if (VariableDelimiters.IndexOf(ch) >= 0) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields;
        }

        string SpreadsheetImporter._SpreadsheetImporter.get_VariableName(int fieldNb) { throw new NotImplementedException(); }
        void SpreadsheetImporter._SpreadsheetImporter.set_VariableName(int fieldNb, string name) { throw new NotImplementedException(); }
        uint SpreadsheetImporter._SpreadsheetImporter.get_Options(int fieldNb) { throw new NotImplementedException(); }
        void SpreadsheetImporter._SpreadsheetImporter.set_Options(int fieldNb, uint val) { throw new NotImplementedException(); }
        void SpreadsheetImporter._SpreadsheetImporter.SetRandomSampling(bool bRandomSample, double percentCases) { throw new NotImplementedException(); }
        void SpreadsheetImporter._SpreadsheetImporter.AddTextValue(int fieldNb, string text, double val) { throw new NotImplementedException(); }
        string SpreadsheetImporter._SpreadsheetImporter.get_Error(int index) { throw new NotImplementedException(); }
        void SpreadsheetImporter._SpreadsheetImporter.SplitRepeatingBlocksIntoMultipleCases(int fieldIdxStartBlock, int fieldIdxEndBlock, int nbBlocks, uint Options) { throw new NotImplementedException(); }
        object SpreadsheetImporter._SpreadsheetImporter.Import(string inputFile, string outputFile, bool overWrite) { throw new NotImplementedException(); }
        object SpreadsheetImporter._SpreadsheetImporter.ImportMultiple(object InputFileNamesArray, string OutputSpreadsheetFileName, bool overWrite, bool AllowPartial, out object ResultArray) { ResultArray = default; throw new NotImplementedException(); }
        object SpreadsheetImporter._SpreadsheetImporter.ImportMultiple2(object InputFileNamesArray, bool AllowPartial, out object ResultArray) { ResultArray = default; throw new NotImplementedException(); }
        object SpreadsheetImporter._SpreadsheetImporter.Import3(object inputFileOrStream) { throw new NotImplementedException(); }
    }
}
