using System;
using System.Windows;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
#pragma warning disable 0169

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CochranQTest
{
    /// <summary>
    /// CochranQTestSpec class.
    /// Inherits CochranQTestSpecifications class.
    /// Contains all specifications for Nonparametrics Cochran Q test.
    /// </summary>
    [Guid("c9e2a4ad-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CochranQTestSpec : CochranQTestSpecifications, ICochranQTestSpec
    {
        #region public CTORs
        public CochranQTestSpec()
        {
        }
        #endregion
    }

    /// <summary>
    /// CochranQTest class.
    /// Inherits ViewModelMainBase class.
    /// Contains ViewModel for Nonparametrics Cochran Q test.
    /// </summary>
    [Guid("c9e2a4af-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CochranQTest : DataMiningViewModelMainBase, ICochranQTest
    {
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<CochranQTest>( this.SaveXML() );
        }
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return this.Specifications;
            }
        }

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

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<CochranQTest>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            CochranQTest temp = (obj as CochranQTest);
            // The spec is shared with obj, not copied.
            this.CochranQTestSpec = temp.CochranQTestSpec;
        }
        public override void LoadDefaultForNode(string xml)
        {
            CochranQTest temp = Serialization.DeserializeObject<CochranQTest>( xml );
            // Only the spec is loaded from the XML; the output document type is kept.
            this.CochranQTestSpec = temp.CochranQTestSpec;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Private alias marked XmlIgnore so the spec is serialized once, through Specifications.
        /// </summary>
        [XmlIgnore]
        private CochranQTestSpec CochranQTestSpec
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

        public CochranQTestSpec Specifications { get; set; }

        #region CTORs
        /// <summary>
        /// Default CTOR.
        /// </summary>
        public CochranQTest()
        {
            Specifications = new CochranQTestSpec();
            // No downstream document by default.
            base.m_OutputDocumentForDownStream = CochranQTestOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// This constructor is used by the user interface designer.
        /// </summary>
        public CochranQTest( CochranQTestSpec specifications )
        {
            // Leaves the output type and command wiring to the caller.
            Specifications = specifications;
        }

        /// <summary>
        /// Mandatory CTOR for .NET nodes
        /// </summary>
        /// <param name="model"></param>
        public CochranQTest( IModel model ) : this()
        {
            // Called after the default constructor so Specifications is not null.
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
            base.WireCommands( model );
            //init specifications
            Specifications.WireCommands(this);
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
                return this.OutputDocumentType != CochranQTestOutputDocumentTypes.scNone;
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
                // Built once; scNone stays first as the no-output choice.
                if( m_DownstreamDocumentSpecification == null )
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView( this, new List<OutputItem>
                    {
                        new CochranQTestOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = CochranQTestOutputDocumentTypes.scNone },
                        new CochranQTestOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CochranQTest, Value = CochranQTestOutputDocumentTypes.scCochranQTest }
                    } );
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
                // Every list item must be a CochranQTestOutputDocument, or the cast yields null
                // and the comparison throws.
                foreach( var variable in OutputDocumentForDownstreamView.Outputs )
                    if( (variable as CochranQTestOutputDocument).Value == OutputDocumentType )
                        return variable as CochranQTestOutputDocument;
                return null;
            }
            set
            {
                // A null or foreign item throws NullReferenceException here.
                OutputDocumentType = ( value as CochranQTestOutputDocument ).Value;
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
                // The enum member name is what goes into the XML; renaming a member breaks saved
                // nodes.
                return Enum.GetName( typeof( CochranQTestOutputDocumentTypes ), m_OutputDocumentForDownStream );
            }
            set
            {
                // Throws when the XML holds a name that is not a CochranQTestOutputDocumentTypes
                // member.
                m_OutputDocumentForDownStream = Enum.Parse( typeof( CochranQTestOutputDocumentTypes ), value );
            }
        }
        /// <summary>
        /// Output document type.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public CochranQTestOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (CochranQTestOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Helper class with structure for CochranQTest Downstream.
    /// </summary>
    [ComVisible(false)]
    public class CochranQTestOutputDocument : OutputItem
    {
        public CochranQTestOutputDocumentTypes Value { get; set; }
    }

    /// <summary>
    /// CochranQTestSpecifications class.
    /// Inherits NonparametricsSpecifications class.
    /// Contains all specifications for Nonparametrics Cochran Q test.
    /// </summary>
    public class CochranQTestSpecifications : NonparametricsSpecifications
    {
        #region public Properties
        private bool m_bSummaryCochranQtest = true;
        /// <summary>
        /// Specifies whether to include summary statistics and the frequency table.
        /// </summary>
        public bool SummaryCochranQTest
        {
            get
            {
                return m_bSummaryCochranQtest;
            }
            set
            {
                m_bSummaryCochranQtest = value;
                this.OnPropertyChanged( "SummaryCochranQTest" );
            }
        }
        #endregion
        /// <summary>
        /// Defaults of 0 for Code1 and 1 for Code2; nothing stops both being set to the same value.
        /// </summary>
        private double m_dCode1 = 0;
        /// <summary>
        /// Code treated as a failed response.
        /// </summary>
        public double Code1
        {
            get
            {
                return m_dCode1;
            }
            set
            {
                m_dCode1 = value;
                this.OnPropertyChanged( "Code1" );
            }
        }

        /// <summary>
        /// Code treated as a passed response.
        /// </summary>
        public double Code2
        {
            get
            {
                return m_dCode2;
            }
            set
            {
                m_dCode2 = value;
                this.OnPropertyChanged( "Code2" );
            }
        }

        private double m_dCode2 = 1;
        /// <summary>
        /// Raised when variables selection is requested.
        /// </summary>
        public event EventHandler event_SelectVariables;
        #region Command Object
        /// <summary>
        /// Command for SelectVariablesCommand.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; set; }
        #endregion

        #region Command Methods
        /// <summary>
        /// Method raising event with parameter
        /// </summary>
        /// <param name="val">Variable routed to registered commands/methods</param>
        public void SelectVariablesCommandMethod( object val )
        {
            if( event_SelectVariables != null )
            {
                event_SelectVariables( val, new ViewModelEventArgs( this ) );
            }
        }
        #endregion

        #region Wire Function
        public override void WireCommands( object pMainParametersObject )
        {
            base.WireCommands( pMainParametersObject );
            ParametersObject = pMainParametersObject;
            // SelectVariablesCommand stays null until this runs.
            SelectVariablesCommand = new RelayCommand( SelectVariablesCommandMethod );
        }
        #endregion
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
