/*
 * Defines the view model for a nonlinear estimation node. It holds one specifications object and
 * one results object and exposes them to the shared data-mining base class. The specifications are
 * returned as QuickSpecifications, and the results object reads them back through the owner's
 * QuickSpecifications, so both children are handed this node after the base class is wired.
 * Persistence is XML based. SaveXMLViewModel serializes the whole node, CreateCopyViewModel copies
 * by deserializing that XML, and LoadThisObject and LoadDefaultForNode adopt the Specs and Results
 * of a deserialized instance. The downstream output choice is stored as an enum value and written
 * as its name under the OutputDocumentType element.
 */
namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.STATISTICA.NET.Include.Command;

    /// <summary>
    /// Provides public interface to class <see cref="NonLinearEstimation"/>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("c9e2a2f5-3d45-11d4-9ff4-00c04fa0d540"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class NonLinearEstimation : DataMiningViewModelMainBase, INonLinearEstimation
    {
        /// <summary>
        /// Both children are created with the field, so the parameterless constructor used by XML
        /// deserialization leaves Specs and Results non-null even before any model is wired.
        /// </summary>
        private NonLinearEstimationSpecs m_Specs = new NonLinearEstimationSpecs();
        private NonLinearEstimationResults m_Results = new NonLinearEstimationResults();

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        public NonLinearEstimation()
            : base()
        {
        }

        /// <summary>
        /// Overrides base class
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                // Results.Specs resolves its specifications through this property, so replacing
                // Specs also changes what the results' ShouldSerialize rules see.
                return Specs;
            }
        }

        /// <summary>
        /// Member variables
        /// </summary>
        public NonLinearEstimationSpecs Specs
        {
            get
            {
                return m_Specs;
            }

            set
            {
                m_Specs = value;
            }
        }
        /// <summary>
        /// Member Variables
        /// </summary>
        public NonLinearEstimationResults Results
        {
            get
            {
                return m_Results;
            } 

            set
            {
                m_Results = value;
            }
        }

        /// <summary>
        /// Overriding base class
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Overriding base class
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model"></param>
        public NonLinearEstimation(IModel model)
            : this()
        {
            // Chaining to this() first makes sure m_Specs and m_Results exist before WireCommands
            // hands this node to them.
            WireCommands(model);
        }

        /// <summary>
        /// Overriding base class
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            // The base class is wired first; then each child receives this node, which Results
            // later treats as its owner when it reads Specs and forwards its commands to the
            // model.
            base.WireCommands(model);


            Specs.WireCommands(this);
            Results.WireCommands(this);
           
        }

        /// <summary>
        /// Overriding base class
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The base builds the copy, and the flag is then pushed into the copy's Results. Its
            // IsFlagSet checks decide whether MatrixVars and VarsForBoxWhiskerPlot are written and
            // whether variable lists are returned in quotes.
            object obj = base.ObjectCopyFor(flag);
            if ((obj != null) && (obj is NonLinearEstimation))
            {
                (obj as NonLinearEstimation).Results.SetXMLSerializationFlag(flag);
            }
            return obj;
        }


        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any selection other than scNone, for example scPredictedValues, makes this node
                // report that it produces a document for the next node.
                return OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The view is built on the first read with exactly two choices, None and
                // PredictedValues; the result is then always read back through the base getter.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>() {
                            new DataMiningOutputItem() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone},
                            new DataMiningOutputItem() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues}
                        });
                   
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // This is a linear search for the item whose Value equals the stored type. With
                // scPredictedValues stored, the second item is returned; if no item matches, the
                // getter returns null.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                    {
                        return item as DataMiningOutputItem;
                    }
                }

                return null;
            }
            set
            {
                // Only the enum Value of the chosen item is kept; the getter finds the matching
                // item again from the view's Outputs.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [System.Xml.Serialization.XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // The value is written to XML as the enum member's name, for example scNone, under
                // the element OutputDocumentType.
                return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws ArgumentException for a name that is not a member of
                // DataMiningOutputDocumentTypes, so an unknown name in the XML makes loading
                // throw.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // The backing field holds the boxed enum, so this cast is how typed code reads the
                // same value that the string property serializes.
                return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        /// <summary>
        /// Method provides a copy from this node's view model class
        /// </summary>
        /// <returns></returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is made by a full XML round trip, so members marked XmlIgnore or suppressed
            // by a ShouldSerialize method are not carried into it.
            return Serialization.DeserializeObject<NonLinearEstimation>(SaveXML());
        }

        /// <summary>
        /// Method to serialize from this node's view model class
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<NonLinearEstimation>(this);
        }

        /// <summary>
        /// File <see cref="DataMiningViewModelBase"/> for more details
        /// </summary>
        /// <param name="obj"></param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a NonLinearEstimation. Specs and Results are taken by reference, so the
            // loaded object and this node share the same children afterwards.
            Specs = (obj as NonLinearEstimation).Specs;
            Results = (obj as NonLinearEstimation).Results;
        }

        /// <summary>
        /// Loads default view model for this node
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            NonLinearEstimation nonlinearestimation = Serialization.DeserializeObject<NonLinearEstimation>(xml);
            // Unlike LoadThisObject, this skips the base class, so only Specs and Results are
            // taken from the XML and this node's output document choice stays unchanged.
            Specs = nonlinearestimation.Specs;
            Results = nonlinearestimation.Results;
        }

        /// <summary>
        /// Saves default view model to string for this node
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            // Node defaults use the same XML as a normal save, so LoadDefaultForNode can read the
            // output of this method.
            return SaveXML();
        }
    }
}
