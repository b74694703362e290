/*
 * Holds the settings of a fixed-format text import as strings and moves them between a COM
 * collection, a native text-import routine and a spreadsheet importer. BuildData copies each
 * non-empty setting into a collection keyed by its property name. UpdateData passes a collection
 * and a window handle to TextImportDlgData, then reads the keys it finds back into the properties.
 * BuildImporter turns the stored strings into importer settings, parsing numbers and the '|' and
 * '=' separated per-variable lists. Every getter wraps its value in double quotes while the
 * xmlrecordMacro serialization flag is set.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Derives from ViewModelBase, which supplies the IsFlagSet check and the ParametersObject slot
    /// used below.
    /// </summary>
    public class ImportFixedDataSpec : ViewModelBase
    {

        /// <summary>
        /// Every setting is kept as unquoted text, and null means the setting is unset; quoting is
        /// applied only on read.
        /// </summary>
        private string m_strFilePath;
        private string m_strMode;
        private string m_strMatchCase;
        private string m_strCaseDelimiterCR;
        private string m_strCaseDelimiterLF;
        private string m_strCaseDelimiterFixed;
        private string m_strCaseDelimiterOther;
        private string m_strCaseDelimiterEsc;
        private string m_strNumCasesToSkip;
        private string m_strMaxCasesToImport;
        private string m_strDecimalSep;
        private string m_strVarNamesFromFirstRow;
        private string m_strMissingDataText;
        private string m_strSkipBlankLines;
        private string m_strFormatString;
        private string m_strOmit;
        private string m_strVarName;
        private string m_strVarType;
        private string m_strMDCode;
        private string m_strStripNonDigits;
        private string m_strVarNum;
        private string m_strVarFormat;
        private string m_strVarLen;
        /// <summary>
        /// The Flag fields are switches: BuildImporter applies the matching value only when its
        /// flag is exactly "1".
        /// </summary>
        private string m_strNumCasesToSkipFlag;
        private string m_strMaxCasesToImportFlag;
        private string m_strMissingDataTextFlag;
        private string m_strDecimalSepFlag;
        private string m_strCaseDelimiterEscFlag;
        /// <summary>
        /// Only stores the owning parameters object in the inherited ParametersObject; none of the
        /// settings are touched.
        /// </summary>
        public void WireCommands(Object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
        }
        
        public string FilePath
        {
            // While the xmlrecordMacro flag is set, the value is returned in double quotes, so
            // a.txt reads as "a.txt" and a null field reads as two quote characters. The setter
            // always stores the text as given. Every property in this class follows the same
            // pattern.
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strFilePath : "\"" + m_strFilePath + "\""; }
            set 
            {
                m_strFilePath = value;
            }
        }
        /// <summary>
        /// Serializers that honour the ShouldSerialize naming pattern leave this property out while
        /// the field is null; an empty string is still written. Each property below has a matching
        /// method.
        /// </summary>
        public virtual bool ShouldSerializeFilePath()
        {
            return (m_strFilePath != null);
        }

        
        public string Mode
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMode : "\"" + m_strMode + "\""; }
            set 
            {
                m_strMode = value;
            }
        }
        public virtual bool ShouldSerializeMode()
        {
            return (m_strMode != null);
        }

        
        /// <summary>
        /// BuildImporter reads this for delimiter matching: "1" makes it case-sensitive, while any
        /// other value, including null, makes it case-insensitive.
        /// </summary>
        public string MatchCase
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMatchCase : "\"" + m_strMatchCase + "\""; }
            set 
            {
                m_strMatchCase = value;
            }
        }
        public virtual bool ShouldSerializeMatchCase()
        {
            return (m_strMatchCase != null);
        }

        
        /// <summary>
        /// CR, LF, Other and Fixed are alternative ways to end a case. UpdateData keeps at most one
        /// of them non-null, and BuildData writes only the first non-empty one.
        /// </summary>
        public string CaseDelimiterCR
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterCR : "\"" + m_strCaseDelimiterCR + "\""; }
            set 
            {
                m_strCaseDelimiterCR = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterCR()
        {
            return (m_strCaseDelimiterCR != null);
        }

        
        public string CaseDelimiterLF
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterLF : "\"" + m_strCaseDelimiterLF + "\""; }
            set 
            {
                m_strCaseDelimiterLF = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterLF()
        {
            return (m_strCaseDelimiterLF != null);
        }

        
        public string CaseDelimiterFixed
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterFixed : "\"" + m_strCaseDelimiterFixed + "\""; }
            set 
            {
                m_strCaseDelimiterFixed = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterFixed()
        {
            return (m_strCaseDelimiterFixed != null);
        }

        
        public string CaseDelimiterOther
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterOther : "\"" + m_strCaseDelimiterOther + "\""; }
            set 
            {
                m_strCaseDelimiterOther = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterOther()
        {
            return (m_strCaseDelimiterOther != null);
        }

        
        /// <summary>
        /// The escape setting stands beside the four delimiters and is not cleared when another
        /// delimiter is chosen.
        /// </summary>
        public string CaseDelimiterEsc
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterEsc : "\"" + m_strCaseDelimiterEsc + "\""; }
            set 
            {
                m_strCaseDelimiterEsc = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterEsc()
        {
            return (m_strCaseDelimiterEsc != null);
        }

        
        public string NumCasesToSkip
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strNumCasesToSkip : "\"" + m_strNumCasesToSkip + "\""; }
            set 
            {
                m_strNumCasesToSkip = value;
            }
        }
        public virtual bool ShouldSerializeNumCasesToSkip()
        {
            return (m_strNumCasesToSkip != null);
        }

        
        public string MaxCasesToImport
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMaxCasesToImport : "\"" + m_strMaxCasesToImport + "\""; }
            set 
            {
                m_strMaxCasesToImport = value;
            }
        }
        public virtual bool ShouldSerializeMaxCasesToImport()
        {
            return (m_strMaxCasesToImport != null);
        }

        
        /// <summary>
        /// Applied only when DecimalSepFlag is "1"; otherwise the importer keeps its own separator.
        /// </summary>
        public string DecimalSep
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strDecimalSep : "\"" + m_strDecimalSep + "\""; }
            set 
            {
                m_strDecimalSep = value;
            }
        }
        public virtual bool ShouldSerializeDecimalSep()
        {
            return (m_strDecimalSep != null);
        }

        
        /// <summary>
        /// BuildImporter turns this on only for "1"; any other value leaves the importer's default
        /// untouched.
        /// </summary>
        public string VarNamesFromFirstRow
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarNamesFromFirstRow : "\"" + m_strVarNamesFromFirstRow + "\""; }
            set 
            {
                m_strVarNamesFromFirstRow = value;
            }
        }
        public virtual bool ShouldSerializeVarNamesFromFirstRow()
        {
            return (m_strVarNamesFromFirstRow != null);
        }

        
        public string MissingDataText
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMissingDataText : "\"" + m_strMissingDataText + "\""; }
            set 
            {
                m_strMissingDataText = value;
            }
        }
        public virtual bool ShouldSerializeMissingDataText()
        {
            return (m_strMissingDataText != null);
        }

        
        /// <summary>
        /// Unlike VarNamesFromFirstRow, any value other than "1", including null, sets the
        /// importer's option to false explicitly.
        /// </summary>
        public string SkipBlankLines
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strSkipBlankLines : "\"" + m_strSkipBlankLines + "\""; }
            set 
            {
                m_strSkipBlankLines = value;
            }
        }
        public virtual bool ShouldSerializeSkipBlankLines()
        {
            return (m_strSkipBlankLines != null);
        }

        
        /// <summary>
        /// Passed to the importer unchanged whenever it is non-empty.
        /// </summary>
        public string FormatString
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strFormatString : "\"" + m_strFormatString + "\""; }
            set 
            {
                m_strFormatString = value;
            }
        }
        public virtual bool ShouldSerializeFormatString()
        {
            return (m_strFormatString != null);
        }

        
        /// <summary>
        /// Omit, VarType, VarNum, VarFormat and VarLen travel between BuildData and UpdateData, but
        /// BuildImporter does not read them.
        /// </summary>
        public string Omit
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strOmit : "\"" + m_strOmit + "\""; }
            set 
            {
                m_strOmit = value;
            }
        }
        public virtual bool ShouldSerializeOmit()
        {
            return (m_strOmit != null);
        }

        
        /// <summary>
        /// A '|' separated list of number=name pairs, such as "1=Age|3=Height", parsed by
        /// BuildImporter.
        /// </summary>
        public string VarName
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarName : "\"" + m_strVarName + "\""; }
            set 
            {
                m_strVarName = value;
            }
        }
        public virtual bool ShouldSerializeVarName()
        {
            return (m_strVarName != null);
        }

        
        public string VarType
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarType : "\"" + m_strVarType + "\""; }
            set 
            {
                m_strVarType = value;
            }
        }
        public virtual bool ShouldSerializeVarType()
        {
            return (m_strVarType != null);
        }

        
        /// <summary>
        /// A '|' separated list of number=code pairs, such as "2=-99", where the code is parsed as
        /// a double.
        /// </summary>
        public string MDCode
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMDCode : "\"" + m_strMDCode + "\""; }
            set 
            {
                m_strMDCode = value;
            }
        }
        public virtual bool ShouldSerializeMDCode()
        {
            return (m_strMDCode != null);
        }

        
        /// <summary>
        /// A '|' separated list of variable numbers, such as "1|4".
        /// </summary>
        public string StripNonDigits
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strStripNonDigits : "\"" + m_strStripNonDigits + "\""; }
            set 
            {
                m_strStripNonDigits = value;
            }
        }
        public virtual bool ShouldSerializeStripNonDigits()
        {
            return (m_strStripNonDigits != null);
        }

        
        public string VarNum
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarNum : "\"" + m_strVarNum + "\""; }
            set 
            {
                m_strVarNum = value;
            }
        }
        public virtual bool ShouldSerializeVarNum()
        {
            return (m_strVarNum != null);
        }

        
        public string VarFormat
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarFormat : "\"" + m_strVarFormat + "\""; }
            set 
            {
                m_strVarFormat = value;
            }
        }
        public virtual bool ShouldSerializeVarFormat()
        {
            return (m_strVarFormat != null);
        }

        
        public string VarLen
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strVarLen : "\"" + m_strVarLen + "\""; }
            set 
            {
                m_strVarLen = value;
            }
        }
        public virtual bool ShouldSerializeVarLen()
        {
            return (m_strVarLen != null);
        }

        
        public string NumCasesToSkipFlag
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strNumCasesToSkipFlag : "\"" + m_strNumCasesToSkipFlag + "\""; }
            set 
            {
                m_strNumCasesToSkipFlag = value;
            }
        }
        public virtual bool ShouldSerializeNumCasesToSkipFlag()
        {
            return (m_strNumCasesToSkipFlag != null);
        }

        
        public string MaxCasesToImportFlag
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMaxCasesToImportFlag : "\"" + m_strMaxCasesToImportFlag + "\""; }
            set 
            {
                m_strMaxCasesToImportFlag = value;
            }
        }
        public virtual bool ShouldSerializeMaxCasesToImportFlag()
        {
            return (m_strMaxCasesToImportFlag != null);
        }

        
        public string MissingDataTextFlag
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strMissingDataTextFlag : "\"" + m_strMissingDataTextFlag + "\""; }
            set 
            {
                m_strMissingDataTextFlag = value;
            }
        }
        public virtual bool ShouldSerializeMissingDataTextFlag()
        {
            return (m_strMissingDataTextFlag != null);
        }

        
        public string DecimalSepFlag
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strDecimalSepFlag : "\"" + m_strDecimalSepFlag + "\""; }
            set 
            {
                m_strDecimalSepFlag = value;
            }
        }
        public virtual bool ShouldSerializeDecimalSepFlag()
        {
            return (m_strDecimalSepFlag != null);
        }

        
        public string CaseDelimiterEscFlag
        {
            get { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? m_strCaseDelimiterEscFlag : "\"" + m_strCaseDelimiterEscFlag + "\""; }
            set 
            {
                m_strCaseDelimiterEscFlag = value;
            }
        }
        public virtual bool ShouldSerializeCaseDelimiterEscFlag()
        {
            return (m_strCaseDelimiterEscFlag != null);
        }

        /// <summary>
        /// Adds each non-empty setting to the collection, keyed by its property name. It reads
        /// through the getters, so values are quoted while the macro flag is set; in that state
        /// even a null field reads as two quote characters and passes the length check. Existing
        /// items in the collection are left as they are.
        /// </summary>
        public void BuildData(ref COLLECTIONLib.IXCollection objCollection)
        {
            if ((FilePath != null) && (FilePath.Length > 0) )
            {
                objCollection.Add(FilePath,"FilePath");
            }
            if ((Mode != null) && (Mode.Length > 0) )
            {
                objCollection.Add(Mode,"Mode");
            }
            if ((MatchCase != null) && (MatchCase.Length > 0) )
            {
                objCollection.Add(MatchCase,"MatchCase");
            }
            // Only one case delimiter is added, checked in the order CR, LF, Other, Fixed. For
            // example, with CR empty and both LF and Fixed set, only LF is written.
            if ((CaseDelimiterCR != null) && (CaseDelimiterCR.Length > 0) )
            {
                objCollection.Add(CaseDelimiterCR,"CaseDelimiterCR");
            }
            else if ((CaseDelimiterLF != null) && (CaseDelimiterLF.Length > 0) )
            {
                objCollection.Add(CaseDelimiterLF,"CaseDelimiterLF");
            }
            else if ((CaseDelimiterOther != null) && (CaseDelimiterOther.Length > 0) )
            {
                objCollection.Add(CaseDelimiterOther,"CaseDelimiterOther");
            }
            else if ((CaseDelimiterFixed != null) && (CaseDelimiterFixed.Length > 0) )
            {
                objCollection.Add(CaseDelimiterFixed,"CaseDelimiterFixed");
            }
            // The escape setting is added independently of which delimiter was chosen.
            if ((CaseDelimiterEsc != null) && (CaseDelimiterEsc.Length > 0) )
            {
                objCollection.Add(CaseDelimiterEsc,"CaseDelimiterEsc");
            }
            if ((NumCasesToSkip != null) && (NumCasesToSkip.Length > 0) )
            {
                objCollection.Add(NumCasesToSkip,"NumCasesToSkip");
            }
            if ((MaxCasesToImport != null) && (MaxCasesToImport.Length > 0) )
            {
                objCollection.Add(MaxCasesToImport,"MaxCasesToImport");
            }
            if ((DecimalSep != null) && (DecimalSep.Length > 0) )
            {
                objCollection.Add(DecimalSep,"DecimalSep");
            }
            if ((VarNamesFromFirstRow != null) && (VarNamesFromFirstRow.Length > 0) )
            {
                objCollection.Add(VarNamesFromFirstRow,"VarNamesFromFirstRow");
            }
            if ((MissingDataText != null) && (MissingDataText.Length > 0) )
            {
                objCollection.Add(MissingDataText,"MissingDataText");
            }
            if ((SkipBlankLines != null) && (SkipBlankLines.Length > 0) )
            {
                objCollection.Add(SkipBlankLines,"SkipBlankLines");
            }
            if ((FormatString != null) && (FormatString.Length > 0) )
            {
                objCollection.Add(FormatString,"FormatString");
            }
            if ((Omit != null) && (Omit.Length > 0) )
            {
                objCollection.Add(Omit,"Omit");
            }
            if ((VarName != null) && (VarName.Length > 0) )
            {
                objCollection.Add(VarName,"VarName");
            }
            if ((VarType != null) && (VarType.Length > 0) )
            {
                objCollection.Add(VarType,"VarType");
            }
            if ((MDCode != null) && (MDCode.Length > 0) )
            {
                objCollection.Add(MDCode,"MDCode");
            }
            if ((StripNonDigits != null) && (StripNonDigits.Length > 0) )
            {
                objCollection.Add(StripNonDigits,"StripNonDigits");
            }
            if ((VarNum != null) && (VarNum.Length > 0) )
            {
                objCollection.Add(VarNum,"VarNum");
            }
            if ((VarFormat != null) && (VarFormat.Length > 0) )
            {
                objCollection.Add(VarFormat,"VarFormat");
            }
            if ((VarLen != null) && (VarLen.Length > 0) )
            {
                objCollection.Add(VarLen,"VarLen");
            }
            if ((NumCasesToSkipFlag != null) && (NumCasesToSkipFlag.Length > 0) )
            {
                objCollection.Add(NumCasesToSkipFlag,"NumCasesToSkipFlag");
            }
            if ((MaxCasesToImportFlag != null) && (MaxCasesToImportFlag.Length > 0) )
            {
                objCollection.Add(MaxCasesToImportFlag,"MaxCasesToImportFlag");
            }
            if ((MissingDataTextFlag != null) && (MissingDataTextFlag.Length > 0) )
            {
                objCollection.Add(MissingDataTextFlag,"MissingDataTextFlag");
            }
            if ((DecimalSepFlag != null) && (DecimalSepFlag.Length > 0) )
            {
                objCollection.Add(DecimalSepFlag,"DecimalSepFlag");
            }
            if ((CaseDelimiterEscFlag != null) && (CaseDelimiterEscFlag.Length > 0) )
            {
                objCollection.Add(CaseDelimiterEscFlag,"CaseDelimiterEscFlag");
            }
        }

        /// <summary>
        /// Runs the native routine first, so the collection holds its result before anything is
        /// read back.
        /// </summary>
        public void UpdateData(IntPtr hWnd, ref object oCollection)
        {
            Support.TextImportPInvoke.TextImportDlgData(hWnd, ref oCollection);
            // The per-variable lists are cleared before reading, so a list missing from the
            // returned collection does not keep its old value. The other settings keep their
            // previous values unless a key replaces them.
            Omit = null;
            VarName = null;
            VarType = null;
            MDCode = null;
            StripNonDigits = null;
            VarNum = null;
            VarFormat = null;
            VarLen = null;
            // If oCollection holds anything other than an IXCollection, nothing is read and the
            // per-variable fields stay null.
            if ( oCollection is COLLECTIONLib.IXCollection) 
            {
                COLLECTIONLib.IXCollection theCollection = ((COLLECTIONLib.IXCollection) oCollection);
                int nCount = theCollection.Count;
                // Items are indexed from 1 to Count inclusive.
                for (int i = 1; i <= nCount; i++)
                {
                    COLLECTIONLib.XItem item = theCollection.get_Item(i);
                    string key = item.Key.ToString();
                    // Values are stored through ToString, so numbers and switches arrive as text
                    // such as "1".
                    string strValue = item.Value.ToString();
                    switch (key)
                    {
                        case "FilePath":
                            FilePath = strValue;
                            break;
                        case "Mode":
                            Mode = strValue;
                            break;
                        case "MatchCase":
                            MatchCase = strValue;
                            break;
                        // Each delimiter key clears the other three. If the collection holds
                        // several delimiter keys, the last one read wins.
                        case "CaseDelimiterCR":
                            CaseDelimiterCR = strValue;
                            CaseDelimiterLF = null;
                            CaseDelimiterOther = null;
                            CaseDelimiterFixed = null;
                            break;
                        case "CaseDelimiterLF":
                            CaseDelimiterLF = strValue;
                            CaseDelimiterCR = null;
                            CaseDelimiterOther = null;
                            CaseDelimiterFixed = null;
                            break;
                        case "CaseDelimiterOther":
                            CaseDelimiterOther = strValue;
                            CaseDelimiterCR = null;
                            CaseDelimiterLF = null;
                            CaseDelimiterFixed = null;
                            break;
                        case "CaseDelimiterFixed":
                            CaseDelimiterFixed = strValue;
                            CaseDelimiterOther = null;
                            CaseDelimiterCR = null;
                            CaseDelimiterLF = null;
                            break;
                        case "CaseDelimiterEsc":
                            CaseDelimiterEsc = strValue;
                            break;
                        case "NumCasesToSkip":
                            NumCasesToSkip = strValue;
                            break;
                        case "MaxCasesToImport":
                            MaxCasesToImport = strValue;
                            break;
                        case "DecimalSep":
                            DecimalSep = strValue;
                            break;
                        case "VarNamesFromFirstRow":
                            VarNamesFromFirstRow = strValue;
                            break;
                        case "MissingDataText":
                            MissingDataText = strValue;
                            break;
                        case "SkipBlankLines":
                            SkipBlankLines = strValue;
                            break;
                        case "FormatString":
                            FormatString = strValue;
                            break;
                        case "Omit":
                            Omit = strValue;
                            break;
                        case "VarName":
                            VarName = strValue;
                            break;
                        case "VarType":
                            VarType = strValue;
                            break;
                        case "MDCode":
                            MDCode = strValue;
                            break;
                        case "StripNonDigits":
                            StripNonDigits = strValue;
                            break;
                        case "VarNum":
                            VarNum = strValue;
                            break;
                        case "VarFormat":
                            VarFormat = strValue;
                            break;
                        case "VarLen":
                            VarLen = strValue;
                            break;
                        case "NumCasesToSkipFlag":
                            NumCasesToSkipFlag = strValue;
                            break;
                        case "MaxCasesToImportFlag":
                            MaxCasesToImportFlag = strValue;
                            break;
                        case "MissingDataTextFlag":
                            MissingDataTextFlag = strValue;
                            break;
                        case "DecimalSepFlag":
                            DecimalSepFlag = strValue;
                            break;
                        case "CaseDelimiterEscFlag":
                            CaseDelimiterEscFlag = strValue;
                            break;
                        // Keys not listed above are ignored.
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Configures the importer from the stored strings. Switches count only when exactly "1",
        /// and numeric text is converted with Convert, which throws on bad input instead of
        /// skipping it. Comparisons go through the getters, so they match "1" only while the macro
        /// flag is clear.
        /// </summary>
        public void BuildImporter(ref SpreadsheetImporter.SpreadsheetImporterClass Importer)
        {
            // The mode is always set to fixed format, whatever the Mode setting holds.
            Importer.Mode = SpreadsheetImporter.ImportModeEnum.siFixed;
            
            // Delimiter type, delimiters and escape are set only when CaseDelimiterFixed is null.
            // An empty but non-null value skips this block and also skips the clearing further
            // down, leaving the importer's delimiters as they were.
            if ( CaseDelimiterFixed == null )
            {
	            Importer.CaseDelimiterType = (MatchCase != null) ? 
                                         ((MatchCase == "1") ? 
                                            SpreadsheetImporter.StringMatchTypeEnum.ieCaseSensitive : 
                                            SpreadsheetImporter.StringMatchTypeEnum.ieCaseInsensitive)             :
                                          SpreadsheetImporter.StringMatchTypeEnum.ieCaseInsensitive         ;
        
                // One delimiter source is used, in the order CR, LF, Other. CR and LF count only
                // when exactly "1", while Other counts whenever it is non-empty.
                if ( (CaseDelimiterCR != null) && (CaseDelimiterCR == "1") )
                {
                    Importer.CaseDelimiters = "\r";
                }
                else if ( (CaseDelimiterLF != null) && (CaseDelimiterLF == "1") )
                {
                    Importer.CaseDelimiters = "\n";
                }
                else if ( (CaseDelimiterOther != null) && (CaseDelimiterOther.Length > 0) )
                {
                    // Other holds decimal character codes; for example, "44" becomes ",".
                    Importer.CaseDelimiters = ReformatDelimiters(CaseDelimiterOther);
                }
                // The escape is applied only when its switch is "1" and the escape text is
                // non-empty.
                if ( (CaseDelimiterEscFlag != null) && 
                    (CaseDelimiterEscFlag == "1") && 
                    (CaseDelimiterEsc != null) && 
                    (CaseDelimiterEsc.Length > 0) )
                {
                    Importer.CaseDelimiterEscape = CaseDelimiterEsc;
                }
            }
            if ( (CaseDelimiterFixed != null) && (CaseDelimiterFixed.Length > 0) )
            {
                // A non-empty fixed setting removes any case delimiters from the importer.
                Importer.CaseDelimiters = null;
            }
            if ((NumCasesToSkipFlag != null) &&
                (NumCasesToSkipFlag == "1") &&
                (NumCasesToSkip != null) &&
                (NumCasesToSkip.Length > 0) )
            {
                // Non-numeric text such as "ten" makes Convert.ToInt32 throw FormatException here.
                Importer.NumberOfLinesToSkip = Convert.ToInt32(NumCasesToSkip);
            }
            if ((MaxCasesToImportFlag != null) &&
                (MaxCasesToImportFlag == "1") &&
                (MaxCasesToImport != null) &&
                (MaxCasesToImport.Length > 0) )
            {
                // ToUInt32 rejects negative text with OverflowException, so "-1" throws rather
                // than setting a limit.
                Importer.MaxCases = Convert.ToUInt32(MaxCasesToImport);
            }
            if ((DecimalSepFlag != null) &&
                (DecimalSepFlag == "1") &&
                (DecimalSep != null) &&
                (DecimalSep.Length > 0) )
            {
                Importer.DecimalSeparator = DecimalSep;
            }
            if ( (VarNamesFromFirstRow != null) && (VarNamesFromFirstRow == "1") )
            {
                Importer.FirstRecordIsVariableNames = true;
            }
            if ((MissingDataTextFlag != null) &&
                (MissingDataTextFlag == "1") &&
                (MissingDataText != null) &&
                (MissingDataText.Length > 0) )
            {
                Importer.MissingDataText = MissingDataText;
            }
            if ( (SkipBlankLines != null) && (SkipBlankLines == "1") )
            {
                Importer.SkipBlankLines = true;
            }
            else
            {
                Importer.SkipBlankLines = false;
            }
            if ( (FormatString != null) && (FormatString.Length > 0) )
            {
                Importer.FormatString = FormatString;
            }
            // For example, "1=Age|3=Height" names variable 1 Age and variable 3 Height. An entry
            // without '=' makes pair[1] throw IndexOutOfRangeException, and any text after a
            // second '=' is dropped.
            if ( (VarName != null) && (VarName.Length > 0) )
            {
                string[] varNames = VarName.Split(new Char[] { '|' });
                foreach (string varName in varNames)
                {
                    string[] pair = varName.Split(new Char[] { '=' });
                    string sVarNum = pair[0];
                    string sVarName = pair[1];
                    Importer.set_VariableName(Convert.ToInt32(sVarNum),sVarName);
                }
            }
            if ( (MDCode != null) && (MDCode.Length > 0) )
            {
                string[] varNames = MDCode.Split(new Char[] { '|' });
                foreach (string varName in varNames)
                {
                    string[] pair = varName.Split(new Char[] { '=' });
                    string sVarNum = pair[0];
                    string sMDCode = pair[1];
                    Importer.set_MissingDataCode(Convert.ToInt32(sVarNum),Convert.ToDouble(sMDCode));
                }
            }
            // For example, "1|4" sets the siStripNonDigits option on variables 1 and 4; each entry
            // must be a whole number.
            if ( (StripNonDigits != null) && (StripNonDigits.Length > 0) )
            {
                string[] varNames = StripNonDigits.Split(new Char[] { '|' });
                foreach (string varName in varNames)
                {
                    Importer.set_Options(Convert.ToInt32(varName),Convert.ToUInt32(SpreadsheetImporter.ImportFlags.siStripNonDigits));
                }
            }
        }
        /// <summary>
        /// Turns a comma-separated list of decimal character codes into a string of those
        /// characters; for example, "9,59" gives a tab followed by ';'. Spaces around a code are
        /// accepted by Convert.ToInt32.
        /// </summary>
        public string ReformatDelimiters(string strDelimiters)
        {
            string strResult = "";

            // An empty input or an empty entry, as in "9,,59", gives "" to Convert.ToInt32, which
            // throws FormatException.
            string[] Delimiters = strDelimiters.Split(new Char[] { ',' });
            foreach (string strChar in Delimiters)
            {
			    // Codes below 0 or above 65535 make Convert.ToChar throw OverflowException.
			    char theChar = Convert.ToChar(Convert.ToInt32(strChar));
                strResult += theChar.ToString();
            }


            return strResult;
        }
    }
}
