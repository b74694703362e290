/*
 * Converts a TalreRix.Sessions collection into plain Session objects that the data grid binds to.
 * SessionData walks the collection once, building each entry with the Session constructor that
 * reads all fields from the source at that moment.
 */
using System;
using System.Collections.Generic;

namespace SessionViewer
{
    internal class SessionData
    {
        public List<Session> Sessions { get; set; }

        /// <summary>
        /// This constructor leaves Sessions null.
        /// </summary>
        public SessionData() { }

        public SessionData(TalreRix.Sessions sessions)
        {
            Sessions = new List<Session>();
            foreach (TalreRix.Session session in sessions)
            {
                Sessions.Add(new Session(session));
            }
        }
    }

    internal class Session
    {
        public int ID { get; set; } 
        public string UserName { get; set; } 
        public int Permission { get; set; } 
        public int License { get; set; } 
        public DateTime Time { get; set; } 
        public string ProcessName { get; set; } 
        public string OSUserName { get; set; } 
        public string MachineName { get; set; } 
        public string ApplicationName { get; set; } 

        public Session() { }

        public Session(TalreRix.Session s)
        {
            ID = s.ID;
            // A session with no user gives a null UserName instead of throwing.
            UserName = s.User?.Name;
            Permission = s.Permission;
            License = s.License;
            Time = s.Time;
            ProcessName = s.ProcessName;
            OSUserName = s.OSUserName;
            MachineName = s.MachineName;
            ApplicationName = s.ApplicationName;
        }
    }
}
