/*
 * Holds the settings of a categorized quantile-quantile plot as a bindable view model. It covers X
 * and Y categorization (interval mode, sort order, boundaries, multiple subsets), layout, the
 * fitted distribution with its parameters, confidence bands and the probability scale. Setters
 * store a backing field and raise OnPropertyChanged for themselves and for the derived properties
 * that read them. One-of-many groups stay consistent because a setter that receives true clears
 * its siblings. The XmlIgnore Enable, Visibility, label and index properties are recomputed from
 * stored state on each read. WireCommands must run before the relay commands exist, and each
 * command forwards to the model reached through ParametersObject.
 */
using System;
using System.Collections.Generic;

using System.Globalization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using SSCommand = AlreRen.STATISTICA.NET.Include.Command;

using Resources = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Derives from GraphsCommonSpecifications and overrides several of its variable-display, title
    /// and ShouldSerialize members. The plot options live in the fields below, most of them exposed
    /// one-to-one as notifying properties.
    /// </summary>
    public class CategorizedQuantileQuantilePlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// X sort flags. Together with m_bXUnsorted, which starts true, they form a one-of-three
        /// choice kept by the XUnsorted, XAsc and XDesc setters.
        /// </summary>
        private bool m_bXAsc;
        private bool m_bXDesc;
        /// <summary>
        /// X interval mode flags. With m_bXIntervalsIntegerMode (true by default),
        /// m_bXIntervalsBoundaries and m_bXIntervalsSubsets they make six modes, and a setter given
        /// true clears the other five through their properties.
        /// </summary>
        private bool m_bXIntervalsUniqueValues;
        private bool m_bXIntervalsCategories;
        private bool m_bXIntervalsCodes;
        /// <summary>
        /// Y sort flags, paired with m_bYUnsorted in the same one-of-three scheme as the X flags.
        /// </summary>
        private bool m_bYAsc;
        private bool m_bYDesc;
        /// <summary>
        /// Y interval mode flags, the Y copy of the six-mode group.
        /// </summary>
        private bool m_bYIntervalsUniqueValues;
        private bool m_bYIntervalsCategories;
        private bool m_bYIntervalsCodes;
        /// <summary>
        /// Switched on or off by the ThirdVariableString setter according to whether a Y variable
        /// string is present, and read back by YCategoriesEnabled.
        /// </summary>
        private bool m_bYCategoriesOn;
        /// <summary>
        /// Starts false while m_bLayoutSeperate starts true, so the separate layout is the preset
        /// choice.
        /// </summary>
        private bool m_bLayoutOverlaid;
        private bool m_bXIntervalsBoundaries;
        private bool m_bYIntervalsBoundaries;
        /// <summary>
        /// Written by both the XIntervalsCategories and YIntervalsCategories setters without a
        /// notification of its own, so it mirrors whichever of the two was set last.
        /// </summary>
        private bool m_bHistAdvIntervalsCategories;
        private bool m_bXIntervalsSubsets;
        private bool m_bYIntervalsSubsets;
        /// <summary>
        /// Decides which pair of parameter inputs is enabled: NumUpDown12Enabled while false,
        /// NumUpDown34Enabled while true.
        /// </summary>
        private bool m_bComputeFromData;
        private bool m_bMultPlotsGraph;
        private bool m_bCustomFit;
        private bool m_bDisplayConfBands;
        /// <summary>
        /// Has no initializer, so the custom-fit threshold starts at 0.0, while the scale starts at
        /// 1.0.
        /// </summary>
        private double m_dCustomFitThresholdUpDownValue;
        /// <summary>
        /// Created by the XMultipleSubsets and YMultipleSubsets getters on first read unless the
        /// xmlrecordMacro flag is set, in which case they can stay null.
        /// </summary>
        private MultipleSubsetCondition m_XMultipleSubsetCondition;
        private MultipleSubsetCondition m_YMultipleSubsetCondition;
        /// <summary>
        /// Caches for the label getters, which overwrite them from the current fit type on every
        /// read.
        /// </summary>
        private string m_sNumUpDownLabel1;
        private string m_sNumUpDownLabel2;
        private string m_sNumUpDownLabel3;
        private string m_sNumUpDownLabel4;
        /// <summary>
        /// Serialized distribution choice. FitTypesIndex throws for any value outside its eight
        /// cases, and every fit-dependent getter reads that index.
        /// </summary>
        private global::STATISTICA.TypeOfDistribution m_iFitType;
        /// <summary>
        /// Third-parameter slots keyed by FitTypesIndex, so 3_4 belongs to index 4 (gamma). These
        /// six have no initializer and start at 0.0, unlike the 1.0 slots further down.
        /// </summary>
        private double m_dNumUpDownValue3_1;
        private double m_dNumUpDownValue3_2;
        private double m_dNumUpDownValue3_4;
        private double m_dNumUpDownValue3_5;
        private double m_dNumUpDownValue3_6;
        private double m_dNumUpDownValue3_7;
        /// <summary>
        /// X boundary settings. SpecifyBoundaryRange selects the min / interval / max form, and
        /// otherwise BoundaryText holds the boundaries as entered text.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;
        private double m_dBoundaryMin;
        private double m_dBoundaryMax;
        private string m_sBoundaryText;
        /// <summary>
        /// Enum form of the X boundary definition, exposed to index-based bindings through
        /// BoundariesDefinitionIndex.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_BoundariesDefintion;
        /// <summary>
        /// Y boundary settings, mirroring the X group above.
        /// </summary>
        private bool m_bYSpecifyBoundaryRange;
        private double m_dYBoundaryMin;
        private double m_dYBoundaryMax;
        private string m_sYBoundaryText;
        private global::STATISTICA.TypeBoundaryDef m_YBoundariesDefintion;

        /// <summary>
        /// Defaults give no sorting, 10 categories per axis, integer-mode intervals and separate
        /// layout, so the first option of each one-of-many group is preset.
        /// </summary>
        private bool m_bXUnsorted = true;
        private int m_iXCategories = 10;
        private int m_iYCategories = 10;
        private bool m_bXIntervalsIntegerMode = true;
        private bool m_bYUnsorted = true;
        private bool m_bYIntervalsIntegerMode = true;
        private bool m_bLayoutSeperate = true;
        /// <summary>
        /// HistAdvCategories starts at 1, and both automatic-interval flags start on.
        /// </summary>
        private int m_iHistAdvCategories = 1;
        private bool m_bHistIntervalAuto = true;
        private bool m_bYHistIntervalAuto = true;
        /// <summary>
        /// Display caches. The AdvBoundaryDisplay and YAdvBoundaryDisplay getters read through the
        /// Previous variants, which rebuild these objects on each get.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// Dependent-variable displays, passed through unchanged by their properties.
        /// </summary>
        private TextDisplay m_AdvDependentVariable = new TextDisplay();
        private TextDisplay m_AdvYDependentVariable = new TextDisplay();
        /// <summary>
        /// Fit option defaults. The confidence level starts at 95 percent, which
        /// ConfBandsLevelIndex reports as 3.
        /// </summary>
        private bool m_bUseMaxLikelihood = true;
        private bool m_bDoNotAssignRanks = true;
        private bool m_bProbabilityScale = true;
        private bool m_bDisplayLinearFit = true;
        private global::STATISTICA.TypeFitDistConfBandsLevel m_ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands95;
        /// <summary>
        /// Default values for the rank and N adjustment inputs, stored and returned as is by their
        /// properties.
        /// </summary>
        private double m_dAdjustmentsRankUpDownValue = 0.375;
        private double m_dAdjustmentsNUpDownValue = 0.25;
        private double m_dCustomFitScaleUpDownValue = 1.0;
        /// <summary>
        /// Written only by the DialogTitle1 setter. The getter builds its title from a resource and
        /// SecondVariableString instead.
        /// </summary>
        private string m_sDialogTitle1 = "";
        /// <summary>
        /// Shared values for the four parameter inputs, also overwritten by every set. They are
        /// read when the current fit type has no slot of its own for that input, e.g.
        /// NumUpDownValue2 for exponential (index 2) or Rayleigh (index 6).
        /// </summary>
        private double m_dNumUpDownValue1 = 25.0;
        private double m_dNumUpDownValue2 = 25.0;
        private double m_dNumUpDownValue3 = 25.0;
        private double m_dNumUpDownValue4 = 25.0;
        /// <summary>
        /// Parameter slots keyed by input number and FitTypesIndex: 1_x holds input 1 for
        /// distribution x, 2_x input 2, and 4_1 input 4 for beta. These slots are serialized while
        /// NumUpDownValue1 to 4 are XmlIgnore, so each distribution keeps its own entered value
        /// across fit-type switches and saves.
        /// </summary>
        private double m_dNumUpDownValue1_0 = 1.0;
        private double m_dNumUpDownValue1_1 = 1.0;
        private double m_dNumUpDownValue1_2 = 1.0;
        private double m_dNumUpDownValue1_3 = 1.0;
        private double m_dNumUpDownValue1_4 = 1.0;
        private double m_dNumUpDownValue1_5 = 1.0;
        private double m_dNumUpDownValue1_6 = 1.0;
        private double m_dNumUpDownValue1_7 = 1.0;
        private double m_dNumUpDownValue2_0 = 1.0;
        private double m_dNumUpDownValue2_1 = 1.0;
        private double m_dNumUpDownValue2_3 = 1.0;
        private double m_dNumUpDownValue2_4 = 1.0;
        private double m_dNumUpDownValue2_5 = 1.0;
        private double m_dNumUpDownValue2_7 = 1.0;
        private double m_dNumUpDownValue4_1 = 1.0;
        /// <summary>
        /// Upper-boundary entry is preset for both axes, so range mode starts off. The interval
        /// starts at 1.0 and min and max at 0.0.
        /// </summary>
        private bool m_bEnterUpperBoundary = true;
        private double m_dBoundaryInterval = 1.0;
        private bool m_bYEnterUpperBoundary = true;
        private double m_dYBoundaryInterval = 1.0;
        /// <summary>
        /// Text and list start with the same nine probabilities. After construction the list is
        /// authoritative, because the ProbabilityScaleText getter rebuilds the text from it.
        /// </summary>
        private string m_sProbabilityScaleText = ".01 .05 .1 .25 .5 .75 .9 .95 .99";
        private List<double> m_RBBfProbabilityScaleFloats = new List<double>() { 0.01, 0.05, 0.1, 0.25, 0.5, 0.75, 0.9, 0.95, 0.99 };

        /// <summary>
        /// Must run before any command property is bound, since the commands are null until created
        /// here. The base call comes first, then ParametersObject is stored, and CommandsInterface
        /// uses it on each command execution to reach the model.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            // Each RelayCommand wraps one of the forwarding handlers below; a handler does nothing
            // if no model interface can be found at the time it runs.
            SelectXCategoryFirstVariableCodeCommand = new SSCommand.RelayCommand(XCategoryFirstVariabletCodesSelection);
            SelectYCategoryFirstVariableCodeCommand = new SSCommand.RelayCommand(YCategoryFirstVariabletCodesSelection);
            HistogramBoundaryCommand = new SSCommand.RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new SSCommand.RelayCommand(HistogramBoundaryOK);
            YHistogramBoundaryCommand = new SSCommand.RelayCommand(YHistogramBoundarySelection);
            YBoundaryOKCommand = new SSCommand.RelayCommand(YHistogramBoundaryOK);
            SelectMultipleSubsetCommand = new SSCommand.RelayCommand(MultipleSubsetSelection);
            YSelectMultipleSubsetCommand = new SSCommand.RelayCommand(YMultipleSubsetSelection);
            SelectCaseLabelsVariableCommand = new SSCommand.RelayCommand(CaseLabelsVariableSelection);
        }
        /// <summary>
        /// Evaluated on every access rather than cached, so it follows later changes to
        /// ParametersObject or its ModelInterface. It yields null when ParametersObject is not a
        /// GraphsViewModelMainBase, when ModelInterface is null, or when the model does not
        /// implement ICategorizedQuantileQuantilePlots2DModel, since the as cast then returns null.
        /// </summary>
        private ICategorizedQuantileQuantilePlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && (ParametersObject is GraphsViewModelMainBase))
                {
                    GraphsViewModelMainBase ParasObj = ParametersObject as GraphsViewModelMainBase;
                    if (ParasObj.ModelInterface != null)
                        return (ParasObj.ModelInterface as ICategorizedQuantileQuantilePlots2DModel);
                }
                return null;
            }
        }

        #region Select Case Labels Variable Command
        /// <summary>
        /// CaseLabelsVariableSelection
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// CaseLabelsVariableSelection
        /// </summary>
        /// <param name="val"></param>
        public void CaseLabelsVariableSelection(object val)
        {
            // Without a model interface the command does nothing. The model receives the command
            // argument together with ParametersObject wrapped in ViewModelEventArgs.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //Select Case Labels Variable Command

        /// <summary>
        /// SelectXCategoryFirstVariableCodeCommand
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// XCategoryFirstVariabletCodesSelection
        /// </summary>
        /// <param name="val"></param>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            // Same forwarding pattern as the case-labels command, aimed at the X category
            // first-variable code handler.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// SelectYCategoryFirstVariableCodeCommand
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// YCategoryFirstVariabletCodesSelection
        /// </summary>
        /// <param name="val"></param>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            // Y counterpart, aimed at the Y category first-variable code handler.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #region Layout and categories
        /// <summary>
        /// Layout pair. Setting this true clears LayoutOverlaid first, but setting it false leaves
        /// LayoutOverlaid as it is, so both can end up false.
        /// </summary>
        public bool LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }
            set
            {
                // The sibling setter receives false, so it does not call back into this setter and
                // the recursion stops after one step.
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
        /// Mirror of LayoutSeperate: true clears the separate flag through its setter, and false
        /// touches only this flag.
        /// </summary>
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
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }

        /// <summary>
        /// Also raises YCategoriesEnabled, which simply mirrors this flag for binding.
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
                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        /// <summary>
        /// Effectively read-only: the getter mirrors YCategoriesOn, and the setter ignores its
        /// value and only raises the change. The computed Enable and Visibility properties below
        /// follow the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean YCategoriesEnabled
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
        /// True only while the X interval mode is unique values. XIntervalsUniqueValues raises this
        /// name whenever its setter runs, including when another mode clears it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableQuickUniqueValues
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
        /// Y counterpart, driven by YIntervalsUniqueValues.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableYQuickUniqueValues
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
        #endregion //Layout and categories

        #region Intervals modes
        /// <summary>
        /// One of six X interval modes: integer, unique values, categories, codes, boundaries,
        /// subsets. True clears the other five through their setters, and each of those gets false
        /// and does not cascade. False clears only this flag, so all six can be false. Example:
        /// setting XIntervalsCodes true while integer mode is on leaves only codes true.
        /// </summary>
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
                m_bXIntervalsIntegerMode = value;
                // Raises every mode name, not only its own, because siblings may have changed. The
                // three HistAdv visibility properties depend on the boundaries, codes and subsets
                // flags.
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
        /// Y copy of the six-mode group; its notifications drive the YHistAdv visibility
        /// properties.
        /// </summary>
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

        /// <summary>
        /// Besides the mode names, it raises EnableQuickUniqueValues, which reads this flag, and
        /// HistAdvIntervalsCategories.
        /// </summary>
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

        /// <summary>
        /// Y counterpart; it raises EnableYQuickUniqueValues for the same reason.
        /// </summary>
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

        /// <summary>
        /// Besides its own flag, it writes m_bHistAdvIntervalsCategories directly, so that field
        /// follows this mode without raising a separate notification.
        /// </summary>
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
                // Shared with the Y setter, so whichever axis is set last decides this field.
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
        /// Y counterpart, which writes the same shared m_bHistAdvIntervalsCategories field.
        /// </summary>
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

        /// <summary>
        /// Selecting codes makes HistAdvIntervalsCodesVisibility report Visible. The boundaries and
        /// subsets visibilities report Hidden, because their flags were just cleared.
        /// </summary>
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

        /// <summary>
        /// Y counterpart for the codes mode.
        /// </summary>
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
        #endregion //Intervals modes

        #region Sorting
        /// <summary>
        /// Sort group of three (unsorted, ascending, descending), handled like the interval modes:
        /// true clears the other two via their setters, and false clears only this one.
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
        /// Y copy of the sort group.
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
        /// Choosing ascending clears unsorted and descending through their setters, whose false
        /// branch does not cascade.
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
        /// Y ascending; same clearing rule as XAsc.
        /// </summary>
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
        /// Choosing descending clears unsorted and ascending; all three names are raised, since any
        /// of them may have changed.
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

        /// <summary>
        /// Y descending; same clearing rule as XDesc.
        /// </summary>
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
        #endregion //Sorting

        /// <summary>
        /// Stores any int as given, including zero or negative; the default is 10.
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
        /// Y category count, stored as given with the same default of 10.
        /// </summary>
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
        /// True whenever FirstVariableString is non-null, an empty string included. The value comes
        /// from inherited state, so bindings re-read it only when this name is raised.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableBoundariesCodes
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
        /// Follows ThirdVariableString, whose setter in this class raises YEnableBoundariesCodes
        /// after each change.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean YEnableBoundariesCodes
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
        /// Same test as EnableBoundariesCodes, exposed under a separate name for another binding.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableAdvCodes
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
        /// Boundary mode. When true, HistAdvIntervalsBoundariesVisibility reports Visible, and the
        /// codes and subsets visibilities report Hidden.
        /// </summary>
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

        /// <summary>
        /// Y boundary mode, notifying the three YHistAdv visibility properties.
        /// </summary>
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

        /// <summary>
        /// Subsets mode also affects SecondVariableDisplay, whose getter substitutes a fixed
        /// multiple-subsets caption while this flag is on and the xmlrecordMacro flag is clear.
        /// During macro recording it also decides whether XMultipleSubsets is serialized.
        /// </summary>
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

        /// <summary>
        /// Y counterpart. It raises ThirdVariableDisplay for the same caption reason and gates
        /// YMultipleSubsets serialization.
        /// </summary>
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

        /// <summary>
        /// Plain stored count, starting at 1.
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
        /// Plain stored flag, true by default, for the X axis; YHistIntervalAuto below is its Y
        /// twin.
        /// </summary>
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

        #region Boundaries display
        /// <summary>
        /// Reads through AdvPreviousBoundaryDisplay, so a binding always sees text built from the
        /// current X boundary settings. The setter stores into m_AdvBoundaryDisplay and notifies.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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
        /// Rebuilt on every read. In range mode the numbers are joined by String.Format with
        /// current-culture formatting, e.g. min 0, interval 2.5, max 10 gives "0 / 2.5 / 10", with
        /// a comma decimal in cultures that use one. Otherwise the BoundaryText property is shown,
        /// which carries surrounding quotes while the xmlrecordMacro flag is set. The same string
        /// fills all three TextDisplay slots.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                if (SpecifyBoundaryRange)
                {
                    string sRange = String.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sRange, sRange, sRange);
                }
                else
                {
                    string sText = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sText, sText, sText);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            // A stored value lasts only until the next read replaces it. Both names are raised
            // because AdvBoundaryDisplay reads through this property.
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Y counterpart, reading through YAdvPreviousBoundaryDisplay.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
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

        /// <summary>
        /// Rebuilt on every read from the Y boundary settings: "min / interval / max" in range
        /// mode, YBoundaryText otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                if (YSpecifyBoundaryRange)
                {
                    string sRange = String.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sRange, sRange, sRange);
                }
                else
                {
                    string sText = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(sText, sText, sText);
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

        /// <summary>
        /// Plain stored display object; unlike the boundary displays, its getter returns exactly
        /// what was last set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvDependentVariableDisplay
        {
            get
            {
                return m_AdvDependentVariable;
            }
            set
            {
                m_AdvDependentVariable = value;
                OnPropertyChanged("AdvDependentVariableDisplay");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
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

        /// <summary>
        /// The getter joins the boundaries resource text with SecondVariableString on each read.
        /// The setter's stored value is not consulted by the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override string DialogTitle1
        {
            get
            {
                return Resources.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }
        #endregion //Boundaries display

        /// <summary>
        /// While the xmlrecordMacro flag is set, the three variable displays go through MacroValue
        /// and are joined with " | " inside quotes, e.g. "A | B | C" including the quotes.
        /// Otherwise the inherited m_VariablesStringForMacro is returned. The display getters skip
        /// their subsets caption in that mode, so the actual variables appear.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }

        #region Fit options
        /// <summary>
        /// Plain stored flag, on by default.
        /// </summary>
        public bool ProbabilityScale
        {
            get
            {
                return m_bProbabilityScale;
            }
            set
            {
                m_bProbabilityScale = value;
                OnPropertyChanged("ProbabilityScale");
            }
        }

        public bool DisplayLinearFit
        {
            get
            {
                return m_bDisplayLinearFit;
            }
            set
            {
                m_bDisplayLinearFit = value;
                OnPropertyChanged("DisplayLinearFit");
            }
        }

        /// <summary>
        /// Also raises CustomFitEnabled, which mirrors this flag.
        /// </summary>
        public bool CustomFit
        {
            get
            {
                return m_bCustomFit;
            }
            set
            {
                m_bCustomFit = value;
                OnPropertyChanged("CustomFit");
                OnPropertyChanged("CustomFitEnabled");
            }
        }

        /// <summary>
        /// Stored as given; the default is 1.0.
        /// </summary>
        public double CustomFitScaleUpDownValue
        {
            get
            {
                return m_dCustomFitScaleUpDownValue;
            }
            set
            {
                m_dCustomFitScaleUpDownValue = value;
                OnPropertyChanged("CustomFitScaleUpDownValue");
            }
        }

        /// <summary>
        /// Stored as given; the default is 0.0, since the field has no initializer.
        /// </summary>
        public double CustomFitThresholdUpDownValue
        {
            get
            {
                return m_dCustomFitThresholdUpDownValue;
            }
            set
            {
                m_dCustomFitThresholdUpDownValue = value;
                OnPropertyChanged("CustomFitThresholdUpDownValue");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Boolean CustomFitEnabled
        {
            get
            {
                if (CustomFit)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("CustomFitEnabled");
            }
        }

        /// <summary>
        /// Stored without validation; the defaults come from m_dAdjustmentsRankUpDownValue and
        /// m_dAdjustmentsNUpDownValue.
        /// </summary>
        public double AdjustmentsRankUpDownValue
        {
            get
            {
                return m_dAdjustmentsRankUpDownValue;
            }
            set
            {
                m_dAdjustmentsRankUpDownValue = value;
                OnPropertyChanged("AdjustmentsRankUpDownValue");
            }
        }

        public double AdjustmentsNUpDownValue
        {
            get
            {
                return m_dAdjustmentsNUpDownValue;
            }
            set
            {
                m_dAdjustmentsNUpDownValue = value;
                OnPropertyChanged("AdjustmentsNUpDownValue");
            }
        }

        /// <summary>
        /// Plain stored flag, true by default.
        /// </summary>
        public bool DoNotAssignRanks
        {
            get
            {
                return m_bDoNotAssignRanks;
            }
            set
            {
                m_bDoNotAssignRanks = value;
                OnPropertyChanged("DoNotAssignRanks");
            }
        }

        public bool DisplayConfBands
        {
            get
            {
                return m_bDisplayConfBands;
            }
            set
            {
                m_bDisplayConfBands = value;
                OnPropertyChanged("DisplayConfBands");
            }
        }

        /// <summary>
        /// Serialized form of the confidence level. ConfBandsLevelIndex is the XmlIgnore view used
        /// by index-based bindings.
        /// </summary>
        public global::STATISTICA.TypeFitDistConfBandsLevel ConfBandsLevel
        {
            get
            {
                return m_ConfBandsLevel;
            }
            set
            {
                m_ConfBandsLevel = value;
                OnPropertyChanged("ConfBandsLevel");
            }
        }

        /// <summary>
        /// Maps the five supported levels to indices in ascending order: 50 to 0, 80 to 1, 90 to 2,
        /// 95 to 3, 99 to 4. Any other enum value makes the getter throw a plain Exception.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ConfBandsLevelIndex
        {
            get
            {
                switch (ConfBandsLevel)
                {
                    case global::STATISTICA.TypeFitDistConfBandsLevel.confBands50:
                        return 0;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.confBands80:
                        return 1;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.confBands90:
                        return 2;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.confBands95:
                        return 3;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.confBands99:
                        return 4;
                    default:
                        throw new Exception();
                }
            }
            // An index outside 0 to 4 throws before anything changes or is raised. A valid index
            // goes through ConfBandsLevel, which raises its own name, and then raises this index
            // name; e.g. 2 stores confBands90.
            set
            {
                switch (value)
                {
                    case 0:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands50;
                        break;
                    case 1:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands80;
                        break;
                    case 2:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands90;
                        break;
                    case 3:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands95;
                        break;
                    case 4:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.confBands99;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }

        /// <summary>
        /// Plain stored flag, false by default.
        /// </summary>
        public bool MultPlotsGraph
        {
            get
            {
                return m_bMultPlotsGraph;
            }
            set
            {
                m_bMultPlotsGraph = value;
                OnPropertyChanged("MultPlotsGraph");
            }
        }

        /// <summary>
        /// Complement of NumUpDown34Enabled: since both read the same bool, exactly one of the two
        /// input pairs is enabled at any time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean NumUpDown12Enabled
        {
            get
            {
                if (!m_bComputeFromData)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("NumUpDown12Enabled");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Boolean NumUpDown34Enabled
        {
            get
            {
                if (m_bComputeFromData)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("NumUpDown34Enabled");
            }
        }

        /// <summary>
        /// Raises both enable properties, so the two input pairs swap state together whenever this
        /// flag is set.
        /// </summary>
        public bool ComputeFromData
        {
            get
            {
                return m_bComputeFromData;
            }
            set
            {
                m_bComputeFromData = value;
                OnPropertyChanged("ComputeFromData");
                OnPropertyChanged("NumUpDown12Enabled");
                OnPropertyChanged("NumUpDown34Enabled");
            }
        }

        /// <summary>
        /// Plain stored flag, true by default; its visibility depends on the fit type.
        /// </summary>
        public bool UseMaxLikelihood
        {
            get
            {
                return m_bUseMaxLikelihood;
            }
            set
            {
                m_bUseMaxLikelihood = value;
                OnPropertyChanged("UseMaxLikelihood");
            }
        }
        #endregion //Fit options

        #region Fit parameters labels and values
        /// <summary>
        /// Recomputed on each read. It is blank for normal, exponential, extreme value and Rayleigh
        /// (indices 0, 2, 3, 6) and shows the first-shape resource text for beta, gamma, lognormal
        /// and Weibull. FitTypesIndex throws for other distributions, so this getter does too. The
        /// same index set hides NumUpDown1Visibility.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string NumUpDownLabel1
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6 || QuickFitTypesIndex == 0)
                    m_sNumUpDownLabel1 = "";
                else
                    m_sNumUpDownLabel1 = Resources.ID_GRAPHS_FITTYPE_LABEL_SHAPE1;
                return m_sNumUpDownLabel1;
            }
            // A label written here is replaced on the next read, because the getter recomputes it.
            set
            {
                m_sNumUpDownLabel1 = value;
                OnPropertyChanged("NumUpDownLabel1");
            }
        }

        /// <summary>
        /// Only beta (index 1, which is also QuickFitTypesIndex 1) gets the second-shape label;
        /// every other distribution gets an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string NumUpDownLabel2
        {
            get
            {
                if (FitTypesIndex == 1 || QuickFitTypesIndex == 1)
                    m_sNumUpDownLabel2 = Resources.ID_GRAPHS_FITTYPE_LABEL_SHAPE2;
                else
                    m_sNumUpDownLabel2 = "";
                return m_sNumUpDownLabel2;
            }
            set
            {
                m_sNumUpDownLabel2 = value;
                OnPropertyChanged("NumUpDownLabel2");
            }
        }

        /// <summary>
        /// Shows the threshold text for the same distributions as label 1 and an empty string for
        /// the rest.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string NumUpDownLabel3
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6 || QuickFitTypesIndex == 0)
                    m_sNumUpDownLabel1 = "";
                else
                    m_sNumUpDownLabel1 = Resources.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                return m_sNumUpDownLabel1;
            }
            set
            {
                m_sNumUpDownLabel3 = value;
                OnPropertyChanged("NumUpDownLabel3");
            }
        }

        /// <summary>
        /// Scale text for beta only, empty for every other distribution.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string NumUpDownLabel4
        {
            get
            {
                if (FitTypesIndex == 1 || QuickFitTypesIndex == 1)
                    m_sNumUpDownLabel4 = Resources.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                else
                    m_sNumUpDownLabel4 = "";
                return m_sNumUpDownLabel4;
            }
            set
            {
                m_sNumUpDownLabel4 = value;
                OnPropertyChanged("NumUpDownLabel4");
            }
        }

        /// <summary>
        /// Routes the first parameter input to the slot of the current distribution, so switching
        /// FitType brings back the value last entered for it. Example: with FitType distGamma,
        /// FitTypesIndex is 4, so reads and writes go to NumUpDownValue1_4. This property is
        /// XmlIgnore; the per-distribution slots are what gets saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double NumUpDownValue1
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        return NumUpDownValue1_0;
                    case 1:
                        return NumUpDownValue1_1;
                    case 2:
                        return NumUpDownValue1_2;
                    case 3:
                        return NumUpDownValue1_3;
                    case 4:
                        return NumUpDownValue1_4;
                    case 5:
                        return NumUpDownValue1_5;
                    case 6:
                        return NumUpDownValue1_6;
                    case 7:
                        return NumUpDownValue1_7;
                    default:
                        return m_dNumUpDownValue1;
                }
            }
            // Writes the distribution's own slot, which raises that slot's name, then also the
            // shared m_dNumUpDownValue1 before raising NumUpDownValue1.
            set
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        NumUpDownValue1_0 = value;
                        break;
                    case 1:
                        NumUpDownValue1_1 = value;
                        break;
                    case 2:
                        NumUpDownValue1_2 = value;
                        break;
                    case 3:
                        NumUpDownValue1_3 = value;
                        break;
                    case 4:
                        NumUpDownValue1_4 = value;
                        break;
                    case 5:
                        NumUpDownValue1_5 = value;
                        break;
                    case 6:
                        NumUpDownValue1_6 = value;
                        break;
                    case 7:
                        NumUpDownValue1_7 = value;
                        break;
                }
                m_dNumUpDownValue1 = value;
                OnPropertyChanged("NumUpDownValue1");
            }
        }

        /// <summary>
        /// Only distributions 0, 1, 3, 4, 5 and 7 have a second-input slot. Exponential (2) and
        /// Rayleigh (6) fall through to the shared m_dNumUpDownValue2, default 25.0, so those two
        /// share one stored value for this input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double NumUpDownValue2
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        return NumUpDownValue2_0;
                    case 1:
                        return NumUpDownValue2_1;
                    case 3:
                        return NumUpDownValue2_3;
                    case 4:
                        return NumUpDownValue2_4;
                    case 5:
                        return NumUpDownValue2_5;
                    case 7:
                        return NumUpDownValue2_7;
                    default:
                        return m_dNumUpDownValue2;
                }
            }
            set
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        NumUpDownValue2_0 = value;
                        break;
                    case 1:
                        NumUpDownValue2_1 = value;
                        break;
                    case 3:
                        NumUpDownValue2_3 = value;
                        break;
                    case 4:
                        NumUpDownValue2_4 = value;
                        break;
                    case 5:
                        NumUpDownValue2_5 = value;
                        break;
                    case 7:
                        NumUpDownValue2_7 = value;
                        break;
                }
                m_dNumUpDownValue2 = value;
                OnPropertyChanged("NumUpDownValue2");
            }
        }

        /// <summary>
        /// Normal (0) and extreme value (3) have no third-input slot and use the shared
        /// m_dNumUpDownValue3. The other six map to NumUpDownValue3_x, which start at 0.0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double NumUpDownValue3
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        return NumUpDownValue3_1;
                    case 2:
                        return NumUpDownValue3_2;
                    case 4:
                        return NumUpDownValue3_4;
                    case 5:
                        return NumUpDownValue3_5;
                    case 6:
                        return NumUpDownValue3_6;
                    case 7:
                        return NumUpDownValue3_7;
                    case 0:
                    default:
                        return m_dNumUpDownValue3;
                }
            }
            set
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        NumUpDownValue3_1 = value;
                        break;
                    case 2:
                        NumUpDownValue3_2 = value;
                        break;
                    case 4:
                        NumUpDownValue3_4 = value;
                        break;
                    case 5:
                        NumUpDownValue3_5 = value;
                        break;
                    case 6:
                        NumUpDownValue3_6 = value;
                        break;
                    case 7:
                        NumUpDownValue3_7 = value;
                        break;
                    case 0:
                        break;
                }
                m_dNumUpDownValue3 = value;
                OnPropertyChanged("NumUpDownValue3");
            }
        }

        /// <summary>
        /// Only beta (index 1) keeps its own fourth input, in NumUpDownValue4_1. Every other
        /// distribution reads and writes the shared m_dNumUpDownValue4, default 25.0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double NumUpDownValue4
        {
            get
            {
                if (FitTypesIndex == 1)
                    return NumUpDownValue4_1;
                return m_dNumUpDownValue4;
            }
            set
            {
                if (FitTypesIndex == 1)
                    NumUpDownValue4_1 = value;
                m_dNumUpDownValue4 = value;
                OnPropertyChanged("NumUpDownValue4");
            }
        }
        #endregion //Fit parameters labels and values

        #region Fit type
        /// <summary>
        /// Serialized choice of distribution; FitTypesIndex and QuickFitTypesIndex are views of it.
        /// A direct set raises only FitType, while the index setters raise the dependent labels,
        /// values and visibilities.
        /// </summary>
        public global::STATISTICA.TypeOfDistribution FitType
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
        /// Index order used by every fit-dependent getter here: 0 normal, 1 beta, 2 exponential, 3
        /// extreme value, 4 gamma, 5 lognormal, 6 Rayleigh, 7 Weibull. Any other distribution
        /// throws, and the exception reaches every label, value and visibility getter that reads
        /// this index.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FitTypesIndex
        {
            get
            {
                switch (FitType)
                {
                    case global::STATISTICA.TypeOfDistribution.distNormal:
                        return 0;
                    case global::STATISTICA.TypeOfDistribution.distBeta:
                        return 1;
                    case global::STATISTICA.TypeOfDistribution.distExponential:
                        return 2;
                    case global::STATISTICA.TypeOfDistribution.distExtremeValue:
                        return 3;
                    case global::STATISTICA.TypeOfDistribution.distGamma:
                        return 4;
                    case global::STATISTICA.TypeOfDistribution.distLognormal:
                        return 5;
                    case global::STATISTICA.TypeOfDistribution.distRayleigh:
                        return 6;
                    case global::STATISTICA.TypeOfDistribution.distWeibull:
                        return 7;
                    default:
                        throw new Exception();
                }
            }
            // An index outside 0 to 7 throws before FitType changes. A valid one sets FitType and
            // then raises every fit-dependent name, including NumUpDownValue1 to 4, so bound
            // inputs reload the slots of the new distribution.
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = global::STATISTICA.TypeOfDistribution.distNormal;
                        break;
                    case 1:
                        FitType = global::STATISTICA.TypeOfDistribution.distBeta;
                        break;
                    case 2:
                        FitType = global::STATISTICA.TypeOfDistribution.distExponential;
                        break;
                    case 3:
                        FitType = global::STATISTICA.TypeOfDistribution.distExtremeValue;
                        break;
                    case 4:
                        FitType = global::STATISTICA.TypeOfDistribution.distGamma;
                        break;
                    case 5:
                        FitType = global::STATISTICA.TypeOfDistribution.distLognormal;
                        break;
                    case 6:
                        FitType = global::STATISTICA.TypeOfDistribution.distRayleigh;
                        break;
                    case 7:
                        FitType = global::STATISTICA.TypeOfDistribution.distWeibull;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FitTypesIndex");
                OnPropertyChanged("QuickFitTypesIndex");
                OnPropertyChanged("NumUpDownValue1");
                OnPropertyChanged("NumUpDownValue2");
                OnPropertyChanged("NumUpDownValue3");
                OnPropertyChanged("NumUpDownValue4");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("NumUpDownLabel3");
                OnPropertyChanged("NumUpDownLabel4");
                OnPropertyChanged("NumUpDown1Visibility");
                OnPropertyChanged("NumUpDown2Visibility");
                OnPropertyChanged("NumUpDown3Visibility");
                OnPropertyChanged("NumUpDown4Visibility");
                OnPropertyChanged("UseMaxLikelihoodVisibility");
                OnPropertyChanged("ComputeFromDataVisibility");
                OnPropertyChanged("NumUpDownMin1");
                OnPropertyChanged("NumUpDownMin2");
                OnPropertyChanged("NumUpDownMin3");
                OnPropertyChanged("NumUpDownMin4");
                OnPropertyChanged("NumUpDownMax1");
                OnPropertyChanged("NumUpDownMax2");
                OnPropertyChanged("NumUpDownMax3");
                OnPropertyChanged("NumUpDownMax4");
            }
        }

        /// <summary>
        /// Two-item view of the fit type: 0 for normal, 1 for beta, and -1 for any other
        /// distribution.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int QuickFitTypesIndex
        {
            get
            {
                if (FitType == global::STATISTICA.TypeOfDistribution.distNormal)
                    return 0;
                if (FitType == global::STATISTICA.TypeOfDistribution.distBeta)
                    return 1;
                return -1;
            }
            // Values other than 0 and 1, including -1, leave FitType unchanged but still raise the
            // notifications below.
            set
            {
                if (value == 0)
                    FitType = global::STATISTICA.TypeOfDistribution.distNormal;
                else if (value == 1)
                    FitType = global::STATISTICA.TypeOfDistribution.distBeta;
                OnPropertyChanged("QuickFitTypesIndex");
                OnPropertyChanged("FitTypesIndex");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDown1Visibility");
                OnPropertyChanged("NumUpDown2Visibility");
                OnPropertyChanged("NumUpDown3Visibility");
                OnPropertyChanged("NumUpDown4Visibility");
                OnPropertyChanged("UseMaxLikelihoodVisibility");
                OnPropertyChanged("ComputeFromDataVisibility");
            }
        }
        #endregion //Fit type

        #region StatisticsTransformationsXVariablesVisibilities
        /// <summary>
        /// Hidden rather than Collapsed keeps the bound control's layout space reserved while it is
        /// not shown. Visible only while X boundary mode is selected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (XIntervalsBoundaries)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// Visible only while X codes mode is selected; the XIntervals setters raise this name on
        /// every mode change.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                if (XIntervalsCodes)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }
        /// <summary>
        /// Visible only while X subsets mode is selected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (XIntervalsSubsets)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion //StatisticsTransformationsXVariablesVisibilities

        #region StatisticsTransformationsYVariablesVisibilities
        /// <summary>
        /// Y boundary-mode visibility, raised by the YIntervals setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (YIntervalsBoundaries)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        /// <summary>
        /// Visible only while Y codes mode is selected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility YHistAdvIntervalsCodesVisibility
        {
            get
            {
                if (YIntervalsCodes)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
            }
        }
        /// <summary>
        /// Visible only while Y subsets mode is selected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility YHistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (YIntervalsSubsets)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }
        #endregion //StatisticsTransformationsYVariablesVisibilities

        #region Fit parameters visibilities
        /// <summary>
        /// Visible for beta, gamma, lognormal and Weibull (indices 1, 4, 5, 7) and hidden
        /// otherwise, matching when NumUpDownLabel1 is non-empty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility NumUpDown1Visibility
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6 || QuickFitTypesIndex == 0)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("NumUpDown1Visibility");
            }
        }
        /// <summary>
        /// Visible for beta only, the same condition as NumUpDownLabel2.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility NumUpDown2Visibility
        {
            get
            {
                if (FitTypesIndex == 1 || QuickFitTypesIndex == 1)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("NumUpDown2Visibility");
            }
        }
        /// <summary>
        /// Same index set as NumUpDown1Visibility, paired with the threshold label.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility NumUpDown3Visibility
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6 || QuickFitTypesIndex == 0)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("NumUpDown3Visibility");
            }
        }
        /// <summary>
        /// Beta only, the same condition as NumUpDownLabel4.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility NumUpDown4Visibility
        {
            get
            {
                if (FitTypesIndex == 1 || QuickFitTypesIndex == 1)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("NumUpDown4Visibility");
            }
        }
        /// <summary>
        /// Shown for beta, gamma and Weibull (indices 1, 4, 7) and hidden for the other five.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility UseMaxLikelihoodVisibility
        {
            get
            {
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 7 || QuickFitTypesIndex == 1)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("UseMaxLikelihoodVisibility");
            }
        }
        /// <summary>
        /// Shown for beta, gamma, lognormal and Weibull (1, 4, 5, 7). Lognormal is the one
        /// distribution that shows this option without the maximum-likelihood option.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility ComputeFromDataVisibility
        {
            get
            {
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 5 || FitTypesIndex == 7 || QuickFitTypesIndex == 1)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("ComputeFromDataVisibility");
            }
        }
        #endregion //Fit parameters visibilities

        #region Fit parameters stored per fit type
        /// <summary>
        /// Serialized per-distribution slots, read and written through NumUpDownValue1 to 4. Each
        /// raises only its own name, so the routing properties raise their generic names
        /// themselves.
        /// </summary>
        public double NumUpDownValue1_0
        {
            get
            {
                return m_dNumUpDownValue1_0;
            }
            set
            {
                m_dNumUpDownValue1_0 = value;
                OnPropertyChanged("NumUpDownValue1_0");
            }
        }
        public double NumUpDownValue1_1
        {
            get
            {
                return m_dNumUpDownValue1_1;
            }
            set
            {
                m_dNumUpDownValue1_1 = value;
                OnPropertyChanged("NumUpDownValue1_1");
            }
        }
        public double NumUpDownValue1_2
        {
            get
            {
                return m_dNumUpDownValue1_2;
            }
            set
            {
                m_dNumUpDownValue1_2 = value;
                OnPropertyChanged("NumUpDownValue1_2");
            }
        }
        public double NumUpDownValue1_3
        {
            get
            {
                return m_dNumUpDownValue1_3;
            }
            set
            {
                m_dNumUpDownValue1_3 = value;
                OnPropertyChanged("NumUpDownValue1_3");
            }
        }
        public double NumUpDownValue1_4
        {
            get
            {
                return m_dNumUpDownValue1_4;
            }
            set
            {
                m_dNumUpDownValue1_4 = value;
                OnPropertyChanged("NumUpDownValue1_4");
            }
        }
        public double NumUpDownValue1_5
        {
            get
            {
                return m_dNumUpDownValue1_5;
            }
            set
            {
                m_dNumUpDownValue1_5 = value;
                OnPropertyChanged("NumUpDownValue1_5");
            }
        }
        public double NumUpDownValue1_6
        {
            get
            {
                return m_dNumUpDownValue1_6;
            }
            set
            {
                m_dNumUpDownValue1_6 = value;
                OnPropertyChanged("NumUpDownValue1_6");
            }
        }
        public double NumUpDownValue1_7
        {
            get
            {
                return m_dNumUpDownValue1_7;
            }
            set
            {
                m_dNumUpDownValue1_7 = value;
                OnPropertyChanged("NumUpDownValue1_7");
            }
        }
        /// <summary>
        /// Second-input slots; indices 2 and 6 have none.
        /// </summary>
        public double NumUpDownValue2_0
        {
            get
            {
                return m_dNumUpDownValue2_0;
            }
            set
            {
                m_dNumUpDownValue2_0 = value;
                OnPropertyChanged("NumUpDownValue2_0");
            }
        }
        public double NumUpDownValue2_1
        {
            get
            {
                return m_dNumUpDownValue2_1;
            }
            set
            {
                m_dNumUpDownValue2_1 = value;
                OnPropertyChanged("NumUpDownValue2_1");
            }
        }
        public double NumUpDownValue2_3
        {
            get
            {
                return m_dNumUpDownValue2_3;
            }
            set
            {
                m_dNumUpDownValue2_3 = value;
                OnPropertyChanged("NumUpDownValue2_3");
            }
        }
        public double NumUpDownValue2_4
        {
            get
            {
                return m_dNumUpDownValue2_4;
            }
            set
            {
                m_dNumUpDownValue2_4 = value;
                OnPropertyChanged("NumUpDownValue2_4");
            }
        }
        public double NumUpDownValue2_5
        {
            get
            {
                return m_dNumUpDownValue2_5;
            }
            set
            {
                m_dNumUpDownValue2_5 = value;
                OnPropertyChanged("NumUpDownValue2_5");
            }
        }
        public double NumUpDownValue2_7
        {
            get
            {
                return m_dNumUpDownValue2_7;
            }
            set
            {
                m_dNumUpDownValue2_7 = value;
                OnPropertyChanged("NumUpDownValue2_7");
            }
        }
        /// <summary>
        /// Third-input slots; indices 0 and 3 have none, and these start at 0.0.
        /// </summary>
        public double NumUpDownValue3_1
        {
            get
            {
                return m_dNumUpDownValue3_1;
            }
            set
            {
                m_dNumUpDownValue3_1 = value;
                OnPropertyChanged("NumUpDownValue3_1");
            }
        }
        public double NumUpDownValue3_2
        {
            get
            {
                return m_dNumUpDownValue3_2;
            }
            set
            {
                m_dNumUpDownValue3_2 = value;
                OnPropertyChanged("NumUpDownValue3_2");
            }
        }
        public double NumUpDownValue3_4
        {
            get
            {
                return m_dNumUpDownValue3_4;
            }
            set
            {
                m_dNumUpDownValue3_4 = value;
                OnPropertyChanged("NumUpDownValue3_4");
            }
        }
        public double NumUpDownValue3_5
        {
            get
            {
                return m_dNumUpDownValue3_5;
            }
            set
            {
                m_dNumUpDownValue3_5 = value;
                OnPropertyChanged("NumUpDownValue3_5");
            }
        }
        public double NumUpDownValue3_6
        {
            get
            {
                return m_dNumUpDownValue3_6;
            }
            set
            {
                m_dNumUpDownValue3_6 = value;
                OnPropertyChanged("NumUpDownValue3_6");
            }
        }
        public double NumUpDownValue3_7
        {
            get
            {
                return m_dNumUpDownValue3_7;
            }
            set
            {
                m_dNumUpDownValue3_7 = value;
                OnPropertyChanged("NumUpDownValue3_7");
            }
        }
        /// <summary>
        /// The only fourth-input slot, used when FitTypesIndex is 1.
        /// </summary>
        public double NumUpDownValue4_1
        {
            get
            {
                return m_dNumUpDownValue4_1;
            }
            set
            {
                m_dNumUpDownValue4_1 = value;
                OnPropertyChanged("NumUpDownValue4_1");
            }
        }
        #endregion //Fit parameters stored per fit type

        #region Histogram advanced boundaries control
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand BoundaryOKCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's X boundary OK handler, or does nothing without a model
        /// interface.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand HistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's GetHistogramBoundaryDialog handler with the command argument and
        /// ParametersObject.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //Histogram advanced boundaries control

        #region StatisticsTransformationsXVariablesBoundaries
        /// <summary>
        /// Two-way choice with EnterUpperBoundary. Unlike the interval modes, it clears the
        /// sibling's backing field directly, so no sibling setter runs and this setter raises the
        /// sibling's names itself. Passing false leaves both flags false.
        /// </summary>
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                if (value)
                    m_bEnterUpperBoundary = false;
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// Mirror of SpecifyBoundaryRange: true clears m_bSpecifyBoundaryRange directly and raises
        /// all four related names.
        /// </summary>
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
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
        /// The min, interval and max values are stored as given and shown by
        /// AdvPreviousBoundaryDisplay only in range mode.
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
        /// <summary>
        /// Quotes are added on read only; m_sBoundaryText itself stays unquoted.
        /// </summary>
        public String BoundaryText
        {
            get
            {
                // Writing in XML file without quotes:
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sBoundaryText);
                else
                    return m_sBoundaryText;
            }
            // In range mode the entered text is also pushed into AdvPreviousBoundaryDisplay,
            // though that getter rebuilds from min, interval and max on its next read.
            set
            {
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }
        /// <summary>
        /// Mirrors SpecifyBoundaryRange; both boundary-choice setters raise this name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableSpecifyBoundaryRange
        {
            get
            {
                if ((SpecifyBoundaryRange))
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
        [System.Xml.Serialization.XmlIgnore]
        public Boolean EnableEnterUpperBoundary
        {
            get
            {
                if ((EnterUpperBoundary))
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
        /// Stored enum; BoundariesDefinitionIndex is its index view.
        /// </summary>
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
        /// <summary>
        /// 0 is specifyInterval and 1 is enterUpperBoundaries. Any other value throws in either
        /// direction, and an invalid index leaves the enum unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.specifyInterval:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.enterUpperBoundaries:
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
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.specifyInterval;
                        break;
                    case 1:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.enterUpperBoundaries;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        #endregion //StatisticsTransformationsXVariablesBoundaries

        #region Histogram advanced Y boundaries control
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand YBoundaryOKCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's Y boundary OK handler, or does nothing without a model
        /// interface.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand YHistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's YGetHistogramBoundaryDialog handler with the command argument
        /// and ParametersObject.
        /// </summary>
        public void YHistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //Histogram advanced Y boundaries control

        #region StatisticsTransformationsYVariablesBoundaries
        /// <summary>
        /// Y copy of the range-or-upper-boundaries choice. It clears the sibling field directly and
        /// raises the sibling's names itself.
        /// </summary>
        public bool YSpecifyBoundaryRange
        {
            get
            {
                return m_bYSpecifyBoundaryRange;
            }
            set
            {
                if (value)
                    m_bYEnterUpperBoundary = false;
                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// Y mirror of EnterUpperBoundary.
        /// </summary>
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
        /// <summary>
        /// Y range parts, shown as "min / interval / max" by YAdvPreviousBoundaryDisplay in range
        /// mode.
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
        /// <summary>
        /// Same quoting on read as BoundaryText; m_sYBoundaryText is stored unquoted.
        /// </summary>
        public String YBoundaryText
        {
            get
            {
                // Writing in XML file without quotes:
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sYBoundaryText);
                else
                    return m_sYBoundaryText;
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
        /// Mirrors YSpecifyBoundaryRange.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean YEnableSpecifyBoundaryRange
        {
            get
            {
                if ((YSpecifyBoundaryRange))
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
        /// Mirrors YEnterUpperBoundary.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Boolean YEnableEnterUpperBoundary
        {
            get
            {
                if ((YEnterUpperBoundary))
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
        /// Stored Y enum; YBoundariesDefinitionIndex is its index view.
        /// </summary>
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
        /// Same two-value mapping as the X index, throwing on any other value in either direction.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.specifyInterval:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.enterUpperBoundaries:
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
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.specifyInterval;
                        break;
                    case 1:
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.enterUpperBoundaries;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }
        #endregion //StatisticsTransformationsYVariablesBoundaries

        #region StatisticsTransformationsXVariablesMultipleSubset
        /// <summary>
        /// SelectMultipleSubsetCommand
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// MultipleSubsetSelection
        /// </summary>
        /// <param name="val"></param>
        public void MultipleSubsetSelection(object val)
        {
            // Forwards to the model's X multiple-subset dialog handler, or does nothing without a
            // model interface.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //StatisticsTransformationsXVariablesMultipleSubset

        #region StatisticsTransformationsYVariablesMultipleSubset
        /// <summary>
        /// YSelectMultipleSubsetCommand
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SSCommand.RelayCommand YSelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// YMultipleSubsetSelection
        /// </summary>
        /// <param name="val"></param>
        public void YMultipleSubsetSelection(object val)
        {
            // Forwards to the model's Y multiple-subset dialog handler.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion //StatisticsTransformationsYVariablesMultipleSubset

        /// <summary>
        /// While the xmlrecordMacro flag is clear, the getter creates an empty condition on first
        /// read, so it then returns a non-null object; while the flag is set, a missing one stays
        /// null. Every read re-assigns ParametersObject to the returned condition, including one
        /// supplied through the setter or by deserialization.
        /// </summary>
        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // Add a new instance to xml stream if it does not exist
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_XMultipleSubsetCondition == null)
                {
                    m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                }

                // assign ParameterObject - to get Parameters model afterwards
                if (m_XMultipleSubsetCondition != null)
                {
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
        /// XmlSerializer finds this method by name. While the xmlrecordMacro flag is clear it
        /// returns true. While it is set, the condition is written only if X subsets mode is on and
        /// its TextFileString is non-empty.
        /// </summary>
        public bool ShouldSerializeXMultipleSubsets()
        {
            return (XIntervalsSubsets & XMultipleSubsets.TextFileString != "")
                || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Y counterpart with the same lazy creation and ParametersObject assignment.
        /// </summary>
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                // Add a new instance to xml stream if it does not exist
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_YMultipleSubsetCondition == null)
                {
                    m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                }

                // assign ParameterObject - to get Parameters model afterwards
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
        /// Same rule as ShouldSerializeXMultipleSubsets, using the Y subsets mode and condition.
        /// </summary>
        public bool ShouldSerializeYMultipleSubsets()
        {
            return (YIntervalsSubsets & YMultipleSubsets.TextFileString != "")
                || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #region Probability scale plot
        /// <summary>
        /// Rebuilt on every read from RBBfProbabilityScaleFloats: each value is formatted with the
        /// current culture and followed by one space. The default list yields "0.01 0.05 0.1 0.25
        /// 0.5 0.75 0.9 0.95 0.99 " in a period-decimal culture, trailing space included. An empty
        /// list gives an empty string. While the xmlrecordMacro flag is set, the result is wrapped
        /// in quotes.
        /// </summary>
        public String ProbabilityScaleText
        {
            get
            {
                int k, Nprobab;
                String sProbabValue;
                string tmpStr = "";

                Nprobab = RBBfProbabilityScaleFloats.Count;

                string[] sProbab = new string[Nprobab];
                for (k = 0; k < Nprobab; k++)
                {
                    sProbabValue = RBBfProbabilityScaleFloats[k].ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
                    sProbab[k] = sProbabValue;
                    tmpStr = tmpStr + sProbab[k];
                    tmpStr = tmpStr + " ";
                }

                // The cached field is refreshed here so that it matches the list just formatted.
                m_sProbabilityScaleText = tmpStr;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sProbabilityScaleText);
                else
                    return m_sProbabilityScaleText;
            }

            // Parses with double.Parse in the current culture, the same culture the getter formats
            // with, so both sides agree on the decimal separator. Example: " .5  .9 " is trimmed
            // and split into ".5" and ".9", giving [0.5, 0.9]. An all-blank string empties the
            // list, and a null value fails at Trim before the list is touched.
            set
            {
                // Split on spaces, skipping empty items. double.Parse throws on any non-numeric
                // item after the list has already been cleared, leaving it partly filled.
                string[] sPercentiles = value.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double dTmp = 0.0;
                int nPercentiles = 0;

                // The list instance is cleared and refilled rather than replaced, so code holding
                // a reference to it sees the new values.
                RBBfProbabilityScaleFloats.Clear();

                foreach (string sElem in sPercentiles)
                {
                    dTmp = double.Parse(sElem);
                    RBBfProbabilityScaleFloats.Add(dTmp);
                    nPercentiles += 1;
                }

                // Stores the text exactly as given; the getter overwrites it with the rebuilt form
                // on its next read.
                m_sProbabilityScaleText = value;
                OnPropertyChanged("ProbabilityScaleText");
            }
        }

        /// <summary>
        /// Source of truth for the scale. Being XmlIgnore, it reaches saved XML only through
        /// ProbabilityScaleText, and replacing it through the setter raises no notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<double> RBBfProbabilityScaleFloats
        {
            get
            {
                return m_RBBfProbabilityScaleFloats;
            }
            set
            {
                m_RBBfProbabilityScaleFloats = value;
            }
        }

        #endregion //Probability scale plot

        #region Common visibility controls not to show on the interface

        #region Common visibility controls - plots and elsewhere
        /// <summary>
        /// Fixed values: both coordinate items always report Collapsed and the two Enabled flags
        /// below always report false, whatever is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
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
        public Boolean DisplayOptionsEnabled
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
        [System.Xml.Serialization.XmlIgnore]
        public Boolean HistDisplayTextLabelsOptions1Enabled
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
        #endregion //Common visibility controls - plots and elsewhere
        #endregion // Common visibility controls not to show on the interface

        #region Variables display
        /// <summary>
        /// A non-empty Y variable string turns YCategoriesOn on, and null or empty turns it off.
        /// The value goes to the inherited m_string_ThirdVariable rather than through the base
        /// setter. UnifyVariableDisplay runs last, after the notifications.
        /// </summary>
        public override string ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                if ((value != null) && (value != ""))
                {
                    YCategoriesOn = true;
                }
                else
                {
                    YCategoriesOn = false;
                }
                m_string_ThirdVariable = value;
                // Resetting the cached display, predictor list and ThirdVariableCode makes
                // ThirdVariableDisplay repeat its lookup for the new string on its next read.
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                ThirdVariableCode = null;

                OnPropertyChanged("ThirdVariableList");
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Outside subsets mode, the display is looked up through InputDescriptor and cached in
        /// m_CategoricalPredictor. It stays null while InputDescriptor is null, and a later read
        /// tries again, since the lookup runs whenever the cache is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // Writing to file reversed control - add multiple boundaries only if they are active
                //              because the resulting variable text in macro is the same as in caption
                if (XIntervalsSubsets && (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Resources.ID_GRAPHS_MULT_SUBSETS, Resources.ID_GRAPHS_MULT_SUBSETS, Resources.ID_GRAPHS_MULT_SUBSETS);

                if ((m_CategoricalPredictor == null) && (InputDescriptor != null))
                {
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
                }
                return m_CategoricalPredictor;
            }
        }
        /// <summary>
        /// Y counterpart using m_ContinuousPredictor, which the ThirdVariableString setter resets
        /// so that the lookup is redone for a new variable.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                // Writing to file reversed control - add multiple boundaries only if they are active
                //              because the resulting variable text in macro is the same as in caption
                if (YIntervalsSubsets && (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                    return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Resources.ID_GRAPHS_MULT_SUBSETS, Resources.ID_GRAPHS_MULT_SUBSETS, Resources.ID_GRAPHS_MULT_SUBSETS);

                if ((m_ContinuousPredictor == null) && (InputDescriptor != null))
                {
                    m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
                }
                return m_ContinuousPredictor;
            }
        }
        #endregion //Variables display

        #region Versions control
        /// <summary>
        /// Under XmlSerializer's ShouldSerialize naming convention, each override here returns
        /// false, so the matching inherited histogram categorization members are left out of XML
        /// for this spec.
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
        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }
        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }
        /// <summary>
        /// Inherited multiple-subset conditions are excluded the same way; this class carries its
        /// own in XMultipleSubsets and YMultipleSubsets under their own ShouldSerialize rules.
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
        /// Inherited boundary settings are also excluded. This class keeps its own boundary state
        /// in SpecifyBoundaryRange, BoundaryMin, BoundaryInterval, BoundaryMax, BoundaryText and
        /// their Y counterparts.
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
        #endregion //Versions control

    }
}
