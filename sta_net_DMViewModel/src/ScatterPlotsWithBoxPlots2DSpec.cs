/*
 * Holds the option state of a two-variable scatterplot with box plots and exposes it as bindable
 * properties. Enum-valued settings are the stored state. Int index properties translate them to
 * and from radio-button positions and throw for positions they do not map. Enable flags,
 * visibilities, numeric limits, step sizes, error texts and label strings are recomputed from
 * those indexes on each read, and each index setter raises change notifications for the properties
 * derived from it. Numeric coefficients live in per-statistic slots, chosen by the midpoint index
 * and the active statistic index. WireCommands must run before the case-labels command exists.
 */
using System;

using STATISTICA;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Settings model behind the two-variable scatterplot with box plots. Each enum-valued choice
    /// has an int "Index" twin for radio-button groups, and derived enable, visibility and label
    /// properties that the setters refresh by raising change notifications for them.
    /// </summary>
    public class ScatterPlotsWithBoxPlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Stores the main parameters object after the base class has wired its own commands, then
        /// creates the case-labels command. SelectCaseLabelsVariableCommand stays null until this
        /// runs. CommandsInterface reads the ParametersObject stored here on each access rather
        /// than caching the model, so a later change of ModelInterface on the main view model is
        /// picked up automatically.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }
        /// <summary>
        /// Yields null until ParametersObject is a GraphsViewModelMainBase whose ModelInterface is
        /// set, or when that interface is not an IScatterPlotsWithBoxPlots2DModel; callers must
        /// check for null.
        /// </summary>
        private IScatterPlotsWithBoxPlots2DModel CommandsInterface
        {
            get
            {
                // Once this type test passes, the as-cast below yields a non-null handle, so
                // ModelInterface can be read without a further check on the handle itself.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase iParametersObjHandle = ParametersObject as GraphsViewModelMainBase;
                    if (iParametersObjHandle.ModelInterface != null)
                    {
                        // The as-cast turns a model interface belonging to any other graph type
                        // into null rather than an exception, so a mismatched model is treated the
                        // same way as a model that has not been set yet.
                        return (iParametersObjHandle.ModelInterface as IScatterPlotsWithBoxPlots2DModel);
                    }
                }

                return null;
            }
        }


        /// <summary>
        /// Writes to WhiskerEnabled and BoxEnabled land in these two flags. The getters of those
        /// properties compute their answer from GraphTypesIndex and do not return these flags.
        /// </summary>
        private bool m_bWhiskerEnabled = true;
        private bool m_bBoxEnabled = true;

        private double m_dWhiskerCoefficientNumUpDown = 0.95;
        private double m_dBoxCoefficientNumUpDown = 25;
        /// <summary>
        /// One multiplier is kept per outlier rule. This field backs OutliersIndex 0, and the
        /// fields suffixed 2, 3 and 4 back indexes 1, 2 and 3, so after the first field the suffix
        /// and the index differ by one.
        /// </summary>
        private double m_dOutliersCoefficientNumUpDown = 1.5;
        private double m_dOutliersCoefficientNumUpDown2 = 1.5;
        private double m_dOutliersCoefficientNumUpDown3 = 1.5;
        private double m_dOutliersCoefficientNumUpDown4 = 1.5;

        /// <summary>
        /// Receives MidPointColumnHeader writes. That property's getter picks its text from
        /// GraphTypesIndex and does not return this field.
        /// </summary>
        private string m_sMidPointColumnHeader = "MiddlePoint";
        private bool m_bColumnStyleEnabled = true;

        /// <summary>
        /// The jitter width starts at 50, and JitterWidthNumUpDown stores any int it is given
        /// without a range check.
        /// </summary>
        private int m_iJitterWidthNumUpDown = 50;

        /// <summary>
        /// Whisker1..Whisker6 back the six mean statistics in WhiskerIndexMean order, and
        /// Whisker7..Whisker10 back the four median statistics in WhiskerIndexMedian order.
        /// Whisker3 starts at 0.95 because that slot holds a confidence level inside the
        /// 0.1500001..0.999999 range of Whisker1NumMin and Whisker1NumMax. Whisker7 starts at 1,
        /// which the percentile labels show as 99% on top and 1% below.
        /// </summary>
        private double m_dWhisker1 = 2;
        private double m_dWhisker2 = 1;
        private double m_dWhisker3 = 0.95;
        private double m_dWhisker4 = 1;
        private double m_dWhisker5 = 1;
        private double m_dWhisker6 = 1;
        private double m_dWhisker7 = 1;
        private double m_dWhisker8 = 1;
        private double m_dWhisker9 = 1;
        private double m_dWhisker10 = 1;
        /// <summary>
        /// Box1..Box5 back the five mean statistics in BoxIndexMean order, and Box6..Box8 back the
        /// three median statistics in BoxIndexMedian order. Box3 starts at 0.95 as a confidence
        /// level within the 0.1500001..0.999999 range enforced for that slot by Box1NumMin and
        /// Box1NumMax.
        /// </summary>
        private double m_dBox1 = 2;
        private double m_dBox2 = 1;
        private double m_dBox3 = 0.95;
        private double m_dBox4 = 1;
        private double m_dBox5 = 1;
        private double m_dBox6 = 25;
        private double m_dBox7 = 1;
        private double m_dBox8 = 1;

        /// <summary>
        /// Both axis spin values start at 20, and their setters store them without a range check.
        /// </summary>
        private int m_iXAxisNumUpDown = 20;
        private int m_iYAxisNumUpDown = 20;

        /// <summary>
        /// These cached displays are replaced by a fresh TextDisplay on every getter read, so a
        /// value assigned through a setter lasts only until the next read.
        /// </summary>
        private TextDisplay m_WhiskerTopDisplay = new TextDisplay();
        private TextDisplay m_WhiskerMidDisplay = new TextDisplay();
        private TextDisplay m_WhiskerBottomDisplay = new TextDisplay();

        private TextDisplay m_BoxTopDisplay = new TextDisplay();
        private TextDisplay m_BoxBottomDisplay = new TextDisplay();

        /// <summary>
        /// The initial flag, label and fit agree with each other. LinearFit gives FitTypeIndex 1,
        /// and the FitTypesLinear getter maps index 1 back to this same linear label, so the first
        /// read changes nothing.
        /// </summary>
        private bool m_bFitTypesLinear = true;
        private string m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;

        private TypeOfFit m_iFitType = TypeOfFit.LinearFit;
        /// <summary>
        /// Starting values: MidPoint.MEDIAN gives a midpoint index of 1, so the median whisker and
        /// box branches are active from the start. N3_5IQR gives OutliersIndex 3, and Line gives
        /// ColumnStyleIndex 1.
        /// </summary>
        private MedianWhiskerValueType m_iMedianWhiskerValue = MedianWhiskerValueType.NonOutlierMaxMin;
        private MeanBoxValueType m_iMeanBoxValue = MeanBoxValueType.SE;
        private Outlier m_iOutliers = Outlier.N3_5IQR;
        private MidPoint m_iMiddlePointValue = MidPoint.MEDIAN;
        private MidPointStyle m_iMiddlePointStyle = MidPointStyle.Line;
        /// <summary>
        /// Fields without an initializer, namely the graph type, the mean whisker and median box
        /// choices and the jitter choice, start at their enum's zero value. The matching index
        /// getter reports whichever case that value matches.
        /// </summary>
        private TypeOfBoxPlot m_iGraphType;
        private bool m_bDisplayRawData;

        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();

        private int m_iTrimDistExtrNumUpDown;

        private string m_sMulSubsetsConditionsini;
        private string m_sMulSubsetsConditionsParsed;

        /// <summary>
        /// Starting limits for the Whisker1NumMin and Whisker1NumMax setters. The getters of those
        /// properties compute their limits from the current indexes and do not read these fields.
        /// </summary>
        private double m_dWhisker1NumMin = 0.01;
        private double m_dWhisker1NumMax = 1000;
        private string m_sWhiskerTopString;
        private string m_sWhiskerMidString;
        private string m_sWhiskerBottomString;
        private double m_dWhiskerUpDownIncrement = 1;
        private bool m_bRSquare;
        private bool m_bRCorrAndP;
        private bool m_bRegressionFitEq;
        private string m_sWhiskerUpDownErrorMessage = "";

        private double m_dBox1NumMax = 1000;
        private string m_sBoxTopString;
        private string m_sBoxBottomString;
        private double m_dBoxUpDownIncrement = 1;
        private MeanWhiskerValueType m_iMeanWhiskerValue;
        private MedianBoxValueType m_iMedianBoxValue;
        private BoxJitterOption m_iJitter;
        private string m_sBoxUpDownErrorMessage = "";
        private double m_dBox1NumMin;

        /// <summary>Selects case labels variable command</summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Implementation of selecting case labels variable.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            // Selection is a no-op until the model interface is reachable, so the command can fire
            // before wiring completes without throwing.
            if (CommandsInterface != null)
            {
                // CommandsInterface is evaluated a second time here, which repeats its type tests.
                // The model receives the selected value together with the parameters object
                // wrapped in a ViewModelEventArgs.
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Supplies the variable text used in macros, and which text is returned depends on whether
        /// the xmlrecordMacro flag is set.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // When recording a macro, both variable displays are quoted together as one "first
                // | second" string; otherwise the cached macro string is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // MacroValue is applied to each variable display separately. The two results
                    // are then joined with a spaced vertical bar and wrapped in one pair of double
                    // quotes, so two variables form a single quoted token rather than two.
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// To support 2-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                // Only the first two graph types map to the quick group; the other three report -1
                // so that no quick button appears selected.
                if (GraphType == TypeOfBoxPlot.Hyper_Cube_Style)
                    return 0;
                else if (GraphType == TypeOfBoxPlot.Bar_With_Whiskers)
                    return 1;
                else return -1;
            }
            set
            {
                // Positions 0 and 1 set GraphType here and again inside GraphTypesIndex, which
                // also raises every derived notification. Positions 2..4 are not handled here but
                // still reach GraphTypesIndex, so they select Box_By_Whisker, Bar_And_Whisker or
                // Whisker_And_Box, and the getter then reports -1 for them.
                if (value == 0)
                {
                    GraphType = TypeOfBoxPlot.Hyper_Cube_Style;
                }
                else if (value == 1)
                {
                    GraphType = TypeOfBoxPlot.Bar_With_Whiskers;
                }

                // Any value other than 0 or 1 leaves GraphType as it is, but is still passed on to
                // GraphTypesIndex, whose setter throws for values outside 0..4.
                GraphTypesIndex = (int)value;
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        /// <summary>
        /// To support 5-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // A GraphType that matches none of these cases throws here. Every enable,
                // visibility and header property that reads this index then throws as well.
                switch (GraphType)
                {
                    case TypeOfBoxPlot.Hyper_Cube_Style: return 0;
                    case TypeOfBoxPlot.Bar_With_Whiskers: return 1;
                    case TypeOfBoxPlot.Box_By_Whisker: return 2;
                    case TypeOfBoxPlot.Bar_And_Whisker: return 3;
                    case TypeOfBoxPlot.Whisker_And_Box: return 4;
                    default: throw new System.Exception();
                }
            }
            // The index order 0..4 must match the radio buttons and the numbers tested by
            // WhiskerEnabled, BoxEnabled, ColumnStyleEnabled, MidPointColumnHeader and the
            // *Visible properties. Reordering the cases changes all of them.
            set
            {
                // A position outside 0..4 throws before GraphType or any notification changes, so
                // the previous graph type stays in force.
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfBoxPlot.Hyper_Cube_Style;
                        break;
                    case 1:
                        GraphType = TypeOfBoxPlot.Bar_With_Whiskers;
                        break;
                    case 2:
                        GraphType = TypeOfBoxPlot.Box_By_Whisker;
                        break;
                    case 3:
                        GraphType = TypeOfBoxPlot.Bar_And_Whisker;
                        break;
                    case 4:
                        GraphType = TypeOfBoxPlot.Whisker_And_Box;
                        break;
                    default: throw new System.Exception();
                }

                // The derived properties below compute their values from GraphTypesIndex and store
                // nothing, so every one that depends on the graph type must be notified here or
                // the view keeps showing stale state.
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


        /// <summary>
        /// GraphType
        /// </summary>
        public TypeOfBoxPlot GraphType
        {
            get
            {
                // Setting GraphType directly announces only GraphType. The enable, visibility,
                // header and quick-index properties are re-announced only when the change goes
                // through GraphTypesIndex or GraphTypesQuickIndex.
                return m_iGraphType;
            }

            set
            {
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }

        /// <summary>
        /// RSquare
        /// </summary>
        public bool RSquare
        {
            // Stored as given. Whether this option can be ticked is decided separately by
            // EnableRSquare, which this setter does not consult.
            get
            {
                return m_bRSquare;
            }

            set
            {
                m_bRSquare = value;
                OnPropertyChanged("RSquare");
            }
        }

        /// <summary>
        /// CorrAndP
        /// </summary>
        public bool CorrAndP
        {
            get
            {
                return m_bRCorrAndP;
            }

            set
            {
                m_bRCorrAndP = value;
                OnPropertyChanged("CorrAndP");
            }
        }

        /// <summary>
        /// RegressionFitEq
        /// </summary>
        public bool RegressionFitEq
        {
            get
            {
                return m_bRegressionFitEq;
            }

            set
            {
                m_bRegressionFitEq = value;
                OnPropertyChanged("RegressionFitEq");
            }
        }

        /// <summary>
        /// XAxisNumUpDown
        /// </summary>
        public int XAxisNumUpDown
        {
            get
            {
                return m_iXAxisNumUpDown;
            }

            set
            {
                m_iXAxisNumUpDown = value;
                OnPropertyChanged("XAxisNumUpDown");
            }
        }

        /// <summary>
        /// YAxisNumUpDown
        /// </summary>
        public int YAxisNumUpDown
        {
            get
            {
                return m_iYAxisNumUpDown;
            }

            set
            {
                m_iYAxisNumUpDown = value;
                OnPropertyChanged("YAxisNumUpDown");
            }
        }

        /// <summary>
        /// Whisker top display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay WhiskerTopDisplay
        {
            get
            {
                // The label text is rebuilt on every read from the current coefficient and
                // statistic, so raising a change notification for this property is enough to
                // refresh it.
                ConstructStringWhiskerDisplay();
                // The same label string fills all three TextDisplay constructor arguments, and
                // each read allocates a new TextDisplay.
                m_WhiskerTopDisplay = new TextDisplay(m_sWhiskerTopString, m_sWhiskerTopString, m_sWhiskerTopString);
                return m_WhiskerTopDisplay;
            }

            set
            {
                // A value set here is replaced on the next read, because the getter always
                // rebuilds the display from the current coefficient and statistic.
                m_WhiskerTopDisplay = value;
                OnPropertyChanged("WhiskerTopDisplay");
            }
        }

        /// <summary>
        /// Whisker middle display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay WhiskerMidDisplay
        {
            get
            {
                // Each of the three whisker getters runs the full construction, so refreshing top,
                // middle and bottom builds every string three times. Each run also leaves all
                // three string fields current, whichever getter triggered it.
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
        /// Whisker bottom display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay WhiskerBottomDisplay
        {
            get
            {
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
        /// Construct Whisker text controls according to command
        /// </summary>
        /// 
        public void ConstructStringWhiskerDisplay()
        {
            // The coefficient is formatted with the current culture, so the decimal separator in
            // the labels follows the user's locale.
            string s = string.Format("{0}", WhiskerCoefficientNumUpDown);
            // Midpoint indexes 0 and 2 take the mean branch, keyed by WhiskerIndexMean. Indexes 1
            // and 3 take the median branch, keyed by WhiskerIndexMedian. Either index getter
            // throws for an unmapped enum value, so this method throws too in that case.
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
            {
                // Every mean statistic labels the middle of the whisker with the mean text,
                // whatever the coefficient.
                m_sWhiskerMidString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
                switch (WhiskerIndexMean)
                {
                    case 0:
                        // A coefficient of exactly 1 drops the multiplier. For example, 2 gives
                        // the mean text, "+2*" and the SD text on top and the same with "-2*"
                        // below. With 1 the top label is just the mean text, "+" and the SD text.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                        }
                        break;
                    case 1:
                        // This follows the SD pattern with the SE text. For example, 1.5 gives the
                        // mean text followed by "+1.5*" and then the SE text.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    case 2:
                        // Here the coefficient is the confidence level, and it is joined to the
                        // interval text by a space. The starting 0.95 in Whisker3 gives the mean
                        // text, "+0.95 " and then the interval text.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1} {2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1} {2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        break;
                    case 3:
                        // Non-outlier whiskers carry no mean term, only an optional multiplier
                        // prefix. For example, 2 gives "2*" before the non-outlier max text on top
                        // and "2*" before the non-outlier min text below.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    case 4:
                        // This follows the non-outlier case, but with the plain max and min texts
                        // and the Whisker5 slot.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // This case always shows the raw coefficient as an offset ("Mean+3" for 3),
                    // with no special wording for 1.
                    case 5:
                        m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s);
                        break;
                }
            }
            else
            {
                // In every median case the middle label is the median text.
                m_sWhiskerMidString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN;
                switch (WhiskerIndexMedian)
                {
                    // Percentile whiskers are symmetric. A coefficient of 5 gives a top label of
                    // "95%" and a bottom label of "5%". The 0.01..50 input range keeps the top
                    // value at or above the bottom value.
                    case 0:
                        s = string.Format("{0}", 100 - WhiskerCoefficientNumUpDown);
                        m_sWhiskerTopString = string.Format("{0}%", s);
                        s = string.Format("{0}", WhiskerCoefficientNumUpDown);
                        m_sWhiskerBottomString = string.Format("{0}%", s);
                        break;
                    case 1:
                        // This uses the same labels and the same rule for a coefficient of 1 as
                        // mean case 3, but the value comes from Whisker8 instead of Whisker4.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_NONOUTLIERMIN;
                        }
                        break;
                    case 2:
                        // This matches mean case 4, but reads Whisker9 instead of Whisker5.
                        if (WhiskerCoefficientNumUpDown != 1)
                        {
                            m_sWhiskerTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sWhiskerBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sWhiskerTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sWhiskerBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    // Median offset case: the coefficient is shown as a plain offset, for example
                    // "Median+2" and "Median-2".
                    case 3:
                        m_sWhiskerTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, s);
                        m_sWhiskerBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEDIAN, s);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Box top display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay BoxTopDisplay
        {
            get
            {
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

        /// <summary>
        /// Box bottom display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay BoxBottomDisplay
        {
            get
            {
                ConstructStringBoxDisplay();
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
        /// Construct Box text controls according to command
        /// </summary>
        /// 
        public void ConstructStringBoxDisplay()
        {
            // Box labels are built like the whisker labels, with the current culture, but there is
            // no middle string; only the top and bottom strings are set.
            string s = string.Format("{0}", BoxCoefficientNumUpDown);
            if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
            {
                // Mean box statistics are keyed by BoxIndexMean, which maps MeanBoxValue and
                // throws for an unmapped value.
                switch (BoxIndexMean)
                {
                    case 0:
                        // A coefficient of 2 gives the mean text, "+2*" and the SD text on top,
                        // and the same with "-2*" below. Exactly 1 leaves out the multiplier.
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SD);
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
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        else
                        {
                            m_sBoxTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                            m_sBoxBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_SE);
                        }
                        break;
                    // With a confidence interval, top and bottom show the same text because the
                    // interval is symmetric about the mean.
                    case 2:
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            // For example, a level of 0.95 gives "0.95*" followed by the interval
                            // text on both labels.
                            m_sBoxTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                            m_sBoxBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL);
                        }
                        else
                        {
                            m_sBoxTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                            m_sBoxBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_CONFINTERVAL;
                        }
                        break;
                    case 3:
                        // StdErrorMultiplier labels combine the mean with the max and min texts.
                        // For example, 3 gives the mean text, "+3*" and the max text on top, and
                        // the mean text, "-3*" and the min text below.
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}+{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}-{1}*{2}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sBoxTopString = string.Format("{0}+{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}-{1}", Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        break;
                    // This case shows only the bare coefficient on both labels.
                    case 4:
                        m_sBoxTopString = string.Format("{0}", s);
                        m_sBoxBottomString = string.Format("{0}", s);
                        break;
                }
            }
            else
            {
                // Median box statistics are keyed by BoxIndexMedian, and Box6, Box7 and Box8
                // supply the coefficient in that order.
                switch (BoxIndexMedian)
                {
                    // Same percentile mirroring as the whiskers: a coefficient of 25 gives "75%"
                    // on top and "25%" below.
                    case 0:
                        s = string.Format("{0}", 100 - BoxCoefficientNumUpDown);
                        m_sBoxTopString = string.Format("{0}%", s);
                        s = string.Format("{0}", BoxCoefficientNumUpDown);
                        m_sBoxBottomString = string.Format("{0}%", s);
                        break;
                    case 1:
                        // IQR boxes show only an optional multiplier over the max and min texts,
                        // as the median whisker max-min case does.
                        if (BoxCoefficientNumUpDown != 1)
                        {
                            m_sBoxTopString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX);
                            m_sBoxBottomString = string.Format("{0}*{1}", s, Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN);
                        }
                        else
                        {
                            m_sBoxTopString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MAX;
                            m_sBoxBottomString = Resource.ID_GRAPHS_WHISKERBOX_STRING_MIN;
                        }
                        break;
                    case 2:
                        // IQRMultiplier shows the bare coefficient on both labels, as mean case 4
                        // does.
                        m_sBoxTopString = string.Format("{0}", s);
                        m_sBoxBottomString = string.Format("{0}", s);
                        break;
                }
            }
        }
        /// <summary>
        /// FitTypesLinear
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FitTypesLinear
        {
            // The getter also refreshes FitTypeLabel from FitTypeIndex as a side effect. The label
            // then keeps the last non-zero fit, so turning fitting back on can restore that fit.
            get
            {
                // Reading FitTypeIndex throws for an unmapped FitType, so this getter can throw
                // too. Each read also assigns FitTypeLabel, which raises its change notification
                // even when the text is unchanged. For example, PolynomialFit gives index 2 and
                // the polynomial label. After FitTypeIndex is then set to 0, the label stays
                // polynomial.
                switch (FitTypeIndex)
                {
                    case 1:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        break;
                    case 2:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        break;
                    case 3:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        break;
                    case 4:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 5:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        break;
                    case 6:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        break;
                    case 7:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        break;
                    case 9:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
                        break;
                    case 0:
                        break;
                    default:
                        // FitTypeIndex already throws for a FitType outside its ten cases, so this
                        // branch is reached only if the two switches fall out of step.
                        throw new System.Exception();
                }
                // The returned flag is whatever the setter last stored. It is not recomputed from
                // FitType.
                return m_bFitTypesLinear;
            }

            set
            {
                // Turning fitting on maps the remembered label back to its fit type. If the label
                // is not one of the nine keys, the lookup returns null and the cast throws.
                if (value)
                {
                    // The lookup table is rebuilt on every set. Hashtable.Add throws
                    // ArgumentException for a duplicate key, so all nine label resources must
                    // differ for this branch to complete.
                    System.Collections.Hashtable matchLabelToValue = new System.Collections.Hashtable();
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR, TypeOfFit.LinearFit);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL, TypeOfFit.PolynomialFit);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC, TypeOfFit.LogarithmicFit);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL, TypeOfFit.ExponentialFit);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS, TypeOfFit.DistanceWeightedLSLine);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS, TypeOfFit.NegativeExponentialWeightedLSLine);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE, TypeOfFit.LinearSpline);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS, TypeOfFit.Lowess);
                    matchLabelToValue.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL, TypeOfFit.Orthogonal);
                    // For example, after FitTypeIndex is set to 2 and then to 0, the label still
                    // reads polynomial, so setting this property to true brings back
                    // PolynomialFit.
                    FitType = (TypeOfFit)matchLabelToValue[FitTypeLabel];
                }
                else
                {
                    // Turning fitting off sets NoFit and leaves FitTypeLabel untouched, so the
                    // last fit name is still there for the lookup above.
                    FitType = TypeOfFit.NoFit;
                }

                // The backing flag is written only after FitType is set, so a failed label lookup
                // leaves the flag unchanged.
                m_bFitTypesLinear = value;
                OnPropertyChanged("FitTypesLinear");
                // EnableRSquare and FitTypeIndex both depend on FitType, which has just changed,
                // so they are announced along with the flag.
                OnPropertyChanged("EnableRSquare");

                OnPropertyChanged("FitTypeIndex");
            }
        }

        /// <summary>
        /// FitTypeLabel
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FitTypeLabel
        {
            get
            {
                return m_sFitTypeLabel;
            }

            set
            {
                // Any string is stored without a check against the fit labels. The check happens
                // only when FitTypesLinear is next turned on.
                m_sFitTypeLabel = value;
                OnPropertyChanged("FitTypeLabel");
            }
        }

        /// <summary>
        /// FitType
        /// </summary>
        public TypeOfFit FitType
        {
            get
            {
                return m_iFitType;
            }

            set
            {
                // Setting FitType directly announces only FitType. FitTypeIndex, EnableRSquare and
                // FitTypesLinear are re-announced only through FitTypeIndex or FitTypesLinear, and
                // the stored flag keeps its old value.
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }

        /// <summary>
        /// To support 10-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                // Maps FitType to the ten radio positions. NoFit is 0, so position 0 means fitting
                // is off; EnableRSquare and the FitTypesLinear getter both rely on that meaning.
                switch (FitType)
                {
                    case TypeOfFit.NoFit: return 0;
                    case TypeOfFit.LinearFit: return 1;
                    case TypeOfFit.PolynomialFit: return 2;
                    case TypeOfFit.LogarithmicFit: return 3;
                    case TypeOfFit.ExponentialFit: return 4;
                    case TypeOfFit.DistanceWeightedLSLine: return 5;
                    case TypeOfFit.NegativeExponentialWeightedLSLine: return 6;
                    case TypeOfFit.LinearSpline: return 7;
                    case TypeOfFit.Lowess: return 8;
                    case TypeOfFit.Orthogonal: return 9;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // FitTypesLinear runs first and sets FitType from the old label; the switch below
                // then overwrites both FitType and the label with the chosen fit. Keep this order
                // so the new choice wins.
                if (value == 0)
                {
                    FitTypesLinear = false;
                }
                else
                {
                    // For example, with FitType at NoFit and the label on linear, the value 3
                    // first restores LinearFit through the label lookup. The switch below then
                    // sets LogarithmicFit and the logarithmic label.
                    FitTypesLinear = true;
                }

                // Index 0 sets NoFit and keeps the label, so the previous fit name is remembered
                // for when fitting is re-enabled.
                switch (value)
                {
                    case 0:
                        FitType = TypeOfFit.NoFit;
                        break;
                    case 1:
                        FitType = TypeOfFit.LinearFit;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        break;
                    case 2:
                        FitType = TypeOfFit.PolynomialFit;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        break;
                    case 3:
                        FitType = TypeOfFit.LogarithmicFit;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        break;
                    case 4:
                        FitType = TypeOfFit.ExponentialFit;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 5:
                        FitType = TypeOfFit.DistanceWeightedLSLine;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        break;
                    case 6:
                        FitType = TypeOfFit.NegativeExponentialWeightedLSLine;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        break;
                    case 7:
                        FitType = TypeOfFit.LinearSpline;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8:
                        FitType = TypeOfFit.Lowess;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        break;
                    case 9:
                        FitType = TypeOfFit.Orthogonal;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
                        break;
                    // An out-of-range value throws only after FitTypesLinear has been set to true.
                    // By then FitType has been restored from the label, and that state remains
                    // after the exception.
                    default: throw new System.Exception();
                }

                // These four names are raised again after the switch. FitTypesLinear announced
                // FitTypeIndex and EnableRSquare while FitType still held the fit restored from
                // the old label, so bindings must re-read them now.
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("FitTypesLinear");
                OnPropertyChanged("EnableRSquare");
                OnPropertyChanged("FitTypeLabel");
            }
        }
        /// <summary>
        /// EnableRSquare
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableRSquare
        {
            get
            {
                // R-square is available only with no fit or a linear fit (index 0 or 1).
                if (FitTypeIndex == 0 || FitTypeIndex == 1)
                    return true;
                else
                    return false;
            }

            // The setter stores nothing; it exists only so the binding can raise a refresh.
            set

            {
                OnPropertyChanged("EnableRSquare");
            }
        }
        
        /// <summary>
        /// MeanWhiskerValue
        /// </summary>
        public MeanWhiskerValueType MeanWhiskerValue
        {
            get
            {
                return m_iMeanWhiskerValue;
            }

            set
            {
                // Setting MeanWhiskerValue directly announces only this property. The coefficient,
                // limits and labels are refreshed only through WhiskerIndexMean.
                m_iMeanWhiskerValue = value;
                OnPropertyChanged("MeanWhiskerValue");
            }
        }

        /// <summary>
        /// To support 6-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int WhiskerIndexMean
        {
            // The index order 0..5 must match the cases in ConstructStringWhiskerDisplay,
            // WhiskerCoefficientNumUpDown and the limit properties, which all test these raw
            // numbers.
            get
            {
                // For example, SD_1 maps to 0, which selects Whisker1 as the coefficient. Whisker1
                // starts at 2, so the top label reads as the mean text, "+2*" and the SD text.
                switch (MeanWhiskerValue)
                {
                    case MeanWhiskerValueType.SD_1: return 0;
                    case MeanWhiskerValueType.SE: return 1;
                    case MeanWhiskerValueType.ConfidenceInterval_95: return 2;
                    case MeanWhiskerValueType.NonOutlierMaxMin: return 3;
                    case MeanWhiskerValueType.MAX_MIN: return 4;
                    case MeanWhiskerValueType.OtherH1StDev: return 5;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before MeanWhiskerValue or any notification changes.
                switch (value)
                {
                    case 0:
                        MeanWhiskerValue = MeanWhiskerValueType.SD_1;
                        break;
                    case 1:
                        MeanWhiskerValue = MeanWhiskerValueType.SE;
                        break;
                    case 2:
                        MeanWhiskerValue = MeanWhiskerValueType.ConfidenceInterval_95;
                        break;
                    case 3:
                        MeanWhiskerValue = MeanWhiskerValueType.NonOutlierMaxMin;
                        break;
                    case 4:
                        MeanWhiskerValue = MeanWhiskerValueType.MAX_MIN;
                        break;
                    case 5:
                        MeanWhiskerValue = MeanWhiskerValueType.OtherH1StDev;
                        break;
                    default: throw new System.Exception();
                }

                // Changing the statistic changes which stored coefficient is current, along with
                // its limits, step, error text and labels, so all of them are announced.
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
        /// MedianWhiskerValue
        /// </summary>
        public MedianWhiskerValueType MedianWhiskerValue
        {
            get
            {
                return m_iMedianWhiskerValue;
            }

            set
            {
                // Direct writes announce only MedianWhiskerValue. The dependent coefficient,
                // limits and labels refresh only through WhiskerIndexMedian.
                m_iMedianWhiskerValue = value;
                OnPropertyChanged("MedianWhiskerValue");
            }
        }

        /// <summary>
        /// To support 4-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int WhiskerIndexMedian
        {
            get
            {
                // The index order 0..3 is relied on by the median branches of the label,
                // coefficient and limit code.
                switch (MedianWhiskerValue)
                {
                    case MedianWhiskerValueType.PercentNonOutlier: return 0;
                    // The initialized NonOutlierMaxMin maps to 1, so the starting median whisker
                    // coefficient is Whisker8. Whisker8 is 1, which gives the plain non-outlier
                    // max and min labels.
                    case MedianWhiskerValueType.NonOutlierMaxMin: return 1;
                    case MedianWhiskerValueType.MAX_MIN: return 2;
                    case MedianWhiskerValueType.MdOtherMAD: return 3;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before MedianWhiskerValue or any notification
                // changes.
                switch (value)
                {
                    case 0:
                        MedianWhiskerValue = MedianWhiskerValueType.PercentNonOutlier;
                        break;
                    case 1:
                        MedianWhiskerValue = MedianWhiskerValueType.NonOutlierMaxMin;
                        break;
                    case 2:
                        MedianWhiskerValue = MedianWhiskerValueType.MAX_MIN;
                        break;
                    case 3:
                        MedianWhiskerValue = MedianWhiskerValueType.MdOtherMAD;
                        break;
                    default:
                        throw new System.Exception();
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

        /// <summary>
        /// WhiskerEnabled
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool WhiskerEnabled
        {
            get
            {
                // Whiskers are disabled only for graph type index 2.
                if (GraphTypesIndex == 2)
                    return false;
                else
                    return true;
            }

            set
            {
                m_bWhiskerEnabled = value;
                OnPropertyChanged("WhiskerEnabled");
            }
        }
        /// <summary>
        /// Occurance of the option chosen by WhiskerIndexMean and WhiskerIndexMedian.
        /// </summary>
        public double WhiskerCoefficientNumUpDown
        {
            // Each statistic keeps its own coefficient in Whisker1..Whisker10: Whisker1..6 for the
            // six mean options and Whisker7..10 for the four median options. Switching statistic
            // therefore brings back that statistic's last value instead of carrying the old number
            // over. For example, SD starts at 2 and SE at 1.
            get
            {
                // With the starting values, midpoint index 1 takes the median branch and
                // WhiskerIndexMedian is 1, so the result is Whisker8, which starts at 1.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (WhiskerIndexMean)
                    {
                        case 0:
                            return Whisker1;
                        case 1:
                            return Whisker2;
                        case 2:
                            return Whisker3;
                        case 3:
                            return Whisker4;
                        case 4:
                            return Whisker5;
                        case 5:
                            return Whisker6;
                    }
                }
                else
                {
                    switch (WhiskerIndexMedian)
                    {
                        case 0:
                            return Whisker7;
                        case 1:
                            return Whisker8;
                        case 2:
                            return Whisker9;
                        case 3:
                            return Whisker10;
                    }
                }
                // This field is reached only when the index falls outside the switch, which the
                // index getters prevent by throwing. It holds the last value written.
                return m_dWhiskerCoefficientNumUpDown;
            }
            set
            {
                // The value goes to the slot of the statistic that is active at this moment.
                // ColumnValueIndex and the statistic index must therefore be set before the
                // coefficient; setting the coefficient first stores it under the previous
                // statistic.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                    {
                        switch (WhiskerIndexMean)
                        {
                            case 0:
                                Whisker1 = value;
                                break;
                            case 1:
                                Whisker2 = value;
                                break;
                            case 2:
                                Whisker3 = value;
                                break;
                            case 3:
                                Whisker4 = value;
                                break;
                            case 4:
                                Whisker5 = value;
                                break;
                            case 5:
                                Whisker6 = value;
                                break;
                        }
                }
                else
                {
                    switch (WhiskerIndexMedian)
                    {
                        case 0:
                            Whisker7 = value;
                            break;
                        case 1:
                            Whisker8 = value;
                            break;
                        case 2:
                            Whisker9 = value;
                            break;
                        case 3:
                            Whisker10 = value;
                            break;
                    }
                }

                // The shared field mirrors the last value written, whatever slot it went to.
                m_dWhiskerCoefficientNumUpDown = value;
                // The slot setter has already raised its own WhiskerN name, so a view bound to
                // that slot refreshes too.
                OnPropertyChanged("WhiskerCoefficientNumUpDown");
                OnPropertyChanged("Whisker1NumMin");
                OnPropertyChanged("Whisker1NumMax");

                OnPropertyChanged("WhiskerTopDisplay");
                OnPropertyChanged("WhiskerBottomDisplay");
                OnPropertyChanged("WhiskerMidDisplay");
            }
        }
        /// <summary>
        /// MeanBoxValue
        /// </summary>
        public MeanBoxValueType MeanBoxValue
        {
            get
            {
                return m_iMeanBoxValue;
            }

            set
            {
                // Direct writes announce only MeanBoxValue. The box coefficient, limits and labels
                // refresh only through BoxIndexMean.
                m_iMeanBoxValue = value;
                OnPropertyChanged("MeanBoxValue");
            }
        }

        /// <summary>
        /// To support 5-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BoxIndexMean
        {
            get
            {
                // The index order 0..4 must match ConstructStringBoxDisplay,
                // BoxCoefficientNumUpDown and the box limit properties.
                switch (MeanBoxValue)
                {
                    case MeanBoxValueType.SD: return 0;
                    // The initialized SE maps to 1. Under a mean midpoint the starting box
                    // coefficient is therefore Box2, which is 1, and the labels show the mean with
                    // the SE text and no multiplier.
                    case MeanBoxValueType.SE: return 1;
                    case MeanBoxValueType.ConfidenceInterval_95: return 2;
                    case MeanBoxValueType.StdErrorMultiplier: return 3;
                    case MeanBoxValueType.Std1Mutiplier: return 4;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before MeanBoxValue or any notification changes.
                switch (value)
                {
                    case 0:
                        MeanBoxValue = MeanBoxValueType.SD;
                        break;
                    case 1:
                        MeanBoxValue = MeanBoxValueType.SE;
                        break;
                    case 2:
                        MeanBoxValue = MeanBoxValueType.ConfidenceInterval_95;
                        break;
                    case 3:
                        MeanBoxValue = MeanBoxValueType.StdErrorMultiplier;
                        break;
                    case 4:
                        MeanBoxValue = MeanBoxValueType.Std1Mutiplier;
                        break;
                    default: throw new System.Exception();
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
        /// MedianBoxValue
        /// </summary>
        public MedianBoxValueType MedianBoxValue
        {
            get
            {
                return m_iMedianBoxValue;
            }

            set
            {
                // Direct writes announce only MedianBoxValue. The dependent values refresh only
                // through BoxIndexMedian.
                m_iMedianBoxValue = value;
                OnPropertyChanged("MedianBoxValue");
            }
        }

        /// <summary>
        /// To support 3-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BoxIndexMedian
        {
            get
            {
                // The index order 0..2 is relied on by the median box label, coefficient and limit
                // code.
                switch (MedianBoxValue)
                {
                    // m_iMedianBoxValue has no initializer, so the starting position is whichever
                    // case the enum's zero value matches.
                    case MedianBoxValueType.PercentNonOutlier: return 0;
                    case MedianBoxValueType.IQR: return 1;
                    case MedianBoxValueType.IQRMultiplier: return 2;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before MedianBoxValue or any notification changes.
                switch (value)
                {
                    case 0:
                        MedianBoxValue = MedianBoxValueType.PercentNonOutlier;
                        break;
                    case 1:
                        MedianBoxValue = MedianBoxValueType.IQR;
                        break;
                    case 2:
                        MedianBoxValue = MedianBoxValueType.IQRMultiplier;
                        break;
                    default: throw new System.Exception();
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
        /// <summary>
        /// BoxEnabled
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool BoxEnabled
        {
            get
            {
                // The box statistic can be set only for graph type index 0 or 2.
                if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
                    return true;
                else
                    return false;
            }

            set
            {
                m_bBoxEnabled = value;
                OnPropertyChanged("BoxEnabled");
            }
        }

        /// <summary>
        /// Occurance of the option chosen by BoxIndexMean and BoxIndexMedian.
        /// </summary>
        public double BoxCoefficientNumUpDown
        {
            // Per-statistic storage as for whiskers: Box1..5 hold the mean options and Box6..8 the
            // median options. Box6 starts at 25, so a new percentile box reads 75% and 25%.
            get
            {
                // The routing matches WhiskerCoefficientNumUpDown. Midpoint 0 or 2 reads a mean
                // slot, otherwise a median slot is read. The shared field is reached only if
                // neither switch returns.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (BoxIndexMean)
                    {
                        case 0:
                            return Box1;
                        case 1:
                            return Box2;
                        case 2:
                            return Box3;
                        case 3:
                            return Box4;
                        case 4:
                            return Box5;
                    }
                }
                else
                {
                    switch (BoxIndexMedian)
                    {
                        case 0:
                            return Box6;
                        case 1:
                            return Box7;
                        case 2:
                            return Box8;
                    }
                }
                return m_dBoxCoefficientNumUpDown;
            }
            set
            {
                // As with whiskers, set the midpoint and the box statistic before the coefficient.
                // Otherwise the value is stored in the slot of whichever statistic was active.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    switch (BoxIndexMean)
                    {
                        case 0:
                            Box1 = value;
                            break;
                        case 1:
                            Box2 = value;
                            break;
                        case 2:
                            Box3 = value;
                            break;
                        case 3:
                            Box4 = value;
                            break;
                        case 4:
                            Box5 = value;
                            break;
                    }
                }
                else
                {
                    switch (BoxIndexMedian)
                    {
                        case 0:
                            Box6 = value;
                            break;
                        case 1:
                            Box7 = value;
                            break;
                        case 2:
                            Box8 = value;
                            break;
                    }
                }

                // Holds the last value written, whichever slot received it, and is returned by the
                // getter only when neither switch matches.
                m_dBoxCoefficientNumUpDown = value;
                OnPropertyChanged("BoxCoefficientNumUpDown");

                OnPropertyChanged("Box1NumMin");
                OnPropertyChanged("Box1NumMax");
                OnPropertyChanged("BoxTopDisplay");
                OnPropertyChanged("BoxBottomDisplay");
            }
        }

        /// <summary>
        /// Outliers
        /// </summary>
        public Outlier Outliers
        {
            get
            {
                return m_iOutliers;
            }

            set
            {
                // Direct writes announce only Outliers. OutliersCoefficientNumUpDown is refreshed
                // only through OutliersIndex.
                m_iOutliers = value;
                OnPropertyChanged("Outliers");
            }
        }

        /// <summary>
        /// To support 4-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int OutliersIndex
        {
            get
            {
                // For example, the initialized N3_5IQR maps to 3, so OutliersCoefficientNumUpDown
                // reads and writes the fourth stored multiplier.
                switch (Outliers)
                {
                    case Outlier.ST1_5IQR: return 0;
                    case Outlier.ST2_75sigma: return 1;
                    case Outlier.TUKEY: return 2;
                    case Outlier.N3_5IQR: return 3;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before Outliers or any notification changes.
                switch (value)
                {
                    case 0:
                        Outliers = Outlier.ST1_5IQR;
                        break;
                    case 1:
                        Outliers = Outlier.ST2_75sigma;
                        break;
                    case 2:
                        Outliers = Outlier.TUKEY;
                        break;
                    case 3:
                        Outliers = Outlier.N3_5IQR;
                        break;
                    default: throw new System.Exception();
                }

                OnPropertyChanged("OutliersIndex");
                OnPropertyChanged("OutliersCoefficientNumUpDown");
            }
        }
        /// <summary>
        /// Occurance of the option chosen by OutliersIndex. Store values for subsequent accesses.
        /// </summary>
        public double OutliersCoefficientNumUpDown
        {
            // One stored multiplier per outlier rule. Switching the rule brings back that rule's
            // own value, and all four start at 1.5.
            get
            {
                // Routing depends on OutliersIndex, which throws for an unmapped rule. This
                // default throws in the same way for any position outside 0..3.
                switch (OutliersIndex)
                {
                    case 0:
                        return m_dOutliersCoefficientNumUpDown;
                    case 1:
                        return m_dOutliersCoefficientNumUpDown2;
                    case 2:
                        return m_dOutliersCoefficientNumUpDown3;
                    case 3:
                        return m_dOutliersCoefficientNumUpDown4;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // Writes go to the slot of the rule that is active now, so OutliersIndex must be
                // set before the multiplier.
                switch (OutliersIndex)
                {
                    case 0:
                        m_dOutliersCoefficientNumUpDown = value;
                        break;
                    case 1:
                        m_dOutliersCoefficientNumUpDown2 = value;
                        break;
                    case 2:
                        m_dOutliersCoefficientNumUpDown3 = value;
                        break;
                    case 3:
                        m_dOutliersCoefficientNumUpDown4 = value;
                        break;
                    default: throw new System.Exception();
                }
                OnPropertyChanged("OutliersCoefficientNumUpDown");
            }
        }
        /// <summary>
        /// MiddlePoint
        /// </summary>
        public MidPoint MiddlePointValue
        {
            get
            {
                return m_iMiddlePointValue;
            }

            set
            {
                // Direct writes announce only MiddlePointValue. The visibility groups,
                // coefficients, limits and labels refresh only through ColumnValueIndex.
                m_iMiddlePointValue = value;
                OnPropertyChanged("MiddlePointValue");
            }
        }

        /// <summary>
        /// To support 4-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ColumnValueIndex
        {
            // Index 0 and 2 are mean-based and 1 and 3 are median-based. Every "ColumnValueIndex
            // == 0 || == 2" test in this class depends on this mapping.
            get
            {
                // The initialized MEDIAN maps to 1, which makes the median groups visible and the
                // median coefficient slots active at the start.
                switch (MiddlePointValue)
                {
                    case MidPoint.MEAN: return 0;
                    case MidPoint.MEDIAN: return 1;
                    case MidPoint.MEAN_DISPLAY_MEDIAN: return 2;
                    case MidPoint.MEDIAN_DISPLAY_MEAN: return 3;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // An unknown position throws before MiddlePointValue or any notification changes.
                switch (value)
                {
                    case 0:
                        MiddlePointValue = MidPoint.MEAN;
                        break;
                    case 1:
                        MiddlePointValue = MidPoint.MEDIAN;
                        break;
                    case 2:
                        MiddlePointValue = MidPoint.MEAN_DISPLAY_MEDIAN;
                        break;
                    case 3:
                        MiddlePointValue = MidPoint.MEDIAN_DISPLAY_MEAN;
                        break;
                    default: throw new System.Exception();
                }

                // The midpoint statistic decides which whisker and box group is shown and which
                // stored coefficients, limits, labels and error messages apply, so all of them are
                // refreshed.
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
                OnPropertyChanged("BoxCoefficientNumUpDown");
                OnPropertyChanged("WhiskerCoefficientNumUpDown");

                OnPropertyChanged("BoxUpDownErrorMessage");
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }
        /// <summary>
        /// ColumnStyleEnabled
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ColumnStyleEnabled
        {
            get
            {
                // Midpoint style cannot be chosen for graph type index 1 or 3.
                if (GraphTypesIndex == 3 || GraphTypesIndex == 1)
                    return false;
                else
                    return true;
            }

            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("ColumnStyleEnabled");
            }
        }
        /// <summary>
        /// MiddlePointStyle
        /// </summary>
        public MidPointStyle MiddlePointStyle
        {
            get
            {
                return m_iMiddlePointStyle;
            }

            set
            {
                // Direct writes announce only MiddlePointStyle. The preview visibilities refresh
                // only through ColumnStyleIndex.
                m_iMiddlePointStyle = value;
                OnPropertyChanged("MiddlePointStyle");
            }
        }

        /// <summary>
        /// To support 2-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ColumnStyleIndex
        {
            get
            {
                // Line, the initial style, maps to 1, so the line variants of the previews show
                // first.
                switch (MiddlePointStyle)
                {
                    case MidPointStyle.Point: return 0;
                    case MidPointStyle.Line: return 1;
                    default: throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        MiddlePointStyle = MidPointStyle.Point;
                        break;
                    case 1:
                        MiddlePointStyle = MidPointStyle.Line;
                        break;
                    default: throw new System.Exception();
                }

                // Point and line variants of each graph preview depend on this style, so their
                // visibilities are refreshed.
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
        /// MidPointHeaderDisplay
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string MidPointColumnHeader
        {
            get
            {
                // Graph type index 3 uses the "column" heading; every other type uses "middle
                // point".
                if (GraphTypesIndex == 3)
                    return Resource.ID_MEANSWITHERRORPLOTS_COLUMN;
                else
                    return Resource.ID_MEANSWITHERRORPLOTS_MIDDLEPOINT;
            }
            set
            {
                m_sMidPointColumnHeader = value;
                OnPropertyChanged("MidPointColumnHeader");
            }
        }
        /// <summary>
        /// PooledVarianceEnabled
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool PooledVarianceEnabled
        {
            get
            {
                // Pooled variance applies only to mean-based midpoints (index 0 or 2).
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return false;
                }
                return true;
            }

            set
            {
                m_bColumnStyleEnabled = value;
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }
        /// <summary>
        /// DisplayRawData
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
        /// <summary>
        /// Jitter
        /// </summary>
        public BoxJitterOption Jitter
        {
            get
            {
                return m_iJitter;
            }

            set
            {
                // Direct writes announce only Jitter, not JitterIndex.
                m_iJitter = value;
                OnPropertyChanged("Jitter");
            }
        }

        /// <summary>
        /// To support 3-state RadioButtonBox
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int JitterIndex
        {
            get
            {
                // m_iJitter has no initializer, so the starting position is whichever of these
                // cases the enum's zero value matches.
                switch (Jitter)
                {
                    case BoxJitterOption.None: return 0;
                    case BoxJitterOption.Center: return 1;
                    case BoxJitterOption.Random: return 2;
                    default: throw new System.Exception();
                }
            }
            set
            {
                // Values outside 0..2 are ignored silently rather than thrown, unlike the other
                // index setters.
                switch (value)
                {
                    case 0:
                        Jitter = BoxJitterOption.None;
                        break;
                    case 1:
                        Jitter = BoxJitterOption.Center;
                        break;
                    case 2:
                        Jitter = BoxJitterOption.Random;
                        break;
                }

                // JitterIndex is announced even for an ignored position. Jitter itself is
                // announced only when one of the three cases sets it.
                OnPropertyChanged("JitterIndex");
            }
        }
        /// <summary>
        /// JitterWidthNumUpDown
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
        /// TrimDistExtrNumUpDown
        /// </summary>
        public int TrimDistExtrNumUpDown
        {
            get
            {
                return m_iTrimDistExtrNumUpDown;
            }

            set
            {
                // Stored without a range check.
                m_iTrimDistExtrNumUpDown = value;
                OnPropertyChanged("TrimDistExtrNumUpDown");
            }
        }

        /// <summary>
        /// MulSubsetsConditionsini
        /// </summary>
        public string MulSubsetsConditionsini
        {
            get
            {
                return m_sMulSubsetsConditionsini;
            }

            set
            {
                // No change notification is raised, so a bound view does not see a value assigned
                // in code until it reads the property again.
                m_sMulSubsetsConditionsini = value;
            }
        }

        /// <summary>
        /// MulSubsetsCondtionParsed
        /// </summary>
        public string MulSubsetsCondtionParsed
        {
            get
            {
                return m_sMulSubsetsConditionsParsed;
            }

            set
            {
                // Like MulSubsetsConditionsini, this setter raises no change notification.
                m_sMulSubsetsConditionsParsed = value;
            }
        }

        /// <summary>
        /// Boundary display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                // Reads go through AdvPreviousBoundaryDisplay, so both properties present the same
                // object. That is why the AdvPreviousBoundaryDisplay setter also announces this
                // property.
                return AdvPreviousBoundaryDisplay;
            }

            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Previous boundary display text control
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                return m_AdvPreviousBoundaryDisplay;
            }

            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// To enable/disable WhiskerValueMeanVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility WhiskerValueMeanVisible
        {
            get
            {
                // The mean and median groups are hidden rather than collapsed, so they keep their
                // layout space when swapped.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskerValueMeanVisible");
            }
        }

        /// <summary>
        /// To enable/disable WhiskerValueMedianVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility WhiskerValueMedianVisible
        {
            get
            {
                // For every index that ColumnValueIndex returns, exactly one of the mean and
                // median groups is visible.
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskerValueMedianVisible");
            }
        }

        /// <summary>
        /// To enable/disable BoxValueMeanVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxValueMeanVisible
        {
            get
            {
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxValueMeanVisible");
            }
        }

        /// <summary>
        /// To enable/disable BoxValueMedianVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxValueMedianVisible
        {
            get
            {
                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxValueMedianVisible");
            }
        }
        /// <summary>
        /// To enable/disable WhiskerTopDisplayVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility WhiskerTopDisplayVisible
        {
            get
            {
                // Hidden only for graph type index 2, the same case in which WhiskerEnabled is
                // false.
                if (GraphTypesIndex != 2)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskerTopDisplayVisible");
            }
        }
        /// <summary>
        /// To enable/disable BoxTopDisplayVisible objects  
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxTopDisplayVisible
        {
            get
            {
                // Visible for graph types 0 and 2, matching BoxEnabled.
                if (GraphTypesIndex == 0 || GraphTypesIndex == 2)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxTopDisplayVisible");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxWhiskersPointVisible
        {
            get
            {
                // Each preview below is visible for exactly one pairing of graph type and midpoint
                // style; types 1 and 3 ignore the style.
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 0)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxWhiskersPointVisible");
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxWhiskersLineVisible
        {
            get
            {
                if (GraphTypesIndex == 0 && ColumnStyleIndex == 1)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxWhiskersLineVisible");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility WhiskersPointVisible
        {
            get
            {
                // Graph type 4 has a point variant and a line variant, and ColumnStyleIndex picks
                // between them.
                if (GraphTypesIndex == 4 && ColumnStyleIndex == 0)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskersPointVisible");
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility WhiskersLineVisible
        {
            get
            {
                if (GraphTypesIndex == 4 && ColumnStyleIndex == 1)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("WhiskersLineVisible");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxPointVisible
        {
            get
            {
                // Graph type 2 likewise has a point preview and a line preview, chosen by
                // ColumnStyleIndex.
                if (GraphTypesIndex == 2 && ColumnStyleIndex == 0)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxPointVisible");
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility BoxLineVisible
        {
            get
            {
                if (GraphTypesIndex == 2 && ColumnStyleIndex == 1)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("BoxLineVisible");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility ColumnsVisible
        {
            get
            {
                // Type 3 has a single columns preview whatever the style, which matches
                // ColumnStyleEnabled being false for it.
                if (GraphTypesIndex == 3)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("ColumnsVisible");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility HiLowCloseVisible
        {
            get
            {
                // Type 1 has a single high-low-close preview, also independent of the style.
                // Together with the paired previews, exactly one preview is visible for each valid
                // combination of graph type and style.
                if (GraphTypesIndex == 1)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }

            set
            {
                OnPropertyChanged("HiLowCloseVisible");
            }
        }

        /// <summary>
        /// To impose min limits on value input
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Whisker1NumMin
        {
            get
            {
                // For a mean confidence interval the coefficient is a confidence level, so the
                // range is 0.1500001..0.999999. Percent non-outliers allow 0.01..50. Everything
                // else only has to be positive (above 1e-20).
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    // The median test below runs only when this one fails, and the two midpoint
                    // groups never overlap, so at most one special range applies.
                    if (WhiskerIndexMean == 2)
                    {
                        return 0.1500001;
                    }
                }

                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (WhiskerIndexMedian == 0)
                    {
                        return 0.01;
                    }
                }

                // 1e-20 acts as a positive floor for multipliers and offsets, so zero and negative
                // values fall outside the range.
                return 1e-20;
            }
            set
            {
                m_dWhisker1NumMin = value;
                OnPropertyChanged("Whisker1NumMin");
            }
        }

        /// <summary>
        /// To impose max limits on value input
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Whisker1NumMax
        {
            get
            {
                // The upper limits pair with Whisker1NumMin: 0.999999 for a confidence level, 50
                // for a percentile (so 100-50 never falls below the bottom value), and 32000
                // otherwise.
                if ((ColumnValueIndex == 0 || ColumnValueIndex == 2) && WhiskerIndexMean == 2)
                {
                    // For example, midpoint 2 with the confidence interval statistic gives the
                    // range 0.1500001..0.999999, so the starting 0.95 in Whisker3 lies inside it.
                    return 0.999999;
                }
                if ((ColumnValueIndex == 1 || ColumnValueIndex == 3) && WhiskerIndexMedian == 0)
                {
                    // At 50 the percentile top label is also 50%, the point where the top and
                    // bottom labels meet.
                    return 50;
                }
                // 32000 is the cap for every other statistic.
                return 32000;
            }
            set
            {
                m_dWhisker1NumMax = value;
                OnPropertyChanged("Whisker1NumMax");
            }
        }

        /// <summary>
        /// Step of the value input
        /// 
        /// CONFIDENCE INTERVAL : 0.01
        /// Others:               1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double WhiskerUpDownIncrement
        {
            get
            {
                // The finer 0.01 step is used only when the midpoint is plain mean (index 0) and
                // the statistic is the confidence interval; every other combination steps by 1.
                if ((ColumnValueIndex == 0 && (WhiskerIndexMean == 2)))
                {
                    return 0.01;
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
        /// To display error messages for corresponding limits on value input
        /// 
        /// CONFIDENCE INTERVAL : Value must be between 0.15 and 0.999999
        ///                       for Other Mean: Cofficient Multipier: Value must be between 0.15 and 0.999999
        /// PERCENT NONOUTLIERS:  Value must be between 0.01 and 50
        /// Others:               Value must be between 1 and 32000
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string WhiskerUpDownErrorMessage
        {
            get
            {
                // The error text is chosen by the same conditions as the min and max limits, so
                // the message matches the range being enforced.
                if ((ColumnValueIndex == 0 || ColumnValueIndex == 2) && WhiskerIndexMean == 2)
                {
                    return Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                }
                if ((ColumnValueIndex == 1 || ColumnValueIndex == 3) && WhiskerIndexMedian == 0)
                {
                    return Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                }
                // The general-range message is used when neither special range applies.
                return Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }
            set
            {
                m_sWhiskerUpDownErrorMessage = value;
                OnPropertyChanged("WhiskerUpDownErrorMessage");
            }
        }
        /// <summary>
        /// to impose min limits on value input
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Box1NumMin
        {
            get
            {
                // The same limits as Whisker1NumMin, applied to the box statistic.
                if (ColumnValueIndex == 0 || ColumnValueIndex == 2)
                {
                    // This mirrors the whisker minimum using BoxIndexMean and BoxIndexMedian. Box3
                    // and Box6 are the slots that the two special ranges cover.
                    if (BoxIndexMean == 2)
                    {
                        return 0.1500001;
                    }
                }

                if (ColumnValueIndex == 1 || ColumnValueIndex == 3)
                {
                    if (BoxIndexMedian == 0)
                    {
                        return 0.01;
                    }
                }

                return 1e-20;
            }
            set
            {
                m_dBox1NumMin = value;
                OnPropertyChanged("Box1NumMin");
            }
        }

        /// <summary>
        /// To impose max limits on value input
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Box1NumMax
        {
            get
            {
                // For example, a percentile box under a median midpoint is capped at 50, so Box6
                // at 25 is within range and reads 75% over 25%.
                if ((ColumnValueIndex == 0 || ColumnValueIndex == 2) && BoxIndexMean == 2)
                {
                    return 0.999999;
                }
                if ((ColumnValueIndex == 1 || ColumnValueIndex == 3) && BoxIndexMedian == 0)
                {
                    return 50;
                }
                return 32000;
            }
            set
            {
                m_dBox1NumMax = value;
                OnPropertyChanged("Box1NumMax");
            }
        }

        /// <summary>
        /// Step of the value input
        /// 
        /// CONFIDENCE INTERVAL : 0.01
        /// Others:               1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double BoxUpDownIncrement
        {
            get
            {
                // Applies the same rule as WhiskerUpDownIncrement, tested on the box statistic.
                if ((ColumnValueIndex == 0 && (BoxIndexMean == 2)))
                {
                    return 0.01;
                }
                return 1;
            }
            set
            {
                m_dBoxUpDownIncrement = value;
                OnPropertyChanged("BoxUpDownIncrement");
            }
        }

        /// <summary>
        /// To display error messages for corresponding limits on value input
        /// CONFIDENCE INTERVAL :   Value must be between 0.15 and 0.999999
        ///                         for Other Mean: Cofficient Multipier: Value must be between 0.15 and 0.999999
        /// PERCENT NONOUTLIERS:  Value must be between 0.01 and 50
        /// Others:               Value must be between 1 and 32000
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string BoxUpDownErrorMessage
        {
            get
            {
                // Chosen by the same tests as Box1NumMin and Box1NumMax, so the message matches
                // the box range in force.
                if ((ColumnValueIndex == 0 || ColumnValueIndex == 2) && BoxIndexMean == 2)
                {
                    return Resource.ID_GRAPHS_INVALIDNUM_RANGE_1;
                }
                if ((ColumnValueIndex == 1 || ColumnValueIndex == 3) && BoxIndexMedian == 0)
                {
                    return Resource.ID_GRAPHS_INVALIDNUM_RANGE_2;
                }
                return Resource.ID_GRAPHS_INVALIDNUM_RANGE_3;
            }
            set
            {
                m_sBoxUpDownErrorMessage = value;
                OnPropertyChanged("BoxUpDownErrorMessage");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            // This plot has only two variables, so the Z and V coordinate items are always
            // collapsed.
            get
            {
                return System.Windows.Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get
            {
                return System.Windows.Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool XYAxisPositionOptions2Enabled
        {
            get
            {
                // Always false for this graph, and the setter only raises the notification again.
                return false;
            }

            set
            {
                OnPropertyChanged("XYAxisPositionOptions2Enabled");
            }
        }
        /// <summary>
        /// Whisker1
        /// </summary>
        public double Whisker1
        {
            // Slot for WhiskerIndexMean 0 (SD_1). Writing a slot directly announces only that
            // slot's own name, not WhiskerCoefficientNumUpDown or the labels, so a view showing
            // the active coefficient keeps the old value until one of those is announced.
            get
            {
                return m_dWhisker1;
            }

            set
            {
                m_dWhisker1 = value;
                OnPropertyChanged("Whisker1");
            }
        }
        /// <summary>
        /// Whisker2
        /// </summary>
        public double Whisker2
        {
            // Slot for WhiskerIndexMean 1 (SE). It is used as the multiplier on the SE text.
            get
            {
                return m_dWhisker2;
            }

            set
            {
                m_dWhisker2 = value;
                OnPropertyChanged("Whisker2");
            }
        }
        /// <summary>
        /// Whisker3
        /// </summary>
        public double Whisker3
        {
            // Slot for WhiskerIndexMean 2 (ConfidenceInterval_95). Its value is a confidence level
            // limited to 0.1500001..0.999999.
            get
            {
                return m_dWhisker3;
            }

            set
            {
                m_dWhisker3 = value;
                OnPropertyChanged("Whisker3");
            }
        }
        /// <summary>
        /// Whisker4
        /// </summary>
        public double Whisker4
        {
            // Slot for WhiskerIndexMean 3 (NonOutlierMaxMin), used as a multiplier prefix on the
            // non-outlier labels.
            get
            {
                return m_dWhisker4;
            }

            set
            {
                m_dWhisker4 = value;
                OnPropertyChanged("Whisker4");
            }
        }
        /// <summary>
        /// Whisker5
        /// </summary>
        public double Whisker5
        {
            // Slot for WhiskerIndexMean 4 (MAX_MIN), used as a multiplier prefix on the max and
            // min labels.
            get
            {
                return m_dWhisker5;
            }

            set
            {
                m_dWhisker5 = value;
                OnPropertyChanged("Whisker5");
            }
        }
        /// <summary>
        /// Whisker6
        /// </summary>
        public double Whisker6
        {
            // Slot for WhiskerIndexMean 5 (OtherH1StDev), shown as a plain offset from the mean.
            get
            {
                return m_dWhisker6;
            }

            set
            {
                m_dWhisker6 = value;
                OnPropertyChanged("Whisker6");
            }
        }
        /// <summary>
        /// Whisker7
        /// </summary>
        public double Whisker7
        {
            // Slot for WhiskerIndexMedian 0 (PercentNonOutlier), a percentage limited to 0.01..50
            // and mirrored to 100 minus itself on top.
            get
            {
                return m_dWhisker7;
            }

            set
            {
                m_dWhisker7 = value;
                OnPropertyChanged("Whisker7");
            }
        }
        /// <summary>
        /// Whisker8
        /// </summary>
        public double Whisker8
        {
            // Slot for WhiskerIndexMedian 1 (NonOutlierMaxMin) under a median midpoint.
            get
            {
                return m_dWhisker8;
            }

            set
            {
                m_dWhisker8 = value;
                OnPropertyChanged("Whisker8");
            }
        }
        /// <summary>
        /// Whisker9
        /// </summary>
        public double Whisker9
        {
            // Slot for WhiskerIndexMedian 2 (MAX_MIN) under a median midpoint.
            get
            {
                return m_dWhisker9;
            }

            set
            {
                m_dWhisker9 = value;
                OnPropertyChanged("Whisker9");
            }
        }
        /// <summary>
        /// Whisker10
        /// </summary>
        public double Whisker10
        {
            // Slot for WhiskerIndexMedian 3 (MdOtherMAD), shown as a plain offset from the median.
            get
            {
                return m_dWhisker10;
            }

            set
            {
                m_dWhisker10 = value;
                OnPropertyChanged("Whisker10");
            }
        }
        /// <summary>
        /// Box1 
        /// </summary>
        public double Box1
        {
            // Slot for BoxIndexMean 0 (SD). Like the whisker slots, a direct write announces only
            // this name.
            get
            {
                return m_dBox1;
            }

            set
            {
                m_dBox1 = value;
                OnPropertyChanged("Box1");
            }
        }
        /// <summary>
        /// Box2
        /// </summary>
        public double Box2
        {
            // Slot for BoxIndexMean 1 (SE), the statistic the box starts with under a mean
            // midpoint.
            get
            {
                return m_dBox2;
            }

            set
            {
                m_dBox2 = value;
                OnPropertyChanged("Box2");
            }
        }
        /// <summary>
        /// Box3
        /// </summary>
        public double Box3
        {
            // Slot for BoxIndexMean 2 (ConfidenceInterval_95), a confidence level limited to
            // 0.1500001..0.999999.
            get
            {
                return m_dBox3;
            }

            set
            {
                m_dBox3 = value;
                OnPropertyChanged("Box3");
            }
        }
        /// <summary>
        /// Box4
        /// </summary>
        public double Box4
        {
            // Slot for BoxIndexMean 3 (StdErrorMultiplier). It is the multiplier in the
            // mean-plus-max and mean-minus-min labels.
            get
            {
                return m_dBox4;
            }

            set
            {
                m_dBox4 = value;
                OnPropertyChanged("Box4");
            }
        }
        /// <summary>
        /// Box5
        /// </summary>
        public double Box5
        {
            // Slot for BoxIndexMean 4 (Std1Mutiplier), shown bare on both labels.
            get
            {
                return m_dBox5;
            }

            set
            {
                m_dBox5 = value;
                OnPropertyChanged("Box5");
            }
        }
        /// <summary>
        /// Box6
        /// </summary>
        public double Box6
        {
            // Slot for BoxIndexMedian 0 (PercentNonOutlier), a percentage limited to 0.01..50.
            get
            {
                return m_dBox6;
            }

            set
            {
                m_dBox6 = value;
                OnPropertyChanged("Box6");
            }
        }
        /// <summary>
        /// Box7
        /// </summary>
        public double Box7
        {
            // Slot for BoxIndexMedian 1 (IQR), used as a multiplier prefix on the max and min
            // labels.
            get
            {
                return m_dBox7;
            }

            set
            {
                m_dBox7 = value;
                OnPropertyChanged("Box7");
            }
        }
        /// <summary>
        /// Box8
        /// </summary>
        public double Box8
        {
            // Slot for BoxIndexMedian 2 (IQRMultiplier), shown bare on both labels.
            get
            {
                return m_dBox8;
            }

            set
            {
                m_dBox8 = value;
                OnPropertyChanged("Box8");
            }
        }
        /// <summary>
        /// The inherited histogram and category settings do not apply to this graph, so every
        /// override here keeps them out of the XML.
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
        /// The histogram layout and overlay choices are dropped from the XML as well.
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
        /// The raw and parsed subset conditions for both category axes are suppressed as a group,
        /// along with the category variables below.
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
        /// The boundary range, upper-boundary, min, interval, max and text settings are suppressed
        /// for both axes, so a saved spec carries no category boundary data.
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
