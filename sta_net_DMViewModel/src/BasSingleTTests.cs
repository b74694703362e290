/*
 * Holds the view-model for a single-sample t-test node. Its settings live in a
 * SingleSampleTTestSpecs object that is XML-serialized with the node. Copies, saved defaults and
 * reloads all pass through that XML. Construction with a model builds default specifications and
 * then wires commands on the base and on the specifications, in that order. The downstream output
 * choice is kept in the base field m_OutputDocumentForDownStream. It is read as
 * TTestOutputDocumentTypes, written to XML by name, and matched against a list of two output items
 * that is built on first use.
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
    [Guid("c9e2a1a2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BasSingleTTests : BasicStatisticsViewModelMainBase, IBasSingleTTests
    {

        /// <summary>
        /// Gives base-class code typed as BasSpecifications the same Specifications instance;
        /// XmlIgnore keeps it from being written a second time.
        /// </summary>
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications { get { return Specifications; } }

        public ModuleID ModuleType = ModuleID.T_Test_Single;

        protected override object CreateCopyViewModel()
        {
            // Copies by serializing this node with SaveXML and deserializing the result into a new
            // instance, so only state that reaches the XML survives the copy.
            return Serialization.DeserializeObject<BasSingleTTests>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BasSingleTTests>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            // Base state is loaded first. obj must be a BasSingleTTests, and its specification
            // object is then shared by reference rather than duplicated.
            base.LoadThisObject(obj);
            ModuleSpecification = (obj as BasSingleTTests).ModuleSpecification;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the specification is taken from the default XML; the rest of this node's state
            // is left as it is.
            BasSingleTTests xbase = Serialization.DeserializeObject<BasSingleTTests>(xml);
            ModuleSpecification = xbase.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// A private alias of Specifications, used by the load and default methods.
        /// </summary>
        [XmlIgnore]
        private SingleSampleTTestSpecs ModuleSpecification { get { return Specifications; } set { Specifications = value; } }


        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize pattern: ModuleType is written except when the
        /// xmlrecordMacro flag is set.
        /// </summary>
        public bool ShouldSerializeModuleType()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        public SingleSampleTTestSpecs Specifications { get; set; }

        #region   VisibleCase  

        /// <summary>
        /// Always true, as VisibleWeight below is, so this node always reports case and weight
        /// selection as visible.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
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
                return true;
            }
        }
        #endregion

        #region   Constructors

        public BasSingleTTests()
        {
            Specifications = new SingleSampleTTestSpecs();
        }

        /// <summary>
        /// Takes the given specifications as they are and wires no commands, unlike the IModel
        /// constructor.
        /// </summary>
        public BasSingleTTests(SingleSampleTTestSpecs specifications)
        {
            Specifications = specifications;
        }

        public BasSingleTTests(IModel model)
            : this()
        {
            WireCommands(model);
        }

        override public void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Runs after the base wiring and needs a non-null Specifications; the parameterless
            // constructor supplies one.
            Specifications.WireCommands(this);
        }
        #endregion

        #region Downstream Document

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // False only when the None output is chosen.
                return OutputDocumentType != TTestOutputDocumentTypes.scNone;
            }
        }


        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Builds the choice list on first read with two entries, None and the t-test
                // summary. It assigns the list through the inherited setter, then returns the base
                // getter's value.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                        {
                            new TTestOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TTestOutputDocumentTypes.scNone },
                            new TTestOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_TTestSummary, Value = TTestOutputDocumentTypes.scSummaryTTests }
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
                // Linear search for the entry whose Value equals OutputDocumentType. Each entry
                // must be a TTestOutputDocument, and the getter returns null when none matches.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as TTestOutputDocument).Value == OutputDocumentType)
                    {
                        return item as TTestOutputDocument;
                    }
                }

                return null;
            }
            set
            {
                // value must be a TTestOutputDocument; only its enum Value is kept.
                OutputDocumentType = (value as TTestOutputDocument).Value;
            }
        }


        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Writes the enum member's name, for example scSummaryTTests, as the
                // OutputDocumentType XML element.
                return Enum.GetName(typeof(TTestOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws on a name that is not a TTestOutputDocumentTypes member.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(TTestOutputDocumentTypes), value);
            }
        }

        [XmlIgnore]
        public TTestOutputDocumentTypes OutputDocumentType
        {
            // Casts the same base field that OutputDocumentTypeString reads and writes, so both
            // views always agree.
            get { return (TTestOutputDocumentTypes)(m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = value; }
        }

        #endregion
    }

    [ComVisible(false)]
    public class TTestOutputDocument : OutputItem
    {
        /// <summary>
        /// The output choice this list entry stands for; it is compared with OutputDocumentType.
        /// </summary>
        public TTestOutputDocumentTypes Value { get; set; }
    }
}
