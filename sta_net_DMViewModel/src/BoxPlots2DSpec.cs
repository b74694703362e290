/*
 * Holds the settings of a two-dimensional box plot node as a bindable, XML-serializable view model
 * built on GraphsCommonSpecifications: graph type, fit, interval grouping, whisker and box
 * statistics with their coefficients, outliers, layout, jitter and histogram-style boundaries.
 * Choice lists appear twice: a serialized enum property keeps the value, and an [XmlIgnore]
 * integer index property converts it to and from dialog positions, throwing on values it does not
 * map. Many getters hold no state of their own: visibilities, enabled flags, spinner limits, error
 * texts and the whisker and box labels are recomputed on every read from GraphTypesIndex,
 * ColumnValueIndex and the active whisker or box index. For that reason, setters that change those
 * inputs raise change notifications for every dependent name. WireCommands must run before the
 * command properties exist, and the commands forward to an IBoxPlots2DModel reached through the
 * stored parameters object, doing nothing when none is available.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Several boolean groups behave like radio buttons: interval mode, quick sort order, layout
    /// and boundary entry. Setting one member to true clears its siblings, while setting one to
    /// false clears nothing, so every member of a group can end up false at once. The index
    /// properties use the dialog's list order rather than the enum order. The derived properties
    /// test those positions by number, so changing the order of an index mapping also changes the
    /// enabled, visibility and label rules that depend on it.
    /// </summary>
    public class BoxPlots2DSpec : GraphsCommonSpecifications
    {
        #region Data Members

        #region Fit

        /// <summary>
        /// Backing value for FitType. It starts as the cubic spline fit, which FitTypeIndex reports
        /// as position 0.
        /// </summary>
        private TypeOfFit m_iFitType = TypeOfFit.toSplineCubic;

        #endregion Fit

        #region Intervals



        /// <summary>
        /// Backing flags for the six interval modes. The IntervalsIntegerMode through
        /// IntervalsBoundaries setters keep at most one of them true, and unique values is the mode
        /// selected initially.
        /// </summary>
        private bool m_bIntervalsIntegerMode = false;
        private bool m_bIntervalsUniqueValues = true;
        private bool m_bIntervalsCategories = false;
        private bool m_bIntervalsCodes = false;
        private bool m_bCodesButtonEnabled = false;
        private bool m_bIntervalsBoundaries = false;
        /// <summary>
        /// Quick-mode sort order flags. Unsorted starts selected, and the QuickUnsorted, QuickAsc
        /// and QuickDesc setters clear the other two whenever one of them becomes true.
        /// </summary>
        private bool m_bQuickUnsorted = true;
        private bool m_bQuickAsc = false;
        private bool m_bQuickDesc = false;
        /// <summary>
        /// Initial value for CategoriesNumUpDown. The property stores whatever it is given, with no
        /// range check in this class.
        /// </summary>
        private int m_iCategoriesNumUpDown = 10;
        private bool m_bIntervalsSubsets = false;

        #endregion Intervals

        #region Plot 1

        /// <summary>
        /// Boundary entry state. SpecifyBoundaryRange and EnterUpperBoundary clear each other's
        /// backing field when set true, and entering an upper boundary is the initial choice. In
        /// range mode, min, interval and max are formatted into AdvPreviousBoundaryDisplay, with
        /// the interval starting at 1 and min and max at 0.
        /// </summary>
        private bool m_bSpecifyBoundaryRange = false;
        private bool m_bEnterUpperBoundary = true;
        private double m_dBoundaryMin;
        private double m_dBoundaryInterval = 1;
        private double m_dBoundaryMax;
        private string m_sBoundaryText;
        private TypeBoundaryDef m_BoundariesDefintion;
        /// <summary>
        /// Initial whisker spinner settings. Whisker1NumMin, Whisker1NumMax, WhiskerUpDownIncrement
        /// and WhiskerUpDownErrorMessage compute what they return from the current statistic on
        /// every read.
        /// </summary>
        private double m_dWhisker1NumMin = 0.01;
        private double m_dWhisker1NumMax = 1000;
        private double m_dWhiskerUpDownIncrement = 1;
        private string m_sWhiskerUpDownErrorMessage = "";

        /// <summary>
        /// Initial box spinner settings. The Box1NumMin, Box1NumMax, BoxUpDownIncrement and
        /// BoxUpDownErrorMessage getters compute their results from the current box statistic on
        /// every read.
        /// </summary>
        private double m_dBox1NumMin;
        private double m_dBox1NumMax = 32000;
        private double m_dBoxUpDownIncrement = 1;
        private string m_sBoxUpDownErrorMessage = "";

        #endregion Plot 1

        #region Quick

        /// <summary>
        /// The initial graph type maps to GraphTypesIndex 0 and GraphTypesQuickIndex 0. The initial
        /// quick mode maps to GraphTypes2Index 0, which makes MultipleBoxLayoutIsEnabled false.
        /// </summary>
        private TypeOfBoxPlot m_iGraphType = TypeOfBoxPlot.tobp_XrangeYIncrease;
        private BoxPlotMode m_iGraphTypeBoxPlotMode = BoxPlotMode.QUICK_BOXPLOT;

        #endregion Quick

        #region Advanced

        private bool m_bWhiskerEnabled = true;
        private MeanWhiskerValueType m_iMeanWhiskerValue;
        /// <summary>
        /// The median whisker default maps to WhiskerIndexMedian 1, the non-outlier range. The mean
        /// whisker value starts at its enum default.
        /// </summary>
        private MedianWhiskerValueType m_iMedianWhiskerValue = MedianWhiskerValueType.wv_Median_NonOutlierRange;

        #endregion

        #region Plot 2

        private bool m_bBoxEnabled = true;
        /// <summary>
        /// The mean box default maps to BoxIndexMean 1, the standard error. The median box value
        /// starts at its enum default.
        /// </summary>
        private MeanBoxValueType m_iMeanBoxValue = MeanBoxValueType.mbv_Mean_StdErr;
        private MedianBoxValueType m_iMedianBoxValue;

        #endregion

        #region Style

        /// <summary>
        /// The coefficient setters copy each assigned value into these fields as well as into the
        /// per-statistic field of the active mode. The getters return the per-statistic field
        /// instead. Outliers start at 1.5.
        /// </summary>
        private double m_dWhiskerCoefficientNumUpDown = 0.95;
        private double m_dBoxCoefficientNumUpDown = 0.95;
        private double m_dOutliersCoefficientNumUpDown = 1.5;
        private string m_sMidPointColumnHeader = "MiddlePoint";
        private bool m_bColumnStyleEnabled = true;
        /// <summary>
        /// The initial outlier option maps to OutliersIndex 3. The initial middle point, bv_Median,
        /// gives ColumnValueIndex 1, so the whisker and box coefficients, limits and labels all
        /// start in their median branches.
        /// </summary>
        private Outlier m_iOutliers = Outlier.ot_Outliers_Outliers;
        private MidPoint m_iMiddlePointValue = MidPoint.bv_Median;
        private MidPointStyle m_iMiddlePointStyle;

        #region Layout

        /// <summary>
        /// The shifted layout starts selected. LayoutShifted and LayoutOverlaid form an exclusive
        /// pair through their setters.
        /// </summary>
        private bool m_bLayoutShifted = true;

        #endregion

        #region Jitter

        /// <summary>
        /// Jitter starts at its enum default. The jitter width starts at 50 and is stored as an
        /// integer with no range check here.
        /// </summary>
        private BoxJitterOption m_iJitter;
        private int m_iJitterWidthNumUpDown = 50;

        #endregion

        #endregion

        #region Options

        /// <summary>
        /// Option flags start false and the trim setting starts at 0. Each matching property stores
        /// its value and raises a notification, with no other effect in this class.
        /// </summary>
        private bool m_bPooledVariance = false;
        private bool m_bLayoutOverlaid = false;
        private bool m_bKruskalWallis = false;
        private bool m_bFTestp = false;
        private bool m_bConnectMiddlePoints = false;
        private bool m_bDisplayRawData = false;
        private int m_iTrimDistExtrNumUpDown;

        #endregion Settings

        #region Whisker Values

        /// <summary>
        /// Whisker coefficients, one per statistic. WhiskerCoefficientNumUpDown reads and writes
        /// only the one selected by ColumnValueIndex and the active whisker index, so each
        /// statistic keeps its own value while the user switches between them. Standard deviation
        /// starts at 2, the confidence level at 0.95 and the others at 1.
        /// </summary>
        private double m_dWhiskerMeanStdDev = 2;
        private double m_dWhiskerMeanStdErr = 1;
        private double m_dWhiskerMeanConfInterval = 0.95;
        private double m_dWhiskerMeanNonOutlierRange = 1;
        private double m_dWhiskerMeanMinMax = 1;
        private double m_dWhiskerMeanConstant = 1;
        private double m_dWhiskerMedianPercentiles = 1;
        private double m_dWhiskerMedianNonOutlierRange = 1;
        private double m_dWhiskerMedianMinMax = 1;
        private double m_dWhiskerMedianConstant = 1;
        #endregion Whisker Limits

        #region Box Values

        /// <summary>
        /// Box coefficients, one per statistic, selected the same way through
        /// BoxCoefficientNumUpDown. The median percentile starts at 25, which
        /// ConstructStringBoxDisplay turns into a 75% top label and a 25% bottom label.
        /// </summary>
        private double m_dBoxMeanStdDev = 2;
        private double m_dBoxMeanStdErr = 1;
        private double m_dBoxMeanConfInterval = 0.95;
        private double m_dBoxMeanMinMax = 1;
        private double m_dBoxMeanConstant = 1;
        private double m_dBoxMedianPercentiles = 25;
        private double m_dBoxMedianMinMax = 1;
        private double m_dBoxMedianConstant = 1;
        #endregion Box Limits

        #region Custom Intervals

        /// <summary>
        /// Backing value for IntervalAuto, initially true.
        /// </summary>
        private bool m_bIntervalAuto = true;

        #endregion Custom Intervals

        #region Multiple Subsets

        /// <summary>
        /// Created lazily by the MultipleSubsets getter unless a macro is being recorded. While
        /// recording it can therefore remain null.
        /// </summary>
        MultipleSubsetCondition m_MultipleSubsetCondition;    //информация об условии на множественные выборки

        #endregion Multiple Subsets

        #region Whisker Box Display Fields

        /// <summary>
        /// Label texts written by ConstructStringWhiskerDisplay and ConstructStringBoxDisplay. They
        /// stay null until a display getter first runs, and keep their earlier text whenever a
        /// switch in those methods reaches its default branch.
        /// </summary>
        private string m_sWhiskerTopString;
        private string m_sWhiskerMidString;
        private string m_sWhiskerBottomString;
        private string m_sBoxTopString;
        private string m_sBoxBottomString;

        /// <summary>
        /// Each display getter replaces its field with a new TextDisplay built from freshly
        /// computed strings before returning it, so a value assigned through a setter lasts only
        /// until the next read.
        /// </summary>
        private TextDisplay m_WhiskerTopDisplay = new TextDisplay();
        private TextDisplay m_WhiskerMidDisplay = new TextDisplay();
        private TextDisplay m_WhiskerBottomDisplay = new TextDisplay();
        private TextDisplay m_BoxTopDisplay = new TextDisplay();
        private TextDisplay m_BoxBottomDisplay = new TextDisplay();
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();

        /// <summary>
        /// Wires the dialog commands once a parameters object is available. Base wiring runs first,
        /// then the graph-specific wiring, then the object is stored in ParametersObject. The
        /// RelayCommands created afterwards read ParametersObject only when they execute, so they
        /// forward the object passed here. Calling this again replaces every command instance with
        /// a new one.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            WireGraphsCommands(pMainParametersObject);

            // store the parameters wrapper object so we can access it from the commandsm
            ParametersObject = pMainParametersObject;
            // Each handler is a method of this class that passes the command parameter to the
            // model interface. When no interface can be resolved, executing the command does
            // nothing.
            SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);

            SelectBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        #region Commands Interface importer

        /// <summary>
        /// Resolves the model interface on every access. ParametersObject must be a
        /// GraphsViewModelMainBase whose ModelInterface is not null and implements
        /// IBoxPlots2DModel. If any step fails, including a ModelInterface of another type (because
        /// the cast uses as), the result is null and the command handlers skip their call.
        /// </summary>
        Nodes.Graphs.IBoxPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null
                    && ParametersObject is GraphsViewModelMainBase)
                {
                    var modelNodeWrapper = ParametersObject as GraphsViewModelMainBase;

                    if (modelNodeWrapper.ModelInterface != null)
                    {
                        return modelNodeWrapper.ModelInterface as Nodes.Graphs.IBoxPlots2DModel;
                    }
                }

                return null;
            }
        }

        #endregion Commands Interface Importer

        #region Command defs

        #region Button Select Variable Case Labels

        /// <summary>
        /// Excluded from XML, so serialization writes the option values but not the command
        /// objects. The setter is private, so only WireCommands assigns it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Sends the command parameter and a ViewModelEventArgs wrapping ParametersObject to the
        /// model, which handles choosing the case labels variable. CommandsInterface is resolved
        /// twice, once for the null check and once for the call.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion Button Select Variable Case Labels

        #region Button Select Variable Multiple Subset

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Opens the multiple-subset dialog through the model interface, using the same forwarding
        /// pattern and the same null guard as the other selection commands.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion Button Select Variable Multiple Subset

        #region Button Select Variable First Variable Codes

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Asks the model to select codes for the first variable. Like the other handlers, it does
        /// nothing when CommandsInterface cannot be resolved.
        /// </summary>
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion Button Select Variable First Variable Codes

        #endregion Command Defs

        #endregion Commands

        #region Properties

        /// <summary>
        /// While a macro is being recorded, builds a quoted pair from the macro values of the first
        /// and second variable displays: if MacroValue yields A and B, the result is "A | B"
        /// including the quotes. Otherwise it returns the prepared string held in
        /// m_VariablesStringForMacro.
        /// </summary>
        protected override String VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                } else {
                return this.m_VariablesStringForMacro;
            }
        }
        }

        #region Graph Type

        /// <summary>
        /// Graph types quick index.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            // Only the first two graph types have a quick position. The other three report -1,
            // which a WPF selector bound to this index treats as no selection.
            get
            {
                switch (GraphType)
                {
                    case TypeOfBoxPlot.tobp_XrangeYIncrease:
                        return 0;
                    case TypeOfBoxPlot.tobp_yRangeXIncrease:
                        return 1;
                    default:
                        return -1;
                }
            }

            // Positions 0 and 1 are passed on to GraphTypesIndex, which sets GraphType and
            // announces every dependent property. Any other value changes nothing, but both index
            // notifications are still raised.
            set
            {
                switch (value)
                {
                    case 0:
                        GraphTypesIndex = 0;
                        break;
                    case 1:
                        GraphTypesIndex = 1;
                        break;
                }
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        /// <summary>
        /// Graph type.
        /// </summary>
        public TypeOfBoxPlot GraphType
        {
            get
            {
                return this.m_iGraphType;
            }

            set
            {
                this.m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }

        /// <summary>
        /// Graph types index.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            // Maps the five graph types to dialog positions 0 to 4. WhiskerEnabled, BoxEnabled,
            // ColumnStyleEnabled, MidPointColumnHeader and the preview visibility getters all test
            // these position numbers. A graph type outside the five throws a plain Exception, and
            // so does every getter that reads this index.
            get
            {
                switch (GraphType)
                {
                    case TypeOfBoxPlot.tobp_XrangeYIncrease:
                        return 0;
                    case TypeOfBoxPlot.tobp_yRangeXIncrease:
                        return 1;
                    case TypeOfBoxPlot.tobp_xRangeYIncrease:
                        return 2;
                    case TypeOfBoxPlot.tobp_XrangeYRange:
                        return 3;
                    case TypeOfBoxPlot.tobp_YrangeXrange:
                        return 4;
                    default:
                        throw new Exception();
                }
            }

            // Inverse of the getter. A position outside 0 to 4 throws before GraphType changes and
            // before any notification is raised.
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfBoxPlot.tobp_XrangeYIncrease;
                        break;
                    case 1:
                        GraphType = TypeOfBoxPlot.tobp_yRangeXIncrease;
                        break;
                    case 2:
                        GraphType = TypeOfBoxPlot.tobp_xRangeYIncrease;
                        break;
                    case 3:
                        GraphType = TypeOfBoxPlot.tobp_XrangeYRange;
                        break;
                    case 4:
                        GraphType = TypeOfBoxPlot.tobp_YrangeXrange;
                        break;
                    default:
                        throw new Exception();
                }
                // Every property derived from the graph type is announced again here, because
                // those getters compute their value and hold no state that a binding could observe
                // changing.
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

        #endregion Graph types

        #region Graph Type 2
        /// <summary>
        /// Graph types 2 index.
        /// </summary>
        [XmlIgnore]
        public int GraphTypes2Index
        {
            // Quick mode is position 0 and advanced mode is position 1. Any other mode value
            // throws a plain Exception.
            get
            {
                switch (GraphTypeBoxPlotMode)
                {
                    case BoxPlotMode.QUICK_BOXPLOT:
                        return 0;
                    case BoxPlotMode.ADVANCED_BOXPLOT:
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
                        GraphTypeBoxPlotMode = BoxPlotMode.QUICK_BOXPLOT;
                        break;
                    case 1:
                        GraphTypeBoxPlotMode = BoxPlotMode.ADVANCED_BOXPLOT;
                        break;
                    default:
                        throw new Exception();
                }

                // MultipleBoxLayoutIsEnabled is computed from this index, so it is announced again
                // after the mode changes.
                OnPropertyChanged("GraphTypes2Index");
                OnPropertyChanged("MultipleBoxLayoutIsEnabled");
            }
        }

        /// <summary>
        /// Graph type 2.
        /// </summary>
        public BoxPlotMode GraphTypeBoxPlotMode
        {
            get
            {
                return this.m_iGraphTypeBoxPlotMode;
            }

            set
            {
                this.m_iGraphTypeBoxPlotMode = value;
                OnPropertyChanged("GraphTypeBoxPlotMode");
            }
        }
        #endregion Graph type 2

        #region Fit
        /// <summary>
        /// Fit type index.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            // Nine fit types map to positions 0 to 8. An unmapped enum value throws on read, and
            // assigning a position outside 0 to 8 throws before FitType changes.
            get
            {
                switch (FitType)
                {
                    case TypeOfFit.toSplineCubic: // Spline
                        return 0;
                    case TypeOfFit.toLinear: // Linear
                        return 1;
                    case TypeOfFit.toExponential: // Exponential
                        return 2;
                    case TypeOfFit.toLogarithmic: // Logarithmic
                        return 3;
                    case TypeOfFit.toPower: // Power
                        return 4;
                    case TypeOfFit.toPolynomial2: // Quadratic
                        return 5;
                    case TypeOfFit.toPolynomial3: // Cubic
                        return 6;
                    case TypeOfFit.toPolynomial4: // Quartic
                        return 7;
                    case TypeOfFit.toPolynomial5: // Quintic
                        return 8;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = TypeOfFit.toSplineCubic;
                        break;
                    case 1:
                        FitType = TypeOfFit.toLinear;
                        break;
                    case 2:
                        FitType = TypeOfFit.toExponential;
                        break;
                    case 3:
                        FitType = TypeOfFit.toLogarithmic;
                        break;
                    case 4:
                        FitType = TypeOfFit.toPower;
                        break;
                    case 5:
                        FitType = TypeOfFit.toPolynomial2;
                        break;
                    case 6:
                        FitType = TypeOfFit.toPolynomial3;
                        break;
                    case 7:
                        FitType = TypeOfFit.toPolynomial4;
                        break;
                    case 8:
                        FitType = TypeOfFit.toPolynomial5;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FitTypeIndex");
            }
        }

        /// <summary>
        /// Fit type.
        /// </summary>
        public TypeOfFit FitType
        {
            get
            {
                return this.m_iFitType;
            }

            set
            {
                this.m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }
        #endregion Fit


        #region WhiskersBox Display Properties

        #region WhiskerDisplays
        /// <summary>
        /// Every read rebuilds all whisker label strings through ConstructStringWhiskerDisplay,
        /// then wraps the top string in a new TextDisplay that uses it for all three of its texts.
        /// </summary>
        [XmlIgnore]
        public TextDisplay WhiskerTopDisplay
        {
            set
            {
                this.m_WhiskerTopDisplay = value;
                OnPropertyChanged("WhiskerTopDisplay");
            }

            get
            {
                ConstructStringWhiskerDisplay();
                m_WhiskerTopDisplay = new TextDisplay(m_sWhiskerTopString, m_sWhiskerTopString, this.m_sWhiskerTopString);
                return this.m_WhiskerTopDisplay;
            }
        }

        /// <summary>
        /// The middle string is the mean or median resource text, chosen only by ColumnValueIndex.
        /// It does not depend on the whisker statistic or its coefficient.
        /// </summary>
        [XmlIgnore]
        public TextDisplay WhiskerMidDisplay
        {
            set
            {
                this.m_WhiskerMidDisplay = value;
                OnPropertyChanged("WhiskerMidDisplay");
            }

            get
            {
                ConstructStringWhiskerDisplay();
                m_WhiskerMidDisplay = new TextDisplay(m_sWhiskerMidString, m_sWhiskerMidString, m_sWhiskerMidString);
                return this.m_WhiskerMidDisplay;
            }
        }

        /// <summary>
        /// Rebuilt on every read like the top display. The bottom string is the mirror of the top
        /// one: minus instead of plus, or the minimum instead of the maximum.
        /// </summary>
        [XmlIgnore]
        public TextDisplay WhiskerBottomDisplay
        {
            set
            {
                this.m_WhiskerBottomDisplay = value;
                OnPropertyChanged("WhiskerBottomDisplay");
            }

            get
            {
                ConstructStringWhiskerDisplay();
                m_WhiskerBottomDisplay = new TextDisplay(m_sWhiskerBottomString, m_sWhiskerBottomString ,m_sWhiskerBottomString);
                return this.m_WhiskerBottomDisplay;
            }
        }

        /// <summary>
        /// Builds the top, middle and bottom whisker labels from the middle-point statistic, the
        /// active whisker statistic and its coefficient. ColumnValueIndex 0 or 2 selects the mean
        /// branch, and 1 or 3 the median branch. The coefficient is compared exactly with 1: at 1
        /// the label leaves it out, giving MEAN+SD, while at 2 it gives MEAN+2*SD. Here MEAN and SD
        /// stand for the resource texts.
        /// </summary>
        public void ConstructStringWhiskerDisplay() 
        {
            // string.Format with no format provider uses the current culture, so a coefficient
            // such as 0.95 can appear with a comma as the decimal separator.
            string sToDisplay = string.Format("{0}", WhiskerCoefficientNumUpDown);
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
            {
                m_sWhiskerMidString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
                // The cases follow WhiskerIndexMean: 0 standard deviation, 1 standard error, 2
                // confidence interval, 3 non-outlier range, 4 min-max, 5 constant.
                // WhiskerIndexMean throws for an unmapped enum value, so this method throws as
                // well.
                switch (WhiskerIndexMean)
                {
                    case 0:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    case 1:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    case 2:
                        // For the confidence interval the coefficient is a level, written before
                        // the interval text with a space. The default 0.95 yields MEAN+0.95 CI on
                        // top and MEAN-0.95 CI at the bottom.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1} {2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1} {2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        break;
                    case 3:
                        // The range-based cases do not include the mean. The coefficient scales
                        // the range ends, so a coefficient of 2 gives 2*NONOUTLIERMAX on top and
                        // 2*NONOUTLIERMIN at the bottom.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    case 4:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // The constant case always shows the coefficient, even when it is exactly 1.
                    // The default therefore gives MEAN+1 and MEAN-1.
                    case 5:
                        m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay);
                        break;
                    default:
                        break;
                }
            }
            else // Median
            {
                m_sWhiskerMidString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;
                // The cases follow WhiskerIndexMedian: 0 percentiles, 1 non-outlier range, 2
                // min-max, 3 constant.
                switch (WhiskerIndexMedian)
                {
                    case 0:
                        // The coefficient is the lower percentile, and the upper one is its
                        // complement to 100. The default 1 gives 99% on top and 1% at the bottom.
                        // The spinner range of 0.01 to 50 reported by Whisker1NumMin and
                        // Whisker1NumMax keeps the top at or above the bottom.
                        sToDisplay = string.Format("{0}", 100 - WhiskerCoefficientNumUpDown);
                        m_sWhiskerTopString = string.Format("{0}%", sToDisplay);
                        sToDisplay = string.Format("{0}", WhiskerCoefficientNumUpDown);
                        m_sWhiskerBottomString = string.Format("{0}%", sToDisplay);
                        break;
                    case 1:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    case 2:
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // Like the mean constant case, the coefficient is always shown, offset from
                    // the median: MEDIAN+1 and MEDIAN-1 for the default value.
                    case 3:
                        m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sToDisplay);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, sToDisplay);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion WhiskerDisplays

        #region BoxDisplays
        [XmlIgnore]
        public TextDisplay BoxTopDisplay
        {
            set
            {
                this.m_BoxTopDisplay = value;
                OnPropertyChanged("BoxTopDisplay");
            }

            get
            {
                ConstructStringBoxDisplay();
                m_BoxTopDisplay = new TextDisplay(m_sBoxTopString, m_sBoxTopString, this.m_sBoxTopString);
                return this.m_BoxTopDisplay;
            }
        }

        [XmlIgnore]
        public TextDisplay BoxBottomDisplay
        {
            set
            {
                this.m_BoxBottomDisplay = value;
                OnPropertyChanged("BoxBottomDisplay");
            }

            get
            {
                ConstructStringBoxDisplay();
                m_BoxBottomDisplay = new TextDisplay(m_sBoxBottomString, m_sBoxBottomString, this.m_sBoxBottomString);
                return this.m_BoxBottomDisplay;
            }
        }

        /// <summary>
        /// Builds the top and bottom box labels the same way as the whisker labels, but from
        /// BoxIndexMean or BoxIndexMedian and BoxCoefficientNumUpDown. The box has no middle label.
        /// Its mean list has no non-outlier case, so positions 3 and 4 here are min-max and
        /// constant.
        /// </summary>
        public void ConstructStringBoxDisplay()
        {
            string sToDisplay = string.Format("{0}", BoxCoefficientNumUpDown);
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
            {
                switch (BoxIndexMean)
                {
                    case 0:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            m_sBoxTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sBoxBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    case 1:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sBoxTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    // The box confidence interval puts the same text on both edges and leaves out
                    // the mean prefix. The default 0.95 gives 0.95*CI for top and bottom alike.
                    case 2:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sBoxBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            m_sBoxTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                            m_sBoxBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                        }
                        break;
                    // Mean plus a multiple of the maximum on top and mean minus a multiple of the
                    // minimum at the bottom: MEAN+2*MAX and MEAN-2*MIN for a coefficient of 2.
                    case 3:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sBoxTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        break;
                    // For a constant box both edges show just the coefficient. There is no special
                    // case for 1.
                    case 4:
                        m_sBoxTopString = string.Format("{0}", sToDisplay);
                        m_sBoxBottomString = string.Format("{0}", sToDisplay);
                        break;
                    default:
                        break;
                }
            }
            else // Median
            {
                switch (BoxIndexMedian)
                {
                    case 0:
                        // With the default box percentile of 25, the top becomes 75% and the
                        // bottom 25%. The spinner keeps the value between 0.01 and 50, so the top
                        // never falls below the bottom.
                        sToDisplay = string.Format("{0}", 100 - BoxCoefficientNumUpDown);
                        m_sBoxTopString = string.Format("{0}%", sToDisplay);
                        sToDisplay = string.Format("{0}", BoxCoefficientNumUpDown);
                        m_sBoxBottomString = string.Format("{0}%", sToDisplay);
                        break;
                    // The median min-max box scales the range ends only, for example 2*MAX and
                    // 2*MIN. A coefficient of exactly 1 shows the bare resource texts.
                    case 1:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}*{1}", sToDisplay, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sBoxTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sBoxBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    case 2:
                        m_sBoxTopString = string.Format("{0}", sToDisplay);
                        m_sBoxBottomString = string.Format("{0}", sToDisplay);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion BoxDisplays

        #endregion WhiskersBox Display Properties

        #region Unique Values Enabled

        /// <summary>
        /// Unique values enabled.
        /// </summary>
        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            // Mirrors IntervalsUniqueValues. The setter ignores its value and only raises the
            // notification. IntervalsUniqueValues raises that notification itself whenever it is
            // assigned.
            get
            {
                if (IntervalsUniqueValues)
                {
                    return true;
                }

                return false;
            }

            set
            {
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }

        #endregion Unique Values Enabled

        #region BoundariesCodesVisibility
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            // True as soon as a second variable string is set, whatever its contents, and false
            // while it is null. The setter only raises the notification.
            get
            {                
                 if (SecondVariableString != null)
                {
                    return true;
                }

                return false;

            }

            set
            {
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }
        #endregion

        #region Codes Button Enabled

        /// <summary>
        /// Codes button enabled.
        /// </summary>
        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            // Mirrors IntervalsCodes, whose setter announces this name, so the codes button
            // follows the codes interval mode.
            get
            {
                if (IntervalsCodes)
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

        #endregion Codes Button Enabled

        #region Category Plot Style

        /// <summary>
        /// Automatically set intervals.
        /// </summary>
        public bool IntervalAuto
        {
            get
            {
                return this.m_bIntervalAuto;
            }

            set
            {
                this.m_bIntervalAuto = value;
                OnPropertyChanged("IntervalAuto");
            }
        }

        /// <summary>
        /// Integer mode.
        /// </summary>
        public bool IntervalsIntegerMode
        {
            get
            {
                return this.m_bIntervalsIntegerMode;
            }

            // Selecting this mode clears the other five through their property setters. Those
            // setters receive false, and their false branch clears nothing, so the chain never
            // comes back here. After clearing, the flag is stored, and every member of the group
            // plus the three visibility properties are announced, because all of them may have
            // changed.
            set
            {
                if (value)
                {
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                this.m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");

                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");

                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Unique values.
        /// </summary>
        public bool IntervalsUniqueValues
        {
            get
            {
                return this.m_bIntervalsUniqueValues;
            }

            // Uses the same exclusive pattern as IntervalsIntegerMode. It also announces
            // UniqueValuesEnabled, which mirrors this flag.
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                this.m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");

                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("UniqueValuesEnabled");
                OnPropertyChanged("IntervalsBoundaries");


                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Categories.
        /// </summary>
        public bool IntervalsCategories
        {
            get
            {
                return this.m_bIntervalsCategories;
            }

            // Same exclusive pattern. Selecting categories clears the other five modes before
            // storing the new value.
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                this.m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");

                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");


                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Codes.
        /// </summary>
        public bool IntervalsCodes
        {
            get
            {
                return this.m_bIntervalsCodes;
            }

            // Same exclusive pattern. It also announces CodesButtonEnabled, whose getter mirrors
            // this flag.
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                this.m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");

                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");


                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        /// <summary>
        /// Subsets.
        /// </summary>
        public bool IntervalsSubsets
        {
            get
            {
                return this.m_bIntervalsSubsets;
            }

            // Same exclusive pattern. It also announces SecondVariableDisplay, because that getter
            // shows the multiple-subsets label while this flag is true and the categorical
            // predictor otherwise.
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                this.m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");

                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundaries");


                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("SecondVariableDisplay");

            }
        }

        /// <summary>
        /// Boudaries
        /// </summary>
        public bool IntervalsBoundaries
        {
            get
            {
                return this.m_bIntervalsBoundaries;
            }

            // Same exclusive pattern. IntervalsBoundariesVisibility follows this flag, so the
            // boundary controls appear only while this mode is selected.
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                this.m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");

                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");


                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Quick mode unsorted.
        /// </summary>
        public bool QuickUnsorted
        {
            get
            {
                return this.m_bQuickUnsorted;
            }

            set
            {
                // Setting true clears QuickAsc and QuickDesc through their setters, which only
                // clear when given true, so nothing recurses. Setting false leaves the other two
                // unchanged.
                if (value)
                {
                    QuickAsc = false;
                    QuickDesc = false;
                }
                this.m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }

        /// <summary>
        /// Quick mode ascending.
        /// </summary>
        public bool QuickAsc
        {
            get
            {
                return this.m_bQuickAsc;
            }

            set
            {
                // Same exclusive pattern: unsorted and descending are cleared first, then the
                // value is stored and all three sort names are announced.
                if (value)
                {
                    QuickUnsorted = false;
                    QuickDesc = false;
                }
                this.m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }

        /// <summary>
        /// Quick mode descending.
        /// </summary>
        public bool QuickDesc
        {
            get
            {
                return this.m_bQuickDesc;
            }

            set
            {
                // Same exclusive pattern as QuickAsc, with ascending and unsorted cleared when
                // descending is chosen.
                if (value)
                {
                    QuickUnsorted = false;
                    QuickAsc = false;
                }
                this.m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }

        /// <summary>
        /// Categories number up down.
        /// </summary>
        public int CategoriesNumUpDown
        {
            get
            {
                return this.m_iCategoriesNumUpDown;
            }

            set
            {
                this.m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }
        }

        #endregion Quick

        #region Advanced Whisker

        /// <summary>
        /// Mean whisker value.
        /// </summary>
        public MeanWhiskerValueType MeanWhiskerValue
        {
            get
            {
                return this.m_iMeanWhiskerValue;
            }

            set
            {
                this.m_iMeanWhiskerValue = value;
                OnPropertyChanged("MeanWhiskerValue");
            }
        }

        /// <summary>
        /// Whisker index mean.
        /// </summary>
        [XmlIgnore]
        public int WhiskerIndexMean
        {
            get
            {
                // Maps the six mean whisker statistics to positions 0 to 5.
                // ConstructStringWhiskerDisplay, WhiskerCoefficientNumUpDown and the whisker
                // spinner getters switch on these same positions. An unmapped enum value throws,
                // which makes those dependents throw too whenever they are in the mean branch.
                switch (MeanWhiskerValue)
                {
                    case MeanWhiskerValueType.bv_Mean_StdDev:
                        return 0;
                    case MeanWhiskerValueType.bv_Mean_StdErr:
                        return 1;
                    case MeanWhiskerValueType.bv_Mean_ConfInterval:
                        return 2;
                    case MeanWhiskerValueType.bv_Mean_NonOutlierRange:
                        return 3;
                    case MeanWhiskerValueType.bv_Mean_MinMax:
                        return 4;
                    case MeanWhiskerValueType.bv_Mean_Constant:
                        return 5;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Changing the statistic also changes which coefficient field is active. The
                // coefficient, its limits, increment, error text and all three whisker labels are
                // therefore announced again after the switch; an out-of-range position throws
                // first.
                switch (value)
                {
                    case 0:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_StdDev;
                        break;
                    case 1:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_StdErr;
                        break;
                    case 2:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_ConfInterval;
                        break;
                    case 3:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_NonOutlierRange;
                        break;
                    case 4:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_MinMax;                        
                        break;
                    case 5:
                        MeanWhiskerValue = MeanWhiskerValueType.bv_Mean_Constant;
                        break;
                    default:
                        throw new Exception();
                }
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
        /// Median whisker value.
        /// </summary>
        public MedianWhiskerValueType MedianWhiskerValue
        {
            get
            {
                return this.m_iMedianWhiskerValue;
            }

            set
            {
                this.m_iMedianWhiskerValue = value;
                OnPropertyChanged("MedianWhiskerValue");
            }
        }

        /// <summary>
        /// Whisker index median.
        /// </summary>
        [XmlIgnore]
        public int WhiskerIndexMedian
        {
            get
            {
                // Maps the four median whisker statistics to positions 0 to 3. These are the cases
                // used by the median branch of the whisker label, coefficient and limit getters.
                switch (MedianWhiskerValue)
                {
                    case MedianWhiskerValueType.wv_Median_25thAnd75thPercentiles:
                        return 0;
                    case MedianWhiskerValueType.wv_Median_NonOutlierRange:
                        return 1;
                    case MedianWhiskerValueType.wv_Median_MinMax:
                        return 2;
                    case MedianWhiskerValueType.wv_Median_Constant:
                        return 3;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Inverse mapping. It is followed by the same set of re-announcements as the mean
                // setter, because the active median coefficient and its limits change with the
                // statistic.
                switch (value)
                {
                    case 0:
                        MedianWhiskerValue = MedianWhiskerValueType.wv_Median_25thAnd75thPercentiles;
                        break;
                    case 1:
                        MedianWhiskerValue = MedianWhiskerValueType.wv_Median_NonOutlierRange;
                        break;
                    case 2:
                        MedianWhiskerValue = MedianWhiskerValueType.wv_Median_MinMax;
                        break;
                    case 3:
                        MedianWhiskerValue = MedianWhiskerValueType.wv_Median_Constant;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("WhiskerIndexMedian");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");                

                OnPropertyChanged("WhiskerUpDownIncrement");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }

        #endregion Advanced Whisker

        #region Whisker Enabled

        /// <summary>
        /// Whisker enabled.
        /// </summary>
        [XmlIgnore]
        public bool WhiskerEnabled
        {
            get
            {
                // Computed from the graph type: false only at GraphTypesIndex 2, where
                // WhiskerTopDisplayVisible is hidden as well. The GraphTypesIndex setter announces
                // this name.
                if (GraphTypesIndex == 2)
                {
                    return false;
                }

                return true;
            }

            set
            {
                this.m_bWhiskerEnabled = value;
                OnPropertyChanged("WhiskerEnabled");
            }
        }

        #endregion Whisker Enabled

        #region Advanced Box

        /// <summary>
        /// Box enabled.
        /// </summary>
        [XmlIgnore]
        public bool BoxEnabled
        {
            get
            {
                // True at graph positions 0 and 2 and false at 1, 3 and 4, matching
                // BoxTopDisplayVisible.
                if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
                {
                    return true;
                }
                return false;
            }

            set
            {
                this.m_bBoxEnabled = value;
                OnPropertyChanged("BoxEnabled");
            }
        }

        /// <summary>
        /// Up Down coefficient for whisker
        /// </summary>
        public double WhiskerCoefficientNumUpDown
        {
            get
            {
                // Returns the stored coefficient of the statistic currently selected:
                // WhiskerIndexMean picks it in the mean branch, WhiskerIndexMedian in the median
                // branch. With the initial settings (median middle point, non-outlier range) this
                // is WhiskerMedianNonOutlierRange, which is 1.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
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
                        default:
                            break;
                    }
                }
                else // Median
                {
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
                        default:
                            break;
                    }
                }

                return this.m_dWhiskerCoefficientNumUpDown;
            }
            set
            {
                // Writes the value into the field of the active statistic only. Switching
                // statistics later brings back that statistic's own value, not this one.
                // Afterwards the labels, limits and error message that depend on the coefficient
                // are announced.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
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
                        default:
                            break;
                    }
                }
                else // Median
                {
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
                        default:
                            break;
                    }
                }

                this.m_dWhiskerCoefficientNumUpDown = value;
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }

        #endregion Advanced Box

        #region Plot 1 Box

        /// <summary>
        /// Mean box value.
        /// </summary>
        public MeanBoxValueType MeanBoxValue
        {
            get
            {
                return this.m_iMeanBoxValue;
            }

            set
            {
                this.m_iMeanBoxValue = value;
                OnPropertyChanged("MeanBoxValue");
            }
        }

        /// <summary>
        /// Box index mean.
        /// </summary>
        [XmlIgnore]
        public int BoxIndexMean
        {
            get
            {
                // Maps the five mean box statistics to positions 0 to 4. There is no non-outlier
                // entry, so min-max is 3 and constant is 4, unlike the whisker list.
                switch (MeanBoxValue)
                {
                    case MeanBoxValueType.mbv_Mean_StdDev:
                        return 0;
                    case MeanBoxValueType.mbv_Mean_StdErr:
                        return 1;
                    case MeanBoxValueType.mbv_Mean_ConfInterval:
                        return 2;
                    case MeanBoxValueType.mbv_Mean_MinMax:
                        return 3;
                    case MeanBoxValueType.mbv_Mean_Constant:
                        return 4;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // After the statistic changes, the active box coefficient, its limits, increment,
                // error text and both box labels are announced. An unmapped position throws before
                // any of this happens.
                switch (value)
                {
                    case 0:
                        MeanBoxValue = MeanBoxValueType.mbv_Mean_StdDev;
                        break;
                    case 1:
                        MeanBoxValue = MeanBoxValueType.mbv_Mean_StdErr;
                        break;
                    case 2:
                        MeanBoxValue = MeanBoxValueType.mbv_Mean_ConfInterval;
                        break;
                    case 3:
                        MeanBoxValue = MeanBoxValueType.mbv_Mean_MinMax;
                        break;
                    case 4:
                        MeanBoxValue = MeanBoxValueType.mbv_Mean_Constant;
                        break;
                    default:
                        throw new Exception();
                }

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

        /// <summary>
        /// Mean box value.
        /// </summary>
        public MedianBoxValueType MedianBoxValue
        {
            get
            {
                return this.m_iMedianBoxValue;
            }

            set
            {
                this.m_iMedianBoxValue = value;
                OnPropertyChanged("MedianBoxValue");
            }
        }

        /// <summary>
        /// Box index Median.
        /// </summary>
        [XmlIgnore]
        public int BoxIndexMedian
        {
            get
            {
                // Maps the three median box statistics to positions 0 to 2: percentiles, min-max
                // and constant. An unmapped enum value, including one still at its default,
                // throws.
                switch (MedianBoxValue)
                {
                    case MedianBoxValueType.bbv_Median_25thAnd75thPercentiles:
                        return 0;
                    case MedianBoxValueType.bbv_Median_MinMax:
                        return 1;
                    case MedianBoxValueType.bbv_Median_Constant:
                        return 2;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Inverse mapping, followed by the same box re-announcements as BoxIndexMean.
                switch (value)
                {
                    case 0:
                        MedianBoxValue = MedianBoxValueType.bbv_Median_25thAnd75thPercentiles;
                        break;
                    case 1:
                        MedianBoxValue = MedianBoxValueType.bbv_Median_MinMax;
                        break;
                    case 2:
                        MedianBoxValue = MedianBoxValueType.bbv_Median_Constant;
                        break;
                    default:
                        throw new Exception();
                }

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

        #endregion Plot 1 Box

        #region Plot 1 Box Enabled & Box Coefficient Max Value

        /// <summary>
        /// Up Down coefficient for form attributes.
        /// </summary>
        public double BoxCoefficientNumUpDown
        {
            get
            {
                // Selects the stored box coefficient the same way as WhiskerCoefficientNumUpDown.
                // For example, with a mean middle point and BoxIndexMean 1 it returns
                // BoxMeanStdErr, which is 1 by default. With a median middle point and percentiles
                // it returns BoxMedianPercentiles, which is 25 by default.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    switch (BoxIndexMean)
                    {
                        case 0:
                            return BoxMeanStdDev;
                        case 1:
                            return BoxMeanStdErr;
                        case 2:
                            return BoxMeanConfInterval;
                        case 3:
                            return BoxMeanMinMax;
                        case 4:
                            return BoxMeanConstant;
                        default:
                            break;
                    }
                }
                else // Median
                {
                    switch (BoxIndexMedian)
                    {
                        case 0:
                            return BoxMedianPercentiles;
                        case 1:
                            return BoxMedianMinMax;
                        case 2:
                            return BoxMedianConstant;
                        default:
                            break;
                    }
                }

                return this.m_dBoxCoefficientNumUpDown;
            }
            set
            {
                // Stores the value in the active statistic's field and in the shared field, then
                // announces the box labels, limits and error message.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    switch (BoxIndexMean)
                    {
                        case 0:
                            BoxMeanStdDev = value;
                            break;
                        case 1:
                            BoxMeanStdErr = value;
                            break;
                        case 2:
                            BoxMeanConfInterval = value;
                            break;
                        case 3:
                            BoxMeanMinMax = value;
                            break;
                        case 4:
                            BoxMeanConstant = value;
                            break;
                        default:
                            break;
                    }
                }
                else // Median
                {
                    switch (BoxIndexMedian)
                    {
                        case 0:
                            BoxMedianPercentiles = value;
                            break;
                        case 1:
                            BoxMedianMinMax = value;
                            break;
                        case 2:
                            BoxMedianConstant = value;
                            break;
                        default:
                            break;
                    }
                }

                this.m_dBoxCoefficientNumUpDown = value;
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        #endregion Box enabled value

        #region Outliers

        /// <summary>
        /// Outliers.
        /// </summary>
        public Outlier Outliers
        {
            get
            {
                return this.m_iOutliers;
            }

            set
            {
                this.m_iOutliers = value;
                OnPropertyChanged("Outliers");
            }
        }

        /// <summary>
        /// Outliers index.
        /// </summary>
        [XmlIgnore]
        public int OutliersIndex
        {
            get
            {
                // The dialog order differs from the enum names: extremes with midpoints 0,
                // extremes with outliers 1, none 2, outliers 3. The initial Outliers value gives
                // 3. Unmapped values and positions throw a plain Exception.
                switch (Outliers)
                {
                    case Outlier.ot_Outliers_ExtremesMidPoints:
                        return 0;
                    case Outlier.ot_Outliers_ExtremesOutlers:
                        return 1;
                    case Outlier.ot_Outliers_None:
                        return 2;
                    case Outlier.ot_Outliers_Outliers:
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
                        Outliers = Outlier.ot_Outliers_ExtremesMidPoints;
                        break;
                    case 1:
                        Outliers = Outlier.ot_Outliers_ExtremesOutlers;
                        break;
                    case 2:
                        Outliers = Outlier.ot_Outliers_None;
                        break;
                    case 3:
                        Outliers = Outlier.ot_Outliers_Outliers;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("OutliersIndex");
            }
        }

        #endregion Outliers

        #region Outliers Max Value

        /// <summary>
        /// Up Down coefficient for form attributes.
        /// </summary>
        public double OutliersCoefficientNumUpDown
        {
            get
            {
                // The outlier coefficient starts at 1.5 and is stored without any range check in
                // this class.
                return this.m_dOutliersCoefficientNumUpDown;
            }
            set
            {
                this.m_dOutliersCoefficientNumUpDown = value;
                OnPropertyChanged("OutliersCoefficientNumUpDown");
            }
        }

        #endregion Outliers

        #region Middle Point

        /// <summary>
        /// Column value index.
        /// </summary>
        [XmlIgnore]
        public int ColumnValueIndex
        {
            get
            {
                // Maps the middle-point statistic to the position the mean/median tests in this
                // class depend on: 0 mean, 1 median, 2 mean with confidence interval, 3 median
                // with percentiles. Positions 0 and 2 select the mean whisker and box lists, and 1
                // and 3 the median ones, which is why the code tests pairs of positions. Any other
                // value throws, so every one of those tests would throw too.
                switch (MiddlePointValue)
                {
                    case MidPoint.mp_MiddlePoint_MeanConfInterval:
                        return 2;
                    case MidPoint.bv_Mean:
                        return 0;
                    case MidPoint.bv_Median:
                        return 1;
                    case MidPoint.bbv_Median_25thAnd75thPercentiles:
                        return 3;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Changing the middle point switches every mean/median-dependent value at once:
                // list visibilities, whisker and box coefficients with their limits and error
                // texts, every label, and PooledVarianceEnabled. All of them are announced after
                // the new value is stored.
                switch (value)
                {
                    case 0:
                        MiddlePointValue = MidPoint.bv_Mean;
                        break;
                    case 1:
                        MiddlePointValue = MidPoint.bv_Median;
                        break;
                    case 2:
                        MiddlePointValue = MidPoint.mp_MiddlePoint_MeanConfInterval;
                        break;
                    case 3:
                        MiddlePointValue = MidPoint.bbv_Median_25thAnd75thPercentiles;
                        break;
                    default:
                        throw new Exception();
                }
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
                OnPropertyChanged("BoxUpDownErrorMessage");
                OnPropertyChanged("WhiskerUpDownErrorMessage");

            }
        }

        /// <summary>
        /// Middle point value.
        /// </summary>
        public MidPoint MiddlePointValue
        {
            get
            {
                return this.m_iMiddlePointValue;
            }

            set
            {
                this.m_iMiddlePointValue = value;
                OnPropertyChanged("MiddlePointValue");
            }
        }

        #endregion Middle Point

        #region Column Style

        /// <summary>
        /// Column style enabled.
        /// </summary>
        [XmlIgnore]
        public bool ColumnStyleEnabled
        {
            get
            {
                // Column style is disabled for graph positions 1 and 3 and enabled for 0, 2 and 4.
                if (GraphTypesIndex == 3 || GraphTypesIndex == 1)
                {
                    return false;
                }

                return true;
            }

            set
            {
                this.m_bColumnStyleEnabled = value;
                OnPropertyChanged("ColumnStyleEnabled");
            }
        }

        /// <summary>
        /// Column style.
        /// </summary>
        [XmlIgnore]
        public int ColumnStyleIndex
        {
            get
            {
                // Column is position 0 and point is position 1. MiddlePointStyle starts at its
                // enum default, and any unmapped value throws here.
                switch (MiddlePointStyle)
                {
                    case MidPointStyle.mps_MiddlePoint_Column:
                        return 0;
                    case MidPointStyle.mps_MiddlePoint_Point:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // The preview visibility getters combine this index with GraphTypesIndex, so they
                // are announced again whenever the style changes.
                switch (value)
                {
                    case 0:
                        MiddlePointStyle = MidPointStyle.mps_MiddlePoint_Column;
                        break;
                    case 1:
                        MiddlePointStyle = MidPointStyle.mps_MiddlePoint_Point;
                        break;
                    default:
                        throw new Exception();
                }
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
        /// Middle point style.
        /// </summary>
        public MidPointStyle MiddlePointStyle
        {
            get
            {
                return this.m_iMiddlePointStyle;
            }

            set
            {
                this.m_iMiddlePointStyle = value;
                OnPropertyChanged("MiddlePointStyle");
            }
        }

        #endregion ColumnStyle

        #region Mid Point Column Header

        /// <summary>
        /// Mid point column header.
        /// </summary>
        [XmlIgnore]
        public string MidPointColumnHeader
        {
            get
            {
                // Graph position 3 titles this section as a column. Every other graph type titles
                // it as a middle point. Both texts come from resources.
                if (GraphTypesIndex == 3)
                {
                    return Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                }
                else
                {
                    return Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
                }
            }

            set
            {
                this.m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }

        #endregion MidPointColumnHeader

        #region Pooled Variance

        /// <summary>
        /// Pooled variance enabled.
        /// </summary>
        [XmlIgnore]
        public bool PooledVarianceEnabled
        {
            get
            {
                // Pooled variance applies only to the mean middle points (ColumnValueIndex 0 or
                // 2). The ColumnValueIndex setter announces this name.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return false;
                }

                return true;
            }

            set
            {
                this.m_bColumnStyleEnabled = value;
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }

        /// <summary>
        /// Pooled variance.
        /// </summary>
        public bool PooledVariance
        {
            get
            {
                return this.m_bPooledVariance;
            }

            set
            {
                this.m_bPooledVariance = value;
                OnPropertyChanged("PooledVariance");
            }
        }

        #endregion Pooled Variance

        #region Layout

        /// <summary>
        /// Layout shift.
        /// </summary>
        public bool LayoutShifted
        {
            get
            {
                return this.m_bLayoutShifted;
            }

            set
            {
                // Setting true clears LayoutOverlaid through its setter. That setter only clears
                // when given true, so the pair does not loop, and both names are announced
                // afterwards.
                if (value)
                {
                    LayoutOverlaid = false;
                }
                this.m_bLayoutShifted = value;
                OnPropertyChanged("LayoutShifted");
                OnPropertyChanged("LayoutOverlaid");
            }
        }

        /// <summary>
        /// Layout overlaid.
        /// </summary>
        public bool LayoutOverlaid
        {
            get
            {
                return this.m_bLayoutOverlaid;
            }

            set
            {
                // The mirror of LayoutShifted. Choosing the overlaid layout clears the shifted one
                // before storing the value.
                if (value)
                {
                    LayoutShifted = false;
                }
                this.m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutShifted");
            }
        }

        #region Multiple Box layout enabled

        /// <summary>
        /// Multiple box layout is enabled.
        /// </summary>
        [XmlIgnore]
        public bool MultipleBoxLayoutIsEnabled
        {
            get
            {
                // Enabled only in advanced mode (GraphTypes2Index 1). The GraphTypes2Index setter
                // announces this name, and the setter here only raises the notification.
                if (GraphTypes2Index == 0) // Quick
                {
                    return false;
                }
                else // Custom
                {
                    return true;
                }
            }

            set
            {
                OnPropertyChanged("MultipleBoxLayoutIsEnabled");
            }
        }

        #endregion Multiple Box layout enabled

        #endregion Layout

        #region Options

        /// <summary>
        /// Kruskal-Wallis.
        /// </summary>
        public bool KruskalWallis
        {
            get
            {
                return this.m_bKruskalWallis;
            }

            set
            {
                this.m_bKruskalWallis = value;
                OnPropertyChanged("KruskalWallis");
            }
        }

        /// <summary>
        /// F test p.
        /// </summary>
        public bool FTestp
        {
            get
            {
                return this.m_bFTestp;
            }

            set
            {
                this.m_bFTestp = value;
                OnPropertyChanged("FTestp");
            }
        }

        /// <summary>
        /// Connect middle points.
        /// </summary>
        public bool ConnectMiddlePoints
        {
            get
            {
                return this.m_bConnectMiddlePoints;
            }

            set
            {
                this.m_bConnectMiddlePoints = value;
                OnPropertyChanged("ConnectMiddlePoints");
            }
        }

        /// <summary>
        /// Display raw data.
        /// </summary>
        public bool DisplayRawData
        {
            get
            {
                return this.m_bDisplayRawData;
            }

            set
            {
                this.m_bDisplayRawData = value;
                OnPropertyChanged("DisplayRawData");
            }
        }

        #endregion Options

        #region Whisker Limits

        #region Whisker Limits Maximum value

        /// <summary>
        /// Up down minumum unitly.
        /// </summary>
        [XmlIgnore]
        public double Whisker1NumMin
        {
            get
            {
                // Lower spinner limit for the active whisker coefficient: 0.1500001 for a mean
                // confidence level, 0.01 for a median percentile, and 1e-20 otherwise, which keeps
                // the coefficient strictly positive. For example, a median middle point with
                // percentiles gives a range of 0.01 to 50 when combined with Whisker1NumMax.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return 0.1500001;
                    }
                }
                else
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return 0.01;
                    }
                }

                return 0.00000000000000000001;
            }

            set
            {
                this.m_dWhisker1NumMin = value;
                OnPropertyChanged("Whisker1NumMin");
            }
        }

        /// <summary>
        /// Up down maximum value.
        /// </summary>
        [XmlIgnore]
        public double Whisker1NumMax
        {
            get
            {
                // Upper spinner limit: 0.99999999 keeps a confidence level below 1, and 50 keeps
                // the lower percentile at most half. All other statistics allow up to 32000.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return 0.99999999;
                    }
                }
                else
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
                this.m_dWhisker1NumMax = value;
                OnPropertyChanged("Whisker1NumMax");
            }
        }

        /// <summary>
        /// Up Down increment.
        /// </summary>
        [XmlIgnore]
        public double WhiskerUpDownIncrement
        {
            get
            {
                // The step is 0.01 only for a mean confidence level and 1 everywhere else,
                // including median percentiles.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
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
                this.m_dWhiskerUpDownIncrement = value;
                OnPropertyChanged("WhiskerUpDownIncrement");
            }
        }

        /// <summary>
        /// Up Down error message.
        /// </summary>
        [XmlIgnore]
        public string WhiskerUpDownErrorMessage
        {
            get
            {
                // Picks one of three range messages using the same conditions as the limits, so
                // the message shown matches the bounds in force. The message texts come from
                // resources.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (WhiskerIndexMean == 2)
                    {
                        return Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                    }
                }
                else
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                    }
                }

                return Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }

            set
            {
                this.m_sWhiskerUpDownErrorMessage = value;
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }

        #endregion Whisker Limits

        #endregion Whisker Limits

        #region Box Limits

        #region Box Limits Maximum value

        /// <summary>
        /// Up down minumum unitly.
        /// </summary>
        [XmlIgnore]
        public double Box1NumMin
        {
            get
            {
                // Same thresholds as Whisker1NumMin, but decided by BoxIndexMean 2 (confidence
                // interval) and BoxIndexMedian 0 (percentiles).
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (BoxIndexMean == 2)
                    {
                        return 0.1500001;
                    }
                }
                else
                {
                    if (BoxIndexMedian == 0)
                    {
                        return 0.01;
                    }
                }

                return 0.00000000000000000001;
            }

            set
            {
                this.m_dBox1NumMin = value;
                OnPropertyChanged("Box1NumMin");
            }
        }

        /// <summary>
        /// Up down maximum value.
        /// </summary>
        [XmlIgnore]
        public double Box1NumMax
        {
            get
            {
                // Same upper limits as Whisker1NumMax, decided by the box statistic: 0.99999999,
                // 50 or 32000.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (BoxIndexMean == 2)
                    {
                        return 0.99999999;
                    }
                }
                else
                {
                    if (BoxIndexMedian == 0)
                    {
                        return 50;
                    }
                }

                return 32000;
            }

            set
            {
                this.m_dBox1NumMax = value;
                OnPropertyChanged("Box1NumMax");
            }
        }

        /// <summary>
        /// Up Down increment.
        /// </summary>
        [XmlIgnore]
        public double BoxUpDownIncrement
        {
            get
            {
                // A 0.01 step applies only to the mean box confidence interval. All other box
                // statistics step by 1.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (BoxIndexMean == 2)
                    {
                        return 0.01;
                    }
                }

                return 1;
            }

            set
            {
                this.m_dBoxUpDownIncrement = value;
                OnPropertyChanged("BoxUpDownIncrement");
            }
        }

        /// <summary>
        /// Up Down error message.
        /// </summary>
        [XmlIgnore]
        public string BoxUpDownErrorMessage
        {
            get
            {
                // Chooses the box range message with the same conditions as Box1NumMin and
                // Box1NumMax.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2) // Mean
                {
                    if (BoxIndexMean == 2)
                    {
                        return Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                    }
                }
                else
                {
                    if (BoxIndexMedian == 0)
                    {
                        return Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                    }
                }

                return Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }

            set
            {
                this.m_sBoxUpDownErrorMessage = value;
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }

        #endregion Box Limits

        #endregion Box Limits

        #region Jitter

        /// <summary>
        /// Jitter.
        /// </summary>
        public BoxJitterOption Jitter
        {
            get
            {
                return this.m_iJitter;
            }

            set
            {
                this.m_iJitter = value;
                OnPropertyChanged("Jitter");
            }
        }

        /// <summary>
        /// Jitter index.
        /// </summary>
        [XmlIgnore]
        public int JitterIndex
        {
            get
            {
                // None is position 0, random 1 and uniform 2. Any other Jitter value throws a
                // plain Exception.
                switch (Jitter)
                {
                    case BoxJitterOption.boj_None:
                        return 0;
                    case BoxJitterOption.boj_Random:
                        return 1;
                    case BoxJitterOption.boj_Uniform:
                        return 2;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Positions outside 0 to 2 leave Jitter unchanged but still raise the JitterIndex
                // notification, unlike most index setters here, which throw.
                switch (value)
                {
                    case 0:
                        Jitter = BoxJitterOption.boj_None;
                        break;
                    case 1:
                        Jitter = BoxJitterOption.boj_Random;
                        break;
                    case 2:
                        Jitter = BoxJitterOption.boj_Uniform;
                        break;
                }
                OnPropertyChanged("JitterIndex");
            }
        }

        #endregion Jitter

        #region Jitter Width

        /// <summary>
        /// Up Down coefficient for form attributes.
        /// </summary>
        public int JitterWidthNumUpDown
        {
            get
            {
                return this.m_iJitterWidthNumUpDown;
            }
            set
            {
                // Stored as an integer with no range check in this class. The initial width is 50.
                this.m_iJitterWidthNumUpDown = value;
                OnPropertyChanged("JitterWidthNumUpDown");
            }
        }

        #endregion Jitter Width

        #region Trim Distant Extremes

        /// <summary>
        /// Up Down trim distant extremes
        /// </summary>
        public int TrimDistExtrNumUpDown
        {
            get
            {
                return this.m_iTrimDistExtrNumUpDown;
            }
            set
            {
                // Stored as an integer with no range check. The initial value is 0.
                this.m_iTrimDistExtrNumUpDown = value;
                OnPropertyChanged("TrimDistExtrNumUpDown");
            }
        }

        #endregion Trim Distant Extremes

        #region Multiple Subsets
        /// <summary>
        /// Информация об условии на множественные выборки
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                // Creates the condition on first read unless a macro is being recorded. Outside
                // recording, therefore, there is always an object to serialize. Every read also
                // copies the current ParametersObject into the condition, so it refers to the same
                // parameters object as this class.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_MultipleSubsetCondition == null)
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }

                if (m_MultipleSubsetCondition != null) m_MultipleSubsetCondition.ParametersObject = this.ParametersObject;

                return m_MultipleSubsetCondition;
            }

            set { m_MultipleSubsetCondition = value; }
        }

        public bool ShouldSerializeMultipleSubsets()
        {
            // Uses the ShouldSerialize naming pattern that XmlSerializer recognizes to decide
            // whether to write MultipleSubsets. & binds tighter than ||, so the result is true
            // outside macro recording. During recording it is true only when subsets mode is
            // selected and the condition's TextFileString is not empty. Because & does not
            // short-circuit, both of its operands are evaluated whenever the || reaches them.
            return IntervalsSubsets & MultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion Multiple Subsets

        #region Boundary Graph Display
        /// <summary>
        /// This is the triple display used in the node summary and dialog. It shows all of the boundary values in a concatenated form.
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Reads through to AdvPreviousBoundaryDisplay, so both names show the same freshly
            // built text.
            get { return AdvPreviousBoundaryDisplay; }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// This is the triple display used in the node summary and dialog. It shows all of the boundary values in a concatenated form.
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Rebuilt on every read. With SpecifyBoundaryRange set, it joins min, interval and
                // max with slashes, for example 0 / 1 / 10 for a minimum of 0, the default
                // interval of 1 and a maximum of 10. Otherwise it shows BoundaryText, which is
                // wrapped in quotes during macro recording. The same string fills all three texts
                // of the TextDisplay.
                if (SpecifyBoundaryRange)
                {
                    string boundariesString = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(boundariesString, boundariesString, boundariesString);
                }
                else
                {
                    string boundariesString = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(boundariesString, boundariesString, boundariesString);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                // Assigning raises notifications for both boundary display names, so bound views
                // read them again and receive the rebuilt text.
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        #endregion

        #region Whisker Box Visibility

        /// <summary>
        /// Whisker Box Visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskerValueMeanVisible
        {
            get
            {
                // Shows the mean whisker choices for ColumnValueIndex 0 or 2. Hidden, unlike
                // Collapsed, keeps the element's layout space in WPF.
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

        /// <summary>
        /// Whisker Box Visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskerValueMedianVisible
        {
            get
            {
                // The complement of WhiskerValueMeanVisible: visible for the median middle points
                // 1 and 3.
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

        /// <summary>
        /// Box Box Visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxValueMeanVisible
        {
            get
            {
                // Same rule as WhiskerValueMeanVisible, applied to the mean box choices.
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

        /// <summary>
        /// Box Box Visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxValueMedianVisible
        {
            get
            {
                // Same rule as WhiskerValueMedianVisible, applied to the median box choices.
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

        #endregion Whisker Box Visibility

        #region Box Box Visibility

        /// <summary>
        /// Whisker Display visbility
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskerTopDisplayVisible
        {
            get
            {
                // Visible for every graph type except position 2, the same position at which
                // WhiskerEnabled is false.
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

        /// <summary>
        /// Whisker Display visbility
        /// </summary>
        [XmlIgnore]
        public Visibility BoxTopDisplayVisible
        {
            get
            {
                // Visible for graph positions 0 and 2, the same rule as BoxEnabled.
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

        #endregion Box Box Visibility

        #region Quick To Advanced

        /// <summary>
        /// Box whiskers point visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxWhiskersPointVisible
        {
            get
            {
                // The preview visibilities select at most one preview for each pair of indices.
                // Position 0 shows the box-whisker point or line, position 4 the whisker point or
                // line, position 2 the box point or line (each chosen by ColumnStyleIndex 0 or 1),
                // position 3 the columns and position 1 high-low-close. ColumnStyleIndex is only
                // read once the graph position matches.
                if (GraphTypesIndex == 0)
                {
                    if (ColumnStyleIndex == 0)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxWhiskersPointVisible");
            }
        }

        /// <summary>
        /// Box whiskers point visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxWhiskersLineVisible
        {
            get
            {
                // The line variant of the box-whisker preview: graph position 0 with column style
                // 1.
                if (GraphTypesIndex == 0)
                {
                    if (ColumnStyleIndex == 1)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxWhiskersLineVisible");
            }
        }

        /// <summary>
        /// Whisker whiskers point visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskersPointVisible
        {
            get
            {
                // Whisker-only point preview: graph position 4 with column style 0.
                if (GraphTypesIndex == 4)
                {
                    if (ColumnStyleIndex == 0)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskersPointVisible");
            }
        }

        /// <summary>
        /// Whisker whiskers point visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility WhiskersLineVisible
        {
            get
            {
                // Whisker-only line preview: graph position 4 with column style 1.
                if (GraphTypesIndex == 4)
                {
                    if (ColumnStyleIndex == 1)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskersLineVisible");
            }
        }

        /// <summary>
        /// Box point visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxPointVisible
        {
            get
            {
                // Box-only point preview: graph position 2 with column style 0.
                if (GraphTypesIndex == 2)
                {
                    if (ColumnStyleIndex == 0)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxPointVisible");
            }
        }

        /// <summary>
        /// Box Line visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility BoxLineVisible
        {
            get
            {
                // Box-only line preview: graph position 2 with column style 1.
                if (GraphTypesIndex == 2)
                {
                    if (ColumnStyleIndex == 1)
                    {
                        return Visibility.Visible;
                    }
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxLineVisible");
            }
        }

        /// <summary>
        /// Columns visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility ColumnsVisible
        {
            get
            {
                // The column preview depends only on graph position 3. The column style is not
                // consulted.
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

        /// <summary>
        /// Columns visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility HiLowCloseVisible
        {
            get
            {
                // The high-low-close preview depends only on graph position 1.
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

        #endregion Quick To Advanced

        #region Advanced Quick
        #region Dialog Command
        #region OK

        /// <summary>
        /// Is called when OK button is clicked.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }

        /// <summary>
        /// Is called when OK button is clicked.
        /// </summary>
        /// <param name="val">Value.</param>
        public void HistogramBoundaryOK(object val)
        {
            // Lets the model handle the boundary dialog's OK, then announces
            // AdvPreviousBoundaryDisplay so the summary text is rebuilt from the current boundary
            // values. The notification is raised even when no model interface is available.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }

             OnPropertyChanged("AdvPreviousBoundaryDisplay");
        }

        #endregion OK
        #region show
        /// <summary>
        /// Is called when Enter boundaries from file type is selected.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }

        /// <summary>
        /// Is called when Select variable button is clicked.
        /// </summary>
        /// <param name="val">Original value.</param>
        public void HistogramBoundarySelection(object val)
        {
            // Asks the model to show the boundary dialog. With no model interface the call is
            // skipped and nothing else happens.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }

        }
        #endregion show

        #endregion Dialog Command

        #region Other Commands

        #region Specify Boundary Range

        /// <summary>
        /// Specify boundary range.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get
            {
                return this.m_bSpecifyBoundaryRange;
            }

            set
            {
                // Writes the EnterUpperBoundary backing field directly instead of calling its
                // setter, so no nested notification chain runs. The four related names are then
                // announced together. Setting false leaves EnterUpperBoundary unchanged.
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }
                this.m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");

                OnPropertyChanged("EnterUpperBoundary");

                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        #endregion Specify Boundary Range

        #region Enter Upper Boundary

        /// <summary>
        /// Enter upper boundary.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get
            {
                return this.m_bEnterUpperBoundary;
            }

            set
            {
                // The mirror of SpecifyBoundaryRange: it clears that backing field directly and
                // then announces both flags and both Enable properties.
                if (value)
                {
                    m_bSpecifyBoundaryRange = false;
                }
                this.m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");

                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        #endregion Enter Upper Boundary

        #region Boundary Min
        /// <summary>
        /// Boundary min.
        /// </summary>
        public double BoundaryMin
        {
            get
            {
                // Setting BoundaryMin, BoundaryInterval or BoundaryMax does not announce
                // AdvPreviousBoundaryDisplay. The summary picks up the new values when that
                // property is next read, for example after HistogramBoundaryOK raises its
                // notification.
                return this.m_dBoundaryMin;
            }

            set
            {
                this.m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }
        #endregion Boundary Min

        #region Boundary Interval
        /// <summary>
        /// Boundary interval.
        /// </summary>
        public double BoundaryInterval
        {
            get
            {
                // The step between boundaries, initially 1. It is shown between min and max in the
                // range summary text.
                return this.m_dBoundaryInterval;
            }

            set
            {
                this.m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }

        #endregion Boundary Interval

        #region Boundary Max
        /// <summary>
        /// Boundary max.
        /// </summary>
        public double BoundaryMax
        {
            get
            {
                // The upper end of the boundary range, shown last in the range summary text.
                return this.m_dBoundaryMax;
            }

            set
            {
                this.m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }

        #endregion Boundary Max

        #region Boundary Text

        /// <summary>
        /// Boundary text.
        /// </summary>
        public string BoundaryText
        {
            get
            {
                // During macro recording the stored text is returned surrounded by double quotes,
                // so a stored value abc reads back with a quote before and after it. Otherwise the
                // raw text is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", this.m_sBoundaryText);
                }
                else
                {
                    return this.m_sBoundaryText;
                }

            }

            set
            {
                // Stores the raw text. When SpecifyBoundaryRange is set, the assignment to
                // AdvPreviousBoundaryDisplay announces both boundary displays. Their getters still
                // rebuild from min, interval and max on the next read.
                this.m_sBoundaryText = value;
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value ,value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }

        #endregion Boundary Text

        #region Enable Specify Boundary Range

        /// <summary>
        /// Enable specify boundary range.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange. Both boundary setters announce this name.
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

        #endregion Enable Specify Boundary Range

        #region Enable Enter Boundary Range

        /// <summary>
        /// Enable enter boundary range.
        /// </summary>
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                // Mirrors EnterUpperBoundary. The setter only raises the notification.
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

        #endregion Enable Enter Boundary Range

        #region Boundaries Definition

        /// <summary>
        /// Boundaries definition.
        /// </summary>
        public TypeBoundaryDef BoundariesDefintion
        {
            get
            {
                return this.m_BoundariesDefintion;
            }

            set
            {
                this.m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        /// <summary>
        /// Boundaries definition index.
        /// </summary>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // From-minimum is position 0 and to-maximum is position 1. Other values throw on
                // read, and other positions throw on assignment before any notification.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.bd_FromMin:
                        return 0;
                    case TypeBoundaryDef.bd_ToMax:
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
                        BoundariesDefintion = TypeBoundaryDef.bd_FromMin;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.bd_ToMax;
                        break;
                    default:
                        throw new Exception();
               }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        #endregion Boundaries Definition

        #endregion Other Commands

        #region Conditional visibility

        /// <summary>
        /// Show group of controls according to the boundaries dialog box.
        /// </summary>
        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            get
            {
                // Visible only while the boundaries interval mode is selected. Every interval mode
                // setter announces this name.
                if (IntervalsBoundaries)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// Show group of controls according to the codes dialog box.
        /// </summary>
        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                // Visible only while the codes interval mode is selected.
                if (IntervalsCodes)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("IntervalsCodesVisibility");
            }
        }

        /// <summary>
        /// Show group of controls according to the subset dialog box.
        /// </summary>
        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                // Visible only while the subsets interval mode is selected. Its setter announces
                // both this name and the boundaries visibility.
                if (IntervalsSubsets)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        #endregion

        #endregion Advanced Quick

        #region View Model 2D Graph variables for XAML
        #region Z coordinate

        /// <summary>
        /// Z Coordinate item visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                // Always Collapsed, which in WPF removes the item from layout entirely. The setter
                // only raises the notification.
                return Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        #endregion Z coordinate

        #region V Coordinate

        /// <summary>
        /// V Coordinate item visibility.
        /// </summary>
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                // Always Collapsed, like the Z coordinate item.
                return Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        #endregion V Coordinate

        #region Display Options

        /// <summary>
        /// Display options enabled.
        /// </summary>
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
                // Always false, whatever is assigned. The setter only raises the notification.
                return false;
            }

            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }

        #endregion Display Options

        #region Hist Display Text Labels Options 1 Enabled

        /// <summary>
        /// Hist display text labels options 1 enabled.
        /// </summary>
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                // Always false, the same as DisplayOptionsEnabled.
                return false;
            }

            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        #endregion Hist Display Text Labels Options 1 Enabled
        #endregion View Model 2D Graph variables for XAML

        #region Categorical predictor override for context variables

        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // When subsets mode is selected outside macro recording, returns a new TextDisplay
                // of the multiple-subsets resource text and also stores it in
                // m_SecondVariableDisplayWithMultipleSubset. Otherwise it builds the categorical
                // predictor display from InputDescriptor for SecondVariableString on first need
                // and caches it. It stays null while InputDescriptor is null, and once cached it
                // is returned without reading SecondVariableString again.
                if (IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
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

        #endregion
        #region Coefficient Values

        /// <summary>
        /// Whisker coefficient for mean and standard deviation.
        /// </summary>
        public double WhiskerMeanStdDev
        {
            get
            {
                // Holds the whisker coefficient for the mean with standard deviation, read through
                // WhiskerCoefficientNumUpDown. Assigning it directly does not announce the
                // coefficient, limits or labels; only the WhiskerCoefficientNumUpDown setter does
                // that.
                return this.m_dWhiskerMeanStdDev;
            }

            set
            {
                this.m_dWhiskerMeanStdDev = value;
                OnPropertyChanged("WhiskerMeanStdDev");
            }
        }

        /// <summary>
        /// Whisker coefficient for mean and standard error.
        /// </summary>
        public double WhiskerMeanStdErr
        {
            get
            {
                return this.m_dWhiskerMeanStdErr;
            }

            set
            {
                this.m_dWhiskerMeanStdErr = value;
                OnPropertyChanged("WhiskerMeanStdErr");
            }
        }

        /// <summary>
        /// Whisker coefficient for mean and confidence interval.
        /// </summary>
        public double WhiskerMeanConfInterval
        {
            get
            {
                // The confidence level for mean whiskers, 0.95 by default. While it is the active
                // statistic, the spinner limits it to 0.1500001 through 0.99999999 in steps of
                // 0.01.
                return this.m_dWhiskerMeanConfInterval;
            }

            set
            {
                this.m_dWhiskerMeanConfInterval = value;
                OnPropertyChanged("WhiskerMeanConfInterval");
            }
        }

        /// <summary>
        /// Whisker coefficient for mean and non-outlier range.
        /// </summary>
        public double WhiskerMeanNonOutlierRange
        {
            get
            {
                return this.m_dWhiskerMeanNonOutlierRange;
            }

            set
            {
                this.m_dWhiskerMeanNonOutlierRange = value;
                OnPropertyChanged("WhiskerMeanNonOutlierRange");
            }
        }

        /// <summary>
        /// Whisker coefficient for mean and min-max.
        /// </summary>
        public double WhiskerMeanMinMax
        {
            get
            {
                return this.m_dWhiskerMeanMinMax;
            }

            set
            {
                this.m_dWhiskerMeanMinMax = value;
                OnPropertyChanged("WhiskerMeanMinMax");
            }
        }

        /// <summary>
        /// Whisker coefficient for mean and constant.
        /// </summary>
        public double WhiskerMeanConstant
        {
            get
            {
                return this.m_dWhiskerMeanConstant;
            }

            set
            {
                this.m_dWhiskerMeanConstant = value;
                OnPropertyChanged("WhiskerMeanConstant");
            }
        }

        /// <summary>
        /// Whisker coefficient for median and percentiles.
        /// </summary>
        public double WhiskerMedianPercentiles
        {
            get
            {
                // The lower percentile for median whiskers. The label shows this value and 100
                // minus it, so the default 1 produces 99% and 1%.
                return this.m_dWhiskerMedianPercentiles;
            }

            set
            {
                this.m_dWhiskerMedianPercentiles = value;
                OnPropertyChanged("WhiskerMedianPercentiles");
            }
        }

        /// <summary>
        /// Whisker coefficient for median and non-outlier range.
        /// </summary>
        public double WhiskerMedianNonOutlierRange
        {
            get
            {
                return this.m_dWhiskerMedianNonOutlierRange;
            }

            set
            {
                this.m_dWhiskerMedianNonOutlierRange = value;
                OnPropertyChanged("WhiskerMedianNonOutlierRange");
            }
        }

        /// <summary>
        /// Whisker coefficient for median and min-max.
        /// </summary>
        public double WhiskerMedianMinMax
        {
            get
            {
                return this.m_dWhiskerMedianMinMax;
            }

            set
            {
                this.m_dWhiskerMedianMinMax = value;
                OnPropertyChanged("WhiskerMedianMinMax");
            }
        }

        /// <summary>
        /// Whisker coefficient for median and constant.
        /// </summary>
        public double WhiskerMedianConstant
        {
            get
            {
                return this.m_dWhiskerMedianConstant;
            }

            set
            {
                this.m_dWhiskerMedianConstant = value;
                OnPropertyChanged("WhiskerMedianConstant");
            }
        }

        /// <summary>
        /// Box coefficient for mean and standard deviation.
        /// </summary>
        public double BoxMeanStdDev
        {
            get
            {
                // Holds the box coefficient for the mean with standard deviation, read and written
                // through BoxCoefficientNumUpDown. A direct assignment only announces its own
                // name.
                return this.m_dBoxMeanStdDev;
            }

            set
            {
                this.m_dBoxMeanStdDev = value;
                OnPropertyChanged("BoxMeanStdDev");
            }
        }

        /// <summary>
        /// Box coefficient for mean and standard error.
        /// </summary>
        public double BoxMeanStdErr
        {
            get
            {
                return this.m_dBoxMeanStdErr;
            }

            set
            {
                this.m_dBoxMeanStdErr = value;
                OnPropertyChanged("BoxMeanStdErr");
            }
        }

        /// <summary>
        /// Box coefficient for mean and confidence interval.
        /// </summary>
        public double BoxMeanConfInterval
        {
            get
            {
                // The confidence level for mean boxes, 0.95 by default. It is shown as 0.95*CI on
                // both box edges.
                return this.m_dBoxMeanConfInterval;
            }

            set
            {
                this.m_dBoxMeanConfInterval = value;
                OnPropertyChanged("BoxMeanConfInterval");
            }
        }

        /// <summary>
        /// Box coefficient for mean and min-max.
        /// </summary>
        public double BoxMeanMinMax
        {
            get
            {
                return this.m_dBoxMeanMinMax;
            }

            set
            {
                this.m_dBoxMeanMinMax = value;
                OnPropertyChanged("BoxMeanMinMax");
            }
        }

        /// <summary>
        /// Box coefficient for mean and constant.
        /// </summary>
        public double BoxMeanConstant
        {
            get
            {
                return this.m_dBoxMeanConstant;
            }

            set
            {
                this.m_dBoxMeanConstant = value;
                OnPropertyChanged("BoxMeanConstant");
            }
        }

        /// <summary>
        /// Box coefficient for median and percentiles.
        /// </summary>
        public double BoxMedianPercentiles
        {
            get
            {
                // The lower percentile for median boxes. The default 25 produces the labels 75%
                // and 25%, and the spinner keeps the value between 0.01 and 50.
                return this.m_dBoxMedianPercentiles;
            }

            set
            {
                this.m_dBoxMedianPercentiles = value;
                OnPropertyChanged("BoxMedianPercentiles");
            }
        }

        /// <summary>
        /// Box coefficient for median and min-max.
        /// </summary>
        public double BoxMedianMinMax
        {
            get
            {
                return this.m_dBoxMedianMinMax;
            }

            set
            {
                this.m_dBoxMedianMinMax = value;
                OnPropertyChanged("BoxMedianMinMax");
            }
        }

        /// <summary>
        /// Box coefficient for median and constant.
        /// </summary>
        public double BoxMedianConstant
        {
            get
            {
                // Used when the median box statistic is constant, in which case both edges show
                // just this value. It starts at 1.
                return this.m_dBoxMedianConstant;
            }

            set
            {
                this.m_dBoxMedianConstant = value;
                OnPropertyChanged("BoxMedianConstant");
            }
        }

        #endregion Coefficient Values
        #endregion Properties
        #endregion Data Members
    }
}
