/*
 * Defines the view model of a deployment node, which holds a RapidDeploymentResults object,
 * forwards three button commands to the model and keeps the downstream output choice. Wiring binds
 * the save-prediction, write-back file and assign commands on Results to methods that pass the
 * click to the model's IRapidDeploymentModel handlers. Validate requires output fields before the
 * dialog accepts any setting that writes or assigns results. The output type lives in a base class
 * field and is serialized by enum name. Copies and saved defaults go through XML serialization,
 * and loading takes over the loaded object's Results.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RapidDeployment
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using System.Windows;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using AlreRen.STATISTICA.NET.Include.Command;

    /// <summary>
    /// Exposed to COM under a fixed class GUID and with no generated class interface, so COM
    /// clients reach it through the interfaces it implements, such as IRapidDeployment.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0e9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RapidDeployment : DataMiningViewModelMainBase, IRapidDeployment
    {
        #region Properties

        /// <summary>
        /// Serialized with the node, unlike the XmlIgnore members, so saved and copied nodes carry
        /// their deployment settings inside it.
        /// </summary>
        public RapidDeploymentResults Results { get; set; }
        #endregion

        #region Construction/destruction

        /// <summary>
        /// New nodes default to producing a deployment summary for downstream nodes.
        /// </summary>
        public RapidDeployment() : base()
        {
            // Created before anything else so that WireCommands, run by the other constructor, has
            // a Results object to attach commands to.
            this.Results = new RapidDeploymentResults();
            OutputDocumentType = RapidDeploymentOutDocTypes.SummaryOfDeployment;
        }

        /// <summary>
        /// Runs the default setup first, then binds the button commands for the given model.
        /// </summary>
        public RapidDeployment(IModel model)
            : this()
        {
            this.WireCommands(model);
        }

        #endregion

        #region viewModel methods
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return null; }
        }

        public void SavePredictionButton(object val)
        {
            // The handlers act only when the parameters object is this node type and the model
            // implements IRapidDeploymentModel; otherwise the click does nothing.
            if (this.ParametersObject != null && this.ParametersObject is RapidDeployment && this.ModelInterface != null)
            {
                IRapidDeploymentModel model = this.ModelInterface as IRapidDeploymentModel;
                if (model != null)
                {
                    // The button's value goes as the sender, and the parameters object is wrapped
                    // in the event arguments for the model handler.
                    model._Parameters_SavePrediction(val, new ViewModelEventArgs(this.ParametersObject));
                }
            }
        }

        public void OpenDataFile2WriteBackButton(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is RapidDeployment && this.ModelInterface != null)
            {
                IRapidDeploymentModel model = this.ModelInterface as IRapidDeploymentModel;
                if (model != null)
                {
                    // Same guard as SavePredictionButton, forwarding the click to the write-back
                    // file handler.
                    model._Parameters_OpenDataFile2WriteBack(val, new ViewModelEventArgs(this.ParametersObject));
                }
            }
        }

        public void AssignButton(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is RapidDeployment && this.ModelInterface != null)
            {
                IRapidDeploymentModel model = this.ModelInterface as IRapidDeploymentModel;
                if (model != null)
                {
                    // Same guard again, forwarding to the assign handler that Validate also names
                    // when output fields are missing.
                    model._Parameters_Assign(val, new ViewModelEventArgs(this.ParametersObject));
                }
            }
        }

        /// <summary>
        /// Commands live on Results, so they must be wired again whenever Results is replaced by
        /// loading or copying.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The commands call the button methods, which look up ModelInterface when clicked, not
            // when wired.
            Results.SavePredictionCmd = new RelayCommand(SavePredictionButton);
            Results.OpenDataFile2WriteBackCmd = new RelayCommand(OpenDataFile2WriteBackButton);
            Results.AssignCmd = new RelayCommand(AssignButton);
        }


        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copy = base.ObjectCopyFor(flag);
            if (copy is RapidDeployment)
            {
                RapidDeployment copyOfMe = copy as RapidDeployment;
                // The serialization flag of the copy is passed on to its Results as well as to the
                // copy itself.
                copyOfMe.Results.SetXMLSerializationFlag(flag);
                // The copy's results point back to this instance, not to the copy.
                copyOfMe.Results.ParametersObject = this;
            }
            return copy;
        }

        public override bool Validate()
        {
            // Writing back to the input, to a named file, or assigning statistics all need output
            // fields; without them OK is refused and the assign dialog is opened instead.
            if (this.Results.WriteBackToInput ||
                !this.Results.WriteBackToInput && !string.IsNullOrEmpty(this.Results.DataInputFileNameToWriteBack) ||
                OutputDocumentType == RapidDeploymentOutDocTypes.AssignedStatisticsToSelectedVariables)
            {
                if (string.IsNullOrEmpty(this.Results.ResultsOutputFields))
                {
                    // MethodToCall names the same model handler that AssignButton invokes.
                    throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_Assign" } };
                }
            }
            return true;
        }
        #endregion

        #region ViewModelObjectBase
        /// <summary>
        /// The copy round-trips through this node's own XML, so members marked XmlIgnore are not
        /// carried over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RapidDeployment>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<RapidDeployment>(this);
        }
        #endregion

        #region Requirement to have
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other object's Results instance itself, so both nodes share it afterwards.
            this.Results = (obj as RapidDeployment).Results;
        }

        /// <summary>
        /// Only Results is taken from the stored default; this node's output type and base state
        /// stay as they were.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            RapidDeployment rd = Serialization.DeserializeObject<RapidDeployment>(xml);
            Results = rd.Results;
        }
        /// <summary>
        /// Produces the same XML as a saved node, so LoadDefaultForNode can read it back.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        /// <summary>
        /// Any choice but None produces a document, including the SummaryOfDeployment type set by
        /// the constructor.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return OutputDocumentType != RapidDeploymentOutDocTypes.None;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list of choices is built once; its order sets the order the options are
                // offered in.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
    {
                            new RapidDeploymentOutDoc(){Name = Support.Resource.ID_RD_OUTDOC_None, Value = RapidDeploymentOutDocTypes.None},
                            new RapidDeploymentOutDoc(){Name = Support.Resource.ID_RD_OUTDOC_SummaryOfDeployment, Value = RapidDeploymentOutDocTypes.SummaryOfDeployment},
                            new RapidDeploymentOutDoc(){Name = Support.Resource.ID_RD_OUTDOC_InputSpreadsheetFromDeployment, Value = RapidDeploymentOutDocTypes.InputSpreadsheetFromDeployment},
                            new RapidDeploymentOutDoc(){Name = Support.Resource.ID_RD_OUTDOC_AssignedStatistics, Value = RapidDeploymentOutDocTypes.AssignedStatisticsToSelectedVariables}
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
                // Returns null when the stored type matches none of the four listed options.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as RapidDeploymentOutDoc).Value == OutputDocumentType)
                    {
                        return (item as RapidDeploymentOutDoc);
                    }
                }
                return null;
            }
            set
            {
                // Only the chosen item's enum value is stored; its display name is rebuilt from
                // resources when the list is next built.
                OutputDocumentType = (value as RapidDeploymentOutDoc).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // Stored by enum name in the XML, so renaming an enum member breaks loading of saved
            // nodes.
            get { return Enum.GetName(typeof(RapidDeploymentOutDocTypes), base.m_OutputDocumentForDownStream); }
            // Enum.Parse is case-sensitive and throws ArgumentException on an unknown name, so
            // saved XML must hold an exact member name.
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(RapidDeploymentOutDocTypes), value); }
        }

        /// <summary>
        /// Typed view of the same base field that OutputDocumentTypeString reads and writes; both
        /// setters here store a RapidDeploymentOutDocTypes value there.
        /// </summary>
        [XmlIgnore]
        public RapidDeploymentOutDocTypes OutputDocumentType
        {
            get
            {
                return (RapidDeploymentOutDocTypes)base.m_OutputDocumentForDownStream;
            }
            set
            {
                base.m_OutputDocumentForDownStream = value;
            }
        }

        
    }

    /// <summary>
    /// Pairs a display name with an output type, so the item chosen in the downstream list maps
    /// back to OutputDocumentType.
    /// </summary>
    [ComVisible(false)]
    public class RapidDeploymentOutDoc : OutputItem
    {
        public RapidDeploymentOutDocTypes Value { get; set; }
    }
}
