// The other part of the partial class Sta: starting the library
// (InitStatistica, called by the verbs and by listen mode) and running one run object (the Run
// that Run(RunOptions) calls for each object, chaining the spreadsheets they put out).
using System;
using System.IO;
using System.Runtime.InteropServices;
using Log = Serilog.Log;

namespace Statistica.Engine.Application
{
    public sealed partial class Sta
    {
        private const uint CLSCTX_INPROC_SERVER = 1;
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static STATISTICA.ApplicationEventHelper eventHelper = null;

        [DllImport("ole32.dll", ExactSpelling = true)]
        private static extern int CoCreateInstance([In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, IntPtr pUnkOuter, uint dwClsContext, [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

        /// <summary>
        /// Starts the library in command line mode, offline unless --enterprise is given: the class
        /// object of the library factory creates it. Its debug log goes to the Serilog log, its
        /// output and active data set events to the handlers above, and the script broker is
        /// connected to it.
        /// </summary>
        public static void InitStatistica()
        {
            Program.Options.SetEnvironmentVars();
            if (!string.IsNullOrEmpty(Program.Options.InfoText))
            {
                Log.Information(Program.Options.InfoText);
            }
            STATISTICA.CreateInstanceFlags flags = STATISTICA.CreateInstanceFlags.scCLIMode;
            if (!IsEnterprise())
            {
                flags |= STATISTICA.CreateInstanceFlags.scOfflineMode;
            }
            STATISTICA.ILibraryFactory factory = (STATISTICA.ILibraryFactory)CoGetClassObject(typeof(STATISTICA.LibraryFactoryClass).GUID, CLSCTX_INPROC_SERVER, IntPtr.Zero, typeof(STATISTICA.ILibraryFactory).GUID);
            statapp = (STATISTICA.Library)factory.CreateInstance(flags, Type.Missing);
            ComHelper.ComHelper.SafeRelease(ref factory);
            Log.Information("Statistica Library started");
            theDebugLog = statapp.DebugLog as DebugLog.DbgLog;
            if (theDebugLog != null)
            {
                logEntryHandler = OnLogEntry;
                theDebugLog.OnLogEntry += logEntryHandler;
            }
            Macros = statapp.Macros;
            Workbooks = statapp.Workbooks;
            eventHelper = (STATISTICA.ApplicationEventHelper)CreateComObject(typeof(STATISTICA.ApplicationEventHelperClass));
            eventHelper.Connect(statapp);
            eventHelper.AnalysisBeforeOutput += statapp_AnalysisBeforeOutput;
            eventHelper.OnActiveDataSet += statapp_OnActiveDataSet;
            eventHelper.OnFileOutput += statapp_OnFileOutput;
            scriptEngineBroker = new Statistica.Scripting.ScriptEngineBroker(statapp);
            if (IsEnterprise())
            {
                string appName = Program.Options.AppName == null ? Resources.AppName : Program.Options.AppName;
                statapp.SWSInfo(Program.Options.Username, Program.Options.Password, "", Program.Options.Server, "", appName);
            }
        }

        /// <summary>
        /// Creates a COM class by its class ID (CoCreateInstance) and hands back the object that the
        /// interface pointer stands for.
        /// </summary>
        internal static object CreateComObject(Type coclass)
        {
            object instance;
            Marshal.ThrowExceptionForHR(CoCreateInstance(coclass.GUID, IntPtr.Zero, CLSCTX_INPROC_SERVER, IID_IUnknown, out instance));
            return instance;
        }

        /// <summary>
        /// Runs one run object. ssIn is the spreadsheet that the object before put out; for the
        /// first object, an --input file (or enterprise document) is opened here, while an --input
        /// directory is for workspaces, which take their inputs from it by node name. Results go to
        /// outputWorkbook, opened with the first object: --results, or else a temporary workbook
        /// that Run(RunOptions) deletes afterwards. ssOut is the spreadsheet this object puts out.
        /// </summary>
        private static void Run(string runPath, RunOptions opt, STATISTICA.Spreadsheet ssIn, out STATISTICA.Spreadsheet ssOut, ref STATISTICA.Workbook outputWorkbook)
        {
            ssOut = null;
            Log.Information("Running task: {Path}", runPath);
            STATISTICA.Spreadsheet ssOpened = null;
            if (ssIn == null && !string.IsNullOrEmpty(opt.InputData) && !Directory.Exists(opt.InputData))
            {
                ssOpened = ssIn = OpenInputSpreadsheet(opt.InputData);
            }
            if (outputWorkbook == null)
            {
                outputWorkbook = OpenResultsWorkbook(opt);
            }
            // Macros take the input as their active data set; with --ss1 and no input, the first
            // open spreadsheet.
            gActiveDataSet = ssIn;
            if (gActiveDataSet == null && opt.ss1 && statapp.Spreadsheets.Count > 0)
            {
                gActiveDataSet = (STATISTICA._Spreadsheet)statapp.Spreadsheets[1];
            }
            ComHelper.ComHelper.SafeRelease(ref gLastRoutedSpreadsheet);
            gFileOutputs = null;
            try
            {
                switch (opt.RunObjectSpec.type)
                {
                    case RunOptions.ObjectType.Macro:
                        ssOut = RunMacro(runPath, opt);
                        break;
                    case RunOptions.ObjectType.Workspace:
                    case RunOptions.ObjectType.DMI:
                        ssOut = RunWorkspace(runPath, opt, ssIn);
                        break;
                    case RunOptions.ObjectType.ScriptEngine:
                        ssOut = RunScript(runPath, opt, ssIn);
                        break;
                    case RunOptions.ObjectType.Spreadsheet:
                        // A spreadsheet run object is the data itself: its copy goes on to the
                        // next object or to --output.
                        STATISTICA.Spreadsheet opened = (STATISTICA.Spreadsheet)OpenDocument(runPath);
                        ssOut = (STATISTICA.Spreadsheet)opened.Window.Clone();
                        opened.Close(Type.Missing, Type.Missing);
                        ComHelper.ComHelper.SafeRelease(ref opened);
                        break;
                    case RunOptions.ObjectType.Workbook:
                        // A workbook run object is routed into the results as it is.
                        object workbook = OpenDocument(runPath);
                        statapp.RouteOutput(workbook, "", false, "", false, Type.Missing, Type.Missing);
                        ComHelper.ComHelper.SafeRelease(ref workbook);
                        break;
                    case RunOptions.ObjectType.Rules:
                        if (ssIn == null)
                        {
                            throw new Exception(Resources.InputDataMustBeSpecifiedForRules);
                        }
                        ssOut = RunRapidDeployment(runPath, opt, ssIn);
                        break;
                    case RunOptions.ObjectType.PMML:
                        if (ssIn == null)
                        {
                            throw new Exception(Resources.InputDataMustBeSpecifiedForPMML);
                        }
                        ssOut = RunRapidDeployment(runPath, opt, ssIn);
                        break;
                    default:
                        ssOut = RunAnalysis(runPath, opt, ssIn);
                        break;
                }
                SaveFileOutputs(opt);
            }
            finally
            {
                gActiveDataSet = null;
                if (ssOpened != null && ssOpened != ssOut)
                {
                    ssOpened.Close(Type.Missing, Type.Missing);
                    ComHelper.ComHelper.SafeRelease(ref ssOpened);
                }
            }
        }

        private static object OpenDocument(string path)
        {
            if (IsCached(path))
            {
                return GetCachedObject(path);
            }
            // A workspace deployed as a monitor opens as a new workspace of the monitor's workspace; a
            // binary document, as the document it holds.
            if (IsMonitor(path))
            {
                STATISTICADataMiner.DataMiner dm = (STATISTICADataMiner.DataMiner)statapp.DataMinerDocs.New(Type.Missing);
                dm.ImportXML(GetMonitor(path).ExtraData, true);
                return dm;
            }
            if (IsBinaryDocument(path))
            {
                return GetBinaryDocument(path).OpenAsNewObject(statapp, true);
            }
            return statapp.Open(path, false, false);
        }

        private static STATISTICA.Spreadsheet OpenInputSpreadsheet(string path)
        {
            if (IsExternalFormat(path))
            {
                return OpenExternalFormat(path);
            }
            return (STATISTICA.Spreadsheet)OpenDocument(IsEnterprisePath(path, true) ? path : FixupFilePath(path));
        }

        /// <summary>
        /// Opens the results workbook and places the analyses' output in it. --results is appended
        /// to, or replaced with --overwrite; an enterprise --results, like no --results, is first a
        /// temporary local workbook.
        /// </summary>
        private static STATISTICA.Workbook OpenResultsWorkbook(RunOptions opt)
        {
            string workbookPath;
            if (string.IsNullOrEmpty(opt.ResultsWorkbook) || IsEnterprisePath(opt.ResultsWorkbook, true))
            {
                workbookPath = Path.Combine(Path.GetTempPath(), "StaCLI-" + Guid.NewGuid().ToString("N") + ".stw");
            }
            else
            {
                if (!Path.GetExtension(opt.ResultsWorkbook).Equals(".stw", StringComparison.InvariantCultureIgnoreCase))
                {
                    throw new Exception(string.Format(Resources.InvalidResultsWorkbookDest, opt.ResultsWorkbook));
                }
                workbookPath = FixupFilePath(opt.ResultsWorkbook);
                if (opt.OverwriteResultsWorkbook && File.Exists(workbookPath))
                {
                    File.Delete(workbookPath);
                }
            }
            statapp.Option.Output.WorkbookPath = workbookPath;
            statapp.Option.Output.Placement = STATISTICA.AnalysisOutputPlacement.scOutputToWorkbook;
            statapp.Option.Output.AutoPlaceResultInWorkbook = true;
            STATISTICA.Workbook workbook = FindWorkbook(workbookPath);
            if (workbook == null && File.Exists(workbookPath))
            {
                workbook = (STATISTICA.Workbook)Workbooks.Open(workbookPath, false);
            }
            else if (workbook == null)
            {
                workbook = (STATISTICA.Workbook)Workbooks.New(Type.Missing);
                workbook.SaveAs(workbookPath, true);
            }
            return workbook;
        }

        /// <summary>
        /// Executes a macro with the plain parameters as its script argument. What it puts out
        /// last as a spreadsheet is its output.
        /// </summary>
        private static STATISTICA.Spreadsheet RunMacro(string runPath, RunOptions opt)
        {
            STATISTICA.Macro macro = (STATISTICA.Macro)OpenDocument(runPath);
            using (new SetScriptArgumentHelper(opt))
            {
                StatisticaEvents.Log.RunBegin("Macro", runPath);
                macro.Execute();
                StatisticaEvents.Log.RunEnd();
            }
            ComHelper.ComHelper.SafeRelease(ref macro);
            STATISTICA.Spreadsheet ssOut = gLastRoutedSpreadsheet;
            gLastRoutedSpreadsheet = null;
            return ssOut;
        }

        /// <summary>
        /// Runs a workspace, or a DMI (a workspace of the one node that parameters name by the DMI's
        /// path). Its parameters and inputs are set, it is executed, its outputs are routed and
        /// exported; a terminal spreadsheet node's document is the output.
        /// </summary>
        private static STATISTICA.Spreadsheet RunWorkspace(string runPath, RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            bool bRunningDMI = opt.RunObjectSpec.type == RunOptions.ObjectType.DMI;
            STATISTICADataMiner.DataMiner dm = (STATISTICADataMiner.DataMiner)OpenDocument(bRunningDMI ? FixupDMIFilePath(runPath) : runPath);
            string exeNodeGuid = null;
            if (bRunningDMI)
            {
                exeNodeGuid = StaHelpers.TrimGuid(dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeAll)[1].GUID);
            }
            HandleWorkspaceParameterization(dm, opt, bRunningDMI, runPath, exeNodeGuid);
            HandleWorkspaceInput(dm, opt, ssIn);
            StatisticaEvents.Log.RunBegin("Workspace", runPath);
            dm.Execute();
            StatisticaEvents.Log.RunEnd();
            HandleWorkspaceOutput(dm, opt);
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeAll))
            {
                if (IsTerminalSpreadsheetNode(node))
                {
                    return (STATISTICA.Spreadsheet)node.Document;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs a script on the engine --engine names (or its extension chose), with the host's
        /// globals: the application, the input descriptors, the parameters, and a collection for
        /// the documents it puts out, which go to the results. A data source it hands on as
        /// DownstreamDocument is the output.
        /// </summary>
        private static STATISTICA.Spreadsheet RunScript(string runPath, RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            Statistica.Scripting.IScriptEngine engine = ScriptEngineBroker.GetEngine(opt.Engine);
            if (engine == null)
            {
                throw new Exception(string.Format(Resources.ScriptEngineNotFound, opt.Engine));
            }
            string code = opt.RunObjectSpec.source == RunOptions.ObjectSource.Enterprise ? GetBinaryDocument(runPath).DataAsText : File.ReadAllText(runPath);
            STATISTICA.StaDocCollection outputs = (STATISTICA.StaDocCollection)CreateComObject(typeof(STATISTICA.StaDocCollectionClass));
            engine.Globals["Application"] = statapp;
            engine.Globals["OutputContainer"] = outputs;
            engine.Globals["InputContainer"] = GetInputDescriptors(opt, ssIn).ToArray();
            engine.Globals["DownstreamDocument"] = null;
            engine.Globals["ScriptLanguage"] = opt.Engine;
            engine.Globals["NodeParameters"] = opt.AllParametersAsGenericDictionary();
            StatisticaEvents.Log.RunBegin("Script", runPath);
            try
            {
                engine.Execute(code);
            }
            finally
            {
                StatisticaEvents.Log.RunEnd();
                statapp.RouteOutput(outputs, "", false, "", false, Type.Missing, Type.Missing);
            }
            object downstream = engine.Globals["DownstreamDocument"];
            if (downstream is STATISTICA._InputDescriptor descriptor)
            {
                return descriptor.DataSource as STATISTICA.Spreadsheet;
            }
            return downstream as STATISTICA.Spreadsheet;
        }

        /// <summary>
        /// Rules and PMML are scored by the host's rapid deployment on the input: the file's models
        /// (or rules) are loaded into its startup panel, and the input with the predictions it saves
        /// is the output.
        /// </summary>
        private static STATISTICA.Spreadsheet RunRapidDeployment(string runPath, RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            STATISTICA.Analysis analysis = statapp.Analysis(STATISTICA.AnalysisIdentifier.STA_RAP_STARTUP, ssIn);
            STARapidDeployment.RAPStartup rapStartup = (STARapidDeployment.RAPStartup)analysis.Dialog;
            rapStartup.VariableSelectionViaPMML = 1;
            if (opt.RunObjectSpec.type == RunOptions.ObjectType.Rules)
            {
                rapStartup.IsRulesBuilderScoring = 1;
            }
            rapStartup.set_LoadModels(opt.RunObjectSpec.source == RunOptions.ObjectSource.Enterprise ? GetMonitor(runPath).ExtraData : File.ReadAllText(runPath));
            StatisticaEvents.Log.RunBegin(opt.RunObjectSpec.type.ToString(), runPath);
            STATISTICA.Spreadsheet ssOut = (STATISTICA.Spreadsheet)rapStartup.SavePrediction;
            StatisticaEvents.Log.RunEnd();
            ComHelper.ComHelper.SafeRelease(ref rapStartup);
            ComHelper.ComHelper.SafeRelease(ref analysis);
            return ssOut;
        }

        /// <summary>
        /// The enterprise's analysis configurations (monitors) and data configurations (profiles) are
        /// run by its monitor service on the library's session, with the contents of the criteria
        /// files. The result spreadsheet is the output; a result workbook goes to the results.
        /// </summary>
        private static STATISTICA.Spreadsheet RunAnalysis(string runPath, RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            SWLMonitorService.MonitorServiceCreator creator = new SWLMonitorService.MonitorServiceCreator();
            SWLMonitorService.MonitorService monitorService = creator.get_CurrentServiceEx(statapp);
            if (monitorService == null)
            {
                monitorService = creator.CreateBySession(statapp[2037, ""], int.Parse(statapp[2038, ""]), statapp, false);
            }
            SWLMonitorService.MonitorRunOption runOptions = new SWLMonitorService.MonitorRunOption();
            runOptions.Add("TargetSpreadsheetFileName", "NoFile");
            runOptions.Add("DisableAutoTransfer", true);
            runOptions.Add("StopOnSVBRunError", true);
            runOptions.Add("CheckMonitorRunEntryExist", false);
            if (!string.IsNullOrEmpty(opt.SQLCriteria))
            {
                runOptions.Add("SQLCriteria", File.ReadAllText(FixupFilePath(opt.SQLCriteria)));
            }
            if (!string.IsNullOrEmpty(opt.LabelCriteria))
            {
                runOptions.Add("monitor.criteria", File.ReadAllText(FixupFilePath(opt.LabelCriteria)));
            }
            if (!string.IsNullOrEmpty(opt.DateCriteria))
            {
                runOptions.Add("monitor.datetime", File.ReadAllText(FixupFilePath(opt.DateCriteria)));
            }
            StatisticaEvents.Log.RunBegin(opt.RunObjectSpec.type.ToString(), runPath);
            SWLMonitorService.MonitorRunStatus status;
            if (opt.RunObjectSpec.type == RunOptions.ObjectType.DataConfiguration)
            {
                runOptions.Add("DataOnly", true);
                object profile = OM.Profiles.get_Item2(runPath);
                status = monitorService.RunProfile((int)profile.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, profile, null), runOptions);
            }
            else
            {
                status = monitorService.RunMonitor(GetMonitor(runPath).ID, runOptions);
            }
            SWLMonitorService.WaitResult result;
            do
            {
                result = status.WaitForComplete(300);
            }
            while (result == SWLMonitorService.WaitResult.swcTimedOut);
            StatisticaEvents.Log.RunEnd();
            if (result != SWLMonitorService.WaitResult.swcCompleted)
            {
                throw new Exception(status.ErrorMessage);
            }
            object output = status.Result;
            status.Delete(false);
            if (output is STATISTICA.Workbook)
            {
                statapp.RouteOutput(output, "", false, "", false, Type.Missing, Type.Missing);
                ComHelper.ComHelper.SafeRelease(ref output);
            }
            return output as STATISTICA.Spreadsheet;
        }

        /// <summary>
        /// Files the run put out (and took over in OnFileOutput) go to an --output directory under
        /// their target names; otherwise they stay where they were written.
        /// </summary>
        private static void SaveFileOutputs(RunOptions opt)
        {
            if (gFileOutputs == null)
            {
                return;
            }
            foreach (Tuple<string, string> output in gFileOutputs)
            {
                if (OutputPathIsDirectory(opt.OutputData) && !IsEnterprisePath(opt.OutputData, true))
                {
                    string target = Path.Combine(GetOutputDirectory(opt.OutputData), Path.GetFileName(output.Item2));
                    Directory.CreateDirectory(GetOutputDirectory(opt.OutputData));
                    File.Copy(output.Item1, target, true);
                    Log.Debug("File output {0} saved as {1}", output.Item1, target);
                }
                else
                {
                    Log.Debug("File output {0} ({1})", output.Item1, output.Item2);
                }
            }
            gFileOutputs = null;
        }
    }
}
