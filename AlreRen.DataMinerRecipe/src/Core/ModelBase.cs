using System;
using System.Xml;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// This is an abstract class for models.
	/// <para>Provides one event as an interface for 'IsEditing' flag.</para>
	/// </summary>
	[ComVisible(false)]
	public abstract class ModelBase : AlreRen.DataMinerRecipe.XML.XmlDocument 
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AlreRen.DataMinerRecipe.Core.ModelBase"/> class
		/// </summary>
		public ModelBase()
		{
		}

		#region Events

		/// <summary>
		/// Event when set to edit mode flag
		/// </summary>
		public event EventHandler IsEditing;
		/// <summary>
		/// Raises the is editing event which triggers all the registered handlers.
		/// </summary>
		protected virtual void OnIsEditing()
		{
			// The null test keeps raising the event from throwing when no handler is attached;
			// handlers run in the order they were added.
			if (IsEditing != null) 
			{
				IsEditing(this, EventArgs.Empty);		
			}
		}

		#endregion // Events
		
	}// End of class ModelBase

}// End of namespace AlreRen.DataMinerRecipe.Core
