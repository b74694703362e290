using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// Project configuration contains information regarding the recently used data files within datalib and the associated documentID.
	/// </summary>
    [ComVisible(false)]      
    public class ProjectConfiguration : AlreRen.DataMinerRecipe.XML.XmlDocument
	{
		# region FIELDS

		private string m_Filename;
		internal static int MAXNumberOfFilesToStore = 10;
		private object m_FileLocked = null;

		#endregion // FIELDS

		# region CONSTRUCTOR
		
		/// <summary>
		/// Constructor for project configurations class
		/// </summary>
		public ProjectConfiguration()
		{
			this.m_Filename = ApplicationResource.ID_STATISTICA_DMR_ConfigurationFilename;
		}

		#endregion // CONSTRUCTOR

		# region METHODS

		/// <summary>
		/// Reads the configuration file and return the display strings in a containers
		/// </summary>
		/// <returns>Returns Container Object.</returns>
		private ArrayList ListOfProjects()
		{
			// A missing configuration file means no history yet, so null is returned rather than
			// an empty list.
			if (!this.FileExists) { return null;}
			Configurations thisconfigfile = ReadConfigFile();
			if (thisconfigfile == null) { return null;}
			return thisconfigfile.ListOfProjects;
		}

		/// <summary>
		/// Returns the display string of the recently used files depending whether or not the actual file exists.
		/// </summary>
		/// <returns>Returns a container of strings to be displayed</returns>
		internal ArrayList DisplayStrings()
		{
			// A null result means there is no file or it could not be read, and callers get null
			// in that case as well.
			ArrayList list = this.ListOfProjects();
			if(list == null) { return null;}
			ArrayList list1 = new ArrayList();
			foreach (object o in list)
			{
				FileProperties fp = (FileProperties)o;
				// Entries whose file has been deleted since it was recorded are skipped here but
				// stay in the stored configuration.
				if (File.Exists(fp.Filename))
				{
					// Each entry is a two-element string array: path and last write time. The
					// comparer reads index 1, so this order must stay.
					list1.Add(new string[]{fp.Filename, File.GetLastWriteTime(fp.Filename).ToString()});
				}
			}
			if (list1 != null)
			{
				// Sorting ascending by write time and then reversing puts the most recently
				// written file first.
				list1.Sort(new ComparerForDateTimeString());
				list1.Reverse();
			}
			return list1;
		}

		/// <summary>
		/// read the configuration file into an object container
		/// </summary>
		/// <returns>Returns a Container Object.</returns>
		private Configurations ReadConfigFile()
		{
			// Any failure while deserializing, such as a corrupt or foreign XML file, comes back
			// as null rather than throwing.
			if(!this.FileExists){ return null;}
			Configurations configfile = new Configurations();
			try 
			{ 
				configfile = (Configurations)this.CreateObjectFromXMLFile(configfile, this.Filename, this.TypeofObjects);
			}
			catch 
			{ 
				configfile = null;
			}
			return configfile;
		}

		/// <summary>
		/// Add project 
		/// </summary>
		/// <param name="fp">File properties of the project</param>
		/// <returns>Returns true if successful.</returns>
		internal bool AddProject(FileProperties fp)
		{
			// An unreadable or missing file starts a fresh configuration, so a bad file is
			// overwritten on the next save.
			Configurations config = ReadConfigFile();
			if (config == null) {config = new Configurations();}
			// The stream opened here is closed again before writing, because the write has to open
			// the same path itself.
			this.LockFile = true;
			if(fp != null) {this.AddProject(ref config, ref fp);}
			this.LockFile = false;
			// The file is written even when fp is null, which creates or normalises the
			// configuration file. Always returns true, whatever the save returns.
			this.WriteConfigToFile(ref config);    	
			return true;
		}

		/// <summary>
		/// Add object container .
		/// </summary>
		/// <param name="config">Configuration container.</param>
		/// <param name="fp">Object container.</param>
		private void AddProject(ref Configurations config, ref FileProperties fp)
		{
			// Contains uses FileProperties.Equals, so a matching path with a compatible document
			// ID and revision counts as already present and is not moved in the queue.
			if (!config.Contains(ref fp))
			{
				config.Add(ref fp);
			}			
		}

		/// <summary>
		/// Write configuration to file.
		/// </summary>
		/// <param name="c">Configuration object container.</param>
		/// <returns>Returns true if successful.</returns>
		private bool WriteConfigToFile(ref Configurations c)
		{
			return this.SaveObjectToXMLFile(c, this.Filename, this.TypeofObjects);
		}

		#endregion // METHODS

		# region FUNCTIONS

		/// <summary>
		/// Check if project exists.
		/// </summary>
		/// <param name="config">Configuration object container.</param>
		/// <param name="fp">File properties of the project.</param>
		/// <returns>Returns true if file exists.</returns>
		private bool IsProjectExists(ref Configurations config, ref FileProperties fp) 
		{
			return config.Contains(ref fp);
		}
		/// <summary>
		/// Check if project exists.
		/// </summary>
		/// <param name="config">Configuration object container.</param>
		/// <param name="filename">Path and filename.</param>
		/// <returns>Returns true if file exists.</returns>
		private bool IsProjectExists(ref Configurations config, string filename)
		{
			FileProperties fp = new FileProperties(filename);
			return this.IsProjectExists(ref config, ref fp);
		}
		/// <summary>
		/// Check if project exists.
		/// </summary>
		/// <param name="fp">File properties of the project.</param>
		/// <returns>Returns true if file exists.</returns>
		private bool IsProjectExists(ref FileProperties fp)
		{
			// ReadConfigFile can return null here, which the overload it calls does not guard
			// against.
			Configurations config = this.ReadConfigFile();
			return this.IsProjectExists(ref config, ref fp);
		}
		/// <summary>
		/// Check if project exists.
		/// </summary>
		/// <param name="filename">Path and filename.</param>
		/// <returns>Returns true if file exists.</returns>
		private bool IsProjectExists(string filename)
		{
			FileProperties fp = new FileProperties(filename);
			return this.IsProjectExists(ref fp); 
		}

		# endregion //  FUNCTIONS

		# region ACCESSORS

		/// <summary>
		/// Gets the Filename of the file.
		/// </summary>
		private string Filename
		{
			get
			{
				// Example: with a temp path of C:\Temp\ this gives C:\Temp\\name. Windows path
				// handling accepts the doubled separator.
				return Path + "\\" + this.m_Filename;
			}
		}

		/// <summary>
		/// Gets the path where the project configuration is located..
		/// </summary>
		private string Path
		{
			get
			{
                return System.IO.Path.GetTempPath();
			}
		}

		/// <summary>
		/// Determine if recently used configuration file exists.
		/// </summary>
		/// <returns>Returns true if the configuration file exists.</returns>
        private bool FileExists
        {
            get
            {
                return File.Exists(this.Filename);
            }
        }

		/// <summary>
		/// Definition of the objects used to configure the file.
		/// </summary>
		private Type[] TypeofObjects
		{
			// The serializer is given FileProperties as an extra known type so that queue elements
			// typed as object can round-trip. The assembly-qualified name must match the assembly
			// the type lives in, or GetType returns null.
			get { return new Type[]{  Type.GetType("AlreRen.DataMinerRecipe.Core.FileProperties,AlreRen.DataMinerRecipe"), };}
		}

		#endregion // ACCESSORS

		#region Mutator
		/// <summary>
		/// Lock the file
		/// </summary>
		private bool LockFile
		{
			set
			{
				// OpenOrCreate creates an empty file if none exists. Only the last stream opened
				// is kept in the field.
				if (value) { this.m_FileLocked = File.Open(this.Filename, FileMode.OpenOrCreate);}
				else { if (this.m_FileLocked != null){((FileStream)this.m_FileLocked).Close();}}
			}
		}

		#endregion // Mutator
	}// End of class ProjectConfiguration

    [ComVisible(false)]      
    public class ComparerForDateTimeString : IComparer {
		/// <summary>
        /// Compare two variabel in an Array
		/// </summary>
        /// <param name="x">First item</param>
        /// <param name="y">Second item</param>
        /// <returns>Returns the comparison of the dates stored in the second element.</returns>
        public int Compare(object x, object y)
        {
            // If either side is null the pair counts as equal. Dates are parsed with the current
            // culture, the same culture that DisplayStrings used to format them.
            if ((x != null) && (y != null))
            {
                DateTime dt0 = System.Convert.ToDateTime(((Array)x).GetValue(1).ToString());
                DateTime dt1 = System.Convert.ToDateTime(((Array)y).GetValue(1).ToString());
                return dt0.CompareTo(dt1);
            }
            return 0;
        }
    }

}// End of namespace AlreRen.DataMinerRecipe.Core
