/*
 * A ListBox that acts as a command source: every selection change executes Command with
 * CommandParameter. It also passes CommandTarget when the command is a RoutedCommand. When Command
 * changes, HookUpCommand moves the CanExecuteChanged subscription from the old command to the new
 * one. Each CanExecuteChanged then sets IsEnabled from the command's CanExecute. IsEnabled is not
 * updated when the command is first assigned, only when the command raises CanExecuteChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlreRen.WpfControlLibrary
{
    public class ListBoxWithCommand : ListBox, ICommandSource
    {
        /// <summary>
        /// Per instance, so it keeps this list's handler alive while the command holds it weakly.
        /// </summary>
        private EventHandler canExecuteChangedHandler;

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        private static void CommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ListBoxWithCommand)d).HookUpCommand((ICommand)e.OldValue, (ICommand)e.NewValue);
        }

        private void HookUpCommand(ICommand oldCommand, ICommand newCommand)
        {
            if (oldCommand != null)
                RemoveCommand(oldCommand, newCommand);

            AddCommand(oldCommand, newCommand);
        }

        private void RemoveCommand(ICommand oldCommand, ICommand newCommand)
        {
            // Builds a fresh delegate for the same method and instance; delegates with equal
            // target and method compare equal, so this removes the one added by AddCommand.
            EventHandler handler = new EventHandler(CanExecuteChanged);
            oldCommand.CanExecuteChanged -= handler;
        }

        private void AddCommand(ICommand oldCommand, ICommand newCommand)
        {
            // Replaced on every command change, so the field holds the handler for the current
            // command; with a null new command nothing is subscribed.
            canExecuteChangedHandler = new EventHandler(CanExecuteChanged);

            if (newCommand != null)
                newCommand.CanExecuteChanged += canExecuteChangedHandler;
        }

        private void CanExecuteChanged(object sender, EventArgs e)
        {
            if (Command != null)
            {
                RoutedCommand command = Command as RoutedCommand;

                if (command != null)
                {
                    // A RoutedCommand is asked with CommandTarget so CanExecute is resolved from
                    // that element; a null target makes routed commands use the element with
                    // keyboard focus.
                    if (command.CanExecute(CommandParameter, CommandTarget))
                        IsEnabled = true;
                    else
                        IsEnabled = false;
                }
                else
                {
                    if (Command.CanExecute(CommandParameter))
                        IsEnabled = true;
                    else
                        IsEnabled = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            // Runs for every selection change, from user input or code, including removals, and
            // does not check CanExecute first.
            if (Command != null)
            {
                RoutedCommand command = Command as RoutedCommand;

                if (command != null)
                    command.Execute(CommandParameter, CommandTarget);
                else
                    Command.Execute(CommandParameter);
            }
        }

        /// <summary>
        /// Only Command has a change callback; CommandTarget and CommandParameter are read when the
        /// command runs.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command",
            typeof(ICommand),
            typeof(ListBoxWithCommand),
            new PropertyMetadata(null, new PropertyChangedCallback(CommandChanged)));

        public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.Register(
            "CommandTarget",
            typeof(IInputElement),
            typeof(ListBoxWithCommand),
            new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter",
            typeof(object),
            typeof(ListBoxWithCommand),
            new PropertyMetadata(null));
    }
}
