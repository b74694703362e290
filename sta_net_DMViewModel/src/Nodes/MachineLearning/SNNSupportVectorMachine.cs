/*
 * View model for the support vector machine node. It owns one specifications object and one
 * results object and wires both to itself, so they reach the model through this node. Copies,
 * saved node XML and node defaults all go through XML serialization of the whole object, and the
 * output-document choice is stored as an enum name. The downstream output list is built lazily
 * with two choices, none and predicted values, and the selected item is found by matching against
 * the stored type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [ClassInterface(ClassInterfaceType.None), Guid("C9E2A183-3D45-11d4-9FF4-00C04FA0D540")]
	[System.Runtime.InteropServices.ComVisible(true)]
    public class SNNSupportVectorMachine : DataMiningViewModelMainBase, ISNNSupportVectorMachine
    {

        private SNNSupportVectorMachineSpecs m_Specs = new SNNSupportVectorMachineSpecs() ;
        private SNNSupportVectorMachineResults m_Results = new SNNSupportVectorMachineResults() ;

        /// <summary>
        /// The default constructor switches on outputs and predictions in the results object
        /// created by the field initializer.
        /// </summary>
        public SNNSupportVectorMachine()
        {
            Results.IncludeOutputs = true;
            Results.IncludePredictions = true;
        }

        [XmlIgnoreAttribute()]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return Specs;
            }
        }

        #region Properties

        public SNNSupportVectorMachineSpecs Specs
        {
            get { return m_Specs; }
            set { m_Specs = value; }
        }
        public SNNSupportVectorMachineResults Results
        {
            get { return m_Results; }
            set { m_Results = value; }
        }

        #endregion

        /// <summary>
        /// Chains to the default constructor so those defaults are set before wiring.
        /// </summary>
        public SNNSupportVectorMachine(IModel model): this()
        {
            WireCommands(model);
        }


        public override void WireCommands(IModel model)
        {
            // Base wiring runs first. Specs and Results then receive this node as their main
            // parameters object.
            base.WireCommands(model);

			Specs.WireCommands(this);
			Results.WireCommands(this);
        }

        #region Implementation of IVariablesModel

        [XmlIgnoreAttribute()]
        public override bool VisibleCase
        {
            get { return true; }
        }

        [XmlIgnoreAttribute()]
        public override bool VisibleWeight
        {
            get { return true; }
        }

        #endregion

        #region ICopyFor Members

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // Passes the flag to the copy's Results, not to this node's own Results.
            object obj = base.ObjectCopyFor(flag);
            if (obj != null && obj is SNNSupportVectorMachine)
            {
                ((SNNSupportVectorMachine)obj).Results.SetXMLSerializationFlag(flag);
            }
            return obj;
        }

        #endregion

        #region Implementation of IDocumentForDownstreamView

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get { return this.OutputDocumentType != DataMiningOutputDocumentTypes.scNone; }
        }

        [XmlIgnoreAttribute()]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The view is created on the first read and assigned through the property setter;
                // the base getter then supplies it.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this,
                     new List<OutputItem>()
						{
								new DataMiningOutputItem() { Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone }
							,	new DataMiningOutputItem() { Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues }
						}
                    );
                }

                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnoreAttribute()]
        public override OutputItem OutputDocumentForDownStream
        {
            get 
            {
                // Returns the list entry whose Value equals the stored type, or null when none
                // matches.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {

                    if ((item as DataMiningOutputItem).Value == this.OutputDocumentType)
                    {
                        return item as DataMiningOutputItem;
                    }
                }

                return null;
            }

            set
            {
                // Only the enum value of the chosen item is stored.
                this.OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // Serialized under the element name OutputDocumentType as the enum member name.
            // Enum.Parse throws on a name that is not a member.
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = (DataMiningOutputDocumentTypes)Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (DataMiningOutputDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
        #region Overridden virtual methods in DataMiningViewModelMainBase

        protected override Object CreateCopyViewModel()
        {
            // A copy is a full XML round trip: this node is saved, then a new instance is
            // deserialized from that XML.
            return (SNNSupportVectorMachine)Serialization.DeserializeObject<SNNSupportVectorMachine>(this.SaveXML());
        }

        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<SNNSupportVectorMachine>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            // After the base load, the other node's Specs and Results are taken by reference, so
            // both nodes share those instances.
            base.LoadThisObject(obj);
            this.Specs = (obj as SNNSupportVectorMachine).Specs;
            this.Results = (obj as SNNSupportVectorMachine).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only Specs and Results come from the default XML; the rest of the node's state is
            // left unchanged.
            SNNSupportVectorMachine nodeDefault = Serialization.DeserializeObject<SNNSupportVectorMachine>(xml);
            this.Specs = nodeDefault.Specs;
            this.Results = nodeDefault.Results;
        }

        public override string SaveDefaultForNode()
        {
            // The whole node's XML is saved, although LoadDefaultForNode reads back only Specs and
            // Results.
            return this.SaveXML();
        }
        #endregion
    }

}
