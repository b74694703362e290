/*
 * Holds export settings and keeps them consistent as a bound UI edits them. Each group of boolean
 * flags (location, format, field separator, line ending, encoding) behaves like a radio group:
 * setting one true clears the others through their own setters, so every change raises
 * PropertyChanged. Choosing a format rewrites the path's extension through UpdatePath, and setting
 * the path picks a format from its extension. The bTextBoxStateVariable guard stops these two from
 * driving each other in a loop. Derived Is… and Visibility properties are re-notified whenever the
 * format changes.
 */
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;
using System;
using System.Globalization;
using System.IO;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class ExportDataSpec : ViewModelBase
    {
        /// <summary>
        /// Keys for the TurnOff helpers. Each value names the one member of its group to keep, and
        /// the helpers compare against it without storing it.
        /// </summary>
        private enum FieldSepType { TAB, COMMA, SPACE, SEMICOLON, OTHER };
        private enum FormatType {
            typeText, typeExcel, typeXML, typeSAS, typeSPSS, typeMinitab, typeJMP, typeSpreadsheet, typeSBDF
        };
        private enum LineEnding { CRLF, CR, LFCR, LF, OTHER };
        private enum TextEncodingType { ANSI, UTF8, UTF8B };

        /// <summary>
        /// Range bounds start at -1, and their setters store any int without checks.
        /// </summary>
        private int m_iExportDataBegCol = -1;
        private int m_iExportDataEndCol = -1;
        private int m_iExportDataBegRow = -1;
        private int m_iExportDataEndRow = -1;
        private bool m_bExportDataTab = true;
        private string m_strExportDataOtherText = "";
        private bool m_bExportDataVariableNamesToFirstRow = true;
        private bool m_bExportDataUseTextLabels = true;
        private bool m_bExportDataUseDisplayFormatting = true;
        /// <summary>
        /// Starts true only when the current culture already uses '.' as its decimal separator, and
        /// false under a culture whose separator is ','.
        /// </summary>
        private bool m_bExportDataUseEnglishFormatting = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".";
        private bool m_bExportDataCRLF = true;
        /// <summary>
        /// The custom row terminator defaults to carriage return plus line feed, the same sequence
        /// as the CRLF option that starts selected.
        /// </summary>
        private string m_strExportDataOtherTextRow = "\r\n";
        private bool m_bIsExportDataLikeExcel = true;
        private bool m_bExportDataCalculateRange = true;
        private bool m_bExportSTALocal = true;
        private bool m_bExportDataText = true;

        /// <summary>
        /// Re-entrancy guard shared by ExportDataPathName and the format and separator setters.
        /// While it is false, a format chosen because of the path's extension does not call
        /// UpdatePath to rewrite that same path.
        /// </summary>
        bool bTextBoxStateVariable = true;


        /// <summary>
        /// Must run before SelectExportDataFile is used. It stores the owning parameters object,
        /// which _SelectExportDataFile later casts to ExportData, and creates the command.
        /// </summary>
        public void WireCommands(object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
            SelectExportDataFile = new RelayCommand(_SelectExportDataFile);
        }

        [XmlIgnore]
        public RelayCommand SelectExportDataFile { get; private set; }

        /// <summary>
        /// Passes the browse request, with the command parameter and the parameters object, to the
        /// owner's Model only when that model implements ITextExportCommmands; otherwise nothing
        /// happens. ParametersObject must be an ExportData, or the as-cast yields null and reading
        /// Model throws NullReferenceException.
        /// </summary>
        public void _SelectExportDataFile(object val)
        {
            if((ParametersObject as ExportData).Model is ITextExportCommmands)
            {
                ((ParametersObject as ExportData).Model as ITextExportCommmands).ExecuteFileBrowse(val, ParametersObject);
            }            
        }
        private ITextExportCommmands TextExportCommands { get; set; }

        #region Export Data Location
        public bool ExportSTALocal
        {
            get
            {
                return m_bExportSTALocal;
            }


            set
            {
                // Local and enterprise locations exclude each other: turning local on forces
                // enterprise off and clears the path and file name. Assigning the current value
                // does nothing and raises no notification. Each setter only passes false to the
                // other, and only true triggers resets, so the two never recurse.
                if (value != m_bExportSTALocal)
                {
                    if (value == true)
                    {
                        ExportSTAEnterprise = false;
                        ExportDataPathName = "";
                        ExportDataFileName = "";
                    }
                    m_bExportSTALocal = value;
                    OnPropertyChanged("ExportSTALocal");
                }
            }
        }

        bool m_bExportSTAEnterprise;
        public bool ExportSTAEnterprise
        {
            get
            {
                return m_bExportSTAEnterprise;
            }

            set
            {
                if (value != m_bExportSTAEnterprise)
                {
                    // Switching to enterprise clears the local choice, the path, the file name and
                    // both date/time suffixes, then forces the spreadsheet format. The path is
                    // cleared before that, so the spreadsheet setter's UpdatePath call finds an
                    // empty path and leaves it alone.
                    if (value == true)
                    {
                        ExportSTALocal = false;
                        ExportDataPathName = "";
                        ExportDataFileName = "";
                        AppendDateToFileName = false;
                        AppendTimeToFileName = false;
                        ExportDataSTASpreadSheet = true;
                    }
                    m_bExportSTAEnterprise = value;
                    OnPropertyChanged("ExportSTAEnterprise");
                }
            }
        }
        #endregion

        #region Export Data Range

        public bool ExportDataCalculateRange
        {
            get
            {
                return m_bExportDataCalculateRange;
            }


            set
            {
                // IsRangeEditable is derived from this flag, so it is notified here too.
                m_bExportDataCalculateRange = value;
                OnPropertyChanged("ExportDataCalculateRange");
                OnPropertyChanged("IsRangeEditable");
            }
        }

        string m_strExportDataFileName;
        public string ExportDataFileName
        {
            get
            {
                return m_strExportDataFileName;
            }


            set
            {
                m_strExportDataFileName = value;
                OnPropertyChanged("ExportDataFileName");
            }
        }

        bool m_bVersioningOn;
        public bool VersioningOn
        {
            get
            {
                return m_bVersioningOn;
            }


            set
            {
                m_bVersioningOn = value;
                OnPropertyChanged("VersioningOn");
            }
        }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize convention: while the xmlrecordMacro flag is
        /// set, ExportDataFileName and IsExportDataPathName are left out of the XML.
        /// </summary>
        public virtual bool ShouldSerializeExportDataFileName() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }
        public virtual bool ShouldSerializeIsExportDataPathName() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);}

        [XmlIgnore]
        public bool IsEnterpriseInstall
        {
            get
            {
                return EnterpriseSupport.IsEnterprise();
            }
        }

        [XmlIgnore]
        public bool IsExportDataText
        {
            get
            {
                // True when text format is chosen and either a path has been assigned (an empty
                // one counts) or the enterprise location is chosen.
                return ExportDataText && (ExportDataPathName != null || ExportSTAEnterprise == true);
            }
            set
            {
            }
        }

        /// <summary>
        /// Serialized but derived: the getter ignores any stored state, and the empty setter
        /// discards values read back. True for a non-empty path or for the enterprise location;
        /// most other Is… properties build on it.
        /// </summary>
        public bool IsExportDataPathName
        {
            get
            {
                return !string.IsNullOrEmpty(ExportDataPathName) || ExportSTAEnterprise == true;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataRange
        {
            get
            {
                return (this.IsExportDataPathName);
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataVariableNames
        {
            get
            {
                // Variable-name options are enabled only when none of XML, SAS, SPSS, Minitab, JMP
                // or SBDF is chosen. That leaves text, Excel, STA spreadsheet, or no format at
                // all.
                return IsExportDataPathName && !ExportDataXML && !ExportDataSAS && !ExportDataSPSS && !ExportDataMTW && !ExportDataJMP && !ExportDataSBDF;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportSAS
        {
            get
            {
                // Always reports false, and the empty setter discards assignments.
                return false;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportSTAEnabled
        {
            get
            {
                // The inverse of the spreadsheet flag, while IsSTAEnabled below returns the flag
                // itself.
                return (!ExportDataSTASpreadSheet);
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsSTAEnabled
        {
            get
            {
                return ExportDataSTASpreadSheet;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataLongVariableNames
        {
            get
            {
                return this.IsExportDataVariableNames;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataCaseNames
        {
            get
            {
                // Case-name options need a path or enterprise location and are off only for XML
                // output.
                return IsExportDataPathName && !ExportDataXML;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataTextLabels
        {
            get
            {
                // Text labels apply only to text, Excel, XML and SBDF output, and only once a path
                // or enterprise location exists.
                return IsExportDataPathName && (ExportDataText || ExportDataExcel || ExportDataXML || ExportDataSBDF);
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataDisplayFormatting
        {
            get
            {
                return IsExportDataPathName && ExportDataText;
            }
            set
            {
            }
        }

        [XmlIgnore]
        public bool IsExportDataUSANumbers
        {
            get
            {
                // Enabled only where it changes something: text output with display formatting
                // while the current culture's decimal separator is not '.', such as a culture
                // using ','.
                return IsExportDataDisplayFormatting && ExportDataText && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".";
            }
            set
            {
            }
        }

        string m_strExportDataPathName;
        public string ExportDataPathName
        {
            get
            {
                // While xmlrecordMacro is set, the stored path is returned wrapped in double
                // quotes, so C:\out.txt reads as "C:\out.txt"; otherwise it is returned unchanged.
                // ExportDataOtherText and ExportDataOtherTextRow follow the same rule.
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? string.Format("\"{0}\"",m_strExportDataPathName) : m_strExportDataPathName;
            }


            set
            {
                m_strExportDataPathName = value;
                // Only the outermost assignment infers the format. The guard is dropped so the
                // format setters below skip UpdatePath, which would otherwise assign this path
                // again.
                if (bTextBoxStateVariable)
                {
                    bTextBoxStateVariable = false;
                    // The extension is compared in lower case, so OUT.CSV matches .csv. A .csv
                    // path selects text format plus the comma separator. An unlisted or missing
                    // extension leaves the format flags as they are.
                    switch (Path.GetExtension(value).ToLower())
                    {
                        case ".txt": ExportDataText = true; break;
                        case ".csv": ExportDataText = true; ExportDataComma = true; break;
                        case ".xlsx": ExportDataExcel = true; break;
                        case ".xml": ExportDataXML = true; break;
                        case ".sav": ExportDataSPSS = true; break;
                        case ".sas7bdat": ExportDataSAS = true; break;
                        case ".jmp": ExportDataJMP = true; break;
                        case ".mtw": ExportDataMTW = true; break;
                        case ".sta": ExportDataSTASpreadSheet = true; break;
                        case ".sbdf": ExportDataSBDF = true; break;
                    }
                }
                // The guard is restored unconditionally, and the path-dependent properties are
                // notified whether or not the format changed.
                bTextBoxStateVariable = true;
                OnPropertyChanged("IsExportDataPathName");
                OnPropertyChanged("ExportDataFileName");
                OnPropertyChanged("ExportDataPathName");
                OnPropertyChanged("IsExportDataText");
            }
        }

        /// <summary>
        /// Returns the folder part of the path with a trailing separator by joining every segment
        /// but the last. The path is split on '\\', or on '/' for enterprise, and rejoined with
        /// '\\' when local is chosen and '/' otherwise. Example: C:\data\out.txt gives C:\data\,
        /// and a path with no separator gives an empty string.
        /// </summary>
        public string SplitPathName()
        { 
            String s = "";
            string[] parts = ExportDataPathName.Split('\\');
            if (ExportSTAEnterprise == true)
            {
                parts = ExportDataPathName.Split('/');
            }
            // The loop stops before the last index, which drops the file-name segment.
            for (int i = parts.GetLowerBound(0); i < parts.GetUpperBound(0); i++)
            {
                s += parts[i];
                if (ExportSTALocal == true)
                {
                    s += "\\";
                }
                else
                {
                    s += "/";
                }
            }
            return s;
        }

        /// <summary>
        /// Replaces the file name's extension while keeping its folder; a null or empty path is
        /// left alone. Example with strExt "csv": C:\data\out.txt ends in out.txt, which splits
        /// into out and txt to give out.csv, and SplitPathName supplies C:\data\, so the result is
        /// C:\data\out.csv. Only the text before the first dot is kept, so my.report.txt becomes
        /// my.csv.
        /// </summary>
        public void UpdatePath(string strExt)
        {
            if(ExportDataPathName != null && ExportDataPathName != "")
            {
                string[] parts = ExportDataPathName.Split('\\');
                if (ExportSTAEnterprise == true)
                {
                    parts = ExportDataPathName.Split('/');
                }
                string[] final = parts[parts.GetUpperBound(0)].Split('.');
                string file = final[final.GetLowerBound(0)] + "." + strExt;
                string s = SplitPathName();
                s += file;
                // The assignment runs the path setter, which re-selects the same format from the
                // new extension; its guard keeps that from calling UpdatePath again. Skipping an
                // unchanged path avoids that whole round.
                if ((s) != ExportDataPathName)
                {
                    ExportDataPathName = s;
                }
            }            
        }

        public int ExportDataBegCol
        {
            get
            {
                return m_iExportDataBegCol;
            }


            set
            {
                m_iExportDataBegCol = value;
                OnPropertyChanged("ExportDataBegCol");
            }
        }

        public int ExportDataEndCol
        {
            get
            {
                return m_iExportDataEndCol;
            }


            set
            {
                m_iExportDataEndCol = value;
                OnPropertyChanged("ExportDataEndCol");
            }
        }

        public int ExportDataBegRow
        {
            get
            {
                return m_iExportDataBegRow;
            }


            set
            {
                m_iExportDataBegRow = value;
                OnPropertyChanged("ExportDataBegRow");
            }
        }

        public int ExportDataEndRow
        {
            get
            {
                return m_iExportDataEndRow;
            }


            set
            {
                m_iExportDataEndRow = value;
                OnPropertyChanged("ExportDataEndRow");
            }
        }
        #endregion Export Data Range

        #region Export Data Format

        /// <summary>
        /// Clears every format flag except formatToKeep through its setter, so each cleared format
        /// raises its own notifications. Only flags that are currently true are touched, and a
        /// setter given false neither clears other formats nor updates the path, so this never
        /// recurses.
        /// </summary>
        private void TurnOffFormats(FormatType formatToKeep)
        {
            if (formatToKeep != FormatType.typeText && ExportDataText == true)
                ExportDataText = false;
            if (formatToKeep != FormatType.typeExcel && ExportDataExcel == true)
                ExportDataExcel = false;
            if (formatToKeep != FormatType.typeXML && ExportDataXML == true)
                ExportDataXML = false;
            if (formatToKeep != FormatType.typeSAS && ExportDataSAS == true)
                ExportDataSAS = false;
            if (formatToKeep != FormatType.typeSPSS && ExportDataSPSS == true)
                ExportDataSPSS = false;
            if (formatToKeep != FormatType.typeMinitab && ExportDataMTW == true)
                ExportDataMTW = false;
            if (formatToKeep != FormatType.typeJMP && ExportDataJMP == true)
                ExportDataJMP = false;
            if (formatToKeep != FormatType.typeSpreadsheet && ExportDataSTASpreadSheet == true)
                ExportDataSTASpreadSheet = false;
            if (formatToKeep != FormatType.typeSBDF && ExportDataSBDF == true)
                ExportDataSBDF = false;

        }
        /// <summary>
        /// Re-raises notifications for the derived enable and visibility properties that depend on
        /// the chosen format. Every format setter calls it after storing its value.
        /// </summary>
        private void NotifyTheSevenChanged()
        {
            OnPropertyChanged("IsExportDataRange");
            OnPropertyChanged("IsExportDataVariableNames");
            OnPropertyChanged("IsExportDataLongVariableNames");
            OnPropertyChanged("IsExportDataCaseNames");
            OnPropertyChanged("IsExportDataTextLabels");
            OnPropertyChanged("IsExportDataDisplayFormatting");
            OnPropertyChanged("IsExportDataUSANumbers");
            OnPropertyChanged("IsExportDataHeaders");
            OnPropertyChanged("TextOrExcelVisibility");
        }


        public bool ExportDataText
        {
            get
            {
                return m_bExportDataText;
            }


            // Turning text on clears the other formats first. TextExportVisibility reads the field
            // directly, so it is notified after the store.
            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeText);
                m_bExportDataText = value;
                OnPropertyChanged("ExportDataText");
                OnPropertyChanged("IsExportDataText");
                this.NotifyTheSevenChanged();
                this.OnPropertyChanged("TextExportVisibility");
                // Outside a path-driven change, choosing text renames the file to .txt whatever
                // the current separator is.
                if (m_bExportDataText == true && bTextBoxStateVariable)
                    UpdatePath("txt");
            }
        }

        /// <summary>
        /// Same exclusive-group pattern as TurnOffFormats, applied to field separators.
        /// </summary>
        private void TurnOffOtherFieldSeps(FieldSepType fieldToKeep)
        {
            if (fieldToKeep != FieldSepType.TAB && ExportDataTab == true)
                ExportDataTab = false;
            if (fieldToKeep != FieldSepType.COMMA && ExportDataComma == true)
                ExportDataComma = false;
            if (fieldToKeep != FieldSepType.SPACE && ExportDataSpace == true)
                ExportDataSpace = false;
            if (fieldToKeep != FieldSepType.SEMICOLON && ExportDataSemicolon == true)
                ExportDataSemicolon = false;
            if (fieldToKeep != FieldSepType.OTHER && ExportDataOther == true)
                ExportDataOther = false;
        }
        public bool ExportDataTab
        {
            get
            {
                return m_bExportDataTab;
            }


            set
            {
                if (value == true)
                    TurnOffOtherFieldSeps(FieldSepType.TAB);
                m_bExportDataTab = value;
                OnPropertyChanged("ExportDataTab");
                // Separators rename the file only while text format is chosen. Comma gives .csv
                // and every other separator gives .txt, so switching from comma to tab turns
                // out.csv back into out.txt.
                if(m_bExportDataTab == true && bTextBoxStateVariable && ExportDataText == true)
                    UpdatePath("txt");
            }
        }

        bool m_bExportDataComma;
        public bool ExportDataComma
        {
            get
            {
                return m_bExportDataComma;
            }


            set
            {
                if (value == true)
                    TurnOffOtherFieldSeps(FieldSepType.COMMA);
                m_bExportDataComma = value;
                if (m_bExportDataComma == true && bTextBoxStateVariable && ExportDataText == true)
                    UpdatePath("csv");
                OnPropertyChanged("ExportDataComma");
            }
        }

        bool m_bExportDataSpace;
        public bool ExportDataSpace
        {
            get
            {
                return m_bExportDataSpace;
            }


            set
            {
                if (value == true)
                    TurnOffOtherFieldSeps(FieldSepType.SPACE);
                m_bExportDataSpace = value;
                OnPropertyChanged("ExportDataSpace");
                if (m_bExportDataSpace == true && bTextBoxStateVariable && ExportDataText == true)
                    UpdatePath("txt");
            }
        }

        bool m_bExportDataSemicolon;
        public bool ExportDataSemicolon
        {
            get
            {
                return m_bExportDataSemicolon;
            }


            set
            {
                if (value == true)
                    TurnOffOtherFieldSeps(FieldSepType.SEMICOLON);
                m_bExportDataSemicolon = value;
                if (m_bExportDataSemicolon == true && bTextBoxStateVariable && ExportDataText == true)
                    UpdatePath("txt");
                OnPropertyChanged("ExportDataSemicolon");
            }
        }

        bool m_bExportDataOther;
        public bool ExportDataOther
        {
            get
            {
                return m_bExportDataOther;
            }


            set
            {
                if (value == true)
                    TurnOffOtherFieldSeps(FieldSepType.OTHER);
                m_bExportDataOther = value;
                OnPropertyChanged("ExportDataOther");
                if (m_bExportDataOther == true && bTextBoxStateVariable && ExportDataText == true)
                    UpdatePath("txt");
            }
        }

        public string ExportDataOtherText
        {
            get
            {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? string.Format("\"{0}\"",m_strExportDataOtherText) : m_strExportDataOtherText;
            }
            set
            {
                // The stored text is kept unquoted; quoting happens only in the getter. This
                // setter raises no notification.
                m_strExportDataOtherText = value;
            }
        }

        bool m_bExportDataExcel;
        public bool ExportDataExcel
        {
            get
            {
                return m_bExportDataExcel;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeExcel);
                m_bExportDataExcel = value;
                OnPropertyChanged("ExportDataExcel");
                NotifyTheSevenChanged();
                // Outside a path-driven change, choosing Excel renames the file to .xlsx.
                if(m_bExportDataExcel == true && bTextBoxStateVariable)
                    UpdatePath("xlsx");
            }
        }

        bool m_bExportDataExcelFormatting;
        public bool ExportDataExcelFormatting
        {
            get
            {
                return m_bExportDataExcelFormatting;
            }


            set
            {
                m_bExportDataExcelFormatting = value;
                OnPropertyChanged("ExportDataExcelFormatting");
            }
        }

        bool m_bExportDataXML;
        public bool ExportDataXML
        {
            get
            {
                return m_bExportDataXML;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeXML);
                m_bExportDataXML = value;
                OnPropertyChanged("ExportDataXML");
                NotifyTheSevenChanged();
                if (m_bExportDataXML == true && bTextBoxStateVariable)
                    UpdatePath("xml");
            }
        }
        bool m_bExportDataSAS;
        public bool ExportDataSAS
        {
            get
            {
                return m_bExportDataSAS;
            }

            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeSAS);
                m_bExportDataSAS = value;
                OnPropertyChanged("ExportDataSAS");
                NotifyTheSevenChanged();
                // Each remaining format setter repeats this pattern with its own extension: sav,
                // mtw, jmp, sta and sbdf.
                if (m_bExportDataSAS==true && bTextBoxStateVariable)
                    UpdatePath("sas7bdat");
            }
        }

        bool m_bExportDataSPSS;
        public bool ExportDataSPSS
        {
            get
            {
                return m_bExportDataSPSS;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeSPSS);
                m_bExportDataSPSS = value;
                OnPropertyChanged("ExportDataSPSS");
                this.NotifyTheSevenChanged();
                if (m_bExportDataSPSS == true && bTextBoxStateVariable)
                    UpdatePath("sav");
            }
        }

        bool m_bExportDataMTW;
        public bool ExportDataMTW
        {
            get
            {
                return m_bExportDataMTW;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeMinitab);
                m_bExportDataMTW = value;
                this.OnPropertyChanged("ExportDataMTW");
                this.NotifyTheSevenChanged();
                if (m_bExportDataMTW == true && bTextBoxStateVariable)
                    UpdatePath("mtw");
            }
        }

        bool m_bExportDataJMP;
        public bool ExportDataJMP
        {
            get
            {
                return m_bExportDataJMP;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeJMP);
                m_bExportDataJMP = value;
                this.OnPropertyChanged("ExportDataJMP");
                NotifyTheSevenChanged();
                if (m_bExportDataJMP == true && bTextBoxStateVariable)
                    UpdatePath("jmp");
            }
        }

        bool m_bExportDataSTASpreadSheet;
        public bool ExportDataSTASpreadSheet
        {
            get
            {
                return m_bExportDataSTASpreadSheet;
            }


            set
            {
                if (value == true)
                    TurnOffFormats(FormatType.typeSpreadsheet);
                m_bExportDataSTASpreadSheet = value;
                this.OnPropertyChanged("ExportDataSTASpreadSheet");
                NotifyTheSevenChanged();
                // Besides the shared format notifications, this setter notifies IsExportSTAEnabled
                // and SpreadsheetVisibility, which derive from this flag.
                this.OnPropertyChanged("IsExportSTAEnabled");
                this.OnPropertyChanged("SpreadsheetVisibility");
                if (m_bExportDataSTASpreadSheet == true && bTextBoxStateVariable)
                    UpdatePath("sta");
            }
        }

        /// <summary>
        /// Line endings form another exclusive group but never touch the path. Clearing one does
        /// not select another, so all five can end up false.
        /// </summary>
        private void TurnOffOtherLineEndings(LineEnding lineEndingToKeep)
        {
            if (lineEndingToKeep != LineEnding.CRLF && ExportDataCRLF == true)
                ExportDataCRLF = false;
            if (lineEndingToKeep != LineEnding.CR && ExportDataCR == true)
                ExportDataCR = false;
            if (lineEndingToKeep != LineEnding.LF && ExportDataLF == true)
                ExportDataLF = false;
            if (lineEndingToKeep != LineEnding.LFCR && ExportDataLFCR == true)
                ExportDataLFCR = false;
            if (lineEndingToKeep != LineEnding.OTHER && ExportDataOtherRow == true)
                ExportDataOtherRow = false;
        }

        public bool ExportDataCRLF
        {
            get
            {
                return m_bExportDataCRLF;
            }


            set
            {
                if (value == true)
                    TurnOffOtherLineEndings(LineEnding.CRLF);
                m_bExportDataCRLF = value;
                OnPropertyChanged("ExportDataCRLF");
            }
        }

        bool m_bExportDataCR;
        public bool ExportDataCR
        {
            get
            {
                return m_bExportDataCR;
            }


            set
            {
                if (value == true)
                    TurnOffOtherLineEndings(LineEnding.CR);
                m_bExportDataCR = value;
                OnPropertyChanged("ExportDataCR");
            }
        }

        bool m_bExportDataLFCR;
        public bool ExportDataLFCR
        {
            get
            {
                return m_bExportDataLFCR;
            }


            set
            {
                if (value == true)
                    TurnOffOtherLineEndings(LineEnding.LFCR);
                m_bExportDataLFCR = value;
                OnPropertyChanged("ExportDataLFCR");
            }
        }

        bool m_bExportDataLF;
        public bool ExportDataLF
        {
            get
            {
                return m_bExportDataLF;
            }


            set
            {
                if (value == true)
                    TurnOffOtherLineEndings(LineEnding.LF);
                m_bExportDataLF = value;
                OnPropertyChanged("ExportDataLF");
            }
        }

        bool m_bExportDataOtherRow;
        public bool ExportDataOtherRow
        {
            get
            {
                return m_bExportDataOtherRow;
            }


            set
            {
                if (value == true)
                    TurnOffOtherLineEndings(LineEnding.OTHER);
                m_bExportDataOtherRow = value;
                OnPropertyChanged("ExportDataOtherRow");
            }
        }

        public string ExportDataOtherTextRow
        {
            get
            {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? string.Format("\"{0}\"",m_strExportDataOtherTextRow) : m_strExportDataOtherTextRow;
            }
            set
            {
                // Stores the custom row terminator unquoted and raises no notification; the getter
                // adds quotes under xmlrecordMacro.
                m_strExportDataOtherTextRow = value;
            }
        }


        public bool ExportDataVariableNamesToFirstRow
        {
            get
            {
                return m_bExportDataVariableNamesToFirstRow;
            }


            set
            {
                m_bExportDataVariableNamesToFirstRow = value;
                OnPropertyChanged("ExportDataVariableNamesToFirstRow");
            }
        }
        bool m_bExportDataIncludeLongVariableName;
        public bool ExportDataIncludeLongVariableName
        {
            get
            {
                return m_bExportDataIncludeLongVariableName;
            }


            set
            {
                m_bExportDataIncludeLongVariableName = value;
                OnPropertyChanged("ExportDataIncludeLongVariableName");
            }
        }

        bool m_bExportDataHeaders;
        public bool ExportDataHeaders
        {
            get
            {
                return m_bExportDataHeaders;
            }


            set
            {
                m_bExportDataHeaders = value;
                OnPropertyChanged("ExportDataHeaders");
            }
        }

        bool m_bExportDataCaseNamesToFirstColumn;
        public bool ExportDataCaseNamesToFirstColumn
        {
            get
            {
                return m_bExportDataCaseNamesToFirstColumn;
            }


            set
            {
                m_bExportDataCaseNamesToFirstColumn = value;
                OnPropertyChanged("ExportDataCaseNamesToFirstColumn");
            }
        }

        public bool ExportDataUseTextLabels
        {
            get
            {
                return m_bExportDataUseTextLabels;
            }


            set
            {
                // Text labels and numbers exclude each other. The cross-call only ever passes
                // false, so each setter triggers the other at most once, and clearing one does not
                // select the other.
                if (value == true)
                    this.ExportDataUseNumbers = false;
                m_bExportDataUseTextLabels = value;
                OnPropertyChanged("ExportDataUseTextLabels");
            }
        }

        public bool ExportDataUseNumbers
        {
            get
            {
                return m_bExportDataUseNumbers;
            }


            set
            {
                if (value == true)
                    this.ExportDataUseTextLabels = false;
                m_bExportDataUseNumbers = value;
                OnPropertyChanged("ExportDataUseNumbers");
            }
        }

        bool m_bExportDataUseNumbers;
        public bool ExportDataUseDisplayFormatting
        {
            get
            {
                return m_bExportDataUseDisplayFormatting;
            }


            set
            {
                m_bExportDataUseDisplayFormatting = value;
                OnPropertyChanged("ExportDataUseDisplayFormatting");
            }
        }
        public bool ExportDataUseEnglishFormatting
        {
            get
            {
                return m_bExportDataUseEnglishFormatting;
            }


            set
            {
                m_bExportDataUseEnglishFormatting = value;
                OnPropertyChanged("ExportDataUseEnglishFormatting");
            }
        }

        [XmlIgnore]
        public bool IsExportDataHeaders
        {
            get
            {
                // Headers are offered only for text output; NotifyTheSevenChanged re-notifies this
                // whenever the format changes.
                return ExportDataText;
            }
            set
            {
            }
        }
        public bool IsExportDataLikeExcel
        {
            get
            {
                return m_bIsExportDataLikeExcel;
            }

            set
            {
                m_bIsExportDataLikeExcel = value;
                OnPropertyChanged("IsExportDataLikeExcel");
            }
        }
        #endregion Export Data Format

        #region Text Encoding

        /// <summary>
        /// The three encoding flags start false, so no encoding is selected until one is set;
        /// choosing one clears the others through their setters.
        /// </summary>
        private void TurnOffOtherEncodings(TextEncodingType encodingToKeep)
        {
            if (encodingToKeep != TextEncodingType.ANSI && ExportDataANSI == true)
                ExportDataANSI = false;
            if (encodingToKeep != TextEncodingType.UTF8 && ExportDataUTF8 == true)
                ExportDataUTF8 = false;
            if (encodingToKeep != TextEncodingType.UTF8B && ExportDataUTF8B == true)
                ExportDataUTF8B = false;
        }

        public bool ExportDataANSI
        {
            get
            {
                return m_bExportDataANSI;
            }


            set
            {
                if (value == true)
                    TurnOffOtherEncodings(TextEncodingType.ANSI);
                m_bExportDataANSI = value;
                OnPropertyChanged("ExportDataANSI");
            }
        }

        bool m_bExportDataANSI;
        public bool ExportDataUTF8
        {
            get
            {
                return m_bExportDataUTF8;
            }


            set
            {
                if (value == true)
                    TurnOffOtherEncodings(TextEncodingType.UTF8);
                m_bExportDataUTF8 = value;
                OnPropertyChanged("ExportDataUTF8");
            }
        }

        bool m_bExportDataUTF8;
        public bool ExportDataUTF8B
        {
            get
            {
                return m_bExportDataUTF8B;
            }


            set
            {
                if (value == true)
                    TurnOffOtherEncodings(TextEncodingType.UTF8B);
                m_bExportDataUTF8B = value;
                OnPropertyChanged("ExportDataUTF8B");
            }
        }

        bool m_bExportDataUTF8B;
        bool m_bExportDataSBDF;
        public bool ExportDataSBDF
        {
            get
            {
                return m_bExportDataSBDF;
            }
            set
            {
                // SBDF sits in this region but behaves as a file format: it takes part in
                // TurnOffFormats and renames the file to .sbdf.
                if (value == true)
                    TurnOffFormats(FormatType.typeSBDF);
                m_bExportDataSBDF = value;
                OnPropertyChanged("ExportDataSBDF");
                NotifyTheSevenChanged();
                if (m_bExportDataSBDF == true && bTextBoxStateVariable)
                    UpdatePath("sbdf");
            }
        }

        #endregion Text Encoding
        bool m_bAppendDateToFileName;
        public bool AppendDateToFileName
        {
            get
            {
                return m_bAppendDateToFileName;
            }

            set
            {
                // Notifies only on an actual change. ExportSTAEnterprise clears this flag and the
                // time flag when enterprise is chosen.
                if (m_bAppendDateToFileName != value)
                {
                    m_bAppendDateToFileName = value;
                    OnPropertyChanged("AppendDateToFileName");
                }
            }
        }

        bool m_bAppendTimeToFileName;
        public bool AppendTimeToFileName
        {
            get
            {
                return m_bAppendTimeToFileName;
            }

            set
            {
                if (m_bAppendTimeToFileName != value)
                {
                    m_bAppendTimeToFileName = value;
                    OnPropertyChanged("AppendTimeToFileName");
                }
            }
        }
        #region Visibility Properties

        [XmlIgnore]
        public Visibility TextExportVisibility
        {
            get
            {
                // Reads the backing field, so it follows ExportDataText, whose setter notifies it.
                // The private empty setter discards assignments.
                if (!m_bExportDataText)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
            private set { }
        }

        [XmlIgnore]
        public bool IsRangeEditable
        {
            get
            {
                // The range fields are editable only while automatic range calculation is off.
                return !ExportDataCalculateRange;
            }
        }

        [XmlIgnore]
        public Visibility TextOrExcelVisibility
        {
            get
            {
                // Visible for text or Excel output and collapsed for every other format;
                // NotifyTheSevenChanged re-notifies it.
                if (!ExportDataText && !ExportDataExcel)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
            private set { }
        }

        [XmlIgnore]
        public Visibility SpreadsheetVisibility
        {
            get
            {
                // Inverted: visible while the STA spreadsheet format is not chosen and collapsed
                // when it is.
                if (!ExportDataSTASpreadSheet)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            private set { }
        }
        #endregion Visibility Properties

    }
}
