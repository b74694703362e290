using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml;
using AlreRen.STATISTICA.NET.Include;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    ///  This is the PLS class which holds
    ///  all of the other information in the PLS
    ///  it also is able to save a PLS object out into
    ///  an xml file and load an xml file back into
    ///  it.
    /// </summary>
    [Guid("c9e2a229-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PLS : DataMiningViewModelMainBase, IPLS
    {
        #region public members
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        [XmlIgnore]
        public override Results BaseResults
        {
            get { return Results; }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return false; }
        }

        /// <summary>
        /// This holds the PLSSpecifications object which contains all
        /// specification information for the PLS
        /// </summary>
        public PLSSpecifications Specifications { get; set; }

        /// <summary>
        /// This holds the PLSResults object which contains all
        /// result information for the PLS
        /// </summary>
        public PLSResults Results { get; set; }
        #endregion

        #region constructor/copyor
        /// <summary>
        /// The constructor for the PLS object. This creates the 
        /// PLSSpecifications and PLSResults objects.
        /// </summary>
        public PLS()
        {
            this.Specifications = new PLSSpecifications();
            this.Results = new PLSResults();
        }

        /// <summary>
        /// This constructor is used only when the PLS needs to phone home
        /// to the PLSModel.
        /// </summary>
        /// <param name="model"></param>
        public PLS(IModel model)
            : this()
        {
            // Specifications and Results already exist by this point, because WireCommands
            // forwards to them.
            WireCommands(model);
        }

        /// <summary>
        /// This overrides the type of model this view model will wire to. 
        /// Then it makes the sub view models wire to the model they are
        /// expecting..
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// This overrides the base class. When the
        /// analysis results are about to be copied
        /// this method passes a flag in the form of a string
        /// that indicates that results and its sub view models
        /// are about the be copied. 
        /// It will also make the data 
        ///  changes to the flag that will get passed in from 
        ///  ObjectCopyFor
        /// </summary>
        /// <param name="flag"></param>
        /// <returns>PLS object</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The serialization flag is applied to the copy's Results, not to this instance.
            object result = base.ObjectCopyFor(flag);

            if (result != null && result is PLS)
            {
                (result as PLS).Results.SetXMLSerializationFlag(flag);
            }
            return result;
        }
        #endregion

        #region save/load
        /// <summary>
        /// this method tells the result to copy thye XML results using 
        /// the generic deserializer.
        /// </summary>
        /// <returns>copy of the results</returns>
        protected override object CreateCopyViewModel()
        {
            // The copy comes from an XML round trip, so XmlIgnore members such as commands must be
            // wired again on the copy.
            return Serialization.DeserializeObject<PLS>(this.SaveXML());
        }

        /// <summary>
        /// Serializes the current PLS object into an xml string
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<PLS>(this);
        }

        /// <summary>
        /// Loads the specifications and results of the given
        /// PLS object into this one.
        /// </summary>
        /// <param name="obj">the PLS object</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the loaded object's Specifications and Results by reference.
            this.Specifications = (obj as PLS).Specifications;
            this.Results = (obj as PLS).Results;
        }

        /// <summary>
        /// Loads the specified xml string into this object. This is used to get the 
        /// default data from the data server.
        /// </summary>
        /// <param name="xml">PLS xml</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only specs and results are replaced; other node state is kept.
            PLS pls = Serialization.DeserializeObject<PLS>(xml);

            // get just the specs and results so don't change the Copyright in the Help for example.
            this.Specifications = pls.Specifications;
            this.Results = pls.Results;
        }

        /// <summary>
        /// returns back this object as the xml (overloaded).
        /// This is used to get the default value from the data server for multiple
        /// targets
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        /// <summary>
        /// Validates the control chart settings of the results
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            #region Check Control Charts
            //only validate if some charts were chosen
            if (this.Results.ControlChartForVariable || this.Results.ControlSpreadsheetForVariable ||
                this.Results.ControlChartForXScore || this.Results.ControlSpreadsheetForXScore ||
                this.Results.ControlChartForYScore || this.Results.ControlSpreadsheetForYScore)
            {
                if (this.Results.UsingUserDefinedStdDev == true)
                {
                    if (this.Results.UserDefinedStdDev <= 0)
                        throw new ValidateOnOKException(Resource.ERROR_PCAPLS_SIGMAVALUE_VALIDATIONMSG);
                }

                // A sample size below the minimum observations per sample is rejected, and equal
                // values pass. Example: 4 against 5 throws.
                if (this.Results.SampleSize < this.Results.MinObservationsPerSample)
                {
                    throw new ValidateOnOKException(Resource.ERROR_PCAPLS_SAMPLESIZEVALIDATIONMSG);
                }
            }
            #endregion

            return true;
        }
        #region downstream docs
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than None produces a downstream document.
                return (OutputDocumentType == PLSPCAOutDocTypes.None) ? false : true;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The three choices are built on first access only and kept by the base class
                // after that.
                if (m_DownstreamDocumentSpecification == null)
                {
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView((ViewModelMainBase)this,
                        new List<OutputItem>()
                        {
                            new PLSPCAOutDoc() 
                            {
                                Name = Resource.ID_PLSPCA_OUTDOC_None, Value = PLSPCAOutDocTypes.None
                            },
                            new PLSPCAOutDoc()
                            {
                                Name = Resource.ID_PLSPCA_OUTDOC_Predictions, Value = PLSPCAOutDocTypes.Predictions
                            },
                            new PLSPCAOutDoc() 
                            {
                                Name = Resource.ID_PLSPCA_OUTDOC_Residuals, Value = PLSPCAOutDocTypes.Residuals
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
                // Returns null when no choice matches the stored type.
                foreach (OutputItem item in (OutputDocumentForDownstreamView.Outputs))
                {
                    if ((item as PLSPCAOutDoc).Value == this.OutputDocumentType)
                    {
                        return item as PLSPCAOutDoc;
                    }
                }
                return null;
            }
            set 
            {
                this.OutputDocumentType = (value as PLSPCAOutDoc).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(PLSPCAOutDocTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.Parse throws when the stored name is not a PLSPCAOutDocTypes member.
                m_OutputDocumentForDownStream = Enum.Parse(typeof(PLSPCAOutDocTypes), value);
            }
        }

        [XmlIgnore]        
        public PLSPCAOutDocTypes OutputDocumentType
        {
            get
            {
                // This cast only works while the field holds a PLSPCAOutDocTypes value.
                return (PLSPCAOutDocTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
    }

    #region item sources

    /// <summary>
    /// This class, MultipleSelectionItem4Var, takes the VariableInformation
    /// type and allows the checkbox to be checked when an item is chosen
    /// by the user in the listview using rule overrides.
    /// This is used for displaying the text and whether or not to check the
    /// box.
    /// </summary>
    [ComVisible(false)]
    public class MultipleSelectionItem4Var : ViewModelBase
    {
        private bool m_bIsSelected = false;

        private string m_sContent;

        /// <summary>
        /// This tells whether or not the item has been selected in this instance
        /// </summary>
        public bool IsSelected
        {
            get { return m_bIsSelected; }
            set
            {
                // A change notice is raised on every set, even when the value has not changed.
                m_bIsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// This is the holder for the text that will be displayed next to the
        /// listview text.
        /// </summary>
        public string Content
        {
            get { return m_sContent; }
            set
            {
                m_sContent = value;
                OnPropertyChanged("Content");
            }
        }
    }

    /// <summary>
    /// This is used for displaying the batch id dialog box, used in PLS Save Scores
    /// </summary>
    [ComVisible(false)]
    public class SelectBachCodesDialog : ViewModelBase
    {
        private ObservableCollection<MultipleSelectionItem4Var> m_oBatchCodeList = new ObservableCollection<MultipleSelectionItem4Var>();

        /// <summary>
        /// BatchCodeList contains all the variables that will be displayed in the
        /// window for the user to select from.
        /// </summary>
        public ObservableCollection<MultipleSelectionItem4Var> BatchCodeList
        {
            get
            {
                return m_oBatchCodeList;
            }
            set
            {
                // Replacing the collection raises a notice so bindings switch to the new instance.
                // Changes made inside the collection are reported by ObservableCollection itself.
                m_oBatchCodeList = value;
                OnPropertyChanged("BatchCodeList");
            }
        }

        private string m_sNote;
        /// <summary>
        /// This variable holds the note string that is set by the PLSModel
        /// and displayed for the user before creating the note.
        /// </summary>
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
                OnPropertyChanged("Note");
            }
        }
    }

    #endregion
}
