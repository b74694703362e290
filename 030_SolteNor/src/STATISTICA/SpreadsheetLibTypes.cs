namespace STATISTICA
{
    /// <summary>
    /// Host enums that the spreadsheet library's events (011_StaSpreadsheetLib,
    /// SpreadsheetEvents_BeforeAddToWorkbook / _BeforeStructureChange / _StructureChanged) take
    /// as arguments. Only the types are used; no copy here lists their values.
    /// </summary>
    public enum WorkbookInsertOption
    {
    }

    public enum StructureChangeType
    {
    }
}
