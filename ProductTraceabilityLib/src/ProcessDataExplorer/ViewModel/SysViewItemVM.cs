/*
 * Wraps one system-view item for a WPF tree that runs in two modes, launch-traceability and
 * process-data-explorer. Mode decides how the item's checkbox, aggregation choices and
 * notifications behave. All nodes share one flat item list. Children are filtered from it on first
 * access and linked back to this node, while Parent can also be looked up by type and ids. Check
 * changes go through InternalSetCheckState, which notifies the singleton view model for the mode.
 * In explorer mode they also spread down to children, up to ancestors, and across to BatchId-type
 * siblings in weighted mode.
 */
using BatchGenealogy.Web;
using Microsoft.Win32;
using ProcessDataExplorer;
using ProcessDataExplorer.MVVMHelpers;
using ProcessDataExplorer.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace ProcessDataExplorer.ViewModel
{
    public class SysViewItemVM : ViewModelBase
    {
        #region Private Members

        /// <summary>
        /// A flat list of every item in the view, shared by reference among all the nodes built
        /// from it. Children and parents are found by filtering it on ids and item type, so it must
        /// already hold every node before Children or Parent is first read.
        /// </summary>
        private List<SysViewItemVM> _allItems;
        /// <summary>
        /// Null means the children have not been loaded yet. LoadChildren fills it once and never
        /// reloads it, so items added to the shared list later do not appear under a node whose
        /// children were already read.
        /// </summary>
        private List<SysViewItemVM> _children;
        /// <summary>
        /// Set either by the parent's LoadChildren or lazily by the Parent getter. The CheckState
        /// cascade reads this field directly, so changes only climb the tree once the link exists.
        /// </summary>
        private SysViewItemVM _parent;
        /// <summary>
        /// Three states: true, false, or null when the children are a mix of checked and unchecked.
        /// </summary>
        private Boolean? _check_state = false;
        private Boolean _isSelected;

        #endregion // Data

        #region Public Members

        public BatchGenealogy.Web.SysViewItem Model
        {
            get;
            private set;
        }

        public ModeEnum Mode
        {
            get;
            set;
        }

        #endregion // Data

        #region Constructor

        /// <summary>
        /// Only the node itself is set up here. Children and parent stay unresolved until Children
        /// or Parent is first read.
        /// </summary>
        public SysViewItemVM(BatchGenealogy.Web.SysViewItem model, List<SysViewItemVM> allItems, ModeEnum mode)
        {
            Model = model;
            Mode = mode;
            // Init children to not loaded.
            this._children = null;

            // The same list instance is kept, not copied, so every node filters the same
            // collection.
            this._allItems = allItems;
            this._parent = null;

            // Roles that carry values can take any aggregation. A stored None starts with Mean
            // checked. A stored Mode sets both the Mean and the Mode flags.
            if (model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement ||
                model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.StartTime ||
                model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.StopTime ||
                model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Weight ||
                model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Annotation)
            {
                // Each flag mirrors the stored aggregation type, except that a stored None or Mode
                // also sets Mean. Example: a Measurement stored as Mode ends with both Mean and
                // Mode set, so AggregationTypes reads back as [Mean, Mode].
                this.IsAggregationTypeMean = model.AggregationType == BatchGenealogy.Web.AggregationType.Mean ||
                    model.AggregationType == BatchGenealogy.Web.AggregationType.None ||
                    model.AggregationType == BatchGenealogy.Web.AggregationType.Mode;
                this.IsAggregationTypeMedian = model.AggregationType == BatchGenealogy.Web.AggregationType.Median;
                this.IsAggregationTypeMode = model.AggregationType == BatchGenealogy.Web.AggregationType.Mode;
                this.IsAggregationTypeStdDev = model.AggregationType == BatchGenealogy.Web.AggregationType.StdDev;
                this.IsAggregationTypeSum = model.AggregationType == BatchGenealogy.Web.AggregationType.Sum;
                this.IsAggregationTypeMin = model.AggregationType == BatchGenealogy.Web.AggregationType.Min;
                this.IsAggregationTypeMax = model.AggregationType == BatchGenealogy.Web.AggregationType.Max;
                this.IsAggregationTypeAll = model.AggregationType == BatchGenealogy.Web.AggregationType.All;
                this.IsAggregationTypeFirst = model.AggregationType == BatchGenealogy.Web.AggregationType.First;
                this.IsAggregationTypeLast = model.AggregationType == BatchGenealogy.Web.AggregationType.Last;
            }
            else
            {
                // Roles that carry no value allow only All, First, Last or Mode. Any other stored
                // type, such as Median or Mean, falls back to Mode.
                if (model.AggregationType == BatchGenealogy.Web.AggregationType.All)
                {
                    this.IsAggregationTypeAll = true;
                }
                else if (model.AggregationType == BatchGenealogy.Web.AggregationType.First)
                {
                    this.IsAggregationTypeFirst = true;
                }
                else if (model.AggregationType == BatchGenealogy.Web.AggregationType.Last)
                {
                    this.IsAggregationTypeLast = true;
                }
                else
                    this.IsAggregationTypeMode = true;
            }
        }

        /// <summary>
        /// Decide whether the folder child should be included in the child collection
        /// </summary>
        /// <returns></returns>
        private static Boolean IncludeFolderChild(SysViewItemVM item)
        {
            // Used only by folders in explorer mode. Folders and external or SVB profiles are
            // always kept. A standard profile is kept only when at least one of its children has
            // the Measurement role. Reading item.Children here loads that profile's children as a
            // side effect. Any other item type is left out.
            Boolean ret = false;

            if (item.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Folder ||
                item.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalProfile ||
                item.Model.ItemType == BatchGenealogy.Web.SysViewItemType.SVBProfile)
            {
                //All non-standard profiles.
                ret = true;
            }
            else if (item.Model.ItemType == BatchGenealogy.Web.SysViewItemType.StandardProfile)
            {
                //Only standard profiles with measurements
                foreach (SysViewItemVM svi in item.Children)
                {
                    if (svi.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        private Boolean SystemViewAlphabetical
        {
            get
            {
                // The default comes from the singleton view model for this node's mode. A
                // FolderSortMethod value in the current user's registry overrides it whenever the
                // key exists. The registry is read again on every access.
                bool alphaorder = true;

                if (this.Mode == ModeEnum.LaunchTraceabilityMode)
                    alphaorder = LaunchTraceabilityViewModel.GetInstance().SysViewAlphabeticalDefault;
                else
                    alphaorder = ProcessDataExplorerViewModel.GetInstance().SysViewAlphabeticalDefault;

                // If the key is missing, the mode default is used unchanged.
                RegistryKey rk1 = Registry.CurrentUser.OpenSubKey(@"Software\AlreRen\STATISTICA Enterprise Manager");

                if (rk1 != null)
                {
                    // When the value itself is missing, the mode default is passed in as 1
                    // (alphabetical) or 0. Example: default alphabetical and no stored value gives
                    // 1, so the result is true. A stored 0 gives false, and any other number gives
                    // true.
                    int sortsetting = (int)rk1.GetValue("FolderSortMethod", alphaorder ? 1 : 0);

                    if (sortsetting == 0)
                        return false;
                    else
                        return true;
                }
                else
                    return alphaorder;
            }
        }

        /// <summary>
        /// Loads the child items of this node from the list of all items.
        /// </summary>
        private void LoadChildren()
        {
            if (_children != null)
            {
                // Children are already loaded, skip loading
                return;
            }
            // Each item type selects its own kind of children. In launch mode a folder lists only
            // subfolders; in explorer mode a folder uses IncludeFolderChild. Profiles and queries
            // list their own column kinds within the same FolderId and skip items whose role is
            // None. Every branch assigns a list, including the empty default, so _children is
            // never null afterwards and later calls return at the check above.
            switch (this.Model.ItemType)
            {
                case BatchGenealogy.Web.SysViewItemType.Folder:
                    {
                        if (this.Mode == ModeEnum.LaunchTraceabilityMode)
                        {
                            if (this.SystemViewAlphabetical)
                            {
                                // Alphabetical order uses SysViewItemVMComp, which sorts by the
                                // item type's enum value first and then by name.
                                this._children = _allItems.
                                    Where(x => x.Model.ParentId == this.Model.Id &&
                                                x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Folder).
                                                    OrderBy(x => x, new SysViewItemVMComp()).ToList();
                            }
                            else
                            {
                                // Without alphabetical sorting, children keep the order they have
                                // in the shared list.
                                this._children = _allItems.
                                    Where(x => x.Model.ParentId == this.Model.Id &&
                                                x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Folder).ToList();
                            }
                        }
                        else
                        {
                            // Here both subfolders and profiles are listed, subject to
                            // IncludeFolderChild, so a standard profile without any Measurement
                            // child does not appear.
                            if (this.SystemViewAlphabetical)
                            {
                                this._children = _allItems.
                                    Where(x => x.Model.ParentId == this.Model.Id &&
                                        (IncludeFolderChild(x))).
                                            OrderBy(x => x, new SysViewItemVMComp()).ToList();
                            }
                            else
                            {
                                this._children = _allItems.
                                    Where(x => x.Model.ParentId == this.Model.Id &&
                                            IncludeFolderChild(x)).ToList();
                            }
                        }

                        break;
                    }
                case BatchGenealogy.Web.SysViewItemType.ExternalProfile:
                    {
                        if (this.SystemViewAlphabetical)
                        {
                            // An external profile's children are its queries. They must match both
                            // this profile's Id, through ParentId, and its FolderId.
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalQuery).
                                    OrderBy(x => x, new SysViewItemVMComp()).ToList();
                        }
                        else
                        {
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalQuery).ToList();
                        }
                        break;
                    }
                case BatchGenealogy.Web.SysViewItemType.StandardProfile:
                    {
                        if (SystemViewAlphabetical)
                        {
                            // A standard profile lists its characteristics and labels, leaving out
                            // those whose traceability role is None.
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && (x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Characteristic ||
                                    x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Label)
                                && x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).
                                    OrderBy(x => x, new SysViewItemVMComp()).ToList();
                        }
                        else
                        {
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && (x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Characteristic ||
                                    x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.Label)
                                && x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).ToList();
                        }
                        break;
                    }
                case BatchGenealogy.Web.SysViewItemType.SVBProfile:
                    {
                        if (SystemViewAlphabetical)
                        {
                            // An SVB profile lists only SVBProfileColumn items that have a role.
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.SVBProfileColumn &&
                                x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).
                                    OrderBy(x => x, new SysViewItemVMComp()).ToList();
                        }
                        else
                        {
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.SVBProfileColumn &&
                                x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).ToList();
                        }
                        break;
                    }
                case BatchGenealogy.Web.SysViewItemType.ExternalQuery:
                    {
                        if (SystemViewAlphabetical)
                        {
                            // A query's columns must also have a ProfileId equal to this query's
                            // ParentId, which is the external profile above it. This ties each
                            // column to this query inside that profile.
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.ProfileId == this.Model.ParentId
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalColumn
                                && x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).
                                    OrderBy(x => x, new SysViewItemVMComp()).ToList();
                        }
                        else
                        {
                            this._children = _allItems.
                                Where(x => x.Model.ParentId == this.Model.Id
                                && x.Model.ProfileId == this.Model.ParentId
                                && x.Model.FolderId == this.Model.FolderId
                                && x.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalColumn
                                && x.Model.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.None).ToList();
                        }

                        break;
                    }
                default:
                    {
                        // This item doesn't have any children
                        this._children = new List<SysViewItemVM>();
                        break;
                    }
            }

            // The back-link is what lets CheckState and SetCheckStateFromChildren climb the tree
            // without going through the Parent lookup.
            if (this._children != null)
            {
                // Assign 'this' as the parent of each child
                foreach (SysViewItemVM child in this._children)
                {
                    child._parent = this;
                }
            }
        }

        #endregion // Constructor

        #region Public Methods

        /// <summary>
        /// Returns the first item, in enumeration order, that has the given Id and ItemType, or
        /// null when nothing matches. A parentId of 0 turns the ParentId filter off, so a parent id
        /// of 0 cannot be used to narrow the search. Example: type Folder, id 7, parentId 3 matches
        /// only a folder with Id 7 and ParentId 3.
        /// </summary>
        public static SysViewItemVM FindSysViewItem(IEnumerable<SysViewItemVM> all_items, BatchGenealogy.Web.SysViewItemType type, int id, int parentId = 0)
        {
            List<SysViewItemVM> temp;
            if(parentId == 0)
            {
                temp = all_items.
                Where(x => x.Model.Id == id &&
                            x.Model.ItemType == type).
                                       ToList();
            }
            else
            {
                 temp = all_items.
                 Where(x => x.Model.Id == id &&
                            x.Model.ParentId == parentId &&
                            x.Model.ItemType == type).
                                       ToList();
            }

            // An empty result gives null rather than an exception, and callers such as Parent rely
            // on that.
            if (temp == null || temp.Count == 0)
                return null;

            return temp[0];
        }

        /// <summary>
        /// Searches the whole shared list, not just this node's subtree.
        /// </summary>
        public SysViewItemVM FindSysViewItem(BatchGenealogy.Web.SysViewItemType type, int id, int parentid = 0)
        {
            return FindSysViewItem(_allItems, type, id, parentid);
        }

        /// <summary>
        /// A depth-first search. It checks the direct children first, then searches each child's
        /// subtree in order, and stops at the first match. No ParentId filter is used. Reading
        /// Children at every level loads each subtree it visits.
        /// </summary>
        public SysViewItemVM FindDescendantSysViewItem(BatchGenealogy.Web.SysViewItemType type, int id)
        {
            SysViewItemVM ret = FindSysViewItem(this.Children, type, id);

            if(ret == null)
            {
                foreach(SysViewItemVM child in this.Children)
                {
                    ret = child.FindDescendantSysViewItem(type, id);
                    if (ret != null)
                        break;
                }
            }

            return ret;
        }

        #endregion

        public SysViewItemVM Parent
        {
            get
            {
                // Resolved only when no parent has linked itself through LoadChildren. Folders and
                // profiles sit under a folder, queries under an external profile, characteristics
                // and labels under a standard profile, and SVB columns under an SVB profile. Any
                // other type, or no match, leaves the field null, so the lookup runs again on the
                // next read.
                if (_parent == null)
                {
                    // Load parent
                    switch (this.Model.ItemType)
                    {
                        case BatchGenealogy.Web.SysViewItemType.Folder:
                        case BatchGenealogy.Web.SysViewItemType.ExternalProfile:
                        case BatchGenealogy.Web.SysViewItemType.StandardProfile:
                        case BatchGenealogy.Web.SysViewItemType.SVBProfile:
                            _parent = FindSysViewItem(BatchGenealogy.Web.SysViewItemType.Folder, this.Model.ParentId);
                            break;
                        case BatchGenealogy.Web.SysViewItemType.ExternalQuery:
                            _parent = FindSysViewItem(BatchGenealogy.Web.SysViewItemType.ExternalProfile, this.Model.ParentId);
                            break;
                        case BatchGenealogy.Web.SysViewItemType.ExternalColumn:
                            // The column's ProfileId is passed as the parent filter, so the query
                            // found must belong to the same external profile as the column.
                            _parent = FindSysViewItem(BatchGenealogy.Web.SysViewItemType.ExternalQuery,
                                this.Model.ParentId, this.Model.ProfileId);
                            break;
                        case BatchGenealogy.Web.SysViewItemType.Characteristic:
                        case BatchGenealogy.Web.SysViewItemType.Label:
                            _parent = FindSysViewItem(BatchGenealogy.Web.SysViewItemType.StandardProfile, this.Model.ParentId);
                            break;
                        case BatchGenealogy.Web.SysViewItemType.SVBProfileColumn:
                            _parent = FindSysViewItem(BatchGenealogy.Web.SysViewItemType.SVBProfile, this.Model.ParentId);
                            break;
                    }
                }

                return _parent;
            }
        }

        #region Children

        /// <summary>
        /// Returns the logical child items of this object.
        /// </summary>
        public IEnumerable<SysViewItemVM> Children
        {
            get
            {
                // Loads on the first read. After that the same list instance is returned each
                // time.
                if (this._children == null)
                    this.LoadChildren();
                return this._children;
            }
        }

        #endregion // Children

        #region IsSelected

        /// <summary>
        /// Gets/sets whether the TreeViewItem 
        /// associated with this object is selected.
        /// </summary>
        public Boolean IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The value is stored and announced even when it has not changed.
                _isSelected = value;
                RaisePropertyChanged(SysViewItemVM.IsSelectedPropertyName);

                // Only becoming selected in explorer mode triggers the view model's aggregation
                // refresh. Deselecting just raises the property change.
                if (Mode == ModeEnum.ProcessDataExplorerMode &&
                    _isSelected == true)
                    ProcessDataExplorerViewModel.GetInstance().OnAggregationOptionsChange();
            }
        }

        /// <summary>
        /// Raised when IsSelected property changes.
        /// </summary>
        public const string IsSelectedPropertyName = "IsSelected";

        #endregion // IsSelected


        #region Aggregation Types

        /// <summary>
        /// The ten aggregation flags are plain auto-properties with no change notification. They
        /// are set by the constructor and by AggregationTypes, and several can be true at once.
        /// </summary>
        public Boolean IsAggregationTypeMean
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeMedian
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeSum
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeMin
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeMax
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeMode
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeAll
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeStdDev
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeFirst
        {
            get;
            set;
        }

        public Boolean IsAggregationTypeLast
        {
            get;
            set;
        }

        /// <summary>
        /// Resets all ten flags. The AggregationTypes setter calls this first, so a new list
        /// replaces the old selection instead of adding to it.
        /// </summary>
        public void ClearAggregationTypes()
        {
            this.IsAggregationTypeMean = false;
            this.IsAggregationTypeMedian = false;
            this.IsAggregationTypeSum = false;
            this.IsAggregationTypeMin = false;
            this.IsAggregationTypeMax = false;
            this.IsAggregationTypeMode = false;
            this.IsAggregationTypeAll = false;
            this.IsAggregationTypeStdDev = false;
            this.IsAggregationTypeFirst = false;
            this.IsAggregationTypeLast = false;
        }

        public List<AggregationType> AggregationTypes
        {
            set
            {
                ClearAggregationTypes();

                // A null or empty list picks a default by role: Mean for Measurement, StartTime,
                // StopTime and Weight, and Mode for every other role. Only the non-empty branch
                // below notifies the explorer view model, and it does so after all flags are set.
                if (value == null || value.Count == 0)
                {
                    if (this.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement ||
                        this.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.StartTime ||
                        this.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.StopTime ||
                        this.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Weight)
                        this.IsAggregationTypeMean = true;
                    else
                        this.IsAggregationTypeMode = true;
                }
                else
                {
                    // A value repeated in the list just sets the same flag again. Values outside
                    // the ten listed cases set nothing.
                    foreach (BatchGenealogy.Web.AggregationType aggType in value)
                    {
                        switch (aggType)
                        {
                            case AggregationType.Mean:
                                IsAggregationTypeMean = true;
                                break;

                            case AggregationType.Median:
                                IsAggregationTypeMedian = true;
                                break;

                            case AggregationType.Mode:
                                IsAggregationTypeMode = true;
                                break;

                            case AggregationType.StdDev:
                                IsAggregationTypeStdDev = true;
                                break;

                            case AggregationType.Sum:
                                IsAggregationTypeSum = true;
                                break;

                            case AggregationType.Min:
                                IsAggregationTypeMin = true;
                                break;

                            case AggregationType.Max:
                                IsAggregationTypeMax = true;
                                break;

                            case AggregationType.All:
                                IsAggregationTypeAll = true;
                                break;

                            case AggregationType.First:
                                IsAggregationTypeFirst = true;
                                break;

                            case AggregationType.Last:
                                IsAggregationTypeLast = true;
                                break;
                        }
                    }

                    if (Mode == ModeEnum.ProcessDataExplorerMode)
                        ProcessDataExplorerViewModel.GetInstance().OnAggregationOptionsChange();
                }
            }

            get
            {
                // Builds the list in a fixed order — Mean, Median, Sum, Min, Max, Mode, All,
                // StdDev, First, Last — whatever order the setter was given. Example: setting
                // [Max, Mean] reads back as [Mean, Max].
                List<BatchGenealogy.Web.AggregationType> retval = new List<BatchGenealogy.Web.AggregationType>();

                if (this.IsAggregationTypeMean)
                    retval.Add(BatchGenealogy.Web.AggregationType.Mean);

                if (this.IsAggregationTypeMedian)
                    retval.Add(BatchGenealogy.Web.AggregationType.Median);

                if (this.IsAggregationTypeSum)
                    retval.Add(BatchGenealogy.Web.AggregationType.Sum);

                if (this.IsAggregationTypeMin)
                    retval.Add(BatchGenealogy.Web.AggregationType.Min);

                if (this.IsAggregationTypeMax)
                    retval.Add(BatchGenealogy.Web.AggregationType.Max);

                if (this.IsAggregationTypeMode)
                    retval.Add(BatchGenealogy.Web.AggregationType.Mode);

                if (this.IsAggregationTypeAll)
                    retval.Add(BatchGenealogy.Web.AggregationType.All);

                if (this.IsAggregationTypeStdDev)
                    retval.Add(BatchGenealogy.Web.AggregationType.StdDev);

                if (this.IsAggregationTypeFirst)
                    retval.Add(BatchGenealogy.Web.AggregationType.First);

                if (this.IsAggregationTypeLast)
                    retval.Add(BatchGenealogy.Web.AggregationType.Last);

                // When no flag is set, a Measurement falls back to Mean and every other role to
                // Mode, so the returned list always has at least one entry.
                if (retval.Count == 0)
                {
                    if (this.Model.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement)
                        retval.Add(BatchGenealogy.Web.AggregationType.Mean);
                    else
                        retval.Add(BatchGenealogy.Web.AggregationType.Mode);
                }

                return retval;
            }
        }

        #endregion

        #region CheckState

        /// <summary>
        /// Get/set whether the Checkbox associated with this object is checked.
        /// </summary>
        public Boolean? CheckState
        {
            get { return _check_state; }
            set
            {
                // The new value is stored and announced first, so the sibling scan below already
                // sees this item's new state. In launch mode nothing else happens.
                this.InternalSetCheckState(value);

                if (this.Mode == ModeEnum.ProcessDataExplorerMode)
                {
                    // If the user has selected or deselected this checkbox then  
                    // update the checkbox for all children to match.
                    this.SetChildrenCheckState();

                    // If we have a valid parent, then we need to go through all of the parent items to 
                    // ensure that their state properly represents all of the children or a mixture thereof.
                    if(_parent != null)
                    {
                        //Checks in sibling checkboxes force Batch ID check
                        if (ProcessDataExplorerViewModel.GetInstance().OperationMode == OperationModeEnum.Weighted)
                        {
                            //Checks in sibling checkboxes force Batch ID check based on sibling check state - grouping is relaxed
                            //if there are more than one non-batchid check that is false, then when unchecking, Batch ID is still checked
                            //if there are more than one non-batchid check that is true, then when checking, Batch ID is also checked
                            if (this.Model.ItemType == SysViewItemType.Characteristic ||
                                this.Model.ItemType == SysViewItemType.Label ||
                                this.Model.ItemType == SysViewItemType.ExternalColumn ||
                                this.Model.ItemType == SysViewItemType.SVBProfileColumn) //parent of checked character is queried or standard or SVB profile
                            {
                                // Becomes true if any sibling other than a BatchId,
                                // PreviousBatchId or Weight item is checked, and this item counts
                                // too. Example: a profile with BatchId, A and B. Checking A sets
                                // BatchId true. Unchecking A while B is still checked keeps it
                                // true. Unchecking both sets it false. A mixed (null) sibling does
                                // not count as checked.
                                Boolean foundcheckedsibling = false;
                                foreach (SysViewItemVM sibling in _parent.Children)
                                {
                                    //if a sibling with the defining trace role is checked
                                    if ( (sibling.Model.TraceabilityRole != TraceabilityRole.BatchId) && 
                                        (sibling.Model.TraceabilityRole != TraceabilityRole.PreviousBatchId) && 
                                        (sibling.Model.TraceabilityRole != TraceabilityRole.Weight))
                                    {
                                        if (sibling._check_state == true)
                                            foundcheckedsibling = true;
                                    }
                                }

                                foreach (SysViewItemVM sibling in _parent.Children)
                                {
                                    // Skipping this item stops a click on a BatchId-type item from
                                    // being overwritten straight away. These siblings are set
                                    // through InternalSetCheckState, so their change does not
                                    // spread further on its own.
                                    if (sibling != this)
                                    {
                                        if (sibling.Model.TraceabilityRole == TraceabilityRole.BatchId ||
                                            sibling.Model.TraceabilityRole == TraceabilityRole.PreviousBatchId ||
                                            sibling.Model.TraceabilityRole == TraceabilityRole.Weight)
                                        {
                                            //repair Batch ID check state in sibling
                                            sibling.InternalSetCheckState(foundcheckedsibling);
                                        }
                                    }
                                }
                            }
                        }
                        // Runs for every explorer-mode change that has a linked parent, weighted
                        // or not, so the ancestors recompute after both the downward and the
                        // sideways updates.
                        _parent.SetCheckStateFromChildren();
                    }
                }
            }
        }
        
        /// <summary>
        /// If previously forced Batch ID check needs to be resolved, it's done here rather than being raised by the Parent
        /// </summary>
        public void UpdateCheckState()
        {
            // In weighted mode, a BatchId, PreviousBatchId or Weight item is forced to checked
            // when its parent is checked or mixed. It is never unchecked here. Parent is read
            // through the property, so it may be looked up from the shared list. The forced change
            // notifies the view model but does not spread to other items.
            if (ProcessDataExplorerViewModel.GetInstance().OperationMode == OperationModeEnum.Weighted)
            {
                if (this.Model.TraceabilityRole == TraceabilityRole.BatchId ||
                    this.Model.TraceabilityRole == TraceabilityRole.PreviousBatchId ||
                    this.Model.TraceabilityRole == TraceabilityRole.Weight)
                {
                    //drop the undefined state
                    if (this.Parent.CheckState == true || !this.Parent.CheckState.HasValue)
                        this.InternalSetCheckState(true);
                }
            }
        }

        public void OnOperationModeChanged()
        {
            // Only explorer-mode items react. They repair any forced checks and tell the view to
            // read CheckboxEnabled again, because its value depends on the operation mode.
            if (this.Mode == ModeEnum.ProcessDataExplorerMode)
            {
                UpdateCheckState();
                RaisePropertyChanged(SysViewItemVM.CheckboxEnabledPropertyName);
            }
        }

        public Boolean CheckboxEnabled
        {
            get
            {
                // Items with the BatchId, PreviousBatchId or Weight role are locked in weighted
                // explorer mode, because CheckState sets their check from their siblings. Every
                // other combination of mode and role stays enabled.
                bool retval = true;

                if (this.Mode == ModeEnum.ProcessDataExplorerMode && ProcessDataExplorerViewModel.GetInstance().OperationMode == OperationModeEnum.Weighted)
                {
                    if (this.Model.TraceabilityRole == TraceabilityRole.BatchId ||
                        this.Model.TraceabilityRole == TraceabilityRole.PreviousBatchId ||
                        this.Model.TraceabilityRole == TraceabilityRole.Weight)
                    {
                        retval = false;
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Raised when CheckboxEnabled property changes.
        /// </summary>
        public const string CheckboxEnabledPropertyName = "CheckboxEnabled";

        private void InternalSetCheckState(Boolean? state)
        {
            // Returns early when the value has not changed, so repeated cascades do not raise
            // duplicate notifications.
            if (_check_state == state)
                return;

            // The previous value is kept so the view model receives both the old and the new
            // state.
            Boolean? old_state = _check_state;

            _check_state = state;

            RaisePropertyChanged(SysViewItemVM.CheckStatePropertyName);

            // The notification goes to the singleton for this node's mode. Children, siblings and
            // the parent are not touched here; the callers handle that.
            if (Mode == ModeEnum.LaunchTraceabilityMode)
                 LaunchTraceabilityViewModel.GetInstance().OnSysViewItemChecked(this, old_state, state);
            else
                ProcessDataExplorerViewModel.GetInstance().OnSysViewItemChecked(this, old_state, state);
        }

        /// <summary>
        /// Recursively set the children check state to match the current object's state.
        /// </summary>
        private void SetChildrenCheckState()
        {
            // Loads the children if needed, so the whole subtree below is set, level by level.
            if (this._children == null)
                this.LoadChildren();

            // If this node has no children then skip this step.
            if (this._children == null || !this._check_state.HasValue)
                return;

            // A child that already has the state raises nothing, but its own children are still
            // visited.
            foreach (SysViewItemVM svi in this._children)
            {
                svi.InternalSetCheckState(_check_state);
                svi.SetChildrenCheckState();
            }
        }

        /// <summary>
        /// Update the check state based on the state of the children, 3 states are possible here.
        /// 1. All children are checked -> CheckState = True
        /// 2. All children are unchecked -> CheckState = False
        /// 3. Some children are checked other unchecked -> CheckState = null
        /// </summary>
        private Boolean? GetCheckStateFromChildren()
        {
            // Looks only at children that are already loaded. A leaf, or a node whose children
            // were never read, keeps its own state. Examples: [true, true] gives true, [false,
            // false] gives false, [true, false, true] gives null, and a null first child gives
            // null straight away.
            if (_children == null || _children.Count == 0)
                return _check_state; // If this node has no children then keep its own state

            Boolean? first_check_state = _children[0]._check_state;

            // If the first node has no state, return no state
            if (!first_check_state.HasValue)
                return null;

            for (int i = 1; i < _children.Count; i++)
                
                //if any sibling doesn't match the first sibling, then return no state
                if (first_check_state != _children[i]._check_state)
                    return null;

            return first_check_state; // Return first overall state
        }

        private void SetCheckStateFromChildren()
        {
            // Recomputes this node and then each ancestor up to the root through the _parent
            // links. Each step notifies only when its value actually changes.
            this.InternalSetCheckState(this.GetCheckStateFromChildren());
            
            if (this._parent != null)
                _parent.SetCheckStateFromChildren();
        }

        /// <summary>
        /// Tells whether to show Checkboxes depending on type
        /// </summary>
        public Visibility CheckboxVisibility
        {
            get
            {
                if(this.Mode == ModeEnum.LaunchTraceabilityMode)
                {
                    //By default - the checkboxes should be visible only on Unit Operation folders, profiles 
                    //can only be added through those. When a profile is added, it needs to have at least one item enabled.
                    //If there is only one enabled item in a profile, the checkbox is disabled.
                    if(this.Model.ItemType != SysViewItemType.Folder || !this.Model.IsUnitOperation)
                        return Visibility.Collapsed;
                    else
                        return Visibility.Visible;
                }
                else
                {
                    //All profiles and items are checkable, folders are not.
                    if(this.Model.ItemType != SysViewItemType.Folder)
                        return Visibility.Visible;
                    else
                        return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Raised when CheckState property changes.
        /// </summary>
        public const string CheckStatePropertyName = "CheckState";

        #endregion // IsChecked

        /// <summary>
        /// Returns type of object images
        /// </summary>
        public string Image
        {
            get
            {
                // Maps the item type to a pack URI for an image stored in the
                // ProductTraceabilityLib assembly.
                switch (this.Model.ItemType)
                {
                    case SysViewItemType.Folder:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/folder.png";
                    case SysViewItemType.ExternalProfile:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/data.png";
                    case SysViewItemType.SVBProfile:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/svbdata.png";
                    case SysViewItemType.ExternalQuery:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/query.png";
                    case SysViewItemType.StandardProfile:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/DataEntry.png";
                    case SysViewItemType.ExternalColumn:
                    case SysViewItemType.SVBProfileColumn:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/column.png";
                    case SysViewItemType.Characteristic:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/char.png";
                    case SysViewItemType.Label:
                        return "pack://application:,,,/ProductTraceabilityLib;component/Images/label.png";
                }

                // Any item type without a case above gets an empty string.
                return "";
            }
        }
        #region SysViewItemVMComp comparator class

        /// <summary>
        /// An SysViewItemVMComp instance is an object that defines
        /// a comparison stategy between two <see cref="SysViewItemVM"/>s.  It is
        /// used for sorting collections of data generated in this
        /// project.  Items are ordered by type first, then by name.
        /// </summary>
        internal class SysViewItemVMComp : IComparer<SysViewItemVM> {

            #region IComparer interface

            /// <summary>
            /// IComparer interface method; returns an integer describing
            /// how one <see cref="SysViewItemVM"/> compares to another.
            /// </summary>
            /// <param name="item1">
            /// The first <see cref="SysViewItemVM"/> to be compared.
            /// </param>
            /// <param name="item2">
            /// The second <see cref="SysViewItemVM"/> to be compared.
            /// </param>
            /// <returns>
            /// 0 if the two items are deemed the same w/r/t the sort order
            /// and field;
            /// a positive integer if <paramref name="item1"/> occurs after
            /// <paramref name="item2"/>;
            /// a negative integer if <paramref name="item2"/> occurs after
            /// <paramref name="item1"/>.
            /// </returns>
            public int Compare(SysViewItemVM item1, SysViewItemVM item2) {
                
                // Items of different types are ordered by the difference of their enum values, so
                // the lower underlying value sorts first. Items of the same type compare by Name
                // with string.CompareTo, which uses the current culture. Example: two folders
                // named b and a sort as a, b.
                if(item1.Model.ItemType != item2.Model.ItemType)
                {
                    return item1.Model.ItemType - item2.Model.ItemType;
                }
                else
                    return item1.Model.Name.CompareTo(item2.Model.Name);
            }

            #endregion
       }
        #endregion
    }

    /// <summary>
    /// Simple collection of SysViewItemVM with notification on SelectedItem changed
    /// </summary>
    public class SysViewItemVMCollection : ObservableCollection<SysViewItemVM>, INotifyPropertyChanged
    {
        #region Public Members

        /// <summary>
        /// The current selection. It starts as null and is compared by reference before a change is
        /// raised.
        /// </summary>
        private SysViewItemVM _selectedItem = null;

        public SysViewItemVM SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                // Assigning the same instance again raises nothing.
                if (_selectedItem == value)
                    return;
                _selectedItem = value;
                RaisePropertyChanged(SysViewItemVMCollection.SelectedItemPropertyName);
            }
        }

        /// <summary>
        /// Raised when SelectedItem property changes.
        /// </summary>
        public const string SelectedItemPropertyName = "SelectedItem";
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied into a local before the null test, so the test and the call
            // use the same delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        #endregion
    }
}
