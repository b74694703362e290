// Stand-in for Xceed.Wpf.Toolkit.DateTimePicker: a date picker whose Value keeps the time of day.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class DateTimePicker : DatePicker
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateTimePicker picker = (DateTimePicker)d;
            DateTime? value = (DateTime?)e.NewValue;
            DateTime? date = value.HasValue ? value.Value.Date : (DateTime?)null;
            if (picker.SelectedDate != date)
                picker.SelectedDate = date;
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            DateTime? date = SelectedDate;
            DateTime? value = Value;
            if (!date.HasValue)
                Value = null;
            else if (!value.HasValue || value.Value.Date != date.Value.Date)
                Value = date.Value.Date + (value.HasValue ? value.Value.TimeOfDay : TimeSpan.Zero);
        }
    }
}
