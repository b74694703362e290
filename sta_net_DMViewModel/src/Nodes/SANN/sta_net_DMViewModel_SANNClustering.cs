/*
 * Defines the COM-visible clustering node: a specification class and a results class that only
 * preset inherited values in their constructors, the view model that owns one of each, and the
 * list of output documents the node can pass downstream. The view model wires commands by passing
 * itself to both parts, and it copies and saves itself by a round trip through XML. Its downstream
 * document choice lives in one field, exposed as an enum, as a string for XML and as an item of
 * the output list. The default constructor does not wire commands; the IModel constructor does.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// Presets for a clustering analysis: clustering is the only analysis type, time-series and
    /// subsampling options are hidden, both target kinds and the strategy group box are disabled,
    /// and the CNN strategy with random sampling is chosen.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4d3-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNClusteringSpec : SANNClusteringSpecifications, ISANNClusteringSpec
    {
        #region Constructors
        /// <summary>
        /// Default constructor which creates an empty object.
        /// </summary>
        public SANNClusteringSpec()
            : base()
        {
            IsClassificationTypeAnalysis = false;
            IsRegressionTypeAnalysis = false;
            IsClusteringTypeAnalysis = true;

            IsTimeSeriesVisible = false;
            IsSubSamplingVisible = false;

            AreContinuousTargetsEnabled = false;
            AreCategoricalTargetsEnabled = false;
            IsStrategyGroupBoxEnabled = false;

            UseCNNStrategy = true;

            UseRandomSampling = true;
        }
        #endregion
    }

    [ComVisible(true)]
    [Guid("c9e2a4d5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNClusteringResults : SANNClusteringResultsSpecifications, ISANNClusteringResults
    {
        #region Constructors
        /// <summary>
        /// Default constructor which creates an empty object.
        /// </summary>
        public SANNClusteringResults()
            : base()
        {
            // Clustering results have no target variable, so the graph target selector is
            // collapsed; graphs start with activation on the X axis and no XY or XYZ choice.
            DisplayTargetVariableForGraph = Visibility.Collapsed;

            GraphXParameter = Resource.ID_RESULT_GRAPH_ACTIVATION;
            GraphXYParameter = null;
            GraphXYZParameter = null;
        }
        #endregion
    }

    /// <summary>
    /// View model of the clustering node, holding Specifications, Results and the chosen downstream
    /// output document.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4d7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SANNClustering : SANNGeneralViewModelBase, ISANNClustering
    {
        #region Properties
        /// <summary>
        /// Gets the view model analysis specifications for the Wizard.
        /// </summary>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            // The wizard works on the same specifications object as the full dialog, not a copy.
            get
            {
                return this.Specifications;
            }
        }

        /// <summary>
        /// Gets or sets the view model analysis specifications.
        /// </summary>
        /// <remarks>
        /// This class may be derived from to overried Specifications with analysis types
        /// specific specifications.
        /// </remarks>
        public SANNClusteringSpec Specifications { get; set; }

        /// <summary>
        /// Gets or sets the view model analysis results specifications.
        /// </summary>
        /// <remarks>
        /// This class may be derived from to overried Results with analysis types
        /// specific results.
        /// </remarks>
        public SANNClusteringResults Results { get; set; }

        /// <summary>
        /// Gets the visible property of case analysis.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the visible property of weight analysis.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor which creates an empty object.
        /// </summary>
        public SANNClustering()
            : base()
        {
            // A new node starts with fresh specifications and results and sends no document
            // downstream.
            Specifications = new SANNClusteringSpec();
            Results = new SANNClusteringResults();

            m_OutputDocumentForDownStream = SANNClusteringOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// Construct a view model from specifications.
        /// </summary>
        /// <param name="specifications">
        /// The view model analysis specications.
        /// </param>
        public SANNClustering(SANNClusteringSpec specifications)
            : base()
        {
            Specifications = specifications;
        }

        /// <summary>
        /// Chains to the default constructor and then wires commands against the given model, so an
        /// object built this way is ready for use without a later WireCommands call.
        /// </summary>
        public SANNClustering(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the copy in the base class, then applies the serialization flag to the copy's
        /// specifications and results so that both follow the same output rules, such as leaving
        /// target lists out during macro recording.
        /// </summary>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object obj = base.ObjectCopyFor(flag);
            if (obj is SANNClustering)
            {
                SANNClustering analysisspecifications = obj as SANNClustering;
                SetSampleSpecificationSerializationFlags(analysisspecifications.Specifications, flag);

                if (analysisspecifications.Results != null)
                {
                    analysisspecifications.Results.SetXMLSerializationFlag(flag);
                }
                // The copy's results receive this node's parameters object, which their
                // InputDescriptor and predictions command read.
                if (Results != null && Results.ParametersObject != null)
                {
                    analysisspecifications.Results.ParametersObject = Results.ParametersObject;
                }
            }

            return obj;
        }

        /// <summary>
        /// A method to wire commands.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            // The base wiring runs first; then the specifications and results are wired with this
            // view model as their main parameters, so their commands and lookups reach this node.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Create an exact copy of the view model.
        /// </summary>
        /// <returns>
        /// Return the copy of the derived view model implementation.
        /// </returns>
        protected override object CreateCopyViewModel()
        {
            // Copies by serializing to XML and deserializing into a new object, so anything
            // excluded from XML, such as commands, is missing from the copy until it is wired
            // again.
            return Serialization.DeserializeObject<SANNClustering>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<SANNClustering>(this);
        }

        /// <summary>
        /// The node defaults are the full XML of this view model.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the loaded object's own specifications and results objects, not copies; obj
            // must be a SANNClustering.
            Specifications = (obj as SANNClustering).Specifications;
            Results = (obj as SANNClustering).Results;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications and results are taken from the defaults; this node's
            // downstream document choice stays as it was.
            SANNClustering defaults = Serialization.DeserializeObject<SANNClustering>(xml);
            Specifications = defaults.Specifications;
            Results = defaults.Results;
        }

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // True for any choice except scNone, that is, summary or predictions.
                return OutputDocumentType != SANNClusteringOutputDocumentTypes.scNone;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built once, on first read, from the three-item list and stored through the base
                // setter.
                if (m_DownstreamDocumentSpecification == null)
                {
                    List<OutputItem> outputlist = SANNClusteringOutputDocument.SANNClusteringOutputDocumentTypeList();
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, outputlist);
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            // find the object from our own list that matches our value
            get
            {
                // Returns the list item whose Value matches the current enum value, or null if
                // none matches; each item is cast to SANNClusteringOutputDocument.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as SANNClusteringOutputDocument).Value == OutputDocumentType)
                    {
                        return item as SANNClusteringOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // Only the item's enum value is kept; the item must be a
                // SANNClusteringOutputDocument.
                OutputDocumentType = (value as SANNClusteringOutputDocument).Value;
            }
        }

        /// <summary>
        /// Persists the choice under the element name OutputDocumentType as the enum member name,
        /// for example scPredictions; loading a name that is not a member makes Enum.Parse throw.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(SANNClusteringOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = (SANNClusteringOutputDocumentTypes)Enum.Parse(typeof(SANNClusteringOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Typed view of the same field, excluded from XML so that the choice is written only once,
        /// through OutputDocumentTypeString. SANNClusteringResultsSpecifications reads this
        /// property by name through reflection.
        /// </summary>
        [XmlIgnore]
        public SANNClusteringOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (SANNClusteringOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
    }

    [ComVisible(false)]
    public class SANNClusteringOutputDocument : OutputItem
    {
        public SANNClusteringOutputDocumentTypes Value { get; set; }
        /// <summary>
        /// Returns a new list on each call with the three downstream choices, none, summary and
        /// predictions, in that order, each named from resources.
        /// </summary>
        public static List<OutputItem> SANNClusteringOutputDocumentTypeList()
        {
            return new List<OutputItem>
            {
                new SANNClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNNone, Value = SANNClusteringOutputDocumentTypes.scNone},
                new SANNClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNSummary, Value = SANNClusteringOutputDocumentTypes.scSummary},
                new SANNClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNPredictions, Value = SANNClusteringOutputDocumentTypes.scPredictions},
            };
        }
    }
}
