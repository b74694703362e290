/*
 * Holds the user-editable settings for a categorized 3D ternary plot and exposes them to WPF
 * bindings and to XML serialization. WireCommands must run first: it stores the parameters object
 * and builds the relay commands. Each command handler looks up the model through CommandsInterface
 * and forwards its request with that object inside a ViewModelEventArgs. Several groups of
 * radio-style booleans (interval mode, sort order, layout, boundary entry) stay exclusive by
 * clearing their siblings when one turns on, and index properties translate between combo-box
 * positions and STATISTICA enum values. A macro-recording flag changes what several getters
 * return, by quoting strings and by not building objects lazily, while the ShouldSerialize
 * overrides keep inherited histogram-category settings out of the written specification.
 */
using STATISTICA;
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Specifications Class for Categorized 3D Ternary Plots
    /// </summary>
    public class CategorizedTernaryPlots3DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Calls the base wiring first, then keeps the parameters object that every handler below
        /// passes on. Until this runs, the command properties are null.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // Stored before the commands are created, so any command run afterwards passes this
            // object in its ViewModelEventArgs and CommandsInterface can reach its ModelInterface.
            ParametersObject = pMainParametersObject;
            // Five commands are created: code selection for the first variable, the
            // multiple-subset dialog, the boundary dialog, boundary OK, and case-label variable
            // selection.
            SelectFirstVariableCodeCommand = new RelayCommand(FirstVariabletCodesSelection);
            SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            SelectBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        #region Object and Commands
        /// <summary>
        /// Resolves the model again on every read. It is null when ParametersObject is missing or
        /// is not a GraphsViewModelMainBase, when ModelInterface is null, or when the model does
        /// not implement ICategorizedTernaryPlots3DModel, because the as cast then yields null.
        /// </summary>
        private ICategorizedTernaryPlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase gParametersObject = (ParametersObject as GraphsViewModelMainBase);
                    if (gParametersObject.ModelInterface != null)
                    {
                        return gParametersObject.ModelInterface as ICategorizedTernaryPlots3DModel;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// XmlIgnore keeps the command objects out of the serialized specification; they come only
        /// from WireCommands.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Does nothing when CommandsInterface is null. Otherwise it passes the raw command
        /// parameter and a new ViewModelEventArgs to the model; the sibling handlers follow the
        /// same pattern.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                // A fresh ViewModelEventArgs is built per call and wraps whatever ParametersObject
                // holds at that moment.
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Same null guard; forwards to the model's multiple-subset dialog handler.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Same null guard; forwards to the model's handler for selecting codes of the first
        /// variable.
        /// </summary>
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion
        #region Variables
        /// <summary>
        /// The variables IN the STUDY
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {

                // While a macro is being recorded, the variables go out as one quoted,
                // pipe-separated list of five slots, for example "A | B | C | D | E". Otherwise
                // the stored macro string is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1} | {2} | {3} | {4}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay),MacroValue(FifthVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region values powering UI controls on Ribbon Pop-ups
        /// <summary>
        /// Written by the DialogTitle1 setter; the getter below does not read it.
        /// </summary>
        private string m_sDialogTitle1 = "";
        [XmlIgnore]
        public override string DialogTitle1
        {
            // The title is rebuilt on each read from the boundaries resource string followed by
            // FirstVariableString, so it follows the current first variable. Assigning a value
            // only stores it and raises a change notification.
            get { return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + FirstVariableString; }
            set { m_sDialogTitle1 = value; OnPropertyChanged("DialogTitle1"); }
        }

        private bool m_bIgnoreCases;
        public bool IgnoreCases
        {
            get
            {
                return (m_bIgnoreCases);
            }
            set
            {
                // ExpectedSumEnabled is derived from this flag, so its notification is raised here
                // too; without it, a bound expected-sum control would keep its old enabled state.
                m_bIgnoreCases = value;
                OnPropertyChanged("IgnoreCases");
                OnPropertyChanged("ExpectedSumEnabled");
            }
        }
        /// <summary>
        /// Mirrors IgnoreCases. The setter ignores its value and only re-raises the notification, a
        /// pattern shared by the other computed properties in this class.
        /// </summary>
        [XmlIgnore]
        public bool ExpectedSumEnabled
        {
            get
            {
                if (IgnoreCases)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("ExpectedSumEnabled"); }
        }

        /// <summary>
        /// Starts at 1 and is stored as given.
        /// </summary>
        private int m_iExpectedSumNumUpDown = 1;

        public int ExpectedSumNumUpDown
        {
            get
            {
                return (m_iExpectedSumNumUpDown);
            }
            set
            {
                m_iExpectedSumNumUpDown = value;
                OnPropertyChanged("ExpectedSumNumUpDown");
            }
        }
        /// <summary>
        /// Separate and overlaid layouts form an exclusive pair that starts as separate. Turning
        /// one on turns the other off through its setter; turning one off leaves the other
        /// unchanged, so both can be false.
        /// </summary>
        private bool m_bLayoutSeperate = true;

        public bool LayoutSeperate
        {
            get
            {
                return (m_bLayoutSeperate);
            }
            set
            {
                // Only a true value clears the partner. The partner's setter receives false and so
                // does not call back here, which keeps the two setters from recursing.
                if (value)
                {
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        private bool m_bLayoutOverlaid = false;
        public bool LayoutOverlaid
        {
            get
            {
                return (m_bLayoutOverlaid);
            }
            set
            {
                // Mirror of the LayoutSeperate setter; only true clears the partner.
                if (value)
                {
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }
        /// <summary>
        /// Layout choices apply only to graph type indices 0, 1 and 5 (DISTRIBUTION, SCATTER,
        /// BUBBLECOMPONENT2). With the default COUNTS, which is index 3, this returns false.
        /// </summary>
        [XmlIgnore]
        public bool LayoutEnabled
        {
            get
            {
                if (GraphTypesIndex == 0 || GraphTypesIndex == 1 || GraphTypesIndex == 5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set { OnPropertyChanged("LayoutEnabled"); }
        }
        /// <summary>
        /// Defaults to COUNTS. The two index properties below translate this value to and from
        /// combo-box positions.
        /// </summary>
        private TypeOfTernary m_iGraphType = TypeOfTernary.COUNTS;

        public TypeOfTernary GraphType
        {
            get
            {
                return (m_iGraphType);
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged("Graphtype");
            }
        }
        /// <summary>
        /// A short list of three types in its own order: DISTRIBUTION 0, SCATTER 1, COUNTS 2. Any
        /// other type reads as -1; for example, LINESCATTER is full index 2 but quick index -1.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                if (m_iGraphType == TypeOfTernary.DISTRIBUTION)
                {
                    return 0;
                }
                if (m_iGraphType == TypeOfTernary.SCATTER)
                {
                    return 1;
                }
                if (m_iGraphType == TypeOfTernary.COUNTS)
                {
                    return 2;
                }
                // 21 March 08 Following line to satisfy compiler, incomplete coverage
                return -1;
            }
            set
            {
                // Positions other than 0, 1 and 2 leave GraphType unchanged but still raise all
                // four notifications, unlike GraphTypesIndex, which throws.
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfTernary.DISTRIBUTION;
                        break;
                    case 1:
                        GraphType = TypeOfTernary.SCATTER;
                        break;
                    case 2:
                        GraphType = TypeOfTernary.COUNTS;
                        break;
                }
                // BoundariesCodesEnabled, GraphTypesIndex and LayoutEnabled all derive from the
                // graph type, so they are re-announced with the quick index.
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("LayoutEnabled");
            }
        }
        /// <summary>
        /// The full list maps six types to positions 0 to 5. An enum value outside these six throws
        /// from the getter, and a position outside 0 to 5 throws from the setter before anything
        /// changes.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // Example: BUBBLECOMPONENT2 reads as 5, which enables LayoutEnabled and collapses
                // the fit-type panel; COUNTS reads as 3, which does the reverse.
                switch (m_iGraphType)
                {
                    case global::STATISTICA.TypeOfTernary.DISTRIBUTION:
                        return 0;
                    case global::STATISTICA.TypeOfTernary.SCATTER:
                        return 1;
                    case global::STATISTICA.TypeOfTernary.LINESCATTER:
                        return 2;
                    case global::STATISTICA.TypeOfTernary.COUNTS:
                        return 3;
                    case global::STATISTICA.TypeOfTernary.BUBBLECOMPONENT1:
                        return 4;
                    case global::STATISTICA.TypeOfTernary.BUBBLECOMPONENT2:
                        return 5;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = global::STATISTICA.TypeOfTernary.DISTRIBUTION;
                        break;
                    case 1:
                        GraphType = global::STATISTICA.TypeOfTernary.SCATTER;
                        break;
                    case 2:
                        GraphType = global::STATISTICA.TypeOfTernary.LINESCATTER;
                        break;
                    case 3:
                        GraphType = global::STATISTICA.TypeOfTernary.COUNTS;
                        break;
                    case 4:
                        GraphType = global::STATISTICA.TypeOfTernary.BUBBLECOMPONENT1;
                        break;
                    case 5:
                        GraphType = global::STATISTICA.TypeOfTernary.BUBBLECOMPONENT2;
                        break;
                    default:
                        throw new Exception();
                }
                // Every property computed from the graph type is re-announced, including both
                // fit-type visibilities, so a combo change switches which fit panel is shown.
                OnPropertyChanged("GraphType");
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("FitTypesVisibility");
                OnPropertyChanged("FitTypesOffVisibility");
                OnPropertyChanged("LayoutEnabled");
            }
        }
        /// <summary>
        /// Defaults to SLICEWISE, which FitTypeIndex reports as position 1.
        /// </summary>
        private TypeOfTernaryFit m_iFitType = TypeOfTernaryFit.SLICEWISE;

        public TypeOfTernaryFit FitType
        {
            get
            {
                return (m_iFitType);
            }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }
        /// <summary>
        /// Maps five fit types to positions 0 to 4 in the order listed; any other value throws in
        /// either direction.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (m_iFitType)
                {
                    case global::STATISTICA.TypeOfTernaryFit.UNIFORM:
                        return 0;
                    case global::STATISTICA.TypeOfTernaryFit.SLICEWISE:
                        return 1;
                    case global::STATISTICA.TypeOfTernaryFit.WECALEVEL:
                        return 2;
                    case global::STATISTICA.TypeOfTernaryFit.FCSMART:
                        return 3;
                    case global::STATISTICA.TypeOfTernaryFit.FCLOWESS:
                        return 4;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = global::STATISTICA.TypeOfTernaryFit.UNIFORM;
                        break;
                    case 1:
                        FitType = global::STATISTICA.TypeOfTernaryFit.SLICEWISE;
                        break;
                    case 2:
                        FitType = global::STATISTICA.TypeOfTernaryFit.WECALEVEL;
                        break;
                    case 3:
                        FitType = global::STATISTICA.TypeOfTernaryFit.FCSMART;
                        break;
                    case 4:
                        FitType = global::STATISTICA.TypeOfTernaryFit.FCLOWESS;
                        break;
                    default:
                        throw new Exception();
                }
                // Only the index is announced here, because the FitType setter has already
                // announced FitType.
                OnPropertyChanged("FitTypeIndex");
            }
        }

        /// <summary>
        /// Follows IntervalsUniqueValues, whose setter raises this notification.
        /// </summary>
        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            get
            {
                if (IntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("UniqueValuesEnabled"); }
        }
        /// <summary>
        /// True when a first variable name is set and the quick index is not 1 (SCATTER). Types
        /// missing from the quick list read as -1 and so still enable this. Example: COUNTS with a
        /// first variable gives quick index 2, so true; SCATTER gives false.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                if ((FirstVariableString != null) &&
                    (GraphTypesQuickIndex != 1))
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("BoundariesCodesEnabled"); }
        }

        private bool m_bCodesButtonEnabled;

        /// <summary>
        /// The getter follows IntervalsCodes alone. The setter stores into m_bCodesButtonEnabled,
        /// which the getter does not consult, and re-raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            get
            {
                if (IntervalsCodes)
                {
                    return true;
                }
                return false;
            }
            set
            {
                m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }


        /// <summary>
        /// Interval mode starts as integer mode. It is one of six exclusive choices, together with
        /// unique values, categories, codes, subsets and boundaries.
        /// </summary>
        private bool m_bIntervalsIntegerMode = true;
        /// <summary>
        /// IntervalAuto is independent of the six-way choice and is never cleared by it.
        /// </summary>
        private bool m_bIntervalAuto = true;
        public bool IntervalAuto
        {
            get
            {
                return m_bIntervalAuto;
            }
            set
            {
                m_bIntervalAuto = value;
                OnPropertyChanged("IntervalAuto");
            }
        }

        public bool IntervalsIntegerMode
        {
            get
            {
                return m_bIntervalsIntegerMode;
            }
            set
            {
                // Setting true clears the other five through their setters. Those setters receive
                // false, so they skip their own clearing block and none calls back here. Setting
                // false clears only this flag, which can leave all six off.
                if (value)
                {
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }

        private bool m_bIntervalsUniqueValues;
        public bool IntervalsUniqueValues
        {
            get
            {
                return m_bIntervalsUniqueValues;
            }
            set
            {
                // Same exclusive pattern. UniqueValuesEnabled is also announced because it derives
                // from this flag.
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }

        private bool m_bIntervalsCategories;
        public bool IntervalsCategories
        {
            get
            {
                return m_bIntervalsCategories;
            }
            set
            {
                // Same exclusive pattern for category intervals.
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }

        private bool m_bIntervalsCodes;
        public bool IntervalsCodes
        {
            get
            {
                return m_bIntervalsCodes;
            }
            set
            {
                // Same exclusive pattern. IntervalsCodesVisibility and CodesButtonEnabled are
                // announced too, because both are computed from this flag.
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }

        private bool m_bIntervalsSubsets;
        public bool IntervalsSubsets
        {
            get
            {
                return m_bIntervalsSubsets;
            }
            set
            {
                // Same exclusive pattern. FifthVariableDisplay is announced because its getter
                // shows the multiple-subsets label while this flag is on and no macro is being
                // recorded.
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("FifthVariableDisplay");
            }
        }

        private bool m_bIntervalsBoundaries;
        public bool IntervalsBoundaries
        {
            get
            {
                return m_bIntervalsBoundaries;
            }
            set
            {
                // Same exclusive pattern. IntervalsBoundariesVisibility derives from this flag.
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// Sort order is a three-way exclusive choice that starts as unsorted. Turning one option
        /// on clears the other two through their setters; only true values trigger clearing, so the
        /// setters do not recurse.
        /// </summary>
        private bool m_bQuickUnsorted = true;
        public bool QuickUnsorted
        {
            get
            {
                return m_bQuickUnsorted;
            }
            set
            {
                if (value)
                {
                    QuickAsc = false;
                    QuickDesc = false;
                }
                m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }
        private bool m_bQuickAsc;
        public bool QuickAsc
        {
            get
            {
                return m_bQuickAsc;
            }
            set
            {
                // Same exclusive rule for ascending order.
                if (value)
                {
                    QuickUnsorted = false;
                    QuickDesc = false;
                }
                m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }
        private bool m_bQuickDesc;
        public bool QuickDesc
        {
            get
            {
                return m_bQuickDesc;
            }
            set
            {
                // Same exclusive rule for descending order.
                if (value)
                {
                    QuickUnsorted = false;
                    QuickAsc = false;
                }
                m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }
        /// <summary>
        /// Starts at 10 categories and is stored as given.
        /// </summary>
        private int m_iCategoriesNumUpDown = 10;
        public int CategoriesNumUpDown
        {
            get
            {
                return (m_iCategoriesNumUpDown);
            }
            set
            {
                m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }
        }

        /// <summary>
        /// Created on first read unless a macro is being recorded, so during recording it stays
        /// null until something assigns it.
        /// </summary>
        private MultipleSubsetCondition m_MultipleSubsetCondition;
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_MultipleSubsetCondition == null)
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                // ParametersObject is reattached on every read, so the condition always refers to
                // the current parameters object, including an instance supplied through the
                // setter.
                if (m_MultipleSubsetCondition != null)
                {
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
            set { m_MultipleSubsetCondition = value; }
        }
        /// <summary>
        /// Outside macro recording this always returns true. During recording it returns true only
        /// when subsets mode is on and the condition has a non-empty TextFileString, so an unused
        /// or empty condition is left out. Reading MultipleSubsets here never creates one while
        /// recording.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            if ((IntervalsSubsets == true && MultipleSubsets != null && MultipleSubsets.TextFileString != "") || IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false)
            {
                return true;
            }
            return false;
        }
        #endregion

        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        /// <summary>
        ///  This is set when the Advanced Boundary Dialog is closed
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
            // Reads through AdvPreviousBoundaryDisplay, so the value returned is rebuilt from the
            // current boundary settings rather than taken from the field the setter writes.
            get
            {
                return (AdvPreviousBoundaryDisplay);
            }
        }

        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        /// <summary>
        /// This is set when the Histogram Options Dialog is closed
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Rebuilt and stored on each read. In range mode it joins min, interval and max
                // with spaces, so 0, 1 and 10 give "0 1 10"; otherwise it uses BoundaryText, which
                // is quoted while a macro is recorded. The same string fills all three TextDisplay
                // slots.
                if (SpecifyBoundaryRange == true)
                {
                    string sBoundary = string.Format("{0} {1} {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sBoundary, sBoundary, sBoundary);
                }
                else
                {
                    string sBoundary = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(sBoundary, sBoundary, sBoundary);
                }
                return (m_AdvPreviousBoundaryDisplay);
            }
            set
            {
                // A value assigned here is replaced on the next read. The assignment mainly serves
                // to announce both boundary display properties.
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        [XmlIgnore]
        public Visibility FitTypesVisibility
        {
            get
            {
                // Visible for graph type indices 2, 3 and 4 (LINESCATTER, COUNTS,
                // BUBBLECOMPONENT1) and collapsed otherwise.
                if (GraphTypesIndex == 2 || GraphTypesIndex == 3 || GraphTypesIndex == 4)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            set
            {
                OnPropertyChanged("FitTypesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility FitTypesOffVisibility
        {

            get
            {
                // The exact opposite of FitTypesVisibility for the same indices, so exactly one of
                // the two panels is visible.
                if (GraphTypesIndex == 2 || GraphTypesIndex == 3 || GraphTypesIndex == 4)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }

            }
            set
            {
                OnPropertyChanged("FitTypesOffVisibility");
            }

        }

        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Forwards to the model's boundary-dialog OK handler, with the same null guard as the
        /// other commands.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the model to open the boundary dialog, with the same null guard.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Range mode and upper-boundary entry form a pair that starts with upper-boundary entry
        /// on. Each setter writes the partner's backing field directly instead of calling its
        /// setter, then raises the partner's notifications itself.
        /// </summary>
        private bool m_bSpecifyBoundaryRange = false;
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                // Only true clears the partner; setting false leaves both off.
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;

                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        private bool m_bEnterUpperBoundary = true;
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                // Mirror of SpecifyBoundaryRange: true clears range mode through its field, and
                // false leaves both off.
                if (value)
                {
                    m_bSpecifyBoundaryRange = false;
                }
                m_bEnterUpperBoundary = value;

                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Range defaults are min 0, interval 1 and max 0; AdvPreviousBoundaryDisplay formats them
        /// in that order.
        /// </summary>
        private double m_dBoundaryMin = 0;
        public double BoundaryMin
        {
            get
            {
                return m_dBoundaryMin;
            }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }

        private double m_dBoundaryInterval = 1;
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

        private double m_dBoundaryMax = 0;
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

        private string m_sBoundaryText;
        public string BoundaryText
        {
            get
            {
                // While a macro is recorded, the text is wrapped in double quotes, so 1 5 9
                // becomes "1 5 9" with quotes; the stored field itself is never quoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sBoundaryText);
                }
                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;
                // In range mode the display is refreshed from the new text, and that assignment
                // also announces both boundary display properties.
                if (SpecifyBoundaryRange == true)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            // Follows SpecifyBoundaryRange; both setters of the pair raise this notification.
            get
            {
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("EnableSpecifyBoundaryRange"); }
        }
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            // Follows EnterUpperBoundary, announced by the same pair of setters.
            get
            {
                if (EnterUpperBoundary)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("EnableEnterUpperBoundary"); }
        }

        /// <summary>
        /// Defaults to L, which BoundariesDefinitionIndex reports as 0.
        /// </summary>
        private TypeBoundaryDef m_BoundariesDefintion = TypeBoundaryDef.L;
        public TypeBoundaryDef BoundariesDefintion
        {
            get
            {
                return (m_BoundariesDefintion);
            }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            // Two positions only: L is 0 and R is 1. Any other enum value or position throws.
            get
            {
                switch (m_BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.L:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.R:
                        return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.L;
                        break;
                    case 1:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.R;
                        break;
                    default: throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            // Returns Hidden rather than Collapsed when off, so the control keeps its layout
            // space. The IntervalsBoundaries setter raises this notification.
            get
            {
                if (IntervalsBoundaries == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("IntervalsBoundariesVisibility"); }
        }
        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            // Same Hidden-when-off rule, driven by IntervalsCodes.
            get
            {
                if (IntervalsCodes == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("IntervalsCodesVisibility"); }
        }
        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            // Same rule for IntervalsSubsets. Assigning to this property re-announces both this
            // and the boundaries visibility.
            get
            {
                if (IntervalsSubsets == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set
            {
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        #region
        /// <summary>
        /// To enable or disable the the Second button for "Graph Layout Options"
        /// </summary>
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled
        {
            // Always false, so the second layout-options button stays disabled.
            get { return false; }
            set { OnPropertyChanged("GraphLayoutOptions2Enabled"); }
        }
        /// <summary>
        /// To enable or disable the the Second button for "Scaling Options"
        /// </summary>
        [XmlIgnore]
        public bool ScalingOptions1Enabled
        {
            // Always false, so this scaling-options button stays disabled.
            get { return false; }
            set { OnPropertyChanged("ScalingOptions1Enabled"); }
        }

        #endregion
        ///<Summary>
        /// 3d Ternary specific variables for display
        /// only the member that overrides base class are added here rest all are same as base class
        ///</Summary>
        #region 3D Ternary display Values
        [XmlIgnore]
        public override TextDisplay FifthVariableDisplay
        {
            get
            {
                // This is a kid glove attempt to contain the display of
                // the text "Multiple Subsets..." ONLY when the command processor is
                // not running.  This should work since even if someone enables
                // the multiple subsets condition (the 2-part UI) they will not
                // get out of the dialog without specifying a correct condition.
                if (IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // The label uses the same resource string in all three slots and is also kept
                    // in m_FifthVariableDisplayWithMultipleSubset.
                    return m_FifthVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                // Otherwise the display is resolved once from the input descriptor by
                // FifthVariableString and cached. While InputDescriptor is null, the cached value
                // is returned, and it may be null.
                if (m_FifthVariable == null && InputDescriptor != null)
                {
                    m_FifthVariable = InputDescriptor.TextDisplayForVariables(FifthVariableString);
                }
                return m_FifthVariable;
            }
        }
        #endregion
        ///<Summary>
        /// These ShouldSerialize methods are to prevent specification with these settings
        /// from being sent to the engine.
        ///</Summary>
        #region Shouldserialize methods

        #region Histogram category dependent settings ShouldSerialize methods
        public override bool ShouldSerializeHistXCatOn()
        {
            // XmlSerializer checks ShouldSerializeHistXCatOn before writing HistXCatOn. Returning
            // false drops the inherited X-category switch from the written XML whatever its value.
            return false;
        }

        public override bool ShouldSerializeHistYCatOn()
        {
            // Same for the Y-category switch.
            return false;
        }

        public override bool ShouldSerializeHistNumXCatCategories()
        {
            // The category counts are omitted for both axes.
            return false;
        }

        public override bool ShouldSerializeHistNumYCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatIntMode()
        {
            // The inherited X-axis interval flags (integer mode, auto, unique, the three sort
            // orders, boundaries, categories, codes and subsets) are each omitted by the overrides
            // that follow.
            return false;
        }

        public override bool ShouldSerializeHistXCatAuto()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatUnique()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatUnsorted()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatAsc()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatDesc()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatBoundaries()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatCodes()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatSubsets()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatIntMode()
        {
            // The same set of interval flags is omitted for the Y axis.
            return false;
        }

        public override bool ShouldSerializeHistYCatAuto()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatUnique()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatUnsorted()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatAsc()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatDesc()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatBoundaries()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatCodes()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatSubsets()
        {
            return false;
        }

        public override bool ShouldSerializeHistLayout()
        {
            // The inherited histogram layout and overlay choices are omitted; LayoutSeperate and
            // LayoutOverlaid in this class carry no XmlIgnore and are written instead.
            return false;
        }

        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }

        public override bool ShouldSerializeXCatMulSubsetsConditions()
        {
            // Multiple-subset conditions for both category axes, raw and parsed, are omitted.
            // MultipleSubsets in this class follows its own rule in
            // ShouldSerializeMultipleSubsets.
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditions()
        {
            return false;
        }

        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
        {
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
        {
            return false;
        }
        public override bool ShouldSerializeXCategoryVariable()
        {
            // The category variables are omitted for both axes.
            return false;
        }

        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }
        public override bool ShouldSerializeXCatSpecifyBoundaryRange()
        {
            // Per-axis boundary entry modes, range values and boundary text are omitted; the
            // single set of boundary settings declared in this class is written instead.
            return false;
        }

        public override bool ShouldSerializeYCatSpecifyBoundaryRange()
        {
            return false;
        }

        public override bool ShouldSerializeXCatEnterUpperBoundary()
        {
            return false;
        }

        public override bool ShouldSerializeYCatEnterUpperBoundary()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryMin()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryInterval()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryMax()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryText()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundaryMin()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundaryInterval()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundaryMax()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundaryText()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            // Per-axis boundary definitions are omitted; BoundariesDefintion in this class is the
            // one written.
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }
        #endregion

        #endregion
    }
}
