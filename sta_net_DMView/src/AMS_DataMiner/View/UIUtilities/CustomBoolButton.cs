/*
 * A Button that carries a bindable boolean IsChecked state. The static constructor registers that
 * state as a dependency property, and the IsChecked wrapper reads and writes it through GetValue
 * and SetValue.
 */
namespace AMS_DataMiner.View.UIUtilities
{
    using System.Windows;
    using System.Windows.Controls;

    public class CustomBoolButton : Button
    {
        public static readonly DependencyProperty IsCheckedProperty;

        static CustomBoolButton()
        {
            // The metadata is null, so the default value is false. That lets the getter's cast to
            // bool succeed before anything is set.
            IsCheckedProperty =
            DependencyProperty.RegisterAttached(
                name: "IsChecked",
                propertyType: typeof(bool),
                ownerType: typeof(CustomBoolButton),
               defaultMetadata: null);
            // Makes the default style lookup key on this type instead of Button.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomBoolButton), new FrameworkPropertyMetadata(typeof(CustomBoolButton)));
        }

        public bool IsChecked
        {
            get
            {
                return (bool)this.GetValue(IsCheckedProperty);
            }
            set
            {
                this.SetValue(IsCheckedProperty, value);
            }
        }
    }

}
