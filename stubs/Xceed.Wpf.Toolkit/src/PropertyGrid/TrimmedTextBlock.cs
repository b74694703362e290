// Stand-in for Xceed.Wpf.Toolkit.PropertyGrid.TrimmedTextBlock: a TextBlock that tells whether its
// text is cut short, which WorkspacePub's dialogs read from a property item's "_text" part.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class TrimmedTextBlock : TextBlock
    {
        public static readonly DependencyProperty IsTextTrimmedProperty =
            DependencyProperty.Register("IsTextTrimmed", typeof(bool), typeof(TrimmedTextBlock), new PropertyMetadata(false));

        public TrimmedTextBlock()
        {
            SizeChanged += (s, e) => IsTextTrimmed = TextWidth() > ActualWidth;
        }

        public bool IsTextTrimmed
        {
            get { return (bool)GetValue(IsTextTrimmedProperty); }
            private set { SetValue(IsTextTrimmedProperty, value); }
        }

        double TextWidth()
        {
            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            return new FormattedText(Text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection, typeface, FontSize, Foreground).Width;
        }
    }
}
