/*
 * Holds the two-dimensional categorized box plot settings behind a WPF dialog. Each chart choice
 * is stored once as a serialized enum or number. XmlIgnore properties around it turn list
 * positions into enum values, enable and show controls, and build caption strings on every read.
 * Setters raise change notices for every property whose getter reads the changed value, so
 * bindings re-read them. For each of the X, Y and V groupings, radio groups are kept by setters
 * that clear their siblings. The commands reach the model through the main view model held in
 * ParametersObject, so WireCommands must run before any command is used. A macro-recording flag
 * changes how several strings are quoted and which subset conditions are written.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

using System.Linq;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Settings model for the two-dimensional categorized box plot. It holds chart type, middle
    /// point, box, whisker, outlier, fit, jitter and layout choices, plus the categorization
    /// options for three grouping variables: X (third variable), Y (fourth variable) and V (second
    /// variable). Members marked XmlIgnore are derived for the dialog and are rebuilt from the
    /// serialized fields, so they are never stored.
    /// </summary>
    public class CategorizedBoxPlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Creates every relay command. Call it before any command is bound, because the command
        /// properties stay null until then. The base call runs first so base-class commands exist
        /// before this class adds its own.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // The handlers below reach the model through CommandsInterface, and that reads this
            // object. Without it every command silently does nothing.
            ParametersObject = pMainParametersObject;

            SelectVCatFirstVariableCodeCommand = new STATISTICA.NET.Include.Command.RelayCommand(VCatFirstVariabletCodesSelection);
            // HistogramBoundaryCommand and BoundaryOKCommand have no axis letter, but they serve
            // the V (second) variable. The OK handler re-reads VAdvPreviousBoundaryDisplay, which
            // is built from the unprefixed boundary fields.
            HistogramBoundaryCommand = new STATISTICA.NET.Include.Command.RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new STATISTICA.NET.Include.Command.RelayCommand(HistogramBoundaryOK);
            // The V multiple-subset command carries its letter here. Its boundary partners above
            // do not, so the prefix alone does not tell a maintainer which axis a command belongs
            // to.
            VSelectMultipleSubsetCommand = new STATISTICA.NET.Include.Command.RelayCommand(VMultipleSubsetSelection);
            SelectXCategoryFirstVariableCodeCommand = new STATISTICA.NET.Include.Command.RelayCommand(XCategoryFirstVariabletCodesSelection);
            XHistogramBoundaryCommand = new STATISTICA.NET.Include.Command.RelayCommand(XHistogramBoundarySelection);
            XBoundaryOKCommand = new STATISTICA.NET.Include.Command.RelayCommand(XHistogramBoundaryOK);
            // SelectMultipleSubsetCommand has no prefix but opens the X (third variable) subset
            // dialog. The Y and V versions are the ones named with their letter.
            SelectMultipleSubsetCommand = new STATISTICA.NET.Include.Command.RelayCommand(MultipleSubsetSelection);
            SelectYCategoryFirstVariableCodeCommand = new STATISTICA.NET.Include.Command.RelayCommand(YCategoryFirstVariabletCodesSelection);
            YHistogramBoundaryCommand = new STATISTICA.NET.Include.Command.RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new STATISTICA.NET.Include.Command.RelayCommand(YHistogramBoundaryOK);
            YSelectMultipleSubsetCommand = new STATISTICA.NET.Include.Command.RelayCommand(YMultipleSubsetSelection);
            // The case-label command is created last and does not belong to any of the three
            // groupings. It forwards to the model with the same event args as the others.
            SelectCaseLabelsVariableCommand = new STATISTICA.NET.Include.Command.RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Resolves the model behind the main view model. Returns null unless ParametersObject is a
        /// GraphsViewModelMainBase whose ModelInterface implements ICategorizedBoxPlots2DModel.
        /// Every command handler tests for null and skips the call, so a command fired before
        /// wiring, or against another model type, has no effect.
        /// </summary>
        ICategorizedBoxPlots2DModel CommandsInterface
        {
            get
            {
                // The is test already fails for null, so when this branch is entered, the as-cast
                // on the next line cannot give null.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    var viewModel = ParametersObject as GraphsViewModelMainBase;
                    // A main view model whose model is not set yet falls through to the final
                    // null. A model of another type becomes null through the as-cast in the
                    // return.
                    if (viewModel.ModelInterface != null)
                        return viewModel.ModelInterface as ICategorizedBoxPlots2DModel;
                }
                // Null here makes every command handler in this class skip its model call. The Y,
                // X and V OK handlers still raise their summary notices.
                return null;
            }
        }

        #region SelectCaseLabelsVariableCommand

        /// <summary>
        /// Commands are runtime objects that WireCommands creates again each time, so they are kept
        /// out of the XML. The private setter leaves WireCommands as the only place that assigns
        /// them.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Forwards the case-label variable request to the model, passing the main parameters
        /// object in the event args so the dialog can act on the same settings.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // CommandsInterface is evaluated twice, once for the test and once for the call. Each
            // read repeats the type checks against the current ParametersObject.
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region SelectMultipleSubsetsVariableCommand

        /// <summary>
        /// Serves the X grouping. Its handler is MultipleSubsetSelection, which forwards val and
        /// the main parameters object to the model unchanged.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Opens the multiple-subset dialog for the X grouping. The Y and V versions are
        /// YMultipleSubsetSelection and VMultipleSubsetSelection.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region SelectXCategoryFirstVariableCodeCommand

        /// <summary>
        /// Command for picking codes of the third (X) variable. It stays null until WireCommands
        /// runs.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Asks the model to let the user choose codes for the third (X) variable. val is passed on
        /// untouched and its type is not checked here, so the model decides how to read it.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region SelectYCategoryFirstVariableCodeCommand

        /// <summary>
        /// Command for picking codes of the fourth (Y) variable, wired to
        /// YCategoryFirstVariabletCodesSelection.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Forwards the Y codes request to the model with the main parameters object. It has no
        /// effect while CommandsInterface cannot be resolved.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region SelectVCatFirstVariableCodeCommand

        /// <summary>
        /// Command for picking codes of the second (V) variable. It is the first command that
        /// WireCommands creates.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectVCatFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Forwards the V codes request to the model. Like the other handlers, it is a no-op until
        /// ParametersObject holds a main view model whose model fits.
        /// </summary>
        public void VCatFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__VCategorySelectFirstVariableCode(val, new ViewModelEventArgs(base.ParametersObject));

        }

        #endregion

        /// <summary>
        /// Variable list used when a macro is recorded. In macro mode the four variable displays
        /// are joined with " | " inside one pair of quotes, for example "A | B | C | D". Outside
        /// macro mode the stored string is returned as is.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // The flag comes from the shared serialization state, so the same object answers
                // differently while a macro is recorded and during an ordinary save.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Each display goes through MacroValue on its own. The surrounding double
                    // quotes are added once here, around the whole joined text, and not around
                    // each part.
                    return (String.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay)));
                }
                else
                {
                    // This class never writes m_VariablesStringForMacro, so outside recording the
                    // value is whatever the base class stored.
                    return (m_VariablesStringForMacro);
                }
            }
        }

        /// <summary>
        /// Short chart-type selector that offers only the first two box-plot types. Any other
        /// GraphType reads as -1, so a quick list shows no selection without throwing. Values other
        /// than 0 and 1 leave GraphType unchanged but still raise both change notices.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                // GraphType is read directly rather than through GraphTypesIndex. An unmapped type
                // therefore gives -1 here instead of the exception that GraphTypesIndex would
                // throw.
                if (GraphType == global::STATISTICA.TypeOfBoxPlot.VertBar)
                {
                    return 0;
                }
                if (GraphType == global::STATISTICA.TypeOfBoxPlot.VertCross)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                // Assigning through GraphTypesIndex rather than GraphType makes the full setter
                // raise every chart-type notice, including the one for this property.
                if (value == 0)
                {
                    GraphTypesIndex = 0;
                }
                else if (value == 1)
                {
                    GraphTypesIndex = 1;
                }

                OnPropertyChanged("GraphTypesQuickIndex");
                // The full selector reads the same GraphType, so it is refreshed too to keep the
                // two lists in step.
                OnPropertyChanged("GraphTypesIndex");
            }
        }


        /// <summary>
        /// The default is VertBar, which is position 0 in both the quick list and the full list.
        /// With Point style it shows the box-and-whisker point preview.
        /// </summary>
        private global::STATISTICA.TypeOfBoxPlot m_iGraphType = global::STATISTICA.TypeOfBoxPlot.VertBar;
        public global::STATISTICA.TypeOfBoxPlot GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                // There is no mapping or check here. A type outside the five mapped ones makes
                // GraphTypesIndex, and every rule built on it, throw on the next read.
                m_iGraphType = value;
                // Only GraphType is notified. The enable, caption and preview notices come from
                // the GraphTypesIndex setter, so a direct write here leaves those bindings showing
                // the earlier chart type.
                OnPropertyChanged("GraphType");
            }
        }


        /// <summary>
        /// Maps GraphType to the position in the chart-type list: 0 VertBar, 1 VertCross, 2
        /// VertRange, 3 VertPlot, 4 VertCandle. Many enable and visibility rules in this class test
        /// these numbers directly, so reordering the list means updating all of them. Any unmapped
        /// value throws in either direction.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case global::STATISTICA.TypeOfBoxPlot.VertBar: return 0;
                    case global::STATISTICA.TypeOfBoxPlot.VertCross: return 1;
                    // Example: VertRange gives 2. WhiskerEnabled then reports false, BoxEnabled
                    // reports true, and the box-only preview matching the style is shown.
                    case global::STATISTICA.TypeOfBoxPlot.VertRange: return 2;
                    case global::STATISTICA.TypeOfBoxPlot.VertPlot: return 3;
                    case global::STATISTICA.TypeOfBoxPlot.VertCandle: return 4;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    // Each position picks one enum value. The assignment goes through the
                    // GraphType setter, so the GraphType notice is raised before the longer list
                    // below.
                    case 0: GraphType = global::STATISTICA.TypeOfBoxPlot.VertBar; break;
                    case 1: GraphType = global::STATISTICA.TypeOfBoxPlot.VertCross; break;
                    case 2: GraphType = global::STATISTICA.TypeOfBoxPlot.VertRange; break;
                    case 3: GraphType = global::STATISTICA.TypeOfBoxPlot.VertPlot; break;
                    case 4: GraphType = global::STATISTICA.TypeOfBoxPlot.VertCandle; break;
                    default: throw new Exception();
                }
                // Every property whose getter tests GraphTypesIndex is refreshed here. A new
                // property that depends on the chart type must be added to this list, or the
                // dialog will keep showing its old state.
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("ColumnStyleEnabled");
                OnPropertyChanged("MidPointColumnHeader");
                OnPropertyChanged("BoxWhiskersPointVisible");
                OnPropertyChanged("BoxWhiskersLineVisible");
                OnPropertyChanged("WhiskersPointVisible");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("BoxPointVisible");
                OnPropertyChanged("ColumnsVisible");
                OnPropertyChanged("ColumnsVisible");
                OnPropertyChanged("BoxLineVisible");
                OnPropertyChanged("HiLowCloseVisible");
                OnPropertyChanged("WhiskerEnabled");
                OnPropertyChanged("BoxEnabled");
                OnPropertyChanged("WhiskerTopDisplayVisible");
                OnPropertyChanged("BoxTopDisplayVisible");
                OnPropertyChanged("GraphTypesQuickIndex");
            }
        }

        #region DialogTitle

        /// <summary>
        /// The setters of the three dialog titles store a value that the getters never read. The
        /// title is always rebuilt from the resource prefix and the current variable name.
        /// </summary>
        private string m_sDialogTitle3 = "";
        /// <summary>
        /// Title of the boundaries dialog for the fourth (Y) variable.
        /// </summary>
        [XmlIgnore]
        public override string DialogTitle3
        {

            get
            {
                // The title is built on every read from the fourth variable. Example: a variable
                // string Weight gives the resource prefix, a space, then Weight. A null string
                // leaves the prefix followed by a single space, because String.Format writes null
                // arguments as empty text.
                return string.Format("{0} {1}", Support.Resource.ID_GRAPHS_BOUNDARIESDIALOGTITLE_SPECIFY_BOUNDARIES_FOR, FourthVariableString);
            }
            set
            {
                m_sDialogTitle3 = value;
                OnPropertyChanged("DialogTitle3");
            }
        }

        private string m_sDialogTitle1 = "";
        /// <summary>
        /// Title of the boundaries dialog for the second (V) variable.
        /// </summary>
        [XmlIgnore]
        public override string DialogTitle1
        {

            get
            {
                // Built on each read from SecondVariableString, so it shows the current V variable
                // whenever a binding re-reads it.
                return string.Format("{0} {1}", Support.Resource.ID_GRAPHS_BOUNDARIESDIALOGTITLE_SPECIFY_BOUNDARIES_FOR, SecondVariableString);
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }

        private string m_sDialogTitle2 = "";
        /// <summary>
        /// Title of the boundaries dialog for the third (X) variable.
        /// </summary>
        [XmlIgnore]
        public override string DialogTitle2
        {
            get
            {
                // Same pattern with ThirdVariableString, the X variable. As with the other two
                // titles, a notice for the title is raised only from its own setter.
                return string.Format("{0} {1}", Support.Resource.ID_GRAPHS_BOUNDARIESDIALOGTITLE_SPECIFY_BOUNDARIES_FOR, ThirdVariableString);
            }
            set
            {
                m_sDialogTitle2 = value;
                OnPropertyChanged("DialogTitle2");
            }
        }


        #endregion

        #region WhiskerBoxDisplay

        /// <summary>
        /// Each whisker caption getter rebuilds all three whisker strings and then wraps its own
        /// string. This keeps the caption current after a change of middle point, whisker type or
        /// coefficient, provided the matching change notice is raised. Values assigned through the
        /// setter are overwritten on the next read.
        /// </summary>
        private TextDisplay m_WhiskerTopDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay WhiskerTopDisplay
        {
            get
            {
                // The builder writes all three whisker string fields. Reading one caption also
                // refreshes the fields behind the other two, but their bindings are not notified
                // by this read.
                ConstructStringWhiskerDisplay();
                // The same string fills all three TextDisplay constructor arguments, so each form
                // of the display shows the same text.
                m_WhiskerTopDisplay = new TextDisplay(m_sWhiskerTopString, m_sWhiskerTopString, m_sWhiskerTopString);
                return m_WhiskerTopDisplay;
            }
            set
            {
                m_WhiskerTopDisplay = value;
                OnPropertyChanged("WhiskerTopDisplay");
            }
        }

        private TextDisplay m_WhiskerMidDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay WhiskerMidDisplay
        {
            get
            {
                ConstructStringWhiskerDisplay();
                // The middle string is set at the start of each branch of the builder. It is the
                // mean text for middle points 0 and 2 and the median text for 1 and 3, whatever
                // the whisker type.
                m_WhiskerMidDisplay = new TextDisplay(m_sWhiskerMidString, m_sWhiskerMidString, m_sWhiskerMidString);
                return m_WhiskerMidDisplay;
            }
            set
            {
                m_WhiskerMidDisplay = value;
                OnPropertyChanged("WhiskerMidDisplay");
            }
        }

        private TextDisplay m_WhiskerBottomDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay WhiskerBottomDisplay
        {
            get
            {
                ConstructStringWhiskerDisplay();
                // The bottom caption uses the string written in the same builder call as the top
                // one, so top and bottom always come from the same state when read together.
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
        /// These fields start null and are written only by ConstructStringWhiskerDisplay. If the
        /// first build matches no case, TextDisplay receives null.
        /// </summary>
        private string m_sWhiskerTopString;
        private string m_sWhiskerMidString;
        private string m_sWhiskerBottomString;

        /// <summary>
        /// Builds the top, middle and bottom whisker captions from the middle point and the whisker
        /// type. Mean and geometric mean (ColumnValueIndex 0 or 2) use the mean list; median and
        /// geometric median use the median list. A coefficient of exactly 1 is left out of the
        /// formula, so a coefficient of 2 with SD gives "Mean+2*SD" and a coefficient of 1 gives
        /// "Mean+SD". An index with no matching case leaves the previous strings in place.
        /// </summary>
        public void ConstructStringWhiskerDisplay()
        {
            // The coefficient is formatted with the current culture, so the decimal separator
            // follows the user's locale, for example 0.95 may show as "0,95".
            string sCoefficient = String.Format("{0}", WhiskerCoefficientNumUpDown);

            // ColumnValueIndex throws for an unmapped middle point, so an unexpected
            // MiddlePointValue stops the build before any string field changes.
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
            {
                m_sWhiskerMidString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
                // WhiskerIndexMean throws for an unmapped mean whisker type. MedianWhiskerValue is
                // not read in this branch, so an odd median value does not affect mean captions.
                switch (WhiskerIndexMean)
                {

                    case 0: //Mean / SD
                        // The comparison is exact. A coefficient of exactly 1 leaves the factor
                        // out, while 1.0000001 is written into the caption in full.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = String.Format("{0}+{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = String.Format("{0}-{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            break;
                        }

                    case 1: //Mean / Std. Err
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Example: coefficient 3 with standard error gives the mean text,
                            // "+3*" and the SE text on top, and the same with "-3*" below.
                            m_sWhiskerTopString = String.Format("{0}+{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = String.Format("{0}-{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            break;
                        }

                    case 2: //Mean / Conf. Int
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Confidence captions use a space instead of an asterisk. Coefficient
                            // 0.95 gives the mean text, "+0.95 ", then the confidence-interval
                            // text, and the same with a minus below.
                            m_sWhiskerTopString = String.Format("{0}+{1} {2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = String.Format("{0}-{1} {2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            break;
                        }


                    // The non-outlier and min/max whisker captions show only the range end, scaled
                    // by the coefficient, for example "1.5*" followed by the non-outlier maximum
                    // text. The mean is not part of these captions.
                    case 3: //Mean / Nonoulier Range
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                            break;
                        }


                    case 4: //Mean / Min-Max
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Example: coefficient 2 gives "2*" followed by the maximum text on
                            // top and "2*" followed by the minimum text below. Coefficient 1 shows
                            // the two texts alone.
                            m_sWhiskerTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                            break;
                        }

                    // The constant whisker always shows the coefficient, including 1, because here
                    // the coefficient is the offset itself: "Mean+1".
                    case 5: //Mean / Constant
                        m_sWhiskerTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient);
                        m_sWhiskerBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient);
                        break;


                }
            }
            else
            {
                // Geometric median (middle point 3) also takes this branch, so its captions match
                // those of the plain median.
                m_sWhiskerMidString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;
                switch (WhiskerIndexMedian)
                {

                    // Percentile whiskers are symmetric around the median. With a coefficient of 5
                    // the top reads "95%" and the bottom reads "5%". The Whisker1NumMin and
                    // Whisker1NumMax limits of 0.01 to 50 keep the top value at 50 or more.
                    case 0: //Median / Percentiles

                        // The subtraction is done in double. A fractional coefficient such as 2.5
                        // gives "97.5%" on top, with the decimal separator of the current culture.
                        sCoefficient = String.Format("{0}", 100 - WhiskerCoefficientNumUpDown);
                        m_sWhiskerTopString = String.Format("{0}%", sCoefficient);
                        // sCoefficient is reset to the coefficient itself, so the bottom caption
                        // shows the percentile as entered, for example "2.5%".
                        sCoefficient = String.Format("{0}", WhiskerCoefficientNumUpDown);
                        m_sWhiskerBottomString = String.Format("{0}%", sCoefficient);
                        break;

                    case 1: //Median / Nonoulier Range
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Same non-outlier captions as in the mean branch. The factor is left
                            // out only when the coefficient is exactly 1.
                            m_sWhiskerTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                            break;
                        }


                    case 2: //Median / Min-Max
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            // Median min-max whisker captions follow the mean min-max form: the
                            // factor and an asterisk before the maximum and minimum texts, or the
                            // bare texts for 1.
                            m_sWhiskerTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                            break;
                        }
                        else
                        {
                            m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                            break;
                        }

                    case 3: //Median / Constant
                        // As in the mean constant case, the coefficient is always shown, here as
                        // an offset from the median text. Coefficient 1 gives the median text
                        // followed by "+1".
                        m_sWhiskerTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sCoefficient);
                        m_sWhiskerBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sCoefficient);
                        break;


                }

            }
        }

        /// <summary>
        /// Each box caption getter rebuilds both box strings before wrapping its own, in the same
        /// way as the whisker captions.
        /// </summary>
        private TextDisplay m_BoxTopDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay BoxTopDisplay
        {
            get
            {
                // The box build writes both box string fields. Unlike the whisker build, it has no
                // middle string to set.
                ConstructStringBoxDisplay();
                m_BoxTopDisplay = new TextDisplay(m_sBoxTopString, m_sBoxTopString, m_sBoxTopString);
                return m_BoxTopDisplay;
            }
            set
            {
                m_BoxTopDisplay = value;
                OnPropertyChanged("BoxTopDisplay");
            }
        }

        private TextDisplay m_BoxBottomDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay BoxBottomDisplay
        {
            get
            {
                ConstructStringBoxDisplay();
                // The bottom caption comes from the same build as the top one, so the pair always
                // matches the current box type and coefficient.
                m_BoxBottomDisplay = new TextDisplay(m_sBoxBottomString, m_sBoxBottomString, m_sBoxBottomString);
                return m_BoxBottomDisplay;
            }
            set
            {
                m_BoxBottomDisplay = value;
                OnPropertyChanged("BoxBottomDisplay");
            }
        }

        /// <summary>
        /// Null until the first box build. A getter whose build matches no case passes them to
        /// TextDisplay as they are.
        /// </summary>
        private string m_sBoxTopString;
        private string m_sBoxBottomString;

        /// <summary>
        /// Builds the top and bottom box captions in the same way as the whisker captions, but from
        /// the box type and BoxCoefficientNumUpDown. The box has no middle caption, because the
        /// middle point is shown by the whisker middle caption. An index with no matching case
        /// leaves the previous strings in place.
        /// </summary>
        public void ConstructStringBoxDisplay()
        {
            // Formatted with the current culture, like the whisker coefficient. 0.9 may therefore
            // show as "0,9".
            string sCoefficient = String.Format("{0}", BoxCoefficientNumUpDown);
            // This must use the same even/odd split as BoxCoefficientNumUpDown. Otherwise the
            // caption would describe a different type's coefficient from the one being edited.
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
            {
                // Box positions differ from whisker positions: here 2 is confidence and 3 is
                // min-max, and there is no non-outlier entry.
                switch (BoxIndexMean)
                {

                    case 0: //Mean / SD
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            // Example: the default box SD coefficient of 2 gives the mean text,
                            // "+2*" and the SD text on top, and the minus form below.
                            m_sBoxTopString = String.Format("{0}+{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sBoxBottomString = String.Format("{0}-{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            break;
                        }
                        else
                        {
                            m_sBoxTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sBoxBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            break;
                        }

                    case 1: //Mean / Std. Err
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = String.Format("{0}+{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = String.Format("{0}-{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            break;
                        }
                        else
                        {
                            // With the default StdErr box type and coefficient 1 for a mean middle
                            // point, this gives the mean text, "+" and the SE text.
                            m_sBoxTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            break;
                        }

                    case 2: //Mean / Conf. Int
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            // Mean confidence box captions leave out the mean text. Coefficient
                            // 0.9 gives "0.9*" followed by the confidence text, the same on top
                            // and bottom.
                            m_sBoxTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sBoxBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            break;
                        }
                        else
                        {
                            // With coefficient 1 both ends show only the confidence text, so top
                            // and bottom read the same.
                            m_sBoxTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                            m_sBoxBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                            break;
                        }

                    // For a mean box the min/max bounds are written as offsets from the mean, for
                    // example "Mean+2*Max".
                    case 3: //Mean / Min-Max
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = String.Format("{0}+{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = String.Format("{0}-{1}*{2}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                            break;
                        }
                        else
                        {
                            m_sBoxTopString = String.Format("{0}+{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = String.Format("{0}-{1}", Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                            break;
                        }

                    case 4: //Mean / Constant
                        // Mean constant box captions hold only the coefficient and an asterisk,
                        // for example "3*" on both ends. The mean text is not part of them.
                        m_sBoxTopString = String.Format("{0}*", sCoefficient);
                        m_sBoxBottomString = String.Format("{0}*", sCoefficient);
                        break;
                }
            }
            else
            {
                // Median and geometric median both land here. BoxIndexMedian throws if
                // MedianBoxValue is unmapped, so no field changes in that case.
                switch (BoxIndexMedian)
                {

                    // Box percentiles are symmetric like the whisker percentiles. The default
                    // coefficient of 25 gives "75%" over "25%", which is the interquartile box.
                    case 0: //Median / Percentiles
                        sCoefficient = String.Format("{0}", 100 - BoxCoefficientNumUpDown);
                        m_sBoxTopString = String.Format("{0}%", sCoefficient);
                        sCoefficient = String.Format("{0}", BoxCoefficientNumUpDown);
                        m_sBoxBottomString = String.Format("{0}%", sCoefficient);
                        break;

                    case 1: //Median / Min-Max

                        // Unlike the whisker min-max captions, these always include the factor.
                        // Coefficient 1 reads "1*" before the maximum text.
                        m_sBoxTopString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                        m_sBoxBottomString = String.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        break;

                    case 2: //Median / Constant
                        m_sBoxTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                        m_sBoxBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        break;
                }
            }
        }

        #endregion

     

        #region FitType

        /// <summary>
        /// The default is No, fit position 0, so a new object draws no fitted curve unless the user
        /// picks one.
        /// </summary>
        private global::STATISTICA.TypeOfFit m_iFitType = global::STATISTICA.TypeOfFit.No;
        public global::STATISTICA.TypeOfFit FitType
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
        /// Fit positions are 0 No, 1 Normal, 2 Exponential, 3 Log, 4 Logistic, 5 Gamma, 6 Weibull,
        /// 7 Chisquare, 8 Extreme and 9 Rayleigh. Any other FitType makes the getter throw.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case global::STATISTICA.TypeOfFit.No: return 0;
                    case global::STATISTICA.TypeOfFit.Normal: return 1;
                    case global::STATISTICA.TypeOfFit.Exponential: return 2;
                    case global::STATISTICA.TypeOfFit.Log: return 3;
                    case global::STATISTICA.TypeOfFit.Logistic: return 4;
                    case global::STATISTICA.TypeOfFit.Gamma: return 5;
                    case global::STATISTICA.TypeOfFit.Weibull: return 6;
                    case global::STATISTICA.TypeOfFit.Chisquare: return 7;
                    case global::STATISTICA.TypeOfFit.Extreme: return 8;
                    case global::STATISTICA.TypeOfFit.Rayleigh: return 9;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    // Each position picks one fit through the FitType setter, which raises the
                    // FitType notice before FitTypeIndex is notified below.
                    case 0: FitType = global::STATISTICA.TypeOfFit.No; break;
                    case 1: FitType = global::STATISTICA.TypeOfFit.Normal; break;
                    case 2: FitType = global::STATISTICA.TypeOfFit.Exponential; break;
                    case 3: FitType = global::STATISTICA.TypeOfFit.Log; break;
                    case 4: FitType = global::STATISTICA.TypeOfFit.Logistic; break;
                    case 5: FitType = global::STATISTICA.TypeOfFit.Gamma; break;
                    case 6: FitType = global::STATISTICA.TypeOfFit.Weibull; break;
                    case 7: FitType = global::STATISTICA.TypeOfFit.Chisquare; break;
                    case 8: FitType = global::STATISTICA.TypeOfFit.Extreme; break;
                    case 9: FitType = global::STATISTICA.TypeOfFit.Rayleigh; break;
                    default: throw new Exception();
                }
                // Only the index is notified here. The enum notice has already come from the
                // FitType setter, and no other property in this class depends on the fit.
                OnPropertyChanged("FitTypeIndex");
            }
        }
        #endregion
        
        #region BoundaryOptions

        /// <summary>
        /// Backing fields for the V-variable boundary dialog. The X and Y dialogs have their own
        /// fields, declared next to their properties.
        /// </summary>
        private bool m_bSpecifyBoundaryRange = false;
        /// <summary>
        /// Min and max both start at 0 and the interval at 1. In range mode
        /// VAdvPreviousBoundaryDisplay therefore reads "0 / 1 / 0" until the dialog sets them.
        /// </summary>
        private double m_dBoundaryMin = 0;
        private double m_dBoundaryInterval = 1;
        private double m_dBoundaryMax = 0;
        /// <summary>
        /// Null until set. BoundaryText returns it unchanged outside recording and in double quotes
        /// while a macro is recorded.
        /// </summary>
        private string m_sBoundaryText;
        /// <summary>
        /// The setters of the other five X modes clear this field directly and then raise the
        /// XIntervalsBoundaries notice themselves, so bindings still see the change.
        /// </summary>
        private bool m_bXIntervalsBoundaries = false;
        private bool m_bYIntervalsBoundaries = false;
        private bool m_bVIntervalsBoundaries = false;
        private bool m_bHistAdvIntervalsCategories = false;

        /// <summary>
        /// Boundaries and codes can only be used once a second variable is chosen. Null counts as
        /// no variable, but an empty string enables the control. The setter only raises the notice.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                // This notice is raised from the FourthVariableString and ThirdVariableString
                // setters, although the getter reads SecondVariableString.
                if (SecondVariableString != null)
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
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }

        /// <summary>
        /// Same rule as BoundariesCodesEnabled, but for the fourth (Y) variable.
        /// </summary>
        [XmlIgnore]
        public bool YBoundariesCodesEnabled
        {
            get
            {
                // Null counts as no variable, but an empty string enables Y boundaries and codes.
                // The FourthVariableString setter raises this notice on every change.
                if (FourthVariableString != null)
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
                OnPropertyChanged("YBoundariesCodesEnabled");
            }
        }
        /// <summary>
        /// The codes button follows the V codes option and is refreshed by VIntervalsCodes. The
        /// stored field is never read.
        /// </summary>
        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            get
            {
                // Mirrors VIntervalsCodes exactly. Only the V codes setter refreshes it, so X and
                // Y codes modes have no effect on this button.
                if (VIntervalsCodes == true)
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
                m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        private bool m_bCodesButtonEnabled = false;

        #endregion

        #region Output from dialog - do NOT check respect of uniqueness of variables.
        /// <summary>
        /// Category count for this dialog. This region accepts dialog output as given and does not
        /// check that variables are unique.
        /// </summary>
        public int CategoriesNumUpDown
        {
            get
            {
                return m_iCategoriesNumUpDown;
            }
            set
            {
                // Stored as given, with no range check and no caption or limit notice besides its
                // own.
                m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }
        }
        #region WhiskerValue

        /// <summary>
        /// The default of 10 categories matches XCategories, YCategories and VCategories.
        /// </summary>
        private int m_iCategoriesNumUpDown = 10;

        private bool m_bWhiskerEnabled = true;
        private bool m_bBoxEnabled = true;

        /// <summary>
        /// This fallback is returned only when the active whisker index has no matching case. The
        /// normal value comes from the per-type fields below.
        /// </summary>
        private double m_dWhiskerCoefficientNumUpDown = .95;
        /// <summary>
        /// Fallback for BoxCoefficientNumUpDown, written on every box coefficient write alongside
        /// the per-type field.
        /// </summary>
        private double m_dBoxCoefficientNumUpDown = .95;
        /// <summary>
        /// The outlier coefficient starts at 1.5. This class gives it no per-type storage and no
        /// range property.
        /// </summary>
        private double m_dOutliersCoefficientNumUpDown = 1.5;

        /// <summary>
        /// Written only by the MidPointColumnHeader setter. The getter chooses between two resource
        /// texts from the chart type instead.
        /// </summary>
        private string m_sMidPointColumnHeader = "MiddlePoint";

        private bool m_bColumnStyleEnabled = true;

        /// <summary>
        /// Separate layout starts on and overlaid starts off, so the two layout flags begin in a
        /// valid radio state.
        /// </summary>
        private bool m_bLayoutSeperate = true;

        /// <summary>
        /// The jitter width is stored as an integer and starts at 50, whatever the jitter mode.
        /// </summary>
        private int m_iJitterWidthNumUpDown = 50;


        /// <summary>
        /// Each whisker and box type keeps its own coefficient. Switching type therefore brings
        /// back that type's earlier value rather than carrying one value across types. The defaults
        /// are 2 for SD, 0.95 for confidence, 25 for box percentiles and 1 for most others.
        /// </summary>
        private double m_dWhiskerMeanStdDev = 2;
        private double m_dWhiskerMeanStdErr = 1;
        private double m_dWhiskerMeanConfInterval = 0.95;
        private double m_dWhiskerMeanNonOutlierRange = 1;
        private double m_dWhiskerMeanMinMax = 1;
        private double m_dWhiskerMeanConstant = 1;

        /// <summary>
        /// The median percentile default of 1 gives whisker captions of "99%" over "1%" until the
        /// user changes it.
        /// </summary>
        private double m_dWhiskerMedianPercentiles = 1;
        private double m_dWhiskerMedianNonOutlierRange = 1;
        private double m_dWhiskerMedianMinMax = 1;
        private double m_dWhiskerMedianConstant = 1;


        private double m_dBoxMeanStdDev = 2;
        private double m_dBoxMeanStdErr = 1;
        private double m_dBoxMeanConfInterval = 0.95;
        private double m_dBoxMeanMinMax = 1;
        private double m_dBoxMeanConstant = 1;

        /// <summary>
        /// The box percentile default of 25 is the only median box default other than 1.
        /// </summary>
        private double m_dBoxMedianPercentiles = 25;
        private double m_dBoxMedianMinMax = 1;
        private double m_dBoxMedianConstant = 1;

        /// <summary>
        /// Default StDev, position 0. When a mean middle point is chosen, the whisker starts at two
        /// SD from m_dWhiskerMeanStdDev.
        /// </summary>
        private global::STATISTICA.MeanWhiskerValueType m_iMeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.StDev;
        public global::STATISTICA.MeanWhiskerValueType MeanWhiskerValue
        {
            get
            {
                return m_iMeanWhiskerValue;
            }
            set
            {
                // A direct write here skips the coefficient, limit and caption notices that the
                // WhiskerIndexMean setter raises, so the dialog keeps showing the old type's
                // captions.
                m_iMeanWhiskerValue = value;
                OnPropertyChanged("MeanWhiskerValue");
            }
        }

        /// <summary>
        /// Position in the mean-whisker list: 0 StDev, 1 StdErr, 2 ConfInt, 3 NonOutlier, 4 MinMax,
        /// 5 Constant. ConstructStringWhiskerDisplay, WhiskerCoefficientNumUpDown and the up-down
        /// limits test these same numbers. Unmapped values throw.
        /// </summary>
        [XmlIgnore]
        public int WhiskerIndexMean
        {
            get
            {
                switch (MeanWhiskerValue)
                {

                    case global::STATISTICA.MeanWhiskerValueType.StDev: return 0;
                    case global::STATISTICA.MeanWhiskerValueType.StdErr: return 1;
                    case global::STATISTICA.MeanWhiskerValueType.ConfInt: return 2;
                    case global::STATISTICA.MeanWhiskerValueType.NonOutlier: return 3;
                    case global::STATISTICA.MeanWhiskerValueType.MinMax: return 4;
                    case global::STATISTICA.MeanWhiskerValueType.Constant: return 5;
                    default: throw new Exception();
                }
            }
            // Each list position picks one enum value through MeanWhiskerValue. Any other position
            // throws before any notice is raised, so a bad value leaves the state as it was.
            set
            {
                switch (value)
                {
                    case 0: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.StDev; break;
                    case 1: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.StdErr; break;
                    case 2: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.ConfInt; break;
                    case 3: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.NonOutlier; break;
                    case 4: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MinMax; break;
                    case 5: MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.Constant; break;
                    default: throw new Exception();
                }
                // The coefficient, its range, its step and its error text all depend on the type,
                // so every one of them is refreshed with the captions.
                OnPropertyChanged("WhiskerIndexMean");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }

        /// <summary>
        /// Default NonOutlier, position 1. With the default median middle point, the first whisker
        /// captions are the bare non-outlier maximum and minimum texts, because the coefficient is
        /// 1.
        /// </summary>
        private global::STATISTICA.MedianWhiskerValueType m_iMedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.NonOutlier;
        public global::STATISTICA.MedianWhiskerValueType MedianWhiskerValue
        {
            get
            {
                return m_iMedianWhiskerValue;
            }
            set
            {
                // Like MeanWhiskerValue, a direct write raises only this notice. The caption and
                // limit refresh lives in WhiskerIndexMedian.
                m_iMedianWhiskerValue = value;
                OnPropertyChanged("MedianWhiskerValue");
            }
        }
        /// <summary>
        /// Position in the median-whisker list: 0 Percentiles, 1 NonOutlier, 2 MinMax, 3 Constant.
        /// Unmapped values throw.
        /// </summary>
        [XmlIgnore]
        public int WhiskerIndexMedian
        {
            get
            {
                switch (MedianWhiskerValue)
                {

                    case global::STATISTICA.MedianWhiskerValueType.Percentiles: return 0;
                    case global::STATISTICA.MedianWhiskerValueType.NonOutlier: return 1;
                    case global::STATISTICA.MedianWhiskerValueType.MinMax: return 2;
                    case global::STATISTICA.MedianWhiskerValueType.Constant: return 3;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.Percentiles; break;
                    case 1: MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.NonOutlier; break;
                    case 2: MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MinMax; break;
                    case 3: MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.Constant; break;
                    default: throw new Exception();
                }
                // Raises the same set as WhiskerIndexMean, because either list can be the active
                // one depending on ColumnValueIndex.
                OnPropertyChanged("WhiskerIndexMedian");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }
        /// <summary>
        /// Whiskers are disabled only for the chart type at index 2 (VertRange). The stored field
        /// is never read.
        /// </summary>
        [XmlIgnore]
        public bool WhiskerEnabled
        {
            get
            {
                // The getter goes through GraphTypesIndex, so an unmapped chart type throws here
                // too instead of returning a default.
                if (GraphTypesIndex == 2)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                m_bWhiskerEnabled = value;
                OnPropertyChanged("WhiskerEnabled");
            }
        }
        /// <summary>
        /// Routes the whisker up-down control to the coefficient field of the active middle point
        /// and whisker type. Reading and writing go through the same routing, so a value typed
        /// while SD is active stays with SD. The ColumnValueIndex test must match the one in
        /// ConstructStringWhiskerDisplay, or the caption will describe a different coefficient than
        /// the one edited.
        /// </summary>
        public double WhiskerCoefficientNumUpDown
        {
            get
            {
                // Example: middle point Mean with whisker ConfInt (position 2) reads and writes
                // WhiskerMeanConfInterval, which starts at 0.95.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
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
                else
                {
                    // Example: the default median middle point with NonOutlier whiskers returns
                    // WhiskerMedianNonOutlierRange, which starts at 1.
                    switch (WhiskerIndexMedian)
                    {
                        case 0: return WhiskerMedianPercentiles;
                        case 1: return WhiskerMedianNonOutlierRange;
                        case 2: return WhiskerMedianMinMax;
                        case 3: return WhiskerMedianConstant;
                    }
                }
                return m_dWhiskerCoefficientNumUpDown;
            }
            set
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (WhiskerIndexMean)
                    {

                        // Each per-type property raises its own notice, for example
                        // WhiskerMeanStdDev, in addition to the notices raised at the end of this
                        // setter.
                        case 0: WhiskerMeanStdDev = value; break;
                        case 1: WhiskerMeanStdErr = value; break;
                        case 2: WhiskerMeanConfInterval = value; break;
                        case 3: WhiskerMeanNonOutlierRange = value; break;
                        case 4: WhiskerMeanMinMax = value; break;
                        case 5: WhiskerMeanConstant = value; break;
                    }   
                }
                else
                {
                    switch (WhiskerIndexMedian)
                    {
                        case 0: WhiskerMedianPercentiles = value; break;
                        case 1: WhiskerMedianNonOutlierRange = value; break;
                        case 2: WhiskerMedianMinMax = value; break;
                        case 3: WhiskerMedianConstant = value; break;
                    }
                    
                }
                // Also stored in the fallback field, which is returned only when no case matches.
                m_dWhiskerCoefficientNumUpDown = value;
                // The limits are notified together with the value, although their results depend
                // only on the middle point and the whisker type.
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                // The caption notices make the whisker displays rebuild, so a typed coefficient
                // shows at once. Typing 3 with SD active gives the mean text, "+3*" and the SD
                // text.
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }

        #endregion
        #region BoxValue

        /// <summary>
        /// Default StdErr, position 1. With a mean middle point, the box starts as the mean text,
        /// "+" and the SE text, because its coefficient is 1.
        /// </summary>
        private global::STATISTICA.MeanBoxValueType m_iMeanBoxValue = global::STATISTICA.MeanBoxValueType.StdErr;
        public global::STATISTICA.MeanBoxValueType MeanBoxValue
        {
            get
            {
                return m_iMeanBoxValue;
            }
            set
            {
                // A direct write raises only this notice. The limit, coefficient and caption
                // notices come from the BoxIndexMean setter.
                m_iMeanBoxValue = value;
                OnPropertyChanged("MeanBoxValue");
            }
        }

        /// <summary>
        /// Position in the mean-box list: 0 StDev, 1 StdErr, 2 ConfInt, 3 MinMax, 4 Constant.
        /// Unlike the whisker list there is no NonOutlier entry, so the same number can name
        /// different types in the two lists.
        /// </summary>
        [XmlIgnore]
        public int BoxIndexMean
        {
            get
            {
                switch (MeanBoxValue)
                {

                    case global::STATISTICA.MeanBoxValueType.StDev: return 0;
                    case global::STATISTICA.MeanBoxValueType.StdErr: return 1;
                    case global::STATISTICA.MeanBoxValueType.ConfInt: return 2;
                    case global::STATISTICA.MeanBoxValueType.MinMax: return 3;
                    case global::STATISTICA.MeanBoxValueType.Constant: return 4;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: MeanBoxValue = global::STATISTICA.MeanBoxValueType.StDev; break;
                    case 1: MeanBoxValue = global::STATISTICA.MeanBoxValueType.StdErr; break;
                    case 2: MeanBoxValue = global::STATISTICA.MeanBoxValueType.ConfInt; break;
                    case 3: MeanBoxValue = global::STATISTICA.MeanBoxValueType.MinMax; break;
                    case 4: MeanBoxValue = global::STATISTICA.MeanBoxValueType.Constant; break;
                    default: throw new Exception();
                }
                // Box counterpart of the whisker index notices. There is no box middle display to
                // refresh.
                OnPropertyChanged("BoxIndexMean");
                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
                OnPropertyChanged("BoxUpDownIncrement");
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        private global::STATISTICA.MedianBoxValueType m_iMedianBoxValue = global::STATISTICA.MedianBoxValueType.Percentiles;
        public global::STATISTICA.MedianBoxValueType MedianBoxValue
        {
            get
            {
                return m_iMedianBoxValue;
            }
            set
            {
                // A direct write leaves the box captions and limits stale until BoxIndexMedian or
                // ColumnValueIndex raises their notices.
                m_iMedianBoxValue = value;
                OnPropertyChanged("MedianBoxValue");
            }
        }

        /// <summary>
        /// Position in the median-box list: 0 Percentiles, 1 MinMax, 2 Constant. Unmapped values
        /// throw.
        /// </summary>
        [XmlIgnore]
        public int BoxIndexMedian
        {
            get
            {
                switch (MedianBoxValue)
                {

                    case global::STATISTICA.MedianBoxValueType.Percentiles: return 0;
                    case global::STATISTICA.MedianBoxValueType.MinMax: return 1;
                    case global::STATISTICA.MedianBoxValueType.Constant: return 2;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: MedianBoxValue = global::STATISTICA.MedianBoxValueType.Percentiles; break;
                    case 1: MedianBoxValue = global::STATISTICA.MedianBoxValueType.MinMax; break;
                    case 2: MedianBoxValue = global::STATISTICA.MedianBoxValueType.Constant; break;
                    default: throw new Exception();
                }
                // Either box list may be active depending on the middle point, so the same notices
                // are raised as for BoxIndexMean.
                OnPropertyChanged("BoxIndexMedian");
                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
                OnPropertyChanged("BoxUpDownIncrement");
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        /// <summary>
        /// A box exists only for chart types 0 (VertBar) and 2 (VertRange). The stored field is
        /// never read.
        /// </summary>
        [XmlIgnore]
        public bool BoxEnabled
        {
            get
            {
                // Chart types 1, 3 and 4 report no box. BoxTopDisplayVisible uses the same test,
                // so the box caption hides together with the box controls.
                if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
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
                m_bBoxEnabled = value;
                OnPropertyChanged("BoxEnabled");
            }
        }
        /// <summary>
        /// Routes the box up-down control to the coefficient field of the active middle point and
        /// box type, in the same way as WhiskerCoefficientNumUpDown.
        /// </summary>
        public double BoxCoefficientNumUpDown
        {
            get
            {
                // Box mean positions are 0 SD, 1 SE, 2 confidence, 3 min-max and 4 constant. The
                // confidence position selects BoxMeanConfInterval, which starts at 0.95.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (BoxIndexMean)
                    {

                        case 0: return BoxMeanStdDev;
                        case 1: return BoxMeanStdErr;
                        case 2: return BoxMeanConfInterval;
                        case 3: return BoxMeanMinMax;
                        case 4: return BoxMeanConstant;
                    }
                }
                else
                {
                    // Median box positions are 0 percentiles, 1 min-max and 2 constant. The
                    // default percentiles position returns BoxMedianPercentiles, which starts at
                    // 25.
                    switch (BoxIndexMedian)
                    {
                        case 0: return BoxMedianPercentiles;
                        case 1: return BoxMedianMinMax;
                        case 2: return BoxMedianConstant;
                    }
                }
                return m_dBoxCoefficientNumUpDown;
            }
            set
            {
                // The write uses the same routing as the read, so a value typed while SD is active
                // stays with BoxMeanStdDev.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (BoxIndexMean)
                    {

                        case 0: BoxMeanStdDev = value; break;
                        case 1: BoxMeanStdErr = value; break;
                        case 2: BoxMeanConfInterval = value; break;
                        case 3: BoxMeanMinMax = value; break;
                        case 4: BoxMeanConstant = value; break;
                    }
                }
                else
                {
                    switch (BoxIndexMedian)
                    {
                        case 0: BoxMedianPercentiles = value; break;
                        case 1: BoxMedianMinMax = value; break;
                        case 2: BoxMedianConstant = value; break;
                    }
                    
                }
                // As on the whisker side, the value is also kept in the box fallback field after
                // the per-type write.
                m_dBoxCoefficientNumUpDown = value;
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        #endregion
        #region Outlier

        /// <summary>
        /// The default is ExtremeBoxes, which is position 3 in OutliersIndex, the last entry of the
        /// dialog list.
        /// </summary>
        private global::STATISTICA.Outlier m_iOutliers = global::STATISTICA.Outlier.ExtremeBoxes;
        public global::STATISTICA.Outlier Outliers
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

        /// <summary>
        /// Position in the outlier list: 0 Extremes, 1 All, 2 Off, 3 ExtremeBoxes. This differs
        /// from the enum's own order, so map through this property rather than casting. Unmapped
        /// values throw.
        /// </summary>
        [XmlIgnore]
        public int OutliersIndex
        {
            get
            {
                switch (Outliers)
                {

                    case global::STATISTICA.Outlier.Extremes: return 0;
                    case global::STATISTICA.Outlier.All: return 1;
                    case global::STATISTICA.Outlier.Off: return 2;
                    case global::STATISTICA.Outlier.ExtremeBoxes: return 3;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    // Each position assigns through the Outliers setter. An unmapped position
                    // throws before any notice is raised.
                    case 0: Outliers = global::STATISTICA.Outlier.Extremes; break;
                    case 1: Outliers = global::STATISTICA.Outlier.All; break;
                    case 2: Outliers = global::STATISTICA.Outlier.Off; break;
                    case 3: Outliers = global::STATISTICA.Outlier.ExtremeBoxes; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("OutliersIndex");
            }
        }

        /// <summary>
        /// Unlike the whisker and box coefficients, no setter here refreshes captions or limits
        /// when this value changes.
        /// </summary>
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
        #endregion
        #region MiddlePoint

        /// <summary>
        /// The default is Median, so on a new object the median option sets are active: whisker
        /// NonOutlier and box Percentiles.
        /// </summary>
        private global::STATISTICA.MidPoint m_iMiddlePointValue = global::STATISTICA.MidPoint.Median;
        public global::STATISTICA.MidPoint MiddlePointValue
        {
            get
            {
                return m_iMiddlePointValue;
            }
            set
            {
                // A direct write raises only this notice. The visibility, limit, caption and
                // coefficient refresh lives in the ColumnValueIndex setter.
                m_iMiddlePointValue = value;
                OnPropertyChanged("MiddlePointValue");
            }
        }
        /// <summary>
        /// Position in the middle-point list: 0 Mean, 1 Median, 2 GeoMean, 3 GeoMedian. Throughout
        /// this class, the even positions (0 and 2) select the mean-based options and the odd
        /// positions (1 and 3) select the median-based ones. Unmapped values throw.
        /// </summary>
        [XmlIgnore]
        public int ColumnValueIndex
        {
            get
            {
                switch (MiddlePointValue)
                {
                    case global::STATISTICA.MidPoint.Mean: return 0;
                    case global::STATISTICA.MidPoint.Median: return 1;
                    case global::STATISTICA.MidPoint.GeoMean: return 2;
                    case global::STATISTICA.MidPoint.GeoMedian: return 3;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    // The assignment goes through MiddlePointValue, so its own notice is raised
                    // before the long list below.
                    case 0: MiddlePointValue = global::STATISTICA.MidPoint.Mean; break;
                    case 1: MiddlePointValue = global::STATISTICA.MidPoint.Median; break;
                    case 2: MiddlePointValue = global::STATISTICA.MidPoint.GeoMean; break;
                    case 3: MiddlePointValue = global::STATISTICA.MidPoint.GeoMedian; break;
                    default: throw new Exception();
                }
                // Changing the middle point swaps between the mean and median option sets, so
                // every visibility, limit, caption and coefficient property is refreshed.
                OnPropertyChanged("ColumnValueIndex");
                OnPropertyChanged("WhiskerValueMeanVisible");
                OnPropertyChanged("WhiskerValueMedianVisible");
                OnPropertyChanged("BoxValueMeanVisible");
                OnPropertyChanged("BoxValueMedianVisible");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
                OnPropertyChanged("PooledVarianceEnabled");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        /// <summary>
        /// The middle-point style is disabled for chart types 1 (VertCross) and 3 (VertPlot). The
        /// stored field is never read.
        /// </summary>
        [XmlIgnore]
        public bool ColumnStyleEnabled
        {
            get
            {
                if (GraphTypesIndex == 3 || GraphTypesIndex == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("ColumnStyleEnabled");
            }
        }
        #endregion
        #region ColumnStyle

        /// <summary>
        /// The default is Point, style position 0. Together with VertBar it shows the
        /// box-and-whisker point preview.
        /// </summary>
        private global::STATISTICA.MidPointStyle m_iMiddlePointStyle = global::STATISTICA.MidPointStyle.Point;
        public global::STATISTICA.MidPointStyle MiddlePointStyle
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
        /// <summary>
        /// Position in the style list: 0 Point, 1 Line. The preview visibilities combine this index
        /// with GraphTypesIndex, so they are refreshed here.
        /// </summary>
        [XmlIgnore]
        public int ColumnStyleIndex
        {
            get
            {
                switch (MiddlePointStyle)
                {

                    case global::STATISTICA.MidPointStyle.Point: return 0;
                    case global::STATISTICA.MidPointStyle.Line: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: MiddlePointStyle = global::STATISTICA.MidPointStyle.Point; break;
                    case 1: MiddlePointStyle = global::STATISTICA.MidPointStyle.Line; break;
                    default: throw new Exception();
                }
                // Only the preview images depend on the style. Captions, limits and enable states
                // do not, so they are not notified here.
                OnPropertyChanged("ColumnStyleIndex");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("WhiskersPointVisible");
                OnPropertyChanged("BoxWhiskersPointVisible");
                OnPropertyChanged("BoxWhiskersLineVisible");
                OnPropertyChanged("WhiskersPointVisible");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("BoxPointVisible");
                OnPropertyChanged("ColumnsVisible");
                OnPropertyChanged("ColumnsVisible");
                OnPropertyChanged("BoxLineVisible");
                OnPropertyChanged("HiLowCloseVisible");
            }
        }

        /// <summary>
        /// Chart type 3 labels this column with the column text; all other types use the
        /// middle-point text.
        /// </summary>
        [XmlIgnore]
        public string MidPointColumnHeader
        {
            get
            {
                // Example: VertPlot (position 3) shows the column header text. VertBar and the
                // other types show the middle-point text.
                if (GraphTypesIndex == 3)
                {
                    return Support.Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                }
                else
                {
                    return Support.Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
                }
            }
            set
            {
                m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }

        #endregion

        #region PooledVariance

        /// <summary>
        /// Pooled variance applies only to the mean-based middle points (0 and 2).
        /// </summary>
        [XmlIgnore]
        public bool PooledVarianceEnabled
        {
            get
            {
                // Geometric median counts as median here, so pooled variance is disabled for it as
                // well.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }
        

        /// <summary>
        /// Stored apart from PooledVarianceEnabled. Switching to a median middle point disables the
        /// control without clearing this flag, so the earlier choice returns when a mean middle
        /// point is picked again.
        /// </summary>
        private bool m_bPooledVariance = false;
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
        #endregion
        #region Layout

        /// <summary>
        /// Separate and overlaid layout exclude each other. Turning one on clears the other through
        /// its setter. Turning one off does not turn the other on, so both can end up false.
        /// </summary>
        public bool LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }

            set
            {
                if (value)
                {
                    // LayoutOverlaid receives false, so it only stores false and raises its
                    // notices and does not call back here. Setting LayoutSeperate true therefore
                    // ends after one nested call.
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                // Both layout notices are raised from either setter, so the pair of controls
                // redraws together after any change.
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("LayoutOverlaid");
            }
        }
        private bool m_bLayoutOverlaid = false;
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
                    // Mirror of the separate-layout setter. The nested call passes false and so
                    // stops at once.
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("LayoutOverlaid");
            }
        }

        #endregion
        #region Display

        /// <summary>
        /// There is no initializer, so connecting middle points starts off by the language default
        /// for bool.
        /// </summary>
        private bool m_bConnectMiddlePoints;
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

        private bool m_bDisplayRawData = false;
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
        /// The default is Off, jitter position 0, so raw points are not spread out until the user
        /// picks a mode.
        /// </summary>
        private global::STATISTICA.BoxJitterOption m_iJitter = global::STATISTICA.BoxJitterOption.Off;
        public global::STATISTICA.BoxJitterOption Jitter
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
        /// Position in the jitter list: 0 Off, 1 Fixed, 2 Random. The getter throws on an unmapped
        /// value. The setter ignores an unmapped value but still raises the notice.
        /// </summary>
        [XmlIgnore]
        public int JitterIndex
        {
            get
            {
                switch (Jitter)
                {

                    case global::STATISTICA.BoxJitterOption.Off: return 0;
                    case global::STATISTICA.BoxJitterOption.Fixed: return 1;
                    case global::STATISTICA.BoxJitterOption.Random: return 2;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: Jitter = global::STATISTICA.BoxJitterOption.Off; break;
                    case 1: Jitter = global::STATISTICA.BoxJitterOption.Fixed; break;
                    case 2: Jitter = global::STATISTICA.BoxJitterOption.Random; break;
                }
                OnPropertyChanged("JitterIndex");
            }
        }

        /// <summary>
        /// The width is kept whatever the jitter mode, so it survives switching jitter off and on
        /// again.
        /// </summary>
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
        /// A stored integer, default 0, with no range set anywhere in this class.
        /// </summary>
        private int m_iTrimDistExtrNumUpDown = 0;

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
        #endregion

        #region GraphVisibility

        /// <summary>
        /// Mean-based whisker options are shown for middle points 0 and 2. Hidden keeps their
        /// layout space, so the median panel can occupy the same place.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskerValueMeanVisible
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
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
                // The median panel uses the odd positions and the mean panel the even ones, so for
                // any mapped middle point exactly one of the two whisker panels is visible.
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

        [XmlIgnore]
        public Visibility BoxValueMeanVisible
        {
            get
            {
                // Box counterpart of WhiskerValueMeanVisible, with the same positions and the same
                // Hidden choice.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxValueMeanVisible");
            }
        }
        [XmlIgnore]
        public Visibility BoxValueMedianVisible
        {
            get
            {
                // Box median panel, shown for middle points 1 and 3. The ColumnValueIndex setter
                // refreshes all four panels together.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxValueMedianVisible");
            }
        }

        /// <summary>
        /// The whisker caption is hidden only for chart type 2, matching WhiskerEnabled.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskerTopDisplayVisible
        {
            get
            {
                if (GraphTypesIndex != 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("WhiskerTopDisplayVisible");
            }
        }

        [XmlIgnore]
        public Visibility BoxTopDisplayVisible
        {
            get
            {
                // Same test as BoxEnabled: visible for VertBar and VertRange only.
                if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxTopDisplayVisible");
            }
        }

        #endregion 


        /// <summary>
        /// Summary of the last boundary entry for the Y dialog. In range mode it reads "min /
        /// interval / max", for example "0 / 1 / 10". Otherwise it shows the boundary text, which
        /// is quoted while a macro is being recorded.
        /// </summary>
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // YSpecifyBoundaryRange decides the form. With its default of false, the text form
                // is used.
                if (YSpecifyBoundaryRange == true)
                {
                    // Numbers are formatted with the current culture. Example: min 0.5, interval
                    // 0.25 and max 2 give "0.5 / 0.25 / 2".
                    string display = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);

                }
                else
                {
                    // Outside recording a null YBoundaryText reaches TextDisplay as null.
                    string display = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);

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

        private TextDisplay m_XAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay XAdvPreviousBoundaryDisplay
        {
            get
            {
                // Same as the Y summary, but built from the X range fields and XBoundaryText.
                if (XSpecifyBoundaryRange == true)
                {
                    string display = string.Format("{0} / {1} / {2}", XBoundaryMin, XBoundaryInterval, XBoundaryMax);
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);

                }
                else
                {
                    string display = XBoundaryText;
                    m_XAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);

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

        private TextDisplay m_VAdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay VAdvPreviousBoundaryDisplay
        {
            get
            {
                // The V summary uses the unprefixed fields from the BoundaryOptions region, the
                // same ones the V boundary properties read.
                if (SpecifyBoundaryRange == true)
                {
                    string display = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);

                }
                else
                {
                    string display = BoundaryText;
                    m_VAdvPreviousBoundaryDisplay = new TextDisplay(display, display, display);
                    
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

        #region GraphVisibility

        /// <summary>
        /// Exactly one preview image is shown for each pair of chart type and style.
        /// Box-and-whisker uses type 0, whisker-only type 4, box-only type 2, columns type 3 and
        /// high-low-close type 1. The columns and high-low-close previews ignore the style.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxWhiskersPointVisible
        {
            get
            {
                // Example: VertBar with Line style hides this image and shows BoxWhiskersLine
                // instead.
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxWhiskersPointVisible");
            }
        }

        [XmlIgnore]
        public Visibility BoxWhiskersLineVisible
        {
            get
            {
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxWhiskersLineVisible");
            }
        }

        [XmlIgnore]
        public Visibility WhiskersPointVisible
        {
            get
            {
                // Whisker-only previews belong to position 4, VertCandle, and switch between point
                // and line by ColumnStyleIndex.
                if (GraphTypesIndex == 4 && ColumnStyleIndex == 0)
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

        [XmlIgnore]
        public Visibility WhiskersLineVisible
        {
            get
            {
                if (GraphTypesIndex == 4 && ColumnStyleIndex == 1)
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

        [XmlIgnore]
        public Visibility BoxPointVisible
        {
            get
            {
                // Box-only previews belong to position 2, VertRange. The box is enabled and the
                // whiskers are disabled for that type.
                if (GraphTypesIndex == 2 && ColumnStyleIndex == 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxPointVisible");
            }
        }

        [XmlIgnore]
        public Visibility BoxLineVisible
        {
            get
            {
                if (GraphTypesIndex == 2 && ColumnStyleIndex == 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("BoxLineVisible");
            }
        }

        [XmlIgnore]
        public Visibility ColumnsVisible
        {
            get
            {
                // The columns preview does not test ColumnStyleIndex, so it shows for VertPlot in
                // both styles.
                if (GraphTypesIndex == 3)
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
        [XmlIgnore]
        public Visibility HiLowCloseVisible
        {
            get
            {
                // The high-low-close preview is shown for VertCross and ignores the style, as the
                // columns preview does.
                if (GraphTypesIndex == 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HiLowCloseVisible");
            }
        }


        #endregion 
        #region UpDownrIncrement

        /// <summary>
        /// Range for the whisker up-down control. A confidence whisker on a mean-based middle point
        /// must lie between just above 0.15 and 0.99999999. A median percentile must lie between
        /// 0.01 and 50, so that 100 minus it stays on or above it. Every other case allows 1E-20 to
        /// 32000. The stored fields are never read.
        /// </summary>
        private double m_dWhisker1NumMin = .01;
        [XmlIgnore]
        public double Whisker1NumMin
        {
            get
            {
                // Mean and geometric mean with any whisker type other than confidence fall through
                // to the general lower limit of 1E-20.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (WhiskerIndexMean == 2)
                    {
                        // The small offset makes the lower limit fall just above 0.15 rather than
                        // on it.
                        return .15 + .0000001;
                    }
                }
                // The cap of 50 makes the percentile captions meet at "50%" on both ends at the
                // largest value allowed.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return .01;
                    }
                }
                // 1E-20 keeps the lower limit above zero while still allowing very small
                // coefficients.
                return 1E-20;
            }
            set
            {
                m_dWhisker1NumMin = value;
                OnPropertyChanged("Whisker1NumMin");
            }
        }

        private double m_dWhisker1NumMax = 1000;
        [XmlIgnore]
        public double Whisker1NumMax
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return .99999999;
                    }
                }
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return 50;
                    }
                }
                // The general upper limit of 32000 applies to every pair of middle point and type
                // not matched above.
                return 32000;
            }
            set
            {
                m_dWhisker1NumMax = value;
                OnPropertyChanged("Whisker1NumMax");
            }
        }

        /// <summary>
        /// Confidence levels step by 0.01. All other coefficients step by 1.
        /// </summary>
        private double m_dWhiskerUpDownIncrement = 1;
        [XmlIgnore]
        public double WhiskerUpDownIncrement
        {
            get
            {
                // The step uses the same confidence test as the limits, so steps of 0.01 apply
                // only inside the range that ends at 0.99999999.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return .01;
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
        /// The error text matches the range chosen in Whisker1NumMin and Whisker1NumMax. Keep the
        /// three properties in step when a limit changes.
        /// </summary>
        private string m_sWhiskerUpDownErrorMessage = "";
        [XmlIgnore]
        public string WhiskerUpDownErrorMessage
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                    }
                }
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                    }
                }
                return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }
            set
            {
                m_sWhiskerUpDownErrorMessage = value;
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        } 
        #endregion


        /// <summary>
        /// Box range rules, which mirror the whisker rules above, including the stored fields that
        /// are never read.
        /// </summary>
        private double m_dBox1NumMin = 0;
        [XmlIgnore]
        public double Box1NumMin
        {
            get
            {
                // Box confidence is position 2 in the box mean list, the same number as in the
                // whisker mean list, so the two limit rules use the same test.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (BoxIndexMean == 2)
                    {
                        return .15 + .0000001;
                    }
                }
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    // The box percentile default of 25 lies inside the 0.01 to 50 range allowed
                    // here.
                    if (BoxIndexMedian == 0)
                    {
                        return .01;
                    }
                }
                return 1E-20;
            }
            set
            {
                m_dBox1NumMin = value;
                OnPropertyChanged("Box1NumMin");
            }
        }

        private double m_dBox1NumMax = 32000;
        [XmlIgnore]
        public double Box1NumMax
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (BoxIndexMean == 2)
                    {
                        return .99999999;
                    }
                }
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (BoxIndexMedian == 0)
                    {
                        return 50;
                    }
                }
                // The general box upper limit matches the whisker one, 32000.
                return 32000;
            }
            set
            {
                m_dBox1NumMax = value;
                OnPropertyChanged("Box1NumMax");
            }
        }

        private double m_dBoxUpDownIncrement = 1;
        [XmlIgnore]
        public double BoxUpDownIncrement
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (BoxIndexMean == 2)
                    {
                        // Box confidence levels step by 0.01 and all other box coefficients by 1.
                        return .01;
                    }
                }
                return 1;
            }
            set
            {
                m_dBoxUpDownIncrement = value;
                OnPropertyChanged("BoxUpDownIncrement");
            }
        }

        private string m_sBoxUpDownErrorMessage = "";
        [XmlIgnore]
        public string BoxUpDownErrorMessage
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    if (BoxIndexMean == 2)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                    }
                }
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (BoxIndexMedian == 0)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                    }
                }
                return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }
            set
            {
                m_sBoxUpDownErrorMessage = value;
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }
        /// <summary>
        /// Turned on and off by the FourthVariableString setter, depending on whether a fourth
        /// variable is chosen.
        /// </summary>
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
                // YCategoriesEnabled is notified as well, because its getter only mirrors this
                // flag.
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        private bool m_bYCategoriesOn = false;

        [XmlIgnore]
        public bool YCategoriesEnabled
        {
            get
            {
                if (YCategoriesOn == true)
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
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                // Follows XIntervalsUniqueValues alone. Selecting another X mode updates it
                // through the nested XIntervalsUniqueValues(false) call, which raises this notice.
                if (XIntervalsUniqueValues == true)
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
                OnPropertyChanged("EnableQuickUniqueValues");
            }
        }

        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get
            {
                // Mirrors YIntervalsUniqueValues and is refreshed from that setter, including the
                // nested false calls made when another Y mode is chosen.
                if (YIntervalsUniqueValues == true)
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
                OnPropertyChanged("EnableYQuickUniqueValues");
            }
        }

        [XmlIgnore]
        public bool EnableVQuickUniqueValues
        {
            get
            {
                // Mirrors VIntervalsUniqueValues. Since V starts in unique-values mode, this reads
                // true on a new object.
                if (VIntervalsUniqueValues == true)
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
                OnPropertyChanged("EnableVQuickUniqueValues");
            }
        }

        /// <summary>
        /// For each of X, Y and V, the six categorization modes (integer mode, unique values,
        /// categories, codes, boundaries, subsets) form one radio group. Setting a mode to true
        /// clears the other five. Setting it to false clears nothing, so no mode may be selected.
        /// </summary>
        public bool XIntervalsIntegerMode
        {
            get
            {
                return m_bXIntervalsIntegerMode;
            }

            set
            {
                // The sibling setters are called for the first three modes, but boundaries and
                // subsets are cleared through their fields. This avoids those two setters calling
                // back into this one.
                if (value == true)
                {
                    // Each sibling setter receives false, so it skips its own clearing block and
                    // only stores false and raises notices. The nesting stays one level deep.
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false;
                }
                // The value is stored after the clearing, so notices raised inside the sibling
                // setters still see this mode's old value. The notices below then report the final
                // state.
                m_bXIntervalsIntegerMode = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                // The visibility notices refresh the codes, subsets and boundaries buttons, which
                // may have been shown for the mode just cleared.
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// X and Y start in integer mode. V starts in unique-values mode.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;

        public bool YIntervalsIntegerMode
        {
            get
            {
                return m_bYIntervalsIntegerMode;
            }

            set
            {
                if (value == true)
                {
                    // Same clearing as the X integer-mode setter, using the Y setters and fields.
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false;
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
        private bool m_bYIntervalsIntegerMode = true;

        public bool VIntervalsIntegerMode
        {
            get
            {
                return m_bVIntervalsIntegerMode;
            }

            set
            {
                if (value == true)
                {
                    // Same clearing for V. Because V starts in unique-values mode, the first
                    // selection of integer mode clears that flag through
                    // VIntervalsUniqueValues(false).
                    VIntervalsUniqueValues = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;
                    m_bVIntervalsBoundaries = false;
                    m_bVIntervalsSubsets = false;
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
        private bool m_bVIntervalsIntegerMode = false;

        public bool XIntervalsUniqueValues
        {
            get
            {
                return m_bXIntervalsUniqueValues;
            }

            set
            {
                if (value == true)
                {
                    // Integer mode is cleared through its setter with false, which does not call
                    // back into this setter.
                    XIntervalsIntegerMode = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false;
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
        private bool m_bXIntervalsUniqueValues = false;

        public bool YIntervalsUniqueValues
        {
            get
            {
                return m_bYIntervalsUniqueValues;
            }

            set
            {
                if (value == true)
                {
                    // Y counterpart. The nested YIntervalsIntegerMode(false) call raises the Y
                    // visibility notices before this setter raises them again.
                    YIntervalsIntegerMode = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false;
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
        private bool m_bYIntervalsUniqueValues = false;

        public bool VIntervalsUniqueValues
        {
            get
            {
                return m_bVIntervalsUniqueValues;
            }

            set
            {
                if (value == true)
                {
                    // V counterpart. Setting unique values true on V repeats its starting state
                    // and clears any other V mode chosen since.
                    VIntervalsIntegerMode = false;
                    VIntervalsCategories = false;
                    VIntervalsCodes = false;
                    m_bVIntervalsBoundaries = false;
                    m_bVIntervalsSubsets = false;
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
        private bool m_bVIntervalsUniqueValues = true;

        public bool XIntervalsCategories
        {
            get
            {
                return m_bXIntervalsCategories;
            }

            set
            {
                if (value == true)
                {
                    // Selecting categories clears the other five X modes. The two cleared through
                    // fields get their notices raised below.
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false;
                }
                m_bXIntervalsCategories = value;
                // The shared flag follows whichever of X, Y or V categories was set most recently.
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
        private bool m_bXIntervalsCategories = false;

        public bool YIntervalsCategories
        {
            get
            {
                return m_bYIntervalsCategories;
            }

            set
            {
                if (value == true)
                {
                    // Y categories: same clearing pattern. The shared categories flag is also
                    // written, so it may now reflect Y instead of X or V.
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false;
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
        private bool m_bYIntervalsCategories = false;

        public bool VIntervalsCategories
        {
            get
            {
                return m_bVIntervalsCategories;
            }

            set
            {
                if (value == true)
                {
                    // V categories: same pattern. The V codes setter called with false also raises
                    // CodesButtonEnabled, so the codes button disables.
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsCodes = false;
                    m_bVIntervalsBoundaries = false;
                    m_bVIntervalsSubsets = false;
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
        private bool m_bVIntervalsCategories = false;

        public bool XIntervalsCodes
        {
            get
            {
                return m_bXIntervalsCodes;
            }

            set
            {
                if (value == true)
                {
                    // Selecting codes clears the other X modes. The boundaries and subsets flags
                    // are cleared through their fields, so their setters are not entered.
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false;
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
        private bool m_bXIntervalsCodes = false;

        public bool YIntervalsCodes
        {
            get
            {
                return m_bYIntervalsCodes;
            }

            set
            {
                if (value == true)
                {
                    // Y codes: same clearing. YHistAdvIntervalsCodesVisibility then becomes
                    // Visible because YIntervalsCodes is true.
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false;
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
        private bool m_bYIntervalsCodes = false;

        public bool VIntervalsCodes
        {
            get
            {
                return m_bVIntervalsCodes;
            }

            set
            {
                if (value == true)
                {
                    // V codes: the flag stored here is also what CodesButtonEnabled reads, so the
                    // button and the codes visibility change together.
                    VIntervalsIntegerMode = false;
                    VIntervalsUniqueValues = false;
                    VIntervalsCategories = false;
                    m_bVIntervalsBoundaries = false;
                    m_bVIntervalsSubsets = false;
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
                // The codes button depends on the V codes option, so its state is refreshed here.
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        private bool m_bVIntervalsCodes = false;
        
        /// <summary>
        /// For each axis, unsorted, ascending and descending form one radio group. Setting one to
        /// true clears the other two through their setters. The recursive calls only ever pass
        /// false, so they do not loop.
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
                if (value == true)
                {
                    // The two calls pass false, so XAsc and XDesc only store false and raise their
                    // notices without clearing anything.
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
                if (value == true)
                {
                    // Y sort group, same pattern: unsorted clears ascending and descending through
                    // their setters.
                    YAsc = false;
                    YDesc = false;
                }

                m_bYUnsorted = value;
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YAsc");
            }
        }

        private bool m_bVUnsorted = true;

        public bool VUnsorted
        {
            get
            {
                return m_bVUnsorted;
            }

            set
            {
                if (value == true)
                {
                    // V sort group, same pattern. Unsorted is the starting state for all three
                    // axes.
                    VAsc = false;
                    VDesc = false;
                }

                m_bVUnsorted = value;
                OnPropertyChanged("VUnsorted");
                OnPropertyChanged("VDesc");
                OnPropertyChanged("VAsc");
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
                // Example: setting XAsc true runs XUnsorted(false) and XDesc(false), each of which
                // just stores false. Then true is stored here.
                if (value == true)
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
                // Y ascending clears Y unsorted and Y descending, each through a setter that
                // receives false.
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

        private bool m_bVAsc = false;

        public bool VAsc
        {
            get
            {
                return m_bVAsc;
            }

            set
            {
                // V ascending: the same clearing, on the V flags.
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

        private bool m_bXDesc = false;

        public bool XDesc
        {
            get
            {
                return m_bXDesc;
            }

            set
            {
                // Descending clears unsorted and ascending. As in the other sort setters, setting
                // it false clears nothing, so all three can end up false.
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

        private bool m_bYDesc = false;

        public bool YDesc
        {
            get
            {
                return m_bYDesc;
            }

            set
            {
                // Y descending, same pattern as the X version.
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

        private bool m_bVDesc = false;

        public bool VDesc
        {
            get
            {
                return m_bVDesc;
            }

            set
            {
                // V descending, same pattern as the X version.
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
        /// The X category count starts at 10, like the Y and V counts. It is stored as given, with
        /// no range check in this class.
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
        #region VisibleMethodsSelectorVariables

        /// <summary>
        /// For each axis, the codes, subsets and boundaries buttons are shown only while their mode
        /// is selected. The mode setters raise these notices.
        /// </summary>
        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // The X boundaries button follows only XIntervalsBoundaries. Hidden keeps its
                // layout slot, so the buttons for the other modes do not shift.
                if (XIntervalsBoundaries == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // Shown only while X codes mode is selected. Every X mode setter raises this
                // notice, so the button hides as soon as another mode is picked.
                if (XIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // Shown only while X subsets mode is selected. The same flag also swaps
                // ThirdVariableDisplay to the multiple-subsets label.
                if (XIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // Y boundaries button, shown only in Y boundaries mode.
                if (YIntervalsBoundaries == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // Y codes button, driven by YIntervalsCodes.
                if (YIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // Y subsets button. The same flag swaps FourthVariableDisplay to the
                // multiple-subsets label.
                if (YIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // V boundaries button, driven by VIntervalsBoundaries.
                if (VIntervalsBoundaries == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // V codes button. CodesButtonEnabled reads the same flag, so its enable state
                // always agrees with this visibility.
                if (VIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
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
                // V subsets button. The same flag swaps SecondVariableDisplay to the
                // multiple-subsets label.
                if (VIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set
            {
                OnPropertyChanged("VHistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion

        #region SelectMultipleSubsetsVariableCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand YSelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Opens the Y multiple-subset dialog through the model. It does nothing until
        /// ParametersObject holds a main view model with a matching model.
        /// </summary>
        public void YMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion

        #region SelectMultipleSubsetsVariableCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand VSelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Opens the V multiple-subset dialog through the model, in the same way as the X and Y
        /// handlers.
        /// </summary>
        public void VMultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__VMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion

        #region XMultipleSubsets        

        /// <summary>
        /// Created on first read, except while a macro is being recorded, when it stays null if
        /// never set. Every read re-links it to the current ParametersObject, so a deserialized
        /// condition gets the live parameters.
        /// </summary>
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_XMultipleSubsetCondition == null)
                {
                    m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_XMultipleSubsetCondition != null)
                {
                    m_XMultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }
                // Outside recording, this getter therefore never returns null, so callers may read
                // TextFileString on the result.
                return m_XMultipleSubsetCondition;
            }
            set { m_XMultipleSubsetCondition = value; }
        }

        /// <summary>
        /// Always serialized in normal saves. While a macro is being recorded it is written only
        /// when X subsets are active and hold condition text.
        /// </summary>
        public bool ShouldSerializeXMultipleSubsets()
        {
            // The left side is evaluated first. When X subsets are off, XMultipleSubsets is not
            // read at all and the result rests on the recording flag alone.
            return (XIntervalsSubsets && (XMultipleSubsets.TextFileString != "")) || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        
        private MultipleSubsetCondition m_XMultipleSubsetCondition;

        #endregion

        #region VMultipleSubsets
        public MultipleSubsetCondition VMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_VMultipleSubsetCondition == null)
                {
                    m_VMultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_VMultipleSubsetCondition != null)
                {
                    // Re-linked on every read, like the X condition, so a condition loaded from
                    // XML gets the live parameters before use.
                    m_VMultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }
                return m_VMultipleSubsetCondition;
            }
            set { m_VMultipleSubsetCondition = value; }
        }

        public bool ShouldSerializeVMultipleSubsets()
        {
            // V counterpart of the X rule: always written in normal saves, and while recording
            // only when V subsets are on and hold condition text.
            return (VIntervalsSubsets && (VMultipleSubsets.TextFileString != "")) || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private MultipleSubsetCondition m_VMultipleSubsetCondition;
        #endregion

        #region YMultipleSubsets
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_YMultipleSubsetCondition == null)
                {
                    m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_YMultipleSubsetCondition != null)
                {
                    m_YMultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }
                return m_YMultipleSubsetCondition;
            }
            set { m_YMultipleSubsetCondition = value; }
        }

        public bool ShouldSerializeYMultipleSubsets()
        {
            // Y counterpart of the X rule, using YIntervalsSubsets and the Y condition's text.
            return (YIntervalsSubsets && (YMultipleSubsets.TextFileString != "")) || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        
        private MultipleSubsetCondition m_YMultipleSubsetCondition;

        #endregion
        #endregion
        #region Histogram Advanced Y Dialog

        #region HistogramBoundaryOKCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand YBoundaryOKCommand { get; private set; }

        /// <summary>
        /// The model applies the dialog result first. The summary is refreshed afterwards so that
        /// it shows the new boundaries.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(base.ParametersObject));
            // Raised even when no model is found, so the summary re-reads the current Y fields in
            // every case.
            OnPropertyChanged("YAdvPreviousBoundaryDisplay");

        }

        #endregion
        #region HistogramBoundaryCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand YHistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Asks the model to open the Y boundaries dialog. The summary is not refreshed here, only
        /// by the OK handler.
        /// </summary>
        public void YHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region YBoundaries

        /// <summary>
        /// Range entry and upper-boundary entry exclude each other. The partner is cleared through
        /// its field, so its setter is not called and its notices are raised here.
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get
            {
                return m_bYSpecifyBoundaryRange;
            }

            set
            {
                if (value == true)
                {
                    m_bYEnterUpperBoundary = false;
                }

                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                // The enable mirrors for both options follow this pair, so all four names are
                // notified.
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }
        private bool m_bYSpecifyBoundaryRange = false;

        public bool YEnterUpperBoundary
        {
            get
            {
                return m_bYEnterUpperBoundary;
            }

            set
            {
                if (value == true)
                {
                    // Mirror of the range setter: the range field is cleared directly and its
                    // notice is raised below.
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
        /// Upper-boundary entry starts on and range entry off, the same default for X, Y and V.
        /// </summary>
        private bool m_bYEnterUpperBoundary = true;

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
        /// The Y range fields default to min 0, interval 1 and max 0, as for X and V.
        /// </summary>
        private double m_dYBoundaryMin = 0;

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

        private double m_dYBoundaryInterval = 1;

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

        private double m_dYBoundaryMax = 0;

        /// <summary>
        /// The text is wrapped in double quotes while a macro is being recorded, so it is emitted
        /// as one string literal. A null text becomes an empty pair of quotes.
        /// </summary>
        public string YBoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Example: while recording, a stored text 1 5 10 is returned as the same text
                    // between double quotes. Outside recording it comes back unchanged.
                    return (String.Format("\"{0}\"", m_sYBoundaryText));
                }
                else
                {
                    return (m_sYBoundaryText);
                }
            }

            set
            {
                m_sYBoundaryText = value;
                OnPropertyChanged("YBoundaryText");
            }
        }

        private string m_sYBoundaryText;

        [XmlIgnore]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors YSpecifyBoundaryRange, so a control can bind its enable state to the
                // chosen option. The setter only raises the notice again.
                if (YSpecifyBoundaryRange == true)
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
        [XmlIgnore]
        public bool YEnableEnterUpperBoundary
        {
            get
            {
                if (YEnterUpperBoundary == true)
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
        /// The default is BoundaryCuts, definition position 0.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts;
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
        /// <summary>
        /// Position in the definition list: 0 BoundaryCuts, 1 BoundaryPoints. Unmapped values
        /// throw.
        /// </summary>
        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BoundaryCuts: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BoundaryPoints: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts; break;
                    case 1: YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryPoints; break;
                    default: throw new Exception();
                }
                // Both the index and the enum names are notified, so bindings to either form
                // refresh.
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
        #endregion
        #endregion
        #region Histogram Advanced X Dialog

        #region HistogramBoundaryOKCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand XBoundaryOKCommand { get; private set; }

        /// <summary>
        /// Same flow as the Y version: the model applies the dialog result, then the X summary is
        /// re-read from the X fields.
        /// </summary>
        public void XHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_XHistogramBoundaryOK(val, new ViewModelEventArgs(base.ParametersObject));
            OnPropertyChanged("XAdvPreviousBoundaryDisplay");

        }

        #endregion
        #region HistogramBoundaryCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand XHistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Asks the model to open the X boundaries dialog, with the main parameters object in the
        /// event args.
        /// </summary>
        public void XHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_XGetHistogramBoundaryDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region XBoundaries

        public bool XSpecifyBoundaryRange
        {
            get
            {
                return m_bXSpecifyBoundaryRange;
            }

            set
            {
                // Same exclusion as the Y pair: the partner field is cleared without going through
                // its setter.
                if (value == true)
                {
                    m_bXEnterUpperBoundary = false;
                }

                m_bXSpecifyBoundaryRange = value;
                OnPropertyChanged("XSpecifyBoundaryRange");
                OnPropertyChanged("XEnterUpperBoundary");
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
                OnPropertyChanged("XEnableEnterUpperBoundary");
            }
        }
        private bool m_bXSpecifyBoundaryRange = false;

        public bool XEnterUpperBoundary
        {
            get
            {
                return m_bXEnterUpperBoundary;
            }

            set
            {
                if (value == true)
                {
                    // Choosing upper-boundary entry clears X range entry through its field, and
                    // both X notices are raised below.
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
        /// X starts with upper-boundary entry, so XAdvPreviousBoundaryDisplay first shows the X
        /// boundary text.
        /// </summary>
        private bool m_bXEnterUpperBoundary = true;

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
        private double m_dXBoundaryMin = 0;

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
        private double m_dXBoundaryInterval = 1;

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

        private double m_dXBoundaryMax = 0;

        public string XBoundaryText
        {
            get
            {
                // Quoted while a macro is recorded, as YBoundaryText is.
                // XAdvPreviousBoundaryDisplay therefore shows the quotes too in that state.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (String.Format("\"{0}\"", m_sXBoundaryText));
                }
                else
                {
                    return (m_sXBoundaryText);
                }
            }

            set
            {
                m_sXBoundaryText = value;
                OnPropertyChanged("XBoundaryText");
            }
        }

        private string m_sXBoundaryText;

        [XmlIgnore]
        public bool XEnableSpecifyBoundaryRange
        {
            get
            {
                if (XSpecifyBoundaryRange == true)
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
                OnPropertyChanged("XEnableSpecifyBoundaryRange");
            }
        }
        [XmlIgnore]
        public bool XEnableEnterUpperBoundary
        {
            get
            {
                if (XEnterUpperBoundary == true)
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
                OnPropertyChanged("XEnableEnterUpperBoundary");
            }
        }

        /// <summary>
        /// The X definition starts at BoundaryCuts, position 0 in XBoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts;
        public global::STATISTICA.TypeBoundaryDef XBoundariesDefintion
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
                switch (XBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BoundaryCuts: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BoundaryPoints: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts; break;
                    case 1: XBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryPoints; break;
                    default: throw new Exception();
                }
                // Both the X index and the X enum are notified, as on the Y side.
                OnPropertyChanged("XBoundariesDefinitionIndex");
                OnPropertyChanged("XBoundariesDefintion");
            }
        }
        #endregion
        #endregion
        #region Histogram Advanced Dialog

        #region HistogramBoundaryOKCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand BoundaryOKCommand { get; private set; }

        /// <summary>
        /// OK handler for the V boundaries dialog. Afterwards VAdvPreviousBoundaryDisplay is
        /// re-read from the unprefixed boundary fields.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(base.ParametersObject));
            OnPropertyChanged("VAdvPreviousBoundaryDisplay");
        }

        #endregion
        #region HistogramBoundaryCommand

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand HistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Opens the V boundaries dialog through the model. As with X and Y, the summary waits for
        /// the OK handler.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(base.ParametersObject));
        }

        #endregion
        #region Boundaries

        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }

            set
            {
                // Uses the unprefixed fields declared in the BoundaryOptions region, which belong
                // to the V variable.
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
            get
            {
                return m_bEnterUpperBoundary;
            }

            set
            {
                if (value == true)
                {
                    // Choosing upper-boundary entry for V clears V range entry through its field.
                    m_bSpecifyBoundaryRange = false;
                }
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        private bool m_bEnterUpperBoundary = true;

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

        public string BoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Quoted while recording, like the X and Y texts. A null field gives an empty
                    // pair of quotes.
                    return (String.Format("\"{0}\"", m_sBoundaryText));
                }
                else
                {
                    return (m_sBoundaryText);
                }
            }

            set
            {
                m_sBoundaryText = value;
                OnPropertyChanged("BoundaryText");
            }
        }

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange for the V dialog's enable bindings.
                if (SpecifyBoundaryRange == true)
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
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary == true)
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
        /// The V definition starts at BoundaryCuts, position 0 in BoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts;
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
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BoundaryCuts: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BoundaryPoints: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryCuts; break;
                    case 1: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundaryPoints; break;
                    default: throw new Exception();
                }
                // Both the V index and the V enum are notified, as on the X and Y sides.
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        /// <summary>
        /// These enable states depend only on whether a first variable is chosen. Null disables
        /// them; an empty string does not.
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
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }

        [XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                // Same test as EnableBoundariesCodes. Only an assignment to this property's own
                // setter raises its notice.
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
                OnPropertyChanged("EnableAdvCodes");
            }
        }

        /// <summary>
        /// Selecting boundaries clears the other five X modes through their setters. Each of those
        /// only clears fields when it is set to true, so the chain ends here.
        /// </summary>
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
                    // XIntervalsSubsets with false also raises ThirdVariableDisplay, so leaving
                    // subsets mode brings the variable name back in the display.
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
                    // YIntervalsSubsets with false raises FourthVariableDisplay, so the Y variable
                    // name replaces the multiple-subsets label.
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
                    // VIntervalsSubsets with false raises SecondVariableDisplay, restoring the V
                    // variable name.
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
                    // XIntervalsBoundaries receives false here, so it does not call back into this
                    // setter.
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
                // With subsets on, the third-variable display becomes the multiple-subsets label,
                // so it must be refreshed.
                OnPropertyChanged("ThirdVariableDisplay");
            }
        }
        private bool m_bXIntervalsSubsets = false;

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
                    // YIntervalsBoundaries with false only stores false and raises the Y notices,
                    // so the chain stops after one level.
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
                // The fourth-variable display depends on the Y subsets option.
                OnPropertyChanged("FourthVariableDisplay");
            }
        }
        private bool m_bYIntervalsSubsets = false;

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
                    // VIntervalsBoundaries with false likewise ends the chain after storing false.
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
                // The second-variable display depends on the V subsets option.
                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        private bool m_bVIntervalsSubsets = false;


        #endregion
        #endregion

        #region Histogram Auto Button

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
        /// The X, Y and V auto flags all start true. This class only stores them and raises their
        /// notices.
        /// </summary>
        private bool m_bHistIntervalAuto = true;

        public bool YIntervalAuto
        {
            get
            {
                return m_bYIntervalAuto;
            }

            set
            {
                m_bYIntervalAuto = value;
                OnPropertyChanged("YIntervalAuto");
            }
        }
        private bool m_bYIntervalAuto = true;

        public bool VIntervalAuto
        {
            get
            {
                return m_bVIntervalAuto;
            }

            set
            {
                m_bVIntervalAuto = value;
                OnPropertyChanged("VIntervalAuto");
            }
        }
        private bool m_bVIntervalAuto = true;
        #endregion

        #region public double WhiskerMeanStdDev

        /// <summary>
        /// Each per-type coefficient is a public read-write property, so XmlSerializer writes it
        /// and every type's last value is restored on load.
        /// </summary>
        public double WhiskerMeanStdDev
        {
            get
            {
                return m_dWhiskerMeanStdDev;
            }

            set
            {
                // A write here does not raise the caption or WhiskerCoefficientNumUpDown notices.
                // Only a write through WhiskerCoefficientNumUpDown refreshes the dialog.
                m_dWhiskerMeanStdDev = value;
                OnPropertyChanged("WhiskerMeanStdDev");
            }
        }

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

        public double WhiskerMeanConfInterval
        {
            get
            {
                return m_dWhiskerMeanConfInterval;
            }

            set
            {
                // The confidence level for mean whiskers starts at 0.95. The up-down limits keep
                // it between just above 0.15 and 0.99999999.
                m_dWhiskerMeanConfInterval = value;
                OnPropertyChanged("WhiskerMeanConfInterval");
            }
        }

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
        /// Read as the percentile p: captions show 100 minus p on top and p below, and the limits
        /// keep p between 0.01 and 50.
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
        /// The box SD factor starts at 2 and is read only while a mean-based middle point with box
        /// position 0 is active.
        /// </summary>
        public double BoxMeanStdDev
        {
            get
            {
                return m_dBoxMeanStdDev;
            }

            set
            {
                m_dBoxMeanStdDev = value;
                OnPropertyChanged("BoxMeanStdDev");
            }
        }

        public double BoxMeanStdErr
        {
            get
            {
                return m_dBoxMeanStdErr;
            }

            set
            {
                m_dBoxMeanStdErr = value;
                OnPropertyChanged("BoxMeanStdErr");
            }
        }

        public double BoxMeanConfInterval
        {
            get
            {
                return m_dBoxMeanConfInterval;
            }

            set
            {
                m_dBoxMeanConfInterval = value;
                OnPropertyChanged("BoxMeanConfInterval");
            }
        }

        public double BoxMeanMinMax
        {
            get
            {
                return m_dBoxMeanMinMax;
            }

            set
            {
                m_dBoxMeanMinMax = value;
                OnPropertyChanged("BoxMeanMinMax");
            }
        }

        public double BoxMeanConstant
        {
            get
            {
                return m_dBoxMeanConstant;
            }

            set
            {
                m_dBoxMeanConstant = value;
                OnPropertyChanged("BoxMeanConstant");
            }
        }

        /// <summary>
        /// The box percentile starts at 25 and is limited to 0.01 through 50 by Box1NumMin and
        /// Box1NumMax.
        /// </summary>
        public double BoxMedianPercentiles
        {
            get
            {
                return m_dBoxMedianPercentiles;
            }

            set
            {
                m_dBoxMedianPercentiles = value;
                OnPropertyChanged("BoxMedianPercentiles");
            }
        }

        public double BoxMedianMinMax
        {
            get
            {
                return m_dBoxMedianMinMax;
            }

            set
            {
                m_dBoxMedianMinMax = value;
                OnPropertyChanged("BoxMedianMinMax");
            }
        }

        public double BoxMedianConstant
        {
            get
            {
                return m_dBoxMedianConstant;
            }

            set
            {
                m_dBoxMedianConstant = value;
                OnPropertyChanged("BoxMedianConstant");
            }
        }
        #endregion //public double WhiskerMeanStdDev WhiskerMeanStdErr WhiskerMeanConfInterval WhiskerMeanNonOutlierRange WhiskerMeanMinMax WhiskerMeanConstant WhiskerMedianPercentiles WhiskerMedianNonOutlierRange WhiskerMedianMinMax WhiskerMedianConstant BoxMeanStdDev BoxMeanStdErr BoxMeanConfInterval BoxMeanMinMax BoxMeanConstant BoxMedianPercentiles BoxMedianMinMax BoxMedianConstant

        #region Visibility

        /// <summary>
        /// Z and V coordinate items never apply to this chart, so they are always collapsed.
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
        #endregion

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
                // Always false, so display options stay disabled for this chart. The setter only
                // raises the notice.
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
                // Also fixed at false, so these text-label options stay disabled whatever is
                // assigned.
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        #region QueryDisplay overrides

        /// <summary>
        /// A non-empty fourth variable turns on Y categorization, and clearing it turns Y
        /// categorization off. The cached display, count list and chosen codes are reset so that
        /// the next read rebuilds them for the new variable.
        /// </summary>
        public override string FourthVariableString
        {
            get
            {
                return base.FourthVariableString;
            }
            set
            {
                // Both null and an empty string count as no variable here.
                // YBoundariesCodesEnabled, by contrast, treats an empty string as a chosen
                // variable.
                if (value != null && value != "")
                {
                    YCategoriesOn = true;
                }
                else
                {
                    YCategoriesOn = false;
                }
                m_string_FourthVariable = value;
                // Clearing the cached display makes FourthVariableDisplay rebuild it from
                // InputDescriptor on its next read.
                m_CountVariable = null;
                m_list_CountVariable = null;
                // Codes chosen for the previous fourth variable are cleared so they are not kept
                // for the new one.
                FourthVariableCode = null;
                OnPropertyChanged("FourthVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YBoundariesCodesEnabled");
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
                // UnifyVariableDisplay runs last, after the caches are reset and the notices are
                // raised.
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Changing the third variable drops the cached display, list and codes so that they are
        /// rebuilt on the next read.
        /// </summary>
        public override string ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                m_string_ThirdVariable = value;
                // m_ContinuousPredictor is the cache that ThirdVariableDisplay reads, so clearing
                // it forces a rebuild for the new variable.
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                ThirdVariableCode = null;
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// While V subsets are active and no macro is being recorded, the multiple-subsets label is
        /// shown instead of the variable. Otherwise the display is built once from InputDescriptor
        /// and cached. It stays null while no descriptor is present.
        /// </summary>
        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                if (VIntervalsSubsets == true && (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                {
                    // A new display is built on each read in this branch. The field only keeps the
                    // last one.
                    m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_SecondVariableDisplayWithMultipleSubset;
                }
                else
                {
                    if (m_CategoricalPredictor == null)
                        if (InputDescriptor != null)
                            m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                    return m_CategoricalPredictor;
                }
            }
        }

        /// <summary>
        /// Uses the X subsets flag. Otherwise the same rules apply as for SecondVariableDisplay.
        /// </summary>
        [XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                if (XIntervalsSubsets == true && (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                {
                    m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_ThirdVariableDisplayWithMultipleSubset;
                }
                else
                {
                    // The ThirdVariableString setter clears this cache, so the display follows a
                    // new third variable on the next read.
                    if (m_ContinuousPredictor == null)
                        if (InputDescriptor != null)
                            m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                    return m_ContinuousPredictor;
                }
            }
        }

        /// <summary>
        /// Uses the Y subsets flag. Otherwise the same rules apply as for SecondVariableDisplay.
        /// </summary>
        [XmlIgnore]
        public override TextDisplay FourthVariableDisplay
        {
            get
            {
                if (YIntervalsSubsets == true && (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                {
                    m_FourthVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                    return m_FourthVariableDisplayWithMultipleSubset;
                }
                else
                {
                    // The FourthVariableString setter clears this cache, so the display is rebuilt
                    // after the fourth variable changes.
                    if (m_CountVariable == null)
                        if (InputDescriptor != null)
                            m_CountVariable = InputDescriptor.TextDisplayForVariables(FourthVariableString);
                    return m_CountVariable;
                }
            }
        }
        #endregion

        #region QueryDisplay Hide

        /// <summary>
        /// The base class's histogram categorization settings are never written for this chart,
        /// because the X, Y and V properties in this class hold that state instead.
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
        /// The layout choice travels in LayoutSeperate and LayoutOverlaid in this class.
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
        /// Multiple-subset conditions are written through XMultipleSubsets, YMultipleSubsets and
        /// VMultipleSubsets, whose ShouldSerialize methods appear earlier in this class.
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
        /// Boundary settings travel in the prefixed X and Y boundary properties of this class.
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
        /// The definition choice is written through XBoundariesDefintion and YBoundariesDefintion.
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
