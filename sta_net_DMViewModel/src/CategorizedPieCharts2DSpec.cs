/*
 * Holds the settings behind a categorized 2D pie chart dialog and turns button clicks into calls
 * on the hosting graph model. WireCommands must run first: it stores the parameters object and
 * creates the RelayCommands, and each handler then resolves the model through CommandsInterface
 * and does nothing when that lookup yields null. Most properties are bound flags arranged as radio
 * groups (interval mode, sort order, boundary entry, 2D/3D, circle/ellipse) for axes prefixed X, Y
 * and V. The unprefixed boundary set serves V. Setters notify the properties whose getters read
 * the changed field. ShouldSerialize methods, XmlIgnore and the macro-recording flag decide what
 * gets written out.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using STATISTICA;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.Generic;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Categorized pie charts (2D)
    /// </summary>
    public class CategorizedPieCharts2DSpec : GraphsCommonSpecifications
    {
        #region Constructor
        /// <summary>
        /// Calls the base wiring first, then keeps pMainParametersObject so that CommandsInterface
        /// and the event args built by every handler can reach it. Until this runs the command
        /// properties are null, so bindings to them have nothing to execute. Each command is a
        /// RelayCommand over one handler method of this class. Calling WireCommands again replaces
        /// every command with a new instance.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            // Unprefixed boundary commands. The selection command asks the model to open the
            // boundary dialog. The OK command forwards the result and then refreshes
            // VAdvPreviousBoundaryDisplay, which reads the unprefixed boundary fields.
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);

            // Y-axis pair of boundary commands, wired the same way as the unprefixed pair but
            // bound to the Y-prefixed handlers.
            YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);

            XHistogramBoundaryCommand = new RelayCommand(XHistogramBoundarySelection);
            XBoundaryOKCommand = new RelayCommand(XHistogramBoundaryOK);

            // Code-selection commands for the X, Y and V axes. Each forwards its argument
            // unchanged to the matching model method.
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
            SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
            SelectVCatFirstVariableCodeCommand = new RelayCommand(VCatFirstVariabletCodesSelection);

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);

            // Multiple-subset dialog commands, one per axis. Each goes to its own model method, so
            // the X, Y and V conditions are edited separately.
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
            VSelectMultipleSubsetCommand = new RelayCommand(VMultipleSubsetSelection);

        }
        /// <summary>
        /// Resolves the command model on every read instead of caching it. The parameters object
        /// must be a GraphsViewModelMainBase with ModelInterface set. The `as` cast yields null
        /// when ModelInterface does not implement ICategorizedPieCharts2DModel, so a model of the
        /// wrong type turns every command into a silent no-op instead of throwing.
        /// </summary>
        private DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedPieCharts2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase model = ParametersObject as GraphsViewModelMainBase;
                    if (model.ModelInterface != null)
                        return model.ModelInterface as DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedPieCharts2DModel;
                }
                // Null here covers three cases alike: no parameters object, a parameters object of
                // another type, and an unset ModelInterface.
                return null;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// XmlIgnore keeps commands out of the serialized settings. Every RelayCommand property in
        /// this class carries it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Reads CommandsInterface once for the null check and again for the call, so the model is
        /// resolved twice per click. The parameters object travels to the model inside a new
        /// ViewModelEventArgs on each call.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Variable selection
        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the X category code pick. val is whatever the command binding supplies and is
        /// not inspected here.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));

        }
        [XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Y counterpart of the X code pick. Same null guard, and the argument is passed on
        /// untouched.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));

        }
        [XmlIgnore]
        public RelayCommand SelectVCatFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// V-axis code pick, forwarded to the model's VCat method under the same null guard.
        /// </summary>
        public void VCatFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__VCatSelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Histogram Boundary Selection
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// The notification comes after the model call, so any boundary values changed during that
        /// call show when bindings re-read VAdvPreviousBoundaryDisplay. It fires even when
        /// CommandsInterface is null.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            OnPropertyChanged("VAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Only asks the model to show the dialog. No boundary state changes here until the OK
        /// command runs.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Boundary Options
        /// <summary>
        /// Boundary entry mode for the V summary: a range (min, interval, max) or free text. It
        /// starts in text mode. Either flag can be switched on, but both can end up false, because
        /// switching one off does not switch the other on.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;
        private bool m_bEnterUpperBoundary = true;
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                // Turning range mode on clears the text-mode field directly rather than through
                // EnterUpperBoundary's setter. That is why the four notifications below are needed
                // to refresh both radio buttons and their Enable mirrors.
                if (value)
                    m_bEnterUpperBoundary = false;
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");

            }
        }
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                // Mirror of the rule above: text mode on clears the range field directly. Text
                // mode off leaves range mode as it was.
                if (value)
                    m_bSpecifyBoundaryRange = false;
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        /// <summary>
        /// Lower end of the V boundary range. It is stored as given, with no check against
        /// BoundaryMax.
        /// </summary>
        private double m_dBoundaryMin;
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
        /// The interval defaults to 1 while min and max default to 0, so an untouched range shows
        /// as "0 1 0" in VAdvPreviousBoundaryDisplay. Nothing keeps min below max or the interval
        /// positive.
        /// </summary>
        private double m_dBoundaryInterval = 1;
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
        public string BoundaryText
        {
            get
            {
                // During macro recording the text is wrapped in double quotes, so 1 5 10 becomes
                // "1 5 10" with the quotes included. A null text yields just a pair of quotes,
                // since string.Format renders null as empty. Outside recording the raw value,
                // possibly null, is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sBoundaryText);
                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;
                OnPropertyChanged("BoundaryText");
            }
        }
        /// <summary>
        /// Read-only mirror of SpecifyBoundaryRange. The setter ignores its value and only
        /// re-raises the notification so bound controls re-read the getter. The same notify-only
        /// setter shape recurs on the other computed properties in this class.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                if (SpecifyBoundaryRange)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");

            }
        }
        /// <summary>
        /// Mirror of EnterUpperBoundary. Both boundary-mode setters raise this name, so it tracks
        /// either radio button.
        /// </summary>
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");

            }
        }
        /// <summary>
        /// Persisted boundary inclusion rule. It defaults to the enum's zero value, and
        /// BoundariesDefinitionIndex maps it to a list position.
        /// </summary>
        private TypeBoundaryDef m_BoundariesDefintion;
        public TypeBoundaryDef BoundariesDefintion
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

        /// <summary>
        /// XmlIgnore because the index is derived. Only BoundariesDefintion is persisted.
        /// </summary>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Only AllIncluded (position 0) and LowerExcluded (position 1) are mapped. Any
                // other TypeBoundaryDef value makes the getter throw a bare Exception.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.AllIncluded: return 0;
                    case TypeBoundaryDef.LowerExcluded: return 1;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
            }
            set
            {
                // An index outside 0..1 throws before the rule or any notification changes, so the
                // previous rule stays. Assigning BoundariesDefintion already raises its own name,
                // which is raised again below alongside the index.
                switch (value)
                {
                    case 0: BoundariesDefintion = TypeBoundaryDef.AllIncluded; break;
                    case 1: BoundariesDefintion = TypeBoundaryDef.LowerExcluded; break;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        #endregion

        #region Y Histogram Boundary Selection
        [XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// Y counterpart of the unprefixed OK handler. After the model call it refreshes
        /// YAdvPreviousBoundaryDisplay, which reads the Y-prefixed boundary fields.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            OnPropertyChanged("YAdvPreviousBoundaryDisplay");
        }
        [XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Opens the Y boundary dialog through the model. No local state changes.
        /// </summary>
        public void YHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Y Boundary Options
        /// <summary>
        /// Y copy of the boundary entry flags, with the same rules: it starts in text mode,
        /// switching one on clears the other's field directly, and both can be false.
        /// </summary>
        private bool m_bYSpecifyBoundaryRange;
        private bool m_bYEnterUpperBoundary = true;
        public bool YSpecifyBoundaryRange
        {
            get
            {
                return m_bYSpecifyBoundaryRange;
            }
            set
            {
                // Clearing the text flag by field means YEnterUpperBoundary's own setter does not
                // run, so its notifications are raised here instead.
                if (value)
                    m_bYEnterUpperBoundary = false;
                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");

            }
        }
        public bool YEnterUpperBoundary
        {
            get
            {
                return m_bYEnterUpperBoundary;
            }
            set
            {
                if (value)
                    m_bYSpecifyBoundaryRange = false;
                m_bYEnterUpperBoundary = value;
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }
        private double m_dYBoundaryMin;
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
        /// The Y interval also defaults to 1 with min and max at 0. No ordering or sign check is
        /// applied.
        /// </summary>
        private double m_dYBoundaryInterval = 1;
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
        public string YBoundaryText
        {
            get
            {
                // Same quoting rule as the V text: quoted while macro recording, raw otherwise.
                // YAdvPreviousBoundaryDisplay reads it through this getter, so the summary shows
                // the quotes during recording.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sYBoundaryText);
                return m_sYBoundaryText;
            }
            set
            {
                m_sYBoundaryText = value;
                OnPropertyChanged("YBoundaryText");
            }
        }
        /// <summary>
        /// Notify-only mirror of YSpecifyBoundaryRange. Both Y boundary-mode setters raise it.
        /// </summary>
        [XmlIgnore]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                if (YSpecifyBoundaryRange)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("YEnableSpecifyBoundaryRange");

            }
        }
        [XmlIgnore]
        public bool YEnableEnterUpperBoundary
        {
            get
            {
                if (YEnterUpperBoundary)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("YEnableEnterUpperBoundary");

            }
        }
        /// <summary>
        /// Persisted Y inclusion rule. YBoundariesDefinitionIndex maps it to positions 0 and 1.
        /// </summary>
        private TypeBoundaryDef m_YBoundariesDefintion;
        public TypeBoundaryDef YBoundariesDefintion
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

        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                // Same two-value mapping as the V rule. Any other TypeBoundaryDef value makes the
                // getter throw.
                switch (YBoundariesDefintion)
                {
                    case TypeBoundaryDef.AllIncluded: return 0;
                    case TypeBoundaryDef.LowerExcluded: return 1;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
            }
            set
            {
                // An index outside 0..1 throws before YBoundariesDefintion changes, leaving the
                // previous rule in place.
                switch (value)
                {
                    case 0: YBoundariesDefintion = TypeBoundaryDef.AllIncluded; break;
                    case 1: YBoundariesDefintion = TypeBoundaryDef.LowerExcluded; break;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
        #endregion

        #region X Histogram Boundary Selection
        [XmlIgnore]
        public RelayCommand XBoundaryOKCommand { get; private set; }
        /// <summary>
        /// X counterpart of the OK handler. It refreshes XAdvPreviousBoundaryDisplay after the
        /// model call, whether or not a model was found.
        /// </summary>
        public void XHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_XHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            OnPropertyChanged("XAdvPreviousBoundaryDisplay");
        }
        [XmlIgnore]
        public RelayCommand XHistogramBoundaryCommand { get; private set; }
        public void XHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_XGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region X Boundary Options
        /// <summary>
        /// X copy of the boundary entry flags: it starts in text mode, switching one on clears the
        /// other's field, and both may be false.
        /// </summary>
        private bool m_bXSpecifyBoundaryRange;
        private bool m_bXEnterUpperBoundary = true;
        public bool XSpecifyBoundaryRange
        {
            get
            {
                return m_bXSpecifyBoundaryRange;
            }
            set
            {
                if (value)
                    m_bXEnterUpperBoundary = false;
                m_bXSpecifyBoundaryRange = value;
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");

            }
        }
        public bool XEnterUpperBoundary
        {
            get
            {
                return m_bXEnterUpperBoundary;
            }
            set
            {
                if (value)
                    m_bXSpecifyBoundaryRange = false;
                m_bXEnterUpperBoundary = value;
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
            }
        }
        private double m_dXBoundaryMin;
        public double XBoundaryMin
        {
            get
            {
                return m_dXBoundaryMin;
            }
            set
            {
                m_dXBoundaryMin = value;
                OnPropertyChanged("XBoundaryMin");
            }
        }
        /// <summary>
        /// The X interval defaults to 1 and is stored unchecked, like min and max.
        /// </summary>
        private double m_dXBoundaryInterval = 1;
        public double XBoundaryInterval
        {
            get
            {
                return m_dXBoundaryInterval;
            }
            set
            {
                m_dXBoundaryInterval = value;
                OnPropertyChanged("XBoundaryInterval");
            }
        }
        private double m_dXBoundaryMax;
        public double XBoundaryMax
        {
            get
            {
                return m_dXBoundaryMax;
            }
            set
            {
                m_dXBoundaryMax = value;
                OnPropertyChanged("XBoundaryMax");
            }
        }
        private string m_sXBoundaryText;
        public string XBoundaryText
        {
            get
            {
                // Quoted only during macro recording. A null value then becomes a pair of empty
                // quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sXBoundaryText);
                return m_sXBoundaryText;
            }
            set
            {
                m_sXBoundaryText = value;
                OnPropertyChanged("XBoundaryText");
            }
        }
        [XmlIgnore]
        public bool XEnableSpecifyBoundaryRange
        {
            get
            {
                if (XSpecifyBoundaryRange)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("XEnableSpecifyBoundaryRange");

            }
        }
        [XmlIgnore]
        public bool XEnableEnterUpperBoundary
        {
            get
            {
                if (XEnterUpperBoundary)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("XEnableEnterUpperBoundary");

            }
        }
        private TypeBoundaryDef m_XBoundariesDefintion;
        public TypeBoundaryDef XBoundariesDefintion
        {
            get
            {
                return m_XBoundariesDefintion;
            }
            set
            {
                m_XBoundariesDefintion = value;
                OnPropertyChanged("XBoundariesDefintion");
            }
        }

        [XmlIgnore]
        public int XBoundariesDefinitionIndex
        {
            get
            {
                // Same two-value mapping for X. Unlisted enum values make the getter throw.
                switch (XBoundariesDefintion)
                {
                    case TypeBoundaryDef.AllIncluded: return 0;
                    case TypeBoundaryDef.LowerExcluded: return 1;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
            }
            set
            {
                // Out-of-range indices throw before XBoundariesDefintion is assigned.
                switch (value)
                {
                    case 0: XBoundariesDefintion = TypeBoundaryDef.AllIncluded; break;
                    case 1: XBoundariesDefintion = TypeBoundaryDef.LowerExcluded; break;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
                OnPropertyChanged("XBoundariesDefinitionIndex");
                OnPropertyChanged("XBoundariesDefintion");
            }
        }
        #endregion


        /// <summary>
        /// During macro recording this builds a quoted string of the form "a | b | c", where the
        /// parts are MacroValue applied to the First, Second and Third displays in that order.
        /// Those display getters skip their multiple-subsets label while recording, so the parts
        /// always come from the variable displays. Outside recording it returns the base's stored
        /// m_VariablesStringForMacro.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0} | {1} | {2}\"",
                        MacroValue(FirstVariableDisplay),
                        MacroValue(SecondVariableDisplay),
                        MacroValue(ThirdVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }

        #region Display Options
        /// <summary>
        /// Exploded slice number starts at 1 and is stored as entered, with no bounds.
        /// ExplodedSlice is a separate switch and does not reset it.
        /// </summary>
        private int m_iExplodedSliceNumUpDown = 1;
        public int ExplodedSliceNumUpDown
        {
            get
            {
                return m_iExplodedSliceNumUpDown;
            }
            set
            {
                m_iExplodedSliceNumUpDown = value;
                OnPropertyChanged("ExplodedSliceNumUpDown");
            }
        }
        private bool m_bExplodedSlice;
        public bool ExplodedSlice
        {
            get
            {
                return m_bExplodedSlice;
            }
            set
            {
                m_bExplodedSlice = value;
                OnPropertyChanged("ExplodedSlice");
            }
        }
        /// <summary>
        /// Legend style defaults to labels, values and percentages, which PieLegendIndex reports as
        /// position 3.
        /// </summary>
        private PieLegendStyle m_iPieLegend = PieLegendStyle.LabelsValuesAndPercentages;
        public PieLegendStyle PieLegend
        {
            get
            {
                return m_iPieLegend;
            }
            set
            {
                m_iPieLegend = value;
                OnPropertyChanged("PieLegend");
            }
        }

        [XmlIgnore]
        public int PieLegendIndex
        {
            get
            {
                // Six styles map to positions 0..5 in the order listed. An unlisted PieLegendStyle
                // value makes the getter throw.
                switch (PieLegend)
                {
                    case PieLegendStyle.None: return 0;
                    case PieLegendStyle.Indicators: return 1;
                    case PieLegendStyle.LabelsAndValues: return 2;
                    case PieLegendStyle.LabelsValuesAndPercentages: return 3;
                    case PieLegendStyle.Percentages: return 4;
                    case PieLegendStyle.Values: return 5;
                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
            }
            set
            {
                // Out-of-range indices throw before PieLegend changes. A valid index goes through
                // the PieLegend setter; for example, 4 stores Percentages.
                switch (value)
                {
                    case 0: PieLegend = PieLegendStyle.None; break;
                    case 1: PieLegend = PieLegendStyle.Indicators; break;
                    case 2: PieLegend = PieLegendStyle.LabelsAndValues; break;
                    case 3: PieLegend = PieLegendStyle.LabelsValuesAndPercentages; break;
                    case 4: PieLegend = PieLegendStyle.Percentages; break;
                    case 5: PieLegend = PieLegendStyle.Values; break;
                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
                OnPropertyChanged("PieLegend");
            }
        }
        /// <summary>
        /// Style2D and Style3D form a radio pair that defaults to 3D. Setting one true calls the
        /// other's setter with false, which only clears that field and notifies, so the calls do
        /// not bounce back. Setting one false leaves both false.
        /// </summary>
        private bool m_bStyle2D;
        public bool Style2D
        {
            set
            {
                if (value)
                    Style3D = false;
                m_bStyle2D = value;
                OnPropertyChanged("Style2D");
                OnPropertyChanged("Style3D");

            }
            get
            {
                return m_bStyle2D;
            }
        }
        /// <summary>
        /// 3D is the starting style. Its setter clears Style2D through Style2D's setter, the same
        /// way in reverse.
        /// </summary>
        private bool m_bStyle3D = true;
        public bool Style3D
        {
            set
            {
                if (value)
                    Style2D = false;
                m_bStyle3D = value;
                OnPropertyChanged("Style3D");
                OnPropertyChanged("Style2D");
            }
            get
            {
                return m_bStyle3D;
            }
        }

        /// <summary>
        /// Circle/ellipse radio pair that defaults to ellipse, with the same setter-to-setter
        /// clearing as the style pair. Both flags can be false if one is switched off directly.
        /// </summary>
        private bool m_bShapeCircle;
        public bool ShapeCircle
        {
            set
            {
                if (value)
                    ShapeEllipse = false;
                m_bShapeCircle = value;
                OnPropertyChanged("ShapeCircle");
                OnPropertyChanged("ShapeEllipse");
            }
            get
            {
                return m_bShapeCircle;
            }
        }
        private bool m_bShapeEllipse = true;
        public bool ShapeEllipse
        {
            get
            {
                return m_bShapeEllipse;
            }
            set
            {
                if (value)
                    ShapeCircle = false;
                m_bShapeEllipse = value;
                OnPropertyChanged("ShapeEllipse");
                OnPropertyChanged("ShapeCircle");
            }
        }
        #endregion
        #region Y Categories
        /// <summary>
        /// ThirdVariableString's setter drives this flag: a non-empty Y variable turns Y categories
        /// on, and a null or empty one turns them off. Assigning it directly also refreshes
        /// YCategoriesEnabled.
        /// </summary>
        private bool m_bYCategoriesOn;
        public bool YCategoriesOn
        {
            get
            {
                return m_bYCategoriesOn;
            }
            set
            {
                m_bYCategoriesOn = value;
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        /// <summary>
        /// Notify-only mirror of YCategoriesOn. The YCategoriesOn setter raises it.
        /// </summary>
        [XmlIgnore]
        public bool YCategoriesEnabled
        {
            get
            {
                if (YCategoriesOn)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        #endregion

        #region X values - Quick
        /// <summary>
        /// True only while XIntervalsUniqueValues is set. That setter raises this name so bindings
        /// follow it.
        /// </summary>
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                if (XIntervalsUniqueValues)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableQuickUniqueValues");

            }
        }
        #endregion
        #region Y values - Quick
        /// <summary>
        /// True only while YIntervalsUniqueValues is set. YIntervalsUniqueValues's setter raises
        /// it.
        /// </summary>
        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get
            {
                if (YIntervalsUniqueValues)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableYQuickUniqueValues");

            }
        }
        #endregion
        #region V values - Quick
        /// <summary>
        /// True only while VIntervalsUniqueValues is set. VIntervalsUniqueValues's setter raises
        /// it.
        /// </summary>
        [XmlIgnore]
        public bool EnableVQuickUniqueValues
        {
            get
            {
                if (VIntervalsUniqueValues)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableVQuickUniqueValues");

            }
        }
        #endregion

        #region X values
        /// <summary>
        /// Start of the X interval-mode group. Integer mode, unique values, categories, codes,
        /// boundaries and subsets act as radio buttons, with integer mode on by default. Turning
        /// one on calls the other five setters with false. Each of those only clears its own field
        /// and notifies, so no chain of re-clearing follows. Turning one off clears nothing, so all
        /// six can be false.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;
        public bool XIntervalsIntegerMode
        {
            get
            {
                return m_bXIntervalsIntegerMode;
            }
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
                // The field is written after the others are cleared. Then all six group members
                // and the three X visibility properties are notified, so the radio buttons and the
                // boundary, code and subset panels refresh together.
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
        #endregion
        #region Y values
        /// <summary>
        /// Y interval-mode group, with the same radio rules and integer default as X. It notifies
        /// the Y-prefixed visibility properties instead.
        /// </summary>
        private bool m_bYIntervalsIntegerMode = true;
        public bool YIntervalsIntegerMode
        {
            get
            {
                return m_bYIntervalsIntegerMode;
            }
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
        #endregion
        #region V values
        /// <summary>
        /// V interval-mode group, with the same rules. Its notifications go to the V-prefixed
        /// visibility properties.
        /// </summary>
        private bool m_bVIntervalsIntegerMode = true;
        public bool VIntervalsIntegerMode
        {
            get
            {
                return m_bVIntervalsIntegerMode;
            }
            set
            {
                if (value)
                {
                    VIntervalsUniqueValues = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;
                    VIntervalsBoundaries = false;
                    VIntervalsSubsets = false;
                }
                m_bVIntervalsIntegerMode = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");


            }
        }
        #endregion
        #region X values
        /// <summary>
        /// Unique-values mode starts off, like the other non-integer modes. It also notifies
        /// EnableQuickUniqueValues, whose getter reads this field.
        /// </summary>
        private bool m_bXIntervalsUniqueValues = false;
        public bool XIntervalsUniqueValues
        {
            get
            {
                return m_bXIntervalsUniqueValues;
            }
            set
            {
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
                OnPropertyChanged("EnableQuickUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCategories");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        #endregion
        #region Y values
        /// <summary>
        /// Y unique-values mode. Besides the group, it refreshes EnableYQuickUniqueValues.
        /// </summary>
        private bool m_bYIntervalsUniqueValues = false;
        public bool YIntervalsUniqueValues
        {
            get
            {
                return m_bYIntervalsUniqueValues;
            }
            set
            {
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
        #endregion
        #region V values
        /// <summary>
        /// V unique-values mode. Besides the group, it refreshes EnableVQuickUniqueValues.
        /// </summary>
        private bool m_bVIntervalsUniqueValues = false;
        public bool VIntervalsUniqueValues
        {
            get
            {
                return m_bVIntervalsUniqueValues;
            }
            set
            {
                if (value)
                {
                    VIntervalsIntegerMode = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;
                    VIntervalsBoundaries = false;
                    VIntervalsSubsets = false;
                }
                m_bVIntervalsUniqueValues = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("EnableVQuickUniqueValues");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");


            }
        }
        #endregion
        #region X values
        /// <summary>
        /// One field shared by the X, Y and V Categories setters, holding whichever of the three
        /// was assigned last. For example, setting YIntervalsCategories true and then
        /// XIntervalsCategories false leaves it false.
        /// </summary>
        private bool m_bHistAdvIntervalsCategories;
        private bool m_bXIntervalsCategories = false;
        public bool XIntervalsCategories
        {
            get
            {
                return m_bXIntervalsCategories;
            }
            set
            {
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsCategories = value;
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
        #endregion
        #region Y values
        /// <summary>
        /// Y categories mode. It writes the shared categories field as well as its own.
        /// </summary>
        private bool m_bYIntervalsCategories = false;
        public bool YIntervalsCategories
        {
            get
            {
                return m_bYIntervalsCategories;
            }
            set
            {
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
        #endregion
        #region V values
        /// <summary>
        /// V categories mode. It likewise overwrites the shared categories field with its value.
        /// </summary>
        private bool m_bVIntervalsCategories = false;
        public bool VIntervalsCategories
        {
            get
            {
                return m_bVIntervalsCategories;
            }
            set
            {
                if (value)
                {
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsCodes = false;
                    VIntervalsBoundaries = false;
                    VIntervalsSubsets = false;
                }
                m_bVIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");


            }
        }
        #endregion
        #region X values
        /// <summary>
        /// Codes mode for X. While it is on, HistAdvIntervalsCodesVisibility returns Visible.
        /// </summary>
        private bool m_bXIntervalsCodes = false;
        public bool XIntervalsCodes
        {
            get
            {
                return m_bXIntervalsCodes;
            }
            set
            {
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
        #endregion
        #region Y values
        /// <summary>
        /// Y codes mode, which drives YHistAdvIntervalsCodesVisibility.
        /// </summary>
        private bool m_bYIntervalsCodes = false;
        public bool YIntervalsCodes
        {
            get
            {
                return m_bYIntervalsCodes;
            }
            set
            {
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
        #endregion
        #region V values
        /// <summary>
        /// V codes mode, which drives VHistAdvIntervalsCodesVisibility.
        /// </summary>
        private bool m_bVIntervalsCodes = false;
        public bool VIntervalsCodes
        {
            get
            {
                return m_bVIntervalsCodes;
            }
            set
            {
                if (value)
                {
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsCategories = false;
                    VIntervalsBoundaries = false;
                    VIntervalsSubsets = false;

                }
                m_bVIntervalsCodes = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");


            }
        }
        #endregion
        #region X-Sorting
        /// <summary>
        /// Sort order per axis. Unsorted, Asc and Desc form a radio triple that starts unsorted.
        /// Turning one on sets the other two false through their setters, and turning one off
        /// leaves the rest unchanged, so all three may be false.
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
        /// <summary>
        /// Y sort group, with the same rules and the same unsorted default.
        /// </summary>
        private bool m_bYUnsorted = true;
        public bool YUnsorted
        {
            get
            {
                return m_bYUnsorted;
            }
            set
            {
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
        /// <summary>
        /// V sort group, with the same rules and the same unsorted default.
        /// </summary>
        private bool m_bVUnsorted = true;
        public bool VUnsorted
        {
            get
            {
                return m_bVUnsorted;
            }
            set
            {
                if (value)
                {
                    VAsc = false;
                    VDesc = false;
                }
                m_bVUnsorted = value;
                OnPropertyChanged("VUnsorted");
                OnPropertyChanged("VDesc");
                OnPropertyChanged("VAsc");
            }
        }
        /// <summary>
        /// Ascending order for X. Turning it on clears XUnsorted and XDesc.
        /// </summary>
        private bool m_bXAsc;
        public bool XAsc
        {
            get
            {
                return m_bXAsc;
            }
            set
            {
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
        private bool m_bYAsc;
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
        private bool m_bVAsc;
        public bool VAsc
        {
            get
            {
                return m_bVAsc;
            }
            set
            {
                if (value)
                {
                    VUnsorted = false;
                    VDesc = false;
                }
                m_bVAsc = value;
                OnPropertyChanged("VUnsorted");
                OnPropertyChanged("VAsc");
                OnPropertyChanged("VDesc");
            }
        }
        /// <summary>
        /// Descending order for X. It clears the other two when turned on and notifies all three.
        /// </summary>
        private bool m_bXDesc;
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
                    XUnsorted = false; XAsc = false;
                }
                m_bXDesc = value;
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
            }
        }
        private bool m_bYDesc;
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
                    YUnsorted = false; YAsc = false;
                }
                m_bYDesc = value;
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
            }
        }
        private bool m_bVDesc;
        public bool VDesc
        {
            get
            {
                return m_bVDesc;
            }
            set
            {
                if (value)
                {
                    VUnsorted = false; VAsc = false;
                }
                m_bVDesc = value;
                OnPropertyChanged("VDesc");
                OnPropertyChanged("VUnsorted");
                OnPropertyChanged("VAsc");
            }
        }
        /// <summary>
        /// Category counts for each axis default to 10 and are stored unchecked. Zero or negative
        /// values reach whatever reads them.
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
        private int m_iVCategories = 10;
        public int VCategories
        {
            get
            {
                return m_iVCategories;
            }
            set
            {
                m_iVCategories = value;
                OnPropertyChanged("VCategories");
            }
        }
        #endregion
        #region X-Categories
        /// <summary>
        /// Pie value type. GraphTypesIndex maps it to a list position, and DisplayOptionsEnabled
        /// depends on it through that index.
        /// </summary>
        private TypeOfPiePlot m_iGraphType;
        public TypeOfPiePlot GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged("m_iGraphType");
            }
        }
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // Percentage is position 0 and Counts position 1. Any other TypeOfPiePlot value
                // makes the getter throw, and DisplayOptionsEnabled then throws too, since it
                // reads this index.
                switch (GraphType)
                {
                    case TypeOfPiePlot.Percentage: return 0;
                    case TypeOfPiePlot.Counts: return 1;
                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
            }
            set
            {
                // DisplayOptionsEnabled is notified besides the index and the enum because its
                // getter reads GraphTypesIndex. For example, choosing index 1 (Counts) turns the
                // display options on.
                switch (value)
                {
                    case 0: GraphType = TypeOfPiePlot.Percentage; break;
                    case 1: GraphType = TypeOfPiePlot.Counts; break;

                    default: throw new Exception(); // incorrect case statement - this should not happen
                }
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("GraphType");
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }
        /// <summary>
        /// True whenever a first variable string is present, even an empty one, since only null is
        /// tested.
        /// </summary>
        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
                if (FirstVariableString != null)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableBoundariesCodes");
            }

        }
        /// <summary>
        /// Same null-only test on the third variable. ThirdVariableString's setter raises this name
        /// when the Y variable changes.
        /// </summary>
        [XmlIgnore]
        public bool YEnableBoundariesCodes
        {
            get
            {
                if (ThirdVariableString != null)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("YEnableBoundariesCodes");
            }

        }
        /// <summary>
        /// Same condition as EnableBoundariesCodes, so the two always agree.
        /// </summary>
        [XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                if (FirstVariableString != null)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableAdvCodes");
            }

        }
        #endregion

        #region X values
        /// <summary>
        /// Boundaries mode for X. It drives HistAdvIntervalsBoundariesVisibility.
        /// </summary>
        private bool m_bXIntervalsBoundaries = false;
        public bool XIntervalsBoundaries
        {
            get
            {
                return m_bXIntervalsBoundaries;
            }
            set
            {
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
        #endregion
        #region Y values
        /// <summary>
        /// Y boundaries mode, with the same exclusion rules. It drives
        /// YHistAdvIntervalsBoundariesVisibility.
        /// </summary>
        private bool m_bYIntervalsBoundaries = false;
        public bool YIntervalsBoundaries
        {
            get
            {
                return m_bYIntervalsBoundaries;
            }
            set
            {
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
        #endregion
        #region V values
        /// <summary>
        /// V boundaries mode, with the same exclusion rules. It drives
        /// VHistAdvIntervalsBoundariesVisibility.
        /// </summary>
        private bool m_bVIntervalsBoundaries = false;
        public bool VIntervalsBoundaries
        {
            get
            {
                return m_bVIntervalsBoundaries;
            }
            set
            {
                if (value)
                {
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;
                    VIntervalsSubsets = false;

                }
                m_bVIntervalsBoundaries = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");


            }
        }
        #endregion
        #region X values
        /// <summary>
        /// Subsets mode also notifies SecondVariableDisplay, because that getter shows the
        /// multiple-subsets label while this flag is on. In the same way, Y subsets refresh
        /// ThirdVariableDisplay and V subsets refresh FirstVariableDisplay.
        /// </summary>
        private bool m_bXIntervalsSubsets = false;
        public bool XIntervalsSubsets
        {
            get
            {
                return m_bXIntervalsSubsets;
            }
            set
            {
                if (value)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsBoundaries = false;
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
        #endregion
        #region Y values
        /// <summary>
        /// Y subsets mode. It pairs with ThirdVariableDisplay and with
        /// ShouldSerializeYMultipleSubsets.
        /// </summary>
        private bool m_bYIntervalsSubsets = false;
        public bool YIntervalsSubsets
        {
            get
            {
                return m_bYIntervalsSubsets;
            }
            set
            {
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
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YistAdvIntervalsCodesVisibility");
                OnPropertyChanged("ThirdVariableDisplay");
            }
        }
        #endregion
        #region V values
        /// <summary>
        /// V subsets mode. It pairs with FirstVariableDisplay and with
        /// ShouldSerializeVMultipleSubsets.
        /// </summary>
        private bool m_bVIntervalsSubsets = false;
        public bool VIntervalsSubsets
        {
            get
            {
                return m_bVIntervalsSubsets;
            }
            set
            {
                if (value)
                {
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsBoundaries = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;

                }
                m_bVIntervalsSubsets = value;
                OnPropertyChanged("VIntervalsIntegerMode");
                OnPropertyChanged("VIntervalsUniqueValues");
                OnPropertyChanged("VIntervalsBoundaries");
                OnPropertyChanged("VIntervalsCategories");
                OnPropertyChanged("VIntervalsCodes");
                OnPropertyChanged("VIntervalsSubsets");
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("VistAdvIntervalsCodesVisibility");
                OnPropertyChanged("FirstVariableDisplay");
            }
        }
        #endregion
        #region HiAdv
        /// <summary>
        /// Reads a backing field declared further down with default 1. Unlike the per-axis category
        /// counts, it belongs to no axis.
        /// </summary>
        public int HistAdvCategories
        {
            get
            {
                return m_iHistAdvCategories;
            }
            set
            {
                m_iHistAdvCategories = value;
                OnPropertyChanged("HistAdvCategories");
            }
        }
        /// <summary>
        /// Automatic-interval switches, one per axis, all on by default. They are independent of
        /// the interval-mode groups: nothing clears them.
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
        private bool m_bVHistIntervalAuto = true;
        public bool VHistIntervalAuto
        {
            get
            {
                return m_bVHistIntervalAuto;
            }
            set
            {
                m_bVHistIntervalAuto = value;
                OnPropertyChanged("VHistIntervalAuto");
            }
        }
        #endregion
        #region Boundaries
        private int m_iHistAdvCategories = 1;
        TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// The getter always delegates to AdvPreviousBoundaryDisplay, so reads reflect the current
        /// XCat boundary settings. The setter stores into its own field and notifies.
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Builds the summary from the base class's XCat boundary settings. In range mode
                // it joins min, interval and max with spaces, so 0, 2.5 and 10 give "0 2.5 10",
                // with numbers formatted in the current culture. Otherwise it shows
                // XCatBoundaryText. The same string fills all three TextDisplay parts.
                if (XCatSpecifyBoundaryRange)
                {
                    string s = string.Format("{0} {1} {2}", XCatBoundaryMin, XCatBoundaryInterval, XCatBoundaryMax);
                    // A new TextDisplay is built and stored on every read, so a value assigned
                    // through the setter is replaced at the next read.
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                else
                {
                    string s = XCatBoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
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
        TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            // Delegates to YAdvPreviousBoundaryDisplay, so it is rebuilt from the Y fields on each
            // read.
            get
            {
                return YAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }
        TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // Same summary built from the Y-prefixed fields. YBoundaryText comes through its
                // getter, so during macro recording the text branch carries the added quotes.
                if (YSpecifyBoundaryRange)
                {
                    string s = string.Format("{0} {1} {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                else
                {
                    string s = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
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
        TextDisplay m_XAdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay XAdvBoundaryDisplay
        {
            get
            {
                return XAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_XAdvBoundaryDisplay = value;
                OnPropertyChanged("XAdvBoundaryDisplay");
            }
        }
        TextDisplay m_XAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay XAdvPreviousBoundaryDisplay
        {
            get
            {
                // X summary, built from the X-prefixed range or text in the same way.
                // XHistogramBoundaryOK raises this name after the model call.
                if (XSpecifyBoundaryRange)
                {
                    string s = string.Format("{0} {1} {2}", XBoundaryMin, XBoundaryInterval, XBoundaryMax);
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                else
                {
                    string s = XBoundaryText;
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                return m_XAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_XAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("XAdvPreviousBoundaryDisplay");
                OnPropertyChanged("XAdvBoundaryDisplay");
            }
        }
        TextDisplay m_VAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay VAdvPreviousBoundaryDisplay
        {
            get
            {
                // The V summary reads the unprefixed boundary fields. HistogramBoundaryOK raises
                // this name after its model call so the displayed range follows the dialog.
                if (SpecifyBoundaryRange)
                {
                    string s = string.Format("{0} {1} {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                else
                {
                    string s = BoundaryText;
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                return m_VAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_VAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("VAdvPreviousBoundaryDisplay");
                OnPropertyChanged("VAdvBoundaryDisplay");
            }
        }
        #endregion
        #region HistAdv intervals visibilities for UI
        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // Visible only while X boundaries mode is on; otherwise Hidden. In WPF, Hidden
                // still reserves the element's layout space, unlike Collapsed.
                if (XIntervalsBoundaries)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                // Visible only in X codes mode, Hidden otherwise.
                if (XIntervalsCodes)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                // Visible only in X subsets mode, Hidden otherwise.
                if (XIntervalsSubsets)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion
        #region Y HistAdv intervals visibilities for UI
        [XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // The Y visibilities follow the Y interval flags with the same Visible/Hidden
                // split.
                if (YIntervalsBoundaries)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility YHistAdvIntervalsCodesVisibility
        {
            get
            {
                if (YIntervalsCodes)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility YHistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (YIntervalsSubsets)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion

        #region V HistAdv intervals visibilities for UI
        [XmlIgnore]
        public Visibility VHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // The V visibilities follow the V interval flags with the same Visible/Hidden
                // split.
                if (VIntervalsBoundaries)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VHistAdvIntervalsBoundariesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility VHistAdvIntervalsCodesVisibility
        {
            get
            {
                if (VIntervalsCodes)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VHistAdvIntervalsCodesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility VHistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (VIntervalsSubsets)
                    return Visibility.Visible; else return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion
        #region Multiple subsets
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Opens the X multiple-subset dialog through the model. The condition object itself is
        /// exposed through XMultipleSubsets.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }
        public void YMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }
        [XmlIgnore]
        public RelayCommand VSelectMultipleSubsetCommand { get; private set; }
        public void VMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__VMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        MultipleSubsetCondition m_XMultipleSubsetCondition;
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // Outside macro recording the condition is created on first read, so callers get a
                // non-null object. During recording nothing is created, so the getter returns null
                // unless an object was assigned or created earlier. Each non-null read attaches
                // the current ParametersObject, so the condition follows a rewired parameters
                // object.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_XMultipleSubsetCondition is null)
                    {
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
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
            // By C# precedence this reads (XIntervalsSubsets & (TextFileString != "")) ||
            // !recording. Outside macro recording the property is always written; while recording
            // it is written only in subsets mode with non-empty condition text. The & operator
            // evaluates both operands, so XMultipleSubsets is read even when subsets mode is off.
            return XIntervalsSubsets & XMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        MultipleSubsetCondition m_VMultipleSubsetCondition;
        public MultipleSubsetCondition VMultipleSubsets
        {
            get
            {
                // Same lazy creation rule as the X condition: created outside recording, possibly
                // null while recording.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_VMultipleSubsetCondition is null)
                    {
                        m_VMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (m_VMultipleSubsetCondition != null)
                    m_VMultipleSubsetCondition.ParametersObject = ParametersObject;
                return m_VMultipleSubsetCondition;
            }
            set
            {
                m_VMultipleSubsetCondition = value;
            }
        }
        public bool ShouldSerializeVMultipleSubsets()
        {
            // Same rule as the X version, keyed on VIntervalsSubsets and the V condition text.
            return VIntervalsSubsets & VMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        MultipleSubsetCondition m_YMultipleSubsetCondition;
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                // Same lazy creation rule for the Y condition. Every non-null read re-attaches
                // ParametersObject.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_YMultipleSubsetCondition is null)
                    {
                        m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (m_YMultipleSubsetCondition != null)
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
            // Same rule as the X version, keyed on YIntervalsSubsets and the Y condition text.
            return YIntervalsSubsets & YMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region Categorized Basic Histogram List
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                // Always Collapsed, so Z and V coordinate items take no layout space here. The
                // setters only re-notify.
                return Visibility.Collapsed;
            }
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
        #endregion
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
                // True only for Counts (index 1). Percentage disables the display options.
                if (GraphTypesIndex == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                // Fixed at false, so controls bound to these option groups stay disabled for this
                // chart.
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled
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
        /// <summary>
        /// The Y category variable. The getter defers to the base. The setter writes the base's
        /// backing field directly and resets what was derived from the old variable. A non-empty
        /// name turns YCategoriesOn on, and null or "" turns it off. Clearing m_ContinuousPredictor
        /// makes ThirdVariableDisplay rebuild from InputDescriptor on its next read. The predictor
        /// list and ThirdVariableCode are reset to null.
        /// </summary>
        public override string ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                if (value != null && value != "")
                    YCategoriesOn = true;
                else
                    YCategoriesOn = false;
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                ThirdVariableCode = null;
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                // UnifyVariableDisplay runs last, after the backing field and caches are updated,
                // so it sees the new variable.
                UnifyVariableDisplay();
            }
        }
        [XmlIgnore]
        public override TextDisplay FirstVariableDisplay
        {
            get
            {
                // Tied to the V axis. In V subsets mode outside macro recording, it returns a new
                // label built from ID_GRAPHS_MULT_SUBSETS for all three parts and keeps it in
                // m_FirstVariableDisplayWithMultipleSubset.
                if (VIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                // Otherwise it caches InputDescriptor's display for FirstVariableString on first
                // use. With no InputDescriptor it returns the cache, which may be null. Nothing
                // here invalidates the cache, so it must be reset to null for a new variable to
                // show.
                if (m_DependentVariable == null)
                {
                    if (InputDescriptor != null)
                    {
                        m_DependentVariable = InputDescriptor.TextDisplayForVariables(FirstVariableString);
                    }
                }
                return m_DependentVariable;
            }
        }
        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // Tied to the X axis. It shows the multiple-subsets label in X subsets mode
                // outside recording, and otherwise lazily caches the display for
                // SecondVariableString.
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                if (m_CategoricalPredictor == null)
                {
                    if (InputDescriptor != null)
                    {
                        m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                    }
                }
                return m_CategoricalPredictor;
            }
        }
        [XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                // Tied to the Y axis. In Y subsets mode it shows the subsets label. Otherwise it
                // uses m_ContinuousPredictor, which ThirdVariableString's setter clears so that a
                // new Y variable is looked up again.
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS,
                        Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                if (m_ContinuousPredictor == null)
                {
                    if (InputDescriptor != null)
                    {
                        m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                    }
                }
                return m_ContinuousPredictor;
            }
        }
        /// <summary>
        /// These overrides return false, so the base's HistXCat settings are left out when the
        /// object is written. They follow the ShouldSerialize naming pattern that XmlSerializer and
        /// Json.NET both honour. The properties stay readable and bindable; only their
        /// serialization is suppressed.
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
        /// The base's HistYCat settings are suppressed the same way. This class persists its own
        /// Y-prefixed interval and sort flags instead.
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
        /// The base's layout and overlay settings are never written for this chart either.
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
        /// The base's XCat/YCat multiple-subset conditions are suppressed. This class writes its
        /// own X, Y and V MultipleSubsets under the ShouldSerialize rules above.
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
        /// The base's category variable settings are suppressed. The Y category variable is carried
        /// by ThirdVariableString here.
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
        /// The base's XCat/YCat boundary settings are not written either, although
        /// AdvPreviousBoundaryDisplay still reads the XCat ones at runtime. This class persists its
        /// own X, Y and unprefixed boundary properties instead.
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
