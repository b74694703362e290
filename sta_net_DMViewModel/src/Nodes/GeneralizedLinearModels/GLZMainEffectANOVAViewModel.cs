using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    #region GLZMainEffectANOVASpecifications
    /// <summary>
    /// COM class for the main-effect ANOVA specifications; the Guid must not change.
    /// </summary>
    [Guid("c9e2a1fb-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMainEffectANOVASpecifications : GeneralizedLinearModelsSpecs, IGLZMainEffectANOVASpecifications
    {
        #region Constructors
        public GLZMainEffectANOVASpecifications()
        {
        }
        #endregion
    }
    #endregion
    #region GLZMainEffectANOVAResults
    /// <summary>
    /// COM class for the main-effect ANOVA result options.
    /// </summary>
    [Guid("c9e2a1fd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMainEffectANOVAResults : GeneralizedLinearModelsResultSpec, IGLZMainEffectANOVAResults
    {
        #region Constructors
        public GLZMainEffectANOVAResults()
        {
        }
        #endregion
    }
    #endregion
    #region GLZMainEffectANOVA
    /// <summary>
    /// View-model for the main-effect ANOVA node. It owns the Specifications, the Results and the
    /// output document choice.
    /// </summary>
    [Guid("c9e2a1ff-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZMainEffectANOVA : DataMiningViewModelMainBase, IGLZMainEffectANOVA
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
        public GLZMainEffectANOVASpecifications Specifications { get; set; }

        /// <summary>
        /// Gets/sets reference to instance of <see cref="Results"/> class.
        /// </summary>
        public GLZMainEffectANOVAResults Results { get; set; }
        #endregion
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GLZMainEffectANOVA()
        {
            // Created here so neither part is null when loading or wiring starts.
            Specifications = new GLZMainEffectANOVASpecifications();
            Results = new GLZMainEffectANOVAResults();
        }
        /// <summary>
        /// Constructor with parameter a internal model interface reference.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public GLZMainEffectANOVA(IModel model)
            : this()
        {
            // Depends on the parts that this() created.
            WireCommands(model);
        }
        /// <summary>
        /// Override for main wiring method for model interface commands, again first calls base method.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring first, then each part receives this node as its parameters object.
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
                // False only for scNone.
                return this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built lazily one time; the entry order sets the order of the list.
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
                // Null when no entry matches the current type.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == this.OutputDocumentType)
                        return (item as DataMiningOutputItem);
                }
                return (null);
            }
            set
            {
                // A null value, or a value of another type, throws here.
                this.OutputDocumentType = ((value) as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Stored in XML as the enum name.
                return System.Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // An invalid or null name makes Enum.Parse throw during load.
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
            // Clones through serialize and deserialize, so only XML-visible state is copied.
            return Serialization.DeserializeObject<GLZMainEffectANOVA>(this.SaveXML()) as GLZMainEffectANOVA;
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

            // Shares the parts by reference; a source of the wrong type throws.
            this.Specifications = (obj as GLZMainEffectANOVA).Specifications;
            this.Results = (obj as GLZMainEffectANOVA).Results;
        }
        /// <summary>
        /// Load deserialized xml back to model object, replacing it values.
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only the two parts are replaced; the output choice stays as it is.
            GLZMainEffectANOVA analysisObject = Serialization.DeserializeObject<GLZMainEffectANOVA>(xml);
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
