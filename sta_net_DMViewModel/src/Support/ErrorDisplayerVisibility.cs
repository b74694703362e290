using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace AlreRen.DataMinerNodes.ViewModel.Support
{
    /// <summary>
    /// Shows the error area only when at least one error has content; otherwise it stays collapsed.
    /// </summary>
    public class ErrorDisplayerVisibility : IValueConverter
    {
        #region IValuConverterMethodes

        /// <summary>
        /// Convert validation erros into a visibility, visible when there is an error to display
        /// </summary>
        /// <param name="value"><see cref="System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>"/> giving the collection of errors to display</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility res = Visibility.Collapsed;
            System.Collections.ObjectModel.ReadOnlyCollection<ValidationError> collectionErr = value as System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>;
            if (collectionErr != null)
            {
                // The loop stops at the first error that has content, because one is enough to
                // show the area.
                foreach (ValidationError error in collectionErr.Where((e) => e.ErrorContent != null))
                {
                    res = Visibility.Visible;
                    break;
                }
            }
            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The visibility cannot be turned back into errors, so this binding only works one
            // way.
            throw new NotSupportedException();
        }
        #endregion
    }
}
