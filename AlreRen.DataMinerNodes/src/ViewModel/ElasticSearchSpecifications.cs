/*
 * Holds the settings of an Elasticsearch indexing node as a bindable view model: whether to
 * analyze or deploy, where text comes from (files, a spreadsheet or an existing index), how it is
 * analyzed, and how bulk requests and the connection behave. Options that exclude each other are
 * kept consistent by setters that flip their sibling fields and then raise change notifications
 * for the flags and the Visibility properties derived from them. While the macro-recording flag is
 * set, most string getters return their value wrapped in double quotes, so the same properties
 * feed both the UI and macro recording. The ShouldSerialize methods limit XML output to the
 * settings of the chosen mode. WireCommands must run before the four dialog commands exist; they
 * forward to the model interface.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.Support;
using AlreRen.DataMinerNodes.Model;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine;
using Elasticsearch.Net;
using Nest;
using System.Windows;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Base of the COM-visible ElasticSearchSpecifications below; its state is a set of paired or
    /// grouped flags plus strings and numbers whose defaults come from the field initializers.
    /// </summary>
    public class ElasticSearchSpecs : Specifications
    {
        /// <summary>
        /// All four commands stay null until WireCommands runs, and XmlIgnore keeps them out of the
        /// saved settings.
        /// </summary>
        [XmlIgnore]
        public RelayCommand FileopenCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenStopWordCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectDownstreamVariablesCommand { get; private set; }

        /// <summary>
        /// ESAnalyze and ESDeploy are kept as opposites by their setters, so analysis is the
        /// default mode.
        /// </summary>
        private bool m_bESAnalyze = true;
        private bool m_bESDeploy = false;
        /// <summary>
        /// Text comes from files, a spreadsheet or an existing index; each source setter clears the
        /// other two only when given true.
        /// </summary>
        private bool m_bGetTextFromFile = true;
        private bool m_bGetTextFromSpreadsheet = false;
        private bool m_bGetFromExistingIndex = false;
        /// <summary>
        /// Paired with m_bStandardAnalysis further down; the two setters keep them opposite.
        /// </summary>
        private bool m_bCustomAnalysis = false;
        /// <summary>
        /// One of three stop-list choices, together with m_bCustomStopList and m_bStandardStopList;
        /// the standard list is on by default.
        /// </summary>
        private bool m_bNoStopList = false;
        private bool m_bCustomStopList = false;
        private bool m_bCombineSynonyms = false;

        /// <summary>
        /// Stays null until custom analysis is switched on or a spec is assigned; once set, it
        /// holds compact JSON produced by the CustomAnalysisSpec setter.
        /// </summary>
        private string m_sCustomAnalysisSpec = null;
        private bool m_bDeleteIndex = false;

        /// <summary>
        /// Has no initializer, so it is null until assigned; ValidateInputs requires it whenever a
        /// user name is given.
        /// </summary>
        private string m_sESPwd;

        private string m_sFilesDir = AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine.Resource.ID_MSG_NONE;
        /// <summary>
        /// Several file patterns are separated by semicolons.
        /// </summary>
        private string m_sFileTypes = "*.xml;*.txt;*.doc";
        private bool m_bEnableTextFromSpreadsheet = true;
        private string m_sESIndex = AlreRen.DataMinerNodes.Support.CodeTemplates.ID_DEFAULT_INDEX;
        private string m_sESType = AlreRen.DataMinerNodes.Support.CodeTemplates.ID_DEFAULT_TYPE;
        /// <summary>
        /// An asterisk is the default for both document ids and document fields.
        /// </summary>
        private string m_sDocumentIds = "*";
        private string m_sDocumentFields = "*";

        //======PROPERTIES THAT APPLY TO ALL INSTANCES === //

        protected override string VariablesInternalUse
        {
            get
            {
                // While recording, the first selected variable is returned as a quoted macro
                // value; otherwise the base class's variable string is used as is.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

        //======INDEXING TAB PROPERTIES === //

        public bool ESAnalyze
        {
            get { return m_bESAnalyze; }
            set
            {
                // One should toggle the other:
                m_bESAnalyze = value;
                // Assigning false to ESAnalyze switches deploy on, and EnableAdvanced is notified
                // because it reads ESDeploy.
                m_bESDeploy = !value;
                OnPropertyChanged("ESAnalyze");
                OnPropertyChanged("ESDeploy");
                OnPropertyChanged("EnableAdvanced");
            }
        }

        public bool ESDeploy
        {
            get { return m_bESDeploy; }
            set
            {
                // One should toggle the other:
                m_bESAnalyze = !value;
                // Mirror of the ESAnalyze setter, so loading a saved ESDeploy of true also turns
                // ESAnalyze off.
                m_bESDeploy = value;
                OnPropertyChanged("ESAnalyze");
                OnPropertyChanged("ESDeploy");
                OnPropertyChanged("EnableAdvanced");
            }
        }

        /// <summary>
        /// Only stored and notified here; no other member of this class reads it.
        /// </summary>
        [XmlIgnore]
        public bool EnableTextFromSpreadsheet
        {
            get { return m_bEnableTextFromSpreadsheet; }
            set
            {
                m_bEnableTextFromSpreadsheet = value;
                OnPropertyChanged("EnableTextFromSpreadsheet");
            }
        }

        public bool GetTextFromFile
        {
            get { return m_bGetTextFromFile; }
            set
            {
                m_bGetTextFromFile = value;
                // Only true clears the other two sources; assigning false just clears this flag,
                // so all three can be false, which collapses the files, spreadsheet, index and
                // indexing-option panels.
                if (value)
                {
                    m_bGetFromExistingIndex = !value;
                    m_bGetTextFromSpreadsheet = !value;
                }
                // All three source flags are notified, because a true value may have changed the
                // sibling fields as well.
                InitVisibilities();
            }
        }

        public string FilesDir
        {
            // Callers get the value in double quotes while recording and plain otherwise.
            get { return PlainOrRecordingString(m_sFilesDir); }
            set
            {
                // The setter calls Trim on the value, so callers must pass a non-null string; the
                // same holds for the other trimmed string setters.
                m_sFilesDir = value.Trim();
                OnPropertyChanged("FilesDir");
            }
        }

        public string FileTypes
        {
            get { return PlainOrRecordingString(m_sFileTypes); }
            set
            {
                m_sFileTypes = value.Trim();
                OnPropertyChanged("FileTypes");
            }
        }

        public bool GetTextFromSpreadsheet
        {
            get { return m_bGetTextFromSpreadsheet; }
            set
            {
                m_bGetTextFromSpreadsheet = value;
                if (value)
                {
                    m_bGetFromExistingIndex = !value;
                    m_bGetTextFromFile = !value;
                }
                InitVisibilities();
            }
        }

        public bool GetFromExistingIndex
        {
            get { return m_bGetFromExistingIndex; }
            set
            {
                m_bGetFromExistingIndex = value;
                if (value)
                {
                    m_bGetTextFromFile = !value;
                    m_bGetTextFromSpreadsheet = !value;
                }
                InitVisibilities();
                // AnalyzerText reads GetFromExistingIndex, so its label is refreshed here too.
                OnPropertyChanged("AnalyzerText");
            }
        }

        public string ESIndex
        {
            get { return PlainOrRecordingString(m_sESIndex); }
            set
            {
                m_sESIndex = value.Trim();
                OnPropertyChanged("ESIndex");
            }
        }

        public string ESType
        {
            get { return PlainOrRecordingString(m_sESType); }
            set
            {
                m_sESType = value.Trim();
                OnPropertyChanged("ESType");
            }
        }

        public string DocumentIds
        {
            get { return PlainOrRecordingString(m_sDocumentIds); }
            set
            {
                m_sDocumentIds = value.Trim();
                OnPropertyChanged("DocumentIds");
            }
        }

        public string DocumentFields
        {
            get { return PlainOrRecordingString(m_sDocumentFields); }
            set
            {
                m_sDocumentFields = value.Trim();
                OnPropertyChanged("DocumentFields");
            }
        }

        [XmlIgnore]
        public bool EnableAdvanced
        {
            get
            {
                // Advanced indexing options apply only when analyzing new text: existing-index
                // source or deploy mode gives false, while analyze mode with a file source gives
                // true.
                if (GetFromExistingIndex || ESDeploy)
                {
                    return false;
                }
                return true;
            }
        }

        // Index Language
        private int m_iStemmingLanguage = CodeTemplates.GetStemmerBasedOnCurrentLocale();

        /// <summary>
        /// Standard analysis and the standard stop list are the defaults for a new node.
        /// </summary>
        private bool m_bStandardAnalysis = true;
        private bool m_bStandardStopList = true;

        private string m_sStopWordsFile = AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine.Resource.ID_MSG_NONE;
        private string m_sSynonymsFile = AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine.Resource.ID_MSG_NONE;
        /// <summary>
        /// Default retry count, backoff, parallelism, bulk size, overwrite flag and timeout for
        /// indexing; only MaxDegofParalellism in this class depends on the connection URL.
        /// </summary>
        private int m_iBackoffRetries = 2;
        private int m_iBackoffTime = 30;
        private int m_iDegofParalellism = 2;
        private int m_iBulkRequestSize = 10;
        private bool m_bOverwriteIndex = true;
        private int m_iRequestTimeout = 300;
        
        /// <summary>
        /// MaxDegofParalellism checks this URL for the text localhost, so the default counts as a
        /// local node.
        /// </summary>
        private string m_sESUrl = "http://localhost:9200";
        private string m_sESUserName = "";

        public int StemmingLanguage
        {
            get { return m_iStemmingLanguage; }
            set
            {
                m_iStemmingLanguage = value;
                OnPropertyChanged("StemmingLanguage");
            }
        }

        public bool StandardAnalysis
        {
            get { return m_bStandardAnalysis; }
            set
            {
                // Keeps custom analysis the opposite of standard, then refreshes the flags, their
                // Visibility properties and AnalyzerText.
                m_bCustomAnalysis = !value;
                m_bStandardAnalysis = value;
                AnalysisPropertyChanged();
            }
        }

        public bool CustomAnalysis
        {
            get { return m_bCustomAnalysis; }
            set
            {
                m_bCustomAnalysis = value;
                m_bStandardAnalysis = !value;
                //default spec for custom analysis
                if (String.IsNullOrEmpty(CustomAnalysisSpec))
                {
                    SetCustomAnalyzerSpec();
                }
                // A stemming language of 0 is replaced by the one for the current locale;
                // assigning through the property raises its own notification.
                if (m_iStemmingLanguage == 0)
                {
                    StemmingLanguage = AlreRen.DataMinerNodes.Support.CodeTemplates.GetStemmerBasedOnCurrentLocale();

                }
                AnalysisPropertyChanged();
            }
        }

        /// <summary>
        /// Notifies both analysis flags, their Visibility properties and AnalyzerText, which reads
        /// CustomAnalysis.
        /// </summary>
        private void AnalysisPropertyChanged()
        {
            OnPropertyChanged("CustomAnalysis");
            OnPropertyChanged("StandardAnalysis");
            OnPropertyChanged("StandardVisibility");
            OnPropertyChanged("CustomVisibility");
            OnPropertyChanged("AnalyzerText");
        }
       
        public bool NoStopList
        {
            get { return m_bNoStopList; }
            set
            {
                // Both other flags get the opposite of value: true leaves only NoStopList set,
                // while false sets both StandardStopList and CustomStopList; the other two setters
                // work the same way.
                m_bNoStopList = value;
                m_bStandardStopList = !value;
                m_bCustomStopList = !value;
                StopListPropertyChanged();
            }
        }

        public bool StandardStopList
        {
            get { return m_bStandardStopList; }
            set
            {
                m_bStandardStopList = value;
                m_bNoStopList = !value;
                m_bCustomStopList = !value;
                StopListPropertyChanged();
            }
        }

        public bool CustomStopList
        {
            get { return m_bCustomStopList; }
            set
            {
                m_bCustomStopList = value;
                m_bNoStopList = !value;
                m_bStandardStopList = !value;
                StopListPropertyChanged();
            }
        }

        public string StopWordsFile
        {
            get { return PlainOrRecordingString(m_sStopWordsFile); }
            set
            {
                m_sStopWordsFile = value.Trim();
                OnPropertyChanged("StopWordsFile");
            }
        }

        public bool CombineSynonyms
        {
            get { return m_bCombineSynonyms; }
            set
            {
                // CombineSynonymsVisibility is derived from this flag, so it is notified as well.
                m_bCombineSynonyms = value;
                OnPropertyChanged("CombineSynonyms");
                OnPropertyChanged("CombineSynonymsVisibility");
            }
        }

        public string SynonymsFile
        {
            get { return PlainOrRecordingString(m_sSynonymsFile); }
            set
            {
                m_sSynonymsFile = value.Trim();
                OnPropertyChanged("SynonymsFile");
            }
        }

        public string CustomAnalysisSpec
        {
            get
            {
                // A null or empty spec is returned before any JSON parsing, so an unset spec never
                // reaches Json.NET.
                if(String.IsNullOrEmpty(m_sCustomAnalysisSpec))
                { 
                    return m_sCustomAnalysisSpec;
                }
                string sSpec = m_sCustomAnalysisSpec;
                {
                    // For recording, inner quotes are doubled and the whole spec is quoted, so
                    // {"a":1} becomes "{""a"":1}".
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        sSpec = sSpec.Replace("\"", "\"\"");
                        return String.Format("\"{0}\"", sSpec);
                    }
                    else
                    {
                        // Otherwise the stored compact JSON is re-parsed and returned indented for
                        // display; the field itself stays compact.
                        sSpec = JsonConvert.SerializeObject(JsonConvert.DeserializeObject(m_sCustomAnalysisSpec), Newtonsoft.Json.Formatting.Indented);
                    }
                    return sSpec;
                }
            }
            set
            {
                // Round-tripping through Json.NET normalizes the spec to compact JSON; text that
                // is not valid JSON makes Json.NET throw, leaving the old value in place.
                m_sCustomAnalysisSpec = JsonConvert.SerializeObject(JsonConvert.DeserializeObject(value));
                OnPropertyChanged("CustomAnalysisSpec");
            }
        }

        [XmlIgnore]
        public string AnalyzerText
        {
            get
            {
                // Custom analysis and an existing index both show a language label; standard
                // analysis of new text shows an analyzer label.
                if (CustomAnalysis || GetFromExistingIndex)
                {
                    return "Text language: ";
                }
                else
                {
                    return "Analyzer: ";
                }
            }
        }

        public int BackoffRetries
        {
            get { return m_iBackoffRetries; }
            set
            {
                m_iBackoffRetries = value;
                OnPropertyChanged("BackoffRetries");
            }
        }

        public int BackoffTime
        {
            get { return m_iBackoffTime; }
            set
            {
                m_iBackoffTime = value;
                OnPropertyChanged("BackoffTime");
            }
        }

        public int DegofParalellism
        {
            get { return m_iDegofParalellism; }
            set
            {
                m_iDegofParalellism = value;
                OnPropertyChanged("DegofParalellism");
            }
        }

        public int BulkRequestSize
        {
            get { return m_iBulkRequestSize; }
            set
            {
                m_iBulkRequestSize = value;
                OnPropertyChanged("BulkRequestSize");
            }
        }

        public bool DeleteIndex
        {
            get { return m_bDeleteIndex; }
            set
            {
                m_bDeleteIndex = value;
                OnPropertyChanged("DeleteIndex");
            }
        }

        public bool OverwriteIndex
        {
            get { return m_bOverwriteIndex; }
            set
            {
                m_bOverwriteIndex = value;
                OnPropertyChanged("OverwriteIndex");
            }
        }

        public int RequestTimeout
        {
            get { return m_iRequestTimeout; }
            set
            {
                m_iRequestTimeout = value;
                OnPropertyChanged("RequestTimeout");
            }
        }

        [XmlIgnore]
        public int MaxDegofParalellism
        {
            get
            {
                // A local node gets the core count, any other host twice that: on 8 cores, 8
                // locally and 16 remotely; ToLower makes the match case-insensitive.
                if (ESUrl.ToLower().Contains("localhost"))
                {
                    return Environment.ProcessorCount;
                }
                else
                {
                    return 2 *  Environment.ProcessorCount;
                }
            }
        }

        

        public string ESUrl
        {
            get { return PlainOrRecordingString(m_sESUrl); }
            set
            {
                m_sESUrl = value.Trim();
                OnPropertyChanged("ESUrl");
                // MaxDegofParalellism is derived from the URL, so it is notified with it.
                OnPropertyChanged("MaxDegofParalellism");
            }
        }

        public string ESUserName
        {
            get { return PlainOrRecordingString(m_sESUserName); }
            set
            {
                m_sESUserName = value.Trim();
                OnPropertyChanged("ESUserName");
            }
        }

        public string ESPwd
        {
            get
            {
                // While recording, no password is handed out; at other times the stored value is
                // returned without quoting.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return null;
                }
                return m_sESPwd;
            }
            set
            {
                // Unlike the other string setters this one does not trim, so leading or trailing
                // spaces stay part of the password.
                m_sESPwd = value;
                OnPropertyChanged("ESPwd");
            }
        }

        // downstream analyses are able to use new fields that are output
        private string m_sDownstreamVariables = "";

        public string DownstreamVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // While recording, the stored list goes through MacroValue and is then wrapped
                    // in quotes.
                    string sp = MacroValue(m_sDownstreamVariables);
                    return String.Format("\"{0}\"", sp);
                }
                return m_sDownstreamVariables;
            }
            set
            {
                m_sDownstreamVariables = value;
                // Only the display property is notified; bindings reach this list through
                // DownstreamVariableDisplay.
                OnPropertyChanged("DownstreamVariableDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay DownstreamVariableDisplay
        {
            get
            {
                // An empty list gives a default TextDisplay; otherwise the same string is passed
                // for all three constructor arguments.
                if (String.IsNullOrEmpty(DownstreamVariables))
                {
                    return new TextDisplay();
                }
                return new TextDisplay(DownstreamVariables, DownstreamVariables, DownstreamVariables);
            }
        }

        [XmlIgnore]
        public Visibility FilesVisibility
        {
            get
            {
                if (GetTextFromFile)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility SpreadsheetVisibility
        {
            get
            {
                if (GetTextFromSpreadsheet)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility IndexVisibility
        {
            get
            {
                if (GetFromExistingIndex)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility StandardVisibility
        {
            get
            {
                if (StandardAnalysis)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility CustomVisibility
        {
            get
            {
                if (CustomAnalysis)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility ExcludeStopWordsVisibility
        {
            get
            {
                if (CustomStopList)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility CombineSynonymsVisibility
        {
            get
            {
                if (CombineSynonyms)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility IndexingOptionsVisibility
        {
            get
            {
                // Reads the fields directly: indexing options show for file or spreadsheet sources
                // and collapse for an existing index.
                if (m_bGetTextFromFile || m_bGetTextFromSpreadsheet)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

    #region MTHODS
        /// <summary>
        /// Builds a default custom spec: CodeTemplates supplies the standard analyzer template for
        /// the current file and stop-list choices, NEST serializes it to indented JSON, and only
        /// the settings.analysis part is kept.
        /// </summary>
        private void SetCustomAnalyzerSpec()
        {
            var ms = new MemoryStream();
            string result = null;

            // A client with default settings is created only for its RequestResponseSerializer; no
            // request is sent here.
            ElasticClient eclient = new ElasticClient();

            var analysis = AlreRen.DataMinerNodes.Support.CodeTemplates.GetAnalyzerTemplate(new ESDescriptor
            {
                Attachment = GetTextFromFile,
                NoStopList = NoStopList,
                AnalyzerName = "standard"
            });
            //custom analyzer structure is returned by nest!
            eclient.RequestResponseSerializer.Serialize(analysis, ms, SerializationFormatting.Indented);
            // The serializer wrote UTF-8 bytes into the memory stream, which are decoded back to
            // text before parsing.
            result = Encoding.UTF8.GetString(ms.ToArray());
            JObject CustomAnalysisJSON = JObject.Parse(result);
            //remove only settings
            CustomAnalysisSpec = "{\"analysis\":" + CustomAnalysisJSON.SelectToken("settings.analysis").ToString() + "}";
        }
        /// <summary>
        /// Used by most string getters; it adds quotes without escaping inner quotes, so an index
        /// named docs is recorded as "docs".
        /// </summary>
        private string PlainOrRecordingString(string sProp)
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return String.Format("\"{0}\"", sProp);
            }
            return sProp;
        }
    #endregion

    #region SERIALIZATION HELPERS

        //SERIALIZATION HELPERS Primary properties:
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false; //removed this property
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize methods named after each property, so only true mode
        /// flags are written; absent flags keep their field defaults on load, and a loaded true
        /// flag goes through its setter, which clears its siblings.
        /// </summary>
        public bool ShouldSerializeESAnalyze()
        {
            return ESAnalyze;
        }
        public bool ShouldSerializeESDeploy()
        {
            return ESDeploy;
        }
        public bool ShouldSerializeGetTextFromSpreadsheet()
        {
            return GetTextFromSpreadsheet;
        }
        /// <summary>
        /// The variable selection is saved only for the spreadsheet source.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {

            return GetTextFromSpreadsheet;
            
        }

        public bool ShouldSerializeGetTextFromFile()
        {
            return GetTextFromFile;
        }

        /// <summary>
        /// File directory and patterns are saved only for the file source.
        /// </summary>
        public bool ShouldSerializeFilesDir()
        {
            return GetTextFromFile;
        }

        public bool ShouldSerializeFileTypes()
        {
            return GetTextFromFile;
        }

        public bool ShouldSerializeGetFromExistingIndex()
        {
            return GetFromExistingIndex;
        }

        /// <summary>
        /// Type, ids and fields are saved only for an existing-index source; ESIndex has no
        /// ShouldSerialize method, so it is always written.
        /// </summary>
        public bool ShouldSerializeESType()
        {
            return GetFromExistingIndex;
        }

        public bool ShouldSerializeDocumentIds()
        {
            return GetFromExistingIndex;
        }

        public bool ShouldSerializeDocumentFields()
        {
            return GetFromExistingIndex;
        }


        /// <summary>
        /// Bulk-indexing tuning is saved except when reading from an existing index.
        /// </summary>
        public bool ShouldSerializeBackoffRetries()
        {
            return !GetFromExistingIndex;
        }
        public bool ShouldSerializeBackoffTime()
        {
            return !GetFromExistingIndex;
        }
        public bool ShouldSerializeDegofParalellism()
        {
            return !GetFromExistingIndex;
        }
        public bool ShouldSerializeBulkRequestSize()
        {
            return !GetFromExistingIndex;
        }

        public bool ShouldSerializeStandardAnalysis()
        {
            return StandardAnalysis;
        }

        public bool ShouldSerializeCustomAnalysis()
        {
            return CustomAnalysis;
        }

        //Index Language
        public bool ShouldSerializeStemmingLanguage()
        {
            // The stemming language and all stop-list and synonym settings below are saved only
            // under standard analysis.
            return StandardAnalysis;
        }

        public bool ShouldSerializeNoStopList()
        {
            return StandardAnalysis && NoStopList;
        }

        public bool ShouldSerializeStandardStopList()
        {
            return StandardAnalysis && StandardStopList;
        }

        public bool ShouldSerializeCustomStopList()
        {
            return StandardAnalysis && CustomStopList;
        }
        public bool ShouldSerializeExcludeStopWords()
        {
            return StandardAnalysis && CustomStopList;
        }

        public bool ShouldSerializeStopWordsFile()
        {
            return StandardAnalysis && CustomStopList;
        }


        public bool ShouldSerializeCombineSynonyms()
        {
            return StandardAnalysis && CombineSynonyms;
        }

        public bool ShouldSerializeSynonymsFile()
        {
            return StandardAnalysis && CombineSynonyms;
        }

        public bool ShouldSerializeCustomAnalysisSpec()
        {
            // The getter's indented form is what gets written, and the setter compacts it again on
            // load.
            return CustomAnalysis;
        }


        public bool ShouldSerializeDownstreamVariables()
        {
            return GetTextFromSpreadsheet;
        }

        /// <summary>
        /// Notifies the three source flags and every property derived from them.
        /// </summary>
        private void InitVisibilities()
        {
            OnPropertyChanged("GetTextFromFile");
            OnPropertyChanged("GetFromExistingIndex");
            OnPropertyChanged("GetTextFromSpreadsheet");
            OnPropertyChanged("FilesVisibility");
            OnPropertyChanged("SpreadsheetVisibility");
            OnPropertyChanged("IndexVisibility");
            OnPropertyChanged("IndexingOptionsVisibility");
            OnPropertyChanged("EnableAdvanced");
        }

        /// <summary>
        /// Notifies the three stop-list flags and the panel that depends on the custom list.
        /// </summary>
        private void StopListPropertyChanged()
        {
            OnPropertyChanged("NoStopList");
            OnPropertyChanged("StandardStopList");
            OnPropertyChanged("CustomStopList");
            OnPropertyChanged("ExcludeStopWordsVisibility");
        }

        /// <summary>
        /// Returns false when the URL is empty or when a non-blank user name has no password; a
        /// blank name with no password passes. During recording ESPwd yields null, so any user name
        /// then fails.
        /// </summary>
        internal bool ValidateInputs()
        {
            if (string.IsNullOrEmpty(ESUrl))
            {
                return false;
            }
            if(!string.IsNullOrEmpty(ESUserName.Trim()) && string.IsNullOrEmpty(ESPwd))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the model interface's ViewValue for the text, or null when no model interface is
        /// set.
        /// </summary>
        public string DeserializeObject(string value)
        {
            if (this.ModelInterface != null)
            {
                return (ModelInterface as IElasticSearchEvents).ViewValue(value);
            }
            return null;
        }

        /// <summary>
        /// Returns the model interface's Parse result for the text, or null when no model interface
        /// is set.
        /// </summary>
        public string SerializeObject(string value)
        {
            if (this.ModelInterface != null)
            {
                return (ModelInterface as IElasticSearchEvents).Parse(value);
            }
            return null;
        }

    #endregion

    #region NEW SPECIFIC MODEL SPECIFICATION FUNCTIONS
        /// <summary>
        /// Each dialog method does nothing unless the parameters object is an ElasticSearch and a
        /// model interface exists; it then raises the matching event on the model with the
        /// parameters object in the event arguments.
        /// </summary>
        public void FileOpendailog(object val)
        {
            if (ParametersObject != null && ParametersObject is ElasticSearch)
            {
                if (ModelInterface != null)
                {
                    (ModelInterface as IElasticSearchEvents).event_FileOpenDialog(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }

        public void FileOpenStopWorddailog(object val)
        {
            if (ParametersObject != null && ParametersObject is ElasticSearch)
            {
                if (ModelInterface != null)
                {
                    (ModelInterface as IElasticSearchEvents).event_StopWordFileOpenDialog(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }

        public void FileOpenSynonymdailog(object val)
        {
            if (ParametersObject != null && ParametersObject is ElasticSearch)
            {
                if (ModelInterface != null)
                {
                    (ModelInterface as IElasticSearchEvents).event_SynonymFileOpenDialog(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }

        public void SelectDownstreamVariablesDialog(object val)
        {
            if (ParametersObject != null && ParametersObject is ElasticSearch)
            {
                if (ModelInterface != null)
                {
                    (ModelInterface as IElasticSearchEvents).event_SelectDownstreamVariablesDialog(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }
        #endregion
        /// <summary>
        /// The base wiring runs first, then each command is bound to its dialog method; the
        /// commands are null until this is called.
        /// </summary>
        public override void WireCommands(Object oParametersObject)
        {
            base.WireCommands(oParametersObject);//always execute the parent command or something will not be wires right

            FileopenCommand = new RelayCommand(FileOpendailog);
            FileopenStopWordCommand = new RelayCommand(FileOpenStopWorddailog);
            FileopenSynonymCommand = new RelayCommand(FileOpenSynonymdailog);
            SelectDownstreamVariablesCommand = new RelayCommand(SelectDownstreamVariablesDialog);

        }

    }


    /// <summary>
    /// COM clients reach this class only through IElasticSearchSpecifications, since
    /// ClassInterfaceType.None generates no class interface, and the fixed Guid keeps its COM
    /// identity stable.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0b7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ElasticSearchSpecifications : ElasticSearchSpecs, IElasticSearchSpecifications
    {
        public ElasticSearchSpecifications() { }
    }

    /// <summary>
    /// Same COM exposure for results, through IElasticSearchResults, over
    /// ElasticSearchResultsSpecs.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0b9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ElasticSearchResults : ElasticSearchResultsSpecs, IElasticSearchResults
    {
        public ElasticSearchResults() { }
    }

}
