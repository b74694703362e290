using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Expands nodes and selects items even when their containers are not generated yet, by waiting
    /// for the generator to finish.
    /// </summary>
    public static class TreeViewHelper
    {
        /// <summary>
        /// Will make sure that all tree view items including any child items are
        /// fully expanded
        /// </summary>
        /// <param name="treeView"></param>
        public static void ExpandAll(this TreeView treeView)
        {
            ExpandSubContainers(treeView);
        }

        /// <summary>
        /// Selects a specific item on a treeview by actually instantiating
        /// - Selecting a top level item
        /// - Iteratively exploring each item and forcing it to expand until we find the child item
        ///   we're looking for.
        ///
        /// Due to the async nature of populating treeviews you need to pass in a data item
        /// rather than a TreeViewItem. TreeViewItems that are not shown because
        /// their parents are collapsed do not have their ItemsContainers generated and so
        /// can't be found.
        /// </summary>
        /// <param name="treeView">TreeView to work on</param>
        /// <param name="item">The actual item from the selected treeview</param>
        public static void SelectItem(this TreeView treeView, object item)
        {
            ExpandAndSelectItem(treeView, item);
        }

        /// <summary>
        /// Iterate up and back down the tree starting at the lowest child and setting
        /// Expanded=true on each node until we find the specified item and select it.
        /// </summary>
        /// <param name="parentContainer">a tree view or tree view item</param>
        /// <param name="itemToSelect">item to select</param>
        /// <returns>true if item is found</returns>
        static bool ExpandAndSelectItem(ItemsControl parentContainer, object itemToSelect)
        {
            // See if any of the items at this level match by directly accessing the items
            foreach (object curChildItem in parentContainer.Items)
            {

                // All direct children are checked before any child is descended into, so a match
                // at a shallower level wins.
                TreeViewItem childNode =
                    parentContainer.ItemContainerGenerator.ContainerFromItem(curChildItem) as TreeViewItem;

                // this is the node - we found it so select it
                if (curChildItem == itemToSelect && childNode != null)
                {
                    childNode.IsSelected = true;
                    childNode.BringIntoView();
                    childNode.Focus();
                    return true;
                }
            }

            // didn't find it - now recurse any child nodes
            foreach (object curChildItem in parentContainer.Items)
            {

                TreeViewItem currentContainer =
                    parentContainer.ItemContainerGenerator.ContainerFromItem(curChildItem) as TreeViewItem;
                // A node must be expanded before its generator creates the child containers that
                // can be searched.
                if (currentContainer != null && currentContainer.Items.Count > 0)
                {
                    // save expansion state
                    bool oldExpanded = currentContainer.IsExpanded;

                    // make sure it's expanded so we can search its children
                    currentContainer.IsExpanded = true;

                    // recurse the child nodes
                    if (currentContainer.ItemContainerGenerator.Status !=
                        GeneratorStatus.ContainersGenerated)
                    {
                        // if the items are not generated, yet, force them to get generated
                        EventHandler eh = null;
                        // Searches again once generation finishes, then unsubscribes. The node is
                        // collapsed if the item was not found there. The outer call has already
                        // returned false by then.
                        eh = delegate
                        {
                            if (currentContainer.ItemContainerGenerator.Status ==
                                GeneratorStatus.ContainersGenerated)
                            {
                                if (!ExpandAndSelectItem(currentContainer, itemToSelect))
                                    currentContainer.IsExpanded = false;

                                currentContainer.ItemContainerGenerator.StatusChanged -= eh;
                            }
                        };

                        // yes, they do delay, so look again once they are loaded
                        currentContainer.ItemContainerGenerator.StatusChanged += eh;

                    }
                    else
                    {
                        // Restores the earlier expanded state on a miss, so the search leaves no
                        // stray expansions behind.
                        if (!ExpandAndSelectItem(currentContainer, itemToSelect))
                            // restore expansion state or collapse if item wasn't found
                            currentContainer.IsExpanded = oldExpanded;
                        else
                            return true;

                    }
                }
            }

            return false;
        }

        // helper function that expands all the nodes in the tree
        static void ExpandSubContainers(ItemsControl parentContainer)
        {
            foreach (object item in parentContainer.Items)
            {
                TreeViewItem currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (currentContainer != null && currentContainer.Items.Count > 0)
                {
                    // expand the current container
                    currentContainer.IsExpanded = true;

                    // The same deferral as in ExpandAndSelectItem, because child containers appear
                    // only after generation.
                    if (currentContainer.ItemContainerGenerator.Status !=
                        GeneratorStatus.ContainersGenerated)
                    {
                        // if the items are not generated, yet, force them to get generated
                        EventHandler eh = null;
                        eh = delegate
                        {
                            if (currentContainer.ItemContainerGenerator.Status ==
                                GeneratorStatus.ContainersGenerated)
                            {
                                ExpandSubContainers(currentContainer);
                                currentContainer.ItemContainerGenerator.StatusChanged -= eh;
                            }
                        };

                        // yes, they do delay, so look again once they are loaded
                        currentContainer.ItemContainerGenerator.StatusChanged += eh;

                    }
                    else
                    ExpandSubContainers(currentContainer);
                }
            }
        }
    }
}
