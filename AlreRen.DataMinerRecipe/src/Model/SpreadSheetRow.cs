/*
 * Describes rows for a spreadsheet report and the border styling applied to their cells.
 * SpreadsheetRow carries a key, values, a format and an optional header title that falls back to a
 * default message. CellFormat writes its line pattern onto each border part it names in a
 * STATISTICA Range, releasing each Border COM object as it goes. HeaderRow and TableRow override
 * which border parts are used, TableRow also overrides the pattern, and HeaderRow first applies a
 * format string loaded from a resource DLL.
 */
using System;

using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Holds strings and font types for inserting key-value pair in
	/// spreadsheet.
	/// </summary>
	internal class SpreadsheetRow 
	{
		/// <summary>
		/// Format is typed object; StepOption passes a Type such as typeof(HeaderRow) here.
		/// </summary>
		internal object Values = null;
		internal object Format = null;
		internal object Key = null;
		private string m_Header = null;

		internal SpreadsheetRow()
		{}
		internal SpreadsheetRow(object key, object values)
		{
			Construct(key,values,null,null);
		}
		internal SpreadsheetRow(object key, object values, object format)
		{
			Construct(key,values,format,null);
		}
		internal SpreadsheetRow(object key, object values, object format, string HeaderID)
		{
			Construct(key,values,format,HeaderID);
		}
		private void Construct(object key, object values, object format, string HeaderID)
		{
			Key = key;
			Values = values;
			Format = format;
			if(HeaderID != null)
				m_Header = HeaderID;
		}


		internal string HeaderTitle
		{
			get
			{
				// A null header, the default, yields Message.ID_DefaultTableHeader, so rows built
				// without HeaderID still get a title.
				if(m_Header == null)
					return Message.ID_DefaultTableHeader;
				else
					return m_Header;
			}
			set
			{
				m_Header = value;
			}
		}
	}

	/// <summary>
	/// For Spreadsheet - Used to format column headers with font bold and also borders
	/// </summary>
	internal class HeaderRow : CellFormat
	{
		internal override void ApplyFormat(STATISTICA.Range range)
		{
			// Any failure loading or applying the resource format is swallowed, so the border
			// styling in base.ApplyFormat still runs.
			try
			{
				object dll = "stl_ctrl.dll";
				object result = "";
				STATISTICAFunctionsAddIn.GetResourceStringFromDll(ref dll,4319,ref result);
				range.ApplyFormat(result.ToString());
			}
			catch{}
			base.ApplyFormat(range);
		}
		internal override object Borders
		{
			get
			{
				// These two parts keep CellFormat's default dash pattern.
				return new object[]{BorderPart.bpBottom,BorderPart.bpLeft};
			}
		}
	}//For SpreadSheetTableHeader

	internal class CellFormat
	{
		private LinePattern m_LinePattern = LinePattern.lpDash;
		/// <summary>
		/// Either null, a single BorderPart, or an object[] of BorderPart values; ApplyFormat
		/// handles all three.
		/// </summary>
		private object m_Borders = null;
		private object m_Font = null;

		internal virtual void ApplyFormat(STATISTICA.Range range)
		{
			// A null range or null Borders leaves the range untouched.
			if(range != null)
			{
				if(Borders != null)
				{
					if(Borders.GetType()==typeof(object[]))
					{
						foreach(object border in (object[])Borders)
						{
							Border brd = range.get_Border((STATISTICA.BorderPart)border);
							SetBorder(ref brd);
						}
					}
					else
					{
						Border brd = range.get_Border((STATISTICA.BorderPart)Borders);
						SetBorder(ref brd);
					}
				}
			}
		}
		/// <summary>
		/// Releases the COM Border after setting its pattern and nulls the caller's reference, so
		/// brd must not be used after this call.
		/// </summary>
		protected void SetBorder(ref Border brd)
		{
			brd.LinePattern = LinePattern;
			CommonFunctions.ReleaseComObject(ref brd);
			brd = null;
		}

		internal virtual object Borders
		{
			get
			{
				return m_Borders;
			}
			set
			{
				m_Borders = value;
			}
		}
		internal virtual LinePattern LinePattern
		{
			get
			{
				return m_LinePattern;
			}
			set
			{
				m_LinePattern = value;
			}
		}
		internal virtual object Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
			}
		}
	}

	internal class BlankRow
	{
	}

	/// <summary>
	/// For Spreadsheet - Same as HeaderRow except bold is not required
	/// </summary>
	internal class TableRow : CellFormat//SpreadSheetTableRow
	{
		internal override void ApplyFormat(STATISTICA.Range range)
		{
			base.ApplyFormat(range);	
		}
		internal override object Borders
		{
			get
			{
				return new object[]{BorderPart.bpLeft,BorderPart.bpRight,BorderPart.bpBottom};
			}
		}	
		internal override LinePattern LinePattern
		{
			get
			{
				return LinePattern.lpContinuous;
			}
		}	
	}
}
