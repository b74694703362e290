// The outcome of a comparison, a set of flags that the comparers OR
// together; the value becomes stat.exe's exit code, so 0 (Ok) means no differences. Where exit codes
// keep only their low 8 bits, the graph flags and abortedComparison are lost from it.
using System;

namespace CompareAutomatedTest
{
    [Flags]
    public enum CompareResults
    {
        none = 0,
        Ok = 0,
        emptyResults = 1,
        noResults = 2,
        moreResultsItems = 4,
        lessResultsItems = 8,
        differentNames = 16,
        spreadsheetDifferences = 32,
        reportDifferences = 64,
        macroDifferences = 128,
        graphDifferences = 256,
        graphRenderDifferences = 512,
        // the exit code of a spreadsheet comparison that threw
        abortedComparison = 2048
    }
}
