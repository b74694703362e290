/*
 * Gives the two positions of a 2D axis as 0 and 1.
 */
namespace SolteNor
{

	/// <remarks>Enumeration</remarks>
	public enum Axis2DPosition
	{
		scgAxPosPrimary = 0,
		scgAxPosSecondary = 1,
	}
}
