/*
 * Static wrappers for HDFS file operations on servers configured in the shared enterprise object
 * manager. Each public ID-based method looks the server up, turns its settings into an option
 * bitmask and a user name, and forwards to a URL-based overload. That overload builds a fresh
 * WinHTTP HDFS client with the URL, path, options and user, runs one operation, and on failure
 * rethrows an exception rebuilt from the client's connection error. Lookups by URL match either
 * the whole string first and then the host, or the host alone.
 */
using System;
using System.Collections.Generic;
using TalreRix;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public class HDFSSupport
	{
		public const int MAX_FILENAME_LENGTH = 255;


		#region ServerID based functions

		/// <summary>
		/// Returns the configured servers as plain entries sorted by name, ignoring case; any
		/// failure while reading them, such as a non-enterprise host, leaves only the entries
		/// gathered so far, possibly none.
		/// </summary>
		public static List<HDFSServerEntry> GetServerEntries()
		{
			List<HDFSServerEntry> retvals = new List<HDFSServerEntry>();
			try
			{
				foreach (HDFSServer server in GetHDFSServers())
				{
					retvals.Add(new HDFSServerEntry(server));
				}
			}
			catch (Exception)
			{
			}
			retvals.Sort((e1, e2) => { return String.Compare(e1.Name, e2.Name, true); });
			return retvals;
		}

		/// <summary>
		/// On first use the refresh does nothing because no manager exists yet, and the property
		/// getter then creates it; on a non-enterprise host the getter throws.
		/// </summary>
		public static HDFSServers GetHDFSServers()
		{
			EnterpriseSupport.RefreshObjectManager(false);
			return EnterpriseSupport.ObjectManager.HDFSServers;
		}

		public static HDFSServerEntry GetServerEntry(int ID)
		{
			return new HDFSServerEntry(GetHDFSServer(ID));
		}

		public static HDFSServer GetHDFSServer(int ID)
		{
			return GetHDFSServers().get_ItemByID(ID);
		}

		public static int FindServerIdFromUrl(string sUrl)
		{
			int idServer = -1;
			var servers = GetHDFSServers();
			foreach (HDFSServer server in servers)
			{
				if (String.Compare(sUrl, server.url, true) == 0)
				{
					return server.ID;
				}
			}
			// didn't find by string, try comparing hostnames in URLs indpendend of the protocol
			try
			{
				var sInputURL = new Uri(sUrl);
				foreach (HDFSServer server in servers)
				{
					var sServerURL = new Uri(server.url);
					if (String.Compare(sInputURL.Host, sServerURL.Host, true) == 0) // values are case insensitive
					{
						return server.ID;
					}
				}
			}
			catch { }
			return idServer; // didn't find any match, returning -1
		}

		/// <summary>
		/// A new client is created for every call, so no connection state is shared between
		/// operations; the user name is set only when non-empty, leaving the client's default
		/// otherwise.
		/// </summary>
		private static StaNShptLib.IHdfsClient InitHfsDownloadParams(string serverUrl, string hdfsPath, int Options, string userName = null)
		{
			StaNShptLib.IHdfsClient oHdfsClient = new StaNShptLib.HdfsClientWinHttpClass();
			oHdfsClient.BaseUrl = serverUrl;
			oHdfsClient.HdfsPath = hdfsPath;
			oHdfsClient.Options = Options;
			if (!String.IsNullOrEmpty(userName))
			{
				oHdfsClient.UserName = userName;
			}

			return oHdfsClient;
		}

		private static string GetUserName(HDFSServer server)
		{
			return server.UseKerberos ? null /* always use the logged in user with secure cluster */ : server.UserName;
		}

		/// <summary>
		/// Bit 2 is set when SSL errors are to be ignored and bit 1 when Kerberos is used, so a
		/// Kerberos server that ignores SSL errors gives 3.
		/// </summary>
		private static int GetOptions(HDFSServer server)
		{
			int Options = 0;

			if(server.SSLErrorAction == SSLErrorAction.swcSSLErrorAction_Ignore)
			{
				Options |= 2;
			}
			if (server.UseKerberos)
			{
				Options |= 1;
			}
			return Options;
		}

		/// <summary>
		/// Prefers the client's connection error over the caught exception: a message that parses
		/// as a JSON RemoteException yields its message field, any other non-empty message is used
		/// as is, and with no client or an empty message the original exception is returned.
		/// </summary>
		private static Exception HandleException(StaNShptLib.IHdfsClient oHdfsClient, Exception x)
		{
			if (oHdfsClient != null)
			{
				var ConnectionError = oHdfsClient.ConnectionError;
				if (!String.IsNullOrEmpty(ConnectionError.Message))
				{
					RemoteException remex = HdfsException.ParseException(ConnectionError.Message);
					if (remex != null)
					{
						return new System.Exception(remex.message);
					}
					else
					{
						return new System.Exception(ConnectionError.Message);
					}
				}
				else
				{
					return x;
				}
			}
			return x;
		}

		/// <summary>
		/// bRandomize goes straight to the client's Download, and the local path the client returns
		/// is passed back.
		/// </summary>
		public static string DownloadFileFromHdfs(int ServerId, string hdfsPath, bool bRandomize = false)
		{
			var server = GetHDFSServer(ServerId);
			var Options = GetOptions(server);
			return DownloadFileFromHdfs(server.url, hdfsPath, Options, GetUserName(server), bRandomize);
		}

		private static string DownloadFileFromHdfs(string serverName, string hdfsPath, int Options, string userName = null, bool bRandomize = false)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(serverName, hdfsPath, Options, userName);
				return oHdfsClient.Download(bRandomize, ""); // download the file and write it to temp folder
			}
			catch (Exception ex)
			{
				// Rethrowing with throw resets the stack trace, even when HandleException returns
				// the original exception unchanged.
				throw HandleException(oHdfsClient, ex);
			}
		}


		/// <summary>
		/// Returns the client's stream object untyped, for the caller to consume.
		/// </summary>
		public static object StreamFromHdfs(int ServerId, string hdfsPath)
		{
			var server = GetHDFSServer(ServerId);
			var Options = GetOptions(server);
			return StreamFromHdfs(server.url, hdfsPath, Options, GetUserName(server));
		}

		public static object StreamFromHdfs(string serverName, string hdfsPath, int options, string userName = null)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(serverName, hdfsPath, options, userName);
				return oHdfsClient.Stream(); // stream the file (returns dispatch with an IStream)
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		public static string DownloadPreview(int ServerId, string hdfsPath, int lCountPreview = 1000)
		{
			var server = GetHDFSServer(ServerId);
			var Options = GetOptions(server);
			return DownloadPreview(server.url, hdfsPath, Options, GetUserName(server), lCountPreview);
		}

		private static string DownloadPreview(string serverName, string hdfsPath, int options, string userName = null, int lCountPreview = 1000)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(serverName, hdfsPath, options, userName);
				return oHdfsClient.DownloadPreview(lCountPreview); // returns temp file path
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		public static string ListStatus(int serverId, string hdfsPath)
		{
			var server = GetHDFSServer(serverId);
			var Options = GetOptions(server);
			return ListStatus(server.url, hdfsPath, Options, GetUserName(server));
		}

		/// <summary>
		/// Sets the operation to LISTSTATUS and returns the raw response text without parsing it.
		/// </summary>
		private static string ListStatus(string serverName, string hdfsPath, int options, string userName = null)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(serverName, hdfsPath, options, userName);
				oHdfsClient.Op = "LISTSTATUS";
				return oHdfsClient.GetText();
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		/// <summary>
		/// Input that cannot be parsed yields an empty string, which in FindServer matches any
		/// server URL that also fails to parse.
		/// </summary>
		private static string GetServerName(string sUrl)
		{
			try
			{
				var uri = new Uri(sUrl);
				return uri.Host;
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Compares host names only, unlike FindServerIdFromUrl, which tries the full URL first;
		/// returns -1 when no host matches.
		/// </summary>
		public static int FindServer(string sUrl)
		{
			var sServerUrlIn = GetServerName(sUrl);

			var servers = GetHDFSServers();
			foreach (HDFSServer server in servers)
			{
				if (String.Compare(GetServerName(server.url), sServerUrlIn, true) == 0)
				{
					return server.ID;
				}
			}
			return -1;
		}

		public static void UploadFile(string sFilePath, int ServerId, string sHdfsPath)
		{
			var hdfsServer = GetHDFSServer(ServerId);
			var Options = GetOptions(hdfsServer);
			UploadFile(sFilePath, hdfsServer.url, sHdfsPath, Options, GetUserName(hdfsServer));
		}

		public static void UploadFile(string sFilePath, string serverUrl, string hdfsPath, int options, string userName)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(serverUrl, hdfsPath, options, userName);
				oHdfsClient.Upload(sFilePath, true, ""); /* overwrite */
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		/// <summary>
		/// CreateFolder, Rename and Delete pass back the client's boolean result; exceptions are
		/// still rebuilt through HandleException.
		/// </summary>
		public static bool CreateFolder(int ServerID, string sHdfsPath)
		{
			var server = GetHDFSServer(ServerID);
			var Options = GetOptions(server);
			return CreateFolder(server.url, sHdfsPath, Options, GetUserName(server));
		}

		public static bool CreateFolder(string sServerUrl, string sHdfsPath, int options, string userName)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(sServerUrl, sHdfsPath, options, userName);
				return oHdfsClient.CreateFolder(""); // return flase if fails
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		public static bool Rename(int serverId, string sHdfsPath, string sNewPath)
		{
			var server = GetHDFSServer(serverId);
			var Options = GetOptions(server);
			return Rename(server.url, sHdfsPath, sNewPath, Options, GetUserName(server));
		}

		public static bool Rename(string sServerUrl, string sHdfsPath, string sNewPath, int options, string userName)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(sServerUrl, sHdfsPath, options, userName);
				return oHdfsClient.Rename(sNewPath); // return flase if fails
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		public static bool Delete(int serverId, string sHdfsPath)
		{
			var server = GetHDFSServer(serverId);
			var Options = GetOptions(server);
			return Delete(server.url, sHdfsPath, Options, GetUserName(server));
		}

		public static bool Delete(string sServerUrl, string sHdfsPath, int options, string userName)
		{
			StaNShptLib.IHdfsClient oHdfsClient = null;
			try
			{
				oHdfsClient = InitHfsDownloadParams(sServerUrl, sHdfsPath, options, userName);
				return oHdfsClient.Delete(false); // return flase if fails
			}
			catch (Exception ex)
			{
				throw HandleException(oHdfsClient, ex);
			}
		}

		#endregion
	}


}
