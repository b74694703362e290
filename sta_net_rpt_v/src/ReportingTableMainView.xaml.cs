
/*
 * Code-behind for the main reporting-table control. It forwards list double clicks, Delete key
 * presses and dispatcher exceptions to the view model in DataContext, starts a drag of the
 * selected list items, and deletes variable tree nodes that are dropped on a panel. It also hosts
 * a native spreadsheet preview: AddDesignSpreadsheet first tears down any current preview through
 * ClosePreviewWindow, then wraps the new object in a SpreadsheetHost tied to the scroll viewer, so
 * the host can clip itself as the view scrolls.
 */
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Diagnostics;
using AlreRen.WpfControlLibrary;
using Microsoft.Win32;
using System.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
  public partial class ReportingTableMainView
  {
    #region Constructor
    public ReportingTableMainView()
    {
      InitializeComponent();
      _ListViewItemChange.MouseDoubleClick += this._ListViewItemChange_MouseDoubleClick;
      _ListViewItemChange.KeyDown += m_ListViewItem_KeyDown;
      // Exceptions raised on this control's dispatcher are handed to the view model's
      // UnhandledException.
      Dispatcher.UnhandledException += Dispatcher_UnhandledException;
    }

    void m_ListViewItem_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Delete)
      {
        var view = sender as ListView;
        // Delete acts only when the selected item is a CrossTableGroup, and the view model itself
        // travels as the Parameters of the DeleteSeletedItem request.
        if (view != null && view.SelectedItem as CrossTableGroup != null)
        {
          ViewModelMain.Execute(new object[] { sender, new ViewModel.ViewModelEventArgs(new ViewModel.ViewModelEventArgsParameters() {Method = Methods.DeleteSeletedItem, Parameters = ViewModelMain }) });
        }
      }
    }
    #endregion

    #region Main view model
    private ViewModel.ReportingTableDialog ViewModelMain
    {
      get
      {
        if (DataContext != null)
          return this.DataContext as ViewModel.ReportingTableDialog;
        else return null;
      }
    }
    #endregion

    #region Events on object

    private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      // Because it unhooks itself, this handler runs for the first size change only.
      SizeChanged -= Window_SizeChanged;
    }
    private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
      if (DataContext != null)
        (DataContext as ViewModel.ViewModel).UnhandledException(sender, e);
    }
    private void _ListViewItemChange_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // DirectlyOver is the element under the mouse. Double clicks on a scroll bar's Thumb or
      // RepeatButton are ignored, so quick clicks while scrolling do not open the descriptor
      // settings.
      var orginalSender = e.MouseDevice.DirectlyOver.GetType();
      if(orginalSender != typeof(System.Windows.Controls.Primitives.Thumb) && orginalSender != typeof(System.Windows.Controls.Primitives.RepeatButton))
      ((ViewModel.ReportingTableDialog)DataContext).ShowVarDescriptorSettings(sender, e);
    }
	#endregion

	#region Designing

    /// <summary>
    /// A null spreadsheet only closes the current preview and leaves the host area empty.
    /// </summary>
    public void AddDesignSpreadsheet(object spreadsheet, int width, int height)
    {
      ClosePreviewWindow();

      if (spreadsheet != null)
      {
        SpreadsheetHost host = new SpreadsheetHost(spreadsheet);
        host.Width = width;
        host.Height = height;

        // Without this registration the host would not clip its native window while the scroll
        // viewer moves.
        host.RegisterScrollViewerObj(_ScrollViewerSpr);
        _spreadsheetHost.Child = host;
      }
    }

    #endregion

    #region Methods

    private void leftmousePanelSource(object sender, MouseButtonEventArgs e)
    {
      // No drag starts on the second click of a double click, which leaves that click to the
      // MouseDoubleClick handler.
      if (e.ClickCount == 2)
      {
        return;
      }
      if (e.MouseDevice.DirectlyOver.GetType() != typeof(System.Windows.Controls.Primitives.Thumb) && e.MouseDevice.DirectlyOver.GetType() != typeof(System.Windows.Controls.Primitives.RepeatButton))
      {
        ListView item = (ListView)sender;
        // The selection is copied into a new list, so the drag payload stays fixed even if the
        // selection changes during the drag.
        List<object> items = new List<object>();
        foreach (object obj in item.SelectedItems)
        {
          items.Add(obj);
        }
        if (item.SelectedItems.Count > 0)
        {
          ListViewItem listViewItem = (ListViewItem)this._ListViewItemChange.ItemContainerGenerator.ContainerFromItem(item.SelectedItems[0]);
          // The payload is stored under the format name of List<VariableDescriptor>, so a drop
          // target has to look it up by that same type.
          DataObject dragData = new DataObject(typeof(List<VariableDescriptor>), items);
          System.Windows.DragDrop.DoDragDrop(item, dragData, DragDropEffects.All);
				}
			}
    }
    private void Panel_Drop(object sender, DragEventArgs e)
    {
      // Only a VariableAxisTreeNode taken from the drag data is deleted, and dropping anything
      // else here does nothing.
      var tree = TreeViewNodeCustom.ObjectFromDataObject(e.Data as DataObject) as VariableAxisTreeNode;
      if (tree != null)
      {
        ((AxisTreeNode)tree).Delete();
      }
    }
    private void _ListViewItemChange_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      ListView item = (ListView)sender;
      var selItem = item.SelectedItem;
      ListViewItem listViewItem = (ListViewItem)item.ItemContainerGenerator.ContainerFromItem(selItem);
    }
    public void ExpandPreview(bool IsExpanded)
    {
      this.PreviewSummaryExpander.IsExpanded = IsExpanded;

    }
    public void ClosePreviewWindow()
    {
      // Collapsing the expander can throw InvalidOperationException. It is written to debug output
      // so the host below is still removed.
      try
      {
        ExpandPreview(false);
      }
      catch (InvalidOperationException ex)
      {
        Debug.WriteLine(ex.StackTrace);
      }


      var child = this._spreadsheetHost.Child;
      if (child != null && child as SpreadsheetHost != null)
      {
        // The host is detached from the border and then disposed, which unhooks its scroll handler
        // and releases its native window.
        this._spreadsheetHost.Child = null;
        (child as SpreadsheetHost).Dispose();
      }
    }

    private void MenuItem_Click(object sender, RoutedEventArgs e)
    {
      var senderMenu = sender as MenuItem;
      if (senderMenu != null)
      {
        var senderTreeNode = ((ContextMenu)senderMenu.Parent).PlacementTarget;
      }
    }
    public bool PreviewIsExpanded()
    {
      return this.PreviewSummaryExpander.IsExpanded;
    }
    #endregion

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      object selItem = _ListViewItemChange.SelectedItem;
      ListViewItem listViewItem = (ListViewItem)this._ListViewItemChange.ItemContainerGenerator.ContainerFromItem(selItem);
      // Passing true registers for presses even after the ListView has marked them handled, so
      // leftmousePanelSource still sees every left-button press.
      this._ListViewItemChange.AddHandler(UserControl.MouseLeftButtonDownEvent, new MouseButtonEventHandler(leftmousePanelSource), true);
    }

  }
}
