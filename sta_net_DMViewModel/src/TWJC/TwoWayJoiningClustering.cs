/*
 * Holds the two-way joining clustering node's settings and results, and saves, copies and restores
 * them as XML in the same way as the k-means node. WireCommands ties Specifications and Results to
 * this node after base wiring. The downstream view is built once, on first read, and lists five
 * output documents with no per-cluster output variables. The selected document is kept as an enum
 * in m_OutputDocumentForDownStream and written to XML by name under OutputDocumentType.
 * WillProduceOutputDocumentForDownstreamNode is false only while that enum is scNone.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

using Newtonsoft.Json;
using STACluster;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.TWJC
{
    #region TwoWayJoiningClustering class
    [Guid("c9e2a48b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwoWayJoiningClustering : DataMiningViewModelMainBase, ITwoWayJoiningClustering
    {
        #region Properties
        /// <summary>
        /// Exposes the specifications as the shared base type; XmlIgnore keeps them from being
        /// written twice alongside Specifications.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return (DataMiningAnalysis.Specifications)this.Specifications;
            }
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
        public TwoWayJoiningClusteringSpecifications Specifications { get; set; }
        public TwoWayJoiningClusteringResults Results { get; set; }

        /// <summary>
        /// Creates unwired option objects; the IModel constructor, or a later WireCommands call,
        /// ties them to this node.
        /// </summary>
        public TwoWayJoiningClustering()
        {
            this.Specifications = new TwoWayJoiningClusteringSpecifications();
            this.Results = new TwoWayJoiningClusteringResults();
        }

        public TwoWayJoiningClustering(IModel model)
            : this()
        {
            this.WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
            this.Results.WireCommands(this);
        }

        /// <summary>
        /// Deep copy by an XML round trip of this node, so only serialized members are copied.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return (TwoWayJoiningClustering)Serialization.DeserializeObject<TwoWayJoiningClustering>(this.SaveXML());
        }
        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<TwoWayJoiningClustering>(this);
        }

        /// <summary>
        /// Expects obj to be a TwoWayJoiningClustering; unlike the k-means node, only
        /// Specifications and Results are taken over, since there is no output variable.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.Specifications = (obj as TwoWayJoiningClustering).Specifications;
            this.Results = (obj as TwoWayJoiningClustering).Results;
        }

        /// <summary>
        /// Only Specifications and Results come from the default XML; the selected output document
        /// stays as it is.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            TwoWayJoiningClustering aux = Serialization.DeserializeObject<TwoWayJoiningClustering>(xml);

            this.Specifications = aux.Specifications;
            this.Results = aux.Results;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        #region Outputs
        // Return whether this Creator ViewModel will produce an output document for downstream node.
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return (this.OutputDocumentType != TwoWayJoiningClusteringDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
				// The document list is created only while m_DownstreamDocumentSpecification is
				// null; later reads reuse it.
				if (null == m_DownstreamDocumentSpecification)
				{
					// Uses the view without output variables; the first entry maps the None label
					// to scNone.
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
						{
							new TwoWayJoiningClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TwoWayJoiningClusteringDocumentTypes.scNone},
							new TwoWayJoiningClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatisticsForCases, Value = TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForCases},
							new TwoWayJoiningClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatisticsForVariables, Value = TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForVariables},
							new TwoWayJoiningClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_ReorderedDataMatrix, Value = TwoWayJoiningClusteringDocumentTypes.scReorderedDataMatrix},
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
                // Returns the entry whose Value equals the stored document type, or null if none
                // matches.
                foreach (var item in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as TwoWayJoiningClusteringOutputDocument).Value == this.OutputDocumentType)
                    {
                        return item as TwoWayJoiningClusteringOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // The value must be a TwoWayJoiningClusteringOutputDocument; null or another
                // OutputItem type makes this throw.
                this.OutputDocumentType = (value as TwoWayJoiningClusteringOutputDocument).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(TwoWayJoiningClusteringDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws on a name that is not a member of
                // TwoWayJoiningClusteringDocumentTypes, so saved XML must hold a valid member
                // name.
                this.m_OutputDocumentForDownStream = Enum.Parse(typeof(TwoWayJoiningClusteringDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public TwoWayJoiningClusteringDocumentTypes OutputDocumentType
        {
            get
            {
                return (TwoWayJoiningClusteringDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion

        #endregion
    }
    #endregion
    #region TwoWayJoiningClusteringOutputDocument
    /// <summary>
    /// Output item that pairs a display Name with the two-way joining document type it selects.
    /// </summary>
    [ComVisible(false)]
    class TwoWayJoiningClusteringOutputDocument : OutputItem
    {
        public TwoWayJoiningClusteringDocumentTypes Value { get; set; }
        public TwoWayJoiningClusteringOutputDocument() : base()
        {
        }
    }
    #endregion
}
