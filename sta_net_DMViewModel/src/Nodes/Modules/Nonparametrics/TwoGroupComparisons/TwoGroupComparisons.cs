#region Using directives

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons
{
    [ClassInterface(ClassInterfaceType.None), Guid("c9e2a28d-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true)]

    public class TwoGroupComparisons : DataMiningViewModelMainBase, ITwoGroupComparisons
    {
        /// <summary>
        /// Create the Copy of View Model
        /// </summary>
        /// <returns>Copy of current Viewmodel</returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is a deep copy made by an XML round trip, so only members that get
            // serialized carry over into it.
            return Serialization.DeserializeObject<TwoGroupComparisons>(SaveXML());
        }

        /// <summary>
        /// Gets or sets the quick specifications.
        /// </summary>
        /// <value>The quick specifications.</value>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Returns visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
                
        /// <summary>
        /// Returns visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }

        #region XMLSerialization
        /// <summary>
        /// Saves the XML view model.
        /// </summary>
        /// <returns>XML</returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<TwoGroupComparisons>(this);
        }
        #endregion

        #region Load Object        
        /// <summary>
        /// Loads the this object.
        /// </summary>
        /// <param name="obj">The object.</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Only the specifications are taken over; everything else is left to the base class.
            TwoGroupComparisonsSpec = (obj as TwoGroupComparisons).TwoGroupComparisonsSpec;
        }
        #endregion

        #region Defaults for Node
        /// <summary>
        /// Loads the default for node.
        /// </summary>
        /// <param name="xml">The XML.</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Applying node defaults replaces only the specifications and leaves the
            // output-document choice unchanged.
            TwoGroupComparisons defaultSettings = Serialization.DeserializeObject<TwoGroupComparisons>(xml);
            TwoGroupComparisonsSpec = defaultSettings.TwoGroupComparisonsSpec;
        }

        /// <summary>
        /// Saves the default for node.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion

        #region Specifications Property

        /// <summary>
        /// Gets or sets the specifications.
        /// </summary>
        /// <value>The specifications.</value>
        [XmlIgnore]
        TwoGroupComparisonsSpec TwoGroupComparisonsSpec
        {
            // A private alias for Specifications; it is ignored by XML, so the settings are
            // written only once, under Specifications.
            get { return Specifications; }
            set { Specifications = value; }
        }

        /// <summary>
        /// Gets or sets the specifications.
        /// </summary>
        /// <value>The specifications.</value>
        public TwoGroupComparisonsSpec Specifications { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// TwoGroupComparisons Constructor.
        /// </summary>
        public TwoGroupComparisons()
        {
            Specifications = new TwoGroupComparisonsSpec();
            // A new node passes nothing downstream until a test result is chosen.
            m_OutputDocumentForDownStream = TwoGroupComparisonsOutputDocumentTypes.scNone;

        }

        /// <summary>
        /// TwoGroupComparisons Constructor.
        /// </summary>
        /// <param name="specifications">
        /// Specifications object created with parameters.
        /// </param>
        public TwoGroupComparisons(TwoGroupComparisonsSpec specifications)
        {
            // This constructor neither resets the output-document choice nor wires the commands;
            // the caller must call WireCommands before the commands are used.
            Specifications = specifications;
        }

        /// <summary>
        /// TwoGroupComparisons  Constructor.
        /// </summary>
        public TwoGroupComparisons(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        #region IModelValidator Members

        /// <summary>
        /// Wires the commands.
        /// </summary>
        /// <param name="model">The model.</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The spec's commands get this view model as their parameters object.
            Specifications.WireCommands(this);
        }
        #endregion

        #region IModelProducer
        /// <summary>
        /// Gets a value indicating whether this instance will produce output document for downstream node.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has output document type; otherwise, <c>false</c>.
        /// </value>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get { return OutputDocumentType != TwoGroupComparisonsOutputDocumentTypes.scNone; }
        }

        /// <summary> Gets the output document  specification.
        /// </summary>
        /// <value>The output document specification.</value>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // The option list is built once and cached; its order is the order in which
                    // the options are shown.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                    {
                        new TwoGroupComparisonsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = TwoGroupComparisonsOutputDocumentTypes.scNone },
                        new TwoGroupComparisonsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_WaldWolfowitz, Value = TwoGroupComparisonsOutputDocumentTypes.scWaldWolfowitz },
                        new TwoGroupComparisonsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_KolmogorovSmirnov, Value = TwoGroupComparisonsOutputDocumentTypes.scKolmogorovSmirnov },
						new TwoGroupComparisonsOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_MannWhitney, Value = TwoGroupComparisonsOutputDocumentTypes.scMannWhitney }

                    });
                }
                // The base getter returns the list cached by the setter call above.
                return base.OutputDocumentForDownstreamView;
            }
        }

        /// <summary> Gets or sets the  value.
        /// </summary>
        /// <value>The  value.</value>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    // Every item is assumed to be a TwoGroupComparisonsOutputDocument. If the
                    // stored type matches no item, null is returned.
                    if ((item as TwoGroupComparisonsOutputDocument).Value == OutputDocumentType)
                        return item as TwoGroupComparisonsOutputDocument;
                }
                return null;
            }
            set
            {
                // Only the enum value is kept, and the shared item is looked up again when this
                // property is read.
                OutputDocumentType = (value as TwoGroupComparisonsOutputDocument).Value;
            }
        }

        /// <summary>
        /// Gets or sets the output document type string.
        /// </summary>
        /// <value>The output document type string.</value>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // The enum name, such as "scMannWhitney", is what gets written to the XML. Enum.Parse
            // throws on an unknown name when a file is loaded.
            get { return Enum.GetName(typeof(TwoGroupComparisonsOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = (TwoGroupComparisonsOutputDocumentTypes)Enum.Parse(typeof(TwoGroupComparisonsOutputDocumentTypes), value); }

        }

        /// <summary>
        /// Gets or sets the  type.
        /// </summary>
        /// <value>The output type.</value>
        [XmlIgnore]
        public TwoGroupComparisonsOutputDocumentTypes OutputDocumentType
        {
            get { return (TwoGroupComparisonsOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion

              
    }
}
