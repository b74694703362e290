/*
 * Holds the view model for a node whose options live in an ObservedVsExpectedSpec and which can
 * pass one output document to a downstream node. The chosen document type is kept in the base
 * field m_OutputDocumentForDownStream and read in three ways: as the enum, as its name for the
 * XML, and as the matching item in the downstream view's list. Copies and saved defaults pass
 * through this object's XML, and loading takes the specifications object from the loaded one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    [ComVisible(true)]
    [Guid("c9e2a287-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObservedVsExpected : DataMiningViewModelMainBase, IObservedVsExpected
    {
        #region Constructors
        public ObservedVsExpected() : base()
        {
            this.Specifications = new ObservedVsExpectedSpec();
            // The default constructor starts with no downstream document, so
            // WillProduceOutputDocumentForDownstreamNode reads false until a type is chosen.
            m_OutputDocumentForDownStream = ObservedVsExpectedOutputDocumentTypes.scNone;
        }
        public ObservedVsExpected(ObservedVsExpectedSpec specifications)
        {
            this.Specifications = specifications;
        }
        public ObservedVsExpected(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model); // wire up macro recording commands
            Specifications.WireCommands(this);
        }

        #region Persistance Support
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<ObservedVsExpected>(this.SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<ObservedVsExpected>(this);
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares the loaded object's specifications instance rather than copying its options.
            this.Specifications = (obj as ObservedVsExpected).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            ObservedVsExpected templObj = Serialization.DeserializeObject<ObservedVsExpected>(xml);
            Specifications = templObj.Specifications;
        }
        #endregion

        #region Private Properties
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
        #endregion

        #region Implementation DataMiningViewModelMainBase:Spec members
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        public ObservedVsExpectedSpec Specifications { get; set; }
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

        #region DataMiningViewModelMainBase:member Implementation
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any type other than scNone, here scSummary, means a document is produced.
                return (OutputDocumentType == ObservedVsExpectedOutputDocumentTypes.scNone) ? false : true;
            }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built on the first read while no specification exists: the view lists the two
                // choices None and Summary, is stored through the property setter, and the base
                // getter then returns it.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView =
                        new DataMiningAnalysisDownStreamDocumentView(this,
                            new List<OutputItem>() {
                                new ObservedVsExpectedOutputDocument() { Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value=ObservedVsExpectedOutputDocumentTypes.scNone},
                                new ObservedVsExpectedOutputDocument() { Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryObservedVsExpected, Value=ObservedVsExpectedOutputDocumentTypes.scSummary }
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
                // Looks for the listed item whose Value equals the current type: with scSummary
                // stored the second item is returned, and if no item matches the result is null.
                foreach (OutputItem i in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((i as ObservedVsExpectedOutputDocument).Value == OutputDocumentType)
                        return (i as ObservedVsExpectedOutputDocument);
                }
                return null;
            }
            // The value is expected to be an ObservedVsExpectedOutputDocument; only its Value is
            // kept, as the current type.
            set { OutputDocumentType = (value as ObservedVsExpectedOutputDocument).Value; }
        }
        /// <summary>
        /// Written under the element name OutputDocumentType as the enum member's name, for example
        /// scSummary; reading parses the name back with Enum.Parse, which throws for a name the
        /// enum does not define.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(ObservedVsExpectedOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(ObservedVsExpectedOutputDocumentTypes), value);
            }
        }
        [XmlIgnore]
        public ObservedVsExpectedOutputDocumentTypes OutputDocumentType
        {
            // Casts the stored object back to the enum; the XML form goes through
            // OutputDocumentTypeString, so this property is marked XmlIgnore.
            get { return (ObservedVsExpectedOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion
    }
}
