/*
 * Three point-reduction modes, numbered 0, 1 and 2 in declaration order.
 */
using System.Runtime.CompilerServices;


namespace SolteNor
{
	public enum PointsReductionType
	{
		scgPointsReductionStandard,
		scgPointsReductionFast,
		scgPointsReductionAggressive
	}
}
