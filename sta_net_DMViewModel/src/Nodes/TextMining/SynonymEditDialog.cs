/*
 * Holds the view-model layer for a text mining node. It has a synonym-editing dialog model, the
 * main Textmining view model, COM-visible wrappers for its specifications and results, and a
 * results class full of output options. Textmining creates its specifications and results in its
 * constructor, then passes itself to both in WireCommands, so their handlers can reach the parent
 * through ParametersObject and ModelInterface. Copying, saving and default loading all serialize
 * the whole Textmining to XML. Several string getters add double quotes while the macro-recording
 * flag is set, and the four frequency transforms in the results are kept mutually exclusive by
 * their setters.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.TextMining
{
    #region Text mining Class
    /// <summary>
    /// Editing state for a list of root-word/definition pairs. Selecting a row through
    /// EditSynonymIndex fills RootWord and UpdateSynonymWord, and the command handlers add, update
    /// or remove rows using those two fields. Opening and saving synonym files are forwarded to the
    /// text mining model.
    /// </summary>
    [ComVisible(false)]
    public class SynonymEditDialog : Specifications
    {
        #region Constructor
        public SynonymEditDialog() : base()
        {
        }
        #endregion
        #region  Member
        /// <summary>
        /// The EditSynonymList property only has a getter, so bindings always see this one
        /// collection instance and get change events from it.
        /// </summary>
        private ObservableCollection<EditSynonymItem> m_editSynonymList = new ObservableCollection<EditSynonymItem>();
        /// <summary>
        /// -1 means no row is selected; the setter only copies row data for an index inside the
        /// list.
        /// </summary>
        private int m_iEditSynonymIndex = -1;
        private string m_sRootWord = null;
        private string m_sUpdateSynonymWord = null;
        private string m_sSaveAsFileName = null;
        #endregion

        public System.Collections.ObjectModel.ObservableCollection<EditSynonymItem> EditSynonymList { get { return m_editSynonymList; } }
        /// <summary>
        /// Bound to the selected row of the synonym list.
        /// </summary>
        public int EditSynonymIndex
        {
            get
            {
                return m_iEditSynonymIndex;
            }
            set
            {
                // The index is stored and announced even when it is out of range. Only a valid
                // index reloads the edit fields. For example, with 2 rows, setting 1 loads row 1
                // into RootWord and UpdateSynonymWord, while setting -1 leaves the previous text
                // in place.
                m_iEditSynonymIndex = value;
                OnPropertyChanged("EditSynonymIndex");
                if(EditSynonymList!=null && value >= 0 && value < EditSynonymList.Count)
                {
                    RootWord       = EditSynonymList[EditSynonymIndex].Root;
                    UpdateSynonymWord = EditSynonymList[EditSynonymIndex].RootDefination;
                }
            }
        }

        public string RootWord
        {
            get
            {
                // Reads the raw field and decorates it only for macro recording.
                string sValue = m_sRootWord;
                // While the xmlrecordMacro flag is set, a non-empty value is returned wrapped in
                // double quotes: stored apple comes back as "apple" with the quote characters
                // included. AddSynonym and UpdateSynonym read this getter, so they see the quoted
                // form if the flag is set at that moment.
                if ((IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) && !String.IsNullOrEmpty(sValue))
                    sValue = String.Format("\"{0}\"", sValue);
                return sValue;
            }
            set
            {
                m_sRootWord = value;
                OnPropertyChanged("RootWord");
            }
        }
        public string UpdateSynonymWord
        {
            get
            {
                // Same macro-recording quoting as RootWord: non-empty text gains surrounding
                // double quotes, and null or empty text is returned as is.
                string sValue = m_sUpdateSynonymWord;
                if ((IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) && !String.IsNullOrEmpty(sValue))
                    sValue = String.Format("\"{0}\"", sValue);
                return sValue;
            }
            set
            {
                m_sUpdateSynonymWord = value;
                OnPropertyChanged("UpdateSynonymWord");
            }
        }
        /// <summary>
        /// Plain storage without OnPropertyChanged, so a binding will not refresh when this is set
        /// from code.
        /// </summary>
        public string SaveAsFileName
        {
            get
            {
                return m_sSaveAsFileName;
            }
            set
            {
                m_sSaveAsFileName = value;                
            }
        }

        #region Commands
        /// <summary>
        /// Commands are runtime objects and are excluded from XML. Those assigned in WireCommands
        /// stay null until it runs.
        /// </summary>
        [XmlIgnore]
        public RelayCommand NewCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SaveAsCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand AddSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand UpdateSynonymCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand RemoveCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand RemoveAllCommand { get; private set; }
        #endregion

        #region Command Handlers
        /// <summary>
        /// Handler for SaveAsCommand. It forwards only when the parent is a Textmining and
        /// ModelInterface implements ITextMiningModel; otherwise the call does nothing. The command
        /// parameter is passed through unchanged, and the event args carry the parent view model.
        /// </summary>
        public void SaveAs(object val)
        {
            if (ParametersObject != null && ParametersObject is Textmining && ModelInterface != null)
            {
                var modelInterfaces = ModelInterface as ITextMiningModel;
                if (modelInterfaces != null)

                    modelInterfaces._Parameters_SaveAsSynonym(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Handler for OpenCommand, with the same guards as SaveAs; it asks the text mining model
        /// to show the synonym file dialog for the parent view model.
        /// </summary>
        public void Open(object val)
        {
            if (ParametersObject != null && ParametersObject is Textmining && ModelInterface != null)
            {
                var modelInterfaces = ModelInterface as ITextMiningModel;
                if (modelInterfaces != null)

                    modelInterfaces._Parameters_OpenSynonymFileDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        /// <summary>
        /// Appends a new row built from the current edit fields. Both fields must be non-empty;
        /// otherwise nothing is added.
        /// </summary>
        public void AddSynonym(object val)
        {
            string root = RootWord;
            if(!string.IsNullOrEmpty(root) && !string.IsNullOrEmpty(UpdateSynonymWord) && EditSynonymList != null)
            {
                // Existing roots are not checked, so adding the same root twice gives two rows.
                var item = new EditSynonymItem { Root = root, RootDefination = UpdateSynonymWord };
                EditSynonymList.Add(item);
            }
        }

        /// <summary>
        /// Replaces the definition of every row whose root matches the current RootWord; it never
        /// adds a row. For example, rows (car, auto) and (car, vehicle), root car and definition
        /// automobile leave both rows as (car, automobile). If no row matches, the list is
        /// unchanged.
        /// </summary>
        public void UpdateSynonym(object val)
        {
            string sRoot = RootWord;
            if (!string.IsNullOrEmpty(sRoot) && !string.IsNullOrEmpty(UpdateSynonymWord) && EditSynonymList != null)
            {
                foreach(EditSynonymItem item in EditSynonymList)
                {
                    // String.CompareTo is a culture-sensitive comparison; 0 means the two roots
                    // are equal.
                    if(item.Root.CompareTo(sRoot) ==0)
                    {
                        item.RootDefination = UpdateSynonymWord;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the list; EditSynonymIndex is left as it was.
        /// </summary>
        public void RemoveAll(object val)
        {
            if(EditSynonymList !=null)
                EditSynonymList.Clear();
        }

        /// <summary>
        /// Removes the selected row when the index is in range. The index is not reset afterwards,
        /// so it then points at the following row or one past the end.
        /// </summary>
        public void Remove(object val)
        {
            if (EditSynonymList != null && (EditSynonymIndex >=0 && EditSynonymIndex < EditSynonymList.Count))
                EditSynonymList.RemoveAt(EditSynonymIndex);
         }
        /// <summary>
        /// Reloads the edit fields from the selected row without changing the index, the same copy
        /// the EditSynonymIndex setter performs. Nothing changes when the list is empty or the
        /// index is out of range.
        /// </summary>
        public void UpdateRootAndDefination()
        {
            if(EditSynonymList != null && EditSynonymList.Count > 0 &&
               (EditSynonymIndex >=0 && EditSynonymIndex < EditSynonymList.Count))
            {
                RootWord      = EditSynonymList[EditSynonymIndex].Root;
                UpdateSynonymWord = EditSynonymList[EditSynonymIndex].RootDefination;

            }
            return;
        }
        #endregion

        #region Instance Item Command Wiring
        /// <summary>
        /// Now we need to wire up the commands.
        /// This is different for the Main ViewModel because it is not designed to
        /// need to wait for other classes to instantiate
        /// </summary>
        /// <param name="mainparameters">Textmining ViewModel that implements ITextmining</param>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // Each command is built from one handler above, and the command parameter becomes that
            // handler's val argument.
            SaveAsCommand = new RelayCommand(SaveAs);
            OpenCommand   = new RelayCommand(Open);
            AddSynonymCommand         = new RelayCommand(AddSynonym);
            UpdateSynonymCommand = new RelayCommand(UpdateSynonym);
            RemoveCommand                 = new RelayCommand(Remove);
            RemoveAllCommand = new RelayCommand(RemoveAll);

        }
        #endregion
    }

    /// <summary>
    /// COM-visible specifications type with a fixed GUID. ClassInterfaceType.None means no class
    /// interface is generated, so COM clients reach it only through ITextminingSpecifications. It
    /// adds no members to TextminingSpecs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2a2-3d45-11d4-9ff4-00c04fa0d540")]
    public class TextminingSpecifications : TextminingSpecs, ITextminingSpecifications
    {
    }
    /// <summary>
    /// One row of the synonym list. Both setters raise change notifications, so edits made by
    /// UpdateSynonym show up in bound views.
    /// </summary>
    public class EditSynonymItem : ViewModelBase
    {
    private string  m_sRoot;
    private string m_sRootDefination;

    public string Root
    {
        get
        {
            return m_sRoot;
        }
        
        set
        {
            m_sRoot = value;
            OnPropertyChanged("Root");
        }
    }

    public string RootDefination
    {
        get
        {
            return m_sRootDefination;
        }

        set
        {
            m_sRootDefination = value;
            OnPropertyChanged("RootDefination");
        }
    }

    }

    /// <summary>
    /// COM-visible results type with a fixed GUID, exposed to COM only through ITextminingResults;
    /// it adds no members to TextminingResultsSpec.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2a4-3d45-11d4-9ff4-00c04fa0d540")]
    public class TextminingResults : TextminingResultsSpec, ITextminingResults
    { }

    #endregion

    #region Text Mining ViewModel Class
    /// <summary>
    /// Main view model of the text mining node. It owns the specifications and results objects,
    /// decides which downstream output document is produced, and handles its own copy, save and
    /// load through XML serialization.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2a6-3d45-11d4-9ff4-00c04fa0d540")]
    public class Textmining : DataMiningViewModelMainBase, ITextmining
    {

        #region Constructors
        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs for deserialization. It creates
        /// empty children but wires no commands.
        /// </summary>
        public Textmining()
            : base()
        {
            Specifications = new TextminingSpecifications();
            Results = new TextminingResults();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Specifications and Results exist
        /// before WireCommands passes this object down to them.
        /// </summary>
        public Textmining(IModel model)
            : this()
        {

            WireCommands(model);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gives TextminingResultsSpec.Specs a typed path back to these specifications through the
        /// base view model.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                // The case row is shown unless one of the conditions below hides it.
                bool rValue = true;
                // By operator precedence the test reads: no descriptor, OR (descriptor with zero
                // or fewer cases), OR (existing project in view/modify mode). For example, a
                // descriptor with 10 cases plus UseExistingProject and ViewModify both true still
                // hides the row.
                if (Specifications.InputDescriptor == null ||
                    (Specifications.InputDescriptor != null &&
                     Specifications.InputDescriptor.NumberOfCasesinSpreadSheet() <= 0 ||
                     (Specifications.UseExistingProject && Specifications.ViewModify)))
                    rValue = false;
                return (rValue);
            }

            set
            {
                // The assigned value is ignored; setting the property only makes bindings read the
                // getter again.
                OnPropertyChanged("VisibleCase");
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                // The weight option is always hidden for this node.
                return false;
            }
        }
        #endregion

        #region XML objects
        /// <summary>
        /// Public read/write so XmlSerializer can write and restore the two children with the node.
        /// </summary>
        public TextminingSpecifications Specifications { get; set; }
        public TextminingResults Results { get; set; }
        #endregion

        #region XML From ViewModel
        /// <summary>
        /// Goes through and wires all the commands.
        /// </summary>
        /// <param name="mainparameters"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Base wiring runs first. Each child then receives this view model as its parent.
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object obj = base.ObjectCopyFor(flag);
            // After the base copy, the serialization flag is pushed into the copy's Results. This
            // lets results getters, such as the macro-quoting ones, react to it. Specifications is
            // not touched here.
            if (obj != null && obj is Textmining)
            {
                (obj as Textmining).Results.SetXMLSerializationFlag(flag);
            }
            return obj;
        }

        protected override object CreateCopyViewModel()
        {
            // Deep copy by XML round trip. Members marked XmlIgnore, including all commands, are
            // not carried into the copy.
            return Serialization.DeserializeObject<Textmining>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }
        /// <summary>
        /// Takes over the other object's children by reference, so afterwards both view models
        /// point at the same Specifications and Results instances.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as Textmining).Specifications;
            Results = (obj as Textmining).Results;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Replaces only the two children with those read from the XML. The rest of this
            // object's state and its command wiring are not changed here.
            var obj = Serialization.DeserializeObject<Textmining>(xml);
            this.Specifications = obj.Specifications;
            this.Results = obj.Results;
        }
        public override String SaveDefaultForNode()
        {
            // Produces the XML that LoadDefaultForNode reads back.
            return SaveXML();
        }

        /// <summary>
        /// Flag that indicates whether this node produces an OutputDocument for downstream nodes, and if yes, what list of outputs.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode { get { return true; } }

        /// <summary>
        /// Returns a list of outputs appropriate for Textmining.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The output list is built once, on first access, from seven fixed choices ending
                // with scNone, and assigned through the property setter. The getter then returns
                // whatever the base getter holds.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                    {
                        new TextMiningOutputDocument() { Name = Resource.ID_TEXTMINING_DOWNSTREAM_FREQUENCIESANDCONCEPTS, Value = TextMiningOutputDocumentTypes.scSaveFrequencies},
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TMFREQUENCY, Value = TextMiningOutputDocumentTypes.scFrequencyMatrix },
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TMSVDSCORES, Value = TextMiningOutputDocumentTypes.scDocumentScores },
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TMSUMMARYOFDOCS, Value = TextMiningOutputDocumentTypes.scSummaryOfDocuments },
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TMWORDSSUMMARY, Value = TextMiningOutputDocumentTypes.scWordsSummary },
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TMWORDCOFFS, Value = TextMiningOutputDocumentTypes.scWordCoefficients},
                        new TextMiningOutputDocument() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TextMiningOutputDocumentTypes.scNone }
                    });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        /// <summary>
        /// Gets the property value 
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {

                // Linear search for the output item whose enum matches the stored
                // OutputDocumentType. It returns null when none matches.
                foreach (OutputItem i in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((i as TextMiningOutputDocument).Value == OutputDocumentType)
                        return (i as TextMiningOutputDocument);
                }
                return null;
            }
            set
            {
                // Only the enum value of the given item is kept; the item object itself is not
                // stored.
                OutputDocumentType = (value as TextMiningOutputDocument).Value;
            }
        }
        /// <summary>
        /// Helper XML Serializder element that is a string
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get
            {
                // Serialized as the OutputDocumentType element using the enum member's name. For
                // example, scFrequencyMatrix is written as the text scFrequencyMatrix.
                // Enum.GetName returns null for a value that has no defined name.
                return Enum.GetName(typeof(TextMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse here is case-sensitive and throws for a name that is not a
                // TextMiningOutputDocumentTypes member, so a bad XML value fails deserialization.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(TextMiningOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Helper Xml Serializer interface.
        /// </summary>
        [XmlIgnore]
        public TextMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // The shared backing field holds a boxed object, so it is cast back to the text
                // mining enum on read.
                return ((TextMiningOutputDocumentTypes)m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
        #endregion

    }
    #endregion

    /// <summary>
    /// Output item that contains all the possible Text Mining outputs document types.
    /// </summary>
    [ComVisible(false)]
    public class TextMiningOutputDocument : OutputItem
    {
        /// <summary>
        /// The output type this choice stands for, compared against Textmining.OutputDocumentType
        /// when finding the current choice.
        /// </summary>
        public TextMiningOutputDocumentTypes Value { get; set; }
    }

    #region SpecificationsAndResults
    /// <summary>
    /// TextminingResultsSpec class.
    /// </summary>
    public class TextminingResultsSpec : Results
    {
        /// <summary>
        /// Defaults: Raw is the only frequency transform selected, the frequency matrix is on, and
        /// one concept is requested.
        /// </summary>
        private bool m_bInverse = false;
        private bool m_bRaw = true;
        private bool m_bBinary = false;
        private bool m_bLogarithmic = false;
        private bool m_bFrequencyMatrix = true;
        private bool m_bSelectedWords = false;
        private bool m_bIndexDocument = false;
        private bool m_bAsReport = false;
        private bool m_bEachWordSeperate = false;
        private bool m_bOnlySatifyingSearchQuery = false;
        private string m_sSearchString = null;
        private bool m_bPerformDecomposition = false;
        private bool m_bScreePlot = false;
        private bool m_bSingularPlot = false;
        private bool m_bCoefficient = false;
        private bool m_bImportance  = false;
        private bool m_bResiduals = false;
        private bool m_bDocumentScore = false;
        private bool m_bEnableManualConcept = false;
        private int  m_iConceptValue = 1;

        //output3
        private string m_sResultsVariables = null;
        /// <summary>
        /// Backing field for the SaveFrequencies property.
        /// </summary>
        private bool m_bExtraResults = false;     
        /// <summary>
        /// The default prefix comes from the resource table rather than a literal.
        /// </summary>
        private string m_sPrefixVariableName = Resource.ID_TEXTMINING_PREFIXVARNAME_DEFAULT;

        //output4
        private string m_sSearchWordAnd1 = null;
        private string m_sSearchWordAnd2 = null;
        private string m_sSearchWordAnd3 = null;
        private string m_sSearchWordOr1 = null;
        private string m_sSearchWordOr2 = null;
        private string m_sSearchWordOr3 = null;
        private bool m_bSearchFile1 = false;
        private bool m_bSearchFile2 = false;

        /// <summary>
        /// Navigates from these results to the parent's specifications through ParametersObject. It
        /// is null before WireCommands has supplied a parent, or when the parent is not a
        /// DataMiningViewModelMainBase. XmlIgnore keeps this parent lookup out of the saved XML.
        /// </summary>
        [XmlIgnore]
        public TextminingSpecifications Specs
        {
            get
            {
                TextminingSpecifications specsValue = null;
                var parameters = this.ParametersObject as DataMiningViewModelMainBase;
                if (parameters != null)
                    specsValue = parameters.QuickSpecifications as TextminingSpecifications;
                return specsValue;
            }
        }

        #region  Shouldserilize
        /// <summary>
        /// XmlSerializer consults a ShouldSerialize method for a member of the same name. Every
        /// override in this region returns false, so these inherited results are never written to
        /// XML for this node.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }

        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }


        /// <summary>
        /// Bargraph of Predictor importance exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return (false);
        }

        /// <summary>
        /// Predictor Importance exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializePredictorImportance()
        {
            return (false);
        }

        /// <summary>
        /// Specification of Analsysis Tree graphs
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeTreeGraphs()
        {
            return (false);
        }

        /// <summary>
        /// Specification of Analsysis Tree Structures
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeTreeStructures()
        {
            return (false);
        }

        /// <summary>
        /// Specification of Analsysis Starting Tree
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeStartTree()
        {
            return (false);
        }
        /// <summary>
        /// Specification of Analsysis Ending Tree
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeEndTree()
        {
            return (false);
        }

        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }
         
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }
        /// <summary>
        /// Predicted values exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializePredictedValues()
        {
            return (false);
        }
        /// <summary>
        /// Predicted versus residual values exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return (false);
        }
        /// <summary>
        /// Observed versus predicted values exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return (false);
        }
        /// <summary>
        /// Observed versus residual values exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeObservedVsResidual()
        {
            return (false);
        }
        /// <summary>
        /// Probability plot of residuals exists
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return (false);
        }
        /// <summary>
        /// Histogram of residuals exists.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate SVB to save the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeSVB()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate Cpp code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeCPP()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate C# code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeCSharp()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate Java code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeJava()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate SAS code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeSAS()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate CSharpSql code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeSQLCSharp()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate TeraData code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeTeraData()
        {
            return (false);
        }
        /// <summary>
        /// Whether to generate User Dedfined Function code for the tree.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeUDF()
        {
            return (false);
        }

        #endregion

        /// <summary>
        /// If selected, calculated term frequencies are normalized by dividing by the highest 
        /// frequency of any term (1 minus frequency/maximum frequency). 
        /// This yields values ranging from 0 to nearly 1.
        /// </summary>
        public bool Inverse
        {
            get
            {
                return m_bInverse;
            }
            set
            {
                // Inverse, Raw, Binary and Logarithmic behave like one radio group. Setting one
                // true first clears the other three, whose setters skip their own clearing block
                // when given false, so the calls cannot loop. Setting false only clears this flag,
                // which can leave none selected.
                if(value)
                {
                    Raw = false;
                    Binary = false;
                    Logarithmic = false;                    
                }
                m_bInverse = value;
                // All four names are raised, not just this one, so every bound control of the
                // group refreshes.
                OnPropertyChanged("Inverse");
                OnPropertyChanged("Raw");
                OnPropertyChanged("Binary");
                OnPropertyChanged("Logarithmic");
            }
        }

        /// <summary>
        /// If selected, calculated term frequencies are used as raw values.
        /// </summary>
        public bool Raw
        {
            get
            {
                return m_bRaw;
            }
            set
            {
                // For example, starting from Binary selected, Raw = true calls Inverse = false,
                // Binary = false and Logarithmic = false, then stores true. Only Raw remains set.
                if (value)
                {
                    Inverse = false;
                    Binary = false;
                    Logarithmic = false;
                }
                m_bRaw = value;
                OnPropertyChanged("Inverse");
                OnPropertyChanged("Raw");
                OnPropertyChanged("Binary");
                OnPropertyChanged("Logarithmic");
            }
        }
        /// <summary>
        /// If selected, calculated term frequencies are converted to binary values 
        /// depending if they are greater than or equal to 1 (if term frequency>=1: binary value=1, else binary value=0).
        /// </summary>
        public bool Binary
        {
            get
            {
                return m_bBinary;
            }
            set
            {
                // Same exclusive-selection rule as Inverse and Raw.
                if (value)
                {
                    Raw = false;
                    Inverse = false;
                    Logarithmic = false;
                }
                m_bBinary = value;
                OnPropertyChanged("Inverse");
                OnPropertyChanged("Raw");
                OnPropertyChanged("Binary");
                OnPropertyChanged("Logarithmic");
            }
        }

        /// <summary>
        /// If selected, calculated term frequencies are converted to Log values, i.e. Log(term frequency+1).
        /// </summary>
        public bool Logarithmic
        {
            get
            {
                return m_bLogarithmic;
            }
            set
            {
                // Same exclusive-selection rule; the order of the three clears has no effect on
                // the result.
                if (value)
                {
                    Raw = false;
                    Inverse = false;
                    Binary = false;
                }
                m_bLogarithmic = value;
                OnPropertyChanged("Inverse");
                OnPropertyChanged("Raw");
                OnPropertyChanged("Binary");
                OnPropertyChanged("Logarithmic");
            }
        }

        /// <summary>
        /// Frequency matrix exists.
        /// </summary>
        /// 
        public bool FrequencyMatrix
        {
            get
            {
                return m_bFrequencyMatrix;
            }
            set
            {
                // Independent option with no link to the transform flags.
                m_bFrequencyMatrix = value;
                OnPropertyChanged("FrequencyMatrix");
            }
        }
        /// <summary>
        /// If selected, only selected words will be included in the matrix.
        /// </summary>
        public bool SelectedWords
        {
            get
            {
                return m_bSelectedWords;
            }
            set
            {
                m_bSelectedWords = value;
                OnPropertyChanged("SelectedWords");
            }
        }

        /// <summary>
        /// If selected, the first column in the frequency matrix will include the index word with a user-defined prefix that will be added to the filename of the document.
        /// </summary>
        public bool IndexDocument
        {
            get
            {
                return m_bIndexDocument;
            }
            set
            {
                m_bIndexDocument = value;
                OnPropertyChanged("IndexDocument");
            }
        }
        /// <summary>
        /// If selected, the calculated frequency matrix will be opened as a STATISTICA report.
        /// </summary>
        public bool AsReport
        {
            get
            {
                return m_bAsReport;
            }
            set
            {
                m_bAsReport = value;
                OnPropertyChanged("AsReport");
            }
        }

        /// <summary>
        /// Each word in the search range is selected separately.
        /// </summary>
        public bool EachWordSeperate
        {
            get
            {
                return m_bEachWordSeperate;
            }
            set
            {
                m_bEachWordSeperate = value;
                OnPropertyChanged("EachWordSeperate");
            }
        }
        /// <summary>
        /// Only documents satisfying the search query will be included in the word frequencies calculation.
        /// </summary>
        public bool OnlySatifyingSearchQuery
        {
            get
            {
                return m_bOnlySatifyingSearchQuery;
            }
            set
            {
                m_bOnlySatifyingSearchQuery = value;
                OnPropertyChanged("OnlySatifyingSearchQuery");
            }
        }

        /// <summary>
        /// The search string to be used to filter out documents.
        /// </summary>
        public string SearchString
        {
            get
            {
                return m_sSearchString;
            }
            set
            {
                m_sSearchString = value;
                OnPropertyChanged("SearchString");
            }
        }
        //output3

        /// <summary>
        /// Variable name: names the variables containing raw document scores. If left blank, VRP will be assigned.
        /// </summary>
        public string ResultsVariables
        {
            get
            {
                // While a macro is being recorded, non-empty names are returned wrapped in double
                // quotes; null or empty names are returned unchanged.
                String sValue = m_sResultsVariables;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(sValue))
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;
            }
            set
            {
                m_sResultsVariables = value;
                OnPropertyChanged("ResultsVariables");
            }
        }

        /// <summary>
        /// Save the word frequencies and concepts to the working data file. Choose optimal settings here to savespace and computing time for the SVD calculation.
        /// </summary>
        public bool SaveFrequencies
        {
            get
            {
                // Stored in m_bExtraResults, but XML and bindings use the SaveFrequencies name.
                return m_bExtraResults;
            }
            set
            {
                m_bExtraResults = value;
                OnPropertyChanged("SaveFrequencies");
            }
        }

        /// <summary>
        /// allows you to use alternative methods to store the found concepts.
        /// </summary>
        public bool EnableManualConcept
        {
            get
            {
                return m_bEnableManualConcept;
            }
            set
            {
                m_bEnableManualConcept = value;
                OnPropertyChanged("EnableManualConcept");
            }
        }

        /// <summary>
        /// Stored as given with no range check; it starts at 1.
        /// </summary>
        public int   ConceptValue
        {
            get
            {
                return m_iConceptValue;
            }
            set
            {
                m_iConceptValue = value;
                OnPropertyChanged("ConceptValue");
            }
        }
        /// <summary>
        /// use this if you already have a concept structure and you want to map text onto the concept coordinates.
        /// </summary>
        public bool  PerformDecomposition
        {
            get
            {
                return m_bPerformDecomposition;
            }
            set
            {
                m_bPerformDecomposition = value;
                OnPropertyChanged("PerformDecomposition");
                // EnableNumOfConceptsTouUser depends on this flag, so its bindings are told to
                // re-read as well.
                OnPropertyChanged("EnableNumOfConceptsTouUser");
            }
        }

        [XmlIgnore]
        public bool   EnableNumOfConceptsTouUser
        {
            get
            {
                // Defaults to disabled when no specifications can be reached.
                bool bEnableNumOfConceptsTouUser = false;
                if(Specs != null)
                {
                    // An existing project always enables it. A new project enables it only
                    // together with PerformDecomposition. For example, CreateNewProject true with
                    // PerformDecomposition false gives false, and neither project flag set also
                    // gives false.
                    if(Specs.UseExistingProject)
                    {
                        bEnableNumOfConceptsTouUser = true;
                    }
                    else if(Specs.CreateNewProject)
                    {
                        bEnableNumOfConceptsTouUser = Specs.CreateNewProject && PerformDecomposition;                     
                    }
                }
                return bEnableNumOfConceptsTouUser;
            }
            set
            {
                // The value is ignored; setting it only re-announces the computed getter.
                OnPropertyChanged("EnableNumOfConceptsTouUser");
            }
        }

        /// <summary>
        /// Display the eigenvalues (variance explained) per concept.
        /// </summary>
        public bool ScreePlot
        {
            get
            {
                return m_bScreePlot;
            }
            set
            {
                m_bScreePlot = value;
                OnPropertyChanged("ScreePlot");
            }
        }
        /// <summary>
        /// Display the singular values per concept.
        /// </summary>
        public bool SingularPlot
        {
            get
            {
                return m_bSingularPlot;
            }
            set
            {
                m_bSingularPlot = value;
                OnPropertyChanged("SingularPlot");
            }
        }
        /// <summary>
        /// The weights associated with the concepts in predictive data mining.
        /// </summary>
        public bool Coefficient
        {
            get
            {
                return m_bCoefficient;
            }
            set
            {
                m_bCoefficient = value;
                OnPropertyChanged("Coefficient");
            }
        }

        /// <summary>
        /// The importance of the concepts as predictors in neural nets and CHAID/ C&RT/ R&C Exploratory trees 
        /// </summary>
        public bool Importance
        {
            get
            {
                return m_bImportance;
            }
            set
            {
                m_bImportance = value;
                OnPropertyChanged("Importance");
            }
        }
        /// <summary>
        /// Summary statistics describing the model accuracy for predictive data mining.
        /// </summary>
        public bool Residuals
        {
            get
            {
                return m_bResiduals;
            }
            set
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
            }
        }
        /// <summary>
        /// The new (SVD transformed) document scores.
        /// </summary>
        public bool DocumentScore
        {
            get
            {
                return m_bDocumentScore;
            }
            set
            {
                m_bDocumentScore = value;
                OnPropertyChanged("DocumentScore");
            }
        }

        /// <summary>
        /// Starts from a resource default and gets the same macro-recording quoting as
        /// ResultsVariables.
        /// </summary>
        public string PrefixVariableName
        {
            get
            {
                String sValue = m_sPrefixVariableName;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(sValue))
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;
            }
            set
            {
                m_sPrefixVariableName = value;
                OnPropertyChanged("PrefixVariableName");
            }
        }

        public string SearchWordAnd1
        {
            get
            {
                String sValue = m_sSearchWordAnd1;
                // The search-word getters test only for null, so an empty string is also quoted
                // while recording. That gives two quote characters, unlike ResultsVariables, which
                // leaves empty text alone.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null!= sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;
              
            }
            set
            {
                m_sSearchWordAnd1 = value;
                OnPropertyChanged("SearchWordAnd1");
            }
        }
        public string SearchWordAnd2
        {
            get
            {
                String sValue = m_sSearchWordAnd2;
                // Same null-only quoting test as SearchWordAnd1.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null != sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;

            }
            set
            {
                m_sSearchWordAnd2 = value;
                OnPropertyChanged("SearchWordAnd2");
            }
        }
        public string SearchWordAnd3
        {
            get
            {
                String sValue = m_sSearchWordAnd3;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null != sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;

            }
            set
            {
                m_sSearchWordAnd3 = value;
                OnPropertyChanged("SearchWordAnd3");
            }
        }

        public string SearchWordOr1
        {
            get
            {
                // The OR search words use the same quoting rule as the AND words.
                String sValue = m_sSearchWordOr1;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null != sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;

            }
            set
            {
                m_sSearchWordOr1 = value;
                OnPropertyChanged("SearchWordOr1");
            }
        }
        public string SearchWordOr2
        {
            get
            {
                String sValue = m_sSearchWordOr2;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null != sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;

            }
            set
            {
                m_sSearchWordOr2 = value;
                OnPropertyChanged("SearchWordOr2");
            }
        }

        public string SearchWordOr3
        {
            get
            {
                String sValue = m_sSearchWordOr3;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && null != sValue)
                    sValue = string.Format("\"{0}\"", sValue);
                return sValue;

            }
            set
            {
                m_sSearchWordOr3 = value;
                OnPropertyChanged("SearchWordOr3");
            }
        }

        public bool SearchFile1
        {
            get
            {
                return m_bSearchFile1;
            }
            set
            {
                // Plain stored flag with a change notification and no link to other options.
                m_bSearchFile1 = value;
                OnPropertyChanged("SearchFile1");
            }
        }
        public bool SearchFile2
        {
            get
            {
                return m_bSearchFile2;
            }
            set
            {
                m_bSearchFile2 = value;
                OnPropertyChanged("SearchFile2");
            }
        }


        #region Command
        [XmlIgnore]
        public RelayCommand ExtraVaribleSelectCommand { get; private set; }

        /// <summary>
        /// Flag that gets whether the "Select" button is enabled.
        /// </summary>
        [XmlIgnore]
        public bool EnableSelectExtraVariables
        {
            get
            {
                // The Select button needs an input descriptor with at least one case and at least
                // one variable. No change notification is raised for it here, so bindings pick up
                // changes only when they read it again.
                bool btemp = (InputDescriptor != null && InputDescriptor.NumberOfCasesinSpreadSheet() > 0 && InputDescriptor.NumberOfVariablesinSpreadsheet() > 0);
                return (btemp);
            }
        }

        #endregion

        #region  Command Handler

        public void ExtraVaribleSelect(object val)
        {
            // Both casts may yield null; the request is forwarded only when the parent is a
            // Textmining and the model implements ITextMiningModel.
            Textmining mainparameters = ParametersObject as Textmining;
            var modelInterfaces = ModelInterface as ITextMiningModel;

            // The event args carry the parent view model rather than this results object.
            if (mainparameters != null &&   modelInterfaces != null)

                modelInterfaces._Parameters_SelectExtraVariable(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Instance Item Command Wiring
        /// <summary>
        /// Now we need to wire up the commands.
        /// This is different for the Main ViewModel because it is not designed to
        /// need to wait for other classes to instantiate
        /// </summary>
        /// <param name="mainparameters">the Textmining ViewModel or contains it</param>
        public override void WireCommands(object mainparameters)
        {
            base.WireCommands(mainparameters);
            // The only command this results class adds; it is created after the base wiring.
            ExtraVaribleSelectCommand = new RelayCommand(ExtraVaribleSelect);
        }
        #endregion

    }
    #endregion
}
