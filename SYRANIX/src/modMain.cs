/*
 * Runs a command-line copy of one Enterprise object from a source database to a destination
 * database, or opens the window form instead. Main first gets its settings from ParseCommandLine
 * and stores the logging settings in the global modLogging fields. It then either shows the form,
 * starts a new copy of the program in GUI mode, or connects to both databases and hands the chosen
 * object to a CSourceItems instance that validates and copies it. Every step writes to one
 * CLogger, whose text goes to the log file or the console at the end. The process exit code is 0
 * only when the copy reports success.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TalreRix;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SYRANIX
{
    internal static class modMain
    {
        /// <summary>
        /// Detaches the process from its console so the form in GUI mode runs without a console
        /// window attached.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool FreeConsole();
    
        /// <summary>
        /// Builds the command line for a GUI-mode relaunch by dropping the program path and putting
        /// "/interactive" in front of the rest. For example, the arguments "C:\x\SYRANIX.exe /S 5",
        /// when the process name is SYRANIX, give num1 = 1 and count = 2, and the result is
        /// "/interactive /S 5".
        /// </summary>
        public static string GetGuiModeCommandLineArgs()
        {
            string[] strArray = Environment.GetCommandLineArgs();
            int num1 = 0;
            int count = strArray.Length;
            // Skips the first argument only when it contains the current process name, so the
            // program path is not passed on as an argument of its own.
            if (count > 0 && strArray[0].Contains(Process.GetCurrentProcess().ProcessName))
            {
                ++num1;
                --count;
            }

            // The remaining arguments are joined with single spaces as they stand.
            return string.Join(" ", new string[2]
            {
                "/interactive",
                string.Join(" ", strArray, num1, count)
            });
        }

        /// <summary>
        /// Single-threaded apartment state is set because the same entry point can show a Windows
        /// Forms dialog.
        /// </summary>
        [STAThread]
        public static void Main()
        {

            // One logger gathers every message of the run, from both the success path and the
            // error path. Its text is written out once, at the end.
            CLogger log = new CLogger(null);
            // Both managers start as null. If a connection fails, the exception goes to the outer
            // catch before any copy work is done.
            ObjectManager objMgrSource = null;
            ObjectManager objMgrDest = null;

            try
            {
                // This flag is reused twice: first to record whether the requested approval type
                // was found on the destination, then, after a reset, to record whether a matching
                // object was found in the source folder.
                bool redirect = false; 
                object enterpriseObject = null;
                // ParseCommandLine runs inside the try, so a value that cannot be converted (for
                // example INCLUDE_DATA=maybe) reaches the outer catch and sets exit code -1.
                CommandLineOptions options = ParseCommandLine();

                // The globals are set before any other work, so the rest of the run sees the
                // chosen log path, debug setting and audit reason.
                modLogging.g_LogPath = options.sLogPath;
                modLogging.g_DebugLogging = options.bDebugLogging;
                modLogging.g_AuditLoggingReason = options.sAuditLoggingReason;
                // If we need to run in a GUI mode, simply invoke like that and exit
                if (options.bRunGUIMode)
                {
                    FreeConsole();
                    Application.EnableVisualStyles();
                    // ShowDialog blocks until the form is closed, and Main then returns without
                    // doing any copy work.
                    Application.DoEvents();
                    var mainForm = new frmMain();
                    mainForm.ShowDialog();
                    return;
                }
                else if (options.bRelaunchGUIMode)
                {
                    // If the user switches between console and GUI, then the first initialized CLR environment must have the same setting - so in this case, start the application again in GUI mode
                    ProcessHelper.PROCESS_INFORMATION procInfo = new ProcessHelper.PROCESS_INFORMATION();
                    // The child process gets the same executable, the rebuilt argument string and
                    // the current directory. This process does not wait for it and returns at
                    // once; the success flag is not used.
                    ProcessHelper.STARTUPINFO startupInfo = new ProcessHelper.STARTUPINFO();
                    bool success = ProcessHelper.CreateProcess(Process.GetCurrentProcess().MainModule.FileName, GetGuiModeCommandLineArgs(), IntPtr.Zero, IntPtr.Zero, false, 8u,
                                                               IntPtr.Zero, Environment.CurrentDirectory, ref startupInfo, out procInfo);
                    return;
                }

                // Operators.CompareString with a text compare treats a null string as equal to "",
                // so a missing or empty source connection, destination connection or object path
                // all lead to the help text with no further work.
                if (Operators.CompareString(options.sSourceConnectionString, "", true) == 0 || Operators.CompareString(options.sDestConnectionString, "", true) == 0 || Operators.CompareString(options.sSourceObject, "", true) == 0)
                {
                    ShowConsoleHelp();
                    return;
                }

                // Connect to both database
                try
                {
                    // The source is connected before the destination. A failure is rethrown with a
                    // prefix that names which side failed, and only the inner message is kept.
                    objMgrSource = SYRANIX.modSupport.ConnectToEnterprise(options.sSourceConnectionString, options.sSourceUID, options.sSourcePWD);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception sourceEx = ex;
                    throw new Exception("Error connecting to source database: " + sourceEx.Message);
                }

                try
                {
                    objMgrDest = SYRANIX.modSupport.ConnectToEnterprise(options.sDestConnectionString, options.sDestUID, options.sDestPWD);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception destEx = ex;
                    throw new Exception("Error connecting to destination database: " + destEx.Message);
                }

                // The copy engine gets both managers and is set up with the parsed switches.
                // CommandLineMode marks this as a run with no form.
                CSourceItems sourceItems = new CSourceItems(objMgrSource, objMgrDest, null);
                sourceItems.Logger = log;
                sourceItems.CommandLineMode = true;
                sourceItems.GetLatestApproved = options.bTransferLatestApproved;
                sourceItems.AutoApprove = options.bAutoApprove;
                sourceItems.FailIfNoApproved = options.bFailIfNoApproved;
                sourceItems.AlwaysUpdateACL = options.bUpdateACL;
                sourceItems.RemoveMissingAccountsFromDestination = options.bRemoveMissingAccounts;
                sourceItems.ForceUpdate = options.bForceUpdate;
                // An approval type is chosen only when both latest-approved transfer and
                // auto-approve are on. In every other case sourceItems.ApprovalType is left as it
                // is.
                if (sourceItems.GetLatestApproved && sourceItems.AutoApprove)
                {
                    if (Operators.CompareString(options.sApprovalType, "", true) != 0)
                    {
                        // The requested name is matched without regard to case against the
                        // destination's approval type names, and the destination's own spelling
                        // replaces it. For example, "qa" becomes "QA" when the destination lists
                        // "QA". With no match, or with no APPROVAL_TYPE given, the first name in
                        // the destination list is used.
                        string[] allApprovalTypeName = modSupport.GetAllApprovalTypeName(objMgrDest);
                        for (int index = 0; index < allApprovalTypeName.Length; ++index)
                        {
                            string value = allApprovalTypeName[index];
                            if (options.sApprovalType.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                            {
                                options.sApprovalType = value;
                                redirect = true;
                                break;
                            }
                        }
                        if (!redirect)
                            options.sApprovalType = modSupport.GetAllApprovalTypeName(objMgrDest)[0];
                    }
                    else
                    {
                        options.sApprovalType = modSupport.GetAllApprovalTypeName(objMgrDest)[0];
                    }
                    sourceItems.ApprovalType = options.sApprovalType;
                }

                try
                {
                    // Reset here because the approval-type loop above may have left the flag true.
                    // A leftover true would skip the direct lookup further down.
                    redirect = false;

					try
					 {
                         // Splits the path at its last forward or back slash. For example,
                         // "/Folder A/Workspace.sdm" gives index 9, folder "/Folder A" and name
                         // "Workspace.sdm". With no slash, the index is -1 and Substring throws.
                         // The inner catch takes that exception, and the direct Monitors lookup
                         // below is used.
                         var reverseIndex = options.sSourceObject.LastIndexOfAny("\\/".ToCharArray());
                         string sourceFolder = options.sSourceObject.Substring(0, reverseIndex);
                         string name = options.sSourceObject.Substring(reverseIndex + 1);
                         log.AddToLog("Source folder: " + sourceFolder, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                         log.AddToLog("Source item: " + name, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                         if (Operators.CompareString(options.sSourceObjectType, "", true) != 0)
                            log.AddToLog("Specified source object type: " + options.sSourceObjectType, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                        // When the folder is missing, redirect stays false, so the object is
                        // looked up by its full path in the Monitors collection after this block.
                        var folder = objMgrSource.FindFolder(sourceFolder);
                        if (folder==null)
						 {
                            log.AddToLog("Could not find folder, will try to retrieve analysis configuration directly", CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
                            redirect = false;
						 }
						else
						 {
                             // Find can return a single object or an array of objects that share
                             // the name. When it returns an array, the element is chosen by its
                             // type name.
                             enterpriseObject = RuntimeHelpers.GetObjectValue(folder.Find(name, 0));
                             if (enterpriseObject !=null)
                             {
                                 // The elements are checked in array order, and the first one
                                 // whose type name fits OBJECT_TYPE is used. For example, with
                                 // OBJECT_TYPE=report, the first element of type OutputMonitor is
                                 // taken. When nothing fits, redirect stays false and the direct
                                 // Monitors lookup is used.
                                 if (enterpriseObject is object[])
                                 {
                                     foreach (var element in (Array)enterpriseObject)
                                     {
                                         var typeString = Versioned.TypeName(element);
                                         if (Operators.CompareString(typeString, "OutputMonitor", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "report", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "ExternalProfile", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "data", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "StandardProfile", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "dataentry", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "SVBProfile", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "svbdata", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "Characteristic", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "char", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "Label", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "label", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "StandardProfileSequence", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "sequence", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "Taskset", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "taskset", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "Dashboard", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "dashboard", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "BinaryDocument", true) == 0)
                                         {
                                             if (Operators.CompareString(options.sSourceObjectType, "document", true) == 0)
                                                 redirect = true;
                                         }
                                         else if (Operators.CompareString(typeString, "Monitor", true) == 0)
                                         {
                                             // A Monitor element is taken when OBJECT_TYPE is
                                             // empty, is "analysis", or is none of the names in
                                             // this list. This makes it the choice whenever no
                                             // other known type was asked for. The switch can
                                             // compare case-sensitively because ParseCommandLine
                                             // already lowered the value.
                                             bool flag = false;
                                             switch (options.sSourceObjectType)
                                             {
                                                 case "report":
                                                 case "data":
                                                 case "dataentry":
                                                 case "char":
                                                 case "label":
                                                 case "sequence":
                                                 case "taskset":
                                                 case "dashboard":
                                                 case "document":
                                                     flag = true;
                                                     break;
                                             }
                                             if (Operators.CompareString(options.sSourceObjectType, "", true) == 0 || Operators.CompareString(options.sSourceObjectType, "analysis", true) == 0 || !flag)
                                                 redirect = true;
                                         }
                                         // Stops at the first match so that a later element with
                                         // the same type cannot replace it.
                                         if (redirect)
                                         {
                                             enterpriseObject = RuntimeHelpers.GetObjectValue(element);
                                             break;
                                         }
                                     }
                                 }
                                 else
                                     redirect = true;
                             }
                             else
                             {
                                 log.AddToLog("Could not find folder, will try to retrieve analysis configuration directly", CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
                             }
						 }
                    }
                    catch(Exception ex)
                    {
                        // Any failure while searching the folder is recorded and cleared, not
                        // rethrown, so the direct lookup below still gets its chance.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

					// The fallback treats the whole ENTERPRISE_OBJECT value as a key of the
					// source's Monitors collection. A failure here is rethrown with the object
					// path and without the inner message.
					if (!redirect)
                        enterpriseObject = RuntimeHelpers.GetObjectValue(objMgrSource.Monitors.get_Item(options.sSourceObject));
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex1 = ex;
                    throw new Exception("Error retrieving the Enterprise object: " + options.sSourceObject);
                }

                // The logger is told which object the following messages concern before the
                // transfer settings are logged.
                log.CurrentItemObject = RuntimeHelpers.GetObjectValue(enterpriseObject);
                log.AddToLog("INCLUDE_CONNECTION_OBJECTS=" + Conversions.ToString(options.bIncludeConnectionObjects), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                log.AddToLog("INCLUDE_DATA_OBJECTS=" + Conversions.ToString(options.bIncludeDataObjects), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                log.AddToLog("INCLUDE_DEPENDENT_OBJECTS=" + Conversions.ToString(options.bIncludeDependentObjects), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                // The include switches are copied onto the engine only now, after the object is
                // found, and just before items are added.
                sourceItems.CopyConnectionObjects = options.bIncludeConnectionObjects;

                sourceItems.CopyDataObjects = options.bIncludeDataObjects;
                sourceItems.PerformValidation = options.bPerformValidation;

                if (options.bIncludeDependentObjects)
                {
                    // FullPath is read by late binding because enterpriseObject is only typed as
                    // object. Which concrete type it has depends on the branch that found it.
                    log.AddToLog(Operators.ConcatenateObject(Operators.ConcatenateObject("SettingDependentObjects(", NewLateBinding.LateGet(enterpriseObject, null, "FullPath", new object[0], (string[])null, (Type[])null, (bool[])null)), ")").ToString(), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                    // Dependencies are selected before the object itself is added with AddItem.
                    sourceItems.SelectDependentObjects(RuntimeHelpers.GetObjectValue(enterpriseObject));
                }
                sourceItems.AddItem(RuntimeHelpers.GetObjectValue(enterpriseObject));

                bool copied = false;
                if (options.bPerformValidation)
                {
                    log.AddToLog("Validating selections", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                    // When validation fails, nothing is copied and the exception goes to the outer
                    // catch, which logs the failure and sets exit code -1.
                    if (sourceItems.ValidateSelections(null))
                        copied = sourceItems.PerformCopy(null);
                    else
                    {
                        throw new Exception("Unable to validate the selections.");
                    }
                }
                else
                {
                    log.AddToLog("Skipping Validation and calling CSourceItems.PerformCopy()", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                    // With validation turned off, PerformCopy runs directly. Its return value
                    // alone decides success.
                    copied = sourceItems.PerformCopy(null);
                }

                string resultMessage;
                if (copied)
                    resultMessage = "The Enterprise object(s) were copied successfully.";
                else
                {
                    resultMessage = "A failure occurred transferring the Enterprise object(s).";
                }
                log.CurrentItemObject = RuntimeHelpers.GetObjectValue(enterpriseObject);
                log.AddToLog(resultMessage, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                // With a log path, only the one-line result goes to the console and the full log
                // goes to the file. Without one, the full log text is printed to the console.
                if (Operators.CompareString(modLogging.g_LogPath, "", true) != 0)
                {
                    Console.WriteLine(resultMessage);

                    try
                    {
                        // StreamWriter with a path creates the file or overwrites an existing one,
                        // so each run replaces the previous log. The directories must already
                        // exist.
                        StreamWriter file = new StreamWriter(modLogging.g_LogPath);
                        file.Write(log.GetLogText());
                        file.Close();
                    }
                    catch (Exception ex)
                    {
                        // A log file that cannot be written is reported on the console but does
                        // not change the exit code.
                        ProjectData.SetProjectError(ex);
                        Exception fileEx = ex;
                        Console.WriteLine("Could not write to log file: " + modLogging.g_LogPath);
                        Console.WriteLine(fileEx.Message);
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    Console.WriteLine(log.GetLogText());
                }

                // The exit code is set and Main returns, so the finally block below runs and the
                // analysis application is shut down on every exit path from here.
                if (copied)
                    Environment.ExitCode = 0;
                else
                {
                    // A failed copy that threw no exception still ends with -1, the same code the
                    // outer catch uses.
                    Environment.ExitCode = -1;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                // Every exception that reaches here, including the wrapped connection, lookup and
                // validation errors, is reported with the same leading text as a failed copy.
                string errorMessage = "A failure occurred transferring the Enterprise object(s).  " + ex1.Message;
                log.AddToLog(errorMessage, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
                // The stack trace is added only with DEBUG or DEBUG_LOGGING turned on.
                if (modLogging.g_DebugLogging)
                    log.AddToLog(ex1.StackTrace, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);

                // Same output rule as the success path: the short message goes to the console and
                // the full log to the file when a log path is set.
                if (Operators.CompareString(modLogging.g_LogPath, "", true) != 0)
                {
                    Console.WriteLine(errorMessage);
                    try
                    {
                        StreamWriter file = new StreamWriter(modLogging.g_LogPath);
                        file.Write(log.GetLogText());
                        file.Close();
                    }
                    catch (Exception ex2)
                    {
                        ProjectData.SetProjectError(ex2);
                        Exception fileEx = ex2;
                        Console.WriteLine("Could not write to log file: " + modLogging.g_LogPath);
                        Console.WriteLine(fileEx.Message);
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    Console.WriteLine(log.GetLogText());
                }

                Environment.ExitCode = -1;
                ProjectData.ClearProjectError();
            }
            finally
            {
                try
                {
                    // Runs on every path, including the GUI and help returns, where _StatApp is
                    // normally still null. The process ID is read before Quit because the
                    // reference is dropped right after.
                    if (modSupport._StatApp != null)
                    {
                        int statAppPid = modSupport._StatApp.ProcessID;
                        modSupport._StatApp.Quit();
                        modSupport._StatApp = null;
                        // The reference is released and finalizers are run before the process is
                        // checked. If the process has not exited by then, it is killed.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // GetProcessById throws when no process has that ID any more. The catch
                        // below absorbs that along with any other cleanup error, so cleanup never
                        // changes the exit code.
                        Process p = Process.GetProcessById(statAppPid);
                        if (p != null && !p.HasExited)
                            p.Kill();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Prints the usage text when a required setting is missing. It only writes to the console
        /// and leaves the exit code as it is.
        /// </summary>
        public static void ShowConsoleHelp()
        {
            Console.WriteLine("SYRANIX ENTERPRISE_OBJECT [OBJECT_TYPE] SOURCE_CONNECTION [SOURCE_UID] [SOURCE_PWD] DEST_CONNECTION [DEST_UID] [DEST_PWD] [LOGFILE] [INCLUDE_DEPENDENT_OBJECTS] [INCLUDE_CONNECTION_OBJECTS] [TRANSFER_LATEST_APPROVED]");
            Console.WriteLine();
            Console.WriteLine("ENTERPRISE_OBJECT=full-enterprise-path");
            Console.WriteLine("  Full enterprise path name of the enterprise object to copy.");
            Console.WriteLine();
            Console.WriteLine("OBJECT_TYPE=analysis");
            Console.WriteLine("  Specifices the ENTERPRISE_OBJECT object type.  Only used if the folder contains multiple objects with the same name.  Defaults to analysis.");
            Console.WriteLine("  Possible values: analysis, data, dataentry, report, char, label, sequence, taskset, dashboard, document.");
            Console.WriteLine();
            Console.WriteLine("SOURCE_CONNECTION=source-connection-string");
            Console.WriteLine("  ODBC connection string of the source Enterprise database.");
            Console.WriteLine();
            Console.WriteLine("SOURCE_UID=source_Enterprise_admin_username");
            Console.WriteLine("  Enterprise administrator account on source system; If blank, then will use integrated authentication");
            Console.WriteLine();
            Console.WriteLine("SOURCE_PWD=source_Enterprise_admin_pwd");
            Console.WriteLine("  Enterprise administrator account password on source system");
            Console.WriteLine();
            Console.WriteLine("DEST_CONNECTION=dest-connection-string");
            Console.WriteLine("  REQUIRED: ODBC connection string of the destination Enterprise database ");
            Console.WriteLine();
            Console.WriteLine("DEST_UID=dest_Enterprise_admin_username");
            Console.WriteLine("  Enterprise administrator account on destination system");
            Console.WriteLine();
            Console.WriteLine("DEST_PWD=dest_Enterprise_admin_pwd");
            Console.WriteLine("  Enterprise administrator account password on destination system ");
            Console.WriteLine();
            Console.WriteLine("LOGFILE=full-logfile-path");
            Console.WriteLine("  Include full path and file name.  Any specified directories must already exist");
            Console.WriteLine();
            Console.WriteLine("INCLUDE_DEPENDENT_OBJECTS=1-or-0");
            Console.WriteLine("  0 will copy just the object itself, 1 will copy the object and all dependencies (with possible exception of database connections, which is controlled with INCLUDE_CONNECTION_OBJECTS). Defaults to 1 (include dependent objects) if not specified ");
            Console.WriteLine();
            Console.WriteLine("INCLUDE_CONNECTION_OBJECTS=1-or-0");
            Console.WriteLine("  If the INCLUDE_DEPENDENT_OBJECTS setting indicates to include dependent objects, then this setting controls if database connections are to be included or not if there is already a database connection in the destination. 1 will include dependent database connections, 0 will not include dependent database connections if there is already one on the destination system. The default is 0 (do not include dependent database connection objects)");
            Console.WriteLine();
            Console.WriteLine("TRANSFER_LATEST_APPROVED=1-or-0");
            Console.WriteLine("  1 will transfer the \"latest approved\" version; 0 will transfer the latest version, approved or not. The default is 1, transferring the \"latest approved\" version.  ");
            Console.WriteLine();
            Console.WriteLine("FAIL_IF_NO_APPROVED=1-or-0");
            Console.WriteLine("  If TRANSFER_LATEST_APPROVED is enabled and an approved revision of the document does not exist an error will be generated. The default is 0, transferring the \"latest\" version when an approved version is not present.  ");
            Console.WriteLine();
            Console.WriteLine("UPDATE_ACL=1-or-0");
            Console.WriteLine("  If UPDATE_ACL is enabled then the ACL permissions on the destination object will be set to the permissions on the source object.  Accounts not found in the destination system will not be added.  The default is 0.");
            Console.WriteLine();
            Console.WriteLine("REMOVE_MISSING_ACCOUNTS=1-or-0");
            Console.WriteLine("  If UPDATE_ACL is enabled then accounts not found in the source ACL permissions will be removed from the destination object permissions.");
            Console.WriteLine();
            Console.WriteLine("PERFORM_VALIDATION=1-or-0");
            Console.WriteLine("  If PERFORM_VALIDATION is false then the validation phase is skipped before attempting to transfer the objects.  By default this option is disabled.");
            Console.WriteLine();
            Console.WriteLine("AUDIT_LOG_REASON=\"Type reason here\"");
            Console.WriteLine("  If the audit logging is enabled and configured to prompt for a reason the AUDIT_LOG_REASON value is used when updating objects.");
            Console.WriteLine();
            Console.WriteLine("Return code");
            Console.WriteLine("  return code of 0 means no errors, return code of non-zero means errors. Information written both to specified log file and to stdout.");
            Console.WriteLine();
            Console.WriteLine("Example usage:");
            Console.WriteLine("  The following will copy the workflow \"/Folder A/Workspace1.sdm\" from enterprise instance defined by ODBC connection \"server1\" to enterprise instance defined by \"server2\". It will not overwrite existing database connection objects, and will copy the latest versions.");
            Console.WriteLine();
            Console.WriteLine("SYRANIX SOURCE_CONNECTION=\"DSN=server1;UID=sa;PWD=blah\" SOURCE_UID=Admin SOURCE_PWD=abcdef DEST_CONNECTION=\"DSN=server2;uid=sa;PWD=blah\" DEST_UID=Admin DEST_PWD=abcdef LOGFILE=c:\\logs\\copy_report.txt ENTERPRISE_OBJECT=\"/Folder A/Workspace.sdm\" INCLUDE_CONNECTION_OBJECTS=0 TRANSFER_LATEST_APPROVED=0");
        }

        // parse command line parameters into options
        private static CommandLineOptions ParseCommandLine()
        {
            // Every setting starts at the field default in CommandLineOptions. Only the arguments
            // that appear change them.
            CommandLineOptions result = new CommandLineOptions();
            string optionName = "";
            // With exactly one argument, the parsing loop is skipped. GUI mode runs directly if
            // that argument is "/interactive" in any case; otherwise a GUI relaunch is requested.
            if (Environment.GetCommandLineArgs().Length == 1)
            {
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(null, typeof(Strings), "LCase", new object[] { Environment.GetCommandLineArgs().GetValue(0) }, null, null, null), "/interactive", true))
                    result.bRunGUIMode = true;
                else
                {
                    result.bRelaunchGUIMode = true;
                }
                return result;
            }

            // The loop also sees the program path. It has no "=", so it falls to the else branch
            // and only clears optionName.
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.Contains("="))
                {
                    optionName = "";
                    // The split happens only at the first "=", so values may contain "="
                    // themselves. For example, SOURCE_CONNECTION=DSN=server1;UID=sa gives the name
                    // SOURCE_CONNECTION and the value "DSN=server1;UID=sa".
                    string[] args = arg.Split(new char[] { '=' }, 2);
                    if (args.Length == 2)
                    {
                        // Option names are upper-cased and then compared without case. Names that
                        // are not listed are ignored without any message.
                        string optionNameUpper = Strings.UCase(args[0]);
                        if (Operators.CompareString(optionNameUpper, "ENTERPRISE_OBJECT", true) == 0)
                            result.sSourceObject = args[1];
                        else if (Operators.CompareString(optionNameUpper, "SOURCE_CONNECTION", true) == 0)
                            result.sSourceConnectionString = args[1];
                        else if (Operators.CompareString(optionNameUpper, "DEST_CONNECTION", true) == 0)
                            result.sDestConnectionString = args[1];
                        else if (Operators.CompareString(optionNameUpper, "SOURCE_UID", true) == 0)
                            result.sSourceUID = args[1];
                        else if (Operators.CompareString(optionNameUpper, "SOURCE_PWD", true) == 0)
                            result.sSourcePWD = args[1];
                        else if (Operators.CompareString(optionNameUpper, "DEST_UID", true) == 0)
                            result.sDestUID = args[1];
                        else if (Operators.CompareString(optionNameUpper, "DEST_PWD", true) == 0)
                            result.sDestPWD = args[1];
                        else if (Operators.CompareString(optionNameUpper, "LOGFILE", true) == 0)
                            result.sLogPath = args[1];
                        else if (Operators.CompareString(optionNameUpper, "INCLUDE_CONNECTION_OBJECTS", true) == 0)
                            result.bIncludeConnectionObjects = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "INCLUDE_DATA_OBJECTS", true) == 0 || Operators.CompareString(optionNameUpper, "INCLUDE_DATACONFIG_OBJECTS", true) == 0 ||
                                 Operators.CompareString(optionNameUpper, "INCLUDE_DATACONFIGURATION_OBJECTS", true) == 0 || Operators.CompareString(optionNameUpper, "INCLUDE_DATA", true) == 0)
                        {
                            // Turning data objects off also turns connection objects off. The
                            // result depends on order: an INCLUDE_CONNECTION_OBJECTS=1 that comes
                            // later sets it back to true.
                            result.bIncludeDataObjects = Conversions.ToBoolean(args[1]);
                            if (!result.bIncludeDataObjects)
                                result.bIncludeConnectionObjects = false;
                        }
                        else if (Operators.CompareString(optionNameUpper, "TRANSFER_LATEST_APPROVED", true) == 0)
                            result.bTransferLatestApproved = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "FAIL_IF_NO_APPROVED", true) == 0)
                            result.bFailIfNoApproved = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "AUTO_APPROVE", true) == 0)
                            result.bAutoApprove = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "APPROVAL_TYPE", true) == 0)
                            result.sApprovalType = args[1];
                        else if (Operators.CompareString(optionNameUpper, "FORCE_UPDATE", true) == 0)
                            result.bForceUpdate = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "INCLUDE_DEPENDENT_OBJECTS", true) == 0)
                            result.bIncludeDependentObjects = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "PERFORM_VALIDATION", true) == 0)
                            result.bPerformValidation = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "DEBUG", true) == 0 || Operators.CompareString(optionNameUpper, "DEBUG_LOGGING", true) == 0)
                            result.bDebugLogging = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "UPDATE_ACL", true) == 0)
                            result.bUpdateACL = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "REMOVE_MISSING_PERMISSIONS", true) == 0 || Operators.CompareString(optionNameUpper, "REMOVE_MISSING_ACCOUNTS", true) == 0)
                            result.bRemoveMissingAccounts = Conversions.ToBoolean(args[1]);
                        else if (Operators.CompareString(optionNameUpper, "AUDIT_LOG_REASON", true) == 0)
                            result.sAuditLoggingReason = args[1];
                        else if (Operators.CompareString(optionNameUpper, "OBJECT_TYPE", true) == 0)
                            result.sSourceObjectType = args[1].ToLower().Trim();
                    }
                }
                else
                {
                    // optionName carries a pending "/S" or "/C" from the previous argument, so the
                    // argument right after it is read as that option's value. For example, "/S 42"
                    // sets nSessionId to 42. A value that is not numeric makes ToLong throw.
                    if (Operators.CompareString(optionName, "/S", true) == 0)
                    {
                        result.nSessionId = Conversions.ToLong(arg);
                        optionName = "";
                    }
                    else if (Operators.CompareString(optionName, "/C", true) == 0)
                    {
                        result.sConnStr = arg;
                        optionName = "";
                    }
                    else if (Operators.CompareString(Strings.LCase(arg), "/interactive", true) == 0)
                        result.bRunGUIMode = true;
                    else if (Operators.CompareString(Strings.UCase(arg), "/S", true) == 0 || Operators.CompareString(Strings.UCase(arg), "/C", true) == 0)
                    {
                        // Seeing "/S" or "/C" also asks for a GUI relaunch. The value that follows
                        // is then taken by the branches above on the next pass.
                        optionName = Strings.UCase(arg);
                        result.bRelaunchGUIMode = true;
                    }
                    else
                    {
                        // Any other bare argument clears a pending "/S" or "/C" state.
                        optionName = "";
                    }
                }
            }

            // When a required setting is missing but debug logging and a log path are both set, a
            // GUI relaunch is requested instead of showing the help text.
            if (Operators.CompareString(result.sSourceConnectionString, "", true) == 0 || Operators.CompareString(result.sDestConnectionString, "", true) == 0 || Operators.CompareString(result.sSourceObject, "", true) == 0)
                if (result.bDebugLogging && Operators.CompareString(result.sLogPath, "", true) != 0)
                    result.bRelaunchGUIMode = true;

            return result;
        }
        /// <summary>
        /// Holds the settings for one run, filled only by ParseCommandLine and read by Main. It is
        /// private to this class.
        /// </summary>
        private class CommandLineOptions
        {
            public string sSourceConnectionString = "";
            public string sSourceObject = "";
            public string sSourceObjectType = "";
            public string sSourceUID = "";
            public string sSourcePWD = "";
            public string sDestConnectionString = "";
            public string sDestUID = "";
            public string sDestPWD = "";
            /// <summary>
            /// Dependent objects and data objects are included by default. Connection objects are
            /// included only on request.
            /// </summary>
            public bool bIncludeDependentObjects = true;
            public bool bIncludeConnectionObjects = false;
            public bool bIncludeDataObjects = true;
            /// <summary>
            /// Latest-approved transfer is off unless TRANSFER_LATEST_APPROVED is given.
            /// </summary>
            public bool bTransferLatestApproved = false;
            public bool bFailIfNoApproved = false;
            /// <summary>
            /// Auto-approve starts on, but Main only uses it together with latest-approved transfer
            /// to pick an approval type.
            /// </summary>
            public bool bAutoApprove = true;
            /// <summary>
            /// Empty means Main takes the destination's first approval type when it has to choose
            /// one.
            /// </summary>
            public string sApprovalType = "";
            public bool bForceUpdate = false;
            /// <summary>
            /// Validation runs by default. Setting PERFORM_VALIDATION=0 makes Main call PerformCopy
            /// directly.
            /// </summary>
            public bool bPerformValidation = true;
            public bool bUpdateACL = false;
            public bool bRemoveMissingAccounts = false;
            public string sLogPath = "";
            public bool bDebugLogging = false;
            public string sAuditLoggingReason = "";
            /// <summary>
            /// These two fields have no initializer, so they start as 0 and null. They are set only
            /// by the "/S" and "/C" pairs.
            /// </summary>
            public long nSessionId;
            public string sConnStr;
            /// <summary>
            /// Two mode flags: one opens the form in this process, the other starts a new process
            /// in GUI mode. Main checks the first one before the second.
            /// </summary>
            public bool bRunGUIMode = false;
            public bool bRelaunchGUIMode = false;
        }
    }
}
