/*
 * Holds the settings of a random-sampling dialog, simple or stratified, and exposes them for data
 * binding, COM clients and XML or recorded-macro serialization. Nearly all persisted values live
 * in one shared RandomSamplingSpecifications object; the properties here read and write its fields
 * and raise change notifications for every dependent display property. Variable selections are
 * kept both as a macro string and as a string array, and each form is rebuilt lazily from the
 * other through the model's input descriptor. Stratified groups are the cross product of each
 * strata variable's codes, filled with one uniform value or with per-group values that are
 * snapshotted into arrays for saving and copied back from macro arrays on load. Commands forward
 * variable and code selection to the model, and Validate checks the selections before the dialog
 * is accepted.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using Console = System.Console;

namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    /// <summary>
    /// Registered for COM with a fixed class id and no generated class interface, so COM clients
    /// reach the members through IRandomSampling.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0cb-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomSampling : ViewModelMainBase, IRandomSampling
    {
        /// <summary>
        /// Indices of the dialog's tabs. The first two correspond to SamplingMethod values one
        /// higher (tab 0 to method 1, tab 1 to method 2); the Options tab has no method.
        /// </summary>
        enum SamplingTab
        {
            SimpleSampling = 0,
            StratifiedSampling = 1,
            Options = 2,
        }

        #region Constructors
        public RandomSampling()
            : base()
        {
            
        }
        #endregion //Constructors
        #region Properties
        #region  Sampling methods

        /// <summary>
        /// The chosen method is stored in the specification, so it is saved and copied with the
        /// rest of the settings; Validate compares it against SamplingMethod.StratifiedSampling.
        /// </summary>
        public SamplingMethod SelectedMethod
        {
            get { return RandomSamplingSpecification.m_SelectedTab; }
            set { RandomSamplingSpecification.m_SelectedTab = value; }
        }

        /// <summary>
        /// The tab index is not stored in the specification; on each read it is derived from
        /// SelectedMethod whenever a sampling tab is showing.
        /// </summary>
        private int m_iSelectedIndex = 0;
        [XmlIgnore]
        public int SelectedIndex
        {
            // When a method is set (value above 0) and a sampling tab is current, the index
            // follows the method: method 2 gives tab 1. If the Options tab (2) is current it is
            // left alone, so viewing Options does not lose the chosen method.
            get
            {
                if ((int)SelectedMethod > 0)
                {
                    if (m_iSelectedIndex == (int)SamplingTab.SimpleSampling ||
                        m_iSelectedIndex == (int)SamplingTab.StratifiedSampling)
                    {
                        m_iSelectedIndex = (int)SelectedMethod - 1;
                    }
                }
                return m_iSelectedIndex;
            }
            // Selecting tab 0 or 1 also sets the method (tab 1 stores method 2); selecting Options
            // leaves the method unchanged. The OK button state depends on the tab, so it is
            // notified too.
            set
            {
                m_iSelectedIndex = value;
                if (m_iSelectedIndex == (int)SamplingTab.SimpleSampling ||
                    m_iSelectedIndex == (int)SamplingTab.StratifiedSampling)
                {
                    SelectedMethod = (SamplingMethod)(m_iSelectedIndex + 1);
                }
                OnPropertyChanged("SelectedIndex");
                OnPropertyChanged("IsOkButtonEnabled");
            }
        }
    #endregion

        #region Specifications

        /// <summary>
        /// All settings that travel with the node live in this object; LoadThisObject and
        /// LoadDefaultForNode replace it as a whole, so the properties below always read the
        /// current instance rather than caching fields.
        /// </summary>
        protected RandomSamplingSpecifications m_RandomSamplingSpecifications = new RandomSamplingSpecifications();
        [XmlIgnore]
        public RandomSamplingSpecifications RandomSamplingSpecification
        {
            get { return m_RandomSamplingSpecifications; }
            set { m_RandomSamplingSpecifications = value; }
        }

        /// <summary>
        /// Fetched from the model on every read and null when no model is attached, so every caller
        /// must handle null; there is no caching between reads.
        /// </summary>
        protected InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo input = null;
                if (ModelInterface != null)
                {
                    input = ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }

                return input;
            }
        }

        /// <summary>
        /// Raw variable text received through the macro-facing Variables setter; VariablesString
        /// falls back to it only when no array and descriptor are available.
        /// </summary>
        private string m_MacroVariables = null;

        /// <summary>
        /// Macro-facing form of the variable selection: the read returns the descriptor's display
        /// text wrapped in double quotes, and yields "" in quotes when no descriptor exists.
        /// </summary>
        public string Variables
        {
            get
            {
                string text = null;
                if (VariablesDisplay != null)
                {
                    text = VariablesDisplay.DefaultText;
                }

                return String.Format("\"{0}\"", text);
            }
            // Clearing VariablesString through its setter drops the cached string so that its next
            // read rebuilds it, from the variable array when a descriptor is present, otherwise
            // from this macro text.
            set
            {
                m_MacroVariables = value;
                VariablesString = null;
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize methods to decide whether a member is written; the
        /// quoted macro form is written only while recording a macro.
        /// </summary>
        public bool ShouldSerializeVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string VariablesString
        {
            // Lazily builds the cached string: first from the variable array via the input
            // descriptor, otherwise from the macro text. An empty cache with neither source
            // available stays null or empty.
            get
            {
                if (String.IsNullOrEmpty(RandomSamplingSpecification.m_Variables))
                {
                    if (RandomSamplingSpecification.m_List_Variables != null && InputDescriptor != null)
                    {
                        RandomSamplingSpecification.m_Variables = InputDescriptor.VariableArrayToMacroString(RandomSamplingSpecification.m_List_Variables);
                    }
                    else if (!String.IsNullOrEmpty(m_MacroVariables))
                    {
                        RandomSamplingSpecification.m_Variables = m_MacroVariables;
                    }
                }

                return RandomSamplingSpecification.m_Variables;
            }
            // Keeps string and array in step: the array is re-derived from the new string, or set
            // to null when no descriptor is available, then the display and the strata-selection
            // state are notified.
            set
            {
                RandomSamplingSpecification.m_Variables = value;
                RandomSamplingSpecification.m_List_Variables = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(value) : null;
                OnPropertyChanged("VariablesDisplay");
                OnPropertyChanged("IsSelectStrataVarEnabled");
            }
        }

        public bool ShouldSerializeVariablesString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Raw array form of the selection; it shares the specification's array with
        /// VariablesString, which is the member to set when both forms must stay consistent.
        /// </summary>
        [Description("Use VariablesString")]
        public string[] VariablesList
        {
            get
            {
                return RandomSamplingSpecification.m_List_Variables;
            }
            set
            {
                RandomSamplingSpecification.m_List_Variables = value;
            }
        }

        /// <summary>
        /// Written in every mode except macro recording, the reverse of Variables, so a macro
        /// carries quoted text while saved XML carries the array.
        /// </summary>
        public bool ShouldSerializeVariablesList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Built from VariablesString on each read; the setter ignores the assigned value and only
        /// raises a change notification so the bound view re-reads it.
        /// </summary>
        [XmlIgnore]
        public TextDisplay VariablesDisplay
        {
            get
            {
                if (InputDescriptor != null)
                {
                    return InputDescriptor.TextDisplayForVariables(VariablesString);
                }

                return null;
            }
            set
            {
                OnPropertyChanged("VariablesDisplay");
            }
        }

        /// <summary>
        /// OK is disabled while the Options tab is showing and enabled on either sampling tab.
        /// </summary>
        [XmlIgnore]
        public bool IsOkButtonEnabled
        {
            get
            {
                return SelectedIndex != (int)SamplingTab.Options;
            }
        }

        #endregion //Specifications

        #region Simple Random Sampling

        /// <summary>
        /// Which simple method is chosen; the two Is...Checked properties below are radio-button
        /// views of this single value.
        /// </summary>
        public RandomSamplingOption SimpleRandomSampling
        {
            get { return m_RandomSamplingSpecifications.m_SimpleRandomSampling; }
            set { m_RandomSamplingSpecifications.m_SimpleRandomSampling = value; }
        }

        [XmlIgnore]
        public bool IsSimpleRandomSamplingChecked
        {
            get
            {
                return SimpleRandomSampling == RandomSamplingOption.SimpleRandomSampling;
            }
            // Only a true write changes the option; a false write is ignored, because unchecking
            // one radio button is always followed by checking the other.
            set
            {
                if (value)
                {
                    SimpleRandomSampling = RandomSamplingOption.SimpleRandomSampling;
                    OnPropertyChanged("IsSimpleRandomSamplingChecked");
                }
            }
        }

        [XmlIgnore]
        public bool IsSystematicRandomSamplingChecked
        {
            get
            {
                return SimpleRandomSampling == RandomSamplingOption.SystematicRandomSampling;
            }
            // Same radio-button rule as the simple option: only checking this one changes the
            // stored option.
            set
            {
                if (value)
                {
                    SimpleRandomSampling = RandomSamplingOption.SystematicRandomSampling;
                    OnPropertyChanged("IsSystematicRandomSamplingChecked");
                }
            }
        }

        /// <summary>
        /// The upper bound and the clamped display value both depend on replacement, so they are
        /// notified here to be recomputed.
        /// </summary>
        public bool IsSimpleSamplingWithReplacement
        {
            get { return m_RandomSamplingSpecifications.m_SimpleSamplingWithReplacement; }
            set { m_RandomSamplingSpecifications.m_SimpleSamplingWithReplacement = value;
                OnPropertyChanged("IsSimpleSamplingWithReplacement");
                OnPropertyChanged("SamplingDisplayMaxValue");
                OnPropertyChanged("SimpleSamplingDisplayValue");
            }
        }

        public bool IsSimpleSamplingExact
        {
            get { return m_RandomSamplingSpecifications.m_SimpleSamplingExact; }
            set { m_RandomSamplingSpecifications.m_SimpleSamplingExact = value;
                OnPropertyChanged("IsSimpleSamplingExact");
            }
        }

        /// <summary>
        /// Upper bound for the simple-sampling value. In percentage mode it is 100 without
        /// replacement and Double.MaxValue with replacement; otherwise it is the spreadsheet case
        /// count without replacement, e.g. 500 cases gives 500. Without a descriptor it stays
        /// Double.MaxValue.
        /// </summary>
        private double GetSamplingDisplayMaxValue()
        {
            double iRetValue = Double.MaxValue;

            if (IsCalculateBasedOnApproximatePercentage)
            {
                iRetValue = IsSimpleSamplingWithReplacement ? iRetValue : 100;
            }
            else if (InputDescriptor != null)
            {
                // Any exception from the case count leaves the bound at Double.MaxValue, so a
                // failing descriptor does not block the dialog.
                try
                {
                    iRetValue = IsSimpleSamplingWithReplacement ? iRetValue : (double)(InputDescriptor.NumberOfCasesinSpreadSheet());
                }
                catch { }
            }

            return iRetValue;
        }

        /// <summary>
        /// The getter recomputes and stores the bound on every read, so a value written through the
        /// setter only lasts until the next read.
        /// </summary>
        [XmlIgnore]
        public double SamplingDisplayMaxValue
        {
            get
            {
                RandomSamplingSpecification.m_SamplingDisplayMaxValue = GetSamplingDisplayMaxValue();
                return RandomSamplingSpecification.m_SamplingDisplayMaxValue;
            }
            set
            {
                RandomSamplingSpecification.m_SamplingDisplayMaxValue = value;
                OnPropertyChanged("SamplingDisplayMaxValue");
            }
        }

        [XmlIgnore]
        public double SimpleSamplingDisplayValue
        {
            // Reading clamps the stored value into range and writes it back through the setters,
            // which raises notifications. Example: percentage mode without replacement, 150 or 0
            // becomes 100; N mode with 500 cases, 0 or 700 becomes 500.
            get
            {
                if (IsCalculateBasedOnApproximatePercentage)
                {
                    if (SimpleSamplingPercentage > SamplingDisplayMaxValue || SimpleSamplingPercentage <= 0)
                    {
                        SimpleSamplingPercentage = SamplingDisplayMaxValue;
                    }
                }
                else if (IsCalculateBasedOnApproximateN)
                {
                    if (SimpleSamplingN > SamplingDisplayMaxValue || SimpleSamplingN < 1)
                    {
                        SimpleSamplingN = SamplingDisplayMaxValue;
                    }
                }

                // The percentage is returned only in percentage mode; every other case, N mode
                // included, returns the N value.
                if (IsCalculateBasedOnApproximatePercentage)
                {
                    return SimpleSamplingPercentage;
                }
                else
                {
                    return SimpleSamplingN;
                }
            }
            // Writes go to whichever value the current mode displays; clamping happens on the next
            // read, not here.
            set
            {
                if (IsCalculateBasedOnApproximatePercentage)
                {
                    SimpleSamplingPercentage = value;
                }
                else
                {
                    SimpleSamplingN = value;
                }
                OnPropertyChanged("SimpleSamplingDisplayValue");
            }
        }


        public double SimpleSamplingPercentage
        {
            get { return m_RandomSamplingSpecifications.m_SimpleSamplingApproximatePercentage; }
            set 
            { 
                m_RandomSamplingSpecifications.m_SimpleSamplingApproximatePercentage = value;
                OnPropertyChanged("SimpleSamplingPercentage");
            }
        }

        public double SimpleSamplingN
        {
            get { return m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN; }
            set { m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN = value;
                OnPropertyChanged("SimpleSamplingN");
            }
        }

        /// <summary>
        /// Bound for the K value: int.MaxValue with replacement, when there is no descriptor or
        /// when the case count throws, otherwise the case count.
        /// </summary>
        [XmlIgnore]
        public double RandomSamplingKMax
        {
            get
            {
                double iRetValue = int.MaxValue;
                if (InputDescriptor != null)
                {
                    try
                    {
                        iRetValue = IsSimpleSamplingWithReplacement ? iRetValue : (double)(InputDescriptor.NumberOfCasesinSpreadSheet());
                    }
                    catch { }
                }
                return iRetValue;
            }
        }

        public double RandomSamplingK
        {
            get { return m_RandomSamplingSpecifications.m_RandomSamplingK; }
            set { m_RandomSamplingSpecifications.m_RandomSamplingK = value;
                OnPropertyChanged("RandomSamplingK");
            }
        }

        /// <summary>
        /// Converts between the two simple-sampling values using the case count, based on the mode
        /// in force when it is called. Example with 1000 cases: 25 percent gives N = 250; N = 37
        /// gives 3.7 percent, rounded to four decimals.
        /// </summary>
        private void CalculateSimpleSamplingDisplayValue()
        {
            if (InputDescriptor != null)
            {
                try
                {
                    int iTotalN = (InputDescriptor.NumberOfCasesinSpreadSheet());

                    if (IsCalculateBasedOnApproximatePercentage)
                    {
                        SimpleSamplingN = Math.Round(((SimpleSamplingPercentage / 100) * (double)(iTotalN)), 0);
                    }
                    else if (IsCalculateBasedOnApproximateN)
                    {
                        SimpleSamplingPercentage = Math.Round(((SimpleSamplingN / (double)(iTotalN)) * 100 ), 4);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Percentage mode and N mode act as a radio pair; this setter and the N setter keep them
        /// mutually exclusive.
        /// </summary>
        public bool IsCalculateBasedOnApproximatePercentage
        {
            get { return RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage; }
            set
            {
                // The test reduces to value or N mode already on: a false write is ignored unless
                // N mode is already selected, so these setters cannot leave both modes off.
                if (value || (!value && value != RandomSamplingSpecification.m_CalculateBasedOnN))
                {
                    // The conversion runs before the flag changes, so
                    // CalculateSimpleSamplingDisplayValue still sees the old mode and derives the
                    // new percentage from the current N.
                    if (value && value != RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage)
                    {
                        CalculateSimpleSamplingDisplayValue();
                    }

                    RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage = value;
                    OnPropertyChanged("IsCalculateBasedOnApproximatePercentage");

                    // Entering percentage mode marks the value as non-integer, switches N mode off
                    // directly on the field to avoid re-entering the N setter, and refreshes
                    // uniform strata items with the percentage.
                    if (value)
                    {
                        IsSamplingValueInt = false;
                        RandomSamplingSpecification.m_CalculateBasedOnN = false;
                        OnPropertyChanged("IsCalculateBasedOnApproximateN");
                        if (IsStratifiedSamplingUniformProbability)
                        {
                            UpdateStratItemCollectionValues();
                        }
                    }
                    OnPropertyChanged("StrataGroupPercentageCollection");
                    OnPropertyChanged("SamplingDisplayMaxValue");
                    OnPropertyChanged("SimpleSamplingDisplayValue");
                    OnPropertyChanged("StratifiedSamplingValueDisplay");
                    OnPropertyChanged("IsEmptyGridVisible");
                    OnPropertyChanged("IsPercentageGridVisible");
                    OnPropertyChanged("IsNGridVisible");
                }
            }
        }

        /// <summary>
        /// Mirror of the percentage setter: a false write is accepted only while percentage mode is
        /// on, and switching on converts the current percentage into N first.
        /// </summary>
        public bool IsCalculateBasedOnApproximateN
        {
            get { return RandomSamplingSpecification.m_CalculateBasedOnN; }
            set
            {
                if (value || (!value && value != RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage))
                {
                    if (value && value != RandomSamplingSpecification.m_CalculateBasedOnN)
                    {
                        CalculateSimpleSamplingDisplayValue();
                    }

                    RandomSamplingSpecification.m_CalculateBasedOnN = value;
                    OnPropertyChanged("IsCalculateBasedOnApproximateN");

                    // Entering N mode marks the value as integer and clears percentage mode
                    // directly on the field, then pushes the uniform N into each stratum item when
                    // uniform probability is used.
                    if (value)
                    {
                        IsSamplingValueInt = true;
                        RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage = false;
                        OnPropertyChanged("IsCalculateBasedOnApproximatePercentage");
                        if (IsStratifiedSamplingUniformProbability)
                        {
                            UpdateStratItemCollectionValues();
                        }
                    }
                    OnPropertyChanged("StrataGroupPercentageCollection");
                    OnPropertyChanged("SamplingDisplayMaxValue");

                    // An unset N (zero or below) or one still holding int.MaxValue is replaced by
                    // the current bound, e.g. the case count without replacement, before the
                    // display is refreshed.
                    if (m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN <= 0 ||
                        m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN == int.MaxValue)
                    {
                        m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN = GetSamplingDisplayMaxValue();
                    }
                    OnPropertyChanged("SimpleSamplingDisplayValue");
                    OnPropertyChanged("StratifiedSamplingValueDisplay");
                    OnPropertyChanged("IsEmptyGridVisible");
                    OnPropertyChanged("IsPercentageGridVisible");
                    OnPropertyChanged("IsNGridVisible");
                }
            }
        }

        #endregion

        #region Stratified Sampling

        /// <summary>
        /// Created in WireCommands; null until that has run.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        /// <summary>
        /// The codes button needs at least one strata variable; reading the list may build it from
        /// the strata string.
        /// </summary>
        [XmlIgnore]
        public bool IsStrataCodeBtnEnabled
        {
            get
            {
                return StrataVaraibleList != null && StrataVaraibleList.Count() > 0;
            }
        }
        /// <summary>
        /// Macro-facing strata selection: the descriptor's display text, quoted only while
        /// recording a macro, otherwise unquoted or null.
        /// </summary>
        public string StrataVar
        {
            get
            {
                string text = null;
                if (StrataVariablesDisplay != null)
                {
                    text = StrataVariablesDisplay.DefaultText;
                }

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    text = String.Format("\"{0}\"", text);
                }

                return text;
            }
            // Stores the raw macro text, then clears the cached strata string through its setter,
            // which also resets the strata array so both are rebuilt from this text on the next
            // read.
            set
            {
                RandomSamplingSpecification.m_StrataVar = value;
                StrataVaraibleList = null;
                StrataVariableString = null;
            }
        }
        public bool ShouldSerializeStrataVar()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Same lazy scheme as VariablesString: built from the strata array via the descriptor,
        /// otherwise from the raw macro text in m_StrataVar.
        /// </summary>
        public string StrataVariableString
        {
            get
            {
                if (String.IsNullOrEmpty(RandomSamplingSpecification.m_StrataVariableString))
                {
                    if (RandomSamplingSpecification.m_StrataVariableList != null && InputDescriptor != null)
                    {
                        RandomSamplingSpecification.m_StrataVariableString = InputDescriptor.VariableArrayToMacroString(RandomSamplingSpecification.m_StrataVariableList);
                    }
                    else if (!String.IsNullOrEmpty(RandomSamplingSpecification.m_StrataVar))
                    {
                        RandomSamplingSpecification.m_StrataVariableString = RandomSamplingSpecification.m_StrataVar;
                    }
                }

                return RandomSamplingSpecification.m_StrataVariableString;
            }
            // Re-derives the strata array from the new string and notifies the display and the
            // codes-button state.
            set
            {
                RandomSamplingSpecification.m_StrataVariableString = value;
                RandomSamplingSpecification.m_StrataVariableList = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(value) : null;
                OnPropertyChanged("StrataVariablesDisplay");
                OnPropertyChanged("IsStrataCodeBtnEnabled");
            }
        }

        public bool ShouldSerializeStrataVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Built from StrataVariableString on first read when the array is still null and a
        /// descriptor exists.
        /// </summary>
        public string[] StrataVaraibleList
        {
            get
            {
                if ((RandomSamplingSpecification.m_StrataVariableList == null) &&
                    InputDescriptor != null && !String.IsNullOrEmpty(StrataVariableString))
                {
                    RandomSamplingSpecification.m_StrataVariableList = InputDescriptor.VariablesStringToArray(StrataVariableString);
                }
                return RandomSamplingSpecification.m_StrataVariableList;
            }
            // Only a non-empty array is stored; null or empty assignments leave the current array
            // in place.
            set
            {
                if (value != null && value.Count() > 0)
                {
                    RandomSamplingSpecification.m_StrataVariableList = value;
                }
            }
        }

        /// <summary>
        /// Left out of XML produced for copying, so a copy takes its strata variables from the
        /// string form instead.
        /// </summary>
        public bool ShouldSerializeStrataVaraibleList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying);
        }

        /// <summary>
        /// Write-only COM entry point: the incoming object is turned into a string array by
        /// SupportFunctions.SetObjectValueOfArray&lt;string&gt; and passed to StrataVaraibleList.
        /// </summary>
        [XmlIgnore]
        public object StrataVarArray
        {
            set
            {
                if (value == null)
                {
                    StrataVaraibleList = null;
                    return;
                }
                StrataVaraibleList = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }

        [XmlIgnore]
        public TextDisplay StrataVariablesDisplay
        {
            get
            {
                if (InputDescriptor != null)
                {
                    TextDisplay ret = InputDescriptor.TextDisplayForVariables(StrataVariableString);
                    return ret;
                }

                return null;
            }
        }

        /// <summary>
        /// The selected strata codes as one string. While recording a macro a non-empty value is
        /// quoted with embedded quotes doubled, e.g. a"b becomes "a""b"; otherwise the stored text
        /// is returned as is.
        /// </summary>
        public string StrataVariableCodess
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(m_RandomSamplingSpecifications.m_StrataVariableCodes))
                {
                    string strCode = m_RandomSamplingSpecifications.m_StrataVariableCodes;
                    strCode = String.Format("\"{0}\"", strCode.Replace("\"", "\"\""));
                    return strCode;
                }

                return m_RandomSamplingSpecifications.m_StrataVariableCodes;
            }
            set
            {
                m_RandomSamplingSpecifications.m_StrataVariableCodes = value;
            }
        }

        /// <summary>
        /// Joins every earlier code with every next code using a hyphen. Example: {"1","2"} and
        /// {"A","B"} give "1-A","1-B","2-A","2-B"; an empty input on either side yields an empty
        /// list.
        /// </summary>
        private List<string> AppendCodes(List<string> previousCodes, string[] nextCodes)
        {
            List<string> retValue = new List<string>();
            foreach (string prev in previousCodes)
            {
                foreach (string next in nextCodes)
                {
                    retValue.Add(prev + "-" + next);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Rewrites in place each code that parses as a double as its integer part, so "2.0"
        /// becomes "2" and "2.7" becomes "2"; codes that do not parse stay unchanged.
        /// </summary>
        private void NormalizeCodesInDouble(string[] rawCodes)
        {
            if (rawCodes != null && rawCodes.Length > 0)
            {
                int count = rawCodes.Length;
                for (int i = 0; i < count; i++)
                {
                    double testValue;
                    if (Double.TryParse(rawCodes[i], out testValue))
                    {
                        rawCodes[i] = ((int)testValue).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes the code arrays, then folds them left to right with AppendCodes into one
        /// group name per combination. Example: codes {1,2}, {1,2,3} give six names from "1-1" to
        /// "2-3". The first array must exist.
        /// </summary>
        private string[] GeneratePermutations(string[][] rawCodes)
        {
            int count = StrataVaraibleList.Length;
            for (int i = 0; i < count; i++)
            {
                NormalizeCodesInDouble(rawCodes[i]);
            }
            List<string> retValue = new List<string>(rawCodes[0]);
            count = rawCodes.Length;
            for (int i = 1; i < count; i++)
            {
                retValue = AppendCodes(retValue, rawCodes[i]);
            }
            
            return retValue.ToArray();
        }

        /// <summary>
        /// Every group gets the same stratified percentage and N. The result is null unless the
        /// model is an IRandomSamplingModel, strata variables exist and codes are given; an empty
        /// code array yields an empty list.
        /// </summary>
        private List<StratificationGroupPercentage> GenerateUniformProbabilityStrataItems(ref string[] codes)
        {
            List<StratificationGroupPercentage> strataItems = null;
            if (ModelInterface != null && ModelInterface is IRandomSamplingModel)
            {
                if (StrataVaraibleList != null && StrataVaraibleList.Length > 0)
                {
                    if (codes != null)
                    {
                        strataItems = new List<StratificationGroupPercentage>();
                        foreach (string code in codes)
                        {
                            StratificationGroupPercentage item = new StratificationGroupPercentage
                            {
                                GroupName = code,
                                ApproximatePercentage = StratifiedSamplingPercentage,
                                N = StratifiedSamplingN
                            };
                            strataItems.Add(item);
                        }
                    }
                }
            }

            return strataItems;
        }

        /// <summary>
        /// Gives each group its own values from the saved current-value arrays, matched by
        /// position; returns null for no model, no strata variables or no codes.
        /// </summary>
        private List<StratificationGroupPercentage> GenerateNonUniformProbabilityStrataItems(ref string[] codes)
        {
            List<StratificationGroupPercentage> strataItems = null;
            if (ModelInterface != null && ModelInterface is IRandomSamplingModel)
            {
                if (StrataVaraibleList != null && StrataVaraibleList.Length > 0)
                {
                    if (codes != null && codes.Length > 0)
                    {
                        int nCount = 0;
                        strataItems = new List<StratificationGroupPercentage>();
                        foreach (string code in codes)
                        {
                            StratificationGroupPercentage item = new StratificationGroupPercentage();
                            item.GroupName = code;  
                            // Saved values are used only when the array length equals the number
                            // of groups. Example: four groups but three saved percentages give
                            // every group 0, since positions could no longer be trusted.
                            if (StrataCurCodesPercentageArray != null && StrataCurCodesPercentageArray.Count() > 0
                                && StrataCurCodesPercentageArray.Count() == codes.Length)
                            {
                                item.ApproximatePercentage = StrataCurCodesPercentageArray[nCount];
                            }
                            else
                            {
                                item.ApproximatePercentage = 0;
                            }

                            if (StrataCurCodesNArray != null && StrataCurCodesNArray.Count() > 0
                                && StrataCurCodesNArray.Count() == codes.Length)
                            {
                                item.N = StrataCurCodesNArray[nCount];
                            }
                            else
                            {
                                item.N = 0;
                            }
                            nCount++;
                            strataItems.Add(item);
                        }
                    }
                }
            }

            return strataItems;
        }

        /// <summary>
        /// Rebuilds the group collection from raw per-variable codes, choosing uniform or per-group
        /// values; assigning the collection raises the grid notifications.
        /// </summary>
        public void GenerateStataItemCollection(ref string[][] rawCodes)
        {
            // An already empty collection with an empty code string means there is nothing to
            // build.
            if ((m_StrataItems != null && m_StrataItems.Count == 0) && (StrataVariableCodess == string.Empty))
            {
                return;
            }

            string[] codes = GeneratePermutations(rawCodes);
            if (IsStratifiedSamplingUniformProbability)
            {
                StrataGroupPercentageCollection = GenerateUniformProbabilityStrataItems(ref codes);

            }
            else
            {
                StrataGroupPercentageCollection = GenerateNonUniformProbabilityStrataItems(ref codes);
            }
        }

        /// <summary>
        /// Pushes the single stratified value into every group: the percentage in percentage mode,
        /// N in N mode; nothing changes if neither mode is on.
        /// </summary>
        private void UpdateStratItemCollectionValues()
        {
            if (StrataGroupPercentageCollection != null)
            {
                foreach (StratificationGroupPercentage item in StrataGroupPercentageCollection)
                {
                    if (IsCalculateBasedOnApproximatePercentage)
                    {
                        item.ApproximatePercentage = StratifiedSamplingPercentage;
                    }
                    else if (IsCalculateBasedOnApproximateN)
                    {
                        item.N = StratifiedSamplingN;
                    }
                }
            }
        }

        /// <summary>
        /// Besides deciding serialization, this snapshots the current per-group values into the
        /// StrataCur arrays in non-uniform mode, so the arrays reflect the grid whenever the object
        /// is serialized.
        /// </summary>
        public bool ShouldSerializeStrataGroupPercentageCollection()
        {
            if (!IsStratifiedSamplingUniformProbability)
            {
                StoreStrataCurCodesPercentage();
                StoreStrataCurCodesN();
            }

            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Copies macro-supplied values onto the groups by index; it expects at least as many
        /// groups as percentages and an N array of the same length.
        /// </summary>
        private void UpdateStratItemCollectionValuesFromMacro()
        {
            for (int i = 0; i < m_CodesPercentage.Count(); i++)
            {
                m_StrataItems[i].ApproximatePercentage = m_CodesPercentage[i];
                m_StrataItems[i].N = m_CodesN[i];
            }
        }

        /// <summary>
        /// Backing list for the grid; null or empty means no groups have been built yet.
        /// </summary>
        List<StratificationGroupPercentage> m_StrataItems;
        public List<StratificationGroupPercentage> StrataGroupPercentageCollection
        {
            get
            {
                // When empty, the collection is rebuilt lazily from macro data: the model recovers
                // per-variable code arrays from the code string, the groups are generated, then
                // overwritten with the macro percentages and N values. Both macro arrays must be
                // present.
                if (m_StrataItems == null || m_StrataItems.Count() == 0)
                {
                    if (ModelInterface != null && 
                        !String.IsNullOrEmpty(StrataVariableCodess) &&
                        m_CodesPercentage != null && m_CodesN != null)
                    {
                        string[][] codes = ((ModelInterface as IRandomSamplingModel).RecoverCodes(StrataVariableCodess));
                        if (codes != null && codes.Length > 0)
                        {
                            GenerateStataItemCollection(ref codes);
                            UpdateStratItemCollectionValuesFromMacro();
                        }
                    }
                }

                return m_StrataItems;
            }
            set
            {
                m_StrataItems = value;
                OnPropertyChanged("StrataGroupPercentageCollection");
                OnPropertyChanged("IsEmptyGridVisible");
                OnPropertyChanged("IsPercentageGridVisible");
                OnPropertyChanged("IsNGridVisible");
            }
        }

        /// <summary>
        /// Exactly one of the three grid flags is true: the empty grid when there are no groups,
        /// otherwise the percentage grid in percentage mode and the N grid in any other mode.
        /// </summary>
        [XmlIgnore]
        public bool IsEmptyGridVisible
        {
            get
            {
                return StrataGroupPercentageCollection == null || StrataGroupPercentageCollection.Count == 0;
            }
        }

        [XmlIgnore]
        public bool IsPercentageGridVisible
        {
            get
            {
                return IsCalculateBasedOnApproximatePercentage && 
                    !IsEmptyGridVisible;
            }
        }

        [XmlIgnore]
        public bool IsNGridVisible
        {
            get
            {
                return !IsCalculateBasedOnApproximatePercentage && 
                    !IsEmptyGridVisible;
            }
        }

        /// <summary>
        /// Raises the grid notifications without changing data, for callers that edited the items
        /// of the existing list in place.
        /// </summary>
        public void UpdateStrataGroupPercentageCollection()
        {
            OnPropertyChanged("StrataGroupPercentageCollection");
            OnPropertyChanged("IsEmptyGridVisible");
            OnPropertyChanged("IsPercentageGridVisible");
            OnPropertyChanged("IsNGridVisible");

        }

        /// <summary>
        /// The Codes arrays carry values supplied by macro or COM, or generated from the grid for
        /// output; the Cur arrays are snapshots of the grid in non-uniform mode used to refill
        /// groups when the collection is regenerated.
        /// </summary>
        private double[] m_CodesPercentage;
        private double[] m_CurCodesPercentage;
        private double[] m_CodesN;
        private double[] m_CurCodesN;

        /// <summary>
        /// COM-facing access to the percentage array; a non-null object is converted to double[] by
        /// SupportFunctions.SetObjectValueOfArray&lt;double&gt;.
        /// </summary>
        [XmlIgnore]
        public object StrataCodesPercentageArray
        {
            get { return StrataCodesPercentageArrayDouble; }
            set
            {
                if (value == null)
                {
                    m_CodesPercentage = null;
                    return;
                }
                m_CodesPercentage = SupportFunctions.SetObjectValueOfArray<double>(value);
            }
        }

        /// <summary>
        /// Copies each group's percentage into the percentage array, in group order, so the string
        /// property below can emit it; an empty or absent collection leaves the array unchanged.
        /// </summary>
        public void GenerateStrataCodesPercentageArray()
        {
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int nCount = StrataGroupPercentageCollection.Count;
                StrataCodesPercentageArrayDouble = new double[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    StrataCodesPercentageArrayDouble[i] = m_StrataItems[i].ApproximatePercentage;
                }
            }
        }

        /// <summary>
        /// Snapshots each group's percentage into the current-values array so
        /// GenerateNonUniformProbabilityStrataItems can restore it; nothing happens when there are
        /// no groups.
        /// </summary>
        public void StoreStrataCurCodesPercentage()
        {
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int nCount = StrataGroupPercentageCollection.Count;
                StrataCurCodesPercentageArray = new double[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    StrataCurCodesPercentageArray[i] = StrataGroupPercentageCollection[i].ApproximatePercentage;
                }
            }
        }

        public bool ShouldSerializeStrataCodesPercentageArrayDouble()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public bool ShouldSerializeStrataCurCodesPercentageArray()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public double[] StrataCurCodesPercentageArray
        {
            get { return m_CurCodesPercentage; }
            set { m_CurCodesPercentage = value; }
        }

        public double[] StrataCodesPercentageArrayDouble
        {
            get { return m_CodesPercentage; }
            set { m_CodesPercentage = value; }
        }

        /// <summary>
        /// Written only while recording a macro and null in every other case; the setter discards
        /// input, so reading XML never restores the array through this element.
        /// </summary>
        [XmlElement("StrataCodesPercentageArray")]
        public string StrataCodesPercentageArrayString
        {
            get
            {
                double[] array = StrataCodesPercentageArrayDouble;
                // In a recorded macro, written as Array(a,b,c). The numbers use the invariant
                // culture, so the decimal separator is always a period.
                if (array != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string values = "";

                    foreach (double item in array)
                    {
                        values += item.ToString(CultureInfo.InvariantCulture) + ",";
                    }
                    values = values.Trim(new char[] { ',' });
                    return String.Format("Array({0})", values);
                }

                return null;
            }
            set
            {
            }
        }

        public bool ShouldSerializeStrataCodesPercentageArrayString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// COM-facing access to the N array, converted to double[] in the same way as the
        /// percentage array.
        /// </summary>
        [XmlIgnore]
        public object StrataCodesNArray
        {
            get { return StrataCodesNArrayDouble; }
            set
            {
                if (value == null)
                {
                    m_CodesN = null;
                    return;
                }
                m_CodesN = SupportFunctions.SetObjectValueOfArray<double>(value);
            }
        }
        /// <summary>
        /// Snapshots each group's N into the current-values array, in group order, for restoring
        /// per-group values later.
        /// </summary>
        public void StoreStrataCurCodesN()
        {
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int nCount = StrataGroupPercentageCollection.Count;
                StrataCurCodesNArray = new double[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    StrataCurCodesNArray[i] = StrataGroupPercentageCollection[i].N;
                }
            }
        }

        /// <summary>
        /// Copies each group's N into the N array so it can be emitted as macro text.
        /// </summary>
        public void GenerateStrataCodesNArray()
        {
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int nCount = StrataGroupPercentageCollection.Count;
                StrataCodesNArrayDouble = new double[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    StrataCodesNArrayDouble[i] = m_StrataItems[i].N;
                }
            }
        }

        public bool ShouldSerializeStrataCodesNArrayDouble()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public bool ShouldSerializeStrataCurCodesNArray()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public double[] StrataCurCodesNArray
        {
            get { return m_CurCodesN; }
            set { m_CurCodesN = value; }
        }
        public double[] StrataCodesNArrayDouble
        {
            get { return m_CodesN; }
            set { m_CodesN = value; }
        }

        [XmlElement("StrataCodesNArray")]
        public string StrataCodesNArrayString
        {
            get
            {
                double[] array = StrataCodesNArrayDouble;
                // Same Array(...) form as the percentage string, invariant culture: {5, 20} gives
                // Array(5,20); the trailing comma is trimmed, and an empty array gives Array().
                if (array != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string values = "";

                    foreach (double item in array)
                    {
                        values += item.ToString(CultureInfo.InvariantCulture) + ",";
                    }
                    values = values.Trim(new char[] { ',' });
                    return String.Format("Array({0})", values);
                }

                return null;
            }
            set
            {
            }
        }

        public bool ShouldSerializeStrataCodesNArrayString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool ShouldSerializeIsStratifiedSamplingUniformProbability()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// The form used for XML. Turning uniform mode on also pushes the single value into every
        /// group and snapshots the results, so the saved arrays match what the grid shows.
        /// </summary>
        public bool IsStratifiedSamplingUniformProbability
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability; }
            set { m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability = value;
                OnPropertyChanged("IsStratifiedSamplingUniformProbability");
                if (value)
                {
                    UpdateStratItemCollectionValues();
                    StoreStrataCurCodesPercentage();
                    StoreStrataCurCodesN();
                }
            }
        }

        public bool ShouldSerializeStratifiedSamplingUniformProbability()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Macro alias of the same field: it only stores and notifies, without refreshing the
        /// groups.
        /// </summary>
        public bool StratifiedSamplingUniformProbability
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability; }
            set { m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability = value;
                OnPropertyChanged("IsStratifiedSamplingUniformProbability"); }
        }

        public bool IsStratifiedSamplingExact
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingExact; }
            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingExact = value;
                OnPropertyChanged("IsStratifiedSamplingExact");
            }
        }

        private bool m_bIsSamplingValueInt = false;
        public bool ShouldSerializeIsSamplingValueInt()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// True in N mode and false in percentage mode, as set by the mode setters; saved with
        /// xmlAll.
        /// </summary>
        public bool IsSamplingValueInt
        {
            get { return m_bIsSamplingValueInt; }
            set
            {
                m_bIsSamplingValueInt = value;
                OnPropertyChanged("IsSamplingValueInt");
            }
        }

        /// <summary>
        /// Shows the percentage unless N mode is on, matching the visible grid.
        /// </summary>
        [XmlIgnore]
        public double StratifiedSamplingValueDisplay
        {
            get
            {
                if (!IsCalculateBasedOnApproximateN)
                {
                    return StratifiedSamplingPercentage;
                }
                else
                {
                    return StratifiedSamplingN;
                }
            }
            // After storing, the value is pushed into every group and snapshots are taken, so a
            // non-uniform collection generated later starts from these values.
            set
            {
                if (!IsCalculateBasedOnApproximateN)
                {
                    StratifiedSamplingPercentage = value;
                }
                else
                {
                    StratifiedSamplingN = value;
                }
                UpdateStratItemCollectionValues();
                StoreStrataCurCodesPercentage();
                StoreStrataCurCodesN();
            }
        }

        public bool ShouldSerializeStratifiedSamplingPercentage()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public double StratifiedSamplingPercentage
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage; }
            set {
                m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage = value;
                OnPropertyChanged("StratifiedSamplingPercentage");
            }
        }

        public bool ShouldSerializeStratifiedSamplingPercentageValue()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Macro alias of StratifiedSamplingPercentage, written only while recording; it notifies
        /// under the main property name so bindings refresh.
        /// </summary>
        public double StratifiedSamplingPercentageValue
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage; }
            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage = value;
                OnPropertyChanged("StratifiedSamplingPercentage");
            }
        }

        public bool ShouldSerializeStratifiedSamplingN()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public double StratifiedSamplingN
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingN; }
            set {
                m_RandomSamplingSpecifications.m_StratifiedSamplingN = value;
                OnPropertyChanged("StratifiedSamplingN");
            }
        }

        public bool ShouldSerializeStratifiedSamplingNValue()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Macro alias of StratifiedSamplingN with the same notification behaviour.
        /// </summary>
        public double StratifiedSamplingNValue
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingN; }
            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingN = value;
                OnPropertyChanged("StratifiedSamplingN");
            }
        }



        [XmlIgnore]
        public RelayCommand SelectStratifiedSamplingVariablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectStratifiedSamplingCodesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectStratifiedSamplingCountNCommand { get; private set; }

        public bool UseDiehardcertifiedRandomNumber
        {
            get { return RandomSamplingSpecification.m_UseDiehardCertifiedRandomNumber; }
            set
            {
                RandomSamplingSpecification.m_UseDiehardCertifiedRandomNumber = value;
                OnPropertyChanged("UseDiehardcertifiedRandomNumber");
            }
        }
        #endregion // Stratified Sampling

        #endregion //Properties

        #region General methods
        /// <summary>
        /// Runs the base wiring first, then creates three commands, each bound to a method that
        /// forwards the request to the model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            SelectVariablesCommand = new RelayCommand(this.SelectVariables);
            SelectStratifiedSamplingVariablesCommand = new RelayCommand(this.SelectStratifiedSamplingVariables);
            SelectStratifiedSamplingCodesCommand = new RelayCommand(this.SelectStratifiedSamplingCodes);
        }

        /// <summary>
        /// Hands the request to the model with this view model wrapped in ViewModelEventArgs;
        /// nothing happens without a model.
        /// </summary>
        public void SelectVariables(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IRandomSamplingModel).Parameters_event_SelectVariables(val, new ViewModelEventArgs(this));
            }
        }

        public void SelectStratifiedSamplingVariables(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IRandomSamplingModel).Parameters_event_SelectStratifiedSamplingVariable(val, new ViewModelEventArgs(this));
            }
        }

        public void SelectStratifiedSamplingCodes(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IRandomSamplingModel).Parameters_event_SelectStratifiedSamplingCodes(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Failed checks throw ValidateOnOKException with a resource message for the caller to
        /// report; if no check fails, or an InvalidOperationException is raised, the result is
        /// true.
        /// </summary>
        public override bool Validate()
        {
            try
            {
                // Stratified sampling requires at least one strata variable, at least one group
                // and a strata selection the model accepts; reading the collection may rebuild it
                // from macro codes.
                if (RandomSamplingSpecification.m_SelectedTab == SamplingMethod.StratifiedSampling)
                {
                    if (StrataVaraibleList == null || StrataVaraibleList.Count()==0)
                        throw new ValidateOnOKException(Resource.ERROR_NOSTRATAVAR_SELECTED);

                    if (StrataGroupPercentageCollection == null || StrataGroupPercentageCollection.Count() == 0)
                        throw new ValidateOnOKException(Resource.ERROR_NOSTRATACODE_SELECTED);

                    if (!ModelInterface.ValidateVariableList(1, StrataVariableString))
                        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }

                
                // The main variable selection is checked for every method.
                if (!ModelInterface.ValidateVariableList(1, VariablesString))
                        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (InvalidOperationException)
            {
            }
            return true;
        }

        /// <summary>
        /// Makes an independent copy by serializing to XML and deserializing, so only members that
        /// serialize in that mode are carried over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RandomSampling>(this.SaveXML());
        }

        /// <summary>
        /// Serializes the whole view model; which members appear is decided by the ShouldSerialize
        /// methods and the current flags.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<RandomSampling>(this);
        }

        /// <summary>
        /// Clears the data-specific selections (variables, strata variables, codes and groups)
        /// before serializing, so the default XML keeps general options rather than choices tied to
        /// one spreadsheet.
        /// </summary>
        public string SaveAsDefaultXML()
        {
            RandomSampling copiedObj = this.MemberwiseClone() as RandomSampling;
            copiedObj.VariablesList = null;
            copiedObj.StrataVaraibleList = null;
            copiedObj.StrataVariableCodess = null;
            copiedObj.StrataGroupPercentageCollection = null;

            return Serialization.SerializeObject<RandomSampling>(copiedObj);
        }

        /// <summary>
        /// Takes the loaded object's specification and group collection by reference after the base
        /// has loaded its part; the collection setter refreshes the grids.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            RandomSampling tobj = obj as RandomSampling;

            this.RandomSamplingSpecification = tobj.RandomSamplingSpecification;
            this.StrataGroupPercentageCollection = tobj.StrataGroupPercentageCollection;
        }

        /// <summary>
        /// Only the specification is taken from the defaults XML; the group collection is left as
        /// it is.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            RandomSampling tobj = Serialization.DeserializeObject<RandomSampling>(xml);
            this.RandomSamplingSpecification = tobj.RandomSamplingSpecification;
        }

        /// <summary>
        /// Node defaults are written in the reduced form from SaveAsDefaultXML.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveAsDefaultXML();
        }
        #endregion
    }
}
