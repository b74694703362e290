using System;
using System.Collections.Generic;
using CommandLine;
using Statistica;
using Serilog;
using Serilog.Events;
using System.IO;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Statistica.Engine.Application {
  class Program {
    public static int DoubleTolerance = 15;
    public static DirectoryInfo DiffDir = null;
    public static DirectoryInfo myDir = null;
    public static string[] ProgramArgs = new string[0];

    [DllImport("kernel32.dll", SetLastError = true)] static extern int SetErrorMode(int wMode);
    [DllImport("kernel32.dll")] static extern FilterDelegate SetUnhandledExceptionFilter(FilterDelegate lpTopLevelExceptionFilter);

    public static CommonOptions Options { set; get; }


    private static void HandleCommonOptions(CommonOptions opt) {
      LoggerConfiguration configs = new LoggerConfiguration()
        .MinimumLevel.Is(StaHelpers.StaToSerilogLogLevel(opt.LogLevel))
        .Enrich.WithProperty("Machine", Environment.MachineName)
        .Enrich.WithProperty("Process", Process.GetCurrentProcess().Id);

      // console sink
      configs = configs.WriteTo.ColoredConsole(outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{Level}] {Message}{NewLine}{Exception}");

      if (opt.LogFile != null && opt.LogFile.Length > 0) {
        opt.LogFile = Environment.ExpandEnvironmentVariables(opt.LogFile);
        // allow some per process file names:
        opt.LogFile = opt.LogFile.Replace("{PID}", Process.GetCurrentProcess().Id.ToString()).Replace("{TS}", DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

        // async log to file (file is created on demand, 1 GB size limit)
        configs = configs.WriteTo.Async(a => a.DelayedCreateFile(opt.LogFile,
                                                 outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}",
                                                 fileSizeLimitBytes: 1L * 1024 * 1024 *1024 /* 1 GB Max*/));
      }

      if (opt.LogToEventLog || opt.CreateEventLog) {
        bool createSources = opt.CreateEventLog;
        // log fatal events to the "Application" Windows Events Log, so they may be alerted on (Events Log is lossy; not always successful)
        configs = configs.WriteTo.EventLog("Statistica Core",
                                           logName: "Application",
                                           manageEventSource: createSources,
                                           outputTemplate: "{Message}{NewLine}{Exception}",
                                           restrictedToMinimumLevel: LogEventLevel.Fatal);
        // write ALL events to the "Statistica" log in the Event Log
        configs = configs.WriteTo.EventLog("Statistica Core",
                                           logName: "Statistica",
                                           manageEventSource: createSources,
                                           outputTemplate: "{Message}{NewLine}{Exception}");
      }

      if (opt.LogSeq != null && opt.LogSeq.Length > 0) {
        // send to a network Seq structured log server
        configs = configs.WriteTo.Seq(opt.LogSeq);
      }

      if (opt.LogELK != null && opt.LogELK.Length > 0) {
        // send to a network Elasticearch / logstash / kibana structured log server
        configs = configs.WriteTo.Elasticsearch(opt.LogELK);
      }

      // set the global logger
      Log.Logger = configs.CreateLogger();

      FileVersionInfo currentVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
      Log.Information("{0} Version {1}", currentVersionInfo.FileName, currentVersionInfo.FileVersion);
      // Passwords are masked before the command line is logged, since it may carry credentials.
      Log.Information("Command line: {0}", StaHelpers.MaskCommandLinePasswords(String.Join(" ", ProgramArgs)));
      Log.Information("Working directory is {0}", Environment.CurrentDirectory);

      if (!string.IsNullOrEmpty(opt.LogFile)) {
        Log.Information("Logging to file {0}", opt.LogFile);
      }
      if (opt.LogToEventLog || opt.CreateEventLog) {
        Log.Information("Logging to system Event Log");
      }
      if (!string.IsNullOrEmpty(opt.LogSeq)) {
        Log.Information("Logging to Seq server {0}", opt.LogSeq);
      }
      if (!string.IsNullOrEmpty(opt.LogELK)) {
        Log.Information("Logging to ElasticSearch server {0}", opt.LogELK);
      }

      Log.Debug($"Windows desktop heap: {ProcessHelper.DesktopHeap.GetCurrentDesktopHeapSize()} kbytes");
      Log.Verbose("Windows desktop name: " + ProcessHelper.DesktopHeap.GetCurrentDesktopName());
      Log.Verbose("Windows station name: " + ProcessHelper.DesktopHeap.GetCurrentWindowStationName());
    }

    private static void HandleRun(RunOptions opt) {
      try {
        Sta.InitStatistica();
        Sta.Run(opt);
      }
      finally {
        // Cleanup runs even when Init or Run throws, so a partly started library is still
        // released.
        Sta.Cleanup();
      }
    }

    private static RunOptions RunOptionsFromValidateOptions(ValidateOptions opt) {
      var newOpt = new RunOptions {
        CreateDumpOnException    = opt.CreateDumpOnException,
        CreateEventLog           = opt.CreateEventLog,
        InfoText                 = opt.InfoText,
        LogELK                   = opt.LogELK,
        LogFile                  = opt.LogFile,
        LogLevel                 = opt.LogLevel,
        LogSeq                   = opt.LogSeq,
        LogToEventLog            = opt.LogToEventLog,
        MakeImages               = !opt.MakeImagesOff,
        NumberOutputs            = !opt.NumberOutputsOff,
        OverwriteResultsWorkbook = true,
        Password                 = opt.Password,
        RunObjects               = opt.MacrosToRun,
        Server                   = opt.Server,
        ss1                      = true,
        StaConfigPath            = opt.StaConfigPath,
        UseImages                = !opt.UseImagesOff,
        Username                 = opt.Username,
        Enterprise               = opt.Enterprise,
				PreferPNG                = opt.PreferPNG
			};

      // Results are written to a .stw file of the same name as the .stat + some generated outputs
      // We must came up with a name of the X.stat file, create X directory, then tell Sta where to write the result workbook
      string xName = Path.GetFileNameWithoutExtension(opt.MacrosToRun[0]);
      // Given results directory B and c:\A\X.stat, results go to B\X\X.stw and differences to
      // B\X\Difference.stw; only the first macro names them.
      string newResultsDirectory = Path.Combine(opt.ResultsDirectoryPath, xName); // B\X
      if (!Directory.Exists(newResultsDirectory)) Directory.CreateDirectory(newResultsDirectory);
      newOpt.ResultsWorkbook = Path.Combine(newResultsDirectory, xName + ".stw"); // B\X\X.stw

      // Where is the baseline .stw located?
      // Given stat file at c:\A\X.stat, the baseline workbook is the .stw next to it (c:\A\X.stw)
      // with differences in c:\B\X\Difference.stw
      var statFile          = Path.GetFullPath(opt.MacrosToRun[0]); // resolving relative paths requires CWD be the same in this process and its spawned child that ran StAvalidate.exe (c:\A\Branch__Calculations__)
      var extension         = Path.GetExtension(statFile);
      // Replace swaps every occurrence of the extension text, not only the last, so a directory
      // containing ".stat" would also be changed.
      var baselineSTWFile   = statFile.Replace(extension, ".stw");
      newOpt.ValidateSource = baselineSTWFile;

      // determine where to write the 3-column .dif file, make it the same directory as the results workbook for this .stat file (B\X\Difference.stw)
      newOpt.DifferenceWorkbookFileName = Path.Combine(newResultsDirectory, "Difference.stw");
  
      return newOpt;
    }


    private static void HandleMTM(ValidateOptions opt) {
      // Set before the run, because the comparison reads the static tolerance rather than the
      // options.
      DoubleTolerance = opt.DoubleTolerance;
      HandleRun(RunOptionsFromValidateOptions(opt));
    }



    private static bool VerifyFileTypeExists(string sName, string sExtType, bool reportError) {
      if (!ValidExtension(sName, sExtType)) {
        if (reportError) Log.Error("File \"{0}\" is not a valid type of file", sName);
        return false;
      }
      if (!File.Exists(sName)) {
        Log.Error("File \"{0}\" does not exist", sName);
        return false;
      }
      return true;
    }

    private static bool ValidExtension(string sName, string sExtType) {
      return Path.GetExtension(sName).Equals(sExtType, StringComparison.InvariantCultureIgnoreCase);
    }

    private static void HandleCompare(CompareOptions opt) {
      // Checks the extension (case-insensitive) and then existence; a wrong extension is only
      // logged when reportError is true, while a missing file is always logged.
      if (!VerifyFileTypeExists(opt.BaselineWorkbookPath, ".stw", true)) return;
      if (!VerifyFileTypeExists(opt.WorkbookPath, ".stw", true)) return;
      // The files are checked before the library starts, so a bad path returns without
      // initialising it; Cleanup here is skipped if Compare throws.
      DoubleTolerance = opt.DoubleTolerance;
      Sta.InitStatistica();
      Sta.Compare(opt);
      Sta.Cleanup();
    }
    private static void LogOpenDocuments() {
      Log.Debug("Workbooks open: {Spreadsheets}", Sta.Library.Workbooks.Count);
      Log.Debug("Spreadsheets open: {Spreadsheets}", Sta.Library.Spreadsheets.Count);
      Log.Debug("Graphs open: {Spreadsheets}", Sta.Library.Graphs.Count);
      Log.Debug("Macros open: {Macros}", Sta.Library.Macros.Count);
      Log.Debug("Reports open: {Macros}", Sta.Library.Reports.Count);
    }

    private static void HandleListen(ListenOptions opt) {
      try {
        Sta.Listen(opt);
      }
      finally {
        Sta.Cleanup();
      }
    }
    private static void Handle(NoStaOptions opt) {
      Log.Information("Mode without Statistica Library (note startup speed)\nHello {0}!", opt.Msg);
    }

    private static void Handle(IEnumerable<Error> errs) {
      foreach (var e in errs)
        Console.Error.WriteLine("Command line parser error: " + e.Tag.ToString());
    }

    public static void ReportErrors(string s1, string s2, string s3) {
      Log.Error(s1 + "   " + s2 + "   " + s3);
    }

    [STAThread]
    [HandleProcessCorruptedStateExceptions, SecurityCritical]
    static int Main(string[] args) {
      // set up default logger first (write errors and up)
      AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
      ProgramArgs = args;
      Log.Logger = new LoggerConfiguration()
          .MinimumLevel.Error()
          .WriteTo.ColoredConsole(outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss} [{Level}] {Message}{NewLine}{Exception}")
          .CreateLogger();

      try {
        // Only these four verbs are parsed; the NoStaOptions handler is never reached from here.
        var result = Parser.Default.ParseArguments<RunOptions, ValidateOptions, CompareOptions, ListenOptions>(args);
        result.WithParsed<CommonOptions>(o => Options = o);

        // Options is set from whichever verb parsed, since every verb's options derive from
        // CommonOptions; on a parse error it stays null and no handler runs.
        if (Options != null && Options.DesktopHeapKB > 0) {
          // spawn a process with the desired heap size (Due to limitations of .NET and the OS)
          int desktopKB = Options.DesktopHeapKB;
          Options.DesktopHeapKB = 0;
          // The child gets the same options with DesktopHeapKB reset to 0, so it runs the work
          // itself instead of spawning again; its exit code becomes this process's exit code.
          return SpawnNewInstance(desktopKB, CommandLineHelpers.CommandLineToString(Options));
        }

        // Logging is configured before any verb handler, so handlers log through the full sink set
        // rather than the errors-only console logger made at startup.
        if (Options != null) HandleCommonOptions(Options);

        result
         .WithParsed<RunOptions>(o => HandleRun(o))
         .WithParsed<ValidateOptions>(o => HandleMTM(o))
         .WithParsed<CompareOptions>(o => HandleCompare(o))
         .WithParsed<ListenOptions>(o => HandleListen(o))
        ;

      }
      catch (Exception e) { // log all unhandled exceptions
        StaHelpers.WriteExceptionToStdError(e);       // for stderr capture
        Log.Fatal(e, "Runtime error:");           // as fiull exception in log file
        // Options is dereferenced here, so an exception thrown before parsing set it would fault
        // inside this handler.
        if (Options.CreateDumpOnException ||
            e is AccessViolationException ||          // always dump these, they could be serious problems with code or .RES resource files
            e is NullReferenceException ||
            e is OutOfMemoryException ||
            e is StackOverflowException
           ) {
          string fileName = MiniDump.GetDumpFilePathname("StaCLI");
          if (MiniDump.MiniDumpToFile(fileName))
            Log.Error("A dump file has been created at {0}", fileName);
        }

        Log.CloseAndFlush();
        DisableCrashPrompt();
        // The exception's HResult becomes the process exit code, so callers see a nonzero code for
        // failures.
        return e.HResult;
      }

      Log.CloseAndFlush();
      // Handlers report failure through Environment.ExitCode; it is returned after the logs are
      // flushed.
      return Environment.ExitCode;
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args) {
      Exception e = (Exception)args.ExceptionObject;
      StaHelpers.WriteExceptionToStdError(e);       // for stderr capture
      // At startup the logger only writes errors, so this still logs; the console fallback covers
      // a logger with no Fatal level enabled.
      if (Log.IsEnabled(LogEventLevel.Fatal))           // as fiull exception in log file
        Log.Fatal(e, "Unhandled exception detected:");
      else Console.WriteLine("Unhandled exception detected: " + e.ToString());
      string fileName = MiniDump.GetDumpFilePathname("StaCLI");
      if (MiniDump.MiniDumpToFile(fileName)) {
        // Information is off in the startup logger, which only writes Error and above, so the dump
        // path then goes to the console.
        if (Log.IsEnabled(LogEventLevel.Information))
          Log.Information("A dump file has been created at {0}", fileName);
        else Console.WriteLine($"A dump file has been created at {fileName}");
      }
      // Only a terminating exception flushes logs and suppresses the crash prompt; otherwise the
      // process keeps running and its logger stays open.
      if (args.IsTerminating) {
        Log.CloseAndFlush();
        DisableCrashPrompt();
      }
    }

    #region Windows Task Manager handling when the application crashes from an exception
    private static int TempReturnCode = 0;

    public delegate bool FilterDelegate(Exception ex);

    /// <summary>
    /// STOP windows from creating annoying "PROGRAM HAS STOPPED WORKING" that does not react to 
    /// the missing tasks and always must be manually service-killed even after expiration.
    /// (Code works fine, but dialog kills the calling OS process altogether, even if the calling process is the TaskManager)
    /// </summary>
    public static void DisableCrashPrompt() {
      // Captured before the filter is installed, because the filter runs at crash time when only
      // static state is reliable.
      TempReturnCode = Environment.ExitCode;
      // Outside Windows there is no crash dialog to suppress, and the filter delegate, which
      // takes an Exception, cannot be marshalled there.
      if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;

      // The filter returns true so the process ends without the crash dialog, with ExitCode
      // restored from the value captured above.
      SetUnhandledExceptionFilter(ex => {
        // This _should_ mean that the ExitCode is set to the TempReturnCode.
        Environment.ExitCode = TempReturnCode;
        return true;     // We catch the exception, to make sure the "app crash" dialog doesn't appear.
      });

      // This suppresses the "app crash" message, this applies to this app and all child processes ...
      SetErrorMode(SetErrorMode(0) | 2);
    }

    #endregion

    static int SpawnNewInstance(int desktopHeapKB, string sCommandLine) {
      var pStarter = new ProcessHelper.ProcessRunner(
        Process.GetCurrentProcess().MainModule.FileName,
        sCommandLine,
        desktopHeapKB,
        Console.Out,
        Console.Error
      );
      return pStarter.Run();
    }
  }
}
