using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// Configuration Class.<br></br>
    /// Displaying the history of the opened file lists as Queue type
	/// </summary>
    [ComVisible(false)]          
	public class Configurations
	{
        #region FIELDS
        //CREATE A TYPE OF QUEUE
		private SerializableQueue m_ListOfProjects = new SerializableQueue(ProjectConfiguration.MAXNumberOfFilesToStore);
        #endregion // FIELDS

		#region CONSTRUCTOR
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public Configurations()
		{
		}

		#endregion // CONSTRUCTOR

		#region METHODS
		/// <summary>
		/// Add object to the list.
		/// </summary>
		/// <param name="o">FileProperties o is the object to be added</param>
        internal void Add (ref FileProperties o)
		{
			//first remove o from the queue
			this.m_ListOfProjects.Remove(o);
			// Keeps at most MAXNumberOfFilesToStore entries. Example: with 10 stored, the oldest
			// is dequeued before the 11th is enqueued.
			if (this.m_ListOfProjects.Count >= ProjectConfiguration.MAXNumberOfFilesToStore)
			{
				//dequeue the first-in item to keep at most the maximum number of items
				this.m_ListOfProjects.Dequeue();
			}
			//now enqueue the new item
			this.m_ListOfProjects.Enqueue(o);
		}

		/// <summary>
		/// Check if configuration contains fileproperty
		/// </summary>
		/// <param name="fp">File properties</param>
		/// <returns>Returns true if configurattion contains file property</returns>
        internal bool Contains (ref FileProperties fp)
		{
			// Queue.Contains calls Equals on the stored items, so this is a value match rather
			// than a reference match.
			return this.m_ListOfProjects.Contains (fp);
		}
		#endregion // METHODS

		#region ACCESSORS
		/// <summary>
		/// Accessor to the list object (queue)
		/// </summary>
        internal ArrayList ListOfProjects
		{
			get
			{
				ArrayList list = null;
				// An empty queue returns null, not an empty list. Callers test for null.
				if (this.m_ListOfProjects != null && this.m_ListOfProjects.Count > 0)
				{ 
					list = new ArrayList();
					foreach (object o in m_ListOfProjects) 
					{
						list.Add(o);
					}
				}
				return list;
			}
			set
			{
				// A null or empty value leaves the current contents untouched instead of clearing
				// them. The size limit is not applied here.
				if (value != null && value.Count > 0) 
				{
					this.m_ListOfProjects.Clear();
					foreach (object o in value) 
					{
						this.m_ListOfProjects.Enqueue(o);
					}
				}
			}
		}
		
		/// <summary>
		/// Accessor to queue object
		/// </summary>
		public SerializableQueue ProjectsQueue
		{
			get 
			{
                return this.m_ListOfProjects; 
			}
			set
			{
				this.m_ListOfProjects = value;
			}
		}
        #endregion // ACCESSORS
	}// End of Configurations class

}// End of namespace AlreRen.DataMinerRecipe.Core
