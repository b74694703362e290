/*
 * Consecutive selectors from 0 to 7 that choose which variable attribute to read: name, type,
 * length, format string, label counts, missing data.
 */
namespace StaSpreadsheetLib
{
    public enum StaGetVDataType
    {
        staVDataVariableName = 0,
        staVDataVariableNameWithFormatting = 1,
        staVDataVariableType = 2,
        staVDataVariableTypeLength = 3,
        staVDataVariableFormatString = 4,
        staVDataNumberOfTextLabels = 5,
        staVDataVariableMissingData = 6,
        staVDataTextLabelMaxLength = 7
    }
}
