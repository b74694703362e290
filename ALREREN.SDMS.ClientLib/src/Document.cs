/*
 * Holds one document record exposed to COM clients through IDocument. The public fields carry the
 * data, and the SoapType attribute maps the class to the SOAP type DOCUMENT in the urn:SDMSSOAP
 * namespace. Each property only reads a field, and some convert on the way: the size is boxed as a
 * decimal, and two byte fields are turned into booleans.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ALREREN.SDMS.ClientLib
{
	/// <summary>
	/// With ClassInterfaceType.None, COM callers can reach these members only through IDocument,
	/// and the Guid fixes the class id.
	/// </summary>
	[SoapType( "DOCUMENT", "urn:SDMSSOAP" )]
	[ComVisible(true)]
	[Guid("380EFEFA-1CB1-4a8a-8052-F2084209D2D6")]
	[ClassInterface( ClassInterfaceType.None )]
	public class DOCUMENT : IDocument
	{
		public string doc_id;
  		public string name;
  		public string status;
  		public string folder_id;
  		public string profile_name;
  		public string comment;
  		public string checkout_user;
  		public string checkout_loc;
  		public string creator;
  		public string path;
  		public int revision;					
  		public int current_revision;				
  		public int approved_revision;	
  		public int major_ver;			
  		public int minor_ver;				
  		public int rendition_count;		
  		public int permissions;	
  		public int crc32;	
	  	public long file_size;
  		public double create_date;
  		public double checkout_date;	
  		/// <summary>
  		/// Holds bit flags: bit 0 (value 1) drives Deleted and bit 1 (value 2) drives Archived. For
  		/// example, 3 makes both properties true and 2 makes only Archived true.
  		/// </summary>
  		public byte deleted;
  		public double dt_mod;
  		public byte inherits_permissions;

		#region IDocument Members

		public string DocId
		{
			get { return doc_id; }
		}

		public string Name
		{
			get { return name; }
		}

		public string Status
		{
			get { return status; }
		}

		public string FolderId
		{
			get { return folder_id; }
		}

		public string Profile
		{
			get { return profile_name; }
		}

		public string Comment
		{
			get { return comment; }
		}

		public string CheckoutUser
		{
			get { return checkout_user; }
		}

		public string CheckoutLocation
		{
			get { return checkout_loc; }
		}

		public string Creator
		{
			get { return creator; }
		}

		public string Path
		{
			get { return path; }
		}

		public int Revision
		{
			get { return revision; }
		}

		public int CurrentRevision
		{
			get { return current_revision; }
		}

		public int ApprovedRevision
		{
			get { return approved_revision; }
		}

		public int MajorVersion
		{
			get { return major_ver; }
		}

		public int MinorVersion
		{
			get { return minor_ver; }
		}

		public int RenditionCount
		{
			get { return rendition_count; }
		}

		public int Permissions
		{
			get { return permissions; }
		}

		public int CRC32
		{
			get { return crc32; }
		}

		public object FileSize
		{
			get 
			{ 
				// Every 64-bit size fits exactly in a decimal, so nothing is lost in the
				// conversion.
				return new decimal(file_size);
			}
		}

		public double CreateDate
		{
			get { return create_date; }
		}

		public double CheckoutDate
		{
			get { return checkout_date; }
		}

		public bool Deleted
		{
			get { return ((deleted & 1) != 0); }
		}

		public bool Archived
		{
			get { return ((deleted & 2) != 0); }
		}

		public double DateModified
		{
			get { return dt_mod; }
		}

		public bool InheritsPermissions
		{
			// Any nonzero byte reads as true, not just 1.
			get { return (inherits_permissions != 0); }
		}

		#endregion
	}
}
