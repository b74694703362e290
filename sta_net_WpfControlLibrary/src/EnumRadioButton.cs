using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A radio button for one value of an enum: it is checked while Value equals EnumValue, and
    /// checking it sets Value to EnumValue.
    /// </summary>
    public class EnumRadioButton : RadioButton
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(EnumRadioButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty EnumValueProperty = DependencyProperty.Register(
            "EnumValue", typeof(object), typeof(EnumRadioButton), new FrameworkPropertyMetadata(null, OnValueChanged));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public object EnumValue
        {
            get { return GetValue(EnumValueProperty); }
            set { SetValue(EnumValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EnumRadioButton button = (EnumRadioButton)d;
            button.IsChecked = button.Matches();
        }

        private bool Matches()
        {
            object value = Value, enumValue = EnumValue;
            if (value == null || enumValue == null)
                return false;
            if (value.GetType().IsEnum && !(enumValue.GetType().IsEnum))
                enumValue = Enum.Parse(value.GetType(), enumValue.ToString());
            return value.Equals(enumValue);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            if (EnumValue != null && !Matches())
            {
                object enumValue = EnumValue;
                if (Value != null && Value.GetType().IsEnum && !enumValue.GetType().IsEnum)
                    enumValue = Enum.Parse(Value.GetType(), enumValue.ToString());
                Value = enumValue;
            }
        }
    }
}
