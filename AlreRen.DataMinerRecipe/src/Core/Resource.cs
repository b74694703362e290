using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.View;
using E = System.Collections;
using Message = AlreRen.DataMinerRecipe.View.Message;

namespace AlreRen.DataMinerRecipe.Core {
	/// <summary>
	/// A class for storing static methods and fields for custom forms,
	/// user controls and dleegates.
	/// </summary>
	[ComVisible(false)]      
	public abstract class Resource
	{
		#region CONSTRUCTOR

		public Resource()
		{
		}
		#endregion // CONSTRUCTOR
		#region METHODS
		/// <summary>
		/// Shows a message box.
		/// </summary>
		/// <param name="id">Message string.</param>
		/// <param name="window">Owner window.</param>
		/// <returns>
		/// DialogResult.
		/// </returns>
		public static DialogResult MessageBoxWithOwnerWindow(string id, IWin32Window window)
		{
			return Resource.MessageBoxWithOwnerWindow(id,MessageBoxButtons.OK, window);
		}
		
		/// <summary>
		/// Shows a message box.
		/// </summary>
		/// <param name="id">Message string.</param>
		/// <param name="buttons">Enumeration for MessageBox buttons.</param>
		/// <param name="window">Owner window.</param>
		/// <returns>
		/// DialogResult.
		/// </returns>
		public static DialogResult MessageBoxWithOwnerWindow (string id, MessageBoxButtons buttons, IWin32Window window)
		{
			return  MessageBox.Show(window, id, Message.ID_STATISTICA, buttons);
		}
		
		/// <summary>
		/// Shows a message box.
		/// </summary>
		/// <param name="id">Message string.</param>
		/// <param name="buttons">Enumeration for MessageBox buttons.</param>
		/// <param name="pp">Project property.</param>
		/// <returns>
		/// DialogResult.
		/// </returns>
		public static DialogResult MessageBoxOK (string id, MessageBoxButtons buttons, ProjectProperties pp)
		{
			// The progress bar is hidden so that it does not show over the modal box. It is not
			// shown again here.
			if (pp != null && pp.ProgressBar != null) { pp.ProgressBar.Visible = false; }
			// With no project properties the box has no owner window.
			return  MessageBox.Show((pp == null ? null : pp.ApplicationView), id, Message.ID_STATISTICA, buttons);
		}
		
		/// <summary>
		/// Shows a message box.
		/// </summary>
		/// <param name="id">Message string.</param>
		/// <param name="pp">Project property.</param>
		/// <returns>
		/// DialogResult.
		/// </returns>
		public static DialogResult MessageBoxOK (string id,  ProjectProperties pp)
		{
			return Resource.MessageBoxOK(id, MessageBoxButtons.OK, pp);
		}
		
		# endregion // METHODS


		#region STATIC METHODS ACCESSORS
		/// <summary>
		/// Loads an Image with the ID from the list.
		/// </summary>
		/// <param name="id">Identification as string.</param>
		/// <returns>
		/// Image object.
		/// </returns>
		public static Image Image(string id) 
		{
			// id must be the full manifest resource name. A missing name gives a null stream, and
			// FromStream then throws.
			Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream (id);
			return System.Drawing.Image.FromStream(s);
		}
		
		/// <summary>
		/// Gets the appearance for a control.
		/// </summary>
		internal static Color ControlColor
		{
			get
			{
				return Color.FromArgb(212,208,200);
			}
		}
		
		/// <summary>
		/// Checks the text length of the string and dispays in label
		/// </summary>
		/// <param name="label">The label</param>
		/// <param name="disp">The string</param>
		internal static void TextLabel (Label label,  string disp)
		{
			int pos = disp.Length;
			bool flag = false;
			// Allows about one character per 8 pixels of width. Example: 200 pixels gives 25
			// characters followed by "...".
			if (pos > label.Size.Width / Resource.DivisorForTextLabelBox)
			{
				pos = label.Size.Width / Resource.DivisorForTextLabelBox;
				flag = true;
			}
			label.Text = disp.Substring(0,pos) + (flag ? "...": "");
			// The full string is kept in Tag so that it can still be read after the label text is
			// cut.
			label.Tag = disp;
		}
		internal static int DivisorForTextLabelBox
		{
			get
			{
				return 8;
			}
		}
		#endregion // STATIC METHODS ACCESSORS
	}//End of class Resource
}//End of namespace
