// Stand-in for the STATISTICA host application: a collection of documents (reports, spreadsheets,
// input descriptors), as the host hands to script nodes for their output.
using System;
using System.Collections;
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public partial class StaDocCollectionClass : StaDocCollection, IEnumerable
    {
        private readonly List<object> documents = new List<object>();

        public int Count => documents.Count;

        public object this[int Index] => documents[Index - 1];

        // A document made through COM is kept as the stand-in object behind it.
        public void Add(object Doc) => documents.Add(ComClasses.Unwrap(Doc));

        public void Remove(int Index) => documents.RemoveAt(Index - 1);

        public void RemoveAll() => documents.Clear();

        public IEnumerator GetEnumerator() => documents.GetEnumerator();
    }
}
