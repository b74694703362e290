/*
 * Holds plain settable settings: two flags, an index name, an analyzer name, and lists of synonyms
 * and stop words.
 */
namespace AlreRen.DataMinerNodes.Support
{
	using System.Collections.Generic;

	public class ESDescriptor
	{
		public bool Attachment { get; set; }
		public bool NoStopList { get; set; }
		public string IndexName { get; set; }
		public string AnalyzerName { get; set; }
		public List<string> SynonymList { get; set; }
		public List<string> StopList { get; set; }

		/// <summary>
		/// Both lists stay null until a caller assigns them.
		/// </summary>
		public ESDescriptor()
		{
		}
	}
}
