// Stand-in for the STATISTICA host application: the CollectionSpreadsheetsClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class CollectionSpreadsheetsClass
    {
        object StaFileDocuments.Open( string FileName, bool Visible) { throw new NotImplementedException(); }
        object StaFileDocuments.New( object Parameter) { throw new NotImplementedException(); }
        object StaFileDocuments.OpenReadOnly( string FileName, bool Visible) { throw new NotImplementedException(); }
        void StaFileDocuments.Unload( object docOrIndex) { throw new NotImplementedException(); }
        void StaFileDocuments.LockDocument( object docOrIndex) { throw new NotImplementedException(); }
        void StaFileDocuments.UnlockDocument( object docOrIndex) { throw new NotImplementedException(); }
        void StaFileDocuments.Remove( object docOrIndex) { throw new NotImplementedException(); }
        _Application StaFileDocuments.Application { get { throw new NotImplementedException(); } }
        _Application StaFileDocuments.Parent { get { throw new NotImplementedException(); } }
        bool StaFileDocuments.Visible { set { throw new NotImplementedException(); } }
        int StaFileDocuments.QueueSize { set { throw new NotImplementedException(); } get { throw new NotImplementedException(); } }
        object StaDocuments.Open( string FileName, bool Visible) { throw new NotImplementedException(); }
        object StaDocuments.New( object Parameter) { throw new NotImplementedException(); }
        object StaDocuments.OpenReadOnly( string FileName, bool Visible) { throw new NotImplementedException(); }
        _Application StaDocuments.Application { get { throw new NotImplementedException(); } }
        _Application StaDocuments.Parent { get { throw new NotImplementedException(); } }
        bool StaDocuments.Visible { set { throw new NotImplementedException(); } }
    }
}
