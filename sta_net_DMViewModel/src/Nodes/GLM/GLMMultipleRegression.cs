/*
 * A view-model node for a GLM multiple regression. It owns a COM-visible Specifications object and
 * Results object, and saving or copying it goes through XML. The constructor creates both parts
 * and WireCommands then connects the base and the parts to this node. The downstream output choice
 * is a single inherited field that XML sees as an enum name and the code sees as an enum, and its
 * two-choice menu is created lazily.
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
    /// Empty subclass of GLMSpecifications, exposed to COM through
    /// IGLMMultipleRegressionSpecifications.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1ed-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMultipleRegressionSpecifications : GLMSpecifications, IGLMMultipleRegressionSpecifications
    {

    }


    /// <summary>
    /// Empty subclass of GLMResults, exposed to COM through IGLMMultipleRegressionResults.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1ef-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMultipleRegressionResults : GLMResults, IGLMMultipleRegressionResults
    {

    }

    [ComVisible(true)]
    [Guid("c9e2a520-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMMultipleRegression : DataMiningViewModelMainBase, IGLMMultipleRegression
    {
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

        /// <summary>
        /// Always true, so the weight setting is offered for this node.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        public GLMMultipleRegressionSpecifications Specifications
        {
            get;
            set;
        }

        public GLMMultipleRegressionResults Results
        {
            get;
            set;
        }

        /// <summary>
        /// Parameterless for XML loading; the new parts are not wired to this node here.
        /// </summary>
        public GLMMultipleRegression()
        {
            Specifications = new GLMMultipleRegressionSpecifications();
            Results = new GLMMultipleRegressionResults();
        }

        /// <summary>
        /// Calls the parameterless constructor first so WireCommands has both parts to wire.
        /// </summary>
        public GLMMultipleRegression(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Wires the base, then the Specifications, then the Results, each part with this node as
        /// owner.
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
                // Example: scPredictedValues gives true, scNone gives false.
                return (OutputDocumentType != DataMiningOutputDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is created only while the inherited backing field is null; later reads
                // reuse it.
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
                // Scans the list for the entry whose Value equals the stored type and returns it.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                        return item as DataMiningOutputItem;
                }
                // Null when the stored type is not among the listed choices.
                return null;
            }
            set
            {
                // Requires a DataMiningOutputItem; only its Value is kept.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            // Converts the stored enum to its member name for XML; Enum.Parse on load rejects
            // unknown names.
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            // Casts the shared field back to the enum type; ignored by XML, which uses the string
            // form.
            get { return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        protected override object CreateCopyViewModel()
        {
            // A copy from saved XML holds separate Specifications and Results objects.
            return Serialization.DeserializeObject<GLMMultipleRegression>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GLMMultipleRegression>(this);
        }

        /// <summary>
        /// obj must be a GLMMultipleRegression, and its parts are then shared with this node by
        /// reference.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = ((obj as GLMMultipleRegression).Specifications);
            Results = ((obj as GLMMultipleRegression).Results);
        }


        /// <summary>
        /// Only the parsed Specifications and Results replace this node's parts.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {

            GLMMultipleRegression tmpNode = Serialization.DeserializeObject<GLMMultipleRegression>(xml);
            Specifications = tmpNode.Specifications;
            Results = tmpNode.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }


    }
}
