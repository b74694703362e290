/*
 * Plain holder for a server's name, URL and ID, copied from a server object or set directly.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public class HDFSServerEntry
	{
		public HDFSServerEntry()
		{ }

		public HDFSServerEntry(TalreRix.HDFSServer serverEntry)
		{
			Name = serverEntry.Name;
			Url  = serverEntry.url;
			ID   = serverEntry.ID;
		}

		public string Name { get; set; }
		public string Url  { get; set; }
		public int    ID   { get; set; }
	}
}
