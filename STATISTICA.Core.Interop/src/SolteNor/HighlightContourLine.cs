/*
 * Three-level setting whose members take the implicit values 0, 1 and 2.
 */
namespace SolteNor
{
	public enum HighlightContourLine
	{
		scgHighlightContourLineOff,
		scgHighlightContourLineLight,
		scgHighlightContourLineHeavy
	}

}
