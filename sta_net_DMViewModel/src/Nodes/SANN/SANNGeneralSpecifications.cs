/*
 * Holds the settings of a neural-network analysis node as a bindable view model that is saved to
 * and loaded from XML. Each of the four variable lists (continuous and categorical targets and
 * inputs) is kept in three forms: a macro string, a parsed array and a cached TextDisplay. Writing
 * one form clears the others, and the others are rebuilt lazily through the inherited
 * InputDescriptor. The remaining groups are the training strategy, how cases are split into
 * samples, subsampling, time series, missing-data handling and analysis type. The ShouldSerialize
 * methods use the inherited serialization flags to decide what gets written for a file save, a
 * macro recording, a copy or a default-settings save. WireCommands must run before the bound
 * commands exist, and Validate rejects inconsistent sample settings before deferring to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// Builds on Specifications and uses its inherited members IsFlagSet, InputDescriptor,
    /// MacroValue, ModelInterface, ParametersObject and OnPropertyChanged. Every setter here raises
    /// OnPropertyChanged with the property's own name, and often the names of dependent properties
    /// too, so that bindings re-read derived values.
    /// </summary>
    public class SANNGeneralSpecifications : Specifications
    {
        #region Constructor

        /// <summary>
        /// All defaults come from field initializers. These are the first strategy, casewise
        /// deletion, random sampling of 70/15/15 with seed 1000, random subsampling of 70/15/15
        /// with 2 subsamples and seed 1000, one input time step and one predicted time step.
        /// </summary>
        public SANNGeneralSpecifications()
        {
        }

        #endregion

        #region Serialization and Validation

        /*
             * We can't use the same variable specifications in .stw files and regular
             * file data save format. For regular file saves we need the list of variables 
             * to be in the file and usePreviousVariableSelection to be true (to prevent find
             * files to be opened from prompting users to re-specify variables). But For .stw
             * saves, we don't want the variable list, because the variables could be renamed 
             * before serialization, and result in ids in stw files. So for .stw saves, we just
             * want to save macros in the serialization.
             */
        #region Specifications Serialization

        /// <summary>
        /// "Preserve technique- and even nodespecificContinuousTargets for Neural and 
        /// SANN, eventhough there is general section. "
        /// </summary>
        public override bool ShouldSerializeFirstVariableCode()
        {
            // Under the XmlSerializer ShouldSerialize convention, returning false leaves the
            // inherited property out of the XML in every mode, because this class stores its
            // variables in the four target and input properties below.
            return false;
        }
        /// <summary>
        /// Like the first override above, the second through sixth variable-code overrides also
        /// return false unconditionally, so none of the six inherited codes is ever written.
        /// </summary>
        public override bool ShouldSerializeSecondVariableCode()
        {
            return false;
        }
        public override bool ShouldSerializeThirdVariableCode()
        {
            return false;
        }
        public override bool ShouldSerializeFourthVariableCode()
        {
            return false;
        }
        public override bool ShouldSerializeFifthVariableCode()
        {
            return false;
        }

        public override bool ShouldSerializeSixthVariableCode()
        {
            return false;
        }

        #endregion

        #region SAoSS General Specifications

        #region General Tab
        #region Tab Group UI bindings

        /// <summary>
        /// Marked XmlIgnore, so it is never saved and must be set by the host after loading. Every
        /// subsampling ShouldSerialize method returns false while it is false.
        /// </summary>
        private bool m_bIsSubSamplingVisible = false;
        [XmlIgnore]
        public bool IsSubSamplingVisible
        {
            get
            { return m_bIsSubSamplingVisible; }
            set
            {
                m_bIsSubSamplingVisible = value;
                OnPropertyChanged("IsSubSamplingVisible");
            }
        }

        /// <summary>
        /// Marked XmlIgnore and set from outside. It gates the serialization of both time-step
        /// settings and forces IsMDHandlingGroupboxEnabled to false while it is true.
        /// </summary>
        private bool m_bIsTimeSeriesVisible = false;
        [XmlIgnore]
        public bool IsTimeSeriesVisible
        {
            get
            { return m_bIsTimeSeriesVisible; }
            set
            {
                m_bIsTimeSeriesVisible = value;
                OnPropertyChanged("IsTimeSeriesVisible");
            }
        }

        /// <summary>
        /// A pure UI binding that defaults to enabled and is not read anywhere else in this class.
        /// </summary>
        private bool m_bIsStrategyGroupBoxEnabled = true;
        [XmlIgnore]
        public bool IsStrategyGroupBoxEnabled
        {
            get { return m_bIsStrategyGroupBoxEnabled; }
            set
            {
                m_bIsStrategyGroupBoxEnabled = value;
                OnPropertyChanged("IsStrategyGroupBoxEnabled");
            }
        }

        /// <summary>
        /// The field is protected, so a derived class that overrides this virtual property can
        /// still read or write the backing value directly.
        /// </summary>
        protected bool m_bAreContinuousTargetsEnabled;
        [XmlIgnore]
        public virtual bool AreContinuousTargetsEnabled
        {
            get
            { return m_bAreContinuousTargetsEnabled; }
            set
            {
                m_bAreContinuousTargetsEnabled = value;
                OnPropertyChanged("AreContinuousTargetsEnabled");
            }
        }

        /// <summary>
        /// Same arrangement as the continuous-targets flag: a protected field behind a virtual,
        /// XmlIgnore property.
        /// </summary>
        protected bool m_bAreCategoricalTargetsEnabled;
        [XmlIgnore]
        public virtual bool AreCategoricalTargetsEnabled
        {
            get
            { return m_bAreCategoricalTargetsEnabled; }
            set
            {
                m_bAreCategoricalTargetsEnabled = value;
                OnPropertyChanged("AreCategoricalTargetsEnabled");
            }
        }

        #endregion Tab Group UI Bindings

        #region Strategy
        /// <summary>
        /// A single integer backs all three strategy flags: 1 is ANS, 2 is CNN and 3 is
        /// subsampling. Because it is only ever assigned 1, 2 or 3, exactly one of UseANSStrategy,
        /// UseCNNStrategy and UseSubsamplingStrategy is true at any time.
        /// </summary>
        private int m_iStrategyType = 1;
        public virtual bool UseANSStrategy
        {
            get
            {
                return m_iStrategyType == 1;
            }
            set
            {
                // Assigning false is ignored. The choice can only change when another option is
                // set to true, which matches radio-button bindings that write false to the option
                // being unchecked.
                if (value)
                {
                    m_iStrategyType = 1;
                    // All three flags are raised because changing the integer flips two of the
                    // getters at once, for example going from 1 to 2 turns ANS off and CNN on.
                    OnPropertyChanged("UseANSStrategy");
                    OnPropertyChanged("UseCNNStrategy");
                    OnPropertyChanged("UseSubsamplingStrategy");
                    // The virtual hook runs after the new value is stored, so an override sees the
                    // updated strategy.
                    SamplingStrategyChanged();
                }
            }
        }
        public virtual bool UseCNNStrategy
        {
            get
            {
                return m_iStrategyType == 2;
            }
            set
            {
                if (value)
                {
                    m_iStrategyType = 2;
                    OnPropertyChanged("UseANSStrategy");
                    OnPropertyChanged("UseCNNStrategy");
                    OnPropertyChanged("UseSubsamplingStrategy");
                    // Same transition as the ANS setter, but with the integer set to 2.
                    SamplingStrategyChanged();
                }
            }
        }
        public virtual bool UseSubsamplingStrategy
        {
            get
            {
                return m_iStrategyType == 3;
            }
            set
            {
                if (value)
                {
                    m_iStrategyType = 3;
                    OnPropertyChanged("UseANSStrategy");
                    OnPropertyChanged("UseCNNStrategy");
                    OnPropertyChanged("UseSubsamplingStrategy");
                    // Same transition with the integer set to 3, which turns on
                    // SubsamplingTabEnabled and turns off ANSCNNTabEnabled.
                    SamplingStrategyChanged();
                }
            }
        }

        /// <summary>
        /// Raises the two tab-enable properties that are computed from the strategy. A derived
        /// class can override this to refresh further strategy-dependent bindings, but it should
        /// still raise these two.
        /// </summary>
        public virtual void SamplingStrategyChanged()
        {
            OnPropertyChanged("ANSCNNTabEnabled");
            OnPropertyChanged("SubsamplingTabEnabled");
        }
        
        /// <summary>
        /// Computed from the strategy as true for strategy 1 or 2. The setter discards its value
        /// and only raises a notification, so a binding that writes back just causes a refresh.
        /// </summary>
        [XmlIgnore]
        public virtual bool ANSCNNTabEnabled
        {
            get
            {
                return (UseANSStrategy || UseCNNStrategy);
            }
            set
            {
                OnPropertyChanged("ANSCNNTabEnabled");
            }
        }
        /// <summary>
        /// True only for strategy 3. As with the ANS/CNN tab, the setter ignores the value it is
        /// given.
        /// </summary>
        [XmlIgnore]
        public virtual bool SubsamplingTabEnabled
        {
            get
            {
                return UseSubsamplingStrategy;
            }
            set
            {
                OnPropertyChanged("SubsamplingTabEnabled");
            }
        }




        #endregion Strategy

        #region Variables

        #region General Variable Lists
        /// <summary>
        /// For each list, the string field holds the form read from XML or a macro, the array is
        /// parsed from it on demand, and the TextDisplay caches what the UI shows. A null array or
        /// display means "rebuild on next read".
        /// </summary>
        private string m_ContinuousTargetsMacroString;
        private string[] m_ContinuousTargetsList;
        private string m_CategoricalTargetsMacroString;
        private string[] m_CategoricalTargetsList;
        private string m_ContinuousInputsMacroString;
        private string[] m_ContinuousInputsList;
        private string m_CategoricalInputsMacroString;
        private string[] m_CategoricalInputsList;

        #endregion

        /// <summary>
        /// During macro recording the getter builds the value from the current display through
        /// MacroValue and wraps it in double quotes. In every other mode it returns the stored
        /// string unchanged, which may be null.
        /// </summary>
        public string ContinuousTargets
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(ContinuousTargetsDisplay));
                }
                else
                {
                    return m_ContinuousTargetsMacroString;
                }
            }
            set
            {
                // Storing a new string nulls the array and the display so that both are rebuilt
                // from this string on their next read, and all three names are raised.
                m_ContinuousTargetsMacroString = value;
                m_ContinuousTargetsList = null;
                m_ContinuousTargetsDisplay = null;
                OnPropertyChanged("ContinuousTargets");
                OnPropertyChanged("ContinuousTargetsList");
                OnPropertyChanged("ContinuousTargetsDisplay");
            }
        }
        /// <summary>
        /// The array form is written only when neither macro recording nor a default-settings save
        /// is in progress. A macro therefore carries only the string form, while a default-settings
        /// save also drops the string through ShouldSerializeContinuousTargets, so neither form is
        /// written.
        /// </summary>
        public bool ShouldSerializeContinuousTargetsList()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual string[] ContinuousTargetsList
        {
            get
            {
                // Read from mediator when variable sharing
                if (UsePreviousVariableSelection
                    && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying)
                    && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // With shared selection, and outside copying and saving, the list is fetched
                    // live from the InputDescriptor on every read and never cached. During a copy
                    // or a save the node's own stored list is returned instead.
                    return ContinuousDependentsFromPreviousSelection();
                }
                else if (m_ContinuousTargetsList == null && m_ContinuousTargetsMacroString != null && InputDescriptor != null)
                {
                    // Parses lazily, and only when no array is held, a string exists and an
                    // InputDescriptor is available. Otherwise it returns whatever array is held,
                    // possibly null.
                    m_ContinuousTargetsList = InputDescriptor.VariablesStringToArray(m_ContinuousTargetsMacroString);
                }
                return m_ContinuousTargetsList;
            }
            set
            {
                // Assigning an array clears the string form, so outside macro recording
                // ContinuousTargets reads null afterwards, and it drops the display so the display
                // is rebuilt from the new array.
                m_ContinuousTargetsDisplay = null;
                m_ContinuousTargetsMacroString = null;
                m_ContinuousTargetsList = value;
                OnPropertyChanged("ContinuousTargetsList");
                OnPropertyChanged("ContinuousTargetsDisplay");
            }
        }
        /// <summary>
        /// Starts as an empty, non-null display, so nothing is built from the list until a setter
        /// or UsePreviousVariableSelection nulls this cache.
        /// </summary>
        private TextDisplay m_ContinuousTargetsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay ContinuousTargetsDisplay
        {
            get
            {
                // Rebuilds only when the cache is null. It goes through the ContinuousTargetsList
                // getter, so with shared selection the display reflects the upstream variables.
                if (m_ContinuousTargetsDisplay == null)
                {
                    if (ContinuousTargetsList != null)
                    {
                        m_ContinuousTargetsDisplay = this.InputDescriptor.TextDisplayForVariables(ContinuousTargetsList);
                    }
                    // Falls back to an empty display when the list is null or no display was
                    // produced, so bindings never receive null.
                    if (m_ContinuousTargetsDisplay == null)
                    {
                        m_ContinuousTargetsDisplay = new TextDisplay();
                    }
                }
                return m_ContinuousTargetsDisplay;
            }
        }

        /// <summary>
        /// Categorical targets follow the same string, array and display scheme as the continuous
        /// targets above, including the quoted macro value.
        /// </summary>
        public string CategoricalTargets
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(CategoricalTargetsDisplay));
                }
                else
                {
                    return m_CategoricalTargetsMacroString;
                }
            }
            set
            {
                m_CategoricalTargetsMacroString = value;
                m_CategoricalTargetsList = null;
                m_CategoricalTargetsDisplay = null;
                OnPropertyChanged("CategoricalTargets");
                OnPropertyChanged("CategoricalTargetsList");
                OnPropertyChanged("CategoricalTargetsDisplay");
            }
        }
        /// <summary>
        /// Same condition as for the continuous array: the array is left out of macros and
        /// default-settings saves.
        /// </summary>
        public bool ShouldSerializeCategoricalTargetsList()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual string[] CategoricalTargetsList
        {
            get
            {
                // Read from mediator when variable sharing
                if (UsePreviousVariableSelection && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // With shared selection this reads the categorical dependents from the
                    // InputDescriptor on every call and does not cache them.
                    return CategoricalDependentsFromPreviousSelection();
                }
                else if (m_CategoricalTargetsList == null && m_CategoricalTargetsMacroString != null && InputDescriptor != null)
                {
                    m_CategoricalTargetsList = InputDescriptor.VariablesStringToArray(m_CategoricalTargetsMacroString);
                }
                return m_CategoricalTargetsList;
            }
            set
            {
                m_CategoricalTargetsDisplay = null;
                m_CategoricalTargetsMacroString = null;
                m_CategoricalTargetsList = value;
                OnPropertyChanged("CategoricalTargetsList");
                OnPropertyChanged("CategoricalTargetsDisplay");
            }
        }
        /// <summary>
        /// Starts non-null, so the first real build happens only after the cache is cleared.
        /// </summary>
        private TextDisplay m_CategoricalTargetsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay CategoricalTargetsDisplay
        {
            get
            {
                if (m_CategoricalTargetsDisplay == null)
                {
                    if (CategoricalTargetsList != null)
                    {
                        m_CategoricalTargetsDisplay = this.InputDescriptor.TextDisplayForVariables(CategoricalTargetsList);
                    }
                    if (m_CategoricalTargetsDisplay == null)
                    {
                        m_CategoricalTargetsDisplay = new TextDisplay();
                    }
                }
                return m_CategoricalTargetsDisplay;
            }
        }
        /// <summary>
        /// Continuous inputs use the same three-form scheme as the targets.
        /// </summary>
        public string ContinuousInputs
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(ContinuousInputsDisplay));
                }
                else
                {
                    return m_ContinuousInputsMacroString;
                }
            }
            set
            {
                m_ContinuousInputsMacroString = value;
                m_ContinuousInputsList = null;
                m_ContinuousInputsDisplay = null;
                OnPropertyChanged("ContinuousInputs");
                OnPropertyChanged("ContinuousInputsList");
                OnPropertyChanged("ContinuousInputsDisplay");
            }
        }
        public bool ShouldSerializeContinuousInputsList()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual string[] ContinuousInputsList
        {
            get
            {
                // Read from mediator when variable sharing
                if (UsePreviousVariableSelection && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // Shared selection supplies the continuous predictors from the
                    // InputDescriptor.
                    return ContinuousPredictorsFromPreviousSelection();
                }
                else if (m_ContinuousInputsList == null && m_ContinuousInputsMacroString != null && InputDescriptor != null)
                {
                    m_ContinuousInputsList = InputDescriptor.VariablesStringToArray(m_ContinuousInputsMacroString);
                }
                return m_ContinuousInputsList;
            }
            set
            {
                m_ContinuousInputsDisplay = null;
                m_ContinuousInputsMacroString = null;
                m_ContinuousInputsList = value;
                OnPropertyChanged("ContinuousInputsList");
                OnPropertyChanged("ContinuousInputsDisplay");
                // Also raised here because IsMDHandlingGroupboxEnabled is derived from whether
                // ContinuousInputsList is null.
                OnPropertyChanged("IsMDHandlingGroupboxEnabled");
            }
        }
        /// <summary>
        /// Initialized to an empty display, like the other three caches.
        /// </summary>
        private TextDisplay m_ContinuousInputsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay ContinuousInputsDisplay
        {
            get
            {
                if (m_ContinuousInputsDisplay == null)
                {
                    if (ContinuousInputsList != null)
                    {
                        m_ContinuousInputsDisplay = this.InputDescriptor.TextDisplayForVariables(ContinuousInputsList);
                    }
                    if (m_ContinuousInputsDisplay == null)
                    {
                        m_ContinuousInputsDisplay = new TextDisplay();
                    }
                }
                return m_ContinuousInputsDisplay;
            }
        }
        /// <summary>
        /// Categorical inputs use the same three-form scheme as the other three lists.
        /// </summary>
        public string CategoricalInputs
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(CategoricalInputsDisplay));
                }
                else
                {
                    return m_CategoricalInputsMacroString;
                }
            }
            set
            {
                m_CategoricalInputsMacroString = value;
                m_CategoricalInputsList = null;
                m_CategoricalInputsDisplay = null;
                OnPropertyChanged("CategoricalInputs");
                OnPropertyChanged("CategoricalInputsList");
                OnPropertyChanged("CategoricalInputsDisplay");
            }
        }
        public bool ShouldSerializeCategoricalInputsList()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual string[] CategoricalInputsList
        {
            get
            {
                // Read from mediator when variable sharing
                if (UsePreviousVariableSelection && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // Shared selection supplies the categorical predictors from the
                    // InputDescriptor.
                    return CategoricalPredictorsFromPreviousSelection();
                }
                else if (m_CategoricalInputsList == null && m_CategoricalInputsMacroString != null && InputDescriptor != null)
                {
                    m_CategoricalInputsList = InputDescriptor.VariablesStringToArray(m_CategoricalInputsMacroString);
                }
                return m_CategoricalInputsList;
            }
            set
            {
                m_CategoricalInputsDisplay = null;
                m_CategoricalInputsMacroString = null;
                m_CategoricalInputsList = value;
                OnPropertyChanged("CategoricalInputsList");
                OnPropertyChanged("CategoricalInputsDisplay");
                // Raises IsMDHandlingGroupboxEnabled as well, so the missing-data group box is
                // re-evaluated whenever either input list is replaced.
                OnPropertyChanged("IsMDHandlingGroupboxEnabled");
            }
        }
        private TextDisplay m_CategoricalInputsDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay CategoricalInputsDisplay
        {
            get
            {
                if (m_CategoricalInputsDisplay == null)
                {
                    if (CategoricalInputsList != null)
                    {
                        m_CategoricalInputsDisplay = this.InputDescriptor.TextDisplayForVariables(CategoricalInputsList);
                    }
                    if (m_CategoricalInputsDisplay == null)
                    {
                        m_CategoricalInputsDisplay = new TextDisplay();
                    }
                }
                return m_CategoricalInputsDisplay;
            }
        }

        /// <summary>
        /// Null until WireCommands assigns it.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand ModifiedSelectVariablesCommand { get; set; }

        public void SelectVariablesCommandMethod(object val)
        {
            // Forwards to the model only when ModelInterface implements ISANNModel, passing
            // ParametersObject, which WireCommands stores. Otherwise the command does nothing.
            var spi = SANNModelInterface;
            if (spi != null)
            {
                spi.SelectVariablesCommandMethod(val,new ViewModelEventArgs(ParametersObject));
            }

        }

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand UsePreviousSelectionCommand { get; set; }

        /// <summary>
        /// Follows the same forwarding pattern as SelectVariablesCommandMethod and is likewise a
        /// no-op without an ISANNModel.
        /// </summary>
        public void UsePreviousSelectionCommandMethod(object val)
        {
            var spi = SANNModelInterface;
            if (spi != null)
            {
                spi.UsePreviousSelectionCommandMethod(val, new ViewModelEventArgs(ParametersObject));
            }
        }


        /// <summary>
        /// Continuous Dependent Variables from Data Miner UI
        /// </summary>
        string[] ContinuousDependentsFromPreviousSelection()
        {
            // Returns null without an InputDescriptor, and ContinuousTargetsList then also returns
            // null.
            if (InputDescriptor != null)
            {
                return InputDescriptor.ArrayContinuousDependentVariablesString();
            }
            return null;
        }
        /// <summary>
        /// Categorical Dependent Variables from Data Miner UI
        /// </summary>
        string[] CategoricalDependentsFromPreviousSelection()
        {
            // Returns null when no InputDescriptor is available.
            if (InputDescriptor != null)
            {
                return InputDescriptor.ArrayCategoricalDependentVariablesString();
            }
            return null;
        }

        /// <summary>
        /// Continuous Predictor Variables from Data Miner UI
        /// </summary>
        string[] ContinuousPredictorsFromPreviousSelection()
        {
            // Returns null when no InputDescriptor is available.
            if (InputDescriptor != null)
            {
                return InputDescriptor.ArrayContinuousPredictorVariables();
            }
            return null;
        }

        /// <summary>
        /// Categorical Predictor Variables from Data Miner UI
        /// </summary>
        string[] CategoricalPredictorsFromPreviousSelection()
        {
            // Returns null when no InputDescriptor is available.
            if (InputDescriptor != null)
            {
                return InputDescriptor.ArrayCategoricalPredictorVariables();
            }
            return null;
        }

        //override so OnPropertyChanged("ContinuousTargetsDisplay") is bound
        public override bool UsePreviousVariableSelection
        {
            get
            {
                // Auto-detection runs only while the base field is still null and an
                // InputDescriptor exists. It requires a dependent of the kind the analysis type
                // needs (continuous for regression, categorical for classification, none checked
                // for clustering or an unset type) and at least one predictor of either kind. For
                // example, regression with one continuous dependent, zero continuous predictors
                // and two categorical predictors gives icont 0 + icat 2 > 0, so sharing is
                // switched on. With no dependents the field stays unset and the base value is
                // returned.
                if (m_UsePreviousVariableSelection == null && InputDescriptor != null)
                {
                    string[] arVars;
                    bool fIsVar = true;
                    if (IsRegressionTypeAnalysis)
                    {
                        arVars = InputDescriptor.ArrayContinuousDependentVariablesString();
                        fIsVar = ((arVars == null ? 0 : arVars.Count()) > 0);
                    }
                    if (IsClassificationTypeAnalysis)
                    {
                        arVars = InputDescriptor.ArrayCategoricalDependentVariablesString();
                        fIsVar = ((arVars == null ? 0 : arVars.Count()) > 0);
                    }
                    if (fIsVar)
                    {
                        arVars = InputDescriptor.ArrayContinuousPredictorVariables();
                        int icont = arVars == null ? 0 : arVars.Count();
                        arVars = InputDescriptor.ArrayCategoricalPredictorVariables();
                        int icat = arVars == null ? 0 : arVars.Count();
                        fIsVar = ((icont + icat) > 0);
                    }
                    if (fIsVar)
                    {
                        // Goes through this class's own setter rather than the base, so the
                        // display caches are cleared and the bindings are notified.
                        UsePreviousVariableSelection = true;
                    }
                }
                return base.UsePreviousVariableSelection;
            }
            set
            {
                // All four display caches are dropped because switching sharing changes where
                // every list comes from, and each display rebuilds from its list getter on the
                // next read.
                base.UsePreviousVariableSelection = value;
                m_CategoricalInputsDisplay = null;
                m_ContinuousInputsDisplay = null;
                m_CategoricalTargetsDisplay = null;
                m_ContinuousTargetsDisplay = null;
                OnPropertyChanged("ContinuousTargetsDisplay");
                OnPropertyChanged("CategoricalTargetsDisplay");
                OnPropertyChanged("ContinuousInputsDisplay");
                OnPropertyChanged("CategoricalInputsDisplay");
                OnPropertyChanged("UsePreviousVariableSelection");
                OnPropertyChanged("IsMDHandlingGroupboxEnabled");
            }
        }
        #endregion

        #region Missing Data Handling

        /// <summary>
        /// Casewise deletion and mean substitution exclude each other only when one is turned on.
        /// Setting one to false does not set the other to true, so both can end up false.
        /// </summary>
        bool m_bMDCasewiseDeletion = true;

        public bool MDCasewiseDeletion
        {
            get
            {
                return m_bMDCasewiseDeletion;
            }
            set
            {
                m_bMDCasewiseDeletion = value;
                if (value)
                {
                    // This call cannot loop: the other setter receives false and so does not set
                    // this flag back.
                    MDMeanSubstitution = false;
                }
                OnPropertyChanged("MDCasewiseDeletion");
            }
        }
        bool m_bMDMeanSubstitution = false;

        public bool MDMeanSubstitution
        {
            get
            {
                return m_bMDMeanSubstitution;
            }
            set
            {
                m_bMDMeanSubstitution = value;
                if (value)
                {
                    // Receives false, so the casewise setter does not call back into this one.
                    MDCasewiseDeletion = false;
                }
                OnPropertyChanged("MDMeanSubstitution");
            }
        }
        [XmlIgnore]
        public bool IsMDHandlingGroupboxEnabled {
            get
            {
                // Always disabled when the time-series section is visible.
                if( IsTimeSeriesVisible == true )
                { return false; }
                else
                {
                    // Otherwise enabled whenever a continuous input array exists, including an
                    // empty one. The setter ignores its value and only raises the notification.
                    return this.ContinuousInputsList != null;
                }
            }
            set 
            { OnPropertyChanged("IsMDHandlingGroupboxEnabled");}
        }

        [XmlIgnore]
        public virtual bool RealTimeTrainingGraphTabEnabled
        {
            get
            {
                // Enabled for the CNN and subsampling strategies and disabled for ANS.
                return !UseANSStrategy;
            }
        }


        /// <summary>
        /// Only the selected strategy flag is written, as true. On load that single true assignment
        /// restores the integer, and the other two flags follow from it.
        /// </summary>
        public bool ShouldSerializeUseANSStrategy()
        {
            return UseANSStrategy;
        }
        public bool ShouldSerializeUseCNNStrategy()
        {
            return UseCNNStrategy;
        }
        public bool ShouldSerializeUseSubsamplingStrategy()
        {
            return UseSubsamplingStrategy;
        }

        /// <summary>
        /// Each variable string is written in every mode except a default-settings save. During
        /// macro recording the written value is the quoted macro form built by the getter.
        /// </summary>
        public virtual bool ShouldSerializeContinuousTargets()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }
        public virtual bool ShouldSerializeCategoricalTargets()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }
        public virtual bool ShouldSerializeContinuousInputs()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }
        public virtual bool ShouldSerializeCategoricalInputs()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }
        /// <summary>
        /// The inherited variable list is never written, because the four strings and arrays above
        /// carry the selection instead.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {
            return false;
        }
        /// <summary>
        /// determines if MDCasewiseDeletion should be serialized into data miner or stw
        /// </summary>
        public virtual bool ShouldSerializeMDCasewiseDeletion()
        {
            // Written only when true, so a saved file holds at most one of the two missing-data
            // flags, and loading sets it through a setter that clears the other.
            return this.MDCasewiseDeletion;
        }
        /// <summary>
        /// determines if MDMeanSubstitution should be serialized into data miner or stw
        /// </summary>
        public virtual bool ShouldSerializeMDMeanSubstitution()
        {
            return this.MDMeanSubstitution;
        }

        #endregion

        #region Sampling
        /// <summary>
        /// The three split percentages default to 70, 15 and 15, summing to 100, and the seed
        /// defaults to 1000. All three sample specifications start non-null, although the selection
        /// methods below can set them to null.
        /// </summary>
        bool m_bUseRandomSampling = true;
        double m_dTrainPercentage = 70.0;
        double m_dTestPercentage = 15.0;
        double m_dValidationPercentage = 15.0;
        int m_iSeedForSampling = 1000;
        bool m_bUseSamplingVariable;
        TestSampleSpecification m_oSANNTrainingSampleSpecification = new TestSampleSpecification();
        TestSampleSpecification m_oSANNTestSampleSpecification = new TestSampleSpecification();
        TestSampleSpecification m_oSANNValidationSampleSpecification = new TestSampleSpecification();

        public bool UseRandomSampling
        {
            get
            {
                return m_bUseRandomSampling;
            }
            set
            {
                m_bUseRandomSampling = value;
                if (value)
                {
                    // Same one-way exclusion as the missing-data flags: turning random sampling on
                    // turns the sampling variable off, but turning it off leaves the other flag
                    // untouched.
                    UseSamplingVariable = false;
                }
                OnPropertyChanged("UseRandomSampling");
            }
        }

        public bool UseSamplingVariable
        {
            get
            {
                return m_bUseSamplingVariable;
            }
            set
            {
                m_bUseSamplingVariable = value;
                if (value)
                {
                    // Turning the sampling variable on turns random sampling off. Setting it to
                    // false does not turn random sampling back on.
                    UseRandomSampling = false;
                }
                OnPropertyChanged("UseSamplingVariable");
            }
        }
        public double TrainPercentage
        {
            get
            {
                return m_dTrainPercentage;
            }
            set
            {
                // No range check is made here. Validate catches only the case where the three
                // percentages together exceed 100.
                m_dTrainPercentage = value;
                OnPropertyChanged("TrainPercentage");
            }
        }
        public double TestPercentage
        {
            get
            {
                return m_dTestPercentage;
            }
            set
            {
                m_dTestPercentage = value;
                OnPropertyChanged("TestPercentage");
            }
        }
        public double ValidationPercentage
        {
            get
            {
                return m_dValidationPercentage;
            }
            set
            {
                m_dValidationPercentage = value;
                OnPropertyChanged("ValidationPercentage");
            }
        }
        public int SeedForSampling
        {
            get
            {
                return m_iSeedForSampling;
            }
            set
            {
                m_iSeedForSampling = value;
                OnPropertyChanged("SeedForSampling");
            }
        }

        /// <summary>
        /// The setter also raises the matching display property so the bound text is rebuilt from
        /// the new specification.
        /// </summary>
        public TestSampleSpecification SANNTrainingSampleSpecification
        {
            get
            {
                return m_oSANNTrainingSampleSpecification;
            }
            set
            {
                m_oSANNTrainingSampleSpecification = value;
                OnPropertyChanged("SANNTrainingSampleSpecification");
                OnPropertyChanged("SANNTrainingSampleDisplay");
            }
        }

        public TestSampleSpecification SANNTestSampleSpecification
        {
            get
            {
                return m_oSANNTestSampleSpecification;
            }
            set
            {
                // Raises SANNTestingSampleDisplay, which is the name of the display property for
                // the test sample.
                m_oSANNTestSampleSpecification = value;
                OnPropertyChanged("SANNTestSampleSpecification");
                OnPropertyChanged("SANNTestingSampleDisplay");
            }
        }

        public TestSampleSpecification SANNValidationSampleSpecification
        {
            get
            {
                return m_oSANNValidationSampleSpecification;
            }
            set
            {
                m_oSANNValidationSampleSpecification = value;
                OnPropertyChanged("SANNValidationSampleSpecification");
                OnPropertyChanged("SANNValidationSampleDisplay");
            }
        }

        /// <summary>
        /// Empty displays returned by the display getters when the corresponding specification is
        /// missing or switched off.
        /// </summary>
        TextDisplay m_SANNTestingSampleDisplay = new TextDisplay();
        TextDisplay m_SANNTrainingSampleDisplay = new TextDisplay();
        TextDisplay m_SANNValidationSampleDisplay = new TextDisplay();

        /// <summary>
        /// Resolves the specification's variable through InputDescriptor and appends "-" and the
        /// selected code to both the long and short text, then copies the short text into the
        /// default text. For example, a short text "Group" with code "2" becomes "Group-2". A new
        /// display is built on every call.
        /// </summary>
        private TextDisplay ConstructSampleDisplay(TestSampleSpecification sampSpec)
        {
            var td = InputDescriptor.TextDisplayForVariables(sampSpec.VariableForAnalysisString);
            td.LongText = td.LongText + "-" + sampSpec.CodeSelected;
            td.ShortText = td.ShortText + "-" + sampSpec.CodeSelected;
            td.DefaultText = td.ShortText;
            return td;
        }

        [XmlIgnore]
        public TextDisplay SANNTestingSampleDisplay
        {
            get
            {
                // The display is rebuilt on every read while the specification exists and is on.
                // Otherwise a stored empty display is returned.
                if (SANNTestSampleSpecification != null && SANNTestSampleSpecification.StatusOn)
                {
                    return ConstructSampleDisplay(this.SANNTestSampleSpecification);
                }
                else
                {
                    return m_SANNTrainingSampleDisplay;
                }
            }
            set
            {
                // bound to
                OnPropertyChanged("SANNTestingSampleDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay SANNTrainingSampleDisplay
        {
            get
            {
                // Built fresh from the training specification when it exists and is on.
                if (SANNTrainingSampleSpecification != null && SANNTrainingSampleSpecification.StatusOn)
                {
                    return ConstructSampleDisplay(this.SANNTrainingSampleSpecification);
                }
                else
                {
                    return m_SANNTrainingSampleDisplay;
                }
            }
            set
            {
                // bound to
                OnPropertyChanged("SANNTrainingSampleDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay SANNValidationSampleDisplay
        {
            get
            {
                // Built fresh from the validation specification when it exists and is on.
                // Otherwise the stored empty validation display is returned.
                if (SANNValidationSampleSpecification != null && SANNValidationSampleSpecification.StatusOn)
                {
                    return ConstructSampleDisplay(this.SANNValidationSampleSpecification);
                }
                else
                {
                    return m_SANNValidationSampleDisplay;
                }
            }
            set
            {
                // bound to
                OnPropertyChanged("SANNValidationSampleDisplay");
            }
        }

        /// <summary>
        /// Null until WireCommands creates them.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand GetSANNTestSampleCommand { get; set; }
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand GetSANNTrainingSampleCommand { get; set; }
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand GetSANNValidationSampleCommand { get; set; }

        public void SANNTestSampleSelection(object val)
        {
            // Does nothing when no model interface is attached.
            if (ModelInterface != null)
            {
                if (SANNTestSampleSpecification == null)
                {
                    // Recreates the specification if an earlier cancelled selection left it null,
                    // so the labels below can be set on it.
                    SANNTestSampleSpecification = new TestSampleSpecification();
                }
                SANNTestSampleSpecification.DialogTitle = Support.Resource.ID_SANNSAMPLINGVARIABLE;
                SANNTestSampleSpecification.Description = Support.Resource.ID_SANN_SAMPLEDESCRIPTION;
                SANNTestSampleSpecification.CodeLabel = Support.Resource.ID_SANN_TESTINGCODELABEL;
                // The specification is handed to the model's event_GetTestSample handler inside
                // the event arguments. Whatever the handler leaves in Parameters becomes the new
                // specification.
                ViewModelEventArgs eventArgs = new ViewModelEventArgs(SANNTestSampleSpecification);
                ModelInterface.event_GetTestSample(val, eventArgs);
                if (eventArgs.Parameters != null)
                {
                    // The "as" cast turns anything that is not a TestSampleSpecification into
                    // null. Assigning through the property raises the display notification either
                    // way.
                    SANNTestSampleSpecification = eventArgs.Parameters as TestSampleSpecification;
                }
                else
                {
                    // A null result clears the specification, so the testing display falls back to
                    // its stored empty display.
                    SANNTestSampleSpecification = null;
                }
            }
        }

        /// <summary>
        /// Uses the same request-and-replace sequence as the test-sample selection, but with the
        /// training code label.
        /// </summary>
        public void SANNTrainingSampleSelection(object val)
        {
            if (ModelInterface != null)
            {
                if (SANNTrainingSampleSpecification == null)
                {
                    SANNTrainingSampleSpecification = new TestSampleSpecification();
                }
                SANNTrainingSampleSpecification.DialogTitle = Support.Resource.ID_SANNSAMPLINGVARIABLE;
                SANNTrainingSampleSpecification.Description = Support.Resource.ID_SANN_SAMPLEDESCRIPTION;
                SANNTrainingSampleSpecification.CodeLabel = Support.Resource.ID_SANN_TRAININGCODELABEL;

                ViewModelEventArgs eventArgs = new ViewModelEventArgs(SANNTrainingSampleSpecification);
                ModelInterface.event_GetTestSample(val, eventArgs);
                if (eventArgs.Parameters != null)
                {
                    SANNTrainingSampleSpecification = eventArgs.Parameters as TestSampleSpecification;
                }
                else
                {
                    SANNTrainingSampleSpecification = null;
                }
            }
        }

        /// <summary>
        /// Uses the same sequence with the validation code label, and the result is stored in
        /// SANNValidationSampleSpecification.
        /// </summary>
        public void SANNvalidationSampleSelection(object val)
        {
            if (ModelInterface != null)
            {
                if (SANNValidationSampleSpecification == null)
                {
                    SANNValidationSampleSpecification = new TestSampleSpecification();
                }
                SANNValidationSampleSpecification.DialogTitle = Support.Resource.ID_SANNSAMPLINGVARIABLE;
                SANNValidationSampleSpecification.Description = Support.Resource.ID_SANN_SAMPLEDESCRIPTION;
                SANNValidationSampleSpecification.CodeLabel = Support.Resource.ID_SANN_VALIDATIONCODELABEL;
                ViewModelEventArgs eventArgs = new ViewModelEventArgs(SANNValidationSampleSpecification);
                ModelInterface.event_GetTestSample(val, eventArgs);
                if (eventArgs.Parameters != null)
                {
                    SANNValidationSampleSpecification = eventArgs.Parameters as TestSampleSpecification;
                }
                else
                {
                    SANNValidationSampleSpecification = null;
                }
            }
        }
        #endregion
        #region Serialization
        public bool ShouldSerializeUseRandomSampling()
        {
            // Outside macro recording every sampling setting is always written. In a macro only
            // the active method's settings are recorded, so with random sampling on, the flag, the
            // three percentages and the seed are recorded while the sample specifications are not.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? UseRandomSampling : true;
        }
        public bool ShouldSerializeUseSamplingVariable()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? UseSamplingVariable : true;
        }
        public bool ShouldSerializeTrainPercentage()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? this.UseRandomSampling : true;
        }
        public bool ShouldSerializeTestPercentage()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? this.UseRandomSampling : true;
        }
        public bool ShouldSerializeValidationPercentage()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? this.UseRandomSampling : true;
        }
        public bool ShouldSerializeSeedForSampling()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? this.UseRandomSampling : true;
        }
        public bool ShouldSerializeSANNTrainingSampleSpecification()
        {
            // A macro records a specification only in sampling-variable mode and only when that
            // specification has both a variable and a code.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? (this.UseSamplingVariable && ShouldSerializeSampleSpecification(this.SANNTrainingSampleSpecification)) : true;
        }
        public bool ShouldSerializeSANNTestSampleSpecification()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? (this.UseSamplingVariable && ShouldSerializeSampleSpecification(this.SANNTestSampleSpecification)) : true;
        }
        public bool ShouldSerializeSANNValidationSampleSpecification()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? (this.UseSamplingVariable && ShouldSerializeSampleSpecification(this.SANNValidationSampleSpecification)) : true;
        }
        /// <summary>
        /// Returns false for a null specification or for a variable or code that is null, empty or
        /// whitespace. For example, a code of "  " trims to length 0, so the specification is
        /// skipped.
        /// </summary>
        protected bool ShouldSerializeSampleSpecification(TestSampleSpecification tSamp)
        {
            if (tSamp != null)
            {
                if (tSamp.VariableSelected == null || tSamp.VariableSelected.Trim().Length == 0)
                {
                    return false;
                }

                if (tSamp.CodeSelected == null || tSamp.CodeSelected.Trim().Length == 0)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        
        #endregion Serialization
        #endregion Sampling

        #region Subsampling

        /// <summary>
        /// Subsampling defaults to random subsampling of 70/15/15 percent with 2 subsamples and
        /// seed 1000.
        /// </summary>
        bool m_bUseRandomSubsampling = true;
        bool m_bUseBootstrapSubsampling = false;
        double m_dTrainSubsamplePercentage = 70;
        double m_dTestSubsamplePercentage = 15;
        double m_dValidationSubsamplePercentage = 15;
        int m_iNumberOfSubsamples = 2;
        int m_iSeedForSubsamples = 1000;

        public bool UseRandomSubsampling
        {
            get
            {
                return m_bUseRandomSubsampling;
            }
            set
            {
                m_bUseRandomSubsampling = value;
                if (value)
                {
                    // The same one-way exclusion as random sampling: enabling random subsampling
                    // disables bootstrap, but disabling it does not re-enable bootstrap.
                    UseBootstrapSubsampling = false;
                }
                OnPropertyChanged("UseRandomSubsampling");
            }
        }

        public bool UseBootstrapSubsampling
        {
            get
            {
                return m_bUseBootstrapSubsampling;
            }
            set
            {
                m_bUseBootstrapSubsampling = value;
                if (value)
                {
                    // Enabling bootstrap disables random subsampling.
                    UseRandomSubsampling = false;
                }
                OnPropertyChanged("UseBootstrapSubsampling");
            }
        }
        public double TrainSubsamplePercentage
        {
            get
            {
                return m_dTrainSubsamplePercentage;
            }
            set
            {
                m_dTrainSubsamplePercentage = value;
                OnPropertyChanged("TrainSubsamplePercentage");
            }
        }
        public double TestSubsamplePercentage
        {
            get
            {
                return m_dTestSubsamplePercentage;
            }
            set
            {
                m_dTestSubsamplePercentage = value;
                OnPropertyChanged("TestSubsamplePercentage");
            }
        }
        public double ValidationSubsamplePercentage
        {
            get
            {
                return m_dValidationSubsamplePercentage;
            }
            set
            {
                m_dValidationSubsamplePercentage = value;
                OnPropertyChanged("ValidationSubsamplePercentage");
            }
        }

        public int NumberOfSubsamples
        {
            get
            {
                return m_iNumberOfSubsamples;
            }
            set
            {
                m_iNumberOfSubsamples = value;
                OnPropertyChanged("NumberOfSubsamples");
            }
        }
        public int SeedForSubsamples
        {
            get
            {
                return m_iSeedForSubsamples;
            }
            set
            {
                m_iSeedForSubsamples = value;
                OnPropertyChanged("SeedForSubsamples");
            }
        }
        #region Serialization
        /// <summary>
        /// Every subsampling setting is written only while IsSubSamplingVisible is true. When it is
        /// false, none of them are saved and a load keeps the field defaults.
        /// </summary>
        public virtual bool ShouldSerializeTrainSubsamplePercentage()
        {
            return this.IsSubSamplingVisible;
        }
        public virtual bool ShouldSerializeTestSubsamplePercentage()
        {
            return this.IsSubSamplingVisible;
        }
        public virtual bool ShouldSerializeValidationSubsamplePercentage()
        {
            return this.IsSubSamplingVisible;
        }
        public virtual bool ShouldSerializeNumberOfSubsamples()
        {
            return this.IsSubSamplingVisible;
        }
        public virtual bool ShouldSerializeSeedForSubsamples()
        {
            return this.IsSubSamplingVisible;
        }

        public bool ShouldSerializeUseRandomSubsampling()
        {
            // The method flags are additionally written only when they are true, so at most one of
            // them appears in the output.
            return this.IsSubSamplingVisible && this.UseRandomSubsampling;
        }
        public bool ShouldSerializeUseBootstrapSubsampling()
        {
            return this.IsSubSamplingVisible && this.UseBootstrapSubsampling;
        }
        #endregion Serialization
        #endregion Subsampling

        #region Time Series

        /// <summary>
        /// Both time-step counts default to 1 and are not range-checked here.
        /// </summary>
        int m_iNumberOfTimeStepsUsedAsInputs = 1;
        int m_iNumberOfTimeStepsToPredict = 1;

        public int NumberOfTimeStepsUsedAsInputs
        {
            get
            {
                return m_iNumberOfTimeStepsUsedAsInputs;
            }
            set
            {
                m_iNumberOfTimeStepsUsedAsInputs = value;
                OnPropertyChanged("NumberOfTimeStepsUsedAsInputs");
            }
        }
        public int NumberOfTimeStepsToPredict
        {
            get
            {
                return m_iNumberOfTimeStepsToPredict;
            }
            set
            {
                m_iNumberOfTimeStepsToPredict = value;
                OnPropertyChanged("NumberOfTimeStepsToPredict");
            }
        }
        #region Serialization
        /// <summary>
        /// Written only while IsTimeSeriesVisible is true.
        /// </summary>
        public virtual bool ShouldSerializeNumberOfTimeStepsUsedAsInputs()
        {
            return this.IsTimeSeriesVisible;
        }
        public virtual bool ShouldSerializeNumberOfTimeStepsToPredict()
        {
            return this.IsTimeSeriesVisible;
        }
        #endregion Serialization
        #endregion Time Series

        #region Analysis Type

        /// <summary>
        /// All three analysis types start false and are not saved. Turning one on turns the other
        /// two off, and the false assignments do not cascade further. Which one is set decides the
        /// dependent check in UsePreviousVariableSelection.
        /// </summary>
        bool m_bIsClassification;
        bool m_bIsRegression;
        bool m_bClustering;
        [XmlIgnore]
        public bool IsClassificationTypeAnalysis
        {
            get
            {
                return m_bIsClassification;
            }
            set
            {
                m_bIsClassification = value;
                if (value)
                {
                    IsRegressionTypeAnalysis = false;
                    IsClusteringTypeAnalysis = false;
                }
                OnPropertyChanged("IsClassificationTypeAnalysis");
            }
        }
        [XmlIgnore]
        public bool IsRegressionTypeAnalysis
        {
            get
            {
                return m_bIsRegression;
            }
            set
            {
                m_bIsRegression = value;
                if (value)
                {
                    IsClassificationTypeAnalysis = false;
                    IsClusteringTypeAnalysis = false;
                }
                OnPropertyChanged("IsRegressionTypeAnalysis");
            }
        }

        [XmlIgnore]
        public bool IsClusteringTypeAnalysis
        {
            get
            {
                return m_bClustering;
            }
            set
            {
                m_bClustering = value;
                if (value)
                {
                    IsRegressionTypeAnalysis = false;
                    IsClassificationTypeAnalysis = false;
                }
                OnPropertyChanged("IsClusteringTypeAnalysis");
            }
        }
        #endregion Analysis Type
        #endregion General Tab

        #region Conventions

        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first. ParametersObject is then stored because
            // SelectVariablesCommandMethod and UsePreviousSelectionCommandMethod pass it on to the
            // model.
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            // Each command is rebuilt on every call, so bindings created before WireCommands see
            // null commands.
            ModifiedSelectVariablesCommand = new STATISTICA.NET.Include.Command.RelayCommand(SelectVariablesCommandMethod);
            GetSANNTestSampleCommand = new STATISTICA.NET.Include.Command.RelayCommand(SANNTestSampleSelection);
            GetSANNTrainingSampleCommand = new STATISTICA.NET.Include.Command.RelayCommand(SANNTrainingSampleSelection);
            GetSANNValidationSampleCommand = new STATISTICA.NET.Include.Command.RelayCommand(SANNvalidationSampleSelection);
            UsePreviousSelectionCommand = new STATISTICA.NET.Include.Command.RelayCommand(UsePreviousSelectionCommandMethod);
        }

        [XmlIgnore]
        public ISANNModel SANNModelInterface
        {
            get
            {
                // Returns null when no model interface is set or when it does not implement
                // ISANNModel. The two variable-selection command methods then do nothing.
                if ((ModelInterface != null) && (ModelInterface is ISANNModel))
                {
                    return ModelInterface as ISANNModel;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion Conventions

        #region Validation

        /// <summary>
        /// Failures are reported by throwing ValidateOnOKException with ShowDialogAgain, so the
        /// first failing rule stops validation and the dialog is shown again. The base Validate
        /// runs only when every check here passes, and its result is returned.
        /// </summary>
        public override bool Validate()
        {
            // General Tab Validations
            if (!this.UseSubsamplingStrategy) // For SAoSS Sub-sampling strategy, there's no sample size validation.
            {
                // The percentage check applies only when random sampling is on. For example, 70 +
                // 20 + 15 = 105 fails, while 70 + 15 + 15 = 100 and any smaller total pass.
                if (UseRandomSampling && TrainPercentage + TestPercentage + ValidationPercentage > 100)
                {
                    throw new ValidateOnOKException(Support.Resource.ERROR_SANN_SAMPLESIZE_INVALID)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
                if (this.UseSamplingVariable)
                {
                    // In sampling-variable mode a training specification that is switched on is
                    // required. The test and validation specifications are optional.
                    if (SANNTrainingSampleSpecification == null || SANNTrainingSampleSpecification.StatusOff)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_SANN_SAMPLETRAININGCODE_NOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    // The first set collects every analysis variable from all four lists, whether
                    // continuous or categorical, through their getters, so shared selections are
                    // included. The second set collects the variable chosen in each sample
                    // specification.
                    var continousanalysis = new HashSet<string>();
                    var sampleselectionanalysis = new HashSet<string>();
                    if (this.ContinuousInputsList != null) continousanalysis.UnionWith(this.ContinuousInputsList);
                    if (this.CategoricalInputsList != null) continousanalysis.UnionWith(this.CategoricalInputsList);
                    if (this.ContinuousTargetsList != null) continousanalysis.UnionWith(this.ContinuousTargetsList);
                    if (this.CategoricalTargetsList != null) continousanalysis.UnionWith(this.CategoricalTargetsList);
                    if (SANNTrainingSampleSpecification != null) sampleselectionanalysis.UnionWith(new List<string>{SANNTrainingSampleSpecification.VariableSelected});
                    if (SANNTestSampleSpecification != null) sampleselectionanalysis.UnionWith(new List<string>{SANNTestSampleSpecification.VariableSelected});
                    if (SANNValidationSampleSpecification != null) sampleselectionanalysis.UnionWith(new List<string>{SANNValidationSampleSpecification.VariableSelected});
                    // HashSet<string> uses the default case-sensitive ordinal comparer. For
                    // example, inputs {"A", "B"} with training variable "B" leave {"B"} after the
                    // intersection, and the overlap error is raised.
                    sampleselectionanalysis.IntersectWith(continousanalysis);
                    if (sampleselectionanalysis.Count > 0)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_SANN_SAMPLESELECTIONANALYSISOVERLAP)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }

            if (this.UseSubsamplingStrategy) // For SAoSS Subsampling strategy, there is this sample size validation.
            {
                // The subsampling strategy checks its own three percentages against the same 100
                // limit instead of the sampling percentages.
                if (TrainSubsamplePercentage + TestSubsamplePercentage + ValidationSubsamplePercentage > 100)
                {
                    throw new ValidateOnOKException(Support.Resource.ERROR_SANN_SAMPLESIZE_INVALID)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            // Reached only after all checks above have passed.
            return base.Validate();
        }
        #endregion Validation

        #endregion SAoSS General Specifications




    }
}
