/*
 * A view-model node for a main-effect ANOVA GLM. It holds a Specifications object and a Results
 * object, and both are exposed to COM through their interfaces. WireCommands attaches the base and
 * both parts to this node and needs the parts that the constructor creates. An inherited field
 * holds the downstream document choice: it is saved as an enum name, read as an enum and matched
 * against a two-entry list built on first access. Copying and default handling go through XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    /// <summary>
    /// No members of its own; COM sees it only through IGLMMainEffectANOVASpecifications.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1e0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMainEffectANOVASpecifications : GLMSpecifications, IGLMMainEffectANOVASpecifications
    {

    }


    /// <summary>
    /// All behaviour comes from GLMResults; COM sees it only through IGLMMainEffectANOVAResults.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1e2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMainEffectANOVAResults : GLMResults, IGLMMainEffectANOVAResults
    {

    }

    [ComVisible(true)]
    [Guid("c9e2a522-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMainEffectANOVA : DataMiningViewModelMainBase, IGLMMainEffectANOVA
    {
        /// <summary>
        /// Returns the typed Specifications through the base Specifications type.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        public GLMMainEffectANOVASpecifications Specifications
        {
            get;
            set;
        }

        public GLMMainEffectANOVAResults Results
        {
            get;
            set;
        }

        /// <summary>
        /// Required for XML loading; the parts it creates stay unwired until WireCommands runs.
        /// </summary>
        public GLMMainEffectANOVA()
        {
            Specifications = new GLMMainEffectANOVASpecifications();
            Results = new GLMMainEffectANOVAResults();
        }

        /// <summary>
        /// The chained constructor runs first, so both parts exist before they are wired.
        /// </summary>
        public GLMMainEffectANOVA(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Order matters: the base is wired first, then each part is handed this node.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        } 

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // False only for scNone.
                return (OutputDocumentType != DataMiningOutputDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Builds the choice list once, while the inherited backing field is null, and
                // returns the inherited getter's result.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this,
                        new List<OutputItem>
                            { 
                                new DataMiningOutputItem { Name = DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone },
                                new DataMiningOutputItem { Name = DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues }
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
                // With the two entries below, scNone maps to the first entry and scPredictedValues
                // to the second; other values give null.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                        return item as DataMiningOutputItem;
                }
                return null;
            }
            set
            {
                // The value must be a DataMiningOutputItem, and only its enum Value is stored.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        /// <summary>
        /// Written under the element name OutputDocumentType; an unknown name makes Enum.Parse
        /// throw.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get { return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        /// <summary>
        /// Saving and reloading yields a new node with its own Specifications and Results.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<GLMMainEffectANOVA>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GLMMainEffectANOVA>(this);
        }

        /// <summary>
        /// The parts are adopted by reference, so this node and obj share them; obj must be a
        /// GLMMainEffectANOVA.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = ((obj as GLMMainEffectANOVA).Specifications);
            Results = ((obj as GLMMainEffectANOVA).Results);
        }


        /// <summary>
        /// Only the two parts are taken from the XML; this node's output document choice is not
        /// changed.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {

            GLMMainEffectANOVA tmpNode = Serialization.DeserializeObject<GLMMainEffectANOVA>(xml);
            Specifications = tmpNode.Specifications;
            Results = tmpNode.Results;
        }

        /// <summary>
        /// Produces the same XML as SaveXML, which LoadDefaultForNode reads back.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }


    }
}
