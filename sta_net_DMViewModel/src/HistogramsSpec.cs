/*
 * Keeps the histogram graph's dialog settings as a bindable, XML-serializable view model. Enum
 * settings such as GraphType, FitType, ShowingType and YAxisOption are stored in fields, and
 * [XmlIgnore] integer index properties map list positions to and from them, throwing on anything
 * unmapped. Groups of boolean flags (six interval modes, three sort orders, two boundary entry
 * modes) act like radio buttons: turning one on clears the others through their own setters.
 * WireCommands must run before the relay commands exist, and each command handler forwards to the
 * IHistogramsModel reached through ParametersObject. Several getters rebuild displays or resync
 * labels as they are read, and the xmlrecordMacro flag changes how strings and displays are
 * produced.
 */
using System.Windows;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Members used here but not declared, such as ParametersObject, OnPropertyChanged, IsFlagSet,
    /// InputDescriptor, FirstVariableString and HistXCatOn, come from the base chain. Setters in
    /// this class raise their notifications without comparing the old and new values, and the
    /// MultipleSubsets setter raises nothing.
    /// </summary>
    public class HistogramsSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Range entry for boundaries. Its setter and the m_bEnterUpperBoundary setter clear each
        /// other only when turning on.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;

        private double m_dBoundaryMin;

        private double m_dBoundaryMax;

        /// <summary>
        /// Null until assigned. BoundaryText returns it raw, or wrapped in quotes during macro
        /// recording.
        /// </summary>
        private string m_sBoundaryText;
        
        /// <summary>
        /// Holds the enum's default value until assigned. BoundariesDefinitionIndex can read it
        /// back only when it is lower or upper.
        /// </summary>
        private TypeBoundaryDef m_BoundariesDefintion;        

        private bool m_bHistAsc;

        private bool m_bHistDesc;
        
        private bool m_bHistIntervalsUniqueValues;

        private bool m_bHistIntervalsCategories;

        private bool m_bHistIntervalsCodes;

        /// <summary>
        /// The last raw value passed to the HistQuickGraphType setter. The getter ignores it and
        /// derives its result from GraphType, so this field only serves to detect a change that
        /// resets the y-axis option.
        /// </summary>
        private int m_HistQuickGraphType;

        private bool m_bHistAdvIntervalsBoundaries;

        private bool m_bHistAdvIntervalsSubsets;

        private bool m_bHistSharpiro_Wilk;

        private bool m_bHistTotalCount;
        
        private bool m_bHistDescStatistics;

        private bool m_bHistKolmogorovSmimov;

        private bool m_bHistParetoChart;

        private bool m_bHistBreaks;

        private bool m_bHistShowPercentages;

        private bool m_bShowCountsAdvanced;
        
        /// <summary>
        /// Upper-boundary entry starts selected and range entry starts off, so exactly one of the
        /// two is on at first.
        /// </summary>
        bool m_bEnterUpperBoundary = true;

        /// <summary>
        /// The interval width defaults to 1.0. Intervals are not checked for zero or negative
        /// values here.
        /// </summary>
        double m_dBoundaryInterval = 1.0;

        /// <summary>
        /// Unsorted starts on while ascending and descending start off.
        /// </summary>
        bool m_bHistUnsorted = true;

        /// <summary>
        /// The quick mode defaults to 10 categories. No range is enforced on either category count.
        /// </summary>
        int m_iHistQuickCategories = 10;

        /// <summary>
        /// Integer mode starts on. The other five interval flags start false, so one interval mode
        /// is selected at first.
        /// </summary>
        bool m_bHistIntervalsIntegerMode = true;
        
        /// <summary>
        /// The advanced category count starts at 1 and is stored without checks.
        /// </summary>
        int m_iHistAdvCategories = 1;

        bool m_bHistIntervalAuto = true;

        /// <summary>
        /// Starts as Normal, in step with m_bHistFitTypesNormal being true and the label field
        /// holding the Normal label.
        /// </summary>
        global::STATISTICA.TypeOfHistogramFit m_iFitType = global::STATISTICA.TypeOfHistogramFit.Normal;
        /// <summary>
        /// Created lazily by the MultipleSubsets getter, or assigned through its setter.
        /// </summary>
        MultipleSubsetCondition m_MultipleSubsetCondition;

        /// <summary>
        /// Starts as OneVar, which maps to index 0 in both GraphTypeIndex and HistQuickGraphType.
        /// </summary>
        TypeOfHistogram m_iGraphType = global::STATISTICA.TypeOfHistogram.OneVar;
        /// <summary>
        /// Starts at 0, the index of the default OneVar type, so a first GraphTypeIndex assignment
        /// of 0 does not reset the y-axis option.
        /// </summary>
        int m_iGraphTypeIndex;

        /// <summary>
        /// FrequencyCounts and Counts both map to index 0 in their index properties.
        /// </summary>
        TypeOfHistogramShowing m_iShowingType = global::STATISTICA.TypeOfHistogramShowing.FrequencyCounts;
        HistogramYAxisOption m_iYAxisOption = global::STATISTICA.HistogramYAxisOption.Counts;

        /// <summary>
        /// Written by the AdvBoundaryDisplay setter. The AdvBoundaryDisplay getter returns
        /// AdvPreviousBoundaryDisplay instead.
        /// </summary>
        TextDisplay m_AdvBoundaryDisplay = new TextDisplay();

        /// <summary>
        /// Overwritten on every read of AdvPreviousBoundaryDisplay with a display built from the
        /// current boundary settings.
        /// </summary>
        TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();

        /// <summary>
        /// Recomputed from FitTypeIndex on each read of HistFitTypesNormal and set directly by its
        /// setter.
        /// </summary>
        bool m_bHistFitTypesNormal = true;

        /// <summary>
        /// Starts in step with the default Normal fit type.
        /// </summary>
        string m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
        
        /// <summary>
        /// The last display built by FirstIntervalVariableDisplay, kept for reads when the inputs
        /// are missing.
        /// </summary>
        TextDisplay m_FirstIntervalVariableDisplay;

        /// <summary>
        /// The relay commands are created here, so they stay null until this runs. The handlers
        /// read ParametersObject when they execute, not when they are wired.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base class and the shared graph commands are wired first, each given the same
            // object that is stored in ParametersObject just after.
            base.WireCommands(pMainParametersObject);

            WireGraphsCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            // Each RelayCommand is built from a handler method of this instance. Until
            // WireCommands runs, the four command properties are null, so a binding read earlier
            // sees no command.
            SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);

            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            
            HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);

            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
        }

        /// <summary>
        /// Null when no main view model is attached or when its model does not implement
        /// IHistogramsModel. Every command handler then does nothing.
        /// </summary>
        IHistogramsModel CommandsInterface
        {
            get
            {
                // The type test also fails when ParametersObject is null, and in that case the
                // getter falls through to null.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase aMain = ParametersObject as GraphsViewModelMainBase;
                    if (aMain.ModelInterface != null)
                    {
                        // The as cast yields null when the model does not implement
                        // IHistogramsModel, and every handler treats that null as having no model.
                        return aMain.ModelInterface as IHistogramsModel;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the command objects out of the serialized settings. The private setter
        /// means only WireCommands assigns them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand
        {
            get;
            private set;
        }

        public void MultipleSubsetSelection(object val)
        {
            // CommandsInterface is read twice, once for the test and once for the call, and each
            // read repeats the type checks on ParametersObject.
            if (CommandsInterface != null)
            {
                // The command parameter is passed through unchanged, along with a
                // ViewModelEventArgs built from the current ParametersObject.
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand
        {
            get;
            private set;
        }

        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Same forwarding pattern as MultipleSubsetSelection, calling the model's
                // first-variable code selection.
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand BoundaryOKCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The boundary display is refreshed even when no model is attached, so the view always
        /// re-reads the current boundary settings.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                // The model's OK handling runs first, so any boundary values it writes back are in
                // place before the notification below makes the view re-read the display.
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }

            // The AdvPreviousBoundaryDisplay getter rebuilds its text from BoundaryMin,
            // BoundaryInterval and BoundaryMax in range mode, or from BoundaryText otherwise, so
            // raising the name is enough to show the new values.
            OnPropertyChanged("AdvPreviousBoundaryDisplay");
        }

        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand
        {
            get;
            private set;
        }

        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Opens the model's boundary dialog. Nothing in this class changes on return, and
                // the display is refreshed only by HistogramBoundaryOK.
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                // Range entry and upper-boundary entry exclude each other only when one is
                // switched on. Switching one off does not switch the other on, so both can end up
                // false.
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }

                // The field is stored after the other flag has been cleared, so both notifications
                // below report the final pair of values.
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                // The Enable mirrors read the same flags, so they are raised alongside the flags
                // themselves.
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                // Upper-boundary entry is the default. Turning it on drops range entry.
                if (value)
                {
                    // This writes the field directly, not the SpecifyBoundaryRange setter, so the
                    // notifications below are the only ones raised for range entry.
                    m_bSpecifyBoundaryRange = false;
                }

                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        public double BoundaryMin
        {
            get
            {
                return m_dBoundaryMin;
            }
            set
            {
                // Min, Interval and Max are stored independently. A Min above Max, or an Interval
                // of zero, is kept as given.
                m_dBoundaryMin = value;
                // Only BoundaryMin is raised. The boundary display text reflects the new value the
                // next time AdvPreviousBoundaryDisplay is read, for example after
                // HistogramBoundaryOK.
                OnPropertyChanged("BoundaryMin");
            }
        }

        public double BoundaryInterval
        {
            get
            {
                return m_dBoundaryInterval;
            }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }

        public double BoundaryMax
        {
            get
            {
                return m_dBoundaryMax;
            }
            set
            {
                m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");
            }
        }

        public string BoundaryText
        {
            get
            {
                // During macro recording the text is emitted as a quoted literal, for example abc
                // becomes "abc". At all other times the raw stored text is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"",m_sBoundaryText);
                }

                return m_sBoundaryText;
            }
            set
            {
                // The raw value is stored. The quotes for macro recording are added only on read,
                // so a stored value never carries them.
                m_sBoundaryText = value;
                
                // Only in range mode is the boundary display refreshed here. The getter of
                // AdvPreviousBoundaryDisplay recomputes it on read in any case.
                if (SpecifyBoundaryRange)
                {
                    // All three TextDisplay arguments carry the same string. That setter raises
                    // both boundary display names, and in range mode the next read replaces the
                    // display with the Min / Interval / Max text.
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }

                OnPropertyChanged("BoundaryText");
            }
        }

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange exactly, true only when range entry is on.
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                return false;
            }
            // The setter ignores its value and only re-raises the notification. The state is
            // derived from SpecifyBoundaryRange.
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                // Mirrors EnterUpperBoundary, true only when upper-boundary entry is on.
                if (EnterUpperBoundary)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        public TypeBoundaryDef BoundariesDefintion
        {
            get
            {
                return m_BoundariesDefintion;
            }
            set
            {
                // Storing the enum directly does not raise BoundariesDefinitionIndex. Only the
                // index setter raises both names.
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Only lower and upper map to indexes 0 and 1. Any other stored value, or any
                // other index, throws.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.lower:
                        return 0;
                    case TypeBoundaryDef.upper:
                        return 1;
                    default:
                        // The exception carries no message, so a stored value other than lower or
                        // upper surfaces as a bare Exception to whichever binding reads the index.
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = TypeBoundaryDef.lower;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.upper;
                        break;
                    default:
                        throw new Exception();
                }

                // The BoundariesDefintion setter has already raised its own name, so that name is
                // raised twice on every index assignment.
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        protected override string VariablesInternalUse
        {
            get
            {
                // The macro form is a quoted string. A Matrix graph lists both variable sets
                // separated by " | ", as in "A | B". The other graph types list only the first
                // set.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // FirstVariableDisplay skips its subsets label while recording, so MacroValue
                    // receives the real variable display here even in subsets mode.
                    if (GraphType == TypeOfHistogram.Matrix)
                    {
                        return String.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                    }

                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }

                // Outside macro recording, the prebuilt variables string is returned unchanged.
                return m_VariablesStringForMacro;
            }
        }
        public int HistQuickGraphType
        {
            get
            {
                // The quick selector offers only the one- and two-variable types. A Matrix graph
                // reports -1 so that neither quick option shows as selected.
                switch (GraphType)
                {
                    case TypeOfHistogram.OneVar:
                        return 0;
                    case TypeOfHistogram.TwoVars:
                        return 1;
                    case TypeOfHistogram.Matrix:
                        return -1;
                    default:
                        // A GraphType outside the three known values throws, as in GraphTypeIndex.
                        throw new Exception();
                }
            }
            set
            {
                // Values other than 0 and 1 leave GraphType as it is, but the raw value is still
                // stored below.
                if (value == 0)
                {
                    // Example: the stored value is 0 and 1 is assigned. GraphType becomes TwoVars,
                    // the values differ so Y_axisIndex is reset to 0 (Counts), and 1 is stored.
                    GraphType = TypeOfHistogram.OneVar;
                }
                else if (value == 1)
                {
                    GraphType = TypeOfHistogram.TwoVars;
                }

                // A change of graph type resets the y-axis choice to Counts. The choice set for
                // one graph type need not suit another.
                if (m_HistQuickGraphType != value)
                {
                    // The stored quick value and m_iGraphTypeIndex are tracked separately, so a
                    // type change made through GraphTypeIndex does not update the value compared
                    // here.
                    Y_axisIndex = 0;
                }

                m_HistQuickGraphType = value;

                // GraphTypeIndex and the Enable and Visibility names all derive from GraphType, so
                // they are raised together with the quick index.
                OnPropertyChanged("HistQuickGraphType");
                OnPropertyChanged("GraphTypeIndex");
                OnPropertyChanged("XCatFullEnabled");
                OnPropertyChanged("YCatFullEnabled");
                OnPropertyChanged("DoubleYVisibility");
                OnPropertyChanged("RegularVisibility");
                OnPropertyChanged("ParetoEnabled");
                OnPropertyChanged("YAxisEnabled");
            }
        }

        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                // Mirrors HistIntervalsUniqueValues. It is raised from that flag's setter, which
                // every other interval setter calls when it turns on.
                if (HistIntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableQuickUniqueValues");
            }
        }

        [XmlIgnore]
        public bool EnableQuickCodes
        {
            get
            {
                // Codes are enabled once a first variable has been chosen, that is, once its
                // string is not null.
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }

            set
            {
                OnPropertyChanged("EnableQuickCodes");
            }
        }


        public bool HistIntervalsIntegerMode
        {
            get
            {

                return m_bHistIntervalsIntegerMode;
            }
            set
            {
                // Interval modes are mutually exclusive: turning one on clears the other five.
                // Turning one off does not turn another on, so all six can be false at once. The
                // nested setters recurse only one level, because clearing runs only on true.
                if (value)
                {
                    HistIntervalsUniqueValues = false;
                    HistIntervalsCategories = false;
                    HistIntervalsCodes = false;
                    HistAdvIntervalsBoundaries = false;
                    HistAdvIntervalsSubsets = false;
                }

                // Example: with Categories on, setting this true runs the five sibling setters
                // with false. Each stores false and raises its names without recursing, then true
                // is stored here and the names are raised again below.
                m_bHistIntervalsIntegerMode = value;

                OnPropertyChanged("HistIntervalsIntegerMode");
                OnPropertyChanged("HistIntervalsUniqueValues");
                OnPropertyChanged("HistIntervalsCategories");
                OnPropertyChanged("HistIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                // The three Visibility getters derive from the Boundaries, Codes and Subsets
                // flags, so they are raised with every interval change.
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        public bool HistIntervalsUniqueValues
        {
            get
            {
                return m_bHistIntervalsUniqueValues;
            }
            set
            {
                if (value)
                {
                    // Same exclusion as integer mode. The nested calls pass false, so none of them
                    // clears anything further.
                    HistIntervalsIntegerMode = false;
                    HistIntervalsCategories = false;
                    HistIntervalsCodes = false;
                    HistAdvIntervalsBoundaries = false;
                    HistAdvIntervalsSubsets = false;
                }

                m_bHistIntervalsUniqueValues = value;

                OnPropertyChanged("HistIntervalsIntegerMode");
                OnPropertyChanged("HistIntervalsUniqueValues");
                OnPropertyChanged("HistIntervalsCategories");
                OnPropertyChanged("HistIntervalsCodes");
                // Raised here because EnableQuickUniqueValues reads this flag directly.
                OnPropertyChanged("EnableQuickUniqueValues");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        public bool HistIntervalsCategories
        {
            get
            {
                return m_bHistIntervalsCategories;
            }
            set
            {
                if (value)
                {
                    // Same exclusive pattern as the other interval setters, clearing the five
                    // siblings only when Categories turns on.
                    HistIntervalsIntegerMode = false;
                    HistIntervalsUniqueValues = false;
                    HistIntervalsCodes = false;
                    HistAdvIntervalsBoundaries = false;
                    HistAdvIntervalsSubsets = false;
                }

                m_bHistIntervalsCategories = value;

                OnPropertyChanged("HistIntervalsIntegerMode");
                OnPropertyChanged("HistIntervalsUniqueValues");
                OnPropertyChanged("HistIntervalsCategories");
                OnPropertyChanged("HistIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        public bool HistIntervalsCodes
        {
            get
            {
                return m_bHistIntervalsCodes;
            }
            set
            {
                if (value)
                {
                    // Turning Codes on clears the five sibling modes.
                    // HistAdvIntervalsCodesVisibility reads this flag, so the codes panel becomes
                    // visible once its name is raised below.
                    HistIntervalsIntegerMode = false;
                    HistIntervalsUniqueValues = false;
                    HistIntervalsCategories = false;
                    HistAdvIntervalsBoundaries = false;
                    HistAdvIntervalsSubsets = false;
                }

                m_bHistIntervalsCodes = value;

                OnPropertyChanged("HistIntervalsIntegerMode");
                OnPropertyChanged("HistIntervalsUniqueValues");
                OnPropertyChanged("HistIntervalsCategories");
                OnPropertyChanged("HistIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        public bool HistUnsorted
        {
            get
            {
                return m_bHistUnsorted;
            }
            set
            {
                // Sort order is one of three exclusive choices. Setting one to true clears the
                // other two, while setting false leaves all three possibly false. Unsorted is the
                // default.
                if (value)
                {
                    HistAsc = false;
                    HistDesc = false;
                }

                m_bHistUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }

        public bool HistAsc
        {
            get
            {
                return m_bHistAsc;
            }
            set
            {
                if (value)
                {
                    // Same three-way exclusion as HistUnsorted. Because the nested calls pass
                    // false, they store and notify without clearing anything else.
                    HistUnsorted = false;
                    HistDesc = false;
                }

                m_bHistAsc = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistAsc");
                OnPropertyChanged("HistDesc");
            }
        }

        public bool HistDesc
        {
            get
            {
                return m_bHistDesc;
            }
            set
            {
                if (value)
                {
                    // Example: ascending is on and this is set true. HistUnsorted and HistAsc each
                    // store false, then descending is stored as true, leaving exactly one order
                    // set.
                    HistUnsorted = false;
                    HistAsc = false;
                }

                m_bHistDesc = value;
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistAsc");
            }
        }


        public int HistQuickCategories
        {
            get
            {
                return m_iHistQuickCategories;
            }
            set
            {
                // Stored as given with no range check, so zero or a negative count reaches the
                // model unchanged.
                m_iHistQuickCategories = value;
                OnPropertyChanged("HistQuickCategories");
            }
        }

        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                // The condition is created lazily only when not recording a macro, so during
                // recording this can return null. ParametersObject is reattached on every read so
                // the condition always refers to the current owner.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_MultipleSubsetCondition == null)
                    {
                        m_MultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }

                if (m_MultipleSubsetCondition != null)
                {
                    // This assignment runs on every read, including reads made while the settings
                    // are serialized, so the condition always carries the current
                    // ParametersObject.
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }

                return m_MultipleSubsetCondition;
            }
            set
            {
                // Stored as given, including null. Outside macro recording, the next read replaces
                // a null with a new condition.
                m_MultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// XmlSerializer consults ShouldSerialize&lt;Name&gt; by convention. Outside macro
        /// recording the subsets are always written. During recording they are written only when
        /// subsets mode is on and the text file string is non-empty.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            // The && short-circuits, so TextFileString is read only when subsets mode is on.
            // Example: while recording, with subsets on and an empty text file string, the whole
            // test is false and the element is skipped.
            if ((HistAdvIntervalsSubsets && MultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return true;
            }
            return false;
        }

        public global::STATISTICA.TypeOfHistogramFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                // Assigning FitType directly raises only FitType. FitTypeIndex, HistFitTypesNormal
                // and StatisticsEnabled are raised by the index setter.
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }

        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                // Indexes 0 to 13 follow the order of the fit list in the view. NoFitting is 0,
                // and any unmapped value throws.
                switch (FitType)
                {
                    case TypeOfHistogramFit.NoFitting : 
                        return 0;
                    case TypeOfHistogramFit.Normal :
                        return 1;
                    case TypeOfHistogramFit.Beta :
                        return 2;
                    case TypeOfHistogramFit.Exponential :
                        return 3;
                    case TypeOfHistogramFit.Extreme :
                        return 4;
                    case TypeOfHistogramFit.Gamma :
                        return 5;
                    case TypeOfHistogramFit.Geometric :
                        return 6;
                    case TypeOfHistogramFit.Laplace :
                        return 7;
                    case TypeOfHistogramFit.Logistic :
                        return 8;
                    case TypeOfHistogramFit.Log_normal :
                        return 9;
                    case TypeOfHistogramFit.Poisson :
                        return 10;
                    case TypeOfHistogramFit.Rayleigh :
                        return 11;
                    case TypeOfHistogramFit.Weibul :
                        return 12;
                    case TypeOfHistogramFit.Kernel :
                        return 13;
                    default:                        
                     // A FitType outside the fourteen mapped values throws a bare Exception to the
                     // reader.
                     throw new Exception();
                }
            }
            set
            {
                // Any index other than 0 means some distribution is fitted, so the flag is true
                // for Beta, Gamma and the rest, not only for Normal.
                if (value == 0)
                {
                    // False sends the HistFitTypesNormal setter down its NoFitting path, so
                    // FitType is already NoFitting before the switch below assigns it again.
                    HistFitTypesNormal = false;
                }
                else
                {
                    // True makes the HistFitTypesNormal setter look up the distribution for the
                    // current FitTypeLabel. Example: the label is Gamma and index 2 is chosen.
                    // FitType briefly becomes Gamma, then the switch sets it to Beta.
                    HistFitTypesNormal = true;
                }

                // This switch runs after HistFitTypesNormal is set on purpose. The
                // HistFitTypesNormal setter first sets FitType from the old label, and this switch
                // then overwrites it with the chosen entry. Index 0 leaves the label untouched, so
                // the previous distribution name is kept for when fitting is turned on again.
                switch (value)
                {
                    case 0:
                        FitType = TypeOfHistogramFit.NoFitting;
                        break;
                    case 1:
                        // FitType must be assigned before FitTypeLabel in each case, because the
                        // FitTypeLabel setter ignores its argument and derives the label from
                        // FitTypeIndex, which reads the FitType just set.
                        FitType = TypeOfHistogramFit.Normal;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
                        break;
                    case 2:
                        FitType = TypeOfHistogramFit.Beta;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA;
                        break;
                    case 3:
                        FitType = TypeOfHistogramFit.Exponential;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 4:
                        FitType = TypeOfHistogramFit.Extreme;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME;
                        break;
                    case 5:
                        FitType = TypeOfHistogramFit.Gamma;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;
                        break;
                    case 6:
                        FitType = TypeOfHistogramFit.Geometric;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;
                        break;
                    case 7:
                        FitType = TypeOfHistogramFit.Laplace;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE;
                        break;
                    case 8:
                        FitType = TypeOfHistogramFit.Logistic;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC;
                        break;
                    case 9:
                        FitType = TypeOfHistogramFit.Log_normal;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL;
                        break;
                    case 10:
                        FitType = TypeOfHistogramFit.Poisson;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON;
                        break;
                    case 11:
                        FitType = TypeOfHistogramFit.Rayleigh;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH;
                        break;
                    case 12:
                        FitType = TypeOfHistogramFit.Weibul;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                    case 13:
                        FitType = TypeOfHistogramFit.Kernel;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL;
                        break;
                    default:
                        // The throw comes after HistFitTypesNormal has already been set to true,
                        // so an out-of-range index leaves FitType set from the remembered label.
                        throw new Exception();
                }

                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("FitType");
                OnPropertyChanged("HistFitTypesNormal");
                // StatisticsEnabled depends on FitType being Normal, so every change of fit index
                // refreshes it.
                OnPropertyChanged("StatisticsEnabled");
            }
        }

        public TypeOfHistogram GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                // Assigning GraphType directly does not raise the index, Enable or Visibility
                // names, and it does not reset the y-axis option. Only the two index setters do
                // that.
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }

        [XmlIgnore]
        public int GraphTypeIndex
        {
            get
            {
                // Index 2 is Matrix. DoubleYVisibility, RegularVisibility and EnableSomething all
                // test against 2.
                switch (GraphType)
                {
                    case TypeOfHistogram.OneVar:
                        return 0;
                    case TypeOfHistogram.TwoVars:
                        return 1;
                    case TypeOfHistogram.Matrix:
                        return 2;
                    default:
                        // As with the other index properties, an unmapped GraphType throws on
                        // read.
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfHistogram.OneVar;
                        break;
                    case 1:
                        GraphType = TypeOfHistogram.TwoVars;
                        break;
                    case 2:
                        GraphType = TypeOfHistogram.Matrix;
                        break;
                    default:
                        throw new Exception();
                }

                // As in HistQuickGraphType, switching the graph type resets the y-axis option to
                // Counts. The check compares against the last index set here, not against
                // GraphType.
                if (m_iGraphTypeIndex != value)
                {
                    Y_axisIndex = 0;
                }

                // The index is stored after the reset check so that the next assignment compares
                // against this one.
                m_iGraphTypeIndex = value;
                OnPropertyChanged("GraphTypeIndex");
                OnPropertyChanged("HistQuickGraphType");
                OnPropertyChanged("EnableSomething");
                OnPropertyChanged("DoubleYVisibility");
                OnPropertyChanged("RegularVisibility");
                OnPropertyChanged("XCatFullEnabled");
                OnPropertyChanged("YCatFullEnabled");
                OnPropertyChanged("YAxisEnabled");
                // Every getter derived from GraphType is raised here, since Matrix changes the
                // layout, the y-axis availability and the Pareto option.
                OnPropertyChanged("ParetoEnabled");
            }
        }

        [XmlIgnore]
        public bool EnableSomething
        {
            get
            {
                // True for OneVar and TwoVars, false for Matrix. It reads GraphTypeIndex, so it
                // throws too if GraphType is unmapped.
                if (GraphTypeIndex != 2)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableSomething");
            }
        }

        [XmlIgnore]
        public bool EnableAdvUniqueValues
        {
            get
            {
                // Mirrors HistIntervalsUniqueValues, like EnableQuickUniqueValues.
                if (HistIntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableAdvUniqueValues");
            }
        }

        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
                // Same null test on FirstVariableString as EnableQuickCodes.
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }

            set
            {
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }

        [XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                if (FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }

            set
            {
                OnPropertyChanged("EnableAdvCodes");
            }
        }

        public bool HistAdvIntervalsBoundaries
        {
            get
            {
                return m_bHistAdvIntervalsBoundaries;
            }
            set
            {
                if (value)
                {
                    // Turning Boundaries on clears the other five modes through their setters,
                    // each called with false.
                    HistIntervalsIntegerMode = false;
                    HistIntervalsUniqueValues = false;
                    HistIntervalsCategories = false;
                    HistIntervalsCodes = false;
                    HistAdvIntervalsSubsets = false;
                }

                m_bHistAdvIntervalsBoundaries = value;

                // This setter and HistAdvIntervalsSubsets raise some names that differ from those
                // of the other interval setters, such as HistAdvIntervalsIntMode and
                // HistAdvIntervalsUnique. Bindings have to use the names raised here.
                OnPropertyChanged("HistAdvIntervalsIntMode");
                OnPropertyChanged("HistAdvIntervalsUnique");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCategories");
                OnPropertyChanged("HistAdvIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                // The Visibility names are raised because HistAdvIntervalsBoundariesVisibility
                // reads this flag and the other two read flags that may just have been cleared.
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        public bool HistAdvIntervalsSubsets
        {
            get
            {
                return m_bHistAdvIntervalsSubsets;
            }
            set
            {
                if (value)
                {
                    // Same exclusion as the other interval setters, listed in a different order.
                    // The result is the same because each nested call only stores false.
                    HistAdvIntervalsBoundaries = false;
                    HistIntervalsIntegerMode = false;
                    HistIntervalsUniqueValues = false;
                    HistIntervalsCategories = false;
                    HistIntervalsCodes = false;
                }

                m_bHistAdvIntervalsSubsets = value;

                OnPropertyChanged("HistAdvIntervalsIntMode");
                OnPropertyChanged("HistAdvIntervalsUnique");
                OnPropertyChanged("HistAdvIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCategories");
                OnPropertyChanged("HistAdvIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                // Subsets mode changes what FirstVariableDisplay returns, so the display is
                // refreshed as well.
                OnPropertyChanged("FirstVariableDisplay");
            }
        }

        public int HistAdvCategories
        {
            get
            {
                return m_iHistAdvCategories;
            }
            set
            {
                // Stored as given. It starts at 1 and has no range check.
                m_iHistAdvCategories = value;
                OnPropertyChanged("HistAdvCategories");
            }
        }

        public bool HistTotalCount
        {
            get
            {
                return m_bHistTotalCount;
            }
            set
            {
                // The option flags from here through HistIntervalAuto are independent stored
                // values, each raising only its own name.
                m_bHistTotalCount = value;
                OnPropertyChanged("HistTotalCount");
            }
        }

        public bool HistDescStatistics
        {
            get
            {
                return m_bHistDescStatistics;
            }
            set
            {
                m_bHistDescStatistics = value;
                OnPropertyChanged("HistDescStatistics");
            }
        }

        public bool HistKolmogorovSmimov
        {
            get
            {
                return m_bHistKolmogorovSmimov;
            }
            set
            {
                // The flag is stored whether or not StatisticsEnabled reports the statistics as
                // available.
                m_bHistKolmogorovSmimov = value;
                OnPropertyChanged("HistKolmogorovSmimov");
            }
        }

        public bool HistSharpiro_Wilk
        {
            get
            {
                return m_bHistSharpiro_Wilk;
            }
            set
            {
                m_bHistSharpiro_Wilk = value;
                OnPropertyChanged("HistSharpiro_Wilk");
            }
        }

        public bool HistShowPercentages
        {
            get
            {
                return m_bHistShowPercentages;
            }
            set
            {
                m_bHistShowPercentages = value;
                OnPropertyChanged("HistShowPercentages");
            }
        }

        public bool ShowCountsAdvanced
        {
            get
            {
                return m_bShowCountsAdvanced;
            }
            set
            {
                m_bShowCountsAdvanced = value;
                OnPropertyChanged("ShowCountsAdvanced");
            }
        }

        public bool HistBreaks
        {
            get
            {
                return m_bHistBreaks;
            }
            set
            {
                m_bHistBreaks = value;
                OnPropertyChanged("HistBreaks");
            }
        }

        public bool HistParetoChart
        {
            get
            {
                return m_bHistParetoChart;
            }
            set
            {
                // ParetoEnabled only reports availability for the graph type. Switching to TwoVars
                // or Matrix leaves this flag as it was.
                m_bHistParetoChart = value;
                OnPropertyChanged("HistParetoChart");
            }
        }

        public bool HistIntervalAuto
        {
            get
            {
                return m_bHistIntervalAuto;
            }
            set
            {
                m_bHistIntervalAuto = value;
                OnPropertyChanged("HistIntervalAuto");
            }
        }

        public TypeOfHistogramShowing ShowingType
        {
            get
            {
                return m_iShowingType;
            }
            set
            {
                // Assigning ShowingType directly raises only its own name. FitTypesVisibility,
                // YAxisEnabled and StatisticsEnabled are refreshed by ShowingTypesIndex.
                m_iShowingType = value;
                OnPropertyChanged("ShowingType");
            }
        }

        [XmlIgnore]
        public int ShowingTypesIndex
        {
            get
            {
                // Index 1 is Density, which FitTypesVisibility tests against directly.
                switch (ShowingType)
                {
                    case TypeOfHistogramShowing.FrequencyCounts :
                        return 0;
                    case TypeOfHistogramShowing.Density :
                        return 1;
                    case TypeOfHistogramShowing.PercentCounts :
                        return 2;
                    case TypeOfHistogramShowing.FractionOrProbability :
                        return 3;
                    default:
                        // An unmapped ShowingType throws. FitTypesVisibility reads this index, so
                        // that getter throws as well in that case.
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        ShowingType = TypeOfHistogramShowing.FrequencyCounts;
                        break;
                    case 1:
                        // Choosing Density makes FitTypesVisibility collapse the fit choices and
                        // turns both YAxisEnabled and StatisticsEnabled false. FitType itself is
                        // left as it was.
                        ShowingType = TypeOfHistogramShowing.Density;
                        break;
                    case 2:
                        ShowingType = TypeOfHistogramShowing.PercentCounts;
                        break;
                    case 3:
                        ShowingType = TypeOfHistogramShowing.FractionOrProbability;
                        break;
                    default:
                        throw new Exception();
                }

                // Density display changes fit visibility, the y-axis option and statistics, so
                // their bindings are refreshed.
                OnPropertyChanged("ShowingTypesIndex");
                OnPropertyChanged("FitTypesVisibility");
                OnPropertyChanged("YAxisEnabled");
                OnPropertyChanged("StatisticsEnabled");
            }
        }

        public global::STATISTICA.HistogramYAxisOption YAxisOption
        {
            get
            {
                return m_iYAxisOption;
            }
            set
            {
                // Assigning the option directly skips Y_axisIndex, which only the index setter
                // raises.
                m_iYAxisOption = value;
                OnPropertyChanged("YAxisOption");
            }
        }

        [XmlIgnore]
        public int Y_axisIndex
        {
            get
            {
                // Indexes 0 to 3 follow the order of the y-axis list. Any other option or index
                // throws.
                switch (YAxisOption)
                {
                     case HistogramYAxisOption.Counts :
                        return 0;
                     case HistogramYAxisOption.Percentages :
                        return 1;
                     case HistogramYAxisOption.Fraction_Probability :
                        return 2;
                     case HistogramYAxisOption.Show_fitted_frequency_counts :
                        return 3;
                    default:
                        // An unmapped YAxisOption throws a bare Exception to the reader.
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        // The graph type setters assign 0 here to reset the option to Counts
                        // whenever their stored index changes.
                        YAxisOption = HistogramYAxisOption.Counts;
                        break;
                    case 1:
                        YAxisOption = HistogramYAxisOption.Percentages;
                        break;
                    case 2:
                        YAxisOption = HistogramYAxisOption.Fraction_Probability;
                        break;
                    case 3:
                        YAxisOption = HistogramYAxisOption.Show_fitted_frequency_counts;
                        break;
                    default:
                        throw new Exception();
                }

                // Only the index name is raised here, because the YAxisOption setter has already
                // raised its own.
                OnPropertyChanged("Y_axisIndex");
            }
        }

        [XmlIgnore]
        public bool YAxisEnabled
        {
            get
            {
                // The y-axis choice applies only to a single-variable histogram and not in density
                // display.
                if (ShowingType == TypeOfHistogramShowing.Density || GraphType == TypeOfHistogram.TwoVars || GraphType == TypeOfHistogram.Matrix)
                {
                    return false;
                }

                return true;
            }

            set
            {
                OnPropertyChanged("YAxisEnabled");
            }
        }

        [XmlIgnore]
        public bool ParetoEnabled
        {
            get
            {
                // A Pareto chart is offered only for the single-variable graph type.
                if (GraphType == TypeOfHistogram.TwoVars || GraphType == TypeOfHistogram.Matrix)
                {
                    return false;
                }

                return true;
            }

            set
            {
                OnPropertyChanged("ParetoEnabled");
            }
        }

        [XmlIgnore]
        public bool StatisticsEnabled
        {
            get
            {
                // Statistics are available only when a Normal fit is chosen and the display is not
                // density.
                if (ShowingType == TypeOfHistogramShowing.Density || FitType != TypeOfHistogramFit.Normal)
                {
                    return false;
                }

                return true;
            }

            set
            {
                OnPropertyChanged("StatisticsEnabled");
            }
        }

        /// <summary>
        /// Reads return the freshly built AdvPreviousBoundaryDisplay. The value stored by the
        /// setter is not what the getter hands back.
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                // Returns AdvPreviousBoundaryDisplay, so both boundary display properties show the
                // same freshly built text.
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                // Raising the name makes the view re-read the getter, which rebuilds the display
                // from the boundary settings.
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Rebuilt on every read from the current boundary settings, so a value stored
                // through the setter lasts only until the next get. With Min 0, Interval 1 and Max
                // 10 the text is "0 / 1 / 10".
                if (SpecifyBoundaryRange)
                {
                    // string.Format uses the current culture for the doubles, so under a culture
                    // with a decimal comma an interval of 0.5 is shown as 0,5.
                    var txt = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(txt, txt, txt);
                }
                else
                {
                    // When no range is specified, the display shows BoundaryText. During macro
                    // recording that text comes back already wrapped in quotes.
                    var txt = BoundaryText;
                    // A null BoundaryText outside macro recording is passed to TextDisplay as
                    // null. While recording, the text arrives already quoted.
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(txt, txt, txt);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                // Both names are raised because the AdvBoundaryDisplay getter returns this
                // property.
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public virtual TextDisplay FirstIntervalVariableDisplay
 		{
            get
            {
                // Rebuilt on each read while both inputs exist. Otherwise the last built value is
                // returned, which is null until the first successful build.
                if (FirstVariableString != null && InputDescriptor != null)
                {
                    // Unlike FirstVariableDisplay, which builds its display once and caches it,
                    // this asks InputDescriptor for a new display on every read, so it follows
                    // changes to FirstVariableString.
                    m_FirstIntervalVariableDisplay = InputDescriptor.TextDisplayForVariables(FirstVariableString);
                }

                return m_FirstIntervalVariableDisplay;
            }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                if (HistAdvIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }

                // Hidden keeps the layout space reserved, unlike Collapsed.
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                // Tracks HistIntervalsCodes, and every interval setter raises this name.
                if (HistIntervalsCodes)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                // Tracks HistAdvIntervalsSubsets, so the subsets panel shows only in subsets mode
                // and keeps its space otherwise.
                if (HistAdvIntervalsSubsets)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
            }
        }


        [XmlIgnore]
        public Visibility DoubleYVisibility
        {
            get
            {
                // The double y layout is used only for the Matrix graph type, and
                // RegularVisibility is its exact opposite.
                if (GraphTypeIndex == 2)
                {
                    // Reads GraphTypeIndex, so an unmapped GraphType throws here as well.
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                // Both names are raised because the two properties are exact opposites.
                OnPropertyChanged("DoubleYVisibility");
                OnPropertyChanged("RegularVisibility");
            }
        }

        [XmlIgnore]
        public Visibility RegularVisibility
        {
            get
            {
                // Visible for OneVar and TwoVars, the exact opposite of DoubleYVisibility.
                if (GraphTypeIndex != 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("RegularVisibility");
                OnPropertyChanged("DoubleYVisibility");
            }
        }

        [XmlIgnore]
        public Visibility FitTypesVisibility
        {
            get
            {
                // Index 1 is Density, where no fit is offered. Collapsed removes the fit choices
                // from the layout instead of leaving a blank gap.
                if (ShowingTypesIndex == 1)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("FitTypesVisibility");
            }
        }

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Always false here, whatever value is assigned.
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }

        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                // Always false, whatever value is assigned. The setter only re-raises the name.
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                // Always Collapsed, so the item takes no layout space. The setter only re-raises
                // the name.
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                // Constant Collapsed like ZCoordinateItemVisibility, and the setter only re-raises
                // the name.
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public bool HistFitTypesNormal
        {
            get
            {
                // Reading this property also resyncs FitTypeLabel with FitType as a side effect.
                // It is true whenever any distribution is fitted, and false only for NoFitting.
                switch (FitTypeIndex)
                {
                    // No fitting leaves FitTypeLabel as it was, so the last chosen distribution is
                    // kept for the setter's label lookup.
                    case 0 :
                        m_bHistFitTypesNormal = false;
                        break;
                    case 1 :
                        // The FitTypeLabel setter ignores the string passed and derives the same
                        // label from FitTypeIndex. Each read of this getter therefore also raises
                        // FitTypeLabel and FitTypeIndex.
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 2 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA;
                        m_bHistFitTypesNormal = true; 
                        break;
                    case 3 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 4 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 5 :
                        m_bHistFitTypesNormal = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;
                        break;
                    case 6 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 7 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 8 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 9 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 10 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 11 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 12 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        m_bHistFitTypesNormal = true;
                        break;
                    case 13 :
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL;
                        m_bHistFitTypesNormal = true; 
                        break;
                    default:
                        // Unreachable from a valid FitType, because the FitTypeIndex getter has
                        // already thrown for any unmapped value.
                        throw new Exception();
                }

                return m_bHistFitTypesNormal;
            }
            set
            {
                if (value)
                {
                    // Maps the remembered label back to a distribution, so turning fitting back on
                    // restores the last distribution picked rather than always Normal.
                    // FitTypeLabel must hold one of these thirteen resource strings for the lookup
                    // to find a match.
                    System.Collections.Hashtable table = new System.Collections.Hashtable();
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL, global::STATISTICA.TypeOfHistogramFit.Normal);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_BETA, global::STATISTICA.TypeOfHistogramFit.Beta);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL, global::STATISTICA.TypeOfHistogramFit.Exponential);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME, global::STATISTICA.TypeOfHistogramFit.Extreme);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA, global::STATISTICA.TypeOfHistogramFit.Gamma);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC, global::STATISTICA.TypeOfHistogramFit.Geometric);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE, global::STATISTICA.TypeOfHistogramFit.Laplace);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC, global::STATISTICA.TypeOfHistogramFit.Logistic);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL, global::STATISTICA.TypeOfHistogramFit.Log_normal);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON, global::STATISTICA.TypeOfHistogramFit.Poisson);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH, global::STATISTICA.TypeOfHistogramFit.Rayleigh);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL, global::STATISTICA.TypeOfHistogramFit.Weibul);
                    table.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL, global::STATISTICA.TypeOfHistogramFit.Kernel);

                    // A label missing from the table makes the Hashtable indexer return null, and
                    // unboxing that null to the enum throws.
                    FitType = (global::STATISTICA.TypeOfHistogramFit)table[FitTypeLabel];
                }
                else
                {
                    // Turning fitting off keeps the label, so a later true restores the same
                    // distribution.
                    FitType = global::STATISTICA.TypeOfHistogramFit.NoFitting;
                }
                // FitType's own setter has already raised FitType. StatisticsEnabled is not raised
                // here, but the FitTypeIndex setter raises it after calling this setter.
                m_bHistFitTypesNormal = value;
                OnPropertyChanged("HistFitTypesNormal");
                OnPropertyChanged("FitTypeIndex");
            }
        }

        [XmlIgnore]
        public string FitTypeLabel
        {
            get
            {
                // Starts as the Normal label, matching the default FitType.
                return m_sFitTypeLabel;
            }
            set
            {
                // The assigned value is ignored. The label is always derived from FitTypeIndex, so
                // assigning any string just resyncs it with the current FitType. Index 0 (no
                // fitting) keeps the last label.
                switch (FitTypeIndex)
                {
                    case 0 :
                        break;
                    case 1 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
                        break;
                    case 2 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA;
                        break;
                    case 3 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 4 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME;
                        break;
                    case 5 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;
                        break;
                    case 6 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;
                        break;
                    case 7 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE;
                        break;
                    case 8 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC;
                        break;
                    case 9 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL;
                        break;
                    case 10 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON;
                        break;
                    case 11 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH;
                        break;
                    case 12 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                    case 13 :
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL;
                        break;
                    default:
                        throw new Exception();
                }

                // FitTypeIndex is raised too, because the label and the index are always read
                // together in the fit selection.
                OnPropertyChanged("FitTypeLabel");
                OnPropertyChanged("FitTypeIndex");
            }
        }

        [XmlIgnore]
        public override TextDisplay FirstVariableDisplay
        {
            get
            {
                // In subsets mode a fixed label stands in for the variable, except while recording
                // a macro, which needs the real variable text.
                if (HistAdvIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // A new TextDisplay is built on each read and stored in
                    // m_FirstVariableDisplayWithMultipleSubset before being returned. All three
                    // parts show the multiple-subsets resource text.
                    return m_FirstVariableDisplayWithMultipleSubset = 
                        new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }

                // The variable display is built once and then cached. Later changes to
                // FirstVariableString are not picked up while the cache is set.
                if (m_DependentVariable == null && InputDescriptor != null)
                {
                    m_DependentVariable = InputDescriptor.TextDisplayForVariables(FirstVariableString);
                }

                // This is null when InputDescriptor was null on every read so far.
                return m_DependentVariable;
            }
        }

        [XmlIgnore]
        public bool XCatFullEnabled
        {
            get
            {
                // Reading this getter has a side effect: for a two-variable graph it clears
                // HistXCatOn while reporting the option as disabled.
                if (GraphType == TypeOfHistogram.TwoVars)
                {
                    // The getter is re-read whenever HistQuickGraphType or GraphTypeIndex raises
                    // XCatFullEnabled, so switching to TwoVars clears HistXCatOn once the view
                    // reads it.
                    HistXCatOn = false;
                    return false;
                }

                // OneVar and Matrix leave HistXCatOn untouched and report the option as enabled.
                return true;
            }
            set
            {
                OnPropertyChanged("XCatFullEnabled");
            }
        }
    }
}
