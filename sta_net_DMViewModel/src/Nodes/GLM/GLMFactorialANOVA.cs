/*
 * A view-model node for a factorial ANOVA GLM. It owns a Specifications object built on
 * GLMFactorialANOVASpec and a Results object, and both are visible to COM. Construction creates
 * the two parts and WireCommands then attaches them and the base to this node. The chosen
 * downstream document lives in one inherited field: it is written to XML by enum name and read as
 * an enum, and the list of choices is created on first use. Copies and defaults pass through XML.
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
    /// Derives through GLMFactorialANOVASpec rather than directly from GLMSpecifications, and adds
    /// no members.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1e6-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMFactorialANOVASpecifications : GLMFactorialANOVASpec, IGLMFactorialANOVASpecifications
    {

    }


    /// <summary>
    /// Inherits all behaviour from GLMResults; COM clients see it only through
    /// IGLMFactorialANOVAResults.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1e8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMFactorialANOVAResults : GLMResults, IGLMFactorialANOVAResults
    {

    }

    [ComVisible(true)]
    [Guid("c9e2a1ea-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMFactorialANOVA : DataMiningViewModelMainBase, IGLMFactorialANOVA
    {
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Always true, so the case setting is offered for this node.
        /// </summary>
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

        public GLMFactorialANOVASpecifications Specifications
        {
            get;
            set;
        }

        public GLMFactorialANOVAResults Results
        {
            get;
            set;
        }

        /// <summary>
        /// Needed for XML loading; the fresh parts are not wired until WireCommands runs.
        /// </summary>
        public GLMFactorialANOVA()
        {
            Specifications = new GLMFactorialANOVASpecifications();
            Results = new GLMFactorialANOVAResults();
        }

        /// <summary>
        /// Runs the parameterless constructor first so WireCommands finds both parts non-null.
        /// </summary>
        public GLMFactorialANOVA(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// The base is wired before the parts, and each part receives this node.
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
                // Any choice other than scNone, such as scPredictedValues, produces a downstream
                // document.
                return (OutputDocumentType != DataMiningOutputDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Offers two choices in this order: none, then predicted values.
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
                // Matches list entries by enum Value against the stored type and returns null when
                // none matches.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                        return item as DataMiningOutputItem;
                }
                return null;
            }
            set
            {
                // Stores only the enum Value of the assigned item, which must be a
                // DataMiningOutputItem.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            // Enum.Parse throws on any name that is not a DataMiningOutputDocumentTypes member.
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        /// <summary>
        /// Ignored by XML so the choice is written once, in its string form.
        /// </summary>
        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get { return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        protected override object CreateCopyViewModel()
        {
            // A copy made through XML gets its own Specifications and Results objects.
            return Serialization.DeserializeObject<GLMFactorialANOVA>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GLMFactorialANOVA>(this);
        }

        /// <summary>
        /// After the base load, both parts are shared by reference with obj, which must be a
        /// GLMFactorialANOVA.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = ((obj as GLMFactorialANOVA).Specifications);
            Results = ((obj as GLMFactorialANOVA).Results);
        }


        /// <summary>
        /// Keeps only the parsed Specifications and Results and discards the rest of the temporary
        /// node.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {

            GLMFactorialANOVA tmpNode = Serialization.DeserializeObject<GLMFactorialANOVA>(xml);
            Specifications = tmpNode.Specifications;
            Results = tmpNode.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }


    }
}
