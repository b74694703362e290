/*
 * COM-visible settings for importing fixed-layout text, all typed as string. They share many names
 * with the delimited import settings, but have no variable-delimiter members and add
 * CaseDelimiterFixed.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a3ca-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IImportFixedDataSpecifications
    {
        string FilePath { get; set; }
        string Mode { get; set; }
        string MatchCase { get; set; }
        string CaseDelimiterOther { get; set; }
        string CaseDelimiterCR { get; set; }
        string CaseDelimiterLF { get; set; }
        string CaseDelimiterFixed { get; set; }
        string VarNamesFromFirstRow { get; set; }
        /// <summary>
        /// Counts are text, so a value such as "100" must be converted by the reader.
        /// </summary>
        string NumCasesToSkip { get; set; }
        string MaxCasesToImport { get; set; }
        string MissingDataText { get; set; }
        string DecimalSep { get; set; }
        string CaseDelimiterEsc { get; set; }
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
        string NumCasesToSkipFlag { get; set; }
        string MaxCasesToImportFlag { get; set; }
        string MissingDataTextFlag { get; set; }
        string DecimalSepFlag { get; set; }
        /// <summary>
        /// This member is named CaseDelimiterEscFlag, while the delimited import settings use
        /// CaseDelimEscFlag, so code that spans both cannot share the member name.
        /// </summary>
        string CaseDelimiterEscFlag { get; set; }
    }
}
