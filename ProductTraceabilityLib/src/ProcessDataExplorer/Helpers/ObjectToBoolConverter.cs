/*
 * Turns any bound object into a presence flag, true when the object is non-null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace ProcessDataExplorer.Helpers
{
    public class ObjectToBoolConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (value != null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value written back from the target becomes null in the source, so only a one-way
            // binding leaves the source untouched.
            return null;
        }

        #endregion
    }
}
