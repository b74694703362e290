using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml;
using AlreRen.STATISTICA.NET.Include;
using System.Diagnostics.CodeAnalysis;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    #region PCA Results

    /// <summary>
    ///  This is the PCAResults class. It holds the desired 
    ///  results from the PCAModel.
    ///  The properties can be bound by the XAML and the information
    ///  can be displayed to the user.
    /// </summary>
    [Guid("c9e2a22e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    public class PCAResults : PLSPCANIPALSResults, IPLSPCANIPALS_PCAResults, IPCAResults
    {
        // This boolean variable holds whether or not the user has selected 
        // to have scores contribution plots created.
        private bool m_bScoreContribution = true;

        // This boolean variable holds whether or not the user has selected 
        // to have Hotelling contribution plots created.
        private bool m_bHotellingContribution = false;

        // This boolean variable holds whether or not the user has selected 
        // to have contol charts for the scores created.
        private bool m_bControlChartForScore;

        // This boolean variable holds whether or not the user has selected 
        // to have control spreadsheets for the scores created.
        private bool m_bControlSpreadsheetForScore;

        // This boolean variable holds whether or not the user has selected 
        // to have test sample created.
        private bool m_bIncludeTestSample = false;

        // This boolean variable determines whether or not the use has selected
        // to produce a table with the eigenvectors.
        private bool m_bEigenVectors = false;

        /// <summary>
        /// A constructor for the PCAResults object
        /// </summary>
        public PCAResults()
        {
        }

        /// <summary>
        /// Overrides the base class in the PLSPCANIPALSResults. This
        /// defines which type of analyses it will be using. 
        /// PCAResults returns true 
        /// </summary>
        public override bool IsPCAAnalysis
        {
            get
            {
                return true;
            }
        }

        // See baseclass
        internal override InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo id = null;

                if (this.ModelInterface != null)
                {
                    // Null when no model is wired or when the model returns something other than
                    // an InputDescriptorInfo, because of the "as" cast.
                    id = this.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }

                return id;
            }
        }

        /// <summary>
        /// Get/set whether the Scores were checked for inclusion
        /// in the results.
        /// </summary>
        public bool ScoreContribution
        {
            get
            {
                return m_bScoreContribution;
            }
            set
            {
                this.m_bScoreContribution = value;

                // Turning score contribution plots on turns Hotelling contribution plots off, so
                // at most one of the two is ever selected. The backing field is set directly, so
                // the Hotelling setter does not run and a change notice is raised by hand for the
                // binding.
                if (value == true)
                {
                    this.m_bHotellingContribution = false;
                    this.OnPropertyChanged("HotellingContribution");
                }

                this.OnPropertyChanged("ScoreContribution");
            }
        }

        /// <summary>
        /// Gets/sets wheter or not the results will inlude Hoteling's plots
        /// </summary>
        public bool HotellingContribution
        {
            get
            {
                return m_bHotellingContribution;
            }
            set
            {
                this.m_bHotellingContribution = value;

                // The mirror of ScoreContribution: choosing Hotelling plots clears score plots.
                // Setting either one to false leaves the other unchanged, so both can end up
                // false.
                if (value == true)
                {
                    this.m_bScoreContribution = false;
                    this.OnPropertyChanged("ScoreContribution");
                }

                this.OnPropertyChanged("HotellingContribution");
            }
        }

        /// <summary>
        /// This method gets the text from the textbox storing the contol varaibles
        /// </summary>
        /// <returns>a string array with users choice for the control variables</returns>
        public string[] GetControlVariables()
        {
            string[] sControlVarArray = null;
            // Returns null rather than an empty array when the specifications or the input
            // descriptor are not available yet.
            if (Specs != null && InputDescriptor != null)
            {
                sControlVarArray = InputDescriptor.VariablesStringToArray(Specs.ThirdVariableString);
            }
            return sControlVarArray;
        }

        /// <summary>
        /// Overrides the ControlVariableList from baseclass. When control variables
        /// are enabled and none are set yet, they are taken from the specifications.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1819:PropertiesShouldNotReturnArrays")]
        public override string[] ControlVariableList
        {
            get
            {
                // The list is filled lazily from the specification's third variable string, and
                // only while control variables are enabled. A null or empty list is refilled on
                // every read, so a list the user set explicitly is never overwritten.
                if (this.EnableControlVariable)
                {
                    // using the control item only if not all the items were given
                    if (m_ControlVariableList == null || m_ControlVariableList.Length == 0)
                    {
                        m_ControlVariableList = GetControlVariables();
                    }
                }
                return m_ControlVariableList;

            }
            set
            {
                m_ControlVariableList = value;
                this.OnPropertyChanged("ControlVariableList");
            }
        }

        /// <summary>
        /// Get/set whether the ControlChartForScore checkbox were checked for inclusion
        /// in the results.
        /// </summary>
        public bool ControlChartForScore
        {
            get
            {
                return m_bControlChartForScore;
            }
            set
            {
                this.m_bControlChartForScore = value;
                this.OnPropertyChanged("ControlChartForScore");
            }
        }

        /// <summary>
        /// Gets or sets whether or not the spreadsheets were checked for inclusion
        /// in the results.
        /// </summary>
        public bool ControlSpreadsheetForScore
        {
            get
            {
                return this.m_bControlSpreadsheetForScore;
            }
            set
            {
                this.m_bControlSpreadsheetForScore = value;
                this.OnPropertyChanged("ControlSpreadsheetForScore");
            }
        }


        /// <summary>
        /// returns whether the Hotelling Statistic for the testing set
        /// will be included in the analysis.
        /// </summary>
        public bool IncludeTestSample
        {
            get
            {
                return m_bIncludeTestSample;
            }
            set
            {
                this.m_bIncludeTestSample = value;
                this.OnPropertyChanged("IncludeTestSample");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to produce a table with the eigenvectors
        /// </summary>
        public bool EigenVectors
        {
            get
            {
                return m_bEigenVectors;
            }
            set
            {
                this.m_bEigenVectors = value;
                this.OnPropertyChanged("EigenVectors");
            }
        }

        /// <summary>
        /// Enables the Save Scores Button
        /// </summary>
        [XmlIgnore()]
        public bool EnableSaveScores
        {
            get
            {
                // Always true, and the setter discards its value, so the save scores button is
                // enabled whatever the binding writes back.
                return true;
            }
            set
            {
            }
        }

        #region save scores
        /// <summary>
        /// Command for the selector button and its associated method.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveScoresCmd { get; private set; }
        /// <summary>
        /// Action to perform for the save scores button
        /// </summary>
        /// <param name="val">Save scores</param>
        public void SaveScoresButton(object val)
        {
            // Only acts when the owning view model is a PCA and the model implements IPCAModel; in
            // every other case the click does nothing.
            if (ParametersObject is PCA)
            {
                IPCAModel model = ModelInterface as IPCAModel;
                if (model != null)
                {
                    model._Parameters_GetSaveScores(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }
        #endregion

        /// <summary>
        /// This method overrides the base class
        /// </summary>
        /// <param name="pMainParametersObject"></param>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // The command is created only here, so SaveScoresCmd stays null until WireCommands has
            // run.
            SaveScoresCmd = new RelayCommand(this.SaveScoresButton);
        }
    }
    #endregion

    #region PCA Specifications
    /// <summary>
    ///  This is the PCASpecifications class. It holds the data
    ///  for the selected specifications from the user
    ///  The properties can be bound by the XAML and the information
    ///  can be gotten 
    ///  /// </summary>
    [Guid("c9e2a22c-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    public class PCASpecifications : PLSPCANIPALSSpecs, IPCASpecifications
    {
        /// <summary>
        /// A constructor for the PCASpecifications object
        /// </summary>
        public PCASpecifications()
        {
        }

        /// <summary>
        /// This overrides the PLSPCAResults baseclass. It defines which type of
        /// analyses it will be using. PCA returns true in this case.
        /// </summary>
        public override bool IsPCAAnalysis
        {
            get
            {
                return true;
            }
        }
    }
    #endregion

    /// <summary>
    ///  This is the PCA class which holds
    ///  all of the other information in the PCA
    ///  it also is able to save a PCA object out into
    ///  an xml file and load an xml file back into
    ///  it.
    /// </summary>
    [Guid("c9e2a230-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PCA : DataMiningViewModelMainBase, IPCA
    {
        #region public members

        /// <summary>
        /// Declaration of sub view model
        /// </summary>
        /// <returns>Specs</returns>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        /// <summary>
        /// Declaration of sub view model
        /// </summary>
        /// <returns>Results</returns>
        [XmlIgnore]
        public override Results BaseResults
        {
            get { return Results; }
        }

        /// <summary>
        /// This tells wheter or not to show the case option
        /// </summary>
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
        /// This holds the PCASpecifications object which contains all
        /// specification information for the PCA
        /// </summary>
        public PCASpecifications Specifications { get; set; }

        /// <summary>
        /// This holds the PCAResults object which contains all
        /// result information for the PCA
        /// </summary>
        public PCAResults Results { get; set; }
        #endregion

        #region constructor/copyor
        /// <summary>
        /// The constructor for the PCA object. This creates the 
        /// PCASpecifications and PCAResults objects.
        /// </summary>
        public PCA()
        {
            this.Specifications = new PCASpecifications();
            this.Results = new PCAResults();
        }

        /// <summary>
        /// This constructor is used only when the PCA needs to phone home
        /// to the PCAModel.
        /// </summary>
        /// <param name="model"></param>
        public PCA(IModel model)
            : this()
        {
            // Wiring happens after the parameterless constructor has created Specifications and
            // Results, because WireCommands passes through to both of them.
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
            // The base is wired first, then the sub view models, each receiving this object as
            // their parameters object.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }
        #endregion

        #region save/load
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
        /// <returns>PCA object</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The copy made by the base class gets the serialization flag on its Results, so the
            // flag changes what the copy's results write, not what this object writes.
            object result = base.ObjectCopyFor(flag);

            if (result != null && result is PCA)
            {
                (result as PCA).Results.SetXMLSerializationFlag(flag);
            }
            return result;
        }

        /// <summary>
        /// this method tells the result to copy thye XML results using 
        /// the generic deserializer.
        /// </summary>
        /// <returns>copy of the results</returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is a full XML round trip, so anything marked XmlIgnore, including commands,
            // is not carried over and has to be wired again.
            return Serialization.DeserializeObject<PCA>(this.SaveXML());
        }

        /// <summary>
        /// Serializes the current PCA object into an xml string
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<PCA>(this);
        }

        /// <summary>
        /// Loads the specifications and results of the given
        /// PCA object into this one.
        /// </summary>
        /// <param name="obj">the PCA object</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Replaces the sub view models by reference with the loaded object's instances;
            // nothing is merged into the existing ones.
            this.Specifications = (obj as PCA).Specifications;
            this.Results = (obj as PCA).Results;
        }

        /// <summary>
        /// Loads the specified xml string into this object. This is used to get the 
        /// default data from the data server.
        /// </summary>
        /// <param name="xml">PCA xml</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the defaults, so every other
            // base-class state on this node stays as it is.
            PCA pca = Serialization.DeserializeObject<PCA>(xml);

            // get just the specs and results so don't change the Copyright in the Help for example.
            Specifications = pca.Specifications;
            Results = pca.Results;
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
                this.Results.ControlChartForScore || this.Results.ControlSpreadsheetForScore)
            {
                // Checks run only when at least one control chart or control spreadsheet is
                // requested. A user-defined sigma has to be strictly positive, so 0 is rejected.
                if (this.Results.UsingUserDefinedStdDev == true)
                {
                    if (this.Results.UserDefinedStdDev <= 0)
                        throw new ValidateOnOKException(Resource.ERROR_PCAPLS_SIGMAVALUE_VALIDATIONMSG);
                }

                // Fails when the sample size is below the minimum number of observations per
                // sample; equal values pass. Example: a size of 3 with a minimum of 5 throws.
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
                // Any selection except None sends a document to the downstream node.
                return (OutputDocumentType == PLSPCAOutDocTypes.None) ? false : true;
            }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get 
            {
                // The list of choices is built once and stored through the setter; later reads
                // reuse the base class's stored specification.
                if (m_DownstreamDocumentSpecification == null) {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView((ViewModelMainBase)this, new List<OutputItem>() {
                                new PLSPCAOutDoc(){Name = Resource.ID_PLSPCA_OUTDOC_None,
                                    Value = PLSPCAOutDocTypes.None},
                                new PLSPCAOutDoc(){Name = Resource.ID_PLSPCA_OUTDOC_Predictions,
                                    Value = PLSPCAOutDocTypes.Predictions},
                                new PLSPCAOutDoc(){Name = Resource.ID_PLSPCA_OUTDOC_Residuals,
                                    Value = PLSPCAOutDocTypes.Residuals}});
                }
                
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Matches the stored enum value against the built choices. Returns null if nothing
                // matches.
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
                // The setter assumes the value is a PLSPCAOutDoc; any other item type makes the
                // cast yield null.
                this.OutputDocumentType = (value as PLSPCAOutDoc).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // The selection is stored in XML by enum name. Loading uses Enum.Parse, which
                // throws on a name that is not part of PLSPCAOutDocTypes.
                return Enum.GetName(typeof(PLSPCAOutDocTypes), m_OutputDocumentForDownStream);
            }
            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(PLSPCAOutDocTypes), value);
            }
        }

        [XmlIgnore]
        public PLSPCAOutDocTypes OutputDocumentType
        {
            get
            {
                // The backing field holds an object, so this cast requires that only
                // PLSPCAOutDocTypes values are ever stored in it.
                return (PLSPCAOutDocTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion
    }
}
