/*
 * Static helpers for SBDA servers: a settable object manager created on first use, server lookups,
 * credential extraction, HDFS access, and a login that builds a Kitenga command object. Unlike
 * EnterpriseSupport, this manager is created without an enterprise check and can be replaced
 * through the setter. HDFS calls either map an SBDA server to an HDFS server on the same host and
 * use that record's settings, or, in StreamFromHdfs by ID, connect directly with the SBDA server's
 * scheme and host, user name and SSL option.
 */
using System;
using System.Linq;
using System.Web;
using TalreRix;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public class SBDASupport
	{
		/// <summary>
		/// A cache separate from EnterpriseSupport's, so the two classes may hold different
		/// managers.
		/// </summary>
		private static ObjectManager _ObjectManager;

		public static ObjectManager ObjectManager
		{
			get
			{
				if (_ObjectManager == null)
				{
					object oApp = null;
					EnterpriseSupport.GetApplicationForDotNet(ref oApp);
					_ObjectManager = new ObjectManagerClass();
					_ObjectManager.Reconnect(oApp);
				}
				return _ObjectManager;
			}
			set
			{
				_ObjectManager = value;
			}
		}
		/// <summary>
		/// True only once the manager exists, built by the getter or assigned; the check itself
		/// never creates it.
		/// </summary>
		public static bool IsObjectManagerAvailable()
		{
			return _ObjectManager != null;
		}

		/// <summary>
		/// Refreshes before reading so the collection reflects current configuration; GetSBDAServer
		/// skips the refresh.
		/// </summary>
		public static SBDAServers GetSBDAServers()
		{
			ObjectManager.Refresh();
			return ObjectManager.SBDAServers;
		}

		public static SBDAServer GetSBDAServer(int id)
		{
			return ObjectManager.SBDAServers.get_ItemByID(id);
		}

		public static void GetCredentials(int ID, out string UserName, out string Password)
		{
			GetCredentials(GetSBDAServer(ID), out UserName, out Password);
		}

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

		private static string GetServerURL(string sUrl)
		{
			try
			{
				var uri = new Uri(sUrl);
				return uri.Scheme + "://" + uri.Host;
			}
			catch
			{
			}
			return string.Empty;
		}
		public static int FindServer(string sUrl)
		{
			var sServerUrlIn = GetServerName(sUrl);

			// The HDFS servers are searched: the id found is used as an HDFS server id.
			var servers = HDFSSupport.GetHDFSServers();
			foreach (HDFSServer server in servers)
			{
				if (String.Compare(GetServerName(server.url), sServerUrlIn, true) == 0)
				{
					return server.ID;
				}
			}
			return -1;
		}

		/// <summary>
		/// Resolves by host name, so an SBDA server maps to the first HDFS server on the same host,
		/// or to -1.
		/// </summary>
		public static int FindHdfsServerId(int idSbdaServer)
		{
			return FindServer(GetSBDAServer(idSbdaServer).url);
		}

		public static object StreamFromHDFS(SBDAServer server, string filepath)
		{
			return HDFSSupport.StreamFromHdfs(FindHdfsServerId(server.ID), filepath);
		}

		private static string GetUserName(SBDAServer server)
		{
			return server.UserName;
		}

		/// <summary>
		/// Only the SSL-ignore bit (2) is ever set; these servers get no Kerberos bit.
		/// </summary>
		public static int GetOptions(SBDAServer server)
		{
			int Options = 0;

			if (server.SSLErrorAction == SSLErrorAction.swcSSLErrorAction_Ignore)
			{
				Options |= 2;
			}

			return Options;
		}

		/// <summary>
		/// Connects to the SBDA server's scheme and host instead of an HDFS server record, so the
		/// port in its stored URL is not used.
		/// </summary>
		public static object StreamFromHdfs(int ServerId, string hdfsPath)
		{
			var server = GetSBDAServer(ServerId);
			var Options = GetOptions(server);
			return HDFSSupport.StreamFromHdfs(GetServerURL(server.url), hdfsPath, Options, GetUserName(server));
		}

		public static object StreamFromHDFS(int SBDAServerId, string filepath)
		{
			return StreamFromHDFS(GetSBDAServer(SBDAServerId), filepath);
		}

		/// <summary>
		/// Here bRandomize defaults to true, while the HDFSSupport download defaults to false.
		/// </summary>
		public static string DownloadFromHDFS(SBDAServer server, string filepath, bool bRandomize = true)
		{
			return HDFSSupport.DownloadFileFromHdfs(FindHdfsServerId(server.ID), filepath, bRandomize);
		}

		public static string DownloadFromHDFS(int SBDAServerId, string filepath, bool bRandomize)
		{
			return DownloadFromHDFS(GetSBDAServer(SBDAServerId), filepath, bRandomize);
		}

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
			UserName = (string)objType.InvokeMember(
					"UserName", System.Reflection.BindingFlags.GetProperty, null, obj, null);
			GetPassword(obj, out Password);
		}

		/// <summary>
		/// Returns a Kitenga object after the credentials load, both are non-empty, the server's
		/// Test call reports Piped as true and the login reports no error. On any failure strErrors
		/// holds a message; a non-null Kitenga can still come back when its login reported errors.
		/// The finally block makes sure a message exists whenever null is returned without one.
		/// </summary>
		public static Kitenga AuthenticateAndCreateKitengaCommandObject(SBDAServer SBDAObj, out string strErrors)
		{
			Kitenga kitenga = null;
			strErrors = null;

			const string SBDA_SERVLET_COMMAND = "/ZettaVoxServices/ZettaVoxCommandServlet";
			string ExecuteCommandResult = null;

			try
			{
				if (SBDAObj != null && SBDAObj.ID > 0)
				{
					KitengaCredentials cred = new KitengaCredentials();
					try
					{
						GetCredentials(SBDAObj.ID, out cred.Username, out cred.Password);
					}
					catch
					{
						strErrors = Resource.ID_SBDA_SERVERAUTHERROR1;
					}
					if (strErrors == null)
					{
						// Only empty strings are rejected here; a null user name or password
						// passes this check.
						if (cred.Username == string.Empty || cred.Password == string.Empty)
						{
							strErrors = Resource.ID_SBDA_SERVERAUTHERROR2;
						}
						else
						{
							cred.URL = SBDAObj.url;
							Uri uri;
							bool requiredSelfSigned = false;
							// For an https URL, requiredSelfSigned becomes true only when
							// GetOptions returns 0, that is, when SSL errors are not set to be
							// ignored.
							if (Uri.TryCreate(cred.URL, UriKind.Absolute, out uri) && uri.Scheme.Equals("https", StringComparison.InvariantCultureIgnoreCase))
							{
								if (GetOptions(SBDAObj) == 0)
								{
									requiredSelfSigned = true;
								}
							}

							object Piped = false;
							ExecuteCommandResult = SBDAObj.Test(out Piped);
							// Piped must come back as a boxed true; any other value or type leads
							// to the ping-test error carrying the Test result text.
							if (Piped is bool && (bool)Piped)
							{
								// The servlet path is appended once; a URL that already contains
								// it is left unchanged.
								if (!cred.URL.Contains(SBDA_SERVLET_COMMAND))
								{
									cred.URL += SBDA_SERVLET_COMMAND;
								}
								kitenga = new Kitenga(new SessionAwareWebClient(), cred, requiredSelfSigned);
								if (kitenga.GetLoginErrors() != null)
								{
									strErrors = kitenga.GetLoginErrors();
								}
								else if (kitenga.GetLoginStatus() == Kitenga.LoginStatus.ERROR)
								{
									strErrors = Resource.ID_SBDA_SERVERAUTHERROR3;
								}
							}
							else
							{

								strErrors = string.Format(Resource.ID_SBDA_PINGTESTERROR, SBDAObj.Name, Environment.NewLine, Environment.NewLine, ExecuteCommandResult);
							}

						}
					}
				}
				else
				{
					strErrors = Resource.ID_SBDA_SERVERAUTHERROR4;
				}
			}
			catch (Exception ex)
			{
				strErrors = ex.Message;
			}
			finally
			{
				if (kitenga == null && strErrors == null)
				{
					strErrors = Resource.ID_SBDA_SERVERAUTHERROR5;
				}
			}
			return kitenga;
		}


	}
}
