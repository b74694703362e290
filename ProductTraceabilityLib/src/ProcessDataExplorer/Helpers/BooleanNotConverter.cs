/*
 * Inverts a bool in both directions of a WPF binding, so true is shown as false and a false
 * written back from the target stores true.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace ProcessDataExplorer.Helpers
{
    public class BooleanNotConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly, so any value that is not a bool, null included, makes
            // this throw rather than pass through.
            return !((bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !((bool)value);
        }

        #endregion
    }
}
