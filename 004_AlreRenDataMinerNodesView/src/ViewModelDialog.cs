using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Base of the node dialogs whose XAML design is not in this assembly (sta_net_DMModel): lists the view model set as DataContext in a property grid,
    /// OK closes with DialogResult true, Cancel with false.
    /// </summary>
    public abstract class ViewModelDialog : WindowBaseForNode
    {
        protected ViewModelDialog()
        {
            Width = 600;
            Height = 500;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            Button ok = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(4) };
            ok.Click += (s, e) => { DialogResult = true; };
            Button cancel = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(4) };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            DockPanel.SetDock(buttons, Dock.Bottom);

            DockPanel panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(CreateBody());
            Content = panel;
        }

        /// <summary>
        /// The part above the buttons: a property grid showing the DataContext.
        /// </summary>
        protected virtual UIElement CreateBody()
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid grid = new Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid();
            grid.SetBinding(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid.SelectedObjectProperty, new Binding());
            return grid;
        }

        /// <summary>
        /// Gives <paramref name="element"/> a name that FindName on this window finds.
        /// </summary>
        protected void RegisterBodyName(string name, object element)
        {
            if (NameScope.GetNameScope(this) == null)
                NameScope.SetNameScope(this, new NameScope());
            RegisterName(name, element);
        }
    }
}
