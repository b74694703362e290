using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    #region GLZMultipleRegressionSpecifications
    /// <summary>
    /// COM class for the multiple regression specifications; the Guid is fixed COM identity.
    /// </summary>
    [Guid("c9e2a209-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMultipleRegressionSpecifications : GeneralizedLinearModelsSpecs, IGLZMultipleRegressionSpecifications
    {
        #region Constructors
        public GLZMultipleRegressionSpecifications()
        {
        }
        #endregion
    }
    #endregion
    #region GLZMultipleRegressionResults
    /// <summary>
    /// COM class for the multiple regression result options.
    /// </summary>
    [Guid("c9e2a20b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMultipleRegressionResults : GeneralizedLinearModelsResultSpec, IGLZMultipleRegressionResults
    {
        #region Constructors
        public GLZMultipleRegressionResults()
        {
        }
        #endregion
    }
    #endregion
    #region GLZMultipleRegression
    /// <summary>
    /// View-model for the multiple regression node. It owns the Specifications, the Results and the
    /// output document choice.
    /// </summary>
    [Guid("c9e2a20d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMultipleRegression : DataMiningViewModelMainBase, IGLZMultipleRegression
    {
        #region Public Properties
        /// <summary>
        /// Reference to specifications that are displayed in SEPAResizerDialog.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return this.Specifications;
            }
        }

        /// <summary>
        /// Override base's Visible case property.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return (true);
            }
        }
        /// <summary>
        /// Override base's Visible weight property.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return (true);
            }
        }
        /// <summary>
        /// Gets/Sets reference to the <see cref="Specification"/> instance object.
        /// </summary>
        public GLZMultipleRegressionSpecifications Specifications { get; set; }

        /// <summary>
        /// Gets/sets reference to instance of <see cref="Results"/> class.
        /// </summary>
        public GLZMultipleRegressionResults Results { get; set; }
        #endregion
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GLZMultipleRegression()
        {
            // Non-null parts are needed before wiring or deserialization.
            Specifications = new GLZMultipleRegressionSpecifications();
            Results = new GLZMultipleRegressionResults();
        }
        /// <summary>
        /// Constructor with parameter a internal model interface reference.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public GLZMultipleRegression(IModel model)
            : this()
        {
            // Wiring needs the parts that this() created.
            WireCommands(model);
        }
        /// <summary>
        /// Override for main wiring method for model interface commands, again first calls base method.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring first, then the parts, each given this node.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }
        /// <summary>
        /// Implements indication of producing save predictions command.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone produces a downstream document.
                return this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Cached after the first build; the list order is None, then PredictedValues.
                if (null == m_DownstreamDocumentSpecification)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>() 
                    { 
                        new DataMiningOutputItem() {Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone },
                        new DataMiningOutputItem() {Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value= DataMiningOutputDocumentTypes.scPredictedValues},
                    });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns null when nothing in the list matches OutputDocumentType.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == this.OutputDocumentType)
                        return (item as DataMiningOutputItem);
                }
                return (null);
            }
            set
            {
                // Throws if value is null or not a DataMiningOutputItem.
                this.OutputDocumentType = ((value) as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Serialized as the enum name under OutputDocumentType.
                return System.Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // A missing or unknown name throws while loading.
                m_OutputDocumentForDownStream = System.Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Gets/Sets value in term of natural type (enum)
        /// </summary>
        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;

            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
        /// <summary>
        /// Act as an abstract interface force to override this method.
        /// </summary>
        /// <returns></returns>
        protected override object CreateCopyViewModel()
        {
            // Deep copy through XML; XmlIgnore members are rebuilt, not copied.
            return Serialization.DeserializeObject<GLZMultipleRegression>(this.SaveXML()) as GLZMultipleRegression;
        }
        /// <summary>
        /// Act as abstract interface, forced override.
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }
        /// <summary>
        /// Load this object to him self: stat object to him self
        /// </summary>
        /// <param name="obj"></param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // Parts are shared with obj after this; an object of another type throws.
            this.Specifications = (obj as GLZMultipleRegression).Specifications;
            this.Results = (obj as GLZMultipleRegression).Results;
        }
        /// <summary>
        /// Load deserialized xml back to model object, replacing it values.
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            // Replaces only Specifications and Results from the saved defaults.
            GLZMultipleRegression analysisObject = Serialization.DeserializeObject<GLZMultipleRegression>(xml);
            this.Specifications = analysisObject.Specifications;
            this.Results = analysisObject.Results;
        }
/// <summary>
/// Serializes model object to xml string.
/// </summary>
/// <returns></returns>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
    }
    #endregion
}
