/*
 * A view-model node for a custom-design GLM. It pairs a Specifications object with a Results
 * object, exposes both to COM and saves itself as XML. After construction, WireCommands has to run
 * so the base, the specifications and the results are all hooked to this node. One inherited field
 * holds the chosen downstream document: it is read as an enum and saved as its name. Copies and
 * defaults are made by round-tripping XML.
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
    /// Adds nothing to GLMSpecifications; because of ClassInterfaceType.None, COM clients reach it
    /// only through IGLMCustomDesignSpecifications.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1f4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMCustomDesignSpecifications : GLMSpecifications, IGLMCustomDesignSpecifications
    {

    }


    /// <summary>
    /// Inherits all behaviour from GLMResults and is exposed to COM only through
    /// IGLMCustomDesignResults.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1f6-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMCustomDesignResults : GLMResults, IGLMCustomDesignResults
    {
    }


    [ComVisible(true)]
    [Guid("c9e2a1f8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLMCustomDesign : DataMiningViewModelMainBase, IGLMCustomDesign
    {
        /// <summary>
        /// Hands the typed Specifications to base code that knows only the general Specifications
        /// type.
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

        public GLMCustomDesignSpecifications Specifications
        {
            get;
            set;
        }

        public GLMCustomDesignResults Results
        {
            get;
            set;
        }

        /// <summary>
        /// Parameterless so the node can be rebuilt from XML; the new parts are not yet wired to
        /// this node.
        /// </summary>
        public GLMCustomDesign()
        {
            Specifications = new GLMCustomDesignSpecifications();
            Results = new GLMCustomDesignResults();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so both parts exist before WireCommands
        /// calls into them.
        /// </summary>
        public GLMCustomDesign(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Wires the base first, then the two parts with this node as owner, using whichever
        /// instances are current at the call.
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
                return (OutputDocumentType != DataMiningOutputDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The choice list is built only while the inherited backing field is null, then
                // read back through the inherited getter.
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
                // Returns the first entry whose Value equals OutputDocumentType; scPredictedValues
                // maps to the second entry.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                        return item as DataMiningOutputItem;
                }
                // Reached when the stored type matches none of the listed choices.
                return null;
            }
            set
            {
                // The assigned item must be a DataMiningOutputItem; only its Value is kept.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        /// <summary>
        /// Saves the choice by enum name; Enum.Parse is case-sensitive and throws on a name that is
        /// not a member.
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
        /// Copies by saving to XML and reading it back, so the copy gets its own Specifications and
        /// Results.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<GLMCustomDesign>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GLMCustomDesign>(this);
        }

        /// <summary>
        /// Takes the other node's parts by reference, so both nodes share them afterwards; obj must
        /// be a GLMCustomDesign.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = ((obj as GLMCustomDesign).Specifications);
            Results = ((obj as GLMCustomDesign).Results);
        }


        /// <summary>
        /// Only Specifications and Results come from the parsed XML; the output document choice
        /// stays as it was.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {

            GLMCustomDesign tmpNode = Serialization.DeserializeObject<GLMCustomDesign>(xml);
            Specifications = tmpNode.Specifications;
            Results = tmpNode.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }


    }
}
