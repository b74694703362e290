using System;
using System.Windows.Data;
using System.Globalization;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// localizes the enums
    /// </summary>
	public class EnumLocalizer : IValueConverter
	{
        /// <summary>
        /// implements IValueConverter.Convert
        /// </summary>
        /// <param name="value">enum value to convert</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>localized string for enum value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here, so bindings must never pass null.
            Type valueType = value.GetType();
            // For an enum value Red of type Color the key looked up is "Color_Red".
            string resourceName = valueType.Name + "_" + value.ToString();
            string nameSpace = valueType.Namespace;
            // Searches from the value's own namespace outward, so for A.B.C it tries
            // A.B.C.Support.Resource, then A.B.Support.Resource, then A.Support.Resource.
            while (nameSpace.Length > 0)
            {
                // Only the enum's own assembly is searched for the resource class.
                Type resourceType = valueType.Assembly.GetType(nameSpace + ".Support.Resource");
                if (resourceType != null)
                {
                    System.Reflection.PropertyInfo rp = resourceType.GetProperty(resourceName);
                    if (rp != null)
                        return rp.GetValue(value, null);
                }
                int ix = nameSpace.LastIndexOf('.');
                if (ix < 0)
                    break;
                nameSpace = nameSpace.Remove(ix);
            }
            // Falls back to the raw enum name when no level has a matching resource entry.
            return value.ToString();
        }

        /// <summary>
        /// implements IValueConverter.ConvertBack
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>nothing</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; bindings using it must not write back.
            throw new NotSupportedException();
        }
    }
}
