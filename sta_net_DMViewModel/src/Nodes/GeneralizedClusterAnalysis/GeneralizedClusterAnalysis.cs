/*
 * Holds the settings for one generalized cluster analysis node: a specifications object, a results
 * object, and the choice of document handed to downstream nodes. Building the node with a model
 * wires the base commands and then gives this node to both child objects. Copies, saved defaults
 * and loaded defaults all go through an XML serialize and deserialize round trip. The downstream
 * choice lives in one base-class field. It is read as an enum, written either as an enum or as a
 * list item, and saved as the enum member name.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml;
using System.Collections.Generic;
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach this class only
    /// through the interfaces it implements, under the fixed GUID.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a1dd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GeneralizedClusterAnalysis : DataMiningViewModelMainBase, IGeneralizedClusterAnalysis
    {
        /// <summary>
        /// Returns the same object as Specifications, and XmlIgnore stops it from being written a
        /// second time.
        /// </summary>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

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

        // A additional parameter class that defines the specifications in the GUI
        // Define instance of the class in the Model object.
        private GeneralizedClusterAnalysisSpecifications m_Specifications = new GeneralizedClusterAnalysisSpecifications();


        public GeneralizedClusterAnalysisSpecifications Specifications
        {
            get
            {
                return m_Specifications;
            }

            set
            {
                m_Specifications = value;
                OnPropertyChanged("GeneralizedClusterAnalysisSpecifications");
            }
        }

        private GeneralizedClusterAnalysisResult m_Results = new GeneralizedClusterAnalysisResult();

        public GeneralizedClusterAnalysisResult Results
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
        /// Replaces the objects made by the field initializers, so the Specifications setter raises
        /// its notification. No commands are wired here, so an instance built this way, as
        /// XmlSerializer does, needs WireCommands before its commands work.
        /// </summary>
        public GeneralizedClusterAnalysis()
        {
            Specifications = new GeneralizedClusterAnalysisSpecifications();
            Results = new GeneralizedClusterAnalysisResult();
        }

        public GeneralizedClusterAnalysis(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base wiring runs first. Then both child objects receive this node, so their commands can
        /// call back into it. InitializeDisplay runs only when EMAlgo is set, and only after
        /// Specifications has been wired.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
            if (Specifications.EMAlgo)
            {
                Specifications.InitializeDisplay();
            }
        }

        public void SaveOnOK()
        {
            Specifications.SaveDistributions();
        }

        /// <summary>
        /// Returns true or throws, and never returns false. Classifications can be requested by the
        /// Results flag or by choosing SaveClassifications downstream; in either case a null or
        /// empty ResultsVariables throws, and the exception tells the dialog to call
        /// Parameters_SelectResultsVariables. Example: SaveClassifications with an empty
        /// ResultsVariables throws, while Members with Classifications false returns true.
        /// </summary>
        public override bool Validate()
        {
            if (Results.Classifications || this.OutputDocumentType == GCAOutDocTypes.SaveClassifications)
            {
                if (string.IsNullOrEmpty(Results.ResultsVariables))
                {
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() { MethodToCall = "Parameters_SelectResultsVariables" }
                    };
                }
            }
            return true;
        }
        protected override object CreateCopyViewModel()
        {
            // Makes a deep copy by XML round trip, so members marked XmlIgnore, such as wired
            // commands, are not carried over.
            return Serialization.DeserializeObject<GeneralizedClusterAnalysis>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GeneralizedClusterAnalysis>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a GeneralizedClusterAnalysis; otherwise the as-cast gives null and
            // reading Specifications throws NullReferenceException.
            this.Specifications = (obj as GeneralizedClusterAnalysis).Specifications;
            this.Results = (obj as GeneralizedClusterAnalysis).Results;
        }

        /// <summary>
        /// Takes only Specifications and Results from the XML; the downstream choice and base-class
        /// state stored in it stay as they are on this node.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            GeneralizedClusterAnalysis g = Serialization.DeserializeObject<GeneralizedClusterAnalysis>(xml);
            this.Specifications = g.Specifications;
            this.Results = g.Results;
        }

        /// <summary>
        /// Writes the whole node, but LoadDefaultForNode reads back only the two child objects.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        #region downstream stuff

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return OutputDocumentType != GCAOutDocTypes.None;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list is built once, on the first read while the base specification is still
                // null, and stored through the base setter. Later reads return the stored view.
                // Its order is None, ClassificationProbabilities, Members, SaveClassifications.
                if (m_DownstreamDocumentSpecification == null)
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                        new List<OutputItem>(){
                            new GCAOutDoc(){Name= Resource.ID_PLSPCA_OUTDOC_None, Value=GCAOutDocTypes.None},
                            new GCAOutDoc(){Name= Resource.ID_GCA_OUTDOC_CLASSIFICATIONPROBABILITIES, Value=GCAOutDocTypes.ClassificationProbabilities},
                            new GCAOutDoc(){Name= Resource.ID_GCA_OUTDOC_MEMBERS, Value=GCAOutDocTypes.Members},
                            new GCAOutDoc(){Name= Resource.ID_GCA_OUTDOC_SAVECLASSIFICATIONS, Value=GCAOutDocTypes.SaveClassifications}
                        }
                        );
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Searches in order for the item whose Value matches the current type and returns
                // null if none matches. Each item must be a GCAOutDoc, as every item built above
                // is, or the as-cast gives null and the comparison throws.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as GCAOutDoc).Value == this.OutputDocumentType)
                        return item as GCAOutDoc;
                }
                return null;
            }
            set
            {
                // value must be a non-null GCAOutDoc; only its Value is kept, not the item itself.
                this.OutputDocumentType = (value as GCAOutDoc).Value;
            }
        }
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(GCAOutDocTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Only defined member names are accepted, matched with case. Input such as
                // "Members" is stored, while "members" or "2" is ignored and the earlier choice
                // stays.
                if (Enum.IsDefined(typeof(GCAOutDocTypes), value))
                {
                    m_OutputDocumentForDownStream = Enum.Parse(typeof(GCAOutDocTypes), value);
                }
            }
        }

        [XmlIgnore]
        public GCAOutDocTypes OutputDocumentType
        {
            // The getter unboxes the shared base field, so that field must hold a boxed
            // GCAOutDocTypes, which each setter here stores.
            get { return (GCAOutDocTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }


        #endregion

    }
}
