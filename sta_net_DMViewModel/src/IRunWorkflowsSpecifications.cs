/*
 * Declares the COM-visible settings contract for running a workflow. It holds the server, model,
 * cluster and sink choices, the run option, expiry, handling of invalid results, polling, and a
 * set of text-import options with matching flag strings. All members are get/set properties, so
 * the contract imposes no call order.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a386-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IRunWorkflowsSpecifications
    {
        #region Properties

        string SelectedServerName { get; set; }
        string SelectedModelName { get; set; }
        string SelectedClusterName { get; set; }
        string SelectedSinkPath { get; set; }
        /// <summary>
        /// SelectedRunOption and DealWithInvalidResults use types nested in the
        /// RunWorkflowsSpecifications class, so this interface depends on that class.
        /// </summary>
        RunWorkflowsSpecifications.RunModelOption SelectedRunOption { get; set; }
        bool RunNewSynchronousJobOnReconnection { get; set; }
        bool CheckExpiryPeriod { get; set; }
        /// <summary>
        /// The expiry period is four separate ints. For example, 1 day 2 hours 30 seconds is held
        /// as ExpireDays 1, ExpireHours 2, ExpireMinutes 0 and ExpireSeconds 30, and nothing here
        /// bounds each part.
        /// </summary>
        int ExpireDays { get; set; }
        int ExpireHours { get; set; }
        int ExpireMinutes { get; set; }
        int ExpireSeconds { get; set; }
        RunWorkflowsSpecifications.DealWithExistingInvalidResults DealWithInvalidResults { get; set; }
        bool WarnaboutSinkDeletion { get; set; }
        bool RunAsStatisticaServerTask { get; set; }
        /// <summary>
        /// PollingTime is a plain int, and the contract fixes neither its unit nor its range.
        /// </summary>
        int PollingTime { get; set; }
        bool SummaryofModelExecution { get; set; }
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
        /// The import options are all typed string, even ones such as IgnoreConsecutiveDelimiters
        /// or MatchCase that read like switches, so callers pass and read text, not bool.
        /// </summary>
        string IgnoreConsecutiveDelimiters { get; set; }
        string MatchCase { get; set; }
        string CaseDelimiterOther { get; set; }
        string CaseDelimiterCR { get; set; }
        string CaseDelimiterLF { get; set; }
        string CaseDelimiterEsc { get; set; }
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

        /// <summary>
        /// FormatString through VarLen are also strings, including VarNum and VarLen, so any
        /// numeric meaning is parsed by the implementation.
        /// </summary>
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
        /// Each Flag property is a string paired by name with an option above, for example
        /// NumCasesToSkipFlag with NumCasesToSkip. That pairing exists only in the names.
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
        #endregion
    }
}
