// Stand-in for the STATISTICA host application: the application members that the Data Miner Recipe
// (016) calls. The stand-in has no in-place databases and hosts no foreign (Excel) documents: those
// collections are empty. Its missing-data processor is not there.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private DocumentsClass inPlaceDBDocs;
        private DocumentsClass documentHosts;

        public StaDocuments InPlaceDBDocs => inPlaceDBDocs ?? (inPlaceDBDocs = new DocumentsClass("InPlaceDBDocs", this));

        public StaDocuments DocumentHosts => documentHosts ?? (documentHosts = new DocumentsClass("DocumentHosts", this));

        public ProcessMD ProcessMD => throw new NotImplementedException("The stand-in has no missing-data processor");
    }
}
