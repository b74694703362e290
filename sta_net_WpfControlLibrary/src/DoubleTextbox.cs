using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A text box for a number. IsInteger asks for a whole number; AllowedMinValue is the smallest
    /// value allowed, as the dialog writes it (for example "0,all").
    /// </summary>
    public class DoubleTextbox : TextBox
    {
        public static readonly DependencyProperty IsIntegerProperty = DependencyProperty.Register(
            "IsInteger", typeof(bool), typeof(DoubleTextbox), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty AllowedMinValueProperty = DependencyProperty.Register(
            "AllowedMinValue", typeof(string), typeof(DoubleTextbox), new FrameworkPropertyMetadata(null));

        public bool IsInteger
        {
            get { return (bool)GetValue(IsIntegerProperty); }
            set { SetValue(IsIntegerProperty, value); }
        }

        public string AllowedMinValue
        {
            get { return (string)GetValue(AllowedMinValueProperty); }
            set { SetValue(AllowedMinValueProperty, value); }
        }
    }
}
