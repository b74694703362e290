using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A labelled number box with up and down buttons: TextBlockText is the label, and
    /// NumericUpdownValue moves by one per click.
    /// </summary>
    public class numericUpDownControl : UserControl
    {
        private readonly TextBlock m_Label = new TextBlock { Margin = new Thickness(0, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
        private readonly TextBox m_Text = new TextBox { MinWidth = 40 };

        public static readonly DependencyProperty NumericUpdownValueProperty = DependencyProperty.Register(
            "NumericUpdownValue", typeof(double), typeof(numericUpDownControl),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty TextBlockTextProperty = DependencyProperty.Register(
            "TextBlockText", typeof(string), typeof(numericUpDownControl),
            new FrameworkPropertyMetadata(null, (d, e) => ((numericUpDownControl)d).m_Label.Text = (string)e.NewValue));

        public numericUpDownControl()
        {
            RepeatButton up = new RepeatButton { Content = "\u25B2", FontSize = 6 };
            RepeatButton down = new RepeatButton { Content = "\u25BC", FontSize = 6 };
            up.Click += (s, e) => NumericUpdownValue += 1;
            down.Click += (s, e) => NumericUpdownValue -= 1;
            m_Text.LostFocus += (s, e) =>
            {
                double v;
                if (double.TryParse(m_Text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                    NumericUpdownValue = v;
                else
                    m_Text.Text = NumericUpdownValue.ToString(CultureInfo.CurrentCulture);
            };
            StackPanel buttons = new StackPanel();
            buttons.Children.Add(up);
            buttons.Children.Add(down);
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(m_Label, Dock.Left);
            DockPanel.SetDock(buttons, Dock.Right);
            panel.Children.Add(m_Label);
            panel.Children.Add(buttons);
            panel.Children.Add(m_Text);
            Content = panel;
            m_Text.Text = NumericUpdownValue.ToString(CultureInfo.CurrentCulture);
        }

        public double NumericUpdownValue
        {
            get { return (double)GetValue(NumericUpdownValueProperty); }
            set { SetValue(NumericUpdownValueProperty, value); }
        }

        public string TextBlockText
        {
            get { return (string)GetValue(TextBlockTextProperty); }
            set { SetValue(TextBlockTextProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            numericUpDownControl c = (numericUpDownControl)d;
            c.m_Text.Text = ((double)e.NewValue).ToString(CultureInfo.CurrentCulture);
        }
    }
}
