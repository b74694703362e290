// Stand-in for the STATISTICA host application: the spreadsheet members that StatAFLib (the PI/AF
// helper) calls: the variable count as an Areas, emptiness, clearing the entire range, a subset by variable and case lists, the
// Cartesian merge of two spreadsheets' cases, and the content as text (scSTACompressedBase64) and back.
// Lists are "*" or numbers and ranges such as "1,3-5". Changed: a selection expression is read in
// the one form the Data Miner Recipe (AlreRen.DataMinerRecipe) writes, a variable by number equal to a text or a number
// (v7="A", v7=1); others are not (NotSupportedException). The stand-in's compressed content is its own: the variables and cells as XML, gzip'ed,
// in Base64.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetClass
    {
        public Areas Variables => new AreasClass(variables.Count);

        // True when every cell is missing; SingleCase looks at the first case only.
        public bool get_IsEmpty(bool SingleCase = true)
        {
            int cases = SingleCase ? Math.Min(1, NumberOfCases) : NumberOfCases;
            for (int c = 1; c <= cases; c++)
                for (int v = 1; v <= NumberOfVariables; v++)
                    if (!get_MissingData(c, v))
                        return false;
            return true;
        }

        public _Spreadsheet get_Subset(object Variables, string selectionIncludeExpression = "", string selectionIncludeList = "", string selectionExcludeExpression = "", string selectionExcludeList = "")
        {
            List<int> vars = Numbers(Variables, NumberOfVariables);
            List<int> cases = Numbers(string.IsNullOrEmpty(selectionIncludeList) ? "*" : selectionIncludeList, NumberOfCases);
            if (!string.IsNullOrEmpty(selectionExcludeList))
                cases = cases.Except(Numbers(selectionExcludeList, NumberOfCases)).ToList();
            if (!string.IsNullOrEmpty(selectionIncludeExpression))
                cases = cases.Where(Condition(selectionIncludeExpression)).ToList();
            // The exclude expression is read once, and only when cases are left to test against it.
            if (!string.IsNullOrEmpty(selectionExcludeExpression) && cases.Count > 0)
            {
                Func<int, bool> exclude = Condition(selectionExcludeExpression);
                cases = cases.Where(c => !exclude(c)).ToList();
            }
            var subset = Empty(Name);
            foreach (int v in vars)
                subset.variables.Add(CopyOf(Var(v), cases.Select(c => Var(v).Cells[c - 1])));
            subset.caseNames.AddRange(cases.Select(c => caseNames[c - 1]));
            return subset;
        }

        // vN="text" compares the case's text, vN=number its value; missing data match nothing.
        private Func<int, bool> Condition(string expression)
        {
            Match m = Regex.Match(expression, @"^\s*v(\d+)\s*=\s*(?:""([^""]*)""|([-+0-9.eE]+))\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new NotSupportedException("The stand-in reads no selection expression such as " + expression);
            int v = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            Var(v);
            if (m.Groups[2].Success)
                return c => !get_MissingData(c, v) && get_Text(c, v) == m.Groups[2].Value;
            double number = double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
            return c => !get_MissingData(c, v) && get_Value(c, v) == number;
        }

        // Every case of this spreadsheet joined with every case of Input: this one's variables first.
        public _Spreadsheet MergeVariablesCartesian(object Input = null, object OutputVariables1 = null, object OutputVariables2 = null, string selectionIncludeExpression1 = "", string selectionIncludeList1 = "", string selectionExcludeExpression1 = "", string selectionExcludeList1 = "", string selectionIncludeExpression2 = "", string selectionIncludeList2 = "", string selectionExcludeExpression2 = "", string selectionExcludeList2 = "", bool CopyFormatting1 = false, bool CopyFormatting2 = false, bool CreateSpreadsheet = true)
        {
            var left = (SpreadsheetClass)get_Subset(OutputVariables1 is string s1 && s1 != "" ? OutputVariables1 : "*", selectionIncludeExpression1, selectionIncludeList1, selectionExcludeExpression1, selectionExcludeList1);
            var input = (SpreadsheetClass)Input;
            var right = (SpreadsheetClass)input.get_Subset(OutputVariables2 is string s2 && s2 != "" ? OutputVariables2 : "*", selectionIncludeExpression2, selectionIncludeList2, selectionExcludeExpression2, selectionExcludeList2);
            var merged = Empty(Name);
            int n1 = left.NumberOfCases, n2 = right.NumberOfCases;
            foreach (Variable v in left.variables)
                merged.variables.Add(CopyOf(v, Enumerable.Range(0, n1 * n2).Select(i => v.Cells[i / n2])));
            foreach (Variable v in right.variables)
                merged.variables.Add(CopyOf(v, Enumerable.Range(0, n1 * n2).Select(i => v.Cells[i % n2])));
            merged.caseNames.AddRange(Enumerable.Range(0, n1 * n2).Select(i => left.caseNames[i / n2]));
            return merged;
        }

        public object get_ContentData(FileFormat FileFormat)
        {
            if (FileFormat != FileFormat.scSTACompressedBase64)
                throw new NotSupportedException("The stand-in gives its content as scSTACompressedBase64 only");
            var xml = new XElement("Spreadsheet",
                new XElement("Cases", caseNames.Select(n => new XElement("Case", n ?? ""))),
                variables.Select(v => new XElement("Variable",
                    new XAttribute("Name", v.Name ?? ""), new XAttribute("LongName", v.LongName ?? ""), new XAttribute("Type", (int)v.Type),
                    new XAttribute("Length", v.Length), new XAttribute("Format", v.Format ?? ""), new XAttribute("MissingData", v.MissingData.ToString("R", CultureInfo.InvariantCulture)),
                    v.Cells.Select(c => c == null ? new XElement("Cell") : new XElement("Cell", new XAttribute("Value", c is double d ? d.ToString("R", CultureInfo.InvariantCulture) : (string)c))))));
            var buffer = new MemoryStream();
            using (var zip = new GZipStream(buffer, CompressionMode.Compress))
                xml.Save(zip);
            return Convert.ToBase64String(buffer.ToArray());
        }

        // Replaces the variables and cases with those of the content; the name stays.
        public void ImportData(FileFormat FileFormat, object Data)
        {
            if (FileFormat != FileFormat.scSTACompressedBase64)
                throw new NotSupportedException("The stand-in reads scSTACompressedBase64 content only");
            XElement xml;
            using (var zip = new GZipStream(new MemoryStream(Convert.FromBase64String((string)Data)), CompressionMode.Decompress))
                xml = XElement.Load(zip);
            if (xml.Name != "Spreadsheet")
                throw new FormatException("Not a spreadsheet's content");
            var read = new List<Variable>();
            foreach (XElement e in xml.Elements("Variable"))
            {
                var v = new Variable
                {
                    Name = (string)e.Attribute("Name"), LongName = (string)e.Attribute("LongName"), Type = (VariableType)(int)e.Attribute("Type"),
                    Length = (int)e.Attribute("Length"), Format = (string)e.Attribute("Format"),
                    MissingData = double.Parse((string)e.Attribute("MissingData"), CultureInfo.InvariantCulture)
                };
                foreach (XElement cell in e.Elements("Cell"))
                {
                    string value = (string)cell.Attribute("Value");
                    v.Cells.Add(v.Type == VariableType.scText ? value : (object)(value == null ? v.MissingData : double.Parse(value, CultureInfo.InvariantCulture)));
                }
                read.Add(v);
            }
            variables.Clear();
            variables.AddRange(read);
            caseNames.Clear();
            caseNames.AddRange(xml.Element("Cases").Elements("Case").Select(c => c.Value));
        }

        // The entire range's value goes into every cell; Clear gives null, which makes them missing.
        private void SetEveryCell(object value)
        {
            for (int c = 1; c <= NumberOfCases; c++)
                for (int v = 1; v <= NumberOfVariables; v++)
                    set_Value(c, v, value);
        }

        private SpreadsheetClass Empty(string name)
        {
            var sheet = new SpreadsheetClass(application, name);
            sheet.variables.Clear();
            sheet.caseNames.Clear();
            return sheet;
        }

        private static Variable CopyOf(Variable v, IEnumerable<object> cells) => new Variable
        {
            Name = v.Name, LongName = v.LongName, Type = v.Type, Length = v.Length, Format = v.Format, MissingData = v.MissingData, Cells = cells.ToList()
        };

        // "*", a number, or numbers and ranges separated by commas or spaces ("1,3-5"), checked against count.
        private static List<int> Numbers(object list, int count)
        {
            if (list is int single)
                return new List<int> { single };
            if (list is int[] many)
                return many.ToList();
            string text = Convert.ToString(list, CultureInfo.InvariantCulture).Trim();
            if (text == "*" || text == "")
                return Enumerable.Range(1, count).ToList();
            var numbers = new List<int>();
            foreach (string part in text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = part.Split('-');
                int from = int.Parse(ends[0], CultureInfo.InvariantCulture), to = ends.Length > 1 ? int.Parse(ends[1], CultureInfo.InvariantCulture) : from;
                if (from < 1 || to > count || from > to)
                    throw new ArgumentOutOfRangeException(nameof(list), part, "Not within 1 to " + count);
                numbers.AddRange(Enumerable.Range(from, to - from + 1));
            }
            return numbers;
        }
    }

    /// <summary>The variables (or cases) of a spreadsheet as the host counts them.</summary>
    public class AreasClass : Areas
    {
        public AreasClass(int count)
        {
            Count = count;
        }

        public int Count { get; }

        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).GetEnumerator();
    }
}
