/*
 * Binds a group of radio buttons to one enum property: each button passes an enum member name as
 * the converter parameter and is checked when the property holds that member.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace ProcessDataExplorer.Helpers
{
    public class EnumToRadioButtonConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string checkValue = parameter as string;
            if (checkValue == null)
                return DependencyProperty.UnsetValue;

            // A value that is not one of its enum's defined members yields UnsetValue instead of a
            // checked state.
            if (!Enum.IsDefined(value.GetType(), value))
                return DependencyProperty.UnsetValue;

            // Parsing is case-sensitive. For a value Mode.Auto, the parameter "Auto" gives true
            // and "Manual" gives false, while a name the enum lacks makes Enum.Parse throw.
            object checkValueEnum = Enum.Parse(value.GetType(), checkValue, false);
            return checkValueEnum.Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string checkValue = parameter as string;
            // An unchecked button returns UnsetValue, so only the button that becomes checked
            // writes its member back to the source.
            if (checkValue == null || value.Equals(false))
                return DependencyProperty.UnsetValue;

            return Enum.Parse(targetType, checkValue, false);
        }

        #endregion
    }
}
