/*
 * Holds the settings of one code tab: the script language, the script text or a script file path,
 * and whether the text was edited. The language and extension tables are taken from the script
 * engine broker when the page is built. Setting ScriptLanguage fetches an engine and can load that
 * engine's sample script. Choosing a file can switch the language by the file's extension. Setters
 * raise PropertyChanged and set the base class change flag. WriteXml stores four elements in a
 * fixed order, and ReadXml reads them back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;
using Statistica.Scripting;

namespace GenericCodeNode
{
    [ComVisible(true), Guid("3DFDEAF8-A35F-468D-B612-5516718E47EE"), ClassInterface(ClassInterfaceType.None)]
    public class CodePageData : GCNTab, INotifyPropertyChanged, IGCNCodePageData
    {
        /// <summary>
        /// Takes the broker's tables once per page. The language list becomes an array because
        /// ScriptLanguage may later replace it with a longer one.
        /// </summary>
        public CodePageData()
            : base()
        {
            m_SupportedLanguages = ScriptEngineBroker.SupportedLanguages().ToArray();
            m_PreferredFileExt = ScriptEngineBroker.SupportedFileExtensions();
            m_PreferredIcons = ScriptEngineBroker.PreferredIcons();
            m_AssociatedFileExt = ScriptEngineBroker.AssociatedFileExtensions();
        }

        #region Parameter setters/getters

        private string m_ScriptCode;
        private string m_ScriptLanguage;
        private string[] m_SupportedLanguages;

        /// <summary>
        /// Maps an upper-cased extension, including its leading dot, to a language name.
        /// UpdateCodeFileSelection looks up file extensions here.
        /// </summary>
        private Dictionary<string, string> m_PreferredFileExt;
        /// <summary>
        /// Maps a language name to its extension. UpdateCodeFileSelection compares it with
        /// upper-cased file extensions, and it gives the file dialog its default.
        /// </summary>
        private Dictionary<string, string> m_AssociatedFileExt;
        private Dictionary<string, int> m_PreferredIcons;
        private ScriptEngineBroker m_ScriptBroker = null;
        private IScriptEngine m_ScriptEngine = null;

        private bool m_bUseScriptFile;
        private string m_sScriptFile;
        /// <summary>
        /// The ScriptCode setter sets this, and ReadXml restores it from CodeModified. While it is
        /// false, a language change may replace the code with the new engine's sample script.
        /// </summary>
        private bool m_bCodeChanged;

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        [XmlIgnore]
        public IScriptEngine ScriptEngine
        {
            get
            {
                return m_ScriptEngine;
            }
        }

        public bool UseScriptFile
        {
            get
            {
                return m_bUseScriptFile;
            }
            set
            {
                m_bUseScriptFile = value;
                OnPropertyChanged("UseScriptFile");
                ObjectChanged = true;
            }
        }

        public string ScriptFile
        {
            get
            {
                return m_sScriptFile;
            }
            set
            {
                m_sScriptFile = value;
                OnPropertyChanged("ScriptFile");
                ObjectChanged = true;
            }
        }

        public string ScriptCode
        {
            get { return m_ScriptCode; }
            set
            {
                m_ScriptCode = value;
                OnPropertyChanged("ScriptCode");
                m_bCodeChanged = true;
                ObjectChanged = true;
            }
        }

        public string ScriptLanguage
        {
            get
            {
                return m_ScriptLanguage;
            }
            set
            {
                // Setting the same language again, or null, returns before anything changes: no
                // engine lookup, no event and no change flag.
                if (m_ScriptLanguage == value)
                {
                    return;
                }

                if (value == null)
                {
                    return;
                }

                if (m_ScriptBroker == null)
                {
                    m_ScriptBroker = new ScriptEngineBroker(this);
                }

                // The engine is replaced before the support check, so an unsupported language
                // still gets whatever engine the broker returns for it.
                m_ScriptEngine = m_ScriptBroker.GetEngine(value);

                if (SupportedLanguages.Contains(value))
                {
                    m_ScriptLanguage = value;
                    // The sample script is loaded only when all three hold: the code is unedited,
                    // embedded code is in use, and m_bUseStarterScript is true.
                    // UpdateCodeFileSelection clears that flag so that a language switch for a
                    // chosen file keeps the file's code.
                    if (!m_bCodeChanged && !UseScriptFile && m_bUseStarterScript)
                    {
                        ScriptCode = m_ScriptEngine.SampleScript;
                        // The ScriptCode setter marks the code as edited. Resetting the flag keeps
                        // the sample script replaceable by the next language change.
                        m_bCodeChanged = false;
                    }
                }
                else
                {
                    // A language the broker did not list, such as one read by ReadXml, is appended
                    // to SupportedLanguages so it can still be chosen. It is also recorded in
                    // m_listUnSupportedLanguageOptions.
                    if (!SupportedLanguages.Contains(value))
                    {
                        List<String> listAvailableLanguages = new List<String>();
                        listAvailableLanguages.AddRange(SupportedLanguages);
                        listAvailableLanguages.Add(value);
                        SupportedLanguages = listAvailableLanguages.ToArray();
                        m_listUnSupportedLanguageOptions.Add(value);
                    }

                    m_ScriptLanguage = value;
                }

                OnPropertyChanged("ScriptLanguage");
                ObjectChanged = true;
            }
        }

        public string[] SupportedLanguages
        {
            get
            {
                return m_SupportedLanguages;
            }
            private set
            {
                m_SupportedLanguages = value;
            }
        }

        [XmlIgnore]
        public Dictionary<string, int> PreferredIcons
        {
            get
            {
                return m_PreferredIcons;
            }
        }

        [XmlIgnore]
        internal string DefaultExtensionForFileDialog
        {
            get
            {
                return m_AssociatedFileExt.ContainsKey(this.ScriptLanguage) ? m_AssociatedFileExt[this.ScriptLanguage] : null;
            }
        }

        internal List<String> m_listUnSupportedLanguageOptions = new List<string>();
        private bool m_bUseStarterScript = true;

        /// <summary>
        /// Sets ScriptFile and switches the language when the file's extension maps to a different
        /// one. Example: the current language is associated with '.PY' and the file is 'model.r',
        /// which gives '.R'; if '.R' is a key of m_PreferredFileExt, its language is selected
        /// without loading a sample script. With bUpdateCode, the file's text is loaded into
        /// ScriptCode and UseScriptFile is cleared, so the code becomes embedded.
        /// </summary>
        public void UpdateCodeFileSelection(String sNewFile, bool bUpdateCode, bool bIsEnterprisePath)
        {
            this.ScriptFile = sNewFile;

            // determine the extension
            string sExt = System.IO.Path.GetExtension(sNewFile);
            if (!string.IsNullOrEmpty(sExt))
            {
                sExt = sExt.ToUpper();
                // A current language with no associated extension counts as a mismatch, so any
                // mapped extension can switch it.
                if (!m_AssociatedFileExt.ContainsKey(ScriptLanguage) || m_AssociatedFileExt[ScriptLanguage] != sExt)
                {
                    if (m_PreferredFileExt.ContainsKey(sExt))
                    {
                        this.m_bUseStarterScript = false;
                        this.ScriptLanguage = m_PreferredFileExt[sExt];
                        this.m_bUseStarterScript = true;
                    }
                }
            }

            if (bUpdateCode)
            {
                this.ScriptCode = bIsEnterprisePath ? Utilities.GetFileContentsFromEnterprise(sNewFile) : Utilities.GetFileContentsFromDisk(sNewFile);
                this.UseScriptFile = false;
            }
        }
        #endregion

        #region IXmlSerializable implementation

        /// <summary>
        /// An empty or null file path is written as '.', and ReadXml turns it back into an empty
        /// string. The CodeModified attribute carries m_bCodeChanged, so sample-script behaviour
        /// survives a reload.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("UseScriptFile");
            writer.WriteString(m_bUseScriptFile.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("ScriptFile");
            writer.WriteString((m_sScriptFile == "" || m_sScriptFile == null) ? "." : m_sScriptFile);
            writer.WriteEndElement();

            writer.WriteStartElement("ScriptLanguage");
            writer.WriteString(m_ScriptLanguage);
            writer.WriteEndElement();

            writer.WriteStartElement("ScriptCode");
            writer.WriteStartAttribute("CodeModified");
            writer.WriteValue(m_bCodeChanged);
            writer.WriteEndAttribute();
            writer.WriteString(m_ScriptCode);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Values go through the property setters, so events fire and the change flag is raised
        /// while loading; the last line clears it again.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            // UseScriptFile
            reader.ReadToDescendant("UseScriptFile");
            reader.ReadStartElement("UseScriptFile");
            string str = reader.ReadContentAsString();
            reader.ReadEndElement();

            UseScriptFile = bool.Parse(str);

            // ScriptFile
            reader.ReadStartElement("ScriptFile");
            ScriptFile = reader.ReadContentAsString();
            reader.ReadEndElement();

            if (ScriptFile == ".")
            {
                ScriptFile = "";
            }

            // ScriptLanguage
            reader.ReadStartElement("ScriptLanguage");
            // The language is set before the code. The setter may therefore load a sample script
            // first, which the stored code then replaces.
            ScriptLanguage = reader.ReadContentAsString();
            reader.ReadEndElement();

            // ScriptCode
            string sAttribVal = reader.GetAttribute("CodeModified");
            // A missing CodeModified attribute is read as unedited.
            if (!string.IsNullOrEmpty(sAttribVal))
            {
                m_bCodeChanged = bool.Parse(sAttribVal);
            }
            else
            {
                m_bCodeChanged = false;
            }
            reader.ReadStartElement("ScriptCode");
            String sCodeFromXml = reader.ReadContentAsString();
            reader.ReadEndElement();

            // The stored code is skipped only when it is empty, unedited and embedded, which
            // leaves the sample script in place. Otherwise it is applied through the setter, and
            // the setter sets m_bCodeChanged to true.
            if (m_bCodeChanged || UseScriptFile || !string.IsNullOrEmpty(sCodeFromXml))
            {
                this.ScriptCode = sCodeFromXml;
            }

            ObjectChanged = false;
        }
        #endregion

        void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string GetXmlKeyStart()
        {
            // GCNData writes this as the tab's Type attribute. On reading, it appends 'Data' and
            // the namespace to find this class, so the value must stay equal to the class name
            // without 'Data'.
            return "CodePage";
        }

        public override string GetXamlTemplate()
        {
            const string kstrScriptCodePageTemplate = "ScriptCodePageTemplate";
            return kstrScriptCodePageTemplate + ".xaml";
        }
    };// end class CodePageData
}// end namespace GenericCodeNode
