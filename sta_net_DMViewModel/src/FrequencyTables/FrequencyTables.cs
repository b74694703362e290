/*
 * Defines the settings behind frequency-table output: a plain holder of option flags and interval
 * values, a pair of variable lists for the 3D-histogram subset, and an abstract specification
 * class that wraps both in change-notifying properties. Most boolean properties read and write one
 * field of the Statistics holder and raise OnPropertyChanged only when the value actually changes.
 * Several settings are linked: choosing a categorization method enables or disables other options,
 * and the variables-selected and weighted-moments flags together decide whether 3D histograms are
 * enabled. Many ShouldSerialize methods drop values, or keep only active choices, while the
 * macro-recording flag is set. Commands are created in WireCommands and forward to the model
 * interface when it implements IFrequencyTables.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;

namespace AlreRen.DataMinerNodes.ViewModel.FrequencyTables
{
    /// <summary>
    /// Fields without an initializer start as false or zero. Setting a field here directly skips
    /// the notifications and linked updates that the wrapper properties of
    /// FrequencyTablesSpecifications perform.
    /// </summary>
    public class Stats_FrequencyTables
    {
        public bool m_Histograms;
        public bool m_DescriptiveStatistics;
        public bool m_ThreeDHistogramsAndBivariateDistributions;
        public bool m_MinusCumulativePercentages;
        public bool m_LogitTransformedProportions;
        public bool m_ProbitTransformedProportions;
        public bool m_NormalExpectedFrequencies;
        public bool m_MissingDataAndNonSelectedCases;
        public bool m_BoxAndWhiskerPlot;
        public bool m_NormalPPlots;
        public bool m_HalfNormalPPlots;
        public bool m_DetrendedNormalPPlots;
        public bool m_TestsForNormality;
        public bool m_ShapiroWilksWTest;

        //preset values
        public bool m_SummaryFrequencyTables = true;
        public bool m_DistinctValues_WithTextLabels = true;
        public bool m_StartingValue_AtMinimum = true;
        public bool m_IntCategories_WithTextLabels = true;
        public bool m_CumulativeFrequencies = true;
        public bool m_PercentagesRelativeFrequencies = true;
        public bool m_CumulativePercentages = true;
        public bool m_MissingData = true;
        public bool m_KolmogorovSmirnov = true;
        public bool m_LillieforsTest = true;

        /// <summary>
        /// Assigning this field directly skips the enable-flag updates that the
        /// CategorizationMethod property setter makes.
        /// </summary>
        public CategorizationMethod CategorizationMethodType = CategorizationMethod.AllDistinctValues;

        public int i_Value_NumberofExactIntervals = 10;
        public int i_Value_NeatIntervals = 10;
        /// <summary>
        /// Typed double, while the other i_Value_ fields are int.
        /// </summary>
        public double i_Value_StepSize = 1;
        /// <summary>
        /// No initializer, so it starts at 0.
        /// </summary>
        public int i_Value_StartingAt;
    }

    /// <summary>
    /// Both arrays may be null; SetSubsetVariableSelectionsFromMacroString treats both being null
    /// as "not yet chosen" and only then parses the macro string.
    /// </summary>
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.FrequencyTables")]
    public class _3DHistogramsVariables
    {
        public string[] m_FirstList;
        public string[] m_SecondList;
    }

    /// <summary>
    /// Abstract specification layer over BasSpecifications; the wrapper properties below are the
    /// supported way to change Statistics, because they raise notifications and keep the linked
    /// enable flags in step.
    /// </summary>
    public abstract class FrequencyTablesSpecifications : BasSpecifications
    {
        /// <summary>
        /// Starts empty; the CategorizationMethod setter treats an empty string as "no codes
        /// chosen" and fills in defaults through SelectAllCodesForGrouping.
        /// </summary>
        private string m_SpecificGroupingCodes = "";
        /// <summary>
        /// Marked XmlIgnore, so its values are exposed through the public wrapper properties below
        /// rather than as one object.
        /// </summary>
        [XmlIgnore] public Stats_FrequencyTables Statistics = new Stats_FrequencyTables();
        /// <summary>
        /// Holds the two 3D-histogram variable arrays; the _3DHistogramsFirstList and
        /// _3DHistogramsSecondList properties read and write straight through to it.
        /// </summary>
        public _3DHistogramsVariables m_3DHistogramsVariables = new _3DHistogramsVariables();
        private bool m_VarsSelected;
        private bool m_EnableNormalExpectedFrequencies;
        private bool m_EnableCountMissingDataAndNonSelectedCases;
        private bool m_Enable3DHistograms;
        private bool m_UptoEightVarsSelected;
        /// <summary>
        /// Defaults to Mean_SE; both this field and the BoxWhisker property are XmlIgnore, so the
        /// chosen style is carried only by the four BoxWhisker_ boolean properties.
        /// </summary>
        [XmlIgnore] public BoxWhisker BoxWhiskerType = ViewModel.BoxWhisker.Mean_SE;
        /// <summary>
        /// Two variable lists separated by '|', parsed into the 3D-histogram arrays by
        /// SetSubsetVariableSelectionsFromMacroString.
        /// </summary>
        [XmlIgnore] public string m_3DHistogramsVariablesForMacro;

        /// <summary>
        /// Returning false keeps this inherited value out of serialized output in every mode.
        /// </summary>
        public override bool ShouldSerializeDfEqualsWMinus1() => false;

        public override bool ShouldSerializeDfEqualsNMinus1() => false;

        /// <summary>
        /// The getter prefers the input descriptor's first continuous dependent variable when the
        /// previous selection is reused, without touching the cached string. Otherwise it fills the
        /// cache once, from the macro value first and from the dependent-variable list second, and
        /// may return null when neither source exists.
        /// </summary>
        public override string FirstVariableString
        {
            get
            {
                if (InputDescriptor != null && UsePreviousVariableSelection)
                {
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }
                else if (m_string_FirstVariable == null)
                {
                    // A macro-supplied value wins over the stored list; a non-empty value also
                    // triggers parsing of the 3D-histogram subset from the macro string.
                    if (VariablesSetViaMacro(0) != null)
                    {
                        m_string_FirstVariable = VariablesSetViaMacro(0);

                        if (m_string_FirstVariable != null && m_string_FirstVariable != "")
                        {
                            SetSubsetVariableSelectionsFromMacroString(); 
                        }
                    }
                    else if (m_list_DependentVariable != null && InputDescriptor != null)
                    {
                        // Used only when no macro value exists and both the list and the input
                        // descriptor are present.
                        m_string_FirstVariable = InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);
                    }
                }

                return m_string_FirstVariable;
            }
            // The setter resets any 3D-histogram subset first, because that subset was chosen from
            // the old variables. It then replaces the string, drops the cached variable and code,
            // rebuilds the list, notifies, clears the downstream output document and unifies the
            // display.
            set
            {
                ResetSubsetVariableSelections();

                m_string_FirstVariable = value;
                m_DependentVariable = null;
                // m_list_DependentVariable is passed by ref so StringToList can replace it to
                // match the new string.
                StringToList(value, ref m_list_DependentVariable);
                FirstVariableCode = null;
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");

                // ParametersObject is null until WireCommands runs, so before wiring the
                // downstream document is left alone; once set it must be a BasFrequencyTables or
                // the cast throws.
                if (ParametersObject != null)
                {
                    ((BasFrequencyTables) ParametersObject).OutputDocumentForDownstreamView = null;
                }

                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Rebuilds the 3D-histogram arrays from the macro string and keeps the output variable
        /// inside the current selection. It does nothing without an input descriptor.
        /// </summary>
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            if (InputDescriptor == null)
            {
                return;
            }

            // Parsing happens only when both arrays are null, so existing selections are never
            // overwritten; the ThreeDHistogramsVariables setter nulls them to force a re-parse.
            if (m_3DHistogramsVariablesForMacro != null && _3DHistogramsFirstList == null && _3DHistogramsSecondList == null)
            {
                // For example "A B|C" splits into "A B" and "C"; with fewer than two parts nothing
                // is set, and parts after the second are ignored.
                string[] tmpList = m_3DHistogramsVariablesForMacro.Split('|');

                if (tmpList != null && tmpList.Length >= 2)
                {
                    _3DHistogramsFirstList = InputDescriptor.VariablesStringToArray(tmpList[0]);
                    _3DHistogramsSecondList = InputDescriptor.VariablesStringToArray(tmpList[1]);
                }
            }

            if (ParametersObject != null)
            {
                BasFrequencyTables tmpParametersObject = (BasFrequencyTables) ParametersObject;

                // The output-variable check applies only when the output document type is
                // scFrequencyTables.
                if (tmpParametersObject.OutputDocumentType == FrequencyTablesOutputDocumentTypes.scFrequencyTables)
                {
                    bool tmpFound = false;
                    string[] tmpAllVars = InputDescriptor.VariablesStringToArray(m_string_FirstVariable);

                    // The loop stops at the first entry equal to OutputVariable; tmpFound stays
                    // false when there is no such entry.
                    foreach (var wItem in tmpAllVars)
                    {
                        if (!tmpFound)
                        {
                            if (wItem == tmpParametersObject.OutputVariable)
                            {
                                tmpFound = true;
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // With first variables "Age Weight" and OutputVariable "Height", no match is
                    // found and OutputVariable becomes "Age".
                    if (!tmpFound)
                    {
                        tmpParametersObject.OutputVariable = tmpAllVars[0];
                    }
                }
            }
        }

        /// <summary>
        /// When the 3D option is on, clears both arrays and switches the option off, which raises
        /// its change notification; when it is off, nothing happens.
        /// </summary>
        public void ResetSubsetVariableSelections()
        {
            if (ThreeDHistogramsAndBivariateDistributions)
            {
                _3DHistogramsFirstList = null;
                _3DHistogramsSecondList = null;
                ThreeDHistogramsAndBivariateDistributions = false;
            }
        }

        /// <summary>
        /// While recording a macro, returns the displayed variable text passed through MacroValue
        /// and wrapped in double quotes; otherwise returns the stored macro variable string.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        /// <summary>
        /// Like the other ShouldSerialize methods that test only the flag, this writes the value in
        /// normal serialization and leaves it out while a macro is being recorded.
        /// </summary>
        public virtual bool ShouldSerializem_3DHistogramsVariables()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// Only a change does anything. Becoming true sets Enable3DHistograms to the current
        /// NotUsingWghtdMomnts value; becoming false leaves Enable3DHistograms as it was.
        /// </summary>
        public bool VarsSelected
        {
            get { return m_VarsSelected; }
            set
            {
                if (m_VarsSelected != value)
                {
                    m_VarsSelected = value;

                    if (m_VarsSelected)
                    {
                        if (NotUsingWghtdMomnts)
                        {
                            Enable3DHistograms = true;
                        }
                        else
                        {
                            Enable3DHistograms = false;
                        }
                    }

                    OnPropertyChanged("VarsSelected");
                }
            }
        }

        public virtual bool ShouldSerializeVarsSelected()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// Stores and notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public bool UptoEightVarsSelected
        {
            get { return m_UptoEightVarsSelected; }
            set
            {
                m_UptoEightVarsSelected = value;
                OnPropertyChanged("UptoEightVarsSelected");
            }
        }

        public virtual bool ShouldSerializeUptoEightVarsSelected()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// On change, 3D histograms are enabled only when weighted moments are not used and
        /// variables are selected; any other combination disables them.
        /// </summary>
        public override bool NotUsingWghtdMomnts
        {
            get { return m_NotUsingWghtdMomnts; }
            set
            {
                if (m_NotUsingWghtdMomnts != value)
                {
                    m_NotUsingWghtdMomnts = value;

                    if (m_NotUsingWghtdMomnts && VarsSelected)
                    {
                        Enable3DHistograms = true;
                    }
                    else
                    {
                        Enable3DHistograms = false;
                    }

                    OnPropertyChanged("NotUsingWghtdMomnts");
                }
            }
        }

        /// <summary>
        /// Plain storage with no change notification. SelectAllCodesForGrouping writes through this
        /// property several times while it builds the string.
        /// </summary>
        public string SpecificGroupingCodes
        {
            get { return m_SpecificGroupingCodes; }
            set { m_SpecificGroupingCodes = value; }
        }

        public virtual bool ShouldSerializeSpecificGroupingCodes()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// Driven by the CategorizationMethod setter: true only for the exact-interval,
        /// neat-interval and step-size methods.
        /// </summary>
        public bool EnableNormalExpectedFrequencies
        {
            get { return m_EnableNormalExpectedFrequencies; }
            set
            {
                if (m_EnableNormalExpectedFrequencies != value)
                {
                    m_EnableNormalExpectedFrequencies = value;
                    OnPropertyChanged("EnableNormalExpectedFrequencies");
                }
            }
        }

        public virtual bool ShouldSerializeEnableNormalExpectedFrequencies()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }


        /// <summary>
        /// Driven by the CategorizationMethod setter: true only for integer categories and specific
        /// grouping codes.
        /// </summary>
        public bool EnableCountMissingDataAndNonSelectedCases
        {
            get { return m_EnableCountMissingDataAndNonSelectedCases; }
            set
            {
                if (m_EnableCountMissingDataAndNonSelectedCases != value)
                {
                    m_EnableCountMissingDataAndNonSelectedCases = value;
                    OnPropertyChanged("EnableCountMissingDataAndNonSelectedCases");
                }
            }
        }

        public virtual bool ShouldSerializeEnableCountMissingDataAndNonSelectedCases()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// Written by the VarsSelected and NotUsingWghtdMomnts setters; it notifies only on change.
        /// </summary>
        public bool Enable3DHistograms
        {
            get { return m_Enable3DHistograms; }
            set
            {
                if (m_Enable3DHistograms != value)
                {
                    m_Enable3DHistograms = value;
                    OnPropertyChanged("Enable3DHistograms");
                }
            }
        }

        public virtual bool ShouldSerializeEnable3DHistograms()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// On change, also notifies all four BoxWhisker_ boolean properties so that every binding
        /// to them refreshes together.
        /// </summary>
        [XmlIgnore]
        public virtual BoxWhisker BoxWhisker
        {
            get { return BoxWhiskerType; }
            set
            {
                if (BoxWhiskerType != value)
                {
                    BoxWhiskerType = value;
                    OnPropertyChanged("BoxWhisker");
                    OnPropertyChanged("BoxWhisker_Median_Quartiles_Range");
                    OnPropertyChanged("BoxWhisker_Mean_SE_SD");
                    OnPropertyChanged("BoxWhisker_Mean_SD");
                    OnPropertyChanged("BoxWhisker_Mean_SE");
                }
            }
        }

        /// <summary>
        /// Assigning true selects this style; assigning false leaves the current style in place, so
        /// clearing one option never leaves no style chosen.
        /// </summary>
        public virtual bool BoxWhisker_Median_Quartiles_Range
        {
            get { return BoxWhisker == ViewModel.BoxWhisker.Median_Quartiles_Range; }
            set { BoxWhisker = value ? ViewModel.BoxWhisker.Median_Quartiles_Range : BoxWhisker; }
        }

        public virtual bool BoxWhisker_Mean_SE_SD
        {
            get { return BoxWhisker == ViewModel.BoxWhisker.Mean_SE_SD; }
            set { BoxWhisker = value ? ViewModel.BoxWhisker.Mean_SE_SD : BoxWhisker; }
        }

        public virtual bool BoxWhisker_Mean_SD
        {
            get { return BoxWhisker == ViewModel.BoxWhisker.Mean_SD; }
            set { BoxWhisker = value ? ViewModel.BoxWhisker.Mean_SD : BoxWhisker; }
        }

        public virtual bool BoxWhisker_Mean_SE
        {
            get { return BoxWhisker == ViewModel.BoxWhisker.Mean_SE; }
            set { BoxWhisker = value ? ViewModel.BoxWhisker.Mean_SE : BoxWhisker; }
        }

        /// <summary>
        /// While recording a macro, writes this flag only when box-and-whisker plots are on and
        /// this style is chosen; otherwise it is always written. The three methods that follow
        /// apply the same rule to their styles.
        /// </summary>
        public virtual bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxAndWhiskerPlot && BoxWhisker_Median_Quartiles_Range)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxAndWhiskerPlot && BoxWhisker_Mean_SE_SD)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxAndWhiskerPlot && BoxWhisker_Mean_SD)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxAndWhiskerPlot && BoxWhisker_Mean_SE)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each wrapper from here to ShapiroWilksWTest reads and writes one Statistics field and
        /// notifies only when the value changes.
        /// </summary>
        public bool SummaryFrequencyTables
        {
            get { return Statistics.m_SummaryFrequencyTables; }
            set
            {
                if (Statistics.m_SummaryFrequencyTables != value)
                {
                    Statistics.m_SummaryFrequencyTables = value;
                    OnPropertyChanged("SummaryFrequencyTables");
                }
            }
        }

        public bool Histograms
        {
            get { return Statistics.m_Histograms; }
            set
            {
                if (Statistics.m_Histograms != value)
                {
                    Statistics.m_Histograms = value;
                    OnPropertyChanged("Histograms");
                }
            }
        }

        public bool DescriptiveStatistics
        {
            get { return Statistics.m_DescriptiveStatistics; }
            set
            {
                if (Statistics.m_DescriptiveStatistics != value)
                {
                    Statistics.m_DescriptiveStatistics = value;
                    OnPropertyChanged("DescriptiveStatistics");
                }
            }
        }

        /// <summary>
        /// ResetSubsetVariableSelections and ClearAllSubsetVariableSelections switch this off
        /// whenever the variable selection is reset or cleared.
        /// </summary>
        public bool ThreeDHistogramsAndBivariateDistributions
        {
            get { return Statistics.m_ThreeDHistogramsAndBivariateDistributions; }
            set
            {
                if (Statistics.m_ThreeDHistogramsAndBivariateDistributions != value)
                {
                    Statistics.m_ThreeDHistogramsAndBivariateDistributions = value;
                    OnPropertyChanged("ThreeDHistogramsAndBivariateDistributions");
                }
            }
        }

        /// <summary>
        /// While recording a macro with an input descriptor present, the getter builds the text
        /// from the current arrays, for example display texts "A B" and "C" give "\"A B | C\"" with
        /// each side passed through MacroValue. Otherwise it returns the stored string.
        /// </summary>
        public string ThreeDHistogramsVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (InputDescriptor != null)
                    {
                        return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(_3DHistogramsFirstList)),
                            MacroValue(InputDescriptor.TextDisplayForVariables(_3DHistogramsSecondList)));
                    }
                }

                return m_3DHistogramsVariablesForMacro;
            }
            // When the 3D option is on, the arrays are nulled so the next
            // SetSubsetVariableSelectionsFromMacroString call parses the new string instead of
            // keeping the old selection.
            set
            {
                m_3DHistogramsVariablesForMacro = value;

                if (ThreeDHistogramsAndBivariateDistributions)
                {
                    _3DHistogramsFirstList = null;
                    _3DHistogramsSecondList = null;
                }
            }
        }

        /// <summary>
        /// While recording a macro, the variable lists are written only if the 3D option is on;
        /// otherwise they are always written.
        /// </summary>
        public bool ShouldSerializeThreeDHistogramsVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDHistogramsAndBivariateDistributions)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// XmlIgnore, so the chosen method is carried by the Use* boolean properties. On change it
        /// recomputes both enable flags, fills default grouping codes if specific codes are chosen
        /// while none exist yet, and then notifies every Use* property.
        /// </summary>
        [XmlIgnore]
        public CategorizationMethod CategorizationMethod
        {
            get { return Statistics.CategorizationMethodType; }
            set
            {
                if (Statistics.CategorizationMethodType != value)
                {
                    Statistics.CategorizationMethodType = value;

                    if (Statistics.CategorizationMethodType == CategorizationMethod.NumberofExactIntervals ||
                        Statistics.CategorizationMethodType == CategorizationMethod.NeatIntervals ||
                        Statistics.CategorizationMethodType == CategorizationMethod.StepSize)
                    {
                        EnableNormalExpectedFrequencies = true;
                    }
                    else
                    {
                        EnableNormalExpectedFrequencies = false;
                    }

                    if (Statistics.CategorizationMethodType == CategorizationMethod.IntegerCategories ||
                        Statistics.CategorizationMethodType == CategorizationMethod.SpecificGroupingCodes)
                    {
                        EnableCountMissingDataAndNonSelectedCases = true;
                    }
                    else
                    {
                        EnableCountMissingDataAndNonSelectedCases = false;
                    }

                    // If VarsSelected is false, SelectAllCodesForGrouping leaves the codes empty,
                    // so defaults are filled in only on a later change back to this method.
                    if (Statistics.CategorizationMethodType == CategorizationMethod.SpecificGroupingCodes && SpecificGroupingCodes == "")
                    {
                        SelectAllCodesForGrouping();
                    }

                    OnPropertyChanged("CategorizationMethod");
                    OnPropertyChanged("UseAllDistinctValues");
                    OnPropertyChanged("UseNumberofExactIntervals");
                    OnPropertyChanged("UseNeatIntervals");
                    OnPropertyChanged("UseStepSize");
                    OnPropertyChanged("UseIntegerCategories");
                    OnPropertyChanged("UseSpecificGroupingCodes");
                }
            }
        }

        /// <summary>
        /// The Use* properties work like the BoxWhisker_ ones: assigning true selects that method,
        /// and assigning false keeps the current one.
        /// </summary>
        public bool UseAllDistinctValues
        {
            get { return CategorizationMethod == CategorizationMethod.AllDistinctValues; }
            set { CategorizationMethod = value ? CategorizationMethod.AllDistinctValues : CategorizationMethod; }
        }

        public bool UseNumberofExactIntervals
        {
            get { return CategorizationMethod == CategorizationMethod.NumberofExactIntervals; }
            set { CategorizationMethod = value ? CategorizationMethod.NumberofExactIntervals : CategorizationMethod; }
        }

        public bool UseNeatIntervals
        {
            get { return CategorizationMethod == CategorizationMethod.NeatIntervals; }
            set { CategorizationMethod = value ? CategorizationMethod.NeatIntervals : CategorizationMethod; }
        }

        public bool UseStepSize
        {
            get { return CategorizationMethod == CategorizationMethod.StepSize; }
            set { CategorizationMethod = value ? CategorizationMethod.StepSize : CategorizationMethod; }
        }

        public bool UseIntegerCategories
        {
            get { return CategorizationMethod == CategorizationMethod.IntegerCategories; }
            set { CategorizationMethod = value ? CategorizationMethod.IntegerCategories : CategorizationMethod; }
        }

        public bool UseSpecificGroupingCodes
        {
            get { return CategorizationMethod == CategorizationMethod.SpecificGroupingCodes; }
            set { CategorizationMethod = value ? CategorizationMethod.SpecificGroupingCodes : CategorizationMethod; }
        }

        public bool DistinctValues_WithTextLabels
        {
            get { return Statistics.m_DistinctValues_WithTextLabels; }
            set
            {
                if (Statistics.m_DistinctValues_WithTextLabels != value)
                {
                    Statistics.m_DistinctValues_WithTextLabels = value;
                    OnPropertyChanged("DistinctValues_WithTextLabels");
                }
            }
        }

        public bool StartingValue_AtMinimum
        {
            get { return Statistics.m_StartingValue_AtMinimum; }
            set
            {
                if (Statistics.m_StartingValue_AtMinimum != value)
                {
                    Statistics.m_StartingValue_AtMinimum = value;
                    OnPropertyChanged("StartingValue_AtMinimum");
                }
            }
        }

        public bool IntCategories_WithTextLabels
        {
            get { return Statistics.m_IntCategories_WithTextLabels; }
            set
            {
                if (Statistics.m_IntCategories_WithTextLabels != value)
                {
                    Statistics.m_IntCategories_WithTextLabels = value;
                    OnPropertyChanged("IntCategories_WithTextLabels");
                }
            }
        }

        /// <summary>
        /// This and the next three Value_ properties store any value without a range check and
        /// notify on every assignment, even an unchanged one.
        /// </summary>
        public int Value_NumberofExactIntervals
        {
            get { return Statistics.i_Value_NumberofExactIntervals; }
            set
            {
                Statistics.i_Value_NumberofExactIntervals = value;
                OnPropertyChanged("Value_NumberofExactIntervals");
            }
        }

        public int Value_NeatIntervals
        {
            get { return Statistics.i_Value_NeatIntervals; }
            set
            {
                Statistics.i_Value_NeatIntervals = value;
                OnPropertyChanged("Value_NeatIntervals");
            }
        }

        public double Value_StepSize
        {
            get { return Statistics.i_Value_StepSize; }
            set
            {
                Statistics.i_Value_StepSize = value;
                OnPropertyChanged("Value_StepSize");
            }
        }

        public int Value_StartingAt
        {
            get { return Statistics.i_Value_StartingAt; }
            set
            {
                Statistics.i_Value_StartingAt = value;
                OnPropertyChanged("Value_StartingAt");
            }
        }

        public bool CumulativeFrequencies
        {
            get { return Statistics.m_CumulativeFrequencies; }
            set
            {
                if (Statistics.m_CumulativeFrequencies != value)
                {
                    Statistics.m_CumulativeFrequencies = value;
                    OnPropertyChanged("CumulativeFrequencies");
                }
            }
        }

        public bool PercentagesRelativeFrequencies
        {
            get { return Statistics.m_PercentagesRelativeFrequencies; }
            set
            {
                if (Statistics.m_PercentagesRelativeFrequencies != value)
                {
                    Statistics.m_PercentagesRelativeFrequencies = value;
                    OnPropertyChanged("PercentagesRelativeFrequencies");
                }
            }
        }

        public bool CumulativePercentages
        {
            get { return Statistics.m_CumulativePercentages; }
            set
            {
                if (Statistics.m_CumulativePercentages != value)
                {
                    Statistics.m_CumulativePercentages = value;
                    OnPropertyChanged("CumulativePercentages");
                }
            }
        }

        public bool MinusCumulativePercentages
        {
            get { return Statistics.m_MinusCumulativePercentages; }
            set
            {
                if (Statistics.m_MinusCumulativePercentages != value)
                {
                    Statistics.m_MinusCumulativePercentages = value;
                    OnPropertyChanged("MinusCumulativePercentages");
                }
            }
        }

        public bool LogitTransformedProportions
        {
            get { return Statistics.m_LogitTransformedProportions; }
            set
            {
                if (Statistics.m_LogitTransformedProportions != value)
                {
                    Statistics.m_LogitTransformedProportions = value;
                    OnPropertyChanged("LogitTransformedProportions");
                }
            }
        }

        public bool ProbitTransformedProportions
        {
            get { return Statistics.m_ProbitTransformedProportions; }
            set
            {
                if (Statistics.m_ProbitTransformedProportions != value)
                {
                    Statistics.m_ProbitTransformedProportions = value;
                    OnPropertyChanged("ProbitTransformedProportions");
                }
            }
        }

        public bool NormalExpectedFrequencies
        {
            get { return Statistics.m_NormalExpectedFrequencies; }
            set
            {
                if (Statistics.m_NormalExpectedFrequencies != value)
                {
                    Statistics.m_NormalExpectedFrequencies = value;
                    OnPropertyChanged("NormalExpectedFrequencies");
                }
            }
        }

        public bool MissingData
        {
            get { return Statistics.m_MissingData; }
            set
            {
                if (Statistics.m_MissingData != value)
                {
                    Statistics.m_MissingData = value;
                    OnPropertyChanged("MissingData");
                }
            }
        }

        public bool MissingDataAndNonSelectedCases
        {
            get { return Statistics.m_MissingDataAndNonSelectedCases; }
            set
            {
                if (Statistics.m_MissingDataAndNonSelectedCases != value)
                {
                    Statistics.m_MissingDataAndNonSelectedCases = value;
                    OnPropertyChanged("MissingDataAndNonSelectedCases");
                }
            }
        }

        public bool BoxAndWhiskerPlot
        {
            get { return Statistics.m_BoxAndWhiskerPlot; }
            set
            {
                if (Statistics.m_BoxAndWhiskerPlot != value)
                {
                    Statistics.m_BoxAndWhiskerPlot = value;
                    OnPropertyChanged("BoxAndWhiskerPlot");
                }
            }
        }

        public bool NormalPPlots
        {
            get { return Statistics.m_NormalPPlots; }
            set
            {
                if (Statistics.m_NormalPPlots != value)
                {
                    Statistics.m_NormalPPlots = value;
                    OnPropertyChanged("NormalPPlots");
                }
            }
        }

        public bool HalfNormalPPlots
        {
            get { return Statistics.m_HalfNormalPPlots; }
            set
            {
                if (Statistics.m_HalfNormalPPlots != value)
                {
                    Statistics.m_HalfNormalPPlots = value;
                    OnPropertyChanged("HalfNormalPPlots");
                }
            }
        }

        public bool DetrendedNormalPPlots
        {
            get { return Statistics.m_DetrendedNormalPPlots; }
            set
            {
                if (Statistics.m_DetrendedNormalPPlots != value)
                {
                    Statistics.m_DetrendedNormalPPlots = value;
                    OnPropertyChanged("DetrendedNormalPPlots");
                }
            }
        }

        public bool TestsForNormality
        {
            get { return Statistics.m_TestsForNormality; }
            set
            {
                if (Statistics.m_TestsForNormality != value)
                {
                    Statistics.m_TestsForNormality = value;
                    OnPropertyChanged("TestsForNormality");
                }
            }
        }

        public bool KolmogorovSmirnov
        {
            get { return Statistics.m_KolmogorovSmirnov; }
            set
            {
                if (Statistics.m_KolmogorovSmirnov != value)
                {
                    Statistics.m_KolmogorovSmirnov = value;
                    OnPropertyChanged("KolmogorovSmirnov");
                }
            }
        }

        public bool LillieforsTest
        {
            get { return Statistics.m_LillieforsTest; }
            set
            {
                if (Statistics.m_LillieforsTest != value)
                {
                    Statistics.m_LillieforsTest = value;
                    OnPropertyChanged("LillieforsTest");
                }
            }
        }

        public bool ShapiroWilksWTest
        {
            get { return Statistics.m_ShapiroWilksWTest; }
            set
            {
                if (Statistics.m_ShapiroWilksWTest != value)
                {
                    Statistics.m_ShapiroWilksWTest = value;
                    OnPropertyChanged("ShapiroWilksWTest");
                }
            }
        }

        /// <summary>
        /// Passes straight through to m_3DHistogramsVariables with no notification; the setter
        /// replaces the array reference.
        /// </summary>
        public string[] _3DHistogramsFirstList
        {
            get { return m_3DHistogramsVariables.m_FirstList; }
            set { m_3DHistogramsVariables.m_FirstList = value; }
        }

        public virtual bool ShouldSerialize_3DHistogramsFirstList()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        public string[] _3DHistogramsSecondList
        {
            get { return m_3DHistogramsVariables.m_SecondList; }
            set { m_3DHistogramsVariables.m_SecondList = value; }
        }

        public virtual bool ShouldSerialize_3DHistogramsSecondList()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false);
        }

        /// <summary>
        /// Leaves the same end state as ResetSubsetVariableSelections, but switches the flag off
        /// before nulling the arrays.
        /// </summary>
        public void ClearAllSubsetVariableSelections()
        {
            if (ThreeDHistogramsAndBivariateDistributions)
            {
                ThreeDHistogramsAndBivariateDistributions = false;
                _3DHistogramsFirstList = null;
                _3DHistogramsSecondList = null;
            }
        }

        /// <summary>
        /// Builds one "*" per first variable, joined by '|': three variables give "*|*|*" and zero
        /// give "". When no variables are selected, the existing codes stay as they are.
        /// </summary>
        public void SelectAllCodesForGrouping()
        {
            if (VarsSelected)
            {
                SpecificGroupingCodes = "";
                // The count is read once, before the loop appends to the codes.
                int firstVariablesCount = FirstVariablesCount;
                for (var i = 0; i < firstVariablesCount; i++)
                {
                    SpecificGroupingCodes = SpecificGroupingCodes + "*";
                    if (i < firstVariablesCount - 1)
                    {
                        SpecificGroupingCodes = SpecificGroupingCodes + "|";
                    }
                }
            }
        }

        /// <summary>
        /// Call order matters: the base wiring runs first, then both commands are created, and
        /// ParametersObject is set last; until this runs, the commands are null and the
        /// ParametersObject-guarded steps are skipped.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            Select3DHistogramsVariablesCommand = new STATISTICA.NET.Include.Command.RelayCommand(Select3DHistogramsVariables);
            SelectSpecificGroupingCodesCommand = new STATISTICA.NET.Include.Command.RelayCommand(SelectSpecificGroupingCodes);
            ParametersObject = pMainParametersObject;
        }

        /// <summary>
        /// Assigned only in WireCommands, so it is null before wiring.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand Select3DHistogramsVariablesCommand { get; private set; }

        /// <summary>
        /// Forwards the request, with this object wrapped in ViewModelEventArgs, to the model
        /// interface only when it implements IFrequencyTables; otherwise the call does nothing.
        /// </summary>
        public void Select3DHistogramsVariables(object val)
        {
            if (ModelInterface != null && ModelInterface as IFrequencyTables != null)
            {
                (ModelInterface as IFrequencyTables).Parameters_event_Select3DHistogramsVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectSpecificGroupingCodesCommand { get; private set; }

        /// <summary>
        /// Same pattern as Select3DHistogramsVariables, raising the model's specific-grouping-codes
        /// event instead.
        /// </summary>
        public void SelectSpecificGroupingCodes(object val)
        {
            if (ModelInterface != null && ModelInterface as IFrequencyTables != null)
            {
                (ModelInterface as IFrequencyTables).Parameters_event_SelectSpecificGroupingCodes(val,
                    new ViewModelEventArgs(this));
            }
        }
    }
}
