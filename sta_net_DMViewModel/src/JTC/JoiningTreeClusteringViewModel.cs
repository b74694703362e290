/*
 * COM-visible view model for a joining tree clustering node, owning one specifications object and
 * one results object and tying them to the model. When constructed with a model it creates both,
 * then wires them with this view model as their parameters object, so they can reach the model
 * interface. Saving, copying and node defaults all go through XML serialization of this whole
 * object; loading then takes over the specifications and results of the deserialized object. It
 * also offers a fixed list of four output documents for downstream nodes and saves the chosen one
 * as an enum name.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;
using System.Windows.Controls;
using AlreRen.STATISTICA.NET.Include;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Linq;
using System.Windows.Documents;
using STACluster;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// The fixed GUID is the COM class identity. ClassInterfaceType.None means COM clients reach
    /// the class only through the interfaces it implements, such as IJoiningTreeClustering.
    /// </summary>
    [ComVisible(true), Guid("c9e2a47d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JoiningTreeClustering : DataMiningViewModelMainBase, IJoiningTreeClustering
    {

        #region Methods delegated to XML aware objects

        /// <summary>
        /// The base reads settings through this property; it returns the Specifications property
        /// typed as the base Specifications class.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }

        /// <summary>
        /// Both the case selector and the weight selector are always shown for this node.
        /// </summary>
        [XmlIgnore]
        public override Boolean VisibleCase { get { return true; } }

        [XmlIgnore]
        public override Boolean VisibleWeight { get { return true; } }

        #endregion

        #region Properties

        public JoiningTreeClusteringSpecifications Specifications { get; set; }

        public JoiningTreeClusteringResults Results { get; set; }

        #endregion


        #region Constructors

        /// <summary>
        /// The downstream output starts as none. Nothing is wired yet, so Results cannot resolve
        /// Specs or its command until WireCommands runs.
        /// </summary>
        public JoiningTreeClustering()
            : base()
        {
            Specifications = new JoiningTreeClusteringSpecifications();
            Results = new JoiningTreeClusteringResults();

            // customization of output for down stream 
            m_OutputDocumentForDownStream = JoiningTreeClusteringOutputDocumentTypes.scNone;
        }

        public JoiningTreeClustering(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        #region OVERRIDEN VIEWMODEL METHODS
        /// <summary>
        /// The base makes the copy. The copy's Results receives the serialization flag, so its
        /// IsFlagSet checks (macro text, omitted members) apply, and it takes this instance's
        /// ParametersObject, so its model-backed properties still resolve.
        /// </summary>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copiedObject = base.ObjectCopyFor(flag);
            if (copiedObject is JoiningTreeClustering)
            {
                JoiningTreeClustering result = copiedObject as JoiningTreeClustering;
                if (result.Results != null)
                    result.Results.SetXMLSerializationFlag(flag);

                if (this.Results != null && this.Results.ParametersObject != null)
                    result.Results.ParametersObject = this.Results.ParametersObject;
            }
            return copiedObject;
        }
        /// <summary>
        /// Order matters: the base wiring runs first, then both children are pointed at this view
        /// model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<JoiningTreeClustering>(this);
        }

        /// <summary>
        /// Deep copy by XML round trip. Only serialized members survive; XmlIgnore members are
        /// recomputed or left at their constructor defaults.
        /// </summary>
        protected override Object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<JoiningTreeClustering>(SaveXML());
        }

        /// <summary>
        /// Adopts the loaded object's children by reference; they are not rewired here.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            this.Specifications = (obj as JoiningTreeClustering).Specifications;
            this.Results = (obj as JoiningTreeClustering).Results;
        }
        #endregion

        #region OVERRIDEN QUICKACCESSOBJECT METHODS
        //This methode loads the default settings of the node from the given xml.
        public override void LoadDefaultForNode(string xml)
        {
            // Replaces both children with those deserialized from the given defaults XML; they are
            // not rewired here either.
            JoiningTreeClustering node_default = Serialization.DeserializeObject<JoiningTreeClustering>(xml);
            Specifications = node_default.Specifications;
            Results = node_default.Results;
        }

        //This methode returns the xml to save as the default settings of the node.
        public override String SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        #region DOWN STREAM PROPERTIES

        public override Boolean WillProduceOutputDocumentForDownstreamNode
        {
            // False exactly when the selected type's underlying enum value is 0.
            get { return ((Int32)OutputDocumentType == 0) ? false : true; }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get {
                // The four-choice list is built on first access and stored through the base
                // setter; later reads reuse it.
                if (this.m_DownstreamDocumentSpecification == null)
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>
                       {                       
                           new JoiningTreeClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value =  JoiningTreeClusteringOutputDocumentTypes.scNone} ,                       
                           new JoiningTreeClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DistanceMatrix, Value =  JoiningTreeClusteringOutputDocumentTypes.scDistanceMatrix} ,
                           new JoiningTreeClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatistics, Value =  JoiningTreeClusteringOutputDocumentTypes.scDescriptiveStatistics} ,
                           new JoiningTreeClusteringOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_Matrix, Value =  JoiningTreeClusteringOutputDocumentTypes.scMatrix} 
                       });

                return base.OutputDocumentForDownstreamView;
            }
        }
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Linear search for the item whose Value equals the current type, returning null
                // if none matches. The setter expects a JoiningTreeClusteringOutputDocument; any
                // other value leaves the cast null and throws NullReferenceException.
                foreach (OutputItem output in OutputDocumentForDownstreamView.Outputs)
                    if ((output as JoiningTreeClusteringOutputDocument).Value == OutputDocumentType)
                        return (output as JoiningTreeClusteringOutputDocument);

                return null;
            }
            set { OutputDocumentType = (value as JoiningTreeClusteringOutputDocument).Value; }
        }

        /// <summary>
        /// Saved under the element name OutputDocumentType as the enum member's name. Enum.Parse
        /// throws ArgumentException for a name that is not a member.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(JoiningTreeClusteringOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(JoiningTreeClusteringOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public JoiningTreeClusteringOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (JoiningTreeClusteringOutputDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
    }
    #region Output Document for DownStream

    /// <summary>
    /// Pairs the display name inherited from OutputItem with one output type value.
    /// </summary>
    [ComVisible(false)]
    public class JoiningTreeClusteringOutputDocument : OutputItem
    {
        public JoiningTreeClusteringOutputDocumentTypes Value { get; set; }
    }

    #endregion

}
