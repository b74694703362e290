using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Schema;
using System.Linq;

namespace AlreRen.DataMinerNodes.ViewModel.Correlations
{
    #region CorrelationsSpecificationsAndAssitantClasses
    /// <summary>
    /// Abstract class providing interface for serializing and collecting specifications
    ///  of Basic Statistics Classic Correlations analysis specification.
    /// </summary>
    public abstract partial class CorrelationsSpecifications : BasSpecifications
    {
        #region Assitant classes for storing lists of variables provided by user
        #region 2DScatterPlotVariables
        /// <summary>
        /// Stores variables for 2D Scatterplots
        /// </summary>
        public _2DScatterPlotVariables m_2DScatterPlotVariables = new _2DScatterPlotVariables();
        #endregion

        #region 3DHistogramsVariables
        /// <summary>
        /// Stores variables for 3D Histograms
        /// </summary>
        public _3DHistogramsVariables m_3DHistogramsVariables = new _3DHistogramsVariables();
        #endregion

        #region ScatterplotMatrixVariables
        /// <summary>
        /// Stores variables for Scattermatrix variables
        /// </summary>
        public _ScatterplotMatrixVariables m_ScatterplotMatrixVariables = new _ScatterplotMatrixVariables();
        #endregion

        #region CategorizedScatterPlotVariables
        /// <summary>
        /// Stores variables for Categorized scatterplots
        /// </summary>
        public _CategorizedScatterPlotVariables m_CategorizedScatterPlotVariables = new _CategorizedScatterPlotVariables();
        #endregion        
        #endregion

        #region Variables used for macro strings

        /// <summary>
        /// Used by 2DScatterplots for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_Scatterplot2DVariablesForMacro;
        /// <summary>
        /// Used by 2DScatterplotsWithNames for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_Scatterplot2DVariablesWithNamesForMacro;
        /// <summary>
        /// Used by 3DHistogram for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_ThreeDHistogramVariablesForMacro;
        /// <summary>
        /// Used by ScatterplotsMatrix for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_ScatterplotMatrixVariablesForMacro;
        /// <summary>
        /// Used for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_Scatterplot3DVariablesForMacro;
        /// <summary>
        /// Used by ThreeDScatterplots for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_Scatterplot3DWithNamesVariablesForMacro;
        /// <summary>
        /// Used for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_SurfaceplotVariablesForMacro;
        /// <summary>
        /// Used for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_CategorizedScatterplotsForMacro;
        /// <summary>
        /// Used for setting these variables using macro at the validation phase
        /// </summary>
        [XmlIgnore]
        public string m_CategorizedScatterplotsCodesForMacro;
        /// <summary>
        /// To write multi-column name bySTUDIO/Enterprise library.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // While recording the macro, the variables are written as a single quoted string,
                // "first | second". At other times the cached macro string is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Validate the parameters right before calling macro
                {                    
                       return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                else
                    return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region FirstVariableString

        /// <summary>
        /// First variable list (used by classic and InDB Correlations)
        /// </summary>
        public override string FirstVariableString
        {
            get
            {
                // A previous selection carried by the input descriptor takes precedence over
                // anything stored here. In that case, the stored first list is neither read nor
                // cached.
                if (InputDescriptor != null && UsePreviousVariableSelection) //uses previously selected variables (if input descriptor exists)
                {
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }
                else if (m_string_FirstVariable == null)
                {
                    // The first list is resolved lazily and cached in m_string_FirstVariable.
                    // Macro text wins over the stored dependent-variable list, and only a null
                    // cache triggers this work again.
                    if (VariablesSetViaMacro(0) != null)
                    {
                        // Macro specifications
                        m_string_FirstVariable = VariablesSetViaMacro(0);
                        if (m_string_FirstVariable != null && m_string_FirstVariable != "")
                        {
                            // IsTwoListsCorrelation has to be set before IsOneListCorrelation. The
                            // IsOneListCorrelation setter recalculates
                            // EnableBasedOnWgtdMomntsAndFirstList, and that calculation reads the
                            // second list only when IsTwoListsCorrelation is already true.
                            string secondList = VariablesSetViaMacro(1);
                            if (secondList != null && secondList != "")
                            {
                                IsTwoListsCorrelation = true;    
                            }
                            // The plot subsets are parsed only after both list flags are known.
                            // Empty macro text leaves the flags untouched.
                            IsOneListCorrelation = true;
                            SetSubsetVariableSelectionsFromMacroString(); // set subsets
                        }
                    }
                    else if (m_list_DependentVariable != null && InputDescriptor != null)
                    {
                        // This is used only when no macro text exists. It converts the stored
                        // dependent variables back into macro form.
                        m_string_FirstVariable = InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);
                    }

                }
                return m_string_FirstVariable;
            }
            // Choosing a new first list invalidates every plot subset drawn from the old lists.
            // For that reason, those subsets are cleared and their plot flags switched off before
            // the new value is stored.
            set
            {
                //this should be called only when classic basics or indb is being run
                ResetSubsetVariableSelections(); // reset whenver new selection is being done for the lists
                m_string_FirstVariable = value;
                m_DependentVariable = null;
                // The stored text, the parsed list and the cleared code are kept in step. The
                // cached dependent variable is dropped so that it is rebuilt from the new list.
                StringToList(value, ref m_list_DependentVariable);
                FirstVariableCode = null;
                
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");

                // Display properties are notified before the first and second displays are
                // unified, so bound views see the new first list.
                UnifyVariableDisplay();
            }
        }
        #endregion

        #region Set variables from macro 
        /// <summary>
        /// Sets special variables that have a custom format
        /// </summary>
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            if (InputDescriptor == null) return;
            // Each plot's lists are filled from the macro text only while all of that plot's lists
            // are still null. This means a selection already made in the dialogs is never
            // overwritten by stored macro text. Without InputDescriptor, names cannot be resolved
            // to variables, so nothing is parsed.
            if (m_Scatterplot2DVariablesForMacro != null && (m_2DScatterPlotVariables.FirstVariableList == null && m_2DScatterPlotVariables.SecondVariableList == null))
            {
                var lists = m_Scatterplot2DVariablesForMacro.Split('|');
                // Two-list plots need at least two bar-separated parts. Shorter text leaves the
                // lists null rather than filling only one of them.
                if (lists != null && lists.Length >= 2)
                {
                    m_2DScatterPlotVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    m_2DScatterPlotVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                }
            }

            if (m_Scatterplot2DVariablesWithNamesForMacro != null && (m_2DScatterPlotVariables.FirstVariableListWithCaseNames == null && m_2DScatterPlotVariables.SecondVariableListWithCaseNames == null))
            {
                var lists = m_Scatterplot2DVariablesWithNamesForMacro.Split('|');
                if (lists != null && lists.Length >= 2)
                {
                    m_2DScatterPlotVariables.FirstVariableListWithCaseNames = InputDescriptor.VariablesStringToArray(lists[0]);
                    m_2DScatterPlotVariables.SecondVariableListWithCaseNames = InputDescriptor.VariablesStringToArray(lists[1]);
                }
            }

            if (m_ScatterplotMatrixVariablesForMacro != null && (m_ScatterplotMatrixVariables.FirstVariableList == null && m_ScatterplotMatrixVariables.SecondVariableList == null))
            {
                var lists = m_ScatterplotMatrixVariablesForMacro.Split('|');
                if (lists != null && lists.Length >= 2)
                {
                    m_ScatterplotMatrixVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    m_ScatterplotMatrixVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                }
            }

            if (m_Scatterplot3DVariablesForMacro != null && (ThreeDScatFirstVariableList == null && ThreeDScatSecondVariableList == null && ThreeDScatThirdVariableList == null))
            {
                var lists = m_Scatterplot3DVariablesForMacro.Split('|');
                // Three-list plots need three bar-separated parts. With fewer parts, all three
                // lists stay null.
                if (lists != null && lists.Length >= 3)
                {
                    ThreeDScatFirstVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    ThreeDScatSecondVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                    ThreeDScatThirdVariableList = InputDescriptor.VariablesStringToArray(lists[2]);
                }
            }

            if (m_Scatterplot3DWithNamesVariablesForMacro != null && (ThreeDScatFourthVariableList == null && ThreeDScatFifthVariableList == null && ThreeDScatSixthVariableList == null))
            {
                var lists = m_Scatterplot3DWithNamesVariablesForMacro.Split('|');
                if (lists != null && lists.Length >= 3)
                {
                    ThreeDScatFourthVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    ThreeDScatFifthVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                    ThreeDScatSixthVariableList = InputDescriptor.VariablesStringToArray(lists[2]);
                }
            }

            if (m_SurfaceplotVariablesForMacro != null && (SurfaceplotFirstVariableList == null && SurfaceplotSecondVariableList == null && SurfaceplotThirdVariableList == null))
            {
                var lists = m_SurfaceplotVariablesForMacro.Split('|');
                if (lists != null && lists.Length >= 3)
                {
                    SurfaceplotFirstVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    SurfaceplotSecondVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                    SurfaceplotThirdVariableList = InputDescriptor.VariablesStringToArray(lists[2]);
                }
            }


            if (m_ThreeDHistogramVariablesForMacro != null && (m_3DHistogramsVariables.FirstVariableList == null && m_3DHistogramsVariables.SecondVariableList == null))
            {
                var lists = m_ThreeDHistogramVariablesForMacro.Split('|');
                if (lists != null && lists.Length >= 2)
                {
                    m_3DHistogramsVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(lists[0]);
                    m_3DHistogramsVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(lists[1]);
                }
            }

            if (m_CategorizedScatterplotsForMacro != null && 
                (
                    m_CategorizedScatterPlotVariables.FirstVariableList == null && 
                    m_CategorizedScatterPlotVariables.SecondVariableList == null && 
                    m_CategorizedScatterPlotVariables.FirstCategorizationVariable == null && 
                    m_CategorizedScatterPlotVariables.SecondCategorizationVariable == null
                )
                )
            {
                // The categorized string has the form "vars1 | vars2 || cat1 | cat2". Splitting on
                // the double bar first separates the plotted lists from the categorization
                // variables; splitting on single bars first would cut each half into the wrong
                // pieces. In the two-list form, the part before the double bar is empty.
                var lists = m_CategorizedScatterplotsForMacro.Split(new string[] { "||" }, StringSplitOptions.None);
                if (lists != null && m_CategorizedScatterplotsCodesForMacro != null)
                {
                    var codes = m_CategorizedScatterplotsCodesForMacro.Split('|');
                    if (lists != null && lists.Length >= 2)
                    {
                        // The plotted lists are only taken when both are present, which is always
                        // the case in the one-list form. In the two-list form this part is blank,
                        // so both lists stay null.
                        var variables = lists[0].Trim().Split('|');
                        if (variables != null && variables.Length >= 2)
                        {
                            m_CategorizedScatterPlotVariables.FirstVariableList = InputDescriptor.VariablesStringToArray(variables[0]);
                            m_CategorizedScatterPlotVariables.SecondVariableList = InputDescriptor.VariablesStringToArray(variables[1]);
                        }

                        // The first categorization variable and its codes are always taken when
                        // the second part exists. The second variable is optional.
                        var catVariables = lists[1].Split('|');
                        if (catVariables != null && catVariables.Length >= 1)
                        {
                            m_CategorizedScatterPlotVariables.FirstCategorizationVariable = InputDescriptor.VariablesStringToArray(catVariables[0]);
                            if (codes.Length >= 1)
                            {
                                m_CategorizedScatterPlotVariables.CodesForCategorizationVariables = codes[0];
                            }
                            // A second categorization variable is kept only if its text is not
                            // blank. Its codes are appended after " | ", giving for example "c1 |
                            // c2". If the macro supplied no second code, " * " is used, so a
                            // second variable always has a code entry.
                            if (catVariables.Length >= 2 && catVariables[1].Trim() != "")
                            {
                                m_CategorizedScatterPlotVariables.SecondCategorizationVariable = InputDescriptor.VariablesStringToArray(catVariables[1]);
                                if (codes.Length >= 2)
                                {
                                    m_CategorizedScatterPlotVariables.CodesForCategorizationVariables += " | " + codes[1];
                                }
                                else
                                {
                                    m_CategorizedScatterPlotVariables.CodesForCategorizationVariables += " | * ";
                                }
                            }
                            else
                            {
                                // A blank second part explicitly clears the second categorization
                                // variable. The macro then describes a single categorization.
                                m_CategorizedScatterPlotVariables.SecondCategorizationVariable = null;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ResetSubsetVariableSelections
        /// <summary>
        /// Resets subsets lists
        /// </summary>
        public void ResetSubsetVariableSelections()
        {
            // Each plot's lists are cleared only when that plot was chosen, and the plot's flag is
            // switched off at the same time. A plot can therefore never be left chosen with no
            // variables.
            if (TwoDScatterplots)
            {
                m_2DScatterPlotVariables.FirstVariableList = null;
                m_2DScatterPlotVariables.SecondVariableList = null;
                TwoDScatterplots = false;
            }
            if (TwoDScatterplotsWithNames)
            {
                m_2DScatterPlotVariables.FirstVariableListWithCaseNames = null;
                m_2DScatterPlotVariables.SecondVariableListWithCaseNames = null;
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
                m_ScatterplotMatrixVariables.FirstVariableList = null;
                m_ScatterplotMatrixVariables.SecondVariableList = null;
                ScatterplotMatrix = false;
            }
            if (ThreeDHistograms)
            {
                m_3DHistogramsVariables.FirstVariableList = null;
                m_3DHistogramsVariables.SecondVariableList = null;
                ThreeDHistograms = false;
            }
            // For categorized plots the codes are cleared along with the variables, because the
            // codes belong to those categorization variables.
            if (CategorizedScatterplots)
            {
                m_CategorizedScatterPlotVariables.FirstVariableList = null;
                m_CategorizedScatterPlotVariables.SecondVariableList = null;
                m_CategorizedScatterPlotVariables.FirstCategorizationVariable = null;
                m_CategorizedScatterPlotVariables.SecondCategorizationVariable = null;
                m_CategorizedScatterPlotVariables.CodesForCategorizationVariables = null;
                CategorizedScatterplots = false;
            }
        }
        #endregion

        #region XML Serialization

        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public bool ShouldSerializem_2DScatterPlotVariables()
        {
            // These subset containers are internal state. They are left out of the XML written for
            // the macro, which carries the same data as the flattened strings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set (i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public bool ShouldSerializem_3DHistogramsVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set (i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public bool ShouldSerializem_ScatterplotMatrixVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set (i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public bool ShouldSerializem_CategorizedScatterPlotVariables()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion
        /// <summary>
        /// Subsets of variables used for 2D  Scatterplots
        /// </summary>
        public bool _2DScatterPlot_SelectionFromBothLists
        {
            // This forwards to the 2D subset container, so the flag is stored and serialized
            // together with that container's lists.
            get
            { return m_2DScatterPlotVariables.m_SelectionFromBothLists; }
            set
            {
                m_2DScatterPlotVariables.m_SelectionFromBothLists = value;
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerialize_2DScatterPlot_SelectionFromBothLists()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Subsets of variables used for 2D  Scatterplots with case names
        /// </summary>
        public bool _2DScatterPlot_SelectionFromBothListsWithCaseNames
        {
            get
            { return m_2DScatterPlotVariables.m_SelectionFromBothListsWithCaseNames; }
            set
            {
                m_2DScatterPlotVariables.m_SelectionFromBothListsWithCaseNames = value;
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerialize_2DScatterPlot_SelectionFromBothListsWithCaseNames()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Subsets of variables used for 3D histogram
        /// </summary>
        public bool _3DHistogram_SelectionFromBothLists
        {
            get
            { return m_3DHistogramsVariables.m_SelectionFromBothLists; }
            set
            {
                m_3DHistogramsVariables.m_SelectionFromBothLists = value;
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerialize_3DHistogram_SelectionFromBothLists()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Indicates if Weighted Momnets are not used.
        /// </summary>
        public override bool NotUsingWghtdMomnts
        {
            get { return m_NotUsingWghtdMomnts; }
            set
            {
                // The dependent flags are updated only on an actual change. As a result, repeated
                // assignments raise no notifications.
                if (m_NotUsingWghtdMomnts != value)
                {
                    m_NotUsingWghtdMomnts = value;
                    // The three-variable plots depend on two conditions: weighted moments must be
                    // off and a first list must exist. Turning weighted moments on always disables
                    // them.
                    if (m_NotUsingWghtdMomnts)
                    {
                        if (IsOneListCorrelation)
                        {
                            EnableBasedOnWgtdMomntsAndFirstList = true;
                        }
                        else
                        {
                            EnableBasedOnWgtdMomntsAndFirstList = false;
                        }
                    }
                    else
                    {
                        EnableBasedOnWgtdMomntsAndFirstList = false;
                    }
                    OnPropertyChanged("NotUsingWghtdMomnts");
                    OnPropertyChanged("EnableBasedOnWgtdMomntsAndFirstList");
                }
            }
        }
        /// <summary>
        /// This gets set to true only when weighted moments are not used and
        /// a first variable list has been chosen. When set, plots of three
        /// variables are enabled if the lists hold at least three distinct variables.
        /// </summary>
        public bool EnableBasedOnWgtdMomntsAndFirstList
        {
            get { return Statistics.m_EnableBasedOnWgtdMomntsAndFirstList; }
            set
            {
                // This setter is the single place where Enable3Variablesplot is derived from the
                // lists. Because it runs only when the value changes, a changed list alone does
                // not trigger a recount.
                if (Statistics.m_EnableBasedOnWgtdMomntsAndFirstList != value)
                {
                    Statistics.m_EnableBasedOnWgtdMomntsAndFirstList = value;
                    if (Statistics.m_EnableBasedOnWgtdMomntsAndFirstList)
                    {
                        if(InputDescriptor != null)
                        {
                            // Each list is resolved to variable indexes only if its flag is set;
                            // otherwise it is passed as null. The distinct variables across both
                            // lists are then counted. For example, the lists {A,B} and {B,C} give
                            // a count of 3, which enables the three-variable plots.
                            var variablessetFirst = IsOneListCorrelation? InputDescriptor.GetVariableIndexesFromVariableNames(InputDescriptor.VariablesStringToArray(FirstVariableString)) :null;
                            var variablessetSecond = IsTwoListsCorrelation ? InputDescriptor.GetVariableIndexesFromVariableNames(InputDescriptor.VariablesStringToArray(SecondVariableString)) : null;
                            int nOverlappingLists = ViewModel.BasicStatistics.Support.Funcs.NUniqueVarsInOverlappingLists(variablessetFirst,
                                                        variablessetSecond);
                            Enable3Variablesplot = nOverlappingLists >= 3 ? true : false;
                        }
                        else
                        {
                            // Without an input descriptor the names cannot be resolved, so the
                            // three-variable plots stay disabled.
                            Enable3Variablesplot = false;
                        }
                    }
                    else
                    {
                        Enable3Variablesplot = false;
                    }
                    OnPropertyChanged("EnableBasedOnWgtdMomntsAndFirstList");
                    OnPropertyChanged("Enable3Variablesplot");
                }
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set (i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerializeEnableBasedOnWgtdMomntsAndFirstList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Indicates if Summary Correlations are chose
        /// </summary>
        public bool SummaryCorrelations
        {
            get { return Statistics.m_SummaryCorrelations; }
            set
            {
                if (Statistics.m_SummaryCorrelations != value)
                {
                    Statistics.m_SummaryCorrelations = value;
                    OnPropertyChanged("SummaryCorrelations");
                }
            }
        }
        /// <summary>
        /// Indicates if Summary graphs are chosen
        /// </summary>
        public bool SummaryGraphs
        {
            get { return Statistics.m_SummaryGraphs; }
            set
            {
                if (Statistics.m_SummaryGraphs != value)
                {
                    Statistics.m_SummaryGraphs = value;
                    OnPropertyChanged("SummaryGraphs");
                    
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeSummaryGraphs()
        {
            return true;
        }

        /// <summary>
        /// Indicates if partial correlations are chosen
        /// </summary>
        public bool PartialCorrelations
        {
            get { return Statistics.m_PartialCorrelations; }
            set
            {
                if (Statistics.m_PartialCorrelations != value)
                {
                    Statistics.m_PartialCorrelations = value;
                    OnPropertyChanged("PartialCorrelations");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializePartialCorrelations()
        {
            return true;
        }


        /// <summary>
        /// Indicates if Correlation Matrix is chosen
        /// </summary>
        public bool CorrelationMatrix
        {
            get { return Statistics.m_CorrelationMatrix; }
            set
            {
                if (Statistics.m_CorrelationMatrix != value)
                {
                    Statistics.m_CorrelationMatrix = value;
                    OnPropertyChanged("CorrelationMatrix");
                }
            }
        }
        /// <summary>
        /// Indicates if Partial Correaltions matrix is chosen.
        /// </summary>
        public bool PartialCorrelationsMatrix
        {
            get { return Statistics.m_PartialCorrelationsMatrix; }
            set
            {
                if (Statistics.m_PartialCorrelationsMatrix != value)
                {
                    Statistics.m_PartialCorrelationsMatrix = value;
                    OnPropertyChanged("PartialCorrelationsMatrix");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializePartialCorrelationsMatrix()
        {
            return true;
        }

        /// <summary>
        /// Indicates if Colormaps are chosen.
        /// </summary>		
        public bool Colormap
        {
            get { return Statistics.m_Colormap; }
            set
            {
                if (Statistics.m_Colormap != value)
                {
                    Statistics.m_Colormap = value;
                    OnPropertyChanged("Colormap");
                }
            }
        }

        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeColormap()
        {
            return true;
        }


        /// <summary>
        /// Indicates if 2D scatterplots are chosen
        /// </summary>
        public bool TwoDScatterplots
        {
            get { return Statistics.m_TwoDScatterplots; }
            set
            {
                if (Statistics.m_TwoDScatterplots != value)
                {
                    Statistics.m_TwoDScatterplots = value;
                    OnPropertyChanged("TwoDScatterplots");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeTwoDScatterplots()
        {
            return true;
        }


        /// <summary>
        /// 2D Scatterplots variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string Scatterplot2DVariables
        {
            get
            {
                // While recording the macro, the subset is rebuilt from the current lists as
                // "first | second". Outside recording, the last macro text is kept as it was.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_2DScatterPlotVariables.FirstVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_2DScatterPlotVariables.SecondVariableList)));
                }
                else
                    return m_Scatterplot2DVariablesForMacro;
            }
            // Storing new macro text clears the current lists of a chosen plot. The next
            // SetSubsetVariableSelectionsFromMacroString call will then parse the text, because it
            // only fills lists that are null.
            set
            {
                m_Scatterplot2DVariablesForMacro = value;
                if (TwoDScatterplots)
                {
                    m_2DScatterPlotVariables.FirstVariableList = null;
                    m_2DScatterPlotVariables.SecondVariableList = null;
                }
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if 2D scatterplots are chosen
        /// </summary>		
        public bool ShouldSerializeScatterplot2DVariables()
        {
            // In macro recording, the variable string is emitted only for a chosen plot, so the
            // macro never receives variables for plots it will not draw. Ordinary serialization
            // always keeps the string.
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
        /// <summary>
        /// Indicates if 2D scatterplots with case names are chosen
        /// </summary>
        public bool TwoDScatterplotsWithNames
        {
            get { return Statistics.m_TwoDScatterplotsWithCaseNames; }
            set
            {
                if (Statistics.m_TwoDScatterplotsWithCaseNames != value)
                {
                    Statistics.m_TwoDScatterplotsWithCaseNames = value;
                    OnPropertyChanged("TwoDScatterplotsWithNames");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeTwoDScatterplotsWithNames()
        {
            return true;
        }

        /// <summary>
        /// 2D Scatterplots with case names variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string Scatterplot2DWithNamesVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_2DScatterPlotVariables.FirstVariableListWithCaseNames)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_2DScatterPlotVariables.SecondVariableListWithCaseNames)));
                }
                else
                    return m_Scatterplot2DVariablesWithNamesForMacro;
            }
            set
            {
                m_Scatterplot2DVariablesWithNamesForMacro = value;
                if (TwoDScatterplotsWithNames)
                {
                    m_2DScatterPlotVariables.FirstVariableListWithCaseNames = null;
                    m_2DScatterPlotVariables.SecondVariableListWithCaseNames = null;
                }
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if 2D scatterplots with case names are chosen
        /// </summary>		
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

        /// <summary>
        /// Indicates if Three D Histograms are chosen
        /// </summary>
        public bool ThreeDHistograms
        {
            get { return Statistics.m_ThreeDHistograms; }
            set
            {
                if (Statistics.m_ThreeDHistograms != value)
                {
                    Statistics.m_ThreeDHistograms = value;
                    OnPropertyChanged("ThreeDHistograms");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeThreeDHistograms()
        {
            return true;
        }

        /// <summary>
        ///3DHistogram variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string ThreeDHistogramVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_3DHistogramsVariables.FirstVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_3DHistogramsVariables.SecondVariableList)));
                }
                else
                    return m_ThreeDHistogramVariablesForMacro;
            }
            set
            {
                m_ThreeDHistogramVariablesForMacro = value;
                if (ThreeDHistograms)
                {
                    m_3DHistogramsVariables.FirstVariableList = null;
                    m_3DHistogramsVariables.SecondVariableList = null;
                }
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if 3D histograms are chosen
        /// </summary>		
        public bool ShouldSerializeThreeDHistogramVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDHistograms)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Indicates if Scatterplot matrix are chosen
        /// </summary>
        public bool ScatterplotMatrix
        {
            get { return Statistics.m_ScatterplotMatrix; }
            set
            {
                if (Statistics.m_ScatterplotMatrix != value)
                {
                    Statistics.m_ScatterplotMatrix = value;
                    OnPropertyChanged("ScatterplotMatrix");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeScatterplotMatrix()
        {
            return true;
        }

        /// <summary>
        /// Scatterplot matrix variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string ScatterplotMatrixVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_ScatterplotMatrixVariables.FirstVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(m_ScatterplotMatrixVariables.SecondVariableList)));
                }
                else
                    return m_ScatterplotMatrixVariablesForMacro;
            }
            set
            {
                m_ScatterplotMatrixVariablesForMacro = value;
                if (ScatterplotMatrix)
                {
                    m_ScatterplotMatrixVariables.FirstVariableList = null;
                    m_ScatterplotMatrixVariables.SecondVariableList = null;
                }
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if the scatterplot matrix is chosen
        /// </summary>		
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

        /// <summary>
        /// Indicates if 3D scatterplots are chosen
        /// </summary>
        public bool ThreeDScatterplots
        {
            get
            { return Statistics.m_ThreeDScatterplots; }
            set
            {
                if (Statistics.m_ThreeDScatterplots != value)
                {
                    Statistics.m_ThreeDScatterplots = value;
                    OnPropertyChanged("ThreeDScatterplots");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeThreeDScatterplots()
        {
            return true;
        }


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
        /// <summary>
        /// 3D variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string Scatterplot3DVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    // Three-list plots are recorded as "first | second | third". The same order is
                    // expected when the text is parsed back.
                    return string.Format("\"{0} | {1} | {2}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFirstVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatSecondVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatThirdVariableList)));

                }
                else
                    return m_Scatterplot3DVariablesForMacro;
            }
            set
            {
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
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if 3D scatterplots are chosen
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

        /// <summary>
        /// Indicates if plots of three variables are enabled
        /// </summary>
        public bool Enable3Variablesplot
        {
            get
            {
                // This value is changed through the EnableBasedOnWgtdMomntsAndFirstList setter,
                // which counts the distinct variables. It is not serialized into the macro XML.
                return Statistics.m_Enable3Variablesplot;
            }
            set
            {
                if (Statistics.m_Enable3Variablesplot != value)
                {
                    Statistics.m_Enable3Variablesplot = value;
                    OnPropertyChanged("Enable3Variablesplot");
                }
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerializeEnable3Variablesplot()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Indicates if 3D scatterplots with case names are chosen
        /// </summary>
        public bool ThreeDScatterplotsWithNames
        {
            get
            { return Statistics.m_ThreeDScatterplotsWithCaseNames; }
            set
            {
                if (Statistics.m_ThreeDScatterplotsWithCaseNames != value)
                {
                    Statistics.m_ThreeDScatterplotsWithCaseNames = value;
                    OnPropertyChanged("ThreeDScatterplotsWithNames");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeThreeDScatterplotsWithNames()
        {
            return true;
        }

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
        /// <summary>
        /// 3D with case names variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string Scatterplot3DWithNamesVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1} | {2}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFourthVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFifthVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatSixthVariableList)));

                }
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
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if 3D scatterplots with case names are chosen
        /// </summary>		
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
        /// Indicates if SurfacePlots are chosen
        /// </summary>
        public bool Surfaceplots
        {
            get
            { return Statistics.m_Surfaceplots; }
            set
            {
                if (Statistics.m_Surfaceplots != value)
                {
                    Statistics.m_Surfaceplots = value;
                    OnPropertyChanged("Surfaceplots");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeSurfaceplots()
        {
            return true;
        }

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
        /// <summary>
        /// SurfacePlots variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string SurfaceplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    return string.Format("\"{0} | {1} | {2}\"",
                        MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotFirstVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotSecondVariableList)),
                        MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotThirdVariableList)));

                }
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
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if surface plots are chosen
        /// </summary>		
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
        /// <summary>
        /// Indicates if CategorizedScatterplots are chosen to be computed.
        /// </summary>
        public bool CategorizedScatterplots
        {
            get { return Statistics.m_CategorizedScatterplots; }
            set
            {
                if (Statistics.m_CategorizedScatterplots != value)
                {
                    Statistics.m_CategorizedScatterplots = value;
                    OnPropertyChanged("CategorizedScatterplots");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeCategorizedScatterplots()
        {
            return true;
        }

        /// <summary>
        /// Categorized Scatterplots variables used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string CategorizedScatterplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    // With one list, the plotted lists are written before the double bar. With two
                    // lists, only the categorization variables are written and the part before the
                    // double bar is left empty. The parser relies on this layout.
                    if (!IsTwoListsCorrelation)
                    {
                        return string.Format("\"{0} | {1} || {2} | {3}\"",
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.FirstVariableList)),
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.SecondVariableList)),
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.FirstCategorizationVariable)),
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.SecondCategorizationVariable)));
                    }
                    else
                    {
                        return string.Format("\" || {0} | {1}\"",
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.FirstCategorizationVariable)),
                            MacroValue(InputDescriptor.TextDisplayForVariables(m_CategorizedScatterPlotVariables.SecondCategorizationVariable)));
                    }
                }
                else
                    return m_CategorizedScatterplotsForMacro;
            }
            set
            {
                m_CategorizedScatterplotsForMacro = value;
                if (CategorizedScatterplots)
                {
                    m_CategorizedScatterPlotVariables.FirstVariableList = null;
                    m_CategorizedScatterPlotVariables.SecondVariableList = null;
                    m_CategorizedScatterPlotVariables.FirstCategorizationVariable = null;
                    m_CategorizedScatterPlotVariables.SecondCategorizationVariable = null;
                }
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if categorized scatterplots are chosen
        /// </summary>		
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
        /// <summary>
        /// Categorized Scatterplots categories codes used for macro
        /// After recorded into macro string, variables are read
        /// </summary>
        public string CategorizedScatterplotCodes
        {
            get
            {
                // The codes are rebuilt from the current categorization codes only during macro
                // recording. At other times, the cached macro text is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && InputDescriptor != null)
                {
                    // The codes are split on single bars so that each category token can be quoted
                    // for the macro separately. The bars are put back afterwards, with no trailing
                    // separator after the last token.
                    string[] tokens = m_CategorizedScatterPlotVariables.CodesForCategorizationVariables.Split('|');
                    string codesModified = "";
                    int tokenCounter = 0;
                    foreach (var token in tokens)
                    {
                        // The quotes in each token are doubled so the token can sit inside the
                        // macro's outer quoted string. A quoted "-" is widened first and then
                        // doubled again, so it ends up with four quotes on each side. For example,
                        // the token "-" becomes """"-"""", while "A" becomes ""A"".
                        var modifiedToken = token.Replace("\"-\"", "\"\"-\"\"").Replace(@"""", @"""""");
                        // Only tokens before the last one get " | " appended. For example, three
                        // tokens give "t1 | t2 | t3".
                        if (tokenCounter < tokens.Length - 1)
                        {
                            codesModified += string.Format("{0} | ", modifiedToken);
                        }
                        else
                        {
                            codesModified += string.Format("{0}", modifiedToken);
                        }
                        tokenCounter++;
                    }
                    return string.Format("\"{0}\"", codesModified);
                }
                else
                    return m_CategorizedScatterplotsCodesForMacro;
            }
            set
            {
                // This reverses the quote doubling done by the getter when macro text is read
                // back. It collapses each pair of quotes to one, so ""A"" is stored as "A".
                m_CategorizedScatterplotsCodesForMacro = value.Replace(@"""""", @"""");
            }
        }
        /// <summary>
        /// When XMLSerializationIdentifiers.xmlrecordMacro flag is set, only serialize if categorized scatterplots are chosen
        /// </summary>		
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

        #region Statistics member
        /// <summary>
        /// Assinstant member used for variables which do not get xml serialized
        /// </summary>
        [XmlIgnore]
        public Statistics Statistics = new Statistics();
        #endregion
    }
    #endregion

    #region CorrelationsSpecification
    public abstract partial class CorrelationsSpecifications
    {

        #region Display format

        /// <summary>
        /// Property for setting and retrieving the value of the variable specifying
        /// the format in which correlation results are to be displayed. 
        /// </summary>
        [XmlIgnore]
        public DisplayFormat DisplayFormat
        {
            get
            {
                return Statistics.DisplayFormatType;
            }

            set
            {
                // The checkbox for means and standard deviations is enabled only for the simple
                // matrix format. Because this happens inside the setter, the enabling always
                // matches the chosen format.
                if (Statistics.DisplayFormatType != value)
                {


                    Statistics.DisplayFormatType = value;
                    if (Statistics.DisplayFormatType == DisplayFormat.Display_SimpleMatrix)
                    {
                        EnableIncludeMeansAndSDInSquareMatricesCheckBox = true;
                    }
                    else
                    {
                        EnableIncludeMeansAndSDInSquareMatricesCheckBox = false;
                    }
                    // The three radio properties derive from this value, so all of them are
                    // notified together.
                    OnPropertyChanged("DisplayFormat");
                    OnPropertyChanged("Display_SimpleMatrix");
                    OnPropertyChanged("Display_r_p_N");
                    OnPropertyChanged("Display_DetailedTable");
                    OnPropertyChanged("EnableIncludeMeansAndSDInSquareMatricesCheckBox");


                }
            }
        }

		/// <summary>
        /// Indicates that square matrix display has been chosen
        /// </summary>
        public bool Display_SimpleMatrix
        {
            get
            {
                return DisplayFormat == DisplayFormat.Display_SimpleMatrix;
            }

            set
            {
                // Assigning false keeps the current format. Only assigning true changes it, which
                // is how a radio group selects one of several options.
                DisplayFormat = value == true ? DisplayFormat.Display_SimpleMatrix : DisplayFormat;
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_SimpleMatrix()
        {
            return true;
        }


        /// <summary>
        /// Indicates that square matrix display of r-p-N has been chosen
        /// </summary>
        public bool Display_r_p_N
        {
            get
            {
                return DisplayFormat == DisplayFormat.Display_r_p_N;
            }

            set
            {
                DisplayFormat = value == true ? DisplayFormat.Display_r_p_N : DisplayFormat;
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_r_p_N()
        {
            return true;
        }

        /// <summary>
        /// Indicates that detailed table display has been chosen
        /// </summary>

        public bool Display_DetailedTable
        {
            get
            {
                return DisplayFormat == DisplayFormat.Display_DetailedTable;
            }

            set
            {
                DisplayFormat = value == true ? DisplayFormat.Display_DetailedTable : DisplayFormat;
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_DetailedTable()
        {
            return true;
        }


        /// <summary>
        /// Indicates if Long Variable Names are to be displayed
        /// </summary>
        public bool DisplayLongVariableNames
        {
            get { return Statistics.m_DisplayLongVariableNames; }
            set
            {
                if (Statistics.m_DisplayLongVariableNames != value)
                {
                    Statistics.m_DisplayLongVariableNames = value;
                    OnPropertyChanged("DisplayLongVariableNames");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplayLongVariableNames()
        {
            return true;
        }


        /// <summary>
        /// Indicates if Extended Precision Calculations are to be made
        /// </summary>
        public bool ExtendedPrecisionCalculations
        {
            get { return Statistics.m_ExtendedPrecisionCalculations; }
            set
            {
                if (Statistics.m_ExtendedPrecisionCalculations != value)
                {
                    Statistics.m_ExtendedPrecisionCalculations = value;
                    OnPropertyChanged("ExtendedPrecisionCalculations");
                }
            }
        }

        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeExtendedPrecisionCalculations()
        {
            return true;
        }


        /// <summary>
        /// Indicates if Means and standard deviations are to be displayed
        ///  in squared matrices.
        ///  Only valid when simple matrix display has been chosen.
        /// </summary>
        public bool IncludeMeansAndSDInSquareMatrices
        {
            get { return Statistics.m_IncludeMeansAndSDInSquareMatrices; }
            set
            {
                if (Statistics.m_IncludeMeansAndSDInSquareMatrices != value)
                {
                    Statistics.m_IncludeMeansAndSDInSquareMatrices = value;
                    OnPropertyChanged("IncludeMeansAndSDInSquareMatrices");
                }
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeIncludeMeansAndSDInSquareMatrices()
        {
            return true;
        }



        /// <summary>
        ///p-value value chosen by the user to be used for highlighting
        /// </summary>
        public double pValueForHighlighting
        {
            get { return Statistics.d_pValueForHighlighting; }
            set
            {
                // Every assignment raises a notification, even when the value is unchanged. No
                // range check is made here.
                Statistics.d_pValueForHighlighting = value;
                OnPropertyChanged("pValueForHighlighting");
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializepValueForHighlighting()
        {
            return true;
        }

       

        /// <summary>
        /// Property for setting and retrieving the variable specifying the display format
        ///  of the correlation colormaps.
        /// </summary>
        [XmlIgnore]
        public Colormaps_DisplayFormat Colormaps_DisplayFormat
        {
            get
            {
                return Statistics.Colormaps_DisplayFormatType;
            }

            set
            {
                if (Statistics.Colormaps_DisplayFormatType != value)
                {
                    Statistics.Colormaps_DisplayFormatType = value;

                    // EnableReorderColorMapVariables depends on this format, so it is notified as
                    // well.
                    OnPropertyChanged("Colormaps_DisplayFormat");
                    OnPropertyChanged("Display_Simple_rValueMatrix");
                    OnPropertyChanged("Display_Absolute_rValueMatrix");
                    OnPropertyChanged("Display_pValueMatrix");
                    OnPropertyChanged("EnableReorderColorMapVariables");

                }
            }
        }
		/// <summary>
        /// Indicates that correlation value display has been chosen
        /// </summary>
        public bool Display_Simple_rValueMatrix
        {
            get { return Colormaps_DisplayFormat == Colormaps_DisplayFormat.Display_Simple_rValueMatrix; }

            // As with the display format, only assigning true changes the colormap format.
            set { Colormaps_DisplayFormat = value == true ? Colormaps_DisplayFormat.Display_Simple_rValueMatrix : Colormaps_DisplayFormat; }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_Simple_rValueMatrix()
        {
            return true;
        }


        /// <summary>
        /// Indicates that absolute correlation value display format has been chosen
        /// </summary>
        public bool Display_Absolute_rValueMatrix
        {
            get { return Colormaps_DisplayFormat == Colormaps_DisplayFormat.Display_Absolute_rValueMatrix; }

            set { Colormaps_DisplayFormat = value == true ? Colormaps_DisplayFormat.Display_Absolute_rValueMatrix : Colormaps_DisplayFormat; }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_Absolute_rValueMatrix()
        {
            return true;
        }


        /// <summary>
        /// Indicates that p-value display format has been chosen
        /// </summary>
        public bool Display_pValueMatrix
        {
            get { return Colormaps_DisplayFormat == Colormaps_DisplayFormat.Display_pValueMatrix; }

            set { Colormaps_DisplayFormat = value == true ? Colormaps_DisplayFormat.Display_pValueMatrix : Colormaps_DisplayFormat; }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeDisplay_pValueMatrix()
        {
            return true;
        }

        /// <summary>
        /// Only valid when there's only one list of variables for
        /// correlation computations chosen. It produces a colormap of correlations
        ///  with variables re-ordered.
        /// </summary>
        public bool ReorderColorMapVariables
        {
            get { return Statistics.m_ReorderColorMapVariables; }
            set
            {
                Statistics.m_ReorderColorMapVariables = value;
                OnPropertyChanged("ReorderColorMapVariables");
            }
        }
        /// <summary>
        /// Always serialized, also when performing special xml serialization needed for calling macro
        /// </summary>
        public virtual bool ShouldSerializeReorderColorMapVariables()
        {
            return true;
        }

        /// <summary>
        /// To enable or disable reordering colormap variables check box.
        /// </summary>
        public bool EnableReorderColorMapVariables
        {
            get
            {
                // Reordering is offered only for a single list and only when the colormap does not
                // show p-values. Having a second list disables it.
                if (IsOneListCorrelation && !IsTwoListsCorrelation && Colormaps_DisplayFormat != Correlations.Colormaps_DisplayFormat.Display_pValueMatrix)
                    return true;
                return false;
            }

        }

        /// <summary>
        /// Specifies if a first variable list has been chosen.
        /// </summary>
        public bool IsOneListCorrelation
        {
            get { return Statistics.m_IsOneListCorrelation; }
            set
            {
                if (Statistics.m_IsOneListCorrelation != value)
                {
                    Statistics.m_IsOneListCorrelation = value;
                    // This keeps EnableBasedOnWgtdMomntsAndFirstList consistent with the
                    // NotUsingWghtdMomnts setter. The two rules must agree whichever of the two
                    // properties changes.
                    if (NotUsingWghtdMomnts)
                    {
                        if (Statistics.m_IsOneListCorrelation)
                        {
                            EnableBasedOnWgtdMomntsAndFirstList = true;
                        }
                        else
                        {
                            EnableBasedOnWgtdMomntsAndFirstList = false;
                        }
                    }
                    else
                    {
                        EnableBasedOnWgtdMomntsAndFirstList = false;
                    }
                    OnPropertyChanged("IsOneListCorrelation");
                    OnPropertyChanged("EnableBasedOnWgtdMomntsAndFirstList");
                    // Reorder availability depends on the number of lists, so it is notified here
                    // as well.
                    OnPropertyChanged("EnableReorderColorMapVariables");
                }
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set (i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerializeIsOneListCorrelation()
        {
            // The list flags are derived from the variable text. They are not written to the macro
            // XML, where they would duplicate that text.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Specifies if a second variable list has been chosen.
        /// </summary>
        public bool IsTwoListsCorrelation
        {
            get { return Statistics.m_IsTwoListsCorrelation; }
            set
            {
                if (Statistics.m_IsTwoListsCorrelation != value)
                {
                    Statistics.m_IsTwoListsCorrelation = value;
                    OnPropertyChanged("IsTwoListsCorrelation");
                    // A second list turns reordering off, which is why its enabling state is
                    // notified.
                    OnPropertyChanged("EnableReorderColorMapVariables");
                }
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerializeIsTwoListsCorrelation()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Indiactes whether or not to enable Include square matrices means and standard deviations.
        /// </summary>
        public bool EnableIncludeMeansAndSDInSquareMatricesCheckBox
        {
            get { return Statistics.m_EnableIncludeMeansAndSDInSquareMatricesCheckBox; }
            set
            {
                // This is assigned without a change check, so every assignment raises a
                // notification.
                Statistics.m_EnableIncludeMeansAndSDInSquareMatricesCheckBox = value;
                OnPropertyChanged("EnableIncludeMeansAndSDInSquareMatricesCheckBox");
            }
        }
        /// <summary>
        /// Only serialize when XMLSerializationIdentifiers.xmlrecordMacro flag is not set(i.e. when NOT performing special xml serialization needed for calling macro) 
        /// </summary>
        public virtual bool ShouldSerializeEnableIncludeMeansAndSDInSquareMatricesCheckBox()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion
    }
    #endregion

    #region CorrelationCommands
    public abstract partial class CorrelationsSpecifications
    {

        #region Active Commands
        #region Commands

        /// <summary>
        /// Command to display the Select Variables dialog for first list, which is used in order to return a list of variables
        ///  selected for the first list variables by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectFirstVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the RelayCommand to allow the user to select variables
        /// </summary>
        public void SelectFirstVariables(object val)
        {
            // The first-list dialog is supported by both the classic and the in-database models,
            // and the event is sent to whichever model is present. Any other model type makes the
            // command do nothing.
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices || ModelInterface is ViewModel.BasicStatistics.Support.IInDBCorrelationMatrices))
            {
                if (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)
                {
                    (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_SelectFirstVariables(val, new ViewModelEventArgs(this));
                }
                else
                {
                    (ModelInterface as ViewModel.BasicStatistics.Support.IInDBCorrelationMatrices).Parameters_event_SelectFirstVariables(val, new ViewModelEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for second list, which is used in order to return a list of variables
        ///  selected for the second list variables by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectSecondVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the SelectSecondVariablesCommand to allow the user to select variables
        /// </summary>
        public void SelectSecondVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices || ModelInterface is ViewModel.BasicStatistics.Support.IInDBCorrelationMatrices))
            {
                if (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)
                {
                    (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_SelectSecondVariables(val, new ViewModelEventArgs(this));
                }
                else
                {
                    (ModelInterface as ViewModel.BasicStatistics.Support.IInDBCorrelationMatrices).Parameters_event_SelectSecondVariables(val, new ViewModelEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the 2DScatterplot, which is used in order to return a list of variables
        ///  selected for 2D scatterplots by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand Select2DScatterplotsVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the Select2DScatterplotsVariables to allow the user to select variables
        /// </summary>
        public void Select2DScatterplotsVariables(object val)
        {
            // The plot dialogs exist only in the classic model. With any other model, this command
            // does nothing.
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_Select2DScatterplotsVariables(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the 2DScatterplotsWithCaseNames, which is used in order to return a list of variables
        ///  selected for 2D scatterplots with case names by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand Select2DScatterplotsWithCaseNamesVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the Select2DScatterplotsWithCaseNamesVariablesCommand to allow the user to select variables
        /// </summary>
        public void Select2DScatterplotsWithCaseNamesVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_Select2DScatterplotsWithCaseNamesVariables(val, new ViewModelEventArgs(this));
            }
        }


        /// <summary>
        /// Command to display the Select Variables dialog for the 3DHistograms, which is used in order to return a list of variables
        ///  selected for 3DHistograms by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand Select3DHistogramsVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the Select3DHistogramsVariablesCommand to allow the user to select variables
        /// </summary>
        public void Select3DHistogramsVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_Select3DHistogramsVariables(val, new ViewModelEventArgs(this));
            }
        }
        
        /// <summary>
        /// Command to display the Select Variables dialog for the ScatterplotMatrix, which is used in order to return a list of variables
        ///  selected for Scatterplot matrix by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectScatterplotMatrixVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the SelectScatterplotMatrixVariablesCommand to allow the user to select variables
        /// </summary>
        public void SelectScatterplotMatrixVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_SelectScatterplotMatrixVariables(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the 3DScatterplots, which is used in order to return a list of variables
        ///  selected for 3D scatterplots by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand Select3DScatterplotsVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the Select3DScatterplotsVariablesCommand to allow the user to select variables
        /// </summary>
        public void Select3DScatterplotsVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_Select3DScatterplotsVariables(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the 3DScatterplotsWithCaseNames, which is used in order to return a list of variables
        ///  selected for 3D scatterplots with case names by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand Select3DScatterplotsWithCaseNamesVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the Select3DScatterplotsWithCaseNamesVariablesCommand to allow the user to select variables
        /// </summary>
        public void Select3DScatterplotsWithCaseNamesVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_Select3DScatterplotsWithCaseNamesVariables(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the SurfacePlots, which is used in order to return a list of variables
        ///  selected for surface plots by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectSurfaceplotsVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the SelectSurfaceplotsVariablesCommand to allow the user to select variables
        /// </summary>
        public void SelectSurfaceplotsVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_SelectSurfaceplotsVariables(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Command to display the Select Variables dialog for the CategorizedScatterplots, which is used in order to return a list of variables
        ///  selected for categorized scatterplots by the associated UI element.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCategorizedScatterplotVariablesCommand { get; private set; }
        /// <summary>
        /// Delegate passed to the SelectCategorizedScatterplotVariablesCommand to allow the user to select variables
        /// </summary>
        public void SelectCategorizedScatterplotVariables(object val)
        {
            if ((ModelInterface != null) && (ModelInterface is ViewModel.BasicStatistics.Support.ICorrelationMatrices)) // Specifies what view is running.
            {
                (ModelInterface as ViewModel.BasicStatistics.Support.ICorrelationMatrices).Parameters_event_SelectCategorizedScatterplotVariables(val, new ViewModelEventArgs(this));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// All dialog commands are created here rather than in a constructor. They are marked
        /// XmlIgnore, so after deserialization they stay null until WireCommands runs.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // activate commands to launch the variable selection dialog windows

            SelectFirstVariablesCommand =
           new RelayCommand(SelectFirstVariables);
            SelectSecondVariablesCommand =
                new RelayCommand(SelectSecondVariables);

            Select2DScatterplotsVariablesCommand =
                new RelayCommand(Select2DScatterplotsVariables);

            Select2DScatterplotsWithCaseNamesVariablesCommand =
                new RelayCommand(Select2DScatterplotsWithCaseNamesVariables);

            Select3DHistogramsVariablesCommand =
                new RelayCommand(Select3DHistogramsVariables);

            SelectScatterplotMatrixVariablesCommand =
                new RelayCommand(SelectScatterplotMatrixVariables);

            Select3DScatterplotsVariablesCommand =
           new RelayCommand(Select3DScatterplotsVariables);

            Select3DScatterplotsWithCaseNamesVariablesCommand =
                new RelayCommand(Select3DScatterplotsWithCaseNamesVariables);


            SelectSurfaceplotsVariablesCommand =
                new RelayCommand(SelectSurfaceplotsVariables);


            SelectCategorizedScatterplotVariablesCommand =
                new RelayCommand(SelectCategorizedScatterplotVariables);

            // The parameters object is stored after the commands have been created, so it is only
            // available once wiring is complete.
            ParametersObject = pMainParametersObject;
        }
    }
    #endregion
}
