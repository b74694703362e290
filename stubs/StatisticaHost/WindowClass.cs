// Stand-in for the STATISTICA host application: a document's window. Nobody sees it; it keeps the
// window's dictionary, which callers use late-bound, and the document it shows.
// Changed: a spreadsheet's window knows its spreadsheet, and Clone copies it (stat.exe's spreadsheet
// run object and input folder).
using STATISTICA;

namespace StatisticaHost
{
    public partial class WindowClass : Window
    {
        private readonly DictionaryClass dictionary = new DictionaryClass();

        public dynamic Dictionary => dictionary;

        /// <summary>The window's dictionary, typed, for the stand-in's own code.</summary>
        internal DictionaryClass TypedDictionary => dictionary;

        // Called by stat.exe: the document's kind and id.
        public DocumentType Type { get; set; } = DocumentType.scSpreadsheet;

        public string DocumentId { get; } = System.Guid.NewGuid().ToString("B");

        /// <summary>The document the window shows.</summary>
        public object Document { get; set; }

        // A new spreadsheet with the variables, cases and names of the window's spreadsheet, apart from it.
        public object Clone()
        {
            var spreadsheet = (SpreadsheetClass)Document;
            var copy = new SpreadsheetClass(spreadsheet.Application, spreadsheet.Name);
            copy.ImportData(FileFormat.scSTACompressedBase64, spreadsheet.get_ContentData(FileFormat.scSTACompressedBase64));
            return copy;
        }
    }
}
