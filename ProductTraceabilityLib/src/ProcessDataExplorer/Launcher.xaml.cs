/*
 * Tree control of the launch dialog that either reveals and selects the view model's selected unit
 * operation or expands the first node at each level. WPF creates child item containers only after
 * a parent is expanded and laid out. For that reason, expansion either forces layout or defers
 * each next level to an idle dispatcher pass. Typed batch text is pushed into the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ProcessDataExplorer.ViewModel;

namespace ProcessDataExplorer
{
    using System;

    /// <summary>
    /// Interaction logic for Launcher.xaml
    /// </summary>
    public partial class Launcher : UserControl
    {
        public Launcher()
        {
            this.InitializeComponent();
        }

        public void ExpandTree()
        {
            LaunchTraceabilityViewModel model = (LaunchTraceabilityViewModel)this.DataContext;
            if (model.SelectedUnitOp != null)
            {
                ShowSelectedThing(treeView, model.SelectedUnitOp);
            }
            else
            {
                var it = treeView.ItemContainerGenerator;
                ItemCollection ic = treeView.Items;
                if (ic.Count > 0)
                {
                    HelpExpandTree((TreeViewItem)it.ContainerFromItem(ic[0]));
                }
            }
        }

        /// <summary>
        /// Expands the node, then queues expansion of its first child at idle priority so the
        /// child's container has been generated by then; a null container ends the chain.
        /// </summary>
        private void HelpExpandTree(TreeViewItem tvi)
        {
            if (tvi != null)
            {
                tvi.IsExpanded = true;
                if (tvi.Items.Count > 0)
                {
                    Action doexpand = new Action(() =>
                    {
                        HelpExpandTree((TreeViewItem)tvi.ItemContainerGenerator.ContainerFromItem(tvi.Items[0]));
                    });
                    treeView.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, doexpand);
                }
            }
        }

        /// <summary>
        /// Searches the given level first, matching items by reference. It then descends
        /// depth-first into each child that has items: it expands the child and calls UpdateLayout
        /// so the grandchild containers exist, and collapses it again when the match is not below
        /// it. Items without a generated container are skipped. Returns true once the match is
        /// selected.
        /// </summary>
        public static bool ShowSelectedThing(ItemsControl parentContainer, object ThingToFind)
        {
            foreach (var child in parentContainer.Items)
            {
                var tviChild = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(child);

                if (tviChild != null && child == ThingToFind)
                {
                    tviChild.IsSelected = true;
                    tviChild.BringIntoView();
                    return true;
                }
            }

            foreach (var child in parentContainer.Items)
            {
                var tviChild = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(child);
                if (tviChild != null)
                {
                    if (tviChild.Items.Count > 0)
                    {
                        tviChild.IsExpanded = true;
                        tviChild.UpdateLayout();
                        if (!ShowSelectedThing(tviChild, ThingToFind))
                        {
                            tviChild.IsExpanded = false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // OriginalSource is the TextBox that raised the change, whichever element handled the
            // event.
            TextBox tb = e.OriginalSource as TextBox;
            if (tb != null)
            {
                ((LaunchTraceabilityViewModel)this.DataContext).SelectedBatchesText = tb.Text;
            }
        }
    }
}
