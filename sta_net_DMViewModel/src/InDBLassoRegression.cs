/*
 * Serves as the view model for an in-database lasso regression node, owning a specifications
 * object and a results object. WireCommands hands this object to both children, so it must run
 * after they exist; the model-taking constructor calls it only after the parameterless one has
 * created them. Copies and node defaults go through XML round trips. The user's pick among three
 * downstream documents is kept as a boxed enum in the base field m_OutputDocumentForDownStream,
 * with null counting as scNone.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using System.Windows;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

using AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [
    ComVisible(true),
    Guid("c9e2a3a5-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class InDBLassoRegression : DataMiningViewModelMainBase, IInDBLassoRegression
    {
        #region Variables
        private InDBLassoRegressionSpecs m_Specifications = new InDBLassoRegressionSpecs();
        private InDBLassoRegressionResults m_Results = new InDBLassoRegressionResults();
        #endregion
        #region Properties
        /// <summary>
        /// Hands the lasso specifications to the base class under its base-typed name.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        { get { return Specifications; } }
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
        /// <summary>
        /// The setter raises PropertyChanged so bound views follow a replaced specifications
        /// object. The Results setter below does not raise it.
        /// </summary>
        public InDBLassoRegressionSpecs Specifications
        {
            get { return m_Specifications; }
            set
            {
                m_Specifications = value;
                OnPropertyChanged("Specifications");
            }
        }
        public InDBLassoRegressionResults Results
        {
            get { return m_Results; }
            set { m_Results = value; }
        }
        #endregion

        #region Constructors
        public InDBLassoRegression()
        {
            // Going through the setter also raises PropertyChanged for Specifications.
            Specifications = new InDBLassoRegressionSpecs();
            Results = new InDBLassoRegressionResults();
        }
        public InDBLassoRegression(IModel model) : this()
        { WireCommands(model); }
        #endregion

        #region DM_NMVVM_Overrides

        public override void WireCommands(IModel model)
        {
            // Base wiring comes first, then both children receive this object as their parameters
            // object.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // Deep copy via an XML round trip. XmlIgnore members are dropped, and the copy's
            // commands are left unwired.
            return Serialization.DeserializeObject<InDBLassoRegression>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<InDBLassoRegression>(this);         
        }

        protected override void LoadThisObject(object obj)
        {
            // obj must be an InDBLassoRegression, otherwise the as-cast yields null and this line
            // throws. Both child objects end up shared with obj, not copied.
            base.LoadThisObject(obj);
            Specifications = (obj as InDBLassoRegression).Specifications;
            Results = (obj as InDBLassoRegression).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Saved defaults replace the specifications and results but not the downstream choice.
            // The loaded children are not wired here.
            InDBLassoRegression ic = Serialization.DeserializeObject<InDBLassoRegression>(xml);
            Specifications = ic.Specifications;
            Results = ic.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Keeps ModuleType out of the XML while a macro is being recorded.
        /// </summary>
        public bool ShouldSerializeModuleType()
        { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public override bool WillProduceOutputDocumentForDownstreamNode
        { get { return OutputDocumentType == InDBLassoRegressionOutputDocumentTypes.scNone ? false : true; } }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    // Built once, on first read while the backing field is null. It offers scNone,
                    // scSummaryResults and scBundledInputDescriptor in that order, and the base
                    // getter returns it.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
                                                                                    this, new List<OutputItem>{new InDBLassoRegressionOutputDocument() {
                                                                                                Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                                                                                                Value = InDBLassoRegressionOutputDocumentTypes.scNone 
                                                                                            }, new InDBLassoRegressionOutputDocument() {
                                                                                                Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryRegressionResults, 
                                                                                                Value = InDBLassoRegressionOutputDocumentTypes.scSummaryResults 
                                                                                            },new InDBLassoRegressionOutputDocument() { 
                                                                                                Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_LassoSaveBundle, 
                                                                                                Value = InDBLassoRegressionOutputDocumentTypes.scBundledInputDescriptor 
                                                                                            }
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
                // Returns the entry whose Value equals OutputDocumentType, or null when none
                // matches.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as InDBLassoRegressionOutputDocument).Value == OutputDocumentType)
                        return item as InDBLassoRegressionOutputDocument;
                }
                return null;
            }
            set
            { OutputDocumentType = (value as InDBLassoRegressionOutputDocument).Value; }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // The OutputDocumentType element holds the member name, e.g. scSummaryResults.
            // Enum.Parse throws ArgumentException for a name outside
            // InDBLassoRegressionOutputDocumentTypes.
            get { return Enum.GetName(typeof(InDBLassoRegressionOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(InDBLassoRegressionOutputDocumentTypes), value); }
        }

        [XmlIgnore]
        public InDBLassoRegressionOutputDocumentTypes OutputDocumentType
        {
            // A null field reads as scNone, so callers always get a defined choice.
            get { return (m_OutputDocumentForDownStream == null) ? InDBLassoRegressionOutputDocumentTypes.scNone : (InDBLassoRegressionOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion DM_NMVVM_Overrides

    }
}
