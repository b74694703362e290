/*
 * Integer codes for import destinations; values must match the COM server's.
 */
namespace STATISTICA
{    
    public enum ImportType : int
    {
        scImportToSpreadsheet = 0,
        scImportToReport = 1,
        scImportPrompt = 2,
        scImportAllSheetToWorkbook = 3,
        scImportSelectedSheetToWorkbook = 4,
        scImportViewAsActual = 5,
    }
}
