using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A combo box bound to an enum value: it lists the values of Value's enum type and writes the
    /// chosen one back to Value.
    /// </summary>
    public class ComboBoxDataBindableForEnum : ComboBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(ComboBoxDataBindableForEnum),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxDataBindableForEnum box = (ComboBoxDataBindableForEnum)d;
            if (e.NewValue != null && e.NewValue.GetType().IsEnum && (box.ItemsSource == null || box.Items.Count == 0))
                box.ItemsSource = Enum.GetValues(e.NewValue.GetType());
            box.SelectedItem = e.NewValue;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem != null && !SelectedItem.Equals(Value))
                Value = SelectedItem;
        }
    }
}
