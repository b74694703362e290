/*
 * Turns a WPF validation-error collection into a single string with one error message per line,
 * for display through a binding.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Data;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
    public class ErrorDisplayer : IValueConverter
    {
        #region IValuConverterMethodes

        /// <summary>
        /// Convert validation erros into displayable string
        /// </summary>
        /// <param name="value"><see cref="System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>"/> giving the collection of errors to display</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a ReadOnlyCollection<ValidationError> yields an empty string.
            // Errors with null content are skipped, and AppendLine ends every message with a
            // newline, including the last; for example, errors A and B give A, newline, B,
            // newline.
            StringBuilder sb = new StringBuilder();
            System.Collections.ObjectModel.ReadOnlyCollection<ValidationError> collectionErr = value as System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>;
            if (collectionErr != null)
            {
                foreach (ValidationError error in collectionErr.Where((e) => e.ErrorContent != null))
                    sb.AppendLine(error.ErrorContent.ToString());
            }
            return sb.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion works one way only; binding back throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
