/*
 * COM-visible settings for importing delimited text. Every option is typed as string, including
 * counts and yes/no switches, so any conversion happens wherever the values are read, and the
 * interface accepts any text. Value members are paired by name with Flag members, and each is
 * stored independently.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a4e6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IImportDataSpecifications
    {
        string FilePath { get; set; }
        string Mode { get; set; }
        string MatchVar { get; set; }
        string VarDelimiterTab { get; set; }
        string VarDelimiterComma { get; set; }
        string VarDelimiterSemicolon { get; set; }
        string VarDelimiterSpace { get; set; }
        string VarDelimiterOther { get; set; }
        string VarDelimiterEsc { get; set; }
        string IgnoreConsecutiveDelimiters { get; set; }
        string MatchCase { get; set; }
        string CaseDelimiterOther { get; set; }
        string CaseDelimiterCR { get; set; }
        string CaseDelimiterLF { get; set; }
        string CaseDelimiterEsc { get; set; }
        /// <summary>
        /// NumCasesToSkip and MaxCasesToImport hold numbers as text, so "25" arrives as a string
        /// and non-numeric input passes through unchanged.
        /// </summary>
        string NumCasesToSkip { get; set; }
        string MaxCasesToImport { get; set; }
        string DecimalSep { get; set; }
        string VarNamesFromFirstRow { get; set; }
        string BegText { get; set; }
        string EndText { get; set; }
        string OpenQuoteEscape { get; set; }
        string CloseQuoteEscape { get; set; }
        string MissingDataText { get; set; }
        string SkipBlankLines { get; set; }
        string FormatString { get; set; }
        string Omit { get; set; }
        string VarName { get; set; }
        string VarType { get; set; }
        string MDCode { get; set; }
        string StripNonDigits { get; set; }
        string VarNum { get; set; }
        string VarFormat { get; set; }
        string VarLen { get; set; }
        /// <summary>
        /// VarWidth appears here but not in the Hdfs import settings, so code shared between the
        /// two cannot rely on it.
        /// </summary>
        string VarWidth { get; set; }
        /// <summary>
        /// The Flag members follow. Each is its own string, so a flag and its value can be set in
        /// either order and can disagree.
        /// </summary>
        string NumCasesToSkipFlag { get; set; }
        string MaxCasesToImportFlag { get; set; }
        string VarNamesFromFirstRowFlag { get; set; }
        string DecimalSepFlag { get; set; }
        string MissingDataTextFlag { get; set; }
        string SkipBlankLinesFlag { get; set; }
        string BegTextFlag { get; set; }
        string EndTextFlag { get; set; }
        string CaseDelimEscFlag { get; set; }
        string VarDelimEscFlag { get; set; }
        string OpenQuoteEscapeFlag { get; set; }
        string CloseQuoteEscapeFlag { get; set; }
        string TextEncoding { get; set; }
    }
}
