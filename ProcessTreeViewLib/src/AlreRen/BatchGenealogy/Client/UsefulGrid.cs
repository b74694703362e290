using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
 
namespace AlreRen.BatchGenealogy.Client
{
	/// <summary>
	/// Each cell is a Label added to Children in row order, and row 0 holds the headers, so the
	/// last child is always the last cell added.
	/// </summary>
	class UsefulGrid : Grid
	{
		//This class is an alternative to the DataTable object.
		//It provides modified versions of the most commonly used relevant features of DataTable.
		private static string _sDefaultFontFamily = "Global User Interface";
		/// <summary>
		/// 10 points at 96 units per inch: 10 * 96 / 72 = 13.333.
		/// </summary>
		protected double _FontHeight = 13.333333333333334;
		protected string _sFontFamily = _sDefaultFontFamily;
		protected FontFamily _FontFamily = new FontFamily(_sDefaultFontFamily);
		private static double _marg = 0;
		private Thickness _CellMargin = new Thickness(_marg);

		public UsefulGrid() : base()
		{
		}

		public double FontHeight
		{
			get { return _FontHeight; }
			set { _FontHeight = value; }
		}

		public string FontFamily
		{
			get { return _sFontFamily; }
			set
			{
				_sFontFamily = value;
				// Labels already created keep the old font; only cells added afterwards use the
				// new family.
				_FontFamily = new FontFamily(value);
			}
		}
		public double DefaultRowHeight
		{
			get
			{
				//This is just a way of measuring the row height. It is a bit clumsy.
				Label l = new Label()
				{
					Content = "WWWWWW",
					FontSize = _FontHeight,
					Margin = _CellMargin,
					FontFamily = _FontFamily
				};
				// An unbounded size lets the label report its natural height rather than one
				// clipped to the available space.
				Size s = new Size(int.MaxValue, int.MaxValue);
				l.Measure(s);
				return l.DesiredSize.Height;
			}
		}

		protected UIElement CreateText(string s, int row, int col)
		{
			Label l = new Label();
			l.FontSize = FontHeight;
			l.Margin = _CellMargin;
			l.FontFamily = _FontFamily;
			// Doubling underscores keeps the Label from treating them as access-key markers.
			l.Content = s == null ? null : s.Replace("_", "__");
			l.SetValue(Grid.RowProperty, row);
			l.SetValue(Grid.ColumnProperty, col);
			this.Children.Add(l);
			return l;
		}

		public void SetColumns(IEnumerable<string> strings)
		{
			//This adds the columns and the header row at row 0, so use it only at the beginning.
			foreach (string s in strings)
			{
				ColumnDefinition c = new ColumnDefinition();
				// Auto width makes each column as wide as its widest cell.
				c.Width = new GridLength(0, GridUnitType.Auto);
				this.ColumnDefinitions.Add(c);
				c.Tag = s;
			}
			RowDefinition r;
			r = new RowDefinition();
			r.Height = new GridLength(0, GridUnitType.Auto);
			this.RowDefinitions.Add(r);
			int col = 0;
			// The sequence is enumerated twice, so it must yield the same items both times.
			foreach (string s in strings)
			{
				CreateText(s, 0, col++);
			}
		}
		protected RowDefinition AddRow()
		{
			RowDefinition r = new RowDefinition();
			this.RowDefinitions.Add(r);
			return r;
		}
		public void AddDataRow(IEnumerable<string> strings)
		{
			//This actually adds a row to the body of the grid. A row must contain at least one item.
			if (strings.Count() > this.ColumnDefinitions.Count())
			{
				// Fewer values than columns are allowed; the trailing columns of that row stay
				// empty.
				throw new InvalidDataException();
			}
			RowDefinition r = AddRow();
			// AddRow has just appended, so the new row is the last one.
			int row = this.RowDefinitions.Count() - 1;
			int col = 0;
			foreach (string s in strings)
			{
				CreateText(s, row, col++);
			}
		}
		public void AddEmptyRowSpan()
		{
			//This adds an empty line in a row, to act as a divider between bars.
			RowDefinition r;
			r = new RowDefinition();
			r.Height = new GridLength(0, GridUnitType.Auto);
			this.RowDefinitions.Add(r);
			UIElement ui = CreateText(" ", this.RowDefinitions.Count - 1, 0);
			Grid.SetColumnSpan(ui, this.ColumnDefinitions.Count);
		}
		public void AddPropertyRow(string sProp, string sVal)
		{
			//This adds a single row with only two entries. Useful for adding header 'key-value' type rows at the bottom.
			RowDefinition r;
			r = new RowDefinition();
			r.Height = new GridLength(0, GridUnitType.Auto);
			this.RowDefinitions.Add(r);
			int row = this.RowDefinitions.Count() - 1;
			CreateText(sProp, row, 0);
			UIElement ui = CreateText(sVal, row, 1);
			// Needs at least two columns; with one the span would be 0, which the Grid rejects.
			Grid.SetColumnSpan(ui, this.ColumnDefinitions.Count - 1);
		}
		public void AddExtendedRow(string[] sValues)
		{
			//This adds a row like AddDataRow, letting its last value span the remaining columns.
			if (sValues.Count() > this.ColumnDefinitions.Count)
			{
				throw new InvalidDataException();
			}
			AddDataRow(sValues);
			int delta = this.ColumnDefinitions.Count - sValues.Count();
			if (delta > 0)
			{
				// For example, with 5 columns and 2 values, delta is 3 and the last label spans 4
				// columns (columns 1 to 4).
				Grid.SetColumnSpan(this.Children[this.Children.Count - 1], delta + 1);
			}
		}
		public void AddHeaderRow(string sHeader)
		{
			//This allows the Bar number/name to take the extra horizontal space.
			string[] sValues = { sHeader };
			AddExtendedRow(sValues);
		}
	}
}
