using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening
{
    /// <summary>
    /// Predictor Screening Specifications
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a311-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PredictorScreeningSpec : PredictorScreeningSpecifications, IPredictorScreeningSpec
    {
        public PredictorScreeningSpec() : base() { }
    }

    /// <summary>
    /// Predictor Screening Results Specifications
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a313-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PredictorScreeningResultsSpec : PredictorScreeningResultsSpecifications, IPredictorScreeningResultsSpec
    {
        public PredictorScreeningResultsSpec() : base() { }
    }

    /// <summary>
    /// A Class for Predictor Screening
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a315-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PredictorScreening : DataMiningViewModelMainBase, IPredictorScreening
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
        public override bool VisibleWeight { get { return false; } }

        /// <summary>
        /// The Specifications to use when performing an analysis with this node
        /// </summary>
        public PredictorScreeningSpec Specifications { get; set; }

        /// <summary>
        /// The Results of performing an analysis
        /// </summary>
        public PredictorScreeningResultsSpec Results { get; set; }

        /// <summary>
        /// The default constructor
        /// </summary>
        public PredictorScreening()
        {
            // Both parts are created here so a parameterless construction, which XML
            // deserialization relies on, never leaves them null before WireCommands uses them.
            Specifications = new PredictorScreeningSpec();
            Results = new PredictorScreeningResultsSpec();
            // Unlike the GDM node, this node sends the screened predictors downstream by default
            // instead of no document.
            m_OutputDocumentForDownStream = PredictorScreeningOutputDocumentTypes.scScreenedPredictors;
        }

        /// <summary>
        /// Creates a node wired to the given model
        /// </summary>
        /// <param name="model"></param>
        public PredictorScreening(IModel model) : this()
        {
            // Chaining to the default constructor first guarantees Specifications, Results and the
            // default output document are set before wiring.
            WireCommands(model);
        }

        /// <summary>
        /// Used to make a copy of a PredictorScreening
        /// </summary>
        /// <param name="flag">The XMLSerializationIdentifier</param>
        /// <returns>a copy of the PredictorScreening</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object s = base.ObjectCopyFor(flag);
            // The base copy may return some other type, so it is returned unchanged without the
            // steps below.
            if (s is PredictorScreening)
            {
                PredictorScreening NewModel = s as PredictorScreening;
                // Passes the serialization flag on to the copied Results so they follow the same
                // mode as the copy.
                if (NewModel.Results != null) NewModel.Results.SetXMLSerializationFlag(flag);
                // Sets the copy's ParametersObject to the source's reference, because it is not
                // carried over by the base copy.
                if (Results != null && Results.ParametersObject != null) NewModel.Results.ParametersObject = Results.ParametersObject;
            }
            return s;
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
        /// Creates a copy of a Predictor Screening
        /// </summary>
        /// <returns>A copy of a node</returns>
        protected override object CreateCopyViewModel() 
            => Serialization.DeserializeObject<PredictorScreening>(SaveXML());

        /// <summary>
        /// Saves a Predictor Screening to XML
        /// </summary>
        /// <returns>the node to XML</returns>
        protected override string SaveXMLViewModel() 
            => Serialization.SerializeObject<PredictorScreening>(this);

        /// <summary>
        /// Copies properties from another Predictor Screening onto this one
        /// </summary>
        /// <param name="obj">A Predictor Screening</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares the source's Specifications and Results objects instead of copying them; a
            // null obj or one of another type throws here.
            Specifications = (obj as PredictorScreening).Specifications;
            Results = (obj as PredictorScreening).Results;
        }

        /// <summary>
        /// Loads from the deserialized Quick Analysis
        /// </summary>
        /// <param name="xml">Default Node Data</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the default; the output document
            // choice and other base state stay as they are.
            PredictorScreening defaultNode = Serialization.DeserializeObject<PredictorScreening>(xml);
            Specifications = defaultNode.Specifications;
            Results = defaultNode.Results;
        }

        /// <summary>
        /// Saves the  node to XML
        /// </summary>
        /// <returns>the XML for the node</returns>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Determines whether or not this node has an output document that is passed into downstream nodes
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone, including the screened predictors default, counts
                // as producing a downstream document.
                return (PredictorScreeningOutputDocumentTypes)this.OutputDocumentType != PredictorScreeningOutputDocumentTypes.scNone;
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
                        new PredictorScreeningOutputDocument{Name=ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value=PredictorScreeningOutputDocumentTypes.scNone},
                        new PredictorScreeningOutputDocument{Name=ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictorScreenedInputSubset, Value=PredictorScreeningOutputDocumentTypes.scScreenedPredictors}
                    });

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
                    if ((outputItem as PredictorScreeningOutputDocument).Value == OutputDocumentType)
                    {
                        return (outputItem as PredictorScreeningOutputDocument);
                    }
                }

                // Reached when the stored type has no matching item, so callers must allow for
                // null.
                return null;
            }
            set
            {
                // A null value, or an item of another OutputItem type, throws here, since the "as"
                // cast yields null.
                OutputDocumentType = (value as PredictorScreeningOutputDocument).Value;
            }
        }

        /// <summary>
        /// Gets or sets string version of the OutputDocumentForDownstream
        /// Note that the value is the index of the desired document type
        /// We serialize the OutputDocument as an  int so we need to convert that numeric value to a string
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Writes the enum member name, so the XML element holds a name that Enum.Parse
                // below reads back.
                return Enum.GetName(typeof(PredictorScreeningOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws on a null string or a name not defined in
                // PredictorScreeningOutputDocumentTypes, so a bad value in the XML fails the load.
                m_OutputDocumentForDownStream = (PredictorScreeningOutputDocumentTypes)Enum.Parse(typeof(PredictorScreeningOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Gets or sets the OutputDocumentType
        /// Note that the value is the index of the desired document type
        /// </summary>
        [XmlIgnore]
        public PredictorScreeningOutputDocumentTypes OutputDocumentType
        {
            get { return (PredictorScreeningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
    }
}
