/*
 * Holds the settings a view binds to for a two-dimensional probability-probability plot: the
 * selected variables, the confidence-band options, the multiple-plots switch and the parameters of
 * a fitted distribution. DistributionType is the stored choice. FitTypesIndex maps it to 0–7, and
 * that index decides the labels, visibility and lower bounds of the spin boxes, and which
 * per-distribution field each generic spin-box property reads or writes. Every setter raises
 * OnPropertyChanged, and a setter that changes one of these driving values also raises the names
 * of the properties derived from it, so bound controls re-read them. WireCommands must run before
 * SelectCaseLabelsVariableCommand exists; the command reaches the model tier only when it runs,
 * through ParametersObject.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Summary description for The specifications classes
    /// </summary>
    public class ProbabilityProbabilityPlots2DSpec : GraphsCommonSpecifications
    {
        #region CONST

        #endregion

        #region DATA

        /// <summary>
        /// Backing store for FirstVariable; only the property raises the change notification, so
        /// assign through the property when the view must refresh.
        /// </summary>
        string[] m_sFirstVariable;

        /// <summary>
        /// Backing field of MultPlotsGraph; it is forced to false whenever the
        /// MultPlotsGraphEnabled getter finds fewer than two selected variables.
        /// </summary>
        bool m_bMultPlotsGraph;
        /// <summary>
        /// Backing field of DisplayConfBands; it starts false, so confidence bands are off until
        /// they are switched on.
        /// </summary>
        bool m_bDisplayConfBands;

        bool m_MultPlotsGraphEnabled;
        // the matched distribution options

        bool m_bComputeFromData = true;
        /// <summary>
        /// Backing field of UseMaxLikelihood, on by default; the view shows that option only for
        /// FitTypesIndex 1, 4 and 7 (see UseMaxLikelihoodVisibility).
        /// </summary>
        bool m_bUseMaxLikelihood = true;
        /// <summary>
        /// Backing field of DoNotAssignRanks, true by default.
        /// </summary>
        bool m_bDoNotAssignRanks = true;

        /// <summary>
        /// Default band level; ConfBandsLevelIndex maps it to 3, so a new instance selects the
        /// fourth of the five band entries.
        /// </summary>
        global::STATISTICA.TypeFitDistConfBandsLevel m_ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSErrPredPlus1;
        // Graph right bottom options
        bool m_HistXCatOnEnabled = true;

        /// <summary>
        /// Stored labels returned only by the default branch of the matching NumUpDownLabel getter;
        /// each FitTypesIndex from 0 to 7 uses a resource string or an empty string instead.
        /// </summary>
        string m_sNumUpDownLabel1;
        string m_sNumUpDownLabel2;
        string m_sNumUpDownLabel3;
        string m_sNumUpDownLabel4;
        // common
        global::STATISTICA.TypeOfDistribution m_iDistributionType;
        /// <summary>
        /// Shared fallback values for the four generic spin boxes, starting at 25. Each generic
        /// setter writes here as well as into the per-distribution field, and each getter returns
        /// this value when the current distribution has no dedicated field.
        /// </summary>
        double m_dNumUpDownValue1 = 25;
        double m_dNumUpDownValue2 = 25;
        double m_dNumUpDownValue3 = 25;
        double m_dNumUpDownValue4 = 25;
        /// <summary>
        /// Bounds for the first two spin boxes. The Min1, Max1 and Min2 getters overwrite these
        /// fields on every read, so a value assigned through their setters lasts only until the
        /// next get.
        /// </summary>
        double m_dNumUpDownMin1 = -32000.0;
        double m_dNumUpDownMax1 = 32000.0;
        double m_dNumUpDownMin2 = -32000.0;
        /// <summary>
        /// Per-distribution values of the first spin box; the suffix is the FitTypesIndex that owns
        /// the field. Indices 0 and 3 start at 0 and the others at 1.0. After a switch of
        /// distribution the box therefore shows that distribution's own last value, not the
        /// previous distribution's.
        /// </summary>
        double m_dNumUpDownValue1_0;
        double m_dNumUpDownValue1_3;
        double m_dNumUpDownValue1_1 = 1.0;
        double m_dNumUpDownValue1_2 = 1.0;
        double m_dNumUpDownValue1_4 = 1.0;
        double m_dNumUpDownValue1_5 = 1.0;
        double m_dNumUpDownValue1_6 = 1.0;
        double m_dNumUpDownValue1_7 = 1.0;

        /// <summary>
        /// Per-distribution values of the second spin box. Indices 2 and 6 have no field here
        /// because that box is hidden for them, and their reads use the shared fallback instead.
        /// </summary>
        double m_dNumUpDownValue2_0 = 1.0; // Sigma
        double m_dNumUpDownValue2_1 = 1.0;
        double m_dNumUpDownValue2_3 = 1.0; // Scale
        double m_dNumUpDownValue2_4 = 1.0; // Scale
        double m_dNumUpDownValue2_5 = 1.0; // Scale
        double m_dNumUpDownValue2_7 = 1.0;

        /// <summary>
        /// Per-distribution values of the third spin box, all starting at 0. Indices 0 and 3 have
        /// no field because that box is hidden for them.
        /// </summary>
        double m_dNumUpDownValue3_1;
        double m_dNumUpDownValue3_2;
        double m_dNumUpDownValue3_4;
        double m_dNumUpDownValue3_5;
        double m_dNumUpDownValue3_6;
        double m_dNumUpDownValue3_7;

        /// <summary>
        /// Only index 1 has a dedicated fourth value, matching NumUpDown4Visibility, which shows
        /// that box only for index 1.
        /// </summary>
        double m_dNumUpDownValue4_1 = 1.0; // Scale


        #endregion


        #region Commands Wiring

        /// <summary>
        /// Steps run in a fixed order: the base wiring first, then the graph commands, then
        /// ParametersObject is stored, and the case-labels command is created last.
        /// CommandsInterface reads ParametersObject when the command executes rather than here, so
        /// the model interface only has to be present at execution time.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // just checking the inheritance
            base.WireCommands(pMainParametersObject);

            WireGraphsCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Forwards the view's case-labels selection to the model tier. The argument is passed
        /// unchanged, and ParametersObject is wrapped in a ViewModelEventArgs.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // With no model interface available the call is dropped: nothing is thrown and no
            // state changes.
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }
        #endregion

        #region Model Commands Access
        /// <summary>
        /// Conversion for getting access to an interface of commands that can call the Model tier methods
        /// </summary>
        IProbabilityProbabilityPlots2DModel CommandsInterface
        {
            // Resolves the model on each access. ParametersObject must be a
            // GraphsViewModelMainBase whose ModelInterface is set and implements
            // IProbabilityProbabilityPlots2DModel. Any failing step yields null, including a model
            // of another type, because the as cast returns null instead of throwing.
            get
            {
                if (ParametersObject != null)
                    if (ParametersObject is GraphsViewModelMainBase)
                    {
                        GraphsViewModelMainBase mainbase = ParametersObject as GraphsViewModelMainBase;

                        if (mainbase.ModelInterface != null)
                            return mainbase.ModelInterface as IProbabilityProbabilityPlots2DModel;
                    }
                return null;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Created in WireCommands and excluded from XML serialization; it is null until
        /// WireCommands runs.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        // the variable list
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

        // override
        protected override string VariablesInternalUse
        {
            get
            {
                // When the macro-recording flag is set, the variable text is rebuilt from
                // FirstVariableDisplay, passed through MacroValue and wrapped in double quotes.
                // Otherwise the base class's m_VariablesStringForMacro is returned as it is.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string st;
                    st = "\"" + MacroValue(FirstVariableDisplay) + "\"";
                    return st;
                }
                return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// Plain notified flag; setting it changes no other property.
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
        /// <summary>
        /// Switches the confidence bands on or off. The band level is kept separately in
        /// ConfBandsLevel, so turning the bands off and on again keeps the chosen level.
        /// </summary>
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
        /// Serialized form of the band level; the view binds to ConfBandsLevelIndex, which is
        /// excluded from XML and derived from this value.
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
        [XmlIgnore]
        public int ConfBandsLevelIndex
        {
            get
            {
                // Maps the five band levels to positions 0–4, and the setter below maps them back,
                // so the two switches must stay in the same order. A level outside these five, or
                // an index outside 0–4, throws a bare Exception.
                switch (ConfBandsLevel)
                {
                    case global::STATISTICA.TypeFitDistConfBandsLevel.STA_DistrCritical:
                        return 0;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSEPredPlus1:
                        return 1;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSErrPlus1:
                        return 2;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSErrPredPlus1:
                        return 3;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSEMeanPlus1:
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
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_DistrCritical;
                        break;
                    case 1:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSEPredPlus1;
                        break;
                    case 2:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSErrPlus1;
                        break;
                    case 3:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSErrPredPlus1;
                        break;
                    case 4:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.STA_MSEMeanPlus1;
                        break;
                    default:
                        throw new Exception();
                }
                // Only ConfBandsLevelIndex is raised here; the ConfBandsLevel assignment above has
                // already raised its own name, so both bindings refresh.
                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }
        /// <summary>
        /// Multiple plots per graph and the categorized-histogram option exclude each other.
        /// Setting true switches HistXCatOn off and disables it; setting false only re-enables it
        /// and leaves HistXCatOn as it is.
        /// </summary>
        public bool MultPlotsGraph
        {
            get
            {
                return m_bMultPlotsGraph;
            }
            set
            {
                if (value)
                {
                    HistXCatOn = false;
                    HistXCatOnEnabled = false;
                }
                else
                {
                    HistXCatOnEnabled = true;
                }
                m_bMultPlotsGraph = value;
                OnPropertyChanged("MultPlotsGraph");
                OnPropertyChanged("HistXCatOnEnabled");
            }
        }

        // method for Graph control with multiple variables selection
        [XmlIgnore]
        public bool MultPlotsGraphEnabled
        {
            // The result comes from the current selection, not from m_MultPlotsGraphEnabled: the
            // option is enabled only when FirstVariableString is set and FirstVariablesCount is
            // greater than one. The getter also changes state: with a null string or a count of 0
            // or 1 it sets MultPlotsGraph to false, which re-enables HistXCatOn. For example,
            // going from three variables to one switches multiple plots off when the view next
            // reads this property.
            get
            {
                if (FirstVariableString != null)
                {
                    if (FirstVariablesCount > 1)
                        return true;

                    MultPlotsGraph = false;

                    return false;
                }
                MultPlotsGraph = false;
                return false;
            }
            set
            {
                m_MultPlotsGraphEnabled = value;
                OnPropertyChanged("MultPlotsGraphEnabled");
            }
        }

        /// <summary>
        /// Overrides the base property with a field that starts true; within this class only
        /// MultPlotsGraph changes it.
        /// </summary>
        [XmlIgnore]
        public override bool HistXCatOnEnabled
        {
            get
            {
                return m_HistXCatOnEnabled;
            }
            set
            {
                m_HistXCatOnEnabled = value;
                OnPropertyChanged("HistXCatOnEnabled");
            }
        }


        #region DISTRIBUTION_FIT_VIEWMODEL
        #region Distribution Fit View Model - Controls per distribution type

        /// <summary>
        /// Enabled only when parameters are not computed from data, so the first two boxes take
        /// typed-in values; NumUpDown34Enabled is always the opposite. The setter ignores its value
        /// and only raises the notification, so the state changes only through ComputeFromData.
        /// </summary>
        [XmlIgnore]
        public bool NumUpDown12Enabled
        {
            get
            {
                if (m_bComputeFromData == false)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("NumUpDown12Enabled");
            }
        }

        [XmlIgnore]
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
        /// Drives both enable states, so its setter raises their names too; without these
        /// notifications the spin boxes would keep their previous enabled state.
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
        /// Label of the first box, chosen by FitTypesIndex from resource strings. For example,
        /// index 0 shows the MU label and index 2 the SCALE_LAMBDA label, while indices 4, 5 and 7
        /// share the SHAPE label.
        /// </summary>
        [XmlIgnore]
        public string NumUpDownLabel1
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_MU;
                    case 1:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE1;
                    case 2:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE_LAMBDA;
                    case 3:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                    case 4:
                    case 5:
                    case 7:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE;
                    case 6:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel1;
                }
            }
            set
            {
                m_sNumUpDownLabel1 = value;
                OnPropertyChanged("NumUpDownLabel1");
            }
        }
        /// <summary>
        /// Second label; indices 2 and 6 get an empty string, matching NumUpDown2Visibility, which
        /// hides that box for them.
        /// </summary>
        [XmlIgnore]
        public string NumUpDownLabel2
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 0:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SIGMA;
                    case 1:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE2;
                    case 2:
                    case 6:
                        return "";
                    case 3:
                    case 4:
                    case 5:
                    case 7:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel2;
                }
            }
            set
            {
                m_sNumUpDownLabel2 = value;
                OnPropertyChanged("NumUpDownLabel2");
            }
        }
        /// <summary>
        /// The third label is the threshold for every index except 0 and 3, which get an empty
        /// string and a hidden box.
        /// </summary>
        [XmlIgnore]
        public string NumUpDownLabel3
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                    case 0:
                    case 3:
                        return "";
                    default:
                        return m_sNumUpDownLabel3;
                }
            }
            set
            {
                m_sNumUpDownLabel3 = value;
                OnPropertyChanged("NumUpDownLabel3");
            }
        }
        /// <summary>
        /// Only index 1 has a fourth parameter, so every other index gets an empty string. Index 1
        /// thus labels all four boxes: SHAPE1, SHAPE2, THRESHOLD and SCALE.
        /// </summary>
        [XmlIgnore]
        public string NumUpDownLabel4
        {
            get
            {
                switch (FitTypesIndex)
                {
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        return "";
                    case 1:
                        return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel4;
                }
            }
            set
            {
                m_sNumUpDownLabel4 = value;
                OnPropertyChanged("NumUpDownLabel4");
            }
        }
        /// <summary>
        /// Generic first value bound by the view; reads and writes go to the NumUpDownValue1_N
        /// property of the current FitTypesIndex. It is excluded from XML, so after loading it is
        /// rebuilt from DistributionType and those per-distribution properties, which are
        /// serialized.
        /// </summary>
        [XmlIgnore]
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
            // The setter writes both the current distribution's field and the shared fallback.
            // Example: with index 2 active, setting 3.5 stores 3.5 in NumUpDownValue1_2 and in
            // m_dNumUpDownValue1. After switching to index 0, the getter reads NumUpDownValue1_0,
            // not 3.5.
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
        [XmlIgnore]
        public double NumUpDownValue2
        {
            get
            {
                // Indices 2 and 6 have no dedicated field, so their reads fall back to the shared
                // m_dNumUpDownValue2, which holds the value last written through this property for
                // any distribution.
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
                // Written on every set, so the shared value follows the most recent edit whatever
                // distribution was active.
                m_dNumUpDownValue2 = value;
                OnPropertyChanged("NumUpDownValue2");
            }
        }
        [XmlIgnore]
        public double NumUpDownValue3
        {
            get
            {
                // Indices 0 and 3 fall through to the shared value. Example: setting 2 with index
                // 1 active and then switching to index 0 returns 2, because the setter also
                // updated m_dNumUpDownValue3.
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

        [XmlIgnore]
        public double NumUpDownValue4
        {
            get
            {
                // Only index 1 keeps its own fourth value; every other index reads and writes just
                // the shared m_dNumUpDownValue4, which starts at 25.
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

        [XmlIgnore]
        public double NumUpDownMin1
        {
            get
            {
                // Lower bound of the first box: indices 2 and 6 require at least 0.0001, and the
                // rest allow down to -32000. The getter stores its result in the backing field
                // before returning it, so a value set through the setter is replaced on the next
                // read.
                switch (FitTypesIndex)
                {
                    case 0:
                    case 1:
                    case 3:
                    case 4:
                    case 5:
                    case 7:
                        m_dNumUpDownMin1 = -32000.0;
                        break;
                    case 2:
                    case 6:
                        m_dNumUpDownMin1 = 0.0001;
                        break;
                }
                return m_dNumUpDownMin1;
            }
            set
            {
                m_dNumUpDownMin1 = value;
                OnPropertyChanged("NumUpDownMin1");
            }
        }
        [XmlIgnore]
        public double NumUpDownMax1
        {
            get
            {
                // Always 32000 on read, whatever was set; the setter only raises the notification
                // in effect.
                m_dNumUpDownMax1 = 32000.0;
                return m_dNumUpDownMax1;
            }
            set
            {
                m_dNumUpDownMax1 = value;
                OnPropertyChanged("NumUpDownMax1");
            }
        }
        [XmlIgnore]
        public double NumUpDownMin2
        {
            get
            {
                // Lower bound of the second box: index 1 allows -32000 and every other index
                // 0.0001. For example, with index 0 active the second value cannot go below
                // 0.0001.
                switch (FitTypesIndex)
                {
                    case 1:
                        m_dNumUpDownMin2 = -32000.0;
                        break;
                    default:
                        m_dNumUpDownMin2 = 0.0001;
                        break;
                }
                return m_dNumUpDownMin2;
            }
            set
            {
                m_dNumUpDownMin2 = value;
                OnPropertyChanged("NumUpDownMin2");
            }
        }

        /// <summary>
        /// The stored distribution choice. Setting it directly raises only DistributionType, so the
        /// derived labels, values, bounds and visibilities are re-read only when the change goes
        /// through FitTypesIndex.
        /// </summary>
        public global::STATISTICA.TypeOfDistribution DistributionType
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
        [XmlIgnore]
        public int FitTypesIndex
        {
            get
            {
                // Maps the eight listed distribution types to 0–7, and the setter below maps them
                // back. Both switches must keep the same order, because every index-driven
                // property in this class depends on that numbering. Any other type, or an index
                // outside 0–7, throws a bare Exception.
                switch (DistributionType)
                {
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_NOR:
                        return 0;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_BET:
                        return 1;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_LOG:
                        return 2;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_EXT:
                        return 3;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_WEI:
                        return 4;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_LGN:
                        return 5;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_GAM:
                        return 6;
                    case global::STATISTICA.TypeOfDistribution.STA_DIST_EXP:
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
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_NOR;
                        break;
                    case 1:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_BET;
                        break;
                    case 2:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_LOG;
                        break;
                    case 3:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_EXT;
                        break;
                    case 4:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_WEI;
                        break;
                    case 5:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_LGN;
                        break;
                    case 6:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_GAM;
                        break;
                    case 7:
                        DistributionType = global::STATISTICA.TypeOfDistribution.STA_DIST_EXP;
                        break;
                    default:
                        throw new Exception();
                }
                // After the assignment, every property derived from the index is raised, so the
                // view re-reads the labels, values, bounds and visibilities for the new
                // distribution.
                OnPropertyChanged("FitTypesIndex");
                OnPropertyChanged("NumUpDownValue1");
                OnPropertyChanged("NumUpDownValue2");
                OnPropertyChanged("NumUpDownValue3");
                OnPropertyChanged("NumUpDownValue4");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("NumUpDownLabel3");
                OnPropertyChanged("NumUpDownLabel4");
                OnPropertyChanged("NumUpDown2Visibility");
                OnPropertyChanged("NumUpDown3Visibility");
                OnPropertyChanged("NumUpDown4Visibility");
                OnPropertyChanged("UseMaxLikelihoodVisibility");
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

        #region UpDown controls visibility settings
        [XmlIgnore]
        public System.Windows.Visibility NumUpDown2Visibility
        {
            get
            {
                // The second box is Hidden rather than Collapsed for indices 2 and 6, so it keeps
                // its layout space.
                if (FitTypesIndex == 2 || FitTypesIndex == 6)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("NumUpDown2Visibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility NumUpDown3Visibility
        {
            get
            {
                // Hidden for indices 0 and 3, the two indices whose third label is empty.
                if (FitTypesIndex == 0 || FitTypesIndex == 3)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("NumUpDown3Visibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility NumUpDown4Visibility
        {
            get
            {
                // Visible only for index 1, the one index with a fourth parameter.
                if (FitTypesIndex == 1)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("NumUpDown4Visibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility UseMaxLikelihoodVisibility
        {
            get
            {
                // The maximum-likelihood option is shown only for indices 1, 4 and 7;
                // UseMaxLikelihood keeps its value while it is hidden.
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 7)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("UseMaxLikelihoodVisibility");
            }
        }

        #endregion

        #region Individual distribution numeric values
        /// <summary>
        /// Serialized per-distribution values, reached through the generic NumUpDownValue
        /// properties. Each one raises only its own name, so a change made here reaches the generic
        /// binding only when NumUpDownValue1 is raised again, for example by setting FitTypesIndex.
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
        /// Second-box values for the six indices that show that box.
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
        /// Third-box values for the six indices that show that box.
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
        /// Fourth-box value for index 1, the only index that shows that box.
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
        #endregion
        #endregion
        #endregion


        [XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            get
            {
                // The getter returns Collapsed regardless of state; unlike Hidden, Collapsed frees
                // the layout space. The setter only raises the notification.
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get
            {
                // Likewise always Collapsed for the V coordinate item.
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Always false, so these display options stay disabled; the setter ignores its value.
            get { return false; }
            set { OnPropertyChanged("DisplayOptionsEnabled"); }
        }

        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            // Always false as well, with a setter that only notifies.
            get { return false; }
            set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }

        /// <summary>
        /// Reading delegates to the base. Writing assigns the base field directly and clears the
        /// dependent variable, its list and FirstVariableCode before raising the notifications.
        /// </summary>
        public override string FirstVariableString
        {
            get { return base.FirstVariableString; }
            set
            {
                m_string_FirstVariable = value;
                m_DependentVariable = null;
                m_list_DependentVariable = null;
                FirstVariableCode = null;
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");
                // Raising MultPlotsGraphEnabled makes the view re-read it, and that getter resets
                // MultPlotsGraph when the new selection has fewer than two variables.
                OnPropertyChanged("MultPlotsGraphEnabled");

                // Runs after the dependent fields have been cleared and the notifications raised.
                UnifyVariableDisplay();
            }
        }
        #endregion
    }

    /// <summary>
    /// Summary description for The specifications classes
    /// </summary>
    [Guid("c9e2a461-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class QuantileQuantilePlots2DSpecifications : QuantileQuantilePlots2DSpec, IQuantileQuantilePlots2DSpecifications
    {
    }
}
