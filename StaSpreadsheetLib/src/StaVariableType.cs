namespace StaSpreadsheetLib
{
    /// <summary>
    /// Format of variables data values
    /// </summary>
    public enum StaVariableType
    {
        /// <summary>
        /// Double[8]
        /// </summary>
        staTypeDouble,
        /// <summary>
        /// Text
        /// </summary>
        staTypeText,
        /// <summary>
        /// Integer[4]
        /// </summary>
        staTypeInteger,
        /// <summary>
        /// Byte[1]
        /// </summary>
        staTypeByte,
    }
}
