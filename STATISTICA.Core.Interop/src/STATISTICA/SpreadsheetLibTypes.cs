namespace STATISTICA
{
    /// <summary>
    /// Host enums that the spreadsheet library's events (StaSpreadsheetLib,
    /// SpreadsheetEvents_BeforeAddToWorkbook / _BeforeStructureChange / _StructureChanged) take
    /// as arguments. Only the types are used; their values are not confirmed.
    /// </summary>
    public enum WorkbookInsertOption
    {
    }

    public enum StructureChangeType
    {
    }
}
