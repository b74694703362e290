/*
 * Lists 2D axis status codes from 0 to 2.
 */
namespace SolteNor
{

	/// <remarks>Enumeration</remarks>
	public enum Axis2DStatus
	{
		scgAxStatusMainGraph = 0,
		/// <summary>
		/// Shares value 1 with scgAxStatusTopGraph, so the two compare equal.
		/// </summary>
		scgAxStatusMxHisto = 1,
		scgAxStatusTopGraph = 1,
		scgAxStatusRightGraph = 2,
	}
}
