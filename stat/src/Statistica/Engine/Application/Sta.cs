/*
 * Drives a COM-hosted analytics library from the command line and from listen modes. Run works out
 * each run object's kind and source, feeds each object's output spreadsheet into the next object
 * as input, then saves the final spreadsheet and results workbook either locally or as enterprise
 * binary documents. Workspace helpers substitute inputs, apply parameters, and export node outputs
 * plus an index.yaml to an output directory. Validate and Compare run tasks into workbooks and
 * compare them with baselines, setting the process exit code. Every path shares the static
 * application object, the object manager and the tracked current directory; Cleanup ends the
 * application's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using CommandLine;
using GreenPipes;
using MassTransit;
using MassTransit.AzureServiceBusTransport;
using MassTransit.RabbitMqTransport;
using YamlDotNet.Serialization;
using Log = Serilog.Log;

namespace Statistica.Engine.Application
{
    public sealed partial class Sta
    {
        /// <summary>
        /// File extensions recognised as external data formats; every comparison against them
        /// ignores case.
        /// </summary>
        private const string AVRO_EXT = ".avro";
        private const string SBDF_EXT = ".sbdf";
        private const string SELDON_EXT = ".seldon";
        private const string CSV_EXT = ".csv";
        /// <summary>
        /// Options of the current Run call; Run stores them here so SaveGraphImages can read
        /// PreferPNG without taking them as a parameter.
        /// </summary>
        private static RunOptions TheRunOptions;
        /// <summary>
        /// Subfolder of the results workbook's folder that ProcessValidation passes to
        /// SaveGraphImages when images are requested.
        /// </summary>
        private const string GraphSubDirectoryName = "images";
        /// <summary>
        /// Path length limit used by PathIsValidLength and ConstructUniquePathName; paths that
        /// reach it are replaced by GUID-based or shorter forms.
        /// </summary>
        private const int MAX_PATH = 260;
        /// <summary>
        /// Pairs of path and target name collected by statapp_OnFileOutput; the list is created on
        /// the first callback and only appended to here.
        /// </summary>
        private static List<Tuple<string, string>> gFileOutputs;
        /// <summary>
        /// Background colour that RestyleSpreadsheet applies to headers and to variables having
        /// either of the two colours below, so baseline and current spreadsheets are compared with
        /// the same styling.
        /// </summary>
        private const int MagicBgColor = 13160660;
        private const int UndesiredBgColor1 = 15790320;
        private const int UndesiredBgColor2 = 14215660;
        /// <summary>
        /// Verbs accepted over the named pipe by LocalServer. alive, version and shutdown must
        /// equal the whole message; the others are matched as prefixes with StartsWith, and the
        /// rest of the line carries their arguments.
        /// </summary>
        private const string alive_cmd = "alive";
        private const string shutdown_cmd = "shutdown";
        private const string initialize_cmd = "initialize";
        private const string run_cmd = "run";
        private const string setenv_cmd = "setenv";
        private const string setcwd_cmd = "setcwd";
        private const string enterpriselogin_cmd = "login";
        private const string enterpriselogout_cmd = "logout";
        private const string enterpriseimpersonate_cmd = "impersonate";
        private const string enterpriserevert_cmd = "revert";
        private const string cache_cmd = "cache";
        private const string uncache_cmd = "uncache";
        private const string version_cmd = "version";
        /// <summary>
        /// HResult given to COMException when a pipe verb's arguments fail to parse; LocalServer
        /// sends the HResult back as the reply text, so the client receives "-9999".
        /// </summary>
        public const int COMMAND_LINE_PARSE_ERROR = -9999;

        /// <summary>
        /// The application object every helper goes through; Cleanup returns at once while it is
        /// null.
        /// </summary>
        private static STATISTICA.Library statapp = null;
        /// <summary>
        /// Created lazily by the OM property and released in CleanupInterfaces.
        /// </summary>
        private static TalreRix.ObjectManager om = null;
        /// <summary>
        /// Base folder for bare file names in FixupFilePath; the run and setcwd pipe verbs change
        /// it together with Environment.CurrentDirectory so the two stay equal.
        /// </summary>
        private static string CurrentDirectory = Environment.CurrentDirectory;
        private static DebugLog._IDbgLogEvents_OnLogEntryEventHandler logEntryHandler = null;
        private static STATISTICA.StaDocuments Macros = null;
        private static STATISTICA.StaDocuments Workbooks = null;
        private static DebugLog.DbgLog theDebugLog = null;
        private static Statistica.Scripting.ScriptEngineBroker scriptEngineBroker = null;
        /// <summary>
        /// Latest spreadsheet cloned from analysis output by statapp_AnalysisBeforeOutput; each new
        /// clone releases the previous one.
        /// </summary>
        private static STATISTICA.Spreadsheet gLastRoutedSpreadsheet = null;
        /// <summary>
        /// When set, statapp_OnActiveDataSet reports this spreadsheet as the active data set ahead
        /// of any open spreadsheet.
        /// </summary>
        private static STATISTICA._Spreadsheet gActiveDataSet = null;
        private static StaTaskConsumer staConsumer = null;

        /// <summary>
        /// A nonzero argument turns on silent blocking of workbook output changes, which Validate
        /// does before routing output into its workbook.
        /// </summary>
        [DllImport("stl_asup.dll", EntryPoint = "SetSilentlyBlockWorkbookOutputChanges")]
        private static extern void SetSilentlyBlockWorkbookOutputChanges(int newValue);

        /// <summary>
        /// Returns, marshalled from a BSTR, a temporary file name for the given extension; the
        /// callers pass false for bCreate, then write and delete the file themselves.
        /// </summary>
        [DllImport("TableHelpers.dll", EntryPoint = "StaGetTmpName", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        private static extern string StaGetTmpName(string extension, bool bCreate);

        /// <summary>
        /// With PreserveSig false, a failing HRESULT is raised as an exception instead of returned,
        /// and the requested interface comes back as the return value.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint = "CoGetClassObject", ExactSpelling = true, CharSet = CharSet.Unicode, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        private static extern object CoGetClassObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, uint dwClsContext, IntPtr pServerInfo, [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid);

        /// <summary>
        /// Hands plain command-line parameters to scripts; SetScriptArgumentHelper sets a string or
        /// string array here and later resets it to null.
        /// </summary>
        [DllImport("stl_scpt.dll", EntryPoint = "SetScriptArgument")]
        public static extern void SetScriptArgument([MarshalAs(UnmanagedType.Struct)] object arg);

        [DllImport("stl_asup.dll", EntryPoint = "LockSpreadsheetInWorkbook")]
        private static extern int LockSpreadsheetInWorkbook(bool bLock, object oSpreadsheet);

        /// <summary>
        /// Produces a spreadsheet copy of an analysis output object through the out parameter;
        /// statapp_AnalysisBeforeOutput checks that value for null before keeping it.
        /// </summary>
        [DllImport("stl_asup", EntryPoint = "CloneSpreadsheetFromObject")]
        private static extern int CloneSpreadsheetFromObject(object oSpreadsheet, out STATISTICA.Spreadsheet ppSpreadsheet);

        public static STATISTICA.Library Library
        {
            get { return statapp; }
        }

        public static Statistica.Scripting.ScriptEngineBroker ScriptEngineBroker
        {
            get { return scriptEngineBroker; }
        }

        private Sta()
        {
        }

        /// <summary>
        /// Creates the object manager on first use and reconnects it to statapp. Throws outside
        /// enterprise mode, which is why the enterprise lookups below check IsEnterprise before
        /// reading it.
        /// </summary>
        public static TalreRix.ObjectManager OM
        {
            get
            {
                if (!IsEnterprise())
                {
                    throw new Exception(Resources.NotEnterprise);
                }
                if (om == null)
                {
                    om = new TalreRix.ObjectManagerClass();
                    om.Reconnect(statapp);
                }
                return om;
            }
        }

        public static bool IsEnterprise()
        {
            return Program.Options.Enterprise;
        }

        /// <summary>
        /// Detects the enterprise component by looking for stl_spc.dll beside the running
        /// executable, regardless of whether enterprise mode was requested.
        /// </summary>
        public static bool IsEnterpriseInstalled()
        {
            return File.Exists(Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "stl_spc.dll"));
        }

        /// <summary>
        /// Runs Cleanup if an instance is finalized; Cleanup returns at once when statapp is null,
        /// so it can be called repeatedly.
        /// </summary>
        ~Sta()
        {
            Cleanup();
        }

        /// <summary>
        /// Order matters: wrappers and the log handler are dropped and the shared collection and
        /// dictionary are emptied while statapp is still alive. Pending finalizers then run so
        /// unreachable wrappers release their references before Quit. After Quit and the release of
        /// statapp, a second collection clears whatever remains.
        /// </summary>
        public static void Cleanup()
        {
            if (statapp == null)
            {
                return;
            }
            CleanupInterfaces();
            CleanupStatCollections();
            StatisticaEvents.Log.ShutdownBegin();
            // Forces finalization of unreachable runtime callable wrappers so their COM references
            // are gone before the application is asked to quit.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            statapp.Quit();
            ComHelper.ComHelper.SafeRelease(ref statapp);
            Log.Debug("Before final GC");
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Log.Debug("After final GC");
            StatisticaEvents.Log.ShutdownEnd();
            Log.Information("Statistica Library released");
        }

        /// <summary>
        /// Refreshes and releases the object manager if it was created, then unhooks the debug-log
        /// handler and releases the debug log, the macro collection and the workbook collection.
        /// </summary>
        private static void CleanupInterfaces()
        {
            if (om != null)
            {
                om.Refresh();
                ComHelper.ComHelper.SafeRelease(ref om);
            }
            om = null;
            CleanupLogHandler();
            ReleaseDebugLog();
            ReleaseMacros();
            ReleaseWorkbooks();
        }

        /// <summary>
        /// Empties the application's Collection (the cache filled by the cache verb) and its
        /// Dictionary through late-bound RemoveAll calls, because both are exposed only as plain
        /// objects here.
        /// </summary>
        private static void CleanupStatCollections()
        {
            object collection = statapp.Collection;
            if (collection != null)
            {
                collection.GetType().InvokeMember("RemoveAll", BindingFlags.InvokeMethod, null, collection, null);
                ComHelper.ComHelper.SafeRelease(ref collection);
            }
            object dictionary = statapp.Dictionary;
            if (dictionary != null)
            {
                dictionary.GetType().InvokeMember("RemoveAll", BindingFlags.InvokeMethod, null, dictionary, null);
                ComHelper.ComHelper.SafeRelease(ref dictionary);
            }
        }

        private static void ReleaseDebugLog()
        {
            ComHelper.ComHelper.SafeRelease(ref theDebugLog);
        }

        private static void ReleaseMacros()
        {
            ComHelper.ComHelper.SafeRelease(ref Macros);
        }

        private static void ReleaseWorkbooks()
        {
            ComHelper.ComHelper.SafeRelease(ref Workbooks);
        }

        /// <summary>
        /// Unsubscribes OnLogEntry before the debug log is released, so no further entries are
        /// delivered to it; a null handler means nothing was subscribed.
        /// </summary>
        private static void CleanupLogHandler()
        {
            if (logEntryHandler != null)
            {
                theDebugLog.OnLogEntry -= logEntryHandler;
                logEntryHandler = null;
            }
            ComHelper.ComHelper.SafeRelease(ref theDebugLog);
        }

        /// <summary>
        /// Forwards each debug-log entry to Serilog with a "&gt; " prefix and the level mapped by
        /// StaHelpers. StdOutRestorer puts a writer on the real standard output in place for the
        /// write if Console.Out has been replaced since start-up.
        /// </summary>
        private static void OnLogEntry(int PID, int TID, double time, int level, string entry)
        {
            using (new StdOutRestorer())
            {
                Log.Write(StaHelpers.StaToSerilogLogLevel(level), string.Format("> {0}", entry));
            }
        }

        /// <summary>
        /// Examples: "enterprise:/Reports/a.sta" is an enterprise path, and so is "/Reports/a.sta"
        /// where the directory separator is not '/'; "C:\data\a.sta" is not. Null or empty names
        /// never are. Passing false for bCheckIsEnterprise classifies by shape alone, which
        /// DeduceObjectSpec and the cache verb use to reject enterprise paths outside enterprise
        /// mode.
        /// </summary>
        public static bool IsEnterprisePath(string filename, bool bCheckIsEnterprise = true)
        {
            if (string.IsNullOrEmpty(filename) || bCheckIsEnterprise && !IsEnterprise())
            {
                return false;
            }
            // A leading '/' marks an enterprise path only where local paths do not start with it.
            if (filename.IndexOf("enterprise:") == 0 || filename[0] == '/' && Path.DirectorySeparatorChar != '/')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Local files that exist are expanded to full paths; enterprise paths and names of files
        /// that do not exist come back unchanged.
        /// </summary>
        public static string FixupDMIFilePath(string filename)
        {
            if (!IsEnterprisePath(filename, true) && File.Exists(filename))
            {
                return Path.GetFullPath(filename);
            }
            return filename;
        }

        /// <summary>
        /// Bare file names are joined to the tracked CurrentDirectory, so "data.sta" with
        /// CurrentDirectory "C:\work" becomes "C:\work\data.sta". Names with a directory part are
        /// resolved by GetFullPath against the process directory, which the pipe verbs keep equal
        /// to CurrentDirectory. Enterprise paths pass through unchanged.
        /// </summary>
        public static string FixupFilePath(string filename)
        {
            if (IsEnterprisePath(filename, true))
            {
                return filename;
            }
            if (Path.GetDirectoryName(filename) == "")
            {
                filename = Path.Combine(CurrentDirectory, filename);
            }
            return Path.GetFullPath(filename);
        }

        /// <summary>
        /// A '|' marks a directory target with a format suffix, such as "C:\out|web", and counts as
        /// a directory even if it does not exist yet; without '|', only an existing directory
        /// qualifies.
        /// </summary>
        public static bool OutputPathIsDirectory(string outputPath)
        {
            if (string.IsNullOrEmpty(outputPath))
            {
                return false;
            }
            if (outputPath.Contains("|"))
            {
                return true;
            }
            return Directory.Exists(outputPath);
        }

        /// <summary>
        /// Strips the format suffix: "C:\out|sbdf" gives "C:\out", and a path without '|' is
        /// returned as is.
        /// </summary>
        public static string GetOutputDirectory(string outputPath)
        {
            int separator = outputPath.IndexOf('|');
            if (separator >= 0)
            {
                return outputPath.Substring(0, separator);
            }
            return outputPath;
        }

        /// <summary>
        /// Normalises an extension from the output-format list: "csv" becomes ".csv" and ".svg"
        /// stays as it is. Null or empty becomes null, which means outputs of that kind are not
        /// exported.
        /// </summary>
        private static string HelpGetExtension(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            if (s[0] != '.')
            {
                return "." + s;
            }
            return s;
        }

        /// <summary>
        /// With no explicit format, the method writes "native" back into opts, unless the output
        /// path ends in "|spotfire" or "|sbdf" (in any case), which selects "spotfire-data". Named
        /// formats map to fixed extension sets. Any other value is read as up to four
        /// comma-separated extensions in the order spreadsheet, graph, report, macro; for example,
        /// "csv,png" gives ".csv" and ".png" and exports no reports or macros. More than four parts
        /// throws.
        /// </summary>
        public static OutputFileFormats GetOutputFormats(RunOptions opts)
        {
            if (string.IsNullOrEmpty(opts.OutputFormat))
            {
                opts.OutputFormat = "native";
                // OutputData must be non-null here, because IndexOf is called on it whenever no
                // format was given.
                string outputData = opts.OutputData;
                int separator = outputData.IndexOf('|');
                if (separator >= 0)
                {
                    string format = outputData.Substring(separator + 1);
                    if (string.Compare(format, "spotfire", true) == 0 || string.Compare(format, "sbdf", true) == 0)
                    {
                        opts.OutputFormat = "spotfire-data";
                    }
                }
            }
            OutputFileFormats formats = new OutputFileFormats();
            // Format names are compared ignoring case, so "Web" and "web" select the same set.
            if (string.Compare(opts.OutputFormat, "native", true) == 0)
            {
                formats.SpreadsheetExtension = ".sta";
                formats.GraphExtension = ".stg";
                formats.ReportExtension = ".str";
                formats.MacroExtension = ".svb";
            }
            else if (string.Compare(opts.OutputFormat, "spotfire-data", true) == 0)
            {
                // spotfire-data exports spreadsheets only; the null graph, report and macro
                // extensions make HelpExportWorkbook skip those items.
                formats.SpreadsheetExtension = SBDF_EXT;
                formats.GraphExtension = null;
                formats.ReportExtension = null;
                formats.MacroExtension = null;
            }
            else if (string.Compare(opts.OutputFormat, "spotfire-visual", true) == 0)
            {
                formats.SpreadsheetExtension = SBDF_EXT;
                formats.GraphExtension = ".svg";
                formats.ReportExtension = ".htm";
                formats.MacroExtension = ".htm";
            }
            else if (string.Compare(opts.OutputFormat, "web", true) == 0)
            {
                formats.SpreadsheetExtension = CSV_EXT;
                formats.GraphExtension = ".svg";
                formats.ReportExtension = ".htm";
                formats.MacroExtension = ".htm";
            }
            else
            {
                string[] parts = opts.OutputFormat.Split(',');
                if (parts.Length < 1 || parts.Length > 4)
                {
                    throw new ArgumentException("Invalid output-format argument");
                }
                if (parts.Length >= 1)
                {
                    formats.SpreadsheetExtension = HelpGetExtension(parts[0]);
                }
                if (parts.Length >= 2)
                {
                    formats.GraphExtension = HelpGetExtension(parts[1]);
                }
                if (parts.Length >= 3)
                {
                    formats.ReportExtension = HelpGetExtension(parts[2]);
                }
                if (parts.Length >= 4)
                {
                    formats.MacroExtension = HelpGetExtension(parts[3]);
                }
            }
            return formats;
        }

        /// <summary>
        /// With exactly one open workbook, that workbook is returned if it has no file name yet or
        /// its name matches. With several, the first whose FullName equals FullName exactly is
        /// returned. The result is null when nothing matches, including when no workbook is open.
        /// </summary>
        private static STATISTICA.Workbook FindWorkbook(string FullName)
        {
            if (Workbooks.Count == 1)
            {
                STATISTICA.Workbook workbook = (STATISTICA.Workbook)Workbooks[1];
                if (workbook.FullName == "" || workbook.FullName == FullName)
                {
                    return workbook;
                }
            }
            else
            {
                foreach (STATISTICA.Workbook workbook in Workbooks)
                {
                    if (workbook.FullName == FullName)
                    {
                        return workbook;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A missing leading dot is added, so "sta" and ".sta" both give Spreadsheet, and the
        /// comparison ignores case; .xml and .pmml both map to PMML. Extensions outside the fixed
        /// list are offered to the script broker, and the result stays Unknown only if the broker
        /// knows no engine for them.
        /// </summary>
        public static RunOptions.ObjectType TypeFromExtension(string ext)
        {
            if (!string.IsNullOrEmpty(ext) && ext[0] != '.')
            {
                ext = ext.Insert(0, ".");
            }
            RunOptions.ObjectType type = RunOptions.ObjectType.Unknown;
            if (ext.Equals(".sdm", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.Workspace;
            }
            else if (ext.Equals(".svb", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.Macro;
            }
            else if (ext.Equals(".sta", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.Spreadsheet;
            }
            else if (ext.Equals(".stw", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.Workbook;
            }
            else if (ext.Equals(".xml", StringComparison.InvariantCultureIgnoreCase) || ext.Equals(".pmml", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.PMML;
            }
            else if (ext.Equals(".srx", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.Rules;
            }
            else if (ext.Equals(".dmi", StringComparison.InvariantCultureIgnoreCase))
            {
                type = RunOptions.ObjectType.DMI;
            }
            else if (ScriptEngineBroker.GetEngineNameFromExtension(ext) != null)
            {
                type = RunOptions.ObjectType.ScriptEngine;
            }
            return type;
        }

        /// <summary>
        /// Looks the path up among the object manager's monitors, treating any exception from the
        /// lookup as not found. Both the monitor and the collection wrapper are released before
        /// returning. Outside enterprise mode the answer is false without touching OM, which would
        /// throw.
        /// </summary>
        public static bool IsMonitor(string path)
        {
            if (!IsEnterprise())
            {
                return false;
            }
            TalreRix.Monitor monitor = null;
            TalreRix.Monitors monitors = OM.Monitors;
            try
            {
                monitor = monitors.get_Item2(path) as TalreRix.Monitor;
            }
            catch
            {
            }
            bool found = monitor != null;
            if (monitor != null)
            {
                ComHelper.ComHelper.SafeRelease(ref monitor);
            }
            ComHelper.ComHelper.SafeRelease(ref monitors);
            return found;
        }

        /// <summary>
        /// Same lookup pattern as IsMonitor, against the profiles collection.
        /// </summary>
        public static bool IsProfile(string path)
        {
            if (!IsEnterprise())
            {
                return false;
            }
            object profile = null;
            TalreRix.Profiles profiles = OM.Profiles;
            try
            {
                profile = profiles.get_Item2(path);
            }
            catch
            {
            }
            bool found = profile != null;
            if (profile != null)
            {
                ComHelper.ComHelper.SafeRelease(ref profile);
            }
            ComHelper.ComHelper.SafeRelease(ref profiles);
            return found;
        }

        /// <summary>
        /// These tests look only at the file extension and ignore case, so "x.SBDF" counts as SBDF
        /// and a name without an extension matches none of them.
        /// </summary>
        public static bool IsSTA(string path)
        {
            return Path.GetExtension(path).Equals(".sta", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsSpotfire(string path)
        {
            return Path.GetExtension(path).Equals(SBDF_EXT, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsCSV(string path)
        {
            return Path.GetExtension(path).Equals(CSV_EXT, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsAvro(string path)
        {
            return Path.GetExtension(path).Equals(AVRO_EXT, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsSeldon(string path)
        {
            return Path.GetExtension(path).Equals(SELDON_EXT, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The external formats are the ones this class converts to and from spreadsheets itself:
        /// SBDF, Avro, .seldon and CSV. .sta files are opened natively instead.
        /// </summary>
        public static bool IsExternalFormat(string path)
        {
            return IsSpotfire(path) || IsAvro(path) || IsSeldon(path) || IsCSV(path);
        }

        /// <summary>
        /// Configures the importer for comma-separated fields and newline-separated cases, treats
        /// consecutive commas as missing data, and lets it detect whether the first record holds
        /// variable names. UTF-8 is switched on only when the application's default text encoding
        /// is UTF-8.
        /// </summary>
        private static STATISTICA.Spreadsheet ImportCSV(string pathName)
        {
            SpreadsheetImporter.SpreadsheetImporter importer = new SpreadsheetImporter.SpreadsheetImporterClass();
            importer.StatisticaApp = Library;
            importer.Mode = SpreadsheetImporter.ImportModeEnum.imDelimited;
            importer.VariableDelimiters = ",";
            importer.CaseDelimiters = "\n";
            importer.ConsecutiveVariableDelimitersAsMD = true;
            importer.AutoDetectFirstRecordIsVariableNames = true;
            if (Library.Option.Spreadsheet.DefaultTextEncoding == STATISTICA.TextEncoding.scTextEncodingUTF8)
            {
                importer.UTF8 = true;
            }
            return (STATISTICA.Spreadsheet)importer.Import2(pathName);
        }

        /// <summary>
        /// Writes every case and every variable, with CRLF line breaks and comma separators, in the
        /// application's default text encoding; the remaining flags are passed exactly as listed.
        /// </summary>
        private static void ExportCSV(STATISTICA.Spreadsheet ss, string pathName)
        {
            ss.ExportTextEnhEx(pathName, (int)Library.Option.Spreadsheet.DefaultTextEncoding, 1, ss.NumberOfCases, 1, ss.NumberOfVariables, "\r\n", ",", false, true, false, false, true, false, true, true, true);
        }

        /// <summary>
        /// Chooses the writer from the target extension. For .sta, bSaveCopy selects SaveCopyAs,
        /// which the workspace exports request for node documents. Any other extension, and .sta
        /// without bSaveCopy, goes through SaveAs. Failures are rethrown wrapped with the target
        /// path so the log names the file.
        /// </summary>
        private static void SaveSpreadsheet(STATISTICA.Spreadsheet ssOut, string pathName, bool bSaveCopy)
        {
            try
            {
                if (IsSpotfire(pathName))
                {
                    Statistica.Spotfire.SBDF.Export(ssOut, pathName, true, true, true);
                }
                else if (IsAvro(pathName))
                {
                    Statistica.DataInterchange.Avro.Exporter.Export(ssOut, pathName, true, true);
                }
                else if (IsSeldon(pathName))
                {
                    Statistica.DataInterchange.Seldon.Exporter.Export(ssOut, pathName, true);
                }
                else if (IsCSV(pathName))
                {
                    ExportCSV(ssOut, pathName);
                }
                else if (IsSTA(pathName) && bSaveCopy)
                {
                    ssOut.SaveCopyAs(pathName, true);
                }
                else
                {
                    ssOut.SaveAs(pathName, true);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("While exporting spreadsheet " + pathName, ex);
            }
        }

        /// <summary>
        /// Returns null for anything that is not an external format. An enterprise binary document
        /// is read from its stored bytes: CSV goes through a temporary file because the importer
        /// takes a path, and the other formats are read from a memory stream. A local file is read
        /// from its resolved path and the spreadsheet is named after it, so "C:\in\sales.sbdf"
        /// gives a spreadsheet named "sales".
        /// </summary>
        public static STATISTICA.Spreadsheet OpenExternalFormat(string path)
        {
            if (!IsExternalFormat(path))
            {
                return null;
            }
            STATISTICA.Spreadsheet ss = null;
            if (IsBinaryDocument(path))
            {
                byte[] data = (byte[])GetBinaryDocument(path).Data;
                if (IsCSV(path))
                {
                    string tempFile = null;
                    try
                    {
                        tempFile = StaGetTmpName("csv", false);
                        File.WriteAllBytes(tempFile, data);
                        ss = ImportCSV(tempFile);
                    }
                    finally
                    {
                        // Failures while deleting the temporary file are ignored, so they cannot
                        // replace the import's result or the import's own exception.
                        try
                        {
                            if (tempFile != null)
                            {
                                File.Delete(tempFile);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    using (MemoryStream stream = new MemoryStream(data))
                    {
                        if (IsSpotfire(path))
                        {
                            ss = Statistica.Spotfire.SBDF.Import(statapp, stream, true);
                        }
                        else if (IsAvro(path))
                        {
                            ss = Statistica.DataInterchange.Avro.Importer.Import(statapp, stream);
                        }
                        else if (IsSeldon(path))
                        {
                            ss = Statistica.DataInterchange.Seldon.Importer.Import(statapp, stream);
                        }
                    }
                }
            }
            else
            {
                if (IsSpotfire(path))
                {
                    ss = Statistica.Spotfire.SBDF.Import(statapp, FixupFilePath(path), true);
                }
                else if (IsAvro(path))
                {
                    ss = Statistica.DataInterchange.Avro.Importer.Import(statapp, FixupFilePath(path));
                }
                else if (IsSeldon(path))
                {
                    ss = Statistica.DataInterchange.Seldon.Importer.Import(statapp, FixupFilePath(path));
                }
                else if (IsCSV(path))
                {
                    ss = ImportCSV(FixupFilePath(path));
                }
                // Only the local branch renames the spreadsheet; documents read from enterprise
                // bytes keep the name the importer gave them.
                ss.Name = Path.GetFileNameWithoutExtension(path);
            }
            return ss;
        }

        /// <summary>
        /// Same lookup pattern as IsMonitor, against the binary documents collection; the answer is
        /// false outside enterprise mode.
        /// </summary>
        public static bool IsBinaryDocument(string path)
        {
            if (!IsEnterprise())
            {
                return false;
            }
            TalreRix.BinaryDocument document = null;
            TalreRix.BinaryDocuments documents = OM.BinaryDocuments;
            try
            {
                document = documents.get_Item2(path);
            }
            catch
            {
            }
            bool found = document != null;
            if (document != null)
            {
                ComHelper.ComHelper.SafeRelease(ref document);
            }
            ComHelper.ComHelper.SafeRelease(ref documents);
            return found;
        }

        /// <summary>
        /// Unlike IsBinaryDocument, this does not catch lookup errors and does not check enterprise
        /// mode, so callers test IsBinaryDocument first. Only the collection wrapper is released;
        /// the document itself is returned to the caller.
        /// </summary>
        public static TalreRix.BinaryDocument GetBinaryDocument(string path)
        {
            TalreRix.BinaryDocuments documents = OM.BinaryDocuments;
            TalreRix.BinaryDocument document = documents[path];
            ComHelper.ComHelper.SafeRelease(ref documents);
            return document;
        }

        /// <summary>
        /// The monitor at the enterprise path.
        /// </summary>
        public static TalreRix.Monitor GetMonitor(string path)
        {
            // Uses get_Item2 as IsMonitor does, but lets lookup errors propagate and releases only
            // the collection wrapper.
            TalreRix.Monitors monitors = OM.Monitors;
            TalreRix.Monitor monitor = (TalreRix.Monitor)monitors.get_Item2(path);
            ComHelper.ComHelper.SafeRelease(ref monitors);
            return monitor;
        }

        /// <summary>
        /// Decides where a run object lives and what it is. An enterprise-shaped path outside
        /// enterprise mode throws at once. Enterprise objects are tried as monitor, then profile,
        /// then binary document; local objects are typed by extension unless an engine was named.
        /// An Unknown result throws. For script objects given no engine, the method also fills
        /// opt.Engine, so the caller's options change as a side effect.
        /// </summary>
        public static RunOptions.ObjectSpec DeduceObjectSpec(RunOptions opt, string runObjPath)
        {
            RunOptions.ObjectSpec spec = new RunOptions.ObjectSpec();
            spec.type = RunOptions.ObjectType.Unknown;
            if (IsEnterprisePath(runObjPath, false) && !IsEnterprise())
            {
                throw new Exception(string.Format(Resources.InvalidEnterpriseObject, runObjPath, spec.type, Resources.NotEnterprise));
            }
            if (IsEnterprisePath(runObjPath, true))
            {
                spec.source = RunOptions.ObjectSource.Enterprise;
                if (IsMonitor(runObjPath))
                {
                    // A monitor counts as an analysis configuration unless it is an SVB monitor
                    // and RunAsAnalysis is off. In that case its subtype selects workspace, rules
                    // or PMML, and any other subtype stays an analysis configuration.
                    TalreRix.Monitor monitor = OM.Monitors.get_Item(runObjPath) as TalreRix.Monitor;
                    spec.type = RunOptions.ObjectType.AnalysisConfiguration;
                    if ((TalreRix.MonitorType)monitor.Type == TalreRix.MonitorType.mtSVB && !opt.RunAsAnalysis)
                    {
                        if (monitor.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbWorkspace)
                        {
                            spec.type = RunOptions.ObjectType.Workspace;
                        }
                        else if (monitor.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbRules)
                        {
                            spec.type = RunOptions.ObjectType.Rules;
                        }
                        else if (monitor.SVBMonitorSubType == TalreRix.SVBMonitorSubType.svbPMML)
                        {
                            spec.type = RunOptions.ObjectType.PMML;
                        }
                    }
                }
                else if (IsProfile(runObjPath))
                {
                    spec.type = RunOptions.ObjectType.DataConfiguration;
                }
                else if (IsBinaryDocument(runObjPath))
                {
                    TalreRix.BinaryDocument document = GetBinaryDocument(runObjPath);
                    // A named engine forces script-engine handling whatever the stored document
                    // type is. Otherwise the document's Type string is treated as an extension, so
                    // "sta" gives Spreadsheet.
                    if (opt.Engine != null)
                    {
                        spec.type = RunOptions.ObjectType.ScriptEngine;
                    }
                    else
                    {
                        spec.type = TypeFromExtension(document.Type);
                    }
                }
            }
            else
            {
                spec.source = RunOptions.ObjectSource.Local;
                if (opt.Engine != null)
                {
                    spec.type = RunOptions.ObjectType.ScriptEngine;
                }
                else
                {
                    spec.type = TypeFromExtension(Path.GetExtension(runObjPath));
                }
            }
            if (spec.type == RunOptions.ObjectType.Unknown)
            {
                if (spec.source == RunOptions.ObjectSource.Enterprise)
                {
                    throw new Exception(string.Format(Resources.EnterpriseObjectNotFound, runObjPath, spec.type));
                }
                throw new Exception(string.Format(Resources.InvalidObject, runObjPath));
            }
            // For .py files, the DefaultPythonEngine app setting decides. A non-empty value is
            // used as the engine. An empty value picks the first supported language whose name
            // starts with "python", ignoring case. If the key is absent or no such language
            // exists, the engine comes from the extension, as for every other script type.
            if (spec.type == RunOptions.ObjectType.ScriptEngine && opt.Engine == null)
            {
                // Lowercased so ".PY" is treated like ".py", both in the check below and in the
                // broker lookup.
                string extension = Path.GetExtension(runObjPath).ToLower();
                if (extension == ".py" && ConfigurationManager.AppSettings.AllKeys.Contains("DefaultPythonEngine"))
                {
                    string defaultEngine = ConfigurationManager.AppSettings.Get("DefaultPythonEngine");
                    if (defaultEngine.Length == 0)
                    {
                        List<string> languages = Statistica.Scripting.ScriptEngineBroker.SupportedLanguages().ToList();
                        for (int i = 0; i < languages.Count; i++)
                        {
                            if (languages[i].ToLower().StartsWith("python"))
                            {
                                opt.Engine = languages[i];
                                return spec;
                            }
                        }
                    }
                    else
                    {
                        opt.Engine = defaultEngine;
                        return spec;
                    }
                }
                opt.Engine = ScriptEngineBroker.GetEngineNameFromExtension(extension);
            }
            return spec;
        }

        /// <summary>
        /// A fresh RunOptions is passed so that deducing the validation source's kind cannot set
        /// Engine on the caller's options; only a Spreadsheet result counts.
        /// </summary>
        private static bool IsValidateSpreadsheet(RunOptions opt)
        {
            if (string.IsNullOrEmpty(opt.ValidateSource))
            {
                return false;
            }
            return DeduceObjectSpec(new RunOptions(), opt.ValidateSource).type == RunOptions.ObjectType.Spreadsheet;
        }

        private static bool IsValidateWorkbook(RunOptions opt)
        {
            if (string.IsNullOrEmpty(opt.ValidateSource))
            {
                return false;
            }
            return DeduceObjectSpec(new RunOptions(), opt.ValidateSource).type == RunOptions.ObjectType.Workbook;
        }

        /// <summary>
        /// Turns the application's analysis error report into YAML on standard error: one mapping
        /// per report row, keyed by report[column] for each column and holding that row's text. A
        /// report with a single row whose first cell is missing data means there are no warnings,
        /// and nothing is written. The report is closed and released even when formatting fails.
        /// </summary>
        private static void WriteAnalaysisWarningsToStdErr()
        {
            STATISTICA._Spreadsheet report = null;
            try
            {
                report = Library.GetAnalysisErrorReport(false);
                if (report.NumberOfCases == 1 && report.get_MissingData(1, 1))
                {
                    return;
                }
                AnalysisWarnings warnings = new AnalysisWarnings();
                for (int row = 1; row <= report.NumberOfCases; row++)
                {
                    Dictionary<string, string> warning = new Dictionary<string, string>();
                    for (int column = 1; column <= report.NumberOfVariables; column++)
                    {
                        warning[report[column]] = report.get_Text(row, column);
                    }
                    warnings.Warnings.Add(warning);
                }
                Console.Error.Write(warnings.ToYaml(true));
            }
            finally
            {
                if (report != null)
                {
                    report.Close(Type.Missing, Type.Missing);
                    ComHelper.ComHelper.SafeRelease(ref report);
                }
            }
        }

        /// <summary>
        /// Handles one run request. If the output is a single local file different from the input,
        /// it is deleted first, so an old result cannot be mistaken for this run's. Each run object
        /// then runs in turn, taking the previous object's output spreadsheet as its input. After
        /// the loop, the last output is saved, validated, and either locked in its workbook or
        /// closed; the results workbook is validated, then saved or deleted.
        /// </summary>
        public static void Run(RunOptions opt)
        {
            TheRunOptions = opt;
            STATISTICA.Spreadsheet ssIn = null;
            STATISTICA.Spreadsheet ssOut = null;
            STATISTICA.Workbook outputWorkbook = null;
            // Warnings are cleared before the first object and after each one, so each object's
            // warnings are written once, right after that object runs.
            Library.ClearAnalysisWarnings();
            if (!string.IsNullOrEmpty(opt.OutputData))
            {
                if (IsEnterprisePath(opt.OutputData, true))
                {
                    Log.Debug("Output Enterprise path is {0}", opt.OutputData);
                }
                else if (OutputPathIsDirectory(opt.OutputData))
                {
                    Log.Debug("Output path is {0}; outputs will be written to directory {1}", GetOutputDirectory(opt.OutputData), Path.GetFullPath(GetOutputDirectory(opt.OutputData)));
                }
                else
                {
                    Log.Debug("Output path is {0}; outputs will be written to file {1}", opt.OutputData, Path.GetFullPath(opt.OutputData));
                }
            }
            // The input/output comparison ignores case, so "A.sta" and "a.sta" count as the same
            // file and the input is not deleted.
            if (!string.IsNullOrEmpty(opt.OutputData) && !OutputPathIsDirectory(opt.OutputData) && !IsEnterprisePath(opt.OutputData, true) && string.Compare(opt.OutputData, opt.InputData, true) != 0)
            {
                opt.OutputData = FixupFilePath(opt.OutputData);
                if (File.Exists(opt.OutputData))
                {
                    Log.Information("Output file {name} exists, deleting prior to run", opt.OutputData);
                    File.Delete(opt.OutputData);
                }
            }
            foreach (string runObject in opt.RunObjects)
            {
                string runPath = runObject;
                opt.RunObjectSpec = DeduceObjectSpec(opt, runPath);
                // DMI objects skip path resolution and the existence check, so their path is
                // passed on exactly as given; other local objects must exist as files.
                if (opt.RunObjectSpec.source == RunOptions.ObjectSource.Local && opt.RunObjectSpec.type != RunOptions.ObjectType.DMI)
                {
                    runPath = FixupFilePath(runPath);
                    if (!File.Exists(runPath))
                    {
                        throw new Exception(string.Format(Resources.RunObjectFileDoesNotExist, runPath));
                    }
                }
                // The previous input is closed and released, and the previous output becomes this
                // object's input. With objects A, B and C, B reads A's output and C reads B's; the
                // first object receives null.
                if (ssOut != null)
                {
                    if (ssIn != null)
                    {
                        ssIn.Close(Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(ssIn);
                    }
                    ssIn = ssOut;
                    ssOut = null;
                }
                // The per-object overload runs runPath with the current input and returns the new
                // output spreadsheet; outputWorkbook is shared by reference across all objects.
                Run(runPath, opt, ssIn, out ssOut, ref outputWorkbook);
                WriteAnalaysisWarningsToStdErr();
                Library.ClearAnalysisWarnings();
            }
            // Only a single-file target is written here; directory targets are skipped. Enterprise
            // targets become binary documents: native spreadsheets are serialised by the
            // application and typed "sta", CSV goes through a temporary file because ExportCSV
            // needs a path, and the other external formats are written to memory.
            if (ssOut != null && !string.IsNullOrEmpty(opt.OutputData) && !OutputPathIsDirectory(opt.OutputData))
            {
                if (IsEnterprisePath(opt.OutputData, true))
                {
                    if (!IsExternalFormat(opt.OutputData))
                    {
                        SaveBinaryDoc(statapp.SaveToByteArray(ssOut), opt.OutputData, "sta");
                    }
                    else if (IsCSV(opt.OutputData))
                    {
                        string tempFile = null;
                        try
                        {
                            tempFile = StaGetTmpName("csv", false);
                            ExportCSV(ssOut, tempFile);
                            SaveBinaryDoc(File.ReadAllBytes(tempFile), opt.OutputData, CSV_EXT);
                        }
                        finally
                        {
                            if (tempFile != null)
                            {
                                File.Delete(tempFile);
                            }
                        }
                    }
                    else
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            string extension = null;
                            if (IsSpotfire(opt.OutputData))
                            {
                                Statistica.Spotfire.SBDF.Export(ssOut, stream, true, true);
                                extension = SBDF_EXT;
                            }
                            else if (IsAvro(opt.OutputData))
                            {
                                Statistica.DataInterchange.Avro.Exporter.Export(ssOut, stream, true);
                                extension = AVRO_EXT;
                            }
                            else if (IsSeldon(opt.OutputData))
                            {
                                Statistica.DataInterchange.Seldon.Exporter.Export(ssOut, stream);
                                extension = SELDON_EXT;
                            }
                            SaveBinaryDoc(stream.ToArray(), opt.OutputData, extension);
                        }
                    }
                }
                else
                {
                    SaveSpreadsheet(ssOut, opt.OutputData, false);
                }
            }
            // The final input is closed here. The final output is handled below, because it is
            // still needed for validation and may belong to a workbook.
            if (ssIn != null)
            {
                ssIn.Close(Type.Missing, Type.Missing);
                ComHelper.ComHelper.SafeRelease(ref ssIn);
            }
            if (ssOut != null)
            {
                if (IsValidateSpreadsheet(opt))
                {
                    ProcessValidation(opt, ssOut);
                }
                STATISTICA.WorkbookItem workbookItem = null;
                // An output spreadsheet that sits in a workbook is locked in place rather than
                // closed; one outside any workbook is closed. Failures here are logged and do not
                // fail the run.
                try
                {
                    string name = ssOut.Name;
                    workbookItem = GetWorkbookItem(ssOut);
                    if (workbookItem == null)
                    {
                        Log.Debug("Closing ssOut: " + name);
                        ssOut.Close(Type.Missing, Type.Missing);
                    }
                    else
                    {
                        Log.Debug("Locking ssOut Workbook item: " + name);
                        workbookItem.Lock = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("Non fatal exception while closing ssOut: " + ex.Message);
                }
                finally
                {
                    ComHelper.ComHelper.SafeRelease(ref workbookItem);
                }
                ComHelper.ComHelper.SafeRelease(ref ssOut);
            }
            // The results workbook is validated first. It is then saved and closed when
            // ResultsWorkbook was given, or closed and its file deleted when it was not. When
            // ResultsWorkbook is an enterprise path, the saved local file is uploaded as a binary
            // document typed by its extension, then deleted.
            if (outputWorkbook != null)
            {
                string workbookPath = outputWorkbook.FullName;
                ProcessValidation(opt, outputWorkbook);
                Log.Debug("Before closing workbook, # open: {NumberOpen}", statapp.Workbooks.Count);
                if (!string.IsNullOrEmpty(opt.ResultsWorkbook))
                {
                    outputWorkbook.Save();
                    outputWorkbook.Close(Type.Missing, Type.Missing);
                    ComHelper.ComHelper.SafeRelease(ref outputWorkbook);
                }
                else
                {
                    outputWorkbook.Close(Type.Missing, Type.Missing);
                    ComHelper.ComHelper.SafeRelease(ref outputWorkbook);
                    File.Delete(workbookPath);
                }
                if (IsEnterprisePath(opt.ResultsWorkbook, true))
                {
                    SaveBinaryDoc(workbookPath, opt.ResultsWorkbook);
                    File.Delete(workbookPath);
                    return;
                }
            }
            else
            {
                Log.Debug("Output workbook is NULL");
            }
        }

        /// <summary>
        /// Order matters. The Diff folder and compare directories are set first. Items are
        /// renumbered before graph images are written, so image numbers match item numbers.
        /// Spreadsheets are restyled before the workbook is compared with a baseline file on disk.
        /// </summary>
        private static void ProcessValidation(RunOptions opt, STATISTICA.Workbook outputWorkbook)
        {
            Log.Debug("ProcessValidation() for Workbooks");
            string workbookPath = outputWorkbook.FullName;
            bool validateWorkbook = IsValidateWorkbook(opt);
            if (validateWorkbook || opt.MakeImages)
            {
                PrepareOutputPathsForCompare(workbookPath, true);
            }
            if (opt.NumberOutputs)
            {
                RenumberWorkbookDocuments(outputWorkbook);
            }
            if (validateWorkbook)
            {
                RestyleSpreadsheets(outputWorkbook);
            }
            if (opt.MakeImages)
            {
                SaveGraphImages(outputWorkbook, Path.Combine(outputWorkbook.Path, GraphSubDirectoryName));
            }
            // The baseline is opened read-only, and only when ValidateSource is a file on disk.
            // Without it, the workbook is still renumbered, restyled and imaged as requested.
            if (validateWorkbook && File.Exists(opt.ValidateSource))
            {
                STATISTICA.Workbook baseline = (STATISTICA.Workbook)Workbooks.OpenReadOnly(opt.ValidateSource, false);
                CompareWorkbooks(baseline, outputWorkbook, opt.UseImages, opt.MakeImages, opt.PreferPNG, opt.DifferenceWorkbookFileName);
                ComHelper.ComHelper.SafeRelease(ref baseline);
            }
        }

        /// <summary>
        /// Baseline and output are restyled the same way before comparing, so the background
        /// colours that RestyleSpreadsheet changes cannot cause differences. The output is restyled
        /// even when no baseline file exists.
        /// </summary>
        private static void ProcessValidation(RunOptions opt, STATISTICA.Spreadsheet ssOut)
        {
            Log.Debug("ProcessValidation() for Spreadsheets");
            bool validateSpreadsheet = IsValidateSpreadsheet(opt);
            if (validateSpreadsheet)
            {
                RestyleSpreadsheet(ssOut);
            }
            if (validateSpreadsheet && File.Exists(opt.ValidateSource))
            {
                STATISTICA.Spreadsheet baseline = (STATISTICA.Spreadsheet)Library.Spreadsheets.OpenReadOnly(opt.ValidateSource, false);
                RestyleSpreadsheet(baseline);
                CompareSpreadsheets(baseline, ssOut, opt.DifferenceWorkbookFileName);
                ComHelper.ComHelper.SafeRelease(ref baseline);
            }
        }

        /// <summary>
        /// The application's Collection doubles as a cache keyed by the exact path string the cache
        /// verb received; these two helpers read it.
        /// </summary>
        private static bool IsCached(string path)
        {
            return (statapp.Collection as COLLECTIONLib.Collection).get_Exists(path);
        }

        private static object GetCachedObject(string path)
        {
            COLLECTIONLib.Collection collection = statapp.Collection as COLLECTIONLib.Collection;
            if (collection.get_Exists(path))
            {
                return ((COLLECTIONLib.IXItem)collection.get_Item(path)).Value;
            }
            return null;
        }

        /// <summary>
        /// A data-source node only gets its descriptor's source swapped. Any other node must have
        /// no parents, or the method throws. Such a node is replaced by a new data-source node
        /// built from ss, which takes the old node's name and its children in the same order.
        /// Connection-enabled flags are recorded before the old node is removed and applied again,
        /// so a child whose link was disabled stays disabled.
        /// </summary>
        private static void SubstituteInput(STATISTICADataMiner.DataMinerNode node, STATISTICA.Spreadsheet ss)
        {
            if (node.Type == STATISTICADataMiner.DMNodeType.dmNodeDataSource)
            {
                ((STATISTICA._InputDescriptor)node.InputDescriptor).DataSource = (STATISTICA.InputSpreadsheet)ss;
                return;
            }
            if (node.get_ParentNodes(STATISTICADataMiner.DMNodeType.dmNodeAll).Count != 0)
            {
                throw new InvalidOperationException("Cannot substitute input on a downstream node. Node: " + node.Name);
            }
            STATISTICADataMiner.DataMiner dm = node.Parent;
            STATISTICADataMiner.DataMinerNode newNode = dm.CreateNode(STATISTICADataMiner.DMNodeType.dmNodeDataSource, ss);
            STATISTICADataMiner.DataMinerNodes children = node[STATISTICADataMiner.DMNodeType.dmNodeAll];
            List<bool> connectionsEnabled = new List<bool>();
            foreach (STATISTICADataMiner.DataMinerNode child in children)
            {
                connectionsEnabled.Add(node.get_ConnectionEnabled(child));
            }
            string name = node.Name;
            dm.RemoveNode(node);
            newNode.Name = name;
            // The children collection is 1-based while connectionsEnabled is 0-based, hence
            // children[i + 1] is paired with connectionsEnabled[i].
            for (int i = 0; i < children.Count; i++)
            {
                STATISTICADataMiner.DataMinerNode child = children[i + 1];
                newNode.AddChild(child);
                if (!connectionsEnabled[i])
                {
                    newNode.set_ConnectionEnabled(child, false);
                }
            }
        }

        /// <summary>
        /// Collects candidate input nodes in a fixed order: data sources, external data, enterprise
        /// data, queries, then spreadsheet nodes with no parents. HandleWorkspaceInput takes the
        /// first name or GUID match, so this order decides ties.
        /// </summary>
        private static List<STATISTICADataMiner.DataMinerNode> GetInputNodes(STATISTICADataMiner.DataMiner dm)
        {
            List<STATISTICADataMiner.DataMinerNode> inputNodes = new List<STATISTICADataMiner.DataMinerNode>();
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeDataSource))
            {
                inputNodes.Add(node);
            }
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeExternalData))
            {
                inputNodes.Add(node);
            }
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeEnterpriseData))
            {
                inputNodes.Add(node);
            }
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeQuery))
            {
                inputNodes.Add(node);
            }
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeSpreadsheet))
            {
                if (node.get_ParentNodes(STATISTICADataMiner.DMNodeType.dmNodeAll).Count == 0)
                {
                    inputNodes.Add(node);
                }
            }
            return inputNodes;
        }

        /// <summary>
        /// Without YAML-described inputs, the single input spreadsheet, if there is one, becomes
        /// one descriptor; with neither, the list is empty. With YAML helpers, data sources written
        /// as GUIDs are resolved against the input spreadsheet's document GUID. When there is no
        /// input spreadsheet, they are resolved against SBDF and .sta files in the input directory.
        /// Each helper then builds its descriptor from the resolved map.
        /// </summary>
        private static List<STATISTICA.InputDescriptor> GetInputDescriptors(RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            List<InputDescriptorHelper> helpers = opt.GetInputDescriptorsFromAllYAMLParameters();
            List<STATISTICA.InputDescriptor> descriptors = new List<STATISTICA.InputDescriptor>();
            if (helpers == null && ssIn != null)
            {
                descriptors.Add((STATISTICA.InputDescriptor)CreateComObject(typeof(STATISTICA.InputDescriptorClass)));
                descriptors[0].DataSource = ssIn as STATISTICA.InputSpreadsheet;
            }
            else if (helpers != null)
            {
                HashSet<string> guids = new HashSet<string>();
                foreach (InputDescriptorHelper helper in helpers)
                {
                    Guid guid;
                    // Only DataSource values that parse as GUIDs are resolved here; every helper
                    // still receives the map, whatever form its DataSource takes.
                    if (Guid.TryParse(helper.DataSource, out guid))
                    {
                        guids.Add(helper.DataSource);
                    }
                }
                Dictionary<string, STATISTICA.InputSpreadsheet> sources = new Dictionary<string, STATISTICA.InputSpreadsheet>();
                if (guids.Count > 0)
                {
                    if (ssIn != null && guids.Contains(StaHelpers.GetDocGuid(ssIn)))
                    {
                        sources.Add(StaHelpers.GetDocGuid(ssIn), ssIn as STATISTICA.InputSpreadsheet);
                    }
                    else if (ssIn == null && Directory.Exists(opt.InputData))
                    {
                        // SBDF files are scanned before .sta files; sources.Add throws if two
                        // files carry the same requested document GUID.
                        foreach (string file in Directory.EnumerateFiles(opt.InputData, "*.sbdf"))
                        {
                            STATISTICA.Spreadsheet ss = Statistica.Spotfire.SBDF.Import(statapp, file, true);
                            if (guids.Contains(StaHelpers.GetDocGuid(ss)))
                            {
                                sources.Add(StaHelpers.GetDocGuid(ss), ss as STATISTICA.InputSpreadsheet);
                            }
                        }
                        foreach (string file in Directory.EnumerateFiles(opt.InputData, "*.sta"))
                        {
                            STATISTICA.Spreadsheet ss = (STATISTICA.Spreadsheet)statapp.Spreadsheets.Open(file, false);
                            if (guids.Contains(StaHelpers.GetDocGuid(ss)))
                            {
                                sources.Add(StaHelpers.GetDocGuid(ss), ss as STATISTICA.InputSpreadsheet);
                            }
                        }
                    }
                }
                foreach (InputDescriptorHelper helper in helpers)
                {
                    descriptors.Add(helper.CreateInputDescriptor(sources));
                }
            }
            return descriptors;
        }

        /// <summary>
        /// Merges YAML and dictionary parameters into docDict in command-line order, and stores
        /// plain ones as CLIParameter1, CLIParameter2 and so on. A single plain value is also
        /// stored as CLIParameter: ["a"] sets CLIParameter="a" and CLIParameter1="a", while
        /// ["a","b"] sets only CLIParameter1 and CLIParameter2.
        /// </summary>
        private static void HandleDictionaryParameters(DICTIONARYLib._Dictionary docDict, RunOptions opt)
        {
            List<string> plainParameters = new List<string>();
            for (int i = 0; i < opt.ParametersArray.Length; i++)
            {
                if (opt.ParameterIsYAML(i))
                {
                    DICTIONARYLib._Dictionary yamlDict = opt.StaDictionaryFromYAMLParameter(i);
                    if (yamlDict != null)
                    {
                        docDict.AddFrom((DICTIONARYLib.Dictionary)yamlDict, Type.Missing);
                    }
                }
                else if (opt.ParameterIsDictionary(i))
                {
                    docDict.AddFrom((DICTIONARYLib.Dictionary)opt.ParameterAsStaDictionary(i), Type.Missing);
                }
                else
                {
                    plainParameters.Add(opt.ParametersArray[i]);
                }
            }
            if (plainParameters.Count > 0)
            {
                object key, value;
                if (plainParameters.Count == 1)
                {
                    key = "CLIParameter";
                    value = plainParameters[0];
                    docDict.Set(ref key, ref value);
                }
                for (int i = 0; i < plainParameters.Count; i++)
                {
                    key = string.Format("CLIParameter{0}", i + 1);
                    value = plainParameters[i];
                    docDict.Set(ref key, ref value);
                }
            }
        }

        /// <summary>
        /// Dictionary parameters go into the workspace's global dictionary first. Then each YAML
        /// parameter that carries workspace state, and each simplified UI XML parameter, is applied
        /// in command-line order, so later ones act on the result of earlier ones. When running a
        /// DMI object, every occurrence of runPath in that content, ignoring case, is replaced by
        /// exeNodeGuid before it is applied.
        /// </summary>
        private static void HandleWorkspaceParameterization(STATISTICADataMiner.DataMiner dm, RunOptions opt, bool bRunningDMI, string runPath, string exeNodeGuid)
        {
            HandleDictionaryParameters((DICTIONARYLib._Dictionary)dm.GlobalDictionary, opt);
            for (int i = 0; i < opt.ParametersArray.Length; i++)
            {
                if (opt.ParameterIsYAML(i))
                {
                    if (opt.ParameterContainsWorkspaceParameters(i))
                    {
                        string content = opt.GetParameterContent(i);
                        if (bRunningDMI)
                        {
                            // Regex.Escape makes characters such as '\' and '.' in the path match
                            // literally instead of as pattern syntax.
                            content = Regex.Replace(content, Regex.Escape(runPath), exeNodeGuid, RegexOptions.IgnoreCase);
                        }
                        dm.SetWorkspaceState(content);
                    }
                }
                else if (opt.ParameterIsParameterizedWorkspaceXML(i))
                {
                    string content = opt.GetParameterContent(i);
                    if (bRunningDMI)
                    {
                        content = Regex.Replace(content, Regex.Escape(runPath), exeNodeGuid, RegexOptions.IgnoreCase);
                    }
                    dm.UpdateWorkspaceWithSimplifiedUIXML(content);
                }
            }
        }

        /// <summary>
        /// A single input spreadsheet goes to the node flagged as the input node. If none is
        /// flagged, it goes to the first input node whose name or brace-less GUID equals the
        /// spreadsheet's name, ignoring case. Without a single input, spreadsheets from the input
        /// directory are matched to input nodes by base file name. Unmatched inputs are only
        /// logged.
        /// </summary>
        private static void HandleWorkspaceInput(STATISTICADataMiner.DataMiner dm, RunOptions opt, STATISTICA.Spreadsheet ssIn)
        {
            if (ssIn != null)
            {
                bool substituted = false;
                STATISTICADataMiner.DataMinerNode inputNode = dm.InputNode;
                if (inputNode != null)
                {
                    Log.Debug("Substituting single specified input spreadsheet to the node marked as the Input Node {NodeName}", inputNode.Name);
                    ((STATISTICA._InputDescriptor)inputNode.InputDescriptor).DataSource = (STATISTICA.InputSpreadsheet)ssIn;
                    substituted = true;
                }
                else
                {
                    List<STATISTICADataMiner.DataMinerNode> inputNodes = GetInputNodes(dm);
                    string name = ssIn.Name;
                    foreach (STATISTICADataMiner.DataMinerNode node in inputNodes)
                    {
                        if (string.Compare(name, node.Name, true) == 0 || string.Compare(name, node.GUID.Trim('{', '}'), true) == 0)
                        {
                            Log.Debug("Substituting single specified input spreadsheet with name {SpreadsheetName} to the node {NodeName} with guid {NodeGuid}", name, node.Name, node.GUID);
                            SubstituteInput(node, ssIn);
                            substituted = true;
                            break;
                        }
                    }
                }
                if (!substituted)
                {
                    Log.Debug("No matching node found to sub in for the specified single input spreadsheet");
                    return;
                }
            }
            else if (ssIn == null && Directory.Exists(opt.InputData))
            {
                // Keys are base file names compared ignoring case; .sta files are added after SBDF
                // files, so "sales.sta" replaces "sales.sbdf" under the same key.
                Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                HashSet<string> unused = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string file in Directory.EnumerateFiles(opt.InputData, "*.sbdf"))
                {
                    files[Path.GetFileNameWithoutExtension(file)] = file;
                    unused.Add(Path.GetFileNameWithoutExtension(file));
                }
                foreach (string file in Directory.EnumerateFiles(opt.InputData, "*.sta"))
                {
                    files[Path.GetFileNameWithoutExtension(file)] = file;
                    unused.Add(Path.GetFileNameWithoutExtension(file));
                }
                if (files.Count == 0)
                {
                    Log.Debug("No input files were found for substitution in directory {Name}", opt.InputData);
                    return;
                }
                foreach (STATISTICADataMiner.DataMinerNode node in GetInputNodes(dm))
                {
                    string key = null;
                    // A node's name is tried before its GUID. A file named "Sales.sbdf" feeds a
                    // node named "Sales"; a file named after a node's GUID without braces feeds
                    // that node.
                    if (files.ContainsKey(node.Name))
                    {
                        key = node.Name;
                    }
                    else
                    {
                        string guid = node.GUID.Trim('{', '}');
                        if (files.ContainsKey(guid))
                        {
                            key = guid;
                        }
                    }
                    if (key != null)
                    {
                        string pathName = files[key];
                        STATISTICA.Spreadsheet ss = null;
                        // SBDF imports are renamed to the node's name. .sta files are opened,
                        // cloned through their window, and the opened original is closed, so the
                        // node receives a separate copy rather than the file's open document.
                        if (IsSpotfire(pathName))
                        {
                            ss = Statistica.Spotfire.SBDF.Import(statapp, pathName, true);
                            ss.Name = node.Name;
                        }
                        else
                        {
                            STATISTICA.Spreadsheet opened = (STATISTICA.Spreadsheet)statapp.Spreadsheets.Open(pathName, false);
                            ss = (STATISTICA.Spreadsheet)opened.Window.Clone();
                            opened.Close(Type.Missing, Type.Missing);
                            ComHelper.ComHelper.SafeRelease(ref opened);
                        }
                        Log.Debug("Substituting an input spreadsheet from the input folder {PathName} to the node {NodeName} with guid {NodeGuid}", pathName, node.Name, node.GUID);
                        SubstituteInput(node, ss);
                        unused.Remove(key);
                    }
                }
                foreach (string key in unused)
                {
                    Log.Debug("File from input directory {Name} had no associated node in the workspace and was not used", files[key]);
                }
            }
        }

        /// <summary>
        /// Reporting documents are routed to the application's output first. When the output target
        /// is a directory, node spreadsheets are exported in the chosen spreadsheet format.
        /// Reporting workbooks and the index.yaml listing are written only when no results workbook
        /// was requested.
        /// </summary>
        private static void HandleWorkspaceOutput(STATISTICADataMiner.DataMiner dm, RunOptions opt)
        {
            STATISTICADataMiner.DataMinerNodes reportingNodes = dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeReportingDocument);
            if (reportingNodes != null)
            {
                for (int i = 1; i <= reportingNodes.Count; i++)
                {
                    object document = reportingNodes[i].Document;
                    if (document != null)
                    {
                        statapp.RouteOutput(document, "", false, "", false, Type.Missing, Type.Missing);
                        ComHelper.ComHelper.SafeRelease(ref document);
                    }
                }
            }
            if (OutputPathIsDirectory(opt.OutputData))
            {
                List<NodeOutputProperties> index = new List<NodeOutputProperties>();
                OutputFileFormats formats = GetOutputFormats(opt);
                string outputDirectory = GetOutputDirectory(opt.OutputData);
                if (!string.IsNullOrEmpty(formats.SpreadsheetExtension))
                {
                    ExportWorkspaceOutputs(dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeResultSpreadsheet), outputDirectory, formats.SpreadsheetExtension, index);
                    ExportWorkspaceOutputs(dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeSpreadsheet), outputDirectory, formats.SpreadsheetExtension, index);
                }
                if (string.IsNullOrEmpty(opt.ResultsWorkbook))
                {
                    ExportWorkspaceReportingOutputs(dm, outputDirectory, formats, index);
                    // Index entries are keyed by relative path, and Dictionary.Add throws if two
                    // exports share one; the exporters change file names that would clash to avoid
                    // this.
                    Dictionary<string, NodeOutputProperties> indexByPath = new Dictionary<string, NodeOutputProperties>();
                    for (int i = 0; i < index.Count; i++)
                    {
                        indexByPath.Add(index[i].RelativePath, index[i]);
                    }
                    // The index is written beside the exports as index.yaml, serialised by
                    // YamlDotNet with default settings.
                    using (StreamWriter writer = new StreamWriter(outputDirectory + "\\index.yaml"))
                    {
                        new Serializer().Serialize(writer, indexByPath);
                    }
                }
            }
        }

        /// <summary>
        /// True for a spreadsheet or result-spreadsheet node whose document is a spreadsheet and
        /// whose only children are associated child nodes or reporting documents. For example, 3
        /// children with 1 associated and 1 reporting document leave 1, so the node is not
        /// terminal; 2 children with 1 associated and 1 reporting document leave 0.
        /// </summary>
        private static bool IsTerminalSpreadsheetNode(STATISTICADataMiner.DataMinerNode node)
        {
            if (node.Type != STATISTICADataMiner.DMNodeType.dmNodeSpreadsheet && node.Type != STATISTICADataMiner.DMNodeType.dmNodeResultSpreadsheet)
            {
                return false;
            }
            STATISTICADataMiner.DataMinerNodes children = node[STATISTICADataMiner.DMNodeType.dmNodeAll];
            STATISTICADataMiner.DataMinerNodes associatedChildren = node.AssociatedChildNodes;
            int remaining = children.Count - associatedChildren.Count;
            if (remaining > 0)
            {
                foreach (STATISTICADataMiner.DataMinerNode child in children)
                {
                    if (child.Type == STATISTICADataMiner.DMNodeType.dmNodeReportingDocument)
                    {
                        remaining--;
                    }
                }
            }
            if (remaining == 0 && node.Document != null && node.Document is STATISTICA.Spreadsheet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Documents are late-bound, so the Window property is read by reflection to reach the
        /// document's dictionary; def is passed as the default value for the Get call.
        /// </summary>
        private static string GetDictionaryItem(object oDocument, string key, string def = "")
        {
            DICTIONARYLib._Dictionary dictionary = (oDocument.GetType().InvokeMember("Window", BindingFlags.GetProperty, null, oDocument, null) as STATISTICA.Window).Dictionary as DICTIONARYLib._Dictionary;
            object keyObject = key;
            object defaultObject = def;
            return (string)dictionary.Get(ref keyObject, ref defaultObject);
        }

        /// <summary>
        /// A null value removes the key if it is present and otherwise does nothing; any other
        /// value is set, replacing an earlier one.
        /// </summary>
        private static void SetDictionaryItem(object oDocument, string key, string value)
        {
            DICTIONARYLib._Dictionary dictionary = (oDocument.GetType().InvokeMember("Window", BindingFlags.GetProperty, null, oDocument, null) as STATISTICA.Window).Dictionary as DICTIONARYLib._Dictionary;
            object keyObject = key;
            if (value == null)
            {
                if (dictionary.get_Exists(ref keyObject))
                {
                    dictionary.Remove(ref keyObject);
                    return;
                }
            }
            else
            {
                object valueObject = value;
                dictionary.Set(ref keyObject, ref valueObject);
            }
        }

        /// <summary>
        /// Reads the generating node id from the first '_'-separated field of _OUTPUT_ID, so "12_…"
        /// gives 12. A missing or empty id gives 0, which HelpExportWorkbook treats as not produced
        /// by a node. A first field that is not an integer throws.
        /// </summary>
        private static int GetGeneratingNodeId(object oDocument)
        {
            string outputId = GetDictionaryItem(oDocument, "_OUTPUT_ID", "");
            if (!string.IsNullOrEmpty(outputId))
            {
                return int.Parse(outputId.Split('_')[0]);
            }
            return 0;
        }

        /// <summary>
        /// Walks a workbook item list depth-first, following Next for siblings and recursing into
        /// Child. Items of the four document kinds that have a configured extension are extracted
        /// as copies. When a node produced such a copy, it is saved under a folder named for that
        /// node, with the document title as file name, and added to the index. Each visited item is
        /// unlocked.
        /// </summary>
        private static void HelpExportWorkbook(STATISTICA.WorkbookItem item, STATISTICADataMiner.DataMiner dm, string path, OutputFileFormats outputFileFormats, List<NodeOutputProperties> index)
        {
            for (; item != null; item = item.Next)
            {
                if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeGraph || item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet || item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeReport || item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeMacro)
                {
                    string extension = "";
                    if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeGraph)
                    {
                        extension = outputFileFormats.GraphExtension;
                    }
                    else if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet)
                    {
                        extension = outputFileFormats.SpreadsheetExtension;
                    }
                    else if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeReport)
                    {
                        extension = outputFileFormats.ReportExtension;
                    }
                    else if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeMacro)
                    {
                        extension = outputFileFormats.MacroExtension;
                    }
                    // No extension for this kind means it is not exported; the item is unlocked,
                    // and continue also skips the recursion into its children.
                    if (string.IsNullOrEmpty(extension))
                    {
                        item.Lock = false;
                        continue;
                    }
                    object document = item.Extract(STATISTICA.WorkbookExtractOptions.scWorkbookExtractCopy);
                    if (document != null)
                    {
                        // With the native .svb macro extension, the macro's own type refines the
                        // extension to .svb, .svc, .svx or .svo; other macro extensions are left
                        // as given.
                        if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeMacro && extension.Equals(".svb", StringComparison.OrdinalIgnoreCase))
                        {
                            STATISTICA.Macro macro = (STATISTICA.Macro)document;
                            if (macro.Type == STATISTICA.MacroType.scMacroTypeMacro)
                            {
                                extension = ".svb";
                            }
                            else if (macro.Type == STATISTICA.MacroType.scMacroTypeClassModule)
                            {
                                extension = ".svc";
                            }
                            else if (macro.Type == STATISTICA.MacroType.scMacroTypeGlobalMacro)
                            {
                                extension = ".svx";
                            }
                            else if (macro.Type == STATISTICA.MacroType.scMacroTypeObjectModule)
                            {
                                extension = ".svo";
                            }
                        }
                        int nodeId = GetGeneratingNodeId(document);
                        if (nodeId > 0)
                        {
                            string title = GetDictionaryItem(document, "_TITLE", "");
                            if (title.Length == 0)
                            {
                                title = item.Name;
                            }
                            STATISTICADataMiner.DataMinerNode node = dm.GetNodeFromId(nodeId);
                            // The file goes into a folder named after the node and is made unique
                            // by a suffix, for example "C:\out\Means\Summary(1).htm" when
                            // "Summary.htm" already exists. If that path is too long, the node's
                            // GUID is used as the folder name instead.
                            string pathName = ConstructUniquePathName(path, GetSaveFileName(node, false), FixupFileName(title), extension);
                            if (!PathIsValidLength(pathName))
                            {
                                pathName = ConstructUniquePathName(path, GetSaveFileName(node, true), FixupFileName(title), extension);
                            }
                            if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet)
                            {
                                SaveSpreadsheet(document as STATISTICA.Spreadsheet, pathName, false);
                            }
                            else
                            {
                                // Non-spreadsheet documents are saved through a late-bound SaveAs
                                // with the overwrite argument set to true.
                                document.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, document, new object[] { pathName, true });
                            }
                            if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeMacro)
                            {
                                // Macros exported as .htm or .html are first written as text, then
                                // rewritten as HTML with the source HTML-encoded inside a pre
                                // block, so markup in the code is shown rather than interpreted.
                                if (extension.Equals(".htm", StringComparison.OrdinalIgnoreCase) || extension.Equals(".html", StringComparison.OrdinalIgnoreCase))
                                {
                                    string html = "<html><body><pre>";
                                    string encoded = System.Net.WebUtility.HtmlEncode(File.ReadAllText(pathName));
                                    html = html + encoded + "</pre></body></html>";
                                    File.WriteAllText(pathName, html);
                                }
                            }
                            NodeOutputProperties properties = new NodeOutputProperties();
                            properties.NodeGuid = StaHelpers.TrimGuid(node.GUID);
                            properties.NodeName = node.Name;
                            properties.NodeType = (NodeOutputProperties.NodeTypeEnum)node.Type;
                            properties.DocType = StaHelpers.GetDocType(document);
                            properties.OutputId = GetDictionaryItem(document, "_OUTPUT_ID", "");
                            properties.OutputName = title;
                            // Drops the root folder and its separator: path "C:\out" and pathName
                            // "C:\out\Node\Summary.htm" give "Node\Summary.htm".
                            properties.RelativePath = pathName.Remove(0, path.Length + 1);
                            index.Add(properties);
                        }
                    }
                }
                HelpExportWorkbook(item.Child, dm, path, outputFileFormats, index);
                item.Lock = false;
            }
        }

        /// <summary>
        /// Exports every reporting-document node that holds a workbook, starting at that workbook's
        /// root item.
        /// </summary>
        private static void ExportWorkspaceReportingOutputs(STATISTICADataMiner.DataMiner dm, string path, OutputFileFormats outputFileFormats, List<NodeOutputProperties> index)
        {
            foreach (STATISTICADataMiner.DataMinerNode node in dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeReportingDocument))
            {
                STATISTICA.Workbook workbook = node.Document as STATISTICA.Workbook;
                if (workbook != null)
                {
                    HelpExportWorkbook(workbook.Root, dm, path, outputFileFormats, index);
                }
            }
        }

        /// <summary>
        /// Gives each result-spreadsheet child of a node a positive sequence number. Children whose
        /// _OUTPUT_ID names this node keep the absolute value of their sequence; the rest are
        /// numbered after the highest one, in child order. Example: A has sequence -2, B has no id,
        /// C has sequence 5, giving A=2, C=5 and B=6.
        /// </summary>
        private static Dictionary<int, int> BuildSequenceNumberMap(STATISTICADataMiner.DataMinerNode svbNode)
        {
            Dictionary<int, int> sequenceMap = new Dictionary<int, int>();
            int maxSequence = 0;
            STATISTICADataMiner.DataMinerNodes children = svbNode[STATISTICADataMiner.DMNodeType.dmNodeResultSpreadsheet];
            foreach (STATISTICADataMiner.DataMinerNode child in children)
            {
                STATISTICA.Spreadsheet ss = child.Document as STATISTICA.Spreadsheet;
                if (ss != null)
                {
                    OutputId outputId = OutputId.FromString(GetDictionaryItem(ss, "_OUTPUT_ID", ""));
                    if (outputId != null && outputId.NodeId == svbNode.Id)
                    {
                        sequenceMap.Add(child.Id, Math.Abs(outputId.SequenceId));
                        maxSequence = Math.Max(maxSequence, Math.Abs(outputId.SequenceId));
                    }
                }
            }
            foreach (STATISTICADataMiner.DataMinerNode child in children)
            {
                if (!sequenceMap.ContainsKey(child.Id))
                {
                    sequenceMap.Add(child.Id, ++maxSequence);
                }
            }
            return sequenceMap;
        }

        /// <summary>
        /// True when the output id names this node, or when a non-spreadsheet node has exactly one
        /// parent and the id names that parent. A null id never matches.
        /// </summary>
        private static bool NodeGeneratedThisOutput(STATISTICADataMiner.DataMinerNode node, OutputId outputId)
        {
            if (outputId == null)
            {
                return false;
            }
            if (outputId.NodeId != node.Id)
            {
                if (node.Type == STATISTICADataMiner.DMNodeType.dmNodeSpreadsheet)
                {
                    return false;
                }
                STATISTICADataMiner.DataMinerNodes parents = node.get_ParentNodes(STATISTICADataMiner.DMNodeType.dmNodeAll);
                if (parents.Count != 1 || parents[1].Id != outputId.NodeId)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Measures the name with Encoding.ASCII, which replaces non-ASCII characters rather than
        /// expanding them, so a 259-character ASCII path passes and a 260-character one does not.
        /// </summary>
        private static bool PathIsValidLength(string sFileName)
        {
            return Encoding.ASCII.GetByteCount(sFileName) < MAX_PATH;
        }

        /// <summary>
        /// Saves each node's spreadsheet in the output folder and records it in the index;
        /// result-spreadsheet nodes are exported only when they have exactly one parent. The saved
        /// file carries an _OUTPUT_ID naming the node that produced it. Where the stored id does
        /// not name that node, a substitute is written just for the save and the original is put
        /// back afterwards.
        /// </summary>
        private static void ExportWorkspaceOutputs(STATISTICADataMiner.DataMinerNodes nodes, string path, string spreadsheetExtension, List<NodeOutputProperties> index)
        {
            Dictionary<int, Dictionary<int, int>> sequenceMaps = new Dictionary<int, Dictionary<int, int>>();
            // The flag is read from the application behind the first node's workspace; with no
            // nodes the loop does not run, so the default true is never consulted.
            bool useDocTitle = nodes.Count > 0 ? nodes[1].Parent.Parent.Option.DataMiner.UseDocTitleInOutputId : true;
            foreach (STATISTICADataMiner.DataMinerNode node in nodes)
            {
                if (node.Type != STATISTICADataMiner.DMNodeType.dmNodeResultSpreadsheet || node.get_ParentNodes(STATISTICADataMiner.DMNodeType.dmNodeAll).Count == 1)
                {
                    STATISTICA.Spreadsheet ss = node.Document as STATISTICA.Spreadsheet;
                    if (ss != null)
                    {
                        // File names start from the node name and fall back to the node GUID when
                        // the path is too long, or when the index already holds that name,
                        // ignoring case. Two nodes both named "Results" give "Results.sta" and
                        // "<second node's GUID>.sta".
                        string fileName = GetSaveFileName(node, false) + spreadsheetExtension;
                        if (!PathIsValidLength(path + "\\" + fileName))
                        {
                            fileName = GetSaveFileName(node, true) + spreadsheetExtension;
                        }
                        if (index.FindIndex(x => string.Compare(x.RelativePath, fileName, true) == 0) >= 0)
                        {
                            fileName = GetSaveFileName(node, true) + spreadsheetExtension;
                        }
                        OutputId outputId = OutputId.FromString(GetDictionaryItem(ss, "_OUTPUT_ID", ""));
                        STATISTICADataMiner.DataMinerNode sourceNode = null;
                        OutputId substituteId = null;
                        if (NodeGeneratedThisOutput(node, outputId))
                        {
                            sourceNode = node.Parent.GetNodeFromId(outputId.NodeId);
                        }
                        else
                        {
                            // The source is the node itself for a spreadsheet node, or the single
                            // parent of a result-spreadsheet node; the filter above guarantees
                            // that parent exists.
                            sourceNode = node.Type == STATISTICADataMiner.DMNodeType.dmNodeSpreadsheet ? node : node.get_ParentNodes(STATISTICADataMiner.DMNodeType.dmNodeAll)[1];
                            int sequence = 1;
                            // When document titles are not used in ids, result spreadsheets are
                            // numbered per source node through BuildSequenceNumberMap, which is
                            // built once per source and then reused; otherwise the sequence is 1.
                            if (node.Type == STATISTICADataMiner.DMNodeType.dmNodeResultSpreadsheet && !useDocTitle)
                            {
                                if (!sequenceMaps.ContainsKey(sourceNode.Id))
                                {
                                    sequenceMaps.Add(sourceNode.Id, BuildSequenceNumberMap(sourceNode));
                                }
                                sequence = sequenceMaps[sourceNode.Id][node.Id];
                            }
                            // A new id is built from the source node and the negated sequence, and
                            // carries the document name only when titles are used. An existing id
                            // is cloned with its node and sequence replaced. Sequences are stored
                            // negated, and BuildSequenceNumberMap takes Math.Abs when reading them
                            // back.
                            if (outputId == null)
                            {
                                substituteId = new OutputId(sourceNode.Id, 0, 0, -sequence, 5028, useDocTitle ? ss.Name : null, (string)null);
                            }
                            else
                            {
                                substituteId = outputId.Clone();
                                substituteId.NodeId = sourceNode.Id;
                                substituteId.SequenceId = -sequence;
                            }
                        }
                        if (substituteId != null)
                        {
                            SetDictionaryItem(ss, "_OUTPUT_ID", substituteId.ToString());
                        }
                        string pathName = path + "\\" + fileName;
                        SaveSpreadsheet(ss, pathName, true);
                        // Puts back the document's own id, or removes the key if it had none, so
                        // the in-memory document is left as it was; the index then records the
                        // substitute that went into the file.
                        if (substituteId != null)
                        {
                            SetDictionaryItem(ss, "_OUTPUT_ID", outputId == null ? null : outputId.ToString());
                            outputId = substituteId;
                        }
                        NodeOutputProperties properties = new NodeOutputProperties();
                        properties.NodeGuid = StaHelpers.TrimGuid(sourceNode.GUID);
                        properties.NodeName = sourceNode.Name;
                        properties.NodeType = (NodeOutputProperties.NodeTypeEnum)sourceNode.Type;
                        properties.DocType = STATISTICA.DocumentType.scDocTypeSpreadsheet;
                        properties.OutputId = outputId.ToString();
                        string title = GetDictionaryItem(ss, "_TITLE", "");
                        if (title.Length == 0)
                        {
                            title = node.Name;
                        }
                        properties.OutputName = title;
                        properties.RelativePath = fileName;
                        index.Add(properties);
                    }
                }
            }
        }

        /// <summary>
        /// Builds rootPath\subFolder\fileName+ext and drops the subfolder when that path plus four
        /// characters would exceed MAX_PATH. It then creates the folder and appends "(1)", "(2)"
        /// and so on before the extension until no file of that name exists. Example: if
        /// "C:\out\Node\Means.sta" exists, "C:\out\Node\Means(1).sta" is returned.
        /// </summary>
        private static string ConstructUniquePathName(string rootPath, string subFolder, string fileName, string ext)
        {
            string folder = Path.Combine(rootPath, subFolder);
            string pathName = folder + "\\" + fileName + ext;
            if (pathName.Length + 4 > MAX_PATH)
            {
                folder = rootPath;
            }
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            pathName = folder + "\\" + fileName + ext;
            int counter = 1;
            while (File.Exists(pathName))
            {
                pathName = string.Format("{0}\\{1}({2}){3}", folder, fileName, counter++, ext);
            }
            return pathName;
        }

        /// <summary>
        /// Uses the node name unless bForceGuid is set or the name contains a character that cannot
        /// appear in a file name; in those cases the GUID without braces is used. Either result is
        /// trimmed.
        /// </summary>
        private static string GetSaveFileName(STATISTICADataMiner.DataMinerNode node, bool bForceGuid = false)
        {
            string name = node.Name;
            char[] invalidChars = new char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|', '\r', '\n', '\t' };
            if (bForceGuid || name.IndexOfAny(invalidChars) >= 0)
            {
                name = node.GUID.Trim('{', '}');
            }
            return name.Trim();
        }

        /// <summary>
        /// Replaces the same characters that GetSaveFileName rejects with '_' and trims, so "
        /// Mean/SD: x " becomes "Mean_SD_ x".
        /// </summary>
        private static string FixupFileName(string s)
        {
            s = s.Replace('/', '_');
            s = s.Replace('\\', '_');
            s = s.Replace(':', '_');
            s = s.Replace('*', '_');
            s = s.Replace('?', '_');
            s = s.Replace('"', '_');
            s = s.Replace('<', '_');
            s = s.Replace('>', '_');
            s = s.Replace('|', '_');
            s = s.Replace('\r', '_');
            s = s.Replace('\n', '_');
            s = s.Replace('\t', '_');
            return s.Trim();
        }

        private static void SaveBinaryDoc(object data, string entPathName, string extension)
        {
            if (IsBinaryDocument(entPathName))
            {
                TalreRix.BinaryDocument document = GetBinaryDocument(entPathName);
                document.AutoSave = false;
                document.Data = data;
                TalreRix.BinaryDocumentUpdateInfo updateInfo = new TalreRix.BinaryDocumentUpdateInfoClass();
                updateInfo.AuditLogReason = "Updated by StaCLI";
                updateInfo.OverWrite = true;
                document.SaveEx(updateInfo);
                ComHelper.ComHelper.SafeRelease(ref updateInfo);
                ComHelper.ComHelper.SafeRelease(ref document);
                return;
            }
            TalreRix.BinaryDocumentCreateInfo createInfo = new TalreRix.BinaryDocumentCreateInfoClass();
            createInfo.AuditLogReason = "Created by StatCLI";
            createInfo.Data = data;
            createInfo.Versioning = true;
            entPathName = entPathName.Replace('\\', '/');
            if (entPathName.IndexOf("enterprise:") == 0)
            {
                entPathName = entPathName.Remove(0, "enterprise:".Length);
            }
            if (entPathName.IndexOf("//") == 0)
            {
                entPathName = entPathName.Remove(0, 1);
            }
            int lastSlash = entPathName.LastIndexOf('/');
            if (lastSlash >= 0)
            {
                string name = entPathName.Substring(lastSlash + 1, entPathName.Length - lastSlash - 1);
                name = Path.GetFileNameWithoutExtension(name);
                string folder = entPathName.Substring(0, lastSlash);
                createInfo.Name = name;
                createInfo.Folder = folder;
            }
            else
            {
                throw new Exception(string.Format(Resources.InvalidEnterprisePath, entPathName));
            }
            // The stored type drops one leading dot, so ".sbdf" and "sbdf" both become "sbdf".
            if (extension.Length > 0 && extension[0] == '.')
            {
                extension = extension.Substring(1, extension.Length - 1);
            }
            createInfo.Type = extension;
            TalreRix.BinaryDocuments documents = OM.BinaryDocuments;
            TalreRix.BinaryDocument added = documents.AddEx(createInfo);
            ComHelper.ComHelper.SafeRelease(ref createInfo);
            ComHelper.ComHelper.SafeRelease(ref added);
            ComHelper.ComHelper.SafeRelease(ref documents);
        }

        /// <summary>
        /// Uploads a local file as an enterprise binary document typed by the file's extension.
        /// </summary>
        private static void SaveBinaryDoc(string localPathName, string entPathName)
        {
            SaveBinaryDoc(File.ReadAllBytes(localPathName), entPathName, Path.GetExtension(localPathName));
        }

        /// <summary>
        /// Any exception while reading WorkbookItem is reported as null, which Run treats as a
        /// spreadsheet outside any workbook.
        /// </summary>
        private static STATISTICA.WorkbookItem GetWorkbookItem(STATISTICA.Spreadsheet ss)
        {
            try
            {
                return ss.WorkbookItem;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Leaves the output to default handling and keeps a spreadsheet clone of it in
        /// gLastRoutedSpreadsheet. The previous clone is released only when a new one was made.
        /// This handler's reference to output is released in every case.
        /// </summary>
        private static void statapp_AnalysisBeforeOutput(STATISTICA.Analysis analysis, object output, out STATISTICA.AnalysisOutputResponse response)
        {
            response = STATISTICA.AnalysisOutputResponse.scOutputResponseDefault;
            STATISTICA.Spreadsheet clone;
            CloneSpreadsheetFromObject(output, out clone);
            if (clone != null)
            {
                ComHelper.ComHelper.SafeRelease(ref gLastRoutedSpreadsheet);
                gLastRoutedSpreadsheet = clone;
            }
            ComHelper.ComHelper.SafeRelease(ref output);
        }

        /// <summary>
        /// Supplies the active data set: gActiveDataSet when it is set, otherwise the only open
        /// spreadsheet, and null when several or none are open.
        /// </summary>
        private static void statapp_OnActiveDataSet(STATISTICA._Application app, out STATISTICA._Spreadsheet ss)
        {
            ss = null;
            if (gActiveDataSet != null)
            {
                ss = gActiveDataSet;
                return;
            }
            if (app.Spreadsheets.Count == 1)
            {
                ss = app.Spreadsheets[1] as STATISTICA._Spreadsheet;
            }
        }

        /// <summary>
        /// Records every file output the application reports and claims ownership of it.
        /// </summary>
        private static void statapp_OnFileOutput(string pathname, string targetname, out bool bTookOwnership)
        {
            if (gFileOutputs == null)
            {
                gFileOutputs = new List<Tuple<string, string>>();
            }
            gFileOutputs.Add(new Tuple<string, string>(pathname, targetname));
            bTookOwnership = true;
        }

        /// <summary>
        /// Runs one .svb macro or .sdm workspace, with analysis output routed into a workbook at
        /// ResultsDirectoryPath\&lt;base name&gt;\&lt;base name&gt;.stw. Any existing file there is
        /// deleted first, and a new workbook is created and saved at that path. Workspace runs also
        /// route their reporting documents into the workbook, which is saved at the end. Other
        /// extensions run nothing.
        /// </summary>
        public static void Validate(string macroFullName, ValidateOptions opt)
        {
            string fullPath = FixupFilePath(macroFullName);
            string baseName = Path.GetFileNameWithoutExtension(fullPath);
            string resultsDirectory = Path.Combine(opt.ResultsDirectoryPath, baseName);
            Trace.Assert(statapp != null);
            Log.Information("Running task: {Path}", macroFullName);
            STATISTICA.Workbook workbook = null;
            string workbookFile = Path.Combine(resultsDirectory, baseName + ".stw");
            if (!string.IsNullOrEmpty(workbookFile))
            {
                string workbookPath = FixupFilePath(workbookFile);
                statapp.Option.Output.WorkbookPath = workbookPath;
                statapp.Option.Output.Placement = STATISTICA.AnalysisOutputPlacement.scOutputToWorkbook;
                statapp.Option.Output.AutoPlaceResultInWorkbook = true;
                SetSilentlyBlockWorkbookOutputChanges(1);
                if (File.Exists(workbookPath))
                {
                    File.Delete(workbookPath);
                }
                if (!Directory.Exists(resultsDirectory))
                {
                    Directory.CreateDirectory(resultsDirectory);
                }
                if (File.Exists(workbookPath))
                {
                    workbook = (STATISTICA.Workbook)Workbooks.Open(workbookPath, false);
                    Log.Debug("Workbook exists: {name}", workbookPath);
                }
                else
                {
                    Log.Debug("Before Workbooks.New Workbook count: {count}", Workbooks.Count);
                    workbook = (STATISTICA.Workbook)Workbooks.New(Type.Missing);
                    workbook.SaveAs(workbookPath, 0);
                }
            }
            if (Path.GetExtension(fullPath).Equals(".svb", StringComparison.InvariantCultureIgnoreCase))
            {
                STATISTICA.Macro macro = (STATISTICA.Macro)Macros.Open(fullPath, false);
                StatisticaEvents.Log.RunBegin("Macro", fullPath);
                Log.Debug("Application.Path: {Path}", statapp.Path);
                macro.Execute();
                StatisticaEvents.Log.RunEnd();
                if (macro != null)
                {
                    Marshal.ReleaseComObject(macro);
                    macro = null;
                }
            }
            else if (Path.GetExtension(fullPath).Equals(".sdm", StringComparison.InvariantCultureIgnoreCase))
            {
                STATISTICADataMiner.DataMiner dm = (STATISTICADataMiner.DataMiner)statapp.DataMinerDocs.Open(fullPath, false);
                try
                {
                    // DeleteIntermediateResults is set to false by reflection, and any failure is
                    // ignored so the workspace still runs.
                    dm.GetType().InvokeMember("DeleteIntermediateResults", BindingFlags.SetProperty, null, dm, new object[] { false });
                }
                catch
                {
                }
                StatisticaEvents.Log.RunBegin("Workspace", fullPath);
                dm.Execute();
                STATISTICADataMiner.DataMinerNodes reportingNodes = dm.get_Nodes(STATISTICADataMiner.DMNodeType.dmNodeReportingDocument);
                if (reportingNodes != null)
                {
                    for (int i = 1; i <= reportingNodes.Count; i++)
                    {
                        object document = reportingNodes[i].Document;
                        if (document != null)
                        {
                            statapp.RouteOutput(document, "", false, "", false, Type.Missing, Type.Missing);
                            Marshal.ReleaseComObject(document);
                        }
                    }
                }
                Marshal.ReleaseComObject(dm);
            }
            Log.Debug("Before closing workbook, # open: {NumberOpen}", Workbooks.Count);
            if (workbook != null)
            {
                workbook.Save();
                Marshal.ReleaseComObject(workbook);
                workbook = null;
            }
        }

        /// <summary>
        /// Compares an existing results workbook with a baseline opened read-only and writes
        /// Difference.stw beside the current workbook. The two "Off" options are inverted into the
        /// render-image and made-image flags. The Diff folder is located here but not created.
        /// </summary>
        public static void Compare(CompareOptions opt)
        {
            string baselinePath = FixupFilePath(opt.BaselineWorkbookPath);
            string currentPath = FixupFilePath(opt.WorkbookPath);
            PrepareOutputPathsForCompare(currentPath, false);
            STATISTICA.Workbook current = (STATISTICA.Workbook)Workbooks.Open(currentPath, false);
            if (current != null)
            {
                STATISTICA.Workbook baseline = (STATISTICA.Workbook)Workbooks.OpenReadOnly(baselinePath, false);
                if (baseline != null)
                {
                    string differencePath = Path.Combine(Path.GetDirectoryName(currentPath), "Difference.stw");
                    CompareWorkbooks(baseline, current, !opt.UseImagesOff, !opt.UseMadeImagesOff, opt.PreferPNG, differencePath);
                    ComHelper.ComHelper.SafeRelease(ref baseline);
                }
                ComHelper.ComHelper.SafeRelease(ref current);
            }
        }

        /// <summary>
        /// Points the shared Program.myDir at the workbook's folder and Program.DiffDir at its Diff
        /// subfolder; the folder is created only when MakeDiffDir is true and it does not yet
        /// exist.
        /// </summary>
        private static void PrepareOutputPathsForCompare(string sWorkbookFullPath, bool MakeDiffDir)
        {
            Log.Debug("Sta:CLI PrepareOutputPathsForCompare()");
            Program.myDir = new DirectoryInfo(Path.GetDirectoryName(sWorkbookFullPath));
            Program.DiffDir = new DirectoryInfo(Path.Combine(Program.myDir.FullName, "Diff"));
            if (MakeDiffDir && !Directory.Exists(Program.DiffDir.FullName))
            {
                Directory.CreateDirectory(Program.DiffDir.FullName);
            }
        }

        /// <summary>
        /// Runs the comparer and sets the process exit code to its result. A difference workbook is
        /// built only when a file name is given; it is saved at the path from FixupFilePath, and
        /// released even when comparing fails.
        /// </summary>
        private static void CompareWorkbooks(STATISTICA.Workbook BaselineWorkbook, STATISTICA.Workbook CurrentWorkbook, bool UseRenderImages, bool UseMadeImages, bool PreferPNG, string DifferenceWorkbookFileName)
        {
            Log.Debug("CompareWorkbooks() {WorkbookName}", CurrentWorkbook.Name);
            CompareAutomatedTest.CompareHelper helper = null;
            STATISTICA.Workbook differenceWorkbook = null;
            try
            {
                helper = new CompareAutomatedTest.CompareHelper(UseRenderImages, UseMadeImages, PreferPNG, CurrentWorkbook.Path, BaselineWorkbook.Path) { CurrentWorkbookName = CurrentWorkbook.Name };
                differenceWorkbook = null;
                if (!string.IsNullOrEmpty(DifferenceWorkbookFileName))
                {
                    differenceWorkbook = (STATISTICA.Workbook)new STATISTICA.WorkbookClass();
                    helper.DifferenceWorkbook = differenceWorkbook;
                }
                CompareAutomatedTest.ResultsComparer comparer = new CompareAutomatedTest.ResultsComparer(helper, BaselineWorkbook, CurrentWorkbook);
                comparer.Compare();
                Environment.ExitCode = (int)comparer.CompareResults;
                if (differenceWorkbook != null)
                {
                    string differencePath = FixupFilePath(DifferenceWorkbookFileName);
                    differenceWorkbook.SaveAs(differencePath, true);
                }
            }
            finally
            {
                ComHelper.ComHelper.SafeRelease(ref differenceWorkbook);
            }
        }

        /// <summary>
        /// Compares two spreadsheets with image comparison off and sets the exit code from the
        /// result. On a mismatch, the difference workbook gets a folder named after the baseline
        /// holding both spreadsheets and any error report; a Logs folder is always placed first.
        /// Exceptions set the exit code to 2048 and are logged through the helper; they are
        /// rethrown only when the helper itself could not be created.
        /// </summary>
        private static void CompareSpreadsheets(STATISTICA.Spreadsheet baselineSpreadsheet, STATISTICA.Spreadsheet currentSpreadsheet, string DifferenceWorkbookFileName)
        {
            CompareAutomatedTest.CompareHelper helper = null;
            STATISTICA.Workbook differenceWorkbook = null;
            try
            {
                helper = new CompareAutomatedTest.CompareHelper(false, false, false, null, null);
                if (!string.IsNullOrEmpty(DifferenceWorkbookFileName))
                {
                    differenceWorkbook = (STATISTICA.Workbook)new STATISTICA.WorkbookClass();
                    helper.DifferenceWorkbook = differenceWorkbook;
                }
                CompareAutomatedTest.SpreadsheetComparer comparer = new CompareAutomatedTest.SpreadsheetComparer(helper, baselineSpreadsheet, currentSpreadsheet);
                comparer.Compare();
                Environment.ExitCode = (int)comparer.Results;
                if (comparer.Results == 0)
                {
                    helper.LogInfo("Comparison OK: " + baselineSpreadsheet.FullName);
                    helper.Report("Comparison OK: " + baselineSpreadsheet.FullName);
                }
                else
                {
                    string message = "Comparison fail: " + baselineSpreadsheet.FullName;
                    helper.LogError(message);
                    helper.Report(message);
                    if (differenceWorkbook != null)
                    {
                        STATISTICA.WorkbookItem folder = differenceWorkbook.InsertFolder(differenceWorkbook.Root, STATISTICA.WorkbookPlacement.scWorkbookPlacementAsLastChild);
                        folder.Name = baselineSpreadsheet.Name;
                        differenceWorkbook.InsertObject(baselineSpreadsheet, folder, STATISTICA.WorkbookPlacement.scWorkbookPlacementAsLastChild).Name = "Baseline: " + baselineSpreadsheet.Name;
                        differenceWorkbook.InsertObject(currentSpreadsheet, folder, STATISTICA.WorkbookPlacement.scWorkbookPlacementAsLastChild).Name = "Current : " + currentSpreadsheet.Name;
                        string errorsReport = comparer.GetErrorsReport();
                        if (!string.IsNullOrEmpty(errorsReport))
                        {
                            CompareAutomatedTest.ResultsComparer.InsertReport(differenceWorkbook, folder, errorsReport);
                        }
                    }
                }
                if (differenceWorkbook != null)
                {
                    STATISTICA.WorkbookItem logsFolder = differenceWorkbook.InsertFolder(differenceWorkbook.Root, STATISTICA.WorkbookPlacement.scWorkbookPlacementAsFirstChild);
                    logsFolder.Name = "Logs";
                    string logReport = helper.GetLogReport();
                    CompareAutomatedTest.ResultsComparer.InsertReport(differenceWorkbook, logsFolder, logReport);
                    string differencePath = FixupFilePath(DifferenceWorkbookFileName);
                    differenceWorkbook.SaveAs(differencePath, true);
                }
            }
            catch (Exception ex)
            {
                Environment.ExitCode = 2048;
                if (helper != null)
                {
                    helper.LogException("Exception comparing Spreadsheet: " + currentSpreadsheet.Name, ex);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                ComHelper.ComHelper.SafeRelease(ref differenceWorkbook);
            }
        }

        /// <summary>
        /// Prefixes each non-folder item, in workbook order, with its running number and two
        /// spaces, so "Means" becomes "1.  Means"; folders do not use up numbers.
        /// </summary>
        private static void RenumberWorkbookDocuments(STATISTICA.Workbook workbook)
        {
            Log.Debug("RenumberWorkbookDocuments()");
            int number = 0;
            for (STATISTICA.WorkbookItem item = workbook.Root.Child; item != null; item = workbook.get_NextItem(item))
            {
                if (item.Type != STATISTICA.WorkbookItemType.scWorkbookItemTypeFolder)
                {
                    number++;
                    item.Name = string.Format("{0}.  {1}", number, item.Name);
                }
            }
        }

        /// <summary>
        /// Paints the case and variable header ranges with MagicBgColor, and gives that colour to
        /// variables whose background is either undesired colour; other variable colours are kept.
        /// </summary>
        private static void RestyleSpreadsheet(STATISTICA.Spreadsheet ss)
        {
            ss.get_CaseHeader(1, ss.Cases.Count).Font.Background = MagicBgColor;
            ss.get_VariableHeader(1, ss.Variables.Count).Font.Background = MagicBgColor;
            for (int i = 1; i <= ss.Variables.Count; i++)
            {
                if (ss.get_Variable(i).Font.Background == UndesiredBgColor1)
                {
                    ss.get_Variable(i).Font.Background = MagicBgColor;
                }
                else if (ss.get_Variable(i).Font.Background == UndesiredBgColor2)
                {
                    ss.get_Variable(i).Font.Background = MagicBgColor;
                }
            }
        }

        /// <summary>
        /// Restyles every spreadsheet item in workbook order. The lock state is saved before the
        /// item's object is read and written back afterwards, so each item ends locked or unlocked
        /// as before.
        /// </summary>
        private static void RestyleSpreadsheets(STATISTICA.Workbook workbook)
        {
            Log.Debug("RestyleSpreadsheets()");
            for (STATISTICA.WorkbookItem item = workbook.Root.Child; item != null; item = workbook.get_NextItem(item))
            {
                if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet)
                {
                    bool wasLocked = item.Lock;
                    object obj = item.Object;
                    STATISTICA.Spreadsheet ss = (STATISTICA.Spreadsheet)obj;
                    RestyleSpreadsheet(ss);
                    ComHelper.ComHelper.SafeRelease(ref obj);
                    ComHelper.ComHelper.SafeRelease(ref ss);
                    item.Lock = wasLocked;
                }
            }
        }

        /// <summary>
        /// Saves each graph item to sOutputPath as N.png or N.svg according to PreferPNG. N counts
        /// non-folder items the same way RenumberWorkbookDocuments does, so "3.svg" belongs to the
        /// item numbered "3.". The folder is created at the first graph, and a graph that fails to
        /// save is logged as a warning and skipped.
        /// </summary>
        private static void SaveGraphImages(STATISTICA.Workbook workbook, string sOutputPath)
        {
            Log.Debug("SaveGraphImages()");
            int number = 0;
            for (STATISTICA.WorkbookItem item = workbook.Root.Child; item != null; item = workbook.get_NextItem(item))
            {
                if (item.Type != STATISTICA.WorkbookItemType.scWorkbookItemTypeFolder)
                {
                    number++;
                }
                if (item.Type == STATISTICA.WorkbookItemType.scWorkbookItemTypeGraph)
                {
                    if (!Directory.Exists(sOutputPath))
                    {
                        Directory.CreateDirectory(sOutputPath);
                    }
                    bool wasLocked = item.Lock;
                    object obj = item.Object;
                    SolteNor.Graph graph = (SolteNor.Graph)obj;
                    // TheRunOptions is read here, so Run must have stored the current options
                    // before validation reaches this point.
                    string imagePath = Path.Combine(sOutputPath, string.Format(TheRunOptions.PreferPNG ? "{0}.png" : "{0}.svg", number));
                    try
                    {
                        graph.SaveAs(imagePath, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Warning(ex.Message);
                    }
                    ComHelper.ComHelper.SafeRelease(ref graph);
                    ComHelper.ComHelper.SafeRelease(ref obj);
                    item.Lock = wasLocked;
                }
            }
        }

        /// <summary>
        /// Logs each item from the root onward, in get_NextItem order, for debugging.
        /// </summary>
        private static void DumpWorkbook(STATISTICA.Workbook w)
        {
            Log.Debug("Workbook name: {name}", w.Name);
            for (STATISTICA.WorkbookItem item = w.Root; item != null; item = w.get_NextItem(item))
            {
                Log.Debug("WorkbookItem: {name}, {type}", item.Name, item.Type);
            }
        }

        /// <summary>
        /// Completion is observed through the wait handle in LocalServer, so this callback has
        /// nothing to do.
        /// </summary>
        private static void OnPipeConnected(IAsyncResult result)
        {
        }

        /// <summary>
        /// Each reply is one line, flushed at once so the client receives it without waiting for
        /// the buffer to fill.
        /// </summary>
        private static void SendResponse(string response, StreamWriter writer)
        {
            writer.WriteLine(response);
            writer.Flush();
        }

        /// <summary>
        /// Reads one line. The first read waits 2 seconds; on timeout it forces garbage collection
        /// and finalizers, then waits without limit. Further reads of up to 512 bytes follow until
        /// a chunk ends in '\n' or a read returns 0. A closed pipe yields an empty string, which
        /// LocalServer treats as shutdown. Trailing CR and LF characters are removed.
        /// </summary>
        private static string ReadPipeMessage(PipeStream pipe)
        {
            int timeout = 2000;
            int waits = 0;
            byte[] buffer = new byte[512];
            var readTask = pipe.ReadAsync(buffer, 0, buffer.Length);
            while (!readTask.Wait(timeout))
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (++waits >= 1)
                {
                    timeout = -1;
                }
            }
            int count = readTask.Result;
            StringBuilder message = new StringBuilder();
            while (count > 0)
            {
                message.Append(Encoding.UTF8.GetString(buffer, 0, count));
                if (buffer[count - 1] == '\n')
                {
                    break;
                }
                count = pipe.Read(buffer, 0, buffer.Length);
            }
            return message.ToString().TrimEnd('\r', '\n');
        }

        /// <summary>
        /// Splits a command line into arguments by pulling tokens from StringTokenizer until it
        /// returns null; the list goes to the command-line parser.
        /// </summary>
        private static IEnumerable<string> CommandLineToArgsList(string line)
        {
            StringTokenizer tokenizer = new StringTokenizer(line, false);
            List<string> args = new List<string>();
            string token;
            do
            {
                token = tokenizer.NextToken();
                if (token != null)
                {
                    args.Add(token);
                }
            } while (token != null);
            return args;
        }

        /// <summary>
        /// Serves one named-pipe client. The endpoint's last '\' segment names the pipe, so
        /// "\\.\pipe\sta1" gives "sta1", and the client must connect within 10 seconds. Each line
        /// is a verb, answered with "0" on success, or on failure with the exception's HResult (1
        /// when that is 0). An empty message or shutdown ends the loop without a reply.
        /// </summary>
        public static void LocalServer(ListenOptions opt)
        {
            int lastSlash = opt.Endpoint.LastIndexOf("\\");
            if (lastSlash < 0)
            {
                throw new Exception("Invalid pipe name");
            }
            string pipeName = opt.Endpoint.Substring(lastSlash + 1);
            Log.Information("Starting listen mode on named pipe {0}", pipeName);
            NamedPipeServerStream pipe;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
            // On Windows, only the current user gets full control and SYSTEM may read; the pipe
            // allows one instance, in message mode with 1024-byte buffers.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            PipeSecurity security = new PipeSecurity();
            security.AddAccessRule(new PipeAccessRule(identity.Name, PipeAccessRights.FullControl, AccessControlType.Allow));
            security.AddAccessRule(new PipeAccessRule("SYSTEM", PipeAccessRights.Read, AccessControlType.Allow));
            pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous, 1024, 1024, security);
            }
            else
            {
                // Elsewhere a pipe has neither Windows access rules nor message mode: a byte
                // pipe; requests and replies are lines either way.
                pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 1024, 1024);
            }
            Log.Debug("Waiting for client to connect to the pipe");
            IAsyncResult connectResult = pipe.BeginWaitForConnection(OnPipeConnected, null);
            if (!connectResult.AsyncWaitHandle.WaitOne(10000))
            {
                throw new Exception(Resources.TimeoutWaitingForPipeConnection);
            }
            pipe.EndWaitForConnection(connectResult);
            if (!pipe.IsConnected)
            {
                throw new Exception(Resources.NoPipeConnection);
            }
            Log.Debug("Pipe connection made. Waiting for tasks from client.");
            // Flushed so anything written before the session reaches the console before the first
            // request is served.
            Console.Error.Flush();
            Console.Out.Flush();
            // One writer serves the whole session; SendResponse flushes it after each reply.
            StreamWriter writer = new StreamWriter(pipe);
            bool keepListening = true;
            string impersonationToken = null;
            string impersonatedUser = null;
            while (keepListening)
            {
                string message = ReadPipeMessage(pipe);
                if (string.IsNullOrEmpty(message))
                {
                    Log.Information("Received null message; shutting down");
                    break;
                }
                if (message == shutdown_cmd)
                {
                    Log.Information("Received shutdown message; exiting");
                    break;
                }
                if (message == alive_cmd)
                {
                    SendResponse("0", writer);
                }
                else if (message == version_cmd)
                {
                    // The version goes to standard output; the pipe reply is only "0".
                    Console.WriteLine(FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location).FileVersion);
                    SendResponse("0", writer);
                }
                else
                {
                    string response;
                    try
                    {
                        // initialize is accepted once. It copies only the options that were
                        // supplied into Program.Options, so other values stay as they were. If
                        // InitStatistica fails, the error is still answered and then the loop
                        // ends.
                        if (message.StartsWith(initialize_cmd))
                        {
                            if (statapp != null)
                            {
                                throw new Exception("Received initialization message but Statistica is already initialized");
                            }
                            // Passwords are masked before the message is logged.
                            Log.Information("Received initialization message: [{0}]; initializing Statistica", StaHelpers.MaskCommandLinePasswords(message));
                            message = message.Remove(0, initialize_cmd.Length).Trim();
                            // HelpWriter null keeps the parser from printing help text; opts stays
                            // null when parsing fails, because WithParsed runs only on success.
                            ParserResult<ConcreteCommonOptions> parsed = new Parser(settings => { settings.HelpWriter = null; }).ParseArguments<ConcreteCommonOptions>(CommandLineToArgsList(message));
                            CommonOptions opts = null;
                            parsed.WithParsed(o => { opts = o; });
                            if (opts == null)
                            {
                                throw new COMException("CLI received invalid arguments for initialize command", COMMAND_LINE_PARSE_ERROR);
                            }
                            if (opts.Enterprise)
                            {
                                Program.Options.Enterprise = opts.Enterprise;
                            }
                            if (opts.RequireAdmin)
                            {
                                Program.Options.RequireAdmin = opts.RequireAdmin;
                            }
                            if (opts.Server != null)
                            {
                                Program.Options.Server = opts.Server;
                            }
                            if (opts.Username != null)
                            {
                                Program.Options.Username = opts.Username;
                            }
                            if (opts.Password != null)
                            {
                                Program.Options.Password = opts.Password;
                            }
                            if (opts.StaConfigPath != null)
                            {
                                Program.Options.StaConfigPath = opts.StaConfigPath;
                            }
                            if (opts.AppName != null)
                            {
                                Program.Options.AppName = opts.AppName;
                            }
                            try
                            {
                                InitStatistica();
                                response = "0";
                            }
                            catch
                            {
                                keepListening = false;
                                throw;
                            }
                        }
                        else if (message.StartsWith(run_cmd))
                        {
                            // run initialises the library on first use if initialize was never
                            // sent. Environment variables are expanded across the whole argument
                            // line before parsing, so "%TEMP%\in.sta" reaches the parser as a full
                            // path.
                            if (statapp == null)
                            {
                                InitStatistica();
                            }
                            Log.Information("Received message: [{0}]", message);
                            message = message.Remove(0, run_cmd.Length).Trim();
                            message = Environment.ExpandEnvironmentVariables(message);
                            ParserResult<ListenModeRunOptions> parsed = new Parser(settings => { settings.HelpWriter = null; }).ParseArguments<ListenModeRunOptions>(CommandLineToArgsList(message));
                            ListenModeRunOptions runOpts = null;
                            parsed.WithParsed(o => { runOpts = o; });
                            if (runOpts == null)
                            {
                                throw new COMException("CLI received invalid arguments for the run command", COMMAND_LINE_PARSE_ERROR);
                            }
                            // A working directory given with the run applies only to that run.
                            // Both the process directory and CurrentDirectory are switched, and
                            // both are restored in finally even if the run fails; a collection
                            // then runs to release the run's leftover COM wrappers.
                            string previousDirectory = null;
                            if (!string.IsNullOrEmpty(runOpts.WorkingDir))
                            {
                                runOpts.WorkingDir = Environment.ExpandEnvironmentVariables(runOpts.WorkingDir);
                                if (!Directory.Exists(runOpts.WorkingDir))
                                {
                                    throw new Exception(string.Format("The specified directory does not exist: {0}", runOpts.WorkingDir));
                                }
                                previousDirectory = CurrentDirectory;
                                string newDirectory = runOpts.WorkingDir;
                                Environment.CurrentDirectory = newDirectory;
                                CurrentDirectory = newDirectory;
                                Log.Information("Changed working directory from [{0}] to [{1}]", previousDirectory, runOpts.WorkingDir);
                            }
                            try
                            {
                                Run((RunOptions)runOpts);
                            }
                            finally
                            {
                                if (previousDirectory != null)
                                {
                                    string restoredDirectory = previousDirectory;
                                    Environment.CurrentDirectory = restoredDirectory;
                                    CurrentDirectory = restoredDirectory;
                                    Log.Information("Restored working directory to [{0}]", previousDirectory);
                                }
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                            }
                            response = "0";
                        }
                        else if (message.StartsWith(setenv_cmd))
                        {
                            Log.Information("Received setenv message; setting environment variables: [{0}]", message);
                            message = message.Remove(0, setenv_cmd.Length).Trim();
                            StringReader reader = new StringReader(message);
                            // The argument is a YAML mapping such as "A: x", which sets A. A null
                            // value removes the variable, since SetEnvironmentVariable deletes it
                            // on null. A non-string value throws, after earlier entries have
                            // already been applied.
                            foreach (KeyValuePair<string, object> variable in new DeserializerBuilder().Build().Deserialize<Dictionary<string, object>>(reader))
                            {
                                if (variable.Value is string || variable.Value == null)
                                {
                                    string name = variable.Key;
                                    string value = variable.Value as string;
                                    Log.Information("Setting environment variable {0}={1}", name, value);
                                    Environment.SetEnvironmentVariable(name, value);
                                }
                                else
                                {
                                    throw new Exception(string.Format("Unexpected type in the yaml for setenv: {0}", variable.Value.GetType().ToString()));
                                }
                            }
                            response = "0";
                        }
                        else if (message.StartsWith(setcwd_cmd))
                        {
                            Log.Information("Received setcwd message; setting current working directory [{0}]", message);
                            // Unlike the run option, setcwd changes the directory for the rest of
                            // the session; surrounding quotes are trimmed and variables expanded
                            // first.
                            message = message.Remove(0, setcwd_cmd.Length).Trim().Trim('\'', '"');
                            message = Environment.ExpandEnvironmentVariables(message);
                            if (!Directory.Exists(message))
                            {
                                throw new Exception(string.Format("The specified directory does not exist: {0}", message));
                            }
                            string previousDirectory = Environment.CurrentDirectory;
                            string newDirectory = message;
                            Environment.CurrentDirectory = newDirectory;
                            CurrentDirectory = newDirectory;
                            Log.Information("Changed working directory from [{0}] to [{1}]", previousDirectory, message);
                            response = "0";
                        }
                        else if (message.StartsWith(enterpriselogin_cmd))
                        {
                            // Login requires an initialised library in enterprise mode. Supplied
                            // values are kept in Program.Options, and the credentials go to
                            // SWSInfo, with Resources.AppName used when no application name has
                            // ever been given.
                            Log.Information("Received login message [{0}]", StaHelpers.MaskCommandLinePasswords(message));
                            message = message.Remove(0, enterpriselogin_cmd.Length).Trim();
                            ParserResult<ConcreteCommonOptions> parsed = new Parser(settings => { settings.HelpWriter = null; }).ParseArguments<ConcreteCommonOptions>(CommandLineToArgsList(message));
                            CommonOptions opts = null;
                            parsed.WithParsed(o => { opts = o; });
                            if (opts == null)
                            {
                                throw new COMException("CLI received invalid arguments for the login command", COMMAND_LINE_PARSE_ERROR);
                            }
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            if (!IsEnterprise())
                            {
                                throw new Exception("CLI was not started in Enterprise mode; cannot log in");
                            }
                            if (opts.Server != null)
                            {
                                Program.Options.Server = opts.Server;
                            }
                            if (opts.Username != null)
                            {
                                Program.Options.Username = opts.Username;
                            }
                            if (opts.Password != null)
                            {
                                Program.Options.Password = opts.Password;
                            }
                            if (opts.AppName != null)
                            {
                                Program.Options.AppName = opts.AppName;
                            }
                            string appName = Program.Options.AppName == null ? Resources.AppName : Program.Options.AppName;
                            statapp.SWSInfo(opts.Username, opts.Password, "", opts.Server, "", appName);
                            response = "0";
                        }
                        else if (message.StartsWith(enterpriselogout_cmd))
                        {
                            Log.Information("Received logout message [{0}]", message);
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            if (!IsEnterprise())
                            {
                                throw new Exception("CLI was not started in Enterprise mode; cannot log out");
                            }
                            // Logout passes an empty string for every SWSInfo argument.
                            statapp.SWSInfo("", "", "", "", "", "");
                            response = "0";
                        }
                        else if (message.StartsWith(enterpriseimpersonate_cmd))
                        {
                            Log.Information("Received impersonate message [{0}]", message);
                            // Only one impersonation is held at a time. Asking again for the user
                            // already impersonated, ignoring case, changes nothing; another user
                            // reverts the current token first and then impersonates the new user.
                            string user = message.Remove(0, enterpriseimpersonate_cmd.Length).Trim();
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            if (!IsEnterprise())
                            {
                                throw new Exception("CLI was not started in Enterprise mode; cannot impersonate");
                            }
                            SPCLib.ICssSPC spc = (SPCLib.ICssSPC)statapp.get_Parm2Ex(2040);
                            if (impersonationToken != null)
                            {
                                if (string.Compare(impersonatedUser, user, true) != 0)
                                {
                                    Log.Debug("Was impersonating [{0}], reverting to impersonate as [{1}]", impersonatedUser, user);
                                    spc.RevertToSelf(impersonationToken);
                                    impersonationToken = null;
                                    impersonatedUser = null;
                                }
                                else
                                {
                                    Log.Debug("Already impersonating [{0}], no changes to user context made", impersonatedUser);
                                }
                            }
                            if (impersonationToken == null)
                            {
                                impersonationToken = spc.ImpersonateUser(user);
                                impersonatedUser = user;
                            }
                            response = "0";
                        }
                        else if (message.StartsWith(enterpriserevert_cmd))
                        {
                            // revert throws unless a token is held, then returns to the process
                            // identity and forgets both token and user.
                            Log.Information("Received revert message [{0}]", message);
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            if (!IsEnterprise())
                            {
                                throw new Exception("CLI was not started in Enterprise mode; cannot impersonate");
                            }
                            if (string.IsNullOrEmpty(impersonationToken))
                            {
                                throw new Exception("Cannot revert, not currently impersonating a user");
                            }
                            ((SPCLib.ICssSPC)statapp.get_Parm2Ex(2040)).RevertToSelf(impersonationToken);
                            impersonationToken = null;
                            impersonatedUser = null;
                            response = "0";
                        }
                        else if (message.StartsWith(cache_cmd))
                        {
                            Log.Information("Received cache message [{0}]", message);
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            // The cache key is the argument exactly as typed; an object already
                            // cached under that key is left as it is, and only a warning is
                            // logged.
                            string cachePath = message.Remove(0, cache_cmd.Length).Trim();
                            if (IsEnterprisePath(cachePath, false) && !IsEnterprise())
                            {
                                throw new Exception(string.Format("Cannot cache enterprise object [{0}] because CLI is not in Enterprise mode", cachePath));
                            }
                            COLLECTIONLib.Collection collection = statapp.Collection as COLLECTIONLib.Collection;
                            if (!collection.get_Exists(cachePath))
                            {
                                object cachedObject = OpenDocument(cachePath);
                                collection.Add(cachedObject, cachePath);
                                Log.Information("[{0}] was added to the cache", cachePath);
                            }
                            else
                            {
                                Log.Warning("[{0}] was already in the cache and was not added", cachePath);
                            }
                            response = "0";
                        }
                        else if (message.StartsWith(uncache_cmd))
                        {
                            Log.Information("Received uncache message [{0}]", message);
                            if (statapp == null)
                            {
                                throw new Exception("CLI is not yet initialized");
                            }
                            // The cached object is closed by a late-bound Close and released; a
                            // failing Close is ignored, so the entry is still removed from the
                            // cache.
                            string cachePath = message.Remove(0, uncache_cmd.Length).Trim();
                            COLLECTIONLib.Collection collection = statapp.Collection as COLLECTIONLib.Collection;
                            if (collection.get_Exists(cachePath))
                            {
                                object cachedObject = GetCachedObject(cachePath);
                                try
                                {
                                    cachedObject.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, cachedObject, null);
                                    ComHelper.ComHelper.SafeRelease(ref cachedObject);
                                }
                                catch
                                {
                                }
                                collection.Remove(cachePath);
                                Log.Information("[{0}] was removed from the cache", cachePath);
                            }
                            else
                            {
                                Log.Warning("[{0}] was not in the cache and was not removed", cachePath);
                            }
                            response = "0";
                        }
                        else
                        {
                            throw new Exception("Unrecognized verb passed in the command to CLI in listen mode");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures become a numeric reply: the parse error gives "-9999", and an
                        // exception with HResult 0 gives "1". A dump is written when the option
                        // asks for one or for the listed severe exception kinds.
                        response = (ex.HResult != 0 ? ex.HResult : 1).ToString();
                        StaHelpers.WriteExceptionToStdError(ex);
                        Log.Fatal(ex, "Runtime error:");
                        if (opt.CreateDumpOnException || ex is AccessViolationException || ex is NullReferenceException || ex is OutOfMemoryException || ex is StackOverflowException)
                        {
                            string dumpPath = MiniDump.GetDumpFilePathname("StaCLI");
                            if (MiniDump.MiniDumpToFile(dumpPath))
                            {
                                Log.Error("A dump file has been created at {0}", dumpPath);
                            }
                        }
                    }
                    // Console output is flushed before the reply, so a run's output is complete by
                    // the time the client receives the reply.
                    Console.Out.Flush();
                    Console.Error.Flush();
                    SendResponse(response, writer);
                }
            }
            Console.Out.Flush();
            Console.Error.Flush();
        }

        /// <summary>
        /// Pipe endpoints of the form "\\server\pipe\name" go to LocalServer. Any other endpoint
        /// must be a URI with scheme rabbitmq or sb (Azure Service Bus). The library is
        /// initialised, then one receive queue is served by a single consumer instance until a key
        /// is pressed on the console.
        /// </summary>
        public static void Listen(ListenOptions opt)
        {
            Trace.Assert(opt.Endpoint != null);
            if (opt.Endpoint.StartsWith("\\\\") && opt.Endpoint.ToLower().Contains("\\pipe\\"))
            {
                LocalServer(opt);
                return;
            }
            InitStatistica();
            string scheme = new Uri(opt.Endpoint).Scheme.ToLower();
            bool isRabbitMq = scheme.Equals("rabbitmq");
            bool isServiceBus = scheme.Equals("sb");
            if (!isRabbitMq && !isServiceBus)
            {
                throw new Exception(string.Format(Resources.UnknownMsgBusURI, scheme));
            }
            MassTransit.SeriLogIntegration.SerilogLogger.Use(null, false);
            if (staConsumer == null)
            {
                staConsumer = new StaTaskConsumer(statapp);
            }
            IBusControl busControl = null;
            if (isRabbitMq)
            {
                busControl = Bus.Factory.CreateUsingRabbitMq(cfg =>
                {
                    cfg.Host(new Uri(opt.Endpoint), h => { });
                    cfg.ReceiveEndpoint("Sta_TestSubscriber_Queue", e =>
                    {
                        // A concurrency limit and prefetch of one make the single consumer handle
                        // one message at a time, because it shares the one application object.
                        e.UseConcurrencyLimit(1);
                        e.PrefetchCount = 1;
                        e.Instance(staConsumer);
                    });
                });
            }
            else
            {
                busControl = Bus.Factory.CreateUsingAzureServiceBus(cfg =>
                {
                    IServiceBusHost host = cfg.Host(new Uri(opt.Endpoint), h =>
                    {
                        // Operations against the Service Bus host time out after 5 seconds.
                        h.OperationTimeout = TimeSpan.FromSeconds(5);
                    });
                    cfg.ReceiveEndpoint(host, "Sta_TestSubscriber_Queue", e =>
                    {
                        e.UseConcurrencyLimit(1);
                        e.PrefetchCount = 1;
                        e.Instance(staConsumer);
                    });
                });
            }
            busControl.Start();
            Console.ReadKey();
            busControl.Stop();
        }

        /// <summary>
        /// Captures Console.Out the first time the class is used. While an instance exists, if
        /// Console.Out has been replaced since, a synchronized auto-flushing writer on the real
        /// standard output is installed; Dispose puts the replacement back. Otherwise nothing
        /// changes.
        /// </summary>
        private class StdOutRestorer : IDisposable
        {
            private static TextWriter s_prev_std_out;
            private TextWriter _prev_out;

            static StdOutRestorer()
            {
                s_prev_std_out = Console.Out;
            }

            public StdOutRestorer()
            {
                if (s_prev_std_out != Console.Out)
                {
                    _prev_out = Console.Out;
                    Console.SetOut(TextWriter.Synchronized(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }));
                }
            }

            void IDisposable.Dispose()
            {
                if (_prev_out != null)
                {
                    Console.SetOut(_prev_out);
                }
            }
        }

        /// <summary>
        /// The extension for each output kind, with a leading dot; null or empty turns off export
        /// of that kind.
        /// </summary>
        public class OutputFileFormats
        {
            public string SpreadsheetExtension { get; set; }
            public string GraphExtension { get; set; }
            public string ReportExtension { get; set; }
            public string MacroExtension { get; set; }
        }

        /// <summary>
        /// Passes plain parameters (those that are not YAML, workspace XML or dictionaries) to
        /// scripts: one becomes a string and several become a string array. With none, the argument
        /// is left unset and no guard is created. The guard's set delegate returns true, and its
        /// reset delegate clears the argument to null when given that value.
        /// </summary>
        private class SetScriptArgumentHelper : IDisposable
        {
            private RAIIGuard<bool> guard;

            public SetScriptArgumentHelper(RunOptions opt)
            {
                object oScriptArg = null;
                List<string> arguments = new List<string>();
                for (int i = 0; i < opt.ParametersArray.Length; i++)
                {
                    if (!opt.ParameterIsYAML(i) && !opt.ParameterIsParameterizedWorkspaceXML(i) && !opt.ParameterIsDictionary(i))
                    {
                        arguments.Add(opt.ParametersArray[i]);
                    }
                }
                if (arguments.Count == 1)
                {
                    oScriptArg = arguments[0];
                }
                else if (arguments.Count > 1)
                {
                    oScriptArg = arguments.ToArray();
                }
                if (oScriptArg != null)
                {
                    guard = new RAIIGuard<bool>(() =>
                    {
                        Sta.SetScriptArgument(oScriptArg);
                        return true;
                    }, bResetScriptArgument =>
                    {
                        if (bResetScriptArgument)
                        {
                            Sta.SetScriptArgument(null);
                        }
                    });
                }
            }

            public void Dispose()
            {
                if (guard != null)
                {
                    guard.Dispose();
                }
            }
        }
    }
}
