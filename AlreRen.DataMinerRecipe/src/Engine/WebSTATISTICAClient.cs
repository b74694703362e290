/*
 * Wraps a web job-client add-in taken from the STATISTICA application. It logs in, uploads a
 * workspace file to a temporary repository folder and submits a batch job that runs a fixed script
 * with the uploaded path as its one argument. SubmitJob logs in first when there is no live
 * session. The client object is fetched once, kept in m_JobClient between calls, and freed by
 * Dispose.
 */
using System;
using STATISTICA;
using WSClientLib;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WebSTATISTICAClient
    {
        /// <summary>
        /// Stays null until LoginToWebSTATISTICA gets the add-in, so JobClient returns null before
        /// the first successful lookup.
        /// </summary>
        private WSClient m_JobClient = null;
        private ProjectProperties m_ProjectProperties = null;
        /// <summary>
        /// Relative script path passed to SubmitBatchJob; ScriptURL exposes it read-only.
        /// </summary>
        private string m_ScriptURL = "/DMRRunJob.svb";
        public WebSTATISTICAClient(ProjectProperties p)
        {
            m_ProjectProperties = p;
        }
        public void Dispose()
        {
            CommonFunctions.ReleaseComObject(ref m_JobClient);
        }
        /// <summary>
        /// Returns false if server integration is off. Otherwise it reuses an existing session,
        /// then tries integrated login, then falls back to an interactive login using the server
        /// options.
        /// </summary>
        public bool LoginToWebSTATISTICA()
        {

            ServerOption server = m_ProjectProperties.Application.Option.Server;

            bool flagForIntegratedWebSTATISTICA = server.Enabled;
            // The Enabled flag is copied into a local first, so the option object can be released
            // before the early return.
            if (!flagForIntegratedWebSTATISTICA) Resource.MessageBoxOK(Message.ID_STATISTICA_WebSTATISTICA_Integration_Disabled, m_ProjectProperties);
            server = null;
            // The COM option object is released and collected at once rather than left until later
            // finalisation.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();


            if (!flagForIntegratedWebSTATISTICA) return false; else
            {
                if (m_JobClient == null)
                {
                    try
                    {
                        // A failed lookup, whether it throws or returns null, leaves m_JobClient
                        // null, so the next call looks up the add-in again.
                        m_JobClient = (WSClient)m_ProjectProperties.Application.AddIns["AlreRen.WebSTATISTICA.Client"];
                    }
                    catch
                    {
                        m_JobClient = null;
                    }

                    if (m_JobClient == null) return false;
                }

                try
                {
                    // If IsLoggedIn throws, the session counts as not logged in and integrated
                    // login is tried next.
                    if (m_JobClient.IsLoggedIn()) return true;
                }
                catch { }

                try
                {
                    m_JobClient.IntegratedLogin();
                    if (m_JobClient.IsLoggedIn()) return true;
                    // Throwing here sends a failed integrated login to the same catch as an
                    // exception from IntegratedLogin, which leads to interactive login.
                    throw new Exception("Integrated login failed.");
                }
                catch
                {
                    try
                    {
                        // The server options are read again here because the first reference was
                        // dropped before the check above.
                        server = m_ProjectProperties.Application.Option.Server;
                        m_JobClient.HostName = server.Host;
                        m_JobClient.HostPort = (ushort)server.Port;
                        m_JobClient.SitePath = server.Site;
                        m_JobClient.IISExtensionPath = server.Extensions;
                        m_JobClient.InteractiveLogin(1);
                        // Returns whether the interactive login left a session; any exception on
                        // this path returns false.
                        return m_JobClient.IsLoggedIn();
                    }
                    catch
                    {
                        return false;
                    }
                    finally
                    {
                        // Runs after either return above and releases the option object again.
                        server = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }
                }
            }
        }
        /// <summary>
        /// Logs in if needed and throws if that fails. The file is uploaded to the temporary
        /// repository folder and its uploaded path is passed under FileNameKey to the batch script.
        /// </summary>
        public string SubmitJob(string file, string description)
        {
            bool done = false;
            if (!IsLoggedInToWebSTATISTICA)
            {
                if (LoginToWebSTATISTICA())
                    done = true;
            }
            else done = true;

            // With no session, the caller gets an exception and no job ID, and nothing is
            // uploaded.
            if (!done)
                throw new Exception();

            // Replace mode overwrites a file of the same name already in the temporary folder; the
            // returned path is what the script receives.
            string uploadedscript = m_JobClient.RepositoryClient.PutFile(file,
                TemporaryFolder, ReplaceMode.rmReplace);
            // The argument dictionary holds a single entry that maps FileNameKey to the uploaded
            // path.
            _Dictionary info = (_Dictionary)new DICTIONARYLib.DictionaryClass();
            object key = FileNameKey;
            object val = uploadedscript;
            info.Set(ref key, ref val);
            return m_JobClient.JobClient.SubmitBatchJob(m_ScriptURL, info, ProjectName);
        }
        public bool IsLoggedInToWebSTATISTICA
        {
            get
            {
                // Without a client this reports false and does not try to create one.
                if (m_JobClient != null)
                    return m_JobClient.IsLoggedIn();
                else
                    return false;
            }
        }
        public WSClient JobClient
        {
            get
            {
                return m_JobClient;
            }
        }
        internal string ScriptURL
        {
            get
            {
                return m_ScriptURL;
            }
        }
        private string TemporaryFolder
        {
            get
            {
                return @"/My Temporary Files/This Session/Unnamed";

            }
        }

        private string FileNameKey
        {
            get
            {
                return "SDMFileName";
            }
        }
        private string ProjectName
        {
            get
            {
                return ApplicationResource.ID_STATISTICA_WebStatistica_ProjectFileName;
            }
        }
    }
}
