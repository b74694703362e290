using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Find containers for items nested below the top level. A container exists only once its
    /// parent has generated its children.
    /// </summary>
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Given an item on a TreeView, finds the actual TreeViewItem Container that it
        /// is contained in.
        /// </summary>
        /// <param name="treeView">treeView listing the items</param>
        /// <param name="item">item in a TreeView to find</param>
        /// <returns></returns>
        public static TreeViewItem ContainerFromItem(this TreeView treeView, object item)
        {
            // The tree's own generator only knows the top-level items.
            TreeViewItem containerThatMightContainItem =
                (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
            if (containerThatMightContainItem != null)
                return containerThatMightContainItem;
            else
                return ContainerFromItem(treeView.ItemContainerGenerator, treeView.Items, item);
        }

        /// <summary>
        /// Given a TreeViewItem containing a list of items, finds the container that
        /// contains a given item
        /// </summary>
        /// <param name="parentItemContainerGenerator">The container that we are querying</param>
        /// <param name="itemCollection">The actual collection containing data</param>
        /// <param name="item">item to find within the tree view</param>
        /// <returns></returns>
        static TreeViewItem ContainerFromItem(ItemContainerGenerator parentItemContainerGenerator,
            ItemCollection itemCollection, object item)
        {
            foreach (object curChildItem in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.
                    ContainerFromItem(curChildItem);

                // An ungenerated sibling ends the whole search with null, even if later siblings
                // could hold the item.
                if (parentContainer == null)
                    return null;

                TreeViewItem containerThatMightContainItem =
                    (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(item);

                if (containerThatMightContainItem != null)
                    return containerThatMightContainItem;

                TreeViewItem recursionResult = ContainerFromItem(parentContainer.ItemContainerGenerator,
                    parentContainer.Items, item);

                if (recursionResult != null)
                    return recursionResult;

            }
            return null;
        }

        /// <summary>
        /// Gets the underlying data item given a container that was resolved through
        /// ContainerFromItem
        /// </summary>
        /// <param name="treeView">treeview used</param>
        /// <param name="container">Container that is a TreeViewItem in the tree</param>
        /// <returns></returns>
        public static object ItemFromContainer(this TreeView treeView, TreeViewItem container)
        {
            // ItemFromContainer returns the data item. The cast only works when the items are
            // themselves TreeViewItems, as in PropertySheet; other results fall through to the nested search.
            TreeViewItem containerThatMightContainItem =
                treeView.ItemContainerGenerator.
                ItemFromContainer(container) as TreeViewItem;

            if (containerThatMightContainItem != null)
                return containerThatMightContainItem;
            else
                return ItemFromContainer(treeView.ItemContainerGenerator, treeView.Items, container);

        }
        /// <summary>
        /// Given a parent node, it looks for the child node that is associated
        /// with item and returns the parent node that contains it.
        /// </summary>
        /// <param name="parentItemContainerGenerator">parent node</param>
        /// <param name="itemCollection">item collection</param>
        /// <param name="container">container for sub item</param>
        static object ItemFromContainer(ItemContainerGenerator parentItemContainerGenerator,
            ItemCollection itemCollection, TreeViewItem container)
        {
            foreach (object curChildItem in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.
                    ContainerFromItem(curChildItem);

                // As in ContainerFromItem, one ungenerated sibling stops the whole search.
                if (parentContainer == null)
                    return null;

                TreeViewItem containerThatMightContainItem =
                    parentContainer.ItemContainerGenerator.
                    ItemFromContainer(container) as TreeViewItem;

                if (containerThatMightContainItem != null)
                    return containerThatMightContainItem;

                if (ItemFromContainer(parentContainer.ItemContainerGenerator,
                    parentContainer.Items, container) is TreeViewItem recursionResult)
                    return recursionResult;

            }
            return null;
        }
    }
}
