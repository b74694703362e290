// The host's part for ALREREN.SDMS.ClientLib (a COM class the host creates): start the SDMS stand-in
// on 127.0.0.1, point the client at it through its registry value, log in and run one job.
// Usage: SdmsClient.Example <job> [port]
//   jobs: login folder put-get checkout rename-move delete-undelete users permission search
//         wrong-password keepalive
using System;
using System.Linq;
using System.Text;
using System.Threading;
using ALREREN.SDMS.ClientLib;
using Microsoft.Win32;
using Action = ALREREN.SDMS.ClientLib.Action;

namespace SdmsClientExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "login";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            using (var server = new SdmsSoapServer.SdmsSoapServer(port))
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\AlreRen\ServerLocations\SDMS").SetValue("", server.Url);
                var sdms = new SDMSWebService();
                Console.WriteLine("server: " + sdms.Url);
                if (job == "wrong-password")
                {
                    try { sdms.LogIn("", "admin", "wrong", true); }
                    catch (Exception) { }
                    Console.WriteLine("SDMSErrorOccurred: " + sdms.SDMSErrorOccurred);
                    Console.WriteLine("SDMSError: " + sdms.SDMSError.HResult.ToString("X8") + " " + sdms.SDMSError.Message);
                    return 0;
                }
                string token = sdms.LogIn("", "admin", "admin", true);
                Console.WriteLine("logged in as " + sdms.GetSDMSUserName(token) + ", token " + token);
                string folder = sdms.CreateFolder(token, "", "Reports");
                string docId = null;
                if (job != "login" && job != "folder" && job != "users" && job != "keepalive")
                    docId = sdms.AddDocument(token, Put(sdms, token, "first text"), "report.txt", folder, "monthly report", "", true, new string[0], new string[0], 10L, 0);
                switch (job)
                {
                    case "folder":
                        Console.WriteLine("created folder " + folder + "; root holds: " + string.Join(", ", sdms.GetFolderContents(token, "", 0, out _).Select(f => f.Path)));
                        break;
                    case "put-get":
                        byte[] back = sdms.GetDocumentBytes(token, docId, 0, "", (object)0, 1000);
                        Console.WriteLine("put " + docId + ", got back \"" + Encoding.UTF8.GetString(back) + "\"");
                        break;
                    case "checkout":
                        Console.WriteLine("check out: latest revision " + sdms.CheckOut(token, docId, "here") + ", by " + sdms.GetDocument(token, docId, 0, 0).CheckoutUser);
                        sdms.UndoCheckOut(token, docId);
                        Console.WriteLine("undo check out: checked out by \"" + sdms.GetDocument(token, docId, 0, 0).CheckoutUser + "\"");
                        sdms.CheckOut(token, docId, "here");
                        string[] none = new string[0];
                        sdms.CheckIn(token, Put(sdms, token, "second text"), docId, false, ref none, ref none, "edited", "", (object)11, 0, false);
                        DOCUMENT d = sdms.GetDocument(token, docId, 0, 0);
                        Console.WriteLine("check in: revision " + d.Revision + ", content \"" + Encoding.UTF8.GetString(sdms.GetDocumentBytes(token, docId, 0, "", (object)0, 1000)) + "\"");
                        break;
                    case "rename-move":
                        string archive = sdms.CreateFolder(token, "", "Archive");
                        sdms.RenameDocument(token, docId, "old-report.txt");
                        string[] ids = { docId };
                        sdms.MoveDocuments(token, ref ids, folder, archive);
                        sdms.RenameFolder(token, archive, "Archive 2024");
                        Console.WriteLine("now at " + sdms.GetDocument(token, docId, 0, 0).Path);
                        break;
                    case "delete-undelete":
                        string[] del = { docId };
                        sdms.MarkDocumentsDeleted(token, ref del);
                        Console.WriteLine("deleted: " + string.Join(", ", sdms.GetDeletedDocuments(token, folder).Select(x => x.Name)) + "; folder holds " + sdms.GetFolderContents(token, folder, 0, out DOCUMENT[] left).Length + " folders, " + left.Length + " documents");
                        sdms.UndeleteDocuments(token, ref del, folder);
                        sdms.GetFolderContents(token, folder, 0, out left);
                        Console.WriteLine("undeleted: folder holds " + string.Join(", ", left.Select(x => x.Name)));
                        break;
                    case "users":
                        Console.WriteLine("users: " + string.Join(", ", sdms.GetUsers(token, GetUsersOptions.All)));
                        break;
                    case "permission":
                        Action[] allow = { Action.Read, Action.Write }, deny = { Action.Delete }, remove = new Action[0];
                        sdms.SetPermissions(token, "alice", docId, 0, ref allow, ref deny, ref remove, "share with alice");
                        Action[] got = sdms.GetPermissions(token, "alice", docId, 0, out _, out bool[] allows, out _, out _);
                        Console.WriteLine("alice on " + docId + ": " + string.Join(", ", got.Select((a, i) => (allows[i] ? "allow " : "deny ") + a)));
                        break;
                    case "search":
                        string[] words = { "monthly" }, none2 = new string[0];
                        SearchStringType[] types = { SearchStringType.AllWords };
                        SearchCompareOperation[] ops = new SearchCompareOperation[0];
                        DOCUMENT[] hits = sdms.Search(token, "", true, ref words, ref types, ref none2, ref ops, ref none2, SearchRevision.Current, "", "", 100, 100, 0, out int searchId);
                        Console.WriteLine("search \"monthly\": " + string.Join(", ", hits.Select(x => x.Path)) + " (search " + searchId + ")");
                        break;
                    case "keepalive":
                        Thread.Sleep(2500);
                        Console.WriteLine("keep-alive pings while idle 2.5 s: " + server.KeepAlives["admin"]);
                        break;
                }
                sdms.LogOut(token);
                Console.WriteLine("logged out");
            }
            return 0;
        }

        // Uploads the text in one chunk and returns the transaction id to add or check in.
        static string Put(SDMSWebService sdms, string token, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            return sdms.PutDocumentBytes(token, true, (object)0, ref bytes);
        }
    }
}
