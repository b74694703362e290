/*
 * Holds the dialog settings for a categorized means-with-error plot node and passes its dialog
 * buttons on to the node's model. WireCommands must run first: it stores the main parameters
 * object and builds the RelayCommands. Their handlers reach the model through CommandsInterface
 * and do nothing while that resolves to null. Many settings come in three parallel groups,
 * prefixed X, Y and V (the V group also owns the unprefixed boundary members), and each group has
 * radio-style mode, sort and boundary flags whose setters clear their siblings and raise the
 * bindings that depend on them. Whisker labels, coefficient limits and panel visibilities are
 * recomputed on each read from the middle point, graph type and whisker indices, and the
 * macro-recording flag changes how text values and subset conditions are read and serialized.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel
{
    #region NODE: Categorized Means With Error Plots

    /// <summary>
    /// Categorized Means With Error Plots Parameters Object
    /// </summary>
    public class CategorizedMeansWithErrorPlots2DSpec : GraphsCommonSpecifications 
    {

        #region ~~~ FUNCTION/COMMAND WIRING SECTION ~~~

        /// <summary>
        /// Creates the RelayCommand objects that the dialog buttons bind to and stores the main
        /// parameters object that CommandsInterface reads. The base wiring runs first. Until this
        /// method runs, every command property here is null.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // CommandsInterface and the subset conditions read ParametersObject, so it must be
            // assigned before any command can act.
            ParametersObject = pMainParametersObject;

            #region ~ MAIN ~
            #region ~ Continuous Predictor ~
            // Each RelayCommand wraps one handler of this class. The handler passes the command
            // parameter to the model unchanged, together with a new ViewModelEventArgs built
            // around ParametersObject.
            SelectVCatFirstVariableCodeCommand = new RelayCommand(VCatFirstVariabletCodesSelection);
            // Opening the boundary dialog and confirming it are separate commands, so only the
            // confirming one, HistogramBoundaryOK, refreshes the continuous-predictor summary
            // text.
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            // The continuous-predictor grouping has its own subset command, separate from the X
            // and Y ones, and each calls a differently named model method.
            VSelectMultipleSubsetCommand = new RelayCommand(VMultipleSubsetSelection);
            #endregion ~ Continuous Predictor ~
            #region ~ Vertical `Categorized By ~
            // The X grouping gets the same set of commands as the continuous predictor, bound to
            // the X-named handlers and model methods.
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
            XHistogramBoundaryCommand = new RelayCommand(XHistogramBoundarySelection);
            XBoundaryOKCommand = new RelayCommand(XHistogramBoundaryOK);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            // SelectMultipleSubsetCommand sits with the X commands and calls the model's
            // unprefixed multiple-subset dialog method.
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            #endregion ~ Vertical `Categorized By ~
            #region ~ Horizontal catagorzied By ~
            // The Y grouping repeats the pattern with its own handlers; YHistogramBoundaryOK
            // refreshes the Y summary after the model applies the dialog.
            SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
            YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);
            YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
            #endregion ~ Horizontal catagorzied By ~
            #region
            // The case-labels command belongs to no grouping and only forwards to the model.
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
            #endregion
            #endregion ~ MAIN ~


        }

        /// <summary>
        /// Returns the node model, seen through the interface for this graph, when ParametersObject
        /// is a GraphsViewModelMainBase whose ModelInterface implements that interface. Otherwise
        /// it returns null. Every command handler checks for null, so a command run before wiring,
        /// or against a different model, does nothing.
        /// </summary>
        private Nodes.Graphs.ICategorizedMeansWithErrorPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase mainViewModel = ParametersObject as GraphsViewModelMainBase;
                    // A main view model whose ModelInterface is still null yields no interface, so
                    // commands issued before a model is attached are ignored.
                    if (mainViewModel.ModelInterface != null)
                    {
                        // The cast to object followed by "as" yields null, and does not throw,
                        // when the model is of a different type.
                        return (object)mainViewModel.ModelInterface as Nodes.Graphs.ICategorizedMeansWithErrorPlots2DModel;
                    }
                }
                // Reached when ParametersObject is null or is not a GraphsViewModelMainBase.
                return null;
            }
        }

        #endregion ~~~ FUNCTION/COMMAND WIRING SECTION ~~~

        #region ~ MAIN ~

        /// <summary>
        /// XmlIgnore keeps the command out of the saved parameters, so on a deserialized object the
        /// command properties stay null until WireCommands creates them.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Bound through SelectCaseLabelsVariableCommand. The val argument is whatever the binding
        /// supplies as the command parameter, and it is not inspected here.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                // CommandsInterface is a computed property, so this second read repeats the type
                // tests of the null check just above.
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore()]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// No property is raised after the model call. The subset caption depends on the
        /// interval-mode flags, not on this handler.
        /// </summary>
        public void MultipleSubsetSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore()]
        public RelayCommand SelectVCatFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the code selection for the continuous-predictor grouping. Like the other
        /// selection handlers, it raises no property change itself.
        /// </summary>
        public void VCatFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__VCatSelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore()]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the X grouping's code selection in the same way, with the same two arguments.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore()]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the Y grouping's code selection; it differs from the X handler only in the
        /// model method it calls.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// While a macro is being recorded, the four variable displays are written as a single
        /// quoted, pipe-separated string, for example "\"A | B | C | D\"". Otherwise the cached
        /// string from the base class is returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }

        }

        /// <summary>
        /// Excluded from XML like every RelayCommand here, and assigned only in WireCommands.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// The model applies the boundaries chosen in the dialog. Afterwards the summary display is
        /// raised so that the text next to the button shows the new min/interval/max or cut-points.
        /// The property is raised even when no model is attached.
        /// </summary>
        public void YHistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            OnPropertyChanged("YAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore()]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the model to show the Y boundary dialog. The Y summary is left alone here and is
        /// refreshed by YHistogramBoundaryOK.
        /// </summary>
        public void YHistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Upper-boundary entry starts selected and range entry cleared, so a new node's Y summary
        /// shows YBoundaryText rather than min / interval / max.
        /// </summary>
        bool m_bYSpecifyBoundaryRange;
        bool m_bYEnterUpperBoundary = true;

        /// <summary>
        /// Specify-range and enter-upper-boundary work as a radio pair. Setting one to true clears
        /// the other, while setting one to false leaves the other unchanged, so both can end up
        /// false. All four bindings are raised because each one depends on both fields.
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get
            {
                return m_bYSpecifyBoundaryRange;
            }
            set
            {
                // The backing field is cleared directly rather than through the property setter,
                // which keeps the two setters from calling each other.
                if (value) m_bYEnterUpperBoundary = false;
                m_bYSpecifyBoundaryRange = value;
                // The names are raised even when the value did not change. Both fields' names are
                // raised, because the other field may have just been cleared.
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Example: with range mode on, setting this to true writes false into
        /// m_bYSpecifyBoundaryRange, stores true here and raises all four names. After that,
        /// YAdvPreviousBoundaryDisplay shows the cut-point text.
        /// </summary>
        public bool YEnterUpperBoundary
        {
            get
            {
                return m_bYEnterUpperBoundary;
            }
            set
            {
                if (value) m_bYSpecifyBoundaryRange = false;
                m_bYEnterUpperBoundary = value;
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Lower end of the Y range; it appears first in the min / interval / max summary.
        /// </summary>
        double m_dYBoundaryMin;

        /// <summary>
        /// The setter stores any value without comparing it to YBoundaryMax or YBoundaryInterval.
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
        /// The interval starts at 1, not 0, so a range built from it has a non-zero step by
        /// default.
        /// </summary>
        double m_dYBoundaryInterval = 1;

        /// <summary>
        /// The interval is stored as entered and shown between min and max in the summary. For
        /// example, 0, 1 and 10 give "0 / 1 / 10".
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

        /// <summary>
        /// Upper end of the Y range, shown last in the summary.
        /// </summary>
        double m_dYBoundaryMax;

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

        string m_sYBoundaryText;

        /// <summary>
        /// The setter stores the text without quotes, and only the getter adds them while
        /// recording. For example, 10 20 30 reads back with a double quote at each end.
        /// </summary>
        public string YBoundaryText
        {
            get
            {
                // While a macro is being recorded, the cut-point text is wrapped in double quotes
                // so that it stays a single argument. Any quotes already inside the text are not
                // escaped.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // A null field formats as an empty string here, so recording with no
                    // cut-points yields a value made of just two quote marks.
                    return String.Format("\"{0}\"", m_sYBoundaryText);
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
        /// This is a read-only mirror of YSpecifyBoundaryRange, used as an IsEnabled binding. The
        /// setter only raises the notification.
        /// </summary>
        [XmlIgnore()]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                // Reading YSpecifyBoundaryRange keeps this in step with the radio pair. The pair's
                // setters raise this name, so it needs no field of its own.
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
        /// Mirrors YEnterUpperBoundary for an IsEnabled binding. Both radio setters raise this
        /// name, and its own setter only raises it again.
        /// </summary>
        [XmlIgnore()]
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
        /// Backing store for the Y boundary definition; the combo index is derived from it on every
        /// read.
        /// </summary>
        private TypeBoundaryDef m_YBoundariesDefintion;

        /// <summary>
        /// Setting this directly raises only this name, so a combo bound to
        /// YBoundariesDefinitionIndex refreshes only when the change goes through that property.
        /// </summary>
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

        /// <summary>
        /// Maps the boundary definition to a combo-box position: 0 means cut-points and 1 means
        /// min/max/interval. Any other enum value or index throws, so the combo items must keep
        /// this order.
        /// </summary>
        [XmlIgnore()]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {

                    case TypeBoundaryDef.tb_Cutpoints:
                        return 0;
                    case TypeBoundaryDef.tb_MinMaxInterval:
                        return 1;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: selecting combo item 1 stores tb_MinMaxInterval. Item 2 or -1 throws
                // before either notification, so the stored definition is left unchanged.
                switch (value)
                {
                    case 0:
                        YBoundariesDefintion = TypeBoundaryDef.tb_Cutpoints;
                        break;

                    case 1:
                        YBoundariesDefintion = TypeBoundaryDef.tb_MinMaxInterval;
                        break;

                    default:
                        throw new Exception();
                }
                // The index is computed from YBoundariesDefintion, so both names are raised.
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }


        /// <summary>
        /// Command for confirming the X boundary dialog; it is assigned only in WireCommands.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand XBoundaryOKCommand { get; private set; }
        /// <summary>
        /// The X summary name is raised after the model call on every confirmation, whether or not
        /// a model is attached. The text next to the X button therefore re-reads the X range or
        /// cut-points each time.
        /// </summary>
        public void XHistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_XHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            OnPropertyChanged("XAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore()]
        public RelayCommand XHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Opens the X boundary dialog through the model. Nothing is refreshed until
        /// XHistogramBoundaryOK runs.
        /// </summary>
        public void XHistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_XGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// The X pair starts like the Y pair, with upper-boundary entry on and range entry off.
        /// </summary>
        bool m_bXSpecifyBoundaryRange;
        bool m_bXEnterUpperBoundary = true;

        /// <summary>
        /// Follows the same radio rule as the Y pair. XAdvPreviousBoundaryDisplay reads this flag
        /// to choose between the min / interval / max form and the cut-point text.
        /// </summary>
        public bool XSpecifyBoundaryRange
        {
            get
            {
                return m_bXSpecifyBoundaryRange;
            }
            set
            {
                if (value) m_bXEnterUpperBoundary = false;
                m_bXSpecifyBoundaryRange = value;
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Example: setting this to true while range mode is on leaves range false and upper true.
        /// Setting it to false leaves range as it was, so both can be false, and the summary then
        /// shows the cut-point text.
        /// </summary>
        public bool XEnterUpperBoundary
        {
            get
            {
                return m_bXEnterUpperBoundary;
            }
            set
            {
                if (value) m_bXSpecifyBoundaryRange = false;
                m_bXEnterUpperBoundary = value;
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Lower end of the X range, used by the X summary.
        /// </summary>
        double m_dXBoundaryMin;

        /// <summary>
        /// Stored as entered; it is not compared with XBoundaryMax.
        /// </summary>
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
        /// Starts at 1 like the other intervals. If range mode is switched on before anything else
        /// is entered, a new node's summary reads "0 / 1 / 0".
        /// </summary>
        double m_dXBoundaryInterval = 1;

        /// <summary>
        /// The X summary formats the interval with the current culture, so 2.5 appears as "2.5" or
        /// "2,5" depending on the locale.
        /// </summary>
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

        /// <summary>
        /// Upper end of the X range, shown last in the summary.
        /// </summary>
        double m_dXBoundaryMax;

        /// <summary>
        /// Stored as entered, so it can be lower than XBoundaryMin.
        /// </summary>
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

        string m_sXBoundaryText;

        /// <summary>
        /// Follows the same quoting rule as YBoundaryText: the raw text is stored, and the getter
        /// wraps it in double quotes only while a macro is being recorded.
        /// </summary>
        public string XBoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", m_sXBoundaryText);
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
        /// Mirrors XSpecifyBoundaryRange for an IsEnabled binding; the X radio setters raise this
        /// name.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Mirrors XEnterUpperBoundary and is raised by the same two setters.
        /// </summary>
        [XmlIgnore()]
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
        /// Backing store for the X boundary definition, read by XBoundariesDefinitionIndex.
        /// </summary>
        private TypeBoundaryDef m_XBoundariesDefintion;

        /// <summary>
        /// Setting this directly raises only this name. To refresh the combo as well, set
        /// XBoundariesDefinitionIndex instead.
        /// </summary>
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

        /// <summary>
        /// Position 0 is cut-points and position 1 is min/max/interval, the same order as the Y and
        /// continuous-predictor combos. Any other enum value makes the getter throw.
        /// </summary>
        [XmlIgnore()]
        public int XBoundariesDefinitionIndex
        {
            get
            {
                switch (XBoundariesDefintion)
                {

                    case TypeBoundaryDef.tb_Cutpoints:
                        return 0;
                    case TypeBoundaryDef.tb_MinMaxInterval:
                        return 1;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 0 stores tb_Cutpoints and raises both names. Any value other than
                // 0 or 1 throws, and nothing is raised.
                switch (value)
                {
                    case 0:
                        XBoundariesDefintion = TypeBoundaryDef.tb_Cutpoints;
                        break;

                    case 1:
                        XBoundariesDefintion = TypeBoundaryDef.tb_MinMaxInterval;
                        break;

                    default:
                        throw new Exception();
                }
                OnPropertyChanged("XBoundariesDefinitionIndex");
                OnPropertyChanged("XBoundariesDefintion");
            }
        }


        /// <summary>
        /// The dialog title is rebuilt on every read from the resource prefix plus the name of the
        /// second variable. The value passed to the setter is stored but never returned. The same
        /// applies to DialogTitle2 with the third variable and DialogTitle3 with the fourth.
        /// </summary>
        [XmlIgnore()]
        public override string DialogTitle1
        {
            get
            {
                // The resource prefix and the variable name are joined with no separator, so any
                // space between them has to come from the resource text.
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }

        [XmlIgnore()]
        public override string DialogTitle2
        {
            get
            {
                // Built the same way, using the third variable's name.
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + ThirdVariableString;
            }
            set
            {
                m_sDialogTitle2 = value;
                OnPropertyChanged("DialogTitle2");
            }
        }

        [XmlIgnore()]
        public override string DialogTitle3
        {
            get
            {
                // Built the same way, using the fourth variable's name.
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + FourthVariableString;
            }
            set
            {
                m_sDialogTitle3 = value;
                OnPropertyChanged("DialogTitle3");
            
            }
        }

        /// <summary>
        /// The separate layout starts selected, so exactly one layout option is true on a new node.
        /// </summary>
        bool m_bLayoutSeperate = true;

        /// <summary>
        /// Separate and overlaid layouts exclude each other. Setting one to true sets the other to
        /// false through its property setter. The recursion stops there, because the inner call
        /// receives false.
        /// </summary>
        public bool  LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }
            set
            {
                // This goes through the LayoutOverlaid setter rather than the field, so its
                // notifications fire too.
                if (value) LayoutOverlaid = false;
                m_bLayoutSeperate = value;
                // Both names are raised after the write, so the binding for the other option
                // re-reads its cleared value.
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("LayoutOverlaid");
            }

        }

        /// <summary>
        /// Starts false, the counterpart of the true default in m_bLayoutSeperate.
        /// </summary>
        bool m_bLayoutOverlaid = false;

        public bool LayoutOverlaid
        {
            get
            {
                return m_bLayoutOverlaid;
            }
            set
            {

                // Example: setting LayoutOverlaid to true first runs LayoutSeperate = false, which
                // stores false and raises both names. This setter then stores true and raises both
                // names again.
                if (value) LayoutSeperate = false;
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("LayoutOverlaid");
           }

        }

        /// <summary>
        /// These three label strings are filled by ConstructStringWhiskerDisplay and stay null
        /// until a whisker display is first read.
        /// </summary>
        string m_sWhiskerTopString;
        string m_sWhiskerMidString;
        string m_sWhiskerBottomString;

        /// <summary>
        /// The field is replaced on every read with a new TextDisplay holding the current top
        /// label. Any value assigned through the setter is overwritten at the next read.
        /// </summary>
        private TextDisplay m_WhiskerTopDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay WhiskerTopDisplay
        {
            get
            {
                // Rebuilding the labels on every read lets the display follow the middle point,
                // whisker type and coefficient, with no cached state to invalidate.
                ConstructStringWhiskerDisplay();
                m_WhiskerTopDisplay = new TextDisplay(m_sWhiskerTopString, m_sWhiskerTopString, m_sWhiskerTopString);
                return m_WhiskerTopDisplay;
            }
            set
            {
                m_WhiskerTopDisplay = value;
                OnPropertyChanged("WhiskerTopDisplay");
            }
        }

        /// <summary>
        /// Computes the top, middle and bottom labels together and writes them into the shared
        /// string fields; it returns nothing. The three display getters each call it, so refreshing
        /// all three runs it three times with the same inputs and the same results.
        /// </summary>
        public void ConstructStringWhiskerDisplay()
        {

            // The coefficient is formatted with the current culture, so a value of 0.95 shows as
            // "0.95" or "0,95" depending on the user's locale.
            string sglobalCoeff = string.Format("{0}", WhiskerCoefficientNumUpDown);

            // Index 0 and index 2 both use the mean-based whisker list. The same test appears in
            // WhiskerValueMeanVisible, Whisker1NumMin, Whisker1NumMax, WhiskerUpDownIncrement,
            // WhiskerCoefficientNumUpDown and WhiskerNumericUpDownLabel, so all of them must
            // change together.
            if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
            {
                // The middle label is set before the whisker switch, so it is the mean text for
                // every mean-based whisker type.
                m_sWhiskerMidString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;

                // WhiskerIndexMean can only be 0 to 5 here, because its getter throws for any
                // other enum value. Every reachable case therefore writes both the top and bottom
                // strings.
                switch (WhiskerIndexMean)
                {
                    case 0:
                        // When the coefficient is exactly 1, the multiplier is left out. For
                        // example, 2 gives "Mean+2*SD" while 1 gives "Mean+SD". The other whisker
                        // types follow the same rule.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    // Standard error follows the standard-deviation pattern with the SE text. Its
                    // default stored coefficient of 1 gives "Mean+SE" and "Mean-SE".
                    case 1:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    // The confidence-interval coefficient defaults to 0.95, so a new node takes
                    // the first branch below.
                    case 2:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // For a confidence interval the coefficient is shown as a probability,
                            // separated by a space and not by "*". For example, 0.95 gives
                            // "Mean+0.95 <conf. interval>".
                            m_sWhiskerTopString = string.Format("{0}+{1} {2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1} {2}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        break;
                    case 3:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Non-outlier and min/max whiskers are not offsets from the middle
                            // point, so the coefficient scales the bound itself and the mean text
                            // is left out.
                            m_sWhiskerTopString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    // Min/max works like case 3. A coefficient other than 1 multiplies the bound,
                    // as in "2*Max" and "2*Min", and the default of 1 shows the bare max and min
                    // texts.
                    case 4:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    case 5:
                        // A constant whisker adds and subtracts the coefficient itself. For
                        // example, a coefficient of 3 gives "Mean+3" and "Mean-3", and the value 1
                        // gets no special case here.
                        m_sWhiskerTopString = string.Format("{0}+{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sglobalCoeff);
                        break;
                }

            }
            else
            {
                // Median-based types are middle-point indices 1 and 3. They use their own whisker
                // list, indexed by WhiskerIndexMedian, whose numbering is different from the mean
                // list.
                m_sWhiskerMidString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;

                // WhiskerIndexMedian can only be 0 to 3, because its getter throws otherwise, so
                // each reachable case writes both strings.
                switch (WhiskerIndexMedian)
                {
                    // For percentiles the coefficient is the lower percentile and the upper one
                    // mirrors it. For example, a coefficient of 25 gives a top label of "75%" and
                    // a bottom label of "25%". Whisker1NumMax caps the coefficient at 50, so the
                    // top value never falls below the bottom one.
                    case 0:
                        // sglobalCoeff is reused here, first for the mirrored upper value and then
                        // reset to the plain coefficient for the bottom label.
                        sglobalCoeff = string.Format("{0}", (100 - WhiskerCoefficientNumUpDown));
                        m_sWhiskerTopString = string.Format("{0}%", sglobalCoeff);

                        sglobalCoeff = string.Format("{0}", WhiskerCoefficientNumUpDown);
                        m_sWhiskerBottomString = string.Format("{0}%", sglobalCoeff);

                        break;
                    // Median index 1 uses the same non-outlier texts as mean index 3, scaled by
                    // the WhiskerMedianNonOutlierRange coefficient. Its default of 1 shows the
                    // plain texts.
                    case 1:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    // Median min/max mirrors mean min/max, using the WhiskerMedianMinMax
                    // coefficient.
                    case 2:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sglobalCoeff, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // A constant around the median adds and subtracts the coefficient with no
                    // special case for 1. The default gives "Median+1" and "Median-1", and 2 gives
                    // "Median+2" and "Median-2".
                    case 3:
                        m_sWhiskerTopString = string.Format("{0}+{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sglobalCoeff);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sglobalCoeff);
                        break;
                }
            }
            return;

        }

        /// <summary>
        /// Replaced on each read of WhiskerMidDisplay, so a value given to the setter is
        /// overwritten at the next read.
        /// </summary>
        private TextDisplay m_WhiskerMidDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay WhiskerMidDisplay
        {
            get
            {
                // The full builder runs even though only the middle string is used here.
                ConstructStringWhiskerDisplay();
                m_WhiskerMidDisplay = new TextDisplay(m_sWhiskerMidString, m_sWhiskerMidString, m_sWhiskerMidString);
                return m_WhiskerMidDisplay;
            }
            set
            {
                m_WhiskerMidDisplay = value;
                OnPropertyChanged("WhiskerMidDisplay");
            }
        }

        /// <summary>
        /// Replaced on each read of WhiskerBottomDisplay, like the top and middle fields.
        /// </summary>
        private TextDisplay m_WhiskerBottomDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay WhiskerBottomDisplay
        {
            get
            {
                // The bottom label is built in the same pass as the top one, so both use the same
                // coefficient and whisker type.
                ConstructStringWhiskerDisplay();

                m_WhiskerBottomDisplay = new TextDisplay(m_sWhiskerBottomString, m_sWhiskerBottomString, m_sWhiskerBottomString);
                return m_WhiskerBottomDisplay;
            }
            set
            {
                m_WhiskerBottomDisplay = value;
                OnPropertyChanged("WhiskerBottomDisplay");
            }
        }

        /// <summary>
        /// Graph type starts as columns. This enum is serialized, while GraphTypesIndex is marked
        /// XmlIgnore and only maps it to combo positions.
        /// </summary>
        private TypeOfBoxPlot m_iGraphType = TypeOfBoxPlot.tpbx_Columns;

        /// <summary>
        /// Setting this directly raises only GraphType. The panel visibilities and the column
        /// header refresh only when the change goes through GraphTypesIndex.
        /// </summary>
        public TypeOfBoxPlot GraphType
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
        /// The combo order is 0 for columns, 1 for high-low-close and 2 for whiskers. The
        /// visibility getters compare against these numbers, so reordering the combo means updating
        /// them too.
        /// </summary>
        [XmlIgnore()]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {

                    case TypeOfBoxPlot.tpbx_Columns:
                        return 0;
                    case TypeOfBoxPlot.tpbx_HiLowClose:
                        return 1;
                    case TypeOfBoxPlot.tpbx_Whiskers:
                        return 2;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: selecting item 1 stores tpbx_HiLowClose. After the notifications,
                // HiLowCloseVisibleVisible is Visible, while ColumnsVisible, WhiskersLineVisible
                // and WhiskersPointVisible are Hidden and ColumnStyleEnabled is false. Any value
                // outside 0 to 2 throws before anything is raised.
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfBoxPlot.tpbx_Columns;
                        break;
                    case 1:
                        GraphType = TypeOfBoxPlot.tpbx_HiLowClose;
                        break;
                    case 2:
                        GraphType = TypeOfBoxPlot.tpbx_Whiskers;
                        break;

                    default:
                        throw new Exception();
                }
                // Several visibility and enable bindings are computed from GraphTypesIndex, so
                // they are raised here. Otherwise the dialog panels would stay tied to the
                // previous graph type.
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("ColumnStyleEnabled");
                OnPropertyChanged("MidPointColumnHeader");
                OnPropertyChanged("WhiskersPointVisible");
                OnPropertyChanged("HiLowCloseVisibleVisible");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("ColumnsVisible");
            }
        }

        /// <summary>
        /// Starts false. The stored choice is kept when PooledVarianceEnabled turns false for a
        /// median-based middle point, and it is still there when a mean-based one is chosen again.
        /// </summary>
        bool m_bPooledVariance = false;

        public bool PooledVariance
        {
            get
            {
                return m_bPooledVariance;
            }
            set
            {
                m_bPooledVariance = value;
                OnPropertyChanged("PooledVariance");
            }
        }

        /// <summary>
        /// Starts false; the setter stores the value and raises only its own name.
        /// </summary>
        bool m_bWhiskerRowWiseCoefficient = false;

        public bool WhiskerRowWiseCoefficient
        {
            get
            {
                return m_bWhiskerRowWiseCoefficient;
            }
            set
            {
                m_bWhiskerRowWiseCoefficient = value;
                OnPropertyChanged("WhiskerRowWiseCoefficient");
            }
        }

        /// <summary>
        /// Fitting starts at none, combo item 0.
        /// </summary>
        private TypeOfFit m_iFitType = TypeOfFit.tfit_none;

        /// <summary>
        /// Setting this directly raises only FitType, so a combo bound to FitTypeIndex re-reads
        /// only when the change goes through that property.
        /// </summary>
        public TypeOfFit FitType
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

        /// <summary>
        /// The combo positions 0 to 9 follow the TypeOfFit order shown here. An index outside that
        /// range throws.
        /// </summary>
        [XmlIgnore()]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {

                    case TypeOfFit.tfit_none:
                        return 0;
                    case TypeOfFit.tfit_normal:
                        return 1;
                    case TypeOfFit.tfit_exponential:
                        return 2;
                    case TypeOfFit.tfit_rayleigh:
                        return 3;
                    case TypeOfFit.tfit_gamma:
                        return 4;
                    case TypeOfFit.tfit_poisson:
                        return 5;
                    case TypeOfFit.tfit_weibull:
                        return 6;
                    case TypeOfFit.tfit_beta:
                        return 7;
                    case TypeOfFit.tfit_lognormal:
                        return 8;
                    case TypeOfFit.tfit_extremeValues:
                        return 9;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 6 stores tfit_weibull. A value of 10 or -1 throws before
                // FitTypeIndex is raised, so the stored fit is left unchanged.
                switch (value)
                {

                    case 0:
                        FitType = TypeOfFit.tfit_none;
                        break;
                    case 1:
                        FitType = TypeOfFit.tfit_normal;
                        break;
                    case 2:
                        FitType = TypeOfFit.tfit_exponential;
                        break;
                    case 3:
                        FitType = TypeOfFit.tfit_rayleigh;
                        break;
                    case 4:
                        FitType = TypeOfFit.tfit_gamma;
                        break;
                    case 5:
                        FitType = TypeOfFit.tfit_poisson;
                        break;
                    case 6:
                        FitType = TypeOfFit.tfit_weibull;
                        break;
                    case 7:
                        FitType = TypeOfFit.tfit_beta;
                        break;
                    case 8:
                        FitType = TypeOfFit.tfit_lognormal;
                        break;
                    case 9:
                        FitType = TypeOfFit.tfit_extremeValues;
                        break;
                    default:
                        throw new Exception();


                }
                OnPropertyChanged("FitTypeIndex");
            }
        }

        [XmlIgnore()]
        public bool BoundariesCodesEnabled
        {
            get
            {
                // Boundaries and codes stay disabled until a first variable is chosen. Only null
                // is tested, so an empty string counts as chosen.
                if (FirstVariableString != null)
                {
                    return true;
                }

                return false;
            }
            // The value is ignored; the setter only asks bindings to re-read the getter. The
            // FourthVariableString setter also raises this name.
            set
            {
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }

        /// <summary>
        /// Enables the Y boundary and code controls. The FourthVariableString setter raises this
        /// name whenever the fourth variable changes.
        /// </summary>
        [XmlIgnore()]
        public bool YBoundariesCodesEnabled
        {
            get
            {
                // The same rule applies to the fourth variable, which feeds the horizontal
                // categorization.
                if (FourthVariableString != null)
                {
                    return true;
                }

                return false;
            }
            set
            {
                OnPropertyChanged("YBoundariesCodesEnabled");
            }
        }

        bool m_bCodesButtonEnabled;

        [XmlIgnore()]
        public bool CodesButtonEnabled
        {
            get
            {
                // The codes button follows VIntervalsCodes. VIntervalsCodes raises this name when
                // it changes, and the value passed to the setter is ignored.
                if (VIntervalsCodes)
                {
                    return true;
                }
                return false;
            }
            set
            {
                m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        [XmlIgnore()]
        public Visibility WhiskerValueMeanVisible
        {
            get
            {
                // The mean whisker list is shown for middle points 0 and 2, and the median list
                // for 1 and 3. The two sets cover all four middle-point indices, so exactly one
                // list is visible.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    return Visibility.Visible;
                }
                // Hidden rather than Collapsed keeps the list's layout space while it is not
                // shown.
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskerValueMeanVisible");
            }
        }

        /// <summary>
        /// The complement of WhiskerValueMeanVisible. ColumnValueIndex raises both names together
        /// whenever the middle point changes.
        /// </summary>
        [XmlIgnore()]
        public Visibility WhiskerValueMedianVisible
        {
            get
            {
                if ((ColumnValueIndex == 1) || (ColumnValueIndex == 3))
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskerValueMedianVisible");
            }
        }

        /// <summary>
        /// Backing store for the continuous-predictor boundary definition, which uses the
        /// unprefixed name.
        /// </summary>
        TypeBoundaryDef m_BoundariesDefintion;

        /// <summary>
        /// Setting this directly raises only this name, while BoundariesDefinitionIndex raises
        /// both.
        /// </summary>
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

        [XmlIgnore()]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {

                    case TypeBoundaryDef.tb_Cutpoints:
                        return 0;
                    case TypeBoundaryDef.tb_MinMaxInterval:
                        return 1;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 0 stores tb_Cutpoints. Any value other than 0 or 1 throws and
                // leaves the definition unchanged.
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = TypeBoundaryDef.tb_Cutpoints;
                        break;

                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.tb_MinMaxInterval;
                        break;

                    default:
                        throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }


        /// <summary>
        /// This command property is assigned twice in WireCommands, and the second RelayCommand
        /// replaces the first.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand BoundaryOKCommand { get; private set; }
        public void HistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
            {
                // The boundaries chosen for the continuous-predictor grouping are applied, and its
                // summary text is refreshed.
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
            // Raised even when no model is attached, like the X and Y versions. The summary then
            // re-reads BoundaryMin, BoundaryInterval and BoundaryMax, or BoundaryText.
            OnPropertyChanged("VAdvPreviousBoundaryDisplay");
        }

        [XmlIgnore()]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Opens the continuous-predictor boundary dialog through the model. The summary is not
        /// refreshed until HistogramBoundaryOK runs.
        /// </summary>
        public void HistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// The unprefixed pair belongs to the continuous-predictor grouping, because
        /// VAdvPreviousBoundaryDisplay reads SpecifyBoundaryRange to choose its format. It starts
        /// like the X and Y pairs, with upper-boundary entry on.
        /// </summary>
        bool m_bSpecifyBoundaryRange;
        bool m_bEnterUpperBoundary = true;

        /// <summary>
        /// Follows the same radio rule as the Y pair: true clears the other field directly, false
        /// clears nothing, and all four names are raised.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                if (value) m_bEnterUpperBoundary = false;
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// Example: setting this to true after range mode stores false in m_bSpecifyBoundaryRange,
        /// so the continuous-predictor summary switches to BoundaryText.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                if (value) m_bSpecifyBoundaryRange = false;
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Lower end of the continuous-predictor range, shown first in its summary.
        /// </summary>
        double m_dBoundaryMin;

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
        /// Starts at 1, matching the X and Y interval defaults.
        /// </summary>
        double m_dBoundaryInterval = 1;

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

        /// <summary>
        /// Upper end of the continuous-predictor range; it is not checked against BoundaryMin.
        /// </summary>
        double m_dBoundaryMax;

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

        string m_sBoundaryText;

        /// <summary>
        /// Follows the same quoting rule as XBoundaryText and YBoundaryText: the quotes are added
        /// only on read, while a macro is being recorded.
        /// </summary>
        public string BoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", m_sBoundaryText);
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
        /// Mirrors SpecifyBoundaryRange for an IsEnabled binding and is raised by both radio
        /// setters.
        /// </summary>
        [XmlIgnore()]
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
        /// Mirrors EnterUpperBoundary and is raised by the same two setters.
        /// </summary>
        [XmlIgnore()]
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

        #region ~ customization of sub-set selection in Dialog ~

        #region ~ SUBSECTION: `CATEGORIZED BY: CONTINUEOUS PREDICTOR:  ~
        /// <summary>
        /// The "HistAdv" panels belong to the X grouping, and only the panel for the active
        /// interval mode is shown. Hidden keeps the layout space, so the panels can occupy the same
        /// place without shifting.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Shown only in X codes mode. Every X interval-mode setter raises this name, so switching
        /// to any other mode hides it.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Shown only in X subset mode. XIntervalsSubsets also raises ThirdVariableDisplay, which
        /// shows the subsets caption while this panel is visible outside macro recording.
        /// </summary>
        [XmlIgnore()]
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
        #endregion ~ SUBSECTION: `CATEGORIZED BY: CONTINUEOUS PREDICTOR:  ~

        #region ~ SUBSECTION: Vertical ~
        /// <summary>
        /// The Y panels follow the Y interval flags in the same way that the X panels follow the X
        /// flags.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Shown only in Y codes mode.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Shown only in Y subset mode. YIntervalsSubsets also raises FourthVariableDisplay, whose
        /// caption changes with the same flag.
        /// </summary>
        [XmlIgnore()]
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
        #endregion ~ SUBSECTION: Vertical ~

        #region SUBSECTION:   ~ `Categorized By: Continuous Predictor  ~
        /// <summary>
        /// The V-prefixed panels use the continuous-predictor flags and follow the same rule.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Follows the same flag as CodesButtonEnabled, so the codes panel and the codes button are
        /// shown and enabled together.
        /// </summary>
        [XmlIgnore()]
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

        /// <summary>
        /// Shown only in continuous-predictor subset mode; VIntervalsSubsets also raises
        /// SecondVariableDisplay.
        /// </summary>
        [XmlIgnore()]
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
        #endregion ~ Categorized By: Continuous Predictor ~
        #endregion ~ customization of sub-set selection in Dialog ~

        /// <summary>
        /// Assigned only in WireCommands, like the other command properties.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Forwards the Y subset dialog to the model; YMultipleSubsets is not touched here.
        /// </summary>
        public void YMultipleSubsetSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore()]
        public RelayCommand VSelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Forwards the continuous-predictor subset dialog to the model, with the same two
        /// arguments as the other handlers.
        /// </summary>
        public void VMultipleSubsetSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__VMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// When no macro is being recorded, the condition is created on first read, so editing and
        /// serialization always see an object. While a macro is being recorded, it stays null if it
        /// was never set. On every read the current ParametersObject is pushed into it, which keeps
        /// it tied to the node after deserialization.
        /// </summary>
        private MultipleSubsetCondition m_XMultipleSubsetCondition;
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_XMultipleSubsetCondition == null)
                    {
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }

                if (m_XMultipleSubsetCondition != null)
                {
                    m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_XMultipleSubsetCondition;
            }
            set
            {
                // The setter stores the object as given, null included. Its ParametersObject is
                // set only at the next read.
                m_XMultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// Because of operator precedence this reads as (subsets on AND text not empty) OR not
        /// recording. Outside recording the condition is therefore always written. During recording
        /// it is written only when subset mode is on and has text. The getter runs first, so during
        /// recording it can return null.
        /// </summary>
        public bool ShouldSerializeXMultipleSubsets()
        {
            return XIntervalsSubsets & XMultipleSubsets.TextFileString != string.Empty || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private MultipleSubsetCondition m_VMultipleSubsetCondition;
        /// <summary>
        /// Uses the same lazy creation and ParametersObject push as XMultipleSubsets, for the
        /// continuous-predictor grouping.
        /// </summary>
        public MultipleSubsetCondition VMultipleSubsets
        {
            get
            {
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
                // Stored as given, and linked to ParametersObject only at the next read.
                m_VMultipleSubsetCondition = value;
            }
        }
        /// <summary>
        /// Applies the same serialization rule to the continuous-predictor subsets.
        /// </summary>
        public bool ShouldSerializeVMultipleSubsets()
        {
            return VIntervalsSubsets & VMultipleSubsets.TextFileString != string.Empty || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private MultipleSubsetCondition m_YMultipleSubsetCondition;
        /// <summary>
        /// The same pattern for the Y grouping.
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
                // Stored as given, and linked to ParametersObject only at the next read.
                m_YMultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// Applies the same serialization rule to the horizontal subsets.
        /// </summary>
        public bool ShouldSerializeYMultipleSubsets()
        {
            return YIntervalsSubsets & YMultipleSubsets.TextFileString != string.Empty || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Raised by the whisker-index, middle-point and coefficient setters, because the limit
        /// changes with them.
        /// </summary>
        [XmlIgnore()]
        public double Whisker1NumMin
        {
            // Sets the lower limit of the coefficient spin box. A mean confidence interval is a
            // probability with a minimum of 0.15, and median percentiles have a minimum of 0.01.
            // All other types allow values down to 0. The backing field written by the setter is
            // never read here.
            get
            {
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return 0.15;
                    }
                }
                if ((ColumnValueIndex == 1) || (ColumnValueIndex == 3))
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return 0.01;
                    }
                }
                return 0;
            }
            set
            {
                m_dWhisker1NumMin = value;
                OnPropertyChanged("Whisker1NumMin");
            }
        }

        /// <summary>
        /// Raised together with Whisker1NumMin, so the spin box receives both new limits after a
        /// type change.
        /// </summary>
        [XmlIgnore()]
        public double Whisker1NumMax
        {
            get
            {
                // Sets the upper limit to match Whisker1NumMin. A confidence-interval probability
                // is at most 1, and a percentile is at most 50 so that the mirrored upper
                // percentile (100 minus the value) stays at or above the lower one. All other
                // types allow up to 32000.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return 1;
                    }
                }
                if ((ColumnValueIndex == 1) || (ColumnValueIndex == 3))
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return 50;
                    }
                }
                return 32000;
            }
            set
            {
                m_dWhisker1NumMax = value;
                OnPropertyChanged("Whisker1NumMax");
            }
        }

        /// <summary>
        /// Raised by the whisker-index and middle-point setters, so the step changes with the type.
        /// For example, switching from the confidence interval to standard deviation changes the
        /// step from 0.01 to 1.
        /// </summary>
        [XmlIgnore()]
        public double WhiskerUpDownIncrement
        {
            get
            {
                // A confidence-interval probability steps by 0.01 so that values such as 0.95 can
                // be reached. Every other coefficient steps by 1.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return 0.01;
                    }
                }
                return 1;
            }
            set
            {
                m_dWhiskerUpDownIncrement = value;
                OnPropertyChanged("WhiskerUpDownIncrement");
            }
        }

        /// <summary>
        /// This is raised whenever the horizontal categorization is switched on. Its enabled state
        /// mirrors the same field, so both names are raised.
        /// </summary>
        public bool YCategoriesOn
        {
            get
            {
                return m_bYCategoriesOn;
            }
            set
            {
                // Only this setter writes m_bYCategoriesOn, so turning the Y categorization off
                // needs an explicit false here. The FourthVariableString setter only ever sets it
                // to true.
                m_bYCategoriesOn = value;
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        /// <summary>
        /// A read-only mirror of the same field; its own setter only raises the name again.
        /// </summary>
        [XmlIgnore()]
        public bool YCategoriesEnabled
        {
            get
            {
                return m_bYCategoriesOn;
            }
            set
            {
                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        [XmlIgnore()]
        public bool VCategoriesEnabled
        {
            get
            {
                // Vertical categories are enabled once a second variable has been chosen.
                if (SecondVariableString != null)
                {
                    return true;
                }
                return false;
            }
            // The value is ignored, and bindings re-read the getter.
            set
            {
                OnPropertyChanged("VCategoriesEnabled");
            }
        }

        /// <summary>
        /// True only in X unique-values mode. XIntervalsUniqueValues raises this name, and the
        /// other X mode setters reach it through the nested false call they make to that setter.
        /// </summary>
        [XmlIgnore()]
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
        /// The Y version, raised by YIntervalsUniqueValues either directly or through the nested
        /// false call from another Y mode setter.
        /// </summary>
        [XmlIgnore()]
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
        /// The continuous-predictor version. Because m_bVIntervalsUniqueValues starts true, this is
        /// enabled on a new node.
        /// </summary>
        [XmlIgnore()]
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
        /// The mean whisker starts as a confidence interval. Its probability field starts at 0.95,
        /// which is inside the 0.15 to 1 range allowed for that type.
        /// </summary>
        private MeanWhiskerValueType m_iMeanWhiskerValue = MeanWhiskerValueType.wmov_ConfInterval;

        /// <summary>
        /// Setting this directly raises only this name. The spin box, its limits and the labels
        /// follow only when the change goes through WhiskerIndexMean.
        /// </summary>
        public MeanWhiskerValueType MeanWhiskerValue
        {
            get
            {
                return m_iMeanWhiskerValue;
            }
            set
            {
                m_iMeanWhiskerValue = value;
                OnPropertyChanged("MeanWhiskerValue");
            }
        }

        /// <summary>
        /// The combo order runs from 0 to 5: standard deviation, standard error, confidence
        /// interval, non-outlier range, min/max and constant. ConstructStringWhiskerDisplay, the
        /// limit getters and the coefficient slots all depend on these numbers.
        /// </summary>
        [XmlIgnore()]
        public int WhiskerIndexMean
        {
            get
            {
                switch (MeanWhiskerValue)
                {

                    case MeanWhiskerValueType.wmov_StdDev:
                        return 0;
                    case MeanWhiskerValueType.wmov_StdErr:
                        return 1;
                    case MeanWhiskerValueType.wmov_ConfInterval:
                        return 2;
                    case MeanWhiskerValueType.wmov_NonOutlierRange:
                        return 3;
                    case MeanWhiskerValueType.wmov_MinMax:
                        return 4;
                    case MeanWhiskerValueType.wmov_Constant:
                        return 5;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 3 selects the non-outlier range. After the notifications, the spin
                // box shows WhiskerMeanNonOutlierRange (default 1), its limits are 0 and 32000
                // with a step of 1, and the labels are the bare non-outlier texts. Any value
                // outside 0 to 5 throws before anything is raised.
                switch (value)
                {
                    case 0:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_StdDev;
                        break;
                    case 1:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_StdErr;
                        break;
                    case 2:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_ConfInterval;
                        break;
                    case 3:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_NonOutlierRange;
                        break;
                    case 4:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_MinMax;
                        break;
                    case 5:
                        MeanWhiskerValue = MeanWhiskerValueType.wmov_Constant;
                        break;

                    default:
                        throw new Exception();
                }
                // Changing the whisker type changes the coefficient slot, its limits, its step,
                // its caption and all three labels, so every dependent binding is raised here.
                OnPropertyChanged("WhiskerIndexMean");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerNumericUpDownLabel");
            }

        }

        /// <summary>
        /// Starts at non-outlier range, median item 1. Switching a new node to a median middle
        /// point therefore shows the bare non-outlier labels with a coefficient of 1.
        /// </summary>
        private MedianWhiskerValueType m_iMedianWhiskerValue = MedianWhiskerValueType.wmov_NonOutlierRange;

        /// <summary>
        /// Setting this directly raises only this name; WhiskerIndexMedian raises the dependent
        /// bindings.
        /// </summary>
        public MedianWhiskerValueType MedianWhiskerValue
        {
            get
            {
                return m_iMedianWhiskerValue;

            }
            set
            {
                m_iMedianWhiskerValue = value;
                OnPropertyChanged("MedianWhiskerValue");
            }
        }

        /// <summary>
        /// The median combo order runs from 0 to 3: percentiles, non-outlier range, min/max and
        /// constant. The numbering is separate from the mean list.
        /// </summary>
        [XmlIgnore()]
        public int WhiskerIndexMedian
        {
            get
            {
                switch (MedianWhiskerValue)
                {

                    case MedianWhiskerValueType.wmov_Percentiles:
                        return 0;
                    case MedianWhiskerValueType.wmov_NonOutlierRange:
                        return 1;
                    case MedianWhiskerValueType.wmov_MinMax:
                        return 2;
                    case MedianWhiskerValueType.wmov_Constant:
                        return 3;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 0 selects percentiles. With the default coefficient of 1, the
                // labels read "99%" and "1%", the limits become 0.01 and 50, and the step stays 1.
                switch (value)
                {
                    case 0:
                        MedianWhiskerValue = MedianWhiskerValueType.wmov_Percentiles;
                        break;
                    case 1:
                        MedianWhiskerValue = MedianWhiskerValueType.wmov_NonOutlierRange;
                        break;
                    case 2:
                        MedianWhiskerValue = MedianWhiskerValueType.wmov_MinMax;
                        break;
                    case 3:
                        MedianWhiskerValue = MedianWhiskerValueType.wmov_Constant;
                        break;

                    default:
                        throw new Exception();
                }
                OnPropertyChanged("WhiskerIndexMedian");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerNumericUpDownLabel");
            }

        }

        /// <summary>
        /// Written by every coefficient set, so it holds the last value entered for whichever type
        /// was active.
        /// </summary>
        double m_dWhiskerCoefficientNumUpDown = 0.95;

        /// <summary>
        /// The value shown in the single coefficient spin box depends on the whisker type. Each
        /// mean and median whisker type keeps its own stored coefficient, so switching types brings
        /// back the value last entered for that type and does not carry one value across. The field
        /// m_dWhiskerCoefficientNumUpDown is returned only when no switch case matches.
        /// </summary>
        public double WhiskerCoefficientNumUpDown
        {
            get
            {
                // Example: with the mean middle point and the confidence-interval type, this
                // returns WhiskerMeanConfInterval, 0.95 by default. Switching to standard
                // deviation returns WhiskerMeanStdDev, 2 by default.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    switch (WhiskerIndexMean)
                    {

                        case 0:
                            return WhiskerMeanStdDev;
                        case 1:
                            return WhiskerMeanStdErr;
                        case 2:
                            return WhiskerMeanConfInterval;
                        case 3:
                            return WhiskerMeanNonOutlierRange;
                        case 4:
                            return WhiskerMeanMinMax;
                        case 5:
                            return WhiskerMeanConstant;

                    }
                }
                else
                {
                    // Median and fitted middle points, indices 1 and 3, read the median
                    // coefficient chosen by WhiskerIndexMedian.
                    switch (WhiskerIndexMedian)
                    {
                        case 0:
                            return WhiskerMedianPercentiles;
                        case 1:
                            return WhiskerMedianNonOutlierRange;
                        case 2:
                            return WhiskerMedianMinMax;
                        case 3:
                            return WhiskerMedianConstant;
                    }
                }
                return m_dWhiskerCoefficientNumUpDown;
            }
            set
            {

                // The setter routes the value into the per-type field chosen by the current middle
                // point and whisker index. For this reason, the middle point and whisker type must
                // be set before the coefficient, or the value lands in the wrong slot.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    // Example: with the mean middle point and type 0, entering 3 stores
                    // WhiskerMeanStdDev = 3. The next label read then gives "Mean+3*SD" and
                    // "Mean-3*SD".
                    switch (WhiskerIndexMean)
                    {

                        case 0:
                            WhiskerMeanStdDev = value;
                            break;
                        case 1:
                            WhiskerMeanStdErr = value;
                            break;
                        case 2:
                            WhiskerMeanConfInterval = value;
                            break;
                        case 3:
                            WhiskerMeanNonOutlierRange = value;
                            break;
                        case 4:
                            WhiskerMeanMinMax = value;
                            break;
                        case 5:
                            WhiskerMeanConstant = value;
                            break;

                    }
                }
                else
                {
                    // Median and fitted middle points write the median coefficient chosen by
                    // WhiskerIndexMedian.
                    switch (WhiskerIndexMedian)
                    {
                        case 0:
                            WhiskerMedianPercentiles = value;
                            break;
                        case 1:
                            WhiskerMedianNonOutlierRange = value;
                            break;
                        case 2:
                            WhiskerMedianMinMax = value;
                            break;
                        case 3:
                            WhiskerMedianConstant = value;
                            break;
                    }
                }
                // The shared field is updated as well, as the fallback for index combinations that
                // no case covers.
                m_dWhiskerCoefficientNumUpDown = value;
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                // The whisker labels include the coefficient, so they have to be re-read after
                // every change.
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");

            }
        }

        /// <summary>
        /// The outlier option starts at none, combo item 0.
        /// </summary>
        private Outlier m_iOutliers = Outlier.out_None;

        /// <summary>
        /// Setting this directly raises only this name, and OutliersIndex raises only its own, so a
        /// binding refreshes only through the property it is bound to.
        /// </summary>
        public Outlier Outliers
        {
            get
            {
                return m_iOutliers;
            }
            set
            {
                m_iOutliers = value;
                OnPropertyChanged("Outliers");
            }
        }

        [XmlIgnore()]
        public int OutliersIndex
        {
            get
            {
                switch (Outliers)
                {

                    case Outlier.out_None:
                        return 0;
                    case Outlier.out_Range:
                        return 1;
                    case Outlier.out_StdDev:
                        return 2;
                    case Outlier.out_MaxMagn:
                        return 3;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 3 stores out_MaxMagn. A value of 4 or -1 throws before
                // OutliersIndex is raised.
                switch (value)
                {
                    case 0:
                        Outliers = Outlier.out_None;
                        break;
                    case 1:
                        Outliers = Outlier.out_Range;
                        break;
                    case 2:
                        Outliers = Outlier.out_StdDev;
                        break;
                    case 3:
                        Outliers = Outlier.out_MaxMagn;
                        break;

                    default:
                        throw new Exception();
                }
                OnPropertyChanged("OutliersIndex");
            }
        }

        /// <summary>
        /// The outlier coefficient starts at 1.5. It is kept apart from the whisker coefficients
        /// and is not affected when the whisker type changes.
        /// </summary>
        double m_dOutliersCoefficientNumUpDown = 1.5;

        public double OutliersCoefficientNumUpDown
        {
            get
            {
                return m_dOutliersCoefficientNumUpDown;
            }
            set
            {
                m_dOutliersCoefficientNumUpDown = value;
                OnPropertyChanged("OutliersCoefficientNumUpDown");
            }
        }

        /// <summary>
        /// Starts at mean, so a new node has the mean whisker list, pooled variance enabled and the
        /// confidence-interval type with its 0.95 coefficient.
        /// </summary>
        private MidPoint m_iMiddlePointValue = MidPoint.mp_Mean;
        /// <summary>
        /// Setting this directly raises only this name. The whisker bindings follow only when the
        /// change goes through ColumnValueIndex.
        /// </summary>
        public MidPoint MiddlePointValue
        {
            get
            {
                return m_iMiddlePointValue;
            }
            set
            {
                m_iMiddlePointValue = value;
                OnPropertyChanged("MiddlePointValue");
            }
        }

        /// <summary>
        /// The middle-point combo order is 0 for mean, 1 for median, 2 for geometric mean and 3 for
        /// fitted. Indices 0 and 2 count as mean-based and 1 and 3 as median-based throughout this
        /// class.
        /// </summary>
        [XmlIgnore()]
        public int ColumnValueIndex
        {
            get
            {
                switch (MiddlePointValue)
                {

                    case MidPoint.mp_Mean:
                        return 0;
                    case MidPoint.mp_Median:
                        return 1;
                    case MidPoint.mp_GeometricMean:
                        return 2;
                    case MidPoint.mp_Fitted:
                        return 3;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: moving from mean (0) to median (1) hides the mean list, shows the
                // median list, disables pooled variance and switches the spin box to the median
                // coefficient. On a new node that coefficient is WhiskerMedianNonOutlierRange,
                // which is 1. Any value outside 0 to 3 throws before anything is raised.
                switch (value)
                {
                    case 0:
                        MiddlePointValue = MidPoint.mp_Mean;
                        break;
                    case 1:
                        MiddlePointValue = MidPoint.mp_Median;
                        break;
                    case 2:
                        MiddlePointValue = MidPoint.mp_GeometricMean;
                        break;
                    case 3:
                        MiddlePointValue = MidPoint.mp_Fitted;
                        break;

                    default:
                        throw new Exception();
                }
                // Switching between mean-based and median-based middle points swaps which whisker
                // list is visible, the coefficient limits, the labels and whether pooled variance
                // applies.
                OnPropertyChanged("ColumnValueIndex");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerValueMeanVisible");
                OnPropertyChanged("WhiskerValueMedianVisible");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("PooledVarianceEnabled");
                OnPropertyChanged("WhiskerNumericUpDownLabel");
            }
        }

        [XmlIgnore()]
        public bool ColumnStyleEnabled
        {
            get
            {
                // The column style applies only to graph type 0. The value passed to the setter is
                // stored, but the getter does not read it back.
                if (GraphTypesIndex == 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("ColumnStyleEnabled");
            }
        }

        /// <summary>
        /// Starts as filled square, combo item 0. With the default column graph type, the point
        /// panel is therefore shown and the line panel hidden.
        /// </summary>
        MidPointStyle m_iMiddlePointStyle = MidPointStyle.mps_FilledSquare;

        /// <summary>
        /// Setting this directly raises only this name; the style panels follow only through
        /// ColumnStyleIndex.
        /// </summary>
        public MidPointStyle MiddlePointStyle
        {
            get
            {
                return m_iMiddlePointStyle;
            }
            set
            {
                m_iMiddlePointStyle = value;
                OnPropertyChanged("MiddlePointStyle");
            }
        }

        [XmlIgnore()]
        public int ColumnStyleIndex
        {
            get
            {
                switch (MiddlePointStyle)
                {

                    case MidPointStyle.mps_FilledSquare:
                        return 0;
                    case MidPointStyle.mps_OpenCircle:
                        return 1;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 1 stores open circle and, with graph type 0, shows the line panel
                // and hides the point panel. Any value other than 0 or 1 throws.
                switch (value)
                {
                    case 0:
                        MiddlePointStyle = MidPointStyle.mps_FilledSquare;
                        break;
                    case 1:
                        MiddlePointStyle = MidPointStyle.mps_OpenCircle;
                        break;

                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ColumnStyleIndex");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("WhiskersPointVisible");
            }
        }

        string m_sMidPointColumnHeader = "MiddlePoint";
        [XmlIgnore()]
        public string MidPointColumnHeader
        {
            get
            {
                // Graph type 2 labels the middle-point column with the column text, and every
                // other type uses the middle-point text.
                if (GraphTypesIndex == 2)
                {
                    return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                }
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
            }
            // The stored header is never returned; on each read the getter picks a resource string
            // based on GraphTypesIndex.
            set
            {
                m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }

        /// <summary>
        /// Written by both the ColumnStyleEnabled and PooledVarianceEnabled setters; neither getter
        /// reads it.
        /// </summary>
        bool m_bColumnStyleEnabled = true;
        [XmlIgnore()]
        public bool PooledVarianceEnabled
        {
            get
            {
                // Pooled variance is offered only for mean-based middle points (indices 0 and 2).
                // The setter writes to m_bColumnStyleEnabled and does not change what this getter
                // returns.
                if ((ColumnValueIndex == 1) || (ColumnValueIndex == 3))
                    return false;
                return true;
            }
            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }

        /// <summary>
        /// Starts true.
        /// </summary>
        bool m_bConnectMiddlePoints = true;

        public bool ConnectMiddlePoints
        {
            get
            {
                return m_bConnectMiddlePoints;
            }
            set
            {
                m_bConnectMiddlePoints = value;
                OnPropertyChanged("ConnectMiddlePoints");
            }
        }

        bool m_bDisplayRawData = false;

        public bool DisplayRawData
        {
            get
            {
                return m_bDisplayRawData;
            }
            set
            {
                m_bDisplayRawData = value;
                OnPropertyChanged("DisplayRawData");
            }
        }

        /// <summary>
        /// Jitter starts off, combo item 0.
        /// </summary>
        private BoxJitterOption m_iJitter = BoxJitterOption.bjo_Off;

        public BoxJitterOption Jitter
        {
            get
            {
                return m_iJitter;
            }
            set
            {
                m_iJitter = value;
                OnPropertyChanged("Jitter");
            }
        }

        /// <summary>
        /// The combo order is 0 for off, 1 for normal and 2 for uniform. In the setter, an index
        /// outside this range leaves Jitter unchanged, and JitterIndex is still raised.
        /// </summary>
        [XmlIgnore()]
        public int JitterIndex
        {
            get
            {
                switch (Jitter)
                {

                    case BoxJitterOption.bjo_Off:
                        return 0;
                    case BoxJitterOption.bjo_Normal:
                        return 1;
                    case BoxJitterOption.bjo_Uniform:
                        return 2;
                    default:
                        throw new Exception();
                }
            }

            set
            {
                // Example: item 3 matches no case, so Jitter keeps its value. The raised name then
                // makes the combo re-read the index of the stored option.
                switch (value)
                {
                    case 0:
                        Jitter = BoxJitterOption.bjo_Off;
                        break;

                    case 1:
                        Jitter = BoxJitterOption.bjo_Normal;
                        break;

                    case 2:
                        Jitter = BoxJitterOption.bjo_Uniform;
                        break;
                }
                OnPropertyChanged("JitterIndex");
            }
        }

        /// <summary>
        /// Jitter width starts at 50 and is stored without range checks.
        /// </summary>
        int m_iJitterWidthNumUpDown = 50;

        public int JitterWidthNumUpDown
        {
            get
            {
                return m_iJitterWidthNumUpDown;
            }
            set
            {
                m_iJitterWidthNumUpDown = value;
                OnPropertyChanged("JitterWidthNumUpDown");
            }
        }

        /// <summary>
        /// Starts at 0 and is stored as entered.
        /// </summary>
        int m_iTrimDistExtrNumUpDown;

        public int TrimDistExtrNumUpDown
        {
            get
            {
                return m_iTrimDistExtrNumUpDown;
            }
            set
            {
                m_iTrimDistExtrNumUpDown = value;
                OnPropertyChanged("TrimDistExtrNumUpDown");
            }
        }

        /// <summary>
        /// Standard-deviation coefficient, default 2, so the first SD labels read "Mean+2*SD" and
        /// "Mean-2*SD".
        /// </summary>
        double m_dWhiskerMeanStdDev = 2.0;

        public double WhiskerMeanStdDev
        {
            get
            {
                return m_dWhiskerMeanStdDev;
            }
            set
            {
                m_dWhiskerMeanStdDev = value;
                OnPropertyChanged("WhiskerMeanStdDev");
            }
        }

        /// <summary>
        /// Standard-error coefficient, default 1, which leaves the multiplier out of the labels.
        /// </summary>
        double m_dWhiskerMeanStdErr = 1.0;

        public double WhiskerMeanStdErr
        {
            get
            {
                return m_dWhiskerMeanStdErr;
            }
            set
            {
                m_dWhiskerMeanStdErr = value;
                OnPropertyChanged("WhiskerMeanStdErr");
            }
        }

        double m_dWhiskerMeanConfInterval = 0.95;

        /// <summary>
        /// Read and written through WhiskerCoefficientNumUpDown when the mean confidence-interval
        /// type is active. Setting it directly raises only this name, so the labels do not refresh.
        /// </summary>
        public double WhiskerMeanConfInterval
        {
            get
            {
                return m_dWhiskerMeanConfInterval;
            }
            set
            {
                m_dWhiskerMeanConfInterval = value;
                OnPropertyChanged("WhiskerMeanConfInterval");
            }
        }

        /// <summary>
        /// Non-outlier coefficient for the mean list; the default of 1 shows the bare non-outlier
        /// texts.
        /// </summary>
        double m_dWhiskerMeanNonOutlierRange = 1.0;

        public double WhiskerMeanNonOutlierRange
        {
            get
            {
                return m_dWhiskerMeanNonOutlierRange;
            }
            set
            {
                m_dWhiskerMeanNonOutlierRange = value;
                OnPropertyChanged("WhiskerMeanNonOutlierRange");
            }
        }

        /// <summary>
        /// Min/max coefficient for the mean list, default 1.
        /// </summary>
        double m_dWhiskerMeanMinMax = 1.0;

        public double WhiskerMeanMinMax
        {
            get
            {
                return m_dWhiskerMeanMinMax;
            }
            set
            {
                m_dWhiskerMeanMinMax = value;
                OnPropertyChanged("WhiskerMeanMinMax");
            }
        }

        /// <summary>
        /// Constant coefficient for the mean list; its default of 1 gives the labels "Mean+1" and
        /// "Mean-1".
        /// </summary>
        double m_dWhiskerMeanConstant = 1.0;

        public double WhiskerMeanConstant
        {
            get
            {
                return m_dWhiskerMeanConstant;
            }
            set
            {
                m_dWhiskerMeanConstant = value;
                OnPropertyChanged("WhiskerMeanConstant");
            }
        }

        /// <summary>
        /// The percentile coefficient starts at 1, which is the lower percentile. The mirrored
        /// upper percentile is then 99.
        /// </summary>
        double m_dWhiskerMedianPercentiles = 1.0;

        /// <summary>
        /// Read and written through WhiskerCoefficientNumUpDown in median percentile mode, where
        /// the spin box limits it to 0.01 to 50.
        /// </summary>
        public double WhiskerMedianPercentiles
        {
            get
            {
                return m_dWhiskerMedianPercentiles;
            }
            set
            {
                m_dWhiskerMedianPercentiles = value;
                OnPropertyChanged("WhiskerMedianPercentiles");
            }
        }

        /// <summary>
        /// Non-outlier coefficient for the median list, default 1.
        /// </summary>
        double m_dWhiskerMedianNonOutlierRange = 1.0;

        public double WhiskerMedianNonOutlierRange
        {
            get
            {
                return m_dWhiskerMedianNonOutlierRange;
            }
            set
            {
                m_dWhiskerMedianNonOutlierRange = value;
                OnPropertyChanged("WhiskerMedianNonOutlierRange");
            }
        }

        /// <summary>
        /// Min/max coefficient for the median list, default 1.
        /// </summary>
        double m_dWhiskerMedianMinMax = 1.0;

        public double WhiskerMedianMinMax
        {
            get
            {
                return m_dWhiskerMedianMinMax;
            }
            set
            {
                m_dWhiskerMedianMinMax = value;
                OnPropertyChanged("WhiskerMedianMinMax");
            }
        }

        /// <summary>
        /// Constant coefficient for the median list; its default of 1 gives "Median+1" and
        /// "Median-1".
        /// </summary>
        double m_dWhiskerMedianConstant = 1.0;

        public double WhiskerMedianConstant
        {
            get
            {
                return m_dWhiskerMedianConstant;
            }
            set
            {
                m_dWhiskerMedianConstant = value;
                OnPropertyChanged("WhiskerMedianConstant");
            }
        }

        private TextDisplay m_XAdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay XAdvBoundaryDisplay
        {
            // This always reflects the current summary, and the stored field is never returned.
            get
            {
                return XAdvPreviousBoundaryDisplay;
            }
            // The setter stores its value and raises only its own name. The
            // XAdvPreviousBoundaryDisplay setter raises this name as well.
            set
            {
                m_XAdvBoundaryDisplay = value;
                OnPropertyChanged("XAdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Replaced with a new TextDisplay on every read, so a value given to the setter lasts only
        /// until the next read.
        /// </summary>
        private TextDisplay m_XAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay XAdvPreviousBoundaryDisplay
        {
            get
            {
                // In range mode the summary is shown as min / interval / max. For example, 0, 5
                // and 100 give "0 / 5 / 100". Otherwise the cut-point text is shown, which is
                // already quoted while a macro is being recorded.
                if (XSpecifyBoundaryRange)
                {
                    string tempVar = string.Format("{0} / {1} / {2}", XBoundaryMin, XBoundaryInterval, XBoundaryMax);
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(tempVar, tempVar, tempVar);
                }
                else
                {
                    string tempVar2 = XBoundaryText;
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(tempVar2, tempVar2, tempVar2);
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

        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // Uses the same format as the X summary, built from the Y range or YBoundaryText.
                // YHistogramBoundaryOK raises this name.
                if (YSpecifyBoundaryRange)
                {
                    string tempVar = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(tempVar, tempVar, tempVar);
                }
                else
                {
                    string tempVar2 = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(tempVar2, tempVar2, tempVar2);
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

        private TextDisplay m_VAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore()]
        public TextDisplay VAdvPreviousBoundaryDisplay
        {
            get
            {
                // The continuous-predictor summary uses the unprefixed boundary properties.
                if (SpecifyBoundaryRange)
                {
                    string tempVar = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(tempVar, tempVar, tempVar);
                }
                else
                {
                    string tempVar2 = BoundaryText;
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(tempVar2, tempVar2, tempVar2);
                }
                return m_VAdvPreviousBoundaryDisplay;
            }
            // HistogramBoundaryOK raises this name after the continuous-predictor dialog is
            // confirmed.
            set
            {
                m_VAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("VAdvPreviousBoundaryDisplay");
                OnPropertyChanged("VAdvBoundaryDisplay");
            }
        }


        /// <summary>
        /// Visible only for graph type 1; GraphTypesIndex raises this name on every change.
        /// </summary>
        [XmlIgnore()]
        public Visibility HiLowCloseVisibleVisible
        {
            get
            {
                if (GraphTypesIndex == 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HiLowCloseVisibleVisible");
            }
        }

        /// <summary>
        /// Visible only for graph type 2, the same item for which MidPointColumnHeader switches to
        /// the column text.
        /// </summary>
        [XmlIgnore()]
        public Visibility ColumnsVisible
        {
            get
            {
                if (GraphTypesIndex == 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("ColumnsVisible");
            }
        }

        [XmlIgnore()]
        public Visibility WhiskersLineVisible
        {
            get
            {

                // Graph type 0 shows one of two style panels, chosen by ColumnStyleIndex: index 1
                // shows the line panel and index 0 shows the point panel. ColumnStyleIndex raises
                // both names when it changes.
                if ((GraphTypesIndex == 0) && (ColumnStyleIndex == 1))
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskersLineVisible");
            }
        }

        /// <summary>
        /// The point panel shows for graph type 0 with style 0. Because ColumnStyleIndex can only
        /// be 0 or 1, exactly one of the point and line panels is Visible for graph type 0, and
        /// both are Hidden for other graph types.
        /// </summary>
        [XmlIgnore()]
        public Visibility WhiskersPointVisible
        {
            get
            {
                if ((GraphTypesIndex == 0) && (ColumnStyleIndex == 0))
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskersPointVisible");
            }
        }

        #region ~ Categoried by : Vertical
        /// <summary>
        /// A new node's X grouping starts in integer mode and unsorted, with the other four modes
        /// off.
        /// </summary>
        bool m_bXUnsorted = true;
        bool m_bXIntervalsIntegerMode = true;
        bool m_bXIntervalsUniqueValues;
        bool m_bXIntervalsCategories;
        bool m_bXIntervalsCodes;
        #endregion ~ Categoried by : Vertical

        #region ~ Categorized By: Horizontal ~
        /// <summary>
        /// The Y grouping starts the same way as X. m_bYCategoriesOn starts false, so the Y
        /// categorization is off until a fourth variable is chosen or YCategoriesOn is set.
        /// </summary>
        bool m_bYUnsorted = true;
        bool m_bYIntervalsIntegerMode = true;
        bool m_bYIntervalsUniqueValues;
        bool m_bYIntervalsCategories;
        bool m_bYIntervalsCodes;
        bool m_bYCategoriesOn;
        #endregion ~ Categorized By: Horizontal ~

        #region ~ Categorized By: Continuous Predictor ~
        /// <summary>
        /// The continuous predictor starts unsorted.
        /// </summary>
        bool m_bVUnsorted = true;
        /// <summary>
        /// These whisker limit and step fields are written only by setters whose getters compute
        /// their values. The getters never read them.
        /// </summary>
        double m_dWhisker1NumMin = 0.01;
        double m_dWhisker1NumMax = 1000.0;
        /// <summary>
        /// Starts false because the continuous predictor begins in unique-values mode.
        /// </summary>
        bool m_bVIntervalsIntegerMode;
        /// <summary>
        /// The continuous predictor starts in unique-values mode, while X and Y start in integer
        /// mode.
        /// </summary>
        bool m_bVIntervalsUniqueValues = true;
        bool m_bVIntervalsCategories;
        bool m_bVIntervalsCodes;
        double m_dWhiskerUpDownIncrement = 1.0;
        #endregion ~ Categorized By: Continuous Predictor ~
        #region ~ Histogram Data ~

        /// <summary>
        /// The six interval modes for a grouping are radio-style. Setting one to true clears the
        /// other five through their property setters, and each of those calls raises its own
        /// notifications. Setting one to false clears nothing, so all six can be false.
        /// </summary>
        public bool XIntervalsIntegerMode {
            get { return m_bXIntervalsIntegerMode; }
            set
            {
                // Each nested setter receives false and so does not recurse further. The flag is
                // written after the others are cleared, so the one just chosen is the one left
                // set.
                if (value == true)
                {
                    // Example: with unique values on, setting integer mode to true runs
                    // XIntervalsUniqueValues = false, which stores false and raises its names. The
                    // four other false setters run next, and only then is true stored here.
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsIntegerMode = value;
                // All six mode names are raised again after the write. The nested setters raised
                // them earlier while this flag still held its old value, so this second round
                // leaves bindings on the final state.
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");

                // The panel visibilities are computed from these flags, so they are raised with
                // them.
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }


        /// <summary>
        /// The same radio rule for the Y grouping. When this clears YIntervalsUniqueValues, that
        /// setter also raises EnableYQuickUniqueValues.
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
        /// The continuous predictor starts in unique-values mode, so choosing integer mode first
        /// clears m_bVIntervalsUniqueValues through its setter, which also raises
        /// EnableVQuickUniqueValues.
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
        /// Besides the six mode names and the three panel names, this setter raises
        /// EnableQuickUniqueValues, which depends on this flag alone.
        /// </summary>
        public bool XIntervalsUniqueValues {
            get { return m_bXIntervalsUniqueValues; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// The Y version also raises EnableYQuickUniqueValues.
        /// </summary>
        public bool YIntervalsUniqueValues
        {
            get { return m_bYIntervalsUniqueValues; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// The continuous-predictor version starts true and also raises EnableVQuickUniqueValues.
        /// </summary>
        public bool VIntervalsUniqueValues
        {
            get { return m_bVIntervalsUniqueValues; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// Category mode for X. The count in XCategories, default 10, is stored separately and
        /// keeps its value when the mode changes.
        /// </summary>
        public bool XIntervalsCategories {
            get { return m_bXIntervalsCategories; }
            set
            {
                if (value == true)
                {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsCategories = value;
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
        /// Category mode for Y, with its count in YCategories.
        /// </summary>
        public bool YIntervalsCategories
        {
            get { return m_bYIntervalsCategories; }
            set
            {
                if (value == true)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsCategories = value;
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
        /// Category mode for the continuous predictor, with its count in VCategories.
        /// </summary>
        public bool VIntervalsCategories
        {
            get { return m_bVIntervalsCategories; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// Codes mode for X; HistAdvIntervalsCodesVisibility shows the X codes panel while it is
        /// on.
        /// </summary>
        public bool XIntervalsCodes
        {
            get { return m_bXIntervalsCodes; }
            set
            {
                if (value == true)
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

        /// <summary>
        /// Codes mode for Y; YHistAdvIntervalsCodesVisibility follows it.
        /// </summary>
        public bool YIntervalsCodes
        {
            get { return m_bYIntervalsCodes; }
            set
            {
                if (value == true)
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
        /// Codes mode for the continuous predictor; VHistAdvIntervalsCodesVisibility and
        /// CodesButtonEnabled both follow it.
        /// </summary>
        public bool VIntervalsCodes
        {
            get { return m_bVIntervalsCodes; }
            set
            {
                if (value == true)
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

                // The codes button depends on this flag alone, so only this setter raises it.
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        /// <summary>
        /// Unsorted, ascending and descending are a radio group that works like the interval modes.
        /// Choosing one clears the other two through their setters.
        /// </summary>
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
                    // Example: with ascending on, setting unsorted to true runs XAsc = false and
                    // XDesc = false, each raising three names, and then stores true here.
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
        /// The same radio group for Y sorting.
        /// </summary>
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
        /// The same radio group for continuous-predictor sorting.
        /// </summary>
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
        /// Ascending starts off. Since m_bXUnsorted starts true, unsorted is selected on a new
        /// node.
        /// </summary>
        bool m_bXAsc = false;

        /// <summary>
        /// Choosing ascending clears unsorted and descending through their setters. Each of those
        /// receives false and so clears nothing further.
        /// </summary>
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

        /// <summary>
        /// Y ascending starts off.
        /// </summary>
        bool m_bYAsc = false;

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

        /// <summary>
        /// Continuous-predictor ascending starts off.
        /// </summary>
        bool m_bVAsc = false;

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
        /// Descending starts off.
        /// </summary>
        bool m_bXDesc = false;

        /// <summary>
        /// Works like XAsc, with the roles of ascending and descending swapped.
        /// </summary>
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
                    XUnsorted = false;
                    XAsc = false;
                }
                m_bXDesc = value;
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
            }
        }

        bool m_bYDesc = false;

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

        bool m_bVDesc = false;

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
        /// Each grouping starts with 10 categories.
        /// </summary>
        int m_iXCategories = 10;

        /// <summary>
        /// Stored without range checks; XIntervalsCategories does not change it.
        /// </summary>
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
        /// Y category count, default 10.
        /// </summary>
        int m_iYCategories = 10;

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

        /// <summary>
        /// Continuous-predictor category count, default 10.
        /// </summary>
        int m_iVCategories = 10;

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

        /// <summary>
        /// Both enable flags follow the rule for the first variable that BoundariesCodesEnabled
        /// uses.
        /// </summary>
        [XmlIgnore()]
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

        [XmlIgnore()]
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

        /// <summary>
        /// Boundaries mode for X. While it is on, the X boundary panel and its summary from
        /// XAdvPreviousBoundaryDisplay are shown.
        /// </summary>
        bool m_bXIntervalsBoundaries = false;

        public bool XIntervalsBoundaries
        {
            get
            {
                return m_bXIntervalsBoundaries;
            }
            set
            {
                if (value == true)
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
        /// Boundaries mode for Y, shown through YHistAdvIntervalsBoundariesVisibility.
        /// </summary>
        bool m_bYIntervalsBoundaries = false;
        public bool YIntervalsBoundaries
        {
            get
            {
                return m_bYIntervalsBoundaries;
            }
            set
            {
                if (value == true)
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

        /// <summary>
        /// Boundaries mode for the continuous predictor, whose summary uses the unprefixed boundary
        /// members.
        /// </summary>
        bool m_bVIntervalsBoundaries = false;
        public bool VIntervalsBoundaries
        {
            get
            {
                return m_bVIntervalsBoundaries;
            }
            set
            {
                if (value == true)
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


        /// <summary>
        /// Subset mode for X. XMultipleSubsets holds the conditions, and
        /// ShouldSerializeXMultipleSubsets reads this flag.
        /// </summary>
        bool m_bXIntervalsSubsets = false;

        public bool XIntervalsSubsets
        {
            get
            {
                return m_bXIntervalsSubsets;
            }
            set
            {
                if (value == true)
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
                // In subset mode the third variable's display becomes the multiple-subsets
                // caption, so it is raised here.
                OnPropertyChanged("ThirdVariableDisplay");

            }
        }

        /// <summary>
        /// Subset mode for Y. YMultipleSubsets holds the conditions, and FourthVariableDisplay
        /// switches to the subsets caption while it is on.
        /// </summary>
        bool m_bYIntervalsSubsets = false;

        public bool YIntervalsSubsets
        {
            get
            {
                return m_bYIntervalsSubsets;
            }
            set
            {
                if (value == true)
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
                OnPropertyChanged("FourthVariableDisplay");
            }
        }

        /// <summary>
        /// Subset mode for the continuous predictor. VMultipleSubsets holds the conditions, and
        /// SecondVariableDisplay switches to the subsets caption.
        /// </summary>
        bool m_bVIntervalsSubsets = false;

        public bool VIntervalsSubsets
        {
            get
            {
                return m_bVIntervalsSubsets;
            }
            set
            {
                if (value == true)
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
                // The continuous-predictor subsets replace the second variable's display in the
                // same way.
                OnPropertyChanged("SecondVariableDisplay");
            }
        }

        /// <summary>
        /// Starts true for each grouping; the setters store the value and raise only their own
        /// names.
        /// </summary>
        bool m_bHistIntervalAuto = true;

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

        bool m_bYHistIntervalAuto = true;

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

        bool m_bVHistIntervalAuto = true;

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
        #endregion ~ Histogram Data ~
        #region ~ VariableProperties
        /// <summary>
        /// Z and V coordinate items never appear in this dialog.
        /// </summary>
        [XmlIgnore()]
        public Visibility ZCoordinateItemVisibility
        {
            // Collapsed, unlike the Hidden used by the other panels, so these items take no layout
            // space.
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [XmlIgnore()]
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

        /// <summary>
        /// The display options and text label options are always disabled for this graph.
        /// </summary>
        [XmlIgnore()]
        public bool DisplayOptionsEnabled
        {
            get
            {
                return false;
            }
            // The value is ignored; the getter returns false regardless.
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }

        [XmlIgnore()]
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
        /// The three title fields start empty and are written only by the DialogTitle setters,
        /// while the getters build the titles afresh on each read.
        /// </summary>
        string m_sDialogTitle1 = "";

        string m_sDialogTitle2 = "";

        string m_sDialogTitle3 = "";

        [XmlIgnore()]
        public string WhiskerNumericUpDownLabel
        {
            get
            {
                // The spin-box caption reads "probability" only for a mean-based confidence
                // interval, which matches the 0.15 to 1 range in Whisker1NumMin and
                // Whisker1NumMax. Every other case is captioned as a coefficient.
                if ((ColumnValueIndex == 0) || (ColumnValueIndex == 2))
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_PROBABILITY;
                    }
                }
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_COEFFICIENT;
            }
            // Raised from the whisker-index and middle-point setters; its own setter only raises
            // the name again.
            set
            {
                OnPropertyChanged("WhiskerNumericUpDownLabel");
            }
        }

        public override string FourthVariableString
        {
            get
            {
                return base.FourthVariableString;
            }
            set
            {
                // Choosing a non-empty fourth variable switches on the horizontal categorization.
                // Clearing it leaves that setting on. The cached display, its list and the
                // selected codes are reset, so the display is rebuilt from the new name at the
                // next read.
                if (value != null && value != "")
                {
                    // Example: choosing a variable turns YCategoriesOn on. Setting null or ""
                    // skips this and leaves YCategoriesOn as it was.
                    YCategoriesOn = true;
                }
                // The base field is written directly, and the base setter is bypassed.
                m_string_FourthVariable = value;
                // Clearing the cached display makes FourthVariableDisplay look up the new name in
                // InputDescriptor at its next read.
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

        [XmlIgnore()]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // When subset mode is on and no macro is being recorded, the variable display is
                // replaced by the multiple-subsets caption. During recording the real variable is
                // kept, so that the macro names it.
                if (VIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // A new caption object is built on each read while subset mode is on. The
                    // cached variable display is left untouched for when the mode is turned off.
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                // The display is resolved from InputDescriptor and cached. It stays null until an
                // input is attached.
                if (m_CategoricalPredictor == null && InputDescriptor != null)
                {
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                }
                return m_CategoricalPredictor;
            }
        }
        /// <summary>
        /// The same pattern as SecondVariableDisplay, driven by XIntervalsSubsets and the third
        /// variable.
        /// </summary>
        [XmlIgnore()]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                if (m_ContinuousPredictor == null && InputDescriptor != null)
                {
                    m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                }
                return m_ContinuousPredictor;
            }
        }
        /// <summary>
        /// The same pattern, driven by YIntervalsSubsets and the fourth variable; its cache is the
        /// one that the FourthVariableString setter clears.
        /// </summary>
        [XmlIgnore()]
        public override TextDisplay FourthVariableDisplay
        {
            get
            {
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_FourthVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                if (m_CountVariable == null && InputDescriptor != null)
                {
                    m_CountVariable = InputDescriptor.TextDisplayForVariables(FourthVariableString);
                }
                return m_CountVariable;
            }
        }

        /// <summary>
        /// This node writes its own X/Y grouping properties. Returning false stops XmlSerializer
        /// from also writing the Hist* and XCat/YCat members inherited from the base, so the saved
        /// file does not hold two copies of the same settings.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn()
        {
            return false;
        }
        /// <summary>
        /// XmlSerializer pairs each ShouldSerialize method with the public property of the matching
        /// name, so each override here suppresses exactly one inherited property.
        /// </summary>
        public override bool ShouldSerializeHistYCatOn()
        {
            return false;
        }
        /// <summary>
        /// Category counts are saved through this class's XCategories, YCategories and VCategories
        /// properties.
        /// </summary>
        public override bool ShouldSerializeHistNumXCatCategories()
        {
            return false;
        }
        public override bool ShouldSerializeHistNumYCatCategories()
        {
            return false;
        }

         /// <summary>
         /// The inherited X mode and sort flags are suppressed. This class saves
         /// XIntervalsIntegerMode, its five sibling flags, and XUnsorted, XAsc and XDesc instead.
         /// </summary>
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
        /// The same suppression for the inherited Y flags, which are saved here through the
        /// Y-prefixed properties.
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
        /// The inherited layout flags are suppressed. LayoutSeperate and LayoutOverlaid in this
        /// class have no ShouldSerialize method and are written as ordinary properties.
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
        /// The inherited subset conditions are suppressed. XMultipleSubsets, YMultipleSubsets and
        /// VMultipleSubsets follow their own rules above.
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
        /// The inherited category-variable members are suppressed.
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
        /// The inherited boundary settings are suppressed, and the XBoundary and YBoundary members
        /// of this class are written instead.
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
        /// The inherited boundary definitions are suppressed in favour of XBoundariesDefintion and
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
        #endregion ~ VariableProperties

        #endregion 
    }


    #endregion
}
