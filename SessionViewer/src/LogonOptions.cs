/*
 * Command-line logon settings filled by the CommandLine parser; every option is optional, so
 * missing strings stay null.
 */
using System;

using CommandLine;

namespace SessionViewer
{
    class LogonOptions
    {
        [Option('c', "connection", Required = false, HelpText = "Connection String")]
        public string ConnectionString { get; set; }

        [Option('u', "user", Required = false, HelpText = "User Name")]
        public string UserName { get; set; }

        [Option('p', "password", Required = false, HelpText = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// If unset, this stays 0, and logon then reuses a session only when the value is above
        /// zero.
        /// </summary>
        [Option('s', "session", Required = false, HelpText = "Session Id")]
        public int SessionId { get; set; }
    }
}
