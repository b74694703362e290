/*
 * Picks the X or Y scale of a 2D axis, as 0 or 1.
 */
namespace SolteNor
{

	/// <remarks>Enumeration</remarks>
	public enum Axis2DScale
	{
		scgAx2DScaleX = 0,
		scgAx2DScaleY = 1,
	}
}
