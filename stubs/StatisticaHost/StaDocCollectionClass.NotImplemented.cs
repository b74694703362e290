// Stand-in for the STATISTICA host application: the StaDocCollectionClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class StaDocCollectionClass
    {
        StaDocuments _StaDocCollection.Spreadsheets { get { throw new NotImplementedException(); } }
    }
}
