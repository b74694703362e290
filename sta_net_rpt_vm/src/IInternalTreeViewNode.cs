/*
 * Extends ITreeViewNode with the axis type, variable bindings and nestings, none of which its
 * COM-visible base declares.
 */
using System.Collections.Generic;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	public interface IInternalTreeViewNode : ITreeViewNode
	{
		Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>> BindingMap { get; }
		IEnumerable<IList<VariableBinding>> Nestings { get; }
		AxisTreeType AxisType { get; }
	}
}
