using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A toggle button that acts as a check box: each click flips its state (Toggle, bindable,
    /// kept equal to IsChecked) and then runs ToggleButtonCommand with the new state.
    /// </summary>
    public class ToggleCheckButton : ToggleButton
    {
        public static readonly DependencyProperty ToggleProperty = DependencyProperty.Register(
            "Toggle", typeof(bool), typeof(ToggleCheckButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((ToggleCheckButton)d).IsChecked = (bool)e.NewValue));

        public bool Toggle
        {
            get { return (bool)GetValue(ToggleProperty); }
            set { SetValue(ToggleProperty, value); }
        }

        public static readonly DependencyProperty ToggleButtonCommandProperty = DependencyProperty.Register(
            "ToggleButtonCommand", typeof(ICommand), typeof(ToggleCheckButton), new FrameworkPropertyMetadata(null));

        public ICommand ToggleButtonCommand
        {
            get { return (ICommand)GetValue(ToggleButtonCommandProperty); }
            set { SetValue(ToggleButtonCommandProperty, value); }
        }

        protected override void OnToggle()
        {
            base.OnToggle();
            Toggle = IsChecked == true;
            ICommand command = ToggleButtonCommand;
            if (command != null && command.CanExecute(IsChecked))
                command.Execute(IsChecked);
        }
    }
}
