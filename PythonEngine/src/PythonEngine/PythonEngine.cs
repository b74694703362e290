using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using COLLECTIONLib;

namespace PythonEngine
{
    public class PythonEngine : Statistica.Scripting.IScriptEngine
    {
        [DllImport("kernel32.dll")]
        public static extern bool FreeConsole();

        [DllImport("kernel32.dll")]
        public static extern bool AttachConsole(uint p);

        [DllImport("kernel32.dll")]
        public static extern bool GenerateConsoleCtrlEvent(uint e, uint p);

        private delegate bool ConsoleCtrlDelegate(uint CtrlType);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool _IsRunningAsDLL();

        public static void Initialize(XElement EngineFactoryElement)
        {
            // Each KnownInstallation needs both InstallPath and InstallLabel. If either attribute
            // is missing, .Value throws and the remaining entries are not processed.
            var pests = EngineFactoryElement.Descendants("KnownInstallation");
            foreach (var psele in pests)
            {
                string sPath = psele.Attribute("InstallPath").Value;
                string sLabel = psele.Attribute("InstallLabel").Value;
                var pifObj = new PythonInstallationInfo();

                if (pifObj.Initialize(sPath))
                {
                    // InterpreterPath is compared case-insensitively, so a path already found on
                    // PATH is relabelled instead of added a second time.
                    if (m_listPythonInstallationInfo.Any(x => String.Compare(x.InterpreterPath, sPath, true) == 0))
                    { // already found in the registry, just update the name
                        m_listPythonInstallationInfo.First(x => String.Compare(x.InterpreterPath, sPath, true) == 0).Name = sLabel;
                    }
                    else
                    { 
                        pifObj.Name = sLabel;
                        m_listPythonInstallationInfo.Add(pifObj);
                    }
                }
            }

            // A later mapping with the same FromLabel overwrites the earlier one. Keys are
            // compared case-sensitively here, unlike installation names in EngineFactory.
            var instms = EngineFactoryElement.Descendants("InstallationMapping");
            foreach (var ms in instms)
            {
                string sFrom = ms.Attribute("FromLabel").Value;
                string sTo = ms.Attribute("ToLabel").Value;

                if (PythonEngine.m_dictInstallationMappings.ContainsKey(sFrom))
                {
                    PythonEngine.m_dictInstallationMappings[sFrom] = sTo;
                }
                else
                {
                    PythonEngine.m_dictInstallationMappings.Add(sFrom, sTo);
                }
            }
        }

        internal static string ResolvedName(string sOriginalName)
        {
            string sInput = sOriginalName;

            // Follows mappings transitively, so with A->B and B->C, resolving A gives C. A name
            // with no mapping is returned unchanged.
            while (m_dictInstallationMappings.ContainsKey(sInput))
            {
                sInput = m_dictInstallationMappings[sInput];

                // Stops when the chain leads back to the starting name, which avoids an endless
                // loop for a mapping like A->A or A->B->A. Cycles that do not pass through the
                // starting name, such as A->B->C->B, are not caught by this check.
                if (String.Compare(sInput, sOriginalName) == 0) break; // most likely, a self-referential mapping of name 
            }

            return sInput;
        }

        /// <summary>
        /// Creates and returns a new instance of the Python scripting engine.
        /// Never return null.
        /// </summary>
        /// <returns></returns>
        public static PythonEngine EngineFactory(string Name, Object Host)
        {
            string sLangToUse = ResolvedName(Name);

            // Installation names are matched case-insensitively here, while Execute matches them
            // case-sensitively. A language accepted here can still be rejected at run time.
            if (!PythonInstallationsFound.Any(x => String.Compare(x.Name, sLangToUse, true) == 0))
            {
                throw new ArgumentException(Name + " " + Properties.Resources.NotSupportedMessage);
            }

            return new PythonEngine(Host);
        }

        /// <summary>
        /// A list of the supported script languages, or null if no Python installation was found.
        /// This list does not include any mapped versions.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<string> EngineNames()
        {
            if (!FoundAny)
            {
                return null;
            }
            return PythonInstallationsFound.Select(x => x.Name).ToArray();
        }

        public static IEnumerable<string> SupportedMappings()
        {
            if(m_dictInstallationMappings.Count == 0)
            {
                return new List<string>();
            }
            return m_dictInstallationMappings.Keys.ToArray();
        }

        /// <summary>
        /// Returns a new Dictionary of file (Extensions, Name Of Supported Language that most nearly matches the file Extension),
        /// or null if no Python installation was found.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> FileExtensions()
        {
            if (!FoundAny)
            {
                return null;
            }
            return new Dictionary<string, string> {
                { ".PY", PythonInstallationsFound.First().Name }
            };
        }

        public static Dictionary<String, String> FileAssociations()
        {
            if (!FoundAny)
            {
                return null;
            }
            return PythonInstallationsFound.ToDictionary(x => x.Name, x => ".PY");
        }

        /// <summary>
        /// Returns a new Dictionary of (Name of Supported Language, DataMiner Icon index).  
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, Int32> PreferredIcons()
        {
            // Every installation gets the same DataMiner icon index.
            return PythonInstallationsFound.ToDictionary(x => x.Name, x => 61172);
        }
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the PythonEngine class for this DataMiner Node instance.
        /// </summary>
        /// <param name="_Host">The DataMiner Node instance.</param>
        public PythonEngine(Object _Host)
        {
            Host = _Host;
            m_Globals = new Dictionary<String, Object>();
        }
        #endregion

        #region State Management

        /// <summary>
        /// Called by Execute before kicking off the actual process.  This method can be useful for making sure the intended Python installation
        /// is able to support user requests such as importing required libraries, etc.  The XML helps support individual Python environments
        /// which may differ in the libraries they support e.g. several anconda distributions: effectively the main Anaconda distribution and any
        /// named Anaconda envs.  The main distribution will have one set of supported libraries, while the named Anaconda envs may have distinct
        /// different libraries installed in them.  In this case, we would register each named Anaconda environment/Python installation as its own Script Language,
        /// allowing the user to pick the script language and thus the intended Python environment without having to muck around with manually
        /// manipulating PATH.  Executing a Statistica Import (Name-less) Python block will use the Python installation indicated by the Script Language
        /// variable.  To make sure the required libraries (etc.) are available in that environment, the StatRequirements.xml is used to integrity
        /// check that environment before executing what's entered into Statistica Import blocks.
        /// </summary>
        /// <param name="pifObj">PythonInstallationInfo corresponding to the env that will be vetted/used.</param>
        /// <param name="sStatisticaPath"></param>
        /// <returns></returns>
        private Boolean PrepareForExecute(PythonInstallationInfo pifObj, string sStatisticaPath, out string sError)
        {
            sError = string.Empty;
            try
            {
                string sRE_PTH = Path.Combine(sStatisticaPath, "StatRequirements.xml");
                if (File.Exists(sRE_PTH))
                {
                    var reqXML = XDocument.Load(sRE_PTH);

                    // Only Requirement elements whose Module is PythonEngine are checked, in
                    // document order, and the first failing one aborts with its message.
                    var pythonReqs = reqXML.Element("Requirements").Elements("Requirement").Where(x => string.Compare(x.Attribute("Module").Value, "PythonEngine", true) == 0);
                    foreach (var req in pythonReqs)
                    {
                        string sTool = (req.Attribute("Tool") != null) ? req.Attribute("Tool").Value : "";
                        // CodeFile may have a relative path appended.
                        // If it has no directory part, it is taken relative to sStatisticaPath.
                        string sCodeFile = (req.Attribute("CodeFile") != null) ? req.Attribute("CodeFile").Value : "";
                        string sArgs = (req.Attribute("Arguments") != null) ? req.Attribute("Arguments").Value : "";
                        string sFailMsg = (req.Attribute("ErrorMessage") != null) ? req.Attribute("ErrorMessage").Value : "";
                        string sTimeout = (req.Attribute("Timeout") != null) ? req.Attribute("Timeout").Value : "";

                        int? iTimeout = null;
                        if (!string.IsNullOrWhiteSpace(sTimeout))
                        {
                            // Timeout is in milliseconds as WaitForExit takes it. A non-numeric
                            // value throws and is reported by the catch below as the generic
                            // preparation error.
                            iTimeout = int.Parse(sTimeout);
                        }

                        if (!string.IsNullOrWhiteSpace(sCodeFile))
                        {
                            // A CodeFile with no directory part is resolved against the
                            // application folder; one that includes a directory part is left as
                            // written.
                            if (string.IsNullOrEmpty(Path.GetDirectoryName(sCodeFile)))
                            {
                                sCodeFile = Path.Combine(sStatisticaPath, sCodeFile);
                            }
                        }

                        if (string.Compare(sTool, "python", true) == 0)
                        {
                            using (var ProcObj = new Process())
                            {
                                bool bSuccess = false;

                                ProcObj.StartInfo.FileName = pifObj.InterpreterPath;

                                var sArguments = "";
                                if (!string.IsNullOrWhiteSpace(sArgs))
                                {
                                    sArguments += sArgs;
                                }
                                if (!string.IsNullOrWhiteSpace(sCodeFile))
                                {
                                    sArguments = string.Format("{0}  \"{1}\"", sArguments, sCodeFile);
                                }

                                if (!string.IsNullOrWhiteSpace(sArguments))
                                {
                                    ProcObj.StartInfo.Arguments = sArguments;
                                }
                                ProcObj.StartInfo.UseShellExecute = false;
                                ProcObj.StartInfo.RedirectStandardOutput = true;
                                ProcObj.StartInfo.RedirectStandardError = true;
                                ProcObj.StartInfo.CreateNoWindow = true;
                                ProcObj.Start();
                                var tReqOut = ProcObj.StandardOutput.ReadToEndAsync();
                                var tReqErr = ProcObj.StandardError.ReadToEndAsync();

                                if (iTimeout != null)
                                {
                                    // When the timeout elapses the check counts as failed. The
                                    // process is not killed here, and because bSuccess is false
                                    // ExitCode is still read on a process that has not exited,
                                    // which throws; the catch below then reports the generic
                                    // preparation error.
                                    bSuccess = ProcObj.WaitForExit(iTimeout.Value);
                                }
                                else
                                {
                                    ProcObj.WaitForExit();
                                    bSuccess = true;
                                }

                                if (!bSuccess || ProcObj.ExitCode != 0)
                                {
                                    if (!string.IsNullOrWhiteSpace(sFailMsg))
                                    {
                                        sError = sFailMsg;
                                    }
                                    else
                                    {
                                        // Both pipes are drained while the process runs, so a
                                        // requirement script that writes a lot to stderr or stdout
                                        // cannot block on a full pipe.
                                        sError = tReqErr.Result;
                                    }


                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                sError = Properties.Resources.UnexpectedErrorPreparingToInvokeMessage;

                return false;
            }

            return true;
        }

        public static bool SendCtrlC(uint p)
        {
            // AttachConsole fails if this process already has a console or the target has none;
            // false is then returned without sending anything.
            if (!AttachConsole(p))
                return false;

            // A null handler with Add set to true makes this process ignore Ctrl-C, so the event
            // sent to the shared console does not also end the host. The second call below
            // restores normal handling.
            bool success = SetConsoleCtrlHandler(null, true);

            if (success)
            { // This next call apparently affects all processes attached to the current console,  
                success = GenerateConsoleCtrlEvent(0, p); // including the C# app itself.
                SetConsoleCtrlHandler(null, false); // The previous call won't return until the Ctrl-C event is handled, so this   
            } // should be safe if we re-enable processing of control events for the current process afterwards.

            FreeConsole();
            return success;
        }

        /// <summary>
        /// Executes the specified string of Python script code.
        /// Caller DOES block until this code completes.
        /// </summary>
        /// <param name="sCode">The string of Python code to execute.</param>
        public void Execute(String sCode)
        {
            if (!FoundAny)
            {
                throw new Exception(Properties.Resources.NoPyInstallsDetected);
            }

            string sScriptLanguage = (string)Globals["ScriptLanguage"];
            string sOriginalVersionToUse = ResolvedName(sScriptLanguage);

            var sgiObj = PythonInstallationsFound
                            .Where(x => String.Compare(x.Name, sOriginalVersionToUse) == 0)
                            .FirstOrDefault();

            if (sgiObj == null)
            {
                throw new Exception(Properties.Resources.SpecifiedPyNotAccessible1 + sOriginalVersionToUse + Properties.Resources.SpecifiedPyNotAccessible2);
            }

            string sError = string.Empty;
            var app = Globals["Application"] as STATISTICA._Application;
            var sStatisticaPath = app.Path;
            bool bPrepped = PrepareForExecute(sgiObj, sStatisticaPath, out sError);
            if (!bPrepped)
            {
                throw new Exception(sError);
            }

            STATISTICA.InputDescriptor dsInputDescObj = null;
            STATISTICA.Spreadsheet ssDownstreamDataObj = null;
            string sDownstreamTempoName = Guid.NewGuid().ToString();
            // When no downstream document was supplied, a temporary spreadsheet is created and
            // tagged with a fresh GUID key in its window dictionary. The check after the run uses
            // that tag to recognise and drop it.
            if (Globals["DownstreamDocument"] == null)
            {
                dsInputDescObj = (STATISTICA.InputDescriptor)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(
                        new Guid("C9E28011-3D45-11D4-9FF4-00C04FA0D540")));

                ssDownstreamDataObj = (STATISTICA.Spreadsheet)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(
                        new Guid("C9E28001-3D45-11D4-9FF4-00C04FA0D540")));

                ssDownstreamDataObj.Window.Dictionary.Set(sDownstreamTempoName, true);

                dsInputDescObj.DataSource = ssDownstreamDataObj as STATISTICA.InputSpreadsheet;
                Globals["DownstreamDocument"] = dsInputDescObj;
            }

            // Set up a COM isCollection object that Python can somehow hand onto Statistica.

            // After Execution, Python will need to use an indexer to recover with whatever
            // might have been loaded back into our pseudo Dictionary.
            // Python can use both a key AND and index to retrieve a value from a isCollection
            //     We'll stick with having the values be accessed by index, so we'll need
            //     to track the keys of what we're putting into our isCollection, Under normal
            //     conditions the objects in the Collection will be kept in the same order
            //     as they are retrieved. Holes can appear in the isCollection as the result of
            //     the user having deleted a previous specified parameter -- but this cannot
            //     happen in between a SetValues and a GetValues because all of the user's dialog
            //     will have been disabled while the Node is processing.

             m_StatisticaDictionaryObj = (COLLECTIONLib.Collection)
                              Activator.CreateInstance(
                                   Type.GetTypeFromCLSID(
             new Guid("873026A8-3AB3-11D5-A6D4-000000000000")));
            m_StatisticaDictionaryObjKeys = new List<String>();

            foreach (var kvpEntry in (Globals["NodeParameters"] as Dictionary<string, object>))
            {
                // Values are added under their keys, and the keys are also listed in the same
                // order so the script can pair the collection's 1-based indices with names. This
                // depends on the collection keeping insertion order.
                m_StatisticaDictionaryObj.Add(kvpEntry.Value, kvpEntry.Key);
                m_StatisticaDictionaryObjKeys.Add(kvpEntry.Key);
            }

            // Wrap the Python code that the user will compile and execute with our lexical integration code.
            // This code is compiled and invoked EVERY time the Python node is evaluated.

            StringBuilder psbIntegrCode = PythonIntegrationCode();
            // Add a separator after the integration code above.
            // The lines of the integration code are counted so that errors can be reported with the user's script line numbers.
            psbIntegrCode.Append("\n\n\n# --------------------\n\n\n");
            string sIntegrCode = psbIntegrCode.ToString();

            // Counts every '\n' in the header, wrapper and trailing separator. Execute must take
            // this count before appending sCode, or the offset applied to error line numbers would
            // include the user's own lines.
            int line_cnt = 0;
            foreach (char c in sIntegrCode)
            {
                // Count any EOL
                if (c == '\n')
                    line_cnt++;
            }

            psbIntegrCode.Append(sCode);
            string sEntirePythonCode = psbIntegrCode.ToString();

            STATISTICA.StaDocCollection output = (STATISTICA.StaDocCollection)Globals["OutputContainer"];

            // GetTempFileName creates a .tmp file. Swapping the extension leaves that empty .tmp
            // file behind, and only the .py file is deleted after the run.
            string scriptPyModuleName = Path.GetTempFileName();
            // The last four characters are assumed to be ".tmp".
            scriptPyModuleName = scriptPyModuleName.Substring(0, scriptPyModuleName.Length - 4) + ".py";

            using (StreamWriter sr = new StreamWriter(scriptPyModuleName, false, Encoding.UTF8))
            {
                sr.WriteLine(sEntirePythonCode);
                sr.Flush();
            }

            string sDMNName = Properties.Resources.BackupNodeName;
            if (Globals.ContainsKey("Host"))
            {
                var dmn = (STATISTICADataMiner.DataMinerNode)Globals["Host"];
                if (dmn != null)
                {
                    sDMNName = dmn.Name;
                }
            }

            int iExitCode = -1;
            string sOutput = string.Empty;
            string sErrors = string.Empty;
            bool bUserCancelled = false;

            STATISTICA.ProgressBar pbObj = null;
            try
            {
                using (var ProcObj = new Process())
                {
                    ProcObj.StartInfo.FileName = sgiObj.InterpreterPath;
                    ProcObj.StartInfo.Arguments = scriptPyModuleName;
                    ProcObj.StartInfo.UseShellExecute = false;
                    ProcObj.StartInfo.RedirectStandardOutput = true;
                    ProcObj.StartInfo.RedirectStandardError = true;
                    ProcObj.StartInfo.RedirectStandardInput = true;
                    ProcObj.StartInfo.CreateNoWindow = true;

                    sbOutput = new StringBuilder();
                    sbError = new StringBuilder();

                    ProcObj.OutputDataReceived += new DataReceivedEventHandler(ProcObj_OutputDataReceived);
                    ProcObj.ErrorDataReceived += new DataReceivedEventHandler(ProcObj_ErrorDataReceived);
                    ProcObj.Start();
                    ProcObj.BeginOutputReadLine();
                    ProcObj.BeginErrorReadLine();

                    string sPBarMessage = string.Format(Properties.Resources.ProgressBarMessage, sDMNName);
                    // The bar runs 1 to 100, but the counter grows by one every 250 ms without
                    // limit, so after about 25 seconds it goes past the maximum.
                    pbObj = app.AddProgressBar(sPBarMessage, 1, 100, true, true);
                    pbObj.EnablePumpPolling(true);

                    int iCounter = 0;

                    while (!ProcObj.HasExited)
                    {
                        iCounter += 1;

                        if (pbObj.Cancelled)
                        {
                            // A Ctrl-C is tried first so the interpreter can stop on its own
                            // within 5 seconds; Kill is used only if the process is still running
                            // after that, or if the console could not be attached.
                            if (SendCtrlC((UInt32)ProcObj.Id))
                            {
                                ProcObj.WaitForExit(5000);
                            }
                            if (!ProcObj.HasExited)
                            {
                                ProcObj.Kill();
                            }
                            bUserCancelled = true;
                            break;
                        }

                        pbObj.CurrentCounter = iCounter;
                        // Pumps host messages for 250 ms so the UI stays responsive and a Cancel
                        // click can reach pbObj.Cancelled.
                        app.MessageWait(250);
                    }

                    // A cancelled run reports exit code 0 so the exit-code error branch is
                    // skipped; the cancel message alone becomes the thrown exception.
                    ProcObj.WaitForExit();
                    iExitCode = (bUserCancelled) ? 0 : ProcObj.ExitCode;

                    // The async stdout and stderr handlers append under this same lock, so
                    // snapshotting and clearing here cannot interleave with a late callback.
                    lock (buffer_lock)
                    {
                        sOutput = sbOutput.ToString();
                        sErrors = sbError.ToString();
                        sbOutput.Clear();
                        sbError.Clear();
                    }
                }
            }
            finally
            {
                if (pbObj != null)
                {
                    pbObj.Remove();
                }
            }

            // Remove the temporary script file.
            File.Delete(scriptPyModuleName);

            Exception exCaught = null;
            if (bUserCancelled)
            {
                string sUserCancelMessage = string.Format(Properties.Resources.UserAbortMessage, sDMNName);

                sErrors += sUserCancelMessage;
                LastRunOutput = sErrors;
                exCaught = new Exception(sUserCancelMessage);
            }

            // Process the exception if there was one.
            if (iExitCode != 0)
            {
                // Let's try to capture the python script line number that caused the exception and jump thru
                // some pointless hoops to make sure that the line number shown counts only
                // our SCRIPT lines and NOT the previously compiled integrator code lines.

                string sERRREGEX = Properties.Resources.RuntimeErrorTemplate
                      .Replace("$1", Properties.Resources.RuntimeErrorFileToken)
                      .Replace("$2", "[^\"]+")
                      .Replace("$3", Properties.Resources.RuntimeErrorLineToken)
                      .Replace("$4", @"\d+");

                var exRegex = new Regex(sERRREGEX);

                // Only the first match is rewritten, so for a traceback only its first frame gets
                // a user line number. An error inside the wrapper itself can come out zero or
                // negative.
                Match match = exRegex.Match(sErrors);

                if (match.Success)
                {
                    string sReplaceText = match.Value;
                    int nErrLine = int.Parse(match.Groups[4].Value);
                    // The reported line counts the integration code and separator ahead of the
                    // user's script, so subtracting line_cnt gives the user's own line. Example:
                    // line_cnt 40 and a reported line 52 gives 12.
                    nErrLine -= line_cnt;
                    sErrors = sErrors.Replace(sReplaceText, Properties.Resources.RuntimeErrorFileTokenReplacementMessage + nErrLine.ToString());
                }

                LastRunOutput = sErrors;

                exCaught = new Exception(sErrors);
            }

            // Copy console log to to Statistica output workbook as a report node
            if ((sOutput.Length > 0) || (sErrors.Length > 0))
            {
                if (sOutput.Length > 0)
                {
                    // Standard output becomes LastRunOutput only when no error or cancel was
                    // recorded, because those cases have already set it to the error text.
                    if (exCaught == null)
                    {
                        LastRunOutput = sOutput;
                    }
                    var oStaRepObj = (STATISTICA.Report)Activator.CreateInstance(
                                            System.
                                            Type.GetTypeFromCLSID(new Guid("C9E28007-3D45-11D4-9FF4-00C04FA0D540")));
                    oStaRepObj.SelectionText = sOutput;
                    oStaRepObj.Name = "Output";

                    output.Add(oStaRepObj);
                }

                if (sErrors.Length > 0)
                {
                    var oStaRepObj = (STATISTICA.Report)Activator.CreateInstance(
                                            System.
                                            Type.GetTypeFromCLSID(new Guid("C9E28007-3D45-11D4-9FF4-00C04FA0D540")));
                    oStaRepObj.SelectionText = sErrors;
                    oStaRepObj.Name = "Errors";

                    output.Add(oStaRepObj);
                }
            }

            // Drop the temporary downstream document if it is still the one created above.

            if (Globals["DownstreamDocument"] != null)
            {
                dsInputDescObj = Globals["DownstreamDocument"] as STATISTICA.InputDescriptor;

                ssDownstreamDataObj = dsInputDescObj.DataSource as STATISTICA.Spreadsheet;

                if (ssDownstreamDataObj != null)
                {
                    // The document is cleared only if it is still the tagged spreadsheet created
                    // by this run. A document the script put in its place is kept.
                    if (ssDownstreamDataObj.Window.Dictionary.Exists(sDownstreamTempoName))
                    {
                        Globals["DownstreamDocument"] = null;
                    }
                }
            }

            // Keeps the COM wrappers reachable until the downstream check has finished with them.
            GC.KeepAlive(ssDownstreamDataObj);
            GC.KeepAlive(dsInputDescObj);

            if ((exCaught != null))
            {
                throw exCaught;
            }
        }

        private void ProcObj_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            lock(buffer_lock)
            {
                // e.Data is null when the stream closes, so a final empty line is appended.
                sbError.AppendLine(e.Data);
            }
        }

        private void ProcObj_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            lock (buffer_lock)
            {
                sbOutput.AppendLine(e.Data);
            }
        }

        private StringBuilder PythonIntegrationCode()
        {
            // The lexical wrapper code for Python is read from the
            // PyWrapper.py file living in the Statistica application directory,
            // preceded by the variables describing the host objects.

            StringBuilder sbuild = new StringBuilder();
            STATISTICA._Application app = Globals["Application"] as STATISTICA._Application;
            string lang = (string)Globals["ScriptLanguage"];

            // Some assemblies are loaded in to the TEMP\<scriptlanugage>\comtypes_gen .. bottom lines of this method take
            // care of creating these directories in case they don't exist so comtypes import will be able to use them:
            string appDotExePath;

            // The integration code must name the host binary that is actually running: the DLL
            // when hosted in-process, the EXE otherwise.
            if (_IsRunningAsDLL())
            {
                appDotExePath = app.Path + "\\STALIB32.DLL";
            }
            else
            {
                appDotExePath = app.Path + "\\STATIST.EXE";
            }

            var collectionDot = app.Path + "\\COLLECTION.DLL";
            var graphicsDot = app.Path + "\\STL_MGRA.DLL";

            var sStatisticaMoniker = Statistica.Scripting.ScriptEngineBroker.ObjToMoniker(app);

            sbuild.AppendFormat("StatisticaAppPath = r\"{0}\"\n\n", appDotExePath);
            sbuild.AppendFormat("DictionaryDLLPath = r\"{0}\"\n\n", collectionDot);
            sbuild.AppendFormat("GraphicsDLLPath = r\"{0}\"\n\n", graphicsDot);


            // Each script language gets its own comtypes cache folder under TEMP, so generated
            // wrappers from different interpreters do not mix.
            var comtypes_base_path = Path.Combine(Path.GetTempPath(), lang, "comtypes_gen");
            var comtypes_statist = Path.Combine(comtypes_base_path, "Statist");
            var comtypes_graphics = Path.Combine(comtypes_base_path, "Graphics");
            var comtypes_collection = Path.Combine(comtypes_base_path, "Collection");
            if (!Directory.Exists(comtypes_base_path))
            {
                Directory.CreateDirectory(comtypes_base_path);
            }
            if (!Directory.Exists(comtypes_statist))
            {
                Directory.CreateDirectory(comtypes_statist);
            }
            if (!Directory.Exists(comtypes_graphics))
            {
                Directory.CreateDirectory(comtypes_graphics);
            }
            if (!Directory.Exists(comtypes_collection))
            {
                Directory.CreateDirectory(comtypes_collection);
            }

            // Forward slashes are used for these folders, and they go inside raw Python strings. A
            // path ending in a backslash or containing a quote would still break those literals.
            comtypes_base_path = comtypes_base_path.Replace("\\", "/");
            comtypes_statist = comtypes_statist.Replace("\\", "/");
            comtypes_graphics = comtypes_graphics.Replace("\\", "/");
            comtypes_collection = comtypes_collection.Replace("\\", "/");

            sbuild.AppendFormat("ComTypesGenPath = r\"{0}\"\n", comtypes_base_path);
            sbuild.AppendFormat("ComTypesGenPathStatist = r\"{0}\"\n", comtypes_statist);
            sbuild.AppendFormat("ComTypesGenPathGraphics = r\"{0}\"\n", comtypes_graphics);
            sbuild.AppendFormat("ComTypesGenPathCollection = r\"{0}\"\n\n", comtypes_collection);
            sbuild.AppendFormat("StatisticaObjMoniker = r\"{0}\"\n\n", sStatisticaMoniker);

            STATISTICA.InputDescriptor[] idsInputs = ((Array)this.Globals["InputContainer"]).Cast<STATISTICA.InputDescriptor>().ToArray();
            Int32 iInputCount = idsInputs.Count();
            if (iInputCount > 0)
            {
                var iInpCntr = 0;
                sbuild.Append("InputContainerObjMonikers = [\n");
                foreach (var oInputDesc in idsInputs)
                {
                    string sMoniker = Statistica.Scripting.ScriptEngineBroker.ObjToMoniker(oInputDesc);
                    sbuild.AppendFormat("    r\"{0}\"", sMoniker);
                    iInpCntr++;
                    if (iInpCntr == iInputCount)
                    {
                        sbuild.Append("]\n\n");
                    }
                    else
                    {
                        sbuild.Append(",\n");
                    }
                }
            }
            else
            {
                sbuild.Append("InputContainerObjMonikers = []\n\n");
            }

            string sOutputCollectionMoniker = Statistica.Scripting.ScriptEngineBroker.ObjToMoniker(this.Globals["OutputContainer"] as STATISTICA.StaDocCollection);
            sbuild.AppendFormat("OutputContainerObjMoniker = r\"{0}\"\n\n", sOutputCollectionMoniker);

            string sDownstreamDocMoniker = Statistica.Scripting.ScriptEngineBroker.ObjToMoniker(this.Globals["DownstreamDocument"] as STATISTICA.InputDescriptor);
            sbuild.AppendFormat("DownstreamDocumentObjMoniker = r\"{0}\"\n\n", sDownstreamDocMoniker);

            string sParamCollectionMoniker = Statistica.Scripting.ScriptEngineBroker.ObjToMoniker(m_StatisticaDictionaryObj);
            sbuild.AppendFormat("ParameterDictionaryObjMoniker = r\"{0}\"\n\n", sParamCollectionMoniker);

            var iParmCnt = m_StatisticaDictionaryObj.Count;
            if (iParmCnt > 0)
            {
                sbuild.Append("ParamDictionaryKeys = [\n");
                // The collection is 1-based, and the key list is indexed from 0 in the same order.
                for (int i = 1; i <= iParmCnt; i++)
                {
                    var sKey = m_StatisticaDictionaryObjKeys[i - 1];
                    sbuild.AppendFormat("    r\"{0}\"", sKey);
                    if (i == iParmCnt)
                    {
                        sbuild.Append("]\n\n");
                    }
                    else
                    {
                        sbuild.Append(",\n");
                    }
                }
            }
            else
            {
                sbuild.Append("ParamDictionaryKeys = []\n\n");
            }
            // This separator stays in the count of lines ahead of the user's script, so changing
            // it changes the error line offset.
            sbuild.Append("\n\n\n# --------------------\n\n\n");

            string sPyWrapper = "";
            // PyWrapper.py must be in the application folder. If it is missing, Execute fails
            // before the interpreter starts.
            using (StreamReader sr = new StreamReader(app.Path + "\\PyWrapper.py"))
            {
                sPyWrapper = sr.ReadToEnd();
            }
            sbuild.Append(sPyWrapper);

            return sbuild;
        }

        #endregion

        #region IScriptEngine
        /// <summary>
        /// Gets a string containing an example script present in the script editor the first time a node is dropped in the diagram,
        /// or when the user choses the "Insert Example" option from the "Script" menu.
        /// </summary>
        /// <value>The Python sample script.</value>
        public String SampleScript
        {
            get { return Properties.Resources.DefaultScript; }
        }

        ///<summary>
        /// Gets the engine name.
        ///</summary>
        public string Name
        {
            get { return "Python"; }
        }

        /// <summary>
        /// Gets a Dictionary containing global variables that can be retrieved after the execution of a script.
        /// This special Dictionary, used to exchange names and objects across darwin script engines, is 
        /// documented further <a href="docs/ch16.html#Exchanging_Objects_with_other_Packages">here</a>.
        /// </summary>
        /// <value>The globals.</value>
        public System.Collections.Generic.IDictionary<string, object> Globals
        {
            get { return m_Globals; }
        }
        #endregion
        static readonly object buffer_lock = new object();

        /// <summary>
        /// Discovery runs once per process, on first use of the type; Initialize can add configured
        /// installations afterwards.
        /// </summary>
        static PythonEngine()
        {
            m_listPythonInstallationInfo = new List<PythonInstallationInfo>();

            m_dictInstallationMappings = new Dictionary<string, string>();

            DiscoverPython();
        }

        /// <summary>
        /// Poke for installed Python.
        /// </summary>
        private static void DiscoverPython()
        {
            try
            {
                using (var ProcObj = new Process())
                {
                    ProcObj.StartInfo.FileName = "WHERE.EXE";
                    ProcObj.StartInfo.Arguments = "python.exe";
                    ProcObj.StartInfo.UseShellExecute = false;
                    ProcObj.StartInfo.RedirectStandardOutput = true;
                    ProcObj.StartInfo.RedirectStandardError = true;
                    ProcObj.StartInfo.CreateNoWindow = true;
                    ProcObj.Start();
                    // Output is read to the end before waiting, so WHERE cannot block on a full
                    // pipe. The 10 second wait only matters once output has closed.
                    var sOut = ProcObj.StandardOutput.ReadToEnd();
                    var bSuccess = ProcObj.WaitForExit(10000);
                    if ((ProcObj.ExitCode == 0) && bSuccess)
                    {
                        var sInterpreterList = sOut.Split(new char[] { '\r', '\n' })
                                                    .Where(x => { return !string.IsNullOrWhiteSpace(x); })
                                                    .ToList();
                        if (sInterpreterList.Count > 0)
                        {
                            // Entries are taken in the order WHERE lists them, which is PATH
                            // order. The first one is the interpreter that FileExtensions maps .PY
                            // to.
                            m_listPythonInstallationInfo = new List<PythonInstallationInfo>();
                            List<string> listNames = new List<string>();
                            foreach (var sPyInterp in sInterpreterList)
                            {
                                var pifObj = new PythonInstallationInfo();
                                if (pifObj.Initialize(sPyInterp))
                                {
                                    var sOriginal = pifObj.Name;
                                    var sUnique = sOriginal;
                                    int i = 1;
                                    // Repeated names get suffixes. Example: three interpreters
                                    // named Python become Python, Python-(1), Python-(2).
                                    while(listNames.Contains(sUnique))
                                    {
                                        sUnique = string.Format("{0}-({1})", sOriginal, i);
                                        i++;
                                    }
                                    pifObj.Name = sUnique;
                                    m_listPythonInstallationInfo.Add(pifObj);
                                    listNames.Add(sUnique);
                                }
                            }
                        }
                    }
                    else
                    {
                        sOut = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        internal static bool FoundAny
        {
            get
            {
                if (m_listPythonInstallationInfo == null)
                {
                    return false;
                }

                return m_listPythonInstallationInfo.Count > 0;
            }
        }

        internal static List<PythonInstallationInfo> PythonInstallationsFound
        {
            get
            {
                return m_listPythonInstallationInfo;
            }
        }

        internal String VersionToUse
        {
            get;
            set;
        }
        internal String LastRunOutput
        {
            get
            {
                return m_LastRunOutput;
            }
            set
            {
                m_LastRunOutput = value;
            }
        }

        private readonly Object Host;
        // Need to pass the parameters dictionary to the scripting engine
        private COLLECTIONLib.Collection m_StatisticaDictionaryObj;
        private List<String>             m_StatisticaDictionaryObjKeys;
        private StringBuilder sbOutput;
        private StringBuilder sbError;
        private Dictionary<String, Object> m_Globals;

        private static List<PythonInstallationInfo> m_listPythonInstallationInfo;
        private static Dictionary<string, string> m_dictInstallationMappings;

        private String m_LastRunOutput;
    }
}
