/*
 * COM-visible import settings for an Hdfs source. Every import option, including counts and yes/no
 * switches, is typed as string. Any parsing and validation therefore falls to whoever reads the
 * values, and the interface accepts any text. The members match the delimited text import
 * settings, except that VarWidth is absent and ServerID and ResourcePath are added.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a501-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IHdfsImportDataSpecifications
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
        /// <summary>
        /// Even yes/no options such as IgnoreConsecutiveDelimiters are strings, so no boolean type
        /// checks what is stored.
        /// </summary>
        string IgnoreConsecutiveDelimiters { get; set; }
        string MatchCase { get; set; }
        string CaseDelimiterOther { get; set; }
        string CaseDelimiterCR { get; set; }
        string CaseDelimiterLF { get; set; }
        string CaseDelimiterEsc { get; set; }
        /// <summary>
        /// Counts such as NumCasesToSkip and MaxCasesToImport are strings, so a value like "10"
        /// must be converted before use, and non-numeric text is not rejected at this level.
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
        /// Each Flag member is a separate string from its matching value, so the two are stored
        /// independently and can disagree.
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

        /// <summary>
        /// ServerID is the only int member. It and ResourcePath are set separately from FilePath.
        /// </summary>
        int ServerID { get; set; }
        string ResourcePath { get; set; }
    }
}
