using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using ST = STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// SANN Classification Analysis Specifications ViewModel 
    /// </summary>
    [Guid("c9e2a4be-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SANNClassificationSpec : SANNClassificationSpecifications, ISANNClassificationSpec
    {
        /// <summary>
        ///  SANN Classification Analysis Specifications ViewModel Constructor
        /// </summary>
        public SANNClassificationSpec()
        {
            // Fixes this node to classification, so the regression and clustering paths stay off
            // and only categorical targets can be chosen.
            this.IsClassificationTypeAnalysis = true;
            this.IsRegressionTypeAnalysis = false;
            this.IsClusteringTypeAnalysis = false;
            this.IsTimeSeriesVisible = false;
            this.IsSubSamplingVisible = true;
            // The overrides in SANNClassificationSpecifications pin these two flags anyway, so
            // these assignments cannot change them.
            this.AreContinuousTargetsEnabled = false;
            this.AreCategoricalTargetsEnabled = true;
            this.UseANSStrategy = true;
            this.UseRandomSampling = true;
            this.UseRandomSubsampling = true;
            // Each training strategy (ANS, CNN, SS) keeps its own error-function flag, so all
            // three are set to cross entropy.
            this.ANSUseCrossEntropyErrorFunction = true;
            this.CNNUseCrossEntropyErrorFunction = true;
            this.SSUseCrossEntropyErrorFunction = true;
        }
    }
    /// <summary>
    /// SANN Classification Analysis Results ViewModel 
    /// </summary>
    [Guid("c9e2a4c0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SANNClassificationResults : SANNClassificationResultsSpecifications, ISANNClassificationResults
    {
        /// <summary>
        ///  SANN Classification Analysis Results ViewModel Constructor
        /// </summary>
        public SANNClassificationResults()
        {
            this.IsTimeSeriesVisible = false;
            this.IsLiftChartsVisible = true;
            // Residual and correlation outputs are turned off for a classification result;
            // accuracy and lift charts are offered in their place.
            this.IncludeStandardResIsEnabled = false;
            this.IncludeAbsoluteResIsEnabled = false;
            this.IncludeSquareResIsEnabled = false;
            this.PredictionStatisticsIsEnabled = false;
            this.CorrelationCoefficientsIsEnabled = false;
            this.LocalSensitivityAnalysisIsEnabled = false;
            this.ConfidenceLabel = Resource.ID_SANNCONFIDENCELABEL_LEVEL;
            this.ResidualsLabel = Resource.ID_SANNRESIDUALLABEL_ACCURACY;
            this.GraphXParameter = Resource.ID_RESULT_GRAPH_TARGET;
            this.GraphXYParameter = Resource.ID_RESULT_GRAPH_OUTPUT;
            // A classification graph plots target against output only, so no third axis is named.
            this.GraphXYZParameter = null;
        }
    }
    /// <summary>
    /// SANN Classification Analysis ViewModel
    /// </summary>
    [Guid("c9e2a4c2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SANNClassification : SANNGeneralViewModelBase, ISANNClassification
    {
        /// <summary>
        ///  ViewModel specifications for quick launch.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                // Quick launch uses the same Specifications instance, so changes made there show
                // in the full view as well.
                return this.Specifications;
            }
        }
        /// <summary>
        ///  SANN Classification Analysis Specifications ViewModel  
        /// </summary>
        public SANNClassificationSpec Specifications { get; set; }

        /// <summary>
        ///  SANN Classification Analysis Results ViewModel 
        /// </summary>
        public SANNClassificationResults Results { get; set; }
        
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

        /// <summary>
        ///  SANN Classification Analysis ViewModel Constructor
        /// </summary>
        public SANNClassification()
        {
            Specifications = new SANNClassificationSpec();
            Results = new SANNClassificationResults();
            // A new node passes no document downstream until the user picks one.
            m_OutputDocumentForDownStream = SANNRegressionClassificationOutputDocumentTypes.scNone;
        }
        /// <summary>
        ///  Constructor that creates a SANN Classification Analysis ViewModel with the given specifications
        /// </summary>
        /// <param name="specifications"></param> specifications given to SANN
        public SANNClassification(SANNClassificationSpec specifications)
        {
            // This overload leaves Results unset and does not initialise the downstream choice;
            // callers must set Results before WireCommands or copying.
            Specifications = specifications;
        }
        /// <summary>
        ///  Constructor that creates a SANN Classification Analysis ViewModel from the given model. Used for Load from Datafile node.
        /// </summary>
        /// <param name="model"></param> model used to construct this ViewModel object
        public SANNClassification(IModel model) : this()
        {
            // Runs after the default constructor, so Specifications and Results exist before their
            // commands are wired.
            WireCommands(model);
        }

        /// <summary>
        /// Makes object copy.
        /// </summary>
        /// <param name="flag">Flag to check.</param>
        /// <returns>Copy of the SANNClassification object.</returns>
        internal override Object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            Object objectCopy = base.ObjectCopyFor(flag);
            if (objectCopy is SANNClassification)
            {
                SANNClassification svmObject = objectCopy as SANNClassification;
                // The copy comes from base.ObjectCopyFor; its nested parts get the same
                // serialization flag so that omitted members are skipped the same way.
                this.SetSampleSpecificationSerializationFlags(svmObject.Specifications, flag);
                if (svmObject.Results != null)
                {
                    svmObject.Results.SetXMLSerializationFlag(flag);
                }
                // ParametersObject is carried over by reference from this instance, so the copy
                // and the original share one object.
                if (this.Results != null && this.Results.ParametersObject != null)
                {
                    svmObject.Results.ParametersObject = this.Results.ParametersObject;
                }
            }

            return objectCopy;
        }

        /// <summary>
        /// Wire commands to open dialogs.
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            // The base commands are wired first, then each child gets this node as its owner.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Create copy of the SANNClassification object.
        /// </summary>
        /// <returns>Copy of SANNClassification object.</returns>
        protected override Object CreateCopyViewModel()
        {
            // The copy is a full XML round trip, so members marked XmlIgnore are not copied and
            // get their defaults.
            string xmlModel = this.SaveXML();
            return Serialization.DeserializeObject<SANNClassification>(xmlModel);
        }

        /// <summary>
        /// Save the SANNClassification object as an XML.
        /// </summary>
        /// <returns>XML string of SANNClassification.</returns>
        protected override string SaveXMLViewModel()
        {
            string xmlModel = Serialization.SerializeObject(this);
            return xmlModel;
        }

        /// <summary>
        /// Save SANNClassification as XML format.
        /// </summary>
        /// <returns>XML string of the object.</returns>
        public override string SaveDefaultForNode()
        {
            string xmlModel = this.SaveXML();
            return xmlModel;
        }

        /// <summary>
        /// Load the object.
        /// </summary>
        /// <param name="obj">Object to use for loading.</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // A failed cast gives a NullReferenceException here, so obj must be a
            // SANNClassification.
            this.Specifications = (obj as SANNClassification).Specifications;
            this.Results = (obj as SANNClassification).Results;
        }

        /// <summary>
        /// Deserialize given XML and set object constants.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only the settings are taken from the XML; the downstream document choice and the
            // wired commands of this node stay as they are.
            SANNClassification loadedObject = Serialization.DeserializeObject<SANNClassification>(xml);
            this.Specifications = loadedObject.Specifications;
            this.Results = loadedObject.Results;
        }

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // The scNone value means no document is handed to the next node.
            get { return (this.OutputDocumentType != SANNRegressionClassificationOutputDocumentTypes.scNone); }
        }
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The option list is built once from the Results in place at that moment;
                // replacing Results later does not rebuild it.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    List<OutputItem> options = SANNRegressionClassificationOutputDocument.SANNRegressionClassificationOutputDocumentTypeList(Results);
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, options);
                }
                return base.OutputDocumentForDownstreamView;
            }
        }
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                foreach (OutputItem item in this.OutputDocumentForDownstreamView.Outputs)
                {
                    // A cast to SANNRegressionClassificationOutputDocument is applied to each
                    // option, so every entry in Outputs must be of that type.
                    if (((item as SANNRegressionClassificationOutputDocument).Value == this.OutputDocumentType))
                        return item as SANNRegressionClassificationOutputDocument;
                }
                // If not found
                return null;
            }
            set
            {
                // A null value, or one of another type, throws here.
                this.OutputDocumentType = (value as SANNRegressionClassificationOutputDocument).Value;
            }
        }
        /// <summary>
        /// The enum is stored as its name in the XML, for example "scNone", so renaming an enum
        /// member breaks saved files.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(SANNRegressionClassificationOutputDocumentTypes), m_OutputDocumentForDownStream); }
            // Enum.Parse throws when the name is unknown and is case-sensitive, so a misspelled
            // element makes loading fail.
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(SANNRegressionClassificationOutputDocumentTypes), value); }
        }
        [XmlIgnore]
        public SANNRegressionClassificationOutputDocumentTypes OutputDocumentType
        {
            // The backing field holds a boxed enum, because Enum.Parse returns object, and this
            // cast unboxes it.
            get { return (SANNRegressionClassificationOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
    }
}
