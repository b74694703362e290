/*
 * Holds the settings of a two-dimensional quantile-quantile plot node as bindable properties that
 * XML serialization can save. It also turns the chosen distribution into which parameter spin
 * boxes, labels and options the view shows. The distribution is stored in DistributionType, and
 * FitTypesIndex maps it to an index from 0 to 7. The spin-box labels, values and parameter
 * visibilities all read that index, and its setter raises change notices for all of them. The four
 * NumUpDownValue properties are views over per-distribution slots, so each distribution keeps its
 * own parameters; only the slots are serialized. WireCommands stores ParametersObject and creates
 * the case-label command, which reaches the model through that object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Xml.Serialization;
using System.Windows;
using STATISTICA;
//QuantileQuantilePlots2DSpec
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Extends the common graph specification with distribution-fit, layout, subset and
    /// probability-scale settings. Change notices go through OnPropertyChanged, so bound controls
    /// re-read the getters.
    /// </summary>
    public class QuantileQuantilePlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Wires the inherited and graph-wide commands first, then stores the parameters object,
        /// and last creates the case-labels command. The command resolves its model only when it
        /// runs, so a model attached to the main view model after wiring is still found.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            // Kept as the context that CommandsInterface, the selection methods and the subset
            // events wrap in their ViewModelEventArgs.
            ParametersObject = pMainParametersObject;

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Skipped by XML serialization; the command object is created by WireCommands instead.
        /// </summary>
        [XmlIgnoreAttribute]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Forwards the command argument to the model, together with a ViewModelEventArgs wrapping
        /// ParametersObject. When no model can be resolved, the call does nothing.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // CommandsInterface is resolved twice here, once for the null check and once for the
            // call.
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// Looks up the model on each read. ParametersObject must be a GraphsViewModelMainBase, and
        /// its ModelInterface must also implement IQuantileQuantilePlots2DModel.
        /// </summary>
        IQuantileQuantilePlots2DModel CommandsInterface
        {
            get
            {
                // The type test guards the cast below; a null or differently typed parameters
                // object makes the property return null.
                if (ParametersObject != null && ParametersObject is
                GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase Frc = ParametersObject as GraphsViewModelMainBase;
                    // The as-cast yields null when the attached model has another type, so callers
                    // must check for null.
                    if (Frc.ModelInterface != null)
                        return Frc.ModelInterface as IQuantileQuantilePlots2DModel;
                }
                return null;
            }
        }
        #region General Parameters Tab

        /// <summary>
        /// Selected variable names, exposed and serialized through FirstVariable.
        /// </summary>
        private string[] m_sFirstVariable;
        /// <summary>
        /// The setters of the separate and overlaid layouts keep them from both being true;
        /// separate is the starting choice.
        /// </summary>
        private bool m_bLayoutSeperate = true;
        private bool m_bLayoutOverlaid;

        /// <summary>
        /// Decides which spin-box pair is enabled: false enables boxes 1 and 2, true enables boxes
        /// 3 and 4.
        /// </summary>
        private bool m_bComputeFromData;
        private bool m_bUseMaxLikelihood = true;
        private bool m_bDoNotAssignRanks = true;
        private bool m_bProbabilityScale = true;
        private bool m_bDisplayLinearFit = true;
        private bool m_bMultPlotsGraph;
        private bool m_bCustomFit;
        private bool m_bDisplayConfBands;
        /// <summary>
        /// Default confidence-band level, which ConfBandsLevelIndex reports as 3.
        /// </summary>
        private TypeFitDistConfBandsLevel m_ConfBandsLevel = TypeFitDistConfBandsLevel.pl98_99;
        private double m_dAdjustmentsRankUpDownValue = 0.375;
        private double m_dAdjustmentsNUpDownValue = 0.25;
        /// <summary>
        /// The custom fit starts with a scale of 1 and a threshold of 0.
        /// </summary>
        private double m_dCustomFitScaleUpDownValue = 1.0;
        private double m_dCustomFitThresholdUpDownValue;
        private bool m_bEnableBoundariesCodes;

        /// <summary>
        /// Label caches. Each label getter recomputes its text from FitTypesIndex on every read, so
        /// a value set through a label setter does not survive the next read.
        /// </summary>
        string m_sNumUpDownLabel1;
        string m_sNumUpDownLabel2;
        string m_sNumUpDownLabel3;
        string m_sNumUpDownLabel4;
        /// <summary>
        /// Shared fallbacks for the four spin boxes. A NumUpDownValue getter reads one when the
        /// current fit index has no slot of its own, and every set updates it. They start at 25
        /// and, being private fields, are not serialized.
        /// </summary>
        double m_dNumUpDownValue1 = 25;
        double m_dNumUpDownValue2 = 25;
        double m_dNumUpDownValue3 = 25;
        double m_dNumUpDownValue4 = 25;

        /// <summary>
        /// Slots for the first spin box, one for each fit index from 0 to 7, starting at 1. Their
        /// public properties are serialized, so each distribution's value survives switching and
        /// saving.
        /// </summary>
        double m_dNumUpDownValue1_0 = 1;
        double m_dNumUpDownValue1_1 = 1;
        double m_dNumUpDownValue1_2 = 1;
        double m_dNumUpDownValue1_3 = 1;
        double m_dNumUpDownValue1_4 = 1;
        double m_dNumUpDownValue1_5 = 1;
        double m_dNumUpDownValue1_6 = 1;
        double m_dNumUpDownValue1_7 = 1;

        /// <summary>
        /// Slots for the second spin box; indexes 2 and 6 have none and use the shared field
        /// instead.
        /// </summary>
        double m_dNumUpDownValue2_0 = 1;
        double m_dNumUpDownValue2_1 = 1;
        /// <summary>
        /// Selected distribution; FitTypesIndex converts it to the 0 to 7 index that the dependent
        /// properties switch on.
        /// </summary>
        TypeOfDistribution m_iDistributionType;
        /// <summary>
        /// Slot of the third spin box for index 1. The other third-box slots follow below, all
        /// starting at 0; indexes 0 and 3 have none.
        /// </summary>
        double m_dNumUpDownValue3_1 = 0;
        double m_dNumUpDownValue2_3 = 1;
        double m_dNumUpDownValue2_4 = 1;
        double m_dNumUpDownValue2_5 = 1;
        double m_dNumUpDownValue2_7 = 1;


        double m_dNumUpDownValue3_2 = 0;
        double m_dNumUpDownValue3_4 = 0;
        double m_dNumUpDownValue3_5 = 0;
        double m_dNumUpDownValue3_6 = 0;
        double m_dNumUpDownValue3_7 = 0;
        /// <summary>
        /// Only index 1 has a slot for the fourth spin box.
        /// </summary>
        double m_dNumUpDownValue4_1 = 1;

        /// <summary>
        /// Text form of the probability scale. The ProbabilityScaleText getter rebuilds it from the
        /// list below on every read, so the list decides what is shown and saved.
        /// </summary>
        string m_sProbabilityScaleText = ".01 .05 .1 .25 .5 .75 .9 .95 .99";
        /// <summary>
        /// Probability-scale values, edited and persisted through ProbabilityScaleText.
        /// </summary>
        private List<double> m_RBBfProbabilityScaleFloats = new List<double>{.01,.05,.1,.25,.5,.75,.9,.99};


        /// <summary>
        /// Subset conditions for the X and Y categories, each kept in an initial form and a parsed
        /// form.
        /// </summary>
        string m_sMulSubsetsConditionsini;
        string m_sMulSubsetsConditionsParsed;
        string m_sYMulSubsetsConditionsini;
        string m_sYMulSubsetsConditionsParsed;

        /// <summary>
        /// Public read-write, so it is included in XML serialization; the setter raises only its
        /// own notice.
        /// </summary>
        public string[] FirstVariable
        {
            get
            {
                return m_sFirstVariable;
            }
            set
            {
                m_sFirstVariable = value;
                OnPropertyChanged("FirstVariable");
            }
        }
        /// <summary>
        /// Setting true first clears LayoutOverlaid. That setter, receiving false, does not call
        /// back, so the pair never loops. Setting false leaves LayoutOverlaid unchanged, so both
        /// flags can end up false.
        /// </summary>
        public bool LayoutSeperate
        {
            get
            {
                return m_bLayoutSeperate;
            }
            set
            {
                if (value == true)
                    LayoutOverlaid = false;

                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        /// <summary>
        /// Mirror of LayoutSeperate: setting true first clears the separate flag.
        /// </summary>
        public bool LayoutOverlaid
        {
            get
            {
                return m_bLayoutOverlaid;
            }
            set
            {
                if (value == true)
                    LayoutSeperate = false;
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }
        /// <summary>
        /// Short index for a two-entry distribution choice: Exponential reads as 0, Gamma as 1, and
        /// any other distribution as -1.
        /// </summary>
        [XmlIgnoreAttribute]
        public int DistributionTypesQuickIndex
        {
            get
            {
                switch (DistributionType)
                {
                    case TypeOfDistribution.dExponential:
                        return 0;
                    case TypeOfDistribution.dGamma:
                        return 1;
                    default:
                        return -1;
                }
            }
            set
            {
                // The number is cast straight to TypeOfDistribution, so the member stored is the
                // one whose underlying value equals it. Only the FitTypesIndex notice is raised,
                // not the label or value notices.
                DistributionType = (TypeOfDistribution)value;
                OnPropertyChanged("DistributionTypesQuickIndex");
                OnPropertyChanged("FitTypesIndex");
            }
        }
        /// <summary>
        /// While a macro is recorded, returns the display form of the first variables, passed
        /// through MacroValue and wrapped in double quotes. Otherwise returns the base class's
        /// prepared macro string unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }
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
        /// The setter also raises CustomFitEnabled, which is derived from this flag.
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

        /// <summary>
        /// Follows CustomFit. The setter ignores its value and only re-raises the notice, the same
        /// pattern used by the other derived properties below.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool CustomFitEnabled
        {
            get
            {
                if (CustomFit)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("CustomFitEnabled");
            }
        }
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
        /// Serialized as the enum value, while ConfBandsLevelIndex is a non-serialized index view
        /// of it for list binding.
        /// </summary>
        public TypeFitDistConfBandsLevel ConfBandsLevel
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
        /// Maps the five supported band levels to positions 0 to 4 in order. Any other level on
        /// read, or any other index on set, throws a plain Exception.
        /// </summary>
        [XmlIgnoreAttribute]
        public int ConfBandsLevelIndex
        {
            get
            {
                switch (ConfBandsLevel)
                {
                    case TypeFitDistConfBandsLevel.pl50_25:
                        return 0;
                    case TypeFitDistConfBandsLevel.pl75_75:
                        return 1;
                    case TypeFitDistConfBandsLevel.pl89_86:
                        return 2;
                    case TypeFitDistConfBandsLevel.pl98_99:
                        return 3;
                    case TypeFitDistConfBandsLevel.pl99_98:
                        return 4;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // Going through ConfBandsLevel raises that property's notice before this
                        // index's own notice below.
                        ConfBandsLevel = TypeFitDistConfBandsLevel.pl50_25;
                        break;
                    case 1:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.pl75_75;
                        break;
                    case 2:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.pl89_86;
                        break;
                    case 3:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.pl98_99;
                        break;
                    case 4:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.pl99_98;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }
        /// <summary>
        /// XCatFullEnabled and YCatFullEnabled are derived from this flag, so its setter raises
        /// their notices as well.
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
                OnPropertyChanged("XCatFullEnabled");
                OnPropertyChanged("YCatFullEnabled");
            }
        }
        /// <summary>
        /// True only when a first-variable string exists and at least two first variables are
        /// counted; for example, a single selected variable gives false. The setter stores a value
        /// and raises the notice, but reads always recompute.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool EnableBoundariesCodes
        {
            get
            {
                if (FirstVariableString == null)
                    return false;
                if (FirstVariablesCount < 2)
                    return false;
                return true;
            }
            set
            {
                m_bEnableBoundariesCodes = value;
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }
        /// <summary>
        /// Both category full options are disabled while multiple plots per graph is on.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool XCatFullEnabled
        {
            get
            {
                if (MultPlotsGraph)
                    return false;
                return true;
            }
            set
            {
                OnPropertyChanged("XCatFullEnabled");
            }
        }
        [XmlIgnoreAttribute]
        public bool YCatFullEnabled
        {
            get
            {
                if (MultPlotsGraph)
                    return false;
                return true;
            }
            set
            {
                OnPropertyChanged("YCatFullEnabled");
            }
        }
        /// <summary>
        /// The two spin-box pairs are complementary. With ComputeFromData false, boxes 1 and 2 are
        /// enabled and boxes 3 and 4 are not; with it true, the reverse. ComputeFromData's setter
        /// raises both notices.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool NumUpDown12Enabled
        {
            get
            {
                if (!m_bComputeFromData)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("NumUpDown12Enabled");
            }

        }
        [XmlIgnoreAttribute]
        public bool NumUpDown34Enabled
        {
            get
            {
                if (m_bComputeFromData)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("NumUpDown34Enabled");
            }
        }
        /// <summary>
        /// Also announces the two spin-box enable flags that are derived from this flag.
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
        /// <summary>
        /// Label of the first spin box by fit index. Exponential, Lognormal, Normal and Weibull (0,
        /// 2, 3, 6) get an empty label, and Rayleigh, Rectangular and Extreme value (4, 5, 7) get
        /// the shape label. Gamma (1) gets the first of its two shape labels. FitTypesIndex throws
        /// for other distributions, so this getter throws for them too.
        /// </summary>
        [XmlIgnoreAttribute]
        public string NumUpDownLabel1
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6)
                {
                    m_sNumUpDownLabel1 = "";
                }
                else if (FitTypesIndex == 4 || FitTypesIndex == 5 || FitTypesIndex == 7)
                {
                    m_sNumUpDownLabel1 = Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE;
                }
                else
                {
                    m_sNumUpDownLabel1 = Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE1;
                }
                return m_sNumUpDownLabel1;
            }
            set
            {
                m_sNumUpDownLabel1 = value;
                OnPropertyChanged("NumUpDownLabel1");
            }
        }
        /// <summary>
        /// Only Gamma (1) gets a second shape label; every other index gets an empty one.
        /// </summary>
        [XmlIgnoreAttribute]
        public string NumUpDownLabel2
        {
            get
            {
                if (FitTypesIndex == 1)
                {
                    m_sNumUpDownLabel2 = Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE2;
                }
                else
                {
                    m_sNumUpDownLabel2 = "";
                }
                return m_sNumUpDownLabel2;
            }
            set
            {
                m_sNumUpDownLabel2 = value;
                OnPropertyChanged("NumUpDownLabel2");
            }
        }
        /// <summary>
        /// Third label: empty for 0, 2, 3 and 6, and the threshold label for 1, 4, 5 and 7.
        /// </summary>
        [XmlIgnoreAttribute]
        public string NumUpDownLabel3
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6)
                {
                    m_sNumUpDownLabel1 = "";
                }
                else
                {
                    m_sNumUpDownLabel1 = Support.Resource.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                }
                return m_sNumUpDownLabel1;
            }
            set
            {
                m_sNumUpDownLabel3 = value;
                OnPropertyChanged("NumUpDownLabel3");
            }
        }
        /// <summary>
        /// Fourth label: the scale label for Gamma only, empty otherwise.
        /// </summary>
        [XmlIgnoreAttribute]
        public string NumUpDownLabel4
        {
            get
            {
                if (FitTypesIndex == 1)
                {
                    m_sNumUpDownLabel4 = Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                }
                else
                {
                    m_sNumUpDownLabel4 = "";
                }
                return m_sNumUpDownLabel4;
            }
            set
            {
                m_sNumUpDownLabel4 = value;
                OnPropertyChanged("NumUpDownLabel4");
            }
        }
        /// <summary>
        /// Routes the first spin box to the slot of the current fit index. For example, with Gamma
        /// (1) selected, setting 2.5 writes NumUpDownValue1_1 and the shared field. Switching to
        /// Rayleigh (4) then reads NumUpDownValue1_4, still 1 by default, and switching back to
        /// Gamma returns 2.5.
        /// </summary>
        [XmlIgnoreAttribute]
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
            set
            {
                // This aggregate is skipped by XML serialization, so restored values go straight
                // into the slots and do not depend on the order in which DistributionType is
                // restored.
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
                // The shared field is updated on every set, so it always holds the last value
                // entered for any distribution.
                m_dNumUpDownValue1 = value;
                OnPropertyChanged("NumUpDownValue1");
            }
        }
        /// <summary>
        /// Second spin box: indexes 2 (Lognormal) and 6 (Weibull) have no slot, so they read and
        /// write only the shared field, which starts at 25.
        /// </summary>
        [XmlIgnoreAttribute]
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
        /// Third spin box: Exponential (0) and Normal (3) have no slot. Their reads return the
        /// shared field, which starts at 25, and their sets only update that field.
        /// </summary>
        [XmlIgnoreAttribute]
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
        /// Fourth spin box: only Gamma (1) has its own slot; every other index shares one field,
        /// which starts at 25.
        /// </summary>
        [XmlIgnoreAttribute]
        public double NumUpDownValue4
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        return NumUpDownValue4_1;
                    default:
                        return m_dNumUpDownValue4;
                }
            }
            set
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        NumUpDownValue4_1 = value;
                        break;
                }
                m_dNumUpDownValue4 = value;
                OnPropertyChanged("NumUpDownValue4");
            }
        }
        /// <summary>
        /// Setting this directly raises only its own notice. The labels, values and visibilities
        /// that depend on it are announced by the FitTypesIndex setter.
        /// </summary>
        public TypeOfDistribution DistributionType
        {
            get
            {
                return m_iDistributionType;
            }
            set
            {
                m_iDistributionType = value;
                OnPropertyChanged("DistributionType");
            }
        }
        /// <summary>
        /// Converts the distribution to the index used by the spin-box labels, values and parameter
        /// visibilities: Exponential 0, Gamma 1, Lognormal 2, Normal 3, Rayleigh 4, Rectangular 5,
        /// Weibull 6, Extreme value 7. Any other distribution on read, or any other index on set,
        /// throws a plain Exception.
        /// </summary>
        [XmlIgnoreAttribute]
        public int FitTypesIndex
        {
            get
            {
                switch (DistributionType)
                {
                    case TypeOfDistribution.dExponential:
                        return 0;
                    case TypeOfDistribution.dGamma:
                        return 1;
                    case TypeOfDistribution.dLognormal:
                        return 2;
                    case TypeOfDistribution.dNormal:
                        return 3;
                    case TypeOfDistribution.dRayleigh:
                        return 4;
                    case TypeOfDistribution.dRectangular:
                        return 5;
                    case TypeOfDistribution.dWeibull:
                        return 6;
                    case TypeOfDistribution.dExtremeValue:
                        return 7;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        DistributionType = TypeOfDistribution.dExponential;
                        break;
                    case 1:
                        DistributionType = TypeOfDistribution.dGamma;
                        break;
                    case 2:
                        DistributionType = TypeOfDistribution.dLognormal;
                        break;
                    case 3:
                        DistributionType = TypeOfDistribution.dNormal;
                        break;
                    case 4:
                        DistributionType = TypeOfDistribution.dRayleigh;
                        break;
                    case 5:
                        DistributionType = TypeOfDistribution.dRectangular;
                        break;
                    case 6:
                        DistributionType = TypeOfDistribution.dWeibull;
                        break;
                    case 7:
                        DistributionType = TypeOfDistribution.dExtremeValue;
                        break;
                    default:
                        throw new Exception();
                }
                // After the distribution changes, every property derived from the index is
                // announced, so the view re-reads it against the new distribution. This includes
                // the minimum and maximum bound names and DistributionTypesQuickIndex. A newly
                // derived property needs its name added to this list.
                OnPropertyChanged("FitTypesIndex");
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

                OnPropertyChanged("NoParametersLabelVisibility");

                OnPropertyChanged("DistributionTypesQuickIndex");
            }
        }
        /// <summary>
        /// Spin boxes 1 and 3 are hidden for indexes 0, 2, 3 and 6, the same fits for which the
        /// no-parameters label shows, and visible otherwise. Hidden keeps their layout space.
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility NumUpDown1Visibility
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
            set
            {
                OnPropertyChanged("NumUpDown1Visibility");
            }
        }
        /// <summary>
        /// Spin boxes 2 and 4 appear only for Gamma (1), which is therefore the one fit that shows
        /// all four.
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility NumUpDown2Visibility
        {
            get
            {
                if (FitTypesIndex == 1)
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
                OnPropertyChanged("NumUpDown2Visibility");
            }
        }

        [XmlIgnoreAttribute]
        public Visibility NumUpDown3Visibility
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
            set
            {
                OnPropertyChanged("NumUpDown3Visibility");
            }
        }
        [XmlIgnoreAttribute]
        public Visibility NumUpDown4Visibility
        {
            get
            {
                if (FitTypesIndex == 1)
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
                OnPropertyChanged("NumUpDown4Visibility");
            }
        }

        /// <summary>
        /// The maximum-likelihood option appears for Gamma, Rayleigh and Extreme value (1, 4, 7).
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility UseMaxLikelihoodVisibility
        {
            get
            {
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 7)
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
                OnPropertyChanged("UseMaxLikelihoodVisibility");
            }
        }

        /// <summary>
        /// The compute-from-data option appears for those same fits plus Rectangular (5), which are
        /// exactly the indexes whose spin boxes 1 and 3 are shown.
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility ComputeFromDataVisibility
        {
            get
            {
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 5 || FitTypesIndex == 7)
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
                OnPropertyChanged("ComputeFromDataVisibility");
            }
        }
        /// <summary>
        /// Visible exactly when spin boxes 1 and 3 are hidden. Collapsed is used instead of Hidden,
        /// so the label takes no space when it is not shown.
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility NoParametersLabelVisibility
        {
            get
            {
                if (FitTypesIndex == 0 || FitTypesIndex == 2 || FitTypesIndex == 3 || FitTypesIndex == 6)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            set
            {
                OnPropertyChanged("NoParametersLabelVisibility");
            }
        }

        /// <summary>
        /// Per-distribution slots, where the suffix after the underscore is the fit index. Their
        /// public setters make them part of XML serialization, and each raises only its own notice.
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
        #endregion General Parameters Tab
        #region Categories subtabs
        /// <summary>
        /// Raised with the command argument as sender and a ViewModelEventArgs wrapping
        /// ParametersObject; nothing happens when no handler is attached.
        /// </summary>
        public event EventHandler event_MultipleSubsetSelection;

        [XmlIgnoreAttribute]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        public void MultipleSubsetSelection(object val)
        {
            if (event_MultipleSubsetSelection != null)
                event_MultipleSubsetSelection(val, new ViewModelEventArgs(ParametersObject));
        }
        /// <summary>
        /// Y-axis counterpart of the X subset selection event, raised the same way.
        /// </summary>
        public event EventHandler event_YMultipleSubsetSelection;

        [XmlIgnoreAttribute]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }
        public void YMultipleSubsetSelection(object val)
        {
            if (event_YMultipleSubsetSelection != null)
                event_YMultipleSubsetSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// Subset condition strings are stored without raising a change notice, so bound controls
        /// do not see changes made in code.
        /// </summary>
        public string MulSubsetsConditionsini
        {
            get
            {
                return m_sMulSubsetsConditionsini;
            }
            set
            {
                m_sMulSubsetsConditionsini = value;
            }
        }
        public string MulSubsetsCondtionParsed
        {
            get
            {
                return m_sMulSubsetsConditionsParsed;
            }
            set
            {
                m_sMulSubsetsConditionsParsed = value;

            }
        }

        public string YMulSubsetsConditionsini
        {
            get
            {
                return m_sYMulSubsetsConditionsini;
            }
            set
            {
                m_sYMulSubsetsConditionsini = value;
            }
        }
        public string YMulSubsetsCondtionParsed
        {
            get
            {
                return m_sYMulSubsetsConditionsParsed;
            }
            set
            {
                m_sYMulSubsetsConditionsParsed = value;

            }
        }
        #endregion
        #region Options Tab
        /// <summary>
        /// Rebuilds the text from RBBfProbabilityScaleFloats on each read, formatting every value
        /// with the current culture and adding a space after it. With the default list and a period
        /// as decimal separator this gives "0.01 0.05 0.1 0.25 0.5 0.75 0.9 0.99 ", with a trailing
        /// space.
        /// </summary>
        public string ProbabilityScaleText
        {
            get
            {
                int i, pscaleSize;
                string text, srtxt = "";
                string[] psstr;

                // The text is sized to the current list, so an empty list yields an empty string.
                pscaleSize = RBBfProbabilityScaleFloats.Count;
                psstr = new string[pscaleSize];
                for (i = 0; i < pscaleSize; i++)
                {
                    // Because the current culture is used, the separator follows the user's
                    // locale; for example, 0.25 becomes "0,25" under a comma-decimal culture.
                    text = RBBfProbabilityScaleFloats[i].ToString(CultureInfo.CurrentCulture.NumberFormat);
                    psstr[i] = text;
                    srtxt += psstr[i];
                    srtxt += " ";
                }
                // The cached text is overwritten here, so the list alone decides what is read and
                // serialized.
                m_sProbabilityScaleText = srtxt;
                // While a macro is recorded, the text is wrapped in double quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sProbabilityScaleText);
                return m_sProbabilityScaleText;
            }
            set
            {
                // The text is split on spaces after trimming the ends, skipping empty entries. A
                // null value throws at Trim.
                string[] psstr = value.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double sig;
                int i = 0;
                // The list is cleared before parsing starts, so a token that double.Parse rejects
                // throws with only the earlier tokens left in the list.
                RBBfProbabilityScaleFloats.Clear();
                foreach (string psubstr in psstr)
                {
                    // double.Parse uses the current culture, the same one the getter formats with,
                    // so the getter's decimal separator is accepted here. For example, "0.1  0.5"
                    // yields 0.1 and 0.5 under a period-decimal culture.
                    sig = double.Parse(psubstr);
                    RBBfProbabilityScaleFloats.Add(sig);
                    i++;
                }
                // The raw text is stored as given, but the next read replaces it with text rebuilt
                // from the parsed list.
                m_sProbabilityScaleText = value;
                OnPropertyChanged("ProbabilityScaleText");
            }
        }
        /// <summary>
        /// Skipped by XML serialization; the values persist through ProbabilityScaleText instead.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<double> RBBfProbabilityScaleFloats
        {
            get
            {
                return m_RBBfProbabilityScaleFloats;
            }
            set
            {
                // Replaces the list without a change notice. The ProbabilityScaleText setter
                // clears and refills whichever instance is held, so a caller keeping a reference
                // to it sees those changes.
                m_RBBfProbabilityScaleFloats = value;
            }
        }
        /// <summary>
        /// The Z and V coordinate items always read as collapsed; their setters only re-raise the
        /// notice.
        /// </summary>
        [XmlIgnoreAttribute]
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
        [XmlIgnoreAttribute]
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
        /// Display options, polynomial order and logarithmic base always read as disabled, and the
        /// first text-labels option always as enabled. Their setters only raise notices.
        /// </summary>
        [XmlIgnoreAttribute]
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
        [XmlIgnoreAttribute]
        public bool PolynomialOrderEnabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("PolynomialOrderEnabled");
            }
        }
        [XmlIgnoreAttribute]
        public bool LogarithmicBaseEnabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("LogarithmicBaseEnabled");
            }
        }
        [XmlIgnoreAttribute]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                return true;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }
        #endregion
    }
}
