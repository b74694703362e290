/*
 * Holds the option state for a categorized normal probability plot dialog that categorizes
 * separately along X and Y. It also turns the dialog's buttons into relay commands that forward to
 * a model reached through the shared parameters object. WireCommands stores that object and builds
 * the commands. Each handler then looks up the model interface on demand and does nothing when it
 * is missing. Most options are bool groups that act like radio buttons: setting one member true
 * clears its siblings through their setters, and every setter raises change notifications for the
 * group and for the enable and visibility properties that read it. Index properties map library
 * enum values to selection positions, and several getters and ShouldSerialize methods change their
 * output while the macro-recording flag is set.
 */
using System;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel
{
    using STATISTICA = global::STATISTICA;

    /// <summary>
    /// Extends the shared graph specification base. ParametersObject, OnPropertyChanged, IsFlagSet,
    /// MacroValue and the variable strings are inherited, and the overrides here replace the base's
    /// variable display, dialog title and serialization behavior for this plot.
    /// </summary>
    public class CategorizedNormalProbabilityPlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Must run before a bound view invokes any command here, because the command properties
        /// stay null until they are assigned in this method.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            // The base wiring runs first, and then the parameters object is stored so
            // CommandsInterface can reach the model when a command later fires.
            base.WireCommands(pMainParametersObject);
            // Every handler reads this object twice: once through CommandsInterface and once when
            // it wraps it in a new ViewModelEventArgs.
            ParametersObject = pMainParametersObject;

            //histogram boundaries
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            // Each boundary pair has a selection command and an OK command. The selection handlers
            // forward to the model's boundary-dialog methods and the OK handlers forward to its
            // boundary-OK methods, one pair for X and one for Y.
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);

            //codes
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
            SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
            //multiple subsets
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
        }

        /// <summary>
        /// Resolved on every read rather than cached, so a model attached to the parameters object
        /// after WireCommands still gets found. The result is null when no parameters object is
        /// set, when it is not a GraphsViewModelMainBase, when its ModelInterface is null, or when
        /// that model does not implement this plot's interface, because the as cast then yields
        /// null.
        /// </summary>
        private ICategorizedNormalProbabilityPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null)
                {
                    if (ParametersObject is GraphsViewModelMainBase)
                    {
                        GraphsViewModelMainBase theParams = ParametersObject as GraphsViewModelMainBase;
                        // A null ModelInterface falls through to the final return null. The
                        // handlers treat that null as "no model yet" and skip the call.
                        if (theParams.ModelInterface != null)
                            return theParams.ModelInterface as ICategorizedNormalProbabilityPlots2DModel;
                    }
                }
                return null;
            }
        }
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// All handlers in this class follow one pattern. They read CommandsInterface, return
        /// quietly when it is null, and otherwise pass the command parameter plus a new
        /// ViewModelEventArgs built around the current parameters object.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the X category code selection. The Y handler below calls the model's matching Y
        /// method with the same arguments.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        public void YCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }

        //histogram boundaries
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Forwards the OK of the X boundary dialog. YHistogramBoundaryOK does the same for the Y
        /// dialog through a separate model method.
        /// </summary>
        public void HistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the model to open the X boundary dialog. Nothing happens until WireCommands has
        /// stored a parameters object whose model implements the interface.
        /// </summary>
        public void HistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        /// <summary>
        /// When true, the boundaries are given as a range (minimum, interval, maximum).
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            // Turning range mode on clears the text-list flag by writing its field directly, so
            // EnterUpperBoundary's setter does not run and only the notifications here fire.
            // Turning it off leaves the other flag alone, so both flags can be false. All four
            // names are raised because the two Enable properties read these flags.
            set
            {
                if (value)
                {
                    m_bEnterUpperBoundary = false;;
                }
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// When true, the boundaries are entered as a text list.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            // Mirrors SpecifyBoundaryRange. Turning text-list entry on clears the range field
            // directly, while turning it off changes nothing else.
            set
            {
                if (value)
                {
                    m_bSpecifyBoundaryRange = false;
                }
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        /// <summary>
        /// The defaults start in text-list entry, with EnterUpperBoundary true and
        /// SpecifyBoundaryRange false.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;
        private bool m_bEnterUpperBoundary = true;
        private double m_dBoundaryMin;
        /// <summary>
        ///The lower limit bound of first category (histogram interval). Can be real or integer, represented by a double value        
        /// </summary>
        public double BoundaryMin
        {
            get
            {
                return m_dBoundaryMin;
            }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }
        /// <summary>
        /// The interval starts at 1.0 while the minimum and maximum start at 0. A fresh
        /// specification switched to range mode therefore shows 0 / 1 / 0 in
        /// AdvPreviousBoundaryDisplay.
        /// </summary>
        private double m_dBoundaryInterval = 1.0;
        /// <summary>
        ///The <see cref="BoundaryInterval"/> value, expressed as a real or integer.
        /// </summary>
        public double BoundaryInterval
        {
            get
            {
                return m_dBoundaryInterval;
            }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
    }
        private double m_dBoundaryMax;
        /// <summary>
        /// The upper limit on the <see cref="BoundaryInterval"/> interval, expressed as a real or integer.
        /// </summary>
        public double BoundaryMax
        {
            get
            {
                return m_dBoundaryMax;
            }
            set
            {
                m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }
        private string m_sBoundaryText;
        /// <summary>
        /// A string containing boundary values. Values within the text string must be separated by semi-colons (;).
        /// </summary>
        public string BoundaryText
        {
            get
            {
                // While the macro-recording flag is set, the text comes back wrapped in double
                // quotes: the stored text 1;2;5 reads as "1;2;5" with the quotes included. A null
                // field reads as an empty pair of quotes, because string.Format writes null as
                // nothing.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sBoundaryText);
                return m_sBoundaryText;
            }
            set
            {
                // In range mode the setter also assigns AdvPreviousBoundaryDisplay, which raises
                // that property's notifications and AdvBoundaryDisplay's. The getter there
                // rebuilds its value from the current state on every read, so views see the
                // formatted range rather than the text assigned here.
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange)
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                OnPropertyChanged("BoundaryText");
            }
        }
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            // True exactly when range mode is on. The setter ignores its value and only raises the
            // notification, so assigning anything forces bound views to re-read. The other Enable
            // and Visibility properties in this class follow the same pattern.
            get
            {
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("EnableSpecifyBoundaryRange"); }
        }
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            // True exactly when text-list entry is on. Both boundary-mode setters raise this name,
            // so it refreshes whichever flag changes.
            get
            {
                if (EnterUpperBoundary)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("EnableEnterUpperBoundary"); }
        }

        global::STATISTICA.TypeBoundaryDef m_BoundariesDefintion;
        /// <summary>
        /// Required.
        /// Specifies how the boundary values should be interpreted:
        /// BdLower: Lower limits; each category bound includes the lower limit;
        /// BdUpper: Upper limits; each category bound includes the upper limit
        /// </summary>
        public global::STATISTICA.TypeBoundaryDef BoundariesDefintion
        {
            get
            {
                return m_BoundariesDefintion;
            }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }
             // Histogram boundary definitions
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Maps the enum to a selection position: BdLower is 0 and BdUpper is 1. Any other
                // enum value throws a plain Exception, so the field must hold one of these two
                // before a view reads the index.
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BdLower: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BdUpper: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                // Stores through BoundariesDefintion, whose setter already raises that name, and
                // then raises both names here. An index other than 0 or 1 throws before anything
                // is stored or raised.
                switch (value)
                {
                    case 0: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BdLower; break;
                    case 1: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BdUpper; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        //y-axis histogram boundaries
        [XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// Y counterpart of HistogramBoundaryOK. It forwards to the model's Y boundary-OK method.
        /// </summary>
        public void YHistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Y counterpart of HistogramBoundarySelection. It forwards to the model's Y
        /// boundary-dialog method.
        /// </summary>
        public void YHistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        private bool m_bYSpecifyBoundaryRange;
        /// <summary>
        /// When true, the Y boundaries are given as a range (minimum, interval, maximum).
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get
            {
                return m_bYSpecifyBoundaryRange;
            }
            // Applies the same exclusion as SpecifyBoundaryRange to the Y pair. Range mode on
            // clears the Y text-list field directly, and turning it off leaves the Y text-list
            // flag as it was.
            set
            {
                if (value)
                {
                    m_bYEnterUpperBoundary = false;
                    ;
                }
                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }
        private bool m_bYEnterUpperBoundary = true;
        /// <summary>
        /// When true, the Y boundaries are entered as a text list.
        /// </summary>
        public bool YEnterUpperBoundary
        {
            get
            {
                return m_bYEnterUpperBoundary;
            }
            // Y counterpart of EnterUpperBoundary. Turning it on clears the Y range field directly
            // and then raises all four Y names.
            set
            {
                if (value)
                {
                    m_bYSpecifyBoundaryRange = false;
                }
                m_bYEnterUpperBoundary = value;
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }
        private double m_dYBoundaryMin;
        /// <summary>
        ///The lower limit bound of first category (histogram interval). Can be real or integer, represented by a double value        
        /// </summary>
        public double YBoundaryMin
        {
            get
            {
                return m_dYBoundaryMin;
            }
            set
            {
                m_dYBoundaryMin = value;
                OnPropertyChanged("YBoundaryMin");
            }
        }
        /// <summary>
        /// Same defaults as the X range: the interval starts at 1.0 and the minimum and maximum
        /// start at 0.
        /// </summary>
        private double m_dYBoundaryInterval = 1.0;
        /// <summary>
        ///The <see cref="YBoundaryInterval"/> value, expressed as a real or integer.
        /// </summary>
        public double YBoundaryInterval
        {
            get
            {
                return m_dYBoundaryInterval;
            }
            set
            {
                m_dYBoundaryInterval = value;
                OnPropertyChanged("YBoundaryInterval");
            }
    }
        private double m_dYBoundaryMax;
        /// <summary>
        /// The upper limit on the <see cref="YBoundaryInterval"/> interval, expressed as a real or integer.
        /// </summary>
        public double YBoundaryMax
        {
            get
            {
                return m_dYBoundaryMax;
            }
            set
            {
                m_dYBoundaryMax = value;
                OnPropertyChanged("YBoundaryMax");
            }
        }
        private string m_sYBoundaryText;
        /// <summary>
        /// A string containing boundary values. Values within the text string must be separated by semi-colons (;).
        /// </summary>
        public string YBoundaryText
        {
            get
            {
                // Same quoting rule as BoundaryText. The Y text is wrapped in double quotes only
                // while the macro-recording flag is set.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sYBoundaryText);
                return m_sYBoundaryText;
            }
            set
            {
                m_sYBoundaryText = value;
                if (SpecifyBoundaryRange)
                    YAdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                OnPropertyChanged("YBoundaryText");
            }
        }
        [XmlIgnore]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                if (YSpecifyBoundaryRange)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("YEnableSpecifyBoundaryRange"); }
        }
        [XmlIgnore]
        public bool YEnableEnterUpperBoundary
        {
            get
            {
                if (YEnterUpperBoundary)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("YEnableEnterUpperBoundary"); }
        }

        global::STATISTICA.TypeBoundaryDef m_YBoundariesDefintion;
        /// <summary>
        /// Required.
        /// Specifies how the Y boundary values should be interpreted:
        /// BdLower: Lower limits; each category bound includes the lower limit;
        /// BdUpper: Upper limits; each category bound includes the upper limit
        /// </summary>
        public global::STATISTICA.TypeBoundaryDef YBoundariesDefintion
        {
            get
            {
                return m_YBoundariesDefintion;
            }
            set
            {
                m_YBoundariesDefintion = value;
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
             // Histogram boundary definitions
        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                // Same mapping as BoundariesDefinitionIndex, applied to YBoundariesDefintion:
                // BdLower is 0, BdUpper is 1, and any other value throws.
                switch (YBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BdLower: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BdUpper: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                // The setter stores through YBoundariesDefintion and raises both Y names. An index
                // other than 0 or 1 throws before any change.
                switch (value)
                {
                    case 0: YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BdLower; break;
                    case 1: YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BdUpper; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
    }
        
        protected override string VariablesInternalUse {
            get {
        // In macro mode the three variable displays go through MacroValue and are joined with " |
        // " inside one pair of double quotes, so the values A, B and C become "A | B | C" with the
        // quotes. Otherwise the inherited m_VariablesStringForMacro is returned unchanged.
        if ( IsFlagSet ( XMLSerializationIdentifiers.xmlrecordMacro ) )
        {
            return string.Format ( "\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay),
                                                        MacroValue(SecondVariableDisplay),
                                                        MacroValue ( ThirdVariableDisplay ) );
            }
        return m_VariablesStringForMacro;
            }
        }
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // Positions 0, 1 and 2 map, in that order, to tpScatterplotY__X,
                // tpDifferencesY_X__X and tpDifferencesY_X__Z. Any other graph type makes the
                // getter throw.
                switch (GraphType)
                {
                    case global::STATISTICA.TypeProbabilityPlot.tpScatterplotY__X: return 0;
                    case global::STATISTICA.TypeProbabilityPlot.tpDifferencesY_X__X: return 1;
                    case global::STATISTICA.TypeProbabilityPlot.tpDifferencesY_X__Z: return 2;                

                    default: throw new Exception();
                }
            }
            set
            {
                // Stores through GraphType, which raises its own name, and then raises
                // GraphTypesIndex. An index outside 0 to 2 throws with no change made.
                switch (value)
                {
                    case 0: GraphType = global::STATISTICA.TypeProbabilityPlot.tpScatterplotY__X; break;
                    case 1: GraphType = global::STATISTICA.TypeProbabilityPlot.tpDifferencesY_X__X; break;
                    case 2: GraphType = global::STATISTICA.TypeProbabilityPlot.tpDifferencesY_X__Z; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("GraphTypesIndex");
            }
        }
        private global::STATISTICA.TypeProbabilityPlot m_iGraphType;
        /// <summary>
        /// Required. Graph type.
        /// </summary>
        public global::STATISTICA.TypeProbabilityPlot GraphType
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

        /// <summary>
        /// Required. How ties are handled.
        /// </summary>
        private bool m_bDoNotAssignAverageRanks = true;
        /// <summary>
        /// Starts true, so a new specification has average-rank assignment switched off until this
        /// is cleared.
        /// </summary>
        public bool DoNotAssignAverageRanks
        {
            get
            {
                return m_bDoNotAssignAverageRanks;
            }
            set
            {
                m_bDoNotAssignAverageRanks = value;
                OnPropertyChanged("DoNotAssignAverageRanks");
            }
        }

        private bool m_bDisplayConfBands;
        /// <summary>
        /// Required. true or false.  
        /// </summary>
        public bool DisplayConfBands
        {
            get
            {
                return m_bDisplayConfBands;
            }
            set
            {
                m_bDisplayConfBands = value;
                OnPropertyChanged("DisplayConfBands");
            }
        }
        /// <summary>
        /// Starts at CBL999, which ConfBandsLevelIndex reports as position 3.
        /// </summary>
        private global::STATISTICA.TypeFitDistConfBandsLevel m_ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBL999;
        /// <summary>
        /// Required. Specifies the confidence level for displaying confidence bands for the fitted function. 
        /// </summary>
        public global::STATISTICA.TypeFitDistConfBandsLevel ConfBandsLevel
        {
            get
            {
                return m_ConfBandsLevel;
            }
            set
            {
                m_ConfBandsLevel = value;
                OnPropertyChanged("ConfBandsLevel");
            }
        }
        [XmlIgnore]
        public Int32 ConfBandsLevelIndex
        {
            get
            {
                // Positions 0 to 4 follow the order CBL90, CBL95, CBL99, CBL999, CBLCustom. Any
                // other level makes the getter throw.
                switch (ConfBandsLevel)
                {
                    case global::STATISTICA.TypeFitDistConfBandsLevel.CBL90: return 0;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.CBL95: return 1;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.CBL99: return 2;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.CBL999: return 3;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.CBLCustom: return 4;
                    default: throw new Exception();
                }
            }
            set
            {
                // Stores through ConfBandsLevel, so both the level name and the index name are
                // raised. An index outside 0 to 4 throws before anything is stored.
                switch (value)
                {
                    case 0: ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBL90; break;
                    case 1: ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBL95; break;
                    case 2: ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBL99; break;
                    case 3: ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBL999; break;
                    case 4: ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.CBLCustom; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }
       
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                // True exactly when X unique-values mode is on. XIntervalsUniqueValues raises this
                // name, so the bound control updates when that mode changes.
                if (XIntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set {
                OnPropertyChanged("EnableQuickUniqueValues");
            }

        }
        [XmlIgnore]
        public bool EnableQuickCodes
        {
            get
            {
                // Enabled as soon as a first variable string exists, even an empty one, because
                // only null is tested.
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }
            set {
                OnPropertyChanged("EnableQuickCodes");
            }
        }
        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get
            {
                // True exactly when Y unique-values mode is on. YIntervalsUniqueValues raises this
                // name.
                if (YIntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableYQuickUniqueValues");
            }
        }
        /// <summary>
        /// X integer mode starts on, so a new specification begins in integer categorization with
        /// the other five X modes off.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;
        public bool XIntervalsIntegerMode
        {
            get
            {
                return m_bXIntervalsIntegerMode;
            }
            // This is one of six mutually exclusive X modes: integer, unique values, categories,
            // codes, boundaries and subsets. Setting one true clears the other five through their
            // setters. Each of those receives false, skips its own clearing block, and only stores
            // and notifies, so the recursion goes one level deep. Setting false clears only this
            // flag, so all six can be false. While changes go through the setters, at most one of
            // the six is true.
            set
            {
                if (value)
                {
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                // The field is written after the siblings are cleared. The notifications then
                // cover every flag in the group plus the three visibility properties that read the
                // boundary, code and subset flags.
                m_bXIntervalsIntegerMode = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
         private bool m_bYIntervalsIntegerMode = true;
        public bool YIntervalsIntegerMode
        {
            get
            {
                return m_bYIntervalsIntegerMode;
            }
            // Y counterpart of XIntervalsIntegerMode. It applies the same six-way exclusion over
            // the Y flags and raises the Y visibility names.
            set
            {
                if (value)
                {
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsIntegerMode = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        private bool m_bXIntervalsUniqueValues = false;
        public bool XIntervalsUniqueValues
        {
            get
            {
                return m_bXIntervalsUniqueValues;
            }
            set
            {
                // Example: with integer mode on, setting this true first runs
                // XIntervalsIntegerMode = false, which stores false and raises its names. The
                // other four siblings are then cleared the same way, and finally this field is set
                // true.
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsUniqueValues = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                // Besides the group names, this raises EnableQuickUniqueValues, whose value
                // follows this flag directly.
                OnPropertyChanged("EnableQuickUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCategories");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
        }
            
        }
        
        private bool m_bYIntervalsUniqueValues = false;
        public bool YIntervalsUniqueValues
        {
            get
            {
                return m_bYIntervalsUniqueValues;
            }
            set
            {
                // Same exclusion as the X version over the Y flags. It also raises
                // EnableYQuickUniqueValues, which reads this flag.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsUniqueValues = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("EnableYQuickUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        private bool m_bXIntervalsCategories = false;
        public bool XIntervalsCategories
        {
            get
            {
                return m_bXIntervalsCategories;
            }
            set
            {
                // Clears the other five X modes when turned on. Turning it off leaves them as they
                // are.
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsCategories = value;
                // The categories flag is also copied into m_bHistAdvIntervalsCategories.
                // YIntervalsCategories writes the same field, so it holds the value from whichever
                // axis changed categories mode last.
                m_bHistAdvIntervalsCategories = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
               
        private bool m_bYIntervalsCategories = false;
        public bool YIntervalsCategories
        {
            get
            {
                return m_bYIntervalsCategories;
            }
            set
            {
                // Y categories mode. It clears the other five Y flags when turned on and shares
                // m_bHistAdvIntervalsCategories with the X setter.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bXIntervalsCodes = false;
        public bool XIntervalsCodes
        {
            get
            {
                return m_bXIntervalsCodes;
            }
            set
            {
                // X codes mode. Turning it on clears the other five X modes.
                // HistAdvIntervalsCodesVisibility reads this flag and becomes Visible.
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsCodes = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsUnique");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bYIntervalsCodes = false;
        public bool YIntervalsCodes
        {
            get
            {
                return m_bYIntervalsCodes;
            }
            set
            {
                // Y codes mode. Turning it on clears the other five Y modes and makes
                // YHistAdvIntervalsCodesVisibility Visible.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsCodes = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        
        /// <summary>
        /// X sorting starts unsorted, with ascending and descending both off.
        /// </summary>
        private bool m_bXUnsorted = true;
        public bool XUnsorted
        {
            get
            {
                return m_bXUnsorted;
            }
            set
            {
                // This is a three-way X sort choice: unsorted, ascending or descending. Setting
                // one true clears the other two through their setters. Those calls pass false, so
                // they store and notify without recursing further.
                if (value)
                {
                    XAsc = false;
                    XDesc = false;
                }
                m_bXUnsorted = value;
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XAsc");
            }
        }
        private bool m_bYUnsorted = true;
        public bool YUnsorted
        {
            get
            {
                return m_bYUnsorted;
            }
            set
            {
                // Same three-way rule for the Y sort flags. Setting false on any of them can leave
                // all three off.
                if (value)
                {
                    YAsc = false;
                    YDesc = false;
                }
                m_bYUnsorted = value;
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YAsc");
            }
        }
        private bool m_bXAsc = false;
        public bool XAsc
        {
            get
            {
                return m_bXAsc;
            }
            set
            {
                // Ascending clears unsorted and descending before storing true.
                if (value)
                {
                    XUnsorted = false;
                    XDesc = false;
                }
                m_bXAsc = value;
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
                OnPropertyChanged("XDesc");
            }
        }
        private bool m_bYAsc = false;
        public bool YAsc
        {
            get
            {
                return m_bYAsc;
            }
            set
            {
                if (value)
                {
                    YUnsorted = false;
                    YDesc = false;
                }
                m_bYAsc = value;
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
                OnPropertyChanged("YDesc");
            }
        }
        private bool m_bXDesc = false;
        public bool XDesc
        {
            get
            {
                return m_bXDesc;
            }
            set
            {
                if (value)
                {
                    // Descending clears unsorted and ascending before storing true. The raised
                    // names cover all three so radio-style views stay in step.
                    XUnsorted = false;
                    XAsc = false;
                }
                m_bXDesc = value;
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
            }
        }
        private bool m_bYDesc = false;
        public bool YDesc
        {
            get
            {
                return m_bYDesc;
            }
            set
            {
                if (value)
                {
                    YUnsorted = false;
                    YAsc = false;
                }
                m_bYDesc = value;
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
            }
        }
      
        /// <summary>
        /// X category count defaults to 10. The setter stores any int, including zero or a negative
        /// value, without a range check.
        /// </summary>
        private int m_iXCategories = 10;
        public int XCategories
        {
            get
            {
                return m_iXCategories;
            }
            set
           {
                m_iXCategories = value;
                OnPropertyChanged("XCategories");
            }
        }
        /// <summary>
        /// Y category count also defaults to 10 and is stored unchecked.
        /// </summary>
        private int m_iYCategories = 10;
        public int YCategories
        {
            get
            {
                return m_iYCategories;
            }
            set
            {
                m_iYCategories = value;
                OnPropertyChanged("YCategories");
            }
        }
        private string m_sDialogTitle1 = "";
        [XmlIgnore]
        public override String DialogTitle1
        {
            get
            {
                // Built on every read from the boundary-dialog resource text followed by
                // SecondVariableString, so the title follows the currently chosen variable. A null
                // variable string adds nothing, because string concatenation treats null as empty.
                return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }
        private string m_sDialogTitle3 = "";
        [XmlIgnore]
        public override String DialogTitle3
        {
            get
            {
                // Same construction as DialogTitle1, but using ThirdVariableString, the variable
                // that drives Y categorization here.
                return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + ThirdVariableString;
            }
            set
            {
                m_sDialogTitle3 = value;
                OnPropertyChanged("DialogTitle3");
            }
        }
        /// <summary>
        /// Plain stored flag with change notification. Nothing else in this class reads it.
        /// </summary>
        private bool m_bShapiroWilkTest;
        public bool ShapiroWilkTest
        {
            get
            {
                return m_bShapiroWilkTest;
            }
            set
            {
                m_bShapiroWilkTest = value;
                OnPropertyChanged("ShapiroWilkTest");
            }
        }
        private bool m_bYCategoriesOn;
        public bool YCategoriesOn
        {
            get
            {
                return m_bYCategoriesOn;
            }
            // Also raises YCategoriesEnabled, which returns this flag. ThirdVariableString's
            // setter drives this flag from whether a third variable is chosen.
            set
            {
                m_bYCategoriesOn = value;
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        [XmlIgnore]
        public bool YCategoriesEnabled
        {
            // Returns exactly YCategoriesOn. Like the other Enable properties, its setter only
            // re-raises the notification.
            get
            {
                if (YCategoriesOn)
                    return true;
                else
                    return false;
            }
            set { OnPropertyChanged("YCategoriesEnabled"); }
        }
       
        /// <summary>
        /// Layout starts separate. LayoutSeperate and LayoutOverlaid form a two-way choice.
        /// </summary>
        private bool m_bLayoutSeperate = true;
        public bool LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }
            // Turning separate layout on clears overlaid through its setter. That nested call
            // passes false and does not come back here.
            set
            {
                if (value)
                {
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        private bool m_bLayoutOverlaid = false;
        public bool LayoutOverlaid
        {
            get
            {
                return m_bLayoutOverlaid;
            }
            // Turning overlaid on clears separate through its setter. Turning either off leaves
            // both false.
            set
            {
                if (value)
                {
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }
        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
                // Uses the same null test as EnableQuickCodes, so an empty first variable string
                // still enables the control.
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }
        [XmlIgnore]
        public bool YEnableBoundariesCodes
        {
            get
            {
                // Tests the count of third variables rather than a string, so it is false when
                // none are selected. ThirdVariableString's setter raises this name when the
                // variable changes.
                return ThirdVariablesCount > 0;                
            }
            set
            {
                OnPropertyChanged("YEnableBoundariesCodes");
            }
        }
        [XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                // Same null test on FirstVariableString as the other code-related enable
                // properties.
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("EnableAdvCodes"); }
        }
        private bool m_bXIntervalsBoundaries = false;
        public bool XIntervalsBoundaries
        {
            get
            {
                return m_bXIntervalsBoundaries;
            }
            set
            {
                // X boundaries mode. It clears the other five X modes when turned on.
                // HistAdvIntervalsBoundariesVisibility reads this flag.
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsSubsets = false;
                    
                }
                m_bXIntervalsBoundaries = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        private bool m_bYIntervalsBoundaries = false;
        public bool YIntervalsBoundaries
        {
            get
            {
                return m_bYIntervalsBoundaries;
            }
            set
            {
                // Y boundaries mode. It clears the other five Y modes when turned on and raises
                // all three Y visibility names.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsBoundaries = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }

        private bool m_bXIntervalsSubsets = false;
        public bool XIntervalsSubsets
        {
            get
            {
                return m_bXIntervalsSubsets;
            }
            set
            {
                // X subsets mode. It clears the other five X modes when turned on. It also raises
                // SecondVariableDisplay, because that getter substitutes the multiple-subsets
                // label while this flag is on.
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsBoundaries =false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                }
                m_bXIntervalsSubsets = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        private bool m_bYIntervalsSubsets = false;
        public bool YIntervalsSubsets
        {
            get
            {
                return m_bYIntervalsSubsets;
            }
            set
            {
                // Y subsets mode. It clears the other five Y modes when turned on and raises
                // ThirdVariableDisplay, whose getter substitutes the multiple-subsets label while
                // this flag is on.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsBoundaries = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                }
                m_bYIntervalsSubsets = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YistAdvIntervalsCodesVisibility");
                OnPropertyChanged("ThirdVariableDisplay");
            }
        }                        
        
        /// <summary>
        /// Automatic X interval mode starts on. It is a plain stored flag and is not part of the
        /// exclusive mode group.
        /// </summary>
        private bool m_bHistIntervalAuto = true;
        public bool HistIntervalAuto
        {
            get
            {
                return m_bHistIntervalAuto;
            }
            set
            {
                m_bHistIntervalAuto = value;
                OnPropertyChanged("HistIntervalAuto");
            }
        }
        /// <summary>
        /// Automatic Y interval mode starts on. Like the X flag, it is independent of the six
        /// exclusive Y modes.
        /// </summary>
        private bool m_bYHistIntervalAuto = true;
        public bool YHistIntervalAuto
        {
            get
            {
                return m_bYHistIntervalAuto;
            }
            set
            {
                m_bYHistIntervalAuto = value;
                OnPropertyChanged("YHistIntervalAuto");
            }
        }

        /// <summary>
        /// The getter defers to the base. The setter also keeps Y categorization and the cached
        /// third-variable display in step with the chosen variable.
        /// </summary>
        public override string ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                // A non-null, non-empty value turns YCategoriesOn on, and null or "" turns it off.
                // That in turn changes YCategoriesEnabled.
                if (value != null && value != "")
                {
                    YCategoriesOn = true;
                }
                else
                {
                    YCategoriesOn = false;
                }
                m_string_ThirdVariable = value;
                // Clearing the cached display and list forces ThirdVariableDisplay to rebuild from
                // InputDescriptor on its next read instead of returning the previous variable's
                // text.
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;

                ThirdVariableCode = null;

                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                // Runs last, after the new string is stored, the caches are cleared and the code
                // is reset.
                UnifyVariableDisplay();
            }
        }
        //display
       
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                // Reads through AdvPreviousBoundaryDisplay, so both properties always show the
                // same freshly built text. AdvPreviousBoundaryDisplay's setter also raises this
                // name.
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Rebuilt on every read from the current state. In range mode the three numbers
                // are joined with " / ", so a minimum of 0, interval of 2.5 and maximum of 10 give
                // "0 / 2.5 / 10", with number formatting following the current culture. Otherwise
                // BoundaryText is used, which carries surrounding quotes while the macro flag is
                // set. The same string fills all three TextDisplay slots, and any value assigned
                // through the setter is replaced on the next read.
                if (SpecifyBoundaryRange)
                {
                    string sDisplayValue = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sDisplayValue, sDisplayValue,sDisplayValue);
                }
                else
                {
                    string sDisplayValue = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sDisplayValue, sDisplayValue, sDisplayValue);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        private TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            get
            {
                // Reads through YAdvPreviousBoundaryDisplay, so it matches the freshly built Y
                // text.
                return YAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // Same rebuild as AdvPreviousBoundaryDisplay, using YSpecifyBoundaryRange and the
                // Y minimum, interval, maximum and text. With the Y defaults in range mode it
                // reads "0 / 1 / 0".
                if (YSpecifyBoundaryRange)
                {
                    string sDisplayValue = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sDisplayValue, sDisplayValue, sDisplayValue);
                }
                else
                {
                    string sDisplayValue = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sDisplayValue, sDisplayValue, sDisplayValue);
                }
                return m_YAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_YAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("YAdvPreviousBoundaryDisplay");
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }
        private TextDisplay m_AdvDependentVariable = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvDependentVariableDisplay
        {
            // Plain stored display with change notification. It is excluded from XML like the
            // other display properties.
            get { return m_AdvDependentVariable; }
            set
            {
                m_AdvDependentVariable = value;
                OnPropertyChanged("AdvDependentVariableDisplay");
            }
        }
        private TextDisplay m_AdvYDependentVariable = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvYDependentVariableDisplay
        {
            get { return m_AdvYDependentVariable; }
            set
            {
                m_AdvYDependentVariable = value;
                OnPropertyChanged("AdvYDependentVariableDisplay");
            }
        }
        
        private bool m_bHistAdvIntervalsCategories = false;
        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // Visible only in X boundaries mode. Hidden, unlike Collapsed, keeps the control's
                // layout space. Every X mode setter raises all three X visibility names, because
                // switching modes can hide one panel and show another.
                if (XIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("HistAdvIntervalsBoundariesVisibility"); }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                // Visible only while X codes mode is on, and Hidden in the other five modes.
                if (XIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("HistAdvIntervalsCodesVisibility"); }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                // Visible only while X subsets mode is on.
                if (XIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("HistAdvIntervalsSubsetVisibility"); }
        }
        [XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // Same visibility rule as the X boundary panel, driven by YIntervalsBoundaries.
                if (YIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility"); }
        }
        [XmlIgnore]
        public Visibility YHistAdvIntervalsCodesVisibility
        {
            get
            {
                // Visible only while Y codes mode is on.
                if (YIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("YHistAdvIntervalsCodesVisibility"); }
        }
        [XmlIgnore]
        public Visibility YHistAdvIntervalsSubsetVisibility
        {
            get
            {
                // Visible only while Y subsets mode is on.
                if (YIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("YHistAdvIntervalsSubsetVisibility"); }
        }
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        public void MultipleSubsetSelection(Object val)
        {
            // Opens the X multiple-subset dialog through the model. It does nothing when no model
            // interface is available.
            if (CommandsInterface != null)
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }
        public void YMultipleSubsetSelection(Object val)
        {
            // Opens the Y multiple-subset dialog through the model's Y method.
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        private MultipleSubsetCondition m_XMultipleSubsetCondition;
        /// <summary>
        /// multiple subset variable condition
        /// </summary>
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // Outside macro recording, the condition object is created on first read, so
                // ordinary callers never get null. During macro recording no object is created,
                // and null comes back if none was set. Whenever an object exists, its
                // ParametersObject is overwritten with this instance's on each read, which keeps
                // an assigned or deserialized object linked to the current parameters.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    if (m_XMultipleSubsetCondition == null)
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                if (m_XMultipleSubsetCondition != null)
                    m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
                return m_XMultipleSubsetCondition;
            }
            set
            {
                m_XMultipleSubsetCondition = value;
            }
        }
        public bool ShouldSerializeXMultipleSubsets()
        {
            // != binds before &, and & before ||. The result is therefore true whenever the macro
            // flag is clear. In macro mode it is true only when X subsets mode is on and the
            // subset text is non-empty. Because & does not short-circuit, the property getter is
            // evaluated even when subsets mode is off.
            return XIntervalsSubsets & XMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        private MultipleSubsetCondition m_YMultipleSubsetCondition;
        /// <summary>
        /// multiple subset variable condition
        /// </summary>
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                // Same lazy creation and parameter stamping as XMultipleSubsets, applied to the Y
                // condition.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    if(m_YMultipleSubsetCondition==null)
                        m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                if(m_YMultipleSubsetCondition!=null)
                    m_YMultipleSubsetCondition.ParametersObject = ParametersObject;
                return m_YMultipleSubsetCondition;
            }
            set
            {
                m_YMultipleSubsetCondition = value;
            }
        }
        public bool ShouldSerializeYMultipleSubsets()
        {
            // Same operator grouping as ShouldSerializeXMultipleSubsets, using the Y flag and the
            // Y condition's text.
            return YIntervalsSubsets & YMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            // Always Collapsed, so the Z and V coordinate items take no space. The setters only
            // re-raise the notification.
            get { return Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get { return Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }
        //gray control dependent on others
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Fixed at false, so controls bound here stay disabled regardless of other state. The
            // two properties below behave the same way.
            get
            {
                return false;
            }
            set { OnPropertyChanged("DisplayOptionsEnabled"); }
        }
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                return false;
            }
            set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return false;
            }
            set { OnPropertyChanged("FittedFunctionOptions2Enabled"); }
        }

        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // While X subsets mode is on and no macro is being recorded, a new TextDisplay
                // with the multiple-subsets label is built on every read and also kept in
                // m_SecondVariableDisplayWithMultipleSubset. Otherwise the categorical predictor
                // display is built lazily from InputDescriptor and cached. It stays null while
                // InputDescriptor is null, and the cached value is reused until something clears
                // it.
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return (m_SecondVariableDisplayWithMultipleSubset= new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS));
                if (m_CategoricalPredictor == null && InputDescriptor != null)
                {
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                }
                return m_CategoricalPredictor;
            }
        }
        [XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                // Same substitution rule for Y subsets mode. ThirdVariableString's setter clears
                // m_ContinuousPredictor, and that is what makes this getter rebuild from
                // InputDescriptor after the variable changes.
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return (m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS));
                if (m_ContinuousPredictor == null && InputDescriptor != null)
                {
                    m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                }
                return m_ContinuousPredictor;
            }
        }

        
        /// <summary>
        /// XmlSerializer calls a method named ShouldSerialize followed by a property name and
        /// leaves that property out of the output when the method returns false. The overrides from
        /// here to the end of the class all return false, so none of these base-class histogram
        /// categorization properties are ever written for this plot. The X, Y, sort and layout
        /// properties declared in this class carry no XmlIgnore and are written by default.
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
        /// <summary>
        /// The X categorization mode flags of the base, from integer mode through subsets, are
        /// suppressed one by one.
        /// </summary>
        public override bool ShouldSerializeHistXCatAuto()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatUnique()
        {
            return false;
        }
       
        /// <summary>
        /// The base X sort-order flags are never written. XUnsorted, XAsc and XDesc in this class
        /// are serialized instead.
        /// </summary>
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
        /// <summary>
        /// The Y group repeats the X suppressions for the base's Y mode and sort flags.
        /// </summary>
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
        /// <summary>
        /// The base layout choice is dropped from the output. LayoutSeperate and LayoutOverlaid
        /// here are not suppressed.
        /// </summary>
        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }
        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }
        /// <summary>
        /// The base multiple-subset conditions, both raw and parsed, are dropped. XMultipleSubsets
        /// and YMultipleSubsets have their own ShouldSerialize methods above.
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
        /// <summary>
        /// The base category variable properties for X and Y are never written.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable()
        {
            return false;
        }
        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }
        /// <summary>
        /// The base boundary-entry choice for both axes is dropped. SpecifyBoundaryRange,
        /// EnterUpperBoundary and their Y counterparts here are serialized instead.
        /// </summary>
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
        /// <summary>
        /// The base X boundary range and text are suppressed in favor of this class's BoundaryMin,
        /// BoundaryInterval, BoundaryMax and BoundaryText.
        /// </summary>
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
        /// <summary>
        /// The base Y boundary range and text are suppressed in favor of the Y boundary properties
        /// declared here.
        /// </summary>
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
        /// <summary>
        /// The base boundary-definition enums are dropped. BoundariesDefintion and
        /// YBoundariesDefintion here carry no XmlIgnore and are written instead.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }


    }

}
