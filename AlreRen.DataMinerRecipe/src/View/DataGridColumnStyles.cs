/*
 * Two DataGrid column styles that each host one child control, a ComboBox or a Button, which is
 * laid over the cell being edited and hidden again on commit. Edit places the control inside the
 * cell with a 2-pixel inset and attaches its event handler. The handler marks the column as
 * editing and tells the grid through ColumnStartedEditing. Commit then writes the value back with
 * SetColumnValueAtRow and detaches the handler. The combo column stores the selected index as an
 * int, while the button column stores whatever SetColumnObjectTo returns, which subclasses
 * override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Summary description for DataGridColumnStyles.
	/// </summary>
	[ComVisible(false)]
	public class DataGridColumnComboBoxStyleBase : DataGridColumnStyle
	{
		/// <summary>
		/// Set only by the combo's change handler, so Commit writes a value only when the user
		/// changed the selection after Edit.
		/// </summary>
		private bool isEditing;
		/// <summary>
		/// One combo serves every row of the column; each Edit moves it over the current cell
		/// instead of creating a new control.
		/// </summary>
		private ComboBox myComboBox = new ComboBox();
		/// <summary>
		/// Items are added in array order, so each cell value is an index into comboBoxItems: a
		/// cell holding 1 shows and edits comboBoxItems[1].
		/// </summary>
		public DataGridColumnComboBoxStyleBase(ref string[] comboBoxItems)
		{
			// Stays hidden until Edit shows it over a cell.
			myComboBox.Visible = false;
			//add the items to the combo box
			myComboBox.Items.AddRange(comboBoxItems);
		}

		protected override void Abort(int rowNum)
		{
			isEditing = false;
			// Detaching here and in Commit pairs with the attach in Edit, so a later Edit can set
			// SelectedIndex without firing the handler and starting an edit on its own.
			myComboBox.SelectedIndexChanged-=  new System.EventHandler(myComboBoxSelectedIndexChanged);
			this.Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			//hide the combobox
			myComboBox.Bounds= Rectangle.Empty;
			// Hiding and detaching happen before the isEditing check, so they run on every commit,
			// including ones where nothing changed.
			myComboBox.SelectedIndexChanged-=  new System.EventHandler(myComboBoxSelectedIndexChanged);
			// With no user change, nothing is written and the commit still reports success.
			if (!isEditing)
				return true;

			isEditing = false;
			try
			{
				// The zero-based index is stored, not the item text; with no selection
				// SelectedIndex is -1 and that is what gets written.
				int value = myComboBox.SelectedIndex;

				SetColumnValueAtRow(dataSource, rowNum, value);

			}
			catch (Exception )
			{
				// A failed write abandons the edit, and returning false tells the grid the commit
				// did not succeed.
				Abort(rowNum);
				return false;
			}

			Invalidate();

			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// The cell must hold a boxed int within the item range: another type fails the cast,
			// and an out-of-range index fails when assigned to SelectedIndex.
			int valueCell = (int)GetColumnValueAtRow(source,rowNum);
			if (cellIsVisible)
			{
				// Example: a cell at (10, 20) sized 100 by 24 places the combo at (12, 22), sized
				// 96 by 20.
				myComboBox.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2  , bounds.Width - 4, bounds.Height - 4) ;
				// The value is loaded before the handler is attached at the next steps, so loading
				// it does not count as a user change.
				myComboBox.SelectedIndex = valueCell;
				myComboBox.Visible = true;
				myComboBox.SelectedIndexChanged+=  new System.EventHandler(myComboBoxSelectedIndexChanged);
			}
			else
			{
				myComboBox.SelectedIndex = valueCell;
				myComboBox.Visible= false;
			}

			if (myComboBox.Visible)
				DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// The width is fixed at 100; the extra 4 pixels in height match the 2-pixel inset on
			// each side that Edit uses.
			return new Size(100, myComboBox.PreferredHeight + 4);
		}
		protected override int GetMinimumHeight()
		{
			return myComboBox.PreferredHeight+4;
		}
		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myComboBox.PreferredHeight+4;
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			// The shorter overloads paint with a red background and blue text unless the grid
			// passes its own brushes.
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			int valueCell = (int)GetColumnValueAtRow(source,rowNum);
			Rectangle rect = bounds;

			g.FillRectangle(backBrush, rect);
			// The text is drawn 2 pixels lower than the filled rectangle and trimmed to fit.
			rect.Offset(0,2);
			rect.Height -= 2;
			// The cell's int picks the item, which is a string because every item came from the
			// constructor's string array.
			g.DrawString((string)myComboBox.Items[valueCell], this.DataGridTableStyle.DataGrid.Font, foreBrush,rect);
		}
		protected override void SetDataGridInColumn(DataGrid value)
		{
			// The combo moves from its previous parent to the new grid so it is drawn over that
			// grid's cells; a null grid just detaches it.
			base.SetDataGridInColumn(value);
			if (myComboBox.Parent != null)
			{
				myComboBox.Parent.Controls.Remove(myComboBox);
			}
			if (value != null)
			{
				value.Controls.Add(myComboBox);
			}
		}

		private void myComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			isEditing = true;
			base.ColumnStartedEditing(myComboBox);
		}

	}

	/// <summary>
	/// Summary description for DataGridColumnStyles.
	/// </summary>
	[ComVisible(false)]
	public class DataGridColumnButtonStyleBase : DataGridColumnStyle
	{
		private bool isEditing;
		private Button myButton= new Button();
		/// <summary>
		/// Value that Commit writes. It is set on each click from SetColumnObjectTo and kept until
		/// the next click.
		/// </summary>
		protected object cellValue = null;
		public DataGridColumnButtonStyleBase(string buttonText)
		{
			myButton.Visible = false;
			//Set the button's properties.
			myButton.BackColor= System.Drawing.Color.Black; 
			myButton.Text= buttonText;
			myButton.ForeColor= System.Drawing.Color.White; 
			cellValue = null;
		}

		protected override void Abort(int rowNum)
		{
			this.isEditing = false;
			this.myButton.Click-=  new System.EventHandler(myButtonClicked);
			this.Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			// Hiding and detaching happen on every commit, before the check for a real edit.
			this.myButton.Bounds=  Rectangle.Empty;
			myButton.Click-=  new System.EventHandler(myButtonClicked);
			if (!isEditing)
				return true;

			isEditing = false;
			try
			{
				// This writes null unless a subclass overrides SetColumnObjectTo.
				SetColumnValueAtRow(dataSource, rowNum,cellValue);
			}
			catch (Exception )
			{
				Abort(rowNum);
				return false;
			}

			this.Invalidate();

			return true;
		}

		/// <summary>
		/// Hook for subclasses, called on each click; the base version yields null.
		/// </summary>
		protected virtual object SetColumnObjectTo()
		{
			return null;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			object valueCell = GetColumnValueAtRow(source,rowNum);
			if (cellIsVisible)
			{   
				myButton.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2  , bounds.Width - 4, bounds.Height - 4) ;
				myButton.Height = bounds.Height - 4;
				myButton.Width = bounds.Width - 4;
				myButton.Visible = true;
				// Each Edit attaches the click handler, and Commit or Abort detaches it.
				myButton.Click+=  new System.EventHandler(myButtonClicked);

			}
			else
			{				
				myButton.Visible= false;
			}

			if (this.myButton.Visible)
				DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// Edit sets the button height to the cell height minus 4, so after a 24-pixel cell has
			// been edited this returns a height of 24 again.
			return new Size(100, myButton.Height + 4);
		}
		protected override int GetMinimumHeight()
		{
			return myButton.Height+4;
		}
		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myButton.Height+4;
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}
		/// <summary>
		/// Only the background is filled, so the caption is visible only while the button control
		/// sits over a cell.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			object valueCell = GetColumnValueAtRow(source,rowNum);
			Rectangle rect = bounds;

			g.FillRectangle(backBrush, rect);					
			rect.Offset(0,2);	
			rect.Height -= 2;
		}
		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			if (this.myButton.Parent != null)
			{
				myButton.Parent.Controls.Remove(myButton);
			}
			if (value != null)
			{
				// The button joins the new grid's controls so it can appear over that grid's
				// cells.
				value.Controls.Add(myButton);
			}
		}

		private void myButtonClicked(object sender, System.EventArgs e)
		{
			isEditing = true;
			base.ColumnStartedEditing(myButton);

			// The value is taken after ColumnStartedEditing, and the following Commit writes it.
			cellValue = SetColumnObjectTo();
		}
	}

	/// <summary>
	/// JobId, StatusID, Action=Apply/Cancel
	/// </summary>
	[ComVisible(false)]
	public class DataGridColumnButtonStyleJobIDApply : DataGridColumnButtonStyleBase
	{
		/// <summary>
		/// On top of the base button column, the class adds only these two public fields; its
		/// constructor passes the caption through unchanged.
		/// </summary>
		public string jobID;
		public int    actionCode;
		public DataGridColumnButtonStyleJobIDApply(string buttonText):base(buttonText)
		{
		}
	}
}
