/*
 * Holds the HDFS export settings: target server and path, field delimiter, header and label
 * options, number formatting and line-ending style. The five field delimiters act as a radio
 * group. Setting one to true sets the other four to false through their own setters, and every
 * delimiter setter then raises notifications for all five. Text labels and numbers form a second
 * pair that clears the same way. The case-delimiter flags do not clear one another; each setter
 * only stores its value and raises notifications for the whole group.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.Solution;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// By default the tab delimiter, variable names in the first row, text labels, display
    /// formatting and the Unix line end are on, and English formatting follows the culture in
    /// effect at construction.
    /// </summary>
    [Serializable()] //Indicating that this CLR type could be serialized into binary or xml
    public class HdfsExportDataSpec : ViewModelBase
    {
        #region ViewModel

        #region Comands
        /// <summary>
        /// SelectHdfsExportPath stays null until this runs, and ParametersObject is the object that
        /// _SelectHdfsExportPath forwards browse requests to.
        /// </summary>
        public void WireCommands(Object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;
            this.SelectHdfsExportPath = new RelayCommand(this._SelectHdfsExportPath);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Kept out of XML; WireCommands recreates it after loading.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectHdfsExportPath { get; private set; }
        public void _SelectHdfsExportPath(Object val)
        {
            // If the parameters object does not implement IHdfsExportCommmands, the browse request
            // is ignored.
            IHdfsExportCommmands vm = ParametersObject as IHdfsExportCommmands;

            if (vm != null)
            {
                vm.ExecuteBrowse(val);
            }
        }

        private IHdfsExportCommmands HdfsExportCommands { get; set; }
        /// <summary>
        /// Null until it is set; IsHdfsExportPathValid and AreHdfsSettingsValid both treat null and
        /// empty as missing.
        /// </summary>
        private string m_strHdfsExportPath;
        private bool m_bExportDataTab = true;
        private bool m_bExportDataComma;
        private bool m_bExportDataSpace;
        private bool m_bExportDataSemicolon;
        private bool m_bExportDataOther;
        /// <summary>
        /// The two Other texts start empty, and HdfsExportData.Validate rejects them as blank
        /// whenever the matching Other flag is on.
        /// </summary>
        private String m_strExportDataOtherText = "";
        private bool m_bExportDataVariableNamesToFirstRow = true;
        private bool m_bExportDataIncludeLongVariableName;
        private bool m_bExportDataCaseNamesToFirstColumn;
        private bool m_bExportDataUseTextLabels = true;
        private bool m_bExportDataUseNumbers;
        private bool m_bExportDataUseDisplayFormatting = true;
        /// <summary>
        /// Evaluated once for each new instance: it starts true under a culture whose decimal
        /// separator is "." and false under one that uses ",".
        /// </summary>
        private bool m_bExportDataUseEnglishFormatting = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".";
        private bool m_bExportCaseDelimiterUnix = true;
        private bool m_bExportCaseDelimiterWindows;
        private bool m_bExportCaseDelimiterMac;
        private bool m_bExportCaseDelimiterOther;
        private String m_strExportCaseDelimiterOtherText = "";
        #endregion

        #region Settings

        #region Constructor

        public HdfsExportDataSpec() : base()
        {
        }

        #endregion
        //These arguments all must be included inside the MungeXmlString since they all may be written to file
        //in a "file header"-like manner that in unique in it's content. Adding "Quotes" around the content makes sure
        //that everything will end up as expected and will prevent undesirable parsing
        private String MungeXmlString(String value)
        {
            // The same quoting rule applies to HdfsExportPath and ExportCaseDelimiterOtherText,
            // and ExportDataOtherText repeats it inline.
            if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                return value;
            else
                return String.Format("\"{0}\"", value);
        }

        private bool ShouldSerializeString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 0 means no server; Validate in HdfsExportData and AreHdfsSettingsValid both rely on
        /// that. This auto-property raises no change notification.
        /// </summary>
        public int ServerID
        {
            get;
            set;
        }

        public String HdfsExportPath
        {
            get { return MungeXmlString(m_strHdfsExportPath); }
            set
            {
                m_strHdfsExportPath = value;
                OnPropertyChanged("HdfsExportPath");
                // AreHdfsSettingsValid depends on the path, so bound controls have to re-read it
                // as well.
                OnPropertyChanged("AreHdfsSettingsValid");
            }
        }

        public bool ShouldSerializeHdfsExportPath()
        {
            // Returns true only for a non-empty path while no macro is being recorded, even though
            // the getter would quote the path during recording.
            return ShouldSerializeString(this.m_strHdfsExportPath) && !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnore]
        public bool IsHdfsExportPathValid
        {
            get { return (!String.IsNullOrEmpty(m_strHdfsExportPath)); }
        }

        [XmlIgnore]
        public bool AreHdfsSettingsValid
        {
            // Both conditions must hold; for example, ServerID 3 with an empty path is still
            // invalid.
            get { return ServerID != 0 && !String.IsNullOrEmpty(m_strHdfsExportPath); }
        }

        #endregion

        #region Properties

        public bool ExportDataTab
        {
            get { return m_bExportDataTab; }
            set
            {
                // Only a true value clears the others. The nested setters receive false and skip
                // their own clearing block, so the calls go no deeper.
                if (value)
                {
                    ExportDataComma = false;
                    ExportDataSpace = false;
                    ExportDataSemicolon = false;
                    ExportDataOther = false;
                }
                // The field is stored after the clearing calls, and all five names are raised
                // because the nested setters may have changed their fields too.
                m_bExportDataTab = value;
                OnPropertyChanged("ExportDataTab");
                OnPropertyChanged("ExportDataComma");
                OnPropertyChanged("ExportDataSpace");
                OnPropertyChanged("ExportDataSemicolon");
                OnPropertyChanged("ExportDataOther");
            }
        }

        public bool ExportDataComma
        {
            get { return m_bExportDataComma; }
            set
            {
                if (value)
                {
                    ExportDataTab = false;
                    ExportDataSpace = false;
                    ExportDataSemicolon = false;
                    ExportDataOther = false;
                }
                m_bExportDataComma = value;
                OnPropertyChanged("ExportDataTab");
                OnPropertyChanged("ExportDataComma");
                OnPropertyChanged("ExportDataSpace");
                OnPropertyChanged("ExportDataSemicolon");
                OnPropertyChanged("ExportDataOther");
            }
        }

        public bool ExportDataSpace
        {
            get { return m_bExportDataSpace; }
            set
            {
                if (value)
                {
                    ExportDataTab = false;
                    ExportDataComma = false;
                    ExportDataSemicolon = false;
                    ExportDataOther = false;
                }
                m_bExportDataSpace = value;
                OnPropertyChanged("ExportDataTab");
                OnPropertyChanged("ExportDataComma");
                OnPropertyChanged("ExportDataSpace");
                OnPropertyChanged("ExportDataSemicolon");
                OnPropertyChanged("ExportDataOther");
            }
        }

        public bool ExportDataSemicolon
        {
            get { return m_bExportDataSemicolon; }
            set
            {
                if (value)
                {
                    this.ExportDataTab = false;
                    this.ExportDataComma = false;
                    this.ExportDataSpace = false;
                    this.ExportDataOther = false;
                }
                this.m_bExportDataSemicolon = value;
                OnPropertyChanged("ExportDataTab");
                OnPropertyChanged("ExportDataComma");
                OnPropertyChanged("ExportDataSpace");
                OnPropertyChanged("ExportDataSemicolon");
                OnPropertyChanged("ExportDataOther");
            }
        }

        public bool ExportDataOther
        {
            get { return m_bExportDataOther; }
            set
            {
                // Turning Other on clears the four fixed delimiters but leaves ExportDataOtherText
                // as it was.
                if (value)
                {
                    ExportDataTab = false;
                    ExportDataComma = false;
                    ExportDataSpace = false;
                    ExportDataSemicolon = false;
                }
                m_bExportDataOther = value;
                OnPropertyChanged("ExportDataTab");
                OnPropertyChanged("ExportDataComma");
                OnPropertyChanged("ExportDataSpace");
                OnPropertyChanged("ExportDataSemicolon");
                OnPropertyChanged("ExportDataOther");
            }
        }

        public String ExportDataOtherText
        {
            get
            {
                // The same quoting as MungeXmlString, written out inline.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return (String.Format("\"{0}\"", m_strExportDataOtherText));
                else
                    return (m_strExportDataOtherText);
            }
            // This setter raises no change notification.
            set { m_strExportDataOtherText = value; }
        }

        public bool ExportDataVariableNamesToFirstRow
        {
            get { return m_bExportDataVariableNamesToFirstRow; }
            set
            {
                m_bExportDataVariableNamesToFirstRow = value;
                OnPropertyChanged("ExportDataVariableNamesToFirstRow");
            }
        }

        public bool ExportDataIncludeLongVariableName
        {
            get { return m_bExportDataIncludeLongVariableName; }
            set
            {
                m_bExportDataIncludeLongVariableName = value;
                OnPropertyChanged("ExportDataIncludeLongVariableName");
            }
        }

        public bool ExportDataCaseNamesToFirstColumn
        {
            get { return m_bExportDataCaseNamesToFirstColumn; }
            set
            {
                m_bExportDataCaseNamesToFirstColumn = value;
                OnPropertyChanged("ExportDataCaseNamesToFirstColumn");
            }
        }

        public bool ExportDataUseTextLabels
        {
            get { return m_bExportDataUseTextLabels; }
            set
            {
                // Setting text labels to true forces numbers to false, but setting it to false
                // leaves numbers unchanged, so both can end up false.
                if (value)
                    ExportDataUseNumbers = false;
                m_bExportDataUseTextLabels = value;
                OnPropertyChanged("ExportDataUseTextLabels");
                OnPropertyChanged("ExportDataUseNumbers");
            }
        }

        public bool ExportDataUseNumbers
        {
            get { return m_bExportDataUseNumbers; }
            set
            {
                // The mirror of ExportDataUseTextLabels: true clears text labels, and false
                // touches nothing else.
                if (value)
                    ExportDataUseTextLabels = false;
                m_bExportDataUseNumbers = value;
                OnPropertyChanged("ExportDataUseTextLabels");
                OnPropertyChanged("ExportDataUseNumbers");
            }
        }

        public bool ExportDataUseDisplayFormatting
        {
            get { return m_bExportDataUseDisplayFormatting; }
            set
            {
                m_bExportDataUseDisplayFormatting = value;
                OnPropertyChanged("ExportDataUseDisplayFormatting");
            }
        }

        public bool ExportDataUseEnglishFormatting
        {
            // HdfsExportData.OKButtonClicked rejects Other set to "." while this is on.
            get { return m_bExportDataUseEnglishFormatting; }
            set
            {
                m_bExportDataUseEnglishFormatting = value;
                OnPropertyChanged("ExportDataUseEnglishFormatting");
            }
        }

        private void UpdateCaseDelimiters()
        {
            // Raises all four names after any one of them changes, so bound controls re-read the
            // whole group.
            OnPropertyChanged("ExportCaseDelimiterUnix");
            OnPropertyChanged("ExportCaseDelimiterWindows");
            OnPropertyChanged("ExportCaseDelimiterMac");
            OnPropertyChanged("ExportCaseDelimiterOther");
        }

        public bool ExportCaseDelimiterUnix
        {
            get { return m_bExportCaseDelimiterUnix; }
            set
            {
                // Unlike the field delimiters, setting this to true does not clear Windows, Mac or
                // Other.
                m_bExportCaseDelimiterUnix = value;
                UpdateCaseDelimiters();
            }
        }

        public bool ExportCaseDelimiterWindows
        {
            get { return m_bExportCaseDelimiterWindows; }
            set
            {
                m_bExportCaseDelimiterWindows = value;
                UpdateCaseDelimiters();
            }
        }

        public bool ExportCaseDelimiterMac
        {
            get { return m_bExportCaseDelimiterMac; }
            set
            {
                m_bExportCaseDelimiterMac = value;
                UpdateCaseDelimiters();
            }
        }

        public bool ExportCaseDelimiterOther
        {
            get { return m_bExportCaseDelimiterOther; }
            set
            {
                m_bExportCaseDelimiterOther = value;
                UpdateCaseDelimiters();
            }
        }

        public String ExportCaseDelimiterOtherText
        {
            // Returned quoted while a macro is being recorded; the setter stores the raw text.
            get { return MungeXmlString(m_strExportCaseDelimiterOtherText); }
            set
            {
                m_strExportCaseDelimiterOtherText = value;
                OnPropertyChanged("ExportCaseDelimiterOtherText");
            }
        }

        private bool IsExportOk
        {
            get { return (this.IsHdfsExportPathValid); }
        }

        /// <summary>
        /// A plain auto-property with no change notification, kept out of XML.
        /// </summary>
        [XmlIgnore]
        public bool EnableExportDataCaseNames
        {
            get;
            set;
        }

        #endregion

        #endregion
    }
}
