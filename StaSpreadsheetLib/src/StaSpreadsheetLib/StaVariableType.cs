/*
 * Cell value types, numbered from zero: double 0 through byte 3.
 */
namespace StaSpreadsheetLib
{
    public enum StaVariableType
    {
        staTypeDouble,
        staTypeText,
        staTypeInteger,
        staTypeByte
    }
}
