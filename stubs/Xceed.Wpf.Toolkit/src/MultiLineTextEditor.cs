// Stand-in for Xceed.Wpf.Toolkit.MultiLineTextEditor: a text box that takes several lines;
// DropDownWidth is the width of its text area.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class MultiLineTextEditor : TextBox
    {
        public static readonly DependencyProperty DropDownWidthProperty = DependencyProperty.Register(
            "DropDownWidth", typeof(double), typeof(MultiLineTextEditor),
            new FrameworkPropertyMetadata(double.NaN, (d, e) => ((MultiLineTextEditor)d).Width = (double)e.NewValue));

        public MultiLineTextEditor()
        {
            AcceptsReturn = true;
            TextWrapping = TextWrapping.Wrap;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public double DropDownWidth
        {
            get { return (double)GetValue(DropDownWidthProperty); }
            set { SetValue(DropDownWidthProperty, value); }
        }
    }
}
