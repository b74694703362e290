/*
 * Provides the tree controls behind the reporting table's layer, row, column and statistic axes:
 * the node control wires drag-and-drop and the Delete key on its template parts, and a set of
 * static helpers tracks which nodes are selected. Selection is held in static collections shared
 * by every node control, one view-model list and one container list per axis, so all axes on
 * screen share one selection state. Drops are unpacked from the WPF data object and passed to the
 * target view-model's Drop method as a sender/payload pair. Selecting a node through the helpers
 * clears the container lists of the other axes, so containers stay selected on only one axis at a
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Step 1a) Using this custom control, replace the standard TreeView
    /// </summary>
    public class TreeViewCustom : TreeView
    {
        /// <summary>
        /// Overriding the default style key makes WPF look up this type's own theme style instead
        /// of reusing the TreeView style.
        /// </summary>
        static TreeViewCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeViewCustom),
                new FrameworkPropertyMetadata(typeof(TreeViewCustom)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }

    /// <summary>
    /// Node control for one axis tree; it derives from TreeView and gets its inner tree and text
    /// block from its template in OnApplyTemplate.
    /// </summary>
    public class TreeViewNodeCustom : TreeView
    {
        private static readonly PropertyInfo IsSelectionChangeActiveProperty;
        /// <summary>
        /// Inner tree from the template; its DataContext is read as the AxisTreeNode that decides
        /// which axis the Delete key acts on.
        /// </summary>
        private TreeView m_TreeView;
        private TreeView m_TreeViewRoot;
        private StackPanel m_StackPanel;
        /// <summary>
        /// Text block from the template that receives drops of single input variables.
        /// </summary>
        internal TextBlock m_TreeViewItem;

        /// <summary>
        /// View-model nodes currently selected on each axis. Being static, they are shared by every
        /// instance and survive the controls that filled them.
        /// </summary>
        internal static readonly SelectedItemsCollection Layers = new SelectedItemsCollection();
        internal static readonly SelectedItemsCollection Rows = new SelectedItemsCollection();
        internal static readonly SelectedItemsCollection Columns = new SelectedItemsCollection();
        internal static readonly SelectedItemsCollection Statistics = new SelectedItemsCollection();

        /// <summary>
        /// Containers currently selected on each axis, kept next to the node lists so their
        /// selected and focus flags can be reset when the selection changes.
        /// </summary>
        private static readonly SelectedItemsCollectionTVItem LayersTreeViewItems = new SelectedItemsCollectionTVItem();
        private static readonly SelectedItemsCollectionTVItem RowsTreeViewItems = new SelectedItemsCollectionTVItem();
        private static readonly SelectedItemsCollectionTVItem ColumnsTreeViewItems = new SelectedItemsCollectionTVItem();
        private static readonly SelectedItemsCollectionTVItem StatisticsTreeViewItems = new SelectedItemsCollectionTVItem();

        /// <summary>
        /// The ItemsControl that generated this control as an item container, or null when this
        /// control is not a generated container.
        /// </summary>
        public ItemsControl ParentItemsControl
        {
            get
            {
                return ItemsControl.ItemsControlFromItemContainer(this);
            }
        }

        /// <summary>
        /// Walks up the chain of generating ItemsControls and returns the first TreeViewCustom, or
        /// null once the chain ends without one.
        /// </summary>
        public TreeViewCustom ParentMultipleSelectionTreeView
        {
            get
            {
                for (ItemsControl parent = ParentItemsControl; parent != null; parent = ItemsControl.ItemsControlFromItemContainer(parent))
                {
                    TreeViewCustom mstv = parent as TreeViewCustom;
                    if (mstv != null)
                    {
                        return mstv;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Only the immediate generating parent, and null when that parent is not a
        /// TreeViewNodeCustom.
        /// </summary>
        public TreeViewNodeCustom ParentMultipleSelectionTreeViewItem
        {
            get
            {
                return ParentItemsControl as TreeViewNodeCustom;
            }
        }

        static TreeViewNodeCustom()
        {
            // Reflection lookup of a non-public instance property on TreeView; GetProperty returns
            // null when no such property exists.
            IsSelectionChangeActiveProperty =
                typeof(TreeView).GetProperty("IsSelectionChangeActive",
                    BindingFlags.Instance | BindingFlags.NonPublic);
            // Gives the node control its own theme style key, as for TreeViewCustom.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeViewNodeCustom),
                new FrameworkPropertyMetadata(typeof(TreeViewNodeCustom)));
        }

        public TreeViewNodeCustom()
        {
            this.ItemContainerGenerator.ItemsChanged += ItemContainerGenerator_ItemsChanged;
        }

        private void ItemContainerGenerator_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Step 1c) Retrieve the relevant UIElements from the template (see Themes/Generic.xaml)
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each part is looked up by name and cast with as, so a template that lacks a part or
            // uses another type leaves the field null and its wiring below is skipped.
            m_TreeView = GetTemplateChild("_TreeView") as TreeView;
            m_TreeViewItem = GetTemplateChild("_TreeViewItem") as TextBlock;
            m_StackPanel = GetTemplateChild("StackPanel_17") as StackPanel;

            // Drop, Delete-key and left-click handling are attached to the inner tree, so they
            // fire for events routed through it.
            if (m_TreeView != null)
            {
                m_TreeView.Drop += m_TreeView_Drop;
                m_TreeView.KeyDown += m_TreeViewItem_KeyDown;
                m_TreeView.MouseLeftButtonDown += GiveFocusToThisAxis;
            }
            if (m_TreeViewItem != null)
            {
                m_TreeViewItem.Drop += m_TreeViewItem_Drop;
            }
            if (m_TreeViewRoot != null)
            {
                m_TreeViewRoot.KeyDown += m_TreeViewItem_KeyDown;
            }
        }

        private void GiveFocusToThisAxis(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Returns obj itself when it is already a T, otherwise the nearest visual ancestor that is
        /// a T, or null when the walk reaches the top of the visual tree.
        /// </summary>
        public static T FindAncestorOrSelf<T>(DependencyObject obj) where T : DependencyObject
        {
            for (; obj != null; obj = VisualTreeHelper.GetParent(obj))
            {
                var result = obj as T;
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a context menu with one item whose header is empty and one item labelled Item1,
        /// placed at this control.
        /// </summary>
        private void m_TreeViewItem_RightMouseButtonClick(object sender, System.Windows.Input.MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Create a menu         
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem();
            mi.Header = "";

            MenuItem miItem1 = new MenuItem();
            miItem1.Header = "Item1";
            miItem1.Click += new RoutedEventHandler(openMenuItem_Click);

            // Set the Placement property         
            cm.PlacementTarget = (UIElement)this;

            // Add menu items to the menu         
            cm.Items.Add(mi);
            cm.Items.Add(miItem1);

            // The menu opens only when the element directly under the mouse is a TextBlock or lies
            // inside one; a null DirectlyOver makes the search return null, so no menu opens.
            if(FindAncestorOrSelf<TextBlock>((DependencyObject)Mouse.DirectlyOver) != null)
            {
                // Open the menu       
                cm.IsOpen = true;
            }
        }

        private void openMenuItem_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void m_TreeViewItem_KeyDown2(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var keyvalue = e.Key;
        }

        /// <summary>
        /// Handles only the Delete key; any other key is left unhandled so it keeps routing.
        /// </summary>
        private void m_TreeViewItem_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                DependencyObject dependencyObject = sender as DependencyObject;

                if (dependencyObject != null)
                {
                    UIElement uiElement = sender as UIElement;
                    if (uiElement != null )
                    {
                        // The axis is taken from the inner tree's DataContext, not from the
                        // sender; without an AxisTreeNode there, the key is marked handled and
                        // nothing is deleted.
                        AxisTreeNode axisElt = m_TreeView.DataContext as AxisTreeNode;
                        if (axisElt == null)
                        {
                            e.Handled = true;
                            return;
                        }

                        SelectedItemsCollection selectedList;

                        // Maps the axis type to its shared list of selected nodes; an axis type
                        // outside the four cases gives null.
                        AxisTreeType axType = axisElt.AxisType;
                        switch (axType)
                        {
                            case ViewModel.AxisTreeType.Layer:
                                selectedList = Layers;
                                break;
                            case ViewModel.AxisTreeType.Row:
                                selectedList = Rows;
                                break;
                            case ViewModel.AxisTreeType.Column:
                                selectedList = Columns;
                                break;
                            case ViewModel.AxisTreeType.Statistic:
                                selectedList = Statistics;
                                break;
                            default:
                                selectedList = null;
                                break;
                        }
                        // An unknown axis or an empty selection returns before e.Handled is set,
                        // so the key event keeps routing.
                        if (selectedList == null || !selectedList.Any())
                        {
                            return;
                        }
                        
                        // Every non-null selected node on that axis has Delete called with a null
                        // argument, whichever tree holds it.
                        foreach (ITreeViewNode node in selectedList.Where(node => node != null))
                        {
                            node.Delete(null);
                        }
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts only a DataObject that carries an InputVariableDescriptor and hands the target
        /// node an array of the sender and that descriptor.
        /// </summary>
        private void m_TreeViewItem_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (this.DataContext != null && this.DataContext is ITreeViewNode)
            {
                var dataContext = this.DataContext as ITreeViewNode;

                if (e.Data != null)
                {
                    DataObject dataObject = e.Data as DataObject;
                    var dataFormat = typeof(InputVariableDescriptor);
                    if (dataObject != null && dataObject.GetDataPresent(dataFormat))
                    {
                        dataContext.Drop(
                            new object[]{
                                sender,
                                dataObject.GetData(dataFormat)
                            });
                    }
                }
            }

            // The drop is marked handled whether or not it was accepted, so it does not bubble
            // further up.
            e.Handled = true;
        }

        /// <summary>
        /// Drops on the inner tree go through the shared CallEvent path, with this control's
        /// DataContext as the target.
        /// </summary>
        private void m_TreeView_Drop(object sender, System.Windows.DragEventArgs e)
        {
            CallEvent(this.DataContext, sender, e);
        }

        /// <summary>
        /// Tries the formats in a fixed order and returns the first payload found, so a data object
        /// carrying both an InputVariableDescriptor and a CrossTableGroup yields the descriptor.
        /// Returns null when none of the five types is present.
        /// </summary>
        internal static object ObjectFromDataObject(DataObject d)
        {
            var dataFormat = typeof(InputVariableDescriptor);
            if (d.GetDataPresent(dataFormat))
            {
                return d.GetData(dataFormat);
            }

            dataFormat = typeof(CrossTableGroup);
            if (d.GetDataPresent(dataFormat))
            {
                return d.GetData(dataFormat);
            }

            dataFormat = typeof(MultivalueGroup);
            if (d.GetDataPresent(dataFormat))
            {
                return d.GetData(dataFormat);
            }

            dataFormat = typeof(CasesPseudoVariable);
            if (d.GetDataPresent(dataFormat))
            {
                return d.GetData(dataFormat);
            }

            dataFormat = typeof(VariableAxisTreeNode);
            if (d.GetDataPresent(dataFormat))
            {
                return d.GetData(dataFormat);
            }

            return null;
        }

        /// <summary>
        /// Passes a drop to the target view-model. It returns without handling when the target is
        /// null or not an ITreeViewNode, or when the drag carries no data.
        /// </summary>
        internal static void CallEvent(object dc, object sender, System.Windows.DragEventArgs e)
        {
            if (dc == null 
                || dc is ViewModel.ITreeViewNode == false
                || e.Data == null)
            {
                return;
            }

            var dataContext = dc as ViewModel.ITreeViewNode;
            var isList = typeof(List<AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.VariableDescriptor>);
            // A dragged List of VariableDescriptor is split up: Drop is called once per element,
            // so a list of three variables produces three separate Drop calls with the same
            // sender.
            if (e.Data.GetDataPresent(isList))
            {
                IEnumerable dataObjectList = e.Data.GetData(isList) as IEnumerable;

                if (dataObjectList != null)
                {
                    foreach (var dataObject in dataObjectList)
                    {
                        dataContext.Drop(
                            new object[]{
                                sender,
                                dataObject
                            });
                    }
                }
            }
            else
            {
                // Otherwise a single payload from ObjectFromDataObject is passed, which is null
                // when none of its formats matched.
                dataContext.Drop(
                    new object[]{
                        sender,
                        TreeViewNodeCustom.ObjectFromDataObject(e.Data as DataObject)
                    });
            }
            // Set only after Drop has run; the early guard leaves the event unhandled.
            e.Handled = true;
        }

        /// <summary>
        /// Treats a drag leaving the target as a removal, calling Delete on the target view-model
        /// with the sender and the unpacked payload; the guards match CallEvent.
        /// </summary>
        internal static void CallEventDragLeave(object dc, object sender, System.Windows.DragEventArgs e)
        {
            if (dc == null
                || dc is ViewModel.ITreeViewNode == false
                || e.Data == null)
            {
                return;
            }

            var dataContext = dc as ViewModel.ITreeViewNode;
            dataContext.Delete(
                new object[] {
                    sender,
                    TreeViewNodeCustom.ObjectFromDataObject(e.Data as DataObject)
                });
            e.Handled = true;
        }

        /// <summary>
        /// Starts a move drag of the node's view-model from its text or image.
        /// </summary>
        internal static void CallEventDrag(object dc, object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A single click whose button is already released does not start a drag; a pressed
            // button or a multi-click goes on.
            if (e.ClickCount == 1
                && e.ButtonState == MouseButtonState.Released)
            {
                return;
            }
            DependencyObject source;
            // && binds tighter than ||, so this reads as null, or neither a TextBlock nor an
            // Image.
            if (sender == null 
                || sender is TextBlock == false
                    && sender is Image == false)
            {
                return;
            }
            if (sender is TextBlock)
            {
                source = (TextBlock)sender;
            }
            else
            {
                source = (Image)sender;
            }


            ViewModel.ITreeViewNode dataContext = dc as ViewModel.ITreeViewNode;
            // The view-model itself is the drag data, offered with the Move effect only.
            DragDrop.DoDragDrop(source, dataContext, DragDropEffects.Move);
        }

        /// <summary>
        /// Toggles a node in its axis selection, as for a multi-select click. Only
        /// VariableAxisTreeNode view-models take part; anything else returns at once.
        /// </summary>
        internal static void AddToSelected(object dc, object sender, System.Windows.Input.MouseButtonEventArgs e, AxisTreeType axType, TreeViewNodeItemCustom treeViewItem)
        {
            var variableAxTreeNode = dc as VariableAxisTreeNode;
            if (variableAxTreeNode == null)
            {
                return;
            }

            SelectedItemsCollection selectedList;
            SelectedItemsCollectionTVItem selectedListTV;
            switch (axType)
            {
                case AxisTreeType.Layer:
                    selectedList = TreeViewNodeCustom.Layers;
                    selectedListTV = TreeViewNodeCustom.LayersTreeViewItems;
                    break;
                case AxisTreeType.Column:
                    selectedList = TreeViewNodeCustom.Columns;
                    selectedListTV = TreeViewNodeCustom.ColumnsTreeViewItems;
                    break;
                case AxisTreeType.Row:
                    selectedList = TreeViewNodeCustom.Rows;
                    selectedListTV = TreeViewNodeCustom.RowsTreeViewItems;
                    break;
                case AxisTreeType.Statistic:
                    selectedList = TreeViewNodeCustom.Statistics;
                    selectedListTV = TreeViewNodeCustom.StatisticsTreeViewItems;
                    break;
                default:
                    selectedList = null;
                    selectedListTV = null;
                    break;
            }

            // An axis type outside the four cases leaves both lists null and changes nothing.
            if (selectedList == null || selectedListTV == null)
            {
                return;
            }


            // Matches are found by NodeTag compared with ==, not by reference to the node. When a
            // match is found, the container is deselected and unfocused and it leaves both lists,
            // and the loop returns after the first match.
            foreach (VariableAxisTreeNode variableAxisTreeNode in selectedList.OfType<VariableAxisTreeNode>().Where(variableAxisTreeNode => variableAxisTreeNode.NodeTag == variableAxTreeNode.NodeTag))
            {
                treeViewItem.IsSelected = false;
                treeViewItem.IsTreeViewItemFocused = false;
                treeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                selectedListTV.Remove(treeViewItem);
                selectedList.Remove(variableAxisTreeNode);
                selectedListTV.Remove(treeViewItem);

                // Refocuses what remains selected on this axis and clears the container lists of
                // the other axes.
                MakeAllSelectedToFocusedTrueForThisAxis(axType);
                return;
            }

            // No match: the node is appended and its container is shown as selected and focused.
            // With Rows holding A and B, clicking C leaves Rows as A, B, C.
            selectedList.Add(dc as VariableAxisTreeNode);
            treeViewItem.IsSelected = true;
            treeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.Focused;
            selectedListTV.Add(treeViewItem);
            
            // This also empties the other axes' container lists, so multi-selection stays on a
            // single axis; the other axes' node lists are left as they are.
            MakeAllSelectedToFocusedTrueForThisAxis(axType);
        }


        /// <summary>
        /// Replaces the selection with this single node, as for a plain click.
        /// </summary>
        internal static void UnSelectAllOther(object dc, object sender, System.Windows.Input.MouseButtonEventArgs e, AxisTreeType axType, TreeViewNodeItemCustom treeViewItem)
        {

            SelectedItemsCollection selectedList;
            SelectedItemsCollectionTVItem selectedListTV = new SelectedItemsCollectionTVItem();
            if (!(dc is VariableAxisTreeNode))
            {
                return;
            }
            switch (axType)
            {
                case AxisTreeType.Layer:
                    selectedList = TreeViewNodeCustom.Layers;
                    selectedListTV = TreeViewNodeCustom.LayersTreeViewItems;
                    break;
                case AxisTreeType.Column:
                    selectedList = TreeViewNodeCustom.Columns;
                    selectedListTV = TreeViewNodeCustom.ColumnsTreeViewItems;
                    break;
                case AxisTreeType.Row:
                    selectedList = TreeViewNodeCustom.Rows;
                    selectedListTV = TreeViewNodeCustom.RowsTreeViewItems;
                    break;
                case AxisTreeType.Statistic:
                    selectedList = TreeViewNodeCustom.Statistics;
                    selectedListTV = TreeViewNodeCustom.StatisticsTreeViewItems;
                    break;
                default:
                    selectedList = null;
                    break;
            }

            if (selectedList == null)
            {
                return;
            }
            // Empties only this axis's node list; the node lists of the other axes keep their
            // entries.
            selectedList.Clear();

            selectedList.Add(dc as VariableAxisTreeNode);
            // Must run before the container is marked and added: it resets and empties the
            // container lists of all four axes, and running it later would wipe the new selection.
            ClearAllSelection();
            treeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.Focused;
            treeViewItem.IsSelected = true;
            treeViewItem.IsTreeViewItemFocused = true;
            selectedListTV.Add(treeViewItem);
            // After ClearAllSelection the other axes' container lists are already empty, so this
            // step finds nothing further to reset.
            ClearAllSelectionButThis(axType);
        }


        /// <summary>
        /// Resets the selected and focus flags of every tracked container on all four axes and
        /// empties the container lists; the node lists are not touched.
        /// </summary>
        internal static void ClearAllSelection()
        {
            foreach (var selectedList in new List<SelectedItemsCollectionTVItem> { TreeViewNodeCustom.LayersTreeViewItems, TreeViewNodeCustom.RowsTreeViewItems, TreeViewNodeCustom.ColumnsTreeViewItems, TreeViewNodeCustom.StatisticsTreeViewItems })
            {
                foreach (var selectedListTreeViewItem in selectedList)
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                    selectedListTreeViewItem.IsSelected = false;
                }
                selectedList.Clear();
            }
                
        }

        /// <summary>
        /// Same reset for the three axes other than axTyp; an axis type outside the four cases
        /// matches none of the checks, so all four are cleared.
        /// </summary>
        internal static void ClearAllSelectionButThis(AxisTreeType axTyp)
        {
            if (axTyp != ViewModel.AxisTreeType.Layer)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.LayersTreeViewItems)
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                    selectedListTreeViewItem.IsSelected = false;
                }
                TreeViewNodeCustom.LayersTreeViewItems.Clear();
            }

            if (axTyp != ViewModel.AxisTreeType.Row)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.RowsTreeViewItems)
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                    selectedListTreeViewItem.IsSelected = false;
                }
                TreeViewNodeCustom.RowsTreeViewItems.Clear();
            }
            if (axTyp != ViewModel.AxisTreeType.Column)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.ColumnsTreeViewItems)
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                    selectedListTreeViewItem.IsSelected = false;
                }
                TreeViewNodeCustom.ColumnsTreeViewItems.Clear();
            }
            if (axTyp != ViewModel.AxisTreeType.Statistic)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.StatisticsTreeViewItems)
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.NotFocused;
                    selectedListTreeViewItem.IsSelected = false;
                }
                TreeViewNodeCustom.StatisticsTreeViewItems.Clear();
            }
        }

        /// <summary>
        /// The collections created here are replaced by the axis's shared lists in each case; an
        /// unknown axis returns before anything changes.
        /// </summary>
        internal static void MakeAllSelectedToFocusedTrueForThisAxis(AxisTreeType axTyp)
        {
            SelectedItemsCollection selectedList = new SelectedItemsCollection();
            SelectedItemsCollectionTVItem selectedListTV = new SelectedItemsCollectionTVItem();

            switch (axTyp)
            {
                case AxisTreeType.Layer:
                    selectedList = TreeViewNodeCustom.Layers;
                    selectedListTV = TreeViewNodeCustom.LayersTreeViewItems;
                    break;
                case AxisTreeType.Column:
                    selectedList = TreeViewNodeCustom.Columns;
                    selectedListTV = TreeViewNodeCustom.ColumnsTreeViewItems;
                    break;
                case AxisTreeType.Row:
                    selectedList = TreeViewNodeCustom.Rows;
                    selectedListTV = TreeViewNodeCustom.RowsTreeViewItems;
                    break;
                case AxisTreeType.Statistic:
                    selectedList = TreeViewNodeCustom.Statistics;
                    selectedListTV = TreeViewNodeCustom.StatisticsTreeViewItems;
                    break;
                default:
                    selectedList = null;
                    break;
            }

            if (selectedList == null)
            {
                return;
            }
            if (selectedListTV == null)
            {
                return;
            }
            // Only containers whose IsSelected is still true are marked focused.
            foreach (var selectedListTreeViewItem in selectedListTV.Where(selectedListTreeViewItem => selectedListTreeViewItem.IsSelected))
            {
                selectedListTreeViewItem.IsTreeViewItemFocused = true;
                selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.Focused;
            }

            // Then the other axes' containers are reset and removed from their lists.
            ClearAllSelectionButThis(axTyp);
        }

        /// <summary>
        /// Dims the selections of the other axes without dropping them: their selected containers
        /// get the TemporarilyUnfocused style and lose focus, but stay selected and stay in their
        /// lists, unlike ClearAllSelectionButThis, which removes them.
        /// </summary>
        internal static void MakeAllOtherFocusedFalse(AxisTreeType axTyp)
        {
            if (axTyp != AxisTreeType.Layer)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.LayersTreeViewItems.Where(selectedListTreeViewItem => selectedListTreeViewItem.IsSelected))
                {                    
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.TemporarilyUnfocused;                    
                }
            }

            if (axTyp != AxisTreeType.Row)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.RowsTreeViewItems.Where(selectedListTreeViewItem => selectedListTreeViewItem.IsSelected))
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.TemporarilyUnfocused;
                }
            }
            if (axTyp != AxisTreeType.Column)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.ColumnsTreeViewItems.Where(selectedListTreeViewItem => selectedListTreeViewItem.IsSelected))
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.TemporarilyUnfocused;
                }
            }
            if (axTyp != AxisTreeType.Statistic)
            {
                foreach (var selectedListTreeViewItem in TreeViewNodeCustom.StatisticsTreeViewItems.Where(selectedListTreeViewItem => selectedListTreeViewItem.IsSelected))
                {
                    selectedListTreeViewItem.IsTreeViewItemFocused = false;
                    selectedListTreeViewItem.TreeViewItemFocusStyle = TreeViewNodeItemCustomFocusStyle.TemporarilyUnfocused;
                }
            }
        }

        /// <summary>
        /// Walks the items depth first: an item that is itself a node control is entered directly,
        /// otherwise its generated container is looked up and entered.
        /// </summary>
        public void UnselectAllChildren()
        {
            if (this.Items != null && this.Items.Count > 0)
            {
                foreach (var item in this.Items)
                {
                    if (item is TreeViewNodeCustom)
                    {
                        ((TreeViewNodeCustom)item).UnselectAllChildren();
                    }
                    else
                    {
                        // Items whose container has not been generated, or is not a node control,
                        // give null and are skipped.
                        var container = this.ItemContainerGenerator.ContainerFromItem(item) as TreeViewNodeCustom;
                        if (container != null)
                        {
                            container.UnselectAllChildren();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Observable list of selected view-model nodes, so bound views are told when the selection
        /// changes.
        /// </summary>
        public class SelectedItemsCollection : ObservableCollection<AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ITreeViewNode>
        {
            public SelectedItemsCollection() : base()
            {
            }
        }


        /// <summary>
        /// Observable list of the item containers that show the selected nodes.
        /// </summary>
        public class SelectedItemsCollectionTVItem : ObservableCollection<TreeViewNodeItemCustom>
        {
            public SelectedItemsCollectionTVItem() : base()
            {
            }
        }
    }
}
