/*
 * COM interface of an axis tree node: it creates a node from a variable identifier and exposes
 * this node's axis and statistic settings.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("c9e2c3c8-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface IVariableAxisTreeNode
	{
		VariableAxisTreeNode CreateNode(Object VarIdent);

		AxisParametersSettings AxisDetails { get; }

		OutputParametersSettings StatisticDetails { get; }
    }
}
