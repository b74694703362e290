/*
 * Keeps the settings of a delimited-text import as nullable strings and moves them between three
 * forms: an IXCollection of keyed items, XML serialization, and a SpreadsheetImporterClass.
 * UpdateData fills the properties from a collection, BuildData writes the non-empty ones back, and
 * BuildImporter turns them into importer settings. BuildImporter applies most values only when
 * their matching Flag property is "1". Every getter wraps its value in double quotes while the
 * inherited IsFlagSet reports xmlrecordMacro, and BuildData and BuildImporter both read through
 * those getters. Null marks a setting that was never given, and the ShouldSerialize methods leave
 * such settings out.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
	using System;
	using System.Web.Script.Serialization;
	using System.Xml.Serialization;
	using AlreRen.DataMinerNodes.ViewModel.Support;

	using COLLECTIONLib;
	using SpreadsheetImporter;


	/// <summary>
	/// Derives from ViewModelBase, which supplies the IsFlagSet check and the ParametersObject
	/// property used below; neither is declared in this class.
	/// </summary>
	public class ImportDataSpec: ViewModelBase
	{
		#region Local Data

		/// <summary>
		/// Every setting is held as a string, with null meaning never set. On/off switches count as
		/// on only for the exact text "1", which is what BuildImporter compares against. Per-column
		/// lists use their own text formats, which BuildImporter parses.
		/// </summary>
		private string m_strFilePath = null;
		private string m_strMode = null;
		private string m_strMatchVar = null;
		/// <summary>
		/// The five variable-delimiter fields act as one choice: UpdateData clears the other four
		/// whenever one is loaded, and BuildData writes out only the first non-empty one.
		/// </summary>
		private string m_strVarDelimiterTab = null;
		private string m_strVarDelimiterComma = null;
		private string m_strVarDelimiterSemicolon = null;
		private string m_strVarDelimiterSpace = null;
		private string m_strVarDelimiterOther = null;
		private string m_strVarDelimiterEsc = null;
		private string m_strIgnoreConsecutiveDelimiters = null;
		private string m_strMatchCase = null;
		/// <summary>
		/// The three case-delimiter fields form one choice in the same way: carriage return, line
		/// feed, or a custom list of character codes.
		/// </summary>
		private string m_strCaseDelimiterCR = null;
		private string m_strCaseDelimiterLF = null;
		private string m_strCaseDelimiterOther = null;
		private string m_strCaseDelimiterEsc = null;
		private string m_strNumCasesToSkip = null;
		private string m_strMaxCasesToImport = null;
		private string m_strDecimalSep = null;
		private string m_strVarNamesFromFirstRow = null;
		private string m_strBegText = null;
		private string m_strEndText = null;
		private string m_strOpenQuoteEscape = null;
		private string m_strCloseQuoteEscape = null;
		private string m_strMissingDataText = null;
		private string m_strSkipBlankLines = null;
		private string m_strFormatString = null;
		private string m_strOmit = null;
		/// <summary>
		/// VarName, MDCode and StripNonDigits hold per-column lists separated by '|'. These and the
		/// other per-column fields from Omit through VarWidth are reset to null at the start of
		/// every collection load.
		/// </summary>
		private string m_strVarName = null;
		private string m_strVarType = null;
		private string m_strMDCode = null;
		private string m_strStripNonDigits = null;
		private string m_strVarNum = null;
		private string m_strVarFormat = null;
		private string m_strVarLen = null;
		private string m_strVarWidth = null;
		/// <summary>
		/// Each Flag field gates the value field with the same stem: BuildImporter copies the value
		/// onto the importer only when the flag is exactly "1" and the value is present.
		/// </summary>
		private string m_strNumCasesToSkipFlag = null;
		private string m_strMaxCasesToImportFlag = null;
		private string m_strVarNamesFromFirstRowFlag = null;
		private string m_strDecimalSepFlag = null;
		private string m_strMissingDataTextFlag = null;
		private string m_strSkipBlankLinesFlag = null;
		private string m_strBegTextFlag = null;
		private string m_strEndTextFlag = null;
		private string m_strCaseDelimEscFlag = null;
		private string m_strVarDelimEscFlag = null;
		private string m_strOpenQuoteEscapeFlag = null;
		private string m_strCloseQuoteEscapeFlag = null;
		private string m_strLockLineDelimters = null;
		/// <summary>
		/// TextEncoding switches the importer to UTF-8 only for the exact, case-sensitive text
		/// "UTF8".
		/// </summary>
		private string m_strTextEncoding = null;

		#endregion

		#region Public Methods 

		/// <summary>
		/// Only stores the caller's parameters object in the inherited ParametersObject property.
		/// </summary>
		public void WireCommands(
			object pMainParametersObject
			)
				{
					ParametersObject = pMainParametersObject;
				}

		#endregion

		#region Public Accessors 

		public string FilePath
		{
			get
			{
				// In macro-recording mode the path comes back inside double quotes. A null field
				// then formats as two quote characters, because string.Format writes a null
				// argument as empty text.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strFilePath));
				else
					return (m_strFilePath);
			}
			set
			{
				// A path that does not name an existing file is stored as an empty string.
				// File.Exists also returns false for null, so assigning null stores "" as well.
				// This makes ShouldSerializeFilePath return true after any assignment.
				m_strFilePath = value;
				if (System.IO.File.Exists(m_strFilePath) == false)
					m_strFilePath = "";
			}
		}

		/// <summary>
		/// Follows the XmlSerializer ShouldSerialize{Property} convention, so a property whose
		/// field is null is left out of the XML. Every ShouldSerialize method below tests its own
		/// field the same way, reading the raw field rather than the quoting getter.
		/// </summary>
		public virtual bool ShouldSerializeFilePath()
		{
			return (m_strFilePath != null);
		}

		/// <summary>
		/// Round-trips through the collection, but BuildImporter does not read it; the importer is
		/// always put in delimited mode.
		/// </summary>
		public string Mode
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMode));
				else
					return (m_strMode);
			}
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
		/// "1" makes BuildImporter set VariableDelimiterType to full match. Any other text, or
		/// null, gives any-match.
		/// </summary>
		public string MatchVar
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMatchVar));
				else
					return (m_strMatchVar);
			}
			set
			{
				m_strMatchVar = value;
			}
		}

		public virtual bool ShouldSerializeMatchVar()
		{
			return (m_strMatchVar != null);
		}

		/// <summary>
		/// Counts as selected only when exactly "1". BuildImporter tests tab, space, comma and
		/// semicolon in that order, so the first one equal to "1" decides the delimiter.
		/// </summary>
		public string VarDelimiterTab
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterTab));
				else
					return (m_strVarDelimiterTab);
			}
			set
			{
				m_strVarDelimiterTab = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterTab()
		{
			return (m_strVarDelimiterTab != null);
		}

		public string VarDelimiterComma
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterComma));
				else
					return (m_strVarDelimiterComma);
			}
			set
			{
				m_strVarDelimiterComma = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterComma()
		{
			return (m_strVarDelimiterComma != null);
		}

		public string VarDelimiterSemicolon
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterSemicolon));
				else
					return (m_strVarDelimiterSemicolon);
			}
			set
			{
				m_strVarDelimiterSemicolon = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterSemicolon()
		{
			return (m_strVarDelimiterSemicolon != null);
		}

		public string VarDelimiterSpace
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterSpace));
				else
					return (m_strVarDelimiterSpace);
			}
			set
			{
				m_strVarDelimiterSpace = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterSpace()
		{
			return (m_strVarDelimiterSpace != null);
		}

		/// <summary>
		/// A comma-separated list of decimal character codes, turned into delimiter characters by
		/// ReformatDelimiters. Unlike the four fixed choices, any non-empty text here counts as
		/// selected.
		/// </summary>
		public string VarDelimiterOther
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterOther));
				else
					return (m_strVarDelimiterOther);
			}
			set
			{
				m_strVarDelimiterOther = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterOther()
		{
			return (m_strVarDelimiterOther != null);
		}

		/// <summary>
		/// Copied to VariableDelimiterEscape only when VarDelimEscFlag is "1" and this text is
		/// non-empty.
		/// </summary>
		public string VarDelimiterEsc
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimiterEsc));
				else
					return (m_strVarDelimiterEsc);
			}
			set
			{
				m_strVarDelimiterEsc = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimiterEsc()
		{
			return (m_strVarDelimiterEsc != null);
		}

		/// <summary>
		/// "1" sets the importer's ConsecutiveVariableDelimitersAsMD to false. Any other value,
		/// including null, sets it to true, so BuildImporter always assigns that property.
		/// </summary>
		public string IgnoreConsecutiveDelimiters
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strIgnoreConsecutiveDelimiters));
				else
					return (m_strIgnoreConsecutiveDelimiters);
			}
			set
			{
				m_strIgnoreConsecutiveDelimiters = value;
			}
		}

		public virtual bool ShouldSerializeIgnoreConsecutiveDelimiters()
		{
			return (m_strIgnoreConsecutiveDelimiters != null);
		}

		/// <summary>
		/// Works like MatchVar, but for CaseDelimiterType: "1" gives full match, and anything else
		/// gives any-match.
		/// </summary>
		public string MatchCase
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMatchCase));
				else
					return (m_strMatchCase);
			}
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
		/// "1" selects a carriage return as the case delimiter. It is checked before LF and before
		/// the custom list.
		/// </summary>
		public string CaseDelimiterCR
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCaseDelimiterCR));
				else
					return (m_strCaseDelimiterCR);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCaseDelimiterLF));
				else
					return (m_strCaseDelimiterLF);
			}
			set
			{
				m_strCaseDelimiterLF = value;
			}
		}

		public virtual bool ShouldSerializeCaseDelimiterLF()
		{
			return (m_strCaseDelimiterLF != null);
		}

		/// <summary>
		/// A comma-separated list of character codes, decoded by ReformatDelimiters just as
		/// VarDelimiterOther is.
		/// </summary>
		public string CaseDelimiterOther
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCaseDelimiterOther));
				else
					return (m_strCaseDelimiterOther);
			}
			set
			{
				m_strCaseDelimiterOther = value;
			}
		}

		public virtual bool ShouldSerializeCaseDelimiterOther()
		{
			return (m_strCaseDelimiterOther != null);
		}

		public string CaseDelimiterEsc
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCaseDelimiterEsc));
				else
					return (m_strCaseDelimiterEsc);
			}
			set
			{
				m_strCaseDelimiterEsc = value;
			}
		}

		public virtual bool ShouldSerializeCaseDelimiterEsc()
		{
			return (m_strCaseDelimiterEsc != null);
		}

		/// <summary>
		/// Decimal integer text that becomes NumberOfLinesToSkip when NumCasesToSkipFlag is "1".
		/// Convert.ToInt32 throws on text that is not a number.
		/// </summary>
		public string NumCasesToSkip
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strNumCasesToSkip));
				else
					return (m_strNumCasesToSkip);
			}
			set
			{
				m_strNumCasesToSkip = value;
			}
		}

		public virtual bool ShouldSerializeNumCasesToSkip()
		{
			return (m_strNumCasesToSkip != null);
		}

		/// <summary>
		/// Becomes MaxCases through Convert.ToUInt32 when its flag is "1", so a negative number or
		/// non-numeric text throws there.
		/// </summary>
		public string MaxCasesToImport
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMaxCasesToImport));
				else
					return (m_strMaxCasesToImport);
			}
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
		/// Copied as text to DecimalSeparator when DecimalSepFlag is "1" and the value is
		/// non-empty.
		/// </summary>
		public string DecimalSep
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strDecimalSep));
				else
					return (m_strDecimalSep);
			}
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
		/// FirstRecordIsVariableNames is set to true only when both this value and its flag are
		/// "1". Otherwise BuildImporter leaves that importer property as it was instead of setting
		/// false.
		/// </summary>
		public string VarNamesFromFirstRow
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarNamesFromFirstRow));
				else
					return (m_strVarNamesFromFirstRow);
			}
			set
			{
				m_strVarNamesFromFirstRow = value;
			}
		}

		public virtual bool ShouldSerializeVarNamesFromFirstRow()
		{
			return (m_strVarNamesFromFirstRow != null);
		}


		/// <summary>
		/// Opening text delimiter, applied with BegTextFlag; EndText pairs with it as the closing
		/// delimiter.
		/// </summary>
		public string BegText
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strBegText));
				else
					return (m_strBegText);
			}
			set
			{
				m_strBegText = value;
			}
		}

		public virtual bool ShouldSerializeBegText()
		{
			return (m_strBegText != null);
		}

		public string EndText
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strEndText));
				else
					return (m_strEndText);
			}
			set
			{
				m_strEndText = value;
			}
		}

		public virtual bool ShouldSerializeEndText()
		{
			return (m_strEndText != null);
		}

		/// <summary>
		/// Escape text for the opening text delimiter, applied only when OpenQuoteEscapeFlag is
		/// "1".
		/// </summary>
		public string OpenQuoteEscape
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strOpenQuoteEscape));
				else
					return (m_strOpenQuoteEscape);
			}
			set
			{
				m_strOpenQuoteEscape = value;
			}
		}

		public virtual bool ShouldSerializeOpenQuoteEscape()
		{
			return (m_strOpenQuoteEscape != null);
		}

		public string CloseQuoteEscape
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCloseQuoteEscape));
				else
					return (m_strCloseQuoteEscape);
			}
			set
			{
				m_strCloseQuoteEscape = value;
			}
		}

		public virtual bool ShouldSerializeCloseQuoteEscape()
		{
			return (m_strCloseQuoteEscape != null);
		}

		/// <summary>
		/// Copied to the importer's MissingDataText when MissingDataTextFlag is "1" and the value
		/// is non-empty.
		/// </summary>
		public string MissingDataText
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMissingDataText));
				else
					return (m_strMissingDataText);
			}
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
		/// SkipBlankLines on the importer is true only when both this value and its flag are "1".
		/// BuildImporter sets it to false in every other case.
		/// </summary>
		public string SkipBlankLines
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strSkipBlankLines));
				else
					return (m_strSkipBlankLines);
			}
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
		/// Applied to the importer whenever it is non-empty, with no gating flag.
		/// </summary>
		public string FormatString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strFormatString));
				else
					return (m_strFormatString);
			}
			set
			{
				m_strFormatString = value;
			}
		}

		public virtual bool ShouldSerializeFormatString()
		{
			return (m_strFormatString != null);
		}

		public string Omit
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strOmit));
				else
					return (m_strOmit);
			}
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
		/// Format "column=name|column=name", parsed by BuildImporter into per-column variable
		/// names.
		/// </summary>
		public string VarName
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarName));
				else
					return (m_strVarName);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarType));
				else
					return (m_strVarType);
			}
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
		/// Format "column=code|column=code", where each code is parsed as a double missing-data
		/// code for that column.
		/// </summary>
		public string MDCode
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMDCode));
				else
					return (m_strMDCode);
			}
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
		/// Format "column|column", a '|'-separated list of column numbers that receive the
		/// mdxImportBadNum option.
		/// </summary>
		public string StripNonDigits
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strStripNonDigits));
				else
					return (m_strStripNonDigits);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarNum));
				else
					return (m_strVarNum);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarFormat));
				else
					return (m_strVarFormat);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarLen));
				else
					return (m_strVarLen);
			}
			set
			{
				m_strVarLen = value;
			}
		}

		public virtual bool ShouldSerializeVarLen()
		{
			return (m_strVarLen != null);
		}

		public string VarWidth
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarWidth));
				else
					return (m_strVarWidth);
			}
			set
			{
				m_strVarWidth = value;
			}
		}

		public virtual bool ShouldSerializeVarWidth()
		{
			return (m_strVarWidth != null);
		}

		public string NumCasesToSkipFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strNumCasesToSkipFlag));
				else
					return (m_strNumCasesToSkipFlag);
			}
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
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMaxCasesToImportFlag));
				else
					return (m_strMaxCasesToImportFlag);
			}
			set
			{
				m_strMaxCasesToImportFlag = value;
			}
		}

		public virtual bool ShouldSerializeMaxCasesToImportFlag()
		{
			return (m_strMaxCasesToImportFlag != null);
		}

		public string VarNamesFromFirstRowFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarNamesFromFirstRowFlag));
				else
					return (m_strVarNamesFromFirstRowFlag);
			}
			set
			{
				m_strVarNamesFromFirstRowFlag = value;
			}
		}

		public virtual bool ShouldSerializeVarNamesFromFirstRowFlag()
		{
			return (m_strVarNamesFromFirstRowFlag != null);
		}

		public string DecimalSepFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strDecimalSepFlag));
				else
					return (m_strDecimalSepFlag);
			}
			set
			{
				m_strDecimalSepFlag = value;
			}
		}

		public virtual bool ShouldSerializeDecimalSepFlag()
		{
			return (m_strDecimalSepFlag != null);
		}

		public string MissingDataTextFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strMissingDataTextFlag));
				else
					return (m_strMissingDataTextFlag);
			}
			set
			{
				m_strMissingDataTextFlag = value;
			}
		}

		public virtual bool ShouldSerializeMissingDataTextFlag()
		{
			return (m_strMissingDataTextFlag != null);
		}

		public string SkipBlankLinesFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strSkipBlankLinesFlag));
				else
					return (m_strSkipBlankLinesFlag);
			}
			set
			{
				m_strSkipBlankLinesFlag = value;
			}
		}

		public virtual bool ShouldSerializeSkipBlankLinesFlag()
		{
			return (m_strSkipBlankLinesFlag != null);
		}

		public string BegTextFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strBegTextFlag));
				else
					return (m_strBegTextFlag);
			}
			set
			{
				m_strBegTextFlag = value;
			}
		}

		public virtual bool ShouldSerializeBegTextFlag()
		{
			return (m_strBegTextFlag != null);
		}

		public string EndTextFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strEndTextFlag));
				else
					return (m_strEndTextFlag);
			}
			set
			{
				m_strEndTextFlag = value;
			}
		}

		public virtual bool ShouldSerializeEndTextFlag()
		{
			return (m_strEndTextFlag != null);
		}

		public string CaseDelimEscFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCaseDelimEscFlag));
				else
					return (m_strCaseDelimEscFlag);
			}
			set
			{
				m_strCaseDelimEscFlag = value;
			}
		}

		public virtual bool ShouldSerializeCaseDelimEscFlag()
		{
			return (m_strCaseDelimEscFlag != null);
		}

		public string VarDelimEscFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strVarDelimEscFlag));
				else
					return (m_strVarDelimEscFlag);
			}
			set
			{
				m_strVarDelimEscFlag = value;
			}
		}

		public virtual bool ShouldSerializeVarDelimEscFlag()
		{
			return (m_strVarDelimEscFlag != null);
		}

		public string OpenQuoteEscapeFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strOpenQuoteEscapeFlag));
				else
					return (m_strOpenQuoteEscapeFlag);
			}
			set
			{
				m_strOpenQuoteEscapeFlag = value;
			}
		}

		public virtual bool ShouldSerializeOpenQuoteEscapeFlag()
		{
			return (m_strOpenQuoteEscapeFlag != null);
		}

		public string CloseQuoteEscapeFlag
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strCloseQuoteEscapeFlag));
				else
					return (m_strCloseQuoteEscapeFlag);
			}
			set
			{
				m_strCloseQuoteEscapeFlag = value;
			}
		}

		public virtual bool ShouldSerializeCloseQuoteEscapeFlag()
		{
			return (m_strCloseQuoteEscapeFlag != null);
		}

		/// <summary>
		/// Backed by m_strLockLineDelimters. Only BuildData and UpdateData pass it through;
		/// BuildImporter does not read it.
		/// </summary>
		public string LockLineDelimiters
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strLockLineDelimters));
				else
					return (m_strLockLineDelimters);
			}
			set
			{
				m_strLockLineDelimters = value;
			}
		}

		public virtual bool ShouldSerializeLockLineDelimiters()
		{
			return (m_strLockLineDelimters != null);
		}

		public string TextEncoding
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
					return (string.Format("\"{0}\"", m_strTextEncoding));
				else
					return (m_strTextEncoding);
			}
			set
			{
				m_strTextEncoding = value;
			}
		}

		public virtual bool ShouldSerializeTextEncoding()
		{
			return (m_strTextEncoding != null);
		}

		#endregion

		#region Import/Export Collection Handling

		/// <summary>
		/// Appends each setting whose getter value is non-null and non-empty, passing the value
		/// first and its name second. The names are the same strings UpdateData switches on.
		/// </summary>
		public void BuildData(
			ref IXCollection objCollection
		)
		{
			// Values are read through the getters, so in macro-recording mode each one carries
			// surrounding quotes. Even a null field then reads as two quote characters, which has
			// length 2 and is added.
			if (FilePath != null && FilePath.Length > 0)
				objCollection.Add(FilePath, "FilePath");
			if (Mode != null && Mode.Length > 0)
				objCollection.Add(Mode, "Mode");
			if (MatchVar != null && MatchVar.Length > 0)
				objCollection.Add(MatchVar, "MatchVar");
			// Only the first non-empty delimiter among tab, comma, semicolon, space and other is
			// written. For example, with Tab null and Comma "1", only VarDelimiterComma is added.
			// This order differs from BuildImporter's order: tab, space, comma, semicolon.
			if (VarDelimiterTab != null && VarDelimiterTab.Length > 0)
				objCollection.Add(VarDelimiterTab, "VarDelimiterTab");
			else if (VarDelimiterComma != null && VarDelimiterComma.Length > 0)
				objCollection.Add(VarDelimiterComma, "VarDelimiterComma");
			else if (VarDelimiterSemicolon != null && VarDelimiterSemicolon.Length > 0)
				objCollection.Add(VarDelimiterSemicolon, "VarDelimiterSemicolon");
			else if (VarDelimiterSpace != null && VarDelimiterSpace.Length > 0)
				objCollection.Add(VarDelimiterSpace, "VarDelimiterSpace");
			else if (VarDelimiterOther != null && VarDelimiterOther.Length > 0)
				objCollection.Add(VarDelimiterOther, "VarDelimiterOther");
			// The escape is written independently of which delimiter was chosen above.
			if (VarDelimiterEsc != null && VarDelimiterEsc.Length > 0)
				objCollection.Add(VarDelimiterEsc, "VarDelimiterEsc");
			if (IgnoreConsecutiveDelimiters != null && IgnoreConsecutiveDelimiters.Length > 0)
				objCollection.Add(IgnoreConsecutiveDelimiters, "IgnoreConsecutiveDelimiters");
			if (MatchCase != null && MatchCase.Length > 0)
				objCollection.Add(MatchCase, "MatchCase");
			// Applies the same one-of rule to the case delimiters: CR first, then LF, then the
			// custom list.
			if (CaseDelimiterCR != null && CaseDelimiterCR.Length > 0)
				objCollection.Add(CaseDelimiterCR, "CaseDelimiterCR");
			else if (CaseDelimiterLF != null && CaseDelimiterLF.Length > 0)
				objCollection.Add(CaseDelimiterLF, "CaseDelimiterLF");
			else if (CaseDelimiterOther != null && CaseDelimiterOther.Length > 0)
				objCollection.Add(CaseDelimiterOther, "CaseDelimiterOther");
			if (CaseDelimiterEsc != null && CaseDelimiterEsc.Length > 0)
				objCollection.Add(CaseDelimiterEsc, "CaseDelimiterEsc");
			if (NumCasesToSkip != null && NumCasesToSkip.Length > 0)
				objCollection.Add(NumCasesToSkip, "NumCasesToSkip");
			if (MaxCasesToImport != null && MaxCasesToImport.Length > 0)
				objCollection.Add(MaxCasesToImport, "MaxCasesToImport");
			if (DecimalSep != null && DecimalSep.Length > 0)
				objCollection.Add(DecimalSep, "DecimalSep");
			if (VarNamesFromFirstRow != null && VarNamesFromFirstRow.Length > 0)
				objCollection.Add(VarNamesFromFirstRow, "VarNamesFromFirstRow");
			if (BegText != null && BegText.Length > 0)
				objCollection.Add(BegText, "BegText");
			if (EndText != null && EndText.Length > 0)
				objCollection.Add(EndText, "EndText");
			if (OpenQuoteEscape != null && OpenQuoteEscape.Length > 0)
				objCollection.Add(OpenQuoteEscape, "OpenQuoteEscape");
			if (CloseQuoteEscape != null && CloseQuoteEscape.Length > 0)
				objCollection.Add(CloseQuoteEscape, "CloseQuoteEscape");
			if (MissingDataText != null && MissingDataText.Length > 0)
				objCollection.Add(MissingDataText, "MissingDataText");
			if (SkipBlankLines != null && SkipBlankLines.Length > 0)
				objCollection.Add(SkipBlankLines, "SkipBlankLines");
			if (FormatString != null && FormatString.Length > 0)
				objCollection.Add(FormatString, "FormatString");
			if (Omit != null && Omit.Length > 0)
				objCollection.Add(Omit, "Omit");
			if (VarName != null && VarName.Length > 0)
				objCollection.Add(VarName, "VarName");
			if (VarType != null && VarType.Length > 0)
				objCollection.Add(VarType, "VarType");
			if (MDCode != null && MDCode.Length > 0)
				objCollection.Add(MDCode, "MDCode");
			if (StripNonDigits != null && StripNonDigits.Length > 0)
				objCollection.Add(StripNonDigits, "StripNonDigits");
			if (VarNum != null && VarNum.Length > 0)
				objCollection.Add(VarNum, "VarNum");
			if (VarFormat != null && VarFormat.Length > 0)
				objCollection.Add(VarFormat, "VarFormat");
			if (VarLen != null && VarLen.Length > 0)
				objCollection.Add(VarLen, "VarLen");
			if (VarWidth != null && VarWidth.Length > 0)
				objCollection.Add(VarWidth, "VarWidth");
			// The Flag settings are written whatever their value, so a "0" flag is kept alongside
			// its value.
			if (NumCasesToSkipFlag != null && NumCasesToSkipFlag.Length > 0)
				objCollection.Add(NumCasesToSkipFlag, "NumCasesToSkipFlag");
			if (MaxCasesToImportFlag != null && MaxCasesToImportFlag.Length > 0)
				objCollection.Add(MaxCasesToImportFlag, "MaxCasesToImportFlag");
			if (VarNamesFromFirstRowFlag != null && VarNamesFromFirstRowFlag.Length > 0)
				objCollection.Add(VarNamesFromFirstRowFlag, "VarNamesFromFirstRowFlag");
			if (DecimalSepFlag != null && DecimalSepFlag.Length > 0)
				objCollection.Add(DecimalSepFlag, "DecimalSepFlag");
			if (MissingDataTextFlag != null && MissingDataTextFlag.Length > 0)
				objCollection.Add(MissingDataTextFlag, "MissingDataTextFlag");
			if (SkipBlankLinesFlag != null && SkipBlankLinesFlag.Length > 0)
				objCollection.Add(SkipBlankLinesFlag, "SkipBlankLinesFlag");
			if (BegTextFlag != null && BegTextFlag.Length > 0)
				objCollection.Add(BegTextFlag, "BegTextFlag");
			if (EndTextFlag != null && EndTextFlag.Length > 0)
				objCollection.Add(EndTextFlag, "EndTextFlag");
			if (CaseDelimEscFlag != null && CaseDelimEscFlag.Length > 0)
				objCollection.Add(CaseDelimEscFlag, "CaseDelimEscFlag");
			if (VarDelimEscFlag != null && VarDelimEscFlag.Length > 0)
				objCollection.Add(VarDelimEscFlag, "VarDelimEscFlag");
			if (OpenQuoteEscapeFlag != null && OpenQuoteEscapeFlag.Length > 0)
				objCollection.Add(OpenQuoteEscapeFlag, "OpenQuoteEscapeFlag");
			if (CloseQuoteEscapeFlag != null && CloseQuoteEscapeFlag.Length > 0)
				objCollection.Add(CloseQuoteEscapeFlag, "CloseQuoteEscapeFlag");
			// string.IsNullOrEmpty performs the same test as the explicit null and length checks
			// above.
			if (!string.IsNullOrEmpty(LockLineDelimiters))
				objCollection.Add(LockLineDelimiters, "LockLineDelimiters");
			if (!string.IsNullOrEmpty(TextEncoding))
				objCollection.Add(TextEncoding, "TextEncoding");
		}

		/// <summary>
		/// Loads settings from a collection of keyed items. Any property whose key is absent keeps
		/// its current value, except the per-column ones reset just below.
		/// </summary>
		public void UpdateData(
			IXCollection objCollection
		)
		{
			// These per-column settings are reset so that a collection without them cannot leave
			// column lists from an earlier load in place. All other properties keep their previous
			// values when their key is missing.
			Omit = null;
			VarName = null;
			VarType = null;
			MDCode = null;
			StripNonDigits = null;
			VarNum = null;
			VarFormat = null;
			VarLen = null;
			VarWidth = null;

			int iCount = objCollection.Count;
			// Items are fetched by index from 1 through Count inclusive, so the collection is
			// treated as 1-based. An empty collection runs no iterations and leaves only the reset
			// above.
			for (int vI = 1; vI <= iCount; vI++)
			{
				XItem objItem = objCollection.get_Item(vI);
				// Key and Value both go through ToString, so every value is stored as text,
				// whatever type the collection item holds.
				string iKey = objItem.Key.ToString();
				string strValue = objItem.Value.ToString();

				switch (iKey)
				{
					case "FilePath":
						// Goes through the FilePath setter, so a path to a file that does not
						// exist is stored as "".
						FilePath = strValue;
						break;
					case "Mode":
						Mode = strValue;
						break;
					case "MatchVar":
						MatchVar = strValue;
						break;
					// Loading one delimiter clears the other four. If the collection holds several
					// delimiter keys, the last in index order wins; for example, VarDelimiterTab
					// followed by VarDelimiterComma leaves only Comma set.
					case "VarDelimiterTab":
						VarDelimiterTab = strValue;
						VarDelimiterComma = null;
						VarDelimiterSemicolon = null;
						VarDelimiterSpace = null;
						VarDelimiterOther = null;
						break;
					case "VarDelimiterComma":
						VarDelimiterComma = strValue;
						VarDelimiterTab = null;
						VarDelimiterSemicolon = null;
						VarDelimiterSpace = null;
						VarDelimiterOther = null;
						break;
					case "VarDelimiterSemicolon":
						VarDelimiterSemicolon = strValue;
						VarDelimiterComma = null;
						VarDelimiterTab = null;
						VarDelimiterSpace = null;
						VarDelimiterOther = null;
						break;
					case "VarDelimiterSpace":
						VarDelimiterSpace = strValue;
						VarDelimiterSemicolon = null;
						VarDelimiterComma = null;
						VarDelimiterTab = null;
						VarDelimiterOther = null;
						break;
					case "VarDelimiterOther":
						VarDelimiterOther = strValue;
						VarDelimiterSpace = null;
						VarDelimiterSemicolon = null;
						VarDelimiterComma = null;
						VarDelimiterTab = null;
						break;
					case "VarDelimiterEsc":
						VarDelimiterEsc = strValue;
						break;
					case "IgnoreConsecutiveDelimiters":
						IgnoreConsecutiveDelimiters = strValue;
						break;
					case "MatchCase":
						MatchCase = strValue;
						break;
					// The three case delimiters follow the same last-one-wins rule, each clearing
					// the other two.
					case "CaseDelimiterCR":
						CaseDelimiterCR = strValue;
						CaseDelimiterLF = null;
						CaseDelimiterOther = null;
						break;
					case "CaseDelimiterLF":
						CaseDelimiterLF = strValue;
						CaseDelimiterCR = null;
						CaseDelimiterOther = null;
						break;
					case "CaseDelimiterOther":
						CaseDelimiterOther = strValue;
						CaseDelimiterCR = null;
						CaseDelimiterLF = null;
						break;
					case "CaseDelimiterEsc":
						CaseDelimiterEsc = strValue;
						break;

					// From here on each key simply overwrites its own property, with no effect on
					// any other setting.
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
					case "BegText":
						BegText = strValue;
						break;
					case "EndText":
						EndText = strValue;
						break;
					case "OpenQuoteEscape":
						OpenQuoteEscape = strValue;
						break;
					case "CloseQuoteEscape":
						CloseQuoteEscape = strValue;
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
					case "VarWidth":
						VarWidth = strValue;
						break;
					case "NumCasesToSkipFlag":
						NumCasesToSkipFlag = strValue;
						break;
					case "MaxCasesToImportFlag":
						MaxCasesToImportFlag = strValue;
						break;
					case "VarNamesFromFirstRowFlag":
						VarNamesFromFirstRowFlag = strValue;
						break;
					case "DecimalSepFlag":
						DecimalSepFlag = strValue;
						break;
					case "MissingDataTextFlag":
						MissingDataTextFlag = strValue;
						break;
					case "SkipBlankLinesFlag":
						SkipBlankLinesFlag = strValue;
						break;
					case "BegTextFlag":
						BegTextFlag = strValue;
						break;
					case "EndTextFlag":
						EndTextFlag = strValue;
						break;
					case "CaseDelimEscFlag":
						CaseDelimEscFlag = strValue;
						break;
					case "VarDelimEscFlag":
						VarDelimEscFlag = strValue;
						break;
					case "OpenQuoteEscapeFlag":
						OpenQuoteEscapeFlag = strValue;
						break;
					case "CloseQuoteEscapeFlag":
						CloseQuoteEscapeFlag = strValue;
						break;
					case "LockLineDelimiters":
						LockLineDelimiters = strValue;
						break;
					case "TextEncoding":
						TextEncoding = strValue;
						break;
					// Keys with no matching case are ignored without error.
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Passes the window handle and the collection reference to FreeImportDlgData, which may
		/// replace the object the reference points to. Only afterwards is the object tested and
		/// loaded.
		/// </summary>
		public void UpdateData(nint hWnd, ref object oCollection)
		{
			TextImportPInvoke.FreeImportDlgData(hWnd, ref oCollection);
			// The is test is false for null and for any object that is not an IXCollection; in
			// those cases no property changes.
			if (oCollection is IXCollection)
			{
				IXCollection objCollection = oCollection as IXCollection;
				UpdateData(objCollection);
			}
		}

		/// <summary>
		/// Copies the settings onto the importer in a fixed order. Flag-gated settings are written
		/// only when their flag is "1"; otherwise the importer's existing value is left untouched.
		/// SkipBlankLines, ConsecutiveVariableDelimitersAsMD and both match types are assigned on
		/// every call.
		/// </summary>
		public void BuildImporter(
			ref SpreadsheetImporterClass Importer
		)
		{
			// Mode is not consulted; the importer is always put in delimited mode.
			Importer.Mode = ImportModeEnum.imDelimited;

			if (MatchVar != null)
				Importer.VariableDelimiterType = (MatchVar == "1") ?
					StringMatchTypeEnum.siFullMatch : StringMatchTypeEnum.siAnyMatch;
			else
				Importer.VariableDelimiterType = StringMatchTypeEnum.siAnyMatch;

			// Order of precedence is tab, space, comma, semicolon, then the custom list. If none
			// applies, VariableDelimiters is not assigned at all.
			if (VarDelimiterTab != null && VarDelimiterTab == "1")
				Importer.VariableDelimiters = "\t";
			else if (VarDelimiterSpace != null && VarDelimiterSpace == "1")
				Importer.VariableDelimiters = " ";
			else if (VarDelimiterComma != null && VarDelimiterComma == "1")
				Importer.VariableDelimiters = ",";
			else if (VarDelimiterSemicolon != null && VarDelimiterSemicolon == "1")
				Importer.VariableDelimiters = ";";
			else if (VarDelimiterOther != null && VarDelimiterOther.Length > 0)
				Importer.VariableDelimiters = ReformatDelimiters(VarDelimiterOther);

			// The escape needs both the flag "1" and a non-empty value; either one missing leaves
			// VariableDelimiterEscape unchanged.
			if (VarDelimEscFlag != null && VarDelimEscFlag == "1" && VarDelimiterEsc != null && VarDelimiterEsc.Length > 0)
				Importer.VariableDelimiterEscape = VarDelimiterEsc;

			// The sense is inverted: ignoring consecutive delimiters means not treating them as
			// MD, so "1" gives false.
			if (IgnoreConsecutiveDelimiters != null && IgnoreConsecutiveDelimiters == "1")
				Importer.ConsecutiveVariableDelimitersAsMD = false;
			else
				Importer.ConsecutiveVariableDelimitersAsMD = true;

			if (MatchCase != null)
				Importer.CaseDelimiterType = (MatchCase == "1") ?
					StringMatchTypeEnum.siFullMatch : StringMatchTypeEnum.siAnyMatch;
			else
				Importer.CaseDelimiterType = StringMatchTypeEnum.siAnyMatch;

			// CR is preferred over LF, and LF over the custom list. If none applies,
			// CaseDelimiters keeps its existing value.
			if (CaseDelimiterCR != null && CaseDelimiterCR == "1")
				Importer.CaseDelimiters = "\r";
			else if (CaseDelimiterLF != null && CaseDelimiterLF == "1")
				Importer.CaseDelimiters = "\n";
			else if (CaseDelimiterOther != null && CaseDelimiterOther.Length > 0)
				Importer.CaseDelimiters = ReformatDelimiters(CaseDelimiterOther);

			if (CaseDelimEscFlag != null && CaseDelimEscFlag == "1" && CaseDelimiterEsc != null && CaseDelimiterEsc.Length > 0)
				Importer.CaseDelimiterEscape = CaseDelimiterEsc;



			// Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
			// beyond the Int32 range, aborting the rest of this method.
			if (NumCasesToSkipFlag != null && NumCasesToSkipFlag == "1" && NumCasesToSkip != null && NumCasesToSkip.Length > 0)
				Importer.NumberOfLinesToSkip = System.Convert.ToInt32(NumCasesToSkip);

			// Convert.ToUInt32 also throws OverflowException for a negative count such as "-1".
			if (MaxCasesToImportFlag != null && MaxCasesToImportFlag == "1" && MaxCasesToImport != null && MaxCasesToImport.Length > 0)
				Importer.MaxCases = System.Convert.ToUInt32(MaxCasesToImport);

			if (DecimalSepFlag != null && DecimalSepFlag == "1" && DecimalSep != null && DecimalSep.Length > 0)
				Importer.DecimalSeparator = DecimalSep;

			if (VarNamesFromFirstRowFlag != null && VarNamesFromFirstRowFlag == "1" && VarNamesFromFirstRow != null && VarNamesFromFirstRow == "1")
				Importer.FirstRecordIsVariableNames = true;

			if (BegTextFlag != null && BegTextFlag == "1" && BegText != null && BegText.Length > 0)
				Importer.OpenTextDelimiter = BegText;

			if (EndTextFlag != null && EndTextFlag == "1" && EndText != null && EndText.Length > 0)
				Importer.CloseTextDelimiter = EndText;

			if (OpenQuoteEscapeFlag != null && OpenQuoteEscapeFlag == "1" && OpenQuoteEscape != null && OpenQuoteEscape.Length > 0)
				Importer.OpenTextDelimiterEscape = OpenQuoteEscape;

			if (CloseQuoteEscapeFlag != null && CloseQuoteEscapeFlag == "1" && CloseQuoteEscape != null && CloseQuoteEscape.Length > 0)
				Importer.CloseTextDelimiterEscape = CloseQuoteEscape;

			if (MissingDataTextFlag != null && MissingDataTextFlag == "1" && MissingDataText != null && MissingDataText.Length > 0)
				Importer.MissingDataText = MissingDataText;

			// Unlike the other gated switches, this one always assigns: true only when both
			// strings are "1", otherwise false.
			if (SkipBlankLinesFlag != null && SkipBlankLinesFlag == "1" && SkipBlankLines != null && SkipBlankLines == "1")
				Importer.SkipBlankLines = true;
			else
				Importer.SkipBlankLines = false;

			if (FormatString != null && FormatString.Length > 0)
				Importer.FormatString = FormatString;

			// Each '|'-separated entry is "column=name". For example, "1=Age|3=Weight" calls
			// set_VariableName(1, "Age") and set_VariableName(3, "Weight").
			if (VarName != null && VarName.Length > 0)
			{
				string[] pairs = VarName.Split('|');
				foreach (string pair in pairs)
				{
					// Only the first two parts are used, so "2=a=b" names column 2 "a". An entry
					// without '=' (including the empty entry after a trailing '|') has no second
					// part and throws IndexOutOfRangeException.
					string[] varPair = pair.Split('=');
					string strColumn = varPair[0];
					string strValue = varPair[1];
					// The column part must be decimal integer text, or Convert.ToInt32 throws.
					int iCol = System.Convert.ToInt32(strColumn);
					Importer.set_VariableName(iCol, strValue);
				}
			}

			// Each entry is "column=code". For example, "2=-99|5=999" sets missing-data code -99.0
			// for column 2 and 999.0 for column 5.
			if (MDCode != null && MDCode.Length > 0)
			{
				string[] pairs = MDCode.Split('|');
				foreach (string pair in pairs)
				{
					string[] varPair = pair.Split('=');
					string strColumn = varPair[0];
					string strValue = varPair[1];
					int iCol = System.Convert.ToInt32(strColumn);
					double dCode = System.Convert.ToDouble(strValue);
					Importer.set_MissingDataCode(iCol, dCode);
				}
			}

			// Each entry is a bare column number. For example, "1|4" calls set_Options for columns
			// 1 and 4.
			if (StripNonDigits != null && StripNonDigits.Length > 0)
			{
				string[] pairs = StripNonDigits.Split('|');
				foreach (string pair in pairs)
				{
					int iCol = System.Convert.ToInt32(pair);
					// The options value passed is mdxImportBadNum alone, cast to uint; no other
					// option bits are combined with it.
					Importer.set_Options(iCol, (uint)ImportFlags.mdxImportBadNum);
				}
			}

			// Only the exact text "UTF8" turns on UTF8. Any other text leaves the importer's
			// setting unchanged rather than turning it off.
			if (TextEncoding != null && TextEncoding == "UTF8")
				Importer.UTF8 = true;
		}

		/// <summary>
		/// Turns a comma-separated list of decimal character codes into a string holding those
		/// characters, in order. For example, "44,59" yields ",;". A comma can only be given by its
		/// code, since commas separate the entries.
		/// </summary>
		public string ReformatDelimiters(
			string strDelimiters
			)
		{
			string strResult = "";
			string[] parts = strDelimiters.Split(',');
			foreach (string part in parts)
			{
				// Non-numeric or empty parts throw FormatException, and Convert.ToChar throws
				// OverflowException for codes outside 0 to 65535.
				int iChar = System.Convert.ToInt32(part);
				char cChar = System.Convert.ToChar(iChar);
				strResult += cChar;
			}
			return (strResult);
		}
		#endregion
	}
}
