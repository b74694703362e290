/*
 * Is the COM-visible view model for a weight-of-evidence node. It owns a specifications object,
 * which carries the project XML and file name, and a deployment results object. It copies and
 * stores itself by XML round trips through the Serialization helper. The edit, deploy and view
 * buttons each set WoEOpenMode before delegating to the base edit handler, so the mode is already
 * in place when that handler runs. The downstream output choice is a list of two WoEOutputDocument
 * items, created on first read, and the item returned is the one whose Value equals
 * OutputDocumentType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [Guid("c9e2a1ae-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class DMWoEViewModel : STATISTICADialogBased, IDMWoEViewModel
    {
        #region Properties
        [XmlIgnore]
        public override string EditParametersDisplayText
        {
            get
            {
                // With no specifications, no display text is returned; otherwise a fixed resource
                // string is shown, whatever the specifications contain.
                if (Specifications == null) { return null; }
                return Resource.RESOURCE_DISPLAY_SELECTED;
            }
        }

        /// <summary>
        /// Copies by serializing to XML and deserializing into a new instance, so only
        /// XML-serialized state reaches the copy. Properties marked XmlIgnore, such as the commands
        /// and WoEOpenMode, keep their defaults there.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<DMWoEViewModel>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<DMWoEViewModel>(this);
        }

        /// <summary>
        /// Assigns references, so this object and obj share the same Specifications and Results
        /// instances afterwards.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.Specifications = (obj as DMWoEViewModel).Specifications;
            this.Results = (obj as DMWoEViewModel).Results;
            this.OutputDocumentType = (obj as DMWoEViewModel).OutputDocumentType;
        }

        /// <summary>
        /// Takes only Specifications and Results from the default XML; OutputDocumentType keeps its
        /// current value.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            DMWoEViewModel m = Serialization.DeserializeObject<DMWoEViewModel>(xml);
            this.Specifications = m.Specifications;
            this.Results = m.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion

        #region Commands

        
        /// <summary>
        /// Set by the button handlers below: 1 for deploy, 2 for view, and 0 or 3 from the edit
        /// button, depending on ShowOpenProjectMenu.
        /// </summary>
        [XmlIgnore]
        public int WoEOpenMode{get;set;} //0 - By index column, 1 - Deploy, 2 - View

        [XmlIgnore]
        public bool ShowOpenProjectMenu
        {
            get
            {
                return m_ShowOpenProjectMenu;
            }
            set
            {
                m_ShowOpenProjectMenu = value;
                OnPropertyChanged("ShowOpenProjectMenu");
            }
        }

        internal bool m_ShowOpenProjectMenu = false;

        [XmlIgnore]
        public RelayCommand DeployParametersCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ViewParametersCommand { get; private set; }

        private void DeployParametersButtonClicked(object val)
        {
            WoEOpenMode = 1;
            base.EditParametersButtonClicked(val);
        }

        private void ViewParametersButtonClicked(object val)
        {
            WoEOpenMode = 2;
            base.EditParametersButtonClicked(val);
        }

        /// <summary>
        /// When the open-project menu is shown, the mode is 0; otherwise it is 3. It is set before
        /// the base handler runs.
        /// </summary>
        protected override void EditParametersButtonClicked(object val)
        {
            if (ShowOpenProjectMenu)
            {
                WoEOpenMode = 0;
            }
            else
            {
                WoEOpenMode = 3;
            }
            base.EditParametersButtonClicked(val);
        }


        #endregion

        #region PObject Implementation
        public DMWoEViewModelSpecifications Specifications { get; set; }

        public WoEDeploymentResults Results { get; set; }

        /// <summary>
        /// Held as an object whose initial value is DataMiningOutputDocumentTypes.scNone.
        /// OutputDocumentType casts it to WoEOutputDocumentTypes on every read.
        /// </summary>
        protected object m_OutputDocumentForDownStream = DataMiningOutputDocumentTypes.scNone;

        public DMWoEViewModel()
        {
            Specifications = new DMWoEViewModelSpecifications();
            Results = new WoEDeploymentResults();
        }

        public DMWoEViewModel(DMWoEViewModelSpecifications specifications)
        {
            Specifications = specifications;
            Results = new WoEDeploymentResults();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Specifications and Results exist
        /// before the commands are wired.
        /// </summary>
        public DMWoEViewModel(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Creates the deploy and view commands after the base wiring. Until this runs, both
        /// command properties are null.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.DeployParametersCommand = new RelayCommand(this.DeployParametersButtonClicked);
            this.ViewParametersCommand = new RelayCommand(this.ViewParametersButtonClicked);
        }

        /// <summary>
        /// Get and Put pass the project XML string straight through Specifications, with no
        /// parsing.
        /// </summary>
        public string GetNodeParameters()
        {
            return this.Specifications.ProjectXML;
        }

        public void PutNodeParameters(string p)
        {
            this.Specifications.ProjectXML = p;
        }

        public bool WillProduceOutputDocumentForDownstreamNode
        {
            get { return (OutputDocumentType != WoEOutputDocumentTypes.scNone); }
        }

        /// <summary>
        /// On the first read, the setter stores a view with two choices, none and the predictor
        /// variables summary; later reads return the stored view from the base class.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                                                                  {
                                                                      new WoEOutputDocument(){Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,Value=WoEOutputDocumentTypes.scNone},
                                                                      new WoEOutputDocument(){Name =Resource.ID_DATAMINING_OUTPUTDOCUMENT_WOEPREDICTORVARIABLESSUMMARY,
                                                                                                Value=WoEOutputDocumentTypes.scPredictorVariablesSummary},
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
                // Finds the list item whose Value equals the stored type. With
                // scPredictorVariablesSummary, the second item is returned; null is returned when
                // no item matches.
                foreach (OutputItem oi in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((oi as WoEOutputDocument).Value == this.OutputDocumentType)
                    {
                        return oi as WoEOutputDocument;
                    }
                }
                return null;
            }
            set
            {
                // Stores only the chosen item's Value, so reading the property back finds the
                // matching list item again.
                this.OutputDocumentType = (value as WoEOutputDocument).Value;
            }
        }

        public WoEOutputDocumentTypes OutputDocumentType
        {
            get { return (WoEOutputDocumentTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }

        #endregion
    }
}
