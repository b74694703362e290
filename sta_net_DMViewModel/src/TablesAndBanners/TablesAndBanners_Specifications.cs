using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;
using RelayCommand = AlreRen.STATISTICA.NET.Include.Command.RelayCommand;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;

namespace AlreRen.DataMinerNodes.ViewModel.TablesAndBanners
{
    /// <summary>
    /// Abstract base for tables-and-banners specifications; its state is split between fields
    /// declared here, the Statistics object and members inherited from BasSpecifications.
    /// </summary>
    public abstract class TablesAndBanners_Specifications : BasSpecifications
    {
        /// <summary>
        /// Returning false in every mode keeps the inherited pairwise-deletion option out of both
        /// saved settings and recorded macros; the three overrides below do the same for casewise
        /// deletion and the two degrees-of-freedom choices.
        /// </summary>
        public override bool ShouldSerializePairwiseDeletionOfMD()
        {
            return false;
        }

        public override bool ShouldSerializeCasewiseDeletionOfMD()
        {
            return false;
        }

        public override bool ShouldSerializeDfEqualsWMinus1()
        {
            return false;
        }

        public override bool ShouldSerializeDfEqualsNMinus1()
        {
            return false;
        }

        //_CUSTOMIZED constants ~~~
        public string ID_GETSELECTIONSDIALOG_ALLFACTORS
        {
            get
            {
                // Sentinel entry placed at index 0 of SpecifiedTables whenever more than one table
                // exists; every consumer of SpecifiedTables skips it by string comparison, so
                // changing this text stays consistent as long as it is changed only here.
                return "All Tables";
            }
        }
        public override string FirstVariableString
        {
            get
            {
                // When a descriptor exists and the previous selection is reused, the descriptor's
                // first continuous dependent variable wins and the cached string is neither read
                // nor updated.
                if ((InputDescriptor != null) && UsePreviousVariableSelection)
                {
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }
                // Lazy fill: once m_string_FirstVariable is non-null it is returned as is, so the
                // macro and list sources below are consulted only while the cache is still null.
                if (m_string_FirstVariable == null)
                {
                    // Variables set through a macro take priority over the dependent-variable
                    // list; a non-empty macro value also triggers expansion of the stored table
                    // and factor macro text into arrays.
                    if (VariablesSetViaMacro(0) != null)
                    {
                        m_string_FirstVariable = VariablesSetViaMacro(0);
                        if ((m_string_FirstVariable != null) && (m_string_FirstVariable != ""))
                        {
                            // This call does nothing while InputDescriptor is null, so table
                            // selections held as macro text stay unexpanded until a descriptor is
                            // available and the cache is rebuilt.
                            SetSubsetVariableSelectionsFromMacroString();
                        }
                    }
                    else
                    {
                        // Without macro variables the cache is built from
                        // m_list_DependentVariable, but only when both the list and the descriptor
                        // exist; otherwise the getter returns null and retries on the next read.
                        if ((m_list_DependentVariable != null) && (InputDescriptor != null))
                        {
                            m_string_FirstVariable = InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);
                        }
                    }
                }
                return m_string_FirstVariable;
            }
            set
            {
                // Subset selections are cleared before the new value is stored so that
                // factor-table choices tied to the old variables cannot outlive them.
                ResetSubsetVariableSelections();
                m_string_FirstVariable = value;
                // The cached dependent variable and code are reset and the list is rebuilt from
                // the new string, so all three representations describe the same selection.
                m_DependentVariable = null;
                StringToList(value, ref m_list_DependentVariable);
                FirstVariableCode = null;
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// Turns the stored macro strings into the SelectedFactorTablesList and SpecifiedTables
        /// arrays, but fills each array only while it is still null, so selections already made in
        /// the GUI are never overwritten.
        /// </summary>
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            if (InputDescriptor == null) return;
            if ((m_SelectedFactorTablesForMacro != null) && (SelectedFactorTablesList == null))
            {
                // Splits on single spaces; runs of spaces produce empty entries, which the
                // SelectedFactorTables getter skips when it rebuilds the macro text.
                SelectedFactorTablesList = m_SelectedFactorTablesForMacro.Split(' ');
            }
            if ((m_SpecifiedTablesForMacro != null) && (SpecifiedTables == null))
            {
                List<string> lov = new List<string>();
                // Tables are separated by '|'; each piece is trimmed and blank pieces are dropped.
                // Example: "t1 | t2 |" gives ["t1", "t2"].
                foreach (string varValue in m_SpecifiedTablesForMacro.Split('|'))
                {
                    if (varValue.Trim() != "")
                    {
                        lov.Add(varValue.Trim());
                    }
                }
                // metafactor counts the sentinel row so it can be subtracted from the table total.
                // Example: two tables give SpecifiedTables ["All Tables", "t1", "t2"], length 3,
                // and NumberofTables "2"; one table gets no sentinel and reports "1"; empty text
                // gives an empty array and "0".
                int metafactor = 0;
                if (lov.Count > 1)
                {
                    lov.Insert(0, ID_GETSELECTIONSDIALOG_ALLFACTORS);
                    metafactor++;
                }
                SpecifiedTables = lov.ToArray();
                int nonmetafactors = SpecifiedTables.Length - metafactor;
                // The same count text is used for all three TextDisplay slots;
                // ResetSelectedFactorsListOptions later parses DefaultText back to an integer.
                NumberofTables = new TextDisplay(nonmetafactors.ToString(), nonmetafactors.ToString(), nonmetafactors.ToString());
            }
        }

        /// <summary>
        /// Acts only when the factor list is populated, meaning non-null with at least one
        /// per-table option on. The list always ends null here, and NSelectedFactorTables keeps the
        /// 1 set by the reset call when more than one table exists.
        /// </summary>
        public void ResetSubsetVariableSelections()
        {
            if (IsSelectedFactorsListPopulated())
            {
                ResetSelectedFactorsListOptions();
                SelectedFactorTablesList = null;
            }
        }

        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is recorded, both variable displays are written as one quoted pair
                // separated by " | ", for example "x | y" with each side passed through
                // MacroValue; otherwise the stored macro string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

        [XmlIgnore]
        public string m_SpecifiedTablesForMacro;

        [XmlIgnore]
        public string m_SelectedFactorTablesForMacro;

        public string SpecifiedTableCombinations
        {
            get
            {
                // Macro output is built from SpecifiedTables only while recording and only when
                // the array exists; in every other case the stored raw text is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && (SpecifiedTables != null))
                {
                    string output = "";
                    int j = 1;
                    foreach (var table in SpecifiedTables)
                    {
                        if (table != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                        {
                            // Each table holds quoted variable names separated by
                            // quote-space-quote; splitting on that leaves stray quotes at the
                            // ends, which the Trim calls below remove.
                            string[] result = Regex.Split(table, "\" \"");
                            foreach (var variable in result)
                            {
                                string quotes = "\"";
                                string tableVar = variable.Trim(' ').Trim(quotes.ToArray());
                                // Trace: ["All Tables", "\"A\" \"B\"", "\"C\" \"D\""] yields
                                // pieces A, B, C and D, each wrapped in doubled quotes. The result
                                // is """A"" ""B"" | ""C"" ""D""", one outer quoted string.
                                output += string.Format("\"\"{0}\"\" ", tableVar);
                            }
                            // j counts every array position, sentinel included, so the separator
                            // is added after each table except the last entry of the array.
                            if (j < SpecifiedTables.Length)
                            {
                                output += "| ";
                            }
                        }
                        j++;
                    }
                    return string.Format("\"{0}\"", output.Trim());
                }
                return m_SpecifiedTablesForMacro;
            }
            set
            {
                // Clearing SpecifiedTables is what lets the new text take effect, because
                // SetSubsetVariableSelectionsFromMacroString rebuilds the array only when it is
                // null. The SpecifiedTables setter also raises its change notice and drops the
                // downstream output document.
                m_SpecifiedTablesForMacro = value;
                if (SpecifiedTables != null)
                {
                    SpecifiedTables = null;
                }
            }
        }

        public virtual bool ShouldSerializeSpecifiedTableCombinations()
        {
            // Always written: saved settings carry the raw text, and macros carry the form that
            // the getter builds.
            return true;
        }

        public bool EnableReviewDeleteTables
        {
            get
            {
                // Review/delete is enabled only with variables selected and a table count whose
                // display text is not the "none" resource; with no count object yet, VarsSelected
                // alone decides.
                if (NumberofTables != null)
                {
                    return VarsSelected && NumberofTables.DisplayText != Support.Resource.RESOURCE_DISPLAY_NONE;
                }
                return VarsSelected;
            }
        }

        /// <summary>
        /// Prevent including EnableReviewDeleteTables in the macro that is used as input to IDMClientTablesStubTableBanner sd
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeEnableReviewDeleteTables()
        {
            // Returns false only while recording a macro; the value is kept in ordinary saved
            // settings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private bool m_VarsSelected = false;
        public bool VarsSelected
        {
            get
            {
                return m_VarsSelected;
            }
            set
            {
                // The equality guard stops redundant notifications; it does not notify
                // EnableReviewDeleteTables, so views bound to that property refresh only when
                // NumberofTables changes.
                if (m_VarsSelected == value)
                {
                    return;
                }
                m_VarsSelected = value;
                OnPropertyChanged("VarsSelected");
            }
        }

        /// <summary>
        /// Prevent including VarsSelected in the macro that is used as input to IDMClientTablesStubTableBanner sd
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeVarsSelected()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Starts as IntegerCodes, which matches m_EnableCodesSelection starting false.
        /// </summary>
        private CodesType m_CodesType = CodesType.IntegerCodes;

        [XmlIgnore]
        public virtual CodesType CodesType
        {
            get { return m_CodesType; }
            set
            {
                if (m_CodesType == value) return;
                m_CodesType = value;
                // Any codes type other than IntegerCodes enables code selection; the two derived
                // flags are notified as well because their getters read CodesType.
                if (m_CodesType == CodesType.IntegerCodes)
                {
                    EnableCodesSelection = false;
                }
                else
                {
                    EnableCodesSelection = true;
                }
                OnPropertyChanged("CodesType");
                OnPropertyChanged("UseIntegerCodes");
                OnPropertyChanged("UseSelectedCodes");
            }
        }

        public virtual bool UseIntegerCodes
        {
            get { return CodesType == CodesType.IntegerCodes; }
            // Setting false assigns CodesType its own value, which the setter ignores, so clearing
            // this flag never changes the mode; only setting the other flag true does.
            set { CodesType = value ? CodesType.IntegerCodes : CodesType; }
        }

        /// <summary>
        /// In macros, this value is only written when it is true.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeUseIntegerCodes()
        {
            // In macros at most one of UseIntegerCodes and UseSelectedCodes can be written,
            // because both read the same CodesType and cannot be true together.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseIntegerCodes)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public virtual bool UseSelectedCodes
        {
            get { return CodesType == CodesType.SelectedCodes; }
            // Same rule as UseIntegerCodes: false leaves CodesType unchanged.
            set { CodesType = value ? CodesType.SelectedCodes : CodesType; }
        }

        public virtual bool ShouldSerializeUseSelectedCodes()
        {
            // Written to a macro only when SelectedCodes is the active type; always written to
            // ordinary settings.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseSelectedCodes)
                {
                    return true;
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// Starts empty, so CodesSelectedDisplay initially reports not selected.
        /// </summary>
        private string m_CodesforGroupingVars = "";
        public string CodesforGroupingVars
        {
            get
            {
                // The default-settings check comes first, so when both flags are set null is
                // returned; the XML serializer omits a null string element.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    return null;
                }
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // While recording, the stored codes are rewritten into macro form by the
                    // shared helper; the field itself is not changed.
                    return BasicStatistics.Support.Funcs.CreateCodesStringForMacro(m_CodesforGroupingVars);
                }
                return m_CodesforGroupingVars;
            }
            set
            {
                m_CodesforGroupingVars = value;
                // Notifies only CodesSelectedDisplay, the property that the view binds to for this
                // value.
                OnPropertyChanged("CodesSelectedDisplay");
            }
        }

        /// <summary>
        /// In macros, CodesforGroupingVars is only written when selected codes are used.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeCodesforGroupingVars()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // Codes are only meaningful in a macro when selected codes are in use, so
                // integer-code macros omit them.
                if (CodesType == CodesType.SelectedCodes)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public TextDisplay CodesSelectedDisplay
        {
            get
            {
                // Reads through the CodesforGroupingVars getter, so under the default-settings
                // flag it reports not selected, and while recording it tests the converted macro
                // string; a new TextDisplay is built on each read.
                if ((CodesforGroupingVars != null) && (CodesforGroupingVars != ""))
                {
                    return new TextDisplay(Support.Resource.ID_BASICSTATSNODES_SELECTED, Support.Resource.ID_BASICSTATSNODES_SELECTED, Support.Resource.ID_BASICSTATSNODES_SELECTED);
                }
                return new TextDisplay(Support.Resource.ID_BASICSTATSNODES_NOTSELECTED, Support.Resource.ID_BASICSTATSNODES_NOTSELECTED, Support.Resource.ID_BASICSTATSNODES_NOTSELECTED);
            }
        }

        /// <summary>
        /// Not written to macros.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeCodesSelectedDisplay()
        {
            // Display-only value, dropped from macros and kept in ordinary settings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private bool m_EnableCodesSelection = false;
        public bool EnableCodesSelection
        {
            get
            {
                // Kept in step with CodesType by the CodesType setter; it can also be set
                // directly.
                return m_EnableCodesSelection;
            }
            set
            {
                if (m_EnableCodesSelection == value)
                {
                    return;
                }
                m_EnableCodesSelection = value;
                OnPropertyChanged("EnableCodesSelection");
            }
        }

        /// <summary>
        /// When running a macro the user must not be present, hence no selecting of the "Select code list" option, when
        /// the property "EnableCodesSelection" is true.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeEnableCodesSelection()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Starts true, unlike EnableCodesSelection.
        /// </summary>
        private bool m_EnableUserSelectedCodesOptions = true;
        public bool EnableUserSelectedCodesOptions
        {
            get
            {
                return m_EnableUserSelectedCodesOptions;
            }
            set
            {
                if (m_EnableUserSelectedCodesOptions == value)
                {
                    return;
                }
                m_EnableUserSelectedCodesOptions = value;
                OnPropertyChanged("EnableUserSelectedCodesOptions");
            }
        }

        /// <summary>
        /// Not written to macros.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeEnableUserSelectedCodesOptions()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private string[] m_SelectedFactorTables;
        /// <summary>
        /// Plain array with no change notification; entries can be empty strings or null, depending
        /// on whether it was split from macro text or created by ResetSelectedFactorsListOptions.
        /// </summary>
        public string[] SelectedFactorTablesList
        {
            get
            {
                return m_SelectedFactorTables;
            }
            set
            {
                m_SelectedFactorTables = value;
            }
        }

        /// <summary>
        /// Like the other ShouldSerialize methods built on !IsFlagSet(xmlrecordMacro), it keeps the
        /// array in saved settings and leaves macros to carry SelectedFactorTables instead.
        /// </summary>
        public virtual bool ShouldSerializeSelectedFactorTablesList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string SelectedFactorTables
        {
            get
            {
                // Macro text is produced only while recording and only when both the descriptor
                // and the list exist; otherwise the stored raw string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && (InputDescriptor != null) && (SelectedFactorTablesList != null))
                {
                    string output = "";
                    for (int i = 0; i < SelectedFactorTablesList.Length; i++)
                    {
                        // Empty entries are skipped and the rest are joined with single spaces.
                        // Example: ["1", "", "3"] gives "1 3", which is then passed through
                        // MacroValue and wrapped in quotes.
                        if (SelectedFactorTablesList[i] != "")
                        {
                            output += SelectedFactorTablesList[i] + " ";
                        }
                    }
                    return string.Format("\"{0}\"", MacroValue(new TextDisplay(output.Trim(), output.Trim(), output.Trim())));
                }
                return m_SelectedFactorTablesForMacro;
            }
            set
            {
                // Stored trimmed, and null is kept as null. The list is cleared only when it is
                // populated; if the list exists with every per-table option off, it is kept, and
                // SetSubsetVariableSelectionsFromMacroString will not replace it with the new
                // text.
                m_SelectedFactorTablesForMacro = (value == null) ? value : value.Trim();
                if (IsSelectedFactorsListPopulated())
                {
                    SelectedFactorTablesList = null;
                }
            }
        }

        public bool ShouldSerializeSelectedFactorTables()
        {
            // The macro gets factor tables only when some per-table option is on and the list
            // exists; otherwise they are omitted.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (IsSelectedFactorsListPopulated())
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public bool IsSelectedFactorsListPopulated()
        {
            // A list counts as populated only when it is non-null and at least one of the five
            // per-table output options is on; an existing list with every option off is treated as
            // absent.
            return (SelectedFactorTablesList != null) && (ReviewSummaryTables || ThreeDHistograms || CategorizedHistograms || DetailedTwoWayTables || InteractionPlotFrequencies);
        }

        public void ResetSelectedFactorsListOptions()
        {
            // Clears four of the per-table options; ReviewSummaryTables is left as it is, so
            // IsSelectedFactorsListPopulated can still be true afterwards if that option was on.
            ThreeDHistograms = CategorizedHistograms = DetailedTwoWayTables = InteractionPlotFrequencies = false;
            if (NumberofTables != null)
            {
                // DefaultText must hold an integer: Convert.ToInt32 returns 0 for a null string
                // and throws on non-numeric text. Example: "3" gives NSelectedFactorTables 1 and
                // the list ["1", null, null]; "1" or "0" leaves both untouched.
                int ntables = Convert.ToInt32(NumberofTables.DefaultText);
                if (ntables > 1)
                {
                    NSelectedFactorTables = 1;
                    SelectedFactorTablesList = new string[ntables];
                    SelectedFactorTablesList[0] = "1";
                }
            }
        }

        private short m_NSelectedFactorTables;
        /// <summary>
        /// Short value with no notification; it is set to 1 by ResetSelectedFactorsListOptions and
        /// otherwise only assigned from outside.
        /// </summary>
        public short NSelectedFactorTables
        {
            get
            {
                return m_NSelectedFactorTables;
            }
            set
            {
                m_NSelectedFactorTables = value;
            }
        }

        public virtual bool ShouldSerializeNSelectedFactorTables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private string m_FactorsHeader = "";
        [XmlIgnore]
        public string FactorsHeader
        {
            get
            {
                return m_FactorsHeader;
            }
            set
            {
                m_FactorsHeader = value;
                OnPropertyChanged("FactorsHeader");
            }
        }

        /// <summary>
        /// Auto-property with no change notification, so bound views do not see updates made in
        /// code.
        /// </summary>
        public bool UseSpecificTables { get; set; }

        public virtual bool ShouldSerializeUseSpecificTables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private string[] m_SpecifiedTables;
        public string[] SpecifiedTables
        {
            get
            {
                return m_SpecifiedTables;
            }
            set
            {
                // No equality check: every assignment, even of the same array or null, raises the
                // notification and runs the cleanup below.
                m_SpecifiedTables = value;
                OnPropertyChanged("SpecifiedTables");
                // When the parameters object is a BasCrosstabulationTables, its
                // OutputDocumentForDownstreamView is discarded on every change of the table list.
                if ((ParametersObject != null) && (ParametersObject is BasCrosstabulationTables))
                {
                    ((BasCrosstabulationTables)ParametersObject).OutputDocumentForDownstreamView = null;
                }
            }
        }

        /// <summary>
        /// Starts at -1, below any valid row index, so no row is treated as selected until one is
        /// chosen.
        /// </summary>
        private int m_ReviewDeleteTableSelectedIndex = -1;
        public int ReviewDeleteTableSelectedIndex
        {
            get
            {
                return m_ReviewDeleteTableSelectedIndex;
            }
            set
            {
                m_ReviewDeleteTableSelectedIndex = value;
                OnPropertyChanged("ReviewDeleteTableSelectedIndex");
            }
        }

        /// <summary>
        /// Omit ReviewDeleteTableSelectedIndex from the list of macro params.
        /// </summary>
        /// <returns>
        /// </returns>
        public virtual bool ShouldSerializeReviewDeleteTableSelectedIndex()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        /// <summary>
        /// One row of the review/delete table list: a selection flag and the table name, which
        /// matches a SpecifiedTables entry.
        /// </summary>
        public class FactorTableItem
        {
            public bool IsSelected { get; set; }
            public string TableName { get; set; }
        }

        [XmlIgnore]
        public ObservableCollection<FactorTableItem> SpecifiedTablesListViewOldCollection;
        private ObservableCollection<FactorTableItem> m_SpecifiedTablesListView;
        public ObservableCollection<FactorTableItem> SpecifiedTablesListView
        {
            get
            {
                return m_SpecifiedTablesListView;
            }
            set
            {
                m_SpecifiedTablesListView = value;
                OnPropertyChanged("SpecifiedTablesListView");
            }
        }

        /// <summary>
        /// Although this field is not shown in GUI, we still don't want any chance of it sneaking into any macro that runs under IDMClientTablesStubTableBanner sd,
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeSpecifiedTablesListView()
        {
            // Dropped from macros and kept in ordinary settings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Not written to macros; macros carry SpecifiedTableCombinations instead.
        /// </summary>
        /// <returns>
        /// </returns>
        public virtual bool ShouldSerializeSpecifiedTables()
        {
            // Dropped from macros, which carry SpecifiedTableCombinations instead; ordinary
            // settings keep the array itself.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnore]
        public Stats_TablesAndBanners Statistics = new Stats_TablesAndBanners();

        public bool StubAndBannerTable
        {
            get
            {
                return Statistics.m_StubAndBannerTable;
            }
            set
            {
                // Each option setter below returns early on an unchanged value, so PropertyChanged
                // fires only on a real change.
                if (Statistics.m_StubAndBannerTable == value)
                {
                    return;
                }
                Statistics.m_StubAndBannerTable = value;
                OnPropertyChanged("StubAndBannerTable");
            }
        }

        public bool ReviewSummaryTables
        {
            get
            {
                // Unlike the four options cleared in ResetSelectedFactorsListOptions, this one
                // survives that reset.
                return Statistics.m_ReviewSummaryTables;
            }
            set
            {
                if (Statistics.m_ReviewSummaryTables == value)
                {
                    return;
                }
                Statistics.m_ReviewSummaryTables = value;
                OnPropertyChanged("ReviewSummaryTables");
            }
        }

        public bool ThreeDHistograms
        {
            get
            {
                // One of the five options that IsSelectedFactorsListPopulated checks; the same
                // applies to the next three properties.
                return Statistics.m_ThreeDHistograms;
            }
            set
            {
                if (Statistics.m_ThreeDHistograms == value)
                {
                    return;
                }
                Statistics.m_ThreeDHistograms = value;
                OnPropertyChanged("ThreeDHistograms");
            }
        }

        public bool CategorizedHistograms
        {
            get
            {
                return Statistics.m_CategorizedHistograms;
            }
            set
            {
                if (Statistics.m_CategorizedHistograms == value)
                {
                    return;
                }
                Statistics.m_CategorizedHistograms = value;
                OnPropertyChanged("CategorizedHistograms");
            }
        }

        public bool DetailedTwoWayTables
        {
            get
            {
                return Statistics.m_DetailedTwoWayTables;
            }
            set
            {
                if (Statistics.m_DetailedTwoWayTables == value)
                {
                    return;
                }
                Statistics.m_DetailedTwoWayTables = value;
                OnPropertyChanged("DetailedTwoWayTables");
            }
        }

        public bool InteractionPlotFrequencies
        {
            get
            {
                return Statistics.m_InteractionPlotFrequencies;
            }
            set
            {
                if (Statistics.m_InteractionPlotFrequencies == value)
                {
                    return;
                }
                Statistics.m_InteractionPlotFrequencies = value;
                OnPropertyChanged("InteractionPlotFrequencies");
            }
        }

        public bool DisplayLongTextLabels
        {
            get
            {
                return Statistics.m_DisplayLongTextLabels;
            }
            set
            {
                if (Statistics.m_DisplayLongTextLabels == value)
                {
                    return;
                }
                Statistics.m_DisplayLongTextLabels = value;
                OnPropertyChanged("DisplayLongTextLabels");
            }
        }

        public bool IncludeMD
        {
            get
            {
                return Statistics.m_IncludeMD;
            }
            set
            {
                if (Statistics.m_IncludeMD == value)
                {
                    return;
                }
                Statistics.m_IncludeMD = value;
                OnPropertyChanged("IncludeMD");
            }
        }

        public bool DisplayPercentsInSeparateTables
        {
            get
            {
                return Statistics.m_DisplayPercentsInSeparateTables;
            }
            set
            {
                if (Statistics.m_DisplayPercentsInSeparateTables == value)
                {
                    return;
                }
                Statistics.m_DisplayPercentsInSeparateTables = value;
                OnPropertyChanged("DisplayPercentsInSeparateTables");
            }
        }

        public bool HightlightCounts
        {
            get
            {
                return Statistics.m_HightlightCounts;
            }
            set
            {
                if (Statistics.m_HightlightCounts == value)
                {
                    return;
                }
                Statistics.m_HightlightCounts = value;
                OnPropertyChanged("HightlightCounts");
            }
        }

        /// <summary>
        /// Threshold paired with HightlightCounts; no range check is applied here.
        /// </summary>
        public int HighlightCountsValue
        {
            get
            {
                return Statistics.m_HighlightCountsValue;
            }
            set
            {
                if (Statistics.m_HighlightCountsValue == value)
                {
                    return;
                }
                Statistics.m_HighlightCountsValue = value;
                OnPropertyChanged("HighlightCountsValue");
            }
        }

        public bool ExpectedFreqs
        {
            get
            {
                return Statistics.m_ExpectedFreqs;
            }
            set
            {
                if (Statistics.m_ExpectedFreqs == value)
                {
                    return;
                }
                Statistics.m_ExpectedFreqs = value;
                OnPropertyChanged("ExpectedFreqs");
            }
        }

        public bool ResidualFreqs
        {
            get
            {
                return Statistics.m_ResidualFreqs;
            }
            set
            {
                if (Statistics.m_ResidualFreqs == value)
                {
                    return;
                }
                Statistics.m_ResidualFreqs = value;
                OnPropertyChanged("ResidualFreqs");
            }
        }

        public bool PercentTotalCounts
        {
            get
            {
                return Statistics.m_PercentTotalCounts;
            }
            set
            {
                if (Statistics.m_PercentTotalCounts == value)
                {
                    return;
                }
                Statistics.m_PercentTotalCounts = value;
                // Keeps PercentagesOptionSelected equal to the OR of the three percent flags:
                // turning one on sets it, and turning one off clears it only when the other two
                // are off. Example: with row and total on, clearing total leaves it true.
                if (value)
                {
                    PercentagesOptionSelected = true;
                }
                else
                {
                    if ((PercentColumnCounts == false) && (PercentRowCounts == false))
                    {
                        PercentagesOptionSelected = false;
                    }
                }
                OnPropertyChanged("PercentTotalCounts");
            }
        }

        public bool PercentRowCounts
        {
            get
            {
                return Statistics.m_PercentRowCounts;
            }
            set
            {
                if (Statistics.m_PercentRowCounts == value)
                {
                    return;
                }
                Statistics.m_PercentRowCounts = value;
                // Same OR rule as PercentTotalCounts, with total and column counts as the other
                // two flags.
                if (value)
                {
                    PercentagesOptionSelected = true;
                }
                else
                {
                    if ((PercentTotalCounts == false) && (PercentColumnCounts == false))
                    {
                        PercentagesOptionSelected = false;
                    }
                }
                OnPropertyChanged("PercentRowCounts");
            }
        }

        public bool PercentColumnCounts
        {
            get
            {
                return Statistics.m_PercentColumnCounts;
            }
            set
            {
                if (Statistics.m_PercentColumnCounts == value)
                {
                    return;
                }
                Statistics.m_PercentColumnCounts = value;
                // Same OR rule, with total and row counts as the other two flags.
                if (value)
                {
                    PercentagesOptionSelected = true;
                }
                else
                {
                    if ((PercentTotalCounts == false) && (PercentRowCounts == false))
                    {
                        PercentagesOptionSelected = false;
                    }
                }
                OnPropertyChanged("PercentColumnCounts");
            }
        }

        public bool PearsonAndMLChiSquare
        {
            get
            {
                return Statistics.m_PearsonAndMLChiSquare;
            }
            set
            {
                if (Statistics.m_PearsonAndMLChiSquare == value)
                {
                    return;
                }
                Statistics.m_PearsonAndMLChiSquare = value;
                OnPropertyChanged("PearsonAndMLChiSquare");
            }
        }

        public bool FischerExactTable
        {
            get
            {
                return Statistics.m_FischerExactTable;
            }
            set
            {
                if (Statistics.m_FischerExactTable == value)
                {
                    return;
                }
                Statistics.m_FischerExactTable = value;
                OnPropertyChanged("FischerExactTable");
            }
        }

        public bool PhiCramersTable
        {
            get
            {
                return Statistics.m_PhiCramersTable;
            }
            set
            {
                if (Statistics.m_PhiCramersTable == value)
                {
                    return;
                }
                Statistics.m_PhiCramersTable = value;
                OnPropertyChanged("PhiCramersTable");
            }
        }

        public bool KendallsTauBandC
        {
            get
            {
                return Statistics.m_KendallsTauBandC;
            }
            set
            {
                if (Statistics.m_KendallsTauBandC == value)
                {
                    return;
                }
                Statistics.m_KendallsTauBandC = value;
                OnPropertyChanged("KendallsTauBandC");
            }
        }

        public bool Gamma
        {
            get
            {
                return Statistics.m_Gamma;
            }
            set
            {
                if (Statistics.m_Gamma == value)
                {
                    return;
                }
                Statistics.m_Gamma = value;
                OnPropertyChanged("Gamma");
            }
        }

        public bool SpearmanRankOrderCorrelation
        {
            get
            {
                return Statistics.m_SpearmanRankOrderCorrelation;
            }
            set
            {
                if (Statistics.m_SpearmanRankOrderCorrelation == value)
                {
                    return;
                }
                Statistics.m_SpearmanRankOrderCorrelation = value;
                OnPropertyChanged("SpearmanRankOrderCorrelation");
            }
        }

        public bool SomersD
        {
            get
            {
                return Statistics.m_SomersD;
            }
            set
            {
                if (Statistics.m_SomersD == value)
                {
                    return;
                }
                Statistics.m_SomersD = value;
                OnPropertyChanged("SomersD");
            }
        }

        public bool UncertaintyCoeffs
        {
            get
            {
                return Statistics.m_UncertaintyCoeffs;
            }
            set
            {
                if (Statistics.m_UncertaintyCoeffs == value)
                {
                    return;
                }
                Statistics.m_UncertaintyCoeffs = value;
                OnPropertyChanged("UncertaintyCoeffs");
            }
        }

        public bool OddsRatio
        {
            get
            {
                return Statistics.m_OddsRatio;
            }
            set
            {
                if (Statistics.m_OddsRatio == value)
                {
                    return;
                }
                Statistics.m_OddsRatio = value;
                OnPropertyChanged("OddsRatio");
            }
        }

        public double OddsRatioCI
        {
            get
            {
                return Statistics.m_OddsRatioCI;
            }
            set
            {
                // Exact double equality is used for the change check, and no range check is made
                // on the confidence value.
                if (Statistics.m_OddsRatioCI == value)
                {
                    return;
                }
                Statistics.m_OddsRatioCI = value;
                OnPropertyChanged("OddsRatioCI");
            }
        }

        public bool PercentagesOptionSelected
        {
            get
            {
                return Statistics.m_PercentagesOptionSelected;
            }
            set
            {
                // Can also be set directly, bypassing the OR rule kept by the three percent
                // setters.
                if (Statistics.m_PercentagesOptionSelected == value)
                {
                    return;
                }
                Statistics.m_PercentagesOptionSelected = value;
                OnPropertyChanged("PercentagesOptionSelected");
            }
        }

        private TextDisplay m_NumberofTwoWayTables;
        public TextDisplay NumberofTwoWayTables
        {
            get
            {
                return m_NumberofTwoWayTables;
            }
            set
            {
                // Reference comparison: a new TextDisplay with the same text still notifies, while
                // reassigning the same instance does not.
                if ((object)m_NumberofTwoWayTables == (object)value)
                {
                    return;
                }
                m_NumberofTwoWayTables = value;
                OnPropertyChanged("NumberofTwoWayTables");
            }
        }

        public virtual bool ShouldSerializeNumberofTwoWayTables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #region COMMANDS

        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first, then ten commands are created anew; calling this again
            // replaces earlier command instances, so bindings must read them after wiring.
            // ParametersObject is stored last.
            base.WireCommands(pMainParametersObject);
            SelectCodesCommand = new RelayCommand(SelectCodes);
            SelectReviewSummaryTablesCommand = new RelayCommand(SelectReviewSummaryTables);
            SelectReviewDeleteTablesCommand = new RelayCommand(SelectReviewDeleteTables);
            ReviewDeleteTablesOKCommand = new RelayCommand(ReviewDeleteTablesOK);
            ReviewDeleteTablesCancelCommand = new RelayCommand(ReviewDeleteTablesCancel);
            ReviewDeleteTablesDeleteCommand = new RelayCommand(ReviewDeleteTablesDelete);
            Select3DHistogramsCommand = new RelayCommand(Select3DHistograms);
            SelectCategorizedHistogramsCommand = new RelayCommand(SelectCategorizedHistograms);
            SelectDetailedTwowayTablesCommand = new RelayCommand(SelectDetailedTwowayTables);
            SelectInteractionPlotFrequenciesCommand = new RelayCommand(SelectInteractionPlotFrequencies);
            ParametersObject = pMainParametersObject;
        }

        [XmlIgnore]
        public RelayCommand SelectCodesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectReviewSummaryTablesCommand { get; private set; }


        [XmlIgnore]
        public RelayCommand SelectReviewDeleteTablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ReviewDeleteTablesOKCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ReviewDeleteTablesCancelCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ReviewDeleteTablesDeleteCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand Select3DHistogramsCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectCategorizedHistogramsCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectDetailedTwowayTablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand SelectInteractionPlotFrequenciesCommand { get; private set; }

        public void SelectCodes(object val)
        {
            // If ModelInterface is null or does not implement ITablesAndBanners, the call silently
            // does nothing; otherwise the command argument and this view model, wrapped in event
            // args, are passed to the model's handler. The nine methods below follow the same
            // pattern.
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectCodes(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void SelectReviewSummaryTables(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectReviewSummaryTables(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void SelectReviewDeleteTables(object val)
        {
            // Opens the review/delete flow; the OK, Cancel and Delete handlers below act within
            // it.
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectReviewDeleteTables(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void ReviewDeleteTablesOK(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_ReviewDeleteTablesOK(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void ReviewDeleteTablesCancel(object val)
        {
            // Cancellation is handled by the model; RestoreSpecifiedTablesListView is the helper
            // here that puts a saved list view back.
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_ReviewDeleteTablesCancel(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void ReviewDeleteTablesDelete(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_ReviewDeleteTablesDelete(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void Select3DHistograms(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_Select3DHistograms(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void SelectCategorizedHistograms(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectCategorizedHistograms(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void SelectDetailedTwowayTables(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectDetailedTwowayTables(val, new ViewModelEventArgs(this));
                }
            }
        }

        public void SelectInteractionPlotFrequencies(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is ITablesAndBanners)
                {
                    (ModelInterface as ITablesAndBanners).Parameters_event_SelectInteractionPlotFrequencies(val, new ViewModelEventArgs(this));
                }
            }
        }
        #endregion

        #region MISC_PROPERTIES

        /// <summary>
        /// Six entries by default; the setter replaces the array without notification or length
        /// check.
        /// </summary>
        private int[] m_VarListsWithVarSelections = new int[6];
        public int[] VarListsWithVarSelections
        {
            get { return m_VarListsWithVarSelections; }
            set { m_VarListsWithVarSelections = value; }
        }

        public virtual bool ShouldSerializeVarListsWithVarSelections()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        private TextDisplay m_NumberofTables;
        public TextDisplay NumberofTables
        {
            get
            {
                return m_NumberofTables;
            }
            set
            {
                // Reference comparison as in NumberofTwoWayTables; EnableReviewDeleteTables is
                // notified too because its getter reads this value.
                if ((object)m_NumberofTables == (object)value)
                {
                    return;
                }
                m_NumberofTables = value;
                OnPropertyChanged("NumberofTables");
                OnPropertyChanged("EnableReviewDeleteTables");
            }
        }

        //Not to be included in macros, only used in Review-Delete dialog
        private string m_ReviewDeleteTableDlgTitle;
        [XmlIgnore]
        public string ReviewDeleteTableDlgTitle
        {
            get
            {
                return m_ReviewDeleteTableDlgTitle;
            }
            set
            {
                m_ReviewDeleteTableDlgTitle = value;
                OnPropertyChanged("ReviewDeleteTableDlgTitle");
            }
        }

        public virtual bool ShouldSerializeNumberofTables()
        {
            // Dropped from macros and kept in ordinary settings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion


        #region FROM_INTERFACE

        /// <summary>
        /// The table count is the product of the sizes of all non-empty variable lists; empty lists
        /// count as factor 1 rather than zeroing the product. Example: lists of 3, 0 and 2 give 6;
        /// no selections at all give 1.
        /// </summary>
        public int ComputeNTablesFromVarSelections()
        {
            int nvartables = 1;
            int nvariables = FirstVariablesCount;
            // Reading FirstVariableString runs its getter, which may fill the cache or expand
            // macro table text as a side effect.
            if ((FirstVariableString != null) && (nvariables > 0))
            {
                nvartables *= nvariables;
            }
            if (SecondVariablesCount > 0)
            {
                nvartables *= SecondVariablesCount;
            }
            if (ThirdVariablesCount > 0)
            {
                nvartables *= ThirdVariablesCount;
            }
            if (FourthVariablesCount > 0)
            {
                nvartables *= FourthVariablesCount;
            }
            if (FifthVariablesCount > 0)
            {
                nvartables *= FifthVariablesCount;
            }
            if (SixthVariablesCount > 0)
            {
                nvartables *= SixthVariablesCount;
            }
            return nvartables;
        }

        /// <summary>
        /// Joins the non-sentinel tables with " | ", for example ["All Tables", "A B", "C D"] gives
        /// "A B | C D". SpecifiedTables must be non-null, because foreach over null throws.
        /// </summary>
        public string GetSpecifiedTablesString()
        {
            string specifiedtablesstring = "";
            int j = 1;
            foreach (var table in SpecifiedTables)
            {
                if (table != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                {
                    // The separator is chosen by array position, so it is left off only after the
                    // last entry of the array.
                    if (j < SpecifiedTables.Length)
                    {
                        specifiedtablesstring += string.Format("{0} | ", table);
                    }
                    else
                    {
                        specifiedtablesstring += string.Format("{0}", table);
                    }
                }
                j++;
            }
            return specifiedtablesstring;
        }

        public void RestoreSpecifiedTablesListView()
        {
            // Does nothing unless a saved collection exists; clearing the saved reference makes a
            // second call a no-op.
            if (SpecifiedTablesListViewOldCollection != null)
            {
                SpecifiedTablesListView = SpecifiedTablesListViewOldCollection;
                SpecifiedTablesListViewOldCollection = null;
                List<string> lov = new List<string>();
                // Rebuilds SpecifiedTables with the same sentinel rule as the macro path: the "All
                // Tables" entry appears only with more than one row. Every row's name is included
                // regardless of IsSelected, and NumberofTables is not updated here.
                if (SpecifiedTablesListView.Count > 1)
                {
                    lov.Add(ID_GETSELECTIONSDIALOG_ALLFACTORS);
                }
                foreach (var factorTable in SpecifiedTablesListView)
                {
                    lov.Add(factorTable.TableName);
                }
                SpecifiedTables = lov.ToArray();
            }
        }

        /// <summary>
        /// Collects the distinct variable names used across all specified tables. Example: ["All
        /// Tables", "\"A\" \"B\"", "\"A\" \"C\""] gives A, B and C. HashSet enumeration does not
        /// promise the original order, and null is returned instead of an empty array when no names
        /// are found.
        /// </summary>
        public string[] ChooseCodeVariablesFromSpecifiedTables()
        {
            List<string> lov = new List<string>();
            if (SpecifiedTables != null)
            {
                foreach (var table in SpecifiedTables)
                {
                    if (table != ID_GETSELECTIONSDIALOG_ALLFACTORS)
                    {
                        string[] result = Regex.Split(table, "\" \"");
                        if (result != null)
                        {
                            foreach (var variable in result)
                            {
                                string quotes = "\"";
                                // Spaces and quote characters are trimmed from both ends, undoing
                                // the split on quote-space-quote; pieces that end up blank are
                                // skipped.
                                string tableVar = variable.Trim(' ').Trim(quotes.ToArray());
                                if (tableVar.Trim() != "")
                                {
                                    lov.Add(tableVar);
                                }
                            }
                        }
                    }
                }
                // Duplicates are removed, since the same variable often appears in several tables.
                HashSet<string> uniqueFactorTables = new HashSet<string>(lov);
                lov = new List<string>();
                foreach (var factor in uniqueFactorTables)
                {
                    lov.Add(factor);
                }
            }
            if (lov.Count > 0)
            {
                return lov.ToArray();
            }
            return null;
        }


        /// <summary>
        /// Public field, so it is serialized like a property; the method below drops it only while
        /// recording a macro.
        /// </summary>
        public List<string> CrossTabVariableSelectionHistory;

        public virtual bool ShouldSerializeCrossTabVariableSelectionHistory()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion
    }
}
