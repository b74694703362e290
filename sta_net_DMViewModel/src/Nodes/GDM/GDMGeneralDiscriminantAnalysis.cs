/*
 * Holds the settings and results of a general discriminant analysis node. The parameterless
 * constructor creates the Specifications and Results objects, and WireCommands then links both to
 * this view model. The downstream output choice lives in the inherited
 * m_OutputDocumentForDownStream object field. It is read typed through OutputDocumentType, as an
 * enum name for XML through OutputDocumentTypeString, and as the matching entry of a two-item
 * output list. Copies and saved defaults are made by serializing the whole object to XML.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    using System;
    using System.Collections.Generic;
    using DataMiningAnalysis;
    using Support;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// GDM ViewModel class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a222-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class GDMGeneralDiscriminantAnalysis : DataMiningViewModelMainBase, IGDMGeneralDiscriminantAnalysis 
    {
        #region QuickSpecifications
        /// <summary>
        /// Returns the same Specifications instance, so edits made through either property reach
        /// one object. XmlIgnore keeps it from being written a second time.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }
        #endregion

        #region Visible...
        /// <summary>
        /// VisibleCase and VisibleWeight both return true in every state of this node.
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
        
        #endregion

        #region Specifications
        /// <summary>
        /// Specifications and Results have no XmlIgnore, so they are what SaveXML,
        /// CreateCopyViewModel and LoadDefaultForNode carry.
        /// </summary>
        public GDMGeneralDiscriminantAnalysisSpecifications Specifications
        {
            get;set;
        }
        #endregion

        #region Results
        public GDMGeneralDiscriminantAnalysisResults Results 
        {
            get;set;
        }

        #endregion

        /// <summary>
        /// XmlSerializer deserializes through this constructor, so neither child object is null
        /// before data or WireCommands reach it.
        /// </summary>
        public GDMGeneralDiscriminantAnalysis()
        {
            Specifications = new GDMGeneralDiscriminantAnalysisSpecifications();
            Results = new GDMGeneralDiscriminantAnalysisResults();
        }

        /// <summary>
        /// Chains to this() so that both children exist before WireCommands passes this view model
        /// to them.
        /// </summary>
        public GDMGeneralDiscriminantAnalysis(IModel model)
            :this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// The base is wired first, then each child receives this view model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        #region OutputDocument
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // The object field is cast to the enum, so any value other than scNone counts as
                // producing output.
                return (DataMiningOutputDocumentTypes)OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is built once, when the backing field is still null. Its two Value
                // entries are what OutputDocumentForDownStream matches against.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView =
                        new DataMiningAnalysisDownStreamDocumentView(this,
                        new List<OutputItem>
                        {
                            new DataMiningOutputItem() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone },
                            new DataMiningOutputItem() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues }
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
                // Linear scan of the output list. For example, scPredictedValues returns the
                // second item. A type that matches no entry returns null.
                foreach (OutputItem oi in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((oi as DataMiningOutputItem).Value == OutputDocumentType)
                    {
                        return (oi as DataMiningOutputItem);
                    }
                }
                return null;
            }
            set
            {
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Writes the enum name, for example "scNone", as the OutputDocumentType element.
                // On load, Enum.Parse throws ArgumentException for a name that is not in the enum.
                return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }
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
        #endregion

        protected override object CreateCopyViewModel()
        {
            // Round-trips through XML, so members marked XmlIgnore are not carried into the copy.
            return Serialization.DeserializeObject<GDMGeneralDiscriminantAnalysis>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GDMGeneralDiscriminantAnalysis>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            // Takes the other object's child instances by reference; it does not clone them.
            base.LoadThisObject(obj);
            this.Specifications = (obj as GDMGeneralDiscriminantAnalysis).Specifications;
            this.Results = (obj as GDMGeneralDiscriminantAnalysis).Results;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the XML. The output document type it
            // holds is not applied.
            GDMGeneralDiscriminantAnalysis GDM = Serialization.DeserializeObject<GDMGeneralDiscriminantAnalysis>(xml);
            Specifications = GDM.Specifications;
            Results = GDM.Results;
        }

        public override string SaveDefaultForNode()
        {
            // A saved default is the same full XML that SaveXML produces.
            return SaveXML();
        }

    }
}
