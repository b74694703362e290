/*
 * Describes one output of a node: the output's ID and name, the owning node's name, GUID and kind,
 * and its document type, for YAML serialization with YamlDotNet.
 */
using YamlDotNet.Serialization;
using STATISTICA;
using YamlDotNet.Serialization.NamingConventions;

namespace Statistica.Engine.Application
{
	public class NodeOutputProperties
	{
		/// <summary>
		/// Numbering starts at 1, so default(NodeTypeEnum), which is 0, matches no named member.
		/// </summary>
		public enum NodeTypeEnum
		{
			scDMInputSpreadsheetNode = 1,
			scDMAnalysisNode = 2,
			scDMInputDesGenNode = 3,
			scDMSubsetNode = 4,
			scDMInPlaceDBNode = 5,
			scDMExcelInputNode = 6,
			scDMAnalysisNode2 = 7,
			scDMResultInputSpreadsheetNode = 8,
			scDMResultSpreadsheetNode = 9,
			scDMResultGraphNode = 10,
			scDMResultWorkbookNode = 11,
			scDMResultReportNode = 12,
			scDMResultMacroNode = 13
		}

	
		public string OutputId { get; set; }
		public string OutputName { get; set; }
		public string NodeName { get; set; }
		public string NodeGuid { get; set; }
		public NodeTypeEnum NodeType { get; set; }
		public DocumentType DocType { get; set; }

		/// <summary>
		/// YamlIgnore makes YamlDotNet skip this property, so it is never written to YAML and stays
		/// unset after deserializing until code assigns it.
		/// </summary>
		[YamlIgnore]
		public string RelativePath { get; set; }
	}

}
