/*
 * Converts a MessageBoxImage value into a WPF bitmap of the matching Windows system icon,
 * returning null for null or None.
 */
namespace AlreRen.WpfControlLibrary
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Interop;
    using System.Windows.Media.Imaging;
    using SysDraw = System.Drawing;

    [ValueConversion(typeof(MessageBoxImage), typeof(BitmapSource))]
    public class SystemIconConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // A value that is not a MessageBoxImage makes this cast throw.
            MessageBoxImage image = (MessageBoxImage)value;
            if (image == MessageBoxImage.None)
                return null;

            // Reads the public static SystemIcons property named by the enum value's name via
            // reflection; a name with no such property makes InvokeMember throw.
            SysDraw.Icon icon = (SysDraw.Icon)typeof(SysDraw.SystemIcons).InvokeMember(
               image.ToString(),
               BindingFlags.GetProperty | BindingFlags.Static | BindingFlags.Public,
               null, null, null);

            // Int32Rect.Empty takes the whole icon image at its native size.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
