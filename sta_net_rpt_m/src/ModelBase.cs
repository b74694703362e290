/*
 * Defines two exception types, one for validation failures and one for execution failures, plus an
 * abstract base that shows WPF message boxes and reports unhandled dispatcher exceptions. Every
 * ShowErrorMessage overload ends in MessageBox.Show. The first overload forwards to the
 * buttons-first overload, which always passes an empty caption. UnhandledException receives a
 * DispatcherUnhandledExceptionEventArgs through an untyped parameter, marks it handled, and shows
 * it under the caption chosen in the constructor.
 */
using System;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Windows;
using System.Windows.Threading;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public class ModelValidationException : Exception
    {
        public ModelValidationException(string msg) : base(msg)
        { }
    }

    public class ModelExecutionException : Exception
    {
        public ModelExecutionException(string msg, Exception innerException = null) : base(msg, innerException)
        { }
    }

    public abstract class ModelBase
    {
        // Message box caption used for unhandled exceptions.
        string m_sExceptionCaption = Resource.ERR_CAUGHTEXCEPTION;
        public ModelBase()
        {
            // The constructor overwrites the field initializer, so UnhandledException uses the
            // dialog-caption resource rather than the caught-exception resource.
            m_sExceptionCaption = Resource.ExceptionDialogCaption;
        }

        // shows standard message box
        internal static MessageBoxResult ShowErrorMessage(string message,
            MessageBoxImage messageImage = MessageBoxImage.None, MessageBoxButton messageButton = MessageBoxButton.OK)
        {
            // Forwards with buttons and image reordered to match the buttons-first overload.
            return ShowErrorMessage(message, messageButton, messageImage);
        }

        internal static MessageBoxResult ShowErrorMessage(string message, MessageBoxButton buttons,
            MessageBoxImage messageImage = MessageBoxImage.None)
        {
            // The caption is always empty in this overload.
            return System.Windows.MessageBox.Show(message, "", buttons, messageImage);
        }

        internal static MessageBoxResult ShowErrorMessage(string message, string title = "",
            MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage messageImage = MessageBoxImage.None)
        {
            return MessageBox.Show(message, title, buttons, messageImage);
        }

        internal static void ShowWarningMessage(string message)
        {
            // Warnings use this error path with an OK button and no icon, so they look the same as
            // plain error boxes.
            ShowErrorMessage(message, MessageBoxButton.OK, MessageBoxImage.None);
        }

        // the global exception handler. Arg sender is the dialog view model, additionalparameter
        // carries the DispatcherUnhandledExceptionEventArgs of an unhandled exception, which is
        // marked as handled and reported to the user.
        public virtual void UnhandledException(object sender, ViewModel.ViewModel vm, Object additionalparameter)
        {
            // Any other payload, including null, is ignored and nothing is shown.
            if (additionalparameter != null && additionalparameter is DispatcherUnhandledExceptionEventArgs)
            {
                DispatcherUnhandledExceptionEventArgs eventArgs = additionalparameter as DispatcherUnhandledExceptionEventArgs;

                // An event that is already handled is skipped, so each event shows at most one
                // box. Setting Handled keeps the dispatcher from treating the exception as
                // unhandled.
                if (!(eventArgs.Handled))
                {
                    eventArgs.Handled = true;
                    if (eventArgs.Exception != null)
                    {
                        // A known exception shows its Message with a warning icon.
                        System.Windows.MessageBox.Show(eventArgs.Exception.Message, m_sExceptionCaption,
                           MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else
                    {
                        // With no exception object, a generic resource text is shown with a stop
                        // icon.
                        System.Windows.MessageBox.Show(Resource.ERR_UNKNOWNEXCEPTION, m_sExceptionCaption,
                           MessageBoxButton.OK, MessageBoxImage.Stop);
                    }
                }
            }
        }
    }
}
