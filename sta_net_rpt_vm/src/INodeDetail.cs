using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	public interface INodeDetail
    {
		string DisplayName { get; set; }
		AxisParametersSettings AxisDetails { get; }
		OutputParametersSettings StatisticDetails { get; }

		/// <summary>
		/// Delegates wiring of command actions to all  nodes
		/// </summary>
		void WireCommands(ITreeViewNode parent);

		/// <summary>
		/// Returns object, so callers must cast the copy themselves.
		/// </summary>
		object CreateCopy();

		/// <summary>
		/// Entry point for a Visitor walking the nodes; see ITreeViewNode.PreOrderVisit.
		/// </summary>
		void Visit(Visitor v);
    }
}
