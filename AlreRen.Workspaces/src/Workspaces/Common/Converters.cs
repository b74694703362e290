/*
 * Supplies WPF value converters usable inline as XAML markup extensions: one negates a boolean one
 * way, and one reports whether the bound value equals the converter parameter, writing the
 * parameter back when the target becomes true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace AlreRen.Workspaces.Common
{
	public abstract class BaseConverter : MarkupExtension
	{
		/// <summary>
		/// Returning the instance itself lets XAML use the converter inline without a resource
		/// entry.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}
	}

	[ValueConversion(typeof(bool), typeof(bool))]
	public class InverseBooleanConverter : BaseConverter, IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(bool))
				throw new InvalidOperationException("The target must be a boolean");

			return !((bool)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	public class ComparisonConverter : BaseConverter, IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value.Equals(parameter);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// A false target leaves the source unchanged.
			return value.Equals(true) ? parameter : Binding.DoNothing;
		}

		#endregion
	}
}
