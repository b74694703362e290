/*
 * Holds the settings of a correlation-matrices node: a CorrelationsSpecs object, row options, and
 * which document, if any, is passed to the next node. Copies, saves and node defaults all go
 * through XML round trips of this class. The downstream choice lives in the base field
 * m_OutputDocumentForDownStream as a boxed CorrelationMatricesOutputDocumentTypes value.
 * OutputDocumentType, OutputDocumentTypeString and OutputDocumentForDownStream are three views of
 * that one field. OutputDocumentForDownStream maps the field to an entry in a lazily built option
 * list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// <para>
    /// Basic Stats and Tables 12.1 
    /// </para>
    /// <para>
    /// version 12.1
    /// </para>
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a19a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasCorrelationMatrices : BasicStatisticsViewModelMainBase, IBasCorrelationMatrices
    {

        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications { get { return Specifications; } }

        public ModuleID ModuleType = ModuleID.Correlations;

        protected override object CreateCopyViewModel()
        {
            // Only serialized members survive this round trip, so [XmlIgnore] members such as
            // SelectVariablesCommand come back unset.
            return Serialization.DeserializeObject<BasCorrelationMatrices>(this.SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasCorrelationMatrices>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The other node's spec object is shared by reference, not cloned. A
            // non-BasCorrelationMatrices argument makes the `as` cast yield null and this line
            // throw.
            ModuleSpecification = (obj as BasCorrelationMatrices).ModuleSpecification;
        }

        public override void LoadDefaultForNode(string xml)
        {
            BasCorrelationMatrices xbase = Serialization.DeserializeObject<BasCorrelationMatrices>(xml);
            // Only the specifications are taken from the default XML; the output document choice
            // stays as it is.
            ModuleSpecification = xbase.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Private alias for Specifications, so LoadThisObject and LoadDefaultForNode read and
        /// write the same object as the public property.
        /// </summary>
        [XmlIgnore]
        private CorrelationsSpecs ModuleSpecification { get { return Specifications; } set { Specifications = value; } }


        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        /// <summary>
        /// XmlSerializer calls this by naming convention, so ModuleType is written except when the
        /// macro-recording flag is set.
        /// </summary>
        public bool ShouldSerializeModuleType()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        /// <summary>
        /// Serialized, unlike the alias above, and it is the object that BasicStatsSpecifications
        /// returns to shared code.
        /// </summary>
        public CorrelationsSpecs Specifications { get; set; }



        #region   VisibleCase  

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                // Case selection is always offered for this node.
                return true;
            }
        }
        #endregion

        #region   VisibleWeight  

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                // Case weights are always offered for this node.
                return true;
            }
        }
        #endregion

        #region   Constructors

        /// <summary>
        /// The output document type is initialized to None so that the OutputDocumentType cast and
        /// the name lookup have a valid value from the start.
        /// </summary>
        public BasCorrelationMatrices()
        {
            Specifications = new CorrelationsSpecs();
            m_OutputDocumentForDownStream = CorrelationMatricesOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// This constructor skips the None default, so the output document field keeps whatever the
        /// base class gave it.
        /// </summary>
        public BasCorrelationMatrices(CorrelationsSpecs specifications)
        {
            Specifications = specifications;
        }

        public BasCorrelationMatrices(IModel model)
            : this()
        {
            // Only this constructor wires commands; deserialized instances need WireCommands
            // called separately.
            WireCommands(model);
        }

        override public void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base commands are wired first, then the specs are wired back to this node, so
            // the specs can reach it.
            Specifications.WireCommands(this);
        }
        #endregion

        #region Downstream Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // True for either summary or matrix output, false only for None.
                return OutputDocumentType != CorrelationMatricesOutputDocumentTypes.scNone;
            }
        }


        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is built once and kept, and its order is the order shown to the user.
                // Assigning through the property setter stores it where the base getter below
                // reads it.
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Three choices: none, a summary of correlations, or the correlation matrix
                    // itself.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                        {
                            new CorrelationMatricesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = CorrelationMatricesOutputDocumentTypes.scNone },
                            new CorrelationMatricesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryCorrelations, Value = CorrelationMatricesOutputDocumentTypes.scSummaryCorrelations },
                            new CorrelationMatricesOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CorrelationMatrix, Value = CorrelationMatricesOutputDocumentTypes.scCorrelationMatrix }
                        }
                        );
                }
                return base.OutputDocumentForDownstreamView;
            }
        }



        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns null if the stored type matches no listed option.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    // If OutputDocumentType is scCorrelationMatrix, the first two entries fail the
                    // test and the third is returned. An entry of another type makes the `as` cast
                    // yield null and this line throw.
                    if ((item as CorrelationMatricesOutputDocument).Value == OutputDocumentType)
                    {
                        return item as CorrelationMatricesOutputDocument;
                    }
                }

                return null;
            }
            // Throws if given null or an item of another type.
            set
            {
                OutputDocumentType = (value as CorrelationMatricesOutputDocument).Value;
            }
        }


        /// <summary>
        /// Stored by enum name. Enum.Parse throws on an unrecognized name when loading.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Enum.GetName returns null when the field holds no defined member of this enum.
                return Enum.GetName(typeof(CorrelationMatricesOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(CorrelationMatricesOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public CorrelationMatricesOutputDocumentTypes OutputDocumentType
        {
            // Unboxing throws if the field is null or holds another type, which can happen after
            // the specifications-only constructor.
            get { return (CorrelationMatricesOutputDocumentTypes)(m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion Downstream Document
    }

    /// <summary>
    /// Pairs a display name with the enum value that the downstream selection stores.
    /// </summary>
    [ComVisible(false)]
    public class CorrelationMatricesOutputDocument : OutputItem
    {

        public CorrelationMatricesOutputDocumentTypes Value { get; set; }

    }
}
