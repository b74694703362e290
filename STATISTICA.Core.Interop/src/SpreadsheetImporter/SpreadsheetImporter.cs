namespace SpreadsheetImporter
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of SpreadsheetImporterClass, under the Guid of its default interface, so
    /// that "new SpreadsheetImporter()" creates the coclass.
    /// </summary>
    [ComImport]
    [Guid("6710E854-8F40-4E34-961F-95DA7853B4F2")]
    [CoClass(typeof(SpreadsheetImporterClass))]
    public interface SpreadsheetImporter : _SpreadsheetImporter
    {
    }
}
