/*
 * The first three values are separate bits; staExpropriateAll is 7, which is 1|2|4 combined.
 */
namespace StaSpreadsheetLib
{
    public enum StaSprExpropriateSpreadsheetOptions
    {
        staExpropriateCellData = 1,
        staExpropriateNonCellData = 2,
        staExpropriateTextLabels = 4,
        staExpropriateAll = 7
    }
}
