using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    #region GLZFactorialANOVASpecifications
    /// <summary>
    /// COM class for the factorial ANOVA specifications; the Guid is the COM identity and must stay
    /// fixed.
    /// </summary>
    [Guid("c9e2a202-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZFactorialANOVASpecifications : GeneralizedLinearModelsSpecs, IGLZFactorialANOVASpecifications
    {
        #region Constructors
        public GLZFactorialANOVASpecifications()
        {
        }
        #endregion
    }
    #endregion
    #region GLZFactorialANOVAResults
    /// <summary>
    /// COM class for the factorial ANOVA result options, with all options inherited.
    /// </summary>
    [Guid("c9e2a204-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZFactorialANOVAResults : GeneralizedLinearModelsResultSpec, IGLZFactorialANOVAResults
    {
        #region Constructors
        public GLZFactorialANOVAResults()
        {
        }
        #endregion
    }
    #endregion
    #region GLZFactorialANOVA
    /// <summary>
    /// View-model for the factorial ANOVA node. It owns the Specifications, the Results and the
    /// output document choice.
    /// </summary>
    [Guid("c9e2a206-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZFactorialANOVA : DataMiningViewModelMainBase, IGLZFactorialANOVA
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
        public GLZFactorialANOVASpecifications Specifications { get; set; }

        /// <summary>
        /// Gets/sets reference to instance of <see cref="Results"/> class.
        /// </summary>
        public GLZFactorialANOVAResults Results { get; set; }
        #endregion
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GLZFactorialANOVA()
        {
            // Both parts exist before deserialization or wiring touches them.
            Specifications = new GLZFactorialANOVASpecifications();
            Results = new GLZFactorialANOVAResults();
        }
        /// <summary>
        /// Constructor with parameter a internal model interface reference.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public GLZFactorialANOVA(IModel model)
            : this()
        {
            // Must run after this() has made the parts, since the wiring uses both of them.
            WireCommands(model);
        }
        /// <summary>
        /// Override for main wiring method for model interface commands, again first calls base method.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring first, then each part is tied to this node.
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
                // Every value except scNone means a document goes to the downstream node.
                return this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The choice list is built once and cached. The list order is the order shown to
                // the user.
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
                // Gives null when OutputDocumentType matches no listed entry.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == this.OutputDocumentType)
                        return (item as DataMiningOutputItem);
                }
                return (null);
            }
            set
            {
                // Throws when value is null or is not a DataMiningOutputItem.
                this.OutputDocumentType = ((value) as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Saved under OutputDocumentType as the enum member name.
                return System.Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Throws on a null or unknown name, which stops the load.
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
            // A deep copy made through XML; members marked XmlIgnore are not carried over.
            return Serialization.DeserializeObject<GLZFactorialANOVA>(this.SaveXML()) as GLZFactorialANOVA;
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

            // The parts are shared with obj, not cloned. A source of another type throws.
            this.Specifications = (obj as GLZFactorialANOVA).Specifications;
            this.Results = (obj as GLZFactorialANOVA).Results;
        }
        /// <summary>
        /// Load deserialized xml back to model object, replacing it values.
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            // Takes only Specifications and Results from the saved defaults; the output document
            // choice is left unchanged.
            GLZFactorialANOVA analysisObject = Serialization.DeserializeObject<GLZFactorialANOVA>(xml);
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
