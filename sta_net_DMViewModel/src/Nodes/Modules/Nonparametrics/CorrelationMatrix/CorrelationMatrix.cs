using System;
using System.Windows;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

#pragma warning disable 0169

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CorrelationMatrix
{
    /// <summary>
    /// CorrelationMatrixSpec class.
    /// Inherits CorrelationMatrixSpecifications class.
    /// Contains all specifications for Nonparametrics correlations.
    /// </summary>
    [Guid("c9e2a289-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CorrelationMatrixSpec : CorrelationMatrixSpecifications, ICorrelationMatrixSpec
    {
        #region public CTORs
        public CorrelationMatrixSpec()
        {
        }
        #endregion
    }

    /// <summary>
    /// CorrelationMatrix class.
    /// Inherits ViewModelMainBase class.
    /// Contains ViewModel for Nonparametrics correlations.
    /// </summary>
    [Guid("c9e2a28a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CorrelationMatrix : DataMiningViewModelMainBase, ICorrelationMatrix
    {
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<CorrelationMatrix>( this.SaveXML() );
        }

        /// <summary>
        /// Summary spec not matched by xml specifications
        /// Does not serialized
        /// </summary>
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
            return Serialization.SerializeObject<CorrelationMatrix>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            CorrelationMatrix temp = (obj as CorrelationMatrix);
            // The spec is shared with obj, not copied.
            this.CorrelationMatrixSpec = temp.CorrelationMatrixSpec;
        }
        public override void LoadDefaultForNode(string xml)
        {
            CorrelationMatrix temp = Serialization.DeserializeObject<CorrelationMatrix>( xml );
            // Only the spec is loaded from the XML; the output document type is kept.
            this.CorrelationMatrixSpec = temp.CorrelationMatrixSpec;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        /// <summary>
        /// Private specifications
        /// Does not serialized
        /// </summary>
        [XmlIgnore]
        private CorrelationMatrixSpec CorrelationMatrixSpec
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

        /// <summary>
        /// Public specification.
        /// </summary>
        public CorrelationMatrixSpec Specifications { get; set; }

        #region CTORs
        /// <summary>
        /// Default CTOR.
        /// </summary>
        public CorrelationMatrix()
        {
            Specifications = new CorrelationMatrixSpec();
            // No downstream document by default.
            base.m_OutputDocumentForDownStream = CorrelationMatrixOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// This constructor is used by the user interface designer.
        /// </summary>
        public CorrelationMatrix( CorrelationMatrixSpec specifications)
        {
            // Leaves the output type and command wiring to the caller.
            Specifications = specifications;
        }

        /// <summary>
        /// Mandatory CTOR for .NET nodes
        /// </summary>
        /// <param name="model"></param>
        public CorrelationMatrix( IModel model ) : this()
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
                return this.OutputDocumentType != CorrelationMatrixOutputDocumentTypes.scNone;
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
                // Built once; the list order is the order offered to the user, with scNone first.
                if( m_DownstreamDocumentSpecification == null )
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView( this, new List<OutputItem>
                    {
                        new CorrelationMatrixOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = CorrelationMatrixOutputDocumentTypes.scNone },
                        new CorrelationMatrixOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CorrelationSpearmanRankR, Value = CorrelationMatrixOutputDocumentTypes.scSpearmanRankR },
                        new CorrelationMatrixOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CorrelationGamma, Value = CorrelationMatrixOutputDocumentTypes.scGamma },
                        new CorrelationMatrixOutputDocument { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CorrelationKendallTau, Value = CorrelationMatrixOutputDocumentTypes.scKendallTau },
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
                // Every list item must be a CorrelationMatrixOutputDocument, or the cast yields
                // null and the comparison throws.
                foreach( var variable in OutputDocumentForDownstreamView.Outputs )
                    if( (variable as CorrelationMatrixOutputDocument).Value == OutputDocumentType )
                        return variable as CorrelationMatrixOutputDocument;
                // Reached only when the stored type has no entry in the list.
                return null;
            }
            set
            {
                // A null or foreign item throws NullReferenceException here.
                OutputDocumentType = ( value as CorrelationMatrixOutputDocument ).Value;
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
                return Enum.GetName( typeof( CorrelationMatrixOutputDocumentTypes ), m_OutputDocumentForDownStream );
            }
            set
            {
                // Throws when the XML holds a name that is not a
                // CorrelationMatrixOutputDocumentTypes member.
                m_OutputDocumentForDownStream =  Enum.Parse( typeof( CorrelationMatrixOutputDocumentTypes ), value );
            }
        }
        /// <summary>
        /// Output document type.
        /// Does not serialize.
        /// </summary>
        [XmlIgnore]
        public CorrelationMatrixOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return  (CorrelationMatrixOutputDocumentTypes)m_OutputDocumentForDownStream ;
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
    /// Helper class with structure for CorrelationMatrix Downstream.
    /// </summary>
    [ComVisible(false)]
    public class CorrelationMatrixOutputDocument : OutputItem
    {
        public CorrelationMatrixOutputDocumentTypes Value { get; set; }
    }

    /// <summary>
    /// CorrelationMatrixSpecifications class.
    /// Inherits NonparametricsSpecifications class.
    /// Contains all specifications for Nonparametrics correlations.
    /// </summary>
    public class CorrelationMatrixSpecifications : NonparametricsSpecifications
    {
        #region Variables
        protected override string VariablesInternalUse
        {
            get
            {
                if( this.IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                {
                    // ComputeIndex 2 uses a single list from the third display; any other value
                    // writes the first and second lists as one quoted string joined by " | ".
                    if(ComputeIndex==2 )
                        return  string.Format( "\"{0}\"", MacroValue(this.ThirdVariableDisplay) );
                    else
                        return string.Format( "\"{0} | {1}\"", MacroValue( this.FirstVariableDisplay ),MacroValue( this.SecondVariableDisplay ) );
                }
                else
                    return m_VariablesStringForMacro;
            }
        }
        #endregion

        private bool m_bSpearmanRank;
        private bool m_bGamma;
        private bool m_bKendallTau;

        /// <summary>
        /// Specifies whether Spearman Rank is specification is enabled or not.
        /// </summary>
        public bool SpearmanRank
        {
            get
            {
                return m_bSpearmanRank;
            }
            set
            {
                m_bSpearmanRank = value;
                OnPropertyChanged( "SpearmanRank" );
            }
        }

        /// <summary>
        /// Specifies whether Gamma is specification is enabled or not.
        /// </summary>
        public bool Gamma
        {
            get
            {
                return m_bGamma;
            }
            set
            {
                m_bGamma = value;
                OnPropertyChanged( "Gamma" );
            }
        }

        /// <summary>
        /// Specifies whether Kendall Tau specification is enabled or not.
        /// </summary>
        public bool KendallTau
        {
            get
            {
                return m_bKendallTau;
            }
            set
            {
                m_bKendallTau = value;
                OnPropertyChanged( "KendallTau" );
            }
        }

        private bool m_bSummary = true;
        /// <summary>
        /// Specifies whether to include summary statistics and correlation tables.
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
        /// Specifies compute type of Correlation.
        /// </summary>
        public int ComputeIndex
        {
            get
            {
                return this.m_iComputeIndex;
            }
            set
            {
                this.m_iComputeIndex = value;
                this.OnPropertyChanged( "ComputeIndex" );
                // The panel visibilities derive from ComputeIndex, so they are re-raised whenever
                // it changes.
                this.OnPropertyChanged( "List2Visible" );
                this.OnPropertyChanged( "List1Visible" );
                this.OnPropertyChanged( "List1Invisible" );
            }
        }

        /// <summary>
        /// Starts at 2, the single-list mode, so List1Visible is shown and List2Visible is
        /// collapsed.
        /// </summary>
        private int m_iComputeIndex = 2;
        /// <summary>
        /// Specifies p values.
        /// </summary>
        public double Pvalue
        {
            get
            {
                return this.m_dPvalue;
            }
            set
            {
                this.m_dPvalue = value;
                this.OnPropertyChanged( "Pvalue" );
            }
        }

        /// <summary>
        /// Default p value of 0.05; no range check is made on assignment.
        /// </summary>
        private double m_dPvalue = 0.05;

        /// <summary>
        /// Validates visible propert of Panels
        /// Does not serialize
        /// </summary>
        [XmlIgnore]
        public Visibility List2Visible
        {
            get
            {
                // Collapsed takes no layout space, unlike Hidden used by the other two panels.
                if( ComputeIndex == 2 )
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
            // The setter ignores the value and only re-raises the notification; the getter always
            // derives from ComputeIndex.
            set
            {
                this.OnPropertyChanged( "List2Visible" );
                
            }
        }

        /// <summary>
        /// Validates visible propert of Panels
        /// Does not serialize
        /// </summary>
        [XmlIgnore]
        public Visibility List1Visible
        {
            get
            {
                if( ComputeIndex == 2 )
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged( "List1Visible" );
            }
        }

        /// <summary>
        /// Validates visible propert of Panels
        /// Does not serialize
        /// </summary>
        [XmlIgnore]
        public Visibility List1Invisible
        {
            get
            {
                // The opposite of List1Visible, so exactly one of the two is shown for any
                // ComputeIndex.
                if( ComputeIndex == 2 )
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
            set
            {
                this.OnPropertyChanged( "List1Invisible" );
            }
        }
        #region Functions for Serialization
        /// <summary>
        /// Specifies whether to serialize Variables in XM or not.
        /// Always true in our case.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeVariables()
        {
            return true;
        }
        /// <summary>
        /// Specifies whether to serialize Unsorted property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeUnSorted()
        {
            return false;
        }
        /// <summary>
        /// Specifies whether to serialize Ascending property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeAscending()
        {
            return false;
        }

        /// <summary>
        /// Specifies whether to serialize Descending property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeDescending()
        {
            return false;
        }

        /// <summary>
        /// Specifies whether to serialize Enable property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeEnable()
        {
            return false;
        }

        /// <summary>
        /// Specifies whether to serialize OutputtoSingleFolder property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeOutputtoSingleFolder()
        {
            return false;
        }

        /// <summary>
        /// Specifies whether to serialize LabelOutputs property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeLabelOutputs()
        {
            return false;
        }
        /// <summary>
        /// Specifies whether to serialize OutputAllGroups property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeOutputAllGroups()
        {
            return false;
        }
        /// <summary>
        /// Specifies whether to serialize AccumulateTabularResults property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeAccumulateTabularResults()
        {
            return false;
        }
        /// <summary>
        /// Specifies whether to serialize GroupingvariableDisplay property or not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeGroupingvariableDisplay()
        {
            return false;
        }
        #endregion    
    }
}
