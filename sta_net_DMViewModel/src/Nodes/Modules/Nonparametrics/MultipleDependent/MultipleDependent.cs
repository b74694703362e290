using System;
using System.Windows;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
#pragma warning disable 0169

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent
{
    /// <summary>
    /// MultipleDependentSpec class.
    /// Inherits MultipleDependentSpecifications class.
    /// Contains all specifications for Nonparametrics multiple dependent samples.
    /// </summary>
    [Guid("c9e2a292-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MultipleDependentSpec : MultipleDependentSpecifications, IMultipleDependentSpec
    {
        #region public CTORs
        public MultipleDependentSpec()
        {
        }
        #endregion
    }

    /// <summary>
    /// MultipleDependent class.
    /// Inherits ViewModelMainBase class.
    /// Contains ViewModel for Nonparametrics multiple dependent samples.
    /// </summary>
    [Guid("c9e2a293-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MultipleDependent : DataMiningViewModelMainBase, IMultipleDependent
    {
        #region public properties
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return this.Specifications;
            }
        }
        public MultipleDependentSpec Specifications
        {
            get;
            set;
        }
        #endregion

        #region Data Settings
        /// <summary>
        /// Specifies whether Case Selection Conditions if visible.
        /// Does not serialize.
        /// Always true.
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
        /// Specifies whether Weight variable if visible.
        /// Does not serialize.
        /// Always true.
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

        #region CTORs
        /// <summary>
        /// Default CTOR.
        /// </summary>
        public MultipleDependent()
        {
            // The default starts with no downstream document, so
            // WillProduceOutputDocumentForDownstreamNode is false until the user picks one.
            Specifications = new MultipleDependentSpec();
            base.m_OutputDocumentForDownStream = MultipleDependentOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// This constructor is used by the user interface designer.
        /// </summary>
        public MultipleDependent( MultipleDependentSpec specifications )
        {
            // This overload does not set m_OutputDocumentForDownStream and does not wire commands;
            // the caller supplies a ready spec.
            Specifications = specifications;
        }

        /// <summary>
        /// Mandatory CTOR for .NET nodes
        /// </summary>
        /// <param name="model"></param>
        public MultipleDependent( IModel model ) : this()
        {
            // Runs after the default constructor, so Specifications already exists when its
            // commands are wired.
            this.WireCommands( model );
        }
        #endregion

        #region Interope implemented functions
        /// <summary>
        /// Implemented function of IModel interface.
        /// Initializes specifications and wires command with its method.
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands( IModel model )
        {
            // Base wiring comes first; the spec is then wired with this view model as its
            // parameters object.
            base.WireCommands( model );
            //init specifications
            Specifications.WireCommands( this );
        }
        /// <summary>
        /// Overridden function of ViewModelMainBase class.
        /// Creates new copy of viewmodel.
        /// </summary>
        /// <returns></returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is made by a full XML round trip, so only serialized members carry over;
            // XmlIgnore members are rebuilt by the new instance.
            return Serialization.DeserializeObject<MultipleDependent>( this.SaveXML() );
        }
        /// <summary>
        /// Overridden function of ViewModelMainBase class.
        /// Serializes viewmodel.
        /// </summary>
        /// <returns></returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<MultipleDependent>( this );
        }
        /// <summary>
        /// Overridden function of ViewModelMainBase class.
        /// Generates default settings for node.
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Overridden function of ViewModelMainBase class.
        /// Takes the specifications of the given MultipleDependent object.
        /// </summary>
        /// <param name="obj">The new object to base this object on.</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            MultipleDependent temp = (obj as MultipleDependent);
            // The spec instance is shared with obj, not copied, so later edits to one show in the
            // other.
            this.Specifications = temp.Specifications;
        }
        /// <summary>
        /// Overridden function of ViewModelMainBase class.
        /// Initializes viewmodel with specified XML.
        /// </summary>
        /// <param name="xml">Xml for which nonparametrics should be initialized.</param>
        public override void LoadDefaultForNode(string xml)
        {
            MultipleDependent temp = Serialization.DeserializeObject<MultipleDependent>( xml );
            // Only the spec is taken from the XML; the output document type and other base
            // settings on this node are left as they were.
            Specifications = temp.Specifications;
        }
        /// <summary>
        /// Specifies command binded with open popup to select variables dialog.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand
        {
            get;
            private set;
        }
        #endregion


        #region DownStreamDocument

        #region Public Properties
        /// <summary>
        /// True if node will produce a document for a downstream node.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone makes the node hand a document downstream.
                return this.OutputDocumentType != MultipleDependentOutputDocumentTypes.scNone;
            }
        }
        /// <summary>
        /// Downstream document specification.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView  // only getter needed.
        {
            get
            {
                // The list is built once, on first access, and reused while the base field stays
                // set.
                if( m_DownstreamDocumentSpecification == null )
                {
                    // The order of this list is the order shown to the user; scNone stays first as
                    // the no-output choice.
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView( this, new List<OutputItem>
                    {
                        new MultipleDependentOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = MultipleDependentOutputDocumentTypes.scNone },
                        new MultipleDependentOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryFriedManANOVAKendallConcordance, Value = MultipleDependentOutputDocumentTypes.scSummary }
                    } );
                }
                // Returns the value the base holds after the assignment above, not the local list.
                return base.OutputDocumentForDownstreamView;
            }
        }
        /// <summary>
        /// Output document type.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Finds the list entry whose Value matches the stored type; every item here must
                // be a MultipleDependentOutputDocument or the cast gives null and the comparison
                // throws.
                foreach( var variable in OutputDocumentForDownstreamView.Outputs )
                    if( (variable as MultipleDependentOutputDocument).Value == OutputDocumentType )
                        return variable as MultipleDependentOutputDocument;
                // Reached only when the stored type has no entry in the list.
                return null;
            }
            set
            {
                // A null or foreign OutputItem makes the cast null and throws
                // NullReferenceException here.
                OutputDocumentType = (value as MultipleDependentOutputDocument).Value;
            }
        }
        /// <summary>
        /// String with document type serialized in xml.
        /// </summary>
        [XmlElement( "OutputDocumentType" )]
        public override string OutputDocumentTypeString
        {
            get
            {
                // This name is what goes into the XML, so renaming an enum member breaks loading
                // of saved nodes.
                return Enum.GetName( typeof( MultipleDependentOutputDocumentTypes ), m_OutputDocumentForDownStream );
            }
            set
            {
                // Enum.Parse throws on a name that is not a member of
                // MultipleDependentOutputDocumentTypes, so unknown XML values fail the load.
                m_OutputDocumentForDownStream = Enum.Parse( typeof( MultipleDependentOutputDocumentTypes ), value );
            }
        }
        /// <summary>
        /// Output document type.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public MultipleDependentOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (MultipleDependentOutputDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Helper class with structure for MultipleDependent Downstream.
    /// </summary>
    [ComVisible(false)]
    public class MultipleDependentOutputDocument : OutputItem
    {
        public MultipleDependentOutputDocumentTypes Value { get; set; }
    }

    /// <summary>
    /// MultipleDependentSpecifications class.
    /// Inherits NonparametricsSpecifications class.
    /// Contains all specifications for Nonparametrics multiple dependent samples.
    /// </summary>
    public class MultipleDependentSpecifications : NonparametricsSpecifications
    {
        #region public fields
        private bool m_bBoxWhisker;
        private bool m_bBWPlotTypeMeanSESD = false;
        private bool m_bBWPlotTypeMeanSDSD = false;
        private bool m_bBWPlotTypeMeanSESE = false;
        #endregion

        #region Manage Events
        /// <summary>
        /// Raised when the box plot variable is requested.
        /// </summary>
        public event EventHandler event_Boxvariable;
        #endregion

        #region Public Properties
        public bool BWPlotTypeMedianQR
        {
            get
            {
                // Reads false whenever BoxWhisker is off, even if the stored flag is true, so the
                // option is ignored without box plots.
                return this.m_bBWPlotTypeMedianQR && this.BoxWhisker;
            }
            set
            {
                this.m_bBWPlotTypeMedianQR = value;
                this.OnPropertyChanged( "BWPlotTypeMedianQR" );

                // The four plot types are mutually exclusive: turning one on clears the other
                // three, while turning one off leaves the rest untouched and can leave none
                // selected.
                if( this.m_bBWPlotTypeMedianQR == true )
                {
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSDSD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }

        public bool BWPlotTypeMeanSESD
        {
            get
            {
                // Gated by BoxWhisker like the other plot types.
                return this.m_bBWPlotTypeMeanSESD && this.BoxWhisker;
            }
            set
            {
                this.m_bBWPlotTypeMeanSESD = value;
                this.OnPropertyChanged( "BWPlotTypeMeanSESD" );

                if( this.m_bBWPlotTypeMeanSESD == true )
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSDSD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }

        public bool BWPlotTypeMeanSDSD
        {
            get
            {
                return this.m_bBWPlotTypeMeanSDSD && this.BoxWhisker;
            }
            set
            {
                this.m_bBWPlotTypeMeanSDSD = value;
                this.OnPropertyChanged( "BWPlotTypeMeanSDSD" );

                if( this.m_bBWPlotTypeMeanSDSD == true )
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }

        public bool BWPlotTypeMeanSESE
        {
            get
            {
                return this.m_bBWPlotTypeMeanSESE && this.BoxWhisker;
            }
            set
            {
                this.m_bBWPlotTypeMeanSESE = value;
                this.OnPropertyChanged( "BWPlotTypeMeanSESE" );

                if( this.m_bBWPlotTypeMeanSESE == true )
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSDSD = false;
                }
            }
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Invokes BoxWhiskerPlotCommand when events raised click on BW-Plot pressed.
        /// </summary>
        public event EventHandler event_BoxWhiskerPlotClicked;
        /// <summary>
        /// Invokes BoxWhiskerPlotDialogOKCommand when events raised click on OK or Cancel pressed inside BW-Plot dialog.
        /// </summary>
        public event EventHandler event_BoxWhiskerPlotDialogOKClicked;
        #endregion

        #region Command Object
        /// <summary>
        /// Command for BoxWhiskerPlotCommand.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotCommand { get; set; }
        /// <summary>
        /// Command for BoxWhiskerPlotDialogOKCommand.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotDialogOKCommand { get; set; }
        #endregion

        #region Command Methods
        /// <summary>
        /// Method raising event with parameter
        /// </summary>
        /// <param name="val">Variable routed to registered commands/methods</param>
        public void BoxWhiskerPlotCommandMethod( object val )
        {
            if( event_BoxWhiskerPlotClicked != null )
            {
                event_BoxWhiskerPlotClicked( val, new ViewModelEventArgs( this ) );
            }
        }

        /// <summary>
        /// Method raising event with parameter
        /// </summary>
        /// <param name="val">Variable routed to registered commands/methods</param>
        public void BoxWhiskerPlotDialogOKCommandMethod( object val )
        {
            if( event_BoxWhiskerPlotDialogOKClicked != null )
            {
                event_BoxWhiskerPlotDialogOKClicked( val, new ViewModelEventArgs( this ) );
            }
        }

        /// <summary>
        /// BoxPlot variable display.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public TextDisplay BoxPlotVariableDisplay
        {
            get
            {
                return m_BoxPlotVariableDisplay;
            }
            set
            {
                m_BoxPlotVariableDisplay = value;
                this.OnPropertyChanged( "BoxPlotVariableDisplay" );
            }
        }

        /// <summary>
        /// Histogram plot display.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public TextDisplay HistogramPlotDisplay
        {
            get
            {
                return m_HistogramPlotDisplay;
            }
            set
            {
                m_HistogramPlotDisplay = value;
                this.OnPropertyChanged( "HistogramPlotDisplay" );
            }
        }

        /// <summary>
        /// Specifies whether to include box and whisker plots.
        /// </summary>
        public bool BoxWhisker
        {
            get
            {
                return m_bBoxWhisker;
            }
            set
            {
                m_bBoxWhisker = value;
                OnPropertyChanged( "BoxWhisker" );
            }
        }

        private bool m_bSummary = true;
        /// <summary>
        /// Specifies whether to include summary statistics.
        /// </summary>
        public bool Summary
        {
            get
            {
                return m_bSummary;
            }
            set
            {
                m_bSummary = value;
                this.OnPropertyChanged( "Summary" );
            }
        }
        /// <summary>
        /// Specifies box plot variable command.
        /// Does not serialize. 
        /// </summary>
        [XmlIgnore]
        public RelayCommand BoxPLotCommand
        {
            get;
            private set;
        }
        #endregion

        #region Command Methods
        /// <summary>
        /// Method consuming Box plot variable method.
        /// </summary>
        /// <param name="val">Parameter bound to command.</param>
        public void BoxvariablePlot( object val )
        {
            if( event_Boxvariable != null )
            {
                event_Boxvariable( val, new ViewModelEventArgs( this ) );
            }
        }
        #endregion

        private TextDisplay m_BoxPlotVariableDisplay = new TextDisplay();

        private TextDisplay m_HistogramPlotDisplay = new TextDisplay();

        #region Wire Function
        public override void WireCommands( object pMainParametersObject )
        {
            // ParametersObject is set after base wiring; the three commands are created here and
            // stay null until this runs.
            base.WireCommands( pMainParametersObject );
            ParametersObject = pMainParametersObject;
            BoxPLotCommand = new RelayCommand( BoxvariablePlot );
            BoxWhiskerPlotCommand = new RelayCommand( BoxWhiskerPlotCommandMethod );
            BoxWhiskerPlotDialogOKCommand = new RelayCommand( BoxWhiskerPlotDialogOKCommandMethod );
        }
        #endregion

        /// <summary>
        /// Median/quartile is the default plot type; the other three start false.
        /// </summary>
        private bool m_bBWPlotTypeMedianQR = true;

        #region Variables
        protected override string VariablesInternalUse
        {
            get
            {
                // When recording a macro only the first variable list is quoted; otherwise the
                // prepared macro string is used.
                if( this.IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return string.Format( "\"{0}\"", MacroValue(this.FirstVariableDisplay) );
                else
                    return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region Functions for serialization
        /// <summary>
        /// Since the getter is gated by BoxWhisker, a plot type is written only when box plots are
        /// on and that type is chosen; absent elements load as the field defaults.
        /// </summary>
        public bool ShouldSerializeBWPlotTypeMedianQR()
        {
            return BWPlotTypeMedianQR;
        }

        public bool ShouldSerializeBWPlotTypeMeanSESD()
        {
            return BWPlotTypeMeanSESD;
        }

        public bool ShouldSerializeBWPlotTypeMeanSDSD()
        {
            return BWPlotTypeMeanSDSD;
        }

        public bool ShouldSerializeBWPlotTypeMeanSESE()
        {
            return BWPlotTypeMeanSESE;
        }

        /// <summary>
        /// The variable list is always written; the inherited sorting, grouping and output-folder
        /// settings below never are.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {
            return true;
        }

        public override bool ShouldSerializeUnSorted()
        {
            return false;
        }

        public override bool ShouldSerializeAscending()
        {
            return false;
        }

        public override bool ShouldSerializeDescending()
        {
            return false;
        }

        public override bool ShouldSerializeEnable()
        {
            return false;
        }

        public override bool ShouldSerializeOutputtoSingleFolder()
        {
            return false;
        }

        public override bool ShouldSerializeLabelOutputs()
        {
            return false;
        }

        public override bool ShouldSerializeOutputAllGroups()
        {
            return false;
        }

        public override bool ShouldSerializeAccumulateTabularResults()
        {
            return false;
        }

        public override bool ShouldSerializeGroupingvariableDisplay()
        {
            return false;
        }
        #endregion
    }
}
