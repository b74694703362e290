/*
 * Adds a header TextBlock to a fixed print page, converting its font size from points and
 * centering it by its measured width.
 */
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
 
namespace ProcessTreeViewLib
{
	public class PrintUtils
	{
		public static void PrintAddHeader(FixedPage page, string sHeader)
		{
			double TitleFontSize = 0;
			TitleFontSize = PointsToPrint(10);
			TextBlock text = new TextBlock();
			text.FontSize = TitleFontSize;
			text.Text = sHeader;
			text.FontFamily = new FontFamily("MS Shell Dlg");
			double delta = TextWidth(text);
			// Centers the header on x = 408 by shifting it left by half its width, so a header 100
			// units wide starts at 358, 48 units from the top.
			FixedPage.SetLeft(text, 408 - delta / 2);
			FixedPage.SetTop(text, 48);
			page.Children.Add(text);

		}

		public static double PointsToPrint(double points)
		{
			// There are 96 device-independent units per inch and 72 points per inch, so 10 points
			// gives about 13.33 units.
			return points * 96.0 / 72.0;
		}

		public static double TextWidth(TextBlock text)
		{
			//measures the width of a textblock.
			FormattedText f = new FormattedText(text.Text, System.Globalization
				.CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight, new Typeface(text.FontFamily.Source),
				text.FontSize, Brushes.Black);
			return f.Width;
		}
	}
}
