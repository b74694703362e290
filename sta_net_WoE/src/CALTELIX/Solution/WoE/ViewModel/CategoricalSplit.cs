/*
 * Lets the user regroup the cells of a categorical split grid. Each cell carries a group number,
 * and the user selects cells, merges them into one group, splits them apart again, or pairs a
 * whole group with missing data. Every change renumbers the groups densely through
 * ArrangeGroupsForWoEAlgorithm and raises HandleCommand with a Compute action and the row and
 * column counts, leaving the WoE values to the subscriber; OK and Cancel are reported through the
 * same event. The selection list, the cells' group numbers and MissingDataGroupId are the state
 * these steps share and rewrite. Commands exist only after WireCommands has run, including after
 * XML deserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows.Controls;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using System.ComponentModel;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Collection is typed as List&lt;GridCell&gt;, so XmlSerializer needs this to write and read
    /// the CategoricalSplitGridCell items it really holds.
    /// </summary>
    [XmlInclude(typeof(CategoricalSplitGridCell))]
    public class CategoricalSplit : ViewModelBase, IGridCell
    {
        #region "Public event"
        /// <summary>
        /// Raised for Compute, OnOK and OnCancel with a CategoricalSplitEventArgs; with no
        /// subscriber, RecomputeWoE skips both the regrouping and the computation.
        /// </summary>
        public event EventHandler HandleCommand;
        #endregion

        #region "Private Data Members"

        [XmlIgnore]
        private WoEViewModel m_ViewModel;
        private string m_VariableName;
        /// <summary>
        /// Null until the first selection. Insertion order matters: Group gives the first entry a
        /// new group number and copies that number to the rest.
        /// </summary>
        private List<GridCell> m_SelectedCells;
        private double m_OverallGini = Double.NaN;
        private double m_OverallInformationValue = Double.NaN;
        [XmlIgnore]
        public SerializedGraph m_CategoricalSplitWoEGraphBitmapSource;
        private string m_CustomCategoricalSplitComments;
        private List<GridCell> m_Collection;
        /// <summary>
        /// -1 means no group is paired with missing data; otherwise this holds the number of the
        /// selected group that was paired.
        /// </summary>
        private int m_MissingDataGroupId = -1;
        private RandomColors m_RandomColors = new RandomColors();
        /// <summary>
        /// Zero means no colour has been chosen for the current selection; ClearSelected resets it
        /// so the next selection gets a fresh colour.
        /// </summary>
        private int m_CurrentTempSelectColor;
        #endregion





        #region "Public Data Members"

        [XmlIgnore]
        public WoEViewModel ViewModelObject { get { return m_ViewModel; } private set { m_ViewModel = value; } }

        [XmlIgnore]
        public string VariableName
        {
            get { return m_VariableName; }
            set
            {
                m_VariableName = value;
                OnPropertyChanged("VariableName");
            }
        }

        public double OverallGini { get { return m_OverallGini; } set { m_OverallGini = value; OnPropertyChanged("OverallGini"); } }
        public double OverallInformationValue { get { return m_OverallInformationValue; } set { m_OverallInformationValue = value; OnPropertyChanged("OverallInformationValue"); } }
        /// <summary>
        /// A null graph is replaced by the view model's default image, so the setter needs
        /// ViewModelObject to be set before it is given null.
        /// </summary>
        public SerializedGraph CategoricalSplitWoEGraphBitmapSource
        {
            get { return m_CategoricalSplitWoEGraphBitmapSource; }
            set
            {
                if (value == null)
                    m_CategoricalSplitWoEGraphBitmapSource = ViewModelObject.Specifications.DefaultNoImage;
                else
                    m_CategoricalSplitWoEGraphBitmapSource = value;
                OnPropertyChanged("CategoricalSplitWoEGraphBitmapSource");
            }
        }

        public string CustomCategoricalSplitComments { get { return m_CustomCategoricalSplitComments; } set { m_CustomCategoricalSplitComments = value; OnPropertyChanged("CustomCategoricalSplitComments"); } }


        public List<GridCell> Collection
        {
            get
            {
                return m_Collection;
            }
            set
            {
                m_Collection = value;
                OnPropertyChanged("Collection");
            }
        }
       
        /// <summary>
        /// Changing the pairing also re-raises the button state notifications through
        /// RefreshControls.
        /// </summary>
        public int MissingDataGroupId 
        { 
            get { return m_MissingDataGroupId; } 
            set 
            { 
                m_MissingDataGroupId = value; 
                OnPropertyChanged("MissingDataGroupId");
                RefreshControls();
            } 
        }
        private RandomColors RandomColors { get { return m_RandomColors; } }
        /// <summary>
        /// Picks a colour lazily on first read and keeps it until ClearSelected zeroes the field.
        /// </summary>
        [XmlIgnore]
        public int CurrentSelectionColor
        {
            get
            {
                if (m_CurrentTempSelectColor == 0)
                    m_CurrentTempSelectColor = this.NextRandom;
                return m_CurrentTempSelectColor;
            }
        }

        [XmlIgnore]
        internal int NextRandom
        {
            get
            {
               return NextRandomColor(Collection);
            }
        }
        /// <summary>
        /// Walks the predefined colours from index 0 and returns the first one that no cell uses as
        /// its Background. For example, if colours 0 and 1 are already on cells, it returns the
        /// colour at index 2. A null collection returns the first colour. Every item is cast to
        /// CategoricalSplitGridCell.
        /// </summary>
        public int NextRandomColor(List<GridCell> collection)
        {
            
            bool foundunique = true;
            int availablecolor = 0, i = 0;
            do
            {
                availablecolor = RandomColors.PredefinedColorrAt(i);
                foundunique = true;
                if (collection != null)
                {
                    foreach (GridCell gc in collection)
                    {
                        if (((CategoricalSplitGridCell)gc).Background == availablecolor)
                        {
                            foundunique = false;
                            break;
                        }
                    }
                }
                i++;
            } while (!foundunique);
                return availablecolor;
        }

        /// <summary>
        /// The setters of these enable flags discard their value and only raise PropertyChanged, so
        /// bound controls re-read the getter; the getter alone decides the state.
        /// </summary>
        [XmlIgnore]
        public bool IsGroupingEnabled
        {
            get
            {
                
                // Merging needs at least two selected cells and is blocked on a deployment node.
                return m_SelectedCells != null && m_SelectedCells.Count > 1 && !IsWoEDeploymentNode;
            }
            set
            {
                OnPropertyChanged("IsGroupingEnabled");
            }
        }

        [XmlIgnore]
        public bool IsWoEDeploymentNode { get; set; }
        [XmlIgnore]
        public bool IsClearSelectionEnabled
        {
            get
            {
                return m_SelectedCells != null && m_SelectedCells.Count > 0 && !IsWoEDeploymentNode;
            }
            set
            {
                OnPropertyChanged("IsClearSelectionEnabled");
            }
        }

        [XmlIgnore]
        public bool IsUnGroupingEnabled
        {
            get
            {
                if (m_SelectedCells != null && m_SelectedCells.Count > 0 && !IsWoEDeploymentNode)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("IsUnGroupingEnabled");
            }
        }
        /// <summary>
        /// Enabled either to undo an existing missing-data pairing or, when the selection is
        /// exactly one complete group, to create one.
        /// </summary>
        [XmlIgnore]
        public bool IsGroupUngroupMissingDataEnabled
        {
            get
            {
                int iselectedgroup=-1;
                return !IsWoEDeploymentNode && (this.MissingDataGroupId != -1 || IsGroupingWithMDPossible(out iselectedgroup));
            }
            set
            {
                OnPropertyChanged("IsGroupUngroupMissingDataEnabled");
            }
        }
        

        /// <summary>
        /// True when any data cell has a nonzero Background. ArrangeGroupsForWoEAlgorithm sets
        /// Background to 0 for groups of one cell, so after arranging, this means some group holds
        /// two or more cells.
        /// </summary>
        [XmlIgnore]
        public bool IsDefined
        {
            get
            {
                if (Collection == null || Collection.Count <= 0)
                    return false;
                foreach (CategoricalSplitGridCell csGC in Collection)
                {
                    if (csGC.IsCell && csGC.Background != 0)
                        return true;
                }
                return false;
            }
        }

        #endregion
        #region "Public Commands"
        [XmlIgnore]
        public RelayCommand GroupCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ClearSelectionCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand UngroupCommand { get; private set; }

        
        [XmlIgnore]
        public RelayCommand OnOKCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand OnCancelCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GroupUngroupMissingDataCommand { get; private set; }
              
        

        #endregion

        #region "Public Functions"
        public bool IsRecodeDefinitionComplete(out string errormessage)
        {
            errormessage = null;
            return false;
        }
        #endregion
        #region "Constructor"
        /// <summary>
        /// Used by XmlSerializer; the object has no commands or view model until WireCommands is
        /// called.
        /// </summary>
        public CategoricalSplit() 
        {
            
        }
        /// <summary>
        /// A null property name tells WPF bindings that every property changed.
        /// </summary>
        public void RebindAll()
        {
            OnPropertyChanged(null);
        }
        public CategoricalSplit(WoEViewModel viewmodel, string variablename)
        {
            // IsWoEDeploymentNode is still at its default here, so a freshly constructed split is
            // never marked as a deployment node.
            WireCommands(viewmodel, variablename, IsWoEDeploymentNode);
        }
        /// <summary>
        /// Sets the fields that XML serialization skips (view model, deployment flag, commands) and
        /// hooks each data cell back to this instance. Call it after construction or after Copy and
        /// deserialization.
        /// </summary>
        public void WireCommands(WoEViewModel viewmodel, string variablename, bool isWoEDeploymentNode)
        {
            IsWoEDeploymentNode = isWoEDeploymentNode;
            VariableName = variablename;
            ViewModelObject = viewmodel;
            GroupCommand = new RelayCommand(Group);
            ClearSelectionCommand = new RelayCommand(ClearSelection);
            UngroupCommand = new RelayCommand(Ungroup);
            OnOKCommand = new RelayCommand(OnOK);
            OnCancelCommand = new RelayCommand(OnCancel);
            SortClick = new RelayCommand(Sort);
            GroupUngroupMissingDataCommand = new RelayCommand(GroupUngroupMissingData);
            WireGridCells();
        }

        /// <summary>
        /// Only cells of type Cell are wired; header and other rows are skipped.
        /// </summary>
        private void WireGridCells()
        {
            if (Collection == null || Collection.Count <= 0)
                return;
            foreach (CategoricalSplitGridCell csGC in Collection)
            {
                if (csGC.TypeOfCell == GridCell.CellType.Cell && !Double.IsNaN(csGC.GroupNumber))
                    csGC.WireCommand(this);
               
            }
        }
        #endregion

        #region "Data Model Functions"
        /// <summary>
        /// Deep copy by an XML round trip. XmlIgnore members such as the view model and commands,
        /// and the private selection state, do not come across, so the copy needs WireCommands
        /// before use.
        /// </summary>
        internal CategoricalSplit Copy()
        {
            return Serialization.DeserializeObject<CategoricalSplit>(this.SaveXML());
        }
        public string SaveXML()
        {
            return Serialization.SerializeObject<CategoricalSplit>(this);
        }

        /// <summary>
        /// A shift deselect removes one selected cell sharing the clicked cell's
        /// OriginalGroupNumber; otherwise only the clicked cell is removed.
        /// </summary>
        public void GridCellDeselected(Object sender, GridCell cell, GridCellFlag currentflags)
        {
            if (m_SelectedCells != null)
            {
                if (currentflags.IsCellShift)
                {
                    foreach (GridCell gc in m_SelectedCells)
                    {
                        if (gc.OriginalGroupNumber == cell.OriginalGroupNumber)
                        {
                            gc.ClearSelection();
                            // Leaving the loop right after Remove is required, since changing a
                            // List while a foreach is running over it throws.
                            m_SelectedCells.Remove(gc);
                            break;
                        }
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
        /// True only when all selected cells share one group number and that group is selected
        /// completely: no selected cell lies outside it and no unselected data cell lies inside it.
        /// For example, with cells A and B in group 3, selecting A alone fails because B is
        /// unselected, while selecting A and B returns true with group 3 in the out value.
        /// </summary>
        private bool IsGroupingWithMDPossible(out int iselectedgroup)
        {
            iselectedgroup = -1;
            if (m_SelectedCells != null && m_SelectedCells.Count > 0)
            {
                foreach (GridCell gc in m_SelectedCells)
                {
                    if (iselectedgroup == -1)
                        iselectedgroup = gc.GroupNumber;
                    else if (iselectedgroup != gc.GroupNumber)
                        return false;
                }
                //make sure no other groups beside missing data are included. Otherwise, all groups will be merged (not just missing data)
                foreach (CategoricalSplitGridCell csGC in this.Collection)
                {
                    if (csGC.TypeOfCell == GridCell.CellType.Cell && !Double.IsNaN(csGC.GroupNumber) )
                    {
                        if (csGC.IsCellSelected && csGC.GroupNumber != iselectedgroup)
                            return false ;
                        if (!csGC.IsCellSelected && csGC.GroupNumber == iselectedgroup)
                            return false;
                            
                    }
                }
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// The assigned values are ignored by the setters; these lines exist to raise the change
        /// notifications.
        /// </summary>
        private void RefreshControls()
        {
            this.IsGroupingEnabled = m_SelectedCells != null && m_SelectedCells.Count > 1;
            this.IsClearSelectionEnabled = m_SelectedCells != null && m_SelectedCells.Count > 0;
            this.IsUnGroupingEnabled = m_SelectedCells != null && m_SelectedCells.Count > 1;
            this.IsGroupUngroupMissingDataEnabled = false;
        }
        /// <summary>
        /// A plain click adds the clicked cell once; clicking a cell that is already selected
        /// changes nothing.
        /// </summary>
        public void GridCellSelected(Object sender, GridCell cell, GridCellFlag currentflags)
        {
            if (m_SelectedCells == null)
                m_SelectedCells = new List<GridCell>();
           
            // A shift selection takes every cell of the clicked cell's group. A cell already in
            // the list is not added again.
            if (currentflags.IsCellShiftSelected)
            {
                foreach (CategoricalSplitGridCell csGC in this.Collection)
                {
                    if (csGC.TypeOfCell == GridCell.CellType.Cell && !Double.IsNaN(csGC.GroupNumber))
                    {
                        if (cell.GroupNumber == csGC.GroupNumber)
                        {
                            csGC.SetSelected(currentflags);
                            if (!m_SelectedCells.Contains(csGC))
                                m_SelectedCells.Add(csGC);
                        }
                    }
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
        /// The first selected cell gets the smallest free group number, and every other selected
        /// cell takes that same number.
        /// </summary>
        public void Group(Object val)
        {
            if (m_SelectedCells != null && m_SelectedCells.Count > 1)
            {
                CategoricalSplitGridCell csGC0 = null;
                foreach (CategoricalSplitGridCell csGC in m_SelectedCells)
                {
                    if (csGC0 == null)
                    {
                        csGC.Group();
                        // The other selected cells still hold their old numbers here, so the new
                        // number is also distinct from those.
                        csGC.GroupNumber = GetNextUniqueGroupNumber();
                        csGC0 = csGC;
                    }
                    else
                    {
                        csGC.Group();
                        csGC.GroupNumber = csGC0.GroupNumber;
                    }
                }
            }
            // Recomputation and clearing run even when fewer than two cells were selected.
            RecomputeWoE(val);
            
            ClearSelected();
        }
        /// <summary>
        /// Empties the list and resets the selection colour without touching the cells' own
        /// selection state, which ClearSelection handles.
        /// </summary>
        private void ClearSelected()
        {
            if (m_SelectedCells != null)
                m_SelectedCells.Clear();
            this.m_CurrentTempSelectColor = 0;
            this.IsGroupingEnabled = false;
            this.IsClearSelectionEnabled = false;
            this.IsUnGroupingEnabled = false;
        }
        /// <summary>
        /// Tells each selected cell to drop its selection mark before the list is emptied.
        /// </summary>
        public void ClearSelection(Object val)
        {
            if (m_SelectedCells != null)
            {
                foreach (GridCell gc in m_SelectedCells)
                {
                    ((CategoricalSplitGridCell)gc).ClearSelection();
                }
            }
            ClearSelected();
        }
        /// <summary>
        /// Toggles the pairing. If the selection is exactly one complete group, that group becomes
        /// the missing-data group. Otherwise, if a pairing exists, it is removed. If neither
        /// applies, nothing is recomputed.
        /// </summary>
        public void GroupUngroupMissingData(Object sender)
        {
            int iselectedgroup = 0;
            bool bRecompute = false;
            if (IsGroupingWithMDPossible(out iselectedgroup))
            {
                MissingDataGroupId = iselectedgroup;
                bRecompute = true;
            }
            else if (MissingDataGroupId != -1)
            {
                MissingDataGroupId = -1;
                bRecompute = true;
            }
            if (bRecompute)
            {        
                RecomputeWoE(sender);
                ClearSelected();
            }
        }
        /// <summary>
        /// Passing the header number skips the early return in IsGroupNumberUsed, so this returns
        /// the smallest non-negative number that no data cell uses.
        /// </summary>
        private int GetNextUniqueGroupNumber()
        {
            int num = GridCell.HeaderCellTypeGroupNumber;
            IsGroupNumberUsed(GridCell.HeaderCellTypeGroupNumber, out num);
           
            return num;
        }

        /// <summary>
        /// Collects the group numbers of all data cells. A requested number that is not the header
        /// number and is unused is returned unchanged. Otherwise the smallest free non-negative
        /// number is returned. The boolean result is ignored by the callers shown here.
        /// </summary>
        private bool IsGroupNumberUsed(int num, out int gn)
        {
            List<int> groups = new List<int>();
            foreach (CategoricalSplitGridCell csGC in this.Collection)
            {
                if (csGC.IsCell)
                    groups.Add(csGC.GroupNumber);
            }

            //Test if number is in use by any other group, return original number
            if (num != GridCell.HeaderCellTypeGroupNumber && !groups.Contains(num))
            {
                gn = num;
                return false;
            }

            // After sorting, gn climbs past each number it meets and stops at the first gap.
            // Example: groups [3,1,0,0] sort to [0,0,1,3]; gn goes 0→1, skips the second 0, goes
            // 1→2, then stops at 3, giving 2. Negative numbers such as -1 are passed over because
            // gn is already larger.
            groups.Sort();
            gn = 0;
            foreach (int i in groups)
            {
                if (gn == i)
                    gn++;
                else if (gn < i)
                    break;
            }

            return true;
        }
        
        /// <summary>
        /// A null selection returns at once without recomputing; an empty one still recomputes.
        /// </summary>
        public void Ungroup(Object val)
        {
            if (m_SelectedCells == null)
                return;
            foreach (GridCell gc in m_SelectedCells)
            {
                //kill group so that new numbers will be generated by IsGroupNumberUsed
                ((CategoricalSplitGridCell)gc).GroupNumber = GridCell.HeaderCellTypeGroupNumber;
            }
            foreach (CategoricalSplitGridCell csGC in m_SelectedCells)
            {
                int origgn = csGC.OriginalGroupNumber;
                // Each cell gets back its OriginalGroupNumber if no data cell now uses it, else
                // the smallest free number. Cells are handled in selection order.
                IsGroupNumberUsed(csGC.OriginalGroupNumber, out origgn);
                csGC.Ungroup(origgn);
            }
            RecomputeWoE(val);
            ClearSelected();
        }
        /// <summary>
        /// Arranges groups to prepare for woe computation.  For header grid, 0...n-1 groups should represent each row of groups, while ncol should return the maximum column size of the woe grid
        /// </summary>
        /// <param name="nrow"></param>
        public void ArrangeGroupsForWoEAlgorithm(out int nrow, out int ncol)
        {
            ArrangeGroupsForWoEAlgorithm(true, out nrow, out ncol);
        }
        /// <summary>
        /// Replaces every indexed cell's group number with a dense row index (0..nrow-1) in order
        /// of first appearance, and sets ncol to the size of the largest group, at least 1. When
        /// bMissingGrouped is false, missing-data cells get no row.
        /// </summary>
        private void ArrangeGroupsForWoEAlgorithm(bool bMissingGrouped, out int nrow, out int ncol)
        {
            Dictionary<int, int> dictgroups = new Dictionary<int, int>();
            List<int> rowcount = new List<int>();
            Int32 uniquegroupindex = 0;
            ncol = 1;
            foreach (CategoricalSplitGridCell csGC in Collection)
            {
               
                
               
                // A data cell whose group is new opens a row with count 1. Any other item looks up
                // its group's row and raises that count.
                if (csGC.IsCell && !dictgroups.ContainsKey(csGC.GroupNumber))
                {
                    if (!csGC.IsMissingData || (csGC.IsMissingData & bMissingGrouped))
                    {
                        dictgroups.Add(csGC.GroupNumber, uniquegroupindex);
                        uniquegroupindex++;
                        rowcount.Add(1);
                    }
                }
                else
                {
                    int index = dictgroups[csGC.GroupNumber];
                    rowcount[index]++;
                    if (ncol < rowcount[index])
                        ncol = rowcount[index];
                }
            }
            // Example: cell groups [7,7,2,5] give rows 7→0, 2→1, 5→2 with counts [2,1,1], so nrow
            // is 3, ncol is 2, the cells become [0,0,1,2], and the last two get Background 0.
            nrow = uniquegroupindex;
            foreach (CategoricalSplitGridCell csGC in Collection)
            {
                if (csGC.IsCell )
                {
                    if (!csGC.IsMissingData || (csGC.IsMissingData & bMissingGrouped))
                    {
                        csGC.GroupNumber = dictgroups[csGC.GroupNumber];
                        if (rowcount[csGC.GroupNumber] <= 1)
                        {
                            csGC.Background = 0;
                        }
                    }
                }
            }
            // A missing-data cell left alone in its row is unpaired, set to group -1, and the
            // whole arrangement is redone without missing data so that it does not take a row.
            if (bMissingGrouped)
            {
                bool bneedtorecompute = false;
                foreach (CategoricalSplitGridCell csGC in Collection)
                {
                    if (csGC.IsCell && csGC.IsMissingData && rowcount[csGC.GroupNumber] <= 1)
                    {
                        this.MissingDataGroupId = -1;
                        csGC.GroupNumber = -1;
                        bneedtorecompute = true;
                    }
                }
                if (bneedtorecompute)
                    ArrangeGroupsForWoEAlgorithm(false, out nrow, out ncol);
            }

         
        }
        /// <summary>
        /// Arranging happens only when someone listens; the handler receives this split and an
        /// int[2] holding nrow and ncol.
        /// </summary>
        private void RecomputeWoE(Object val)
        {
            if (HandleCommand != null)
            {
                int nrow = 0, ncol = 0;
                this.ArrangeGroupsForWoEAlgorithm(out nrow, out ncol);
                HandleCommand(val, new CategoricalSplitEventArgs() { Parameters = this, Action = CategoricalSplitActions.Compute, Object = new int[2] { nrow, ncol } });
            }
        }
        /// <summary>
        /// Refuses to close with fewer than two groups or with a NaN WoE on a non-missing item. It
        /// checks the WoE values left by the last computation and does not recompute them. A null
        /// Collection skips every check.
        /// </summary>
        private void OnOK(Object sender)
        {
            if (Collection != null)
            {
                int nrow, ncol;
                // Arranging here also renumbers the cells, so the group numbers passed on with
                // OnOK are the dense row indices.
                this.ArrangeGroupsForWoEAlgorithm(out nrow, out ncol);
                if (nrow <= 1)
                {
                    MessageBox.Show(Messages.ID_CUSTOMSPLITGROUPCHECK, Messages.ID_WOECATEGORICALCUSTOMGROUP_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                foreach (CategoricalSplitGridCell csGC in Collection)
                {
                    //check to make sure woe is not nan...  Displays a message box to inform the user of the error.
                    if (Double.IsNaN(csGC.WoE) && !csGC.IsMissingData)
                    {
                        MessageBox.Show(string.Format(Messages.ID_CATEGORICASPLIT_WOE_NAN, csGC.GroupName), Messages.ID_WOE_MESSAGEBOX_TITLE);
                        return;
                    }
                }
            }
            if (HandleCommand != null)
                HandleCommand(sender, new CategoricalSplitEventArgs() { Action = CategoricalSplitActions.OnOK });
        }
        private void OnCancel(Object sender)
        {
            if (HandleCommand != null)
                HandleCommand(sender, new CategoricalSplitEventArgs() { Action = CategoricalSplitActions.OnCancel });
        }

        /// <summary>
        /// Passes disposal on to each item in Collection; it does nothing when the collection is
        /// null or empty.
        /// </summary>
        internal void DisposeCALTELIXObjects()
        {
            if (Collection == null || Collection.Count <= 0)
                return;
            foreach (CategoricalSplitGridCell csGC in Collection)
            {
                csGC.DisposeSTATISTICAObjects();
            }
        }

        [XmlIgnore]
        public RelayCommand SortClick { get; private set; }

        /// <summary>
        /// Resorts the grid cells whenever a column header is clicked
        /// </summary>
        /// <param name="val">val.CommandParameter is an integer that will be used to determine which key should be used to sort the grid cells</param>
        public void Sort(Object val)
        {
            // Clicking the same header again flips the direction, and a different header starts
            // ascending. Padding headers are ignored. For example, two clicks on the WoE header
            // sort ascending, then descending.
            GridViewColumnHeader headerClicked = (GridViewColumnHeader)val;
            if (headerClicked != null && headerClicked.Role != GridViewColumnHeaderRole.Padding)
            {
                ListSortDirection direction;

                if (headerClicked != _lastHeaderClicked)
                    direction = ListSortDirection.Ascending;
                else
                {
                    if (_lastDirection == ListSortDirection.Ascending)
                        direction = ListSortDirection.Descending;
                    else
                        direction = ListSortDirection.Ascending;
                }
                int iSortBy = 0;
                // A parameter that does not parse leaves iSortBy at 0, which sorts by GroupName.
                Int32.TryParse(headerClicked.CommandParameter.ToString(), out iSortBy);
                SortBy(iSortBy, direction);
                
                // Clears the header template of the previous column when sorting moves to another
                // column.
                if (_lastHeaderClicked != null && _lastHeaderClicked != headerClicked)
                    _lastHeaderClicked.Column.HeaderTemplate = null;
                _lastHeaderClicked = headerClicked;
                _lastDirection = direction;
            }
            
        }
        /// <summary>
        /// Remembers the last sorted column and its direction between clicks, which is what drives
        /// the toggle in Sort.
        /// </summary>
        GridViewColumnHeader _lastHeaderClicked = null;
        ListSortDirection _lastDirection = ListSortDirection.Ascending;
         
        /// <summary>
        /// Sorts By x, where x=0 is sorted by group name and any other value is sorted by WoE
        /// </summary>
        /// <param name="sortBy"></param>
        /// <param name="direction"></param>
        private void SortBy(int sortBy, ListSortDirection direction)
        {
            // Builds a new sorted list and assigns it through the Collection setter so the grid
            // rebinds. Selected cells keep their places in m_SelectedCells because the same cell
            // objects are reused. OrderBy is stable, so equal keys keep their prior order.
            // Double.CompareTo ranks NaN below every number, so cells with NaN WoE come first when
            // ascending.
            if (Collection != null && Collection.Count > 0)
            {
                Func<GridCell, object> sortFunction = null;
                if (sortBy == 0)
                {
                    sortFunction = (CategoricalSplitGridCell) => CategoricalSplitGridCell.GroupName;
                }
                else
                {
                    sortFunction = (CategoricalSplitGridCell) => CategoricalSplitGridCell.WoE;
               
                }
                if (direction == ListSortDirection.Ascending)
                {
                    Collection = Collection.OrderBy(sortFunction).ToList();
                }
                else
                {
                    Collection = Collection.OrderByDescending(sortFunction).ToList();
                }
               
            }
        }
        #endregion
    }

    /// <summary>
    /// Parameters is set only for Compute. For Compute, Object is an int[2] of row count and column
    /// count.
    /// </summary>
    public class CategoricalSplitEventArgs : EventArgs
    {
        public CategoricalSplit Parameters { get; set; }
        public CategoricalSplitActions Action { get; set; }
        public Object Object { get; set; }
        public Object ReturnStatus { get; set; }

    }

    /// <summary>
    /// One snapshot of custom split state: the interval spreadsheets, the selected interval (-1 for
    /// none), the missing-data pairing flag and paired interval (-1 for none), the crosstabs
    /// summary and the interval estimates.
    /// </summary>
    public class ObjectStore
    {
        [XmlIgnore]
        public SerializedSpreadsheet ss_CustomSplitGroupIntervalsSpreadsheet;
        [XmlIgnore]
        public SerializedSpreadsheet CustomSplitGroupIntervalsSpreadsheet {
            get { return ss_CustomSplitGroupIntervalsSpreadsheet; }
            set { ss_CustomSplitGroupIntervalsSpreadsheet = value; }
        }
        [XmlIgnore]
        public Int32 m_CustomSplitSelectedIntervalIndex = -1;
        [XmlIgnore]
        public Int32 CustomSplitSelectedIntervalIndex { 
            get { return m_CustomSplitSelectedIntervalIndex; }
            set { m_CustomSplitSelectedIntervalIndex = value; }
        }
        [XmlIgnore]
        public bool m_CustomSplitEnablePairMD = true;
        [XmlIgnore]
        public bool CustomSplitEnablePairMD { 
            get { return m_CustomSplitEnablePairMD; }
            set { m_CustomSplitEnablePairMD = value; }
        }
        
        [XmlIgnore]
        public Int32 m_CustomSplitMDPairedInterval = -1;
        [XmlIgnore]
        public Int32 CustomSplitMDPairedInterval
        {
            get { return m_CustomSplitMDPairedInterval; }
            set { m_CustomSplitMDPairedInterval = value; }
        }
        [XmlIgnore]
        public CrosstabsSummary m_CrosstabsSummary;
        [XmlIgnore]
        public CrosstabsSummary CrosstabsSummary
        {
            get { return m_CrosstabsSummary; }
            set { m_CrosstabsSummary = value; }
        }
        [XmlIgnore]
        public List<IntervalEstimates> m_CustomGroupsIntervalEstimates;
        [XmlIgnore]
        public List<IntervalEstimates> CustomGroupsIntervalEstimates
        {
            get { return m_CustomGroupsIntervalEstimates; }
            set { m_CustomGroupsIntervalEstimates = value; }
        }
        internal SerializedSpreadsheet ss_CustomSplitSummarySpreadsheet;
        [XmlIgnore]
        public SerializedSpreadsheet CustomSplitSummarySpreadsheet
        {
            get { return ss_CustomSplitSummarySpreadsheet; }
            set { ss_CustomSplitSummarySpreadsheet = value; }
        }
    }

    /// <summary>
    /// Keeps ObjectStore snapshots on two stacks: the undo stack holds states in the order they
    /// were added, and the do stack holds states moved off it by Undo.
    /// </summary>
    public class CustomSplitModificationHistory
    {
        [XmlIgnore]
        public Stack<ObjectStore> m_doStack = new Stack<ObjectStore>();
        [XmlIgnore]
        public Stack<ObjectStore> m_undoStack = new Stack<ObjectStore>();

        [XmlIgnore]
        public bool CanUndo {
            get
            {
                if (m_undoStack == null || m_undoStack.Count <= 0)
                    return false;
                else
                    return true;
            }
        }
        [XmlIgnore]
        public bool CanRedo
        {
            get
            {
                if (m_doStack == null || m_doStack.Count <= 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Pushes onto the undo stack; the do stack is left as it is.
        /// </summary>
        public void AddHistory(ObjectStore o)
        {
            m_undoStack.Push(o);
        }

        /// <summary>
        /// Example: after adding A then B, the undo stack is [A,B]. Undo moves B to the do stack,
        /// and Redo moves it back. Both do nothing when their source stack is empty.
        /// </summary>
        public void Undo()
        {
            if(CanUndo)
                m_doStack.Push(m_undoStack.Pop());
        }

        public void Redo()
        {
            if (CanRedo)
                m_undoStack.Push(m_doStack.Pop());
        }

        public void Clear()
        {
            m_doStack.Clear();
            m_undoStack.Clear();
        }
    }
    /// <summary>
    /// Serializable struct that is equivalent to a row in the woe interval estimates table
    /// </summary>
    public class IntervalEstimates
    {
        public Double WoE {get;set;}
        public Double DefaultRate {get;set;}
        public Double Goods {get;set;}
        public Double Bads {get;set;}
        public Double SomersD {get;set;}
        public Double PrChiSq {get;set;}
        public Double IV {get;set;}
        /// <summary>
        /// The string counterparts are stored alongside the doubles; nothing in this class keeps
        /// the two forms in step.
        /// </summary>
        public string str_WoE {get;set;}
        public string str_DefaultRate {get;set;}
        public string str_Goods {get;set;}
        public string str_Bads {get;set;}
    }
}
