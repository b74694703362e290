using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
    /// <summary>
    /// Main GUID component to canonical analysis ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a3b2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CanonicalAnalysis : DataMiningViewModelMainBase, ICanonicalAnalysis
    {
        /// <summary>
        /// Created eagerly so Specifications is never null before WireCommands or serialization
        /// touches it; a load replaces this instance rather than filling it.
        /// </summary>
        private CanonicalAnalysisSpecifications m_Specifications = new CanonicalAnalysisSpecifications();
        private CanonicalAnalysisResults m_Results = new CanonicalAnalysisResults(); 

        /// <summary>
        /// Default constructor
        /// </summary>
        public CanonicalAnalysis()
            : base()
        {
        }

        /// <summary>
        /// Alternate constructor
        /// </summary>
        /// <param name="model">model interface for wire commands for partial class library variables</param>
        public CanonicalAnalysis(IModel model)
            : this()
        {
            // Commands are wired only on this path; the default constructor leaves them unwired,
            // as XML deserialization needs it to.
            WireCommands(model);
        }

        /// <summary>
        /// Hidden property from the XML serialization
        /// Specification used for persisted settings
        /// Combining the Specifications and Results
        /// Contains ALL Simple and Full properties
        /// Based off the MachineID
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Hidden property from the XML serialization
        /// Base results used to access common properties
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Results BaseResults
        {
            get { return Results; }
        }

        /// <summary>
        /// Specifications available in GUI
        /// </summary>
        public CanonicalAnalysisSpecifications Specifications
        {
            get { return m_Specifications; }
            set { m_Specifications = value; }
        }

        /// <summary>
        /// Results available in the GUI
        /// </summary>
        public CanonicalAnalysisResults Results
        {
            get { return m_Results; }
            set { m_Results = value; }
        }

        /// <summary>
        /// Attaches commands from the Presentation layer
        /// </summary>
        /// <param name="model">
        /// Specifies the model shown on the GUI
        /// </param>
        public override void WireCommands(IModel model)
        {
            // Base wiring runs first so the model interface is set before the child objects take
            // this node as their parameters object.
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
            this.Results.WireCommands(this);
        }

        #region Hidden Specification Properties
        /// <summary>
        /// Gets from model to determine visibility case category
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets from model to determine visibility weight category
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Method used when copying value 
        /// Key to ensure the partial class libraries are carried over
        /// </summary>
        /// <param name="flag"> Bit-wise value delegated in Core dll </param>
        /// <returns> Object as the copy </returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The base builds the copy; only the Results of that copy get the serialization flag,
            // so macro-only formatting such as the quoted ResultsSelection applies to the copy and
            // not to this instance.
            object result = base.ObjectCopyFor(flag);
            if (result != null)
            {
                CanonicalAnalysis copyobj = result as CanonicalAnalysis;
                if (copyobj != null)
                {
                    if (copyobj.Results != null)
                    {
                        copyobj.Results.SetXMLSerializationFlag(flag);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reloads the GUI so all events are called as it is as if it were launched
        /// for the first time  
        /// </summary>    
        /// <returns> Returns object after reload of View Model </returns>
        protected override object CreateCopyViewModel()
        {
            // Round-tripping through XML gives a fresh instance, so nothing marked XmlIgnore is
            // carried into the copy and its commands start unwired.
            return Serialization.DeserializeObject<CanonicalAnalysis>(this.SaveXML());
        }

        /// <summary>
        /// Saves View Model to xml
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Loads View Model from object
        /// </summary>
        /// <param name="obj">Descendant of DataMiningViewModelMain</param>
        protected override void LoadThisObject(object obj)
        {
            // The loaded object's Specifications and Results are taken by reference, not copied,
            // so afterwards both view models share them.
            base.LoadThisObject(obj);
            var copy = (obj as CanonicalAnalysis);
            // A null or differently typed object leaves the current settings in place.
            if (copy != null)
            {
                this.Specifications = copy.Specifications;
                this.Results = copy.Results;
            }
        }

        /// <summary>
        /// Loads the defaults into the View Model
        /// </summary>
        /// <param name="xml"> Saved serialized settings </param>
        public override void LoadDefaultForNode(string xml)
        {
            // Any XmlIgnore member, such as the set selections, comes back at its default here.
            CanonicalAnalysis temp = Serialization.DeserializeObject<CanonicalAnalysis>(xml);
            Specifications = temp.Specifications;
            Results = temp.Results;
        }

        /// <summary>
        /// Saves the defaults for the user
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Summary: Checks to see if the current node will produce downstream documents for the next node.  If the next node happens to be a node that
        /// consumes the output this node produces, the list of output document types is populated and presented to the user
        /// </summary>
        /// <seealso cref="AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase.WillProduceOutputDocumentForDownstreamNode"/>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Zero is the scNone value in the list below, so choosing "none" means no document
                // goes downstream.
                return (OutputDocumentType == CanonicalAnalysisOutputDocumentTypes.scNone) ? false : true;
            }
        }

        /// <summary>
        /// Summary: Retrieves the dialog definition for the current node.  If the dialog definition does not exist, the dialog definition is created.
        /// </summary>
        /// <seealso cref="AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase.OutputDocumentForDownstreamView"/>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built once on first access, then cached in the base field; later reads reuse the
                // same list of outputs.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                              new List<OutputItem>() {
                                  new CanonicalAnalysisOutputDocument() { Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXNone, Value = CanonicalAnalysisOutputDocumentTypes.scNone },
                                  new CanonicalAnalysisOutputDocument() { Name = Support.Resource.ID_CANONICAL_EIGENVALUES, Value = CanonicalAnalysisOutputDocumentTypes.scEigenValues },
                                  new CanonicalAnalysisOutputDocument() { Name = Support.Resource.ID_CANONICAL_CANONICALSCORES, Value = CanonicalAnalysisOutputDocumentTypes.scCanonicalScores },
                              }
                          );
                }

                return base.OutputDocumentForDownstreamView;
            }
        }

        /// <summary>
        /// Summary: View Model based method that determines the default selection for
        /// the list presented to the user.  
        /// </summary>
        /// <see cref="AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase.OutputDocumentForDownStream"/>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                foreach (OutputItem item in this.OutputDocumentForDownstreamView.Outputs)
                {
                    // The cast assumes every output is a CanonicalAnalysisOutputDocument, which
                    // holds for the list built above.
                    if ((item as CanonicalAnalysisOutputDocument).Value == this.OutputDocumentType)
                    {
                        return item as CanonicalAnalysisOutputDocument;
                    }
                }

                // A stored type that matches no listed output leaves the default selection empty.
                return null;
            }
            set
            {
                // A null value or another OutputItem subtype throws here, because the cast yields
                // null before .Value is read.
                this.OutputDocumentType = (value as CanonicalAnalysisOutputDocument).Value;
            }
        }
        /// <summary>
        /// The enum is stored by name, so renaming an enum member breaks settings that were already
        /// saved; Enum.Parse throws on an unknown name.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(CanonicalAnalysisOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(CanonicalAnalysisOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Output document type produced for the downstream node
        /// </summary>
        [XmlIgnore]
        public CanonicalAnalysisOutputDocumentTypes OutputDocumentType
        {
            get { return (CanonicalAnalysisOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set
            {
                // Writes the shared base field that OutputDocumentTypeString also reads, so both
                // views stay in step.
                m_OutputDocumentForDownStream = value;
                OnPropertyChanged("OutputDocumentType");
            }
        }
    }
}
