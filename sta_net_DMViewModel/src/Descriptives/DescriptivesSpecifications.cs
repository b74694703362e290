/*
 * Holds the descriptive-statistics settings behind a node's view model. Almost every option
 * property reads and writes a field of the shared Statistics object and raises a change
 * notification, so bound controls and the XML serializer see the same values. Plot variable
 * selections exist in two forms: resolved variable arrays in per-plot holders, and pipe-delimited
 * strings stored by the *Variables property setters. SetSubsetVariableSelectionsFromMacroString
 * splits those strings and fills only slots that are still empty, once an input descriptor exists,
 * while assigning FirstVariableString first calls ResetSubsetVariableSelections to clear and
 * switch off every enabled plot subset. The ShouldSerialize methods read serialization flags from
 * the base class to choose what goes into a recorded macro and what goes into an ordinary XML
 * save, and WireCommands creates relay commands whose handlers forward to the host's model
 * interface.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Descriptives
{
    /// <summary>
    /// Abstract, so a concrete node view model derives from it. InputDescriptor, IsFlagSet,
    /// OnPropertyChanged, ModelInterface, MacroValue and the m_list_/m_string_ fields used
    /// throughout are not declared in this class and come from BasSpecifications or its own bases.
    /// </summary>
    public abstract class DescriptivesSpecifications : BasSpecifications
    {
        #region Data Members
        /// <summary>
        /// Variable holder for 3D histograms, created when the object is built so restore, reset
        /// and macro code can set its FirstVariableList and SecondVariableList without a null
        /// check. It is written to XML saves but left out of recorded macros, where
        /// ThreeDHistogramVariables carries the selection as a string instead.
        /// </summary>
        public _3DHistogramsVariables m_3DHistogramsVariables = new _3DHistogramsVariables();

        /// <summary>
        /// Each categorized plot owns a separate holder instance, so categorization variables and
        /// codes chosen for one plot never show up in another even though several share the type.
        /// The box-whisker holder is filled through all three categorization slots by the restore
        /// step.
        /// </summary>
        public _CategorizedPlotVariables m_CategorizedBoxWhiskerplotVariables = new _CategorizedPlotVariables();

        /// <summary>
        /// The means-plot holder is also filled through three categorization slots, in the same way
        /// as the box-whisker holder above, and keeps its own codes string.
        /// </summary>
        public _CategorizedPlotVariables m_CategorizedMeansplotVariables = new _CategorizedPlotVariables();

        /// <summary>
        /// The histogram holder uses only the first two categorization slots. Restore, reset and
        /// macro recording touch FirstCategorizationVariable and SecondCategorizationVariable only,
        /// and never the third.
        /// </summary>
        public _CategorizedPlotVariables m_CategorizedHistogramsplotVariables = new _CategorizedPlotVariables();

        /// <summary>
        /// This and the next two probability-plot holders use only the first two categorization
        /// slots, matching the two-part strings that are recorded and read back for them.
        /// </summary>
        public _CategorizedPlotVariables m_CategorizedNormalProbabilityplotVariables = new _CategorizedPlotVariables();

        public _CategorizedPlotVariables m_CategorizedHalfNormalProbabilityplotVariables = new _CategorizedPlotVariables();

        public _CategorizedPlotVariables m_CategorizedDetrendedNormalProbabilityplotVariables = new _CategorizedPlotVariables();

        /// <summary>
        /// Scatter variant of the holder: two axis lists (FirstVariableList, SecondVariableList)
        /// plus two categorization variables and their codes, all restored from one combined
        /// string.
        /// </summary>
        public _CategorizedScatterPlotVariables m_CategorizedScatterplotVariables = new _CategorizedScatterPlotVariables();
        #endregion

        #region property members
        /// <summary>
        /// Backing field of PercentileBoundariesType. It is internal, so code in the same assembly
        /// can read or write it directly, and a direct write raises no change notification.
        /// </summary>
        internal PercentileOptions _PercentileBoundariesType;

        /// <summary>
        /// Single store for nearly every option in this class. Each property below reads or writes
        /// a field of this instance, so assigning a different Statistics object changes every
        /// option at once. It is kept out of XML because each option is serialized through its own
        /// property here.
        /// </summary>
        [XmlIgnore]
        public Statistics Statistics = new Statistics();

        /// <summary>
        /// FirstVariableString property overriding base view model class
        /// </summary>
        public override string FirstVariableString
        {
            get
            {
                // While the host asks to reuse the previous variable selection, the first
                // continuous dependent variable of the input wins over anything stored here. This
                // applies except while the settings are being copied or saved, so that copy and
                // save write the stored selection rather than the live input.
                if (InputDescriptor != null && UsePreviousVariableSelection && !IsFlagSet(XMLSerializationIdentifiers.xmlCopying) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                {
                    // Only index 0 is read, so this path returns the first continuous dependent
                    // variable's text, not a list.
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }

                // Built lazily on first read. Once set, later reads return the cached string until
                // the setter replaces it.
                if (m_string_FirstVariable == null)
                {
                    // A selection restored from a macro takes precedence over the stored variable
                    // list.
                    if (VariablesSetViaMacro(0) != null)
                        m_string_FirstVariable = VariablesSetViaMacro(0);
                    else if (m_list_DependentVariable != null && InputDescriptor != null)
                        m_string_FirstVariable = InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);

                    // The plot-specific selections are restored only after the main variable
                    // string exists, because they are meaningful only relative to it.
                    if (m_string_FirstVariable != null)
                        SetSubsetVariableSelectionsFromMacroString();
                }

                // Can still be null when no macro selection, no stored dependent-variable list or
                // no input descriptor exists. EnableThreeDHistogramsAndBivariateDistributions
                // treats null as "nothing selected".
                return m_string_FirstVariable;
            }
            // No equality test comes first, so assigning the same string again still clears and
            // disables every enabled plot subset and raises all the notifications below.
            set
            {
                // Must run before the new value is stored. Any plot subset picked for the old
                // variables is switched off and cleared so it cannot refer to variables no longer
                // selected.
                ResetSubsetVariableSelections();
                m_string_FirstVariable = value;
                // Cleared so the variable object is rebuilt from the new string rather than from
                // the previous selection.
                m_DependentVariable = null;
                // StringToList rebuilds m_list_DependentVariable from the new string through its
                // ref parameter, so the list the getter would fall back on describes the same
                // selection as the string just stored.
                StringToList(value, ref m_list_DependentVariable);
                // Cleared together with m_DependentVariable, so nothing derived from the old
                // selection outlives the change.
                FirstVariableCode = null;
                // The display text is derived from the same selection, so both names are raised
                // and bound labels refresh along with the string.
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");
                // The enable flags below depend on how many first variables are selected, so bound
                // controls must re-query them.
                OnPropertyChanged("Enable2DScatterplots");
                OnPropertyChanged("Enable3Dplots");
                OnPropertyChanged("EnableScatterplotMatrix");
                OnPropertyChanged("EnableThreeDHistogramsAndBivariateDistributions");
                // Runs last, after the list and code have been updated from the new value.
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// The per-plot variable holders are kept out of recorded macros. The macro carries the
        /// pipe-delimited strings exposed by the *Variables properties instead.
        /// </summary>
        public bool ShouldSerializem_3DHistogramsVariables()
        {
            // XmlSerializer finds a method named ShouldSerialize followed by a member name and
            // calls it before writing that member. Returning false only while a macro is recorded
            // keeps the holder in ordinary XML saves and copies.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        /// <summary>
        /// Same macro-only exclusion as above. Each holder needs its own method, because the
        /// serializer finds these methods by member name.
        /// </summary>
        public bool ShouldSerializem_CategorizedBoxWhiskerplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedMeansplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedHistogramsplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedNormalProbabilityplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedHalfNormalProbabilityplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedDetrendedNormalProbabilityplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool ShouldSerializem_CategorizedScatterplotVariables()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Set TwoDScatterplots etc properties
        /// </summary>
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            // Variable names can only be resolved to arrays through the input descriptor. Without
            // it, every macro string is left pending in its field.
            if (InputDescriptor == null)
                return;

            // Called from the FirstVariableString getter right after the first-variable string is
            // built. The scatterplot matrix string is copied back whole, without splitting, and
            // only when no second-variable selection exists yet, so a live selection is never
            // overwritten.
            if (SecondVariableString == null && m_ScatterplotMatrixVariablesForMacro != null)
                SecondVariableString = m_ScatterplotMatrixVariablesForMacro;

            // Example: "A | B" splits on '|' into "A " and " B". The parts keep their surrounding
            // spaces and are passed on unchanged.
            if (m_Scatterplot2DVariablesForMacro != null && ThirdVariableString == null && FourthVariableString == null)
            {
                // Extra parts beyond the first two are ignored.
                string[] _Vars = m_Scatterplot2DVariablesForMacro.Split(new char[]{'|'});
                // Example: "A" has no '|', splits into one part and fails the length test, so both
                // the third and fourth strings stay null and the plot has no variables after
                // restore.
                if (_Vars != null && _Vars.Length >= 2)
                {                    
                    // The 2D scatterplot parts are assigned as text strings. The 3D, surface,
                    // histogram and categorized parts below are converted to arrays through
                    // InputDescriptor.VariablesStringToArray.
                    ThirdVariableString = _Vars[0];
                    FourthVariableString = _Vars[1];
                }
            }

            // Same two-part rule for the with-names 2D scatterplot, filling the fifth and sixth
            // variable strings. Both must still be null, or the stored string is ignored.
            if (m_Scatterplot2DVariablesWithNamesForMacro != null && FifthVariableString == null && SixthVariableString == null)
            {
                string[] _Vars = m_Scatterplot2DVariablesWithNamesForMacro.Split(new char[] { '|' });
                if (_Vars != null && _Vars.Length >= 2)
                {
                    FifthVariableString = _Vars[0];
                    SixthVariableString = _Vars[1];
                }
            }


            // Surface and 3D plots need exactly three axis parts. A string with fewer than three
            // parts leaves all three lists empty rather than filling some of them.
            if (m_Scatterplot3DVariablesForMacro != null && ThreeDScatFirstVariableList == null && ThreeDScatSecondVariableList == null && ThreeDScatThirdVariableList == null)
            {
                string[] _Vars = m_Scatterplot3DVariablesForMacro.Split(new char[] { '|' });
                if (_Vars != null && _Vars.Length >= 3)
                {
                    // Each part goes to VariablesStringToArray on its own, and the array it
                    // returns becomes that axis's list, so the three axes are resolved
                    // independently of one another.
                    ThreeDScatFirstVariableList = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    ThreeDScatSecondVariableList = InputDescriptor.VariablesStringToArray(_Vars[1]);
                    ThreeDScatThirdVariableList = InputDescriptor.VariablesStringToArray(_Vars[2]);
                }
            }            

            // Same three-part restore for the with-names 3D scatterplot, filling the fourth to
            // sixth lists only when all three are still null.
            if (m_Scatterplot3DWithNamesVariablesForMacro != null && ThreeDScatFourthVariableList == null && ThreeDScatFifthVariableList == null && ThreeDScatSixthVariableList == null)
            {
                string[] _Vars = m_Scatterplot3DWithNamesVariablesForMacro.Split(new char[] { '|' });
                if (_Vars != null && _Vars.Length >= 3)
                {
                    ThreeDScatFourthVariableList = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    ThreeDScatFifthVariableList = InputDescriptor.VariablesStringToArray(_Vars[1]);
                    ThreeDScatSixthVariableList = InputDescriptor.VariablesStringToArray(_Vars[2]);
                }
            }            

            // Surface plot restore uses the same rule as the 3D scatterplot: three parts are
            // required, and all three lists must be empty before any is filled.
            if (m_SurfaceplotVariablesForMacro != null && SurfaceplotFirstVariableList == null && SurfaceplotSecondVariableList == null && SurfaceplotThirdVariableList == null)
            {
                string[] _Vars = m_SurfaceplotVariablesForMacro.Split(new char[] { '|' });
                if (_Vars != null && _Vars.Length >= 3)
                {
                    SurfaceplotFirstVariableList = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    SurfaceplotSecondVariableList = InputDescriptor.VariablesStringToArray(_Vars[1]);
                    SurfaceplotThirdVariableList = InputDescriptor.VariablesStringToArray(_Vars[2]);
                }
            }

            // 3D histograms need two parts. The check looks only at the holder's two lists and not
            // at the ThreeDHistogramsAndBivariateDistributions flag, so a string is applied
            // whether or not the plot is switched on.
            if (m_3DHistogramsVariablesForMacro != null && m_3DHistogramsVariables.FirstVariableList == null && m_3DHistogramsVariables.SecondVariableList == null)
            {
                string[] _Vars = m_3DHistogramsVariablesForMacro.Split(new char[] { '|' });
                if (_Vars != null && _Vars.Length >= 2)
                {
                    // Example: "A | B" passes "A " to the first list and " B" to the second, each
                    // with its surrounding spaces, because nothing is trimmed before conversion.
                    m_3DHistogramsVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_3DHistogramsVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(_Vars[1]);
                }                
            }

            // For categorized box-whisker and means plots the check is on the categorization
            // variables only. A stored codes string is what gets split in the next lines.
            if (m_CategorizedBoxWhiskerplotForMacro != null && m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable == null && m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable == null && m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedBoxWhiskerplotForMacro.Split(new char[]{'|'});
                // Codes are stored as a single string with one entry per categorization variable,
                // separated by '|'.
                string[] _Codes = m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables != null ? m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                // Variables and codes are applied only when their part counts agree. For example,
                // three variable parts with two code parts apply neither, which keeps each code
                // paired with its own variable.
                if (_Vars != null && _Codes != null && _Vars.Length >= 3 && _Vars.Length == _Codes.Length)
                {
                    // The first part is converted even when it is blank. Only the second and third
                    // parts are turned into null when they hold nothing but spaces.
                    m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    // The codes string is rebuilt from scratch here in the same order as the
                    // variables. For example, codes "1 | 2 | 3" end up as "1 | 2 | 3" again, with
                    // spaces around the separators.
                    m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables = _Codes[0];
                    // A blank second or third part means "no variable". Null is passed instead of
                    // the blank text, so the slot stays empty.
                    m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    // Each later code is appended with " | " whether or not its variable part was
                    // blank, so the rebuilt codes string keeps one entry per slot, three in all.
                    m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                    m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[2].Trim() != "") ? _Vars[2] : null);
                    m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables += " | " + _Codes[2];
                }
            }

            // Means-plot restore mirrors the box-whisker block: three slots, a stored codes string
            // is required, and it must split into as many parts as the variable string.
            if (m_CategorizedMeansplotForMacro != null && m_CategorizedMeansplotVariables.FirstCategorizationVariable == null && m_CategorizedMeansplotVariables.SecondCategorizationVariable == null && m_CategorizedMeansplotVariables.ThirdCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedMeansplotForMacro.Split(new char[] { '|' });
                string[] _Codes = m_CategorizedMeansplotVariables.CodesForCategorizationVariables != null ? m_CategorizedMeansplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                // Example: variables "G1 | G2 | " with codes "1 | 2 | 3" both give three parts and
                // are applied. The blank third part leaves the third slot null while its code "3"
                // is still appended.
                if (_Vars != null && _Codes != null && _Vars.Length >= 3 && _Vars.Length == _Codes.Length)
                {
                    m_CategorizedMeansplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_CategorizedMeansplotVariables.CodesForCategorizationVariables = _Codes[0];
                    m_CategorizedMeansplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    m_CategorizedMeansplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                    m_CategorizedMeansplotVariables.ThirdCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[2].Trim() != "") ? _Vars[2] : null);
                    m_CategorizedMeansplotVariables.CodesForCategorizationVariables += " | " + _Codes[2];
                }
            }

            // Histogram and probability-plot variants use two categorization slots, so two parts
            // are the minimum here rather than three.
            if (m_CategorizedHistogramsplotForMacro != null && m_CategorizedHistogramsplotVariables.FirstCategorizationVariable == null && m_CategorizedHistogramsplotVariables.SecondCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedHistogramsplotForMacro.Split(new char[] { '|' });
                string[] _Codes = m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables != null ? m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                // Example: variables "G1 | G2" with codes "1 | 2" give two parts each and are
                // applied. The same variables with codes "1" alone give one code part, so nothing
                // is restored and both slots stay null.
                if (_Vars != null && _Codes != null && _Vars.Length >= 2 && _Vars.Length == _Codes.Length)
                {
                    m_CategorizedHistogramsplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables = _Codes[0];
                    m_CategorizedHistogramsplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                }
            }

            // The normal, half-normal and detrended probability plots follow the histogram block
            // exactly, each with its own stored string and holder, and each needing a codes string
            // with a matching part count.
            if (m_CategorizedNormalProbabilityplotForMacro != null && m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable == null && m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedNormalProbabilityplotForMacro.Split(new char[] { '|' });
                string[] _Codes = m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables != null ? m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                if (_Vars != null && _Codes != null && _Vars.Length >= 2 && _Vars.Length == _Codes.Length)
                {
                    m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables = _Codes[0];
                    m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                }
            }

            if (m_CategorizedHalfNormalProbabilityplotForMacro != null && m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable == null && m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedHalfNormalProbabilityplotForMacro.Split(new char[] { '|' });
                string[] _Codes = m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables != null ? m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                if (_Vars != null && _Codes != null && _Vars.Length >= 2 && _Vars.Length == _Codes.Length)
                {
                    m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables = _Codes[0];
                    m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                }
            }

            if (m_CategorizedDetrendedNormalProbabilityplotForMacro != null && m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable == null && m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable == null)
            {
                string[] _Vars = m_CategorizedDetrendedNormalProbabilityplotForMacro.Split(new char[] { '|' });
                string[] _Codes = m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables != null ? m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : null;
                if (_Vars != null && _Codes != null && _Vars.Length >= 2 && _Vars.Length == _Codes.Length)
                {
                    m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_Vars[0]);
                    m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables = _Codes[0];
                    m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray((_Vars[1].Trim() != "") ? _Vars[1] : null);
                    m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                }
            }

            // Categorized scatterplots combine two groups in one string: axis variables, then
            // categorization variables. The groups are separated by "||" and the entries within
            // each group by '|'. Example: "X | Y || C1 | C2".
            if (m_CategorizedScatterplotsForMacro != null && m_CategorizedScatterplotVariables.FirstVariableList == null && m_CategorizedScatterplotVariables.SecondVariableList == null && m_CategorizedScatterplotVariables.FirstCategorizationVariable == null && m_CategorizedScatterplotVariables.SecondCategorizationVariable== null)
            {
                string[] _Sepr = new string[1];
                _Sepr[0] = "||";
                // Splitting on the two-character "||" first keeps single '|' inside each group
                // intact for the second split.
                string[] _VarsForTwoPlots = m_CategorizedScatterplotsForMacro.Split(_Sepr, StringSplitOptions.None);
                // Unlike the other categorized plots, a missing codes string becomes an empty
                // array instead of stopping the restore, so the variables are still applied when
                // no codes were stored.
                string[] _Codes = m_CategorizedScatterplotVariables.CodesForCategorizationVariables != null ? m_CategorizedScatterplotVariables.CodesForCategorizationVariables.Split(new char[] { '|' }) : new string[0];
                // Example: "X | Y || C1" splits on "||" into "X | Y " and " C1". That is two
                // groups, so both the axis part and the categorization part are processed. A
                // string without "||" yields one group and restores nothing.
                if (_VarsForTwoPlots != null && _VarsForTwoPlots.Length >= 2)
                {
                    // Only the axis group is trimmed. Example: "X | Y " becomes "X | Y", which
                    // then splits into "X " and " Y".
                    string[] _VarsForScatterPlot = _VarsForTwoPlots[0].Trim().Split(new char[] { '|' });
                    // With fewer than two axis parts both axis lists stay null, but the
                    // categorization group below is still applied, since the two groups are
                    // checked separately.
                    if (_VarsForScatterPlot != null && _VarsForScatterPlot.Length >= 2)
                    {
                        m_CategorizedScatterplotVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(_VarsForScatterPlot[0]);
                        m_CategorizedScatterplotVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(_VarsForScatterPlot[1]);
                    }

                    // This group is not trimmed, so " C1" keeps its leading space when it is
                    // passed to VariablesStringToArray.
                    string[] _VarsForCategory = _VarsForTwoPlots[1].Split(new char[] { '|' });
                    // A single categorization variable is enough. The second one is optional.
                    if (_VarsForCategory != null && _VarsForCategory.Length >= 1)
                    {
                        m_CategorizedScatterplotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(_VarsForCategory[0]);
                        // The first code is taken only when at least one code part exists.
                        // Otherwise the codes field keeps whatever value it had.
                        if (_Codes.Length >= 1)
                            m_CategorizedScatterplotVariables.CodesForCategorizationVariables = _Codes[0];
                        // When a second categorization variable exists but no matching code was
                        // stored, " * " is appended as its code so the code list stays one entry
                        // per variable.
                        if (_VarsForCategory.Length >= 2 && _VarsForCategory[1].Trim() != "")
                        {
                            m_CategorizedScatterplotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray(_VarsForCategory[1]);
                            if (_Codes.Length >= 2)
                                m_CategorizedScatterplotVariables.CodesForCategorizationVariables += " | " + _Codes[1];
                            else
                                m_CategorizedScatterplotVariables.CodesForCategorizationVariables += " | * ";
                        }
                        else
                            m_CategorizedScatterplotVariables.SecondCategorizationVariable = null;
                    }
                }
            }
        }

        /// <summary>
        /// Used to turn off similar the TwoDScatterplots property when the FirstVariableString has changed
        /// </summary>
        public void ResetSubsetVariableSelections()
        {
            // Called from the FirstVariableString setter before the new value is stored. Each plot
            // is cleared only while it is switched on, so a plot that is off keeps whatever
            // selection it held.
            if (TwoDScatterplots)
            {
                ThirdVariableString = null;
                FourthVariableString = null;
                // The enable flag is turned off only after its variables are cleared. After a
                // first-variable change the plot must be switched on and its variables picked
                // again.
                TwoDScatterplots = false;
            }
            if (TwoDScatterplotsWithNames)
            {
                FifthVariableString = null;
                SixthVariableString = null;
                TwoDScatterplotsWithNames = false;
            }
            if (ThreeDScatterplots)
            {
                ThreeDScatFirstVariableList = null;
                ThreeDScatSecondVariableList = null;
                ThreeDScatThirdVariableList = null;
                ThreeDScatterplots = false;
            }
            if (ThreeDScatterplotsWithNames)
            {
                ThreeDScatFourthVariableList = null;
                ThreeDScatFifthVariableList = null;
                ThreeDScatSixthVariableList = null;
                ThreeDScatterplotsWithNames = false;
            }
            if (Surfaceplots)
            {
                SurfaceplotFirstVariableList = null;
                SurfaceplotSecondVariableList = null;
                SurfaceplotThirdVariableList = null;
                Surfaceplots = false;
            }
            if (ScatterplotMatrix)
            {
                // The scatterplot matrix keeps its selection in the second variable string, so
                // clearing that string is the whole reset for the matrix.
                SecondVariableString = null;
                ScatterplotMatrix = false;
            }
            if (ThreeDHistogramsAndBivariateDistributions)
            {
                m_3DHistogramsVariables.FirstVariableList = null;
                m_3DHistogramsVariables.SecondVariableList = null;
                ThreeDHistogramsAndBivariateDistributions = false;
            }
            // The three categorized-plot flags with three slots (box-whisker and means) clear all
            // three. The histogram and probability-plot flags below clear two.
            if (CategorizedBoxWhiskerplots)
            {
                m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable = null;
                m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable = null;
                m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable = null;
                // The codes are cleared with the variables because they are paired with them by
                // position.
                m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables = null;
                CategorizedBoxWhiskerplots = false;
            }
            if (CategorizedMeansplots)
            {
                m_CategorizedMeansplotVariables.FirstCategorizationVariable = null;
                m_CategorizedMeansplotVariables.SecondCategorizationVariable = null;
                m_CategorizedMeansplotVariables.ThirdCategorizationVariable = null;
                m_CategorizedMeansplotVariables.CodesForCategorizationVariables = null;
                CategorizedMeansplots = false;
            }
            if (CategorizedHistogramsplots)
            {
                m_CategorizedHistogramsplotVariables.FirstCategorizationVariable = null;
                m_CategorizedHistogramsplotVariables.SecondCategorizationVariable = null;
                // Histogram and probability-plot holders are cleared through their first two
                // categorization slots and their codes only.
                m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables = null;
                CategorizedHistogramsplots = false;
            }
            if (CategorizedNormalProbabilityplots)
            {
                m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable = null;
                m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables = null;
                CategorizedNormalProbabilityplots = false;
            }
            if (CategorizedHalfNormalProbabilityplots)
            {
                m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable= null;
                m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables = null;
                CategorizedHalfNormalProbabilityplots = false;
            }
            if (CategorizedDetrendedNormalProbabilityplots)
            {
                m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable = null;
                m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables = null;
                CategorizedDetrendedNormalProbabilityplots = false;
            }
            if (CategorizedScatterplots)
            {
                // Categorized scatterplots clear both axis lists as well as the categorization
                // pair and codes, since all four were chosen against the old first variables.
                m_CategorizedScatterplotVariables.FirstVariableList = null;
                m_CategorizedScatterplotVariables.SecondVariableList = null;
                m_CategorizedScatterplotVariables.FirstCategorizationVariable = null;
                m_CategorizedScatterplotVariables.SecondCategorizationVariable = null;
                m_CategorizedScatterplotVariables.CodesForCategorizationVariables = null;
                CategorizedScatterplots = false;
            }
        }
        #endregion
        
        #region Macro Accessors
        protected override string VariablesInternalUse
        {
            // When recording a macro the selection is written as its quoted display text.
            // Otherwise the string previously read from a macro is passed through.
            get
            {
                // Example: if MacroValue returns V1 V2 for the display text, the recorded value is
                // "V1 V2", including the surrounding double quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                else
                    return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// The WghtdMomnts and WtsSelected setters write m_NotUsingWghtdMomnts directly and raise
        /// its notification themselves, so they never pass through this setter.
        /// </summary>
        public override bool NotUsingWghtdMomnts
        {
            get { return m_NotUsingWghtdMomnts; }
            set
            {
                // Only a real change raises notifications. The 2D scatterplot enable state also
                // depends on this flag.
                if (m_NotUsingWghtdMomnts != value)
                {
                    m_NotUsingWghtdMomnts = value;
                    OnPropertyChanged("NotUsingWghtdMomnts");
                    OnPropertyChanged("Enable2DScatterplots");
                }
            }
        }
        /// <summary>
        /// Weighted moments are in effect only when they are requested and a weight variable is
        /// selected. Turning either off falls back to unweighted moments.
        /// </summary>
        public override bool WghtdMomnts
        {
            get { return m_WghtdMomnts; }
            set
            {
                // Example: with a weight variable selected, setting this to true makes
                // NotUsingWghtdMomnts false and disables the interval options. Setting it back to
                // false makes NotUsingWghtdMomnts true again and re-enables the options in
                // number-of-intervals mode.
                if (m_WghtdMomnts != value)
                {
                    m_WghtdMomnts = value;

                    // Without weighted moments, the number-of-intervals options are re-enabled,
                    // but only when that categorization mode is active.
                    if (!m_WghtdMomnts)
                    {
                        m_NotUsingWghtdMomnts = true;
                        // In integer-intervals mode the enable flag is left as it was. Only
                        // number-of-intervals mode turns it back on here.
                        if (CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals)
                        {
                            Statistics.m_EnableNumberofIntevalsOptions = true;
                        }
                    }
                    else
                    {
                        // Weighted moments were requested but no weight variable is chosen, so the
                        // outcome is the same as turning them off.
                        if (!m_IsWtsSelected)
                        {
                            m_NotUsingWghtdMomnts = true;
                            if (CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals)
                            {
                                Statistics.m_EnableNumberofIntevalsOptions = true;
                            }
                        }
                        else
                        {
                            // Weighted moments in use disable the number-of-intervals options
                            // whatever the categorization mode.
                            m_NotUsingWghtdMomnts = false;
                            Statistics.m_EnableNumberofIntevalsOptions = false;
                        }
                    }
                    // The backing fields are set directly above, so every dependent property is
                    // notified here in one place.
                    OnPropertyChanged("WghtdMomnts");
                    OnPropertyChanged("NotUsingWghtdMomnts");
                    OnPropertyChanged("EnableNumberofIntevalsOptions");
                }
            }
        }
        /// <summary>
        /// In a recorded macro the weighted-moments setting is written only when a weight variable
        /// is selected.
        /// </summary>
        public override bool ShouldSerializeWghtdMomnts()
        {
            // Example: recording a macro with no weight variable leaves the element out entirely,
            // instead of writing true or false for it.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (WtsSelected)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Mirrors the WghtdMomnts setter with the roles of the two flags swapped. Both setters
        /// must apply the same rule, or the result would depend on which flag changed last.
        /// </summary>
        public override bool WtsSelected
        {
            get { return m_IsWtsSelected; }
            set
            {
                // Example: choosing weights while WghtdMomnts is already true puts weighted
                // moments into effect at once: NotUsingWghtdMomnts becomes false and the interval
                // options are disabled.
                if (m_IsWtsSelected != value)
                {
                    m_IsWtsSelected = value;

                    // Removing the weight variable always ends weighted moments, whatever
                    // WghtdMomnts holds, and the WghtdMomnts flag itself is left unchanged.
                    if (!m_IsWtsSelected)
                    {
                        m_NotUsingWghtdMomnts = true;
                        if (CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals)
                        {
                            Statistics.m_EnableNumberofIntevalsOptions = true;
                        }
                    }
                    else
                    {
                        if (!m_WghtdMomnts)
                        {
                            m_NotUsingWghtdMomnts = true;
                            if (CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals)
                            {
                                Statistics.m_EnableNumberofIntevalsOptions = true;
                            }
                        }
                        else
                        {
                            // Reached only when both a weight variable is selected and weighted
                            // moments are requested, the one case in which weighted moments are in
                            // effect.
                            m_NotUsingWghtdMomnts = false;
                            Statistics.m_EnableNumberofIntevalsOptions = false;
                        }
                    }
                    OnPropertyChanged("WtsSelected");
                    OnPropertyChanged("NotUsingWghtdMomnts");
                    OnPropertyChanged("EnableNumberofIntevalsOptions");
                }
            }
        }
        /// <summary>
        /// Weight selection comes from the data context, so it is saved to XML but never recorded
        /// into a macro.
        /// </summary>
        public override bool ShouldSerializeWtsSelected()
        {
            // Weight selection is left out of recorded macros but written to ordinary XML saves,
            // so a copied or saved node keeps it.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        /// <summary>
        /// Each boolean option below follows the same pattern: the getter reads a Statistics field,
        /// and the setter writes it and raises PropertyChanged only when the value changes, so
        /// reassigning the current value stays silent.
        /// </summary>
        public bool ValidN
        {
            get
            {
                return Statistics.m_ValidN;
            }
            set
            {
                if (Statistics.m_ValidN != value)
                {
                    Statistics.m_ValidN = value;
                    OnPropertyChanged("ValidN");
                }
            }
        }
        public bool PercentValidObs
        {
            get
            {
                return Statistics.m_PercentValidObs;
            }
            set
            {
                if (Statistics.m_PercentValidObs != value)
                {
                    Statistics.m_PercentValidObs = value;
                    OnPropertyChanged("PercentValidObs");
                }
            }
        }
        /// <summary>
        /// Virtual and always true, so a derived specifications class can override it to change
        /// serialization of this option. The other virtual ShouldSerialize methods that return true
        /// allow the same.
        /// </summary>
        public virtual bool ShouldSerializePercentValidObs()
        {
            return true;
        }
        public bool Mean
        {
            get
            {
                return Statistics.m_Mean;
            }
            set
            {
                if (Statistics.m_Mean != value)
                {
                    Statistics.m_Mean = value;
                    OnPropertyChanged("Mean");
                }
            }
        }
        public bool Sum
        {
            get
            {
                return Statistics.m_Sum;
            }
            set
            {
                if (Statistics.m_Sum != value)
                {
                    Statistics.m_Sum = value;
                    OnPropertyChanged("Sum");
                }
            }
        }
        public bool Median
        {
            get
            {
                return Statistics.m_Median;
            }
            set
            {
                if (Statistics.m_Median != value)
                {
                    Statistics.m_Median = value;
                    OnPropertyChanged("Median");
                }
            }
        }
        public bool Mode
        {
            get
            {
                return Statistics.m_Mode;
            }
            set
            {
                if (Statistics.m_Mode != value)
                {
                    Statistics.m_Mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }
        public virtual bool ShouldSerializeMode()
        {
            return true;
        }
        public bool GMean
        {
            get
            {
                return Statistics.m_GMean;
            }
            set
            {
                if (Statistics.m_GMean != value)
                {
                    Statistics.m_GMean = value;
                    OnPropertyChanged("GMean");
                }
            }
        }
        public virtual bool ShouldSerializeGMean()
        {
            return true;
        }
        public bool HMean
        {
            get
            {
                return Statistics.m_HMean;
            }
            set
            {
                if (Statistics.m_HMean != value)
                {
                    Statistics.m_HMean = value;
                    OnPropertyChanged("HMean");
                }
            }
        }
        public virtual bool ShouldSerializeHMean()
        {
            return true;
        }
        public bool STDV
        {
            get
            {
                return Statistics.m_STDV;
            }
            set
            {
                if (Statistics.m_STDV != value)
                {
                    Statistics.m_STDV = value;
                    OnPropertyChanged("STDV");
                }
            }
        }

        /// <summary>
        /// Switches the confidence interval for the sample standard deviation. The matching numeric
        /// value is kept separately in Statistics.d_CIforSampleSD through IntervalForSampleSD.
        /// </summary>
        public bool CIforSampleSD
        {
            get
            {
                return Statistics.m_CIforSampleSD;
            }
            set
            {
                if (Statistics.m_CIforSampleSD != value)
                {
                    Statistics.m_CIforSampleSD = value;
                    OnPropertyChanged("CIforSampleSD");
                }
            }
        }
        public virtual bool ShouldSerializeCIforSampleSD()
        {
            return true;
        }
        /// <summary>
        /// Written straight through with no range check or equality test, so every assignment
        /// raises a change notification.
        /// </summary>
        public double IntervalForSampleSD
        {
            get
            {
                return Statistics.d_CIforSampleSD;
            }
            set
            {
                // Any double, including zero or a negative number, is stored as given. No check is
                // made against the CIforSampleSD switch either.
                Statistics.d_CIforSampleSD = value;
                OnPropertyChanged("IntervalForSampleSD");
            }
        }
        public virtual bool ShouldSerializeIntervalForSampleSD()
        {
            return true;
        }
        public bool CoeffVariation
        {
            get
            {
                return Statistics.m_CoeffVariation;
            }
            set
            {
                if (Statistics.m_CoeffVariation != value)
                {
                    Statistics.m_CoeffVariation = value;
                    OnPropertyChanged("CoeffVariation");
                }
            }
        }
        public virtual bool ShouldSerializeCoeffVariation()
        {
            return true;
        }
        public bool Variance
        {
            get
            {
                return Statistics.m_Variance;
            }
            set
            {
                if (Statistics.m_Variance != value)
                {
                    Statistics.m_Variance = value;
                    OnPropertyChanged("Variance");
                }
            }
        }
        public bool StdErrMean
        {
            get
            {
                return Statistics.m_StdErrMean;
            }
            set
            {
                if (Statistics.m_StdErrMean != value)
                {
                    Statistics.m_StdErrMean = value;
                    OnPropertyChanged("StdErrMean");
                }
            }
        }
        public virtual bool ShouldSerializeStdErrMean()
        {
            return true;
        }
        /// <summary>
        /// Switches the confidence limits for means. The matching level is LimitsForMeans, kept in
        /// Statistics.d_CLimitsforMeans.
        /// </summary>
        public bool ConfLimitsforMeans
        {
            get
            {
                return Statistics.m_ConfLimitsforMeans;
            }
            set
            {
                if (Statistics.m_ConfLimitsforMeans != value)
                {
                    Statistics.m_ConfLimitsforMeans = value;
                    OnPropertyChanged("ConfLimitsforMeans");
                }
            }
        }
        public virtual bool ShouldSerializeConfLimitsforMeans()
        {
            return true;
        }
        public double LimitsForMeans
        {
            get
            {
                return Statistics.d_CLimitsforMeans;
            }
            // Like IntervalForSampleSD, this value is stored without a range check and raises a
            // notification on every assignment, even when unchanged.
            set
            {
                Statistics.d_CLimitsforMeans = value;
                OnPropertyChanged("LimitsForMeans");
            }
        }
        public virtual bool ShouldSerializeLimitsForMeans()
        {
            return true;
        }
        public bool Skewness
        {
            get
            {
                return Statistics.m_Skewness;
            }
            set
            {
                if (Statistics.m_Skewness != value)
                {
                    Statistics.m_Skewness = value;
                    OnPropertyChanged("Skewness");
                }
            }
        }
        public bool StdErrSkewness
        {
            get
            {
                return Statistics.m_StdErrSkewness;
            }
            set
            {
                if (Statistics.m_StdErrSkewness != value)
                {
                    Statistics.m_StdErrSkewness = value;
                    OnPropertyChanged("StdErrSkewness");
                }
            }
        }
        public virtual bool ShouldSerializeStdErrSkewness()
        {
            return true;
        }
        public bool Kurtosis
        {
            get
            {
                return Statistics.m_Kurtosis;
            }
            set
            {
                if (Statistics.m_Kurtosis != value)
                {
                    Statistics.m_Kurtosis = value;
                    OnPropertyChanged("Kurtosis");
                }
            }
        }
        public bool StdErrKurtosis
        {
            get
            {
                return Statistics.m_StdErrKurtosis;
            }
            set
            {
                if (Statistics.m_StdErrKurtosis != value)
                {
                    Statistics.m_StdErrKurtosis = value;
                    OnPropertyChanged("StdErrKurtosis");
                }
            }
        }
        public virtual bool ShouldSerializeStdErrKurtosis()
        {
            return true;
        }
        public bool MinMax
        {
            get
            {
                return Statistics.m_MinMax;
            }
            set
            {
                if (Statistics.m_MinMax != value)
                {
                    Statistics.m_MinMax = value;
                    OnPropertyChanged("MinMax");
                }
            }
        }
        public bool LowerUpperQuartiles
        {
            get
            {
                return Statistics.m_LowerUpperQuartiles;
            }
            set
            {
                if (Statistics.m_LowerUpperQuartiles != value)
                {
                    Statistics.m_LowerUpperQuartiles = value;
                    OnPropertyChanged("LowerUpperQuartiles");
                }
            }
        }
        /// <summary>
        /// Turns percentile output on or off. Which values go with it (two percentiles, a boundary
        /// list or an interval count) is selected by PercentileBoundariesType.
        /// </summary>
        public bool PercentileBoundaries
        {
            get
            {
                return Statistics.m_PercentileBoundaries;
            }
            set
            {
                if (Statistics.m_PercentileBoundaries != value)
                {
                    Statistics.m_PercentileBoundaries = value;
                    OnPropertyChanged("PercentileBoundaries");
                }
            }
        }
        /// <summary>
        /// Selects which of the first/second percentile, boundary list or interval count is used.
        /// The ShouldSerialize methods below use it to record only the matching values in a macro.
        /// </summary>
        public PercentileOptions PercentileBoundariesType
        {
            get
            {
                return _PercentileBoundariesType;
            }
            // No equality test, so each assignment raises a notification. The macro filters below
            // read the new value at the next serialization.
            set
            {
                _PercentileBoundariesType = value;
                OnPropertyChanged("PercentileBoundariesType");
            }
        }
        /// <summary>
        /// Together with SecondPercentile and PercentileIntervals, one of the few setters here that
        /// rejects values. The confidence, trim and interval-count numbers are stored unchecked.
        /// </summary>
        public double FirstPercentile
        {
            get
            {
                return Statistics.d_FirstPercentile;
            }
            set
            {
                // Accepted range is 0.01 to 100 inclusive. Any other value throws with a resource
                // message and leaves the stored value unchanged.
                if (value >= 0.01 && value <= 100)
                {
                    Statistics.d_FirstPercentile = value;
                    OnPropertyChanged("FirstPercentile");
                }
                else
                {
                    // Example: 0.005 or 150 throws, while 0.01 and 100 are accepted. Callers must
                    // expect the exception, and the old value stays in Statistics.
                    throw new Exception(Resource.ERR_DESCRIPTIVESTATISTICS_INVALID_FIRSTPERCENTILE);
                }
            }
        }
        /// <summary>
        /// In a recorded macro the two single percentiles are written only for the first-and-last
        /// option. XML saves always include them.
        /// </summary>
        public bool ShouldSerializeFirstPercentile()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // TwoBoundaries is the option that owns the two single percentiles. The boundary
                // list and interval count are filtered by ListOfBoundaries and Intervals in the
                // same way.
                if (PercentileBoundariesType == PercentileOptions.TwoBoundaries)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }   
        public double SecondPercentile
        {
            get
            {
                return Statistics.d_SecondPercentile;
            }
            set
            {
                // Same 0.01 to 100 range as FirstPercentile, with its own error message. The two
                // percentiles are not compared with each other.
                if (value >= 0.01 && value <= 100)
                {
                    Statistics.d_SecondPercentile = value;
                    OnPropertyChanged("SecondPercentile");
                }
                else
                {
                    throw new Exception(Resource.ERR_DESCRIPTIVESTATISTICS_INVALID_SECONDPERCENTILE);
                }
            }
        }
        public bool ShouldSerializeSecondPercentile()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.TwoBoundaries)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        public string PercentileBoundaryList
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Wrapped in double quotes only for macro recording. The list may contain
                    // separators that would otherwise split the macro argument.
                    return string.Format("\"{0}\"", Statistics.str_PercentileBoundaryList);
                }
                else
                {
                    // Outside macro recording the raw list is returned, so an XML save stores it
                    // without quotes and a later load passes the same text back through the
                    // setter.
                    return Statistics.str_PercentileBoundaryList;
                }
            }
            set
            {
                // The value is stored and announced before validation. An out-of-range list still
                // replaces the old one, and the user only gets a message.
                Statistics.str_PercentileBoundaryList = value;
                OnPropertyChanged("PercentileBoundaryList");

                // Each boundary must lie between 0.1 and 99.9. A null result from the validator
                // marks the list as invalid. No message can be shown without a model interface.
                if (Funcs.ValidateInputString(value, 0.1, 99.9) == null && ModelInterface != null)
                    ModelInterface.MessageBox(Resource.ID_BAS_INVALIDBOUNDARY);
            }
        }
        /// <summary>
        /// Recorded only for the ListOfBoundaries option. While recording, the getter above also
        /// adds quotes, because both read the same macro flag.
        /// </summary>
        public bool ShouldSerializePercentileBoundaryList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.ListOfBoundaries)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        public int PercentileIntervals
        {
            get
            {
                return Statistics.i_PercentileIntervals;
            }
            set
            {
                // Accepted range is 2 to 100 intervals inclusive. Any other value throws and keeps
                // the previous value.
                if (value >= 2 && value <= 100)
                {
                    // Example: 10 is stored and announced, while 1 or 101 throws and the earlier
                    // count remains.
                    Statistics.i_PercentileIntervals = value;
                    OnPropertyChanged("PercentileIntervals");
                }
                else
                {
                    throw new Exception(Resource.ERR_DESCRIPTIVESTATISTICS_INVALID_PERCENTILEINTERVALS);
                }
            }
        }
        public bool ShouldSerializePercentileIntervals()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // Intervals is the option that owns this value, so in a macro the interval count
                // appears only when that option is chosen.
                if (PercentileBoundariesType == PercentileOptions.Intervals)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        public bool Range
        {
            get
            {
                return Statistics.m_Range;
            }
            set
            {
                if (Statistics.m_Range != value)
                {
                    Statistics.m_Range = value;
                    OnPropertyChanged("Range");
                }
            }
        }
        public virtual bool ShouldSerializeRange()
        {
            return true;
        }
        public bool QuartileRange
        {
            get
            {
                return Statistics.m_QuartileRange;
            }
            set
            {
                if (Statistics.m_QuartileRange != value)
                {
                    Statistics.m_QuartileRange = value;
                    OnPropertyChanged("QuartileRange");
                }
            }
        }
        public virtual bool ShouldSerializeQuartileRange()
        {
            return true;
        }
        public bool SummaryStatistics
        {
            get
            {
                return Statistics.m_SummaryStatistics;
            }
            set
            {
                if (Statistics.m_SummaryStatistics != value)
                {
                    Statistics.m_SummaryStatistics = value;
                    OnPropertyChanged("SummaryStatistics");
                }
            }
        }
        public bool CompoundGraphs1
        {
            get
            {
                return Statistics.m_CompoundGraphs1;
            }
            set
            {
                if (Statistics.m_CompoundGraphs1 != value)
                {
                    Statistics.m_CompoundGraphs1 = value;
                    OnPropertyChanged("CompoundGraphs1");
                }
            }
        }
        public virtual bool ShouldSerializeCompoundGraphs1()
        {
            return true;
        }
        public bool CompoundGraphs2
        {
            get
            {
                return Statistics.m_CompoundGraphs2;
            }
            set
            {
                if (Statistics.m_CompoundGraphs2 != value)
                {
                    Statistics.m_CompoundGraphs2 = value;
                    OnPropertyChanged("CompoundGraphs2");
                }
            }
        }
        public virtual bool ShouldSerializeCompoundGraphs2()
        {
            return true;
        }
        public bool FrequencyTables
        {
            get
            {
                return Statistics.m_FrequencyTables;
            }
            set
            {
                if (Statistics.m_FrequencyTables != value)
                {
                    Statistics.m_FrequencyTables = value;
                    OnPropertyChanged("FrequencyTables");
                }
            }
        }
        public virtual bool ShouldSerializeFrequencyTables()
        {
            return true;
        }
        public bool Histograms
        {
            get
            {
                return Statistics.m_Histograms;
            }
            set
            {
                if (Statistics.m_Histograms != value)
                {
                    Statistics.m_Histograms = value;
                    OnPropertyChanged("Histograms");
                }
            }
        }
        public virtual bool ShouldSerializeHistograms()
        {
            return true;
        }
        public bool BoxWhiskerPlot
        {
            get
            {
                return Statistics.m_BoxWhiskerPlot;
            }
            set
            {
                if (Statistics.m_BoxWhiskerPlot != value)
                {
                    Statistics.m_BoxWhiskerPlot = value;
                    OnPropertyChanged("BoxWhiskerPlot");
                }
            }
        }
        public virtual bool ShouldSerializeBoxWhiskerPlot()
        {
            return true;
        }

        public bool GraphicalSummary
        {
            get
            {
                return Statistics.m_GraphicalSummary;
            }
            set
            {
                if (Statistics.m_GraphicalSummary != value)
                {
                    Statistics.m_GraphicalSummary = value;
                    OnPropertyChanged("GraphicalSummary");
                }
            }
        }
        public virtual bool ShouldSerializeGraphicalSummary()
        {
            return true;
        }
        public bool TrimmedMean
        {
            get
            {
                return Statistics.m_TrimmedMean;
            }
            set
            {
                if (Statistics.m_TrimmedMean != value)
                {
                    Statistics.m_TrimmedMean = value;
                    OnPropertyChanged("TrimmedMean");
                }
            }
        }
        public virtual bool ShouldSerializeTrimmedMean()
        {
            return true;
        }
        /// <summary>
        /// Trim percentage for the trimmed mean, stored in Statistics.d_TMeanTrimCases as given,
        /// with no range check and a notification on every assignment.
        /// </summary>
        public double TMeanPercentCases
        {
            get
            {
                return Statistics.d_TMeanTrimCases;
            }
            set
            {
                Statistics.d_TMeanTrimCases = value;
                OnPropertyChanged("TMeanPercentCases");
            }
        }
        public virtual bool ShouldSerializeTMeanPercentCases()
        {
            return true;
        }
        public bool WinsorizedMean
        {
            get
            {
                return Statistics.m_WinsorizedMean;
            }
            set
            {
                if (Statistics.m_WinsorizedMean != value)
                {
                    Statistics.m_WinsorizedMean = value;
                    OnPropertyChanged("WinsorizedMean");
                }
            }
        }
        public virtual bool ShouldSerializeWinsorizedMean()
        {
            return true;
        }
        /// <summary>
        /// Backed by its own field, d_WMeanTrimCases, separate from the trimmed mean's percentage,
        /// so the two can hold different values. Like that one, it is stored unchecked.
        /// </summary>
        public double WMeanPercentCases
        {
            get
            {
                return Statistics.d_WMeanTrimCases;
            }
            set
            {
                Statistics.d_WMeanTrimCases = value;
                OnPropertyChanged("WMeanPercentCases");
            }
        }
        public virtual bool ShouldSerializeWMeanPercentCases()
        {
            return true;
        }
        public bool GrubbsTest
        {
            get
            {
                return Statistics.m_GrubbsTest;
            }
            set
            {
                if (Statistics.m_GrubbsTest != value)
                {
                    Statistics.m_GrubbsTest = value;
                    OnPropertyChanged("GrubbsTest");
                }
            }
        }
        public virtual bool ShouldSerializeGrubbsTest()
        {
            return true;
        }

        /// <summary>
        /// Excluded from XML. The two boolean properties below carry the categorization mode in
        /// saved settings instead.
        /// </summary>
        [XmlIgnore]
        public CategorizationIntervals CategorizationIntervals
        {
            get
            {
                return Statistics.CategorizationIntervalType;
            }
            set
            {
                // Both boolean views are raised because they are computed from this one value. For
                // example, switching to UseIntegerIntervals turns UseNumberofIntervals false and
                // UseIntegerIntervalsCategories true.
                if (Statistics.CategorizationIntervalType != value)
                {
                    Statistics.CategorizationIntervalType = value;
                    OnPropertyChanged("CategorizationIntervals");
                    OnPropertyChanged("UseNumberofIntervals");
                    OnPropertyChanged("UseIntegerIntervalsCategories");
                }
            }
        }
        /// <summary>
        /// Boolean view of the categorization mode, true only for UseNumberofIntervals. Its setter
        /// also recomputes the enable flag for the number-of-intervals options.
        /// </summary>
        public bool UseNumberofIntervals
        {
            get
            {
                return CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals ? true : false;
            }
            set
            {
                // Assigning false leaves the mode unchanged. Only true switches it, so the
                // radio-style pair of booleans acts as one choice.
                CategorizationIntervals = (value == true ? AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals : CategorizationIntervals);
                // The enable flag is recomputed here only while unweighted moments are in effect.
                // With weighted moments the options stay disabled as set by the weight setters.
                if (NotUsingWghtdMomnts)
                {
                    // Example: with unweighted moments and the mode at UseNumberofIntervals,
                    // assigning true enables the interval options. If the mode is
                    // UseIntegerIntervals, for instance after assigning false, the options are
                    // disabled.
                    if (CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseIntegerIntervals)
                    {
                        Statistics.m_EnableNumberofIntevalsOptions = false;
                    }
                    else
                    {
                        Statistics.m_EnableNumberofIntevalsOptions = true;
                    }
                }
                // Raised even when nothing changed, so bound controls re-read the flag after every
                // assignment of this property.
                OnPropertyChanged("EnableNumberofIntevalsOptions");
            }
        }
        /// <summary>
        /// In a macro only the selected categorization mode is recorded, so false values of the
        /// pair are dropped.
        /// </summary>
        public virtual bool ShouldSerializeUseNumberofIntervals()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseNumberofIntervals)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Normally driven by the weight and categorization setters, which write
        /// Statistics.m_EnableNumberofIntevalsOptions directly. Assigning here changes only the
        /// flag and leaves the mode and weights alone.
        /// </summary>
        public bool EnableNumberofIntevalsOptions
        {
            get
            {
                return Statistics.m_EnableNumberofIntevalsOptions;
            }
            set
            {
                if (Statistics.m_EnableNumberofIntevalsOptions != value)
                {
                    Statistics.m_EnableNumberofIntevalsOptions = value;
                    OnPropertyChanged("EnableNumberofIntevalsOptions");
                }
            }
        }
        /// <summary>
        /// Derived UI state, saved to XML but never recorded into a macro.
        /// </summary>
        public bool ShouldSerializeEnableNumberofIntevalsOptions()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }
        /// <summary>
        /// Stored without validation. Any int, including zero or a negative value, is accepted and
        /// announced.
        /// </summary>
        public int NumberofIntervals
        {
            get
            {
                return Statistics.i_UseNumberofIntervals;
            }
            set
            {
                Statistics.i_UseNumberofIntervals = value;
                OnPropertyChanged("NumberofIntervals");
            }
        }
        public virtual bool ShouldSerializeNumberofIntervals()
        {
            return true;
        }
        /// <summary>
        /// Unlike UseNumberofIntervals, this setter only switches the mode. It leaves
        /// EnableNumberofIntevalsOptions as it was and raises no notification for it.
        /// </summary>
        public bool UseIntegerIntervalsCategories
        {
            get
            {
                return CategorizationIntervals == AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseIntegerIntervals ? true : false;
            }
            set
            {
                CategorizationIntervals = (value == true ? AlreRen.DataMinerNodes.ViewModel.Descriptives.CategorizationIntervals.UseIntegerIntervals : CategorizationIntervals);
            }
        }
        /// <summary>
        /// Together with ShouldSerializeUseNumberofIntervals, at most one of the pair is written to
        /// a macro, namely the one whose mode is active.
        /// </summary>
        public bool ShouldSerializeUseIntegerIntervalsCategories()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseIntegerIntervalsCategories)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }        
        public bool NormalExpectedFrequencies
        {
            get
            {
                return Statistics.m_NormalExpectedFrequencies;
            }
            set
            {
                if (Statistics.m_NormalExpectedFrequencies != value)
                {
                    Statistics.m_NormalExpectedFrequencies = value;
                    OnPropertyChanged("NormalExpectedFrequencies");
                }
            }
        }
        /// <summary>
        /// The normality-test options are recorded in a macro only in number-of-intervals mode.
        /// </summary>
        public virtual bool ShouldSerializeNormalExpectedFrequencies()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseNumberofIntervals)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }        
        public bool Kolmogorov_Lilliefors
        {
            get
            {
                return Statistics.m_Kolmogorov_Lilliefors;
            }
            set
            {
                if (Statistics.m_Kolmogorov_Lilliefors != value)
                {
                    Statistics.m_Kolmogorov_Lilliefors = value;
                    OnPropertyChanged("Kolmogorov_Lilliefors");
                }
            }
        }
        public virtual bool ShouldSerializeKolmogorov_Lilliefors()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseNumberofIntervals)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        public bool Shapiro_Wilks
        {
            get
            {
                return Statistics.m_Shapiro_Wilks;
            }
            set
            {
                if (Statistics.m_Shapiro_Wilks != value)
                {
                    Statistics.m_Shapiro_Wilks = value;
                    OnPropertyChanged("Shapiro_Wilks");
                }
            }
        }
        public virtual bool ShouldSerializeShapiro_Wilks()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (UseNumberofIntervals)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CompressedStemAndLeaf
        {
            get
            {
                return Statistics.m_CompressedStemAndLeaf;
            }
            set
            {
                if (Statistics.m_CompressedStemAndLeaf != value)
                {
                    Statistics.m_CompressedStemAndLeaf = value;
                    OnPropertyChanged("CompressedStemAndLeaf");
                }
            }
        }
        public virtual bool ShouldSerializeCompressedStemAndLeaf()
        {
            return true;
        }
        public bool StemLeafPlot
        {
            get
            {
                return Statistics.m_StemLeafPlot;
            }
            set
            {
                if (Statistics.m_StemLeafPlot != value)
                {
                    Statistics.m_StemLeafPlot = value;
                    OnPropertyChanged("StemLeafPlot");
                }
            }
        }
        public virtual bool ShouldSerializeStemLeafPlot()
        {
            return true;
        }
        public bool NormalProbPlot
        {
            get
            {
                return Statistics.m_NormalProbPlot;
            }
            set
            {
                if (Statistics.m_NormalProbPlot != value)
                {
                    Statistics.m_NormalProbPlot = value;
                    OnPropertyChanged("NormalProbPlot");
                }
            }
        }
        public virtual bool ShouldSerializeNormalProbPlot()
        {
            return true;
        }
        public bool HalfNormalProbPlot
        {
            get
            {
                return Statistics.m_HalfNormalProbPlot;
            }
            set
            {
                if (Statistics.m_HalfNormalProbPlot != value)
                {
                    Statistics.m_HalfNormalProbPlot = value;
                    OnPropertyChanged("HalfNormalProbPlot");
                }
            }
        }
        public virtual bool ShouldSerializeHalfNormalProbPlot()
        {
            return true;
        }
        public bool DetrendedNormalProbPlot
        {
            get
            {
                return Statistics.m_DetrendedNormalProbPlot;
            }
            set
            {
                if (Statistics.m_DetrendedNormalProbPlot != value)
                {
                    Statistics.m_DetrendedNormalProbPlot = value;
                    OnPropertyChanged("DetrendedNormalProbPlot");
                }
            }
        }        
        public virtual bool ShouldSerializeDetrendedNormalProbPlot()
        {
            return true;
        }
        public bool DisplayLongVariableNames
        {
            get
            {
                return Statistics.m_DisplayLongVariableNames;
            }
            set
            {
                if (Statistics.m_DisplayLongVariableNames != value)
                {
                    Statistics.m_DisplayLongVariableNames = value;
                    OnPropertyChanged("DisplayLongVariableNames");
                }
            }
        }
        public virtual bool ShouldSerializeDisplayLongVariableNames()
        {
            return true;
        }
        public bool ExtendedPrecisionCalculations
        {
            get
            {
                return Statistics.m_ExtendedPrecisionCalculations;
            }
            set
            {
                if (Statistics.m_ExtendedPrecisionCalculations != value)
                {
                    Statistics.m_ExtendedPrecisionCalculations = value;
                    OnPropertyChanged("ExtendedPrecisionCalculations");
                }
            }
        }
        public virtual bool ShouldSerializeExtendedPrecisionCalculations()
        {
            return true;
        }
        /// <summary>
        /// The four box-whisker options are independent booleans. Nothing in this class keeps only
        /// one of them set.
        /// </summary>
        public bool BoxWhisker_Median_Quartiles_Range
        {
            get
            {
                return Statistics.m_BoxWhisker_Median_Quartiles_Range;
            }
            set
            {
                if (Statistics.m_BoxWhisker_Median_Quartiles_Range != value)
                {
                    Statistics.m_BoxWhisker_Median_Quartiles_Range = value;
                    OnPropertyChanged("BoxWhisker_Median_Quartiles_Range");
                }
            }
        }
        public virtual bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
        {
            return true;
        }
        public bool BoxWhisker_Mean_SE_SD
        {
            get
            {
                return Statistics.m_BoxWhisker_Mean_SE_SD;
            }
            set
            {
                if (Statistics.m_BoxWhisker_Mean_SE_SD != value)
                {
                    Statistics.m_BoxWhisker_Mean_SE_SD = value;
                    OnPropertyChanged("BoxWhisker_Mean_SE_SD");
                }
            }
        }
        public virtual bool ShouldSerializeBoxWhisker_Mean_SE_SD()
        {
            return true;
        }
        public bool BoxWhisker_Mean_SD
        {
            get
            {
                return Statistics.m_BoxWhisker_Mean_SD;
            }
            set
            {
                if (Statistics.m_BoxWhisker_Mean_SD != value)
                {
                    Statistics.m_BoxWhisker_Mean_SD = value;
                    OnPropertyChanged("BoxWhisker_Mean_SD");
                }
            }
        }
        public virtual bool ShouldSerializeBoxWhisker_Mean_SD()
        {
            return true;
        }
        public bool BoxWhisker_Mean_SE
        {
            get
            {
                return Statistics.m_BoxWhisker_Mean_SE;
            }
            set
            {
                if (Statistics.m_BoxWhisker_Mean_SE != value)
                {
                    Statistics.m_BoxWhisker_Mean_SE = value;
                    OnPropertyChanged("BoxWhisker_Mean_SE");
                }
            }
        }
        public virtual bool ShouldSerializeBoxWhisker_Mean_SE()
        {
            return true;
        }

        /// <summary>
        /// Turning this flag on neither restores nor clears variables.
        /// ResetSubsetVariableSelections turns it off, and the Scatterplot2DVariables setter clears
        /// the strings only while it is on.
        /// </summary>
        public bool TwoDScatterplots
        {
            get
            {
                return Statistics.m_TwoDScatterplots;
            }
            set
            {
                if (Statistics.m_TwoDScatterplots != value)
                {
                    Statistics.m_TwoDScatterplots = value;
                    OnPropertyChanged("TwoDScatterplots");
                }
            }
        }        
        public virtual bool ShouldSerializeTwoDScatterplots()
        {
            return true;
        }

        /// <summary>
        /// Holds the raw "x | y" string read from XML or a macro until
        /// SetSubsetVariableSelectionsFromMacroString resolves it.
        /// </summary>
        [XmlIgnore]
        public string m_Scatterplot2DVariablesForMacro;
        public string Scatterplot2DVariables
        {
            get
            {
                // When recording, the current third and fourth variable strings are written as one
                // quoted, pipe-separated argument. For example, "A | B" is the form read back in
                // SetSubsetVariableSelectionsFromMacroString.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(ThirdVariableString), MacroValue(FourthVariableString));
                else
                    return m_Scatterplot2DVariablesForMacro;
            }
            set
            {
                m_Scatterplot2DVariablesForMacro = value;

                // With the plot enabled, the live selection is cleared so the restore step, which
                // fills only empty slots, can apply the incoming string.
                if (TwoDScatterplots)
                {
                    ThirdVariableString = null;
                    FourthVariableString = null;
                }
            }
        }
        /// <summary>
        /// Recorded in a macro only while TwoDScatterplots is on. Ordinary XML saves always include
        /// the stored string, even with the plot off.
        /// </summary>
        public bool ShouldSerializeScatterplot2DVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (TwoDScatterplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }   

        public bool TwoDScatterplotsWithNames
        {
            get
            {
                return Statistics.m_TwoDScatterplotsWithNames;
            }
            set
            {
                if (Statistics.m_TwoDScatterplotsWithNames != value)
                {
                    Statistics.m_TwoDScatterplotsWithNames = value;
                    OnPropertyChanged("TwoDScatterplotsWithNames");
                }
            }
        }
        public virtual bool ShouldSerializeTwoDScatterplotsWithNames()
        {
            return true;
        }

        [XmlIgnore]
        public string m_Scatterplot2DVariablesWithNamesForMacro;
        /// <summary>
        /// Uses InputDescriptor.MacroStringFromString in place of MacroValue, so the with-names
        /// strings go through the descriptor's own conversion before quoting.
        /// </summary>
        public string Scatterplot2DWithNamesVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", InputDescriptor.MacroStringFromString(FifthVariableString), InputDescriptor.MacroStringFromString(SixthVariableString));
                else
                    return m_Scatterplot2DVariablesWithNamesForMacro;
            }
            set
            {
                m_Scatterplot2DVariablesWithNamesForMacro = value;

                // Same clearing rule as the plain 2D setter: the fifth and sixth strings are
                // emptied only while the with-names plot is on, so the restore step can fill them.
                if (TwoDScatterplotsWithNames)
                {
                    FifthVariableString = null;
                    SixthVariableString = null;
                }
            }
        }
        public bool ShouldSerializeScatterplot2DWithNamesVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (TwoDScatterplotsWithNames)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }   

        public bool Enable2DScatterplots
        {
            get
            {
                // Needs at least two first variables and no weighted moments. The same rule shape
                // with three variables gates the 3D plots below.
                if (FirstVariablesCount >= 2 && NotUsingWghtdMomnts)
                    return true;
                else
                    return false;
            }
        }
        public bool ShouldSerializeEnable2DScatterplots()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        /// <summary>
        /// Example: with FirstVariablesCount at 3 and unweighted moments, Enable2DScatterplots,
        /// EnableScatterplotMatrix and this property are all true. At a count of 2 only this one is
        /// false.
        /// </summary>
        public bool Enable3Dplots
        {
            get
            {
                if (FirstVariablesCount >= 3 && NotUsingWghtdMomnts)
                    return true;
                else
                    return false;
            }
        }
        public bool ShouldSerializeEnable3Dplots()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }
        public bool ThreeDScatterplots
        {
            get
            {
                return Statistics.m_ThreeDScatterplots;
            }
            set
            {
                if (Statistics.m_ThreeDScatterplots != value)
                {
                    Statistics.m_ThreeDScatterplots = value;
                    OnPropertyChanged("ThreeDScatterplots");
                }
            }
        }
        public virtual bool ShouldSerializeThreeDScatterplots()
        {
            return true;
        }


        /// <summary>
        /// Plain pass-through to a base field with no notification, so bound views are not told
        /// when restore or reset code replaces these lists. The same holds for the other overridden
        /// list properties below.
        /// </summary>
        public override string[] ThreeDScatFirstVariableList
        {
            get { return m_list_3DScatFirstVariable; }
            set { m_list_3DScatFirstVariable = value; }
        }

        public override string[] ThreeDScatSecondVariableList
        {
            get { return m_list_3DScatSecondVariable; }
            set { m_list_3DScatSecondVariable = value; }
        }

        public override string[] ThreeDScatThirdVariableList
        {
            get { return m_list_3DScatThirdVariable; }
            set { m_list_3DScatThirdVariable = value; }
        }

        [XmlIgnore]
        public string m_Scatterplot3DVariablesForMacro;
        /// <summary>
        /// Example: when TextDisplayForVariables and MacroValue give A, B and C for the three
        /// lists, the value is recorded as "A | B | C", the three-part form the restore step
        /// requires.
        /// </summary>
        public string Scatterplot3DVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatSecondVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatThirdVariableList)));
                else
                    return m_Scatterplot3DVariablesForMacro;
            }
            set
            {
                // Same pattern as the 2D setter: the raw string is kept, and the live lists are
                // cleared only while the plot is on, so the restore step's empty-slot check lets
                // the string through.
                m_Scatterplot3DVariablesForMacro = value;

                if (ThreeDScatterplots)
                {
                    ThreeDScatFirstVariableList = null;
                    ThreeDScatSecondVariableList = null;
                    ThreeDScatThirdVariableList = null;
                }
            }
        }
        /// <summary>
        /// Recorded in a macro only while ThreeDScatterplots is on. XML saves keep the stored
        /// string regardless of the flag.
        /// </summary>
        public bool ShouldSerializeScatterplot3DVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDScatterplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }    


        public bool ThreeDScatterplotsWithNames
        {
            get
            {
                return Statistics.m_ThreeDScatterplotsWithNames;
            }
            set
            {
                if (Statistics.m_ThreeDScatterplotsWithNames != value)
                {
                    Statistics.m_ThreeDScatterplotsWithNames = value;
                    OnPropertyChanged("ThreeDScatterplotsWithNames");
                }
            }
        }
        public virtual bool ShouldSerializeThreeDScatterplotsWithNames()
        {
            return true;
        }

        /// <summary>
        /// The fourth to sixth lists belong to the with-names 3D scatterplot and are set only by
        /// its restore, reset and setter code.
        /// </summary>
        public override string[] ThreeDScatFourthVariableList
        {
            get { return m_list_3DScatFourthVariable; }
            set { m_list_3DScatFourthVariable = value; }
        }

        public override string[] ThreeDScatFifthVariableList
        {
            get { return m_list_3DScatFifthVariable; }
            set { m_list_3DScatFifthVariable = value; }
        }

        public override string[] ThreeDScatSixthVariableList
        {
            get { return m_list_3DScatSixthVariable; }
            set { m_list_3DScatSixthVariable = value; }
        }

        [XmlIgnore]
        public string m_Scatterplot3DWithNamesVariablesForMacro;
        public string Scatterplot3DWithNamesVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFourthVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFifthVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatSixthVariableList)));
                else
                    return m_Scatterplot3DWithNamesVariablesForMacro;
            }
            set
            {
                m_Scatterplot3DWithNamesVariablesForMacro = value;

                if (ThreeDScatterplotsWithNames)
                {
                    ThreeDScatFourthVariableList = null;
                    ThreeDScatFifthVariableList = null;
                    ThreeDScatSixthVariableList = null;
                }
            }
        }
        public bool ShouldSerializeScatterplot3DWithNamesVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDScatterplotsWithNames)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }   

        /// <summary>
        /// Surface plot axes, kept in base fields. They are filled from a three-part string and
        /// cleared together whenever the surface plot is reset.
        /// </summary>
        public override string[] SurfaceplotFirstVariableList
        {
            get { return m_list_SurfaceplotFirstVariable; }
            set { m_list_SurfaceplotFirstVariable = value; }
        }

        public override string[] SurfaceplotSecondVariableList
        {
            get { return m_list_SurfaceplotSecondVariable; }
            set { m_list_SurfaceplotSecondVariable = value; }
        }

        public override string[] SurfaceplotThirdVariableList
        {
            get { return m_list_SurfaceplotThirdVariable; }
            set { m_list_SurfaceplotThirdVariable = value; }
        }

        public bool Surfaceplots
        {
            get
            {
                return Statistics.m_Surfaceplots;
            }
            set
            {
                if (Statistics.m_Surfaceplots != value)
                {
                    Statistics.m_Surfaceplots = value;
                    OnPropertyChanged("Surfaceplots");
                }
            }
        }
        public virtual bool ShouldSerializeSurfaceplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_SurfaceplotVariablesForMacro;
        /// <summary>
        /// Records the three surface axes in the same quoted three-part form as the 3D scatterplot,
        /// so the same restore rule reads it back.
        /// </summary>
        public string SurfaceplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotFirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotSecondVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotThirdVariableList)));
                else
                    return m_SurfaceplotVariablesForMacro;
            }
            set
            {
                m_SurfaceplotVariablesForMacro = value;

                if (Surfaceplots)
                {
                    SurfaceplotFirstVariableList = null;
                    SurfaceplotSecondVariableList = null;
                    SurfaceplotThirdVariableList = null;
                }
            }
        }
        public bool ShouldSerializeSurfaceplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (Surfaceplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool EnableScatterplotMatrix
        {
            get
            {
                // Same condition as Enable2DScatterplots, written as more than one variable.
                if (FirstVariablesCount > 1 && NotUsingWghtdMomnts)
                    return true;
                return false;
            }
        }

        public bool ShouldSerializeEnableScatterplotMatrix()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }
        public bool ScatterplotMatrix
        {
            get
            {
                return Statistics.m_ScatterplotMatrix;
            }
            set
            {
                if (Statistics.m_ScatterplotMatrix != value)
                {
                    Statistics.m_ScatterplotMatrix = value;
                    OnPropertyChanged("ScatterplotMatrix");
                }
            }
        }
        public virtual bool ShouldSerializeScatterplotMatrix()
        {
            return true;
        }

        [XmlIgnore]
        public string m_ScatterplotMatrixVariablesForMacro;
        /// <summary>
        /// The matrix selection is the whole second variable string, recorded as one quoted
        /// argument with no '|' separator. Restore copies it back without splitting.
        /// </summary>
        public string ScatterplotMatrixVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0}\"", MacroValue(SecondVariableString));
                else
                    return m_ScatterplotMatrixVariablesForMacro;
            }
            set
            {
                m_ScatterplotMatrixVariablesForMacro = value;

                // Clearing only while the matrix is on lets
                // SetSubsetVariableSelectionsFromMacroString fill SecondVariableString, because it
                // acts only when that string is null.
                if (ScatterplotMatrix)
                {
                    SecondVariableString = null;
                }
            }
        }
        public bool ShouldSerializeScatterplotMatrixVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ScatterplotMatrix)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool ThreeDHistogramsAndBivariateDistributions
        {
            get
            {
                return Statistics.m_ThreeDHistogramsAndBivariateDistributions;
            }
            set
            {
                if (Statistics.m_ThreeDHistogramsAndBivariateDistributions != value)
                {
                    Statistics.m_ThreeDHistogramsAndBivariateDistributions = value;
                    OnPropertyChanged("ThreeDHistogramsAndBivariateDistributions");
                }
            }
        }        
        public virtual bool ShouldSerializeThreeDHistogramsAndBivariateDistributions()
        {
            return true;
        }
        [XmlIgnore]
        public string m_3DHistogramsVariablesForMacro;
        /// <summary>
        /// Two-part form, for example "A | B", read back into the holder's first and second lists
        /// by the restore step.
        /// </summary>
        public string ThreeDHistogramVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_3DHistogramsVariables.FirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(m_3DHistogramsVariables.SecondVariableList)));
                else
                    return m_3DHistogramsVariablesForMacro;
            }
            set
            {
                m_3DHistogramsVariablesForMacro = value;

                if (ThreeDHistogramsAndBivariateDistributions)
                {
                    m_3DHistogramsVariables.FirstVariableList = null;
                    m_3DHistogramsVariables.SecondVariableList = null;
                }
            }
        }
        public bool ShouldSerializeThreeDHistogramVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDHistogramsAndBivariateDistributions)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Needs only a non-null first-variable string and unweighted moments, so a single selected
        /// variable is enough, unlike the 2D and 3D flags, which count variables.
        /// </summary>
        public bool EnableThreeDHistogramsAndBivariateDistributions
        {
            get
            {
                // Reading FirstVariableString here can run its lazy initialisation and restore
                // plot selections as a side effect.
                if (FirstVariableString != null && NotUsingWghtdMomnts)
                    return true;
                return false;
            }
        }
        public bool ShouldSerializeEnableThreeDHistogramsAndBivariateDistributions()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? false : true;
        }

        public bool CategorizedBoxWhiskerplots
        {
            get
            {
                return Statistics.m_CategorizedBoxWhiskerplots;
            }
            set
            {
                if (Statistics.m_CategorizedBoxWhiskerplots != value)
                {
                    Statistics.m_CategorizedBoxWhiskerplots = value;
                    OnPropertyChanged("CategorizedBoxWhiskerplots");
                }
            }
        }        
        public virtual bool ShouldSerializeCategorizedBoxWhiskerplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedBoxWhiskerplotForMacro;
        /// <summary>
        /// Always writes three parts, matching the restore step, which treats a blank second or
        /// third part as "no variable".
        /// </summary>
        public string CategorizedBoxWhiskerplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable)));
                else
                    return m_CategorizedBoxWhiskerplotForMacro;
            }
            set
            {
                // Codes are not cleared here. They come through CategorizedBoxWhiskerplotCodes and
                // are paired with the variables again by position at restore.
                m_CategorizedBoxWhiskerplotForMacro = value;

                if (CategorizedBoxWhiskerplots)
                {
                    m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable = null;
                    m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedBoxWhiskerplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedBoxWhiskerplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// For default settings no codes are written. For macros the codes pass through
        /// Funcs.CreateCodesStringForMacro. Otherwise the stored "a | b | c" string is returned as
        /// is.
        /// </summary>
        public string CategorizedBoxWhiskerplotCodes
        {
            get
            {
                // Checked before the macro flag, so when both flags are set no codes are written.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables;
            }
            // Stores the raw string without a notification. Restore later splits it on '|' and
            // needs as many parts as the variable string has.
            set
            {
                m_CategorizedBoxWhiskerplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedBoxWhiskerplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedBoxWhiskerplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedMeansplots
        {
            get
            {
                return Statistics.m_CategorizedMeansplots;
            }
            set
            {
                if (Statistics.m_CategorizedMeansplots != value)
                {
                    Statistics.m_CategorizedMeansplots = value;
                    OnPropertyChanged("CategorizedMeansplots");
                }
            }
        }        
        public virtual bool ShouldSerializeCategorizedMeansplots()
        {
            return true;
        }

        /// <summary>
        /// Confidence value for the categorized means plot, stored in Statistics.d_CIForMeansPlot
        /// without a range check and announced on every assignment.
        /// </summary>
        public double ConfidenceIntervalForMeansPlot
        {
            get
            {
                return Statistics.d_CIForMeansPlot;
            }
            set
            {
                Statistics.d_CIForMeansPlot = value;
                OnPropertyChanged("ConfidenceIntervalForMeansPlot");
            }
        }        
        public virtual bool ShouldSerializeConfidenceIntervalForMeansPlot()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedMeansplotForMacro;
        public string CategorizedMeansplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedMeansplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedMeansplotVariables.SecondCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedMeansplotVariables.ThirdCategorizationVariable)));
                else
                    return m_CategorizedMeansplotForMacro;
            }
            set
            {
                m_CategorizedMeansplotForMacro = value;

                if (CategorizedMeansplots)
                {
                    m_CategorizedMeansplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedMeansplotVariables.SecondCategorizationVariable = null;
                    m_CategorizedMeansplotVariables.ThirdCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedMeansplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedMeansplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedMeansplotCodes
        {
            get
            {
                // Means-plot codes follow the same three-way rule as the box-whisker codes: none
                // for default settings, converted for macros, raw otherwise.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedMeansplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedMeansplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedMeansplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedMeansplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedMeansplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedHistogramsplots
        {
            get
            {
                return Statistics.m_CategorizedHistogramsplots;
            }
            set
            {
                if (Statistics.m_CategorizedHistogramsplots != value)
                {
                    Statistics.m_CategorizedHistogramsplots = value;
                    OnPropertyChanged("CategorizedHistogramsplots");
                }
            }
        }
        public virtual bool ShouldSerializeCategorizedHistogramsplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedHistogramsplotForMacro;
        /// <summary>
        /// Two-part form, matching the two categorization slots that histogram and probability-plot
        /// holders use.
        /// </summary>
        public string CategorizedHistogramsplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedHistogramsplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedHistogramsplotVariables.SecondCategorizationVariable)));
                else
                    return m_CategorizedHistogramsplotForMacro;
            }
            set
            {
                m_CategorizedHistogramsplotForMacro = value;

                // Only the two categorization slots are cleared. The codes stay until
                // CategorizedHistogramsplotCodes is assigned or the plot is reset.
                if (CategorizedHistogramsplots)
                {
                    m_CategorizedHistogramsplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedHistogramsplotVariables.SecondCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedHistogramsplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHistogramsplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedHistogramsplotCodes
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedHistogramsplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedHistogramsplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHistogramsplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedNormalProbabilityplots
        {
            get
            {
                return Statistics.m_CategorizedNormalProbabilityplots;
            }
            set
            {
                if (Statistics.m_CategorizedNormalProbabilityplots != value)
                {
                    Statistics.m_CategorizedNormalProbabilityplots = value;
                    OnPropertyChanged("CategorizedNormalProbabilityplots");
                }
            }
        }
        public virtual bool ShouldSerializeCategorizedNormalProbabilityplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedNormalProbabilityplotForMacro;
        public string CategorizedNormalProbabilityplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable)));
                else
                    return m_CategorizedNormalProbabilityplotForMacro;
            }
            set
            {
                m_CategorizedNormalProbabilityplotForMacro = value;

                if (CategorizedNormalProbabilityplots)
                {
                    m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedNormalProbabilityplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedNormalProbabilityplotCodes
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedNormalProbabilityplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedNormalProbabilityplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedHalfNormalProbabilityplots
        {
            get
            {
                return Statistics.m_CategorizedHalfNormalProbabilityplots;
            }
            set
            {
                if (Statistics.m_CategorizedHalfNormalProbabilityplots != value)
                {
                    Statistics.m_CategorizedHalfNormalProbabilityplots = value;
                    OnPropertyChanged("CategorizedHalfNormalProbabilityplots");
                }
            }
        }
        public virtual bool ShouldSerializeCategorizedHalfNormalProbabilityplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedHalfNormalProbabilityplotForMacro;
        public string CategorizedHalfNormalProbabilityplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable)));
                else
                    return m_CategorizedHalfNormalProbabilityplotForMacro;
            }
            set
            {
                m_CategorizedHalfNormalProbabilityplotForMacro = value;

                if (CategorizedHalfNormalProbabilityplots)
                {
                    m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedHalfNormalProbabilityplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHalfNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedHalfNormalProbabilityplotCodes
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedHalfNormalProbabilityplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedHalfNormalProbabilityplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedHalfNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedDetrendedNormalProbabilityplots
        {
            get
            {
                return Statistics.m_CategorizedDetrendedNormalProbabilityplots;
            }
            set
            {
                if (Statistics.m_CategorizedDetrendedNormalProbabilityplots != value)
                {
                    Statistics.m_CategorizedDetrendedNormalProbabilityplots = value;
                    OnPropertyChanged("CategorizedDetrendedNormalProbabilityplots");
                }
            }
        }
        public virtual bool ShouldSerializeCategorizedDetrendedNormalProbabilityplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedDetrendedNormalProbabilityplotForMacro;
        public string CategorizedDetrendedNormalProbabilityplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable)));
                else
                    return m_CategorizedDetrendedNormalProbabilityplotForMacro;
            }
            set
            {
                m_CategorizedDetrendedNormalProbabilityplotForMacro = value;

                if (CategorizedDetrendedNormalProbabilityplots)
                {
                    m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable= null;
                }
            }
        }
        public bool ShouldSerializeCategorizedDetrendedNormalProbabilityplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedDetrendedNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedDetrendedNormalProbabilityplotCodes
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedDetrendedNormalProbabilityplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedDetrendedNormalProbabilityplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedDetrendedNormalProbabilityplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public bool CategorizedScatterplots
        {
            get
            {
                return Statistics.m_CategorizedScatterplots;
            }
            set
            {
                if (Statistics.m_CategorizedScatterplots != value)
                {
                    Statistics.m_CategorizedScatterplots = value;
                    OnPropertyChanged("CategorizedScatterplots");
                }
            }
        }
        public virtual bool ShouldSerializeCategorizedScatterplots()
        {
            return true;
        }

        [XmlIgnore]
        public string m_CategorizedScatterplotsForMacro;
        public string CategorizedScatterplotVariables
        {
            get
            {
                // Recorded with "||" between the axis pair and the categorization pair. This
                // matches the split in SetSubsetVariableSelectionsFromMacroString.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                    return string.Format("\"{0} | {1} || {2} | {3}\"", MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterplotVariables.FirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterplotVariables.SecondVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterplotVariables.FirstCategorizationVariable)), MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterplotVariables.SecondCategorizationVariable)));
                else
                    return m_CategorizedScatterplotsForMacro;
            }
            // Clears the axis lists and the categorization pair but not the codes, which arrive
            // separately through CategorizedScatterplotCodes.
            set
            {
                m_CategorizedScatterplotsForMacro = value;

                if (CategorizedScatterplots)
                {
                    m_CategorizedScatterplotVariables.FirstVariableList = null;
                    m_CategorizedScatterplotVariables.SecondVariableList = null;
                    m_CategorizedScatterplotVariables.FirstCategorizationVariable = null;
                    m_CategorizedScatterplotVariables.SecondCategorizationVariable = null;
                }
            }
        }
        public bool ShouldSerializeCategorizedScatterplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedScatterplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public string CategorizedScatterplotCodes
        {
            get
            {
                // The stored codes may contain a " * " entry added at restore for a second
                // variable without a stored code. That entry goes to CreateCodesStringForMacro
                // like any other.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return Funcs.CreateCodesStringForMacro(m_CategorizedScatterplotVariables.CodesForCategorizationVariables);
                else
                    return m_CategorizedScatterplotVariables.CodesForCategorizationVariables;
            }
            set
            {
                m_CategorizedScatterplotVariables.CodesForCategorizationVariables = value;
            }
        }
        public bool ShouldSerializeCategorizedScatterplotCodes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (CategorizedScatterplots)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        #endregion

        #region Override base class
        /// <summary>
        /// Views hosted by the in-database interface get only the select-all and reset commands.
        /// The variable-picker commands are wired only for the other host. Their handlers act only
        /// for IDescriptiveStatistics, so unwired commands stay null.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first, and this override then adds the commands for the
            // statistics options and plot pickers.
            base.WireCommands(pMainParametersObject);
            // The branch depends on the runtime type of the parameters object passed in, while the
            // handlers below test ModelInterface when they run.
            if (pMainParametersObject is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics)
            {
                // Both branches create the select-all and reset commands. Only the plot-picker
                // commands differ between them.
                SelectAllStatsCommand = new RelayCommand(SelectAllStats);
                ResetToDefaultCommand = new RelayCommand(ResetToDefault);
            }
            else
            {
                SelectAllStatsCommand = new RelayCommand(SelectAllStats);
                ResetToDefaultCommand = new RelayCommand(ResetToDefault);

                // Each command wraps the matching handler below. A command created here does
                // nothing if ModelInterface is null, or of another type, when it is executed.
                Select2DScatterplotsVariablesCommand = new RelayCommand(Select2DScatterplotsVariables);
                Select2DScatterplotsWithNamesVariablesCommand = new RelayCommand(Select2DScatterplotsWithNamesVariables);
                Select3DScatterplotsVariablesCommand = new RelayCommand(Select3DScatterplotsVariables);
                Select3DScatterplotsWithNamesVariablesCommand = new RelayCommand(Select3DScatterplotsWithNamesVariables);
                SelectSurfaceplotsVariablesCommand = new RelayCommand(SelectSurfaceplotsVariables);
                SelectScatterplotMatrixVariablesCommand = new RelayCommand(SelectScatterplotMatrixVariables);
                SelectScatterplotMatrixVariablesCommand = new RelayCommand(SelectScatterplotMatrixVariables);
                Select3DHistogramsVariablesCommand = new RelayCommand(Select3DHistogramsVariables);
                SelectCategorizedBoxWhiskerplotVariablesCommand = new RelayCommand(SelectCategorizedBoxWhiskerplotVariables);
                SelectCategorizedMeansplotVariablesCommand = new RelayCommand(SelectCategorizedMeansplotVariables);
                SelectCategorizedHistogramsplotVariablesCommand = new RelayCommand(SelectCategorizedHistogramsplotVariables);
                SelectCategorizedNormalProbabilityplotVariablesCommand = new RelayCommand(SelectCategorizedNormalProbabilityplotVariables);
                SelectCategorizedHalfNormalProbabilityplotVariablesCommand = new RelayCommand(SelectCategorizedHalfNormalProbabilityplotVariables);
                SelectCategorizedDetrendedNormalProbabilityplotVariablesCommand = new RelayCommand(SelectCategorizedDetrendedNormalProbabilityplotVariables);
                SelectCategorizedScatterplotVariablesCommand = new RelayCommand(SelectCategorizedScatterplotVariables);
            }
            // Stored after the commands are wired.
            ParametersObject = pMainParametersObject;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Private setters: these commands are created only by WireCommands and stay null until it
        /// has run.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectAllStatsCommand
        {
            get;
            private set;
        }
        [XmlIgnore]
        public RelayCommand ResetToDefaultCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Forwards to whichever of the two host interfaces the model implements and does nothing
        /// for any other host. This object travels in the event args so the host can update it.
        /// </summary>
        public void SelectAllStats(object val)
        {
            // With no model interface attached, invoking the command does nothing and raises no
            // error.
            if (ModelInterface != null)
            {
                // The outer test admits the two host interfaces. The inner test prefers
                // IDescriptiveStatistics when a model implements both.
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics || ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics)
                {
                    if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                        (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectAllStats(val, new ViewModelEventArgs(this));
                    else
                        (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics).Parameters_event_SelectAllStats(val, new ViewModelEventArgs(this));
                }
            }
        }
        /// <summary>
        /// Same dispatch as SelectAllStats. No option is reset in this class: the host receives
        /// this object through ViewModelEventArgs and acts on it.
        /// </summary>
        public void ResetToDefault(object val)
        {
            if (ModelInterface != null)
            {
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics || ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics)
                {
                    if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                        (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_ResetToDefault(val, new ViewModelEventArgs(this));
                    else
                        (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics).Parameters_event_ResetToDefault(val, new ViewModelEventArgs(this));
                }
            }
        }

        [XmlIgnore]
        public RelayCommand Select2DScatterplotsVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// This and the following picker handlers forward only to IDescriptiveStatistics. Under any
        /// other host they do nothing.
        /// </summary>
        public void Select2DScatterplotsVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_Select2DScatterplotsVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand Select2DScatterplotsWithNamesVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Picker for the with-names 2D scatterplot. The host receives val unchanged together with
        /// this object.
        /// </summary>
        public void Select2DScatterplotsWithNamesVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_Select2DScatterplotsWithNamesVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectScatterplotMatrixVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Scatterplot matrix picker, dispatched the same way as the other pickers and only to
        /// IDescriptiveStatistics.
        /// </summary>
        public void SelectScatterplotMatrixVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectScatterplotMatrixVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand Select3DScatterplotsVariablesCommand
        {
            get;
            private set;
        }
        public void Select3DScatterplotsVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_Select3DScatterplotsVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand Select3DScatterplotsWithNamesVariablesCommand
        {
            get;
            private set;
        }
        public void Select3DScatterplotsWithNamesVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_Select3DScatterplotsWithNamesVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectSurfaceplotsVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Forwards to Parameters_event_SelectSurfaceplotVariables, whose name is singular, while
        /// the command and handler here are plural.
        /// </summary>
        public void SelectSurfaceplotsVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectSurfaceplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand Select3DHistogramsVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// 3D histogram picker, forwarded only to IDescriptiveStatistics. The two lists it selects
        /// are held in m_3DHistogramsVariables.
        /// </summary>
        public void Select3DHistogramsVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_Select3DHistogramsVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedBoxWhiskerplotVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Categorized box-whisker picker. The host gets this object and can set the holder's three
        /// categorization slots and codes.
        /// </summary>
        public void SelectCategorizedBoxWhiskerplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedBoxWhiskerplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedMeansplotVariablesCommand
        {
            get;
            private set;
        }
        public void SelectCategorizedMeansplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedMeansplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedHistogramsplotVariablesCommand
        {
            get;
            private set;
        }
        public void SelectCategorizedHistogramsplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedHistogramsplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedNormalProbabilityplotVariablesCommand
        {
            get;
            private set;
        }
        public void SelectCategorizedNormalProbabilityplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedNormalProbabilityplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedHalfNormalProbabilityplotVariablesCommand
        {
            get;
            private set;
        }
        public void SelectCategorizedHalfNormalProbabilityplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedHalfNormalProbabilityplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedDetrendedNormalProbabilityplotVariablesCommand
        {
            get;
            private set;
        }
        public void SelectCategorizedDetrendedNormalProbabilityplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedDetrendedNormalProbabilityplotVariables(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCategorizedScatterplotVariablesCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Categorized scatterplot picker, the last of the forwarders. Like the others, it does
        /// nothing unless the model implements IDescriptiveStatistics.
        /// </summary>
        public void SelectCategorizedScatterplotVariables(object val)
        {
            if (ModelInterface != null)
                if (ModelInterface is AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics)
                    (ModelInterface as AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics).Parameters_event_SelectCategorizedScatterplotVariables(val, new ViewModelEventArgs(this));
        }
        #endregion
    }
}
