/*
 * Selects text labels, their descriptions, or their numbers, valued 0 to 2.
 */
namespace StaSpreadsheetLib
{
    public enum StaGetTextLabelInfoType
    {
        staTextLabels = 0,
        staTextLabelDescriptions = 1,
        staTextLabelNumbers = 2
    }
}
