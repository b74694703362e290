/*
 * staGetDataDefault is 0, and the other two values occupy separate bits.
 */
namespace StaSpreadsheetLib
{
    public enum StaSprGetDataOptions
    {
        staGetDataDefault = 0,
        staLabelsAsText = 1,
        staDatesAsNumbers = 2
    }
}
