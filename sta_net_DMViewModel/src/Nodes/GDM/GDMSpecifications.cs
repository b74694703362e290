/*
 * Holds the option values of an analysis node's settings dialog, built on the shared data-mining
 * Specifications base, and exposes them as bindable properties that raise change notifications
 * through OnPropertyChanged. Groups of bool options act as radio groups: a setter given true
 * clears the others, either directly or through their setters, and then re-raises every member.
 * Most array options live in a field reached three ways: a raw array property for normal XML
 * serialization, an object-typed XmlIgnore property that converts incoming arrays, and an
 * XmlElement string property that produces text only during macro recording. WireCommands must run
 * before the command properties hold anything, and each command handler forwards to a model event.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel;
using System.Linq;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    /// <summary>
    /// Specifications for the node.
    /// </summary>
    public class GDMSpecifications : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications
    {
        /// <summary>
        /// Backs the three prior-probability options with one value, so at most one of
        /// UseEstimatedPriors, UseEqualPriors and UseUserSpecifiedPriors can read true. The field
        /// holding it is never initialised, so it starts at the first member, Estimated, and
        /// estimated priors are the choice on a fresh object.
        /// </summary>
        private enum PriorProbabilities { Estimated, Equal, UserDefined }
        /// <summary>
        /// The command properties are XmlIgnore, so the command objects never enter the saved
        /// settings. They stay null until WireCommands creates them, and only this class can assign
        /// them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BetweenEffectDisplayDailogCommand { get; private set; }
        /// <summary>
        /// Bound to OkButton, which raises the model's OK event only while both the model and the
        /// parameters object are present.
        /// </summary>
        [XmlIgnore]
        public RelayCommand OkCommand { get; private set; }
        /// <summary>
        /// Bound to ApplyToAllFactor. Unlike most handlers, it passes this settings object, not the
        /// parameters object, to the model event.
        /// </summary>
        [XmlIgnore]
        public RelayCommand ApplyToAllFactorCommand { get; private set; }
        /// <summary>
        /// Bound to DependentVariableSelectionProfiler, which hands the profiler dependent
        /// selection to the model.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DependentVariableSelectionProfilerCommand { get; private set; }
        /// <summary>
        /// Bound to DependentVariableSelectionResids, which hands the residual dependent selection
        /// to the model.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DependentVariableSelectionResidsCommand { get; private set; }
        /// <summary>
        /// Bound to ApplyToAllDependent, which, like ApplyToAllFactor, passes this object itself as
        /// the event argument.
        /// </summary>
        [XmlIgnore]
        public RelayCommand ApplyToAllDependentCommand { get; private set; }
        /// <summary>
        /// Bound to GetFactorValues, which forwards to the model's factor-value event with the
        /// parameters object.
        /// </summary>
        [XmlIgnore]
        public RelayCommand GetFactorvaluesCommand { get; private set; }

        /// <summary>
        /// Single backing value for the prior radio group. Each of the three prior properties reads
        /// it by comparison and writes it only when given true.
        /// </summary>
        private PriorProbabilities m_Priors;
        /// <summary>
        /// User-entered prior values. The field is null until something assigns it, and it is
        /// serialized only while user-specified priors are selected.
        /// </summary>
        private double[] m_listUserSpecifiedPriorProbabilities;
        /// <summary>
        /// Variable names that feed the variable part of GraphListBoxSource. They are not
        /// serialized, because the property is XmlIgnore.
        /// </summary>
        private string[] m_VariableList;
        /// <summary>
        /// Starts as a default TextDisplay. The DependentCodeDisplay getter replaces it whenever
        /// dependent codes exist.
        /// </summary>
        private TextDisplay m_DependentCodeDisplay = new TextDisplay();
        private bool m_bWtsSelected;
        private bool m_bWghtdMomnts;
        private bool m_bDfEqualsNMinus1;
        /// <summary>
        /// The degrees-of-freedom pair starts with W-1 chosen and N-1 cleared, which keeps the pair
        /// exclusive from the first read.
        /// </summary>
        private bool m_bDfEqualsWMinus1 = true;
        private bool m_bCustomDesign;
        /// <summary>
        /// Cached effects text. For a default design it is rewritten on every read of
        /// BetweenEffectDisplay. For a custom design it holds whatever was last assigned or
        /// generated.
        /// </summary>
        private string m_sBetweenEffectsDisplay;
        /// <summary>
        /// The design pair starts with the default design chosen and the custom design cleared, so
        /// BetweenEffectDisplay generates its text until CustomDesign is set.
        /// </summary>
        private bool m_bDefaultDesign = true;
        /// <summary>
        /// Initial values for the three integer settings below. They are used until a setter or the
        /// deserializer replaces them, and no setter checks their range.
        /// </summary>
        private int m_iMethodDegree = 2;
        private int m_iSweepDelta = 7;
        private int m_iInverseDelta = 12;
        /// <summary>
        /// Built lazily by CategoricalFactorIndexDisplay the first time its DefaultText is null and
        /// a profiler dependent list exists.
        /// </summary>
        private TextDisplay m_CategoricalFactorIndexProfilerDisplay = new TextDisplay();
        private string[] m_DependentVariableProfiler;
        private bool m_bUserFactorValue;
        private double[] m_dUserDefinedFactorValue;
        /// <summary>
        /// The factor-setting group starts with the mean option chosen. The user-defined and
        /// optimum options start false.
        /// </summary>
        private bool m_bMeansFactorValue = true;
        private bool m_bOptimumFactorValue;
        /// <summary>
        /// Posterior probabilities start true and regression predicted values start false. The two
        /// setters keep these fields opposite from then on.
        /// </summary>
        private bool m_bPosteriorProb = true;
        private bool m_bRegressionPredictedValues;
        /// <summary>
        /// Shared index into the minimum, maximum and step arrays. It starts at 0, so the first
        /// predictor is shown until the index changes.
        /// </summary>
        private int m_iCategoricalFactorIndexProfiler;
        /// <summary>
        /// Parallel per-predictor arrays for the profiler grid. Each is read and written at
        /// CategoricalFactorIndexProfiler, so they must be long enough for every index the selector
        /// can take.
        /// </summary>
        private double[] m_dMinimunFactorValueArray;
        private double[] m_dMaximumFactorValueArray;
        private int[] m_iNumberOfSStepsArray;
        private bool m_bShowDesirabilityFunction;
        private string[] m_DependentProfilerItemSource;
        /// <summary>
        /// Per-dependent desirability settings, all indexed by DependentIndexProfiler: limit
        /// values, desirability levels at those limits, and the two curvature arrays.
        /// </summary>
        private double[] m_dLowValue;
        private double[] m_dMedValue;
        private double[] m_dHighValue;
        private int m_iDependentIndexProfiler;
        private double[] m_dLowDesirablility;
        private double[] m_dMedDesireability;
        private double[] m_dHighDesirablity;
        private double[] m_dCuratureLow;
        private double[] m_dCuratureHigh;
        private string[] m_sRedisDependentVariable;
        /// <summary>
        /// Holds the last array built by GraphListBoxSource. It is returned unchanged when no
        /// variable list exists.
        /// </summary>
        private string[] m_GraphListBoxSource;
        /// <summary>
        /// Flags of the model-building method group. Only Alleffects starts true, so all effects
        /// are used until another method is chosen.
        /// </summary>
        private bool m_bForwardStepwise;
        private bool m_bBackwardStepwise;
        private bool m_bForwardEntry;
        private bool m_bBackwardRemoval;
        private bool m_bBestSubset;
        private int m_iEffectTPForce;
        private bool m_bAlleffects = true;

        /// <summary>
        /// Entry and removal criteria for the stepwise methods. p-based building starts selected
        /// with 0.05 for both thresholds. The F thresholds start at 1.0, and the step limit starts
        /// at 100.
        /// </summary>
        private bool m_bUseFModelBuilding;
        private double m_dP1Enter = 0.05;
        private double m_dP2Remove = 0.05;
        private double m_dF1Enter = 1.0;
        private double m_dF2Remove = 1.0;
        private int m_iMaxSteps = 100;
        private bool m_bUsePModelBuilding = true;
        /// <summary>
        /// Selection criterion group. Wilks' lambda starts chosen, and the two misclassification
        /// options start false.
        /// </summary>
        private bool m_bWilksLambda = true;
        private bool m_bAnalysisMisclass;
        private bool m_bCrossValMisClass;
        /// <summary>
        /// Best-subset range and the number of subsets to show: 1, 3 and 10 until changed. No
        /// ordering between Start and Stop is enforced in this class.
        /// </summary>
        private int m_iStart = 1;
        private int m_iStop = 3;
        private int m_iSubsettoDisplay = 10;
        /// <summary>
        /// Zero acts as "unset". The MaxEffectstoForce getter then fills it from the predictor
        /// counts.
        /// </summary>
        private int m_iMaxEffectstoForce;


        #region Overrides
        /// <summary>
        /// used by the serialize to exclude the value from serializes
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            // This flag is never written to XML for this node.
            return false;
        }

        /// <summary>
        /// Overrides with additional code for graphs.
        /// This is the right-hand-side variable - categorical
        /// </summary>
        public override string SecondVariableString
        {
            // Reads pass straight to the base, so the categorical predictor list has a single
            // store shared with the base class.
            get
            {
                return base.SecondVariableString;
            }

            set
            {
                // The new list is stored before anything else, because every property re-raised
                // below, and UnifyVariableDisplay, reads the current list through the base.
                base.SecondVariableString = value;
                // Clearing the categorical predictors puts model building back on p-values. The
                // F-based option is hidden when categorical predictors exist; see Fvisibility.
                if (value == null)
                    UsePModelBuilding = true;

                // These dependent display properties are all derived from the categorical
                // predictor list. They must be re-raised after base.SecondVariableString has been
                // updated.
                OnPropertyChanged("EnablePredictorCodeSelectionButton");
                OnPropertyChanged("BetweenEffectDisplay");
                OnPropertyChanged("IsCategoricalFactorSelected");
                OnPropertyChanged("PredictorProfilerItemSource");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("SecondVariableDisplay");
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("Fvisibility");
                OnPropertyChanged("IsFactorCodesEnabled");
                // Runs after all notifications have been raised, so it works from the fully
                // updated list.
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Display text for the dependent codes
        /// </summary>
        [XmlIgnore]
        public TextDisplay DependentCodeDisplay
        {
            get
            {
                // Once dependent codes exist, the display is rebuilt on every read. Any value
                // assigned through the setter is then replaced by the "selected" text.
                if (this.FirstVariableCode != null)
                {
                    // The same "selected" text is used for all three TextDisplay values, so every
                    // display variant reads alike.
                    string text1 = Support.Resource.ID_SELECTED;
                    this.m_DependentCodeDisplay = new TextDisplay(text1, text1, text1);
                }
                // Before any dependent codes exist, this returns whatever is in the field: the
                // initial empty TextDisplay or the last value assigned through the setter.
                return this.m_DependentCodeDisplay;
            }
            set
            {
                // Only the field is replaced and a change raised. A display set here survives only
                // while FirstVariableCode stays null.
                this.m_DependentCodeDisplay = value;
                this.OnPropertyChanged("DependentCodeDisplay");
            }
        }

        /// <summary>
        /// Turns on estimated priors
        /// </summary>
        public bool UseEstimatedPriors
        {
            get
            {
                // The three prior options form one radio group backed by a single enum field.
                // Exactly one of them reads true at any time.
                return (this.m_Priors == PriorProbabilities.Estimated);
            }
            set
            {
                // Only a true value changes the choice. Assigning false leaves the current prior
                // in place, because the radio group clears the others by selecting one. All three
                // are re-raised so every radio button refreshes.
                if (value)
                {
                    m_Priors = PriorProbabilities.Estimated;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Used by the serialization
        /// </summary>
        public virtual bool ShouldSerializeUseEstimatedPriors()
        {
            // XmlSerializer calls ShouldSerialize<Name> to decide whether to write <Name>. Here
            // the flag is written only while it is the active choice.
            return UseEstimatedPriors;
        }

        /// <summary>
        /// Turns on equal priors
        /// </summary>
        public bool UseEqualPriors
        {
            // Equal priors are selected when the shared enum holds Equal. Reading this never
            // changes the selection.
            get
            {
                return (this.m_Priors == PriorProbabilities.Equal);
            }
            set
            {
                if (value)
                {
                    // A true value switches the shared enum to Equal. The other two prior
                    // properties then read false, because they compare the same field.
                    this.m_Priors = PriorProbabilities.Equal;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Used by the serialization
        /// </summary>
        public virtual bool ShouldSerializeUseEqualPriorProbablities()
        {
            // Reports true only while equal priors are the chosen option.
            return UseEqualPriors;
        }

        /// <summary>
        /// Turns on user specified priors
        /// </summary>
        public bool UseUserSpecifiedPriors
        {
            get
            {
                // User-specified priors are active when the enum holds UserDefined. The prior
                // array itself is stored separately and is not cleared when another option is
                // chosen.
                return (m_Priors == PriorProbabilities.UserDefined);
            }
            set
            {
                if (value)
                {
                    this.m_Priors = PriorProbabilities.UserDefined;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Used by the serialization
        /// </summary>
        public virtual bool ShouldSerializeUseUserSpecifiedPriors()
        {
            // Mirrors the getter, so the flag is written only while user-specified priors are
            // selected.
            return UseUserSpecifiedPriors;
        }

        /// <summary>
        /// Used by the serialization
        /// </summary>
        public double[] UserSpecifiedPriorsArray
        {
            get
            {
                // While a macro is being recorded, this raw array reads as null so the XML
                // serializer leaves it out. The same data is then written once, as text, by the
                // macro property that carries the XmlElement name. Outside recording, the array
                // serializes normally. Every *Array / string[] property below follows this
                // pattern.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_listUserSpecifiedPriorProbabilities != null)
                    return null;
                else
                    return m_listUserSpecifiedPriorProbabilities;
            }
            set
            {
                // Any non-null array is kept by reference, so later changes to the caller's array
                // also show here. Null clears the stored priors.
                if (value != null && value != null)
                {
                    m_listUserSpecifiedPriorProbabilities = value;
                }
                else
                {
                    m_listUserSpecifiedPriorProbabilities = null;
                }
            }
        }
        /// <summary>
        /// Used by the serialization
        /// </summary>
        public bool ShouldSerializeUserSpecifiedPriors()
        {
            // The user-defined prior values are written only when user-specified priors are the
            // active choice.
            return UseUserSpecifiedPriors;
        }

        /// <summary>
        /// Used by the serialization
        /// </summary>
        [XmlIgnore]
        public Object UserSpecifiedPriors
        {
            get
            {
                // Returns the raw array property, so during macro recording with priors set this
                // reads null, the same as UserSpecifiedPriorsArray.
                return UserSpecifiedPriorsArray;
            }
            set
            {
                // Accepts any array type from the caller and converts it to double[]. Null and
                // non-array values are ignored, so the stored priors are left unchanged.
                if (value != null && value is Array)
                {
                    // Incoming arrays of any element type go through the helper conversion to
                    // double[]. The result is stored through UserSpecifiedPriorsArray.
                    UserSpecifiedPriorsArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    UserSpecifiedPriorsArray = value as double[];
                }
            }
        }
        /// <summary>
        /// Used by the serialization
        /// </summary>
        [XmlElement("UserSpecifiedPriors")]
        public string UserSpecifiedPriorsMacroText
        {
            get
            {
                // Produces text only during macro recording. At all other times it returns null,
                // so the element is left out and the raw array property is written instead.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordDoubleArray(m_listUserSpecifiedPriorProbabilities);
                else
                    return null;
            }
            // The empty setter is kept because XmlSerializer only writes public properties that
            // have both a getter and a setter. Values written to this element are dropped when the
            // file is read back.
            set
            {
            }
        }
        /// <summary>
        /// Variable list used for graphs.
        /// </summary>
        [XmlIgnore]
        public string[] VariableList
        {
            get
            {
                // Returns the stored reference directly. Callers that modify the array change the
                // list used by the next GraphListBoxSource build.
                return m_VariableList;
            }

            set
            {
                // GraphListBoxSource is re-raised as well, because its variable entries are
                // rebuilt from this list on every read.
                m_VariableList = value;
                OnPropertyChanged("VariableList");
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        public override void WireCommands(Object pMainParametersObject)
        {
            // Base wiring runs first, and the parameters object is stored before the commands are
            // created. Every command handler below is inert while ParametersObject is null.
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            // Each command wraps a handler method of this object. The handlers are public and can
            // also be called directly.
            ApplyToAllFactorCommand = new RelayCommand(ApplyToAllFactor);
            ApplyToAllDependentCommand = new RelayCommand(ApplyToAllDependent);
            DependentVariableSelectionProfilerCommand = new RelayCommand(DependentVariableSelectionProfiler);
            DependentVariableSelectionResidsCommand = new RelayCommand(DependentVariableSelectionResids);
            this.BetweenEffectDisplayDailogCommand = new RelayCommand(this.BetweenEffectDisplayDailog);
            this.GetFactorvaluesCommand = new RelayCommand(this.GetFactorValues);
            OkCommand = new RelayCommand(OkButton);
        }

        #endregion

        #region Specific Properties

        /// <summary>
        /// A plain flag with no linked options in this class. Its setter only stores the value and
        /// raises the change.
        /// </summary>
        public bool WtsSelected
        {
            get
            {
                return m_bWtsSelected;
            }
            set
            {
                m_bWtsSelected = value;
                OnPropertyChanged("WtsSelected");
            }
        }
        public bool WghtdMomnts
        {
            get
            {
                return m_bWghtdMomnts;
            }
            // The two degrees-of-freedom options depend on weighted moments, so the bindings on
            // both are refreshed.
            set
            {
                m_bWghtdMomnts = value;
                OnPropertyChanged("WghtdMomnts");
                OnPropertyChanged("DfEqualsWMinus1");
                OnPropertyChanged("DfEqualsNMinus1");
            }
        }
        public bool DfEqualsWMinus1
        {
            get
            {
                return m_bDfEqualsWMinus1;
            }
            set
            {
                m_bDfEqualsWMinus1 = value;
                // Setting this true clears the N-1 option through its setter. Setting it false
                // leaves the other as it is, so both can end up false. The mutual calls stop
                // because only a true value triggers a clear.
                if (value)
                {
                    // The N-1 setter, given false, does not call back, so the mutual clearing ends
                    // after one step. Example: with N-1 true, setting W-1 true sets N-1 false, and
                    // both notifications fire.
                    DfEqualsNMinus1 = false;
                }
                OnPropertyChanged("DfEqualsWMinus1");
            }

        }
        public bool DfEqualsNMinus1
        {
            get
            {
                return m_bDfEqualsNMinus1;
            }
            set
            {
                // Mirror of DfEqualsWMinus1. A true value clears the W-1 option.
                m_bDfEqualsNMinus1 = value;
                if (value)
                {
                    // Symmetric with the W-1 setter. A true value clears W-1 through that setter,
                    // which raises its own change.
                    DfEqualsWMinus1 = false;
                }
                OnPropertyChanged("DfEqualsNMinus1");
            }
        }
        public bool DefaultDesign
        {
            get
            {
                return m_bDefaultDesign;
            }
            set
            {
                // A false value leaves CustomDesign untouched, so both design flags can read
                // false. BetweenEffectDisplay then still generates text, because it checks only
                // CustomDesign.
                m_bDefaultDesign = value;
                if (value)
                {
                    // The field is written directly so the CustomDesign setter does not run again.
                    // The notifications below refresh both options.
                    m_bCustomDesign = false;
                }
                OnPropertyChanged("DefaultDesign");
                OnPropertyChanged("CustomDesign");
                // Re-raised together with the design pair so a binding on that name refreshes when
                // the design choice changes.
                OnPropertyChanged("FactorialBetweenEffectDisplay");
            }
        }
        public bool CustomDesign
        {
            get
            {
                return m_bCustomDesign;
            }
            set
            {
                // Unlike DefaultDesign, this setter does not re-raise BetweenEffectDisplay. Its
                // text changes behaviour only on the next read.
                m_bCustomDesign = value;
                if (value)
                {
                    // The default flag field is cleared directly, without its setter, so
                    // FactorialBetweenEffectDisplay is not re-raised from here.
                    m_bDefaultDesign = false;
                }
                OnPropertyChanged("CustomDesign");
                OnPropertyChanged("DefaultDesign");
            }
        }

        public Boolean ShouldSerializeBetweenEffectDisplay()
        {
            // The effects text is written only for a custom design. A default design rebuilds it
            // from the variable lists on every read.
            return this.CustomDesign;
        }
        public string BetweenEffectDisplay
        {
            get
            {
                // For a default design the text is regenerated on every read, and any value
                // assigned earlier is overwritten. Third-list variables are joined with " + ".
                // Then " + " is added if categorical predictors exist. Then second-list variables
                // are joined with " | ". Example: third A,B and second C,D give 'A' + 'B' + 'C' |
                // 'D'.
                if (!CustomDesign)
                {
                    // One loop counter serves both joins. Each loop resets it to 0 before use.
                    int value;
                    string str2 = "";
                    // The third-list block needs both a list string and an input descriptor. If
                    // either is missing, nothing is added for that list and no " + " joiner is
                    // added either.
                    if ((this.ThirdVariableString != null) && (base.InputDescriptor != null))
                    {
                        string[] textArray1 = base.InputDescriptor.VariablesStringToArray(this.ThirdVariableString);
                        if ((textArray1 != null) && (textArray1.Length != 0))
                        {
                            value = 0;
                            // The loop stops one short of the end, so the last name is added
                            // without a trailing separator. Example: A,B,C gives 'A' + 'B' + then
                            // 'C'.
                            while (value < (textArray1.Length - 1))
                            {
                                str2 += "'" + textArray1[value] + "' + ";
                                value++;
                            }
                            str2 = str2 + "'" + textArray1[textArray1.Length - 1] + "'";
                        }
                        // The joiner depends only on the categorical count, not on whether any
                        // second-list name was produced below.
                        if (this.SecondVariablesCount > 0)
                        {
                            str2 = str2 + " + ";
                        }
                    }
                    // Second-list names are joined with " | " instead of " + ". This block runs
                    // whether or not the third list produced anything.
                    if ((this.SecondVariableString != null) && (base.InputDescriptor != null))
                    {
                        string[] textArray2 = base.InputDescriptor.VariablesStringToArray(this.SecondVariableString);
                        if ((textArray2 != null) && (textArray2.Length != 0))
                        {
                            value = 0;
                            while (value < (textArray2.Length - 1))
                            {
                                str2 += "'" + textArray2[value] + "' | ";
                                value++;
                            }
                            str2 = str2 + "'" + textArray2[textArray2.Length - 1] + "'";
                        }
                    }
                    // The generated text is kept in the field, so after a switch to a custom
                    // design, reads return this last generated text until a new one is assigned.
                    this.m_sBetweenEffectsDisplay = str2;
                }
                // When recording a macro, the text is wrapped in double quotes and any inner
                // double quotes become single quotes, so the macro string stays one literal.
                // Example: 'A' + "B" is recorded as "'A' + 'B'" inside double quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.m_sBetweenEffectsDisplay != null)
                {
                    return "\"" + this.m_sBetweenEffectsDisplay.Replace('"', '\'') + "\"";
                }
                else
                    return this.m_sBetweenEffectsDisplay;
            }
            set
            {
                // In a default design the assigned value is kept only until the next read
                // regenerates it. Only a custom design preserves it.
                this.m_sBetweenEffectsDisplay = value;
                this.OnPropertyChanged("BetweenEffectDisplay");
            }
        }
        /// <summary>
        /// Not serialized, so a settings object read back from XML keeps its initial degree of 2
        /// whatever was chosen before.
        /// </summary>
        [XmlIgnore]
        public int MethodDegree
        {
            get
            {
                return m_iMethodDegree;
            }
            set
            {
                // A change of degree also changes the generated effects text, so
                // EffectInBetweenDesign is re-raised.
                m_iMethodDegree = value;
                OnPropertyChanged("MethodDegree");
                OnPropertyChanged("EffectInBetweenDesign");
            }
        }
        /// <summary>
        /// Serialized as a plain int. No range is enforced here.
        /// </summary>
        public int SweepDelta
        {
            get
            {
                return m_iSweepDelta;
            }
            set
            {
                m_iSweepDelta = value;
                OnPropertyChanged("SweepDelta");
            }
        }
        /// <summary>
        /// Serialized as a plain int like SweepDelta. The setter stores any value.
        /// </summary>
        public int InverseDelta
        {
            get
            {
                return m_iInverseDelta;
            }
            set
            {
                m_iInverseDelta = value;
                OnPropertyChanged("InverseDelta");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay CategoricalFactorIndexDisplay
        {
            get
            {
                // The display is built only while its default text is still null. After that it
                // stays fixed until replaced through the setter. The text shows "selected" for one
                // or more profiler dependents and "none" for an empty list.
                if ((m_CategoricalFactorIndexProfilerDisplay.DefaultText == null) && DependentVariableProfiler != null)
                {
                    String[] itemSel = (String[])DependentVariableProfiler;
                    String defText = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_NONE;
                    // Any list with at least one entry counts as selected. An empty array keeps
                    // the "none" text.
                    if (itemSel.Length >= 1)
                    {
                        defText = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_SELECTED;
                    }
                    m_CategoricalFactorIndexProfilerDisplay = new TextDisplay(defText, defText, defText);
                }
                return (m_CategoricalFactorIndexProfilerDisplay);
            }
            set
            {
                m_CategoricalFactorIndexProfilerDisplay = value;
                OnPropertyChanged("CategoricalFactorIndexDisplay");
            }
        }

        /// <summary>
        /// Follows the same macro-recording pattern as the priors array. During recording with a
        /// list present it reads null, and the text form is written by the XmlElement property.
        /// </summary>
        public string[] DependentVariableProfiler
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_DependentVariableProfiler != null)
                    return null;
                else
                    return m_DependentVariableProfiler;
            }
            set
            {
                m_DependentVariableProfiler = value;
                OnPropertyChanged("DependentVariableProfiler");
                // The display is re-raised, but it is rebuilt only while its DefaultText is null,
                // so an already-built display keeps its text after a new list is assigned.
                OnPropertyChanged("CategoricalFactorIndexDisplay");
            }
        }
        [XmlIgnore]
        public Object DependentVariablesForProfiler
        {
            get
            {
                return DependentVariableProfiler;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Incoming arrays are converted element by element to string[] through the
                    // helper before they are stored.
                    DependentVariableProfiler = HelperFunctions.ConvertToArray<string>(value);
                }
                else if (value != null && value is string[])
                {
                    DependentVariableProfiler = value as string[];
                }
            }
        }
        [XmlElement("DependentVariablesForProfiler")]
        public string DependentVariablesForProfilerMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // The surrounding double quotes are trimmed from the stored entries
                    // themselves. The field keeps the trimmed names after recording, not only the
                    // recorded text.
                    if (m_DependentVariableProfiler != null)
                        for (int i = 0; i < m_DependentVariableProfiler.Length; i++)
                            m_DependentVariableProfiler[i] = m_DependentVariableProfiler[i].Trim('"');
                    // Records the array after the trim above, so the recorded names carry no
                    // surrounding quotes of their own.
                    return MacroRecordingHelper.recordArray<string>(m_DependentVariableProfiler);
                }
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Starts true, so factors are set at their means until another factor-setting option is
        /// chosen.
        /// </summary>
        public bool SetFactorsAtMean
        {
            get
            {
                return m_bMeansFactorValue;
            }
            set
            {
                // The three factor-setting choices are exclusive. A true value clears the other
                // two through their setters before its own field is set. A false value only clears
                // this one, so all three can read false.
                if (value)
                {
                    // The other two are cleared through their setters with false, which clear
                    // nothing further, so the chain is one level deep. Example: choosing the mean
                    // clears the optimum and raises its change, then this field is set.
                    SetFactorsAtUserDefinedValue = false;
                    SetFactorsAtOptimum = false;
                }
                m_bMeansFactorValue = value;
                OnPropertyChanged("SetFactorsAtMean");
            }
        }
        /// <summary>
        /// Exclusive with SetFactorsAtMean and SetFactorsAtOptimum, using the same
        /// clear-through-setter rule. Its values are kept in UserDefinedFactorValue.
        /// </summary>
        public bool SetFactorsAtUserDefinedValue
        {
            get
            {
                return m_bUserFactorValue;
            }
            set
            {
                if (value)
                {
                    SetFactorsAtMean = false;
                    SetFactorsAtOptimum = false;
                }
                m_bUserFactorValue = value;
                OnPropertyChanged("SetFactorsAtUserDefinedValue");
            }
        }
        /// <summary>
        /// The stored values are used only when factors are set at user-defined values. They are
        /// kept even when another factor option is chosen.
        /// </summary>
        public double[] UserDefinedFactorValue
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dUserDefinedFactorValue != null)
                    return null;
                else
                    return m_dUserDefinedFactorValue;
            }
            set
            {
                m_dUserDefinedFactorValue = value;
                OnPropertyChanged("UserDefinedFactorValue");
            }
        }
        public bool ShouldSerializeUserDefinedFactorValues()
        {
            // Reports true only while user-defined factor values are the chosen setting.
            return SetFactorsAtUserDefinedValue;
        }
        [XmlIgnore]
        public object UserDefinedFactorValues
        {
            get
            {
                return UserDefinedFactorValue;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Any incoming array is converted to double[] by the helper and stored through
                    // UserDefinedFactorValue, which raises the change.
                    UserDefinedFactorValue = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    UserDefinedFactorValue = value as double[];
                }
            }
        }
        [XmlElement("UserDefinedFactorValues")]
        public string UserDefinedFactorValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dUserDefinedFactorValue);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Third member of the factor-setting group. A true value clears the mean and user-defined
        /// options through their setters before this field is set.
        /// </summary>
        public bool SetFactorsAtOptimum
        {
            get
            {
                return m_bOptimumFactorValue;
            }
            set
            {
                if (value)
                {
                    SetFactorsAtUserDefinedValue = false;
                    SetFactorsAtMean = false;
                }
                m_bOptimumFactorValue = value;
                OnPropertyChanged("SetFactorsAtOptimum");
            }
        }
        public bool PosteriorProb
        {
            get
            {
                return m_bPosteriorProb;
            }
            set
            {
                m_bPosteriorProb = value;
                // These two options are always complementary. Writing either one sets the other
                // field to the opposite value. Only the property written raises a change, so a
                // binding on the other one is not refreshed.
                m_bRegressionPredictedValues = !value;
                OnPropertyChanged("PosteriorProb");
            }
        }
        /// <summary>
        /// Starts false, paired with PosteriorProb. Setting this writes both fields, so the two
        /// never read the same value after either setter runs.
        /// </summary>
        public bool RegressionPredictedValues
        {
            get
            {
                return m_bRegressionPredictedValues;
            }
            set
            {
                // The partner field is written first and the own field second. Only this
                // property's change is raised.
                m_bPosteriorProb = !value;
                m_bRegressionPredictedValues = value;
                OnPropertyChanged("RegressionPredictedValues");
            }
        }
        public int CategoricalFactorIndexProfiler
        {
            get
            {
                return m_iCategoricalFactorIndexProfiler;
            }
            set
            {
                // The minimum, maximum and step values shown are entries at this index in their
                // arrays. They are re-raised so the grid shows the newly selected factor.
                m_iCategoricalFactorIndexProfiler = value;
                OnPropertyChanged("CategoricalFactorIndexProfiler");
                OnPropertyChanged("MaximumFactorValue");
                OnPropertyChanged("MinimunFactorValue");
                OnPropertyChanged("NumberOfSSteps");
            }
        }
        [XmlIgnore]
        public string[] PredictorProfilerItemSource
        {
            get
            {
                // Categorical (second-list) variables come first, then the third list. The
                // profiler arrays are indexed in this same order. With no predictors at all the
                // result is null.
                if ((SecondVariablesCount + ThirdVariablesCount) > 0)
                {
                    if (SecondVariablesCount > 0)
                    {
                        if (this.ThirdVariablesCount > 0)
                        {
                            // The concatenation builds a new array on each read. Example:
                            // categorical C,D and third X give C,D,X, so index 2 addresses X in
                            // the profiler arrays.
                            return InputDescriptor.VariablesStringToArray(this.SecondVariableString).Concat<string>(InputDescriptor.VariablesStringToArray(this.ThirdVariableString)).ToArray<string>();
                        }
                        // With no third-list variables, the parsed categorical list is returned on
                        // its own.
                        return InputDescriptor.VariablesStringToArray(this.SecondVariableString);
                    }
                    // Reached only when there are third-list variables but no categorical ones.
                    return InputDescriptor.VariablesStringToArray(this.ThirdVariableString);
                }
                return null;
            }
            // The assigned value is ignored, because the list is derived. Assigning anything only
            // makes bindings re-read it.
            set
            {
                OnPropertyChanged("PredictorProfilerItemSource");
            }
        }
        /// <summary>
        /// Per-predictor minimums for the profiler grid. During macro recording with data present
        /// this reads null, and FactorGridMinValuesMacroString writes the text form.
        /// </summary>
        public double[] MinimunFactorValueArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dMinimunFactorValueArray != null)
                    return null;
                else
                    return m_dMinimunFactorValueArray;
            }
            set
            {
                m_dMinimunFactorValueArray = value;
                OnPropertyChanged("MinimunFactorValueArray");
            }
        }
        [XmlIgnore]
        public double MinimunFactorValue
        {
            get
            {
                // A negative index, or no array, yields 0.0. An index at or past the array length
                // throws.
                if (MinimunFactorValueArray != null && CategoricalFactorIndexProfiler >= 0)
                {
                    // An index at or beyond the array length throws here, so the array must cover
                    // every entry of PredictorProfilerItemSource.
                    return MinimunFactorValueArray[CategoricalFactorIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (MinimunFactorValueArray != null)
                {
                    // Writes into the stored array in place, so every holder of the array
                    // reference sees the change. With no array the value is dropped and no change
                    // is raised.
                    MinimunFactorValueArray[CategoricalFactorIndexProfiler] = value;
                    OnPropertyChanged("MinimunFactorValue");
                    OnPropertyChanged("MinimunFactorValueArray");
                }
            }
        }
        public bool ShouldSerializeFactorGridMinValues()
        {
            // The factor grid minimum, maximum and step arrays are always offered for writing,
            // whatever the profiler options.
            return true;
        }
        [XmlIgnore]
        public Object FactorGridMinValues
        {
            get
            {
                // Returns the raw array property, so during recording it reads null like
                // MinimunFactorValueArray.
                return MinimunFactorValueArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Any incoming array is converted to double[] by the helper and stored through
                    // MinimunFactorValueArray, which raises only its own change.
                    MinimunFactorValueArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    MinimunFactorValueArray = value as double[];
                }
            }
        }
        [XmlElement("FactorGridMinValues")]
        public string FactorGridMinValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dMinimunFactorValueArray);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Per-predictor maximums, paired with MinimunFactorValueArray and read at the same
        /// CategoricalFactorIndexProfiler index.
        /// </summary>
        public double[] MaximumFactorValueArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dMaximumFactorValueArray != null)
                    return null;
                else
                    return m_dMaximumFactorValueArray;
            }
            set
            {
                m_dMaximumFactorValueArray = value;
                OnPropertyChanged("MaximumFactorValueArray");
            }
        }
        [XmlIgnore]
        public double MaximumFactorValue
        {
            get
            {
                // Same rules as the minimum: no array or a negative index reads 0.0, and a
                // too-large index throws.
                if (MaximumFactorValueArray != null && CategoricalFactorIndexProfiler >= 0)
                {
                    return MaximumFactorValueArray[CategoricalFactorIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (MaximumFactorValueArray != null)
                {
                    // Writes in place at the current index. As with the minimum, the setter does
                    // no index check, and with no array the value is dropped silently.
                    MaximumFactorValueArray[CategoricalFactorIndexProfiler] = value;
                    OnPropertyChanged("MaximumFactorValue");
                    OnPropertyChanged("MaximumFactorValueArray");
                }
            }
        }
        public bool ShouldSerializeFactorGridMaxValues()
        {
            // Always true, so the maximum array is offered for writing whatever the profiler
            // options, like the minimum and step arrays.
            return true;
        }
        [XmlIgnore]
        public Object FactorGridMaxValues
        {
            get
            {
                return MaximumFactorValueArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Converted to double[] by the helper before being stored through
                    // MaximumFactorValueArray.
                    MaximumFactorValueArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    MaximumFactorValueArray = value as double[];
                }
            }
        }
        [XmlElement("FactorGridMaxValues")]
        public string FactorGridMaxValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dMaximumFactorValueArray);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Per-predictor step counts as int[], indexed by CategoricalFactorIndexProfiler like the
        /// minimum and maximum arrays.
        /// </summary>
        public int[] NumberOfSStepsArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_iNumberOfSStepsArray != null)
                    return null;
                else
                    return m_iNumberOfSStepsArray;
            }
            set
            {
                m_iNumberOfSStepsArray = value;
                OnPropertyChanged("NumberOfSStepsArray");
            }
        }
        [XmlIgnore]
        public int NumberOfSSteps
        {
            get
            {
                // With no step array, or a negative index, the step count reads as 1.
                if (NumberOfSStepsArray != null && CategoricalFactorIndexProfiler >= 0)
                {
                    return NumberOfSStepsArray[CategoricalFactorIndexProfiler];
                }
                else
                    return 1;
            }
            set
            {
                if (NumberOfSStepsArray != null)
                {
                    // Writes in place at the current index. With no step array the value is
                    // dropped and no change is raised.
                    NumberOfSStepsArray[CategoricalFactorIndexProfiler] = value;
                    OnPropertyChanged("NumberOfSSteps");
                    OnPropertyChanged("NumberOfSStepsArray");
                }
            }
        }
        public bool ShouldSerializeFactorGridSteps()
        {
            // Always true, matching the minimum and maximum grid arrays.
            return true;
        }
        [XmlIgnore]
        public Object FactorGridSteps
        {
            get
            {
                return NumberOfSStepsArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Any array type is converted to int[], matching the step counts.
                    NumberOfSStepsArray = HelperFunctions.ConvertToArray<int>(value);
                }
                else if (value != null && value is double[])
                {
                    NumberOfSStepsArray = value as int[];
                }
            }
        }
        [XmlElement("FactorGridSteps")]
        public string FactorGridStepsMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<int>(m_iNumberOfSStepsArray);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Gates the writing of the six desirability arrays through their ShouldSerialize methods.
        /// Turning it off keeps the arrays in memory.
        /// </summary>
        public bool ShowDesirabilityFunction
        {
            get
            {
                return m_bShowDesirabilityFunction;
            }
            set
            {
                m_bShowDesirabilityFunction = value;
                OnPropertyChanged("ShowDesirabilityFunction");
            }
        }
        /// <summary>
        /// List of dependents offered to the desirability profiler. During macro recording with a
        /// list present it reads null, and ProfilerDependentsMacroString carries it.
        /// </summary>
        public string[] DependentProfilerItemSource
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_DependentProfilerItemSource != null)
                    return null;
                else
                    return m_DependentProfilerItemSource;
            }
            set
            {
                m_DependentProfilerItemSource = value;
                // Only this property is re-raised. DependentIndexProfiler and the per-dependent
                // values are not refreshed by a new list.
                OnPropertyChanged("DependentProfilerItemSource");
            }
        }
        [XmlIgnore]
        public Object ProfilerDependents
        {
            get
            {
                return DependentProfilerItemSource;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Incoming arrays are converted to string[] by the helper. Unlike the profiler
                    // and residual dependent lists, no quote trimming is done when this list is
                    // recorded.
                    DependentProfilerItemSource = HelperFunctions.ConvertToArray<string>(value);
                }
                else if (value != null && value is string[])
                {
                    DependentProfilerItemSource = value as string[];
                }
            }
        }
        [XmlElement("ProfilerDependents")]
        public string ProfilerDependentsMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_DependentProfilerItemSource);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Per-dependent low limits. Like the other desirability arrays, it is serialized raw
        /// except during macro recording.
        /// </summary>
        public double[] LowValueArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dLowValue != null)
                    return null;
                else
                    return m_dLowValue;
            }
            set
            {
                m_dLowValue = value;
                OnPropertyChanged("LowValueArray");
            }
        }
        [XmlIgnore]
        public double LowValue
        {
            get
            {
                // The desirability values for each dependent are indexed by
                // DependentIndexProfiler. Without an array, or with a negative index, the low and
                // medium limits read as 0.0 in the getters that follow.
                if (LowValueArray != null && DependentIndexProfiler >= 0)
                {
                    // An index at or past the array length throws. The array must have one entry
                    // for each dependent that DependentIndexProfiler can select.
                    return LowValueArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (LowValueArray != null)
                {
                    // Writes at DependentIndexProfiler without checking it, so a negative or
                    // out-of-range index throws here, while the getter returns 0.0 for a negative
                    // one.
                    LowValueArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("LowValue");
                    OnPropertyChanged("LowValueArray");
                }
            }
        }
        public bool ShouldSerializeLowFactorValues()
        {
            // The desirability limit, desirability level and curvature arrays are written only
            // while the desirability function is shown.
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object LowFactorValues
        {
            get
            {
                return LowValueArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Any incoming array is converted to double[] and stored through
                    // LowValueArray, which raises the change.
                    LowValueArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    LowValueArray = value as double[];
                }
            }
        }
        [XmlElement("LowFactorValues")]
        public string LowFactorValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dLowValue);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Per-dependent medium limits, indexed like the low and high limits.
        /// </summary>
        public double[] MedValueArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dMedValue != null)
                    return null;
                else
                    return m_dMedValue;
            }
            set
            {
                m_dMedValue = value;
                OnPropertyChanged("MedValueArray");
            }
        }
        [XmlIgnore]
        public double MedValue
        {
            get
            {
                if (MedValueArray != null && DependentIndexProfiler >= 0)
                {
                    return MedValueArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (MedValueArray != null)
                {
                    // In-place write at the current dependent index. With no array the value is
                    // dropped and no change is raised.
                    MedValueArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("MedValue");
                    OnPropertyChanged("MedValueArray");
                }
            }
        }
        public bool ShouldSerializeMediumFactorValues()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object MediumFactorValues
        {
            get
            {
                return MedValueArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    MedValueArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    MedValueArray = value as double[];
                }
            }
        }
        [XmlElement("MediumFactorValues")]
        public string MediumFactorValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dMedValue);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Per-dependent high limits, the third of the three limit arrays.
        /// </summary>
        public double[] HighValueArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dHighValue != null)
                    return null;
                else
                    return m_dHighValue;
            }
            set
            {
                m_dHighValue = value;
                OnPropertyChanged("HighValueArray");
            }
        }
        [XmlIgnore]
        public double HighValue
        {
            get
            {
                // No array or a negative index reads 0.0, like the low and medium limits.
                if (HighValueArray != null && DependentIndexProfiler >= 0)
                {
                    return HighValueArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (HighValueArray != null)
                {
                    // Writes in place. Every holder of the HighValueArray reference sees the new
                    // entry.
                    HighValueArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("HighValue");
                    OnPropertyChanged("HighValueArray");
                }
            }
        }
        public bool ShouldSerializeHighFactorValues()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object HighFactorValues
        {
            get
            {
                return HighValueArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    HighValueArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    HighValueArray = value as double[];
                }
            }
        }
        [XmlElement("HighFactorValues")]
        public string HighFactorValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dHighValue);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Selects which entry of every desirability array the scalar properties show. Only this
        /// property is re-raised, so the scalar values are not re-raised along with it.
        /// </summary>
        public int DependentIndexProfiler
        {
            get
            {
                return m_iDependentIndexProfiler;
            }
            set
            {
                m_iDependentIndexProfiler = value;
                OnPropertyChanged("DependentIndexProfiler");
            }
        }
        /// <summary>
        /// Desirability level at the low limit, one entry for each dependent.
        /// </summary>
        public double[] LowDesirabilityArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dLowDesirablility != null)
                    return null;
                else
                    return m_dLowDesirablility;
            }
            set
            {
                m_dLowDesirablility = value;
                OnPropertyChanged("LowDesirabilityArray");
            }
        }
        [XmlIgnore]
        public double LowDesirability
        {
            get
            {
                // No array or a negative index reads 0.0. The medium and high desirability getters
                // fall back to 0.5 and 1.0 instead.
                if (LowDesirabilityArray != null && DependentIndexProfiler >= 0)
                {
                    return LowDesirabilityArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (LowDesirabilityArray != null)
                {
                    LowDesirabilityArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("LowDesirability");
                    OnPropertyChanged("LowDesirabilityArray");
                }
            }
        }
        public bool ShouldSerializeDesirabilityLowValues()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object DesirabilityLowValues
        {
            get
            {
                return LowDesirabilityArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    LowDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    LowDesirabilityArray = value as double[];
                }
            }
        }
        [XmlElement("DesirabilityLowValues")]
        public string DesirabilityLowValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dLowDesirablility);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Desirability level at the medium limit, one entry for each dependent.
        /// </summary>
        public double[] MedDesirabilityArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dMedDesireability != null)
                    return null;
                else
                    return m_dMedDesireability;
            }
            set
            {
                m_dMedDesireability = value;
                OnPropertyChanged("MedDesirabilityArray");
            }
        }
        [XmlIgnore]
        public double MedDesirability
        {
            get
            {
                if (MedDesirabilityArray != null && DependentIndexProfiler >= 0)
                {
                    return MedDesirabilityArray[DependentIndexProfiler];
                }
                else
                    return 0.5;
            }
            set
            {
                if (MedDesirabilityArray != null)
                {
                    MedDesirabilityArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("MedDesirability");
                    OnPropertyChanged("MedDesirabilityArray");
                }
            }
        }
        public bool ShouldSerializeDesirabilityMedValues()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object DesirabilityMedValues
        {
            get
            {
                return MedDesirabilityArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    MedDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    MedDesirabilityArray = value as double[];
                }
            }
        }
        [XmlElement("DesirabilityMedValues")]
        public string DesirabilityMedValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dMedDesireability);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Desirability level at the high limit, one entry for each dependent.
        /// </summary>
        public double[] HighDesirabilityArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dHighDesirablity != null)
                    return null;
                else
                    return m_dHighDesirablity;
            }
            set
            {
                m_dHighDesirablity = value;
                OnPropertyChanged("HighDesirabilityArray");
            }
        }
        [XmlIgnore]
        public double HighDesirability
        {
            get
            {
                if (HighDesirabilityArray != null && DependentIndexProfiler >= 0)
                {
                    return HighDesirabilityArray[DependentIndexProfiler];
                }
                else
                    return 1.0;
            }
            set
            {
                if (HighDesirabilityArray != null)
                {
                    HighDesirabilityArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("HighDesirability");
                    OnPropertyChanged("HighDesirabilityArray");
                }
            }
        }
        public bool ShouldSerializeDesirabilityHighValues()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object DesirabilityHighValues
        {
            get
            {
                return HighDesirabilityArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    HighDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    HighDesirabilityArray = value as double[];
                }
            }
        }
        [XmlElement("DesirabilityHighValues")]
        public string DesirabilityHighValuesMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dHighDesirablity);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// The first curvature array. It is written under the element name CurvatureParametersS,
        /// while the high one uses CurvatureParametersT.
        /// </summary>
        public double[] CuratureLowArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dCuratureLow != null)
                    return null;
                else
                    return m_dCuratureLow;
            }
            set
            {
                m_dCuratureLow = value;
                OnPropertyChanged("CuratureLowArray");
            }
        }
        [XmlIgnore]
        public double CuratureLow
        {
            get
            {
                if (CuratureLowArray != null && DependentIndexProfiler >= 0)
                {
                    // Indexed by DependentIndexProfiler like every other desirability array. A
                    // too-large index throws.
                    return CuratureLowArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (CuratureLowArray != null)
                {
                    CuratureLowArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("CuratureLow");
                    OnPropertyChanged("CuratureLowArray");
                }
            }
        }
        public bool ShouldSerializeCurvatureParametersS()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object CurvatureParametersS
        {
            get
            {
                return CuratureLowArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Incoming arrays are converted to double[] before being stored through
                    // CuratureLowArray.
                    CuratureLowArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    CuratureLowArray = value as double[];
                }
            }
        }
        [XmlElement("CurvatureParametersS")]
        public string CurvatureParametersSMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dCuratureLow);
                else
                    return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// The second curvature array, written under CurvatureParametersT.
        /// </summary>
        public double[] CuratureHighArray
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_dCuratureHigh != null)
                    return null;
                else
                    return m_dCuratureHigh;
            }
            set
            {
                m_dCuratureHigh = value;
                OnPropertyChanged("CuratureHighArray");
            }
        }
        [XmlIgnore]
        public double CuratureHigh
        {
            get
            {
                if (CuratureHighArray != null && DependentIndexProfiler >= 0)
                {
                    return CuratureHighArray[DependentIndexProfiler];
                }
                else
                    return 0.0;
            }
            set
            {
                if (CuratureHighArray != null)
                {
                    // Writes in place at the current dependent index. With no array the value is
                    // dropped silently.
                    CuratureHighArray[DependentIndexProfiler] = value;
                    OnPropertyChanged("CuratureHigh");
                    OnPropertyChanged("CuratureHighArray");
                }
            }
        }
        public bool ShouldSerializeCurvatureParametersT()
        {
            return ShowDesirabilityFunction;
        }
        [XmlIgnore]
        public Object CurvatureParametersT
        {
            get
            {
                return CuratureHighArray;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Converted by the helper and stored through CuratureHighArray, which raises
                    // the change.
                    CuratureHighArray = HelperFunctions.ConvertToDoubleArray(value);
                }
                else if (value != null && value is double[])
                {
                    CuratureHighArray = value as double[];
                }
            }
        }
        [XmlElement("CurvatureParametersT")]
        public string CurvatureParametersTMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<double>(m_dCuratureHigh);
                else
                    return null;
            }
            set
            {
            }
        }

        //properties for dependent profiler checkbox
        [XmlIgnore]
        public Boolean OneDependentSelected
        {
            get
            {
                // Becomes true only when exactly one dependent is selected. Zero, or two or more,
                // read false.
                if (FirstVariablesCount == 1)
                {
                    return true;
                }
                else
                    return false;
            }
            set
            {
                // The value is ignored. This property is derived from the dependent count, so
                // assigning it only refreshes bindings.
                OnPropertyChanged("OneDependentSelected");
            }
        }
        [XmlIgnore]
        public Boolean IsCategoricalFactorSelected
        {
            get
            {
                // Shares its source with Fvisibility, so the categorical options appear exactly
                // when the F option is hidden.
                if (SecondVariablesCount > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            set
            {
                // Assigning only re-raises the change. The value comes from the categorical count,
                // which the SecondVariableString setter also re-raises.
                OnPropertyChanged("IsCategoricalFactorSelected");
            }
        }
        [XmlIgnore]
        public Boolean IsDependentCodeSelected
        {
            get
            {
                // One or more dependents make this true, unlike OneDependentSelected, which needs
                // exactly one.
                if (FirstVariablesCount > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("IsDependentCodeSelected");
            }
        }

        /// <summary>
        /// Dependents chosen for residual output. During macro recording with a list present it
        /// reads null, and DependentVariablesForResidualsMacroString writes the text form.
        /// </summary>
        public string[] RedisDependentVariable
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                        && m_sRedisDependentVariable != null)
                    return null;
                else
                    return m_sRedisDependentVariable;
            }
            set
            {
                m_sRedisDependentVariable = value;
                OnPropertyChanged("RedisDependentVariable");
            }
        }
        [XmlIgnore]
        public Object DependentVariablesForResiduals
        {
            get
            {
                return RedisDependentVariable;
            }
            set
            {
                if (value != null && value is Array)
                {
                    // Incoming arrays are converted to string[] by the helper and stored through
                    // RedisDependentVariable.
                    RedisDependentVariable = HelperFunctions.ConvertToArray<string>(value);
                }
                else if (value != null && value is string[])
                {
                    RedisDependentVariable = value as string[];
                }
            }
        }

        [XmlElement("DependentVariablesForResiduals")]
        public string DependentVariablesForResidualsMacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Before recording, the surrounding quotes of each residual dependent name are
                    // dropped, as is done for the profiler list.
                    if (m_sRedisDependentVariable != null)
                        for (int i = 0; i < m_sRedisDependentVariable.Length; i++)
                            m_sRedisDependentVariable[i] = m_sRedisDependentVariable[i].Trim('"');
                    // Records the array after the quote trim above, so names that arrived quoted
                    // are written without their own quotes.
                    return MacroRecordingHelper.recordArray<string>(m_sRedisDependentVariable);
                }
                else
                    return null;
            }
            set
            {
            }
        }

        //properties for graphs

        [XmlIgnore]
        public String[] GraphListBoxSource
        {
            get
            {
                if (VariableList != null)
                {
                    // Eighteen fixed residual-graph entries come first, then one entry for each
                    // variable. Example: 3 variables give 21 items, with the variables at
                    // positions 18 to 20. The array is rebuilt on every read, so callers get a new
                    // instance. With no variable list, the previous array, or null, is returned.
                    m_GraphListBoxSource = new String[VariableList.Length + 18];
                    m_GraphListBoxSource[0] = Support.Resource.ID_RESULT_GRAPH_OBSERVED;
                    m_GraphListBoxSource[1] = Support.Resource.ID_RESULT_GRAPH_PREDICTED;
                    m_GraphListBoxSource[2] = Support.Resource.ID_RESULT_GRAPH_RESIDUAL;
                    m_GraphListBoxSource[3] = Support.Resource.ID_RESULT_GRAPH_SEPRED;
                    m_GraphListBoxSource[4] = Support.Resource.ID_RESULT_GRAPH_LOWERPI;
                    m_GraphListBoxSource[5] = Support.Resource.ID_RESULT_GRAPH_UPPERPI;
                    m_GraphListBoxSource[6] = Support.Resource.ID_RESULT_GRAPH_LOWERCL;
                    m_GraphListBoxSource[7] = Support.Resource.ID_RESULT_GRAPH_UPPERCL;
                    m_GraphListBoxSource[8] = Support.Resource.ID_RESULT_GRAPH_ZPRED;
                    m_GraphListBoxSource[9] = Support.Resource.ID_RESULT_GRAPH_ZRESIDS;
                    m_GraphListBoxSource[10] = Support.Resource.ID_RESULT_GRAPH_STUDENTIZEDRESIDS;
                    m_GraphListBoxSource[11] = Support.Resource.ID_RESULT_GRAPH_LEVERAGE;
                    m_GraphListBoxSource[12] = Support.Resource.ID_RESULT_GRAPH_DELRES;
                    m_GraphListBoxSource[13] = Support.Resource.ID_RESULT_GRAPH_SDRES;
                    m_GraphListBoxSource[14] = Support.Resource.ID_RESULT_GRAPH_MAHDIS;
                    m_GraphListBoxSource[15] = Support.Resource.ID_RESULT_GRAPH_CKDIS;
                    m_GraphListBoxSource[16] = Support.Resource.ID_RESULT_GRAPH_DFFITS;
                    m_GraphListBoxSource[17] = Support.Resource.ID_RESULT_GRAPH_ZDFFITS;


                    // i continues after the eighteen fixed entries while k walks the variable
                    // list, so both advance together.
                    int i = 18;
                    if (VariableList != null)
                        for (int k = 0; k < VariableList.Length; i++, k++)
                        {
                            m_GraphListBoxSource[i] = VariableList[k];
                        }

                }
                return m_GraphListBoxSource;
            }
            set
            {
                // Assigning only refreshes bindings. The list is rebuilt from VariableList on the
                // next read.
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        #region code for Stepwise analysis
        /// <summary>
        /// Plain stored int. Nothing in this class reads it or ties it to MaxEffectstoForce.
        /// </summary>
        public int EffectTPForce
        {
            get
            {
                return this.m_iEffectTPForce;
            }
            set
            {
                this.m_iEffectTPForce = value;
                this.OnPropertyChanged("EffectTPForce");
            }
        }
        public bool Alleffects
        {
            get
            {
                return m_bAlleffects;
            }
            set
            {
                // Alleffects, the four stepwise methods and BestSubset form one exclusive group.
                // Choosing one sets the others false through their setters. The chain stops
                // because a false value never clears anything. Every member is re-raised so the
                // radio buttons stay consistent.
                if (value)
                {
                    // Each cleared member's setter runs with false, so it clears nothing else but
                    // still raises its own change.
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bAlleffects = value;
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("BestSubset");
                // The entry and removal settings are visible only for the stepwise methods, which
                // neither this option nor BestSubset is.
                this.OnPropertyChanged("VisibleEnterEffect");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        /// <summary>
        /// Example: with BestSubset chosen, setting this true calls Alleffects=false, then
        /// BestSubset=false, and so on. The nested BestSubset setter re-raises VisibleEnterEffect
        /// and VisibleBestSubset, so the visibility bindings refresh even though this setter does
        /// not raise them itself.
        /// </summary>
        public bool ForwardStepwise
        {
            get
            {
                return m_bForwardStepwise;
            }
            set
            {
                if (value)
                {
                    this.Alleffects = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                // The own field is set only after every other member is cleared, so a nested
                // notification never sees two members true at once.
                m_bForwardStepwise = value;
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("BestSubset");
                // EnableAdvsOptions is re-raised for each stepwise method so its advanced options
                // follow the current choice.
                this.OnPropertyChanged("EnableAdvsOptions");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        /// <summary>
        /// Same exclusive pattern as ForwardStepwise. The advanced options and IsModelBuilding are
        /// re-raised after the field is set.
        /// </summary>
        public bool BackwardStepwise
        {
            get
            {
                return m_bBackwardStepwise;
            }
            set
            {
                if (value)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bBackwardStepwise = value;
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("BestSubset");
                this.OnPropertyChanged("EnableAdvsOptions");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        /// <summary>
        /// Another stepwise method in the exclusive group. Clearing goes through the other setters
        /// with false, which stops the chain after one level.
        /// </summary>
        public bool ForwardEntry
        {
            get
            {
                return m_bForwardEntry;
            }
            set
            {
                if (value)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bForwardEntry = value;
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("BestSubset");
                this.OnPropertyChanged("EnableAdvsOptions");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        /// <summary>
        /// Last of the stepwise methods. Setting it true leaves IsModelBuilding true, because
        /// Alleffects and BestSubset are both cleared.
        /// </summary>
        public bool BackwardRemoval
        {
            get
            {
                return m_bBackwardRemoval;
            }
            set
            {
                if (value)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BestSubset = false;
                }
                m_bBackwardRemoval = value;
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("BestSubset");
                this.OnPropertyChanged("EnableAdvsOptions");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        /// <summary>
        /// Choosing the best subset clears all five other methods, then shows the subset range and
        /// hides the entry settings.
        /// </summary>
        public bool BestSubset
        {
            get
            {
                return m_bBestSubset;
            }
            set
            {
                if (value)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;

                }
                m_bBestSubset = value;
                // BestSubset also drives the visibility of the best-subset range fields (Start,
                // Stop, SubsettoDisplay), so VisibleBestSubset is re-raised.
                this.OnPropertyChanged("BackwardRemoval");
                this.OnPropertyChanged("Alleffects");
                this.OnPropertyChanged("ForwardStepwise");
                this.OnPropertyChanged("BackwardStepwise");
                this.OnPropertyChanged("ForwardEntry");
                this.OnPropertyChanged("BestSubset");
                this.OnPropertyChanged("VisibleEnterEffect");
                this.OnPropertyChanged("VisibleBestSubset");
                this.OnPropertyChanged("IsModelBuilding");

            }
        }
        public bool UsePModelBuilding
        {
            get
            {
                return this.m_bUsePModelBuilding;
            }
            set
            {
                // p-based and F-based model building are exclusive. A true value clears the other
                // through its setter. A false value leaves the other unchanged, so both can read
                // false.
                m_bUsePModelBuilding = value;
                if (value)
                {
                    // The F setter, given false, does not call back into this setter, so the
                    // mutual clearing ends after one step.
                    this.UseFModelBuilding = false;
                }
                this.OnPropertyChanged("UsePModelBuilding");
            }
        }
        /// <summary>
        /// The p threshold for entering an effect, 0.05 by default. It is stored without any range
        /// check.
        /// </summary>
        public double P1Enter
        {
            get
            {
                return m_dP1Enter;
            }
            set
            {
                m_dP1Enter = value;
                OnPropertyChanged("P1Enter");
            }
        }
        /// <summary>
        /// The p threshold for removing an effect, 0.05 by default.
        /// </summary>
        public double P2Remove
        {
            get
            {
                return m_dP2Remove;
            }
            set
            {
                m_dP2Remove = value;
                OnPropertyChanged("P2Remove");
            }
        }
        /// <summary>
        /// Mirror of UsePModelBuilding. Its option is hidden by Fvisibility while categorical
        /// predictors exist.
        /// </summary>
        public bool UseFModelBuilding
        {
            get
            {
                return m_bUseFModelBuilding;
            }
            set
            {
                m_bUseFModelBuilding = value;
                if (value)
                {
                    this.UsePModelBuilding = false;
                }
                OnPropertyChanged("UseFModelBuilding");
            }
        }
        /// <summary>
        /// The F threshold for entering an effect, 1.0 by default.
        /// </summary>
        public double F1Enter
        {
            get
            {
                return m_dF1Enter;
            }
            set
            {
                m_dF1Enter = value;
                OnPropertyChanged("F1Enter");
            }
        }
        /// <summary>
        /// The F threshold for removing an effect, 1.0 by default.
        /// </summary>
        public double F2Remove
        {
            get
            {
                return m_dF2Remove;
            }
            set
            {
                m_dF2Remove = value;
                OnPropertyChanged("F2Remove");
            }
        }
        /// <summary>
        /// The step limit for the stepwise methods, 100 by default. No lower bound is enforced.
        /// </summary>
        public int MaxSteps
        {
            get
            {
                return m_iMaxSteps;
            }
            set
            {
                m_iMaxSteps = value;
                OnPropertyChanged("MaxSteps");
            }
        }


        [XmlIgnore]
        public System.Windows.Visibility VisibleEnterEffect
        {
            get
            {
                // Hidden, not collapsed, so the layout keeps its space when the entry settings are
                // not in use.
                if (!(this.Alleffects || this.BestSubset))
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                // The value is ignored. Assigning only re-raises the change, and visibility is
                // recomputed from the method flags on read.
                OnPropertyChanged("VisibleEnterEffect");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility VisibleBestSubset
        {
            get
            {
                // Visible only while the best-subset method is chosen. Like VisibleEnterEffect, it
                // uses Hidden rather than Collapsed.
                if (BestSubset)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VisibleBestSubset");
            }
        }
        public bool WilksLambda
        {
            get
            {
                return m_bWilksLambda;
            }
            set
            {
                m_bWilksLambda = value;
                if (value)
                {
                    // The three selection criteria are exclusive. The other fields are set
                    // directly rather than through their setters, so no chain of setter calls
                    // runs. All three are then re-raised.
                    this.m_bAnalysisMisclass = false;
                    this.m_bCrossValMisClass = false;
                }
                OnPropertyChanged("WilksLambda");
                OnPropertyChanged("AnalysisMisclass");
                OnPropertyChanged("CrossValMisClass");
            }
        }
        /// <summary>
        /// Clears the other two criteria by writing their fields directly. It does not go through
        /// their setters, so the CrossValMisClass test-sample check is not involved.
        /// </summary>
        public bool AnalysisMisclass
        {
            get
            {
                return m_bAnalysisMisclass;
            }
            set
            {
                // The own field is set first. A true value then clears the other two, and all
                // three changes are raised whatever the value.
                m_bAnalysisMisclass = value;
                if (value)
                {
                    this.m_bWilksLambda = false;
                    this.m_bCrossValMisClass = false;
                }
                OnPropertyChanged("WilksLambda");
                OnPropertyChanged("AnalysisMisclass");
                OnPropertyChanged("CrossValMisClass");
            }
        }
        public bool CrossValMisClass
        {
            get
            {
                return m_bCrossValMisClass;
            }
            set
            {
                m_bCrossValMisClass = value;
                if (value)
                {
                    // Cross-validated misclassification can be chosen only while a test sample is
                    // active. Otherwise the choice is reverted at once, and the current criterion
                    // stays selected.
                    if (TestSample != null && TestSample.StatusOn)
                    {
                        this.m_bWilksLambda = false;
                        this.m_bAnalysisMisclass = false;
                    }
                    else
                        this.m_bCrossValMisClass = false;
                }
                OnPropertyChanged("WilksLambda");
                OnPropertyChanged("AnalysisMisclass");
                OnPropertyChanged("CrossValMisClass");
            }
        }
        /// <summary>
        /// First subset size in the best-subset range, 1 by default. It is stored as given.
        /// </summary>
        public int Start
        {
            get
            {
                return m_iStart;
            }
            set
            {
                m_iStart = value;
                OnPropertyChanged("Start");
            }
        }
        /// <summary>
        /// Last subset size in the best-subset range, 3 by default. It is not compared with Start
        /// here.
        /// </summary>
        public int Stop
        {
            get
            {
                return m_iStop;
            }
            set
            {
                m_iStop = value;
                OnPropertyChanged("Stop");
            }
        }
        /// <summary>
        /// Number of subsets to show, 10 by default.
        /// </summary>
        public int SubsettoDisplay
        {
            get
            {
                return m_iSubsettoDisplay;
            }
            set
            {
                m_iSubsettoDisplay = value;
                OnPropertyChanged("SubsettoDisplay");
            }
        }
        [XmlIgnore]
        public bool IsModelBuilding
        {
            get
            {
                // True only for the stepwise methods, that is, when neither all effects nor best
                // subset is chosen.
                return !Alleffects && !BestSubset;
            }
            set
            {
                // The value is ignored. Each method setter re-raises this name after it changes
                // the flags.
                OnPropertyChanged("IsModelBuilding");
            }
        }
        [XmlIgnore]
        public System.Windows.Visibility Fvisibility
        {
            get
            {
                // F-based model building is hidden while categorical predictors are selected. The
                // SecondVariableString setter resets to p-based building when they are cleared.
                if (this.SecondVariablesCount > 0)
                    return System.Windows.Visibility.Hidden;
                return System.Windows.Visibility.Visible;
            }
            set
            {
                // Assigning only re-raises the change. The SecondVariableString setter re-raises
                // it whenever the categorical list changes.
                OnPropertyChanged("Fvisibility");
            }
        }
        [XmlIgnore]
        public int MaxEffectstoForce
        {
            get
            {
                // Zero means "not yet set". The value is then taken from the number of predictors,
                // once dependents exist. Example: 2 categorical and 3 third-list variables give 5.
                // An explicit 0 is replaced the same way on the next read.
                if (m_iMaxEffectstoForce == 0 && FirstVariableString != null)
                {
                    // The count is cached in the field, so later predictor changes do not update
                    // it unless the field is 0 again. The setter raises the change, but the
                    // getter's caching does not.
                    m_iMaxEffectstoForce = SecondVariablesCount + ThirdVariablesCount;
                }
                return m_iMaxEffectstoForce;
            }
            set
            {
                m_iMaxEffectstoForce = value;
                OnPropertyChanged("MaxEffectstoForce");
            }
        }
        #endregion
        #endregion

        #region General Commands
        public override void SelectVariables(object val)
        {
            // Forwards the variable selection to the model along with the wired parameters object.
            // Nothing happens if no model is attached.
            if (ModelInterface != null)
                ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(this.ParametersObject));

        }

        /// <summary>
        /// Same forwarding as SelectVariables, for the dependent code choice. Nothing happens
        /// without an attached model.
        /// </summary>
        public override void DependentCodesSelection(object val)
        {
            if (ModelInterface != null)
                ModelInterface.event_DependentCodesSelection(val, new ViewModelEventArgs(this.ParametersObject));
        }

        public void ApplyToAllFactor(object val)
        {
            // Unlike the other handlers, the apply-to-all commands pass this settings object
            // itself as the event argument, not the parameters object. Nothing happens unless the
            // model and the parameters are both present.
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_ApplyToAllFactor(val, new ViewModelEventArgs(this));

        }
        public void ApplyToAllDependent(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_ApplyToAllDependent(val, new ViewModelEventArgs(this));

        }

        /// <summary>
        /// Forwards the profiler dependent selection request with the parameters object. Both the
        /// model and the parameters must be present, or nothing happens.
        /// </summary>
        public void DependentVariableSelectionProfiler(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_DependentVariableSelectionProfiler(val, new ViewModelEventArgs(this.ParametersObject));

        }
        /// <summary>
        /// Forwards the residual dependent selection request. It has the same preconditions as the
        /// other model handlers, including that the model implements IGDAModel.
        /// </summary>
        public void DependentVariableSelectionResids(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_DependentVariableSelectionResids(val, new ViewModelEventArgs(this.ParametersObject));

        }
        /// <summary>
        /// Asks the model for factor values through its event. The event argument carries the
        /// parameters object, not this object.
        /// </summary>
        public void GetFactorValues(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_GetFactorValues(val, new ViewModelEventArgs(this.ParametersObject));

        }

        /// <summary>
        /// Opens the between-effects choice through the model event. Nothing happens while the
        /// command runs before WireCommands has stored the parameters object.
        /// </summary>
        public void BetweenEffectDisplayDailog(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_BetweenEffectDisplayDailog(val, new ViewModelEventArgs(this.ParametersObject));

        }
        /// <summary>
        /// Forwards the OK action to the model with the parameters object. With no model or no
        /// parameters the command does nothing.
        /// </summary>
        public void OkButton(object val)
        {
            if (this.ModelInterface != null && this.ParametersObject != null)
                (ModelInterface as IGDAModel).event_OkButton(val, new ViewModelEventArgs(this.ParametersObject));

        }

        /// <summary>
        /// Quotes every entry in place, so the caller's array is changed and the same array is
        /// returned. Any surrounding double quotes are trimmed first so none are doubled: "abc" and
        /// abc both become "abc" with one pair of quotes. A null array returns null. A null entry
        /// throws on Trim.
        /// </summary>
        public string[] ReturnMacroRecordStringArray(string[] sArray)
        {
            if (sArray == null)
                return null;
            int count = 0;
            // str and sArray are the same array, so the writes below change the caller's array.
            // Writing elements during a foreach over an array is allowed, because only the element
            // values change.
            string[] str = sArray;
            foreach (string s in sArray)
                str[count++] = "\"" + s.Trim('"') + "\"";

            return str;
        }

        /// <summary>
        /// Builds the cross-validation code text from the first test-sample variable. The unique
        /// values of that variable are fetched so the first code can be inspected.
        /// </summary>
        public String GetCrossValidationCode(global::STATISTICA.InputSpreadsheet pS)
        {
            Array pv;
            object pvCodes;
            // Runs on the spreadsheet before the unique values are read, and uses the same
            // test-sample variable list.
            base.TestSample.IsValidateVariableSelect(pS);
            // Unique values and their codes are read for the first test-sample variable only. An
            // empty VariablesForAnalysis throws on the [0] index.
            pS.GetUniqueValues(TestSample.VariablesForAnalysis[0], true, out pv, out pvCodes);

            // If the first unique code's text is empty, the variable has no text labels. In that
            // case the selected code is written as it stands. Otherwise the selected code is
            // treated as a text label, and its numeric value is written in its place. An empty
            // result array throws on the [0] index.
            if (HelperFunctions.ConvertToArray<string>(pvCodes)[0] == "")
                return String.Format("{0} {1}", TestSample.VariablesForAnalysis[0], TestSample.CodeSelected);

            return String.Format("{0} {1}", TestSample.VariablesForAnalysis[0], Convert.ToDouble(pS.get_TextLabelValue(TestSample.VariablesForAnalysis[0], TestSample.CodeSelected, true)));

        }
        #endregion
    }
}
