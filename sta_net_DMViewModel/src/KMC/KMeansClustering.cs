/*
 * Holds the k-means clustering node's settings, results and chosen downstream output, and saves,
 * copies and restores them as XML. The parameterless constructor creates Specifications and
 * Results, and WireCommands ties them to this node; the IModel constructor calls it. The
 * downstream view is built once, on first read. It lists the output document types and, for the
 * cluster-specific documents, one output variable per cluster, named Cluster1 to ClusterN, where N
 * is Specifications.NumberOfClustersNumUpDown. The chosen document is kept as an enum in
 * m_OutputDocumentForDownStream. The chosen cluster is kept as a string in
 * m_OutputVariableForDownStream that may carry macro quotes, and OutputClusterID turns it into a
 * number.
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

namespace AlreRen.DataMinerNodes.ViewModel.KMC
{
    #region KMeansClustering class
    [Guid("c9e2a484-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class KMeansClustering : DataMiningViewModelMainBase, IKMeansClustering
    {
        #region Properties
        /// <summary>
        /// Exposes the k-means specifications as the shared base type; XmlIgnore keeps them from
        /// being written twice, since Specifications itself is serialized.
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
        /// <summary>
        /// Specifications and Results are replaced wholesale by LoadThisObject and
        /// LoadDefaultForNode, so bindings must be refreshed against the new instances.
        /// </summary>
        public KMeansClusteringSpecifications Specifications { get; set; }
        public KMeansClusteringResults Results { get; set; }

        /// <summary>
        /// Creates unwired option objects; callers that need commands must call WireCommands, as
        /// the IModel constructor does.
        /// </summary>
        public KMeansClustering()
        {
            this.Specifications = new KMeansClusteringSpecifications();
            this.Results = new KMeansClusteringResults();
        }

        public KMeansClustering(IModel model)
            : this()
        {
            this.WireCommands(model);
        }

        /// <summary>
        /// Base wiring runs first, then both option objects are wired with this node as their
        /// owner.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
            this.Results.WireCommands(this);
        }

        /// <summary>
        /// Makes a deep copy by writing this node to XML and reading it back, so only serialized
        /// members carry over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return (KMeansClustering)Serialization.DeserializeObject<KMeansClustering>(this.SaveXML());
        }
        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<KMeansClustering>(this);
        }

        /// <summary>
        /// Expects obj to be a KMeansClustering; any other type makes the casts yield null and the
        /// member reads throw.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.Specifications = (obj as KMeansClustering).Specifications;
            this.Results = (obj as KMeansClustering).Results;
            // Reading OutputVariableForDownStream on obj may first build obj's downstream view and
            // normalize its OutputVariable, so the copied name is one present in obj's cluster
            // list; when it is null, this node keeps its own OutputVariable.
            if ((obj as KMeansClustering).OutputVariableForDownStream != null)
            {
                OutputVariable = (obj as KMeansClustering).OutputVariableForDownStream.Name;
            }
        }

        /// <summary>
        /// Takes only Specifications and Results from the default XML; the selected output document
        /// and output variable of this node are left as they are.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            KMeansClustering aux = Serialization.DeserializeObject<KMeansClustering>(xml);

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
                return (this.OutputDocumentType != KMeansClusteringOutputDocumentTypes.scNone);
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is built only while m_DownstreamDocumentSpecification is null, so a
                // later change to the cluster count is not reflected until that field is cleared.
                if (null == m_DownstreamDocumentSpecification)
                {
                    List<OutputItem> lOutputVars = null;
                    // These two document names are passed as the menu list; they are the same two
                    // document types for which ShouldSerializeOutputVariableString writes the
                    // output variable in macro mode.
                    List<string> lOutputMenus = new List<String> { Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatisticsForEachCluster,
                                                                               Resource.ID_DATAMINING_OUTPUTDOCUMENT_MembersOfEachClusterAndDistances };
                    bool ok = false;
                    // With no specifications or a cluster count of zero or less, lOutputVars stays
                    // null and OutputVariable is left untouched.
                    if (this.Specifications != null && this.Specifications.NumberOfClustersNumUpDown > 0)
                    {
                        KMeansClusteringOutputDocument doc = null;
                        // Example: with 3 clusters the loop adds Cluster1, Cluster2 and Cluster3,
                        // and a stored value of "\"Cluster2\"" matches once its quotes are
                        // trimmed.
                        for (int i = 1; i <= this.Specifications.NumberOfClustersNumUpDown; i++)
                        {
                            if (lOutputVars == null)
                            {
                                lOutputVars = new List<OutputItem>();
                            }
                            string sName = strClusterForDownstream + i.ToString();
                            doc = new KMeansClusteringOutputDocument();
                            doc.Name = sName;
                            lOutputVars.Add(doc);
                            if (!string.IsNullOrEmpty(OutputVariable) && sName == OutputVariable.Trim('"'))
                            {
                                ok = true;
                            }
                        }
                        // An unmatched or empty selection falls back to the first entry; for
                        // example, a stored Cluster5 with 3 clusters becomes Cluster1.
                        if (!ok && lOutputVars != null)
                        {
                            OutputVariable = lOutputVars[0].Name;
                        }
                    }
                    // The first entry maps the None label to scNone, which
                    // WillProduceOutputDocumentForDownstreamNode treats as producing no document.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentWithVariablesView(this, new List<OutputItem>()
                        {
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = KMeansClusteringOutputDocumentTypes.scNone},
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryClusterMeansAndDistances, Value = KMeansClusteringOutputDocumentTypes.scSummary},
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_AnalysisOfVariance, Value = KMeansClusteringOutputDocumentTypes.scAnalysisVariance},
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_DescriptiveStatisticsForEachCluster, Value = KMeansClusteringOutputDocumentTypes.scDescriptiveStatistics},
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_MembersOfEachClusterAndDistances, Value = KMeansClusteringOutputDocumentTypes.scMemberAndDistances},
                            new KMeansClusteringOutputDocument(){ Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryDistances, Value = KMeansClusteringOutputDocumentTypes.scSummaryDistances},
                        }, lOutputVars, lOutputMenus);
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Linear search for the entry whose enum Value equals the stored type; returns
                // null if none matches.
                foreach (var item in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as KMeansClusteringOutputDocument).Value == this.OutputDocumentType)
                    {
                        return item as KMeansClusteringOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // The value must be a KMeansClusteringOutputDocument; null or another OutputItem
                // type makes this throw.
                this.OutputDocumentType = (value as KMeansClusteringOutputDocument).Value;
            }
        }

        /// <summary>
        /// Persists the document type by enum name under the OutputDocumentType element; Enum.Parse
        /// throws on a name that is not a member of the enum.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override String OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(KMeansClusteringOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                this.m_OutputDocumentForDownStream = Enum.Parse(typeof(KMeansClusteringOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public KMeansClusteringOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (KMeansClusteringOutputDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }

        /// <summary>
        /// Prefix shared by the generated variable names and OutputClusterID, which strips it to
        /// recover the number.
        /// </summary>
        public const string strClusterForDownstream = "Cluster";
        protected string m_OutputVariableForDownStream = null;

        [XmlIgnore]
        public override OutputItem OutputVariableForDownStream
        {
            get
            {
                DownstreamDocumentSpecification doc = this.OutputDocumentForDownstreamView;
                // Output variables are searched only when the view reports ShowOutputVars; the
                // view is then expected to be a DownstreamDocumentWithVariablesSpecification.
                if (doc.ShowOutputVars)
                {
                    foreach (var item in (doc as DownstreamDocumentWithVariablesSpecification).OutputVars)
                    {
                        // Exact match on name, after trimming macro quotes from the stored value.
                        if ((item as KMeansClusteringOutputDocument).Name == this.OutputVariable?.Trim('"'))
                        {
                            return item as KMeansClusteringOutputDocument;
                        }
                    }
                }
                return null;
            }
            set
            {
                // Stores the item's Name unquoted; the value must be a
                // KMeansClusteringOutputDocument or the cast yields null and this throws.
                this.OutputVariable = (value as KMeansClusteringOutputDocument).Name;
            }
        }

        [XmlElement("OutputVariable")]
        public string OutputVariableString
        {
            get
            {
                // In macro recording the name is wrapped in double quotes, for example Cluster2
                // becomes "Cluster2"; the setter keeps any quotes, which is why readers trim them.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("{0}", "\"" + m_OutputVariableForDownStream + "\"");
                }
                return m_OutputVariableForDownStream;
            }
            set
            {
                m_OutputVariableForDownStream = value;
            }
        }
        /// <summary>
        /// XmlSerializer calls this to decide whether to write OutputVariableString: it is always
        /// written outside macro recording, and during recording only for the two per-cluster
        /// document types.
        /// </summary>
        public bool ShouldSerializeOutputVariableString()
        {
            if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return true;
            }
            else
            {
                return this.OutputDocumentType == KMeansClusteringOutputDocumentTypes.scDescriptiveStatistics || this.OutputDocumentType == KMeansClusteringOutputDocumentTypes.scMemberAndDistances;
            }
        }
        [XmlIgnore]
        public string OutputVariable
        {
            get
            {
                return m_OutputVariableForDownStream;
            }
            set
            {
                m_OutputVariableForDownStream = value;
            }
        }

        /// <summary>
        /// Parses the cluster number from OutputVariable. For example, "\"Cluster12\"" trims to
        /// Cluster12, loses its prefix to become 12, and returns 12.
        /// </summary>
        public int OutputClusterID()
        {
            int clusterID = 0;
            if (!string.IsNullOrEmpty(OutputVariable))
            {
                // A value that does not parse, such as Cluster without a number, leaves clusterID
                // at 0, because TryParse sets its out value to 0 on failure.
                if (int.TryParse(OutputVariable.Trim('"').Replace(strClusterForDownstream, ""), out clusterID) == true)
                {
                    // A negative number, for example from Cluster-1, is clamped to 0, so the
                    // result is never below zero.
                    if (clusterID < 0)
                    {
                        clusterID = 0;
                    }
                }
            }
            return clusterID;
        }
        #endregion

        #endregion
    }
    #endregion
    #region KMeansClusteringOutputDocument
    /// <summary>
    /// Output item that pairs a display Name with the k-means document type it selects; used for
    /// both the document list and the per-cluster variable list.
    /// </summary>
    [ComVisible(false)]
    class KMeansClusteringOutputDocument : OutputItem
    {
        public KMeansClusteringOutputDocumentTypes Value { get; set; }
        public KMeansClusteringOutputDocument()
            : base()
        {
        }
    }
    #endregion
}
