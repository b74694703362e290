/*
 * Backs the settings dialog of an in-database random sampling node. Its bindable properties read
 * and write one InDBRandomSamplingSpecifications object and raise change notifications for the
 * properties that depend on them. Sampling is either simple (by approximate percentage or by N,
 * random or systematic) or stratified. In stratified sampling the codes of one or more strata
 * variables are combined into group names, and each group gets a percentage or an N, either one
 * shared value or one per group. Many getters fill values lazily: variable strings are rebuilt
 * from arrays or from macro text, and the group list is rebuilt from stored codes through the
 * model. ShouldSerialize methods choose which members are written, depending on whether full XML
 * or macro recording is flagged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    /// <summary>
    /// Exposed to COM with a fixed GUID; ClassInterfaceType.None means COM clients reach the class
    /// only through the interfaces it implements, such as IInDBRandomSampling, and get no generated
    /// class interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("76537521-0760-4714-8F47-1FC52737190D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InDBRandomSampling : ViewModelMainBase, IInDBRandomSampling
    {
        /// <summary>
        /// Tab index using the SamplingTab values; for the first two tabs it is kept in step with
        /// SelectedMethod, while the Options tab index is stored on its own.
        /// </summary>
        private int m_iSelectedIndex;
        /// <summary>
        /// Raw variable text passed to the Variables setter, typically from a recorded macro;
        /// VariablesString falls back to it when no variable array is available.
        /// </summary>
        private string m_MacroVariables;
        // STRATIFIED SAMPLING
        private List<InDBStratificationGroupPercentage> m_StrataItems;
        /// <summary>
        /// The m_Codes arrays hold per-group values received as whole arrays (through the Object
        /// properties or the Generate methods) and are applied to rebuilt groups by index; the
        /// m_CurCodes arrays are snapshots of the grid, used to keep per-group values when groups
        /// are regenerated and written out as Array(...) text.
        /// </summary>
        private double[] m_CodesPercentage;
        private double[] m_CurCodesPercentage;
        private double[] m_CodesN;
        private double[] m_CurCodesN;

        // LOCAL VARIABLES
        private bool m_bIsSamplingValueInt;

        public InDBRandomSamplingSpecifications RandomSamplingSpecifications
        {
            get
            {
                return m_RandomSamplingSpecifications;
            }
        }

        protected InDBRandomSamplingSpecifications m_RandomSamplingSpecifications = new InDBRandomSamplingSpecifications();

        public InDBRandomSampling()
        {
            // The string matches the name of the get-only RandomSamplingSpecifications property
            // declared above.
            SpecificationsObjectName = "RandomSamplingSpecifications";
        }

        /// <summary>
        /// Stored in the specifications as m_SelectedTab; Validate reads that field directly to
        /// decide whether the stratified checks apply.
        /// </summary>
        public InDBSamplingMethod SelectedMethod
        {
            get { return this.RandomSamplingSpecification.m_SelectedTab; }
            set { this.RandomSamplingSpecification.m_SelectedTab = value; }
        }

        public bool CreateSpreadsheet
        {
            get { return RandomSamplingSpecification.m_CreateSpreadsheet; }
            set { RandomSamplingSpecification.m_CreateSpreadsheet = value; OnPropertyChanged("CreateSpreadsheet"); }
        }

        public int MaxRows
        {
            get { return RandomSamplingSpecification.m_MaxRows; }
            set { RandomSamplingSpecification.m_MaxRows = value; OnPropertyChanged("MaxRows"); }
        }


        /// <summary>
        /// Excluded from XML; the persisted choice lives in SelectedMethod, and this index is
        /// derived from it for the first two tabs.
        /// </summary>
        [XmlIgnoreAttribute]
        public int SelectedIndex
        {
            get
            {
                // Only a method with a positive integer value drives the index, and only while the
                // index is on tab 0 or 1, so an index on the Options tab (2) is never overwritten
                // here.
                if ((int)SelectedMethod > 0)
                {
                    if (m_iSelectedIndex == (int)SamplingTab.SimpleSampling || m_iSelectedIndex == (int)SamplingTab.StratifiedSampling)
                    {
                        // The method value is the tab index plus one; for example, a method whose
                        // integer value is 2 moves the index to 1, the StratifiedSampling tab.
                        m_iSelectedIndex = (int)this.SelectedMethod - 1;
                    }
                }
                return m_iSelectedIndex;
            }
            set
            {
                m_iSelectedIndex = value;
                if (m_iSelectedIndex == (int)SamplingTab.SimpleSampling || m_iSelectedIndex == (int)SamplingTab.StratifiedSampling)
                {
                    // Reverse of the getter mapping: tab 0 stores method value 1 and tab 1 stores
                    // method value 2; choosing the Options tab leaves the method unchanged.
                    SelectedMethod = (InDBSamplingMethod)(m_iSelectedIndex + 1);
                }
                OnPropertyChanged("SelectedIndex");
                // IsOkButtonEnabled is computed from SelectedIndex, so it must be re-announced
                // whenever the index changes.
                OnPropertyChanged("IsOkButtonEnabled");

            }
        }

        /// <summary>
        /// Uses the same backing field as RandomSamplingSpecifications but is excluded from XML;
        /// the setter swaps in a whole specifications object and raises no notifications, so
        /// callers such as LoadThisObject raise them themselves.
        /// </summary>
        [XmlIgnoreAttribute]
        public InDBRandomSamplingSpecifications RandomSamplingSpecification
        {
            get
            {
                return m_RandomSamplingSpecifications;
            }
            set
            {
                m_RandomSamplingSpecifications = value;
            }
        }

        /// <summary>
        /// Asks the model for its input descriptor on every read and never caches it; with no model
        /// attached it is null, and each getter below that needs it then skips parsing or display.
        /// </summary>
        protected InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo input = null;
                if (this.ModelInterface != null)
                {
                    input = this.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }
                return input;
            }
        }

        /// <summary>
        /// Macro form of the analysis variables. The getter always wraps the display text in double
        /// quotes; when no display is available the null argument formats as empty text, giving a
        /// pair of quotes.
        /// </summary>
        public string Variables
        {
            get
            {
                string strV = null;
                if (VariablesDisplay != null)
                {
                    strV = VariablesDisplay.DefaultText;
                }
                return string.Format("\"{0}\"", strV);
            }
            set
            {
                // Keeps the raw macro text and then clears VariablesString, so the next read of
                // VariablesString rebuilds it, using this text when no variable array is present.
                m_MacroVariables = value;
                VariablesString = null;
            }
        }
        /// <summary>
        /// The quoted Variables text is written only while a macro is being recorded;
        /// VariablesString is written for full XML, and VariablesList is written whenever macro
        /// recording is not flagged.
        /// </summary>
        public bool ShouldSerializeVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string VariablesString
        {
            // Lazily fills the stored string and keeps it in the specifications. An existing array
            // converted by the input descriptor takes precedence over macro text, and once the
            // string is non-empty neither source is consulted again.
            get
            {
                //if not already a string because the xml did not contain one
                if (string.IsNullOrEmpty(RandomSamplingSpecification.m_Variables))
                {
                    //if the input variables list is set then convert it to a string
                    if (RandomSamplingSpecification.m_List_Variables != null && InputDescriptor != null)
                    {
                        RandomSamplingSpecification.m_Variables = InputDescriptor.VariableArrayToMacroString(RandomSamplingSpecification.m_List_Variables);
                    }
                    // otherwise if the macro string has been loaded use that string as the variable string
                    else if (!string.IsNullOrEmpty(m_MacroVariables))
                    {
                        RandomSamplingSpecification.m_Variables = m_MacroVariables;
                    }
                }
                return RandomSamplingSpecification.m_Variables;
            }
            set
            {
                RandomSamplingSpecification.m_Variables = value;
                // Keeps the array form in step with the string; without an input descriptor the
                // array is reset to null.
                RandomSamplingSpecification.m_List_Variables = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(value) : null;

                OnPropertyChanged("VariablesDisplay");
                // The display and the enabled state of the strata-variable selector depend on the
                // chosen variables.
                OnPropertyChanged("IsSelectStrataVarEnabled");
            }
        }
        public bool ShouldSerializeVariablesString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        [DescriptionAttribute("Use VariablesString")]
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
        public bool ShouldSerializeVariablesList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Display text built by the input descriptor from VariablesString; null when there is no
        /// descriptor.
        /// </summary>
        [XmlIgnoreAttribute]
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
            // The assigned value is ignored; assigning any value only asks bound views to read the
            // display again.
            set
            {
                OnPropertyChanged("VariablesDisplay");
            }
        }

        /// <summary>
        /// OK is disabled only while the Options tab (index 2) is selected.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool IsOkButtonEnabled
        {
            get
            {
                return (SelectedIndex != (int)SamplingTab.Options);
            }
        }

        // PROPERTIES FOR THE "RANDOM SAMPLING" GROUP BOX
        public InDBRandomSamplingOption SimpleRandomSampling
        {
            get { return m_RandomSamplingSpecifications.m_SimpleRandomSampling; }
            set { m_RandomSamplingSpecifications.m_SimpleRandomSampling = value; }
        }
        /// <summary>
        /// Radio-button pair over the single SimpleRandomSampling option: each getter compares
        /// against one enum value.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool IsSimpleRandomSamplingChecked
        {
            get
            {
                return SimpleRandomSampling == InDBRandomSamplingOption.SimpleRandomSampling;
            }
            set
            {
                // Setting false does nothing; a radio button is unchecked by setting its partner
                // to true, which changes the shared option.
                if (value)
                {
                    SimpleRandomSampling = InDBRandomSamplingOption.SimpleRandomSampling;
                    OnPropertyChanged("IsSimpleRandomSamplingChecked");
                }
            }
        }
        [XmlIgnoreAttribute]
        public bool IsSystematicRandomSamplingChecked
        {
            get
            {
                return SimpleRandomSampling == InDBRandomSamplingOption.SystematicRandomSampling;
            }
            set
            {
                if (value)
                {
                    SimpleRandomSampling = InDBRandomSamplingOption.SystematicRandomSampling;
                    OnPropertyChanged("IsSystematicRandomSamplingChecked");
                }
            }
        }
        /// <summary>
        /// The exact-sampling choice is offered only in percentage mode.
        /// </summary>
        public bool IsExactSimpleSamplingEnabled
        {
            get { return IsCalculateBasedOnApproximatePercentage; }
        }
        public bool IsSimpleSamplingExact
        {
            // Reads true whenever the specifications are in N mode, whatever flag was stored; the
            // setter still stores the flag, which shows again after switching back to percentage
            // mode.
            get { return m_RandomSamplingSpecifications.m_SimpleSamplingExact || RandomSamplingSpecification.m_CalculateBasedOnN; }
            set
            {
                this.m_RandomSamplingSpecifications.m_SimpleSamplingExact = value;
                this.OnPropertyChanged("IsSimpleSamplingExact");
            }
        }

        /// <summary>
        /// Upper bound for the simple-sampling input: 100 for a percentage, otherwise
        /// Double.MaxValue for N.
        /// </summary>
        private double GetSamplingDisplayMaxValue()
        {
            if (IsCalculateBasedOnApproximatePercentage)
                return 100;
            return Double.MaxValue;
        }

        [XmlIgnoreAttribute]
        public double SamplingDisplayMaxValue
        {
            get
            {
                // The getter recomputes the bound from the current mode and writes it into the
                // specifications, so a value given to the setter lasts only until the next read.
                RandomSamplingSpecification.m_SamplingDisplayMaxValue = GetSamplingDisplayMaxValue();
                return RandomSamplingSpecification.m_SamplingDisplayMaxValue;
            }
            set
            {
                RandomSamplingSpecification.m_SamplingDisplayMaxValue = value;
                OnPropertyChanged("SamplingDisplayMaxValue");
            }
        }

        [XmlIgnoreAttribute]
        public double SimpleSamplingDisplayValue
        {
            get
            {
                // Reading clamps the active value into range. In percentage mode, 150 or 0 becomes
                // 100; in N mode, a value below 1 such as 0 is replaced by the bound,
                // Double.MaxValue. The clamped value is stored through the property setters, which
                // raise change notifications during the read.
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
                // Shows the percentage in percentage mode and N otherwise; the inactive value is
                // kept unchanged in the specifications.
                return IsCalculateBasedOnApproximatePercentage ? SimpleSamplingPercentage : SimpleSamplingN;
            }
            set
            {
                // Writes go to the measure of the current mode only.
                if (IsCalculateBasedOnApproximatePercentage)
                    this.SimpleSamplingPercentage = value;
                else
                    this.SimpleSamplingN = value;
                this.OnPropertyChanged("SimpleSamplingDisplayValue");
            }
        }

        public Double SimpleSamplingPercentage
        {
            get
            {
                return m_RandomSamplingSpecifications.m_SimpleSamplingApproximatePercentage;
            }

            set
            {
                m_RandomSamplingSpecifications.m_SimpleSamplingApproximatePercentage = value;
                this.OnPropertyChanged("SimpleSamplingPercentage");
            }
        }
        public double SimpleSamplingN
        {
            get
            {
                return m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN;
            }

            set
            {
                m_RandomSamplingSpecifications.m_SimpleSamplingApproximateN = value;
                this.OnPropertyChanged("SimpleSamplingN");
            }
        }

        [XmlIgnoreAttribute]
        public double RandomSamplingKMax
        {
            // Fixed upper bound for the K input; no limit other than the largest double.
            get { return Double.MaxValue; }
        }
        public Double RandomSamplingK
        {
            get
            {
                return m_RandomSamplingSpecifications.m_RandomSamplingK;
            }

            set
            {
                m_RandomSamplingSpecifications.m_RandomSamplingK = value;
                this.OnPropertyChanged("RandomSamplingK");
            }
        }
        // COMMANDS
        [XmlIgnoreAttribute]
        public RelayCommand SelectVariablesCommand { get; private set; }

        // PROPERTIES FOR STRATA VARIABLES
        [XmlIgnoreAttribute]
        public bool IsStrataCodeBtnEnabled
        {
            get
            {
                // The strata-codes button needs at least one strata variable; StrataVaraibleList
                // may parse the variable string lazily to answer.
                return StrataVaraibleList != null && StrataVaraibleList.Count() > 0;
            }
        }
        public string StrataVar
        {
            // Macro form of the strata variables. Unlike Variables, the display text is quoted
            // only while recording a macro, and it stays null when no display is available.
            get
            {
                string strV = null;
                if (StrataVariablesDisplay != null)
                {
                    strV = StrataVariablesDisplay.DefaultText;
                }
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    strV = string.Format("\"{0}\"", strV);
                }
                return strV;
            }
            set
            {
                // Keeps the raw macro text in m_StrataVar so that StrataVariableString can fall
                // back to it.
                RandomSamplingSpecification.m_StrataVar = value;
                // Assigning null leaves the list unchanged, because the list setter keeps only
                // non-empty arrays; the next line's assignment is what replaces the list.
                StrataVaraibleList = null;
                StrataVariableString = null;
            }
        }
        public bool ShouldSerializeStrataVar()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string StrataVariableString
        {
            // Same lazy fill as VariablesString: the stored array converted by the input
            // descriptor comes first, then the raw m_StrataVar text; a non-empty stored string is
            // returned as is.
            get
            {
                //if not already a string because the xml did not contain one
                if (string.IsNullOrEmpty(RandomSamplingSpecification.m_StrataVariableString))
                {
                    //if the input variables list is set then convert it to a string
                    if (RandomSamplingSpecification.m_StrataVariableList != null && InputDescriptor != null)
                    {
                        RandomSamplingSpecification.m_StrataVariableString = InputDescriptor.VariableArrayToMacroString(RandomSamplingSpecification.m_StrataVariableList);
                    }
                    // otherwise if the macro string has been loaded use that string as the variable string
                    else if (!string.IsNullOrEmpty(RandomSamplingSpecification.m_StrataVar))
                    {
                        RandomSamplingSpecification.m_StrataVariableString = RandomSamplingSpecification.m_StrataVar;
                    }
                }
                return RandomSamplingSpecification.m_StrataVariableString;
            }
            set
            {
                RandomSamplingSpecification.m_StrataVariableString = value;
                // Parses the string into the array form, or clears the array when there is no
                // input descriptor, then refreshes the display and the codes button.
                RandomSamplingSpecification.m_StrataVariableList = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(value) : null;
                OnPropertyChanged("StrataVariablesDisplay");
                OnPropertyChanged("IsStrataCodeBtnEnabled");
            }
        }
        public bool ShouldSerializeStrataVariableString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        public string[] StrataVaraibleList
        {
            get
            {
                // Lazily parses the strata string when no array is stored; reading
                // StrataVariableString here may itself fill the string first.
                if ((RandomSamplingSpecification.m_StrataVariableList == null) && (InputDescriptor != null) && (!string.IsNullOrEmpty(StrataVariableString)))
                {
                    RandomSamplingSpecification.m_StrataVariableList = InputDescriptor.VariablesStringToArray(StrataVariableString);
                }
                return RandomSamplingSpecification.m_StrataVariableList;
            }
            set
            {
                // Null or empty arrays are ignored, so this setter can never clear the selection.
                if (value != null && value.Count() > 0)
                {
                    RandomSamplingSpecification.m_StrataVariableList = value;
                }
            }
        }
        public bool ShouldSerializeStrataVaraibleList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        [XmlIgnoreAttribute]
        public System.Object StrataVarArray
        {
            set
            {
                // Write-only entry for arrays passed as plain objects, such as COM arrays;
                // SupportFunctions converts them to string[], and null falls through to the list
                // setter, which ignores it.
                if (value == null)
                {
                    StrataVaraibleList = null;
                }
                else
                {
                    StrataVaraibleList = SupportFunctions.SetObjectValueOfArray<string>(value);
                }
            }
        }

        [XmlIgnoreAttribute]
        public TextDisplay StrataVariablesDisplay
        {
            get
            {
                if (InputDescriptor != null)
                {
                    return InputDescriptor.TextDisplayForVariables(StrataVariableString);
                }
                return null;
            }
        }

        public string StrataVariableCodess
        {
            get
            {
                // While recording a macro, non-empty codes are wrapped in double quotes and inner
                // quotes are doubled, so a"b becomes "a""b"; otherwise the stored text is returned
                // unchanged, including null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (!string.IsNullOrEmpty(m_RandomSamplingSpecifications.m_StrataVariableCodes))
                    {
                        string strVariableCode = m_RandomSamplingSpecifications.m_StrataVariableCodes;
                        strVariableCode = string.Format("\"{0}\"", strVariableCode.Replace("\"", "\"\""));
                        return strVariableCode;
                    }
                }
                return m_RandomSamplingSpecifications.m_StrataVariableCodes;
            }
            set
            {
                m_RandomSamplingSpecifications.m_StrataVariableCodes = value;
            }
        }

        /// <summary>
        /// Cartesian join of two code lists with a hyphen: ["1","2"] and ["A","B"] give 1-A, 1-B,
        /// 2-A, 2-B; an empty list on either side yields an empty result.
        /// </summary>
        private List<string> AppendCodes(List<string> previousCodes, string[] nextCodes)
        {
            List<string> appendedCodes = new List<string>();
            foreach (string s1 in previousCodes)
            {
                foreach (string s2 in nextCodes)
                {
                    appendedCodes.Add(s1 + "-" + s2);
                }
            }
            return appendedCodes;
        }

        /// <summary>
        /// Rewrites numeric codes in place as whole numbers by truncating toward zero: "2.0"
        /// becomes "2", "3.7" becomes "3" and "-1.5" becomes "-1". Parsing uses the current
        /// culture, and codes that do not parse are left as they are.
        /// </summary>
        private void NormalizeCodesInDouble(string[] rawCodes)
        {
            if (rawCodes == null || rawCodes.Length == 0)
                return;
            int count = rawCodes.Length;
            for (int i = 0; i < count; i++)
            {
                double dCode;
                if (double.TryParse(rawCodes[i], out dCode))
                {
                    rawCodes[i] = ((int)dCode).ToString();
                }
            }
        }

        private string[] GeneratePermutations(string[][] rawCodes)
        {
            // Normalizes one row of codes per strata variable, so rawCodes needs at least as many
            // rows as StrataVaraibleList has entries; any extra rows are combined without
            // normalization.
            for (int i = 0; i < StrataVaraibleList.Length; i++)
            {
                NormalizeCodesInDouble(rawCodes[i]);
            }
            // Starts from the first variable's codes and joins each following row onto them; two
            // variables with codes {1.0, 2.0} and {a, b} give 1-a, 1-b, 2-a, 2-b. rawCodes must
            // have at least one row.
            List<string> combinedCodes = new List<string>(rawCodes[0]);
            for (int i = 1; i < rawCodes.Length; i++)
            {
                combinedCodes = AppendCodes(combinedCodes, rawCodes[i]);
            }
            return combinedCodes.ToArray();
        }

        /// <summary>
        /// Gives every combined code the shared stratified percentage and N. It returns null unless
        /// the model implements IInDBRandomSamplingModel, strata variables are chosen and codes
        /// were supplied; an empty code array gives an empty list.
        /// </summary>
        private List<InDBStratificationGroupPercentage> GenerateUniformProbabilityStrataItems(ref string[] codes)
        {
            List<InDBStratificationGroupPercentage> items = null;
            if (ModelInterface != null && ModelInterface as IInDBRandomSamplingModel != null && StrataVaraibleList != null && StrataVaraibleList.Length > 0 && codes != null)
            {
                items = new List<InDBStratificationGroupPercentage>();
                foreach (string code in codes)
                {
                    items.Add(new InDBStratificationGroupPercentage { GroupName = code, ApproximatePercentage = StratifiedSamplingPercentage, N = StratifiedSamplingN });
                }
            }
            return items;
        }

        /// <summary>
        /// Builds one group per code, taking per-group values from the current snapshots by
        /// position. A snapshot is used only when its length equals the code count, so with 4 codes
        /// and a stored snapshot of 3 values every percentage becomes 0. Unlike the uniform
        /// variant, an empty code array gives null.
        /// </summary>
        private List<InDBStratificationGroupPercentage> GenerateNonUniformProbabilityStrataItems(ref string[] codes)
        {
            List<InDBStratificationGroupPercentage> items = null;
            if (ModelInterface != null && ModelInterface as IInDBRandomSamplingModel != null && StrataVaraibleList != null && StrataVaraibleList.Length > 0 && codes != null && codes.Length > 0)
            {
                int count = 0;
                items = new List<InDBStratificationGroupPercentage>();
                foreach (string code in codes)
                {
                    InDBStratificationGroupPercentage item = new InDBStratificationGroupPercentage();
                    item.GroupName = code;
                    if (StrataCurCodesPercentageArray != null && StrataCurCodesPercentageArray.Count() > 0 && StrataCurCodesPercentageArray.Count() == codes.Length)
                    {
                        item.ApproximatePercentage = StrataCurCodesPercentageArray[count];
                    }
                    else
                    {
                        item.ApproximatePercentage = 0;
                    }

                    if (StrataCurCodesNArray != null && StrataCurCodesNArray.Count() > 0 && StrataCurCodesNArray.Count() == codes.Length)
                    {
                        item.N = StrataCurCodesNArray[count];
                    }
                    else
                    {
                        item.N = 0;
                    }
                    count++;
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Combines the raw codes into group names and replaces the group collection through its
        /// setter, which raises grid notifications; the new collection can be null when the
        /// builders' conditions fail.
        /// </summary>
        public void GenerateStataItemCollection(ref string[][] rawCodes)
        {
            // Skips regeneration only when an empty group list already exists and the codes text
            // is exactly empty; null codes text does not match and regeneration proceeds.
            if (m_StrataItems != null && m_StrataItems.Count == 0 && this.StrataVariableCodess == string.Empty)
                return;
            string[] combinedCodes = GeneratePermutations(rawCodes);

            if (IsStratifiedSamplingUniformProbability)
            {
                this.StrataGroupPercentageCollection = GenerateUniformProbabilityStrataItems(ref combinedCodes);
            }
            else
            {
                this.StrataGroupPercentageCollection = GenerateNonUniformProbabilityStrataItems(ref combinedCodes);
            }
        }

        /// <summary>
        /// Copies the shared stratified value into every group, for the active measure only: in
        /// percentage mode the per-group N values are left as they were, and vice versa.
        /// </summary>
        private void UpdateStratItemCollectionValues()
        {
            if (this.StrataGroupPercentageCollection != null)
            {
                foreach (var item in this.StrataGroupPercentageCollection)
                {
                    if (this.IsCalculateBasedOnApproximatePercentage)
                    {
                        item.ApproximatePercentage = this.StratifiedSamplingPercentage;
                    }
                    else if (this.IsCalculateBasedOnApproximateN)
                    {
                        item.N = this.StratifiedSamplingN;
                    }
                }
            }
        }

        /// <summary>
        /// Besides deciding serialization, in non-uniform mode this snapshots the grid into the
        /// current arrays, so the per-group values are up to date when those arrays and the
        /// Array(...) strings are written.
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
        /// Applies the whole-array values to the rebuilt groups by index; the group list must be
        /// non-null and at least as long as m_CodesPercentage, and m_CodesN at least as long too.
        /// </summary>
        private void UpdateStratItemCollectionValuesFromMacro()
        {
            for (int i = 0; i < m_CodesPercentage.Count(); i++)
            {
                m_StrataItems[i].ApproximatePercentage = m_CodesPercentage[i];
                m_StrataItems[i].N = m_CodesN[i];
            }
        }
        public List<InDBStratificationGroupPercentage> StrataGroupPercentageCollection
        {
            get
            {
                // Lazy rebuild: when no groups exist but codes text and both value arrays are
                // present, typically after macro input, the model recovers the raw codes and the
                // groups are regenerated.
                if (m_StrataItems == null || m_StrataItems.Count() == 0)
                {
                    if (this.ModelInterface != null && !string.IsNullOrEmpty(this.StrataVariableCodess) && m_CodesPercentage != null && m_CodesN != null)
                    {
                        // The model must implement IInDBRandomSamplingModel here; the as-cast
                        // gives null otherwise.
                        string[][] rawCodes = (ModelInterface as IInDBRandomSamplingModel).RecoverCodes(this.StrataVariableCodess);
                        if (rawCodes != null && rawCodes.Length > 0)
                        {
                            GenerateStataItemCollection(ref rawCodes);
                            // Values from the m_Codes arrays override whatever the generation step
                            // assigned, so macro-supplied per-group values win.
                            UpdateStratItemCollectionValuesFromMacro();
                        }
                    }
                }
                return m_StrataItems;
            }
            set
            {
                // Every assignment re-announces the three grid-visibility flags, which depend on
                // whether the list is empty.
                m_StrataItems = value;
                this.OnPropertyChanged("StrataGroupPercentageCollection");
                OnPropertyChanged("IsEmptyGridVisible");
                OnPropertyChanged("IsPercentageGridVisible");
                OnPropertyChanged("IsNGridVisible");
            }
        }
        /// <summary>
        /// Exactly one of the three grids is visible: the empty grid when there are no groups,
        /// otherwise the percentage grid or the N grid according to the mode.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool IsEmptyGridVisible
        {
            get
            {
                return StrataGroupPercentageCollection == null || StrataGroupPercentageCollection.Count == 0;
            }
        }
        [XmlIgnoreAttribute]
        public bool IsPercentageGridVisible
        {
            get
            {
                return IsCalculateBasedOnApproximatePercentage && !IsEmptyGridVisible;
            }
        }
        [XmlIgnoreAttribute]
        public bool IsNGridVisible
        {
            get
            {
                return !IsCalculateBasedOnApproximatePercentage && !IsEmptyGridVisible;
            }
        }
        /// <summary>
        /// Raises the collection and visibility notifications without replacing the list, for
        /// callers that edited groups in place.
        /// </summary>
        public void UpdateStrataGroupPercentageCollection()
        {
            this.OnPropertyChanged("StrataGroupPercentageCollection");
            OnPropertyChanged("IsEmptyGridVisible");
            OnPropertyChanged("IsPercentageGridVisible");
            OnPropertyChanged("IsNGridVisible");
        }
        /// <summary>
        /// Object-typed entry for whole-array percentages, such as COM arrays, converted by
        /// SupportFunctions; the getter returns the same double[] that
        /// StrataCodesPercentageArrayDouble exposes.
        /// </summary>
        [XmlIgnoreAttribute]
        public Object StrataCodesPercentageArray
        {
            get
            {
                return StrataCodesPercentageArrayDouble;
            }
            set
            {
                if (value == null)
                {
                    m_CodesPercentage = null;
                }
                else
                {
                    m_CodesPercentage = SupportFunctions.SetObjectValueOfArray<Double>(value);
                }
            }
        }

        public void GenerateStrataCodesPercentageArray()
        {
            // Copies each group's percentage into a fresh m_CodesPercentage array; with no groups
            // the previous array is kept.
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int count = StrataGroupPercentageCollection.Count;
                StrataCodesPercentageArrayDouble = new double[count];
                for (int i = 0; i < count; i++)
                {
                    StrataCodesPercentageArrayDouble[i] = m_StrataItems[i].ApproximatePercentage;
                }
            }
        }

        public void StoreStrataCurCodesPercentage()
        {
            // Snapshots the grid percentages into m_CurCodesPercentage; with null or no groups the
            // previous snapshot stays as it was.
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int count = StrataGroupPercentageCollection.Count;
                StrataCurCodesPercentageArray = new double[count];
                for (int i = 0; i < count; i++)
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
            get
            {
                return m_CurCodesPercentage;
            }
            set
            {
                m_CurCodesPercentage = value;
            }
        }
        public double[] StrataCodesPercentageArrayDouble
        {
            get
            {
                return m_CodesPercentage;
            }
            set
            {
                m_CodesPercentage = value;
            }
        }

        [XmlElement("StrataCodesPercentageArray")]
        public string StrataCodesPercentageArrayString
        {
            get
            {
                // Macro form built from the snapshot, not from m_CodesPercentage: {10, 20.5}
                // becomes Array(10,20.5), using the invariant culture so the decimal separator is
                // always a point; an empty snapshot gives Array().
                double[] codesPercentage = StrataCurCodesPercentageArray;
                if (codesPercentage != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string arrayString = "";
                    foreach (double codePercentage in codesPercentage)
                    {
                        arrayString = arrayString + codePercentage.ToString(CultureInfo.InvariantCulture) + ",";
                    }
                    // Drops the trailing comma left by the loop.
                    arrayString = arrayString.Trim(',');
                    return string.Format("Array({0})", arrayString);
                }
                return null;
            }
            // Reading XML into this element is discarded; the values reach the view model through
            // the Object-typed array properties instead.
            set
            {
            }
        }

        public bool ShouldSerializeStrataCodesPercentageArrayString()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnoreAttribute]
        public double[] StratificationPercentages
        {
            // Per-group percentages: in uniform mode the shared value is repeated once per group,
            // so 3 groups at 5 give {5, 5, 5}. The group list must exist.
            get
            {
                double[] percentages;
                if (StratifiedSamplingUniformProbability)
                {
                    percentages = Enumerable.Repeat(StratifiedSamplingPercentage, m_StrataItems.Count).ToArray();
                }
                else
                {
                    percentages = new double[m_StrataItems.Count];
                    for (int i = 0; i < m_StrataItems.Count; i++)
                        percentages[i] = m_StrataItems[i].ApproximatePercentage;
                }
                return percentages;
            }
        }
        /// <summary>
        /// N counterpart of StrataCodesPercentageArray, converting object arrays into m_CodesN.
        /// </summary>
        [XmlIgnoreAttribute]
        public Object StrataCodesNArray
        {
            get
            {
                return StrataCodesNArrayDouble;
            }
            set
            {
                if (value == null)
                {
                    m_CodesN = null;
                }
                else
                {
                    m_CodesN = SupportFunctions.SetObjectValueOfArray<Double>(value);
                }
            }
        }

        public void StoreStrataCurCodesN()
        {
            // Snapshots the grid N values into m_CurCodesN; with null or no groups the previous
            // snapshot stays.
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int count = StrataGroupPercentageCollection.Count;
                StrataCurCodesNArray = new double[count];
                for (int i = 0; i < count; i++)
                {
                    StrataCurCodesNArray[i] = StrataGroupPercentageCollection[i].N;
                }
            }
        }

        public void GenerateStrataCodesNArray()
        {
            // Copies each group's N into a fresh m_CodesN array; with no groups the previous array
            // is kept.
            if (StrataGroupPercentageCollection != null && StrataGroupPercentageCollection.Count() > 0)
            {
                int count = StrataGroupPercentageCollection.Count;
                StrataCodesNArrayDouble = new double[count];
                for (int i = 0; i < count; i++)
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
            get
            {
                return m_CurCodesN;
            }
            set
            {
                m_CurCodesN = value;
            }
        }
        public double[] StrataCodesNArrayDouble
        {
            get
            {
                return m_CodesN;
            }
            set
            {
                m_CodesN = value;
            }
        }

        [XmlElement("StrataCodesNArray")]
        public string StrataCodesNArrayString
        {
            get
            {
                // Same Array(...) formatting as the percentage string, built from the N snapshot;
                // for example {50, 20} becomes Array(50,20).
                double[] codesN = StrataCurCodesNArray;
                if (codesN != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string arrayString = "";
                    foreach (double codeN in codesN)
                    {
                        arrayString = arrayString + codeN.ToString(CultureInfo.InvariantCulture) + ",";
                    }
                    arrayString = arrayString.Trim(',');
                    return string.Format("Array({0})", arrayString);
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

        [XmlIgnoreAttribute]
        public double[] StratificationNValues
        {
            // Per-group N values, repeating the shared N in uniform mode; the group list must
            // exist.
            get
            {
                double[] Ns;
                if (StratifiedSamplingUniformProbability)
                {
                    Ns = Enumerable.Repeat(StratifiedSamplingN, m_StrataItems.Count).ToArray();
                }
                else
                {
                    Ns = new double[m_StrataItems.Count];
                    for (int i = 0; i < m_StrataItems.Count; i++)
                        Ns[i] = m_StrataItems[i].N;
                }
                return Ns;
            }
        }

        public bool ShouldSerializeIsStratifiedSamplingUniformProbability()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public bool IsStratifiedSamplingUniformProbability
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability; }
            // Switching to uniform pushes the shared value into every group and re-snapshots both
            // arrays; switching away keeps the per-group values as they are.
            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability = value;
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
        /// Macro-facing alias of the same flag; it raises the Is-prefixed notification but, unlike
        /// that property, does not update groups or snapshots.
        /// </summary>
        public bool StratifiedSamplingUniformProbability
        {
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability; }
            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingUniformProbability = value;
                OnPropertyChanged("IsStratifiedSamplingUniformProbability");
            }
        }

        public bool IsStratifiedSamplingExact
        {
            // As with simple sampling, reads true whenever N mode is set, whatever flag is stored.
            get { return m_RandomSamplingSpecifications.m_StratifiedSamplingExact || RandomSamplingSpecification.m_CalculateBasedOnN; }
            set
            {
                this.m_RandomSamplingSpecifications.m_StratifiedSamplingExact = value;
                this.OnPropertyChanged("IsStratifiedSamplingExact");
            }
        }

        public bool ShouldSerializeIsSamplingValueInt()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public bool IsSamplingValueInt
        {
            get { return m_bIsSamplingValueInt; }
            set
            {
                m_bIsSamplingValueInt = value;
                OnPropertyChanged("IsSamplingValueInt");
            }
        }

        [XmlIgnoreAttribute]
        public Double StratifiedSamplingDisplayMaxValue
        {
            get
            {
                // Bounds the stratified input at 100 except in N mode, where it is
                // Double.MaxValue.
                if (IsCalculateBasedOnApproximateN)
                    return Double.MaxValue;
                return 100;
            }
        }

        [XmlIgnoreAttribute]
        public Double StratifiedSamplingValueDisplay
        {
            get
            {
                return IsCalculateBasedOnApproximateN ? StratifiedSamplingN : StratifiedSamplingPercentage;
            }
            // Stores the value into the active measure, then copies it into every group and
            // re-snapshots, whichever probability mode is set.
            set
            {
                if (IsCalculateBasedOnApproximateN)
                    this.StratifiedSamplingN = value;
                else
                    this.StratifiedSamplingPercentage = value;
                UpdateStratItemCollectionValues();
                StoreStrataCurCodesPercentage();
                StoreStrataCurCodesN();
            }
        }
        public bool ShouldSerializeStratifiedSamplingPercentage()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public Double StratifiedSamplingPercentage
        {
            get
            {
                return m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage;
            }

            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage = value;
                this.OnPropertyChanged("StratifiedSamplingPercentage");
            }
        }

        public bool ShouldSerializeStratifiedSamplingPercentageValue()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Macro-facing alias of StratifiedSamplingPercentage over the same field; it raises that
        /// property's notification.
        /// </summary>
        public Double StratifiedSamplingPercentageValue
        {
            get
            {
                return m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage;
            }

            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingPercentage = value;
                this.OnPropertyChanged("StratifiedSamplingPercentage");
            }
        }

        public bool ShouldSerializeStratifiedSamplingN()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public Double StratifiedSamplingN
        {
            get
            {
                return m_RandomSamplingSpecifications.m_StratifiedSamplingN;
            }

            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingN = value;
                this.OnPropertyChanged("StratifiedSamplingN");
            }
        }
        public bool ShouldSerializeStratifiedSamplingNValue()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Macro-facing alias of StratifiedSamplingN over the same field; it raises that property's
        /// notification.
        /// </summary>
        public Double StratifiedSamplingNValue
        {
            get
            {
                return m_RandomSamplingSpecifications.m_StratifiedSamplingN;
            }

            set
            {
                m_RandomSamplingSpecifications.m_StratifiedSamplingN = value;
                this.OnPropertyChanged("StratifiedSamplingN");
            }
        }
        /// <summary>
        /// The command properties stay null until WireCommands assigns them.
        /// </summary>
        [XmlIgnoreAttribute]
        public RelayCommand SelectStratifiedSamplingVariablesCommand { get; private set; }
        [XmlIgnoreAttribute]
        public RelayCommand SelectStratifiedSamplingCodesCommand { get; private set; }
        [XmlIgnoreAttribute]
        public RelayCommand SelectStratifiedSamplingCountNCommand { get; private set; }
        /// <summary>
        /// Called after the mode has changed: it resets the measure that is no longer shown, so N
        /// becomes 100 on entering percentage mode and the percentage becomes 10 on entering N
        /// mode. Any exception thrown by these setters is discarded.
        /// </summary>
        private void CalculateSimpleSamplingDisplayValue()
        {
            try
            {
                if (IsCalculateBasedOnApproximatePercentage)
                {
                    SimpleSamplingN = 100;
                }
                else if (IsCalculateBasedOnApproximateN)
                {
                    SimpleSamplingPercentage = 10;
                }
            }
            catch { }
        }

        public InDBSamplingOptions SampleBasedOn
        {
            get { return RandomSamplingSpecification.m_SampleBasedOn; }
            set
            {
                RandomSamplingSpecification.m_SampleBasedOn = value;
                // Runs after the new mode is stored, so the reset targets the measure just left.
                CalculateSimpleSamplingDisplayValue();
                // Any value other than CalculateBasedOnPercentage is treated as N mode, which also
                // marks sampling values as integers.
                if (value == InDBSamplingOptions.CalculateBasedOnPercentage)
                {
                    RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage = true;
                    RandomSamplingSpecification.m_CalculateBasedOnN = false;
                    IsSamplingValueInt = false;
                }
                else
                {
                    RandomSamplingSpecification.m_CalculateBasedOnApproximatePercentage = false;
                    RandomSamplingSpecification.m_CalculateBasedOnN = true;
                    IsSamplingValueInt = true;
                }
                OnPropertyChanged("SampleBasedOn");
                OnPropertyChanged("IsCalculateBasedOnApproximateN");
                OnPropertyChanged("IsCalculateBasedOnApproximatePercentage");
                // In uniform mode the groups take the shared value of the new measure.
                if (IsStratifiedSamplingUniformProbability)
                {
                    UpdateStratItemCollectionValues();
                }
                OnPropertyChanged("IsExactSimpleSamplingEnabled");
                OnPropertyChanged("IsSimpleSamplingExact");
                OnPropertyChanged("IsStratifiedSamplingExact");
                OnPropertyChanged("StrataGroupPercentageCollection");
                OnPropertyChanged("SamplingDisplayMaxValue");
                OnPropertyChanged("IsEmptyGridVisible");
                OnPropertyChanged("IsPercentageGridVisible");
                OnPropertyChanged("IsNGridVisible");
                OnPropertyChanged("SimpleSamplingDisplayValue");
                OnPropertyChanged("StratifiedSamplingValueDisplay");
                OnPropertyChanged("StratifiedSamplingDisplayMaxValue");
            }
        }

        /// <summary>
        /// The two mode flags are derived from SampleBasedOn; the boolean copies in the
        /// specifications are written only by the SampleBasedOn setter.
        /// </summary>
        public bool IsCalculateBasedOnApproximatePercentage
        {
            get { return SampleBasedOn == InDBSamplingOptions.CalculateBasedOnPercentage; }
        }
        public bool IsCalculateBasedOnApproximateN
        {
            get { return SampleBasedOn == InDBSamplingOptions.CalculateBasedOnN; }
        }

        /// <summary>
        /// Runs the base wiring first, then creates the commands; before this call the command
        /// properties are null.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.SelectVariablesCommand = new RelayCommand(new Action<object>(this.SelectVariables));
            this.SelectStratifiedSamplingVariablesCommand = new RelayCommand(new Action<object>(this.SelectStratifiedSamplingVariables));
            this.SelectStratifiedSamplingCodesCommand = new RelayCommand(new Action<object>(this.SelectStratifiedSamplingCodes));
        }

        /// <summary>
        /// Forwards the request to the model along with event arguments that carry this view model;
        /// when a model is attached it must implement IInDBRandomSamplingModel.
        /// </summary>
        public void SelectVariables(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IInDBRandomSamplingModel).Parameters_event_SelectVariables(val, new ViewModelEventArgs(this));
            }
        }

        public void SelectStratifiedSamplingVariables(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IInDBRandomSamplingModel).Parameters_event_SelectStratifiedSamplingVariable(val, new ViewModelEventArgs(this));
            }
        }

        public void SelectStratifiedSamplingCodes(object val)
        {
            if (ModelInterface != null)
            {
                (ModelInterface as IInDBRandomSamplingModel).Parameters_event_SelectStratifiedSamplingCodes(val, new ViewModelEventArgs(this));
            }
        }

        public override bool Validate()
        {
            // The checks apply only to stratified sampling; simple sampling always validates.
            if (this.RandomSamplingSpecification.m_SelectedTab == InDBSamplingMethod.StratifiedSampling)
            {
                // Reads the stored array directly, bypassing the lazy parse in StrataVaraibleList.
                if (RandomSamplingSpecification.m_StrataVariableList == null || RandomSamplingSpecification.m_StrataVariableList.Count() == 0)
                {
                    throw new ValidateOnOKException(Resource.ERROR_NOSTRATAVAR_SELECTED);
                }
                // Reading the collection may rebuild the groups from stored codes before the
                // check.
                if (StrataGroupPercentageCollection == null || StrataGroupPercentageCollection.Count() == 0)
                {
                    throw new ValidateOnOKException(Resource.ERROR_NOSTRATACODE_SELECTED);
                }
            }
            return true;
        }

        protected override Object CreateCopyViewModel()
        {
            InDBRandomSampling businessLogic;
            // Round-trips through XML, so the copy is a new object graph holding only what the
            // serializer writes under the current flags.
            businessLogic = Serialization.DeserializeObject<InDBRandomSampling>(this.SaveXML());
            return businessLogic;
        }

        protected override string SaveXMLViewModel()
        {
            String sXML;
            sXML = Serialization.SerializeObject<InDBRandomSampling>(this);
            return sXML;
        }

        public string SaveAsDefaultXML()
        {
            // Serializes a MemberwiseClone with the variable list, strata codes and group
            // collection set to null; the clone is shallow, so it refers to the same
            // specifications object as this instance.
            InDBRandomSampling obj = this.MemberwiseClone() as InDBRandomSampling;
            obj.VariablesList = null;
            obj.StrataVaraibleList = null;
            obj.StrataVariableCodess = null;
            obj.StrataGroupPercentageCollection = null;
            string sXML = Serialization.SerializeObject<InDBRandomSampling>(obj);
            return sXML;
        }

        protected override void LoadThisObject(Object obj)
        {
            // Base loading runs first; obj must be an InDBRandomSampling, since the as-cast
            // otherwise leaves businessObject null.
            base.LoadThisObject(obj);
            InDBRandomSampling businessObject;
            businessObject = obj as InDBRandomSampling;
            // Takes over the loaded specifications object itself rather than copying its values.
            this.RandomSamplingSpecification = businessObject.RandomSamplingSpecification;
            // Assigned through the setter so the grid and its visibility flags refresh.
            StrataGroupPercentageCollection = businessObject.StrataGroupPercentageCollection;
        }
        /// <summary>
        /// Replaces only the specifications; the current group list and selected tab index are left
        /// untouched.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            InDBRandomSampling obj = Serialization.DeserializeObject<InDBRandomSampling>(xml);
            RandomSamplingSpecification = obj.RandomSamplingSpecification;
        }
        public override string SaveDefaultForNode()
        {
            return SaveAsDefaultXML();
        }

        /// <summary>
        /// Index values of the dialog tabs; Options has no matching sampling method.
        /// </summary>
        private enum SamplingTab
        {
            SimpleSampling = 0,
            StratifiedSampling = 1,
            Options = 2,
        }
    }
}
