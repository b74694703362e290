using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>
	/// Same shape as Func&lt;double, double&gt;, but a distinct delegate type, so the two do not
	/// convert implicitly.
	/// </summary>
	public delegate double DoubleFunc(double x);

}
