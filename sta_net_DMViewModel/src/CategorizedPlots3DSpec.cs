/*
 * Holds the option state of a categorized 3D scatter plot dialog as bindable properties and
 * forwards the dialog's buttons to the model. WireCommands must run first: it stores the
 * parameters object that CommandsInterface casts to reach the model, and it creates the commands,
 * whose handlers do nothing while no model can be resolved. Groups of boolean setters keep
 * radio-style choices exclusive (layout, interval mode, sort order, boundary entry). Index
 * properties translate enum values to list positions and back, and many enablement and visibility
 * properties are computed from GraphType, with setters raising notifications so bindings re-read
 * them. The XML recording-macro flag changes what several getters return, and the ShouldSerialize
 * overrides keep the inherited per-axis category members out of the XML.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Extends the common graph specification with one set of interval, boundary, fit and layout
    /// settings for the plot's category variable, replacing the inherited X and Y category settings
    /// in serialization.
    /// </summary>
    public class CategorizedPlots3DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Runs the base wiring first, then stores the parameters object before building the
        /// commands, because each handler reaches the model through CommandsInterface, which reads
        /// ParametersObject when the command executes. Each RelayCommand wraps one handler method
        /// of this class; calling this again replaces all five command instances.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {

            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;
            SelectFirstVariableCodeCommand = new RelayCommand(new Action<object>(FirstVariabletCodesSelection));
            SelectMultipleSubsetCommand = new RelayCommand(new Action<object>(MultipleSubsetSelection));
            SelectBoundaryCommand = new RelayCommand(new Action<object>(HistogramBoundarySelection));
            BoundaryOKCommand = new RelayCommand(new Action<object>(HistogramBoundaryOK));
            SelectCaseLabelsVariableCommand = new RelayCommand(new Action<object>(CaseLabelsVariableSelection));
        }
        /// <summary>
        /// Yields the model only when ParametersObject is a GraphsViewModelMainBase whose
        /// ModelInterface is set; the as-cast also yields null when that model does not implement
        /// ICategorizedPlots3DModel. It is evaluated on every access, so a later change of
        /// ParametersObject or of its model takes effect without rewiring the commands.
        /// </summary>
        ICategorizedPlots3DModel CommandsInterface
        {
            get
            {
                if ((ParametersObject != null) && (ParametersObject is GraphsViewModelMainBase) && (((GraphsViewModelMainBase)ParametersObject).ModelInterface != null))
                {
                    return ((GraphsViewModelMainBase)ParametersObject).ModelInterface as ICategorizedPlots3DModel;
                }
                return null;
            }
        }
        /// <summary>
        /// Integer mode starts selected while the other five interval flags start false, so exactly
        /// one interval mode is on at first.
        /// </summary>
        private bool m_bIntervalsIntegerMode = true;
        /// <summary>
        /// Unsorted starts selected and ascending and descending start false, so one sort order is
        /// on at first.
        /// </summary>
        private bool m_bQuickUnsorted = true;
        private int m_iCategoriesNumUpDown = 10;
        private string[] m_sFirstVariable;
        private int m_iNumberOfPlanesNumUpDown = 3;
        private bool m_bLayoutSeperate = true;
        private bool m_bIntervalsUniqueValues;
        private bool m_bIntervalsCategories;
        private bool m_bIntervalsCodes;
        private bool m_bIntervalsBoundaries;
        private bool m_bQuickAsc;
        private bool m_bQuickDesc;
        private bool m_bIntervalsSubsets;
        private string m_sDialogTitle1 = "";
        private bool m_bStatisticsMultiple;
        /// <summary>
        /// Starts as LRBY_LEVEL, which GraphTypeIndex reports as 2, so layout, statistics,
        /// deviation level and display options start disabled and the fit-type list starts visible.
        /// </summary>
        private global::STATISTICA.TypeOf3DScatterPlot m_iGraphType = TypeOf3DScatterPlot.LRBY_LEVEL;
        private double m_dDeviationLevelNumUpDown=0;
        /// <summary>
        /// F_LINEAR is position 3 in FitTypeIndex, which is the number m_iFitTypeIndex starts with;
        /// the FitTypeIndex setter writes that field, while its getter recomputes the position from
        /// FitType.
        /// </summary>
        private global::STATISTICA.TypeOf3DXYZFit m_iFitType = TypeOf3DXYZFit.F_LINEAR;
        private int m_iFitTypeIndex = 3;
        private bool m_bIntervalAuto = true;
        private bool m_bLayoutOverlaid = false;
        private MultipleSubsetCondition m_MultipleSubsetCondition;
        /// <summary>
        /// AdvBoundaryDisplay's setter writes this field, but its getter returns
        /// AdvPreviousBoundaryDisplay instead.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// Boundary entry starts in upper-boundary mode; SpecifyBoundaryRange and
        /// EnterUpperBoundary clear each other's field when set true.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;
        private bool m_bEnterUpperBoundary = true;
        /// <summary>
        /// With min 0, max 0 and interval 1, the range text that AdvPreviousBoundaryDisplay builds
        /// starts as "0 1 0".
        /// </summary>
        private double m_dBoundaryMin = 0;
        private double m_dBoundaryMax = 0;
        private double m_dBoundaryInterval = 1;
        private string m_sBoundaryText;
        private TypeBoundaryDef m_BoundariesDefintion;

        #region ICommand

        /// <summary>
        /// XmlIgnore keeps the command objects out of the serialized spec; WireCommands rebuilds
        /// them.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Passes the raw command parameter and an event-args object wrapping ParametersObject to
        /// the model; with no model resolved the click is ignored.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Same forwarding pattern for the multiple-subset dialog; ignored while no model is
        /// resolved.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion
        #region First Variable

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Same forwarding pattern for choosing codes of the first variable; ignored while no model
        /// is resolved.
        /// </summary>
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        /// <summary>
        /// Null until assigned; the setter raises the notification even when the same array is
        /// assigned again.
        /// </summary>
        public string[] FirstVariable
        {
            get { return m_sFirstVariable; }
            set
            {
                m_sFirstVariable = value;
                OnPropertyChanged("FirstVariable");
            }
        }

        /// <summary>
        /// For internal use only
        /// </summary>
        protected override string VariablesInternalUse
        {
            // While the recording-macro flag is set, builds one quoted string: a double quote, the
            // four variable displays each passed through MacroValue and joined by " | ", then a
            // closing quote. Otherwise the stored m_VariablesStringForMacro is returned unchanged.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
                else
                    return m_VariablesStringForMacro;
            }
        }

        #endregion


        [XmlIgnore]
        public override string DialogTitle1
        {
            // The title is always the boundaries resource text followed by FourthVariableString,
            // so it follows the fourth variable. The setter's stored value is not read back here;
            // its notification only makes bindings re-read the composed title.
            get
            {
                return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + FourthVariableString;
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }

        public MultipleSubsetCondition MultipleSubsets
        {
            // The condition is created lazily only outside macro recording, so during recording it
            // stays null unless assigned. Every read re-attaches the current ParametersObject, so
            // the condition follows a rewired parameters object.
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_MultipleSubsetCondition == null)
                    {
                        m_MultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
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
        /// Because != binds tighter than &amp; and &amp; tighter than ||, this reads as
        /// (IntervalsSubsets and TextFileString not empty) or not recording. Outside macro
        /// recording the subsets are always written; while recording, only in subset mode with
        /// non-empty text.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return IntervalsSubsets & MultipleSubsets.TextFileString != String.Empty || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }
            // Setting true first turns LayoutOverlaid off through its setter; that inner call
            // passes false, so it skips its own branch and does not recurse back here. Setting
            // false leaves LayoutOverlaid as it is, so both flags can be false.
            set
            {
                if (value == true)
                {
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        public bool LayoutOverlaid
        {
            get
            {
                return m_bLayoutOverlaid;
            }
            // Mirror of LayoutSeperate: true clears the other flag through its setter without
            // recursion, and false clears nothing.
            set
            {
                if (value == true)
                {
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }
        [XmlIgnore]
        public bool LayoutEnabled
        {
            // Layout is disabled for graph positions 2, 5 and 6; the quick-index test for 2 names
            // the same LRBY_LEVEL type. The setter ignores its value and only raises the
            // notification, so other code can assign any value to make bindings re-read the
            // computed result; the other computed properties below use the same setter pattern.
            get
            {
                if (this.GraphTypeIndex == 2 || this.GraphTypeIndex == 5 || this.GraphTypeIndex == 6 || this.GraphTypesQuickIndex == 2)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("LayoutEnabled");
            }
        }
        [XmlIgnore]
        public bool StatisticsEnabled
        {
            get
            {
                // Disabled for positions 2, 5 and 6; the GraphTypeIndex setter also clears
                // StatisticsMultiple for exactly these types.
                if (this.GraphTypeIndex == 2 || this.GraphTypeIndex == 5 || this.GraphTypeIndex == 6)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("StatisticsEnabled");
            }
        }

        [XmlIgnore]
        public bool DeviationLevelEnabled
        {
            get
            {
                // Disabled for positions 0, 2, 5 and 6; quick positions 0 and 2 are the same two
                // enum values. For example, LAYERED_REGRESSION gives GraphTypeIndex 0 and so
                // false.
                if (this.GraphTypeIndex == 0 || this.GraphTypeIndex == 2 || this.GraphTypeIndex == 5 || this.GraphTypeIndex == 6 || this.GraphTypesQuickIndex == 0 || this.GraphTypesQuickIndex == 2)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("DeviationLevelEnabled");
            }
        }

        /// <summary>
        /// Plain flag, except that the index setters force it to false for the graph types where
        /// statistics are disabled.
        /// </summary>
        public bool StatisticsMultiple
        {
            get
            {
                return m_bStatisticsMultiple;
            }
            set
            {
                m_bStatisticsMultiple = value;
                OnPropertyChanged("StatisticsMultiple");
            }
        }

        public double DeviationLevelNumUpDown
        {
            get { return m_dDeviationLevelNumUpDown; }
            set
            {
                m_dDeviationLevelNumUpDown = value;
                OnPropertyChanged("DeviationLevelNumUpDown");
            }
        }
        public int NumberOfPlanesNumUpDown
        {
            get { return m_iNumberOfPlanesNumUpDown; }
            set
            {
                m_iNumberOfPlanesNumUpDown = value;
                OnPropertyChanged("NumberOfPlanesNumUpDown");
            }
        }
        /// <summary>
        /// Serialized enum that every index, enablement and visibility property here derives from.
        /// Assigning it directly raises only one notification, so dependent bindings refresh only
        /// when GraphTypeIndex or GraphTypesQuickIndex is set.
        /// </summary>
        public global::STATISTICA.TypeOf3DScatterPlot GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged("Graphtype");
            }
        }
        [XmlIgnore]
        public int GraphTypeIndex
        {
            // Maps the seven supported plot types to list positions 0 to 6 in a fixed order; any
            // other enum value throws, so GraphType must hold one of these seven before a bound
            // control reads this.
            get
            {
                if (GraphType == TypeOf3DScatterPlot.LAYERED_REGRESSION)
                    return 0;
                else if (GraphType == TypeOf3DScatterPlot.LRBY_GROUP)
                    return 1;
                else if (GraphType == TypeOf3DScatterPlot.LRBY_LEVEL)
                    return 2;
                else if (GraphType == TypeOf3DScatterPlot.STACK)
                    return 3;
                else if (GraphType == TypeOf3DScatterPlot.STACK_GROUP)
                    return 4;
                else if (GraphType == TypeOf3DScatterPlot.STACK_LEVEL)
                    return 5;
                else if (GraphType == TypeOf3DScatterPlot.LAYERED_POINTS)
                    return 6;
                else
                    throw new Exception();
            }
            // Each position maps back to the same enum as the getter. Positions 2, 5 and 6 also
            // clear StatisticsMultiple, matching StatisticsEnabled being false for them. Values
            // outside 0 to 6 throw before any notification is raised; otherwise the notification
            // list covers every property computed from the graph type, so all dependent controls
            // refresh together.
            set
            {
                if (value == 0)
                {
                    GraphType = TypeOf3DScatterPlot.LAYERED_REGRESSION;
                }
                else if (value == 1)
                {
                    GraphType = TypeOf3DScatterPlot.LRBY_GROUP;
                }
                else if (value == 2)
                {
                    GraphType = TypeOf3DScatterPlot.LRBY_LEVEL;
                    StatisticsMultiple = false;
                }
                else if (value == 3)
                {
                    GraphType = TypeOf3DScatterPlot.STACK;
                }
                else if (value == 4)
                {
                    GraphType = TypeOf3DScatterPlot.STACK_GROUP;
                }
                else if (value == 5)
                {
                    GraphType = TypeOf3DScatterPlot.STACK_LEVEL;
                    StatisticsMultiple = false;
                }
                else if (value == 6)
                {
                    GraphType = TypeOf3DScatterPlot.LAYERED_POINTS;
                    StatisticsMultiple = false;
                }
                else
                    throw new Exception();
                OnPropertyChanged("GraphType");
                OnPropertyChanged("GraphTypeIndex");
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("NumberOfPlanesVisibility");
                OnPropertyChanged("DeviationLevelVisibility");
                OnPropertyChanged("FitTypesVisibility");
                OnPropertyChanged("FitTypesOffVisibility");
                OnPropertyChanged("LayoutEnabled");
                OnPropertyChanged("DisplayOptionsEnabled");
                OnPropertyChanged("StatisticsEnabled");
                OnPropertyChanged("DeviationLevelEnabled");
                OnPropertyChanged("FitTypeIndex");
            }
        }

        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            // Covers only the three layered-regression types; the four stack and point types give
            // -1, the usual no-selection index for list controls.
            get
            {
                if (GraphType == TypeOf3DScatterPlot.LAYERED_REGRESSION)
                    return 0;
                else if (GraphType == TypeOf3DScatterPlot.LRBY_GROUP)
                    return 1;
                else if (GraphType == TypeOf3DScatterPlot.LRBY_LEVEL)
                    return 2;
                else
                    return -1;
            }
            set
            {
                // Positions 0 and 2 clear StatisticsMultiple; unlike the full setter, position 0
                // clears it here too. Any other value leaves GraphType unchanged but still raises
                // every notification.
                if (value == 0)
                {
                    GraphType = TypeOf3DScatterPlot.LAYERED_REGRESSION;
                    StatisticsMultiple = false;
                }
                else if (value == 1)
                {
                    GraphType = TypeOf3DScatterPlot.LRBY_GROUP;
                }
                else if (value == 2)
                {
                    GraphType = TypeOf3DScatterPlot.LRBY_LEVEL;
                    StatisticsMultiple = false;
                }
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("GraphTypeIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("DisplayOptionsEnabled");
                OnPropertyChanged("LayoutEnabled");
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("FitTypesVisibility");
                OnPropertyChanged("FitTypesOffVisibility");
            }
        }

        /// <summary>
        /// Raises only its own notification; FitTypeIndex reads this value but is not refreshed by
        /// this setter.
        /// </summary>
        public global::STATISTICA.TypeOf3DXYZFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                // For positions 0, 1, 3 and 4 no fit choice applies and 0 is reported whatever
                // FitType holds; quick positions 0 and 1 are the same two types. For 2, 5 and 6
                // the six fit kinds map to 1 to 6, so the defaults LRBY_LEVEL and F_LINEAR give 3.
                // A FitType outside those six throws.
                if (GraphTypeIndex == 0 || GraphTypeIndex == 1 || GraphTypeIndex == 3 || GraphTypeIndex == 4 || GraphTypesQuickIndex == 0 || GraphTypesQuickIndex == 1)
                    return 0;
                if (FitType == TypeOf3DXYZFit.F_EXPONENTIAL)
                    return 1;
                else if (FitType == TypeOf3DXYZFit.F_GAMMA)
                    return 2;
                else if (FitType == TypeOf3DXYZFit.F_LINEAR)
                    return 3;
                else if (FitType == TypeOf3DXYZFit.F_POWER)
                    return 4;
                else if (FitType == TypeOf3DXYZFit.F_QUADRATIC)
                    return 5;
                else if (FitType == TypeOf3DXYZFit.F_LOGARITHMIC)
                    return 6;
                else
                    throw new Exception();
            }
            set
            {
                // Position 0 is accepted with no change apart from the notification, matching the
                // 0 the getter reports for types without a fit choice. Positions 1 to 6 set
                // FitType and record the position in m_iFitTypeIndex, and anything else throws
                // before the notification.
                if (value == 1)
                {
                    this.FitType = TypeOf3DXYZFit.F_EXPONENTIAL;
                    m_iFitTypeIndex = value;
                }
                else if (value == 2)
                {
                    this.FitType = TypeOf3DXYZFit.F_GAMMA;
                    m_iFitTypeIndex = value;
                }
                else if (value == 3)
                {
                    this.FitType = TypeOf3DXYZFit.F_LINEAR;
                    m_iFitTypeIndex = value;
                }
                else if (value == 4)
                {
                    this.FitType = TypeOf3DXYZFit.F_POWER;
                    m_iFitTypeIndex = value;
                }
                else if (value == 5)
                {
                    this.FitType = TypeOf3DXYZFit.F_QUADRATIC;
                    m_iFitTypeIndex = value;
                }
                else if (value == 6)
                {
                    this.FitType = TypeOf3DXYZFit.F_LOGARITHMIC;
                    m_iFitTypeIndex = value;
                }
                else if (value != 0)
                {
                    throw new Exception();
                }
                OnPropertyChanged("FitTypeIndex");
            }
        }

        #region HistogramBoundary

        /// <summary>
        /// Independent flag, not part of the exclusive interval-mode group.
        /// </summary>
        public bool IntervalAuto
        {
            get
            {
                return m_bIntervalAuto;
            }
            set
            {
                m_bIntervalAuto = value;
                OnPropertyChanged("IntervalAuto");
            }
        }

        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            get
            {
                // Mirrors IntervalsUniqueValues, whose setter raises this notification.
                if (IntervalsUniqueValues)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }


        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                // Only null is tested, so an empty variable string still enables the control;
                // FourthVariableString's setter and both graph-type index setters raise this.
                if (FourthVariableString != null)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }


        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            get
            {
                // Mirrors IntervalsCodes, whose setter raises this notification.
                if (IntervalsCodes)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        public bool IntervalsIntegerMode
        {
            get { return m_bIntervalsIntegerMode; }
            // One of six mutually exclusive interval modes; the five setters that follow use the
            // same pattern. Setting true clears the other five through their setters, and those
            // inner calls pass false, so they skip their own clearing and do not recurse. Setting
            // false clears nothing, so all six can end up false. Notifications for every member
            // refresh the whole radio group.
            set
            {
                if (value == true)
                {
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }

        public bool IntervalsUniqueValues
        {
            get { return m_bIntervalsUniqueValues; }
            // Also refreshes UniqueValuesEnabled, which reads this flag.
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }

        public bool IntervalsCategories
        {
            get { return m_bIntervalsCategories; }
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");
            }
        }

        public bool IntervalsCodes
        {
            get { return m_bIntervalsCodes; }
            // Also refreshes the codes button enablement and the codes visibility, both read from
            // this flag.
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
                OnPropertyChanged("IntervalsBoundaries");
            }
        }

        public bool IntervalsSubsets
        {
            get { return m_bIntervalsSubsets; }
            // Also refreshes FourthVariableDisplay, because in subset mode, outside macro
            // recording, that display shows the multiple-subsets label instead of the variable.
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("FourthVariableDisplay");
            }
        }

        public bool IntervalsBoundaries
        {
            get { return m_bIntervalsBoundaries; }
            // Also refreshes IntervalsBoundariesVisibility, which reads this flag.
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        public bool QuickUnsorted
        {
            get
            {
                return m_bQuickUnsorted;
            }
            // Sort-order group with QuickAsc and QuickDesc using the same exclusive pattern: true
            // clears the other two through their setters, and false clears nothing.
            set
            {
                if (value == true)
                {
                    QuickAsc = false;
                    QuickDesc = false;
                }
                m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }

        public bool QuickAsc
        {
            get { return m_bQuickAsc; }
            set
            {
                if (value == true)
                {
                    QuickUnsorted = false;
                    QuickDesc = false;
                }
                m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }

        public bool QuickDesc
        {
            get { return m_bQuickDesc; }
            set
            {
                if (value == true)
                {
                    QuickUnsorted = false;
                    QuickAsc = false;
                }
                m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }
        /// <summary>
        /// Starts at 10; no range is enforced here.
        /// </summary>
        public int CategoriesNumUpDown
        {
            get { return m_iCategoriesNumUpDown; }
            set
            {
                m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Reads through to AdvPreviousBoundaryDisplay, so both show the same freshly built
            // text; the value given to the setter goes to m_AdvBoundaryDisplay, which this getter
            // does not return.
            get
            {
                return this.AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            // Rebuilt on every read, so it follows the current boundary fields. In range mode the
            // text is min, interval and max separated by spaces, for example BoundaryMin 0,
            // BoundaryInterval 5 and BoundaryMax 20 give "0 5 20", with numbers formatted by the
            // current culture. Otherwise it uses BoundaryText, which is quoted during macro
            // recording. A value passed to the setter is replaced at the next read.
            get
            {
                if (SpecifyBoundaryRange)
                {
                    string displayValue = string.Format("{0} {1} {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(displayValue, displayValue, displayValue);
                }
                else
                {
                    string displayValue = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(displayValue, displayValue, displayValue);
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

        [XmlIgnore]
        public Visibility NumberOfPlanesVisibility
        {
            // The planes count shows only for STACK (position 3) and DeviationLevelVisibility is
            // its exact complement, so one of the two is always visible; Hidden keeps the
            // control's layout space.
            get
            {
                if (GraphTypeIndex == 3)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("NumberOfPlanesVisibility");
                OnPropertyChanged("DeviationLevelVisibility");
            }
        }
        [XmlIgnore]
        public Visibility DeviationLevelVisibility
        {
            get
            {
                if (GraphTypeIndex != 3)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("DeviationLevelVisibility");
                OnPropertyChanged("NumberOfPlanesVisibility");
            }
        }

        [XmlIgnore]
        public Visibility FitTypesVisibility
        {
            // The fit list shows only for positions 2, 5 and 6, and FitTypesOffVisibility is its
            // complement; Collapsed removes the control from layout, so the two can share a place.
            get
            {
                if (GraphTypeIndex == 2 || GraphTypeIndex == 5 || GraphTypeIndex == 6)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("FitTypesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility FitTypesOffVisibility
        {
            get
            {
                if (GraphTypeIndex == 2 || GraphTypeIndex == 5 || GraphTypeIndex == 6)
                    return System.Windows.Visibility.Collapsed;
                else
                    return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("FitTypesOffVisibility");
            }
        }

        #region ICommandHistogramBoundary
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }

        /// <summary>
        /// Forwards the boundary dialog's confirmation to the model; ignored while no model is
        /// resolved.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the model for the boundary dialog; ignored while no model is resolved.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }


        #endregion

        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }
            // Paired with EnterUpperBoundary. Setting true writes the other flag's backing field
            // directly instead of its setter, so no nested notifications fire and these four cover
            // both flags and their Enable mirrors. Setting false clears neither, so both can be
            // false.
            set
            {
                if (value == true)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        public bool EnterUpperBoundary
        {
            get { return m_bEnterUpperBoundary; }
            // Mirror of SpecifyBoundaryRange: true clears the range flag's field directly, and
            // false clears nothing.
            set
            {
                if (value == true)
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

        public double BoundaryMin
        {
            get { return m_dBoundaryMin; }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }

        public double BoundaryInterval
        {
            get { return m_dBoundaryInterval; }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }

        public double BoundaryMax
        {
            get { return m_dBoundaryMax; }
            set
            {
                m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }

        public string BoundaryText
        {
            get
            {
                // During macro recording the text is wrapped in double quotes, so 1 2 3 comes back
                // with a quote on each side; a null field then yields just two quote characters.
                // Outside recording the raw field, possibly null, is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sBoundaryText);
                else
                    return m_sBoundaryText;
            }
            set
            {
                // In range mode, assigning text also assigns a display built from it, which raises
                // the boundary display notifications. The display getter rebuilds from the range
                // fields in that mode, so bindings then show the min-interval-max text.
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange)
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                OnPropertyChanged("BoundaryText");
            }
        }

        [XmlIgnore]
        public Boolean EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange; both boundary-mode setters raise this
                // notification.
                if (SpecifyBoundaryRange)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        [XmlIgnore]
        public Boolean EnableEnterUpperBoundary
        {
            get
            {
                // Mirrors EnterUpperBoundary; both boundary-mode setters raise this notification.
                if (EnterUpperBoundary)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// Starts at the enum's default value; BoundariesDefinitionIndex throws on read unless this
        /// holds BOUNDARY_POINTS or BOUNDARY_LIMITS.
        /// </summary>
        public TypeBoundaryDef BoundariesDefintion
        {
            get { return m_BoundariesDefintion; }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Position 0 is boundary points and 1 is boundary limits; any other stored value
                // throws.
                if (BoundariesDefintion == TypeBoundaryDef.BOUNDARY_POINTS)
                    return 0;
                else if (BoundariesDefintion == TypeBoundaryDef.BOUNDARY_LIMITS)
                    return 1;
                else
                    throw new Exception();
            }
            set
            {
                // Only 0 and 1 are accepted; other values throw before either notification is
                // raised.
                if (value == 0)
                    BoundariesDefintion = TypeBoundaryDef.BOUNDARY_POINTS;
                else if (value == 1)
                    BoundariesDefintion = TypeBoundaryDef.BOUNDARY_LIMITS;
                else
                    throw new Exception();

                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        #endregion

        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            get
            {
                // Visible only in boundaries interval mode; Hidden keeps the layout space while
                // another mode is selected.
                if (IntervalsBoundaries)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }



        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                // Visible only in codes interval mode; Hidden keeps the layout space.
                if (IntervalsCodes)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("IntervalsCodesVisibility");
            }
        }

        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                // Visible only in subsets interval mode; its setter also refreshes the boundaries
                // visibility.
                if (IntervalsSubsets)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }



        [XmlIgnore]
        public Boolean DisplayOptionsEnabled
        {
            get
            {
                // Disabled for positions 2, 5 and 6, the same types for which statistics and
                // layout are disabled.
                if (this.GraphTypeIndex == 2 || GraphTypeIndex == 5 || GraphTypeIndex == 6)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }

        [XmlIgnore]
        public Boolean HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                // Always false, so the bound options stay disabled for this plot; the next two
                // properties behave the same way.
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        [XmlIgnore]
        public Boolean GraphLayoutOptions2Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("GraphLayoutOptions2Enabled");
            }
        }

        [XmlIgnore]
        public Boolean ScalingOptions1Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("ScalingOptions1Enabled");
            }
        }

        public override string FourthVariableString
        {
            get
            {
                return base.FourthVariableString;
            }
            // Writes the inherited backing field directly and drops the cached display, display
            // list and code selection, so FourthVariableDisplay rebuilds from InputDescriptor on
            // its next read. It then raises the notifications that depend on the variable,
            // including the dialog's boundaries enablement, and calls UnifyVariableDisplay only
            // after the caches are cleared.
            set
            {
                this.m_string_FourthVariable = value;
                m_CountVariable = null;
                m_list_CountVariable = null;
                FourthVariableCode = null;
                OnPropertyChanged("FourthVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YBoundariesCodesEnabled");
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
                UnifyVariableDisplay();
            }
        }

        [XmlIgnore]
        public override TextDisplay FourthVariableDisplay
        {
            // In subset mode outside macro recording, a new display carrying the multiple-subsets
            // resource text replaces the variable. Otherwise the display is built once from
            // InputDescriptor and cached in m_CountVariable until FourthVariableString's setter
            // clears it; with no InputDescriptor and nothing cached, null is returned. During
            // macro recording the variable display is used even in subset mode.
            get
            {
                if (this.IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    m_FourthVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_FourthVariableDisplayWithMultipleSubset;
                }
                else
                {
                    if (m_CountVariable == null && InputDescriptor != null)
                    {
                        m_CountVariable = InputDescriptor.TextDisplayForVariables(FourthVariableString);
                    }
                    return m_CountVariable;
                }
            }

        }

        #region ShouldSerializes


        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the member name to decide whether to
        /// write that member. Returning false here and in the overrides below leaves each inherited
        /// X-axis category histogram member out of this spec's XML.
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



        /// <summary>
        /// The Y-axis category histogram members are omitted in the same way.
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
        /// The inherited histogram layout members are omitted; LayoutSeperate and LayoutOverlaid
        /// above carry no XmlIgnore and hold this plot's layout.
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
        /// The per-axis multiple-subset conditions and category variables are omitted;
        /// MultipleSubsets above has its own ShouldSerialize rule.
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

        public override bool ShouldSerializeXCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }

        /// <summary>
        /// The per-axis boundary range, mode and text members are omitted; the public boundary
        /// properties of this class carry no XmlIgnore.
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

        /// <summary>
        /// The per-axis boundary definitions are omitted; BoundariesDefintion above carries this
        /// plot's single definition.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        #endregion
    }
}
