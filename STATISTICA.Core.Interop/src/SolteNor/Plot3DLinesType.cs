#pragma warning disable CS1591
namespace SolteNor
{
    #region Plot3DLinesType
	/// <summary>
	/// Specifies an interpretation of the '3d values' in the '3d Graph of Values' 
	/// </summary>
	public enum Plot3DLinesType
	{
		/// <summary>
		/// Members take implicit values 0 to 7 by position, so reordering or inserting changes
		/// interop values.
		/// </summary>
		scgLinesColumns,
		scgLinesBlocks,
		scgLinesRibbons,
		scgLinesLines,
		scgLinesSpikes,
		scgLinesContourDiscrete,
		scgLinesSurface,
		scgLinesContour
	}
	#endregion
}
#pragma warning restore CS1591
