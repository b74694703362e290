/*
 * Shows a TextDisplay value in a templated TextBlock, choosing between its full text, its short
 * text and a fixed overflow string by measuring against the control's laid-out size. SetText makes
 * that choice and runs when the template is applied and whenever Text changes, but not on resize.
 * A null Text shows EmptyText instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace AlreRen.DataMinerNodes.View
{
    public class TextBlockDynamicDisplay : Control
    {
        internal TextBlock _TextBlock;

        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty EmptyTextProperty;
        public static readonly DependencyProperty OverflowTextProperty;

        public TextDisplay Text
        {
            set { SetValue(TextProperty, value); }
            get { return (TextDisplay)GetValue(TextProperty); }
        }

        public string EmptyText
        {
            set { SetValue(EmptyTextProperty, value); }
            get { return (string)GetValue(EmptyTextProperty); }
        }

        public string OverflowText
        {
            set { SetValue(OverflowTextProperty, value); }
            get { return (string)GetValue(OverflowTextProperty); }
        }

        static TextBlockDynamicDisplay()
        {
            TextProperty = DependencyProperty.Register(
                "Text", typeof(TextDisplay), typeof(TextBlockDynamicDisplay),
                    new FrameworkPropertyMetadata(new TextDisplay(), OnTextChanged));

            EmptyTextProperty = DependencyProperty.Register(
                "EmptyText", typeof(string), typeof(TextBlockDynamicDisplay), null);

            OverflowTextProperty = DependencyProperty.Register(
                "OverflowText", typeof(string), typeof(TextBlockDynamicDisplay), null);  

            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBlockDynamicDisplay),
                new FrameworkPropertyMetadata(typeof(TextBlockDynamicDisplay)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a TextBlock named _TextBlock; without it SetText does
            // nothing.
            _TextBlock = GetTemplateChild("_TextBlock") as TextBlock;
            SetText(this, Text);
        }

        static void SetText(TextBlockDynamicDisplay tdd, TextDisplay text)
        {
            if (tdd._TextBlock != null)
            {
                if (text != null)
                {
                    // Cleared first so a tooltip from an earlier overflow does not stay on text
                    // that now fits.
                    tdd._TextBlock.ToolTip = null;

                    string s = text.DisplayText;
                    // Before layout ActualWidth is 0, so the full DisplayText is shown without
                    // measuring.
                    if (tdd.ActualWidth > 0)
                    {
                        FormattedText ft = new FormattedText(text.DisplayText,
                                System.Globalization.CultureInfo.CurrentUICulture,
                                tdd.FlowDirection,
                                new Typeface(tdd.FontFamily, tdd.FontStyle, tdd.FontWeight, tdd.FontStretch),
                                tdd.FontSize, tdd.Foreground);

                        // Text fits only if it is strictly narrower and shorter than the area
                        // inside the TextBlock's padding: with ActualWidth 100 and padding 4 on
                        // each side, text 95 wide is too wide for the 92 available, so short text
                        // is requested.
                        if (ft.WidthIncludingTrailingWhitespace >= tdd.ActualWidth - tdd._TextBlock.Padding.Left - tdd._TextBlock.Padding.Right ||
                            ft.Height >= tdd.ActualHeight - tdd._TextBlock.Padding.Top - tdd._TextBlock.Padding.Bottom)
                        {
                            // This method never sets the flag back to false, so a later, wider
                            // control still shows short text for the same TextDisplay.
                            text.DisplayShortText = true;
                        }

                        // Read again after the flag may have been set, so the text measured next
                        // is the one that will be shown.
                        s = text.DisplayText;
                        if (text.Valid && tdd.OverflowText != null && tdd.OverflowText.Length > 0)
                        {
                            ft = new FormattedText(s,
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    tdd.FlowDirection,
                                    new Typeface(tdd.FontFamily, tdd.FontStyle, tdd.FontWeight, tdd.FontStretch),
                                    tdd.FontSize, tdd.Foreground);
            
                            // This check uses the full ActualWidth with no padding: continuing the
                            // example, a short text 101 wide exceeds 100, so OverflowText replaces
                            // it and the long text moves into the tooltip.
                            if (ft.WidthIncludingTrailingWhitespace >= tdd.ActualWidth)
                            {
                                s = tdd.OverflowText;
                                tdd._TextBlock.ToolTip = text.LongText;
                            }
                        }
                    }
                    tdd._TextBlock.Text = s;
                }
                else
                {
                    tdd._TextBlock.Text = tdd.EmptyText;
                }
            }
        }

        static void OnTextChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            TextBlockDynamicDisplay tdd = (TextBlockDynamicDisplay)sender;
            SetText(tdd, tdd.Text);
        }
    }
}
