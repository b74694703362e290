/*
 * Holds the settings behind a categorized 2D line plot dialog and exposes them to WPF bindings and
 * XML serialization. WireCommands must run first: it stores the parameters object and builds the
 * RelayCommands. Their handlers pass the view's argument to the model interface found through that
 * object, and do nothing when there is none. Setters keep related options mutually exclusive and
 * raise change notifications for the Enable and Visibility properties derived from them, so bound
 * controls re-read those values. A macro-recording flag makes several getters quote their text or
 * skip lazy creation, and ShouldSerialize methods decide which members reach the XML.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// An NodeViewModel for right side specification. 
    /// It contains a collection of properties that can be set by users and passed to the representation.
    /// </summary>  
    public class CategorizedLinePlots2DSpec : GraphsCommonSpecifications
    {
        


        #region Constructor & Commands connectivity

        /// <summary>
        /// Create command objects here and add the command object to the list Commands, so that RelayCommands are shown on the .xaml page.
        /// </summary>
        /// <param name="pMainParametersObject">A containing NodeViewModel for dialogs.</param>        
        public override void WireCommands(object pMainParametersObject)
        {
            // Base commands are wired first. The command properties assigned below stay null until
            // this method runs, so a binding evaluated earlier has nothing to execute.
            base.WireCommands(pMainParametersObject);
            // CommandsInterface, XMultipleSubsets and YMultipleSubsets all read this stored
            // object, so it must be set before any handler runs or either subset condition is
            // read.
            ParametersObject = pMainParametersObject;
            // Each RelayCommand wraps one of the handler methods below. The handler receives the
            // command parameter from the view as val and passes it on unchanged.
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
            SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
        }
        /// <summary>
        /// Finds the model that does the dialog work. It yields null when ParametersObject is null,
        /// is not a GraphsViewModelMainBase, or has no ModelInterface. It is also null when
        /// ModelInterface does not implement ICategorizedLinePlots2DModel, because the as cast
        /// returns null in that case. Nothing is cached, so the chain is walked again on every
        /// read.
        /// </summary>
        Nodes.Graphs.ICategorizedLinePlots2DModel CommandsInterface
        {
            get
            {
                if (this.ParametersObject != null && this.ParametersObject is ViewModel.GraphsViewModelMainBase)
                {
                    ViewModel.GraphsViewModelMainBase MainBase = this.ParametersObject as ViewModel.GraphsViewModelMainBase;
                    if (MainBase.ModelInterface != null)
                    {
                        return MainBase.ModelInterface as Nodes.Graphs.ICategorizedLinePlots2DModel;
                    }
                }
                // A null result here turns every command handler in this class into a no-op.
                return null;
            }
        }
        #endregion
        #region Histogram Boundaries

        #region Select Case Labels

        /// <summary>
        /// XmlIgnore keeps command objects out of the serialized specification; WireCommands
        /// creates them at run time instead.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// A function being called, when a user press the button connected with an ICommand SelectCaseLabelsVariableCommand.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // Every command handler in this class follows this pattern. When no model interface
            // resolves, the click is dropped without any error. Otherwise val and a
            // ViewModelEventArgs wrapping ParametersObject are passed to the matching model
            // method.
            if (this.CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        #endregion
        #region Select x-Variable Codes

        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// A function being called, when a user press the button connected with an ICommand SelectXCategoryFirstVariableCodeCommand.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                // Same forwarding as the case-labels handler, routed to the model's x-category
                // first-variable code selection.
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion
        #region Select y-Variable Codes

        [XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// A function being called, when a user press the button connected with an ICommand SelectYCategoryFirstVariableCodeCommand.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                // Y-category counterpart of the x-category code handler.
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion
        #region Select Third Variable Codes

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }

        #endregion Select Third Variable Codes

        #region Boundaries

        [XmlIgnore]
        public override string DialogTitle1
        {
            // Rebuilt on every read from the boundaries resource text followed by
            // SecondVariableString, so the title follows the currently chosen second variable. A
            // null variable string simply adds nothing.
            get { return (Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString); }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }

        #region Histogram Boundary Variable
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Runs through BoundaryOKCommand. Only val and the event args go to the model; the
        /// boundary values themselves stay on this object's properties.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (this.CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// A function being called, when a user press the button connected with an ICommand HistogramBoundaryCommand.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (this.CommandsInterface != null)
            {
               // Asks the model for the x boundary dialog. Confirmation goes through the separate
               // BoundaryOKCommand.
               CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary> Property for state of specifying boundaries dynamically.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }
            set
            {
                // SpecifyBoundaryRange and EnterUpperBoundary form a two-way radio pair. Turning
                // this one on clears the partner's backing field directly rather than through its
                // setter, so there is no recursion; that is why this setter raises the partner's
                // notifications itself. Turning it off leaves the partner as it is, so both can
                // end up false.
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;
                // All four names are raised so the dialog refreshes both radio buttons and the
                // enabled state of the controls each mode gates.
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary> Property for state of entering boundaries explicitly.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get { return m_bEnterUpperBoundary; }
            set
            {
                // Mirror of SpecifyBoundaryRange, clearing m_bSpecifyBoundaryRange directly. Its
                // field starts true, so a new object begins in explicit-boundary mode.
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
        /// Boundary beginning from number
        /// </summary>
        public double BoundaryMin
        {
            // BoundaryMin, BoundaryInterval and BoundaryMax are stored without any ordering or
            // sign check. AdvPreviousBoundaryDisplay formats them as min / interval / max while
            // SpecifyBoundaryRange is on.
            get { return m_dBoundaryMin; }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }
        /// <summary>
        /// Boundary step for numbers
        /// </summary>
        public double BoundaryInterval
        {
            // Starts at 1 through its field initializer; zero or negative steps are accepted as
            // given.
            get { return m_dBoundaryInterval; }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }
        /// <summary>
        ///  Boundary end to number
        /// </summary>
        public double BoundaryMax
        {
            get { return m_dBoundaryMax; }
            set
            {
                m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }
        /// <summary>
        /// Boundary explicitly written as a string.
        /// </summary>
        public string BoundaryText
        {
            get 
            {
                // While the macro-recording flag is set, the text is wrapped in double-quote
                // characters, so an entry of 1 5 10 comes back with a quote at each end. A null
                // value becomes just the two quotes, because string concatenation treats null as
                // empty. Otherwise the raw stored text, possibly null, is returned.
                if(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + m_sBoundaryText + "\"";   
                }
                else
                {
                    return m_sBoundaryText;
                }
            }
            set
            {
                m_sBoundaryText = value;
                // In range mode, the assignment raises notifications for
                // AdvPreviousBoundaryDisplay and AdvBoundaryDisplay so the advanced dialog
                // re-reads them. That getter rebuilds the text from the min, interval and max
                // values while range mode is on.
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }
        /// <summary>
        /// Property to determine if the control for specifying boundaries dynamically is enabled.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange. Like the other Enable and Visibility properties in
                // this class, its setter ignores the value and only raises the notification, so
                // assigning anything just makes bindings re-read.
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        /// <summary>
        /// Property to determine if the control for entering boundaries to a concrete number explicitly is enabled.
        /// </summary>
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// Property for working with boundaries.
        /// </summary>
        public TypeBoundaryDef BoundariesDefintion
        {
            // Stored enum value; BoundariesDefinitionIndex maps it to and from an integer index
            // for the view.
            get { return m_BoundariesDefintion; }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        /// <summary> Property for boundaries index
        /// </summary>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Only BD_CATEGORIES maps to 0 and BD_INTERVALS to 1. Any other enum value makes
                // the getter throw a plain Exception, which a binding reading the index will meet.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.BD_CATEGORIES:
                        return 0;
                    case TypeBoundaryDef.BD_INTERVALS:
                        return 1;
                    default:
                        throw (new Exception());
                }
            }
            set
            {
                // Writes through BoundariesDefintion, whose setter already raises its own name,
                // then raises the index. For example, 1 selects BD_INTERVALS, while 2 throws
                // before anything is changed or raised.
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = TypeBoundaryDef.BD_CATEGORIES;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.BD_INTERVALS;
                        break;
                    default:
                        throw (new Exception());
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        #endregion
        #region Y Histogram Boundary Variable
        [XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// Y-axis counterpart of HistogramBoundaryOK, forwarded to the model's Y boundary
        /// confirmation entry point.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (this.CommandsInterface != null)
            {

                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// A function being called, when a user press the button connected with an ICommand YHistogramBoundaryCommand.
        /// </summary>
        public void YHistogramBoundarySelection(object val)
        {
            // Y-axis counterpart of HistogramBoundarySelection, asking the model for the Y
            // boundary dialog.
            if (this.CommandsInterface != null)
            {

                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        /// <summary> Property for state of specifying boundaries dynamically.
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get { return m_bYSpecifyBoundaryRange; }
            set
            {
                // Same radio-pair rule as the x boundary flags, applied to
                // m_bYSpecifyBoundaryRange and m_bYEnterUpperBoundary. The latter also starts
                // true.
                if (value)
                {
                    m_bYEnterUpperBoundary = false;
                }
                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }
        /// <summary> Property for state of entering boundaries explicitly.
        /// </summary>
        public bool YEnterUpperBoundary
        {
            get { return m_bYEnterUpperBoundary; }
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
        /// <summary>
        /// Boundary beginning from number
        /// </summary>
        public double YBoundaryMin
        {
            // Y boundary numbers are stored without validation. YAdvPreviousBoundaryDisplay
            // formats them while YSpecifyBoundaryRange is on.
            get { return m_dYBoundaryMin; }
            set
            {
                m_dYBoundaryMin = value;
                OnPropertyChanged("YBoundaryMin");
            }
        }
        /// <summary>
        /// Boundary step for numbers
        /// </summary>
        public double YBoundaryInterval
        {
            get { return m_dYBoundaryInterval; }
            set
            {
                m_dYBoundaryInterval = value;
                OnPropertyChanged("YBoundaryInterval");
            }
        }
        /// <summary>
        ///  Boundary end to number
        /// </summary>
        public double YBoundaryMax
        {
            get { return m_dYBoundaryMax; }
            set
            {
                m_dYBoundaryMax = value;
                OnPropertyChanged("YBoundaryMax");
            }
        }
        /// <summary>
        /// Boundary explicitly written as a string.
        /// </summary>
        public string YBoundaryText
        {
            get
            {
                // Quoted during macro recording exactly as BoundaryText is, including the
                // empty-quotes result for null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + m_sYBoundaryText + "\"";   
                }
                else
                {
                    return m_sYBoundaryText;
                }
            }
            set
            {
                m_sYBoundaryText = value;
                if (SpecifyBoundaryRange)
                {
                    YAdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("YBoundaryText");
            }
        }
        /// <summary>
        /// Property to determine if the control for specifying boundaries dynamically is enabled.
        /// </summary>
        [XmlIgnore]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors YSpecifyBoundaryRange; the setter only raises the notification.
                if (YSpecifyBoundaryRange)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }
        /// <summary>
        /// Property to determine if the control for entering boundaries to a concrete number explicitly is enabled.
        /// </summary>
        [XmlIgnore]
        public bool YEnableEnterUpperBoundary
        {
            get
            {
                if (YEnterUpperBoundary)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// Property for working with boundaries.
        /// </summary>
        public TypeBoundaryDef YBoundariesDefintion
        {
            // Stored Y enum; YBoundariesDefinitionIndex converts it to and from an integer index.
            get { return m_YBoundariesDefintion; }
            set
            {
                m_YBoundariesDefintion = value;
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
        /// <summary> Property for boundaries index
        /// </summary>
        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                // Same 0/1 mapping and the same throwing rule as BoundariesDefinitionIndex,
                // applied to the Y definition.
                switch (YBoundariesDefintion)
                {
                    case TypeBoundaryDef.BD_CATEGORIES:
                        return 0;
                    case TypeBoundaryDef.BD_INTERVALS:
                        return 1;
                    default:
                        throw (new Exception());
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        YBoundariesDefintion = TypeBoundaryDef.BD_CATEGORIES;
                        break;
                    case 1:
                        YBoundariesDefintion = TypeBoundaryDef.BD_INTERVALS;
                        break;
                    default:
                        throw (new Exception());
                }
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
        #endregion
        #endregion Boundaries

        #endregion
        /// <summary>
        /// Gets a string with the categorized line plots 2d parameters, that should be specified for the relevant dialog.
        /// </summary>        
        protected override string VariablesInternalUse
        {
            get
            {
                // During macro recording, the list is built from the three variable displays: each
                // is converted with MacroValue, they are joined with a pipe between spaces, and
                // the whole is wrapped in quotes, giving a shape like a | b | c inside quote
                // characters. Outside recording, the prepared base string
                // m_VariablesStringForMacro is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + MacroValue(FirstVariableDisplay) + " | " + MacroValue(SecondVariableDisplay) + " | " + MacroValue(ThirdVariableDisplay) + "\"";
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        #region Histogram Layout

        /// <summary>
        /// Property to determine the value of boundaries state of displaying.
        /// </summary>
        public bool LayoutSeperate
        {
            get { return m_bLayoutSeperate; }
            set
            {
                // LayoutSeperate and LayoutOverlaid exclude each other through their setters.
                // Turning one on assigns false to the other property, and that setter stops there
                // because a false value does not cascade. Separate layout is the starting choice.
                if (value)
                {
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        /// <summary>
        /// Property to determine the state of overlaied displaying.
        /// </summary>
        public bool LayoutOverlaid
        {
            get { return m_bLayoutOverlaid; }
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
        
        /// <summary>
        /// Switched by the ThirdVariableString setter depending on whether a third variable is
        /// chosen. YCategoriesEnabled mirrors it, which is why both names are raised.
        /// </summary>
        public bool YCategoriesOn 
        { 
            get { return m_bYCategoriesOn; }
            set { m_bYCategoriesOn = value;
            OnPropertyChanged("YCategoriesOn");
            OnPropertyChanged("YCategoriesEnabled");
            }
        }
        [XmlIgnore]
        public bool YCategoriesEnabled
        {
            // Mirrors YCategoriesOn; the setter only raises the notification.
            get 
            {
                if (YCategoriesOn)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            { OnPropertyChanged("YCategoriesEnabled"); }
        }
        /// <summary>
        /// Plain stored integer with no range check, starting at 0.
        /// </summary>
        public int DisplayPoints
        { 
            get { return m_iDisplayPoints; }
            set { m_iDisplayPoints = value;
            OnPropertyChanged("DisplayPoints");}
        }
        #endregion

        /// <summary>
        /// Property to determine the value of boundaries state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            // True only while X intervals use unique values. The XIntervalsUniqueValues setter
            // raises this name so the quick controls follow it.
            get
            {
                if (XIntervalsUniqueValues)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("EnableQuickUniqueValues"); }
        }
        /// <summary>
        /// Property to determine the value of boundaries state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool EnableQuickCodes
        {
            get
            {
                // Tests only for null, so an empty FirstVariableString still counts as chosen and
                // enables the control.
                if (FirstVariableString != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            { 
                OnPropertyChanged("EnableQuickCodes"); 
            }
        }
        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            // Y counterpart, raised by the YIntervalsUniqueValues setter.
            get
            {
                if (YIntervalsUniqueValues)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("EnableYQuickUniqueValues"); }
        }

        /// <summary>
        /// XIntervalsIntegerMode, UniqueValues, Categories, Codes, Boundaries and Subsets act as
        /// one radio group. Setting any of them true assigns false to the other five through their
        /// properties, and a false assignment clears nothing else. So, when changed only through
        /// these setters, at most one is true; integer mode starts as that one.
        /// </summary>
        public bool XIntervalsIntegerMode
        {
            get { return m_bXIntervalsIntegerMode; }
            set
            {
                // Each nested false assignment runs that property's setter, which raises its own
                // notifications. The list below is raised again from here so every mode button
                // refreshes even when no partner changed.
                if (value)
                {
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsIntegerMode = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                // The advanced-dialog Visibility getters derive from XIntervalsCodes,
                // XIntervalsSubsets and XIntervalsBoundaries, so every mode change must raise them
                // for the matching panel to show or hide.
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// Y-axis copy of the six-flag radio group, using the Y fields and the YHistAdv visibility
        /// names. Y integer mode also starts true.
        /// </summary>
        public bool YIntervalsIntegerMode
        {
            get { return m_bYIntervalsIntegerMode; }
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
        /// <summary>
        /// Apart from the group notifications, this also raises EnableQuickUniqueValues, which
        /// mirrors this flag.
        /// </summary>
        public bool XIntervalsUniqueValues
        {
            get { return m_bXIntervalsUniqueValues; }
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
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// Also raises EnableYQuickUniqueValues, which mirrors this Y flag.
        /// </summary>
        public bool YIntervalsUniqueValues
        {
            get { return m_bYIntervalsUniqueValues; }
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
        public bool XIntervalsCategories
        {
            get { return m_bXIntervalsCategories; }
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
                // Copies the flag into m_bHistAdvIntervalsCategories. The YIntervalsCategories
                // setter writes the same field, so the most recent category-mode change on either
                // axis decides its value.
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
        /// <summary>
        /// Y category mode, part of the Y radio group. It also writes
        /// m_bHistAdvIntervalsCategories, as the X setter does.
        /// </summary>
        public bool YIntervalsCategories
        {
            get { return m_bYIntervalsCategories; }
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
        /// <summary>
        /// Codes mode is what makes HistAdvIntervalsCodesVisibility return Visible, revealing the
        /// codes panel bound to it.
        /// </summary>
        public bool XIntervalsCodes
        {
            get { return m_bXIntervalsCodes; }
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
                OnPropertyChanged("XIntervalsSubsets"); OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// Y codes mode drives YHistAdvIntervalsCodesVisibility in the same way.
        /// </summary>
        public bool YIntervalsCodes
        {
            get { return m_bYIntervalsCodes; }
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
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility"); OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// XUnsorted, XAsc and XDesc form a three-way sort group under the same rule as the
        /// interval modes: setting one true assigns false to the other two through their setters.
        /// Unsorted is the starting choice.
        /// </summary>
        public bool XUnsorted
        {
            get { return m_bXUnsorted; }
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
        /// Y copy of the sort group, also starting unsorted.
        /// </summary>
        public bool YUnsorted
        {
            get { return m_bYUnsorted; }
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
        public bool XAsc
        {
            get { return m_bXAsc; }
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
        public bool YAsc
        {
            get { return m_bYAsc; }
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
        public bool XDesc
        {
            get { return m_bXDesc; }
            set
            {
                if (value)
                {
                    XUnsorted = false;
                    XAsc = false;
                }
                m_bXDesc = value;
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
            }
        }
        public bool YDesc
        {
            get { return m_bYDesc; }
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
        /// Category counts for each axis start at 10 and are stored without bounds checks.
        /// </summary>
        public int XCategories
        {
            get { return m_iXCategories; }
            set
            {
                m_iXCategories = value;
                OnPropertyChanged("XCategories");
            }
        }
        public int YCategories
        {
            get { return m_iYCategories; }
            set
            {
                m_iYCategories = value;
                OnPropertyChanged("YCategories");
            }
        }
        /// <summary>
        /// Property to determine the value of boundaries codes option state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
                // EnableQuickCodes, EnableBoundariesCodes and EnableAdvCodes all make the same
                // null test on FirstVariableString, so they always agree; only their notification
                // names differ.
                if (FirstVariableString != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("EnableBoundariesCodes"); }
        }       
        /// <summary>
        /// Property to determine the value of boundaries codes option state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool YEnableBoundariesCodes
        {
            get
            {
                // Keyed to ThirdVariableString instead of the first variable. The
                // ThirdVariableString setter raises this name whenever the third variable changes.
                if (ThirdVariableString != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("YEnableBoundariesCodes"); }
        }
        /// <summary>
        /// Property to determine the value of boundaries codes option state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                if (FirstVariableString != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("EnableAdvCodes"); }
        }
        #region Category Axis
        /// <summary>
        /// Boundaries mode is what makes HistAdvIntervalsBoundariesVisibility return Visible.
        /// </summary>
        public bool XIntervalsBoundaries
        {
            get { return m_bXIntervalsBoundaries; }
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
        /// <summary>
        /// Y boundaries mode, driving YHistAdvIntervalsBoundariesVisibility.
        /// </summary>
        public bool YIntervalsBoundaries
        {
            get { return m_bYIntervalsBoundaries; }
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
                OnPropertyChanged("YIntervalsBoundaries"); OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");

            }
        }
        /// <summary>
        /// Subsets mode also swaps SecondVariableDisplay to the multiple-subsets label and makes
        /// ShouldSerializeXMultipleSubsets consider the subset condition during macro recording.
        /// That is why SecondVariableDisplay is raised at the end.
        /// </summary>
        public bool XIntervalsSubsets
        {
            get { return m_bXIntervalsSubsets; }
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
                OnPropertyChanged("HistAdvIntervalsCodesVisibility"); OnPropertyChanged("SecondVariableDisplay");
            }
        }
        /// <summary>
        /// Y subsets mode swaps ThirdVariableDisplay in the same way, raised last.
        /// </summary>
        public bool YIntervalsSubsets
        {
            get { return m_bYIntervalsSubsets; }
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
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility"); OnPropertyChanged("YHistAdvIntervalsCodesVisibility");OnPropertyChanged("ThirdVariableDisplay");
            }
        }

        /// <summary>
        /// Starts at 1; no bounds are enforced.
        /// </summary>
        public int HistAdvCategories
        {
            get { return m_iHistAdvCategories; }
            set
            {
                m_iHistAdvCategories = value;
                OnPropertyChanged("HistAdvCategories");
            }
        }


        /// <summary>
        /// Automatic-interval flags per axis, both starting true. They have no partners and no
        /// dependent notifications.
        /// </summary>
        public bool HistIntervalAuto
        {
            get { return m_bHistIntervalAuto; }
            set
            {
                m_bHistIntervalAuto = value;
                OnPropertyChanged("HistIntervalAuto");
            }
        }
        public bool YHistIntervalAuto
        {
            get { return m_bYHistIntervalAuto; }
            set
            {
                m_bYHistIntervalAuto = value;
                OnPropertyChanged("YHistIntervalAuto");
            }
        }

        #region Display Related

        //Advanced Dialog
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Reads through to AdvPreviousBoundaryDisplay, so it shows the boundary text computed
            // at the moment of reading.
            get
            {
                return (AdvPreviousBoundaryDisplay);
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
            get
            {
                // Rebuilt on every read and written back to the backing field, so the text follows
                // SpecifyBoundaryRange and the current values. In range mode, min 0, interval 2.5
                // and max 10 give 0 / 2.5 / 10, formatted with the current culture. Otherwise
                // BoundaryText is used, which carries quotes during macro recording.
                if (SpecifyBoundaryRange)
                {
                    string BoundaryTextDisplay = String.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(BoundaryTextDisplay, BoundaryTextDisplay, BoundaryTextDisplay);
                }
                else
                {
                    string BoundaryTextDisplay = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(BoundaryTextDisplay, BoundaryTextDisplay, BoundaryTextDisplay);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                // The two notifications make bound controls call the getter above again.
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            get
            {
                return (YAdvPreviousBoundaryDisplay);
            }
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // Y version: uses YSpecifyBoundaryRange and the Y boundary values, with the same
                // slash-separated format and the same fallback to YBoundaryText.
                if (YSpecifyBoundaryRange)
                {
                    string BoundaryTextDisplay = String.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(BoundaryTextDisplay, BoundaryTextDisplay, BoundaryTextDisplay);
                }
                else
                {
                    string BoundaryTextDisplay = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(BoundaryTextDisplay, BoundaryTextDisplay, BoundaryTextDisplay);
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
        [XmlIgnore]
        public TextDisplay AdvDependentVariableDisplay
        {
            get
            {
                // The dependent-variable displays are plain stored TextDisplay objects. Their
                // fields start as empty instances, so bindings get an object before any
                // assignment.
                return m_AdvDependentVariable;
            }
            set
            {
                m_AdvDependentVariable = value;
                OnPropertyChanged("AdvDependentVariableDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvYDependentVariableDisplay
        {
            get
            {
                return m_AdvYDependentVariable;
            }
            set
            {
                m_AdvYDependentVariable = value;
                OnPropertyChanged("AdvYDependentVariableDisplay");
            }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // Hidden rather than Collapsed is returned when the mode is off, so in WPF the
                // panel keeps its layout space and the dialog does not jump.
                if (XIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsBoundariesVisibility"); }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                if (XIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsCodesVisibility"); }
        }
        [XmlIgnore]
        public Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                // Driven by XIntervalsSubsets; every X interval-mode setter raises this name.
                if (XIntervalsSubsets)
                {
                    return Visibility.Visible;
                }

                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsSubsetVisibility"); }
        }
        
        [XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // The Y visibility properties follow the same Visible/Hidden rule, keyed to the Y
                // interval modes and raised by their setters.
                if (YIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility"); }
        }
        
        [XmlIgnore]
        public Visibility YHistAdvIntervalsCodesVisibility
        {
            get
            {
                if (YIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsCodesVisibility"); }
        }
        
        [XmlIgnore]
        public Visibility YHistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (YIntervalsSubsets)
                {
                    return Visibility.Visible;
                }

                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsSubsetVisibility"); }
        }
        
        /// <summary>
        /// Created in WireCommands. Its handler forwards to the model's X multiple-subset dialog
        /// entry point.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        public void MultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Y counterpart, forwarded to the model's Y multiple-subset dialog entry point.
        /// </summary>
        public void YMultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
         /// <summary>
         /// Backing store for XMultipleSubsets. It can stay null during macro recording because the
         /// getter only creates it outside that mode.
         /// </summary>
         MultipleSubsetCondition m_XMultipleSubsetCondition;
        /// <summary>
        /// Property to support a user-defined graphical datafile subset
        /// </summary>
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // Outside macro recording, a missing condition is created on first read, so
                // callers get an instance. During recording, a null field is returned as null.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_XMultipleSubsetCondition == null)
                    {
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (m_XMultipleSubsetCondition != null)
                {
                    // Every read points the condition at the current ParametersObject. A condition
                    // assigned or deserialized before WireCommands therefore picks up the
                    // parameters object once it exists.
                    m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_XMultipleSubsetCondition;
            }
            set
            {
                m_XMultipleSubsetCondition = value;
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name to decide whether to write
        /// XMultipleSubsets. Outside macro recording the answer is always true. During recording
        /// the condition is written only when X subsets mode is on and its TextFileString is not
        /// the empty string.
        /// </summary>
        public bool ShouldSerializeXMultipleSubsets()
        {
            if ((XIntervalsSubsets & XMultipleSubsets.TextFileString != "") || (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
            {
                return true;
            }
            return false;
        }
         /// <summary>
         /// Backing store for YMultipleSubsets, following the same lazy-creation rule as the X
         /// condition.
         /// </summary>
         MultipleSubsetCondition m_YMultipleSubsetCondition;
        /// <summary>
        /// Property to support a user-defined graphical datafile subset
        /// </summary>
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_YMultipleSubsetCondition == null)
                    {
                        m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (m_YMultipleSubsetCondition != null)
                {
                    m_YMultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_YMultipleSubsetCondition;
            }
            set
            {
                m_YMultipleSubsetCondition = value;
            }
        }
        /// <summary>
        /// Y counterpart with the same decision table, using YIntervalsSubsets and
        /// YMultipleSubsets.
        /// </summary>
        public bool ShouldSerializeYMultipleSubsets()
        {
            if ((YIntervalsSubsets & YMultipleSubsets.TextFileString != "") || (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
            {
                return true;
            }
            return false;
        }
        
        #endregion
        #endregion
        /// <summary>
        /// Disable the control between the points which are displayed in the base menu. Quick->Points->Z-Coordinate
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            // Always Collapsed, so the Z coordinate item takes no layout space for this plot type;
            // the setter only raises the notification.
            get { return Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }
        /// <summary>
        /// Disable the control between the points which are displayed in the base menu. Quick->Points->V-Coordinate
        /// </summary>
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            // Always Collapsed for the V coordinate item, by the same rule as the Z item.
            get { return Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }
        /// <summary>
        /// Property of display options state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Fixed true, so display options are always enabled here.
            get { return true; }
            set
            { OnPropertyChanged("DisplayOptionsEnabled"); }
        }
        /// <summary>
        /// Property to determine the value of display options state of displaying.
        /// </summary>
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            // Fixed false, keeping the first text-label option disabled for this plot.
            get { return false; }
            set
            { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }        
        /// <summary>
        /// Reading still comes from the base class; the override adds side effects to assignment
        /// only.
        /// </summary>
        public override String ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                // A chosen third variable turns Y categories on; null or empty turns them off. For
                // example, assigning an empty string sets YCategoriesOn false, which also makes
                // YCategoriesEnabled false.
                if ((value != null) &&(value != ""))
                {
                    YCategoriesOn = true;
                }
                else
                {
                    YCategoriesOn = false;
                }
                // The base field is written directly. The cached display and continuous-predictor
                // list are then dropped, so ThirdVariableDisplay rebuilds from InputDescriptor on
                // its next read instead of showing the previous variable.
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                // Codes chosen for the previous third variable are discarded with it.
                ThirdVariableCode = null;
                // The notifications come after the cache reset, so bound controls read the rebuilt
                // display.
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                // Runs last, once the new variable and the cleared caches are in place.
                UnifyVariableDisplay();
            }
        }
        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // In X subsets mode outside macro recording, the label is a new TextDisplay
                // holding the multiple-subsets resource text in all three slots, replacing the
                // variable name. Otherwise the categorical predictor display is built lazily from
                // InputDescriptor and cached; it stays null while InputDescriptor is null.
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_SecondVariableDisplayWithMultipleSubset;

                }
                else
                {
                    if (m_CategoricalPredictor == null && InputDescriptor != null)
                    {
                        m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                    }
                    return m_CategoricalPredictor;
                }
            }
        }
        [XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                
                // Same switch for Y subsets mode. The cached continuous-predictor display is
                // cleared by the ThirdVariableString setter, so a newly chosen variable is picked
                // up.
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_ThirdVariableDisplayWithMultipleSubset;

                }
                else
                {
                    if (m_ContinuousPredictor == null && InputDescriptor != null)
                    {
                        m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                    }
                    return m_ContinuousPredictor;
                }
            }


        }
        /// <summary>
        /// This and the following ShouldSerialize overrides all return false, so XmlSerializer
        /// leaves these inherited members out of this node's XML. This class keeps its own
        /// interval, sort, boundary and layout properties, which are serialized instead.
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
        /// The base class's Y-axis category members are left out in the same way.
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
        /// The base layout flags are left out; LayoutSeperate and LayoutOverlaid hold layout here.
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
        /// The base multiple-subset conditions, raw and parsed, are left out. XMultipleSubsets and
        /// YMultipleSubsets are serialized under their own ShouldSerialize rules.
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
        /// The base category variables are left out as well.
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
        /// The base boundary members for both axes are left out. BoundaryMin, BoundaryInterval,
        /// BoundaryMax, BoundaryText and their Y versions are written instead.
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
        /// The base boundary definitions are left out in favour of BoundariesDefintion and
        /// YBoundariesDefintion.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        /// <summary>
        /// Backing fields without initializers start at the type default: false, 0, null, or the
        /// enum value 0.
        /// </summary>
        bool m_bSpecifyBoundaryRange;
        double m_dBoundaryMin;
        double m_dBoundaryMax;
        string m_sBoundaryText;
        TypeBoundaryDef m_BoundariesDefintion;
        bool m_bYSpecifyBoundaryRange;
        double m_dYBoundaryMin;
        double m_dYBoundaryMax;
        string m_sYBoundaryText;
        TypeBoundaryDef m_YBoundariesDefintion;
        bool m_bXAsc;
        bool m_bXDesc;
        bool m_bXIntervalsUniqueValues;
        bool m_bXIntervalsCategories;
        bool m_bXIntervalsCodes;
        bool m_bYAsc;
        bool m_bYDesc;
        bool m_bYIntervalsUniqueValues;
        bool m_bYIntervalsCategories;
        bool m_bYIntervalsCodes;
        int m_iDisplayPoints;
        bool m_bYCategoriesOn;
        bool m_bLayoutOverlaid;
        bool m_bXIntervalsBoundaries;
        bool m_bYIntervalsBoundaries;
        bool m_bHistAdvIntervalsCategories;
        bool m_bXIntervalsSubsets;
        bool m_bYIntervalsSubsets;

        /// <summary>
        /// Initialized defaults set up a new dialog with explicit upper boundaries rather than a
        /// range, and a step of 1 for each axis.
        /// </summary>
        bool m_bEnterUpperBoundary = true;
        double m_dBoundaryInterval = 1;
        string m_sDialogTitle1 = "";

        bool m_bYEnterUpperBoundary = true;
        double m_dYBoundaryInterval = 1;


        /// <summary>
        /// Unsorted order, integer interval mode, 10 categories per axis, separate layout, one
        /// advanced category and automatic intervals are the starting choices. Each radio group
        /// above begins with exactly one member true.
        /// </summary>
        bool m_bXUnsorted = true;
        int m_iXCategories = 10;
        int m_iYCategories = 10;
        bool m_bXIntervalsIntegerMode = true;
        bool m_bYUnsorted = true;
        bool m_bYIntervalsIntegerMode = true;
        bool m_bLayoutSeperate = true;
        int m_iHistAdvCategories = 1;
        bool m_bHistIntervalAuto = true;
        bool m_bYHistIntervalAuto = true;

        /// <summary>
        /// The display fields start as empty TextDisplay instances, so their getters return objects
        /// before any boundary or dependent variable is chosen.
        /// </summary>
        TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();

        TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();


        TextDisplay m_AdvDependentVariable = new TextDisplay();
        TextDisplay m_AdvYDependentVariable = new TextDisplay();
    }
}
