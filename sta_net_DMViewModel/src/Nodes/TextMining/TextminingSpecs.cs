/*
 * Holds the settings of one text-mining node as a bindable view-model. Each setter stores a field
 * and raises change notifications. Computed flags derive enabled states from the project choice,
 * the existing-project mode and the text source. Exclusive options (variable versus files, new
 * versus existing project, view/modify versus merge versus deploy) are kept apart by setters that
 * clear their partners. Flags on the base class steer XML output: while a macro is recorded,
 * string getters add quotes and the document list moves into one LoadDocuments element, and some
 * settings are written only under full serialization. WireCommands creates the dialog commands,
 * which forward to the hosting text-mining model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.CompilerServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Globalization;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Reflection;
using System.IO;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.TextMining
{
    /// <summary>
    /// Settings for the text-mining step. Most string getters wrap their value in double quotes
    /// while the macro-recording flag is set, so recorded macros get quoted literals, while the
    /// plain values stay unquoted for the dialog and for normal XML serialization.
    /// </summary>
    public class TextminingSpecs : Specifications
    {
        /// <summary>
        /// Reaches the results through the parameters object and its BaseResults. It returns null
        /// when there is no parameters object, when that object is not a
        /// DataMiningViewModelMainBase, or when BaseResults holds another results type. Callers
        /// must handle null even while a view model is attached.
        /// </summary>
        [XmlIgnore]
        public TextminingResults Results
        {
            get
            {
                TextminingResults textminingResults = null;
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase dataMiningViewModelMainBase = ParametersObject as DataMiningViewModelMainBase;
                    if (dataMiningViewModelMainBase != null)
                    {
                        textminingResults = (dataMiningViewModelMainBase.BaseResults as TextminingResults);
                    }
                }
                return textminingResults;
            }
        }
        /// <summary>
        /// Under Chinese UI cultures the step switches to a segmentation macro next to this
        /// assembly. It sets stemming language 0 and allows one-character words, since word-length
        /// and stemming defaults for spaced languages would drop most tokens.
        /// </summary>
        public TextminingSpecs()
        {
            // The culture is read once, when the object is built, so a later change of culture
            // does not alter these defaults. Matching is by exact name, so only the five names
            // listed switch the defaults, and any other culture name keeps the defaults set on the
            // fields.
            string name = CultureInfo.CurrentCulture.Name;
            if (name == "zh-CN" || name == "zh-CHS" || name == "zh-CHT" || name == "zh-HK" || name == "zh-TW")
            {
                // The macro path is built from the folder the executing assembly was loaded from,
                // joined with backslashes. The file's presence is not checked here.
                FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                this.SVBHandler = fileInfo.DirectoryName + "\\TextMiner\\Chinese\\Segment.svb";
                // Field initializers run before this constructor body, so these setter calls
                // replace the defaults of 1 on m_iLanguageIndex and 2 on m_iMinWordLength that are
                // declared further down.
                this.StemmingLanguage = 0;
                this.MinimumNumberOfCharsInWord = 1;
            }
        }
        /// <summary>
        /// The previous-variable-selection setting is never written for this node.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        private bool m_bFiles;  // whether text is taken from files
        private bool m_bSpreadsheet = true; // whether text is taken from a spreadsheet variable
        private bool m_bPathsInSpreadsheets;
        /// <summary>
        /// Backing store for the chosen document paths. LoadDocuments and
        /// LoadDocumentsForProfilerMacroString read this field directly, so they still see the list
        /// during macro recording. The DocumentList getter hides it in that case.
        /// </summary>
        private string[] m_DocumentList;
        /// <summary>
        /// Holds the folder of the first document, ending in a backslash. GetActiveFilePath writes
        /// it directly, bypassing the ActiveFilePath setter, and it keeps its old value when the
        /// list is cleared.
        /// </summary>
        private string m_sActiveFilePath;
        private bool m_bKeepUnSelected;
        private bool m_bCustomSize;
        private bool m_bMaximum;
        /// <summary>
        /// Null unless the constructor's culture branch or a caller assigns it. It is recorded
        /// without quotes, unlike most string settings here.
        /// </summary>
        private string m_sSVBHandler;
        private bool m_bEnablePhrases;
        private bool m_bEnableSynonyms;
        private bool m_bEnableInclusionWords;
        private bool m_bEnableTextFromSpreadsheet = true;
        /// <summary>
        /// These four edit texts follow the shared quoting rule in their getters. They start as
        /// null, so an untouched edit text is recorded as null rather than as quotes.
        /// </summary>
        private string m_sPhraseEditSentence;
        private string m_sStopWordEditSentence;
        private string m_sInclusionEditSentence;
        private string m_sEditSentence;
        private string m_sEditButtonType;
        private bool m_bIsFilesSaved;

        /// <summary>
        /// Asks the model interface for its input descriptor, passing null as the argument. The
        /// result is null when there is no model or when the returned object is not an
        /// InputDescriptorInfo. Each read makes a fresh GetInformation call, so one read of
        /// EnablePathsInSpreadsheet can call it twice.
        /// </summary>
        internal override InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo inputDescriptorInfo = null;
                if (base.ModelInterface != null)
                {
                    inputDescriptorInfo = (base.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo);
                }
                return inputDescriptorInfo;
            }
        }

        /// <summary>
        /// Computed from three flags and never stored. Both NotifyProjectGroup and
        /// NotifyExistingProjectGroup raise its name, so it refreshes whenever the project or
        /// existing-project choice changes. Example: an existing project in merge mode has
        /// DeployNewDocuments false, so the result is false.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecsQuick
        {
            get
            {
                bool result = false;
                // Quick specs are available for a new project, or for an existing project only
                // when new documents are being deployed.
                if (this.CreateNewProject == true || (this.UseExistingProject == true && this.DeployNewDocuments == true))
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns a TextDisplay built from the same resource text in all three arguments: the none
        /// text when nothing is chosen and the selected text otherwise. During macro recording
        /// DocumentList returns null for a non-null list, so a read at that time shows none.
        /// </summary>
        [XmlIgnore]
        public TextDisplay DocumentDisplay
        {
            get
            {
                TextDisplay result = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);
                // An empty array counts as no selection, the same as null.
                if (this.DocumentList != null && this.DocumentList.Count<string>() > 0)
                {
                    result = new TextDisplay(Resource.RESOURCE_DISPLAY_SELECTED, Resource.RESOURCE_DISPLAY_SELECTED, Resource.RESOURCE_DISPLAY_SELECTED);
                }
                return result;
            }
            // This setter ignores the value. It exists only so a binding can force a refresh of
            // the computed display.
            set
            {
                base.OnPropertyChanged("DocumentDisplay");
            }
        }

        [XmlIgnore]
        public bool EnableTextFromSpreadsheet
        {
            get
            {
                return this.m_bEnableTextFromSpreadsheet;
            }
            set
            {
                this.m_bEnableTextFromSpreadsheet = value;
                base.OnPropertyChanged("EnableTextFromSpreadsheet");
            }
        }
        /// <summary>
        /// Setting true while files are selected runs GetTextFromFile = false. That inner setter
        /// receives false, skips its cross-assignment and cannot call back here, so the recursion
        /// ends after one step. Example: with files selected, assigning true here leaves variable
        /// true and files false.
        /// </summary>
        public bool GetTextFromVariable
        {
            get
            {
                return this.m_bSpreadsheet;
            }
            set
            {
                // Text comes either from a variable or from files. Setting one to true clears the
                // other through its setter, so both raise notifications. Setting either to false
                // leaves the other as it is, so both can end up false.
                if (value)
                {
                    this.GetTextFromFile = false;
                }
                // The field is written after the partner is cleared, so the notifications below
                // report the final pair of values.
                this.m_bSpreadsheet = value;
                // EnablePathsInSpreadsheet is not raised here. When this value is true it is still
                // raised by the GetTextFromFile setter called above.
                base.OnPropertyChanged("GetTextFromVariable");
                base.OnPropertyChanged("GetTextFromFile");
            }
        }
        public bool GetTextFromFile
        {
            get
            {
                return this.m_bFiles;
            }
            set
            {
                // This mirrors GetTextFromVariable: only true crosses over, so an inner call with
                // false stops there.
                if (value)
                {
                    this.GetTextFromVariable = false;
                }
                this.m_bFiles = value;
                base.OnPropertyChanged("GetTextFromFile");
                base.OnPropertyChanged("GetTextFromVariable");
                // Bindings re-read EnablePathsInSpreadsheet after this. If files were turned off,
                // that getter then clears ThirdVariableString and sets PathsInSpreadsheets to
                // false.
                base.OnPropertyChanged("EnablePathsInSpreadsheet");
            }
        }
        public bool PathsInSpreadsheets
        {
            get
            {
                return this.m_bPathsInSpreadsheets;
            }
            set
            {
                // The field is stored first, so the EnableFilesBrowse getter notified below runs
                // with the new value.
                this.m_bPathsInSpreadsheets = value;
                // Paths in a spreadsheet and a browsed document list exclude each other. Turning
                // this on drops the list, and turning it off drops the third variable that held
                // the paths.
                if (!value)
                {
                    base.ThirdVariableString = null;
                }
                else
                {
                    // Goes through the DocumentList setter, so DocumentDisplay is notified.
                    // Because the value is null, GetActiveFilePath changes nothing and
                    // ActiveFilePath keeps the folder of the earlier list.
                    this.DocumentList = null;
                }
                base.OnPropertyChanged("PathsInSpreadsheets");
                base.OnPropertyChanged("EnableFilesBrowse");
            }
        }
        [XmlIgnore]
        public bool EnableFilesBrowse
        {
            get
            {
                // Browsing starts enabled and is disabled only while paths come from a
                // spreadsheet.
                bool result = true;
                if (this.PathsInSpreadsheets)
                {
                    // This getter has a side effect: reading it while PathsInSpreadsheets is true
                    // clears the document list. A binding that only reads the enabled state
                    // therefore also discards any browsed files.
                    this.DocumentList = null;
                    result = false;
                }
                return result;
            }
        }
        /// <summary>
        /// Example: a connected input with GetTextFromFile true returns true and resets nothing.
        /// After the input is disconnected, the next read returns false and clears both the third
        /// variable and PathsInSpreadsheets.
        /// </summary>
        [XmlIgnore]
        public bool EnablePathsInSpreadsheet
        {
            get
            {
                bool result = false;
                // All three conditions must hold. A missing descriptor, an unconnected data source
                // or text taken from a variable each makes the result false.
                if (this.InputDescriptor != null && this.InputDescriptor.IsInputDataSourceConnected() == true && this.GetTextFromFile)
                {
                    result = true;
                }
                // This getter has side effects: whenever paths from a spreadsheet are not possible
                // (no connected input, or text not taken from files), it clears
                // ThirdVariableString and turns PathsInSpreadsheets off. Any binding that reads it
                // resets those values.
                if (!result)
                {
                    base.ThirdVariableString = null;
                    // This setter clears ThirdVariableString a second time and raises
                    // PathsInSpreadsheets and EnableFilesBrowse. It does not raise
                    // EnablePathsInSpreadsheet, so reading this getter does not set off a
                    // notification for itself.
                    this.PathsInSpreadsheets = false;
                }
                return result;
            }
        }
        public string[] DocumentList
        {
            get
            {
                // During macro recording the list is hidden here, so the documents are emitted
                // only once, through LoadDocumentsForProfilerMacroString under the element name
                // "LoadDocuments". If both were written, the recorded macro would carry the list
                // twice.
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_DocumentList != null)
                {
                    return null;
                }
                return this.m_DocumentList;
            }
            set
            {
                // The field is stored before the notifications, so DocumentDisplay handlers
                // already see the new list.
                this.m_DocumentList = value;
                base.OnPropertyChanged("DocumentList");
                base.OnPropertyChanged("DocumentDisplay");
                // The active file path is derived from the first document every time the list is
                // set. Assigning null or an empty array keeps the previous path.
                this.GetActiveFilePath();
            }
        }
        /// <summary>
        /// Takes the document list as an untyped value and is never serialized. Its getter returns
        /// the field itself, so the list stays visible here while a macro is recorded.
        /// </summary>
        [XmlIgnore]
        public object LoadDocuments
        {
            get
            {
                return this.m_DocumentList;
            }
            // This setter writes the field directly and raises no change notification, so
            // DocumentDisplay and ActiveFilePath are not refreshed when documents are loaded this
            // way.
            set
            {
                // A string[] is itself an Array, so this branch catches it first and the string[]
                // branch below never runs. Values that are neither leave the list unchanged.
                if (value != null && value is Array)
                {
                    // Any Array, including a string[], is turned into a string array by
                    // ConvertToArray. The return skips the string[] test below.
                    this.m_DocumentList = HelperFunctions.ConvertToArray<string>(value);
                    return;
                }
                if (value != null && value is string[])
                {
                    this.m_DocumentList = (value as string[]);
                }
            }
        }
        /// <summary>
        /// This is the serialized form of the document list while a macro is recorded. The setter
        /// is empty on purpose, so reading the XML back never restores documents through this
        /// property. Outside recording the getter returns null.
        /// </summary>
        [XmlElement(ElementName = "LoadDocuments")]
        public string LoadDocumentsForProfilerMacroString
        {
            get
            {
                // Returns null outside recording, so the LoadDocuments element is left out of
                // normal XML.
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_DocumentList != null)
                {
                    // The array is turned into one recorded string, which becomes the single
                    // LoadDocuments element for the whole list.
                    return MacroRecordingHelper.recordArray<string>(this.m_DocumentList);
                }
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// The active path is written only when the full-serialization flag is set, so it is left
        /// out of macro recordings.
        /// </summary>
        public bool ShouldSerializeActiveFilePath()
        {
            return base.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Keeps the folder of the first document, including its trailing backslash. For example,
        /// "C:\\docs\\a.txt" gives "C:\\docs\\". A path with no backslash makes LastIndexOf return
        /// -1, so Substring(0, 0) yields an empty string.
        /// </summary>
        private void GetActiveFilePath()
        {
            if (this.m_DocumentList != null)
            {
                // DocumentList is read here rather than the field. During macro recording that
                // getter returns null, so Length would throw if this ran while the flag is set and
                // the list is not null.
                if (this.DocumentList.Length != 0)
                {
                    string text = this.DocumentList[0];
                    // Only backslashes are searched. A path that uses forward slashes, such as
                    // "C:/docs/a.txt", therefore gives num = -1 and an empty folder, the same as a
                    // bare file name.
                    int num = text.LastIndexOf('\\');
                    this.m_sActiveFilePath = text.Substring(0, num + 1);
                }
            }
        }
        /// <summary>
        /// The setter raises no notification, unlike most settings in this class. Assigning
        /// DocumentList later overwrites any value set here, as long as the new list is not empty.
        /// </summary>
        public string ActiveFilePath
        {
            get
            {
                return this.m_sActiveFilePath;
            }
            set
            {
                this.m_sActiveFilePath = value;
            }
        }
        /// <summary>
        /// Default stemming language index. The constructor's culture branch sets it to 0.
        /// </summary>
        private int m_iLanguageIndex = 1;
        /// <summary>
        /// Default occurrence range is 1 to 100 percent of files. The setters store whatever value
        /// they are given and do not relate the minimum to the maximum.
        /// </summary>
        private int m_iMinPercentage = 1;
        private int m_iMaxPercentage = 100;
        /// <summary>
        /// Default limit of 1000 indexed words and, on the next line, a size of 400. Both can be
        /// replaced through their setters with any int.
        /// </summary>
        private int m_iMaxNumberOfWordsSelected = 1000;
        private int m_iSizeMB = 400;
        private bool m_bEnableStopWords = true;
        /// <summary>
        /// These four displays start with the resource text for none, not null. The recording
        /// getters therefore wrap that text in quotes too, unless a caller has set it to empty or
        /// null.
        /// </summary>
        private string m_sPhrases = Resource.RESOURCE_DISPLAY_NONE;
        private string m_sStopWords = Resource.RESOURCE_DISPLAY_NONE;
        private string m_sSynonyms = Resource.RESOURCE_DISPLAY_NONE;
        private string m_sInclusionWords = Resource.RESOURCE_DISPLAY_NONE;
        /// <summary>
        /// This list is never null by default. It is serialized only under the full-serialization
        /// flag.
        /// </summary>
        private List<EditSynonymItem> m_EditSynonymList = new List<EditSynonymItem>();
        /// <summary>
        /// Every int setting in this block stores its value unchanged and raises a notification
        /// under its own property name. No clamping or validation happens here.
        /// </summary>
        public int StemmingLanguage
        {
            get
            {
                return this.m_iLanguageIndex;
            }
            set
            {
                this.m_iLanguageIndex = value;
                base.OnPropertyChanged("StemmingLanguage");
            }
        }
        public int MinimumPercentofFilesWordOccurs
        {
            get
            {
                return this.m_iMinPercentage;
            }
            set
            {
                this.m_iMinPercentage = value;
                base.OnPropertyChanged("MinimumPercentofFilesWordOccurs");
            }
        }
        public int MaximumPercentofFilesWordOccurs
        {
            get
            {
                return this.m_iMaxPercentage;
            }
            set
            {
                this.m_iMaxPercentage = value;
                base.OnPropertyChanged("MaximumPercentofFilesWordOccurs");
            }
        }
        public int MaximumNumberOfIndexedWords
        {
            get
            {
                return this.m_iMaxNumberOfWordsSelected;
            }
            set
            {
                this.m_iMaxNumberOfWordsSelected = value;
                base.OnPropertyChanged("MaximumNumberOfIndexedWords");
            }
        }
        public int SizeMB
        {
            get
            {
                return this.m_iSizeMB;
            }
            set
            {
                this.m_iSizeMB = value;
                base.OnPropertyChanged("SizeMB");
            }
        }
        /// <summary>
        /// The boolean flags in this block, like the int settings above, simply store their value
        /// and notify. Nothing else in the class reads them.
        /// </summary>
        public bool KeepUnSelected
        {
            get
            {
                return this.m_bKeepUnSelected;
            }
            set
            {
                this.m_bKeepUnSelected = value;
                base.OnPropertyChanged("KeepUnSelected");
            }
        }
        public bool CustomSize
        {
            get
            {
                return this.m_bCustomSize;
            }
            set
            {
                this.m_bCustomSize = value;
                base.OnPropertyChanged("CustomSize");
            }
        }
        public bool Maximum
        {
            get
            {
                return this.m_bMaximum;
            }
            set
            {
                this.m_bMaximum = value;
                base.OnPropertyChanged("Maximum");
            }
        }
        /// <summary>
        /// Returned unquoted even while a macro is recorded, unlike most string settings.
        /// </summary>
        public string SVBHandler
        {
            get
            {
                return this.m_sSVBHandler;
            }
            set
            {
                this.m_sSVBHandler = value;
                base.OnPropertyChanged("SVBHandler");
            }
        }
        public bool IsFilesSaved
        {
            get
            {
                return this.m_bIsFilesSaved;
            }
            set
            {
                this.m_bIsFilesSaved = value;
                base.OnPropertyChanged("IsFilesSaved");
            }
        }
        /// <summary>
        /// Quoting applies only while the recording flag is set and the value is non-empty. For
        /// example, x is recorded as "x", while null or empty pass through unchanged. Embedded
        /// quotes are not doubled here, unlike in the character-set settings.
        /// </summary>
        public string EditButtonType
        {
            get
            {
                string result = this.m_sEditButtonType;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sEditButtonType = value;
                base.OnPropertyChanged("EditButtonType");
            }
        }
        /// <summary>
        /// Same quoting rule as EditButtonType. The default none text is quoted as well when
        /// recorded.
        /// </summary>
        public string PhrasesDisplay
        {
            get
            {
                string result = this.m_sPhrases;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sPhrases = value;
                base.OnPropertyChanged("PhrasesDisplay");
            }
        }
        /// <summary>
        /// Same quoting rule as EditButtonType. UseExistingProject does not clear this file name;
        /// it only turns off ExcludeStopWords.
        /// </summary>
        public string StopWordsFile
        {
            get
            {
                string result = this.m_sStopWords;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sStopWords = value;
                base.OnPropertyChanged("StopWordsFile");
            }
        }
        /// <summary>
        /// Same quoting rule as EditButtonType. It is independent of EditSynonymList, which is
        /// serialized separately and only under full serialization.
        /// </summary>
        public string SynonymsDisplay
        {
            get
            {
                string result = this.m_sSynonyms;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sSynonyms = value;
                base.OnPropertyChanged("SynonymsDisplay");
            }
        }
        public string PhraseEditSentence
        {
            get
            {
                string result = this.m_sPhraseEditSentence;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sPhraseEditSentence = value;
                base.OnPropertyChanged("PhraseEditSentence");
            }
        }
        public string StopWordEditSentence
        {
            get
            {
                string result = this.m_sStopWordEditSentence;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sStopWordEditSentence = value;
                base.OnPropertyChanged("StopWordEditSentence");
            }
        }
        public string InclusionEditSentence
        {
            get
            {
                string result = this.m_sInclusionEditSentence;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sInclusionEditSentence = value;
                base.OnPropertyChanged("InclusionEditSentence");
            }
        }
        /// <summary>
        /// Same quoting rule as the other edit texts. The stored value is never changed by a read,
        /// so recording leaves the dialog's text unquoted.
        /// </summary>
        public string EditSentence
        {
            get
            {
                string result = this.m_sEditSentence;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sEditSentence = value;
                base.OnPropertyChanged("EditSentence");
            }
        }
        /// <summary>
        /// Same quoting rule as EditButtonType, and paired with the EnableInclusionWords flag
        /// below.
        /// </summary>
        public string InclusionWordsDisplay
        {
            get
            {
                string result = this.m_sInclusionWords;
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(result))
                {
                    result = string.Format("\"{0}\"", result);
                }
                return result;
            }
            set
            {
                this.m_sInclusionWords = value;
                base.OnPropertyChanged("InclusionWordsDisplay");
            }
        }
        /// <summary>
        /// Starts false. UseExistingProject = true forces it, and the next three flags, to false.
        /// </summary>
        public bool IncludePhrases
        {
            get
            {
                return this.m_bEnablePhrases;
            }
            set
            {
                this.m_bEnablePhrases = value;
                base.OnPropertyChanged("IncludePhrases");
            }
        }
        /// <summary>
        /// The only list flag that starts true, so a new node excludes stop words unless an
        /// existing project is chosen.
        /// </summary>
        public bool ExcludeStopWords
        {
            get
            {
                return this.m_bEnableStopWords;
            }
            set
            {
                this.m_bEnableStopWords = value;
                base.OnPropertyChanged("ExcludeStopWords");
            }
        }
        public bool CombineSynonyms
        {
            get
            {
                return this.m_bEnableSynonyms;
            }
            set
            {
                this.m_bEnableSynonyms = value;
                base.OnPropertyChanged("CombineSynonyms");
            }
        }
        public bool EnableInclusionWords
        {
            get
            {
                return this.m_bEnableInclusionWords;
            }
            set
            {
                this.m_bEnableInclusionWords = value;
                base.OnPropertyChanged("EnableInclusionWords");
            }
        }
        /// <summary>
        /// Synonym edits are kept only in full serializations, not in recorded macros.
        /// </summary>
        public bool ShouldSerializeEditSynonymList()
        {
            return base.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// The setter accepts null and replaces the default empty list, after which readers of this
        /// property get null.
        /// </summary>
        public List<EditSynonymItem> EditSynonymList
        {
            get
            {
                return this.m_EditSynonymList;
            }
            set
            {
                this.m_EditSynonymList = value;
                base.OnPropertyChanged("EditSynonymList");
            }
        }

        private bool m_bHasConnectedPMML;

        /// <summary>
        /// Not serialized. It only stores the value and notifies; nothing else in the class reads
        /// it.
        /// </summary>
        [XmlIgnore]
        public bool HasConnectedPMML
        {
            get
            {
                return this.m_bHasConnectedPMML;
            }

            set
            {
                this.m_bHasConnectedPMML = value;
                base.OnPropertyChanged("HasConnectedPMML");
            }
        }

        /// <summary>
        /// The unselected option is enabled for a new project, or for an existing project that is
        /// not in view/modify mode.
        /// </summary>
        [XmlIgnore]
        public bool IsUnselectedEnabled
        {
            get
            {
                bool result;
                if (this.CreateNewProject)
                {
                    result = true;
                }
                else
                {
                    if (this.UseExistingProject && !this.ViewModify)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
            // As with DocumentDisplay, the value is ignored and only a notification is raised.
            set
            {
                base.OnPropertyChanged("IsUnselectedEnabled");
            }
        }
        /// <summary>
        /// Raises change notifications for both project choices and for the states that depend on
        /// them, and marks the case view visible on the owning Textmining node.
        /// </summary>
        private void NotifyProjectGroup()
        {
            // The owning node's case view is made visible before the notifications go out.
            // NotifyExistingProjectGroup does the same step after its notifications.
            if (this.ParametersObject != null)
            {
                Textmining textmining = this.ParametersObject as Textmining;
                if (textmining != null)
                {
                    textmining.VisibleCase = true;
                }
            }
            // Both project names are raised because each setter writes the other's field directly,
            // which bypasses that property's own notification.
            base.OnPropertyChanged("CreateNewProject");
            base.OnPropertyChanged("UseExistingProject");
            base.OnPropertyChanged("EnableSpecsQuick");
            base.OnPropertyChanged("EnableResultsWithDeployNewDocuments");
        }

        private bool m_bCreateNewProject = true;
        public bool CreateNewProject
        {
            get
            {
                return this.m_bCreateNewProject;
            }
            set
            {
                // New and existing project exclude each other only when set to true. The other
                // flag is changed through its field, so its own setter side effects do not run.
                // Setting false leaves both flags false.
                this.m_bCreateNewProject = value;
                if (value)
                {
                    // Only true clears the other choice. Switching back to a new project does not
                    // turn phrases, stop words, synonyms, inclusion words or project-file deletion
                    // back on.
                    this.m_bUseExistingProject = false;
                }
                this.NotifyProjectGroup();
                // Both project setters end by enabling the concept-count option on the node's
                // results, whatever value was assigned. Nothing in this class sets it back to
                // false.
                if (this.ParametersObject != null && this.ParametersObject is Textmining)
                {
                    // The results are taken from the Textmining node's own Results property, not
                    // through BaseResults as the Results property of this class does.
                    TextminingResults results = (this.ParametersObject as Textmining).Results;
                    if (results != null)
                    {
                        results.EnableNumOfConceptsTouUser = true;
                    }
                }
            }
        }
        /// <summary>
        /// The delete-project-file option is only written while a new project is created.
        /// </summary>
        public bool ShouldSerializeProceedWithAnalysisAndDeleteProjectFile()
        {
            return this.CreateNewProject;
        }

        /// <summary>
        /// Defaults to true. It is written only while CreateNewProject is true, because of its
        /// ShouldSerialize method.
        /// </summary>
        private bool m_bProceedWithAnalysisAndDeleteProjectFile = true;
        public bool ProceedWithAnalysisAndDeleteProjectFile
        {
            get
            {
                return this.m_bProceedWithAnalysisAndDeleteProjectFile;
            }
            set
            {
                this.m_bProceedWithAnalysisAndDeleteProjectFile = value;
                base.OnPropertyChanged("ProceedWithAnalysisAndDeleteProjectFile");
            }
        }

        private bool m_bUseExistingProject;
        /// <summary>
        /// The default project database is TextMiner.dbs in the user's Personal folder.
        /// </summary>
        private string m_sActiveProjectDatabaseFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TextMiner.dbs";
        public bool UseExistingProject
        {
            get
            {
                return this.m_bUseExistingProject;
            }
            set
            {
                // The field is stored first, and the partner field is cleared without its setter.
                // NotifyProjectGroup below still raises CreateNewProject, so bindings see the
                // change.
                this.m_bUseExistingProject = value;
                if (value)
                {
                    // Reusing a project turns off deletion of the project file and disables
                    // phrases, stop words, synonyms and inclusion words. The chained assignment
                    // sets all four through their setters, so each one raises its notification.
                    this.m_bCreateNewProject = false;
                    // Goes through the setter, so the change is notified. Once CreateNewProject is
                    // false, its ShouldSerialize method also stops writing it.
                    this.ProceedWithAnalysisAndDeleteProjectFile = false;

                    // The innermost assignment runs first, so notifications fire in the order
                    // EnableInclusionWords, CombineSynonyms, ExcludeStopWords, then
                    // IncludePhrases.
                    this.IncludePhrases = (this.ExcludeStopWords = (this.CombineSynonyms = (this.EnableInclusionWords = false)));
                }
                this.NotifyProjectGroup();
                if (this.ParametersObject != null && this.ParametersObject is Textmining)
                {
                    TextminingResults results = (this.ParametersObject as Textmining).Results;
                    if (results != null)
                    {
                        results.EnableNumOfConceptsTouUser = true;
                    }
                }
            }
        }
        /// <summary>
        /// Raises all three mode names together, because each mode setter writes the others' fields
        /// directly. It also refreshes the two computed states that depend on the deploy flag.
        /// </summary>
        private void NotifyExistingProjectGroup()
        {
            base.OnPropertyChanged("EnableResultsWithDeployNewDocuments");
            base.OnPropertyChanged("EnableSpecsQuick");
            base.OnPropertyChanged("ViewModify");
            base.OnPropertyChanged("MergenewDocuments");
            base.OnPropertyChanged("DeployNewDocuments");
            if (this.ParametersObject != null)
            {
                Textmining textmining = this.ParametersObject as Textmining;
                if (textmining != null)
                {
                    textmining.VisibleCase = true;
                }
            }
        }

        #region ExistingProject
        /// <summary>
        /// View/modify, merge, and deploy form a radio group for an existing project, with
        /// view/modify selected by default. Setting one to true clears the other two through their
        /// fields. Clearing one never selects another.
        /// </summary>
        private bool m_bViewModify = true;
        /// <summary>
        /// Example: from the default view/modify mode, assigning DeployNewDocuments true clears
        /// view/modify. For an existing project, EnableSpecsQuick then becomes true and
        /// EnableResultsWithDeployNewDocuments becomes false.
        /// </summary>
        public bool ViewModify
        {
            get
            {
                return this.m_bViewModify;
            }
            set
            {
                // Setting false only clears this flag, so all three modes can end up false. In
                // that state both computed states are false for an existing project.
                this.m_bViewModify = value;
                if (value)
                {
                    this.m_bMergenewDocuments = false;
                    this.m_bDeployNewDocuments = false;
                }
                this.NotifyExistingProjectGroup();
            }
        }
        private bool m_bMergenewDocuments;
        public bool MergenewDocuments
        {
            get
            {
                return this.m_bMergenewDocuments;
            }
            set
            {
                this.m_bMergenewDocuments = value;
                if (value)
                {
                    this.m_bViewModify = false;
                    this.m_bDeployNewDocuments = false;
                }
                this.NotifyExistingProjectGroup();
            }
        }
        private bool m_bDeployNewDocuments;
        public bool DeployNewDocuments
        {
            get
            {
                return this.m_bDeployNewDocuments;
            }
            set
            {
                this.m_bDeployNewDocuments = value;
                if (value)
                {
                    this.m_bViewModify = false;
                    this.m_bMergenewDocuments = false;
                }
                this.NotifyExistingProjectGroup();
            }
        }

        /// <summary>
        /// With neither project choice set, the result is false. A new project gives true whatever
        /// the deploy flag holds, because that flag is only checked for an existing project.
        /// </summary>
        [XmlIgnore]
        public bool EnableResultsWithDeployNewDocuments
        {
            get
            {
                bool result = false;
                // The field is read directly, but it holds the same value the DeployNewDocuments
                // getter returns.
                if (this.CreateNewProject == true || (this.UseExistingProject == true && this.m_bDeployNewDocuments == false))
                {
                    result = true;
                }
                return result;
            }
        }
        #endregion
        /// <summary>
        /// Quoted during macro recording, the same way as the other string settings.
        /// </summary>
        public string ActiveProjectDatabaseFile
        {
            // Null passes through unquoted. Unlike the display strings, an empty path is still
            // wrapped, so it is recorded as two quote marks.
            get
            {
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sActiveProjectDatabaseFile != null)
                {
                    return string.Format("\"{0}\"", this.m_sActiveProjectDatabaseFile);
                }
                return this.m_sActiveProjectDatabaseFile;
            }
            set
            {
                this.m_sActiveProjectDatabaseFile = value;
                base.OnPropertyChanged("ActiveProjectDatabaseFile");
            }
        }
        #region preprocessing variables
        /// <summary>
        /// Default word-length bounds are 2 to 25 characters. The constructor's culture branch
        /// lowers the minimum to 1.
        /// </summary>
        private int m_iMinWordLength = 2;
        private int m_iMaxWordLength = 25;
        private int m_iMinStemLength = 2;
        /// <summary>
        /// Not initialized, so it starts at 0 and, by default, sets no minimum vowel count.
        /// </summary>
        private int m_iMinNumOfVowels;
        private int m_iMaximumConsonents = 5;
        private int m_iMaximumDuplicate = 2;
        private int m_iMaximumVowels = 4;
        private int m_iMaximumPuntuations = 1;
        /// <summary>
        /// The default character sets for word bodies, word starts and word ends. When these
        /// strings are recorded, embedded double quotes are doubled. For example, the body set
        /// contains a double quote and a backslash inside the quotes it is wrapped in.
        /// </summary>
        private string m_sTextBody = "<=>,./?!;:\"\\|[]{}+_()*^%$#@`~€…‘’“”•–™§©®°±÷×·";
        private string m_sTextFirst = "-'&0123456789";
        private string m_sTextLast = "-'&";
        /// <summary>
        /// Starts false and is serialized like the other preprocessing settings, with no quoting
        /// because it is a bool.
        /// </summary>
        private bool m_bIndexWord;
        /// <summary>
        /// Both phrases start with resource text and are quoted through ReturnQutoedStringforMacro
        /// while a macro is recorded.
        /// </summary>
        private string m_sStartingPhrase = Resource.ID_SPECIFICATION_TEXTMINING_STARTPHRASE;
        private string m_sEndingPhrase = Resource.ID_SPECIFICATION_TEXTMINING_ENDPHRASE;
        #endregion
        public int MinimumNumberOfCharsInWord
        {
            get
            {
                return this.m_iMinWordLength;
            }
            set
            {
                this.m_iMinWordLength = value;
                base.OnPropertyChanged("MinimumNumberOfCharsInWord");
            }
        }
        public int MaximumNumberOfCharsInWord
        {
            get
            {
                return this.m_iMaxWordLength;
            }
            set
            {
                this.m_iMaxWordLength = value;
                base.OnPropertyChanged("MaximumNumberOfCharsInWord");
            }
        }
        public int MinimumNumberOfCharsInIndexedWord
        {
            get
            {
                return this.m_iMinStemLength;
            }
            set
            {
                this.m_iMinStemLength = value;
                base.OnPropertyChanged("MinimumNumberOfCharsInIndexedWord");
            }
        }
        public int MinimumNumberOfVowels
        {
            get
            {
                return this.m_iMinNumOfVowels;
            }
            set
            {
                this.m_iMinNumOfVowels = value;
                base.OnPropertyChanged("MinimumNumberOfVowels");
            }
        }
        public int MaximumNumberOfConsecutiveConsonants
        {
            get
            {
                return this.m_iMaximumConsonents;
            }
            set
            {
                this.m_iMaximumConsonents = value;
                base.OnPropertyChanged("MaximumNumberOfConsecutiveConsonants");
            }
        }
        public int MaximumNumberOfConsecutiveSameChars
        {
            get
            {
                return this.m_iMaximumDuplicate;
            }
            set
            {
                this.m_iMaximumDuplicate = value;
                base.OnPropertyChanged("MaximumNumberOfConsecutiveSameChars");
            }
        }
        public int MaximumNumberOfConsecutiveVowels
        {
            get
            {
                return this.m_iMaximumVowels;
            }
            set
            {
                this.m_iMaximumVowels = value;
                base.OnPropertyChanged("MaximumNumberOfConsecutiveVowels");
            }
        }
        public int MaximumNumberOfConsecutivePunctuations
        {
            get
            {
                return this.m_iMaximumPuntuations;
            }
            set
            {
                this.m_iMaximumPuntuations = value;
                base.OnPropertyChanged("MaximumNumberOfConsecutivePunctuations");
            }
        }
        public string CharsAllowedInWord
        {
            get
            {
                // Quotes inside the set are doubled first, then the whole set is wrapped. For
                // example, a set holding a"b is recorded as "a""b".
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sTextBody != null)
                {
                    return string.Format("\"{0}\"", this.m_sTextBody.Replace("\"", "\"\""));
                }
                return this.m_sTextBody;
            }
            set
            {
                this.m_sTextBody = value;
                base.OnPropertyChanged("CharsAllowedInWord");
            }
        }
        public string CharsAllowedToBeginWord
        {
            get
            {
                // Same doubling and wrapping as CharsAllowedInWord. The default start set holds no
                // quote, so it is only wrapped.
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sTextFirst != null)
                {
                    return string.Format("\"{0}\"", this.m_sTextFirst.Replace("\"", "\"\""));
                }
                return this.m_sTextFirst;
            }
            set
            {
                this.m_sTextFirst = value;
                base.OnPropertyChanged("CharsAllowedToBeginWord");
            }
        }
        public string CharsAllowedToEndWord
        {
            get
            {
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sTextLast != null)
                {
                    return string.Format("\"{0}\"", this.m_sTextLast.Replace("\"", "\"\""));
                }
                return this.m_sTextLast;
            }
            set
            {
                this.m_sTextLast = value;
                base.OnPropertyChanged("CharsAllowedToEndWord");
            }
        }
        public bool IndexWord
        {
            get
            {
                return this.m_bIndexWord;
            }
            set
            {
                this.m_bIndexWord = value;
                base.OnPropertyChanged("IndexWord");
            }
        }
        public string StartingPhrase
        {
            get
            {
                // Embedded quotes are not doubled here, unlike the three character-set settings.
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sStartingPhrase != null)
                {
                    // Uses the helper instead of string.Format, but the result is the same
                    // double-quoted text.
                    return this.ReturnQutoedStringforMacro(this.m_sStartingPhrase);
                }
                return this.m_sStartingPhrase;
            }
            set
            {
                this.m_sStartingPhrase = value;
                base.OnPropertyChanged("StartingPhrase");
            }
        }
        public string EndingPhrase
        {
            get
            {
                if (base.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sEndingPhrase != null)
                {
                    return this.ReturnQutoedStringforMacro(this.m_sEndingPhrase);
                }
                return this.m_sEndingPhrase;
            }
            set
            {
                this.m_sEndingPhrase = value;
                base.OnPropertyChanged("EndingPhrase");
            }
        }

        #region Commands
        /// <summary>
        /// Only WireCommands assigns these commands, through private setters, and XmlIgnore keeps
        /// them out of the XML.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DocumentPathCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SaveAsSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenPhrasesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenStopWordCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileopenInclusionCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileEditSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SynonymsDialogOKCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand EditDialogOKCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FileEditPhraseCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand EditOpneFileCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand EditNewFileCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand CancelSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand CancelEditCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenProjectCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenPreProcessingSVBMacroCommand { get; private set; }
        #endregion
        #region Commands Method
        /// <summary>
        /// Each command method forwards to the hosting text-mining model only when the parameters
        /// object is a Textmining node and a model interface exists; otherwise it does nothing. The
        /// cast to ITextMiningModel is unchecked, so a model of another type yields null here.
        /// </summary>
        public void DocumentPath(object val)
        {
            // The argument is passed on unchanged, and the event args wrap the same parameters
            // object. The same pattern holds for every forwarding method below, apart from the
            // model call each one makes.
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters__SelectVariablesDocumentPath(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary>
        /// This is reached through SaveAsSynonymCommand, which WireCommands wires to this method.
        /// </summary>
        public void SaveAsSynonymdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_SaveAsSynonym(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void OpenSynonymdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_OpenSynonymFileDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileOpendailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_FileOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileOpenPhrasesdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_PhrasesFileOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileOpenStopWorddailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_StopWordFileOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileOpenSynonymdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_SynonymFileOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileOpenInclusiondailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_InclusionFileOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary>
        /// This is reached through FileEditSynonymCommand. The phrase counterpart is
        /// FileEdiPhrasedailog, wired to FileEditPhraseCommand.
        /// </summary>
        public void FileEditSynonymdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_SynonymEditOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void FileEdiPhrasedailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_PhrasesEditOpenDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void SynonymdailogOk(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_SynonymOK(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void EditdailogOk(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_EditOK(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary>
        /// This is reached through EditOpneFileCommand and calls _Parameters_OpenEditFileDialog, so
        /// the command, method and model-call names differ.
        /// </summary>
        public void OpenFileEditdailogOk(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_OpenEditFileDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary>
        /// This is reached through EditNewFileCommand and calls _Parameters_NewSaveAsEditDialog.
        /// </summary>
        public void NewEditdailogOk(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_NewSaveAsEditDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void CancelSynonymdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_CancelSynonymsFileDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void CancelEditdailog(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_CancelEditDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        public void OpenProject(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is Textmining && this.ModelInterface != null)
            {
                (this.ModelInterface as ITextMiningModel)._Parameters_OpenProject(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary>
        /// This method checks the model cast itself, so it skips the call instead of dereferencing
        /// null.
        /// </summary>
        public void OpenPreProcessingSVBMacro(object val)
        {
            Textmining textmining = this.ParametersObject as Textmining;
            ITextMiningModel textMiningModel = this.ModelInterface as ITextMiningModel;
            if (textmining != null && textMiningModel != null)
            {
                textMiningModel._Parameters_OpenPreProcessingSVBMacro(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion
        /// <summary>
        /// Commands are created here, not in the constructor. Until this method runs they stay
        /// null, and a binding to them does nothing.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first. Each new RelayCommand then wraps one method of this class.
            // Calling this again replaces every command object without raising a change
            // notification for the new instances.
            base.WireCommands(pMainParametersObject);
            this.OpenProjectCommand = new RelayCommand(new Action<object>(this.OpenProject));
            this.DocumentPathCommand = new RelayCommand(new Action<object>(this.DocumentPath));
            this.FileopenCommand = new RelayCommand(new Action<object>(this.FileOpendailog));
            this.FileopenPhrasesCommand = new RelayCommand(new Action<object>(this.FileOpenPhrasesdailog));
            this.FileopenStopWordCommand = new RelayCommand(new Action<object>(this.FileOpenStopWorddailog));
            this.FileopenSynonymCommand = new RelayCommand(new Action<object>(this.FileOpenSynonymdailog));
            this.FileopenInclusionCommand = new RelayCommand(new Action<object>(this.FileOpenInclusiondailog));
            this.FileEditSynonymCommand = new RelayCommand(new Action<object>(this.FileEditSynonymdailog));
            this.FileEditPhraseCommand = new RelayCommand(new Action<object>(this.FileEdiPhrasedailog));
            this.SynonymsDialogOKCommand = new RelayCommand(new Action<object>(this.SynonymdailogOk));
            this.EditDialogOKCommand = new RelayCommand(new Action<object>(this.EditdailogOk));
            this.SaveAsSynonymCommand = new RelayCommand(new Action<object>(this.SaveAsSynonymdailog));
            this.OpenSynonymCommand = new RelayCommand(new Action<object>(this.OpenSynonymdailog));
            this.EditOpneFileCommand = new RelayCommand(new Action<object>(this.OpenFileEditdailogOk));
            this.EditNewFileCommand = new RelayCommand(new Action<object>(this.NewEditdailogOk));
            this.CancelSynonymCommand = new RelayCommand(new Action<object>(this.CancelSynonymdailog));
            this.CancelEditCommand = new RelayCommand(new Action<object>(this.CancelEditdailog));
            this.OpenPreProcessingSVBMacroCommand = new RelayCommand(new Action<object>(this.OpenPreProcessingSVBMacro));
        }
        /// <summary>
        /// Wraps s in double quotes without escaping it. A null s would give two quote marks, but
        /// both callers check for null before calling.
        /// </summary>
        private string ReturnQutoedStringforMacro(string s)
        {
            return "\"" + s + "\"";
        }
    }
}
