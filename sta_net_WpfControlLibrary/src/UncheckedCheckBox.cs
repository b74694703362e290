/*
 * CheckBox whose UncheckOnValidation flag forces IsChecked to false through a coercion callback
 * added to IsChecked metadata.
 */
namespace AlreRen.WpfControlLibrary
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public class UncheckedCheckBox : CheckBox
    {
        public static readonly DependencyProperty UncheckOnValidationProperty;

        static UncheckedCheckBox()
        {
            UncheckOnValidationProperty = DependencyProperty.RegisterAttached("UncheckOnValidation", typeof(bool), typeof(UncheckedCheckBox),
                                                                                   new FrameworkPropertyMetadata(false, OnValueUncheckOnValidationChanged));
            FrameworkPropertyMetadata propMetaData = new FrameworkPropertyMetadata();
            propMetaData.CoerceValueCallback = ForceChecked;
            // The override is for CheckBox, so the coercion runs for CheckBox and its subclasses
            // once this static constructor has run; ForceChecked passes values of other check
            // boxes through unchanged.
            ToggleButton.IsCheckedProperty.OverrideMetadata(typeof(CheckBox), propMetaData);
        }

        public bool UncheckOnValidation
        {
            get { return (bool)GetValue(UncheckOnValidationProperty); }
            set { SetValue(UncheckOnValidationProperty, value); }
        }

        private static void OnValueUncheckOnValidationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is UncheckedCheckBox) && (bool)e.NewValue)
            {
                // Re-coerces at once: a checked box turns unchecked as soon as the flag becomes
                // true; turning it off does not re-coerce, so the box stays unchecked until
                // IsChecked is set again.
                d.CoerceValue(ToggleButton.IsCheckedProperty);
            }
        }

        private static object ForceChecked(DependencyObject sender, object value)
        {
            UncheckedCheckBox chk = sender as UncheckedCheckBox;
            if (chk != null)
            {
                if (chk.UncheckOnValidation)
                    return false;
            }
            return value;
        }
    }
}
