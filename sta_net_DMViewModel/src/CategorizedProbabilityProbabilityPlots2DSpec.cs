using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Dependencies between properties are tracked only by hand: a computed property refreshes only
    /// because the setters it reads raise its name through OnPropertyChanged. A new computed
    /// property must therefore be added to the notification list of every setter whose field it
    /// reads, or bound controls keep showing the old value.
    /// </summary>
    public class CategorizedProbabilityProbabilityPlots2DSpec : GraphsCommonSpecifications
    {

        /// <summary>
        /// Must run before any command is used. Until it runs, ParametersObject may be unset and
        /// all RelayCommand properties below are null, so a binding evaluated earlier finds no
        /// command. The base implementation runs first, then this class adds its own commands.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // Stored before the commands are created. Each command handler reaches the model
            // through CommandsInterface, which reads ParametersObject at call time rather than
            // capturing it here.
            ParametersObject = pMainParametersObject;

            // Each RelayCommand wraps a handler method of this class. The X-side and Y-side
            // commands come in parallel pairs: code selection, boundary dialog, boundary OK and
            // multiple subsets. Each handler passes the command parameter through unchanged.
            this.SelectXCategoryFirstVariableCodeCommand = new RelayCommand(this.XCategoryFirstVariabletCodesSelection);
            this.SelectYCategoryFirstVariableCodeCommand = new RelayCommand(this.YCategoryFirstVariabletCodesSelection);
            this.HistogramBoundaryCommand = new RelayCommand(this.HistogramBoundarySelection);
            this.BoundaryOKCommand = new RelayCommand(this.HistogramBoundaryOK);

            this.YHistogramBoundaryCommand = new RelayCommand(this.YHistogramBoundarySelection);
            this.YBoundaryOKCommand = new RelayCommand(this.YHistogramBoundaryOK);

            this.SelectMultipleSubsetCommand = new RelayCommand(this.MultipleSubsetSelection);
            this.YSelectMultipleSubsetCommand = new RelayCommand(this.YMultipleSubsetSelection);

            this.SelectCaseLabelsVariableCommand = new RelayCommand(this.CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Helper property to cast ModelInterface into required command object.
        /// </summary>
        private Nodes.Graphs.ICategorizedProbabilityProbabilityPlots2DModel CommandsInterface
        {
            // Resolved on every read rather than cached, so replacing ParametersObject or its
            // ModelInterface takes effect on the next command. Yields null when ParametersObject
            // is not a GraphsViewModelMainBase, when its ModelInterface is null, or when that
            // model does not implement ICategorizedProbabilityProbabilityPlots2DModel, because the
            // as cast then produces null.
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase mainParametersObject = ParametersObject as GraphsViewModelMainBase;
                    if (mainParametersObject.ModelInterface != null)
                        return mainParametersObject.ModelInterface as Nodes.Graphs.ICategorizedProbabilityProbabilityPlots2DModel;
                }

                return null;
            }
        }

        #region CaseLabelsVariableSelection

        /// <summary>
        /// Command for select case labels variable.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// When no suitable model is reachable, the command silently does nothing. Otherwise a new
        /// ViewModelEventArgs built from ParametersObject is created per call and passed with the
        /// raw command parameter to the model's case-labels handler. Every other command handler
        /// below follows the same pattern with its own model method.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        #endregion//CaseLabelsVariableSelection

        #region SelectXCategoryFirstVariableCode

        /// <summary>
        /// Command for selecting codes of the X category variable.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Forwards the X category code selection to the model's XCategorySelectFirstVariableCode
        /// handler. Skipped entirely when CommandsInterface yields null.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }

        private string[] m_sXCatFirstVariable;

        /// <summary>
        /// Setting the property replaces the whole array reference and raises one notification.
        /// Writing into elements of the current array raises nothing, so a new array must be
        /// assigned for bindings to refresh. Null is accepted and stored as is.
        /// </summary>
        public string[] XCatFirstVariable
        {
            get { return m_sXCatFirstVariable; }
            set
            {
               m_sXCatFirstVariable = value;
               OnPropertyChanged("XCatFirstVariable");
            }
        }

        #endregion //SelectXCategoryFirstVariableCode

        #region SelecYCategoryFirstVariableCode

        /// <summary>
        /// Command for selecting codes of the Y category variable.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Y-side counterpart of the X code selection. It calls the model's
        /// YCategorySelectFirstVariableCode handler with the same parameter and event-args pattern.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }

        private string[] m_sYCatFirstVariable;
        /// <summary>
        /// Same replace-the-array rule as XCatFirstVariable: element changes inside the array are
        /// not announced.
        /// </summary>
        public string[] YCatFirstVariable
        {
            get { return m_sYCatFirstVariable; }
            set
            {
                m_sYCatFirstVariable = value;
                OnPropertyChanged("YCatFirstVariable");
            }
        }
        #endregion //SelecYCategoryFirstVariableCode

        #region FirstPlotSpec

        /// <summary>
        /// The initial state has the separate layout selected and overlaid not, which matches the
        /// one-of-two rule kept by the two setters below.
        /// </summary>
        private bool m_bLayoutSeperate = true;
        private bool m_bLayoutOverlaid;
        /// <summary>
        /// Assigning true first clears overlaid through LayoutOverlaid's setter, so that property
        /// raises its own notifications before this field is stored. Assigning false clears only
        /// this flag, which can leave neither layout selected.
        /// </summary>
        public bool LayoutSeperate
        {
            get { return m_bLayoutSeperate; }
            set
            {
                if (value)
                    LayoutOverlaid = false;

                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }

        /// <summary>
        /// Mirror of LayoutSeperate. True clears separate through its setter. That setter receives
        /// false and so skips its own clearing branch, which keeps the pair from recursing back and
        /// forth.
        /// </summary>
        public bool LayoutOverlaid
        {
            get { return m_bLayoutOverlaid; }
            set
            {
                if (value)
                    LayoutSeperate = false;

                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }

        #endregion //FirstPlotSpec

        #region SecondPlotSpec

        private bool m_bYCategoriesOn;
        /// <summary>
        /// Also driven by ThirdVariableString: a non-empty variable string turns it on, and null or
        /// empty turns it off. YCategoriesEnabled is computed from it, so its name is raised here
        /// as well.
        /// </summary>
        public bool YCategoriesOn
        {
            get { return m_bYCategoriesOn; }
            set
            {
                m_bYCategoriesOn = value;

                OnPropertyChanged("YCategoriesOn");

                OnPropertyChanged("YCategoriesEnabled");
            }
        }

        /// <summary>
        /// The getter copies YCategoriesOn. The setter ignores its value and only raises the change
        /// notification, so assigning anything works purely as a refresh request. Several enable
        /// and visibility properties below use this same notify-only setter pattern.
        /// </summary>
        [XmlIgnore]
        public bool YCategoriesEnabled { get { return YCategoriesOn ? true : false; } set { OnPropertyChanged("YCategoriesEnabled"); } }

        #endregion //SecondPlotSpec

        #region XHistogram
        /// <summary>
        /// Mirrors XIntervalsUniqueValues; that setter raises this name whenever the unique-values
        /// mode changes. The notify-only setter stores nothing.
        /// </summary>
        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get { return XIntervalsUniqueValues ? true : false; }
            set
            {
                OnPropertyChanged("EnableQuickUniqueValues");
            }
        }

        /// <summary>
        /// Mirrors YIntervalsUniqueValues and is refreshed by that setter. Again the setter only
        /// raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get { return YIntervalsUniqueValues ? true : false; }
            set
            {
                OnPropertyChanged("EnableYQuickUniqueValues");
            }
        }

        /// <summary>
        /// Integer mode is the initial X interval choice. The six X interval flags (integer mode,
        /// unique values, categories, codes, boundaries, subsets) act as one radio group. A setter
        /// given true first sets each of the other five to false through their public setters, then
        /// stores its own value.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;
        public bool XIntervalsIntegerMode
        {
            get { return m_bXIntervalsIntegerMode; }
            set
            {
                // The others receive false, so their own clearing branches are skipped and the
                // chain stops one level deep. Example: with XIntervalsBoundaries true, assigning
                // true here runs XIntervalsBoundaries = false, which raises its names, then stores
                // true. HistAdvIntervalsBoundariesVisibility then reads Hidden. Assigning false
                // clears only this flag and can leave no X mode selected at all.
                if (value){
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }

                m_bXIntervalsIntegerMode = value;

                // Each flag of the group is re-announced because any of them may have changed
                // above. The three X visibility properties computed from the group are announced
                // too.
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        //YxCat
        private bool m_bYIntervalsIntegerMode = true;
        /// <summary>
        /// Same radio-group rule for the six Y interval flags. This Y group is independent of the X
        /// group, so choosing a Y mode never touches the X flags. Integer mode is also the initial
        /// Y choice.
        /// </summary>
        public bool YIntervalsIntegerMode
        {
            get { return m_bYIntervalsIntegerMode; }
            set
            {
                if (value)
                {
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }

                m_bYIntervalsIntegerMode = value;

                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// Same group rule as the other X modes. Besides the group names, this setter also raises
        /// EnableQuickUniqueValues, which is computed from this flag, and the name
        /// HistAdvIntervalsCategories.
        /// </summary>
        private bool m_bXIntervalsUniqueValues;
        public bool XIntervalsUniqueValues
        {
            get { return m_bXIntervalsUniqueValues; }
            set
            {
                if (value){
                    XIntervalsIntegerMode = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }

                m_bXIntervalsUniqueValues = value;
                
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("EnableQuickUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCategories");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }


        /// <summary>
        /// Y unique-values mode follows the same rule. It raises EnableYQuickUniqueValues so the
        /// control enabled by it follows the selection.
        /// </summary>
        private bool m_bYIntervalsUniqueValues;
        public bool YIntervalsUniqueValues
        {
            get { return m_bYIntervalsUniqueValues; }
            set
            {
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }

                m_bYIntervalsUniqueValues = value;
                
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("EnableYQuickUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bHistAdvIntervalsCategories;

        private bool m_bXIntervalsCategories;
        /// <summary>
        /// Selecting categories clears the other five X modes. Besides its own field, the setter
        /// writes m_bHistAdvIntervalsCategories. The Y categories setter writes the same field, so
        /// that field holds whichever of the two was assigned last.
        /// </summary>
        public bool XIntervalsCategories
        {
            get { return m_bXIntervalsCategories; }
            set
            {
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;

                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bYIntervalsCategories;
        /// <summary>
        /// Y categories mode. It clears the other Y modes when true, and it shares
        /// m_bHistAdvIntervalsCategories with the X setter, so the latest X or Y assignment decides
        /// that field.
        /// </summary>
        public bool YIntervalsCategories
        {
            get { return m_bYIntervalsCategories; }
            set
            {
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCodes = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }

                m_bYIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;

                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bXIntervalsCodes;
        /// <summary>
        /// Selecting codes turns HistAdvIntervalsCodesVisibility to Visible. Choosing any other X
        /// mode as true hides it again, because that other setter clears this flag and raises the
        /// visibility name.
        /// </summary>
        public bool XIntervalsCodes
        {
            get { return m_bXIntervalsCodes; }
            set
            {
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsBoundaries = false;
                    XIntervalsSubsets = false;
                }

                m_bXIntervalsCodes = value;
                
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsUnique");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bYIntervalsCodes;
        /// <summary>
        /// Y codes mode. When true it makes YHistAdvIntervalsCodesVisibility Visible and clears the
        /// other Y modes.
        /// </summary>
        public bool YIntervalsCodes
        {
            get { return m_bYIntervalsCodes; }
            set
            {
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsBoundaries = false;
                    YIntervalsSubsets = false;
                }

                m_bYIntervalsCodes = value;
                
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        /// <summary>
        /// Unsorted, ascending and descending form a second three-way group for X, with the same
        /// true-clears-the-others rule; unsorted is the initial choice. As with the interval group,
        /// assigning false to the selected one leaves none selected.
        /// </summary>
        private bool m_bXUnsorted = true;
        public bool XUnsorted
        {
            get { return m_bXUnsorted; }
            set
            {
                if (value)
                {
                    XAsc = false;
                    XDesc = false;
                }

                m_bXUnsorted = value;
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XDesc");
                OnPropertyChanged("XAsc");
            }
        }

        /// <summary>
        /// Same three-way sort group for Y, independent of the X sort choice, again starting
        /// unsorted.
        /// </summary>
        private bool m_bYUnsorted = true;
        public bool YUnsorted
        {
            get { return m_bYUnsorted; }
            set
            {
                if (value)
                {
                    YAsc = false;
                    YDesc = false;
                }

                m_bYUnsorted = value;
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YAsc");
            }
        }

        private bool m_bXAsc;
        /// <summary>
        /// Example: from the initial state, assigning true calls XUnsorted = false and XDesc =
        /// false through their setters, then stores true, leaving only ascending selected. All
        /// three names are announced afterwards.
        /// </summary>
        public bool XAsc
        {
            get { return m_bXAsc; }
            set
            {
                if (value)
                {
                    XUnsorted = false;
                    XDesc = false;
                }

                m_bXAsc = value;
                
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");
                OnPropertyChanged("XDesc");
            }
        }

        private bool m_bYAsc;
        /// <summary>
        /// Y ascending clears Y unsorted and Y descending in the same way. The X sort flags are not
        /// touched.
        /// </summary>
        public bool YAsc
        {
            get { return m_bYAsc; }
            set
            {
                if (value)
                {
                    YUnsorted = false;
                    YDesc = false;
                }

                m_bYAsc = value;

                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
                OnPropertyChanged("YDesc");
            }
        }

        private bool m_bXDesc;
        /// <summary>
        /// Descending clears the other two X sort flags through their setters before storing its
        /// own value.
        /// </summary>
        public bool XDesc
        {
            get { return m_bXDesc; }
            set
            {
                if (value)
                {
                    XUnsorted = false;
                    XAsc = false;
                }

                m_bXDesc = value;

                OnPropertyChanged("XDesc");
                OnPropertyChanged("XUnsorted");
                OnPropertyChanged("XAsc");

            }
        }

        private bool m_bYDesc;
        /// <summary>
        /// Y descending clears Y unsorted and Y ascending before storing.
        /// </summary>
        public bool YDesc
        {
            get { return m_bYDesc; }
            set
            {
                if (value)
                {
                    YUnsorted = false;
                    YAsc = false;
                }
               
                m_bYDesc = value;
                
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
            }
        }

        /// <summary>
        /// Ten is the initial X category count. The value is stored as given, with no range check,
        /// so zero or negative counts pass through unchanged.
        /// </summary>
        private int m_iXCategories = 10;
        public int XCategories
        {
            get { return m_iXCategories; }
            set
            {
                m_iXCategories = value;
                OnPropertyChanged("XCategories");
            }
        }

        //Ycat
        private int m_iYCategories = 10;
        /// <summary>
        /// Y category count, also starting at 10 and stored without validation.
        /// </summary>
        public int YCategories
        {
            get { return m_iYCategories; }
            set
            {
                m_iYCategories = value;
                OnPropertyChanged("YCategories");
            }
        }

        /// <summary>
        /// True as soon as FirstVariableString is non-null; an empty string counts as set here.
        /// Uses the notify-only setter pattern.
        /// </summary>
        [XmlIgnore]
        public bool EnableBoundariesCodes { get { return (FirstVariableString != null) ? true : false; } set { OnPropertyChanged("EnableBoundariesCodes"); } }

        /// <summary>
        /// Follows ThirdVariableString the same way, and the ThirdVariableString setter raises this
        /// name. Its notify-only setter also re-announces YCategoriesOn.
        /// </summary>
        [XmlIgnore]
        public bool YEnableBoundariesCodes { get { return (ThirdVariableString != null) ? true : false; } set { OnPropertyChanged("YEnableBoundariesCodes"); OnPropertyChanged("YCategoriesOn"); } }

        /// <summary>
        /// Uses the same non-null test on FirstVariableString as EnableBoundariesCodes, so the two
        /// always agree.
        /// </summary>
        [XmlIgnore]
        public bool EnableAdvCodes { get { return (FirstVariableString != null) ? true : false; } set { OnPropertyChanged("EnableAdvCodes"); } }

        private bool m_bXIntervalsBoundaries;
        /// <summary>
        /// Selecting boundaries makes HistAdvIntervalsBoundariesVisibility Visible and clears the
        /// other five X modes through their setters.
        /// </summary>
        public bool XIntervalsBoundaries
        {
            get { return m_bXIntervalsBoundaries; }
            set
            {
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsSubsets = false;
                }
                m_bXIntervalsBoundaries = value;

                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("XIntervalsBoundaries");

                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        private bool m_bYIntervalsBoundaries;
        /// <summary>
        /// Y boundaries mode. It clears the other Y modes when true and announces the three Y
        /// visibility names.
        /// </summary>
        public bool YIntervalsBoundaries
        {
            get { return m_bYIntervalsBoundaries; }
            set
            {
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsBoundaries = value;
                
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YIntervalsBoundaries");

                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
            }
        }
        private bool m_bXIntervalsSubsets;
        /// <summary>
        /// Besides the group rule, this setter raises SecondVariableDisplay. While this flag is
        /// true and no macro is being recorded, that getter returns the multiple-subsets
        /// placeholder instead of the variable's display, so the shown label switches immediately.
        /// </summary>
        public bool XIntervalsSubsets
        {
            get { return m_bXIntervalsSubsets; }
            set
            {
                if (value)
                {
                    XIntervalsIntegerMode=false;
                    XIntervalsUniqueValues = false;
                    XIntervalsBoundaries = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                }
                m_bXIntervalsSubsets = value;

                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");

                OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");

                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        private bool m_bYIntervalsSubsets;
        /// <summary>
        /// Y subsets mode. It raises ThirdVariableDisplay for the same reason, so the Y variable
        /// label switches to the multiple-subsets placeholder.
        /// </summary>
        public bool YIntervalsSubsets
        {
            get { return m_bYIntervalsSubsets; }
            set
            {
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsBoundaries = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                }
                m_bYIntervalsSubsets = value;

                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsSubsets");

                OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YistAdvIntervalsCodesVisibility");

                OnPropertyChanged("ThirdVariableDisplay");
            }
        }

        /// <summary>
        /// Starts at 1 and is stored without any range check.
        /// </summary>
        private int m_iHistAdvCategories = 1;
        public int HistAdvCategories
        {
            get { return m_iHistAdvCategories; }
            set
            {
                m_iHistAdvCategories = value;
                OnPropertyChanged("HistAdvCategories");
            }
        }

        /// <summary>
        /// Automatic intervals start switched on for X; YHistIntervalAuto below holds the separate
        /// Y setting.
        /// </summary>
        private bool m_bHistIntervalAuto = true;
        public bool HistIntervalAuto
        {
            get { return m_bHistIntervalAuto; }
            set
            {
                m_bHistIntervalAuto = value;
            
                OnPropertyChanged("HistIntervalAuto");
            }
        }


        private bool m_bYHistIntervalAuto = true;
        public bool YHistIntervalAuto
        {
            get { return m_bYHistIntervalAuto; }
            set
            {
                m_bYHistIntervalAuto = value;

                OnPropertyChanged("YHistIntervalAuto");
            }
        }
        #endregion //XHistogram

        #region HistogramInput

        /// <summary>
        /// The previous-boundary displays are rebuilt by their getters on every read, so their
        /// initial empty TextDisplay matters only until the first read.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
                
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Delegates to AdvPreviousBoundaryDisplay, so the text shown is computed from the
            // current X boundary settings at the moment of reading.
            get
            {
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // In range mode the text is min / interval / max. For example, BoundaryMin 0,
                // BoundaryInterval 1 and BoundaryMax 10 give "0 / 1 / 10", with numbers formatted
                // by the current culture. Otherwise the text is BoundaryText, which carries
                // surrounding quotes while a macro is recorded. The same string fills all three
                // TextDisplay slots.
                if (SpecifyBoundaryRange)
                {
                    string strPreviousAdvBoundary = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(strPreviousAdvBoundary, strPreviousAdvBoundary, strPreviousAdvBoundary);
                }
                  
                else
                {
                    string strPreviousAdvBoundary = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(strPreviousAdvBoundary, strPreviousAdvBoundary, strPreviousAdvBoundary);
                }
                // The field is replaced on each read, so a value assigned through the setter lasts
                // only until the next read.
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                // AdvBoundaryDisplay reads through this property, so its name is raised here too.
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        
        [XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            get
            {
                // Delegates to YAdvPreviousBoundaryDisplay, so the Y text is likewise computed
                // from the current Y boundary settings on each read.
                return YAdvPreviousBoundaryDisplay;
            }
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            get
            {
                // Uses the Y range flag and the Y values. For example, YBoundaryMin -1,
                // YBoundaryInterval 0.5 and YBoundaryMax 1 give "-1 / 0.5 / 1" under a culture
                // with a dot decimal separator. Otherwise it shows YBoundaryText, quoted while a
                // macro is recorded.
                if (YSpecifyBoundaryRange)
                {
                    string strPreviousAdvBoundary = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(strPreviousAdvBoundary, strPreviousAdvBoundary, strPreviousAdvBoundary);
                }

                else
                {
                    string strPreviousAdvBoundary = YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(strPreviousAdvBoundary, strPreviousAdvBoundary, strPreviousAdvBoundary);
                }
                return m_YAdvPreviousBoundaryDisplay;
            }
            set
            {
                // Raises YAdvBoundaryDisplay as well, because that getter returns this property's
                // value.
                m_YAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("YAdvPreviousBoundaryDisplay");
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Plain stored display with notification. It starts as an empty TextDisplay, so bindings
        /// read a non-null object before anything is assigned.
        /// </summary>
        private TextDisplay m_AdvDependentVariable = new TextDisplay();

        [XmlIgnore]
        public TextDisplay AdvDependentVariableDisplay
        {
            get
            {
                return m_AdvDependentVariable;
            }
            set
            {
                m_AdvDependentVariable = value;
                OnPropertyChanged("AdvDependentVariableDisplay");
            }
        }

        /// <summary>
        /// Y counterpart, also initialized to an empty TextDisplay.
        /// </summary>
        private TextDisplay m_AdvYDependentVariable = new TextDisplay();

        [XmlIgnore]
        public TextDisplay AdvYDependentVariableDisplay
        {
            get
            {
                return m_AdvYDependentVariable;
            }
            set
            {
                m_AdvYDependentVariable = value;
                OnPropertyChanged("AdvYDependentVariableDisplay");
            }
        }
        #endregion //HistogramInput 

        #region DialogTitles

        private string m_sDialogTitle1 = "";

        [XmlIgnore]
        public override string DialogTitle1
        {
            get
            {
                // Built on every read from the resource prefix and the current
                // SecondVariableString. When that string is null, C# concatenation leaves just the
                // prefix.
                return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
            }
            set
            {
                m_sDialogTitle1 = value;
                OnPropertyChanged("DialogTitle1");
            }
        }
        #endregion //Dialog Titles

        #region BinarySelection 

        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is recorded, returns the three variable displays as one quoted
                // string. For example, MacroValue results A, B and C yield "A | B | C" including
                // the double quotes. In that mode the second and third displays skip the
                // multiple-subsets placeholder, so the real variables are used. Otherwise the
                // inherited m_VariablesStringForMacro is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                else
                    return m_VariablesStringForMacro;
            }
        }

        #endregion //BinarySelection

        #region HPP_Specified

        /// <summary>
        /// Starts true and is stored as given.
        /// </summary>
        private bool m_bDoNotAssignRanks = true;
        public bool DoNotAssignRanks
        {
            get { return m_bDoNotAssignRanks; }
            set
            {
                m_bDoNotAssignRanks = value;
                OnPropertyChanged("DoNotAssignRanks");
            }
        }

        #endregion //HPP_Specified

        #region SpecWorkBookReference

        /// <summary>
        /// Confidence bands start switched off. The chosen level is held separately in
        /// ConfBandsLevel.
        /// </summary>
        private bool m_bDisplayConfBands = false;
        public bool DisplayConfBands
        {
            get { return m_bDisplayConfBands; }
            set
            {
                m_bDisplayConfBands = value;
                OnPropertyChanged("DisplayConfBands");
            }
        }

        /// <summary>
        /// The default level tfd95pct corresponds to list position 3 in ConfBandsLevelIndex.
        /// </summary>
        private TypeFitDistConfBandsLevel m_ConfBandsLevel = TypeFitDistConfBandsLevel.tfd95pct;
        public TypeFitDistConfBandsLevel ConfBandsLevel
        {
            get { return m_ConfBandsLevel; }
            set
            {
                m_ConfBandsLevel = value;
                OnPropertyChanged("ConfBandsLevel");
            }
        }

        [XmlIgnore]
        public int ConfBandsLevelIndex
        {
            get
            {
                // Maps the enum to a 0 to 4 list position: no bands 0, 80% 1, 90% 2, 95% 3, 99% 4.
                // Any other enum value throws a plain Exception from the getter.
                switch (ConfBandsLevel)
                {
                    case TypeFitDistConfBandsLevel.tfdNoConfBands:
                        return 0;
                    case TypeFitDistConfBandsLevel.tfd80pct:
                        return 1;
                    case TypeFitDistConfBandsLevel.tfd90pct:
                        return 2;
                    case TypeFitDistConfBandsLevel.tfd95pct:
                        return 3;
                    case TypeFitDistConfBandsLevel.tfd99pct:
                        return 4;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Positions outside 0 to 4, such as -1, throw before anything is stored. A valid
                // position goes through ConfBandsLevel's setter, which raises ConfBandsLevel, and
                // then ConfBandsLevelIndex is raised.
                switch (value)
                {
                    case 0:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.tfdNoConfBands;
                        break;
                    case 1:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.tfd80pct;
                        break;
                    case 2:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.tfd90pct;
                        break;
                    case 3:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.tfd95pct;
                        break;
                    case 4:
                        ConfBandsLevel = TypeFitDistConfBandsLevel.tfd99pct;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }

        /// <summary>
        /// Starts false and is stored without side effects.
        /// </summary>
        private bool m_bMultPlotsGraph = false;
        public bool MultPlotsGraph
        {
            get { return m_bMultPlotsGraph; }
            set
            {
                m_bMultPlotsGraph = value;
                OnPropertyChanged("MultPlotsGraph");
            }
        }

        [XmlIgnore]
        public bool NumUpDown12Enabled
        {
            // The opposite of ComputeFromData. With the default ComputeFromData true, this reads
            // false while NumUpDown34Enabled reads true.
            get { return (!m_bComputeFromData) ? true : false; }
            set { OnPropertyChanged("NumUpDown12Enabled"); }
        }

        [XmlIgnore]
        public bool NumUpDown34Enabled
        {
            // Equal to ComputeFromData; refreshed by the ComputeFromData setter.
            get { return (m_bComputeFromData) ? true : false; }
            set { OnPropertyChanged("NumUpDown34Enabled"); }
        }

        private bool m_bComputeFromData = true;
        public bool ComputeFromData
        {
            get { return m_bComputeFromData; }
            set
            {
                // Raises both enable flags along with its own name, because each of them reads
                // m_bComputeFromData directly.
                m_bComputeFromData = value;
                OnPropertyChanged("ComputeFromData");
                OnPropertyChanged("NumUpDown12Enabled");
                OnPropertyChanged("NumUpDown34Enabled");
            }
        }

        /// <summary>
        /// Starts true. Its check box is shown only for fit indexes 1, 4 and 7, according to
        /// UseMaxLikelihoodVisibility.
        /// </summary>
        private bool m_bUseMaxLikelihood = true;
        public bool UseMaxLikelihood
        {
            get { return m_bUseMaxLikelihood; }
            set
            {
                m_bUseMaxLikelihood = value;
                OnPropertyChanged("UseMaxLikelihood");
            }
        }

        private string m_sNumUpDownLabel1;
        private string m_sNumUpDownLabel2;
        private string m_sNumUpDownLabel3;
        private string m_sNumUpDownLabel4;

        [XmlIgnore]
        public string NumUpDownLabel1
        {
            get
            {
                // Chosen from FitTypesIndex on each read: index 0 gives the MU label, 1 SHAPE1, 2
                // and 6 SCALE, 3 THRESHOLD, and 4, 5 and 7 SHAPE. The FitTypesIndex setter raises
                // this name, so the label follows a distribution change.
                switch (FitTypesIndex) 
                {
                    case 0: //Normal
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_MU;
                    case 1: //Beta
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE1;
                    case 2: //Exponential
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    case 3: //Extreme Value
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                    case 4: //Gamma
                    case 5: //Logistic
                    case 7://Weibull
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE;
                    case 6: //Rayleigh
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel1;
                }
            }
            set
            {
                m_sNumUpDownLabel1 = value;
                OnPropertyChanged("NumUpDownLabel1");
            }
        }

        [XmlIgnore]
        public string NumUpDownLabel2
        {
            get
            {
                // Second label by index: 0 SIGMA, 1 SHAPE2, 2 and 6 NOTAPPLICABLE, and 3, 4, 5 and
                // 7 SCALE. For indexes 2 and 6, NumUpDown2Visibility hides this input.
                switch (FitTypesIndex)
                {
                    case 0: //Normal
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SIGMA;
                    case 1: //Beta
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE2;
                    case 6: // Rayleigh
                    case 2: //Exponential
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_NOTAPPLICABLE;
                    case 3: //Extreme Value
                    case 4: //Gamma
                    case 5: //Logistic
                    case 7://Weibull
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel2;
                }
            }
            set
            {
                m_sNumUpDownLabel2 = value;
                OnPropertyChanged("NumUpDownLabel2");
            }
        }

        [XmlIgnore]
        public string NumUpDownLabel3
        {
            get
            {
                // Third label: THRESHOLD for indexes 1, 2, 4, 5, 6 and 7, and NOTAPPLICABLE for 0
                // and 3, which are also the indexes where NumUpDown3Visibility hides the input.
                switch (FitTypesIndex)
                {
                    case 1: //Beta
                    case 2: //Exponential
                    case 4: //Gamma
                    case 5: //Logistic
                    case 6: //Rayleigh
                    case 7: //Weibull
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_THRESHOLD;
                    case 0: //Normal
                    case 3: //Extreme Value
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_NOTAPPLICABLE;
                    default:
                        return m_sNumUpDownLabel3;
                }
            }
            set
            {
                m_sNumUpDownLabel3 = value;
                OnPropertyChanged("NumUpDownLabel3");
            }
        }

        [XmlIgnore]
        public string NumUpDownLabel4
        {
            get
            {
                // Fourth label: SCALE only for index 1 and NOTAPPLICABLE for every other index
                // from 0 to 7. This matches NumUpDown4Visibility, which shows the input only for
                // index 1.
                switch (FitTypesIndex)
                {
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_NOTAPPLICABLE;
                    case 1: //Beta
                        return Support.Resource.ID_GRAPHS_FITTYPE_LABEL_SCALE;
                    default:
                        return m_sNumUpDownLabel4;
                }
            }
            set
            {
                m_sNumUpDownLabel4 = value;
                OnPropertyChanged("NumUpDownLabel4");
            }
        }
        #endregion

        #region SpecifySpecFitDistWorkbook

        /// <summary>
        /// Backing store for FitType. FitTypesIndex derives the 0 to 7 index from it and throws if
        /// the field holds a TypeOfDistribution with no mapping.
        /// </summary>
        TypeOfDistribution m_iFitType;

        [XmlIgnore]
        public double NumUpDownValue1
        {
            get
            {
                // Each distribution keeps its own first parameter in NumUpDownValue1_0 to
                // NumUpDownValue1_7, picked by FitTypesIndex. Switching distributions therefore
                // shows that distribution's last value instead of carrying one number across. For
                // example, Gamma (index 4) shows NumUpDownValue1_4, initially 1.0, while Normal
                // (index 0) shows NumUpDownValue1_0, initially 0.
                switch (FitTypesIndex)
                {
                    case 0:
                        return NumUpDownValue1_0;
                    case 1:
                        return NumUpDownValue1_1;
                    case 2:
                        return NumUpDownValue1_2;
                    case 3:
                        return NumUpDownValue1_3;
                    case 4:
                        return NumUpDownValue1_4;
                    case 5:
                        return NumUpDownValue1_5;
                    case 6:
                        return NumUpDownValue1_6;
                    case 7:
                        return NumUpDownValue1_7;
                    default:
                        return m_dNumUpDownValue1;
                }
            }
            set
            {
                // Writes the slot of the current distribution and also the shared
                // m_dNumUpDownValue1. Example: set 2.5 under Gamma, switch to Normal and back
                // through FitTypesIndex, and the input shows 2.5 again; Normal's own slot is left
                // untouched.
                switch (FitTypesIndex)
                {
                    case 0:
                        NumUpDownValue1_0 = (double)value;
                        break;
                    case 1:
                        NumUpDownValue1_1 = (double)value;
                        break;
                    case 2:
                        NumUpDownValue1_2 = (double)value;
                        break;
                    case 3:
                        NumUpDownValue1_3 = (double)value;
                        break;
                    case 4:
                        NumUpDownValue1_4 = (double)value;
                        break;
                    case 5:
                        NumUpDownValue1_5 = (double)value;
                        break;
                    case 6:
                        NumUpDownValue1_6 = (double)value;
                        break;
                    case 7:
                        NumUpDownValue1_7 = (double)value;
                        break;
                }

                m_dNumUpDownValue1 = (double)value;
                OnPropertyChanged("NumUpDownValue1");
            }
        }

        [XmlIgnore]
        public double NumUpDownValue2
        {
            get
            {
                // No second-parameter slot exists for indexes 2 and 6, where NumUpDown2Visibility
                // hides the input. Those indexes read the shared m_dNumUpDownValue2, initially
                // 25.0.
                switch (FitTypesIndex)
                {
                    case 0:
                        return NumUpDownValue2_0;
                    case 1:
                        return NumUpDownValue2_1;
                    case 3:
                        return NumUpDownValue2_3;
                    case 4:
                        return NumUpDownValue2_4;
                    case 5:
                        return NumUpDownValue2_5;
                    case 7:
                        return NumUpDownValue2_7;
                    default:
                        return m_dNumUpDownValue2;
                }
            }
            set
            {
                // Indexes without a slot write only the shared field. Indexes with a slot write
                // both the slot and the shared field.
                switch (FitTypesIndex)
                {
                    case 0:
                        NumUpDownValue2_0 = value;
                        break;
                    case 1:
                        NumUpDownValue2_1 = value;
                        break;
                    case 3:
                        NumUpDownValue2_3 = value;
                        break;
                    case 4:
                        NumUpDownValue2_4 = value;
                        break;
                    case 5:
                        NumUpDownValue2_5 = value;
                        break;
                    case 7:
                        NumUpDownValue2_7 = value;
                        break;
                }

                m_dNumUpDownValue2 = value;
                OnPropertyChanged("NumUpDownValue2");
            }
        }

        [XmlIgnore]
        public double NumUpDownValue3
        {
            get
            {
                // No third-parameter slot exists for indexes 0 and 3, where the input is hidden.
                // Those indexes use the shared m_dNumUpDownValue3, initially 25.0. The other slots
                // start at 0.
                switch (FitTypesIndex)
                {
                    case 1:
                        return NumUpDownValue3_1;
                    case 2:
                        return NumUpDownValue3_2;
                    case 4:
                        return NumUpDownValue3_4;
                    case 5:
                        return NumUpDownValue3_5;
                    case 6:
                        return NumUpDownValue3_6;
                    case 7:
                        return NumUpDownValue3_7;
                    case 0:
                    default:
                        return m_dNumUpDownValue3;
                }
            }
            set
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        NumUpDownValue3_1 = value;
                        break;
                    case 2:
                        NumUpDownValue3_2 = value;
                        break;
                    case 4:
                        NumUpDownValue3_4 = value;
                        break;
                    case 5:
                        NumUpDownValue3_5 = value;
                        break;
                    case 6:
                        NumUpDownValue3_6 = value;
                        break;
                    case 7:
                        NumUpDownValue3_7 = value;
                        break;
                    case 0:
                        break;
                }
                m_dNumUpDownValue3 = value;
                OnPropertyChanged("NumUpDownValue3");
            }
        }

        [XmlIgnore]
        public double NumUpDownValue4
        {
            get
            {
                // Only Beta (index 1) has its own fourth parameter, initially 1.0. Other indexes
                // read the shared m_dNumUpDownValue4 (25.0), and the fourth input is shown only
                // for Beta anyway.
                switch (FitTypesIndex)
                {
                    case 1:
                        return NumUpDownValue4_1;
                    default:
                        return m_dNumUpDownValue4;
                }
            }
            set
            {
                switch (FitTypesIndex)
                {
                    case 1:
                        NumUpDownValue4_1 = value;
                        break;
                }
                m_dNumUpDownValue4 = value;
                OnPropertyChanged("NumUpDownValue4");
            }
        }

        private double m_dNumUpDownMin1 = -32000.0;
        [XmlIgnore]
        public double NumUpDownMin1
        {
            get
            {
                // Recomputed from FitTypesIndex on every read: 0.0001 for indexes 2 and 6, and
                // -32000 for the rest. The lower limit thus follows the chosen distribution, and a
                // value given to the setter is replaced at the next read.
                switch (FitTypesIndex)
                {
                    case 0:
                    case 1:
                    case 3:
                    case 4:
                    case 5:
                    case 7:
                        m_dNumUpDownMin1 = -(32000.0);
                        break;
                    case 2:
                    case 6:
                        m_dNumUpDownMin1 = 0.0001;
                        break;
                }
                return m_dNumUpDownMin1;
            }
            set
            {
                m_dNumUpDownMin1 = value;
                OnPropertyChanged("NumUpDownMin1");
            }
        }

        private double m_dNumUpDownMax1 = 32000.0;
        [XmlIgnore]
        public double NumUpDownMax1
        {
            get
            {
                // The field is reset to 32000 on each read, so the upper limit is the same for
                // every distribution.
                m_dNumUpDownMax1 = 32000.0;
                return m_dNumUpDownMax1;
            }
            set
            {
                m_dNumUpDownMax1 = value;
                OnPropertyChanged("NumUpDownMax1");
            }
        }

        private double m_dNumUpDownMin2 = -32000.0;
        [XmlIgnore]
        public double NumUpDownMin2
        {
            get
            {
                // -32000 for Beta (index 1) and 0.0001 for every other index, so only Beta's
                // second parameter may go down to negative values.
                switch (FitTypesIndex)
                {
                    case 1:
                        m_dNumUpDownMin2 = -32000.0;
                        break;
                    default:
                        m_dNumUpDownMin2 = 0.0001;
                        break;
                }
                return m_dNumUpDownMin2;
            }
            set
            {
                m_dNumUpDownMin2 = value;
                OnPropertyChanged("NumUpDownMin2");
            }
        }

        /// <summary>
        /// Shared fallbacks, each starting at 25.0. The value getters use them for indexes that
        /// have no slot of their own, and the value setters always write them alongside any slot.
        /// </summary>
        private double m_dNumUpDownValue1 = 25.0, m_dNumUpDownValue2 = 25.0, m_dNumUpDownValue3 = 25.0, m_dNumUpDownValue4 = 25.0;

        /// <summary>
        /// Per-distribution first parameters, where the suffix is the FitTypesIndex they serve.
        /// Slots _0 and _3 have no initializer and start at 0; the others start at 1.0.
        /// </summary>
        private double m_dNumUpDownValue1_0, m_dNumUpDownValue1_1 = 1.0, m_dNumUpDownValue1_2 = 1.0, m_dNumUpDownValue1_3;
        private double m_dNumUpDownValue1_4 = 1.0, m_dNumUpDownValue1_5 = 1.0, m_dNumUpDownValue1_6 = 1.0, m_dNumUpDownValue1_7 = 1.0;

        /// <summary>
        /// Second-parameter slots exist for indexes 0, 1, 3, 4, 5 and 7 and start at 1.0.
        /// Third-parameter slots exist for 1, 2, 4, 5, 6 and 7 and start at 0.
        /// </summary>
        private double m_dNumUpDownValue2_0 = 1.0, m_dNumUpDownValue2_1 = 1.0, m_dNumUpDownValue2_3 = 1.0, m_dNumUpDownValue2_4 = 1.0, m_dNumUpDownValue2_5 = 1.0, m_dNumUpDownValue2_7 = 1.0;
        private double m_dNumUpDownValue3_1, m_dNumUpDownValue3_2, m_dNumUpDownValue3_4, m_dNumUpDownValue3_5, m_dNumUpDownValue3_6, m_dNumUpDownValue3_7;

        private double m_dNumUpDownValue4_1 = 1.0;

        /// <summary>
        /// This setter raises only FitType. The labels, values, limits and visibilities computed
        /// from the distribution are announced by the FitTypesIndex setter, so changes meant to
        /// update those inputs should go through FitTypesIndex.
        /// </summary>
        public TypeOfDistribution FitType
        {
            get { return m_iFitType; }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }

        [XmlIgnore]
        public int FitTypesIndex
        {
            get
            {
                // Maps the distribution to a 0 to 7 position: Normal 0, Beta 1, Exponential 2,
                // ExtremeValue 3, Gamma 4, Logistic 5, Rayleigh 6, Weibull 7. Any other value
                // throws, and because every label, value and visibility getter reads this index,
                // they throw with it.
                switch (FitType)
                {
                    case TypeOfDistribution.Normal:
                        return 0;
                    case TypeOfDistribution.Beta:
                        return 1;
                    case TypeOfDistribution.Exponential:
                        return 2;
                    case TypeOfDistribution.ExtremeValue:
                        return 3;
                    case TypeOfDistribution.Gamma:
                        return 4;
                    case TypeOfDistribution.Logistic:
                        return 5;
                    case TypeOfDistribution.Rayleigh:
                        return 6;
                    case TypeOfDistribution.Weibull:
                        return 7;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Positions outside 0 to 7 throw before FitType changes. After a valid change, the
                // properties computed from the index are re-announced together, so labels,
                // per-distribution values, limits and visibilities switch in one step.
                switch (value)
                {
                    case 0:
                        FitType = TypeOfDistribution.Normal;
                        break;
                    case 1:
                        FitType = TypeOfDistribution.Beta;
                        break;
                    case 2:
                        FitType = TypeOfDistribution.Exponential;
                        break;
                    case 3:
                        FitType = TypeOfDistribution.ExtremeValue;
                        break;
                    case 4:
                        FitType = TypeOfDistribution.Gamma;
                        break;
                    case 5:
                        FitType = TypeOfDistribution.Logistic;
                        break;
                    case 6:
                        FitType = TypeOfDistribution.Rayleigh;
                        break;
                    case 7:
                        FitType = TypeOfDistribution.Weibull;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("FitTypesIndex");
                OnPropertyChanged("NumUpDownValue1");
                OnPropertyChanged("NumUpDownValue2");
                OnPropertyChanged("NumUpDownValue3");
                OnPropertyChanged("NumUpDownValue4");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("NumUpDownLabel3");
                OnPropertyChanged("NumUpDownLabel4");
                OnPropertyChanged("NumUpDown2Visibility");
                OnPropertyChanged("NumUpDown3Visibility");
                OnPropertyChanged("NumUpDown4Visibility");
                OnPropertyChanged("UseMaxLikelihoodVisibility");
                OnPropertyChanged("NumUpDownMin1");
                OnPropertyChanged("NumUpDownMin2");
                OnPropertyChanged("NumUpDownMin3");
                OnPropertyChanged("NumUpDownMin4");
                OnPropertyChanged("NumUpDownMax1");
                OnPropertyChanged("NumUpDownMax2");
                OnPropertyChanged("NumUpDownMax3");
                OnPropertyChanged("NumUpDownMax4");

            }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            // Hidden rather than Collapsed keeps the layout space reserved, so neighbouring
            // controls do not shift when the X mode changes. Each of the six X interval setters
            // raises this name.
            get
            {
                if (XIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsBoundariesVisibility"); }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            // Visible only while XIntervalsCodes is true, and Hidden otherwise.
            get
            {
                if (XIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsCodesVisibility"); }
        }

        [XmlIgnore]
        public Visibility HistAdvIntervalsSubsetVisibility
        {
            // Visible only while X multiple-subsets mode is selected; also Hidden rather than
            // Collapsed.
            get
            {
                if (XIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("HistAdvIntervalsSubsetVisibility"); }
        }

        //YCat
        [XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            // Y counterpart, driven by YIntervalsBoundaries and announced by the Y interval
            // setters.
            get
            {
                if (YIntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility"); }
        }

        [XmlIgnore]
        public Visibility YHistAdvIntervalsCodesVisibility
        {
            // Visible only while YIntervalsCodes is true.
            get
            {
                if (YIntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsCodesVisibility"); }
        }

        [XmlIgnore]
        public Visibility YHistAdvIntervalsSubsetVisibility
        {
            // Visible only while YIntervalsSubsets is true.
            get
            {
                if (YIntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("YHistAdvIntervalsSubsetVisibility"); }
        }

        [XmlIgnore]
        public Visibility NumUpDown2Visibility
        {
            get
            {
                // Hidden for Exponential (2) and Rayleigh (6), where the second label reads
                // NOTAPPLICABLE and no second-parameter slot exists.
                if (FitTypesIndex == 2 || FitTypesIndex == 6)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
            set { OnPropertyChanged("NumUpDown2Visibility"); }
        }

        [XmlIgnore]
        public Visibility NumUpDown3Visibility
        {
            get
            {
                // Hidden for Normal (0) and ExtremeValue (3), the indexes without a
                // third-parameter slot.
                if (FitTypesIndex == 0 || FitTypesIndex == 3)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
            set { OnPropertyChanged("NumUpDown3Visibility"); }
        }

        [XmlIgnore]
        public Visibility NumUpDown4Visibility
        {
            get
            {
                // Visible only for Beta (1), the only index with a fourth-parameter slot.
                if (FitTypesIndex == 1)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("NumUpDown4Visibility"); }
        }

        [XmlIgnore]
        public Visibility UseMaxLikelihoodVisibility
        {
            get
            {
                // Visible for Beta (1), Gamma (4) and Weibull (7), and Hidden for the other
                // indexes.
                if (FitTypesIndex == 1 || FitTypesIndex == 4 || FitTypesIndex == 7)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            set { OnPropertyChanged("UseMaxLikelihoodVisibility"); }
        }



        /// <summary>
        /// These slot properties are public and carry no XmlIgnore, so each distribution's
        /// parameter is serialized on its own, while the index-routed NumUpDownValue properties are
        /// XmlIgnore'd. Every distribution's values therefore survive a save and load, not just the
        /// currently selected one.
        /// </summary>
        public double NumUpDownValue1_0
        {
            get { return m_dNumUpDownValue1_0; }
            set
            {
                m_dNumUpDownValue1_0 = (double)value;
                OnPropertyChanged("NumUpDownValue1_0");
            }
        }

        public double NumUpDownValue1_1
        {
            get { return m_dNumUpDownValue1_1; }
            set
            {
                m_dNumUpDownValue1_1 = (double)value;
                OnPropertyChanged("NumUpDownValue1_1");
            }
        }
        public double NumUpDownValue1_2
        {
            get { return m_dNumUpDownValue1_2; }
            set
            {
                m_dNumUpDownValue1_2 = (double)value;
                OnPropertyChanged("NumUpDownValue1_2");
            }
        }
        public double NumUpDownValue1_3
        {
            get { return m_dNumUpDownValue1_3; }
            set
            {
                m_dNumUpDownValue1_3 = (double)value;
                OnPropertyChanged("NumUpDownValue1_3");
            }
        }
        public double NumUpDownValue1_4
        {
            get { return m_dNumUpDownValue1_4; }
            set
            {
                m_dNumUpDownValue1_4 = (double)value;
                OnPropertyChanged("NumUpDownValue1_4");
            }
        }
        public double NumUpDownValue1_5
        {
            get { return m_dNumUpDownValue1_5; }
            set
            {
                m_dNumUpDownValue1_5 = (double)value;
                OnPropertyChanged("NumUpDownValue1_5");
            }
        }
        public double NumUpDownValue1_6
        {
            get { return m_dNumUpDownValue1_6; }
            set
            {
                m_dNumUpDownValue1_6 = (double)value;
                OnPropertyChanged("NumUpDownValue1_6");
            }
        }
        public double NumUpDownValue1_7
        {
            get { return m_dNumUpDownValue1_7; }
            set
            {
                m_dNumUpDownValue1_7 = (double)value;
                OnPropertyChanged("NumUpDownValue1_7");
            }
        }
        /// <summary>
        /// Second-parameter slots follow the same pattern. There are none for indexes 2 and 6.
        /// </summary>
        public double NumUpDownValue2_0
        {
            get { return m_dNumUpDownValue2_0; }
            set
            {
                m_dNumUpDownValue2_0 = (double)value;
                OnPropertyChanged("NumUpDownValue2_0");
            }
        }
        public double NumUpDownValue2_1
        {
            get { return m_dNumUpDownValue2_1; }
            set
            {
                m_dNumUpDownValue2_1 = (double)value;
                OnPropertyChanged("NumUpDownValue2_1");
            }
        }
        public double NumUpDownValue2_3
        {
            get { return m_dNumUpDownValue2_3; }
            set
            {
                m_dNumUpDownValue2_3 = (double)value;
                OnPropertyChanged("NumUpDownValue2_3");
            }
        }
        public double NumUpDownValue2_4
        {
            get { return m_dNumUpDownValue2_4; }
            set
            {
                m_dNumUpDownValue2_4 = (double)value;
                OnPropertyChanged("NumUpDownValue2_4");
            }
        }
        public double NumUpDownValue2_5
        {
            get { return m_dNumUpDownValue2_5; }
            set
            {
                m_dNumUpDownValue2_5 = (double)value;
                OnPropertyChanged("NumUpDownValue2_5");
            }
        }
        public double NumUpDownValue2_7
        {
            get { return m_dNumUpDownValue2_7; }
            set
            {
                m_dNumUpDownValue2_7 = (double)value;
                OnPropertyChanged("NumUpDownValue2_7");
            }
        }
        /// <summary>
        /// Third-parameter slots; there are none for indexes 0 and 3.
        /// </summary>
        public double NumUpDownValue3_1
        {
            get { return m_dNumUpDownValue3_1; }
            set
            {
                m_dNumUpDownValue3_1 = (double)value;
                OnPropertyChanged("NumUpDownValue3_1");
            }
        }
        public double NumUpDownValue3_2
        {
            get { return m_dNumUpDownValue3_2; }
            set
            {
                m_dNumUpDownValue3_2 = (double)value;
                OnPropertyChanged("NumUpDownValue3_2");
            }
        }

        public double NumUpDownValue3_4
        {
            get { return m_dNumUpDownValue3_4; }
            set
            {
                m_dNumUpDownValue3_4 = (double)value;
                OnPropertyChanged("NumUpDownValue3_4");
            }
        }
        public double NumUpDownValue3_5
        {
            get { return m_dNumUpDownValue3_5; }
            set
            {
                m_dNumUpDownValue3_5 = (double)value;
                OnPropertyChanged("NumUpDownValue3_5");
            }
        }
        public double NumUpDownValue3_6
        {
            get { return m_dNumUpDownValue3_6; }
            set
            {
                m_dNumUpDownValue3_6 = (double)value;
                OnPropertyChanged("NumUpDownValue3_6");
            }
        }

        public double NumUpDownValue3_7
        {
            get { return m_dNumUpDownValue3_7; }
            set
            {
                m_dNumUpDownValue3_7 = (double)value;
                OnPropertyChanged("NumUpDownValue3_7");
            }
        }
        /// <summary>
        /// The only fourth-parameter slot, used by Beta.
        /// </summary>
        public double NumUpDownValue4_1
        {
            get { return m_dNumUpDownValue4_1; }
            set
            {
                m_dNumUpDownValue4_1 = (double)value;
                OnPropertyChanged("NumUpDownValue4_1");
            }
        }

        #endregion //SpecifySpecFitDistWorkbook

        #region HistogramBoxPlotBoundaries

        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Forwards the X boundary dialog's OK to the model's HistogramBoundaryOK handler with a
        /// fresh ViewModelEventArgs. It does nothing when no model is reachable.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
        }
        
        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Asks the model's GetHistogramBoundaryDialog handler to act, passing the command
        /// parameter through unchanged.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// The range flag and EnterUpperBoundary form a two-way choice. Unlike the interval groups,
        /// each setter clears the other's backing field directly, so no second setter runs and both
        /// names are raised here explicitly. Upper-boundary entry is the initial choice.
        /// </summary>
        private bool m_bSpecifyBoundaryRange = false;
        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }
            set
            {
                if (value)
                    m_bEnterUpperBoundary = false;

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
            get { return m_bEnterUpperBoundary; }
            set
            {
                // Writes the range flag's field directly rather than its setter, then announces
                // both flags and both enable mirrors.
                if (value)
                    m_bSpecifyBoundaryRange = false;

                m_bEnterUpperBoundary = value;
                
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Range defaults are min 0, interval 1 and max 0, so in range mode the boundary display
        /// reads "0 / 1 / 0" until they are changed. No ordering between min and max is enforced.
        /// </summary>
        private double m_dBoundaryMin = 0;
        public double BoundaryMin
        {
            get { return m_dBoundaryMin; }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }

        private double m_dBoundaryInterval = 1;
        public double BoundaryInterval
        {
            get { return m_dBoundaryInterval; }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }

        private double m_dBoundaryMax = 0;
        public double BoundaryMax
        {
            get { return m_dBoundaryMax; }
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
                // While a macro is recorded, wraps the text in double quotes. For example, stored
                // text 10 20 reads back as "10 20". A null text reads as two quote characters,
                // because string.Format renders null as empty.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sBoundaryText);

                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;

                // In range mode the new text is pushed straight into AdvPreviousBoundaryDisplay,
                // whose setter raises both display names. In upper-boundary mode the display picks
                // up the text at its next read.
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
               
                OnPropertyChanged("BoundaryText");
            }
        }

        /// <summary>
        /// Copies SpecifyBoundaryRange; both boundary-mode setters raise this name.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange { get { return (SpecifyBoundaryRange) ? true : false; } set { OnPropertyChanged("EnableSpecifyBoundaryRange"); } }

        [XmlIgnore]
        public bool EnableEnterUpperBoundary { get { return (EnterUpperBoundary) ? true : false; } set { OnPropertyChanged("EnableEnterUpperBoundary"); } }


        /// <summary>
        /// Starts as the input-range definition, which BoundariesDefinitionIndex reports as 0.
        /// </summary>
        private TypeBoundaryDef m_BoundariesDefintion = TypeBoundaryDef.tbdInputRange;
        public TypeBoundaryDef BoundariesDefintion
        {
            get { return m_BoundariesDefintion; }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                // Input range maps to 0 and box-plot range to 1. Any other definition throws.
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.tbdInputRange:
                        return 0;
                    case TypeBoundaryDef.tbdBoxPlotRange:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Integers other than 0 and 1 throw before anything changes. A valid value raises
                // both the index and the enum property.
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = TypeBoundaryDef.tbdInputRange;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.tbdBoxPlotRange;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        #endregion //HistogramBoundaries

        #region YHistogramBoundaryControls

        [XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// Y counterpart of the boundary OK command, calling the model's YHistogramBoundaryOK
        /// handler.
        /// </summary>
        public void YHistogramBoundaryOK(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
        }

        [XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }

        /// <summary>
        /// Y counterpart of the boundary dialog command, calling the model's
        /// YGetHistogramBoundaryDialog handler.
        /// </summary>
        public void YHistogramBoundarySelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// Y range-versus-upper-boundary choice. It is independent of the X choice and uses the
        /// same direct clearing of the other backing field.
        /// </summary>
        private bool m_bYSpecifyBoundaryRange = false;
        public bool YSpecifyBoundaryRange
        {
            get { return m_bYSpecifyBoundaryRange; }
            set
            {
                if (value)
                    m_bYEnterUpperBoundary = false;

                m_bYSpecifyBoundaryRange = value;

                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }

        private bool m_bYEnterUpperBoundary = true;
        public bool YEnterUpperBoundary
        {
            get { return m_bYEnterUpperBoundary; }
            set
            {
                if (value)
                    m_bYSpecifyBoundaryRange = false;

                m_bYEnterUpperBoundary = value;

                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Y range defaults mirror the X ones: min 0, interval 1, max 0.
        /// </summary>
        private double m_dYBoundaryMin = 0;
        public double YBoundaryMin
        {
            get { return m_dYBoundaryMin; }
            set
            {
                m_dYBoundaryMin = value;
                OnPropertyChanged("YBoundaryMin");
            }
        }

        private double m_dYBoundaryInterval = 1;
        public double YBoundaryInterval
        {
            get { return m_dYBoundaryInterval; }
            set
            {
                m_dYBoundaryInterval = value;
                OnPropertyChanged("YBoundaryInterval");
            }
        }

        private double m_dYBoundaryMax = 0;
        public double YBoundaryMax
        {
            get { return m_dYBoundaryMax; }
            set
            {
                m_dYBoundaryMax = value;
                OnPropertyChanged("YBoundaryMax");
            }
        }

        private string m_sYBoundaryText;
        public string YBoundaryText
        {
            get
            {
                // Same quoting rule as BoundaryText while a macro is recorded.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sYBoundaryText);

                return m_sYBoundaryText;
            }
            set
            {
                m_sYBoundaryText = value;

                if (SpecifyBoundaryRange)
                {
                    YAdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }

                OnPropertyChanged("YBoundaryText");
            }
        }

        [XmlIgnore]
        public bool YEnableSpecifyBoundaryRange { get { return (YSpecifyBoundaryRange) ? true : false; } set { OnPropertyChanged("YEnableSpecifyBoundaryRange"); } }

        [XmlIgnore]
        public bool YEnableEnterUpperBoundary { get { return (YEnterUpperBoundary) ? true : false; } set { OnPropertyChanged("YEnableEnterUpperBoundary"); } }

        /// <summary>
        /// Y definition, starting as input range (index 0).
        /// </summary>
        private TypeBoundaryDef m_YBoundariesDefintion = TypeBoundaryDef.tbdInputRange;
        public TypeBoundaryDef YBoundariesDefintion
        {
            get { return m_YBoundariesDefintion; }
            set
            {
                m_YBoundariesDefintion = value;
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        [XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {
                    case TypeBoundaryDef.tbdInputRange:
                        return 0;
                    case TypeBoundaryDef.tbdBoxPlotRange:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Same 0 and 1 mapping as the X index; any other value throws.
                switch (value)
                {
                    case 0:
                        YBoundariesDefintion = TypeBoundaryDef.tbdInputRange;
                        break;
                    case 1:
                        YBoundariesDefintion = TypeBoundaryDef.tbdBoxPlotRange;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        #endregion //YHistogramBoundaryControls

        #region Multiple Subsets

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's MultipleSubsetSelectionDialog handler for X.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        [XmlIgnore]
        public RelayCommand YSelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's YMultipleSubsetSelectionDialog handler for Y.
        /// </summary>
        public void YMultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
                this.CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        /// <summary>
        /// Null until first read. Outside macro recording, the getter creates an empty
        /// MultipleSubsetCondition on demand.
        /// </summary>
        private MultipleSubsetCondition m_XMultipleSubsetCondition;

        public MultipleSubsetCondition XMultipleSubsets
        {
            get
            {
                // While a macro is recorded no instance is created, so the result stays null
                // unless one was assigned. Whenever an instance exists, its ParametersObject is
                // set to this spec's current ParametersObject on each read, so a condition loaded
                // from XML is linked to the live main object the first time it is read.
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_XMultipleSubsetCondition == null)
                    {
                        m_XMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }

                if (m_XMultipleSubsetCondition != null)
                {
                    m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
                }

                return m_XMultipleSubsetCondition;
            }
            set
            {
                m_XMultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// Follows XmlSerializer's ShouldSerialize convention. Outside macro recording the
        /// condition is always written. While recording, it is written only when X subsets mode is
        /// on and its TextFileString differs from the empty string.
        /// </summary>
        public bool ShouldSerializeXMultipleSubsets()
        {
            return (XIntervalsSubsets & (XMultipleSubsets.TextFileString != "")) || (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }


        private MultipleSubsetCondition m_YMultipleSubsetCondition;

        /// <summary>
        /// Same lazy creation and ParametersObject refresh as XMultipleSubsets, for the Y side.
        /// </summary>
        public MultipleSubsetCondition YMultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_YMultipleSubsetCondition == null)
                    {
                        m_YMultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }

                if (m_YMultipleSubsetCondition != null)
                {
                    m_YMultipleSubsetCondition.ParametersObject = ParametersObject;
                }

                return m_YMultipleSubsetCondition;
            }
            set
            {
                m_YMultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// Same rule as ShouldSerializeXMultipleSubsets, using the Y subsets flag and condition.
        /// </summary>
        public bool ShouldSerializeYMultipleSubsets()
        {
            return (YIntervalsSubsets & (YMultipleSubsets.TextFileString != "")) || (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Always Collapsed, so these items take no layout space at all, unlike the Hidden used by
        /// the interval visibilities. The setter only raises the notification.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility { get { return Visibility.Collapsed; } set { OnPropertyChanged("ZCoordinateItemVisibility"); } }

        [XmlIgnore]
        public Visibility VCoordinateItemVisibility { get { return Visibility.Collapsed; } set { OnPropertyChanged("VCoordinateItemVisibility"); } }

        #endregion //Multiple Subsets

        /// <summary>
        /// Both flags always read false; their setters only raise notifications.
        /// </summary>
        [XmlIgnore]
        public bool DisplayOptionsEnabled { get { return false; } set { OnPropertyChanged("DisplayOptionsEnabled"); } }
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled { get { return false; } set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); } }

        #region Second Variable Override

        public override string ThirdVariableString
        {
            get { return base.ThirdVariableString; }
            // A non-empty variable turns YCategoriesOn on, and null or empty turns it off. The
            // cached display, the predictor list and ThirdVariableCode are cleared so
            // ThirdVariableDisplay rebuilds from InputDescriptor on its next read. The raised
            // names refresh the display and the Y enable flags before UnifyVariableDisplay runs.
            set
            {
                if (value != null && value != "") {
                    YCategoriesOn = true;
                }
                else { YCategoriesOn = false; }
                m_string_ThirdVariable = value;
                m_ContinuousPredictor = null;
                m_list_ContinuousPredictor = null;
                ThirdVariableCode = null;
                OnPropertyChanged("ThirdVariableDisplay");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("YEnableBoundariesCodes");
                OnPropertyChanged("YCategoriesOn");
                UnifyVariableDisplay();
            }
        }

        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                // With X subsets on and no macro being recorded, a fresh placeholder built from
                // ID_GRAPHS_MULT_SUBSETS fills all three slots and is also kept in
                // m_SecondVariableDisplayWithMultipleSubset. Otherwise the variable's display is
                // built once from InputDescriptor and cached. It stays null while InputDescriptor
                // is null and nothing is cached.
                if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }

                if (m_CategoricalPredictor == null && InputDescriptor != null)
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);

                return m_CategoricalPredictor;
            }
        }
        [XmlIgnore]
        public override TextDisplay ThirdVariableDisplay
        {
            get
            {
                // Same placeholder rule for the Y side. The cache m_ContinuousPredictor is rebuilt
                // after the ThirdVariableString setter clears it.
                if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS, Support.Resource.ID_GRAPHS_MULT_SUBSETS);
                }

                if (m_ContinuousPredictor == null && InputDescriptor != null)
                    m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);

                return m_ContinuousPredictor;
            }
        }

        #endregion //Second Variable Override

        /// <summary>
        /// Each of these overrides returns false, so XmlSerializer omits the corresponding
        /// inherited histogram, category, layout, boundary and subset properties for this spec. The
        /// settings written for this graph are this class's own public properties above.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn() { return false; }
        public override bool ShouldSerializeHistYCatOn() { return false; }
        public override bool ShouldSerializeHistNumXCatCategories() { return false; }
        public override bool ShouldSerializeHistNumYCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatIntMode() { return false; }
        public override bool ShouldSerializeHistXCatAuto() { return false; }
        public override bool ShouldSerializeHistXCatUnique() { return false; }
        public override bool ShouldSerializeHistXCatUnsorted() { return false; }
        public override bool ShouldSerializeHistXCatAsc() { return false; }
        public override bool ShouldSerializeHistXCatDesc() { return false; }
        public override bool ShouldSerializeHistXCatBoundaries() { return false; }
        public override bool ShouldSerializeHistXCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatCodes() { return false; }
        public override bool ShouldSerializeHistXCatSubsets() { return false; }
        public override bool ShouldSerializeHistYCatIntMode() { return false; }
        public override bool ShouldSerializeHistYCatAuto() { return false; }
        public override bool ShouldSerializeHistYCatUnique() { return false; }
        public override bool ShouldSerializeHistYCatUnsorted() { return false; }
        public override bool ShouldSerializeHistYCatAsc() { return false; }
        public override bool ShouldSerializeHistYCatDesc() { return false; }
        public override bool ShouldSerializeHistYCatBoundaries() { return false; }
        public override bool ShouldSerializeHistYCatCategories() { return false; }
        public override bool ShouldSerializeHistYCatCodes() { return false; }
        public override bool ShouldSerializeHistYCatSubsets() { return false; }
        public override bool ShouldSerializeHistLayout() { return false; }
        public override bool ShouldSerializeHistOverlaid() { return false; }
        public override bool ShouldSerializeXCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeXCategoryVariable() { return false; }
        public override bool ShouldSerializeYCategoryVariable() { return false; }
        public override bool ShouldSerializeXCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeYCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeXCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeYCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeXCatBoundaryMin() { return false; }
        public override bool ShouldSerializeXCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeXCatBoundaryMax() { return false; }
        public override bool ShouldSerializeXCatBoundaryText() { return false; }
        public override bool ShouldSerializeYCatBoundaryMin() { return false; }
        public override bool ShouldSerializeYCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeYCatBoundaryMax() { return false; }
        public override bool ShouldSerializeYCatBoundaryText() { return false; }
        public override bool ShouldSerializeXCatBoundariesDefintion() { return false; }
        public override bool ShouldSerializeYCatBoundariesDefintion() { return false; }
    }
}
