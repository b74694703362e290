/*
 * Backs a filterable checklist popup that picks predictors for one action: rebin, apply bins or
 * unbounded intervals. The popup's open state is not stored here; it is read and written through a
 * Specifications flag chosen by PopupPlacementTarget. ItemsToFilter returns a freshly built,
 * wildcard-filtered copy of the full list, while SelectAll and ListItemClick keep the item check
 * boxes and the select-all box consistent. On OK, each visible checked state is copied by
 * reflection onto the PredictorVarInfo property named by PropertyToSelect, and then the popup is
 * closed. Parameters and PropertyToSelect must be set before OK is used.
 */
using System;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;
using System.Xml.Serialization;
using System.Reflection;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class Filter : ViewModelBase
    {
        private bool m_SelectAll;
        private ObservableCollection<ItemInfo> m_ItemsToFilter;
        private bool m_IsItemSelected;
        private string m_FilterText = "";
        string m_PopupPlacementTarget = "";

        /// <summary>
        /// Commands are wired here, so the RelayCommand properties exist from construction on;
        /// Parameters is still null at this point, so the ShowPopup assignment only raises a
        /// notification and stores nothing.
        /// </summary>
        public Filter(string pPopupPlacementTarget, bool pShowpopup)
        {
            PopupPlacementTarget = pPopupPlacementTarget;
            ShowPopup = pShowpopup;
            WireCommands();
        }

        [XmlIgnore]
        public string PopupPlacementTarget
        {
            get
            {
                return m_PopupPlacementTarget;
            }
            set
            {
                m_PopupPlacementTarget = value;
                OnPropertyChanged("PopupPlacementTarget");
            }
        }

        [XmlIgnore]
        public bool ShowPopup
        {
            get { return GetShowPopupFlagFromParameters(); }
            set
            {
                SetShowPopupFlagToParameters(value);

                OnPropertyChanged("ShowPopup");
            }
        }

        /// <summary>
        /// Maps the target name to one of three Specifications flags; an unrecognised target or a
        /// null Parameters reads as closed (false).
        /// </summary>
        internal bool GetShowPopupFlagFromParameters()
        {
            if (Parameters == null)
                return false;
            switch (PopupPlacementTarget)
            {
                case "RebinButton":
                    return Parameters.RebinVariables;
                case "ApplybinsButton":
                    return Parameters.ApplybinsVariables;
                case "UnboundedIntervalsButton":
                    return Parameters.UnboundedIntervalsVariables;
            }
            return false;
        }
        /// <summary>
        /// An unrecognised target or a null Parameters is ignored silently, so setting ShowPopup to
        /// true then still reads back false.
        /// </summary>
        internal void SetShowPopupFlagToParameters(bool value)
        {
            if (Parameters == null)
                return;
            switch (PopupPlacementTarget)
            {
                case "RebinButton":
                    Parameters.RebinVariables = value;
                    return;
                case "ApplybinsButton":
                    Parameters.ApplybinsVariables = value;
                    return;
                case "UnboundedIntervalsButton":
                    Parameters.UnboundedIntervalsVariables = value;
                    return;
            }
        }

        [XmlIgnore]
        public Specifications Parameters { get; set; }

        [XmlIgnore]
        public string PropertyToSelect { get; set; }

        [XmlIgnore]
        public string FilterText
        {
            get { return m_FilterText; }
            set
            {
                m_FilterText = value;
                // New search text resets SelectAll to true, which checks every item matching the
                // new text through SelectAllClick. m_FilterText is assigned first so that this
                // check uses the new text.
                SelectAll = true;
                OnPropertyChanged("FilterText");
                OnPropertyChanged("SelectAllText");
                OnPropertyChanged("FilterIcon");
                OnPropertyChanged("EnableFilterSearchButton");
                OnPropertyChanged("EnableFilterOKButton");

            }
        }
        [XmlIgnore]
        public bool SelectAll
        {
            get { return m_SelectAll; }
            set
            {
                m_SelectAll = value;
                // Pushes the value onto the visible items; ListItemClick writes m_SelectAll
                // directly instead, to avoid re-checking every item.
                SelectAllClick();
                OnPropertyChanged("SelectAll");
            }
        }

        [XmlIgnore]
        public ObservableCollection<ItemInfo> ItemsToFilter
        {
            get
            {
                // A new collection is built on every get. It holds the same ItemInfo objects as
                // the stored list, so IsSelected changes made through it reach m_ItemsToFilter,
                // but items added to or removed from it do not. An empty FilterText returns every
                // item.
                ObservableCollection<ItemInfo> tmpItemsToFilter = new ObservableCollection<ItemInfo>();
                if (m_ItemsToFilter!=null)
                {
                    foreach (var itemInfo in m_ItemsToFilter)
                    {
                        if (FilterText == "" || Funcs.WildcardMatchForWoEVariables(itemInfo.Name,FilterText))
                        {
                            tmpItemsToFilter.Add(itemInfo);
                        }
                    }
                }
                return tmpItemsToFilter;
            }
            set
            {
                m_ItemsToFilter = value;
                OnPropertyChanged("ItemsToFilter");
            }
        }
      
        [XmlIgnore]
        public bool IsItemSelected
        {
            get { return m_IsItemSelected; }
            set
            {
                m_IsItemSelected = value;
                OnPropertyChanged("IsItemSelected");
            }
        }
        [XmlIgnore]
        public bool EnableFilterSearchButton
        {
            get { return !String.IsNullOrEmpty(FilterText); }

        }

        [XmlIgnore]
        public bool EnableFilterOKButton
        {
            // Each read rebuilds the filtered list, so this is true only when the search text
            // matches at least one item.
            get { return ItemsToFilter != null && ItemsToFilter.Count > 0; }

        }
        [XmlIgnore]
        public string FilterIcon
        {
            get
            {
                return (!String.IsNullOrEmpty(FilterText) ? "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_CLEARSTYLES.bmp" : "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_MAGNIFYINGGLASS.BMP");
            }
        }
        [XmlIgnore]
        public string SelectAllText
        {
            get
            {
                return !String.IsNullOrEmpty(FilterText) ? Messages.ID_WOE_FILTERDIALOG_SELECTALLSEARCHRESULTS : Messages.ID_WOE_FILTERDIALOG_SELECTALL;
            }
        }

        [XmlIgnore]
        public RelayCommand FilterCancelCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FilterOKCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ListItemClickCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SearchCancelClickCommand { get; private set; }
        //Command Action for Cancel
        public void FilterCancel(object sender)
        {
            ClosePopup(sender);
        }
        //Command Action for OK
        public void FilterOK(object sender)
        {
            //Reflecting items to the UI
            if (Parameters != null && Parameters.Preds_List != null)
            {
                // Only items in the current filtered view are matched, so predictors hidden by
                // FilterText keep their values; matching is by exact name and stops at the first
                // hit.
                foreach (PredictorVarInfo predictorVarInfo in Parameters.Preds_List)
                {

                    foreach (ItemInfo itemInfo in ItemsToFilter)
                    {
                        if (predictorVarInfo.Name == itemInfo.Name)
                        {
                            //Reflection to set the value
                            SetPropertyValue(predictorVarInfo, itemInfo.IsSelected);
                            break;
                        }
                    }
                }
                //Enabling/Disabling ApplyBins Button depending On selection in the grid
                Parameters.EnableApplyBins = !Parameters.AllRebinPredictors();
                //for unbounded intervals
                if (Parameters.Preds_SelectedIndex >= 0 && PropertyToSelect == "UnboundedIntervals")
                {
                    // Refreshes the rules value from the selected grid row, so it shows any
                    // UnboundedIntervals change just written by reflection.
                    Parameters.RulesUnboundedForContPreds = Parameters.Preds_List[Parameters.Preds_SelectedIndex].UnboundedIntervals;
                }
                    

            }
            ClosePopup(sender);
        }
        //Command Action for manual selection of items in the list
        public void ListItemClick(object sender)
        {
            
            // Counts the visible checked items. If an unchecked item turns up while SelectAll is
            // on, SelectAll is cleared and the method returns without setting IsItemSelected.
            int currentcount = 0;
            ObservableCollection<ItemInfo> Items = ItemsToFilter;
            
            foreach (ItemInfo itemInfo in Items)
            {
                
                if (itemInfo.IsSelected)
                {
                    currentcount += 1;
                    
                }
                if (SelectAll && !itemInfo.IsSelected)
                {   //This flag is to block entering into SelectAllClick
                    m_SelectAll = false;
                    //Notify the select all button that the selectAll becomes false
                    OnPropertyChanged("SelectAll");
                    
                    return;
                }
            }

            // Example: 3 visible items all checked while SelectAll is off turns SelectAll on
            // without running SelectAllClick; with no visible items, 0 equals 0 and it is turned
            // on as well.
            if (currentcount == Items.Count && !SelectAll)
            {
                m_SelectAll = true;
                OnPropertyChanged("SelectAll");
            }
            IsItemSelected = true;
        }
        public void SearchCancelClick(object sender)
        {
            FilterText = "";
        }

        /// <summary>
        /// Uses the same wildcard test as ItemsToFilter, so only visible items change and hidden
        /// ones keep their state; the notification makes the view read the list again.
        /// </summary>
        public void SelectAllClick() 
        {
            if (m_ItemsToFilter == null)
                return;
            foreach (var itemInfo in m_ItemsToFilter)
            {
                if (FilterText == "" || Funcs.WildcardMatchForWoEVariables(itemInfo.Name, FilterText))
                {
                    itemInfo.IsSelected = SelectAll;

                }
            }
            OnPropertyChanged("ItemsToFilter");
        }
        //This function will Wire the commands to the ViewModel of this classo
        public void WireCommands()
        {
            FilterCancelCommand = new RelayCommand(FilterCancel);
            FilterOKCommand = new RelayCommand(FilterOK);
            ListItemClickCommand= new RelayCommand(ListItemClick);
            SearchCancelClickCommand = new RelayCommand(SearchCancelClick);
           
        }

        public void ClosePopup(object sender)
        {
            // Closing writes false into the Specifications flag for this target, which is the
            // value ShowPopup returns.
            ShowPopup = false;
         }


        /// <summary>
        /// PropertyToSelect must name a public property on the object's runtime type.
        /// Convert.ChangeType turns the value into that property's type. An unknown name leaves
        /// propInfo null, and the SetValue call then throws.
        /// </summary>
        public void SetPropertyValue(object pObject, object val)
        {
            PropertyInfo propInfo;
            propInfo = pObject.GetType().GetProperty(PropertyToSelect);
            propInfo.SetValue(pObject, Convert.ChangeType(val, propInfo.PropertyType),null);
        }

        
     
    }


    /// <summary>
    /// One entry in the filter list: Name is matched against the search text and the predictor
    /// names, and IsSelected is the check box state.
    /// </summary>
    public class ItemInfo : ViewModelBase
    {
        #region member variable region
        bool m_IsSelected;
        #endregion

        #region properties region
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }
        string m_Name = "";
        #endregion
    }
}
