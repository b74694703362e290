/*
 * Holds the results-dialog options of a predictor screening node: which response tabs are shown,
 * the output switches and chosen predictor on each tab, and the save options. The tab flags feed
 * computed WPF Visibility values, and their setters raise PropertyChanged for every value derived
 * from them so bindings refresh. A lazily built dictionary of predictors, read from the node's
 * specifications through ParametersObject, tags each name as 0, 1 or 2, and that tag decides
 * whether the continuous-only outputs apply to the chosen predictor. XML output is shaped by
 * ShouldSerialize methods: while the xmlrecordMacro flag is set, only switched-on options on
 * visible tabs are written and string selections are quoted. The save-as-recode command exists
 * only after WireCommands has run.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening
{
    /// <summary>
    /// Results-tab specifications for predictor screening, built on the shared Results base, whose
    /// inherited options are all kept out of the XML by the overrides at the end of the class.
    /// </summary>
    public class PredictorScreeningResultsSpecifications : Results
    {
        public PredictorScreeningResultsSpecifications() : base()
        {
        }

        /// <summary>
        /// Never assigned in this class, so the read-only property below always returns true;
        /// XmlIgnore keeps it out of saved settings.
        /// </summary>
        private bool m_bSetCountsVariableAsBinaryDependent = true;
        [XmlIgnore]
        public bool SetCountsVariableAsBinaryDependent
        {
            get { return m_bSetCountsVariableAsBinaryDependent; }
        }

        #region Visibility stuff

        /// <summary>
        /// Each tab flag starts false, so no tab shows until the owner turns it on; the flag is the
        /// single source for that tab's two Visibility values and for ResultsVisibility.
        /// </summary>
        private bool m_bBinaryResponseTabIsVisible = false;
        /// <summary>
        /// The setter raises change events for the flag and for every Visibility value computed
        /// from it, so a binding on any of them re-reads after one assignment.
        /// </summary>
        public bool BinaryResponseTabIsVisible
        {
            get { return m_bBinaryResponseTabIsVisible; }
            set {
                m_bBinaryResponseTabIsVisible = value;
                OnPropertyChanged("BinaryResponseTabIsVisible");
                OnPropertyChanged("BinaryResponseTabVisibility");
                OnPropertyChanged("BinaryResponsePropertyPageVisibility");
                OnPropertyChanged("ResultsVisibility");
            }
        }
        private bool m_bContinuousResponseTabIsVisible = false;
        public bool ContinuousResponseTabIsVisible
        {
            get { return m_bContinuousResponseTabIsVisible; }
            set
            {
                m_bContinuousResponseTabIsVisible = value;
                OnPropertyChanged("ContinuousResponseTabIsVisible");
                OnPropertyChanged("ContinuousResponseTabVisibility");
                OnPropertyChanged("ContinuousResponsePropertyPageVisibility");
                OnPropertyChanged("ResultsVisibility");
            }
        }
        private bool m_bCategoricalResponseTabIsVisible = false;
        public bool CategoricalResponseTabIsVisible
        {
            get { return m_bCategoricalResponseTabIsVisible; }
            set
            {
                m_bCategoricalResponseTabIsVisible = value;
                OnPropertyChanged("CategoricalResponseTabIsVisible");
                OnPropertyChanged("CategoricalResponseTabVisibility");
                OnPropertyChanged("CategoricalResponsePropertyPageVisibility");
                OnPropertyChanged("ResultsVisibility");
            }
        }
        private bool m_bSaveTabIsVisible = false;
        public bool SaveTabIsVisible
        {
            get { return m_bSaveTabIsVisible; }
            set
            {
                m_bSaveTabIsVisible = value;
                OnPropertyChanged("SaveTabIsVisible");
                OnPropertyChanged("SaveTabVisibility");
                OnPropertyChanged("SaveTabPropertyPageVisibility");
                OnPropertyChanged("ResultsVisibility");
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX before writing X; the four tab flags are written
        /// for normal saves but left out entirely while a macro is being recorded.
        /// </summary>
        public bool ShouldSerializeBinaryResponseTabIsVisible()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public bool ShouldSerializeContinuousResponseTabIsVisible()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public bool ShouldSerializeCategoricalResponseTabIsVisible()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public bool ShouldSerializeSaveTabIsVisible()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Maps the flag to Hidden when it is false and to Collapsed when it is true;
        /// PropertyPageVisibility below uses Collapsed and Visible instead. The assigned value is
        /// discarded, and assigning only raises the change event.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility BinaryResponseTabVisibility
        {
            get {
                if (BinaryResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Hidden;
                }
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("BinaryResponseTabVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility ContinuousResponseTabVisibility
        {
            get
            {
                if (ContinuousResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Hidden;
                }
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ContinuousResponseTabVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility CategoricalResponseTabVisibility
        {
            get
            {
                if (CategoricalResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Hidden;
                }
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("CategoricalResponseTabVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility SaveTabVisibility
        {
            get
            {
                if (SaveTabIsVisible == false)
                {
                    return System.Windows.Visibility.Hidden;
                }
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("SaveTabVisibility");
            }
        }
        /// <summary>
        /// Page visibility for the binary response options: Collapsed when the tab flag is false,
        /// so the page takes no layout space, and Visible when it is true. As with the tab values,
        /// a set only re-notifies.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility BinaryResponsePropertyPageVisibility
        {
            get
            {
                if (BinaryResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("BinaryResponsePropertyPageVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility ContinuousResponsePropertyPageVisibility
        {
            get
            {
                if (ContinuousResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("ContinuousResponsePropertyPageVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility CategoricalResponsePropertyPageVisibility
        {
            get
            {
                if (CategoricalResponseTabIsVisible == false)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("CategoricalResponsePropertyPageVisibility");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility SaveTabPropertyPageVisibility
        {
            get
            {
                if (SaveTabIsVisible == false)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("SaveTabPropertyPageVisibility");
            }
        }
        /// <summary>
        /// Hidden only when all three response tab flags are false; the save tab flag is not
        /// consulted. For example, with only SaveTabIsVisible true this still returns Hidden. Each
        /// tab setter raises this name, so bindings update when any flag changes.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility ResultsVisibility
        {
            get
            {
                if (BinaryResponseTabIsVisible == false && ContinuousResponseTabIsVisible == false && CategoricalResponseTabIsVisible == false)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region Predictor list stuff
        /// <summary>
        /// Reads a property named Specifications from ParametersObject by reflection, so it works
        /// with any parameters type exposing that name. Callers in this class cast the result to
        /// PredictorScreeningSpecifications, so it must be that type or null.
        /// </summary>
        [XmlIgnore]
        public virtual object ViewModelSpecifications
        {
            get
            {
                // With no parameters object yet, null is returned; MaxPredictorsToSave then gives
                // 0 and SelectedPredictors keeps only the all-predictors entry.
                if (ParametersObject != null)
                {
                    object vmSpecs = ParametersObject.GetType().GetProperty("Specifications").GetValue(ParametersObject, null);
                    return vmSpecs;
                }
                return null;
            }
            set { OnPropertyChanged("ViewModelSpecifications"); }
        }

        /// <summary>
        /// Null means not built yet; the getter builds and caches the dictionary on first read, and
        /// assigning null through the setter makes the next read rebuild it.
        /// </summary>
        private Dictionary<string, int> m_SelectedPredictors = null;
        [XmlIgnore]
        public Dictionary<string, int> SelectedPredictors
        {
            /* Returns the predictors currently selected as a dictionary mapping the predictor name
             * to an integer indicating whether the predictor is categorical or continuous. Note the
             * dependent variable in the drop down selection box on the Data and Model Specs dialog
             * and in all predictor drop down selection boxes on the Results dialog. Thus, in all these
             * drop down selection boxes the predictor list includes all possible predictors in the
             * data file, both categorical and continuous. On the other hand, the predictor (and 
             * dependent variable) list in the selected variable list box on the Data and Model Specs
             * dialog, contains variables that are categorical or continuous, BUT not both types in 
             * the same list. */
            get
            {
                // Built once and then reused, so later changes to the specification strings are
                // not seen until SelectedPredictors is assigned again.
                if (m_SelectedPredictors == null)
                {
                    m_SelectedPredictors = new Dictionary<string, int>();
                    // The all-predictors entry always comes first with tag 0, which the tab checks
                    // treat as a request to look for any continuous predictor.
                    m_SelectedPredictors.Add(Resource.ID_PredictorScreening_AllPredictors, 0);
                    // If the specifications are absent or InputDescriptor is null, the result is
                    // just the single all-predictors entry, and that result is cached.
                    PredictorScreeningSpecifications spec = ((PredictorScreeningSpecifications)this.ViewModelSpecifications);
                    // Names from ThirdVariableString are tagged 1 and names from
                    // FifthVariableString are tagged 2; Dictionary.Add throws if the same name is
                    // added twice, including a clash with the all-predictors key.
                    if ((spec != null) && (InputDescriptor != null))
                    {
                        if (spec.ThirdVariableString != null)
                        {
                            string[] vars = null;
                            // On any exception vars stays null, so this group adds nothing; the
                            // resulting shorter dictionary is still cached and stays until the
                            // setter replaces it.
                            try {
                                vars = InputDescriptor.VariablesStringToArray(spec.ThirdVariableString);
                            }
                            catch { /* Ignore exceptions, happens sometimes from constructor, before ViewModelSpecifications is fully constructed!*/ }
                            if (vars != null)
                            {
                                foreach (string var in vars)
                                {
                                    // Tag 1 marks the predictors that the tab checks count as
                                    // continuous.
                                    m_SelectedPredictors.Add(var, 1);
                                }
                            }
                        }
                        if (spec.FifthVariableString != null)
                        {
                            string[] vars = null;
                            try
                            {
                                vars = InputDescriptor.VariablesStringToArray(spec.FifthVariableString);
                            }
                            catch { /* Ignore exceptions, happens sometimes from constructor, before ViewModelSpecifications is fully constructed!*/ }
                            if (vars != null)
                            {
                                foreach (string var in vars)
                                {
                                    // Tag 2 marks the predictors that the tab checks count as
                                    // categorical, which switches off the continuous-only outputs.
                                    m_SelectedPredictors.Add(var, 2);
                                }
                            }
                        }
                    }
                }
                // Example: third string holding A and B and fifth string holding C gives
                // {all-predictors:0, A:1, B:1, C:2}, in that insertion order.
                return m_SelectedPredictors;
            }
            // Besides its own name, the setter notifies the key list and both continuous-selected
            // checks, since all of them are computed from this dictionary.
            set
            {
                m_SelectedPredictors = value;
                OnPropertyChanged("SelectedPredictors");
                OnPropertyChanged("SelectedPredictorList");
                OnPropertyChanged("ContinuousResponseTabContinuousVariableSelected");
                OnPropertyChanged("BinaryResponseTabContinuousVariableSelected");
            }
        }

        /// <summary>
        /// Returns a fresh list of the dictionary keys on each read, in insertion order, so the
        /// all-predictors entry heads the combo box. The setter only re-notifies.
        /// </summary>
        [XmlIgnore] // This property only used to update SelectedPredictorsComboBox
        public List<string> SelectedPredictorList
        {
            get {
                return new List<string>(SelectedPredictors.Keys);
            }
            set {
                OnPropertyChanged("SelectedPredictorList");
            }
        }
        #endregion

        #region Continuous result tab stuff
        protected bool m_bSummaryContinuousResponse = false;
        public bool SummaryContinuousResponse
        {
            get { return m_bSummaryContinuousResponse; }
            set
            {
                m_bSummaryContinuousResponse = value;
                OnPropertyChanged("SummaryContinuousResponse");
            }
        }

        protected string m_sSelectedPredictorForContinuousResponse = null;
        public string SelectedPredictorForContinuousResponse
        {
            get
            {
                // The guard runs before any use of the stored value, so while it applies the
                // getter returns null and the setter drops the assignment without notifying.
                if (SelectedPredictorList == null)
                    return null; // post restore, prior to SelectedPredictorList being updated

                // An unset selection falls back to the all-predictors key, and that fallback is
                // stored in the field.
                if (m_sSelectedPredictorForContinuousResponse == null)
                    m_sSelectedPredictorForContinuousResponse = Resource.ID_PredictorScreening_AllPredictors;

                // While a macro is being recorded, the value comes back quoted through
                // CodeXMLMacro, and null if it is blank.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return CodeXMLMacro(m_sSelectedPredictorForContinuousResponse);

                return m_sSelectedPredictorForContinuousResponse;
            }
            set
            {
                if (SelectedPredictorList == null)
                    return; // post restore, prior to SelectedPredictorList being updated

                // The continuous-selected check is notified as well, because the overlaid scatter
                // plot switch depends on the chosen predictor.
                m_sSelectedPredictorForContinuousResponse = value;
                OnPropertyChanged("SelectedPredictorForContinuousResponse");
                OnPropertyChanged("ContinuousResponseTabContinuousVariableSelected");
            }
        }

        protected bool m_bBreakDownContinuousResponse = false;
        public bool BreakDownContinuousResponse
        {
            get { return m_bBreakDownContinuousResponse; }
            set
            {
                m_bBreakDownContinuousResponse = value;
                OnPropertyChanged("BreakDownContinuousResponse");
            }
        }

        protected bool m_bBoxPlotContinuousResponse = false;
        public bool BoxPlotContinuousResponse
        {
            get { return m_bBoxPlotContinuousResponse; }
            set
            {
                m_bBoxPlotContinuousResponse = value;
                OnPropertyChanged("BoxPlotContinuousResponse");
            }
        }

        /// <summary>
        /// The getter ANDs the stored switch with the continuous check, so a categorical choice
        /// reads false while the stored value is kept. The value returns once a continuous
        /// predictor is chosen again. ShouldSerialize reads the field, not the getter.
        /// </summary>
        protected bool m_bOverlaidScatterPlotContinuousResponse = false;
        public bool OverlaidScatterPlotContinuousResponse
        {
            get
            {
                return m_bOverlaidScatterPlotContinuousResponse && ContinuousResponseTabContinuousVariableSelected;
            }
            set
            {
                m_bOverlaidScatterPlotContinuousResponse = value;
                OnPropertyChanged("OverlaidScatterPlotContinuousResponse");
            }
        }

        /// <summary>
        /// Worked case with {all-predictors:0, A:1, B:2}: choosing all-predictors gives true
        /// because a tag 1 exists, A gives true, B gives false, and a name missing from the
        /// dictionary gives false.
        /// </summary>
        [XmlIgnore]
        public bool ContinuousResponseTabContinuousVariableSelected
        {
            get
            {
                {
                    /* If selected predictor is AllPredictors, then return true if there are any continuous predictors. */
                    if (SelectedPredictors.ContainsKey(SelectedPredictorForContinuousResponse) && SelectedPredictors[SelectedPredictorForContinuousResponse] == 0)
                        return SelectedPredictors.ContainsValue(1);
                    else
                        return SelectedPredictors != null && SelectedPredictors.ContainsKey(SelectedPredictorForContinuousResponse) && SelectedPredictors[SelectedPredictorForContinuousResponse] != 2; // 2 = categorical variable
                }                
            }
            // Assigning only raises the change event so bindings re-read the computed value.
            set
            {
                OnPropertyChanged("ContinuousResponseTabContinuousVariableSelected");
            }
        }

        #endregion

        #region Binary result tab stuff
        protected bool m_bSummaryBinaryResponse = false;
        public bool SummaryBinaryResponse
        {
            get { return m_bSummaryBinaryResponse; }
            set
            {
                m_bSummaryBinaryResponse = value;
                OnPropertyChanged("SummaryBinaryResponse");
            }
        }

        protected bool m_bCrossTabulationBinaryResponse = false;
        public bool CrossTabulationBinaryResponse
        {
            get { return m_bCrossTabulationBinaryResponse; }
            set
            {
                m_bCrossTabulationBinaryResponse = value;
                OnPropertyChanged("CrossTabulationBinaryResponse");
            }
        }

        /// <summary>
        /// Like the overlaid scatter plot, this switch reads true only while the binary tab's
        /// chosen predictor passes the continuous check; the stored value is left unchanged.
        /// </summary>
        protected bool m_bDistributionBinaryResponse = false;
        public bool DistributionBinaryResponse
        {
            get {
                return m_bDistributionBinaryResponse && BinaryResponseTabContinuousVariableSelected;
            }
            set
            {
                m_bDistributionBinaryResponse = value;
                OnPropertyChanged("DistributionBinaryResponse");
            }
        }

        /// <summary>
        /// Also gated by BinaryResponseTabContinuousVariableSelected, so it reads false while a
        /// categorical predictor is chosen on the binary tab.
        /// </summary>
        protected bool m_bDefaultRatesBinaryResponse = false;
        public bool DefaultRatesBinaryResponse
        {
            get {
                return m_bDefaultRatesBinaryResponse && BinaryResponseTabContinuousVariableSelected;
            }
            set
            {
                m_bDefaultRatesBinaryResponse = value;
                OnPropertyChanged("DefaultRatesBinaryResponse");
            }
        }

        /// <summary>
        /// Uses the same rules as the continuous tab's selection: null while the guard applies,
        /// defaulting to all-predictors, and quoted while a macro is recorded. Setting it also
        /// notifies the binary tab's continuous check.
        /// </summary>
        protected string m_sSelectedPredictorForBinaryResponse = null;
        public string SelectedPredictorForBinaryResponse
        {
            get
            {
                if (SelectedPredictorList == null)
                    return null; // post restore, prior to SelectedPredictorList being updated

                if (m_sSelectedPredictorForBinaryResponse == null)
                    m_sSelectedPredictorForBinaryResponse = Resource.ID_PredictorScreening_AllPredictors;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return CodeXMLMacro(m_sSelectedPredictorForBinaryResponse);

                return m_sSelectedPredictorForBinaryResponse;
            }
            set
            {
                if (SelectedPredictorList == null)
                    return; // post restore, prior to SelectedPredictorList being updated

                m_sSelectedPredictorForBinaryResponse = value;
                OnPropertyChanged("SelectedPredictorForBinaryResponse");
                OnPropertyChanged("BinaryResponseTabContinuousVariableSelected");
            }
        }
        /// <summary>
        /// Same rule as the continuous tab, applied to the binary tab's choice: all-predictors is
        /// true if any tag 1 entry exists, and otherwise the chosen name must be present and not
        /// tagged 2.
        /// </summary>
        [XmlIgnore]
        public bool BinaryResponseTabContinuousVariableSelected
        {
            get
            {
                /* If selected predictor is AllPredictors, then return true if there are any continuous predictors. */
                if (SelectedPredictors.ContainsKey(SelectedPredictorForBinaryResponse) && SelectedPredictors[SelectedPredictorForBinaryResponse] == 0)
                    return SelectedPredictors.ContainsValue(1);
                else
                    return SelectedPredictors != null && SelectedPredictors.ContainsKey(SelectedPredictorForBinaryResponse) && SelectedPredictors[SelectedPredictorForBinaryResponse] != 2; // 2 = categorical variable
            }                
            set
            {
                OnPropertyChanged("BinaryResponseTabContinuousVariableSelected");
            }
        }
        #endregion

        #region Categorical result tab stuff
        protected bool m_bSummaryCategoricalResponse = false;
        public bool SummaryCategoricalResponse
        {
            get { return m_bSummaryCategoricalResponse; }
            set
            {
                m_bSummaryCategoricalResponse = value;
                OnPropertyChanged("SummaryCategoricalResponse");
            }
        }
        /// <summary>
        /// Same defaulting and quoting as the other tabs, but no dependent check is notified, since
        /// no categorical-tab switch is gated on the predictor type.
        /// </summary>
        protected string m_sSelectedPredictorForCategoricalResponse = null;
        public string SelectedPredictorForCategoricalResponse
        {
            get
            {
                if (SelectedPredictorList == null)
                    return null; // post restore, prior to SelectedPredictorList being updated

                if (m_sSelectedPredictorForCategoricalResponse == null)
                    m_sSelectedPredictorForCategoricalResponse = Resource.ID_PredictorScreening_AllPredictors;

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return CodeXMLMacro(m_sSelectedPredictorForCategoricalResponse);

                return m_sSelectedPredictorForCategoricalResponse;
            }
            set
            {
                if (SelectedPredictorList == null)
                    return; // post restore, prior to SelectedPredictorList being updated

                m_sSelectedPredictorForCategoricalResponse = value;
                OnPropertyChanged("SelectedPredictorForCategoricalResponse");
            }
        }

        private bool m_bCrossTabulationCategoricalResponse = false;
        public bool CrossTabulationCategoricalResponse
        {
            get { return m_bCrossTabulationCategoricalResponse; }
            set
            {
                m_bCrossTabulationCategoricalResponse = value;
                OnPropertyChanged("CrossTabulationCategoricalResponse");
            }
        }

        private bool m_bInteractionPlotCategoricalResponse = false;
        public bool InteractionPlotCategoricalResponse
        {
            get { return m_bInteractionPlotCategoricalResponse; }
            set
            {
                m_bInteractionPlotCategoricalResponse = value;
                OnPropertyChanged("InteractionPlotCategoricalResponse");
            }
        }

        private bool m_bCategorizedHistogramsCategoricalResponse = false;
        public bool CategorizedHistogramsCategoricalResponse
        {
            get { return m_bCategorizedHistogramsCategoricalResponse; }
            set
            {
                m_bCategorizedHistogramsCategoricalResponse = value;
                OnPropertyChanged("CategorizedHistogramsCategoricalResponse");
            }
        }

        private bool m_b3DHistogramsCategoricalResponse = false;
        public bool ThreeDHistogramsCategoricalResponse
        {
            get { return m_b3DHistogramsCategoricalResponse; }
            set
            {
                m_b3DHistogramsCategoricalResponse = value;
                OnPropertyChanged("ThreeDHistogramsCategoricalResponse");
            }
        }

        #endregion

        #region Save tab stuff
        /// <summary>
        /// -1 means the user has not picked a count; any other stored value, including 0, is
        /// returned as it is.
        /// </summary>
        private int m_iNumberOfPredictorsToSave = -1;
        public int NumberOfPredictorsToSave
        {
            get {
                // Example: with three predictors in the third string and two in the fifth, an
                // unset count reads as MaxPredictorsToSave, which is 5. Storing -1 again restores
                // that fallback.
                if (m_iNumberOfPredictorsToSave != -1)
                    return m_iNumberOfPredictorsToSave;
                else
                    return this.MaxPredictorsToSave;
                }
            set
            {
                m_iNumberOfPredictorsToSave = value;
                OnPropertyChanged("NumberOfPredictorsToSave");
            }
        }

        /// <summary>
        /// While a macro is recorded, the count is written only when the save tab is visible;
        /// normal saves always include it.
        /// </summary>
        public bool ShouldSerializeNumberOfPredictorsToSave()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || SaveTabIsVisible;
        }

        [XmlIgnore]
        public int MinPredictorsToSave
        {
            // 0 when there are no predictors to save, and otherwise 1, so the allowed range is 1
            // to the maximum, or 0 to 0 when the maximum is 0.
            get {return this.MaxPredictorsToSave <= 0 ? 0 : 1;}
            set
            {
                OnPropertyChanged("MinPredictorsToSave");
            }
        }

        /// <summary>
        /// Sum of the two specification variable counts, or 0 without specifications; computed on
        /// every read, and the setter only notifies.
        /// </summary>
        [XmlIgnore]
        public int MaxPredictorsToSave
        {
            get
            {
                PredictorScreeningSpecifications spec = ((PredictorScreeningSpecifications)this.ViewModelSpecifications);
                return spec != null ? spec.ThirdVariablesCount + spec.FifthVariablesCount : 0;
            }
            set
            {
                OnPropertyChanged("MaxPredictorsToSave");
            }
        }

        private bool m_bSavePredictorsToVariableBundle = false;
        public bool SavePredictorsToVariableBundle
        {
            get {
                return m_bSavePredictorsToVariableBundle;
            }
            set
            {
                m_bSavePredictorsToVariableBundle = value;
                OnPropertyChanged("SavePredictorsToVariableBundle");
            }
        }

        private bool m_bAddCodedVarsToSprSheet = false;
        public bool AddCodedVarsToSprSheet
        {
            get
            {
                return m_bAddCodedVarsToSprSheet;
            }
            set
            {
                m_bAddCodedVarsToSprSheet = value;
                OnPropertyChanged("AddCodedVarsToSprSheet");
            }
        }

        private bool m_bSaveToVariableBundle = false;
        public bool SaveToVariableBundle
        {
            get { return m_bSaveToVariableBundle; }
            set
            {
                m_bSaveToVariableBundle = value;
                OnPropertyChanged("SaveToVariableBundle");
            }
        }

        private bool m_bSaveAsDataRecodeConditions = false;
        public bool SaveAsDataRecodeConditions
        {
            get { return m_bSaveAsDataRecodeConditions; }
            set
            {
                m_bSaveAsDataRecodeConditions = value;
                OnPropertyChanged("SaveAsDataRecodeConditions");
            }
        }

        /// <summary>
        /// Stored as assigned. While a macro is recorded the getter wraps it in double quotes
        /// without doubling any embedded quotes, and a null value becomes an empty quoted pair,
        /// because string.Format renders null as empty.
        /// </summary>
        private string m_sSaveAsDataRecodeConditionsFile = null;
        public string SaveAsDataRecodeConditionsFile
        {
            get {
                string val = m_sSaveAsDataRecodeConditionsFile;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    val = string.Format("\"{0}\"", val);
                return val;
            }
            set { m_sSaveAsDataRecodeConditionsFile = value; }
        }

        /// <summary>
        /// Gets or sets the command for saving results as data recode conditions.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveAsDataRecodeConditionsCmd { get; private set; }

        /// <summary>
        /// Forwards the click only when ParametersObject is a PredictorScreening node and
        /// ModelInterface implements IPredictorScreeningModel; otherwise nothing happens and
        /// nothing is reported.
        /// </summary>
        public void SaveAsDataRecodeConditionsButton(object val)
        {
            if (ParametersObject != null && ParametersObject is ViewModel.Nodes.PredictorScreening.PredictorScreening && this.ModelInterface != null)
            {
                IPredictorScreeningModel iface = ModelInterface as IPredictorScreeningModel;
                if (iface != null)
                {
                    // Passes the command parameter through unchanged and wraps the parameters
                    // object in ViewModelEventArgs for the model.
                    iface._Parameters_SaveAsDataRecodeConditions(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }

        private bool m_bSaveAsRules = false;
        public bool SaveAsRules
        {
            get { return m_bSaveAsRules; }
            set
            {
                m_bSaveAsRules = value;
                OnPropertyChanged("SaveAsRules");
            }
        }

        private bool m_bRulesReport = false;
        public bool RulesReport
        {
            get { return m_bRulesReport; }
            set
            {
                m_bRulesReport = value;
                OnPropertyChanged("RulesReport");
            }
        }


        #endregion

        /// <summary>
        /// Base wiring runs first. SaveAsDataRecodeConditionsCmd stays null until this call, so
        /// bindings made earlier see no command.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // Binds the button handler above to the command that the view uses.
            SaveAsDataRecodeConditionsCmd = new RelayCommand(SaveAsDataRecodeConditionsButton);
        }

        /// <summary>
        /// Quotes a string for macro output: blank or null input gives null, embedded quotes are
        /// doubled, and the whole is wrapped. Example: a"b becomes "a""b".
        /// </summary>
        private static string CodeXMLMacro(string val)
        {
            string str0 = val;
            // Whitespace-only input also returns null, so the selected-predictor getters can yield
            // null during macro recording.
            if (str0 == null || str0.Trim() == "")
                return null;
            if (str0.IndexOf('"') >= 0)
                str0 = str0.Replace("\"", "\"\"");
            return string.Format("\"{0}\"", str0);
        }

        /// <summary>
        /// For every output switch the same rule applies: normal saves always write it, and macro
        /// recording writes it only when its tab flag and the stored field are both true. The field
        /// is read directly, so a value masked by its getter is still written.
        /// </summary>
        public bool ShouldSerializeSummaryBinaryResponse()
        {
            // Only serialize Summary if tab is visible and settings is true.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (BinaryResponseTabIsVisible && m_bSummaryBinaryResponse);
        }
        public bool ShouldSerializeCrossTabulationBinaryResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (BinaryResponseTabIsVisible && m_bCrossTabulationBinaryResponse);
        }
        public bool ShouldSerializeDistributionBinaryResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (BinaryResponseTabIsVisible && m_bDistributionBinaryResponse);
        }
        public bool ShouldSerializeDefaultRatesBinaryResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (BinaryResponseTabIsVisible && m_bDefaultRatesBinaryResponse);
        }

        /// <summary>
        /// Continuous tab switches follow the rule above, gated on ContinuousResponseTabIsVisible.
        /// For the overlaid scatter plot, the stored field is tested rather than the getter that
        /// also checks the predictor type.
        /// </summary>
        public bool ShouldSerializeSummaryContinuousResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (ContinuousResponseTabIsVisible && m_bSummaryContinuousResponse);
        }
        public bool ShouldSerializeBreakDownContinuousResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (ContinuousResponseTabIsVisible && m_bBreakDownContinuousResponse);
        }
        public bool ShouldSerializeBoxPlotContinuousResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (ContinuousResponseTabIsVisible && m_bBoxPlotContinuousResponse);
        }
        public bool ShouldSerializeOverlaidScatterPlotContinuousResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (ContinuousResponseTabIsVisible && m_bOverlaidScatterPlotContinuousResponse);
        }

        /// <summary>
        /// Categorical tab switches follow the same rule, gated on CategoricalResponseTabIsVisible.
        /// </summary>
        public bool ShouldSerializeSummaryCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (CategoricalResponseTabIsVisible && m_bSummaryCategoricalResponse);
        }
        public bool ShouldSerializeCrossTabulationCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (CategoricalResponseTabIsVisible && m_bCrossTabulationCategoricalResponse);
        }
        public bool ShouldSerializeInteractionPlotCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (CategoricalResponseTabIsVisible && m_bInteractionPlotCategoricalResponse);
        }
        public bool ShouldSerializeCategorizedHistogramsCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (CategoricalResponseTabIsVisible && m_bCategorizedHistogramsCategoricalResponse);
        }
        public bool ShouldSerializeThreeDHistogramsCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (CategoricalResponseTabIsVisible && m_b3DHistogramsCategoricalResponse);
        }

        /// <summary>
        /// The chosen predictor is written during macro recording only when its tab is visible; its
        /// value then comes from the getter, already quoted.
        /// </summary>
        public bool ShouldSerializeSelectedPredictorForBinaryResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || BinaryResponseTabIsVisible == true;
        }
        public bool ShouldSerializeSelectedPredictorForContinuousResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || ContinuousResponseTabIsVisible == true;
        }
        public bool ShouldSerializeSelectedPredictorForCategoricalResponse()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || CategoricalResponseTabIsVisible == true;
        }

        /// <summary>
        /// These overrides return false in every mode, so the inherited Results options never
        /// appear in this node's XML, whatever their values.
        /// </summary>
        public override bool ShouldSerializeSummary() { return false; }
        public override bool ShouldSerializeRiskEstimate() { return false; }
        public override bool ShouldSerializeBargraphOfPredictorImportance() { return false; }
        public override bool ShouldSerializePredictorImportance() { return false; }
        public override bool ShouldSerializeTreeGraphs() { return false; }
        public override bool ShouldSerializeTreeStructures() { return false; }
        public override bool ShouldSerializeStartTree() { return false; }

        public override bool ShouldSerializeEndTree() { return false; }

        public override bool ShouldSerializeAllSamples() { return false; }
        public override bool ShouldSerializePredictedValues() { return false; }
        public override bool ShouldSerializePredictedVsResidual() { return false; }
        public override bool ShouldSerializeObservedVsPredicted() { return false; }
        public override bool ShouldSerializeObservedVsResidual() { return false; }
        public override bool ShouldSerializeProbabilityPlotOfResiduals() { return false; }
        public override bool ShouldSerializeHistogramOfResiduals() { return false; }
        public override bool ShouldSerializePMML() { return false; }
        public override bool ShouldSerializeSVB() { return false; }
        public override bool ShouldSerializeCPP() { return false; }
        public override bool ShouldSerializeCSharp() { return false; }
        public override bool ShouldSerializeJava() { return false; }
        public override bool ShouldSerializeSAS() { return false; }
        public override bool ShouldSerializeSQLCSharp() { return false; }
        public override bool ShouldSerializeTeraData() { return false; }
        public override bool ShouldSerializeUDF() { return false; }
    }
}
