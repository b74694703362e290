/*
 * View model for a nonfactorial breakdown node. It holds a BreakdownNonfactorialtablesSpecs
 * instance, wires that instance's commands against a model and saves itself as XML through
 * Serialization. Copies and stored defaults are made by reading that XML back, and reloads take
 * over another instance's specifications. The downstream output choice lives in the inherited
 * m_OutputDocumentForDownStream field. That field is written to XML as an enum name through
 * OutputDocumentTypeString and matched against a lazily built two-item list of
 * BreakdownNonfactorialOutputDocument entries. WireCommands needs Specifications to be non-null,
 * which the parameterless constructor ensures before the IModel constructor calls it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using System.Reflection;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a1a4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BasUniqueCombinationBreakdown : BasicStatisticsViewModelMainBase, IBasUniqueCombinationBreakdown
    {

        /// <summary>
        /// Exposes the same specifications object through the base type; XmlIgnore keeps it from
        /// being written a second time next to Specifications.
        /// </summary>
        [XmlIgnore]
        public override BasSpecifications BasicStatsSpecifications { get { return Specifications; } }

        public BasUniqueCombinationBreakdown()
        {
            // Starts with fresh specifications and no downstream document, so
            // WillProduceOutputDocumentForDownstreamNode is false until another choice is made.
            Specifications = new BreakdownNonfactorialtablesSpecs();
            m_OutputDocumentForDownStream = BreakdownNonfactorialOutputDocumentTypes.scNone;
        }

        public BasUniqueCombinationBreakdown(BreakdownNonfactorialtablesSpecs specifications)
        {
            // Uses the given specifications instance as is; the downstream document field is not
            // set by this constructor.
            Specifications = specifications;
        }

        public BasUniqueCombinationBreakdown(IModel model) : this()
        {
            // The chained parameterless constructor has already created Specifications, which
            // WireCommands passes this view model to.
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Specifications.WireCommands receives this view model, so Specifications must not be
            // null at this point.
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // Copies by round-tripping through XML, so members marked XmlIgnore, such as the
            // commands, are not carried into the copy.
            return Serialization.DeserializeObject<BasUniqueCombinationBreakdown>(SaveXML());
        }



        protected override string SaveXMLViewModel()
        {

            return Serialization.SerializeObject<BasUniqueCombinationBreakdown>(this);
        }


        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes over the other instance's specifications object by reference after the base
            // class has loaded its own state.
            this.ModuleSpecification = (obj as BasUniqueCombinationBreakdown).ModuleSpecification;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications are taken from the stored defaults; the output document
            // choice and the rest of the XML are discarded.
            BasUniqueCombinationBreakdown l_obj = Serialization.DeserializeObject<BasUniqueCombinationBreakdown>(xml);
            ModuleSpecification = l_obj.ModuleSpecification;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Private alias for Specifications used by the load methods; XmlIgnore keeps it out of the
        /// XML.
        /// </summary>
        [XmlIgnore]
        private BreakdownNonfactorialtablesSpecs ModuleSpecification
        {
            get
            {
                return this.Specifications;
            }
            set
            {
                this.Specifications = value;
            }
        }
        

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        /// <summary>
        /// XmlSerializer finds this method by naming convention: ModuleType is left out of the XML
        /// while the macro recording flag is set and written otherwise.
        /// </summary>
        public bool ShouldSerializeModuleType()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Analysis specifications
        /// </summary>
        public BreakdownNonfactorialtablesSpecs Specifications { get; set; }

        /// <summary>
        /// Case and weight selections are always shown for this node.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// Module ID used in graph server
        /// </summary>
        public ModuleID
       ModuleType = ModuleID.Breakdown_Non_factorial;

        #region IDownstreamNodeViewModel Members

        /// <summary>
        /// Returns true when an output document other than none is selected
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // Example: scBreakdownDescriptives gives true, scNone gives false.
            get { return (OutputDocumentType != BreakdownNonfactorialOutputDocumentTypes.scNone); }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The two-item list is built only while m_DownstreamDocumentSpecification is null
                // and is handed to the base property setter; later reads take the base getter's
                // result.
                if (m_DownstreamDocumentSpecification == null)
                {

                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                    {
                        new BreakdownNonfactorialOutputDocument()
                        {
                            Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                            Value = BreakdownNonfactorialOutputDocumentTypes.scNone

                        },
                        new BreakdownNonfactorialOutputDocument()
                        {
                            Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_BreakdownDescriptives,
                            Value = BreakdownNonfactorialOutputDocumentTypes.scBreakdownDescriptives
                        }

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
                // Linear scan for the entry whose Value equals the current choice; returns null
                // when no entry matches.
                foreach (OutputItem v_ucb_Value in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((v_ucb_Value as BreakdownNonfactorialOutputDocument).Value == OutputDocumentType)
                    {
                        return v_ucb_Value as BreakdownNonfactorialOutputDocument;
                    }
                }

                return null;

            }
            set
            {
                // Stores only the enum value of the chosen item, not the item object.
                OutputDocumentType = (value as BreakdownNonfactorialOutputDocument).Value;
            }

        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Writes the enum name, for example scBreakdownDescriptives, under the XML element
                // OutputDocumentType.
                return Enum.GetName(typeof(BreakdownNonfactorialOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse with this overload is case-sensitive and throws ArgumentException for
                // a name that is not a member of BreakdownNonfactorialOutputDocumentTypes.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(BreakdownNonfactorialOutputDocumentTypes), value);
            }
        }

        
        [XmlIgnore]
        public BreakdownNonfactorialOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // The stored field is cast back to the enum on every read; the setter stores the
                // enum value directly.
                return (BreakdownNonfactorialOutputDocumentTypes)m_OutputDocumentForDownStream;
            }

            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
    }
}
