// Stand-in for the STATISTICA host application: a document's window. Nobody sees it; it keeps the
// window's dictionary, which callers use late-bound.
using STATISTICA;

namespace StatisticaHost
{
    public partial class WindowClass : Window
    {
        public dynamic Dictionary { get; } = new DictionaryClass();

        // Called by stat.exe (002): the document's kind and id. A copy of the document would need the
        // document, which this window does not know.
        public DocumentType Type { get; set; } = DocumentType.scSpreadsheet;

        public string DocumentId { get; } = System.Guid.NewGuid().ToString("B");

        public object Clone() => throw new System.NotImplementedException();

        DocumentType Window.Type { get { throw new System.NotImplementedException(); } }
        string Window.DocumentId { get { throw new System.NotImplementedException(); } }
        object Window.Clone() { throw new System.NotImplementedException(); }
    }
}
