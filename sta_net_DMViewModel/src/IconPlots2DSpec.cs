/*
 * Holds the icon plot settings used by the IconPlots2D view model: graph type, standardization
 * mode, the multiple subset condition and its on, off or none display. It also provides commands
 * that pass case label and subset selection to the model. WireCommands must run before the two
 * commands exist, and they reach the model only when the parameters object is a
 * GraphsViewModelMainBase whose ModelInterface is an IIconPlots2DModel. The setters keep the four
 * standardization flags mutually exclusive. A long list of ShouldSerialize overrides keeps the
 * inherited histogram and category settings out of the saved XML, while macro recording changes
 * how the variables and the subset condition are written.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
	public class IconPlots2DSpec: GraphsCommonSpecifications
	{

        #region Fields

        private bool m_bMultipleSubsetSelectionOn;
        /// <summary>
        /// Off starts true, so a new object begins with no standardization and the other three
        /// flags false.
        /// </summary>
        private bool m_bStandardizeOff = true;
        private bool m_bStandardizeVariables;
        private bool m_bStandardizeCases;
        private bool m_bStandardizeTwice;

        private MultipleSubsetCondition m_MultipleSubsetCondition;
        /// <summary>
        /// Backing field for SubsetOnOffDisplay; its getter overwrites this field on every read.
        /// </summary>
        private TextDisplay m_SubsetOnOffDisplay = new TextDisplay();
        #endregion Fields

        #region Constructors

        public IconPlots2DSpec() { }

        #endregion Constructors
        /// <summary>
        /// Base wiring runs first. The parameters object is then stored here, and both commands are
        /// replaced with new RelayCommand instances on each call.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;
            
            SelectMultipleSubsetCommand = new RelayCommand(this.MultipleSubsetSelection);
            SelectCaseLabelsVariableCommand = new RelayCommand(this.CaseLabelsVariableSelection);
        }
        /// <summary>
        /// Resolves the model on every read. It is null unless the parameters object is a
        /// GraphsViewModelMainBase whose ModelInterface is an IIconPlots2DModel; when it is null,
        /// both selection methods do nothing.
        /// </summary>
        private Nodes.Graphs.IIconPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase oVM = ParametersObject as GraphsViewModelMainBase;
                    if (oVM.ModelInterface != null)
                    {
                        return oVM.ModelInterface as Nodes.Graphs.IIconPlots2DModel;
                    }
                }
                return null;
            }
        }

        #region Properties

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the command argument and a ViewModelEventArgs wrapping the parameters object to
        /// the model's case label selection. Without a model interface the call is ignored.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));             
            }
        }


        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Toggles multiple subset selection. Turning it off only updates the flag and the display,
        /// while turning it on opens the model's subset dialog first and then reads the resulting
        /// condition.
        /// </summary>
        public void MultipleSubsetSelection(Object val)
        {
            // Without a model interface neither branch runs, so the flag and the display keep
            // their current values.
            if (CommandsInterface != null)
            {
                // An active selection is switched off here without reopening the dialog or
                // clearing the stored condition.
                if (MultipleSubsetSelectionOn == true) //'Turn Off Multiple Subset Selection
                {
                    MultipleSubsetSelectionOn = false;
                    this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF);
                }

                else //'Turn On Multiple Subset Selection
                {
                    MultipleSubsetSelectionOn = true;
                    // The checks below read MultipleSubsets only after this dialog call has
                    // returned.
                    CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
                    if (MultipleSubsets.TextFileString != "" || MultipleSubsets != null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON);
                    }
                    // This check runs after the one above. An empty TextFileString therefore ends
                    // with the None display and the flag back at false, even though the first
                    // check may already have set On.
                    if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);
						MultipleSubsetSelectionOn = false;
                    }
                }
            }
        }

        /// <summary>
        /// Raises a change notification on every set, even when the value does not change.
        /// </summary>
        public bool MultipleSubsetSelectionOn
        {
            get
            {                   
                return m_bMultipleSubsetSelectionOn;
            }
            set
            {
                m_bMultipleSubsetSelectionOn = value;
                OnPropertyChanged("MultipleSubsetSelectionOn");
            }
        }
        /// <summary>
        /// While a macro is being recorded, the variables are written as the quoted macro value of
        /// the first variable's display text. Otherwise the base field's string is returned as is.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

         #region SubsetOnOffDisplay
		/// <summary>
		/// Derived on every read from MultipleSubsetSelectionOn and the condition text: on gives
		/// On, off with empty text gives None, and anything else gives Off. A value passed to the
		/// setter is stored and notified, but it lasts only until the next read replaces it.
		/// </summary>
		[XmlIgnore]
        public TextDisplay SubsetOnOffDisplay
        {
            get
            {
                if (MultipleSubsetSelectionOn)
                {
                    return m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON);
                }
                if (MultipleSubsetSelectionOn == false)
                {
                    // Example: with selection off and an empty TextFileString, the result is None;
                    // with selection off and a non-empty text, control falls through to Off.
                    if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                    {
                        return m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);
                    }

                }
                return m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF);
            }
            set
            {
                m_SubsetOnOffDisplay = value;
                OnPropertyChanged("SubsetOnOffDisplay");
            }

        }	
		 #endregion SubsetOnOffDisplay
        /// <summary>
        /// Outside macro recording the condition is created on first read, so it is never null
        /// there. During recording the stored value is returned as it is, which may be null.
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_MultipleSubsetCondition == null)
                    {
                        m_MultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                // Every read pushes the current parameters object onto the condition. This keeps
                // it in step after WireCommands or SaveXMLViewModel change that object.
                if (m_MultipleSubsetCondition != null)
                {
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
            set
            {
                m_MultipleSubsetCondition = value;
            }
            
             

        }

        /// <summary>
        /// XmlSerializer reads this through its ShouldSerialize naming pattern. Outside macro
        /// recording the condition is always written; during recording it is written only when
        /// selection is on and the condition text is non-empty.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return ((MultipleSubsetSelectionOn & MultipleSubsets.TextFileString != "") || IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// GraphTypesIndex maps this enum to a list position. This setter raises a notification for
        /// GraphType only.
        /// </summary>
        public TypeOfIcon GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }
        private global::STATISTICA.TypeOfIcon m_iGraphType;
        
        /// <summary>
        /// Maps the eight icon types to positions 0 through 7 in the order listed; for example,
        /// se_chernoffs is 4 and index 7 is se_sunray. Any other type or index throws a plain
        /// Exception. This property is not serialized because GraphType carries the same value.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfIcon.se_avL:
                        return 0;
                    case TypeOfIcon.se_avM:
                        return 1;
                    case TypeOfIcon.se_avS:
                        return 2;
                    case TypeOfIcon.se_staticray:
                        return 3;
                    case TypeOfIcon.se_chernoffs:
                        return 4;
                    case TypeOfIcon.se_histograms:
                        return 5;
                    case TypeOfIcon.se_binning:
                        return 6;
                    case TypeOfIcon.se_sunray:
                        return 7;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        this.GraphType = TypeOfIcon.se_avL;
                        break;
                    case 1:
                        this.GraphType = TypeOfIcon.se_avM;
                        break;
                    case 2:
                        this.GraphType = TypeOfIcon.se_avS;
                        break;
                    case 3:
                        this.GraphType = TypeOfIcon.se_staticray;
                        break;
                    case 4:
                        this.GraphType = TypeOfIcon.se_chernoffs;
                        break;
                    case 5:
                        this.GraphType = TypeOfIcon.se_histograms;
                        break;
                    case 6:
                        this.GraphType = TypeOfIcon.se_binning;
                        break;
                    case 7:
                        this.GraphType = TypeOfIcon.se_sunray;
                        break;
                    default:
                        throw new System.Exception();
                }
                // Setting through the index raises both notifications: GraphType from its own
                // setter, then GraphTypesIndex here.
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        /// <summary>
        /// Plain string storage with no change notification. Both condition strings are serialized
        /// as they are.
        /// </summary>
        private string m_sMulSubsetsConditionsini;
        public string MulSubsetsConditionsini
        {
            get
            {
                return m_sMulSubsetsConditionsini;
            }
            set
            {
                m_sMulSubsetsConditionsini = value;
            }
        }
        private string m_sMulSubsetsConditionsParsed;
        public string MulSubsetsCondtionParsed
        {
            get
            {
                return m_sMulSubsetsConditionsParsed;
            }
            set
            {
                m_sMulSubsetsConditionsParsed = value;
            }
        }
        //Visibility Collapsed for ZCoordinate Item and VCoordinate Item
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            // Always returns Collapsed, whatever was assigned.
            get
            {
                return Visibility.Collapsed;
            }
            // The assigned value is discarded; only the notification is raised.
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }
       
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            // Always returns false. Setting it only raises the notification and stores nothing.
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }
        #region NewLayout
        #region Standardize Options
        /// <summary>
        /// The four standardization flags act as one choice. Setting any of them to true first sets
        /// the other three to false, then stores the value and notifies all four names. Setting one
        /// to false clears only that flag, so all four can end up false, and nothing switches Off
        /// back on.
        /// </summary>
        public bool StandardizeOff
        {
            get
            {
                return m_bStandardizeOff;
            }
            set
            {
                // The nested setters are called with false, which skips their own clearing branch,
                // so these calls do not recurse any further.
                if (value == true)
                {
                    StandardizeVariables = false;
                    StandardizeCases = false;
                    StandardizeTwice = false;
                }
                m_bStandardizeOff = value;
                OnPropertyChanged("StandardizeTwice");
                OnPropertyChanged("StandardizeCases");
                OnPropertyChanged("StandardizeVariables");
                OnPropertyChanged("StandardizeOff");
            }
        }
        public bool StandardizeVariables
        {
            get
            {
                return m_bStandardizeVariables;
            }
            set
            {
                // Example: setting this to true while Off is true sets Off, Cases and Twice to
                // false, each of which notifies all four names. It then stores true and notifies
                // the four names once more.
                if (value == true)
                {
                    StandardizeOff = false;
                    StandardizeCases = false;
                    StandardizeTwice = false;
                    
                }
                m_bStandardizeVariables = value;
                OnPropertyChanged("StandardizeTwice");
                OnPropertyChanged("StandardizeCases");
                OnPropertyChanged("StandardizeVariables");
                OnPropertyChanged("StandardizeOff");

            }
        }
        public bool StandardizeCases
        {
            get
            {
                return m_bStandardizeCases;
            }
            set
            {
                // Same exclusion as the other flags, with the others cleared in a different order.
                // The final state is the same because every nested call sets false.
                if (value == true)
                {
                    StandardizeTwice = false;
                    StandardizeOff = false;
                    StandardizeVariables = false;
                }
                m_bStandardizeCases = value;
                OnPropertyChanged("StandardizeTwice");
                OnPropertyChanged("StandardizeCases");
                OnPropertyChanged("StandardizeVariables");
                OnPropertyChanged("StandardizeOff");
            }
        }
        public bool StandardizeTwice
        {
            get
            {
                return m_bStandardizeTwice;
            }
            set
            {
                if (value == true)
                {
                    StandardizeOff = false;
                    StandardizeVariables = false;
                    StandardizeCases = false;
                }
                m_bStandardizeTwice = value;
                OnPropertyChanged("StandardizeTwice");
                OnPropertyChanged("StandardizeCases");
                OnPropertyChanged("StandardizeVariables");
                OnPropertyChanged("StandardizeOff");
            }
        }
        #endregion Standardize Options
        #endregion NewLayout


        #endregion Properties

        #region ShouldSerialize
         #region Histogram For All
        /// <summary>
        /// XmlSerializer omits a property whose ShouldSerialize method returns false. None of the
        /// inherited histogram categorization settings in this region therefore reach this node's
        /// XML, though their values in memory stay as they are.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatOn()
        {
            return false;
        }
        public override bool ShouldSerializeHistNumXCatCategories()
        {
            return false;
        }
        public override bool ShouldSerializeHistNumYCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatIntMode()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatAuto()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatUnique()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatUnsorted()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatAsc()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatDesc()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatBoundaries()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatCategories()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatCodes()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatSubsets()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatIntMode()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatAuto()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatUnique()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatUnsorted()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatAsc()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatDesc()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatBoundaries()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatCategories()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatCodes()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatSubsets()
        {
            return false;
        }

        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }
        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }
        #endregion Histogram
         #region XCatMulSubsetsConditions
        /// <summary>
        /// The X and Y category subset conditions, both raw and parsed, are likewise never written.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions()
        {
            return false;
        }
        public override bool ShouldSerializeYCatMulSubsetsConditions()
        {
            return false;
        }
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
        {
            return false;
        }
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
        {
            return false;
        }
        #endregion
        /// <summary>
        /// The category variables below are kept out of the XML as well, along with the boundary
        /// range, upper boundary, min, interval, max, text and definition settings.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeXCatSpecifyBoundaryRange()
        {
            return false;
        }
        public override bool ShouldSerializeYCatSpecifyBoundaryRange()
        {
            return false;
        }
        public override bool ShouldSerializeXCatEnterUpperBoundary()
        {
            return false;
        }
        public override bool ShouldSerializeYCatEnterUpperBoundary()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryMin()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryInterval()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryMax()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryText()
        {
            return false;
        }


        public override bool ShouldSerializeYCatBoundaryMin()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryInterval()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryMax()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryText()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        #endregion ShouldSerialize
    }
}
