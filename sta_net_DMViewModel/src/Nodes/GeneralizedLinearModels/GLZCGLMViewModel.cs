using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    #region GLZCustomDesignSpecifications
    /// <summary>
    /// COM class for the custom-design specifications; the Guid is the COM identity, so changing it
    /// breaks existing registrations. All settings come from GeneralizedLinearModelsSpecs.
    /// </summary>
    [Guid("c9e2a210-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZCustomDesignSpecifications : GeneralizedLinearModelsSpecs, IGLZCustomDesignSpecifications
    {
        #region Constructors
        public GLZCustomDesignSpecifications()
        {
        }
        #endregion
    }
    #endregion
    #region GLZCustomDesignResults
    /// <summary>
    /// COM class for the custom-design result options; all options come from
    /// GeneralizedLinearModelsResultSpec.
    /// </summary>
    [Guid("c9e2a212-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZCustomDesignResults : GeneralizedLinearModelsResultSpec, IGLZCustomDesignResults
    {
        #region Constructors
        public GLZCustomDesignResults()
        {
        }
        #endregion
    }
    #endregion
    #region GLZCustomDesign
    /// <summary>
    /// View-model for the custom-design node. It owns one Specifications and one Results object,
    /// and the output document choice sent downstream.
    /// </summary>
    [Guid("c9e2a214-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GLZCustomDesign : DataMiningViewModelMainBase, IGLZCustomDesign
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
        public GLZCustomDesignSpecifications Specifications { get; set; }

        /// <summary>
        /// Gets/sets reference to instance of <see cref="Results"/> class.
        /// </summary>
        public GLZCustomDesignResults Results { get; set; }
        #endregion
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GLZCustomDesign()
        {
            // Both parts are created here so they are never null after construction, including
            // when XML deserialization runs this constructor before setting values.
            Specifications = new GLZCustomDesignSpecifications();
            Results = new GLZCustomDesignResults();
        }
        /// <summary>
        /// Constructor with parameter a internal model interface reference.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public GLZCustomDesign(IModel model)
            : this()
        {
            // Runs after this() has made Specifications and Results, because the wiring calls into
            // both of them.
            WireCommands(model);
        }
        /// <summary>
        /// Override for main wiring method for model interface commands, again first calls base method.
        /// </summary>
        /// <param name="model">Parameter internal model interface reference.</param>
        public override void WireCommands(IModel model)
        {
            // The base wiring runs first, then each part gets this view-model as its parameters
            // object.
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
                // Only the choice of scNone turns off the downstream document; any other value
                // counts as producing one.
                return this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The two choices are built once, on first read, and kept. The order None,
                // PredictedValues is the order of the list the user picks from.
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
                // Returns the entry whose Value matches OutputDocumentType, or null if no entry
                // matches. An entry that is not a DataMiningOutputItem throws here.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == this.OutputDocumentType)
                        return (item as DataMiningOutputItem);
                }
                return (null);
            }
            set
            {
                // A null value, or one that is not a DataMiningOutputItem, throws here.
                this.OutputDocumentType = ((value) as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Written to XML as the enum name, for example "scPredictedValues", under the
                // OutputDocumentType element.
                return System.Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws on a null string or an unknown name, so a saved file with a
                // bad value fails to load.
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
            // Copies the node by a full XML round trip, so only serialized members reach the copy;
            // members marked XmlIgnore are rebuilt.
            return Serialization.DeserializeObject<GLZCustomDesign>(this.SaveXML()) as GLZCustomDesign;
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

            // Takes the other object's parts by reference, so both objects share them afterward. A
            // source of another type throws.
            this.Specifications = (obj as GLZCustomDesign).Specifications;
            this.Results = (obj as GLZCustomDesign).Results;
        }
        /// <summary>
        /// Load deserialized xml back to model object, replacing it values.
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the defaults; the output document
            // choice and the other base state stay as they are.
            GLZCustomDesign analysisObject = Serialization.DeserializeObject<GLZCustomDesign>(xml);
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
