/*
 * Converts number strings in WPF bindings between the '.' decimal and ',' group form and the
 * current UI culture's separators. Convert localizes the text for display, and ConvertBack
 * restores the '.'/',' form for the source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows.Threading;
namespace AlreRen.DataMinerNodes.View.CNTK
{
	public class ConvertStringsToLocaleSpecific : IValueConverter
	{
		
		/// <summary>
		/// Uses CurrentUICulture and ignores the culture argument. The placeholder tokens stop the
		/// two swaps from overwriting each other. For example, with ',' as the decimal separator
		/// and '.' as the group separator, "1,234.5" becomes "1.234,5".
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture1)
		{
			if (value != null && !String.IsNullOrEmpty((string)value))
			{
				System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
				if ((string.Compare(culture.NumberFormat.NumberDecimalSeparator, ".") != 0) || (string.Compare(culture.NumberFormat.NumberGroupSeparator, ",") == 0))
					return ((string)value).Replace(".", "decml").Replace(",", "thouand").Replace("decml", culture.NumberFormat.NumberDecimalSeparator).Replace("thouand", culture.NumberFormat.NumberGroupSeparator);
			}
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture1)
		{
			if (value != null && !String.IsNullOrEmpty((string)value))
			{
				System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
				// Reverses Convert, so "1.234,5" returns to "1,234.5". Null or empty input passes
				// through unchanged.
				if ((string.Compare(culture.NumberFormat.NumberDecimalSeparator, ".") != 0) || (string.Compare(culture.NumberFormat.NumberGroupSeparator, ",") == 0))
					return ((string)value).Replace(culture.NumberFormat.NumberDecimalSeparator, "decml").Replace(culture.NumberFormat.NumberGroupSeparator, "thouand").Replace("decml", ".").Replace("thouand", ",");
			}
			return value;
		}
	}
}
