/*
 * Holds the variable selection of a data-mining analysis dialog as an abstract view model: six
 * variable slots, each kept as a selection string, a string array and a lazily cached TextDisplay,
 * plus a code string per slot with its own display. Getters derive whichever form is missing from
 * the others through the input descriptor the model supplies or, while
 * UsePreviousVariableSelection is on, read the first four slots straight from that descriptor.
 * Setters store the new value, clear the cached displays, raise change notifications for the
 * bindings that depend on the slot and then make short-text display uniform across slots.
 * Serialization flags checked through IsFlagSet decide which forms XmlSerializer writes and
 * whether values come out in macro format, and the pipe-delimited Variables string feeds the slots
 * back in by position. WireCommands creates the commands and attaches ParametersObject, through
 * which every model call passes.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// Abstract base for analysis specifications; derived classes override the virtual slot
    /// strings, displays, measurement types and hooks, while ParametersObject, IsFlagSet,
    /// OnPropertyChanged and IsEnablePropertyChangeEvents are inherited.
    /// </summary>
    public abstract class Specifications : ViewModelBase
    {
        #region Member variables

        /// <summary>
        /// Only UsePreviousVariableSelection reads this field, turning null into false; its setter
        /// always stores a real true or false.
        /// </summary>
        protected bool? m_UsePreviousVariableSelection = null; // 10/19/2012 We need to differentiate "False" when it was not set.

        /// <summary>
        /// Cached TextDisplay objects for the six slots; each XxxVariableDisplay getter fills its
        /// cache lazily, and the string setters, ResetDisplayOnVariableSelection and the
        /// VariablesInternalUse setter set them back to null so the next read rebuilds them.
        /// </summary>
        protected TextDisplay m_DependentVariable;             // parameter is an object
        protected TextDisplay m_CategoricalPredictor;          // parameter is an object
        protected TextDisplay m_ContinuousPredictor;           // parameter is an object
        protected TextDisplay m_CountVariable;                 // parameter is an object
        protected TextDisplay m_FifthVariable;
        protected TextDisplay m_SixthVariable;
        /// <summary>
        /// Cached displays for the six code strings; the code setters and
        /// ResetAllVariableCodesDisplay clear them. The first, second, fifth and sixth are read
        /// back as caches, while the third and fourth code displays are rebuilt on every read
        /// without using their fields.
        /// </summary>
        protected TextDisplay m_PredictorCodesDisplay;
        protected TextDisplay m_DependentCodesDisplay;
        protected TextDisplay m_ThirdVariableCodeDisplay;
        protected TextDisplay m_FourthVariableCodeDisplay;
        protected TextDisplay m_FifthVariableCodeDisplay;
        protected TextDisplay m_SixthVariableCodeDisplay;

        /// <summary>
        /// Variable names per slot as arrays, the form the XxxVariableList properties expose; the
        /// string setters fill them through StringToList, and VariableString turns them back into a
        /// macro string when the slot string is missing.
        /// </summary>
        protected string[] m_list_DependentVariable;           // parameter is a string
        protected string[] m_list_CategoricalPredictor;        //
        protected string[] m_list_ContinuousPredictor;         //
        protected string[] m_list_CountVariable;
        protected string[] m_list_FifthVariable;
        protected string[] m_list_SixthVariable;
        /// <summary>
        /// Selection strings per slot; VariableString receives the first four by ref and caches any
        /// derived value back into them, and the fifth and sixth getters cache theirs directly.
        /// </summary>
        protected string m_string_FirstVariable;       
        protected string m_string_SecondVariable;
        protected string m_string_ThirdVariable;
        protected string m_string_FourthVariable;
        protected string m_string_FifthVariable;
        protected string m_string_SixthVariable;

        /// <summary>
        /// Code strings per slot as last assigned; the code getters return them unchanged only when
        /// neither a serialization flag nor the previous-selection rule takes over.
        /// </summary>
        private string m_DependentCodes;
        private string m_PredictorCodes;
        private string m_ThirdVariableCode;
        private string m_FourthVariableCode;
        private string m_FifthVariableCode;
        private string m_SixthVariableCode;
        /// <summary>
        /// Backing values of the IsXxxSelected flags; every getter overwrites its field from the
        /// current selection before returning it, so a value stored by a setter lasts only until
        /// the next read.
        /// </summary>
        private bool m_bIsContDeptVarSelected;
        private bool m_bIsCatDeptVarSelected;
        private bool m_bIsDeptVarSelected;
        private bool m_bIsContIndeptVarSelected;
        private bool m_bIsCatIndeptVarSelected;
        private bool m_bIsIndeptVarSelected;
        private bool m_bIsCountVarSelected;
        /// <summary>
        /// Cross-validation settings, serialized through TestSample and created on demand by
        /// CrossValidation.
        /// </summary>
        private TestSampleSpecification m_TestSampleSpecification;

        // member variables for macro, serialization
        protected string m_VariablesStringForMacro;
        /// <summary>
        /// Combined pipe-delimited selection kept for serialization, set by
        /// SaveVariablesForSerializationAndUseWithMacro, the Variables setter or XML loading
        /// through VariablesSerialization; m_VariablesStringForMacro, by contrast, is the string
        /// the slot getters split by index.
        /// </summary>
        private string m_VariablesToSerialize;

        #endregion

        #region Model

        /// <summary>
        /// Null unless ParametersObject is a ViewModelMainBase, so callers below guard against a
        /// null model.
        /// </summary>
        public IModel ModelInterface => ParametersObject != null && ParametersObject is ViewModelMainBase ? (ParametersObject as ViewModelMainBase).ModelInterface : null;

        /// <summary>
        /// Asks the model for its input descriptor on each read, with no caching, and returns null
        /// when there is no parameters object or no model. Counts, displays and string/array
        /// conversions in this class all depend on it and fall back to null or zero without it.
        /// </summary>
        internal virtual InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo iDescriptorInfo = null;
                if (ParametersObject != null &&
                    (ParametersObject as ViewModelMainBase).ModelInterface != null)
                {
                    // The cast assumes the model answers GetInputDescriptor with an
                    // InputDescriptorInfo or null; any other type throws InvalidCastException.
                    iDescriptorInfo = (InputDescriptorInfo)ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }

                return iDescriptorInfo;
            }
        }

        #endregion

        #region XMLProperties

        /// <summary>
        /// Derived classes override this to switch the view between classification and regression;
        /// it also decides whether the first slot reads the categorical or the continuous dependent
        /// from the previous selection.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsClassificationAnalysis => false;

        /// <summary>
        /// ClassificationAnalysis and RegressionAnalysis are complements, so exactly one is
        /// Visible; WPF Hidden, unlike Collapsed, keeps the element's layout space.
        /// </summary>
        [XmlIgnore]
        public Visibility ClassificationAnalysis => !IsClassificationAnalysis ? Visibility.Hidden : Visibility.Visible;

        /// <summary>
        /// Hidden unless a derived class overrides it.
        /// </summary>
        [XmlIgnore]
        public virtual Visibility IsCartClassificationAnalysis => Visibility.Hidden;

        [XmlIgnore]
        public Visibility RegressionAnalysis => !IsClassificationAnalysis ? Visibility.Visible : Visibility.Hidden;

        /// <summary>
        /// Visible unless the model explicitly answers false: a missing model, a null answer and
        /// any exception from the model all leave the checkbox visible.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsPreviousVariableSelectionCheckboxVisible
        {
            get
            {
                if (ModelInterface != null)
                {
                    try
                    {
                        object oRes = ModelInterface.GetInformation(ModelInformationType.IsPreviousVariableSelectionCheckboxVisible, null);
                        // A non-null answer that is not a bool throws InvalidCastException inside
                        // the try and so also ends at the true below.
                        return oRes == null || (bool)oRes;
                    }
                    catch (Exception) // catches just in case
                    {
                    }
                }
                return true;
            }
        }

        public virtual bool UsePreviousVariableSelection
        {
            get
            {
                return m_UsePreviousVariableSelection.HasValue && m_UsePreviousVariableSelection.Value;
            }
            set
            {
                // Caches are cleared before the flag changes so the displays, codes and selection
                // flags raised below rebuild from the new source: the input descriptor when true,
                // the stored strings when false. The reset also drops the macro string, so a later
                // read cannot fall back to it.
                ResetDisplayOnVariableSelection();
                m_UsePreviousVariableSelection = value;
                OnPropertyChanged( "UsePreviousVariableSelection" );
                OnPropertyChanged( "FirstVariableDisplay" );
                OnPropertyChanged( "SecondVariableDisplay" );
                OnPropertyChanged( "FourthVariableDisplay" );
                OnPropertyChanged( "ThirdVariableDisplay" );
                OnPropertyChanged( "FifthVariableDisplay" );
                OnPropertyChanged("EnableDependentCodeSelectionButton" );
                OnPropertyChanged("EnablePredictorCodeSelectionButton" );
                OnPropertyChanged("FirstVariableCodeDisplay" );
                OnPropertyChanged("SecondVariableCodeDisplay" );
                OnPropertyChanged("EnableHiddenMinMaxNeuron");
                OnPropertyChanged("MLPMaxHiddenUnits");
                OnPropertyChanged("MLPMinHiddenUnits");
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("IsFactorCodesEnabled");
                OnPropertyChanged("IsContDeptVarSelected");
                OnPropertyChanged("IsCatDeptVarSelected");
                OnPropertyChanged("IsDeptVarSelected");
                OnPropertyChanged("IsContIndeptVarSelected");
                OnPropertyChanged("IsCatIndeptVarSelected");
                OnPropertyChanged("IsDeptVarSelected");
                OnPropertyChanged("IsResponseCodeSelected");

                // After this view model's notifications, the main view model refreshes its weight
                // and selection-condition buttons.
                if (ParametersObject != null &&
                   ParametersObject is ViewModelMainBase)
                {
                    (ParametersObject as ViewModelMainBase).UpdateWeightAndSelectionConditionButtons();
                }
            }
        }

        /// <summary>
        /// Always true, so XmlSerializer writes UsePreviousVariableSelection under every flag
        /// combination, unlike the slot strings and lists.
        /// </summary>
        public virtual bool ShouldSerializeUsePreviousVariableSelection()
        {
            return true;
        }

        //FirstVariablesCount tells how many variables have been selected for each variable
        [XmlIgnore]
        public int FirstVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(FirstVariableString);

        /// <summary>
        /// Each count asks the input descriptor how many variables its slot string names, so it
        /// follows whichever source that string came from (previous selection, stored string, list
        /// or macro); it is 0 whenever there is no descriptor.
        /// </summary>
        [XmlIgnore]
        public int SecondVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(SecondVariableString);

        [XmlIgnore]
        public int ThirdVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(ThirdVariableString);

        [XmlIgnore]
        public int FourthVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(FourthVariableString);

        [XmlIgnore]
        public int FifthVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(FifthVariableString);

        [XmlIgnore]
        public int SixthVariablesCount => InputDescriptor == null ? 0 : InputDescriptor.NumberOfVariablesSpecifiedBy(SixthVariableString);

        /// <summary>
        /// Resolves one slot's selection string. With previous selection on and neither copying nor
        /// saving in progress, it reads the matching variable set from the input descriptor, so
        /// copies and saves keep the node's own selection. Otherwise it fills the ref field lazily,
        /// from the list first and then from the macro string, and returns it.
        /// </summary>
        public virtual string VariableString(ref string inputstring, VariableFromInputDescriptor inputdescriptorvariable, string[] listofvars, int indexofmacrovariable)
        {
            string sResult = null;
            if (InputDescriptor != null &&
                UsePreviousVariableSelection &&
                !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) &&
                !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
            {
                TextDisplay tdPrevious = null;
                // Picks the descriptor getter for the slot's kind; the z_variable kinds match no
                // case, so tdPrevious stays null and the result is null.
                switch (inputdescriptorvariable)
                {
                    case VariableFromInputDescriptor.CategoricalDependent:
                        tdPrevious = InputDescriptor.CategoricalDependentVariables(0);
                        break;
                    case VariableFromInputDescriptor.ContinuousDependent:
                        tdPrevious = InputDescriptor.ContinuousDependentVariable(0);
                        break;
                    case VariableFromInputDescriptor.CategoricalPredictor:
                        tdPrevious = InputDescriptor.CategoricalPredictorVariables(0);
                        break;
                    case VariableFromInputDescriptor.ContinuousPredictor:
                        tdPrevious = InputDescriptor.ContinuousPredictorVariables(0);
                        break;
                    case VariableFromInputDescriptor.Count:
                        tdPrevious = InputDescriptor.CountVariable();
                        break;
                }
                // Only the DefaultText of the previous display is used, and nothing is written to
                // inputstring on this path, so switching previous selection off later returns to
                // the stored value.
                sResult = tdPrevious == null ? null : tdPrevious.DefaultText;
            }
            else
            {
                // inputstring is the slot's backing field passed by ref, so a value derived here
                // is stored and later reads skip the conversion until a setter or
                // VariablesInternalUse clears it. Example: with the list null and macro string "A
                // | B | C | D", SecondVariableString (index 1) stores and returns "B".
                if (inputstring == null)
                {
                    if (listofvars != null && InputDescriptor != null)
                    {
                        inputstring = InputDescriptor.VariableArrayToMacroString(listofvars);
                    }
                    else if (VariablesSetViaMacro(indexofmacrovariable) != null)
                    {
                        inputstring = VariablesSetViaMacro(indexofmacrovariable);
                    }
                }
                sResult = inputstring;
            }

            // An empty string from either path is reported as null, so callers only need a null
            // check and a stored "" reads back as null.
            return string.IsNullOrEmpty(sResult) ? null : sResult;
        }

        /// <summary>
        /// Converts a slot string to its array form through the input descriptor; the list becomes
        /// null when the string is null or no descriptor is available, so the list can lag behind
        /// the string until a descriptor exists.
        /// </summary>
        protected void StringToList(string varstring, ref string[] list)
        {
            if (InputDescriptor != null && varstring != null)
            {
                list = InputDescriptor.VariablesStringToArray(varstring);
                return;
            }
            list = null;
        }

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string FirstVariableString
        {
            // The first slot takes the categorical dependent from the previous selection for
            // classification analyses and the continuous dependent otherwise, and index 0 of the
            // macro string.
            get { return VariableString(ref m_string_FirstVariable, IsClassificationAnalysis ? VariableFromInputDescriptor.CategoricalDependent : VariableFromInputDescriptor.ContinuousDependent, m_list_DependentVariable, 0); }
            // Setting the string also rebuilds the list, drops the cached display and clears
            // FirstVariableCode, so codes chosen for the old dependent do not survive; the
            // notifications that follow serve bindings in derived views that depend on the
            // dependent selection.
            set
            {
                m_DependentVariable = null;
                StringToList(value, ref m_list_DependentVariable);
                m_string_FirstVariable = value; // VariableString can't create the empty string ("") properly 
                FirstVariableCode = null;
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("EnableDependentCodeSelectionButton");

                OnPropertyChanged("EnableTargetDependent");
                OnPropertyChanged("DependentTargetList");
                OnPropertyChanged("IsDependentCodeSelected");
                OnPropertyChanged("DependentProfilerItemSource");
                OnPropertyChanged("OneDependentSelected");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("EnableContrastDependentvariable");
                OnPropertyChanged("EnableBoundariesCodes");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("VariableListItemSource"); // Multiple Response Logistic Regression
                OnPropertyChanged("MLPMinHiddenUnits");      // Cluster Analysis
                OnPropertyChanged("MLPMaxHiddenUnits");
                OnPropertyChanged("EnableStdDeviationButton");
                OnPropertyChanged("FactorList");
                OnPropertyChanged("EnableContrats");
                OnPropertyChanged("ContiPredictorSelected");
                OnPropertyChanged("EnableDependentCodeSelectionMarspline");
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
                OnPropertyChanged("IsPredictorVariableSelected");
                OnPropertyChanged("EnableDependentCodeNipal");
                OnPropertyChanged("IsCategoricalDependentVariableSelected");
                OnPropertyChanged("IsMultipleDependent");
                OnPropertyChanged("IsResponseCodeEnabled");
                OnPropertyChanged("FirstIntervalVariableDisplay");
                OnPropertyChanged("IsDependentSelected");
                OnPropertyChanged("IsCatDeptVarSelected");
                OnPropertyChanged("IsDeptVarSelected");
                // Runs after every cache of this slot is cleared, so re-reading the displays
                // rebuilds them from the new selection before short text is unified.
                UnifyVariableDisplay();
            }
        }

        // 11/6/2012 For macro serialization
        public virtual bool ShouldSerializeFirstVariableString()
        {
            // XmlSerializer writes the string form only under xmlAll and never while default
            // settings are stored; the list form covers ordinary saves.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }


        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use FirstVariableString")]
        public string[] FirstVariableList
        {
            get { return m_list_DependentVariable; }
            // Assigning the list touches neither the string nor the display cache; if the string
            // field is already set, it keeps precedence over this list in VariableString.
            set { m_list_DependentVariable = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeFirstVariableList()
        {
            // The list form is written unless a macro is being recorded or default settings are
            // stored, so recorded macros carry only the string form.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual bool IsCatDeptVarSelected
        {
            get
            {
                // True for any non-empty first-slot string, whatever the measurement type of its
                // variables; recomputed on each read.
                m_bIsCatDeptVarSelected = FirstVariableString != null && FirstVariableString.Length > 0;
                return m_bIsCatDeptVarSelected;
            }
            set
            {
                m_bIsCatDeptVarSelected = value;
                OnPropertyChanged("IsCatDeptVarSelected");
            }
        }

        /// <summary>
        /// Built once from FirstVariableString when a descriptor exists, then served from
        /// m_DependentVariable until a setter or reset clears it; the assignment inside the
        /// conditional is the caching step. Without a descriptor it returns whatever is cached,
        /// possibly null.
        /// </summary>
        [XmlIgnore] // This can't be null in GUI if B is used
        public virtual TextDisplay FirstVariableDisplay => m_DependentVariable == null && InputDescriptor != null ? m_DependentVariable = InputDescriptor.TextDisplayForVariables(FirstVariableString) : m_DependentVariable;

        [XmlIgnore]
        public bool IsDependentSelected
        {
            // True for any non-null string, including one supplied by the previous selection; the
            // setter only raises the notification.
            get { return FirstVariableString != null; }
            set { OnPropertyChanged("IsDependentSelected"); }
        }

        [XmlIgnore]
        public virtual bool IsDeptVarSelected
        {
            get
            {
                // Combines the continuous flag, which counts fifth-slot variables, with the
                // categorical flag, which checks the first-slot string.
                m_bIsDeptVarSelected = IsContDeptVarSelected || IsCatDeptVarSelected;
                return m_bIsDeptVarSelected;
            }
            set
            {
                m_bIsDeptVarSelected = value;
                OnPropertyChanged("IsDeptVarSelected");
            }
        }

        [XmlIgnore]
        public bool IsFactorCodesEnabled
        {
            get
            {
                // Because VariableString turns "" into null, any non-null value here already has a
                // length of at least one.
                return SecondVariableString != null && SecondVariableString.Length >= 1;
            }
        }

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string SecondVariableString
        {
            // The second slot reads the categorical predictors from the previous selection and
            // index 1 of the macro string.
            get { return VariableString(ref m_string_SecondVariable, VariableFromInputDescriptor.CategoricalPredictor, m_list_CategoricalPredictor, 1); }
            // Like the first slot, setting the string clears SecondVariableCode, so codes tied to
            // the old predictors are dropped.
            set
            {
                m_string_SecondVariable = value;
                m_CategoricalPredictor = null;
                StringToList(value, ref m_list_CategoricalPredictor);
                SecondVariableCode = null;
                OnPropertyChanged("SecondVariableDisplay");
                OnPropertyChanged("EnablePredictorCodeSelectionButton");

                OnPropertyChanged("GCCategoricalPredictorList");
                OnPropertyChanged("GraphListBoxSource");
                OnPropertyChanged("BetweenEffectDisplay");
                OnPropertyChanged("CategoricalProfilerItemSource");
                OnPropertyChanged("IsCategoricalFactorSelected");
                OnPropertyChanged("PredictorProfilerItemSource");
                OnPropertyChanged("PredictorItemSource");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("EnableHiddenMinMaxNeuron");
                OnPropertyChanged("MLPMaxHiddenUnits");
                OnPropertyChanged("MLPMinHiddenUnits");
                OnPropertyChanged("EnableGroupCode");
                OnPropertyChanged("EnableStdDeviationButton");
                OnPropertyChanged("GraphListBoxSourcecluster");
                OnPropertyChanged("Gamma");
                OnPropertyChanged("SecondVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("FactorialBetweenEffectDisplay");
                OnPropertyChanged("IsFactorCodesEnabled");
                OnPropertyChanged("IsSingleCategoricalPredictor");
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("VCategoriesEnabled");
                OnPropertyChanged("IsCatIndeptVarSelected");
                UnifyVariableDisplay();
            }
        }

        // 11/27/2012 For macro serialization
        public virtual bool ShouldSerializeSecondVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }


        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use SecondVariableString")]
        public string[] SecondVariableList
        {
            get { return m_list_CategoricalPredictor; }
            set { m_list_CategoricalPredictor = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeSecondVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual bool IsCatIndeptVarSelected
        {
            get
            {
                m_bIsCatIndeptVarSelected = SecondVariableString != null && SecondVariableString.Length > 0;
                return m_bIsCatIndeptVarSelected;
            }
            set
            {
                m_bIsCatIndeptVarSelected = value;
                OnPropertyChanged("IsCatIndeptVarSelected");
            }
        }

        [XmlIgnore] // This can't be null in GUI if B is used
        public virtual TextDisplay SecondVariableDisplay => m_CategoricalPredictor == null && InputDescriptor != null ? m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString) : m_CategoricalPredictor;

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string ThirdVariableString
        {
            // The third slot reads continuous predictors from the previous selection and index 2
            // of the macro string; unlike the first two setters, the third and fourth leave their
            // code strings as they are.
            get { return VariableString(ref m_string_ThirdVariable, VariableFromInputDescriptor.ContinuousPredictor, m_list_ContinuousPredictor, 2); }
            set
            {
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                StringToList(value, ref m_list_ContinuousPredictor);
                OnPropertyChanged("ThirdVariableDisplay");

                OnPropertyChanged("ContinuousPredictorList");
                OnPropertyChanged("ContiPredictorSelected");
                OnPropertyChanged("GCContinuousPredictorList");
                OnPropertyChanged("GraphListBoxSource");
                OnPropertyChanged("ContinuousPredictorListItemSource");
                OnPropertyChanged("EnableScaleCategoricalIndependentVariable");
                OnPropertyChanged("PredictorProfilerItemSource");
                OnPropertyChanged("PredictorItemSource");
                OnPropertyChanged("VariableListItemSource"); // Multiple Response Logistic Regression
                OnPropertyChanged("EnableHiddenMinMaxNeuron");
                OnPropertyChanged("MLPMaxHiddenUnits");
                OnPropertyChanged("MLPMinHiddenUnits");
                OnPropertyChanged("EnableStdDeviationButton");
                OnPropertyChanged("GraphListBoxSourcecluster");
                OnPropertyChanged("Gamma");
                OnPropertyChanged("BetweenEffectDisplay");
                OnPropertyChanged("EnableStandardizedDistanceWeight");
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("OverlaidContourPlotListBoxEnabled");
                OnPropertyChanged("OverlaidContourPlotCheckBoxEnabled");
                OnPropertyChanged("IsPredictorVariableSelected");
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("IsCaseVariableSelected");
                OnPropertyChanged("IsContIndeptVarSelected");
                UnifyVariableDisplay();
            }
        }

        // 11/27/2012 For macro serialization
        public virtual bool ShouldSerializeThirdVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use ThirdVariableString")]
        public string[] ThirdVariableList
        {
            get { return m_list_ContinuousPredictor; }
            set { m_list_ContinuousPredictor = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeThirdVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual bool IsContIndeptVarSelected
        {
            get
            {
                m_bIsContIndeptVarSelected = ThirdVariableString != null && ThirdVariableString.Length > 0;
                return m_bIsContIndeptVarSelected;
            }
            set
            {
                m_bIsContIndeptVarSelected = value;
                OnPropertyChanged("IsContIndeptVarSelected");
            }
        }

        [XmlIgnore] // This can't be null in GUI if B is used
        public virtual TextDisplay ThirdVariableDisplay => m_ContinuousPredictor == null && InputDescriptor != null ? m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString) : m_ContinuousPredictor;

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string FourthVariableString
        {
            // The fourth slot reads the count variable, which takes no index, from the previous
            // selection, and index 3 of the macro string.
            get { return VariableString(ref m_string_FourthVariable, VariableFromInputDescriptor.Count, m_list_CountVariable, 3); }
            set
            {
                m_string_FourthVariable = value;
                m_CountVariable = null;
                StringToList(value, ref m_list_CountVariable);
                OnPropertyChanged("FourthVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YBoundariesCodesEnabled");
                OnPropertyChanged("DependentVariableIndexGraphDisplay"); // Multiple Response Logistic Regression
                OnPropertyChanged("IsCountVarSelected");
                UnifyVariableDisplay();
            }
        }

        // 11/27/2012 For macro serialization
        public virtual bool ShouldSerializeFourthVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use FourthVariableString")]
        public string[] FourthVariableList
        {
            get { return m_list_CountVariable; }
            set { m_list_CountVariable = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeFourthVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual bool IsCountVarSelected
        {
            get
            {
                m_bIsCountVarSelected = FourthVariableString != null && FourthVariableString.Length > 0;
                return m_bIsCountVarSelected;
            }
            set
            {
                m_bIsCountVarSelected = value;
                OnPropertyChanged("IsCountVarSelected");
            }
        }

        [XmlIgnore] // This can't be null in GUI if B is used
        public virtual TextDisplay FourthVariableDisplay => m_CountVariable == null && InputDescriptor != null ? m_CountVariable = InputDescriptor.TextDisplayForVariables(FourthVariableString) : m_CountVariable;

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string FifthVariableString
        {
            // The fifth slot does not go through VariableString: it never consults the previous
            // selection or the macro string, and only derives the string from its list when a
            // descriptor exists, caching it. A derived "" is returned as it is, since there is no
            // null conversion here.
            get { return m_string_FifthVariable == null && m_list_FifthVariable != null && InputDescriptor != null ? m_string_FifthVariable = InputDescriptor.VariableArrayToMacroString(m_list_FifthVariable) : m_string_FifthVariable; }
            set
            {
                // Besides its own display, the setter raises IsContDeptVarSelected and
                // IsDeptVarSelected, because those flags are computed from the fifth slot's count.
                m_string_FifthVariable = value;
                m_FifthVariable = null;
                StringToList(value, ref m_list_FifthVariable);
                OnPropertyChanged("IsContDeptVarSelected");
                OnPropertyChanged("IsDeptVarSelected");
                OnPropertyChanged("FifthVariableDisplay");
                UnifyVariableDisplay();
            }
        }

        // 11/27/2012 For macro serialization
        public virtual bool ShouldSerializeFifthVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use FifthVariableString")]
        public string[] FifthVariableList
        {
            get { return m_list_FifthVariable; }
            set { m_list_FifthVariable = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeFifthVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual bool IsContDeptVarSelected
        {
            get
            {
                // Counts through the input descriptor, so it is false whenever no descriptor is
                // available, even if a fifth string is stored.
                m_bIsContDeptVarSelected = FifthVariablesCount > 0;
                return m_bIsContDeptVarSelected;
            }
            set
            {
                m_bIsContDeptVarSelected = value;
                OnPropertyChanged("IsContDeptVarSelected");
            }
        }
        
        /// <summary>
        /// Unlike the first four displays, the fifth and sixth also require a non-null string and
        /// stay null for an empty slot; VariablesInternalUse uses that null to decide how many
        /// fields it writes.
        /// </summary>
        [XmlIgnore]  // This can't be null in GUI if B is used
        public virtual TextDisplay FifthVariableDisplay => m_FifthVariable == null && FifthVariableString != null && InputDescriptor != null ? m_FifthVariable = InputDescriptor.TextDisplayForVariables(FifthVariableString) : m_FifthVariable;

        // Variable the holds a list of variables selected as text (this must be overriden before using)
        public virtual string SixthVariableString
        {
            // Same lazy list-to-string derivation as the fifth slot, with no previous-selection or
            // macro lookup.
            get { return m_string_SixthVariable == null && m_list_SixthVariable != null && InputDescriptor != null ? m_string_SixthVariable = InputDescriptor.VariableArrayToMacroString(m_list_SixthVariable) : m_string_SixthVariable; }
            set
            {
                m_string_SixthVariable = value;
                m_SixthVariable = null;
                StringToList(value, ref m_list_SixthVariable);
                OnPropertyChanged("SixthVariableDisplay");
                UnifyVariableDisplay();
            }
        }

        // 11/27/2012 For macro serialization
        public virtual bool ShouldSerializeSixthVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        // A duplicate set of member variables set up to not enable macro serialization.
        // This does not have to be used outside the Specifications class and their descendants
        [System.ComponentModel.Description("Use SixthVariableString")]
        public string[] SixthVariableList
        {
            get { return m_list_SixthVariable; }
            set { m_list_SixthVariable = value; }
        }

        // 11/6/2012 For macro serialization
        public bool ShouldSerializeSixthVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore] // This can't be null in GUI if B is used
        public virtual TextDisplay SixthVariableDisplay => m_SixthVariable == null && SixthVariableString != null && InputDescriptor != null ? m_SixthVariable = InputDescriptor.TextDisplayForVariables(SixthVariableString) : m_SixthVariable;

        /// <summary>
        /// Text written for one display in the combined macro string: its DefaultText, or an empty
        /// string for a missing display, which keeps every field at its position.
        /// </summary>
        protected string MacroValue(TextDisplay td)
        {
            return td != null ? td.DefaultText : "";
        }

        /// <summary>
        /// Converts a plain value to macro syntax through the input descriptor, or returns it
        /// unchanged without one.
        /// </summary>
        protected string MacroValue(string val)
        {
            return InputDescriptor != null ? InputDescriptor.MacroStringFromString(val) : val;
        }

        /// <summary>
        /// While a macro is recorded, the getter joins the slot displays' default texts with " | "
        /// inside double quotes: four fields, five when only the fifth display exists, six when the
        /// sixth exists. Example: displays V1, none, V3-V4, none give "V1 |  | V3-V4 | " with the
        /// quotes. Outside recording it returns the last string assigned.
        /// </summary>
        [XmlIgnore]
        protected virtual string VariablesInternalUse
        {
            get
            {
                string ret;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (FifthVariableDisplay != null || SixthVariableDisplay != null)
                    {
                        if (SixthVariableDisplay == null)
                        {
                            ret = string.Format("\"{0} | {1} | {2} | {3} | {4}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay));
                        }
                        else
                        {
                            ret = string.Format("\"{0} | {1} | {2} | {3} | {4} | {5}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay), MacroValue(FifthVariableDisplay), MacroValue(SixthVariableDisplay));
                        }
                    }
                    else
                    {
                        ret = string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
                    }
                }
                else
                {
                    ret = m_VariablesStringForMacro;
                }
                return ret;
            }

            // Clearing the strings and lists makes the first four slot getters fall through to
            // VariablesSetViaMacro on their next read; the fifth and sixth strings are instead
            // rebuilt from their lists, which this setter keeps.
            set
            {
                // we must reset this member variable so that when all variables are set after clicking Macro execution, we will get the correct
                // display text
                m_VariablesStringForMacro = value;

                m_string_FirstVariable = null;
                m_string_SecondVariable = null;
                m_string_ThirdVariable = null;
                m_string_FourthVariable = null;
                m_string_FifthVariable = null;
                m_string_SixthVariable = null;

                m_list_DependentVariable = null;
                m_list_CategoricalPredictor = null;
                m_list_ContinuousPredictor = null;
                m_list_CountVariable = null;
                // All cached displays are cleared here as well.
                m_DependentVariable = null;
                m_CategoricalPredictor = null;
                m_ContinuousPredictor = null;
                m_CountVariable = null;
                m_FifthVariable = null;
                m_SixthVariable = null;
            }
        }

        /// <summary>
        /// Trims whitespace and strips one pair of enclosing double quotes. Example: '  "A | B" '
        /// becomes 'A | B'; a lone '"' has length 1 and comes back unchanged, as do null and "".
        /// </summary>
        protected virtual string RemoveQuotesWhenAppropriateForVariables(string vars)
        {
            if (!string.IsNullOrEmpty(vars))
            {
                vars = vars.Trim();
                if (vars.Length > 1 && vars[0] == '"' && vars[vars.Length - 1] == '"')
                {
                    vars = vars.Substring(1, vars.Length - 2);
                }
            }
            return vars;
        }

        /// <summary>
        /// Captures the macro-format combined string for serialization. xmlrecordMacro is set only
        /// for the VariablesInternalUse read, so the getter builds the string from the displays,
        /// and is removed afterwards only if this method added it, leaving a caller's flag in
        /// place. The surrounding quotes are stripped before the value is stored.
        /// </summary>
        public void SaveVariablesForSerializationAndUseWithMacro()
        {
            bool bIsFlagSetAlready = false;

            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                bIsFlagSetAlready = true;
            }
            else
            {
                AddSerializationFlag(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            m_VariablesToSerialize = RemoveQuotesWhenAppropriateForVariables(VariablesInternalUse);

            if (!bIsFlagSetAlready)
            {
                RemoveSerializationFlag(XMLSerializationIdentifiers.xmlrecordMacro);
            }
        }


        /// <summary>
        /// Always true, so the Variables element is written under every flag combination.
        /// </summary>
        public virtual bool ShouldSerializeVariablesSerialization()
        {
            return true;
        }

        // Member variable setter within the class is to be done manually. It should be
        // used to store values employed outside the class (so macro works and important
        // variables are otherwise stored correctly)
        // Form showing works from here.
        [XmlElement("Variables")]
        public virtual string VariablesSerialization
        {
            // Computes the string when nothing is stored and always while a macro is recorded;
            // otherwise the stored value wins. XmlSerializer calls the setter when loading, and it
            // only stores the string, without clearing slot caches as the Variables setter does.
            get { return m_VariablesToSerialize == null || IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? VariablesInternalUse : m_VariablesToSerialize; }
            set { m_VariablesToSerialize = value; }
        }

        [XmlIgnore]
        public string Variables
        {
            // Returns only the stored string, never a computed one; it stays null until the
            // setter, SaveVariablesForSerializationAndUseWithMacro or XML loading assigns it.
            get
            {
                return m_VariablesToSerialize;
            }
            // Assigning resets the slot caches through VariablesInternalUse and keeps the raw
            // value both as the macro source the slot getters split by index and as the value to
            // serialize.
            set
            {
                VariablesInternalUse = value;
                m_VariablesToSerialize = value;
            }
        }

        public virtual bool ShouldSerializeVariables()
        {
            return true;
        }

        /// <summary>
        /// Returns one trimmed field of the pipe-delimited macro string, or null when there is no
        /// macro string or too few fields. Example: "A | B | C" with index 2 gives "C", with index
        /// 3 gives null. Surrounding quotes are not removed here, so a quoted string leaves a quote
        /// on its first and last fields.
        /// </summary>
        protected string VariablesSetViaMacro(int index)
        {
            if (m_VariablesStringForMacro == null)
            {
                return null;
            }

            string[] vars = m_VariablesStringForMacro.Split('|');
            if (vars == null || vars.Length <= index)
            {
                return null;
            }

            return vars[index] != null ? vars[index].Trim() : null;
        }

        /// <summary>
        /// Wraps a code string for macro output: null, empty or whitespace-only input gives null;
        /// otherwise inner double quotes are doubled and the result is enclosed in quotes. Example:
        /// 1 "low" becomes "1 ""low""".
        /// </summary>
        private static string CodeXMLMacro(string val)
        {
            string codes = val;
            if (string.IsNullOrEmpty(codes) || codes.Trim() == "")
            {
                return null;
            }
            if (codes.IndexOf('"') >= 0)
            {
                codes = codes.Replace("\"", "\"\"");
            }

            return string.Format("\"{0}\"", codes);
        }

        /// <summary>
        /// Checks run in priority order: storing default settings yields null, recording a macro
        /// yields the stored codes quoted by CodeXMLMacro, reusing the previous selection outside
        /// copying and saving yields the descriptor's dependent codes, and otherwise the stored
        /// codes are returned.
        /// </summary>
        public virtual string FirstVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_DependentCodes);
                }
                if (InputDescriptor != null &&
                    UsePreviousVariableSelection &&
                    !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) &&
                    !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    return InputDescriptor.DependentCodeDisplay();
                }
                return m_DependentCodes;
            }
            // Drops the cached code display and refreshes the bindings that read it; the variable
            // selection itself is untouched.
            set
            {
                m_DependentCodes = value;
                m_DependentCodesDisplay = null;
                OnPropertyChanged("FirstVariableCodeDisplay");
                OnPropertyChanged("IsResponseCodeSelected");
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        /// <summary>
        /// Codes are written except while default settings are stored, so a default-settings file
        /// never carries codes.
        /// </summary>
        public virtual bool ShouldSerializeFirstVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public virtual TextDisplay FirstVariableCodeDisplay
        {
            // Built lazily with the effective code as all three texts, and its Valid state copies
            // that of the first slot's display, so codes shown for an invalid dependent appear
            // invalid too. The setter and ResetAllVariableCodesDisplay clear the cache.
            get
            {
                if (m_DependentCodesDisplay == null)
                {
                    m_DependentCodesDisplay = new TextDisplay(FirstVariableCode, FirstVariableCode, FirstVariableCode);
                    m_DependentCodesDisplay.Valid = FirstVariableDisplay.Valid;
                }

                return m_DependentCodesDisplay;
            }
        }

        public virtual string SecondVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_PredictorCodes);
                }
                if (InputDescriptor != null &&
                    UsePreviousVariableSelection &&
                    !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) &&
                    !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // Leading and trailing '|' characters of the descriptor's predictor code text
                    // are trimmed, so "|1|2|" yields "1|2".
                    return InputDescriptor.PredictorCodeDisplay().Trim('|');
                }
                return m_PredictorCodes;
            }
            set
            {
                m_PredictorCodes = value;
                m_PredictorCodesDisplay = null;
                OnPropertyChanged("SecondVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeSecondVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public TextDisplay SecondVariableCodeDisplay
        {
            get
            {
                if (m_PredictorCodesDisplay == null)
                {
                    // Same lazy construction as the first code display, with Valid taken from the
                    // second slot's display.
                    m_PredictorCodesDisplay = new TextDisplay(SecondVariableCode, SecondVariableCode, SecondVariableCode);
                    m_PredictorCodesDisplay.Valid = SecondVariableDisplay.Valid;
                }

                return m_PredictorCodesDisplay;
            }
        }

        public virtual string ThirdVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_ThirdVariableCode);
                }
                // The third to sixth code getters have no previous-selection branch: outside
                // default settings and macro recording they return the stored value.
                return m_ThirdVariableCode;
            }
            set
            {
                m_ThirdVariableCode = value;
                m_ThirdVariableCodeDisplay = null;
                OnPropertyChanged("ThirdVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeThirdVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public TextDisplay ThirdVariableCodeDisplay
        {
            // Rebuilt on every read rather than cached. A null, empty or whitespace-only code
            // shows the none resource text, a code longer than 50 characters shows the selected
            // resource text, and anything else shows the code itself; Valid follows the third
            // slot's display.
            get
            {
                string sDisplay = Resource.RESOURCE_DISPLAY_NONE;
                if (!string.IsNullOrEmpty(m_ThirdVariableCode))
                {
                    // The trim is saved into m_ThirdVariableCode itself, so reading this display
                    // changes what ThirdVariableCode later returns and serializes; for example " 1
                    // 2 " is stored as "1 2".
                    m_ThirdVariableCode = m_ThirdVariableCode.Trim();
                    if (!string.IsNullOrEmpty(m_ThirdVariableCode))
                    {
                        if (m_ThirdVariableCode.Length > 50)
                        {
                            sDisplay = Resource.RESOURCE_DISPLAY_SELECTED;
                        }
                        else if (m_ThirdVariableCode.Length > 0)
                        {
                            sDisplay = m_ThirdVariableCode;
                        }
                    }
                }

                return new TextDisplay(sDisplay, sDisplay, sDisplay) { Valid = ThirdVariableDisplay.Valid };
            }
        }

        public virtual string FourthVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_FourthVariableCode);
                }
                return m_FourthVariableCode;
            }
            set
            {
                m_FourthVariableCode = value;
                m_FourthVariableCodeDisplay = null;
                OnPropertyChanged("FourthVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeFourthVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public TextDisplay FourthVariableCodeDisplay
        {
            // Same rules as the third code display, including the trim written back into
            // m_FourthVariableCode; Valid follows the fourth slot's display.
            get
            {
                string sDisplay = Resource.RESOURCE_DISPLAY_NONE;
                if (!string.IsNullOrEmpty(m_FourthVariableCode))
                {
                    m_FourthVariableCode = m_FourthVariableCode.Trim();
                    if (!string.IsNullOrEmpty(m_FourthVariableCode))
                    {
                        if (m_FourthVariableCode.Length > 50)
                        {
                            sDisplay = Resource.RESOURCE_DISPLAY_SELECTED;
                        }
                        else if (m_FourthVariableCode.Length > 0)
                        {
                            sDisplay = m_FourthVariableCode;
                        }
                    }
                }

                return new TextDisplay(sDisplay, sDisplay, sDisplay) { Valid = FourthVariableDisplay.Valid };
            }
        }

        public virtual string FifthVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_FifthVariableCode);
                }
                return m_FifthVariableCode;
            }
            set
            {
                m_FifthVariableCode = value;
                m_FifthVariableCodeDisplay = null;
                OnPropertyChanged("FifthVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeFifthVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        /// <summary>
        /// Hooks choosing which variable display decides the validity of the fifth and sixth codes;
        /// derived classes may point them at another slot, and a null return is tolerated by the
        /// code displays.
        /// </summary>
        public virtual TextDisplay GetVariablesTextDisplayForFifthVariableCodes()
        {
            return FifthVariableDisplay;
        }

        public virtual TextDisplay GetVariablesTextDisplayForSixthVariableCodes()
        {
            return SixthVariableDisplay;
        }

        [XmlIgnore]
        public TextDisplay FifthVariableCodeDisplay
        {
            // Cached only once an input descriptor exists and null before that. It wraps the raw
            // stored code, not the FifthVariableCode getter, so flags and macro quoting do not
            // affect the shown text; Valid keeps what the constructor set unless the hook returns
            // a display.
            get
            {
                if (m_FifthVariableCodeDisplay == null && InputDescriptor != null)
                {
                    m_FifthVariableCodeDisplay = new TextDisplay(m_FifthVariableCode, m_FifthVariableCode, m_FifthVariableCode);

                    if (GetVariablesTextDisplayForFifthVariableCodes() != null) // Designs need this comparision
                    {
                        m_FifthVariableCodeDisplay.Valid = GetVariablesTextDisplayForFifthVariableCodes().Valid;
                    }
                }
                return m_FifthVariableCodeDisplay;
            }
        }

        public virtual string SixthVariableCode
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return CodeXMLMacro(m_SixthVariableCode);
                }
                return m_SixthVariableCode;
            }
            set
            {
                m_SixthVariableCode = value;
                m_SixthVariableCodeDisplay = null;
                OnPropertyChanged("SixthVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeSixthVariableCode()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public TextDisplay SixthVariableCodeDisplay
        {
            get
            {
                // Same construction as the fifth code display, using the sixth code and its hook.
                if (m_SixthVariableCodeDisplay == null && InputDescriptor != null)
                {
                    m_SixthVariableCodeDisplay = new TextDisplay(m_SixthVariableCode, m_SixthVariableCode, m_SixthVariableCode);

                    if (GetVariablesTextDisplayForSixthVariableCodes() != null) // Designs need this comparision
                    {
                        m_SixthVariableCodeDisplay.Valid = GetVariablesTextDisplayForSixthVariableCodes().Valid;
                    }
                }
                return m_SixthVariableCodeDisplay;
            }
        }

        [XmlIgnore]
        public virtual bool IsCategoricalDependentVariableSelected
        {
            // Counts first-slot variables through the descriptor, so it is false without one; the
            // setter only raises this and two related notifications.
            get { return FirstVariablesCount > 0; }
            set
            {
                OnPropertyChanged("IsCategoricalDependentVariableSelected");
                OnPropertyChanged("IsCategoricalVisible"); // Distribution Fitting
                OnPropertyChanged("IsContinousVisible");   // Distribution Fitting
            }
        }

        /// <summary>
        /// Clears every cached slot display, the macro string and every cached code display, then
        /// resets the selection flags. Stored strings, lists and codes are kept, so the next reads
        /// rebuild the displays from them.
        /// </summary>
        public virtual void ResetDisplayOnVariableSelection()
        {
            m_DependentVariable = null;
            m_ContinuousPredictor = null;
            m_CategoricalPredictor = null;
            m_CountVariable = null;
            m_FifthVariable = null;
            m_SixthVariable = null;

            // Dropping the macro string stops VariableString from falling back to an earlier macro
            // run once a slot string is empty.
            m_VariablesStringForMacro = null;
            ResetAllVariableCodesDisplay();
            ResetAllVariableFlags();
        }

        private void ResetAllVariableCodesDisplay()
        {
            m_DependentCodesDisplay = null;
            m_PredictorCodesDisplay = null;
            m_ThirdVariableCodeDisplay = null;
            m_FourthVariableCodeDisplay = null;
            m_FifthVariableCodeDisplay = null;
            m_SixthVariableCodeDisplay = null;
        }

        /// <summary>
        /// Each assignment goes through the property setter, so it mainly raises the change
        /// notification; the getters recompute their values from the current selection when next
        /// read.
        /// </summary>
        private void ResetAllVariableFlags()
        {
            IsContDeptVarSelected = false;
            IsCatDeptVarSelected = false;
            IsDeptVarSelected = false;
            IsContIndeptVarSelected = false;
            IsCatIndeptVarSelected = false;
            IsIndeptVarSelected = false;
            IsCountVarSelected = false;
        }

        /// <summary>
        /// True when the effective first-slot codes are non-blank, so it follows the same flags and
        /// previous-selection rule as FirstVariableCode and is false while default settings are
        /// stored.
        /// </summary>
        [XmlIgnore]
        public bool IsResponseCodeSelected => FirstVariableCode != null && FirstVariableCode.Trim() != "";

        [XmlIgnore]
        public bool ContiPredictorSelected
        {
            // True when the third slot names at least one variable, or when the model reports
            // continuous predictors in the previous selection and that selection is reused. The
            // model is asked on every read and its answer is unboxed to bool.
            get
            {
                bool prevVarSelected = false;
                if (ParametersObject != null &&
                    (ParametersObject as ViewModelMainBase).ModelInterface != null)
                {
                    prevVarSelected = (bool)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.IsContinousPredictorVariableSelectedPreviously, null);
                }

                if (ThirdVariablesCount > 0 ||
                    prevVarSelected && UsePreviousVariableSelection)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("ContiPredictorSelected"); }
        }

        [XmlIgnore]
        public bool IsIndeptVarSelected
        {
            // Recomputed on each read from the continuous (third slot) and categorical (second
            // slot) predictor flags.
            get
            {
                m_bIsIndeptVarSelected = IsContIndeptVarSelected || IsCatIndeptVarSelected;
                return m_bIsIndeptVarSelected;
            }
            set
            {
                m_bIsIndeptVarSelected = value;
                OnPropertyChanged("IsIndeptVarSelected");
            }
        }

        [XmlIgnore]
        public bool EnablePredictorCodeSelectionButton
        {
            // Code buttons are disabled while the previous selection is reused, since the codes
            // then come from the input descriptor.
            get { return !UsePreviousVariableSelection; }
            set { OnPropertyChanged("EnablePredictorCodeSelectionButton"); }
        }

        [XmlIgnore]
        public bool EnableDependentCodeSelectionButton
        {
            get { return !UsePreviousVariableSelection; }
            set { OnPropertyChanged("EnableDependentCodeSelectionButton"); }
        }

        [XmlIgnore]
        public bool IsResponseCodeButtonEnable
        {
            // Depends only on the second slot's count; assigning does nothing.
            get { return SecondVariablesCount > 0; }
            set { }
        }

        #region Cross Validation
        /// <summary>
        /// Written under the element name CrossValidation; setting it raises a change notification,
        /// and WireCommands hands an existing one the model.
        /// </summary>
        [XmlElement("CrossValidation")]
        public virtual TestSampleSpecification TestSample
        {
            get { return m_TestSampleSpecification; }
            set
            {
                m_TestSampleSpecification = value;
                OnPropertyChanged("TestSample");
            }
        }

        [XmlIgnore]
        public TestSampleSpecification CrossValidation
        {
            // Never returns null: a missing TestSample is created through the setter, which also
            // raises its change notification.
            get { return TestSample ?? (TestSample = new TestSampleSpecification()); }
            set { TestSample = value; }
        }
        #endregion // Cross Validation

        [XmlIgnore]
        public bool IsPredictorVariableSelected
        {
            // Requires both categorical (second slot) and continuous (third slot) predictors,
            // while IsPredictorSelected needs either.
            get { return SecondVariablesCount > 0 && ThirdVariablesCount > 0; }
            set
            {
                OnPropertyChanged("IsPredictorVariableSelected");
            }
        }

        [XmlIgnore]
        public bool IsPredictorSelected
        {
            // Example: two categorical and no continuous predictors give 2, so true; with no
            // descriptor both counts are 0 and it is false.
            get { return (SecondVariablesCount + ThirdVariablesCount) > 0; }
            set { OnPropertyChanged("IsPredictorSelected"); }
        }

        /// <summary>
        /// The commands stay null until WireCommands creates them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectDependentCode { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectPredictorCode { get; private set; }

        [XmlIgnore]
        public RelayCommand TextPropertyChangedCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetMisclassificationCostCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetPriorProbabilitiesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetTestSampleCommand { get; private set; }

        #endregion // XMLProperties

        #region Constructors

        /// <summary>
        /// Commands and the parameters object are assigned later by WireCommands.
        /// </summary>
        public Specifications()
        {
        }

        #endregion // Constructors

        #region ViewModel region

        // note: OBSOLETE in 91, where we have the error provider for validation, but obsolete code needs to 
        //       stick around for earlier versions of SAI that may depend on things.
        public virtual bool Validate() // Used to be IsValid
        {
            // Returns true unless a derived class overrides it.
            return true;
        }

        //This is more of an overload. When making changes, we need to keep this method so we don't break SDD Control
        public virtual void WireCommands(object pMainParametersObject)
        {
            // Order matters: the commands are created first, then ParametersObject is set, which
            // makes ModelInterface available to the TestSample below; only a TestSample that
            // already exists at this point is given the model.
            SelectVariablesCommand = new RelayCommand(SelectVariables);
            SelectDependentCode = new RelayCommand(DependentCodesSelection);
            SelectPredictorCode = new RelayCommand(PredictorCodesSelection);
            GetMisclassificationCostCommand = new RelayCommand(MisclassificationCostSelection);
            GetPriorProbabilitiesCommand = new RelayCommand(PriorProbabilitiesSelection);
            GetTestSampleCommand = new RelayCommand(TestSampleSelection);
            TextPropertyChangedCommand = new RelayCommand(TextPropertyChanged);
            
            ParametersObject = pMainParametersObject;
            if (TestSample != null)
            {
                // The as-cast yields null when the model does not implement ITestSampleModel, and
                // that null is passed on.
                TestSample.SetParametersObject(ModelInterface as ITestSampleModel);
            }
        }

        /// <summary>
        /// Each selection handler forwards the command parameter to the matching model event with
        /// the main parameters object wrapped in ViewModelEventArgs, and does nothing without a
        /// model.
        /// </summary>
        public virtual void DependentCodesSelection(object val)
        {
            ModelInterface?.event_DependentCodesSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        public virtual void PredictorCodesSelection(object val)
        {
            ModelInterface?.event_PredictorCodesSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        public virtual void SelectVariables(object val)
        {
            // Unlike the other handlers, this passes the specifications object itself, so the
            // model's handler receives this view model rather than the main parameters object.
            ModelInterface?.event_SelectVariables(val, new ViewModelEventArgs(this));
        }

        public void MisclassificationCostSelection(object val)
        {
            ModelInterface?.event_GetMisclassificationCost(val, new ViewModelEventArgs(ParametersObject));
        }

        public virtual void PriorProbabilitiesSelection(object val)
        {
            ModelInterface?.event_GetPriorProbabilities(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// The model's handler receives the current TestSample in the args; afterwards
        /// args.Parameters replaces TestSample, and a null result, or one that is not a
        /// TestSampleSpecification, clears it, after which CrossValidation creates a fresh one.
        /// </summary>
        public virtual void TestSampleSelection(object val)
        {
            if (ModelInterface != null)
            {
                ViewModelEventArgs args = new ViewModelEventArgs(TestSample);
                ModelInterface.event_GetTestSample(val, args);
                if (args.Parameters != null)
                {
                    TestSample = args.Parameters as TestSampleSpecification;
                }
                else
                {
                    TestSample = null;
                }
            }
        }

        /// <summary>
        /// Raises a change notification for the property named by the command parameter, so the
        /// view can refresh any binding by name.
        /// </summary>
        public void TextPropertyChanged(object obj)
        {
            OnPropertyChanged(obj.ToString());
        }

        /// <summary>
        /// Does nothing while change events are disabled. Otherwise it reads all six displays,
        /// which also builds missing caches, and if any uses short text it switches every other
        /// cached display to short text so the slots look alike. A COM exception while building
        /// displays resets all caches and surfaces as a CustomNodeException asking to show the
        /// dialog again; other exceptions are rethrown.
        /// </summary>
        protected virtual void UnifyVariableDisplay()
        {
            if (!IsEnablePropertyChangeEvents)
            {
                return;
            }

            // VB Code: First check if any of the DisplayShortText are true. If at least one is true, make the others have a true value as well
            bool bDisplayTextShort = false;
            bool[] bArr = null;

            try
            {
                bArr = new[]{ FirstVariableDisplay      != null && FirstVariableDisplay.DisplayShortText
                            , ThirdVariableDisplay      != null && ThirdVariableDisplay.DisplayShortText
                            , SecondVariableDisplay     != null && SecondVariableDisplay.DisplayShortText
                            , FourthVariableDisplay     != null && FourthVariableDisplay.DisplayShortText
                            , FifthVariableDisplay != null && FifthVariableDisplay.DisplayShortText
                            , SixthVariableDisplay != null && SixthVariableDisplay.DisplayShortText
                };
            }
            catch(Exception ex)
            {
                // Clearing every cache before the exception leaves means the next reads rebuild
                // displays from the stored strings rather than from partly built ones.
                if(ex is System.Runtime.InteropServices.COMException) //Catch Error of missing value
                {
                    ResetDisplayOnVariableSelection();
                    throw new CustomNodeException(ex.Message)
                    {
                        OriginalException = ex,
                        Action = DialogAction.ShowDialogAgain
                    };
                }
                else
                {
                    throw ex;
                }
                
            }

            // Stops at the first slot that already uses short text.
            foreach (bool val in bArr)
            {
                if (val)
                {
                    bDisplayTextShort = true;
                    break;
                }
            }

            if (bDisplayTextShort)
            {
                if (m_DependentVariable != null && !m_DependentVariable.DisplayShortText)
                {
                    // The cached display is replaced by a new TextDisplay built from it with short
                    // text set, and the slot's display property is raised so bindings pick up the
                    // new object; the same step repeats for each slot.
                    m_DependentVariable = new TextDisplay(m_DependentVariable);
                    m_DependentVariable.DisplayShortText = true;
                    OnPropertyChanged("FirstVariableDisplay");
                }
                if (m_ContinuousPredictor != null && !m_ContinuousPredictor.DisplayShortText)
                {
                    m_ContinuousPredictor = new TextDisplay(m_ContinuousPredictor);
                    m_ContinuousPredictor.DisplayShortText = true;
                    OnPropertyChanged("ThirdVariableDisplay");
                }
                if (m_CategoricalPredictor != null && !m_CategoricalPredictor.DisplayShortText)
                {
                    m_CategoricalPredictor = new TextDisplay(m_CategoricalPredictor);
                    m_CategoricalPredictor.DisplayShortText = true;
                    OnPropertyChanged("SecondVariableDisplay");
                }
                if (m_CountVariable != null && !m_CountVariable.DisplayShortText)
                {
                    m_CountVariable = new TextDisplay(m_CountVariable);
                    m_CountVariable.DisplayShortText = true;
                    OnPropertyChanged("FourthVariableDisplay");
                }
                if (m_FifthVariable != null && !m_FifthVariable.DisplayShortText)
                {
                    m_FifthVariable = new TextDisplay(m_FifthVariable);
                    m_FifthVariable.DisplayShortText = true;
                    OnPropertyChanged("FifthVariableDisplay");
                }
                if (m_SixthVariable != null && !m_SixthVariable.DisplayShortText)
                {
                    m_SixthVariable = new TextDisplay(m_SixthVariable);
                    m_SixthVariable.DisplayShortText = true;
                    OnPropertyChanged("SixthVariableDisplay");
                }
            }
        }
        #endregion

        /// <summary>
        /// Tells VariableString which input-descriptor getter supplies a slot's previous selection;
        /// the first slot uses CategoricalDependent or ContinuousDependent depending on
        /// IsClassificationAnalysis.
        /// </summary>
        public enum VariableFromInputDescriptor
        {
            CategoricalDependent,
            ContinuousDependent,
            CategoricalPredictor,
            ContinuousPredictor,
            Count,
            // the fifth list of the machine learning nodes (SNNSpecifications): no single kind, so
            // VariableString takes no previous selection for them
            z_variable_Categorial,
            z_variable_ContinuousAndCategorical
        }

        // in its main use, this display text is only used by Between Group Analytics. We can probably just move this to that node
        // but its here so it's not overlooked
        [XmlIgnore]
        public string TestSampleDisplayDefaultText => Support.Resource.ID_TESTSAMPLE_OFF;

        /// <summary>
        /// Measurement types declared by the first four slots; all return Any here, and derived
        /// classes override them to route slots into the continuous and categorical name lists
        /// below.
        /// </summary>
        virtual public global::STATISTICA.MeasurementType getFirstVariableMeasureType()
        {
            return global::STATISTICA.MeasurementType.Any;
        }

        virtual public global::STATISTICA.MeasurementType getSecondVariableMeasureType()
        {
            return global::STATISTICA.MeasurementType.Any;
        }

        virtual public global::STATISTICA.MeasurementType getThirdVariableMeasureType()
        {
            return global::STATISTICA.MeasurementType.Any;
        }

        virtual public global::STATISTICA.MeasurementType getFourthVariableMeasureType()
        {
            return global::STATISTICA.MeasurementType.Any;
        }

        /// <summary>
        /// Concatenates, in slot order, the lists of the first four slots whose declared type is
        /// continuous. With every type left at Any, each candidate is null and the result is null,
        /// not an empty array; the fifth and sixth slots are never included.
        /// </summary>
        virtual public string[] getContVarNamesUsingMeasureTypes()
        {
            string[] Arr1, Arr2, Arr3;

            Arr1 = MergeArrays(getFirstVariableMeasureType() == global::STATISTICA.MeasurementType.mtContinuous ? FirstVariableList : null,
                                getSecondVariableMeasureType() == global::STATISTICA.MeasurementType.mtContinuous ? SecondVariableList : null);
            Arr2 = MergeArrays(getThirdVariableMeasureType() == global::STATISTICA.MeasurementType.mtContinuous ? ThirdVariableList : null,
                                getFourthVariableMeasureType() == global::STATISTICA.MeasurementType.mtContinuous ? FourthVariableList : null);
            Arr3 = MergeArrays(Arr1, Arr2);

            return Arr3;
        }

        /// <summary>
        /// Same as the continuous version for slots declared categorical. Example: a categorical
        /// first slot [Y] and a categorical third slot [A, B] give [Y, A, B].
        /// </summary>
        virtual public string[] getCatVarNamesUsingMeasureTypes()
        {
            string[] Arr1, Arr2, Arr3;

            Arr1 = MergeArrays(getFirstVariableMeasureType() == global::STATISTICA.MeasurementType.mtCategorical ? FirstVariableList : null,
                                getSecondVariableMeasureType() == global::STATISTICA.MeasurementType.mtCategorical ? SecondVariableList : null);
            Arr2 = MergeArrays(getThirdVariableMeasureType() == global::STATISTICA.MeasurementType.mtCategorical ? ThirdVariableList : null,
                                getFourthVariableMeasureType() == global::STATISTICA.MeasurementType.mtCategorical ? FourthVariableList : null);
            Arr3 = MergeArrays(Arr1, Arr2);

            return Arr3;
        }
        /// <summary>
        /// False here; derived classes override it to request two passes.
        /// </summary>
        virtual public bool ComputeSkewnessAndKurtosisInTwoPasses()
        {
            return false;
        }

        /// <summary>
        /// Returns a new array only when both inputs are non-null; with one null it returns the
        /// other array itself, so the result can be the very array held by a slot, and with both
        /// null it returns null. Example: [a, b] and [c] give a new [a, b, c].
        /// </summary>
        private static T[] MergeArrays<T>(T[] Arr1, T[] Arr2)
        {
            T[] Arr3 = null;

            if (Arr1 != null && Arr2 != null)
            {
                Arr3 = new T[Arr1.Length + Arr2.Length];
                Array.Copy(Arr1, Arr3, Arr1.Length);
                Array.Copy(Arr2, 0, Arr3, Arr1.Length, Arr2.Length);
            }
            else if (Arr1 != null && Arr2 == null)
            {
                Arr3 = Arr1;
            }

            else if (Arr1 == null && Arr2 != null)
            {
                Arr3 = Arr2;
            }

            return Arr3;
        }
    }
}
