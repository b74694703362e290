/*
 * Holds one folder record that COM clients read through IFolder. The public fields carry the data
 * under the SOAP type FOLDER in the urn:SDMSSOAP namespace. The properties only return fields,
 * except InheritsPermissions, which turns its byte into a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ALREREN.SDMS.ClientLib
{
	/// <summary>
	/// The fixed Guid keeps the COM class id stable, and ClassInterfaceType.None limits callers to
	/// IFolder.
	/// </summary>
	[SoapType( "FOLDER", "urn:SDMSSOAP" )]
	[ComVisible(true)]
	[Guid("FFE84B5D-8897-4756-956C-65974D556A52")]
	[ClassInterface( ClassInterfaceType.None )]
	public class FOLDER : IFolder
	{
		public string fid; 
		public string pid; 
		public string name;
		public string path; 
		public int permissions;
		public int lft; 
		public int rgt; 
		public double dt_mod; 
		public int doc_count;
		public byte inherits_permissions;

		#region IFolder Members

		public string FolderId
		{
			get { return fid; }
		}

		public string ParentId
		{
			get { return pid; }
		}

		public string Name
		{
			get { return name; }
		}

		public string Path
		{
			get { return path; }
		}

		public int Permissions
		{
			get { return permissions; }
		}

		public int Left
		{
			get { return lft; }
		}

		public int Right
		{
			get { return rgt; }
		}

		public double DateModified
		{
			get { return dt_mod; }
		}

		public int DocCount
		{
			get { return doc_count; }
		}

		public bool InheritsPermissions
		{
			// Any nonzero byte reads as true.
			get { return (inherits_permissions != 0); }
		}

		#endregion
	}
}
