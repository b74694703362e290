/*
 * Holds the settings for a 3D box-plot graph as a bindable view model derived from
 * GraphsCommonSpecifications. Enum-valued fields such as the graph type, midpoint kind and whisker
 * kinds are what XmlSerializer writes. The [XmlIgnore] integer indexes, Visibility flags and text
 * displays are computed from those fields for the UI, and each setter raises change notifications
 * for the values that depend on it. WireCommands creates the button commands, which forward to an
 * IBoxPlots3DModel reached through ParametersObject, so it must run before any command has an
 * effect. Interval and sort options are kept mutually exclusive by their setters, and one spinner
 * property routes to ten per-mode whisker coefficient stores.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Most derived properties here have no state of their own and are recomputed on every get.
    /// Because of that, any setter that changes an input also raises OnPropertyChanged for every
    /// dependent name, so bound controls re-read them.
    /// </summary>
    public class BoxPlots3DSpec : GraphsCommonSpecifications
    {
        #region Class Data Members
        /// <summary>
        /// Interval (grouping) mode flags. Turning one on through its setter clears the others.
        /// Unique values starts on, so a new spec groups by unique values.
        /// </summary>
        private bool                                        m_bIntervalsIntegerMode;
        private bool                                        m_bIntervalsUniqueValues        = true;
        private bool                                        m_bIntervalsCategories;
        private bool                                        m_bIntervalsCodes;
        private bool                                        m_bCodesButtonEnabled;
        private bool                                        m_bIntervalsBoundaries;
        private bool                                        m_bIntervalsSubsets;
        private bool                                        m_bIntervalAuto                 = true;
        /// <summary>
        /// Sort-order flags for the grouping values. QuickUnsorted starts on, and setting any one
        /// of the three to true clears the other two.
        /// </summary>
        private bool                                        m_bQuickUnsorted                = true;
        private bool                                        m_bQuickAsc;
        private bool                                        m_bQuickDesc;
        private bool                                        m_bPooledVariance;
        private bool                                        m_bKruskalWallis;
        private bool                                        m_bFTestp;
        /// <summary>
        /// Initial count used by the categories grouping mode, exposed through CategoriesNumUpDown.
        /// </summary>
        private int                                         m_iCategoriesNumUpDown          = 10;
        private int                                         m_iTrimDistExtrNumUpDown;
        private string                                      m_sMulSubsetsConditionsini;
        private string                                      m_sMulSubsetsConditionsParsed;
        /// <summary>
        /// Whisker label texts. ConstructStringWhiskerDisplay fills them, and the three
        /// Whisker*Display getters wrap them in fresh TextDisplay objects.
        /// </summary>
        private string                                      m_sWhiskerTopString;
        private string                                      m_sWhiskerMidString;
        private string                                      m_sWhiskerBottomString;
        private string                                      m_sMidPointColumnHeader         = "MiddlePoint";
        private MultipleSubsetCondition                     m_MultipleSubsetCondition;
        /// <summary>
        /// Holds the enum's default value until it is set. GraphTypesIndex throws if this holds a
        /// member other than the six plot kinds it maps.
        /// </summary>
        private global::STATISTICA.TypeOf3DSequentialPlot   m_iGraphType;
        private global::STATISTICA.MeanWhiskerValueType     m_iMeanWhiskerValue;
        private global::STATISTICA.MedianWhiskerValueType   m_iMedianWhiskerValue;
        /// <summary>
        /// Starts as median, so ColumnValueIndex is 1. Until the user picks mean, the whisker logic
        /// takes the median branch and uses Whisker7 to Whisker10.
        /// </summary>
        private global::STATISTICA.MidPoint                 m_iMiddlePointValue             = global::STATISTICA.MidPoint.MIDPOINT_MEDIAN;
        /// <summary>
        /// Fallback coefficient that WhiskerCoefficientNumUpDown returns only when no per-mode case
        /// matches. The same setter also writes the chosen Whisker store.
        /// </summary>
        private double                                      m_dWhiskerCoefficientNumUpDown  = 0.95;
        /// <summary>
        /// Per-mode whisker coefficients, so each mode keeps its own value. Whisker1 to Whisker6
        /// serve the mean modes SD, SE, confidence interval, non-outlier range, min-max and
        /// constant, in that order. Whisker7 to Whisker10 serve the median modes percentiles,
        /// non-outlier range, min-max and constant. The defaults give SD a factor of 2 and the
        /// confidence interval 0.95.
        /// </summary>
        private double                                      m_dWhisker1                     = 2d;
        private double                                      m_dWhisker2                     = 1d;
        private double                                      m_dWhisker3                     = 0.95;
        private double                                      m_dWhisker4                     = 1d;
        private double                                      m_dWhisker5                     = 1d;
        private double                                      m_dWhisker6                     = 1d;
        private double                                      m_dWhisker7                     = 1d;
        private double                                      m_dWhisker8                     = 1d;
        private double                                      m_dWhisker9                     = 1d;
        private double                                      m_dWhisker10                    = 1d;
        /// <summary>
        /// Holders for displayed texts. The getters rebuild these from current state, so a value
        /// assigned through a setter is replaced on the next read.
        /// </summary>
        private TextDisplay                                 m_WhiskerTopDisplay             = new TextDisplay();
        private TextDisplay                                 m_WhiskerMidDisplay             = new TextDisplay();
        private TextDisplay                                 m_WhiskerBottomDisplay          = new TextDisplay();
        private TextDisplay                                 m_AdvBoundaryDisplay            = new TextDisplay();
        private TextDisplay                                 m_AdvPreviousBoundaryDisplay    = new TextDisplay();
        /// <summary>
        /// Chooses between range entry (min, interval, max) and typed upper boundaries.
        /// EnterUpperBoundary starts on, and the two setters clear each other.
        /// </summary>
        private bool                                        m_bSpecifyBoundaryRange;
        private bool                                        m_bEnterUpperBoundary           = true;
        private double                                      m_dBoundaryMin;
        /// <summary>
        /// Step between regular boundaries, starting at 1. With min 0 and max 10, range mode reads
        /// "0 1 10" in AdvPreviousBoundaryDisplay.
        /// </summary>
        private double                                      m_dBoundaryInterval             = 1d;
        private double                                      m_dBoundaryMax;
        private string                                      m_sBoundaryText;
        /// <summary>
        /// Regular versus explicit boundaries, mapped to 0 and 1 by BoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef          m_BoundariesDefintion;
        /// <summary>
        /// Written by the setters of Whisker1NumMin, Whisker1NumMax, WhiskerUpDownIncrement and
        /// WhiskerUpDownErrorMessage. Those getters compute their result from the midpoint and
        /// whisker mode instead of reading these fields.
        /// </summary>
        private double                                      m_dWhisker1NumMin               = 0.01;
        private double                                      m_dWhisker1NumMax               = 1000d;
        private double                                      m_dWhiskerUpDownIncrement       = 1d;
        private string                                      m_sWhiskerUpDownErrorMessage    = "";
        #endregion

        #region Member Functions

        /// <summary>
        /// Records the parent view model as ParametersObject, which CommandsInterface reads at the
        /// moment a command runs. The five command properties stay null until this method has run.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // Set before any command can fire, because every handler reaches the model through
            // this object.
            this.ParametersObject = pMainParametersObject;

            this.SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);
            this.SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);

            this.SelectBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            this.BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            this.SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Resolves the model again on every access. ParametersObject must be a
        /// GraphsViewModelMainBase whose ModelInterface is non-null and implements
        /// IBoxPlots3DModel; otherwise the result is null, including through the final as-cast.
        /// Every command handler below checks for null and does nothing in that case.
        /// </summary>
        private IBoxPlots3DModel CommandsInterface
        {
            get
            {
                if (this.ParametersObject != null && this.ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase Param = this.ParametersObject as GraphsViewModelMainBase;
                    if (Param.ModelInterface != null)
                    {
                        return Param.ModelInterface as IBoxPlots3DModel;
                    }
                }
                return null;
            }
        }

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Passes the command parameter to the model along with event args that carry
        /// ParametersObject, so the model can reach the main view model. Without a model the call
        /// is skipped silently.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Follows the same forwarding pattern, aimed at the model's multiple-subset dialog
        /// handler. Nothing is returned or changed in this class by the call itself.
        /// </summary>
        public void MultipleSubsetSelection(Object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Same forwarding pattern, aimed at the model's first-variable code selection.
        /// </summary>
        public void FirstVariabletCodesSelection(Object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// While a macro is being recorded, joins the MacroValue renderings of the first and second
        /// variable displays with " | " and wraps the result in double quotes. For example,
        /// renderings A and B give "A | B" with the quotes. Otherwise it returns the base's stored
        /// macro string unchanged.
        /// </summary>
        protected override String VariablesInternalUse
        {
            get
            {
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0} | {1}\"", MacroValue(this.FirstVariableDisplay), MacroValue(this.SecondVariableDisplay));
                }
                return this.m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// Maps only the two box kinds: boxes to 0, flying boxes to 1, and every other graph type
        /// to -1.
        /// </summary>
        [XmlIgnore]
        public int QuickGraphTypeIndex
        {
            get
            {
                if (this.GraphType == global::STATISTICA.TypeOf3DSequentialPlot.TSP_BOXES)
                {
                    return 0;
                }
                if (this.GraphType == global::STATISTICA.TypeOf3DSequentialPlot.TSP_FLYING_BOXES)
                {
                    return 1;
                }
                return -1;
            }
            // Values other than 0 and 1 leave GraphType unchanged but still raise both
            // notifications. GraphTypesIndex is raised because both indexes read the same
            // GraphType.
            set
            {
                if (value == 0)
                {
                    this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_BOXES;
                }
                else if (value == 1)
                {
                    this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_FLYING_BOXES;
                }
                OnPropertyChanged("QuickGraphTypeIndex");
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        public MultipleSubsetCondition MultipleSubsets
        {
            // Creates the condition object lazily, except while a macro is recorded, when a null
            // field stays null and null is returned. Whenever an object exists, its
            // ParametersObject is refreshed from this spec on each read.
            get
            {
                if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_MultipleSubsetCondition == null)
                {
                    this.m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (this.m_MultipleSubsetCondition != null)
                {
                    this.m_MultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }
                return this.m_MultipleSubsetCondition;
            }
            set
            {
                this.m_MultipleSubsetCondition = value;
            }
        }
        /// <summary>
        /// XmlSerializer consults this method for MultipleSubsets. Outside macro recording it
        /// returns true. During recording the element is written only when subset grouping is on
        /// and the condition's TextFileString is non-empty.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return (this.IntervalsSubsets && this.MultipleSubsets.TextFileString != "") || !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnore]
        public TextDisplay WhiskerTopDisplay
        {
            // Rebuilds all three whisker strings and wraps the top one in a new TextDisplay on
            // every read, so the label follows the current mode and coefficient.
            get
            {
                ConstructStringWhiskerDisplay();
                this.m_WhiskerTopDisplay = new TextDisplay(this.m_sWhiskerTopString, this.m_sWhiskerTopString, this.m_sWhiskerTopString);
                return this.m_WhiskerTopDisplay;
            }
            set
            {
                this.m_WhiskerTopDisplay = value;
                OnPropertyChanged("WhiskerTopDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay WhiskerMidDisplay
        {
            // Same rebuild as the top display; the middle text is the mean or median word chosen
            // by the midpoint kind.
            get
            {
                ConstructStringWhiskerDisplay();
                this.m_WhiskerMidDisplay = new TextDisplay(this.m_sWhiskerMidString, this.m_sWhiskerMidString, this.m_sWhiskerMidString);
                return this.m_WhiskerMidDisplay;
            }
            set
            {
                this.m_WhiskerMidDisplay = value;
                OnPropertyChanged("WhiskerMidDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay WhiskerBottomDisplay
        {
            // Same rebuild as the top display, returning the lower whisker label.
            get
            {
                ConstructStringWhiskerDisplay();
                this.m_WhiskerBottomDisplay = new TextDisplay(this.m_sWhiskerBottomString, this.m_sWhiskerBottomString, this.m_sWhiskerBottomString);
                return this.m_WhiskerBottomDisplay;
            }
            set
            {
                this.m_WhiskerBottomDisplay = value;
                OnPropertyChanged("WhiskerBottomDisplay");
            }
        }

        /// <summary>
        /// Builds the top, middle and bottom whisker labels from resource words, the current
        /// coefficient and the midpoint kind. The mean branch picks its case from WhiskerIndexMean
        /// and the median branch from WhiskerIndexMedian. A mode index with no matching case leaves
        /// the previous top and bottom texts in place.
        /// </summary>
        public void ConstructStringWhiskerDisplay()
        {
            // Formatted with the current culture, so a coefficient such as 0.95 may appear with a
            // comma as the decimal separator.
            string sCoefficient = string.Format("{0}", this.WhiskerCoefficientNumUpDown);
            string sMean = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
            string sMedian = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;
            // Exact comparison with 1.0, so a factor of 1 is left out of the label. For example,
            // SD mode with coefficient 1 gives mean+SD, while 2 gives mean+2*SD, where mean and SD
            // stand for the resource words.
            bool bScaled = this.WhiskerCoefficientNumUpDown != 1.0;

            if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
            {
                this.m_sWhiskerMidString = sMean;
                switch (this.WhiskerIndexMean)
                {
                    // Standard deviation case. With the default Whisker1 of 2, the labels read
                    // mean+2*SD and mean-2*SD.
                    case 0:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1}*{2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1}", sMean, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1}", sMean, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    // Standard error case, built the same way as SD but with the SE word.
                    case 1:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1}*{2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1}", sMean, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1}", sMean, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    case 2:
                        // In the scaled confidence-interval form, a space separates the
                        // coefficient from the interval word instead of '*'. For example, 0.95
                        // gives mean+0.95 followed by the interval word.
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1} {2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1} {2}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = string.Format("{0}+{1}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            this.m_sWhiskerBottomString = string.Format("{0}-{1}", sMean, sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        break;
                    // Non-outlier range case. No mean word is used; the coefficient multiplies the
                    // non-outlier max and min words only when it is not 1.
                    case 3:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            this.m_sWhiskerBottomString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            this.m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    // Min-max case, using the same pattern as the non-outlier range.
                    case 4:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            this.m_sWhiskerBottomString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            this.m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // Constant case. The labels are the mean word plus or minus the raw
                    // coefficient, and bScaled plays no part, so a coefficient of 1 still shows
                    // mean+1.
                    case 5:
                        this.m_sWhiskerTopString = string.Format("{0}+{1}", sMean, sCoefficient);
                        this.m_sWhiskerBottomString = string.Format("{0}-{1}", sMean, sCoefficient);
                        break;
                }
            }
            else
            {
                this.m_sWhiskerMidString = sMedian;
                switch (this.WhiskerIndexMedian)
                {
                    // Percentiles case. The top label is 100 minus the coefficient and the bottom
                    // label is the coefficient itself, each followed by %. Coefficient 25 gives
                    // 75% and 25%, and the default Whisker7 of 1 gives 99% and 1%. sCoefficient is
                    // reassigned in between so each label uses its own number.
                    case 0:
                        sCoefficient = string.Format("{0}", 100.0 - this.WhiskerCoefficientNumUpDown);
                        this.m_sWhiskerTopString = string.Format("{0}%", sCoefficient);
                        sCoefficient = string.Format("{0}", this.WhiskerCoefficientNumUpDown);
                        this.m_sWhiskerBottomString = string.Format("{0}%", sCoefficient);
                        break;
                    case 1:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            this.m_sWhiskerBottomString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            this.m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    case 2:
                        if (bScaled)
                        {
                            this.m_sWhiskerTopString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            this.m_sWhiskerBottomString = string.Format("{0}*{1}", sCoefficient, Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            this.m_sWhiskerTopString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            this.m_sWhiskerBottomString = Support.Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // Constant around the median, written as median+c and median-c with no scaling
                    // test.
                    case 3:
                        this.m_sWhiskerTopString = string.Format("{0}+{1}", sMedian, sCoefficient);
                        this.m_sWhiskerBottomString = string.Format("{0}-{1}", sMedian, sCoefficient);
                        break;
                }
            }
        }

        /// <summary>
        /// Serialized enum value. Its setter raises only GraphType; the notifications for the
        /// header and whisker visibilities come from the GraphTypesIndex setter.
        /// </summary>
        public global::STATISTICA.TypeOf3DSequentialPlot GraphType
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

        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (this.GraphType)
                {
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_BOXES:
                        return 0;
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_FLYING_BOXES:
                        return 1;
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_COLUMNS:
                        return 2;
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_LINES:
                        return 3;
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_POINTS:
                        return 4;
                    case global::STATISTICA.TypeOf3DSequentialPlot.TSP_RIBBONS:
                        return 5;
                    default: throw (new Exception());
                }
            }
            // After writing GraphType, raises the properties that depend on it.
            // MidPointColumnHeader switches at index 2, the whisker point and line visibilities
            // switch at index 3, and QuickGraphTypeIndex follows indexes 0 and 1.
            set
            {
                switch (value)
                {
                    case 0:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_BOXES;
                        break;
                    case 1:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_FLYING_BOXES;
                        break;
                    case 2:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_COLUMNS;
                        break;
                    case 3:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_LINES;
                        break;
                    case 4:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_POINTS;
                        break;
                    case 5:
                        this.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_RIBBONS;
                        break;
                    default: throw (new Exception());
                }
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("MidPointColumnHeader");
                OnPropertyChanged("WhiskersPointVisible");
                OnPropertyChanged("WhiskersLineVisible");
                OnPropertyChanged("BoxEnabled");
                OnPropertyChanged("QuickGraphTypeIndex");
            }
        }

        /// <summary>
        /// Mirrors IntervalsUniqueValues. The setter ignores its value and only raises the change
        /// so bound controls re-read the getter; the later Enabled and Visibility setters follow
        /// the same pattern.
        /// </summary>
        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            get
            {
                if (this.IntervalsUniqueValues)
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
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        /// <summary>
        /// True whenever a second variable string is set, including an empty one; only null gives
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                if (this.SecondVariableString != null)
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
        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            // Follows IntervalsCodes, whose setter raises this name so the enabled state updates
            // with the mode.
            get
            {
                if (this.IntervalsCodes)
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
                this.m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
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
        public bool IntervalsIntegerMode
        {
            get
            {
                return this.m_bIntervalsIntegerMode;
            }
            // Turning this mode on turns off unique values, categories, codes and subsets through
            // their setters. Those calls pass false, so they skip their own clearing blocks and
            // the chain stops after one level. IntervalsBoundaries is not touched here. Turning
            // the mode off clears nothing, so every mode can end up off.
            set
            {
                if (value == true)
                {
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                this.m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }
        public bool IntervalsUniqueValues
        {
            get
            {
                return this.m_bIntervalsUniqueValues;
            }
            // Uses the same exclusion as IntervalsIntegerMode and likewise leaves
            // IntervalsBoundaries alone. It also raises UniqueValuesEnabled, whose getter reads
            // this flag.
            set
            {
                if (value == true)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                this.m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        public bool IntervalsCategories
        {
            get
            {
                return this.m_bIntervalsCategories;
            }
            // Turning categories on clears the other five interval modes. This includes
            // boundaries, whose setter in turn raises IntervalsBoundariesVisibility.
            set
            {
                if (value == true)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                    this.IntervalsBoundaries = false;
                }
                this.m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }
        public bool IntervalsCodes
        {
            get
            {
                return this.m_bIntervalsCodes;
            }
            // Besides the mode names, raises IntervalsCodesVisibility and CodesButtonEnabled, the
            // two getters that read this flag.
            set
            {
                if (value == true)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsSubsets = false;
                    this.IntervalsBoundaries = false;
                }
                this.m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        public bool IntervalsSubsets
        {
            get
            {
                return this.m_bIntervalsSubsets;
            }
            // Also raises SecondVariableDisplay, because that getter replaces the variable text
            // with the multiple-subsets label while this flag is on.
            set
            {
                if (value == true)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsBoundaries = false;
                }
                this.m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        public bool IntervalsBoundaries
        {
            get
            {
                return this.m_bIntervalsBoundaries;
            }
            // Clears the other five modes when set on, and raises IntervalsBoundariesVisibility so
            // controls bound to it follow.
            set
            {
                if (value == true)
                {
                    this.IntervalsIntegerMode = false;
                    this.IntervalsUniqueValues = false;
                    this.IntervalsCategories = false;
                    this.IntervalsCodes = false;
                    this.IntervalsSubsets = false;
                }
                this.m_bIntervalsBoundaries = value;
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
                return this.m_bQuickUnsorted;
            }
            // Setting true clears ascending and descending through their setters. Those calls pass
            // false, so the chain stops there.
            set
            {
                if (value == true)
                {
                    this.QuickAsc = false;
                    this.QuickDesc = false;
                }
                this.m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }
        public bool QuickAsc
        {
            get
            {
                return this.m_bQuickAsc;
            }
            // Same exclusion as QuickUnsorted. All three sort names are raised so every bound sort
            // control re-reads its value.
            set
            {
                if (value == true)
                {
                    this.QuickUnsorted = false;
                    this.QuickDesc = false;
                }
                this.m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }
        public bool QuickDesc
        {
            get
            {
                return this.m_bQuickDesc;
            }
            set
            {
                if (value == true)
                {
                    this.QuickUnsorted = false;
                    this.QuickAsc = false;
                }
                this.m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }
        /// <summary>
        /// Plain stored count with no range check in this class.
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

        /// <summary>
        /// Serialized mean whisker kind; WhiskerIndexMean converts it to and from list positions.
        /// </summary>
        public global::STATISTICA.MeanWhiskerValueType MeanWhiskerValue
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
        [XmlIgnore]
        public int WhiskerIndexMean
        {
            // Maps SD to 0, SE to 1, confidence interval to 2, non-outlier range to 3, min-max to
            // 4 and constant to 5; unknown values throw. These positions also select Whisker1 to
            // Whisker6 and the mean label case in ConstructStringWhiskerDisplay, so the three
            // mappings must stay in step.
            get
            {
                switch (this.MeanWhiskerValue)
                {
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_SD:
                        return 0;
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_SE:
                        return 1;
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_CONFINTERVAL:
                        return 2;
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_NONOUTLIER_RANGE:
                        return 3;
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_MINMAX:
                        return 4;
                    case global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_CONSTANT:
                        return 5;
                    default: throw (new Exception());
                }
            }
            // A new mean mode changes which store the spinner reads and the limits it reports, so
            // the setter raises the value, limits, increment, error text and all three labels.
            // Moving from SD to confidence interval, for example, makes the spinner show Whisker3
            // (0.95 by default) with limits 0.1500001 to 0.999999 and step 0.01.
            set
            {
                switch (value)
                {
                    case 0:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_SD;
                        break;
                    case 1:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_SE;
                        break;
                    case 2:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_CONFINTERVAL;
                        break;
                    case 3:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_NONOUTLIER_RANGE;
                        break;
                    case 4:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_MINMAX;
                        break;
                    case 5:
                        this.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MEAN_WHISKER_CONSTANT;
                        break;
                    default: throw (new Exception());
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
        /// Serialized median whisker kind; WhiskerIndexMedian converts it to and from list
        /// positions.
        /// </summary>
        public global::STATISTICA.MedianWhiskerValueType MedianWhiskerValue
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
        [XmlIgnore]
        public int WhiskerIndexMedian
        {
            // Maps percentiles to 0, non-outlier range to 1, min-max to 2 and constant to 3. These
            // match Whisker7 to Whisker10 and the median cases of the label builder; unknown
            // values throw.
            get
            {
                switch (this.MedianWhiskerValue)
                {
                    case global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_PERCENTILES:
                        return 0;
                    case global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_NONOUTLIER_RANGE:
                        return 1;
                    case global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_MINMAX:
                        return 2;
                    case global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_CONSTANT:
                        return 3;
                    default: throw (new Exception());
                }
            }
            // Raises the same dependent names as the mean setter, because percentiles report their
            // own limits of 0.01 to 50.
            set
            {
                switch (value)
                {
                    case 0:
                        this.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_PERCENTILES;
                        break;
                    case 1:
                        this.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_NONOUTLIER_RANGE;
                        break;
                    case 2:
                        this.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_MINMAX;
                        break;
                    case 3:
                        this.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MEDIAN_WHISKER_CONSTANT;
                        break;
                    default: throw (new Exception());
                }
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

        public double WhiskerCoefficientNumUpDown
        {
            // One spinner value is shared by all whisker modes. The midpoint kind chooses the mean
            // or median switch, and the mode index chooses the store. With the median midpoint and
            // percentiles selected, the spinner reads Whisker7, which is 1 by default. The final
            // return is reached only when the index matches no case.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    switch (this.WhiskerIndexMean)
                    {
                        case 0: return this.Whisker1;
                        case 1: return this.Whisker2;
                        case 2: return this.Whisker3;
                        case 3: return this.Whisker4;
                        case 4: return this.Whisker5;
                        case 5: return this.Whisker6;
                    }
                }
                else
                {
                    switch (this.WhiskerIndexMedian)
                    {
                        case 0: return this.Whisker7;
                        case 1: return this.Whisker8;
                        case 2: return this.Whisker9;
                        case 3: return this.Whisker10;
                    }
                }
                return this.m_dWhiskerCoefficientNumUpDown;
            }
            set
            {
                // Writes the same store the getter reads, so each mode keeps its own coefficient
                // across mode switches. The fallback field is updated too, and the three label
                // notifications make the whisker texts rebuild with the new number.
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    switch (this.WhiskerIndexMean)
                    {
                        case 0: this.Whisker1 = value; break;
                        case 1: this.Whisker2 = value; break;
                        case 2: this.Whisker3 = value; break;
                        case 3: this.Whisker4 = value; break;
                        case 4: this.Whisker5 = value; break;
                        case 5: this.Whisker6 = value; break;
                    }
                }
                else
                {
                    switch (this.WhiskerIndexMedian)
                    {
                        case 0: this.Whisker7 = value; break;
                        case 1: this.Whisker8 = value; break;
                        case 2: this.Whisker9 = value; break;
                        case 3: this.Whisker10 = value; break;
                    }
                }
                this.m_dWhiskerCoefficientNumUpDown = value;
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");
                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
            }
        }

        /// <summary>
        /// Serialized midpoint kind. Its setter raises only its own name; the dependent
        /// notifications come from the ColumnValueIndex setter.
        /// </summary>
        public global::STATISTICA.MidPoint MiddlePointValue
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
        [XmlIgnore]
        public int ColumnValueIndex
        {
            // Maps mean to 0 and median to 1; any other MidPoint value throws.
            get
            {
                switch (this.MiddlePointValue)
                {
                    case global::STATISTICA.MidPoint.MIDPOINT_MEAN:
                        return 0;
                    case global::STATISTICA.MidPoint.MIDPOINT_MEDIAN:
                        return 1;
                    default: throw (new Exception());
                }
            }
            set
            {
                // Switching between mean and median swaps the whisker panel visibilities, the
                // active coefficient store, its limits and error text, and pooled-variance
                // enablement, so all of these are raised. For example, going from mean with SD and
                // Whisker1 at 2 to median with percentiles makes the spinner show Whisker7.
                switch (value)
                {
                    case 0:
                        this.MiddlePointValue = global::STATISTICA.MidPoint.MIDPOINT_MEAN;
                        break;
                    case 1:
                        this.MiddlePointValue = global::STATISTICA.MidPoint.MIDPOINT_MEDIAN;
                        break;
                    default: throw (new Exception());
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
                OnPropertyChanged("PooledVarianceEnabled");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }
        [XmlIgnore]
        public String MidPointColumnHeader
        {
            // Chosen from GraphTypesIndex: the column header resource for the columns plot (index
            // 2) and the middle-point resource otherwise. The getter does not read the text stored
            // by the setter.
            get
            {
                if (this.GraphTypesIndex == 2)
                {
                    return Support.Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                }
                return Support.Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
            }
            set
            {
                this.m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }
        [XmlIgnore]
        public bool PooledVarianceEnabled
        {
            // Returns false for the median midpoint and true for the mean.
            get
            {
                if (this.ColumnValueIndex == 1 || this.ColumnValueIndex == 3)
                {
                    return false;
                }
                return true;
            }
            set
            {
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }
        /// <summary>
        /// Stored independently of PooledVarianceEnabled. A value chosen under mean stays stored
        /// after switching to median, because the ColumnValueIndex setter does not reset it.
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
        /// Whole-number setting.
        /// </summary>
        public int TrimDistExtrNumUpDown
        {
            get
            {
                return this.m_iTrimDistExtrNumUpDown;
            }
            set
            {
                this.m_iTrimDistExtrNumUpDown = value;
                OnPropertyChanged("TrimDistExtrNumUpDown");
            }
        }
        /// <summary>
        /// Plain string holders whose setters raise no change notification.
        /// </summary>
        public String MulSubsetsConditionsini
        {
            get
            {
                return this.m_sMulSubsetsConditionsini;
            }
            set
            {
                this.m_sMulSubsetsConditionsini = value;
            }
        }
        public String MulSubsetsCondtionParsed
        {
            get
            {
                return this.m_sMulSubsetsConditionsParsed;
            }
            set
            {
                this.m_sMulSubsetsConditionsParsed = value;
            }
        }

        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Returns AdvPreviousBoundaryDisplay, so its text is rebuilt from the boundary fields
            // instead of coming from the setter's field.
            get
            {
                return this.AdvPreviousBoundaryDisplay;
            }
            set
            {
                this.m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            // In range mode the text is min, interval and max separated by spaces, formatted with
            // the current culture; for example, 0, 1 and 10 give "0 1 10". Otherwise the text is
            // BoundaryText, which carries surrounding quotes while a macro is being recorded.
            get
            {
                if (this.SpecifyBoundaryRange == true)
                {
                    string sText = string.Format("{0} {1} {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    this.m_AdvPreviousBoundaryDisplay = new TextDisplay(sText, sText, sText);
                }
                else
                {
                    string sText = this.BoundaryText;
                    this.m_AdvPreviousBoundaryDisplay = new TextDisplay(sText, sText, sText);
                }
                return this.m_AdvPreviousBoundaryDisplay;
            }
            // Raises both display names because AdvBoundaryDisplay reads this property.
            set
            {
                this.m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        [XmlIgnore]
        public Visibility WhiskerValueMeanVisible
        {
            // Visible for the mean midpoint. Returning Hidden rather than Collapsed keeps the
            // element's layout space reserved in WPF.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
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
                OnPropertyChanged("WhiskerValueMeanVisible");
            }
        }
        [XmlIgnore]
        public Visibility WhiskerValueMedianVisible
        {
            // Counterpart for the median midpoint. For either valid MidPoint, exactly one of the
            // two whisker panels is Visible.
            get
            {
                if (this.ColumnValueIndex == 1 || this.ColumnValueIndex == 3)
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
                OnPropertyChanged("WhiskerValueMedianVisible");
            }
        }
        [XmlIgnore]
        public Visibility WhiskersPointVisible
        {
            // Visible for every graph type except lines (index 3), where WhiskersLineVisible shows
            // instead. Reading either property throws if GraphType is outside the six mapped
            // kinds.
            get
            {
                if (this.GraphTypesIndex != 3)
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
                OnPropertyChanged("WhiskersPointVisible");
            }
        }
        [XmlIgnore]
        public Visibility WhiskersLineVisible
        {
            get
            {
                if (this.GraphTypesIndex == 3)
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
                OnPropertyChanged("WhiskersLineVisible");
            }
        }
        #region Histogram Boundary Commands
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Lets the model handle the boundary dialog's OK, then raises AdvPreviousBoundaryDisplay
        /// so the summary is rebuilt from whatever boundary values are now stored. The notification
        /// is raised even when no model is reachable.
        /// </summary>
        public void HistogramBoundaryOK(Object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(this.ParametersObject));
            }

            OnPropertyChanged("AdvPreviousBoundaryDisplay");

        }

        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        /// <summary>
        /// Opens the boundary dialog through the model; HistogramBoundaryOK is the separate step
        /// that refreshes the summary text.
        /// </summary>
        public void HistogramBoundarySelection(Object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion

        public bool SpecifyBoundaryRange
        {
            get
            {
                return this.m_bSpecifyBoundaryRange;
            }
            // Writes the EnterUpperBoundary field directly rather than through its setter, so no
            // second round of notifications runs; both names and both Enable properties are raised
            // here instead. Setting false clears nothing, so both modes can be off.
            set
            {
                if (value == true)
                {
                    this.m_bEnterUpperBoundary = false;
                }
                this.m_bSpecifyBoundaryRange = value;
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
                return this.m_bEnterUpperBoundary;
            }
            // Mirror of SpecifyBoundaryRange: turning this on clears range mode through the field.
            set
            {
                if (value == true)
                {
                    this.m_bSpecifyBoundaryRange = false;
                }
                this.m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Range-mode values, stored as given with no check of min against interval or max.
        /// </summary>
        public double BoundaryMin
        {
            get
            {
                return this.m_dBoundaryMin;
            }
            set
            {
                this.m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }
        public double BoundaryInterval
        {
            get
            {
                return this.m_dBoundaryInterval;
            }
            set
            {
                this.m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }
        public double BoundaryMax
        {
            get
            {
                return this.m_dBoundaryMax;
            }
            set
            {
                this.m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }
        public String BoundaryText
        {
            // During macro recording the getter wraps the stored text in double quotes, so 1 5 9
            // becomes "1 5 9". The XML writer and AdvPreviousBoundaryDisplay both see the quoted
            // form while recording.
            get
            {
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", m_sBoundaryText);
                }
                else
                {
                    return m_sBoundaryText;
                }
            }
            set
            {
                this.m_sBoundaryText = value;
                OnPropertyChanged("BoundaryText");

            }
        }

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            // Mirrors SpecifyBoundaryRange. This setter and the EnableEnterUpperBoundary setter
            // only raise notifications.
            get
            {
                if (this.SpecifyBoundaryRange)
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
                if (this.EnterUpperBoundary)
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
        public global::STATISTICA.TypeBoundaryDef BoundariesDefintion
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
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            // Maps regular to 0 and explicit to 1; other values throw. The setter raises both the
            // index name and the enum name.
            get
            {
                switch (this.BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.REGULAR_BOUNDARIES:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.EXPLICIT_BOUNDARIES:
                        return 1;
                    default: throw (new Exception());

                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        this.BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.REGULAR_BOUNDARIES;
                        break;
                    case 1:
                        this.BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.EXPLICIT_BOUNDARIES;
                        break;
                    default: throw (new Exception());
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            // Follows IntervalsBoundaries, whose setter raises this name.
            get
            {

                if (this.IntervalsBoundaries)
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
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }

        }
        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                if (this.IntervalsCodes)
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
                OnPropertyChanged("IntervalsCodesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                if (this.IntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            // Raises the boundaries visibility as well; neither getter reads the value passed in.
            set
            {
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }
        #region Middle Point Whisker and Box Tab
        [XmlIgnore]
        public double Whisker1NumMin
        {
            // Lower limit for the coefficient spinner: 0.1500001 for a mean confidence interval,
            // 0.01 for median percentiles and 1e-20 otherwise. The getter ignores the stored
            // field. Whisker1NumMax, WhiskerUpDownIncrement and WhiskerUpDownErrorMessage branch
            // on the same two cases.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    if (this.WhiskerIndexMean == 2)
                    {
                        return 0.1500001;
                    }
                }
                if (this.ColumnValueIndex == 1 || this.ColumnValueIndex == 3)
                {
                    if (this.WhiskerIndexMedian == 0)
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

        [XmlIgnore]
        public double Whisker1NumMax
        {
            // Upper limit: 0.999999 for a mean confidence interval, 50 for median percentiles and
            // 32000 otherwise. The percentile cap keeps the bottom label at or below 50% and the
            // top label at or above 50%; a coefficient of 50 gives 50% for both.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    if (this.WhiskerIndexMean == 2)
                    {
                        return 0.999999;
                    }
                }
                if (this.ColumnValueIndex == 1 || this.ColumnValueIndex == 3)
                {
                    if (this.WhiskerIndexMedian == 0)
                    {
                        return 50.0;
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
        [XmlIgnore]
        public double WhiskerUpDownIncrement
        {
            // Step of 0.01 for a mean confidence interval and 1 for every other mode, including
            // median percentiles.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    if (this.WhiskerIndexMean == 2)
                    {
                        return 0.01;
                    }
                }
                return 1.0;
            }
            set
            {
                this.m_dWhiskerUpDownIncrement = value;
                OnPropertyChanged("WhiskerUpDownIncrement");
            }
        }
        [XmlIgnore]
        public String WhiskerUpDownErrorMessage
        {
            // Picks one of three resource messages matching the three limit sets that
            // Whisker1NumMin and Whisker1NumMax report.
            get
            {
                if (this.ColumnValueIndex == 0 || this.ColumnValueIndex == 2)
                {
                    if (this.WhiskerIndexMean == 2)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                    }
                }
                if (this.ColumnValueIndex == 1 || this.ColumnValueIndex == 3)
                {
                    if (this.WhiskerIndexMedian == 0)
                    {
                        return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                    }
                }
                return Support.Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }
            set
            {
                this.m_sWhiskerUpDownErrorMessage = value;
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Fixed false regardless of state, as are the four option flags after it; their
            // setters only raise notifications.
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
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }
        [XmlIgnore]
        public bool ScalingOptions1Enabled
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
        #endregion

        #region Whisker Coefficients
        /// <summary>
        /// Whisker1 is the mean SD factor. All ten stores are public read-write properties without
        /// XmlIgnore, so each mode's coefficient is written to XML and restored separately.
        /// </summary>
        public double Whisker1
        {
            get
            {
                return this.m_dWhisker1;
            }
            set
            {
                this.m_dWhisker1 = value;
                OnPropertyChanged("Whisker1");
            }
        }
        public double Whisker2
        {
            get
            {
                return this.m_dWhisker2;
            }
            set
            {
                this.m_dWhisker2 = value;
                OnPropertyChanged("Whisker2");
            }
        }
        public double Whisker3
        {
            get
            {
                return this.m_dWhisker3;
            }
            set
            {
                this.m_dWhisker3 = value;
                OnPropertyChanged("Whisker3");
            }
        }
        public double Whisker4
        {
            get
            {
                return this.m_dWhisker4;
            }
            set
            {
                this.m_dWhisker4 = value;
                OnPropertyChanged("Whisker4");
            }
        }
        public double Whisker5
        {
            get
            {
                return this.m_dWhisker5;
            }
            set
            {
                this.m_dWhisker5 = value;
                OnPropertyChanged("Whisker5");
            }
        }
        public double Whisker6
        {
            get
            {
                return this.m_dWhisker6;
            }
            set
            {
                this.m_dWhisker6 = value;
                OnPropertyChanged("Whisker6");
            }
        }
        public double Whisker7
        {
            get
            {
                return this.m_dWhisker7;
            }
            set
            {
                this.m_dWhisker7 = value;
                OnPropertyChanged("Whisker7");
            }
        }
        public double Whisker8
        {
            get
            {
                return this.m_dWhisker8;
            }
            set
            {
                this.m_dWhisker8 = value;
                OnPropertyChanged("Whisker8");
            }
        }
        public double Whisker9
        {
            get
            {
                return this.m_dWhisker9;
            }
            set
            {
                this.m_dWhisker9 = value;
                OnPropertyChanged("Whisker9");
            }
        }
        public double Whisker10
        {
            get
            {
                return this.m_dWhisker10;
            }
            set
            {
                this.m_dWhisker10 = value;
                OnPropertyChanged("Whisker10");
            }
        }
        #endregion

        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            // With subset grouping on, and no macro being recorded, the second variable shows the
            // fixed multiple-subsets label instead of a variable name. Otherwise the display is
            // built once from InputDescriptor for SecondVariableString and kept in
            // m_CategoricalPredictor; after that the held value is returned without re-reading
            // SecondVariableString. While InputDescriptor is null, the current field is returned
            // as it is.
            get
            {
                if (this.IntervalsSubsets && !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    this.m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                    return this.m_SecondVariableDisplayWithMultipleSubset;
                }
                if (this.m_CategoricalPredictor == null && this.InputDescriptor != null)
                {
                    this.m_CategoricalPredictor = this.InputDescriptor.TextDisplayForVariables(this.SecondVariableString);
                }
                return this.m_CategoricalPredictor;
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// These overrides return false to keep the inherited histogram X and Y categorization
        /// settings out of this graph's XML. This graph's interval, sort and boundary choices are
        /// written through this class's own properties instead.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn() { return false; }
        public override bool ShouldSerializeHistYCatOn() { return false; }
        public override bool ShouldSerializeHistNumXCatCategories() { return false; }
        public override bool ShouldSerializeHistNumYCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatIntMode() { return false; }
        public override bool ShouldSerializeHistXCatAuto() { return false; }
        public override bool ShouldSerializeHistXCatUnique() { return false; }
        public override bool ShouldSerializeHistXCatUnsorted() { return false; }
        public override bool ShouldSerializeHistXCatAsc() { return false; }
        public override bool ShouldSerializeHistXCatDesc() { return false; }
        public override bool ShouldSerializeHistXCatBoundaries() { return false; }
        public override bool ShouldSerializeHistXCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatCodes() { return false; }
        public override bool ShouldSerializeHistXCatSubsets() { return false; }
        public override bool ShouldSerializeHistYCatIntMode() { return false; }
        public override bool ShouldSerializeHistYCatAuto() { return false; }
        public override bool ShouldSerializeHistYCatUnique() { return false; }
        public override bool ShouldSerializeHistYCatUnsorted() { return false; }
        public override bool ShouldSerializeHistYCatAsc() { return false; }
        public override bool ShouldSerializeHistYCatDesc() { return false; }
        public override bool ShouldSerializeHistYCatBoundaries() { return false; }
        public override bool ShouldSerializeHistYCatCategories() { return false; }
        public override bool ShouldSerializeHistYCatCodes() { return false; }
        public override bool ShouldSerializeHistYCatSubsets() { return false; }
        /// <summary>
        /// The base's layout and overlay options are omitted the same way.
        /// </summary>
        public override bool ShouldSerializeHistLayout() { return false; }
        public override bool ShouldSerializeHistOverlaid() { return false; }
        /// <summary>
        /// Inherited multiple-subset condition strings for the X and Y categories are omitted as
        /// well. This class writes MultipleSubsets, MulSubsetsConditionsini and
        /// MulSubsetsCondtionParsed.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeXCategoryVariable() { return false; }
        public override bool ShouldSerializeYCategoryVariable() { return false; }
        /// <summary>
        /// Inherited X and Y boundary settings are dropped too. This class's SpecifyBoundaryRange,
        /// EnterUpperBoundary, Boundary values, BoundaryText and BoundariesDefintion are written in
        /// their place.
        /// </summary>
        public override bool ShouldSerializeXCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeYCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeXCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeYCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeXCatBoundaryMin() { return false; }
        public override bool ShouldSerializeXCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeXCatBoundaryMax() { return false; }
        public override bool ShouldSerializeXCatBoundaryText() { return false; }
        public override bool ShouldSerializeYCatBoundaryMin() { return false; }
        public override bool ShouldSerializeYCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeYCatBoundaryMax() { return false; }
        public override bool ShouldSerializeYCatBoundaryText() { return false; }
        public override bool ShouldSerializeXCatBoundariesDefintion() { return false; }
        public override bool ShouldSerializeYCatBoundariesDefintion() { return false; }
        #endregion
    }
}
