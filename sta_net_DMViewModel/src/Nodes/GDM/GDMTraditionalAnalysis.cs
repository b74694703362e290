using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    /// <summary>
    /// A class for GDM Traditional Analysis Specifications Setup Methods
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a217-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GDMTraditionalAnalysisSpecifications : GDMSpecifications, IGDMTraditionalAnalysisSpecifications
    {
        public GDMTraditionalAnalysisSpecifications() : base() { }
    }

    /// <summary>
    /// A class for GDM Traditional Analysis Results Methods
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a219-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GDMTraditionalAnalysisResults : GDMResults, IGDMTraditionalAnalysisResults
    {
        public GDMTraditionalAnalysisResults() : base() { }
    }

    /// <summary>
    /// A class for GDM Traditional Analysis Methods
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a21b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GDMTraditionalAnalysis : DataMiningViewModelMainBase, IGDMTraditionalAnalysis
    {
        /// <summary>
        /// A property for accessing the quick analysis specifications
        /// </summary>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

        /// <summary>
        /// A property for accessing the case
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        /// <summary>
        /// A property for accessing the weight
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// A Property returning specifications to use when performing an analysis with this node
        /// </summary>
        public GDMTraditionalAnalysisSpecifications Specifications { get; set; }

        /// <summary>
        /// A Property to store the results of an analysis in
        /// </summary>
        public GDMTraditionalAnalysisResults Results { get; set; }

        /// <summary>
        /// The default constructor
        /// </summary>
        public GDMTraditionalAnalysis()
        {
            // Both parts are created here so a parameterless construction, which XML
            // deserialization relies on, never leaves Specifications or Results null before
            // WireCommands dereferences them.
            Specifications = new GDMTraditionalAnalysisSpecifications();
            Results = new GDMTraditionalAnalysisResults();
        }

        /// <summary>
        /// Creates a node wired to the given model
        /// </summary>
        /// <param name="model"></param>
        public GDMTraditionalAnalysis(IModel model) : this()
        {
            // Chaining to the default constructor first guarantees Specifications and Results
            // exist before they are wired.
            WireCommands(model);
        }

        /// <summary>
        /// Sets the Module instance to the module created by Statistica.
        /// </summary>
        /// <param name="model">The Statistica module</param>
        public override void WireCommands(IModel model)
        {
            // The base wiring runs first so the node is set up before its child Specifications and
            // Results are wired to it.
            base.WireCommands(model);

            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Determines whether or not this node has an output document that is passed into downstream nodes
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone, including predicted values, counts as producing a
                // downstream document.
                return (DataMiningOutputDocumentTypes)this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }


        /// <summary>
        /// Gets or sets the OutputDocumentDownStreamView.
        /// The OutputDocumentForDownStreamView is used to display the list of output documents that can be inserted into the workspace as output from this node.
        /// This property is mainly used by the designer and should not be called directly.  The designer uses this property to determine which output documents can be inserted into the workspace.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is built only once, on first read, and stored through the setter; later
                // reads reuse the same view and its items.
                if (m_DownstreamDocumentSpecification is null)
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                    {
                        new DataMiningOutputItem{Name=ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value=DataMiningOutputDocumentTypes.scNone},
                        new DataMiningOutputItem{Name=ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value=DataMiningOutputDocumentTypes.scPredictedValues}
                    });

                // Returns the view stored by the base class, so the value just assigned above is
                // what callers see.
                return base.OutputDocumentForDownstreamView;
            }
        }

        /// <summary>
        /// Gets or sets the OutputDocumentForDownStream.
        /// Note that the value is the index of an item.
        /// Do not call these property get methods directly, use the OutputDocumentForDownStreamView method.  It will use these methods to update the information on the output documents.
        /// Also, we do not want to serialize this property because it does not have a default constructor.
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Matches on the stored enum value rather than a list position, so reordering the
                // items does not change the selection.
                foreach (OutputItem outputItem in OutputDocumentForDownstreamView.Outputs)
                {
                    // Each item is cast with "as", so an item in the list that is not a
                    // DataMiningOutputItem gives null here and throws on the Value access.
                    if ((outputItem as DataMiningOutputItem).Value == OutputDocumentType)
                    {
                        return (outputItem as DataMiningOutputItem);
                    }
                }

                // Reached when the stored type has no matching item, so callers must allow for
                // null.
                return null;
            }
            set
            {
                // A null value, or an item that is not a DataMiningOutputItem, throws here, since
                // the "as" cast yields null.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        /// <summary>
        /// Gets or sets string version of the OutputDocumentForDownstream
        /// Note that the value is the index of the desired document type
        /// We serialize the OutputDocument as an int so we need to convert that numeric value to a string
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Writes the enum member name, not its number, so the saved XML keeps to names
                // that Enum.Parse reads back.
                return Enum.GetName(typeof(DataMiningOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws on a null string or a name not defined in
                // DataMiningOutputDocumentTypes, so a bad value in the XML fails the load.
                m_OutputDocumentForDownStream = (DataMiningOutputDocumentTypes)Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Gets or sets the OutputDocumentType
        /// Note that the value is the index of the desired document type
        /// </summary>
        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get { return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        protected override object CreateCopyViewModel() 
            => Serialization.DeserializeObject<GDMTraditionalAnalysis>(SaveXML());

        protected override string SaveXMLViewModel() 
            => Serialization.SerializeObject(this);

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares the source's Specifications and Results objects instead of copying them; a
            // null obj or one of another type throws here.
            Specifications = (obj as GDMTraditionalAnalysis).Specifications;
            Results = (obj as GDMTraditionalAnalysis).Results;
        }

        /// <summary>
        /// Loads from the deserialized Quick Analysis
        /// </summary>
        /// <param name="xml">Default Node Data</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the default; the output document
            // choice and other base state stay as they are.
            GDMTraditionalAnalysis defaultNode = Serialization.DeserializeObject<GDMTraditionalAnalysis>(xml);
            Specifications = defaultNode.Specifications;
            Results = defaultNode.Results;
        }

        /// <summary>
        /// Saves the node to XML
        /// </summary>
        /// <returns>the xml containing the Node information</returns>
        public override string SaveDefaultForNode()
        {
            // The default for a node is the same XML as a normal save, so LoadDefaultForNode can
            // read it back.
            return SaveXML();
        }
    }
}
