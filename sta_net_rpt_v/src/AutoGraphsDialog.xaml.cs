/*
 * Code-behind for a settings window whose view model is taken from its DataContext. Its button,
 * context-menu, selection and double-click handlers do little themselves and hand the work to the
 * view model's ShowFormatEditDetails, EditThisCondition, DeleteThisCondition and
 * SummarizeBy_Changed. The conditional-formatting list gets its items only in the Loaded handler,
 * so the DataContext has to be set before the window loads. Most handlers mark the routed event
 * handled so it stops bubbling to outer elements, and OK closes the window with DialogResult true.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;



namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
  public partial class OutputParametersSettings : AlreRen.WpfControlLibrary.WindowBase
  {
    #region View Model object

    /// <summary>
    /// Yields null both when DataContext is unset and when it holds some other type, because the as
    /// cast gives null on a type mismatch.
    /// </summary>
    private ViewModel.OutputParametersSettings thisViewModel
    {
      get
      {
        if (DataContext != null)
          return DataContext as ViewModel.OutputParametersSettings;
        else return null;
      }
    }

    #endregion

    #region Constructor

    public OutputParametersSettings()
    {
      InitializeComponent();
      Loaded += OutputParametersSettings_Loaded;
    }
    #endregion

    #region object events

    private void OutputParametersSettings_Loaded(object sender, RoutedEventArgs e)
    {
      // Runs at Loaded rather than in the constructor, so a DataContext assigned after
      // construction is already in place.
      ConditionalFormattingListView.ItemsSource = this.thisViewModel.ConditionalFormattingCollection;
        
      e.Handled = true;
    }
    private void OKImageButton_Click(object sender, RoutedEventArgs e)
    {
      // For a window opened with ShowDialog, setting DialogResult to true makes ShowDialog return
      // true to the caller.
      DialogResult = true;
      Close();
    }
    private void StatisticsBasicFormatting_Click(object sender, RoutedEventArgs e)
    {
      thisViewModel.ShowFormatEditDetails(sender, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsBasicFormatting);
      e.Handled = true;
    }
    private void StatisticsVariableNameStyle_Click(object sender, RoutedEventArgs e)
    {
      thisViewModel.ShowFormatEditDetails(sender, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsVariableNameStyle);
      e.Handled = true;
    }
    private void ContentMenu_Click(object sender, RoutedEventArgs e)
    {
      MenuItem senderMenu = sender as MenuItem;
      
      if (senderMenu != null)
      {
        // The menu item's name picks the edit mode, and names other than these four do nothing. In
        // every case the split button HeaderStyleSplitButton, not the menu item, is passed on as
        // the sender.
        switch (senderMenu.Name)
        {
          case "SVNSCopyFrom":
            this.thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsVariableNameCopyFrom);
          break;
          case "SVNSClear":
            this.thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsVariableNameClearStyles);
            break;
          case "SBFCopyFrom":
            this.thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsBasicFormattingCopyFrom);
            break;
          case "SBFClear":
            this.thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.StatisticsBasicFormattingClearStyles);
            break;
        }
      }
      
      e.Handled = true;
    }
    /// <summary>
    /// Serves two callers: a row's own edit button, whose DataContext is that row's
    /// ConditionalFormatting, and the list view itself, where the first selected item is edited.
    /// </summary>
    private void EditLineItem_Click(object sender, RoutedEventArgs e)
    {
        Button senderButton = sender as Button;
        if (senderButton != null)
        {
         
            ViewModel.ConditionalFormatting conFor = senderButton.DataContext as ViewModel.ConditionalFormatting;
            if (conFor != null)
            {
                this.thisViewModel.EditThisCondition(sender, conFor);
            }
            
        }else if(sender is ListView)
        {
            ViewModel.ConditionalFormatting conFor = ConditionalFormattingListView.SelectedItems[0] as ViewModel.ConditionalFormatting;
            if (conFor != null)
            {
                this.thisViewModel.EditThisCondition(sender, conFor);
            }
        }
        e.Handled = true;
    }
    private void DeleteLineItem_Click(object sender, RoutedEventArgs e)
    {
      Button senderButton = sender as Button;
      if(senderButton!=null)
      {
        // The button inherits the row's item as its DataContext, which is how the handler knows
        // which condition to delete.
        ViewModel.ConditionalFormatting conFor = senderButton.DataContext as ViewModel.ConditionalFormatting;
        if (conFor != null)
        {
          this.thisViewModel.DeleteThisCondition(sender, conFor);
        }
        e.Handled = true;
      }
    }
    public void SummarizeBy_Changed(object sender, SelectionChangedEventArgs e)
    {
      // The view model gets the original sender and arguments, so it can read the combo box and
      // its added and removed items itself.
      this.thisViewModel.SummarizeBy_Changed(sender, e);
      e.Handled = true;
    }
    private void DoubleClickOnLineItem(object sender, MouseButtonEventArgs e)
    {
      // OriginalSource is the innermost element hit, such as text inside a row, and its inherited
      // DataContext is the row item. Clicks on elements whose DataContext is not a
      // ConditionalFormatting are left unhandled.
      FrameworkElement fe = (FrameworkElement)e.OriginalSource;
      ViewModel.ConditionalFormatting conFor = fe.DataContext as ViewModel.ConditionalFormatting;
      if (conFor != null)
      {
        ViewModel.ConditionalFormatting dataObject = conFor;        
        this.thisViewModel.EditThisCondition(sender, dataObject);
        e.Handled = true;
      }
    }
    #endregion
  }
}
