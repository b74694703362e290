using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>
	/// Same shape as Func&lt;double, double&gt;, but a distinct delegate type, so the two do not
	/// convert implicitly.
	/// </summary>
	public delegate double DoubleFunc(double x);

}

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Visitor of the axis trees (AxisTreeNode.PreOrderVisit, INodeDetail.Visit): one overload per
    /// kind of node or node detail; each does nothing unless a visitor overrides it.
    /// </summary>
    public abstract class Visitor
    {
        public virtual void visit(AxisTreeNode node) { }
        public virtual void visit(VariableAxisTreeNode node) { }
        public virtual void visit(AxisParametersSettings aps) { }
        public virtual void visit(OutputParametersSettings ops) { }
    }
}
