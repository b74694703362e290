/*
 * Picks one of four axis scales, numbered 0 to 3 in order.
 */
namespace SolteNor
{

	/// <remarks>Enumeration</remarks>
	public enum AxisGenScale
	{
		scgAxScaleX = 0,
		scgAxScaleY = 1,
		scgAxScaleZ = 2,
		scgAxScaleV = 3,
	}
}
