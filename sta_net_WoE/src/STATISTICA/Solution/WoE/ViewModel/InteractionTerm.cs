/*
 * Holds one two-variable interaction term: row and column variable names, a grid of cells carrying
 * group numbers, the missing-data group id and saved strings, with UI state and commands marked
 * XmlIgnore. The owning Interactions view model is attached through the constructor, WireCommands
 * or SetViewModel, and the operations that need it (deleting, adding, selecting variables, optimal
 * or cleared grouping, building the spreadsheet, recomputing WoE) are handed to its Action method
 * with this term. Cell clicks build an ordered selection list. Group, Ungroup and
 * GroupUngroupMissingData then rewrite group numbers, renumber them consecutively, request
 * recomputation and clear the selection.
 */
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    using AlreRen.STATISTICA.NET.Include.Command;
    using AlreRen.STATISTICA.NET.Include.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Xml.Serialization;
    using AlreRen.STATISTICA.Solution.Resources.WoE;

    /// <summary>
    /// This calss is saved to proj file so that selected interactions are saved
    /// </summary>
    [Serializable, XmlInclude(typeof(AlreRen.STATISTICA.Solution.WoE.ViewModel.InteractionGridCell))]
    public
    class InteractionTerm : ListViewItemWithAddDelete, IGridCell
    {
        /// <summary>
        /// Stays 1 for a term built with the parameterless constructor, which XmlSerializer uses,
        /// unless the saved XML carries a value; the constructor taking a view model sets 2.
        /// </summary>
        public double VersionNumber
        {
            get { return m_dVersionNumber;}
            set { m_dVersionNumber = value; }
        }
        private double m_dVersionNumber = 1;
        /// <summary>
        /// Reports false for any term whose VersionNumber is 1, true from 2 upward.
        /// </summary>
        [XmlIgnore]
        public bool IsNewMissingDataHandling
        {
            get { return VersionNumber > 1; }
        }

        /// <summary>
        /// Not persisted; after loading, the reference must be set again through WireCommands or
        /// SetViewModel before any method that calls Action runs.
        /// </summary>
        [NonSerialized]
        private Interactions m_InteractionsObject;

        [XmlIgnore]
        public Interactions InteractionViewModel
        {
            get { return m_InteractionsObject; }
            set { m_InteractionsObject = value; }
        }

        private string m_RowVariable;        
        private string m_ColoumnVariable;
        private string m_ShortName;
        private bool m_DetailsVisible;
        private bool m_IsOptimalGroupingIncomplete;
        private string m_InputDataName;
        private DateTime? m_ProjectSavedTime;

        [XmlIgnore]
        public bool IsOptimalGroupingIncomplete
        {
            get { return m_IsOptimalGroupingIncomplete; }
            set { m_IsOptimalGroupingIncomplete = value; OnPropertyChanged("IsOptimalGroupingIncomplete"); }
        }

        private bool m_Deploy;
        [XmlIgnore]
        public bool Deploy
        {
            get { return m_Deploy; }
            set { m_Deploy = value; }
        }

        /// <summary>
        /// Cells in the order they were selected; Group gives the first one a fresh group number
        /// and copies it to the rest. Stays null until the first selection.
        /// </summary>
        [XmlIgnore]
        private List<GridCell> m_SelectedCells;
        [XmlIgnore]
        private object m_InteractionSpreadsheet;
        [XmlIgnore]
        public object InteractionSpreadsheet
        {
            // Built lazily: when nothing is cached, a view model is attached and the saved
            // spreadsheet string is not blank, the view model is asked to create the spreadsheet
            // for this term. The field is then returned as it stands, so it stays null unless that
            // action stores a value through the setter.
            get
            {
                if (m_InteractionSpreadsheet == null)
                {
                    if (m_InteractionsObject == null)
                        return null;
                    if (m_InteractionSpreadsheetString == null || m_InteractionSpreadsheetString.Trim().Length <= 0)
                        return null;
                    m_InteractionsObject.Action(InteractionActions.CreateInteractionSpreadsheet, this, null);

                }
                return m_InteractionSpreadsheet;
            }

            set { m_InteractionSpreadsheet = value; }
        }

        /// <summary>
        /// Static layout values for the interaction spreadsheet: five tables numbered from 1, with
        /// the rules table last at 5.
        /// </summary>
        [XmlIgnore]
        public static int const_NumberOfTablesInInteractionSpreadsheet
        {
            get { return 5; }
        }

        [XmlIgnore]
        public static int const_TableNumberForWoEValuesInInteractionSpreadsheet
        {
            get { return 1; }
        }

        [XmlIgnore]
        public static int const_TableGoodCasesValuesInInteractionSpreadsheet
        {
            get { return 2; }
        }

        [XmlIgnore]
        public static int const_TablebadCasesValuesInInteractionSpreadsheet
        {
            get { return 3; }
        }

        [XmlIgnore]
        public static int const_TableNumberForGroupNumberValuesInInteractionSpreadsheet
        {
            get { return 4; }
        }

        [XmlIgnore]
        public static int const_TableNumberForRulesValuesInInteractionSpreadsheet
        {
            get { return 5; }
        }

        /// <summary>
        /// Saved with the project; InteractionSpreadsheet treats a null or whitespace string as
        /// nothing to rebuild.
        /// </summary>
        private string m_InteractionSpreadsheetString;
        public string InteractionSpreadsheetString
        {
            get { return m_InteractionSpreadsheetString; }
            set { m_InteractionSpreadsheetString = value; }
        }

        public string InteractionCorsstabulation
        {
            get;
            set;
        }

        private ObservableCollection<ObservableCollection<GridCell>> m_ItemCollection;
        /// <summary>
        /// Rows of grid cells; the grouping code works only on cells whose IsCell is true and skips
        /// header cells. Several loops cast each element to InteractionGridCell, so every cell
        /// stored here must be of that type or the foreach throws InvalidCastException.
        /// </summary>
        public ObservableCollection<ObservableCollection<GridCell>> ItemCollection
        {
            get
            {
                return m_ItemCollection;
            }
            set
            {
                m_ItemCollection = value;
                OnPropertyChanged("ItemCollection");
            }
        }

        private int m_MissingDataGroupId = -1;
        /// <summary>
        /// This property contain Groupnumber for the missing data group.
        /// If value is -1, then there is no missing data group
        /// </summary>
        public int MissingDataGroupId
        {
            get { return m_MissingDataGroupId; }
            // Besides its own notification, the setter calls RefreshControls because
            // IsMissingDatasettingsEnabled and IsGroupUngroupMissingDataEnabled depend on this
            // value.
            set { m_MissingDataGroupId = value; OnPropertyChanged("MissingDataGroupId");RefreshControls(); }
        }

        /// <summary>
        /// Joins the names with " &amp; ", for example "Age &amp; Income"; IsSelected splits on
        /// '&amp;' and trims, so it accepts this format.
        /// </summary>
        [XmlIgnore]
        public string InteractionTermName
        {
            get
            {
                return String.Format("{0} & {1}", RowVariable, ColumnVariable);
            }
        }

        private WoEPredictorResultsStatus m_RowVarResultsStatus;
        [XmlIgnore]
        public WoEPredictorResultsStatus RowVarResultsStatus
        {
            get { return m_RowVarResultsStatus; }
            set { m_RowVarResultsStatus = value; }
        }

        private WoEPredictorResultsStatus m_ColumnVarResultsStatus;
        [XmlIgnore]
        public WoEPredictorResultsStatus ColumnVarResultsStatus
        {
            get { return m_ColumnVarResultsStatus; }
            set { m_ColumnVarResultsStatus = value; }
        }

        /// <summary>
        /// True when either variable's results came from the project. The header text, border
        /// brush, thickness and font weight below switch on it: gray, 1 and regular when false,
        /// red, 3 and bold when true.
        /// </summary>
        [XmlIgnore]
        public Boolean IsForView
        {
            get { return (RowVarResultsStatus == WoEPredictorResultsStatus.FromProject) || (ColumnVarResultsStatus == WoEPredictorResultsStatus.FromProject); }
        }

        [XmlIgnore]
        public String InteractiveTermsHeader
        {
            get
            {
                if (!IsForView)
                    return Messages.ID_WOE_INTERACTIONS_HEADER1;
                return Messages.ID_WOE_INTERACTIONS_HEADER2;
            }
        }

        [XmlIgnore]
        public Brush InteractiveTermsBorderBrush
        {
            get
            {
                if (!IsForView)
                    return System.Windows.Media.Brushes.Gray;
                return System.Windows.Media.Brushes.Red;
            }
        }

        [XmlIgnore]
        public double InteractiveTermsBorderThickness
        {
            get
            {
                if (!IsForView)
                    return 1;
                return 3;
            }
        }

        [XmlIgnore]
        public System.Windows.FontWeight InteractiveTermsHeaderFontWeight
        {
            get
            {
                if (!IsForView)
                    return System.Windows.FontWeights.Regular;

                return System.Windows.FontWeights.Bold;
            }
        }

        public string InputDataName
        {
            get
            {
                return m_InputDataName;
            }
            set
            {
                m_InputDataName = value;
            }
        }

        public DateTime? ProjectSavedTime
        {
            get
            {
                return m_ProjectSavedTime;
            }
            set
            {
                m_ProjectSavedTime = value;
            }
        }

        private InteractionInformation m_InteractionInfo = new InteractionInformation();
        public InteractionInformation InteractionInformation
        {
            get { return m_InteractionInfo; }
            set
            {
                m_InteractionInfo = value;
                OnPropertyChanged("InteractionInformation");
            }
        }

        /// <summary>
        /// Computed on each read by asking the InteractionInformation object for this term's
        /// variable info; not saved.
        /// </summary>
        [XmlIgnore]
        public PredictorVarInfo InteractionInfo
        {
            get
            {
                    return InteractionInformation.VariableInfo(this);
            }
        }

        private InteractiontermDisplay m_PanelDisplay;
        public InteractiontermDisplay PanelDisplay
        {
            get { return m_PanelDisplay; }
            set { m_PanelDisplay = value;OnPropertyChanged("PanelDisplay"); }
        }

        public string RowVariable
        {
            get { return m_RowVariable; }
            set
            {
                m_RowVariable = value;
                OnPropertyChanged("RowVariable");
            }
        }

        public string ColumnVariable
        {
            get { return m_ColoumnVariable; }
            set
            {
                m_ColoumnVariable = value;
                OnPropertyChanged("ColumnVariable");
            }
        }

        public string ShortName
        {
            get { return m_ShortName; }
            set
            {
                m_ShortName = value;
                OnPropertyChanged("ShortName");
            }
        }
        /// <summary>
        /// The add-row placeholder of Interactions.ItemCollection hides the term's details and shows
        /// its text on the button.
        /// </summary>
        [XmlIgnore]
        public Visibility VisibilityDetails { get; set; } = Visibility.Visible;

        [XmlIgnore]
        public string TextOnButton { get; set; }

        /// <summary>
        /// The setter also notifies ShowHideButtonText because that text is derived from this flag.
        /// </summary>
        [XmlIgnore]
        public bool IsDetailsVisible
        {
            get { return m_DetailsVisible; }
            set
            {
                m_DetailsVisible = value;
                OnPropertyChanged("IsDetailsVisible");
                OnPropertyChanged("ShowHideButtonText");
            }
        }

        [XmlIgnore]
        public string ShowHideButtonText
        {
            get
            {
                if (IsDetailsVisible)
                    return Messages.ID_WoE_Interactions_HideButtonText;
                return Messages.ID_WoE_Interactions_ShowButtonText;
            }
        }

        /// <summary>
        /// Zero means no color chosen yet; ClearSelected resets it so the next selection picks a
        /// color again.
        /// </summary>
        [XmlIgnore]
        private int m_CurrentTempSelectColor = 0;
        [XmlIgnore]
        public int CurrentSelectionColor
        {
            // Picks a color on first read and keeps it until ClearSelected resets the field.
            get
            {
                if (m_CurrentTempSelectColor == 0)
                    m_CurrentTempSelectColor = NextRandom;
                return m_CurrentTempSelectColor;
            }
        }

        /// <summary>
        /// Walks the view model's predefined colors from index 0 and returns the first one that no
        /// cell in ItemCollection uses as its background. Example: if the colors at 0 and 1 are
        /// already cell backgrounds, the color at index 2 is returned. Needs InteractionViewModel
        /// and ItemCollection to be set.
        /// </summary>
        [XmlIgnore]
        internal Int32 NextRandom
        {
            get
            {
                bool flag = true;
                Int32 newColor = 0;
                int idx = 0;
                do
                {
                    newColor = InteractionViewModel.RandomColors.PredefinedColorrAt(idx);
                    flag = true;
                    foreach (ObservableCollection<GridCell> colrow in ItemCollection)
                    {
                        foreach (GridCell cell in colrow)
                            if (cell.Background == newColor)
                            {
                                flag = false;
                                break;
                            }

                        // The inner break only leaves the cell loop, so the flag is tested again
                        // to leave the row loop too.
                        if (!flag)
                            break;
                    }
                    idx++;
                } while (!flag);
                return newColor;
            }
        }

        /// <summary>
        /// Needs at least two selected cells and no missing-data group. The setter ignores its
        /// value and only raises a notification so bindings read the getter again; the other
        /// Is...Enabled setters below work the same way.
        /// </summary>
        [XmlIgnore]
        public bool IsGroupingEnabled
        {
            get
            {
                return (m_SelectedCells != null &&
                        m_SelectedCells.Count > 1 &&
                        IsMissingDatasettingsEnabled);
            }
            set
            {
                OnPropertyChanged("IsGroupingEnabled");
            }
        }

        [XmlIgnore]
        public bool IsClearSelectionEnabled
        {
            get
            {
                return (m_SelectedCells != null &&
                        m_SelectedCells.Count > 0);
            }
            set
            {
                OnPropertyChanged("IsClearSelectionEnabled");
            }
        }

        /// <summary>
        /// Needs at least one selected cell and no missing-data group.
        /// </summary>
        [XmlIgnore]
        public bool IsUnGroupingEnabled
        {
            get
            {
                if (m_SelectedCells != null &&
                    m_SelectedCells.Count > 0 &&
                    IsMissingDatasettingsEnabled)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("IsUnGroupingEnabled");
            }
        }

        /// <summary>
        /// Enabled when a missing-data group exists, so it can be removed, or when the selection is
        /// exactly one whole group; the out value is not used here.
        /// </summary>
        [XmlIgnore]
        public bool IsGroupUngroupMissingDataEnabled
        {
            get
            {
                int selectedgroup = -1;
                return (MissingDataGroupId != -1 ||
                        IsGroupingWithMDPossible(out selectedgroup));
            }
            set
            {
                OnPropertyChanged("IsGroupUngroupMissingDataEnabled");
            }
        }

        /// <summary>
        /// True only while no missing-data group is set, which is what gates grouping and
        /// ungrouping.
        /// </summary>
        [XmlIgnore]
        public bool IsMissingDatasettingsEnabled
        {
            get { return MissingDataGroupId == -1; }
            set { OnPropertyChanged("IsMissingDatasettingsEnabled"); }
        }

        [XmlIgnore]
        public bool IsInteractionDefined
        {
            get
            {
                return !(ItemCollection == null || ItemCollection.Count <= 0);
            }
        }

        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ShowHideCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GroupCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ClearSelectionCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand UngroupCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand OptimalGroupingCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ClearGroupingCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand DeleteCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GroupUngroupMissingDataCommand { get; private set; }

        /// <summary>
        /// Returns true only for the add-row placeholder, IsAddRow from the base class; a real term
        /// reports false, and the message is always null.
        /// </summary>
        public Boolean IsRecodeDefinitionComplete(out String errormessage)
        {
            errormessage = null;
            if (IsAddRow)
                return true;
            return false;
        }

        public InteractionTerm()
        {
        }

        /// <summary>
        /// Terms created this way start at VersionNumber 2; with a null view model the commands
        /// stay unassigned until WireCommands is called.
        /// </summary>
        public InteractionTerm(Interactions viewmodel)
        {
            m_dVersionNumber = 2;
            if (viewmodel != null)
                WireCommands(viewmodel);
        }

        /// <summary>
        /// Raises a change notification with a null property name, which INotifyPropertyChanged
        /// listeners such as WPF bindings read as every property having changed.
        /// </summary>
        public void RebindAll()
        {
            OnPropertyChanged(null);
        }

        /// <summary>
        /// The view model is stored first so PanelDisplay can be rebound to this term, then the
        /// base and term commands are created, and the data cells receive this term through
        /// WireCommand last.
        /// </summary>
        public void WireCommands(Interactions viewmodel)
        {
            SetViewModel(viewmodel);
            base.WireCommands();
            SelectVariablesCommand = new RelayCommand(SelectVariables);
            ShowHideCommand = new RelayCommand(ShowHideDetails);
            GroupCommand = new RelayCommand(Group);
            ClearSelectionCommand = new RelayCommand(ClearSelection);
            UngroupCommand = new RelayCommand(Ungroup);
            OptimalGroupingCommand = new RelayCommand(OptimalGrouping);
            ClearGroupingCommand = new RelayCommand(ClearGrouping);
            DeleteCommand = new RelayCommand(DeleteRow);
            GroupUngroupMissingDataCommand = new RelayCommand(GroupUngroupMissingData);
            WireGridCells();
        }

        internal void SetViewModel(Interactions viewmodel)
        {
            m_InteractionsObject = viewmodel;
            if (PanelDisplay != null)
                PanelDisplay.SetViewModel(this);
        }

        private void WireGridCells()
        {
            // Does nothing when there are no rows; header cells are skipped.
            if (ItemCollection == null || ItemCollection.Count <= 0)
                return;
            foreach (ObservableCollection<GridCell> colrow in ItemCollection)
            {
                foreach (var cell in colrow)
                    if (cell.TypeOfCell == GridCell.CellType.Cell && !double.IsNaN(cell.GroupNumber))
                        cell.WireCommand(this);
            }
        }

        protected override void DeleteRow(Object val)
        {
            m_InteractionsObject.Action(InteractionActions.DeleteRow, this, val);
        }

        /// <summary>
        /// Passes a new term bound to the same view model rather than this placeholder, so the view
        /// model receives the term to add.
        /// </summary>
        protected override void AddRow(Object val)
        {
            m_InteractionsObject.Action(InteractionActions.AddRow, new InteractionTerm(InteractionViewModel), val);
        }

        private void SelectVariables(Object val)
        {
            m_InteractionsObject.Action(InteractionActions.SelectVariableTerms, this, val);
        }

        private void ShowHideDetails(Object val)
        {
            IsDetailsVisible = !IsDetailsVisible;
        }
        /// <summary>
        /// After Optimal Grouping, the algorithm names optimal groups as IG1, IG2, IG3 ...
        /// after which display names has to be updated accordingly.
        /// This function is to update names.
        /// </summary>
        public void UpdateGroupNamesAfterOptimalGrouping(ObservableCollection<ObservableCollection<GridCell>> collection)
        {
            // Also called by Group and Ungroup, so names follow manual grouping as well; each data
            // cell's name is rebuilt from its current group number.
            foreach (ObservableCollection<GridCell> colrow in collection)
                foreach (InteractionGridCell cell in colrow)
                {
                    if (cell.IsCell)
                        cell.GroupName = GroupName(collection, cell.GroupNumber);
                }
        }

        /// <summary>
        /// Builds "IG" plus the one-based group number, then the original group names of all cells
        /// in that group joined by '+', in row-major order. Example: gn 0 covering cells originally
        /// named A and B gives "IG1 (A+B)"; a number no cell holds gives empty parentheses because
        /// the name stays null.
        /// </summary>
        public string GroupName(ObservableCollection<ObservableCollection<GridCell>> collection, int gn)
        {
            string Name = null;
            foreach (ObservableCollection<GridCell> colrow in collection)
                foreach (InteractionGridCell cell in colrow)
                    if (cell.GroupNumber == gn)
                    {
                        Name = Name + ((Name == null) ? "" : "+") + cell.OriginalGroupName;
                    }

            return String.Format("{0}{1} ({2})", "IG", gn + 1, Name);
        }

        /// <summary>
        /// With the shift flag, only the first selected cell sharing the clicked cell's original
        /// group number is deselected and removed; the break right after Remove keeps the foreach
        /// from continuing over the changed list. Otherwise the clicked cell itself is removed.
        /// Controls are refreshed in every case.
        /// </summary>
        public void GridCellDeselected(object sender, GridCell cell, GridCellFlag currentflags)
        {
            if (m_SelectedCells != null)
            {
                if (currentflags.IsCellShift)
                {
                    foreach (GridCell tcell in m_SelectedCells)
                        if (tcell.OriginalGroupNumber == cell.OriginalGroupNumber)
                        {
                            tcell.ClearSelection();
                            m_SelectedCells.Remove(tcell);
                            break;
                        }
                }
                else
                {
                    cell.ClearSelection();
                    m_SelectedCells.Remove(cell);
                }
            }
            RefreshControls();
        }
        /// <summary>
        /// In case of missing data grouping,all the cells to be grouped must have
        /// same group id.
        /// This function will checks if all the cells selected has same
        /// group id.
        /// </summary>
        private bool IsGroupingWithMDPossible(out int iselectedgroup)
        {
            // First pass: all selected cells must share one group number, taken from the first
            // cell. Second pass: that group must hold exactly the selected data cells. Example:
            // selecting two of a group's three cells gives false because the third is unselected.
            // A null or empty selection gives false with -1.
            iselectedgroup = -1;
            if (m_SelectedCells != null && m_SelectedCells.Count > 0)
            {
                foreach (GridCell cell in m_SelectedCells)
                {
                    if (iselectedgroup == -1)
                    {
                        iselectedgroup = cell.GroupNumber;
                    }
                    else if (iselectedgroup != cell.GroupNumber)
                        return false;
                }
                // Check whether cells which are not selected are part of selected group
                foreach (ObservableCollection<GridCell> colrow in ItemCollection)
                    foreach (InteractionGridCell cell in colrow)
                    {
                        if (!cell.IsCell)
                            continue;
                        if (cell.IsCellSelected && cell.GroupNumber != iselectedgroup)
                            return false;
                        if (!cell.IsCellSelected && cell.GroupNumber == iselectedgroup)
                            return false;
                    }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Re-raises notifications for the enablement properties; their setters ignore the assigned
        /// values, so the getters decide the real state.
        /// </summary>
        private void RefreshControls()
        {
            IsGroupingEnabled = m_SelectedCells != null && m_SelectedCells.Count > 1;
            IsClearSelectionEnabled = m_SelectedCells != null && m_SelectedCells.Count > 0;
            IsUnGroupingEnabled = m_SelectedCells != null && m_SelectedCells.Count > 1;
            IsMissingDatasettingsEnabled = false;
            IsGroupUngroupMissingDataEnabled = false;
        }

        public void GridCellSelected(object sender, GridCell cell, GridCellFlag currentflags)
        {
            if (m_SelectedCells == null)
                m_SelectedCells = new List<GridCell>();
            // Shift-selection adds every data cell of the clicked cell's group. Cells already in
            // the list are not added again.
            if (currentflags.IsCellShiftSelected)
            {
                foreach (ObservableCollection<GridCell> colrow in ItemCollection)
                    foreach (GridCell tcell in colrow)
                        if (tcell.TypeOfCell == GridCell.CellType.Cell && !double.IsNaN(tcell.GroupNumber) && cell.GroupNumber == tcell.GroupNumber)
                        {
                            tcell.SetSelected(currentflags);
                            if (!m_SelectedCells.Contains(tcell))
                                m_SelectedCells.Add(tcell);
                        }
            }
            else if (!m_SelectedCells.Contains(cell))
            {
                cell.SetSelected(currentflags);
                m_SelectedCells.Add(cell);
            }
            RefreshControls();
        }

        /// <summary>
        /// Needs two or more selected cells to change any group, but renumbering, WoE recomputation
        /// and clearing the selection run in every case.
        /// </summary>
        public void Group(Object val)
        {
            if (m_SelectedCells != null && m_SelectedCells.Count > 1)
            {
                GridCell firstcell = null;
                foreach (GridCell cell in m_SelectedCells)
                {
                    if (firstcell == null)
                    {
                        // Store first cell, for further operation. We group it first and create a group number
                        cell.Group();
                        // GetNextUniqueGroupNumber runs while this cell still carries its old
                        // number, so that number counts as used and is not handed out.
                        cell.GroupNumber = GetNextUniqueGroupNumber();
                        firstcell = cell;
                    }
                    else
                    {
                        cell.Group();
                        cell.GroupNumber = firstcell.GroupNumber;
                    }
                }
                UpdateGroupNamesAfterOptimalGrouping(ItemCollection);
                
            }
            RecomputeWoE(val);
            ClearSelected();
        }

        /// <summary>
        /// Empties the list and resets the selection color but leaves each cell's own selected
        /// state alone; ClearSelection(Object) clears that first.
        /// </summary>
        private void ClearSelected()
        {
            if (m_SelectedCells != null)
                m_SelectedCells.Clear();
            m_CurrentTempSelectColor = 0;
            IsGroupingEnabled = false;
            IsClearSelectionEnabled = false;
            IsUnGroupingEnabled = false;
        }

        public void ClearSelection(Object val)
        {
            if (m_SelectedCells != null)
                foreach (GridCell cell in m_SelectedCells)
                {
                    cell.ClearSelection();
                }
            ClearSelected();
        }

        /// <summary>
        /// This will find group which is free for grouping
        /// </summary>
        private int GetNextUniqueGroupNumber()
        {
            int gn = GridCell.HeaderCellTypeGroupNumber;
            // Passing the header number always sends IsGroupNumberUsed into its search branch, so
            // the result is the smallest non-negative number no data cell holds.
            IsGroupNumberUsed(GridCell.HeaderCellTypeGroupNumber, out gn);
            return gn;
        }

        /// <summary>
        /// Check if group number is used, otherwise return unused one
        /// </summary>
        private bool IsGroupNumberUsed(int num, out int gn)
        {
            // Add all in a list
            List<int> AllGroups = new List<int>();
            foreach (ObservableCollection<GridCell> colrow in ItemCollection)
            {
                foreach (GridCell cell in colrow)
                    if (cell.IsCell)
                        AllGroups.Add(cell.GroupNumber);
            }

            // A real group number that no data cell holds is returned unchanged with false.
            if (num != GridCell.HeaderCellTypeGroupNumber && !AllGroups.Contains(num))
            {
                gn = num;
                return false;
            }
            
            // Otherwise the sorted numbers are scanned for the first gap from 0. Example: groups
            // 0, 0, 1, 3 move gn from 0 to 1, pass over the duplicate 0, move to 2 on 1, and stop
            // at 3, giving 2.
            AllGroups.Sort();
            gn = 0;
            foreach (int x in AllGroups)
            {
                if (gn == x)
                    gn++;
                else if (gn < x)
                    break;
            }
            return true;
        }

        public void Ungroup(Object val)
        {
            // With no selection list, nothing is renumbered or recomputed.
            if (m_SelectedCells == null)
                return;

            // All selected cells first get the header number so their shared group stops counting
            // as used; each then takes back its original number if no other data cell holds it, or
            // else the smallest free number. Example: cells originally 2 and 3, grouped as 2,
            // return to 2 and 3; without this first pass the 2 still held by the second cell would
            // push the first to a new number.
            foreach (GridCell cell in m_SelectedCells)
                cell.GroupNumber = GridCell.HeaderCellTypeGroupNumber;

            foreach (GridCell cell in m_SelectedCells)
            {
                int origiGroupNumber = cell.OriginalGroupNumber;
                IsGroupNumberUsed(cell.OriginalGroupNumber, out origiGroupNumber);
                cell.Ungroup(origiGroupNumber);
            }

            UpdateGroupNamesAfterOptimalGrouping(ItemCollection);
            
            RecomputeWoE(val);
            ClearSelected();
        }
        /// <summary>
        /// WoEv2 algorithm uses number in ascending series to group.
        /// This function will finds unused number in that series to put it in collection
        /// so that WoEv2 can find unused group for grouping
        /// </summary>
        private void ArrangeGroupsForWoEAlgorithm()
        {
            // First create a map, fill unused numbers consecuively
            Dictionary<int, int> oldnewmap = new Dictionary<int, int>();
            // Numbers are given in row-major order of first appearance, yielding 0 to k-1 without
            // gaps. Example: data cells with groups 5, 2, 5, 7 map to 0, 1, 0, 2.
            int groupcounter = 0;
            foreach (ObservableCollection<GridCell> colrow in ItemCollection)
            {
                foreach (GridCell cell in colrow)
                {
                    if (!cell.IsCell)
                        continue;
                    if (!oldnewmap.ContainsKey(cell.GroupNumber))
                    {
                        oldnewmap.Add(cell.GroupNumber, groupcounter);
                        groupcounter++;
                    }
                }
            }

            // Replace old with new numbers
            foreach (ObservableCollection<GridCell> colrow in ItemCollection)
            {
                foreach (GridCell cell in colrow)
                {
                    if (!cell.IsCell)
                        continue;
                    cell.GroupNumber = oldnewmap[cell.GroupNumber];
                }
            }
            // The missing-data id is remapped with the same table, so it must equal some data
            // cell's group number; the dictionary indexer throws KeyNotFoundException for any
            // other value.
            if (MissingDataGroupId != -1)
                MissingDataGroupId = oldnewmap[MissingDataGroupId];
        }

        private void RecomputeWoE(Object val)
        {
            // Renumbering must happen before the Action call so the recomputation sees the
            // consecutive series.
            ArrangeGroupsForWoEAlgorithm();
            InteractionViewModel.Action(InteractionActions.RecomputeWoE, this, val);
        }

        public void OptimalGrouping(Object sender)
        {
            //After optimalgrouping, missing data group will be lost.
            MissingDataGroupId = -1;
            // Unlike RecomputeWoE, no renumbering runs here; the selection is cleared after the
            // action.
            InteractionViewModel.Action(InteractionActions.OptimalGrouping, this, sender);
            ClearSelected();
        }

        public void ClearGrouping(Object sender)
        {
            //After clear grouping, missing data will be lost.
            MissingDataGroupId = -1;
            InteractionViewModel.Action(InteractionActions.ClearGrouping, this, sender);
            ClearSelected();
        }

        /// <summary>
        /// This will checkif selected cell groups  can be grouped into missing data group.
        /// If missing data group is already there, it will ungroup missing data and make
        /// selected group as missing data group
        /// If grouping not possible - it will ungroup existing missing data
        /// </summary>
        public void GroupUngroupMissingData(Object sender)
        {
            // Check if selectedgroup will be new missing data group.
            int selectedgroup = 0;
            bool performset = false;
            if (IsGroupingWithMDPossible(out selectedgroup))
            {
                MissingDataGroupId = selectedgroup;
                performset = true;
            }
            else if (MissingDataGroupId != -1)
            {
                MissingDataGroupId = -1;
                performset = true;
            }
            // When the selection is not one whole group and no missing-data group exists, nothing
            // happens: no recomputation, and the selection stays.
            if (performset)
            {
                RecomputeWoE(sender);
                ClearSelected();
            }
        }

        /// <summary>
        /// Dispose all STATISTICA objects so that views can be disposed
        /// </summary>
        internal void DisposeSTATISTICAObjects()
        {
            // With no rows the method returns before dropping the view model reference; otherwise
            // the reference is cleared first and every cell, header cells included, disposes its
            // own objects.
            if (ItemCollection == null || ItemCollection.Count <= 0)
                return;
            m_InteractionsObject = null;
            foreach (ObservableCollection<GridCell> colrow in ItemCollection)
            {
                foreach (GridCell cell in colrow)
                    cell.DisposeSTATISTICAObjects();
            }
        }

        internal bool IsSelected(PredictorVarInfo pvi)
        {
            // Splits on '&', dropping empty pieces, and needs exactly two; each is trimmed and
            // compared in order, case-insensitively under the current culture. Example: "age &
            // INCOME" matches row Age and column Income, while "Income & Age" does not.
            string[] VarNames = pvi.Name.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            if (VarNames == null || VarNames.Length != 2)
                return false;

            if (!VarNames[0].Trim().Equals(RowVariable, StringComparison.CurrentCultureIgnoreCase))
                return false;
            if (!VarNames[1].Trim().Equals(ColumnVariable, StringComparison.CurrentCultureIgnoreCase))
                return false;
            return true;
        }

        internal bool IsSelected(string PredName)
        {
            // Same test as the overload above, applied to a plain predictor name.
            string[] VarNames = PredName.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            if (VarNames == null || VarNames.Length != 2)
                return false;

            if (!VarNames[0].Trim().Equals(RowVariable, StringComparison.CurrentCultureIgnoreCase))
                return false;
            if (!VarNames[1].Trim().Equals(ColumnVariable, StringComparison.CurrentCultureIgnoreCase))
                return false;
            return true;
        }

        private bool VariableEqual(string s1, string s2)
        {
            // A null first argument gives false; a null second argument with a non-null first also
            // gives false through Equals.
            if (s1 == null)
                return false;
            return s1.Equals(s2, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Checks if the interaction is same as defined, irrespective or order of row/col
        /// </summary>
        internal bool IsTermDefined(string row, string col)
        {
            // Example: row Income and col Age match a term defined as Age & Income, because the
            // swapped comparison is tried as well.
            return (VariableEqual(row, RowVariable) && VariableEqual(col, ColumnVariable)) ||
                                (VariableEqual(row, ColumnVariable) && VariableEqual(col, RowVariable));
        }

        /// <summary>
        /// Call this function to recompute WoE after loading
        /// </summary>
        internal void UpdateOnLoad()
        {
            // Renumbers groups and asks the view model to recompute with no command argument, so
            // the view model must already be attached.
            RecomputeWoE(null);
        }
    }
}
