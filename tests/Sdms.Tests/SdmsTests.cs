using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using ALREREN.SDMS.ClientLib;
using Microsoft.Win32;
using Xunit;
using Action = ALREREN.SDMS.ClientLib.Action;

namespace Sdms.Tests
{
    // Starts the SDMS stand-in on a free 127.0.0.1 port and points the client's registry value at it.
    public class SdmsServerFixture : IDisposable
    {
        public readonly SdmsSoapServer.SdmsSoapServer Server;

        public SdmsServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new SdmsSoapServer.SdmsSoapServer(port);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\AlreRen\ServerLocations\SDMS").SetValue("", Server.Url);
        }

        public void Dispose() => Server.Dispose();
    }

    public class SdmsTests : IClassFixture<SdmsServerFixture>, IDisposable
    {
        readonly SdmsServerFixture fixture;
        readonly SDMSWebService sdms = new SDMSWebService();
        readonly string token;
        readonly string folder;

        public SdmsTests(SdmsServerFixture fixture)
        {
            this.fixture = fixture;
            token = sdms.LogIn("", "admin", "admin", true);
            folder = sdms.CreateFolder(token, "", "Reports " + Guid.NewGuid().ToString("N"));
        }

        public void Dispose() => sdms.LogOut(token);

        string Put(byte[] bytes)
        {
            return sdms.PutDocumentBytes(token, true, (object)0, ref bytes);
        }

        string AddDocument(string name, string text)
        {
            return sdms.AddDocument(token, Put(Encoding.UTF8.GetBytes(text)), name, folder, "monthly figures", "", true, new string[0], new string[0], (long)text.Length, 0);
        }

        [Fact]
        public void LogInReadsTheServerFromTheRegistryAndOpensASession()
        {
            Assert.Equal(fixture.Server.Url, sdms.Url);
            Assert.Equal("admin", sdms.GetSDMSUserName(token));
        }

        [Fact]
        public void CreatedFolderIsListedUnderItsParent()
        {
            string sub = sdms.CreateFolder(token, folder, "2024");
            FOLDER[] folders = sdms.GetFolderContents(token, folder, 0, out DOCUMENT[] docs);
            Assert.Equal(sub, folders.Single().FolderId);
            Assert.EndsWith("/2024", folders[0].Path);
        }

        [Fact]
        public void DocumentBytesPutInTwoChunksComeBackEqual()
        {
            byte[] first = { 0, 1, 2, 255 }, second = { 10, 20 };
            string transaction = Put(first);
            sdms.PutDocumentBytes(transaction, false, (object)4, ref second);
            string docId = sdms.AddDocument(token, transaction, "data.bin", folder, "", "", true, new string[0], new string[0], 6L, 0);
            Assert.Equal(first.Concat(second).ToArray(), sdms.GetDocumentBytes(token, docId, 0, "", (object)0, 100));
        }

        [Fact]
        public void CheckOutThenUndoThenCheckInANewRevision()
        {
            string docId = AddDocument("a.txt", "one");
            sdms.CheckOut(token, docId, "here");
            Assert.Equal("admin", sdms.GetDocument(token, docId, 0, 0).CheckoutUser);
            sdms.UndoCheckOut(token, docId);
            Assert.Throws<SoapException>(() => sdms.UndoCheckOut(token, docId));
            sdms.CheckOut(token, docId, "here");
            string[] none = new string[0];
            sdms.CheckIn(token, Put(Encoding.UTF8.GetBytes("two!")), docId, false, ref none, ref none, "", "", (object)4, 0, false);
            DOCUMENT doc = sdms.GetDocument(token, docId, 0, 0);
            Assert.Equal(2, doc.Revision);
            Assert.Equal("", doc.CheckoutUser);
            Assert.Equal("one", Encoding.UTF8.GetString(sdms.GetDocumentBytes(token, docId, 1, "", (object)0, 100)));
        }

        [Fact]
        public void RenamedDocumentMovesToAnotherFolder()
        {
            string docId = AddDocument("a.txt", "one");
            string archive = sdms.CreateFolder(token, folder, "Archive");
            sdms.RenameDocument(token, docId, "b.txt");
            string[] ids = { docId };
            sdms.MoveDocuments(token, ref ids, folder, archive);
            Assert.EndsWith("/Archive/b.txt", sdms.GetDocument(token, docId, 0, 0).Path);
        }

        [Fact]
        public void DeletedDocumentLeavesTheFolderUntilUndeleted()
        {
            string[] ids = { AddDocument("a.txt", "one") };
            sdms.MarkDocumentsDeleted(token, ref ids);
            sdms.GetFolderContents(token, folder, 0, out DOCUMENT[] docs);
            Assert.Empty(docs);
            Assert.Equal(ids[0], sdms.GetDeletedDocuments(token, folder).Single().DocId);
            sdms.UndeleteDocuments(token, ref ids, folder);
            sdms.GetFolderContents(token, folder, 0, out docs);
            Assert.Equal(ids[0], docs.Single().DocId);
        }

        [Fact]
        public void UsersAreListed()
        {
            Assert.Equal(new[] { "admin", "alice", "bob" }, sdms.GetUsers(token, GetUsersOptions.All));
        }

        [Fact]
        public void PermissionSetIsReadBack()
        {
            string docId = AddDocument("a.txt", "one");
            Action[] allow = { Action.Read }, deny = { Action.Delete }, remove = new Action[0];
            sdms.SetPermissions(token, "alice", docId, 0, ref allow, ref deny, ref remove, "share");
            Action[] actions = sdms.GetPermissions(token, "alice", docId, 0, out _, out bool[] allows, out _, out _);
            Assert.Equal(new[] { Action.Read, Action.Delete }, actions);
            Assert.Equal(new[] { true, false }, allows);
        }

        [Fact]
        public void SearchFindsDocumentsBelowTheFolder()
        {
            string sub = sdms.CreateFolder(token, folder, "sub");
            string[] ids = { AddDocument("budget.txt", "x"), AddDocument("notes.txt", "y") };
            sdms.MoveDocuments(token, ref ids, folder, sub);
            string[] words = { "budget" }, none = new string[0];
            SearchStringType[] types = { SearchStringType.AllWords };
            SearchCompareOperation[] ops = new SearchCompareOperation[0];
            DOCUMENT[] hits = sdms.Search(token, folder, true, ref words, ref types, ref none, ref ops, ref none, SearchRevision.Current, "", "", 10, 10, 0, out _);
            Assert.Equal(ids[0], hits.Single().DocId);
        }

        [Fact]
        public void WrongPasswordGivesTheSDMSError()
        {
            var other = new SDMSWebService();
            Assert.Throws<SoapException>(() => other.LogIn("", "admin", "wrong", true));
            Assert.True(other.SDMSErrorOccurred);
            Assert.Equal(unchecked((int)0x80070005), other.SDMSError.HResult);
            Assert.Equal("Invalid user name or password.", other.SDMSError.Message);
        }

        int Pings()
        {
            lock (fixture.Server) return fixture.Server.KeepAlives.TryGetValue("bob", out int n) ? n : 0;
        }

        [Fact]
        public void KeepAlivePingsWhileIdleAndStopsAtLogOut()
        {
            var other = new SDMSWebService();
            string t = other.LogIn("", "bob", "builder", true);
            int before = Pings();
            Thread.Sleep(2500);
            Assert.True(Pings() - before >= 2);
            other.LogOut(t);
            int after = Pings();
            Thread.Sleep(1200);
            Assert.Equal(after, Pings());
        }
    }
}
