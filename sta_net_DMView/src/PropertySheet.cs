/*
 * A templated control that builds a navigation tree from a collection of PropertyPage elements and
 * shows the selected node's page in a shared Grid. OnApplyTemplate fetches the template parts and
 * adds every page to the Grid. It creates a TreeViewItem for each page under the node whose header
 * matches the page's ParentNodeName, and links page and node through Tag. Selecting a node
 * collapses the old page, shows the new one, raises _AfterPropertyPageVisible and writes a
 * "Parent|Child" or plain header path to SelectedItem. Setting SelectedItem from outside searches
 * that path and selects the node. After each layout pass, pages whose SheetVisible is false are
 * removed from both the Grid and the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.View
{
    public class PropertySheet : Control
    {
        /// <summary>
        /// Both stay null until OnApplyTemplate. ShowTree, CollapseTree, CurrentHelpId and
        /// SetSelectedItem use _TreeView unchecked, so they need the template applied first.
        /// </summary>
        private TreeView _TreeView;
        private Grid _ContentPresenter;
        /// <summary>
        /// Every element is cast to PropertyPage and used without a null check in OnApplyTemplate
        /// and the layout pass, so the collection must hold only PropertyPages.
        /// </summary>
        private ObservableCollection<FrameworkElement> _PropertyPagesCollection = new ObservableCollection<FrameworkElement>();

        public static readonly DependencyProperty PropertyPagesCollectionProperty = DependencyProperty.Register(
            "PropertyPagesCollectionProperty", typeof(ObservableCollection<FrameworkElement>), typeof(PropertySheet), new PropertyMetadata(new ObservableCollection<FrameworkElement>()));

        /// <summary>
        /// Holds a node path, "Header" for a top-level node or "ParentHeader|Header" for a child,
        /// and binds two-way by default so tree selection flows back to the source.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(string), typeof(PropertySheet),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemValueChanged)) { BindsTwoWayByDefault = true });

        public static readonly DependencyProperty HelpIdProperty = DependencyProperty.Register(
            "HelpId", typeof(int), typeof(PropertySheet), new PropertyMetadata(1));

        /// <summary>
        /// Raised with the page each time a selection makes a page visible, after its Visibility
        /// has been set.
        /// </summary>
        public event EventHandler<PropertyPage> _AfterPropertyPageVisible;


        static PropertySheet()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertySheet), new FrameworkPropertyMetadata(typeof(PropertySheet)));
        }

        public ObservableCollection<FrameworkElement> PropertyPagesCollection
        {
            get => _PropertyPagesCollection;
            set => _PropertyPagesCollection = value;
        }

        private static void OnSelectedItemValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PropertySheet sheet = d as PropertySheet;
            if (sheet != null)
            {
                // Format turns a null value into an empty string, so clearing SelectedItem still
                // runs a search, which then looks for a node with an empty header.
                string nv = string.Format("{0}", e.NewValue);
                string ov = string.Format("{0}", e.OldValue);

                if (e.NewValue != e.OldValue)
                {
                    if (nv.Contains('|'))
                    {
                        string[] ss = nv.Split('|');
                        if (ss != null && ss.Length == 2)
                        {
                            // A path ending in one of the four listed tab names is redirected to
                            // the parent's "~" child. For example, "Net|" plus ID_SANNTabName_MLP
                            // becomes "Net|~".
                            if (ss[1] == Resource.ID_SANNTabName_MLPActivationFunctions || ss[1] == Resource.ID_SANNTabName_MLPRBF  || ss[1] == Resource.ID_SANNTabName_MLP || ss[1] == Resource.ID_SANNTabName_RBF )
                            {
                                nv = string.Format("{0}|{1}", ss[0], "~");
                            }
                        }
                    }

                    TreeViewItem tvi = sheet.SearchANode(nv);
                    if (tvi != null)
                    {
                        TreeViewHelper.SelectItem(sheet._TreeView, tvi);
                        // SelectItem finds nothing before the tree is laid out (no containers yet),
                        // so the node, which is its own container, is also selected directly.
                        tvi.IsSelected = true;
                    }
                }
            }
        }

        public string SelectedItem
        {
            get { return (string)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int HelpId
        {
            get { return (int)GetValue(HelpIdProperty); }
            set { SetValue(HelpIdProperty, value); }
        }

        /// <summary>
        /// Returns the HelpId of the page resolved for the selected node, which may be a sub node's
        /// page when the node's own page is empty. It falls back to the sheet's HelpId when nothing
        /// is selected or no page matches.
        /// </summary>
        public int CurrentHelpId
        {
            get
            {
                PropertyPage pp = GetPropertyPage(this._TreeView.SelectedItem);
                return pp != null ? pp.HelpId : this.HelpId;
            }
        }

        public void ShowTree()
        {
            this._TreeView.Visibility = Visibility.Visible;
        }

        public void CollapseTree()
        {
            this._TreeView.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Depth-first search by bare header text that ignores parents. The first match wins, so
        /// with duplicate headers under different parents the earliest node in tree order is
        /// returned. OnApplyTemplate and the layout pass use it to locate parents, since
        /// ParentNodeName holds one header and not a path.
        /// </summary>
        private void FindNode(string header, ItemCollection item, out TreeViewItem node)
        {
            if (item != null)
            {
                foreach (TreeViewItem tvi in item)
                {
                    if (tvi.Header != null && tvi.Header.ToString() == header)
                    {
                        node = tvi;
                        return;
                    }
                    else
                    {
                        this.FindNode(header, tvi.Items, out node);
                        if (node != null)
                        {
                            return;
                        }
                    }
                }
            }

            node = null;
        }

        /// <summary>
        /// Matches a path built like SelectedItem. Without '|', the bare header is compared at any
        /// depth. With '|', "Parent|Header" is compared, which only child nodes can produce because
        /// top-level nodes have no TreeViewItem parent. Example: "General|Advanced" matches an
        /// Advanced node directly under General.
        /// </summary>
        private TreeViewItem SearchANode(string header, ItemCollection items)
        {
            if (items != null)
            {
                for (int i = 0; i < items.Count;i++)
                {
                    TreeViewItem item = items[i] as TreeViewItem;
                    if (item != null && item.Header != null)
                    {
                        string fullheader = null;
                        if (!header.Contains('|'))
                        {
                            fullheader = string.Format("{0}", item.Header);
                        }
                        else
                        {
                            TreeViewItem parentitem = item.Parent as TreeViewItem;
                            if (parentitem != null)
                            {
                                fullheader = string.Format("{0}|{1}", parentitem.Header, item.Header);
                            }

                        }
                        if (fullheader == header)
                        {
                            return item;
                        }
                    }
                    if (item.Items.Count > 0)
                    {
                        TreeViewItem target = this.SearchANode(header, item.Items);
                        if (target != null)
                        {
                            return target;
                        }
                    }
                }
            }
            return null;

        }
        private TreeViewItem FindNode(string header)
        {
            TreeViewItem outnode = null; ;
            this.FindNode(header, this._TreeView.Items, out outnode);

            return outnode;
        }

        private TreeViewItem SearchANode(string header)
        {
            if (this._TreeView == null) //sanity check
            {
                return null;
            }

            return this.SearchANode(header, this._TreeView.Items);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this._TreeView = this.GetTemplateChild("_TreeView") as TreeView;
            this._ContentPresenter = this.GetTemplateChild("_ContentPresenter") as Grid;

            this._TreeView.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(_TreeView_SelectedItemChanged);
            if (this.PropertyPagesCollection != null)
            {
                // Pages are handled in collection order, so a parent page must come before its
                // children. A child whose parent header is not yet in the tree goes to the top
                // level.
                foreach (FrameworkElement element in this.PropertyPagesCollection)
                {
                    PropertyPage page = element as PropertyPage;
                    string parentNode = page.ParentNodeName as string;
                    string nodeName = page.NodeName;

                    this._ContentPresenter.Children.Add(element as UIElement);

                    TreeViewItem parentTviNode = null;
                    if (parentNode != null)
                    {
                        parentTviNode = this.FindNode(parentNode);
                    }
                    TreeViewItem tvi = new TreeViewItem();
                    tvi.Header = nodeName;
                    
                    tvi.IsExpanded = true;
                    // The page's Tag holds its node, which the PropertyPage callbacks and the
                    // layout pass rely on. Only child nodes get their page back in their own Tag.
                    page.Tag = tvi;

                    // Determine whether a node has been found
                    if (parentTviNode != null)
                    {
                        tvi.Tag = page;
                        parentTviNode.Items.Add(tvi);
                    }
                    else
                    {
                        // Add to the properties tree
                        this._TreeView.Items.Add(tvi);
                    }
                }
            }

            // With no SelectedItem yet, the first top-level node is selected. Having no
            // TreeViewItem parent, it yields just its header as the path.
            if (string.IsNullOrEmpty(SelectedItem) && this._TreeView != null && this._TreeView.Items.Count > 0)
            {
                TreeViewItem tv = this._TreeView.Items[0] as TreeViewItem;
                string current = null;
                if (tv != null)
                {
                    TreeViewItem parent = tv.Parent as TreeViewItem;
                    if (parent != null)
                    {
                        current = string.Format("{0}|{1}", parent.Header, tv.Header);

                    }
                    else
                    {
                        current = string.Format("{0}", tv.Header);
                    }

                    if (!string.IsNullOrEmpty(current))
                    {
                        this.SelectedItem = current;
                        tv.IsSelected = true;
                    }
                }

            }
            else if (!string.IsNullOrEmpty(SelectedItem))
            {
                // A SelectedItem set before the template existed found no tree, so its change
                // callback is replayed with a null old value to select the node now.
                OnSelectedItemValueChanged(this, new DependencyPropertyChangedEventArgs(SelectedItemProperty, null, SelectedItem));
            }

            this.LayoutUpdated += PropertySheet_LayoutUpdated;
        }

        private void PropertySheet_LayoutUpdated(object sender, EventArgs e)
        {
            if (this.PropertyPagesCollection != null)
            {
                foreach (FrameworkElement element in this.PropertyPagesCollection)
                {
                    PropertyPage page = element as PropertyPage;

                    // invisible
                    if (!page.SheetVisible)
                    {
                        string parentNode = page.ParentNodeName as string;
                        string nodeName = page.NodeName;

                        // This runs on every layout pass, so a page whose SheetVisible turns false
                        // later is also removed. The handler never puts a page back. Its node is
                        // taken from page.Tag, the node created in OnApplyTemplate.
                        this._ContentPresenter.Children.Remove(element as UIElement);

                        TreeViewItem parentTviNode = null;
                        if (parentNode != null)
                        {
                            parentTviNode = this.FindNode(parentNode);
                        }

                        // Determine whether a node has been found
                        if (parentTviNode != null)
                        {
                            parentTviNode.Items.Remove(page.Tag);
                        }
                        else
                        {
                            // remove from the properties tree
                            this._TreeView.Items.Remove(page.Tag);
                        }
                    }
                }
            }
        }

        private PropertyPage GetPropertyPage(object item)
        {
            if (item == null || item.GetType() != typeof(TreeViewItem))
            {
                return null;
            }

            TreeViewItem tviItem = item as TreeViewItem;
            // For a top-level node parentHeader stays null, and any page with the same NodeName
            // then matches whatever its ParentNodeName.
            TreeViewItem tviParent = (tviItem.Parent.GetType() == typeof(TreeViewItem)) ? tviItem.Parent as TreeViewItem : null;
            string header = tviItem.Header.ToString();
            string parentHeader = (tviParent != null) ? tviParent.Header.ToString() : null;

            foreach (FrameworkElement ppelem in PropertyPagesCollection)
            {
                if (ppelem != null)
                {
                    PropertyPage pp = ppelem as PropertyPage;

                    // Example: selecting child "Advanced" under "General" returns the page with
                    // NodeName Advanced and ParentNodeName General. If that page has no children,
                    // the result is the page resolved for the node's first sub node, recursively.
                    if (pp.NodeName == header)
                    {
                        if ((parentHeader == null) || (parentHeader == pp.ParentNodeName))
                        {
                            if (pp.HasContent)
                            {
                                return pp;
                            }
                            // A page without content falls back to the page of its first sub node.
                            else if ((tviItem.Items != null) && (tviItem.Items.Count > 0))
                            {
                                return GetPropertyPage(tviItem.Items[0]);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Toggles the page that GetPropertyPage resolves, so for an empty node the page of its
        /// first sub node is the one shown or collapsed.
        /// </summary>
        private void VisiblePropertyPage(object item, bool bVisible)
        {
            PropertyPage pp = GetPropertyPage(item);
            if (pp != null)
            {
                pp.Visibility = bVisible ? Visibility.Visible : Visibility.Collapsed;
                if (bVisible && _AfterPropertyPageVisible != null)
                {
                    _AfterPropertyPageVisible(this, pp);
                }
            }
        }

        private void _TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue != null)
            {
                if (e.OldValue != null)
                    VisiblePropertyPage(e.OldValue, false);

                VisiblePropertyPage(e.NewValue, true);

                TreeViewItem node = e.NewValue as TreeViewItem;
                if (node != null)
                {
                    TreeViewItem parent = node.Parent as TreeViewItem;
                    if (parent != null)
                    {
                        // Writing SelectedItem runs OnSelectedItemValueChanged, which searches
                        // this path and selects the node found. That is normally this node, but
                        // for the four listed tab names it is the parent's "~" child.
                        this.SelectedItem = string.Format("{0}|{1}", parent.Header, node.Header);
                    }
                    else
                    {
                        this.SelectedItem = string.Format("{0}", node.Header);
                    }
                }
            }
        }
        /// <summary>
        /// Walks the whole tree without stopping, so outnode ends as the last node in depth-first
        /// order whose header equals NodeName and whose TreeViewItem parent's header equals
        /// ParentNodeName. Top-level nodes never match.
        /// </summary>
        private void GetTreeNode(ItemCollection nodes, Object propertypage, ref TreeViewItem outnode)
        {
            if (propertypage == null || propertypage.GetType() != typeof(PropertyPage) || nodes == null)
            {
                return;
            }

            foreach (TreeViewItem tv in nodes)
            {
                if (tv.Header.Equals((propertypage as PropertyPage).NodeName) && tv.Parent != null && tv.Parent is TreeViewItem && (tv.Parent as TreeViewItem).Header.Equals((propertypage as PropertyPage).ParentNodeName))
                {
                    outnode = tv;
                }
                GetTreeNode(tv.Items, propertypage, ref outnode);
            }
        }

        /// <summary>
        /// Selects a child page's node through TreeViewHelper. A top-level page finds no node, so
        /// nothing changes.
        /// </summary>
        internal void SetSelectedItem(PropertyPage pp)
        {
            TreeViewItem outnode = null;
            this.GetTreeNode(this._TreeView.Items, pp, ref outnode);
            if (outnode != null)
            {
                this.SelectNode(outnode);
            }
        }

        private void SelectNode(TreeViewItem tvi)
        {
            // Any exception thrown while selecting is discarded, and the call simply returns.
            try
            {
                TreeViewHelper.SelectItem(this._TreeView, tvi);
            }
            catch
            {

            };
        }
    }
}
