/*
 * Holds the option settings of a two-dimensional means-with-error plot as a bindable view model.
 * Plain properties store the persisted values and raise OnPropertyChanged. Properties marked
 * XmlIgnore derive combo-box indexes, visibility, enablement, spinner limits and caption text from
 * those values on each read. Index setters translate a list position into an enum value and then
 * notify every dependent property, so a view bound to the indexes refreshes panels that the enum
 * setters alone would not. The interval, sort and layout booleans act as radio groups by clearing
 * their partners through the partners' setters. One whisker spinner reads and writes a separate
 * stored coefficient per whisker kind, ConstructStringWhiskerDisplay turns that choice into
 * captions, and the commands forward to a graph model resolved from ParametersObject at call time.
 */
using System;
using STATISTICA;
using AlreRen.STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Properties without XmlIgnore are the stored settings that XmlSerializer writes and reads
    /// back. The XmlIgnore properties are computed from them for the view, and most of their
    /// setters only raise a notification or store into a field the getter does not read.
    /// </summary>
    public class MeansWithErrorPlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// The base wiring runs first and ParametersObject is assigned before the commands are
        /// created. The command handlers read ParametersObject through CommandsInterface when they
        /// run.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            // Each RelayCommand wraps one public handler of this class. The command properties
            // have private setters, so this method is the only place in the class that creates
            // them, and they stay null until WireCommands has run.
            SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            SelectBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Resolves the graph model only when ParametersObject is a GraphsViewModelMainBase whose
        /// ModelInterface implements IMeansWithErrorPlots2DModel. In every other case it returns
        /// null, and each command then does nothing.
        /// </summary>
        private Nodes.Graphs.IMeansWithErrorPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    // The property is evaluated afresh on every access rather than cached. A
                    // ParametersObject or ModelInterface that is replaced after wiring is
                    // therefore picked up by the next command, and a model that does not implement
                    // the graph interface yields null through the as cast instead of throwing.
                    GraphsViewModelMainBase mainplot = ParametersObject as GraphsViewModelMainBase;
                    if (mainplot.ModelInterface != null)
                        return mainplot.ModelInterface as Nodes.Graphs.IMeansWithErrorPlots2DModel;
                }
                return null;
            }
        }

        #region Commands

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the command parameter unchanged, together with a new ViewModelEventArgs
        /// wrapping the current ParametersObject, to the model's case-labels handler. When no model
        /// resolves, the click does nothing and raises no notification.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Opens the model's multiple-subset dialog in the same way. The resulting condition is
        /// exposed through MultipleSubsets, whose getter re-attaches ParametersObject on every
        /// read.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        [XmlIgnore]
        public RelayCommand SelectDocumentGetDefaultStyleCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the first-variable code selection to the model. Nothing here refreshes
        /// BoundariesCodesEnabled, which depends only on FirstVariableString.
        /// </summary>
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));

            }
        }

        /// <summary>
        /// When a macro is being recorded, both variable displays are written as one quoted "first
        /// | second" string. Otherwise the base field is used unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // SecondVariableDisplay is the override near the end of this class. Because
                    // recording is on in this branch, that override skips the multiple-subsets
                    // label and returns the cached categorical predictor display, so the macro
                    // text names the real variable.
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay),
                        MacroValue(SecondVariableDisplay));
                }
                else return m_VariablesStringForMacro;
            }

        }
        #endregion

        #region m_MultipleSubsetCondition
        /// <summary>
        /// The condition is created lazily only outside macro recording, so during recording this
        /// can return null. Each read re-attaches the current ParametersObject.
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                // Outside recording, the first read creates an empty condition, so XML loading and
                // bindings always find an object to fill.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_MultipleSubsetCondition == null)
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_MultipleSubsetCondition != null)
                {
                    // Attaching on each read keeps the condition tied to the current
                    // ParametersObject. This covers a condition assigned through the setter, for
                    // example by deserialization, which gets its ParametersObject only on the next
                    // read.
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
            set
            {
                // The value is stored as given, including null. A null stored outside recording is
                // replaced by a new condition on the next read.
                m_MultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// The subsets are written out whenever no macro is being recorded. During recording they
        /// are written only if subset intervals are active and the condition has text. The subset
        /// test comes first so that MultipleSubsets is not dereferenced while subsets are off.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            // XmlSerializer finds this method by the ShouldSerialize prefix plus the property
            // name, so the two names must change together. Outside recording the expression is
            // true whatever the subset state. During recording with IntervalsSubsets false it
            // short-circuits to false.
            return (IntervalsSubsets && MultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Stays null until the first read outside recording or until a value is assigned.
        /// </summary>
        private MultipleSubsetCondition m_MultipleSubsetCondition;
        #endregion

        #region m_sWhiskerTopString
        /// <summary>
        /// The getter rebuilds all captions before returning, so any value assigned through the
        /// setter is replaced on the next read.
        /// </summary>
        [XmlIgnore]
        public string sWhiskerTopDisplay
        {
            get
            {
                ConstructStringWhiskerDisplay();
                return m_sWhiskerTopString;
            }
            set
            {
                m_sWhiskerTopString = value;
                OnPropertyChanged("sWhiskerTopDisplay");
            }
        }

        /// <summary>
        /// Starts null and is filled by the first read of any of the three caption properties,
        /// provided the whisker index matches a case.
        /// </summary>
        private string m_sWhiskerTopString = null;
        #endregion

        #region m_sWhiskerMidString
        /// <summary>
        /// The mid caption is the mean label for ColumnValueIndex 0 or 2 and the median label for 1
        /// or 3. As with the other captions, a value assigned here is overwritten on the next read.
        /// </summary>
        [XmlIgnore]
        public string sWhiskerMidDisplay
        {
            get
            {
                ConstructStringWhiskerDisplay();
                return m_sWhiskerMidString;
            }
            set
            {
                m_sWhiskerMidString = value;
                OnPropertyChanged("sWhiskerMidDisplay");
            }
        }

        private string m_sWhiskerMidString = null;
        #endregion

        #region m_sWhiskerBottomString
        /// <summary>
        /// Paired with sWhiskerTopDisplay. Every branch that sets the top caption also sets this
        /// one, using minus where the top caption uses plus, or the min label where it uses max.
        /// </summary>
        [XmlIgnore]
        public string sWhiskerBottomDisplay
        {
            get
            {
                ConstructStringWhiskerDisplay();
                return m_sWhiskerBottomString;
            }
            set
            {
                m_sWhiskerBottomString = value;
                OnPropertyChanged("sWhiskerBottomDisplay");
            }
        }

        private string m_sWhiskerBottomString = null;
        #endregion
        /// <summary>
        /// Rebuilds all three whisker captions from ColumnValueIndex, the active whisker index and
        /// WhiskerCoefficientNumUpDown. Index 0 or 2 selects the mean branch and 1 or 3 selects the
        /// median branch. When the whisker index matches no case, the top and bottom captions keep
        /// their previous text, though the mid caption is still set.
        /// </summary>
        public void ConstructStringWhiskerDisplay()
        {
            // The coefficient is formatted with the current culture's default double format, so
            // 1.5 becomes "1.5" and 0.95 becomes "0.95". This text is reused by most branches
            // below.
            string strNumber = string.Format("{0}", WhiskerCoefficientNumUpDown);

            // ColumnValueIndex throws for an unlisted MiddlePointValue, so this method, and every
            // caption getter that calls it, throws in that case too. The same four-way split is
            // repeated in WhiskerCoefficientNumUpDown, the spinner limits and the visibility
            // properties.
            if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
            {
                m_sWhiskerMidString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
                // The whisker indexes match the spinner routing in WhiskerCoefficientNumUpDown: 0
                // standard deviation, 1 standard error, 2 confidence interval, 3 non-outlier
                // range, 4 min-max and 5 constant.
                switch (WhiskerIndexMean)
                {
                    case 0:
                        // A coefficient of exactly 1 drops the multiplier so the caption reads
                        // "Mean+SD" instead of "Mean+1*SD". Any other value, including 2, gives
                        // "Mean+2*SD".
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    // Standard-error whiskers follow the same rule as case 0 with the SE label.
                    // With the default WhiskerMeanStdErr of 1 the captions are "Mean+SE" and
                    // "Mean-SE"; with 3 they are "Mean+3*SE" and "Mean-3*SE".
                    case 1:
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    case 2:
                        // Confidence-interval whiskers. The coefficient here is a probability such
                        // as 0.95, and the caption places it before the interval label.
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            // A coefficient of 0.95 yields a caption like "Mean+0.95 <CI label>".
                            // The space takes the place of the multiplication sign used by the
                            // other kinds.
                            m_sWhiskerTopString = string.Format("{0}+{1} {2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1} {2}"
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        break;
                    // Non-outlier range. At a coefficient of 1 the captions are the plain max and
                    // min labels; otherwise they are prefixed with the coefficient, for example
                    // "1.5*<label>".
                    case 3:
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        };
                        break;
                    // Min-max whiskers use the plain max and min labels at a coefficient of 1.
                    // With 2 they become "2*<max label>" and "2*<min label>".
                    case 4:
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        break;
                    // Constant whiskers add and subtract the coefficient itself. With 3 the
                    // captions are "Mean+3" and "Mean-3", whatever the coefficient is.
                    case 5:
                        m_sWhiskerTopString = string.Format("{0}+{1}"
                            , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                            , strNumber);
                        m_sWhiskerBottomString = string.Format("{0}-{1}"
                            , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN
                            , strNumber);
                        break;
                }
            }
            else if (ColumnValueIndex == 3 || ColumnValueIndex == 1)
            {
                m_sWhiskerMidString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;
                // The median whisker indexes are 0 percentiles, 1 non-outlier range, 2 min-max and
                // 3 constant. These match the median switch in WhiskerCoefficientNumUpDown.
                switch (WhiskerIndexMedian)
                {
                    // Percentile whiskers are symmetric around the median. A coefficient of 10
                    // gives a top caption of "90%" (100 - 10) and a bottom caption of "10%". This
                    // is why Whisker1NumMax caps this mode at 50.
                    case 0:
                        strNumber = string.Format("{0}", 100 - WhiskerCoefficientNumUpDown);
                        m_sWhiskerTopString = string.Format("{0}%", strNumber);
                        // strNumber is rewritten here, so the top caption must be built before it.
                        strNumber = string.Format("{0}", WhiskerCoefficientNumUpDown);
                        // With the default WhiskerMedianPercentiles of 1 the captions are "99%"
                        // and "1%". A fractional value such as 2.5 gives "97.5%" and "2.5%",
                        // because both numbers use the default double format.
                        m_sWhiskerBottomString = string.Format("{0}%", strNumber);
                        break;
                    // Non-outlier range around the median uses the same captions as mean case 3,
                    // for example "1.5*<non-outlier max label>" for a coefficient of 1.5.
                    case 1:
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        break;
                    // Min-max around the median matches mean case 4. A coefficient of 1 gives the
                    // plain max and min labels.
                    case 2:
                        if (WhiskerCoefficientNumUpDown == 1)
                        {
                            m_sWhiskerTopString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}"
                                , strNumber
                                , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        break;
                    // Constant whiskers around the median. With 2 the captions are "Median+2" and
                    // "Median-2".
                    case 3:
                        m_sWhiskerTopString = string.Format("{0}+{1}"
                            , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN
                            , strNumber);
                        m_sWhiskerBottomString = string.Format("{0}-{1}"
                            , AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN
                            , strNumber);
                        break;
                }
            }
        }

        #region m_iGraphType
        /// <summary>
        /// GraphType is the persisted value. Its setter notifies only GraphType itself, so panels
        /// bound to the derived visibility properties refresh only when the change comes through
        /// GraphTypesIndex.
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
        /// Combo-box position of GraphType in the order Box, HiLowClose, ColumnAndError.
        /// Out-of-range values throw.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // The index order Box, HiLowClose, ColumnAndError has to match the order of the
                // view's list. ColumnStyleEnabled, MidPointColumnHeader and the visibility
                // properties compare against these numbers directly.
                switch (GraphType)
                {
                    case TypeOfBoxPlot.Box: return 0;
                    case TypeOfBoxPlot.HiLowClose: return 1;
                    case TypeOfBoxPlot.ColumnAndError: return 2;
                    default: throw new Exception();
                };
            }
            // The graph type controls column-style availability, the header text and which whisker
            // and column panels are shown, so each of these is notified.
            set
            {
                // An invalid index throws before GraphType changes and before any notification is
                // raised. For example, 2 selects ColumnAndError, which makes ColumnsVisible
                // visible, switches MidPointColumnHeader to the column label and hides both
                // whisker panels.
                switch (value)
                {
                    case 0: GraphType = TypeOfBoxPlot.Box; break;
                    case 1: GraphType = TypeOfBoxPlot.HiLowClose; break;
                    case 2: GraphType = TypeOfBoxPlot.ColumnAndError; break;
                    default: throw new Exception();
                };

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
        /// Box is the starting type, so by default the column style is enabled and the whisker
        /// panel matching ColumnStyleIndex is shown.
        /// </summary>
        private TypeOfBoxPlot m_iGraphType = TypeOfBoxPlot.Box;
        /// <summary>
        /// Combo-box position of the box-plot mode: 0 for Classical, 1 for TukeyHinges.
        /// Multiple-box layout is enabled only for TukeyHinges.
        /// </summary>
        [XmlIgnore]
        public int GraphTypes2Index
        {
            get
            {
                // Only Classical and TukeyHinges are mapped. Any other BoxPlotMode value makes
                // this getter throw, and so does MultipleBoxLayoutIsEnabled, which reads it.
                switch (GraphTypeBoxPlotMode)
                {
                    case BoxPlotMode.Classical: return 0;
                    case BoxPlotMode.TukeyHinges: return 1;
                    default: throw new Exception();
                };
            }
            set
            {
                switch (value)
                {
                    case 0: GraphTypeBoxPlotMode = BoxPlotMode.Classical; break;
                    case 1: GraphTypeBoxPlotMode = BoxPlotMode.TukeyHinges; break;
                    default: throw new Exception();
                };

                // MultipleBoxLayoutIsEnabled is notified because its getter reads
                // GraphTypes2Index. Setting GraphTypeBoxPlotMode directly does not raise this
                // notification.
                OnPropertyChanged("GraphTypes2Index");
                OnPropertyChanged("MultipleBoxLayoutIsEnabled");

            }
        }
        #endregion

        #region m_iGraphTypeBoxPlotMode
        /// <summary>
        /// This is the persisted box-plot mode. Its setter notifies only its own name, so the
        /// enablement of the multiple-box layout refreshes only through GraphTypes2Index.
        /// </summary>
        public BoxPlotMode GraphTypeBoxPlotMode
        {
            get
            {
                return m_iGraphTypeBoxPlotMode;
            }
            set
            {
                m_iGraphTypeBoxPlotMode = value;
                OnPropertyChanged("GraphTypeBoxPlotMode");
            }
        }

        /// <summary>
        /// Left at the enum's default value until it is set or loaded.
        /// </summary>
        private BoxPlotMode m_iGraphTypeBoxPlotMode;
        #endregion

        #region m_iFitType
        /// <summary>
        /// FitType is XmlIgnore, so it is not written to or read from the XML and falls back to its
        /// field's default on every load.
        /// </summary>
        [XmlIgnore]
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
        /// Combo-box position of FitType. The order of the ten distributions must match the view's
        /// list, and unlisted values throw.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                // The returned position has to match the view's list order, and the setter below
                // must use the same ten numbers in the same order.
                switch (FitType)
                {
                    case TypeOfFit.Normal: return 0;
                    case TypeOfFit.Exponential: return 1;
                    case TypeOfFit.Gamma: return 2;
                    case TypeOfFit.Weibull: return 3;
                    case TypeOfFit.Lognormal: return 4;
                    case TypeOfFit.Gumbel: return 5;
                    case TypeOfFit.Logistic: return 6;
                    case TypeOfFit.Lognormal3P: return 7;
                    case TypeOfFit.Pearson: return 8;
                    case TypeOfFit.TwoDistribution: return 9;
                    default: throw new Exception();
                };
            }
            set
            {
                switch (value)
                {
                    case 0: FitType = TypeOfFit.Normal; break;
                    case 1: FitType = TypeOfFit.Exponential; break;
                    case 2: FitType = TypeOfFit.Gamma; break;
                    case 3: FitType = TypeOfFit.Weibull; break;
                    case 4: FitType = TypeOfFit.Lognormal; break;
                    case 5: FitType = TypeOfFit.Gumbel; break;
                    case 6: FitType = TypeOfFit.Logistic; break;
                    case 7: FitType = TypeOfFit.Lognormal3P; break;
                    case 8: FitType = TypeOfFit.Pearson; break;
                    case 9: FitType = TypeOfFit.TwoDistribution; break;
                    default: throw new Exception();
                };
                // Only the index is notified here, because no other property in this class depends
                // on FitType.
                OnPropertyChanged("FitTypeIndex");
            }
        }

        private TypeOfFit m_iFitType;
        #endregion

        #region UniqueValuesEnabled
        /// <summary>
        /// Mirrors IntervalsUniqueValues. The setter ignores its value and only raises the
        /// notification.
        /// </summary>
        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            // The getter reads IntervalsUniqueValues, whose setter raises this notification. Any
            // value passed to this setter is discarded.
            get
            {
                if (IntervalsUniqueValues == true)
                { return true; }
                else return false;
            }
            set
            {
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        #endregion

        #region m_bBoundariesCodesEnabled
        /// <summary>
        /// Enabled once a first variable string exists.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                // Only null disables the control. An empty FirstVariableString still counts as
                // present and enables it.
                if (FirstVariableString != null)
                { return true; }
                else return false;
            }
            set
            { OnPropertyChanged("BoundariesCodesEnabled"); }
        }

        #endregion

        #region m_bCodesButtonEnabled
        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            get
            {
                // The enabled state is read from IntervalsCodes, and the IntervalsCodes setter
                // raises this notification. The field stored by the setter is not consulted by the
                // getter.
                if (IntervalsCodes == true)
                { return true; }
                else return false;
            }
            set
            {
                m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        private bool m_bCodesButtonEnabled = false;
        #endregion 

        #region WhiskerValueMeanVisible
        [XmlIgnore]
        public Visibility WhiskerValueMeanVisible
        {
            get
            {
                // The mean and median whisker lists use Hidden rather than Collapsed, so both keep
                // their layout space. Because 0 and 2 select one list and 1 and 3 select the
                // other, exactly one of the two is visible for any valid index.
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskerValueMeanVisible");
            }
        }
        [XmlIgnore]
        public Visibility WhiskerValueMedianVisible
        {
            get
            {
                // A median index shows the median whisker list. This uses the same index pairs as
                // the median branch of ConstructStringWhiskerDisplay.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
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
        #endregion

        #region m_bIntervalAuto
        /// <summary>
        /// IntervalAuto is independent of the interval radio group. No setter in that group reads
        /// or clears it.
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
        private bool m_bIntervalAuto = true;
        #endregion

        #region m_bIntervalsIntegerMode
        /// <summary>
        /// The interval modes form a radio group. Setting one to true clears the others through
        /// their setters, which in turn raise their own notifications. Setting false clears only
        /// this flag.
        /// </summary>
        public bool IntervalsIntegerMode
        {
            get
            {
                return m_bIntervalsIntegerMode;
            }
            set
            {
                // The partners are cleared first, and this flag is set afterwards. Each partner
                // setter receives false, so it skips its own clearing block and only updates its
                // field and raises notifications; the chain therefore stops after one level.
                if (value)
                {
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                m_bIntervalsIntegerMode = value;
                // All five flags are notified even though each partner setter already raised its
                // own notification. The duplicate events only make bound radio buttons re-read
                // their values.
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }

        private bool m_bIntervalsIntegerMode;
        #endregion

        #region m_bIntervalsUniqueValues
        public bool IntervalsUniqueValues
        {
            get
            {
                return m_bIntervalsUniqueValues;
            }
            set
            {
                // Example: with IntervalsCodes true, setting this to true calls the IntervalsCodes
                // setter with false, which stores false and notifies CodesButtonEnabled and
                // IntervalsCodesVisibility. This flag is then set to true.
                if (value)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                // UniqueValuesEnabled mirrors this flag, so its binding is refreshed here. It is
                // the only place in the class that raises that notification, apart from its own
                // setter.
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }

        /// <summary>
        /// Unique values is the initial interval mode, so UniqueValuesEnabled starts true and the
        /// other interval flags start false.
        /// </summary>
        private bool m_bIntervalsUniqueValues = true;
        #endregion

        #region m_bIntervalsCategories
        public bool IntervalsCategories
        {
            get
            {
                return m_bIntervalsCategories;
            }
            set
            {
                // Unlike the integer and unique-value modes, choosing categories, codes or subsets
                // also clears IntervalsBoundaries.
                if (value)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                    this.IntervalsBoundaries = false;
                }
                // When the value is false, no partner is touched, so all six interval flags can
                // end up false together.
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }
        private bool m_bIntervalsCategories;

        #endregion

        #region m_bIntervalsCodes
        public bool IntervalsCodes
        {
            get
            {
                return m_bIntervalsCodes;
            }
            set
            {
                if (value)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsSubsets = false;
                    this.IntervalsBoundaries = false;
                }
                // Clearing IntervalsSubsets through its setter also refreshes
                // SecondVariableDisplay, so the subset label disappears as soon as codes are
                // chosen.
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                // The codes panel and the codes button both derive from this flag, so both
                // bindings are refreshed here.
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        private bool m_bIntervalsCodes;
        #endregion

        #region m_bIntervalsSubsets
        public bool IntervalsSubsets
        {
            get
            {
                return m_bIntervalsSubsets;
            }
            set
            {
                // Subset mode changes what SecondVariableDisplay returns, so that display is
                // notified as well.
                if (value)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsBoundaries = false;
                }
                // With value true, SecondVariableDisplay then returns the multiple-subsets label
                // outside recording, and ShouldSerializeMultipleSubsets starts to depend on the
                // subset text during recording.
                m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        private bool m_bIntervalsSubsets;
        #endregion

        #region m_bIntervalsBoundaries
        public bool IntervalsBoundaries
        {
            get
            {
                return m_bIntervalsBoundaries;
            }
            set
            {
                // Boundary mode clears the other five flags. Each of those setters only touches
                // the others when it is given true, so passing false here cannot recurse back.
                if (value)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                // The integer-mode and unique-value setters do not clear this flag, so boundaries
                // can remain true while either of those modes is selected. Setting boundaries to
                // true does clear them.
                m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                // Only the boundaries panel visibility is notified here. IntervalsSubsetVisibility
                // is refreshed by the subsets setter, which this setter calls only when the value
                // is true.
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        private bool m_bIntervalsBoundaries;
        #endregion

        #region m_bQuickUnsorted
        /// <summary>
        /// Unsorted, ascending and descending form a three-way radio group with the same clearing
        /// pattern as the interval modes.
        /// </summary>
        public bool QuickUnsorted
        {
            get
            {
                return m_bQuickUnsorted;
            }
            set
            {
                // Clearing the partners through their setters follows the same one-level pattern
                // as the interval flags. A false value never reaches back into this setter.
                if (value)
                {
                    this.QuickAsc = false;
                    this.QuickDesc = false;
                }
                m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }

        /// <summary>
        /// Unsorted is the initial sort, and ascending and descending start false.
        /// </summary>
        private bool m_bQuickUnsorted = true;
        #endregion

        #region m_bQuickAsc
        public bool QuickAsc
        {
            get
            {
                return m_bQuickAsc;
            }
            set
            {
                if (value)
                {
                    this.QuickUnsorted = false;
                    this.QuickDesc = false;
                }
                // Example: with QuickDesc true, setting this to true calls QuickUnsorted(false)
                // and QuickDesc(false), then stores true, leaving exactly one of the three set.
                m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }

        private bool m_bQuickAsc;
        #endregion

        #region m_bQuickDesc
        public bool QuickDesc
        {
            get
            {
                return m_bQuickDesc;
            }
            set
            {
                if (value)
                {
                    this.QuickUnsorted = false;
                    this.QuickAsc = false;
                }
                m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }

        private bool m_bQuickDesc;
        #endregion

        #region m_iCategoriesNumUpDown
        /// <summary>
        /// The category count is persisted and notifies only itself. No other property in this
        /// class reads it.
        /// </summary>
        public int CategoriesNumUpDown
        {
            get
            {
                return m_iCategoriesNumUpDown;
            }
            set
            {
                m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }
        }
        /// <summary>
        /// Starts at 10.
        /// </summary>
        private int m_iCategoriesNumUpDown = 10;
        #endregion

        #region m_iWhiskerIndexMean
        public int WhiskerIndexMean
        {
            get
            {
                return m_iWhiskerIndexMean;
            }
            // Changing the whisker kind swaps which per-kind value the spinner shows. It also
            // changes the spinner range, step and label, so all of those are notified.
            set
            {
                // The new index is stored before any notification, so every listener that re-reads
                // the spinner value, limits or captions sees the kind just selected.
                m_iWhiskerIndexMean = value;
                OnPropertyChanged("WhiskerIndexMean");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("sWhiskerTopDisplay");
                OnPropertyChanged("sWhiskerBottomDisplay");
                OnPropertyChanged("sWhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerCoefficientProbabilityLabel");
            }
        }

        /// <summary>
        /// The default 2 selects confidence-interval whiskers. The spinner then shows
        /// WhiskerMeanConfInterval (0.95) with a range of 0.15 to 1, a step of 0.01 and the
        /// probability label.
        /// </summary>
        private int m_iWhiskerIndexMean = 2;
        #endregion

        #region m_iWhiskerIndexMedian
        public int WhiskerIndexMedian
        {
            get
            {
                return m_iWhiskerIndexMedian;
            }
            set
            {
                m_iWhiskerIndexMedian = value;
                OnPropertyChanged("WhiskerIndexMedian");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("sWhiskerTopDisplay");
                OnPropertyChanged("sWhiskerBottomDisplay");
                OnPropertyChanged("sWhiskerMidDisplay");
                // WhiskerCoefficientProbabilityLabel is not notified because its getter reads only
                // WhiskerIndexMean, never the median index.
                OnPropertyChanged("WhiskerUpDownIncrement");
            }
        }

        /// <summary>
        /// The default 0 selects percentiles, so with WhiskerMedianPercentiles at 1 the captions
        /// start as "99%" and "1%".
        /// </summary>
        private int m_iWhiskerIndexMedian = 0;
        #endregion

        #region m_dWhiskerCoefficientNumUpDown
        /// <summary>
        /// Routes the single numeric spinner to one stored value per whisker kind, so switching
        /// kinds restores each kind's own number. The fallback field is returned only when no case
        /// matches.
        /// </summary>
        public double WhiskerCoefficientNumUpDown
        {
            get
            {
                // Mean branch. This must stay in step with the index tests in
                // ConstructStringWhiskerDisplay, Whisker1NumMin and Whisker1NumMax.
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    // Example: with ColumnValueIndex 0 and WhiskerIndexMean 0, the spinner shows
                    // WhiskerMeanStdDev, which defaults to 2. Switching to index 1 shows
                    // WhiskerMeanStdErr's own value instead.
                    switch (WhiskerIndexMean)
                    {
                        case 0: return WhiskerMeanStdDev;
                        case 1: return WhiskerMeanStdErr;
                        case 2: return WhiskerMeanConfInterval;
                        case 3: return WhiskerMeanNonOutlierRange;
                        case 4: return WhiskerMeanMinMax;
                        case 5: return WhiskerMeanConstant;
                    }
                }
                else if (ColumnValueIndex == 3 || ColumnValueIndex == 1)
                {
                    switch (WhiskerIndexMedian)
                    {
                        case 0: return WhiskerMedianPercentiles;
                        case 1: return WhiskerMedianNonOutlierRange;
                        case 2: return WhiskerMedianMinMax;
                        case 3: return WhiskerMedianConstant;
                    }
                }
                // The fallback is reached only when the active whisker index is outside its
                // switch, for example a mean index of 6. It then shows whatever value was last
                // entered through this setter.
                return m_dWhiskerCoefficientNumUpDown;
            }
            // The value is written to the per-kind property and also to the fallback field, so the
            // fallback always holds the last value entered.
            set
            {
                // Example: with ColumnValueIndex 1 and WhiskerIndexMedian 3, entering 2 stores
                // WhiskerMedianConstant = 2, and the captions rebuild as "Median+2" and
                // "Median-2". Returning to the mean list shows that list's own stored values
                // unchanged.
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    switch (WhiskerIndexMean)
                    {
                        // Each per-kind setter notifies only its own name. The spinner and caption
                        // notifications below cover the derived properties.
                        case 0: WhiskerMeanStdDev = value; break;
                        case 1: WhiskerMeanStdErr = value; break;
                        case 2: WhiskerMeanConfInterval = value; break;
                        case 3: WhiskerMeanNonOutlierRange = value; break;
                        case 4: WhiskerMeanMinMax = value; break;
                        case 5: WhiskerMeanConstant = value; break;
                    }
                }
                else if (ColumnValueIndex == 3 || ColumnValueIndex == 1)
                {
                    switch (WhiskerIndexMedian)
                    {
                        case 0: WhiskerMedianPercentiles = value; break;
                        case 1: WhiskerMedianNonOutlierRange = value; break;
                        case 2: WhiskerMedianMinMax = value; break;
                        case 3: WhiskerMedianConstant = value; break;
                    }
                }

                // Listeners for the caption properties are notified because those getters rebuild
                // the text from this value.
                m_dWhiskerCoefficientNumUpDown = value;
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("sWhiskerTopDisplay");
                OnPropertyChanged("sWhiskerBottomDisplay");
                OnPropertyChanged("sWhiskerMidDisplay");
            }
        }

        /// <summary>
        /// This fallback starts at 0.95, which is also the default confidence-interval probability.
        /// </summary>
        private double m_dWhiskerCoefficientNumUpDown = 0.95;
        #endregion

        #region m_iOutliers
        /// <summary>
        /// Outliers is the persisted value, and its setter notifies only itself. OutliersIndex is
        /// the property that maps the combo-box position.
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
        [XmlIgnore]
        public int OutliersIndex
        {
            get
            {
                // The order None, User, Fence, DistExtreme has to match the view's list. An
                // unlisted enum value throws on read.
                switch (Outliers)
                {
                    case Outlier.None: return 0;
                    case Outlier.User: return 1;
                    case Outlier.Fence: return 2;
                    case Outlier.DistExtreme: return 3;
                    default: throw new Exception();
                };
            }
            set
            {
                // An invalid index throws before Outliers changes, so the stored value stays
                // consistent with the list.
                switch (value)
                {
                    case 0: Outliers = Outlier.None; break;
                    case 1: Outliers = Outlier.User; break;
                    case 2: Outliers = Outlier.Fence; break;
                    case 3: Outliers = Outlier.DistExtreme; break;
                    default: throw new Exception();
                };
                OnPropertyChanged("OutliersIndex");
            }
        }

        /// <summary>
        /// Left at the enum's default value until it is set or loaded.
        /// </summary>
        private Outlier m_iOutliers;
        #endregion

        #region m_dOutliersCoefficientNumUpDown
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
        /// The outlier coefficient starts at 1.5 and is not tied to the outlier type in this class.
        /// </summary>
        private double m_dOutliersCoefficientNumUpDown = 1.5;
        #endregion

        #region m_iMiddlePointValue
        /// <summary>
        /// MiddlePointValue is the persisted value. Assigning it directly notifies only itself, so
        /// the whisker lists, limits and captions refresh only through ColumnValueIndex.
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

        private MidPoint m_iMiddlePointValue;
        /// <summary>
        /// Combo-box position of MiddlePointValue. The order Mean, Median, Mean_ConfInterval,
        /// Median_ConfInterval must match the list in the view. Index 0 or 2 is a mean kind and 1
        /// or 3 is a median kind throughout this class. Unknown enum values or indexes throw.
        /// </summary>
        [XmlIgnore]
        public int ColumnValueIndex
        {
            get
            {
                // This getter is read by most of the derived properties in this class, so an
                // unlisted MidPoint value makes all of them throw.
                switch (MiddlePointValue)
                {
                    case MidPoint.Mean: return 0;
                    case MidPoint.Median: return 1;
                    case MidPoint.Mean_ConfInterval: return 2;
                    case MidPoint.Median_ConfInterval: return 3;
                    default: throw new Exception();
                };
            }
            // Moving between mean and median changes the visible whisker list, the spinner range,
            // the captions, pooled-variance availability and the coefficient label.
            set
            {
                switch (value)
                {
                    case 0: MiddlePointValue = MidPoint.Mean; break;
                    case 1: MiddlePointValue = MidPoint.Median; break;
                    case 2: MiddlePointValue = MidPoint.Mean_ConfInterval; break;
                    case 3: MiddlePointValue = MidPoint.Median_ConfInterval; break;
                    default: throw new Exception();
                };
                // The new MiddlePointValue is already stored when these fire. For example, moving
                // from index 0 to 1 makes the spinner show the median value for
                // WhiskerIndexMedian, and the captions switch to the median label.
                OnPropertyChanged("ColumnValueIndex");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerValueMeanVisible");
                OnPropertyChanged("WhiskerValueMedianVisible");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("sWhiskerTopDisplay");
                OnPropertyChanged("sWhiskerMidDisplay");
                OnPropertyChanged("sWhiskerBottomDisplay");
                OnPropertyChanged("PooledVarianceEnabled");
                OnPropertyChanged("WhiskerCoefficientProbabilityLabel");
            }
        }
        #endregion

        #region m_bColumnStyleEnabled
        /// <summary>
        /// The column style can be chosen only for the box graph type (index 0). The setter stores
        /// a field that the getter does not read.
        /// </summary>
        [XmlIgnore]
        public bool ColumnStyleEnabled
        {
            get
            {
                // GraphTypesIndex throws for an unlisted GraphType, so this getter throws in that
                // case as well.
                if (GraphTypesIndex == 0)
                { return true; }
                else return false;
            }
            set
            { m_bColumnStyleEnabled = value; OnPropertyChanged("ColumnStyleEnabled"); }
        }

        private bool m_bColumnStyleEnabled = true;
        #endregion

        #region m_iMiddlePointStyle
        /// <summary>
        /// MiddlePointStyle is the persisted value. The whisker panels refresh only when it is
        /// changed through ColumnStyleIndex.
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

        private MidPointStyle m_iMiddlePointStyle;
        [XmlIgnore]
        public int ColumnStyleIndex
        {
            get
            {
                // Dot is 0 and Line is 1. WhiskersPointVisible and WhiskersLineVisible test these
                // exact numbers.
                switch (MiddlePointStyle)
                {
                    case MidPointStyle.Dot: return 0;
                    case MidPointStyle.Line: return 1;
                    default: throw new Exception();
                };
            }
            set
            {
                switch (value)
                {
                    case 0: MiddlePointStyle = MidPointStyle.Dot; break;
                    case 1: MiddlePointStyle = MidPointStyle.Line; break;
                    default: throw new Exception();
                };
                OnPropertyChanged("ColumnStyleIndex");
                // Both whisker panels depend on this style, so both are notified. Only one of them
                // is visible, and only when the graph type is Box.
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("WhiskersPointVisible");
            }
        }
        #endregion

        #region m_sMidPointColumnHeader
        /// <summary>
        /// The header reads "column" for the ColumnAndError type and "middle point" for every other
        /// type.
        /// </summary>
        [XmlIgnore]
        public string MidPointColumnHeader
        {
            get
            {
                // The header strings come from the resource class, so the text follows the
                // resource's culture.
                if (GraphTypesIndex == 2)
                {
                    return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                }

                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
            }
            set
            {
                m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }

        /// <summary>
        /// The getter never reads this field, so its initial text has no effect on what the view
        /// shows.
        /// </summary>
        private string m_sMidPointColumnHeader = "MiddlePoint";
        #endregion

        #region m_bPooledVarianceEnabled
        /// <summary>
        /// Pooled variance applies only to mean kinds; it is disabled for index 1 or 3.
        /// </summary>
        [XmlIgnore]
        public bool PooledVarianceEnabled
        {
            get
            {
                // The mean kinds (0 and 2) enable pooled variance, and the median kinds (1 and 3)
                // disable it. ColumnValueIndex notifies this property whenever it changes.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return false;
                }
                else
                    return true;
            }
            set
            { m_bColumnStyleEnabled = value; OnPropertyChanged("PooledVarianceEnabled"); }
        }
        #endregion

        #region m_bPooledVariance
        /// <summary>
        /// The stored flag is kept as it is when pooled variance becomes disabled. The setting of
        /// PooledVarianceEnabled does not clear it.
        /// </summary>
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
        private bool m_bPooledVariance;
        #endregion

        #region    m_bLayoutShifted
        /// <summary>
        /// Shifted and overlaid layouts exclude each other; setting one to true clears the other.
        /// </summary>
        public bool LayoutShifted
        {
            get
            {
                return m_bLayoutShifted;
            }
            set
            {
                // Only true clears the partner. Setting either layout to false leaves both false.
                if (value)
                {
                    this.LayoutOverlaid = false;
                }

                m_bLayoutShifted = value;
                OnPropertyChanged("LayoutShifted");
                OnPropertyChanged("LayoutOverlaid");
            }
        }
        /// <summary>
        /// Shifted is the initial layout, and overlaid starts false.
        /// </summary>
        private bool m_bLayoutShifted = true;
        #endregion

        #region m_bLayoutOverlaid
        public bool LayoutOverlaid
        {
            get
            {
                return m_bLayoutOverlaid;
            }
            set
            {
                if (value)
                {
                    this.LayoutShifted = false;
                }

                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutShifted");
            }
        }

        private bool m_bLayoutOverlaid;
        #endregion

        #region m_bMultipleBoxLayoutIsEnabled
        [XmlIgnore]
        public bool MultipleBoxLayoutIsEnabled
        {
            get
            {
                // Classical (index 0) disables the multiple-box layout, and TukeyHinges (index 1)
                // enables it.
                if (GraphTypes2Index == 0)
                { return false; }
                else return true;
            }
            set
            { OnPropertyChanged("MultipleBoxLayoutIsEnabled"); }
        }

        #endregion

        #region m_bFrequencySeverityPlot
        /// <summary>
        /// FrequencySeverityPlot, KruskalWallis and FTestp are independent persisted flags. Each
        /// setter notifies only its own name, and no other property in this class reads them.
        /// </summary>
        public bool FrequencySeverityPlot
        {
            get
            {
                return m_bFrequencySeverityPlot;
            }
            set
            {
                m_bFrequencySeverityPlot = value;
                OnPropertyChanged("FrequencySeverityPlot");
            }
        }
        private bool m_bFrequencySeverityPlot;
        #endregion

        #region m_bKruskalWallis
        public bool KruskalWallis
        {
            get
            {
                return m_bKruskalWallis;
            }
            set
            {
                m_bKruskalWallis = value;
                OnPropertyChanged("KruskalWallis");
            }
        }
        private bool m_bKruskalWallis;
        #endregion

        #region m_bFTestp
        public bool FTestp
        {
            get
            {
                return m_bFTestp;
            }
            set
            {
                m_bFTestp = value;
                OnPropertyChanged("FTestp");
            }
        }
        private bool m_bFTestp;
        #endregion

        #region m_bConnectMiddlePoints
        /// <summary>
        /// Defaults to true, so the middle points start connected.
        /// </summary>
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

        private bool m_bConnectMiddlePoints = true;
        #endregion

        #region m_bDisplayRawData
        /// <summary>
        /// Raw-data display is independent of Jitter and JitterWidthNumUpDown in this class. None
        /// of these setters enables or notifies the others.
        /// </summary>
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

        private bool m_bDisplayRawData;
        #endregion

        #region m_iJitter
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

        private BoxJitterOption m_iJitter;
        [XmlIgnore]
        public int JitterIndex
        {
            get
            {
                // The order None, Dither, Proportional has to match the view's list. An unlisted
                // Jitter value throws on read.
                switch (Jitter)
                {
                    case BoxJitterOption.None: return 0;
                    case BoxJitterOption.Dither: return 1;
                    case BoxJitterOption.Proportional: return 2;
                    default: throw new Exception();
                };
            }
            // Indexes outside 0 to 2 leave Jitter unchanged rather than throwing.
            set
            {
                switch (value)
                {
                    case 0: Jitter = BoxJitterOption.None; break;
                    case 1: Jitter = BoxJitterOption.Dither; break;
                    case 2: Jitter = BoxJitterOption.Proportional; break;
                };
                // The index notification is raised even for an ignored index, so the view re-reads
                // the current, unchanged position.
                OnPropertyChanged("JitterIndex");
            }
        }
        #endregion

        #region m_iJitterWidthNumUpDown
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
        /// Jitter width starts at 50, and TrimDistExtrNumUpDown below starts at 0 because it has no
        /// initializer.
        /// </summary>
        private int m_iJitterWidthNumUpDown = 50;
        #endregion

        #region m_iTrimDistExtrNumUpDown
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

        private int m_iTrimDistExtrNumUpDown;
        #endregion

        #region m_AdvBoundaryDisplay
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                // The getter returns the rebuilt summary from AdvPreviousBoundaryDisplay. The
                // field stored by the setter is not read here.
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// Rebuilt on every read from the current boundary settings. With a range specified it
        /// shows "min interval max", for example "0 1 10"; otherwise it shows BoundaryText. This
        /// means it picks up the quotes that BoundaryText adds during macro recording.
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                if (SpecifyBoundaryRange)
                {
                    // The doubles use the current culture's default format. With the defaults
                    // BoundaryMin 0, BoundaryInterval 1 and BoundaryMax 0, the text is "0 1 0";
                    // with 0.5, 2 and 10 it is "0.5 2 10".
                    string declaration = string.Format("{0} {1} {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    // A new TextDisplay is built on each read, and all three constructor arguments
                    // receive the same string.
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(declaration, declaration, declaration);
                }
                else
                {
                    string declaration = BoundaryText;
                    // When BoundaryText is null outside recording, the display is built from a
                    // null declaration.
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(declaration, declaration, declaration);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                // An assigned display is replaced on the next read. Both summary names are
                // notified because AdvBoundaryDisplay returns this property.
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        #endregion

        #region m_sWhiskerCoefficientProbabilityLabel
        /// <summary>
        /// The label reads "probability" only for a mean confidence interval and "coefficient" in
        /// every other case, matching the Whisker1NumMin/Max special case.
        /// </summary>
        [XmlIgnore]
        public string WhiskerCoefficientProbabilityLabel
        {
            get
            {
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    // Only mean confidence-interval whiskers take the probability label. This is
                    // the same condition that gives the 0.15 to 1 range and the 0.01 step.
                    if (WhiskerIndexMean == 2)
                    {
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_PROBABILITY;
                    }
                }
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_COEFFICIENT;
            }
            set
            {
                m_sWhiskerCoefficientProbabilityLabel = value;
                OnPropertyChanged("WhiskerCoefficientProbabilityLabel");
            }
        }

        /// <summary>
        /// The getter does not read this field, so it only holds the last value assigned through
        /// the setter.
        /// </summary>
        private string m_sWhiskerCoefficientProbabilityLabel = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_MEANSWITHERRORPLOTS_COEFFICIENT;
        #endregion

        #region HiLowCloseVisibleVisible
        [XmlIgnore]
        public Visibility HiLowCloseVisibleVisible
        {
            get
            {
                // The high-low-close panel shows only for graph type 1. The GraphTypesIndex setter
                // notifies this property under the same name.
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
        #endregion

        #region ColumnsVisible
        [XmlIgnore]
        public Visibility ColumnsVisible
        {
            get
            {
                // The columns panel shows only for ColumnAndError (index 2). For that type
                // MidPointColumnHeader also switches to the column label.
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
        #endregion

        #region WhiskersLineVisible
        /// <summary>
        /// The whisker-line panel is visible only for a box graph drawn with the line style. The
        /// point panel below covers the dot style.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskersLineVisible
        {
            get
            {
                // Both conditions must hold. For example, a Box graph with the Dot style shows the
                // point panel instead, and a HiLowClose graph shows neither whisker panel.
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 1)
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
        #endregion

        #region WhiskersPointVisible
        [XmlIgnore]
        public Visibility WhiskersPointVisible
        {
            get
            {
                // The Dot style (index 0) on a Box graph is the default pair, so this panel is the
                // one visible at start-up.
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 0)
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
        #endregion

        #region m_CommandBoundaryOK
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// The summary is notified after the model handles OK so that the view reads the boundary
        /// values the model may have just changed.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            // The model call runs first, and the summary notification follows. If no model
            // resolves, the notification is still raised, and the view re-reads a summary built
            // from the current values.
            if (CommandsInterface != null)
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));

            OnPropertyChanged("AdvPreviousBoundaryDisplay");
        }
        #endregion

        #region m_CommandSelectBoundary
        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        public void HistogramBoundarySelection(object val)
        {
            // Unlike the OK handler, opening the dialog raises no notification, because the values
            // are not expected to change until OK.
            if (CommandsInterface != null)
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));

        }
        #endregion

        #region m_bSpecifyBoundaryRange
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            // The range and upper-boundary choices exclude each other. The backing field of the
            // other choice is cleared directly, not through its setter, so no recursion occurs,
            // and its notification is raised here instead.
            set
            {
                // Clearing the partner's field directly skips the partner's setter, so the
                // partner's own notifications are raised explicitly below.
                if (value)
                { m_bEnterUpperBoundary = false; }
                // Setting false clears only this flag, so both boundary choices can end up false.
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        private bool m_bSpecifyBoundaryRange;
        #endregion

        #region m_bEnterUpperBoundary
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                // This mirrors SpecifyBoundaryRange: the partner's field is cleared directly, and
                // the partner's two notifications are raised here.
                if (value)
                { m_bSpecifyBoundaryRange = false; }
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        /// <summary>
        /// Entering an upper boundary is the initial choice. AdvPreviousBoundaryDisplay therefore
        /// starts from BoundaryText rather than the min-interval-max range.
        /// </summary>
        private bool m_bEnterUpperBoundary = true;
        #endregion

        #region m_dBoundaryMin
        /// <summary>
        /// The boundary values notify only their own names. AdvPreviousBoundaryDisplay is refreshed
        /// by HistogramBoundaryOK or by the setter of AdvPreviousBoundaryDisplay itself, not by
        /// these setters.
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
        private double m_dBoundaryMin;
        #endregion

        #region m_dBoundaryInterval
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
        /// The interval starts at 1.0, while the minimum and maximum start at 0.
        /// </summary>
        private double m_dBoundaryInterval = 1.0;
        #endregion

        #region m_dBoundaryMax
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
        private double m_dBoundaryMax;
        #endregion

        #region m_sBoundaryText
        /// <summary>
        /// During macro recording the text is returned wrapped in double quotes. A null value then
        /// becomes an empty quoted string.
        /// </summary>
        public string BoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sBoundaryText);
                }
                else
                    return m_sBoundaryText;
            }
            set
            {
                // The raw text is stored, and quotes are added only on read during recording. A
                // recorded value is therefore not quoted twice in the stored field.
                m_sBoundaryText = value;
                OnPropertyChanged("BoundaryText");
            }
        }

        private string m_sBoundaryText;
        #endregion

        #region EnableSpecifyBoundaryRange
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // This mirrors SpecifyBoundaryRange for enablement. The SpecifyBoundaryRange and
                // EnterUpperBoundary setters both notify it.
                if (SpecifyBoundaryRange == true)
                { return true; }
                else return false;
            }
            set
            { OnPropertyChanged("EnableSpecifyBoundaryRange"); }
        }

        #endregion

        #region EnableEnterUpperBoundary
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                // This mirrors EnterUpperBoundary in the same way and is true at start-up.
                if (EnterUpperBoundary == true)
                { return true; }
                else return false;
            }
            set
            { OnPropertyChanged("EnableEnterUpperBoundary"); }
        }
        #endregion

        #region m_BoundariesDefintion
        /// <summary>
        /// BoundariesDefintion is the persisted value under this spelling, which is also its XML
        /// element name. Renaming it would change the stored format.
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

        private TypeBoundaryDef m_BoundariesDefintion;
        /// <summary>
        /// Combo-box position of the boundary definition: 0 for BoundaryUse, 1 for BoundaryText.
        /// </summary>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // An unlisted TypeBoundaryDef value throws here.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.BoundaryUse: return 0;
                    case TypeBoundaryDef.BoundaryText: return 1;
                    default: throw new Exception();
                };
            }
            set
            {
                switch (value)
                {
                    case 0: BoundariesDefintion = TypeBoundaryDef.BoundaryUse; break;
                    case 1: BoundariesDefintion = TypeBoundaryDef.BoundaryText; break;
                    default: throw new Exception();
                };
                // BoundariesDefintion has already notified through its own setter, so its second
                // notification here only causes a repeat read.
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        #endregion

        #region IntervalsBoundariesVisibility
        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            get
            {
                // Boundaries mode toggles this panel between Visible and Hidden, so the panel
                // keeps its layout space when hidden.
                if (IntervalsBoundaries)
                { return Visibility.Visible; }
                else return Visibility.Hidden;
            }
            set
            { OnPropertyChanged("IntervalsBoundariesVisibility"); }
        }
        #endregion

        #region IntervalsCodesVisibility
        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                // The IntervalsCodes setter notifies this property. Any value passed to its setter
                // is discarded.
                if (IntervalsCodes)
                { return Visibility.Visible; }
                else return Visibility.Hidden;
            }
            set
            { OnPropertyChanged("IntervalsCodesVisibility"); }
        }
        #endregion

        #region IntervalsSubsetVisibility
        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                if (IntervalsSubsets == true)
                { return Visibility.Visible; }
                else return Visibility.Hidden;
            }
            set
            {
                // This setter ignores the value and refreshes both the subset and the boundaries
                // panel visibility.
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }

        }
        #endregion

        #region Whisker1NumMin
        /// <summary>
        /// Lower bound for the whisker spinner. It is 0.15 for a mean confidence interval (a
        /// probability) and 0.01 for median percentiles; otherwise it is 0. The setter only stores
        /// into a field that this getter never reads.
        /// </summary>
        [XmlIgnore]
        public double Whisker1NumMin
        {
            get
            {
                // The first test block covers the mean kinds and the second covers the median
                // kinds. Because the two index sets do not overlap, at most one special case can
                // apply.
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    if (WhiskerIndexMean == 2)
                    { return 0.15; }
                }
                if (ColumnValueIndex == 3 || ColumnValueIndex == 1)
                {
                    if (WhiskerIndexMedian == 0)
                    { return 0.01; }
                }
                // Every other whisker kind starts at 0. For example, a constant or
                // standard-deviation coefficient can be lowered to 0 but not below it.
                return 0;
            }
            set
            {
                m_dWhisker1NumMin = value;
                OnPropertyChanged("Whisker1NumMin");
            }


        }
        /// <summary>
        /// This field is not read by the getter, so its 0.01 has no effect on the spinner.
        /// </summary>
        private double m_dWhisker1NumMin = 0.01;
        #endregion

        #region Whisker1NumMax
        /// <summary>
        /// Upper bound. It is 1 for a probability, and 50 for percentiles so that the mirrored top
        /// percentile (100 - value) never drops below the bottom one. Otherwise it is 32000.
        /// </summary>
        [XmlIgnore]
        public double Whisker1NumMax
        {
            get
            {
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    if (WhiskerIndexMean == 2)
                    { return 1; }
                }
                if (ColumnValueIndex == 3 || ColumnValueIndex == 1)
                {
                    if (WhiskerIndexMedian == 0)
                    { return 50; }
                }
                // 32000 is the shared upper limit for the multiplier and constant kinds.
                return 32000;
            }
            set
            {
                m_dWhisker1NumMax = value;
                OnPropertyChanged("Whisker1NumMax");
            }
        }
        /// <summary>
        /// Like the minimum field, this value is not used by the getter.
        /// </summary>
        private double m_dWhisker1NumMax = 32000.0;
        #endregion

        #region WhiskerUpDownIncrement
        /// <summary>
        /// The step is 0.01 only for the confidence-interval probability; every other kind steps by
        /// whole units.
        /// </summary>
        [XmlIgnore]
        public double WhiskerUpDownIncrement
        {
            get
            {
                if (ColumnValueIndex == 2 || ColumnValueIndex == 0)
                {
                    // A probability steps by 0.01, for example from 0.95 to 0.96. The percentile
                    // kind also steps by 1, so its 0.01 minimum can only be reached by typing.
                    if (WhiskerIndexMean == 2)
                    { return 0.01; }
                }
                return 1;
            }
            set
            {
                m_dWhiskerUpDownIncrement = value;
                OnPropertyChanged("WhiskerUpDownIncrement");
            }
        }
        private double m_dWhiskerUpDownIncrement = 1;
        #endregion 

        #region m_dWhiskerMeanStdDev
        /// <summary>
        /// Each per-kind coefficient is persisted and is normally changed through
        /// WhiskerCoefficientNumUpDown. Its own setter notifies only its name, so a direct change,
        /// such as one from deserialization, does not refresh the spinner or the captions.
        /// </summary>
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
        /// The default 2 gives the captions "Mean+2*SD" and "Mean-2*SD".
        /// </summary>
        private double m_dWhiskerMeanStdDev = 2;
        #endregion

        #region m_dWhiskerMeanStdErr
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

        /// <summary>
        /// The default 1 drops the multiplier and gives "Mean+SE" and "Mean-SE".
        /// </summary>
        private double m_dWhiskerMeanStdErr = 1;
        #endregion

        #region m_dWhiskerMeanConfInterval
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
        /// The default 0.95 lies inside the 0.15 to 1 range that the spinner applies to this kind.
        /// </summary>
        private double m_dWhiskerMeanConfInterval = 0.95;
        #endregion

        #region m_dWhiskerMeanNonOutlierRange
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
        /// At 1 the non-outlier captions are the plain max and min labels.
        /// </summary>
        private double m_dWhiskerMeanNonOutlierRange = 1;
        #endregion

        #region m_dWhiskerMeanMinMax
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
        /// At 1 the mean min-max captions are the plain max and min labels.
        /// </summary>
        private double m_dWhiskerMeanMinMax = 1;
        #endregion

        #region m_dWhiskerMeanConstant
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
        /// The constant kind has no coefficient-of-1 special case, so the default gives "Mean+1"
        /// and "Mean-1".
        /// </summary>
        private double m_dWhiskerMeanConstant = 1;
        #endregion

        #region m_dWhiskerMedianPercentiles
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
        /// The value is the lower percentile. The upper one is 100 minus it, so the default 1 pairs
        /// with 99.
        /// </summary>
        private double m_dWhiskerMedianPercentiles = 1;
        #endregion

        #region m_dWhiskerMedianNonOutlierRange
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
        /// At 1 the median non-outlier captions are the plain max and min labels.
        /// </summary>
        private double m_dWhiskerMedianNonOutlierRange = 1;
        #endregion

        #region m_dWhiskerMedianMinMax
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
        /// At 1 the median min-max captions are the plain max and min labels.
        /// </summary>
        private double m_dWhiskerMedianMinMax = 1;
        #endregion

        #region m_dWhiskerMedianConstant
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
        /// <summary>
        /// The default gives "Median+1" and "Median-1".
        /// </summary>
        private double m_dWhiskerMedianConstant = 1;
        #endregion
        
        #region ZCoordinateItemVisibility
        /// <summary>
        /// Always collapsed because this plot is two-dimensional. The setter only raises the
        /// notification.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            // Collapsed, unlike the Hidden used elsewhere in this class, removes the Z item from
            // the layout entirely.
            get {return Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }
	    #endregion
	    #region VCoordinateItemVisibility
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            // The V item is collapsed for the same two-dimensional reason as the Z item.
            get {return Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }	     
	    #endregion
        
        #region DisplayOptionsEnabled
        /// <summary>
        /// Always disabled; the setter only raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get { return false; }
            set { OnPropertyChanged("DisplayOptionsEnabled"); }
        }
        #endregion
        #region HistDisplayTextLabelsOptions1Enabled
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            // Always false, like DisplayOptionsEnabled; the setter only raises the notification.
            get { return false; }
            set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }
        #endregion
        #region SecondVariableDisplay
        /// <summary>
        /// In subset mode, outside macro recording, the fixed multiple-subsets label is shown.
        /// Otherwise the categorical predictor display is built once from InputDescriptor and
        /// cached. The cached value can stay null while InputDescriptor is null.
        /// </summary>
        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // A new multiple-subsets TextDisplay is created and stored on each read in subset
                // mode. The cached categorical predictor is left untouched, so it is still
                // available once subset mode ends.
                if (IntervalsSubsets == true && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_MULT_SUBSETS,
                        AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_MULT_SUBSETS, AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                // The cache is filled once, from SecondVariableString as it is at that moment.
                // Nothing in this class resets m_CategoricalPredictor, so a later change to
                // SecondVariableString is not reflected here.
                if (m_CategoricalPredictor == null && InputDescriptor != null)
                {
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                }
                return m_CategoricalPredictor;
            }
        }
        #endregion
    }
}
