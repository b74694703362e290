/*
 * One-way converter that returns true when the bound value equals the parameter, or, for an array
 * parameter, any of its elements; a null value or parameter gives false.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace AlreRen.WpfControlLibrary
{
    public class EnumsToBooleanConverter : IValueConverter
    {
        // Parameter can hold single value or many values stored inside array, NOT COLLECTION!
       public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
       {
           if (value != null && parameter != null)
           {
               if (parameter is Array)
               {
                   Array arr = parameter as Array;
                   foreach (object o in arr)
                   {
                       // Equals compares type as well as value, so an enum value never matches a
                       // plain string element; a null element throws here.
                       if (o.Equals(value))
                           return true;
                   }

                   return false;
               }
               else
               {
                   return value.Equals(parameter);
               }
           }

           return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
