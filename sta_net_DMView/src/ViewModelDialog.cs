using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Base of the node dialogs whose XAML design is not in this assembly (sta_net_DMModel). A node's own
    /// dialog holds the node editor bound to the view model set as DataContext, as the node windows with a
    /// design do: its template shows the node's Specifications and its OK runs the view model's OK command.
    /// A dialog of part of a node's settings lists the Specifications of its DataContext (or the DataContext
    /// itself) in a property grid; OK runs the command the dialog names, or closes with DialogResult true when
    /// it names none; Cancel closes with false.
    /// </summary>
    public abstract class ViewModelDialog : WindowBaseForNode
    {
        /// <summary>
        /// A node's own dialog: the node editor with its buttons.
        /// </summary>
        protected ViewModelDialog()
        {
            Width = 600;
            Height = 500;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = CreateBody();
        }

        /// <summary>
        /// A dialog of part of a node's settings: a property grid above OK and Cancel.
        /// </summary>
        /// <param name="okCommandPath">path, from the DataContext, of the command that OK runs with the
        /// button as its parameter (the command's handler closes the window); null when OK only closes</param>
        protected ViewModelDialog(string okCommandPath)
        {
            Width = 600;
            Height = 500;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            Button ok = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(4) };
            if (okCommandPath != null)
            {
                ok.SetBinding(Button.CommandProperty, new Binding(okCommandPath));
                ok.CommandParameter = ok;
            }
            else
                ok.Click += (s, e) => { DialogResult = true; };
            Button cancel = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(4) };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            DockPanel.SetDock(buttons, Dock.Bottom);

            PriorityBinding selected = new PriorityBinding();
            selected.Bindings.Add(new Binding("Specifications"));
            selected.Bindings.Add(new Binding());
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid grid = new Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid();
            grid.SetBinding(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid.SelectedObjectProperty, selected);

            DockPanel panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(grid);
            Content = panel;
        }

        /// <summary>
        /// The content of a node's own dialog: the node editor, which (with no property sheet given) shows
        /// the node's Specifications in a property grid above its OK, Cancel, Cases, Weight, By Group and
        /// Options buttons.
        /// </summary>
        protected virtual UIElement CreateBody()
        {
            return new EditDataMinerNode();
        }

        /// <summary>
        /// The node editor with <paramref name="sheet"/> (a native dialog's host) as its property page, named
        /// <paramref name="name"/> so that the dialog's caller finds it.
        /// </summary>
        protected UIElement NodeEditorShowing(string name, FrameworkElement sheet)
        {
            RegisterBodyName(name, sheet);
            EditDataMinerNode editor = new EditDataMinerNode();
            editor.PropertySheetControl.Add(sheet);
            return editor;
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
