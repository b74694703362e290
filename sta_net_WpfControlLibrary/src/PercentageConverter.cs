/*
 * Converter that multiplies the bound value by the ConverterParameter factor, or by 95 when that
 * is missing or unparsable.
 */
namespace AlreRen.WpfControlLibrary
{
  using System;
  using System.Windows.Data;
  using System.Windows.Markup;
  using System.Globalization;

  public class PercentageConverter : MarkupExtension, IValueConverter
  {
    private static PercentageConverter pc = null;
    public Object Convert(Object value, Type targetType, Object parameter,
         CultureInfo culture)
    {
      Double scalar;
      // Only digits and a point parse (invariant culture): value 200 with "0.5" gives 100, with
      // "-1" or no parameter 19000.
      if (Double.TryParse(parameter as string, NumberStyles.AllowDecimalPoint,
          CultureInfo.InvariantCulture, out scalar))
      {
        scalar = System.Convert.ToDouble(value) * scalar;
      }
      else
      {
        scalar = System.Convert.ToDouble(value) * 95D;
      }

      return scalar;
    }

    public Object ConvertBack(Object value, Type targetType, Object parameter,
         CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    public override Object ProvideValue(IServiceProvider sp)
    {
      // All XAML uses share one lazily created instance.
      return pc ?? (pc = new PercentageConverter());
    }
  }
}
