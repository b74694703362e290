/*
 * Binding converter that shows a not-applicable message in place of a double that is NaN or equals
 * the value from GetDefaultMD, and otherwise passes the value through unchanged.
 */
namespace AlreRen.WpfControlLibrary
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using STATISTICA.Solution.Resources;

    public class DoubleToStringCheckNaNAndMissingData : IValueConverter
    {
        public double GetDefaultMD()
        {
            return -9.99999998E+08;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // we want to return ID_NOTAPPLICABLE if we get NaN or -9.99999998E+08
             bool ifNaN = double.IsNaN(System.Convert.ToDouble(value));  
             // Exact equality: a value that differs from the sentinel in any digit is passed
             // through.
             bool ifDefMD = (System.Convert.ToDouble(value) == GetDefaultMD());
            
             if ( ifNaN || ifDefMD)
                 return AlreRen.STATISTICA.Solution.Resources.WoE.Messages.ID_NOTAPPLICABLE;
             return value;
          
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
