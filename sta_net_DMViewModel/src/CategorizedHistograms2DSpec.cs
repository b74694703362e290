/*
 * Holds the settings of a categorized two-dimensional histogram as one object that controls can
 * bind to and that is also written to and read from XML. For each of three groupings, X, Y and V,
 * it keeps an interval mode, a sort order, a category count and boundary values. The mode and sort
 * setters clear the competing options through their sibling setters, then raise change
 * notifications for the whole group. WireCommands must run before any command exists; each command
 * passes its parameter and the stored parameters object to the host's model interface, and does
 * nothing when that interface is missing. A macro-recording flag changes three things: how text
 * values are quoted, whether the variable displays show the multiple-subsets text, and whether
 * subset conditions are created on demand. A long run of ShouldSerialize overrides keeps the
 * inherited settings out of the XML, so only this class's own X, Y and V properties are written.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Three parallel groups of settings sit side by side. Properties prefixed X and Y belong to
    /// those axes and properties prefixed V to the third grouping. The boundary properties with no
    /// prefix, such as SpecifyBoundaryRange, BoundaryMin and BoundaryText, are the ones
    /// VAdvPreviousBoundaryDisplay reads and HistogramBoundaryOK refreshes. Logic added to one
    /// block therefore usually has to be repeated in the other two blocks.
    /// </summary>
    public class CategorizedHistograms2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// The base class is wired first, and only then is ParametersObject stored. The commands
        /// exist only after this call, so the bound commands are null until it runs.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // CommandsInterface reads this field on every call. From this point the forwarding
            // methods below can reach the host; before it, each of them returns without doing
            // anything.
            ParametersObject = pMainParametersObject;

            // Each boundary group gets a pair of commands. The selection command asks the host for
            // the boundary dialog, and the OK command lets the host handle the result and then
            // refreshes the matching summary display. The unprefixed pair drives the V summary, as
            // HistogramBoundaryOK shows.
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand (HistogramBoundaryOK);

            YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);

            XHistogramBoundaryCommand = new RelayCommand(XHistogramBoundarySelection);
            XBoundaryOKCommand = new RelayCommand(XHistogramBoundaryOK);

            // The three code-selection commands differ only in which host method they reach. The
            // command parameter is passed through without being inspected.
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
            SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
            SelectVCatFirstVariableCodeCommand = new RelayCommand(VCatFirstVariabletCodesSelection);

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);

            // There is one subset-dialog command for each grouping, in the order X, Y and V. The
            // only difference between them is which host method they reach.
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
            VSelectMultipleSubsetCommand = new RelayCommand(VMultipleSubsetSelection);
        }

        /// <summary>
        /// Returns null when no host is wired, when the host is not a GraphsViewModelMainBase, or
        /// when its model interface is of another type. Every forwarding method checks for null and
        /// then does nothing.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedHistograms2DModel CommandsInterface
        {
            // Nothing is cached. The cast chain is evaluated on each read, so a forwarding method
            // evaluates it twice: once for the null test and once for the call. A host replaced
            // after wiring is therefore used by the next command without rewiring.
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase mainParametersObject = ParametersObject as GraphsViewModelMainBase;
                    // A host whose ModelInterface is null falls through to the final return and
                    // gives the same null result as having no host at all.
                    if (mainParametersObject.ModelInterface != null)
                    {
                        return mainParametersObject.ModelInterface as AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedHistograms2DModel;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Commands are runtime objects built by WireCommands, so XmlIgnore keeps them out of the
        /// written settings.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the case-label variable selection to the host, passing the parameters object as
        /// the event sender data.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                // The event args wrap the object stored by WireCommands, not this specifications
                // instance, so the host receives the whole parameters object it was wired with.
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards an X category code selection to the host. The parameter is whatever the bound
        /// control supplies as the command parameter, and it is not inspected here.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Same forwarding as the X version, but it reaches the host's Y category code handler.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand SelectVCatFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the V grouping's code selection. Like the X and Y versions, it does nothing
        /// while CommandsInterface is null.
        /// </summary>
        public void VCatFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__VCatSelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// The host handles the confirmation first. The summary display is then notified so that it
        /// is rebuilt from the values the dialog left behind.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            // Raised outside the null test. The V summary is therefore rebuilt from BoundaryMin,
            // BoundaryInterval and BoundaryMax, or from BoundaryText, even when no host is
            // available.
            OnPropertyChanged("VAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the host for the boundary dialog of the unprefixed settings, whose values
        /// VAdvPreviousBoundaryDisplay summarises. Nothing is changed locally.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        /// <summary>
        /// Starts false while m_bEnterUpperBoundary starts true, so a new instance begins with
        /// upper-boundary entry chosen and range entry off.
        /// </summary>
        private bool m_bSpecifyBoundaryRange = false;
        /// <summary>
        /// This and EnterUpperBoundary exclude each other only when one is set to true. Setting
        /// either one to false leaves the other as it is, so both can be false.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }
            set
            {
                // The other field is written directly rather than through its property, which
                // avoids a second round of notifications. The two notifications that follow cover
                // it instead.
                if (value == true)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;
                // All four names are raised on every set, even when the value does not change. The
                // two Enable properties only mirror the two flags, so they must be notified
                // together with them for bound controls to update.
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        private bool m_bEnterUpperBoundary = true;
        /// <summary>
        /// Counterpart of SpecifyBoundaryRange. Upper-boundary entry is the default.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get { return m_bEnterUpperBoundary; }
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

        /// <summary>
        /// Stored as given, with no range check. A minimum above the maximum, or an interval of
        /// zero, is kept and shown unchanged by VAdvPreviousBoundaryDisplay.
        /// </summary>
        private double m_dBoundaryMin = 0;
        public double BoundaryMin
        {
            get { return m_dBoundaryMin; }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }

        /// <summary>
        /// The default step is 1. Min and max both start at 0.
        /// </summary>
        private double m_dBoundaryInterval = 1;
        public double BoundaryInterval
        {
            get { return m_dBoundaryInterval; }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }

        /// <summary>
        /// Read together with BoundaryMin and BoundaryInterval, and only while SpecifyBoundaryRange
        /// is true. When it is false, the V summary uses BoundaryText instead.
        /// </summary>
        private double m_dBoundaryMax = 0;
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
        /// Starts null. During macro recording, string.Format treats a null argument as empty, so
        /// the getter returns two double-quote characters; at other times it returns null.
        /// </summary>
        private string m_sBoundaryText;
        public string BoundaryText
        {
            get
            {
                // During macro recording the text is wrapped in double quotes so it appears in the
                // macro as a string literal. For example, 1;2;3 becomes "1;2;3". The stored field
                // itself always stays unquoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sBoundaryText);
                }
                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;
                OnPropertyChanged("BoundaryText");
            }
        }


        /// <summary>
        /// Derived from SpecifyBoundaryRange and kept out of the XML. The setter ignores the
        /// assigned value and only raises the notification, so a two-way binding can write to it
        /// without changing any state.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Mirrors EnterUpperBoundary in the same way. Both boundary-choice setters raise its
        /// notification.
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
                return false;

            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Starts at BOUNDARY_RULE_BELOW, which BoundariesDefinitionIndex reports as 0. The index
        /// property handles only BELOW and ABOVE.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
        public global::STATISTICA.TypeBoundaryDef BoundariesDefintion
        {
            get { return m_BoundariesDefintion; }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        /// <summary>
        /// Maps the enum to a list position: BOUNDARY_RULE_BELOW is 0 and BOUNDARY_RULE_ABOVE is 1.
        /// For example, setting the index to 1 stores ABOVE through the enum property and then
        /// notifies both names.
        /// </summary>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE:
                        return 1;

                    default:
                        // Any enum value other than the two above makes the getter throw a plain
                        // Exception.
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Assigned through the enum property, whose setter already raises
                        // BoundariesDefintion, so that name is raised twice on each index change.
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
                        break;
                    case 1:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE;
                        break;
                    default:
                        // An index outside 0 and 1, such as -1 from a list with nothing selected,
                        // throws before anything is stored or notified.
                        throw new Exception();
                }

                // Both names are raised so that controls bound to the enum and controls bound to
                // the index stay in step.
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// The host handles the confirmation first, and then the Y summary display is refreshed.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                // Reaches the host's Y handler, again with ParametersObject wrapped in the event
                // args.
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            // Raised whether or not the host was reached, so the Y summary is rebuilt from the
            // current Y boundary values.
            OnPropertyChanged("YAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        public void YHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Asks the host to show the Y boundary dialog. Nothing is changed locally.
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        /// <summary>
        /// Starts false. Because YEnterUpperBoundary starts true, the Y axis begins in
        /// upper-boundary mode.
        /// </summary>
        private bool m_bYSpecifyBoundaryRange = false;
        /// <summary>
        /// Y counterpart of SpecifyBoundaryRange, with the same exclusion rule.
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get { return m_bYSpecifyBoundaryRange; }
            set
            {
                if (value == true)
                {
                    // Example: from the default state, with range off and upper on, setting this
                    // to true leaves range on and upper off. Setting it back to false then leaves
                    // both off.
                    m_bYEnterUpperBoundary = false;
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
        /// Y counterpart of EnterUpperBoundary. Upper-boundary entry is the default.
        /// </summary>
        public bool YEnterUpperBoundary
        {
            get { return m_bYEnterUpperBoundary; }
            set
            {
                if (value == true)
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
        /// The Y minimum, interval and maximum start at 0, 1 and 0. No check ties them together,
        /// and the Y summary reads them only while YSpecifyBoundaryRange is true.
        /// </summary>
        private double m_dYBoundaryMin = 0;
        public double YBoundaryMin
        {
            get { return m_dYBoundaryMin; }
            set
            {
                m_dYBoundaryMin = value;
                OnPropertyChanged("YBoundaryMin");
            }
        }

        private double m_dYBoundaryInterval = 1;
        public double YBoundaryInterval
        {
            get { return m_dYBoundaryInterval; }
            set
            {
                m_dYBoundaryInterval = value;
                OnPropertyChanged("YBoundaryInterval");
            }
        }

        private double m_dYBoundaryMax = 0;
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
        /// Starts null, and YAdvPreviousBoundaryDisplay reads it when range entry is off. That
        /// summary reads the property rather than the field, so during macro recording it shows the
        /// quoted form.
        /// </summary>
        private string m_sYBoundaryText;
        public string YBoundaryText
        {
            get
            {
                // During macro recording the text is returned in double quotes. The stored field
                // itself stays unquoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sYBoundaryText);
                }
                return m_sYBoundaryText;
            }
            set
            {
                m_sYBoundaryText = value;
                OnPropertyChanged("YBoundaryText");
            }
        }


        /// <summary>
        /// Derived from YSpecifyBoundaryRange. The setter ignores the value and only raises the
        /// notification.
        /// </summary>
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
            set
            {
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Mirrors YEnterUpperBoundary. Assigning to it changes nothing except raising the
        /// notification.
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
                return false;

            }
            set
            {
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Starts at BOUNDARY_RULE_BELOW, which matches index 0 of YBoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
        public global::STATISTICA.TypeBoundaryDef YBoundariesDefintion
        {
            get { return m_YBoundariesDefintion; }
            set
            {
                m_YBoundariesDefintion = value;
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        /// <summary>
        /// Same two-value mapping as BoundariesDefinitionIndex, for the Y axis: 0 is BELOW, 1 is
        /// ABOVE, and any other value in either direction throws.
        /// </summary>
        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE:
                        return 1;

                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Stored through YBoundariesDefintion so that its own notification fires.
                        // Both names are raised again after the switch.
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
                        break;
                    case 1:
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        [XmlIgnore]
        public RelayCommand XBoundaryOKCommand { get; private set; }
        /// <summary>
        /// The host handles the confirmation first, and then the X summary display is refreshed.
        /// </summary>
        public void XHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                // Reaches the host's X handler with the same kind of event args as the Y and V
                // versions.
                CommandsInterface._Parameters_XHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            // Raised after the host call, or without one, so the X summary always reflects the X
            // values as they stand once the host has returned.
            OnPropertyChanged("XAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore]
        public RelayCommand XHistogramBoundaryCommand { get; private set; }
        public void XHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Asks the host to show the X boundary dialog. The X values are summarised by
                // XAdvPreviousBoundaryDisplay.
                CommandsInterface._Parameters_XGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        /// <summary>
        /// Starts false. Together with XEnterUpperBoundary starting true, the X axis begins in
        /// upper-boundary mode, just as Y and V do.
        /// </summary>
        private bool m_bXSpecifyBoundaryRange = false;
        /// <summary>
        /// X counterpart of SpecifyBoundaryRange, with the same exclusion rule.
        /// </summary>
        public bool XSpecifyBoundaryRange
        {
            get { return m_bXSpecifyBoundaryRange; }
            set
            {
                if (value == true)
                {
                    // The sibling field is written directly. The sibling's Enable property is
                    // still notified below, because it reads that flag.
                    m_bXEnterUpperBoundary = false;
                }
                m_bXSpecifyBoundaryRange = value;
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
            }
        }

        private bool m_bXEnterUpperBoundary = true;
        /// <summary>
        /// X counterpart of EnterUpperBoundary. Upper-boundary entry is the default.
        /// </summary>
        public bool XEnterUpperBoundary
        {
            get { return m_bXEnterUpperBoundary; }
            set
            {
                if (value == true)
                {
                    m_bXSpecifyBoundaryRange = false;
                }
                m_bXEnterUpperBoundary = value;
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// The X minimum, interval and maximum start at 0, 1 and 0 and are stored without
        /// validation.
        /// </summary>
        private double m_dXBoundaryMin = 0;
        public double XBoundaryMin
        {
            get { return m_dXBoundaryMin; }
            set
            {
                m_dXBoundaryMin = value;
                OnPropertyChanged("XBoundaryMin");
            }
        }

        private double m_dXBoundaryInterval = 1;
        public double XBoundaryInterval
        {
            get { return m_dXBoundaryInterval; }
            set
            {
                m_dXBoundaryInterval = value;
                OnPropertyChanged("XBoundaryInterval");
            }
        }

        private double m_dXBoundaryMax = 0;
        public double XBoundaryMax
        {
            get { return m_dXBoundaryMax; }
            set
            {
                m_dXBoundaryMax = value;
                OnPropertyChanged("XBoundaryMax");
            }
        }

        /// <summary>
        /// Starts null. Outside recording, a null text makes XAdvPreviousBoundaryDisplay build a
        /// display from null strings.
        /// </summary>
        private string m_sXBoundaryText;
        public string XBoundaryText
        {
            get
            {
                // During macro recording the text is returned in double quotes. The stored field
                // itself stays unquoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sXBoundaryText);
                }
                return m_sXBoundaryText;
            }
            set
            {
                m_sXBoundaryText = value;
                OnPropertyChanged("XBoundaryText");
            }
        }


        /// <summary>
        /// Derived from XSpecifyBoundaryRange. Assigning to it only raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool XEnableSpecifyBoundaryRange
        {
            get
            {
                if (XSpecifyBoundaryRange)
                {
                    return true;
                }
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
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("XEnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Starts at BOUNDARY_RULE_BELOW, which is index 0 of XBoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
        public global::STATISTICA.TypeBoundaryDef XBoundariesDefintion
        {
            get { return m_XBoundariesDefintion; }
            set
            {
                m_XBoundariesDefintion = value;
                OnPropertyChanged("XBoundariesDefintion");
            }
        }

        /// <summary>
        /// Maps BELOW to 0 and ABOVE to 1 for the X axis. An unknown enum value in the getter, or
        /// an index other than 0 or 1 in the setter, throws a plain Exception.
        /// </summary>
        [XmlIgnore]
        public int XBoundariesDefinitionIndex
        {
            get
            {
                switch (XBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE:
                        return 1;

                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Stored through XBoundariesDefintion, which raises its own notification
                        // before both names are raised again below.
                        XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_BELOW;
                        break;
                    case 1:
                        XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BOUNDARY_RULE_ABOVE;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("XBoundariesDefinitionIndex");
                OnPropertyChanged("XBoundariesDefintion");
            }
        }

        /// <summary>
        /// The three displays it joins skip the multiple-subsets branch during recording, so the
        /// macro text holds the resolved variables even while a subsets mode is on.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // During macro recording the three variable displays are joined into one
                    // quoted string. For example, "A | B | C" is written for variables A, B and C.
                    // At any other time the value cached by the base class is returned.
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// Separate and overlaid layouts exclude each other. Separate is the default.
        /// </summary>
        private bool m_bLayoutSeperate = true;
        public bool LayoutSeperate
        {
            get { return m_bLayoutSeperate; }
            set
            {
                // Goes through the other property, whose setter with false does not call back
                // here, so there is no recursion.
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
            get { return m_bLayoutOverlaid; }
            set
            {
                // Goes through the other property, whose setter with false does not call back
                // here, so there is no recursion.
                if (value)
                {
                    LayoutSeperate = false;
                }
                // Trace: with separate on, setting LayoutOverlaid to true first sets
                // LayoutSeperate to false. That call skips its own branch, writes false and
                // notifies. Only then is the overlaid field written, leaving separate false and
                // overlaid true.
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }

        /// <summary>
        /// Starts true. The ThirdVariableString setter also switches it: a non-empty third variable
        /// turns it on, and a null or empty one turns it off.
        /// </summary>
        private bool m_bYCategoriesOn = true;
        public bool YCategoriesOn
        {
            get { return m_bYCategoriesOn; }
            set
            {
                m_bYCategoriesOn = value;
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        /// <summary>
        /// Mirrors YCategoriesOn. Its setter raises this notification, and assigning to it here
        /// changes nothing.
        /// </summary>
        [XmlIgnore]
        public bool YCategoriesEnabled
        {
            get
            {
                if (YCategoriesOn)
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        /// <summary>
        /// Starts at 0 and is stored without a range check.
        /// </summary>
        private int m_iDisplayPoints;
        public int DisplayPoints
        {
            get { return m_iDisplayPoints; }
            set
            {
                m_iDisplayPoints = value;
                OnPropertyChanged("DisplayPoints");
            }
        }

        /// <summary>
        /// Follows XIntervalsUniqueValues. Any X mode setter that turns unique values off goes
        /// through the XIntervalsUniqueValues setter, which notifies this property, so it stays
        /// current.
        /// </summary>
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                if (XIntervalsUniqueValues)
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("EnableQuickUniqueValues");
            }
        }

        /// <summary>
        /// Y counterpart, notified by the YIntervalsUniqueValues setter whenever another Y mode
        /// clears it.
        /// </summary>
        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get
            {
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
        /// V counterpart, notified by the VIntervalsUniqueValues setter.
        /// </summary>
        [XmlIgnore]
        public bool EnableVQuickUniqueValues
        {
            get
            {
                if (VIntervalsUniqueValues)
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("EnableVQuickUniqueValues");
            }
        }


        /// <summary>
        /// The six X interval modes act as a radio group. Setting one to true sets the other five
        /// to false. Setting one to false clears only that mode, so all six can end up false.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;
        public bool XIntervalsIntegerMode
        {
            get { return m_bXIntervalsIntegerMode; }
            // Worked count: whatever mode was on before, setting this to true runs five nested
            // setters with false. Those raise 48 notifications between them, and this setter then
            // raises its own nine, so one click produces 57 notifications.
            set
            {
                // The nested setters are called with false, and a false value never enters this
                // branch, so the chain of calls stops after one level.
                if (value == true)
                {
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                // The field is written after the other modes are cleared. The notifications that
                // follow then report the final state of the whole group, including the panel
                // visibilities.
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

        /// <summary>
        /// Radio group for the Y axis. It follows the same rules as the X interval modes.
        /// </summary>
        private bool m_bYIntervalsIntegerMode = true;
        /// <summary>
        /// Starts true, as the X and V integer modes do, so each grouping begins with exactly one
        /// mode selected.
        /// </summary>
        public bool YIntervalsIntegerMode
        {
            get { return m_bYIntervalsIntegerMode; }
            set
            {
                if (value == true)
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
        /// Radio group for the V grouping. It follows the same rules as the X interval modes.
        /// </summary>
        private bool m_bVIntervalsIntegerMode = true;
        /// <summary>
        /// The V mode setters notify the three V panel visibilities. The subsets setter also
        /// notifies the two first-variable displays.
        /// </summary>
        public bool VIntervalsIntegerMode
        {
            get { return m_bVIntervalsIntegerMode; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// Turning this mode on clears the other five X modes. EnableQuickUniqueValues is notified
        /// as well because it follows this flag.
        /// </summary>
        private bool m_bXIntervalsUniqueValues = false;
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

        private bool m_bYIntervalsUniqueValues = false;
        /// <summary>
        /// Also notifies EnableYQuickUniqueValues, which reads this flag.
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

        private bool m_bVIntervalsUniqueValues = false;
        /// <summary>
        /// Also notifies EnableVQuickUniqueValues. Turning it on clears the other five V modes
        /// through their setters.
        /// </summary>
        public bool VIntervalsUniqueValues
        {
            get { return m_bVIntervalsUniqueValues; }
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

        private bool m_bHistAdvIntervalsCategories;

        private bool m_bXIntervalsCategories = false;
        /// <summary>
        /// Turning categories on clears the other five X modes. None of the three X panel
        /// visibilities follows this mode, so all three report Hidden while it is on.
        /// </summary>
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
                // The shared category flag is written by both the X and the Y setter, so it holds
                // whichever of the two was set last.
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
        /// <summary>
        /// As for X, all three Y panel visibilities report Hidden while this mode is on.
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

        private bool m_bVIntervalsCategories = false;
        /// <summary>
        /// All three V panel visibilities report Hidden while this mode is on, since they follow
        /// only the boundaries, codes and subsets flags.
        /// </summary>
        public bool VIntervalsCategories
        {
            get { return m_bVIntervalsCategories; }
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

        private bool m_bXIntervalsCodes = false;
        /// <summary>
        /// Turning codes on makes HistAdvIntervalsCodesVisibility report Visible and the boundaries
        /// and subsets panels report Hidden.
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
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bYIntervalsCodes = false;
        /// <summary>
        /// Turning Y codes on shows the Y codes panel and hides the other two Y panels.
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
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bVIntervalsCodes = false;
        /// <summary>
        /// Turning V codes on shows the V codes panel and hides the other two V panels.
        /// </summary>
        public bool VIntervalsCodes
        {
            get { return m_bVIntervalsCodes; }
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

        /// <summary>
        /// Unsorted, ascending and descending form a radio group. Setting one to true clears the
        /// other two through their setters, and unsorted is the default.
        /// </summary>
        private bool m_bXUnsorted = true;
        public bool XUnsorted
        {
            get { return m_bXUnsorted; }
            // Trace: with XAsc on, setting XUnsorted to true calls XAsc and XDesc with false.
            // Neither call enters its branch, so the chain stops there, and then this field
            // becomes true.
            set
            {
                if (value == true)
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
        /// Y sort radio group. Unsorted is the default.
        /// </summary>
        private bool m_bYUnsorted = true;
        public bool YUnsorted
        {
            get { return m_bYUnsorted; }
            set
            {
                // The nested calls pass false, which skips their own branch, so they never call
                // back into this setter.
                if (value == true)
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
        /// V sort radio group. Unsorted is the default.
        /// </summary>
        private bool m_bVUnsorted = true;
        public bool VUnsorted
        {
            get { return m_bVUnsorted; }
            set
            {
                if (value == true)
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
        /// Setting this to true clears the other two sort options for X.
        /// </summary>
        private bool m_bXAsc;
        public bool XAsc
        {
            get { return m_bXAsc; }
            set
            {
                if (value == true)
                {
                    XUnsorted = false;
                    XDesc = false;
                }
                // Written after both siblings are cleared, so the three notifications that follow
                // report the final state of the group.
                m_bXAsc = value;
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
                OnPropertyChanged("XDesc");
            }
        }

        /// <summary>
        /// Starts false, like the other ascending and descending fields. Only the unsorted flags
        /// start true.
        /// </summary>
        private bool m_bYAsc;
        public bool YAsc
        {
            get { return m_bYAsc; }
            set
            {
                if (value == true)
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
            get { return m_bVAsc; }
            set
            {
                if (value == true)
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
        /// Setting this to true clears the other two sort options for X.
        /// </summary>
        private bool m_bXDesc;
        public bool XDesc
        {
            get { return m_bXDesc; }
            set
            {
                if (value == true)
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

        private bool m_bYDesc;
        public bool YDesc
        {
            get { return m_bYDesc; }
            set
            {
                if (value == true)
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

        private bool m_bVDesc;
        public bool VDesc
        {
            get { return m_bVDesc; }
            set
            {
                if (value == true)
                {
                    VUnsorted = false;
                    VAsc = false;
                }
                m_bVDesc = value;
                OnPropertyChanged("VDesc");
                OnPropertyChanged("VUnsorted");
                OnPropertyChanged("VAsc");
            }
        }

        /// <summary>
        /// The default is 10 categories per axis.
        /// </summary>
        private int m_iXCategories = 10;
        /// <summary>
        /// Stored without a range check, so zero or a negative count is kept as given.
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

        private int m_iYCategories = 10;
        public int YCategories
        {
            get { return m_iYCategories; }
            set
            {
                m_iYCategories = value;
                OnPropertyChanged("YCategories");
            }
        }

        private int m_iVCategories = 10;
        public int VCategories
        {
            get { return m_iVCategories; }
            set
            {
                m_iVCategories = value;
                OnPropertyChanged("VCategories");
            }
        }

        /// <summary>
        /// Reports the inverse of CumulativeCounts: false while cumulative counts are on, true
        /// otherwise. The setter only raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool CumulativeCountsEnabled
        {
            get
            {
                if (CumulativeCounts)
                {
                    return false;
                }
                return true;
            }
            set
            {
                OnPropertyChanged("CumulativeCountsEnabled");
            }
        }

        /// <summary>
        /// True only when FitTypeIndex is 1, which maps to FIT_NORMAL. Because it reads
        /// FitTypeIndex, it throws whenever that getter throws for an unmapped fit type.
        /// </summary>
        [XmlIgnore]
        public bool TestsEnabled
        {
            get
            {
                if (FitTypeIndex == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("TestsEnabled");
            }
        }

        /// <summary>
        /// Starts false. Setting it also notifies CumulativeCountsEnabled so that bound controls
        /// re-read the inverse.
        /// </summary>
        private bool m_bCumulativeCounts;
        public bool CumulativeCounts
        {
            get { return m_bCumulativeCounts; }
            set
            {
                m_bCumulativeCounts = value;
                OnPropertyChanged("CummulativeCounts");
                OnPropertyChanged("CumulativeCountsEnabled");
            }
        }

        /// <summary>
        /// The flags from here to KolmogorovSmimovTest are plain stored values with one
        /// notification each. None of their setters touches another option.
        /// </summary>
        private bool m_bBreaksBetweenColumns;
        public bool BreaksBetweenColumns
        {
            get { return m_bBreaksBetweenColumns; }
            set
            {
                m_bBreaksBetweenColumns = value;
                OnPropertyChanged("BreaksBetweenColumns");
            }
        }

        private bool m_bShowPercentages;
        public bool ShowPercentages
        {
            get { return m_bShowPercentages; }
            set
            {
                m_bShowPercentages = value;
                OnPropertyChanged("ShowPercentages");
            }
        }


        private bool m_bShowCountsAdvanced;
        public bool ShowCountsAdvanced
        {
            get { return m_bShowCountsAdvanced; }
            set
            {
                m_bShowCountsAdvanced = value;
                OnPropertyChanged("ShowCountsAdvanced");
            }
        }

        private bool m_bShapiroWilkTest;
        public bool ShapiroWilkTest
        {
            get { return m_bShapiroWilkTest; }
            set
            {
                m_bShapiroWilkTest = value;
                OnPropertyChanged("ShapiroWilkTest");
            }
        }

        private bool m_bDescriptiveStatistics;
        public bool DescriptiveStatistics
        {
            get { return m_bDescriptiveStatistics; }
            set
            {
                m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }

        private bool m_bTotalCount;
        public bool TotalCount
        {
            get { return m_bTotalCount; }
            set
            {
                m_bTotalCount = value;
                OnPropertyChanged("TotalCount");
            }
        }

        private bool m_bKolmogorovSmimovTest;
        public bool KolmogorovSmimovTest
        {
            get { return m_bKolmogorovSmimovTest; }
            set
            {
                m_bKolmogorovSmimovTest = value;
                OnPropertyChanged("KolmogorovSmimovTest");
            }
        }

        /// <summary>
        /// Holds the chosen fit. FitTypeIndex converts it to and from a list position.
        /// </summary>
        private global::STATISTICA.TypeOfHistogramFit m_iFitType;
        public global::STATISTICA.TypeOfHistogramFit FitType
        {
            get { return m_iFitType; }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");

            }
        }


        /// <summary>
        /// Maps fourteen fit types to positions 0 to 13 in the order listed; for example,
        /// FIT_LOGNORMAL is 9 and FIT_WEIBULL is 13. A fit type outside the list throws.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case global::STATISTICA.TypeOfHistogramFit.FIT_NONE:
                        return 0;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_NORMAL:
                        return 1;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_GAMMA:
                        return 2;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_POISSON:
                        return 3;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_CHISQUARE:
                        return 4;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_EXPONENTIAL:
                        return 5;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_T:
                        return 6;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_BINOMIAL:
                        return 7;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_GEOMETRIC:
                        return 8;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_LOGNORMAL:
                        return 9;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_EXTREME:
                        return 10;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_RAYLEIGH:
                        return 11;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_BETA:
                        return 12;
                    case global::STATISTICA.TypeOfHistogramFit.FIT_WEIBULL:
                        return 13;

                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Each case stores through FitType, so the FitType notification fires
                        // before FitTypeIndex and TestsEnabled are raised below.
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_NONE;
                        break;
                    case 1:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_NORMAL;
                        break;
                    case 2:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_GAMMA;
                        break;
                    case 3:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_POISSON;
                        break;
                    case 4:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_CHISQUARE;
                        break;
                    case 5:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_EXPONENTIAL;
                        break;
                    case 6:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_T;
                        break;
                    case 7:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_BINOMIAL;
                        break;
                    case 8:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_GEOMETRIC;
                        break;
                    case 9:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_LOGNORMAL;
                        break;
                    case 10:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_EXTREME;
                        break;
                    case 11:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_RAYLEIGH;
                        break;
                    case 12:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_BETA;
                        break;
                    case 13:
                        FitType = global::STATISTICA.TypeOfHistogramFit.FIT_WEIBULL;
                        break;

                    default:
                        // An index outside 0 to 13 throws before FitType changes, so the previous
                        // fit stays in place.
                        throw new Exception();
                }

                OnPropertyChanged("FitTypeIndex");
                // TestsEnabled depends on the index, so it is notified after every change of the
                // fit.
                OnPropertyChanged("TestsEnabled");
            }
        }

        /// <summary>
        /// True once FirstVariableString is non-null, and an empty string still counts as set. The
        /// setter only raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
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

        /// <summary>
        /// Same null test, applied to ThirdVariableString. The ThirdVariableString setter raises
        /// this name after it stores a new value.
        /// </summary>
        [XmlIgnore]
        public bool YEnableBoundariesCodes
        {
            get
            {
                if (ThirdVariableString != null)
                {
                    return true;
                }
                return false;

            }
            set
            {
                OnPropertyChanged("YEnableBoundariesCodes");
            }
        }

        /// <summary>
        /// Same test as EnableBoundariesCodes, on FirstVariableString. The two always report the
        /// same value.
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
                return false;

            }
            set
            {
                OnPropertyChanged("EnableAdvCodes");
            }
        }



        private bool m_bXIntervalsBoundaries = false;
        /// <summary>
        /// Turning boundaries on clears the other five X modes and makes
        /// HistAdvIntervalsBoundariesVisibility report Visible.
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

        private bool m_bYIntervalsBoundaries = false;
        /// <summary>
        /// Turning Y boundaries on shows the Y boundaries panel and hides the Y codes and subsets
        /// panels.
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
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }

        private bool m_bVIntervalsBoundaries = false;
        /// <summary>
        /// Turning V boundaries on shows the V boundaries panel and hides the V codes and subsets
        /// panels.
        /// </summary>
        public bool VIntervalsBoundaries
        {
            get { return m_bVIntervalsBoundaries; }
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

        private bool m_bXIntervalsSubsets = false;
        /// <summary>
        /// Turning subsets on shows the X subset panel. Outside macro recording it also makes
        /// SecondVariableDisplay show the multiple-subsets text.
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
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                // The second variable display changes between the variable name and the
                // multiple-subsets text, so it is notified along with the mode.
                OnPropertyChanged("SecondVariableDisplay");
            }
        }

        private bool m_bYIntervalsSubsets = false;
        /// <summary>
        /// Y subsets mode controls ThirdVariableDisplay in the same way as X subsets mode controls
        /// the second display.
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
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YistAdvIntervalsCodesVisibility");
                // The third variable display depends on Y subsets mode, so it is notified here.
                OnPropertyChanged("ThirdVariableDisplay");
            }
        }

        private bool m_bVIntervalsSubsets = false;
        /// <summary>
        /// V subsets mode switches both FirstVariableDisplay and FirstIntervalVariableDisplay to
        /// the multiple-subsets text outside macro recording.
        /// </summary>
        public bool VIntervalsSubsets
        {
            get { return m_bVIntervalsSubsets; }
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
                // Both first-variable displays depend on V subsets mode, so both are notified.
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("FirstIntervalVariableDisplay");
            }
        }

        /// <summary>
        /// The default is 1.
        /// </summary>
        private int m_iHistAdvCategories = 1;
        public int HistAdvCategories
        {
            get { return m_iHistAdvCategories; }
            set
            {
                m_iHistAdvCategories = value;
                OnPropertyChanged("HistAdvCategories");
            }
        }

        private bool m_bHistIntervalAuto = true;
        /// <summary>
        /// Starts true and is stored on its own; no interval mode setter changes it. The Y and V
        /// flags below behave the same way.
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

        private bool m_bYHistIntervalAuto = true;
        public bool YHistIntervalAuto
        {
            get { return m_bYHistIntervalAuto; }
            set
            {
                m_bYHistIntervalAuto = value;
                OnPropertyChanged("YHistIntervalAuto");
            }
        }

        private bool m_bVHistIntervalAuto = true;
        public bool VHistIntervalAuto
        {
            get { return m_bVHistIntervalAuto; }
            set
            {
                m_bVHistIntervalAuto = value;
                OnPropertyChanged("VHistIntervalAuto");
            }
        }

        /// <summary>
        /// Maps the four Y-axis options to positions: FREQUENCY is 0, PERCENT 1, PROBABILITY 2 and
        /// CUMULATIVE 3. Any other value or position throws.
        /// </summary>
        [XmlIgnore]
        public int Y_axisIndex
        {
            get
            {
                switch (YAxisOption)
                {
                    case global::STATISTICA.HistogramYAxisOption.YAXIS_FREQUENCY:
                        return 0;
                    case global::STATISTICA.HistogramYAxisOption.YAXIS_PERCENT:
                        return 1;
                    case global::STATISTICA.HistogramYAxisOption.YAXIS_PROBABILITY:
                        return 2;
                    case global::STATISTICA.HistogramYAxisOption.YAXIS_CUMULATIVE:
                        return 3;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Stored through YAxisOption, which raises its own notification, before
                        // Y_axisIndex is raised below.
                        YAxisOption = global::STATISTICA.HistogramYAxisOption.YAXIS_FREQUENCY;
                        break;
                    case 1:
                        YAxisOption = global::STATISTICA.HistogramYAxisOption.YAXIS_PERCENT;
                        break;
                    case 2:
                        YAxisOption = global::STATISTICA.HistogramYAxisOption.YAXIS_PROBABILITY;
                        break;
                    case 3:
                        YAxisOption = global::STATISTICA.HistogramYAxisOption.YAXIS_CUMULATIVE;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("Y_axisIndex");
            }
        }

        private global::STATISTICA.HistogramYAxisOption m_iYAxisOption;
        /// <summary>
        /// Holds the Y-axis option. Y_axisIndex converts it to and from a list position.
        /// </summary>
        public global::STATISTICA.HistogramYAxisOption YAxisOption
        {
            get { return m_iYAxisOption; }
            set
            {
                m_iYAxisOption = value;
                OnPropertyChanged("YAxisOption");
            }
        }

        [XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            // Returns the freshly built previous-boundary display, not its own backing field.
            get { return YAdvPreviousBoundaryDisplay; }

            // The assigned value is stored in m_YAdvBoundaryDisplay, but reads keep returning the
            // display rebuilt from the Y boundary settings.
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }

        private TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();

        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                if (YSpecifyBoundaryRange)
                {
                    string sTemp = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
                }
                else
                {
                    string sTemp = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
                }
                return m_YAdvPreviousBoundaryDisplay;

            }

            // A value assigned here lasts only until the next read, which replaces it. The setter
            // raises both display names.
            set
            {
                m_YAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("YAdvPreviousBoundaryDisplay");
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();

        [XmlIgnore]
        public TextDisplay XAdvBoundaryDisplay
        {
            // Returns the freshly built X previous-boundary display.
            get { return XAdvPreviousBoundaryDisplay; }

            set
            {
                m_XAdvBoundaryDisplay = value;
                OnPropertyChanged("XAdvBoundaryDisplay");
            }
        }

        private TextDisplay m_XAdvBoundaryDisplay = new TextDisplay();

        [XmlIgnore]
        public TextDisplay XAdvPreviousBoundaryDisplay
        {
            get
            {
                if (XSpecifyBoundaryRange)
                {
                    string sTemp = string.Format("{0} / {1} / {2}", XBoundaryMin, XBoundaryInterval, XBoundaryMax);
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
                }
                else
                {
                    string sTemp = XBoundaryText;
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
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
        private TextDisplay m_XAdvPreviousBoundaryDisplay = new TextDisplay();

        [XmlIgnore]
        public TextDisplay VAdvPreviousBoundaryDisplay
        {
            get
            {
                if (SpecifyBoundaryRange)
                {
                    string sTemp = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
                }
                else
                {
                    string sTemp = BoundaryText;
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(sTemp, sTemp, sTemp);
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
        private TextDisplay m_VAdvPreviousBoundaryDisplay = new TextDisplay();

        /// <summary>
        /// Hidden rather than Collapsed, so the panel keeps its layout space when it is not shown.
        /// </summary>
        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (XIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                if (XIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                if (XIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
            }
        }

        [XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (YIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }

        [XmlIgnore]
        public Visibility VHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (VIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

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
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;

            }
            set
            {
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
            }
        }


        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Opens the host's subset dialog for the X axis. Nothing happens if no host interface is
        /// available.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Y version of the subset dialog request. It forwards only when CommandsInterface is
        /// available.
        /// </summary>
        public void YMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public RelayCommand VSelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// V version of the subset dialog request.
        /// </summary>
        public void VMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__VMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }

        /// <summary>
        /// Starts null. The getter creates it on the first read outside macro recording.
        /// </summary>
        private MultipleSubsetCondition m_XMultipleSubsetCondition = null;
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // A condition is created on demand only outside macro recording. While a macro is
                // being recorded, a condition that was never set stays null.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_XMultipleSubsetCondition == null)
                    {
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                // The host parameters object is attached again on every read, so a condition
                // assigned through the setter or by deserialization always ends up linked to the
                // current host.
                if (m_XMultipleSubsetCondition != null)
                {
                    m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_XMultipleSubsetCondition;
            }
            // Stores the value only, with no notification. The getter attaches ParametersObject on
            // the next read.
            set
            {
                m_XMultipleSubsetCondition = value;
            }
        }

        public bool ShouldSerializeXMultipleSubsets()
        {
            // Outside macro recording this always returns true, so the subset condition is always
            // written. During macro recording it is written only when the X axis is grouped by
            // subsets and the condition text is not empty.
            return (XIntervalsSubsets & XMultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private MultipleSubsetCondition m_VMultipleSubsetCondition = null;
        /// <summary>
        /// V condition, handled in the same way as XMultipleSubsets.
        /// </summary>
        public MultipleSubsetCondition VMultipleSubsets
        {
            get
            {
                // A condition is created on demand only outside macro recording. While a macro is
                // being recorded, a condition that was never set stays null.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_VMultipleSubsetCondition == null)
                    {
                        m_VMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (m_VMultipleSubsetCondition != null)
                {
                    m_VMultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_VMultipleSubsetCondition;
            }
            set
            {
                m_VMultipleSubsetCondition = value;
            }
        }

        public bool ShouldSerializeVMultipleSubsets()
        {
            // Outside macro recording this always returns true, so the subset condition is always
            // written. During macro recording it is written only when V subsets mode is on and the
            // condition text is not empty.
            return (VIntervalsSubsets & VMultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private MultipleSubsetCondition m_YMultipleSubsetCondition = null;
        /// <summary>
        /// Y condition, handled in the same way as XMultipleSubsets.
        /// </summary>
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                // A condition is created on demand only outside macro recording. While a macro is
                // being recorded, a condition that was never set stays null.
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

        public bool ShouldSerializeYMultipleSubsets()
        {
            // Outside macro recording this always returns true, so the subset condition is always
            // written. During macro recording it is written only when Y subsets mode is on and the
            // condition text is not empty.
            return (YIntervalsSubsets & YMultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        /// <summary>
        /// Always collapsed for this graph. The setter only raises the notification.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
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

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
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
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }


        /// <summary>
        /// Setting the third variable also switches the Y categories on or off. A null or empty
        /// value turns them off, and any other value turns them on.
        /// </summary>
        public override string ThirdVariableString
        {
            // Reads pass straight through to the base property. Only the setter behaves
            // differently here.
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                // A null or empty string turns Y categories off. Any other string, even a single
                // space, turns them on.
                if (value != null && value != "")
                {
                    YCategoriesOn = true;
                }
                else
                {
                    YCategoriesOn = false;
                }
                // The backing field is written directly and the cached third-variable displays and
                // the code are cleared. The next read of ThirdVariableDisplay therefore rebuilds
                // them from the new variable name.
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                ThirdVariableCode = null;
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                // YEnableBoundariesCodes reads ThirdVariableString, so it is raised once the new
                // value is stored.
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                // Runs after the caches are cleared, so the combined display is built from the new
                // variable.
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Cache for FirstIntervalVariableDisplay. Unlike FirstVariableDisplay, it is built from
        /// the raw FirstVariableString for all three texts, not through the input descriptor.
        /// </summary>
        protected TextDisplay m_FirstIntervalVariableDisplay;

        [XmlIgnore]
        public virtual TextDisplay FirstIntervalVariableDisplay
        {
            get
            {
                // While V subsets mode is on, outside macro recording, the display shows the
                // multiple-subsets resource text instead of a variable name. A new object is built
                // on every such read.
                if (VIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // The new object is stored in m_FirstVariableDisplayWithMultipleSubset, the
                    // same field FirstVariableDisplay writes. The cached variable display is left
                    // in place, so it is returned again once subsets mode is turned off.
                    return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    // The display is built once from FirstVariableString and then cached. It stays
                    // null until an input descriptor exists.
                    if (m_FirstIntervalVariableDisplay == null && InputDescriptor != null)
                    {
                        m_FirstIntervalVariableDisplay = new TextDisplay(FirstVariableString, FirstVariableString, FirstVariableString);
                    }
                }
                return m_FirstIntervalVariableDisplay;
            }
        }

        [XmlIgnore]
        public override TextDisplay FirstVariableDisplay
        {
            get
            {
                // In V subsets mode, outside macro recording, the first variable display shows the
                // multiple-subsets text instead of the variable.
                if (VIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Replaces the shared subset display field on each read. The cached
                    // m_DependentVariable is kept, so turning V subsets off shows the variable
                    // again.
                    return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    // The display is resolved through the input descriptor once and then cached.
                    // It stays null while there is no descriptor.
                    if (m_DependentVariable == null && InputDescriptor != null)
                    {
                        // Once cached, the value is returned until the field is cleared, and
                        // FirstVariableString is not read again.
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
                // In X subsets mode, outside macro recording, the second variable display shows
                // the multiple-subsets text.
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    // Resolved from SecondVariableString through the input descriptor, cached in
                    // m_CategoricalPredictor and reused on later reads.
                    if (m_CategoricalPredictor == null && InputDescriptor != null)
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
                // In Y subsets mode, outside macro recording, the third variable display shows the
                // multiple-subsets text.
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // The subsets text replaces the display only while Y subsets mode is on. The
                    // cached predictor display is kept for when the mode is turned off.
                    return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    // This cache is cleared by the ThirdVariableString setter, so a changed
                    // variable is resolved again here.
                    if (m_ContinuousPredictor == null && InputDescriptor != null)
                    {
                        m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                    }
                }
                return m_ContinuousPredictor;
            }
        }

        /// <summary>
        /// The Hist* settings inherited from the base class are never serialized here. This class
        /// keeps the same choices in its own X, Y and V properties, and only those properties are
        /// written.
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
        /// <summary>
        /// The inherited layout flags are kept out of the XML. LayoutSeperate and LayoutOverlaid
        /// hold the layout for this graph.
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
        /// The inherited subset conditions are kept out of the XML. XMultipleSubsets,
        /// YMultipleSubsets and VMultipleSubsets are written instead.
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
        /// The inherited category variable settings are kept out of the XML as well.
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
        /// The inherited boundary settings are kept out of the XML. The X- and Y-prefixed boundary
        /// properties of this class are written instead.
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
        /// The inherited boundary rule settings are left out too. BoundariesDefintion,
        /// XBoundariesDefintion and YBoundariesDefintion are the ones this class keeps.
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
