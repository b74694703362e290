/*
 * System-view tree control that reveals preselected items after the dialog renders. With profiles,
 * it locates each profile's tree item, checks the items for its columns, copies their aggregation
 * types and expands the path down to it. Without profiles, it checks and reveals the folder of
 * each related unit operation. Paths are held as stacks of view-model items with the root on top.
 * They are walked one level per idle dispatcher pass, because a child's container exists only
 * after its parent has expanded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using ProcessDataExplorer.ViewModel;
using System.Windows.Controls;
using ProcessDataExplorer.Model;
using System;

namespace ProcessDataExplorer
{
    /// <summary>
    /// Interaction logic for ProcessDataExplorerCtrl.xaml
    /// Control of User Interface for System View of Process Data Explorer
    /// </summary>
    public partial class ProcessDataExplorerCtrl : UserControl
    {
        public ProcessDataExplorerCtrl()
        {
            this.InitializeComponent();
        }

        public void ExpandTree(List<Profile> profiles_to_preselect)
        {
            if (profiles_to_preselect != null && profiles_to_preselect.Count > 0)
            {
                var items = ProcessDataExplorerViewModel.GetInstance().SysViewItems.AllItems;

                foreach (var profile in profiles_to_preselect)
                {
                    var items_to_expand = new Stack<SysViewItemVM>();
                    var parent = profile.FindSysViewItem(items, null);
                    if (parent != null)
                    {
                        // For an external profile, its children are pushed before the ancestors,
                        // so they are popped only after the profile itself has been expanded.
                        if (parent.Model.ItemType == BatchGenealogy.Web.SysViewItemType.ExternalProfile)
                        {
                            foreach (var item in parent.Children)
                            {
                                items_to_expand.Push(item);
                            }
                        }

                        foreach (var column_item in profile.ColumnItems)
                        {
                            var current = column_item.FindSysViewItem(items, parent);
                            if (current != null)
                            {
                                current.CheckState = true;
                                current.AggregationTypes = column_item.AggregationTypes;
                            }
                        }
                        // Pushing from the item up to the root leaves the root on top, so popping
                        // yields the path from the root downward.
                        var item_ = parent;
                        while (item_ != null)
                        {
                            items_to_expand.Push(item_);
                            item_ = item_.Parent;
                        }

                        if (items_to_expand.Count > 0)
                        {
                            var item = items_to_expand.Pop();
                            // Only the root is looked up in the tree view itself; deeper items are
                            // looked up in the previous item's container.
                            var tvi = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
                            HelpExpandTree(tvi, items_to_expand);
                        }
                    }
                }
            }
            else
            {
                foreach (var unit_op_id in ProcessDataExplorerViewModel.GetInstance().RelatedUnitOps)
                {
                    var item = ProcessDataExplorerViewModel.GetInstance().FindSysViewItem(BatchGenealogy.Web.SysViewItemType.Folder, unit_op_id);
                    if (item != null)
                    {
                        item.CheckState = true;
                    }

                    var items_to_expand = new Stack<SysViewItemVM>();
                    while (item != null)
                    {
                        items_to_expand.Push(item);
                        item = item.Parent;
                    }

                    if (items_to_expand.Count > 0)
                    {
                        // Example: a folder two levels below the root is pushed as folder, parent,
                        // root. The root is popped here, and the parent and the folder follow on
                        // later idle passes.
                        item = items_to_expand.Pop();
                        var tvi = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
                        HelpExpandTree(tvi, items_to_expand);
                    }
                }
            }
        }

        /// <summary>
        /// Expands the node. While the node has items and the stack is not empty, it pops the next
        /// item and, at idle priority, looks up its container inside this node; otherwise the node
        /// is selected. A null container ends the walk without selecting anything.
        /// </summary>
        private void HelpExpandTree(TreeViewItem tvi, Stack<SysViewItemVM> items_to_expand)
        {
            if (tvi != null)
            {
                tvi.IsExpanded = true;
                if (tvi.Items.Count > 0 && items_to_expand.Count > 0)
                {
                    Action doexpand = new Action(() =>
                    {
                        var next = items_to_expand.Pop();
                        var tvi_ = (TreeViewItem)tvi.ItemContainerGenerator.ContainerFromItem(next);
                        HelpExpandTree(tvi_, items_to_expand);
                    });
                    treeView.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, doexpand);
                }
                else
                {
                    tvi.IsSelected = true;
                }
            }
        }
    }
}
