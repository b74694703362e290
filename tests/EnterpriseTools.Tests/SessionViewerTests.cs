// The session viewer (SessionViewer) on the enterprise stand-in. Its window is WPF and cannot be shown here, so
// each job goes through the classes the window uses: the command line it logs on with (LogonOptions,
// parsed with the program path in front, as GetLogonopOptions parses it) and the session list it binds
// on each refresh (SessionData over a newly connected ObjectManager's Sessions).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using CommandLine;
using Xunit;

namespace EnterpriseTools.Tests
{
    public class SessionViewerTests
    {
        private static readonly Type Options = Type.GetType("SessionViewer.LogonOptions, SessionViewer", true);
        private static readonly Type Data = Type.GetType("SessionViewer.SessionData, SessionViewer", true);

        private static string NewDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sessions-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "plant.entdb.xml"), Path.Combine(dir, "plant.entdb.xml"));
            Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", dir);
            return "DSN=plant";
        }

        private static SPCLib.CssSPC Logon(string connection, string user, string password)
        {
            var spc = new SPCLib.CssSPC();
            spc.SPCOption3("SessionViewer", 3);
            spc.SPCInteractiveLogon(connection, "", user, password, 0);
            return spc;
        }

        /// <summary>What RefreshThreadProc binds: the sessions of a newly connected ObjectManager.</summary>
        private static IList Sessions(SPCLib.CssSPC spc)
        {
            var om = new TalreRix.ObjectManager();
            om.Reconnect(spc);
            object data = Activator.CreateInstance(Data, om.Sessions);
            return (IList)Data.GetProperty("Sessions").GetValue(data, null);
        }

        /// <summary>Parser.Default.ParseArguments&lt;LogonOptions&gt;(args), as GetLogonopOptions calls it.</summary>
        private static object Parse(params string[] args)
        {
            var parse = typeof(Parser).GetMethods().Single(m => m.Name == "ParseArguments" && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1);
            return parse.MakeGenericMethod(Options).Invoke(new Parser(), new object[] { args });
        }

        private static object Value(object o, string property) => o.GetType().GetProperty(property).GetValue(o, null);

        [Fact]
        public void Logon_TheCommandLineParsesWithTheProgramPathInFront_AndHelpDoesNot()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SessionViewer.exe");
            object parsed = Parse(exe, "-c", "DSN=plant", "-u", " Admin ", "-p", "abcdef", "-s", "7");
            Assert.Equal(ParserResultType.Parsed, Value(parsed, "Tag"));
            object o = Value(parsed, "Value");
            Assert.Equal("DSN=plant", Value(o, "ConnectionString"));
            Assert.Equal(" Admin ", Value(o, "UserName"));
            Assert.Equal(7, Value(o, "SessionId"));
            Assert.Equal(ParserResultType.NotParsed, Value(Parse(exe, "--help"), "Tag"));
        }

        [Fact]
        public void ListSessions_ShowsEachLogonWithItsUserAndApplication()
        {
            string connection = NewDatabase();
            SPCLib.CssSPC admin = Logon(connection, "Admin", "abcdef");
            Logon(connection, "Operator", "op");
            IList sessions = Sessions(admin);
            Assert.Equal(new[] { "Admin", "Operator" }, sessions.Cast<object>().Select(s => (string)Value(s, "UserName")));
            Assert.All(sessions.Cast<object>(), s => Assert.Equal("SessionViewer", Value(s, "ApplicationName")));
            Assert.Equal(36, Value(sessions[0], "Permission"));
        }

        [Fact]
        public void Refresh_ANewListHoldsTheSessionsLoggedOnSince()
        {
            string connection = NewDatabase();
            SPCLib.CssSPC admin = Logon(connection, "Admin", "abcdef");
            Assert.Single(Sessions(admin));
            Logon(connection, "Engineer", "eng");
            IList now = Sessions(admin);
            Assert.Equal(2, now.Count);
            Assert.Equal("Engineer", Value(now[1], "UserName"));
        }
    }
}
