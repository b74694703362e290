/*
 * Static helpers that reach the host application through a native export, build one shared
 * ObjectManager connected to it on first use, and use that manager to resolve paths, create
 * folders and read, save or create binary documents. Paths go through CleanEnterprisePath, which
 * normalizes slashes and strips the prefix and root folder, before any lookup. EnterprisePath
 * splits a cleaned path into folder, name and extension. The cached manager is created only after
 * the application reports an enterprise setup, and RefreshObjectManager does nothing until it
 * exists. COM objects fetched along the way are released with Marshal.ReleaseComObject once used.
 */
using TalreRix;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public class EnterpriseSupport
	{
		/// <summary>
		/// Cached manager shared by every caller of the ObjectManager property; null until first
		/// access and never reset in this class.
		/// </summary>
		private static ObjectManager _ObjectManager;

		/// <summary>
		/// Native export that fills the by-ref VARIANT with the running application object.
		/// </summary>
		[DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern void GetApplicationForDotNet([MarshalAs(UnmanagedType.Struct)] ref object oApp);

		public static global::STATISTICA._Application GetApplication()
		{
			object oApp = null;
			GetApplicationForDotNet(ref oApp);
			// The as-cast yields null when the returned object does not implement the application
			// interface.
			return oApp as global::STATISTICA._Application;
		}

		public static bool IsEnterprise()
		{
			// Enterprise mode is reported when the application's indexed string value for these
			// arguments is non-empty; an empty string means not enterprise.
			return GetApplication()[2038, ""].Length > 0;
		}

		internal static ObjectManager ObjectManager
		{
			get
			{
				// The enterprise check runs on every access, even after the manager is cached, so
				// a non-enterprise host gets the exception each time.
				if (!IsEnterprise())
				{
					throw new Exception(Resource.NOT_ENTERPRISE);
				}
				// The first access builds the manager and reconnects it to an application object
				// fetched straight from the native export; later accesses reuse it.
				if (_ObjectManager == null)
				{
					object oApp = null;
					EnterpriseSupport.GetApplicationForDotNet(ref oApp);
					_ObjectManager = new ObjectManagerClass();
					_ObjectManager.Reconnect(oApp);
				}
				return _ObjectManager;
			}
		}

		/// <summary>
		/// Refreshes only a manager that already exists and never creates one; with checkDbCnt it
		/// also reads the dbcheck.check parameter and discards the value.
		/// </summary>
		public static void RefreshObjectManager(bool checkDbCnt)
		{
			if (_ObjectManager != null)
			{
				_ObjectManager.Refresh();
				if (checkDbCnt)
				{
					_ObjectManager.get_Param("dbcheck.check");
				}
			}
		}

		/// <summary>
		/// Casts to IPasswordHelper, which throws InvalidCastException for other objects, and
		/// extracts the password with the manager's PasswordKey parameter; reading the manager
		/// throws when the host is not enterprise.
		/// </summary>
		public static void GetPassword(object oObject, out string Password)
		{
			IPasswordHelper o = (IPasswordHelper)oObject;
			string PasswordKey = (string)ObjectManager.get_Param("PasswordKey");
			o.ExtractPassword(PasswordKey, out Password);
		}

		public static void GetCredentials(object obj, out string UserName, out string Password)
		{
			UserName = null;
			Password = null;
			Type objType = obj.GetType();
			// UserName is read through a late-bound property get, so any object that exposes that
			// property works.
			UserName = (string)objType.InvokeMember(
					"UserName", System.Reflection.BindingFlags.GetProperty, null, obj, null);
			GetPassword(obj, out Password);
		}

		/// <summary>
		/// Splits on whichever of '/' or '\\' appears first, so "a\\b/c" splits only on '\\' and
		/// gives "a" and "b/c". A path with no separator gives one element.
		/// </summary>
		public static string[] SplitPath(string sPath)
		{
			char pathSep = '/';
			char[] seps = new char[] { '/', '\\' };
			var i = sPath.IndexOfAny(seps);
			if (i != -1)
			{
				pathSep = sPath.ElementAt(i);
			}
			return sPath.Split(pathSep);
		}

		/// <summary>
		/// Walks down from the root folder, entering each named child and creating any that is
		/// missing, and returns the deepest folder.
		/// </summary>
		public static SPCFolder EnsureFolderPath(ObjectManager om, string sFolderpath)
		{
			string[] SubPath = EnterpriseSupport.SplitPath(sFolderpath);
			SPCFolder folder = om.RootFolder;
			for (int folderNameIndex = 0; folderNameIndex < SubPath.Count(); folderNameIndex++)
			{
				// A first segment equal to the root folder's name, ignoring case, is skipped, so
				// "Root/A" and "A" both resolve under the root. An empty first segment from a
				// leading slash is passed to get_Child like any other name.
				if (!(folderNameIndex == 0 && String.Compare(SubPath[0], folder.Name, true) == 0))
				{
					var tempFolder = folder.get_Child(SubPath[folderNameIndex]);
					if (tempFolder != null)
					{
						folder = tempFolder;
					}
					else
					{
                        string sAuditLogReason = null;
						// An audit log reason is given only when SDMS integration exists and is
						// enabled; otherwise null is passed.
						if (om.SystemOptions.SDMSIntegration != null && om.SystemOptions.SDMSIntegration.Enabled)
						{
							sAuditLogReason = "Created by EnsureFolderpath";
						}
						folder = folder.NewFolderEx(SubPath[folderNameIndex], sAuditLogReason);
					}
				}
			}
			return folder;
		}

		public static string CleanEnterprisePath(string FullPath, ObjectManager om = null)
		{
			FullPath = FullPath.Replace('\\', '/');
			var sEnterprise = "enterprise:";
			if (FullPath.IndexOf(sEnterprise, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				FullPath = FullPath.Substring(sEnterprise.Length);
			}
			if (FullPath.IndexOf("//") == 0)
			{
				FullPath = FullPath.Substring(1);
			}
			if (om != null)
			{
				var folder = om.RootFolder;
				string RootPath = folder.Path;
				// Only the path string is needed, so the root folder is released right after it is
				// read.
				Marshal.ReleaseComObject(folder);
				RootPath = RootPath.Replace('\\', '/');
				if (FullPath.IndexOf(RootPath) == 0)
				{
					FullPath = FullPath.Substring(RootPath.Length);
				}
			}
			return FullPath;
		}

		[ComVisible(false)]
		public class EnterprisePath
		{
			public string FolderPath { get; private set; }
			public string FName { get; private set; }
			public string Ext { get; private set; }
			public string FNameAndExt { get; private set; }
			public string FullPath { get; private set; }

			/// <summary>
			/// Cleans without a manager, so any root prefix is kept. Example: "a/b/file.tar.gz"
			/// gives FolderPath "a/b", FNameAndExt "file.tar.gz", FName "file.tar" and Ext ".gz". A
			/// slash only at index 0, as in "/x.txt", counts as no folder: FolderPath is empty and
			/// FNameAndExt keeps the slash.
			/// </summary>
			public EnterprisePath(string FullPathIn)
			{
				FullPath = EnterpriseSupport.CleanEnterprisePath(FullPathIn);
				var LastSlashIdx = FullPath.LastIndexOf('/');
				FolderPath = (LastSlashIdx > 0) ? FullPath.Substring(0, LastSlashIdx) : String.Empty;
				FNameAndExt = (LastSlashIdx > 0) ? FullPath.Substring(LastSlashIdx + 1) : FullPath;
				var fExtIdx = FNameAndExt.LastIndexOf('.');
				FName = (fExtIdx != -1) ? FNameAndExt.Substring(0, fExtIdx) : FNameAndExt;
				Ext = (fExtIdx != -1) ? FNameAndExt.Substring(fExtIdx) : String.Empty;
			}

			/// <summary>
			/// Any exception from FindFolder is swallowed and reported as false.
			/// </summary>
			public bool FolderPathExists(ObjectManager om)
			{
				bool bRet = false;
				try
				{
					var Folder = om.FindFolder(FolderPath);
					if (Folder != null)
					{
						bRet = true;
						Marshal.ReleaseComObject(Folder);
					}
				}
				catch { }
				return bRet;
			}

			/// <summary>
			/// The extension without its leading dot, or an empty string when there is none.
			/// </summary>
			public string BinaryType
			{
				get
				{
					string ext = Ext;
					if (!String.IsNullOrEmpty(ext))
					{
						ext = ext.Substring(1);
					}
					return ext;
				}
			}

		}

		/// <summary>
		/// Looks the cleaned path up in the binary documents collection; an exception during the
		/// lookup or release leaves the result false, and the collection is released afterwards in
		/// both cases.
		/// </summary>
		public static bool IsBinaryDocument(ObjectManager om, string FullPath)
		{
			string Path = CleanEnterprisePath(FullPath, om);
			bool bRet = false;
			var BinaryDocs = om.BinaryDocuments;
            try
			{
				var Doc = BinaryDocs[Path];
				bRet = (Doc != null);
				Marshal.ReleaseComObject(Doc);
			}
			catch { }

			Marshal.ReleaseComObject(BinaryDocs);
			return bRet;
		}

		/// <summary>
		/// Overwrites the data of an existing document with AutoSave off and OverWrite set, or
		/// creates a new document when none exists at the path.
		/// </summary>
		public static void SaveBinaryDocument(ObjectManager om, string FullPath, byte[] bytes, string sType)
		{
			string Path = CleanEnterprisePath(FullPath, om);
			if (IsBinaryDocument(om, Path))
			{
				var BinaryDocs = om.BinaryDocuments;
				var Doc = BinaryDocs[Path];
				Doc.AutoSave = false;
				Doc.Data = bytes;
                var vSaveInfo = new BinaryDocumentUpdateInfoClass();
				vSaveInfo.AuditLogReason = "SaveBinaryDocument()";
				vSaveInfo.OverWrite = true;
				Doc.SaveEx(vSaveInfo);
				Marshal.ReleaseComObject(vSaveInfo);
				Marshal.ReleaseComObject(Doc);
				Marshal.ReleaseComObject(BinaryDocs);
			}
			else
			{
				CreateBinaryDocument(om, Path, bytes, sType);
			}
		}

		/// <summary>
		/// Builds the create info from the parsed path: Name is the file name without its
		/// extension, Folder is the folder part, and the type falls back to the path's extension.
		/// </summary>
		public static BinaryDocument CreateBinaryDocument(ObjectManager om, string FullPath, byte[] dataBytes, string sType = null, bool bVersioning = true)
		{
			EnterpriseSupport.EnterprisePath path = new EnterpriseSupport.EnterprisePath(FullPath);

			//the folder must exist. We must NOT Create it here, because this function is often called with an AUTOSAVE document,
			//and we MUST NOT create a new folder when autosave is off! -- we MUST call EnsureFolderpath explicitly if we want it created!

            Marshal.ReleaseComObject(om.FindFolder(path.FolderPath)); // let the exception fall to the user, if folder doesn't exist or doesn't have access

            var vCreateInfo = new BinaryDocumentCreateInfoClass();
			vCreateInfo.Data = dataBytes;
			vCreateInfo.Name = path.FName;
			vCreateInfo.Folder = path.FolderPath;
			vCreateInfo.AuditLogReason = "Created by CreateBinaryDocument()";
			vCreateInfo.Versioning = bVersioning;
			if (sType == null)
			{
				sType = path.BinaryType;
			}
			// A leading dot is dropped, so ".csv" and "csv" give the same type; an empty type
			// stays empty.
			if (sType.Length > 0 && sType[0] == '.')
			{
				sType = sType.Substring(1);
			}
			vCreateInfo.Type = sType;

			var BinaryDocs = om.BinaryDocuments;
			// The new document goes back to the caller, who then owns it; only the collection and
			// the create info are released here.
			var doc = BinaryDocs.AddEx(vCreateInfo);
			Marshal.ReleaseComObject(BinaryDocs);
			Marshal.ReleaseComObject(vCreateInfo);

			return doc;

		}

	}
}
