/*
 * Holds the option settings for an analysis with ANOVA, post hoc and categorized plot options, as
 * a bindable view model that is also written to and read from XML. Most flags and numbers live in
 * one nested Statistics object, and wrapper properties expose them, raising PropertyChanged. Each
 * subset selection (categorized plots, factor lists, interaction plot, scatterplot, correlations,
 * grouping and post hoc variables) exists twice: as a string[] list used at run time, and as raw
 * text used for macro recording and loading. SetSubsetVariableSelectionsFromMacroString turns
 * pending raw text into lists, and the FirstVariableString getter calls it when it takes a
 * non-empty macro-supplied variable string. When IsFlagSet reports xmlrecordMacro, getters emit
 * quoted macro text and the ShouldSerialize methods narrow what is written; commands built in
 * WireCommands forward UI requests to a model implementing IBreakdownAOVATables.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Breakdown
{
    /// <summary>
    /// Abstract base that adds subset-selection state, statistic flags and command wiring to
    /// BasSpecifications. Field initializers create the per-option parameter objects, and the
    /// underscore properties read and write their array fields directly.
    /// </summary>
    public abstract class AOVAIndividualTables_Specifications
        : BasSpecifications
    {
        ////Import 6.4 properties for XML
        [XmlIgnore]
        public string m_CategorizedBoxWhiskerPlotVariableForMacro;
        /// <summary>
        /// The ForMacro fields hold raw, unparsed text for one subset selection each. The public
        /// string properties further down write them and, outside macro mode, return them.
        /// SetSubsetVariableSelectionsFromMacroString parses most of them into lists and then sets
        /// them back to null. XmlIgnore keeps the fields themselves out of XML, because their
        /// contents travel through those properties.
        /// </summary>
        [XmlIgnore]
        public string m_CategorizedHistogramsVariableForMacro;
        /// <summary>
        /// Space-separated factor tokens. Parsing pads the result with empty strings to
        /// SecondVariablesCount entries.
        /// </summary>
        [XmlIgnore]
        public string m_FactorVariableForMacro;
        [XmlIgnore]
        public string m_ReorderedFactorVariableForMacro;
        /// <summary>
        /// Space-separated group tokens, split into plain strings without any lookup through
        /// InputDescriptor. The correlation matrix field below is handled the same way.
        /// </summary>
        [XmlIgnore]
        public string m_WithinGroupCorrelationsSelectionsForMacro;
        [XmlIgnore]
        public string m_CorrelationMatrixSelectionsForMacro;
        [XmlIgnore]
        public string m_CategorizedNormalPPlotVariableForMacro;
        [XmlIgnore]
        public string m_CategorizedHalfNormalPPlotVariableForMacro;
        [XmlIgnore]
        public string m_CategorizedDetrendedNormalPPlotVariableForMacro;
        [XmlIgnore]
        public string m_Means_STDVsPlotVariableForMacro;
        [XmlIgnore]
        public string m_InteractionPlotVariableForMacro;
        /// <summary>
        /// Expected as two integers separated by '|', upper factor first, for example "2|1". Text
        /// with any other number of parts leaves the factors as they are.
        /// </summary>
        [XmlIgnore]
        public string m_InteractionPlotResultsSelectionForMacro;
        /// <summary>
        /// The parser gives true only for the exact text "1"; any other non-null text gives false.
        /// </summary>
        [XmlIgnore]
        public string m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro;
        /// <summary>
        /// Two variable lists separated by '|'. The part before the bar fills the first scatterplot
        /// list and the part after it fills the second.
        /// </summary>
        [XmlIgnore]
        public string m_CategorizedScatterplotVariablesForMacro;
        [XmlIgnore]
        public string m_DependentVariablesForPostHocTestsForMacro;
        /// <summary>
        /// Copied as-is into ThirdVariableString when that property is still null. The post hoc
        /// field above is copied into FourthVariableString the same way.
        /// </summary>
        [XmlIgnore]
        public string m_GroupingVariableForMacro;
        //=====================================



        public override string FirstVariableString
        {
            // The getter has two modes. When InputDescriptor exists and
            // UsePreviousVariableSelection is on, it returns the descriptor's first continuous
            // dependent variable text and does not cache it. Otherwise it returns
            // m_string_FirstVariable, filling that field first if it is null.
            get
            {
                // In this branch the cached field is neither read nor written, so a value assigned
                // through the setter is shadowed for as long as UsePreviousVariableSelection stays
                // on.
                if (InputDescriptor != null && UsePreviousVariableSelection)
                {
                    /* Set to value from initialize that matches required data type. */
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }
                else
                {
                    // Lazy fill. A non-null cached value, even an empty string, is returned as it
                    // is, and the sources below are not consulted again until the setter replaces
                    // it.
                    if (m_string_FirstVariable == null)
                    {
                        // Macro-supplied text takes precedence over the stored dependent variable
                        // list. Only a non-empty macro value triggers parsing of the pending
                        // subset strings, so their lists are built once the variables are known.
                        // VariablesSetViaMacro(0) is called twice here and is expected to give the
                        // same value both times.
                        if (VariablesSetViaMacro(0) != null)
                        {
                            /* Macro has been processed. */
                            m_string_FirstVariable = VariablesSetViaMacro(0);

                            // Import 6.4 codes
                            if (m_string_FirstVariable != null && m_string_FirstVariable != "")
                                SetSubsetVariableSelectionsFromMacroString();
                        }
                        else if (m_list_DependentVariable != null &&
                            InputDescriptor != null)
                        {
                            /* No preset value. Default text is based on previously selected variables. */
                            m_string_FirstVariable = InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);
                        }
                    }
                    // Can still return null when there is no macro value and either the dependent
                    // list or InputDescriptor is missing. The next read then tries the fill again.
                    return m_string_FirstVariable;
                }
            }
            // Changing the first variables invalidates everything chosen relative to them. The
            // setter therefore clears subset selections before storing the new text, rebuilds the
            // parsed list, drops derived values and notifies every dependent binding.
            set
            {
                // Runs first, so options that are on, and their lists, do not carry over into the
                // new variable selection. Options already off keep any list they hold.
                ResetSubsetVariableSelections();
                m_string_FirstVariable = value;
                // Nulling m_DependentVariable and FirstVariableCode forces both to be derived
                // again from the new text. StringToList refreshes m_list_DependentVariable by
                // reference, and the getter's fallback path reads that list later.
                m_DependentVariable = null;
                StringToList(value, ref m_list_DependentVariable);

                FirstVariableCode = null;

                // These notifications cover the variable text and display. Third and fourth
                // variable lists and displays follow because the reset above may have changed
                // them.
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");

                OnPropertyChanged("ThirdVariableList");
                OnPropertyChanged("ThirdVariableDisplay");

                OnPropertyChanged("FourthVariableList");
                OnPropertyChanged("FourthVariableDisplay");

                // for Macro
                OnPropertyChanged("VarsSelected");
                // Grouping-count, group-count and enablement properties are computed on every
                // read, so these notifications are the only way bound controls learn that they
                // changed after a variable change.
                OnPropertyChanged("TwoOrMoreGroupingVarsSelected");
                OnPropertyChanged("ThreeOrMoreGroupingVarsSelected");
                OnPropertyChanged("ThreeOrMoreGroupsSelected");
                OnPropertyChanged("EnableCategorizedPlots");

                OnPropertyChanged("EnableCategorizedHistograms");
                // The codes string itself is not changed here; the notification asks bound
                // controls to re-read it and its display text for the new variables.
                OnPropertyChanged("CodesForGroupingVars");
                OnPropertyChanged("CodesSelectedDisplay");
                OnPropertyChanged("CorrelationsEnabled");
                // Runs last, after all notifications have been raised.
                UnifyVariableDisplay();
            }
        }

        ////Import 6.4 properties for XML
        //This function parses the derived macro properties
        //and set the subset variable selections.
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            // Without an InputDescriptor nothing is parsed and every pending string stays in
            // place, so a later call made after the descriptor is set can still apply them.
            if (InputDescriptor == null)
                return;
            
            // For Mac OS X
            if (m_GroupingVariableForMacro != null && ThirdVariableString == null)
                ThirdVariableString = m_GroupingVariableForMacro;
            // Grouping and post hoc text is copied unparsed into ThirdVariableString and
            // FourthVariableString, and their ForMacro fields are not cleared here, unlike the
            // list blocks below.
            if (m_DependentVariablesForPostHocTestsForMacro != null && FourthVariableString == null)
                FourthVariableString = m_DependentVariablesForPostHocTestsForMacro;
            //==========================

            if (m_CategorizedBoxWhiskerPlotVariableForMacro != null && _CategorizedBoxWhiskerPlotVariableList == null)
            {
                // Each list block follows one pattern: parse only if raw text is pending and the
                // list is still null, then null the raw text. An existing list therefore wins over
                // macro text, and a second call does nothing for options already applied. The
                // string property setters null a list while its option is on, which lets new text
                // be applied on the next call.
                _CategorizedBoxWhiskerPlotVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedBoxWhiskerPlotVariableForMacro);
                m_CategorizedBoxWhiskerPlotVariableForMacro = null;
            }
            if (m_CategorizedHistogramsVariableForMacro != null && _CategorizedHistogramsVariableList == null)
            {
                _CategorizedHistogramsVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedHistogramsVariableForMacro);
                m_CategorizedHistogramsVariableForMacro = null;
            }

            if (m_CategorizedNormalPPlotVariableForMacro != null && _CategorizedNormalPPlotVariableList == null)
            {
                _CategorizedNormalPPlotVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedNormalPPlotVariableForMacro);
                m_CategorizedNormalPPlotVariableForMacro = null;
            }
            if (m_CategorizedHalfNormalPPlotVariableForMacro != null && _CategorizedHalfNormalPPlotVariableList == null)
            {
                _CategorizedHalfNormalPPlotVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedHalfNormalPPlotVariableForMacro);
                m_CategorizedHalfNormalPPlotVariableForMacro = null;
            }
            if (m_CategorizedDetrendedNormalPPlotVariableForMacro != null && _CategorizedDetrendedNormalPPlotVariableList == null)
            {
                _CategorizedDetrendedNormalPPlotVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedDetrendedNormalPPlotVariableForMacro);
                m_CategorizedDetrendedNormalPPlotVariableForMacro = null;
            }
            if (m_Means_STDVsPlotVariableForMacro != null && _Means_STDVsPlotVariableList == null)
            {
                _Means_STDVsPlotVariableList = InputDescriptor.VariablesStringToArray(m_Means_STDVsPlotVariableForMacro);
                m_Means_STDVsPlotVariableForMacro = null;
            }


            if (m_FactorVariableForMacro != null && _FactorVariableList == null)
            {
                // Factors are matched to grouping variables by position, so the array is sized by
                // SecondVariablesCount and pre-filled with empty strings for positions that are
                // not named.
                _FactorVariableList = new string[SecondVariablesCount];
                for (int i = 0; i < _FactorVariableList.Length; i++)
                    _FactorVariableList[i] = "";
                string[] factors = m_FactorVariableForMacro.Split(new char[] { ' ' });
                // Example: raw text "B A" with three grouping variables gives ["B", "A", ""]; with
                // one grouping variable it gives ["B"] and the extra token is dropped. Splitting
                // on single spaces turns double spaces into empty tokens, which the
                // FactorVariables getter skips when writing them back.
                for (int i = 0; i < factors.Length && i < _FactorVariableList.Length; i++)
                    _FactorVariableList[i] = factors[i];
                m_FactorVariableForMacro = null;
            }
            if (m_ReorderedFactorVariableForMacro != null && _ReorderedFactorVariableList == null)
            {
                _ReorderedFactorVariableList = InputDescriptor.VariablesStringToArray(m_ReorderedFactorVariableForMacro);
                m_ReorderedFactorVariableForMacro = null;
            }
            if (m_InteractionPlotVariableForMacro != null && _InteractionPlotVariableList == null)
            {
                _InteractionPlotVariableList = InputDescriptor.VariablesStringToArray(m_InteractionPlotVariableForMacro);
                m_InteractionPlotVariableForMacro = null;
            }

            // The parse runs only when both factors are exactly 0. The parameter object starts
            // them at -1, so this branch applies after something has zeroed them:
            // ResetSubsetVariableSelections, ClearAllSubsetVariableSelections, or the
            // InteractionPlotResultsSelection setter while InteractionPlot is on.
            if (m_InteractionPlotResultsSelectionForMacro != null &&
                _InteractionPlot_XaxisLowerFactor == 0 && _InteractionPlot_XaxisUpperFactor == 0)
            {
                // Example: "3|1" splits into two parts, giving upper factor 3 and lower factor 1.
                // Convert.ToInt32 accepts surrounding spaces such as "3 | 1" but throws
                // FormatException for a non-numeric part, and that exception propagates out of
                // this method.
                string[] var_ary = m_InteractionPlotResultsSelectionForMacro.Split(new char[] { '|' });
                if (var_ary.Length == 2)
                {
                    _InteractionPlot_XaxisUpperFactor = Convert.ToInt32(var_ary[0]);
                    _InteractionPlot_XaxisLowerFactor = Convert.ToInt32(var_ary[1]);
                }
                // The raw text is cleared even when it did not split into exactly two parts, so
                // malformed text is dropped rather than tried again.
                m_InteractionPlotResultsSelectionForMacro = null;
            }

            // Unlike the other blocks, this one has no guard on the current flag, so any pending
            // text overwrites it.
            if (m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro != null)
            {
                _InteractionPlot_DisplayAllGraphSegmentsFlag = m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro == "1" ? true : false;
                m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro = null;
            }

            // Requires both scatterplot lists to be null and at least two '|'-separated parts;
            // parts beyond the second are ignored.
            if (m_CategorizedScatterplotVariablesForMacro != null && _CategorizedScatterplotFirstVariableList == null && _CategorizedScatterplotSecondVariableList == null)
            {
                string[] var_ary = m_CategorizedScatterplotVariablesForMacro.Split(new char[] { '|' });
                if (var_ary != null && var_ary.Length >= 2)
                {
                    _CategorizedScatterplotFirstVariableList = InputDescriptor.VariablesStringToArray(var_ary[0]);
                    _CategorizedScatterplotSecondVariableList = InputDescriptor.VariablesStringToArray(var_ary[1]);
                }
            }

            if (m_WithinGroupCorrelationsSelectionsForMacro != null && _WithinGroupCorrelationsSelectionList == null)
            {
                // Tokens are stored as given, with no name lookup through InputDescriptor. The
                // correlation matrix block below does the same.
                _WithinGroupCorrelationsSelectionList = m_WithinGroupCorrelationsSelectionsForMacro.Split(new char[] { ' ' });
                m_WithinGroupCorrelationsSelectionsForMacro = null;
            }
            if (m_CorrelationMatrixSelectionsForMacro != null && _CorrelationMatrixSelectionList == null)
            {
                _CorrelationMatrixSelectionList = m_CorrelationMatrixSelectionsForMacro.Split(new char[] { ' ' });
                m_CorrelationMatrixSelectionsForMacro = null;
            }
        }

        ////Import 6.4 properties for XML
        //This function resets any subset variable selections.
        public void ResetSubsetVariableSelections()
        {
            // Each option that is on is switched off and its list, or related variable string, is
            // cleared. Options already off keep whatever list they hold.
            if (Subgroup)
            {
                // ThirdVariableString carries the subgroup variables, so it is cleared together
                // with the Subgroup flag.
                ThirdVariableString = null;
                Subgroup = false;
            }

            if (Posthoc)
            {
                FourthVariableString = null;
                Posthoc = false;
            }

            // The categorized plot blocks that follow all share this shape: null the plot's list,
            // then turn its flag off.
            if (CategorizedBoxAndWhiskerPlot)
            {
                _CategorizedBoxWhiskerPlotVariableList = null;
                CategorizedBoxAndWhiskerPlot = false;
            }

            if (CategorizedHistograms)
            {
                _CategorizedHistogramsVariableList = null;
                CategorizedHistograms = false;
            }

            if (CategorizedNormalPPlot)
            {
                _CategorizedNormalPPlotVariableList = null;
                CategorizedNormalPPlot = false;
            }

            if (CategorizedHalfNormalPPlot)
            {
                _CategorizedHalfNormalPPlotVariableList = null;
                CategorizedHalfNormalPPlot = false;
            }

            if (CategorizedDetrendedNormalPPlot)
            {
                _CategorizedDetrendedNormalPPlotVariableList = null;
                CategorizedDetrendedNormalPPlot = false;
            }

            if (MeansVsSTDVsPlot)
            {
                _Means_STDVsPlotVariableList = null;
                MeansVsSTDVsPlot = false;
            }

            // MarginalMeans owns the positional factor list, so turning it off drops the factor
            // names as well.
            if (MarginalMeans)
            {
                _FactorVariableList = null;
                MarginalMeans = false;
            }

            if (ReorderFactorsInTable)
            {
                _ReorderedFactorVariableList = null;
                ReorderFactorsInTable = false;
            }

            // The interaction reset zeroes both axis factors, not the -1 the parameter object
            // starts with, and sets the display flag to false; ClearAllSubsetVariableSelections
            // sets that flag to true instead. Zeroed factors are what the macro parser checks
            // before applying new factor text.
            if (InteractionPlot)
            {
                _InteractionPlotVariableList = null;
                _InteractionPlot_XaxisUpperFactor = 0;
                _InteractionPlot_XaxisLowerFactor = 0;
                _InteractionPlot_DisplayAllGraphSegmentsFlag = false;
                InteractionPlot = false;
            }

            // Both scatterplot lists are cleared together, because the macro parser fills them
            // only when both are null.
            if (CategorizedScatterplot)
            {
                _CategorizedScatterplotFirstVariableList = null;
                _CategorizedScatterplotSecondVariableList = null;
                CategorizedScatterplot = false;
            }

            if (WithinGroupCorrelations)
            {
                _WithinGroupCorrelationsSelectionList = null;
                WithinGroupCorrelations = false;
            }

            if (CorrelationMatrix)
            {
                _CorrelationMatrixSelectionList = null;
                CorrelationMatrix = false;
            }
        }


        /// <summary>
        /// Chooses the variable text used for macro output or saved settings.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // When recording a macro, the first and second variable displays are wrapped in
                // one pair of quotes and separated by " | ". Otherwise the base class field
                // m_VariablesStringForMacro is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    //Wrap entire string in a single set of quotes, and do not quote each individual label.
                    return "\"" + MacroValue(FirstVariableDisplay) + " | " + MacroValue(SecondVariableDisplay) + "\"";
                else
                    return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// This method and its siblings follow the XmlSerializer ShouldSerialize naming convention:
        /// returning false omits the matching property. Here UI-only state is left out while a
        /// macro is being recorded.
        /// </summary>
        public virtual bool ShouldSerializeEnableCodeSelection()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Codes string built from the selections for the grouping variables. It starts as an empty
        /// string, not null, so CodesSelectedDisplay shows nothing until codes are chosen.
        /// </summary>
        private string m_CodesforGroupingVars = "";

        public string CodesforGroupingVars
        {
            get
            {
                // Branch order matters: the default-settings flag is checked before the macro
                // flag, so when both are set the getter returns null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                {
                    /* Presently this property is always managed directly
                     * by the UI for settings for the currently selected
                     * variables. The variable selections depend on input
                     * data type. Therefore setting previously saved to a
                     * file would be inappropriate. Therefore it is always
                     * null and never serialized. */
                    return null;
                }
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.Funcs.CreateCodesStringForMacro(m_CodesforGroupingVars); /* Return the string as built from the UI selections. */
                else
                    return m_CodesforGroupingVars; /* Return the string as built from reading previously saved settings from a file. */
            }
            set
            {
                // Raises notifications even when the value is unchanged, and also refreshes
                // CodesSelectedDisplay, whose getter reads this property.
                m_CodesforGroupingVars = value;
                OnPropertyChanged("CodesforGroupingVars");
                OnPropertyChanged("CodesSelectedDisplay");
            }
        }

        /// <summary>
        /// Overrides the base property so that EnableCategorizedPlots and
        /// EnableCategorizedHistograms, whose getters read this flag, are notified too. Assigning
        /// the current value returns early without any notification.
        /// </summary>
        public override bool NotUsingWghtdMomnts
        {
            get { return m_NotUsingWghtdMomnts; }
            set
            {
                if (m_NotUsingWghtdMomnts == value) return;
                m_NotUsingWghtdMomnts = value;

                OnPropertyChanged("NotUsingWghtdMomnts");
                OnPropertyChanged("EnableCategorizedPlots");
                OnPropertyChanged("EnableCategorizedHistograms");
            }
        }

        private TextDisplay m_CodesSelectedDisplay = new TextDisplay();

        public TextDisplay CodesSelectedDisplay
        {
            get
            {
                // A new TextDisplay is built on every read. The empty default is returned when the
                // codes string is null or empty; otherwise the ID_SELECTED resource text fills all
                // three forms. Because the value comes through CodesforGroupingVars, the display
                // is also empty while the default-settings flag is set.
                TextDisplay display = new TextDisplay();

                if (!string.IsNullOrEmpty(CodesforGroupingVars))
                {
                    String textToken = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_SELECTED;
                    display = new TextDisplay( /* Default */ textToken, /* Long */ textToken, /* Short */ textToken);
                }
                return display;
            }
        }

        public virtual bool ShouldSerializeCodesSelectedDisplay()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool VarsSelected
        {
            // True only when at least one first variable and one second (grouping) variable are
            // chosen; zero of either gives false.
            get { return FirstVariablesCount > 0 && SecondVariablesCount > 0; }
        }

        public virtual bool ShouldSerializeVarsSelected()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool TwoOrMoreGroupingVarsSelected
        {
            get
            {
                // Example: two grouping variables give true and one gives false. The
                // FirstVariableString setter raises the change notification.
                if (SecondVariablesCount >= 2)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The group count is assigned from outside this class, and only ThreeOrMoreGroupsSelected
        /// reads it here. Assigning it raises no PropertyChanged, so bound controls see the change
        /// through the ThreeOrMoreGroupsSelected notification that the FirstVariableString setter
        /// sends.
        /// </summary>
        public int NGroups { get; set; }

        public virtual bool ShouldSerializeNGroups()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool ThreeOrMoreGroupsSelected
        {
            get
            {
                // Example: NGroups 2 gives false; 3 or more gives true.
                if (NGroups >= 3)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Computed flags like this one are omitted from macro output because they only drive
        /// control enablement.
        /// </summary>
        public virtual bool ShouldSerializeThreeOrMoreGroupsSelected()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeTwoOrMoreGroupingVarsSelected()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        
        public bool ThreeOrMoreGroupingVarsSelected
        {
            get
            {
                // Counts grouping variables, not groups: three grouping variables make this true
                // and make EnableCategorizedHistograms false.
                if (SecondVariablesCount >= 3)
                    return true;
                else
                    return false;
            }
        }

        public virtual bool ShouldSerializeThreeOrMoreGroupingVarsSelected()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool EnableCategorizedPlots
        {
            get
            {
                // Categorized plots need both kinds of variable selected and NotUsingWghtdMomnts
                // true. The non-short-circuit & evaluates both operands and gives the same result
                // as &&.
                if (VarsSelected & NotUsingWghtdMomnts)
                    return true;
                else
                    return false;
            }
        }

        public virtual bool ShouldSerializeEnableCategorizedPlots()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool EnableCategorizedHistograms
        {
            get
            {
                // Operator precedence makes this (VarsSelected & NotUsingWghtdMomnts) &&
                // !ThreeOrMoreGroupingVarsSelected. Example: one dependent and two grouping
                // variables, without weighted moments, gives true; adding a third grouping
                // variable gives false.
                if (VarsSelected & NotUsingWghtdMomnts && !ThreeOrMoreGroupingVarsSelected)
                    return true;
                else
                    return false;
            }
        }

        public virtual bool ShouldSerializeEnableCategorizedHistograms()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        //=================================

        public bool SummaryTableofStatistics
        {
            // Like most boolean options below, this reads and writes the shared Statistics object
            // and raises PropertyChanged only when the value actually changes.
            get { return Statistics.m_SummaryTableofStatistics; }
            set
            {
                if (Statistics.m_SummaryTableofStatistics == value) return;
                Statistics.m_SummaryTableofStatistics = value;

                OnPropertyChanged("SummaryTableofStatistics");
            }
        }
        
        public bool DetailedTwowayTables
        {
            get { return Statistics.m_DetailedTwowayTables; }
            set
            {
                if (Statistics.m_DetailedTwowayTables == value) return;
                Statistics.m_DetailedTwowayTables = value;

                OnPropertyChanged("DetailedTwowayTables");
            }
        }

        public bool ANOVA
        {
            get { return Statistics.m_ANOVA; }
            set
            {
                if (Statistics.m_ANOVA == value) return;
                Statistics.m_ANOVA = value;

                OnPropertyChanged("ANOVA");
            }
        }

        /// <summary>
        /// Kept out of XML. The selected type is written through the four boolean BoxWhisker
        /// properties instead, each mapping to one enum value.
        /// </summary>
        [XmlIgnore]
        public BoxWhisker BoxWhiskerType
        {
            get { return _BoxWhiskerType; }
            set
            {
                // Raises PropertyChanged for BoxWhiskerType only; the four boolean views that
                // depend on it get no notification of their own.
                _BoxWhiskerType = value;

                OnPropertyChanged("BoxWhiskerType");
            }
        }

        /// <summary>
        /// Defaults to median, quartiles and range, so BoxWhisker_Median_Quartiles_Range reads true
        /// on a new instance.
        /// </summary>
        private BoxWhisker _BoxWhiskerType = BoxWhisker.Median_Quartiles_Range;

        public virtual bool BoxWhisker_Median_Quartiles_Range
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Median_Quartiles_Range;
            }
            // Radio-button style: assigning true selects this type and assigning false is ignored.
            // So exactly one of the four properties is true, provided BoxWhiskerType holds one of
            // these four values.
            set
            {
                if (value)
                    BoxWhiskerType = BoxWhisker.Median_Quartiles_Range;
            }
        }

        public virtual bool BoxWhisker_Mean_SE_SD
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SE_SD;
            }
            set
            {
                if (value)
                    BoxWhiskerType = BoxWhisker.Mean_SE_SD;
            }
        }

        public virtual bool BoxWhisker_Mean_SD
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SD;
            }
            set
            {
                if (value)
                    BoxWhiskerType = BoxWhisker.Mean_SD;
            }
        }

        public virtual bool BoxWhisker_Mean_SE
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SE;
            }
            set
            {
                if (value)
                    BoxWhiskerType = BoxWhisker.Mean_SE;
            }
        }

        /// <summary>
        /// In macro mode only the selected box-whisker property is written. Outside macro mode all
        /// four are written, each with its current true or false value.
        /// </summary>
        public virtual bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Median_Quartiles_Range)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize.
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SE_SD)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize.
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SD)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize.
                return true;
            }
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SE)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize.
                return true;
            }
        }

        /// <summary>
        /// Turning this flag off leaves _CategorizedBoxWhiskerPlotVariableList in place. Within
        /// this class the list is cleared only by the reset, the clear method, or the string setter
        /// below while the flag is on.
        /// </summary>
        public bool CategorizedBoxAndWhiskerPlot
        {
            get
            {
                return Statistics.m_CategorizedBoxAndWhiskerPlot;
            }
            set
            {
                if (Statistics.m_CategorizedBoxAndWhiskerPlot == value) return;
                Statistics.m_CategorizedBoxAndWhiskerPlot = value;
                OnPropertyChanged("CategorizedBoxAndWhiskerPlot");
            }
        }

        /// <summary>
        /// Pass-through to the parameter object's array. Assigning raises no notification.
        /// </summary>
        public string[] _CategorizedBoxWhiskerPlotVariableList
        {
            get
            {
                return m_CategorizedBoxWhiskerPlotParams.m_VariableList;
            }
            set
            {
                m_CategorizedBoxWhiskerPlotParams.m_VariableList = value;
            }
        }

        /// <summary>
        /// Hidden while a macro is being recorded, when the string form
        /// CategorizedBoxWhiskerPlotVariables is written instead. Outside macro mode the list
        /// itself is serialized.
        /// </summary>
        public virtual bool ShouldSerialize_CategorizedBoxWhiskerPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CategorizedBoxWhiskerPlotVariables
        {
            get
            {
                // In macro mode InputDescriptor renders the list and the result is quoted.
                // Otherwise the raw pending text is returned, which is null once the macro parser
                // has consumed it.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedBoxWhiskerPlotVariableList)) + "\"";
                }
                else
                    return m_CategorizedBoxWhiskerPlotVariableForMacro;
            }
            set
            {
                // Stores raw text for later parsing. If the option is already on, the current list
                // is nulled so the next parser call rebuilds it from this text. If the option is
                // off when this runs, an existing list blocks the new text.
                m_CategorizedBoxWhiskerPlotVariableForMacro = value;
                if (CategorizedBoxAndWhiskerPlot)
                    _CategorizedBoxWhiskerPlotVariableList = null;
            }
        }

        /// <summary>
        /// In macro mode the variables are written only when the plot is enabled. Outside macro
        /// mode they are always written.
        /// </summary>
        public bool ShouldSerializeCategorizedBoxWhiskerPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedBoxAndWhiskerPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// Same list pattern as the box-whisker plot: the array lives in its own parameter object
        /// and is exposed without notifications.
        /// </summary>
        public string[] _CategorizedHistogramsVariableList
        {
            get
            {
                return m_CategorizedHistogramsParams.m_VariableList;
            }
            set
            {
                m_CategorizedHistogramsParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedHistogramsVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public bool CategorizedHistograms
        {
            get
            {
                return Statistics.m_CategorizedHistograms;
            }
            set
            {
                if (Statistics.m_CategorizedHistograms == value) return;
                Statistics.m_CategorizedHistograms = value;
                OnPropertyChanged("CategorizedHistograms");
            }
        }

        public string CategorizedHistogramsVariables
        {
            get
            {
                // Same scheme as CategorizedBoxWhiskerPlotVariables: quoted descriptor text in
                // macro mode, raw pending text otherwise, and the list is nulled on assignment
                // only while CategorizedHistograms is on.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedHistogramsVariableList)) + "\"";
                }
                else
                    return m_CategorizedHistogramsVariableForMacro;
            }
            set
            {
                m_CategorizedHistogramsVariableForMacro = value;
                if (CategorizedHistograms)
                    _CategorizedHistogramsVariableList = null;
            }
        }

        public bool ShouldSerializeCategorizedHistogramsVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHistograms)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// MarginalMeans owns _FactorVariableList: the reset and the string setter clear the factor
        /// list only while this flag is on.
        /// </summary>
        public bool MarginalMeans
        {
            get
            {
                return Statistics.m_MarginalMeans;
            }
            set
            {
                if (Statistics.m_MarginalMeans == value) return;
                Statistics.m_MarginalMeans = value;
                OnPropertyChanged("MarginalMeans");
            }
        }

        /// <summary>
        /// Positional factor names, one per grouping variable; an empty string marks a position
        /// with no factor.
        /// </summary>
        public string[] _FactorVariableList
        {
            get
            {
                return m_FactorVariables.m_VariableList;
            }
            set
            {
                m_FactorVariables.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_FactorVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string FactorVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null
                    && _FactorVariableList != null)
                {
                    // Builds a space-separated list of the non-empty factor names and trims the
                    // trailing space. Example: ["B", "", "A"] gives "B A", and a list of empty
                    // strings gives an empty quoted value. When the list is null the raw-text
                    // branch is used, even in macro mode.
                    String string_fact = "";
                    for (int i = 0; i < _FactorVariableList.Length; i++)
                        if (_FactorVariableList[i] != "")
                            string_fact += _FactorVariableList[i] + " ";

                    return "\"" + MacroValue(new TextDisplay(string_fact.Trim(), string_fact.Trim(), string_fact.Trim()))
                        + "\"";
                }
                else
                    return m_FactorVariableForMacro;
            }
            set
            {
                // Assigning text nulls the factor list only while MarginalMeans is on, so the
                // parser can rebuild it sized to the current grouping count.
                m_FactorVariableForMacro = value;

                if (MarginalMeans)
                    _FactorVariableList = null;
            }
        }

        public bool ShouldSerializeFactorVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (MarginalMeans)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// ReorderFactorsInTable owns _ReorderedFactorVariableList and gates its clearing in the
        /// reset and in the string setter.
        /// </summary>
        public bool ReorderFactorsInTable
        {
            get
            {
                return Statistics.m_ReorderFactorsInTable;
            }
            set
            {
                if (Statistics.m_ReorderFactorsInTable == value) return;
                Statistics.m_ReorderFactorsInTable = value;
                OnPropertyChanged("ReorderFactorsInTable");
            }
        }

        /// <summary>
        /// Ordered variable names for the reordered factor table, filled from macro text through
        /// InputDescriptor.VariablesStringToArray.
        /// </summary>
        public string[] _ReorderedFactorVariableList
        {
            get
            {
                return m_ReorderedFactorVariables.m_VariableList;
            }
            set
            {
                m_ReorderedFactorVariables.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_ReorderedFactorVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string ReorderedFactorVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null
                    && _ReorderedFactorVariableList != null)
                {
                    String string_fact = "";
                    // Unlike the factor list, this one is written as variable indexes rather than
                    // names: InputDescriptor looks up each name, and the indexes are joined with
                    // spaces and trimmed. Example: indexes [3, 1] give "3 1" inside quotes.
                    int[] iresults = InputDescriptor.GetVariableIndexesFromVariableNames(_ReorderedFactorVariableList);

                    for (int i = 0; i < iresults.Length; i++)
                        string_fact += iresults[i].ToString()
                            + " ";

                    return "\"" + MacroValue(new TextDisplay(string_fact.Trim(), string_fact.Trim(), string_fact.Trim()))
                        + "\"";
                }
                else
                    return m_ReorderedFactorVariableForMacro;
            }
            set
            {
                m_ReorderedFactorVariableForMacro = value;

                if (ReorderFactorsInTable)
                    _ReorderedFactorVariableList = null;
            }
        }

        public bool ShouldSerializeReorderedFactorVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ReorderFactorsInTable)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// WithinGroupCorrelations owns its selection list. ClearAllSubsetVariableSelections turns
        /// it off only when CorrelationsEnabled is true.
        /// </summary>
        public bool WithinGroupCorrelations
        {
            get
            {
                return Statistics.m_WithinGroupCorrelations;
            }
            set
            {
                if (Statistics.m_WithinGroupCorrelations == value) return;
                Statistics.m_WithinGroupCorrelations = value;
                OnPropertyChanged("WithinGroupCorrelations");
            }
        }

        /// <summary>
        /// Group selection tokens for within-group correlations, stored as plain strings and not
        /// resolved through InputDescriptor.
        /// </summary>
        public string[] _WithinGroupCorrelationsSelectionList
        {
            get
            {
                return m_WithinGroupCorrelationsSelections.m_SelectionList;
            }
            set
            {
                m_WithinGroupCorrelationsSelections.m_SelectionList = value;
            }
        }

        public virtual bool ShouldSerialize_WithinGroupCorrelationsSelectionList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string WithinGroupCorrelationsGroupSelection
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null
                    && _WithinGroupCorrelationsSelectionList != null)
                {
                    // Joins the non-empty tokens with single spaces, so empty tokens created by
                    // repeated spaces in parsed text are dropped. Example: ["1", "", "2"] becomes
                    // "1 2".
                    String string_var = "";
                    for (int i = 0; i < _WithinGroupCorrelationsSelectionList.Length; i++)
                        if (_WithinGroupCorrelationsSelectionList[i] != "")
                            string_var += _WithinGroupCorrelationsSelectionList[i] + " ";

                    return "\"" + MacroValue(new TextDisplay(string_var.Trim(), string_var.Trim(), string_var.Trim()))
                        + "\"";
                }
                else
                {
                    return m_WithinGroupCorrelationsSelectionsForMacro;
                }
            }
            set
            {
                // Nulls the selection list only while the option is on, so the parser can then
                // split the new text.
                m_WithinGroupCorrelationsSelectionsForMacro = value;
                if (WithinGroupCorrelations)
                    _WithinGroupCorrelationsSelectionList = null;
            }
        }

        /// <summary>
        /// Like the other paired ShouldSerialize methods, this writes the string form in macro mode
        /// only when its option is on.
        /// </summary>
        public bool ShouldSerializeWithinGroupCorrelationsGroupSelection()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (WithinGroupCorrelations)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        public bool CorrelationMatrix
        {
            get
            {
                return Statistics.m_CorrelationMatrix;
            }
            set
            {
                if (Statistics.m_CorrelationMatrix == value) return;
                Statistics.m_CorrelationMatrix = value;
                OnPropertyChanged("CorrelationMatrix");
            }
        }

        public string[] _CorrelationMatrixSelectionList
        {
            get
            {
                return m_CorrelationMatrixSelections.m_SelectionList;
            }
            set
            {
                m_CorrelationMatrixSelections.m_SelectionList = value;
            }
        }

        public virtual bool ShouldSerialize_CorrelationMatrixSelectionList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Mirrors WithinGroupCorrelationsGroupSelection, using the correlation matrix flag and its
        /// own selection list.
        /// </summary>
        public string CorrelationMatrixGroupSelection
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null
                    && _CorrelationMatrixSelectionList != null)
                {
                    String string_var = "";
                    for (int i = 0; i < _CorrelationMatrixSelectionList.Length; i++)
                        if (_CorrelationMatrixSelectionList[i] != "")
                            string_var += _CorrelationMatrixSelectionList[i] + " ";

                    return "\"" + MacroValue(new TextDisplay(string_var.Trim(), string_var.Trim(), string_var.Trim()))
                        + "\"";
                }
                else
                {
                    return m_CorrelationMatrixSelectionsForMacro;
                }
            }
            set
            {
                m_CorrelationMatrixSelectionsForMacro = value;

                if (CorrelationMatrix)
                    _CorrelationMatrixSelectionList = null;
            }
        }

        public bool ShouldSerializeCorrelationMatrixGroupSelection()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CorrelationMatrix)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// Plain data holder for the flags and numeric settings behind the wrapper properties.
        /// Field initializers set the values a new instance starts with.
        /// </summary>
        public class Stats_ANOVAIndividuals
        {
            public bool m_DetailedTwowayTables;
            public bool m_ANOVA;

            /// <summary>
            /// Options that start on: summary table, valid N, standard deviations, long text
            /// labels, confidence intervals on the means plot and post hoc availability. Every
            /// other flag starts false.
            /// </summary>
            public bool m_SummaryTableofStatistics = true;
            public bool m_CategorizedBoxAndWhiskerPlot;
            public bool m_CategorizedHistograms;
            public bool m_MarginalMeans;
            public bool m_ReorderFactorsInTable;
            public bool m_ValidN = true;
            public bool m_PercentValidN;
            public bool m_Sums;
            public bool m_PercentSums;
            public bool m_MinMax;
            public bool m_STDVs = true;
            public bool m_Variances;
            public bool m_StdErrMean;
            public bool m_ConfLimitsforMeans;
            public bool m_MedianAndQuartiles;
            public bool m_PercentileBoundaries;
            public bool m_DisplayLongVariableNames;
            public bool m_DisplayLongTextLabels = true;
            public bool m_Subgroup;
            public bool m_WelchsFTest;
            public bool m_LeveneTests;
            public bool m_BrownForsytheTests;
            public bool m_CategorizedNormalPPlot;
            public bool m_CategorizedHalfNormalPPlot;
            public bool m_CategorizedDetrendedNormalPPlot;
            public bool m_MeansVsSTDVsPlot;
            public bool m_InteractionPlot;
            public bool m_PlotConfidenceIntervalsForMeans = true;
            public bool m_Posthoc;
            public bool m_PostHocEnabled = true;
            public bool m_LSDTest;
            public bool m_ScheffeTest;
            public bool m_NewmanKeulsTest;
            public bool m_DuncansTest;
            public bool m_TukeyHSD;
            public bool m_TukeyHSDUnequalN;
            public bool m_ComputeSignificanceLevels;
            public bool m_ComputeCovariances;
            public bool m_ShowPairwiseN;
            public bool m_ShowPairwiseMeans;
            public bool m_ShowPairwiseStandardDeviations;
            public bool m_CategorizedScatterplot;
            public bool m_WithinGroupCorrelations;
            public bool m_CorrelationMatrix;

            /// <summary>
            /// Confidence levels are percentages (95), while the p-value and alpha are fractions
            /// (0.05). The percentile pair defaults to 10 and 90, and the setters store any value
            /// they receive.
            /// </summary>
            public double d_CLimitsforMeans = 95;
            public double d_FirstPercentile = 10;
            public double d_SecondPercentile = 90;
            public double d_p_ValueForHighlighting = 0.05;
            public double d_ConfidenceIntervalForMeansPlot = 95;
            public double d_AlphaForCriticalRanges = 0.05;
            /// <summary>
            /// Int16 holds values up to 32767, so the default of 8000 fits. MaxGrpForPosthoc
            /// exposes it read-only.
            /// </summary>
            public Int16 m_MaxGrpForPosthoc = 8000;
        }

        /// <summary>
        /// Excluded from XML as a whole; its values are serialized one by one through the public
        /// wrapper properties of this class.
        /// </summary>
        [XmlIgnore]
        public Stats_ANOVAIndividuals Statistics = new Stats_ANOVAIndividuals();

        /// <summary>
        /// Boolean wrappers skip the assignment and the notification when the value is unchanged,
        /// so setting the same value again during a load raises no extra PropertyChanged events.
        /// </summary>
        public bool ValidN
        {
            get { return Statistics.m_ValidN; }
            set
            {
                if (Statistics.m_ValidN == value) return;
                Statistics.m_ValidN = value;

                OnPropertyChanged("ValidN");
            }
        }

        public bool PercentValidN
        {
            get { return Statistics.m_PercentValidN; }
            set
            {
                if (Statistics.m_PercentValidN == value) return;
                Statistics.m_PercentValidN = value;

                OnPropertyChanged("PercentValidN");
            }
        }

        public bool Sums
        {
            get { return Statistics.m_Sums; }
            set
            {
                if (Statistics.m_Sums == value) return;
                Statistics.m_Sums = value;

                OnPropertyChanged("Sums");
            }
        }

        public bool PercentSums
        {
            get { return Statistics.m_PercentSums; }
            set
            {
                if (Statistics.m_PercentSums == value) return;
                Statistics.m_PercentSums = value;

                OnPropertyChanged("PercentSums");
            }
        }

        public bool MinMax
        {
            get { return Statistics.m_MinMax; }
            set
            {
                if (Statistics.m_MinMax == value) return;
                Statistics.m_MinMax = value;

                OnPropertyChanged("MinMax");
            }
        }

        public bool STDVs
        {
            get { return Statistics.m_STDVs; }
            set
            {
                if (Statistics.m_STDVs == value) return;
                Statistics.m_STDVs = value;

                OnPropertyChanged("STDVs");
            }
        }

        public bool Variances
        {
            get { return Statistics.m_Variances; }
            set
            {
                if (Statistics.m_Variances == value) return;
                Statistics.m_Variances = value;

                OnPropertyChanged("Variances");
            }
        }

        public bool StdErrMean
        {
            get { return Statistics.m_StdErrMean; }
            set
            {
                if (Statistics.m_StdErrMean == value) return;
                Statistics.m_StdErrMean = value;

                OnPropertyChanged("StdErrMean");
            }
        }

        public bool ConfLimitsforMeans
        {
            get { return Statistics.m_ConfLimitsforMeans; }
            set
            {
                if (Statistics.m_ConfLimitsforMeans == value) return;
                Statistics.m_ConfLimitsforMeans = value;

                OnPropertyChanged("ConfLimitsforMeans");
            }
        }

        /// <summary>
        /// The double-valued wrappers, this one included, have no equality check, so every
        /// assignment raises PropertyChanged, even one that repeats the current value.
        /// </summary>
        public double LimitsForMeans
        {
            get { return Statistics.d_CLimitsforMeans; }
            set 
            {
                Statistics.d_CLimitsforMeans = value;

                OnPropertyChanged("LimitsForMeans");
            }
        }

        public bool MedianAndQuartiles
        {
            get { return Statistics.m_MedianAndQuartiles; }
            set
            {
                if (Statistics.m_MedianAndQuartiles == value) return;
                Statistics.m_MedianAndQuartiles = value;

                OnPropertyChanged("MedianAndQuartiles");
            }
        }

        public bool PercentileBoundaries
        {
            get { return Statistics.m_PercentileBoundaries; }
            set
            {
                if (Statistics.m_PercentileBoundaries == value) return;
                Statistics.m_PercentileBoundaries = value;

                OnPropertyChanged("PercentileBoundaries");
            }
        }

        /// <summary>
        /// Pairs with SecondPercentile, with a default of 10 against 90.
        /// </summary>
        public double FirstPercentile
        {
            get { return Statistics.d_FirstPercentile; }
            set
            {
                Statistics.d_FirstPercentile = value;

                OnPropertyChanged("FirstPercentile");
            }
        }

        public double SecondPercentile
        {
            get { return Statistics.d_SecondPercentile; }
            set
            {
                Statistics.d_SecondPercentile = value;

                OnPropertyChanged("SecondPercentile");
            }
        }

        /// <summary>
        /// A fraction with a default of 0.05, unlike the percentage-based confidence settings.
        /// </summary>
        public double p_ValueForHighlighting
        {
            get { return Statistics.d_p_ValueForHighlighting; }
            set
            {
                Statistics.d_p_ValueForHighlighting = value;

                OnPropertyChanged("p_ValueForHighlighting");
            }
        }
        
        /// <summary>
        /// Percentage confidence level for the means plot, separate from LimitsForMeans even though
        /// both default to 95.
        /// </summary>
        public double ConfidenceIntervalForMeansPlot
        {
            get { return Statistics.d_ConfidenceIntervalForMeansPlot; }
            set
            {
                Statistics.d_ConfidenceIntervalForMeansPlot = value;

                OnPropertyChanged("ConfidenceIntervalForMeansPlot");
            }
        }

        public bool WelchsFTest
        {
            get { return Statistics.m_WelchsFTest; }
            set
            {
                if (Statistics.m_WelchsFTest == value) return;
                Statistics.m_WelchsFTest = value;

                OnPropertyChanged("WelchsFTest");
            }
        }

        public bool LeveneTests
        {
            get { return Statistics.m_LeveneTests; }
            set
            {
                if (Statistics.m_LeveneTests == value) return;
                Statistics.m_LeveneTests = value;

                OnPropertyChanged("LeveneTests");
            }
        }

        public bool BrownForsytheTests
        {
            get { return Statistics.m_BrownForsytheTests; }
            set
            {
                if (Statistics.m_BrownForsytheTests == value) return;
                Statistics.m_BrownForsytheTests = value;

                OnPropertyChanged("BrownForsytheTests");
            }
        }

        public bool CategorizedNormalPPlot
        {
            get
            {
                return Statistics.m_CategorizedNormalPPlot;
            }
            set
            {
                if (Statistics.m_CategorizedNormalPPlot == value) return;
                Statistics.m_CategorizedNormalPPlot = value;
                OnPropertyChanged("CategorizedNormalPPlot");
            }
        }

        /// <summary>
        /// Normal probability plot list, following the same pending-text and list scheme as the
        /// other categorized plots.
        /// </summary>
        public string[] _CategorizedNormalPPlotVariableList
        {
            get
            {
                return m_CategorizedNormalPPlotParams.m_VariableList;
            }
            set
            {
                m_CategorizedNormalPPlotParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedNormalPPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CategorizedNormalPPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedNormalPPlotVariableList)) + "\"";
                }
                else
                    return m_CategorizedNormalPPlotVariableForMacro;
            }
            set
            {
                // Nulls the list only while CategorizedNormalPPlot is on. The half-normal and
                // detrended variants below repeat this pattern with their own flags.
                m_CategorizedNormalPPlotVariableForMacro = value;
                if (CategorizedNormalPPlot)
                    _CategorizedNormalPPlotVariableList = null;
            }
        }

        public bool ShouldSerializeCategorizedNormalPPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedNormalPPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        public bool CategorizedHalfNormalPPlot
        {
            get
            {
                return Statistics.m_CategorizedHalfNormalPPlot;
            }
            set
            {
                if (Statistics.m_CategorizedHalfNormalPPlot == value) return;
                Statistics.m_CategorizedHalfNormalPPlot = value;
                OnPropertyChanged("CategorizedHalfNormalPPlot");
            }
        }

        /// <summary>
        /// Half-normal plot list with the same serialization split: the array is written outside
        /// macro mode and the quoted string form inside it.
        /// </summary>
        public string[] _CategorizedHalfNormalPPlotVariableList
        {
            get
            {
                return m_CategorizedHalfNormalPPlotParams.m_VariableList;
            }
            set
            {
                m_CategorizedHalfNormalPPlotParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedHalfNormalPPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CategorizedHalfNormalPPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedHalfNormalPPlotVariableList)) + "\"";
                }
                else
                    return m_CategorizedHalfNormalPPlotVariableForMacro;
            }
            set
            {
                m_CategorizedHalfNormalPPlotVariableForMacro = value;
                if (CategorizedHalfNormalPPlot)
                    _CategorizedHalfNormalPPlotVariableList = null;
            }
        }

        public bool ShouldSerializeCategorizedHalfNormalPPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHalfNormalPPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        public bool CategorizedDetrendedNormalPPlot
        {
            get
            {
                return Statistics.m_CategorizedDetrendedNormalPPlot;
            }
            set
            {
                if (Statistics.m_CategorizedDetrendedNormalPPlot == value) return;
                Statistics.m_CategorizedDetrendedNormalPPlot = value;
                OnPropertyChanged("CategorizedDetrendedNormalPPlot");
            }
        }

        /// <summary>
        /// Detrended normal plot list, cleared by the reset only while
        /// CategorizedDetrendedNormalPPlot is on.
        /// </summary>
        public string[] _CategorizedDetrendedNormalPPlotVariableList
        {
            get
            {
                return m_CategorizedDetrendedNormalPPlotParams.m_VariableList;
            }
            set
            {
                m_CategorizedDetrendedNormalPPlotParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedDetrendedNormalPPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CategorizedDetrendedNormalPPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedDetrendedNormalPPlotVariableList)) + "\"";
                }
                else
                    return m_CategorizedDetrendedNormalPPlotVariableForMacro;
            }
            set
            {
                m_CategorizedDetrendedNormalPPlotVariableForMacro = value;
                if (CategorizedDetrendedNormalPPlot)
                    _CategorizedDetrendedNormalPPlotVariableList = null;
            }
        }

        public bool ShouldSerializeCategorizedDetrendedNormalPPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedDetrendedNormalPPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// The list for this option is _Means_STDVsPlotVariableList, whose name differs from the
        /// flag's; the reset and the string setter pair them.
        /// </summary>
        public bool MeansVsSTDVsPlot
        {
            get
            {
                return Statistics.m_MeansVsSTDVsPlot;
            }
            set
            {
                if (Statistics.m_MeansVsSTDVsPlot == value) return;
                Statistics.m_MeansVsSTDVsPlot = value;
                OnPropertyChanged("MeansVsSTDVsPlot");
            }
        }

        public string[] _Means_STDVsPlotVariableList
        {
            get
            {
                return m_Means_STDVsPlotParams.m_VariableList;
            }
            set
            {
                m_Means_STDVsPlotParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_Means_STDVsPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string Means_STDVsPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_Means_STDVsPlotVariableList)) + "\"";
                }
                else
                    return m_Means_STDVsPlotVariableForMacro;
            }
            set
            {
                m_Means_STDVsPlotVariableForMacro = value;
                if (MeansVsSTDVsPlot)
                    _Means_STDVsPlotVariableList = null;
            }
        }

        public bool ShouldSerializeMeans_STDVsPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (MeansVsSTDVsPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// InteractionPlot owns the interaction list, both axis factors and the display-all flag,
        /// and the reset clears all four when the plot is on.
        /// </summary>
        public bool InteractionPlot
        {
            get
            {
                return Statistics.m_InteractionPlot;
            }
            set
            {
                if (Statistics.m_InteractionPlot == value) return;
                Statistics.m_InteractionPlot = value;
                OnPropertyChanged("InteractionPlot");
            }
        }

        public string[] _InteractionPlotVariableList
        {
            get
            {
                return m_InteractionPlotParams.m_VariableList;
            }
            set
            {
                m_InteractionPlotParams.m_VariableList = value;
            }
        }

        public virtual bool ShouldSerialize_InteractionPlotVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string InteractionPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_InteractionPlotVariableList)) + "\"";
                }
                else
                    return m_InteractionPlotVariableForMacro;
            }
            set
            {
                m_InteractionPlotVariableForMacro = value;
                if (InteractionPlot)
                    _InteractionPlotVariableList = null;
            }
        }

        public bool ShouldSerializeInteractionPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (InteractionPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// Axis factors read -1 on a new instance and 0 after a reset or clear. The macro parser
        /// applies new factor text only when both are 0.
        /// </summary>
        public int _InteractionPlot_XaxisUpperFactor
        {
            get
            {
                return m_InteractionPlotParams.xaxis_UpperFactor;
            }
            set
            {
                m_InteractionPlotParams.xaxis_UpperFactor = value;
            }
        }

        public virtual bool ShouldSerialize_InteractionPlot_XaxisUpperFactor()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public int _InteractionPlot_XaxisLowerFactor
        {
            get
            {
                return m_InteractionPlotParams.xaxis_LowerFactor;
            }
            set
            {
                m_InteractionPlotParams.xaxis_LowerFactor = value;
            }
        }

        public virtual bool ShouldSerialize_InteractionPlot_XaxisLowerFactor()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Starts at -1. It is not part of InteractionPlotResultsSelection, so macro text carries
        /// only the two axis factors.
        /// </summary>
        public int _InteractionPlot_LinePattern
        {
            get
            {
                return m_InteractionPlotParams.LinePattern;
            }
            set
            {
                m_InteractionPlotParams.LinePattern = value;
            }
        }

        public virtual bool ShouldSerialize_InteractionPlot_LinePattern()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string InteractionPlotResultsSelection
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    // Each factor is wrapped in a TextDisplay so MacroValue can format it. The two
                    // results are joined by " | " with the upper factor first, the same order the
                    // parser reads them in.
                    string upperFactor = _InteractionPlot_XaxisUpperFactor.ToString();
                    string lowerFactor = _InteractionPlot_XaxisLowerFactor.ToString();

                    return "\"" + MacroValue(new TextDisplay(upperFactor, upperFactor, upperFactor))
                        + " | " + MacroValue(new TextDisplay(lowerFactor, lowerFactor, lowerFactor)) + "\"";
                }
                else
                    return m_InteractionPlotResultsSelectionForMacro;
            }
            set
            {
                // While InteractionPlot is on, both factors are zeroed so the next parser call
                // will apply this text. With the option off, the factors keep their values and
                // block that parse unless they are already 0.
                m_InteractionPlotResultsSelectionForMacro = value;
                if (InteractionPlot)
                {
                    _InteractionPlot_XaxisUpperFactor = 0;
                    _InteractionPlot_XaxisLowerFactor = 0;
                }
            }
        }

        public bool ShouldSerializeInteractionPlotResultsSelection()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (InteractionPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                return true;
            }
        }

        public bool _InteractionPlot_DisplayAllGraphSegmentsFlag
        {
            get
            {
                return m_InteractionPlotParams.m_DisplayallSegementsinOneLine;
            }
            set
            {
                m_InteractionPlotParams.m_DisplayallSegementsinOneLine = value;
                // Unlike the other underscore pass-through properties, this one raises
                // PropertyChanged on every assignment, even an unchanged one.
                OnPropertyChanged("_InteractionPlot_DisplayAllGraphSegmentsFlag");
            }
        }

        public virtual bool ShouldSerialize_InteractionPlot_DisplayAllGraphSegmentsFlag()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string InteractionPlotSelectionOption
        {
            get
            {
                // Emits "1" or "0" in quotes; the parser treats only "1" as true.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return "\"" + MacroValue(_InteractionPlot_DisplayAllGraphSegmentsFlag ? new TextDisplay("1", "1", "1") : new TextDisplay("0", "0", "0"))
                        + "\"";
                else
                    return m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro;
            }
            set
            {
                // Assigning text while InteractionPlot is on resets the flag to false until the
                // parser applies the text. The parser sets the flag from the text even when the
                // option is off.
                m_InteractionPlot_DisplayAllGraphSegmentsFlag_ForMacro = value;
                if (InteractionPlot)
                    _InteractionPlot_DisplayAllGraphSegmentsFlag = false;
            }
        }

        public bool ShouldSerializeInteractionPlotSelectionOption()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (InteractionPlot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// Starts true on a new instance and goes with ConfidenceIntervalForMeansPlot.
        /// </summary>
        public bool PlotConfidenceIntervalsForMeans
        {
            get { return Statistics.m_PlotConfidenceIntervalsForMeans; }
            set
            {
                if (Statistics.m_PlotConfidenceIntervalsForMeans == value) return;
                Statistics.m_PlotConfidenceIntervalsForMeans = value;

                OnPropertyChanged("PlotConfidenceIntervalsForMeans");
            }
        }

        /// <summary>
        /// Posthoc owns FourthVariableString, which holds the post hoc dependent variables; the
        /// reset and clear methods null that string only while this flag is on.
        /// </summary>
        public bool Posthoc
        {
            get
            {
                return Statistics.m_Posthoc;
            }
            set
            {
                if (Statistics.m_Posthoc == value) return;
                Statistics.m_Posthoc = value;
                OnPropertyChanged("Posthoc");
            }
        }

        /// <summary>
        /// The pairwise and significance flags that follow are independent of the subset
        /// selections, and neither the reset nor the clear method changes them.
        /// </summary>
        public bool ComputeSignificanceLevels
        {
            get { return Statistics.m_ComputeSignificanceLevels; }
            set
            {
                if (Statistics.m_ComputeSignificanceLevels == value) return;
                Statistics.m_ComputeSignificanceLevels = value;

                OnPropertyChanged("ComputeSignificanceLevels");
            }
        }

        public bool ComputeCovariances
        {
            get { return Statistics.m_ComputeCovariances; }
            set
            {
                if (Statistics.m_ComputeCovariances == value) return;
                Statistics.m_ComputeCovariances = value;

                OnPropertyChanged("ComputeCovariances");
            }
        }

        public bool ShowPairwiseN
        {
            get { return Statistics.m_ShowPairwiseN; }
            set
            {
                if (Statistics.m_ShowPairwiseN == value) return;
                Statistics.m_ShowPairwiseN = value;

                OnPropertyChanged("ShowPairwiseN");
            }
        }

        public bool ShowPairwiseMeans
        {
            get { return Statistics.m_ShowPairwiseMeans; }
            set
            {
                if (Statistics.m_ShowPairwiseMeans == value) return;
                Statistics.m_ShowPairwiseMeans = value;

                OnPropertyChanged("ShowPairwiseMeans");
            }
        }

        public bool ShowPairwiseStandardDeviations
        {
            get { return Statistics.m_ShowPairwiseStandardDeviations; }
            set
            {
                if (Statistics.m_ShowPairwiseStandardDeviations == value) return;
                Statistics.m_ShowPairwiseStandardDeviations = value;

                OnPropertyChanged("ShowPairwiseStandardDeviations");
            }
        }
        
        public bool CategorizedScatterplot
        {
            get
            {
                return Statistics.m_CategorizedScatterplot;
            }
            set
            {
                if (Statistics.m_CategorizedScatterplot == value) return;
                Statistics.m_CategorizedScatterplot = value;
                OnPropertyChanged("CategorizedScatterplot");
            }
        }

        /// <summary>
        /// The two scatterplot lists are set and cleared as a pair; the setter of
        /// CategorizedScatterplotVariables fills both at once.
        /// </summary>
        public string[] _CategorizedScatterplotFirstVariableList
        {
            get
            {
                return m_CategorizedScatterplotParams.m_FirstVariableList;
            }
            set
            {
                m_CategorizedScatterplotParams.m_FirstVariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedScatterplotFirstVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string[] _CategorizedScatterplotSecondVariableList
        {
            get
            {
                return m_CategorizedScatterplotParams.m_SecondVariableList;
            }
            set
            {
                m_CategorizedScatterplotParams.m_SecondVariableList = value;
            }
        }

        public virtual bool ShouldSerialize_CategorizedScatterplotSecondVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public string CategorizedScatterplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    // Both lists are rendered through InputDescriptor, joined by " | " and wrapped
                    // in one pair of quotes, first list first.
                    return "\"" + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedScatterplotFirstVariableList))
                        + " | " + MacroValue(InputDescriptor.TextDisplayForVariables(_CategorizedScatterplotSecondVariableList)) + "\"";
                }
                else
                    return m_CategorizedScatterplotVariablesForMacro;
            }
            set
            {
                // Unlike the other string setters, this one keeps the raw text and also parses it
                // at once when InputDescriptor exists, replacing both lists whether or not
                // CategorizedScatterplot is on. Without a descriptor, parsing waits for the macro
                // parser, which fills the lists only when both are null.
                m_CategorizedScatterplotVariablesForMacro = value;
                if (m_CategorizedScatterplotVariablesForMacro != null && InputDescriptor != null)
                {
                    // Example: "X Y | Z" splits into "X Y " and " Z"; each part goes to
                    // VariablesStringToArray, which handles any spaces.
                    string[] var_ary = m_CategorizedScatterplotVariablesForMacro.Split(new char[] { '|' });
                    if (var_ary != null && var_ary.Length >= 2)
                    {
                        _CategorizedScatterplotFirstVariableList = InputDescriptor.VariablesStringToArray(var_ary[0]);
                        _CategorizedScatterplotSecondVariableList = InputDescriptor.VariablesStringToArray(var_ary[1]);
                    }
                }
            }
        }

        public bool ShouldSerializeCategorizedScatterplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedScatterplot)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        //For Mac OS X generated output code
        //"If POSTHOC is specified, the only analysis option that will be performed is the POST HOC analysis."
        public string DependentVariablesForPostHocTests
        {
            get
            {
                // Macro output quotes MacroValue of FourthVariableString, so the post hoc
                // variables travel in the fourth variable slot rather than in a list of their own.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return "\"" + MacroValue(FourthVariableString) + "\"";
                else
                    return m_DependentVariablesForPostHocTestsForMacro;
            }
            set
            {
                // Nulls FourthVariableString only while Posthoc is on, so the parser can then copy
                // the new text into it.
                m_DependentVariablesForPostHocTestsForMacro = value;
                if (Posthoc)
                    FourthVariableString = null;
            }
        }
        //'POSTHOC=' "text" dependent variables to compute post hoc tests
        //'Y=' "list of variable numbers" post hoc variables

        public bool ShouldSerializeDependentVariablesForPostHocTests()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (Posthoc)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        /// <summary>
        /// The post hoc tests are separate booleans. ClearAllSubsetVariableSelections turns them
        /// off only when Posthoc was on, and ResetSubsetVariableSelections leaves them as they are.
        /// </summary>
        public bool LSDTest
        {
            get { return Statistics.m_LSDTest; }
            set
            {
                if (Statistics.m_LSDTest == value) return;
                Statistics.m_LSDTest = value;

                OnPropertyChanged("LSDTest");
            }
        }
        
        public bool ScheffeTest
        {
            get { return Statistics.m_ScheffeTest; }
            set
            {
                if (Statistics.m_ScheffeTest == value) return;
                Statistics.m_ScheffeTest = value;

                OnPropertyChanged("ScheffeTest");
            }
        }

        public bool NewmanKeulsTest
        {
            get { return Statistics.m_NewmanKeulsTest; }
            set
            {
                if (Statistics.m_NewmanKeulsTest == value) return;
                Statistics.m_NewmanKeulsTest = value;

                OnPropertyChanged("NewmanKeulsTest");
            }
        }

        public bool DuncansTest
        {
            get { return Statistics.m_DuncansTest; }
            set
            {
                if (Statistics.m_DuncansTest == value) return;
                Statistics.m_DuncansTest = value;

                OnPropertyChanged("DuncansTest");
            }
        }

        public bool TukeyHSD
        {
            get { return Statistics.m_TukeyHSD; }
            set
            {
                if (Statistics.m_TukeyHSD == value) return;
                Statistics.m_TukeyHSD = value;

                OnPropertyChanged("TukeyHSD");
            }
        }

        public bool TukeyHSDUnequalN
        {
            get { return Statistics.m_TukeyHSDUnequalN; }
            set
            {
                if (Statistics.m_TukeyHSDUnequalN == value) return;
                Statistics.m_TukeyHSDUnequalN = value;

                OnPropertyChanged("TukeyHSDUnequalN");
            }
        }

        /// <summary>
        /// Starts true; within this class only its own setter changes it.
        /// </summary>
        public bool PostHocEnabled
        {
            get { return Statistics.m_PostHocEnabled; }
            set
            {
                if (Statistics.m_PostHocEnabled == value) return;
                Statistics.m_PostHocEnabled = value;

                OnPropertyChanged("PostHocEnabled");
            }
        }

        public bool CorrelationsEnabled
        {
            // Correlation options need at least two first variables. The setter discards the
            // value, so the result always comes from FirstVariablesCount, and the
            // FirstVariableString setter raises the notification.
            get { return FirstVariablesCount >= 2; }
            set { }
        }

        public Int16 MaxGrpForPosthoc
        {
            // Read-only here: with no setter, the default of 8000 can change only through
            // Statistics directly.
            get { return Statistics.m_MaxGrpForPosthoc; }
        }

        /// <summary>
        /// Alpha for critical ranges, a fraction like p_ValueForHighlighting; assignments always
        /// notify.
        /// </summary>
        public double AlphaForCriticalRanges
        {
            get { return Statistics.d_AlphaForCriticalRanges; }
            set
            {
                Statistics.d_AlphaForCriticalRanges = value;

                OnPropertyChanged("AlphaForCriticalRanges");
            }
        }

        /// <summary>
        /// Display option; none of the reset, clear or macro parsing methods touch it.
        /// </summary>
        public bool DisplayLongVariableNames
        {
            get { return Statistics.m_DisplayLongVariableNames; }
            set
            {
                if (Statistics.m_DisplayLongVariableNames == value) return;
                Statistics.m_DisplayLongVariableNames = value;

                OnPropertyChanged("DisplayLongVariableNames");
            }
        }

        public bool DisplayLongTextLabels
        {
            get { return Statistics.m_DisplayLongTextLabels; }
            set
            {
                if (Statistics.m_DisplayLongTextLabels == value) return;
                Statistics.m_DisplayLongTextLabels = value;

                OnPropertyChanged("DisplayLongTextLabels");
            }
        }

        /// <summary>
        /// Subgroup owns ThirdVariableString, which GroupingVariable writes in macro form.
        /// </summary>
        public bool Subgroup
        {
            get
            {
                return Statistics.m_Subgroup;
            }
            set
            {
                if (Statistics.m_Subgroup == value) return;
                Statistics.m_Subgroup = value;
                OnPropertyChanged("Subgroup");
            }
        }

        public string GroupingVariable
        {
            get
            {
                // Macro output is the quoted MacroValue of ThirdVariableString. Otherwise the
                // getter returns the raw text waiting to be copied into it.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return "\"" + MacroValue(ThirdVariableString) + "\"";
                else
                    return m_GroupingVariableForMacro;
            }
            set
            {
                // Nulls ThirdVariableString only while Subgroup is on, because the parser copies
                // the text across only when ThirdVariableString is null.
                m_GroupingVariableForMacro = value;
                if (Subgroup)
                    ThirdVariableString = null;
            }
        }

        /// <summary>
        /// In macro mode the grouping variable is written only when Subgroup is on; outside macro
        /// mode it is always written.
        /// </summary>
        public bool ShouldSerializeGroupingVariable()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (Subgroup)
                    return true;
                else
                    return false;
            }
            else
            {
                //Always serialize
                return true;
            }
        }

        public void ClearAllSubsetVariableSelections()
        {
            // Turns the subset options off, then nulls most of their lists whatever their flags.
            // ResetSubsetVariableSelections, by contrast, clears only the lists of options that
            // were on.
            if (CategorizedBoxAndWhiskerPlot)
                CategorizedBoxAndWhiskerPlot = false;
            if (CategorizedHistograms)
                CategorizedHistograms = false;

            if (Subgroup)
                Subgroup = false;
            if (MarginalMeans)
                MarginalMeans = false;
            if (ReorderFactorsInTable)
                ReorderFactorsInTable = false;


            if (CategorizedNormalPPlot)
                CategorizedNormalPPlot = false;
            if (CategorizedHalfNormalPPlot)
                CategorizedHalfNormalPPlot = false;
            if (CategorizedDetrendedNormalPPlot)
                CategorizedDetrendedNormalPPlot = false;
            if (MeansVsSTDVsPlot)
                MeansVsSTDVsPlot = false;
            if (InteractionPlot)
                InteractionPlot = false;

            // Posthoc also drops the individual post hoc tests and the fourth variable string, but
            // only when Posthoc was on; otherwise the test flags and FourthVariableString are
            // kept.
            if (Posthoc)
            {
                Posthoc = false;
                if (LSDTest)
                    LSDTest = false;
                if (ScheffeTest)
                    ScheffeTest = false;
                if (NewmanKeulsTest)
                    NewmanKeulsTest = false;
                if (DuncansTest)
                    DuncansTest = false;
                if (TukeyHSD)
                    TukeyHSD = false;
                if (TukeyHSDUnequalN)
                    TukeyHSDUnequalN = false;

                FourthVariableString = null;
            }

            // Scatterplot and correlation options and their lists are cleared only when at least
            // two first variables exist. With fewer, those flags and lists stay as they are,
            // because they are not in the unconditional list below.
            if (CorrelationsEnabled)
            {
                if (CategorizedScatterplot)
                {
                    _CategorizedScatterplotFirstVariableList = null;
                    _CategorizedScatterplotSecondVariableList = null;
                    CategorizedScatterplot = false;
                }

                if (WithinGroupCorrelations)
                {
                    _WithinGroupCorrelationsSelectionList = null;
                    WithinGroupCorrelations = false;
                }

                if (CorrelationMatrix)
                {
                    _CorrelationMatrixSelectionList = null;
                    CorrelationMatrix = false;
                }
            }

            // These lists are nulled whether or not their options were on. ThirdVariableString is
            // always cleared here, while FourthVariableString is not.
            _CategorizedBoxWhiskerPlotVariableList = null;
            _CategorizedHistogramsVariableList = null;
            ThirdVariableString = null;
            _FactorVariableList = null;
            _ReorderedFactorVariableList = null;
            _CategorizedNormalPPlotVariableList = null;
            _CategorizedHalfNormalPPlotVariableList = null;
            _CategorizedDetrendedNormalPPlotVariableList = null;
            _Means_STDVsPlotVariableList = null;
            _InteractionPlotVariableList = null;
            // Axis factors go to 0, not to their initial -1, which lets the macro parser apply
            // interaction factor text afterwards.
            _InteractionPlot_XaxisUpperFactor = 0;
            _InteractionPlot_XaxisLowerFactor = 0;
            // The display flag returns to true, the same value the parameter object starts with,
            // whereas ResetSubsetVariableSelections sets it to false.
            _InteractionPlot_DisplayAllGraphSegmentsFlag = true;
        }

        // Selects every code ("*") for each grouping variable, separated by "|".
        public void AutomaticallySelectAllCodes()
        {
            // Writes the field directly rather than through CodesforGroupingVars, so no
            // PropertyChanged is raised for it or for CodesSelectedDisplay.
            m_CodesforGroupingVars = "";
            int groupingCount = SecondVariablesCount;
            for (int i = 0; i < groupingCount; i++)
            {
                m_CodesforGroupingVars += "*";
                // The separator goes only between entries. Example: three grouping variables give
                // "*|*|*", one gives "*", and none leaves the empty string.
                if (i < groupingCount - 1)
                    m_CodesforGroupingVars += "|";
            }
        }


        /// <summary>
        /// Each holder keeps one option's arrays in its own object, and the underscore properties
        /// read and write their fields.
        /// </summary>
        public class _CategorizedBoxWhiskerPlotParams
        {
            public string[] m_VariableList;
        }
        public class _CategorizedHistogramsParams
        {
            public string[] m_VariableList;
        }
        public class _FactorVariables
        {
            public string[] m_VariableList;
        }
        public class _ReorderedFactorVariables
        {
            public string[] m_VariableList;
        }
        public class _CategorizedNormalPPlotParams
        {
            public string[] m_VariableList;
        }
        public class _CategorizedHalfNormalPPlotParams
        {
            public string[] m_VariableList;
        }
        public class _CategorizedDetrendedNormalPPlotParams
        {
            public string[] m_VariableList;
        }
        public class _Means_STDVsPlotParams
        {
            public string[] m_VariableList;
        }
        /// <summary>
        /// Interaction plot parameters start with -1 for both factors and the line pattern, and
        /// with the display-all flag set to true.
        /// </summary>
        public class _InteractionPlotParams
        {
            public string[] m_VariableList;
            public int xaxis_UpperFactor = -1;
            public int xaxis_LowerFactor = -1;
            public int LinePattern = -1;
            public bool m_DisplayallSegementsinOneLine = true;
        }
        /// <summary>
        /// The only holder with two lists; they are set together from the two '|'-separated parts
        /// of the scatterplot text.
        /// </summary>
        public class _CategorizedScatterplotParams
        {
            public string[] m_FirstVariableList;
            public string[] m_SecondVariableList;
        }
        public class _WithinGroupCorrelationsSelections
        {
            public string[] m_SelectionList;
        }
        public class _CorrelationMatrixSelections
        {
            public string[] m_SelectionList;
        }

        /// <summary>
        /// The parameter objects are created by field initializers and never reassigned in this
        /// class, so the underscore properties dereference them without null checks.
        /// </summary>
        private _CategorizedBoxWhiskerPlotParams m_CategorizedBoxWhiskerPlotParams = new _CategorizedBoxWhiskerPlotParams();
        private _CategorizedHistogramsParams m_CategorizedHistogramsParams = new _CategorizedHistogramsParams();
        private _FactorVariables m_FactorVariables = new _FactorVariables();
        private _ReorderedFactorVariables m_ReorderedFactorVariables = new _ReorderedFactorVariables();
        private _CategorizedNormalPPlotParams m_CategorizedNormalPPlotParams = new _CategorizedNormalPPlotParams();
        private _CategorizedHalfNormalPPlotParams m_CategorizedHalfNormalPPlotParams = new _CategorizedHalfNormalPPlotParams();
        private _CategorizedDetrendedNormalPPlotParams m_CategorizedDetrendedNormalPPlotParams = new _CategorizedDetrendedNormalPPlotParams();
        private _Means_STDVsPlotParams m_Means_STDVsPlotParams = new _Means_STDVsPlotParams();
        private _InteractionPlotParams m_InteractionPlotParams = new _InteractionPlotParams();
        private _CategorizedScatterplotParams m_CategorizedScatterplotParams = new _CategorizedScatterplotParams();
        private _WithinGroupCorrelationsSelections m_WithinGroupCorrelationsSelections = new _WithinGroupCorrelationsSelections();
        private _CorrelationMatrixSelections m_CorrelationMatrixSelections = new _CorrelationMatrixSelections();

        /// <summary>
        /// Commands are kept out of XML and stay null until WireCommands runs.
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCodesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand
            SelectCategorizedBoxWhiskerPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCategorizedHistogramsVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectSubgroupVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectFactorVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand ReorderFactorListCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCategorizedNormalPPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCategorizedHalfNormalPPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCategorizedDetrendedNormalPPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectMeansVsSTDVsPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectInteractionPlotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectPosthocVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCategorizedScatterplotVariablesCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectGroupsForWithinGroupCorrelationsCommand { get; private set; }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectGroupsForCorrelationMatrixCommand { get; private set; }

        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first, then each command is bound to the callback of the same
            // purpose below. Calling this again replaces every command object.
            base.WireCommands(pMainParametersObject);

            SelectCodesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCodes);
            SelectCategorizedBoxWhiskerPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedBoxWhiskerPlotVariables);
            SelectCategorizedHistogramsVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedHistogramsVariables);
            SelectSubgroupVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectSubgroupVariables);
            SelectFactorVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectFactorVariables);
            ReorderFactorListCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(ReorderFactorList);
            SelectCategorizedNormalPPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedNormalPPlotVariables);
            SelectCategorizedHalfNormalPPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedHalfNormalPPlotVariables);
            SelectCategorizedDetrendedNormalPPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedDetrendedNormalPPlotVariables);
            SelectMeansVsSTDVsPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectMeansVsSTDVsPlotVariables);
            SelectInteractionPlotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectInteractionPlotVariables);
            SelectPosthocVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectPosthocVariables);
            SelectCategorizedScatterplotVariablesCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectCategorizedScatterplotVariables);
            SelectGroupsForWithinGroupCorrelationsCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectGroupsForWithinGroupCorrelations);
            SelectGroupsForCorrelationMatrixCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(SelectGroupsForCorrelationMatrix);

            // ParametersObject is assigned only after the commands exist.
            ParametersObject = pMainParametersObject;
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCodes(object val)
        {
            // The is test also fails for null, so without a model implementing
            // IBreakdownAOVATables the command does nothing. Otherwise the model receives the
            // command parameter and event args wrapping this view model.
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCodes(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedBoxWhiskerPlotVariables(object val)
        {
            // Only forwards the request; no list or flag of this class is updated here.
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedBoxWhiskerPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedHistogramsVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedHistogramsVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectSubgroupVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectSubgroupVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectFactorVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectFactorVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void ReorderFactorList(object val)
        {
            // Forwards the reorder request; _ReorderedFactorVariableList is not touched here.
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_ReorderFactorList(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedNormalPPlotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedNormalPPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedHalfNormalPPlotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedHalfNormalPPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedDetrendedNormalPPlotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedDetrendedNormalPPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectMeansVsSTDVsPlotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectMeansVsSTDVsPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectInteractionPlotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectInteractionPlotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectPosthocVariables(object val)
        {
            // Forwards the post hoc selection request; FourthVariableString, which holds the post
            // hoc variables, is not changed here.
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectPosthocVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectCategorizedScatterplotVariables(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectCategorizedScatterplotVariables(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectGroupsForWithinGroupCorrelations(object val)
        {
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectGroupsForWithinGroupCorrelations(val, new ViewModelEventArgs(this));
        }

        // Specific callback for command.
        // Call 'virtual' member of Model interface if ref'ed object is non-null.
        public void SelectGroupsForCorrelationMatrix(object val)
        {
            // Like the other forwarding callbacks, this creates a new ViewModelEventArgs on each
            // call.
            if (ModelInterface != null && ModelInterface is IBreakdownAOVATables)
                (ModelInterface as IBreakdownAOVATables).Parameters_event_SelectGroupsForCorrelationMatrix(val, new ViewModelEventArgs(this));
        }
    } // class AOVAIndividualTables_Specifications
} // AlreRen.DataMinerNodes.ViewModel.Breakdown namespace.
