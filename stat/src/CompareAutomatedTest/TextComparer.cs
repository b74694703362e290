// Compares the text of two reports or two macros line by line (for ResultsComparer) and lists
// the lines that differ.
using System;
using System.IO;
using STATISTICA;

namespace CompareAutomatedTest
{
    class TextComparer : DocComparerBase
    {
        private readonly string BaselineText;
        private readonly string CurrentText;
        private readonly CompareResults Difference;

        public TextComparer(CompareHelper Helper, Report BaselineReport, Report CurrentReport)
            : base(Helper)
        {
            BaselineText = BaselineReport.SelectionText;
            CurrentText = CurrentReport.SelectionText;
            Difference = CompareResults.reportDifferences;
        }

        public TextComparer(CompareHelper Helper, Macro BaselineMacro, Macro CurrentMacro)
            : base(Helper)
        {
            BaselineText = BaselineMacro.Code;
            CurrentText = CurrentMacro.Code;
            Difference = CompareResults.macroDifferences;
        }

        public Boolean Compare()
        {
            string[] baseline = Lines(BaselineText), current = Lines(CurrentText);
            for (int i = 0; i < Math.Max(baseline.Length, current.Length); i++)
            {
                string b = i < baseline.Length ? baseline[i] : null, c = i < current.Length ? current[i] : null;
                if (b != c)
                {
                    SetResults(Difference);
                    ErrorReport(String.Format("Line {0}: baseline \"{1}\", current \"{2}\"", i + 1, b, c));
                }
            }
            return true;
        }

        private static string[] Lines(string text)
        {
            return (text ?? "").Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
        }
    }
}
