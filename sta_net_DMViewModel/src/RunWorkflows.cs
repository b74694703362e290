/*
 * Holds the settings and the view model for a workflow node whose options are text-import
 * parameters, all kept as strings on SBDANodeOutputSettings.Specifications. RunWorkflowsSpecs is a
 * pass-through layer: each property reads and writes one member of those settings, wraps the value
 * in literal double quotes while the xmlrecordMacro serialization flag is set, and has a matching
 * ShouldSerialize method that XML serialization consults to leave out null members. RunWorkflows
 * owns one RunWorkflowsSpecs through its Specifications property and copies its own
 * XMLSerializationFlag onto it before every save, so the quoting follows the view model's mode.
 * Copies and node defaults are rebuilt by round-tripping through XML. Default fragments and macros
 * are produced only after UpdateData has been called on the settings with the active text-import
 * handle.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using COLLECTIONLib;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;

    /// <summary>
    /// Description for RunWorkflowsSpecs
    /// </summary>
    [Guid("c9e2a388-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RunWorkflowsSpecs : RunWorkflowsSpecifications, IRunWorkflowsSpecifications, IImportDataSpecifications
    {
        #region properties
        /// <summary>
        /// FilePath is the only property here whose setter checks its value, and the only one that
        /// is never written to XML in macro mode.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.FilePath) : SBDANodeOutputSettings.Specifications.FilePath;
            }
            set
            {
                // The value is stored first and then read back, so the existence check tests
                // exactly what the settings kept.
                SBDANodeOutputSettings.Specifications.FilePath = value;

                // File.Exists returns false for null, empty, malformed or missing paths and for
                // directories, so each of these leaves "" stored. The same check runs when a saved
                // path is deserialized, so a path to a file that is absent on this machine loads
                // as "".
                if (!System.IO.File.Exists(SBDANodeOutputSettings.Specifications.FilePath))
                    SBDANodeOutputSettings.Specifications.FilePath = "";
            }
        }

        /// <summary>
        /// Never written in macro mode; otherwise left out only when null. The "" stored by the
        /// setter for a missing file is not null and is still written.
        /// </summary>
        public virtual Boolean ShouldSerializeFilePath() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && SBDANodeOutputSettings.Specifications.FilePath != null; }

        /// <summary>
        /// Mode and the properties after it share one pattern: forward to the member of the same
        /// name, quote in macro mode, store the setter's value unchanged, and omit from XML only
        /// when the member is null.
        /// </summary>
        public string Mode
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.Mode) : SBDANodeOutputSettings.Specifications.Mode;
            }
            // No quote stripping happens here, so a quoted getter result that is assigned back
            // keeps its quotes in the stored value.
            set { SBDANodeOutputSettings.Specifications.Mode = value; }
        }

        /// <summary>
        /// Tests the underlying member rather than the getter. In macro mode the getter turns null
        /// into two quote characters, so a test on the getter would make the member always be
        /// written.
        /// </summary>
        public virtual Boolean ShouldSerializeMode() { return SBDANodeOutputSettings.Specifications.Mode != null; }

        /// <summary>
        /// Unlike FilePath, this and the remaining properties are still written in macro mode, in
        /// their quoted form.
        /// </summary>
        public string MatchVar
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MatchVar) : SBDANodeOutputSettings.Specifications.MatchVar;
            }
            set { SBDANodeOutputSettings.Specifications.MatchVar = value; }
        }

        public virtual Boolean ShouldSerializeMatchVar() { return SBDANodeOutputSettings.Specifications.MatchVar != null; }

        /// <summary>
        /// The tab, comma, semicolon, space, other and escape delimiter settings are separate
        /// string members. Nothing here keeps them consistent with one another or with
        /// VarDelimEscFlag.
        /// </summary>
        public string VarDelimiterTab
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterTab) : SBDANodeOutputSettings.Specifications.VarDelimiterTab;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterTab = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterTab() { return SBDANodeOutputSettings.Specifications.VarDelimiterTab != null; }

        public string VarDelimiterComma
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterComma) : SBDANodeOutputSettings.Specifications.VarDelimiterComma;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterComma = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterComma() { return SBDANodeOutputSettings.Specifications.VarDelimiterComma != null; }

        public string VarDelimiterSemicolon
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterSemicolon) : SBDANodeOutputSettings.Specifications.VarDelimiterSemicolon;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterSemicolon = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterSemicolon() { return SBDANodeOutputSettings.Specifications.VarDelimiterSemicolon != null; }

        public string VarDelimiterSpace
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterSpace) : SBDANodeOutputSettings.Specifications.VarDelimiterSpace;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterSpace = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterSpace() { return SBDANodeOutputSettings.Specifications.VarDelimiterSpace != null; }

        public string VarDelimiterOther
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterOther) : SBDANodeOutputSettings.Specifications.VarDelimiterOther;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterOther = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterOther() { return SBDANodeOutputSettings.Specifications.VarDelimiterOther != null; }

        /// <summary>
        /// As with the other delimiter members, any string is accepted, including one longer than a
        /// single character.
        /// </summary>
        public string VarDelimiterEsc
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimiterEsc) : SBDANodeOutputSettings.Specifications.VarDelimiterEsc;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimiterEsc = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimiterEsc() { return SBDANodeOutputSettings.Specifications.VarDelimiterEsc != null; }

        /// <summary>
        /// The setter stores whatever string it gets; no boolean parsing or validation happens
        /// here.
        /// </summary>
        public string IgnoreConsecutiveDelimiters
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.IgnoreConsecutiveDelimiters) : SBDANodeOutputSettings.Specifications.IgnoreConsecutiveDelimiters;
            }
            set { SBDANodeOutputSettings.Specifications.IgnoreConsecutiveDelimiters = value; }
        }

        public virtual Boolean ShouldSerializeIgnoreConsecutiveDelimiters() { return SBDANodeOutputSettings.Specifications.IgnoreConsecutiveDelimiters != null; }

        public string MatchCase
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MatchCase) : SBDANodeOutputSettings.Specifications.MatchCase;
            }
            set { SBDANodeOutputSettings.Specifications.MatchCase = value; }
        }

        public virtual Boolean ShouldSerializeMatchCase() { return SBDANodeOutputSettings.Specifications.MatchCase != null; }

        /// <summary>
        /// The case delimiter members are independent of the variable delimiter members above. Both
        /// sets are forwarded without cross-checks.
        /// </summary>
        public string CaseDelimiterCR
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CaseDelimiterCR) : SBDANodeOutputSettings.Specifications.CaseDelimiterCR;
            }
            set { SBDANodeOutputSettings.Specifications.CaseDelimiterCR = value; }
        }

        public virtual Boolean ShouldSerializeCaseDelimiterCR() { return SBDANodeOutputSettings.Specifications.CaseDelimiterCR != null; }

        public string CaseDelimiterLF
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CaseDelimiterLF) : SBDANodeOutputSettings.Specifications.CaseDelimiterLF;
            }
            set { SBDANodeOutputSettings.Specifications.CaseDelimiterLF = value; }
        }

        public virtual Boolean ShouldSerializeCaseDelimiterLF() { return SBDANodeOutputSettings.Specifications.CaseDelimiterLF != null; }

        public string CaseDelimiterOther
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CaseDelimiterOther) : SBDANodeOutputSettings.Specifications.CaseDelimiterOther;
            }
            set { SBDANodeOutputSettings.Specifications.CaseDelimiterOther = value; }
        }

        public virtual Boolean ShouldSerializeCaseDelimiterOther() { return SBDANodeOutputSettings.Specifications.CaseDelimiterOther != null; }

        public string CaseDelimiterEsc
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CaseDelimiterEsc) : SBDANodeOutputSettings.Specifications.CaseDelimiterEsc;
            }
            set { SBDANodeOutputSettings.Specifications.CaseDelimiterEsc = value; }
        }

        public virtual Boolean ShouldSerializeCaseDelimiterEsc() { return SBDANodeOutputSettings.Specifications.CaseDelimiterEsc != null; }

        /// <summary>
        /// Counts are kept as text. For example, "10" is returned as "10" with quotes added in
        /// macro mode. No numeric parsing or range check happens in this class.
        /// </summary>
        public string NumCasesToSkip
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.NumCasesToSkip) : SBDANodeOutputSettings.Specifications.NumCasesToSkip;
            }
            set { SBDANodeOutputSettings.Specifications.NumCasesToSkip = value; }
        }

        public virtual Boolean ShouldSerializeNumCasesToSkip() { return SBDANodeOutputSettings.Specifications.NumCasesToSkip != null; }

        /// <summary>
        /// Any string is stored, including a negative or non-numeric one. Interpreting it is left
        /// to whatever reads the settings.
        /// </summary>
        public string MaxCasesToImport
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MaxCasesToImport) : SBDANodeOutputSettings.Specifications.MaxCasesToImport;
            }
            set { SBDANodeOutputSettings.Specifications.MaxCasesToImport = value; }
        }

        public virtual Boolean ShouldSerializeMaxCasesToImport() { return SBDANodeOutputSettings.Specifications.MaxCasesToImport != null; }

        /// <summary>
        /// The separator is forwarded as text, for example "," or ".", with no check that it is a
        /// single character.
        /// </summary>
        public string DecimalSep
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.DecimalSep) : SBDANodeOutputSettings.Specifications.DecimalSep;
            }
            set { SBDANodeOutputSettings.Specifications.DecimalSep = value; }
        }

        public virtual Boolean ShouldSerializeDecimalSep() { return SBDANodeOutputSettings.Specifications.DecimalSep != null; }

        public string VarNamesFromFirstRow
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarNamesFromFirstRow) : SBDANodeOutputSettings.Specifications.VarNamesFromFirstRow;
            }
            set { SBDANodeOutputSettings.Specifications.VarNamesFromFirstRow = value; }
        }

        public virtual Boolean ShouldSerializeVarNamesFromFirstRow() { return SBDANodeOutputSettings.Specifications.VarNamesFromFirstRow != null; }

        /// <summary>
        /// BegText and EndText are independent members. Nothing here checks that one comes before
        /// the other.
        /// </summary>
        public string BegText
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.BegText) : SBDANodeOutputSettings.Specifications.BegText;
            }
            set { SBDANodeOutputSettings.Specifications.BegText = value; }
        }

        public virtual Boolean ShouldSerializeBegText() { return SBDANodeOutputSettings.Specifications.BegText != null; }

        public string EndText
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.EndText) : SBDANodeOutputSettings.Specifications.EndText;
            }
            set { SBDANodeOutputSettings.Specifications.EndText = value; }
        }

        public virtual Boolean ShouldSerializeEndText() { return SBDANodeOutputSettings.Specifications.EndText != null; }

        public string OpenQuoteEscape
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.OpenQuoteEscape) : SBDANodeOutputSettings.Specifications.OpenQuoteEscape;
            }
            set { SBDANodeOutputSettings.Specifications.OpenQuoteEscape = value; }
        }

        public virtual Boolean ShouldSerializeOpenQuoteEscape() { return SBDANodeOutputSettings.Specifications.OpenQuoteEscape != null; }

        public string CloseQuoteEscape
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CloseQuoteEscape) : SBDANodeOutputSettings.Specifications.CloseQuoteEscape;
            }
            set { SBDANodeOutputSettings.Specifications.CloseQuoteEscape = value; }
        }

        public virtual Boolean ShouldSerializeCloseQuoteEscape() { return SBDANodeOutputSettings.Specifications.CloseQuoteEscape != null; }

        /// <summary>
        /// An empty string is not null, so an empty missing-data text is still written to XML.
        /// </summary>
        public string MissingDataText
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MissingDataText) : SBDANodeOutputSettings.Specifications.MissingDataText;
            }
            set { SBDANodeOutputSettings.Specifications.MissingDataText = value; }
        }

        public virtual Boolean ShouldSerializeMissingDataText() { return SBDANodeOutputSettings.Specifications.MissingDataText != null; }

        public string SkipBlankLines
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.SkipBlankLines) : SBDANodeOutputSettings.Specifications.SkipBlankLines;
            }
            set { SBDANodeOutputSettings.Specifications.SkipBlankLines = value; }
        }

        public virtual Boolean ShouldSerializeSkipBlankLines() { return SBDANodeOutputSettings.Specifications.SkipBlankLines != null; }

        public string FormatString
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.FormatString) : SBDANodeOutputSettings.Specifications.FormatString;
            }
            set { SBDANodeOutputSettings.Specifications.FormatString = value; }
        }

        public virtual Boolean ShouldSerializeFormatString() { return SBDANodeOutputSettings.Specifications.FormatString != null; }

        public string Omit
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.Omit) : SBDANodeOutputSettings.Specifications.Omit;
            }
            set { SBDANodeOutputSettings.Specifications.Omit = value; }
        }

        public virtual Boolean ShouldSerializeOmit() { return SBDANodeOutputSettings.Specifications.Omit != null; }

        /// <summary>
        /// VarName, VarType, VarNum, VarFormat, VarLen and VarWidth are single strings on the
        /// settings object. This class adds no list or indexing over them.
        /// </summary>
        public string VarName
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarName) : SBDANodeOutputSettings.Specifications.VarName;
            }
            set { SBDANodeOutputSettings.Specifications.VarName = value; }
        }

        public virtual Boolean ShouldSerializeVarName() { return SBDANodeOutputSettings.Specifications.VarName != null; }

        public string VarType
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarType) : SBDANodeOutputSettings.Specifications.VarType;
            }
            set { SBDANodeOutputSettings.Specifications.VarType = value; }
        }

        public virtual Boolean ShouldSerializeVarType() { return SBDANodeOutputSettings.Specifications.VarType != null; }

        public string MDCode
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MDCode) : SBDANodeOutputSettings.Specifications.MDCode;
            }
            set { SBDANodeOutputSettings.Specifications.MDCode = value; }
        }

        public virtual Boolean ShouldSerializeMDCode() { return SBDANodeOutputSettings.Specifications.MDCode != null; }

        public string StripNonDigits
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.StripNonDigits) : SBDANodeOutputSettings.Specifications.StripNonDigits;
            }
            set { SBDANodeOutputSettings.Specifications.StripNonDigits = value; }
        }

        public virtual Boolean ShouldSerializeStripNonDigits() { return SBDANodeOutputSettings.Specifications.StripNonDigits != null; }

        public string VarNum
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarNum) : SBDANodeOutputSettings.Specifications.VarNum;
            }
            set { SBDANodeOutputSettings.Specifications.VarNum = value; }
        }

        public virtual Boolean ShouldSerializeVarNum() { return SBDANodeOutputSettings.Specifications.VarNum != null; }

        public string VarFormat
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarFormat) : SBDANodeOutputSettings.Specifications.VarFormat;
            }
            set { SBDANodeOutputSettings.Specifications.VarFormat = value; }
        }

        public virtual Boolean ShouldSerializeVarFormat() { return SBDANodeOutputSettings.Specifications.VarFormat != null; }

        public string VarLen
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarLen) : SBDANodeOutputSettings.Specifications.VarLen;
            }
            set { SBDANodeOutputSettings.Specifications.VarLen = value; }
        }

        public virtual Boolean ShouldSerializeVarLen() { return SBDANodeOutputSettings.Specifications.VarLen != null; }

        public string VarWidth
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarWidth) : SBDANodeOutputSettings.Specifications.VarWidth;
            }
            set { SBDANodeOutputSettings.Specifications.VarWidth = value; }
        }

        public virtual Boolean ShouldSerializeVarWidth() { return SBDANodeOutputSettings.Specifications.VarWidth != null; }

        /// <summary>
        /// Each *Flag property is a separate settings member beside its counterpart without the
        /// suffix. It is forwarded with the same quoting and null rule, and is neither derived from
        /// nor checked against that counterpart.
        /// </summary>
        public string NumCasesToSkipFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.NumCasesToSkipFlag) : SBDANodeOutputSettings.Specifications.NumCasesToSkipFlag;
            }
            set { SBDANodeOutputSettings.Specifications.NumCasesToSkipFlag = value; }
        }

        public virtual Boolean ShouldSerializeNumCasesToSkipFlag() { return SBDANodeOutputSettings.Specifications.NumCasesToSkipFlag != null; }

        public string MaxCasesToImportFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MaxCasesToImportFlag) : SBDANodeOutputSettings.Specifications.MaxCasesToImportFlag;
            }
            set { SBDANodeOutputSettings.Specifications.MaxCasesToImportFlag = value; }
        }

        public virtual Boolean ShouldSerializeMaxCasesToImportFlag() { return SBDANodeOutputSettings.Specifications.MaxCasesToImportFlag != null; }

        public string VarNamesFromFirstRowFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarNamesFromFirstRowFlag) : SBDANodeOutputSettings.Specifications.VarNamesFromFirstRowFlag;
            }
            set { SBDANodeOutputSettings.Specifications.VarNamesFromFirstRowFlag = value; }
        }

        public virtual Boolean ShouldSerializeVarNamesFromFirstRowFlag() { return SBDANodeOutputSettings.Specifications.VarNamesFromFirstRowFlag != null; }

        public string DecimalSepFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.DecimalSepFlag) : SBDANodeOutputSettings.Specifications.DecimalSepFlag;
            }
            set { SBDANodeOutputSettings.Specifications.DecimalSepFlag = value; }
        }

        public virtual Boolean ShouldSerializeDecimalSepFlag() { return SBDANodeOutputSettings.Specifications.DecimalSepFlag != null; }

        public string MissingDataTextFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.MissingDataTextFlag) : SBDANodeOutputSettings.Specifications.MissingDataTextFlag;
            }
            set { SBDANodeOutputSettings.Specifications.MissingDataTextFlag = value; }
        }

        public virtual Boolean ShouldSerializeMissingDataTextFlag() { return SBDANodeOutputSettings.Specifications.MissingDataTextFlag != null; }

        public string SkipBlankLinesFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.SkipBlankLinesFlag) : SBDANodeOutputSettings.Specifications.SkipBlankLinesFlag;
            }
            set { SBDANodeOutputSettings.Specifications.SkipBlankLinesFlag = value; }
        }
        public virtual Boolean ShouldSerializeSkipBlankLinesFlag() { return SBDANodeOutputSettings.Specifications.SkipBlankLinesFlag != null; }

        public string BegTextFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.BegTextFlag) : SBDANodeOutputSettings.Specifications.BegTextFlag;
            }
            set { SBDANodeOutputSettings.Specifications.BegTextFlag = value; }
        }

        public virtual Boolean ShouldSerializeBegTextFlag() { return SBDANodeOutputSettings.Specifications.BegTextFlag != null; }

        public string EndTextFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.EndTextFlag) : SBDANodeOutputSettings.Specifications.EndTextFlag;
            }
            set { SBDANodeOutputSettings.Specifications.EndTextFlag = value; }
        }

        public virtual Boolean ShouldSerializeEndTextFlag() { return SBDANodeOutputSettings.Specifications.EndTextFlag != null; }

        /// <summary>
        /// The member name is shortened to CaseDelimEsc rather than CaseDelimiterEsc. XML element
        /// names follow these property names.
        /// </summary>
        public string CaseDelimEscFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CaseDelimEscFlag) : SBDANodeOutputSettings.Specifications.CaseDelimEscFlag;
            }
            set { SBDANodeOutputSettings.Specifications.CaseDelimEscFlag = value; }
        }

        public virtual Boolean ShouldSerializeCaseDelimEscFlag() { return SBDANodeOutputSettings.Specifications.CaseDelimEscFlag != null; }

        public string VarDelimEscFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.VarDelimEscFlag) : SBDANodeOutputSettings.Specifications.VarDelimEscFlag;
            }
            set { SBDANodeOutputSettings.Specifications.VarDelimEscFlag = value; }
        }

        public virtual Boolean ShouldSerializeVarDelimEscFlag() { return SBDANodeOutputSettings.Specifications.VarDelimEscFlag != null; }

        public string OpenQuoteEscapeFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.OpenQuoteEscapeFlag) : SBDANodeOutputSettings.Specifications.OpenQuoteEscapeFlag;
            }
            set { SBDANodeOutputSettings.Specifications.OpenQuoteEscapeFlag = value; }
        }

        public virtual Boolean ShouldSerializeOpenQuoteEscapeFlag() { return SBDANodeOutputSettings.Specifications.OpenQuoteEscapeFlag != null; }

        public string CloseQuoteEscapeFlag
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.CloseQuoteEscapeFlag) : SBDANodeOutputSettings.Specifications.CloseQuoteEscapeFlag;
            }
            set { SBDANodeOutputSettings.Specifications.CloseQuoteEscapeFlag = value; }
        }

        public virtual Boolean ShouldSerializeCloseQuoteEscapeFlag() { return SBDANodeOutputSettings.Specifications.CloseQuoteEscapeFlag != null; }

        /// <summary>
        /// The encoding name is stored as text. It is not resolved to an encoding or validated
        /// here.
        /// </summary>
        public string TextEncoding
        {
            get
            {
                return this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ?
                         string.Format("\"{0}\"", SBDANodeOutputSettings.Specifications.TextEncoding) : SBDANodeOutputSettings.Specifications.TextEncoding;
            }
            set { SBDANodeOutputSettings.Specifications.TextEncoding = value; }
        }

        public virtual Boolean ShouldSerializeTextEncoding() { return SBDANodeOutputSettings.Specifications.TextEncoding != null; }
        #endregion
    }

    /// <summary>
    /// Description for RunWorkflows.
    /// </summary>
    [Guid("c9e2a385-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RunWorkflows : ViewModelMainBase, IRunWorkflows
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        public RunWorkflows()
        {
            // Creates an empty settings object and leaves commands unwired. Of these constructors,
            // only the one taking IModel calls WireCommands.
            Specifications = new RunWorkflowsSpecs();
        }

        /// <summary>
        /// Constructor that using the passed parameter for specifications..
        /// </summary>
        /// <param name="specifications">The paramater is used to initialize the whole set of specifications.</param>
        public RunWorkflows(RunWorkflowsSpecs specifications)
        {
            // Keeps the passed instance by reference, so changes made through this view model show
            // up in the caller's object. A null argument leaves Specifications null.
            // SaveXMLViewModel allows that, but WireCommands, SaveDefaultForNode and CreateMacro
            // would throw.
            Specifications = specifications;
        }

        /// <summary>
        /// Constructor that initializes the View Model with the model base on the model passed in the constructor.
        /// </summary>
        /// <param name="model">Defines the model to be used for specifications.</param>
        public RunWorkflows(IModel model)
            : this()
        {
            // Specifications must be set before WireCommands runs, because WireCommands passes
            // this view model to Specifications.WireCommands.
            Specifications = new RunWorkflowsSpecs();
            WireCommands(model);
        }

        /// <summary>
        /// Customize the copying if specific behavior is required
        /// </summary>
        /// <returns></returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is rebuilt from XML text rather than by copying fields. Anything not
            // written is not carried over: XmlIgnore members and null members skipped by
            // ShouldSerialize. FilePath runs its existence check again while the copy is read.
            string result = SaveXML();

            RunWorkflows test = Serialization.DeserializeObject<RunWorkflows>(result);
            // The deserialized instance is returned as the copy. It holds its own Specifications
            // object, built from the XML.
            var copy = Serialization.DeserializeObject<RunWorkflows>(result);

            return copy;
        }


        /// <summary>
        /// Customizes the saving if specific behavior is required by the viewmodel
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            // The flag is pushed down on every save because the spec getters and
            // ShouldSerializeFilePath read it from the spec object, not from the view model.
            // Without this step, spec values would be quoted or unquoted according to whatever
            // flag the spec object last held. The null check allows for Specifications being
            // cleared through its public setter.
            if (Specifications != null)
            {
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            // Serializes the whole view model: Specifications with its quoted or raw values, and
            // ModuleType unless ShouldSerializeModuleType returns false.
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Takes over the specifications of the passed object.
        /// </summary>
        /// <param name="obj">The object to load from.</param>
        protected override void LoadThisObject(object obj)
        {
            // The base class loads its part first, then the other object's specifications are
            // taken by reference through the private alias, so afterwards both view models share
            // one spec object. obj must be a RunWorkflows: for any other type the as cast yields
            // null, and reading ModuleSpecification throws NullReferenceException.
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as RunWorkflows).ModuleSpecification;
        }

        /// <summary>
        /// Loads a the specifications into the ViewModel
        /// </summary>
        /// <param name="xml">The xml that should contain specifications</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the XML. ModuleType and any other state already on
            // this instance stay as they are.
            RunWorkflows defaultModule = Serialization.DeserializeObject<RunWorkflows>(xml);
            // The deserialized spec object replaces the current one outright. This method does not
            // call WireCommands for it.
            this.Specifications = defaultModule.Specifications;
        }

        /// <summary>
        /// Saves a the default specifications
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            // A new COM collection is created only to fill UpdateData's ref parameter. Whatever
            // UpdateData leaves in it is not read afterwards.
            object tempCollection = new COLLECTIONLib.CollectionClass();
            // UpdateData runs before SaveXML, so the XML reflects the settings as they stand after
            // this call. It throws NullReferenceException if Specifications is null.
            Specifications.SBDANodeOutputSettings.Specifications.UpdateData(Support.TextImportPInvoke.ActiveHandle, ref tempCollection);

            return SaveXML();  // Use this when the xml fragment should be generated from the same version as used in Design mode.
        }
        /// <summary>
        /// CreateMacro generates the macro based on views applied. The macro is independent of the Workflow Builder mode.
        /// </summary>
        /// <returns>A string containing the macro is returned.</returns>
        public override string CreateMacro()
        {
            // Follows the same sequence as SaveDefaultForNode: a throwaway collection, then
            // UpdateData with the active handle.
            object tempCollection = new COLLECTIONLib.CollectionClass();
            Specifications.SBDANodeOutputSettings.Specifications.UpdateData(Support.TextImportPInvoke.ActiveHandle, ref tempCollection);

            // The base class builds the macro only after UpdateData, so the macro text is produced
            // from the settings after that call.
            return base.CreateMacro();
        }

        /// <summary>
        /// The aliasing to allow binding directly to the specification object.
        /// </summary>
        [XmlIgnore]
        private RunWorkflowsSpecs ModuleSpecification
        {
            // Reads and writes the same Specifications instance; it is an alias, not a second
            // copy. It is private and marked XmlIgnore, so it is never written to XML separately.
            // LoadThisObject uses it to take another view model's settings.
            get { return Specifications; }
            set { Specifications = value; }
        }

        /// <summary>
        /// Defines if the ModuleType-field should be visible when serializing the object to XML.
        /// The ModuleType should not be visible when generating xml for a node, since this would 
        /// lead to changing the actual type when dragging and droping a node to the designer.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeModuleType()
        {
            // Checks the view model's own flag, which SaveXMLViewModel also copies onto
            // Specifications. ModuleType is therefore left out exactly when the spec values are
            // being written in quoted form.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Define if case-selection should be available in the nodes context menu.
        /// </summary>
        /// <value>True if the node supports case-selection otherwise false.</value>
        [XmlIgnore]
        public override bool VisibleCase
        {
            // Always true, whatever the settings hold.
            get { return true; }
        }


        /// <summary>
        /// Define if weight-selection should be available in the nodes context menu.
        /// </summary>
        /// <value>True if the node supports weight-selection otherwise false.</value>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            // Always true, so weight selection is offered whatever the settings hold.
            get { return true; }
        }

        /// <summary>
        /// A 'shortcut' to get and set the configuration
        /// </summary>
        public RunWorkflowsSpecs Specifications { get; set; }
        /// <summary>
        /// Defines the ModuleType
        /// </summary>
        public ModuleID ModuleType = ModuleID.Descriptives;
        /// <summary>
        /// Wires commands.
        /// </summary>
        /// <param name="model">Defines the model to be used for specifications.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring runs first, then the spec object is handed this view model so it can
            // wire its own commands. It throws NullReferenceException if Specifications is null,
            // so Specifications must be assigned before this is called.
            base.WireCommands(model);

            // Update the commands
            this.Specifications.WireCommands(this);
        }
    }
}
