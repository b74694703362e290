/*
 * Holds the settings of a matrix-plot graph dialog as bindable, XML-serializable properties, and
 * passes its dialog buttons on to the graph model. WireCommands must run first. It stores the
 * parameters object, and each command handler reaches the model through CommandsInterface, which
 * stays null until that object is a GraphsViewModelMainBase whose model implements
 * IMatrixPlotsModel. Most settings are plain enums or flags. Integer "Index" properties translate
 * them to and from list positions and are excluded from XML, so the enums are what gets saved.
 * Groups of flags act as radio buttons: each setter clears its siblings and raises change
 * notifications for the properties that depend on it. While a macro is recorded, several getters
 * quote their text or leave the subset condition unset, and the ShouldSerialize methods decide
 * which members reach the XML.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Extends the shared graph specification. Its own flags, enums and boundary values are
    /// serialized, while the inherited histogram category and boundary members are kept out of its
    /// XML by the ShouldSerialize overrides at the end.
    /// </summary>
    public class MatrixPlotsSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// First of five interval modes (categories, integer mode, unique values, codes,
        /// boundaries) that the setters keep mutually exclusive. Categories is the one selected at
        /// construction.
        /// </summary>
        private bool m_bIntervalsCategories = true;
        /// <summary>
        /// Unsorted, ascending and descending form a second exclusive group, with unsorted on at
        /// construction.
        /// </summary>
        private bool m_bQuickUnsorted = true;
        /// <summary>
        /// Number of categories. It starts at six and its setter does not check the range.
        /// </summary>
        private int m_iCategoriesNumUpDown = 6;
        private bool m_bIntervalAuto = true;
        private bool m_bMultipleSubsetSelectionOn = false;
        /// <summary>
        /// Histogram and box plot exclude each other, and the histogram starts selected.
        /// </summary>
        private bool m_bDisplayHistogram = true;
        /// <summary>
        /// Pairwise and casewise exclude each other, and pairwise starts selected.
        /// </summary>
        private bool m_bPairwise = true;
        private int m_iJitterWidthNumUpDown = 50;
        private bool m_bIntervalsIntegerMode = false;
        private bool m_bIntervalsUniqueValues = false;
        private bool m_bIntervalsCodes = false;
        private bool m_bCodesButtonEnabled = false;
        private bool m_bIntervalsBoundaries = false;
        private bool m_bQuickAsc = false;
        private bool m_bQuickDesc = false;
        private bool m_bDisplayBoxPlot = false;
        private bool m_bCasewise = false;
        /// <summary>
        /// The enum fields are what XML stores. Each has an XmlIgnore Index property that maps it
        /// to a list position.
        /// </summary>
        private MidPoint m_iMiddlePointValue = MidPoint.Median;
        private MidPointStyle m_iMiddlePointStyle = MidPointStyle.Pt;
        private bool m_bRSquare = false;
        private bool m_bCorrAndP = false;
        private BoxJitterOption m_iJitter = BoxJitterOption.None;
        private bool m_bRegressionFitEq = false;
        private bool m_bCommonScales = false;
        private bool m_bDisplayRawData = false;
        private bool m_bPooledVariance = false;
        private TypeOfMatrix m_iGraphType = TypeOfMatrix.VarsVsVars;
        private TypeOfFit m_iFitType = TypeOfFit.None;
        /// <summary>
        /// Stays null until MultipleSubsets is first read outside macro recording; that getter then
        /// creates it.
        /// </summary>
        private MultipleSubsetCondition m_MultipleSubsetCondition;
        /// <summary>
        /// The AdvBoundaryDisplay getter reads AdvPreviousBoundaryDisplay instead, so this field
        /// only holds what that setter last stored.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// Rebuilt on each read of AdvPreviousBoundaryDisplay from either the boundary range or the
        /// boundary text.
        /// </summary>
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        private bool m_bSpecifyBoundaryRange = false;
        private bool m_bEnterUpperBoundary = true;
        /// <summary>
        /// Range start, step and end, used when SpecifyBoundaryRange is on and shown as "min / step
        /// / max".
        /// </summary>
        private double m_dBoundaryMin = 0.0F;
        private double m_dBoundaryInterval = 1.0F;
        private double m_dBoundaryMax = 0.0F;
        /// <summary>
        /// Free-text boundaries. The field is null until set, and its getter wraps it in quotes
        /// while a macro is recorded.
        /// </summary>
        private string m_sBoundaryText= null;
        private TypeBoundaryDef m_BoundariesDefintion = TypeBoundaryDef.BdefText;
        /// <summary>
        /// Rebuilt on each read of SubsetOnOffDisplay from the subset state.
        /// </summary>
        private TextDisplay m_SubsetOnOffDisplay = new TextDisplay();

        /// <summary>
        /// Must run before any command here is invoked. It stores the parameters object that
        /// CommandsInterface and each ViewModelEventArgs depend on, and it creates the five
        /// commands of this class, whose private setters are assigned only here. The base version
        /// is called before the parameters object is stored.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);

            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);

            SelectBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Resolves the model that handles this dialog's commands. It returns null when
        /// ParametersObject is unset or is not a GraphsViewModelMainBase, when its ModelInterface
        /// is null, or, because the cast uses as, when that model does not implement
        /// IMatrixPlotsModel. Each handler checks for null, so a command run before WireCommands,
        /// or against another kind of model, does nothing.
        /// </summary>
        private Nodes.Graphs.IMatrixPlotsModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase parametersObject = ParametersObject as GraphsViewModelMainBase;
                    if (parametersObject.ModelInterface != null)
                        return parametersObject.ModelInterface as Nodes.Graphs.IMatrixPlotsModel;
                }
                return null;
            }
        }

        [XmlIgnoreAttribute()]
        public RelayCommand SelectCaseLabelsVariableCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Passes the case-label variable request to the model, together with the command parameter
        /// and an event args that wraps the parameters object.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }


        [XmlIgnoreAttribute()]
        public RelayCommand SelectMultipleSubsetCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Toggles multiple-subset selection. Turning it off sets the label to Off and leaves the
        /// stored condition in place. Turning it on opens the model's subset dialog and then reads
        /// the condition text: non-empty text shows On, while empty text shows None and switches
        /// the selection back off. For example, if the dialog leaves TextFileString empty,
        /// MultipleSubsetSelectionOn ends false and the label reads None.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                if (MultipleSubsetSelectionOn == true)
                {
                    MultipleSubsetSelectionOn = false;
                    SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF);
                }
                else
                {
                    MultipleSubsetSelectionOn = true;
                    CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
                    // Reading MultipleSubsets here also creates the condition when no macro is
                    // being recorded, and rebinds its ParametersObject.
                    if (MultipleSubsets.TextFileString != "" || MultipleSubsets != null)
                    {
                        SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON);
                    }
                    // This check runs after the On assignment, so for empty text this branch wins
                    // and replaces On with None.
                    if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                    {
                        SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
                        MultipleSubsetSelectionOn = false;
                    }
                }
            }
        }
        /// <summary>
        /// Also read by SubsetOnOffDisplay and by ShouldSerializeMultipleSubsets, so it drives both
        /// the label and whether the condition is saved during macro recording.
        /// </summary>
        public bool MultipleSubsetSelectionOn
        {
            get
            {
                return m_bMultipleSubsetSelectionOn;
            }
            set
            {
                m_bMultipleSubsetSelectionOn = value;
                OnPropertyChanged("MultipleSubsetSelectionOn");
            }
        }
        [XmlIgnoreAttribute()]
        public RelayCommand SelectFirstVariableCodeCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Passes the first-variable code selection to the model, in the same way as the other
        /// handlers.
        /// </summary>
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// During macro recording it returns the variables as one quoted string. For XYQuick and
        /// QuickMultipleY (indexes 1 and 3) both variables are joined by " | ": if MacroValue
        /// yields A and B, the result is "A | B" inside quotes. Otherwise only the first variable
        /// is used. Outside recording it returns the inherited m_VariablesStringForMacro unchanged.
        /// GraphTypesIndex throws for a GraphType it does not map.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (GraphTypesIndex == 1 || GraphTypesIndex == 3)
                    {
                        return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                    }
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }
        /// <summary>
        /// Jitter width, 50 at construction and stored without a range check.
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
        /// The pooled-variance option is offered only when the middle point is the mean; see
        /// PooledVarianceEnabled.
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
        public bool CommonScales
        {
            get
            {
                return m_bCommonScales;
            }
            set
            {
                m_bCommonScales = value;
                OnPropertyChanged("CommonScales");
            }
        }
        /// <summary>
        /// Setting this directly raises only its own notification. ColumnValueIndex and
        /// PooledVarianceEnabled are refreshed only when the change goes through ColumnValueIndex.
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
        /// Maps Mean to 0 and Median to 1. Any other enum value in the getter, or any other index
        /// in the setter, throws. The setter also raises PooledVarianceEnabled because that flag
        /// depends on index 0: setting 0 makes it true, and setting 1 makes it false.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int ColumnValueIndex
        {
            get
            {
                switch (MiddlePointValue)
                {
                    case MidPoint.Mean:
                        return 0;
                    case MidPoint.Median:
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
                        MiddlePointValue = MidPoint.Mean;
                        break;
                    case 1:
                        MiddlePointValue = MidPoint.Median;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ColumnValueIndex");
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }
        /// <summary>
        /// As with MiddlePointValue, a direct assignment does not refresh ColumnStyleIndex.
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
        /// <summary>
        /// Maps Pt to 0 and Box to 1. Anything else throws in either direction.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int ColumnStyleIndex
        {
            get
            {
                switch (MiddlePointStyle)
                {
                    case MidPointStyle.Pt:
                        return 0;
                    case MidPointStyle.Box:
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
                        MiddlePointStyle = MidPointStyle.Pt;
                        break;
                    case 1:
                        MiddlePointStyle = MidPointStyle.Box;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ColumnStyleIndex");
            }
        }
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
        /// Maps None, UserSpecifiedHeight and UserSpecifiedWidth to 0, 1 and 2, and the getter
        /// throws for any other value. The setter has no default branch, so a value outside 0 to 2
        /// leaves Jitter unchanged while still raising the JitterIndex notification.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int JitterIndex
        {
            get
            {
                switch (Jitter)
                {
                    case BoxJitterOption.None:
                        return 0;
                    case BoxJitterOption.UserSpecifiedHeight:
                        return 1;
                    case BoxJitterOption.UserSpecifiedWidth:
                        return 2;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        Jitter = BoxJitterOption.None;
                        break;
                    case 1:
                        Jitter = BoxJitterOption.UserSpecifiedHeight;
                        break;
                    case 2:
                        Jitter = BoxJitterOption.UserSpecifiedWidth;
                        break;
                }
                OnPropertyChanged("JitterIndex");
            }
        }

        /// <summary>
        /// True only for fit index 0 (None) or 1 (Linear). Like the other derived flags here, its
        /// setter ignores the value and only raises the notification, which lets code ask bound
        /// views to read it again.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool EnableRSquare
        {
            get
            {
                if (FitTypeIndex == 0 || FitTypeIndex == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableRSquare");
            }
        }

        /// <summary>
        /// True only when ColumnValueIndex is 0, that is, when the middle point is the mean. It is
        /// refreshed by the ColumnValueIndex setter.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool PooledVarianceEnabled
        {
            get
            {
                if (ColumnValueIndex == 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("PooledVarianceEnabled");
            }
        }

        /// <summary>
        /// Enabled for VarsVsVars and XYQuick (indexes 0 and 1). The GraphTypesIndex setter
        /// refreshes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool SubsetButtonEnabled
        {
            get
            {
                if (GraphTypesIndex == 0 || GraphTypesIndex == 1)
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
                OnPropertyChanged("SubsetButtonEnabled");
            }
        }
        /// <summary>
        /// The setter stores the flag whatever EnableRSquare currently says.
        /// </summary>
        public bool RSquare
        {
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
        public bool CorrAndP
        {
            get
            {
                return m_bCorrAndP;
            }
            set
            {
                m_bCorrAndP = value;
                OnPropertyChanged("CorrAndP");
            }
        }
        /// <summary>
        /// Kept apart from FitType, so changing the fit leaves this flag as it was.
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
        /// Selecting the histogram clears DisplayBoxPlot through its setter. That nested call
        /// receives false and so makes no call back, which ends the recursion. Clearing the
        /// histogram leaves the box plot as it is, so both can be off. Both visibility properties
        /// are refreshed because they read these flags.
        /// </summary>
        public bool DisplayHistogram
        {
            get
            {
                return m_bDisplayHistogram;
            }
            set
            {
                if (value == true)
                {
                    DisplayBoxPlot = false;
                }
                m_bDisplayHistogram = value;
                OnPropertyChanged("DisplayHistogram");
                OnPropertyChanged("DisplayBoxPlot");
                OnPropertyChanged("HistogramVisibility");
                OnPropertyChanged("BoxPlotVisibility");
            }
        }

        /// <summary>
        /// Mirrors DisplayHistogram: selecting the box plot clears the histogram through its setter
        /// and refreshes both visibilities.
        /// </summary>
        public bool DisplayBoxPlot
        {
            get
            {
                return m_bDisplayBoxPlot;
            }
            set
            {
                if (value == true)
                {
                    DisplayHistogram = false;
                }
                m_bDisplayBoxPlot = value;
                OnPropertyChanged("DisplayBoxPlot");
                OnPropertyChanged("DisplayHistogram");
                OnPropertyChanged("HistogramVisibility");
                OnPropertyChanged("BoxPlotVisibility");
            }
        }
        /// <summary>
        /// Selecting pairwise clears casewise first. For example, setting Pairwise to true calls
        /// the Casewise setter with false, which stores false and raises both notifications without
        /// calling back. Pairwise then stores true and raises them again.
        /// </summary>
        public bool Pairwise
        {
            get
            {
                return m_bPairwise;
            }
            set
            {
                if (value == true)
                {
                    Casewise = false;
                }

                m_bPairwise = value;
                OnPropertyChanged("Pairwise");
                OnPropertyChanged("Casewise");
            }
        }
        /// <summary>
        /// Mirrors Pairwise: selecting casewise clears pairwise, and clearing it leaves pairwise
        /// unchanged.
        /// </summary>
        public bool Casewise
        {
            get
            {
                return m_bCasewise;
            }
            set
            {
                if (value == true)
                {
                    Pairwise = false;
                }

                m_bCasewise = value;
                OnPropertyChanged("Pairwise");
                OnPropertyChanged("Casewise");
            }
        }
        /// <summary>
        /// A two-choice view of GraphType. Types beyond XYQuick give -1 instead of throwing, and
        /// the setter ignores values other than 0 and 1 but still raises its notifications,
        /// including GraphTypesIndex and the X, Y and Vars visibilities.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int GraphTypesQuickIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfMatrix.VarsVsVars:
                        return 0;
                    case TypeOfMatrix.XYQuick:
                        return 1;
                    default:
                        return -1;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfMatrix.VarsVsVars;
                        break;
                    case 1:
                        GraphType = TypeOfMatrix.XYQuick;
                        break;
                }
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YVisibility");
                OnPropertyChanged("VarsVisibility");
                OnPropertyChanged("XVisibility");
            }
        }
        /// <summary>
        /// A direct assignment raises only this notification. The dependent visibility and enabled
        /// flags are refreshed through the two index setters.
        /// </summary>
        public TypeOfMatrix GraphType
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
        /// Maps the four matrix types to indexes 0 to 3; anything else throws in either direction.
        /// For example, setting 2 selects XWithMultipleY, which leaves Vars and X visible and Y
        /// hidden, and disables the subset button.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfMatrix.VarsVsVars:
                        return 0;
                    case TypeOfMatrix.XYQuick:
                        return 1;
                    case TypeOfMatrix.XWithMultipleY:
                        return 2;
                    case TypeOfMatrix.QuickMultipleY:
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
                        GraphType = TypeOfMatrix.VarsVsVars;
                        break;
                    case 1:
                        GraphType = TypeOfMatrix.XYQuick;
                        break;
                    case 2:
                        GraphType = TypeOfMatrix.XWithMultipleY;
                        break;
                    case 3:
                        GraphType = TypeOfMatrix.QuickMultipleY;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("LayoutEnabled");
                OnPropertyChanged("YVisibility");
                OnPropertyChanged("VarsVisibility");
                OnPropertyChanged("XVisibility");
                OnPropertyChanged("SubsetButtonEnabled");
            }
        }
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
        /// Maps the ten fit types to indexes 0 to 9 in the order of the cases. Other values throw.
        /// The setter refreshes EnableRSquare: setting 2 (Quadratic) turns it false, and setting 1
        /// (Linear) turns it true.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case TypeOfFit.None:
                        return 0;
                    case TypeOfFit.Linear:
                        return 1;
                    case TypeOfFit.Quadratic:
                        return 2;
                    case TypeOfFit.Cubic:
                        return 3;
                    case TypeOfFit.Exponential:
                        return 4;
                    case TypeOfFit.Exponentials_a:
                        return 5;
                    case TypeOfFit.Logarithmic:
                        return 6;
                    case TypeOfFit.Power:
                        return 7;
                    case TypeOfFit.LOWESS:
                        return 8;
                    case TypeOfFit.Spline:
                        return 9;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = TypeOfFit.None;
                        break;
                    case 1:
                        FitType = TypeOfFit.Linear;
                        break;
                    case 2:
                        FitType = TypeOfFit.Quadratic;
                        break;
                    case 3:
                        FitType = TypeOfFit.Cubic;
                        break;
                    case 4:
                        FitType = TypeOfFit.Exponential;
                        break;
                    case 5:
                        FitType = TypeOfFit.Exponentials_a;
                        break;
                    case 6:
                        FitType = TypeOfFit.Logarithmic;
                        break;
                    case 7:
                        FitType = TypeOfFit.Power;
                        break;
                    case 8:
                        FitType = TypeOfFit.LOWESS;
                        break;
                    case 9:
                        FitType = TypeOfFit.Spline;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("EnableRSquare");
            }
        }

        /// <summary>
        /// Mirrors IntervalsUniqueValues, whose setter refreshes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool UniqueValuesEnabled
        {
            get
            {
                if(IntervalsUniqueValues)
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

        /// <summary>
        /// True whenever FirstVariableString is not null, an empty string included. The graph type
        /// setters refresh it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool BoundariesCodesEnabled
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
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }

        /// <summary>
        /// The getter reads only IntervalsCodes, and the IntervalsCodes setter refreshes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool CodesButtonEnabled
        {
            get
            {
                if (IntervalsCodes == true)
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

        /// <summary>
        /// Independent of the five interval modes; no setter here changes it.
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
        /// <summary>
        /// One of the five exclusive interval modes. Selecting it clears the other four through
        /// their setters; each of those receives false, so it makes no further calls, and it raises
        /// all five notifications. Setting false clears only this flag, so all five modes can be
        /// off at once.
        /// </summary>
        public bool IntervalsIntegerMode
        {
            get { return m_bIntervalsIntegerMode; }
            set
            {
                if (value == true)
                {
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsBoundaries");
            }
        }
        /// <summary>
        /// Same exclusivity as the other modes, and it also refreshes UniqueValuesEnabled.
        /// </summary>
        public bool IntervalsUniqueValues
        {
            get { return m_bIntervalsUniqueValues; }
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        /// <summary>
        /// The mode selected at construction. Clearing the others goes through their setters, so
        /// their dependent visibility and button flags are refreshed as well.
        /// </summary>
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
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsBoundaries");
            }
        }
        /// <summary>
        /// Besides the exclusivity, it refreshes the codes visibility and CodesButtonEnabled, both
        /// of which read this flag.
        /// </summary>
        public bool IntervalsCodes
        {
            get { return m_bIntervalsCodes; }
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        /// <summary>
        /// Besides the exclusivity, it refreshes IntervalsBoundariesVisibility, which reads this
        /// flag.
        /// </summary>
        public bool IntervalsBoundaries
        {
            get { return m_bIntervalsBoundaries; }
            set
            {
                if (value == true)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                }
                m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// Selecting unsorted clears ascending and descending through their setters, which raise
        /// the three Quick notifications. Its own notifications use the names HistUnsorted,
        /// HistDesc and HistAsc.
        /// </summary>
        public bool QuickUnsorted
        {
            get { return m_bQuickUnsorted; }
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
        /// <summary>
        /// Selecting ascending clears unsorted and descending. Clearing it leaves the others
        /// untouched.
        /// </summary>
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
        /// <summary>
        /// Selecting descending clears unsorted and ascending, in the same way as QuickAsc.
        /// </summary>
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
        /// The getter creates the condition lazily when no macro is being recorded, so during
        /// recording it returns null if nothing was ever assigned. Each read rebinds the
        /// condition's ParametersObject to the current one. The setter raises no notification.
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            set
            {
                m_MultipleSubsetCondition = value;
            }
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false && m_MultipleSubsetCondition == null)
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_MultipleSubsetCondition != null)
                {
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
        }

        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method to decide whether MultipleSubsets is
        /// written. Outside macro recording it always returns true. During recording it returns
        /// true only when selection is on and the condition text is non-empty; for example,
        /// recording with selection off leaves the condition out.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return ((MultipleSubsetSelectionOn == true && MultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// The getter returns the freshly rebuilt AdvPreviousBoundaryDisplay. The setter stores
        /// into a field that this getter does not read, and raises the notification.
        /// </summary>
        [XmlIgnoreAttribute()]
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

        /// <summary>
        /// Rebuilt on each read. With SpecifyBoundaryRange on, BoundaryMin 0, BoundaryInterval 5
        /// and BoundaryMax 100 give "0 / 5 / 100". Otherwise it shows BoundaryText, which is quoted
        /// during macro recording. A value assigned through the setter is replaced on the next
        /// read, although its two notifications still prompt bound views to refresh.
        /// </summary>
        [XmlIgnoreAttribute()]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                if (SpecifyBoundaryRange == true)
                {
                    string Display = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax); m_AdvPreviousBoundaryDisplay = new TextDisplay(Display, Display, Display);
                }
                else
                {
                    string Display = BoundaryText; m_AdvPreviousBoundaryDisplay = new TextDisplay(Display, Display, Display);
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

        [XmlIgnoreAttribute()]
        public RelayCommand BoundaryOKCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Passes the confirmation of the boundary dialog to the model.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnoreAttribute()]
        public RelayCommand SelectBoundaryCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Asks the model to open the histogram boundary dialog.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Excludes EnterUpperBoundary by writing its field directly, so that setter does not run;
        /// this setter therefore raises the notifications for both flags and their Enable mirrors
        /// itself. Clearing this flag leaves the other as it is.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }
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
        /// <summary>
        /// Mirrors SpecifyBoundaryRange. EnterUpperBoundary is the one on at construction.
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
        /// BoundaryMin, BoundaryInterval and BoundaryMax are stored without validation, and each
        /// raises only its own notification, so the boundary display changes the next time it is
        /// read.
        /// </summary>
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

        /// <summary>
        /// During macro recording the getter wraps the text in quotes, so "1 2 3" reads back as
        /// "\"1 2 3\"", and null formats as an empty pair of quotes. The setter stores the raw
        /// value. In range mode it also assigns AdvPreviousBoundaryDisplay, which raises both
        /// display notifications, although the next read rebuilds the display from the range.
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
                {
                    return m_sBoundaryText;
                }
            }
            set
            {
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange == true)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }

        /// <summary>
        /// Mirrors SpecifyBoundaryRange; both boundary setters refresh it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                if (SpecifyBoundaryRange == true)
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
        /// Mirrors EnterUpperBoundary; both boundary setters refresh it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary == true)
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
        /// Maps BdefText to 0 and BdefUpper to 1. Anything else throws in either direction. The
        /// setter also refreshes the stored enum's notification.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.BdefText:
                        return 0;
                    case TypeBoundaryDef.BdefUpper:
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
                        BoundariesDefintion = TypeBoundaryDef.BdefText;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.BdefUpper;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed, so WPF keeps the layout space while the boundaries
        /// controls are not shown.
        /// </summary>
        [XmlIgnoreAttribute()]
        public Visibility IntervalsBoundariesVisibility
        {
            get
            {
                if(IntervalsBoundaries)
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

        [XmlIgnoreAttribute()]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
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
        /// Visible for XYQuick and QuickMultipleY. GraphTypesIndex is read first, so a GraphType it
        /// does not map throws here.
        /// </summary>
        [XmlIgnoreAttribute()]
        public Visibility YVisibility
        {
            get
            {
                if (GraphTypesIndex ==1 || GraphTypesIndex == 3 || GraphTypesQuickIndex == 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YVisibility");
            }
        }

        /// <summary>
        /// VarsVisibility and XVisibility share one test: visible for VarsVsVars and XWithMultipleY
        /// (indexes 0 and 2).
        /// </summary>
        [XmlIgnoreAttribute()]
        public Visibility VarsVisibility
        {
            get
            {
                if (GraphTypesIndex ==0 || GraphTypesIndex == 2 || GraphTypesQuickIndex == 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VarsVisibility");
            }
        }

        [XmlIgnoreAttribute()]
        public Visibility XVisibility
        {
            get
            {
                if (GraphTypesIndex ==0 || GraphTypesIndex == 2 || GraphTypesQuickIndex == 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("XVisibility");
            }
        }

        /// <summary>
        /// Follows DisplayHistogram, whose setter and the box-plot setter both refresh it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public Visibility HistogramVisibility
        {
            get
            {
                if (DisplayHistogram)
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
                OnPropertyChanged("HistogramVisibility");
            }
        }

        [XmlIgnoreAttribute()]
        public Visibility BoxPlotVisibility
        {
            get
            {
                if (DisplayBoxPlot)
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
                OnPropertyChanged("BoxPlotVisibility");
            }
        }

        /// <summary>
        /// Derived on each read. It shows On while selection is on. With selection off, it shows
        /// None when the condition text is empty and Off otherwise; for example, selection off with
        /// saved text "x" shows Off. A value stored through the setter is replaced on the next
        /// read, so the setter mainly serves to raise the notification.
        /// </summary>
        [XmlIgnoreAttribute()]
        public TextDisplay SubsetOnOffDisplay
        {
            get
            {
                if (MultipleSubsetSelectionOn)
                {
                    return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON);
                }
                else if (MultipleSubsetSelectionOn == false)
                {
                    if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                    {
                        return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
                    }
                }
                return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF);
            }
            set
            {
                m_SubsetOnOffDisplay = value;
                OnPropertyChanged("SubsetOnOffDisplay");
            }
        }

        /// <summary>
        /// Always Collapsed, so the Z coordinate item takes no layout space.
        /// </summary>
        [XmlIgnoreAttribute()]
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

        /// <summary>
        /// Always Collapsed, so the V coordinate item takes no layout space either.
        /// </summary>
        [XmlIgnoreAttribute()]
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
        /// Declared with new, so only code that sees the object as MatrixPlotsSpec reads false; a
        /// reference typed as the base class reaches the base member.
        /// </summary>
        [XmlIgnore()]
        new public bool DisplayOptionsEnabled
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

        /// <summary>
        /// Hides the base member in the same way and always reads false.
        /// </summary>
        [XmlIgnore()]
        new public bool HistDisplayTextLabelsOptions1Enabled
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
        /// XmlSerializer calls a ShouldSerialize method to decide whether to write the matching
        /// member. Returning false keeps that inherited member out of this spec's XML. Each
        /// override from here to the end of the class returns false, covering the histogram
        /// category, layout, subset-condition and boundary members.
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
        /// <summary>
        /// The X and Y category subset members are omitted as well, so the multiple-subset setting
        /// saved for this spec is MultipleSubsets alone.
        /// </summary>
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
        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }
        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }
        /// <summary>
        /// The inherited parsed and unparsed subset-condition members are never written for this
        /// spec.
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
        /// The inherited X and Y category boundary members below are omitted, while this class's
        /// own BoundaryMin, BoundaryInterval, BoundaryMax and BoundaryText stay serializable.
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
        /// The last two overrides drop the inherited boundary-definition members;
        /// BoundariesDefintion declared in this class is still written.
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
