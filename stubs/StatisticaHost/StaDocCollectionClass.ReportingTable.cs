// Stand-in for the STATISTICA host application: the spreadsheets of a document collection, as the
// Reporting Table (031) collects its tables in them: adding one adds it to the collection.
using System.Collections;
using System.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class StaDocCollectionClass
    {
        public StaDocuments Spreadsheets => new CollectionSpreadsheetsClass(this);
    }

    /// <summary>The spreadsheets of a document collection, indexed from 1.</summary>
    public partial class CollectionSpreadsheetsClass : StaFileDocuments
    {
        private readonly StaDocCollectionClass collection;

        public CollectionSpreadsheetsClass(StaDocCollectionClass collection)
        {
            this.collection = collection;
        }

        private object[] Items => collection.Cast<object>().Where(d => d is Spreadsheet).ToArray();

        public string Name => "Spreadsheets";

        public int Count => Items.Length;

        public object this[object Index] => Items[System.Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public void Add(object Doc) => collection.Add(Doc);
    }
}
