// Stand-in for the STATISTICA host application: what the enterprise copy tool (SYRANIX) asks of the
// application it starts (by ProgId STATISTICA.Application) for rules and DataMiner items: the rules
// service it hosts, and its process. The stand-in runs inside the calling process, so it has no
// process of its own to give (0). Changed for stat.exe's enterprise mode: SWSInfo logs the
// application on to the enterprise stand-in (stubs/EnterpriseClient) instead of refusing, and
// SaveToByteArray gives a spreadsheet's native bytes (those of its .sta file) instead of refusing.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using STATISTICA;

namespace StatisticaHost
{
    [ProgId("STATISTICA.Application")]
    public partial class ApplicationClass
    {
        private static readonly Guid RulesService = new Guid("c9e2802f-3d45-11d4-9ff4-00c04fa0d540");

        public int ProcessID => 0;

        public object get_ExternalService(object ServiceID)
        {
            if (ServiceID is Guid g && g == RulesService)
                return new RulesServiceClass();
            throw new COMException("The stand-in hosts no service " + ServiceID, unchecked((int)0x80040154));
        }

        /// <summary>
        /// Logs the application on to the enterprise that Server (a connection string, DSN=...;UID=...;PWD=...)
        /// names, with SPCLib's CssSPC; a user or password not given is the UID or PWD of Server. The
        /// session is then the parameters 2037 (the connection string) and 2038 (the session), and the
        /// CssSPC object 2039 and 2040. All arguments empty log off.
        /// </summary>
        public void SWSInfo(string UserName, string Password, string Domain, string Server, string Database, string AppName)
        {
            if (new[] { UserName, Password, Domain, Server, Database, AppName }.All(string.IsNullOrEmpty))
            {
                lock (parameters)
                {
                    parameters.Remove(2037);
                    parameters.Remove(2038);
                }
                lock (objectParameters)
                {
                    objectParameters.Remove(2039);
                    objectParameters.Remove(2040);
                }
                return;
            }
            Func<string, string> part = key => Regex.Match(Server ?? "", @"(?:^|;)\s*" + key + @"\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            var spc = new SPCLib.CssSPC();
            spc.SPCOption3(AppName ?? "", 3);
            spc.SPCInteractiveLogon(Server, "", string.IsNullOrEmpty(UserName) ? part("UID") : UserName, string.IsNullOrEmpty(Password) ? part("PWD") : Password, SPCLib.InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_NONE);
            SetParameter(2037, Server);
            SetParameter(2038, spc.SPCGetSession().ToString());
            SetParameterObject(2039, spc);
            SetParameterObject(2040, spc);
        }

        /// <summary>A spreadsheet's native bytes: the content its .sta file holds.</summary>
        public object SaveToByteArray(object Document)
        {
            if (!(ComClasses.Unwrap(Document) is SpreadsheetClass spreadsheet))
                throw new NotSupportedException("The stand-in gives the bytes of spreadsheets only");
            return Encoding.ASCII.GetBytes((string)spreadsheet.get_ContentData(FileFormat.scSTACompressedBase64));
        }
    }
}
