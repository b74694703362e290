using System;
using System.Collections;
using System.Globalization;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Converts the arrays that come back from COM (object, object[] or T[]) into typed arrays.
    /// </summary>
    public static class HelperFunctions
    {
        public static T[] ConvertToArray<T>(object value)
        {
            if (value == null)
                return null;
            if (value is T[])
                return (T[])value;
            if (value is T)
                return new T[] { (T)value };

            IEnumerable items = value as IEnumerable;
            if (items == null || value is string)
                return new T[] { (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) };

            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            foreach (object item in items)
                list.Add(item is T || item == null ? (T)item : (T)Convert.ChangeType(item, typeof(T), CultureInfo.InvariantCulture));
            return list.ToArray();
        }

        public static double[] ConvertToDoubleArray(object value)
        {
            return ConvertToArray<double>(value);
        }
    }
}
