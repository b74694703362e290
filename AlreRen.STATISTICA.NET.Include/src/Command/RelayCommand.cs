using System;
using System.Windows.Input;

namespace AlreRen.STATISTICA.NET.Include.Command
{
    /// <summary>
    /// A command that relays Execute to a delegate. It can always execute. Built with a fixed
    /// parameter, it hands the delegate a two-element array: the parameter the view passed, then
    /// the fixed one.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly object _parameter;
        private readonly bool _hasParameter;

        public RelayCommand(Action<object> execute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
        }

        public RelayCommand(Action<object> execute, object parameter)
            : this(execute)
        {
            _parameter = parameter;
            _hasParameter = true;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (_hasParameter)
                _execute(new object[] { parameter, _parameter });
            else
                _execute(parameter);
        }
    }
}
