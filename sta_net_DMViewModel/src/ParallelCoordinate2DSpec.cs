/*
 * Holds the settings of a two-dimensional parallel coordinate graph and exposes them to WPF
 * bindings through change notifications raised in most setters. Enum settings for normalization,
 * limit definition, target-value definition and grouping are mirrored by integer index properties
 * for list controls. Setting an index also refreshes the enabled and visibility flags that depend
 * on it. Lower and upper limits and target entries are kept in parallel lists, and SLVarIndex or
 * TVVarIndex picks the entry that the single-entry properties read and write. Changing the
 * selected variables resets both indices to 0 through a one-shot timer, and the ShouldSerialize
 * overrides keep the inherited histogram category settings out of the saved XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using Newtonsoft.Json;

using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;


using STATISTICA;

using System.Timers;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Properties without XmlIgnore are the persisted state: the variable lists, the enum settings,
    /// the two flags, and the limit and target lists. The XmlIgnore properties are derived from
    /// that state, or are view state and runtime references, so they are rebuilt rather than
    /// restored.
    /// </summary>
    public class ParallelCoordinate2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Shared placeholder returned when nothing is selected, so a bound list shows one "None"
        /// entry instead of an empty list.
        /// </summary>
        private static List<string> m_noneVariables = new List<string>() { "None" };
        private List<string> m_selectedVariables = new List<string>();
        private List<string> m_allVariables = new List<string>();

        #region fields/properties
        public List<string> AllVariables
        {
            get { return m_allVariables; }
            set
            {
                m_allVariables = value;
                OnPropertyChanged("AllVariables");
            }
        }
        [XmlIgnore]
        public InputSpreadsheet Spreadsheet { get; set; }

        [XmlIgnore]
        public List<string> SelectedVariablesNone
        {
            // With no selection the getter returns the one-item list ["None"]; with ["A", "B"]
            // selected it returns that same list object.
            get { if (m_selectedVariables.Count > 0) return m_selectedVariables; else return m_noneVariables; }
            set
            {
                // Writes go through SelectedVariables, so the same notifications and the delayed
                // index reset happen as for a direct assignment.
                SelectedVariables = value;
            }
        }
        public List<string> SelectedVariables
        {
            get
            {
                return m_selectedVariables;
            }
            set
            {
                m_selectedVariables = value;
                // The plain and placeholder views of the selection change together, and
                // AllVariables is raised as well so controls bound to it refresh alongside the
                // selection.
                OnPropertyChanged("SelectedVariables");
                OnPropertyChanged("SelectedVariablesNone");
                OnPropertyChanged("AllVariables");
                // The limit and target indices are not reset here but about 50 ms later, when the
                // timer fires.
                SetTimer();
                
            }
        }
        /// <summary>
        /// Static, so one reference is shared by all instances; each SetTimer call overwrites it
        /// with a newly created timer.
        /// </summary>
        private static System.Timers.Timer aTimer;
        private void SetTimer()
        {
            // With AutoReset false, Elapsed fires once, 50 ms after Enabled is set to true, rather
            // than repeating.
            aTimer = new System.Timers.Timer(50);
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = false;
            aTimer.Enabled = true;
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no SynchronizingObject
        /// is set, so these index setters and their notifications run off the UI thread. The
        /// handler then disposes the timer currently held in the static field.
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            SLVarIndex = 0;
            TVVarIndex = 0;
            aTimer.Dispose();
        }
        /// <summary>
        /// Backing fields for the enum settings; the XmlIgnore index properties below translate
        /// them to and from list positions.
        /// </summary>
        private TypeOfPCPlotNormalize m_iNormalize;
        private TypeOfPCPlotDefinition m_iSLDefinition;
        private TypeOfPCPlotDefinition m_iTVDefinition;
        private TypeOfPCGrouping m_iGrouping;
        private bool m_GroupAxesTogether;
        private bool m_DisplayTargetValues;

        /// <summary>
        /// Position within the four SL lists that LSLVariable, USLVariable, LSLValue and USLValue
        /// read and write; entry i of each list is read together.
        /// </summary>
        private int m_SLVarIndex;
        private List<int> m_LSLVariables;
        private List<int> m_USLVariables;
        private List<double> m_LSLValues;
        private List<double> m_USLValues;

        /// <summary>
        /// Position within the four TV lists used by LTVVariable, UTVVariable, LTVValue and
        /// UTVValue, following the same scheme as m_SLVarIndex.
        /// </summary>
        private int m_TVVarIndex;
        private List<int> m_LTVVariables;
        private List<int> m_UTVVariables;
        private List<double> m_LTVValues;
        private List<double> m_UTVValues;

        /// <summary>
        /// Stores the owning view model as ParametersObject, which CommandsInterface later casts to
        /// reach the model, and binds the case-label command to CaseLabelsVariableSelection.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }
        /// <summary>
        /// Resolves the model in two steps: ParametersObject must be a GraphsViewModelMainBase with
        /// a non-null ModelInterface, and that interface must implement IParallelCoordinate2DModel.
        /// If either step fails, the result is null.
        /// </summary>
        IParallelCoordinate2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    if ((ParametersObject as GraphsViewModelMainBase).ModelInterface != null)
                    {
                        return (ParametersObject as GraphsViewModelMainBase).ModelInterface as IParallelCoordinate2DModel;
                    }
                }
                return null;
            }
        }
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the command parameter to the model, together with event args wrapping
        /// ParametersObject; when no model resolves, nothing happens.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public TypeOfPCPlotNormalize Normalize
        {
            get
            {
                return m_iNormalize;
            }

            set
            {
                m_iNormalize = value;
                OnPropertyChanged("Normalize");
            }
        }
        /// <summary>
        /// Maps Normalize to list positions 0 to 3 in the order of the cases. Reading with any
        /// other enum value throws, and so does setting an index outside 0 to 3.
        /// </summary>
        [XmlIgnore]
        public int NormalizeIndex
        {
            get
            {
                switch (Normalize)
                {
                    case TypeOfPCPlotNormalize.TPCPLOT_NONORMALIZE:
                        return 0;
                    case TypeOfPCPlotNormalize.TPCPLOT_NORMALIZEMAX:
                        return 1;
                    case TypeOfPCPlotNormalize.TPCPLOT_NORMALIZERANGE:
                        return 2;
                    case TypeOfPCPlotNormalize.TPCPLOT_NORMALIZELIMITS:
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
                        Normalize = TypeOfPCPlotNormalize.TPCPLOT_NONORMALIZE;
                        break;
                    case 1:
                        Normalize = TypeOfPCPlotNormalize.TPCPLOT_NORMALIZEMAX;
                        break;
                    case 2:
                        Normalize = TypeOfPCPlotNormalize.TPCPLOT_NORMALIZERANGE;
                        break;
                    case 3:
                        Normalize = TypeOfPCPlotNormalize.TPCPLOT_NORMALIZELIMITS;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("NormalizeIndex");
                // SLEnabled reads NormalizeIndex, so choosing position 3 (TPCPLOT_NORMALIZELIMITS)
                // turns the limit controls on.
                OnPropertyChanged("SLEnabled");
            }
        }
        public TypeOfPCPlotDefinition SLDefinition
        {
            get
            {
                return m_iSLDefinition;
            }
            set
            {
                m_iSLDefinition = value;
                OnPropertyChanged("SLDefinition");
            }
        } 
        /// <summary>
        /// Position 0 selects TPCPLOT_DEFINITIONVARIABLE and 1 selects TPCPLOT_DEFINITIONVALUES;
        /// any other value throws in either direction.
        /// </summary>
        [XmlIgnore]
        public int SLDefinitionIndex
        {
            get
            {
                switch (SLDefinition)
                {

                    case TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVARIABLE:
                        return 0;
                    case TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVALUES:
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
                        SLDefinition = TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVARIABLE;
                        break;
                    case 1:
                        SLDefinition = TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVALUES;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("SLDefinitionIndex");
                // The two visibility flags are computed from this index and are opposites, so only
                // one of the variable and value inputs shows at a time.
                OnPropertyChanged("SLVarsVisible");
                OnPropertyChanged("SLValuesVisible");
            }
        }
        public TypeOfPCPlotDefinition TVDefinition
        {
            get
            {
                return m_iTVDefinition;
            }
            set
            {
                m_iTVDefinition = value;
                OnPropertyChanged("TVDefinition");
            }
        }
        /// <summary>
        /// Same 0/1 mapping as SLDefinitionIndex, applied to the target-value definition and its
        /// two visibility flags.
        /// </summary>
        [XmlIgnore]
        public int TVDefinitionIndex
        {
            get
            {
                switch (TVDefinition)
                {

                    case TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVARIABLE:
                        return 0;
                    case TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVALUES:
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
                        TVDefinition = TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVARIABLE;
                        break;
                    case 1:
                        TVDefinition = TypeOfPCPlotDefinition.TPCPLOT_DEFINITIONVALUES;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("TVDefinitionIndex");
                OnPropertyChanged("TVVarsVisible");
                OnPropertyChanged("TVValuesVisible");
            }
        }

        public TypeOfPCGrouping Grouping
        {
            get
            {
                return m_iGrouping;
            }
            set
            {
                m_iGrouping = value;
                OnPropertyChanged("Grouping");
            }
        } 
        /// <summary>
        /// Maps Grouping to positions 0 to 3 in the order of the cases; any other value throws in
        /// either direction.
        /// </summary>
        [XmlIgnore]
        public int GroupingIndex
        {
            get
            {
                switch (Grouping)
                {

                    case TypeOfPCGrouping.TPCPLOT_INDEPENDENT:
                        return 0;
                    case TypeOfPCGrouping.TPCPLOT_TOGETHER:
                        return 1;
                    case TypeOfPCGrouping.TPCPLOT_LIMITS:
                        return 2;
                    case TypeOfPCGrouping.TPCPLOT_LEVELS:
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
                        Grouping = TypeOfPCGrouping.TPCPLOT_INDEPENDENT;
                        break;
                    case 1:
                        Grouping = TypeOfPCGrouping.TPCPLOT_TOGETHER;
                        break;
                    case 2:
                        Grouping = TypeOfPCGrouping.TPCPLOT_LIMITS;
                        break;
                    case 3:
                        Grouping = TypeOfPCGrouping.TPCPLOT_LEVELS;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("GroupingIndex");
                // TPCPLOT_LIMITS grouping enables the limit controls and TPCPLOT_LEVELS enables
                // the target-value controls, so both flags are refreshed.
                OnPropertyChanged("SLEnabled");
                OnPropertyChanged("TVEnabled");
            }
        }

        public bool GroupAxesTogether
        {
            get
            {
                return m_GroupAxesTogether;
            }
            set
            {
                m_GroupAxesTogether = value;
                OnPropertyChanged("GroupAxesTogether");
            }
        }
        public bool DisplayTargetValues
        {
            get
            {
                return m_DisplayTargetValues;
            }
            set
            {
                m_DisplayTargetValues = value;
                OnPropertyChanged("DisplayTargetValues");
                // TVEnabled depends on this flag, so it is refreshed too.
                OnPropertyChanged("TVEnabled");
            }
        }
        /// <summary>
        /// Not persisted. Because it selects which SL entry the four single-entry properties
        /// expose, all four are raised. Range is not checked here; each of those properties handles
        /// positions that fall outside its list.
        /// </summary>
        [XmlIgnore]
        public int SLVarIndex
        {
            get
            {
                return m_SLVarIndex;
            }
            set
            {
                m_SLVarIndex = value;
                OnPropertyChanged("SLVarIndex");
                OnPropertyChanged("LSLVariable");
                OnPropertyChanged("USLVariable");
                OnPropertyChanged("LSLValue");
                OnPropertyChanged("USLValue");
            }
        }
        [XmlIgnore]
        public bool SLEnabled
        {
            get
            {
                // Example: NormalizeIndex 0 with Grouping TPCPLOT_LIMITS gives true,
                // NormalizeIndex 3 with TPCPLOT_INDEPENDENT gives true, and 0 with
                // TPCPLOT_INDEPENDENT gives false.
                return (NormalizeIndex == 3 || Grouping == TypeOfPCGrouping.TPCPLOT_LIMITS);
            }
            // The assigned value is ignored; assigning only makes bindings re-read the computed
            // getter. The other computed flags below follow the same rule.
            set
            {
                OnPropertyChanged("SLEnabled");
            }
        }

        [XmlIgnore]
        public Visibility SLVarsVisible
        {
            get
            {
                // Hidden, unlike Collapsed, keeps the element's layout space in WPF.
                return SLDefinitionIndex == 0 ? Visibility.Visible : Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("SLVarsVisible");
            }
        }
        [XmlIgnore]
        public Visibility SLValuesVisible
        {
            get
            {
                return SLDefinitionIndex == 0 ? Visibility.Hidden : Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("SLValuesVisible");
            }
        }

        [XmlIgnore]
        public int LSLVariable
        {
            get
            {
                // Returns the entry at m_SLVarIndex, or 0 when the index is negative or past the
                // end. For example, with LSLVariables [4, 7], index 1 gives 7 and index 2 gives 0.
                return (m_SLVarIndex >= 0 && m_SLVarIndex < m_LSLVariables.Count) ? m_LSLVariables[m_SLVarIndex] : 0;
            }
            set
            {
                // A write outside the list's range is dropped, but the notification is still
                // raised.
                if (m_SLVarIndex >= 0 && m_SLVarIndex < m_LSLVariables.Count)
                    m_LSLVariables[m_SLVarIndex] = value;
                OnPropertyChanged("LSLVariable");
            }
        }
        [XmlIgnore]
        public int USLVariable
        {
            get
            {
                // Same bounds rule as LSLVariable, applied to the upper list.
                return (m_SLVarIndex >= 0 && m_SLVarIndex < m_USLVariables.Count) ? m_USLVariables[m_SLVarIndex] : 0;
            }
            set
            {
                if (m_SLVarIndex >= 0 && m_SLVarIndex < m_USLVariables.Count)
                    m_USLVariables[m_SLVarIndex] = value;
                OnPropertyChanged("USLVariable");
            }
        }
        /// <summary>
        /// Persisted list. Replacing it raises only its own notification, not LSLVariable's, which
        /// follows from SLVarIndex.
        /// </summary>
        public List<int> LSLVariables
        {
            get
            {
                return m_LSLVariables;
            }
            set
            {
                m_LSLVariables = value;
                OnPropertyChanged("LSLVariables");
            }
        }
        public List<int> USLVariables
        {
            get
            {
                return m_USLVariables;
            }
            set
            {
                m_USLVariables = value;
                OnPropertyChanged("USLVariables");
            }
        }
        /// <summary>
        /// Trims from the end, or pads with default(T), so the list ends up with newSize entries.
        /// For example, a List&lt;double&gt; of 3 resized to 5 gains two 0.0 entries, while resized
        /// to 1 it keeps only its first entry. A negative newSize makes RemoveRange throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        void Resize<T>(ref List<T> list, int newSize)
        {
            int currentSize = list.Count;
            if (newSize < currentSize)
                list.RemoveRange(newSize, currentSize - newSize);
            else if (newSize > currentSize)
                list.AddRange(Enumerable.Repeat(default(T), newSize - currentSize));
        }

        [XmlIgnore]
        public double LSLValue
        {
            get
            {
                // Same bounds rule as LSLVariable over the value list: it gives 0.0 outside the
                // range and drops writes there.
                return (m_SLVarIndex >= 0 && m_SLVarIndex < m_LSLValues.Count) ? m_LSLValues[m_SLVarIndex] : 0;
            }
            set
            {
                if (m_SLVarIndex >= 0 && m_SLVarIndex < m_LSLValues.Count)
                    m_LSLValues[m_SLVarIndex] = value;
                OnPropertyChanged("LSLValue");
            }
        }
        [XmlIgnore]
        public double USLValue
        {
            get
            {
                // Upper counterpart of LSLValue, following the same bounds rule.
                return (m_SLVarIndex >= 0 && m_SLVarIndex < m_USLValues.Count) ? m_USLValues[m_SLVarIndex] : 0;
            }
            set
            {
                if (m_SLVarIndex >= 0 && m_SLVarIndex < m_USLValues.Count)
                    m_USLValues[m_SLVarIndex] = value;
                OnPropertyChanged("USLValue");
            }
        }
        /// <summary>
        /// Persisted list; unlike LSLVariables, assigning it raises no change notification.
        /// </summary>
        public List<double> LSLValues
        {
            get
            {
                return m_LSLValues;
            }
            set
            {
                m_LSLValues = value;
            }
        }
        public List<double> USLValues
        {
            get
            {
                return m_USLValues;
            }
            set
            {
                m_USLValues = value;
            }
        }


        /// <summary>
        /// Not persisted; it selects the TV entry shown by the four target-value properties and
        /// raises all of them, as SLVarIndex does for the limits.
        /// </summary>
        [XmlIgnore]
        public int TVVarIndex
        {
            get
            {
                return m_TVVarIndex;
            }
            set
            {
                m_TVVarIndex = value;
                OnPropertyChanged("TVVarIndex");
                OnPropertyChanged("LTVVariable");
                OnPropertyChanged("UTVVariable");
                OnPropertyChanged("LTVValue");
                OnPropertyChanged("UTVValue");
            }
        }
        [XmlIgnore]
        public bool TVEnabled
        {
            get
            {
                // Example: DisplayTargetValues false with Grouping TPCPLOT_LEVELS gives true; the
                // flag off with any other grouping gives false.
                return (DisplayTargetValues || Grouping == TypeOfPCGrouping.TPCPLOT_LEVELS);
            }
            set
            {
                OnPropertyChanged("TVEnabled");
            }
        }
        [XmlIgnore]
        public Visibility TVVarsVisible
        {
            get
            {
                // Visible only for TPCPLOT_DEFINITIONVARIABLE; TVValuesVisible is its opposite.
                return TVDefinitionIndex == 0 ? Visibility.Visible : Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("TVVarsVisible");
            }
        }
        [XmlIgnore]
        public Visibility TVValuesVisible
        {
            get
            {
                return TVDefinitionIndex == 0 ? Visibility.Hidden : Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("TVValuesVisible");
            }
        }

        [XmlIgnore]
        public int LTVVariable
        {
            get
            {
                // Returns the entry at m_TVVarIndex, or 0 outside the range; a write outside the
                // range is dropped while the notification still fires.
                return (m_TVVarIndex >= 0 && m_TVVarIndex < m_LTVVariables.Count) ? m_LTVVariables[m_TVVarIndex] : 0;
            }
            set
            {
                if (m_TVVarIndex >= 0 && m_TVVarIndex < m_LTVVariables.Count)
                    m_LTVVariables[m_TVVarIndex] = value;
                OnPropertyChanged("LTVVariable");
            }
        }
        [XmlIgnore]
        public int UTVVariable
        {
            get
            {
                // Same bounds rule as LTVVariable, applied to the upper list.
                return (m_TVVarIndex >= 0 && m_TVVarIndex < m_UTVVariables.Count) ? m_UTVVariables[m_TVVarIndex] : 0;
            }
            set
            {
                if (m_TVVarIndex >= 0 && m_TVVarIndex < m_UTVVariables.Count)
                    m_UTVVariables[m_TVVarIndex] = value;
                OnPropertyChanged("UTVVariable");
            }
        }
        /// <summary>
        /// Persisted list; replacing it does not refresh LTVVariable, which follows TVVarIndex.
        /// </summary>
        public List<int> LTVVariables
        {
            get
            {
                return m_LTVVariables;
            }
            set
            {
                m_LTVVariables = value;
                OnPropertyChanged("LTVVariables");
            }
        }
        public List<int> UTVVariables
        {
            get
            {
                return m_UTVVariables;
            }
            set
            {
                m_UTVVariables = value;
                OnPropertyChanged("UTVVariables");
            }
        }

        [XmlIgnore]
        public double LTVValue
        {
            get
            {
                // Gives 0.0 when m_TVVarIndex is outside the value list; writes there are dropped.
                return (m_TVVarIndex >= 0 && m_TVVarIndex < m_LTVValues.Count) ? m_LTVValues[m_TVVarIndex] : 0;
            }
            set
            {
                if (m_TVVarIndex >= 0 && m_TVVarIndex < m_LTVValues.Count)
                    m_LTVValues[m_TVVarIndex] = value;
                OnPropertyChanged("LTVValue");
            }
        }
        [XmlIgnore]
        public double UTVValue
        {
            get
            {
                // Upper counterpart of LTVValue, following the same bounds rule.
                return (m_TVVarIndex >= 0 && m_TVVarIndex < m_UTVValues.Count) ? m_UTVValues[m_TVVarIndex] : 0;
            }
            set
            {
                if (m_TVVarIndex >= 0 && m_TVVarIndex < m_UTVValues.Count)
                    m_UTVValues[m_TVVarIndex] = value;
                OnPropertyChanged("UTVValue");
            }
        }
        /// <summary>
        /// Persisted list; like LSLValues, assigning it raises no change notification.
        /// </summary>
        public List<double> LTVValues
        {
            get
            {
                return m_LTVValues;
            }
            set
            {
                m_LTVValues = value;
            }
        }
        public List<double> UTVValues
        {
            get
            {
                return m_UTVValues;
            }
            set
            {
                m_UTVValues = value;
            }
        }

        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            // Always Collapsed, so the Z and V coordinate items take no layout space for this
            // graph.
            get { 
                return Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get { 
                return Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
                // These three option groups always report disabled for this graph; their setters
                // only refresh bindings.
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


        #endregion

        #region public methods
        /// <summary>
        /// Under the XmlSerializer ShouldSerialize convention, returning false omits the matching
        /// inherited property from the saved XML. These histogram category settings are therefore
        /// not stored, and a load leaves them at their defaults.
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
        public override bool ShouldSerializeHistLayout() { return false; }        
        public override bool ShouldSerializeHistOverlaid() { return false; }        
        /// <summary>
        /// The multiple-subset conditions for both axes are excluded as well, in both their raw and
        /// parsed forms.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions() { return false; }        
        public override bool ShouldSerializeYCatMulSubsetsConditions() { return false; }        
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed() { return false; }        
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed() { return false; }        
        /// <summary>
        /// The same rule covers the category variables and the boundary inputs for both axes, down
        /// to the boundary definitions below.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable() { return false; }        
        public override bool ShouldSerializeYCategoryVariable() { return false; }        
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
