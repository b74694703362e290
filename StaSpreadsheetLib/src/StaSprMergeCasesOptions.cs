/*
 * Merge-case options whose two values, 1 and 2, occupy separate bits.
 */
namespace StaSpreadsheetLib
{
    public enum StaSprMergeCasesOptions
    {
        staPreserveNumbers = 1,
        staPreserveLabels = 2
    }
}
