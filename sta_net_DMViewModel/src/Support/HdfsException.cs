/*
 * Maps a JSON error body with a top-level RemoteException object onto these classes; invalid JSON
 * or a missing property gives null.
 */
using AlreRen.STATISTICA.NET.Include.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public class HdfsException
	{
		public RemoteException RemoteException { get; set; }

		public static RemoteException ParseException(string s)
		{
			try
			{
				return JsonConvert.DeserializeObject<HdfsException>(s).RemoteException;
			}
			catch { }
			return null;
		}
	}

	public class RemoteException
	{
		public string exception { get; set; }
		public string javaClassName { get; set; }
		public string message { get; set; }
	}
}
