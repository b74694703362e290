using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// Information about the file name and its doument ID.
	/// </summary>
	[ComVisible(false)]      
	public class FileProperties
	{
		# region FIELDS
		private string m_FileName;
		private string m_DocumentID = null;
		private int m_RevisionNumber = -1;
		# endregion // FIELDS

		# region CONSTRUCTOR
        /// <summary>
        /// Constructor for FileProperties
        /// </summary>
        public FileProperties()
		{
  		}
        /// <summary>
        /// Constructor for FileProperties
        /// </summary>
        /// <param name="filename">filename of file to be opened</param>
        public FileProperties(string filename)
		{
			this.Filename = filename;
  		}
        /// <summary>
        /// Constructor for FileProperties
        /// </summary>
        /// <param name="filename">filename of file to be opened</param>
        /// <param name="docid">DocumentID</param>
        /// <param name="revision">Revision Number of the document</param>
        public FileProperties(string filename, string docid, int revision)
		{
			this.Filename = filename;
			this.DocumentID =docid;
			this.Revision = revision;
		}
		# endregion // CONSTRUCTOR
		# region ACCESSORS
        /// <summary>
        /// Get or set the filename of the thisProject.
        /// </summary>
        public string Filename
		{
			get
			{ 
				return this.m_FileName;				
			}
			set 
			{ 
				this.m_FileName = value;
			}
		}
        /// <summary>
        /// Get or Set the document Id of this project in datalib.
        /// </summary>
        public string DocumentID
		{
			get
			{ 
				return this.m_DocumentID;				
			}
			set 
			{ 
				this.m_DocumentID = value;
			}
		}
        /// <summary>
        /// Get or set the revision of this project.
        /// </summary>
        public int Revision
		{
			get
			{ 
				return this.m_RevisionNumber;				
			}
			set 
			{ 
				this.m_RevisionNumber = value;
			}
		}
		#endregion // ACCESSORS
		# region METHODS
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // this is never null inside an instance method, so this first test never decides the
            // result.
            if (this == null && obj == null) { return true; }
            // Only the exact FileProperties type matches; derived types compare as unequal.
            if (obj == null || !obj.GetType().Equals(typeof(FileProperties))) { return false; }
            FileProperties file = (FileProperties)obj;
            bool isvalid = true;
            // Filenames must match exactly, case included, and a null filename never matches
            // anything.
            if (this.Filename == null || file.Filename == null || this.Filename != file.Filename) { isvalid = false; }
            // A null DocumentID or a Revision of -1 acts as a wildcard for that field. Because of
            // this, matching is not transitive.
            if (this.DocumentID != null && file.DocumentID != null)
            {
                if (this.DocumentID != file.DocumentID) { isvalid = false; }
            }
            if (this.Revision != -1 && file.Revision != -1)
            {
                if (this.Revision != file.Revision) { isvalid = false; }
            }
            return isvalid;
        }
        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"></see> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // Equal objects can still have different hash codes, so instances must not be used as
            // keys in hashed collections.
            return base.GetHashCode();
        }
		# endregion // METHODS
	}// End of FileProperties class
}//End of namespace
