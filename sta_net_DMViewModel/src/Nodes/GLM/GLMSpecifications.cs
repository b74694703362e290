/*
 * Holds the settings of a general-linear-model dialog in a bindable view model that is also
 * written to XML and recorded into macros. Variable-slot setters and option setters raise
 * PropertyChanged for the derived properties they affect. Many option groups act like radio
 * buttons, with each setter clearing its siblings through their own setters. Array-valued options
 * come in triples: a typed property serialized normally, an object-typed XmlIgnore property that
 * accepts arrays from scripting, and a string element that carries the values only while the
 * macro-recording flag is set, when the typed property reads as null instead. WireCommands must
 * run before the buttons do anything, and Initialize sizes the per-factor and per-dependent
 * profiler arrays from the current variable counts.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    /// <summary>
    /// Extends Specifications and uses its three variable slots as dependents (First), categorical
    /// predictors (Second) and continuous predictors (Third), as the descriptors and counts tied to
    /// each slot show. It also uses the base InputDescriptor, ModelInterface, IsFlagSet and
    /// OnPropertyChanged members.
    /// </summary>
    public class GLMSpecifications : Specifications
    {
        /// <summary>
        /// Both flags start true. Because DfEqualsWMinus1 and DfEqualsNMinus1 clear each other in
        /// their setters, the effective default is W-1 on and N-1 off. WithinEffectsDefaultDesign
        /// likewise starts on, with its custom counterpart off.
        /// </summary>
        private bool m_bDfEqualsWMinus1 = true, m_bWithinEffectsDefaultDesign = true;
        /// <summary>
        /// Levels of up to six within (repeated) factors. A value of 1 means the factor is unused.
        /// A factor takes part in the displays only when its level is at least 2 and every earlier
        /// factor is also above 1.
        /// </summary>
        private int m_iLevelOne = 1, m_iLevelTwo = 1, m_iLevelThree = 1, m_iLevelFour = 1, m_iLevelFive = 1, m_iLevelSix = 1;
        private bool m_bDefaultDesign = true;
        /// <summary>
        /// Default for MethodDegree. It is written to XML only when the parameters object is a
        /// factorial ANOVA with a custom design.
        /// </summary>
        private int m_iMethodDegree = 2;
        private bool m_bEnablePlannedComps = true;
        /// <summary>
        /// Unique is the initially selected contrast option among the six exclusive ones, and it
        /// pairs with SigmaRestricted starting on.
        /// </summary>
        private bool m_bUnique = true;
        private bool m_bSigmaRestricted = true;
        /// <summary>
        /// Defaults for SweepDelta and InverseDelta. The setters below store and notify whatever
        /// value they receive, with no range check.
        /// </summary>
        private int m_iSweepDelta = 7, m_iInverseDelta = 12;
        /// <summary>
        /// Backing object for CategoricalFactorIndexDisplay. It is replaced on each read whenever a
        /// profiler dependent list and an input descriptor exist; otherwise this default instance
        /// is returned.
        /// </summary>
        private TextDisplay m_CategoricalFactorIndexProfilerDisplay = new TextDisplay();
        private bool m_bMeansFactorValue = true;
        private bool m_bConfidenceIntervals = true;
        private bool m_bShowTextValsForFactorSettings = true;
        private bool m_bFitQuadraticSurface = true;
        private bool m_bShowAreaContours = true;
        private bool m_bShowDesirabilityFunction = true;
        /// <summary>
        /// Plot and dependent-list displays start as default instances. Their getters replace them
        /// from the variable lists only while DisplayText still equals the none placeholder
        /// resource.
        /// </summary>
        private TextDisplay m_ObservedWeightPlotVariableDisplay = new TextDisplay(), m_ObservedUnWeightPlotDisplay = new TextDisplay(), m_ObservedLSMPlotDisplay = new TextDisplay(), m_DependentVariableIndexResidDisplay = new TextDisplay(), m_PostHocDepVariDisplay = new TextDisplay(), m_AssumptionDependentVariableDisplay = new TextDisplay();

        /// <summary>
        /// Stays null until a code display is assigned. Until then SecondVariableCodeDisplay falls
        /// back to a display built from the ID_SELECTED resource.
        /// </summary>
        private TextDisplay m_PredictorCodesDisplay;
        private bool m_bWtsSelected, m_bWghtdMomnts, m_bDfEqualsNMinus1, m_bWithinEffectsCustomDesign;
        private string m_sFactorNameOne, m_sFactorNameTwo, m_sFactorNameThree, m_sFactorNameFour, m_sFactorNameFive, m_sFactorNameSix;
        /// <summary>
        /// Backing text for WithinEffectDisplay. In default design mode the getter overwrites it
        /// from the factor names; in custom mode it keeps what the setter stored.
        /// </summary>
        private string m_sWithinEffectDisplay;
        private bool m_bCustomDesign, m_bFullFactorialDesign;
        /// <summary>
        /// Shared by BetweenEffectDisplay and FactorialBetweenEffectDisplay. Reading either one
        /// outside custom design replaces the text the other last built.
        /// </summary>
        private string m_sBetweenEffectsDisplay;
        private bool m_bSequential, m_bPartial, m_bOrthogonal, m_bEstimable, m_bFullRank;
        /// <summary>
        /// The random-selection field caches the last answer of IsRandomVaraibleSelectionEnabled.
        /// That cached value is what is returned when neither a repeated factor nor a categorical
        /// predictor decides the answer.
        /// </summary>
        private bool m_bNoIntercept, m_bLackofFit, m_bIsRandomVaraibleSelectionEnabled;
        private string[] m_sRandomFactorVariables;
        private string[] m_DependentVariableProfiler;
        private bool m_bUserFactorValue;
        private double[] m_dUserDefinedFactorValue;
        private bool m_bOptimumFactorValue;
        private int m_iCategoricalFactorIndexProfiler;
        /// <summary>
        /// Per-factor profiler grid arrays, one slot per categorical plus continuous predictor as
        /// Initialize sizes them. They are read and written at CategoricalFactorIndexProfiler.
        /// </summary>
        private double[] m_dMinimunFactorValueArray, m_dMaximumFactorValueArray;
        private int[] m_iNumberOfSStepsArray;
        private bool m_bNoIntervals, m_bPredictionIntervals, m_bShowSpreadsheetsWithPlottedValues, m_bLabelConfPredLimitsForPredValues;
        private bool m_bFitLeastSquaresSurface, m_bFitNegativeExponentialSurface, m_bFitSplineSurface, m_bShowTheGridPoints;
        private int m_iDependentIndexProfiler;
        /// <summary>
        /// Per-dependent profiler arrays, one slot per dependent variable, indexed by
        /// DependentIndexProfiler. Initialize and DependentProfilerItemSource allocate them.
        /// </summary>
        private double[] m_dLowValue, m_dMedValue, m_dHighValue, m_dLowDesirablility, m_dMedDesireability, m_dHighDesirablity, m_dCuratureLow, m_dCuratureHigh;
        /// <summary>
        /// Cached result of GraphListBoxSource, returned unchanged while VariableList is null.
        /// </summary>
        private string[] m_GraphListBoxSource;
        private string[] m_ObservedWeightPlotVariable, m_ObservedUnWeightPlotVariable, m_ObservedLSMPlotVariable;
        private double[] m_dUserDefinedCovariateValue;
        private string[] m_SDependentResidualsVariable, m_sDependentVariablesPostHoc, m_sAssumptionDependentVariable;
        private string m_sContrasts;
        private bool m_bMultipleDep;
        private string[] m_sCategoricalEffectsForResult, m_sContinuousEffectsForResult;

        public override string FirstVariableString
        {
            get { return base.FirstVariableString; }
            // Clears the cached dependent objects, the cached dependent list and the selected
            // dependent code before storing the raw text, so later reads re-derive them from the
            // new selection. The field is written directly, not through the base setter.
            set
            {
                m_DependentVariable = null;
                m_list_DependentVariable = null;
                FirstVariableCode = null;
                m_string_FirstVariable = value;

                // Refreshes every binding that depends on how many dependents are chosen, such as
                // the contrast, within-effect and profiler controls. This happens before the
                // combined display is rebuilt.
                OnPropertyChanged("FirstVariableList");
                OnPropertyChanged("EnableDependentCodeSelectionButton"); // It is enabled only when independnet is selected
                OnPropertyChanged("EnableTargetDependent");
                OnPropertyChanged("DependentTargetList");
                OnPropertyChanged("IsDependentCodeSelected"); // to active predictor code selection
                OnPropertyChanged("DependentProfilerItemSource");
                OnPropertyChanged("OneDependentSelected");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("EnableContrastDependentvariable");
                OnPropertyChanged("EnableContrats");
                OnPropertyChanged("ContiPredictorSelected");
                OnPropertyChanged("FirstVariableDisplay"); // for factorial
                OnPropertyChanged("IsPredictorVariableSelected"); //Total Doe for factorial
                OnPropertyChanged("IsMultipleDependent");
                OnPropertyChanged("IsDependentSelected"); // Dependent variable not selected
                OnPropertyChanged("IsWithinEffectsEnabled");

                // Runs last, so the combined variable display is built from the slot values
                // already updated above.
                UnifyVariableDisplay();
            }
        }

        public override string SecondVariableString
        {
            get { return base.SecondVariableString; }
            set
            {

                // Stores through the base setter, whereas the dependent and continuous slots in
                // this class write their fields directly.
                base.SecondVariableString = value;

                // Notifies the bindings that depend on categorical predictors: between-effect
                // text, profiler item sources, code-selection enablement and the between-design
                // intercept option.
                OnPropertyChanged("EnablePredictorCodeSelectionButton");
                OnPropertyChanged("GraphListBoxSource");
                OnPropertyChanged("BetweenEffectDisplay");
                OnPropertyChanged("CategoricalProfilerItemSource");
                OnPropertyChanged("IsCategoricalFactorSelected");
                OnPropertyChanged("PredictorProfilerItemSource");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("SecondVariableDisplay");
                //For Total DOE Textboxes
                OnPropertyChanged("IsFactorCodesEnabled");
                OnPropertyChanged("IsSingleCategoricalPredictor");

                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("EnableBetweenIntercept");

                UnifyVariableDisplay();
            }
        }
        public override string ThirdVariableString
        {
            // Delegates to the base VariableString helper with the stored string, the
            // continuous-predictor descriptor and the cached continuous list.
            get { return VariableString(ref m_string_ThirdVariable, VariableFromInputDescriptor.ContinuousPredictor, m_list_ContinuousPredictor, 2); }
            set
            {
                // Drops the cached continuous predictor objects so they are rebuilt from the new
                // string on the next read.
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                OnPropertyChanged("ThirdVariableList");
                OnPropertyChanged("ContinuousPredictorList");
                OnPropertyChanged("ContiPredictorSelected");
                OnPropertyChanged("GraphListBoxSource");
                OnPropertyChanged("ContinuousPredictorListItemSource");
                OnPropertyChanged("PredictorProfilerItemSource");
                OnPropertyChanged("BetweenEffectDisplay");
                OnPropertyChanged("ThirdVariableDisplay");
                //For Total DOE Textboxes
                OnPropertyChanged("IsPredictorVariableSelected");
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("IsContIndeptVarSelected");
                // Rebuilds the combined display after all continuous-predictor bindings have been
                // told to refresh.
                UnifyVariableDisplay();

            }
        }

        #region Code Selection Variables for Predictor TextBox
        // For keeping track of the show of the code specification selection dialog box
        [XmlIgnore]
        public TextDisplay SecondVariableCodeDisplay { // Used when the dependent variable has been selected
            // Three outcomes: with no categorical predictor it returns an empty display. With
            // predictors but no stored code display, it returns a display whose three texts are
            // the ID_SELECTED resource. Otherwise it returns the stored code display.
            get {
                if (this.SecondVariableString != null)
                {
                    if (this.m_PredictorCodesDisplay == null)
                    {
                        var rsTmp = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_SELECTED;
                        return new TextDisplay(rsTmp, rsTmp, rsTmp);
                    }
                    else
                        return this.m_PredictorCodesDisplay;
                }
                else
                    return new TextDisplay(); // If the variable was not selected before the codeselection
            }
            set {
                // Storing a display here replaces the ID_SELECTED fallback on later reads, as long
                // as categorical predictors remain selected.
                m_PredictorCodesDisplay = value;
                OnPropertyChanged("SecondVariableCodeDisplay");
            }

            #endregion
        }

        /// <summary>
        /// Returning false keeps the inherited UsePreviousVariableSelection value out of the XML,
        /// following the XmlSerializer ShouldSerialize naming convention.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        // This Variable is used to achieve the following processing and it is only used to decide the display of the 
        // check box WeightedMoments
        #region Weighted vaiable
        public bool WtsSelected
        {
            get { return m_bWtsSelected; }
            set
            {
                // Stored and notified only. The weighted-moments check box binds to this flag to
                // decide whether it is shown.
                m_bWtsSelected = value;
                OnPropertyChanged("WtsSelected");
            }
        }

        public bool WghtdMomnts
        {
            get { return m_bWghtdMomnts; }
            // Also notifies both degrees-of-freedom options, whose bindings depend on the
            // weighted-moments choice.
            set
            {
                m_bWghtdMomnts = value;
                OnPropertyChanged("WghtdMomnts");
                OnPropertyChanged("DfEqualsWMinus1");
                OnPropertyChanged("DfEqualsNMinus1");
            }
        }

        // These two vairables are related, only one can be set at the same time
        public bool DfEqualsWMinus1
        {
            get { return m_bDfEqualsWMinus1; }
            set
            {
                // Stores first, then a true value clears DfEqualsNMinus1 through its setter. That
                // call passes false, so it does not bounce back here. A false value leaves the
                // other option alone, so both can end up false.
                m_bDfEqualsWMinus1 = value;
                if (value == true)
                {
                    DfEqualsNMinus1 = false;
                }
                OnPropertyChanged("DfEqualsWMinus1");
            }
        }
        public bool DfEqualsNMinus1
        {
            get { return m_bDfEqualsNMinus1; }
            set
            {
                // Mirror of DfEqualsWMinus1: a true value clears that option through its setter,
                // and a false value changes nothing else.
                m_bDfEqualsNMinus1 = value;
                if (value == true)
                {
                    DfEqualsWMinus1 = false;
                }
                OnPropertyChanged("DfEqualsNMinus1");
            }
        }
        #endregion
        [XmlIgnore]
        public bool IsWithinEffectsEnabled {
            get {
                // Within effects are offered only with more than one dependent and no random
                // factor. For example, two dependents and an empty random-factor list give true.
                // While a macro is being recorded, the random list reads as null, so only the
                // dependent count decides.
                if (FirstVariablesCount > 1 && !IsRandomFactorVariableSelected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set {
                // The value is ignored. Assigning anything just raises PropertyChanged so bindings
                // re-read the computed getter. The other computed properties with value-less
                // setters below work the same way.
                OnPropertyChanged("IsWithinEffectsEnabled");
            }
        }

        public bool WithinEffectsDefaultDesign
        {
            get { return m_bWithinEffectsDefaultDesign; }
            set {
                // A true value clears the custom flag through its setter before this flag is
                // stored. A false value only clears this flag, so both within-design flags may be
                // off together.
                if (value == true) {
                    WithinEffectsCustomDesign = false;
                }
                m_bWithinEffectsDefaultDesign = value;
                OnPropertyChanged("WithinEffectsDefaultDesign");
                OnPropertyChanged("WithinEffectsCustomDesign");
            }
        }

        public bool WithinEffectsCustomDesign
        {
            get { return m_bWithinEffectsCustomDesign; }
            set {
                // A true value clears the default flag through its setter; WithinEffectDisplay
                // then stops rebuilding its text and returns the stored one.
                if (value == true) {
                    WithinEffectsDefaultDesign = false;
                }
                m_bWithinEffectsCustomDesign = value;
                OnPropertyChanged("WithinEffectsCustomDesign");
                OnPropertyChanged("WithinEffectsDefaultDesign");
            }
        }

        public string WithinFactorOne
        {
            get
            {
                // Returns an empty string until the factor has at least 2 levels. A null name is
                // replaced by R1 on read, so clearing the name restores the default. While
                // recording a macro the name is wrapped in double quotes, so R1 is returned as
                // "R1".
                if (WithinFactorLevelOne >= 2)
                {
                    if (m_sFactorNameOne == null) { m_sFactorNameOne = "R1"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameOne);
                    else
                        return m_sFactorNameOne;
                }
                else
                    return "";
            }
            set
            {
                // The combined within-effect text is notified because, in default design, it is
                // built from these names.
                m_sFactorNameOne = value;
                OnPropertyChanged("WithinFactorOne");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorOne()
        {
            // XmlSerializer writes WithinFactorOne only for an active factor with 2 or more
            // levels, so an unused factor's default name is not stored.
            if (this.WithinFactorLevelOne >= 2)
                return true;
            else
                return false;
        }

        public int WithinFactorLevelOne
        {
            get
            {
                return m_iLevelOne;
            }
            set
            {
                m_iLevelOne = value;
                // Setting level one to 1 turns off the whole chain. Levels six and five are set
                // first, then four, three and two, each through its own setter, so their own
                // cascades and notifications also fire.
                if (value == 1)
                {
                    WithinFactorLevelFive = WithinFactorLevelSix = 1;
                    WithinFactorLevelFour = WithinFactorLevelFive;
                    WithinFactorLevelThree = WithinFactorLevelFour;
                    WithinFactorLevelTwo = WithinFactorLevelThree;
                }
                OnPropertyChanged("WithinFactorLevelOne");
                // Level one also drives the custom-design button, the enablement of every later
                // factor row, and the visibility of the within-effect controls.
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorOne");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
                OnPropertyChanged("IsWithinEffectVariableSelected");
                OnPropertyChanged("WithinEffectVisibility");
            }
        }

        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened
        public bool ShouldSerializeWithinFactorLevelOne()
        {
            // Level one is written only when it is 2 or more, so a dialog opened and closed
            // without a within factor leaves no level in the XML.
            if (WithinFactorLevelOne >= 2)
                return true;
            else
                return false;
        }

        public string WithinFactorTwo
        {
            get
            {
                // Same rule as factor one: empty below 2 levels, default name R2, and quoted while
                // recording a macro.
                if (WithinFactorLevelTwo >= 2)
                {
                    if (m_sFactorNameTwo == null) { m_sFactorNameTwo = "R2"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameTwo);
                    else
                        return m_sFactorNameTwo;
                }
                else
                    return "";
            }
            set
            {
                // Changing the name refreshes the combined within-effect text, which includes this
                // name when level two is above 1.
                m_sFactorNameTwo = value;
                OnPropertyChanged("WithinFactorTwo");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorTwo()
        {
            if (WithinFactorLevelTwo >= 2)
                return true;
            else
                return false;
        }

        public int WithinFactorLevelTwo
        {
            get { return m_iLevelTwo; }
            set
            {
                m_iLevelTwo = value;
                // A value of 1 resets levels three to six through their setters. Levels one and
                // two keep their values.
                if (value == 1)
                {
                    WithinFactorLevelFive = WithinFactorLevelSix = 1;
                    WithinFactorLevelFour = WithinFactorLevelFive;
                    WithinFactorLevelThree = WithinFactorLevelFour;
                }
                OnPropertyChanged("WithinFactorLevelTwo");
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorTwo");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }
        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened
        public bool ShouldSerializeWithinFactorLevelTwo()
        {
            if (WithinFactorLevelTwo >= 2)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public bool IsWithinFactorTwoEnabled
        {
            get
            {
                // Row two is usable only after factor one has at least 2 levels. Each later row
                // follows the same rule with the row before it.
                if (WithinFactorLevelOne > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinFactorTwoEnabled");
            }
        }

        public string WithinFactorThree
        {
            get
            {
                // Empty below 2 levels, R3 by default, and quoted while recording a macro.
                if (WithinFactorLevelThree >= 2)
                {
                    if (m_sFactorNameThree == null) { m_sFactorNameThree = "R3"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameThree);
                    else
                        return m_sFactorNameThree;
                }
                else
                    return "";
            }
            set
            {
                m_sFactorNameThree = value;
                OnPropertyChanged("WithinFactorThree");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorThree()
        {
            if (WithinFactorLevelThree >= 2)
                return true;
            else
                return false;
        }

        public int WithinFactorLevelThree
        {
            get { return m_iLevelThree; }
            set
            {
                m_iLevelThree = value;
                // A value of 1 resets levels four to six, last ones first.
                if (value == 1)
                {
                    WithinFactorLevelFive = WithinFactorLevelSix = 1;
                    WithinFactorLevelFour = WithinFactorLevelFive;
                }
                OnPropertyChanged("WithinFactorLevelThree");
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorThree");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }

        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened

        public bool ShouldSerializeWithinFactorLevelThree()
        {
            if (WithinFactorLevelThree >= 2)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public bool IsWithinFactorThreeEnabled
        {
            get
            {
                // Row three unlocks when factor two has at least 2 levels.
                if (WithinFactorLevelTwo > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinFactorThreeEnabled");
            }
        }

        public string WithinFactorFour
        {
            get
            {
                // Empty below 2 levels, R4 by default, and quoted while recording a macro.
                if (WithinFactorLevelFour >= 2)
                {
                    if (m_sFactorNameFour == null) { m_sFactorNameFour = "R4"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameFour);
                    else
                        return m_sFactorNameFour;
                }
                else
                    return "";
            }
            set
            {
                m_sFactorNameFour = value;
                OnPropertyChanged("WithinFactorFour");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorFour()
        {
            if (WithinFactorLevelFour >= 2)
                return true;
            else
                return false;
        }

        public int WithinFactorLevelFour
        {
            get { return m_iLevelFour; }
            set
            {
                m_iLevelFour = value;
                // A value of 1 resets levels five and six.
                if (value == 1)
                {
                    WithinFactorLevelFive = WithinFactorLevelSix = 1;
                }
                OnPropertyChanged("WithinFactorLevelFour");
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorFour");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }
        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened
        public bool ShouldSerializeWithinFactorLevelFour()
        {
            if (WithinFactorLevelFour >= 2)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public bool IsWithinFactorFourEnabled
        {
            get
            {
                // Row four unlocks when factor three has at least 2 levels.
                if (WithinFactorLevelThree > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinFactorFourEnabled");
            }
        }

        public string WithinFactorFive
        {
            get
            {
                // Empty below 2 levels, R5 by default, and quoted while recording a macro.
                if (WithinFactorLevelFive >= 2)
                {
                    if (m_sFactorNameFive == null) { m_sFactorNameFive = "R5"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameFive);
                    else
                        return m_sFactorNameFive;
                }
                else
                    return "";
            }
            set
            {
                m_sFactorNameFive = value;
                OnPropertyChanged("WithinFactorFive");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorFive()
        {
            if (WithinFactorLevelFive >= 2)
                return true;
            else
                return false;
        }
        

        public int WithinFactorLevelFive
        {
            get { return m_iLevelFive; }
            set
            {
                m_iLevelFive = value;
                // A value of 1 resets level six only.
                if (value == 1)
                {
                    WithinFactorLevelSix = 1;
                }
                OnPropertyChanged("WithinFactorLevelFive");
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorFive");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }

        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened
        public bool ShouldSerializeWithinFactorLevelFive()
        {
            if (WithinFactorLevelFive >= 2)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public bool IsWithinFactorFiveEnabled
        {
            get
            {
                // Row five unlocks when factor four has at least 2 levels.
                if (WithinFactorLevelFour > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinFactorFiveEnabled");
            }
        }

        public string WithinFactorSix
        {
            get
            {
                // Empty below 2 levels, R6 by default, and quoted while recording a macro.
                if (WithinFactorLevelSix >= 2)
                {
                    if (m_sFactorNameSix == null) { m_sFactorNameSix = "R6"; }
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                        return string.Format("\"{0}\"", m_sFactorNameSix);
                    else
                        return m_sFactorNameSix;
                }
                else
                    return "";
            }
            set
            {
                m_sFactorNameSix = value;
                OnPropertyChanged("WithinFactorSix");
                OnPropertyChanged("WithinFactor");
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinFactorSix()
        {
            if (WithinFactorLevelSix >= 2)
                return true;
            else
                return false;
        }

        public int WithinFactorLevelSix
        {
            get { return m_iLevelSix; }
            set
            {
                // This is the last level, so there is nothing further to reset. It still notifies
                // the custom-design button and every row enablement flag.
                m_iLevelSix = value;
                OnPropertyChanged("WithinFactorLevelSix");
                OnPropertyChanged("EnableCustomDesignbutton");
                OnPropertyChanged("WithinFactorSix");
                OnPropertyChanged("WithinEffectDisplay");
                OnPropertyChanged("IsWithinFactorTwoEnabled");
                OnPropertyChanged("IsWithinFactorThreeEnabled");
                OnPropertyChanged("IsWithinFactorFourEnabled");
                OnPropertyChanged("IsWithinFactorFiveEnabled");
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }
        // To serialize the field only if it is selected
        // It is required as the above subroutine is called even when the screen is opened
        public bool ShouldSerializeWithinFactorLevelSix()
        {
            if (WithinFactorLevelSix >= 2)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public bool IsWithinFactorSixEnabled
        {
            get
            {
                // Row six unlocks when factor five has at least 2 levels.
                if (WithinFactorLevelFive > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinFactorSixEnabled");
            }
        }
        [XmlIgnore]
        public string TotalDependentVariable
        {
            get
            {
                // Returns the dependent count as text when there is more than one dependent, and
                // null otherwise. EnableCustomDesignbutton parses this value.
                if (FirstVariablesCount > 1)
                {
                    return FirstVariablesCount.ToString();
                }
                else
                    return null;
            }
            set
            {
                OnPropertyChanged("TotalDependentVariable");
            }
        }

        [XmlIgnore]
        public bool EnableCustomDesignbutton
        {
            get
            {
                // Multiplies the levels that are above 1; for example, levels 2, 3, 1, 1, 1, 1
                // give 6. Unlike the display properties, this loop does not stop at the first
                // level of 1, so levels 2, 1, 3 also give 6.
                int iProduct = 1;
                if (WithinFactorLevelOne > 1) { iProduct = iProduct * WithinFactorLevelOne; }
                if (WithinFactorLevelTwo > 1) { iProduct = iProduct * WithinFactorLevelTwo; }
                if (WithinFactorLevelThree > 1) { iProduct = iProduct * WithinFactorLevelThree; }
                if (WithinFactorLevelFour > 1) { iProduct = iProduct * WithinFactorLevelFour; }
                if (WithinFactorLevelFive > 1) { iProduct = iProduct * WithinFactorLevelFive; }
                if (WithinFactorLevelSix > 1) { iProduct = iProduct * WithinFactorLevelSix; }

                int iTotalDepVar = 0;

                // TryParse leaves 0 when the count text is null, that is, with one or no
                // dependent. The product is at least 1, so the button is then disabled.
                Int32.TryParse(TotalDependentVariable, out iTotalDepVar);

                // Enabled only when the number of repeated-design cells equals the number of
                // dependents, for example 6 cells and 6 dependent variables.
                if (iProduct == iTotalDepVar)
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
                OnPropertyChanged("EnableCustomDesignbutton");
            }
        }

        [XmlIgnore]
        public bool IsWithinEffectVariableSelected
        {
            get
            {
                // Reads the backing field of factor one, so it turns true as soon as the first
                // factor has 2 or more levels.
                if (m_iLevelOne > 1)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsWithinEffectVariableSelected");
                OnPropertyChanged("IsRandomFactorVariableSelected");
                OnPropertyChanged("RandomEffectVisibility");
                OnPropertyChanged("WithinEffectVisibility");
            }
        }
        [XmlIgnore]
        public Visibility WithinEffectVisibility
        {
            get
            {
                // Hidden keeps the controls' layout space in WPF, unlike Collapsed.
                if (m_iLevelOne > 1)
                {
                    return Visibility.Visible;
                }
                else
                    return Visibility.Hidden;

            }
            set
            {
                OnPropertyChanged("WithinEffectVisibility");
            }

        }

        public string WithinEffectDisplay
        {
            get
            {
                // Only the default design rebuilds the text. In custom design the text stored by
                // the setter is returned.
                if (WithinEffectsDefaultDesign)
                {
                    m_sWithinEffectDisplay = "";


                    // Names are joined with " | ", and the chain stops at the first factor whose
                    // level is not above 1. For example, levels 2, 3, 1 with default names give R1
                    // | R2.
                    if (m_iLevelOne > 1)
                    {
                        m_sWithinEffectDisplay += WithinFactorOne;
                        if (m_iLevelTwo > 1)
                        {

                            m_sWithinEffectDisplay = m_sWithinEffectDisplay + " | " + WithinFactorTwo;
                            if (m_iLevelThree > 1)
                            {
                                m_sWithinEffectDisplay = m_sWithinEffectDisplay + " | " + WithinFactorThree;
                                if (m_iLevelFour > 1)
                                {

                                    m_sWithinEffectDisplay = m_sWithinEffectDisplay + " | " + WithinFactorFour;
                                    if (m_iLevelFive > 1)
                                    {

                                        m_sWithinEffectDisplay = m_sWithinEffectDisplay + " | " + WithinFactorFive;
                                        if (m_iLevelSix > 1)
                                        {

                                            m_sWithinEffectDisplay = m_sWithinEffectDisplay + " | " + WithinFactorSix;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                // While recording, the names read above are already quoted. Inner double quotes
                // become single quotes and the whole text is wrapped in one pair of double quotes,
                // so 'R1' | 'R2' is returned inside double quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sWithinEffectDisplay != null)
                    return string.Format("\"{0}\"", m_sWithinEffectDisplay.Replace('"', '\''));                    
                else
                    return m_sWithinEffectDisplay;
            }

            set
            {
                m_sWithinEffectDisplay = value;
                OnPropertyChanged("WithinEffectDisplay");
            }
        }
        public bool ShouldSerializeWithinEffectDisplay()
        {
            // The text is stored only for a custom within design; for the default design the
            // getter rebuilds it from the factor names.
            if (WithinEffectsCustomDesign)
                return true;
            else
                return false;
        }

        [XmlIgnore]
        public string RepeatedEffects
        {
            get {
                // Builds name and level pairs separated by spaces, with the same stop rule as
                // WithinEffectDisplay. For example, levels 2 and 3 give R1 2 R2 3. Names come from
                // the factor properties, so they are quoted while recording a macro.
                var lStr = "";
                lStr = "";
                if (WithinFactorLevelOne > 1)
                {
                    lStr = lStr + WithinFactorOne + " " + WithinFactorLevelOne;
                    if (WithinFactorLevelTwo > 1)
                    {
                        lStr = lStr + " " + WithinFactorTwo + " " + WithinFactorLevelTwo;
                        if (WithinFactorLevelThree > 1)
                        {
                            lStr = lStr + " " + WithinFactorThree + " " + WithinFactorLevelThree;
                            if (WithinFactorLevelFour > 1)
                            {
                                lStr = lStr + " " + WithinFactorFour + " " + WithinFactorLevelFour;
                                if (WithinFactorLevelFive > 1)
                                {
                                    lStr = lStr + " " + WithinFactorFive + " " + WithinFactorLevelFive;
                                    if (WithinFactorLevelSix > 1)
                                    {
                                        lStr = lStr + " " + WithinFactorSix + " " + WithinFactorLevelSix;
                                    }
                                }
                            }
                        }
                    }
                }
                return lStr;
            }
            set {
                OnPropertyChanged("RepeatedEffects");
            }
        }


        public bool DefaultDesign
        {
            get {
                return m_bDefaultDesign;
            }
            set
            {
                // Writes the custom flag's field directly instead of through its setter, then
                // notifies both flags. A false value leaves CustomDesign as it was.
                m_bDefaultDesign = value;
                if (value == true)
                {
                    m_bCustomDesign = false;
                }
                OnPropertyChanged("DefaultDesign");
                OnPropertyChanged("CustomDesign");
            }
        }

        public bool CustomDesign
        {
            get {
                return m_bCustomDesign;
            }
            set
            {
                // Mirror of DefaultDesign: a true value clears the default field directly, and
                // both flags are notified.
                m_bCustomDesign = value;
                if (value == true)
                {
                    m_bDefaultDesign = false;
                }
                OnPropertyChanged("CustomDesign");
                OnPropertyChanged("DefaultDesign");
            }
        }

        public bool FullFactorialDesign
        {
            get {
                return m_bFullFactorialDesign;
            }
            set
            {
                m_bFullFactorialDesign = value;
                OnPropertyChanged("FullFactorialDesign");
            }
        }

        public bool ShouldSerializeBetweenEffectDisplay()
        {
            // The between-effect text is persisted only for a custom design; otherwise
            // BetweenEffectDisplay rebuilds it on each read.
            if (CustomDesign)
                return true;
            else
                return false;
        }

        public string BetweenEffectDisplay
        {
            get
            {
                // Outside custom design the text is rebuilt on each read. Continuous predictors
                // come first, then categorical ones, each name in single quotes and joined by ' +
                // '. For example, continuous X, Y and categorical G give 'X' + 'Y' + 'G'.
                if (!CustomDesign)
                {
                    int counter      = 0;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // The loops index the parsed name arrays by these counts, so each count must
                    // match the number of names its slot string parses into.
                    int iNumContPred = this.ThirdVariablesCount; // The continuous predictors 
                    int iNumCatPred  = this.SecondVariablesCount; // The categorical predictors 
                         
                    if (iNumContPred > 0)
                    {
                        var lstrConPred = this.InputDescriptor.VariablesStringToArray(this.ThirdVariableString);
                        for (counter = 0; counter < iNumContPred - 1; counter++)
                        {
                            sb.Append("'" + lstrConPred[counter] + "' + ");
                        }
                        sb.Append("'" + lstrConPred[iNumContPred - 1] + "'");
                        // The joining plus is added only when categorical names follow, so there
                        // is no trailing separator.
                        if (iNumCatPred > 0)
                        {
                            sb.Append(" + ");
                        }
                    }
                    if (iNumCatPred > 0)
                    {
                        var lstrCatPred = this.InputDescriptor.VariablesStringToArray(this.SecondVariableString);
                        for (counter = 0; counter < iNumCatPred - 1; counter++)
                        {
                            sb.Append("'" + lstrCatPred[counter] + "' + ");
                        }
                        sb.Append("'" + lstrCatPred[iNumCatPred - 1] + "'");
                    }
                    m_sBetweenEffectsDisplay = sb.ToString();
                }

                // For a macro, inner double quotes become single quotes and the text is wrapped in
                // double quotes. A null stored text is returned as null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sBetweenEffectsDisplay != null)
                    return "\"" + m_sBetweenEffectsDisplay.Replace('"', '\'') + "\"";
                else
                    return m_sBetweenEffectsDisplay;
            }
            set
            {
                m_sBetweenEffectsDisplay = value;
                OnPropertyChanged("BetweenEffectDisplay");
            }
        }
        
        #region  FactorialANOVA properties

        public int MethodDegree {
            get { return m_iMethodDegree;} 
            set
            {
                // The between-design effect list depends on the degree, so it is notified along
                // with the value.
                m_iMethodDegree = value;
                OnPropertyChanged("MethodDegree");
                OnPropertyChanged("EffectInBetweenDesign");
            }
        }

        public bool ShouldSerializeMethodDegree()
        {
            // Written only when the parameters object is a factorial ANOVA with a custom design.
            if (this.ParametersObject is GLMFactorialANOVA && this.CustomDesign )
                return true;
            else
                return false;
        }
        [XmlIgnore]
        public string FactorialBetweenEffectDisplay
        {
            get
            {
                // Same order as BetweenEffectDisplay, but each name is double-quoted and joined by
                // " | ", so the example gives "X" | "Y" | "G". It writes into the same backing
                // field as BetweenEffectDisplay.
                if (!CustomDesign)
                {
                    int counter = 0;

                    string strDispaly="";


                    int iNumContPred = this.ThirdVariablesCount; // The continuous predictors 
                    int iNumCatPred = this.SecondVariablesCount; // The categorical predictors 

                    if (iNumContPred > 0)
                    {
                        var lstrConPred = this.InputDescriptor.VariablesStringToArray(this.ThirdVariableString);
                        for (counter = 0; counter < iNumContPred - 1; counter++)
                        {
                            strDispaly = strDispaly + "\"" + lstrConPred[counter] + "\"" + " | ";
                        }
                        strDispaly = strDispaly + "\"" + lstrConPred[iNumContPred - 1] + "\"";
                        if (iNumCatPred > 0)
                        {
                            strDispaly += " | "; ;
                        }
                    }
                    if (iNumCatPred > 0)
                    {
                        var lstrCatPred = this.InputDescriptor.VariablesStringToArray(this.SecondVariableString);
                        for (counter = 0; counter < iNumCatPred - 1; counter++)
                        {
                            strDispaly = strDispaly + "\"" + lstrCatPred[counter] + "\"" + " | ";

                        }
                        strDispaly = strDispaly + "\"" + lstrCatPred[iNumCatPred - 1] + "\"";
                    }
                    m_sBetweenEffectsDisplay = strDispaly;
                }

                    // No macro quoting step is applied here, since the names already carry double
                    // quotes.
                    return m_sBetweenEffectsDisplay;
            }
            set
            {
                m_sBetweenEffectsDisplay = value;
                OnPropertyChanged("FactorialBetweenEffectDisplay");
            }
        }

        #endregion

        public bool EnablePlannedComps
        {
            get { return m_bEnablePlannedComps;}
            set
            {
                // Stored and notified only; this class applies no other rule to the
                // planned-comparisons flag.
                m_bEnablePlannedComps = value;
                OnPropertyChanged("EnablePlannedComps");
            }
        }

        [XmlIgnore]
        public bool IsRandomVaraibleSelectionEnabled {
            get {
                // if RepeatedMeasure is enabled, disable this one
                if (WithinFactorLevelOne > 1 || WithinFactorLevelTwo > 1 ||
                    WithinFactorLevelThree > 1 || WithinFactorLevelFour > 1 ||
                    WithinFactorLevelFive > 1 || WithinFactorLevelSix > 1)
                { this.m_bIsRandomVaraibleSelectionEnabled = false; }
                else if (SecondVariablesCount > 0) 
                {
                    // Any repeated factor above 1 level forces this to false. Otherwise,
                    // categorical predictors force it to true. With neither, the value last stored
                    // is returned. Each answer is also cached in the field.
                    this.m_bIsRandomVaraibleSelectionEnabled = true;
                }
                return m_bIsRandomVaraibleSelectionEnabled;
            }
            set {
                // Initialize writes false here, but the getter still recomputes the flag from the
                // factor levels and predictors on the next read.
                m_bIsRandomVaraibleSelectionEnabled = value;
                OnPropertyChanged("IsRandomVaraibleSelectionEnabled");
                }
        }
        [XmlIgnore]
        public bool IsRandomFactorVariableSelected
        {
            get
            {
                // While recording a macro, RandomFactorVariables reads as null, so this reports
                // false during recording even when factors are stored.
                if (RandomFactorVariables != null && RandomFactorVariables.Length != 0)
                    return true;
                else return false;
            }
            set
            {
                OnPropertyChanged("IsRandomFactorVariableSelected");
                OnPropertyChanged("RandomEffectVisibility");
                OnPropertyChanged("WithinEffectVisibility");
            }
        }
        public string[] RandomFactorVariables
        {
            get
            {
                // During macro recording the array reads as null, so XmlSerializer skips this
                // element and RandomVariablesMacroString carries the values instead.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sRandomFactorVariables != null)
                    return null;
                else
                    return m_sRandomFactorVariables;
            }
            set
            {
                m_sRandomFactorVariables = value;
                // Any non-null list, even an empty one, turns SigmaRestricted off. That can move
                // the contrast choice: with Unique on, SigmaRestricted false selects Orthogonal,
                // which in turn clears Unique.
                if (value != null)
                { 
                    SigmaRestricted = false; 
                }
                OnPropertyChanged("RandomFactorVariables");
                OnPropertyChanged("IsRandomFactorVariableSelected");
                OnPropertyChanged("RandomFactorVariablesDisplay");
            }
        }
        [XmlIgnore]
        public  object RandomVariables
        {
            get { return this.RandomFactorVariables; }
            set
            {
                // Accepts any array, converted to strings by HelperFunctions. Null or a non-array
                // value clears the selection, unlike the other object-typed setters in this class,
                // which keep the previous value.
                if (value != null && value is System.Array)
                    this.RandomFactorVariables = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is string[])
                    this.RandomFactorVariables = (string[])value;
                else
                    this.RandomFactorVariables = null;
            }
        }
        [XmlElement("RandomVariables")]
        public string RandomVariablesMacroString
        {
            get
            {
                // Produces the recorded array text from the backing field only while recording,
                // and null otherwise, which XmlSerializer omits. The setter discards its input, so
                // reading this element back has no effect.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray(this.m_sRandomFactorVariables);
                else
                    return null;
            }
            set
            {
                // relaxed ...
            }
        }

        [XmlIgnore]
        public TextDisplay RandomFactorVariablesDisplay
        {
            get
            {
                // Without an input descriptor or a random list, an empty display is returned.
                if (InputDescriptor != null && this.RandomFactorVariables != null)
                {
                    return InputDescriptor.TextDisplayForVariables(this.RandomFactorVariables);
                }
                else
                    return new TextDisplay();
            }
            set { OnPropertyChanged("RandomFactorVariablesDisplay"); }
        }

        // Status for selecting contrasts
        public bool Sequential
        {
            get { return m_bSequential; }
            set
            {
                // Stores first, then a true value clears the other five contrast options through
                // their setters. Each of those setters raises six notifications of its own. A
                // false value clears nothing, so no option may be selected.
                m_bSequential = value;
                if (value == true)
                {
                    Partial = Orthogonal = Estimable = FullRank = Unique = false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }

        public bool Partial
        {
            get { return m_bPartial; }
            set
            {
                // Same exclusive rule: a true value clears the other five contrast options through
                // their setters.
                m_bPartial = value;
                if (value == true)
                {
                    Sequential = Orthogonal = Estimable = FullRank = Unique = false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }

        public bool Orthogonal
        {
            get { return m_bOrthogonal; }
            set
            {
                // Same exclusive rule. SigmaRestricted switches to this option when it is turned
                // off while Unique is selected.
                m_bOrthogonal = value;
                if (value == true)
                {
                    Sequential = Partial = Estimable = FullRank = Unique =false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }

        public bool Estimable
        {
            get { return m_bEstimable; }
            set
            {
                // Same exclusive rule. If SigmaRestricted is turned on while this is selected, the
                // choice moves to Unique.
                m_bEstimable = value;
                if (value == true)
                {
                    Sequential = Partial = Orthogonal = FullRank = Unique = false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }

        public bool FullRank
        {
            get { return m_bFullRank; }
            set
            {
                // Same exclusive rule: a true value clears the other five contrast options.
                m_bFullRank = value;
                if (value == true)
                {
                    Sequential = Partial = Orthogonal = Estimable = Unique = false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }

        public bool Unique
        {
            get { return m_bUnique; }
            set
            {
                // Default choice. A true value clears the other five options through their
                // setters.
                m_bUnique = value;
                if (value == true)
                {
                    Sequential = Partial = Orthogonal = FullRank = Estimable = false;
                }
                OnPropertyChanged("Sequential");
                OnPropertyChanged("Partial");
                OnPropertyChanged("Orthogonal");
                OnPropertyChanged("Estimable");
                OnPropertyChanged("FullRank");
                OnPropertyChanged("Unique");
            }
        }
        public bool SigmaRestricted
        {
            get { return m_bSigmaRestricted; }
            set
            {
                // The new value is stored before the rule runs. Turning it on while Estimable is
                // selected moves to Unique; turning it off while Unique is selected moves to
                // Orthogonal. Each move goes through the contrast setters, which clear the
                // previous choice.
                m_bSigmaRestricted = value;
                // if SigmaRestricted and Estimable was selected, then when user clicked 'sigma restricted', it should be unique
                if (value == true) {
                    if (Estimable == true) {
                        Unique = true;
                    }
                }
                else { // if SigmaRestricted was deselected and Unique is selected, now Orthogonal should be seleted
                    if (Unique == true) {
                        Orthogonal = true;
                    }
                }
                OnPropertyChanged("SigmaRestricted");
            }
        }

        public bool NoIntercept {
            get {return m_bNoIntercept;}
            set
            {
                // EnableBetweenIntercept is notified because it turns false whenever the intercept
                // is suppressed.
                m_bNoIntercept = value;
                OnPropertyChanged("NoIntercept");
                OnPropertyChanged("EnableBetweenIntercept");
            }
        }

        public bool LackofFit{
            get {return m_bLackofFit;} 
            set
            {
                // Also decides whether PredictorItemSource2 offers the pure-error term, but that
                // list is not notified here.
                m_bLackofFit = value;
                OnPropertyChanged("LackofFit");
			}
		}

		public int SweepDelta
		{
			get {return m_iSweepDelta;} 
			set
			{
				m_iSweepDelta = value;
				OnPropertyChanged("SweepDelta");
			}
		}
		public int InverseDelta
		{
			get {return m_iInverseDelta;} 
			set
			{
				m_iInverseDelta = value;
				OnPropertyChanged("InverseDelta");
			}
		}

		#region Opening new dialogs
		//1.For 'Response Profiler' button 
		[XmlIgnore]
		public RelayCommand ResponseProfilerCommand { get; private set; }
		//2.For 'Between Effect Display' button
		[XmlIgnore]
		public RelayCommand BetweenEffectDisplayDailogCommand { get; private set; }
		//3. 'Ok Button'
		[XmlIgnore]
		public RelayCommand OkCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand CancelCommand { get; private set; }
		//5.For 'Within Effect Display' button
		[XmlIgnore]
		public RelayCommand WithinEffectDisplayDailogCommand { get; private set; }
		//6.For Within Effect Ok dialog
		[XmlIgnore]
		public RelayCommand WithinEffectOkCommand { get; private set; }


		//7.For 'Within Effect Display' button
		[XmlIgnore]
		public RelayCommand SpecifyWithinEffectDisplayDailogCommand { get; private set; }
		//8.For Within Effect Ok dialog
		[XmlIgnore]
		public RelayCommand SpecifyWithinEffectOkCommand { get; private set; }


		//10.User Define Covariates
		[XmlIgnore]
		public RelayCommand GetUserDefinedCovariatesCommand { get; private set; }

		//2. For BetweenEffectDisplay function
		public void BetweenEffectDisplayDailog(object val)
		{
			// Does nothing until a model interface exists and WireCommands has set
			// ParametersObject. The cast assumes ModelInterface implements IGLMModel. The
			// parameters object, not this instance, travels in the event arguments.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_BetweenEffectDisplayDailog(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//3. For OK button
		public void OkButton(object val)
		{
			// Same guard and cast; the OK command forwards to the model's OK event with the
			// parameters object.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_OkButton(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//1. For Options button
		public void OptionsButton(object val)
		{
			// ResponseProfilerCommand is wired to this handler, which raises the model's options
			// event.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_OptionsButton(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//5. For WithinEffectDisplay function.
		public void WithinEffectDisplayDailog(object val)
		{
			// Forwards the within-effect dialog request with the parameters object, under the same
			// guard.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_WithinEffectDisplayDailog(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//6. For Within Effect design ok button
		public void WithinEffectOkButton(object val)
		{
			// Forwards the within-effect OK with the parameters object.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_WithinEffectOkButton(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		public void SpecifyWithinEffectDisplayDailog(object val)
		{
			// Forwards the request for the specify-within-effect dialog, under the same guard and
			// cast.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_SpecifyWithinEffectDisplayDailog(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//6. For Within Effect design ok button
		public void SpecifyWithinEffectOkButton(object val)
		{
			// Forwards the OK of the specify-within-effect dialog with the parameters object.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_SpecifyWithinEffectOkButton(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}



		//10. For Get User Defined Covariate values
		public void GetUserDefinedCovariates(object val)
		{
			// Forwards the request for user-defined covariate values with the parameters object.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_GetUserDefinedCovariates(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}
		#endregion

		#region RelayCommand for apply to all button
		[XmlIgnore]
		public RelayCommand ApplyToAllFactorCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand ApplyToAllDependentCommand { get; private set; }

		[XmlIgnore]
		public RelayCommand DependentVariableSelectionProfilerCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionAssumptionCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionPostHocCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionResidsCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand RandomFactorsCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionWeightCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionUnweightCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionLSMCommand { get; private set; }
		[XmlIgnore]
		public RelayCommand DependentVariableSelectionAllEffectCommand { get; private set; }


		//for Code selection buttons
		//Used in all Factorials
		public override void SelectVariables(object val)
		{
			// Checks only ModelInterface, so the event can carry a null ParametersObject if it
			// runs before WireCommands.
			if (ModelInterface != null)
			{
				ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		//Code selection for Predictors
		public override void PriorProbabilitiesSelection(object val)
		{
			if (ModelInterface != null)
			{
				// Passes this specifications object rather than the parameters object.
				ModelInterface.event_GetPriorProbabilities(val, new ViewModelEventArgs(this));
			}
		}

		public void DependentVariableSelectionProfiler(object val)
		{
			// This handler and the selection handlers after it pass this instance, not the
			// parameters object. They still require ParametersObject to be set before they forward
			// anything.
			if (ModelInterface != null && this.ParametersObject != null)
			{

				((IGLMModel)ModelInterface).event_DependentVariableSelectionProfiler(val, new ViewModelEventArgs(this));
			}
		}

		public void DependentVariableSelectionAssumption(object val)
		{
			// Forwards the request to choose dependents for assumption tests, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{

				((IGLMModel)ModelInterface).event_DependentVariableSelectionAssumption(val, new ViewModelEventArgs(this));
			}
		}
		public void DependentVariableSelectionPosthoc(object val)
		{
			// Forwards the request to choose dependents for post hoc tests, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{

				((IGLMModel)ModelInterface).event_DependentVariableSelectionPostHoc(val, new ViewModelEventArgs(this));
			}
		}
		public void DependentVariableSelectionResidual(object val)
		{
			// Forwards the request to choose dependents for residuals, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{

				((IGLMModel)ModelInterface).event_DependentVariableSelectionReisdual(val, new ViewModelEventArgs(this));
			}
		}

		public void RandomFactors(object val)
		{
			// Forwards the random-factor selection with this instance. The chosen list arrives
			// through RandomFactorVariables, whose setter also turns SigmaRestricted off.
			if (ModelInterface != null && this.ParametersObject != null)
			{

				((IGLMModel)ModelInterface).event_RandomFactors(val, new ViewModelEventArgs(this));
			}
		}
		public void DependentVariableSelectionWeight(object val)
		{
			// Forwards the selection for the weighted observed plot, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_DependentVariableSelectionWeight(val, new ViewModelEventArgs(this));
			}
		}
		public void DependentVariableSelectionUnweight(object val)
		{
			// Forwards the selection for the unweighted observed plot, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_DependentVariableSelectionUnweight(val, new ViewModelEventArgs(this));
			}
		}
		public void DependentVariableSelectionLSM(object val)
		{
			// Forwards the selection for the least-squares-means plot, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_DependentVariableSelectionLSM(val, new ViewModelEventArgs(this));
			}
		}


		public void ApplyToAllFactor(object val)
		{
			// Forwards the apply-to-all request for factor values, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_ApplyToAllFactor(val, new ViewModelEventArgs(this));
			}
		}
		public void ApplyToAllDependent(object val)
		{
			// Forwards the apply-to-all request for dependent values, with this instance.
			if (ModelInterface != null && this.ParametersObject != null)
			{
				((IGLMModel)ModelInterface).event_ApplyToAllDependent(val, new ViewModelEventArgs(this));
			}
		}

		#endregion

		public override void WireCommands(object pMainParametersObject)
		{
			// Base wiring runs first, then ParametersObject is set, which every GLM handler checks
			// before forwarding. The commands stay null until this method runs, so buttons bound
			// earlier have nothing to execute.
			base.WireCommands(pMainParametersObject);
			this.ParametersObject = pMainParametersObject;
			// The apply-to-all and variable-selection commands route to handlers that pass this
			// instance. The dialog commands further down route to handlers that pass
			// ParametersObject.
			this.ApplyToAllFactorCommand = new RelayCommand(ApplyToAllFactor);
			this.ApplyToAllDependentCommand = new RelayCommand(ApplyToAllDependent);

			this.RandomFactorsCommand = new RelayCommand(RandomFactors);
			this.DependentVariableSelectionProfilerCommand = new RelayCommand(DependentVariableSelectionProfiler);
			this.DependentVariableSelectionAssumptionCommand = new RelayCommand(DependentVariableSelectionAssumption);
			this.DependentVariableSelectionPostHocCommand = new RelayCommand(DependentVariableSelectionPosthoc);
			this.DependentVariableSelectionResidsCommand = new RelayCommand(DependentVariableSelectionResidual);

            this.DependentVariableSelectionWeightCommand = new RelayCommand(DependentVariableSelectionWeight);
			this.DependentVariableSelectionUnweightCommand = new RelayCommand(DependentVariableSelectionUnweight);
			this.DependentVariableSelectionLSMCommand = new RelayCommand(DependentVariableSelectionLSM);
			
			//1.
			this.WithinEffectDisplayDailogCommand = new RelayCommand(WithinEffectDisplayDailog);
			//2.
			this.WithinEffectOkCommand = new RelayCommand(WithinEffectOkButton);
			//3.
			this.SpecifyWithinEffectDisplayDailogCommand = new RelayCommand(SpecifyWithinEffectDisplayDailog);
			//4.
			this.SpecifyWithinEffectOkCommand = new RelayCommand(SpecifyWithinEffectOkButton);
			//5.
			this.BetweenEffectDisplayDailogCommand = new RelayCommand(BetweenEffectDisplayDailog);
			//6.
			this.OkCommand = new RelayCommand(OkButton);
			//7.
			this.ResponseProfilerCommand = new RelayCommand(OptionsButton);
			//10.
			this.GetUserDefinedCovariatesCommand = new RelayCommand(GetUserDefinedCovariates);

		}
		
		#region Between Effect Display Tab
		// Between - Done 
		[XmlIgnore]
		public string[] CategoricalProfilerItemSource
		{
			get
			{
				// Null when there are no categorical predictors or no input descriptor to parse
				// the slot string.
				if (this.SecondVariablesCount >= 1 && this.InputDescriptor != null)
					return this.InputDescriptor.VariablesStringToArray(this.SecondVariableString);
				else
					return null;
			}
			set {
				OnPropertyChanged("CategoricalProfilerItemSource");

			}
		}

		[XmlIgnore]
		public string[] PredictorProfilerItemSource
		{
			get
			{
				// Categorical names come before continuous ones here, the reverse of the
				// between-effect text; for example, G with X, Y gives G, X, Y. The list has as
				// many entries as Initialize gives the per-factor grid arrays.
				if (this.SecondVariablesCount >= 1 || this.ThirdVariablesCount >= 1)
				{
					if (this.SecondVariablesCount > 0 && this.ThirdVariablesCount > 0)
						return (this.InputDescriptor.VariablesStringToArray(this.SecondVariableString).Concat(this.InputDescriptor.VariablesStringToArray(this.ThirdVariableString))).ToArray();
					else if (this.SecondVariablesCount > 0)
						return this.InputDescriptor.VariablesStringToArray(this.SecondVariableString);
					else
						return this.InputDescriptor.VariablesStringToArray(this.ThirdVariableString);

				}
				else
					return null;
			}
			set {
				OnPropertyChanged("PredictorProfilerItemSource");
			}
		}
		#endregion

		#region Post Hoc Tab
		// Post Hoc - Done 
		[XmlIgnore]
		public string[] PredictorItemSource1
		{
			get {
				// Categorical effects come first, then continuous ones. The result is null only
				// when both lists are null or empty.
				if (CategoricalEffectsForResult != null && CategoricalEffectsForResult.Length != 0)
				{
					if (ContinuousEffectsForResult != null && ContinuousEffectsForResult.Length != 0)
					{
						return (CategoricalEffectsForResult.Concat(ContinuousEffectsForResult)).ToArray();


					}
					else
					{
						return CategoricalEffectsForResult;
					}
				}
				else
				{
					if (ContinuousEffectsForResult != null && ContinuousEffectsForResult.Length != 0)
					{
						return ContinuousEffectsForResult;
					}
					else
					{
						return null;
					}
				}
			}
		}

		// Post Hoc - Done 
		[XmlIgnore]
		public string[] PredictorItemSource2
		{
			get {
				string[] tempArray = null;
				// With LackofFit on, the pure-error term resource is appended last; for example,
				// categorical A with lack of fit gives A, then the pure-error term. When both
				// effect lists are empty the result is null, even with LackofFit on.
				if (LackofFit == true)
					tempArray= new string[]{Support.Resource.ID_GLM_PUREERRORTERM};

				if (CategoricalEffectsForResult != null && CategoricalEffectsForResult.Length != 0)
				{
					if (ContinuousEffectsForResult != null && ContinuousEffectsForResult.Length != 0)
					{
						if(tempArray != null)
							return (CategoricalEffectsForResult.Concat(ContinuousEffectsForResult).Concat(tempArray)).ToArray();
						else
							return (CategoricalEffectsForResult.Concat(ContinuousEffectsForResult)).ToArray();
					}
					else
					{
						if(tempArray != null)
							return (CategoricalEffectsForResult.Concat(tempArray)).ToArray();
						else
							return CategoricalEffectsForResult;
					}
				}
				else
				{
					if (ContinuousEffectsForResult != null && ContinuousEffectsForResult.Length != 0)
					{
						if(tempArray != null)
							return (ContinuousEffectsForResult.Concat(tempArray)).ToArray();
						else
							return ContinuousEffectsForResult;
					}
					else
					{
						return null;
					}
				}
			}
		}
		#endregion

		#region From SD

		[XmlIgnore]
		public bool OneDependentSelected
		{
			get
			{
				// True for exactly one dependent. With none or several it is false.
				if (this.FirstVariablesCount == 1)
					return true;
				else
					return false;
			}
			set
			{
				OnPropertyChanged("OneDependentSelected");
			}
		}

		[XmlIgnore]
		public string[] DependentProfilerItemSource
		{
			get
			{
				// Reading this getter also resets state. When LowValueArray is missing or its
				// length differs from the dependent count, all eight per-dependent arrays are
				// replaced by zero-filled arrays of that size, discarding earlier profiler values.
				// For example, going from 2 to 3 dependents gives eight new arrays of three zeros.
				int iSize = this.FirstVariablesCount;
				if (iSize >= 1)
				{
					if (this.LowValueArray == null || (this.LowValueArray.Length != iSize))
					{
						this.LowValueArray = new double[iSize];
						this.LowDesirabilityArray = new double[iSize];
						this.MedValueArray = new double[iSize];
						this.MedDesirabilityArray = new double[iSize];
						this.HighValueArray = new double[iSize];
						this.HighDesirabilityArray = new double[iSize];
						this.CuratureLowArray = new double[iSize];
						this.CuratureHighArray = new double[iSize];
					}
					return this.InputDescriptor.VariablesStringToArray(this.FirstVariableString);
				}
				else
					return null;
			}
			set {
				OnPropertyChanged("DependentProfilerItemSource");
			}
		}

		[XmlIgnore]
		public string[] ContinuousPredictorListItemSource
		{
			get
			{
				// Offered only when the parameters object is a custom-design one and continuous
				// predictors exist.
				if (this.ThirdVariablesCount >= 1 && this.ParametersObject != null && this.ParametersObject is GLMCustomDesign)
				{
					return this.InputDescriptor.VariablesStringToArray(this.ThirdVariableString);
				}
				else
					return null;
			}
			set {
				OnPropertyChanged("ContinuousPredictorListItemSource");
			}
		}

		[XmlIgnore]
		public bool IsCategoricalFactorSelected
		{
			get
			{
				if (this.SecondVariablesCount > 0)
					return true;
				else
					return false;
			}
			set
			{
				OnPropertyChanged("IsCategoricalFactorSelected");
			}
		}

		[XmlIgnore]
		public bool EnableBetweenIntercept
		{
			get
			{
				// Needs at least one categorical predictor and an intercept that is not
				// suppressed.
				if (this.SecondVariablesCount > 0 && this.NoIntercept != true)
					return true;
				else
					return false;
			}
			set {
				OnPropertyChanged("EnableBetweenIntercept");
			}
		}

		//if anyone is selected then enable button
		[XmlIgnore]
		public bool EnableContrats
		{
			get
			{
				// Enabled only for more than one dependent.
				if (this.FirstVariablesCount > 1)
				{
					return true;
				}
				else return false;
			}
			set
			{
				OnPropertyChanged("EnableContrats");
			}
		}


		[XmlIgnore]
		public bool IsDependentCodeSelected
		{
			get
			{

				/* This window is checked for profiler options, if profiler is not selected then there is no Object. Hence code deselect will throw error"*/
				if (this.FirstVariablesCount > 0)
					return true;
				else
					return false;
			}
			set
			{
				OnPropertyChanged("IsDependentCodeSelected");
			}
		}

		[XmlIgnore]
		public TextDisplay CategoricalFactorIndexDisplay
		{
			get
			{
				if (this.InputDescriptor != null && this.DependentVariableProfiler != null)
				{
					// Rebuilt from the profiler dependent list on each read while that list and an
					// input descriptor exist, and then switched to short text.
					m_CategoricalFactorIndexProfilerDisplay = this.InputDescriptor.TextDisplayForVariables(this.DependentVariableProfiler);
					m_CategoricalFactorIndexProfilerDisplay.DisplayShortText = true;
				}
				return this.m_CategoricalFactorIndexProfilerDisplay;

			}

			set
			{
				this.m_CategoricalFactorIndexProfilerDisplay = value;
				m_CategoricalFactorIndexProfilerDisplay.DisplayShortText = true;
				OnPropertyChanged("CategoricalFactorIndexDisplay");
			}
		}

		public string[] DependentVariableProfiler
		{
			get
			{
				// Reads as null while recording so XmlSerializer omits it;
				// DependentVariablesForProfilerMacroString carries the list instead.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_DependentVariableProfiler != null)
					return null;
				else
					return this.m_DependentVariableProfiler;
			}
			set
			{
				// The display property is notified because its getter rebuilds from this list.
				this.m_DependentVariableProfiler = value;
				OnPropertyChanged("DependentVariableProfiler");
				OnPropertyChanged("CategoricalFactorIndexDisplay");

			}
		}
		[XmlIgnore]
		public object DependentVariablesForProfiler
		{
			get { return this.DependentVariableProfiler; }
			set
			{
				// Null and non-array values are ignored, so the previous list stays.
				if (value != null && value is System.Array)
					this.DependentVariableProfiler = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.DependentVariableProfiler = (string[])value;
			}
		}
		[XmlElement("DependentVariablesForProfiler")]
		public string DependentVariablesForProfilerMacroString
		{
			get
			{
				// Macro text comes from the backing field, because the public property reads as
				// null while recording.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<string>(this.m_DependentVariableProfiler);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}


		public bool SetFactorsAtMean
		{
			get { return m_bMeansFactorValue; }
			set
			{
				// Choosing the mean clears the user-defined and optimum choices through their
				// setters before storing. A false value leaves the others unchanged, so no choice
				// may be active.
				if (value)
				{
					SetFactorsAtUserDefinedValue = SetFactorsAtOptimum = false;
				}

				m_bMeansFactorValue = value;
				OnPropertyChanged("SetFactorsAtMean");
			}
		}

		public bool SetFactorsAtUserDefinedValue
		{
			get { return m_bUserFactorValue; }
			set
			{
				// Choosing user-defined values clears the mean and optimum choices before storing.
				if (value)
				{
					SetFactorsAtMean = SetFactorsAtOptimum = false;
				}

				m_bUserFactorValue = value;
				OnPropertyChanged("SetFactorsAtUserDefinedValue");
			}


		}

		public double[] UserDefinedFactorValue
		{
			get
			{
				// Null while recording, so UserDefinedFactorValuesMacroString carries the values.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dUserDefinedFactorValue != null)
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
			// Mirrors SetFactorsAtUserDefinedValue.
			return SetFactorsAtUserDefinedValue;
		}

		[XmlIgnore]
		public object UserDefinedFactorValues
		{
			get { return this.UserDefinedFactorValue; }
			set
			{
				// Scripting arrays are converted with ConvertToDoubleArray; null and non-array
				// values are ignored.
				if (value != null && value is System.Array)
					this.UserDefinedFactorValue = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.UserDefinedFactorValue = (double[])value;
			}
		}

		[XmlElement("UserDefinedFactorValues")]
		public string UserDefinedFactorValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dUserDefinedFactorValue);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public bool SetFactorsAtOptimum
		{
			get { return m_bOptimumFactorValue; }
			set
			{
				// Choosing the optimum clears the other two choices and turns the desirability
				// function on. The flag is stored only after those calls.
				if (value)
				{
					SetFactorsAtUserDefinedValue = SetFactorsAtMean = false;
					ShowDesirabilityFunction = true;
				}
				this.m_bOptimumFactorValue = value;
				OnPropertyChanged("SetFactorsAtOptimum");
			}
		}


		public int CategoricalFactorIndexProfiler
		{
			get { return m_iCategoricalFactorIndexProfiler; }
			set
			{
				// Negative indexes are stored as 0, so -1 selects the first factor. The minimum,
				// maximum and step views are notified because they read the slot at this index.
				if (value < 0)
					this.m_iCategoricalFactorIndexProfiler = 0;
				else
					this.m_iCategoricalFactorIndexProfiler = value;
				OnPropertyChanged("CategoricalFactorIndexProfiler");
				OnPropertyChanged("MaximumFactorValue");
				OnPropertyChanged("MinimunFactorValue");
				OnPropertyChanged("NumberOfSSteps");
			}
		}

		public double[] MinimunFactorValueArray
		{
			get
			{
				// Null while recording, so FactorGridMinValuesMacroString carries the values.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dMinimunFactorValueArray != null)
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

		[XmlIgnore()]
		public double MinimunFactorValue
		{
			get
			{
				// Returns 0.0 when there is no array. CategoricalFactorIndexProfiler must be below
				// the array length, which Initialize sets to the predictor count.
				if (MinimunFactorValueArray != null)
					return MinimunFactorValueArray[this.CategoricalFactorIndexProfiler];
				else
					return 0.0;
			}
			set
			{
				// Writes into the existing array in place. With no array or an empty one, the
				// value is dropped and nothing is notified.
				if (MinimunFactorValueArray == null || MinimunFactorValueArray.Length < 1)
					return;
				MinimunFactorValueArray[this.CategoricalFactorIndexProfiler] = value;
				OnPropertyChanged("MinimunFactorValue");
				OnPropertyChanged("MinimunFactorValueArray");
			}
		}

		[XmlIgnore]
		public object FactorGridMinValues
		{
			get { return this.MinimunFactorValueArray; }
			set
			{
				// Accepts scripting arrays through ConvertToDoubleArray, and keeps the old array
				// on null.
				if (value != null && value is System.Array)
					this.MinimunFactorValueArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.MinimunFactorValueArray = (double[])value;
			}
		}

		[XmlElement("FactorGridMinValues")]
		public string FactorGridMinValuesMacroString
		{
			get
			{
				// Recorded from the backing field, since the public array property reads as null
				// while recording.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dMinimunFactorValueArray);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] MaximumFactorValueArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dMaximumFactorValueArray != null)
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

		[XmlIgnore()]
		public double MaximumFactorValue
		{
			get
			{
				// Returns 0.0 when the array is missing or empty; otherwise reads the slot of the
				// current factor.
				if (MaximumFactorValueArray != null && MaximumFactorValueArray.Length >= 1)
					return MaximumFactorValueArray[this.CategoricalFactorIndexProfiler];
				else
					return 0.0;
			}
			set
			{
				// Dropped when no array exists; otherwise written in place at the current factor
				// index.
				if (MaximumFactorValueArray == null)
					return;
				MaximumFactorValueArray[this.CategoricalFactorIndexProfiler] = value;
				OnPropertyChanged("MaximumFactorValue");
				OnPropertyChanged("MaximumFactorValueArray");
			}
		}
		[XmlIgnore]
		public object FactorGridMaxValues
		{
			get { return this.MaximumFactorValueArray; }
			set
			{
				// Accepts scripting arrays through ConvertToDoubleArray; null values are ignored.
				if (value != null && value is System.Array)
					this.MaximumFactorValueArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.MaximumFactorValueArray = (double[])value;
			}
		}

		[XmlElement("FactorGridMaxValues")]
		public string FactorGridMaxValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dMaximumFactorValueArray);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public int[] NumberOfSStepsArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_iNumberOfSStepsArray != null)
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

		[XmlIgnore()]
		public int NumberOfSSteps
		{
			get
			{
				// Falls back to 1 step when no array exists, matching the 1 that Initialize stores
				// for each factor.
				if (NumberOfSStepsArray != null && NumberOfSStepsArray.Length >= 1)
					return NumberOfSStepsArray[this.CategoricalFactorIndexProfiler];
				else
					return 1;
			}
			set
			{
				if (NumberOfSStepsArray == null)
					return;
				// Written in place at the current factor index, and ignored without an array.
				NumberOfSStepsArray[this.CategoricalFactorIndexProfiler] = value;
				OnPropertyChanged("NumberOfSSteps");
				OnPropertyChanged("NumberOfSStepsArray");
			}
		}
		[XmlIgnore]
		public object FactorGridSteps
		{
			get { return this.NumberOfSStepsArray; }
			set
			{
				// Scripting arrays are converted to integers with ConvertToArray; null values are
				// ignored.
				if (value != null && value is System.Array)
					this.NumberOfSStepsArray = HelperFunctions.ConvertToArray<int>(value);
				else if (value != null && value is double[])
					this.NumberOfSStepsArray = value as int[];
			}
		}

		[XmlElement("FactorGridSteps")]
		public string FactorGridStepsMacroString
		{
			get
			{
				// Recorded as an integer array from the backing field while recording.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<int>(this.m_iNumberOfSStepsArray);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public bool NoIntervals {

			get { return m_bNoIntervals; }
			set
			{
				m_bNoIntervals = value;
				// The three interval options are exclusive: a true value clears the other two
				// through their setters. Confidence intervals start selected.
				if (value)
				{
					ConfidenceIntervals = PredictionIntervals = false;
				}
				OnPropertyChanged("NoIntervals");
			}
		}

		public bool ConfidenceIntervals
		{
			get { return m_bConfidenceIntervals; }
			set
			{
				m_bConfidenceIntervals = value;
				// Default choice; a true value clears no-intervals and prediction intervals.
				if (value)
				{
					NoIntervals = PredictionIntervals = false;
				}
				OnPropertyChanged("ConfidenceIntervals");
			}
		}

		public bool PredictionIntervals
		{
			get { return m_bPredictionIntervals; }
			set
			{
				m_bPredictionIntervals = value;
				// A true value clears the other two interval options.
				if (value)
				{
					NoIntervals = ConfidenceIntervals = false;
				}
				OnPropertyChanged("PredictionIntervals");
			}
		}

		public bool ShowSpreadsheetsWithPlottedValues
		{
			get { return m_bShowSpreadsheetsWithPlottedValues; }
			set
			{
				m_bShowSpreadsheetsWithPlottedValues = value;
				OnPropertyChanged("ShowSpreadsheetsWithPlottedValues");
			}
		}

		public bool LabelConfPredLimitsForPredValues
		{
			get { return m_bLabelConfPredLimitsForPredValues; }
			set
			{
				m_bLabelConfPredLimitsForPredValues = value;
				OnPropertyChanged("LabelConfPredLimitsForPredValues");
			}
		}
		public bool ShowTextValsForFactorSettings
		{
			get { return m_bShowTextValsForFactorSettings; }
			set
			{
				m_bShowTextValsForFactorSettings = value;
				OnPropertyChanged("ShowTextValsForFactorSettings");
			}
		}

		public bool FitQuadraticSurface
		{
			get { return m_bFitQuadraticSurface; }
			set
			{
				m_bFitQuadraticSurface = value;
				if (value)
				{
					// The four surface-fitting options are exclusive, and a true value clears the
					// other three. Quadratic starts selected.
					FitLeastSquaresSurface = FitNegativeExponentialSurface = FitSplineSurface = false;
				}
				OnPropertyChanged("FitQuadraticSurface");
			}
		}

		public bool FitLeastSquaresSurface
		{
			get { return m_bFitLeastSquaresSurface; }
			set
			{
				m_bFitLeastSquaresSurface = value;
				if (value)
				{
					// A true value clears the quadratic, negative-exponential and spline options.
					FitQuadraticSurface = FitNegativeExponentialSurface = FitSplineSurface = false;
				}
				OnPropertyChanged("FitLeastSquaresSurface");
			}
		}
		public bool FitNegativeExponentialSurface
		{
			get { return m_bFitNegativeExponentialSurface; }
			set
			{
				m_bFitNegativeExponentialSurface = value;
				if (value)
				{
					// A true value clears the quadratic, least-squares and spline options.
					FitQuadraticSurface = FitLeastSquaresSurface = FitSplineSurface = false;
				}
				OnPropertyChanged("FitNegativeExponentialSurface");
			}
		}

		public bool FitSplineSurface
		{
			get { return m_bFitSplineSurface; }
			set
			{
				m_bFitSplineSurface = value;
				if (value)
				{
					// A true value clears the quadratic, least-squares and negative-exponential
					// options.
					FitQuadraticSurface = FitLeastSquaresSurface = FitNegativeExponentialSurface = false;
				}
				OnPropertyChanged("FitSplineSurface");
			}
		}

		public bool ShowTheGridPoints
		{
			get { return m_bShowTheGridPoints; }
			set
			{
				m_bShowTheGridPoints = value;
				OnPropertyChanged("ShowTheGridPoints");
			}
		}

		public bool ShowAreaContours
		{
			get { return m_bShowAreaContours; }
			set
			{
				m_bShowAreaContours = value;
				OnPropertyChanged("ShowAreaContours");
			}
		}

		public bool ShowDesirabilityFunction
		{
			get { return m_bShowDesirabilityFunction; }
			set
			{
				m_bShowDesirabilityFunction = value;
				// Turning the desirability function off while the optimum is chosen moves the
				// choice to the mean, which clears the optimum. Starting from optimum on, this
				// gives mean on and optimum off.
				if (!value && SetFactorsAtOptimum)
					SetFactorsAtMean = true;
				OnPropertyChanged("ShowDesirabilityFunction");
			}
		}

		public int DependentIndexProfiler
		{
			get { return m_iDependentIndexProfiler; }
			set
			{
				// Clamps negatives to 0, then notifies the eight per-dependent views that read
				// their arrays at this index.
				if (value < 0)
					m_iDependentIndexProfiler = 0;
				else
					m_iDependentIndexProfiler = value;
				OnPropertyChanged("DependentIndexProfiler");
				OnPropertyChanged("LowValue");
				OnPropertyChanged("MedValue");
				OnPropertyChanged("HighValue");
				OnPropertyChanged("LowDesirability");
				OnPropertyChanged("MedDesirability");
				OnPropertyChanged("HighDesirability");
				OnPropertyChanged("CuratureLow");
				OnPropertyChanged("CuratureHigh");
			}
		}

		public double[] LowValueArray
		{
			get
			{
				// Null while recording, so LowFactorValuesMacroString carries the values.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dLowValue != null)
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
				// Falls back to 0.0 when the array is missing or empty.
				if (LowValueArray != null && LowValueArray.Length != 0 && this.DependentIndexProfiler >= 0)
					return LowValueArray[this.DependentIndexProfiler];
				return 0.0;
			}
			set
			{
				if (LowValueArray == null)
					return;
				// Written in place at the current dependent index; ignored when no array exists.
				LowValueArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("LowValue");
				OnPropertyChanged("LowValueArray");
			}

		}

		[XmlIgnore]
		public object LowFactorValues
		{
			get { return this.LowValueArray; }
			set
			{
				// Scripting arrays go through ConvertToDoubleArray; null and non-array values keep
				// the old array.
				if (value != null && value is System.Array)
					this.LowValueArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.LowValueArray = (double[])value;
			}
		}

		[XmlElement("LowFactorValues")]
		public string LowFactorValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dLowValue);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] MedValueArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dMedValue != null)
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
				// Same fallback as LowValue: 0.0 for a missing or empty array.
				if (MedValueArray != null && MedValueArray.Length != 0 && this.DependentIndexProfiler >= 0)
					return MedValueArray[this.DependentIndexProfiler];
				return 0.0;
			}
			set
			{
				if (MedValueArray == null)
					return;
				// Written in place at the current dependent index; ignored without an array.
				MedValueArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("MedValue");
				OnPropertyChanged("MedValueArray");
			}
		}

		[XmlIgnore]
		public object MediumFactorValues
		{
			get { return this.MedValueArray; }
			set
			{
				if (value != null && value is System.Array)
					this.MedValueArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.MedValueArray = (double[])value;
			}
		}

		[XmlElement("MediumFactorValues")]
		public string MediumFactorValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dMedValue);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}
		public double[] HighValueArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dHighValue != null)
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
				// Falls back to 0.0 for a missing or empty array.
				if (HighValueArray != null && HighValueArray.Length != 0 && this.DependentIndexProfiler >= 0)
					return HighValueArray[this.DependentIndexProfiler];
				return 0.0;
			}
			set
			{
				if (HighValueArray == null)
					return;
				// Written in place at the current dependent index, and ignored without an array.
				HighValueArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("HighValue");
				OnPropertyChanged("HighValueArray");
			}
		}

		[XmlIgnore]
		public object HighFactorValues
		{
			get { return this.HighValueArray; }
			set
			{
				if (value != null && value is System.Array)
					this.HighValueArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.HighValueArray = (double[])value;
			}
		}

		[XmlElement("HighFactorValues")]
		public string HighFactorValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dHighValue);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] LowDesirabilityArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dLowDesirablility != null)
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
				// Falls back to 0.0 when no array exists. Unlike the value getters, it does not
				// test for an empty array.
				if (LowDesirabilityArray != null && this.DependentIndexProfiler >= 0)
					return LowDesirabilityArray[this.DependentIndexProfiler];
				return 0.0;
			}
			set
			{
				if (LowDesirabilityArray == null)
					return;
				// Written in place at the current dependent index, and ignored without an array.
				LowDesirabilityArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("LowDesirability");
				OnPropertyChanged("LowDesirabilityArray");
			}
		}

		[XmlIgnore]
		public object DesirabilityLowValues
		{
			get { return this.LowDesirabilityArray; }
			set
			{
				if (value != null && value is System.Array)
					this.LowDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.LowDesirabilityArray = (double[])value;
			}
		}

		[XmlElement("DesirabilityLowValues")]
		public string DesirabilityLowValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dLowDesirablility);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] MedDesirabilityArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dMedDesireability != null)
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
				if (MedDesirabilityArray != null && this.DependentIndexProfiler >= 0)
					return MedDesirabilityArray[this.DependentIndexProfiler];
				// Falls back to 0.5 only when no array exists. Initialize itself stores 0 in each
				// slot.
				return 0.5;
			}
			set
			{
				if (MedDesirabilityArray == null)
					return;
				// Written in place at the current dependent index, and ignored without an array.
				MedDesirabilityArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("MedDesirability");
				OnPropertyChanged("MedDesirabilityArray");
			}
		}

		[XmlIgnore]
		public object DesirabilityMedValues
		{
			get { return this.MedDesirabilityArray; }
			set
			{
				if (value != null && value is System.Array)
					this.MedDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.MedDesirabilityArray = (double[])value;
			}
		}

		[XmlElement("DesirabilityMedValues")]
		public string DesirabilityMedValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dMedDesireability);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] HighDesirabilityArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dHighDesirablity != null)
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
				if (HighDesirabilityArray != null && this.DependentIndexProfiler >= 0)
					return HighDesirabilityArray[this.DependentIndexProfiler];
				// Falls back to 1.0 only when no array exists. Initialize stores 0 in each slot.
				return 1.0;
			}
			set
			{
				if (HighDesirabilityArray == null)
					return;
				HighDesirabilityArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("HighDesirability");
				OnPropertyChanged("HighDesirabilityArray");
			}
		}
		[XmlIgnore]
		public object DesirabilityHighValues
		{
			get { return this.HighDesirabilityArray; }
			set
			{
				if (value != null && value is System.Array)
					this.HighDesirabilityArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.HighDesirabilityArray = (double[])value;
			}
		}

		[XmlElement("DesirabilityHighValues")]
		public string DesirabilityHighValuesMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dHighDesirablity);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] CuratureLowArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dCuratureLow != null)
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
				if (CuratureLowArray != null && this.DependentIndexProfiler >= 0)
					return CuratureLowArray[this.DependentIndexProfiler];
				// Falls back to 0 when no array exists, whereas Initialize stores 1 in each slot.
				return 0;
			}
			set
			{
				if (CuratureLowArray == null)
					return;
				CuratureLowArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("CuratureLow");
				OnPropertyChanged("CuratureLowArray");
			}
		}

		[XmlIgnore]
		public object CurvatureParametersS
		{
			get { return this.CuratureLowArray; }
			set
			{
				// The low curvature array is exposed to scripting and macros under the element
				// name CurvatureParametersS.
				if (value != null && value is System.Array)
					this.CuratureLowArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.CuratureLowArray = (double[])value;
			}
		}

		[XmlElement("CurvatureParametersS")]
		public string CurvatureParametersSMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dCuratureLow);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] CuratureHighArray
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dCuratureHigh != null)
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
				if (CuratureHighArray != null && this.DependentIndexProfiler >= 0)
					return CuratureHighArray[this.DependentIndexProfiler];
				// Falls back to 0.0 when no array exists; Initialize stores 1 in each slot.
				return 0.0;
			}
			set
			{
				if (CuratureHighArray == null)
					return;
				CuratureHighArray[this.DependentIndexProfiler] = value;
				OnPropertyChanged("CuratureHigh");
				OnPropertyChanged("CuratureHighArray");
			}
		}

		[XmlIgnore]
		public object CurvatureParametersT
		{
			get { return this.CuratureHighArray; }
			set
			{
				// The high curvature array is exposed to scripting and macros under the element
				// name CurvatureParametersT.
				if (value != null && value is System.Array)
					this.CuratureHighArray = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.CuratureHighArray = (double[])value;
			}
		}

		[XmlElement("CurvatureParametersT")]
		public string CurvatureParametersTMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dCuratureHigh);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}
		[XmlIgnore]
		public string[] VariableList
		{
			get { return this.m_VariableList; }
			set
			{
				// GraphListBoxSource is notified because it appends these names after its fixed
				// entries.
				this.m_VariableList = value;
				OnPropertyChanged("VariableList");
				OnPropertyChanged("GraphListBoxSource");
			}
		}
		[XmlIgnore]
		private string[] m_VariableList;
		[XmlIgnore]
		public string[] GraphListBoxSource
		{
			get
			{
				if (VariableList != null)
				{
					// The list holds 18 fixed result-column resources followed by the variable
					// names. For example, variables A and B give 20 entries with A at index 18. A
					// new array is built on each read while VariableList exists; otherwise the
					// last built array, or null, is returned.
					this.m_GraphListBoxSource = new string[VariableList.Length + 18];
					m_GraphListBoxSource[0] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_OBSERVED;
					m_GraphListBoxSource[1] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_PREDICTED;
					m_GraphListBoxSource[2] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_RESIDUAL;
					m_GraphListBoxSource[3] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_SEPRED;
					m_GraphListBoxSource[4] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_LOWERPI;
					m_GraphListBoxSource[5] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_UPPERPI;
					m_GraphListBoxSource[6] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_LOWERCL;
					m_GraphListBoxSource[7] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_UPPERCL;
					m_GraphListBoxSource[8] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_ZPRED;
					m_GraphListBoxSource[9] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_ZRESIDS;
					m_GraphListBoxSource[10] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_STUDENTIZEDRESIDS;
					m_GraphListBoxSource[11] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_LEVERAGE;
					m_GraphListBoxSource[12] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_DELRES;
					m_GraphListBoxSource[13] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_SDRES;
					m_GraphListBoxSource[14] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_MAHDIS;
					m_GraphListBoxSource[15] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_CKDIS;
					m_GraphListBoxSource[16] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_DFFITS;
					m_GraphListBoxSource[17] = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_ZDFFITS;
					int iCount = 18;
					if (VariableList != null)
					{
						for (int i = 0; i < VariableList.Length; i++)
						{
							m_GraphListBoxSource[iCount] = VariableList[i];
							iCount++;
						}
					}
				}
				return m_GraphListBoxSource;
			}
			set
			{
				OnPropertyChanged("GraphListBoxSource");
			}
		}

		[XmlIgnore]
		public TextDisplay ObservedWeightPlotVariableDisplay
		{
			get
			{
				if (InputDescriptor != null)
				{
					// The display is built from the variable list only while it still shows the
					// none placeholder. After the first build, later list changes do not refresh
					// it unless a display is assigned through the setter. Short text is set on
					// each read that has an input descriptor.
					if (this.ObservedWeightPlotVariable != null && this.m_ObservedWeightPlotVariableDisplay.DisplayText == Support.Resource.RESOURCE_DISPLAY_NONE)
					{
						this.m_ObservedWeightPlotVariableDisplay = InputDescriptor.TextDisplayForVariables(this.ObservedWeightPlotVariable);
					}

					m_ObservedWeightPlotVariableDisplay.DisplayShortText = true;
				}
				return this.m_ObservedWeightPlotVariableDisplay;

			}

			set
			{
				this.m_ObservedWeightPlotVariableDisplay = value;
				m_ObservedWeightPlotVariableDisplay.DisplayShortText = true;
				OnPropertyChanged("ObservedWeightPlotVariableDisplay");
			}
		}

		public string[] ObservedWeightPlotVariable
		{
			get
			{
				// Null while recording, so VariablesForObservedWeightPlotMacroString carries the
				// list.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_ObservedWeightPlotVariable != null)
					return null;
				else
					return m_ObservedWeightPlotVariable;
			}
			set
			{
				m_ObservedWeightPlotVariable = value;
				OnPropertyChanged("ObservedWeightPlotVariable");
			}
		}
		[XmlIgnore]
		public object VariablesForObservedWeightPlot
		{
			get { return this.ObservedWeightPlotVariable; }
			set
			{
				// Accepts scripting arrays as strings; null and non-array values keep the previous
				// list.
				if (value != null && value is System.Array)
					this.ObservedWeightPlotVariable = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.ObservedWeightPlotVariable = (string[])value;
			}
		}
		[XmlElement("VariablesForObservedWeightPlot")]
		public string VariablesForObservedWeightPlotMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_ObservedWeightPlotVariable);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		[XmlIgnore]
		public TextDisplay ObservedUnWeightPlotDisplay
		{
			get
			{
				if (InputDescriptor != null)
				{

					// Same lazy rule as the weighted plot display: it is built only while the
					// placeholder text is showing.
					if (this.ObservedUnWeightPlotVariable != null && this.m_ObservedUnWeightPlotDisplay.DisplayText == Support.Resource.RESOURCE_DISPLAY_NONE)
					{
						this.m_ObservedUnWeightPlotDisplay = InputDescriptor.TextDisplayForVariables(this.ObservedUnWeightPlotVariable);
					}

					m_ObservedUnWeightPlotDisplay.DisplayShortText = true;
				}
				return this.m_ObservedUnWeightPlotDisplay;

			}

			set
			{
				this.m_ObservedUnWeightPlotDisplay = value;
				m_ObservedUnWeightPlotDisplay.DisplayShortText = true;
				OnPropertyChanged("ObservedUnWeightPlotDisplay");
			}
		}
		public string[] ObservedUnWeightPlotVariable
		{
			get
			{
				// Null while recording; the macro string element carries the list instead.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_ObservedUnWeightPlotVariable != null)
					return null;
				else
					return m_ObservedUnWeightPlotVariable;
			}
			set
			{
				m_ObservedUnWeightPlotVariable = value;
				OnPropertyChanged("ObservedUnWeightPlotVariable");
			}
		}
		[XmlIgnore]
		public object VariablesForObservedUnWeightPlot
		{
			get { return this.ObservedUnWeightPlotVariable; }
			set
			{
				if (value != null && value is System.Array)
					this.ObservedUnWeightPlotVariable = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.ObservedUnWeightPlotVariable = (string[])value;
			}
		}
		[XmlElement("VariablesForObservedUnWeightPlot")]
		public string VariablesForObservedUnWeightPlotMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_ObservedUnWeightPlotVariable);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		[XmlIgnore]
		public TextDisplay ObservedLSMPlotDisplay
		{
			get
			{
				if (InputDescriptor != null)
				{
					// Same lazy rule: it is built from the least-squares-means list only while the
					// placeholder is showing.
					if (this.ObservedLSMPlotVariable != null && this.m_ObservedLSMPlotDisplay.DisplayText == Support.Resource.RESOURCE_DISPLAY_NONE)
					{
						this.m_ObservedLSMPlotDisplay = InputDescriptor.TextDisplayForVariables(this.ObservedLSMPlotVariable);
					}
					m_ObservedLSMPlotDisplay.DisplayShortText = true;
				}
				return this.m_ObservedLSMPlotDisplay;

			}

			set
			{
				this.m_ObservedLSMPlotDisplay = value;
				m_ObservedLSMPlotDisplay.DisplayShortText = true;
				OnPropertyChanged("ObservedLSMPlotDisplay");
			}
		}
		public string[] ObservedLSMPlotVariable
		{
			get
			{
				// Null while recording; VariablesForObservedLSMPlotMacroString carries the list.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_ObservedLSMPlotVariable != null)
					return null;
				else
					return m_ObservedLSMPlotVariable;
			}
			set
			{
				m_ObservedLSMPlotVariable = value;
				OnPropertyChanged("ObservedLSMPlotVariable");
			}
		}
		[XmlIgnore]
		public object VariablesForObservedLSMPlot
		{
			get { return this.ObservedLSMPlotVariable; }
			set
			{
				if (value != null && value is System.Array)
					this.ObservedLSMPlotVariable = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.ObservedLSMPlotVariable = (string[])value;
			}
		}
		[XmlElement("VariablesForObservedLSMPlot")]
		public string VariablesForObservedLSMPlotMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_ObservedLSMPlotVariable);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public double[] UserDefinedCovariateValue
		{
			get
			{
				// Null while recording, so the macro string element carries the covariate values.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_dUserDefinedCovariateValue != null)
					return null;
				else
					return m_dUserDefinedCovariateValue;
			}
			set
			{
				m_dUserDefinedCovariateValue = value;
				OnPropertyChanged("UserDefinedCovariateValue");
			}
		}

		[XmlIgnore]
		public object UserDefineCovariateValuesForLSMeans
		{
			get { return this.UserDefinedCovariateValue; }
			set
			{
				if (value != null && value is System.Array)
					this.UserDefinedCovariateValue = HelperFunctions.ConvertToDoubleArray(value);
				else if (value != null && value is double[])
					this.UserDefinedCovariateValue = (double[])value;
			}
		}

		[XmlElement("UserDefineCovariateValuesForLSMeans")]
		public string UserDefineCovariateValuesForLSMeansMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<double>(this.m_dUserDefinedCovariateValue);
				else
				{
					// Outside macro recording this element still gets a value: each number
					// followed by a space, so 1.5 and 2 give "1.5 2 " with a trailing space.
					// double.ToString uses the current culture. The value is null when there are
					// no numbers.
					var szReturnValue = (string)null;
					if (this.UserDefinedCovariateValue != null)
					{
						foreach (var dTmp in this.UserDefinedCovariateValue)
						{
							szReturnValue += dTmp.ToString() + " ";
						}
					}
					return szReturnValue;
				}
			}
			set
			{
				// relaxed ...
			}
		}


		[XmlIgnore]
		public TextDisplay DependentVariableIndexResidDisplay
		{
			get
			{
				// Unlike the plot displays, short text is set here only when the display is
				// rebuilt from the residual list.
				if (InputDescriptor != null && this.DependentResidualsVariable != null && this.m_DependentVariableIndexResidDisplay.DisplayText == AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_NONE)
				{
					this.m_DependentVariableIndexResidDisplay = InputDescriptor.TextDisplayForVariables(this.DependentResidualsVariable);
					m_DependentVariableIndexResidDisplay.DisplayShortText = true;
				}
				return this.m_DependentVariableIndexResidDisplay;

			}

			set
			{
				this.m_DependentVariableIndexResidDisplay = value;
				m_DependentVariableIndexResidDisplay.DisplayShortText = true;
				OnPropertyChanged("DependentVariableIndexResidDisplay");
			}
		}

		[XmlIgnore]
		public bool EnableSeperateSpreadsheetCheckbox
		{
			get
			{
				// Because && binds tighter than ||, the check box is disabled for a single
				// dependent, or when the residual list has at most one entry. With several
				// dependents and a null residual list it is enabled.
				if (!IsMultipleDependent || DependentResidualsVariable != null && DependentResidualsVariable.Length <= 1)
					return false;
				else
					return true;
			}

			set
			{
				OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
			}
		}
		public string[] DependentResidualsVariable
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_SDependentResidualsVariable != null)
					return null;
				else
					return m_SDependentResidualsVariable;
			}
			set
			{
				// The separate-spreadsheet check box is notified because its enablement reads this
				// list.
				m_SDependentResidualsVariable = value;
				OnPropertyChanged("DependentResidualsVariable");
				OnPropertyChanged("EnableSeperateSpreadsheetCheckbox");
			}
		}

		[XmlIgnore]
		public object DependentVariablesForResiduals
		{
			get { return this.DependentResidualsVariable; }
			set
			{
				if (value != null && value is System.Array)
					this.DependentResidualsVariable = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.DependentResidualsVariable = (string[])value;
			}
		}
		[XmlElement("DependentVariablesForResiduals")]
		public string DependentVariablesForResidualsMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_SDependentResidualsVariable);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		[XmlIgnore]
		public TextDisplay PostHocDepVariDisplay
		{
			get
			{
				// Built from the post hoc list only while the placeholder text is showing, then
				// switched to short text.
				if (InputDescriptor != null && this.DependentVariablesPostHoc != null && this.m_PostHocDepVariDisplay.DisplayText == Support.Resource.RESOURCE_DISPLAY_NONE)
				{
					this.m_PostHocDepVariDisplay = InputDescriptor.TextDisplayForVariables(this.DependentVariablesPostHoc);
					m_PostHocDepVariDisplay.DisplayShortText = true;
				}
				return this.m_PostHocDepVariDisplay;

			}

			set
			{
				this.m_PostHocDepVariDisplay = value;
				m_PostHocDepVariDisplay.DisplayShortText = true;
				OnPropertyChanged("PostHocDepVariDisplay");
			}
		}
		public string[] DependentVariablesPostHoc
		{
			get
			{
				// Null while recording; VariablesForPostHocTestMacroString carries the list.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sDependentVariablesPostHoc != null)
					return null;
				else
					return m_sDependentVariablesPostHoc;
			}
			set
			{
				m_sDependentVariablesPostHoc = value;
				OnPropertyChanged("DependentVariablesPostHoc");
			}
		}
		[XmlIgnore]
		public object VariablesForPostHocTest
		{
			get { return this.DependentVariablesPostHoc; }
			set
			{
				if (value != null && value is System.Array)
					this.DependentVariablesPostHoc = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.DependentVariablesPostHoc = (string[])value;
			}
		}
		[XmlElement("VariablesForPostHocTest")]
		public string VariablesForPostHocTestMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_sDependentVariablesPostHoc);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		[XmlIgnore]
		public TextDisplay AssumptionDependentVariableDisplay
		{
			get
			{
				// Built from the assumption list only while the placeholder text is showing.
				if (InputDescriptor != null && this.AssumptionDependentVariable != null && this.m_AssumptionDependentVariableDisplay.DisplayText == Support.Resource.RESOURCE_DISPLAY_NONE)
				{
					this.m_AssumptionDependentVariableDisplay = InputDescriptor.TextDisplayForVariables(this.AssumptionDependentVariable);
					m_AssumptionDependentVariableDisplay.DisplayShortText = true;
				}
				return this.m_AssumptionDependentVariableDisplay;

			}

			set
			{
				this.m_AssumptionDependentVariableDisplay = value;
				m_AssumptionDependentVariableDisplay.DisplayShortText = true;
				OnPropertyChanged("AssumptionDependentVariableDisplay");
			}
		}
		public string[] AssumptionDependentVariable
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sAssumptionDependentVariable != null)
					return null;
				else
					return m_sAssumptionDependentVariable;
			}
			set
			{
				m_sAssumptionDependentVariable = value;
				// MultipleDep follows this list's length: more than one entry sets it, and
				// anything else, including null, clears it.
				if (m_sAssumptionDependentVariable != null && m_sAssumptionDependentVariable.Length > 1)
				{
					MultipleDep = true;
				}
				else
				{
					MultipleDep = false;
				}
				OnPropertyChanged("AssumptionDependentVariable");
				OnPropertyChanged("MultipleDep");
			}
		}
		[XmlIgnore]
		public object VariablesForTestAssumptions
		{
			get { return this.AssumptionDependentVariable; }
			set
			{
				// Goes through the typed setter, so MultipleDep is recomputed for arrays that come
				// from scripting too.
				if (value != null && value is System.Array)
					this.AssumptionDependentVariable = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.AssumptionDependentVariable = (string[])value;
			}
		}
		[XmlElement("VariablesForTestAssumptions")]
		public string VariablesForTestAssumptionsMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return MacroRecordingHelper.recordArray(this.m_sAssumptionDependentVariable);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public string Contrast
		{
			get
			{
				// Wrapped in double quotes while recording a macro; a null contrast stays null.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sContrasts != null)
					return string.Format("\"{0}\"", this.m_sContrasts);
				else
					return m_sContrasts;
			}
			set
			{
				this.m_sContrasts = value;
				OnPropertyChanged("Contrast");
			}
		}
		// if multiple dependent is selected or not
		[XmlIgnore]
		public bool MultipleDep
		{
			get
			{
				return this.m_bMultipleDep;
			}
			set
			{
				// Set by the assumption-list setter; Initialize does not touch it.
				m_bMultipleDep = value;
				OnPropertyChanged("MultipleDep");
			}
		}
		// For UpdateTarget in GLM Selection Dialog
		[XmlIgnore]
		public bool IsMultipleDependent
		{
			get
			{
				// Derived from the dependent count, whereas MultipleDep follows the assumption
				// list.
				if (this.FirstVariablesCount > 1)
					return true;
				else return false;
			}
			set
			{
				OnPropertyChanged("IsMultipleDependent");
			}
		}
		public string[] CategoricalEffectsForResult
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sCategoricalEffectsForResult != null)
					return null;
				else
					return m_sCategoricalEffectsForResult;
			}
			set
			{
				// Both post hoc item sources combine these effects, so they are notified too.
				m_sCategoricalEffectsForResult = value;
				OnPropertyChanged("CategoricalEffectsForResult");
				OnPropertyChanged("PredictorItemSource1");
				OnPropertyChanged("PredictorItemSource2");
			}
		}

		[XmlIgnore]
		public object CategoricalEffectsForResults
		{
			get { return this.CategoricalEffectsForResult; }
			set
			{
				if (value != null && value is System.Array)
					this.CategoricalEffectsForResult = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.CategoricalEffectsForResult = (string[])value;
			}
		}
		[XmlElement("CategoricalEffectsForResults")]
		public string CategoricalEffectsForResultsMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<string>(this.m_sCategoricalEffectsForResult);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		public string[] ContinuousEffectsForResult
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sContinuousEffectsForResult != null)
					return null;
				else
					return m_sContinuousEffectsForResult;
			}
			set
			{
				// Notifies both post hoc item sources, which append these effects after the
				// categorical ones.
				m_sContinuousEffectsForResult = value;
				OnPropertyChanged("ContinuousEffectsForResult");
				OnPropertyChanged("PredictorItemSource1");
				OnPropertyChanged("PredictorItemSource2");
			}
		}

		[XmlIgnore]
		public object ContinuousEffectsForResults
		{
			get { return this.ContinuousEffectsForResult; }
			set
			{
				if (value != null && value is System.Array)
					this.ContinuousEffectsForResult = HelperFunctions.ConvertToArray<string>(value);
				else if (value != null && value is string[])
					this.ContinuousEffectsForResult = (string[])value;
			}
		}
		[XmlElement("ContinuousEffectsForResults")]
		public string ContinuousEffectsForResultsMacroString
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<string>(this.m_sContinuousEffectsForResult);
				else
					return null;
			}
			set
			{
				// relaxed ...
			}
		}

		#endregion

		// Set the GLM Parameters to Default Value
		public void Initialize(short flag)
		{
		   
			// Need this function as the default values have to be initalized 
			// Initializing valiables when 'Response options' is clicked: 'SetFactorsAtMean' is selected as Default
			int iSelectedvariables = SecondVariablesCount + ThirdVariablesCount;
			// The per-factor grid arrays get one slot per categorical and continuous predictor,
			// each with minimum 0, maximum 0 and 1 step. The fields are written directly, so no
			// PropertyChanged is raised for them.
			m_dMinimunFactorValueArray = new double[iSelectedvariables];
			m_dMaximumFactorValueArray = new double[iSelectedvariables];
			m_iNumberOfSStepsArray = new int[iSelectedvariables];
			for (int i = 0; i < iSelectedvariables; i++)
			{
				m_dMaximumFactorValueArray[i] = 0;
				m_dMinimunFactorValueArray[i] = 0;
				m_iNumberOfSStepsArray[i] = 1;
			}

			int iCount = FirstVariablesCount;
			// Per-dependent arrays are replaced with one slot per dependent: values and
			// desirabilities 0, and curvature 1.
			m_dLowValue = new double[iCount];
			m_dMedValue = new double[iCount];
			m_dHighValue = new double[iCount];
			m_dLowDesirablility = new double[iCount];
			m_dMedDesireability = new double[iCount];
			m_dHighDesirablity = new double[iCount];
			m_dCuratureLow = new double[iCount];
			m_dCuratureHigh = new double[iCount];
			// Goes through the setter so the per-dependent views are notified at index 0.
			DependentIndexProfiler = 0;
			for (int i = 0; i < iCount; i++)
			{
				m_dLowValue[i] = 0;
				m_dMedValue[i] = 0;
				m_dHighValue[i] = 0;
				m_dLowDesirablility[i] = 0;
				m_dMedDesireability[i] = 0;
				m_dHighDesirablity[i] = 0;
				m_dCuratureLow[i] = 1;
				m_dCuratureHigh[i] = 1;
			}

			// Dependent names are parsed once here; the result is null when no input descriptor
			// exists.
			string[] vars = (InputDescriptor == null) ? null : InputDescriptor.VariablesStringToArray(FirstVariableString);

			// The assumption list holds the dependents followed by the continuous predictors, so
			// Y1 with X gives Y1, X. The field is set directly, so MultipleDep is not recomputed.
			if (ThirdVariableString != null && InputDescriptor != null)
				m_sAssumptionDependentVariable = (vars).Concat(InputDescriptor.VariablesStringToArray(ThirdVariableString)).ToArray();
			else
				m_sAssumptionDependentVariable = vars;

            // The profiler and residual lists start as every dependent.
            m_DependentVariableProfiler = vars;
			m_SDependentResidualsVariable = vars;

			// Only flag 0 also resets the plot and post hoc lists; other values keep their current
			// contents.
			if (flag == 0)
			{
				//Under resuls tab datas row code varaible name columns should be set to '*'
				m_ObservedUnWeightPlotVariable = vars;
				m_ObservedWeightPlotVariable = vars;
				m_ObservedLSMPlotVariable = vars;
				m_sDependentVariablesPostHoc = vars;
			}

			//[Repeated Cell Models] initial values of Within effects are telling 2 within effect factor but actual value for the second is 1 default
			this.WithinFactorLevelFive = this.WithinFactorLevelSix = 1;
			// Resets levels from six down to one. The final assignment to level one sets 1 again,
			// and its setter repeats the reset of levels two to six.
			this.WithinFactorLevelFour = WithinFactorLevelFive;
			this.WithinFactorLevelThree = this.WithinFactorLevelFour;
			this.WithinFactorLevelTwo = this.WithinFactorLevelThree;
			this.WithinFactorLevelOne = this.WithinFactorLevelTwo;
			//Default design for the label and within effect will be inactive.
			this.WithinFactorSix = this.WithinFactorFive = this.WithinFactorFour = this.WithinFactorThree = this.WithinFactorTwo = this.WithinFactorOne = null;
			// Cleared so the default-design getter rebuilds the text, which is empty while every
			// level is 1.
			this.WithinEffectDisplay = null;

			// Set through the setter, but the getter recomputes it to true later if categorical
			// predictors exist and no repeated factor is active. The default designs are then
			// selected, which clears both custom flags.
			IsRandomVaraibleSelectionEnabled = false;
			//[Custom Designs]
			WithinEffectsDefaultDesign = DefaultDesign = true;

		}

		// This methos is used to add quotation marks around the strings of the array for all the 
		// Recorded macros for Vector Variable type parameters
		public string[] ReturnMacroRecordStringArray(string []sArray)
		{
			// A null input returns null.
			if(sArray == null)
				return null;
		int counter=0;
	    // tempArray refers to the same array as sArray, so the caller's array is rewritten in
	    // place and also returned.
	    string []tempArray=sArray;
            foreach (string i in sArray)
			{
				
				// Trim strips any leading and trailing double quotes before one pair is added, so
				// both "A" and A become "A".
				tempArray[counter++] = "\"" + i.Trim('"') + "\"";
			}
			return tempArray;
		}

		public string GetCrossValidationCode(global::STATISTICA.InputSpreadsheet pS, bool bVarName = false)
		{
			System.Array TypeUniqueValues;
			object UniqueValues;
			// Asks the spreadsheet for the unique values of the first test-sample variable.
			// TestSample needs at least one variable for analysis.
			pS.GetUniqueValues(this.TestSample.VariablesForAnalysis[0], true, out TypeUniqueValues, out UniqueValues);
			// for continuous variables if Uniquevalue[0] is not == "" then convert the label to its corresponding value
			string[] heading = InputDescriptor.HeadingArray(UniqueValues);
			if (heading[0] == "")
			{
				if (bVarName == true)
					return string.Format("{0} {1}", this.TestSample.VariablesForAnalysis[0], this.TestSample.CodeSelected);
				return string.Format("V{0}({1})", this.TestSample.VariablesForAnalysis[0], this.TestSample.CodeSelected);
			}
			else
			{
				if (bVarName == true)
					return string.Format("{0} {1}", this.TestSample.VariablesForAnalysis[0], Convert.ToDouble(pS.get_TextLabelValue(this.TestSample.VariablesForAnalysis[0], this.TestSample.CodeSelected, true)));
				return string.Format("V{0}({1})", this.TestSample.VariablesForAnalysis[0], Convert.ToDouble(pS.get_TextLabelValue(this.TestSample.VariablesForAnalysis[0], this.TestSample.CodeSelected, true)));
			}
		}

		public void ResetWithinEffects()
		{
			// The same reset cascade as in Initialize, with the names cleared so the defaults
			// return. The design flags and WithinEffectDisplay are left unchanged.
			WithinFactorLevelFive = WithinFactorLevelSix = 1;
			WithinFactorLevelFour = WithinFactorLevelFive;
			WithinFactorLevelThree = WithinFactorLevelFour;
			WithinFactorLevelTwo = WithinFactorLevelThree;
			WithinFactorLevelOne = WithinFactorLevelTwo;
			//Default design for the label and within effect will be inactive.
			WithinFactorSix = WithinFactorFive = WithinFactorFour = WithinFactorThree = WithinFactorTwo = WithinFactorOne = null;
		}
	}
}
